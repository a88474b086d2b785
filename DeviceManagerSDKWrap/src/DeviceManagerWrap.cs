/*
 * Wraps the SDK's device manager singleton: adds devices from a found template or from the XML a
 * layout saved them as, releases and removes them, keeps the selected devices as one native group
 * and sends the ribbon's commands (power, shutter, test pattern, input, auto setup) to that group.
 * A device the SDK refuses for its password raises DevicePwordInvalidException; one that no
 * projector answers for gives null.
 */
using System;

namespace DeviceManagerSDKWrap
{
    /*** Wrapper for the unmanaged device manager singleton ***/
    public unsafe class DeviceManagerWrap
    {
        /*** Class instance definitions ***/
        private static DeviceManagerWrap m_pInstance = null;
        private static readonly object m_instanceLock = new object();

        private DeviceManager* m_pUnman;
        /// <summary>
        /// The selected devices, which the group commands go to.
        /// </summary>
        private GroupDevice* m_pSelected;

        private DeviceManagerWrap()
        {
            m_pUnman = NativeMethods.GetDeviceManager();
            m_pSelected = NativeMethods.InitGroupDevice((GroupDevice*)NativeMethods.@new(4u), null);
        }

        /***
         * Gets the device manager instance
         ***/
        public static DeviceManagerWrap getInstance()
        {
            lock (m_instanceLock)
            {
                if (m_pInstance == null)
                {
                    m_pInstance = new DeviceManagerWrap();
                }
                return m_pInstance;
            }
        }

        /***
         * Adds the device a search found
         * @param deviceTemplate - The template of the found device
         * @return The device, or null if no projector answers for it
         ***/
        public DeviceWrap addDevice(DeviceTemplateWrap deviceTemplate)
        {
            return createDevice((DeviceTemplate*)deviceTemplate.Unman.ToPointer());
        }

        /***
         * Adds a device from the XML element a layout saved it as
         * @param xml - The device element
         * @return The device, or null if the XML names no known type or no projector answers for it
         ***/
        public DeviceWrap addDevice(String xml)
        {
            BufferHandle text;
            NativeMethods.ToNativeWString(xml, &text);
            DeviceTemplate* deviceTemplate = NativeMethods.LoadDeviceTemplate(m_pUnman, &text);
            return (deviceTemplate != null) ? createDevice(deviceTemplate) : null;
        }

        private DeviceWrap createDevice(DeviceTemplate* deviceTemplate)
        {
            Device* device = NativeMethods.CreateDevice(m_pUnman, deviceTemplate, true);
            DevicePasswordIncorrectException* passwordError = NativeMethods.TakePasswordException(m_pUnman);
            if (passwordError != null)
            {
                NativeMethods.DestroyPasswordException(passwordError);
                throw new DevicePwordInvalidException();
            }
            return (device != null) ? new DeviceWrapImpl(device) : null;
        }

        /***
         * Hands a device back to the device manager, which disconnects it
         ***/
        public void releaseDevice(DeviceWrap device)
        {
            NativeMethods.RemoveDevice(m_pUnman, (Device*)device.Unman.ToPointer());
        }

        /***
         * Removes every device from the device manager
         ***/
        public void removeAllDevices()
        {
            NativeMethods.ClearDevices(m_pUnman);
        }

        /***
         * Adds a device to the selected devices
         ***/
        public void addSelected(DeviceWrap device)
        {
            NativeMethods.AddDeviceToGroup(m_pSelected, (Device*)device.Unman.ToPointer());
        }

        /***
         * Removes a device from the selected devices
         ***/
        public void removeSelected(DeviceWrap device)
        {
            NativeMethods.RemoveDeviceFromGroup(m_pSelected, (Device*)device.Unman.ToPointer());
        }

        /***
         * Sets the power of the selected devices: 1 on, 0 off
         ***/
        public void setPower(int power)
        {
            NativeMethods.SetGroupPower(m_pSelected, power);
        }

        /***
         * Sets the shutter of the selected devices
         ***/
        public void setShutter(uint shutter)
        {
            NativeMethods.SetGroupShutter(m_pSelected, shutter);
        }

        /***
         * Shows an internal test pattern on the selected devices; 0 shows none
         ***/
        public void setInternalTestPattern(int testPattern)
        {
            NativeMethods.SetGroupInternalTestPattern(m_pSelected, testPattern);
        }

        /***
         * Selects the input of the selected devices, counted from 0
         ***/
        public void setInputOrdinal(int ordinal)
        {
            NativeMethods.SetGroupInputOrdinal(m_pSelected, ordinal);
        }

        /***
         * Asks the selected devices for an auto setup
         ***/
        public void requestAutoSetup()
        {
            NativeMethods.RequestGroupAutoSetup(m_pSelected);
        }
    }
}
