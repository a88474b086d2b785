/*
 * Hosts seven device pages in a navigator and keeps their controls and display in step with the
 * set of selected devices. Adding or removing devices goes through the base class and then
 * recomputes availability. Controls are enabled when at least one device is present, and the
 * powered-on flag comes from isAllDevicesPoweredOn. Page names in m_tabControlNames are looked up
 * by the navigator's SelectedIndex, so their order must match the page order built in
 * InitializeComponent. Page changes are passed to ControlEventManager, which calls the handler
 * that refreshes the newly selected page.
 */
using ComponentFactory.Krypton.Navigator;
using ComponentFactory.Krypton.Toolkit;
using SelsaRio.Forms.ColorMatcher;
using SelsaRio.Forms.PowerTool;
using SelsaRio.Properties;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DeviceManagerSDKWrap;
using DeviceManagerSDKWrap.Data;

namespace SelsaRio.Forms
{
    public class DeviceView : DeviceTab
    {
        /// <summary>
        /// Navigator index of the page shown before the current change; it starts at 0 (Status) and
        /// is checked against m_colourIndex and m_imageIndex on each change.
        /// </summary>
        private uint m_previousTabIndex;
        /// <summary>
        /// Navigator indices of the Color page (3) and the Image page (2); these must follow the
        /// page order in m_tabControlNames and InitializeComponent.
        /// </summary>
        private uint m_colourIndex = 3;
        private uint m_imageIndex = 2;

        private System.ComponentModel.IContainer components;
        private KryptonManager kryptonManager;
        private KryptonPanel backPanel;
        private KryptonNavigator kryptonNavigatorSelsario;
        private KryptonPage kryptonPageColorMatcher;
        private KryptonPage kryptonPageControl;
        private KryptonPage kryptonPageImage;
        private KryptonPage kryptonPageColor;
        private KryptonPage kryptonPageLamp;
        private KryptonPage kryptonPagePIP;
        private KryptonPage kryptonPageStatus;
        private ColorMatcher.ColorMatcher colorMatcherControl;
        private PowerTool.Status statusControl;
        private PowerTool.Lamp lampControl;
        private PowerTool.Color colorControl;
        private PowerTool.Control controlControl;
        private PowerTool.Image imageControl;
        private PowerTool.PIP pipControl;

        /// <summary>
        /// Indexed by SelectedIndex: entries 0 to 6 match the navigator pages, and the eighth
        /// entry, Backup, gets no page or addTab call here.
        /// </summary>
        string[] m_tabControlNames = new string[] 
        {                    
            "Status", 
            "Control",
            "Image",
            "Color",
            "Lamp", 
            "PIP", 
            "ColorMatcher", 
            "Backup"
        };


        public PowerTool.PIP PIPControl
        {
            get
            {
                return pipControl;
            }
        }

        public DeviceView()
            : base()
        {
            // InitializeComponent must run first so that the page controls exist before addTab
            // registers them.
            InitializeComponent();

            //add pages onto tab control in order of reference
            addTab(m_tabControlNames[0], statusControl);
            addTab(m_tabControlNames[1], controlControl);
            addTab(m_tabControlNames[2], imageControl);
            addTab(m_tabControlNames[3], colorControl);
            addTab(m_tabControlNames[4], lampControl);
            addTab(m_tabControlNames[5], pipControl);
            addTab(m_tabControlNames[6], colorMatcherControl);

            //hide all buttons
            foreach (DeviceTab control in m_childTabs.Values)
            {
                // Every page starts disabled and not powered until devices arrive.
                control.enableControls(false, false);
            }

            kryptonNavigatorSelsario.SelectedIndex = 0;
        }

        public override void addDevice(DeviceListItem device)
        {
            base.addDevice(device);
            updateControlsAvailability(true);
        }

        public override void removeDevice(DeviceListItem device)
        {
            base.removeDevice(device);
            updateControlsAvailability(false);
        }

        /// <summary>
        /// Only DeviceListItem nodes are taken, and each is flagged selected before the base class
        /// adds it. Availability is recomputed once after the loop, with a forced refresh.
        /// </summary>
        public override void addDevices(ArrayList deviceList)
        {
            foreach (TreeNode item in deviceList)
            {
                if (!(item is DeviceListItem))
                    continue;
                ((DeviceListItem)item).setSelectedFlag(true);
                base.addDevice((DeviceListItem)item);
            }
            updateControlsAvailability(true);
        }

