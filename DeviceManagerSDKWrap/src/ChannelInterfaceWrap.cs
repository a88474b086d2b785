/*
 * Declares channel backup and restore: the channels of a projector saved to a file and restored
 * from it, and the URL where the backups are placed.
 */
using System;

namespace DeviceManagerSDKWrap
{
    /***
     * Backup and restore projector channels
     ***/
    public abstract class ChannelInterfaceWrap
    {
        /***
         * Backup the channels to a file
         * @param absolutePath - The absolute path to where the file should be saved
         * @Return true if the backup was successful
         ***/
        public abstract bool backupChannel(String absolutePath);

        /***
         * Restores the channels from a previous backup file
         * @param absolutePath - The absolute path of a previous backup
         * @param deleteChannels - Whether the channels the backup lacks are deleted
         * @Return true if the restore was successful
         ***/
        public abstract bool restoreChannel(String absolutePath, bool deleteChannels);

        /***
         * Gets URL where the backup files are placed.
         ***/
        public abstract String getBackupUrl();
    }
}
