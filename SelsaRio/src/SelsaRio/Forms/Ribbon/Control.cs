/*
 * Builds the ribbon panel that sets the input signal, the internal test pattern and the shutter
 * for every selected device at once. updateDisplay reads device data into the controls and
 * recomputes four enable flags, while UpdatingPanel is true. The UI event handlers ignore changes
 * made during that window and otherwise queue a threaded handler through ControlEventManager. Each
 * threaded handler sends the command to all devices through the DeviceManagerWrap singleton, then
 * records the new value in each device's data object. Reads and writes of controls are marshalled
 * to the UI thread with Invoke whenever InvokeRequired is true.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;

using DeviceManagerSDKWrap;
using DeviceManagerSDKWrap.Data;
using static DeviceManagerSDKWrap.ControlInterfaceWrap;
using System.Drawing;
using Data = DeviceManagerSDKWrap.Data;

namespace SelsaRio.Forms.Ribbon
{
    /// <summary>
    /// Ribbon panel holding two combo boxes and two checkboxes with their labels; device selection
    /// comes from the inherited m_deviceList.
    /// </summary>
    public class Control : DeviceTab
    {
        /// <summary>
        /// Desired enabled state of each group of controls. The setup and populate methods
        /// recompute these flags, and enableControl then applies them to the actual controls, so
        /// changing a flag alone has no visible effect until the enableControl block runs.
        /// </summary>
        private bool m_inputSignalComboEnabled = false;
        private bool m_testPatternComboEnabled = false;
        private bool m_testPatternCheckboxEnabled = false;
        private bool m_shutterCheckboxEnabled = false;

        private System.ComponentModel.IContainer components = null;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox chkTestPattern;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox cmbInputSignal;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox cmbTestPattern;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox chkShutter;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblShutter;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblTestPattern;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblInputSignal;

        /// <summary>
        /// UpdatingPanel stays true while the designer code sets initial values, so the change
        /// handlers wired there do not queue device commands.
        /// </summary>
        public Control()
        {
            UpdatingPanel = true;
            InitializeComponent();
            UpdatingPanel = false;
        }

        #region Override Methods
        /// <summary>
        /// All four flags get the same value, enable &amp;&amp; poweredOn. The test-pattern label
        /// is enabled if either the checkbox or the combo is enabled, so it stays lit while only
        /// the checkbox is usable.
        /// </summary>
        public override void enableControls(bool enable, bool poweredOn)
        {
            m_inputSignalComboEnabled = enable && poweredOn;
            m_testPatternCheckboxEnabled = enable && poweredOn;
            m_testPatternComboEnabled = enable && poweredOn;
            m_shutterCheckboxEnabled = enable && poweredOn;

            enableControl(lblInputSignal, true, m_inputSignalComboEnabled);
            enableControl(cmbInputSignal, true, m_inputSignalComboEnabled);
            enableControl(lblTestPattern, true, (m_testPatternComboEnabled || m_testPatternCheckboxEnabled));
            enableControl(cmbTestPattern, true, m_testPatternComboEnabled);
            enableControl(chkTestPattern, true, m_testPatternCheckboxEnabled);
            enableControl(lblShutter, true, m_shutterCheckboxEnabled);
            enableControl(chkShutter, true, m_shutterCheckboxEnabled);

            m_IsTestPatternCheckEnabled = enable && poweredOn;
            base.enableControls(enable, poweredOn);
        }

        /// <summary>
        /// Control changes made here are not sent to devices, because every UI handler returns
        /// early while UpdatingPanel is true. The whole panel is disabled first and is only
        /// re-enabled inside the two branches that reach enableControl(this, true, true). A single
        /// selected device that is not powered on therefore leaves the panel disabled.
        /// </summary>
        public override void updateDisplay(bool forceRefresh)
        {
            UpdatingPanel = true;
            enableControl(this, true, false);

            // Reset commands controls to defaults.
            setComboBoxBackground(cmbInputSignal, Constants.COMBO_DEFAULT_BACKGROUND);
            setComboBoxBackground(cmbTestPattern, Constants.COMBO_DEFAULT_BACKGROUND);

            // Single selection: the device's own values are shown. For a multiple selection, the
            // first device stands in for the group wherever the values are shared.
            if (m_deviceList.Count == 1)
            {
                if (m_deviceList[0].PowerStatus == ControlInterfaceWrap.PowerStatusEnum.ePoweredOn)
                {
                    DeviceListItem dev = m_deviceList[0];

                    // TestPatterns
                    TestPattern testPatternData = dev.TestPatternData;
                    // Test-pattern settings are refreshed before setupSingleDeviceSelected and
                    // before populatePowerControlTestPattern reads InternalTestPattern.
                    testPatternData.refresh(TestPattern.SETTINGS, forceRefresh);

                    // For a powered-on device this sets all four flags to true, and the sections
                    // below may then turn some of them off again.
                    setupSingleDeviceSelected(dev, forceRefresh);

                    // Input Signal
                    if (m_inputSignalComboEnabled)
                    {
                        Data.Control controlData = dev.ControlData;

                        if (controlData != null)
                        {
                            controlData.refresh(Data.Control.INPUTSIGNAL, forceRefresh);
                        }

                        if (forceRefresh)
                        {
                            // The combo items are rebuilt only on a forced refresh. Otherwise the
                            // existing items and selection are kept.
                            populatePowerControlInputChoices(dev, dev.InputSignalList, forceRefresh);
                        }
                    }

                    // TestPattern
                    if (m_testPatternCheckboxEnabled)
                    {
                        if (forceRefresh)
                        {
                            // May clear the test-pattern flags when the device reports the
                            // communication-error value, which skips the checkbox block below.
                            populatePowerControlTestPattern(testPatternData, m_deviceList[0].InternalTestPatternList);
                        }

                        // With test patterns off, the combo still shows the last pattern used
                        // (one-based lastTestPattern), or the first entry when lastTestPattern is
                        // -1, but it is disabled. Example: lastTestPattern 3 selects index 2.
                        if (!chkTestPattern.Checked)
                        {
                            if (dev.lastTestPattern == -1)
                            {
                                setComboSelectedIndex(cmbTestPattern, 0);
                            }
                            else
                            {
                                setComboSelectedIndex(cmbTestPattern, dev.lastTestPattern - 1);
                            }
                            m_testPatternComboEnabled = false;
                        }
                    }

                    // Shutter
                    if (m_shutterCheckboxEnabled)
                    {
                        Data.Control controlData = dev.ControlData;

                        if (controlData != null)
                        {
                            controlData.refresh(Data.Control.SHUTTER, forceRefresh);
                        }

                        if (forceRefresh)
                        {
                            populatePowerControlShutter(dev);
                        }
                    }

                    // Turn update lock off so that we can update the display correctlly.
                    enableControl(lblInputSignal, true, m_inputSignalComboEnabled);
                    enableControl(cmbInputSignal, true, m_inputSignalComboEnabled);
                    enableControl(lblTestPattern, true, (m_testPatternComboEnabled || m_testPatternCheckboxEnabled));
                    enableControl(cmbTestPattern, true, m_testPatternComboEnabled);
                    enableControl(chkTestPattern, true, m_testPatternCheckboxEnabled);
                    enableControl(lblShutter, true, m_shutterCheckboxEnabled);
                    enableControl(chkShutter, true, m_shutterCheckboxEnabled);
                    enableControl(this, true, true);
                }
            }
            else if (m_deviceList.Count > 0)
            {
                // Decides the flags from whether all devices are alive, powered on and share the
                // same input and test-pattern lists. If they are not, it disables everything
                // through enableControls.
                setupMultiDeviceSelected(forceRefresh);

                // Input Signal
                if (m_inputSignalComboEnabled)
                {
                    Data.Control controlData = m_deviceList[0].ControlData;

                    if (controlData != null)
                    {
                        controlData.refresh(Data.Control.INPUTSIGNAL, forceRefresh);
                    }

                    if (forceRefresh)
                    {
                        // The first device's current input is shown, which
                        // setupMultiDeviceSelected only allows when all input lists match.
                        populatePowerControlInputChoices(m_deviceList[0], m_deviceList[0].InputSignalList, forceRefresh);
                    }
                }

                // TestPatterns
                if (m_testPatternComboEnabled)
                {
                    if (forceRefresh)
                    {
                        populatePowerControlTestPattern(m_deviceList[0].TestPatternData, m_deviceList[0].InternalTestPatternList);
                    }

                    // TestPattern CheckBox preperations
                    if (isAnyTestPattern())
                    {
                        // TestPattern ComboBox we only want to check if the box cannot be set.
                        if (!isAllSameTestPattern())
                        {
                            // TestPattern Combo
                            setComboBoxBackground(cmbTestPattern, Constants.COMBO_MULTI_VALUES_BACKGROUND);
                        }

                        // TestPattern CheckBox 
                        setCheckboxChecked(chkTestPattern, true);
                        m_IsTestPatternCheckChecked = true;
                        m_testPatternComboEnabled = true;
                    }
                    else
                    {
                        // TestPattern
                        setComboSelectedIndex(cmbTestPattern, 0);
                        setCheckboxChecked(chkTestPattern, false);
                        m_IsTestPatternCheckChecked = false;
                        m_testPatternComboEnabled = false;
                    }
                }
                
                // Shutter
                if (m_shutterCheckboxEnabled && isAllDevicesPoweredOn())
                {
                    // The checkbox reflects the shutter state only when every device agrees. A
                    // mixed selection is shown unchecked.
                    if (isAllSameShutter())
                    {
                        Data.Control controlData = m_deviceList[0].ControlData;

                        if (controlData != null)
                        {
                            controlData.refresh(Data.Control.SHUTTER, forceRefresh);
                        }

                        if (forceRefresh)
                        {
                            populatePowerControlShutter(m_deviceList[0]);
                        }
                    }
                    else
                    {
                        // Unchecked here means mixed; it is not a reading of device state.
                        setCheckboxChecked(chkShutter, false);
                    }
                }

                // Turn update lock off so that we can update the display correctlly.
                enableControl(lblInputSignal, true, m_inputSignalComboEnabled);
                enableControl(cmbInputSignal, true, m_inputSignalComboEnabled);
                enableControl(lblTestPattern, true, (m_testPatternComboEnabled || m_testPatternCheckboxEnabled));
                enableControl(cmbTestPattern, true, m_testPatternComboEnabled);
                enableControl(chkTestPattern, true, m_testPatternCheckboxEnabled);
                enableControl(lblShutter, true, m_shutterCheckboxEnabled);
                enableControl(chkShutter, true, m_shutterCheckboxEnabled);
                enableControl(this, true, true);
            }
            else
            {
                // No selection: everything is disabled, including through the base class's
                // enableControls.
                enableControls(false, false);
            }
            UpdatingPanel = false;

            // The base update runs after UpdatingPanel is cleared.
            base.updateDisplay(forceRefresh);
        }
        #endregion

        #region Utility Methods

        // Reconfigure Region for device
        private void setupSingleDeviceSelected(DeviceListItem device, bool forceRefresh)
        {
            // Acts only when the device answers isAlive(false). During the power-up and power-down
            // transitions nothing changes, so the flags keep their prior values.
            DummyDelegate del = null;
            DeviceWrap selectedDevice = device.Device;

            if (device.isAlive(false))
            {
                ControlInterfaceWrap.PowerStatusEnum powerStatus = device.PowerStatus;

                switch (powerStatus)
                {
                    case ControlInterfaceWrap.PowerStatusEnum.eTransitionToOn:
                    case ControlInterfaceWrap.PowerStatusEnum.eTransitionToOff:
                        break;

                    case ControlInterfaceWrap.PowerStatusEnum.ePoweredOff:
                        setupPowerOffMode(forceRefresh);
                        break;

                    case ControlInterfaceWrap.PowerStatusEnum.ePoweredOn:
                        // Setting the flags and the combo selection must happen on the UI thread,
                        // so off-thread calls are marshalled with a blocking Invoke.
                        if (InvokeRequired)
                        {
                            if (del == null)
                            {
                                del = delegate { setupSingleProjectorPowerOnMode(device); };
                            }
                            Invoke(del);
                        }
                        else
                        {
                            setupSingleProjectorPowerOnMode(device);
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// The input combo is enabled only when every device reports an identical input list. When
        /// those lists match but the current inputs differ, checkMainActiveSignals is consulted
        /// first. The shutter checkbox is enabled whenever all devices are alive and powered on.
        /// </summary>
        private void setupMultiDeviceSelected(bool forceRefresh)
        {
            if (isAllAlive() && isAllDevicesPoweredOn())
            {
                if (isSameInputList())
                {
                    if (!isAllSameInputSignal())
                    {
                        checkMainActiveSignals(forceRefresh);
                    }
                    m_inputSignalComboEnabled = true;
                }
                else
                {
                    m_inputSignalComboEnabled = false;
                }

                if (isSameTestPatternList())
                {
                    m_testPatternComboEnabled = true;
                    m_testPatternCheckboxEnabled = true;
                }
                else
                {
                    m_testPatternComboEnabled = false;
                    m_testPatternCheckboxEnabled = false;
                }
                m_shutterCheckboxEnabled = true;
            }
            else
            {
                enableControls(false, false);
            }
        }

        /// <summary>
        /// Enables every control for a powered-on single device and resets the pattern combo to its
        /// first entry when it has items.
        /// </summary>
        private void setupSingleProjectorPowerOnMode(DeviceListItem device)
        {
            m_inputSignalComboEnabled = true;
            m_testPatternComboEnabled = true;
            m_testPatternCheckboxEnabled = true;
            m_shutterCheckboxEnabled = true;
            if (cmbTestPattern.Items.Count > 0)
            {
                cmbTestPattern.SelectedIndex = 0;
            }
            m_IsTestPatternCheckEnabled = true;
        }

        /// <summary>
        /// A powered-off device only gets checkMainActiveSignals.
        /// </summary>
        private void setupPowerOffMode(bool forceRefresh)
        {
            checkMainActiveSignals(forceRefresh);
        }

        /// <summary>
        /// Rebuilds the pattern list, sizes the drop-down to fit the widest entry, and sets the
        /// flags, checkbox and selection from the device's InternalTestPattern. The value -1 stands
        /// for the communication-error value; 0 means off, and a value above 0 is a one-based
        /// pattern number.
        /// </summary>
        private void populatePowerControlTestPattern(TestPattern testPatternData, List<String> testPatterns)
        {
            DummyDelegate del = null;

            // Re-enters itself on the UI thread through Invoke, so the else branch always runs
            // there.
            if (InvokeRequired)
            {
                if (del == null)
                {
                    del = delegate { populatePowerControlTestPattern(testPatternData, testPatterns); };
                }
                Invoke(del);
            }
            else
            {
                if (testPatternData != null)
                {
                    cmbTestPattern.Items.Clear();
                    // The text is measured with the input-signal combo's graphics but the pattern
                    // combo's font.
                    Graphics graphics = cmbInputSignal.CreateGraphics();

                    /// Please note that the testPatterns are a list of internal patterns.
                    /// The internal patterns do not start from 0, but from 1.
                    int maxLength = 0;

                    foreach (String str in testPatterns)
                    {
                        cmbTestPattern.Items.Add(str);

                        // We need to perform a try-catch here in the rare event that when we switch from one projector to another, the message below is still on,
                        // but instead of a string it's a -3.
                        int tempLength = 0;
                        try
                        {
                            tempLength = (int)graphics.MeasureString(str, cmbTestPattern.ComboBox.Font).Width;
                        }
                        catch (Exception)
                        {
                            // Fallback estimate of 6 pixels per character, so a 10-character entry
                            // counts as 60.
                            tempLength = str.Length * 6;
                        }
                        if (tempLength > maxLength)
                        {
                            maxLength = tempLength;
                        }
                    }
                    graphics.Dispose();

                    // Adds 10 pixels of padding to the widest measured entry. For example, a
                    // widest entry of 100 gives a drop-down width of 110.
                    setComboDropDownWidth(cmbTestPattern, maxLength + 10);

                    // On a communication error, all test-pattern controls are disabled and the
                    // checkbox and selection are left as they were.
                    if (testPatternData.InternalTestPattern.Value == DeviceManagerSDKWrap.Constants.COMMUNICATION_NUMBER_ERROR)
                    {
                        m_testPatternCheckboxEnabled = false;
                        m_testPatternComboEnabled = false;
                        m_IsTestPatternCheckEnabled = false;
                    }
                    else
                    {
                        m_testPatternCheckboxEnabled = true;
                        m_testPatternComboEnabled = true;
                        m_IsTestPatternCheckEnabled = true;

                        if (testPatternData.InternalTestPattern.Value == 0)
                        {
                            m_testPatternComboEnabled = false;
                            setCheckboxChecked(chkTestPattern, false);
                        }
                        else if (testPatternData.InternalTestPattern.Value > 0)
                        {
                            m_testPatternComboEnabled = true;
                            setCheckboxChecked(chkTestPattern, true);
                            int patternNumber = testPatternData.InternalTestPattern.Value;

                            /// Mobius ITPs are a bit weird, the range of valid values are between 11-14 but with widely space numbers (ie. not all numbers are defined).  
                            /// On the other hand, our internal test pattern dropbox is contigous (ie. no holes).  Because of this we need 
                            /// to check if the ITP is a Mobius ITP, and convert it appropriately.
                            if (m_deviceList[0].isMobius() || m_deviceList[0].isWild())
                            {
                                if (patternNumber >= 11)
                                {
                                    patternNumber = convertMobiusITPToIndex(patternNumber);
                                }
                            }
                            // Pattern numbers are one-based and combo indices are zero-based, so
                            // value 4 selects index 3.
                            setComboSelectedIndex(cmbTestPattern, patternNumber - 1);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the input list and selects the device's current input. On the
        /// communication-error value it returns before clearing anything, so the old items and
        /// selection remain.
        /// </summary>
        private void populatePowerControlInputChoices(DeviceListItem device, List<String> inputSignals, bool forceRefresh)
        {
            DummyDelegate del = null;

            // Same pattern as the test-pattern populate: it runs itself on the UI thread and
            // blocks the caller.
            if (InvokeRequired)
            {
                if (del == null)
                {
                    del = delegate { populatePowerControlInputChoices(device, inputSignals, forceRefresh); };
                }
                Invoke(del);
            }
            else
            {
                Data.Control controlData = device.ControlData;

                if (controlData != null)
                {
                    if (controlData.InputSignal.Value == DeviceManagerSDKWrap.Constants.COMMUNICATION_NUMBER_ERROR)
                    {
                        return;
                    }

                    cmbInputSignal.Items.Clear();
                    Graphics graphics = cmbInputSignal.CreateGraphics();

                    int maxLength = 0;
                    foreach (String str in inputSignals)
                    {
                        cmbInputSignal.Items.Add(str);

                        // We need to perform a try-catch here in the rare event that when we switch from one projector to another, the message below is still on,
                        // but instead of a string it's a -3
                        int tempLength = 0;
                        try
                        {
                            tempLength = (int)graphics.MeasureString(str, cmbInputSignal.ComboBox.Font).Width;
                        }
                        catch (Exception)
                        {
                            tempLength = str.Length * 6;
                        }

                        if (tempLength > maxLength)
                        {
                            maxLength = tempLength;
                        }
                    }
                    graphics.Dispose();
                    setComboDropDownWidth(cmbInputSignal, maxLength + 10);

                    // Special cases for Komodos and Hitachis.
                    if (device.isHitachi())
                    {
                        setComboSelectedIndex(cmbInputSignal, controlData.InputSignal.Value);
                        return;
                    }
                    else if (device.isKomodo())
                    {
                        setComboSelectedIndex(cmbInputSignal, controlData.InputSignal.Value - 1);
                        return;
                    }

                    // We've tried everything else, brute force.
                    String numberStr = Convert.ToString(controlData.InputSignal.Value);

                    for (int i = 0; i < cmbInputSignal.Items.Count; ++i)
                    {
                        String option = (String)cmbInputSignal.Items[i];
                        if (option.StartsWith(numberStr))
                        {
                            setComboSelectedIndex(cmbInputSignal, i);
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Leaves the checkbox untouched on the communication-error value. It is checked for any
        /// value other than OFF, but its text reads "Closed" only for exactly ON and "Open"
        /// otherwise.
        /// </summary>
        private void populatePowerControlShutter(DeviceListItem device)
        {
            Data.Control controlData = device.ControlData;

            if (controlData != null)
            {
                if (controlData.Shutter.Value == DeviceManagerSDKWrap.Constants.COMMUNICATION_NUMBER_ERROR)
                {
                    return;
                }

                setCheckboxChecked(chkShutter, (controlData.Shutter.Value != (int)ControlInterfaceWrap.Shutter.OFF));
                setControlText(chkShutter, (controlData.Shutter.Value == (int)ControlInterfaceWrap.Shutter.ON ? "Closed" : "Open"));
            }
        }

        // check to see if all selected devices have the same shutter setting.

        #region Check Methods
        private bool isAllSameShutter()
        {
            int shutterValue = int.MaxValue;

            foreach (DeviceListItem dev in m_deviceList)
            {
                Data.Control controlData = dev.ControlData;
                if (controlData != null)
                {
                    // Uses a non-forced refresh, so cached values may be compared.
                    controlData.refresh(Data.Control.SHUTTER, false);
                    if (shutterValue == int.MaxValue)
                    {
                        shutterValue = controlData.Shutter.Value;
                    }
                    else
                        if (controlData.Shutter.Value != shutterValue)
                        {
                            return false;
                        }
                }
            }
            return true;
        }

        /// <summary>
        /// Returns false only when both the picture-in-picture input and the main input are
        /// component or S-video and they differ. Example: picture-in-picture on component with main
        /// on S-video is refused, while main on any other input is allowed. A dialog is shown only
        /// when showWarning is true.
        /// </summary>
        private bool isAbleToSwitchInput(int pipInputSignal, int mainInputSignal, bool showWarning)
        {
            if (pipInputSignal == DeviceManagerSDKWrap.Constants.INPUT_SIGNAL_COMPONENT || pipInputSignal == DeviceManagerSDKWrap.Constants.INPUT_SIGNAL_SVID)
            {
                if (mainInputSignal == DeviceManagerSDKWrap.Constants.INPUT_SIGNAL_COMPONENT || mainInputSignal == DeviceManagerSDKWrap.Constants.INPUT_SIGNAL_SVID)
                {
                    if (pipInputSignal != mainInputSignal)
                    {
                        // Cannot display the picture. Inputs conflict.
                        if (showWarning)
                        {
                            DeviceAlertForm warning = new DeviceAlertForm("Main Source Input Signal",
                                "The selected input cannot be displayed because of a"
                                + "\nresource conflict with the picture in picture source."
                                + "\n"
                                + "\nSelect a different input or disable picture in picture.",
                                DeviceAlertForm.AlertType.eWarning);
                            warning.ShowDialog(this);
                        }
                        return false;
                    }
                }
            }
            return true;
        }

        // Checks to see if all selected devices have the same input list.
        private bool isSameInputList()
        {
            List<String> deviceInputList = m_deviceList[0].InputSignalList;
            for (int i = 1; i < m_deviceList.Count; i++)
            {
                List<String> compareInputList = m_deviceList[i].InputSignalList;

                if (compareInputList.Count != deviceInputList.Count)
                {
                    return false;
                }

                for (int j = 0; j < compareInputList.Count; j++)
                {
                    if (compareInputList[j].CompareTo(deviceInputList[j]) != 0)
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Same element-by-element comparison as isSameInputList, applied to the internal
        /// test-pattern lists.
        /// </summary>
        private bool isSameTestPatternList()
        {
            List<String> deviceInternalTestPatternList = m_deviceList[0].InternalTestPatternList;
            for (int i = 1; i < m_deviceList.Count; i++)
            {
                List<String> compareInternalTestPatternList = m_deviceList[i].InternalTestPatternList;

                if (compareInternalTestPatternList.Count != deviceInternalTestPatternList.Count)
                {
                    return false;
                }

                for (int j = 0; j < compareInternalTestPatternList.Count; j++)
                {
                    if (compareInternalTestPatternList[j].CompareTo(deviceInternalTestPatternList[j]) != 0)
                    {
                        return false;
                    }
                }
            }
            return true;
        }
        #endregion

        // Hitachi projectors fade the lamp when we turn off the test pattern, so we employ
        // a hack here to get around that.  
        private void setupHitachiTestPatternControls()
        {
            m_testPatternCheckboxEnabled = m_testPatternComboEnabled = true;
            foreach (DeviceListItem device in m_deviceList)
            {
                device.TestPatternData.refresh(TestPattern.SETTINGS, true);
                if (device.TestPatternData.InternalTestPattern.Value == DeviceManagerSDKWrap.Constants.COMMUNICATION_NUMBER_ERROR)
                {
                    m_testPatternCheckboxEnabled = false;
                    m_testPatternComboEnabled = false;
                    break;
                }
                else if (device.TestPatternData.InternalTestPattern.Value == 0)
                {
                    m_testPatternComboEnabled = false;
                    break;
                }
            }

            enableControl(cmbTestPattern, true, m_testPatternComboEnabled);
            enableControl(chkTestPattern, true, m_testPatternCheckboxEnabled);
        }
        #endregion

        #region Controls Events
        /// <summary>
        /// Programmatic changes during updateDisplay are ignored. User changes are handed to
        /// ControlEventManager, which runs the threaded handler.
        /// </summary>
        private void chkShutter_CheckedChanged(object sender, EventArgs e)
        {
            if (!UpdatingPanel)
            {
                ControlEventManager.addCheckChangedEvent(chkShutter_CheckedChanged_ThreadedHandler, this, sender, e);
            }
        }

        /// <summary>
        /// Checked sends Shutter.ON, shown as "Closed", to all devices through the singleton. The
        /// same value is then stored as the initial value in each device's data so later reads
        /// match without a refresh.
        /// </summary>
        private void chkShutter_CheckedChanged_ThreadedHandler(object sender, EventArgs e)
        {
            // Get all devices on this tab
            if (chkShutter.Checked)
            {
                DeviceManagerWrap.getInstance().setShutter((uint)ControlInterfaceWrap.Shutter.ON);
            }
            else
            {
                DeviceManagerWrap.getInstance().setShutter((uint)ControlInterfaceWrap.Shutter.OFF);
            }
            foreach (DeviceListItem dev in m_deviceList)
            {
                Data.Control controlData = dev.ControlData;

                if (controlData != null)
                {
                    controlData.Shutter.setInitialValue(chkShutter.Checked ? (int)ControlInterfaceWrap.Shutter.ON : (int)ControlInterfaceWrap.Shutter.OFF);
                    setControlText(chkShutter, (chkShutter.Checked ? "Closed" : "Open"));
                }
            }
        }

        private void chkTestPattern_CheckedChanged(object sender, EventArgs e)
        {
            if (!UpdatingPanel)
            {
                ControlEventManager.addCheckChangedEvent(chkTestPattern_CheckedChanged_ThreadedHandler, this, sender, e);
            }
        }

        /// <summary>
        /// The combo is enabled only while test patterns are on. A missing selection (-1) is
        /// treated as the first pattern, so checking the box with no selection sends pattern 1.
        /// </summary>
        private void chkTestPattern_CheckedChanged_ThreadedHandler(object sender, EventArgs e)
        {
            setComboBoxBackground(cmbTestPattern, Constants.COMBO_DEFAULT_BACKGROUND);

            m_testPatternComboEnabled = chkTestPattern.Checked;
            enableControl(cmbTestPattern, true, chkTestPattern.Checked);

            int selectedIndex = 0;

            DummyDelegate del = null;
            if (cmbTestPattern.InvokeRequired)
            {
                if (del == null)
                {
                    del = delegate { selectedIndex = cmbTestPattern.SelectedIndex; };
                }
                cmbTestPattern.Invoke(del);
            }
            else
            {
                selectedIndex = cmbTestPattern.SelectedIndex;
            }

            if (selectedIndex == -1)
            {
                selectedIndex = 0;
            }

            if (chkTestPattern.Checked)
            {
                // Combo index to one-based pattern number: index 3 sends 4.
                DeviceManagerWrap.getInstance().setInternalTestPattern(selectedIndex + 1);
            }
            else
            {
                // Turn off test patterns.
                DeviceManagerWrap.getInstance().setInternalTestPattern(0);
            }

            foreach (DeviceListItem dev in m_deviceList)
            {
                TestPattern testPatternData = dev.TestPatternData;
                if (testPatternData != null)
                {
                    if (chkTestPattern.Checked)
                    {
                        testPatternData.InternalTestPattern.Value = selectedIndex + 1;
                    }
                    else
                    {
                        // Turn off test patterns.
                        testPatternData.InternalTestPattern.Value = 0;
                    }
                }
            }
            // The final enabled state of the combo follows isAnyTestPattern() after the device
            // data has been updated above.
            enableControl(cmbTestPattern, true, isAnyTestPattern());
        }

        private void cmbTestPattern_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!UpdatingPanel)
            {
                ControlEventManager.addComboChangedEvent(cmbTestPattern_SelectedIndexChanged_ThreadedHandler, this, sender, e);
            }
        }

        /// <summary>
        /// Sends the selected pattern to all devices and stores it as each device's initial value.
        /// The background reset clears any multi-value highlight from updateDisplay.
        /// </summary>
        private void cmbTestPattern_SelectedIndexChanged_ThreadedHandler(object sender, EventArgs e)
        {
            setComboBoxBackground(cmbTestPattern, Constants.COMBO_DEFAULT_BACKGROUND);

            int selectedIndex = 0;

            DummyDelegate del = null;
            if (cmbTestPattern.InvokeRequired)
            {
                if (del == null)
                {
                    del = delegate { selectedIndex = cmbTestPattern.SelectedIndex; };
                }
                cmbTestPattern.Invoke(del);
            }
            else
            {
                selectedIndex = cmbTestPattern.SelectedIndex;
            }

            /// Mobius ITPs are a bit weird, the range of valid values are between 11-14 but with widely space numbers (ie. not all numbers are defined).  
            /// On the other hand, our internal test pattern dropbox is contigous (ie. no holes).  Because of this we need 
            /// to check if the ITP is a Mobius ITP, and convert it appropriately.
            if (m_deviceList[0].isMobius() || m_deviceList[0].isWild())
            {
                // Traced through convertIndexToMobiusITP and the +1 below: index 8 sends 11, index
                // 9 sends 12 and index 10 sends 14. Any index above 10 converts to 0 and sends 1.
                if (selectedIndex >= 8)
                {
                    selectedIndex = convertIndexToMobiusITP(selectedIndex);
                }
            }

            DeviceManagerWrap.getInstance().setInternalTestPattern(selectedIndex + 1);
            foreach (DeviceListItem dev in m_deviceList)
            {
                TestPattern testPatternData = dev.TestPatternData;
                if (testPatternData != null)
                {
                    testPatternData.InternalTestPattern.setInitialValue(selectedIndex + 1);
                }
            }
        }

        private void cmbInputSignal_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!UpdatingPanel)
            {
                ControlEventManager.addComboChangedEvent(cmbInputSignal_SelectedIndexChanged_ThreadedHandler, this, sender, e);
            }
        }

        /// <summary>
        /// The selection is read on the UI thread. mainInputSignal is one-based for the
        /// picture-in-picture check, while the device command and stored value use the zero-based
        /// index. Example: index 2 gives mainInputSignal 3 and sends ordinal 2.
        /// </summary>
        private void cmbInputSignal_SelectedIndexChanged_ThreadedHandler(object sender, EventArgs e)
        {
            int mainInputSignal = 0;
            string inputSelected = "";

            DummyDelegate del = null;
            if (this.InvokeRequired)
            {
                if (del == null)
                {
                    del = delegate { mainInputSignal = cmbInputSignal.SelectedIndex + 1; inputSelected = cmbInputSignal.SelectedItem as string; };
                }
                this.Invoke(del);
            }
            else
            {
                mainInputSignal = cmbInputSignal.SelectedIndex + 1;
                inputSelected = cmbInputSignal.SelectedItem as string;
            }

            // Change the undlying atoms to all match the change.
            DeviceManagerWrap.getInstance().setInputOrdinal(mainInputSignal - 1);

            bool showWarning = true;

            foreach (DeviceListItem dev in m_deviceList)
            {
                Data.Control controlData = dev.ControlData;
                Data.PIP pipData = dev.PIPData;
                TestPattern testPatternData = dev.TestPatternData;

                if (controlData != null)
                {
                    if (pipData != null)
                    {
                        // Picture-in-picture state and input are refreshed without forcing before
                        // they are compared with the new main input.
                        pipData.refresh(Data.PIP.PICTUREINPICTURE | Data.PIP.INPUT_SIGNAL, false);
                        if (pipData.PictureInPicture.Value == (int)ControlInterfaceWrap.PictureInPicture.ON)
                        {
                            bool ableToSwitch = isAbleToSwitchInput(pipData.InputSignal.Value, mainInputSignal, showWarning);
                            showWarning = showWarning && ableToSwitch;
                        }
                    }

                    controlData.InputSignal.setInitialValue(mainInputSignal - 1);
                }
                if (testPatternData != null)
                {
                    // Changing the input turns test patterns off in each device's data and resets
                    // the pattern controls to the first entry, unchecked. The updates made here
                    // are ignored by the event handlers only while UpdatingPanel is true.
                    testPatternData.InternalTestPattern.setInitialValue(0);
                    bool wasUpdating = UpdatingPanel;
                    UpdatingPanel = true;
                    setComboSelectedIndex(cmbTestPattern, 0);
                    setCheckboxChecked(chkTestPattern, false);
                    UpdatingPanel = wasUpdating;
                }
            }

            setComboBoxBackground(cmbInputSignal, Constants.COMBO_DEFAULT_BACKGROUND);
            // Redraws the parent tab with the new input before the device-specific pause below.
            ParentTab.updateDisplay(false); // only update common controls tab to update to the new input, don't need the other tabs such as 3d tab
            // For the special device kind, both pattern controls are disabled and the calling
            // thread blocks for 4000 ms. setupHitachiTestPatternControls then re-reads the pattern
            // state.
            if (m_deviceList[0].isHitachi())
            {
                enableControl(cmbTestPattern, true, false);
                enableControl(chkTestPattern, true, false);

                // Give the device time to finish switching
                Thread.Sleep(4000);

                setupHitachiTestPatternControls();
            }
        }

        #region Test Pattern conversion functions

        /// <summary>
        /// Converts an index from the internal test pattern dropbox into
        /// a value required for Mobius projectors.  Because Mobius ITPs 
        /// are a bit funny, we need to eliminate the holes.  This function
        /// accomplishes that.
        /// </summary>
        /// <param name="index">index from the ITP combo box</param>
        /// <returns></returns>
        private int convertIndexToMobiusITP(int index)
        {
            if (index == 8)
            {
                return 10;
            }
            else if (index == 9)
            {
                return 11;
            }
            else if (index == 10)
            {
                return 13;
            }
            return 0;
        }

        /// <summary>
        /// Converts a Mobius ITP into something we can use for our
        /// index into the ITP combo box.  Because Mobius ITPs
        /// are a bit funny, we need to eliminate the holes.  This function
        /// accomplishes that.
        /// </summary>
        /// <param name="itp">Mobius direct ITP</param>
        /// <returns></returns>
        private int convertMobiusITPToIndex(int itp)
        {
            if (itp == 11)
            {
                return 9;
            }
            else if (itp == 12)
            {
                return 10;
            }
            else if (itp == 14)
            {
                return 11;
            }
            return 0;
        }

        #endregion

        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Disposes the designer component container, when one exists, before the base class
        /// disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout code. Every control starts disabled until enableControls or
        /// updateDisplay enables it, and the four change handlers are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.chkTestPattern = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.cmbInputSignal = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.cmbTestPattern = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.chkShutter = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.lblShutter = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.lblTestPattern = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.lblInputSignal = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.SuspendLayout();
            // 
            // chkTestPattern
            // 
            this.chkTestPattern.Enabled = false;
            this.chkTestPattern.Location = new System.Drawing.Point(169, 26);
            this.chkTestPattern.Name = "chkTestPattern";
            this.chkTestPattern.Size = new System.Drawing.Size(66, 23);
            this.chkTestPattern.TabIndex = 25;
            this.chkTestPattern.Values.Text = "Enable";
            this.chkTestPattern.CheckedChanged += new System.EventHandler(this.chkTestPattern_CheckedChanged);
            // 
            // cmbInputSignal
            // 
            this.cmbInputSignal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbInputSignal.DropDownWidth = 115;
            this.cmbInputSignal.Enabled = false;
            this.cmbInputSignal.Location = new System.Drawing.Point(83, 0);
            this.cmbInputSignal.Margin = new System.Windows.Forms.Padding(0);
            this.cmbInputSignal.Name = "cmbInputSignal";
            this.cmbInputSignal.Size = new System.Drawing.Size(80, 26);
            this.cmbInputSignal.TabIndex = 24;
            this.cmbInputSignal.SelectedIndexChanged += new System.EventHandler(this.cmbInputSignal_SelectedIndexChanged);
            // 
            // cmbTestPattern
            // 
            this.cmbTestPattern.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTestPattern.DropDownWidth = 115;
            this.cmbTestPattern.Enabled = false;
            this.cmbTestPattern.Location = new System.Drawing.Point(83, 26);
            this.cmbTestPattern.Name = "cmbTestPattern";
            this.cmbTestPattern.Size = new System.Drawing.Size(80, 26);
            this.cmbTestPattern.TabIndex = 23;
            this.cmbTestPattern.SelectedIndexChanged += new System.EventHandler(this.cmbTestPattern_SelectedIndexChanged);
            // 
            // chkShutter
            // 
            this.chkShutter.Enabled = false;
            this.chkShutter.Location = new System.Drawing.Point(83, 48);
            this.chkShutter.Name = "chkShutter";
            this.chkShutter.Size = new System.Drawing.Size(67, 23);
            this.chkShutter.TabIndex = 22;
            this.chkShutter.Values.Text = "Closed";
            this.chkShutter.CheckedChanged += new System.EventHandler(this.chkShutter_CheckedChanged);
            // 
            // lblShutter
            // 
            this.lblShutter.Enabled = false;
            this.lblShutter.Location = new System.Drawing.Point(24, 48);
            this.lblShutter.Name = "lblShutter";
            this.lblShutter.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblShutter.Size = new System.Drawing.Size(61, 23);
            this.lblShutter.TabIndex = 21;
            this.lblShutter.Values.Text = "Shutter:";
            // 
            // lblTestPattern
            // 
            this.lblTestPattern.Enabled = false;
            this.lblTestPattern.Location = new System.Drawing.Point(-5, 29);
            this.lblTestPattern.Name = "lblTestPattern";
            this.lblTestPattern.Size = new System.Drawing.Size(90, 23);
            this.lblTestPattern.TabIndex = 20;
            this.lblTestPattern.Values.Text = "Test Pattern:";
            // 
            // lblInputSignal
            // 
            this.lblInputSignal.Enabled = false;
            this.lblInputSignal.Location = new System.Drawing.Point(-5, 0);
            this.lblInputSignal.Name = "lblInputSignal";
            this.lblInputSignal.Size = new System.Drawing.Size(90, 23);
            this.lblInputSignal.TabIndex = 19;
            this.lblInputSignal.Values.Text = "Input Signal:";
            // 
            // Control
            // 
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.chkTestPattern);
            this.Controls.Add(this.cmbInputSignal);
            this.Controls.Add(this.cmbTestPattern);
            this.Controls.Add(this.chkShutter);
            this.Controls.Add(this.lblShutter);
            this.Controls.Add(this.lblTestPattern);
            this.Controls.Add(this.lblInputSignal);
            this.Name = "Control";
            this.Size = new System.Drawing.Size(238, 73);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
