/*
 * Declares a device type as the program reads it (its name: KOMODO, MOBIUS, TALVATO, HITACHI or
 * WILD) and the implementation over the native DeviceType.
 */
using System;

namespace DeviceManagerSDKWrap
{
    /*** Wrapper for the unmanaged device type ***/
    public abstract class DeviceTypeWrap
    {
        /***
         * Gets the name of the device type
         ***/
        public abstract String Name { get; }
    }

    public unsafe class DeviceTypeWrapImpl : DeviceTypeWrap
    {
        private DeviceType* m_pUnman;

        internal DeviceTypeWrapImpl(DeviceType* deviceType)
        {
            m_pUnman = deviceType;
        }

        public override String Name
        {
            get { return NativeMethods.FromNativeWString(NativeMethods.GetDeviceTypeName(m_pUnman)); }
        }
    }
}
