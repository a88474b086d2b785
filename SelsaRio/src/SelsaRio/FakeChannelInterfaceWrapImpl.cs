/*
 * Channel backup stub: backup and restore report success for any path, whatever deleteChannels is,
 * and the backup URL is always an empty string.
 */
using System;
using System.Timers;
using DeviceManagerSDKWrap;

namespace SelsaRio
{
    class FakeChannelInterfaceWrapImpl : ChannelInterfaceWrap
    {
        public override bool backupChannel(String absolutePath)
        {
            return true;
        }

        public override bool restoreChannel(String absolutePath, bool deleteChannels)
        {
            return true;
        }

        public override String getBackupUrl()
        {
            return "";
        }
    }
}
