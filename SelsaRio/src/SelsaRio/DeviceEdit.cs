/*
 * Main editing window: it holds the device tree, the device view and the ribbon controls, and owns
 * the power-polling timer, the device monitor and the recent-files list. Loading, adding,
 * removing, saving and the new-layout actions are queued through ControlEventManager or run on
 * worker threads. Every helper that touches controls therefore checks InvokeRequired and marshals
 * itself onto the UI thread. m_refreshLock is shared by refreshHandler and the new/open paths, so
 * a polling pass finishes before the layout is torn down. m_lastLayoutConfig tracks the current
 * file and its Dirty flag, which drives the unsaved-changes prompts. Tree selection flows from
 * TreeViewMS through treeNodeMSUpdated to each DeviceListItem, and comes back through
 * deviceStatusUpdated as queued add or remove events for the device view.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Net.NetworkInformation;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using ComponentFactory.Krypton.Ribbon;
using System.Collections.Specialized;
using SelsaRio.Config;
using DeviceManagerSDKWrap;
using SelsaRio.Forms;

namespace SelsaRio
{
    public partial class DeviceEdit : Form, IDeviceStatusUpdateListener, TreeViewMS.TreeNodeMSListener
    {
        #region Constructor

        /// <summary>
        /// Each device adds this much to the polling floor in checkAndUpdatePollingRate. It is also
        /// the rate restored by a new layout. For example, 8 devices give a floor of 80.
        /// </summary>
        private const int MIN_POLLING_RATE = 10;
        /// <summary>
        /// Window messages handled in WndProc: after the base handling, a height that grew by
        /// exactly 20 is shrunk back.
        /// </summary>
        private const int WM_WINDOWPOSCHANGED = 0x0047;
        private const int WM_POWER = 0x0048;

        /// <summary>
        /// Parameterless delegate used to wrap the lambdas passed to Invoke, since Invoke needs a
        /// concrete delegate type.
        /// </summary>
        private delegate void DummyDelegate();

        /// <summary>
        /// Empty means no startup file; DeviceEdit_Shown only starts a background load when this is
        /// non-empty.
        /// </summary>
        private string m_startupConfigFile = string.Empty;

        public DeviceEdit()
        {
            // Designer controls must exist before anything below touches the ribbon slots, the
            // tree or the image list.
            InitializeComponent();

            // Registers this form with ControlEventManager and starts it before any handler can
            // queue events, including the polling timer started at the end.
            SelsaRio.Forms.ControlEventManager.setControl(this);
            SelsaRio.Forms.ControlEventManager.Start();
            m_formHeader.MaximizeOnHeaderDoubleClick = false;
            MaximizeBox = false;
            TopLevel = true;

            // The callback forwards monitored power changes to ControlEventManager as power-status
            // events; the 5 is passed through as given.
            m_deviceMonitorManager = new DeviceMonitorManager(5, devicePowerMonitorCallback);
            m_deviceGrid = new DeviceGrid();

            // Create the UI areas
            m_channelControl = new SelsaRio.Forms.Ribbon.Channel();
            // Each ribbon custom-control slot was left null by the designer and is filled here
            // with the matching control, then made visible.
            kryptonRibbonCustomChannel.CustomControl = m_channelControl;
            kryptonRibbonCustomChannel.CustomControl.Visible = true;

            m_preferencesControl = new SelsaRio.Forms.Ribbon.Preferences();
            kryptonRibbonCustomPreferences.CustomControl = m_preferencesControl;
            kryptonRibbonCustomPreferences.CustomControl.Visible = true;

            m_ribbonLayoutOptions = new SelsaRio.Forms.Ribbon.LayoutOptions();
            kryptonRibbonCustomLayoutOptions.CustomControl = m_ribbonLayoutOptions;
            kryptonRibbonCustomLayoutOptions.CustomControl.Visible = true;

            // Search and the add-devices button share one handler, while ManualItem opens the
            // manual entry dialog. PollNow queues refreshHandler.
            m_ribbonLayoutOptions.AddDevicesButton.Click += new EventHandler(AddDevicesButton_Click);
            m_ribbonLayoutOptions.PollingRate.ValueChanged += new EventHandler(RibbonLayoutOptions_PollingRate_ValueChanged);
            m_ribbonLayoutOptions.SearchItem.Click += new EventHandler(AddDevicesButton_Click);
            m_ribbonLayoutOptions.ManualItem.Click += new EventHandler(ManualAddButton_Click);
            m_ribbonLayoutOptions.PollNowButton.Click += new EventHandler(PollNowButton_Click);
            m_ribbonLayoutOptions.enableControls(true);

            m_ribbonControlControls = new SelsaRio.Forms.Ribbon.Control();
            kryptonRibbonCustomControl.CustomControl = m_ribbonControlControls;
            kryptonRibbonCustomControl.CustomControl.Visible = true;
            // Lets the device view's PIP control drive the same Control ribbon instance that is
            // hosted in the ribbon.
            this.deviceViewControl.PIPControl.ControlRibbonControl = m_ribbonControlControls;

            // PowerButtons receives the device view, and AppLaunch receives the tree, so they work
            // on whatever those controls hold.
            m_ribbonPowerButtons = new SelsaRio.Forms.Ribbon.PowerButtons(deviceViewControl);
            kryptonRibbonCustomPowerButtons.CustomControl = m_ribbonPowerButtons;
            kryptonRibbonCustomPowerButtons.CustomControl.Visible = true;

            m_ribbonLaunchControl = new SelsaRio.Forms.Ribbon.AppLaunch(deviceTreeView);
            kryptonRibbonCustomLaunch.CustomControl = m_ribbonLaunchControl;
            kryptonRibbonCustomLaunch.CustomControl.Visible = true;

            // Registers every ribbon control with the device view under a fixed key, after which
            // the view's controls start fully disabled.
            deviceViewControl.addTab("ChannelControl", m_channelControl);
            deviceViewControl.addTab("PreferencesControl", m_preferencesControl);
            deviceViewControl.addTab("PowerRibbonButtons", m_ribbonPowerButtons);
            deviceViewControl.addTab("ControlRibbonButtons", m_ribbonControlControls);
            deviceViewControl.addTab("LayoutOptions", m_ribbonLayoutOptions);
            deviceViewControl.addTab("AppLaunchControl", m_ribbonLaunchControl);
            deviceViewControl.enableControls(false, false);

            // Load PowerTool recent files list
            LoadRecentConfigFileList();
            UpdateRibbonRecentFileList();

            // The timer calls refreshHandler; it is only started once the lock and the root node
            // exist.
            m_periodicRefreshTimer = new SelsaRio.Timers.PeriodicRefreshTimer(refreshHandler);
            deviceViewControl.DeviceMonitorManager = m_deviceMonitorManager;
            // This form becomes a TreeNodeMSListener, so multi-select changes arrive in
            // treeNodeMSUpdated, treeSelectionDone and the right-click and delete callbacks.
            deviceTreeView.addUpdateListener(this);

            // Status icons take indices 0, 1 and 2 in load order. The paths are relative to the
            // current directory, and Image.FromFile throws if a file is absent, which aborts
            // construction.
            m_statusImageList.Images.Add(Image.FromFile("images/PoweredUnknown.png"));
            m_statusImageList.Images.Add(Image.FromFile("images/PoweredOn.png"));
            m_statusImageList.Images.Add(Image.FromFile("images/PoweredOff.png"));

            // The root node is the single top-level node. Nodes[0] refers to it everywhere, and
            // devices and groups are always added beneath it.
            TreeNode root = new TreeNode("All Projectors");
            // Group-style nodes use the index equal to the icon count, 3 with three icons loaded,
            // which keeps them apart from the 0 to 2 status indices.
            root.ImageIndex = m_statusImageList.Images.Count;
            root.SelectedImageIndex = m_statusImageList.Images.Count;

            deviceTreeView.Nodes.Add(root);

            // Starts with an empty, non-null layout, so Save prompts for a file name until one is
            // chosen.
            m_lastLayoutConfig = new LayoutConfig();
            // The lock must exist before the timer starts, because refreshHandler and the new/open
            // workers lock on it.
            m_refreshLock = new object();

            m_periodicRefreshTimer.start();
        }

        /// <summary>
        /// Chains to the default constructor and only records the path. The load itself waits for
        /// DeviceEdit_Shown, so the window is visible before the progress dialog and any alerts
        /// appear.
        /// </summary>
        public DeviceEdit(string configFile)
            : this()
        {
            System.Diagnostics.Trace.WriteLine("DeviceEdit - loading configuration file: " + configFile);
            m_startupConfigFile = configFile;
        }

        #endregion

        /// <summary>
        /// Runs on the BackgroundWorker thread started by DeviceEdit_Shown. A configuration counts
        /// only when it is non-null and the reader reports SUCCESS.
        /// </summary>
        private void loadConfigWorker_DoWork(Object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            LayoutConfigReader reader = new LayoutConfigReader();
            LayoutConfig config = reader.Read(e.Argument as String);

            if (config != null && reader.LastReadResult == LayoutConfigReader.ReadResults.SUCCESS)
            {
                // Existing devices are cleared from the view before loadConfig rebuilds the tree
                // from the file.
                deviceViewControl.removeAllDevices();

                System.Diagnostics.Trace.WriteLine("Loading configuration in background thread.");
                loadConfig(config);

                // loadConfig already closed the dialog, so this call finds it null and does
                // nothing; it only matters if loadConfig returned early.
                hideLoadingConfigProgressDialog();

                // Re-enable the configuration menu after loading completes
                enableControl(kryptonRibbon, true, true);
            }
            else
            {
                hideLoadingConfigProgressDialog();

                // Re-enable the configuration menu after loading completes
                enableControl(kryptonRibbon, true, true);

                // The alert is shown modally from the worker thread with no owner, so it is not
                // tied to the main window.
                DeviceAlertForm alertForm = new DeviceAlertForm("Configuration File Not Found",
                                                        "Configuration file " + e.Argument.ToString() +
                                                        "\r\ncould not be found.", DeviceAlertForm.AlertType.eError);
                alertForm.ShowDialog();
            }
        }

        /// <summary>
        /// Rebuilds the tree and monitoring from a parsed layout. It is called from worker or
        /// queued threads, so every UI step below goes through a marshalling helper. The polling
        /// timer is stopped for the whole rebuild, so no refresh pass walks a half-built tree.
        /// </summary>
        public void loadConfig(LayoutConfig config)
        {
            // This does nothing if a loading dialog is already open, such as the one
            // DeviceEdit_Shown opened.
            this.showLoadingConfigProgressDialog("Loading Configuration");
            // The view stays visible but disabled until the devices are in place.
            this.enableControl(deviceViewControl, true, false);

            m_periodicRefreshTimer.stop();

            // POWERTOOL files carry a group hierarchy and rebuild the tree recursively. Every
            // other file type yields a flat device list that is hung directly under the root.
            if (config.ConfigurationType == LayoutConfig.FileConfigurationType.POWERTOOL)
            {
                DeviceListItemNode root = createDeviceListFromConfig(config.RootNode);
                updateUIFromConfig(config, root);
            }
            else
            {

                ObservableCollection<DeviceListItem> deviceList = createDeviceListFromConfig(config);
                updateUIFromConfig(config, deviceList);
            }

            // The file's rate is applied first, then shown in the ribbon.
            // checkAndUpdatePollingRate may then raise it to the per-device floor; for example, a
            // file rate of 30 with 5 devices becomes 60.
            m_periodicRefreshTimer.RefreshRate = config.AutoRefreshTimer;

            updatePollingRate(config.AutoRefreshTimer);
            checkAndUpdatePollingRate();

            m_periodicRefreshTimer.start();

            enableControl(deviceViewControl, true, true);

            hideLoadingConfigProgressDialog();
            ControlEventManager.addRefreshEvent(deviceViewControl);
            // Must come last, because updateUIFromConfig and updatePollingRate both set Dirty to
            // true on the config that was just adopted. A freshly opened file must not trigger the
            // unsaved-changes prompt.
            m_lastLayoutConfig.Dirty = false;
        }

        /// <summary>
        /// Gets the DeviceView control that is in use.
        /// </summary>
        public DeviceView DeviceViewControl
        {
            get
            {
                return deviceViewControl;
            }
        }

        /// <summary>
        /// Only one loading dialog exists at a time, so nested callers share it. The method
        /// re-invokes itself on the UI thread when called from a worker.
        /// </summary>
        private void showLoadingConfigProgressDialog(string title)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new DummyDelegate(
                    () =>
                    {
                        showLoadingConfigProgressDialog(title);
                    }
                ));
            }
            else
            {
                if (m_loadingDevicesProgressDialog == null)
                {
                    m_loadingDevicesProgressDialog = new SelsaRio.Forms.ProgressDialog(title);
                    m_loadingDevicesProgressDialog.Show(this);

                    // Centers the dialog on the form with integer division. For example, a form at
                    // X 100 and 993 wide with a 300-wide dialog gives 100 + 496 - 150 = 446.
                    int x = this.Location.X + this.Size.Width / 2 - m_loadingDevicesProgressDialog.Size.Width / 2;
                    int y = this.Location.Y + this.Size.Height / 2 - m_loadingDevicesProgressDialog.Size.Height / 2;
                    m_loadingDevicesProgressDialog.Location = new System.Drawing.Point(x, y);
                }
            }
        }

        /// <summary>
        /// The null check comes before marshalling, so a second hide from another path costs
        /// nothing. Clearing the field allows the next show to create a fresh dialog.
        /// </summary>
        private void hideLoadingConfigProgressDialog()
        {
            if (m_loadingDevicesProgressDialog != null)
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new DummyDelegate(
                        () =>
                        {
                            hideLoadingConfigProgressDialog();
                        }
                    ));
                }
                else
                {
                    m_loadingDevicesProgressDialog.CloseDialog();
                    m_loadingDevicesProgressDialog = null;
                }
            }
        }

        /// <summary>
        /// Reacts only to removals from the device collections built in this form. It drops each
        /// removed device from the view and releases it, then refreshes the buttons or falls back
        /// to a new layout. Additions are ignored.
        /// </summary>
        private void deviceList_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (e.OldItems != null)
            {
                foreach (DeviceListItem oldDevice in e.OldItems)
                {
                    deviceViewControl.removeDevice(oldDevice);
                    oldDevice.ReleaseDevice();
                }

                if (deviceTreeView.Nodes.Count > 0)
                {
                    updateDeviceSelectButtons();
                }
                else
                {
                    configNew_Click(this, null);
                }
            }
        }

        /// <summary>
        /// Attaches a flat device list under the root on the UI thread. It then resets the device
        /// monitor and starts the transition devices again, so monitoring follows the new set.
        /// </summary>
        private void updateUIFromConfig(LayoutConfig config, ObservableCollection<DeviceListItem> deviceList)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new DummyDelegate(
                    () =>
                    {
                        updateUIFromConfig(config, deviceList);
                    }
                ));

            }
            else
            {
                foreach (DeviceListItem device in deviceList)
                {
                    // The icon index is set from the item's power state before the node is added,
                    // so it shows the right icon at once.
                    device.setImageIndex();
                    deviceTreeView.Nodes[0].Nodes.Add(device);
                }

                m_deviceMonitorManager.reset();
                m_deviceMonitorManager.startTransitionDevices();
                updateDeviceSelectButtons();

                // Adopts the loaded config as the current file and moves its name to the front of
                // the recent list.
                m_lastLayoutConfig = config;
                addFileToRecentDocumentsList(config.FileName);
            }
        }

        /// <summary>
        /// Tree-structured version of the previous method. It mirrors the parsed DeviceListItemNode
        /// hierarchy under the root, then resets monitoring the same way.
        /// </summary>
        private void updateUIFromConfig(LayoutConfig config, DeviceListItemNode cRootNode)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new DummyDelegate(
                    () =>
                    {
                        updateUIFromConfig(config, cRootNode);
                    }
                ));
            }
            else
            {
                recursiveAddNode(deviceTreeView.Nodes[0], cRootNode);

                m_deviceMonitorManager.reset();
                m_deviceMonitorManager.startTransitionDevices();
                updateDeviceSelectButtons();

                m_lastLayoutConfig = config;

                // Expanding only when there is content avoids expanding an empty root.
                if (cRootNode.children.Count > 0)
                {
                    deviceTreeView.ExpandAll();
                }

                addFileToRecentDocumentsList(config.FileName);
                if (m_lastLayoutConfig != null)
                {
                    // loadConfig clears this again at its end. This flag only matters when the
                    // method is called outside loadConfig.
                    m_lastLayoutConfig.Dirty = true;
                }
            }
        }

        /// <summary>
        /// Depth-first copy of the intermediate node tree into TreeNodes. Entries without a
        /// listItem become group nodes and are recursed into. Entries with a listItem are added as
        /// device nodes, in the same order as in the file.
        /// </summary>
        private void recursiveAddNode(TreeNode treeNode, DeviceListItemNode node)
        {
            TreeNode intNode;

            foreach (DeviceListItemNode dliNode in node.children)
            {
                if (dliNode.listItem == null)
                {
                    intNode = new TreeNode(dliNode.name);
                    intNode.ImageIndex = m_statusImageList.Images.Count;
                    intNode.SelectedImageIndex = m_statusImageList.Images.Count;

                    treeNode.Nodes.Add(intNode);
                    recursiveAddNode(intNode, dliNode);
                }
                else
                {
                    dliNode.listItem.setImageIndex();
                    // The tree's duplicate-name check runs before insertion, against the nodes
                    // already placed.
                    deviceTreeView.checkForDuplicateName(dliNode.listItem);
                    treeNode.Nodes.Add(dliNode.listItem);
                }
            }
        }

        /// <summary>
        /// Reads the per-user Recent Documents registry key through Nini with a flattened mapping.
        /// It reads NumFiles, then File0 up to File(NumFiles-1). Missing or null entries are
        /// skipped one by one. A missing key or value makes the outer catch leave the list empty
        /// rather than fail startup.
        /// </summary>
        public void LoadRecentConfigFileList()
        {
            m_recentConfigFiles = new List<string>();

            try
            {
                Nini.Config.RegistryConfigSource source = new Nini.Config.RegistryConfigSource();
                source.AddMapping(Microsoft.Win32.Registry.CurrentUser, @"Software\Zenrolio\PowerTool\Recent Documents", Nini.Config.RegistryRecurse.Flattened);

                int numFiles = source.Configs["Recent Documents"].GetInt("NumFiles");
                for (int fileNum = 0; fileNum < numFiles; fileNum++)
                {
                    try
                    {
                        string file = source.Configs["Recent Documents"].GetString("File" + fileNum);
                        if (file != null)
                        {
                            m_recentConfigFiles.Add(file);
                        }
                    }
                    catch
                    { }
                }
            }
            catch {}
        }

        /// <summary>
        /// Writes the recent list back to the same registry key. It runs on form close, after the
        /// save prompt. Any Nini failure is swallowed, so a failed write never blocks closing.
        /// </summary>
        public void SaveRecentConfigFileList()
        {
            if (m_recentConfigFiles != null)
            {
                // Write values to registry
                Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@"Software\Zenrolio\PowerTool\Recent Documents");
                // CreateSubKey makes sure the key exists before Nini maps it. The returned handle
                // is closed at once because only the key's existence is needed.
                if (key != null)
                {
                    key.Close();

                    try
                    {
                        Nini.Config.RegistryConfigSource source = new Nini.Config.RegistryConfigSource();
                        source.AddMapping(Microsoft.Win32.Registry.CurrentUser, @"Software\Zenrolio\PowerTool\Recent Documents", Nini.Config.RegistryRecurse.Flattened);
                        source.Configs["Recent Documents"].Set("NumFiles", m_recentConfigFiles.Count);
                        // NumFiles stores the whole list count, while the loop writes at most 10
                        // File entries, bounded by MIN_POLLING_RATE.
                        for (int i = 0; i < m_recentConfigFiles.Count && i < MIN_POLLING_RATE; i++)
                        {
                            source.Configs["Recent Documents"].Set("File" + i.ToString(), m_recentConfigFiles[i]);
                        }

                        source.Save();
                    }
                    catch {}
                }
            }
        }

        /// <summary>
        /// Moves a name to the front and removes any earlier copy, so there are no duplicates. For
        /// example, [a, b, c] plus b gives [b, a, c]. The ribbon menu is then rebuilt.
        /// </summary>
        public void addFileToRecentDocumentsList(string fileName)
        {
            m_recentConfigFiles.Remove(fileName);
            m_recentConfigFiles.Insert(0, fileName);
            UpdateRibbonRecentFileList();
        }

        /// <summary>
        /// Rebuilds the ribbon's recent documents from scratch in list order. Clearing first stops
        /// entries and their Click handlers from piling up on each call.
        /// </summary>
        public void UpdateRibbonRecentFileList()
        {
            // Remove existing items first
            kryptonRibbon.RibbonAppButton.AppButtonRecentDocs.Clear();

            // Add all recent files to the menu
            foreach (string f in m_recentConfigFiles)
            {
                RibbonRecentDoc doc = new RibbonRecentDoc(f);
                doc.Click += new EventHandler(recentDoc_Click);
                kryptonRibbon.RibbonAppButton.AppButtonRecentDocs.Add(doc);
            }
        }

        /// <summary>
        /// The click only queues work, so the file read and device creation run through
        /// ControlEventManager instead of blocking the ribbon.
        /// </summary>
        private void recentDoc_Click(object sender, EventArgs e)
        {
            ControlEventManager.addButtonClickedEvent(recentDoc_Click_ThreadedHandler, null, sender, e);
        }

        /// <summary>
        /// Clears the view, the selection and the root's children before reading the chosen file.
        /// The tree clear is marshalled because this handler can run off the UI thread. A null read
        /// result shows a not-found alert, and any other result goes to loadConfig.
        /// </summary>
        private void recentDoc_Click_ThreadedHandler(Object sender, EventArgs e)
        {
           RibbonRecentDoc recentDoc = sender as RibbonRecentDoc;
            if (recentDoc != null)
            {
                deviceViewControl.removeAllDevices();

                deviceTreeView.SelectedNodes.Clear();
                if (this.InvokeRequired)
                {
                    this.Invoke(new DummyDelegate(
                        () =>
                        {
                            deviceTreeView.Nodes[0].Nodes.Clear();
                        }
                    ));
                }
                else
                {
                    deviceTreeView.Nodes[0].Nodes.Clear();
                }
                LayoutConfigReader reader = new LayoutConfigReader();
                LayoutConfig config = reader.Read(recentDoc.FileName);

                if (config != null)
                {
                    loadConfig(config);
                }
                else
                {
                    this.Invoke(new DummyDelegate(
                        () =>
                        {
                            DeviceAlertForm alertForm = new DeviceAlertForm("Unable to load configuration file.",
                                                                            "Configuration file " + recentDoc.FileName + " not found.",
                                                                            DeviceAlertForm.AlertType.eError);
                            alertForm.ShowDialog(this);
                        }
                    ));
                }
            }
        }

        /// <summary>
        /// Builds device items for a flat layout. It first empties the SDK's device set. Then two
        /// passes run: the first pings each Ethernet device and asks about unreachable ones, and
        /// the second creates items for every device not declined. Each kept item is registered
        /// with the device monitor. The returned collection already has the CollectionChanged hook,
        /// so later removals release devices.
        /// </summary>
        private ObservableCollection<DeviceListItem> createDeviceListFromConfig(LayoutConfig config)
        {
            DeviceManagerSDKWrap.DeviceManagerWrap.getInstance().removeAllDevices();
            ObservableCollection<DeviceConfig> deviceConfig = config.DeviceConfigList;
            ObservableCollection<DeviceListItem> retValue = new ObservableCollection<DeviceListItem>();
            retValue.CollectionChanged += deviceList_CollectionChanged;

            if (deviceConfig != null)
            {
                //See if there are any devices that are not responding. If so, add a warning
                //  message and ask the user if they want to continue.
                List<DeviceConfig> removeDevice = new List<DeviceConfig>();
                foreach (DeviceConfig device in deviceConfig)
                {
                    if (device.ConnectionType.Type == DeviceConfig.Connection.ConnectionType.ETHERNET)
                    {
                        DeviceConfig.EthernetConnection etherConnection = device.ConnectionType as DeviceConfig.EthernetConnection;

                        if (etherConnection != null)
                        {
                            try
                            {
                                // Pings with a 120 ms timeout, DontFragment set and the 32 ASCII
                                // bytes of the data string as payload. Any status other than
                                // Success asks the user whether to keep the device.
                                Ping pingSender = new Ping();
                                PingOptions options = new PingOptions();

                                // Use the default Ttl value which is 128,
                                // but change the fragmentation behavior.
                                options.DontFragment = true;
                                string data = "aaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaa";
                                byte[] buffer = System.Text.Encoding.ASCII.GetBytes(data);
                                int timeout = 120;

                                PingReply reply = pingSender.Send(etherConnection.Address, timeout, buffer, options);

                                if (reply.Status != IPStatus.Success)
                                {
                                    DeviceAlertForm form = new DeviceAlertForm("Device Unreachable",
                                                "Projector with IP address " + etherConnection.Address + " is unreachable.\r\nContinue to load this device?",
                                                DeviceAlertForm.AlertType.eQuery);

                                    using (form)
                                    {
                                        DialogResult result = form.ShowDialog();

                                        if (result != DialogResult.Yes)
                                        {
                                            // Declined devices are collected and skipped in the
                                            // second pass. Ping exceptions fall into the empty
                                            // catch, so such devices are kept.
                                            removeDevice.Add(device);
                                        }
                                    }
                                }
                            }
                            catch { }
                        }
                    }
                }

                foreach (DeviceConfig device in deviceConfig)
                {
                    if (!removeDevice.Contains(device))
                    {
                        try
                        {
                            DeviceWrap wrap = null;
                            bool invalidPassword = false;

                            try
                            {
                                // The SDK builds the device from its stored XML. A wrong password
                                // is reported by exception and remembered, so handleBadProjector
                                // can pick the matching message.
                                wrap = DeviceManagerWrap.getInstance().addDevice(device.Xml);
                            }
                            catch (DevicePwordInvalidException)
                            {
                                invalidPassword = true;
                            }

                            DeviceListItem deviceListItem = null;
                            if (wrap != null)
                            {
                                deviceListItem = new DeviceListItem(wrap, device);
                            }
                            else
                            {
                                // Without an SDK device, the item is built from the config alone
                                // so it still appears in the tree. The false argument lets the
                                // error dialog show.
                                handleBadProjector(false, device, out deviceListItem, invalidPassword);
                            }

                            //Add refreshPanel Handler with this control
                            deviceListItem.clearStatusUpdateListeners();
                            deviceListItem.addDeviceStatusUpdateListener(this);
                            deviceListItem.CheckProjectorPower = true;
                            deviceListItem.checkPowerStatus(false);

                            deviceListItem.DeviceGrid = m_deviceGrid;
                            m_deviceMonitorManager.addDevice(deviceListItem, false);
                            retValue.Add(deviceListItem);
                        }
                        catch { }
                    }
                }
            }

            return retValue;
        }

        /// <summary>
        /// Entry point for hierarchical layouts. It empties the SDK's device set and then walks the
        /// DeviceNode tree into a parallel DeviceListItemNode tree. A root without children yields
        /// an empty root node.
        /// </summary>
        private DeviceListItemNode createDeviceListFromConfig(DeviceNode root)
        {
            DeviceManagerSDKWrap.DeviceManagerWrap.getInstance().removeAllDevices();
            DeviceListItemNode cRootNode = new DeviceListItemNode();

            if (root.children != null)
            {
                parseDeviceNode(root, cRootNode);
            
            }
            return cRootNode;
        }

        /// <summary>
        /// Recursively mirrors dNode's children into liNode. Groups keep their name and recurse.
        /// Device nodes are pinged, then created through the SDK, and the resulting item is
        /// attached to the matching intermediate node.
        /// </summary>
        private void parseDeviceNode(DeviceNode dNode, DeviceListItemNode liNode)
        {
            foreach (DeviceNode n in dNode.children)
            {
                DeviceListItemNode lin = new DeviceListItemNode();
                // The intermediate node is added before the device is built, so declining an
                // unreachable device must remove it again below.
                liNode.children.Add(lin);

                if (n.device == null)
                {
                    lin.name = n.name;

                    parseDeviceNode(n, lin);

                }
                else
                {
                    bool skipAddDevice = false;

                    if (n.device.ConnectionType.Type == DeviceConfig.Connection.ConnectionType.ETHERNET)
                    {
                        DeviceConfig.EthernetConnection etherConnection = n.device.ConnectionType as DeviceConfig.EthernetConnection;

                        if (etherConnection != null)
                        {
                            try
                            {
                                Ping pingSender = new Ping();
                                PingOptions options = new PingOptions();

                                // Use the default Ttl value which is 128,
                                // but change the fragmentation behavior.
                                options.DontFragment = true;
                                string data = "aaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaa";
                                byte[] buffer = System.Text.Encoding.ASCII.GetBytes(data);
                                int timeout = 120;

                                PingReply reply = pingSender.Send(etherConnection.Address, timeout, buffer, options);

                                if (reply.Status != IPStatus.Success)
                                {
                                    DeviceAlertForm form = new DeviceAlertForm("Device Unreachable",
                                                "Projector with IP address " + etherConnection.Address + " is unreachable.\r\nContinue to load this device?",
                                                DeviceAlertForm.AlertType.eQuery);

                                    using (form)
                                    {
                                        DialogResult result = form.ShowDialog();

                                        if (result != DialogResult.Yes)
                                        {
                                            // Declining removes the placeholder and moves straight
                                            // to the next sibling, so the device never reaches the
                                            // SDK or the monitor.
                                            liNode.children.Remove(lin);
                                            continue;
                                        }
                                        else
                                        {
                                            // Accepting an unreachable device skips the SDK add
                                            // and the error dialog. handleBadProjector then builds
                                            // a config-only item.
                                            skipAddDevice = true;
                                        }
                                    }
                                }
                            }
                            catch(Exception) {}
                        }
                    }

                    DeviceWrap wrap = null;
                    bool invalidPassword = false;
                    try
                    {
                        if (!skipAddDevice)
                        {
                            wrap = DeviceManagerWrap.getInstance().addDevice(n.device.Xml);
                        }
                    }
                    catch (DevicePwordInvalidException)
                    {
                        // A wrong password is recorded for the message, and other SDK errors are
                        // ignored. In both cases wrap stays null.
                        invalidPassword = true;
                    }
                    catch(Exception) {}

                    try
                    {
                        DeviceListItem deviceListItem = null;
                        
                        if (wrap != null)
                        {
                            deviceListItem = new DeviceListItem(wrap, n.device);                            
                        }
                        else
                        {
                            handleBadProjector(skipAddDevice, n.device, out deviceListItem, invalidPassword);       
                        }

                        //Add refreshPanel Handler with this control
                        if (deviceListItem != null)
                        {
                            deviceListItem.clearStatusUpdateListeners();
                            deviceListItem.addDeviceStatusUpdateListener(this);
                            deviceListItem.CheckProjectorPower = true;
                            deviceListItem.checkPowerStatus(false);

                            m_deviceMonitorManager.addDevice(deviceListItem, false);
                            lin.listItem = deviceListItem;
                        }
                    }
                    catch { }
                }
            }
        }

        /// <summary>
        /// Always produces a DeviceListItem built from the config alone, without an SDK device, so
        /// the entry survives in the layout. The error dialog appears only for Ethernet devices
        /// when the caller did not already accept the device as unreachable. Its text depends on
        /// whether the password was rejected.
        /// </summary>
        private void handleBadProjector(bool skipAddDevice, DeviceConfig device, out DeviceListItem deviceListItem, bool passwordInvalid)
        {
            deviceListItem = null;
            deviceListItem = new DeviceListItem(device);

            if (!skipAddDevice && device.ConnectionType.Type == DeviceConfig.Connection.ConnectionType.ETHERNET)
            {
                DeviceConfig.EthernetConnection etherConnection = device.ConnectionType as DeviceConfig.EthernetConnection;
                if (etherConnection != null)
                {
                    string message;
                    if (passwordInvalid)
                    {
                        message = "Zenrolio PowerTool has located the projector at " + etherConnection.Address + " Port " + etherConnection.Port + " ID " + device.Id + ", but the password is not correct.\r\nPlease confirm the projector password, remove the projector from your configuration, and add it again with the correct password";
                    }
                    else
                    {
                        message = "Zenrolio PowerTool has located the projector at " + etherConnection.Address + " Port " + etherConnection.Port + " ID " + device.Id + ", but it is not responding to commands.\r\nPlease check your projector information, confirm that the projector is connected to the network and open the configuration file again.\r\nIf this problem recurs, remove the projector from your configuration and add it again.";
                    }

                    using (DeviceAlertForm form = new DeviceAlertForm("Zenrolio PowerTool Invalid Configuration Detected",
                                        message,
                                        DeviceAlertForm.AlertType.eError))
                    {
                        form.ShowDialog();
                    }
                }
            }
        }

        /// <summary>
        /// Keeps the custom form header in step with the window width whenever the size changes.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);

            m_formHeader.UpdateHeader();
        }

        private void listSelectionChangedCallback()
        {
        }

        /// <summary>
        /// The progress dialog is created before selectAll and closed by
        /// deviceSelectAll_ThreadedHandler once the view has taken the new selection. Invoke from
        /// the UI thread runs the lambda synchronously.
        /// </summary>
        private void btnSelectAll_Click(object sender, EventArgs e)
        {
            this.Invoke(new DummyDelegate(
                () =>
                {
                    m_selectionChangeProgressDialog = new SelsaRio.Forms.ProgressDialog("Selecting Devices", this);
                    m_selectionChangeProgressDialog.Show();
                }
            ));

            deviceTreeView.selectAll();

            // Pushing the selected nodes into the view is queued rather than done inline.
            ControlEventManager.addSelectAllEvent(deviceSelectAll_ThreadedHandler);
        }

        /// <summary>
        /// Same pairing as select-all: deviceDeselectAll_ThreadedHandler closes and disposes the
        /// dialog shown here.
        /// </summary>
        private void btnDeselectAll_Click(object sender, EventArgs e)
        {
            m_selectionChangeProgressDialog = new SelsaRio.Forms.ProgressDialog("Deselecting Devices", this);
            m_selectionChangeProgressDialog.Show();

            ControlEventManager.addDeselectAllEvent(deviceDeselectAll_ThreadedHandler);
        }

        /// <summary>
        /// refresh device panel if container has new selection or removed selection
        /// </summary>
        /// <param name="statusUpdateEvent"></param>
        public void deviceStatusUpdated(SelsaRio.DeviceStatusUpdateEvent statusUpdateEvent)
        {
            // Selection changes are turned into queued view updates, and power changes update the
            // node icon. Selection events are dropped while m_ignoreDeviceSelectionChanges is
            // true.
            switch (statusUpdateEvent.Status)
            {
                case DeviceStatusChange.eSelectionAdded:
                    if (!m_ignoreDeviceSelectionChanges)
                    {
                        deviceSelected(statusUpdateEvent.Item);
                    }
                    break;

                case DeviceStatusChange.eSelectionRemoved:
                    if (!m_ignoreDeviceSelectionChanges)
                    {
                        deviceUnselected(statusUpdateEvent.Item);
                    }
                    break;

                case DeviceStatusChange.ePowerStatus:
                    devicePowerChange(statusUpdateEvent.Item);
                    break;
            }
        }

        /// <summary>
        /// The true flag tells deviceSelectionChanged_ThreadedHandler to add the item;
        /// deviceUnselected passes false to remove it.
        /// </summary>
        private void deviceSelected(DeviceListItem item)
        {
            // Create a new event and set the event queing the new device
            SelsaRio.Forms.ControlEventManager.addSelectionChangedEvent(deviceSelectionChanged_ThreadedHandler, item, true);
        }

        private void deviceUnselected(DeviceListItem item)
        {
            // Create a new event and set the event queing the new device            
            SelsaRio.Forms.ControlEventManager.addSelectionChangedEvent(deviceSelectionChanged_ThreadedHandler, item, false); 
        }

        /// <summary>
        /// Power updates can arrive from any thread, so the icon change is marshalled to the UI
        /// thread.
        /// </summary>
        private void devicePowerChange(DeviceListItem item)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new DummyDelegate(
                    () =>
                    {
                        devicePowerChange(item);
                    }
                ));
            }
            else
            {
                item.setImageIndex();
            }
        }

        /// <summary>
        /// Added items get a power check if flagged. They enter the device view only when their
        /// status is known. An unreachable device can therefore stay selected in the tree yet be
        /// absent from the view. Removal always takes the item out of the view.
        /// </summary>
        private void deviceSelectionChanged_ThreadedHandler(DeviceListItem item, bool added)
        {
            // no matte what added or remove device panel list must refresh
            if (added)
            {
                if (item.CheckProjectorPower)
                {
                    item.checkPowerStatus(false);
                }

                if (item.PowerStatus != ControlInterfaceWrap.PowerStatusEnum.eUnknown)
                {
                    deviceViewControl.addDevice(item);
                }
                updateDeviceSelectButtons();
            }
            else
            {
                deviceViewControl.removeDevice(item);
                updateDeviceSelectButtons();
            }
        }

        /// <summary>
        /// Hands all currently selected tree nodes to the view in one call. It clears m_topNode so
        /// the move buttons disable, then closes the dialog opened by btnSelectAll_Click.
        /// </summary>
        private void deviceSelectAll_ThreadedHandler()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new DummyDelegate(
                () =>
                {
                    deviceSelectAll_ThreadedHandler();
                }
                ));
            }
            else
            {
                this.deviceViewControl.addDevices(this.deviceTreeView.SelectedNodes);
                this.m_topNode = null;
                updateDeviceSelectButtons();
                updateMoveUpDownButtons();

                m_selectionChangeProgressDialog.Close();
                m_selectionChangeProgressDialog.Dispose();
            }
        }

        /// <summary>
        /// Removes the selected nodes from the view before clearing the tree's selection, because
        /// deselecting first would leave nothing to remove.
        /// </summary>
        private void deviceDeselectAll_ThreadedHandler()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new DummyDelegate(
                    () =>
                    {
                        deviceDeselectAll_ThreadedHandler();
                    }
                ));
            }
            else
            {
                deviceViewControl.removeDevices(this.deviceTreeView.SelectedNodes);
                deviceTreeView.deselectAll();
                this.deviceTreeView.SelectedNode = null;
                m_topNode = null;
                updateDeviceSelectButtons();
                updateMoveUpDownButtons();

                m_selectionChangeProgressDialog.Close();
                m_selectionChangeProgressDialog.Dispose();
            }
        }

        /// <summary>
        /// Same removal as the false branch of deviceSelectionChanged_ThreadedHandler, without the
        /// power logic.
        /// </summary>
        private void deviceUnselected_ThreadedHandler(DeviceListItem item)
        {            
            deviceViewControl.removeDevice(item);
            updateDeviceSelectButtons();
        }

        /// <summary>
        /// Nodes[0] is the root, so the buttons depend on whether it has any children. Remove also
        /// needs at least one selected node.
        /// </summary>
        private void updateDeviceSelectButtons()
        {
            if (deviceTreeView.Nodes != null && deviceTreeView.Nodes[0].Nodes.Count > 0)
            {
                enableControl(btnSelectAll, true, true);
                enableControl(btnDeselectAll, true, true);
                enableControl(btnRemove, true, (deviceTreeView.SelectedNodes.Count > 0));
            }
            else
            {
                enableControl(btnSelectAll, true, false);
                enableControl(btnDeselectAll, true, false);
                enableControl(btnRemove, true, false);
            }
        }

        /// <summary>
        /// Marshals to the UI thread if needed, then sets visibility and enabled state together.
        /// Every caller that runs off the UI thread uses this instead of setting the properties
        /// directly.
        /// </summary>
        protected void enableControl(Control control, bool visible, bool enable)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new DummyDelegate(
                    () =>
                    {
                        enableControl(control, visible, enable);
                    }
                ));
            }
            else
            {
                control.Visible = visible;
                control.Enabled = enable;
            }
        }

        /// <summary>
        /// Maps a device's power status to an alert: standby warns, and the two transition states
        /// inform. Ready shows nothing, and any other status, including Unknown, is reported as an
        /// error.
        /// </summary>
        private void showPowerMessage(DeviceListItem item)
        {
            bool alert = false;
            string title = "Projector Power";
            string message = "";
            DeviceAlertForm.AlertType type = DeviceAlertForm.AlertType.eWarning;
            switch (item.PowerStatus)
            {
                case ControlInterfaceWrap.PowerStatusEnum.ePoweredOff:
                    alert = true;
                    type = DeviceAlertForm.AlertType.eWarning;
                    message = item.Name + " is currently off. \n\n You will be asked to power on the projector if you wish to restore.";
                    break;
                case ControlInterfaceWrap.PowerStatusEnum.eTransitionToOff:
                    alert = true;
                    type = DeviceAlertForm.AlertType.eInfo;
                    message = item.Name + " is currently cooling down. \n\n Please wait for power cycle to complete.";
                    break;
                case ControlInterfaceWrap.PowerStatusEnum.eTransitionToOn:
                    alert = true;
                    type = DeviceAlertForm.AlertType.eInfo;
                    message = item.Name + " is currently powering up. \n\n Please wait for power cycle to complete.";
                    break;
                case ControlInterfaceWrap.PowerStatusEnum.ePoweredOn:
                    break;
                default:
                    alert = true;
                    type = DeviceAlertForm.AlertType.eError;
                    message = item.Name + " power status in unknown. \n\n Please check the connection.";
                    break;
            }

            if (alert)
            {
                showDeviceAlert(title, message, type);
            }
        }

        /// <summary>
        /// The dialog is made topmost and shown on its own thread. ShowDialog runs a modal loop on
        /// that thread, so the caller returns at once.
        /// </summary>
        private void showDeviceAlert(string title, string msg, DeviceAlertForm.AlertType type)
        {
            DeviceAlertForm alertForm = new DeviceAlertForm(title, msg, type);
            alertForm.TopMost = true;

            Thread thread = new Thread(deviceAlertThread);
            object[] objArray = new object[] { this, alertForm };
            thread.Start(objArray);
        }

        /// <summary>
        /// Expects exactly an owner window and a DeviceAlertForm in a two-element array. Anything
        /// else shows nothing.
        /// </summary>
        private static void deviceAlertThread(object parameters)
        {
            object[] objs = parameters as object[];
            if ((objs != null) && (objs.Count() == 2))
            {
                IWin32Window parent = objs[0] as IWin32Window;
                DeviceAlertForm alertForm = objs[1] as DeviceAlertForm;
                if ((alertForm != null) && (parent != null))
                {
                    alertForm.ShowDialog(parent);
                }
            }
        }

        private void ribbonButtonSpecAbout_Click(object sender, EventArgs e)
        {
            using (SelsaRio.Forms.About dialog = new SelsaRio.Forms.About())
            {
                dialog.ShowDialog();
            }
        }

        private void ribbonMenuItemExit_Click(object sender, EventArgs e)
        {
            // Send close for form
            this.Close();
        }

        /// <summary>
        /// Hides the standard title bar on load; m_formHeader supplies the header instead.
        /// </summary>
        private void DeviceEdit_Load(object sender, EventArgs e)
        {
            CoreLib.Core.HideTitlebar(this);
        }

        private void DeviceEdit_SizeChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// A null or Dirty layout asks about unsaved changes. Cancel, or dismissing the box,
        /// cancels the close and returns before any shutdown step. Otherwise monitoring, the event
        /// manager and the timer stop, the recent list is saved and the SDK logger is closed.
        /// </summary>
        private void DeviceEdit_FormClosing(object sender, FormClosingEventArgs e)
        {
            // See if the current config has been changed without being saved
            if (m_lastLayoutConfig == null || m_lastLayoutConfig.Dirty == true)
            {
                DialogResult result = MessageBox.Show("Do you want to save unsaved changes?", "Unsaved Changes", MessageBoxButtons.YesNoCancel);

                switch (result)
                {
                    case DialogResult.Yes:
                        saveConfiguration();
                        break;
                    case DialogResult.No:
                        break;
                    default:
                        e.Cancel = true;
                        return;
                }
            }

            // Monitoring and the event queue stop before the timer, so no new refresh events are
            // queued during shutdown.
            m_deviceMonitorManager.stopAllDeviceMonitoring();
            ControlEventManager.Abort();
            m_periodicRefreshTimer.stop();

            // Save PowerTool recent file list
            SaveRecentConfigFileList();

            DeviceManagerSDKWrap.WrapLogger.close();
        }

        /// <summary>
        /// Starts loading the startup file only after the window is shown. The work runs on a
        /// BackgroundWorker, so the progress dialog can paint. The ribbon is disabled here, and
        /// loadConfigWorker_DoWork enables it again on both success and failure.
        /// </summary>
        private void DeviceEdit_Shown(object sender, EventArgs e)
        {
            if (m_startupConfigFile != string.Empty)
            {
                showLoadingConfigProgressDialog("Loading Configuration");

                // Disable configuration menu while loading
                enableControl(kryptonRibbon, true, false);

                System.ComponentModel.BackgroundWorker loadConfigWorker = new System.ComponentModel.BackgroundWorker();
                loadConfigWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.loadConfigWorker_DoWork);
                loadConfigWorker.RunWorkerAsync(m_startupConfigFile);
            }
        }

        /// <summary>
        /// DeviceSearch receives the devices already in the tree. On OK, the ribbon is disabled and
        /// the picked devices are queued for addDevices_BackgroundWorker, which re-enables the
        /// ribbon and closes the dialog.
        /// </summary>
        private void AddDevicesButton_Click(object sender, EventArgs e)
        {
            using (DeviceSearch deviceSearchDialog = new DeviceSearch(this.deviceTreeView.getAllDevices()))
            {
                DialogResult result = deviceSearchDialog.ShowDialog(this);
                if (result == DialogResult.OK)
                {
                    ObservableCollection<DeviceListItem> addedDevices = deviceSearchDialog.SelectedDeviceList;

                                // Disable configuration menu
                                kryptonRibbon.Enabled = false;

                                showLoadingConfigProgressDialog("Add Devices");

                                // Call Add Devices asynchronously
                                ControlEventManager.addAddDevicesEvent(addDevices_BackgroundWorker, addedDevices);
                                // Center AddDevice progress dialog in the middle of the device editor window
                                int x = this.Location.X + this.Size.Width / 2 - m_loadingDevicesProgressDialog.Size.Width / 2;
                                int y = this.Location.Y + this.Size.Height / 2 - m_loadingDevicesProgressDialog.Size.Height / 2;
                                m_loadingDevicesProgressDialog.Location = new System.Drawing.Point(x, y);
                 }
            }
        }

        /// <summary>
        /// ManualAdd gets the same add callback that search uses, so manual entries go through the
        /// same duplicate check and tree insertion.
        /// </summary>
        private void ManualAddButton_Click(object sender, EventArgs e)
        {
            ManualAdd manAdd = new ManualAdd(addDevices_BackgroundWorker, this);
            manAdd.ShowDialog(this);
        }

        private void PollNowButton_Click(object sender, EventArgs e)
        {
            // A manual poll uses the same refreshHandler as the timer, so it is also serialized by
            // m_refreshLock and skipped if a pass is already running.
            ControlEventManager.addButtonClickedEvent(refreshHandler, null, sender, e);
        }

        /// <summary>
        /// Adds devices picked by search or manual entry. The select and remove buttons are locked
        /// during the work. Duplicates by address are filtered against a snapshot taken before the
        /// loop. The new items are then put under the root, and the polling floor is recomputed for
        /// the larger count.
        /// </summary>
        private void addDevices_BackgroundWorker(ObservableCollection<DeviceListItem> addedDevices)
        {
                    enableControl(btnSelectAll, true, false);
                    enableControl(btnDeselectAll, true, false);
                    enableControl(btnRemove, true, false);

            ArrayList devices = deviceTreeView.getAllDevices();

            ObservableCollection<DeviceListItem> deviceList = new ObservableCollection<DeviceListItem>();
            // The collection gets the removal hook before items go in, matching the lists built
            // from config files.
            deviceList.CollectionChanged += new NotifyCollectionChangedEventHandler(deviceList_CollectionChanged);

            foreach (DeviceListItem device in addedDevices)
            {
                // Compares only against devices already in the tree, not against others in this
                // same batch.
                if (!deviceAlreadyExists(devices, device, this))
                {
                    if (this.InvokeRequired)
                    {
                        this.Invoke(new DummyDelegate(
                            () =>
                            {
                                // The collection is changed on the UI thread because its handler
                                // can touch controls.
                                deviceList.Add(device);
                            }
                            ));
                    }
                    else
                    {
                        deviceList.Add(device);
                    }

                    device.clearStatusUpdateListeners();
                    device.addDeviceStatusUpdateListener(this);
                    // Newly added devices are not flagged for a power check on selection, unlike
                    // devices loaded from a file.
                    device.CheckProjectorPower = false;
                    device.checkPowerStatus(false);

                    m_deviceMonitorManager.addDevice(device, false);
                }
            }
            addDevicesToConfigList(deviceList);
            checkAndUpdatePollingRate();

            hideLoadingConfigProgressDialog();

            // Re-enable configuration menu
            enableControl(kryptonRibbon, true, true);
            // Remove is re-enabled only while the view holds devices, which overrides the disabled
            // state set at the start.
            enableControl(btnRemove, true, (deviceViewControl.DeviceCount > 0));

            // The layout is marked dirty whenever devices were offered, even if every one was
            // rejected as a duplicate.
            if (addedDevices.Count > 0 && m_lastLayoutConfig != null)
            {
                m_lastLayoutConfig.Dirty = true;
            }
        }

        /// <summary>
        /// Returns true when the new device should be skipped. On the first device with the same
        /// CommunicatorLocationDes, the user is asked, and answering Yes returns false so a
        /// duplicate is added. When no address matches, it returns false without asking.
        /// </summary>
        private bool deviceAlreadyExists(ArrayList devicelistItems, DeviceListItem deviceListItem, Form parent)
        {
            bool retValue;
            foreach (DeviceListItem device in devicelistItems)
            {
                if (deviceListItem.CommunicatorLocationDes.CompareTo(device.CommunicatorLocationDes) == 0)
                {
                    bool result = true;

                    this.Invoke(new DummyDelegate(
                        () =>
                        {
                            DeviceAlertForm form = new DeviceAlertForm("Duplicate Projector", 
                                "A projector with address " + device.CommunicatorLocationDes + " already exists in this configuration.\nDo you want to add a duplicate?",
                                DeviceAlertForm.AlertType.eQuery);

                            form.ShowDialog(parent);

                            if (form.DialogResult == DialogResult.Yes)
                            {
                                result = false;
                            }
                        }
                        ));
                    retValue = result;
                    return retValue;
                }
            }
            return false;
        }

        /// <summary>
        /// Places each device under the root on the UI thread. If checkForDuplicateName leaves the
        /// Text different from the Name, the Name is overwritten with the Text so both agree.
        /// </summary>
        private void addDevicesToConfigList(ObservableCollection<DeviceListItem> deviceList)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new DummyDelegate(
                () =>
                {
                    addDevicesToConfigList(deviceList);
                }
                ));
            }
            else
            {
                foreach (DeviceListItem device in deviceList)
                {
                    device.setImageIndex();
                    deviceTreeView.checkForDuplicateName(device);
                    if (device.Name.CompareTo(device.Text) != 0)
                    {
                        device.Name = device.Text;
                    }

                    deviceTreeView.Nodes[0].Nodes.Add(device);
                }

                updateDeviceSelectButtons();
                deviceTreeView.ExpandAll();
            }
        }

        /// <summary>
        /// Asks about unsaved work first; Yes saves through the Save menu item, and Cancel aborts.
        /// The timer's rate is pushed very high so it does not fire again during teardown. The
        /// teardown itself runs on a new thread, because it waits on m_refreshLock and must not
        /// block the UI.
        /// </summary>
        private void configNew_Click(object sender, EventArgs e)
        {
            // See if current config has been saved
            if (m_lastLayoutConfig == null || m_lastLayoutConfig.Dirty == true)
            {
                DialogResult result = MessageBox.Show("Do you want to save unsaved changes?", "Unsaved Changes", MessageBoxButtons.YesNoCancel);

                switch (result)
                {
                    case DialogResult.Yes:
                        ribbonMenuItemConfigSave.PerformClick();
                        break;
                    case DialogResult.No:
                        break;
                    default:
                        return;
                }
            }

            // Stop polling thread

            m_periodicRefreshTimer.RefreshRate = 99999; //Long enough for us to shut it down.

            Thread executer = new Thread(waitForRefreshNewHandler);
            executer.Start();
        }

        /// <summary>
        /// Waits for any refresh pass holding m_refreshLock. Under the lock it stops the timer,
        /// resets monitoring and stops and restarts ControlEventManager. Then it queues the actual
        /// reset. The waiting dialog is created and closed through Invoke, because this runs on its
        /// own thread.
        /// </summary>
        private void waitForRefreshNewHandler()
        {
            this.Invoke(new DummyDelegate(
                    () =>
                    {
                        m_waitingForBackgroundEventsDialog = new ProgressDialog("Waiting for background events", this);
                        m_waitingForBackgroundEventsDialog.Show();

                    }
            ));

            lock (m_refreshLock)
            {
                m_periodicRefreshTimer.stop();
                m_deviceMonitorManager.reset();
                ControlEventManager.Stop();
                ControlEventManager.Start();
                SelsaRio.Forms.ControlEventManager.addButtonClickedEvent(configNew_Click_ThreadedHandler, null, null, null);
            }

            this.Invoke(new DummyDelegate(
                () =>
                {
                    m_waitingForBackgroundEventsDialog.CloseDialog();

                }
            ));

        }

        /// <summary>
        /// Performs the reset on the UI thread: it empties the view, the root's children and the
        /// selection, and removes every SDK device. It then restores the polling rate to
        /// MIN_POLLING_RATE and restarts the timer.
        /// </summary>
        private void configNew_Click_ThreadedHandler(Object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new DummyDelegate(
                    () =>
                    {
                        configNew_Click_ThreadedHandler(sender, e);
                    }
                ));
            }
            else
            {
                deviceViewControl.removeAllDevices();

                this.deviceTreeView.Nodes[0].Nodes.Clear();
                this.deviceTreeView.SelectedNodes.Clear();

                DeviceManagerWrap.getInstance().removeAllDevices();
                m_topNode = null;
                deviceViewControl.enableControls(false, false);

                updateDeviceSelectButtons();
                updateMoveUpDownButtons();
                // updatePollingRate marks the old config dirty before it is dropped on the next
                // line.
                updatePollingRate(MIN_POLLING_RATE);

                m_periodicRefreshTimer.start();
                // A null layout counts as unsaved in the close, new and open prompts. Save will
                // ask for a file name.
                m_lastLayoutConfig = null;
            }
        }

        /// <summary>
        /// Same unsaved-changes check as configNew_Click, then a file picker requiring an existing
        /// file. Only after a file is chosen is the timer slowed and the teardown handed to a
        /// thread.
        /// </summary>
        private void configOpen_Click(object sender, EventArgs e)
        {
            // See if current config has been saved
            if (m_lastLayoutConfig == null || m_lastLayoutConfig.Dirty == true)
            {
                DialogResult result = MessageBox.Show("Do you want to save unsaved changes?", "Unsaved Changes", MessageBoxButtons.YesNoCancel);

                switch (result)
                {
                    case DialogResult.Yes:
                        ribbonMenuItemConfigSave.PerformClick();
                        break;
                    case DialogResult.No:
                        break;
                    default:
                        return;
                }
            }

            // Display open file dialog
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "*.cpt;*.cal;*.twist|*.cpt;*.twist;*.cal";            
            openFileDialog.FilterIndex = 2;
            openFileDialog.RestoreDirectory = true;
            openFileDialog.CheckFileExists = true;
            if (openFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                // Stop polling thread

                m_periodicRefreshTimer.RefreshRate = 999999; //Long enough to shut it down.
                
                Thread executer = new Thread(waitForRefreshOpenHandler);
                executer.Start(openFileDialog.FileName);
            }
        }

        /// <summary>
        /// Same lock-and-restart sequence as waitForRefreshNewHandler. It queues the open of the
        /// chosen file instead of the reset.
        /// </summary>
        private void waitForRefreshOpenHandler(Object fileName)
        {
            this.Invoke(new DummyDelegate(
                    () =>
                    {
                        m_waitingForBackgroundEventsDialog = new ProgressDialog("Waiting for background events", this);
                        m_waitingForBackgroundEventsDialog.Show();

                    }
            ));

            lock (m_refreshLock)
            {
                m_periodicRefreshTimer.stop();
                m_deviceMonitorManager.reset();
                ControlEventManager.Stop();
                ControlEventManager.Start();
                SelsaRio.Forms.ControlEventManager.addOpenConfigEvent(configOpen_Click_ThreadedHandler, (String)fileName);
            }

            this.Invoke(new DummyDelegate(
                () =>
                {
                    m_waitingForBackgroundEventsDialog.CloseDialog();

                }
            ));
        }

        /// <summary>
        /// Reads and checks the file before clearing anything, so an invalid file leaves the
        /// current layout untouched and only shows an alert. The tree is cleared through Invoke,
        /// and loadConfig runs under a wait cursor.
        /// </summary>
        private void configOpen_Click_ThreadedHandler(String fileName)
        {
            LayoutConfigReader reader = new LayoutConfigReader();
            LayoutConfig config = reader.Read(fileName);

            if (config != null && reader.LastReadResult == LayoutConfigReader.ReadResults.SUCCESS)
            {
                deviceViewControl.removeAllDevices();

                DeviceManagerWrap.getInstance().removeAllDevices();
                m_topNode = null;
                this.Invoke(new DummyDelegate(
                        () =>
                        {
                            this.deviceTreeView.Nodes[0].Nodes.Clear();
                            this.deviceTreeView.SelectedNodes.Clear();
                        }
                    ));

                setCursor(Cursors.WaitCursor);
                loadConfig(config);
                setCursor(Cursors.Default);
            }
            else
            {
                // Show error message here.
                showAlert("Invalid Configuration", "File was not a valid configuration file.", DeviceAlertForm.AlertType.eError);
            }
        }

        /// <summary>
        /// Shows a modal alert owned by this form, marshalled to the UI thread when called from a
        /// worker.
        /// </summary>
        private void showAlert(string title, string description, DeviceAlertForm.AlertType eType)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new DummyDelegate(
                    () =>
                    {
                        showAlert(title, description, eType);
                    }
                ));
            }
            else
            {
                DeviceAlertForm alertForm = new DeviceAlertForm(title, description, eType);
                alertForm.ShowDialog(this);
            }
        }

        /// <summary>
        /// Acts only while the quick-access Save button is enabled, so the menu item and the Ctrl+S
        /// shortcut obey the same state. The save is queued.
        /// </summary>
        private void configSave_Click(object sender, EventArgs e)
        {
            if (qatSave.Enabled)
            {
                        SelsaRio.Forms.ControlEventManager.addButtonClickedEvent(configSave_Click_ThreadedHandler, null, sender, e);
            }
        }

        private void configSave_Click_ThreadedHandler(Object sender, EventArgs e)
        {
            saveConfiguration();
        }

        /// <summary>
        /// Asks for a target file on the UI thread. An empty name or a cancelled dialog ends the
        /// method. Any existing file is deleted before writing, because the dialog does not check
        /// for existence.
        /// </summary>
        private void configSaveAs_Click(object sender, EventArgs e)
        {
            // Display save file dialog
            SaveFileDialog configFileDialog = new SaveFileDialog();
            configFileDialog.Title = "Save As";
            configFileDialog.Filter = "all files (*.*)|*.*|cpt files (*.cpt)|*.cpt";            
            configFileDialog.FilterIndex = 2;
            configFileDialog.RestoreDirectory = true;
            configFileDialog.CheckFileExists = false;

            bool exit = false;

            this.Invoke(new DummyDelegate(
                () =>
                {
                    if (configFileDialog.ShowDialog(this) != DialogResult.OK || configFileDialog.FileName == "")
                    {
                        exit = true;
                    }
                }
            ));

            if (exit)
            {
                return;
            }

            if (File.Exists(configFileDialog.FileName))
            {
                File.Delete(configFileDialog.FileName);
            }

            configSaveAs_Click_ThreadedHandler(configFileDialog.FileName);
        }

        /// <summary>
        /// Writes the current tree and polling rate into a fresh LayoutConfig. The form adopts that
        /// config only when the write succeeded, so a failed Save As keeps the previous file as
        /// current.
        /// </summary>
        private void configSaveAs_Click_ThreadedHandler(String fileName)
        {
            LayoutConfig config = new LayoutConfig();

            if (config != null)
            {
                config.FileName = fileName;

                config.AutoRefreshTimer = Convert.ToInt32(m_ribbonLayoutOptions.PollingRate.Value);

                setCursor(Cursors.WaitCursor);
                bool successfullySavedFile = saveConfig(config, deviceTreeView.Nodes[0].Nodes);
                setCursor(Cursors.Default);

                if (successfullySavedFile == true)
                {
                    m_lastLayoutConfig = config;
                }
            }
        }

        /// <summary>
        /// Saves to the current file, creating a layout object if none exists. If there is no file
        /// name yet, it asks for one on the UI thread, and cancelling returns with nothing written.
        /// The polling rate is read from the ribbon just before writing.
        /// </summary>
        private void saveConfiguration()
        {
            LayoutConfig lastConfig;
            if (m_lastLayoutConfig == null)
            {
                lastConfig = new LayoutConfig();
                m_lastLayoutConfig = lastConfig;
            }
            else
            {
                lastConfig = m_lastLayoutConfig;
            }

            if (lastConfig.FileName == null || lastConfig.FileName == "")
            {
                // Display save file dialog
                SaveFileDialog configFileDialog = new SaveFileDialog();

                configFileDialog.Filter = "all files (*.*)|*.*|cpt files (*.cpt)|*.cpt";
                configFileDialog.FilterIndex = 2;
                configFileDialog.RestoreDirectory = true;
                configFileDialog.CheckFileExists = false;

                bool exit = false;

                this.Invoke(new DummyDelegate(
                    () =>
                    {
                       if (configFileDialog.ShowDialog(this) != DialogResult.OK || configFileDialog.FileName == "")
                        {
                            exit = true;
                        }
                        else
                        {
                            lastConfig.FileName = configFileDialog.FileName;
                        }
                    }
                ));

                if (exit)
                {
                    return;
                }
            }

            setCursor(Cursors.WaitCursor);

            lastConfig.AutoRefreshTimer = Convert.ToInt32(m_ribbonLayoutOptions.PollingRate.Value);

            // Writes the root's children; the root node itself is never written.
            saveConfig(lastConfig, deviceTreeView.Nodes[0].Nodes);

            setCursor(Cursors.Default);
        }

        /// <summary>
        /// The writer's result decides everything. On SUCCESS, it shows an alert, puts the file
        /// name first in the recent list and marks the config clean. Any other result shows an
        /// error alert, and the method returns false.
        /// </summary>
        private bool saveConfig(LayoutConfig config, TreeNodeCollection deviceList)
        {
            // Write the file
            LayoutConfigWriter.WriteResults result = LayoutConfigWriter.Write(config, deviceList);

            if (result == LayoutConfigWriter.WriteResults.SUCCESS)
            {
                // Show message box that file save was successful
                showAlert("Configuration Saved", "Configuration successfully saved.", DeviceAlertForm.AlertType.eInfo);

                // File saved succesfully
                addFileToRecentDocumentsList(config.FileName);
                config.Dirty = false;
                return true;
            }
            else
            {
                showAlert("Configuration Save Error", "There was an error saving the configuration file.", DeviceAlertForm.AlertType.eInfo);
                return false;
            }
        }

        /// <summary>
        /// Marshals the cursor change onto the UI thread, for the threaded save and open paths.
        /// </summary>
        private void setCursor(Cursor newCursor)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new DummyDelegate(
                    () =>
                    {
                        setCursor(newCursor);
                    }
                ));
            }
            else
            {
                this.Cursor = newCursor;
            }
        }

        /// <summary>
        /// Sets the ribbon value while m_updatingPollingRate is true, so the ValueChanged handler
        /// returns early instead of re-clamping. Any existing layout is marked dirty.
        /// </summary>
        private void updatePollingRate(int pollingRate)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new DummyDelegate(
                    () =>
                    {
                        updatePollingRate(pollingRate);
                    }
                ));
            }
            else
            {
                m_updatingPollingRate = true;
                m_ribbonLayoutOptions.PollingRate.Value = pollingRate;
                m_updatingPollingRate = false;
                
                if (m_lastLayoutConfig != null)
                {
                    m_lastLayoutConfig.Dirty = true;
                }
            }
        }

        /// <summary>
        /// Runs one polling pass over every device in the tree. The flag test before the lock lets
        /// timer ticks that overlap a running pass return at once instead of queueing on the lock.
        /// The second test inside the lock catches a pass that finished in between.
        /// </summary>
        private void refreshHandler(object sender, EventArgs eArgs)
        {
            if (m_periodicRefresh)
            {
                return;
            }
            lock (m_refreshLock)
            {
                if (m_periodicRefresh)
                {
                    return;
                }
                m_periodicRefresh = true;
                // A full garbage collection is forced at the start of every pass.
                GC.Collect();

                ArrayList devices = this.deviceTreeView.getAllDevices();

                foreach (DeviceListItem device in devices)
                {
                    //Force a refresh of the internal status.
                    device.checkPowerStatus(true);
                }

                // Queues one view refresh after all devices were polled, rather than one refresh
                // per device.
                ControlEventManager.addRefreshEvent(this.deviceViewControl);
                m_periodicRefresh = false;
            }
        }
       
        /// <summary>
        /// Called by DeviceMonitorManager. It only queues the event, so the monitor never touches
        /// the UI.
        /// </summary>
        private void devicePowerMonitorCallback(DeviceListItem device, ControlInterfaceWrap.PowerStatusEnum powerStatus)
        {
            ControlEventManager.addDevicePowerStatusChangeEvent(powerStatus, device, deviceViewControl);
        }

        private void RibbonLayoutOptions_PollingRate_ValueChanged(object sender, EventArgs e)
        {
            checkAndUpdatePollingRate();
        }

        /// <summary>
        /// Enforces a polling floor of 60, or MIN_POLLING_RATE per device if that is larger. With 8
        /// devices the floor is 80, so a ribbon value of 30 is raised to 80 and written back. With
        /// no devices, any value is kept. The result drives the timer and is stored in the layout.
        /// </summary>
        private void checkAndUpdatePollingRate()
        {
            // Skips value changes made by updatePollingRate itself.
            if (m_updatingPollingRate)
            {
                return;
            }

            int numDevices = deviceTreeView.getAllDevices().Count;

            int minPollingRate = 60;
            if (minPollingRate < MIN_POLLING_RATE * numDevices)
            {
                minPollingRate = MIN_POLLING_RATE * numDevices;
            }
            int pollingRate = Convert.ToInt32(m_ribbonLayoutOptions.PollingRate.Value);

            if (numDevices > 0 && pollingRate < minPollingRate)
            {
                pollingRate = minPollingRate;
                updatePollingRate(pollingRate);
            }
            m_periodicRefreshTimer.RefreshRate = pollingRate;

            // A layout object is created if none exists, so the rate is never lost before the
            // first save.
            if (m_lastLayoutConfig == null)
            {
               m_lastLayoutConfig = new LayoutConfig();
            }
            m_lastLayoutConfig.AutoRefreshTimer = pollingRate;
        }

        /// <summary>
        /// Keeps the loading dialog in front of the form while a load is running.
        /// </summary>
        private void DeviceEdit_Activated(object sender, EventArgs e)
        {
            if (m_loadingDevicesProgressDialog != null)
            {
                m_loadingDevicesProgressDialog.Focus();
                m_loadingDevicesProgressDialog.BringToFront();
            }
        }

        /// <summary>
        /// Handles these two messages by comparing the height before and after the base handling. A
        /// growth of exactly 20 is undone, and all other changes are kept.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WM_WINDOWPOSCHANGED || m.Msg == WM_POWER)
            {
                int height = this.Size.Height;

                // Always let base class handle default action first
                base.WndProc(ref m);

                int diff = this.Height - height;
                if (diff == 20)
                {
                    this.Size = new System.Drawing.Size(this.Width, this.Height - 20);
                }
            }
            else
            {
                base.WndProc(ref m);
            }
        }

 #region Krypton UI Events
        /// <summary>
        /// Asks for confirmation, shows the removal dialog and runs the removal directly on the UI
        /// thread, not through ControlEventManager. The layout is marked dirty afterwards.
        /// </summary>
        private void btnRemove_Click(object sender, EventArgs e)
        {
            DeviceAlertForm alertForm = new DeviceAlertForm("Remove Selected Devices", "Do you wish to remove the selected devices?", DeviceAlertForm.AlertType.eQuery);

            using (alertForm)
            {
                if (alertForm.ShowDialog() == DialogResult.Yes)
                {
                    this.Invoke(new DummyDelegate(
                        () =>
                        {
                            m_removingDevicesProgressDialog = new SelsaRio.Forms.ProgressDialog("Removing Devices", this);
                            m_removingDevicesProgressDialog.Show();
                        }
                        ));

                    btnRemove_Click_ThreadedHandler(this, null);

                    if (m_lastLayoutConfig != null)
                    {
                        m_lastLayoutConfig.Dirty = true;
                    }
                }
            }
        }

        /// <summary>
        /// Walks the selection from last to first, so RemoveAt(i) never shifts an index still to be
        /// visited. m_removingNode makes BeforeSelect cancel the selection changes the tree raises
        /// during removal. The root is never removed but still leaves the selection, and removed
        /// devices are deselected.
        /// </summary>
        private void btnRemove_Click_ThreadedHandler(Object sender, EventArgs e)
        {
            if (this.deviceTreeView.SelectedNodes.Count > 0)
            {
                m_removingNode = true;

                for (int i = this.deviceTreeView.SelectedNodes.Count - 1; i >= 0; i--)
                {
                    if ((TreeNode)this.deviceTreeView.SelectedNodes[i] != deviceTreeView.Nodes[0])
                    {
                        deviceTreeView.Nodes.Remove((TreeNode)this.deviceTreeView.SelectedNodes[i]);
                    }

                    if (this.deviceTreeView.SelectedNodes[i] is DeviceListItem)
                    {
                        ((DeviceListItem)(this.deviceTreeView.SelectedNodes[i])).deselect();
                    }

                    this.deviceTreeView.SelectedNodes.RemoveAt(i);
                }
                m_removingNode = false;

                // Updates the select, new-group and move buttons once, after all nodes are gone.
                treeSelectionDone();
            }

            if (m_removingDevicesProgressDialog != null)
            {
                if (m_removingDevicesProgressDialog.InvokeRequired)
                {
                    m_removingDevicesProgressDialog.Invoke(new DummyDelegate(
                        () =>
                        {
                            m_removingDevicesProgressDialog.CloseDialog();
                        }
                    ));
                }
                else
                {
                    m_removingDevicesProgressDialog.CloseDialog();
                }
            }
        }

        /// <summary>
        /// Looks for the help page in a folder named after the UI language's two-letter code, then
        /// in the English folder. If neither exists, it returns without doing anything. The page
        /// path plus a fixed bookmark is passed as an argument to the executable named in fileName.
        /// Launch failures are swallowed.
        /// </summary>
        private void appButton_Help_Click(object sender, EventArgs e)
        {
            string cultureName = System.Threading.Thread.CurrentThread.CurrentUICulture.ToString();
            string language = System.Threading.Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName;
            string bookmarkTitlePageTitlePage = "#020-100035-02_LIT_MAN_USR_PowerTool/TitlePage/TitlePage.htm";
            string path = System.IO.Path.Combine(Environment.CurrentDirectory, "PowerToolHelp\\help_" + language + "\\PowerTool_Help.htm");

            if (!System.IO.File.Exists(path))
            {
                path = System.IO.Path.Combine(Environment.CurrentDirectory, "PowerToolHelp\\help_en\\PowerTool_Help.htm");
                if (!System.IO.File.Exists(path))
                {
                    return;
                }
            }

            string fileName = "IExplore.exe";
            Process showHelp = new Process();
            showHelp.StartInfo.FileName = fileName;
            showHelp.StartInfo.Arguments = "\"" + path + bookmarkTitlePageTitlePage + "\"";
            try
            {
                showHelp.Start();
            }
            catch { }

        }
#endregion

 #region Tree Node Events
        /// <summary>
        /// Disables the node selection for the TreeViewMS.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void deviceTreeView_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            // Programmatic selection changes carry TreeViewAction.Unknown and are cancelled, so
            // the built-in single selection changes only on user input. Every selection change is
            // also blocked during a removal.
            if (m_removingNode || e.Action == TreeViewAction.Unknown)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Updates the device select/deselect when a node in the tree selects or deselects a device.
        /// </summary>
        /// <param name="e"></param>
        public void treeNodeMSUpdated(TreeViewMS.TreeNodeMSUpdateEvent e)
        {
            // Passes TreeViewMS selection changes on to the device items. Group nodes have no
            // device state, so their changes are ignored.
            switch (e.Status)
            {
                case TreeViewMS.TreeNodeMSChange.eSelectionAdded:
                    if (e.Item is DeviceListItem)
                    {
                        ((DeviceListItem)e.Item).select();
                    }
                    break;
                case TreeViewMS.TreeNodeMSChange.eSelectionRemoved:
                    if (e.Item is DeviceListItem)
                    {
                        ((DeviceListItem)e.Item).deselect();
                    }
                    break;
            }
        }

        /// <summary>
        /// Updates all node selections on the tree.
        /// </summary>
        public void treeSelectionDone()
        {
            // Called once a multi-select change is complete. updateNewGroupButton runs before
            // updateMoveUpDownButtons because it recomputes the m_topNode that the move buttons
            // read.
            this.updateDeviceSelectButtons();
            this.updateNewGroupButton();
            this.updateMoveUpDownButtons();
        }

        /// <summary>
        /// This will remove selected nodes starting before the top node that isn't currently selected.
        /// To set the new node to select, it will choose the node just above that wasn't selected
        /// </summary>
        public void deleteSelectedNodes(TreeViewMS.TreeNodeMSUpdateEvent e)
        {
            // Walks upward from the item to the nearest visible node that is not selected. That
            // node gets the selection if the item is removed. It is null when everything above is
            // selected.
            TreeNode nodeToSelect = e.Item.PrevVisibleNode;
            while (deviceTreeView.SelectedNodes.Contains(nodeToSelect))
            {
                nodeToSelect = nodeToSelect.PrevVisibleNode;
            }

            // Remove the selected nodes
            btnRemove.PerformClick();

            // If they deleted all the nodes above it they deleted the current node
            if (!deviceTreeView.SelectedNodes.Contains(e.Item))
            {
                deviceTreeView.changeSelectedNode(nodeToSelect);
            }
            deviceTreeView.Focus();
           
        }

        /// <summary>
        /// Shows the context menu if they right clicked on a node
        /// </summary>
        public void rightClickSelectedNode()
        {
            // The context menu opens from the keyboard only with exactly one selected node, which
            // becomes the menu's target.
            if (deviceTreeView.SelectedNodes.Count == 1)
            {
                m_rightClickedNode = (TreeNode)deviceTreeView.SelectedNodes[0];
                deviceTreeView.ContextMenuStrip.Show();
            }
        }
#endregion

#region Context Menu Events
        /// <summary>
        /// Opens the webpage of the projector if they selected "Open Webpage" from the context menu.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void deviceWebpageMenuItem_Click(object sender, EventArgs e)
        {
            string ipAddress = ((DeviceListItem)m_rightClickedNode).CommunicatorLocationDes;
            Process.Start("http://" + ipAddress.Substring(0, ipAddress.IndexOf(':')));
        }

        /// <summary>
        /// Selects the right clicked node if "Rename" is clicked on the context menu. 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void renameMenuItem_Click(object sender, EventArgs e)
        {
            // Starts in-place editing unless already editing; deviceTreeView_AfterLabelEdit
            // validates the result.
            if (m_rightClickedNode != null && !m_rightClickedNode.IsEditing)
            {
                m_rightClickedNode.BeginEdit();
            }
        }

        /// <summary>
        /// Decides which parts of the list the user can edit based on which nodes they right click on
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void nodeContextMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Cancels the menu when the right-click missed every node, which
            // deviceTreeView_MouseDown records as null.
            if (m_rightClickedNode == null)
            {
                e.Cancel = true;
                return;
            }

            // Only device nodes below the root can open a web page, and only groups and the root
            // can take a new group.
            if (m_rightClickedNode is DeviceListItem && m_rightClickedNode.Parent != null)
            {
                deviceWebpageMenuItem.Enabled = true;
                newGroupMenuItem.Enabled = false;                
            }
            else
            {
                deviceWebpageMenuItem.Enabled = false;
                newGroupMenuItem.Enabled = true;
            }

            // Move Up needs a previous sibling, and Move Down needs a next sibling under a parent.
            // The same limits as updateMoveUpDownButtons keep shiftNode from inserting out of
            // range.
            if (m_rightClickedNode.Index > 0)
            {
                moveUpMenuItem.Enabled = true;
            }
            else
            {
                moveUpMenuItem.Enabled = false;
            }

            if (m_rightClickedNode.Parent != null && m_rightClickedNode.Index < m_rightClickedNode.Parent.Nodes.Count - 1)
            {
                moveDownMenuItem.Enabled = true;
            }
            else
            {
                moveDownMenuItem.Enabled = false;
            }

            // The root at level 0 cannot be moved into a group or renamed.
            if (m_rightClickedNode.Level == 0)
            {
                moveToGroupMenuItem.Enabled = false;
            }
            else
            {
                moveToGroupMenuItem.Enabled = true;
            }

            if (m_rightClickedNode.Parent != null)
            {
                renameMenuItem.Enabled = true;
            }
            else
            {
                renameMenuItem.Enabled = false;
            }
        }
#endregion

#region Node Label Edit and Mouse Events
        /// <summary>
        /// Lets the user select a right-clicked node.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void deviceTreeView_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Records the right-clicked node before the context menu's Opening event reads it.
            if (e.Button == MouseButtons.Right)
            {
                m_rightClickedNode = e.Node;
            }
        }

        /// <summary>
        /// Renames the tree node if the rename is successful. Displays an error message otherwise.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void deviceTreeView_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            // A null label means the edit ended without a change, so nothing is done. An empty
            // label, or one containing @ . , or !, is rejected and the node re-enters edit mode.
            // For example, Hall A is accepted and Hall.A is not. An accepted label on a device
            // node is also copied to its Name.
            if (e.Label != null)
            {
                if (e.Label.Length > 0)
                {
                    if (e.Label.IndexOfAny(new char[] { '@', '.', ',', '!' }) == -1)
                    {
                        // Stop editing without canceling the label change.
                        e.Node.EndEdit(false);
                        if (e.Node is DeviceListItem)
                        {
                            ((DeviceListItem)e.Node).Name = e.Label;
                        }
                    }
                    else
                    {
                        /* Cancel the label edit action, inform the user, and 
                           place the node in edit mode again. */
                        e.CancelEdit = true;
                        MessageBox.Show("Invalid tree node label.\n" +
                           "The invalid characters are: '@','.', ',', '!'",
                           "Node Label Edit");
                        e.Node.BeginEdit();
                    }
                }
                else
                {
                    /* Cancel the label edit action, inform the user, and 
                       place the node in edit mode again. */
                    e.CancelEdit = true;
                    MessageBox.Show("Invalid tree node label.\nThe label cannot be blank",
                       "Node Label Edit");
                    e.Node.BeginEdit();
                }
            }
        }

        /// <summary>
        /// Records the node the user is trying to move to.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void deviceTreeView_ItemDrag(object sender, ItemDragEventArgs e)
        {
            // The drop logic uses m_sourceNode and ignores the dragged data, which is only the
            // node's ToString text.
            m_sourceNode = (TreeNode)e.Item;
            DoDragDrop(e.Item.ToString(), DragDropEffects.Copy | DragDropEffects.Move);
        }

        /// <summary>
        /// If they move the selected nodes to another selected folder supress the drag cursor.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void deviceTreeView_DragOver(object sender, DragEventArgs e)
        {
            // Blocks the drop only when both the node under the cursor and the dragged node are
            // selected, so a selection cannot be dropped onto itself. Every other hover shows
            // Move.
            Point targetPoint = deviceTreeView.PointToClient(new Point(e.X, e.Y));
            TreeNode targetNode = deviceTreeView.GetNodeAt(targetPoint);
            if (!deviceTreeView.SelectedNodes.Contains(targetNode)
                || !deviceTreeView.SelectedNodes.Contains(m_sourceNode))
            {
                e.Effect = DragDropEffects.Move;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        /// <summary>
        /// If they move the selected nodes to a non-selected folder move all of the selected nodes.
        /// If they move non-device nodes to another folder, move that node.
        /// Fixes the up/down highlighting.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void deviceTreeView_DragDrop(object sender, DragEventArgs e)
        {
            // Works out the insertion point. A group target appends at the end of its children,
            // and a device target inserts right after that device in its parent. Empty space gives
            // a null target, so nothing moves.
            Point targetPoint = deviceTreeView.PointToClient(new Point(e.X, e.Y));
            TreeNode targetNode = deviceTreeView.GetNodeAt(targetPoint);
            int index = (targetNode != null) ? targetNode.Nodes.Count : 0;
            if (targetNode is DeviceListItem)
            {
                index = targetNode.Index + 1;
                targetNode = targetNode.Parent;
            }
            // A drag that starts on a selected node moves the whole selection, but only onto an
            // unselected target. Nodes whose parent is also selected stay with that parent, a
            // group never moves into its own subtree, and the root is excluded because its parent
            // is null.
            if (deviceTreeView.SelectedNodes.Contains(m_sourceNode))
            {
                if (targetNode != null && !deviceTreeView.SelectedNodes.Contains(targetNode))
                {                    
                    foreach (TreeNode node in deviceTreeView.SelectedNodes)
                    {
                        if (node.Parent != null && !deviceTreeView.SelectedNodes.Contains(node.Parent) && !isParent(node, targetNode))
                        {
                            node.Remove();
                            targetNode.Nodes.Insert(index, node);
                        }
                    }
                    targetNode.Expand();
                    Invalidate();
                }
            }
            else if (targetNode != null && targetNode != m_sourceNode && !isParent(m_sourceNode, targetNode))
            {
                // Remove Node from the old parent's child node collection.
                m_sourceNode.Remove();
                // Insert the node to the new parent node child node collection.
                targetNode.Nodes.Insert(index, m_sourceNode);
                targetNode.Expand();
                Invalidate();
            }

            // Sibling positions changed, so the up and down limits are recomputed.
            updateMoveUpDownButtons();
        }
#endregion

#region Tooltip Events
        /// <summary>
        /// Makes the tooltip visible with the IP if the mouse is over a node
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void deviceTreeView_MouseMove(object sender, MouseEventArgs e)
        {
            // Device nodes get their tooltip from Tag whenever the mouse passes over them; nodes
            // without a Tag keep their tooltip.
            TreeNode currentNode = deviceTreeView.GetNodeAt(e.X, e.Y);
            if (currentNode != null && currentNode is DeviceListItem && currentNode.Tag != null)
            {
                currentNode.ToolTipText = currentNode.Tag.ToString();
            }
        }

        /// <summary>
        /// Sets the right-clicked node for the context menu to know what to open.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void deviceTreeView_MouseClick(object sender, MouseEventArgs e)
        {
            // Records the node under the pointer, or null over empty space.
            if (e.Button == MouseButtons.Right)
            {
                m_rightClickedNode = deviceTreeView.GetNodeAt(e.X, e.Y);
            }
        }

        /// <summary>
        /// Clears the right-clicked node if the user right-clicks on empty space.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void deviceTreeView_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // A right-press on empty space clears the target, so nodeContextMenuStrip_Opening
                // cancels the menu.
                if (deviceTreeView.GetNodeAt(e.X, e.Y) == null)
                {
                    m_rightClickedNode = null;
                }
            }
        }
