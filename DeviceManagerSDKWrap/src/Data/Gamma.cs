/*
 * Mirrors three gamma settings of a projector (type, gamma and gamma correction) as IntValue
 * objects and moves them between those objects and a GammaInterfaceWrap. refresh reads values from
 * the interface into the IntValues through setInitialValue; the caller then edits them.
 * updateProjector writes back only those whose Updated flag is set, calling resetUpdated after
 * each write. Both methods pick settings with a bit mask built from the static flags, and both
 * return false without touching anything when no interface was obtained. Exceptions from the
 * interface are stored in LastRefreshException and turned into a false result.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;

namespace DeviceManagerSDKWrap.Data
{
    public class Gamma : DeviceControlInterface
    {
        /// <summary>
        /// Single-bit flags combined into the mask for refresh and updateProjector. For example,
        /// TYPE | GAMMA gives 0x3, which handles type and gamma and skips gamma correction.
        /// ALL_SETTINGS has every bit set, so it matches each flag.
        /// </summary>
        public static UInt64 TYPE = 0x1;
        public static UInt64 GAMMA = 0x2;
        public static UInt64 GAMMA_CORRECTION = 0x4;
        public static UInt64 ALL_SETTINGS = 0xffffffffffffffff;

        private IntValue m_type;
        private IntValue m_gamma;
        private IntValue m_gammaCorrection;

        private GammaInterfaceWrap m_gammaInterface;

        /// <summary>
        /// Set false by init. While one is false, refresh reads that setting even when forceRefresh
        /// is false.
        /// </summary>
        private Boolean m_typeInitialized;
        private Boolean m_gammaInitialized;
        private Boolean m_gammaCorrectionInitialized;

        public Gamma(GammaInterfaceWrap gammaInterface)
        {
            init(gammaInterface);
        }


        /// <summary>
        /// Takes the gamma interface from the projector. If that is null, the object stays
        /// disconnected, and refresh, updateProjector and isInterfaceAvailable all report false.
        /// </summary>
        public Gamma(ProjectorWrap projector)
        {
            init(projector.getGammaInterfaceForInit());
        }

        public IntValue Type
        {
            get { return m_type; }
        }

        public IntValue GammaValue
        {
            get { return m_gamma; }
        }


        public IntValue GammaCorrection
        {
            get { return m_gammaCorrection; }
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
            if (m_gammaInterface == null)
            {
                //Not connected.
                return false;
            }
            try
            {
                // Each block tests its own bit, so settings are read in a fixed order: type,
                // gamma, gamma correction. An exception in one read leaves the later ones unread.
                if ((mask & TYPE) == TYPE)
                {
                    if (forceRefresh == true || m_typeInitialized == false)
                    {
                        m_type.setInitialValue(m_gammaInterface.getType());
                        m_typeInitialized = true;
                    }
                }
                if ((mask & GAMMA) == GAMMA)
                {
                    if (forceRefresh == true || m_gammaInitialized == false)
                    {
                        // The range is assigned before the value on every such refresh, so the
                        // gamma value always carries a fixed 100 to 300 range rather than one
                        // queried from the projector.
                        m_gamma.Min = 100;
                        m_gamma.Max = 300;
                        m_gamma.setInitialValue(m_gammaInterface.getGamma());
                        m_gammaInitialized = true;
                    }
                }
                if ((mask & GAMMA_CORRECTION) == GAMMA_CORRECTION)
                {
                    if (forceRefresh == true || m_gammaCorrectionInitialized == false)
                    {
                        // Once getGammaCorrectionRange has replaced Int32.MaxValue in Max, later
                        // refreshes skip the range query and reuse the stored bounds. Passing Max
                        // and Min by ref means they are fields of IntValue, not properties.
                        if (m_gammaCorrection.Max == Int32.MaxValue)
                        {
                            //Gamma Correction not initialized -> Init max/min
                            m_gammaInterface.getGammaCorrectionRange(ref m_gammaCorrection.Min, ref m_gammaCorrection.Max);
                        }

                        m_gammaCorrection.setInitialValue(m_gammaInterface.getGammaCorrection());
                        m_gammaCorrectionInitialized = true;
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is kept for the caller and false is returned. Values read before
                // the failure stay in their IntValues.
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
            // Delegates with grouping requested; the three-argument refresh in this class does not
            // use groupSerialAPICalls.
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
            if (m_gammaInterface == null)
            {
                //Not connected.
                return false;
            }
            try
            {
                // Only values with Updated set are sent, so an untouched setting causes no call.
                // resetUpdated comes after the set call, so if the set throws, resetUpdated is
                // never reached for that value.
                if ((mask & TYPE) == TYPE)
                {
                    if (m_type.Updated == true)
                    {
                        m_gammaInterface.setType(m_type.Value);
                        m_type.resetUpdated();
                    }
                }
                if ((mask & GAMMA) == GAMMA)
                {
                    if (m_gamma.Updated == true)
                    {
                        m_gammaInterface.setGamma(m_gamma.Value);
                        m_gamma.resetUpdated();
                    }
                }
                if ((mask & GAMMA_CORRECTION) == GAMMA_CORRECTION)
                {
                    if (m_gammaCorrection.Updated == true)
                    {
                        m_gammaInterface.setGammaCorrection(m_gammaCorrection.Value);
                        m_gammaCorrection.resetUpdated();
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
            return (m_gammaInterface != null);
        }

        /// <summary>
        /// Creates fresh IntValues and clears the initialized flags, so a new Gamma starts with
        /// nothing read. A null interface is stored as given.
        /// </summary>
        private void init(GammaInterfaceWrap imageInterface)
        {
            this.m_gammaInterface = imageInterface;

            m_type = new IntValue();
            m_gamma = new IntValue();
            m_gammaCorrection = new IntValue();

            m_typeInitialized = false;
            m_gammaInitialized = false;
            m_gammaCorrectionInitialized = false;
        }
    }
}
