/*
 * Queues user-interface work as ControlEvent objects and runs it on one background STA thread, so
 * handlers execute strictly one after another in the order they were added. Callers on any thread
 * use the add methods. Each one wraps a handler and its arguments in an event subclass and appends
 * it to the shared m_eventList. ManagerThread sleeps until either shutdown is signalled or the
 * list reports items. processNextEvents then drains the list, calling each event's process while
 * the main control shows a wait cursor. Start must run before any add method or Stop, because it
 * creates the list and the wait handles.
 */
using System;
using System.Collections.ObjectModel;
using System.Threading;
using System.Windows.Forms;
using DeviceManagerSDKWrap;
using SelsaRio.Forms.PowerTool.SubTabs;

namespace SelsaRio.Forms
{
    public partial class ControlEventManager
    {
        /// <summary>
        /// The single worker created by Start; Abort acts on this reference.
        /// </summary>
        private static Thread m_eventManagerThread = null;
        /// <summary>
        /// Signalled only by Stop. ManagerThread puts it first in its wait array, so shutdown wins
        /// when both handles are set at once.
        /// </summary>
        private static ManualResetEvent m_shutdownEvent;
        /// <summary>
        /// Set by the worker as it begins and reset as it ends; Start waits on it to decide what to
        /// return.
        /// </summary>
        private static ManualResetEvent m_threadStartedEvent;
        /// <summary>
        /// Set by the worker after its loop exits; Stop blocks on it.
        /// </summary>
        private static ManualResetEvent m_threadFinishedEvent;
        /// <summary>
        /// Shared queue filled by the add methods on caller threads and emptied by the worker; its
        /// m_listHasItems handle is what wakes the worker.
        /// </summary>
        private static SimpleLinkedList<ControlEvent> m_eventList;
        /// <summary>
        /// Control whose cursor is switched while events run. It stays null until setControl is
        /// called, and while null every cursor change is skipped.
        /// </summary>
        private static Control m_mainControl = null;

