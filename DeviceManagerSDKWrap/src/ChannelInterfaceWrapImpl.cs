/*
 * The channel backup of one projector over the SDK's native ChannelInterface: each member calls
 * the native function for it (see NativeMethods's Channel region).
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
            NativeMethods.ToNativeWString(absolutePath, &path);
            return NativeMethods.ChannelBackupChannel(m_pUnman, &path);
        }

        public override bool restoreChannel(String absolutePath, bool deleteChannels)
        {
            BufferHandle path;
            NativeMethods.ToNativeWString(absolutePath, &path);
            return NativeMethods.ChannelRestoreChannel(m_pUnman, &path, deleteChannels);
        }

        /// <summary>
        /// The file URL of a fresh backup, or an empty string from a projector that serves none.
        /// </summary>
        public override String getBackupUrl()
        {
            BufferHandle url;
            return NativeMethods.FromNativeWString(NativeMethods.ChannelGetBackupUrl(m_pUnman, &url));
        }
    }
}
