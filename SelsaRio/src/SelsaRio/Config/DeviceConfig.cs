/*
 * Holds one saved device entry and converts it to and from XML. Load fills a DeviceConfig from an
 * XPathNavigator positioned on a device element. It handles the current layout (version 1.0, with
 * a network or serial connection) and an older, unversioned, network-only layout, which it
 * rebuilds into 1.0 form, and it reports the outcome as an XmlLoadResults value. createXML goes
 * the other way, writing the current fields into a fresh document. Both directions leave the
 * markup in m_xml, exposed as Xml, and connection details live in the nested Connection
 * subclasses, told apart by their Type.
 */
using System;
using System.Security;
using System.Xml;
using System.Xml.XPath;

namespace SelsaRio.Config
{
    public class DeviceConfig
    {
        /// <summary>
        /// Fields are filled by Load or by the property setters and written out by createXML. m_xml
        /// holds the device element's markup after a successful load or a createXML call.
        /// </summary>
        string m_type;
        string m_name;
        string m_UID;
        string m_version;
        string m_id;
        string m_xml;
        /// <summary>
        /// Device-level password: Load copies it into an Ethernet connection, and createXML writes
        /// it as the device's password attribute.
        /// </summary>
        string m_password;

        Connection m_connection;

        public DeviceConfig()
        {
        }

        /// <summary>
        /// Base for connection details. Each subclass fixes its Type, which createXML switches on
        /// to decide which child elements to write.
        /// </summary>
        public abstract class Connection
        {
            string m_password;

            /// <summary>
            /// Neither subclass here returns UNKNOWN.
            /// </summary>
            public enum ConnectionType
            {
                ETHERNET = 0,
                SERIAL = 1,
                UNKNOWN = 2
            }

            public abstract ConnectionType Type
            {
                get;
            }

            public string Password
            {
                get { return m_password; }
                set { m_password = value; }
            }
        }

        /// <summary>
        /// Network connection; address and port are kept as text exactly as read from XML.
        /// </summary>
        public class EthernetConnection : Connection
        {
            string m_address;
            string m_port;

            public override ConnectionType Type
            {
                get { return ConnectionType.ETHERNET; }
            }

            public string Address
            {
                get { return m_address; }
                set { m_address = value; }
            }

            public string Port
            {
                get { return m_port; }
                set { m_port = value; }
            }
        }

        /// <summary>
        /// Serial connection; port and baud rate are kept as text.
        /// </summary>
        public class SerialConnection : Connection
        {
            string m_port;
            string m_baud;

            public override ConnectionType Type
            {
                get { return ConnectionType.SERIAL; }
            }

            public string Baud
            {
                get { return m_baud; }
                set { m_baud = value; }
            }

            public string Port
            {
                get { return m_port; }
                set { m_port = value; }
            }
        }

