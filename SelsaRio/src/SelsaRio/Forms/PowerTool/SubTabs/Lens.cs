/*
 * Drives the lens tab for the projectors in the inherited m_deviceList, turning on either sliders
 * or press-and-hold arrow buttons for focus, zoom and horizontal and vertical offset according to
 * each device's model checks. updateDisplay and the enable checkbox both lead into
 * enableLensControls. That method refreshes each device's LensData, decides per axis whether the
 * slider or the buttons are usable, binds the sliders to values, and then sets every control's
 * enabled state. With one device the sliders are bound to that device's own lens values; with
 * several, to IntValue objects held here that span the combined range. Slider moves come back
 * through one shared callback, while each arrow button starts a movement on MouseDown and stops it
 * on MouseUp.
 */
using System;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using DeviceManagerSDKWrap;
using DeviceManagerSDKWrap.Data;

namespace SelsaRio.Forms.PowerTool.SubTabs
{
    public partial class Lens : DeviceTab
    {
        /// <summary>
        /// The next four fields are shared slider values used only when more than one device is
        /// selected. Each stays null until enableLensControls builds it, and it is rebuilt on every
        /// refresh in which its axis is enabled. sliderControls_ValueChanged reads its Value and
        /// copies it to every isMobius or isWild device.
        /// </summary>
        private IntValue m_multiDeviceZoomValue = null;
        private IntValue m_multiDeviceFocusValue = null;
        private IntValue m_multiDeviceHorizontalOffsetValue = null;
        private IntValue m_multiDeviceVerticalOffsetValue = null;
       
        public Lens()
        {
            // InitializeComponent must run first, because the slider fields assigned below are
            // created inside it.
            InitializeComponent();

            //Set up the callbacks for the slider controls
            this.zoomSliderControl.Callback = this.sliderControls_ValueChanged;
            // All four sliders share one callback; sliderControls_ValueChanged tells them apart by
            // comparing the sender with each slider field.
            this.focusSliderControl.Callback = this.sliderControls_ValueChanged;
            this.horizontalOffsetControl.Callback = this.sliderControls_ValueChanged;
            this.verticalOffsetControl.Callback = this.sliderControls_ValueChanged;
        }

        /// <summary>
        /// Refreshes the tab only when at least one device is selected. With an empty list nothing
        /// is touched, so the controls keep whatever state they last had.
        /// </summary>
        public override void updateDisplay(bool forceRefresh)
        {
            if ((m_deviceList.Count > 0) && this.chkEnableLensControl.Checked)
            {
                // forceRefresh is passed on to every LensData.refresh call, so a forced display
                // update also forces fresh lens data.
                this.enableLensControls(forceRefresh);
            }
            else if (m_deviceList.Count > 0)
            {
                // Devices are present but lens control is switched off, so every lens control is
                // greyed out without querying any projector.
                this.disableLensControls();
            }
        }

        /// <summary>
        /// Left empty, so the base class's generic enabling never overrides the per-axis decisions
        /// that enableLensControls and disableLensControls make.
        /// </summary>
        public override void enableControls(bool enable, bool poweredOn)
        {
            //From base class, don't call
        }

