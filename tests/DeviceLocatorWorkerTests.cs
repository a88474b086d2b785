/*
 * Runs one device search through DeviceLocatorWorker with the test class as its status listener,
 * waits for the Finished status, and checks the statuses seen and the names the completion
 * callback read.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using DeviceManagerSDKWrap;
using SelsaRio;
using Xunit;

namespace PowerTool.Tests
{
    // DeviceLocatorWorker searching the SDK stand-in's simulated projectors.
    public class DeviceLocatorWorkerTests : DeviceLocatorWorker.IDeviceLocatorStatusUpdateListener
    {
        readonly List<DeviceLocatorWorker.DeviceSearchStatus> m_statuses = new List<DeviceLocatorWorker.DeviceSearchStatus>();
        /// <summary>
        /// Set on Finished so the test thread can block until the search ends.
        /// </summary>
        readonly ManualResetEvent m_finished = new ManualResetEvent(false);

        public void deviceLocatorStatusUpdated(DeviceLocatorWorker.DeviceLocatorStatusUpdateEvent statusUpdateEvent)
        {
            m_statuses.Add(statusUpdateEvent.Status);
            if (statusUpdateEvent.Status == DeviceLocatorWorker.DeviceSearchStatus.Finished)
                m_finished.Set();
        }

        [Fact]
        public void AnEthernetSearchReportsSearchingThenFinishedAndHandsOverTheFoundDevices()
        {
            KomodoWrap.initializeKomodo();
            MobiusWrap.initializeMobius();
            TalvatoWrap.initializeTalvato();
            HitachiWrap.initializeHitachi();
            DeviceLocatorWorker worker = new DeviceLocatorWorker();
            worker.addDeviceLocatorStatusUpdateListener(this);
            List<string> found = null;

            // The callback reads the worker's device list; the check below relies on it having run
            // once Finished is signalled.
            worker.Start(() => found = worker.getDeviceList().Select(t => t.Name).ToList());

            // Waits at most ten seconds, so a search that never finishes fails the test instead of
            // hanging it.
            Assert.True(m_finished.WaitOne(10000));
            Assert.Equal(new[] { DeviceLocatorWorker.DeviceSearchStatus.Searching, DeviceLocatorWorker.DeviceSearchStatus.Finished }, m_statuses.ToArray());
            Assert.Equal(new[] { "Komodo Left", "Komodo Right", "Mobius Centre", "Talvato Wall", "Hitachi Lobby" }, found);
        }
    }
}
