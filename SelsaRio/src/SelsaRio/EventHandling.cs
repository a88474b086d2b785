/*
 * Defines event data that pairs a DeviceListItem with the DeviceStatusChange reported for it. Both
 * values are fixed at construction and exposed read-only. The file also declares the listener that
 * receives such events, the kinds of change, and a DataGrid subclass that adds nothing to its base.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using SelsaRio;
using System.Windows.Forms;
using DeviceManagerSDKWrap;


namespace SelsaRio
{
    public class DeviceGridOverride : System.Windows.Controls.DataGrid
    {
    }

    /// <summary>
    /// What changed on a device: its selection, or its power status.
    /// </summary>
    public enum DeviceStatusChange { eSelectionAdded, eSelectionRemoved, ePowerStatus }

    /// <summary>
    /// Implemented by whoever is told of a DeviceListItem's status changes.
    /// </summary>
    public interface IDeviceStatusUpdateListener
    {
        void deviceStatusUpdated(DeviceStatusUpdateEvent e);
    }

    public class DeviceStatusUpdateEvent : EventArgs
    {
        private DeviceListItem m_Item;
        /// <summary>
        /// Both arguments are stored exactly as given, without any checks.
        /// </summary>
        public DeviceStatusUpdateEvent(DeviceListItem item, DeviceStatusChange eStatus)
        {
            m_Item = item;
            m_eStatus = eStatus;
        }

        DeviceStatusChange m_eStatus;
        public DeviceStatusChange Status
        {
            get
            {
                return m_eStatus;
            }
        }

        public DeviceListItem Item
        {
            get
            {
                return m_Item;
            }
        }
    }
}