        /// <summary>
        /// Every axis starts disabled and only turns on when a branch below proves it usable. With
        /// an empty device list neither branch runs, so the tab is enabled but every lens control
        /// ends up disabled. forceRefresh defaults to false, which is how the checkbox handler
        /// calls it.
        /// </summary>
        private void enableLensControls(bool forceRefresh = false)
        {
            bool focusEnabled = false;
            bool zoomEnabled = false;
            bool zoomButtonEnabled = false;
            bool focusButtonEnabled = false;
            bool horizontalOffsetEnabled = false;
            bool verticalOffsetEnabled = false;
            bool horizontalButtonEnabled = false;
            bool verticalButtonEnabled = false;
            // Computed once for the whole list and combined with the offset checks, so a single
            // device that is not powered on disables offset control for all devices.
            bool projectorsPoweredOn = isAllDevicesPoweredOn();

            if (m_deviceList.Count == 1)
            {
                try
                {
                    // The third argument is true for any device that is not on a serial
                    // connection. If refresh returns false, the error branch runs instead of any
                    // binding.
                    if (m_deviceList[0].LensData.refresh(DeviceManagerSDKWrap.Data.Lens.ALL_SETTINGS, forceRefresh, !m_deviceList[0].isSerialConnection()))
                    {
                        // isMobius and isWild devices get sliders bound directly to the device's
                        // own IntValue objects. sliderControls_ValueChanged can then push
                        // ALL_SETTINGS without copying any values first.
                        if (m_deviceList[0].isMobius() || m_deviceList[0].isWild())
                        {
                            zoomSliderControl.Values = m_deviceList[0].LensData.Zoom;
                            focusSliderControl.Values = m_deviceList[0].LensData.Focus;
                            horizontalOffsetControl.Values = m_deviceList[0].LensData.HorizontalOffset;
                            verticalOffsetControl.Values = m_deviceList[0].LensData.VerticalOffset;
                            zoomEnabled = m_deviceList[0].LensData.ZoomEnabled;
                            focusEnabled = m_deviceList[0].LensData.FocusEnabled;

                            // Offset sliders also need power. Focus and zoom sliders take their
                            // state only from the device's FocusEnabled and ZoomEnabled flags.
                            horizontalOffsetEnabled = projectorsPoweredOn && isAllMobiusHorizontalOffsetControllable();
                            verticalOffsetEnabled = projectorsPoweredOn && isAllMobiusVerticalOffsetControllable();
                            zoomButtonEnabled = false;
                            focusButtonEnabled = false;
                            horizontalButtonEnabled = false;
                            verticalButtonEnabled = false;
                        }
                        else
                        {
                            // Any other model gets press-and-hold buttons for focus and zoom, and
                            // these are always enabled here regardless of power. The offset
                            // buttons still depend on power and on the isKomodo offset checks.
                            zoomEnabled = false;
                            focusEnabled = false;
                            zoomButtonEnabled = true;
                            focusButtonEnabled = true;
                            horizontalOffsetEnabled = false;
                            verticalOffsetEnabled = false;
                            horizontalButtonEnabled = projectorsPoweredOn && isAllKomodoHorizontalOffsetControllable();
                            verticalButtonEnabled = projectorsPoweredOn && isAllKomodoVerticalOffsetControllable();
                        }
                    }
                    else
                    {
                        // This is the error path for a failed refresh. The helper is called with
                        // false for the whole tab, the opposite of the final call at the end of
                        // the method. The device is then marked with a communication error.
                        this.enableControl(this, true, false);
                        this.showCommunicationErrorAlert();
                        m_deviceList[0].setCommunicationError();
                        return;
                    }
                }
                catch (Exception)
                {
                    // Any exception during the single-device refresh is handled the same way as a
                    // failed refresh.
                    this.enableControl(this, true, false);
                    this.showCommunicationErrorAlert();
                    //Record the time we disconnected
                    m_deviceList[0].setCommunicationError();
                    return;
                }

            }
            else if (m_deviceList.Count > 1)
            {
                // Min trackers start at Int32.MaxValue and max trackers at Int32.MinValue, so the
                // first device read always replaces both. Int32.MinValue in the four value
                // variables marks "not yet set".
                int multiDeviceMinZoom = System.Int32.MaxValue;
                int multiDeviceMaxZoom = System.Int32.MinValue;
                int multiDeviceMinFocus = System.Int32.MaxValue;
                int multiDeviceMaxFocus = System.Int32.MinValue;
                int multiDeviceMinHorizontal = System.Int32.MaxValue;
                int multiDeviceMaxHorizontal = System.Int32.MinValue;
                int multiDeviceMinVertical = System.Int32.MaxValue;
                int multiDeviceMaxVertical = System.Int32.MinValue;
                int multiDeviceFocusValue = System.Int32.MinValue;
                int multiDeviceZoomValue = System.Int32.MinValue;
                int multiDeviceHorizontalOffsetValue = System.Int32.MinValue;
                int multiDeviceVerticalOffsetValue = System.Int32.MinValue;

                

                // Each axis is enabled if any device supports it, and its range is the union of
                // all slider-capable devices' ranges. For example, zoom ranges 0..100 at value 40
                // and 10..120 at value 70 give a shared slider of 0..120 at value 40.
                foreach (DeviceListItem deviceItem in m_deviceList)
                {
                    try
                    {
                        if (deviceItem.LensData.refresh(DeviceManagerSDKWrap.Data.Lens.ALL_SETTINGS, forceRefresh, !deviceItem.isSerialConnection()))
                        {
                            if (deviceItem.isMobius() || deviceItem.isWild())
                            {
                                // These flags are OR-ed across devices, so one isMobius or isWild
                                // device with focus or zoom enabled is enough to enable the shared
                                // slider.
                                focusEnabled = focusEnabled || deviceItem.LensData.FocusEnabled;
                                zoomEnabled = zoomEnabled || deviceItem.LensData.ZoomEnabled;
                                DeviceManagerSDKWrap.Data.Lens lensData = deviceItem.LensData;

                                // Ranges and values are read only when this second refresh, made
                                // with forceRefresh false, succeeds.
                                if (lensData.refresh(DeviceManagerSDKWrap.Data.Lens.ALL_SETTINGS, false, !deviceItem.isSerialConnection()))
                                {

                                    //Zoom values
                                    if (lensData.Zoom.Min < multiDeviceMinZoom)
                                    {
                                        multiDeviceMinZoom = lensData.Zoom.Min;
                                    }
                                    if (lensData.Zoom.Max > multiDeviceMaxZoom)
                                    {
                                        multiDeviceMaxZoom = lensData.Zoom.Max;
                                    }
                                    //Focus values
                                    if (lensData.Focus.Min < multiDeviceMinFocus)
                                    {
                                        multiDeviceMinFocus = lensData.Focus.Min;
                                    }
                                    if (lensData.Focus.Max > multiDeviceMaxFocus)
                                    {
                                        multiDeviceMaxFocus = lensData.Focus.Max;
                                    }
                                    //Horizontal offset values
                                    if (lensData.HorizontalOffset.Min < multiDeviceMinHorizontal)
                                    {
                                        multiDeviceMinHorizontal = lensData.HorizontalOffset.Min;
                                    }
                                    if (lensData.HorizontalOffset.Max > multiDeviceMaxHorizontal)
                                    {
                                        multiDeviceMaxHorizontal = lensData.HorizontalOffset.Max;
                                    }
                                    //Vertical offset values
                                    if (lensData.VerticalOffset.Min < multiDeviceMinVertical)
                                    {
                                        multiDeviceMinVertical = lensData.VerticalOffset.Min;
                                    }
                                    if (lensData.VerticalOffset.Max > multiDeviceMaxVertical)
                                    {
                                        multiDeviceMaxVertical = lensData.VerticalOffset.Max;
                                    }

                                    //Focus values
                                    if (multiDeviceFocusValue == System.Int32.MinValue)
                                    {
                                        multiDeviceFocusValue = lensData.Focus.Value;
                                    }
                                    //Zoom values
                                    if (multiDeviceZoomValue == System.Int32.MinValue)
                                    {
                                        multiDeviceZoomValue = lensData.Zoom.Value;
                                    }
                                    //Horizontal offset values
                                    if (multiDeviceHorizontalOffsetValue == System.Int32.MinValue)
                                    {
                                        multiDeviceHorizontalOffsetValue = lensData.HorizontalOffset.Value;
                                    }
                                    //Vertical offset values
                                    if (multiDeviceVerticalOffsetValue == System.Int32.MinValue)
                                    {
                                        multiDeviceVerticalOffsetValue = lensData.VerticalOffset.Value;
                                    }
                                }                              
                            }
                            else if (deviceItem.isKomodo() && (deviceItem.PowerStatus == ControlInterfaceWrap.PowerStatusEnum.ePoweredOn))
                            {
                                zoomButtonEnabled = true;
                                focusButtonEnabled = true;
                            }
                            // These four flags depend only on the whole list and the precomputed
                            // power state, so every successful iteration assigns the same results.
                            horizontalButtonEnabled = projectorsPoweredOn && isAllKomodoHorizontalOffsetControllable();
                            verticalButtonEnabled = projectorsPoweredOn && isAllKomodoVerticalOffsetControllable();
                            horizontalOffsetEnabled = projectorsPoweredOn && isAllMobiusHorizontalOffsetControllable();
                            verticalOffsetEnabled = projectorsPoweredOn && isAllMobiusVerticalOffsetControllable();
                        }
                        else
                        {
                            // A failed refresh on any device leaves the method at once. The slider
                            // display update and the enabling at the end are skipped, and devices
                            // later in the list are never read.
                            this.enableControl(this, true, false);
                            this.showCommunicationErrorAlert();
                            deviceItem.setCommunicationError();
                            return;
                        }

                    }
                    catch (Exception)
                    {
                        // An exception from one device is recorded and the loop moves on to the
                        // remaining devices, unlike a refresh that returns false.
                        this.enableControl(this, true, false);
                        this.showCommunicationErrorAlert();
                        //Record the time we disconnected
                        deviceItem.setCommunicationError();
                    }
                }

                //Set up the range in the slider panel
                if (focusEnabled)
                {
                    // A new IntValue is built on every refresh, and the slider is rebound to it.
                    // When focus is disabled, the slider keeps whatever Values it had before.
                    m_multiDeviceFocusValue = new IntValue();
                    m_multiDeviceFocusValue.Min = multiDeviceMinFocus;
                    m_multiDeviceFocusValue.Max = multiDeviceMaxFocus;
                    m_multiDeviceFocusValue.Value = multiDeviceFocusValue;
                    focusSliderControl.Values = m_multiDeviceFocusValue;

                }
                if (zoomEnabled)
                {
                    m_multiDeviceZoomValue = new IntValue();
                    m_multiDeviceZoomValue.Min = multiDeviceMinZoom;
                    m_multiDeviceZoomValue.Max = multiDeviceMaxZoom;
                    m_multiDeviceZoomValue.Value = multiDeviceZoomValue;
                    zoomSliderControl.Values = m_multiDeviceZoomValue;
                }
                if (horizontalOffsetEnabled)
                {
                    m_multiDeviceHorizontalOffsetValue = new IntValue();
                    m_multiDeviceHorizontalOffsetValue.Min = multiDeviceMinHorizontal;
                    m_multiDeviceHorizontalOffsetValue.Max = multiDeviceMaxHorizontal;
                    m_multiDeviceHorizontalOffsetValue.Value = multiDeviceHorizontalOffsetValue;
                    horizontalOffsetControl.Values = m_multiDeviceHorizontalOffsetValue;
                }
                if (verticalOffsetEnabled)
                {
                    m_multiDeviceVerticalOffsetValue = new IntValue();
                    m_multiDeviceVerticalOffsetValue.Min = multiDeviceMinVertical;
                    m_multiDeviceVerticalOffsetValue.Max = multiDeviceMaxVertical;
                    m_multiDeviceVerticalOffsetValue.Value = multiDeviceVerticalOffsetValue;
                    verticalOffsetControl.Values = m_multiDeviceVerticalOffsetValue;
                }
            }

            // The sliders redraw from whatever Values they are now bound to, either the single
            // device's objects or the shared multi-device ones.
            zoomSliderControl.updateDisplay(false);
            focusSliderControl.updateDisplay(false);
            horizontalOffsetControl.updateDisplay(false);
            verticalOffsetControl.updateDisplay(false);

            //Enable the controls
            this.enableControl(this, true, true);
            this.enableControl(this.btnZoomLeft, true, zoomButtonEnabled);
            this.enableControl(this.btnZoomRight, true, zoomButtonEnabled);
            this.enableControl(this.zoomSliderControl, true, zoomEnabled);
            this.enableControl(this.lblLensZoom, true, zoomButtonEnabled || zoomEnabled);

            this.enableControl(this.btnFocusLeft, true, focusButtonEnabled);
            this.enableControl(this.btnFocusRight, true, focusButtonEnabled);
            this.enableControl(this.focusSliderControl, true, focusEnabled);
            this.enableControl(this.lblLensFocus, true, focusButtonEnabled || focusEnabled);

            this.enableControl(this.btnHorizontalLeft, true, horizontalButtonEnabled);
            this.enableControl(this.btnHorizontalRight, true, horizontalButtonEnabled);
            this.enableControl(this.horizontalOffsetControl, true, horizontalOffsetEnabled);
            this.enableControl(this.lblLensHorizontal, true, horizontalButtonEnabled || horizontalOffsetEnabled);

            this.enableControl(this.btnVerticalDown, true, verticalButtonEnabled);
            this.enableControl(this.btnVerticalUp, true, verticalButtonEnabled);
            this.enableControl(this.verticalOffsetControl, true, verticalOffsetEnabled);
            this.enableControl(this.lblLensVertical, true, verticalButtonEnabled || verticalOffsetEnabled);
        }

