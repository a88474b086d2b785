/*
 * Supplies a DeviceTemplateWrap with fixed identity strings, a FakeCommunicator and a
 * FakeDeviceType built from a fixed type name, so code that reads device templates can work
 * without real hardware. The two constructors differ only in how the communicator is built and in
 * LocationDes, which the second derives from its ip argument. Name, Id, UID, TypeDes and
 * LocationDes are read-only.
 */
using System;
using DeviceManagerSDKWrap;

namespace SelsaRio {
    class FakeDeviceTemplateWrap : DeviceTemplateWrap
    {
        private FakeCommunicator m_Comm;
        private FakeDeviceType m_Type;
        private string m_Name;
        private string m_DeviceUID;

        private string m_UID;
        private string m_Id;
        private string m_LocationDes;
        private string m_TypeDes;

        public FakeDeviceTemplateWrap(string name)
        {
            m_Comm = new FakeCommunicator();
            m_Type = new FakeDeviceType("KOMODO");
            m_Name = name;

            m_DeviceUID = "";
            m_UID = "00:00:00:11:22:33";
            m_Id = "123";
            m_LocationDes = "192.168.233.1:3002";
            m_TypeDes = "Ethernet";
        }
        /// <summary>
        /// LocationDes becomes the ip argument followed by the same port suffix the first
        /// constructor uses, and the communicator is built from that ip.
        /// </summary>
        public FakeDeviceTemplateWrap(string name, string ip)
        {
            m_Comm = new FakeCommunicator(ip);
            m_Type = new FakeDeviceType("KOMODO");
            m_Name = name;

            m_DeviceUID = "";
            m_UID = "00:00:00:11:22:33";
            m_Id = "123";
            m_LocationDes = ip + ":3002";
            m_TypeDes = "Ethernet";
        }

        public override DeviceTypeWrap DeviceType
        {
            get
            {
                return m_Type;
            }
            set
            {
                m_Type = value as FakeDeviceType;
            }
        }

        public override string Name
        {
            get { return m_Name; }
        }

        public override string DeviceUID
        {
            get
            {
                return m_DeviceUID;
            }
            set
            {
                
            }
        }

        public override string LocationDes
        {
            get
            {
                return m_LocationDes;
            }
        }
        public override string TypeDes
        {
            get
            {
                return m_TypeDes;
            }
        }
        public override string Id
        {
            get
            {
                return m_Id;
            }
        }

        public override string UID
        {
            get { return m_UID; }
        }

        /// <summary>
        /// Always IntPtr.Zero, so no unmanaged object stands behind this template.
        /// </summary>
        public override IntPtr Unman
        {
            get { return IntPtr.Zero; }
        }
    }
}
