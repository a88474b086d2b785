/*
 * Pairs a device with the text reason its layout backup or restore failed; both values are fixed
 * in the constructor and can only be read afterward.
 */
namespace SelsaRio
{
    /// <summary>
    /// Class containing data about a device that was unable to backup or restore it's layout
    /// </summary>
    public class FailedBackupRestoreItem
    {
        private DeviceListItem m_device;
        private string m_reason;

        public FailedBackupRestoreItem( DeviceListItem device, string reason ) {
            m_device = device;
            m_reason = reason;
        }

        public DeviceListItem Device {
            get { return m_device; }
        }

        public string Reason {
            get { return m_reason; }
        }
    }
}
