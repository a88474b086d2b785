/*
 * Wraps one projector as a tree node and a bindable grid row. The node connects to the device
 * lazily, from a live device, a template or a saved configuration, and then builds a projector
 * wrapper and per-feature data objects on first use. Power polling refreshes the control and
 * status data and turns changes into status-update events, property-change notifications, an icon
 * path and tooltip text. Selection changes are mirrored into the owning grid's selected items, and
 * identity is a per-instance GUID shared only with copies.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Globalization;
using System.Net.NetworkInformation;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;
using DeviceManagerSDKWrap;
using DeviceManagerSDKWrap.Data;
using SelsaRio.Config;
using SelsaRio.FakeSearchResults;
using SelsaRio.Forms;
using Color = DeviceManagerSDKWrap.Data.Color;
using Control = DeviceManagerSDKWrap.Data.Control;
using Image = DeviceManagerSDKWrap.Data.Image;

namespace SelsaRio
{
    /// <summary>
    /// A node can hold three device sources. Most lookups prefer the live DeviceWrap, then the
    /// template, then the configuration, so results change once a connection is made.
    /// </summary>
    public class DeviceListItem : 
        TreeNode, 
        INotifyPropertyChanged
    {
        /// <summary>
        /// The owning grid. It may be null, and every use is guarded, so selection and refresh
        /// calls then stay local to the node.
        /// </summary>
        private DeviceGrid m_deviceGrid;
        /// <summary>
        /// The template used to create the device through DeviceManagerWrap. It is kept after
        /// connecting, so a released device can be re-added from it.
        /// </summary>
        private DeviceTemplateWrap m_deviceTemplate;
        private DeviceWrap m_device;
        /// <summary>
        /// Built from m_device the first time checkForDevice finds a device. All lazily created
        /// data objects below take it as their source.
        /// </summary>
        private ProjectorWrap m_projector;
        /// <summary>
        /// The feature data objects below start null and are created on first access. Most are
        /// dropped back to null when the projector lacks that interface, so they are retried on the
        /// next access.
        /// </summary>
        private Color m_colorData;
        private Control m_controlData;
        private Lens m_lensData;
        private Image m_imageData;
        private Gamma m_gammaData;
        private Lamp m_lampData;
        private PIP m_pipData;
        private Status m_statusData;
        private TestPattern m_testPatternData;

        /// <summary>
        /// Holds IDeviceStatusUpdateListener entries, notified in the order added. Duplicates are
        /// allowed and are then called once per entry.
        /// </summary>
        private ArrayList m_deviceStatusUpdateListeners;

        private bool m_bSelected = false;
        /// <summary>
        /// When false, power and status are never queried for display: the icon and description
        /// fall back to fixed values.
        /// </summary>
        private bool m_bCheckProjectorPower = false;
        private bool m_signalActive = false;
        private int m_currentImageContrast = 0;
        private int m_currentImageBrightness = 0;
        private int m_currentImageGamma = 0;
        /// <summary>
        /// Null or empty means not yet read. Model replaces it with the device's model string on
        /// first successful read.
        /// </summary>
        private String m_model = null;
        /// <summary>
        /// These two cache communicator text. Empty means not yet filled from Communicator, and the
        /// template constructor seeds them directly.
        /// </summary>
        private String m_commLocationDes = String.Empty;
        private String m_commTypeDes = String.Empty;
        /// <summary>
        /// Starts at -1 and is only stored and returned here.
        /// </summary>
        private int m_lastTestPattern = -1;
        
        private GamutWrap m_gamut;
        private GamutWrap m_gamutBackup;
        /// <summary>
        /// Identity key for Equals and GetHashCode. Each init creates a fresh one, and the copy
        /// constructor reuses the source's.
        /// </summary>
        private String m_GUID;
        /// <summary>
        /// Serialized device description, captured by checkForDevice right after a device is added.
        /// It stays empty until then.
        /// </summary>
        private String m_xml = String.Empty;
        /// <summary>
        /// Set only by the configuration constructor. It is cleared once a device is created from
        /// it, so later lookups use the device instead.
        /// </summary>
        private DeviceConfig m_deviceConfig;
        /// <summary>
        /// Together with m_isAlive, this caches the last liveness probe; see isAlive.
        /// </summary>
        private bool m_isAliveInitialized;
        private bool m_isAlive;
        private bool m_removed;
        /// <summary>
        /// Guards the power reads in Image and PowerStatus. Every constructor creates it, since the
        /// lock statement needs a non-null object.
        /// </summary>
        private object m_powerLock;
        private String m_uid = String.Empty;

        /// <summary>
        /// The first flag marks that m_requiresXYSatRecalc has been computed, so the device version
        /// is parsed only once.
        /// </summary>
        private bool m_requiresXYSatRecalcInit;
        private bool m_requiresXYSatRecalc;

        /// <summary>
        /// init runs before m_device is assigned. At that point all sources are still null, so
        /// checkForDevice connects nothing and the projector wrapper is built lazily later.
        /// </summary>
        public DeviceListItem(DeviceWrap device, DeviceConfig deviceConfig)
                : base(deviceConfig.Name)
        {
            if (!init())
            {
                throw new DevicePwordInvalidException();
            }
            m_device = device;
        }

        /// <summary>
        /// As with the device constructor, init sees no configuration yet. The ping and addDevice
        /// are therefore deferred to the first accessor that calls checkForDevice.
        /// </summary>
        public DeviceListItem(DeviceConfig deviceConfig)
                : base(deviceConfig.Name)
        {
            if (!init())
            {
                throw new DevicePwordInvalidException();
            }
            m_deviceConfig = deviceConfig;
        }

        /// <summary>
        /// The power status argument is not stored. This node has no device source and no text
        /// until one is assigned.
        /// </summary>
        public DeviceListItem(DeviceGrid deviceGrid, ControlInterfaceWrap.PowerStatusEnum powerStatus)
        {
            if (!init())
            {
                throw new DevicePwordInvalidException();
            }
            m_deviceGrid = deviceGrid;
        }

        /// <summary>
        /// The template and flags are assigned before init, so init's checkForDevice(true) adds the
        /// device through the manager right away. A password rejection then surfaces as the thrown
        /// exception.
        /// </summary>
        public DeviceListItem(DeviceGrid deviceGrid, DeviceTemplateWrap deviceTemplate, IDeviceStatusUpdateListener deviceStatusUpdateListener, bool bCheckProjectorPower)
                : base(deviceTemplate.Name)
        {
            m_deviceGrid = deviceGrid;
            m_deviceTemplate = deviceTemplate;
            m_commLocationDes = deviceTemplate.LocationDes;
            m_commTypeDes = deviceTemplate.TypeDes;
            m_bCheckProjectorPower = bCheckProjectorPower;

            // init returns false only when checkForDevice was asked to abort and addDevice threw
            // DevicePwordInvalidException.
            if (!init())
            {
                throw new DevicePwordInvalidException();
            }

            if (deviceStatusUpdateListener != null)
            {
                addDeviceStatusUpdateListener(deviceStatusUpdateListener);
            }
        }

        /// <summary>
        /// With a device supplied, init finds m_device set and only builds the projector wrapper,
        /// so no template add happens here.
        /// </summary>
        public DeviceListItem(DeviceGrid deviceGrid, DeviceTemplateWrap deviceTemplate, DeviceWrap device, IDeviceStatusUpdateListener deviceStatusUpdateListener, bool bCheckProjectorPower)
                : base(deviceTemplate.Name)
        {
            m_deviceGrid = deviceGrid;
            m_deviceTemplate = deviceTemplate;
            m_device = device;
            m_bCheckProjectorPower = bCheckProjectorPower;

            if (!init())
            {
                throw new DevicePwordInvalidException();
            }

            if (deviceStatusUpdateListener != null)
            {
                addDeviceStatusUpdateListener(deviceStatusUpdateListener);
            }
        }

        /// <summary>
        /// Shares the device, projector and GUID with the source, so the copy is Equal to it and
        /// hashes the same. Feature data objects are not copied and are rebuilt lazily on first
        /// access, and the copy starts with no listeners.
        /// </summary>
        public DeviceListItem(DeviceListItem copy)
                : base((copy.Device == null) ? "Device" : copy.Device.Name)
        {
            m_deviceGrid = copy.m_deviceGrid;
            m_deviceTemplate = copy.m_deviceTemplate;
            m_device = copy.m_device;
            m_projector = copy.m_projector;

            m_bCheckProjectorPower = copy.m_bCheckProjectorPower;

            m_GUID = copy.m_GUID;
            m_powerLock = new object();
            m_deviceStatusUpdateListeners = new ArrayList();
        }

        private delegate void DummyDelegate();

        /// <summary>
        /// Creates the listener list, a new identity and the power lock, then tries to connect.
        /// Passing true makes a rejected password return false instead of leaving the device null.
        /// </summary>
        bool init()
        {
            m_deviceStatusUpdateListeners = new ArrayList();
            m_GUID = Guid.NewGuid().ToString();
            m_powerLock = new object();

            return checkForDevice(true);
        }

        public bool CheckProjectorPower
        {
            get { return m_bCheckProjectorPower; }

            set
            {
                m_bCheckProjectorPower = value;
            }
        }

        /// <summary>
        /// PropertyChanged is raised on every assignment, but grid sync, power polling and listener
        /// events happen only when the value actually changes.
        /// </summary>
        public bool Selected
        {
            get { return m_bSelected; }

            set
            {
                bool wasSelected = m_bSelected;

                m_bSelected = value;
                OnPropertyChanged("Selected");

                if (wasSelected != value)
                {
                    if (value)
                    {
                        if (m_deviceGrid != null)
                        {
                            // Mirrors the selection into the grid's own selected-items collection,
                            // so both views stay consistent.
                            m_deviceGrid.deviceGrid.SelectedItems.Add(this);
                        }

                        if (m_bCheckProjectorPower)
                        {
                            // Only power-checking nodes are handed to ControlEventManager for
                            // status updates when selected.
                            ControlEventManager.addUpdatePowerStatusEvent(this);
                        }

                        fireStatusUpdateEvent(DeviceStatusChange.eSelectionAdded);
                    }
                    else
                    {
                        if (m_deviceGrid != null)
                        {
                            m_deviceGrid.deviceGrid.SelectedItems.Remove(this);
                        }

                        fireStatusUpdateEvent(DeviceStatusChange.eSelectionRemoved);
                    }

                    if (m_deviceGrid != null)
                    {
                        // Called after the collection has been updated, so the grid sees the final
                        // selection.
                        m_deviceGrid.ItemsSelectionChanged();
                    }
                }
            }
        }

        public void select()
        {
            Selected = true;
        }

        public void deselect()
        {
            fireStatusUpdateEvent(DeviceStatusChange.eSelectionRemoved);
            Selected = false;
        }

        /// <summary>
        /// Sets the flag only: no events, grid sync or power scheduling. Use it when the caller
        /// already keeps the grid consistent.
        /// </summary>
        public void setSelectedFlag(bool selected)
        {
            m_bSelected = selected;
        }

        /// <summary>
        /// The setter writes to the device if present, otherwise to the configuration. With only a
        /// template held, the assignment has no effect.
        /// </summary>
        public virtual String Name
        {
            get
            {
                if (m_device != null)
                {
                    return m_device.Name;
                }

                if (m_deviceTemplate != null)
                {
                    return m_deviceTemplate.Name;
                }

                if (m_deviceConfig != null)
                {
                    return m_deviceConfig.Name;
                }

                return "";
            }

            set
            {
                if (m_device != null)
                {
                    m_device.Name = value;
                }
                else if (m_deviceConfig != null)
                {
                    m_deviceConfig.Name = value;
                }
            }
        }

        public virtual String Id
	    {
		    get 
		    {
                if (m_device != null)
                {
                    return m_device.Id;
                }

                if (m_deviceTemplate != null)
                {
                    return m_deviceTemplate.Id;
                }

                if (m_deviceConfig != null)
                {
                    return m_deviceConfig.Id;
                }

                return "";
            }
	    }

        /// <summary>
        /// The cached UID is re-read whenever it is empty or contains "unknown" or "error" in any
        /// case. A placeholder reported early is therefore replaced once a real value is available,
        /// while a good value is read only once.
        /// </summary>
        public virtual String UID
        {
            get 
            {
                if (m_uid == String.Empty || m_uid.ToLower().Contains("unknown") || m_uid.ToLower().Contains("error"))
                {
                    if (m_device != null)
                    {
                        m_uid = m_device.UID;
                    }
                    else if (m_deviceTemplate != null)
                    {
                        m_uid = m_deviceTemplate.UID;
                    }
                    else if (m_deviceConfig != null)
                    {
                        m_uid = m_deviceConfig.UID;
                    }
                }

                return m_uid; 
            }
        }

        /// <summary>
        /// Unlike UID, this is not cached, and with only a configuration it returns the
        /// configuration's UID.
        /// </summary>
        public virtual String DeviceUID
        {
            get 
            {
                if (m_device != null)
                {
                    return m_device.DeviceUID;
                }

                if (m_deviceTemplate != null)
                {
                    return m_deviceTemplate.DeviceUID;
                }

                if (m_deviceConfig != null)
                {
                    return m_deviceConfig.UID;
                }

                return "";
            }
        }

        /// <summary>
        /// A failed getModel call is swallowed and leaves an empty string. Because empty is treated
        /// as unread, the next access tries again.
        /// </summary>
        public virtual String Model
        {
            get
            {
                if (m_model == null || m_model == "")
                {
                    m_model = "";

                    if (m_device != null)
                    {
                        try
                        {
                            m_model = m_device.getModel();
                        }
                        catch { }
                    }
                }

                return m_model;
            }
        }

        public virtual DeviceTypeWrap DeviceType
        {
            get
            {
                if (m_device != null)
                {
                    return m_device.DeviceType;
                }

                if (m_deviceTemplate != null)
                {
                    return m_deviceTemplate.DeviceType;
                }

                return null;
            }
        }

        /// <summary>
        /// With only a configuration, a new DisconnectedCommunicator is built on every call, so
        /// configuration-only nodes still report a location and type.
        /// </summary>
        public virtual CommunicatorWrap Communicator
        {
            get
            {
                if (m_device != null)
                {
                    return m_device.Communicator;
                }

                if (m_deviceConfig != null)
                {
                    return new DisconnectedCommunicator(m_deviceConfig);
                }
               

                return null;
            }
        }

        /// <summary>
        /// A communication error takes precedence over the power value. For example, a raw power
        /// value of 10 maps to eTransitionToOff and reads "Cooling down".
        /// </summary>
        public String PowerStatusDescription
        {
            get 
            {
                if (m_bCheckProjectorPower)
                {
                    if (StatusData.ErrorLevel.Value == StatusInterfaceWrap.ErrorStatusEnum.eCommunicationError)
                    {
                        return "Error";
                    }
                    
                    ControlInterfaceWrap.PowerStatusEnum power = ConvertPowerStatus(ControlData.Power.Value);
                    switch (power)
                    {
                        case ControlInterfaceWrap.PowerStatusEnum.eUnknown:
                            return "Unknown";
                        case ControlInterfaceWrap.PowerStatusEnum.ePoweredOff:
                            return "Powered off";
                        case ControlInterfaceWrap.PowerStatusEnum.ePoweredOn:
                            return "Powered on";
                        case ControlInterfaceWrap.PowerStatusEnum.eTransitionToOff:
                            return "Cooling down";
                        case ControlInterfaceWrap.PowerStatusEnum.eTransitionToOn:
                            return "Powering up";
                        default:
                            return "Unknown";
                    }
                }
                else
                {
                    return "Unknown";
                }
            }
        }

        /// <summary>
        /// Returns a relative icon path for bindings, with the same precedence as
        /// PowerStatusDescription. Nodes that do not check power always show the generic projector
        /// bitmap.
        /// </summary>
        public string Image
        {
            get
            {
                lock (m_powerLock)
                {
                    if (m_bCheckProjectorPower)
                    {
                        if (StatusData.ErrorLevel.Value == StatusInterfaceWrap.ErrorStatusEnum.eCommunicationError)
                        {
                            return "images/PoweredUnknown.png";
                        }

                        ControlInterfaceWrap.PowerStatusEnum power = ConvertPowerStatus(ControlData.Power.Value);
                        switch (power)
                        {
                            case ControlInterfaceWrap.PowerStatusEnum.eUnknown:
                                return "images/PoweredUnknown.png";
                            case ControlInterfaceWrap.PowerStatusEnum.ePoweredOff:
                                return "images/PoweredOff.png";
                            case ControlInterfaceWrap.PowerStatusEnum.ePoweredOn:
                                return "images/PoweredOn.png";
                            case ControlInterfaceWrap.PowerStatusEnum.eTransitionToOff:
                                return "images/PoweredTransitionToOff.png";
                            case ControlInterfaceWrap.PowerStatusEnum.eTransitionToOn:
                                return "images/PoweredTransitionToOn.png";
                            default:
                                return "images/PoweredUnknown.png";
                        }
                    }
                    else
                    {
                        return "images/Projector.bmp";
                    }
                }
            }
        }

        /// <summary>
        /// Caches the first value read. Reading Communicator here can create a
        /// DisconnectedCommunicator, and pingDevice depends on this text containing a colon after
        /// the host.
        /// </summary>
        public String CommunicatorLocationDes
        {
            get 
            { 
                if (m_commLocationDes == String.Empty && Communicator != null)
                {
                    m_commLocationDes = Communicator.LocationDes;
                }

                return m_commLocationDes; 
            }
        }

        public String CommunicatorTypeDes
        {
            get 
            {
                if (m_commTypeDes == String.Empty && Communicator != null)
                {
                    m_commTypeDes = Communicator.TypeDes;
                }

                return m_commTypeDes; 
            }
        }

        public String SearchToolTip
        {
            get 
            {
                return Name;
            }
        }

        /// <summary>
        /// Reading Model can query the device, so building this tooltip may cause device traffic.
        /// </summary>
        public String EditToolTip
        {
            get
            {
                String str;
                
                str = Name + "\r\n"
                    + Communicator.LocationDes + "\r\n"
                    + Model + "\r\n"
                    + "Power Status: " + PowerStatusDescription;

                return str;
            }
        }

        /// <summary>
        /// Goes through Device, which runs checkForDevice, so formatting a node can trigger a ping
        /// or device creation.
        /// </summary>
        public override String ToString()
        {
            if (Device != null)
            {
                return Device.DeviceUID;
            }
            else
            {
                return UID;
            }
        }

        public string XML
        {
            get
            {
                return m_xml;
            }
        }

        /// <summary>
        /// Polls power and error status. It notifies listeners, the grid and bindings only when
        /// either value was actually updated from the device, and it rebuilds the tooltip on every
        /// call.
        /// </summary>
        public virtual void checkPowerStatus(bool forceRefresh = false)
        {
            checkForDevice(false);

            if (ControlData == null)
            {
                return;
            }

                // A power value of -1 marks a disconnected device, as set by
                // setCommunicationError. This flag is true when the cached value was -1 before the
                // refresh.
                bool wasConnected = ControlData.Power.Value == -1;
                // Power is always refreshed with true; only the error status honours forceRefresh.
                ControlData.refresh(Control.POWER, true);
                StatusData.refresh(Status.ERRORSTATUS, forceRefresh);

                if (ControlData.Power.DeviceUpdated || StatusData.ErrorLevel.DeviceUpdated)
                {
                    // The cached value moved from -1 to a real value, so the status object is told
                    // the device reconnected, and the error status is read again.
                    if (wasConnected && ControlData.Power.Value != -1)
                    {
                        StatusData.deviceConnected();
						StatusData.refresh(Status.ERRORSTATUS, false); 
                    }
                    else if (!wasConnected && ControlData.Power.Value == -1)
                    {
                        StatusData.deviceDisconnected();
                    }

                    fireStatusUpdateEvent(DeviceStatusChange.ePowerStatus);
                    
                    OnPropertyChanged("Image");
                }
                updateToolTipText();
        }

        /// <summary>
        /// Maps raw device values: 0 is off, 1 is on, 10 is cooling and 11 is warming. Anything
        /// else, including -1, becomes eUnknown; for example, 11 gives eTransitionToOn.
        /// </summary>
        public static ControlInterfaceWrap.PowerStatusEnum ConvertPowerStatus(int power)
        {
            ControlInterfaceWrap.PowerStatusEnum powerStatus = ControlInterfaceWrap.PowerStatusEnum.eUnknown;

            switch (power)
            {
                case 0:
                    powerStatus = ControlInterfaceWrap.PowerStatusEnum.ePoweredOff; 
                    break;
                case 1:
                    powerStatus = ControlInterfaceWrap.PowerStatusEnum.ePoweredOn;
                    break;
                case 10:
                    powerStatus = ControlInterfaceWrap.PowerStatusEnum.eTransitionToOff;
                    break;
                case 11:
                    powerStatus = ControlInterfaceWrap.PowerStatusEnum.eTransitionToOn;
                    break;
                default:
                    powerStatus = ControlInterfaceWrap.PowerStatusEnum.eUnknown; 
                    break;
            }

            return powerStatus;
        }

        /// <summary>
        /// Rebuilds the tooltip text in Tag. For two lamps it reads the location, then "Lamp 1
        /// hours: …" and "Lamp 2 hours: …" lines, then "Status: OK" or the error text.
        /// </summary>
        private void updateToolTipText()
        {
            if (StatusData == null)
            {
                return;
            }

            StatusData.refresh(Status.ERRORSTATUS | Status.LAMPHOURS, false);

            Tag = CommunicatorLocationDes + "\n";

            System.Collections.Generic.List<int> lampHours = StatusData.LampHours;
            if (lampHours != null)
            {
                for (int i = 0; i < lampHours.Count; i++)
                {
                    Tag = Tag + "Lamp " + (i + 1) + " hours: " + lampHours[i] + "\n";
                }
            }
            Tag = Tag + "Status: ";
            
            if (StatusData.ErrorLevel.Value == StatusInterfaceWrap.ErrorStatusEnum.None)
            {
                Tag = Tag + "OK";

            }
            else
            {
                Tag = Tag + StatusData.ErrorStatus;
            }

            // ToolTipText is copied only while it is empty. After the first build, later refreshes
            // change only Tag.
            if (ToolTipText == "")
            {
                ToolTipText = Tag.ToString();
            }
        }

        /// <summary>
        /// The getter shares m_powerLock with Image. The setter writes the enum's integer value
        /// into the cached power field and notifies listeners, without taking the lock.
        /// </summary>
        public virtual ControlInterfaceWrap.PowerStatusEnum PowerStatus
        {
            get
            {
                lock (m_powerLock)
                {
                    if (ControlData == null)
                    {
                        return ControlInterfaceWrap.PowerStatusEnum.eUnknown;
                    }

                    ControlInterfaceWrap.PowerStatusEnum power = ConvertPowerStatus(ControlData.Power.Value);

                    return power;
                }
            }
            set
            {
                ControlData.Power.Value = (int)value;
                fireStatusUpdateEvent(DeviceStatusChange.ePowerStatus);
            }
        }

        /// <summary>
        /// Image indices: 0 means unknown or communication error, 1 means on or warming up, 2 means
        /// off or cooling down.
        /// </summary>
        public virtual void setImageIndex()
        {
            if (StatusData == null || ControlData == null)
            {
                ImageIndex = 0;
                return;
            }

            if (StatusData.ErrorLevel.Value == StatusInterfaceWrap.ErrorStatusEnum.eCommunicationError)
            {
                ImageIndex = 0;
                return;
            }

            switch (PowerStatus)
            {
                case ControlInterfaceWrap.PowerStatusEnum.eUnknown:
                    ImageIndex = 0;
                    break;
                case ControlInterfaceWrap.PowerStatusEnum.ePoweredOff:
                case ControlInterfaceWrap.PowerStatusEnum.eTransitionToOff:
                    ImageIndex = 2;
                    break;
                case ControlInterfaceWrap.PowerStatusEnum.ePoweredOn:
                case ControlInterfaceWrap.PowerStatusEnum.eTransitionToOn:
                    ImageIndex = 1;
                    break;
                default:
                    ImageIndex = 0;
                    break;
            }
        }

        /// <summary>
        /// Reading this runs checkForDevice, so it can ping, add a device and build the projector
        /// wrapper as a side effect.
        /// </summary>
        public virtual DeviceWrap Device
        {
            get
            {
                checkForDevice(false);
                return m_device;
            }
            set
            {
                m_device = value;
            }
        }

        public virtual ProjectorWrap Projector
        {
            get
            {
                checkForDevice(false);
                return m_projector;
            }
        }

        /// <summary>
        /// On first access it builds a Control on the projector and keeps it only if the interface
        /// is available. A null result is retried on the next access, and the same pattern is used
        /// by the data properties below.
        /// </summary>
        public virtual Control ControlData
        {
            get
            {
                if (m_controlData == null)
                {
                    checkForDevice(false);

                    if (m_projector != null)
                    {
                        m_controlData = new Control(m_projector);
                        if (!m_controlData.isInterfaceAvailable())
                        {
                            m_controlData = null;
                        }
                    }
                }

                return m_controlData;
            }
        }

        public virtual Color ColorData
        {
            get
            {
                if (m_colorData == null)
                {
                    checkForDevice(false);

                    if (m_projector != null)
                    {
                        m_colorData = new Color(m_projector);
                        if (!m_colorData.isInterfaceAvailable())
                        {
                            m_colorData = null;
                        }
                    }
                }

                return m_colorData;
            }
        }

        public virtual Lens LensData
        {
            get
            {
                if (m_lensData == null)
                {
                    checkForDevice(false);

                    if (m_projector != null)
                    {
                        m_lensData = new Lens(m_projector);
                        if (!m_lensData.isInterfaceAvailable())
                        {
                            m_lensData = null;
                        }
                    }
                }

                return m_lensData;
            }
        }

        public virtual Image ImageData
        {
            get
            {
                if (m_imageData == null)
                {
                    checkForDevice(false);

                    if (m_projector != null)
                    {
                        m_imageData = new Image(m_projector);
                        if (!m_imageData.isInterfaceAvailable())
                        {
                            m_imageData = null;                            
                        }
                    }
                }

                return m_imageData;
            }
        }

        public virtual Gamma GammaData
        {
            get
            {
                if (m_gammaData == null)
                {
                    checkForDevice(false);

                    if (m_projector != null)
                    {
                        m_gammaData = new Gamma(m_projector);
                        if (!m_gammaData.isInterfaceAvailable())
                        {
                            m_gammaData = null;
                        }
                    }
                }

                return m_gammaData;
            }
        }

        public virtual Lamp LampData
        {
            get
            {
                if (m_lampData == null)
                {
                    checkForDevice(false);

                    if (m_projector != null)
                    {
                        // Unlike the others, Lamp is also given the DeviceWrap.
                        m_lampData = new Lamp(m_device, m_projector);
                        if (!m_lampData.isInterfaceAvailable())
                        {
                            m_lampData = null;
                        }
                    }
                }

                return m_lampData;
            }
        }

        public virtual PIP PIPData
        {
            get
            {
                if (m_pipData == null)
                {
                    checkForDevice(false);

                    if (m_projector != null)
                    {
                        m_pipData = new PIP(m_projector);
                        if (!m_pipData.isInterfaceAvailable())
                        {
                            m_pipData = null;
                        }
                    }
                }

                return m_pipData;
            }
        }

        /// <summary>
        /// Status and TestPattern are kept without an interface availability check, so they stay
        /// non-null once a projector exists.
        /// </summary>
        public virtual Status StatusData
        {
            get
            {
                if (m_statusData == null)
                {
                    checkForDevice(false);

                    if (m_projector != null)
                    {
                        m_statusData = new Status(m_projector);
                    }
                }

                return m_statusData;
            }
        }

        public virtual TestPattern TestPatternData
        {
            get
            {
                if (m_testPatternData == null)
                {
                    checkForDevice(false);

                    if (m_projector != null)
                    {
                        m_testPatternData = new TestPattern(m_projector);
                    }
                }

                return m_testPatternData;
            }
        }

        /// <summary>
        /// Not cached: a fresh lookup on the projector happens on every read.
        /// </summary>
        public virtual PreferencesInterfaceWrap PreferencesInterface
        {
            get
            {
                checkForDevice(false);
                if (m_projector != null)
                {
                    return m_projector.getPreferencesInterface();
                }
                return null;
            }
        }

        public virtual ChannelInterfaceWrap ChannelInterface
        {
            get
            {
                checkForDevice(false);
                if (m_projector != null)
                {
                    return m_projector.getChannelInterface();
                }
                return null;
            }
        }

        public DeviceGrid DeviceGrid
        {
            get
            {
                return m_deviceGrid;
            }
            set
            {
                m_deviceGrid = value;
            }
        }

        public int lastTestPattern
        {
            get { return m_lastTestPattern; }
            set { m_lastTestPattern = value; }
        }

        public bool SignalActive
        {
            get { return m_signalActive; }
            set { m_signalActive = value; }
        }

        /// <summary>
        /// Refreshes the input list before returning it. The result is null when the projector has
        /// no control interface.
        /// </summary>
        public System.Collections.Generic.List<string> InputSignalList
        {
            get
            {
                Control control = ControlData;
                if (control != null)
                {
                    control.refresh(Control.INPUTSIGNALLIST, false);
                    return control.InputSignalList;
                }

                return null;
            }
        }

        public System.Collections.Generic.List<string> InternalTestPatternList
        {
            get
            {
                TestPattern testPattern = TestPatternData;
                if (testPattern != null)
                {
                    testPattern.refresh(TestPattern.TESTPATTERNLIST, false);

                    return testPattern.InternalTestPatternList;
                }

                return null;
            }
        }

        /// <summary>
        /// Resolves a device from whichever source is set and then builds the projector wrapper. It
        /// returns false only when abortOnError is true and adding the device was rejected with
        /// DevicePwordInvalidException; every other outcome, including no device, returns true.
        /// </summary>
        private bool checkForDevice(bool abortOnError = false)
        {
            if (m_device == null)
            {
                if (m_deviceTemplate == null)
                {
                    if (m_deviceConfig != null)
                    {
                        // An unreachable host is not an error here: the node stays disconnected
                        // and true is returned. The next accessor call will ping again.
                        if (pingDevice() != IPStatus.Success)
                        {
                            return true;
                        }

                        try
                        {
                            if (m_device == null)
                            {
                                m_device = DeviceManagerWrap.getInstance().addDevice(m_deviceConfig.Xml);
                            }

                        }
                        catch (DevicePwordInvalidException)
                        {
                            m_device = null;
                            if (abortOnError)
                            {
                                return false;
                            }
                        }

                        // After a successful add, the configuration is dropped, so Name, Id and
                        // UID now come from the device and this branch is not entered again.
                        if (m_device != null)
                        {
                            m_xml = m_device.toXml();
                            m_deviceConfig = null;
                        }
                    }
                }
                else
                {
                    if (m_deviceTemplate != null)
                    {
                        DeviceManagerWrap manager = DeviceManagerWrap.getInstance();
                        try
                        {
                            // Runs on every call while m_device is null, so after ReleaseDevice
                            // the next accessor adds the device again from the template.
                            m_device = manager.addDevice(m_deviceTemplate);
                        }
                        catch (DevicePwordInvalidException)
                        {
                            m_device = null;
                            if (abortOnError)
                            {
                                return false;
                            }
                        }

                        if (m_device != null)
                        {
                            m_xml = m_device.toXml();
                        }
                    }
                }
            }

            // The projector wrapper is created once per device. ReleaseDevice drops it, so a
            // device added again gets a wrapper of its own.
            if (m_projector == null)
            {
                if (m_device != null)
                {
                    m_projector = new ProjectorWrap(m_device);
                }
            }

            return true;
        }

        /// <summary>
        /// Sends one ICMP echo with a 32-byte ASCII payload and a 120 millisecond timeout. The host
        /// is the communicator location text before its first colon.
        /// </summary>
        private IPStatus pingDevice()
        {
            Ping pingSender = new Ping();

            PingOptions options = new PingOptions();

            options.DontFragment = true;

            string data = "aaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaa";
            byte[] buffer = Encoding.ASCII.GetBytes(data);
            int timeout = 120;

            String ip = CommunicatorLocationDes.Substring(0, CommunicatorLocationDes.IndexOf(':'));
            PingReply reply = pingSender.Send(ip, timeout, buffer, options);
            
            return reply.Status;
        }

        /// <summary>
        /// Marks the node as warming up first, so the icon changes at once. Without waiting it
        /// reports success right away; with waiting it returns false if the target state is not
        /// reached within 60.
        /// </summary>
        public virtual bool powerOn(bool waitForTransition)
        {
            PowerStatus = ControlInterfaceWrap.PowerStatusEnum.eTransitionToOn;
            OnPropertyChanged("Image");

            if (waitForTransition)
            {
                if (waitForPowerTransition(this, 60, ControlInterfaceWrap.PowerStatusEnum.ePoweredOn))
                {
                    PowerStatus = ControlInterfaceWrap.PowerStatusEnum.ePoweredOn;
                    return true;
                }
            }
            else
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Mirrors powerOn: it shows cooling down immediately and, when asked to wait, sets
        /// PoweredOff only after the device confirms it.
        /// </summary>
        public virtual bool powerOff(bool waitForTransition)
        {
            PowerStatus = ControlInterfaceWrap.PowerStatusEnum.eTransitionToOff;
            OnPropertyChanged("Image");

            if (waitForTransition)
            {
                if (waitForPowerTransition(this, 60, ControlInterfaceWrap.PowerStatusEnum.ePoweredOff))
                {
                    PowerStatus = ControlInterfaceWrap.PowerStatusEnum.ePoweredOff;
                    return true;
                }
            }
            else
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Delegates the wait to the control data. It requires the device to have a control
        /// interface, since ControlData is used without a null check.
        /// </summary>
        public static bool waitForPowerTransition(DeviceListItem device, int numberOfSeconds, ControlInterfaceWrap.PowerStatusEnum power)
        {
            return device.ControlData.waitForPowerStatus(power, numberOfSeconds);
        }

        public virtual event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// The grid is refreshed before subscribers hear of the change, and the grid refresh
        /// happens for every property name.
        /// </summary>
        void OnPropertyChanged(String propName)
        {
            if (m_deviceGrid != null)
            {
                m_deviceGrid.Refresh(); 
            }
            if(PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propName));
            }
        }

        public void addDeviceStatusUpdateListener(IDeviceStatusUpdateListener listener)
        {
            m_deviceStatusUpdateListeners.Add(listener);
        }      

        /// <summary>
        /// Recreates the list if it was never created, so listeners can be added afterwards.
        /// </summary>
        public void clearStatusUpdateListeners()
        {
            if (m_deviceStatusUpdateListeners == null)
            {
                m_deviceStatusUpdateListeners = new ArrayList();
            }
            else
            {
                m_deviceStatusUpdateListeners.Clear();
            }
        }

        /// <summary>
        /// Builds one event object and hands it to each listener in the order added, on the calling
        /// thread.
        /// </summary>
        private void fireStatusUpdateEvent(DeviceStatusChange eStatusChange)
        {
            DeviceStatusUpdateEvent statusEvent = new DeviceStatusUpdateEvent(this, eStatusChange);

            IEnumerator it = m_deviceStatusUpdateListeners.GetEnumerator();
            while (it.MoveNext()) 
            {
                IDeviceStatusUpdateListener listener = (IDeviceStatusUpdateListener) it.Current;
                listener.deviceStatusUpdated(statusEvent);
            }
        }

        public override int GetHashCode()
        {
            return m_GUID.GetHashCode();
        }

        /// <summary>
        /// Two nodes are equal when they share a GUID, which happens only between an item and its
        /// copies. Comparisons with other types fall back to TreeNode's equality.
        /// </summary>
        public override bool Equals(Object obj)
        {
            DeviceListItem item = obj as DeviceListItem;
            if (item == null)
            {
                return base.Equals(obj);
            }
            else
            {
                return this.m_GUID == item.m_GUID;
            }
        }

        public GamutWrap DefaultGamut
        {
            get { return m_gamut; }
            set { m_gamut = value; }
        }

        public GamutWrap LastGamut
        { 
            get { return m_gamutBackup; }
            set { m_gamutBackup = value; }
        }

        public int CurrentImageContrast
        {
            get { return m_currentImageContrast; }
            set { m_currentImageContrast = value;}
        }

        public int CurrentImageBrightness
        {
            get { return m_currentImageBrightness; }
            set { m_currentImageBrightness = value;}
        }

        public int CurrentImageGamma
        {
            get { return m_currentImageGamma; }
            set { m_currentImageGamma = value;}
        }

        /// <summary>
        /// Checks only the live device's type name, case-insensitively; without a device it returns
        /// false. The other type checks follow the same rule.
        /// </summary>
        public virtual bool isMobius()
        {
            if (m_device != null)
            {
                String model = m_device.DeviceType.Name;
                return model.ToLower().Equals("mobius") || model.ToLower().Equals("m-series");
            }

            return false;
        }

        public virtual bool isSerialConnection()
        {
            if (m_device == null)
            {
                return false;
            }

            return m_device.Communicator.TypeDes.ToLower().Equals("serial");
        }

        public virtual bool isWild()
        {
            if (m_device != null)
            {
                String model = m_device.DeviceType.Name;
                return model.ToLower().Equals("wild");
            }
            
            return false;
        }

        public virtual bool isKomodo()
        {
            if (m_device != null)
            {
                return m_device.DeviceType.Name.Equals("KOMODO", StringComparison.InvariantCultureIgnoreCase);
            }

            return false;
        }

        /// <summary>
        /// Unlike the other type checks, this one also falls back to the template's type and then
        /// to the configuration's type string.
        /// </summary>
        public virtual bool isTalvato()
        {
            if (m_device != null)
            {
                return m_device.DeviceType.Name.Equals("TALVATO", StringComparison.InvariantCultureIgnoreCase);
            }

            if (m_deviceTemplate != null)
            {
                return m_deviceTemplate.DeviceType.Name.Equals("TALVATO", StringComparison.InvariantCultureIgnoreCase);
            }

            if (m_deviceConfig != null)
            {
                return m_deviceConfig.Type.Equals("TALVATO", StringComparison.InvariantCultureIgnoreCase);
            }

            return false;
        }

        public virtual bool isHitachi()
        {
            if (m_device != null)
            {
                return m_device.DeviceType.Name.Equals("HITACHI", StringComparison.InvariantCultureIgnoreCase);
            }

            return false;
        }

        /// <summary>
        /// A true result is cached until forceRefresh is passed. A false result is never cached,
        /// because a false m_isAlive forces a new probe on the next call.
        /// </summary>
        public virtual bool isAlive(bool forceRefresh)
        {
            if (m_device == null)
            {
                m_isAlive = false;
                m_isAliveInitialized = false;
                return false;
            }

            if ((forceRefresh || !m_isAliveInitialized) || !m_isAlive)
            {
                m_isAlive = m_device.isAlive();
                m_isAliveInitialized = true;
            }

            return m_isAlive;
        }

        /// <summary>
        /// Applies only to KOMODO devices and is computed once. The leading digits and first dot
        /// after a "v" prefix are parsed, so "v1.7" and "v1.7.2" give 1.7 and return true, and
        /// "v2.0b" gives 2.0 and returns false.
        /// </summary>
        public bool requiresXYSatRecalc()
        {
            if (!isKomodo())
            {
                return false;
            }

            if (m_requiresXYSatRecalcInit)
            {
                return m_requiresXYSatRecalc;
            }

            String appVersion = Device.getVersion();
            // A version without the "v" prefix, or with no digits after it, leaves the result
            // false but still marks it as computed.
            if ((appVersion != "") && appVersion.StartsWith("v"))
            {
                String ver = "";
                for (int i = 1; i < appVersion.Length; i++)
                {
                    if (!Char.IsDigit(appVersion[i]) && ((appVersion[i] != '.') || ver.Contains(".")))
                    {
                        break;
                    }

                    ver = ver + appVersion[i];
                }

                if (ver.Length > 0)
                {
                    double version = Convert.ToDouble(ver, CultureInfo.InvariantCulture);
                    m_requiresXYSatRecalc = (version < 1.8);
                }
            }

            m_requiresXYSatRecalcInit = true;

            return m_requiresXYSatRecalc;
        }

        public bool IsRemoved
        {
            get { return m_removed; }
            set { m_removed = value; }
        }

        /// <summary>
        /// Forces the cached power value to -1 so checkPowerStatus sees a disconnected device and
        /// PowerStatus maps it to eUnknown. It then updates listeners, the icon and the tooltip the
        /// same way a polled change would.
        /// </summary>
        public void setCommunicationError()
        {
            ControlData.Power.setInitialValue(-1);
            StatusData.deviceDisconnected();
            fireStatusUpdateEvent(DeviceStatusChange.ePowerStatus);
            OnPropertyChanged("Image");
            updateToolTipText();
        }

        /// <summary>
        /// Raises a property change for EditToolTip so bound tooltips re-read it, and the grid is
        /// refreshed as well.
        /// </summary>
        public void ToolTipTextChanged()
        {
            OnPropertyChanged("EditToolTip");
        }

        /// <summary>
        /// Hands the device back to the manager and drops the projector wrapper and cached data
        /// objects built on it; a template-backed node reconnects on the next access to Device.
        /// </summary>
        public void ReleaseDevice()
        {
            if (m_device != null)
            {
                DeviceManagerWrap.getInstance().releaseDevice(m_device);
                m_device = null;
                m_projector = null;
                m_colorData = null;
                m_controlData = null;
                m_lensData = null;
                m_imageData = null;
                m_gammaData = null;
                m_lampData = null;
                m_pipData = null;
                m_statusData = null;
                m_testPatternData = null;
            }
        }
    }
}
