/*
 * Holds a projector's picture-in-picture settings around a PictureInPictureInterfaceWrap: the mode
 * (0 side by side, 1 picture in picture, 2 multiscreen), the PIP input, the position preset, the
 * border width, size and position of the inset, and the inset picture's brightness, contrast,
 * gamma and gamma correction, each with its range, plus the PIP signal status text. refresh reads
 * by mask, and without forceRefresh only what has not been read yet; the signal status is read
 * whenever its bit is set. updateProjector sends the values whose Updated flag is raised and
 * lowers each flag after its own write. swap exchanges the main and the PIP source on the
 * projector. Both refresh and updateProjector return false without an interface and store any
 * exception in LastRefreshException.
 */
using System;
using System.Runtime.InteropServices;

namespace DeviceManagerSDKWrap.Data
{
    public class PIP : DeviceControlInterface
    {
        /// <summary>
        /// SETTINGS covers the ten values getSettings reports: mode, input, position preset,
        /// brightness, contrast, gamma, border width, horizontal size and both positions.
        /// PICTUREINPICTURE, INPUT_SIGNAL and POSITION_PRESET name one of them each.
        /// GAMMA_CORRECTION is apart, since getSettings leaves it out. SETTING_RANGES covers the
        /// seven ranges of the SETTINGS values; BRIGHTNESS_RANGE and CONTRAST_RANGE name one each,
        /// for rereading after the PIP input changed. SIGNALSTATUS is read-only.
        /// </summary>
        public static UInt64 PICTUREINPICTURE = (1UL << 0);
        public static UInt64 INPUT_SIGNAL = (1UL << 1);
        public static UInt64 POSITION_PRESET = (1UL << 2);
        public static UInt64 SETTINGS = (1UL << 3);
        public static UInt64 GAMMA_CORRECTION = (1UL << 4);
        public static UInt64 SETTING_RANGES = (1UL << 5);
        public static UInt64 BRIGHTNESS_RANGE = (1UL << 6);
        public static UInt64 CONTRAST_RANGE = (1UL << 7);
        public static UInt64 SIGNALSTATUS = (1UL << 8);

        private IntValue m_pictureInPicture;
        private IntValue m_inputSignal;
        private IntValue m_positionPreset;
        private IntValue m_brightness;
        private IntValue m_contrast;
        private IntValue m_gamma;
        private IntValue m_borderWidth;
        private IntValue m_horizontalSize;
        private IntValue m_horizontalPosition;
        private IntValue m_verticalPosition;
        private IntValue m_gammaCorrection;
        private String m_signalStatus;

        /// <summary>
        /// Set once all ten settings, or all seven ranges, have been read, so an unforced refresh
        /// skips them afterwards.
        /// </summary>
        private Boolean m_settingsRefreshed;
        private Boolean m_rangesRefreshed;

        private PictureInPictureInterfaceWrap m_pipInterface;

        /// <summary>
        /// A null projector gives an object with no interface: isInterfaceAvailable, refresh and
        /// updateProjector return false and swap does nothing.
        /// </summary>
        public PIP(ProjectorWrap projector)
        {
            if (projector != null)
            {
                init(projector.getPictureInPictureInterfaceForInit());
            }
            else
            {
                init(null);
            }
        }

        public PIP(PictureInPictureInterfaceWrap pipInterface)
        {
            init(pipInterface);
        }

        public IntValue PictureInPicture
        {
            get { return m_pictureInPicture; }
        }

        public IntValue InputSignal
        {
            get { return m_inputSignal; }
        }