        /// <summary>
        /// Expects the navigator on the device element and relies on it returning there after each
        /// child lookup, since every MoveToChild is paired with MoveToParent. The passed object is
        /// filled in place, so after an early return it may already hold some fields. A version
        /// attribute other than 1.0 or empty leaves the result UNKNOWN, with nothing read.
        /// </summary>
        static public XmlLoadResults Load(DeviceConfig deviceConfig, XPathNavigator navigator, string xmlNamespace)
        {
            XmlLoadResults retVal = XmlLoadResults.UNKNOWN;

            // Try to load XML - if fails, more than likely it ain't an XML file and we should gracefully ignore it
            try
            {
                // attrs 
                string version = navigator.GetAttribute("version", "");

                // GetAttribute returns an empty string when the attribute is absent, which is how
                // the older layout below is recognised.
                if (version.Equals("1.0"))
                {
                    deviceConfig.m_type = navigator.GetAttribute("type", "");
                    deviceConfig.m_name = navigator.GetAttribute("name", "");
                    deviceConfig.m_UID = navigator.GetAttribute("UID", "");
                    // version
                    deviceConfig.m_version = navigator.GetAttribute("version", "");
                    deviceConfig.m_password = navigator.GetAttribute("password", "");


                    if (navigator.MoveToChild("id", xmlNamespace))
                    {
                        deviceConfig.m_id = navigator.Value;

                        // move back out
                        navigator.MoveToParent();
                    }

                    // The connection type attribute must be exactly ETHERNET or SERIAL,
                    // case-sensitive. Anything else, including a missing attribute, returns
                    // TYPEIGNORED with the navigator back on the device element and without
                    // setting m_xml.
                    if (navigator.MoveToChild("connection", xmlNamespace))
                    {
                        string type = navigator.GetAttribute("type", "");
                        if (type == "ETHERNET")
                        {
                            EthernetConnection ethernetConnection = new EthernetConnection();
                            // Only the Ethernet path receives the device password; a serial
                            // connection keeps a null password.
                            ethernetConnection.Password = deviceConfig.m_password;

                            if (navigator.MoveToChild("address", xmlNamespace))
                            {
                                ethernetConnection.Address = navigator.Value;

                                // move back out
                                navigator.MoveToParent();
                            }

                            if (navigator.MoveToChild("port", xmlNamespace))
                            {
                                ethernetConnection.Port = navigator.Value;

                                // move back out
                                navigator.MoveToParent();
                            }

                            deviceConfig.m_connection = ethernetConnection;
                        }
                        else if (type == "SERIAL")
                        {
                            SerialConnection serialConnection = new SerialConnection();

                            if (navigator.MoveToChild("port", xmlNamespace))
                            {
                                serialConnection.Port = navigator.Value;

                                // move back out
                                navigator.MoveToParent();
                            }

                            // The baud rate is read from a baudRate child.
                            if (navigator.MoveToChild("baudRate", xmlNamespace))
                            {
                                serialConnection.Baud = navigator.Value;

                                // move back out
                                navigator.MoveToParent();
                            }

                            deviceConfig.m_connection = serialConnection;
                        }
                        else
                        {
                            navigator.MoveToParent();
                            return XmlLoadResults.TYPEIGNORED;
                        }

                        // move back out
                        navigator.MoveToParent();
                    }
                    // This is reached with or without a connection element, so an OK result can
                    // leave m_connection null. The navigator is back on the device element here,
                    // so OuterXml captures the whole element as stored markup.
                    retVal = DeviceConfig.XmlLoadResults.OK;
                    deviceConfig.m_xml = navigator.OuterXml;
                }
                else if (version == "")
                {
                    // Previous version of XML - doesn't have a version attr
                    string type = "";
                    string mac = "";
                    string name = "";
                    string ip = "";
                    string port = "";

                    // Older layout: values sit in child elements rather than attributes, and the
                    // connection is always treated as network.
                    if (navigator.MoveToChild("deviceProtocol", xmlNamespace))
                    {
                        type = navigator.Value;

                        // move back out
                        navigator.MoveToParent();
                    }

                    if (navigator.MoveToChild("name", xmlNamespace))
                    {
                        name = navigator.Value;

                        // move back out
                        navigator.MoveToParent();
                    }

                    if (navigator.MoveToChild("mac", xmlNamespace))
                    {
                        mac = navigator.Value;

                        // move back out
                        navigator.MoveToParent();
                    }

                    // ip and port are stored both on the new connection and in locals, which feed
                    // the rebuilt XML below.
                    if (navigator.MoveToChild("communication", xmlNamespace))
                    {
                        EthernetConnection ethernetConnection = new EthernetConnection();

                        if (navigator.MoveToChild("ip", xmlNamespace))
                        {
                            ip = navigator.Value;
                            ethernetConnection.Address = navigator.Value;

                            // move back out
                            navigator.MoveToParent();
                        }

                        if (navigator.MoveToChild("port", xmlNamespace))
                        {
                            port = navigator.Value;
                            ethernetConnection.Port = navigator.Value;

                            // move back out
                            navigator.MoveToParent();
                        }

                        deviceConfig.m_connection = ethernetConnection;

                        // move back out
                        navigator.MoveToParent();
                    }

                    if (navigator.MoveToChild("id", xmlNamespace))
                    {
                        deviceConfig.m_id = navigator.Value;

                        // move back out
                        navigator.MoveToParent();
                    }

                    // Protocol, mac, name, id and a communication element must all be present and
                    // non-empty, or the record is skipped as TYPEIGNORED. Fields set so far stay
                    // on the object.
                    if ((type == "") || (mac == "") || (name == "") || (deviceConfig.m_id == "") || (deviceConfig.m_connection == null))
                    {
                        return XmlLoadResults.TYPEIGNORED;
                    }

                    // Previous version
                    deviceConfig.m_version = "";
                    // The UID joins protocol and MAC with three asterisks; for example, protocol P
                    // and MAC M1 give P***M1.
                    deviceConfig.m_UID = type + "***" + mac;
                    deviceConfig.m_type = type;
                    deviceConfig.m_name = name;

                    retVal = XmlLoadResults.PREVIOUSVERSION;

                    // Rebuilds the record in the 1.0 layout by string concatenation, inserting the
                    // values as read with their markup characters escaped, so m_xml takes the same
                    // shape a 1.0 record has.
                    string xml = "<device type=\"" + SecurityElement.Escape(type) + "\"" +
                                     " name=\"" + SecurityElement.Escape(name) + "\"" +
                                     " UID=\"" + SecurityElement.Escape(deviceConfig.m_UID) + "\"" +
                                     " version=\"" + "1.0\">" +
                                     "<id>" + SecurityElement.Escape(deviceConfig.m_id) + "</id>" +
                                     "<connection type=\"ETHERNET\">" +
                                        "<address>" + SecurityElement.Escape(ip) + "</address>" +
                                        "<port>" + SecurityElement.Escape(port) + "</port>" +
                                     "</connection></device>";

                    deviceConfig.m_xml = xml;
                }
            }
            catch
            {
                // Any exception while reading is reported as INVALIDXML rather than thrown.
                return DeviceConfig.XmlLoadResults.INVALIDXML;
            }
            return retVal;
        }

