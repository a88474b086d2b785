/*
 * Reads colour gamuts from the listed projectors, shows them on a chromaticity chart with
 * per-primary x/y labels, and writes a shared gamut into one user slot on every device.
 * updateDisplay picks one of three states: cleared when devices lack colour data, warning or
 * power-up prompt when any device is not fully on, and live when all are on. With several devices,
 * determineCommonGamut folds the cached default gamuts pairwise into m_commonGamut and then
 * determineWhiteGamut replaces its white point with a median. Apply saves each slot's previous
 * gamut in LastGamut before overwriting it, so Undo can write it back; changing the slot drops
 * those saved gamuts.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

using ComponentFactory.Krypton.Toolkit;
using DeviceManagerSDKWrap;
using SelsaRio.Properties;

namespace SelsaRio.Forms.ColorMatcher
{
    public partial class ColorMatcher : DeviceTab
    {
        public ColorMatcher()
            : base()
        {
            InitializeComponent();
            // The flag is raised while user1RadioButton is checked so
            // userRadioButtons_CheckedChanged returns at once and does not clear LastGamut on
            // devices during construction.
            m_bIgnoreEvents = true;
            this.addTab("ChromaticityPanel", this.chromaticityControl);
            this.user1RadioButton.Checked = true;
            m_bIgnoreEvents = false;
        }
        
        /// <summary>
        /// Slot key passed as a string to getGamut and setGamut: the handler maps User 1 to 4
        /// through User 4 to 7, so the default 4 matches user1RadioButton, which the constructor
        /// checks.
        /// </summary>
        private int m_userIndex = 4;
        /// <summary>
        /// Re-entrancy guard for userRadioButtons_CheckedChanged; it also suppresses the handler
        /// during construction.
        /// </summary>
        private bool m_bIgnoreEvents;
        /// <summary>
        /// Shared by determineCommonGamut, determineWhiteGamut, applyCommonGamut and didApply; it is
        /// null after determineCommonGamut stops early on a device error.
        /// </summary>
        private GamutWrap m_commonGamut;
        
        #region Updating and UI Related Methods...
        public override void updateDisplay(bool forceRefresh)
        {
            // The warning text and Apply button are reset on every refresh so each branch below
            // starts clean and appendWarningMessage builds the message from empty.
            setLabelText(this.lblWarning, "");
            enableControl(this.applyButton, true, false);
            // An empty list or any device with null ColorData takes this branch, because every
            // later step reads gamuts through ColorData.
            if (m_deviceList.Count == 0 || !this.allDevicesHaveColourData())
            {
                this.setupClearGamutPanel();
                this.enableControl(this.chromaticityControl, true, false);
                this.enableControl(this.grpGamut, true, false);
                this.enableControl(this.userButtonPanel, true, false);
                this.enableControl(this.grpApplyTo, true, false);
            }
            else if (m_deviceList.Count > 0 && !this.isAllDevicesPoweredOn())
            {
                bool bPowerUnknown = this.isAnyDevicesPowerUnknown();
                bool bPowerTransition = this.isAnyDevicesInPowerTransition();
                bool bPowerDown = this.isAnyDevicesPoweredOff();

                // Unreachable or transitioning devices only produce warnings; the power-up prompt
                // is offered only when the devices that are not on are plainly off.
                if (true == bPowerUnknown || true == bPowerTransition)
                {
                    if (true == bPowerUnknown)
                    {
                        appendWarningMessage("One or more devices are unreachable.");
                    }
                    if (true == bPowerTransition)
                    {
                        appendWarningMessage("One or more devices are in a power transition state.");
                    }
                }
                else
                {
                    DialogResult result = showAlertDialog(
                        "Projector Warning",
                        "This projector is currently powered down\nand must be powered up to access color control.\n\nDo you want to power up this projector?",
                        DeviceAlertForm.AlertType.eQuery);

                    if (result == DialogResult.Yes)
                    {
                        // On Yes, the manager-wide setPower call runs first, then each device
                        // reporting PowerStatus_Off is powered on and, if a monitor manager is
                        // attached, registered with it so its state is tracked.
                        DeviceManagerWrap.getInstance().setPower(DeviceManagerSDKWrap.Constants.POWER_ON);
                        foreach (DeviceListItem device in m_deviceList)
                        {
                            if (device.PowerStatus == ControlInterfaceWrap.PowerStatusEnum.ePoweredOff)
                            {
                                device.powerOn(false);
                                if (DeviceMonitorManager != null)
                                {
                                    DeviceMonitorManager.addDevice(device, true);
                                }
                            }
                        }
                    }
                    else
                    {
                        appendWarningMessage("One or more devices are currently powered down\r\nand must be powered up to access color control.");
                    }
                }
            }
            else
            {
                this.enableControl(this.chromaticityControl, true, true);
                this.enableControl(this.grpGamut, true, true);
                this.enableControl(this.userButtonPanel, true, true);
                this.enableControl(this.grpApplyTo, true, true);

                // A single device only shows its own gamut with Apply disabled; a common gamut
                // needs at least two devices, which the else branch guarantees.
                if (m_deviceList.Count == 1)
                {
                    setupSingleDeviceGamutPanel(m_deviceList[0]);
                }
                else
                {
                    setupMultiDeviceGamutPanel();
                }
            }
            
            // Runs after every branch, including the warning and prompt paths.
            base.updateDisplay(forceRefresh);
        }
        
        /// <summary>
        /// Callers pass !isTalvato() as showError, so the panels are always disabled and cleared
        /// but the error text appears only for devices where that call is false.
        /// </summary>
        private void displayDeviceError(bool showError)
        {
            this.setupClearGamutPanel();
            this.enableControl(this.chromaticityControl, true, false);
            this.enableControl(this.grpGamut, true, false);
            this.enableControl(this.userButtonPanel, true, false);
            this.enableControl(this.grpApplyTo, true, false);
            if (showError == true)
            {
                setLabelText(this.lblWarning, "Error retrieving Gamut information from device.");
            }
        }

        /// <summary>
        /// Safe to call from any thread: off the UI thread it re-invokes itself through Invoke, so
        /// the label is only touched on the thread that owns it.
        /// </summary>
        private void appendWarningMessage(string msg)
        {
            DummyDelegate d = null;
            if (this.InvokeRequired == true)
            {
                if (d == null)
                {
                    d = new DummyDelegate(() =>
                    {
                        appendWarningMessage(msg);
                    });
                }
                this.Invoke(d);
            }
            else
            {
                // Messages are joined with CRLF, so two warnings in one refresh appear on two
                // lines of the multi-line label.
                if (this.lblWarning.Text == "")
                {
                    this.lblWarning.Text = msg;
                }
                else
                {
                    this.lblWarning.Text += "\r\n";
                    this.lblWarning.Text += msg;
                }
            }
        }

        private void setupClearGamutPanel()
        {
            this.grpGamut.ValuesPrimary.Heading = "Color Gamut";
            
            displayGamutInfo(null);
            enableControl(this.applyButton, true, false);
            enableControl(this.undoButton, true, false);
        }
        
        /// <summary>
        /// The default gamut is read under key "0" only once and cached in DefaultGamut; later
        /// refreshes reuse it without reading the device.
        /// </summary>
        private void setupSingleDeviceGamutPanel(DeviceListItem device)
        {
            if (device.DefaultGamut == null)
            {
                // The heading is set only on the first read; when the cached gamut is reused it
                // stays as the last heading set.
                this.grpGamut.ValuesPrimary.Heading = m_deviceList[0].Name;
                device.DefaultGamut = device.ColorData.getGamut("0");
                if (device.DefaultGamut == null)
                {
                    this.displayDeviceError(!device.isTalvato());
                }
            }
                        
            displayGamutInfo(device.DefaultGamut);
            enableControl(this.applyButton, true, false);
            enableControl(this.undoButton, true, false);
        }
        
        private void setupMultiDeviceGamutPanel()
        {
            this.grpGamut.ValuesPrimary.Heading = "Common Gamut";
            m_commonGamut = null;
            determineCommonGamut();
            // A device error leaves m_commonGamut null and the error panel in place.
            if (m_commonGamut == null)
            {
                return;
            }
            displayGamutInfo(m_commonGamut);
            enableControl(this.applyButton, true, true);
            enableControl(this.undoButton, true, false);
        }
        
        /// <summary>
        /// Passing null shows "--" for all eight labels and clears the chart; otherwise each
        /// primary and the white point are shown to three decimals.
        /// </summary>
        private void displayGamutInfo(GamutWrap colorGamut)
        {
            if (colorGamut != null)
            {
                this.rxLabel.Text = getFormattedGamutValue(colorGamut.getRed().getX());
                this.ryLabel.Text = getFormattedGamutValue(colorGamut.getRed().getY());
                this.gxLabel.Text = getFormattedGamutValue(colorGamut.getGreen().getX());
                this.gyLabel.Text = getFormattedGamutValue(colorGamut.getGreen().getY());
                this.bxLabel.Text = getFormattedGamutValue(colorGamut.getBlue().getX());
                this.byLabel.Text = getFormattedGamutValue(colorGamut.getBlue().getY());
                this.wxLabel.Text = getFormattedGamutValue(colorGamut.getWhite().getX());
                this.wyLabel.Text = getFormattedGamutValue(colorGamut.getWhite().getY());
                this.chromaticityControl.drawGamut(colorGamut);
            }
            else
            {
                this.rxLabel.Text = "--";
                this.ryLabel.Text = "--";
                this.gxLabel.Text = "--";
                this.gyLabel.Text = "--";
                this.bxLabel.Text = "--";
                this.byLabel.Text = "--";
                this.wxLabel.Text = "--";
                this.wyLabel.Text = "--";
                this.chromaticityControl.drawGamut(null);
            }
        }

        #endregion

        #region Gamut Manipulation Methods...
        
        /// <summary>
        /// Requires at least two devices because it indexes 0 and 1 directly. Each missing
        /// DefaultGamut is read under key "0" and cached; a failed read shows the device error and
        /// returns before any white point is set.
        /// </summary>
        private void determineCommonGamut()
        {
            if (m_deviceList[0].DefaultGamut == null)
            {
                m_deviceList[0].DefaultGamut = m_deviceList[0].ColorData.getGamut("0");
                if (m_deviceList[0].DefaultGamut == null)
                {
                    this.displayDeviceError(!m_deviceList[0].isTalvato());
                    return;
                }
            }
            if (m_deviceList[1].DefaultGamut == null)
            {
                m_deviceList[1].DefaultGamut = m_deviceList[1].ColorData.getGamut("0");
                if (m_deviceList[1].DefaultGamut == null)
                {
                    this.displayDeviceError(!m_deviceList[1].isTalvato());
                    return;
                }
            }

            ColourUtilitiesWrap ColourUtilities = new ColourUtilitiesWrapImpl();
            m_commonGamut = ColourUtilities.findCommonColourGamut(m_deviceList[0].DefaultGamut, m_deviceList[1].DefaultGamut);

            // Folds the rest of the list into the running result, so with devices A, B, C the
            // result is common(common(A, B), C).
            for (int i = 2; i < m_deviceList.Count; ++i)
            {
                if (m_deviceList[i].DefaultGamut == null)
                {
                    m_deviceList[i].DefaultGamut = m_deviceList[i].ColorData.getGamut("0");
                    if (m_deviceList[i].DefaultGamut == null)
                    {
                        this.displayDeviceError(!m_deviceList[i].isTalvato());
                        m_commonGamut = null;
                        return;
                    }
                }
                
                m_commonGamut = ColourUtilities.findCommonColourGamut(m_commonGamut, m_deviceList[i].DefaultGamut);
            }
            
            determineWhiteGamut();
        }
        
        /// <summary>
        /// Sets m_commonGamut's white point to the median of all devices' white points, with x and
        /// y sorted separately, so the result can pair the x of one device with the y of another.
        /// </summary>
        private void determineWhiteGamut()
        {
            bool bEvenNum = ((m_deviceList.Count % 2) == 0) ? true : false;
            
            //If no of devices are even, then take mid of mid two values on whichever axis, if odd then take 
            //the value at the middle
            
            ArrayList wx = new ArrayList();
            ArrayList wy = new ArrayList();
            
            foreach (DeviceListItem device in m_deviceList)
            {
                if (device.DefaultGamut == null)
                {
                    device.DefaultGamut = device.ColorData.getGamut("0");
                }
                // ArrayList boxes the doubles; Sort compares them numerically and the casts below
                // unbox them back to double.
                wx.Add(device.DefaultGamut.getWhite().getX());
                wy.Add(device.DefaultGamut.getWhite().getY());
            }
            
            wx.Sort();
            wy.Sort();
            
            if (bEvenNum)
            {
                // Even count example: four devices with sorted wx 0.300, 0.310, 0.312, 0.320 give
                // midIndex 2 and 1, so wxCommon is (0.312 + 0.310) / 2 = 0.311.
                int midIndex = m_deviceList.Count / 2;
                int midIndexMinusOne = midIndex - 1;
                
                double wxa1 = (double)wx[midIndex];
                double wya1 = (double)wy[midIndex];
                double wxa2 = (double)wx[midIndexMinusOne];
                double wya2 = (double)wy[midIndexMinusOne];
                
                double wxCommon = (wxa1 + wxa2) / 2;
                double wyCommon = (wya1 + wya2) / 2;
                
                m_commonGamut.setWhiteX(wxCommon);
                m_commonGamut.setWhiteY(wyCommon);
            }
            else
            {
                // Odd count example: three devices give midIndex (3 - 1) / 2 = 1, the middle of
                // the sorted list.
                int midIndex = (m_deviceList.Count - 1) / 2;
                double wxValue = (double)wx[midIndex];
                double wyValue = (double)wy[midIndex];
                m_commonGamut.setWhiteX(wxValue);
                m_commonGamut.setWhiteY(wyValue);
            }
        }
        
        /// <summary>
        /// Rounds to three decimals with the current culture's separator, for example 0.31271
        /// becomes "0.313".
        /// </summary>
        public static string getFormattedGamutValue(double x)
        { 
            return string.Format("{0:0.000}", x);
        }
        
        /// <summary>
        /// Reads each device's slot back and compares it with m_commonGamut; the first mismatch
        /// returns false, and an empty list also yields false because bSuccess starts false.
        /// </summary>
        private bool didApply()
        {
            bool bSuccess = false;
            foreach (DeviceListItem device in m_deviceList)
            {
                GamutWrap deviceGamut = device.ColorData.getGamut(m_userIndex.ToString());
                if (deviceGamut != null && deviceGamut.compares(m_commonGamut) == true)
                {
                    bSuccess = true;
                }
                else
                {
                    return false;
                }
            }
            return bSuccess;
        }

        /// <summary>
        /// Devices without a saved LastGamut are skipped, so the result is true only when at least
        /// one device had a saved gamut and every such device now reports it.
        /// </summary>
        private bool didRevert()
        {
            bool bSuccess = false;
            foreach (DeviceListItem device in m_deviceList)
            {
                if (device.LastGamut != null)
                {
                    GamutWrap deviceGamut = device.ColorData.getGamut(m_userIndex.ToString());
                    if (deviceGamut != null && deviceGamut.compares(device.LastGamut) == true)
                    {
                        bSuccess = true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            return bSuccess;
        }
        
        private void applyCommonGamut()
        {
            foreach (DeviceListItem device in m_deviceList)
            {
                // The previous slot gamut must be read before setGamut overwrites it; reading it
                // afterwards would save the common gamut and make Undo write back the same values.
                device.LastGamut = device.ColorData.getGamut(m_userIndex.ToString());
                device.ColorData.setGamut(m_userIndex.ToString(), m_commonGamut);
            }
        }
        
        private void revertGamut()
        {
            foreach (DeviceListItem device in m_deviceList)
            {
                if (device.LastGamut != null)
                {
                    // Only devices with a saved gamut are written; the others keep the slot
                    // contents they have.
                    device.ColorData.setGamut(m_userIndex.ToString(), device.LastGamut);
                }
            }
        }

        /// <summary>
        /// Returns true for an empty list, which is why updateDisplay tests the count separately.
        /// </summary>
        private bool allDevicesHaveColourData()
        {
            foreach (DeviceListItem device in m_deviceList)
            {
                if (device.ColorData == null)
                {
                    return false;
                }
            }
            return true;
        }

        #endregion

        #region Button & Radio Control Event Handling Methods...

        /// <summary>
        /// Maps the sending button to a slot key without looking at its Checked state. When the
        /// slot actually changes, every saved LastGamut is dropped and Undo is disabled, so an undo
        /// can never write one slot's old gamut into another slot.
        /// </summary>
        public void userRadioButtons_CheckedChanged(object sender, EventArgs e)
        {
            if (m_bIgnoreEvents) return;
            m_bIgnoreEvents = true;
            int holder = m_userIndex;
            if (sender == user1RadioButton)
            {
                m_userIndex = 4;
            }
            else if (sender == user2RadioButton)
            {
                m_userIndex = 5;
            }
            else if (sender == user3RadioButton)
            {
                m_userIndex = 6;
            }
            else if (sender == user4RadioButton)
            {
                m_userIndex = 7;
            }

            if (m_userIndex != holder)
            {
                foreach (DeviceListItem device in m_deviceList)
                {
                    device.LastGamut = null;
                }
                undoButton.Enabled = false;
            }

            m_bIgnoreEvents = false;
        }
        
        private void applyButton_Click(object sender, EventArgs e)
        {
            // Power is checked again at click time because devices can change state after the last
            // refresh enabled the button.
            if (this.isAllDevicesPoweredOn() == true)
            {
                applyCommonGamut();
                if (didApply() == true)
                {
                    DeviceAlertForm appliedForm = new DeviceAlertForm("Color Match Successful", "Color Match Successful", DeviceAlertForm.AlertType.eInfo);
                    appliedForm.ShowDialog(this);
                    // Undo is enabled only after every device has been verified to hold the common
                    // gamut; a failed or refused apply leaves it disabled.
                    undoButton.Enabled = true;
                }
                else
                {
                    DeviceAlertForm failForm = new DeviceAlertForm("Color Match Error", "One of the projectors did not accept the common values.\n Please re-apply.\n", DeviceAlertForm.AlertType.eInfo);
                    failForm.ShowDialog(this);
                    undoButton.Enabled = false;
                }
            }
            else
            {
                DeviceAlertForm notPoweredForm = new DeviceAlertForm("Projector Power Error", "Projector(s) must be powered on for color matching.\n Please check your projector(s) and try again.\n", DeviceAlertForm.AlertType.eError);
                notPoweredForm.ShowDialog(this);
                undoButton.Enabled = false;
            }
        }
        
        private void undoButton_Click(object sender, EventArgs e)
        {
            if (this.isAllDevicesPoweredOn() == true)
            {
                revertGamut();
                if (didRevert() == true)
                {
                    DeviceAlertForm removedForm = new DeviceAlertForm("Color Match Undo Successful", "Color Match Undo Successful", DeviceAlertForm.AlertType.eInfo);
                    removedForm.ShowDialog(this);
                }
                else
                {
                    DeviceAlertForm failForm = new DeviceAlertForm("Color Match Error", "One of the projectors did not accept the undo.\n Please re-apply.\n", DeviceAlertForm.AlertType.eInfo);
                    failForm.ShowDialog(this);
                }
            }
            else
            {
                DeviceAlertForm notPoweredForm = new DeviceAlertForm("Projector Power Error", "Projector(s) must be powered on for color matching.\n Please check your projector(s) and try again.\n", DeviceAlertForm.AlertType.eError);
                notPoweredForm.ShowDialog(this);
            }
            // Always runs, whatever the outcome, so each successful apply allows at most one undo
            // attempt.
            undoButton.Enabled = false;
        }
        #endregion
    }
}
