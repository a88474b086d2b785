/*
 * Declares a colour gamut: its red, green, blue and white points, read by colour or by index,
 * written whole or by coordinate, copied from another gamut and compared with one.
 */
namespace DeviceManagerSDKWrap
{
    public abstract class GamutWrap
    {
        /***
         * Gets a point by index: 0 red, 1 green, 2 blue, 3 white
         ***/
        public abstract Point3DWrap op_Subscript(int index);

        /***
         * Copies the points of another gamut into this one
         * @return This gamut
         ***/
        public abstract GamutWrap op_Assign(GamutWrap triplet);

        /***
         * Queries whether another gamut is the same: every point's X and Y within 9E-4
         ***/
        public abstract bool compares(GamutWrap other);

        public abstract Point3DWrap getRed();

        public abstract Point3DWrap getGreen();

        public abstract Point3DWrap getBlue();

        public abstract Point3DWrap getWhite();

        public abstract void setRed(Point3DWrap red);

        public abstract void setGreen(Point3DWrap green);

        public abstract void setBlue(Point3DWrap blue);

        public abstract void setWhite(Point3DWrap white);

        public abstract void setRedX(double value);

        public abstract void setRedY(double value);

        public abstract void setGreenX(double value);

        public abstract void setGreenY(double value);

        public abstract void setBlueX(double value);

        public abstract void setBlueY(double value);

        public abstract void setWhiteX(double value);

        public abstract void setWhiteY(double value);
    }
}
