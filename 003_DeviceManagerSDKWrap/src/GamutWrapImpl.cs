/*
 * A colour gamut over the SDK's native Gamut, through Module1's gamut helpers. Each GamutWrapImpl
 * owns its Gamut, in unmanaged memory freed when the wrapper is collected; its points are
 * Point3DWrapImpl views into that Gamut, so setting a point's X changes the gamut.
 */
using System;
using System.Runtime.InteropServices;

namespace DeviceManagerSDKWrap
{
    public unsafe class GamutWrapImpl : GamutWrap
    {
        private Gamut* m_pUnman;

        /// <summary>
        /// A gamut whose points are all zero.
        /// </summary>
        internal GamutWrapImpl()
        {
            m_pUnman = (Gamut*)Marshal.AllocHGlobal(sizeof(Gamut)).ToPointer();
            Module1.InitPoint3D(Module1.GetRed(m_pUnman));
            Module1.InitPoint3D(Module1.GetGreen(m_pUnman));
            Module1.InitPoint3D(Module1.GetBlue(m_pUnman));
            Module1.InitPoint3D(Module1.GetWhite(m_pUnman));
        }

        ~GamutWrapImpl()
        {
            Marshal.FreeHGlobal(new IntPtr(m_pUnman));
        }

        internal Gamut* Unman
        {
            get { return m_pUnman; }
        }

        /// <summary>
        /// Copies the points of any gamut (a GamutWrapImpl or another GamutWrap) into a native Gamut.
        /// </summary>
        internal static void copy(GamutWrap from, Gamut* to)
        {
            Point3DNative point;
            Module1.SetRed(to, native(from.getRed(), &point));
            Module1.SetGreen(to, native(from.getGreen(), &point));
            Module1.SetBlue(to, native(from.getBlue(), &point));
            Module1.SetWhite(to, native(from.getWhite(), &point));
        }

        private static Point3DNative* native(Point3DWrap from, Point3DNative* to)
        {
            return Module1.InitPoint3D(to, from.getX(), from.getY(), from.getZ());
        }

        /// <summary>
        /// 0 red, 1 green, 2 blue, any other index white.
        /// </summary>
        public override Point3DWrap op_Subscript(int index)
        {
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
            copy(triplet, m_pUnman);
            return this;
        }

        public override bool compares(GamutWrap other)
        {
            Gamut theirs;
            copy(other, &theirs);
            return Module1.GamutEquals(m_pUnman, &theirs);
        }

        public override Point3DWrap getRed()
        {
            return new Point3DWrapImpl(Module1.GetRed(m_pUnman), this);
        }

        public override Point3DWrap getGreen()
        {
            return new Point3DWrapImpl(Module1.GetGreen(m_pUnman), this);
        }

        public override Point3DWrap getBlue()
        {
            return new Point3DWrapImpl(Module1.GetBlue(m_pUnman), this);
        }

        public override Point3DWrap getWhite()
        {
            return new Point3DWrapImpl(Module1.GetWhite(m_pUnman), this);
        }

        public override void setRed(Point3DWrap red)
        {
            Point3DNative point;
            Module1.SetRed(m_pUnman, native(red, &point));
        }

        public override void setGreen(Point3DWrap green)
        {
            Point3DNative point;
            Module1.SetGreen(m_pUnman, native(green, &point));
        }

        public override void setBlue(Point3DWrap blue)
        {
            Point3DNative point;
            Module1.SetBlue(m_pUnman, native(blue, &point));
        }

        public override void setWhite(Point3DWrap white)
        {
            Point3DNative point;
            Module1.SetWhite(m_pUnman, native(white, &point));
        }

        public override void setRedX(double value)
        {
            Module1.SetX(Module1.GetRed(m_pUnman), &value);
        }

        public override void setRedY(double value)
        {
            Module1.SetY(Module1.GetRed(m_pUnman), &value);
        }

        public override void setGreenX(double value)
        {
            Module1.SetX(Module1.GetGreen(m_pUnman), &value);
        }

        public override void setGreenY(double value)
        {
            Module1.SetY(Module1.GetGreen(m_pUnman), &value);
        }

        public override void setBlueX(double value)
        {
            Module1.SetX(Module1.GetBlue(m_pUnman), &value);
        }

        public override void setBlueY(double value)
        {
            Module1.SetY(Module1.GetBlue(m_pUnman), &value);
        }

        public override void setWhiteX(double value)
        {
            Module1.SetX(Module1.GetWhite(m_pUnman), &value);
        }

        public override void setWhiteY(double value)
        {
            Module1.SetY(Module1.GetWhite(m_pUnman), &value);
        }
    }
}
