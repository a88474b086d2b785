/*
 * Provides the base panel that every device tab derives from. It keeps the list of selected
 * devices, registers each selection with the SDK wrapper's singleton, and mirrors additions,
 * removals, the monitor manager and the refresh flag down a tree of named child tabs. Status
 * queries walk the device list and refresh each device's control, PIP or test-pattern data before
 * comparing values. Several of these queries cache their answer in fields that matching getters
 * read later, so a check method must run before its getter. The utility helpers re-run themselves
 * on the UI thread through Invoke when called from another thread, so derived panels can update
 * controls and show modal dialogs from worker code.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using SelsaRio.Properties;
using SelsaRio.Forms.Ribbon;
using Control = DeviceManagerSDKWrap.Data.Control;
using testPattern = DeviceManagerSDKWrap.Data.TestPattern;
using PIP = DeviceManagerSDKWrap.Data.PIP;
using ComponentFactory.Krypton.Toolkit;
using ComponentFactory.Krypton.Ribbon;
using ComponentFactory.Krypton.Navigator;

using Label = ComponentFactory.Krypton.Toolkit.KryptonLabel;
using TextBox = ComponentFactory.Krypton.Toolkit.KryptonTextBox;
using ComboBox = ComponentFactory.Krypton.Toolkit.KryptonComboBox;
using CheckBox = ComponentFactory.Krypton.Toolkit.KryptonCheckBox;
using RadioButton = ComponentFactory.Krypton.Toolkit.KryptonRadioButton;
using ScrollBar = ZenrolioLib.Utility.ZenrolioScrollBar;
using TrackBar = ZenrolioLib.Utility.ZenrolioSlider;

namespace SelsaRio.Forms
{
    /// <summary>
    /// Tabs form a tree: a parent forwards device, manager, refresh-flag and enable calls to every
    /// child, and each child forwards them again to its own children.
    /// </summary>
    public class DeviceTab : UserControl
    {
        /// <summary>
        /// Monitor manager shared with the whole subtree; the property setter pushes a new value
        /// down to every child.
        /// </summary>
        private DeviceMonitorManager m_deviceMonitorManager;
        /// <summary>
        /// Devices currently selected for this tab. addDevice keeps the list free of duplicates,
        /// and the same items are mirrored into every child tab.
        /// </summary>
        protected List<DeviceListItem> m_deviceList;
        /// <summary>
        /// Child tabs keyed by the name passed to addTab; the name-based enableControls and
        /// updateDisplay overloads look children up here.
        /// </summary>
        protected Dictionary<string, DeviceTab> m_childTabs;

        /// <summary>
        /// These three fields are static, so every DeviceTab instance shares them rather than
        /// holding its own; isAnyTestPattern resets and recounts the third on whichever tab calls
        /// it.
        /// </summary>
        protected static Boolean m_IsTestPatternCheckEnabled = false;
        protected static Boolean m_IsTestPatternCheckChecked = false;
        protected static int m_numberActiveTestPatterns = 0;
        /// <summary>
        /// Set by isAllSameTestPattern to the first nonzero pattern read from a powered-on device,
        /// or to int.MaxValue when no such device had a nonzero pattern.
        /// </summary>
        protected int m_testPattern = 0;

        /// <summary>
        /// Cached result of checkMainActiveSignals, read through isAllSigsActive; it stays false
        /// until the first check runs.
        /// </summary>
        private bool m_allSigsActive;
        /// <summary>
        /// Cached result of checkPIPActiveSignals, read through isAllPIPSigsActive.
        /// </summary>
        protected bool m_allPIPSigsActive;

        /// <summary>
        /// Count of devices whose main signal status matched an accepted value in the last
        /// checkMainActiveSignals run.
        /// </summary>
        private int m_numberOfActiveSignals = 0;

        // Used so that auto-generated events created as a side effect of programatically changing control values are not fired
        private bool m_updatingPanel = false;
        /// <summary>
        /// When set, the name-based updateDisplay routes the child through a forced refresh; the
        /// flag is cleared after that update.
        /// </summary>
        private bool m_forceRefreshNextUpdate = false;
        /// <summary>
        /// Set on the child by addTab; removeTab does not clear it.
        /// </summary>
        private DeviceTab m_parentTab;

        
        /// <summary>
        /// Protected, so only derived panels can create a tab; both collections start empty.
        /// </summary>
        protected DeviceTab()
        {
            m_deviceList = new List<DeviceListItem>();
            m_childTabs = new Dictionary<string, DeviceTab>();
        }

        public DeviceTab ParentTab
        {
            get { return m_parentTab; }
            set
            {
                m_parentTab = value;
            }
        }

        /// <summary>
        /// Setting this recurses through the whole subtree, so every descendant ends up with the
        /// same manager. Children added later through addTab are not given it automatically.
        /// </summary>
        public DeviceMonitorManager DeviceMonitorManager
        {
            get { return m_deviceMonitorManager; }
            set
            {
                m_deviceMonitorManager = value;
                // Update mappers of any child tabs as well
                foreach (DeviceTab device in m_childTabs.Values)
                {
                    device.DeviceMonitorManager = value;
                }
            }
        }

        /// <summary>
        /// Cascades the same way as DeviceMonitorManager: setting the flag sets it on every
        /// descendant. updateDisplay and updateDisplayForceRefresh, however, clear only the field
        /// of the tab they touch.
        /// </summary>
        public bool ForceRefreshNextUpdate
        {
            get { return m_forceRefreshNextUpdate; }
            set
            {
                m_forceRefreshNextUpdate = value;
                foreach (DeviceTab device in m_childTabs.Values)
                {
                    device.ForceRefreshNextUpdate = value;
                }
            }
        }

        #region Device Management
        /// <summary>
        /// A device already in the list, as judged by List.Contains, is ignored. A device whose
        /// Device is null is still listed and forwarded but is not registered with the wrapper's
        /// selection. Each child runs this same method, so the registration call is repeated at
        /// every level of the tree that receives the device.
        /// </summary>
        public virtual void addDevice(DeviceListItem device)
        {
            if (!m_deviceList.Contains(device))
            {
                if (device.Device != null)
                {
                    DeviceManagerSDKWrap.DeviceManagerWrap.getInstance().addSelected(device.Device);
                }
                m_deviceList.Add(device);
                foreach (DeviceTab tab in m_childTabs.Values)
                {
                    tab.addDevice(device);
                }
            }
        }

        /// <summary>
        /// Unlike addDevice, this method does no membership check. The wrapper deselect call is
        /// made for any device with a non-null Device, and List.Remove simply returns false when
        /// the item is absent. Children are updated the same way.
        /// </summary>
        public virtual void removeDevice(DeviceListItem device)
        {
            if (device.Device != null)
            {
                if (device.Device != null)
                {
                    DeviceManagerSDKWrap.DeviceManagerWrap.getInstance().removeSelected(device.Device);
                }
            }
            m_deviceList.Remove(device);
            foreach (DeviceTab tab in m_childTabs.Values)
            {
                tab.removeDevice(device);
            }
        }

        /// <summary>
        /// The foreach casts each element of the ArrayList to DeviceListItem. An element of another
        /// type throws InvalidCastException partway through, and the elements before it stay added.
        /// </summary>
        public virtual void addDevices(ArrayList deviceList)
        {
            foreach (DeviceListItem device in deviceList)
            {
                addDevice(device);
            }
        }

        /// <summary>
        /// Uses the same element cast rule as addDevices; each removal cascades to children as
        /// removeDevice does.
        /// </summary>
        public virtual void removeDevices(ArrayList deviceList)
        {
            foreach (DeviceListItem device in deviceList)
            {
                removeDevice(device);
            }
        }

        /// <summary>
        /// Deselects every listed device in the wrapper before clearing the list, then clears every
        /// descendant the same way.
        /// </summary>
        public virtual void removeAllDevices()
        {
            foreach (DeviceListItem device in m_deviceList)
            {
                DeviceManagerSDKWrap.DeviceManagerWrap.getInstance().removeSelected(device.Device);
            }
            m_deviceList.Clear();
            foreach (DeviceTab tab in m_childTabs.Values)
            {
                tab.removeAllDevices();
            }
        }

        public int DeviceCount
        {
            get
            {
                return m_deviceList.Count;
            }
        }
        #endregion

        #region Child Tab Management

        /// <summary>
        /// Dictionary.Add throws ArgumentException when the name is already in use. Here the child
        /// gets only its parent link, not this tab's current devices or monitor manager.
        /// </summary>
        public void addTab(String name, DeviceTab tab)
        {
            m_childTabs.Add(name, tab);
            tab.ParentTab = this;
        }

        /// <summary>
        /// A missing name is a no-op. The removed child keeps its ParentTab and its devices.
        /// </summary>
        public void removeTab(String name)
        {
            m_childTabs.Remove(name);
        }

        #endregion

        /// <summary>
        /// The base tab has no controls of its own, so it only forwards the flags to every child.
        /// </summary>
        public virtual void enableControls(bool enable, bool poweredOn)
        {
            foreach (DeviceTab tab in m_childTabs.Values)
            {
                tab.enableControls(enable, poweredOn);
            }
        }


        /// <summary>
        /// Throws KeyNotFoundException when no child was added under that name.
        /// </summary>
        public virtual void enableControls(String name, bool enable, bool poweredOn)
        {
            m_childTabs[name].enableControls(enable, poweredOn);
        }


        /// <summary>
        /// Empty in the base class; overrides supply the redraw from the device list.
        /// </summary>
        public virtual void updateDisplay(bool forceRefresh)
        {

        }


        /// <summary>
        /// A pending forced refresh on the child takes priority over the caller's forceRefresh
        /// argument. Afterwards only this tab's own flag field is cleared. The child's flag is
        /// cleared by updateDisplayForceRefresh and is left as it was when the normal branch runs.
        /// An unknown name throws KeyNotFoundException.
        /// </summary>
        public virtual void updateDisplay(String name, bool forceRefresh)
        {
            if (m_childTabs[name].ForceRefreshNextUpdate)
            {
                m_childTabs[name].updateDisplayForceRefresh();
            }
            else
            {
                m_childTabs[name].updateDisplay(forceRefresh);
            }

            m_forceRefreshNextUpdate = false;
        }

        /// <summary>
        /// This method is called on a child instance from updateDisplay(String, bool). Writing the
        /// field directly, not through the property, keeps the reset from cascading to that child's
        /// descendants.
        /// </summary>
        private void updateDisplayForceRefresh()
        {
            updateDisplay(true);
            m_forceRefreshNextUpdate = false;
        }

        /// <summary>
        /// An empty list yields false, so "all on" never holds vacuously. The loop keeps going
        /// after a mismatch but never sets the result back to true.
        /// </summary>
        protected bool isAllDevicesPoweredOn()
        {
            bool result = (m_deviceList.Count > 0);
            foreach (DeviceListItem device in m_deviceList)
            {
                if (device.PowerStatus != DeviceManagerSDKWrap.ControlInterfaceWrap.PowerStatusEnum.ePoweredOn)
                {
                    result = false;
                }
            }
            return result;
        }


        /// <summary>
        /// Same rule as isAllDevicesPoweredOn, with off as the required status; an empty list gives
        /// false.
        /// </summary>
        protected bool isAllDevicesPoweredOff()
        {
            bool result = (m_deviceList.Count > 0);
            foreach (DeviceListItem device in m_deviceList)
            {
                if (device.PowerStatus != DeviceManagerSDKWrap.ControlInterfaceWrap.PowerStatusEnum.ePoweredOff)
                {
                    result = false;
                }
            }
            return result;
        }


        /// <summary>
        /// Returns true at the first device whose status casts to the integer -1; an empty list
        /// gives false.
        /// </summary>
        protected bool isAnyDevicesPowerUnknown()
        {           
            foreach (DeviceListItem device in m_deviceList)
            {
                if ((int)(device.PowerStatus) == -1)
                {
                    return true;
                }
            }
            return false;
        }
        
        /// <summary>
        /// Warming up and cooling both count. Returns at the first match, and false for an empty
        /// list.
        /// </summary>
        protected bool isAnyDevicesInPowerTransition()
        {
            foreach (DeviceListItem device in m_deviceList)
            {                                
                if ((device.PowerStatus == DeviceManagerSDKWrap.ControlInterfaceWrap.PowerStatusEnum.eTransitionToOn) ||
                    (device.PowerStatus == DeviceManagerSDKWrap.ControlInterfaceWrap.PowerStatusEnum.eTransitionToOff))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns at the first device reported as off; an empty list gives false.
        /// </summary>
        protected bool isAnyDevicesPoweredOff()
        {
            foreach (DeviceListItem device in m_deviceList)
            {
                if (device.PowerStatus == DeviceManagerSDKWrap.ControlInterfaceWrap.PowerStatusEnum.ePoweredOff)
                {
                    return true;
                }
            }
            return false;
        }


        /// <summary>
        /// An empty list gives false. A mix of warming-up and cooling devices still counts as all
        /// in transition, while any other status makes the result false.
        /// </summary>
        protected bool isAllDevicesInPowerTransition()
        {
            bool result = (m_deviceList.Count > 0);
            foreach (DeviceListItem device in m_deviceList)
            {
                if ((device.PowerStatus != DeviceManagerSDKWrap.ControlInterfaceWrap.PowerStatusEnum.eTransitionToOn) &&
                    (device.PowerStatus != DeviceManagerSDKWrap.ControlInterfaceWrap.PowerStatusEnum.eTransitionToOff))
                {
                    result = false;
                }
            }            
            return result;
        }

        /// <summary>
        /// Checks whether each of the devices in the list is still connected.
        /// A device with an unknown power status counts as not alive.
        /// </summary>
        /// <returns>False if any device is not alive, otherwise true</returns>
        public bool isAllAlive()
        {
            // An empty list returns true. The -1 status check runs first, so isAlive is not called
            // for such a device.
            foreach (DeviceListItem device in m_deviceList)
            {
                if ((int)(device.PowerStatus) == -1)
                {
                    return false;
                }
                if (!device.isAlive(false))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Returns the value cached by the last checkMainActiveSignals call without querying the
        /// devices.
        /// </summary>
        protected bool isAllSigsActive()
        {
            return m_allSigsActive;
        }






        /// <summary>
        /// Do any of the selected devices have an input selection other than the others?
        /// This function checks the refreshed settings of each of the device's Control data and compares their InputSignal values
        /// </summary>
        /// <returns>True if the input selection is the same in all of the devices, false if difference found</returns>
        protected bool isAllSameInputSignal()
        {
            // The value -1 marks that no signal has been recorded yet. Devices without control
            // data are skipped, so an empty list, or one with no control data, returns true.
            // Example: inputs 2, 2, 5 record 2 from the first device, match on the second and
            // return false on the third.
            int signal = -1;
            foreach (DeviceListItem device in m_deviceList)
            {
                Control controlData = device.ControlData;
                if (controlData != null)
                {
                    // The second argument is false here, whereas the signal checks pass through
                    // their caller's forceRefresh value.
                    controlData.refresh(Control.INPUTSIGNAL, false);

                    // Different input signal than this device
                    if (signal != -1)
                    {
                        if (controlData.InputSignal.Value != signal)
                        {
                            return false;
                        }
                    }
                    else
                    {
                        signal = controlData.InputSignal.Value;
                    }
                }
            }

            return true;
        }


        /// <summary>
        /// Do any of the selected devices have a PIP input selection other than the others?
        /// This function checks the refreshed settings of each of the device's PIP data and compares their InputSignal values
        /// </summary>
        /// <returns>True if the input selection is the same in all of the devices, false if difference found</returns>
        protected bool isAllSamePIPInputSignal()
        {
            // Applies the same -1 sentinel and skip rules as isAllSameInputSignal to each device's
            // PIP data.
            int signal = -1;
            foreach (DeviceListItem device in m_deviceList)
            {
                PIP pipData = device.PIPData;
                if (pipData != null)
                {
                    pipData.refresh(PIP.INPUT_SIGNAL, false);

                    // Different input signal than this device
                    if (signal != -1)
                    {
                        if (pipData.InputSignal.Value != signal)
                        {
                            return false;
                        }
                    }
                    else
                    {
                        signal = pipData.InputSignal.Value;
                    }
                }
            }

            return true;
        }


        /// <summary>
        /// Returns the count from the last checkMainActiveSignals run.
        /// </summary>
        protected int getNumberOfActiveSignals()
        {
            return m_numberOfActiveSignals;
        }

        /// <summary>
        /// Returns the value cached by the last checkPIPActiveSignals call.
        /// </summary>
        protected bool isAllPIPSigsActive()
        {
            return m_allPIPSigsActive;
        }



        protected void checkPIPActiveSignals(bool forceRefresh)
        {
            // Starts from true. It is cleared at the first device whose PIP value is neither 1 nor
            // 2, or whose refreshed signal status matches neither accepted constant, and scanning
            // then stops. Devices without PIP data are skipped, so an empty list leaves it true.
            // The status comparison here is case-sensitive, unlike the main-signal check.
            m_allPIPSigsActive = true;
            foreach (DeviceListItem device in m_deviceList)
            {
                PIP pipData = device.PIPData;
                if (pipData != null)
                {
                    pipData.refresh(PIP.PICTUREINPICTURE, forceRefresh);
                    if (pipData.PictureInPicture.Value == 1 ||
                        pipData.PictureInPicture.Value == 2)
                    {
                        // The signal status is always refreshed with true, whatever the caller
                        // passed for the PIP setting refresh.
                        pipData.refresh(PIP.SIGNALSTATUS, true);
                        if (pipData.SignalStatus != null &&
                            (pipData.SignalStatus.Equals(DeviceManagerSDKWrap.Constants.PIP_SOURCE_OK) || pipData.SignalStatus.Equals(DeviceManagerSDKWrap.Constants.PIP_SOURCE_GOOD)))
                        {
                            continue;
                        }
                        else
                        {
                            m_allPIPSigsActive = false;
                            break;
                        }
                    }
                    else
                    {
                        m_allPIPSigsActive = false;
                        break;
                    }
                }
            }
        }

        public void checkMainActiveSignals(bool forceRefresh)
        {
            // Unlike the PIP check, this one visits every device: it counts matches and sets each
            // device's SignalActive flag instead of stopping at the first failure. Example:
            // statuses matching, null, matching give a count of 2, an all-active result of false,
            // and SignalActive true, false, true. Devices without control data are neither counted
            // nor flagged.
            m_allSigsActive = true;
            m_numberOfActiveSignals = 0;

            foreach (DeviceListItem device in m_deviceList)
            {
                Control controlData = device.ControlData;
                if (controlData != null)
                {
                    controlData.refresh(Control.SIGNALSTATUS, forceRefresh);

                    String signalStatus = controlData.SignalStatus;
                    // A null status counts as inactive; the two accepted constants are compared
                    // ignoring case.
                    if (signalStatus != null &&
                        (signalStatus.Equals(DeviceManagerSDKWrap.Constants.MAIN_SOURCE_OK, StringComparison.OrdinalIgnoreCase) ||
                            signalStatus.Equals(DeviceManagerSDKWrap.Constants.MAIN_SOURCE_GOOD, StringComparison.OrdinalIgnoreCase)))
                    {
                        m_numberOfActiveSignals++;
                        device.SignalActive = true;
                    }
                    else
                    {
                        m_allSigsActive = false;
                        device.SignalActive = false;
                    }
                }
            }
        }


        /// <summary>
        /// Find out if any of the devices are currently in test pattern mode and whether or not the device in TP mode have the same
        /// pattern showing. Store a reference to one of the ones that is in TP mode, call it "testPattern".
        /// 
        /// Read all devices to ensure they are fully updated.
        /// 
        /// </summary>
        protected bool isAllSameTestPattern()
        {

            // int.MaxValue marks "not yet recorded" both for m_testPattern and for the first
            // pattern value seen. Only powered-on devices with test-pattern data are read.
            // Example: patterns 0 then 3 record 0 as the reference, set m_testPattern to 3, then
            // return false because 3 differs from 0. With no powered-on devices the method returns
            // true and leaves m_testPattern at int.MaxValue.
            m_testPattern = int.MaxValue;
            int maxSettingTestPattern = int.MaxValue;
            foreach (DeviceListItem device in m_deviceList)
            {
                if (device.PowerStatus == DeviceManagerSDKWrap.ControlInterfaceWrap.PowerStatusEnum.ePoweredOn)
                {
                    testPattern testPatternData = device.TestPatternData;
                    if (testPatternData != null)
                    {
                        testPatternData.refresh(testPattern.SETTINGS, false);

                        if ((m_testPattern == int.MaxValue) && (testPatternData.InternalTestPattern.Value > 0))
                        {
                            m_testPattern = testPatternData.InternalTestPattern.Value;
                        }

                        if (maxSettingTestPattern == int.MaxValue)
                        {
                            maxSettingTestPattern = testPatternData.InternalTestPattern.Value;
                        }
                        else if (maxSettingTestPattern != testPatternData.InternalTestPattern.Value)
                        {
                            return false;
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Do any of the currently selected devices have their On Screen TestPattern mode enabled now?
        /// Set a static member outside to the number of them in test pattern mode, if any is in such mode.
        /// 
        /// Read all devices to ensure they are fully updated.
        /// </summary>
        /// <returns>True if the Test pattern is activated in one of the devices, false if not</returns>
        protected bool isAnyTestPattern()
        {
            // Counts every powered-on device with a pattern value above zero into the shared
            // static counter, which is reset to zero first. The loop does not stop at the first
            // hit, so the count covers all devices.
            bool result = false;
            m_numberActiveTestPatterns = 0;
            foreach (DeviceListItem device in m_deviceList)
            {
                if (device.PowerStatus == DeviceManagerSDKWrap.ControlInterfaceWrap.PowerStatusEnum.ePoweredOn)
                {
                    testPattern testPatternData = device.TestPatternData;
                    if (testPatternData != null)
                    {
                        testPatternData.refresh(testPattern.SETTINGS, false);

                        if (testPatternData.InternalTestPattern.Value > 0)
                        {
                            result = true;
                            m_numberActiveTestPatterns++;
                        }
                    }
                }
            }
            return result;
        }


        /// <summary>
        /// Returns true when any listed device answers true to either of its two type checks; an
        /// empty list gives false.
        /// </summary>
        protected bool isAnySelectedDeviceMobius()
        {

            foreach (DeviceListItem device in m_deviceList)
            {
                if (device.isMobius() || device.isWild())
                {
                    return true;
                }
            }
            return false;
        }


        /// <summary>
        /// Returns true when any listed device's type check answers true; an empty list gives
        /// false.
        /// </summary>
        protected bool isAnySelectedDeviceKomodo()
        {

            foreach (DeviceListItem device in m_deviceList)
            {
                if (device.isKomodo())
                {
                    return true;
                }
            }
            return false;
        }

        #region Utility Methods

        /// <summary>
        /// Utility method to get the updating panel lock used so events won't be fired
        /// as a side effect of programmatically changing the values of grafical components
        /// </summary>
        /// <returns>The current updating panel lock</returns>
        public bool UpdatingPanel
        {
            get { return m_updatingPanel; }
            set { m_updatingPanel = value; }
        }

        /// <summary>
        /// Parameterless delegate type used to wrap the anonymous methods passed to Invoke, which
        /// needs a concrete delegate type.
        /// </summary>
        protected delegate void DummyDelegate();

        /// <summary>
        /// Like every helper below, this one re-enters itself on the UI thread when called from
        /// another thread. Invoke waits until the UI thread has run it, so the control is already
        /// updated when the call returns.
        /// </summary>
        protected void enableControl(System.Windows.Forms.Control control, bool visible, bool enable)
        {
            if (InvokeRequired)
            {
                DummyDelegate handler = delegate {
                    enableControl(control, visible, enable);
                };
                Invoke(handler);
                return;
            }

            control.Visible = visible;
            control.Enabled = enable;
        }

        /// <summary>
        /// The range is assigned before the value. Every slider set this way gets a fixed 3 text
        /// markings and 5 ticks.
        /// </summary>
        protected void setSliderValues(TrackBar slider, int min, int max, int conversionFactor, int displayedDecimalPlaces, int value)
        {
            if (InvokeRequired)
            {
                DummyDelegate handler = delegate {
                    setSliderValues(slider, min, max, conversionFactor, displayedDecimalPlaces, value);
                };
                Invoke(handler);
                return;
            }

            slider.Minimum = min;
            slider.Maximum = max;
            slider.NumTextMarkings = 3;
            slider.NumTicks = 5;
            slider.TextConversionFactor = conversionFactor;
            slider.DisplayedDecimalPlaces = displayedDecimalPlaces;
            slider.Value = value;
        }

        protected void setScrollBarValues(ScrollBar scroll, int min, int max, int minValue, int maxValue)
        {
            if (InvokeRequired)
            {
                DummyDelegate handler = delegate
                {
                    setScrollBarValues(scroll, min, max, minValue, maxValue);
                };
                Invoke(handler);
                return;
            }
            // The thumb spans the requested window, so the bar's bounds are pulled in by half the
            // window on each side and the value sits at the window's centre. Example: min 0, max
            // 100 and a window of 20 to 40 give extent 20, Maximum 90, Minimum 10, and BaseValue
            // and Value 30. The halves use integer division, so an odd extent such as 21 shifts
            // each bound by 10.
            int extent = maxValue - minValue;
            scroll.Maximum = max - extent / 2;
            scroll.Minimum = min + extent / 2;
            scroll.Extent = extent;
            scroll.BaseValue = (maxValue + minValue) / 2;
            scroll.Value = (maxValue + minValue) / 2;
        }

        protected void setValidatingIntTextValues(ValidatingIntTextField field, int min, int max, int maxLen, String value)
        {
            if (InvokeRequired)
            {
                DummyDelegate handler = delegate
                {
                    setValidatingIntTextValues(field, min, max, maxLen, value);
                };
                Invoke(handler);
                return;
            }

            // Bounds and the length limit are set before the text.
            field.MinValue = min;
            field.MaxValue = max;
            field.MaxLength = maxLen;
            field.Text = value;
        }


        protected void setValidatingDoubleTextValues(ValidatingDoubleTextField field, double min, double max, int conversionFactor, int maxLen, int decimalPlaces, double value)
        {
            if (InvokeRequired)
            {
                DummyDelegate handler = delegate
                {
                    setValidatingDoubleTextValues(field, min, max, conversionFactor, maxLen, decimalPlaces, value);
                };
                Invoke(handler);
                return;
            }

            // The range, conversion factor, length and decimal places are applied before the
            // value.
            field.MinValue = min;
            field.MaxValue = max;
            field.ConversionFactor = conversionFactor;
            field.MaxLength = maxLen;
            field.DecimalPlaces = decimalPlaces;
            field.Value = value;
        }


        protected void setComboSelectedIndex(ComboBox combobox, int index)
        {
            // The try also wraps the Invoke call, so an exception raised on the UI thread during
            // the marshalled call is swallowed too.
            try
            {
                if (InvokeRequired)
                {
                    DummyDelegate handler = delegate
                    {
                        setComboSelectedIndex(combobox, index);
                    };
                    Invoke(handler);
                    return;
                }

                combobox.SelectedIndex = index;
            }
            catch (Exception)
            {
                // This can be fine, just means it needed to re-initialize.
            }

        }

        protected void setComboDropDownWidth(ComboBox combo, int width)
        {
            if (InvokeRequired)
            {
                DummyDelegate handler = delegate {
                    setComboDropDownWidth(combo, width);
                };
                Invoke(handler);
                return;
            }

            combo.DropDownWidth = width;
        }

        protected void setCheckboxChecked(CheckBox checkBox, bool check)
        {
            if (InvokeRequired)
            {
                DummyDelegate handler = delegate {
                    setCheckboxChecked(checkBox, check);
                };
                Invoke(handler);
                return;
            }

            checkBox.Checked = check;
        }

        protected void setNavigatorSelectedIndex(KryptonNavigator navigator, int selectedIndex)
        {
            if (InvokeRequired)
            {
                DummyDelegate handler = delegate
                {
                    setNavigatorSelectedIndex(navigator, selectedIndex);
                };
                Invoke(handler);
                return;
            }

            navigator.SelectedIndex = selectedIndex;
        }

        protected void setTextboxText(TextBox textBox, string text)
        {
            if (InvokeRequired)
            {
                DummyDelegate handler = delegate {
                    setTextboxText(textBox, text);
                };
                Invoke(handler);
                return;
            }

            textBox.Text = text;
        }

        protected void setControlText(System.Windows.Forms.Control control, string text)
        {
            if (InvokeRequired)
            {
                DummyDelegate handler = delegate {
                    setControlText(control, text);
                };
                Invoke(handler);
                return;
            }

            control.Text = text;
        }

        protected void setLabelText(Label label, string text)
        {
            if (InvokeRequired)
            {
                DummyDelegate handler = delegate {
                    setLabelText(label, text);
                };
                Invoke(handler);
                return;
            }

            label.Text = text;
        }

        protected void setSliderValue(TrackBar slider, int value)
        {
            if (InvokeRequired)
            {
                DummyDelegate handler = delegate {
                    setSliderValue(slider, value);
                };
                Invoke(handler);
                return;
            }

            slider.Value = value;
        }

        protected void setValidatingIntTextBoxValue(ValidatingIntTextField textBox, int value)
        {
            if (InvokeRequired)
            {
                DummyDelegate handler = delegate {
                    setValidatingIntTextBoxValue(textBox, value);
                };
                Invoke(handler);
                return;
            }

            textBox.Value = value;
        }

        protected void setComboBoxBackground(ComboBox combo, Color color)
        {
            if (InvokeRequired)
            {
                DummyDelegate handler = delegate
                {
                    setComboBoxBackground(combo, color);
                };
                Invoke(handler);
                return;
            }
            
            // Only the first back colour of the active state's combo area is changed.
            combo.StateActive.ComboBox.Back.Color1 = color;
        }

        public DialogResult showAlertDialog(string title, string info, DeviceAlertForm.AlertType alertType)
        {
            // A return-typed delegate lets the dialog's result come back through Invoke, which
            // returns object and is cast back. The alert is modal and owned by this control, so
            // the calling thread waits until it is closed.
            if (InvokeRequired)
            {
                return (DialogResult)Invoke(new DelegateGetAlertResponse(showAlertDialog), new object[] { title, info, alertType });
            }

            DeviceAlertForm alert = new DeviceAlertForm(title, info, alertType);
            return alert.ShowDialog(this);
        }

        public DialogResult showPowerChangeConfirmDialog(String title, string msg, List<DeviceListItem> deviceList)
        {
            // Marshals the same way as showAlertDialog; the device list is handed to the dialog as
            // is.
            if (InvokeRequired)
                return (DialogResult)Invoke(new DelegateGetConfirmPowerChangeResponse(showPowerChangeConfirmDialog), new object[] { title, msg, deviceList });

            PowerChangeConfirmationDialog powerDialog = new PowerChangeConfirmationDialog(title,msg, deviceList);
            return powerDialog.ShowDialog(this);
        }

        protected void showCommunicationErrorAlert()
        {
            // Goes through showAlertDialog, so the caller blocks until the user closes the error
            // alert.
            String title = "Device Communication Error";
            String info = "PowerTool cannot communicate with one or more devices. " +
                          "Displayed information may be out of date until communication can be restored.";
            showAlertDialog(title, info, DeviceAlertForm.AlertType.eError);
        }
        #endregion

        /// <summary>
        /// Return-typed delegates that match the two dialog methods, so Invoke can carry their
        /// DialogResult back to a worker thread.
        /// </summary>
        private delegate DialogResult DelegateGetAlertResponse(string title, string info, DeviceAlertForm.AlertType alertType);
        private delegate DialogResult DelegateGetConfirmPowerChangeResponse(string title, string msg, List<DeviceListItem> devices);
    }

    

}