        #region add to queue
        /// <summary>
        /// Each add method only wraps its arguments and appends them. Nothing runs here, so the
        /// handler is called later on the worker thread, not on the caller's.
        /// </summary>
        public static void addDblValueControlChangedEvent(DblValueControl.DblValueChangedCallback handler, DeviceTab control)
        {
            DblValueControlChangedEvent evt = new DblValueControlChangedEvent(handler, control);
            m_eventList.add(evt);
        }
        public static void addIntValueControlChangedEvent(IntValueControl.IntValueChangedCallback handler, DeviceTab control)
        {
            IntValueControlChangedEvent evt = new IntValueControlChangedEvent(handler, control);
            m_eventList.add(evt);
        }
        public static void addCheckChangedEvent(ControlCheckChangedEvent.control_CheckedChanged handler, DeviceTab control, Object sender, EventArgs args)
        {
            ControlCheckChangedEvent evt = new ControlCheckChangedEvent(handler, control, sender, args);
            m_eventList.add(evt);
        }
        public static void addComboChangedEvent(ControlComboChangedEvent.control_SelectedIndexChanged handler, DeviceTab control, Object sender, EventArgs args)
        {
            ControlComboChangedEvent evt = new ControlComboChangedEvent(handler, control, sender, args);
            m_eventList.add(evt);
        }
        public static void addSelectionChangedEvent(SelectionChangedEvent.SelectionChanged handler, DeviceListItem device, bool added)
        {
            SelectionChangedEvent evt = new SelectionChangedEvent(handler, device, added);
            m_eventList.add(evt);
        }
        public static void addSelectAllEvent(SelectAllEvent.SelectAll handler)
        {
            SelectAllEvent evt = new SelectAllEvent(handler);
            m_eventList.add(evt);
        }
        public static void addDeselectAllEvent(DeselectAllEvent.DeselectAll handler)
        {
            DeselectAllEvent evt = new DeselectAllEvent(handler);
            m_eventList.add(evt);
        }
        public static void addButtonClickedEvent(ControlButtonClickedEvent.control_ButtonClicked handler, DeviceTab control, object sender, EventArgs args)
        {
            ControlButtonClickedEvent evt = new ControlButtonClickedEvent(handler, control, sender, args);
            m_eventList.add(evt);
        }
        public static void addAddDevicesEvent(AddDevicesEvent.addDevicesHandlerDelegate handler, ObservableCollection<DeviceListItem> addedDevices)
        {
            AddDevicesEvent evt = new AddDevicesEvent(addedDevices, handler);
            m_eventList.add(evt);
        }
        public static void addNavigatorPageSelectedEvent(NavigatorPageSelectedEvent.SelectionChanged handler, object sender, EventArgs args)
        {
            NavigatorPageSelectedEvent evt = new NavigatorPageSelectedEvent(handler, sender, args);
            m_eventList.add(evt);
        }
        /// <summary>
        /// Only suppresses requests made while a refresh is actually executing. Requests made while
        /// earlier ones are still waiting in the queue are still added.
        /// </summary>
        public static void addRefreshEvent(DeviceTab control)
        {
            if (!ControlEventManager.RefreshEvent.RefreshInProcess)
            {
                RefreshEvent evt = new RefreshEvent(control);
                m_eventList.add(evt);
            }
        }
        public static void addOpenConfigEvent(OpenConfigEvent.OpenConfigHandler handler, string fileName)
        {
            OpenConfigEvent evt = new OpenConfigEvent(handler, fileName);
            m_eventList.add(evt);
        }
        public static void addSaveConfigEvent(SaveConfigEvent.SaveConfigHandler handler, string fileName)
        {
            SaveConfigEvent evt = new SaveConfigEvent(handler, fileName);
            m_eventList.add(evt);
        }
        public static void addDevicePowerStatusChangeEvent(ControlInterfaceWrap.PowerStatusEnum newPowerStatus, DeviceListItem device, DeviceTab control)
        {
            DevicePowerStatusChangeEvent evt = new DevicePowerStatusChangeEvent(newPowerStatus, device, control);
            m_eventList.add(evt);
        }
        public static void addUpdatePowerStatusEvent(DeviceListItem device)
        {
            UpdatePowerStatusEvent evt = new UpdatePowerStatusEvent(device);
            m_eventList.add(evt);
        }
        public static void addMouseUpDownEvent(ControlMouseUpDownEvent.control_MouseUpDownEventHandler handler, DeviceTab control, object sender, MouseEventArgs e)
        {
            ControlMouseUpDownEvent evt = new ControlMouseUpDownEvent(handler, control, sender, e);
            m_eventList.add(evt);
        }
        #endregion add to queue

        #region events

        /// <summary>
        /// Base for every queued item: the worker reads eventType to decide whether to run it, then
        /// calls the virtual process. The default process does nothing.
        /// </summary>
        public abstract class ControlEvent
        {
            /// <summary>
            /// Every value listed here is run by processNextEvents; an eventType outside this list
            /// is skipped.
            /// </summary>
            public enum EVENT_TYPE : int { mouseUpDown, sliderValueChanged, comboChanged, checkChanged, selectionChanged, selectAll, deselectAll,
                                    buttonClicked, tabChanged, refresh, devicePowerStatusChange, openConfig, saveConfig, updatePowerStatus,
                                    addDevices, dblValueControlChanged, intValueControlChanged }
            public DeviceTab control;
            public EVENT_TYPE eventType;
            public object sender;
            public object controlEventArgs;

            protected delegate void DummyDelegate();

            public virtual void process()
            {
            }
        }

        public class ControlMouseUpDownEvent : ControlEvent
        {
            public delegate void control_MouseUpDownEventHandler(object sender, MouseEventArgs e);
            private control_MouseUpDownEventHandler m_handler = null;
            DeviceTab m_control = null;
            MouseEventArgs m_args = null;

            public ControlMouseUpDownEvent(control_MouseUpDownEventHandler handler, DeviceTab control, Object sender, MouseEventArgs args)
            {
                eventType = EVENT_TYPE.mouseUpDown;
                m_control = control;
                m_args = args;
                m_handler = handler;
            }

