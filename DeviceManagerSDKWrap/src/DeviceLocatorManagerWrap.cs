/*
 * Wraps the SDK's device locator singleton, which searches for projectors and hands back a
 * template for each one that answers.
 */
using System;
using System.Collections.Generic;

namespace DeviceManagerSDKWrap
{
    /*** Wrapper for the unmanaged device locator singleton ***/
    public unsafe class DeviceLocatorManagerWrap
    {
        /*** Class instance definitions ***/
        private static DeviceLocatorManagerWrap m_pInstance = null;
        private static readonly object m_instanceLock = new object();

        private DeviceLocatorManager* m_pUnman;

        private DeviceLocatorManagerWrap()
        {
            m_pUnman = NativeMethods.getInstance();
        }

        /***
         * Gets the device locator instance
         ***/
        public static DeviceLocatorManagerWrap getInstance()
        {
            lock (m_instanceLock)
            {
                if (m_pInstance == null)
                {
                    m_pInstance = new DeviceLocatorManagerWrap();
                }
                return m_pInstance;
            }
        }

        /***
         * Searches for projectors
         * @param typeOrPortOrIpList - "ETHERNET", a serial port ("COM3"), or addresses joined by ','
         * @param port - The Ethernet port (0 for any), or the serial port's number
         * @param baud - The serial baud rate; -1 searches the address list
         * @param devType - The device type to look for in the address list; 0 for any
         * @param password - The password the found devices will be added with; null for none
         * @return A template for each projector that answered
         ***/
        public List<DeviceTemplateWrap> detectDevices(String typeOrPortOrIpList, uint port, int baud, int devType, String password)
        {
            BufferHandle where;
            BufferHandle nativePassword;
            std.DeviceTemplateCollection found;
            NativeMethods.ToNativeWString(typeOrPortOrIpList, &where);
            NativeMethods.ToNativeWString((password != null) ? password : "", &nativePassword);
            NativeMethods.FindDevices(m_pUnman, &found, &where, port, baud, devType, &nativePassword);

            List<DeviceTemplateWrap> templates = new List<DeviceTemplateWrap>();
            for (DeviceTemplate** deviceTemplate = found._first; deviceTemplate != found._last; ++deviceTemplate)
            {
                templates.Add(new DeviceTemplateWrapImpl(*deviceTemplate));
            }
            return templates;
        }
    }
}
