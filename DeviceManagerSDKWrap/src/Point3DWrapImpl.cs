/*
 * A point of a colour gamut over the SDK's native Point3DNative, through NativeMethods's point
 * helpers: a view into the Gamut of the GamutWrapImpl it came from, which it keeps alive.
 */
namespace DeviceManagerSDKWrap
{
    public unsafe class Point3DWrapImpl : Point3DWrap
    {
        private Point3DNative* m_pUnman;
        private GamutWrapImpl m_gamut;

        internal Point3DWrapImpl(Point3DNative* point, GamutWrapImpl gamut)
        {
            m_pUnman = point;
            m_gamut = gamut;
        }

        public override double getX()
        {
            return NativeMethods.GetX(m_pUnman);
        }

        public override double getY()
        {
            return NativeMethods.GetY(m_pUnman);
        }

        public override double getZ()
        {
            return NativeMethods.GetZ(m_pUnman);
        }

        public override void setX(double x)
        {
            NativeMethods.SetX(m_pUnman, &x);
        }

        public override void setY(double y)
        {
            NativeMethods.SetY(m_pUnman, &y);
        }

        public override void setZ(double z)
        {
            NativeMethods.SetZ(m_pUnman, &z);
        }
    }
}
