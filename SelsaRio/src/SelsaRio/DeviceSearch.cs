/*
 * A modal dialog that lets the user search for devices and returns the ones they select. A WPF
 * DeviceGrid hosted in an ElementHost does the searching and holds the results. The Search button
 * reads the chosen navigator page, shows a progress dialog and starts the grid's Ethernet or
 * serial search. The grid reports Searching and Finished through deviceLocatorStatusUpdated, which
 * may run off the UI thread and is marshalled with Invoke; on Finished it restores the controls
 * and closes the progress dialog. The grid's selection callback enables Select All, Deselect All
 * and Next, and the caller reads SelectedDeviceList once the dialog closes with OK.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using SelsaRio.Forms;
using static SelsaRio.DeviceLocatorWorker;
using CoreLib;
using System.IO.Ports;
using System.Collections.ObjectModel;
using ComponentFactory.Krypton.Toolkit;
using ComponentFactory.Krypton.Navigator;

namespace SelsaRio
{
    public class DeviceSearch : Form, IDeviceLocatorStatusUpdateListener
    {
        /// <summary>
        /// A parameterless delegate type that wraps anonymous methods and CloseDialog for
        /// Control.Invoke, which needs a concrete delegate rather than a lambda.
        /// </summary>
        private delegate void DummyDelegate();

        #region Member Variables

        /// <summary>
        /// Offered in cmbBaud in this order, and the first entry becomes the default; each entry is
        /// later passed to Int32.Parse, so every entry must be a plain integer string.
        /// </summary>
        static String[] BAUD_RATES = { "115200", "57600", "38400", "19200", "9600", "2400" };

        /// <summary>
        /// Set when a search starts and closed and cleared when the grid reports Finished, so it is
        /// null whenever no search is running.
        /// </summary>
        ProgressDialog m_loadingDevicesProgressDialog = null;

        private IContainer components;
        private KryptonManager kryptonManager1;
        private KryptonPanel panelBack;
        private KryptonButton btnSearch;
        private ValidatingIntTextField txtEthernetPort;
        private KryptonLabel lblPort;
        private ElementHost elementHost1;
        private KryptonButton btnDeselectAll;
        private KryptonButton btnSelectAll;
        private KryptonButton btnCancel;
        private KryptonButton btnNext;
        private KryptonNavigator kryptonNavigatorSearch;
        private KryptonPage kryptonPageEthernet;
        private KryptonCheckBox chkSearchAllPorts;
        private KryptonHeaderGroup devicePanel;
        private FormHeader m_formHeader;
        private TextBox txtIPAddress;
        private KryptonPage kryptonPageSerial;
        private KryptonLabel lblBaud;
        private KryptonLabel lblCom;
        private KryptonComboBox cmbComPort;
        private KryptonComboBox cmbBaud;
        private KryptonLabel kryptonLabel1;
        private DeviceGrid deviceGrid1;

        #endregion // End Member Variables

        #region Constructors

        /// <summary>
        /// InitializeComponent must run first, because every control used below, including
        /// elementHost1, is created there; Enter then triggers Search through AcceptButton.
        /// </summary>
        public DeviceSearch(ArrayList currentDevices)
        {
            InitializeComponent();

            AcceptButton = btnSearch;

            // Create new device list.
            deviceGrid1 = new DeviceGrid();
            // InitializeComponent leaves the host's Child null, so the grid only becomes visible
            // once it is attached here.
            elementHost1.Child = deviceGrid1;
            deviceGrid1.IsSearchMode = true;
            deviceGrid1.CheckProjectorPower = false;

            // The grid calls this on every selection change, and that call is the only place Next
            // is ever enabled.
            deviceGrid1.Callback = listSelectionChangedCallback;
            // Without this registration deviceLocatorStatusUpdated never fires, and the controls
            // stay disabled after a search.
            deviceGrid1.addDeviceLocatorStatusUpdateListener(this);

            deviceGrid1.DeviceDetail = DeviceGrid.DeviceDetailView.DeviceSearch;

            // Make sure any devices already in project are hidden from the list.
            deviceGrid1.CurrentDeviceList = currentDevices;

            m_formHeader.RibbonDisplayed = false;
            m_formHeader.MaximizeOnHeaderDoubleClick = false;

            loadComPorts();
            loadBaudRates();
        }

        #endregion

        #region Designer

        /// <summary>
        /// Only the components container, which holds kryptonManager1, is disposed here;
        /// base.Dispose disposes the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(DeviceSearch));
            this.kryptonManager1 = new KryptonManager(this.components);
            this.panelBack = new KryptonPanel();
            this.m_formHeader = new FormHeader();
            this.devicePanel = new KryptonHeaderGroup();
            this.elementHost1 = new ElementHost();
            this.btnSearch = new KryptonButton();
            this.kryptonNavigatorSearch = new KryptonNavigator();
            this.kryptonPageEthernet = new KryptonPage();
            this.kryptonLabel1 = new KryptonLabel();
            this.chkSearchAllPorts = new KryptonCheckBox();
            this.txtEthernetPort = new ValidatingIntTextField();
            this.lblPort = new KryptonLabel();
            this.kryptonPageSerial = new KryptonPage();
            this.lblBaud = new KryptonLabel();
            this.lblCom = new KryptonLabel();
            this.cmbComPort = new KryptonComboBox();
            this.cmbBaud = new KryptonComboBox();
            this.btnCancel = new KryptonButton();
            this.btnNext = new KryptonButton();
            this.btnSelectAll = new KryptonButton();
            this.btnDeselectAll = new KryptonButton();
            this.txtIPAddress = new TextBox();
            ((ISupportInitialize)(this.panelBack)).BeginInit();
            this.panelBack.SuspendLayout();
            ((ISupportInitialize)(this.devicePanel)).BeginInit();
            this.devicePanel.Panel.SuspendLayout();
            this.devicePanel.SuspendLayout();
            ((ISupportInitialize)(this.kryptonNavigatorSearch)).BeginInit();
            this.kryptonNavigatorSearch.SuspendLayout();
            ((ISupportInitialize)(this.kryptonPageEthernet)).BeginInit();
            this.kryptonPageEthernet.SuspendLayout();
            ((ISupportInitialize)(this.kryptonPageSerial)).BeginInit();
            this.kryptonPageSerial.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelBack
            // 
            this.panelBack.Controls.Add(this.m_formHeader);
            this.panelBack.Controls.Add(this.devicePanel);
            this.panelBack.Controls.Add(this.btnSearch);
            this.panelBack.Controls.Add(this.kryptonNavigatorSearch);
            this.panelBack.Controls.Add(this.btnCancel);
            this.panelBack.Controls.Add(this.btnNext);
            this.panelBack.Controls.Add(this.btnSelectAll);
            this.panelBack.Controls.Add(this.btnDeselectAll);
            this.panelBack.Dock = DockStyle.Fill;
            this.panelBack.Location = new Point(0, 0);
            this.panelBack.Name = "panelBack";
            this.panelBack.PanelBackStyle = (PaletteBackStyle)53;
            this.panelBack.Size = new Size(699, 423);
            this.panelBack.TabIndex = 0;
            // 
            // m_formHeader
            // 
            this.m_formHeader.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.m_formHeader.BackColor = Color.Transparent;
            this.m_formHeader.BackgroundImage = global::SelsaRio.Properties.Resources.TitleBarBackground;
            this.m_formHeader.BackgroundImageLayout = ImageLayout.Stretch;
            this.m_formHeader.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.m_formHeader.Location = new Point(0, 0);
            this.m_formHeader.Margin = new Padding(5);
            this.m_formHeader.Name = "m_formHeader";
            this.m_formHeader.Size = new Size(699, 29);
            this.m_formHeader.TabIndex = 2;
            // 
            // devicePanel
            // 
            this.devicePanel.GroupBackStyle = (PaletteBackStyle)53;
            this.devicePanel.HeaderVisiblePrimary = false;
            this.devicePanel.HeaderVisibleSecondary = false;
            this.devicePanel.Location = new Point(10, 162);
            this.devicePanel.Name = "devicePanel";
            this.devicePanel.Panel.Controls.Add(this.elementHost1);
            this.devicePanel.Size = new Size(686, 214);
            this.devicePanel.TabIndex = 19;
            this.devicePanel.ValuesPrimary.Image = null;
            // 
            // elementHost1
            // 
            this.elementHost1.BackColor = Color.Transparent;
            this.elementHost1.Dock = DockStyle.Fill;
            this.elementHost1.Location = new Point(0, 0);
            this.elementHost1.Name = "elementHost1";
            this.elementHost1.Size = new Size(684, 212);
            this.elementHost1.TabIndex = 12;
            this.elementHost1.Text = "elementHost1";
            this.elementHost1.Child = null;
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new Point(479, 69);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new Size(73, 43);
            this.btnSearch.TabIndex = 9;
            this.btnSearch.Values.Text = "Search";
            this.btnSearch.Click += new EventHandler(this.btnSearch_Click);
            // 
            // kryptonNavigatorSearch
            // 
            this.kryptonNavigatorSearch.Bar.ItemSizing = BarItemSizing.SameWidthAndHeight;
            this.kryptonNavigatorSearch.Button.ButtonDisplayLogic = ButtonDisplayLogic.None;
            this.kryptonNavigatorSearch.Button.CloseButtonDisplay = ButtonDisplay.Hide;
            this.kryptonNavigatorSearch.Header.HeaderVisibleBar = false;
            this.kryptonNavigatorSearch.Location = new Point(83, 30);
            this.kryptonNavigatorSearch.Name = "kryptonNavigatorSearch";
            this.kryptonNavigatorSearch.PageBackStyle = (PaletteBackStyle)53;
            this.kryptonNavigatorSearch.Pages.AddRange(new KryptonPage[] {
                this.kryptonPageEthernet,
                this.kryptonPageSerial});
            this.kryptonNavigatorSearch.Panel.PanelBackStyle = (PaletteBackStyle)53;
            this.kryptonNavigatorSearch.SelectedIndex = 0;
            this.kryptonNavigatorSearch.Size = new Size(367, 119);
            this.kryptonNavigatorSearch.TabIndex = 18;
            this.kryptonNavigatorSearch.Text = "kryptonNavigator1";
            // 
            // kryptonPageEthernet
            // 
            this.kryptonPageEthernet.Controls.Add(this.kryptonLabel1);
            this.kryptonPageEthernet.Controls.Add(this.chkSearchAllPorts);
            this.kryptonPageEthernet.Controls.Add(this.txtEthernetPort);
            this.kryptonPageEthernet.Controls.Add(this.lblPort);
            this.kryptonPageEthernet.LastVisibleSet = true;
            this.kryptonPageEthernet.MinimumSize = new Size(50, 50);
            this.kryptonPageEthernet.Name = "kryptonPageEthernet";
            this.kryptonPageEthernet.Size = new Size(365, 93);
            this.kryptonPageEthernet.Text = "Ethernet";
            this.kryptonPageEthernet.ToolTipTitle = "Page ToolTip";
            this.kryptonPageEthernet.UniqueName = "14C0A6F00A0A4B5A14C0A6F00A0A4B5A";
            // 
            // kryptonLabel1
            // 
            this.kryptonLabel1.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.kryptonLabel1.Location = new Point(30, 8);
            this.kryptonLabel1.Name = "kryptonLabel1";
            this.kryptonLabel1.Size = new Size(277, 19);
            this.kryptonLabel1.TabIndex = 10;
            this.kryptonLabel1.Values.Text = "Note Search All Ports only works for M-Series devices";
            // 
            // chkSearchAllPorts
            // 
            this.chkSearchAllPorts.CheckPosition = VisualOrientation.Right;
            this.chkSearchAllPorts.Location = new Point(174, 33);
            this.chkSearchAllPorts.Name = "chkSearchAllPorts";
            this.chkSearchAllPorts.Size = new Size(101, 19);
            this.chkSearchAllPorts.TabIndex = 9;
            this.chkSearchAllPorts.Values.Text = "Search All Ports";
            this.chkSearchAllPorts.CheckedChanged += new EventHandler(this.chkSearchAllPorts_CheckedChanged);
            // 
            // txtEthernetPort
            // 
            this.txtEthernetPort.Location = new Point(264, 61);
            this.txtEthernetPort.MaxLength = 5;
            this.txtEthernetPort.MaxValue = 65535;
            this.txtEthernetPort.MinValue = 1;
            this.txtEthernetPort.Name = "txtEthernetPort";
            this.txtEthernetPort.Size = new Size(43, 22);
            this.txtEthernetPort.TabIndex = 0;
            this.txtEthernetPort.Text = "3002";
            this.txtEthernetPort.TextAlign = HorizontalAlignment.Right;
            this.txtEthernetPort.Value = 3002;
            // 
            // lblPort
            // 
            this.lblPort.Enabled = false;
            this.lblPort.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblPort.Location = new Point(227, 61);
            this.lblPort.Name = "lblPort";
            this.lblPort.Size = new Size(31, 19);
            this.lblPort.TabIndex = 8;
            this.lblPort.Values.Text = "Port";
            // 
            // kryptonPageSerial
            // 
            this.kryptonPageSerial.Controls.Add(this.lblBaud);
            this.kryptonPageSerial.Controls.Add(this.lblCom);
            this.kryptonPageSerial.Controls.Add(this.cmbComPort);
            this.kryptonPageSerial.Controls.Add(this.cmbBaud);
            this.kryptonPageSerial.LastVisibleSet = true;
            this.kryptonPageSerial.MinimumSize = new Size(50, 50);
            this.kryptonPageSerial.Name = "kryptonPageSerial";
            this.kryptonPageSerial.Size = new Size(365, 93);
            this.kryptonPageSerial.Text = "Serial";
            this.kryptonPageSerial.ToolTipTitle = "Page ToolTip";
            this.kryptonPageSerial.UniqueName = "9BA1E7E8B1F44E749BA1E7E8B1F44E74";
            this.kryptonPageSerial.Visible = false;
            // 
            // lblBaud
            // 
            this.lblBaud.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblBaud.Location = new Point(147, 49);
            this.lblBaud.Name = "lblBaud";
            this.lblBaud.Size = new Size(36, 19);
            this.lblBaud.TabIndex = 13;
            this.lblBaud.Values.Text = "Baud";
            // 
            // lblCom
            // 
            this.lblCom.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblCom.Location = new Point(147, 14);
            this.lblCom.Name = "lblCom";
            this.lblCom.Size = new Size(31, 19);
            this.lblCom.TabIndex = 12;
            this.lblCom.Values.Text = "Port";
            // 
            // cmbComPort
            // 
            this.cmbComPort.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbComPort.DropDownWidth = 115;
            this.cmbComPort.Location = new Point(196, 14);
            this.cmbComPort.Name = "cmbComPort";
            this.cmbComPort.Size = new Size(115, 22);
            this.cmbComPort.TabIndex = 10;
            // 
            // cmbBaud
            // 
            this.cmbBaud.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbBaud.DropDownWidth = 115;
            this.cmbBaud.Location = new Point(196, 49);
            this.cmbBaud.Name = "cmbBaud";
            this.cmbBaud.Size = new Size(115, 22);
            this.cmbBaud.TabIndex = 11;
            // 
            // btnCancel
            // 
            this.btnCancel.Font = new Font("Tahoma", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Location = new Point(524, 385);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(148, 32);
            this.btnCancel.TabIndex = 17;
            this.btnCancel.Values.Text = "Cancel";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // btnNext
            // 
            this.btnNext.Enabled = false;
            this.btnNext.Font = new Font("Tahoma", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnNext.Location = new Point(349, 385);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new Size(148, 32);
            this.btnNext.TabIndex = 16;
            this.btnNext.Values.Text = "Next";
            this.btnNext.Click += new EventHandler(this.btnNext_Click);
            // 
            // btnSelectAll
            // 
            this.btnSelectAll.Enabled = false;
            this.btnSelectAll.Font = new Font("Tahoma", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnSelectAll.Location = new Point(12, 385);
            this.btnSelectAll.Name = "btnSelectAll";
            this.btnSelectAll.Size = new Size(148, 32);
            this.btnSelectAll.TabIndex = 15;
            this.btnSelectAll.Values.Text = "Select All";
            this.btnSelectAll.Click += new EventHandler(this.btnSelectAll_Click);
            // 
            // btnDeselectAll
            // 
            this.btnDeselectAll.Enabled = false;
            this.btnDeselectAll.Font = new Font("Tahoma", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnDeselectAll.Location = new Point(184, 385);
            this.btnDeselectAll.Name = "btnDeselectAll";
            this.btnDeselectAll.Size = new Size(148, 32);
            this.btnDeselectAll.TabIndex = 11;
            this.btnDeselectAll.Values.Text = "Deselect All";
            this.btnDeselectAll.Click += new EventHandler(this.btnDeselectAll_Click);
            // 
            // txtIPAddress
            // 
            this.txtIPAddress.Location = new Point(258, 0);
            this.txtIPAddress.Multiline = true;
            this.txtIPAddress.Name = "txtIPAddress";
            this.txtIPAddress.Size = new Size(108, 90);
            this.txtIPAddress.TabIndex = 11;
            // 
            // DeviceSearch
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(699, 423);
            this.Controls.Add(this.panelBack);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DeviceSearch";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = SizeGripStyle.Hide;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Device Search";
            this.FormClosing += new FormClosingEventHandler(this.DeviceSearch_FormClosing);
            this.Load += new EventHandler(this.DeviceSearch_Load);
            ((ISupportInitialize)(this.panelBack)).EndInit();
            this.panelBack.ResumeLayout(false);
            this.devicePanel.Panel.ResumeLayout(false);
            ((ISupportInitialize)(this.devicePanel)).EndInit();
            this.devicePanel.ResumeLayout(false);
            ((ISupportInitialize)(this.kryptonNavigatorSearch)).EndInit();
            this.kryptonNavigatorSearch.ResumeLayout(false);
            ((ISupportInitialize)(this.kryptonPageEthernet)).EndInit();
            this.kryptonPageEthernet.ResumeLayout(false);
            this.kryptonPageEthernet.PerformLayout();
            ((ISupportInitialize)(this.kryptonPageSerial)).EndInit();
            this.kryptonPageSerial.ResumeLayout(false);
            this.kryptonPageSerial.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Keeps the custom header laid out to the form's current width.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);

            m_formHeader.UpdateHeader();
        }

        private void DeviceSearch_Load(object sender, EventArgs e)
        {
            Core.HideTitlebar(this);
        }

        /// <summary>
        /// May be called on the search worker's thread, so each layout change goes through Invoke
        /// when needed; Invoke is synchronous, so the controls are restored before the progress
        /// dialog closes. Statuses other than Searching and Finished are ignored.
        /// </summary>
        public void deviceLocatorStatusUpdated(DeviceLocatorStatusUpdateEvent eStatusUpdatedEvent)
        {
            switch (eStatusUpdatedEvent.Status)
            {
                case DeviceSearchStatus.Searching:
                    {
                        if (this.InvokeRequired)
                        {
                            this.Invoke(new DummyDelegate(delegate()
                            {
                                showSearchBusyLayout();
                            }));
                        }
                        else
                        {
                            showSearchBusyLayout();
                        }
                        break;
                    }
                case DeviceSearchStatus.Finished:
                    {
                        if (this.InvokeRequired)
                        {
                            this.Invoke(new DummyDelegate(delegate()
                            {
                                showSearchFinishedLayout();
                            }));
                        }
                        else
                        {
                            showSearchFinishedLayout();
                        }

                        if (null != m_loadingDevicesProgressDialog)
                        {
                            if (m_loadingDevicesProgressDialog.InvokeRequired)
                            {
                                m_loadingDevicesProgressDialog.Invoke(
                                        new DummyDelegate(m_loadingDevicesProgressDialog.CloseDialog));
                            }
                            else
                            {
                                m_loadingDevicesProgressDialog.CloseDialog();
                            }

                            // Cleared so that a later Finished without a new search does not try
                            // to close the same dialog again.
                            m_loadingDevicesProgressDialog = null;
                        }

                        break;
                    }
                default:
                    {
                        break;
                    }
            }
        }

        void showSearchBusyLayout()
        {
            Cursor = Cursors.WaitCursor;

            enableSearchFields(false);
        }

        /// <summary>
        /// Select All is enabled only if the search left at least one device; Cancel is re-enabled
        /// because btnSearch_Click disabled it. Next stays off until the selection callback turns
        /// it on.
        /// </summary>
        void showSearchFinishedLayout()
        {
            Boolean bAvailableDevices = deviceGrid1.getNumDevices() > 0;

            btnSelectAll.Enabled = bAvailableDevices;
            btnDeselectAll.Enabled = false;
            btnCancel.Enabled = true;

            enableSearchFields(true);

            Cursor = Cursors.Default;
        }

        /// <summary>
        /// The port box is only touched while Search All Ports is unchecked, so re-enabling the
        /// fields cannot undo the checkbox's disabling of it.
        /// </summary>
        void enableSearchFields(Boolean bEnable)
        {
            lblPort.Enabled = bEnable;

            if (!chkSearchAllPorts.Checked)
            {
                txtEthernetPort.Enabled = bEnable;
            }

            btnSearch.Enabled = bEnable;
            lblCom.Enabled = bEnable;
            cmbComPort.Enabled = bEnable;
            cmbBaud.Enabled = bEnable;
            kryptonNavigatorSearch.Enabled = bEnable;
        }

        /// <summary>
        /// For example, with 3 devices listed and 3 selected, Select All is disabled while Deselect
        /// All and Next are enabled; with 0 selected, only Select All is enabled, and only if the
        /// grid holds any devices.
        /// </summary>
        void listSelectionChangedCallback()
        {
            int iNumSelectedDevices = deviceGrid1.getNumSelectedDevices();
            int iNumDevices = deviceGrid1.getNumDevices();

            btnSelectAll.Enabled = iNumDevices != iNumSelectedDevices;
            btnDeselectAll.Enabled = iNumSelectedDevices > 0;
            btnNext.Enabled = iNumSelectedDevices > 0;
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Read by the caller after the dialog closes with OK; the value is fetched from the grid
        /// on every access.
        /// </summary>
        public ObservableCollection<DeviceListItem> SelectedDeviceList
        {
            get
            {
                return deviceGrid1.getSelectedDeviceList(false);
            }
        }

        #endregion

        #region Private Functions

        /// <summary>
        /// If the machine has no serial ports the combo stays empty with no selection, and the
        /// serial branch of btnSearch_Click then returns early.
        /// </summary>
        void loadComPorts()
        {
            // Setup COM ports.
            String[] ports = SerialPort.GetPortNames();

            if (ports.Length > 0)
            {
                cmbComPort.Items.AddRange(ports);
                cmbComPort.SelectedIndex = 0;
            }
        }

        void loadBaudRates()
        {
            if (BAUD_RATES.Length > 0)
            {
                cmbBaud.Items.AddRange(BAUD_RATES);
                cmbBaud.SelectedIndex = 0;
            }
        }

        #endregion // End Private Functions

        /// <summary>
        /// The port box only applies to a single-port search, so it and its label are disabled
        /// while all ports are searched.
        /// </summary>
        private void chkSearchAllPorts_CheckedChanged(object sender, EventArgs e)
        {
            txtEthernetPort.Enabled = !chkSearchAllPorts.Checked;
            lblPort.Enabled = !chkSearchAllPorts.Checked;
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Setting DialogResult on a modal form closes it, but DeviceSearch_FormClosing still
        /// cancels the close while a search is running.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void btnDeselectAll_Click(object sender, EventArgs e)
        {
            deviceGrid1.DeselectAll();
        }

        private void btnSelectAll_Click(object sender, EventArgs e)
        {
            deviceGrid1.SelectAll();
        }

        /// <summary>
        /// The port box is validated whichever page is selected, so an invalid port value also
        /// blocks a serial search.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            if (txtEthernetPort.Validate())
            {
                btnSelectAll.Enabled = false;
                btnCancel.Enabled = false;
                btnDeselectAll.Enabled = false;
                btnNext.Enabled = false;

                // The selected page decides the search: 0 is the Ethernet page and 1 is the Serial
                // page, matching their order in the navigator's Pages.
                switch (kryptonNavigatorSearch.SelectedIndex)
                {
                    case 0: // Ethernet
                        {
                            m_loadingDevicesProgressDialog = new ProgressDialog(
                                "Searching For Devices", this);

                            m_loadingDevicesProgressDialog.Show(this);

                            if (chkSearchAllPorts.Checked)
                            {
                                // 0 is the port argument passed whenever Search All Ports is
                                // checked.
                                deviceGrid1.searchForEthernetDevices(0);
                            }
                            else
                            {
                                // Validate has already bounded the text by the field's MinValue
                                // and MaxValue (1 to 65535), so the conversion gets a number in
                                // that range.
                                deviceGrid1.searchForEthernetDevices(Convert.ToUInt32(txtEthernetPort.Text));
                            }

                            break;
                        }
                    case 1: // Serial
                        {
                            // With no COM port chosen only Cancel is re-enabled; the other buttons
                            // stay disabled until the selection changes.
                            if (null == cmbComPort.SelectedItem)
                            {
                                btnCancel.Enabled = true;
                                return;
                            }

                            // The port is opened and closed once before the search starts, so an
                            // unavailable port is reported at once instead of through the worker.
                            // Any exception from Open is swallowed and IsOpen alone decides the
                            // outcome, and the probe is closed again so the search can open the
                            // port itself.
                            using (SerialPort testPort = new SerialPort(cmbComPort.SelectedItem.ToString()))
                            {
                                try
                                {
                                    testPort.Open();
                                }
                                catch
                                {
                                }
                                
                                if (testPort.IsOpen)
                                {
                                    testPort.Close();
                                }
                                else
                                {
                                    using (DeviceAlertForm deviceAlertForm = 
                                        new DeviceAlertForm("Search Error", "Unable to open " + cmbComPort.SelectedItem.ToString(),
                                        DeviceAlertForm.AlertType.eError))
                                    {
                                        deviceAlertForm.ShowDialog();
                                    }
                                    // Returns before any progress dialog is created or any search
                                    // is started.
                                    btnCancel.Enabled = true;
                                    listSelectionChangedCallback();
                                    return;
                                }
                            }

                            m_loadingDevicesProgressDialog = new ProgressDialog(
                                "Searching For Devices", this);

                            m_loadingDevicesProgressDialog.Show(this);

                            // The baud string chosen in the combo is parsed here, so "57600"
                            // becomes 57600.
                            deviceGrid1.searchForSerialDevices(
                                    cmbComPort.SelectedItem.ToString(), Int32.Parse(cmbBaud.SelectedItem.ToString()));

                            break;
                        }
                    case 2: // PJLink
                        {
                            m_loadingDevicesProgressDialog = new ProgressDialog(
                                "Searching For Devices", this);

                            m_loadingDevicesProgressDialog.Show(this);

                            deviceGrid1.searchForPJLinkDevices(txtIPAddress.Text, 1);

                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Cancels any close while the worker still reports Searching; this covers Cancel, Next and
        /// the system close alike.
        /// </summary>
        private void DeviceSearch_FormClosing(object sender, FormClosingEventArgs e)
        {
            e.Cancel = (deviceGrid1.DeviceLocatorWorker.Status == DeviceSearchStatus.Searching);
        }
    }
}
