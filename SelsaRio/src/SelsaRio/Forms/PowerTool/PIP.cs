/*
 * Drives a picture-in-picture settings panel for one or many selected projectors, reading each
 * device's PIP and Control data and writing changes back with updateProjector. updateDisplay is
 * the entry point: after refreshing every device it runs a setup pass that only sets the
 * m_*Enabled flags, then fills the value controls and range bars according to those flags, and
 * finally applies the flags to the widgets in displayRequiredControls. With one device the sliders
 * are bound to that device's own IntValue objects; with several, detached IntValue copies feed
 * sliderControlsCallback, which fans each change out to all devices, and settings whose values
 * differ get range bars that move every device by the same offset. UpdatingPanel is raised around
 * every programmatic widget change so the event handlers ignore it, and user events are queued
 * through ControlEventManager to handler methods that run on a worker thread.
 */
using ComponentFactory.Krypton.Toolkit;
using DeviceManagerSDKWrap;
using DeviceManagerSDKWrap.Data;
using SelsaRio.Forms.Ribbon;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows;

namespace SelsaRio.Forms.PowerTool
{
    public partial class PIP : DeviceTab
    {
        #region class members

        /// <summary>
        /// Enable flags written by the setup methods and read by the update methods and
        /// displayRequiredControls; they hold no widget state themselves, so a flag changed in a
        /// setup method shows on screen only once displayRequiredControls runs.
        /// </summary>
        private bool m_inputSignalComboEnabled = false;
        private bool m_brightnessSliderEnabled = false;
        private bool m_contrastSliderEnabled = false;
        private bool m_gammaSliderEnabled = false;
        private bool m_posPresetsEnabled = false;
        private bool m_borderWidthSliderEnabled = false;
        private bool m_hPosSliderEnabled = false;
        private bool m_vPosSliderEnabled = false;
        private bool m_sizeSliderEnabled = false;
        /// <summary>
        /// Each *Bar flag pairs with the *Slider flag of the same setting: in the multi-device
        /// rules the slider means all devices share one value, the bar means ranges match but
        /// values differ, and both false leaves the slider shown without input.
        /// </summary>
        private bool m_brightnessBarEnabled = false;
        private bool m_contrastBarEnabled = false;
        private bool m_gammaBarEnabled = false;
        private bool m_posComboEnabled = false;
        private bool m_hPosBarEnabled = false;
        private bool m_vPosBarEnabled = false;
        private bool m_sizeBarEnabled = false;
        private bool m_borderWidthBarEnabled = false;
        /// <summary>
        /// m_pipEnabled is set only in enablePIPControls, which runs on the single-device path, and
        /// updateDisplay reads it to decide on the warning label; m_pipDisplayEnabled gates the
        /// checkbox in displayRequiredControls.
        /// </summary>
        private bool m_pipEnabled = false;
        private bool m_pipDisplayEnabled = false;
        /// <summary>
        /// Mirrors posCombo: 0 is the H-Position entry and any other value V-Position, following
        /// the order the constructor adds the items. The preset indexes start at -1, and
        /// m_previousPosPresetComboSelectedIndex is what a rejected preset choice is restored to.
        /// </summary>
        private int m_posComboSelectedIndex = 0;
        private int m_posPresetComboSelectedIndex = -1;
        private int m_previousPosPresetComboSelectedIndex = -1;
        /// <summary>
        /// Last index selected in inputSignalComboBox, recorded even during programmatic changes;
        /// the chkEnable threaded handler reads it instead of touching the combo.
        /// </summary>
        private int m_inputSignalComboSelectedIndex = -1;

        /// <summary>
        /// Values handed to the slider controls. With one device they are the device's own IntValue
        /// objects, so a slider edit changes the device data directly; with several they are new
        /// IntValue objects seeded from the first device, and sliderControlsCallback copies their
        /// changes to every device.
        /// </summary>
        private DeviceManagerSDKWrap.Data.IntValue m_brightnessValue;
        private DeviceManagerSDKWrap.Data.IntValue m_contrastValue;
        private DeviceManagerSDKWrap.Data.IntValue m_gammaValue;
        private DeviceManagerSDKWrap.Data.IntValue m_hPosValue;
        private DeviceManagerSDKWrap.Data.IntValue m_vPosValue;
        private DeviceManagerSDKWrap.Data.IntValue m_hSizeValue;
        private DeviceManagerSDKWrap.Data.IntValue m_borderWidthValue;
        /// <summary>
        /// Set through ControlRibbonControl; swapButton_Click_ThreadedHandler calls updateDisplay
        /// on it, so it must be assigned before the swap button is used.
        /// </summary>
        private SelsaRio.Forms.Ribbon.Control m_ribbonControlControls;

        #endregion
        #region constructors

        /// <summary>
        /// Builds the widgets, fills the two fixed combos and wires every value control to
        /// sliderControlsCallback. UpdatingPanel is held true meanwhile, so the
        /// SelectedIndexChanged raised by selecting posCombo's first entry only records the index
        /// and returns.
        /// </summary>
        public PIP()
        {
            InitializeComponent();           

            this.UpdatingPanel = true;
            this.posCombo.Items.Add("H-Position");
            this.posCombo.Items.Add("V-Position");
            // Any exception from selecting the first entry is swallowed, leaving
            // m_posComboSelectedIndex at its initial 0, which already means H-Position.
            try
            {
                this.posCombo.SelectedIndex = 0;
            }
            catch (Exception)
            { 
            }

            // The order here fixes the indexes the rest of the class relies on: 4 is Picture By
            // Picture, which maps to PictureInPicture value 2, and 5 is Custom, which maps to
            // device PositionPreset 4 in updateSizeControls and the preset handler; indexes 0 to 3
            // are written to PositionPreset unchanged.
            this.posPresets.Items.Add("Top Right");
            this.posPresets.Items.Add("Top Left");
            this.posPresets.Items.Add("Bottom Left");
            this.posPresets.Items.Add("Bottom Right");
            this.posPresets.Items.Add("Picture By Picture");
            this.posPresets.Items.Add("Custom");
            
            // All seven value controls share one callback; it tells which setting moved from the
            // Updated flag on each m_* IntValue, not from the sender argument.
            this.brightnessControl.Callback = this.sliderControlsCallback;
            this.contrastControl.Callback = this.sliderControlsCallback;
            this.gammaControl.Callback = this.sliderControlsCallback;
            this.borderWidthControl.Callback = this.sliderControlsCallback;
            this.sizeControl.Callback = this.sliderControlsCallback;
            this.horizontalPositionControl.Callback = this.sliderControlsCallback;
            this.verticalPositionControl.Callback = this.sliderControlsCallback;

            this.UpdatingPanel = false;
        }

        #endregion
        #region public methods

        public override void enableControls(bool enable, bool poweredOn)
        {
        }

        /// <summary>
        /// Rebuilds the panel from fresh device data. The order matters: setup methods compute the
        /// enable flags, the update methods fill values only for settings whose flag is set, and
        /// displayRequiredControls then applies the flags; filling values before the setup pass
        /// would use flags left from the previous pass.
        /// </summary>
        public override void updateDisplay(bool forceRefresh)
        {
            // Backgrounds are reset first because the multi-selection setup only ever colors them
            // when values differ; without this a color from an earlier selection would stay after
            // the values come back into line.
            setComboBoxBackground(inputSignalComboBox, Constants.COMBO_DEFAULT_BACKGROUND);
            setComboBoxBackground(posPresets, Constants.COMBO_DEFAULT_BACKGROUND);
            // Every device must be alive, powered on and carry PIP data; if any check fails, or
            // the list is empty, the whole panel is disabled instead of loaded.
            if (m_deviceList.Count > 0 && isAllAlive() && isAllDevicesPoweredOn() && isAllDevicesHavePIPData())
            {
                bool commError = false;

                foreach (DeviceListItem deviceListItem in m_deviceList)
                {
                    if (deviceListItem.PIPData == null)
                    {
                        commError = false;
                        disablePIPControls();
                        showWarning(false);                        
                        return;
                    }
                    // Forced refresh of ranges, settings and gamma for each device; the third
                    // argument is false only on serial connections. A failed refresh marks that
                    // device with setCommunicationError, and the error stays for the whole list.
                    if (!deviceListItem.PIPData.refresh(DeviceManagerSDKWrap.Data.PIP.SETTING_RANGES | DeviceManagerSDKWrap.Data.PIP.SETTINGS | DeviceManagerSDKWrap.Data.PIP.GAMMA_CORRECTION, forceRefresh, !deviceListItem.isSerialConnection()))
                    {
                        commError = true;
                        deviceListItem.setCommunicationError();
                    }
                }

                // On a communication error the controls are disabled and an alert is shown, and no
                // values are loaded into the widgets.
                if (commError)
                {
                    disablePIPControls();
                    showCommunicationErrorAlert();
                }
                else
                {
                    checkPIPActiveSignals(forceRefresh);

                    // One device and several devices follow different flag rules; the multi path
                    // compares values and ranges across devices to choose between slider and bar.
                    if (m_deviceList.Count == 1)
                    {
                        setupSingleDeviceSelected();
                    }
                    else if (m_deviceList.Count > 1)
                    {
                        setupMultiDevicesSelected();
                    }

                    // Every update method reads m_deviceList.First(), so the values shown are the
                    // first device's; the setup pass only enables a slider in multi-selection when
                    // the compared values agree.
                    updateSizeControls(forceRefresh);
                    updateSourceControls();
                    updateImageControls();
                    displayRequiredControls();
                    enableControl(this.backPanel, true, true);

                    // The warning shows only when PIP is enabled and m_allPIPSigsActive is false;
                    // if neither branch runs the label keeps its previous visibility until the
                    // check below.
                    if (m_allPIPSigsActive)
                    {
                        showWarning(false);
                    }
                    else if (m_pipEnabled)
                    {
                        showWarning(true);
                    }
                }
            }
            else
            {
                disablePIPControls();
            }

            // Runs on every path, including the disabled one, so the warning is always hidden
            // while m_pipEnabled is false; when the panel was disabled above, m_pipEnabled still
            // holds the value from the last single-device pass.
            if (!m_pipEnabled)
            {
                showWarning(false);
            }
        }

