/*
 * Provides a ribbon panel, derived from DeviceTab, that holds a polling-rate spinner with its
 * label, a Poll Now button, and an Add Projectors drop button whose menu offers Search and Manual
 * items. The constructor builds every control through InitializeComponent. The panel handles no
 * clicks itself, so other code reads the rate and attaches handlers through the read-only
 * properties. The label and spinner start disabled and stay that way until enableControls(true) is
 * called.
 */
using ComponentFactory.Krypton.Toolkit;
using System.Windows.Controls;
using System.Windows.Forms;

namespace SelsaRio.Forms.Ribbon
{
    public class LayoutOptions : DeviceTab
    {
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblRefreshRate;
        private ComponentFactory.Krypton.Toolkit.KryptonDropButton btnAddDevices;
        private ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown spnPollingRate;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems deviceAddButtonItems;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem searchItem;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem manualItem;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnPollNow;

        public LayoutOptions() {
            InitializeComponent();
        }

        public override void updateDisplay( bool forceRefresh ) {
            // Nothing to display
        }

        /// <summary>
        /// Only the label and spinner go through the inherited enableControl; the Poll Now and Add
        /// Projectors buttons keep whatever state they already have.
        /// </summary>
        public void enableControls( bool enable ) {
            enableControl( lblRefreshRate, true, enable );
            enableControl( spnPollingRate, true, enable );
        }

        /// <summary>
        /// Returns the spinner control itself rather than its value, so callers read Value and
        /// subscribe to its events; the value is held between 1 and 35565 and starts at 10.
        /// </summary>
        public KryptonNumericUpDown PollingRate {
            get { return spnPollingRate; }
        }

        public KryptonDropButton AddDevicesButton {
            get { return btnAddDevices; }
        }

        public KryptonContextMenuItem SearchItem {
            get { return searchItem; }
        }

        public KryptonContextMenuItem ManualItem {
            get { return manualItem; }
        }

