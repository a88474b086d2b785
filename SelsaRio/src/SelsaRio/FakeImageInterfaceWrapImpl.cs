/*
 * Stands in for the image interface by keeping each set value in a field and handing it back from
 * the matching getter, with the plain and toSave overloads reading the same field. Ranges are the
 * ones FakeDeviceListItem gives its image data, every setting is enabled, and the signal status is
 * the text the device family reports, fixed at construction.
 */
using System;
using DeviceManagerSDKWrap;

namespace SelsaRio
{
    /// <summary>
    /// Only the constructor sets the signal status, so it stays the same for the object's whole
    /// life; the subclasses below choose the text.
    /// </summary>
    class FakeImageInterfaceWrapImpl : ImageInterfaceWrap
    {
        private string m_signalStatus;
        /// <summary>
        /// These fields start at the C# defaults of 0 and false, so each getter returns 0 or false
        /// until its setter has been called.
        /// </summary>
        private int m_brightness;
        private int m_contrast;
        private int m_gamma;
        private bool m_autoLevels;
        private int m_redBlackLevel, m_greenBlackLevel, m_blueBlackLevel;
        private int m_redInputDrive, m_greenInputDrive, m_blueInputDrive;

        public FakeImageInterfaceWrapImpl(string signalStatus)
        {
            m_signalStatus = signalStatus;
        }

        public override String getSignalStatus() { return m_signalStatus; }

        /// <summary>
        /// The toSave flag is ignored, so both overloads return the same stored value.
        /// </summary>
        public override int getBrightness(bool toSave) { return m_brightness; }
        public override int getBrightness() { return m_brightness; }
        /// <summary>
        /// No check against the 0 to 1000 range is made, and the cast from uint to int wraps large
        /// values, so 4294967295 is stored as -1.
        /// </summary>
        public override void setBrightness(uint brightness) { m_brightness = (int)brightness; }
        /// <summary>
        /// The ranges are fixed constants and do not depend on any stored value.
        /// </summary>
        public override void getBrightnessRange(ref int min, ref int max) { min = 0; max = 1000; }
        public override bool isBrightnessEnabled() { return true; }

        public override int getContrast(bool toSave) { return m_contrast; }
        public override int getContrast() { return m_contrast; }
        public override void setContrast(uint contrast) { m_contrast = (int)contrast; }
        public override void getContrastRange(ref int min, ref int max) { min = 0; max = 1000; }
        public override bool isContrastEnabled() { return true; }

        public override int getGamma(bool toSave) { return m_gamma; }
        public override int getGamma() { return m_gamma; }
        /// <summary>
        /// Unlike brightness and contrast, gamma takes an int, and it is stored without checking
        /// the 100 to 300 range.
        /// </summary>
        public override void setGamma(int gamma) { m_gamma = gamma; }
        public override void getGammaRange(ref int min, ref int max) { min = 100; max = 300; }
        public override bool isGammaEnabled() { return true; }

        /// <summary>
        /// Any nonzero value turns auto levels on: 0 gives false, while 1 or 7 gives true.
        /// </summary>
        public override void setAutoLevels(uint autoLevel) { m_autoLevels = autoLevel != 0; }
        public override bool getAutoLevels(bool toSave) { return m_autoLevels; }
        public override bool getAutoLevels() { return m_autoLevels; }
        public override bool isAutoLevelsEnabled() { return true; }

