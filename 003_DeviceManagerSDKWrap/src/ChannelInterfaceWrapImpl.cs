/*
 * The channel backup of one projector over the SDK's native ChannelInterface: each member calls
 * the native function for it (see Module1's Channel region).
 */
using System;

namespace DeviceManagerSDKWrap
{
    public unsafe class ChannelInterfaceWrapImpl : ChannelInterfaceWrap
    {
        private ChannelInterface* m_pUnman;

        internal ChannelInterfaceWrapImpl(ChannelInterface* channelInterface)
        {
            m_pUnman = channelInterface;
        }

        public override bool backupChannel(String absolutePath)
        {
            BufferHandle path;
            Module1.ToNativeWString(absolutePath, &path);
            return Module1.ChannelBackupChannel(m_pUnman, &path);
        }

        public override bool restoreChannel(String absolutePath, bool deleteChannels)
        {
            BufferHandle path;
            Module1.ToNativeWString(absolutePath, &path);
            return Module1.ChannelRestoreChannel(m_pUnman, &path, deleteChannels);
        }

        /// <summary>
        /// The file URL of a fresh backup, or an empty string from a projector that serves none.
        /// </summary>
        public override String getBackupUrl()
        {
            BufferHandle url;
            return Module1.FromNativeWString(Module1.ChannelGetBackupUrl(m_pUnman, &url));
        }
    }
}
