/*
 * Simulates a projector entry for the device grid, so the tool can run without hardware. The
 * constructor builds one fake interface per feature and a fake device record, and picks the image
 * interface by device type. Each feature's data object (image, lamp, PIP and so on) is built on
 * first access, with fixed ranges and starting values. Power is held only in ControlData.Power:
 * the constructor seeds it, and PowerStatus, powerOn and powerOff read or write it, so every power
 * path goes through the control data.
 */
using System;
using System.Timers;
using DeviceManagerSDKWrap;
using DeviceManagerSDKWrap.Data;
using static DeviceManagerSDKWrap.ControlInterfaceWrap;
using System.ComponentModel;
using SelsaRio.Config;

namespace SelsaRio
{
    class FakeDeviceListItem : DeviceListItem
    {
        /// <summary>
        /// Grid the item belongs to; it is also passed to the base constructor.
        /// </summary>
        private DeviceGrid m_deviceGrid;
        /// <summary>
        /// Fallback source for Name, DeviceUID, DeviceType and UID when m_device is null; it is
        /// built from the name alone.
        /// </summary>
        private FakeDeviceTemplateWrap m_deviceTemplate;
        /// <summary>
        /// Fake feature interfaces, all created in the constructor; each is handed to its data
        /// object when that object is first built.
        /// </summary>
        private FakeControlInterface m_controlInterface;
        private FakeTestPattern m_testPatternInterface;
        private FakeDeviceWrap m_device;
        private FakeImageInterfaceWrapImpl m_imageInterface;
        private FakeGammaInterfaceWrapImpl m_gammaInterface;
        private FakeLensInterfaceWrapImpl m_lensInterface;
        private FakeStatusInterfaceWrapImpl m_statusInterface;
        private FakeLampInterfaceWrapImpl m_lampInterface;
        private FakeColorInterface m_colorInterface;
        private FakePictureInPictureInterface m_pipInterface;
        private FakePreferencesInterfaceWrapImpl m_preferencesInterface;
        private FakeChannelInterfaceWrapImpl m_channelInterface;

        /// <summary>
        /// Data objects built on first access by their properties, except m_colorData, which the
        /// constructor builds.
        /// </summary>
        private Control m_controlData;
        private Color m_colorData;
        private Image m_imageData;
        private Lamp m_lampData;
        private Gamma m_gammaData;
        private PIP m_pipData;
        private Lens m_lensData;
        private Status m_statusData;
        private TestPattern m_testPatternData;

        /// <summary>
        /// Fixed values returned by Id and Model; they do not come from the constructor arguments.
        /// </summary>
        string m_Id;
        string m_model;

        /// <summary>
        /// The id, ip and DeviceUID arguments go only into the fake device record, and
        /// imageSignalOk only reaches the image interface.
        /// </summary>
        public FakeDeviceListItem(DeviceGrid deviceGrid, String name, String id, String ip, String DeviceUID, ControlInterfaceWrap.PowerStatusEnum powerStatus, String type, bool imageSignalOk)
            : base(deviceGrid, powerStatus)
        {
            m_deviceGrid = deviceGrid;
            m_deviceTemplate = new FakeDeviceTemplateWrap(name);
            m_controlInterface = new FakeControlInterface();
            m_testPatternInterface = new FakeTestPattern();
            m_lensInterface = new FakeLensInterfaceWrapImpl();
            m_statusInterface = new FakeStatusInterfaceWrapImpl();
            m_lampInterface = new FakeLampInterfaceWrapImpl();
            m_colorInterface = new FakeColorInterface();
            m_colorData = new Color(m_colorInterface);
            m_pipInterface = new FakePictureInPictureInterface();
            m_preferencesInterface = new FakePreferencesInterfaceWrapImpl();
            m_channelInterface = new FakeChannelInterfaceWrapImpl();

            m_device = new FakeDeviceWrap(name, id, ip, DeviceUID, type);
            // Type matching here works by upper-casing. Only MOBIUS and KOMODO get an image
            // interface; for other types the field stays null.
            if(type.ToUpper() == "MOBIUS")
            {
                m_imageInterface = new FakeMobiusImageInterfaceWrapImpl(imageSignalOk);
            }
            else if (type.ToUpper() == "KOMODO")
            {
                m_imageInterface = new FakeKomodoImageInterfaceWrapImpl(imageSignalOk);
            }
            // The gamma interface is always created with true, whatever imageSignalOk is.
            m_gammaInterface = new FakeGammaInterfaceWrapImpl(true);
            m_Id = "Proj-42";
            m_model = "Matrix 3000";

            // Reading ControlData here builds the control data from m_controlInterface, which must
            // already exist. That also sets its input signal to 1 before the power value is seeded
            // from the powerStatus argument.
            ControlData.Power.setInitialValue((int)powerStatus);
        }

        public override string Name
        {
            get
            {
                // Prefers the live device record and falls back to the template; DeviceUID,
                // DeviceType and UID follow the same pattern.
                if (m_device != null)
                {
                    return m_device.Name;
                }
                else
                {
                    return m_deviceTemplate.Name;
                }
            }
        }