        /// <summary>
        /// Red is the only colour with its own enabled query, and getEnabledSettings reports a flag
        /// for red alone.
        /// </summary>
        public override bool isRedBlackLevelEnabled() { return true; }
        /// <summary>
        /// The black level and input drive setters store their value as given, with no check
        /// against the 0 to 500 range.
        /// </summary>
        public override void setRedBlackLevel(int rBLevel) { m_redBlackLevel = rBLevel; }
        public override void setGreenBlackLevel(int gBLevel) { m_greenBlackLevel = gBLevel; }
        public override void setBlueBlackLevel(int bBLevel) { m_blueBlackLevel = bBLevel; }
        public override void setRedInputDrive(int rIDrive) { m_redInputDrive = rIDrive; }
        public override void setGreenInputDrive(int gIDrive) { m_greenInputDrive = gIDrive; }
        public override void setBlueInputDrive(int bIDrive) { m_blueInputDrive = bIDrive; }
        public override int getRedBlackLevel(bool toSave) { return m_redBlackLevel; }
        public override int getRedBlackLevel() { return m_redBlackLevel; }
        public override int getGreenBlackLevel(bool toSave) { return m_greenBlackLevel; }
        public override int getGreenBlackLevel() { return m_greenBlackLevel; }
        public override int getBlueBlackLevel(bool toSave) { return m_blueBlackLevel; }
        public override int getBlueBlackLevel() { return m_blueBlackLevel; }
        public override int getRedInputDrive(bool toSave) { return m_redInputDrive; }
        public override int getRedInputDrive() { return m_redInputDrive; }
        public override int getGreenInputDrive(bool toSave) { return m_greenInputDrive; }
        public override int getGreenInputDrive() { return m_greenInputDrive; }
        public override int getBlueInputDrive(bool toSave) { return m_blueInputDrive; }
        public override int getBlueInputDrive() { return m_blueInputDrive; }
        /// <summary>
        /// Black levels and input drives report the same range, 0 to 500.
        /// </summary>
        public override void getBlackLevelRange(ref int min, ref int max) { min = 0; max = 500; }
        public override void getInputDrivesRange(ref int min, ref int max) { min = 0; max = 500; }

        /// <summary>
        /// The chained assignment sets all five flags to true, and the method always returns true.
        /// Every pointer must point to writable memory, because each one is written through without
        /// a null check.
        /// </summary>
        unsafe public override bool getEnabledSettings(bool* brightnessEnabled, bool* contrastEnabled, bool* gammaEnabled, bool* autoLevelsEnabled,
            bool* redBlackLevelEnabled)
        {
            *brightnessEnabled = *contrastEnabled = *gammaEnabled = *autoLevelsEnabled = *redBlackLevelEnabled = true;
            return true;
        }

        unsafe public override bool getBlackAndDriveLevels(int* minBlackLevel, int* maxBlackLevel, int* redBlackLevel, int* greenBlackLevel,
            int* blueBlackLevel, int* minInputDriveLevel, int* maxInputDrive, int* redInputDrive, int* greenInputDrive, int* blueInputDrive)
        {
            // The ranges are read through the range methods by ref into the pointed-to ints, so a
            // change to getBlackLevelRange or getInputDrivesRange also changes what this method
            // reports.
            getBlackLevelRange(ref *minBlackLevel, ref *maxBlackLevel);
            getInputDrivesRange(ref *minInputDriveLevel, ref *maxInputDrive);
            *redBlackLevel = m_redBlackLevel;
            *greenBlackLevel = m_greenBlackLevel;
            *blueBlackLevel = m_blueBlackLevel;
            *redInputDrive = m_redInputDrive;
            *greenInputDrive = m_greenInputDrive;
            *blueInputDrive = m_blueInputDrive;
            return true;
        }

        unsafe public override bool getBrightnessContrastGammaSettings(
                        int* minBrightness, int* maxBrightness, int* brightness,
                        int* minContrast, int* maxContrast, int* contrast,
                        int* minGamma, int* maxGamma, int* gamma)
        {
            // The same pattern fills the three ranges from their range methods; the three current
            // values are then copied from the fields, and the method always returns true.
            getBrightnessRange(ref *minBrightness, ref *maxBrightness);
            getContrastRange(ref *minContrast, ref *maxContrast);
            getGammaRange(ref *minGamma, ref *maxGamma);
            *brightness = m_brightness;
            *contrast = m_contrast;
            *gamma = m_gamma;
            return true;
        }
    }

    /// <summary>
    /// A Komodo reports "Source OK" while its input has a signal.
    /// </summary>
    class FakeKomodoImageInterfaceWrapImpl : FakeImageInterfaceWrapImpl
    {
        /// <summary>
        /// True gives "Source OK" and false gives "No Signal".
        /// </summary>
        public FakeKomodoImageInterfaceWrapImpl(bool signalOk)
            : base(signalOk ? "Source OK" : "No Signal")
        {
        }
    }

    /// <summary>
    /// A Mobius reports "Good Signal" while its input has a signal.
    /// </summary>
    class FakeMobiusImageInterfaceWrapImpl : FakeImageInterfaceWrapImpl
    {
        /// <summary>
        /// A Mobius differs from a Komodo only in its text for a good input, "Good Signal"; both
        /// report "No Signal" when signalOk is false.
        /// </summary>
        public FakeMobiusImageInterfaceWrapImpl(bool signalOk)
            : base(signalOk ? "Good Signal" : "No Signal")
        {
        }
    }
}
