using System.Linq;
using DeviceManagerSDKWrap;

namespace PowerTool.Tests
{
    // The projectors of the SDK stand-in (stubs/DeviceControl/SimulatedProjectors.cfg) as the
    // program reaches them: a search finds the device's template, DeviceManagerWrap adds it, and a
    // ProjectorWrap over it hands out the interfaces. The stand-in keeps its state per process, so
    // tests that change a projector use one that no test in another class changes.
    static class Projectors
    {
        static Projectors()
        {
            KomodoWrap.initializeKomodo();
            MobiusWrap.initializeMobius();
            TalvatoWrap.initializeTalvato();
            HitachiWrap.initializeHitachi();
        }

        // The device named, added from the template a search finds (Wild Desk on COM3, the others
        // on Ethernet; Talvato Wall takes its password).
        public static DeviceWrap device(string name)
        {
            bool serial = (name == "Wild Desk");
            return DeviceManagerWrap.getInstance().addDevice(DeviceLocatorManagerWrap.getInstance()
                .detectDevices(serial ? "COM3" : "ETHERNET", serial ? 3u : 0u, serial ? 115200 : 0, 0, (name == "Talvato Wall") ? "secret" : null)
                .First(t => t.Name == name));
        }

        public static ProjectorWrap projector(string name)
        {
            return new ProjectorWrap(device(name));
        }
    }
}
