/*
 * The native half of ImageInterfaceWrapImpl: each member calls the one native function for its
 * SDK method on the held ImageInterface (toSave passed on, the parameterless getters' false
 * included), and groupableCommandsToggle hands out a toggle over the same interface.
 */
using System;

namespace DeviceManagerSDKWrap
{
    public unsafe partial class ImageInterfaceWrapImpl : ImageInterfaceWrap
    {
        internal ImageInterfaceWrapImpl(ImageInterface* imageInterface)
        {
            m_pUnman = imageInterface;
        }

        public override GroupableCommandsToggle groupableCommandsToggle()
        {
            return new GroupableCommandsToggle(m_pUnman);
        }

        public override String getSignalStatus()
        {
            BufferHandle status;
            return Module1.FromNativeWString(Module1.ImageGetSignalStatus(m_pUnman, &status));
        }

        public override int getBrightness(bool toSave)
        {
            return Module1.ImageGetBrightness(m_pUnman, toSave);
        }

        public override void setBrightness(uint brightness)
        {
            Module1.ImageSetBrightness(m_pUnman, brightness);
        }

        public override void getBrightnessRange(ref int min, ref int max)
        {
            fixed (int* pMin = &min, pMax = &max)
            {
                Module1.ImageGetBrightnessRange(m_pUnman, pMin, pMax);
            }
        }

        public override bool isBrightnessEnabled()
        {
            return Module1.ImageIsBrightnessEnabled(m_pUnman);
        }

        public override int getContrast(bool toSave)
        {
            return Module1.ImageGetContrast(m_pUnman, toSave);
        }

        public override void setContrast(uint contrast)
        {
            Module1.ImageSetContrast(m_pUnman, contrast);
        }

        public override void getContrastRange(ref int min, ref int max)
        {
            fixed (int* pMin = &min, pMax = &max)
            {
                Module1.ImageGetContrastRange(m_pUnman, pMin, pMax);
            }
        }

        public override bool isContrastEnabled()
        {
            return Module1.ImageIsContrastEnabled(m_pUnman);
        }

        public override int getGamma(bool toSave)
        {
            return Module1.ImageGetGamma(m_pUnman, toSave);
        }

        public override void setGamma(int gamma)
        {
            Module1.ImageSetGamma(m_pUnman, gamma);
        }

        public override void getGammaRange(ref int min, ref int max)
        {
            fixed (int* pMin = &min, pMax = &max)
            {
                Module1.ImageGetGammaRange(m_pUnman, pMin, pMax);
            }
        }

        public override bool isGammaEnabled()
        {
            return Module1.ImageIsGammaEnabled(m_pUnman);
        }

        public override void setAutoLevels(uint autoLevel)
        {
            Module1.ImageSetAutoLevels(m_pUnman, autoLevel);
        }

        public override bool getAutoLevels(bool toSave)
        {
            return Module1.ImageGetAutoLevels(m_pUnman, toSave);
        }

        public override bool isAutoLevelsEnabled()
        {
            return Module1.ImageIsAutoLevelsEnabled(m_pUnman);
        }

        public override void setRedBlackLevel(int rBLevel)
        {
            Module1.ImageSetRedBlackLevel(m_pUnman, rBLevel);
        }

        public override bool isRedBlackLevelEnabled()
        {
            return Module1.ImageIsRedBlackLevelEnabled(m_pUnman);
        }

        public override void setRedInputDrive(int rIDrive)
        {
            Module1.ImageSetRedInputDrive(m_pUnman, rIDrive);
        }

        public override void setGreenBlackLevel(int gBLevel)
        {
            Module1.ImageSetGreenBlackLevel(m_pUnman, gBLevel);
        }

        public override void setGreenInputDrive(int gIDrive)
        {
            Module1.ImageSetGreenInputDrive(m_pUnman, gIDrive);
        }

        public override void setBlueBlackLevel(int bBLevel)
        {
            Module1.ImageSetBlueBlackLevel(m_pUnman, bBLevel);
        }

        public override void setBlueInputDrive(int bIDrive)
        {
            Module1.ImageSetBlueInputDrive(m_pUnman, bIDrive);
        }

        public override int getRedBlackLevel(bool toSave)
        {
            return Module1.ImageGetRedBlackLevel(m_pUnman, toSave);
        }

        public override int getRedBlackLevel()
        {
            return getRedBlackLevel(false);
        }

        public override int getRedInputDrive(bool toSave)
        {
            return Module1.ImageGetRedInputDrive(m_pUnman, toSave);
        }

        public override int getGreenBlackLevel(bool toSave)
        {
            return Module1.ImageGetGreenBlackLevel(m_pUnman, toSave);
        }

        public override int getGreenInputDrive(bool toSave)
        {
            return Module1.ImageGetGreenInputDrive(m_pUnman, toSave);
        }

        public override int getBlueBlackLevel(bool toSave)
        {
            return Module1.ImageGetBlueBlackLevel(m_pUnman, toSave);
        }

        public override int getBlueInputDrive(bool toSave)
        {
            return Module1.ImageGetBlueInputDrive(m_pUnman, toSave);
        }

        public override void getBlackLevelRange(ref int min, ref int max)
        {
            fixed (int* pMin = &min, pMax = &max)
            {
                Module1.ImageGetBlackLevelRange(m_pUnman, pMin, pMax);
            }
        }

        public override void getInputDrivesRange(ref int min, ref int max)
        {
            fixed (int* pMin = &min, pMax = &max)
            {
                Module1.ImageGetInputDrivesRange(m_pUnman, pMin, pMax);
            }
        }

        public override bool getEnabledSettings(bool* brightnessEnabled, bool* contrastEnabled, bool* gammaEnabled, bool* autoLevelsEnabled,
            bool* redBlackLevelEnabled)
        {
            return Module1.ImageGetEnabledSettings(m_pUnman, brightnessEnabled, contrastEnabled, gammaEnabled, autoLevelsEnabled,
                redBlackLevelEnabled);
        }

        public override bool getBlackAndDriveLevels(int* minBlackLevel, int* maxBlackLevel, int* redBlackLevel, int* greenBlackLevel,
            int* blueBlackLevel, int* minInputDriveLevel, int* maxInputDrive, int* redInputDrive, int* greenInputDrive, int* blueInputDrive)
        {
            return Module1.ImageGetBlackAndDriveLevels(m_pUnman, minBlackLevel, maxBlackLevel, redBlackLevel, greenBlackLevel,
                blueBlackLevel, minInputDriveLevel, maxInputDrive, redInputDrive, greenInputDrive, blueInputDrive);
        }

        public override bool getBrightnessContrastGammaSettings(
                        int* minBrightness, int* maxBrightness, int* brightness,
                        int* minContrast, int* maxContrast, int* contrast,
                        int* minGamma, int* maxGamma, int* gamma
            )
        {
            return Module1.ImageGetBrightnessContrastGammaSettings(m_pUnman, minBrightness, maxBrightness, brightness,
                minContrast, maxContrast, contrast, minGamma, maxGamma, gamma);
        }
    }
}
