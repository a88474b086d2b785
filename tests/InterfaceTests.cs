/*
 * Checks the control, lamp, lens, image, colour, picture-in-picture, channel and preferences
 * interfaces that ProjectorWrap returns for the simulated projectors. The tests cover values read
 * back after a set, clamping to a range, and ranges and feature flags that differ by device type.
 * They also cover common gamut computation, lamp history, and backup and restore through a
 * temporary file.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DeviceManagerSDKWrap;
using Xunit;

namespace PowerTool.Tests
{
    // The interface wrappers that ProjectorWrap hands out, on the SDK stand-in. Komodo Right and
    // Wild Desk's channel settings are changed here; Komodo Left, Mobius Centre and Hitachi Lobby
    // only read.
    public class InterfaceTests
    {
        [Fact]
        public void AValueSetThroughAnInterfaceReadsBackLiveAndSaved()
        {
            ProjectorWrap komodo = Projectors.projector("Komodo Right");
            ControlInterfaceWrap control = komodo.getControlInterfaceForInit();
            LampInterfaceWrap lamp = komodo.getLampInterfaceForInit();
            PictureInPictureInterfaceWrap pip = komodo.getPictureInPictureInterfaceForInit();
            // getX() reads the live value and getX(true) the saved one, so the array below lists
            // each value live then saved.
            control.setShutter(1);
            control.setPower(1);
            lamp.setIntensity(40);
            pip.setBorderWidth(7);
            // The saved power is where the projector is going, while the live one is going on.
            Assert.Equal(new[] { 1, 1, 11, 1, 40, 40, 7, 7 }, new[] { control.getShutter(), control.getShutter(true), control.getPower(),
                control.getPower(true), lamp.getIntensity(), lamp.getIntensity(true), pip.getBorderWidth(), pip.getBorderWidth(true) });
        }

        [Fact]
        public void ASetOutsideTheRangeIsClampedToIt()
        {
            LampInterfaceWrap lamp = Projectors.projector("Komodo Right").getLampInterfaceForInit();
            // 1000 is above Komodo Right's lamp power range and 0 below it, so each set lands on
            // the nearer bound.
            lamp.setLampPower(1000);
            Assert.Equal(lamp.getLampPowerMax(), lamp.getLampPower());
            lamp.setLampPower(0);
            Assert.Equal(lamp.getLampPowerMin(), lamp.getLampPower());
        }

        [Fact]
        public void RangesAndEnabledFlagsComeFromTheDevicesType()
        {
            ProjectorWrap komodo = Projectors.projector("Komodo Left");
            ProjectorWrap hitachi = Projectors.projector("Hitachi Lobby");
            int min = 0, max = 0;
            // getLampPowerRange fills both bounds through its ref arguments: 200 and 275 for
            // Hitachi, against 300 and 400 for Komodo.
            hitachi.getLampInterfaceForInit().getLampPowerRange(ref min, ref max);
            Assert.Equal(new[] { 300, 400, 200, 275 }, new[] { komodo.getLampInterfaceForInit().getLampPowerMin(),
                komodo.getLampInterfaceForInit().getLampPowerMax(), min, max });
            Assert.True(komodo.getLampInterfaceForInit().isApertureEnabled());
            Assert.False(hitachi.getLampInterfaceForInit().isApertureEnabled());
            Assert.True(komodo.getLensInterfaceForInit().isHorizontalOffsetEnabled());
            Assert.False(hitachi.getLensInterfaceForInit().isHorizontalOffsetEnabled());
            Assert.NotNull(komodo.getImageInterfaceForInit());
            // Hitachi Lobby's type gives no image interface at all, so the getter returns null.
            Assert.Null(hitachi.getImageInterfaceForInit());
        }

        // Whether p lies within (or on) the triangle of the gamut's red, green and blue.
        static bool inside(Point3DWrap p, GamutWrap gamut)
        {
            // For each edge from corner i to corner (i + 1) % 3, the cross product of the edge and
            // the vector to p gives the side p lies on; for an edge from (0,0) to (1,0) and p at
            // (0.5,0.5) it is 1 × 0.5 − 0 × 0.5 = 0.5, left of the edge.
            double[] sides = Enumerable.Range(0, 3).Select(i => new { a = gamut.op_Subscript(i), b = gamut.op_Subscript((i + 1) % 3) })
                .Select(e => (e.b.getX() - e.a.getX()) * (p.getY() - e.a.getY()) - (e.b.getY() - e.a.getY()) * (p.getX() - e.a.getX())).ToArray();
            // p is inside when all three signs agree, whichever way round the corners go; the 1e-9
            // slack lets points on an edge count.
            return sides.All(s => s >= -1e-9) || sides.All(s => s <= 1e-9);
        }

        [Fact]
        public void FindCommonColourGamutOfTwoGamutsGivesTheirCommonGamut()
        {
            GamutWrap komodo = Projectors.projector("Komodo Left").getColorInterfaceForInit().getGamut("0");
            GamutWrap mobius = Projectors.projector("Mobius Centre").getColorInterfaceForInit().getGamut("0");
            ColourUtilitiesWrap utilities = new ColourUtilitiesWrapImpl();
            GamutWrap common = utilities.findCommonColourGamut(komodo, mobius);
            // Every corner of the common gamut must lie inside both source triangles.
            for (int i = 0; i < 3; i++)
                Assert.True(inside(common.op_Subscript(i), komodo) && inside(common.op_Subscript(i), mobius));
            Assert.False(common.compares(komodo) || common.compares(mobius));
            // The common white point's x is the mean of the two whites' x values, to nine decimal
            // places, and a gamut's common gamut with itself compares equal to it.
            Assert.Equal((komodo.getWhite().getX() + mobius.getWhite().getX()) / 2, common.getWhite().getX(), 9);
            Assert.True(utilities.findCommonColourGamut(komodo, komodo).compares(komodo));
        }

        [Fact]
        public void GamutComparesTellsEqualGamutsApartFromDifferentOnes()
        {
            ColorInterfaceWrap color = Projectors.projector("Komodo Left").getColorInterfaceForInit();
            Assert.True(color.getGamut("0").compares(color.getGamut("0")));
            // Gamut 0 and gamut 2 of the same projector differ, so compares must return false.
            Assert.False(color.getGamut("0").compares(color.getGamut("2")));
        }

        [Fact]
        public void ALampHistoryListsItsEntries()
        {
            LampInterfaceWrap lamp = Projectors.projector("Komodo Left").getLampInterfaceForInit();
            List<LampHistoryBeanWrap> history = lamp.getLampHistory();
            // Eight entries come back, four in block 1 then four in block 2, each with a serial
            // number starting LMP1- and its block.
            Assert.Equal(new uint[] { 1, 1, 1, 1, 2, 2, 2, 2 }, history.Select(h => h.getBlock()));
            Assert.All(history, h => Assert.StartsWith("LMP1-" + h.getBlock(), h.getSerialNumber()));
            // Single fails unless exactly one entry has lamp 2 in use; its hours must match
            // getHoursOfUse(2, false) and its uninstall time is empty.
            LampHistoryBeanWrap inUse = history.Single(h => h.getLampUsed() == 2);
            Assert.Equal((uint)lamp.getHoursOfUse(2, false), inUse.getHours());
            Assert.Equal("", inUse.getUninstallTime());
        }

        [Fact]
        public void AChannelBackupRestoresTheValuesItSaved()
        {
            ProjectorWrap wild = Projectors.projector("Wild Desk");
            PictureInPictureInterfaceWrap pip = wild.getPictureInPictureInterfaceForInit();
            // GetTempFileName creates an empty file with a unique name for the backup to write
            // into.
            string path = Path.GetTempFileName();
            pip.setBrightness(300);
            Assert.True(wild.getChannelInterface().backupChannel(path));
            pip.setBrightness(700);
            // The backup holds 300, so restoring it after the change to 700 must bring 300 back.
            Assert.True(wild.getChannelInterface().restoreChannel(path, false));
            File.Delete(path);
            Assert.Equal(300, pip.getBrightness());
        }

        [Fact]
        public void APreferencesBackupRestoresTheValuesItSaved()
        {
            ProjectorWrap komodo = Projectors.projector("Komodo Right");
            LampInterfaceWrap lamp = komodo.getLampInterfaceForInit();
            string path = Path.GetTempFileName();
            lamp.setAperture(30);
            Assert.True(komodo.getPreferencesInterface().backupPreferences(path));
            lamp.setAperture(80);
            // Same pattern for preferences: aperture 30 is saved, 80 set, and the restore must
            // return 30.
            Assert.True(komodo.getPreferencesInterface().restorePreferences(path));
            File.Delete(path);
            Assert.Equal(30, lamp.getAperture());
        }
    }
}