        /// <summary>
        /// Builds a new document from the current fields and replaces m_xml with its markup; the
        /// version attribute is always written as 1.0. ConnectionType must be set, because its Type
        /// is read to choose the connection children.
        /// </summary>
        public void createXML()
        {
            XmlDocument doc = new XmlDocument();

            if (doc != null)
            {
                XmlNode node = addXmlNode(doc, null, "device", null);

                if (node != null)
                {
                    addXmlAttribute(doc, node, "type", m_type);
                    addXmlAttribute(doc, node, "name", m_name);
                    addXmlAttribute(doc, node, "UID", m_UID);
                    addXmlAttribute(doc, node, "password", m_password);
                    addXmlAttribute(doc, node, "version", "1.0");

                    addXmlNode(doc, node, "id", m_id);

                    XmlNode connectionNode = addXmlNode(doc, node, "connection", null);

                    if (connectionNode != null)
                    {
                        // A connection whose Type is neither ETHERNET nor SERIAL, or whose Type
                        // does not match its class, leaves an empty connection element.
                        switch (ConnectionType.Type)
                        {
                            case Connection.ConnectionType.ETHERNET:
                                {
                                    EthernetConnection ethernetConnection = ConnectionType as EthernetConnection;

                                    if (ethernetConnection != null)
                                    {
                                        addXmlAttribute(doc, connectionNode, "type", "ETHERNET");
                                        addXmlNode(doc, connectionNode, "address", ethernetConnection.Address);
                                        addXmlNode(doc, connectionNode, "port", ethernetConnection.Port);
                                    }
                                }
                                break;
                            case Connection.ConnectionType.SERIAL:
                                {
                                    SerialConnection serialConnection = ConnectionType as SerialConnection;

                                    if (serialConnection != null)
                                    {
                                        addXmlAttribute(doc, connectionNode, "type", "SERIAL");
                                        addXmlNode(doc, connectionNode, "port", serialConnection.Port);
                                        // The serial rate is written under baudRate, where Load reads it.
                                        addXmlNode(doc, connectionNode, "baudRate", serialConnection.Baud);
                                    }
                                }
                                break;
                        }
                    }

                    // The device element is built detached and is attached to the document only
                    // once complete.
                    doc.AppendChild(node);
                }

                m_xml = doc.InnerXml;
            }
        }

        /// <summary>
        /// Creates an attribute with no namespace; SetNamedItem replaces any existing attribute of
        /// the same name.
        /// </summary>
        private void addXmlAttribute(XmlDocument doc, XmlNode node, string name, string value)
        {
            XmlNode tmp = doc.CreateNode(XmlNodeType.Attribute, name, "");
            tmp.InnerText = value;
            node.Attributes.SetNamedItem(tmp);
        }

        /// <summary>
        /// With a null parent, the element is returned detached for the caller to attach, as
        /// createXML does for the root.
        /// </summary>
        private XmlNode addXmlNode(XmlDocument doc, XmlNode parent, string name, string value)
        {
            XmlNode node = doc.CreateNode(XmlNodeType.Element, name, "");

            if (node != null)
            {
                if (node != null)
                {
                    node.InnerText = value;
                }

                if (parent != null)
                {
                    parent.AppendChild(node);
                }
            }
            return node;
        }

        /// <summary>
        /// Outcomes of Load: UNKNOWN for an unrecognised version, OK for a 1.0 record,
        /// PREVIOUSVERSION for a converted older record, TYPEIGNORED for an unsupported connection
        /// type or an incomplete older record, and INVALIDXML when reading threw.
        /// </summary>
        public enum XmlLoadResults {UNKNOWN, OK, PREVIOUSVERSION, TYPEIGNORED, INVALIDXML}

        public string Type
        {
            get { return m_type; }
            set { m_type = value; }
        }
        public string Name
        {
            get { return m_name; }
            set { m_name = value; }
        }
        public string UID
        {
            get { return m_UID; }
            set { m_UID = value; }
        }
        public string Version
        {
            get { return m_version; }
            set { m_version = value; }
        }
        public string Id
        {
            get { return m_id; }
            set { m_id = value; }
        } 
        /// <summary>
        /// Despite its name, this property holds the Connection object itself; that object's Type
        /// gives the connection kind.
        /// </summary>
        public Connection ConnectionType
        {
            get { return m_connection; }
            set { m_connection = value; }
        }
        public string Xml
        {
            get { return m_xml; }
            set { m_xml = value; }
        }
    }
}
