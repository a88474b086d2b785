/*
 * Mirrors a projector's picture settings: brightness, contrast, gamma, auto levels, black and
 * drive levels for red, green and blue, five enabled flags and a signal status string. Values come
 * from an ImageInterfaceWrap. A ColorInterfaceWrap selects the color channel with setColorEnable
 * before each per-channel read and after each per-channel write. refresh fills IntValue and
 * BoolValue objects by mask inside a grouped command section opened on the image interface.
 * updateProjector sends back only values marked Updated, through three private helpers plus an
 * inline auto levels step, and stores exceptions in LastRefreshException.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;

namespace DeviceManagerSDKWrap.Data
{
    public class Image : DeviceControlInterface
    {

        /// <summary>
        /// One bit per group. CONTRAST covers both contrast and brightness, BLACKANDDRIVELEVELS
        /// covers all six channel levels, and ENABLED_VALUES covers the five enabled flags. For
        /// example, a mask of 0x21 (CONTRAST | GAMMA) refreshes contrast, brightness and gamma
        /// only.
        /// </summary>
        public static UInt64 CONTRAST = 0x1;
        public static UInt64 AUTOLEVELS = 0x2;
        public static UInt64 BLACKANDDRIVELEVELS = 0x4;
        public static UInt64 ENABLED_VALUES = 0x8;
        public static UInt64 SIGNALSTATUS = 0x10;
        public static UInt64 GAMMA = 0x20;
        public static UInt64 ALL_SETTINGS = 0xffffffffffffffff;

        private IntValue m_brightness;
        private IntValue m_contrast;
        private IntValue m_gamma;

        private IntValue m_redBlackLevel;
        private IntValue m_greenBlackLevel;
        private IntValue m_blueBlackLevel;
        private IntValue m_redDriveLevel;
        private IntValue m_greenDriveLevel;
        private IntValue m_blueDriveLevel;
        private BoolValue m_autoLevels;

        /// <summary>
        /// Filled from the projector by refresh under ENABLED_VALUES. The public setters let
        /// callers change them locally, but updateProjector never sends them.
        /// </summary>
        private Boolean m_contrastEnabled;
        private Boolean m_brightnessEnabled;
        private Boolean m_gammaEnabled;
        private Boolean m_autoLevelsEnabled;
        private Boolean m_redBlackLevelsEnabled;
        /// <summary>
        /// Null until the first refresh with SIGNALSTATUS, then replaced on every such refresh.
        /// </summary>
        private String m_signalStatus;

        /// <summary>
        /// Set once all enabled flags have been read, so later refreshes without forceRefresh skip
        /// those five calls.
        /// </summary>
        private Boolean m_enabledValuesRefreshed;

        private ImageInterfaceWrap m_imageInterface;
        private ColorInterfaceWrap m_colorInterface;


        public Image(ImageInterfaceWrap imageInterface, ColorInterfaceWrap colorInterface)
        {
            init(imageInterface, colorInterface);
        }


        /// <summary>
        /// Takes both interfaces from the projector. If either is null, refresh and
        /// isInterfaceAvailable return false.
        /// </summary>
        public Image(ProjectorWrap projector)
        {
            init(projector.getImageInterfaceForInit(), projector.getColorInterfaceForInit());
        }

        public IntValue Brightness
        {
            get { return m_brightness; }
        }

        public IntValue Contrast
        {
            get { return m_contrast; }
        }

        public IntValue Gamma
        {
            get { return m_gamma; }
        }

        public IntValue RedDriveLevel
        {
            get { return m_redDriveLevel; }
        }

        public IntValue GreenDriveLevel
        {
            get { return m_greenDriveLevel; }
        }

        public IntValue BlueDriveLevel
        {
            get { return m_blueDriveLevel; }
        }


        public IntValue RedBlackLevel
        {
            get { return m_redBlackLevel; }
        }

        public IntValue GreenBlackLevel
        {
            get { return m_greenBlackLevel; }
        }

        public IntValue BlueBlackLevel
        {
            get { return m_blueBlackLevel; }
        }

        public BoolValue AutoLevels
        {
            get
            {
                return m_autoLevels;
            }
        }

        public Boolean ContrastEnabled
        {
            [return: MarshalAs(UnmanagedType.I1)]
            get { return m_contrastEnabled; }
            [param: MarshalAs(UnmanagedType.I1)]
            set { m_contrastEnabled = value; }
        }

        public Boolean BrightnessEnabled
        {
            [return: MarshalAs(UnmanagedType.I1)]
            get { return m_brightnessEnabled; }
            [param: MarshalAs(UnmanagedType.I1)]
            set { m_brightnessEnabled = value; }
        }

        public Boolean GammaEnabled
        {
            [return: MarshalAs(UnmanagedType.I1)]
            get { return m_gammaEnabled; }
            [param: MarshalAs(UnmanagedType.I1)]
            set { m_gammaEnabled = value; }
        }

        public Boolean AutoLevelsEnabled
        {
            [return: MarshalAs(UnmanagedType.I1)]
            get { return m_autoLevelsEnabled; }
            [param: MarshalAs(UnmanagedType.I1)]
            set { m_autoLevelsEnabled = value; }
        }

        public Boolean RedBlackLevelsEnabled
        {
            [return: MarshalAs(UnmanagedType.I1)]
            get { return m_redBlackLevelsEnabled; }
            [param: MarshalAs(UnmanagedType.I1)]
            set { m_redBlackLevelsEnabled = value; }
        }

        public String SignalStatus
        {
            get { return m_signalStatus; }
        }



        /// <summary>
        /// Refreshes the data in the device control from the projector
        /// </summary>
        /// <param name="mask">Defines which attributes shall be refreshed. Default is all settings.</param>
        /// <param name="forceRefresh">Indicates wether we shall try to refresh the data in the device control even if the data has not changed</param>
        /// <param name="groupSerialAPICalls">Indicates whether serial API calls shall be grouped</param>
        /// <returns>true if refresh was successfull, false otherwise</returns>
        [return: MarshalAs(UnmanagedType.I1)]
        public override Boolean refresh(UInt64 mask, [MarshalAs(UnmanagedType.I1)] Boolean forceRefresh, [MarshalAs(UnmanagedType.I1)] Boolean groupSerialAPICalls)
        {
            // Both interfaces are needed here, because each channel level is read only after a
            // channel is selected on the color interface.
            if (m_imageInterface == null || m_colorInterface == null)
            {
                //Not connected.
                return false;
            }
            // The toggle is enabled before the reads and disposed after them, so every call in
            // between runs as one grouped section. groupSerialAPICalls is not consulted; enable is
            // called on every connected refresh.
            GroupableCommandsToggle groupableCommandsToggle =  m_imageInterface.groupableCommandsToggle();
            Boolean refreshed = true;

            try
            {
                groupableCommandsToggle.enable();

                // Each channel value is read right after its channel is selected: 1u with red, 2u
                // with green, 3u with blue. The update helpers use the same pairing. Keep each
                // selection next to its getter when reordering.
                if ((mask & BLACKANDDRIVELEVELS) == BLACKANDDRIVELEVELS)
                {
                    // Each of the six values is checked against its own Initialized flag. Without
                    // forceRefresh, a refresh therefore fills in only those values that are still
                    // uninitialized.
                    if (forceRefresh == true || m_redBlackLevel.Initialized == false)
                    {
                        m_colorInterface.setColorEnable(1u);
                        m_redBlackLevel.setInitialValue(m_imageInterface.getRedBlackLevel());
                    }
                    if (forceRefresh == true || m_greenBlackLevel.Initialized == false)
                    {
                        m_colorInterface.setColorEnable(2u);
                        m_greenBlackLevel.setInitialValue(m_imageInterface.getGreenBlackLevel());
                    }
                    if (forceRefresh == true || m_blueBlackLevel.Initialized == false)
                    {
                        m_colorInterface.setColorEnable(3u);
                        m_blueBlackLevel.setInitialValue(m_imageInterface.getBlueBlackLevel());
                    }
                    if (forceRefresh == true || m_redDriveLevel.Initialized == false)
                    {
                        m_colorInterface.setColorEnable(1u);
                        m_redDriveLevel.setInitialValue(m_imageInterface.getRedInputDrive());
                    }
                    if (forceRefresh == true || m_greenDriveLevel.Initialized == false)
                    {
                        m_colorInterface.setColorEnable(2u);
                        m_greenDriveLevel.setInitialValue(m_imageInterface.getGreenInputDrive());
                    }
                    if (forceRefresh == true || m_blueDriveLevel.Initialized == false)
                    {
                        m_colorInterface.setColorEnable(3u);
                        m_blueDriveLevel.setInitialValue(m_imageInterface.getBlueInputDrive());
                    }
                }
                if ((mask & CONTRAST) == CONTRAST)
                {
                    if (forceRefresh == true || m_contrast.Initialized == false)
                    {
                        // The cast to int turns the interface's return value into what
                        // setInitialValue takes. updateContrastSettings casts back to uint when
                        // writing.
                        m_contrast.setInitialValue((int) m_imageInterface.getContrast());
                    }
                    if (forceRefresh == true || m_brightness.Initialized == false)
                    {
                        m_brightness.setInitialValue((int) m_imageInterface.getBrightness());
                    }
                }
                if ((mask & GAMMA) == GAMMA)
                {
                    if (forceRefresh == true || m_gamma.Initialized == false)
                    {
                        // As in Gamma, a fixed 100 to 300 range is applied before the value is
                        // stored.
                        m_gamma.Min = 100;
                        m_gamma.Max = 300;
                        m_gamma.setInitialValue(m_imageInterface.getGamma());
                    }
                }
                if ((mask & AUTOLEVELS) == AUTOLEVELS)
                {
                    if (forceRefresh == true || m_autoLevels.Initialized == false)
                    {
                        m_autoLevels.setInitialValue(m_imageInterface.getAutoLevels());
                    }
                }
                if ((mask & ENABLED_VALUES) == ENABLED_VALUES)
                {
                    if (forceRefresh == true || m_enabledValuesRefreshed == false)
                    {
                        // The five flags are read as one set. m_enabledValuesRefreshed becomes
                        // true only after all five reads succeed, so a failure partway through
                        // makes the next refresh read all five again.
                        AutoLevelsEnabled = m_imageInterface.isAutoLevelsEnabled();
                        BrightnessEnabled = m_imageInterface.isBrightnessEnabled();
                        ContrastEnabled = m_imageInterface.isContrastEnabled();
                        GammaEnabled = m_imageInterface.isGammaEnabled();
                        RedBlackLevelsEnabled = m_imageInterface.isRedBlackLevelEnabled();
                        m_enabledValuesRefreshed = true;
                    }
                }
                if ((mask & SIGNALSTATUS) == SIGNALSTATUS)
                {
                    // The status has no initialized state, so it is read whenever the bit is set,
                    // regardless of forceRefresh.
                    m_signalStatus = m_imageInterface.getSignalStatus();
                }
            }
            catch (Exception ex)
            {
                // The exception is recorded and the remaining groups of this call are skipped. The
                // toggle is still disposed below, because the catch does not return.
                this.LastRefreshException = ex;
                refreshed = false;
            }

            groupableCommandsToggle.dispose();

            return refreshed;
        }

        /// <summary>
        /// Refreshes the data in the device control from the projector
        /// </summary>
        /// <param name="mask">Defines which attributes shall be refreshed. Default is all settings.</param>
        /// <param name="forceRefresh">Indicates wether we shall try to refresh the data in the device control even if the data has not changed</param>
        /// <returns>true if refresh was successfull, false otherwise</returns>
        [return: MarshalAs(UnmanagedType.I1)]
        public override Boolean refresh(UInt64 mask, [MarshalAs(UnmanagedType.I1)] Boolean forceRefresh)
        {
            // Delegates to the three-argument overload with grouping requested.
            return refresh(mask, forceRefresh, true);
        }




        /// <summary>
        /// Updates values in the projector.
        /// </summary>
        /// <param name="mask">defines which attributes shall be updated. Default is all settings.</param>
        /// <returns>true if update was successfull, false otherwise</returns>
        [return: MarshalAs(UnmanagedType.I1)]
        public override Boolean updateProjector(UInt64 mask)
        {
            if (m_imageInterface == null)
            {
                //Not connected.
                return false;
            }
            try
            {
                // Groups are sent in this order: black and drive levels, contrast and brightness,
                // gamma, auto levels. An exception stops the remaining groups and leaves their
                // values unsent.
                if ((mask & BLACKANDDRIVELEVELS) == BLACKANDDRIVELEVELS)
                {
                    updateBlackAndDriveLevels();
                }
                if ((mask & CONTRAST) == CONTRAST)
                {
                    updateContrastSettings();
                }
                if ((mask & GAMMA) == GAMMA)
                {
                    updateGammaSettings();
                }
                if ((mask & AUTOLEVELS) == AUTOLEVELS)
                {
                    if (m_autoLevels.Updated == true)
                    {
                        // The BoolValue is sent as 1u for true and 0u for false.
                        uint autoLevelsValue = (m_autoLevels.Value == true) ? 1u : 0u;
                        m_imageInterface.setAutoLevels(autoLevelsValue);
                        m_autoLevels.resetUpdated();
                    }
                }
            }
            catch (Exception ex)
            {
                this.LastRefreshException = ex;
                return false;
            }
            return true;
        }






        /// <summary>
        /// Retrieves if the Interface for that running DeviceControl instance is available
        /// </summary>
        /// <returns>true if interface is available, false if DeviceControl is not connected OR there is no interface optained</returns>
        [return: MarshalAs(UnmanagedType.I1)]
        public override Boolean isInterfaceAvailable()
        {
            return (m_imageInterface != null && m_colorInterface != null);
        }

        /// <summary>
        /// refresh and the update helpers leave the last selected channel (1u, 2u or 3u) in place;
        /// this selects 7u instead. Nothing happens without a color interface.
        /// </summary>
        public void resetColorEnableToWhite()
        {
            if (m_colorInterface != null)
            {
               m_colorInterface.setColorEnable(7u);
            }
        }

        /// <summary>
        /// Creates every IntValue and the BoolValue, so the value getters never return null, and
        /// clears the enabled flags until the first ENABLED_VALUES refresh. m_redBlackLevelsEnabled
        /// and m_signalStatus keep their field defaults, false and null.
        /// </summary>
        private void init(ImageInterfaceWrap imageInterface, ColorInterfaceWrap colorInterface)
        {
            this.m_imageInterface = imageInterface;
            this.m_colorInterface = colorInterface;

            m_contrastEnabled = false;
            m_brightnessEnabled = false;
            m_gammaEnabled = false;
            m_autoLevelsEnabled = false;
            m_autoLevels = new BoolValue();
            m_enabledValuesRefreshed = false;

            m_redBlackLevel = new IntValue();
            m_greenBlackLevel = new IntValue();
            m_blueBlackLevel = new IntValue();
            m_redDriveLevel = new IntValue();
            m_greenDriveLevel = new IntValue();
            m_blueDriveLevel = new IntValue();
            m_brightness = new IntValue();
            m_contrast = new IntValue();
            m_gamma = new IntValue();
        }

        /// <summary>
        /// For each changed channel value, the helper writes the value, then selects that channel
        /// with setColorEnable, then calls resetUpdated. For example, if the red black level and
        /// blue drive level both changed, the calls are setRedBlackLevel, setColorEnable(1u),
        /// setBlueInputDrive, setColorEnable(3u), so channel 3 is selected at the end.
        /// </summary>
        private void updateBlackAndDriveLevels()
        {
            if (m_imageInterface != null && m_colorInterface != null)
            {
                if (m_redBlackLevel.Updated == true)
                {
                    m_imageInterface.setRedBlackLevel(m_redBlackLevel.Value);
                    m_colorInterface.setColorEnable(1u);
                    m_redBlackLevel.resetUpdated();
                }
                if (m_greenBlackLevel.Updated == true)
                {
                    m_imageInterface.setGreenBlackLevel(m_greenBlackLevel.Value);
                    m_colorInterface.setColorEnable(2u);
                    m_greenBlackLevel.resetUpdated();
                }
                if (m_blueBlackLevel.Updated == true)
                {
                    m_imageInterface.setBlueBlackLevel(m_blueBlackLevel.Value);
                    m_colorInterface.setColorEnable(3u);
                    m_blueBlackLevel.resetUpdated();
                }
                if (m_redDriveLevel.Updated == true)
                {
                    m_imageInterface.setRedInputDrive(m_redDriveLevel.Value);
                    m_colorInterface.setColorEnable(1u);
                    m_redDriveLevel.resetUpdated();
                }
                if (m_greenDriveLevel.Updated == true)
                {
                    m_imageInterface.setGreenInputDrive(m_greenDriveLevel.Value);
                    m_colorInterface.setColorEnable(2u);
                    m_greenDriveLevel.resetUpdated();
                }
                if (m_blueDriveLevel.Updated == true)
                {
                    m_imageInterface.setBlueInputDrive(m_blueDriveLevel.Value);
                    m_colorInterface.setColorEnable(3u);
                    m_blueDriveLevel.resetUpdated();
                }
            }
        }

        /// <summary>
        /// Contrast and brightness are stored as int and sent as uint. In an unchecked context,
        /// which is the C# default, a negative value wraps: -1 is sent as 4294967295.
        /// </summary>
        private void updateContrastSettings()
        {
            if (m_imageInterface != null)
            {
                if (m_contrast.Updated == true)
                {
                    m_imageInterface.setContrast((uint)m_contrast.Value);
                    m_contrast.resetUpdated();
                }
                if (m_brightness.Updated == true)
                {
                    m_imageInterface.setBrightness((uint)m_brightness.Value);
                    m_brightness.resetUpdated();
                }
            }
        }

        /// <summary>
        /// Sends Value as stored. Any limit from the 100 to 300 range set in refresh depends on
        /// IntValue itself, not on this helper.
        /// </summary>
        private void updateGammaSettings()
        {
            if (m_imageInterface != null)
            {
                if (m_gamma.Updated == true)
                {
                    m_imageInterface.setGamma(m_gamma.Value);
                    m_gamma.resetUpdated();
                }
            }
        }
    }
}
