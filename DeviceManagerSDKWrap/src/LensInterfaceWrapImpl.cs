/*
 * The lens interface of one projector over the SDK's native LensInterface: each member calls the
 * native function for it (see NativeMethods's Lens region). The setters take a position, or on a
 * projector with lens motors the Constants.LENS_* command that Data.Lens sends to start or stop
 * one; the getters read where the lens is.
 */
namespace DeviceManagerSDKWrap
{
    /// <summary>
    /// Holds only the native pointer. No finalizer is declared here, so nothing native is freed
    /// when the wrapper is collected.
    /// </summary>
    public unsafe class LensInterfaceWrapImpl : LensInterfaceWrap
    {
        /// <summary>
        /// Set once by the constructor; every member passes it as the ThisCall target.
        /// </summary>
        private LensInterface* m_pUnman;

        internal LensInterfaceWrapImpl(LensInterface* lensInterface)
        {
            m_pUnman = lensInterface;
        }

        public override void setFocus(int focus)
        {
            // Focus and zoom setters take signed ints, while the offset setters take uint.
            NativeMethods.LensSetFocus(m_pUnman, focus);
        }

        public override int getFocus()
        {
            return NativeMethods.LensGetFocus(m_pUnman);
        }

        public override void getFocusRange(ref int min, ref int max)
        {
            // fixed pins min and max so the native writes the range straight into the caller's
            // variables.
            fixed (int* pMin = &min, pMax = &max)
            {
                NativeMethods.LensGetFocusRange(m_pUnman, pMin, pMax);
            }
        }

        public override bool isFocusEnabled()
        {
            // The one-byte native bool is marshalled as U1 by its declaration.
            return NativeMethods.LensIsFocusEnabled(m_pUnman);
        }

        public override void setZoom(int zoom)
        {
            NativeMethods.LensSetZoom(m_pUnman, zoom);
        }

        public override int getZoom()
        {
            return NativeMethods.LensGetZoom(m_pUnman);
        }

        public override void getZoomRange(ref int min, ref int max)
        {
            fixed (int* pMin = &min, pMax = &max)
            {
                NativeMethods.LensGetZoomRange(m_pUnman, pMin, pMax);
            }
        }

        public override bool isZoomEnabled()
        {
            return NativeMethods.LensIsZoomEnabled(m_pUnman);
        }

        /// <summary>
        /// The offset setters take uint while the getters return int, so writing back a read value
        /// needs a cast. A negative int cast to uint wraps, for example -1 becomes 4294967295.
        /// </summary>
        public override void setHorizontalOffset(uint horizontalOffset)
        {
            NativeMethods.LensSetHorizontalOffset(m_pUnman, horizontalOffset);
        }

        /// <summary>
        /// The offset is read back as a signed int.
        /// </summary>
        public override int getHorizontalOffset()
        {
            return NativeMethods.LensGetHorizontalOffset(m_pUnman);
        }

        public override void getHorizontalOffsetRange(ref int min, ref int max)
        {
            fixed (int* pMin = &min, pMax = &max)
            {
                NativeMethods.LensGetHorizontalOffsetRange(m_pUnman, pMin, pMax);
            }
        }

        public override bool isHorizontalOffsetEnabled()
        {
            return NativeMethods.LensIsHorizontalOffsetEnabled(m_pUnman);
        }

        public override void setVerticalOffset(uint verticalOffset)
        {
            // Like the horizontal offset, this takes uint while the getter returns int.
            NativeMethods.LensSetVerticalOffset(m_pUnman, verticalOffset);
        }

        public override int getVerticalOffset()
        {
            return NativeMethods.LensGetVerticalOffset(m_pUnman);
        }

        public override void getVerticalOffsetRange(ref int min, ref int max)
        {
            fixed (int* pMin = &min, pMax = &max)
            {
                // Pins the two refs only while the native fills the vertical range.
                NativeMethods.LensGetVerticalOffsetRange(m_pUnman, pMin, pMax);
            }
        }

        public override bool isVerticalOffsetEnabled()
        {
            return NativeMethods.LensIsVerticalOffsetEnabled(m_pUnman);
        }
    }
}
