/*
 * Shows On and Off buttons whose enabled state follows the power status of the selected devices,
 * and switches those devices' power after a confirmation dialog. A click is handed to
 * ControlEventManager along with a handler that shows the dialog on the UI thread through Invoke.
 * On a Yes, the handler sends the power command through the wrapper singleton, starts each
 * affected device's own power change, and re-registers that device with the monitor manager. It
 * then queues a refresh of the panel given to the constructor.
 */
using System;
using System.Windows.Forms;
using SelsaRio.Properties;

namespace SelsaRio.Forms.Ribbon
{
    public partial class PowerButtons : DeviceTab
    {
        /// <summary>
        /// Panel queued for refresh after a confirmed power change; it is set once, in the
        /// constructor.
        /// </summary>
        private DeviceTab m_controlToRefresh;

        /// <summary>
        /// Subscribe to a control. When clicked, the control passed in will be refreshed.
        /// Yes, this is bad OOP design if it forces you to call a function in the control you want
        /// to refresh, but some things just operate really differently.
        /// </summary>
        /// <param name="control"></param>
        public PowerButtons(DeviceTab control)
        {
            InitializeComponent();
            // Both buttons start disabled until the first updateDisplay sets them from the device
            // list.
            btnPowerOn.Enabled = false;
            btnPowerOff.Enabled = false;
            m_controlToRefresh = control;
        }

        public override void updateDisplay(bool forceRefresh)
        {
            // On is enabled when any device is off or cooling, and Off when any is on or warming
            // up; other statuses affect neither. Example: one device on and one cooling enables
            // both buttons. An empty list disables both, and both buttons are always left visible.
            bool enablePowerOn = false;
            bool enablePowerOff = false;
            if (m_deviceList.Count == 0)
            {
                enablePowerOn = false;
                enablePowerOff = false;
            }
            else
            {
                bool hasPoweredOn = false;
                bool hasPoweredOff = false;
                foreach (DeviceListItem device in m_deviceList)
                {
                    if (device.PowerStatus == DeviceManagerSDKWrap.ControlInterfaceWrap.PowerStatusEnum.ePoweredOn ||
                        device.PowerStatus == DeviceManagerSDKWrap.ControlInterfaceWrap.PowerStatusEnum.eTransitionToOn)
                    {
                        hasPoweredOn = true;
                    }
                    else if (device.PowerStatus == DeviceManagerSDKWrap.ControlInterfaceWrap.PowerStatusEnum.ePoweredOff ||
                        device.PowerStatus == DeviceManagerSDKWrap.ControlInterfaceWrap.PowerStatusEnum.eTransitionToOff)
                    {
                        hasPoweredOff = true;
                    }
                }
                enablePowerOff = hasPoweredOn;
                enablePowerOn = hasPoweredOff;
            }

            enableControl(btnPowerOn, true, enablePowerOn);
            enableControl(btnPowerOff, true, enablePowerOff);
        }


        private void btnPowerOn_Click(object sender, EventArgs e)
        {
            ControlEventManager.addButtonClickedEvent(btnPowerOn_Click_ThreadedHandler, this, sender, e);
        }

        void btnPowerOn_Click_ThreadedHandler(object sender, EventArgs e)
        {
            // Defaults to No, so any dialog result other than Yes leaves the devices untouched.
            DialogResult confirmChange = DialogResult.No;

            // Invoke blocks this handler until the modal dialog closes, so the result is set
            // before it is checked.
            Invoke(new DummyDelegate(delegate
            {
                PowerChangeConfirmationDialog powerDialog = new PowerChangeConfirmationDialog("Power On Devices",
                                                            "Are you sure you wish to power on these devices?", m_deviceList);
                confirmChange = powerDialog.ShowDialog(this);
                powerDialog.Dispose();
            }));

            if (confirmChange == DialogResult.Yes)
            {
                DeviceManagerSDKWrap.DeviceManagerWrap.getInstance().setPower(DeviceManagerSDKWrap.Constants.POWER_ON);

                // After the command goes out through the wrapper, only devices still reported as
                // off are told to power on. Each is re-added to the monitor manager, a step
                // skipped when no manager is set.
                foreach (DeviceListItem device in m_deviceList)
                {
                    if (device.PowerStatus == DeviceManagerSDKWrap.ControlInterfaceWrap.PowerStatusEnum.ePoweredOff)
                    {
                        device.powerOn(false);
                        if (DeviceMonitorManager != null)
                        {
                            DeviceMonitorManager.addDevice(device, true);
                        }
                    }
                }
                // The panel given to the constructor is refreshed through ControlEventManager only
                // after a confirmed change.
                ControlEventManager.addRefreshEvent(m_controlToRefresh);
            }
        }

        private void btnPowerOff_Click(object sender, EventArgs e)
        {
            ControlEventManager.addButtonClickedEvent(btnPowerOff_Click_ThreadedHandler, this, sender, e);
        }

        void btnPowerOff_Click_ThreadedHandler(object sender, EventArgs e)
        {
            DialogResult confirmChange = DialogResult.No;

            Invoke(new DummyDelegate(delegate
            {
                PowerChangeConfirmationDialog powerDialog = new PowerChangeConfirmationDialog("Power Off Devices",
                                                            "Are you sure you wish to power off these devices?", m_deviceList);
                confirmChange = powerDialog.ShowDialog(this);
                powerDialog.Dispose();
            }));

            if (confirmChange == DialogResult.Yes)
            {
                DeviceManagerSDKWrap.DeviceManagerWrap.getInstance().setPower(DeviceManagerSDKWrap.Constants.POWER_OFF);

                // Mirrors the On handler: only devices reported as on are powered off and
                // re-added, so warming-up devices are not touched in this loop.
                foreach (DeviceListItem device in m_deviceList)
                {
                    if (device.PowerStatus == DeviceManagerSDKWrap.ControlInterfaceWrap.PowerStatusEnum.ePoweredOn)
                    {
                        device.powerOff(false);
                        if (DeviceMonitorManager != null)
                        {
                            DeviceMonitorManager.addDevice(device, true);
                        }
                    }
                }
                ControlEventManager.addRefreshEvent(m_controlToRefresh);
            }
        }

        private delegate DialogResult ShowDialogDelegate(IWin32Window win);
    }
}
