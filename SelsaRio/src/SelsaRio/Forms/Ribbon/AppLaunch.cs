/*
 * Starts the remote-control and logo-loading companion programs from the install folder recorded
 * in the local machine registry. The remote-control program receives each selected device's XML on
 * its command line. updateDisplay enables its button only when all selected devices share one type
 * (two specific types count as one) and that type is one of three accepted types. A warning dialog
 * appears when the registry key or executable is missing, while errors raised by starting the
 * process are ignored.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using Microsoft.Win32;

namespace SelsaRio.Forms.Ribbon
{
    public class AppLaunch : DeviceTab
    {
        TreeViewMS.TreeViewMS m_treeView;              // Reference to the tree view containing the connected devices.

        System.ComponentModel.IContainer components;

        /// <summary>Constructor.</summary>
        /// <param name="treeView">The tree view containing the connected device(s).</param>
        public AppLaunch(TreeViewMS.TreeViewMS treeView)
        {
            InitializeComponent();

            // The tree is kept so the device list is read when the button is clicked, which means
            // the arguments reflect the selection at that moment.
            m_treeView = treeView;
        }

        #region Event Handling
        private void btnLaunchVirtualRemote_Click(object sender, System.EventArgs e)
        {
            // bSuccess becomes true as soon as the executable exists, before the process starts,
            // so a failed Process.Start never shows the warning.
            bool bSuccess = false;

            // OpenSubKey returns null when the key is absent, which skips the launch and leads to
            // the warning.
            RegistryKey regKey = Registry.LocalMachine.OpenSubKey("Software\\Zenrolio\\PowerTool");
            if( regKey != null )
            {
                // The subfolder is appended with no separator, so InstallDir must end in a
                // backslash. If the value is missing, the as cast gives null, which concatenates
                // as an empty string and leaves a relative path.
                string path = regKey.GetValue("InstallDir") as string;
                regKey.Close();
                path += "PowerTool\\VirtualRemote\\";

                string vrEXE = path + "VirtualRemote.exe";
                if( File.Exists(vrEXE) )
                {
                    bSuccess = true;
                    try
                    {
                        Process vrProcess = new Process();
                        vrProcess.StartInfo.FileName = vrEXE;
                        vrProcess.StartInfo.WorkingDirectory = path;
                        vrProcess.StartInfo.UseShellExecute = false;

                        // Send the list to VirtualRemote if there are items.
                        ArrayList list = m_treeView.getAllSelectedDevices();
                        // With no selected devices the program starts with no arguments.
                        if( list.Count > 0 )
                        {
                            // The arguments are -load, the device count, then one quoted XML
                            // string per device; for example, two devices give -load 2 "<xml1>"
                            // "<xml2>".
                            vrProcess.StartInfo.Arguments = "-load " + list.Count;

                            foreach( DeviceListItem item in list )
                            {
                                // VirtualRemote uses single quotes instead of escaped double quotes.
                                string temp = item.Device.toXml().Replace('"', '\'');

                                // Wrapping each XML string in double quotes keeps it a single
                                // argument despite its spaces, and replacing the XML's own double
                                // quotes keeps them from closing the wrapper early.
                                vrProcess.StartInfo.Arguments += " \"" + temp + "\"";
                            }
                        }

                        // Any exception from Start is swallowed, and bSuccess is already true, so
                        // nothing tells the user the launch failed.
                        vrProcess.Start();
                    }
                    catch(System.Exception)
                    {/* Don't do anything */}
                }
            }

            if( !bSuccess )
            {
                DeviceAlertForm alert = new DeviceAlertForm("VirtualRemote", "VirtualRemote was not found on this system.", DeviceAlertForm.AlertType.eWarning);
                alert.ShowDialog(this);
            }
        }

        private void btnLaunchLogoLoader_Click(object sender, System.EventArgs e)
        {
            bool bSuccess = false;

            RegistryKey regKey = Registry.LocalMachine.OpenSubKey("Software\\Zenrolio\\PowerTool");
            if( regKey != null )
            {
                string path = regKey.GetValue("InstallDir") as string;
                regKey.Close();
                path += "PowerTool\\LogoLoader\\";
                
                // Unlike the remote-control launch, this keeps the default UseShellExecute and
                // passes no arguments.
                string vrEXE = path + "LogoLoader.exe";
                if( File.Exists(vrEXE) )
                {
                    bSuccess = true;
                    try
                    {
                        Process vrProcess = new Process();
                        vrProcess.StartInfo.FileName = vrEXE;
                        vrProcess.StartInfo.WorkingDirectory = path;
                        vrProcess.Start();
                    }
                    catch
                    {/* Don't do anything */}
                }
            }

            if( !bSuccess )
            {
                DeviceAlertForm alert = new DeviceAlertForm("LogoLoader", "LogoLoader was not found on this system.", DeviceAlertForm.AlertType.eWarning);
                alert.ShowDialog(this);
            }
        }
        #endregion

        /// <summary>
        /// Returns whether the number of PJs of each type selected are appropriate
        /// for the admission criterion of this tab.
        /// </summary>
        /// <returns>True if the number of PJs of each type selected are appropriate, false otherwise.</returns>
        private bool isAllSameDeviceType()
        {
            // Each device gets a code from 0 to 4 from the first matching type check; a device
            // matching none keeps the array default of 0, the same code as the first type.
            int[] deviceTypes = new int[m_deviceList.Count];
            for( int i = 0; i < m_deviceList.Count; i++ )
            {
                DeviceListItem item = m_deviceList[i];

                if( item.isKomodo() )
                    deviceTypes[i] = 0;
                else if( item.isMobius() )
                    deviceTypes[i] = 1;
                else if( item.isWild() )
                    deviceTypes[i] = 2;
                else if( item.isTalvato() )
                    deviceTypes[i] = 3;
                else if( item.isHitachi() )
                    deviceTypes[i] = 4;
            }

            // Now check adjacent pairs of device types.
            for( int i = 0; i < m_deviceList.Count - 1; i++ )
            {
                // Comparing neighbours is enough because codes 1 and 2 form one interchangeable
                // group and every other code must equal its neighbour. For example, [1,2,1] passes
                // while [0,1] fails, and an empty or one-item list skips the loop and returns
                // true.
                if( deviceTypes[i] != deviceTypes[i + 1] ) // Mobius and Wild types may be selected together.
                {
                    if( !((deviceTypes[i] == 1 && deviceTypes[i + 1] == 2) ||
                          (deviceTypes[i] == 2 && deviceTypes[i + 1] == 1)) )
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Updates the display. This function must be overidden by subclasses.
        /// </summary>
        /// <param name="forceRefresh">If true, forces a refresh even if a power cycle is required.</param>
        public override void updateDisplay(bool forceRefresh)
        {
            // Check the ribbon selection criteria.
            if( !isAllSameDeviceType() )
            {
                enableControl(btnLaunchVirtualRemote, true, false);
                return;
            }

            // Because every device passed the type check above, the first device stands for the
            // whole selection; codes 3 and 4 fail here. An empty list skips this test and reaches
            // the final enableControl call.
            if( m_deviceList.Count > 0 && (!m_deviceList[0].isMobius() && !m_deviceList[0].isKomodo() && !m_deviceList[0].isWild()) )
            {
                enableControl(btnLaunchVirtualRemote, true, false);
                return;
            }

            // All is good.
            enableControl(btnLaunchVirtualRemote, true, true);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnLaunchVirtualRemote;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			this.btnLaunchVirtualRemote = new ComponentFactory.Krypton.Toolkit.KryptonButton();
			this.SuspendLayout();
			// 
			// btnLaunchVirtualRemote
			// 
			this.btnLaunchVirtualRemote.Location = new System.Drawing.Point(0, 2);
			this.btnLaunchVirtualRemote.Margin = new System.Windows.Forms.Padding(2);
			this.btnLaunchVirtualRemote.Name = "btnLaunchVirtualRemote";
			this.btnLaunchVirtualRemote.Size = new System.Drawing.Size(93, 71);
			this.btnLaunchVirtualRemote.StateCommon.Content.Image.Effect = ComponentFactory.Krypton.Toolkit.PaletteImageEffect.Inherit;
			this.btnLaunchVirtualRemote.StateCommon.Content.Image.ImageH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
			this.btnLaunchVirtualRemote.StateCommon.Content.Image.ImageV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
			this.btnLaunchVirtualRemote.StateCommon.Content.LongText.ImageStyle = ComponentFactory.Krypton.Toolkit.PaletteImageStyle.Inherit;
			this.btnLaunchVirtualRemote.StateCommon.Content.LongText.MultiLine = ComponentFactory.Krypton.Toolkit.InheritBool.True;
			this.btnLaunchVirtualRemote.StateCommon.Content.LongText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
			this.btnLaunchVirtualRemote.StateCommon.Content.LongText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
			this.btnLaunchVirtualRemote.StateCommon.Content.LongText.Trim = ComponentFactory.Krypton.Toolkit.PaletteTextTrim.Inherit;
			this.btnLaunchVirtualRemote.StateCommon.Content.Padding = new System.Windows.Forms.Padding(0);
			this.btnLaunchVirtualRemote.StateCommon.Content.ShortText.ImageStyle = ComponentFactory.Krypton.Toolkit.PaletteImageStyle.Inherit;
			this.btnLaunchVirtualRemote.StateCommon.Content.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
			this.btnLaunchVirtualRemote.StateCommon.Content.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
			this.btnLaunchVirtualRemote.StateCommon.Content.ShortText.Trim = ComponentFactory.Krypton.Toolkit.PaletteTextTrim.Inherit;
			this.btnLaunchVirtualRemote.StateDisabled.Back.Draw = ComponentFactory.Krypton.Toolkit.InheritBool.False;
			this.btnLaunchVirtualRemote.StateDisabled.Back.ImageStyle = ComponentFactory.Krypton.Toolkit.PaletteImageStyle.Inherit;
			this.btnLaunchVirtualRemote.StateDisabled.Border.Draw = ComponentFactory.Krypton.Toolkit.InheritBool.False;
			this.btnLaunchVirtualRemote.StateDisabled.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom) | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left) | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
			this.btnLaunchVirtualRemote.StateDisabled.Border.ImageStyle = ComponentFactory.Krypton.Toolkit.PaletteImageStyle.Inherit;
			this.btnLaunchVirtualRemote.StateDisabled.Content.Padding = new System.Windows.Forms.Padding(2);
			this.btnLaunchVirtualRemote.StateNormal.Back.Draw = ComponentFactory.Krypton.Toolkit.InheritBool.False;
			this.btnLaunchVirtualRemote.StateNormal.Back.ImageStyle = ComponentFactory.Krypton.Toolkit.PaletteImageStyle.Inherit;
			this.btnLaunchVirtualRemote.StateNormal.Border.Draw = ComponentFactory.Krypton.Toolkit.InheritBool.False;
			this.btnLaunchVirtualRemote.StateNormal.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom) | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left) | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
			this.btnLaunchVirtualRemote.StateNormal.Border.ImageStyle = ComponentFactory.Krypton.Toolkit.PaletteImageStyle.Inherit;
			this.btnLaunchVirtualRemote.StateNormal.Content.Padding = new System.Windows.Forms.Padding(2);
			this.btnLaunchVirtualRemote.StatePressed.Content.Padding = new System.Windows.Forms.Padding(4, 4, 0, 0);
			this.btnLaunchVirtualRemote.TabIndex = 0;
			this.btnLaunchVirtualRemote.Values.Image = global::SelsaRio.Properties.Resources.Remote;
			this.btnLaunchVirtualRemote.Values.Text = "VirtualRemote";
			this.btnLaunchVirtualRemote.Click += new System.EventHandler(this.btnLaunchVirtualRemote_Click);
			// 
			// AppLaunch
			// 
			this.BackColor = System.Drawing.Color.Transparent;
			this.Controls.Add(this.btnLaunchVirtualRemote);
			this.Name = "AppLaunch";
			this.Size = new System.Drawing.Size(93, 75);
			this.ResumeLayout(false);

        }
        #endregion
    }
}