        /// <summary>
        /// Passes false for the back panel's second flag and false for both flags on every range
        /// bar, so no bar keeps the state set during a multi-selection.
        /// </summary>
        private void disablePIPControls()
        {
            enableControl(this.backPanel, true, false);
            enableControl(this.vPosBar, false, false);
            enableControl(this.hPosBar, false, false);
            enableControl(this.borderWidthBar, false, false);
            enableControl(this.sizeBar, false, false);
            enableControl(this.brightnessBar, false, false);
            enableControl(this.contrastBar, false, false);
            enableControl(this.gammaBar, false, false);
        }

        /// <summary>
        /// Applies the flags to the widgets. Each setting has a slider control and a range bar
        /// placed at almost the same spot in the designer; per setting exactly one of the pair gets
        /// true as its first flag, the slider wins when both flags are set, and with neither flag
        /// set the slider gets true, false.
        /// </summary>
        private void displayRequiredControls()
        {
            enableControl(this.chkEnable, true, m_pipDisplayEnabled);
            enableControl(this.posPresets, true, m_posPresetsEnabled);
            enableControl(this.posCombo, true, m_posComboEnabled);
            enableControl(this.swapButton, true, m_inputSignalComboEnabled);
            enableControl(this.inputSignalComboBox, true, m_inputSignalComboEnabled);
            if (m_contrastSliderEnabled)
            {
                enableControl(this.contrastControl, true, true);
                enableControl(this.contrastBar, false, false);
            }
            else if (m_contrastBarEnabled)
            {
                enableControl(this.contrastControl, false, false);
                enableControl(this.contrastBar, true, true);
            }
            else
            {
                enableControl(this.contrastControl, true, false);
                enableControl(this.contrastBar, false, false);
            }
            if (m_brightnessSliderEnabled)
            {
                enableControl(this.brightnessControl, true, true);
                enableControl(this.brightnessBar, false, false);
            }
            else if (m_brightnessBarEnabled)
            {
                enableControl(this.brightnessControl, false, false);
                enableControl(this.brightnessBar, true, true);
            }
            else
            {
                enableControl(this.brightnessControl, true, false);
                enableControl(this.brightnessBar, false, false);
            }
            if (m_gammaSliderEnabled)
            {
                enableControl(this.gammaControl, true, true);
                enableControl(this.gammaBar, false, false);
            }
            else if (m_gammaBarEnabled)
            {
                enableControl(this.gammaControl, false, false);
                enableControl(this.gammaBar, true, true);
            }
            else
            {
                enableControl(this.gammaControl, true, false);
                enableControl(this.gammaBar, false, false);
            }
            // Only the axis chosen in posCombo is offered: with index 0 the horizontal pair is
            // handled and the vertical bar gets false, false, otherwise the horizontal slider and
            // bar both get false, false.
            if (m_posComboSelectedIndex == 0)
            {
                if (m_hPosSliderEnabled)
                {
                    enableControl(this.horizontalPositionControl, true, true);
                    enableControl(this.hPosBar, false, false);
                }
                else if (m_hPosBarEnabled)
                {
                    enableControl(this.horizontalPositionControl, false, false);
                    enableControl(this.hPosBar, true, true);
                }
                else
                {
                    enableControl(this.horizontalPositionControl, true, false);
                    enableControl(this.hPosBar, false, false);
                }
                enableControl(this.verticalPositionControl, false, true);
                enableControl(this.vPosBar, false, false);                
            }
            else
            {
                enableControl(this.horizontalPositionControl, false, false);
                enableControl(this.hPosBar, false, false);
                 
                if (m_vPosSliderEnabled)
                {
                    enableControl(this.verticalPositionControl, true, true);
                    enableControl(this.vPosBar, false, false);
                }
                else if (m_vPosBarEnabled)
                {
                    enableControl(this.verticalPositionControl, false, false);
                    enableControl(this.vPosBar, true, true);
                }
                else
                {
                    enableControl(this.verticalPositionControl, true, false);
                    enableControl(this.vPosBar, false, false);
                }
            }
            if (m_sizeSliderEnabled)
            {
                enableControl(this.sizeControl, true, true);
                enableControl(this.sizeBar, false, false);
            }
            else if (m_sizeBarEnabled)
            {
                enableControl(this.sizeControl, false, false);
                enableControl(this.sizeBar, true, true);
            }
            else
            {
                enableControl(this.sizeControl, true, false);
                enableControl(this.sizeBar, false, false);
            }
            if (m_borderWidthSliderEnabled)
            {
                enableControl(this.borderWidthControl, true, true);
                enableControl(this.borderWidthBar, false, false);
            }
            else if (m_borderWidthBarEnabled)
            {
                enableControl(this.borderWidthControl, false, false);
                enableControl(this.borderWidthBar, true, true);
            }
            else
            {
                enableControl(this.borderWidthControl, true, false);
                enableControl(this.borderWidthBar, false, false);
            }
        }

        public SelsaRio.Forms.Ribbon.Control ControlRibbonControl
        {
            get
            {
                return m_ribbonControlControls;
            }
            set
            {
                m_ribbonControlControls = value;
            }
        }

        /// <summary>
        /// Computes flags for a single device. Bar flags are cleared first, then the checkbox is
        /// synced with the device. With PIP on, the source and axis combos are enabled while
        /// presets and image sliders additionally need isAllPIPSigsActive; with PIP off every size,
        /// source and image flag is cleared.
        /// </summary>
        private void setupSingleDeviceSelected()
        {
            this.disableMultiDeviceWidgets();
            this.enablePIPControls();
            if (m_pipEnabled)
            {
                this.enableSingleDeviceSizeControls();                
                this.enableSingleSelectionSizeControls(true);
                m_inputSignalComboEnabled = true;
                m_posComboEnabled = true;
                this.enableSingleDeviceImageControls();                
            }
            else
            {
                m_posPresetsEnabled = false;
                this.enableSingleSelectionSizeControls(false);
                m_inputSignalComboEnabled = false;
                m_posComboEnabled = false;
                this.enableImageControls(false);
            }
        }
        /// <summary>
        /// Clears every bar flag and also passes false, false for each bar right away, so neither
        /// this pass nor a later displayRequiredControls shows a bar for a single device.
        /// </summary>
        private void disableMultiDeviceWidgets() 
        {
            enableControl(sizeBar, false, false);
            enableControl(hPosBar, false, false);
            enableControl(vPosBar, false, false);
            enableControl(borderWidthBar, false, false);
            enableControl(contrastBar, false, false);
            enableControl(brightnessBar, false, false);                            
            enableControl(gammaBar, false, false);

            m_sizeBarEnabled = false;
            m_hPosBarEnabled = false;
            m_vPosBarEnabled = false;
            m_borderWidthBarEnabled = false;

            m_contrastBarEnabled = false;
            m_brightnessBarEnabled = false;            
            m_gammaBarEnabled = false;            
        }

        /// <summary>
        /// Presets are usable only while every selected device reports an active PIP signal;
        /// otherwise the combo is moved to its last entry, Custom with the six items from the
        /// constructor, and its flag is cleared.
        /// </summary>
        private void enableSingleDeviceSizeControls()
        {
            if (this.isAllPIPSigsActive())
            {
                m_posPresetsEnabled = true;
            }
            else
            {
                setComboSelectedIndex(posPresets, posPresets.Items.Count - 1);
                m_posPresetsEnabled = false;
            }
        }
        private void enableSingleDeviceImageControls()
        {
            if (this.isAllPIPSigsActive())
            {
                this.enableImageControls(true);
            }
            else
            {
                this.enableImageControls(false);
            }
        }
        /// <summary>
        /// Sets the three image slider flags together and leaves the bar flags as they are; on the
        /// single-device path disableMultiDeviceWidgets has already cleared them.
        /// </summary>
        private void enableImageControls(bool enabled)
        {
            m_brightnessSliderEnabled = enabled;
            m_contrastSliderEnabled = enabled;
            m_gammaSliderEnabled = enabled;
        }

        /// <summary>
        /// Marks the checkbox as displayable and sets m_pipEnabled from the devices; UpdatingPanel
        /// is raised so setting the checkbox does not queue
        /// chkEnable_CheckedChanged_ThreadedHandler and write PIP back to the projectors.
        /// </summary>
        private void enablePIPControls()
        {
            m_pipDisplayEnabled = true;
            m_pipEnabled = isAllPIPEnabled();
            this.UpdatingPanel = true;
            setCheckboxChecked(chkEnable, m_pipEnabled);
            this.UpdatingPanel = false;
        }

        /// <summary>
        /// Marshals itself to the UI thread via Invoke when needed, because it writes
        /// posCombo.Enabled directly and the preset handler calls it from a worker thread.
        /// </summary>
        private void enableSingleSelectionSizeControls(bool enabled)
        {
            DummyDelegate del = null;

            if (this.InvokeRequired)
            {
                if (del == null)
                    del = delegate { enableSingleSelectionSizeControls(enabled); };

                this.Invoke(del);
                return;
            }
            this.posCombo.Enabled = enabled;

            // Only the axis selected in posCombo gets a live slider; the other axis flag is
            // cleared.
            if (m_posComboSelectedIndex == 0)
            {
                m_hPosSliderEnabled = enabled;
                m_vPosSliderEnabled = false;
            }
            else
            {
                m_hPosSliderEnabled = false;
                m_vPosSliderEnabled = enabled;
            }

            // The size slider follows the checkbox rather than the enabled argument, so with PIP
            // checked it stays live even when position editing is switched off.
            m_sizeSliderEnabled = this.chkEnable.Checked;
            // With several devices border width compares ranges and values: same range and same
            // value gives the slider, same range with different values gives the bar, and
            // different ranges give the slider. With one device the slider simply follows enabled.
            if (m_deviceList.Count > 1)
            {
                if (isEqualBorderWidthRange())
                {
                    if (isEqualBorderWidth())
                    {
                        m_borderWidthSliderEnabled = true;
                        m_borderWidthBarEnabled = false;
                    }
                    else
                    {
                        m_borderWidthSliderEnabled = false;
                        m_borderWidthBarEnabled = true;
                    }
                }
                else
                {
                    m_borderWidthSliderEnabled = true;
                    m_borderWidthBarEnabled = false;
                }
            }
            else
            {
                m_borderWidthSliderEnabled = enabled;
                m_borderWidthBarEnabled = false;
            }
        }

