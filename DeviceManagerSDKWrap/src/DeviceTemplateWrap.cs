/*
 * Declares a device template, a projector the locator found (or a saved device read back) before
 * it is added as a device, and the implementation over the native DeviceTemplate. Communicator is
 * the only member with a body in the base: it gives null unless a subclass has a communicator.
 */
using System;

namespace DeviceManagerSDKWrap
{
    /*** Wrapper for the unmanaged template a device is created from ***/
    public abstract class DeviceTemplateWrap
    {
        /***
         * Gets/Sets the type of the device
         ***/
        public abstract DeviceTypeWrap DeviceType { get; set; }

        /***
         * Gets the name of the device
         ***/
        public abstract String Name { get; }

        /***
         * Gets/Sets the UID the device is saved under
         ***/
        public abstract String DeviceUID { get; set; }

        /***
         * Gets the location of the device's connection
         ***/
        public abstract String LocationDes { get; }

        /***
         * Gets the type of the device's connection
         ***/
        public abstract String TypeDes { get; }

        /***
         * Gets the projector id of the device
         ***/
        public abstract String Id { get; }

        /***
         * Gets the UID the device reports
         ***/
        public abstract String UID { get; }

        /***
         * Gets the unmanaged template
         ***/
        public abstract IntPtr Unman { get; }

        /***
         * Gets the communicator of the device; null here
         ***/
        public virtual CommunicatorWrap Communicator
        {
            get { return null; }
        }
    }

    public unsafe class DeviceTemplateWrapImpl : DeviceTemplateWrap
    {
        private DeviceTemplate* m_pUnman;

        internal DeviceTemplateWrapImpl(DeviceTemplate* deviceTemplate)
        {
            m_pUnman = deviceTemplate;
        }

        /// <summary>
        /// The setter takes the type by its name, so any DeviceTypeWrap naming a known type will do;
        /// an unknown name leaves the type as it was.
        /// </summary>
        public override DeviceTypeWrap DeviceType
        {
            get { return new DeviceTypeWrapImpl(NativeMethods.GetTemplateType(m_pUnman)); }
            set
            {
                BufferHandle name;
                NativeMethods.ToNativeWString(value.Name, &name);
                NativeMethods.SetTemplateType(m_pUnman, &name);
            }
        }

        public override String Name
        {
            get
            {
                BufferHandle name;
                return NativeMethods.FromNativeWString(NativeMethods.GetTemplateName(m_pUnman, &name));
            }
        }

        public override String DeviceUID
        {
            get
            {
                BufferHandle uid;
                return NativeMethods.FromNativeWString(NativeMethods.GetTemplateDeviceUID(m_pUnman, &uid));
            }
            set
            {
                BufferHandle uid;
                NativeMethods.ToNativeWString(value, &uid);
                NativeMethods.SetTemplateDeviceUID(m_pUnman, &uid);
            }
        }

        public override String LocationDes
        {
            get { return Communicator.LocationDes; }
        }

        public override String TypeDes
        {
            get { return Communicator.TypeDes; }
        }

        public override String Id
        {
            get
            {
                BufferHandle id;
                return NativeMethods.FromNativeWString(NativeMethods.GetTemplateId(m_pUnman, &id));
            }
        }

        public override String UID
        {
            get
            {
                BufferHandle uid;
                return NativeMethods.FromNativeWString(NativeMethods.GetTemplateUID(m_pUnman, &uid));
            }
        }

        public override IntPtr Unman
        {
            get { return new IntPtr(m_pUnman); }
        }

        public override CommunicatorWrap Communicator
        {
            get { return new CommunicatorWrapImpl(NativeMethods.GetTemplateCommunicator(m_pUnman)); }
        }
    }
}
