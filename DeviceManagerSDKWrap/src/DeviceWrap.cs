/*
 * Declares a device the device manager holds, as the program reads it (name, ids, type,
 * communicator, model, version, liveness and the XML it is saved as), and the implementation over
 * the native Device. Every getter asks the SDK again; nothing is cached.
 */
using System;

namespace DeviceManagerSDKWrap
{
    /*** Wrapper for an unmanaged device of the device manager ***/
    public abstract class DeviceWrap
    {
        /***
         * Gets/Sets the name of the device
         ***/
        public abstract String Name { get; set; }

        /***
         * Gets the projector id of the device
         ***/
        public abstract String Id { get; }

        /***
         * Gets the UID the device reports
         ***/
        public abstract String UID { get; }

        /***
         * Gets the UID the device is saved under
         ***/
        public abstract String DeviceUID { get; }

        /***
         * Gets the type of the device
         ***/
        public abstract DeviceTypeWrap DeviceType { get; }

        /***
         * Gets the communicator of the device
         ***/
        public abstract CommunicatorWrap Communicator { get; }

        /***
         * Gets the unmanaged device
         ***/
        public abstract IntPtr Unman { get; }

        /***
         * Gets the model name of the device
         ***/
        public abstract String getModel();

        /***
         * Gets the software version of the device
         ***/
        public abstract String getVersion();

        /***
         * Queries whether the device answers
         ***/
        public abstract bool isAlive();

        /***
         * Gets the device element the device is saved as in a layout
         ***/
        public abstract String toXml();
    }

    public unsafe class DeviceWrapImpl : DeviceWrap
    {
        private Device* m_pUnman;

        internal DeviceWrapImpl(Device* device)
        {
            m_pUnman = device;
        }

        public override String Name
        {
            get
            {
                BufferHandle name;
                return NativeMethods.FromNativeWString(NativeMethods.GetDeviceName(m_pUnman, &name));
            }
            set
            {
                BufferHandle name;
                NativeMethods.ToNativeWString(value, &name);
                NativeMethods.SetDeviceName(m_pUnman, &name);
            }
        }

        public override String Id
        {
            get
            {
                BufferHandle id;
                return NativeMethods.FromNativeWString(NativeMethods.GetDeviceId(m_pUnman, &id));
            }
        }

        public override String UID
        {
            get
            {
                BufferHandle uid;
                return NativeMethods.FromNativeWString(NativeMethods.GetDeviceUID(m_pUnman, &uid));
            }
        }

        public override String DeviceUID
        {
            get
            {
                BufferHandle uid;
                return NativeMethods.FromNativeWString(NativeMethods.GetDeviceDeviceUID(m_pUnman, &uid));
            }
        }

        public override DeviceTypeWrap DeviceType
        {
            get { return new DeviceTypeWrapImpl(NativeMethods.GetDeviceType(m_pUnman)); }
        }

        public override CommunicatorWrap Communicator
        {
            get { return new CommunicatorWrapImpl(NativeMethods.GetCommunicator(m_pUnman)); }
        }

        public override IntPtr Unman
        {
            get { return new IntPtr(m_pUnman); }
        }

        public override String getModel()
        {
            BufferHandle model;
            return NativeMethods.FromNativeWString(NativeMethods.GetDeviceModel(m_pUnman, &model));
        }

        public override String getVersion()
        {
            BufferHandle version;
            return NativeMethods.FromNativeWString(NativeMethods.GetDeviceVersion(m_pUnman, &version));
        }

        /// <summary>
        /// Alive while its communicator is connected; the device manager disconnects a device it
        /// removes.
        /// </summary>
        public override bool isAlive()
        {
            return NativeMethods.CheckCommunicator(NativeMethods.GetCommunicator(m_pUnman));
        }

        public override String toXml()
        {
            BufferHandle xml;
            return NativeMethods.FromNativeWString(NativeMethods.GetDeviceXml(m_pUnman, &xml));
        }
    }
}
