/*
 * Fills a status tab from the Status data of the only selected device: model, software, hours,
 * error text and a per-family temperature table. updateDisplay is the entry point. It picks a
 * refresh filter from the projector family, optionally refreshes from the device, and writes every
 * label through setLabelText. Any failure or missing device blanks all values instead. The
 * temperature table grows on demand: row n holds its description label at control index 2n and its
 * value label at 2n+1. Leftover rows are blanked rather than removed. Each temperature method
 * moves itself onto the UI thread with Invoke before touching the table, so the refresh button's
 * handler can call them from any thread.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using ComponentFactory.Krypton.Toolkit;

using DeviceManagerSDKWrap;
using DeviceManagerSDKWrap.Data;


namespace SelsaRio.Forms.PowerTool
{
    public partial class Status : DeviceTab
    {
        public Status()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Does nothing for this tab; the tab's controls are enabled or blanked by updateDisplay
        /// according to whether the status could be read.
        /// </summary>
        public override void enableControls(bool enable, bool poweredOn)
        {
        }

        /// <summary>
        /// Updates the whole status page with new info
        /// </summary>
        /// <param name="forceRefresh">Whether the status is first refreshed from the device</param>
        public override void updateDisplay(bool forceRefresh)
        {
            // Status is shown only when exactly one device is selected; zero or several devices
            // fall through to the blank display at the end.
            if (m_deviceList.Count == 1)
            {
                DeviceManagerSDKWrap.Data.Status status = m_deviceList[0].StatusData;
                if (status != null)
                {
                    // The filter stays 0 for a family not listed below, so such a device is
                    // refreshed with an empty filter, and its ALLTEMPERATURES test further down
                    // fails.
                    ulong filterSetting = 0;
                    if (m_deviceList[0].isMobius())
                    {
                        filterSetting = DeviceManagerSDKWrap.Data.Status.MOBIUS_FILTER;
                    }
                    else if (m_deviceList[0].isWild())
                    {
                        filterSetting = DeviceManagerSDKWrap.Data.Status.WILD_FILTER;
                    }
                    else if (m_deviceList[0].isKomodo())
                    {
                        filterSetting = DeviceManagerSDKWrap.Data.Status.KOMODO_FILTER;
                    }
                    else if (m_deviceList[0].isTalvato())
                    {
                        filterSetting = DeviceManagerSDKWrap.Data.Status.TALVATO_FILTER;
                    }
                    else if (m_deviceList[0].isHitachi())
                    {
                        filterSetting = DeviceManagerSDKWrap.Data.Status.HITACHI_FILTER;
                    }

                    // Without forceRefresh, the data already cached in status is displayed as is
                    // and counted as refreshed.
                    bool refreshed = true;
                    if (forceRefresh)
                    {
                        refreshed = status.refresh(filterSetting, forceRefresh, !m_deviceList[0].isSerialConnection());
                    }

                    if (refreshed)
                    {
                        // The timestamp is taken at display time, so it also changes when cached
                        // data is redisplayed without a device refresh.
                        DateTime now;
                        string dateString;

                        now = DateTime.Now;
                        dateString = now.ToLongDateString() + " " + DateTime.Now.ToLongTimeString();

                        if (status.Model == null || status.Model.Length == 0)
                        {
                            setLabelText(lblModelText, "N/A");
                        }
                        else
                        {
                            setLabelText(lblModelText, status.Model);
                        }

                        if (status.Software == null || status.Software.Length == 0)
                        {
                            setLabelText(lblSoftwareText, "N/A");
                        }
                        else
                        {
                            setLabelText(lblSoftwareText, status.Software);
                        }

                        // Only Komodo projectors report a lamp counter; every other family passes
                        // -1, which setIntLabel turns into N/A.
                        if (m_deviceList[0].isKomodo())
                        {
                            setIntLabel(lblLampCounterText, status.LampCounter);
                        }
                        else
                        {
                            setIntLabel(lblLampCounterText, -1);
                        }

                        setIntLabel(lblProjHoursText, status.ProjHours);

                        // Both defaults are negative, so a missing list or a list with one entry
                        // shows N/A for the absent lamp. For example, LampHours = [1200] gives
                        // 1200 and N/A.
                        int lampOneHours = -1;
                        int lampTwoHours = -2;

                        List<int> lampHours = status.LampHours;

                        if (lampHours != null)
                        {
                            if (lampHours.Count > 0)
                            {
                                lampOneHours = lampHours[0];

                                if (lampHours.Count > 1)
                                {
                                    lampTwoHours = lampHours[1];
                                }
                            }
                        }

                        setIntLabel(lblLamp1HoursText, lampOneHours);
                        setIntLabel(lblLamp2HoursText, lampTwoHours);

                        // Komodo, Wild and Mobius always get a table. Any other family gets the
                        // full list only if its filter includes the ALLTEMPERATURES bit; otherwise
                        // the table is emptied.
                        if (m_deviceList[0].isKomodo())
                        {
                            addKomodoTemperatures(status);
                        }
                        else if (m_deviceList[0].isWild())
                        {
                            addAllTemperatures(status);
                        }
                        else if (m_deviceList[0].isMobius())
                        {
                            addMobiusTemperatures(status);
                        }
                        else if ((filterSetting & DeviceManagerSDKWrap.Data.Status.ALLTEMPERATURES) > 0)
                        {
                            addAllTemperatures(status);
                        }
                        else
                        {
                            // This branch removes the rows and their styles rather than blanking
                            // them. The next table fill then starts at row 0, and
                            // updateTemperature adds fresh rows.
                            DummyDelegate clearTempLayout = new DummyDelegate(delegate()
                            {
                                tempTableLayoutPanel.RowStyles.Clear();
                                while (tempTableLayoutPanel.Controls.Count > 0)
                                {
                                    tempTableLayoutPanel.Controls[0].Dispose();
                                }
                                tempTableLayoutPanel.Controls.Clear();
                                tempTableLayoutPanel.AutoScroll = false;
                            });
                            this.Invoke(clearTempLayout);
                        }

                        setLabelText(lblRefreshDate, dateString);

                        setLabelText(lblErrorStatus, status.ErrorStatus);

                        // All sections are switched on only after a successful read.
                        // InitializeComponent creates the panel, header groups and refresh button
                        // disabled.
                        enableControl(kryptonHeaderGroupDeviceInfo, true, true);
                        enableControl(kryptonHeaderGroupTempReadings, true, true);
                        enableControl(btnRefreshStatus, true, true);
                        enableControl(lblRefreshDesc, true, true);
                        enableControl(lblRefreshDate, true, true);
                        enableControl(lblErrorStatusDesc, true, true);
                        enableControl(lblErrorStatus, true, true);
                        enableControl(backPanel, true, true);
                    }
                    else
                    {
                        // A failed device refresh is treated like having no status: enableControl
                        // is called with a final false and all values are blanked.
                        enableControl(backPanel, true, false);
                        displayEmptyStatusItems();
                    }
                }
                else
                {
                    enableControl(backPanel, true, false);
                    displayEmptyStatusItems();
                }
            }
            else
            {
                enableControl(backPanel, true, false);
                displayEmptyStatusItems();
            }
        }

        /// <summary>
        /// Writes nine fixed rows for Komodo, taking the named temperature properties from status.
        /// When called off the UI thread it re-enters itself through Invoke and returns.
        /// </summary>
        private void addKomodoTemperatures(DeviceManagerSDKWrap.Data.Status status)
        {
            DummyDelegate delegate_addKomodoTemperatures = null;
            if (InvokeRequired)
            {
                if (delegate_addKomodoTemperatures == null)
                {
                    delegate_addKomodoTemperatures = new DummyDelegate(delegate() { addKomodoTemperatures(status); });
                }

                Invoke(delegate_addKomodoTemperatures);
                return;
            }

            // AutoScroll is off while rows are added or rewritten and is turned back on after the
            // leftover rows are blanked.
            tempTableLayoutPanel.AutoScroll = false;
            updateTemperature(0, "Image Processor Temp", status.ImageProcTemp);
            updateTemperature(1, "Panel Driver Temp", status.PanelDriverTemp);
            updateTemperature(2, "Backplane Temp", status.BackPlaneTemp);
            updateTemperature(3, "Post Processing Temp", status.PostProcTemp);
            updateTemperature(4, "Twist FPGA Temp", status.TwistFPGATemp);
            updateTemperature(5, "Light Engine Exhaust Temp", status.LightEngineExhaustTemp);
            updateTemperature(6, "Projector Exhaust Temp", status.ProjectorExhaustTemp);
            updateTemperature(7, "Lamp 1 Temp", status.Lamp1Temp);
            updateTemperature(8, "Lamp 2 Temp", status.Lamp2Temp);
            // Blanks every row from index 9 down, so a table left longer by an earlier fill keeps
            // no stale values.
            clearTempDisplaysAfterIndex(9);
            tempTableLayoutPanel.AutoScroll = true;
        }

        /// <summary>
        /// Builds the table from the device's own lists. The description at index i is paired with
        /// Temperatures[i], so Temperatures needs at least as many entries as
        /// TemperatureDescriptions.
        /// </summary>
        private void addAllTemperatures(DeviceManagerSDKWrap.Data.Status status)
        {
            DummyDelegate delegate_addAllTemperatures = null;
            if (InvokeRequired)
            {
                if (delegate_addAllTemperatures == null)
                {
                    delegate_addAllTemperatures = new DummyDelegate(delegate() { addAllTemperatures(status); });
                }

                Invoke(delegate_addAllTemperatures);
                return;
            }

            tempTableLayoutPanel.AutoScroll = false;
            for (int i = 0; i < status.TemperatureDescriptions.Count; i++)
            {
                updateTemperature(i, status.TemperatureDescriptions[i], status.Temperatures[i]);
            }
            // With rows present, every control from the first unused row on is blanked. With no
            // descriptions, the step of 2 starts at the last control and blanks every second one.
            // With complete pairs these are the value labels, so the old descriptions stay
            // visible.
            clearTempDisplaysAfterIndex(status.TemperatureDescriptions.Count, status.TemperatureDescriptions.Count > 0 ? 1 : 2);
            tempTableLayoutPanel.AutoScroll = true;
        }

        /// <summary>
        /// Writes the same nine named rows as the Komodo table, for Mobius projectors.
        /// </summary>
        private void addMobiusTemperatures(DeviceManagerSDKWrap.Data.Status status)
        {
            DummyDelegate delegate_addMobiusTemperatures = null;
            if (InvokeRequired)
            {
                if (delegate_addMobiusTemperatures == null)
                {
                    delegate_addMobiusTemperatures = new DummyDelegate(delegate() { addMobiusTemperatures(status); });
                }

                Invoke(delegate_addMobiusTemperatures);
                return;
            }

            tempTableLayoutPanel.AutoScroll = false;
            updateTemperature(0, "Image Processor Temp", status.ImageProcTemp);
            updateTemperature(1, "Panel Driver Temp", status.PanelDriverTemp);
            updateTemperature(2, "Backplane Temp", status.BackPlaneTemp);
            updateTemperature(3, "Post Processing Temp", status.PostProcTemp);
            updateTemperature(4, "Twist FPGA Temp", status.TwistFPGATemp);
            updateTemperature(5, "Light Engine Exhaust Temp", status.LightEngineExhaustTemp);
            updateTemperature(6, "Projector Exhaust Temp", status.ProjectorExhaustTemp);
            updateTemperature(7, "Lamp 1 Temp", status.Lamp1Temp);
            updateTemperature(8, "Lamp 2 Temp", status.Lamp2Temp);
            clearTempDisplaysAfterIndex(9);
            tempTableLayoutPanel.AutoScroll = true;
        }

        /// <summary>
        /// Adds a new item to the table layout panel
        /// </summary>
        /// <param name="pos"></param>
        /// <param name="text"></param>
        /// <param name="temp"></param>
        private void addNewTemperature(int pos, string text, int temp)
        {
            // The label text gets a colon and is right-aligned, so descriptions line up against
            // the value column.
            KryptonLabel description = new KryptonLabel();
            description.Size = new System.Drawing.Size(240, 28);
            description.Location = new System.Drawing.Point(3, (pos * 28) + 3);
            description.Text = text + ":";
            description.StateCommon.ShortText.TextH = PaletteRelativeAlign.Far;
            description.StateCommon.ShortText.TextV = PaletteRelativeAlign.Center;
            description.AutoSize = false;

            KryptonLabel tempvalue = new KryptonLabel();
            tempvalue.Size = new System.Drawing.Size(100, 28);
            tempvalue.Location = new System.Drawing.Point(3, (pos * 28) + 3);
            tempvalue.StateCommon.ShortText.TextV = PaletteRelativeAlign.Center;
            tempvalue.AutoSize = false;
            setTempLabel(tempvalue, temp);
            // Each added row gets a fixed 28-pixel style. The description goes in column 0 and the
            // value in column 1, which keeps the 2n and 2n+1 control order that updateTemperature
            // and the clearing loops index by.
            tempTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 28));
            tempTableLayoutPanel.Controls.Add(description, 0, pos);
            tempTableLayoutPanel.Controls.Add(tempvalue, 1, pos);
        }

        /// <summary>
        /// Updates a temperature value at a given row from the tableviewlayout panel
        /// </summary>
        /// <param name="pos"></param>
        /// <param name="text"></param>
        /// <param name="temp"></param>
        private void updateTemperature(int pos, string text, int temp)
        {
            DummyDelegate delegate_updateTemperature = null;

            // A row exists once its value label at 2*pos+1 is inside Controls. For example, pos 3
            // with 6 controls gives 7 > 6, so a row is added; pos 2 gives 5 > 6, which is false,
            // so labels 4 and 5 are rewritten. A new row is added without marshaling, so callers
            // must already be on the UI thread, as the add*Temperatures methods are.
            if ((pos * 2) + 1 > tempTableLayoutPanel.Controls.Count)
            {
                addNewTemperature(pos, text, temp);
            }
            else
            {
                if (InvokeRequired)
                {
                    if (delegate_updateTemperature == null)
                    {
                        delegate_updateTemperature = new DummyDelegate(delegate() { tempTableLayoutPanel.Controls[(pos * 2)].Text = text;
                                                                                    // On this rewrite path only negative readings show
                                                                                    // N/A, as in setTempLabel, which a new row goes
                                                                                    // through.
                                                                                    if (temp >= 0)
                                                                                    {
                                                                                        tempTableLayoutPanel.Controls[(pos * 2) + 1].Text = temp.ToString() + " °C";
                                                                                    }
                                                                                    else
                                                                                    {
                                                                                        tempTableLayoutPanel.Controls[(pos * 2) + 1].Text = "N/A";
                                                                                    }
                                                                                  });
                    }

                    Invoke(delegate_updateTemperature);
                }
                else
                {
                    tempTableLayoutPanel.Controls[(pos*2)].Text = text;
                    if (temp >= 0)
                    {
                        tempTableLayoutPanel.Controls[(pos*2) + 1].Text = temp.ToString() + " °C";
                    }
                    else
                    {
                        tempTableLayoutPanel.Controls[(pos * 2) + 1].Text = "N/A";
                    }
                }
            }
        }

        /// <summary>
        /// Negative readings show N/A; zero and above show the number with a degree-Celsius suffix.
        /// </summary>
        private void setTempLabel(KryptonLabel label, int temp)
        {
            if (temp < 0)
            {
                setLabelText(label, "N/A");
            }
            else
            {
                setLabelText(label, temp.ToString() + " °C");
            }
        }

        /// <summary>
        /// Negative values show N/A. Callers use -1 and -2 to mean that no value is available.
        /// </summary>
        private void setIntLabel(KryptonLabel label, int value)
        {
            if (value < 0)
            {
                setLabelText(label, "N/A");
            }
            else
            {
                setLabelText(label, value.ToString());
            }
        }

        /// <summary>
        /// Clear the status display items.
        /// </summary>
        private void displayEmptyStatusItems()
        {
            DummyDelegate delegate_displayEmptyStatusItems = null;

            // Marshals to the UI thread, then clears every status label directly.
            if (InvokeRequired)
            {
                if (delegate_displayEmptyStatusItems == null)
                {
                    delegate_displayEmptyStatusItems = new DummyDelegate(delegate() { displayEmptyStatusItems(); });
                }

                Invoke(delegate_displayEmptyStatusItems);
            }
            else
            {
                lblModelText.Text = "";
                lblSoftwareText.Text = "";
                lblProjHoursText.Text = "";
                lblLampCounterText.Text = "";
                lblLamp1HoursText.Text = "";
                lblLamp2HoursText.Text = "";
                lblRefreshDate.Text = "";
                lblErrorStatus.Text = "";

                // Steps down by 2 from the last control and stops above index 0. With complete
                // pairs this clears only the value labels, leaving the descriptions in place.
                for (int i = tempTableLayoutPanel.Controls.Count - 1; i > 0; i -= 2)
                {
                    tempTableLayoutPanel.Controls[i].Text = "";
                }
            }
        }

        /// <summary>
        /// Walks backwards from the last control to the first control of row index, stepping by
        /// count. For example, with 24 controls and index 9, it clears controls 23 down to 18,
        /// which are rows 9 to 11. With 18 controls it clears nothing.
        /// </summary>
        private void clearTempDisplaysAfterIndex(int index, int count = 1)
        {
            for (int i = tempTableLayoutPanel.Controls.Count - 1; i >= index * 2; i -= count)
            {
                tempTableLayoutPanel.Controls[i].Text = "";
            }
        }

        /// <summary>
        /// Passes the click to ControlEventManager with the handler below instead of refreshing
        /// inline; the display code it reaches is written to run from any thread.
        /// </summary>
        private void btnRefreshStatus_Click(object sender, EventArgs e)
        {
            ControlEventManager.addButtonClickedEvent(btnRefreshStatus_Click_ThreadedHandler, this, sender, e);
        }

        /// <summary>
        /// Forces a read from the device before redrawing, unlike a plain updateDisplay(false).
        /// </summary>
        private void btnRefreshStatus_Click_ThreadedHandler(object sender, EventArgs e)
        {
            updateDisplay(true);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the device-info group on the left at a fixed 330-pixel column and the
        /// temperature group on the right. A 70-pixel strip at the bottom holds the refresh button,
        /// refresh time and error status. The back panel, both groups and the button start
        /// disabled.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.kryptonManager = new ComponentFactory.Krypton.Toolkit.KryptonManager(this.components);
            this.backPanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.statusLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnRefreshStatus = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.lblRefreshDate = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.lblRefreshDesc = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.kryptonHeaderGroupDeviceInfo = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.lblProjHoursText = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.lblLamp2HoursText = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.lblLamp1HoursText = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.lblProjHours = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.lblLamp2Hours = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.lblLamp1Hours = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.lblLampCounterText = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.lblSoftwareText = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.lblModelText = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.lblLampCounter = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.lblSoftware = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.lblModel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonHeaderGroupTempReadings = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.tempTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.lblErrorStatus = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.lblErrorStatusDesc = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            ((System.ComponentModel.ISupportInitialize)(this.backPanel)).BeginInit();
            this.backPanel.SuspendLayout();
            this.statusLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroupDeviceInfo)).BeginInit();
            this.kryptonHeaderGroupDeviceInfo.Panel.SuspendLayout();
            this.kryptonHeaderGroupDeviceInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroupTempReadings)).BeginInit();
            this.kryptonHeaderGroupTempReadings.Panel.SuspendLayout();
            this.kryptonHeaderGroupTempReadings.SuspendLayout();
            this.SuspendLayout();
            // 
            // backPanel
            // 
            this.backPanel.Controls.Add(this.statusLayoutPanel1);
            this.backPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.backPanel.Enabled = false;
            this.backPanel.Location = new System.Drawing.Point(0, 0);
            this.backPanel.Name = "backPanel";
            this.backPanel.PanelBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ButtonList;
            this.backPanel.Size = new System.Drawing.Size(893, 533);
            this.backPanel.TabIndex = 0;
            // 
            // statusLayoutPanel1
            // 
            this.statusLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.statusLayoutPanel1.ColumnCount = 1;
            this.statusLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.statusLayoutPanel1.Controls.Add(this.panel1, 0, 1);
            this.statusLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 0);
            this.statusLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.statusLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.statusLayoutPanel1.Name = "statusLayoutPanel1";
            this.statusLayoutPanel1.RowCount = 2;
            this.statusLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.statusLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.statusLayoutPanel1.Size = new System.Drawing.Size(893, 533);
            this.statusLayoutPanel1.TabIndex = 20;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.lblErrorStatus);
            this.panel1.Controls.Add(this.lblErrorStatusDesc);
            this.panel1.Controls.Add(this.btnRefreshStatus);
            this.panel1.Controls.Add(this.lblRefreshDate);
            this.panel1.Controls.Add(this.lblRefreshDesc);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 466);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(887, 64);
            this.panel1.TabIndex = 19;
            // 
            // btnRefreshStatus
            // 
            this.btnRefreshStatus.Enabled = false;
            this.btnRefreshStatus.Location = new System.Drawing.Point(25, 13);
            this.btnRefreshStatus.Name = "btnRefreshStatus";
            this.btnRefreshStatus.Size = new System.Drawing.Size(50, 40);
            this.btnRefreshStatus.TabIndex = 16;
            this.btnRefreshStatus.Values.ImageStates.ImageCheckedNormal = null;
            this.btnRefreshStatus.Values.ImageStates.ImageCheckedPressed = null;
            this.btnRefreshStatus.Values.ImageStates.ImageCheckedTracking = null;
            this.btnRefreshStatus.Values.ImageStates.ImageDisabled = global::SelsaRio.Properties.Resources.Refresh;
            this.btnRefreshStatus.Values.ImageStates.ImageNormal = global::SelsaRio.Properties.Resources.Refresh;
            this.btnRefreshStatus.Values.ImageStates.ImagePressed = global::SelsaRio.Properties.Resources.Refresh;
            this.btnRefreshStatus.Values.ImageStates.ImageTracking = global::SelsaRio.Properties.Resources.Refresh;
            this.btnRefreshStatus.Values.Text = "";
            this.btnRefreshStatus.Click += new System.EventHandler(this.btnRefreshStatus_Click);
            // 
            // lblRefreshDate
            // 
            this.lblRefreshDate.AutoSize = false;
            this.lblRefreshDate.Location = new System.Drawing.Point(269, 0);
            this.lblRefreshDate.Name = "lblRefreshDate";
            this.lblRefreshDate.Size = new System.Drawing.Size(586, 26);
            this.lblRefreshDate.TabIndex = 18;
            this.lblRefreshDate.Values.Text = "";
            // 
            // lblRefreshDesc
            // 
            this.lblRefreshDesc.Location = new System.Drawing.Point(83, 0);
            this.lblRefreshDesc.Name = "lblRefreshDesc";
            this.lblRefreshDesc.Size = new System.Drawing.Size(180, 19);
            this.lblRefreshDesc.StateCommon.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
            this.lblRefreshDesc.TabIndex = 17;
            this.lblRefreshDesc.TabStop = false;
            this.lblRefreshDesc.Values.Text = "Last time that status was updated:";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 330F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.kryptonHeaderGroupDeviceInfo, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.kryptonHeaderGroupTempReadings, 1, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(887, 457);
            this.tableLayoutPanel2.TabIndex = 20;
            // 
            // kryptonHeaderGroupDeviceInfo
            // 
            this.kryptonHeaderGroupDeviceInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonHeaderGroupDeviceInfo.Enabled = false;
            this.kryptonHeaderGroupDeviceInfo.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ButtonList;
            this.kryptonHeaderGroupDeviceInfo.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Secondary;
            this.kryptonHeaderGroupDeviceInfo.HeaderVisibleSecondary = false;
            this.kryptonHeaderGroupDeviceInfo.Location = new System.Drawing.Point(3, 3);
            this.kryptonHeaderGroupDeviceInfo.Name = "kryptonHeaderGroupDeviceInfo";
            // 
            // kryptonHeaderGroupDeviceInfo.Panel
            // 
            this.kryptonHeaderGroupDeviceInfo.Panel.Controls.Add(this.lblProjHoursText);
            this.kryptonHeaderGroupDeviceInfo.Panel.Controls.Add(this.lblLamp2HoursText);
            this.kryptonHeaderGroupDeviceInfo.Panel.Controls.Add(this.lblLamp1HoursText);
            this.kryptonHeaderGroupDeviceInfo.Panel.Controls.Add(this.lblProjHours);
            this.kryptonHeaderGroupDeviceInfo.Panel.Controls.Add(this.lblLamp2Hours);
            this.kryptonHeaderGroupDeviceInfo.Panel.Controls.Add(this.lblLamp1Hours);
            this.kryptonHeaderGroupDeviceInfo.Panel.Controls.Add(this.lblLampCounterText);
            this.kryptonHeaderGroupDeviceInfo.Panel.Controls.Add(this.lblSoftwareText);
            this.kryptonHeaderGroupDeviceInfo.Panel.Controls.Add(this.lblModelText);
            this.kryptonHeaderGroupDeviceInfo.Panel.Controls.Add(this.lblLampCounter);
            this.kryptonHeaderGroupDeviceInfo.Panel.Controls.Add(this.lblSoftware);
            this.kryptonHeaderGroupDeviceInfo.Panel.Controls.Add(this.lblModel);
            this.kryptonHeaderGroupDeviceInfo.Size = new System.Drawing.Size(324, 451);
            this.kryptonHeaderGroupDeviceInfo.TabIndex = 0;
            this.kryptonHeaderGroupDeviceInfo.ValuesPrimary.Heading = "Device Information";
            this.kryptonHeaderGroupDeviceInfo.ValuesPrimary.Image = null;
            // 
            // lblProjHoursText
            // 
            this.lblProjHoursText.AutoSize = false;
            this.lblProjHoursText.Location = new System.Drawing.Point(148, 123);
            this.lblProjHoursText.Name = "lblProjHoursText";
            this.lblProjHoursText.Size = new System.Drawing.Size(171, 25);
            this.lblProjHoursText.TabIndex = 11;
            this.lblProjHoursText.Values.Text = "";
            // 
            // lblLamp2HoursText
            // 
            this.lblLamp2HoursText.AutoSize = false;
            this.lblLamp2HoursText.Location = new System.Drawing.Point(148, 98);
            this.lblLamp2HoursText.Name = "lblLamp2HoursText";
            this.lblLamp2HoursText.Size = new System.Drawing.Size(171, 25);
            this.lblLamp2HoursText.TabIndex = 10;
            this.lblLamp2HoursText.Values.Text = "";
            // 
            // lblLamp1HoursText
            // 
            this.lblLamp1HoursText.AutoSize = false;
            this.lblLamp1HoursText.Location = new System.Drawing.Point(148, 73);
            this.lblLamp1HoursText.Name = "lblLamp1HoursText";
            this.lblLamp1HoursText.Size = new System.Drawing.Size(171, 25);
            this.lblLamp1HoursText.TabIndex = 9;
            this.lblLamp1HoursText.Values.Text = "";
            // 
            // lblProjHours
            // 
            this.lblProjHours.AutoSize = false;
            this.lblProjHours.Location = new System.Drawing.Point(21, 123);
            this.lblProjHours.Name = "lblProjHours";
            this.lblProjHours.Size = new System.Drawing.Size(121, 25);
            this.lblProjHours.StateCommon.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
            this.lblProjHours.TabIndex = 5;
            this.lblProjHours.TabStop = false;
            this.lblProjHours.Values.Text = "Projector Hours:";
            // 
            // lblLamp2Hours
            // 
            this.lblLamp2Hours.AutoSize = false;
            this.lblLamp2Hours.Location = new System.Drawing.Point(3, 98);
            this.lblLamp2Hours.Name = "lblLamp2Hours";
            this.lblLamp2Hours.Size = new System.Drawing.Size(139, 25);
            this.lblLamp2Hours.StateCommon.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
            this.lblLamp2Hours.TabIndex = 4;
            this.lblLamp2Hours.TabStop = false;
            this.lblLamp2Hours.Values.Text = "Lamp 2 Hours:";
            // 
            // lblLamp1Hours
            // 
            this.lblLamp1Hours.AutoSize = false;
            this.lblLamp1Hours.Location = new System.Drawing.Point(3, 73);
            this.lblLamp1Hours.Name = "lblLamp1Hours";
            this.lblLamp1Hours.Size = new System.Drawing.Size(139, 25);
            this.lblLamp1Hours.StateCommon.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
            this.lblLamp1Hours.TabIndex = 3;
            this.lblLamp1Hours.TabStop = false;
            this.lblLamp1Hours.Values.Text = "Lamp 1 Hours:";
            // 
            // lblLampCounterText
            // 
            this.lblLampCounterText.AutoSize = false;
            this.lblLampCounterText.Location = new System.Drawing.Point(148, 48);
            this.lblLampCounterText.Name = "lblLampCounterText";
            this.lblLampCounterText.Size = new System.Drawing.Size(171, 25);
            this.lblLampCounterText.TabIndex = 8;
            this.lblLampCounterText.Values.Text = "";
            // 
            // lblSoftwareText
            // 
            this.lblSoftwareText.AutoSize = false;
            this.lblSoftwareText.Location = new System.Drawing.Point(148, 23);
            this.lblSoftwareText.Name = "lblSoftwareText";
            this.lblSoftwareText.Size = new System.Drawing.Size(171, 27);
            this.lblSoftwareText.TabIndex = 7;
            this.lblSoftwareText.Values.Text = "";
            // 
            // lblModelText
            // 
            this.lblModelText.AutoSize = false;
            this.lblModelText.Location = new System.Drawing.Point(148, -2);
            this.lblModelText.Name = "lblModelText";
            this.lblModelText.Size = new System.Drawing.Size(161, 25);
            this.lblModelText.TabIndex = 6;
            this.lblModelText.Values.Text = "";
            // 
            // lblLampCounter
            // 
            this.lblLampCounter.AutoSize = false;
            this.lblLampCounter.Location = new System.Drawing.Point(3, 48);
            this.lblLampCounter.Name = "lblLampCounter";
            this.lblLampCounter.Size = new System.Drawing.Size(139, 25);
            this.lblLampCounter.StateCommon.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
            this.lblLampCounter.TabIndex = 2;
            this.lblLampCounter.TabStop = false;
            this.lblLampCounter.Values.Text = "Lamp Counter (hrs):";
            // 
            // lblSoftware
            // 
            this.lblSoftware.AutoSize = false;
            this.lblSoftware.Location = new System.Drawing.Point(3, 23);
            this.lblSoftware.Name = "lblSoftware";
            this.lblSoftware.Size = new System.Drawing.Size(139, 25);
            this.lblSoftware.StateCommon.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
            this.lblSoftware.TabIndex = 1;
            this.lblSoftware.TabStop = false;
            this.lblSoftware.Values.Text = "Software:";
            // 
            // lblModel
            // 
            this.lblModel.AutoSize = false;
            this.lblModel.Location = new System.Drawing.Point(3, -2);
            this.lblModel.Name = "lblModel";
            this.lblModel.Size = new System.Drawing.Size(139, 25);
            this.lblModel.StateCommon.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
            this.lblModel.TabIndex = 2;
            this.lblModel.TabStop = false;
            this.lblModel.Values.Text = "Model:";
            // 
            // kryptonHeaderGroupTempReadings
            // 
            this.kryptonHeaderGroupTempReadings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonHeaderGroupTempReadings.Enabled = false;
            this.kryptonHeaderGroupTempReadings.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ButtonList;
            this.kryptonHeaderGroupTempReadings.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Secondary;
            this.kryptonHeaderGroupTempReadings.HeaderVisibleSecondary = false;
            this.kryptonHeaderGroupTempReadings.Location = new System.Drawing.Point(333, 3);
            this.kryptonHeaderGroupTempReadings.Name = "kryptonHeaderGroupTempReadings";
            // 
            // kryptonHeaderGroupTempReadings.Panel
            // 
            this.kryptonHeaderGroupTempReadings.Panel.Controls.Add(this.tempTableLayoutPanel);
            this.kryptonHeaderGroupTempReadings.Size = new System.Drawing.Size(551, 451);
            this.kryptonHeaderGroupTempReadings.TabIndex = 15;
            this.kryptonHeaderGroupTempReadings.ValuesPrimary.Heading = "Temperature Readings";
            this.kryptonHeaderGroupTempReadings.ValuesPrimary.Image = null;
            // 
            // tempTableLayoutPanel
            // 
            this.tempTableLayoutPanel.AutoScroll = true;
            this.tempTableLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tempTableLayoutPanel.BackColor = System.Drawing.Color.Transparent;
            this.tempTableLayoutPanel.ColumnCount = 2;
            this.tempTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 220F));
            this.tempTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tempTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tempTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.tempTableLayoutPanel.Name = "tempTableLayoutPanel";
            this.tempTableLayoutPanel.RowCount = 1;
            this.tempTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tempTableLayoutPanel.Size = new System.Drawing.Size(549, 429);
            this.tempTableLayoutPanel.TabIndex = 0;
            // 
            // lblErrorStatus
            // 
            this.lblErrorStatus.AutoSize = false;
            this.lblErrorStatus.Location = new System.Drawing.Point(269, 25);
            this.lblErrorStatus.Name = "lblErrorStatus";
            this.lblErrorStatus.Size = new System.Drawing.Size(586, 26);
            this.lblErrorStatus.TabIndex = 20;
            this.lblErrorStatus.Values.Text = "";
            // 
            // lblErrorStatusDesc
            // 
            this.lblErrorStatusDesc.Location = new System.Drawing.Point(144, 25);
            this.lblErrorStatusDesc.Name = "lblErrorStatusDesc";
            this.lblErrorStatusDesc.Size = new System.Drawing.Size(119, 19);
            this.lblErrorStatusDesc.StateCommon.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
            this.lblErrorStatusDesc.TabIndex = 19;
            this.lblErrorStatusDesc.TabStop = false;
            this.lblErrorStatusDesc.Values.Text = "Projector Error Status:";
            // 
            // Status
            // 
            this.AutoSize = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.backPanel);
            this.Name = "Status";
            this.Size = new System.Drawing.Size(893, 533);
            ((System.ComponentModel.ISupportInitialize)(this.backPanel)).EndInit();
            this.backPanel.ResumeLayout(false);
            this.statusLayoutPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.kryptonHeaderGroupDeviceInfo.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroupDeviceInfo)).EndInit();
            this.kryptonHeaderGroupDeviceInfo.ResumeLayout(false);
            this.kryptonHeaderGroupTempReadings.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroupTempReadings)).EndInit();
            this.kryptonHeaderGroupTempReadings.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
