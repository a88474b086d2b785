/*
 * Drives a device tab that shows the selected projectors' information and turns the Lens and
 * Source groups on or off from each device's liveness, power and signal state. updateDisplay
 * branches on how many entries m_deviceList holds. Single selections go through power-status
 * handlers and multi selections through all-device checks. determineAutoSetupEnabled then sets the
 * Source group last. The Auto Setup button asks for confirmation, sometimes twice, and queues a
 * handler through ControlEventManager that asks the DeviceManagerWrap singleton for auto setup.
 * All children are created in InitializeComponent, which must run before the Lens sub-tab is
 * registered.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using DeviceManagerSDKWrap;
using SelsaRio.Forms.PowerTool;
using SelsaRio.Forms.PowerTool.SubTabs;

namespace SelsaRio.Forms.PowerTool
{
    public class Control : DeviceTab
    {
        private System.ComponentModel.IContainer components;
        private ComponentFactory.Krypton.Toolkit.KryptonManager kryptonManager;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel backPanel;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup sourcePanel;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnAutoSetup;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup kryptonHeaderGroupPowerControlLens;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup kryptonHeaderGroupPowerControlInfo;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblConnectionText;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblProjIDText;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblProjNameText;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblConnection;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblProjID;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblProjname;
        private SelsaRio.Forms.PowerTool.SubTabs.Lens lensControl;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel lensPanel;
        private System.Windows.Forms.Panel infoPanel;
        private System.Windows.Forms.Panel emptyPanel;

        /// <summary>
        /// Tab titles; entry 0 is the caption under which lensControl is registered in the
        /// constructor.
        /// </summary>
        private string[] m_tabControlNames = { "Lens" };

        public Control()
            :base()
        {
            // Must come before addTab, because lensControl is only created inside
            // InitializeComponent; swapping the two calls would register a control that does not
            // exist yet.
            InitializeComponent();
            this.addTab(m_tabControlNames[0], lensControl);
        }

        protected override void Dispose(bool disposing)
        {
            // The designer container is released only on the Dispose() path; when disposing is
            // false, managed children are left alone.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        public override void enableControls(bool enable, bool poweredOn)
        {
            //Nothing to do.
        }

        public override void updateDisplay(bool forceRefresh)
        {
            // UpdatingPanel stays true while labels and group states are rewritten, and is cleared
            // before the base class runs its own update.
            this.UpdatingPanel = true;
            if (m_deviceList.Count == 1)
            {
                DeviceListItem item = m_deviceList[0];
                // A single device whose PowerStatus is eUnknown gets info, source and lens disabled,
                // and its labels keep their previous text because populatePowerControlInformation
                // is skipped.
                if (item.PowerStatus != DeviceManagerSDKWrap.ControlInterfaceWrap.PowerStatusEnum.eUnknown)
                {
                    populatePowerControlInformation(item);  
                    setupSingleDeviceSelected(item, forceRefresh);
                    // Runs after the power-state setup, so its test-pattern check can only
                    // disable sourcePanel, never re-enable what that setup disabled.
                    determineAutoSetupEnabled();
                }
                else
                {
                    enableInfoPanel(false);
                    enableControl(this.sourcePanel, true, false);
                    enableControl(this.kryptonHeaderGroupPowerControlLens, true, false);
                }
            }
            else if (m_deviceList.Count > 0)
            {
                //More than one projector selected
                setMultiSelectedInformation();
                setupMultiDeviceSelected(forceRefresh);
                determineAutoSetupEnabled();
            }
            else
            {
                // With nothing selected the labels are blanked and all three groups disabled;
                // lensControl is not refreshed on this path.
                setNoDevicesSelectedInformation();
                enableInfoPanel(false);
                enableControl(this.kryptonHeaderGroupPowerControlLens, true, false);
                enableControl(this.sourcePanel, true, false);
            }
            this.UpdatingPanel = false;

            base.updateDisplay(forceRefresh);
        }

        /// <summary>
        /// Chooses group states from one device's liveness and PowerStatus. A device that is not
        /// alive has lens and info disabled whatever its power. A status outside the four cases
        /// leaves the groups as they were.
        /// </summary>
        private void setupSingleDeviceSelected(DeviceListItem device, bool forceRefresh)
        {
            DeviceWrap deviceWrap = device.Device;

            if (device.isAlive(false))
            {
                switch (device.PowerStatus)
                {
                    case DeviceManagerSDKWrap.ControlInterfaceWrap.PowerStatusEnum.ePoweredOff:
                         setupPowerOffMode(forceRefresh);
                        break;

                    case DeviceManagerSDKWrap.ControlInterfaceWrap.PowerStatusEnum.ePoweredOn:
                        setupSingleProjectorPowerOnMode(device, forceRefresh);
                        
                        break;

                    // Both standby modes show information but keep the lens disabled, enabling
                    // sourcePanel for determineAutoSetupEnabled to check.
                    case DeviceManagerSDKWrap.ControlInterfaceWrap.PowerStatusEnum.PASSIVE_STANDBY_MODE:
                        {
                            enableControl(this.kryptonHeaderGroupPowerControlLens, true, false);
                            enableControl(this.sourcePanel, true, true);
                            this.enableInfoPanel(true);
                        }
                        break;

                    case DeviceManagerSDKWrap.ControlInterfaceWrap.PowerStatusEnum.ACTIVE_STANDBY_MODE:
                        {
                            enableControl(this.kryptonHeaderGroupPowerControlLens, true, false);
                            enableControl(this.sourcePanel, true, true);
                            this.enableInfoPanel(true);
                        }
                        break;
                }
            }
            else
            {
                enableControl(this.kryptonHeaderGroupPowerControlLens, true, false);
                enableControl(this.sourcePanel, true, false);
                this.enableInfoPanel(false);
            }
        }

        /// <summary>
        /// Liveness is checked first. Only when all devices are alive do the power checks run, in
        /// the order all-on, all-off, all-in-transition. A mixed state is handled like transition,
        /// with info, lens and source all disabled.
        /// </summary>
        private void setupMultiDeviceSelected(bool forceRefresh)
        {
            if (isAllAlive())
            {
                // Set when any selected device answers isKomodo or isMobius. For example, three
                // powered-on devices with one match still enable the lens group for the whole
                // selection.
                bool isKomodoOrMobius = false;
                foreach (DeviceListItem item in m_deviceList)
                {
                    if (item.isKomodo() || item.isMobius())
                    {
                        isKomodoOrMobius = true;
                        break;
                    }
                }

                if (isAllDevicesPoweredOn())
                {
                    this.enableInfoPanel(true);
                    enableControl(this.kryptonHeaderGroupPowerControlLens, true, isKomodoOrMobius);
                    enableControl(this.sourcePanel, true, true);
                }
                else if (this.isAllDevicesPoweredOff())
                {
                    this.enableInfoPanel(true);
                    enableControl(this.kryptonHeaderGroupPowerControlLens, true, false);
                    enableControl(this.sourcePanel, true, false);
                }
                else if (this.isAllDevicesInPowerTransition())
                {
                    this.enableInfoPanel(false);
                    enableControl(this.kryptonHeaderGroupPowerControlLens, true, false);                   
                    enableControl(this.sourcePanel, true, false);
                }
                else
                {
                    this.enableInfoPanel(false);
                    enableControl(this.kryptonHeaderGroupPowerControlLens, true, false);                   
                    enableControl(this.sourcePanel, true, false);
                }
                //Check if all projectors have active signals and enable/disable buttons.
                checkMainActiveSignals(true);
            }  
            else
            {
                this.enableInfoPanel(false);
                enableControl(this.kryptonHeaderGroupPowerControlLens, true, false);
                enableControl(this.sourcePanel, true, false);
            }
            // The lens sub-tab is refreshed on every multi-selection path, whether or not all
            // devices are alive.
            this.lensControl.updateDisplay(forceRefresh);
        }

        /// <summary>
        /// Info is enabled, and lens is enabled only for devices answering isMobius or isKomodo.
        /// sourcePanel follows SignalActive, and a null Device wrap disables sourcePanel.
        /// </summary>
        private void setupSingleProjectorPowerOnMode(DeviceListItem device, bool forceRefresh)
        {
            this.enableControl(kryptonHeaderGroupPowerControlInfo, true, true);
            this.enableControl(kryptonHeaderGroupPowerControlLens, true, (device.isMobius() || device.isKomodo()));
            this.checkMainActiveSignals(true);
            DeviceManagerSDKWrap.DeviceWrap deviceWrap = device.Device;
            if (deviceWrap != null)
            {
                if (device.SignalActive)
                {
                    this.enableControl(this.sourcePanel, true, true);
                }
                else
                {
                    this.enableControl(this.sourcePanel, true, false);
                }
            }
            else
            {
                this.enableControl(this.sourcePanel, true, false);
            }

            this.lensControl.updateDisplay(forceRefresh);
        }

        /// <summary>
        /// forceRefresh is not used here, and unlike the power-on path the lens sub-tab is not
        /// refreshed.
        /// </summary>
        private void setupPowerOffMode(bool forceRefresh)
        {
            this.enableControl(kryptonHeaderGroupPowerControlInfo, true, true);
            this.enableControl(sourcePanel, true, false);
            this.enableControl(kryptonHeaderGroupPowerControlLens, true, false);        
        }

        private void enableInfoPanel(bool enable)
        {
            this.enableControl(this.kryptonHeaderGroupPowerControlInfo, true, enable);
        }

        private void setMultiSelectedInformation()
        {
            this.lblProjNameText.Text = "Multiple Devices Selected";
            this.lblProjIDText.Text = "Multiple Devices Selected";
            this.lblConnectionText.Text = "Multiple Devices Selected";
            
        }

        private void setNoDevicesSelectedInformation()
        {
            this.lblProjNameText.Text = "";
            this.lblProjIDText.Text = "";
            this.lblConnectionText.Text = "";
           
        }

        /// <summary>
        /// Updates the display with the information associated with the projector. 
        /// Displays device name, ID, and communicator discription.
        /// </summary> 
        /// <param name="device">Device list item</param>
        private void populatePowerControlInformation(DeviceListItem device)
        {
            this.lblProjNameText.Text = device.Name;
            this.lblProjIDText.Text = device.Id;
            this.lblConnectionText.Text = device.Communicator.LocationDes;
            
        }

        private void emptyPowerControlInformation()
        {
            this.lblProjNameText.Text = "";
            this.lblProjIDText.Text = "";
            this.lblConnectionText.Text = "";
        }

        /// <summary>
        /// Auto setup stays enabled only while every selected device reports an InternalTestPattern
        /// value of 0; a single nonzero value disables sourcePanel for the whole selection. On an
        /// empty list the loop does nothing and the group is left as it is, but updateDisplay only
        /// calls this with at least one device.
        /// </summary>
        private void determineAutoSetupEnabled()
        {
            bool enableAutoSetup = true;

            foreach (DeviceListItem item in m_deviceList)
            {
                if (item.TestPatternData.InternalTestPattern.Value != 0)
                {
                    enableAutoSetup = false;
                    break;
                }
            }

            if (!enableAutoSetup)
            {
                enableControl(this.sourcePanel, true, false);
            }
        }

        private void btnAutoSetup_Click(object sender, EventArgs e)
        {
            // The partial-signal warning applies only to a multi-selection; a single device goes
            // straight to the general confirmation.
            if (m_deviceList.Count > 1)
            {
                this.checkMainActiveSignals(true);
                // Warns only when some, but not all, devices have signals; with none active this
                // prompt is skipped. Example: five selected and three active gives 5 - 3 = 2 in
                // the message.
                if (!isAllSigsActive() && getNumberOfActiveSignals() > 0)
                {
                    int numberOfInactiveProjectors = m_deviceList.Count - getNumberOfActiveSignals();
                    DeviceAlertForm msg1 = new DeviceAlertForm("AutoSetup Confirmation", numberOfInactiveProjectors.ToString() + " projector(s) do not have active signals and will not be adjusted." + "\r\n" + "Do you want to continue?", DeviceAlertForm.AlertType.eQuery);
                    if (msg1.ShowDialog(this) != DialogResult.Yes)
                    {
                        return;
                    }
                }
            }
            
            DeviceAlertForm msg = new DeviceAlertForm("AutoSetup Confirmation", "Auto Setup will change your custom settings." + "\r\n" + "Do you wish parameters for this source to be automatically adjusted?", DeviceAlertForm.AlertType.eQuery);
            if(msg.ShowDialog(this) == DialogResult.Yes)
            {
                // The handler is not called here directly; ControlEventManager receives the
                // delegate with this control as sender, and any No answer above ends the click
                // without queuing anything.
                ControlEventManager.addButtonClickedEvent(new ControlEventManager.ControlButtonClickedEvent.control_ButtonClicked(this.autoSetupThreadHandler), this, this, null);
            }
        }

        public void autoSetupThreadHandler(object sender, EventArgs e)
        {
            // requestAutoSetup takes no device argument, so this call does not pass on the current
            // selection.
            DeviceManagerSDKWrap.DeviceManagerWrap.getInstance().requestAutoSetup();
        }

        /// <summary>
        /// Builds a two-column table: a fixed 340-pixel left column holds infoPanel, and a 100
        /// percent column gives the rest to lensPanel. Inside infoPanel, top-docked controls stack
        /// with the last one added on top. The information group therefore sits at y 3, the
        /// 15-pixel emptyPanel at 3 + 111 = 114, and sourcePanel at 114 + 15 = 129. The lens,
        /// source and information groups start disabled until updateDisplay enables them.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.kryptonManager = new ComponentFactory.Krypton.Toolkit.KryptonManager(this.components);
            this.emptyPanel = new System.Windows.Forms.Panel();
            this.backPanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lensPanel = new System.Windows.Forms.Panel();
            this.kryptonHeaderGroupPowerControlLens = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.lensControl = new SelsaRio.Forms.PowerTool.SubTabs.Lens();
            this.infoPanel = new System.Windows.Forms.Panel();
            this.sourcePanel = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.btnAutoSetup = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonHeaderGroupPowerControlInfo = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.lblConnectionText = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.lblProjIDText = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.lblProjNameText = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.lblConnection = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.lblProjID = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.lblProjname = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            ((System.ComponentModel.ISupportInitialize)(this.backPanel)).BeginInit();
            this.backPanel.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.lensPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroupPowerControlLens)).BeginInit();
            this.kryptonHeaderGroupPowerControlLens.Panel.SuspendLayout();
            this.kryptonHeaderGroupPowerControlLens.SuspendLayout();
            this.infoPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sourcePanel)).BeginInit();
            this.sourcePanel.Panel.SuspendLayout();
            this.sourcePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroupPowerControlInfo)).BeginInit();
            this.kryptonHeaderGroupPowerControlInfo.Panel.SuspendLayout();
            this.kryptonHeaderGroupPowerControlInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // kryptonManager
            // 
            this.kryptonManager.GlobalPaletteMode = ComponentFactory.Krypton.Toolkit.PaletteModeManager.Office2007Blue;
            // 
            // emptyPanel
            // 
            this.emptyPanel.BackColor = System.Drawing.Color.Transparent;
            this.emptyPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.emptyPanel.Location = new System.Drawing.Point(3, 114);
            this.emptyPanel.Name = "emptyPanel";
            this.emptyPanel.Size = new System.Drawing.Size(328, 15);
            this.emptyPanel.TabIndex = 8;
            // 
            // backPanel
            // 
            this.backPanel.Controls.Add(this.tableLayoutPanel1);
            this.backPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.backPanel.Location = new System.Drawing.Point(0, 0);
            this.backPanel.Name = "backPanel";
            this.backPanel.PanelBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelAlternate;
            this.backPanel.Size = new System.Drawing.Size(1237, 406);
            this.backPanel.TabIndex = 0;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 340F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.lensPanel, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.infoPanel, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1237, 406);
            this.tableLayoutPanel1.TabIndex = 8;
            // 
            // lensPanel
            // 
            this.lensPanel.Controls.Add(this.kryptonHeaderGroupPowerControlLens);
            this.lensPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lensPanel.Location = new System.Drawing.Point(343, 3);
            this.lensPanel.Name = "lensPanel";
            this.lensPanel.Padding = new System.Windows.Forms.Padding(3);
            this.lensPanel.Size = new System.Drawing.Size(891, 400);
            this.lensPanel.TabIndex = 1;
            // 
            // kryptonHeaderGroupPowerControlLens
            // 
            this.kryptonHeaderGroupPowerControlLens.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonHeaderGroupPowerControlLens.Enabled = false;
            this.kryptonHeaderGroupPowerControlLens.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelAlternate;
            this.kryptonHeaderGroupPowerControlLens.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Secondary;
            this.kryptonHeaderGroupPowerControlLens.HeaderVisibleSecondary = false;
            this.kryptonHeaderGroupPowerControlLens.Location = new System.Drawing.Point(3, 3);
            this.kryptonHeaderGroupPowerControlLens.MaximumSize = new System.Drawing.Size(420, 390);
            this.kryptonHeaderGroupPowerControlLens.Name = "kryptonHeaderGroupPowerControlLens";
            this.kryptonHeaderGroupPowerControlLens.Panel.Controls.Add(this.lensControl);
            this.kryptonHeaderGroupPowerControlLens.Size = new System.Drawing.Size(420, 390);
            this.kryptonHeaderGroupPowerControlLens.TabIndex = 6;
            this.kryptonHeaderGroupPowerControlLens.ValuesPrimary.Heading = "Lens";
            this.kryptonHeaderGroupPowerControlLens.ValuesPrimary.Image = null;
            // 
            // lensControl
            // 
            this.lensControl.AutoSize = true;
            this.lensControl.DeviceMonitorManager = null;
            this.lensControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lensControl.ForceRefreshNextUpdate = false;
            this.lensControl.Location = new System.Drawing.Point(0, 0);
            this.lensControl.MaximumSize = new System.Drawing.Size(420, 370);
            this.lensControl.Name = "lensControl";
            this.lensControl.ParentTab = null;
            this.lensControl.Size = new System.Drawing.Size(418, 368);
            this.lensControl.TabIndex = 0;
            this.lensControl.UpdatingPanel = false;
            // 
            // infoPanel
            // 
            this.infoPanel.BackColor = System.Drawing.Color.Transparent;
            this.infoPanel.Controls.Add(this.sourcePanel);
            this.infoPanel.Controls.Add(this.emptyPanel);
            this.infoPanel.Controls.Add(this.kryptonHeaderGroupPowerControlInfo);
            this.infoPanel.Location = new System.Drawing.Point(3, 3);
            this.infoPanel.Name = "infoPanel";
            this.infoPanel.Padding = new System.Windows.Forms.Padding(3);
            this.infoPanel.Size = new System.Drawing.Size(334, 373);
            this.infoPanel.TabIndex = 0;
            // 
            // sourcePanel
            // 
            this.sourcePanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.sourcePanel.Enabled = false;
            this.sourcePanel.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelAlternate;
            this.sourcePanel.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Secondary;
            this.sourcePanel.HeaderVisibleSecondary = false;
            this.sourcePanel.Location = new System.Drawing.Point(3, 129);
            this.sourcePanel.Name = "sourcePanel";
            this.sourcePanel.Panel.Controls.Add(this.btnAutoSetup);
            this.sourcePanel.Size = new System.Drawing.Size(328, 77);
            this.sourcePanel.TabIndex = 7;
            this.sourcePanel.ValuesPrimary.Heading = "Source";
            this.sourcePanel.ValuesPrimary.Image = null;
            // 
            // btnAutoSetup
            // 
            this.btnAutoSetup.Location = new System.Drawing.Point(106, 11);
            this.btnAutoSetup.Name = "btnAutoSetup";
            this.btnAutoSetup.Size = new System.Drawing.Size(110, 29);
            this.btnAutoSetup.TabIndex = 0;
            this.btnAutoSetup.Values.Text = "Auto Setup";
            this.btnAutoSetup.Click += new System.EventHandler(this.btnAutoSetup_Click);
            // 
            // kryptonHeaderGroupPowerControlInfo
            // 
            this.kryptonHeaderGroupPowerControlInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.kryptonHeaderGroupPowerControlInfo.Enabled = false;
            this.kryptonHeaderGroupPowerControlInfo.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelAlternate;
            this.kryptonHeaderGroupPowerControlInfo.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Secondary;
            this.kryptonHeaderGroupPowerControlInfo.HeaderVisibleSecondary = false;
            this.kryptonHeaderGroupPowerControlInfo.Location = new System.Drawing.Point(3, 3);
            this.kryptonHeaderGroupPowerControlInfo.Name = "kryptonHeaderGroupPowerControlInfo";
            this.kryptonHeaderGroupPowerControlInfo.Panel.Controls.Add(this.lblConnectionText);
            this.kryptonHeaderGroupPowerControlInfo.Panel.Controls.Add(this.lblProjIDText);
            this.kryptonHeaderGroupPowerControlInfo.Panel.Controls.Add(this.lblProjNameText);
            this.kryptonHeaderGroupPowerControlInfo.Panel.Controls.Add(this.lblConnection);
            this.kryptonHeaderGroupPowerControlInfo.Panel.Controls.Add(this.lblProjID);
            this.kryptonHeaderGroupPowerControlInfo.Panel.Controls.Add(this.lblProjname);
            this.kryptonHeaderGroupPowerControlInfo.Size = new System.Drawing.Size(328, 111);
            this.kryptonHeaderGroupPowerControlInfo.TabIndex = 4;
            this.kryptonHeaderGroupPowerControlInfo.ValuesPrimary.Heading = "Information";
            this.kryptonHeaderGroupPowerControlInfo.ValuesPrimary.Image = null;
            // 
            // lblConnectionText
            // 
            this.lblConnectionText.AutoSize = false;
            this.lblConnectionText.Location = new System.Drawing.Point(125, 57);
            this.lblConnectionText.Name = "lblConnectionText";
            this.lblConnectionText.Size = new System.Drawing.Size(190, 25);
            this.lblConnectionText.TabIndex = 5;
            this.lblConnectionText.Values.Text = "";
            // 
            // lblProjIDText
            // 
            this.lblProjIDText.AutoSize = false;
            this.lblProjIDText.Location = new System.Drawing.Point(125, 32);
            this.lblProjIDText.Name = "lblProjIDText";
            this.lblProjIDText.Size = new System.Drawing.Size(190, 27);
            this.lblProjIDText.TabIndex = 4;
            this.lblProjIDText.Values.Text = "";
            // 
            // lblProjNameText
            // 
            this.lblProjNameText.AutoSize = false;
            this.lblProjNameText.Location = new System.Drawing.Point(125, 7);
            this.lblProjNameText.Name = "lblProjNameText";
            this.lblProjNameText.Size = new System.Drawing.Size(190, 25);
            this.lblProjNameText.TabIndex = 3;
            this.lblProjNameText.Values.Text = "";
            // 
            // lblConnection
            // 
            this.lblConnection.AutoSize = false;
            this.lblConnection.Location = new System.Drawing.Point(3, 57);
            this.lblConnection.Name = "lblConnection";
            this.lblConnection.Size = new System.Drawing.Size(120, 25);
            this.lblConnection.StateCommon.ShortText.ImageStyle = ComponentFactory.Krypton.Toolkit.PaletteImageStyle.Inherit;
            this.lblConnection.StateCommon.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
            this.lblConnection.StateCommon.ShortText.Trim = ComponentFactory.Krypton.Toolkit.PaletteTextTrim.Inherit;
            this.lblConnection.TabIndex = 2;
            this.lblConnection.TabStop = false;
            this.lblConnection.Values.Text = "Connection:";
            // 
            // lblProjID
            // 
            this.lblProjID.AutoSize = false;
            this.lblProjID.Location = new System.Drawing.Point(3, 32);
            this.lblProjID.Name = "lblProjID";
            this.lblProjID.Size = new System.Drawing.Size(120, 25);
            this.lblProjID.StateCommon.ShortText.ImageStyle = ComponentFactory.Krypton.Toolkit.PaletteImageStyle.Inherit;
            this.lblProjID.StateCommon.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
            this.lblProjID.StateCommon.ShortText.Trim = ComponentFactory.Krypton.Toolkit.PaletteTextTrim.Inherit;
            this.lblProjID.TabIndex = 1;
            this.lblProjID.TabStop = false;
            this.lblProjID.Values.Text = "Projector ID:";
            // 
            // lblProjname
            // 
            this.lblProjname.AutoSize = false;
            this.lblProjname.Location = new System.Drawing.Point(3, 7);
            this.lblProjname.Name = "lblProjname";
            this.lblProjname.Size = new System.Drawing.Size(120, 25);
            this.lblProjname.StateCommon.ShortText.ImageStyle = ComponentFactory.Krypton.Toolkit.PaletteImageStyle.Inherit;
            this.lblProjname.StateCommon.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
            this.lblProjname.StateCommon.ShortText.Trim = ComponentFactory.Krypton.Toolkit.PaletteTextTrim.Inherit;
            this.lblProjname.TabIndex = 0;
            this.lblProjname.TabStop = false;
            this.lblProjname.Values.Text = "Projector Name:";
            // 
            // Control
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.backPanel);
            this.Name = "Control";
            this.Size = new System.Drawing.Size(1237, 406);
            ((System.ComponentModel.ISupportInitialize)(this.backPanel)).EndInit();
            this.backPanel.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.lensPanel.ResumeLayout(false);
            this.kryptonHeaderGroupPowerControlLens.Panel.ResumeLayout(false);
            this.kryptonHeaderGroupPowerControlLens.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroupPowerControlLens)).EndInit();
            this.kryptonHeaderGroupPowerControlLens.ResumeLayout(false);
            this.infoPanel.ResumeLayout(false);
            this.sourcePanel.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sourcePanel)).EndInit();
            this.sourcePanel.ResumeLayout(false);
            this.kryptonHeaderGroupPowerControlInfo.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroupPowerControlInfo)).EndInit();
            this.kryptonHeaderGroupPowerControlInfo.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
