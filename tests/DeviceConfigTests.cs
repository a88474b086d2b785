/*
 * Checks that DeviceConfig.Load reads device XML, both the versioned form with an ethernet or
 * serial connection and an older unversioned form, and that the XML createXML writes loads back to
 * the same values. load parses a string, hands Load the root element with a fresh config and
 * asserts the result code. describe flattens a config into one comparable string, and
 * assertRoundTrip compares that string before and after a rebuild and reload.
 */
using System.IO;
using System.Xml.XPath;
using SelsaRio.Config;
using Xunit;

namespace PowerTool.Tests
{
    // DeviceConfig.Load on a device element, and createXML back to one that loads the same.
    public class DeviceConfigTests
    {
        static DeviceConfig load(string xml, DeviceConfig.XmlLoadResults expected)
        {
            XPathNavigator navigator = new XPathDocument(new StringReader(xml)).CreateNavigator();
            // The navigator starts on the document node; this moves it onto the device element,
            // which is what Load reads.
            navigator.MoveToFirstChild();
            DeviceConfig config = new DeviceConfig();
            Assert.Equal(expected, DeviceConfig.Load(config, navigator, ""));
            return config;
        }

        static string describe(DeviceConfig config)
        {
            // Only the two connection kinds are described: an ethernet one as address:port and
            // password, a serial one as port@baud.
            DeviceConfig.EthernetConnection ethernet = config.ConnectionType as DeviceConfig.EthernetConnection;
            DeviceConfig.SerialConnection serial = config.ConnectionType as DeviceConfig.SerialConnection;
            return config.Type + " " + config.Name + " " + config.UID + " " + config.Id + " "
                + (ethernet != null ? ethernet.Address + ":" + ethernet.Port + " " + ethernet.Password : serial.Port + "@" + serial.Baud);
        }

        static void assertRoundTrip(DeviceConfig config, string description)
        {
            Assert.Equal(description, describe(config));
            config.createXML();
            // The rebuilt XML must load as OK, the current format, and give the same description.
            Assert.Equal(description, describe(load(config.Xml, DeviceConfig.XmlLoadResults.OK)));
        }

        [Fact]
        public void ANetworkAndASerialDeviceLoadAndRoundTripThroughCreateXml()
        {
            assertRoundTrip(load("<device version=\"1.0\" type=\"MOBIUS\" name=\"Centre\" UID=\"m1\" password=\"pw\"><id>3</id>"
                + "<connection type=\"ETHERNET\"><address>127.0.0.3</address><port>3002</port></connection></device>", DeviceConfig.XmlLoadResults.OK),
                "MOBIUS Centre m1 3 127.0.0.3:3002 pw");
            assertRoundTrip(load("<device version=\"1.0\" type=\"WILD\" name=\"Desk\" UID=\"w1\"><id>5</id>"
                + "<connection type=\"SERIAL\"><port>COM3</port><baudRate>115200</baudRate></connection></device>", DeviceConfig.XmlLoadResults.OK),
                "WILD Desk w1 5 COM3@115200");
        }

        [Fact]
        public void AnOldUnversionedDeviceLoadsAsANetworkDeviceAndRoundTrips()
        {
            DeviceConfig old = load("<device><deviceProtocol>KOMODO</deviceProtocol><name>Left</name><mac>00:11</mac>"
                + "<communication><ip>127.0.0.2</ip><port>3002</port></communication><id>1</id></device>", DeviceConfig.XmlLoadResults.PREVIOUSVERSION);

            // Load also fills Xml for the old layout, and that text already reads back as the
            // current format.
            Assert.Equal(describe(old), describe(load(old.Xml, DeviceConfig.XmlLoadResults.OK)));
            // The UID is made of the protocol and the mac, KOMODO***00:11, and with no password
            // the description ends in a space.
            assertRoundTrip(old, "KOMODO Left KOMODO***00:11 1 127.0.0.2:3002 ");

            DeviceConfig marked = load("<device><deviceProtocol>KOMODO</deviceProtocol><name>Left &amp; \"Right\"</name><mac>00:11</mac>"
                + "<communication><ip>127.0.0.2</ip><port>3002</port></communication><id>1</id></device>", DeviceConfig.XmlLoadResults.PREVIOUSVERSION);
            // The ampersand and quotes in the name must survive into the XML written for the old
            // layout and back.
            Assert.Equal(describe(marked), describe(load(marked.Xml, DeviceConfig.XmlLoadResults.OK)));
        }
    }
}
