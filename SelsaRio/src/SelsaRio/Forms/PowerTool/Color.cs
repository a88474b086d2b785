/*
 * Shows and edits the colour settings of the first device in m_deviceList, and enables the whole
 * panel only when exactly one device with colour data is selected. updateDisplay reads the
 * device's colour adjustment mode, fetches the data that mode needs, fills the saturation, XY and
 * colour temperature editors, and turns on only the controls that mode allows. Changes to the two
 * combo boxes and the XY/saturation radio buttons are queued through ControlEventManager to
 * threaded handlers. Those handlers write the new choice into the shared colour data object, send
 * it with updateProjector, and then repeat the same fetch, fill and layout steps. Slider edits
 * come back through callbacks that send the changed values at once. The UpdatingPanel flag and
 * three cached selection indexes are the state these paths share, and the flag makes most handlers
 * return early while the panel is being filled from code.
 */
using System;
using System.Windows.Forms;
using SelsaRio.Forms.PowerTool.SubTabs.Color;
using DeviceManagerSDKWrap.Data;
using SelsaRio.Forms.PowerTool.SubTabs;

namespace SelsaRio.Forms.PowerTool
{
    public partial class Color : DeviceTab
    {
        /// <summary>
        /// Copy of the colour adjustment combo index, taken on the UI thread and read later by the
        /// threaded handler, which writes it into SelectedColorAdjustment. It follows the item
        /// order added in the constructor, so 1 is colour temperature and 4 to 7 are the user
        /// modes.
        /// </summary>
        private int m_colorAdjustmentChoicesSelectedIndex;
        /// <summary>
        /// Cached colour combo index, where 0 is red, 1 green, 2 blue and 3 white. It decides which
        /// single saturation or XY editor is shown and which flag is sent as ColorEnable. Values
        /// outside 0 to 3 show no editor.
        /// </summary>
        private int m_colorChoicesSelectedIndex;
        /// <summary>
        /// Selects the editor type: 0 is XY and 1 is saturation. It starts at 0 to match
        /// colorXYType being checked by default, and only the radio button threaded handler changes
        /// it. It decides which data getRequiredDeviceColorData fetches and which editor
        /// updateSliders refreshes.
        /// </summary>
        private int m_colorComponentType;

        public Color()
        {
            InitializeComponent();

            // Set before the combos are filled, so the SelectedIndexChanged raised at construction
            // only records the index and returns without queueing a threaded event.
            UpdatingPanel = true;

            // Item order is significant: each index is stored as SelectedColorAdjustment, and the
            // code tests it as 1 for colour temperature and greater than 3 for the user modes, for
            // example "User 2" gives 5.
            colorAdjustmentChoices.Items.Add("Max Drives");
            colorAdjustmentChoices.Items.Add("Color Temperature");
            colorAdjustmentChoices.Items.Add("SD Video");
            colorAdjustmentChoices.Items.Add("HD Video");
            colorAdjustmentChoices.Items.Add("User 1");
            colorAdjustmentChoices.Items.Add("User 2");
            colorAdjustmentChoices.Items.Add("User 3");
            colorAdjustmentChoices.Items.Add("User 4");

            // Indexes 0 to 3 here must stay in step with the show panel branches, updateSliders
            // and the ColorEnable mapping of 1, 2, 3 and 7.
            colorChoicesComboBox.Items.Add("Red");
            colorChoicesComboBox.Items.Add("Green");
            colorChoicesComboBox.Items.Add("Blue");
            colorChoicesComboBox.Items.Add("White");
            // This raises colorChoices_SelectedIndexChanged, which records 0 but returns because
            // UpdatingPanel is true; the field is also set directly on the next line.
            colorChoicesComboBox.SelectedIndex = 0;
            m_colorChoicesSelectedIndex = 0;

            addTab("ColorTemperature", colorTemperatureControl);

            // Every editor group starts off until updateDisplay learns the device's mode.
            hideAllEntryPanels();

            redXYValues.setXYLabelsText("Red X", "Red Y");
            greenXYValues.setXYLabelsText("Green X", "Green Y");
            blueXYValues.setXYLabelsText("Blue X", "Blue Y");
            whiteXYValues.setXYLabelsText("White X", "White Y");

            // All four saturation editors share one callback that ignores the sender and sends the
            // whole SAT_VALUES set, so editing any colour resends all of them.
            redSatValues.Callback   = new IntValueControl.IntValueChangedCallback(colorSatValueChangedCallback);
            greenSatValues.Callback = new IntValueControl.IntValueChangedCallback(colorSatValueChangedCallback);
            blueSatValues.Callback  = new IntValueControl.IntValueChangedCallback(colorSatValueChangedCallback);
            whiteSatValues.Callback = new IntValueControl.IntValueChangedCallback(colorSatValueChangedCallback);

            // All four XY editors likewise share one callback that sends XY_VALUES_CURRENT_USER,
            // whichever colour changed.
            redXYValues.Callback   = new DblValueControl.DblValueChangedCallback(colorXYValueChangedCallback);
            greenXYValues.Callback = new DblValueControl.DblValueChangedCallback(colorXYValueChangedCallback);
            blueXYValues.Callback  = new DblValueControl.DblValueChangedCallback(colorXYValueChangedCallback);
            whiteXYValues.Callback = new DblValueControl.DblValueChangedCallback(colorXYValueChangedCallback);

            colorTemperatureControl.Callback = new IntValueControl.IntValueChangedCallback(colorTempValueChangedCallback);

            UpdatingPanel = true;
        }