        /// <summary>
        /// Skips anything that is not a DeviceListItem and clears each device's selected flag
        /// before the base class removes it.
        /// </summary>
        public override void removeDevices(ArrayList deviceList)
        {
            foreach (TreeNode item in deviceList)
            {
                if (!(item is DeviceListItem))
                    continue;
                ((DeviceListItem)item).setSelectedFlag(false);
                base.removeDevice((DeviceListItem)item);

            }
            updateControlsAvailability(true);
        }

        /// <summary>
        /// When enabling, the powered-on state is read from the devices; disabling always passes
        /// false.
        /// </summary>
        public void enableControls(bool enable)
        {
            if (enable)
            {
                enableControls(enable, isAllDevicesPoweredOn());
            }
            else
            {
                enableControls(enable, false);
            }
            updateDisplay(false);
        }

        /// <summary>
        /// Refreshes six fixed named displays, then the selected page, whose name is looked up by
        /// index, and then the base class.
        /// </summary>
        public override void updateDisplay(bool forceRefresh)
        {
            updateDisplay("PowerRibbonButtons", forceRefresh);
            updateDisplay("ControlRibbonButtons", forceRefresh);
            updateDisplay("ChannelControl", forceRefresh);
            updateDisplay("PreferencesControl", forceRefresh);
            updateDisplay("LayoutOptions", forceRefresh);
            updateDisplay("AppLaunchControl", forceRefresh);

            // For example, with the Lamp page selected, SelectedIndex 4 gives "Lamp".
            updateDisplay(m_tabControlNames[kryptonNavigatorSelsario.SelectedIndex], forceRefresh);
            
            base.updateDisplay(forceRefresh);
            
        }

        /// <summary>
        /// Applies the flags only to the currently selected page, by name, and then refreshes
        /// without forcing.
        /// </summary>
        public override void enableControls(bool enable, bool poweredOn)
        {
            base.enableControls(m_tabControlNames[kryptonNavigatorSelsario.SelectedIndex], enable, poweredOn);
            updateDisplay(false);
        }

        private void updateControlsAvailability()
        {
            if (DeviceCount > 1)
            {
                enableControls(true, isAllDevicesPoweredOn());
            }
            else if (DeviceCount == 1)
            {
                enableControls(true, isAllDevicesPoweredOn());
            }
            else
            {
                enableControls(false, false);
            }
        }

        /// <summary>
        /// Same as the two-flag overload, except that the caller chooses whether the refresh is
        /// forced.
        /// </summary>
        public void enableControls(bool enable, bool poweredOn, bool forceRefresh)
        {
            base.enableControls(m_tabControlNames[kryptonNavigatorSelsario.SelectedIndex], enable, poweredOn);
            updateDisplay(forceRefresh);
        }

        /// <summary>
        /// One or more devices enable the controls, with powered-on taken from
        /// isAllDevicesPoweredOn; DeviceCount 0 gives enableControls(false, false, forceRefresh).
        /// </summary>
        private void updateControlsAvailability(bool forceRefresh)
        {
            if (DeviceCount > 1)
            {
                enableControls(true, isAllDevicesPoweredOn(), forceRefresh);
            }
            else if (DeviceCount == 1)
            {
                enableControls(true, isAllDevicesPoweredOn(), forceRefresh);
            }
            else
            {
                enableControls(false, false, forceRefresh);
            }
        }

        /// <summary>
        /// Does no work itself: it hands the handler, sender and args to ControlEventManager, which
        /// decides when the handler runs.
        /// </summary>
        public void kryptonNavigatorSelsario_SelectedPageChanged(object sender, EventArgs e)
        {
            ControlEventManager.addNavigatorPageSelectedEvent(new ControlEventManager.NavigatorPageSelectedEvent.SelectionChanged(kryptonNavigatorSelsario_SelectedPageChanged_ThreadedHandler), sender, e);
        }

