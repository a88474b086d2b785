namespace SelsaRio.Forms
{
    partial class LoadConfigurationCheck
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing )
        {
            if( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoadConfigurationCheck));
            this.kryptonManager = new ComponentFactory.Krypton.Toolkit.KryptonManager(this.components);
            this.kryptonPanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.warningText = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.iconImage = new System.Windows.Forms.PictureBox();
            this.btnQuit = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.btnNewConfiguration = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.btnLoadConfiguration = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.m_formHeader = new CoreLib.FormHeader();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel)).BeginInit();
            this.kryptonPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.iconImage)).BeginInit();
            this.SuspendLayout();
            // 
            // kryptonPanel
            // 
            this.kryptonPanel.Controls.Add(this.warningText);
            this.kryptonPanel.Controls.Add(this.iconImage);
            this.kryptonPanel.Controls.Add(this.btnQuit);
            this.kryptonPanel.Controls.Add(this.btnNewConfiguration);
            this.kryptonPanel.Controls.Add(this.btnLoadConfiguration);
            resources.ApplyResources(this.kryptonPanel, "kryptonPanel");
            this.kryptonPanel.Name = "kryptonPanel";
            this.kryptonPanel.PanelBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlClient;
            // 
            // warningText
            // 
            resources.ApplyResources(this.warningText, "warningText");
            this.warningText.Name = "warningText";
            this.warningText.StateCommon.ShortText.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.warningText.StateCommon.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.warningText.Values.Text = resources.GetString("warningText.Values.Text");
            // 
            // iconImage
            // 
            this.iconImage.BackColor = System.Drawing.Color.Transparent;
            this.iconImage.Image = global::SelsaRio.Properties.Resources.Query;
            resources.ApplyResources(this.iconImage, "iconImage");
            this.iconImage.InitialImage = global::SelsaRio.Properties.Resources.Query;
            this.iconImage.MaximumSize = new System.Drawing.Size(30, 30);
            this.iconImage.Name = "iconImage";
            this.iconImage.TabStop = false;
            // 
            // btnQuit
            // 
            resources.ApplyResources(this.btnQuit, "btnQuit");
            this.btnQuit.Name = "btnQuit";
            this.btnQuit.Values.Text = resources.GetString("btnQuit.Values.Text");
            this.btnQuit.Click += new System.EventHandler(this.btnQuit_Click);
            // 
            // btnNewConfiguration
            // 
            resources.ApplyResources(this.btnNewConfiguration, "btnNewConfiguration");
            this.btnNewConfiguration.Name = "btnNewConfiguration";
            this.btnNewConfiguration.Values.Text = resources.GetString("btnNewConfiguration.Values.Text");
            this.btnNewConfiguration.Click += new System.EventHandler(this.btnNewConfiguration_Click);
            // 
            // btnLoadConfiguration
            // 
            resources.ApplyResources(this.btnLoadConfiguration, "btnLoadConfiguration");
            this.btnLoadConfiguration.Name = "btnLoadConfiguration";
            this.btnLoadConfiguration.Values.Text = resources.GetString("btnLoadConfiguration.Values.Text");
            this.btnLoadConfiguration.Click += new System.EventHandler(this.btnLoadConfiguration_Click);
            // 
            // m_formHeader
            // 
            this.m_formHeader.BackColor = System.Drawing.Color.Transparent;
            this.m_formHeader.BackgroundImage = global::SelsaRio.Properties.Resources.TitleBarBackground;
            resources.ApplyResources(this.m_formHeader, "m_formHeader");
            this.m_formHeader.Name = "m_formHeader";
            // 
            // LoadConfigurationCheck
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.m_formHeader);
            this.Controls.Add(this.kryptonPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LoadConfigurationCheck";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Load += new System.EventHandler(this.LoadConfigurationCheck_Load);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel)).EndInit();
            this.kryptonPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.iconImage)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private CoreLib.FormHeader m_formHeader;
        private ComponentFactory.Krypton.Toolkit.KryptonManager kryptonManager;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnLoadConfiguration;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnQuit;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnNewConfiguration;
        private System.Windows.Forms.PictureBox iconImage;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel warningText;
    }
}