        //device monitor stuff
        public override void updateDisplay(bool forceRefresh)
        {
            // Runs before the early returns so the panel is also turned off for an empty list.
            // With two or more devices the panel stays off, because the rest of the code only
            // reads m_deviceList[0].
            enableControl(backPanel, true, (m_deviceList.Count == 1 && m_deviceList[0].ColorData != null));

            // Guards every m_deviceList[0] access below.
            if (m_deviceList.Count == 0) return;

            // Re-entry guard. The flag stays true while the controls are filled from code, so the
            // change events this raises return early instead of sending values back to the device.
            if (UpdatingPanel) return;

            UpdatingPanel = true;

            // The device is only queried when every selected device is alive and powered on.
            // Otherwise the selection controls and all editors are turned off.
            if (isAllAlive() && isAllDevicesPoweredOn())
            {
                DeviceManagerSDKWrap.Data.Color colorData = m_deviceList[0].ColorData;

                if( colorData != null )
                {
                    // The third argument is false on a serial connection. A failed mode read skips
                    // all filling and instead raises the communication error alert and marks the
                    // device.
                    if (colorData.refresh(DeviceManagerSDKWrap.Data.Color.COLOR_ADJUSTMENT, forceRefresh, !m_deviceList[0].isSerialConnection()))
                    {
                        //device does not have color adjustment selection so
                        //sync combo with device state in this case
                        if (colorData.SelectedColorAdjustment == -1)
                        {
                            // A mode of -1 means the device reported no selection, so the combo's
                            // current index is written into the data instead; for example, a combo
                            // on "User 1" stores 4. The combo is read through Invoke when
                            // updateDisplay runs off the UI thread.
                            if (colorAdjustmentChoices.InvokeRequired)
                            {
                                //compiler cannot infer delegate type into lambda so we do it manually
                                //https://msdn.microsoft.com/en-us/library/bb549151(v=VS.100).aspx
                                DummyDelegate d = delegate()
                                {
                                    colorData.SelectedColorAdjustment = colorAdjustmentChoices.SelectedIndex;
                                };
                                Invoke(d);
                            }
                            else
                            {
                                colorData.SelectedColorAdjustment = colorAdjustmentChoices.SelectedIndex;
                            }
                        }
                        
                        // Order: the current values go into the editors first, then the data the
                        // mode needs is refreshed, then the controls are laid out for that mode.
                        setColorControlsData(colorData);
                        getRequiredDeviceColorData(colorData, forceRefresh);
                        displayRequiredControls(colorData, forceRefresh);
                    }
                    else
                    {
                        showCommunicationErrorAlert();
                        m_deviceList[0].setCommunicationError();
                    }
                }
            }
            else
            {
                // The device is unreachable or off: the six selection controls and all three
                // editor groups are turned off.
                enableSelectionControls(false);
                enableControl(colorXYGroup, false, false);
                enableControl(colorSaturationGroup, false, false);
                enableControl(colorSaturationGroup, false, false);
                enableControl(colorXYGroup, false, false);
                enableControl(colorTemperatureControl, false, false);
            }

            // Cleared only on paths that set it above; the empty list and re-entry returns leave
            // it untouched.
            UpdatingPanel = false;
        }
        //device monitor stuff

