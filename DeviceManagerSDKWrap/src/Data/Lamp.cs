/*
 * Holds a projector's lamp settings (mode, power, intensity, aperture, aperture control type and
 * dynamic iris mode) as IntValue objects, together with enabled flags and a lamp history list,
 * around a LampInterfaceWrap. updateProjector sends each value whose Updated flag is set, then
 * resets that flag; values are grouped under mask bits, and any exception is recorded in
 * LastRefreshException. The three aperture methods each forward a single command constant to the
 * interface. The two-argument refresh hands off to the three-argument overload with grouping
 * requested.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;


namespace DeviceManagerSDKWrap.Data
{
    public class Lamp : DeviceControlInterface
    {
        /// <summary>
        /// Bits for the masks. In updateProjector, NON_ENABLED_SETTINGS selects all six settings
        /// together, while LAMPMODE and DYNAMIC_IRIS_MODE each select one. LAMPPOWER, INTENSITY,
        /// APERTURE, APERTURE_CONTROLTYPE, ENABLED_SETTINGS and LAMP_HISTORY are not tested by
        /// updateProjector.
        /// </summary>
        public static UInt64 LAMPMODE = 0x1;
        public static UInt64 LAMPPOWER = 0x2;
        public static UInt64 INTENSITY = 0x4;
        public static UInt64 APERTURE = 0x8;
        public static UInt64 APERTURE_CONTROLTYPE = 0x10;
        public static UInt64 ENABLED_SETTINGS = 0x20;
        public static UInt64 LAMP_HISTORY = 0x40;
        public static UInt64 NON_ENABLED_SETTINGS = 0x80;
        public static UInt64 DYNAMIC_IRIS_MODE = 0x100;
        public static UInt64 ALL_SETTINGS = 0xffffffffffffffff;

        private IntValue m_lampMode;
        private IntValue m_lampPower;
        private IntValue m_intensity;
        private IntValue m_aperture;

        /// <summary>
        /// Start false in init. Only these three flags have public setters; the iris flags below
        /// are read-only from outside.
        /// </summary>
        private Boolean m_lampPowerEnabled;
        private Boolean m_intensityEnabled;
        private Boolean m_apertureEnabled;

        private Boolean m_enabledValuesRefreshed;

        private Boolean m_irisPositionEnabled;

        private Boolean m_dynamicIrisModeEnabled;

        
        /// <summary>
        /// Both are created in init, so DynamicIrisMode and ApertureControlType never return null.
        /// </summary>
        private IntValue m_dynamicIrisMode;
        private IntValue m_apertureControlType;

        /// <summary>
        /// Set to null by init. LampHistory returns whatever list is currently stored, including
        /// null.
        /// </summary>
        private List<LampHistoryBeanWrap> m_lampHistory;


        private LampInterfaceWrap m_lampInterface;
        private DeviceWrap m_device;

        public Lamp(DeviceWrap device, LampInterfaceWrap lampInterface)
        {
            init(device, lampInterface);
        }

        /// <summary>
        /// Takes the lamp interface from the projector and keeps the device alongside it.
        /// </summary>
        public Lamp(DeviceWrap device, ProjectorWrap projector)
        {
            init(device, projector.getLampInterfaceForInit());
        }

        public IntValue LampMode
        {
            get
            {
                return m_lampMode;
            }
        }

        public Boolean LampPowerEnabled
        {
            [return: MarshalAs(UnmanagedType.I1)]
            get
            {
                return m_lampPowerEnabled;
            }
            [param: MarshalAs(UnmanagedType.I1)]
            set
            {
                m_lampPowerEnabled = value;
            }
        }

        public Boolean IntensityEnabled
        {
            [return: MarshalAs(UnmanagedType.I1)]
            get
            {
                return m_intensityEnabled;
            }
            [param: MarshalAs(UnmanagedType.I1)]
            set
            {
                m_intensityEnabled = value;
            }
        }

        public Boolean ApertureEnabled
        {
            [return: MarshalAs(UnmanagedType.I1)]
            get
            {
                return m_apertureEnabled;
            }
            [param: MarshalAs(UnmanagedType.I1)]
            set
            {
                m_apertureEnabled = value;
            }
        }

        public IntValue LampPower
        {
            get
            {
                return m_lampPower;
            }
        }

        public IntValue Intensity
        {
            get
            {
                return m_intensity;
            }
        }

        public IntValue Aperture
        {
            get
            {
                return m_aperture;
            }
        }

        public IntValue ApertureControlType
        {
            get
            {
                return m_apertureControlType;
            }
        }

        public Boolean IrisPositionEnabled
        {
            [return: MarshalAs(UnmanagedType.I1)]
            get
            {
                return m_irisPositionEnabled;
            }
        }


        public IntValue DynamicIrisMode
        {
            get
            {
                return m_dynamicIrisMode;
            }
        }

        public Boolean DynamicIrisModeEnabled
        {
            [return: MarshalAs(UnmanagedType.I1)]
            get
            {
                return m_dynamicIrisModeEnabled;
            }
        }

        public List<LampHistoryBeanWrap> LampHistory
        {
            get { return m_lampHistory; }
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
        /// Refreshes the data in the device control from the projector
        /// </summary>
        /// <param name="mask">Defines which attributes shall be refreshed. Default is all settings.</param>
        /// <param name="forceRefresh">Indicates wether we shall try to refresh the data in the device control even if the data has not changed</param>
        /// <param name="groupSerialAPICalls">Indicates whether serial API calls shall be grouped</param>
        /// <returns>true if refresh was successfull, false otherwise</returns>
        [return: MarshalAs(UnmanagedType.I1)]
        public override Boolean refresh(UInt64 mask, [MarshalAs(UnmanagedType.I1)] Boolean forceRefresh, [MarshalAs(UnmanagedType.I1)] Boolean groupSerialAPICalls)
        {
            if (m_lampInterface == null)
            {
                //Not connected.
                return false;
            }
            try
            {
                // Grouping reads the five enabled flags with one getEnabledSettings call and the
                // six settings with one getSettings call; without it each is read by its own
                // getter.
                if ((mask & ENABLED_SETTINGS) == ENABLED_SETTINGS)
                {
                    if (forceRefresh == true || m_enabledValuesRefreshed == false)
                    {
                        if (groupSerialAPICalls == true)
                        {
                            if (!refreshGroupedEnabledSettings())
                            {
                                return false;
                            }
                        }
                        else
                        {
                            m_lampPowerEnabled = m_lampInterface.isLampPowerEnabled();
                            m_intensityEnabled = m_lampInterface.isIntensityEnabled();
                            m_apertureEnabled = m_lampInterface.isApertureEnabled();
                            m_irisPositionEnabled = m_lampInterface.isDynamicIrisAvailable();
                            m_dynamicIrisModeEnabled = m_lampInterface.isDynamicIrisModeEnabled();
                        }
                        m_enabledValuesRefreshed = true;
                    }
                }
                // NON_ENABLED_SETTINGS names all six settings; the single bits name one each and
                // are always read by their own getters. Without forceRefresh only values not yet
                // read are read, and power, intensity and aperture bring their ranges with them.
                Boolean allSettings = ((mask & NON_ENABLED_SETTINGS) == NON_ENABLED_SETTINGS);
                if (allSettings && groupSerialAPICalls == true)
                {
                    if (forceRefresh == true || !(m_lampMode.Initialized && m_lampPower.Initialized && m_intensity.Initialized
                        && m_aperture.Initialized && m_apertureControlType.Initialized && m_dynamicIrisMode.Initialized))
                    {
                        if (!refreshGroupedSettings())
                        {
                            return false;
                        }
                    }
                }
                else
                {
                    if ((allSettings || (mask & LAMPMODE) == LAMPMODE) && (forceRefresh == true || m_lampMode.Initialized == false))
                    {
                        m_lampMode.setInitialValue(m_lampInterface.getLampMode());
                    }
                    if ((allSettings || (mask & LAMPPOWER) == LAMPPOWER) && (forceRefresh == true || m_lampPower.Initialized == false))
                    {
                        m_lampInterface.getLampPowerRange(ref m_lampPower.Min, ref m_lampPower.Max);
                        m_lampPower.setInitialValue(m_lampInterface.getLampPower());
                    }
                    if ((allSettings || (mask & INTENSITY) == INTENSITY) && (forceRefresh == true || m_intensity.Initialized == false))
                    {
                        m_lampInterface.getIntensityRange(ref m_intensity.Min, ref m_intensity.Max);
                        m_intensity.setInitialValue(m_lampInterface.getIntensity());
                    }
                    if ((allSettings || (mask & APERTURE) == APERTURE) && (forceRefresh == true || m_aperture.Initialized == false))
                    {
                        m_lampInterface.getApertureRange(ref m_aperture.Min, ref m_aperture.Max);
                        m_aperture.setInitialValue(m_lampInterface.getAperture());
                    }
                    if ((allSettings || (mask & APERTURE_CONTROLTYPE) == APERTURE_CONTROLTYPE) && (forceRefresh == true || m_apertureControlType.Initialized == false))
                    {
                        m_apertureControlType.setInitialValue(m_lampInterface.getApertureControlType());
                    }
                    if ((allSettings || (mask & DYNAMIC_IRIS_MODE) == DYNAMIC_IRIS_MODE) && (forceRefresh == true || m_dynamicIrisMode.Initialized == false))
                    {
                        m_dynamicIrisMode.setInitialValue(m_lampInterface.getDynamicIrisMode());
                    }
                }
                if ((mask & LAMP_HISTORY) == LAMP_HISTORY)
                {
                    // null marks the history as not yet read.
                    if (forceRefresh == true || m_lampHistory == null)
                    {
                        m_lampHistory = m_lampInterface.getLampHistory();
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
        /// Updates values in the projector.
        /// </summary>
        /// <param name="mask">defines which attributes shall be updated. Default is all settings.</param>
        /// <returns>true if update was successfull, false otherwise</returns>
        [return: MarshalAs(UnmanagedType.I1)]
        public override Boolean updateProjector(UInt64 mask)
        {
            try
            {

                // When the mask contains NON_ENABLED_SETTINGS, every changed lamp setting is sent
                // in this fixed order: mode, power, intensity, aperture, aperture control type,
                // dynamic iris mode.
                if ((mask & NON_ENABLED_SETTINGS) == NON_ENABLED_SETTINGS)
                {
                    if (m_lampMode.Updated == true)
                    {
                        // IntValue holds an int, and these setters take uint.
                        // setApertureControlType is the only one here that receives the value
                        // without a cast.
                        m_lampInterface.setLampMode((uint)m_lampMode.Value);
                        m_lampMode.resetUpdated();
                    }
                    if (m_lampPower.Updated == true)
                    {
                        m_lampInterface.setLampPower((uint)m_lampPower.Value);
                        m_lampPower.resetUpdated();
                    }
                    if (m_intensity.Updated == true)
                    {
                        m_lampInterface.setIntensity((uint)m_intensity.Value);
                        m_intensity.resetUpdated();
                    }
                    if (m_aperture.Updated == true)
                    {
                        m_lampInterface.setAperture((uint)m_aperture.Value);
                        m_aperture.resetUpdated();
                    }
                    if (m_apertureControlType.Updated == true)
                    {
                        m_lampInterface.setApertureControlType(m_apertureControlType.Value);
                        m_apertureControlType.resetUpdated();
                    }
                    if (m_dynamicIrisMode.Updated == true)
                    {
                        m_lampInterface.setDynamicIrisMode((uint)m_dynamicIrisMode.Value);
                        m_dynamicIrisMode.resetUpdated();
                    }
                }

                // Lets a caller send just the lamp mode, for example with mask 0x1. With
                // ALL_SETTINGS, the block above has already sent lamp mode and called resetUpdated
                // before this check runs.
                if ((mask & LAMPMODE) == LAMPMODE)
                {
                    if (m_lampMode.Updated == true)
                    {
                        m_lampInterface.setLampMode((uint)m_lampMode.Value);
                        m_lampMode.resetUpdated();
                    }
                }
                // Same single-setting path for dynamic iris mode, for example with mask 0x100.
                if ((mask & DYNAMIC_IRIS_MODE) == DYNAMIC_IRIS_MODE)
                {
                    if (m_dynamicIrisMode.Updated == true)
                    {
                        m_lampInterface.setDynamicIrisMode((uint)m_dynamicIrisMode.Value);
                        m_dynamicIrisMode.resetUpdated();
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
            // Reads the field once, so both checks apply to the same reference. A non-null
            // interface still counts as unavailable when isLampInterfaceAvailable returns false.
            LampInterfaceWrap lampInterface = m_lampInterface;
            return (lampInterface != null && lampInterface.isLampInterfaceAvailable());
        }


        /// <summary>
        /// Sends one adjustAperture call with LAMP_APERTURE_INCREASE; the Decrease and Stop methods
        /// differ only in the constant. Without an interface, nothing is sent and no error is
        /// raised. None of these methods touch m_aperture, so Aperture keeps its last refreshed
        /// value.
        /// </summary>
        public void adjustApertureIncrease()
        {
            if(m_lampInterface!=null)
            {
                m_lampInterface.adjustAperture((uint)Constants.LAMP_APERTURE_INCREASE);
            }
        }

        public void adjustApertureDecrease()
        {
            if (m_lampInterface != null)
            {
                m_lampInterface.adjustAperture((uint)Constants.LAMP_APERTURE_DECREASE);
            }
        }

        public void adjustApertureStop()
        {
            if (m_lampInterface != null)
            {
                m_lampInterface.adjustAperture((uint)Constants.LAMP_APERTURE_STOP);
            }
        }

        /// <summary>
        /// Reads the five enabled flags with one call; false when the interface reports failure,
        /// in which case no flag changes.
        /// </summary>
        private unsafe Boolean refreshGroupedEnabledSettings()
        {
            bool lampPowerEnabled = false;
            bool intensityEnabled = false;
            bool apertureEnabled = false;
            bool irisPositionEnabled = false;
            bool dynamicIrisModeEnabled = false;
            if (!m_lampInterface.getEnabledSettings(&lampPowerEnabled, &intensityEnabled, &apertureEnabled, &irisPositionEnabled, &dynamicIrisModeEnabled))
            {
                return false;
            }
            m_lampPowerEnabled = lampPowerEnabled;
            m_intensityEnabled = intensityEnabled;
            m_apertureEnabled = apertureEnabled;
            m_irisPositionEnabled = irisPositionEnabled;
            m_dynamicIrisModeEnabled = dynamicIrisModeEnabled;
            return true;
        }

        /// <summary>
        /// Reads the six settings and the power, intensity and aperture ranges with one getSettings
        /// call; false when the interface reports failure, in which case nothing changes. Lamp
        /// limit, conditioning, message enable, hours and size come back too, but nothing here
        /// holds them.
        /// </summary>
        private unsafe Boolean refreshGroupedSettings()
        {
            int lampMode = 0, lampPowerMin = 0, lampPowerMax = 0, lampPower = 0;
            int intensityMin = 0, intensityMax = 0, intensity = 0;
            int apertureMin = 0, apertureMax = 0, aperture = 0;
            int apertureControlType = 0, dynamicIrisMode = 0, lampLimit = 0;
            uint conditioning = 0;
            int messageEnabled = 0, lamp1HoursOfUse = 0, lamp2HoursOfUse = 0, size = 0;
            if (!m_lampInterface.getSettings(&lampMode, &lampPowerMin, &lampPowerMax, &lampPower,
                    &intensityMin, &intensityMax, &intensity, &apertureMin,
                    &apertureMax, &aperture, &apertureControlType, &dynamicIrisMode,
                    &lampLimit, &conditioning, &messageEnabled, &lamp1HoursOfUse,
                    &lamp2HoursOfUse, &size))
            {
                return false;
            }
            m_lampMode.setInitialValue(lampMode);
            m_lampPower.Min = lampPowerMin;
            m_lampPower.Max = lampPowerMax;
            m_lampPower.setInitialValue(lampPower);
            m_intensity.Min = intensityMin;
            m_intensity.Max = intensityMax;
            m_intensity.setInitialValue(intensity);
            m_aperture.Min = apertureMin;
            m_aperture.Max = apertureMax;
            m_aperture.setInitialValue(aperture);
            m_apertureControlType.setInitialValue(apertureControlType);
            m_dynamicIrisMode.setInitialValue(dynamicIrisMode);
            return true;
        }

        /// <summary>
        /// Stores the device and interface as given and creates the IntValues. The enabled flags
        /// and m_enabledValuesRefreshed start false.
        /// </summary>
        private void init(DeviceWrap device, LampInterfaceWrap lampInterface)
        {
            this.m_device = device;
            this.m_lampInterface = lampInterface;

            m_lampMode = new IntValue();
            m_lampPower = new IntValue();
            m_intensity = new IntValue();
            m_aperture = new IntValue();
            m_apertureControlType = new IntValue();

            m_lampPowerEnabled = false;
            m_intensityEnabled = false;
            m_apertureEnabled = false;
            m_lampHistory = null;
            m_enabledValuesRefreshed = false;

            m_irisPositionEnabled = false;

            m_dynamicIrisMode = new IntValue();
        }

    }
}
