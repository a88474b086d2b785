/*
 * A colour gamut over the SDK's native Gamut, through NativeMethods's gamut helpers. Each
 * GamutWrapImpl owns its Gamut, in unmanaged memory freed when the wrapper is collected; its points
 * are Point3DWrapImpl views into that Gamut, so setting a point's X changes the gamut.
 */
using System;
using System.Runtime.InteropServices;

namespace DeviceManagerSDKWrap
{
    /// <summary>
    /// Each instance owns one native Gamut block from AllocHGlobal and frees it in the finalizer.
    /// Every getter, setter and comparison works on that block through m_pUnman, and the point
    /// getters hand out views into it rather than copies.
    /// </summary>
    public unsafe class GamutWrapImpl : GamutWrap
    {
        /// <summary>
        /// Set once in the constructor and never reassigned, so every member addresses the same
        /// memory for the object's whole life.
        /// </summary>
        private Gamut* m_pUnman;

        /// <summary>
        /// A gamut whose points are all zero.
        /// </summary>
        internal GamutWrapImpl()
        {
            // AllocHGlobal returns uninitialised memory, so the four InitPoint3D calls below must
            // run before anything reads a point. If the allocation throws, m_pUnman stays null,
            // and the finalizer's FreeHGlobal of a zero pointer does nothing.
            m_pUnman = (Gamut*)Marshal.AllocHGlobal(sizeof(Gamut)).ToPointer();
            // The one-argument InitPoint3D resets, in place, the point found at GetRed's address
            // inside the block; the next three lines do the same for the other colours.
            NativeMethods.InitPoint3D(NativeMethods.GetRed(m_pUnman));
            NativeMethods.InitPoint3D(NativeMethods.GetGreen(m_pUnman));
            NativeMethods.InitPoint3D(NativeMethods.GetBlue(m_pUnman));
            NativeMethods.InitPoint3D(NativeMethods.GetWhite(m_pUnman));
        }

        /// <summary>
        /// There is no Dispose, so the native block lives until the garbage collector finalizes
        /// this object.
        /// </summary>
        ~GamutWrapImpl()
        {
            Marshal.FreeHGlobal(new IntPtr(m_pUnman));
        }

        /// <summary>
        /// Raw pointer for natives that take a Gamut*, such as ColorSetGamut. It is valid only
        /// while this object is still reachable.
        /// </summary>
        internal Gamut* Unman
        {
            get { return m_pUnman; }
        }

        /// <summary>
        /// Copies the points of any gamut (a GamutWrapImpl or another GamutWrap) into a native Gamut.
        /// </summary>
        internal static void copy(GamutWrap from, Gamut* to)
        {
            // One stack point serves all four colours and each native() call refills it, so this
            // relies on each Set* taking the values before the next refill.
            Point3DNative point;
            // from is read only through its virtual getters, which is what lets any GamutWrap
            // implementation be copied, not just this class.
            NativeMethods.SetRed(to, native(from.getRed(), &point));
            NativeMethods.SetGreen(to, native(from.getGreen(), &point));
            NativeMethods.SetBlue(to, native(from.getBlue(), &point));
            NativeMethods.SetWhite(to, native(from.getWhite(), &point));
        }

        /// <summary>
        /// Copies X, Y and Z into the caller's buffer and returns InitPoint3D's result, so the
        /// result can go straight into a Set* call.
        /// </summary>
        private static Point3DNative* native(Point3DWrap from, Point3DNative* to)
        {
            return NativeMethods.InitPoint3D(to, from.getX(), from.getY(), from.getZ());
        }

        /// <summary>
        /// 0 red, 1 green, 2 blue, any other index white.
        /// </summary>
        public override Point3DWrap op_Subscript(int index)
        {
            // Each case returns a new view from the matching getter. For example, index 1 gives a
            // view of green, while -1 or 3 give a view of white.
            switch (index)
            {
                case 0:
                    return getRed();
                case 1:
                    return getGreen();
                case 2:
                    return getBlue();
            }
            return getWhite();
        }

        public override GamutWrap op_Assign(GamutWrap triplet)
        {
            // Writes straight into this object's block, so assigning a gamut to itself rewrites
            // each point with its own values. Returns this for chaining.
            copy(triplet, m_pUnman);
            return this;
        }

        public override bool compares(GamutWrap other)
        {
            // The other gamut, whatever its type, is first copied into a stack Gamut, so
            // GamutEquals always gets two native blocks. The stack copy needs no freeing.
            Gamut theirs;
            copy(other, &theirs);
            return NativeMethods.GamutEquals(m_pUnman, &theirs);
        }

        public override Point3DWrap getRed()
        {
            // Makes a new view on each call. Two calls give two objects over the same address, so
            // a change made through one is seen through the other.
            return new Point3DWrapImpl(NativeMethods.GetRed(m_pUnman), this);
        }

        public override Point3DWrap getGreen()
        {
            return new Point3DWrapImpl(NativeMethods.GetGreen(m_pUnman), this);
        }

        public override Point3DWrap getBlue()
        {
            return new Point3DWrapImpl(NativeMethods.GetBlue(m_pUnman), this);
        }

        public override Point3DWrap getWhite()
        {
            return new Point3DWrapImpl(NativeMethods.GetWhite(m_pUnman), this);
        }

        public override void setRed(Point3DWrap red)
        {
            // Only red's X, Y and Z are read, so later changes to the red object do not reach this
            // gamut.
            Point3DNative point;
            NativeMethods.SetRed(m_pUnman, native(red, &point));
        }

        public override void setGreen(Point3DWrap green)
        {
            // Same path as setRed, aimed at the green point's address.
            Point3DNative point;
            NativeMethods.SetGreen(m_pUnman, native(green, &point));
        }

        public override void setBlue(Point3DWrap blue)
        {
            Point3DNative point;
            NativeMethods.SetBlue(m_pUnman, native(blue, &point));
        }

        public override void setWhite(Point3DWrap white)
        {
            Point3DNative point;
            NativeMethods.SetWhite(m_pUnman, native(white, &point));
        }

        public override void setRedX(double value)
        {
            // value's address is valid only for the duration of this call. Only the X of the red
            // point changes; Y and Z keep their values.
            NativeMethods.SetX(NativeMethods.GetRed(m_pUnman), &value);
        }

        public override void setRedY(double value)
        {
            // As setRedX, but only the Y component of the red point changes.
            NativeMethods.SetY(NativeMethods.GetRed(m_pUnman), &value);
        }

        public override void setGreenX(double value)
        {
            NativeMethods.SetX(NativeMethods.GetGreen(m_pUnman), &value);
        }

        public override void setGreenY(double value)
        {
            NativeMethods.SetY(NativeMethods.GetGreen(m_pUnman), &value);
        }

        public override void setBlueX(double value)
        {
            NativeMethods.SetX(NativeMethods.GetBlue(m_pUnman), &value);
        }

        public override void setBlueY(double value)
        {
            NativeMethods.SetY(NativeMethods.GetBlue(m_pUnman), &value);
        }

        public override void setWhiteX(double value)
        {
            // Only the white point's X changes; red, green and blue are untouched.
            NativeMethods.SetX(NativeMethods.GetWhite(m_pUnman), &value);
        }

        public override void setWhiteY(double value)
        {
            NativeMethods.SetY(NativeMethods.GetWhite(m_pUnman), &value);
        }
    }
}
