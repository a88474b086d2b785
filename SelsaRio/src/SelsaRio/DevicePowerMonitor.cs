/*
 * Polls one device's power state on a background thread until it settles on ON or OFF, then
 * reports that state through a callback. Each DevicePowerMonitor owns one thread and two
 * manual-reset events. stopMonitor sets the shutdown event and waits on the finished event, which
 * the thread sets as it exits. DeviceMonitorManager keeps one monitor per DeviceListItem, all
 * sharing its refresh interval and callback, and starts or stops them one at a time or all
 * together.
 */
using System.Threading;
using System.Collections.Generic;
using DeviceManagerSDKWrap;

namespace SelsaRio
{
    public class DevicePowerMonitor
    {
        /// <summary>
        /// Invoked on the monitor thread, not the UI thread, once the device reaches POWER_ON or
        /// POWER_OFF.
        /// </summary>
        public delegate void PowerStatusChangeCallback(DeviceListItem device, ControlInterfaceWrap.PowerStatusEnum powerStatus);

        PowerStatusChangeCallback m_callback;
        Thread m_hMonitorThread;
        ManualResetEvent m_hMonitorShutdownEvent;
        ManualResetEvent m_hMonitorFinishedEvent;
        DeviceListItem m_device;
        /// <summary>
        /// Seconds to wait between polls; a value of 10 gives a 10000 ms wait.
        /// </summary>
        int m_refresh;

        public DevicePowerMonitor(DeviceListItem device, int refresh, PowerStatusChangeCallback callback)
        {
            m_refresh = refresh;
            m_device = device;
            m_callback = callback;
            m_hMonitorThread = null;
            m_hMonitorShutdownEvent = new ManualResetEvent(false);
            m_hMonitorFinishedEvent = new ManualResetEvent(false);
        }

        public void startMonitor()
        {
            // At most one thread runs per monitor at a time. The field is cleared only by stopMonitor
            // when it finds a live thread.
            if (m_hMonitorThread == null || !m_hMonitorThread.IsAlive)
            {
                m_hMonitorShutdownEvent.Reset();
                m_hMonitorFinishedEvent.Reset();
                m_hMonitorThread = new Thread(new ThreadStart(MonitorThread));
                m_hMonitorThread.Start();
            }
        }

        public void stopMonitor()
        {
            if (m_hMonitorThread != null && m_hMonitorThread.IsAlive)
            {
                m_hMonitorShutdownEvent.Set();

                WaitHandle[] waitArray = new WaitHandle[] {m_hMonitorFinishedEvent};
                m_hMonitorThread = null;
                // Waits at most 10 seconds for the thread to finish and then returns either way.
                // The 500 ms sleep in the loop is not interrupted by the shutdown event.
                WaitHandle.WaitAny(waitArray, 10000);
            }
        }

        private void MonitorThread()
        {
            System.Diagnostics.Trace.WriteLine("MonitorThread - starting device monitor thread");
            System.Diagnostics.Trace.Flush();

            bool exit = false;
            while (exit == false)
            {
                // Queues a power status request through ControlEventManager. The loop then reads
                // m_device.PowerStatus after the sleep rather than waiting on a reply.
                SelsaRio.Forms.ControlEventManager.addUpdatePowerStatusEvent(m_device);

                // this is for short-term lock due to an on-off-on in quick succession
                Thread.Sleep(500);
         
                System.Diagnostics.Trace.WriteLine("************** MonitorThread power = " + m_device.PowerStatus.ToString());
                System.Diagnostics.Trace.Flush();

                // A transition state keeps the loop polling. The callback fires at most once per
                // thread, when a stable state is seen.
                if (m_device.PowerStatus == ControlInterfaceWrap.PowerStatusEnum.ePoweredOff ||
                    m_device.PowerStatus == ControlInterfaceWrap.PowerStatusEnum.ePoweredOn)
                {
                    exit = true;
                    if (m_callback != null)
                    {
                        m_callback(m_device, m_device.PowerStatus);
                    }
                    break;
                }

                WaitHandle[] waitArray = new WaitHandle[] { m_hMonitorShutdownEvent };

                // Returns 0 if shutdown was signalled. Otherwise it returns WaitTimeout after
                // m_refresh seconds, which falls to default and polls again. With a refresh of 10,
                // each cycle takes about 10.5 seconds.
                int waitValue = WaitHandle.WaitAny(waitArray, m_refresh * 1000);
                switch (waitValue)
                {
                    case 0:
                        System.Diagnostics.Trace.WriteLine("MonitorThread - shutdown called.");
                        System.Diagnostics.Trace.Flush();
                        exit = true;
                        break;
                    default:
                        break;
                }
            }
            // Set on every exit path, so the wait in stopMonitor can end early.
            m_hMonitorFinishedEvent.Set();
        }
    }

