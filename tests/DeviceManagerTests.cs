/*
 * Exercises DeviceManagerWrap and DeviceLocatorManagerWrap against the simulated projectors. It
 * covers searches over ethernet, a serial port and an address list, adding devices from a search
 * result or from saved XML, password checks, and disconnecting everything. It also sends power,
 * shutter and input commands to the selected devices. The constructor resets the manager before
 * each test, and each command is read back through the device's control interface.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using DeviceManagerSDKWrap;
using Xunit;

namespace PowerTool.Tests
{
    // The wrapper's device classes on the SDK stand-in, whose projectors are listed in
    // stubs/DeviceControl/SimulatedProjectors.cfg. Hitachi Lobby's power, and Komodo Left's and
    // Hitachi Lobby's shutter and input are changed here.
    public class DeviceManagerTests
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so this runs before each one: the four
        /// device types are initialised and devices left by an earlier test are removed.
        /// </summary>
        public DeviceManagerTests()
        {
            KomodoWrap.initializeKomodo();
            MobiusWrap.initializeMobius();
            TalvatoWrap.initializeTalvato();
            HitachiWrap.initializeHitachi();
            DeviceManagerWrap.getInstance().removeAllDevices();
        }

        static List<DeviceTemplateWrap> search(string where, uint port, int baud, string password = null)
        {
            return DeviceLocatorManagerWrap.getInstance().detectDevices(where, port, baud, 0, password);
        }

        [Fact]
        public void EthernetSerialAndAddressListSearchesFindTheProjectorsThatAnswerThere()
        {
            // An ETHERNET search with port and baud of 0 finds all five network projectors, in
            // this order.
            List<DeviceTemplateWrap> ethernet = search("ETHERNET", 0, 0);
            Assert.Equal(new[] { "Komodo Left", "Komodo Right", "Mobius Centre", "Talvato Wall", "Hitachi Lobby" }, ethernet.Select(t => t.Name));
            Assert.All(ethernet, t => Assert.Equal("Ethernet", t.TypeDes));

            // On COM3 only Wild Desk answers, and only at 115200 baud; the same port at 9600 finds
            // nothing.
            DeviceTemplateWrap serial = Assert.Single(search("COM3", 3, 115200));
            Assert.Equal("Wild Desk", serial.Name);
            Assert.Equal("COM3", serial.LocationDes);
            Assert.Empty(search("COM3", 3, 9600));

            // LocationDes is address:port, so this keeps Komodo Right's address to build a list
            // where the second address finds nothing.
            string address = ethernet[1].LocationDes.Split(':')[0];
            DeviceTemplateWrap listed = Assert.Single(search(address + ",127.0.0.254", 0, -1));
            Assert.Equal("Komodo Right", listed.Name);
        }

        [Fact]
        public void ADeviceAddedFromATemplateOrFromItsSavedXmlHasItsNameTypeAndXml()
        {
            DeviceManagerWrap manager = DeviceManagerWrap.getInstance();
            DeviceWrap found = manager.addDevice(search("ETHERNET", 3002, 0).First(t => t.Name == "Mobius Centre"));
            string xml = found.toXml();
            Assert.Equal("Mobius Centre", found.Name);
            Assert.Equal("MOBIUS", found.DeviceType.Name);
            // The expected XML turns the location address:port into separate address and port
            // elements, so the saved form splits them.
            Assert.Equal("<device version=\"1.0\" type=\"MOBIUS\" name=\"Mobius Centre\" UID=\"" + found.UID + "\" password=\"\"><id>3</id>"
                + "<connection type=\"ETHERNET\"><address>" + found.Communicator.LocationDes.Replace(":", "</address><port>")
                + "</port></connection></device>", xml);

            manager.removeAllDevices();
            // Adding from the saved XML after clearing the manager must rebuild an identical,
            // connected device.
            DeviceWrap saved = manager.addDevice(xml);
            Assert.Equal("Mobius Centre", saved.Name);
            Assert.Equal("MOBIUS", saved.DeviceType.Name);
            Assert.Equal(xml, saved.toXml());
            Assert.True(saved.isAlive());
        }

        [Fact]
        public void AWrongPasswordRaisesDevicePwordInvalidException()
        {
            DeviceManagerWrap manager = DeviceManagerWrap.getInstance();
            // Talvato Wall needs the password secret: a search given a wrong one still finds it,
            // but adding it throws.
            Assert.Throws<DevicePwordInvalidException>(() => manager.addDevice(search("ETHERNET", 0, 0, "wrong").First(t => t.Name == "Talvato Wall")));
            Assert.Equal("Talvato Wall", manager.addDevice(search("ETHERNET", 0, 0, "secret").First(t => t.Name == "Talvato Wall")).Name);
        }

        [Fact]
        public void RemoveAllDevicesDisconnectsEveryDeviceOfTheManager()
        {
            DeviceManagerWrap manager = DeviceManagerWrap.getInstance();
            // The method group picks addDevice's template overload; both Komodo projectors are
            // added and must be connected.
            List<DeviceWrap> devices = search("ETHERNET", 0, 0).Where(t => t.Name.StartsWith("Komodo")).Select(manager.addDevice).ToList();
            Assert.All(devices, d => Assert.True(d.isAlive()));

            manager.removeAllDevices();
            Assert.All(devices, d => Assert.False(d.isAlive()));
        }

        [Fact]
        public void SetPowerSentToTheSelectedDevicesReadsBackThroughTheControlInterfaceAsGoingOnThenOn()
        {
            DeviceManagerWrap manager = DeviceManagerWrap.getInstance();
            DeviceWrap hitachi = Projectors.device("Hitachi Lobby");
            ControlInterfaceWrap control = new ProjectorWrap(hitachi).getControlInterfaceForInit();
            // setPower acts on the current selection, so the device is selected only around the
            // call and nothing stays selected for the next test.
            manager.addSelected(hitachi);
            manager.setPower(1);
            manager.removeSelected(hitachi);
            // Straight after the command the projector reports the transition to on; within three
            // seconds it should settle on ePoweredOn.
            Assert.Equal((int)ControlInterfaceWrap.PowerStatusEnum.eTransitionToOn, control.getPower());
            SpinWait.SpinUntil(() => control.getPower() != (int)ControlInterfaceWrap.PowerStatusEnum.eTransitionToOn, 3000);
            Assert.Equal((int)ControlInterfaceWrap.PowerStatusEnum.ePoweredOn, control.getPower());
        }

        [Fact]
        public void ShutterAndInputSentToTheSelectedDevicesReachThemAndNotTheOthers()
        {
            DeviceManagerWrap manager = DeviceManagerWrap.getInstance();
            DeviceWrap[] selected = { Projectors.device("Komodo Left"), Projectors.device("Hitachi Lobby") };
            // Mobius Centre is not selected; its shutter and input are recorded to show the
            // commands skipped it.
            ControlInterfaceWrap other = Projectors.projector("Mobius Centre").getControlInterfaceForInit();
            int[] before = { other.getShutter(), other.getInputSignal() };
            foreach (DeviceWrap device in selected)
                manager.addSelected(device);
            manager.setShutter((uint)ControlInterfaceWrap.Shutter.ON);
            manager.setInputOrdinal(1);
            foreach (DeviceWrap device in selected)
                manager.removeSelected(device);
            foreach (ControlInterfaceWrap control in selected.Select(d => new ProjectorWrap(d).getControlInterfaceForInit()))
                Assert.Equal(new[] { 1, 2 }, new[] { control.getShutter(), control.getInputSignal() });
            Assert.Equal(before, new[] { other.getShutter(), other.getInputSignal() });
        }
    }
}
