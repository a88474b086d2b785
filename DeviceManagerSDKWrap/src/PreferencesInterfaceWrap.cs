using System;
using System.Linq;

namespace DeviceManagerSDKWrap
{
    /***
     * Backup and restore projector preferences
     ***/
    public abstract class PreferencesInterfaceWrap
    {
        /***
         * Backup the preferences to a file
         * @param absolutePath - The absolute path to where the ".prf" file should be saved
         * @Return true if backup preferences operation was successful
         ***/
        public abstract bool backupPreferences(String absolutePath);

        /***
         * Restores the preferences from a previous backup file
         * @param absolutePath - The absolute path to where the ".prf" file of a previous backup exist on the file system
         * @Return true if restore preferences operation was successful
         ***/
        public abstract bool restorePreferences(String absolutePath);

        /***
         * Gets URL where the backup files are placed.
         ***/
        public abstract String getBackupUrl();
    }
}