        /// <summary>
        /// The checkbox is checked when every device has a nonzero PictureInPicture or any device
        /// has exactly 1, so a mix of on and off devices reads as checked. m_pipEnabled is not
        /// touched here; the three setup calls then set the size, source and image flags.
        /// </summary>
        private void setupMultiDevicesSelected()
        {
            m_pipDisplayEnabled = true;
            if (isAllPIPEnabled())
            {
                this.UpdatingPanel = true;
                setCheckboxChecked(chkEnable, true);
                this.UpdatingPanel = false;
            }
            else if (isAnyPIPEnabled())
            {
                this.UpdatingPanel = true;
                setCheckboxChecked(chkEnable, true);
                this.UpdatingPanel = false;
            }
            else
            {
                this.UpdatingPanel = true;
                setCheckboxChecked(chkEnable, false);
                this.UpdatingPanel = false;
            }
            this.setupMultiSelectionSizeControls();
            this.setupMultiSelectionSourceControls();
            this.setupMultiSelectionImageControls();
        }
        /// <summary>
        /// Size and position are usable only when every device has PIP on. Each numeric setting
        /// then follows one rule: identical ranges and identical values give a slider, identical
        /// ranges with differing values give a range bar, and differing ranges clear both flags. If
        /// any device has PIP off every size and position flag is cleared.
        /// </summary>
        private void setupMultiSelectionSizeControls() 
        {
            if (isAllPIPEnabled())
            {
                // Differing presets keep the combo usable but colored as multi-valued;
                // updateDisplay resets the color at the start of its next pass.
                if (!isAllSamePreSet())
                {
                    setComboBoxBackground(posPresets, Constants.COMBO_MULTI_VALUES_BACKGROUND);
                }
                m_posPresetsEnabled = true;
                m_posComboEnabled = true;

                if (this.isEqualHorizontalSizeRange())
                {
                    if (this.isEqualSize())
                    {
                        m_sizeSliderEnabled = true;
                        m_sizeBarEnabled = false;
                    }
                    else
                    {
                        m_sizeSliderEnabled = false;
                        m_sizeBarEnabled = true;
                    }
                }
                else
                {
                    m_sizeSliderEnabled = false;
                    m_sizeBarEnabled = false;
                }
                this.setupPositionControls();
                if (this.isEqualBorderWidthRange())
                {
                    if (this.isEqualBorderWidth())
                    {
                        m_borderWidthSliderEnabled = true;
                        m_borderWidthBarEnabled = false;
                    }
                    else
                    {
                        m_borderWidthSliderEnabled = false;
                        m_borderWidthBarEnabled = true;
                    }
                }
                else
                {
                    m_borderWidthSliderEnabled = false;
                    m_borderWidthBarEnabled = false;
                }
            }
            else
            {
                m_posPresetsEnabled = false;
                if (m_posComboSelectedIndex == 0)
                {
                    m_hPosSliderEnabled = false;
                    m_hPosBarEnabled = false;

                    m_vPosSliderEnabled = false;
                    m_vPosBarEnabled = false;
                }
                else
                {
                    m_vPosBarEnabled = false;
                    m_vPosSliderEnabled = false;
                    m_hPosSliderEnabled = false;
                    m_hPosBarEnabled = false;
                }
                m_posComboEnabled = false;
                m_sizeSliderEnabled = false;
                m_sizeBarEnabled = false;
                m_borderWidthSliderEnabled = false;
                m_borderWidthBarEnabled = false;
            }
        }
        /// <summary>
        /// Picks slider or bar for the axis selected in posCombo with the same range and value
        /// comparisons used for size. posCombo_SelectedIndexChanged also calls it, so switching
        /// axis recomputes the flags without refreshing any device.
        /// </summary>
        private void setupPositionControls()
        {
            if (m_posComboSelectedIndex == 0)
            {
                if (this.isEqualHorizontalPositionRange())
                {
                    if (this.isEqualHorizontalPosition())
                    {
                        m_hPosSliderEnabled = true;
                        m_hPosBarEnabled = false;
                        m_vPosSliderEnabled = true;
                        m_vPosBarEnabled = false;
                    }
                    else
                    {
                        m_hPosSliderEnabled = false;
                        m_hPosBarEnabled = true;
                        m_hPosSliderEnabled = false;
                        m_vPosBarEnabled = false;
                    }
                }
                else
                {
                    m_hPosSliderEnabled = false;
                    m_hPosBarEnabled = false;
                    m_hPosSliderEnabled = false;
                    m_vPosBarEnabled = false;
                }
            }
            else
            {
                if (this.isEqualVerticalPositionRange())
                {
                    if (this.isEqualVerticalPosition())
                    {
                        m_hPosSliderEnabled = false;
                        m_hPosBarEnabled = false;
                        m_vPosSliderEnabled = true;
                        m_vPosBarEnabled = false;
                    }
                    else
                    {
                        m_hPosSliderEnabled = false;
                        m_hPosBarEnabled = false;
                        m_vPosSliderEnabled = false;
                        m_vPosBarEnabled = true;
                    }
                }
                else
                {
                    m_hPosSliderEnabled = false;
                    m_hPosBarEnabled = false;
                    m_vPosSliderEnabled = false;
                    m_vPosBarEnabled = false;
                }
            }
        }
        /// <summary>
        /// The input combo is usable only when every device has PIP on; differing PIP inputs color
        /// it as multi-valued, while updateSourceControls still selects the first device's input.
        /// </summary>
        private void setupMultiSelectionSourceControls() 
        {
            if (isAllPIPEnabled())
            {
                m_inputSignalComboEnabled = true;
                if (!isAllSamePIPInputSignal())
                {
                    setComboBoxBackground(inputSignalComboBox, Constants.COMBO_MULTI_VALUES_BACKGROUND);
                }
            }
            else
            {
                m_inputSignalComboEnabled = false;
            }
        }
        /// <summary>
        /// Image sliders need PIP on for every device and an active PIP signal everywhere;
        /// brightness, contrast and gamma each choose slider or bar by comparing values alone,
        /// since their ranges are not compared.
        /// </summary>
        private void setupMultiSelectionImageControls() 
        {
            if (isAllPIPEnabled())
            {
                if (this.isAllPIPSigsActive())
                {
                    if (isEqualBrightnes())
                    {
                        m_brightnessSliderEnabled = true;
                        m_brightnessBarEnabled = false;
                    }
                    else
                    {
                        m_brightnessSliderEnabled = false;
                        m_brightnessBarEnabled = true;
                    }
                    if (isEqualContrast())
                    {
                        m_contrastSliderEnabled = true;
                        m_contrastBarEnabled = false;
                    }
                    else
                    {
                        m_contrastSliderEnabled = false;
                        m_contrastBarEnabled = true;
                    }
                    if (isEqualGamma())
                    {
                        m_gammaSliderEnabled = true;
                        m_gammaBarEnabled = false;
                    }
                    else
                    {
                        m_gammaSliderEnabled = false;
                        m_gammaBarEnabled = true;
                    }
                }
                else
                {
                    m_brightnessSliderEnabled = false;
                    m_brightnessBarEnabled = false;
                    m_contrastSliderEnabled = false;
                    m_contrastBarEnabled = false;
                }
            }
            else
            {
                m_brightnessSliderEnabled = false;
                m_brightnessBarEnabled = false;
                m_contrastSliderEnabled = false;
                m_contrastBarEnabled = false;
                m_gammaSliderEnabled = false;
                m_gammaBarEnabled = false;
            }
        }

