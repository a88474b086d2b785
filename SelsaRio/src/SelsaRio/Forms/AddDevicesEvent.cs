/*
 * The other half of ControlEventManager.AddDevicesEvent: the handler type it queues and the two
 * values its constructor stores for process.
 */
using System.Collections.ObjectModel;

namespace SelsaRio.Forms
{
    public partial class ControlEventManager
    {
        public partial class AddDevicesEvent
        {
            public delegate void addDevicesHandlerDelegate(ObservableCollection<DeviceListItem> addedDevices);
            private addDevicesHandlerDelegate m_eventHandler = null;
            private ObservableCollection<DeviceListItem> m_addedDevices = null;
        }
    }
}