        //display stuff
        private void displayRequiredControls(bool forceRefresh)
        {
            // Overload used by the threaded combo handler; it does nothing when the first device
            // has no colour data.
            DeviceManagerSDKWrap.Data.Color colorData = m_deviceList[0].ColorData;

            if (colorData != null)
            {
                displayRequiredControls(colorData, forceRefresh);
            }
        }

        private void displayRequiredControls(DeviceManagerSDKWrap.Data.Color colorData, bool forceRefresh)
        {
            // Mirrors the device's auto colour flag. If this changes the checkbox,
            // autoColorEnable_CheckedChanged runs; it has no UpdatingPanel check, writes the flag
            // back and, when checked, sends COLOR_ENABLE.
            autoColorEnable.Checked = colorData.AutoColorEnable;

            // Only the user modes 4 to 7 have editable per-colour values, so only they refresh the
            // visible slider editor.
            if (colorData.SelectedColorAdjustment > 3)
            {
                updateSliders(forceRefresh);
            }

            setComboSelectedIndex(colorAdjustmentChoices, colorData.SelectedColorAdjustment);

            // The XY/saturation radio buttons apply only to user modes. For modes 0 to 3 they are
            // disabled and every editor group is turned off.
            if (colorData.SelectedColorAdjustment > 3)
            {
                enableButtonGroup(true);
            }
            else
            {
                enableButtonGroup(false);
                hideAllEntryPanels();
            }

            enableControl(autoColorEnable, true, true);
            enableControl(lblOutputColor, true, true);
            enableControl(colorAdjustmentChoices, true, true);

            //colorTemperature
            if (colorData.SelectedColorAdjustment == 1)
            {
                // Colour temperature mode (index 1): only the temperature control is on, and the
                // colour combo is moved to White (3). Its change handler records 3 as the cached
                // colour index.
                enableControl(colorXYGroup, false, false);
                enableControl(colorSaturationGroup, false, false);
                enableControl(colorTemperatureControl, true, true);

                setComboSelectedIndex(colorChoicesComboBox, 3);
                enableControl(colorChoicesComboBox, true, false);

                colorTemperatureControl.Values = colorData.ColorTemp;
                colorTemperatureControl.updateDisplay(forceRefresh);
            }
            //real coloradjustmentsignals (not 0 "max drives", "colorTemp" or -1 "unknown device")
            else if (colorData.SelectedColorAdjustment > 3)
            {
                enableControl(colorTemperatureControl, false, false);
                enableControl(colorChoicesComboBox, true, true);

                //see if UI needs to somehow force xy coloradjustment mode
                if (colorData.RedXY.X.Max <= 0 && colorSatType.Enabled)
                {
                    // A red X maximum of 0 or less means the device gives no usable XY range, so
                    // saturation mode is forced and both radio buttons are set so the user cannot
                    // pick XY. Checking the radio queues the radio button threaded handler, which
                    // switches m_colorComponentType to 1. The work runs through Invoke when called
                    // off the UI thread.
                    if (InvokeRequired)
                    {
                        DummyDelegate d = delegate()
                        {
                            colorSatType.Checked = true;
                            enableControl(colorSatType, true, false);
                            enableControl(colorXYType, true, false);
                        };
                        Invoke(d);
                    }
                    else
                    {
                        colorSatType.Checked = true;
                        enableControl(colorSatType, true, false);
                        enableControl(colorXYType, true, false);
                    }
                }
                    

                //use sat controls
                if (colorSatType.Checked)
                {
                    // Saturation mode: the XY group is off and only the editor for the cached
                    // colour index is shown.
                    enableControl(colorXYGroup, false, false);
                    enableControl(colorSaturationGroup, true, true);

                    if (m_colorChoicesSelectedIndex == 0) showRedSatPanel();
                    if (m_colorChoicesSelectedIndex == 1) showGreenSatPanel();
                    if (m_colorChoicesSelectedIndex == 2) showBlueSatPanel();
                    if (m_colorChoicesSelectedIndex == 3) showWhiteSatPanel();
                }
                //use XY controls
                else
                {
                    // XY mode: the same selection by colour index, using the XY editors.
                    enableControl(colorXYGroup, true, true);
                    enableControl(colorSaturationGroup, false, false);

                    if (m_colorChoicesSelectedIndex == 0) showRedXYPanel();
                    if (m_colorChoicesSelectedIndex == 1) showGreenXYPanel();
                    if (m_colorChoicesSelectedIndex == 2) showBlueXYPanel();
                    if (m_colorChoicesSelectedIndex == 3) showWhiteXYPanel();
                }          
            }
            else
            {
                // Reached for modes 0, 2, 3 and any negative value; the colour combo gets the same
                // state as in colour temperature mode.
                enableControl(colorChoicesComboBox, true, false);
            }
        }

