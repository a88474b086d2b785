/*
 * Declares a point of a colour gamut: its X, Y and Z coordinates.
 */
namespace DeviceManagerSDKWrap
{
    public abstract class Point3DWrap
    {
        public abstract double getX();

        public abstract double getY();

        public abstract double getZ();

        public abstract void setX(double x);

        public abstract void setY(double y);

        public abstract void setZ(double z);
    }
}