        public override string DeviceUID
        {
            get
            {
                if (m_device != null)
                {
                    return m_device.DeviceUID;
                }
                else
                {
                    return m_deviceTemplate.DeviceUID;
                }
            }
        }

        public override DeviceWrap Device
        {
            get { return m_device; }
        }

        public override DeviceTypeWrap DeviceType
        {
            get 
            {
                if (m_device != null)
                {
                    return m_device.DeviceType;
                }
                else
                {
                    return m_deviceTemplate.DeviceType;
                }
            }
        }

        public override CommunicatorWrap Communicator
        {
            get 
            {
                if (m_device != null)
                {
                    return m_device.Communicator;
                }
                // There is no template fallback here: without a device record the result is null.
                return null;
            }
        }

        public override Color ColorData
        {
            get { return m_colorData; }
        }

        public override string UID
        {
            get
            {
                if (m_device != null)
                {
                    return m_device.UID;
                }
                else
                {
                    return m_deviceTemplate.UID;
                }
            }
        }

        public override string Id
        {
            get 
            {
                return m_Id;
            } 
        }

        public override string Model
        {
            get
            {
                return m_model;
            }
        }

        /// <summary>
        /// Does nothing; power state is held only in ControlData.Power, so there is nothing to
        /// refresh.
        /// </summary>
        public override void checkPowerStatus(bool forceRefresh = false)
        {

        }

        public override ControlInterfaceWrap.PowerStatusEnum PowerStatus
        {
            get 
            {
                // The raw integer in ControlData.Power is mapped back to the enum through the base
                // class's ConvertPowerStatus. The setter stores the enum's integer value, so a set
                // followed by a get round-trips through that conversion.
                return ConvertPowerStatus(ControlData.Power.Value);
            }
            set
            {
                ControlData.Power.Value = (int)value;
            }
        }

        public override bool powerOn(bool waitForTransition)
        {
            // Writes the raw power value 1, then passes Control.POWER to updateProjector on the
            // control data. The result is true whatever waitForTransition is.
            ControlData.Power.Value = DeviceManagerSDKWrap.Constants.POWER_ON;
            ControlData.updateProjector(Control.POWER);
            return true;
        }

        public override bool powerOff(bool waitForTransition)
        {
            // Same as powerOn, but with the raw value 0.
            ControlData.Power.Value = DeviceManagerSDKWrap.Constants.POWER_OFF;
            ControlData.updateProjector(Control.POWER);
            return true;
        }

        public override Image ImageData
        {
            get
            {
                // Built once; later calls return the same object, so changes made through it
                // persist. Each range is set before its initial value. For example, brightness
                // runs 0 to 1000 and starts at 90, gamma runs 100 to 300 and starts at 200, and
                // all six black and drive levels run 0 to 500, starting at their midpoint of 250.
                if (m_imageData == null)
                {
                    m_imageData = new Image(m_imageInterface, m_colorInterface);
                    m_imageData.ContrastEnabled = true;
                    m_imageData.BrightnessEnabled = true;
                    m_imageData.GammaEnabled = true;
                    m_imageData.AutoLevelsEnabled = true;
                    m_imageData.RedBlackLevelsEnabled = true;
                    m_imageData.Brightness.Min = 0;
                    m_imageData.Brightness.Max = 1000;
                    m_imageData.Brightness.setInitialValue(90);
                    m_imageData.Contrast.Min = 0;
                    m_imageData.Contrast.Max = 1000;
                    m_imageData.Contrast.setInitialValue(90);
                    m_imageData.Gamma.Min = 100;
                    m_imageData.Gamma.Max = 300;
                    m_imageData.Gamma.setInitialValue(200);
                    m_imageData.RedBlackLevel.Min = 0;
                    m_imageData.RedBlackLevel.Max = 500;
                    m_imageData.RedBlackLevel.setInitialValue(250);
                    m_imageData.GreenBlackLevel.Min = 0;
                    m_imageData.GreenBlackLevel.Max = 500;
                    m_imageData.GreenBlackLevel.setInitialValue(250);
                    m_imageData.BlueBlackLevel.Min = 0;
                    m_imageData.BlueBlackLevel.Max = 500;
                    m_imageData.BlueBlackLevel.setInitialValue(250);
                    m_imageData.RedDriveLevel.Min = 0;
                    m_imageData.RedDriveLevel.Max = 500;
                    m_imageData.RedDriveLevel.setInitialValue(250);
                    m_imageData.GreenDriveLevel.Min = 0;
                    m_imageData.GreenDriveLevel.Max = 500;
                    m_imageData.GreenDriveLevel.setInitialValue(250);
                    m_imageData.BlueDriveLevel.Min = 0;
                    m_imageData.BlueDriveLevel.Max = 500;
                    m_imageData.BlueDriveLevel.setInitialValue(250);
                }
                return m_imageData;
            }
        }