        /// <summary>
        /// For user modes, all four saturation values and all four XY value sets go to their
        /// editors, not only the visible one, so switching the colour combo needs no new device
        /// read. Other modes leave the editors as they are.
        /// </summary>
        private void setColorControlsData(DeviceManagerSDKWrap.Data.Color colorData)
        {
            if (colorData.SelectedColorAdjustment > 3)
            {
                redSatValues.SatValue = colorData.Sat.Red;
                greenSatValues.SatValue = colorData.Sat.Green;
                blueSatValues.SatValue = colorData.Sat.Blue;
                whiteSatValues.SatValue = colorData.Sat.White;

                redXYValues.Values   = colorData.RedXY;
                greenXYValues.Values = colorData.GreenXY;
                blueXYValues.Values  = colorData.BlueXY;
                whiteXYValues.Values = colorData.WhiteXY;
            }
        }

        /// <summary>
        /// Refreshes only the one editor that matches m_colorComponentType and the cached colour
        /// index. For example, type 1 with index 2 updates blueSatValues only, and an index outside
        /// 0 to 3 updates nothing.
        /// </summary>
        private void updateSliders(bool forceRefresh)
        {
            //xy type or sat type?
            if (m_colorComponentType == 0)
            {
                switch (m_colorChoicesSelectedIndex)
                {
                    case 0: redXYValues.updateDisplay(forceRefresh); break;
                    case 1: greenXYValues.updateDisplay(forceRefresh); break;
                    case 2: blueXYValues.updateDisplay(forceRefresh); break;
                    case 3: whiteXYValues.updateDisplay(forceRefresh); break;
                    default: break;
                }
            }
            else
            {
                switch (m_colorChoicesSelectedIndex)
                {
                    case 0: redSatValues.updateDisplay(forceRefresh); break;
                    case 1: greenSatValues.updateDisplay(forceRefresh); break;
                    case 2: blueSatValues.updateDisplay(forceRefresh); break;
                    case 3: whiteSatValues.updateDisplay(forceRefresh); break;
                    default: break;
                }
            }
        }

