/*
 * The native half of PictureInPictureInterfaceWrapImpl: each member calls the one native function
 * for its SDK method on the held PictureInPictureInterface, toSave passed on.
 */
using System;

namespace DeviceManagerSDKWrap
{
    public unsafe partial class PictureInPictureInterfaceWrapImpl : PictureInPictureInterfaceWrap
    {
        internal PictureInPictureInterfaceWrapImpl(PictureInPictureInterface* pictureInPictureInterface)
        {
            m_pUnman = pictureInPictureInterface;
        }

        public override int getAspectRatioPreset(bool toSave)
        {
            return Module1.PictureInPictureGetAspectRatioPreset(m_pUnman, toSave);
        }

        public override void setAspectRatioPreset(uint aspectRatioPreset)
        {
            Module1.PictureInPictureSetAspectRatioPreset(m_pUnman, aspectRatioPreset);
        }

        public override int getBorderColor(bool toSave)
        {
            return Module1.PictureInPictureGetBorderColor(m_pUnman, toSave);
        }

        public override void setBorderColor(uint borderColor)
        {
            Module1.PictureInPictureSetBorderColor(m_pUnman, borderColor);
        }

        public override int getBorderWidth(bool toSave)
        {
            return Module1.PictureInPictureGetBorderWidth(m_pUnman, toSave);
        }

        public override void setBorderWidth(uint borderWidth)
        {
            Module1.PictureInPictureSetBorderWidth(m_pUnman, borderWidth);
        }

        public override void getBorderWidthRange(ref int min, ref int max)
        {
            fixed (int* pMin = &min, pMax = &max)
            {
                Module1.PictureInPictureGetBorderWidthRange(m_pUnman, pMin, pMax);
            }
        }

        public override int getHorizontalPosition(bool toSave)
        {
            return Module1.PictureInPictureGetHorizontalPosition(m_pUnman, toSave);
        }

        public override int getHorizontalPosition()
        {
            return getHorizontalPosition(false);
        }

        public override void setHorizontalPosition(uint horizontalPosition)
        {
            Module1.PictureInPictureSetHorizontalPosition(m_pUnman, horizontalPosition);
        }

        public override void getHorizontalPositionRange(ref int min, ref int max)
        {
            fixed (int* pMin = &min, pMax = &max)
            {
                Module1.PictureInPictureGetHorizontalPositionRange(m_pUnman, pMin, pMax);
            }
        }

        public override int getHorizontalSize(bool toSave)
        {
            return Module1.PictureInPictureGetHorizontalSize(m_pUnman, toSave);
        }

        public override void setHorizontalSize(uint horizontalSize)
        {
            Module1.PictureInPictureSetHorizontalSize(m_pUnman, horizontalSize);
        }

        public override void getHorizontalSizeRange(ref int min, ref int max)
        {
            fixed (int* pMin = &min, pMax = &max)
            {
                Module1.PictureInPictureGetHorizontalSizeRange(m_pUnman, pMin, pMax);
            }
        }

        public override int getPictureInPicture(bool toSave)
        {
            return Module1.PictureInPictureGetPictureInPicture(m_pUnman, toSave);
        }

        public override void setPictureInPicture(uint pictureInPicture)
        {
            Module1.PictureInPictureSetPictureInPicture(m_pUnman, pictureInPicture);
        }

        public override int getPositionPreset(bool toSave)
        {
            return Module1.PictureInPictureGetPositionPreset(m_pUnman, toSave);
        }

        public override void setPositionPreset(uint positionPreset)
        {
            Module1.PictureInPictureSetPositionPreset(m_pUnman, positionPreset);
        }

        public override int getVerticalPosition(bool toSave)
        {
            return Module1.PictureInPictureGetVerticalPosition(m_pUnman, toSave);
        }

        public override void setVerticalPosition(uint verticalPosition)
        {
            Module1.PictureInPictureSetVerticalPosition(m_pUnman, verticalPosition);
        }

        public override void getVerticalPositionRange(ref int min, ref int max)
        {
            fixed (int* pMin = &min, pMax = &max)
            {
                Module1.PictureInPictureGetVerticalPositionRange(m_pUnman, pMin, pMax);
            }
        }

