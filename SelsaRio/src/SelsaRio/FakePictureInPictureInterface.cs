/*
 * Stands in for a picture-in-picture device interface by keeping every setting in a private int
 * field, so the program can read and write PIP and picture values without hardware. Each setter
 * casts its uint argument to int and stores it, and each getter returns the matching field. The
 * range methods report fixed bounds through ref or pointer arguments, and getSettings copies all
 * the stored fields out in a single call. No call order is required, and values last only as long
 * as the instance.
 */
using Nini.Config;
using DeviceManagerSDKWrap;

namespace SelsaRio
{
    class FakePictureInPictureInterface : PictureInPictureInterfaceWrap
    {
        int m_aspectRatio;
        int m_borderColor;
        int m_borWid;
        /// <summary>
        /// Starts at 100 rather than 0, which is the minimum that both getHorizontalSizeRange and
        /// getSettingsRange report, so a fresh instance already sits inside its declared range.
        /// </summary>
        int m_horSize = 100;
        int m_horPos;
        int m_pip;
        int m_posPre;
        int m_vertPos;

        /// <summary>
        /// Input signal and picture adjustment values are all zero until their setters run.
        /// </summary>
        int m_inputSignal;
        int m_brightness, m_contrast, m_gamma, m_gammaCorrection;

        public override int getAspectRatioPreset()
        {
            return m_aspectRatio;
        }

        /// <summary>
        /// The toSave overloads ignore the flag and return the same stored value as the
        /// parameterless getter.
        /// </summary>
        public override int getAspectRatioPreset(bool toSave)
        {
            return m_aspectRatio;
        }

        public override void setAspectRatioPreset(uint aspectRatioPreset)
        {
            // The cast reinterprets the bits, so a uint above int.MaxValue is stored as a negative
            // number; for example, 4294967295 is later returned as -1.
            m_aspectRatio = (int)aspectRatioPreset;
        }

        public override int getBorderColor()
        {
            return m_borderColor;
        }

        public override int getBorderColor(bool toSave)
        {
            return m_borderColor;
        }

        public override void setBorderColor(uint borderColor)
        {
            m_borderColor = (int)borderColor;
        }

        public override int getBorderWidth()
        {
            return m_borWid;
        }

        public override int getBorderWidth(bool toSave)
        {
            return m_borWid;
        }

        public override void setBorderWidth(uint borderWidth)
        {
            m_borWid = (int)borderWidth;
        }

        /// <summary>
        /// The bounds are constants, and setBorderWidth does not clamp to them, so
        /// setBorderWidth(50) is kept and returned as 50.
        /// </summary>
        public override void getBorderWidthRange(ref int min, ref int max)
        {
            min = 0;
            max = 10;
        }

        public override int getHorizontalPosition()
        {
            return m_horPos;
        }

        public override int getHorizontalPosition(bool toSave)
        {
            return m_horPos;
        }

        public override void setHorizontalPosition(uint horizontalPosition)
        {
            m_horPos = (int)horizontalPosition;
        }

        public override void getHorizontalPositionRange(ref int min, ref int max)
        {
            min = 0;
            max = 1400;
        }

        public override int getHorizontalSize()
        {
            return m_horSize;
        }

        public override int getHorizontalSize(bool toSave)
        {
            return m_horSize;
        }

        public override void setHorizontalSize(uint horizontalSize)
        {
            m_horSize = (int)horizontalSize;
        }

        public override void getHorizontalSizeRange(ref int min, ref int max)
        {
            // The minimum of 100 matches the field's starting value of 100.
            min = 100;
            max = 1400;
        }

        public override int getPictureInPicture()
        {
            return m_pip;
        }

        public override int getPictureInPicture(bool toSave)
        {
            return m_pip;
        }

        public override void setPictureInPicture(uint pictureInPicture)
        {
            m_pip = (int)pictureInPicture;
        }

        public override int getPositionPreset()
        {
            return m_posPre;
        }

        public override int getPositionPreset(bool toSave)
        {
            return m_posPre;
        }

        public override void setPositionPreset(uint positionPreset)
        {
            m_posPre = (int)positionPreset;
        }

        public override void swap()
        {
        }

        public override int getVerticalPosition()
        {
            return m_vertPos;
        }

        public override int getVerticalPosition(bool toSave)
        {
            return m_vertPos;
        }

