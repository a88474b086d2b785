/*
 * Preferences backup stub: backup and restore report success for any path without touching files,
 * and the backup URL is always an empty string.
 */
using System;
using System.Timers;
using DeviceManagerSDKWrap;

namespace SelsaRio
{
    class FakePreferencesInterfaceWrapImpl : PreferencesInterfaceWrap
    {
        public override bool backupPreferences(String absolutePath)
        {
            return true;
        }

        public override bool restorePreferences(String absolutePath)
        {
            return true;
        }

        public override String getBackupUrl()
        {
            return "";
        }
    }
}
