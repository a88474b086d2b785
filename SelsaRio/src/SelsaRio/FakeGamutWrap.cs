/*
 * Stands in for a device colour gamut without hardware. It holds four fixed points (red, green,
 * blue and white), each copied once in the constructor and then returned by the colour getters and
 * by the index operator. compares judges two gamuts equal when every point's x and y differ by at
 * most 0.0009; z is ignored.
 */
using System;

namespace SelsaRio
{
    public class FakeGamutWrap : DeviceManagerSDKWrap.GamutWrap
    {
        private DeviceManagerSDKWrap.Point3DWrap m_r;
        private DeviceManagerSDKWrap.Point3DWrap m_g;
        private DeviceManagerSDKWrap.Point3DWrap m_b;
        private DeviceManagerSDKWrap.Point3DWrap m_w;
        /// <summary>
        /// Each argument is rebuilt as a new FakePoint3DWrap from its X, Y and Z values, so this
        /// gamut keeps its own point objects rather than the caller's. A null argument throws a
        /// NullReferenceException on its getX call.
        /// </summary>
        public FakeGamutWrap(DeviceManagerSDKWrap.Point3DWrap r,DeviceManagerSDKWrap.Point3DWrap g, DeviceManagerSDKWrap.Point3DWrap b, DeviceManagerSDKWrap.Point3DWrap w)
        {
            m_r = new FakePoint3DWrap(r.getX(), r.getY(), r.getZ());
            m_g = new FakePoint3DWrap(g.getX(), g.getY(), g.getZ());
            m_b = new FakePoint3DWrap(b.getX(), b.getY(), b.getZ());
            m_w = new FakePoint3DWrap(w.getX(), w.getY(), w.getZ());

        }

        /// <summary>
        /// Indexes 0, 1 and 2 give red, green and blue. Any other index, including 3, -1 or 99,
        /// falls through to white, so an out-of-range index never throws.
        /// </summary>
        public override DeviceManagerSDKWrap.Point3DWrap op_Subscript(int index)
        {
            switch (index)
            {
                case 0:
                    return m_r;
                case 1:
                    return m_g;
                case 2:
                    return m_b;

            }
            return m_w;
        }

        public override DeviceManagerSDKWrap.GamutWrap op_Assign(DeviceManagerSDKWrap.GamutWrap triplet)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Checks x then y of blue, red, green and white in that order, and returns false at the
        /// first pair whose difference exceeds 0.0009 in either direction. For example, red x
        /// values of 0.6400 and 0.6405 pass, while 0.6400 and 0.6412 fail. The z coordinates are
        /// never compared. A null other throws on its first getter call.
        /// </summary>
        public override bool compares(DeviceManagerSDKWrap.GamutWrap other)
        {
            double diff;

            diff = getBlue().getX() - other.getBlue().getX();
            if (diff > 0.0009 || diff < -0.0009)
                return false;

            diff = getBlue().getY() - other.getBlue().getY();
            if (diff > 0.0009 || diff < -0.0009)
                return false;

            diff = getRed().getX() - other.getRed().getX();
            if (diff > 0.0009 || diff < -0.0009)
                return false;

            diff = getRed().getY() - other.getRed().getY();
            if (diff > 0.0009 || diff < -0.0009)
                return false;

            diff = getGreen().getX() - other.getGreen().getX();
            if (diff > 0.0009 || diff < -0.0009)
                return false;

            diff = getGreen().getY() - other.getGreen().getY();
            if (diff > 0.0009 || diff < -0.0009)
                return false;

            diff = getWhite().getX() - other.getWhite().getX();
            if (diff > 0.0009 || diff < -0.0009)
                return false;

            diff = getWhite().getY() - other.getWhite().getY();
            if (diff > 0.0009 || diff < -0.0009)
                return false;

            return true;

        }

        public override DeviceManagerSDKWrap.Point3DWrap getRed()
        {
            return m_r;
        }

        public override DeviceManagerSDKWrap.Point3DWrap getGreen()
        {
            return m_g;
        }

        public override DeviceManagerSDKWrap.Point3DWrap getBlue()
        {
            return m_b;
        }

        public override DeviceManagerSDKWrap.Point3DWrap getWhite()
        {
            return m_w;
        }

        public override void setRed(DeviceManagerSDKWrap.Point3DWrap red)
        {
        }

        public override void setGreen(DeviceManagerSDKWrap.Point3DWrap green)
        {
        }

        public override void setBlue(DeviceManagerSDKWrap.Point3DWrap blue)
        {
        }

        public override void setWhite(DeviceManagerSDKWrap.Point3DWrap white)
        {
        }

        public override void setRedX(double value)
        {
        }

        public override void setRedY(double value)
        {
        }

        public override void setGreenX(double value)
        {
        }

        public override void setGreenY(double value)
        {
        }

        public override void setBlueX(double value)
        {
        }

        public override void setBlueY(double value)
        {
        }

        public override void setWhiteX(double value)
        {
        }

        public override void setWhiteY(double value)
        {
        }

        public override string ToString()
        {
            return "";
        }

    }
}