            /// <summary>
            /// The handler receives the stored DeviceTab as its sender argument; the sender given
            /// to the constructor is not kept.
            /// </summary>
            public override void process()
            {
                m_handler(m_control, m_args);
            }
        }

        /// <summary>
        /// Carries only its type tag and does not override process, so running it does nothing.
        /// </summary>
        public class ControlSliderValueChangedEvent : ControlEvent
        {

            public ControlSliderValueChangedEvent()
            {
                eventType = EVENT_TYPE.sliderValueChanged;
            }
        }

		public class DblValueControlChangedEvent : ControlEvent
		{
			DblValueControl.DblValueChangedCallback m_handler = null;
			DeviceTab m_control = null;

			public DblValueControlChangedEvent(DblValueControl.DblValueChangedCallback handler, DeviceTab control)
			{
				m_handler = handler;
                m_control = control;
			}

			public override void process()
			{
				m_handler(m_control);
			}
		}
        public class IntValueControlChangedEvent : ControlEvent
        {
            IntValueControl.IntValueChangedCallback m_handler = null;
            DeviceTab m_control = null;

            public IntValueControlChangedEvent(IntValueControl.IntValueChangedCallback handler, DeviceTab control)
            {
                m_handler = handler;
                m_control = control;
            }

            public override void process()
            {
                m_handler(m_control);
            }
        }

        public class ControlComboChangedEvent : ControlEvent
        {
            public delegate void control_SelectedIndexChanged(Object sender, EventArgs e);
            private control_SelectedIndexChanged m_eventHandler = null;
            private DeviceTab m_control = null;
            private Object m_sender = null;
            private EventArgs m_args = null;

            public ControlComboChangedEvent(control_SelectedIndexChanged handler, DeviceTab control, Object sender, EventArgs args)
            {
                eventType = EVENT_TYPE.comboChanged;
                m_eventHandler = handler;
                m_control = control;
                m_sender = sender;
                m_args = args;
            }
            public override void process()
            {
                // Replays the original sender and arguments, so the handler sees the same values
                // the UI event carried, but on the worker thread.
                m_eventHandler(m_sender, m_args);
            }
        }

        public class ControlCheckChangedEvent : ControlEvent
        {
            public delegate void control_CheckedChanged(Object sender, EventArgs e);
            private control_CheckedChanged m_eventHandler = null;
            private DeviceTab m_control = null;
            private Object m_sender = null;
            private EventArgs m_args = null;

            public ControlCheckChangedEvent(control_CheckedChanged handler, DeviceTab control, Object sender, EventArgs args)
            {
                eventType = EVENT_TYPE.checkChanged;
                m_eventHandler = handler;
                m_control = control;
                m_sender = sender;
                m_args = args;
            }
            public override void process()
            {
                m_eventHandler(m_sender, m_args);
            }
        }

        public partial class AddDevicesEvent : ControlEvent
        {
            public AddDevicesEvent(ObservableCollection<DeviceListItem> addedDevices, addDevicesHandlerDelegate handler)
            {
                this.eventType = EVENT_TYPE.addDevices;
                this.m_eventHandler = handler;
                m_addedDevices = addedDevices;
            }

            public override void process()
            {
                // Hands the whole collection of added devices to the handler in one call.
                m_eventHandler(m_addedDevices);
            }
        }

        public class ControlButtonClickedEvent : ControlEvent
        {
            public delegate void control_ButtonClicked(Object sender, EventArgs e);
            private control_ButtonClicked m_eventHandler = null;
            private DeviceTab m_control = null;
            private Object m_sender = null;
            private EventArgs m_args = null;

            public ControlButtonClickedEvent(control_ButtonClicked handler, DeviceTab control, Object sender, EventArgs args)
            {
                eventType = EVENT_TYPE.buttonClicked;
                m_eventHandler = handler;
                m_control = control;
                m_sender = sender;
                m_args = args;
            }
            public override void process()
            {
                m_eventHandler(m_sender, m_args);
            }
        }

