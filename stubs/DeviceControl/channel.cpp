/*
 * Stands in for a projector's channel interface in the native device SDK: backing up the channel
 * settings of the simulated projectors (the input and its picture: image, colour, gamma and
 * picture in picture) to a file, restoring them from one, and the URL of a backup. It also writes
 * and reads the files of preferences.cpp. A backup file holds a line "<kind> <type> <name>",
 * then a line "<key> <live> <saved> <min> <max>" per setting. Komodo, Mobius and Wild projectors
 * back up to a given path; Mobius and Wild ones also serve a backup by URL, as a file in the
 * backup folder (DeviceControlBackups in the temporary folder). See DeviceControl.h.
 */
#include "DeviceControl.h"

#include <algorithm>
#include <filesystem>
#include <fstream>
#include <sstream>

// The settings each kind of backup holds, by key prefix.
static std::vector<std::string> prefixes(const std::string& kind)
{
    if (kind == "channels")
        return { "control.inputSignal", "image.", "color.", "gamma.", "pictureInPicture." };
    return { "lens.", "lamp." };
}

static bool holds(const std::string& kind, const std::string& key)
{
    for (const std::string& prefix : prefixes(kind))
        if (key.compare(0, prefix.size(), prefix) == 0)
            return true;
    return false;
}

static bool backsUp(SimProjector* projector)
{
    int code = projector->type->code;
    return code == KOMODO || code == MOBIUS || code == WILD;
}

bool backupSettings(SimProjector* projector, const std::string& kind, const std::string& path)
{
    if (!backsUp(projector))
        return false;
    std::ofstream file(path, std::ios::trunc);
    file << kind << " " << projector->type->name << " " << projector->name << "\n";
    for (const std::string& prefix : prefixes(kind))
        for (auto& setting : projector->settingsUnder(prefix))
            file << setting.first << " " << setting.second->live << " " << setting.second->saved << " "
                 << setting.second->min << " " << setting.second->max << "\n";
    file.close();
    logLine(projector->name + ": " + kind + " backed up to " + path);
    return !file.fail();
}

bool restoreSettings(SimProjector* projector, const std::string& kind, const std::string& path, bool forget)
{
    std::ifstream file(path);
    std::string line, heading;
    if (!backsUp(projector) || !std::getline(file, line) || !(std::istringstream(line) >> heading) || heading != kind)
        return false;
    std::vector<std::string> restored;
    while (std::getline(file, line))
    {
        std::istringstream fields(line);
        std::string key;
        int32_t live, saved, min, max;
        if (!(fields >> key >> live >> saved >> min >> max) || !holds(kind, key))
            continue;
        Setting& setting = projector->setting(key, live, min, max);
        setting.set(saved);
        setting.live = std::max(setting.min, std::min(setting.max, live));
        restored.push_back(key);
    }
    if (forget)
        for (const std::string& prefix : prefixes(kind))
            for (auto& setting : projector->settingsUnder(prefix))
                if (std::find(restored.begin(), restored.end(), setting.first) == restored.end())
                    projector->forgetSetting(setting.first);
    logLine(projector->name + ": " + kind + " restored from " + path);
    return true;
}

// Mobius and Wild projectors only: chan_<UID>.tar for channels, pref_<UID>.tar for preferences.
std::string backupUrl(SimProjector* projector, const std::string& kind)
{
    if (projector->type->code != MOBIUS && projector->type->code != WILD)
        return "";
    std::string name = (kind == "channels" ? "chan_" : "pref_") + projector->uid + ".tar";
    std::replace(name.begin(), name.end(), ':', '-');
    std::error_code error;
    std::filesystem::path folder = std::filesystem::temp_directory_path(error) / "DeviceControlBackups";
    std::filesystem::create_directories(folder, error);
    std::string path = (folder / name).string();
    return backupSettings(projector, kind, path) ? "file://" + path : "";
}

DC_EXPORT bool ChannelBackupChannel(ChannelInterface* self, BufferHandle* absolutePath)
{
    ModelLock lock;
    return backupSettings(of(self), "channels", text(absolutePath));
}

DC_EXPORT bool ChannelRestoreChannel(ChannelInterface* self, BufferHandle* absolutePath, bool deleteChannels)
{
    ModelLock lock;
    return restoreSettings(of(self), "channels", text(absolutePath), deleteChannels);
}

DC_EXPORT BufferHandle* ChannelGetBackupUrl(ChannelInterface* self, BufferHandle* url)
{
    ModelLock lock;
    return put(url, backupUrl(of(self), "channels"));
}