#endregion

#region Krypton UI Events
 
         /// <summary>
        /// Removes the krypton right-menu context menu if the user right-clicks anywhere on ribbon.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
         public void kryptonRibbon_ShowRibbonContextMenu(object sender, ComponentFactory.Krypton.Toolkit.ContextMenuArgs e)
         {
             // Cancelling suppresses the ribbon's own context menu everywhere on the ribbon.
             e.Cancel = true;
         }

 #endregion


#region Device Group Events
        private void newGroupButton_Click(object sender, EventArgs e)
        {
            newGroup();
        }

        /// <summary>
        /// Adds a New Group child under m_topNode, or under the root when nothing chose a target.
        /// It expands the parent, gives the node the group icon index and starts a rename so the
        /// user names it at once. The layout is marked dirty.
        /// </summary>
        private void newGroup()
        {
            if (m_topNode == null)
            {
                m_topNode = deviceTreeView.Nodes[0];
            }

            TreeNode newNode = m_topNode.Nodes.Add("New Group");
            m_topNode.Expand();
            newNode.ImageIndex = m_statusImageList.Images.Count;
            newNode.SelectedImageIndex = m_statusImageList.Images.Count;
            newNode.BeginEdit();
            
            if (m_lastLayoutConfig != null)
            {
                m_lastLayoutConfig.Dirty = true;
            }
        }

        /// <summary>
        /// Enables the new group button if every selected item has a common ancestor node.
        /// If the top selected node is a device node, disable the button.
        /// </summary>
        private void updateNewGroupButton()
        {
            // m_topNode becomes the selected node with the lowest level, the first one found on a
            // tie. If it is a device, the button disables. Otherwise every other selected node
            // must be its ancestor or descendant. For example, group G plus a device inside G
            // enables the button, while G plus a device in a sibling group disables it.
            bool enable = true;
            if (deviceTreeView.SelectedNodes.Count > 0)
            {
                m_topNode = (TreeNode)deviceTreeView.SelectedNodes[0];
                // find the highest node
                foreach (TreeNode node in deviceTreeView.SelectedNodes)
                {
                    if (node.Level < m_topNode.Level)
                    {
                        m_topNode = node;
                    }
                }

                if (m_topNode is DeviceListItem)
                {
                    enable = false;
                }
                else
                {
                    foreach (TreeNode node in deviceTreeView.SelectedNodes)
                    {
                        if (node != m_topNode && !isParent(m_topNode, node) && !isParent(node, m_topNode))
                        {
                            enable = false;
                            break;
                        }
                    }
                }
            }
            else
            {
                // With no selection the button stays enabled and m_topNode is cleared, so newGroup
                // falls back to the root.
                m_topNode = null;
            }
            newGroupButton.Enabled = enable;
        }

        /// <summary>
        /// Moving is off when the root is selected or there is no top node, and also when several
        /// nodes are selected with a device at the top. Otherwise m_topNode cannot move up from
        /// index 0, and cannot move down when it is the last child or has no parent.
        /// </summary>
        private void updateMoveUpDownButtons()
        {
            bool upEnable = true;
            bool downEnable = true;
            if (!deviceTreeView.SelectedNodes.Contains(deviceTreeView.Nodes[0])
                && m_topNode != null)
            {
                if (deviceTreeView.SelectedNodes.Count != 1 && m_topNode is DeviceListItem)
                {
                    upEnable = downEnable = false;
                }
                else
                {
                    if (m_topNode.Index == 0)
                    {
                        upEnable = false;
                    }
                    if (m_topNode.Parent == null || 
                        m_topNode.Index == m_topNode.Parent.Nodes.Count-1)
                    {
                        downEnable = false;
                    }
                }
            }
            else
            {
                upEnable = downEnable = false;
            }
            enableControl(moveUpButton, true, upEnable);
            enableControl(moveDownButton, true, downEnable);
        }

        /// <summary>
        /// Returns true when a is any ancestor of b, not just its direct parent, by walking b up to
        /// the root. A node is not its own parent, and the root has none.
        /// </summary>
        private bool isParent(TreeNode a, TreeNode b)
        {
            while (b.Parent != null)
            {
                if (a == b.Parent)
                {
                    return true;
                }
                b = b.Parent;
            }
            return false;
        }

        private void moveUpButton_Click(object sender, EventArgs e)
        {
            moveUp();
        }

        private void moveDownButton_Click(object sender, EventArgs e)
        {
            moveDown();
        }

        /// <summary>
        /// Both moves shift m_topNode by one within its parent and then refresh the buttons.
        /// m_topNode must be non-null and have a parent, which the button and menu states ensure.
        /// </summary>
        private void moveUp()
        {
            shiftNode(m_topNode, -1);
            updateMoveUpDownButtons();
        }

        private void moveDown()
        {
            shiftNode(m_topNode, 1);
            updateMoveUpDownButtons();
        }

        /// <summary>
        /// The dialog gets the tree and the right-clicked node. The layout is marked dirty only
        /// when the dialog reports that nodes moved.
        /// </summary>
        private void showMoveToGroupDialog()
        {
            using (SelsaRio.MoveToGroup dialog = new SelsaRio.MoveToGroup(this.deviceTreeView, this.m_rightClickedNode))
            {
                dialog.ShowDialog(this);
                if (dialog.nodesMoved() && m_lastLayoutConfig != null)
                {
                    m_lastLayoutConfig.Dirty = true;
                }
                dialog.Dispose();
            }
        }

        /// <summary>
        /// The node is removed before it is reinserted, so index plus shift counts positions
        /// without it. For [A, B, C], shifting B by +1 removes it to give [A, C] and inserts at 2
        /// to give [A, C, B]. Shifting by -1 inserts at 0 to give [B, A, C]. The parent must be
        /// non-null.
        /// </summary>
        private void shiftNode(TreeNode node, int shift)
        {
            
            TreeNode parent = node.Parent;
            int index = node.Index;
            node.Remove();
             // Keeps m_topNode on the moved node so repeated clicks keep moving the same node.
             m_topNode = node;
            
            parent.Nodes.Insert(index+shift, node);
            if (m_lastLayoutConfig != null)
            {
                m_lastLayoutConfig.Dirty = true;
            }
        }

        private void newGroupMenuItem_Click(object sender, EventArgs e)
        {
            // The context-menu actions target the right-clicked node by making it m_topNode,
            // replacing the selection-based top node.
            m_topNode = m_rightClickedNode;
            newGroup();
        }

        private void moveUpMenuItem_Click(object sender, EventArgs e)
        {
            m_topNode = m_rightClickedNode;
            moveUp();
        }

        private void moveDownMenuItem_Click(object sender, EventArgs e)
        {
            m_topNode = m_rightClickedNode;
            moveDown();
        }

        private void moveToGroupMenuItem_Click(object sender, EventArgs e)
        {
            showMoveToGroupDialog();
        }

 #endregion

    }
}