        public class SelectionChangedEvent : ControlEvent
        {
            public delegate void SelectionChanged(DeviceListItem device, bool added);
            private SelectionChanged m_eventHandler = null;
            private DeviceListItem m_device = null;
            private bool m_added;

            public SelectionChangedEvent(SelectionChanged handler, DeviceListItem device, bool added)
            {
                eventType = EVENT_TYPE.selectionChanged;
                m_eventHandler = handler;
                m_device = device;
                m_added = added;
            }

            public override void process()
            {
                // Verify that device still exists
                if (!m_device.IsRemoved)
                {
                    // A newly added device is marked alive before the handler sees it; removals go
                    // straight to the handler.
                    if (m_added)
                    {
                        m_device.isAlive(true);
                    }

                    m_eventHandler(m_device, m_added);
                }
            }
        }

        public class SelectAllEvent : ControlEvent
        {
            public delegate void SelectAll();
            private SelectAll m_eventHandler = null;

            public SelectAllEvent(SelectAll handler)
            {
                eventType = EVENT_TYPE.selectAll;
                m_eventHandler = handler;
            }

            public override void process()
            {
                m_eventHandler();
            }
        }

        public class DeselectAllEvent : ControlEvent
        {
            public delegate void DeselectAll();
            private DeselectAll m_eventHandler = null;

            public DeselectAllEvent(DeselectAll handler)
            {
                eventType = EVENT_TYPE.deselectAll;
                m_eventHandler = handler;
            }

            public override void process()
            {
                m_eventHandler();
            }
        }

        public class NavigatorPageSelectedEvent : ControlEvent
        {
            public delegate void SelectionChanged(object sender, EventArgs args);
            private SelectionChanged m_eventHandler = null;
            private object m_sender;
            private EventArgs m_args;

            public NavigatorPageSelectedEvent(SelectionChanged handler, object sender, EventArgs args)
            {
                // Shares the selectionChanged tag with SelectionChangedEvent. The worker treats
                // every tag the same way, so the shared tag does not change how the event is
                // processed.
                eventType = EVENT_TYPE.selectionChanged;
                m_eventHandler = handler;
                m_sender = sender;
                m_args = args;
            }

            public override void process()
            {
                m_eventHandler(m_sender, m_args);
            }
        }

        public class RefreshEvent : ControlEvent
        {
            private DeviceTab m_control;
            /// <summary>
            /// Static, so one flag is shared by every RefreshEvent and is also read by
            /// addRefreshEvent.
            /// </summary>
            private static bool m_refreshInProcess = false;

            public RefreshEvent(DeviceTab control)
            {
                m_control = control;
            }

            public override void process()
            {
                // The flag is set before updateDisplay and cleared after it. Any refresh request
                // made during the update is therefore dropped by addRefreshEvent, and a second
                // refresh already in the queue is not run inside the first.
                if (!m_refreshInProcess)
                {
                    m_refreshInProcess = true;
                    // just do the update, no need to call the handler
                    m_control.updateDisplay(true);
                    m_refreshInProcess = false;
                }
            }

            public static bool RefreshInProcess
            {
                get { return m_refreshInProcess; }
            }
        }

        public class DevicePowerStatusChangeEvent : ControlEvent
        {
            private DeviceTab m_control;
            private DeviceListItem m_device;
            private ControlInterfaceWrap.PowerStatusEnum m_newPowerStatus;

            public DevicePowerStatusChangeEvent(ControlInterfaceWrap.PowerStatusEnum newPowerStatus, DeviceListItem device, DeviceTab control)
            {
                eventType = EVENT_TYPE.devicePowerStatusChange;
                m_control = control;
                m_device = device;
                m_newPowerStatus = newPowerStatus;
            }

            public override void process()
            {
                // Verify that device still exists
                if (!m_device.IsRemoved)
                {
                    // Only an ON status marks the device alive; any other status just redraws the
                    // tab.
                    if (m_newPowerStatus == ControlInterfaceWrap.PowerStatusEnum.ePoweredOn)
                    {
                        m_device.isAlive(true);
                    }

                    // just do the update, no need to call the handler
                    m_control.updateDisplay(true);
                }
            }
        }

