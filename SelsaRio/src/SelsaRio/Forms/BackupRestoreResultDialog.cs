/*
 * Reports the outcome of a channel or preferences backup or restore: the names of the devices that
 * succeeded, and for each device that failed its name and the reason. OK closes the dialog.
 */
using System.Collections.Generic;

namespace SelsaRio.Forms
{
    public partial class BackupRestoreResultDialog : ComponentFactory.Krypton.Toolkit.KryptonForm
    {
        public BackupRestoreResultDialog(string title, List<DeviceListItem> successList, List<FailedBackupRestoreItem> failedList)
        {
            InitializeComponent();

            this.Text = title;

            foreach (DeviceListItem device in successList)
            {
                lstSucceeded.Items.Add(device.Name);
            }

            foreach (FailedBackupRestoreItem item in failedList)
            {
                lstFailed.Items.Add(item.Device.Name + ": " + item.Reason);
            }
        }
    }
}
