/*
 * The preferences backup of one projector over the SDK's native PreferencesInterface: each member
 * calls the native function for it (see Module1's Preferences region).
 */
using System;

namespace DeviceManagerSDKWrap
{
    public unsafe class PreferencesInterfaceWrapImpl : PreferencesInterfaceWrap
    {
        private PreferencesInterface* m_pUnman;

        internal PreferencesInterfaceWrapImpl(PreferencesInterface* preferencesInterface)
        {
            m_pUnman = preferencesInterface;
        }

        public override bool backupPreferences(String absolutePath)
        {
            BufferHandle path;
            Module1.ToNativeWString(absolutePath, &path);
            return Module1.PreferencesBackupPreferences(m_pUnman, &path);
        }

        public override bool restorePreferences(String absolutePath)
        {
            BufferHandle path;
            Module1.ToNativeWString(absolutePath, &path);
            return Module1.PreferencesRestorePreferences(m_pUnman, &path);
        }

        /// <summary>
        /// The file URL of a fresh backup, or an empty string from a projector that serves none.
        /// </summary>
        public override String getBackupUrl()
        {
            BufferHandle url;
            return Module1.FromNativeWString(Module1.PreferencesGetBackupUrl(m_pUnman, &url));
        }
    }
}
