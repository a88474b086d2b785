/*
 * Checks how LayoutConfigReader opens layout files of each kind it recognizes, all written into a
 * temp folder that belongs to one test instance. xUnit builds a new instance for each test, so the
 * constructor makes a fresh folder and Dispose deletes it. The helpers build device XML and turn
 * what is read into short strings: tree walks RootNode's groups recursively, and devices lists
 * each DeviceConfig with its Ethernet address. Comparing one string checks order and nesting in a
 * single assertion.
 */
using System;
using System.IO;
using System.Linq;
using SelsaRio.Config;
using Xunit;

namespace PowerTool.Tests
{
    // Layout files written here and opened with LayoutConfigReader, as the program opens them.
    public class LayoutConfigTests : IDisposable
    {
        /// <summary>
        /// The Guid suffix keeps each instance's folder apart from the others, including when tests
        /// run in parallel.
        /// </summary>
        readonly string m_folder = Path.Combine(Path.GetTempPath(), "LayoutConfigTests-" + Guid.NewGuid());

        public LayoutConfigTests()
        {
            Directory.CreateDirectory(m_folder);
        }

        public void Dispose()
        {
            // The true argument makes the delete recursive, which removes the files the test
            // wrote; without it, Delete throws on a folder that is not empty.
            Directory.Delete(m_folder, true);
        }

        string write(string name, string text)
        {
            string path = Path.Combine(m_folder, name);
            File.WriteAllText(path, text);
            // The full path is returned so it can go straight to Read.
            return path;
        }

        static string device(string name, string connection = "<connection type=\"ETHERNET\"><address>127.0.0.2</address><port>3002</port></connection>")
        {
            return "<device version=\"1.0\" type=\"KOMODO\" name=\"" + name + "\" UID=\"" + name + "-uid\"><id>1</id>" + connection + "</device>";
        }

        // A group as name(children), a device as its name.
        static string tree(DeviceNode node)
        {
            // Each child is cast to DeviceNode. A group recurses into its own children, so a group
            // with no devices prints as Empty().
            return string.Join(",", node.children.Cast<DeviceNode>().Select(n => n.device != null ? n.device.Name : n.name + "(" + tree(n) + ")"));
        }

        static string devices(LayoutConfig config)
        {
            // The cast throws InvalidCastException for any connection that is not
            // EthernetConnection, so every file read through this helper uses Ethernet devices
            // only.
            return string.Join(",", config.DeviceConfigList.Select(d => d.Name + "@" + ((DeviceConfig.EthernetConnection)d.ConnectionType).Address));
        }

        // The layout has no devices: the writer's device nodes are DeviceListItems, which hold a
        // WPF DeviceGrid and cannot load under Mono.
        [Fact]
        public void ACptLayoutWrittenByTheWriterReopensWithItsGridThresholdsAndTimer()
        {
            LayoutConfig config = new LayoutConfig();
            config.FileName = Path.Combine(m_folder, "wall.cpt");
            config.Rows = 3;
            config.Cols = 4;
            config.AutoRefreshTimer = 30;
            config.LampHoursWarningPct = 80;
            config.ImageProcTempWarning = 40;
            config.ImageProcTempCritical = 55;
            // Write saves to config.FileName, and it must report SUCCESS before the file is read
            // back.
            Assert.Equal(LayoutConfigWriter.WriteResults.SUCCESS, LayoutConfigWriter.Write(config, null));

            LayoutConfig read = new LayoutConfigReader().Read(config.FileName);
            // The six integers sit in one array, so a single assertion compares them all and a
            // failure shows every value.
            Assert.Equal(new[] { 3, 4, 30, 80, 40, 55 }, new[] { read.Rows, read.Cols, read.AutoRefreshTimer, read.LampHoursWarningPct, read.ImageProcTempWarning, read.ImageProcTempCritical });
            Assert.Equal(LayoutConfig.FileConfigurationType.POWERTOOL, read.ConfigurationType);
            Assert.Empty(read.RootNode.children);
        }

