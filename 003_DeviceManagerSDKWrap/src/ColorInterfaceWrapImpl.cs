/*
 * The colour interface of a projector over the SDK's native ColorInterface: each member calls the
 * SDK function of the same name, and each parameterless getter reads the live value (toSave false).
 * Gamuts cross as GamutWrapImpl, which holds its own native Gamut.
 */
using System;
using System.Collections.Generic;

namespace DeviceManagerSDKWrap
{
    public unsafe class ColorInterfaceWrapImpl : ColorInterfaceWrap
    {
        private ColorInterface* m_pUnman;

        internal ColorInterfaceWrapImpl(ColorInterface* colorInterface)
        {
            m_pUnman = colorInterface;
        }

        public override int getSelectedColorAdjustment()
        {
            return getSelectedColorAdjustment(false);
        }

        public override int getSelectedColorAdjustment(bool toSave)
        {
            return Module1.ColorGetSelectedColorAdjustment(m_pUnman, toSave);
        }

        public override void setSelectedColorAdjustment(int selectedColorAdjustment)
        {
            Module1.ColorSetSelectedColorAdjustment(m_pUnman, selectedColorAdjustment);
        }

        public override int getRedOfRed()
        {
            return getRedOfRed(false);
        }

        public override int getRedOfRed(bool toSave)
        {
            return Module1.ColorGetRedOfRed(m_pUnman, toSave);
        }

        public override int getRedOfRedMin()
        {
            return Module1.ColorGetRedOfRedMin(m_pUnman);
        }

        public override int getRedOfRedMax()
        {
            return Module1.ColorGetRedOfRedMax(m_pUnman);
        }

        public override void setRedOfRed(int redOfRed)
        {
            Module1.ColorSetRedOfRed(m_pUnman, redOfRed);
        }

        public override int getGreenOfRed()
        {
            return getGreenOfRed(false);
        }

        public override int getGreenOfRed(bool toSave)
        {
            return Module1.ColorGetGreenOfRed(m_pUnman, toSave);
        }

        public override int getGreenOfRedMin()
        {
            return Module1.ColorGetGreenOfRedMin(m_pUnman);
        }

        public override int getGreenOfRedMax()
        {
            return Module1.ColorGetGreenOfRedMax(m_pUnman);
        }

        public override void setGreenOfRed(int greenOfRed)
        {
            Module1.ColorSetGreenOfRed(m_pUnman, greenOfRed);
        }

        public override int getBlueOfRed()
        {
            return getBlueOfRed(false);
        }

        public override int getBlueOfRed(bool toSave)
        {
            return Module1.ColorGetBlueOfRed(m_pUnman, toSave);
        }

        public override int getBlueOfRedMin()
        {
            return Module1.ColorGetBlueOfRedMin(m_pUnman);
        }

        public override int getBlueOfRedMax()
        {
            return Module1.ColorGetBlueOfRedMax(m_pUnman);
        }

        public override void setBlueOfRed(int blueOfRed)
        {
            Module1.ColorSetBlueOfRed(m_pUnman, blueOfRed);
        }

        public override int getRedOfGreen()
        {
            return getRedOfGreen(false);
        }

        public override int getRedOfGreen(bool toSave)
        {
            return Module1.ColorGetRedOfGreen(m_pUnman, toSave);
        }

        public override int getRedOfGreenMin()
        {
            return Module1.ColorGetRedOfGreenMin(m_pUnman);
        }

        public override int getRedOfGreenMax()
        {
            return Module1.ColorGetRedOfGreenMax(m_pUnman);
        }

        public override void setRedOfGreen(int redOfGreen)
        {
            Module1.ColorSetRedOfGreen(m_pUnman, redOfGreen);
        }

        public override int getGreenOfGreen()
        {
            return getGreenOfGreen(false);
        }

        public override int getGreenOfGreen(bool toSave)
        {
            return Module1.ColorGetGreenOfGreen(m_pUnman, toSave);
        }

        public override int getGreenOfGreenMin()
        {
            return Module1.ColorGetGreenOfGreenMin(m_pUnman);
        }

        public override int getGreenOfGreenMax()
        {
            return Module1.ColorGetGreenOfGreenMax(m_pUnman);
        }

        public override void setGreenOfGreen(int greenOfGreen)
        {
            Module1.ColorSetGreenOfGreen(m_pUnman, greenOfGreen);
        }

        public override int getBlueOfGreen()
        {
            return getBlueOfGreen(false);
        }

        public override int getBlueOfGreen(bool toSave)
        {
            return Module1.ColorGetBlueOfGreen(m_pUnman, toSave);
        }

        public override int getBlueOfGreenMin()
        {
            return Module1.ColorGetBlueOfGreenMin(m_pUnman);
        }

        public override int getBlueOfGreenMax()
        {
            return Module1.ColorGetBlueOfGreenMax(m_pUnman);
        }

        public override void setBlueOfGreen(int blueOfGreen)
        {
            Module1.ColorSetBlueOfGreen(m_pUnman, blueOfGreen);
        }

        public override int getRedOfBlue()
        {
            return getRedOfBlue(false);
        }

        public override int getRedOfBlue(bool toSave)
        {
            return Module1.ColorGetRedOfBlue(m_pUnman, toSave);
        }

        public override int getRedOfBlueMin()
        {
            return Module1.ColorGetRedOfBlueMin(m_pUnman);
        }

        public override int getRedOfBlueMax()
        {
            return Module1.ColorGetRedOfBlueMax(m_pUnman);
        }

