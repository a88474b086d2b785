/*
 * Holds what a projector reports about itself around a StatusInterfaceWrap: model and software
 * text, the error status with its level, the lamp counter, the lamp hours, the projector hours and
 * the temperatures, both the named ones and the full list with its descriptions. Everything is
 * read-only, so updateProjector sends nothing. refresh reads the groups named in the mask; without
 * forceRefresh a group already read is not read again. The family filters name the groups the
 * status tab shows for each projector family. deviceDisconnected and deviceConnected let the
 * device list mark a lost connection in ErrorLevel and have the error status read again once the
 * projector answers.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace DeviceManagerSDKWrap.Data
{
    public class Status : DeviceControlInterface
    {
        /// <summary>
        /// One bit per group read by refresh. TEMPERATURES is the nine named temperatures,
        /// ALLTEMPERATURES the device's full list with descriptions.
        /// </summary>
        public static UInt64 MODEL = (1UL << 0);
        public static UInt64 SOFTWARE = (1UL << 1);
        public static UInt64 ERRORSTATUS = (1UL << 2);
        public static UInt64 LAMPCOUNTER = (1UL << 3);
        public static UInt64 LAMPHOURS = (1UL << 4);
        public static UInt64 PROJECTORHOURS = (1UL << 5);
        public static UInt64 TEMPERATURES = (1UL << 6);
        public static UInt64 ALLTEMPERATURES = (1UL << 7);

        /// <summary>
        /// What the status tab shows per family: every family shows model, software, error
        /// status, lamp hours and projector hours; only KOMODO shows the lamp counter; KOMODO and
        /// MOBIUS show the named temperatures, WILD and TALVATO the full list, and HITACHI none,
        /// so the tab empties its temperature table for it.
        /// </summary>
        public static UInt64 HITACHI_FILTER = MODEL | SOFTWARE | ERRORSTATUS | LAMPHOURS | PROJECTORHOURS;
        public static UInt64 TALVATO_FILTER = HITACHI_FILTER | ALLTEMPERATURES;
        public static UInt64 WILD_FILTER = HITACHI_FILTER | ALLTEMPERATURES;
        public static UInt64 MOBIUS_FILTER = HITACHI_FILTER | TEMPERATURES;
        public static UInt64 KOMODO_FILTER = MOBIUS_FILTER | LAMPCOUNTER;

        /// <summary>
        /// Descriptions under which the full list reports the four named temperatures that have
        /// no getter of their own.
        /// </summary>
        private static String LIGHT_ENGINE_EXHAUST_DESCRIPTION = "Light Engine Exhaust";
        private static String PROJECTOR_EXHAUST_DESCRIPTION = "Projector Exhaust";
        private static String LAMP1_DESCRIPTION = "Lamp 1";
        private static String LAMP2_DESCRIPTION = "Lamp 2";

        private String m_model;
        private String m_software;
        private String m_errorStatus;
        private ErrorValue m_errorLevel;
        private int m_lampCounter;
        private List<int> m_lampHours;
        private int m_projHours;
        private int m_imageProcTemp;
        private int m_panelDriverTemp;
        private int m_backPlaneTemp;
        private int m_postProcTemp;
        private int m_twistFPGATemp;
        private int m_lightEngineExhaustTemp;
        private int m_projectorExhaustTemp;
        private int m_lamp1Temp;
        private int m_lamp2Temp;
        private List<String> m_temperatureDescriptions;
        private List<int> m_temperatures;

        /// <summary>
        /// The groups read so far; an unforced refresh reads only those of its mask not in here.
        /// </summary>
        private UInt64 m_refreshed;

        private StatusInterfaceWrap m_statusInterface;

        /// <summary>
        /// A null projector gives an object with no interface, whose refresh returns false.
        /// </summary>
        public Status(ProjectorWrap projector)
        {
            if (projector != null)
            {
                init(projector.getStatusInterfaceForInit());
            }
            else
            {
                init(null);
            }
        }

        public Status(StatusInterfaceWrap statusInterface)
        {
            init(statusInterface);
        }

        public String Model
        {
            get { return m_model; }
        }

        public String Software
        {
            get { return m_software; }
        }

        /// <summary>
        /// The device's error text, empty until read.
        /// </summary>
        public String ErrorStatus
        {
            get { return m_errorStatus; }
        }

        public ErrorValue ErrorLevel
        {
            get { return m_errorLevel; }
        }

        /// <summary>
        /// The numbers start at -1, which the status tab shows as N/A, and keep it until read.
        /// </summary>
        public int LampCounter
        {
            get { return m_lampCounter; }
        }

        /// <summary>
        /// One entry per lamp; null until read.
        /// </summary>
        public List<int> LampHours
        {
            get { return m_lampHours; }
        }

        public int ProjHours
        {
            get { return m_projHours; }
        }

        public int ImageProcTemp
        {
            get { return m_imageProcTemp; }
        }

        public int PanelDriverTemp
        {
            get { return m_panelDriverTemp; }
        }

        public int BackPlaneTemp
        {
            get { return m_backPlaneTemp; }
        }

        public int PostProcTemp
        {
            get { return m_postProcTemp; }
        }

        public int TwistFPGATemp
        {
            get { return m_twistFPGATemp; }
        }

        public int LightEngineExhaustTemp
        {
            get { return m_lightEngineExhaustTemp; }
        }

        public int ProjectorExhaustTemp
        {
            get { return m_projectorExhaustTemp; }
        }

        public int Lamp1Temp
        {
            get { return m_lamp1Temp; }
        }

        public int Lamp2Temp
        {
            get { return m_lamp2Temp; }
        }

        /// <summary>
        /// The full list: TemperatureDescriptions[i] names Temperatures[i]. Both are empty until
        /// read and are replaced, not changed, by each read.
        /// </summary>
        public List<String> TemperatureDescriptions
        {
            get { return m_temperatureDescriptions; }
        }

        public List<int> Temperatures
        {
            get { return m_temperatures; }
        }

        /// <summary>
        /// Refreshes the data in the device control from the projector
        /// </summary>
        /// <param name="mask">Defines which attributes shall be refreshed. Default is all settings.</param>
        /// <param name="forceRefresh">Indicates wether we shall try to refresh the data in the device control even if the data has not changed</param>
        /// <param name="groupSerialAPICalls">Indicates whether serial API calls shall be grouped</param>
        /// <returns>true if refresh was successfull, false otherwise</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool refresh(UInt64 mask
                                   , [MarshalAs(UnmanagedType.U1)]bool forceRefresh
                                   , [MarshalAs(UnmanagedType.U1)]bool groupSerialAPICalls)
        {
            if (m_statusInterface == null)
            {
                return false;
            }

            // groupSerialAPICalls is not consulted: the status interface has no grouped read.
            UInt64 toRead = forceRefresh ? mask : (mask & ~m_refreshed);
            try
            {
                // Each group is marked as read right after its own read, so a throw leaves the
                // later groups to be read by the next refresh.
                if ((toRead & MODEL) != 0)
                {
                    m_model = m_statusInterface.getModel();
                    m_refreshed |= MODEL;
                }
                if ((toRead & SOFTWARE) != 0)
                {
                    m_software = m_statusInterface.getSoftware();
                    m_refreshed |= SOFTWARE;
                }
                if ((toRead & ERRORSTATUS) != 0)
                {
                    // The level is written back through the ref argument; setInitialValue raises
                    // DeviceUpdated only when it differs from the one held.
                    StatusInterfaceWrap.ErrorStatusEnum errorLevel = StatusInterfaceWrap.ErrorStatusEnum.None;
                    m_errorStatus = m_statusInterface.getErrorStatus(ref errorLevel);
                    m_errorLevel.setInitialValue(errorLevel);
                    m_refreshed |= ERRORSTATUS;
                }
                if ((toRead & LAMPCOUNTER) != 0)
                {
                    m_lampCounter = m_statusInterface.getLampCounter();
                    m_refreshed |= LAMPCOUNTER;
                }
                if ((toRead & LAMPHOURS) != 0)
                {
                    m_lampHours = m_statusInterface.getLampHours();
                    m_refreshed |= LAMPHOURS;
                }
                if ((toRead & PROJECTORHOURS) != 0)
                {
                    m_projHours = m_statusInterface.getProjectorHours();
                    m_refreshed |= PROJECTORHOURS;
                }
                // The named temperatures need the full list for the four without a getter, so
                // TEMPERATURES reads it as well.
                if ((toRead & (TEMPERATURES | ALLTEMPERATURES)) != 0)
                {
                    List<String> descriptions = new List<String>();
                    List<int> temperatures = new List<int>();
                    if (!m_statusInterface.getAllTemperatures(descriptions, temperatures))
                    {
                        // The device reports the list unavailable; the lists held stay as they
                        // were.
                        return false;
                    }
                    m_temperatureDescriptions = descriptions;
                    m_temperatures = temperatures;
                    m_refreshed |= ALLTEMPERATURES;
                }
                if ((toRead & TEMPERATURES) != 0)
                {
                    m_imageProcTemp = m_statusInterface.getImageProcessorTemperature();
                    m_panelDriverTemp = m_statusInterface.getPanelDriverTemperature();
                    m_backPlaneTemp = m_statusInterface.getBackplaneTemperature();
                    m_postProcTemp = m_statusInterface.getPostProcessingTemperature();
                    m_twistFPGATemp = m_statusInterface.getTwistFPGATemperature();
                    m_lightEngineExhaustTemp = findTemperature(LIGHT_ENGINE_EXHAUST_DESCRIPTION);
                    m_projectorExhaustTemp = findTemperature(PROJECTOR_EXHAUST_DESCRIPTION);
                    m_lamp1Temp = findTemperature(LAMP1_DESCRIPTION);
                    m_lamp2Temp = findTemperature(LAMP2_DESCRIPTION);
                    m_refreshed |= TEMPERATURES;
                }
            }
            catch (Exception e)
            {
                LastRefreshException = e;
                return false;
            }
            return true;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool refresh(UInt64 mask
                                   , [MarshalAs(UnmanagedType.U1)]bool forceRefresh)
        {
            return refresh(mask, forceRefresh, true);
        }

        /// <summary>
        /// Nothing in the status can be written, so this sends nothing; it returns false only
        /// without an interface, like the other groups.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool updateProjector(UInt64 mask)
        {
            return (m_statusInterface != null);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool isInterfaceAvailable()
        {
            return (m_statusInterface != null);
        }

        /// <summary>
        /// Marks the connection as lost: ErrorLevel becomes eCommunicationError, with DeviceUpdated
        /// raised if it was something else. The error text is left as it was.
        /// </summary>
        public void deviceDisconnected()
        {
            m_errorLevel.setInitialValue(StatusInterfaceWrap.ErrorStatusEnum.eCommunicationError);
        }

        /// <summary>
        /// Marks the error status as unread, so the next refresh with ERRORSTATUS, forced or not,
        /// asks the projector and replaces eCommunicationError with what it reports.
        /// </summary>
        public void deviceConnected()
        {
            m_refreshed &= ~ERRORSTATUS;
        }

        /// <summary>
        /// The value the full list holds under description, or -1 when it has none.
        /// </summary>
        private int findTemperature(String description)
        {
            int index = m_temperatureDescriptions.IndexOf(description);
            if ((index < 0) || (index >= m_temperatures.Count))
            {
                return -1;
            }
            return m_temperatures[index];
        }

        /// <summary>
        /// Starts with nothing read: texts null except the empty error text, numbers -1, lamp
        /// hours null and empty temperature lists.
        /// </summary>
        private void init(StatusInterfaceWrap statusInterface)
        {
            m_statusInterface = statusInterface;
            m_model = null;
            m_software = null;
            m_errorStatus = "";
            m_errorLevel = new ErrorValue();
            m_lampCounter = -1;
            m_lampHours = null;
            m_projHours = -1;
            m_imageProcTemp = -1;
            m_panelDriverTemp = -1;
            m_backPlaneTemp = -1;
            m_postProcTemp = -1;
            m_twistFPGATemp = -1;
            m_lightEngineExhaustTemp = -1;
            m_projectorExhaustTemp = -1;
            m_lamp1Temp = -1;
            m_lamp2Temp = -1;
            m_temperatureDescriptions = new List<String>();
            m_temperatures = new List<int>();
            m_refreshed = 0;
        }
    }
}
