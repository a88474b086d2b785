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
        /// <summary>
        /// Stores the native pointer as given, with no null check. Every member below passes it as
        /// the ThisCall target of its native.
        /// </summary>
        internal ImageInterfaceWrapImpl(ImageInterface* imageInterface)
        {
            m_pUnman = imageInterface;
        }

        public override GroupableCommandsToggle groupableCommandsToggle()
        {
            // The base class's version passes null, so its toggle groups nothing. This one carries
            // the real interface, so enable and dispose reach the native toggle functions.
            return new GroupableCommandsToggle(m_pUnman);
        }

        public override String getSignalStatus()
        {
            // status is a stack buffer that the native fills. FromNativeWString copies the text
            // into a managed string before the method returns and the buffer goes out of scope.
            BufferHandle status;
            return NativeMethods.FromNativeWString(NativeMethods.ImageGetSignalStatus(m_pUnman, &status));
        }

        public override int getBrightness(bool toSave)
        {
            // toSave crosses as a one-byte bool. The brightness comes back as the native int with
            // no range check here.
            return NativeMethods.ImageGetBrightness(m_pUnman, toSave);
        }

        public override void setBrightness(uint brightness)
        {
            // Brightness is unsigned here although getBrightness returns int, so a value read and
            // written back needs a cast; a negative int would wrap to a large uint.
            NativeMethods.ImageSetBrightness(m_pUnman, brightness);
        }

        public override void getBrightnessRange(ref int min, ref int max)
        {
            // fixed pins the caller's two ref ints so the native can write min and max straight
            // into them. If the native writes nothing, both keep the values the caller set.
            fixed (int* pMin = &min, pMax = &max)
            {
                NativeMethods.ImageGetBrightnessRange(m_pUnman, pMin, pMax);
            }
        }

        public override bool isBrightnessEnabled()
        {
            // The native returns a one-byte bool, which its declaration marshals as U1 so only
            // that byte is read.
            return NativeMethods.ImageIsBrightnessEnabled(m_pUnman);
        }

        public override int getContrast(bool toSave)
        {
            // Same pattern as getBrightness: toSave passed through and the int returned as is.
            return NativeMethods.ImageGetContrast(m_pUnman, toSave);
        }

        public override void setContrast(uint contrast)
        {
            NativeMethods.ImageSetContrast(m_pUnman, contrast);
        }

        public override void getContrastRange(ref int min, ref int max)
        {
            // Pins min and max for the call only; the pointers must not be kept past the fixed
            // block.
            fixed (int* pMin = &min, pMax = &max)
            {
                NativeMethods.ImageGetContrastRange(m_pUnman, pMin, pMax);
            }
        }

        public override bool isContrastEnabled()
        {
            return NativeMethods.ImageIsContrastEnabled(m_pUnman);
        }

        public override int getGamma(bool toSave)
        {
            return NativeMethods.ImageGetGamma(m_pUnman, toSave);
        }

        /// <summary>
        /// Gamma is the one image setter here that takes a signed int; brightness and contrast take
        /// uint.
        /// </summary>
        public override void setGamma(int gamma)
        {
            NativeMethods.ImageSetGamma(m_pUnman, gamma);
        }

        public override void getGammaRange(ref int min, ref int max)
        {
            fixed (int* pMin = &min, pMax = &max)
            {
                NativeMethods.ImageGetGammaRange(m_pUnman, pMin, pMax);
            }
        }

        public override bool isGammaEnabled()
        {
            return NativeMethods.ImageIsGammaEnabled(m_pUnman);
        }

        /// <summary>
        /// autoLevel is sent as uint, yet getAutoLevels returns a bool. Callers map between the two
        /// themselves.
        /// </summary>
        public override void setAutoLevels(uint autoLevel)
        {
            NativeMethods.ImageSetAutoLevels(m_pUnman, autoLevel);
        }

        public override bool getAutoLevels(bool toSave)
        {
            // toSave selects which value the native reports; the result is a one-byte bool.
            return NativeMethods.ImageGetAutoLevels(m_pUnman, toSave);
        }

        public override bool isAutoLevelsEnabled()
        {
            return NativeMethods.ImageIsAutoLevelsEnabled(m_pUnman);
        }

        /// <summary>
        /// The black-level and input-drive setters take signed ints, unlike brightness and
        /// contrast.
        /// </summary>
        public override void setRedBlackLevel(int rBLevel)
        {
            NativeMethods.ImageSetRedBlackLevel(m_pUnman, rBLevel);
        }

        public override bool isRedBlackLevelEnabled()
        {
            return NativeMethods.ImageIsRedBlackLevelEnabled(m_pUnman);
        }

        public override void setRedInputDrive(int rIDrive)
        {
            NativeMethods.ImageSetRedInputDrive(m_pUnman, rIDrive);
        }

        public override void setGreenBlackLevel(int gBLevel)
        {
            NativeMethods.ImageSetGreenBlackLevel(m_pUnman, gBLevel);
        }

        public override void setGreenInputDrive(int gIDrive)
        {
            NativeMethods.ImageSetGreenInputDrive(m_pUnman, gIDrive);
        }

        public override void setBlueBlackLevel(int bBLevel)
        {
            NativeMethods.ImageSetBlueBlackLevel(m_pUnman, bBLevel);
        }

        public override void setBlueInputDrive(int bIDrive)
        {
            NativeMethods.ImageSetBlueInputDrive(m_pUnman, bIDrive);
        }

        public override int getRedBlackLevel(bool toSave)
        {
            return NativeMethods.ImageGetRedBlackLevel(m_pUnman, toSave);
        }

        /// <summary>
        /// The parameterless overload reads the value with toSave false. It goes through the
        /// virtual overload, so a subclass override of that overload is used.
        /// </summary>
        public override int getRedBlackLevel()
        {
            return getRedBlackLevel(false);
        }

        public override int getRedInputDrive(bool toSave)
        {
            // Each of the six colour getters passes toSave straight on to its own native export.
            return NativeMethods.ImageGetRedInputDrive(m_pUnman, toSave);
        }

        public override int getGreenBlackLevel(bool toSave)
        {
            return NativeMethods.ImageGetGreenBlackLevel(m_pUnman, toSave);
        }

        public override int getGreenInputDrive(bool toSave)
        {
            return NativeMethods.ImageGetGreenInputDrive(m_pUnman, toSave);
        }

        public override int getBlueBlackLevel(bool toSave)
        {
            return NativeMethods.ImageGetBlueBlackLevel(m_pUnman, toSave);
        }

        public override int getBlueInputDrive(bool toSave)
        {
            return NativeMethods.ImageGetBlueInputDrive(m_pUnman, toSave);
        }

        /// <summary>
        /// One range serves all three black levels; the fixed block pins min and max only during
        /// the call.
        /// </summary>
        public override void getBlackLevelRange(ref int min, ref int max)
        {
            fixed (int* pMin = &min, pMax = &max)
            {
                NativeMethods.ImageGetBlackLevelRange(m_pUnman, pMin, pMax);
            }
        }

        /// <summary>
        /// One range is shared by the three input drives, filled through pinned refs as for black
        /// levels.
        /// </summary>
        public override void getInputDrivesRange(ref int min, ref int max)
        {
            fixed (int* pMin = &min, pMax = &max)
            {
                NativeMethods.ImageGetInputDrivesRange(m_pUnman, pMin, pMax);
            }
        }

        /// <summary>
        /// The five pointers go to the native unchanged, in the order brightness, contrast, gamma,
        /// auto levels, red black level. Each must point at writable storage for the whole call.
        /// </summary>
        public override bool getEnabledSettings(bool* brightnessEnabled, bool* contrastEnabled, bool* gammaEnabled, bool* autoLevelsEnabled,
            bool* redBlackLevelEnabled)
        {
            return NativeMethods.ImageGetEnabledSettings(m_pUnman, brightnessEnabled, contrastEnabled, gammaEnabled, autoLevelsEnabled,
                redBlackLevelEnabled);
        }

        /// <summary>
        /// Ten out pointers, in order: black-level min and max, red, green and blue black levels,
        /// drive min and max, then the red, green and blue drives. The bool result comes from the
        /// native.
        /// </summary>
        public override bool getBlackAndDriveLevels(int* minBlackLevel, int* maxBlackLevel, int* redBlackLevel, int* greenBlackLevel,
            int* blueBlackLevel, int* minInputDriveLevel, int* maxInputDrive, int* redInputDrive, int* greenInputDrive, int* blueInputDrive)
        {
            return NativeMethods.ImageGetBlackAndDriveLevels(m_pUnman, minBlackLevel, maxBlackLevel, redBlackLevel, greenBlackLevel,
                blueBlackLevel, minInputDriveLevel, maxInputDrive, redInputDrive, greenInputDrive, blueInputDrive);
        }

        /// <summary>
        /// Nine out pointers, three per setting in the order min, max, current, for brightness,
        /// then contrast, then gamma.
        /// </summary>
        public override bool getBrightnessContrastGammaSettings(
                        int* minBrightness, int* maxBrightness, int* brightness,
                        int* minContrast, int* maxContrast, int* contrast,
                        int* minGamma, int* maxGamma, int* gamma
            )
        {
            return NativeMethods.ImageGetBrightnessContrastGammaSettings(m_pUnman, minBrightness, maxBrightness, brightness,
                minContrast, maxContrast, contrast, minGamma, maxGamma, gamma);
        }
    }
}