        public override void setRedOfBlue(int redOfBlue)
        {
            Module1.ColorSetRedOfBlue(m_pUnman, redOfBlue);
        }

        public override int getGreenOfBlue()
        {
            return getGreenOfBlue(false);
        }

        public override int getGreenOfBlue(bool toSave)
        {
            return Module1.ColorGetGreenOfBlue(m_pUnman, toSave);
        }

        public override int getGreenOfBlueMin()
        {
            return Module1.ColorGetGreenOfBlueMin(m_pUnman);
        }

        public override int getGreenOfBlueMax()
        {
            return Module1.ColorGetGreenOfBlueMax(m_pUnman);
        }

        public override void setGreenOfBlue(int greenOfBlue)
        {
            Module1.ColorSetGreenOfBlue(m_pUnman, greenOfBlue);
        }

        public override int getBlueOfBlue()
        {
            return getBlueOfBlue(false);
        }

        public override int getBlueOfBlue(bool toSave)
        {
            return Module1.ColorGetBlueOfBlue(m_pUnman, toSave);
        }

        public override int getBlueOfBlueMin()
        {
            return Module1.ColorGetBlueOfBlueMin(m_pUnman);
        }

        public override int getBlueOfBlueMax()
        {
            return Module1.ColorGetBlueOfBlueMax(m_pUnman);
        }

        public override void setBlueOfBlue(int blueOfBlue)
        {
            Module1.ColorSetBlueOfBlue(m_pUnman, blueOfBlue);
        }

        public override void setColorXY(List<int> colorParam, int colorSetting)
        {
            int[] selected = colorParam.ToArray();
            fixed (int* first = selected)
            {
                Module1.ColorSetColorXY(m_pUnman, first, selected.Length, colorSetting);
            }
        }

        public override uint getRedX()
        {
            return getRedX(false);
        }

        public override uint getRedX(bool toSave)
        {
            return Module1.ColorGetRedX(m_pUnman, toSave);
        }

        public override uint getRedY()
        {
            return getRedY(false);
        }

        public override uint getRedY(bool toSave)
        {
            return Module1.ColorGetRedY(m_pUnman, toSave);
        }

        public override uint getGreenX()
        {
            return getGreenX(false);
        }

        public override uint getGreenX(bool toSave)
        {
            return Module1.ColorGetGreenX(m_pUnman, toSave);
        }

        public override uint getGreenY()
        {
            return getGreenY(false);
        }

        public override uint getGreenY(bool toSave)
        {
            return Module1.ColorGetGreenY(m_pUnman, toSave);
        }

        public override uint getBlueX()
        {
            return getBlueX(false);
        }

        public override uint getBlueX(bool toSave)
        {
            return Module1.ColorGetBlueX(m_pUnman, toSave);
        }

        public override uint getBlueY()
        {
            return getBlueY(false);
        }

        public override uint getBlueY(bool toSave)
        {
            return Module1.ColorGetBlueY(m_pUnman, toSave);
        }

        public override uint getWhiteX()
        {
            return getWhiteX(false);
        }

        public override uint getWhiteX(bool toSave)
        {
            return Module1.ColorGetWhiteX(m_pUnman, toSave);
        }

        public override uint getWhiteY()
        {
            return getWhiteY(false);
        }

        public override uint getWhiteY(bool toSave)
        {
            return Module1.ColorGetWhiteY(m_pUnman, toSave);
        }

        public override uint getColorXYMin()
        {
            return Module1.ColorGetColorXYMin(m_pUnman);
        }

        public override uint getColorXYMax()
        {
            return Module1.ColorGetColorXYMax(m_pUnman);
        }

        public override uint getColorTemperature()
        {
            return getColorTemperature(false);
        }

        public override uint getColorTemperature(bool toSave)
        {
            return Module1.ColorGetColorTemperature(m_pUnman, toSave);
        }

        public override void setColorTemperature(uint colorTemperature)
        {
            Module1.ColorSetColorTemperature(m_pUnman, colorTemperature);
        }

        public override void getColorTemperatureRange(ref uint min, ref uint max)
        {
            fixed (uint* pMin = &min, pMax = &max)
            {
                Module1.ColorGetColorTemperatureRange(m_pUnman, pMin, pMax);
            }
        }

        public override uint getColorEnable()
        {
            return Module1.ColorGetColorEnable(m_pUnman);
        }

        public override void setColorEnable(uint enableColor)
        {
            Module1.ColorSetColorEnable(m_pUnman, enableColor);
        }

        public override bool recalcColorXY()
        {
            return Module1.ColorRecalcColorXY(m_pUnman);
        }

        public override bool recalcColorSat()
        {
            return Module1.ColorRecalcColorSat(m_pUnman);
        }

        /// <summary>
        /// A copy of the gamut, or null when the projector has none of that name.
        /// </summary>
        public override GamutWrap getGamut(String userIndex)
        {
            BufferHandle index;
            Module1.ToNativeWString(userIndex, &index);
            GamutWrapImpl gamut = new GamutWrapImpl();
            return (Module1.ColorGetGamut(m_pUnman, &index, gamut.Unman) != null) ? gamut : null;
        }

        public override void setGamut(String userIndex, GamutWrap newGamut)
        {
            BufferHandle index;
            Module1.ToNativeWString(userIndex, &index);
            Gamut gamut;
            GamutWrapImpl.copy(newGamut, &gamut);
            Module1.ColorSetGamut(m_pUnman, &index, &gamut);
        }
    }
}
