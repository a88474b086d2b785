using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Threading;
using SelsaRio.Forms;
using SelsaRio.Forms.PowerTool.SubTabs;
using Xunit;

namespace PowerTool.Tests
{
    // ControlEventManager's worker, started and stopped around each test.
    public class ControlEventManagerTests : System.IDisposable
    {
        public ControlEventManagerTests()
        {
            Assert.True(ControlEventManager.Start());
        }

        public void Dispose()
        {
            ControlEventManager.Stop();
        }

        [Fact]
        public void QueuedEventsRunOneAfterAnotherInTheOrderAdded()
        {
            List<string> ran = new List<string>();
            List<Thread> threads = new List<Thread>();
            ManualResetEvent done = new ManualResetEvent(false);
            ControlEventManager.OpenConfigEvent.OpenConfigHandler handler = name =>
            {
                ran.Add(name);
                threads.Add(Thread.CurrentThread);
            };

            ControlEventManager.addOpenConfigEvent(handler, "a.cpt");
            ControlEventManager.addSaveConfigEvent(new ControlEventManager.SaveConfigEvent.SaveConfigHandler(handler), "b.cpt");
            ControlEventManager.addOpenConfigEvent(handler, "c.cpt");
            ControlEventManager.addSelectAllEvent(() => done.Set());

            Assert.True(done.WaitOne(5000));
            Assert.Equal(new[] { "a.cpt", "b.cpt", "c.cpt" }, ran);
            Thread worker = Assert.Single(threads.Distinct());
            Assert.NotSame(Thread.CurrentThread, worker);
            Assert.Equal(ApartmentState.STA, worker.GetApartmentState());
        }

        // A DeviceTab cannot be constructed under Mono (its List<DeviceListItem> does not load), so
        // the control is allocated without its constructor; the event only carries it.
        [Fact]
        public void AValueControlEventReachesItsHandlerWithItsControl()
        {
            DblValueControl control = (DblValueControl)FormatterServices.GetUninitializedObject(typeof(DblValueControl));
            System.GC.SuppressFinalize(control);
            IntValueControl intControl = (IntValueControl)FormatterServices.GetUninitializedObject(typeof(IntValueControl));
            System.GC.SuppressFinalize(intControl);
            List<DeviceTab> senders = new List<DeviceTab>();
            ManualResetEvent done = new ManualResetEvent(false);

            ControlEventManager.addDblValueControlChangedEvent(sender => senders.Add(sender), control);
            ControlEventManager.addIntValueControlChangedEvent(sender => { senders.Add(sender); done.Set(); }, intControl);

            Assert.True(done.WaitOne(5000));
            Assert.Same(control, senders[0]);
            Assert.Same(intControl, senders[1]);
        }
    }
}
