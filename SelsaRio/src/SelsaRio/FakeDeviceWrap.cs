/*
 * A device record for FakeDeviceListItem that needs no hardware. Name, id, device UID and type come
 * from the constructor, the communicator reports the given ip, and toXml writes the record in the
 * layout DeviceConfig loads.
 */
using System;
using DeviceManagerSDKWrap;
using SelsaRio.Config;

namespace SelsaRio
{
    /// <summary>
    /// Every value this record reports comes from its constructor arguments, and nothing here
    /// contacts a device.
    /// </summary>
    class FakeDeviceWrap : DeviceWrap
    {
        private string m_name;
        private string m_id;
        private string m_deviceUID;
        /// <summary>
        /// The communicator is the only place the ip is kept; toXml reads the address back from its
        /// LocationDes, and isAlive asks it whether it is connected.
        /// </summary>
        private FakeCommunicator m_comm;
        private FakeDeviceType m_type;

        public FakeDeviceWrap(string name, string id, string ip, string deviceUID, string type)
        {
            m_name = name;
            m_id = id;
            m_deviceUID = deviceUID;
            m_comm = new FakeCommunicator(ip);
            m_type = new FakeDeviceType(type);
        }

        public override string Name
        {
            get { return m_name; }
            set { m_name = value; }
        }

        public override string Id
        {
            get { return m_id; }
        }

        /// <summary>
        /// UID and DeviceUID both return m_deviceUID, so the two can never differ for this record.
        /// </summary>
        public override string UID
        {
            get { return m_deviceUID; }
        }

        public override string DeviceUID
        {
            get { return m_deviceUID; }
        }

        public override DeviceTypeWrap DeviceType
        {
            get { return m_type; }
        }

        public override CommunicatorWrap Communicator
        {
            get { return m_comm; }
        }

        /// <summary>
        /// Unman always returns IntPtr.Zero, since no native object sits behind this record.
        /// </summary>
        public override IntPtr Unman
        {
            get { return IntPtr.Zero; }
        }

        /// <summary>
        /// The model is the type name given at construction, and the version is always an empty
        /// string.
        /// </summary>
        public override string getModel() { return m_type.Name; }
        public override string getVersion() { return ""; }
        public override bool isAlive() { return m_comm.isConnected(); }

        public override string toXml()
        {
            DeviceConfig config = new DeviceConfig();
            config.Type = m_type.Name;
            config.Name = m_name;
            config.UID = m_deviceUID;
            config.Id = m_id;
            DeviceConfig.EthernetConnection connection = new DeviceConfig.EthernetConnection();
            connection.Address = m_comm.LocationDes;
            config.ConnectionType = connection;
            // createXML is called only after Type, Name, UID, Id and ConnectionType are set, and
            // Xml is read after it.
            config.createXML();
            return config.Xml;
        }
    }
}