        /// <summary>
        /// True when every device has PIP data with a PictureInPicture other than 0, so the value 2
        /// written for Picture By Picture counts as enabled. An empty list gives true;
        /// updateDisplay checks Count before relying on it.
        /// </summary>
        private bool isAllPIPEnabled()
        {            
            foreach (DeviceListItem deviceListItem in m_deviceList)
            {
                DeviceManagerSDKWrap.Data.PIP pipData = deviceListItem.PIPData;
                if (pipData == null || pipData.PictureInPicture.Value == 0)
                {
                    return false;
                }
            }            
            return true;
        }
        /// <summary>
        /// updateDisplay requires this before loading anything; the range comparisons below
        /// dereference PIPData without a null check.
        /// </summary>
        private bool isAllDevicesHavePIPData()
        {
            foreach (DeviceListItem deviceListItem in m_deviceList)
            {
                if (deviceListItem.PIPData == null)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Looks only for value 1, so a device at 2 does not count here although isAllPIPEnabled
        /// accepts it. An empty list gives false.
        /// </summary>
        private bool isAnyPIPEnabled()
        {
            foreach (DeviceListItem deviceListItem in m_deviceList)
            {
                DeviceManagerSDKWrap.Data.PIP pipData = deviceListItem.PIPData;
                if (pipData != null && pipData.PictureInPicture.Value == 1)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// The first non-null device's value becomes the reference, with -1 meaning not yet set; if
        /// that first value is itself -1 the next device becomes the reference, so -1, 7, 7 gives
        /// true. Devices without PIP data are skipped, and zero or one device gives true.
        /// </summary>
        private bool isEqualSize()
        {
            int size = -1;
            foreach (DeviceListItem deviceListItem in m_deviceList)
            {
                DeviceManagerSDKWrap.Data.PIP pipData = deviceListItem.PIPData;
                if (pipData != null)
                {
                    if (size != -1)
                    {
                        if (size != pipData.HorizontalSize.Value)
                        {
                            return false;
                        }
                    }
                    else
                    {
                        size = pipData.HorizontalSize.Value;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Same reference scheme as isEqualSize, applied to HorizontalPosition.
        /// </summary>
        private bool isEqualHorizontalPosition()
        {
            int hPos = -1;
            foreach (DeviceListItem deviceListItem in m_deviceList)
            {
                DeviceManagerSDKWrap.Data.PIP pipData = deviceListItem.PIPData;
                if (pipData != null)
                {
                    if (hPos != -1)
                    {
                        if (hPos != pipData.HorizontalPosition.Value)
                        {
                            return false;
                        }
                    }
                    else
                    {
                        hPos = pipData.HorizontalPosition.Value;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Same reference scheme as isEqualSize, applied to VerticalPosition.
        /// </summary>
        private bool isEqualVerticalPosition()
        {
            int vPos = -1;
            foreach (DeviceListItem deviceListItem in m_deviceList)
            {
                DeviceManagerSDKWrap.Data.PIP pipData = deviceListItem.PIPData;
                if (pipData != null)
                {
                    if (vPos != -1)
                    {
                        if (vPos != pipData.VerticalPosition.Value)
                        {
                            return false;
                        }
                    }
                    else
                    {
                        vPos = pipData.VerticalPosition.Value;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Compares Min and Max of every device with the first one, using Int32.MinValue in min as
        /// the not-yet-set marker; max is compared only once min is set. PIPData is dereferenced
        /// directly, so a device without PIP data throws NullReferenceException here.
        /// </summary>
        private bool isEqualBorderWidthRange()
        {
            int min = Int32.MinValue;
            int max = Int32.MinValue;
            foreach (DeviceListItem deviceListItem in m_deviceList)
            {
                DeviceManagerSDKWrap.Data.PIP pipData = deviceListItem.PIPData;
                if (min != Int32.MinValue)
                {
                    if (min != pipData.BorderWidth.Min ||
                        max != pipData.BorderWidth.Max)
                    {
                        return false;
                    }
                }
                else
                {
                    min = pipData.BorderWidth.Min;
                    max = pipData.BorderWidth.Max;
                }
            }

            return true;
        }

        /// <summary>
        /// Same range comparison as isEqualBorderWidthRange, for HorizontalPosition.
        /// </summary>
        private bool isEqualHorizontalPositionRange()
        {
            int min = Int32.MinValue;
            int max = Int32.MinValue;
            foreach (DeviceListItem deviceListItem in m_deviceList)
            {
                DeviceManagerSDKWrap.Data.PIP pipData = deviceListItem.PIPData;
                if (min != Int32.MinValue)
                {
                    if (min != pipData.HorizontalPosition.Min ||
                        max != pipData.HorizontalPosition.Max)
                    {
                        return false;
                    }
                }
                else
                {
                    min = pipData.HorizontalPosition.Min;
                    max = pipData.HorizontalPosition.Max;
                }
            }

            return true;
        }

        /// <summary>
        /// Same range comparison as isEqualBorderWidthRange, for VerticalPosition.
        /// </summary>
        private bool isEqualVerticalPositionRange()
        {
            int min = Int32.MinValue;
            int max = Int32.MinValue;
            foreach (DeviceListItem deviceListItem in m_deviceList)
            {
                DeviceManagerSDKWrap.Data.PIP pipData = deviceListItem.PIPData;
                if (min != Int32.MinValue)
                {
                    if (min != pipData.VerticalPosition.Min ||
                        max != pipData.VerticalPosition.Max)
                    {
                        return false;
                    }
                }
                else
                {
                    min = pipData.VerticalPosition.Min;
                    max = pipData.VerticalPosition.Max;
                }
            }

            return true;
        }

        /// <summary>
        /// Same range comparison as isEqualBorderWidthRange, for HorizontalSize.
        /// </summary>
        private bool isEqualHorizontalSizeRange()
        {
            int min = Int32.MinValue;
            int max = Int32.MinValue;
            foreach (DeviceListItem deviceListItem in m_deviceList)
            {
                DeviceManagerSDKWrap.Data.PIP pipData = deviceListItem.PIPData;
                if (min != Int32.MinValue)
                {
                    if (min != pipData.HorizontalSize.Min ||
                        max != pipData.HorizontalSize.Max)
                    {
                        return false;
                    }
                }
                else
                {
                    min = pipData.HorizontalSize.Min;
                    max = pipData.HorizontalSize.Max;
                }
            }

            return true;
        }

        /// <summary>
        /// Same -1 reference scheme as isEqualSize, applied to BorderWidth.
        /// </summary>
        private bool isEqualBorderWidth()
        {
            int borderWidth = -1;
            foreach (DeviceListItem deviceListItem in m_deviceList)
            {
                DeviceManagerSDKWrap.Data.PIP pipData = deviceListItem.PIPData;
                if (pipData != null)
                {
                    if (borderWidth != -1)
                    {
                        if (borderWidth != pipData.BorderWidth.Value)
                        {
                            return false;
                        }
                    }
                    else
                    {
                        borderWidth = pipData.BorderWidth.Value;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Same -1 reference scheme as isEqualSize, applied to Brightness.
        /// </summary>
        private bool isEqualBrightnes()
        {
            int brightness = -1;
            foreach (DeviceListItem deviceListItem in m_deviceList)
            {
                DeviceManagerSDKWrap.Data.PIP pipData = deviceListItem.PIPData;
                if (pipData != null)
                {
                    if (brightness != -1)
                    {
                        if (brightness != pipData.Brightness.Value)
                        {
                            return false;
                        }
                    }
                    else
                    {
                        brightness = pipData.Brightness.Value;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Same -1 reference scheme as isEqualSize, applied to Contrast.
        /// </summary>
        private bool isEqualContrast()
        {
            int contrast = -1;
            foreach (DeviceListItem deviceListItem in m_deviceList)
            {
                DeviceManagerSDKWrap.Data.PIP pipData = deviceListItem.PIPData;
                if (pipData != null)
                {
                    if (contrast != -1)
                    {
                        if (contrast != pipData.Contrast.Value)
                        {
                            return false;
                        }
                    }
                    else
                    {
                        contrast = pipData.Contrast.Value;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Same -1 reference scheme as isEqualSize, applied to GammaCorrection.
        /// </summary>
        private bool isEqualGamma()
        {
            int gamma = -1;
            foreach (DeviceListItem deviceListItem in m_deviceList)
            {
                DeviceManagerSDKWrap.Data.PIP pipData = deviceListItem.PIPData;
                if (pipData != null)
                {
                    if (gamma != -1)
                    {
                        if (gamma != pipData.GammaCorrection.Value)
                        {
                            return false;
                        }
                    }
                    else
                    {
                        gamma = pipData.GammaCorrection.Value;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Compares position presets with Int32.MaxValue as the unset marker. For isKomodo devices
        /// a stored 4 is read as 5 before comparing, matching how updateSizeControls shows it as
        /// the Custom entry; so an isKomodo device at 4 and another device at 5 give 5 and 5, and
        /// the result is true.
        /// </summary>
        private bool isAllSamePreSet()
        {
            int preSet = Int32.MaxValue;
            foreach (DeviceListItem deviceListItem in m_deviceList)
            {
                DeviceManagerSDKWrap.Data.PIP pipData = deviceListItem.PIPData;
                if (pipData != null)
                {
                    if (preSet != Int32.MaxValue)
                    {
                        int devPreSet = pipData.PositionPreset.Value;
                        if (deviceListItem.isKomodo() && pipData.PositionPreset.Value == 4)
                        {
                            devPreSet = 5;
                        }
                        if (preSet != devPreSet)
                        {
                            return false;
                        }
                    }
                    else
                    {
                        preSet = pipData.PositionPreset.Value;
                        if (deviceListItem.isKomodo() && preSet == 4)
                        {
                            preSet = 5;
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Always uses the first device's data, so m_deviceList must not be empty; First throws on
        /// an empty list.
        /// </summary>
        private void updateImageControls()
        {
            updateImageControls(m_deviceList.First().PIPData);
        }
        private void updateImageControls(DeviceManagerSDKWrap.Data.PIP pipData)
        {
            if (m_brightnessSliderEnabled)
            {
                // One device: the slider edits the device's own Brightness object. Several: a new
                // IntValue keeps the device Min and Max but holds the value rescaled to 0..1000 by
                // normalize, which sliderControlsCallback undoes with denormalize; for example
                // range 0..200 with value 50 gives 250.
                if (m_deviceList.Count == 1)
                {
                    m_brightnessValue = m_deviceList.First().PIPData.Brightness;
                }
                else
                {
                    m_brightnessValue = new DeviceManagerSDKWrap.Data.IntValue();
                    m_brightnessValue.Min = m_deviceList.First().PIPData.Brightness.Min;
                    m_brightnessValue.Max = m_deviceList.First().PIPData.Brightness.Max;

                    m_brightnessValue.setInitialValue(normalize(m_deviceList.First().PIPData.Brightness.Value, 1000, m_brightnessValue.Min, m_brightnessValue.Max));
                }

                brightnessControl.Values = m_brightnessValue;
                brightnessControl.ConversionFactor = DeviceManagerSDKWrap.Constants.BRIGHTNESS_CONVERSION_FACTOR;
                brightnessControl.updateDisplay(false);
            }
            else if (m_brightnessBarEnabled)
            {
                this.updateBrightnessBar();
            }
            // Same binding scheme as brightness, for Contrast.
            if (m_contrastSliderEnabled)
            {
                if (m_deviceList.Count == 1)
                {
                    m_contrastValue = m_deviceList.First().PIPData.Contrast;
                }
                else
                {
                    m_contrastValue = new DeviceManagerSDKWrap.Data.IntValue();
                    m_contrastValue.Min = m_deviceList.First().PIPData.Contrast.Min;
                    m_contrastValue.Max = m_deviceList.First().PIPData.Contrast.Max;
                    m_contrastValue.setInitialValue(normalize(m_deviceList.First().PIPData.Contrast.Value, 1000, m_contrastValue.Min, m_contrastValue.Max));
                }

                contrastControl.Values = m_contrastValue;
                contrastControl.ConversionFactor = DeviceManagerSDKWrap.Constants.CONTRAST_CONVERSION_FACTOR;
                contrastControl.updateDisplay(false);
            }
            else if (m_contrastBarEnabled)
            {
                this.updateContrastBar();
            }
            // Same binding scheme as brightness, reading GammaCorrection.
            if (m_gammaSliderEnabled)
            {
                if (m_deviceList.Count == 1)
                {
                    m_gammaValue = m_deviceList.First().PIPData.GammaCorrection;
                }
                else
                {
                    m_gammaValue = new DeviceManagerSDKWrap.Data.IntValue();
                    m_gammaValue.Min = m_deviceList.First().PIPData.GammaCorrection.Min;
                    m_gammaValue.Max = m_deviceList.First().PIPData.GammaCorrection.Max;

                    m_gammaValue.setInitialValue(normalize(m_deviceList.First().PIPData.GammaCorrection.Value, 1000, m_gammaValue.Min, m_gammaValue.Max));
                }

                gammaControl.Values = m_gammaValue;
                gammaControl.ConversionFactor = DeviceManagerSDKWrap.Constants.GAMMA_CONVERSION_FACTOR;
                gammaControl.updateDisplay(false);
            }
            else if (m_gammaBarEnabled)
            {
                this.updateGammaBar();
            }
        }

        private void updateSourceControls()
        {
            updateSourceControls(m_deviceList.First(), m_deviceList.First().PIPData, m_deviceList.First().ControlData);
        }

        /// <summary>
        /// When the input combo is enabled it is refilled with the device's inputs and preselected
        /// on the main input, then moved to the PIP input if the two can be combined. Entries are
        /// matched by a two-digit prefix and a dash: 3 gives "03-" and 12 gives "12-".
        /// </summary>
        private void updateSourceControls(DeviceListItem device, DeviceManagerSDKWrap.Data.PIP pipData, DeviceManagerSDKWrap.Data.Control controlData)
        {
            if (m_inputSignalComboEnabled)
            {
                populateInputChoices(device);                

                int value = pipData.InputSignal.Value;
                if (value >= 0)
                {
                    var list = device.InputSignalList;
                    string inputText;
                    // isAbleToSwitchInput can open a modal warning, so a conflicting PIP and main
                    // input pops a dialog in the middle of this display refresh.
                    if (isAbleToSwitchInput(value, controlData.InputSignal.Value))                    
                    {
                        if (value < 10)
                        {
                            inputText = "0" + value + "-";
                        }
                        else
                        {
                            inputText = value + "-";
                        }
                        for (int i = 0; i < list.Count; i++)
                        {
                            if (list[i].StartsWith(inputText))
                            {
                                this.UpdatingPanel = true;
                                setComboSelectedIndex(this.inputSignalComboBox, i);
                                this.UpdatingPanel = false;
                                return;
                            }
                        }
                    }
                    else if(m_inputSignalComboEnabled)
                    {
                        string text;
                        if (controlData.InputSignal.Value < 10)
                        {
                            text = "0" + controlData.InputSignal + "-";
                        }
                        else
                        {
                            text = controlData.InputSignal + "-";
                        }
                        for (int i = 0; i < list.Count; i++)
                        {
                            if (list[i].StartsWith(text))
                            {
                                this.UpdatingPanel = true;
                                setComboSelectedIndex(this.inputSignalComboBox, i);
                                this.UpdatingPanel = false;
                                break;
                            }
                        }
                        // On a conflict the combo has already been moved to the main input; the
                        // PIP input is now overwritten with the main input and pushed to the
                        // projector, and the thread then sleeps 1.5 s, delaying the rest of
                        // updateDisplay by that long.
                        pipData.InputSignal.Value = controlData.InputSignal.Value;
                        pipData.updateProjector(DeviceManagerSDKWrap.Data.PIP.INPUT_SIGNAL);
                        System.Threading.Thread.Sleep(1500);
                    }
                }
            }
        }

        /// <summary>
        /// Every branch here is gated on flags from the setup pass, so it must run after
        /// setupSingleDeviceSelected or setupMultiDevicesSelected.
        /// </summary>
        private void updateSizeControls(bool forceRefresh)
        {
            DeviceManagerSDKWrap.Data.PIP pipData = m_deviceList.First().PIPData;
            DeviceListItem deviceListItem = m_deviceList.First();
            // Maps device state to the preset combo: an isKomodo device at preset 4 shows index 5,
            // Custom; PictureInPicture 1 rereads the preset and shows 4 as index 5 and any other
            // value as the same index; PictureInPicture 2 shows index 4, Picture By Picture; 0
            // leaves the combo as it was.
            if (m_posPresetsEnabled)
            {
                if (deviceListItem.isKomodo() && pipData.PositionPreset.Value == 4)
                {
                    updatePosPresetsComboIndex(5);
                }
                else if (pipData.PictureInPicture.Value == 1)
                {
                    // Forced refresh of the preset alone, so the combo reflects the projector
                    // rather than cached data; this is the only device read in this method.
                    pipData.refresh(DeviceManagerSDKWrap.Data.PIP.POSITION_PRESET, true);
                    if (pipData.PositionPreset.Value == 4)
                    {
                        updatePosPresetsComboIndex(5);
                    }
                    else
                    {
                        updatePosPresetsComboIndex(pipData.PositionPreset.Value);
                    }
                }
                else if (pipData.PictureInPicture.Value == 2)
                {
                    updatePosPresetsComboIndex(4);
                }
            }

            refreshSizeControls(forceRefresh);

            // Border width is not rescaled: with several devices the copy holds the first device's
            // raw value and range, and sliderControlsCallback writes it unchanged to all devices.
            if (m_borderWidthSliderEnabled)
            {
                if (m_deviceList.Count == 1)
                {
                    m_borderWidthValue = m_deviceList.First().PIPData.BorderWidth;
                }
                else
                {
                    m_borderWidthValue = new DeviceManagerSDKWrap.Data.IntValue();
                    m_borderWidthValue.Min = m_deviceList.First().PIPData.BorderWidth.Min;
                    m_borderWidthValue.Max = m_deviceList.First().PIPData.BorderWidth.Max;

                    m_borderWidthValue.setInitialValue(m_deviceList.First().PIPData.BorderWidth.Value);
                }

                borderWidthControl.Values = m_borderWidthValue;
                borderWidthControl.updateDisplay(false);
            }
            else if (m_borderWidthBarEnabled)
            {
                this.updateBorderWidthBar();
            }
        }

        /// <summary>
        /// A negative index, for example -1, disables the combo and colors it as multi-valued
        /// instead of selecting anything; UpdatingPanel keeps either change from reaching the
        /// preset handler.
        /// </summary>
        private void updatePosPresetsComboIndex(int index)
        {
            this.UpdatingPanel = true;
            if (index >= 0)
            {
               setComboSelectedIndex(posPresets, index);
            }
            else
            {
                enableControl(this.posPresets, true, false);
                m_posPresetsEnabled = false;
                setComboBoxBackground(posPresets, Constants.COMBO_MULTI_VALUES_BACKGROUND);
            }
            this.UpdatingPanel = false;
        }

        /// <summary>
        /// Fills the size and position sliders, or their bars, from the flags, using the same
        /// binding rule as updateImageControls but without rescaling; forceRefresh is passed on to
        /// each slider's updateDisplay.
        /// </summary>
        private void refreshSizeControls(bool forceRefresh)
        {
            if (m_sizeSliderEnabled)
            {
                if (m_deviceList.Count == 1)
                {
                    m_hSizeValue = m_deviceList.First().PIPData.HorizontalSize;
                }
                else
                {
                    m_hSizeValue = new DeviceManagerSDKWrap.Data.IntValue();
                    m_hSizeValue.Min = m_deviceList.First().PIPData.HorizontalSize.Min;
                    m_hSizeValue.Max = m_deviceList.First().PIPData.HorizontalSize.Max;

                    m_hSizeValue.setInitialValue(m_deviceList.First().PIPData.HorizontalSize.Value);
                }
                sizeControl.Values = m_hSizeValue;
                sizeControl.updateDisplay(forceRefresh);
            }
            else if (m_sizeBarEnabled)
            {
                this.updateSizeBar();
            }
            if (m_hPosSliderEnabled)
            {
                if (m_deviceList.Count == 1)
                {
                    m_hPosValue = m_deviceList.First().PIPData.HorizontalPosition;
                }
                else
                {
                    m_hPosValue = new DeviceManagerSDKWrap.Data.IntValue();
                    m_hPosValue.Min = m_deviceList.First().PIPData.HorizontalPosition.Min;
                    m_hPosValue.Max = m_deviceList.First().PIPData.HorizontalPosition.Max;

                    m_hPosValue.setInitialValue(m_deviceList.First().PIPData.HorizontalPosition.Value);
                }
                horizontalPositionControl.Values = m_hPosValue;
                horizontalPositionControl.updateDisplay(forceRefresh);
            }
            else if (m_hPosBarEnabled)
            {
                this.updateHPosBar();
            }

            if (m_vPosSliderEnabled)
            {
                if (m_deviceList.Count == 1)
                {
                    m_vPosValue = m_deviceList.First().PIPData.VerticalPosition;
                }
                else
                {
                    m_vPosValue = new DeviceManagerSDKWrap.Data.IntValue();
                    m_vPosValue.Min = m_deviceList.First().PIPData.VerticalPosition.Min;
                    m_vPosValue.Max = m_deviceList.First().PIPData.VerticalPosition.Max;

                    m_vPosValue.setInitialValue(m_deviceList.First().PIPData.VerticalPosition.Value);
                }
                verticalPositionControl.Values = m_vPosValue;
                verticalPositionControl.updateDisplay(forceRefresh);
            }
            else if (m_vPosBarEnabled)
            {
                this.updateVPosBar();
            }
        }

        private void populateInputChoices(DeviceListItem device)
        {
            var inputNames = device.InputSignalList;
            populateInputChoices(inputNames, device.ControlData.InputSignal.Value);
        }

        /// <summary>
        /// Rebuilds the combo from inputNames and selects the entry for currentInputSignalValue,
        /// the main input, marshalling to the UI thread when called off it. If no name starts with
        /// the prefix, for example value 7 with no "07-" entry, nothing is selected here.
        /// </summary>
        private void populateInputChoices(List<string> inputNames, int currentInputSignalValue)
        {
            DummyDelegate del = null;

            if (this.InvokeRequired)
            {
                if (del == null)
                    del = delegate { populateInputChoices(inputNames, currentInputSignalValue); };

                this.Invoke(del);
                return;
            }

            this.inputSignalComboBox.Items.Clear();
            for (int count = 0; count < inputNames.Count; count++)
            {
                this.inputSignalComboBox.Items.Add(inputNames[count]);
            }

            string text;
            if (currentInputSignalValue < 10)
            {
                text = "0" + currentInputSignalValue + "-";
            }
            else
            {
                text = currentInputSignalValue + "-";
            }
            for (int i = 0; i < inputNames.Count; i++)
            {
                if (inputNames[i].StartsWith(text))
                {
                    this.UpdatingPanel = true;
                    setComboSelectedIndex(this.inputSignalComboBox, i);
                    this.UpdatingPanel = false;
                    return;
                }
            }
        }

        /// <summary>
        /// Rescales value from min..max to 0..factor as (value - min) * factor / (max - min),
        /// rounded: value 50 in 0..200 with factor 1000 gives 250. Math.Round rounds halves to
        /// even, so 2.5 becomes 2. When max equals min the divisor is zero and Convert.ToInt32
        /// throws OverflowException on the infinity or NaN that results.
        /// </summary>
        public int normalize(int value, int factor, int min, int max)
        {
            float toBeNormalize = value;
            float normalizeFactor = factor;
            float propMin = min;
            float propMax = max;
            float step1 = toBeNormalize - propMin;
            float step2 = normalizeFactor / (propMax - propMin);
            float step3 = step1 * step2;

            return Convert.ToInt32(Math.Round(step3));
        }

        /// <summary>
        /// Inverse of normalize: value / (factor / (max - min)) + min, rounded. For example 250
        /// with factor 1000 and range 0..200 gives 250 / 5 + 0 = 50. With range 0..3, 333 gives 333
        /// / 333.33 rounded to 1, and 500 gives 1.5, which rounds to 2.
        /// </summary>
        public int denormalize(int value, int factor, int min, int max)
        {
            float toBeDenormalize = value;
            float denormalizeFactor = factor;
            float propMin = min;
            float propMax = max;

            float step1 = denormalizeFactor / (propMax - propMin);
            float step2 = toBeDenormalize / step1;
            float step3 = step2 + propMin;

            return Convert.ToInt32(Math.Round(step3));
        }       
        
        /// <summary>
        /// Rejects exactly one case: both inputs are COMPONENT or SVID and they differ, for example
        /// PIP COMPONENT with main SVID. Then it shows a modal warning and returns false; any other
        /// pair, including two identical inputs, returns true. The dialog opens on whichever thread
        /// calls this.
        /// </summary>
        private bool isAbleToSwitchInput(int pipInputSignal, int mainInputSignal)
        {
            if (pipInputSignal == DeviceManagerSDKWrap.Constants.INPUT_SIGNAL_COMPONENT || pipInputSignal == DeviceManagerSDKWrap.Constants.INPUT_SIGNAL_SVID)
            {
                if (mainInputSignal == DeviceManagerSDKWrap.Constants.INPUT_SIGNAL_COMPONENT || mainInputSignal == DeviceManagerSDKWrap.Constants.INPUT_SIGNAL_SVID)
                {
                    if (pipInputSignal != mainInputSignal)
                    {
                        DeviceAlertForm notify = new DeviceAlertForm("Main Source Input Signal", "The selected input cannot be displayed because of a\nresource conflict with the picture in picture source.\n\nSelect a different input or disable picture in picture.", DeviceAlertForm.AlertType.eWarning);
                        notify.ShowDialog();
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Sets the warning label's visibility, through Invoke when called from a worker thread.
        /// </summary>
        private void showWarning(bool visible)
        {
            DummyDelegate del = null;

            if (this.InvokeRequired)
            {
                if (del == null)
                    del = delegate { this.warningLabel1.Visible = visible; };

                this.Invoke(del);

                return;
            }
            this.warningLabel1.Visible = visible;
        }

        /// <summary>
        /// Collects every device's size, sorts the list and passes the first device's range plus
        /// the smallest and largest values to setScrollBarValues; sizes 30, 10 and 20 give 10 and
        /// 30. At least one device needs PIP data, since First and Last throw on an empty list.
        /// </summary>
        private void updateSizeBar()
        {
            List<int> list = new List<int>();
            foreach (DeviceListItem deviceListItem in m_deviceList)
            {
                DeviceManagerSDKWrap.Data.PIP pipData = deviceListItem.PIPData;
                if (pipData != null)
                {
                    list.Add(pipData.HorizontalSize.Value);
                }
            }
            list.Sort();
            setScrollBarValues(sizeBar, m_deviceList.First().PIPData.HorizontalSize.Min, m_deviceList.First().PIPData.HorizontalSize.Max, list.First(), list.Last());
        }
        /// <summary>
        /// Same as updateSizeBar, for HorizontalPosition.
        /// </summary>
        private void updateHPosBar()
        {
            List<int> list = new List<int>();
            foreach (DeviceListItem deviceListItem in m_deviceList)
            {
                DeviceManagerSDKWrap.Data.PIP pipData = deviceListItem.PIPData;
                if (pipData != null)
                {
                    list.Add(pipData.HorizontalPosition.Value);
                }
            }
            list.Sort();
            setScrollBarValues(hPosBar, m_deviceList.First().PIPData.HorizontalPosition.Min, m_deviceList.First().PIPData.HorizontalPosition.Max, list.First(), list.Last());
        }
        /// <summary>
        /// Same as updateSizeBar, for VerticalPosition.
        /// </summary>
        private void updateVPosBar()
        {
            List<int> list = new List<int>();
            foreach (DeviceListItem deviceListItem in m_deviceList)
            {
                DeviceManagerSDKWrap.Data.PIP pipData = deviceListItem.PIPData;
                if (pipData != null)
                {
                    list.Add(pipData.VerticalPosition.Value);
                }
            }
            list.Sort();
            setScrollBarValues(vPosBar, m_deviceList.First().PIPData.VerticalPosition.Min, m_deviceList.First().PIPData.VerticalPosition.Max, list.First(), list.Last());
        }
        /// <summary>
        /// Same as updateSizeBar, for BorderWidth.
        /// </summary>
        private void updateBorderWidthBar()
        {
            List<int> list = new List<int>();
            foreach (DeviceListItem deviceListItem in m_deviceList)
            {
                DeviceManagerSDKWrap.Data.PIP pipData = deviceListItem.PIPData;
                if (pipData != null)
                {
                    list.Add(pipData.BorderWidth.Value);
                }
            }
            list.Sort();
            setScrollBarValues(borderWidthBar, m_deviceList.First().PIPData.BorderWidth.Min, m_deviceList.First().PIPData.BorderWidth.Max, list.First(), list.Last());
        }
        /// <summary>
        /// Same as updateSizeBar, for Brightness.
        /// </summary>
        private void updateBrightnessBar()
        {
            List<int> list = new List<int>();
            foreach (DeviceListItem deviceListItem in m_deviceList)
            {
                DeviceManagerSDKWrap.Data.PIP pipData = deviceListItem.PIPData;
                if (pipData != null)
                {
                    list.Add(pipData.Brightness.Value);
                }
            }
            list.Sort();
            setScrollBarValues(brightnessBar, m_deviceList.First().PIPData.Brightness.Min, m_deviceList.First().PIPData.Brightness.Max, list.First(), list.Last());
        }
        /// <summary>
        /// Same as updateSizeBar, for Contrast.
        /// </summary>
        private void updateContrastBar()
        {
            List<int> list = new List<int>();
            foreach (DeviceListItem deviceListItem in m_deviceList)
            {
                DeviceManagerSDKWrap.Data.PIP pipData = deviceListItem.PIPData;
                if (pipData != null)
                {
                    list.Add(pipData.Contrast.Value);
                }
            }
            list.Sort();
            setScrollBarValues(contrastBar, m_deviceList.First().PIPData.Contrast.Min, m_deviceList.First().PIPData.Contrast.Max, list.First(), list.Last());
        }
        /// <summary>
        /// Same as updateSizeBar, for GammaCorrection.
        /// </summary>
        private void updateGammaBar()
        {
            List<int> list = new List<int>();
            foreach (DeviceListItem deviceListItem in m_deviceList)
            {
                DeviceManagerSDKWrap.Data.PIP pipData = deviceListItem.PIPData;
                if (pipData != null)
                {
                    list.Add(pipData.GammaCorrection.Value);
                }
            }
            list.Sort();
            setScrollBarValues(gammaBar, m_deviceList.First().PIPData.GammaCorrection.Min, m_deviceList.First().PIPData.GammaCorrection.Max, list.First(), list.Last());
        }

        /// <summary>
        /// Writes one value to every device with PIP data and pushes SETTINGS to each device
        /// separately; used by the multi-device slider path.
        /// </summary>
        private void setAllBrightness(int value)
        {
            foreach (DeviceListItem deviceListItem in m_deviceList)
            {
                DeviceManagerSDKWrap.Data.PIP pipData = deviceListItem.PIPData;
                if (pipData != null)
                {
                    pipData.Brightness.Value = value;
                    pipData.updateProjector(DeviceManagerSDKWrap.Data.PIP.SETTINGS);
                }
            }
        }
        private void setAllContrast(int value)
        {
            foreach (DeviceListItem deviceListItem in m_deviceList)
            {
                DeviceManagerSDKWrap.Data.PIP pipData = deviceListItem.PIPData;
                if (pipData != null)
                {
                    pipData.Contrast.Value = value;
                    pipData.updateProjector(DeviceManagerSDKWrap.Data.PIP.SETTINGS);
                }
            }
        }
        /// <summary>
        /// Unlike the other setters, the push includes GAMMA_CORRECTION along with SETTINGS.
        /// </summary>
        private void setAllGamma(int value)
        {
            foreach (DeviceListItem deviceListItem in m_deviceList)
            {
                DeviceManagerSDKWrap.Data.PIP pipData = deviceListItem.PIPData;
                if (pipData != null)
                {
                    pipData.GammaCorrection.Value = value;
                    pipData.updateProjector(DeviceManagerSDKWrap.Data.PIP.SETTINGS | DeviceManagerSDKWrap.Data.PIP.GAMMA_CORRECTION);
                }
            }
        }
        private void setAllHPos(int value)
        {
            foreach (DeviceListItem deviceListItem in m_deviceList)
            {
                DeviceManagerSDKWrap.Data.PIP pipData = deviceListItem.PIPData;
                if (pipData != null)
                {
                    pipData.HorizontalPosition.Value = value;
                    pipData.updateProjector(DeviceManagerSDKWrap.Data.PIP.SETTINGS);
                }
            }
        }
        private void setAllVPos(int value)
        {
            foreach (DeviceListItem deviceListItem in m_deviceList)
            {
                DeviceManagerSDKWrap.Data.PIP pipData = deviceListItem.PIPData;
                if (pipData != null)
                {
                    pipData.VerticalPosition.Value = value;
                    pipData.updateProjector(DeviceManagerSDKWrap.Data.PIP.SETTINGS);
                }
            }
        }
        private void setAllHSize(int value)
        {
            foreach (DeviceListItem deviceListItem in m_deviceList)
            {
                DeviceManagerSDKWrap.Data.PIP pipData = deviceListItem.PIPData;
                if (pipData != null)
                {
                    pipData.HorizontalSize.Value = value;
                    pipData.updateProjector(DeviceManagerSDKWrap.Data.PIP.SETTINGS);
                }
            }
        }
        private void setAllBorderWidth(int value)
        {
            foreach (DeviceListItem deviceListItem in m_deviceList)
            {
                DeviceManagerSDKWrap.Data.PIP pipData = deviceListItem.PIPData;
                if (pipData != null)
                {
                    pipData.BorderWidth.Value = value;
                    pipData.updateProjector(DeviceManagerSDKWrap.Data.PIP.SETTINGS);
                }
            }
        }

        /// <summary>
        /// A change to horizontal position, vertical position or size first switches the preset to
        /// Custom, at most once per call. With one device the sliders already edited the device's
        /// own values, so one updateProjector sends SETTINGS and GAMMA_CORRECTION together. With
        /// several, each copy whose Updated flag is set is written to all devices and then reset,
        /// so an unchanged setting is not resent on the next call.
        /// </summary>
        private void sliderControlsCallback(DeviceTab sender)
        {
            if (m_hPosValue != null && m_hPosValue.Updated)
            {
                changePosPresetToCustom();
            }
            else if (m_vPosValue != null && m_vPosValue.Updated)
            {
                changePosPresetToCustom();
            }
            else if (m_hSizeValue != null && m_hSizeValue.Updated)
            {
                changePosPresetToCustom();
            }
            if (m_deviceList.Count == 1)
            {
                DeviceManagerSDKWrap.Data.PIP pipData = m_deviceList.First().PIPData;
                if (pipData != null)
                {
                    pipData.updateProjector(DeviceManagerSDKWrap.Data.PIP.SETTINGS | DeviceManagerSDKWrap.Data.PIP.GAMMA_CORRECTION);
                }
            }
            else if (m_deviceList.Count > 1)
            {
                if (m_brightnessValue != null && m_brightnessValue.Updated)
                {
                    // The brightness and contrast copies hold the 0..1000 scale from
                    // updateImageControls, so they are mapped back to the device range before
                    // writing; 250 in range 0..200 becomes 50.
                    this.setAllBrightness(denormalize(m_brightnessValue.Value, 1000, m_brightnessValue.Min, m_brightnessValue.Max));
                    m_brightnessValue.resetUpdated();
                }
                if (m_contrastValue != null && m_contrastValue.Updated)
                {
                    this.setAllContrast(denormalize(m_contrastValue.Value, 1000, m_contrastValue.Min, m_contrastValue.Max));
                    m_contrastValue.resetUpdated();
                }
                if (m_gammaValue != null && m_gammaValue.Updated)
                {
                    this.setAllGamma(denormalize(m_gammaValue.Value, 1000, m_gammaValue.Min, m_gammaValue.Max));
                    m_gammaValue.resetUpdated();
                }
                if (m_hPosValue != null && m_hPosValue.Updated)
                {
                    this.setAllHPos(m_hPosValue.Value);
                    m_hPosValue.resetUpdated();
                }
                if (m_vPosValue != null && m_vPosValue.Updated)
                {
                    this.setAllVPos(m_vPosValue.Value);
                    m_vPosValue.resetUpdated();
                }
                if (m_hSizeValue != null && m_hSizeValue.Updated)
                {
                    this.setAllHSize(m_hSizeValue.Value);
                    m_hSizeValue.resetUpdated();
                }
                if (m_borderWidthValue != null && m_borderWidthValue.Updated)
                {
                    this.setAllBorderWidth(m_borderWidthValue.Value);
                    m_borderWidthValue.resetUpdated();
                }

            }
        }

        /// <summary>
        /// Selects combo index 5, Custom, and writes 5 to each device's PositionPreset, with a
        /// separate SETTINGS push per device.
        /// </summary>
        private void changePosPresetToCustom()
        {
            setComboSelectedIndex(this.posPresets, 5);
            
            foreach (DeviceListItem deviceListItem in m_deviceList)
            {
                DeviceManagerSDKWrap.Data.PIP pipData = deviceListItem.PIPData;
                if (pipData != null)
                {
                    pipData.PositionPreset.Value = 5;
                    pipData.updateProjector(DeviceManagerSDKWrap.Data.PIP.SETTINGS);
                }
            }
        }

        /// <summary>
        /// Error dialog owned by this tab; it marshals to the UI thread first because the preset
        /// handler calls it from a worker thread.
        /// </summary>
        private void showInvalidPosPresetDialog()
        {
            DummyDelegate del = null;

            if (this.InvokeRequired)
            {
                if (del == null)
                    del = delegate { showInvalidPosPresetDialog(); };

                this.Invoke(del);

                return;
            }
            DeviceAlertForm deviceAlertForm = new DeviceAlertForm("Selection Unavailable", "Invalid Position Preset selection for the selected device.", DeviceAlertForm.AlertType.eError);
            deviceAlertForm.ShowDialog(this);
        }

        #endregion
        #region event handlers

        /// <summary>
        /// The index is stored before the UpdatingPanel check, so programmatic selections update it
        /// too; only user changes queue the threaded handler.
        /// </summary>
        private void inputSignalComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_inputSignalComboSelectedIndex = inputSignalComboBox.SelectedIndex;

            if (this.UpdatingPanel)
            {
                return;
            }
            //start a worker thread so that the GUI doesn't get locked
            ControlEventManager.addComboChangedEvent(new ControlEventManager.ControlComboChangedEvent.control_SelectedIndexChanged(inputSignalComboBox_SelectedIndexChanged_ThreadedHandler), this, sender, e);
        }

        /// <summary>
        /// For each device it rereads the main input, then either applies the selected entry as the
        /// PIP input or, on a conflict, resets PIP to the main input and selects that in the combo.
        /// UpdatingPanel stays raised throughout so those combo changes are not queued again. Each
        /// device costs a 1.5 s sleep and a full updateDisplay, so three devices take at least 4.5
        /// s.
        /// </summary>
        private void inputSignalComboBox_SelectedIndexChanged_ThreadedHandler(object sender, EventArgs e)
        {
            this.UpdatingPanel = true;
            foreach (DeviceListItem deviceListItem in m_deviceList)
            {
                DeviceManagerSDKWrap.Data.PIP pipData = deviceListItem.PIPData;
                DeviceManagerSDKWrap.Data.Control controlData = deviceListItem.ControlData;
                // The input number is the first two digits of the chosen entry, as applied below.
                int value = Int32.Parse(inputSignalComboBox.Items[m_inputSignalComboSelectedIndex].ToString().Substring(0, 2));
                if (controlData != null && pipData != null)
                {
                    controlData.refresh(DeviceManagerSDKWrap.Data.Control.INPUTSIGNAL, true, !deviceListItem.isSerialConnection());
                    if (isAbleToSwitchInput(value, controlData.InputSignal.Value))
                    {
                        DummyDelegate del = null;

                        // SelectedItem is read on the UI thread through Invoke; the input number
                        // is the first two characters of the entry, so "05-" gives 5, and an entry
                        // shorter than two characters or without leading digits makes Substring or
                        // Int32.Parse throw.
                        if (this.InvokeRequired)
                        {
                            if (del == null)
                                del = delegate
                                {
                                    StringBuilder inputSelected = new StringBuilder();
                                    inputSelected.Append(inputSignalComboBox.SelectedItem.ToString());
                                    pipData.InputSignal.Value = Int32.Parse(inputSelected.ToString().Substring(0, 2));    // Take out first two digits.

                                };

                            this.Invoke(del);
                        }
                        else
                        {
                            StringBuilder inputSelected = new StringBuilder();
                            inputSelected.Append(inputSignalComboBox.SelectedItem.ToString());
                            pipData.InputSignal.Value = Int32.Parse(inputSelected.ToString().Substring(0, 2));    // Take out first two digits.
                        }

                        pipData.updateProjector(DeviceManagerSDKWrap.Data.PIP.SETTINGS);
                    }
                    else
                    {
                        pipData.InputSignal.Value = controlData.InputSignal.Value;
                        pipData.updateProjector(DeviceManagerSDKWrap.Data.PIP.SETTINGS);
                        var list = deviceListItem.InputSignalList;
                        string text;
                        if (controlData.InputSignal.Value < 10)
                        {
                            text = "0" + controlData.InputSignal + "-";
                        }
                        else
                        {
                            text = controlData.InputSignal + "-";
                        }
                        for (int i = 0; i < list.Count; i++)
                        {
                            if (list[i].StartsWith(text))
                            {
                                setComboSelectedIndex(inputSignalComboBox, i);
                                break;
                            }
                        }

                    }
                    // After the write the thread sleeps 1.5 s, rereads the brightness and contrast
                    // ranges and redraws the whole panel.
                    System.Threading.Thread.Sleep(1500);
                    pipData.refresh(DeviceManagerSDKWrap.Data.PIP.BRIGHTNESS_RANGE, true, false);
                    pipData.refresh(DeviceManagerSDKWrap.Data.PIP.CONTRAST_RANGE, true, false);
                    this.updateDisplay(true);

                }
            }
            this.UpdatingPanel = false;
        }

        /// <summary>
        /// Switching between H-Position and V-Position recomputes only the position flags and
        /// redraws the size controls and widgets; no device is written. The index is stored even
        /// during programmatic changes.
        /// </summary>
        private void posCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_posComboSelectedIndex = this.posCombo.SelectedIndex;
            if (this.UpdatingPanel)
            {
                return;
            }
            this.setupPositionControls();
            if (m_deviceList.Count > 0)
            {
                this.updateSizeControls(false);
                this.displayRequiredControls();
            }
        }

        /// <summary>
        /// Programmatic changes under UpdatingPanel are ignored; user changes are queued to the
        /// threaded handler.
        /// </summary>
        private void chkEnable_CheckedChanged(object sender, EventArgs e)
        {
            if (this.UpdatingPanel)
            {
                return;
            }
            ControlEventManager.addCheckChangedEvent(new ControlEventManager.ControlCheckChangedEvent.control_CheckedChanged(chkEnable_CheckedChanged_ThreadedHandler), this, sender, e);
        }

        /// <summary>
        /// Checking turns PIP on with value 1 per device only when isAbleToSwitchInput accepts
        /// m_inputSignalComboSelectedIndex against the main input just reread; otherwise the box is
        /// unchecked without queuing another event. Devices without ControlData are left unchanged.
        /// Unchecking writes 0 to every device, and the panel is redrawn once at the end.
        /// </summary>
        private void chkEnable_CheckedChanged_ThreadedHandler(object sender, EventArgs e)
        {
            foreach (DeviceListItem deviceListItem in m_deviceList)
            {
                DeviceManagerSDKWrap.Data.PIP pipData = deviceListItem.PIPData;
                if (pipData != null)
                {
                    if (this.chkEnable.Checked)
                    {
                        int inputSignalComboSelectedIndex = m_inputSignalComboSelectedIndex;
                        DeviceManagerSDKWrap.Data.Control controlData = deviceListItem.ControlData;
                        if (controlData != null)
                        {
                            controlData.refresh(DeviceManagerSDKWrap.Data.Control.INPUTSIGNAL, true, !deviceListItem.isSerialConnection());
                            if (isAbleToSwitchInput(inputSignalComboSelectedIndex, controlData.InputSignal.Value))
                            {
                                pipData.PictureInPicture.Value = 1;
                                pipData.updateProjector(DeviceManagerSDKWrap.Data.PIP.SETTINGS | DeviceManagerSDKWrap.Data.PIP.GAMMA_CORRECTION);
                                // Each successful enable sleeps 1.5 s, so n devices add 1.5 n
                                // seconds before the redraw.
                                System.Threading.Thread.Sleep(1500);
                            }
                            else
                            {
                                this.UpdatingPanel = true;
                                setCheckboxChecked(this.chkEnable, false);
                                this.UpdatingPanel = false;
                            }
                        }

                    }
                    else
                    {
                        showWarning(false);
                        pipData.PictureInPicture.Value = 0;
                        pipData.updateProjector(DeviceManagerSDKWrap.Data.PIP.SETTINGS | DeviceManagerSDKWrap.Data.PIP.GAMMA_CORRECTION);
                    }
                }
            }
            this.updateDisplay(true);
        }

        private void swapButton_Click(object sender, EventArgs e)
        {
            ControlEventManager.addButtonClickedEvent(new ControlEventManager.ControlButtonClickedEvent.control_ButtonClicked(swapButton_Click_ThreadedHandler), this, sender, e);
        }

        /// <summary>
        /// Calls swap on each device's PIP data and sleeps 5 s after every device, even one whose
        /// PIP data is null, so three devices take 15 s. The ribbon control is redrawn before this
        /// tab and must have been assigned through ControlRibbonControl, or the call throws
        /// NullReferenceException.
        /// </summary>
        private void swapButton_Click_ThreadedHandler(object sender, EventArgs e)
        {
            foreach (DeviceListItem deviceListItem in m_deviceList)
            {
                DeviceManagerSDKWrap.Data.PIP pipData = deviceListItem.PIPData;
                if (pipData != null)
                {
                    pipData.swap();
                }
                System.Threading.Thread.Sleep(5000);
            }
            m_ribbonControlControls.updateDisplay(true);
            this.updateDisplay(true);
        }

        /// <summary>
        /// Saves the previous index before storing the new one, even for programmatic changes, so
        /// the threaded handler can restore it when a choice is rejected.
        /// </summary>
        private void posPresets_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_previousPosPresetComboSelectedIndex = m_posPresetComboSelectedIndex;
            m_posPresetComboSelectedIndex = this.posPresets.SelectedIndex;
            if (this.UpdatingPanel)
            {
                return;
            }
            ControlEventManager.addComboChangedEvent(new ControlEventManager.ControlComboChangedEvent.control_SelectedIndexChanged(posPresets_SelectedIndexChanged_ThreadedHandler), this, sender, e);
        }

        /// <summary>
        /// With a single isKomodo device, index 4 is rejected with a dialog and the combo returns
        /// to the previous index under UpdatingPanel. Otherwise a device is written only if it is
        /// isMobius or isWild, or isKomodo with index below 4: index 4 sets PictureInPicture 2,
        /// index 5 sets PositionPreset 4, and 0 to 3 set PositionPreset to the index and
        /// PictureInPicture to 1. Every written device is then reread.
        /// </summary>
        private void posPresets_SelectedIndexChanged_ThreadedHandler(object sender, EventArgs e)
        {
            setComboBoxBackground(posPresets, Constants.COMBO_DEFAULT_BACKGROUND);
            if (m_deviceList.Count == 1 && m_deviceList.First().isKomodo() && m_posPresetComboSelectedIndex == 4)
            {
                this.UpdatingPanel = true;
                this.showInvalidPosPresetDialog();
                setComboSelectedIndex(posPresets, m_previousPosPresetComboSelectedIndex);
                this.UpdatingPanel = false;
            }
            foreach (DeviceListItem deviceListItem in m_deviceList)
            {
                // In a multi-selection an isKomodo device gets the dialog for index 4, once per
                // such device; for index 5 it is passed over with no write and no message.
                if ((deviceListItem.isKomodo() && m_posPresetComboSelectedIndex < 4) || deviceListItem.isMobius() || deviceListItem.isWild())
                {
                    DeviceManagerSDKWrap.Data.PIP pipData = deviceListItem.PIPData;
                    if (pipData != null)
                    {

                        if (m_posPresetComboSelectedIndex == 4)
                        {
                            pipData.PictureInPicture.Value = 2;
                            pipData.updateProjector(DeviceManagerSDKWrap.Data.PIP.SETTINGS);
                        }
                        else if (m_posPresetComboSelectedIndex == 5)
                        {
                            pipData.PositionPreset.Value = 4;
                            pipData.updateProjector(DeviceManagerSDKWrap.Data.PIP.SETTINGS);
                        }
                        else
                        {
                            pipData.PositionPreset.Value = m_posPresetComboSelectedIndex;
                            if (pipData.PictureInPicture.Value != 1)
                            {
                                pipData.PictureInPicture.Value = 1;
                            }
                            pipData.updateProjector(DeviceManagerSDKWrap.Data.PIP.SETTINGS);
                        }
                        pipData.refresh(DeviceManagerSDKWrap.Data.PIP.SETTINGS, true, !deviceListItem.isSerialConnection());
                    }
                }
                else if (deviceListItem.isKomodo() && m_posPresetComboSelectedIndex == 4)
                {
                    this.showInvalidPosPresetDialog();
                }
            }
            // Choosing Custom keeps the current size and position widgets; any other preset moves
            // the PIP, so the flags are recomputed with the single or multi rule and the size and
            // position values refilled.
            if (m_posPresetComboSelectedIndex != 5)
            {
                if (m_deviceList.Count == 1)
                {
                    this.enableSingleSelectionSizeControls(true);
                }
                else
                {
                    this.setupMultiSelectionSizeControls();
                }
                this.refreshSizeControls(false);
            }
        }

        /// <summary>
        /// Adds the bar's Offset to every device's own value instead of setting one value, so the
        /// spread is kept: widths 2 and 6 with Offset 3 become 5 and 9. BaseValue then moves by the
        /// same Offset, and each device gets its own SETTINGS push.
        /// </summary>
        private void borderWidthBar_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            foreach (DeviceListItem deviceListItem in m_deviceList)
            {
                DeviceManagerSDKWrap.Data.PIP pipData = deviceListItem.PIPData;
                if (pipData != null)
                {
                    pipData.BorderWidth.Value += borderWidthBar.Offset;
                    pipData.updateProjector(DeviceManagerSDKWrap.Data.PIP.SETTINGS);
                }
            }
            borderWidthBar.BaseValue += borderWidthBar.Offset;
        }
        /// <summary>
        /// Same offset scheme as borderWidthBar_MouseUp, applied to Brightness.
        /// </summary>
        private void brightnessBar_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            foreach (DeviceListItem deviceListItem in m_deviceList)
            {
                DeviceManagerSDKWrap.Data.PIP pipData = deviceListItem.PIPData;
                if (pipData != null)
                {
                    pipData.Brightness.Value += brightnessBar.Offset;
                    pipData.updateProjector(DeviceManagerSDKWrap.Data.PIP.SETTINGS);
                }
            }
            brightnessBar.BaseValue += brightnessBar.Offset;
        }
        /// <summary>
        /// Same offset scheme as borderWidthBar_MouseUp, applied to Contrast.
        /// </summary>
        private void contrastBar_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            foreach (DeviceListItem deviceListItem in m_deviceList)
            {
                DeviceManagerSDKWrap.Data.PIP pipData = deviceListItem.PIPData;
                if (pipData != null)
                {
                    pipData.Contrast.Value += contrastBar.Offset;
                    pipData.updateProjector(DeviceManagerSDKWrap.Data.PIP.SETTINGS);
                }
            }
            contrastBar.BaseValue += contrastBar.Offset;
        }
        /// <summary>
        /// Same offset scheme as borderWidthBar_MouseUp, applied to GammaCorrection, with
        /// GAMMA_CORRECTION added to the push.
        /// </summary>
        private void gammaBar_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            foreach (DeviceListItem deviceListItem in m_deviceList)
            {
                DeviceManagerSDKWrap.Data.PIP pipData = deviceListItem.PIPData;
                if (pipData != null)
                {
                    pipData.GammaCorrection.Value += gammaBar.Offset;
                    pipData.updateProjector(DeviceManagerSDKWrap.Data.PIP.SETTINGS | DeviceManagerSDKWrap.Data.PIP.GAMMA_CORRECTION);
                }
            }
            gammaBar.BaseValue += gammaBar.Offset;
        }

        /// <summary>
        /// Same offset scheme as borderWidthBar_MouseUp, applied to HorizontalSize.
        /// </summary>
        private void sizeBar_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            foreach (DeviceListItem deviceListItem in m_deviceList)
            {
                DeviceManagerSDKWrap.Data.PIP pipData = deviceListItem.PIPData;
                if (pipData != null)
                {
                    pipData.HorizontalSize.Value += sizeBar.Offset;
                    pipData.updateProjector(DeviceManagerSDKWrap.Data.PIP.SETTINGS);
                }
            }
            sizeBar.BaseValue += sizeBar.Offset;
        }
        /// <summary>
        /// Same offset scheme as borderWidthBar_MouseUp, applied to HorizontalPosition.
        /// </summary>
        private void hPosBar_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            foreach (DeviceListItem deviceListItem in m_deviceList)
            {
                DeviceManagerSDKWrap.Data.PIP pipData = deviceListItem.PIPData;
                if (pipData != null)
                {
                    pipData.HorizontalPosition.Value += hPosBar.Offset;
                    pipData.updateProjector(DeviceManagerSDKWrap.Data.PIP.SETTINGS);
                }
            }
            hPosBar.BaseValue += hPosBar.Offset;
        }
        /// <summary>
        /// Same offset scheme as borderWidthBar_MouseUp, applied to VerticalPosition.
        /// </summary>
        private void vPosBar_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            foreach (DeviceListItem deviceListItem in m_deviceList)
            {
                DeviceManagerSDKWrap.Data.PIP pipData = deviceListItem.PIPData;
                if (pipData != null)
                {
                    pipData.VerticalPosition.Value += vPosBar.Offset;
                    pipData.updateProjector(DeviceManagerSDKWrap.Data.PIP.SETTINGS);
                }
            }
            vPosBar.BaseValue += vPosBar.Offset;
        }

        #endregion
    }
}