    public class DeviceMonitorManager
    {
        DevicePowerMonitor.PowerStatusChangeCallback m_callback;
        Dictionary<DeviceListItem, DevicePowerMonitor> m_devicePowerMonitorList;
        int m_refresh;

        public DeviceMonitorManager(int refresh, DevicePowerMonitor.PowerStatusChangeCallback callback)
        {
            m_refresh = refresh;
            m_callback = callback;
            m_devicePowerMonitorList = new Dictionary<DeviceListItem, DevicePowerMonitor>();
        }

        public void addDevice(DeviceListItem device, bool startMonitor)
        {
            // Adding a device that is already tracked stops and replaces its monitor, so the
            // dictionary never holds two monitors for one device.
            if (m_devicePowerMonitorList.ContainsKey(device))
            {
                DevicePowerMonitor oldMonitor = m_devicePowerMonitorList[device];
                if (oldMonitor != null)
                {
                    oldMonitor.stopMonitor();
                }
                m_devicePowerMonitorList.Remove(device);
            }
            DevicePowerMonitor newMonitor = new DevicePowerMonitor(device, m_refresh, m_callback);
            m_devicePowerMonitorList.Add(device, newMonitor);
            if (startMonitor)
            {
                newMonitor.startMonitor();
            }
        }

        public void removeDevice(DeviceListItem item)
        {
            // Stops any running monitor for the item, then drops the entry.
            DevicePowerMonitor monitor;
            if (m_devicePowerMonitorList.TryGetValue(item, out monitor) && monitor != null)
            {
                monitor.stopMonitor();
            }
            m_devicePowerMonitorList.Remove(item);
        }

        public void startDeviceMonitoring(DeviceListItem item)
        {
            // Throws KeyNotFoundException for an item that was never added.
            DevicePowerMonitor monitor = m_devicePowerMonitorList[item];
            monitor.startMonitor();
        }

        public void stopDeviceMonitoring(DeviceListItem item)
        {
            DevicePowerMonitor monitor = m_devicePowerMonitorList[item];
            monitor.stopMonitor();
        }

        public void startTransitionDevices()
        {
            foreach (DeviceListItem item in m_devicePowerMonitorList.Keys)
            {
                // Only monitors for devices caught mid-transition are started; devices already ON
                // or OFF are left idle.
                if (item.PowerStatus == ControlInterfaceWrap.PowerStatusEnum.eTransitionToOn ||
                    item.PowerStatus == ControlInterfaceWrap.PowerStatusEnum.eTransitionToOff)
                {                
                    m_devicePowerMonitorList[item].startMonitor();
                }
            }
        }

        public void stopAllDeviceMonitoring()
        {
            foreach (DevicePowerMonitor monitor in m_devicePowerMonitorList.Values)
            {
                monitor.stopMonitor();
            }
        }

        public void reset()
        {
            // Threads are stopped before the dictionary is cleared. Each stopMonitor may block for
            // up to 10 seconds.
            stopAllDeviceMonitoring();
            m_devicePowerMonitorList.Clear();
        }        
    }
}
