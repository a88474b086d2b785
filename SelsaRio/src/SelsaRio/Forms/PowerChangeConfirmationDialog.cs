/*
 * Asks whether a power change should go ahead, listing the names of the devices it applies to.
 * Yes and No close the dialog with that DialogResult.
 */
using System.Collections.Generic;

namespace SelsaRio.Forms
{
    public partial class PowerChangeConfirmationDialog : ComponentFactory.Krypton.Toolkit.KryptonForm
    {
        public PowerChangeConfirmationDialog(string title, string msg, List<DeviceListItem> deviceList)
        {
            InitializeComponent();

            this.Text = title;
            lblMessage.Values.Text = msg;

            foreach (DeviceListItem device in deviceList)
            {
                lstDevices.Items.Add(device.Name);
            }
        }
    }
}