        /// <summary>
        /// Fetches only what the current mode displays: COLOR_TEMP for mode 1, and XY or saturation
        /// values for user modes depending on m_colorComponentType. Modes 0, 2, 3 and -1 fetch
        /// nothing here.
        /// </summary>
        private void getRequiredDeviceColorData(DeviceManagerSDKWrap.Data.Color colorData, bool forceRefresh)
        {
            if (colorData.SelectedColorAdjustment == 1)
            {
                colorData.refresh(DeviceManagerSDKWrap.Data.Color.COLOR_TEMP, forceRefresh, !m_deviceList[0].isSerialConnection());
            }
            else if (colorData.SelectedColorAdjustment > 3)
            {
                //xy
                if (m_colorComponentType == 0)
                {
                    colorData.refresh(DeviceManagerSDKWrap.Data.Color.XY_VALUES_CURRENT_USER, forceRefresh, !m_deviceList[0].isSerialConnection());
                }
                //sat
                else
                {
                    // The saturation read is always forced, whatever forceRefresh says. Its third
                    // argument is false on a serial connection or when the device requires the
                    // XY/saturation recalculation, the same condition used by the radio button
                    // handler.
                    colorData.refresh(DeviceManagerSDKWrap.Data.Color.SAT_VALUES, true, !m_deviceList[0].isSerialConnection() && !m_deviceList[0].requiresXYSatRecalc());
                }
            }
        }

        /// <summary>
        /// Used when the device is unreachable. The enable value goes in the third argument to all
        /// six top-row controls.
        /// </summary>
        private void enableSelectionControls(bool enable)
        {
            enableControl(colorAdjustmentChoices, true, enable);
            enableControl(colorChoicesComboBox, true, enable);
            enableControl(colorSatType, true, enable);
            enableControl(colorXYType, true, enable);
            enableControl(autoColorEnable, true, enable);
            enableControl(lblOutputColor, true, enable);
        }

        /// <summary>
        /// Sets Enabled directly on both radio buttons. Off the UI thread it runs through Invoke
        /// and returns, so the properties are never set from the worker thread.
        /// </summary>
        private void enableButtonGroup(bool enable)
        {
            if (InvokeRequired)
            {
                DummyDelegate d = delegate()
                {
                    colorXYType.Enabled = enable;
                    colorSatType.Enabled = enable;
                };
                Invoke(d);

                return;
            }

            colorXYType.Enabled = enable;
            colorSatType.Enabled = enable;
        }

        /// <summary>
        /// Turns off all three editor groups; the stacked groups share one docked area.
        /// </summary>
        private void hideAllEntryPanels()
        {
            enableControl(colorTemperatureControl, false, false);
            enableControl(colorXYGroup, false, false);
            enableControl(colorSaturationGroup, false, false);
        }

        /// <summary>
        /// The four saturation editors are docked Fill in the same panel, so each show method turns
        /// exactly one on and the other three off. The XY methods below follow the same pattern.
        /// </summary>
        private void showRedSatPanel()
        {
            enableControl(redSatValues, true, true);
            enableControl(greenSatValues, false, false);
            enableControl(blueSatValues, false, false);
            enableControl(whiteSatValues, false, false);
        }
        private void showGreenSatPanel()
        {
            enableControl(redSatValues, false, false);
            enableControl(greenSatValues, true, true);
            enableControl(blueSatValues, false, false);
            enableControl(whiteSatValues, false, false);
        }
        private void showBlueSatPanel()
        {
            enableControl(redSatValues, false, false);
            enableControl(greenSatValues, false, false);
            enableControl(blueSatValues, true, true);
            enableControl(whiteSatValues, false, false);
        }
        private void showWhiteSatPanel()
        {
            enableControl(redSatValues, false, false);
            enableControl(greenSatValues, false, false);
            enableControl(blueSatValues, false, false);
            enableControl(whiteSatValues, true, true);
        }

        private void showRedXYPanel()
        {
            enableControl(redXYValues, true, true);
            enableControl(greenXYValues, false, false);
            enableControl(blueXYValues, false, false);
            enableControl(whiteXYValues, false, false);
        }
        private void showGreenXYPanel()
        {
            enableControl(redXYValues, false, false);
            enableControl(greenXYValues, true, true);
            enableControl(blueXYValues, false, false);
            enableControl(whiteXYValues, false, false);
        }
        private void showBlueXYPanel()
        {
            enableControl(redXYValues, false, false);
            enableControl(greenXYValues, false, false);
            enableControl(blueXYValues, true, true);
            enableControl(whiteXYValues, false, false);
        }
        private void showWhiteXYPanel()
        {
            enableControl(redXYValues, false, false);
            enableControl(greenXYValues, false, false);
            enableControl(blueXYValues, false, false);
            enableControl(whiteXYValues, true, true);
        }
        //display stuff


