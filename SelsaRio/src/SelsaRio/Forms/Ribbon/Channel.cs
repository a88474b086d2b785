/*
 * Adds a ribbon panel with Backup and Restore buttons that save and reload the channel settings of
 * every device in m_deviceList. Backup asks for a folder, then writes one file per device: Komodo
 * devices save through the SDK's channel interface, and Mobius or Wild devices download a file
 * from a URL that the device reports. Restore checks that every device is either on or off, asks
 * for a file and sorts it by its name, powers up matching devices that are off if the user agrees,
 * and then restores each device. Both actions show a progress dialog while they run and finish
 * with a dialog that lists which devices succeeded and which failed. The dialog helpers move
 * themselves onto the UI thread when called from another thread, so the handlers can run on
 * whatever thread ControlEventManager uses.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Collections.Generic;
using DeviceManagerSDKWrap;

namespace SelsaRio.Forms.Ribbon
{
	public class Channel : DeviceTab
	{
		/// <summary>
		/// Restore sorts the chosen file into one of these types by its name alone, and eUnknown
		/// rejects the file before any device is touched.
		/// </summary>
		protected enum BackupFileType
		{
			eUnknown = 0,
			eKomodoBackupChannelFile,
			eKomodoBackupPreferencesFile,
			eMobiusBackupChannelFile,
			eMobiusBackupPreferencesFile
		}
		#region Private Data Members
		private System.ComponentModel.IContainer components = null;

		private ComponentFactory.Krypton.Toolkit.KryptonButton btnBackup;
		private ComponentFactory.Krypton.Toolkit.KryptonButton btnRestore;

		/// <summary>
		/// Both dialogs are created on first use and then reused, so they keep their state from one
		/// click to the next.
		/// </summary>
		private OpenFileDialog m_channelFileDialog = null;
		private FolderBrowserDialog m_channelFolderDialog = null;

		private ProgressDialog m_progressDialog = null;
		#endregion

		/// <summary>
		/// Used with Invoke for helpers that return a value, and the object that Invoke returns is
		/// cast back to that type.
		/// </summary>
		private delegate bool DummyDelegateReturnBool();
		private delegate string DummyDelegateReturnString();

		#region Constructor/Deconstructor
		public Channel()
		{
			InitializeComponent();
		}
		#endregion

		#region Public methods/Properties
		/// <summary>
		/// Both buttons are enabled only when at least one device is listed and no listed device is
		/// Hitachi or Talvato.
		/// </summary>
		public override void updateDisplay(bool forceRefresh)
		{
			if (InvokeRequired)
			{
				this.Invoke(new DummyDelegate(() => { this.updateDisplay(forceRefresh); }));
				return;
			}
			bool allowBackupRestore = isAllDevicesBackupRestore();
			btnBackup.Enabled = ((DeviceCount > 0) ? allowBackupRestore : false);
			btnRestore.Enabled = ((DeviceCount > 0) ? allowBackupRestore : false);
			base.updateDisplay(forceRefresh);
		}
		#endregion

		#region Protected methods
		/// <summary>
		/// Returns true only when the device reports itself alive, gives a non-empty backup URL,
		/// the target file can be created, and the download completes. A WebException gives false,
		/// and any other exception goes up to the caller's catch.
		/// </summary>
		protected bool backupMobiusDeviceChannels(DeviceListItem device, string folder)
		{
			if (device.isAlive(false))
			{
				ChannelInterfaceWrap ci = device.ChannelInterface;
				if (ci != null)
				{
					string url = ci.getBackupUrl();
					if (url != string.Empty)
					{
						try
						{
							// Removes every double quote from the URL, so a value that comes back
							// quoted still works as an address.
							int index = url.IndexOf('\"');
							while (index != -1)
							{
								url = url.Remove(index, 1);
								index = url.IndexOf('\"');
							}
							// The local file takes the text after the last '/', so a URL ending in
							// ".../chan_a.tar" is saved as folder\chan_a.tar. A URL with no '/'
							// gives false.
							index = url.LastIndexOf('/');
							if (index != -1)
							{
								string filename = folder + "\\" + url.Substring(index + 1);
								string tempPath = filename + ".tmp";
								// The download goes to a temporary file next to the target, so
								// a backup already at filename is replaced only once it succeeds.
								if (isFileWriteable(tempPath))
								{
									try
									{
										using (System.Net.WebClient webclient = new System.Net.WebClient())
										{
											// Overwrites the empty file that isFileWriteable has
											// just created.
											webclient.DownloadFile(url, tempPath);
										}
										File.Copy(tempPath, filename, true);
									}
									finally
									{
										File.Delete(tempPath);
									}
									return true;
								}
							}
						}
						catch (System.Net.WebException)
						{
							return false;
						}
					}
				}
			}
			return false;
		}
		/// <summary>
		/// Komodo devices write their own backup straight to the given path through the SDK, with
		/// no alive check before the call.
		/// </summary>
		protected bool backupKomodoDeviceChannels(DeviceListItem device, string absolutePath)
		{
			ChannelInterfaceWrap ci = device.ChannelInterface;
			if (ci != null)
			{
				return ci.backupChannel(absolutePath);
			}
			return false;
		}
		private delegate void DelegateShowBackupRestoreResultDialog(string title, List<DeviceListItem> success, List<FailedBackupRestoreItem> failed);
		protected void showBackupRestoreResultDialog(string title, List<DeviceListItem> successList, List<FailedBackupRestoreItem> failedList)
		{
			if (this.InvokeRequired)
			{
				this.Invoke(new DelegateShowBackupRestoreResultDialog(showBackupRestoreResultDialog), new object[] { title, successList, failedList });
				return;
			}
			BackupRestoreResultDialog brrd = new BackupRestoreResultDialog(title, successList, failedList);
			brrd.ShowDialog(this.ParentForm);
		}
		private delegate void DelegateShowProgressDialog(string infoString);
		/// <summary>
		/// Each call builds a new dialog and stores it in m_progressDialog, so closeProgressDialog
		/// only closes the most recent one.
		/// </summary>
		protected void showProgressDialog(string infoString)
		{
			if (this.InvokeRequired)
			{
				this.Invoke(new DelegateShowProgressDialog(showProgressDialog), new object[] { infoString });
			}
			else
			{
				m_progressDialog = new ProgressDialog(infoString);
				m_progressDialog.Show(this);
				if (this.ParentForm != null)
				{
					// Centers the dialog on the parent form. For example, a parent at (100,50) of
					// size 800x600 and a dialog of 300x100 give left = 100+400-150 = 350 and top =
					// 50+300-50 = 300.
					int left = this.ParentForm.Location.X + ((this.ParentForm.Size.Width / 2) - (m_progressDialog.Size.Width / 2));
					int top = this.ParentForm.Location.Y + ((this.ParentForm.Size.Height / 2) - (m_progressDialog.Size.Height / 2));
					m_progressDialog.Location = new Point(left, top);
				}
			}
		}
		protected void closeProgressDialog()
		{
			if (this.InvokeRequired)
			{
				this.Invoke(new DummyDelegate(closeProgressDialog));
			}
			else
			{
				// Does nothing when no dialog was shown or it is already hidden, so the early
				// exits in restore can call this safely before showProgressDialog.
				if (m_progressDialog != null && m_progressDialog.Visible)
				{
					m_progressDialog.CloseDialog();
				}
			}
		}
		/// <summary>
		/// Cancelling the folder dialog returns an empty string and skips the whole backup without
		/// showing any dialog.
		/// </summary>
		protected void backupDeviceChannels(Object sender, EventArgs e)
		{
			string folder = getBackupFolder();
			if (folder != string.Empty)
			{
				List<DeviceListItem> szDevicesBackedUp = new List<DeviceListItem>();
				List<FailedBackupRestoreItem> szBackupFailures = new List<FailedBackupRestoreItem>();
				showProgressDialog("Backing Up Device Channels");
				foreach(DeviceListItem device in m_deviceList)
				{
					try
					{
						if (device.isKomodo())
						{
							string strUid = device.UID.Replace("KOMODO***", "");
							strUid = strUid.Replace(":", "-");
							strUid = strUid.Replace('/', '-');

							string absolutePath = folder + "\\channel_" + device.DeviceType.Name + "_" + device.Name + strUid + "-" + System.DateTime.Now.Day + "-" + System.DateTime.Now.Month + "-" + System.DateTime.Now.Year + "-" + System.DateTime.Now.Hour + "-" + System.DateTime.Now.Minute + ".chl";
							if (isFileWriteable(absolutePath))
							{
								if (backupKomodoDeviceChannels(device, absolutePath))
								{
									szDevicesBackedUp.Add(device);
								}
								else
								{
									szBackupFailures.Add(new FailedBackupRestoreItem(device, "Failed"));
								}
							}
							else
							{
								szBackupFailures.Add(new FailedBackupRestoreItem(device, "Failed"));
							}							
						}
						else if (device.isMobius() || device.isWild())
						{
							if (backupMobiusDeviceChannels(device, folder))
							{
								szDevicesBackedUp.Add(device);
							}
							else
							{
								szBackupFailures.Add(new FailedBackupRestoreItem(device, "Failed"));
							}
						}
						else
						{
							szBackupFailures.Add(new FailedBackupRestoreItem(device, "Unknown Device Type."));
						}
					}
					catch (System.Exception)
					{
						// An exception from any device is recorded as a failure for that device
						// only, and the loop then goes on to the next device.
						szBackupFailures.Add(new FailedBackupRestoreItem(device, "Failed"));
					}
				}
				closeProgressDialog();
				showBackupRestoreResultDialog("Device Backup Result", szDevicesBackedUp, szBackupFailures);
			}
		}
		protected void restoreDeviceChannels(Object sender, EventArgs e)
		{
			// Stops the restore before any dialog opens if any device is neither on nor off.
			// checkDeviceConnected has already shown the reason.
			if (checkDeviceConnected()) return;
			string absolutePath = getRestoreFilePath();
			if (absolutePath == string.Empty)
			{
				return;
			}
			string fileName = Path.GetFileName(absolutePath);
			if (fileName == string.Empty)
			{
				closeProgressDialog();
				return;
			}
			showProgressDialog("Restoring Device Channels");

			BackupFileType bft = BackupFileType.eUnknown;
			string lowerFile = fileName.ToLower();
			// The Komodo rule is tested first. For example, "Channel_KOMODO_x.chl" becomes a
			// Komodo file, "chan_1.tar" becomes a Mobius file, and "backup.tar" stays unknown.
			if ((lowerFile.Contains("komodo")) && (lowerFile.EndsWith(".chl"))) bft = BackupFileType.eKomodoBackupChannelFile;
			else if ((lowerFile.StartsWith("chan")) && (lowerFile.EndsWith(".tar"))) bft = BackupFileType.eMobiusBackupChannelFile;
			if (bft == BackupFileType.eUnknown)
			{
				closeProgressDialog();
				showAlertDialog("Invalid Channel File", "Selected file is not a channel backup file.", DeviceAlertForm.AlertType.eError);
				return;
			}
			bool iskomodo = false;
			bool ismobius = false;
			// Only checks that at least one known family is present. Devices that don't match the
			// file type are dealt with later in the overload.
			foreach (DeviceListItem device in m_deviceList)
			{
				if ((device.isKomodo()))
				{
					iskomodo = true;
				}
				else if ((device.isMobius()) || (device.isWild()))
				{
					ismobius = true;
				}
			}
			if ((!iskomodo) && (!ismobius))
			{
				closeProgressDialog();
				showAlertDialog("Restore Error", "No recognized device types.", DeviceAlertForm.AlertType.eError);
				return;
			}
			bool deleteExisting = false;
			// Only Komodo restores ask whether to delete existing channels, and Mobius restores
			// always keep them.
			if (bft == BackupFileType.eKomodoBackupChannelFile)
			{
				deleteExisting = (showAlertDialog("Channel Restore", "Do you wish to delete all existing channels first?", DeviceAlertForm.AlertType.eQuery) == System.Windows.Forms.DialogResult.Yes);
			}

			//restore device channels
			List<DeviceListItem> szDevicesRestored = new List<DeviceListItem>();
			List<FailedBackupRestoreItem> szRestoreFailures = new List<FailedBackupRestoreItem>();
			restoreDeviceChannels(absolutePath, bft, deleteExisting, szDevicesRestored, szRestoreFailures);
			closeProgressDialog();
			showBackupRestoreResultDialog("Channel Restore Result", szDevicesRestored, szRestoreFailures);
		}
		/// <summary>
		/// Works in two passes. The first pass collects the non-Mobius devices that are off so the
		/// user can confirm power-up. The second pass restores each device whose family matches the
		/// file. Results are added to the lists the caller passes in. The method returns false only
		/// when a restoreChannel call fails, and power failures don't change the return value.
		/// </summary>
		protected bool restoreDeviceChannels(string absolutePath, BackupFileType backupFileType, bool deleteChannels, List<DeviceListItem> successfulRestores, List<FailedBackupRestoreItem> failedRestores)
		{
			bool allRestored = true;
			List<DeviceListItem> powerDown = new List<DeviceListItem>();
			foreach (DeviceListItem device in m_deviceList)
			{
				ControlInterfaceWrap.PowerStatusEnum powerstatus = DeviceListItem.ConvertPowerStatus(device.ControlData.Power.Value);
				if (powerstatus == ControlInterfaceWrap.PowerStatusEnum.ePoweredOff)
				{
					if (!device.isMobius())
					{
						powerDown.Add(device);
					}
				}
			}
			bool doit = true;
			// When no device needs confirmation, doit stays true. Any matching device that is off,
			// including a Mobius device, is then powered up without asking.
			if (powerDown.Count > 0)
			{
				doit = showPowerChangeConfirmDialog("Projector Warning", "At least one projector is currently powered down\nand must be powered up to restore channels information.\nDo you want to power up these projectors?", powerDown) == DialogResult.Yes;
			}
			foreach (DeviceListItem device in m_deviceList)
			{
				if (((backupFileType == BackupFileType.eKomodoBackupChannelFile) && (device.isKomodo()))
					|| ((backupFileType == BackupFileType.eMobiusBackupChannelFile) && ((device.isMobius()) || (device.isWild()))))
				{
					ControlInterfaceWrap.PowerStatusEnum powerstatus = DeviceListItem.ConvertPowerStatus(device.ControlData.Power.Value);
					if (powerstatus == ControlInterfaceWrap.PowerStatusEnum.ePoweredOff)
					{
						if (doit)
						{
							device.ControlData.Power.Value = DeviceManagerSDKWrap.Constants.POWER_ON;
							device.ControlData.updateProjector(DeviceManagerSDKWrap.Data.Control.POWER);
							// Asks the device to power on, waits for the On state with a limit of
							// 60, and then reads the power state again. A device that is still not
							// on is reported in an alert and then recorded as a failure below.
							device.ControlData.waitForPowerStatus(ControlInterfaceWrap.PowerStatusEnum.ePoweredOn, 60);
							powerstatus = DeviceListItem.ConvertPowerStatus(device.ControlData.Power.Value);
							if (powerstatus != ControlInterfaceWrap.PowerStatusEnum.ePoweredOn)
							{
								showAlertDialog("Projector Error", device.Name + ": did not power up. Please check your projector connections.", DeviceAlertForm.AlertType.eError);
							}
						}
					}
					// This check also covers devices the user chose not to power up, which fail
					// here with "Failed - Power is off".
					powerstatus = DeviceListItem.ConvertPowerStatus(device.ControlData.Power.Value);
					if (powerstatus != ControlInterfaceWrap.PowerStatusEnum.ePoweredOn)
					{
						failedRestores.Add(new FailedBackupRestoreItem(device, "Failed - Power is off"));
						continue;
					}
					ChannelInterfaceWrap ci = device.ChannelInterface;
					bool restored = ci != null && ci.restoreChannel(absolutePath, deleteChannels);
					if (!restored)
					{
						allRestored = false;
						failedRestores.Add(new FailedBackupRestoreItem(device, "Failed"));
					}
					else
					{
						successfulRestores.Add(device);
					}
				}
				else
				{
					// A device whose family doesn't match the file type is listed as a failure
					// rather than skipped.
					failedRestores.Add(new FailedBackupRestoreItem(device, "Incompatible Backup File"));
				}
			}
			if (successfulRestores.Count > 0)
			{
				// Blocks the calling thread for 10000 ms, but only when at least one device was
				// restored. The result dialog opens after this wait.
				Thread.Sleep(10000);
			}
			return allRestored;
		}

		/// <summary>
		/// Returns the chosen folder, or an empty string if the dialog is cancelled. Callers treat
		/// the empty string as a cancel.
		/// </summary>
		protected string getBackupFolder()
		{
			if (InvokeRequired)
			{
				return (string)this.Invoke(new DummyDelegateReturnString(getBackupFolder));
			}
			if (m_channelFolderDialog == null)
			{
				m_channelFolderDialog = new FolderBrowserDialog();
			}
			m_channelFolderDialog.ShowNewFolderButton = true;
			m_channelFolderDialog.Description = "Select folder to store backup files.";
			DialogResult result = m_channelFolderDialog.ShowDialog(this);
			if (result == DialogResult.OK)
			{
				return m_channelFolderDialog.SelectedPath;
			}
			return string.Empty;
		}
		protected string getRestoreFilePath()
		{
			if (InvokeRequired)
			{
				return (string)this.Invoke(new DummyDelegateReturnString(getRestoreFilePath));
			}
			if (m_channelFileDialog == null)
			{
				m_channelFileDialog = new OpenFileDialog();
			}
			// CheckFileExists means a returned path always points to an existing file. An empty
			// string means the user cancelled.
			m_channelFileDialog.Filter = "chl files (*.chl);tar files (*.tar)|*.chl;*.tar";
			m_channelFileDialog.FilterIndex = 2;
			m_channelFileDialog.RestoreDirectory = true;
			m_channelFileDialog.CheckFileExists = true;
			DialogResult result = m_channelFileDialog.ShowDialog(this);
			if (result == DialogResult.OK)
			{
				return m_channelFileDialog.FileName;
			}
			return string.Empty;
		}
		#endregion

		#region Private methods
		/// <summary>
		/// Tests whether the file can be written by actually creating it, which leaves an empty
		/// file behind or truncates an existing one. Any exception gives false.
		/// </summary>
		private bool isFileWriteable(string absolutePath)
		{
			try
			{
				FileStream fs = File.Create(absolutePath);
				if (fs != null)
				{
					fs.Close();
					return true;
				}
				return false;
			}
			catch (System.Exception)
			{
			}
			return false;
		}
		/// <summary>
		/// Returns true, meaning the caller should stop, at the first device whose power state is
		/// neither On nor Off. NotConnected shows the disconnected alert, and any other state shows
		/// the power-cycling alert.
		/// </summary>
		private bool checkDeviceConnected()
		{
			foreach (DeviceListItem device in m_deviceList)
			{
				ControlInterfaceWrap.PowerStatusEnum powerstatus = DeviceListItem.ConvertPowerStatus(device.ControlData.Power.Value);
				if ((powerstatus != ControlInterfaceWrap.PowerStatusEnum.ePoweredOn) && (powerstatus != ControlInterfaceWrap.PowerStatusEnum.ePoweredOff))
				{
					if (powerstatus == ControlInterfaceWrap.PowerStatusEnum.eUnknown)
					{
						showDeviceDisconnectedDialog();
						return true;
					}
					showDevicePowerTransitioningDialog();
					return true;
				}
			}
			return false;
		}
		private void showDeviceDisconnectedDialog()
		{
			if (InvokeRequired)
			{
				this.Invoke(new DummyDelegate(() => { this.showDeviceDisconnectedDialog(); }));
				return;
			}
			DeviceAlertForm degiForm = new DeviceAlertForm("Projector Disconnected", "A selected projector is disconnected.\n\nPlease check the projectors connection.",
														DeviceAlertForm.AlertType.eError);
			degiForm.ShowDialog(this);
		}
		private void showDevicePowerTransitioningDialog()
		{
			if (InvokeRequired)
			{
				this.Invoke(new DummyDelegate(() => { this.showDevicePowerTransitioningDialog(); }));
				return;
			}
			DeviceAlertForm degiForm = new DeviceAlertForm("Projector Power State", "A selected projector is currently recycling power.\n\nPlease wait for the power cycle to complete.",
														DeviceAlertForm.AlertType.eError);
			degiForm.ShowDialog(this);
		}
		private bool isAllDevicesBackupRestore()
		{
			foreach (DeviceListItem device in m_deviceList)
			{
				if ((device.isHitachi()) || (device.isTalvato()))
				{
					return false;
				}
			}
			return true;
		}
		#endregion

		#region Private methods: Event handling
		/// <summary>
		/// The click does not run the restore directly. It queues restoreDeviceChannels with
		/// ControlEventManager, which runs it later with the original sender and arguments.
		/// </summary>
		private void btnRestore_Click(object sender, EventArgs e)
		{
			ControlEventManager.addButtonClickedEvent(new ControlEventManager.ControlButtonClickedEvent.control_ButtonClicked(this.restoreDeviceChannels), null, sender, e);
		}
		private void btnBackup_Click(object sender, EventArgs e)
		{
			ControlEventManager.addButtonClickedEvent(new ControlEventManager.ControlButtonClickedEvent.control_ButtonClicked(this.backupDeviceChannels), null, sender, e);
		}
		#endregion

		#region Component Designer generated code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Disposes the designer container only on an explicit dispose, and then lets the base
			// class release the rest.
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
			this.btnBackup = new ComponentFactory.Krypton.Toolkit.KryptonButton();
			this.btnRestore = new ComponentFactory.Krypton.Toolkit.KryptonButton();
			this.SuspendLayout();
			// 
			// btnBackup
			// 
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
			this.btnBackup.TabIndex = 0;
			this.btnBackup.Values.ExtraText = "Backup";
			this.btnBackup.Values.Image = global::SelsaRio.Properties.Resources.BackupSmall;
			this.btnBackup.Values.Text = "";
			this.btnBackup.Click += new System.EventHandler(this.btnBackup_Click);
			// 
			// btnRestore
			// 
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
			this.btnRestore.TabIndex = 1;
			this.btnRestore.Values.ExtraText = "Restore";
			this.btnRestore.Values.Image = global::SelsaRio.Properties.Resources.Restore;
			this.btnRestore.Values.Text = "";
			this.btnRestore.Click += new System.EventHandler(this.btnRestore_Click);
			// 
			// Channel
			// 
			this.BackColor = System.Drawing.Color.Transparent;
			this.Controls.Add(this.btnRestore);
			this.Controls.Add(this.btnBackup);
			this.MaximumSize = new System.Drawing.Size(129, 60);
			this.Name = "Channel";
			this.Size = new System.Drawing.Size(129, 60);
			this.ResumeLayout(false);

		}
		#endregion
		#endregion
	}
}