        [Fact]
        public void ACptFileOpensAsItsTreeOfGroupsAndDevices()
        {
            // This gives two levels of nesting inside Left, a second group, and a device D
            // directly under DeviceList.
            string path = write("groups.cpt", "<configuration><DeviceList><Group name=\"Left\">" + device("A") + "<Group name=\"Inner\">" + device("B")
                + "</Group></Group><Group name=\"Right\">" + device("C") + "</Group>" + device("D") + "</DeviceList></configuration>");

            Assert.Equal("Left(A,Inner(B)),Right(C),D", tree(new LayoutConfigReader().Read(path).RootNode));

            // A comment inside a group and a dimensions element after DeviceList must neither add
            // nodes nor stop the read.
            string after = write("after.cpt", "<configuration><DeviceList>" + device("A") + "<Group name=\"Empty\"><!-- none --></Group></DeviceList>"
                + "<dimensions><row>2</row></dimensions></configuration>");
            Assert.Equal("A,Empty()", tree(new LayoutConfigReader().Read(after).RootNode));
        }

        [Fact]
        public void ADeviceWithAnUnknownConnectionIsDroppedAndItsSiblingsStayInTheirGroup()
        {
            // X has a USB connection. The expected tree keeps Y alone in G and leaves Z at the top
            // level.
            string path = write("usb.cpt", "<configuration><DeviceList><Group name=\"G\">" + device("X", "<connection type=\"USB\"><port>1</port></connection>")
                + device("Y") + "</Group>" + device("Z") + "</DeviceList></configuration>");

            Assert.Equal("G(Y),Z", tree(new LayoutConfigReader().Read(path).RootNode));
        }

        [Fact]
        public void TwistCalAndWallManagerFilesOpenAsTheirDeviceLists()
        {
            LayoutConfigReader reader = new LayoutConfigReader();
            // The default xmlns on the root checks that Projector elements are still found when a
            // namespace applies.
            LayoutConfig twist = reader.Read(write("wall.twist", "<TwistConfiguration xmlns=\"http://www.talnenix.com/warping\"><Projector>"
                + device("T1") + "</Projector><Projector>" + device("T2") + "</Projector></TwistConfiguration>"));
            LayoutConfig cal = reader.Read(write("wall.cal", "<ConfigInfo><Projector><DeviceSnippet>" + device("C1") + "</DeviceSnippet></Projector></ConfigInfo>"));
            // A WallManager projector keeps its connection in attributes, not in a connection
            // element.
            LayoutConfig wall = reader.Read(write("wall.wmcfg", "<wall><projectors>"
                + "<projector type=\"MOBIUS\" name=\"W1\" UID=\"w1\" id=\"3\" ethernetAddress=\"127.0.0.3\" ethernetPort=\"3002\" location=\"1,0\"/>"
                + "<projector type=\"KOMODO\" name=\"W2\" UID=\"w2\" id=\"1\" ethernetAddress=\"127.0.0.2\" ethernetPort=\"3002\" location=\"3,1\"/>"
                + "</projectors></wall>"));

            Assert.Equal(LayoutConfig.FileConfigurationType.TWIST, twist.ConfigurationType);
            Assert.Equal("T1@127.0.0.2,T2@127.0.0.2", devices(twist));
            Assert.Equal(LayoutConfig.FileConfigurationType.AUTOCAL, cal.ConfigurationType);
            Assert.Equal("C1@127.0.0.2", devices(cal));
            Assert.Equal(LayoutConfig.FileConfigurationType.WALLMANAGER, wall.ConfigurationType);
            Assert.Equal("W1@127.0.0.3,W2@127.0.0.2", devices(wall));
            Assert.Equal(new[] { 3, 2 }, new[] { wall.Cols, wall.Rows });
            // The device Xml is expected to include the ethernetAddress attribute as an address
            // element.
            Assert.Contains("<address>127.0.0.3</address>", wall.DeviceConfigList[0].Xml);
        }

        [Fact]
        public void AnUnreadableFileGivesNullWithTheExceptionKept()
        {
            LayoutConfigReader reader = new LayoutConfigReader();

            // The document has no closing tags, so parsing fails. Read returns null instead of
            // throwing, and the cause stays on the reader.
            Assert.Null(reader.Read(write("broken.cpt", "<configuration><DeviceList>")));
            Assert.Equal(LayoutConfigReader.ReadResults.ERROR, reader.LastReadResult);
            Assert.IsAssignableFrom<System.Xml.XmlException>(reader.LastException);
        }
    }
}