        public IntValue PositionPreset
        {
            get { return m_positionPreset; }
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

        public IntValue BorderWidth
        {
            get { return m_borderWidth; }
        }

        public IntValue HorizontalSize
        {
            get { return m_horizontalSize; }
        }

        public IntValue HorizontalPosition
        {
            get { return m_horizontalPosition; }
        }

        public IntValue VerticalPosition
        {
            get { return m_verticalPosition; }
        }

        public IntValue GammaCorrection
        {
            get { return m_gammaCorrection; }
        }

        /// <summary>
        /// Text as returned by the device, null until first read.
        /// </summary>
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
            if (m_pipInterface == null)
            {
                //Not connected.
                return false;
            }
            try
            {
                // Grouping reads the settings with one getSettings call and the ranges with one
                // getSettingsRange call; without it each is read by its own getter.
                if ((mask & SETTINGS) == SETTINGS)
                {
                    if (forceRefresh == true || m_settingsRefreshed == false)
                    {
                        if (groupSerialAPICalls == true)
                        {
                            if (!refreshGroupedSettings())
                            {
                                return false;
                            }
                        }
                        else
                        {
                            m_pictureInPicture.setInitialValue(m_pipInterface.getPictureInPicture());
                            m_inputSignal.setInitialValue(m_pipInterface.getInputSignal());
                            m_positionPreset.setInitialValue(m_pipInterface.getPositionPreset());
                            m_brightness.setInitialValue(m_pipInterface.getBrightness());
                            m_contrast.setInitialValue(m_pipInterface.getContrast());
                            m_gamma.setInitialValue(m_pipInterface.getGamma());
                            m_borderWidth.setInitialValue(m_pipInterface.getBorderWidth());
                            m_horizontalSize.setInitialValue(m_pipInterface.getHorizontalSize());
                            m_horizontalPosition.setInitialValue(m_pipInterface.getHorizontalPosition());
                            m_verticalPosition.setInitialValue(m_pipInterface.getVerticalPosition());
                        }
                        m_settingsRefreshed = true;
                    }
                }
                if ((mask & PICTUREINPICTURE) == PICTUREINPICTURE)
                {
                    if (forceRefresh == true || m_pictureInPicture.Initialized == false)
                    {
                        m_pictureInPicture.setInitialValue(m_pipInterface.getPictureInPicture());
                    }
                }
                if ((mask & INPUT_SIGNAL) == INPUT_SIGNAL)
                {
                    if (forceRefresh == true || m_inputSignal.Initialized == false)
                    {
                        m_inputSignal.setInitialValue(m_pipInterface.getInputSignal());
                    }
                }
                if ((mask & POSITION_PRESET) == POSITION_PRESET)
                {
                    if (forceRefresh == true || m_positionPreset.Initialized == false)
                    {
                        m_positionPreset.setInitialValue(m_pipInterface.getPositionPreset());
                    }
                }
                if ((mask & GAMMA_CORRECTION) == GAMMA_CORRECTION)
                {
                    if (forceRefresh == true || m_gammaCorrection.Initialized == false)
                    {
                        // As in Gamma, the range is asked for once, while Max still holds the
                        // Int32.MaxValue it starts with.
                        if (m_gammaCorrection.Max == Int32.MaxValue)
                        {
                            m_pipInterface.getGammaCorrectionRange(ref m_gammaCorrection.Min, ref m_gammaCorrection.Max);
                        }
                        m_gammaCorrection.setInitialValue(m_pipInterface.getGammaCorrection());
                    }
                }
                if ((mask & SETTING_RANGES) == SETTING_RANGES)
                {
                    if (forceRefresh == true || m_rangesRefreshed == false)
                    {
                        if (groupSerialAPICalls == true)
                        {
                            if (!refreshGroupedSettingRanges())
                            {
                                return false;
                            }
                        }
                        else
                        {
                            m_pipInterface.getBrightnessRange(ref m_brightness.Min, ref m_brightness.Max);
                            m_pipInterface.getContrastRange(ref m_contrast.Min, ref m_contrast.Max);
                            m_pipInterface.getGammaRange(ref m_gamma.Min, ref m_gamma.Max);
                            m_pipInterface.getBorderWidthRange(ref m_borderWidth.Min, ref m_borderWidth.Max);
                            m_pipInterface.getHorizontalSizeRange(ref m_horizontalSize.Min, ref m_horizontalSize.Max);
                            m_pipInterface.getHorizontalPositionRange(ref m_horizontalPosition.Min, ref m_horizontalPosition.Max);
                            m_pipInterface.getVerticalPositionRange(ref m_verticalPosition.Min, ref m_verticalPosition.Max);
                        }
                        m_rangesRefreshed = true;
                    }
                }
                if ((mask & BRIGHTNESS_RANGE) == BRIGHTNESS_RANGE)
                {
                    if (forceRefresh == true || m_rangesRefreshed == false)
                    {
                        m_pipInterface.getBrightnessRange(ref m_brightness.Min, ref m_brightness.Max);
                    }
                }
                if ((mask & CONTRAST_RANGE) == CONTRAST_RANGE)
                {
                    if (forceRefresh == true || m_rangesRefreshed == false)
                    {
                        m_pipInterface.getContrastRange(ref m_contrast.Min, ref m_contrast.Max);
                    }
                }
                if ((mask & SIGNALSTATUS) == SIGNALSTATUS)
                {
                    m_signalStatus = m_pipInterface.getSignalStatus();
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
        /// Refreshes the data in the device control from the projector
        /// </summary>
        /// <param name="mask">Defines which attributes shall be refreshed. Default is all settings.</param>
        /// <param name="forceRefresh">Indicates wether we shall try to refresh the data in the device control even if the data has not changed</param>
        /// <returns>true if refresh was successfull, false otherwise</returns>
        [return: MarshalAs(UnmanagedType.I1)]
        public override Boolean refresh(UInt64 mask, [MarshalAs(UnmanagedType.I1)] Boolean forceRefresh)
        {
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
            if (m_pipInterface == null)
            {
                //Not connected.
                return false;
            }
            try
            {
                // The mode goes first, so a PIP being switched on exists before its input,
                // preset, picture and geometry are sent. The setters take uint, so a value is
                // cast from int as it is sent.
                if ((mask & (SETTINGS | PICTUREINPICTURE)) != 0)
                {
                    updateValue(m_pictureInPicture, m_pipInterface.setPictureInPicture);
                }
                if ((mask & (SETTINGS | INPUT_SIGNAL)) != 0)
                {
                    updateValue(m_inputSignal, m_pipInterface.setInputSignal);
                }
                if ((mask & (SETTINGS | POSITION_PRESET)) != 0)
                {
                    updateValue(m_positionPreset, m_pipInterface.setPositionPreset);
                }
                if ((mask & SETTINGS) == SETTINGS)
                {
                    updateValue(m_brightness, m_pipInterface.setBrightness);
                    updateValue(m_contrast, m_pipInterface.setContrast);
                    updateValue(m_gamma, m_pipInterface.setGamma);
                    updateValue(m_borderWidth, m_pipInterface.setBorderWidth);
                    updateValue(m_horizontalSize, m_pipInterface.setHorizontalSize);
                    updateValue(m_horizontalPosition, m_pipInterface.setHorizontalPosition);
                    updateValue(m_verticalPosition, m_pipInterface.setVerticalPosition);
                }
                if ((mask & GAMMA_CORRECTION) == GAMMA_CORRECTION)
                {
                    updateValue(m_gammaCorrection, m_pipInterface.setGammaCorrection);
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
            return (m_pipInterface != null);
        }

        /// <summary>
        /// Asks the projector to exchange the main and the PIP source. The values held here are
        /// not touched, so a caller rereads them with a forced refresh.
        /// </summary>
        public void swap()
        {
            if (m_pipInterface != null)
            {
                m_pipInterface.swap();
            }
        }

        /// <summary>
        /// Sends one value through its setter when its Updated flag is raised, then lowers the
        /// flag, so a throw leaves it raised.
        /// </summary>
        private static void updateValue(IntValue value, Action<uint> setter)
        {
            if (value.Updated == true)
            {
                setter((uint)value.Value);
                value.resetUpdated();
            }
        }

        /// <summary>
        /// Reads the ten settings with one call; false when the interface reports failure, in
        /// which case nothing changes.
        /// </summary>
        private unsafe Boolean refreshGroupedSettings()
        {
            int pictureInPicture = 0, inputSignal = 0, positionPreset = 0, brightness = 0, contrast = 0;
            int gamma = 0, borderWidth = 0, horizontalSize = 0, horizontalPosition = 0, verticalPosition = 0;
            if (!m_pipInterface.getSettings(&pictureInPicture, &inputSignal, &positionPreset, &brightness, &contrast,
                    &gamma, &borderWidth, &horizontalSize, &horizontalPosition, &verticalPosition))
            {
                return false;
            }
            m_pictureInPicture.setInitialValue(pictureInPicture);
            m_inputSignal.setInitialValue(inputSignal);
            m_positionPreset.setInitialValue(positionPreset);
            m_brightness.setInitialValue(brightness);
            m_contrast.setInitialValue(contrast);
            m_gamma.setInitialValue(gamma);
            m_borderWidth.setInitialValue(borderWidth);
            m_horizontalSize.setInitialValue(horizontalSize);
            m_horizontalPosition.setInitialValue(horizontalPosition);
            m_verticalPosition.setInitialValue(verticalPosition);
            return true;
        }

        /// <summary>
        /// Reads the seven ranges with one call; false when the interface reports failure, in
        /// which case nothing changes.
        /// </summary>
        private unsafe Boolean refreshGroupedSettingRanges()
        {
            int minBrightness = 0, maxBrightness = 0, minContrast = 0, maxContrast = 0, minGamma = 0, maxGamma = 0;
            int minBorderWidth = 0, maxBorderWidth = 0, minHorizontalSize = 0, maxHorizontalSize = 0;
            int minHorizontalPosition = 0, maxHorizontalPosition = 0, minVerticalPosition = 0, maxVerticalPosition = 0;
            if (!m_pipInterface.getSettingsRange(&minBrightness, &maxBrightness, &minContrast, &maxContrast, &minGamma, &maxGamma,
                    &minBorderWidth, &maxBorderWidth, &minHorizontalSize, &maxHorizontalSize, &minHorizontalPosition, &maxHorizontalPosition,
                    &minVerticalPosition, &maxVerticalPosition))
            {
                return false;
            }
            m_brightness.Min = minBrightness;
            m_brightness.Max = maxBrightness;
            m_contrast.Min = minContrast;
            m_contrast.Max = maxContrast;
            m_gamma.Min = minGamma;
            m_gamma.Max = maxGamma;
            m_borderWidth.Min = minBorderWidth;
            m_borderWidth.Max = maxBorderWidth;
            m_horizontalSize.Min = minHorizontalSize;
            m_horizontalSize.Max = maxHorizontalSize;
            m_horizontalPosition.Min = minHorizontalPosition;
            m_horizontalPosition.Max = maxHorizontalPosition;
            m_verticalPosition.Min = minVerticalPosition;
            m_verticalPosition.Max = maxVerticalPosition;
            return true;
        }

        /// <summary>
        /// Creates every IntValue, so the value getters never return null, with nothing read.
        /// </summary>
        private void init(PictureInPictureInterfaceWrap pipInterface)
        {
            m_pipInterface = pipInterface;
            m_pictureInPicture = new IntValue();
            m_inputSignal = new IntValue();
            m_positionPreset = new IntValue();
            m_brightness = new IntValue();
            m_contrast = new IntValue();
            m_gamma = new IntValue();
            m_borderWidth = new IntValue();
            m_horizontalSize = new IntValue();
            m_horizontalPosition = new IntValue();
            m_verticalPosition = new IntValue();
            m_gammaCorrection = new IntValue();
            m_signalStatus = null;
            m_settingsRefreshed = false;
            m_rangesRefreshed = false;
        }
    }
}