        public double convertToDouble(int sliderValue, int conversionFactor)
        {
            // The int is widened to double before dividing to avoid integer division; for example,
            // 1234 and 1000 give 1.234 rather than 1. A conversionFactor of 0 gives infinity or
            // NaN rather than an exception.
            double returnValue = sliderValue; returnValue /= conversionFactor;

            return returnValue;
        }

        //listeners
        private void colorSatValueChangedCallback(DeviceTab sender)
        {
            // Calls updateWhiteSatValues on the data before SAT_VALUES is sent, so that step's
            // result is included in what goes to the device. Does nothing if the device has no
            // colour data.
            DeviceManagerSDKWrap.Data.Color colorData = m_deviceList[0].ColorData;

            if (colorData != null)
            {
                colorData.updateWhiteSatValues();
                colorData.updateProjector(DeviceManagerSDKWrap.Data.Color.SAT_VALUES);
            }
        }

        private void colorXYValueChangedCallback(DeviceTab sender)
        {
            // Sends every XY value set for the current user mode in one command.
            DeviceManagerSDKWrap.Data.Color colorData = m_deviceList[0].ColorData;

            if (colorData != null)
            {
                colorData.updateProjector(DeviceManagerSDKWrap.Data.Color.XY_VALUES_CURRENT_USER);
            }
        }

        private void colorTempValueChangedCallback(DeviceTab sender)
        {
            DeviceManagerSDKWrap.Data.Color colorData = m_deviceList[0].ColorData;

            if (colorData != null)
            {
                colorData.updateProjector(DeviceManagerSDKWrap.Data.Color.COLOR_TEMP);
            }
        }

        /// <summary>
        /// The index is stored before the UpdatingPanel check, so changes made from code during a
        /// panel update still keep the cached field in step even though no event is queued.
        /// </summary>
        private void colorAdjustmentChoices_SelectedIndexChanged(object sender, EventArgs e)
        {
            //need to track here because this signal needs threading but further signals not are coming from paintSliders()
            //where sender must be passed because of other UI callbacks, it might be better to just track tracking selected value in paintSliders
            //and not allowing the sender to be passed (like this)
            m_colorAdjustmentChoicesSelectedIndex = colorAdjustmentChoices.SelectedIndex;

            //this listener should never be called while updating panel, but use this check just in case
            if (UpdatingPanel) return;

            //this is needed because someone changes the state of the device, we need to force refresh the control panel in 60Hz
            //if we do not thread here it will give the appearance of being very slow (commands will not update till end of
            //combo drop down process)
            ControlEventManager.addComboChangedEvent(new ControlEventManager.ControlComboChangedEvent.control_SelectedIndexChanged(colorAdjustmentChoices_SelectedIndexChanged_ThreadedHandler), this, sender, e);
        }

        /// <summary>
        /// Both editor groups are turned off first so old values cannot be edited while the mode
        /// change is sent. The new mode is then written and sent, after which the mode's data is
        /// fetched without forcing, put into the editors, and the controls are laid out.
        /// </summary>
        private void colorAdjustmentChoices_SelectedIndexChanged_ThreadedHandler(Object sender, EventArgs e)
        {
            DeviceManagerSDKWrap.Data.Color colorData = m_deviceList[0].ColorData;

            if (colorData != null )
            {
                enableControl(colorSaturationGroup, false, false);
                enableControl(colorXYGroup, false, false);

                // For example, picking "User 1" stores 4. Being greater than 3, it leads to the XY
                // or saturation fetch and enables the radio buttons.
                colorData.SelectedColorAdjustment = m_colorAdjustmentChoicesSelectedIndex;
                colorData.updateProjector(DeviceManagerSDKWrap.Data.Color.COLOR_ADJUSTMENT);

                //update UI panel
                getRequiredDeviceColorData(colorData, false);
                setColorControlsData(colorData);
                displayRequiredControls(false);
            }
        }

