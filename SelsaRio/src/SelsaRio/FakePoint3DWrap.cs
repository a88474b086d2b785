/*
 * Subclasses Point3DWrap with three managed double fields and overrides every getter and setter to
 * use them, so the object answers the base type's coordinate calls from these fields alone.
 */
namespace SelsaRio {
    // Used to make a fake Point3DWrap to use in places that expect one, for marshalling between
    // normal C# (i.e. non-native C++) and native objects. I can't just copy the data to another
    // Point3DWrap since everything interacts with the real one instead of a copy, so instead I
    // created this class which wraps the location values.
    public class FakePoint3DWrap : DeviceManagerSDKWrap.Point3DWrap {
        public FakePoint3DWrap( double x, double y, double z ) {
            m_x = x;
            m_y = y;
            m_z = z;
        }

        public override double getX() {
            return m_x;
        }

        public override double getY() {
            return m_y;
        }

        public override double getZ() {
            return m_z;
        }

        public override void setX(double x) {
            m_x = x;
        }

        public override void setY(double y) {
            m_y = y;
        }

        public override void setZ(double z) {
            m_z = z;
        }

        /// <summary>
        /// Each set override writes only these fields and each get override reads only these
        /// fields, so setX(2.5) followed by getX() returns 2.5.
        /// </summary>
        private double m_x;
        private double m_y;
        private double m_z;
    }
}