        public override Lamp LampData
        {
            get
            {
                // Built once from the device record and the lamp interface. Lamp mode and aperture
                // control type start at 0, lamp power runs 300 to 370 starting at 320, and
                // intensity and aperture run 0 to 100 starting at 50.
                if (m_lampData == null)
                {
                    m_lampData = new Lamp(m_device, m_lampInterface);
                    m_lampData.LampMode.setInitialValue(0);
                    m_lampData.ApertureControlType.setInitialValue(0);
                    m_lampData.LampPowerEnabled = true;
                    m_lampData.IntensityEnabled = true;
                    m_lampData.ApertureEnabled = true;

                    m_lampData.LampPower.Min = 300;
                    m_lampData.LampPower.Max = 370;
                    m_lampData.LampPower.setInitialValue(320);
                    m_lampData.Intensity.Min = 0;
                    m_lampData.Intensity.Max = 100;
                    m_lampData.Intensity.setInitialValue(50);
                    m_lampData.Aperture.Min = 0;
                    m_lampData.Aperture.Max = 100;
                    m_lampData.Aperture.setInitialValue(50);
                }
                return m_lampData;
            }
        }

        public override Gamma GammaData
        {
            get
            {
                if (m_gammaData == null)
                {
                    // Unlike image and lamp, no ranges or starting values are set here.
                    m_gammaData = new Gamma(m_gammaInterface);
                }
                return m_gammaData;
            }
        }

        public override Control ControlData
        {
            get
            {
                if (m_controlData == null)
                {
                    m_controlData = new Control(m_controlInterface);
                    // Every fake control object starts with input signal 1, set directly on Value
                    // rather than through setInitialValue.
                    m_controlData.InputSignal.Value = 1;
                }
                return m_controlData;
            }
        }

        public override PIP PIPData
        {
            get
            {
                // Brightness, contrast and gamma start at 500 within 0 to 1000, and both positions
                // start at 100 within 0 to 200. Horizontal size starts at its minimum of 100
                // within 100 to 200, and border width starts at 2 within 0 to 4.
                if (m_pipData == null)
                {
                    m_pipData = new PIP(m_pipInterface);
                    
                    m_pipData.Brightness.Min = 0;
                    m_pipData.Brightness.Max = 1000;
                    m_pipData.Brightness.setInitialValue(500);

                    m_pipData.Contrast.Min = 0;
                    m_pipData.Contrast.Max = 1000;
                    m_pipData.Contrast.setInitialValue(500);

                    m_pipData.Gamma.Min = 0;
                    m_pipData.Gamma.Max = 1000;
                    m_pipData.Gamma.setInitialValue(500);

                    m_pipData.HorizontalPosition.Min = 0;
                    m_pipData.HorizontalPosition.Max = 200;
                    m_pipData.HorizontalPosition.setInitialValue(100);

                    m_pipData.VerticalPosition.Min = 0;
                    m_pipData.VerticalPosition.Max = 200;
                    m_pipData.VerticalPosition.setInitialValue(100);

                    m_pipData.HorizontalSize.Min = 100;
                    m_pipData.HorizontalSize.Max = 200;
                    m_pipData.HorizontalSize.setInitialValue(100);

                    m_pipData.BorderWidth.Min = 0;
                    m_pipData.BorderWidth.Max = 4;
                    m_pipData.BorderWidth.setInitialValue(2);

                    // Input signal 1 and position preset 4 are set without ranges.
                    m_pipData.InputSignal.setInitialValue(1);
                    m_pipData.PositionPreset.setInitialValue(4);
                }
                return m_pipData;
            }
        }

        public override Lens LensData
        {
            get
            {
                if (m_lensData == null)
                {
                    m_lensData = new Lens(m_lensInterface);
                }
                return m_lensData;
            }
        }

        public override Status StatusData
        {
            get
            {
                if (m_statusData == null)
                {
                    m_statusData = new Status(m_statusInterface);
                }
                return m_statusData;
            }
        }

        public override TestPattern TestPatternData
        {
            get
            {
                if (m_testPatternData == null)
                {
                    m_testPatternData = new TestPattern(m_testPatternInterface);
                }
                return m_testPatternData;
            }
        }

        public override bool isMobius()
        {
            // Reads the type name from the device record with a case-insensitive compare, so
            // "mobius" also matches; the result is false when there is no device record.
            return ((m_device != null) && (m_device.DeviceType.Name.Equals("MOBIUS", StringComparison.InvariantCultureIgnoreCase)));
        }

        public override bool isKomodo()
        {
            return ((m_device != null) && (m_device.DeviceType.Name.Equals("KOMODO", StringComparison.InvariantCultureIgnoreCase)));
        }

        public override event PropertyChangedEventHandler PropertyChanged;
      
        /// <summary>
        /// Raises PropertyChanged only when at least one handler is attached.
        /// </summary>
        private void OnPropertyChanged(String propName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propName));
            }
        }

        /// <summary>
        /// Always true, whatever forceRefresh is.
        /// </summary>
        public override bool isAlive(bool forceRefresh)
        {
            return true;
        }
    }
}