        public override int getInputSignal(bool toSave)
        {
            return Module1.PictureInPictureGetInputSignal(m_pUnman, toSave);
        }

        public override void setInputSignal(uint inputSignal)
        {
            Module1.PictureInPictureSetInputSignal(m_pUnman, inputSignal);
        }

        public override int getBrightness(bool toSave)
        {
            return Module1.PictureInPictureGetBrightness(m_pUnman, toSave);
        }

        public override void setBrightness(uint brightness)
        {
            Module1.PictureInPictureSetBrightness(m_pUnman, brightness);
        }

        public override void getBrightnessRange(ref int min, ref int max)
        {
            fixed (int* pMin = &min, pMax = &max)
            {
                Module1.PictureInPictureGetBrightnessRange(m_pUnman, pMin, pMax);
            }
        }

        public override int getContrast(bool toSave)
        {
            return Module1.PictureInPictureGetContrast(m_pUnman, toSave);
        }

        public override void setContrast(uint contrast)
        {
            Module1.PictureInPictureSetContrast(m_pUnman, contrast);
        }

        public override void getContrastRange(ref int min, ref int max)
        {
            fixed (int* pMin = &min, pMax = &max)
            {
                Module1.PictureInPictureGetContrastRange(m_pUnman, pMin, pMax);
            }
        }

        public override int getGamma(bool toSave)
        {
            return Module1.PictureInPictureGetGamma(m_pUnman, toSave);
        }

        public override void setGamma(uint gamma)
        {
            Module1.PictureInPictureSetGamma(m_pUnman, gamma);
        }

        public override void getGammaRange(ref int min, ref int max)
        {
            fixed (int* pMin = &min, pMax = &max)
            {
                Module1.PictureInPictureGetGammaRange(m_pUnman, pMin, pMax);
            }
        }

        public override int getGammaCorrection(bool toSave)
        {
            return Module1.PictureInPictureGetGammaCorrection(m_pUnman, toSave);
        }

        public override void setGammaCorrection(uint gamma)
        {
            Module1.PictureInPictureSetGammaCorrection(m_pUnman, gamma);
        }

        public override void getGammaCorrectionRange(ref int min, ref int max)
        {
            fixed (int* pMin = &min, pMax = &max)
            {
                Module1.PictureInPictureGetGammaCorrectionRange(m_pUnman, pMin, pMax);
            }
        }

        /// <summary>
        /// Exchanges the main picture's and the inset's inputs.
        /// </summary>
        public override void swap()
        {
            Module1.PictureInPictureSwap(m_pUnman);
        }

        public override String getSignalStatus()
        {
            BufferHandle status;
            return Module1.FromNativeWString(Module1.PictureInPictureGetSignalStatus(m_pUnman, &status));
        }

        public override bool getSettingsRange(int* minBrightness, int* maxBrightness, int* minContrast, int* maxContrast, int* minGamma, int* maxGamma,
            int* minBorderWidth, int* maxBorderWidth, int* minHorizontalSize, int* maxHorizontalSize, int* minHorizontalPosition, int* maxHorizontalPosition,
            int* minVerticalPosition, int* maxVerticalPosition)
        {
            return Module1.PictureInPictureGetSettingsRange(m_pUnman, minBrightness, maxBrightness, minContrast, maxContrast, minGamma, maxGamma,
                minBorderWidth, maxBorderWidth, minHorizontalSize, maxHorizontalSize, minHorizontalPosition, maxHorizontalPosition,
                minVerticalPosition, maxVerticalPosition);
        }

        public override bool getSettings(int* pictureInPicture, int* inputSignal, int* positionPreset, int* brightness, int* contrast,
            int* gamma, int* borderWidth, int* horizontalSize, int* horizontalPosition, int* verticalPosition)
        {
            return Module1.PictureInPictureGetSettings(m_pUnman, pictureInPicture, inputSignal, positionPreset, brightness, contrast,
                gamma, borderWidth, horizontalSize, horizontalPosition, verticalPosition);
        }
    }
}