        /// <summary>
        /// Both radio buttons use this handler, so one switch raises two events: one for the button
        /// being unchecked and one for the button being checked.
        /// </summary>
        private void colorType_CheckedChanged(object sender, EventArgs e)
        {
            //this is needed because someone changes the state of the device, we need to force refresh the control panel in 60Hz
            //if we do not thread here it will give the appearance of being very slow (commands will not update till end of
            //combo drop down process)
            ControlEventManager.addCheckChangedEvent(new ControlEventManager.ControlCheckChangedEvent.control_CheckedChanged(colorType_CheckedChanged_ThreadedHandler), this, sender, e);
        }

        private void colorType_CheckedChanged_ThreadedHandler(Object sender, EventArgs e)
        {
            ComponentFactory.Krypton.Toolkit.KryptonRadioButton colorType = sender as ComponentFactory.Krypton.Toolkit.KryptonRadioButton;

            // Only the newly checked button goes on, so the device work runs once per switch.
            if (colorType == null || !colorType.Checked)
            {
                return;
            }

            if (UpdatingPanel) return;

            // Reads the radio state, not the sender, so the field always matches what is on
            // screen.
            if (colorXYType.Checked)
            {
                m_colorComponentType = 0;
            }
            else if (colorSatType.Checked)
            {
                m_colorComponentType = 1;
            }

            DeviceManagerSDKWrap.Data.Color colorData = m_deviceList[0].ColorData;

            if (colorData != null )
            {
                //update UI panel variables
                if (m_colorComponentType == 0)
                {
                    // For devices that require it, RECALC_XY is sent before the forced XY read.
                    if (m_deviceList[0].requiresXYSatRecalc())
                        colorData.updateProjector(DeviceManagerSDKWrap.Data.Color.RECALC_XY);

                    colorData.refresh(DeviceManagerSDKWrap.Data.Color.XY_VALUES_CURRENT_USER, true, !m_deviceList[0].isSerialConnection());
                }
                else if (m_colorComponentType == 1)
                {
                    // The saturation path mirrors the XY path: RECALC_SAT when required, then a
                    // forced read whose third argument is false on serial or recalculation
                    // devices.
                    if (m_deviceList[0].requiresXYSatRecalc())
                        colorData.updateProjector(DeviceManagerSDKWrap.Data.Color.RECALC_SAT);
                    
                    colorData.refresh(DeviceManagerSDKWrap.Data.Color.SAT_VALUES, true, !m_deviceList[0].isSerialConnection() && !m_deviceList[0].requiresXYSatRecalc());
                }

                // Unlike updateDisplay, this path does not set UpdatingPanel while filling and
                // laying out the controls.
                setColorControlsData(colorData);
                displayRequiredControls(colorData, false);
            }
        }

        private void colorChoices_SelectedIndexChanged(object sender, EventArgs e)
        {
            //need to track here because this signal needs threading but further signals not are coming from paintSliders()
            //where sender must be passed because of other UI callbacks, it might be better to just track tracking selected value in paintSliders
            //and not allowing the sender to be passed (like this)
            m_colorChoicesSelectedIndex = colorChoicesComboBox.SelectedIndex;

            //this listener should never be called while updating panel, but use this check just in case
            if (UpdatingPanel) return;

            //this is needed because someone changes the state of the device, we need to force refresh the control panel in 60Hz
            //if we do not thread here it will give the appearance of being very slow (commands will not update till end of
            //combo drop down process)
            ControlEventManager.addComboChangedEvent(new ControlEventManager.ControlComboChangedEvent.control_SelectedIndexChanged(colorChoices_SelectedIndexChanged_ThreadedHandler), this, sender, e);
        }

