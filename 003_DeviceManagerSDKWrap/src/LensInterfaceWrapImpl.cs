/*
 * The lens interface of one projector over the SDK's native LensInterface: each member calls the
 * native function for it (see Module1's Lens region). The setters take a position, or on a
 * projector with lens motors the Constants.LENS_* command that Data.Lens sends to start or stop
 * one; the getters read where the lens is.
 */
namespace DeviceManagerSDKWrap
{
    public unsafe class LensInterfaceWrapImpl : LensInterfaceWrap
    {
        private LensInterface* m_pUnman;

        internal LensInterfaceWrapImpl(LensInterface* lensInterface)
        {
            m_pUnman = lensInterface;
        }

        public override void setFocus(int focus)
        {
            Module1.LensSetFocus(m_pUnman, focus);
        }

        public override int getFocus()
        {
            return Module1.LensGetFocus(m_pUnman);
        }

        public override void getFocusRange(ref int min, ref int max)
        {
            fixed (int* pMin = &min, pMax = &max)
            {
                Module1.LensGetFocusRange(m_pUnman, pMin, pMax);
            }
        }

        public override bool isFocusEnabled()
        {
            return Module1.LensIsFocusEnabled(m_pUnman);
        }

        public override void setZoom(int zoom)
        {
            Module1.LensSetZoom(m_pUnman, zoom);
        }

        public override int getZoom()
        {
            return Module1.LensGetZoom(m_pUnman);
        }

        public override void getZoomRange(ref int min, ref int max)
        {
            fixed (int* pMin = &min, pMax = &max)
            {
                Module1.LensGetZoomRange(m_pUnman, pMin, pMax);
            }
        }

        public override bool isZoomEnabled()
        {
            return Module1.LensIsZoomEnabled(m_pUnman);
        }

        public override void setHorizontalOffset(uint horizontalOffset)
        {
            Module1.LensSetHorizontalOffset(m_pUnman, horizontalOffset);
        }

        public override int getHorizontalOffset()
        {
            return Module1.LensGetHorizontalOffset(m_pUnman);
        }

        public override void getHorizontalOffsetRange(ref int min, ref int max)
        {
            fixed (int* pMin = &min, pMax = &max)
            {
                Module1.LensGetHorizontalOffsetRange(m_pUnman, pMin, pMax);
            }
        }

        public override bool isHorizontalOffsetEnabled()
        {
            return Module1.LensIsHorizontalOffsetEnabled(m_pUnman);
        }

        public override void setVerticalOffset(uint verticalOffset)
        {
            Module1.LensSetVerticalOffset(m_pUnman, verticalOffset);
        }

        public override int getVerticalOffset()
        {
            return Module1.LensGetVerticalOffset(m_pUnman);
        }

        public override void getVerticalOffsetRange(ref int min, ref int max)
        {
            fixed (int* pMin = &min, pMax = &max)
            {
                Module1.LensGetVerticalOffsetRange(m_pUnman, pMin, pMax);
            }
        }

        public override bool isVerticalOffsetEnabled()
        {
            return Module1.LensIsVerticalOffsetEnabled(m_pUnman);
        }
    }
}