        public override void setVerticalPosition(uint verticalPosition)
        {
            m_vertPos = (int)verticalPosition;
        }

        public override void getVerticalPositionRange(ref int min, ref int max)
        {
            min = 0;
            max = 1050;
        }

        public override int getInputSignal()
        {
            return m_inputSignal;
        }

        public override int getInputSignal(bool toSave)
        {
            return m_inputSignal;
        }

        public override void setInputSignal(uint inputSignal)
        {
            m_inputSignal = (int)inputSignal;
        }

        public override int getBrightness()
        {
            return m_brightness;
        }

        public override int getBrightness(bool toSave)
        {
            return m_brightness;
        }

        public override void setBrightness(uint brightness)
        {
            m_brightness = (int)brightness;
        }

        public override void getBrightnessRange(ref int min, ref int max)
        {
            min = 0;
            max = 1000;
        }

        public override int getContrast()
        {
            return m_contrast;
        }

        public override int getContrast(bool toSave)
        {
            return m_contrast;
        }

        public override void setContrast(uint contrast)
        {
            m_contrast = (int)contrast;
        }

        public override void getContrastRange(ref int min, ref int max)
        {
            min = 0;
            max = 1000;
        }

        public override int getGamma()
        {
            return m_gamma;
        }

        public override int getGamma(bool toSave)
        {
            return m_gamma;
        }

        public override void setGamma(uint gamma)
        {
            m_gamma = (int)gamma;
        }

        public override void getGammaRange(ref int min, ref int max)
        {
            min = 0;
            max = 100;
        }

        public override int getGammaCorrection()
        {
            return m_gammaCorrection;
        }

        public override int getGammaCorrection(bool toSave)
        {
            return m_gammaCorrection;
        }

        public override void setGammaCorrection(uint gamma)
        {
            m_gammaCorrection = (int)gamma;
        }

        public override void getGammaCorrectionRange(ref int min, ref int max)
        {
            min = 0;
            max = 100;
        }

        /// <summary>
        /// Always returns the same fixed status text, whatever the stored input signal or PIP
        /// state.
        /// </summary>
        public override string getSignalStatus()
        {
            return "PIP Source OK";
        }

        /// <summary>
        /// Writes fixed bounds through the caller's pointers, so every pointer must point to
        /// writable memory. These bounds are separate from the per-setting range methods; for
        /// example, horizontal position is 200 to 800 here but 0 to 1400 from
        /// getHorizontalPositionRange, and gamma is 100 to 100 here but 0 to 100 from
        /// getGammaRange.
        /// </summary>
        public unsafe override bool getSettingsRange(int* minBrightness, int* maxBrightness, int* minContrast, int* maxContrast,
            int* minGamma, int* maxGamma, int* minBorderWidth, int* maxBorderWidth, int* minHorizontalSize, int* maxHorizontalSize,
            int* minHorizontalPosition, int* maxHorizontalPosition, int* minVerticalPosition, int* maxVerticalPosition)
        {
            *minBrightness = 0;
            *maxBrightness = 1000;
            *minContrast = 0;
            *maxContrast = 1000;
            *minGamma = 100;
            *maxGamma = 100;
            *minHorizontalSize = 100;
            *maxHorizontalSize = 1000;
            *minHorizontalPosition = 200;
            *maxHorizontalPosition = 800;
            *minVerticalPosition = 100;
            *maxVerticalPosition = 400;

            // Returns true on every call.
            return true;
        }

        /// <summary>
        /// Copies ten stored values out through the pointers, the same values the individual
        /// getters return. Aspect ratio preset, border color and gamma correction are not part of
        /// this set.
        /// </summary>
        public unsafe override bool getSettings(int* pictureInPicture, int* inputSignal, int* positionPreset, int* brightness, int* contrast,
            int* gamma, int* borderWidth, int* horizontalSize, int* horizontalPosition, int* verticalPosition)
        {
            *pictureInPicture = m_pip;
            *inputSignal = m_inputSignal;
            *positionPreset = m_posPre;
            *brightness = m_brightness;
            *contrast = m_contrast;
            *gamma = m_gamma;
            *borderWidth = m_borWid;
            *horizontalSize = m_horSize;
            *horizontalPosition = m_horPos;
            *verticalPosition = m_vertPos;
            return true;
        }
    }
}
