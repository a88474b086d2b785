/*
 * The preferences backup of one projector over the SDK's native PreferencesInterface: each member
 * calls the native function for it (see NativeMethods's Preferences region).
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
            NativeMethods.ToNativeWString(absolutePath, &path);
            return NativeMethods.PreferencesBackupPreferences(m_pUnman, &path);
        }

        public override bool restorePreferences(String absolutePath)
        {
            BufferHandle path;
            NativeMethods.ToNativeWString(absolutePath, &path);
            return NativeMethods.PreferencesRestorePreferences(m_pUnman, &path);
        }

        /// <summary>
        /// The file URL of a fresh backup, or an empty string from a projector that serves none.
        /// </summary>
        public override String getBackupUrl()
        {
            BufferHandle url;
            return NativeMethods.FromNativeWString(NativeMethods.PreferencesGetBackupUrl(m_pUnman, &url));
        }
    }
}
