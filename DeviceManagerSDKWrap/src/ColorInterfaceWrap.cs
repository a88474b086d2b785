/*
 * Declares the colour contract for a projector: the selected colour adjustment, the nine colour
 * saturation values (how much of each primary goes into each primary, with their ranges), the
 * chromaticity (X and Y of red, green, blue and white, scaled by 1000), the colour temperature
 * with its range, the colour enable switch, recalculation of either set from the other, and the
 * user gamuts.
 */
using System;
using System.Collections.Generic;

namespace DeviceManagerSDKWrap
{
    /*** Wrapper for unmanged class to access setter and getter for colour attributes such as colour
     * saturation, colour XY and colour temperature ***/
    public abstract class ColorInterfaceWrap
    {
        /***
         * Gets/Sets the selected colour adjustment
         * @param toSave - determines whether to retrieve from the saved file system or from the active projector
         ***/
        public abstract int getSelectedColorAdjustment();
        public abstract int getSelectedColorAdjustment(bool toSave);
        public abstract void setSelectedColorAdjustment(int selectedColorAdjustment);

        /***
         * Gets/Sets red of red, and its range
         ***/
        public abstract int getRedOfRed();
        public abstract int getRedOfRed(bool toSave);
        public abstract int getRedOfRedMin();
        public abstract int getRedOfRedMax();
        public abstract void setRedOfRed(int redOfRed);

        /***
         * Gets/Sets green of red, and its range
         ***/
        public abstract int getGreenOfRed();
        public abstract int getGreenOfRed(bool toSave);
        public abstract int getGreenOfRedMin();
        public abstract int getGreenOfRedMax();
        public abstract void setGreenOfRed(int greenOfRed);

        /***
         * Gets/Sets blue of red, and its range
         ***/
        public abstract int getBlueOfRed();
        public abstract int getBlueOfRed(bool toSave);
        public abstract int getBlueOfRedMin();
        public abstract int getBlueOfRedMax();
        public abstract void setBlueOfRed(int blueOfRed);

        /***
         * Gets/Sets red of green, and its range
         ***/
        public abstract int getRedOfGreen();
        public abstract int getRedOfGreen(bool toSave);
        public abstract int getRedOfGreenMin();
        public abstract int getRedOfGreenMax();
        public abstract void setRedOfGreen(int redOfGreen);

        /***
         * Gets/Sets green of green, and its range
         ***/
        public abstract int getGreenOfGreen();
        public abstract int getGreenOfGreen(bool toSave);
        public abstract int getGreenOfGreenMin();
        public abstract int getGreenOfGreenMax();
        public abstract void setGreenOfGreen(int greenOfGreen);

        /***
         * Gets/Sets blue of green, and its range
         ***/
        public abstract int getBlueOfGreen();
        public abstract int getBlueOfGreen(bool toSave);
        public abstract int getBlueOfGreenMin();
        public abstract int getBlueOfGreenMax();
        public abstract void setBlueOfGreen(int blueOfGreen);

        /***
         * Gets/Sets red of blue, and its range
         ***/
        public abstract int getRedOfBlue();
        public abstract int getRedOfBlue(bool toSave);
        public abstract int getRedOfBlueMin();
        public abstract int getRedOfBlueMax();
        public abstract void setRedOfBlue(int redOfBlue);

        /***
         * Gets/Sets green of blue, and its range
         ***/
        public abstract int getGreenOfBlue();
        public abstract int getGreenOfBlue(bool toSave);
        public abstract int getGreenOfBlueMin();
        public abstract int getGreenOfBlueMax();
        public abstract void setGreenOfBlue(int greenOfBlue);

        /***
         * Gets/Sets blue of blue, and its range
         ***/
        public abstract int getBlueOfBlue();
        public abstract int getBlueOfBlue(bool toSave);
        public abstract int getBlueOfBlueMin();
        public abstract int getBlueOfBlueMax();
        public abstract void setBlueOfBlue(int blueOfBlue);

        /***
         * Sets the colour XY values
         * @param colorParam - one entry per value (RedX, RedY, GreenX, GreenY, BlueX, BlueY, WhiteX, WhiteY); 1 selects it
         * @param colorSetting - the new value for the selected ones
         ***/
        public abstract void setColorXY(List<int> colorParam, int colorSetting);

        /***
         * Gets the red X
         ***/
        public abstract uint getRedX();
        public abstract uint getRedX(bool toSave);

        /***
         * Gets the red Y
         ***/
        public abstract uint getRedY();
        public abstract uint getRedY(bool toSave);

        /***
         * Gets the green X
         ***/
        public abstract uint getGreenX();
        public abstract uint getGreenX(bool toSave);

        /***
         * Gets the green Y
         ***/
        public abstract uint getGreenY();
        public abstract uint getGreenY(bool toSave);

        /***
         * Gets the blue X
         ***/
        public abstract uint getBlueX();
        public abstract uint getBlueX(bool toSave);

        /***
         * Gets the blue Y
         ***/
        public abstract uint getBlueY();
        public abstract uint getBlueY(bool toSave);

        /***
         * Gets the white X
         ***/
        public abstract uint getWhiteX();
        public abstract uint getWhiteX(bool toSave);

        /***
         * Gets the white Y
         ***/
        public abstract uint getWhiteY();
        public abstract uint getWhiteY(bool toSave);

        /***
         * Gets the range of the colour XY values
         ***/
        public abstract uint getColorXYMin();
        public abstract uint getColorXYMax();

        /***
         * Gets/Sets the colour temperature in Kelvin, and its range
         ***/
        public abstract uint getColorTemperature();
        public abstract uint getColorTemperature(bool toSave);
        public abstract void setColorTemperature(uint colorTemperature);
        public abstract void getColorTemperatureRange(ref uint min, ref uint max);

        /***
         * Gets/Sets the colour enable: 0 enables CMS colour, 1 disables it
         ***/
        public abstract uint getColorEnable();
        public abstract void setColorEnable(uint enableColor);

        /***
         * Recalculates the colour XY values from the saturation values, or the other way
         * @return true if successful
         ***/
        public abstract bool recalcColorXY();
        public abstract bool recalcColorSat();

        /***
         * Gets/Sets a user colour gamut
         * @param userIndex - the user gamut
         ***/
        public abstract GamutWrap getGamut(String userIndex);
        public abstract void setGamut(String userIndex, GamutWrap newGamut);
    }
}
