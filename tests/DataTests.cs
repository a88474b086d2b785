/*
 * Tests of the Data classes, which pair refresh(mask, force) to read projector settings with
 * updateProjector(mask) to write them. The bit masks pick which settings either call touches. Each
 * round trip writes through one object, then builds a new one over the same wrap and forces a
 * refresh. That way the values checked come back from the simulated projector, not from fields the
 * test set itself.
 */
using System.Collections.Generic;
using DeviceManagerSDKWrap;
using DeviceManagerSDKWrap.Data;
using Xunit;

namespace PowerTool.Tests
{
    // The Data classes that the program's tabs read and write through, each built on a
    // ProjectorWrap of the SDK stand-in as DeviceListItem builds them. Mobius Centre, Talvato Wall,
    // Komodo Left's test pattern and Wild Desk's power are changed here.
    public class DataTests
    {
        [Fact]
        public void StatusRefreshGivesTheDevicesModelSoftwareHoursAndTemperatures()
        {
            ProjectorWrap komodo = Projectors.projector("Komodo Left");
            Status status = new Status(komodo);
            // Status is only read here; apart from the model, the software and the count of 12,
            // the expected values are taken from the same wrap's interfaces rather than fixed.
            Assert.True(status.refresh(Status.KOMODO_FILTER, true));
            LampInterfaceWrap lamp = komodo.getLampInterfaceForInit();
            Assert.Equal(new[] { "Komodo 2K", "v1.7" }, new[] { status.Model, status.Software });
            // LampHours lists lamp 1 then lamp 2, each matching getHoursOfUse for that lamp index.
            Assert.Equal(new List<int> { lamp.getHoursOfUse(1, false), lamp.getHoursOfUse(2, false) }, status.LampHours);
            Assert.Equal(komodo.getStatusInterfaceForInit().getProjectorHours(), status.ProjHours);
            Assert.Equal(12, status.TemperatureDescriptions.Count);
            Assert.Equal(komodo.getStatusInterfaceForInit().getImageProcessorTemperature(), status.ImageProcTemp);
            // Temperatures and TemperatureDescriptions are parallel lists: Lamp2Temp is the
            // reading at the position whose description is "Lamp 2".
            Assert.Equal(status.Temperatures[status.TemperatureDescriptions.IndexOf("Lamp 2")], status.Lamp2Temp);
        }

        [Fact]
        public void ImageAndLampChangesReadBackAfterUpdateProjectorAndAForcedRefresh()
        {
            DeviceWrap device = Projectors.device("Mobius Centre");
            ProjectorWrap mobius = new ProjectorWrap(device);
            Image image = new Image(mobius);
            // Lamp takes the DeviceWrap as well as the ProjectorWrap that Image uses.
            Lamp lamp = new Lamp(device, mobius);
            image.Brightness.Value = 620;
            image.Contrast.Value = 380;
            lamp.LampPower.Value = 260;
            // Brightness is expected to come back below even though Image is written with only the
            // CONTRAST mask.
            Assert.True(image.updateProjector(Image.CONTRAST) && lamp.updateProjector(Lamp.NON_ENABLED_SETTINGS));

            // New objects, so the forced refresh cannot simply return the values assigned above.
            image = new Image(mobius);
            lamp = new Lamp(device, mobius);
            Assert.True(image.refresh(Image.CONTRAST, true) && lamp.refresh(Lamp.NON_ENABLED_SETTINGS, true));
            Assert.Equal(new[] { 620, 380, 260 }, new[] { image.Brightness.Value, image.Contrast.Value, lamp.LampPower.Value });
        }

        [Fact]
        public void AGammaEditOutlastsAnUnforcedRefreshAndReachesTheProjector()
        {
            ProjectorWrap mobius = Projectors.projector("Mobius Centre");
            Gamma gamma = new Gamma(mobius);
            Assert.True(gamma.refresh(Gamma.ALL_SETTINGS, false));
            gamma.GammaCorrection.Value = 250;
            // An unforced refresh after the edit leaves 250 in place instead of reloading the
            // projector's value, so the following update still sends it.
            Assert.True(gamma.refresh(Gamma.ALL_SETTINGS, false));
            Assert.True(gamma.updateProjector(Gamma.ALL_SETTINGS));

            gamma = new Gamma(mobius);
            // A forced refresh of just the one setting is enough to read the written value back.
            gamma.refresh(Gamma.GAMMA_CORRECTION, true);
            Assert.Equal(250, gamma.GammaCorrection.Value);
        }

