using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DeviceManagerSDKWrap;

namespace SelsaRio.Forms.Ribbon
{
    partial class Preferences
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnRestore = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.btnBackup = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.SuspendLayout();

            this.btnRestore.Location = new System.Drawing.Point(61, 0);
            this.btnRestore.Name = "btnRestore";
            this.btnRestore.Size = new System.Drawing.Size(68, 60);
            this.btnRestore.StateCommon.Content.Image.ImageH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.btnRestore.StateCommon.Content.Image.ImageV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.btnRestore.StateDisabled.Back.Draw = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.btnRestore.StateDisabled.Border.Draw = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.btnRestore.StateDisabled.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.btnRestore.StateDisabled.Content.Padding = new System.Windows.Forms.Padding(2);
            this.btnRestore.StateNormal.Back.Draw = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.btnRestore.StateNormal.Border.Draw = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.btnRestore.StateNormal.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.btnRestore.StateNormal.Content.Padding = new System.Windows.Forms.Padding(2);
            this.btnRestore.StatePressed.Content.Padding = new System.Windows.Forms.Padding(4, 4, 0, 0);
            this.btnRestore.TabIndex = 0;
            this.btnRestore.Values.ExtraText = "Restore";
            this.btnRestore.Values.Image = global::SelsaRio.Properties.Resources.Restore;
            this.btnRestore.Values.Text = "";
            this.btnRestore.Click += new System.EventHandler(this.btnRestore_Click);

            this.btnBackup.Location = new System.Drawing.Point(0, 0);
            this.btnBackup.Name = "btnBackup";
            this.btnBackup.Size = new System.Drawing.Size(60, 60);
            this.btnBackup.StateCommon.Content.Image.ImageH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.btnBackup.StateCommon.Content.Image.ImageV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.btnBackup.StateDisabled.Back.Draw = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.btnBackup.StateDisabled.Border.Draw = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.btnBackup.StateDisabled.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.btnBackup.StateDisabled.Content.Padding = new System.Windows.Forms.Padding(2);
            this.btnBackup.StateNormal.Back.Draw = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.btnBackup.StateNormal.Border.Draw = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.btnBackup.StateNormal.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.btnBackup.StateNormal.Content.Padding = new System.Windows.Forms.Padding(2);
            this.btnBackup.StatePressed.Content.Padding = new System.Windows.Forms.Padding(4, 4, 0, 0);
            this.btnBackup.TabIndex = 1;
            this.btnBackup.Values.ExtraText = "Backup";
            this.btnBackup.Values.Image = global::SelsaRio.Properties.Resources.BackupSmall;
            this.btnBackup.Values.Text = "";
            this.btnBackup.Click += new System.EventHandler(this.btnBackup_Click);
            // 
            // Preferences
            // 
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.btnBackup);
            this.Controls.Add(this.btnRestore);
            this.MaximumSize = new System.Drawing.Size(129, 60);
            this.Name = "Preferences";
            this.Size = new System.Drawing.Size(129, 60);
            this.ResumeLayout(false);
        }

        #endregion

        protected enum BackupFileType
        {
            eUnknown,
            eKomodoBackupChannelFile,
            eKomodoBackupPreferencesFile,
            eMobiusBackupChannelFile,
            eMobiusBackupPreferencesFile,
        }

        private delegate string DummyDelegateReturnString();
        private delegate bool DummyDelegateReturnBool();
        private delegate void DelegateShowProgressDialog(string infoString);
        private delegate void DelegateShowBackupRestoreResultDialog(string title, List<DeviceListItem> success, List<FailedBackupRestoreItem> failed);

        private ComponentFactory.Krypton.Toolkit.KryptonButton btnRestore;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnBackup;
        private OpenFileDialog m_preferencesFileDialog = null;
        private FolderBrowserDialog m_preferencesFolderDialog = null;
        private ProgressDialog m_progressDialog = null;
    }
}