        public void kryptonNavigatorSelsario_SelectedPageChanged_ThreadedHandler(object sender, EventArgs e)
        {
            // Leaving the Color or Image page resets the first device's image colour enable to
            // white; no devices or null image data skips this. For example, Image (2) to Lamp (4)
            // resets, but Lamp to Image does not.
            if ((m_previousTabIndex == m_colourIndex)
                || (m_previousTabIndex == m_imageIndex))
            {
                if (m_deviceList.Count > 0)
                {
                    DeviceManagerSDKWrap.Data.Image imageData = m_deviceList[0].ImageData;
                    if (imageData != null)
                        imageData.resetColorEnableToWhite();
                }

            }
            // The new index is stored before the refresh so that the next change knows which page
            // was left.
            m_previousTabIndex = (uint)kryptonNavigatorSelsario.SelectedIndex;
            updateDisplay(m_tabControlNames[kryptonNavigatorSelsario.SelectedIndex], false);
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
        /// Pages are added as Status, Control, Image, Color, Lamp, PIP, Color Matcher, and the
        /// SelectedIndex lookups into m_tabControlNames rely on this order.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.kryptonManager = new KryptonManager(this.components);
            this.backPanel = new KryptonPanel();
            this.kryptonNavigatorSelsario = new KryptonNavigator();
            this.kryptonPageStatus = new KryptonPage();
            this.statusControl = new PowerTool.Status();
            this.kryptonPageControl = new KryptonPage();
            this.controlControl = new PowerTool.Control();
            this.kryptonPageImage = new KryptonPage();
            this.imageControl = new PowerTool.Image();
            this.kryptonPageColor = new KryptonPage();
            this.colorControl = new PowerTool.Color();
            this.kryptonPageLamp = new KryptonPage();
            this.lampControl = new PowerTool.Lamp();
            this.kryptonPagePIP = new KryptonPage();
            this.pipControl = new PowerTool.PIP();
            this.kryptonPageColorMatcher = new KryptonPage();
            this.colorMatcherControl = new ColorMatcher.ColorMatcher();
            ((System.ComponentModel.ISupportInitialize)(this.backPanel)).BeginInit();
            this.backPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonNavigatorSelsario)).BeginInit();
            this.kryptonNavigatorSelsario.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPageStatus)).BeginInit();
            this.kryptonPageStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPageControl)).BeginInit();
            this.kryptonPageControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPageImage)).BeginInit();
            this.kryptonPageImage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPageColor)).BeginInit();
            this.kryptonPageColor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPageLamp)).BeginInit();
            this.kryptonPageLamp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPagePIP)).BeginInit();
            this.kryptonPagePIP.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPageColorMatcher)).BeginInit();
            this.kryptonPageColorMatcher.SuspendLayout();
            this.SuspendLayout();
            // 
            // backPanel
            // 
            this.backPanel.Controls.Add(this.kryptonNavigatorSelsario);
            this.backPanel.Dock = DockStyle.Fill;
            this.backPanel.Location = new System.Drawing.Point(0, 0);
            this.backPanel.Name = "backPanel";
            this.backPanel.PanelBackStyle = (PaletteBackStyle)53;
            this.backPanel.Size = new System.Drawing.Size(780, 533);
            this.backPanel.TabIndex = 0;
            // 
            // kryptonNavigatorSelsario
            // 
            this.kryptonNavigatorSelsario.Button.ButtonDisplayLogic = ButtonDisplayLogic.None;
            this.kryptonNavigatorSelsario.Button.CloseButtonDisplay = ButtonDisplay.Hide;
            this.kryptonNavigatorSelsario.Dock = DockStyle.Fill;
            this.kryptonNavigatorSelsario.Header.HeaderVisibleBar = false;
            this.kryptonNavigatorSelsario.Location = new System.Drawing.Point(0, 0);
            this.kryptonNavigatorSelsario.Name = "kryptonNavigatorSelsario";
            this.kryptonNavigatorSelsario.PageBackStyle = (PaletteBackStyle)53;
            this.kryptonNavigatorSelsario.Pages.AddRange(new KryptonPage[] {
            this.kryptonPageStatus,
            this.kryptonPageControl,
            this.kryptonPageImage,
            this.kryptonPageColor,
            this.kryptonPageLamp,
            this.kryptonPagePIP,
            this.kryptonPageColorMatcher});
            this.kryptonNavigatorSelsario.Panel.PanelBackStyle = (PaletteBackStyle)53;
            this.kryptonNavigatorSelsario.SelectedIndex = 0;
            this.kryptonNavigatorSelsario.Size = new System.Drawing.Size(780, 533);
            this.kryptonNavigatorSelsario.TabIndex = 15;
            this.kryptonNavigatorSelsario.Text = "deviceViewNavigator";
            this.kryptonNavigatorSelsario.SelectedPageChanged += new System.EventHandler(this.kryptonNavigatorSelsario_SelectedPageChanged);
            // 
            // kryptonPageStatus
            // 
            this.kryptonPageStatus.Controls.Add(this.statusControl);
            this.kryptonPageStatus.LastVisibleSet = true;
            this.kryptonPageStatus.MinimumSize = new System.Drawing.Size(50, 50);
            this.kryptonPageStatus.Name = "kryptonPageStatus";
            this.kryptonPageStatus.Size = new System.Drawing.Size(778, 504);
            this.kryptonPageStatus.Text = "Status";
            this.kryptonPageStatus.ToolTipTitle = "Page ToolTip";
            this.kryptonPageStatus.UniqueName = "DF306B6B23284BEADF306B6B23284BEE";
            // 
            // statusControl
            // 
            this.statusControl.DeviceMonitorManager = null;
            this.statusControl.Dock = DockStyle.Fill;
            this.statusControl.ForceRefreshNextUpdate = false;
            this.statusControl.Location = new System.Drawing.Point(0, 0);
            this.statusControl.Name = "statusControl";
            this.statusControl.ParentTab = null;
            this.statusControl.Size = new System.Drawing.Size(778, 504);
            this.statusControl.TabIndex = 0;
            this.statusControl.UpdatingPanel = false;
            // 
            // kryptonPageControl
            // 
            this.kryptonPageControl.Controls.Add(this.controlControl);
            this.kryptonPageControl.LastVisibleSet = true;
            this.kryptonPageControl.MinimumSize = new System.Drawing.Size(50, 50);
            this.kryptonPageControl.Name = "kryptonPageControl";
            this.kryptonPageControl.Size = new System.Drawing.Size(778, 592);
            this.kryptonPageControl.StateCommon.Tab.Content.Padding = new Padding(4);
            this.kryptonPageControl.StatePressed.Tab.Back.ColorStyle = PaletteColorStyle.Solid;
            this.kryptonPageControl.StateTracking.Tab.Back.ColorStyle = PaletteColorStyle.Solid;
            this.kryptonPageControl.Text = "Control";
            this.kryptonPageControl.ToolTipTitle = "Page ToolTip";
            this.kryptonPageControl.UniqueName = "03BF723BFB72468403BF723BFB724684";
            // 
            // controlControl
            // 
            this.controlControl.DeviceMonitorManager = null;
            this.controlControl.Dock = DockStyle.Fill;
            this.controlControl.ForceRefreshNextUpdate = false;
            this.controlControl.Location = new System.Drawing.Point(0, 0);
            this.controlControl.Name = "controlControl";
            this.controlControl.ParentTab = null;
            this.controlControl.Size = new System.Drawing.Size(778, 592);
            this.controlControl.TabIndex = 0;
            this.controlControl.UpdatingPanel = false;
            // 
            // kryptonPageImage
            // 
            this.kryptonPageImage.Controls.Add(this.imageControl);
            this.kryptonPageImage.LastVisibleSet = true;
            this.kryptonPageImage.MinimumSize = new System.Drawing.Size(50, 50);
            this.kryptonPageImage.Name = "kryptonPageImage";
            this.kryptonPageImage.Size = new System.Drawing.Size(778, 592);
            this.kryptonPageImage.Text = "Image";
            this.kryptonPageImage.ToolTipTitle = "Page ToolTip";
            this.kryptonPageImage.UniqueName = "DF306B6B23284BEADF306B6B23284BEA";
            // 
            // imageControl
            // 
            this.imageControl.DeviceMonitorManager = null;
            this.imageControl.Dock = DockStyle.Fill;
            this.imageControl.ForceRefreshNextUpdate = false;
            this.imageControl.Location = new System.Drawing.Point(0, 0);
            this.imageControl.Name = "imageControl";
            this.imageControl.ParentTab = null;
            this.imageControl.Size = new System.Drawing.Size(778, 592);
            this.imageControl.TabIndex = 0;
            this.imageControl.UpdatingPanel = false;
            // 
            // kryptonPageColor
            // 
            this.kryptonPageColor.Controls.Add(this.colorControl);
            this.kryptonPageColor.LastVisibleSet = true;
            this.kryptonPageColor.MinimumSize = new System.Drawing.Size(50, 50);
            this.kryptonPageColor.Name = "kryptonPageColor";
            this.kryptonPageColor.Size = new System.Drawing.Size(778, 592);
            this.kryptonPageColor.Text = "Color";
            this.kryptonPageColor.ToolTipTitle = "Page ToolTip";
            this.kryptonPageColor.UniqueName = "DF306B6B23284BEADF306B6B23284BEB";
            // 
            // colorControl
            // 
            this.colorControl.DeviceMonitorManager = null;
            this.colorControl.Dock = DockStyle.Fill;
            this.colorControl.ForceRefreshNextUpdate = false;
            this.colorControl.Location = new System.Drawing.Point(0, 0);
            this.colorControl.Name = "colorControl";
            this.colorControl.ParentTab = null;
            this.colorControl.Size = new System.Drawing.Size(778, 592);
            this.colorControl.TabIndex = 0;
            this.colorControl.UpdatingPanel = false;
            // 
            // kryptonPageLamp
            // 
            this.kryptonPageLamp.Controls.Add(this.lampControl);
            this.kryptonPageLamp.LastVisibleSet = true;
            this.kryptonPageLamp.MinimumSize = new System.Drawing.Size(50, 50);
            this.kryptonPageLamp.Name = "kryptonPageLamp";
            this.kryptonPageLamp.Size = new System.Drawing.Size(778, 592);
            this.kryptonPageLamp.Text = "Lamp";
            this.kryptonPageLamp.ToolTipTitle = "Page ToolTip";
            this.kryptonPageLamp.UniqueName = "DF306B6B23284BEADF306B6B23284BEC";
            // 
            // lampControl
            // 
            this.lampControl.DeviceMonitorManager = null;
            this.lampControl.Dock = DockStyle.Fill;
            this.lampControl.ForceRefreshNextUpdate = false;
            this.lampControl.Location = new System.Drawing.Point(0, 0);
            this.lampControl.Name = "lampControl";
            this.lampControl.ParentTab = null;
            this.lampControl.Size = new System.Drawing.Size(778, 592);
            this.lampControl.TabIndex = 0;
            this.lampControl.UpdatingPanel = false;
            // 
            // kryptonPagePIP
            // 
            this.kryptonPagePIP.Controls.Add(this.pipControl);
            this.kryptonPagePIP.LastVisibleSet = true;
            this.kryptonPagePIP.MinimumSize = new System.Drawing.Size(50, 50);
            this.kryptonPagePIP.Name = "kryptonPagePIP";
            this.kryptonPagePIP.Size = new System.Drawing.Size(778, 592);
            this.kryptonPagePIP.Text = "PIP";
            this.kryptonPagePIP.ToolTipTitle = "Page ToolTip";
            this.kryptonPagePIP.UniqueName = "DF306B6B23284BEADF306B6B23284BED";
            // 
            // pipControl
            // 
            this.pipControl.ControlRibbonControl = null;
            this.pipControl.DeviceMonitorManager = null;
            this.pipControl.Dock = DockStyle.Fill;
            this.pipControl.ForceRefreshNextUpdate = false;
            this.pipControl.Location = new System.Drawing.Point(0, 0);
            this.pipControl.Name = "pipControl";
            this.pipControl.ParentTab = null;
            this.pipControl.Size = new System.Drawing.Size(778, 592);
            this.pipControl.TabIndex = 0;
            this.pipControl.UpdatingPanel = false;
            // 
            // kryptonPageColorMatcher
            // 
            this.kryptonPageColorMatcher.Controls.Add(this.colorMatcherControl);
            this.kryptonPageColorMatcher.LastVisibleSet = true;
            this.kryptonPageColorMatcher.MinimumSize = new System.Drawing.Size(50, 50);
            this.kryptonPageColorMatcher.Name = "kryptonPageColorMatcher";
            this.kryptonPageColorMatcher.Size = new System.Drawing.Size(778, 592);
            this.kryptonPageColorMatcher.Text = "Color Matcher";
            this.kryptonPageColorMatcher.ToolTipTitle = "Page ToolTip";
            this.kryptonPageColorMatcher.UniqueName = "9BA1E7E8B1F44E749BA1E7E8B1F44E74";
            // 
            // colorMatcherControl
            // 
            this.colorMatcherControl.DeviceMonitorManager = null;
            this.colorMatcherControl.Dock = DockStyle.Fill;
            this.colorMatcherControl.ForceRefreshNextUpdate = false;
            this.colorMatcherControl.Location = new System.Drawing.Point(0, 0);
            this.colorMatcherControl.Name = "colorMatcherControl";
            this.colorMatcherControl.ParentTab = null;
            this.colorMatcherControl.Size = new System.Drawing.Size(778, 592);
            this.colorMatcherControl.TabIndex = 0;
            this.colorMatcherControl.UpdatingPanel = false;
            // 
            // DeviceView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.backPanel);
            this.Name = "DeviceView";
            this.Size = new System.Drawing.Size(780, 533);
            ((System.ComponentModel.ISupportInitialize)(this.backPanel)).EndInit();
            this.backPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonNavigatorSelsario)).EndInit();
            this.kryptonNavigatorSelsario.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPageStatus)).EndInit();
            this.kryptonPageStatus.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPageControl)).EndInit();
            this.kryptonPageControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPageImage)).EndInit();
            this.kryptonPageImage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPageColor)).EndInit();
            this.kryptonPageColor.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPageLamp)).EndInit();
            this.kryptonPageLamp.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPagePIP)).EndInit();
            this.kryptonPagePIP.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPageColorMatcher)).EndInit();
            this.kryptonPageColorMatcher.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