        [Fact]
        public void ColorXYSaturationAndAdjustmentModeRoundTrip()
        {
            ProjectorWrap mobius = Projectors.projector("Mobius Centre");
            Color color = new Color(mobius);
            // The adjustment mode is written on its own first, before the XY and saturation values
            // are read for it.
            color.SelectedColorAdjustment = 5;
            color.updateProjector(Color.COLOR_ADJUSTMENT);
            color.refresh(Color.XY_VALUES | Color.SAT_VALUES, true);
            // Offsetting the current red x makes the expected value differ from what the projector
            // held; a read of 300 gives 307.
            int redX = color.RedXY.X.Value + 7;
            color.RedXY.X.Value = redX;
            color.Sat.Red.Green.Value = 120;
            // Writes use XY_VALUES_CURRENT_USER, while the reads use XY_VALUES.
            Assert.True(color.updateProjector(Color.XY_VALUES_CURRENT_USER | Color.SAT_VALUES));

            color = new Color(mobius);
            // The mode is restored before the XY and saturation values are read, matching the
            // order used when writing.
            color.refresh(Color.COLOR_ADJUSTMENT, true);
            Assert.True(color.refresh(Color.XY_VALUES | Color.SAT_VALUES, true));
            Assert.Equal(new[] { 5, redX, 120 }, new[] { color.SelectedColorAdjustment, color.RedXY.X.Value, color.Sat.Red.Green.Value });
        }

        [Fact]
        public void PipSettingsRoundTripAndSwapExchangesTheSources()
        {
            ProjectorWrap talvato = Projectors.projector("Talvato Wall");
            PIP pip = new PIP(talvato);
            pip.PictureInPicture.Value = 1;
            pip.BorderWidth.Value = 6;
            pip.HorizontalPosition.Value = 300;
            Assert.True(pip.updateProjector(PIP.SETTINGS));

            pip = new PIP(talvato);
            Assert.True(pip.refresh(PIP.SETTINGS, true));
            Assert.Equal(new[] { 1, 6, 300 }, new[] { pip.PictureInPicture.Value, pip.BorderWidth.Value, pip.HorizontalPosition.Value });

            ControlInterfaceWrap control = talvato.getControlInterfaceForInit();
            int[] sources = { control.getInputSignal(), pip.InputSignal.Value };
            // The main and PIP inputs must differ, or the swap below would not show.
            Assert.NotEqual(sources[0], sources[1]);
            pip.swap();
            // The main input is read straight from the control interface, but the PIP input needs
            // a forced refresh of INPUT_SIGNAL after the swap.
            pip.refresh(PIP.INPUT_SIGNAL, true);
            Assert.Equal(new[] { sources[1], sources[0] }, new[] { control.getInputSignal(), pip.InputSignal.Value });
        }

        [Fact]
        public void TestPatternListsThePatternsAndSelectsOne()
        {
            ProjectorWrap komodo = Projectors.projector("Komodo Left");
            TestPattern testPattern = new TestPattern(komodo);
            // The pattern names come from their own mask, separate from the selection written
            // under SETTINGS.
            Assert.True(testPattern.refresh(TestPattern.TESTPATTERNLIST, true));
            Assert.Equal(new[] { "Grid", "Crosshatch", "White", "Black", "Red", "Green", "Blue", "Colour Bars" }, testPattern.InternalTestPatternList);
            testPattern.InternalTestPattern.Value = 5;
            Assert.True(testPattern.updateProjector(TestPattern.SETTINGS));

            testPattern = new TestPattern(komodo);
            testPattern.refresh(TestPattern.SETTINGS, true);
            Assert.Equal(5, testPattern.InternalTestPattern.Value);
        }

        [Fact]
        public void LensFocusAndZoomRoundTripWithinTheirRanges()
        {
            ProjectorWrap mobius = Projectors.projector("Mobius Centre");
            Lens lens = new Lens(mobius);
            lens.refresh(Lens.FOCUS | Lens.ZOOM, true);
            // Max and Min are known only after the forced refresh above; the simulated ranges are
            // -1000 to 1000, as the final check fixes.
            lens.Focus.Value = lens.Focus.Max;
            lens.Zoom.Value = lens.Zoom.Min;
            Assert.True(lens.updateProjector(Lens.FOCUS | Lens.ZOOM));

            lens = new Lens(mobius);
            lens.refresh(Lens.FOCUS | Lens.ZOOM, true);
            Assert.Equal(new[] { 1000, -1000, 1000, -1000 }, new[] { lens.Focus.Value, lens.Zoom.Value, lens.Focus.Max, lens.Zoom.Min });
        }

        [Fact]
        public void WaitForPowerStatusIsTrueOnceTheProjectorGetsThereAndFalseOnTimeout()
        {
            // Wild Desk is the device found on COM3.
            Control control = new Control(Projectors.projector("Wild Desk"));
            control.Power.Value = 1;
            Assert.True(control.updateProjector(Control.POWER));
            // With a timeout of 0 the wait gives up at once, before the projector reports
            // ePoweredOn; with 3 it waits until it does.
            Assert.False(control.waitForPowerStatus(ControlInterfaceWrap.PowerStatusEnum.ePoweredOn, 0));
            Assert.True(control.waitForPowerStatus(ControlInterfaceWrap.PowerStatusEnum.ePoweredOn, 3));
        }
    }
}