        private void colorChoices_SelectedIndexChanged_ThreadedHandler(Object sender, EventArgs e)
        {
            // The ColorEnable flag for the chosen colour: red 1, green 2, blue 3, white 7. The
            // starting 7 stays for an index outside 0 to 3.
            uint enableOption = 7;

            if (m_colorChoicesSelectedIndex == 0)
            {
                enableOption = 1;

                if (colorXYType.Checked)
                    showRedXYPanel();
                else
                    showRedSatPanel();
            }
            else if (m_colorChoicesSelectedIndex == 1)
            {
                enableOption = 2;

                if (colorXYType.Checked)
                    showGreenXYPanel();
                else
                    showGreenSatPanel();
            }
            else if (m_colorChoicesSelectedIndex == 2)
            {
                enableOption = 3;

                if (colorXYType.Checked)
                    showBlueXYPanel();
                else
                    showBlueSatPanel();
            }
            else if (m_colorChoicesSelectedIndex == 3)
            {
                enableOption = 7;

                if (colorXYType.Checked)
                    showWhiteXYPanel();
                else
                    showWhiteSatPanel();
            }

            // Refreshes the editor just shown from the cached data without forcing a device read.
            updateSliders(false);

            //colorsound per color
            if (autoColorEnable.Checked)
            {
                // When auto colour is on, changing the colour also sends that colour's flag; for
                // example, choosing Green sends 2.
                DeviceManagerSDKWrap.Data.Color colorData = m_deviceList[0].ColorData;

                if( colorData != null )
                {
                    colorData.ColorEnable = enableOption;
                    colorData.updateProjector(DeviceManagerSDKWrap.Data.Color.COLOR_ENABLE);
                }
            }
        }

        /// <summary>
        /// Runs directly on the UI thread without queueing. It writes the checkbox state into
        /// AutoColorEnable; when checked it sends the flag for the cached colour, and when
        /// unchecked it calls resetColorEnableToWhite on the first device's ImageData and sends
        /// nothing here.
        /// </summary>
        private void autoColorEnable_CheckedChanged(object sender, EventArgs e)
        {
            DeviceManagerSDKWrap.Data.Color colorData = m_deviceList[0].ColorData;

            if (colorData != null )
            {
                colorData.AutoColorEnable = autoColorEnable.Checked;

                if (autoColorEnable.Checked)
                {
                    int colorFlag = 0;

                    // Same mapping as the colour combo handler: indexes 0 to 2 give 1 to 3, for
                    // example blue (2) gives 3, and white gives 7. Any other index leaves 0.
                    switch( m_colorChoicesSelectedIndex )
                    {
                        case(0):
                        case(1):
                        case(2):
                            colorFlag = m_colorChoicesSelectedIndex + 1;
                            break;
                        case(3):
                            colorFlag = 7;
                            break;
                    }
                    colorData.ColorEnable = (uint) colorFlag;

                    colorData.updateProjector(DeviceManagerSDKWrap.Data.Color.COLOR_ENABLE);
                }
                else
                {
                    m_deviceList[0].ImageData.resetColorEnableToWhite();
                }
            }
        }

        private void Color_SizeChanged(object sender, EventArgs e)
        {
            // Re-applied on every resize: fixed label widths of 60 for XY, 20 for saturation and
            // 150 for temperature, then each slider is set to 100 percent.
            redXYValues.setXYLabelsTextMaxWidth(60);
            greenXYValues.setXYLabelsTextMaxWidth(60);
            blueXYValues.setXYLabelsTextMaxWidth(60);
            whiteXYValues.setXYLabelsTextMaxWidth(60);

            whiteSatValues.setLabelsTextMaxWidth(20);
            redSatValues.setLabelsTextMaxWidth(20);
            greenSatValues.setLabelsTextMaxWidth(20);
            blueSatValues.setLabelsTextMaxWidth(20);

            redXYValues.setXYSlidersTo100Percent();
            greenXYValues.setXYSlidersTo100Percent();
            blueXYValues.setXYSlidersTo100Percent();
            whiteXYValues.setXYSlidersTo100Percent();

            whiteSatValues.setSliderTo100Percent();
            redSatValues.setSliderTo100Percent();
            greenSatValues.setSliderTo100Percent();
            blueSatValues.setSliderTo100Percent();

            colorTemperatureControl.setLabelsTextMaxWidth(150);
            colorTemperatureControl.setSlidersTo100Percent();
        }
    }
}