        public class OpenConfigEvent : ControlEvent
        {
            public delegate void OpenConfigHandler(string fileName);
            string m_fileName;
            OpenConfigHandler m_handler;

            public OpenConfigEvent(OpenConfigHandler handler, string fileName)
            {
                eventType = EVENT_TYPE.openConfig;
                m_handler = handler;
                m_fileName = fileName;
            }

            public override void process()
            {
                // A null handler makes the event a no-op instead of throwing.
                if (m_handler != null)
                {
                    m_handler(m_fileName);
                }
            }
        }

        public class SaveConfigEvent : ControlEvent
        {
            public delegate void SaveConfigHandler(string fileName);
            string m_fileName;
            SaveConfigHandler m_handler;

            public SaveConfigEvent(SaveConfigHandler handler, string fileName)
            {
                eventType = EVENT_TYPE.saveConfig;
                m_handler = handler;
                m_fileName = fileName;
            }

            public override void process()
            {
                if (m_handler != null)
                {
                    m_handler(m_fileName);
                }
            }
        }

        public class UpdatePowerStatusEvent : ControlEvent
        {
            public delegate void UpdatePowerStatusHandler(DeviceListItem device);
            DeviceListItem m_device;

            public UpdatePowerStatusEvent(DeviceListItem device)
            {
                eventType = EVENT_TYPE.updatePowerStatus;
                m_device = device;
            }

            public override void process()
            {
                // Verify that device still exists
                if (!m_device.IsRemoved)
                {
                    // Re-reads the device's power status, passing false; devices removed after
                    // queuing are skipped.
                    m_device.checkPowerStatus(false);
                }
            }
        }
        #endregion events

        #region private methods

        #region ManagerThread

        /// <summary>
        /// WaitAny returns the lowest signalled index. So if Stop sets the shutdown handle while
        /// items are still waiting, the worker exits without processing them.
        /// </summary>
        private static void ManagerThread()
        {
            // Releases Start's wait; Start returns false if this does not happen within 5000 ms.
            m_threadStartedEvent.Set();
            bool done = false;
            while (!done)
            {
                var handles = new WaitHandle[]
                {
                    m_shutdownEvent,
                    m_eventList.m_listHasItems
                };
                // Blocks with no timeout, so the idle worker uses no CPU until one of the two
                // handles is set.
                int index = WaitHandle.WaitAny(handles);

                switch (index)
                {
                    case 0:
                        done = true;
                        break;
                    case 1:
                        processNextEvents();
                        break;
                };
            }
            // Finished is set before started is reset, so Stop's wait is released as soon as the
            // loop has ended.
            m_threadFinishedEvent.Set();
            m_threadStartedEvent.Reset();
        }

        #endregion ManagerThread

        #region processNextEvents

        /// <summary>
        /// Drains the queue in one pass, calling getNext until it returns null. Events added while
        /// earlier ones run are therefore handled in the same pass, under the same wait cursor.
        /// </summary>
        private static void processNextEvents()
        {
            ControlEvent controlEvent = m_eventList.getNext();
            // From the worker, setCursor goes through Control.Invoke, which blocks this thread
            // until the UI thread has applied the cursor.
            setCursor(Cursors.WaitCursor);
            while (controlEvent != null)
            {
                // Every EVENT_TYPE value breaks out to process. Only a value outside the enum
                // reaches default, where the event is dropped and the next one is fetched.
                switch (controlEvent.eventType)
                {
                    case ControlEvent.EVENT_TYPE.mouseUpDown:
                        break;
                    case ControlEvent.EVENT_TYPE.sliderValueChanged:
                        break;
                    case ControlEvent.EVENT_TYPE.comboChanged:
                        break;
                    case ControlEvent.EVENT_TYPE.checkChanged:
                        break;
                    case ControlEvent.EVENT_TYPE.selectionChanged:
                        break;
                    case ControlEvent.EVENT_TYPE.selectAll:
                        break;
                    case ControlEvent.EVENT_TYPE.deselectAll:
                        break;
                    case ControlEvent.EVENT_TYPE.buttonClicked:
                        break;
                    case ControlEvent.EVENT_TYPE.refresh:
                        break;
                    case ControlEvent.EVENT_TYPE.devicePowerStatusChange:
                        break;
                    case ControlEvent.EVENT_TYPE.openConfig:
                        break;
                    case ControlEvent.EVENT_TYPE.saveConfig:
                        break;
                    case ControlEvent.EVENT_TYPE.updatePowerStatus:
                        break;
                    case ControlEvent.EVENT_TYPE.addDevices:
                        break;
                    case ControlEvent.EVENT_TYPE.dblValueControlChanged:
                        break;
                    case ControlEvent.EVENT_TYPE.intValueControlChanged:
                        break;
                    default:
                        controlEvent = m_eventList.getNext();
                        continue;
                }

                if (controlEvent != null)
                {
                    controlEvent.process();
                }
                controlEvent = m_eventList.getNext();
            };
            // Restored only after the queue is empty, so one wait cursor covers a whole burst of
            // events.
            setCursor(Cursors.Default);
        }
        #endregion processNextEvents