        /// <summary>
        /// This disables all the controls in the lens tab
        /// </summary>
        private void disableLensControls()
        {
            // Every slider, arrow button and label is switched off, and no projector is contacted.
            // The checkbox is not in this list, so it stays usable for switching lens control back
            // on.
            this.enableControl(this.focusSliderControl, true, false);
            this.enableControl(this.zoomSliderControl, true, false);
            this.enableControl(this.horizontalOffsetControl, true, false);
            this.enableControl(this.verticalOffsetControl, true, false);

            this.enableControl(this.btnZoomLeft, true, false);
            this.enableControl(this.btnZoomRight, true, false);
            this.enableControl(this.btnFocusLeft, true, false);
            this.enableControl(this.btnFocusRight, true, false);
            this.enableControl(this.btnHorizontalLeft, true, false);
            this.enableControl(this.btnHorizontalRight, true, false);
            this.enableControl(this.btnVerticalDown, true, false);
            this.enableControl(this.btnVerticalUp, true, false);
            this.enableControl(this.lblLensFocus, true, false);
            this.enableControl(this.lblLensZoom, true, false);
            this.enableControl(this.lblLensHorizontal, true, false);
            this.enableControl(this.lblLensVertical, true, false);
        }

        /// <summary>
        /// Returns true only if at least one isKomodo device exists and every such device reports
        /// HorizontalOffsetEnabled. It returns false on the first one that does not. Devices of
        /// other models are ignored, so a list with no isKomodo device yields false.
        /// </summary>
        private bool isAllKomodoHorizontalOffsetControllable()
        {
            bool isAllKomodoHorizontalOffsetControllable = false;
            foreach (DeviceListItem deviceItem in m_deviceList)
            {
                if (deviceItem.isKomodo())
                {
                    if (deviceItem.LensData.HorizontalOffsetEnabled)
                    {
                        isAllKomodoHorizontalOffsetControllable = true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }

            return isAllKomodoHorizontalOffsetControllable;
        }

        /// <summary>
        /// Same rule as the isKomodo check, applied to devices that are isMobius or isWild. For
        /// example, two such devices with HorizontalOffsetEnabled true and false give false, and a
        /// list containing only other models gives false.
        /// </summary>
        private bool isAllMobiusHorizontalOffsetControllable()
        {
            bool isAllMobiusHorizontalOffsetControllable = false;
            foreach (DeviceListItem deviceItem in m_deviceList)
            {
                if (deviceItem.isMobius() || deviceItem.isWild())
                {
                    if (deviceItem.LensData.HorizontalOffsetEnabled)
                    {
                        isAllMobiusHorizontalOffsetControllable = true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }

            return isAllMobiusHorizontalOffsetControllable;
        }

        /// <summary>
        /// Same rule as the horizontal isKomodo check, applied to VerticalOffsetEnabled.
        /// </summary>
        private bool isAllKomodoVerticalOffsetControllable()
        {
            bool isAllKomodoVerticalOffsetControllable = false;
            foreach (DeviceListItem deviceItem in m_deviceList)
            {
                if (deviceItem.isKomodo()) // komodo
                {
                    if (deviceItem.LensData.VerticalOffsetEnabled)
                    {
                        isAllKomodoVerticalOffsetControllable = true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }

            return isAllKomodoVerticalOffsetControllable;
        }
        /// <summary>
        /// Same rule as the horizontal isMobius check, applied to VerticalOffsetEnabled.
        /// </summary>
        private bool isAllMobiusVerticalOffsetControllable()
        {
            bool isAllMobiusVerticalOffsetControllable = false;
            foreach (DeviceListItem deviceItem in m_deviceList)
            {
                if (deviceItem.isMobius() || deviceItem.isWild()) 
                {
                    if (deviceItem.LensData.VerticalOffsetEnabled)
                    {
                        isAllMobiusVerticalOffsetControllable = true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }

            return isAllMobiusVerticalOffsetControllable;
        }

        private void chkEnableLensControl_CheckedChanged(object sender, EventArgs e)
        {
            // The event is handed to ControlEventManager together with the threaded handler, which
            // does the actual enabling or disabling.
            ControlEventManager.addCheckChangedEvent(this.chkEnableLensControl_CheckedChanged_ThreadedHandler, this, sender, e);
        }

        private void chkEnableLensControl_CheckedChanged_ThreadedHandler(object sender, EventArgs e)
        {
            // The checkbox state is read at the time the handler runs, not when the event was
            // raised. Enabling uses the default forceRefresh of false.
            if (this.chkEnableLensControl.Checked)
            {
                this.enableLensControls();
            }
            else
            {
                this.disableLensControls();
            }
        }

        /// <summary>
        /// sender identifies which slider moved. With a single device, only isMobius or isWild
        /// devices are updated, and nothing happens for other models or an empty list.
        /// </summary>
        private void sliderControls_ValueChanged(DeviceTab sender)
        {
            if (m_deviceList.Count == 1)
            {
                if (m_deviceList[0].isMobius() || m_deviceList[0].isWild())
                {
                    DeviceManagerSDKWrap.Data.Lens lensData = m_deviceList[0].LensData;
                    if (lensData != null)
                    {
                        // ALL_SETTINGS is sent, so every lens value held in LensData is written,
                        // not only the axis that moved.
                        lensData.updateProjector(DeviceManagerSDKWrap.Data.Lens.ALL_SETTINGS);
                    }
                }
            }
            else if (m_deviceList.Count > 1)
            {
                // Each isMobius or isWild device first takes the moved slider's shared value, then
                // sends all settings. Devices of other models are skipped, because they are moved
                // only with the arrow buttons.
                foreach (DeviceListItem deviceItem in m_deviceList)
                {
                    if (deviceItem.isMobius() || deviceItem.isWild())
                    {

                        DeviceManagerSDKWrap.Data.Lens lensData = deviceItem.LensData;
                        if (lensData != null)
                        {
                            if (sender == focusSliderControl) 
                            {
                                // The shared value is copied as a whole. A device whose own range
                                // is narrower than the combined slider range still receives the
                                // same number.
                                lensData.Focus.Value = m_multiDeviceFocusValue.Value;
                            }
                            else if (sender == zoomSliderControl)
                            {
                                lensData.Zoom.Value = m_multiDeviceZoomValue.Value;
                            }
                            else if (sender == horizontalOffsetControl)
                            {
                                lensData.HorizontalOffset.Value = m_multiDeviceHorizontalOffsetValue.Value;
                            }
                            else if (sender == verticalOffsetControl)
                            {
                                lensData.VerticalOffset.Value = m_multiDeviceVerticalOffsetValue.Value;
                            }

                            lensData.updateProjector(DeviceManagerSDKWrap.Data.Lens.ALL_SETTINGS);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// This handler starts a horizontal left move on every device with lens data. The matching
        /// MouseUp handler must send the stop call, or the movement continues.
        /// </summary>
        private void btnHorizontalLeft_MouseDown(object sender, MouseEventArgs e)
        {
            foreach (DeviceListItem deviceItem in m_deviceList)
            {
                DeviceManagerSDKWrap.Data.Lens lensData = deviceItem.LensData;
                if (lensData != null)
                {
                    lensData.adjustHorizontalOffsetLeft();
                }
            }
        }

        /// <summary>
        /// This handler stops horizontal movement on every device, whichever direction button
        /// started it.
        /// </summary>
        private void btnHorizontalLeft_MouseUp(object sender, MouseEventArgs e)
        {
            foreach (DeviceListItem deviceItem in m_deviceList)
            {
                DeviceManagerSDKWrap.Data.Lens lensData = deviceItem.LensData;
                if (lensData != null)
                {
                    lensData.adjustHorizontalOffsetStop();
                }
            }
        }

        /// <summary>
        /// This handler starts a horizontal right move on every device with lens data. It is
        /// stopped by btnHorizontalRight_MouseUp.
        /// </summary>
        private void btnHorizontalRight_MouseDown(object sender, MouseEventArgs e)
        {
            foreach (DeviceListItem deviceItem in m_deviceList)
            {
                DeviceManagerSDKWrap.Data.Lens lensData = deviceItem.LensData;
                if (lensData != null)
                {
                    lensData.adjustHorizontalOffsetRight();
                }
            }
        }

        private void btnHorizontalRight_MouseUp(object sender, MouseEventArgs e)
        {
            foreach (DeviceListItem deviceItem in m_deviceList)
            {
                DeviceManagerSDKWrap.Data.Lens lensData = deviceItem.LensData;
                if (lensData != null)
                {
                    lensData.adjustHorizontalOffsetStop();
                }
            }
        }

        /// <summary>
        /// This handler starts moving the vertical offset up on every device with lens data. It has
        /// no model filter, so whether it can be used depends on the button being enabled.
        /// </summary>
        private void btnVerticalUp_MouseDown(object sender, MouseEventArgs e)
        {
            foreach (DeviceListItem deviceItem in m_deviceList)
            {
                DeviceManagerSDKWrap.Data.Lens lensData = deviceItem.LensData;
                if (lensData != null)
                {
                    lensData.adjustVerticalOffsetUp();
                }
            }
        }

        /// <summary>
        /// This handler sends the shared vertical stop, which the down button's MouseUp also uses.
        /// </summary>
        private void btnVerticalUp_MouseUp(object sender, MouseEventArgs e)
        {
            foreach (DeviceListItem deviceItem in m_deviceList)
            {
                DeviceManagerSDKWrap.Data.Lens lensData = deviceItem.LensData;
                if (lensData != null)
                {
                    lensData.adjustVerticalOffsetStop();
                }
            }
        }

        /// <summary>
        /// This handler starts moving the vertical offset down on every device with lens data. It
        /// is paired with btnVerticalDown_MouseUp.
        /// </summary>
        private void btnVerticalDown_MouseDown(object sender, MouseEventArgs e)
        {
            foreach (DeviceListItem deviceItem in m_deviceList)
            {
                DeviceManagerSDKWrap.Data.Lens lensData = deviceItem.LensData;
                if (lensData != null)
                {
                    lensData.adjustVerticalOffsetDown();
                }
            }
        }

        private void btnVerticalDown_MouseUp(object sender, MouseEventArgs e)
        {
            foreach (DeviceListItem deviceItem in m_deviceList)
            {
                DeviceManagerSDKWrap.Data.Lens lensData = deviceItem.LensData;
                if (lensData != null)
                {
                    lensData.adjustVerticalOffsetStop();
                }
            }
        }

        /// <summary>
        /// This handler starts decreasing focus on every device with lens data while the left
        /// button is held.
        /// </summary>
        private void btnFocusLeft_MouseDown(object sender, MouseEventArgs e)
        {
            foreach (DeviceListItem deviceItem in m_deviceList)
            {
                DeviceManagerSDKWrap.Data.Lens lensData = deviceItem.LensData;
                if (lensData != null)
                {
                    lensData.adjustFocusDecrease();
                }
            }
        }

        /// <summary>
        /// This handler stops focus movement. It is the same call made when the right focus button
        /// is released.
        /// </summary>
        private void btnFocusLeft_MouseUp(object sender, MouseEventArgs e)
        {
            foreach (DeviceListItem deviceItem in m_deviceList)
            {
                DeviceManagerSDKWrap.Data.Lens lensData = deviceItem.LensData;
                if (lensData != null)
                {
                    lensData.adjustFocusStop();
                }
            }
        }

        /// <summary>
        /// This handler starts increasing focus on every device with lens data. It is stopped by
        /// btnFocusRight_MouseUp.
        /// </summary>
        private void btnFocusRight_MouseDown(object sender, MouseEventArgs e)
        {
            foreach (DeviceListItem deviceItem in m_deviceList)
            {
                DeviceManagerSDKWrap.Data.Lens lensData = deviceItem.LensData;
                if (lensData != null)
                {
                    lensData.adjustFocusIncrease();
                }
            }
        }

        private void btnFocusRight_MouseUp(object sender, MouseEventArgs e)
        {
            foreach (DeviceListItem deviceItem in m_deviceList)
            {
                DeviceManagerSDKWrap.Data.Lens lensData = deviceItem.LensData;
                if (lensData != null)
                {
                    lensData.adjustFocusStop();
                }
            }
        }

        /// <summary>
        /// This handler starts decreasing zoom on every device with lens data while the left button
        /// is held.
        /// </summary>
        private void btnZoomLeft_MouseDown(object sender, MouseEventArgs e)
        {
            foreach (DeviceListItem deviceItem in m_deviceList)
            {
                DeviceManagerSDKWrap.Data.Lens lensData = deviceItem.LensData;
                if (lensData != null)
                {
                    lensData.adjustZoomDecrease();
                }
            }
        }

        /// <summary>
        /// This handler stops zoom movement, the same call made when the right zoom button is
        /// released.
        /// </summary>
        private void btnZoomLeft_MouseUp(object sender, MouseEventArgs e)
        {
            foreach (DeviceListItem deviceItem in m_deviceList)
            {
                DeviceManagerSDKWrap.Data.Lens lensData = deviceItem.LensData;
                if (lensData != null)
                {
                    lensData.adjustZoomStop();
                }
            }
        }

        /// <summary>
        /// This handler starts increasing zoom on every device with lens data. It is stopped by
        /// btnZoomRight_MouseUp.
        /// </summary>
        private void btnZoomRight_MouseDown(object sender, MouseEventArgs e)
        {
            foreach (DeviceListItem deviceItem in m_deviceList)
            {
                DeviceManagerSDKWrap.Data.Lens lensData = deviceItem.LensData;
                if (lensData != null)
                {
                    lensData.adjustZoomIncrease();
                }
            }
        }

        private void btnZoomRight_MouseUp(object sender, MouseEventArgs e)
        {
            foreach (DeviceListItem deviceItem in m_deviceList)
            {
                DeviceManagerSDKWrap.Data.Lens lensData = deviceItem.LensData;
                if (lensData != null)
                {
                    lensData.adjustZoomStop();
                }
            }
        }
    }
}
