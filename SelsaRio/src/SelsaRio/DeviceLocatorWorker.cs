/*
 * Runs one device search on a background thread, using the settings held in its properties, then
 * reports the result in three ways. Callers set the mode, ports, baud, device type and password,
 * then call Start with a finished callback. They may block on WaitForLocatorThread until the
 * worker signals a shared event. The worker reports Searching and Finished to registered
 * listeners, sets the event, invokes the callback and leaves the found devices for getDeviceList.
 * Listener calls and the callback run on the worker thread, not on the caller's thread.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading;

using DeviceManagerSDKWrap;

namespace SelsaRio
{
    public class DeviceLocatorWorker
    {
        public delegate void DeviceLocatorFinishedCallbackType();
        /// <summary>
        /// Chooses which argument set LocatorThread passes to detectDevices; the values start at 1.
        /// </summary>
        public enum DeviceSearchModes
        {
            SearchModeEthernet = 1,
            SearchModeSerial,
            SearchModePJLink
        };

        /// <summary>
        /// Status moves from Ready to Searching to Finished, and only a change of value raises a
        /// listener event.
        /// </summary>
        public enum DeviceSearchStatus
        {
            Ready = 1,
            Searching,
            Finished,
        };

        /// <summary>
        /// Null until a search completes; each search replaces it.
        /// </summary>
        private List<DeviceTemplateWrap> m_deviceList;
        public class DeviceLocatorStatusUpdateEvent : EventArgs
        {
            private DeviceSearchStatus m_eStatus;

            public DeviceLocatorStatusUpdateEvent( DeviceSearchStatus eStatus )
            {
                m_eStatus = eStatus;
            }

            public DeviceSearchStatus Status
            {
                get { return m_eStatus; }
            }
        };

        private Thread m_hLocatorThread;

        /// <summary>
        /// A manual-reset event, so once set it stays signalled for every waiter until the next
        /// search resets it.
        /// </summary>
        private ManualResetEvent m_hWorkerFinishedEvent;
        private DeviceLocatorFinishedCallbackType m_deviceLocatorFinishedCallback;
        private DeviceSearchModes m_eSearchMode;

        private uint m_ethernetPort;
        private string m_serialPort;
        private int m_deviceType;
        private string m_password;
        private int m_serialBaud;
        private DeviceSearchStatus m_eStatus;

        /// <summary>
        /// Starts in Ethernet mode with status Ready and no device list, and the wait event begins
        /// unsignalled.
        /// </summary>
        public DeviceLocatorWorker()
        {
            m_deviceList = null;
            m_hLocatorThread = null;
            m_hWorkerFinishedEvent = new ManualResetEvent( false );
            m_eSearchMode = DeviceSearchModes.SearchModeEthernet;
            m_eStatus = DeviceSearchStatus.Ready;
            m_deviceLocatorStatusUpdateListeners = new ArrayList();
        }

        /// <summary>
        /// Each call starts a new thread that reads the current property values; the worker invokes
        /// the callback directly, so it must not be null.
        /// </summary>
        public void Start( DeviceLocatorFinishedCallbackType finishedCallback )
        {
            m_deviceLocatorFinishedCallback = finishedCallback;
            m_hWorkerFinishedEvent.Reset();
            m_hLocatorThread = new Thread( LocatorThread );
            m_hLocatorThread.Start();
        }

        /// <summary>
        /// Waits up to the timeout for the worker to set the finished event; Timeout.Infinite waits
        /// without limit.
        /// </summary>
        public bool WaitForLocatorThread(int milliSecondTimeout)
        {

            WaitHandle[] waitHandles = { m_hWorkerFinishedEvent };
            return WaitHandle.WaitAny(waitHandles, milliSecondTimeout) != WaitHandle.WaitTimeout;
        }
       
        private void LocatorThread()
        {
            updateStatus( DeviceSearchStatus.Searching );
            // The reset comes after the Searching event and clears any signal left by an earlier
            // search.
            m_hWorkerFinishedEvent.Reset();

            DeviceLocatorManagerWrap manager = DeviceLocatorManagerWrap.getInstance();

            switch ( m_eSearchMode )
            {
                case DeviceSearchModes.SearchModeEthernet:
                    m_deviceList = manager.detectDevices( "ETHERNET", m_ethernetPort, 0, 0, m_password );
                    // The list is assigned before the event is set, so a waiter woken by the event
                    // sees the new list.
                    m_hWorkerFinishedEvent.Set();
                    m_deviceLocatorFinishedCallback();
                    break;
                case DeviceSearchModes.SearchModeSerial:
                    // The port number is parsed from the characters after the first three of
                    // SerialPort, so "COM4" gives 4; SerialPort must be at least that long and end
                    // in digits, or Parse throws.
                    m_deviceList = manager.detectDevices( m_serialPort, UInt32.Parse( m_serialPort.Substring( 3 ) ), m_serialBaud, 0, m_password );
                    m_hWorkerFinishedEvent.Set();
                    m_deviceLocatorFinishedCallback();
                    break;
                case DeviceSearchModes.SearchModePJLink:
                    // PJLink passes SerialPort first, -1 in the baud position and the chosen
                    // DeviceType.
                    m_deviceList = manager.detectDevices( m_serialPort, m_ethernetPort, -1, m_deviceType, m_password );
                    m_hWorkerFinishedEvent.Set();
                    m_deviceLocatorFinishedCallback();
                    break;
            }

            // Finished is reported only after the callback returns, so a callback that reads
            // Status still sees Searching.
            updateStatus( DeviceSearchStatus.Finished );
        }

        /// <summary>
        /// Skips the event when the status is unchanged; a later search moves from Finished to
        /// Searching, so both of its events still fire.
        /// </summary>
        private void updateStatus( DeviceSearchStatus eStatus )
        {
            if ( m_eStatus != eStatus )
            {
                m_eStatus = eStatus;
                fireStatusUpdateEvent( m_eStatus );
            }
        }

        public interface IDeviceLocatorStatusUpdateListener
        {
            void deviceLocatorStatusUpdated( DeviceLocatorWorker.DeviceLocatorStatusUpdateEvent statusUpdateEvent );
        }

        public void addDeviceLocatorStatusUpdateListener( IDeviceLocatorStatusUpdateListener listener )
        {
            m_deviceLocatorStatusUpdateListeners.Add( listener );
        }
        /// <summary>
        /// One event object is shared by all listeners, which are called in registration order on
        /// the calling thread.
        /// </summary>
        private void fireStatusUpdateEvent( DeviceSearchStatus eStatus )
        {
            DeviceLocatorStatusUpdateEvent statusEvent = new DeviceLocatorStatusUpdateEvent( eStatus );
            foreach ( IDeviceLocatorStatusUpdateListener listener in m_deviceLocatorStatusUpdateListeners )
            {
                listener.deviceLocatorStatusUpdated( statusEvent );
            }
        }

        public List<DeviceTemplateWrap> getDeviceList()
        {
            return m_deviceList;
        }

        public DeviceSearchModes SearchMode
        {
            get { return m_eSearchMode; }
            set { m_eSearchMode = value; }
        }

        public uint EthernetPort
        {
            get { return m_ethernetPort; }
            set { m_ethernetPort = value; }
        }

        public string SerialPort
        {
            get { return m_serialPort; }
            set { m_serialPort = value; }
        }

        public int SerialBaud
        {
            get { return m_serialBaud; }
            set { m_serialBaud = value; }
        }

        public int DeviceType
        {
            get { return m_deviceType; }
            set { m_deviceType = value; }
        }

        public string Password
        {
            get { return m_password; }
            set { m_password = value; }
        }

        public DeviceSearchStatus Status
        {
            get { return m_eStatus; }
        }

        private ArrayList m_deviceLocatorStatusUpdateListeners;
    }
}