        public KryptonButton PollNowButton {
            get { return btnPollNow; }
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing ) {
            // InitializeComponent never assigns components, so it stays null here and only the
            // base disposal runs.
            if( disposing && (components != null) ) {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.lblRefreshRate = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.btnAddDevices = new ComponentFactory.Krypton.Toolkit.KryptonDropButton();
            this.deviceAddButtonItems = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems();
            this.searchItem = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.manualItem = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.spnPollingRate = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.btnPollNow = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.SuspendLayout();
            // 
            // lblRefreshRate
            // 
            this.lblRefreshRate.AutoSize = false;
            this.lblRefreshRate.Enabled = false;
            this.lblRefreshRate.Location = new System.Drawing.Point( 0, 3 );
            this.lblRefreshRate.Name = "lblRefreshRate";
            this.lblRefreshRate.Size = new System.Drawing.Size( 93, 25 );
            this.lblRefreshRate.StateNormal.Image.Effect = ComponentFactory.Krypton.Toolkit.PaletteImageEffect.Inherit;
            this.lblRefreshRate.StateNormal.Image.ImageColorMap = System.Drawing.Color.Transparent;
            this.lblRefreshRate.TabIndex = 2;
            this.lblRefreshRate.Values.Text = "Polling Rate(s)";
            // 
            // btnAddDevices
            // 
            this.deviceAddButtonItems.Items.AddRange( new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.searchItem,
            this.manualItem} );
            this.btnAddDevices.DropDownPosition = ComponentFactory.Krypton.Toolkit.VisualOrientation.Bottom;
            this.btnAddDevices.Location = new System.Drawing.Point( 158, 0 );
            this.btnAddDevices.Margin = new System.Windows.Forms.Padding( 0 );
            this.btnAddDevices.Name = "btnAddDevices";
            this.btnAddDevices.SelectedIndex = -1;
            this.btnAddDevices.Size = new System.Drawing.Size( 90, 60 );
            this.btnAddDevices.StateCommon.Content.Image.Effect = ComponentFactory.Krypton.Toolkit.PaletteImageEffect.Inherit;
            this.btnAddDevices.StateCommon.Content.Image.ImageH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.btnAddDevices.StateCommon.Content.Image.ImageV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.btnAddDevices.StateCommon.Content.LongText.ImageStyle = ComponentFactory.Krypton.Toolkit.PaletteImageStyle.Tile;
            this.btnAddDevices.StateCommon.Content.LongText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.btnAddDevices.StateCommon.Content.LongText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
            this.btnAddDevices.StateCommon.Content.LongText.Trim = ComponentFactory.Krypton.Toolkit.PaletteTextTrim.Inherit;
            this.btnAddDevices.StateDisabled.Back.Draw = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.btnAddDevices.StateDisabled.Back.ImageStyle = ComponentFactory.Krypton.Toolkit.PaletteImageStyle.Inherit;
            this.btnAddDevices.StateDisabled.Border.Draw = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.btnAddDevices.StateDisabled.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.btnAddDevices.StateDisabled.Border.ImageStyle = ComponentFactory.Krypton.Toolkit.PaletteImageStyle.Inherit;
            this.btnAddDevices.StateDisabled.Content.Padding = new System.Windows.Forms.Padding( 2 );
            this.btnAddDevices.StateNormal.Back.Draw = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.btnAddDevices.StateNormal.Back.ImageStyle = ComponentFactory.Krypton.Toolkit.PaletteImageStyle.Inherit;
            this.btnAddDevices.StateNormal.Border.Draw = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.btnAddDevices.StateNormal.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.btnAddDevices.StateNormal.Border.ImageStyle = ComponentFactory.Krypton.Toolkit.PaletteImageStyle.Inherit;
            this.btnAddDevices.StateNormal.Content.Padding = new System.Windows.Forms.Padding( 0 );
            this.btnAddDevices.StatePressed.Content.Padding = new System.Windows.Forms.Padding( 4, 4, 0, 0 );
            this.btnAddDevices.StatePressed.Content.Padding = new System.Windows.Forms.Padding( 0 );
            this.btnAddDevices.StateTracking.Content.Padding = new System.Windows.Forms.Padding( 0 );
            this.btnAddDevices.TabIndex = 4;
            this.btnAddDevices.Values.ExtraText = "Add Projectors";
            this.btnAddDevices.Values.Image = global::SelsaRio.Properties.Resources.adddevice_16;
            this.btnAddDevices.Values.Text = "";
            // 
            // btnAddDevices.KryptonContextMenu
            // 
            this.btnAddDevices.KryptonContextMenu = new ComponentFactory.Krypton.Toolkit.KryptonContextMenu();
            this.btnAddDevices.KryptonContextMenu.Items.Add( this.deviceAddButtonItems );
            // 
            // searchItem
            // 
            this.searchItem.Text = "Search";
            // 
            // manualItem
            // 
            this.manualItem.Text = "Manual";
            // 
            // spnPollingRate
            // 
            this.spnPollingRate.Enabled = false;
            this.spnPollingRate.Location = new System.Drawing.Point( 17, 31 );
            this.spnPollingRate.Maximum = new decimal( new int[] {
            35565,
            0,
            0,
            0} );
            this.spnPollingRate.Minimum = new decimal( new int[] {
            1,
            0,
            0,
            0} );
            this.spnPollingRate.Name = "spnPollingRate";
            this.spnPollingRate.Size = new System.Drawing.Size( 60, 21 );
            this.spnPollingRate.TabIndex = 5;
            this.spnPollingRate.Value = new decimal( new int[] {
            10,
            0,
            0,
            0} );
            // 
            // btnPollNow
            // 
            this.btnPollNow.Location = new System.Drawing.Point( 93, 3 );
            this.btnPollNow.Name = "btnPollNow";
            this.btnPollNow.Size = new System.Drawing.Size( 59, 57 );
            this.btnPollNow.StateDisabled.Content.Image.Effect = ComponentFactory.Krypton.Toolkit.PaletteImageEffect.Inherit;
            this.btnPollNow.StateDisabled.Content.Image.ImageH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.btnPollNow.StateDisabled.Content.Image.ImageV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.btnPollNow.StateNormal.Content.Image.Effect = ComponentFactory.Krypton.Toolkit.PaletteImageEffect.Inherit;
            this.btnPollNow.StateNormal.Content.Image.ImageH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.btnPollNow.StateNormal.Content.Image.ImageV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.btnPollNow.StatePressed.Content.Image.Effect = ComponentFactory.Krypton.Toolkit.PaletteImageEffect.Inherit;
            this.btnPollNow.StatePressed.Content.Image.ImageH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.btnPollNow.StatePressed.Content.Image.ImageV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.btnPollNow.StateTracking.Content.Image.Effect = ComponentFactory.Krypton.Toolkit.PaletteImageEffect.Inherit;
            this.btnPollNow.StateTracking.Content.Image.ImageH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.btnPollNow.StateTracking.Content.Image.ImageV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.btnPollNow.TabIndex = 6;
            this.btnPollNow.Values.Image = global::SelsaRio.Properties.Resources.Refresh;
            this.btnPollNow.Values.Text = "Poll Now";
            // 
            // LayoutOptions
            // 
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add( this.spnPollingRate );
            this.Controls.Add( this.btnAddDevices );
            this.Controls.Add( this.lblRefreshRate );
            this.Controls.Add( this.btnPollNow );
            this.Margin = new System.Windows.Forms.Padding( 0 );
            this.Name = "LayoutOptions";
            this.Size = new System.Drawing.Size( 247, 60 );
            this.ResumeLayout( false );

        }

        #endregion
    }
}
