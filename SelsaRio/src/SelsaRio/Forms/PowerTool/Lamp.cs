/*
 * Lamp tab that reads lamp settings from one or more selected projectors, shows them in combos,
 * sliders and range bars, and writes the user's changes back through each device's LampData.
 * updateDisplay is the entry point. It filters the selection with getDevicesWithLamps and
 * refreshes every lamp. For one device it binds the sliders straight to that lamp's values and
 * fills the history tables. For several devices it computes shared values or min–max spans and
 * stores the outcome in the m_multiDevice* flags, which displayRequiredControls and
 * displayRequiredApertureControls read afterwards. Combo, slider and bar events write to every
 * selected lamp, force a refresh and re-run the same setup path, while the inherited UpdatingPanel
 * flag makes the handlers ignore control changes the code makes itself.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SelsaRio;
using DeviceManagerSDKWrap;
using System.Linq;
using DeviceManagerSDKWrap.Data;
using ComponentFactory.Krypton.Toolkit;

using SelsaRio.Forms.PowerTool.SubTabs;
using System.Drawing;

namespace SelsaRio.Forms.PowerTool
{
    public partial class Lamp : DeviceTab
    {
        /// <summary>
        /// The multi-device flags below are written by setupMultiDevicesSelected and
        /// setupMultiDevicesSelectedAperture and only read later by the display methods, so the
        /// setup methods must run first on every refresh. For each setting at most one of the
        /// slider flag and the bar flag is true: the slider means all lamps share one value, and
        /// the bar means they share a range but differ in value.
        /// </summary>
        private bool m_multiDevicePowerSliderEnabled;			//do we have a multi slider enabled
        private bool m_multiDeviceIntensitySliderEnabled;
        private bool m_multiDeviceApertureSliderEnabled;
        private bool m_multiDevicePowerBarEnabled;
        private bool m_multiDeviceIntensityBarEnabled;
        /// <summary>
        /// Written as a side effect of isAllMobiusSameApertureControlType, which stores the first
        /// device's ApertureControlType here; -1 means it has not been set since construction.
        /// </summary>
        private int m_multiDeviceApertureControlType = -1;     //are all the selected mobius' set to the same aperture type
        /// <summary>
        /// Set from isAllKomodoApertureEnabled; when true it bypasses every early exit in
        /// setupMultiDevicesSelectedAperture and forces the shared aperture slider.
        /// </summary>
        private bool m_multiKomdoApertureEnabled;
        private bool m_multiDeviceApertureBarEnabled;
        private bool m_allKomodoApertureValuesSame;
        /// <summary>
        /// Both history flags are set by populateSingleDeviceLampHistory to whether any row was
        /// added under the header for that block, and displayRequiredControls passes them as the
        /// last argument for each history table.
        /// </summary>
        private bool m_showLamp1History;
        private bool m_showLamp2History;

        /// <summary>
        /// Indices are captured in the SelectedIndexChanged handlers before the UpdatingPanel
        /// check, so the queued threaded handlers read the choice from these fields rather than
        /// from the combos.
        /// </summary>
        private int m_modeComboSelectedIndex = -1;
        /// <summary>
        /// Last lamp mode known to be accepted; if a lamp reports a different mode after a write,
        /// the mode handler rolls the combo and LampData back to this index.
        /// </summary>
        private int m_modeComboPreviousSelectedIndex = -1;
        private int m_apertureComboSelectedIndex = -1;
        private int m_apertureModeSelectedIndex = -1;

        /// <summary>
        /// Shared values exist only when several lamps have an identical setting. A null value
        /// means that setting has no shared slider for the current selection, and
        /// sliderControlsCallback then skips it.
        /// </summary>
        private DeviceManagerSDKWrap.Data.IntValue m_multiPowerValue;
        private DeviceManagerSDKWrap.Data.IntValue m_multiIntensityValue;
        private DeviceManagerSDKWrap.Data.IntValue m_multiApertureValue;

        public Lamp()
        {
            // The item order added below is also the value order. setComboSelectedIndex is given
            // the device's LampMode, ApertureControlType and DynamicIrisMode values as indices,
            // and the handlers write SelectedIndex back as the value, so LampMode 1 selects and
            // sends "Intensity".
            InitializeComponent();
            //Updating panel so that event listeners don't munge anything up
            UpdatingPanel = true;

            //set up initial lamp mode combo box here
            modeChoices.Items.Add("Max Brightness");
            modeChoices.Items.Add("Intensity");
            modeChoices.Items.Add("Power");


            //set up aperture control combo box
            apertureControlChoices.Items.Add("Off");
            apertureControlChoices.Items.Add("Manual");
            apertureControlChoices.Items.Add("Per Channel");

            //dynamic iris mode
            cmbApertureMode.Items.Add("Off");
            cmbApertureMode.Items.Add("Manual");
            cmbApertureMode.Items.Add("Dynamic");

            // All three sliders share sliderControlsCallback. For one device it pushes the lamp's
            // current settings; for several it uses the Updated flags on the shared values to work
            // out which value moved.
            powerControl.Callback                 = new IntValueControl.IntValueChangedCallback(sliderControlsCallback);
            intensityControl.Callback          = new IntValueControl.IntValueChangedCallback(sliderControlsCallback);
            apertureControl.Callback  = new IntValueControl.IntValueChangedCallback(sliderControlsCallback);

            //Done with initialization
            UpdatingPanel = false;
        }


        public override void updateDisplay(bool forceRefresh)
        {
            // Both combos return to the default background first, so a mixed-value tint from an
            // earlier multi-device selection does not stay after the selection changes; the
            // display methods tint them again when needed.
            setComboBoxBackground(modeChoices, Constants.COMBO_DEFAULT_BACKGROUND);
            setComboBoxBackground(apertureControlChoices, Constants.COMBO_DEFAULT_BACKGROUND);
            // Raised for the whole refresh so the combo selections made below are not taken as
            // user edits. It is lowered again at the end on every path.
            UpdatingPanel = true;
            //Does it have a lamp??

            if (isAllAlive() && isAllDevicesPoweredOn())
            {
                // Only devices whose LampData exists and reports its interface available count;
                // the list size picks the single, multi or empty layout.
                List<DeviceListItem> devicesWithLamps = getDevicesWithLamps();

                if (devicesWithLamps.Count == 1) //Single lamp selected
                {
                    //kick off our enabled settings refresh
                    DeviceManagerSDKWrap.Data.Lamp lampData = devicesWithLamps[0].LampData;
                    // A single refresh fetches enabled flags, settings and lamp history. The
                    // grouping argument is true only for devices not on a serial connection. A
                    // null LampData or a false result takes the error branch.
                    if (lampData != null && lampData.refresh(DeviceManagerSDKWrap.Data.Lamp.ENABLED_SETTINGS | DeviceManagerSDKWrap.Data.Lamp.NON_ENABLED_SETTINGS | DeviceManagerSDKWrap.Data.Lamp.LAMP_HISTORY, forceRefresh, !devicesWithLamps[0].isSerialConnection()))
                    {
                        //Hide the the sliders because not all compatible devices have the sliders
                        enableControl(powerBar, false, false);
                        enableControl(intensityBar, false, false);
                        enableControl(apertureBar, false, false);

                        //setup the sliders according to their values
                        setupSingleDeviceSelected(devicesWithLamps[0], forceRefresh);
                        //setup the combo box according to what is selected
                        setComboSelectedIndex(modeChoices, lampData.LampMode.Value);
                        // Recorded as the accepted mode, so a later mode change the lamp refuses
                        // can roll back to it.
                        m_modeComboPreviousSelectedIndex = lampData.LampMode.Value;
                        // History has to be filled before displayRequiredControls, which reads the
                        // m_showLamp*History flags this call sets.
                        populateSingleDeviceLampHistory(lampData);


                        //Update the display of the controls
                        displayRequiredControls(devicesWithLamps);

                        //display required aperture type controls
                        displayRequiredApertureControls(devicesWithLamps);

                        // The back panel and both header groups get true for both arguments; the
                        // header groups start disabled in the designer.
                        enableControl(backPanel, true, true);
                        enableControl(kryptonHeaderGroupPowerLampMode, true, true);
                        enableControl(kryptonHeaderGroupPowerLampHistory, true, true);

                    }
                    else
                    {
                        // A failed refresh alerts the user and marks the device; the sliders and
                        // combos keep whatever they showed before.
                        showCommunicationErrorAlert();
                        devicesWithLamps[0].setCommunicationError();
                    }

                }
                else if (devicesWithLamps.Count > 1)//Multiple Lamps Selected
                {
                    //Set to null so that we know which ones were created for us
                    m_multiPowerValue = null;
                    // Cleared before setup so sliderControlsCallback only sees values created for
                    // this selection; a setting with mixed ranges or disabled lamps stays null and
                    // is never pushed from the shared slider.
                    m_multiIntensityValue = null;
                    m_multiApertureValue = null;
                    //Refresh all the selected lamps
                    if (refreshMultiDeviceData(devicesWithLamps, false))
                    {
                        // Must run before displayRequiredControls and
                        // displayRequiredApertureControls, because it sets the m_multiDevice*
                        // flags those methods read. The combo then shows the first device's mode,
                        // and differing modes are flagged by a tint.
                        setupMultiDevicesSelected(devicesWithLamps, forceRefresh);
                        //set the combo box to multi selected
                        setComboSelectedIndex(modeChoices, devicesWithLamps[0].LampData.LampMode.Value);

                        // History is per lamp, so both tables are emptied when several devices are
                        // selected; Controls.Clear is marshalled with Invoke when updateDisplay
                        // runs off the UI thread.
                        if (InvokeRequired)
                        {
                            Invoke(new DummyDelegate(() =>
                            {
                                lamp1HistoryTable.Controls.Clear();
                                lamp2HistoryTable.Controls.Clear();
                            }));
                        }
                        else
                        {
                            lamp1HistoryTable.Controls.Clear();
                            lamp2HistoryTable.Controls.Clear();
                        }

                        //display required controls
                        displayRequiredControls(devicesWithLamps);

                        //display required aperture type controls
                        displayRequiredApertureControls(devicesWithLamps);

                        enableControl(kryptonHeaderGroupPowerLampMode, true, true);
                        // The history group is enabled but gets false as its last argument here,
                        // while the single-device path gives it true.
                        enableControl(kryptonHeaderGroupPowerLampHistory, true, false);
                    }
                    else
                    {
                        // refreshMultiDeviceData stops at the first lamp that fails, so every
                        // selected device is marked, including ones that had already refreshed.
                        showCommunicationErrorAlert();
                        foreach (DeviceListItem device in devicesWithLamps)
                        {
                            device.setCommunicationError();
                        }
                    }

                }
                else //No lamp available
                {
                    // Devices are alive and powered but none has a usable lamp interface.
                    clearControl();
                }
            }
            else  //Clear the controls
            {
                clearControl();
            }
            //done with initialization
            UpdatingPanel = false;

        }

        /// <summary>
        /// Puts the tab in its no-lamp layout. The back panel gets false as its last argument, both
        /// history tables are emptied on the UI thread, and the aperture slider and bar both get
        /// false.
        /// </summary>
        private void clearControl()
        {
            enableControl(backPanel, true, false);
            if (InvokeRequired)
            {
                Invoke(new DummyDelegate(() =>
                {
                    lamp1HistoryTable.Controls.Clear();
                    lamp2HistoryTable.Controls.Clear();
                }));
            }
            else
            {
                lamp1HistoryTable.Controls.Clear();
                lamp2HistoryTable.Controls.Clear();
            }
            enableControl(apertureControl, true, false);
            enableControl(apertureBar, false, false);
        }

        //refresh lamp data
        private bool refreshLampData(DeviceManagerSDKWrap.Data.Lamp lampData, bool forceRefresh, bool groupSerialAPICalls)
        {
            // Enabled flags are fetched first and the settings only if that worked, so a false
            // result does not tell which of the two steps failed.
            bool singleLampSettingsResult = lampData.refresh(DeviceManagerSDKWrap.Data.Lamp.ENABLED_SETTINGS, forceRefresh, groupSerialAPICalls);

            if (singleLampSettingsResult)
                    singleLampSettingsResult = lampData.refresh(DeviceManagerSDKWrap.Data.Lamp.NON_ENABLED_SETTINGS, forceRefresh, groupSerialAPICalls);

            return singleLampSettingsResult;
        }

        //refresh lamp datas
        private bool refreshMultiDeviceData(List<DeviceListItem> devicesWithLamps, bool forceRefresh)
        {

            // Each lamp is refreshed in two steps, enabled flags and then settings. The first
            // failure returns false at once and leaves the later lamps unrefreshed.
            foreach (DeviceListItem device in devicesWithLamps)
            {
                DeviceManagerSDKWrap.Data.Lamp lampData = device.LampData;

                //kick off our change refresh
                if (!lampData.refresh(DeviceManagerSDKWrap.Data.Lamp.ENABLED_SETTINGS, forceRefresh, !device.isSerialConnection()))
                    return false;

                if (!lampData.refresh(DeviceManagerSDKWrap.Data.Lamp.NON_ENABLED_SETTINGS, forceRefresh, !device.isSerialConnection()))
                    return false;
            }

            return true;
        }

        private void addLampHistoryLabel(TableLayoutPanel table, string SN, string hours, int row)
        {
            // Builds one table row: a serial-number label for column 0 and an hours label for
            // column 1. Their position comes from the cell given to Controls.Add, since the
            // TableLayoutPanel lays out its children.
            KryptonLabel serialNumberLabel = new KryptonLabel();
            serialNumberLabel.Size = new Size(85, 28);
            serialNumberLabel.Location = new Point(0, row * 28);
            serialNumberLabel.Text = SN;
            serialNumberLabel.StateCommon.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            serialNumberLabel.StateCommon.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            serialNumberLabel.Padding = new Padding(0, 0, 0, 0);
            serialNumberLabel.Margin = new Padding(0, 0, 0, 0);
            serialNumberLabel.StateCommon.Padding = new Padding(0, 0, 0, 0);
            KryptonLabel hoursLabel = new KryptonLabel();
            hoursLabel.Size = new Size(50, 28);
            hoursLabel.Location = new Point(0, row * 28);
            hoursLabel.Text = hours;
            hoursLabel.StateCommon.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            hoursLabel.StateCommon.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            hoursLabel.AutoSize = false;
            hoursLabel.Padding = new Padding(0, 0, 0, 0);
            hoursLabel.Margin = new Padding(0, 0, 0, 0);
            // Row 0 is the header and keeps the table's own font. Data rows switch to 8.25 pt
            // Courier New so serial numbers and hours line up in fixed-width columns.
            if (row > 0)
            {
                serialNumberLabel.StateCommon.ShortText.Font = new Font("Courier New", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                hoursLabel.StateCommon.ShortText.Font = new Font("Courier New", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            }

            table.Controls.Add(serialNumberLabel, 0, row);
            table.Controls.Add(hoursLabel, 1, row);

        }

        private void populateSingleDeviceLampHistory(DeviceManagerSDKWrap.Data.Lamp lampData)
        {
            // Calls itself again through Invoke when it runs off the UI thread, because it creates
            // and adds controls. The return after Invoke keeps the body from running twice.
            if (InvokeRequired)
            {
                Invoke(new DummyDelegate(() =>
                {
                    populateSingleDeviceLampHistory(lampData);
                }));

                return;
            }

            lamp1HistoryTable.Controls.Clear();
            lamp2HistoryTable.Controls.Clear();

            // Row 0 of each table holds the SN/Hours header, so data rows start at index 1.
            addLampHistoryLabel(lamp1HistoryTable, "SN", "Hours", 0);
            addLampHistoryLabel(lamp2HistoryTable, "SN", "Hours", 0);

            List<DeviceManagerSDKWrap.LampHistoryBeanWrap> lampHistory = lampData.LampHistory;

            int lamp1HistoryCount = 0;
            int lamp2HistoryCount = 0;
            foreach (DeviceManagerSDKWrap.LampHistoryBeanWrap lampHistoryItem in lampHistory)
            {
                string hours = "";
                // Hour counts above 90000 are shown as "*" instead of a number.
                if (lampHistoryItem.getHours() > 90000)
                    hours = "*";
                else
                    hours = lampHistoryItem.getHours().ToString();

                // Each entry goes to the table for its block, 1 or 2, in the order LampHistory
                // lists them, and entries for any other block are skipped. Each table stops after
                // 12 entries, at rows 1–12 under the header, within the 13 rows set in the
                // designer. For example, 15 block-1 entries fill rows 1 to 12 and the last three
                // are not shown.
                if ((lampHistoryItem.getBlock() == 1) && (lamp1HistoryCount < 12))
                {
                    addLampHistoryLabel(lamp1HistoryTable,
                        lampHistoryItem.getSerialNumber(), hours, lamp1HistoryCount + 1);
                    lamp1HistoryCount++;
                }
                else if ((lampHistoryItem.getBlock() == 2) && (lamp2HistoryCount < 12))
                {
                    addLampHistoryLabel(lamp2HistoryTable,
                        lampHistoryItem.getSerialNumber(), hours, lamp2HistoryCount + 1);
                    lamp2HistoryCount++;
                }
            }

            //reset the flags here
            m_showLamp1History = (lamp1HistoryCount > 0) ? true : false;
            m_showLamp2History = (lamp2HistoryCount > 0) ? true : false;

        }

        private void setupSingleDeviceSelected(DeviceListItem device, bool forceRefresh)
        {
            // Each slider is bound to the lamp's own value object only when the lamp reports that
            // setting enabled. A disabled setting leaves the slider's Values as it was, and
            // displayRequiredControls uses the same flags to decide its last argument.
            if (device.LampData.LampPowerEnabled)
            {
                powerControl.Values = device.LampData.LampPower;
                powerControl.updateDisplay(forceRefresh);
            }

            if (device.LampData.IntensityEnabled)
            {
                intensityControl.Values = device.LampData.Intensity;
                intensityControl.updateDisplay(forceRefresh);
            }

            if (device.LampData.ApertureEnabled)
            {
                apertureControl.Values = device.LampData.Aperture;
                apertureControl.updateDisplay(forceRefresh);
            }
        }

        private void displayRequiredControls(List<DeviceListItem> devicesWithLamps)
        {
            // With one device the mode combo is on, the history tables follow the
            // m_showLamp*History flags, and the power and intensity sliders follow the lamp's own
            // enabled flags.
            if (devicesWithLamps.Count == 1)
            {
                enableControl(modeChoices, true, true);

                enableControl(lamp1HistoryTable, true, m_showLamp1History);
                enableControl(lamp2HistoryTable,    true, m_showLamp2History);
                enableControl(powerControl,             true, devicesWithLamps[0].LampData.LampPowerEnabled);
                enableControl(intensityControl,      true, devicesWithLamps[0].LampData.IntensityEnabled);

                // The power slider's Values is set again to the lamp's LampPower, through Invoke
                // when called off the UI thread.
                if (InvokeRequired)
                {
                    Invoke(new DummyDelegate(() =>
                    {
                        powerControl.Values = devicesWithLamps[0].LampData.LampPower;
                    }));
                }
                else
                {
                    powerControl.Values = devicesWithLamps[0].LampData.LampPower;
                }

            }
            else if (devicesWithLamps.Count > 1)
            {

                //do we have a multislider
                if (m_multiDevicePowerSliderEnabled)  //yes
                {
                    // Shared power value: the slider gets true and the bar false.
                    enableControl(powerControl, true, true);
                    enableControl(powerBar, false, false);

                    if (InvokeRequired)
                    {
                        Invoke(new DummyDelegate(() =>
                        {
                            powerControl.Values = devicesWithLamps[0].LampData.LampPower;
                        }));
                    }
                    else
                    {
                        powerControl.Values = devicesWithLamps[0].LampData.LampPower;
                    }

                }
                else if(m_multiDevicePowerBarEnabled) //How about we do a multi range change
                {
                    // Same range but different values: the bar gets true in place of the slider
                    // and shows the span that updatePowerBar set.
                    enableControl(powerControl, false, false);
                    enableControl(powerBar, true, true);
                }
                else //no
                {
                    // Some lamp has power disabled or the ranges differ, so neither the slider nor
                    // the bar gets true as its last argument.
                    enableControl(powerControl, false, false);
                    enableControl(powerBar, true, false);
                }

                // Intensity follows the same three cases as power. After that, modeChoices gets
                // the multi-values background when isSameMode finds differing lamp modes, even
                // though the combo shows only the first device's mode.
                if (m_multiDeviceIntensitySliderEnabled)  //yes
                {
                    enableControl(intensityControl, true, true);
                    enableControl(intensityBar, false, false);
                }
                else if (m_multiDeviceIntensityBarEnabled) //How about we do a multi range change
                {
                    enableControl(intensityControl, false, false);
                    enableControl(intensityBar, true, true);
                }
                else //no
                {
                    enableControl(intensityControl, false, false);
                    enableControl(intensityBar, true, false);
                }

                //Warn the user that the combo needs to be selected
                if (!isSameMode(devicesWithLamps))
                    setComboBoxBackground(modeChoices, Constants.COMBO_MULTI_VALUES_BACKGROUND);
                else
                    setComboBoxBackground(modeChoices, Constants.COMBO_DEFAULT_BACKGROUND);

            }

        }

        /// <summary>
        /// Chooses the aperture widgets by device type. isKomodo devices get only the slider.
        /// isMobius devices also get the control-type and mode combos. For several devices, the
        /// m_multiDeviceAperture* flags from setupMultiDevicesSelectedAperture choose between
        /// slider and bar.
        /// </summary>
        private void displayRequiredApertureControls(List<DeviceListItem> devicesWithLamps)
        {
            ///////////////
            //Single Device
            ///////////////
            bool beforeApplyUpdatePanel = UpdatingPanel;
            // The caller's UpdatingPanel is saved and restored at the end. That way
            // setComboSelectedIndex below never triggers a device write, and a caller that had the
            // flag lowered gets it back lowered.
            UpdatingPanel = true;
            if (devicesWithLamps.Count == 1)
            {
                ///////////
                //aperture
                ///////////
                DeviceManagerSDKWrap.Data.Lamp lampData = devicesWithLamps[0].LampData;

                // For a single device, isAllKomodoApertureEnabled reduces to that lamp's
                // ApertureEnabled, so the slider and its label get true only when aperture is
                // allowed. The control-type combo, the mode combo and the bar always get false on
                // this branch.
                if(devicesWithLamps[0].isKomodo())
                {
                    //if the device is komodo, then just show the aperture control
                    bool allApertureControlEnabled = isAllKomodoApertureEnabled(devicesWithLamps);

                    //hide unnecessary fields
                    enableControl(lblApertureControl, true, false);
                    enableControl(apertureControlChoices, true, false);
                    enableControl(apertureControl, true, allApertureControlEnabled);
                    enableControl(lblAperture, true, allApertureControlEnabled);
                    enableControl(apertureBar, false, false);
                    enableControl(lblApertureMode, true, false);
                    enableControl(cmbApertureMode, true, false);
                }
                else if(devicesWithLamps[0].isMobius())
                {
                    //if the device is mobius, then show the iris control and dynamic iris.

                    //enable the control choice
                    enableControl(lblApertureControl, true, lampData.ApertureEnabled);
                    enableControl(apertureControlChoices, true, lampData.ApertureEnabled);
                    //aperture control
                    enableControl(apertureControl, true, lampData.IrisPositionEnabled);
                    enableControl(lblAperture, true, lampData.IrisPositionEnabled);
                    //aperture mode control
                    enableControl(lblApertureMode, true, lampData.DynamicIrisModeEnabled);
                    enableControl(cmbApertureMode, true, lampData.DynamicIrisModeEnabled);

                    // Combo selections are applied only for enabled features, so a disabled
                    // feature keeps whatever index the combo had before.
                    if (lampData.ApertureEnabled)
                        setComboSelectedIndex(apertureControlChoices, lampData.ApertureControlType.Value);


                    if (lampData.DynamicIrisModeEnabled)
                        setComboSelectedIndex(cmbApertureMode, lampData.DynamicIrisMode.Value);

                    if (lampData.IrisPositionEnabled)
                    {
                        // The slider is bound to the lamp's own Aperture. On the Invoke path the
                        // binding is followed by a forced updateDisplay.
                        if (InvokeRequired)
                        {
                            Invoke(new DummyDelegate(() =>
                            {
                                apertureControl.Values = lampData.Aperture;
                                apertureControl.updateDisplay(true);
                            }));
                        }
                        else
                        {
                            apertureControl.Values = lampData.Aperture;
                        }

                    }
                }
            }
            /////////////////
            //Multiple Device
            /////////////////
            else if(devicesWithLamps.Count > 1)
            {
                //do we have a multislider
                if (m_multiDeviceApertureSliderEnabled)  //yes
                {
                    // Shared aperture value: slider and label get true, bar false.
                    enableControl(apertureControl, true, true);
                    enableControl(lblAperture, true, true);
                    enableControl(apertureBar, false, false);
                }
                else if (m_multiDeviceApertureBarEnabled) //How about we do a multi range change
                {
                    // Same range but different isMobius values: the bar replaces the slider, and
                    // the label keeps false as its last argument.
                    enableControl(apertureControl, false, false);
                    enableControl(lblAperture, true, false);
                    enableControl(apertureBar, true, true);
                }
                else //no
                {
                    //for multi devices, disable the control if a combination of mobius and certain komodo projectors are selected
                    enableControl(apertureControl, true, false);
                    enableControl(lblAperture, true, false);
                    enableControl(apertureBar, false, false);
                }

                //////////
                //Aperture
                //////////
                if (isAllMobiusApertureEnabled(devicesWithLamps))
                {
                    //aperture control choices combo box
                    enableControl(apertureControlChoices, true, true);
                    enableControl(lblApertureControl, true, true);
                    // The control-type combo is on only when every device is isMobius with
                    // aperture enabled. It is tinted when their ApertureControlType values differ.
                    if (isAnySelectedDeviceMobius(devicesWithLamps) && !isAllMobiusSameApertureControlType(devicesWithLamps))
                        setComboBoxBackground(apertureControlChoices, Constants.COMBO_MULTI_VALUES_BACKGROUND);
                    else
                        setComboBoxBackground(apertureControlChoices, Constants.COMBO_DEFAULT_BACKGROUND);
                }
                else
                {
                    //aperture control choices combo box
                    enableControl(apertureControlChoices, true, false);
                    // Any device that is not isMobius, or has aperture disabled, turns the
                    // control-type combo and its label off for the whole selection.
                    enableControl(lblApertureControl, true, false);
                }
            }

            //done with initialization
            UpdatingPanel = beforeApplyUpdatePanel;
        }

        private void setupMultiDevicesSelected(List<DeviceListItem> devicesWithLamps, bool forceRefresh)
        {

            // Power and intensity follow one rule. If every lamp has the setting enabled with
            // identical min and max, matching values give a shared IntValue for the slider, and
            // differing values give a bar over their spread; anything else clears both flags. For
            // example, three lamps at 300 on range 100–400 get a shared slider at 300, while lamps
            // at 300, 320 and 350 get a bar from 300 to 350.
            DeviceManagerSDKWrap.Data.Lamp firstDevicesLampData = devicesWithLamps[0].LampData;

            //Power
            if(isAllLampPowerEnabled(devicesWithLamps) && isEqualPowerRange(devicesWithLamps))
            {
                if(isEqualPower(devicesWithLamps))
                {
                    // A new IntValue copies limits and value from the first device, since all
                    // lamps agree on them here. sliderControlsCallback pushes it to every lamp
                    // only once its Updated flag is set.
                    m_multiPowerValue = new DeviceManagerSDKWrap.Data.IntValue();

                    m_multiPowerValue.Min = firstDevicesLampData.LampPower.Min;
                    m_multiPowerValue.Max = firstDevicesLampData.LampPower.Max;
                    m_multiPowerValue.setInitialValue(firstDevicesLampData.LampPower.Value);

                    powerControl.Values = m_multiPowerValue;
                    m_multiDevicePowerSliderEnabled = true;
                    m_multiDevicePowerBarEnabled = false;
                }
                else
                {
                    updatePowerBar(devicesWithLamps, firstDevicesLampData);
                    m_multiDevicePowerSliderEnabled = false;
                    m_multiDevicePowerBarEnabled = true;
                }
            }else{
                m_multiDevicePowerSliderEnabled = false;
                m_multiDevicePowerBarEnabled = false;
            }

            //intensity
            if (isAllIntensitiesEnabled(devicesWithLamps) && isEqualIntensityRange(devicesWithLamps))
            {
                // Intensity is handled exactly like power, with its own shared value and flags.
                if (isEqualIntensity(devicesWithLamps))
                {
                    m_multiIntensityValue = new DeviceManagerSDKWrap.Data.IntValue();

                    m_multiIntensityValue.Min = firstDevicesLampData.Intensity.Min;
                    m_multiIntensityValue.Max = firstDevicesLampData.Intensity.Max;
                    m_multiIntensityValue.setInitialValue(firstDevicesLampData.Intensity.Value);

                    intensityControl.Values = m_multiIntensityValue;
                    m_multiDeviceIntensitySliderEnabled = true;
                    m_multiDeviceIntensityBarEnabled = false;
                }
                else
                {
                    updateIntensityBar(devicesWithLamps, firstDevicesLampData);
                    m_multiDeviceIntensitySliderEnabled = false;
                    m_multiDeviceIntensityBarEnabled = true;
                }
            }
            else
            {
                m_multiDeviceIntensitySliderEnabled = false;
                m_multiDeviceIntensityBarEnabled = false;
            }

            //aperture
            setupMultiDevicesSelectedAperture(devicesWithLamps);
        }

        private void setupMultiDevicesSelectedAperture(List<DeviceListItem> devicesWithLamps)
        {
            // Both isKomodo results are worked out first, because the first one changes how every
            // check below behaves.
            m_multiKomdoApertureEnabled = isAllKomodoApertureEnabled(devicesWithLamps);
            m_allKomodoApertureValuesSame = isAllKomodoApertureValueSame(devicesWithLamps);

            // Both flags start false, so any early return leaves neither a shared slider nor a bar
            // chosen.
            m_multiDeviceApertureSliderEnabled = false;
            m_multiDeviceApertureBarEnabled = false;

            // Each early exit is skipped when every device is isKomodo with aperture enabled.
            // Otherwise the lamps must all be isMobius with aperture enabled, share one control
            // type and share the aperture range of the isMobius devices.
            if (!isAllMobiusApertureEnabled(devicesWithLamps) && !m_multiKomdoApertureEnabled)
                return;

            if (!isAllMobiusSameApertureControlType(devicesWithLamps) && !m_multiKomdoApertureEnabled)
                return;

            if (!isEqualMobiusApertureRange(devicesWithLamps) && !m_multiKomdoApertureEnabled)
                return;

            DeviceManagerSDKWrap.Data.Lamp firstDevicesLampData = devicesWithLamps[0].LampData;

            if (firstDevicesLampData == null) return;

            // Shared slider when all aperture values match or the all-isKomodo case holds, with
            // limits and value taken from the first device; otherwise a bar. For example, isMobius
            // lamps at 40, 40 and 60 on one range get a bar spanning 40 to 60.
            if (isEqualMobiusAperture(devicesWithLamps) || m_multiKomdoApertureEnabled)
            {
                m_multiApertureValue = new DeviceManagerSDKWrap.Data.IntValue();

                m_multiApertureValue.Min = firstDevicesLampData.Aperture.Min;
                m_multiApertureValue.Max = firstDevicesLampData.Aperture.Max;
                m_multiApertureValue.setInitialValue(firstDevicesLampData.Aperture.Value);

                apertureControl.Values = m_multiApertureValue;
                m_multiDeviceApertureSliderEnabled = true;
                m_multiDeviceApertureBarEnabled = false;
            }
            else
            {
                updateApertureBar(devicesWithLamps, firstDevicesLampData);
                m_multiDeviceApertureSliderEnabled = false;
                m_multiDeviceApertureBarEnabled = true;
            }


        }




        ////////////////////////
        //actual value setting//
        ////////////////////////
        private void setAllPower(int value)
        {
            // Writes the same value to every lamp in the current selection and sends
            // NON_ENABLED_SETTINGS. The list is read again here so the write matches the selection
            // at the moment of the change.
            List<DeviceListItem> devicesWithLamps = getDevicesWithLamps();

            foreach (DeviceListItem item in devicesWithLamps)
            {
                DeviceManagerSDKWrap.Data.Lamp lampData = item.LampData;

                lampData.LampPower.Value = value;
                lampData.updateProjector(DeviceManagerSDKWrap.Data.Lamp.NON_ENABLED_SETTINGS);
            }
        }

        private void setAllIntensity(int value)
        {
            List<DeviceListItem> devicesWithLamps = getDevicesWithLamps();

            foreach (DeviceListItem item in devicesWithLamps)
            {
                DeviceManagerSDKWrap.Data.Lamp lampData = item.LampData;

                lampData.Intensity.Value = value;
                lampData.updateProjector(DeviceManagerSDKWrap.Data.Lamp.NON_ENABLED_SETTINGS);
            }
        }

        private void setAllAperture(int value)
        {
            List<DeviceListItem> devicesWithLamps = getDevicesWithLamps();

            foreach (DeviceListItem item in devicesWithLamps)
            {
                // Only isMobius and isKomodo devices receive the shared aperture value; other
                // lamps in the selection are left unchanged.
                if(item.isMobius() || item.isKomodo())
                {
                    DeviceManagerSDKWrap.Data.Lamp lampData = item.LampData;

                    lampData.Aperture.Value = value;
                    lampData.updateProjector(DeviceManagerSDKWrap.Data.Lamp.NON_ENABLED_SETTINGS);
                }
            }
        }

        private void setMultiDevicePower()
        {
            List<DeviceListItem> devicesWithLamps = getDevicesWithLamps();

            foreach (DeviceListItem item in devicesWithLamps)
            {
                DeviceManagerSDKWrap.Data.Lamp lampData = item.LampData;

                // Each lamp moves by the bar's Offset, so the gaps between lamps stay the same:
                // offset 20 moves 300, 320 and 350 to 320, 340 and 370.
                lampData.LampPower.Value += powerBar.Offset;
                lampData.updateProjector(DeviceManagerSDKWrap.Data.Lamp.NON_ENABLED_SETTINGS);
            }
            // BaseValue advances by the same amount, so the next drag's offset is measured from
            // the new position.
            powerBar.BaseValue += powerBar.Offset;
        }

        private void setMultiDeviceIntensity()
        {
            List<DeviceListItem> devicesWithLamps = getDevicesWithLamps();

            foreach (DeviceListItem item in devicesWithLamps)
            {
                DeviceManagerSDKWrap.Data.Lamp lampData = item.LampData;

                // Same relative shift for intensity: each lamp gets intensityBar.Offset added and
                // is sent NON_ENABLED_SETTINGS, then the bar's base moves on.
                lampData.Intensity.Value += intensityBar.Offset;
                lampData.updateProjector(DeviceManagerSDKWrap.Data.Lamp.NON_ENABLED_SETTINGS);
            }
            intensityBar.BaseValue += intensityBar.Offset;
        }

        private void setMultiDeviceAperture()
        {
            List<DeviceListItem> devicesWithLamps = getDevicesWithLamps();

            foreach (DeviceListItem item in devicesWithLamps)
            {
                DeviceManagerSDKWrap.Data.Lamp lampData = item.LampData;

                // Here every selected lamp gets the aperture offset, whatever its device type.
                lampData.Aperture.Value += apertureBar.Offset;
                lampData.updateProjector(DeviceManagerSDKWrap.Data.Lamp.NON_ENABLED_SETTINGS);
            }
            apertureBar.BaseValue += apertureBar.Offset;
        }



        /////////////////
        //isEqualRange
        /////////////////

        private bool isEqualPowerRange(List<DeviceListItem> devicesWithLamps)
        {
            // int.MinValue marks that no lamp has been seen yet. The first lamp sets min and max,
            // and every later lamp must match both. An empty list returns true. For example,
            // ranges 0–100, 0–100 and 0–120 fail on the third lamp.
            int min = int.MinValue; int max = int.MinValue;

            foreach (DeviceListItem item in devicesWithLamps)
            {
                DeviceManagerSDKWrap.Data.Lamp lampData = item.LampData;

                if (min != int.MinValue)
                {
                    if ((min != lampData.LampPower.Min) || (max != lampData.LampPower.Max))
                    {
                        return false;
                    }

                }
                else
                {
                    min = lampData.LampPower.Min;
                    max = lampData.LampPower.Max;
                }
            }

            return true;
        }

        private bool isEqualIntensityRange(List<DeviceListItem> devicesWithLamps)
        {
            // Same first-lamp comparison as isEqualPowerRange, applied to the Intensity limits.
            int min = int.MinValue; int max = int.MinValue;

            foreach (DeviceListItem item in devicesWithLamps)
            {
                DeviceManagerSDKWrap.Data.Lamp lampData = item.LampData;

                if (min != int.MinValue)
                {
                    if ((min != lampData.Intensity.Min) || (max != lampData.Intensity.Max))
                    {
                        return false;
                    }

                }
                else
                {
                    min = lampData.Intensity.Min;
                    max = lampData.Intensity.Max;
                }
            }

            return true;
        }

        private bool isEqualApertureRange(List<DeviceListItem> devicesWithLamps)
        {
            // Same check for the Aperture limits, across every device whatever its type.
            int min = int.MinValue;
            int max = int.MinValue;

            foreach (DeviceListItem item in devicesWithLamps)
            {
                DeviceManagerSDKWrap.Data.Lamp LampData = item.LampData;

                if (min != int.MinValue)
                {
                    if ((min != LampData.Aperture.Min) || (max != LampData.Aperture.Max))
                    {
                        return false;
                    }

                }
                else
                {
                    min = LampData.Aperture.Min;
                    max = LampData.Aperture.Max;
                }
            }

            return true;
        }

        /////////////////
        //Is Equal Value
        /////////////////
        private bool isEqualPower(List<DeviceListItem> devicesWithLamps)
        {
            // -1 marks that no value has been seen yet. The first lamp's power is the reference,
            // and any differing value returns false; an empty list returns true.
            int currentPower = -1;
            foreach (DeviceListItem item in devicesWithLamps)
            {
                DeviceManagerSDKWrap.Data.Lamp LampData = item.LampData;

                if (currentPower != -1)
                {
                    if (currentPower != LampData.LampPower.Value)
                    {
                        return false;
                    }

                }
                else
                {
                    currentPower =LampData.LampPower.Value;
                }
            }

            return true;
        }

        private bool isEqualIntensity(List<DeviceListItem> devicesWithLamps)
        {
            // Same first-lamp comparison for intensity values.
            int currentIntensity = -1;

            foreach (DeviceListItem item in devicesWithLamps)
            {
                DeviceManagerSDKWrap.Data.Lamp lampData = item.LampData;

                if (currentIntensity != -1)
                {
                    if (currentIntensity != lampData.Intensity.Value)
                    {
                        return false;
                    }

                }
                else
                {
                    currentIntensity =lampData.Intensity.Value;
                }
            }

            return true;
        }

        /////////////////
        //isAllEnabled
        /////////////////
        private bool isAllLampPowerEnabled(List<DeviceListItem> devicesWithLamps)
        {
            // True only when every lamp reports power enabled; an empty list returns true.
            foreach (DeviceListItem item in devicesWithLamps)
            {
                DeviceManagerSDKWrap.Data.Lamp singleLampData = item.LampData;

                if (!singleLampData.LampPowerEnabled)
                {
                    return false;
                }
            }

            return true;
        }

        private bool isAllIntensitiesEnabled(List<DeviceListItem> devicesWithLamps)
        {
            // True only when every lamp reports intensity enabled; an empty list returns true.
            foreach (DeviceListItem item in devicesWithLamps)
            {
                DeviceManagerSDKWrap.Data.Lamp singleLampData = item.LampData;

                if (!singleLampData.IntensityEnabled)
                {
                    return false;
                }
            }

            return true;
        }

        private bool isAllKomodoApertureEnabled(List<DeviceListItem> devicesWithLamps)
        {
            //require all selected devices to be komodo
            foreach (DeviceListItem item in devicesWithLamps)
            {
                // A device that is not isKomodo, or has aperture disabled, fails the whole
                // selection, so any mix of device types returns false.
                if(item.isKomodo() && item.LampData.ApertureEnabled){
                    continue;
                }else{
                    return false;
                }

            }
            return true;
        }

        private bool isAllKomodoApertureValueSame(List<DeviceListItem> devicesWithLamps)
        {
            // The reference is the first device's aperture, so the list must not be empty. A
            // device that is not isKomodo returns false even when its value matches.
            int valueToBeComparedWith = devicesWithLamps[0].LampData.Aperture.Value;
            foreach (DeviceListItem item in devicesWithLamps)
            {
                if(item.isKomodo()){
                    if(item.LampData.Aperture.Value == valueToBeComparedWith)
                    {
                        continue;
                    }else{
                        return false;
                    }
                }else{
                    return false;
                }

            }
            return true;
        }

        private bool isAllMobiusApertureEnabled(List<DeviceListItem> devicesWithLamps)
        {
            bool returnVar = true;
            foreach (DeviceListItem item in devicesWithLamps)
            {
                // A device that is not isMobius fails at once. A disabled aperture only clears the
                // result, so the loop keeps checking the remaining device types.
                if (!item.isMobius())
                    return false;

                if (!item.LampData.ApertureEnabled)
                {
                    returnVar = false;
                }
            }
            return returnVar;
        }

        private bool isAllMobiusSameApertureControlType(List<DeviceListItem> devicesWithLamps)
        {
            // Starts false, so an empty list returns false. The first isMobius device stores its
            // control type in m_multiDeviceApertureControlType as a side effect. A device that is
            // not isMobius, or a different type, ends the loop with false.
            bool isAllMobiusSameApertureControlType = false;
            int initMode = -1;

            foreach (DeviceListItem item in devicesWithLamps)
            {
                if (item.isMobius() == false)
                {
                    isAllMobiusSameApertureControlType = false;
                    break;
                }

                if (initMode == -1)
                {
                    initMode = item.LampData.ApertureControlType.Value;

                    m_multiDeviceApertureControlType = initMode;
                    isAllMobiusSameApertureControlType = true;
                }
                else
                {
                    if (initMode != item.LampData.ApertureControlType.Value)
                    {
                        isAllMobiusSameApertureControlType = false;
                        break;
                    }
                }
            }
            return isAllMobiusSameApertureControlType;
        }

        private bool isEqualMobiusApertureRange(List<DeviceListItem> devicesWithLamps)
        {
            // Only isMobius devices are compared and the rest are skipped. The result is false
            // when no isMobius device is present, and true when all of them share min and max.
            bool isEqualMobiusApertureRange = false;
            int apertureMin = int.MinValue;
            int apertureMax = int.MaxValue;

            foreach (DeviceListItem item in devicesWithLamps)
            {
                if (item.isMobius())
                {
                    if (apertureMin == int.MinValue)
                    {
                        apertureMin = item.LampData.Aperture.Min;
                        apertureMax = item.LampData.Aperture.Max;
                        isEqualMobiusApertureRange = true;
                    }
                    else if ((apertureMin != item.LampData.Aperture.Min) || (apertureMax != item.LampData.Aperture.Max))
                    {
                        return false;
                    }
                }
            }
            return isEqualMobiusApertureRange;
        }

        private bool isEqualMobiusAperture(List<DeviceListItem> devicesWithLamps)
        {
            // Compares the aperture values of every device, not only isMobius ones. -1 marks that
            // no value has been seen yet.
            int currentMobiusAperture = -1;
            foreach (DeviceListItem item in devicesWithLamps)
            {
                DeviceManagerSDKWrap.Data.Lamp LampData = item.LampData;

                if (currentMobiusAperture != -1)
                {
                    if (currentMobiusAperture != LampData.Aperture.Value)
                    {
                        return false;
                    }

                }
                else
                {
                    currentMobiusAperture = LampData.Aperture.Value;
                }
            }

            return true;
        }

        private bool isAllSameApertureType(List<DeviceListItem> devicesWithLamps)
        {
            // True when every lamp has the same ApertureControlType value; an empty list returns
            // true.
            int currentApertureType = -1;
            foreach (DeviceListItem item in devicesWithLamps)
            {
                DeviceManagerSDKWrap.Data.Lamp LampData = item.LampData;

                if (currentApertureType != -1)
                {
                    if (currentApertureType != LampData.ApertureControlType.Value)
                    {
                        return false;
                    }

                }
                else
                {
                    currentApertureType = LampData.ApertureControlType.Value;
                }
            }
            return true;
        }

        private bool isAllApertureEnabled(List<DeviceListItem> devicesWithLamps)
        {
            // True only when every lamp reports aperture enabled; an empty list returns true.
            foreach (DeviceListItem item in devicesWithLamps)
            {
                DeviceManagerSDKWrap.Data.Lamp singleLampData = item.LampData;

                if (!singleLampData.ApertureEnabled)
                {
                    return false;
                }
            }
            return true;
        }

        private bool isSameMode(List<DeviceListItem> devicesWithLamps)
        {
            // Used by displayRequiredControls to tint modeChoices when the selected lamps are not
            // all in one mode.
            int currentlampMode = -1;
            foreach (DeviceListItem item in devicesWithLamps)
            {
                DeviceManagerSDKWrap.Data.Lamp LampData = item.LampData;

                if (currentlampMode != -1)
                {
                    if (currentlampMode != LampData.LampMode.Value)
                    {
                        return false;
                    }

                }
                else
                {
                    currentlampMode = LampData.LampMode.Value;
                }

            }

            return true;
        }

        private bool isAllDynamicIrisAvailable(List<DeviceListItem> devicesWithLamps)
        {
            // True only when every lamp reports IrisPositionEnabled; an empty list returns true.
            foreach (DeviceListItem item in devicesWithLamps)
            {
                DeviceManagerSDKWrap.Data.Lamp singleLampData = item.LampData;

                if (!singleLampData.IrisPositionEnabled)
                {
                    return false;
                }
            }

            return true;
        }

        //////////////
        //Update Bar//
        /////////////

        private void updatePowerBar(List<DeviceListItem> devicesWithLamps, DeviceManagerSDKWrap.Data.Lamp lampData)
        {
            // Sorting puts the lowest current power first and the highest last. Those two, with
            // the first device's limits, set the bar's range and span. Using one device's limits
            // works because callers check isEqualPowerRange first.
            List<int> list = new List<int>();

            foreach (DeviceListItem item in devicesWithLamps)
            {
                DeviceManagerSDKWrap.Data.Lamp itemLampData = item.LampData;

                list.Add(itemLampData.LampPower.Value);
            }

            list.Sort();

            setScrollBarValues(powerBar, lampData.LampPower.Min, lampData.LampPower.Max, list.First<int>(), list.Last<int>());
        }

        private void updateIntensityBar(List<DeviceListItem> devicesWithLamps, DeviceManagerSDKWrap.Data.Lamp lampData)
        {
            // Same as updatePowerBar: the bar spans the lowest to highest current intensity within
            // the first device's limits.
            List<int> list = new List<int>();

            foreach (DeviceListItem item in devicesWithLamps)
            {
                DeviceManagerSDKWrap.Data.Lamp itemLampData = item.LampData;

                list.Add(itemLampData.Intensity.Value);
            }

            list.Sort();

            setScrollBarValues(intensityBar, lampData.Intensity.Min, lampData.Intensity.Max, list.First<int>(), list.Last<int>());
        }

        private void updateApertureBar(List<DeviceListItem> devicesWithLamps, DeviceManagerSDKWrap.Data.Lamp lampData)
        {
            // Only isMobius lamps add their aperture to the spread, while the limits come from the
            // first device passed in.
            List<int> list = new List<int>();
            foreach (DeviceListItem item in devicesWithLamps)
            {
                if (item.isMobius())
                {
                    DeviceManagerSDKWrap.Data.Lamp itemLampData = item.LampData;

                    list.Add(itemLampData.Aperture.Value);
                }
            }

            list.Sort();

            setScrollBarValues(apertureBar, lampData.Aperture.Min, lampData.Aperture.Max, list.First<int>(), list.Last<int>());
        }

        protected bool isAnySelectedDeviceMobius(List<DeviceListItem> devicesWithLamps)
        {
            // Returns true at the first isMobius device and false for an empty list.
            foreach (DeviceListItem item in devicesWithLamps)
            {
                if (item.isMobius())
                {
                    return true;
                }
            }
            return false;
        }

        private void sliderControlsCallback(DeviceTab sender)
        {
            // The selection is read again on each callback so the write goes to the lamps selected
            // now.
            List<DeviceListItem> devicesWithLamps = getDevicesWithLamps();

            if (devicesWithLamps.Count == 1)
            {
                // With one device the slider already edits the lamp's own value object, so sending
                // NON_ENABLED_SETTINGS is enough.
                DeviceManagerSDKWrap.Data.Lamp lampData = devicesWithLamps[0].LampData;

                if (lampData != null)
                    lampData.updateProjector(DeviceManagerSDKWrap.Data.Lamp.NON_ENABLED_SETTINGS);
            }
            else if (devicesWithLamps.Count > 1)
            {
                // Each shared value is pushed only when its slider marked it Updated. resetUpdated
                // then clears that mark, so a later callback from another slider does not send it
                // again.
                if ((m_multiPowerValue != null) && (m_multiPowerValue.Updated == true))
                {
                    setAllPower(m_multiPowerValue.Value);
                    m_multiPowerValue.resetUpdated();
                }

                if ((m_multiIntensityValue != null) && (m_multiIntensityValue.Updated == true))
                {
                    setAllIntensity(m_multiIntensityValue.Value);
                    m_multiIntensityValue.resetUpdated();
                }

                if ((m_multiApertureValue != null) && (m_multiApertureValue.Updated == true))
                {
                    setAllAperture(m_multiApertureValue.Value);
                    m_multiApertureValue.resetUpdated();
                }
            }
        }

        private void cmbApertureMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The index is stored before the UpdatingPanel check, so programmatic selections keep
            // the field in step without writing to a device.
            m_apertureModeSelectedIndex = this.cmbApertureMode.SelectedIndex;
            if (UpdatingPanel) return;
            // The device work is handed to ControlEventManager, which later runs the threaded
            // handler with the same sender and arguments.
            ControlEventManager.addComboChangedEvent(cmbDynamicIrisMode_SelectedIndexChanged_ThreadHandler, this, sender, e);
        }

        /*
         * onControlChanged callback
         */
        private void cmbDynamicIrisMode_SelectedIndexChanged_ThreadHandler(object sender, EventArgs e)
        {
            if (UpdatingPanel) return;
            // Raised so that rebuilding the controls below does not feed back into the combo
            // handlers.
            UpdatingPanel = true;
            //set the device
            List<DeviceListItem> devicesWithLamps = getDevicesWithLamps();
            foreach (DeviceListItem item in devicesWithLamps)
            {
                DeviceManagerSDKWrap.Data.Lamp lampData = item.LampData;

                // The chosen index becomes DynamicIrisMode on every selected lamp, whatever its
                // type. ENABLED_SETTINGS is then force-refreshed, because the mode can change
                // which aperture controls each lamp allows.
                lampData.DynamicIrisMode.Value = m_apertureModeSelectedIndex;
                lampData.updateProjector(DeviceManagerSDKWrap.Data.Lamp.DYNAMIC_IRIS_MODE);

                lampData.refresh(DeviceManagerSDKWrap.Data.Lamp.ENABLED_SETTINGS, true, !item.isSerialConnection()); //Force refresh
            }

            // The sliders and aperture widgets are rebuilt from the refreshed data, for either the
            // single or the multi layout.
            if (devicesWithLamps.Count == 1)
                setupSingleDeviceSelected(devicesWithLamps[0], true);
            else if (devicesWithLamps.Count > 1)
                setupMultiDevicesSelected(devicesWithLamps, true);

            displayRequiredApertureControls(devicesWithLamps);


            UpdatingPanel = false;
        }


        //combo box handler
        private void modeChoices_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The index is stored before the UpdatingPanel check, because the threaded handler and
            // the rollback both work from this field.
            m_modeComboSelectedIndex = this.modeChoices.SelectedIndex;

            if (UpdatingPanel) return;

            ControlEventManager.addComboChangedEvent(modeChoices_SelectedIndexChanged_ThreadedHandler, this, sender, e);
        }

        //combo box handler
        private void modeChoices_SelectedIndexChanged_ThreadedHandler(object sender, EventArgs e)
        {
            if (UpdatingPanel) return;
            UpdatingPanel = true;

            //set the device
            List<DeviceListItem> devicesWithLamps = getDevicesWithLamps();
            foreach (DeviceListItem item in devicesWithLamps)
            {
                DeviceManagerSDKWrap.Data.Lamp lampData = item.LampData;

                // The index is written as LampMode and sent. LAMPMODE is then force-refreshed with
                // power and intensity to see what the lamp actually accepted. Once one lamp
                // refuses, this field holds the previous index, so the lamps after it in the loop
                // are sent that index instead.
                lampData.LampMode.Value = m_modeComboSelectedIndex;
                lampData.updateProjector(DeviceManagerSDKWrap.Data.Lamp.LAMPMODE);

                lampData.refresh(DeviceManagerSDKWrap.Data.Lamp.ENABLED_SETTINGS | DeviceManagerSDKWrap.Data.Lamp.LAMPPOWER | DeviceManagerSDKWrap.Data.Lamp.LAMPMODE | DeviceManagerSDKWrap.Data.Lamp.INTENSITY, true, !item.isSerialConnection()); //Force refresh

                // A lamp that reports a mode other than the one sent has refused it. For example,
                // with previous mode 0, choosing 2 on a lamp that still reports 0 shows the
                // warning and puts the combo and LampData back to 0.
                if (m_modeComboSelectedIndex != lampData.LampMode.Value)
                {
                    Invoke(new DummyDelegate(() =>
                    {
                        DeviceAlertForm alert = new DeviceAlertForm("Lamp Mode", "That lamp mode is currently disabled", DeviceAlertForm.AlertType.eWarning);

                        alert.ShowDialog(this);
                    }));

                    m_modeComboSelectedIndex = m_modeComboPreviousSelectedIndex;
                    lampData.LampMode.Value = m_modeComboSelectedIndex;
                    // resetUpdated clears the pending mark on the rolled-back value, and the combo
                    // is reset while UpdatingPanel is raised, so the rollback does not trigger
                    // another write.
                    lampData.LampMode.resetUpdated();
                    setComboSelectedIndex(modeChoices, m_modeComboSelectedIndex);
                }

            }

            // Power and intensity are rebuilt because the new mode can change which of them each
            // lamp allows.
            if (devicesWithLamps.Count == 1)
                setupSingleDeviceSelected(devicesWithLamps[0], true);
            else if (devicesWithLamps.Count > 1)
                setupMultiDevicesSelected(devicesWithLamps, true);

            //Update the display of the controls
            displayRequiredControls(devicesWithLamps);

            UpdatingPanel = false;

            // Saved only after the loop, so the next rollback target is the index left after any
            // refusals.
            m_modeComboPreviousSelectedIndex = m_modeComboSelectedIndex;
        }

        private void apertureControlChoices_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Stored before the UpdatingPanel check so the threaded handler sends the current
            // choice.
            m_apertureComboSelectedIndex = this.apertureControlChoices.SelectedIndex;

            if (UpdatingPanel) return;

            ControlEventManager.addComboChangedEvent(apertureControlChoices_SelectedIndexChanged_ThreadedHandler, this, sender, e);
        }

        //combox box handler
        private void apertureControlChoices_SelectedIndexChanged_ThreadedHandler(object sender, EventArgs e)
        {
            // UpdatingPanel is not raised here; displayRequiredApertureControls raises and
            // restores it around its own combo changes.
            if (UpdatingPanel) return;
            List<DeviceListItem> devicesWithLamps = getDevicesWithLamps();
            foreach (DeviceListItem item in devicesWithLamps)
            {
                DeviceManagerSDKWrap.Data.Lamp lampData = item.LampData;

                // The control type is written to every lamp. ENABLED_SETTINGS and APERTURE are
                // then force-refreshed, because the type decides which aperture controls are
                // enabled.
                lampData.ApertureControlType.Value = m_apertureComboSelectedIndex;
                lampData.updateProjector(DeviceManagerSDKWrap.Data.Lamp.NON_ENABLED_SETTINGS);

                //Do the refresh here because the aperture type controls the rest of the controls
                lampData.refresh(DeviceManagerSDKWrap.Data.Lamp.ENABLED_SETTINGS | DeviceManagerSDKWrap.Data.Lamp.APERTURE, true, !item.isSerialConnection()); //Force refresh
            }

            //Update the display of the controls
            setupMultiDevicesSelectedAperture(devicesWithLamps);

            // The aperture setup runs for any selection size, followed by the aperture display
            // that reads the flags it just set.
            displayRequiredApertureControls(devicesWithLamps);
            return;
        }

        private void apertureControl_SliderValueChanged(DeviceTab sender)
        {
            // Copies the aperture slider's value to every selected lamp and sends only APERTURE;
            // programmatic slider changes are ignored while UpdatingPanel is raised.
            if (UpdatingPanel) return;
            List<DeviceListItem> devicesWithLamps = getDevicesWithLamps();
            foreach (DeviceListItem item in devicesWithLamps)
            {
                DeviceManagerSDKWrap.Data.Lamp lampData = item.LampData;

                lampData.Aperture.Value = apertureControl.Values.Value;
                lampData.updateProjector(DeviceManagerSDKWrap.Data.Lamp.APERTURE);
            }
        }

        private List<DeviceListItem> getDevicesWithLamps()
        {
            // Built fresh from the inherited m_deviceList on every call. Devices with null
            // LampData or an unavailable lamp interface are left out, so every caller works on the
            // current selection.
            List<DeviceListItem> devicesWithLamps = new List<DeviceListItem>();
            foreach (DeviceListItem item in m_deviceList)
            {
                if (item.LampData != null && item.LampData.isInterfaceAvailable())
                {
                    devicesWithLamps.Add(item);
                }
            }

            return devicesWithLamps;
        }

        private void apertureBar_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Bar changes are applied on mouse release, so one drag sends a single offset to each
            // lamp.
            setMultiDeviceAperture();
        }

        private void intensityBar_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Releasing the intensity bar shifts every lamp by its offset.
            setMultiDeviceIntensity();
        }

        private void powerBar_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Releasing the power bar shifts every lamp by its offset.
            setMultiDevicePower();
        }
    }
}
