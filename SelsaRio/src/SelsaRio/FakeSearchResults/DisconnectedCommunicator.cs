/*
 * Stands in for a saved device as a communicator that never reports a connection. The constructor
 * works out the type and location text once from the device's connection settings, and the
 * overridden properties return those stored strings.
 */
using System;
using DeviceManagerSDKWrap;
using SelsaRio.Config;

namespace SelsaRio.FakeSearchResults
{
    class DisconnectedCommunicator : CommunicatorWrap
    {
        public String m_typeDes = "";
        public String m_locationDes = "";

        public DisconnectedCommunicator(DeviceConfig deviceConfig)
        {
            if (deviceConfig.ConnectionType.Type == DeviceConfig.Connection.ConnectionType.ETHERNET)
            {
                m_typeDes = "Ethernet";
                // The "as" cast yields null if the object's class does not match its Type tag; the
                // location then stays empty.
                DeviceConfig.EthernetConnection e = deviceConfig.ConnectionType as DeviceConfig.EthernetConnection;

                if (e != null)
                {
                    // The location is the address and port joined by a colon.
                    m_locationDes = e.Address + ":" + e.Port;
                }
            }
            else if (deviceConfig.ConnectionType.Type == DeviceConfig.Connection.ConnectionType.SERIAL)
            {
                m_typeDes = "Serial";
                DeviceConfig.SerialConnection s = deviceConfig.ConnectionType as DeviceConfig.SerialConnection;

                if (s != null)
                {
                    m_locationDes = s.Port;
                }
            }
            else
            {
                // Any other connection type leaves both descriptions empty.
                m_typeDes = "";
            }

        }

        public override string TypeDes
        {
            get { return m_typeDes; }
        }

        public override string LocationDes
        {
            get { return m_locationDes; }
        }

        /// <summary>
        /// Always false, whatever the configuration holds.
        /// </summary>
        public override bool isConnected()
        {
            return false;
        }

    }
}