        #endregion private methods

        #region start/stop

        /// <summary>
        /// Replaces the handles and the queue each time it runs, so events left in an earlier queue
        /// are not carried over. The worker runs as a single-threaded apartment, which WinForms and
        /// COM components expect. Returns true only if the worker signals started within 5000 ms.
        /// </summary>
        public static bool Start()
        {
            m_shutdownEvent = new ManualResetEvent(false);
            m_threadStartedEvent = new ManualResetEvent(false);
            m_threadFinishedEvent = new ManualResetEvent(false);
            m_eventList = new SimpleLinkedList<ControlEvent>();

            m_eventManagerThread = new Thread(ManagerThread);
            m_eventManagerThread.SetApartmentState(ApartmentState.STA);
            m_eventManagerThread.Start();

            var handles = new[] { m_threadStartedEvent };
            // 0 means the started handle was signalled; on timeout WaitAny returns
            // WaitHandle.WaitTimeout instead.
            int waitResult = WaitHandle.WaitAny(handles, 5000);
            return waitResult == 0;
        }

        /// <summary>
        /// Clears pending events first, so the worker's current pass ends at its next getNext. It
        /// then signals shutdown and waits with no time limit for the loop to exit, and returns
        /// true in every case. Start must have run first, since m_eventList and m_shutdownEvent are
        /// used without a null check.
        /// </summary>
        public static bool Stop()
        {
            m_eventList.clear();
            m_shutdownEvent.Set();
            if (m_threadFinishedEvent != null)
            {
                var handles = new[] { m_threadFinishedEvent };
                WaitHandle.WaitAny(handles, Timeout.Infinite, false);
                // Puts back the default cursor from the calling thread once the worker has
                // finished.
                setCursor(Cursors.Default);
            }
            return true;
        }

        /// <summary>
        /// Forcibly ends the worker without signalling shutdown; any exception from Thread.Abort is
        /// swallowed.
        /// </summary>
        public static void Abort()
        {
            try
            {
                m_eventManagerThread.Abort();
            }
            catch (Exception ex)
            {
                //no cleanup to do
            }
        }
        #endregion start/stop

        #region utilities
        /// <summary>
        /// Chooses the control whose cursor setCursor changes; passing null turns cursor changes
        /// off.
        /// </summary>
        public static void setControl(Control control)
        {
            m_mainControl = control;
        }

        protected delegate void DummyDelegate();
        /// <summary>
        /// Callable from any thread. From the worker, InvokeRequired is true and the assignment is
        /// marshalled to the control's UI thread; on the UI thread it is set directly.
        /// </summary>
        private static void setCursor(Cursor cursor)
        {
            if (m_mainControl == null)
            {
                return;
            }
            if (m_mainControl.InvokeRequired)
            {
                m_mainControl.Invoke(new DummyDelegate(delegate()
                {
                    m_mainControl.Cursor = cursor;
                }));
            }
            else
            {
                m_mainControl.Cursor = cursor;
            }
        }
        #endregion utilities

    }//--ControlEventManager
}
