/*
 * Stands in for a projector's preferences interface in the native device SDK: backing up the
 * preferences of the simulated projectors (lens and lamp settings) to a file, restoring them from
 * one, and the URL of a backup. channel.cpp writes and reads the files. See DeviceControl.h.
 */
#include "DeviceControl.h"

DC_EXPORT bool PreferencesBackupPreferences(PreferencesInterface* self, BufferHandle* absolutePath)
{
    ModelLock lock;
    return backupSettings(of(self), "preferences", text(absolutePath));
}

DC_EXPORT bool PreferencesRestorePreferences(PreferencesInterface* self, BufferHandle* absolutePath)
{
    ModelLock lock;
    return restoreSettings(of(self), "preferences", text(absolutePath), false);
}

DC_EXPORT BufferHandle* PreferencesGetBackupUrl(PreferencesInterface* self, BufferHandle* url)
{
    ModelLock lock;
    return put(url, backupUrl(of(self), "preferences"));
}
