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
                    IntValue lampMode = m_lampMode;
                    if (lampMode.Updated == true)
                    {
                        // IntValue holds an int, and these setters take uint.
                        // setApertureControlType is the only one here that receives the value
                        // without a cast.
                        m_lampInterface.setLampMode((uint)lampMode.Value);
                        m_lampMode.resetUpdated();
                    }
                    IntValue lampPower = m_lampPower;
                    if (lampPower.Updated == true)
                    {
                        m_lampInterface.setLampPower((uint)lampPower.Value);
                        m_lampPower.resetUpdated();
                    }
                    IntValue intensity = m_intensity;
                    if (intensity.Updated == true)
                    {
                        m_lampInterface.setIntensity((uint)intensity.Value);
                        m_intensity.resetUpdated();
                    }
                    IntValue aperture = m_aperture;
                    if (aperture.Updated == true)
                    {
                        m_lampInterface.setAperture((uint)aperture.Value);
                        m_aperture.resetUpdated();
                    }
                    IntValue apertureControlType = m_apertureControlType;
                    if (apertureControlType.Updated == true)
                    {
                        m_lampInterface.setApertureControlType(apertureControlType.Value);
                        m_apertureControlType.resetUpdated();
                    }
                    IntValue dynamicIris = m_dynamicIrisMode;
                    if (dynamicIris.Updated == true)
                    {
                        m_lampInterface.setDynamicIrisMode((uint)dynamicIris.Value);
                        m_dynamicIrisMode.resetUpdated();
                    }
                }

                // Lets a caller send just the lamp mode, for example with mask 0x1. With
                // ALL_SETTINGS, the block above has already sent lamp mode and called resetUpdated
                // before this check runs.
                if ((mask & LAMPMODE) == LAMPMODE)
                {
                    IntValue lampMode = m_lampMode;
                    if (lampMode.Updated == true)
                    {
                        m_lampInterface.setLampMode((uint)lampMode.Value);
                        m_lampMode.resetUpdated();
                    }
                }
                // Same single-setting path for dynamic iris mode, for example with mask 0x100.
                if ((mask & DYNAMIC_IRIS_MODE) == DYNAMIC_IRIS_MODE)
                {
                    IntValue dynamicIrisMode = m_dynamicIrisMode;

                    if (dynamicIrisMode.Updated == true)
                    {
                        m_lampInterface.setDynamicIrisMode((uint)dynamicIrisMode.Value);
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
