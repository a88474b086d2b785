/*
 * Backs up and restores preference settings for the devices in m_deviceList from a ribbon panel
 * with two buttons. A click is queued through ControlEventManager, which later calls
 * backupDevicePreferences or restoreDevicePreferences. Each of these asks for a folder or file,
 * shows a progress dialog, processes every device, closes the progress dialog and shows a result
 * dialog that lists successes and failures. Komodo devices write their own backup to a named .tpr
 * file, while Mobius and Wild devices are downloaded from the URL their interface reports. Every
 * dialog helper re-invokes itself on the control's thread when called from another thread, and
 * m_progressDialog is shared between the show and close helpers.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using DeviceManagerSDKWrap;

namespace SelsaRio.Forms.Ribbon
{
    public partial class Preferences : DeviceTab
    {
        #region Construction

        public Preferences()
        {
            InitializeComponent();
        }

        #endregion Construction

        #region Update

        /// <summary>
        /// Enables both buttons only when at least one device is listed and none of them is Hitachi
        /// or Talvato. With an empty list isAllDevicesBackupRestore returns true, so the DeviceCount
        /// test is what disables the buttons.
        /// </summary>
        public override void updateDisplay(bool forceRefresh)
        {
            if (InvokeRequired)
            {
                // We need to join to the control thread.
                Invoke((DummyDelegate)delegate { updateDisplay(forceRefresh); });
                return;
            }

            bool allDevicesMobiusWild = isAllDevicesBackupRestore();
            btnBackup.Enabled = DeviceCount > 0 ? allDevicesMobiusWild : false;
            btnRestore.Enabled = DeviceCount > 0 ? allDevicesMobiusWild : false;
            base.updateDisplay(forceRefresh);
        }

        #endregion Update

        #region model backup/restore

        /// <summary>
        /// Downloads a Mobius or Wild device's backup into folder, naming the local file after the
        /// last path segment of the URL the device reports. Returns false if the device is not
        /// alive, has no interface, reports an empty URL or one with no '/', or the download
        /// throws. For example, a quoted URL ending in /pref_1.tar is unquoted and saved as
        /// folder\pref_1.tar.
        /// </summary>
        protected bool backupMobiusDevicePreferences(DeviceListItem device, string folder)
        {
            if (device.isAlive(false))
            {
                PreferencesInterfaceWrap iface = device.PreferencesInterface;
                if (iface != null)
                {
                    string path = iface.getBackupUrl();
                    if (path != string.Empty)
                    {
                        // Every double quote is removed, not just the leading and trailing ones,
                        // before the URL is split on '/' and passed to WebClient.
                        int index = path.IndexOf('"');
                        while (index != -1)
                        {
                            path = path.Remove(index, 1);
                            index = path.IndexOf('"');
                        }
                        index = path.LastIndexOf('/');
                        if (index != -1)
                        {
                            string absolutePath = folder + "\\" + path.Substring(index + 1);

                            string tempPath = absolutePath + ".tmp";

                            // isFileWriteable creates an empty file at a temporary path next to the
                            // target first; if that throws, the exception leaves this method and
                            // the caller's per-device catch records the device as failed.
                            if (isFileWriteable(tempPath))
                            {
                                try
                                {
                                    // DownloadFile writes over the empty file just created, and
                                    // any download error is swallowed and reported as false.
                                    using (WebClient client = new WebClient())
                                    {
                                        client.DownloadFile(path, tempPath);
                                    }
                                    File.Copy(tempPath, absolutePath, true);
                                    return true;
                                }
                                catch
                                {
                                    return false;
                                }
                                finally
                                {
                                    File.Delete(tempPath);
                                }
                            }
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Lets the device write its own backup to absolutePath; a device with no interface counts
        /// as a failure.
        /// </summary>
        protected bool backupKomodoDevicePreferences(DeviceListItem device, string absolutePath)
        {
            PreferencesInterfaceWrap iface = device.PreferencesInterface;
            return (iface != null ? iface.backupPreferences(absolutePath) : false);
        }

        /// <summary>
        /// Runs after a Backup click: it asks for a folder once, then backs up every device in
        /// m_deviceList into it. Cancelling the folder dialog returns an empty string and ends the
        /// method without showing any dialog. An exception from one device is caught and recorded,
        /// so the loop goes on to the next device.
        /// </summary>
        protected void backupDevicePreferences(object sender, EventArgs e)
        {
            string folder = getBackupFolder();
            
            if (folder != string.Empty)
            {
                List<DeviceListItem> successList = new List<DeviceListItem>();
                List<FailedBackupRestoreItem> failedList = new List<FailedBackupRestoreItem>();

                showProgressDialog("Backing Up Device Preferences");
                
                foreach (DeviceListItem device in m_deviceList)
                {
                    try
                    {
                        if (device.isKomodo())
                        {
                            // The file name is built from the device type, the device name, the
                            // UID with KOMODO*** removed and colons turned into dashes, and the
                            // current day, month, year, hour and minute without zero padding. For
                            // example, hour 9 and minute 5 give a name ending in -9-5.tpr.
                            string uid = device.UID.Replace("KOMODO***", "");
                            uid = uid.Replace(":", "-");
                            string absolutePath = folder + "\\preferences_" + device.DeviceType.Name + "_" + device.Name + uid + "-" + DateTime.Now.Day.ToString() + "-" + DateTime.Now.Month.ToString() + "-" + DateTime.Now.Year.ToString() + "-" + DateTime.Now.Hour.ToString() + "-" + DateTime.Now.Minute.ToString() + ".tpr";
                            if (isFileWriteable(absolutePath))
                            {
                                if (backupKomodoDevicePreferences(device, absolutePath))
                                {
                                    successList.Add(device);
                                }
                                else
                                {
                                    failedList.Add(new FailedBackupRestoreItem(device, "Failed"));
                                }
                            }
                        }
                        else if (device.isMobius() || device.isWild())
                        {
                            if (backupMobiusDevicePreferences(device, folder))
                            {
                                successList.Add(device);
                            }
                            else
                            {
                                failedList.Add(new FailedBackupRestoreItem(device, "Failed"));
                            }
                        }
                        else
                        {
                            // Devices that are neither Komodo, Mobius nor Wild appear in the
                            // result as failures rather than being left out.
                            failedList.Add(new FailedBackupRestoreItem(device, "Unknown Device Type."));
                        }
                    }
                    catch (Exception)
                    {
                        failedList.Add(new FailedBackupRestoreItem(device, "Failed"));
                    }
                }
                
                closeProgressDialog();
                showBackupRestoreResultDialog("Device Backup Result", successList, failedList);
            }
        }

        /// <summary>
        /// Runs after a Restore click. It stops early when a device is disconnected or changing
        /// power (checkDeviceConnected shows its own dialog), when the file dialog is cancelled, or
        /// when no device is Komodo, Mobius or Wild. The file type is chosen from the file name
        /// alone, and restoreDevicePreferences then does the per-device work.
        /// </summary>
        protected void restoreDevicePreferences(object sender, EventArgs e)
        {
            if (checkDeviceConnected()) return;

            string absolutePath = getRestoreFilePath();
            if (absolutePath == string.Empty) return;

            string fileName = Path.GetFileName(absolutePath);
            if (fileName == string.Empty)
            {
                closeProgressDialog();
                return;
            }

            showProgressDialog("Restoring Device Preferences");
            BackupFileType backupFileType = BackupFileType.eUnknown;
            // Matching ignores case. KOMODO_prefs.TPR is a Komodo file and Prefs_1.tar is a Mobius
            // file, while preferences_x.tpr, with no komodo in its name, is rejected as unknown.
            string temp = fileName.ToLower();
            if (temp.Contains("komodo") && temp.EndsWith(".tpr"))
            {
                backupFileType = BackupFileType.eKomodoBackupPreferencesFile;
            }
            else if (temp.StartsWith("pref") && temp.EndsWith(".tar"))
            {
                backupFileType = BackupFileType.eMobiusBackupPreferencesFile;
            }

            if (backupFileType == BackupFileType.eUnknown)
            {
                closeProgressDialog();
                showAlertDialog("Invalid Channel File", "Selected file is not a preferences backup file.", DeviceAlertForm.AlertType.eError);
                return;
            }
            
            // This only checks that at least one device is of a supported type; a mismatch between
            // the file type and a device's type is reported per device later.
            bool containsKomodo = false;
            bool containsMobius = false;
            List<DeviceListItem> successList = new List<DeviceListItem>();
            List<FailedBackupRestoreItem> failedList = new List<FailedBackupRestoreItem>();
            foreach (DeviceListItem key in m_deviceList)
            {
                if (key.isKomodo())
                {
                    containsKomodo = true;
                }
                else if (key.isMobius() || key.isWild())
                {
                    containsMobius = true;
                }
            }
            if (!containsKomodo && !containsMobius)
            {
                closeProgressDialog();
                showAlertDialog("Restore Error", "No recognized device types.", DeviceAlertForm.AlertType.eError);
                return;
            }

            restoreDevicePreferences(absolutePath, backupFileType, successList, failedList);

            closeProgressDialog();
            showBackupRestoreResultDialog("Preferences Restore Result", successList, failedList);
        }
        
        /// <summary>
        /// Restores absolutePath onto every device whose type matches backupFileType and appends
        /// results to the two lists the caller owns. It returns false only when a device's
        /// restorePreferences call fails. Off Komodo devices are collected first so the user is
        /// asked once, for all of them, whether to power them on. The method blocks while devices
        /// power up and after any success, then requests a refresh of the parent DeviceEdit's view.
        /// </summary>
        protected bool restoreDevicePreferences(string absolutePath, BackupFileType backupFileType, List<DeviceListItem> successfulRestores, List<FailedBackupRestoreItem> failedRestores)
        {
            List<DeviceListItem> poweredOffDevices = new List<DeviceListItem>();
            foreach (DeviceListItem device in m_deviceList)
            {
                if (device.isKomodo())
                {
                    ControlInterfaceWrap.PowerStatusEnum power = DeviceListItem.ConvertPowerStatus(device.ControlData.Power.Value);
                    if (power == ControlInterfaceWrap.PowerStatusEnum.ePoweredOff && !device.isMobius())
                    {
                        poweredOffDevices.Add(device);
                    }
                }
            }

            bool ret = true;
            bool userPowerStatus = true;
            // With no off Komodo devices the prompt is skipped and userPowerStatus stays true,
            // which has no effect because no device then needs powering up.
            if (poweredOffDevices.Count > 0)
            {
                userPowerStatus = (showPowerChangeConfirmDialog("Projector Warning", "At least one projector is currently powered down\nand must be powered up to restore preferences information.\nDo you want to power up these projectors?", poweredOffDevices) == System.Windows.Forms.DialogResult.Yes);
            }

            foreach (DeviceListItem key in m_deviceList)
            {
                if (backupFileType == BackupFileType.eKomodoBackupPreferencesFile && key.isKomodo()
                    || (backupFileType == BackupFileType.eMobiusBackupPreferencesFile && (key.isMobius() || key.isWild())))
                {
                    ControlInterfaceWrap.PowerStatusEnum powerhold = DeviceListItem.ConvertPowerStatus(key.ControlData.Power.Value);
                    if (key.isKomodo() && powerhold == ControlInterfaceWrap.PowerStatusEnum.ePoweredOff)
                    {
                        if (userPowerStatus)
                        {
                            // Power is set to 1 and sent to the projector. The code then waits for
                            // the ON status with a limit of 60 and reads the status again, so
                            // powerhold holds the result of the attempt.
                            key.ControlData.Power.Value = DeviceManagerSDKWrap.Constants.POWER_ON;
                            key.ControlData.updateProjector(DeviceManagerSDKWrap.Data.Control.POWER);
                            key.ControlData.waitForPowerStatus(ControlInterfaceWrap.PowerStatusEnum.ePoweredOn, 60);
                            powerhold = DeviceListItem.ConvertPowerStatus(key.ControlData.Power.Value);
                            if (powerhold != ControlInterfaceWrap.PowerStatusEnum.ePoweredOn)
                            {
                                showAlertDialog("Projector Error", key.Name + ": did not power up. Please check your projector connections.", DeviceAlertForm.AlertType.eError);
                            }
                        }
                    }
                    // Komodo devices that are still not on, whether the user declined or power-up
                    // failed, are skipped and reported. Mobius and Wild devices get no power
                    // check.
                    if (key.isKomodo() && powerhold != ControlInterfaceWrap.PowerStatusEnum.ePoweredOn)
                    {
                        failedRestores.Add(new FailedBackupRestoreItem(key, "Failed - Power is off"));
                        continue;
                    }

                    PreferencesInterfaceWrap pi = key.PreferencesInterface;

                    if (pi == null || !pi.restorePreferences(absolutePath))
                    {
                        ret = false;
                        failedRestores.Add(new FailedBackupRestoreItem(key, "Failed"));
                        continue;
                    }
                    else
                    {
                        successfulRestores.Add(key);
                    }
                }
                else
                {
                    // Devices of the other family get this entry, so every listed device appears
                    // in one of the two result lists.
                    failedRestores.Add(new FailedBackupRestoreItem(key, "Incompatible Backup File"));
                }
            }

            // Pause for 20 seconds to allow the preferences to be properly activated on the projector.
            if (successfulRestores.Count > 0)
            {
                Thread.Sleep(20000);
            }

            (ParentForm as DeviceEdit).DeviceViewControl.ForceRefreshNextUpdate = true;
            // The flag is set before the refresh is queued, so it is already set when the queued
            // refresh runs.
            ControlEventManager.addRefreshEvent((ParentForm as DeviceEdit).DeviceViewControl);

            return ret;
        }
        #endregion

        #region Dialog Utility

        /// <summary>
        /// Shows the folder picker on the control's thread, reusing one FolderBrowserDialog for the
        /// panel's lifetime. Returns the chosen path, or an empty string when the user cancels.
        /// </summary>
        protected string getBackupFolder()
        {
            if (InvokeRequired)
            {
                return (string)Invoke(new DummyDelegateReturnString(getBackupFolder));
            }

            if (m_preferencesFolderDialog == null)
            {
                m_preferencesFolderDialog = new FolderBrowserDialog();
            }

            m_preferencesFolderDialog.ShowNewFolderButton = true;
            m_preferencesFolderDialog.Description = "Select folder to store backup files.";
            if (m_preferencesFolderDialog.ShowDialog(this) == DialogResult.OK)
            {
                return m_preferencesFolderDialog.SelectedPath;
            }

            return string.Empty;
        }
        
        /// <summary>
        /// File.Create creates the file, or truncates an existing one to zero length, and returns
        /// an open stream; it throws if it cannot. The stream is closed at once so the later writer
        /// can open the same path.
        /// </summary>
        private bool isFileWriteable(string absolutePath)
        {
            FileStream fs = File.Create(absolutePath);
            if (fs != null)
            {
                fs.Close();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns true, meaning the restore must stop, as soon as any device reports a status
        /// other than ON or OFF. A disconnected status shows the disconnected dialog and any other
        /// status shows the power-cycling dialog. Only the first such device is reported.
        /// </summary>
        private bool checkDeviceConnected()
        {
            foreach (DeviceListItem key in m_deviceList)
            {
                ControlInterfaceWrap.PowerStatusEnum status = DeviceListItem.ConvertPowerStatus(key.ControlData.Power.Value);
                if (status != ControlInterfaceWrap.PowerStatusEnum.ePoweredOn
                    && status != ControlInterfaceWrap.PowerStatusEnum.ePoweredOff)
                {
                    if (status == ControlInterfaceWrap.PowerStatusEnum.eUnknown)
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
                // We need to join to the control thread.
                Invoke((DummyDelegate)delegate { showDeviceDisconnectedDialog(); });
                return;
            }

            DeviceAlertForm dlg = new DeviceAlertForm("Projector Disconnected", "A selected projector is disconnected.\n\nPlease check the projectors connection.", DeviceAlertForm.AlertType.eError);
            dlg.ShowDialog(this);
        }

        private void showDevicePowerTransitioningDialog()
        {
            if (InvokeRequired)
            {
                // We need to join to the control thread.
                Invoke((DummyDelegate)delegate { showDevicePowerTransitioningDialog(); });
                return;
            }

            DeviceAlertForm dlg = new DeviceAlertForm("Projector Power State", "A selected projector is currently recycling power.\n\nPlease wait for the power cycle to complete.", DeviceAlertForm.AlertType.eError);
            dlg.ShowDialog(this);
        }

        /// <summary>
        /// Reuses one OpenFileDialog whose filter offers .tpr and .tar files together.
        /// CheckFileExists rejects names that don't exist, and cancelling returns an empty string.
        /// </summary>
        protected string getRestoreFilePath()
        {
            if (InvokeRequired)
            {
                return (string)Invoke(new DummyDelegateReturnString(getRestoreFilePath));
            }

            if (m_preferencesFileDialog == null)
            {
                m_preferencesFileDialog = new OpenFileDialog();
            }

            m_preferencesFileDialog.Filter = "tpr files (*.tpr);tar files (*.tar)|*.tpr;*.tar";
            m_preferencesFileDialog.FilterIndex = 2;
            m_preferencesFileDialog.RestoreDirectory = true;
            m_preferencesFileDialog.CheckFileExists = true;

            if (m_preferencesFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                return m_preferencesFileDialog.FileName;
            }

            return string.Empty;
        }

        /// <summary>
        /// Each call replaces m_progressDialog with a new non-modal dialog, so closeProgressDialog
        /// only ever closes the latest one.
        /// </summary>
        protected void showProgressDialog(string infoString)
        {
            if (InvokeRequired)
            {
                // We need to join to the control thread.
                Invoke(new DelegateShowProgressDialog(showProgressDialog), new object[] { infoString });
                return;
            }

            m_progressDialog = new ProgressDialog(infoString);
            m_progressDialog.Show(this);

            // Centres the dialog over the parent form after it is shown. For a parent at X 100
            // with width 800 and a dialog 300 wide, xPos is 100 + 400 - 150 = 350.
            if (ParentForm != null)
            {
                Point loc = ParentForm.Location;
                int xPos = (loc.X + ParentForm.Size.Width / 2) - (m_progressDialog.Size.Width / 2);
                int yPos = (ParentForm.Location.Y + ParentForm.Size.Height / 2) - (m_progressDialog.Size.Height / 2);
                m_progressDialog.Location = new System.Drawing.Point(xPos, yPos);
            }
        }

        /// <summary>
        /// Does nothing when no dialog was ever shown or the latest one is already hidden, so
        /// early-exit paths can call it without checking.
        /// </summary>
        protected void closeProgressDialog()
        {
            if (InvokeRequired)
            {
                // We need to join to the control thread.
                Invoke((DummyDelegate)delegate { closeProgressDialog(); });
                return;
            }

            if (m_progressDialog != null)
            {
                if (m_progressDialog.Visible)
                {
                    m_progressDialog.CloseDialog();
                }
            }
        }

        /// <summary>
        /// Shows the modal result dialog on the control's thread; Invoke is synchronous, so the
        /// caller waits until the user closes the dialog.
        /// </summary>
        protected void showBackupRestoreResultDialog(string title, List<DeviceListItem> successList, List<FailedBackupRestoreItem> failedList)
        {
            if (InvokeRequired)
            {
                // We need to join to the control thread.
                Invoke((DummyDelegate)delegate { showBackupRestoreResultDialog(title, successList, failedList); });
                return;
            }

            BackupRestoreResultDialog dlg = new BackupRestoreResultDialog(title, successList, failedList);
            dlg.ShowDialog(this);
        }
        #endregion

        #region Utility Functions

        /// <summary>
        /// Returns false if any device is Hitachi or Talvato, and true for an empty list.
        /// </summary>
        private bool isAllDevicesBackupRestore()
        {
            foreach (DeviceListItem key in m_deviceList)
            {
                if (key.isHitachi() || key.isTalvato())
                {
                    return false;
                }
            }

            return true;
        }

        #endregion

        #region Events
        /// <summary>
        /// The click only queues the restore with ControlEventManager; the work runs when the
        /// manager calls restoreDevicePreferences.
        /// </summary>
        private void btnRestore_Click(object sender, EventArgs e)
        {
            ControlEventManager.addButtonClickedEvent(restoreDevicePreferences, null, sender, e);
        }

        /// <summary>
        /// Queued in the same way, so backupDevicePreferences runs when ControlEventManager calls
        /// it.
        /// </summary>
        private void btnBackup_Click(object sender, EventArgs e)
        {
            ControlEventManager.addButtonClickedEvent(backupDevicePreferences, null, sender, e);
        }
        #endregion
    }
}
