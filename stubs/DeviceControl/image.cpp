/*
 * Stands in for a projector's image interface in the native device SDK: brightness, contrast,
 * gamma, auto levels and the red, green and blue black levels and input drives of the simulated
 * Komodo and Mobius projectors (the only types with an image interface), with their ranges,
 * enabled flags and signal status, and the grouping of serial commands that a
 * GroupableCommandsToggle opens and closes. See DeviceControl.h.
 */
#include "DeviceControl.h"

// What a type's image interface offers: its ranges, which settings it enables, and the status
// text it reports while its input has a signal.
struct ImageType
{
    int32_t brightnessMin, brightnessMax, contrastMin, contrastMax, gammaMin, gammaMax;
    int32_t blackLevelMin, blackLevelMax, inputDriveMin, inputDriveMax;
    bool brightness, contrast, gamma, autoLevels, redBlackLevel;
    const char* signalOk;
};

// A Komodo sets gamma here; a Mobius sets it through its gamma interface and has no auto levels.
static const ImageType KOMODO_IMAGE = { 0, 1000, 0, 1000, 100, 300, 0, 500, 0, 500, true, true, true, true, true, "Source OK" };
static const ImageType MOBIUS_IMAGE = { 0, 1000, 0, 1000, 100, 300, 0, 255, 0, 1023, true, true, false, false, true, "Good Signal" };

static const ImageType& imageType(SimProjector* projector)
{
    return (projector->type->code == MOBIUS) ? MOBIUS_IMAGE : KOMODO_IMAGE;
}

// Commands sent since a toggle enabled grouping, per projector; one not listed sends each
// command on its own.
static std::map<SimProjector*, int> groups;

// The projector of an image interface, counting one command into its open group.
static SimProjector* sent(ImageInterface* self)
{
    SimProjector* projector = of(self);
    auto group = groups.find(projector);
    if (group != groups.end())
        ++group->second;
    return projector;
}

static Setting& brightness(SimProjector* projector)
{
    const ImageType& type = imageType(projector);
    return projector->setting("image.brightness", 500, type.brightnessMin, type.brightnessMax);
}

static Setting& contrast(SimProjector* projector)
{
    const ImageType& type = imageType(projector);
    return projector->setting("image.contrast", 500, type.contrastMin, type.contrastMax);
}

// The projector's one gamma, which its gamma interface (gamma.cpp) sets as well.
static Setting& gamma(SimProjector* projector)
{
    const ImageType& type = imageType(projector);
    return projector->setting("gamma.gamma", 222, type.gammaMin, type.gammaMax);
}

static Setting& autoLevels(SimProjector* projector)
{
    return projector->setting("image.autoLevels", 0, 0, 1);
}

// colour is "red", "green" or "blue".
static Setting& blackLevel(SimProjector* projector, const std::string& colour)
{
    const ImageType& type = imageType(projector);
    return projector->setting("image." + colour + "BlackLevel", (type.blackLevelMin + type.blackLevelMax) / 2,
                              type.blackLevelMin, type.blackLevelMax);
}

static Setting& inputDrive(SimProjector* projector, const std::string& colour)
{
    const ImageType& type = imageType(projector);
    return projector->setting("image." + colour + "InputDrive", (type.inputDriveMin + type.inputDriveMax) / 2,
                              type.inputDriveMin, type.inputDriveMax);
}

static void set(SimProjector* projector, Setting& setting, int32_t value, const char* name)
{
    logLine(projector->name + ": " + name + " " + std::to_string(setting.set(value)));
}

// ---- Grouping ------------------------------------------------------------------------------

DC_EXPORT void GroupableCommandsToggleEnable(ImageInterface* self)
{
    ModelLock lock;
    groups.emplace(of(self), 0);
}

DC_EXPORT void GroupableCommandsToggleDispose(ImageInterface* self)
{
    ModelLock lock;
    auto group = groups.find(of(self));
    if (group == groups.end())
        return;
    logLine(of(self)->name + ": " + std::to_string(group->second) + " image commands sent as one group");
    groups.erase(group);
}

// ---- Signal --------------------------------------------------------------------------------

// The input has a signal while the projector is on and a source is connected to it.
DC_EXPORT BufferHandle* ImageGetSignalStatus(ImageInterface* self, BufferHandle* status)
{
    ModelLock lock;
    SimProjector* projector = sent(self);
    return put(status, signalShown(projector) ? imageType(projector).signalOk : "No Signal");
}

// ---- Brightness, contrast, gamma and auto levels -------------------------------------------

DC_EXPORT int32_t ImageGetBrightness(ImageInterface* self, bool toSave) { ModelLock lock; return brightness(sent(self)).value(toSave); }
DC_EXPORT int32_t ImageGetContrast(ImageInterface* self, bool toSave) { ModelLock lock; return contrast(sent(self)).value(toSave); }
DC_EXPORT int32_t ImageGetGamma(ImageInterface* self, bool toSave) { ModelLock lock; return gamma(sent(self)).value(toSave); }
DC_EXPORT bool ImageGetAutoLevels(ImageInterface* self, bool toSave) { ModelLock lock; return autoLevels(sent(self)).value(toSave) != 0; }

DC_EXPORT void ImageSetBrightness(ImageInterface* self, uint32_t value)
{
    ModelLock lock;
    set(sent(self), brightness(of(self)), (int32_t)value, "brightness");
}

DC_EXPORT void ImageSetContrast(ImageInterface* self, uint32_t value)
{
    ModelLock lock;
    set(sent(self), contrast(of(self)), (int32_t)value, "contrast");
}

DC_EXPORT void ImageSetGamma(ImageInterface* self, int32_t value)
{
    ModelLock lock;
    set(sent(self), gamma(of(self)), value, "gamma");
}

DC_EXPORT void ImageSetAutoLevels(ImageInterface* self, uint32_t value)
{
    ModelLock lock;
    set(sent(self), autoLevels(of(self)), value != 0, "auto levels");
}

DC_EXPORT void ImageGetBrightnessRange(ImageInterface* self, int32_t* min, int32_t* max)
{
    ModelLock lock;
    brightness(sent(self)).range(min, max);
}

DC_EXPORT void ImageGetContrastRange(ImageInterface* self, int32_t* min, int32_t* max)
{
    ModelLock lock;
    contrast(sent(self)).range(min, max);
}

DC_EXPORT void ImageGetGammaRange(ImageInterface* self, int32_t* min, int32_t* max)
{
    ModelLock lock;
    gamma(sent(self)).range(min, max);
}

DC_EXPORT bool ImageIsBrightnessEnabled(ImageInterface* self) { ModelLock lock; return imageType(sent(self)).brightness; }
DC_EXPORT bool ImageIsContrastEnabled(ImageInterface* self) { ModelLock lock; return imageType(sent(self)).contrast; }
DC_EXPORT bool ImageIsGammaEnabled(ImageInterface* self) { ModelLock lock; return imageType(sent(self)).gamma; }
DC_EXPORT bool ImageIsAutoLevelsEnabled(ImageInterface* self) { ModelLock lock; return imageType(sent(self)).autoLevels; }
DC_EXPORT bool ImageIsRedBlackLevelEnabled(ImageInterface* self) { ModelLock lock; return imageType(sent(self)).redBlackLevel; }

// ---- Black levels and input drives ---------------------------------------------------------

DC_EXPORT int32_t ImageGetRedBlackLevel(ImageInterface* self, bool toSave) { ModelLock lock; return blackLevel(sent(self), "red").value(toSave); }
DC_EXPORT int32_t ImageGetGreenBlackLevel(ImageInterface* self, bool toSave) { ModelLock lock; return blackLevel(sent(self), "green").value(toSave); }
DC_EXPORT int32_t ImageGetBlueBlackLevel(ImageInterface* self, bool toSave) { ModelLock lock; return blackLevel(sent(self), "blue").value(toSave); }
DC_EXPORT int32_t ImageGetRedInputDrive(ImageInterface* self, bool toSave) { ModelLock lock; return inputDrive(sent(self), "red").value(toSave); }
DC_EXPORT int32_t ImageGetGreenInputDrive(ImageInterface* self, bool toSave) { ModelLock lock; return inputDrive(sent(self), "green").value(toSave); }
DC_EXPORT int32_t ImageGetBlueInputDrive(ImageInterface* self, bool toSave) { ModelLock lock; return inputDrive(sent(self), "blue").value(toSave); }

DC_EXPORT void ImageSetRedBlackLevel(ImageInterface* self, int32_t value) { ModelLock lock; set(sent(self), blackLevel(of(self), "red"), value, "red black level"); }
DC_EXPORT void ImageSetGreenBlackLevel(ImageInterface* self, int32_t value) { ModelLock lock; set(sent(self), blackLevel(of(self), "green"), value, "green black level"); }
DC_EXPORT void ImageSetBlueBlackLevel(ImageInterface* self, int32_t value) { ModelLock lock; set(sent(self), blackLevel(of(self), "blue"), value, "blue black level"); }
DC_EXPORT void ImageSetRedInputDrive(ImageInterface* self, int32_t value) { ModelLock lock; set(sent(self), inputDrive(of(self), "red"), value, "red input drive"); }
DC_EXPORT void ImageSetGreenInputDrive(ImageInterface* self, int32_t value) { ModelLock lock; set(sent(self), inputDrive(of(self), "green"), value, "green input drive"); }
DC_EXPORT void ImageSetBlueInputDrive(ImageInterface* self, int32_t value) { ModelLock lock; set(sent(self), inputDrive(of(self), "blue"), value, "blue input drive"); }

// The three colours share one range for black levels and one for input drives.
DC_EXPORT void ImageGetBlackLevelRange(ImageInterface* self, int32_t* min, int32_t* max)
{
    ModelLock lock;
    blackLevel(sent(self), "red").range(min, max);
}

DC_EXPORT void ImageGetInputDrivesRange(ImageInterface* self, int32_t* min, int32_t* max)
{
    ModelLock lock;
    inputDrive(sent(self), "red").range(min, max);
}

// ---- Bulk reads: one command each, live values -----------------------------------------------

DC_EXPORT bool ImageGetEnabledSettings(ImageInterface* self, bool* brightnessEnabled, bool* contrastEnabled, bool* gammaEnabled,
    bool* autoLevelsEnabled, bool* redBlackLevelEnabled)
{
    ModelLock lock;
    const ImageType& type = imageType(sent(self));
    *brightnessEnabled = type.brightness;
    *contrastEnabled = type.contrast;
    *gammaEnabled = type.gamma;
    *autoLevelsEnabled = type.autoLevels;
    *redBlackLevelEnabled = type.redBlackLevel;
    return true;
}

DC_EXPORT bool ImageGetBlackAndDriveLevels(ImageInterface* self, int32_t* minBlackLevel, int32_t* maxBlackLevel,
    int32_t* redBlackLevel, int32_t* greenBlackLevel, int32_t* blueBlackLevel, int32_t* minInputDrive, int32_t* maxInputDrive,
    int32_t* redInputDrive, int32_t* greenInputDrive, int32_t* blueInputDrive)
{
    ModelLock lock;
    SimProjector* projector = sent(self);
    blackLevel(projector, "red").range(minBlackLevel, maxBlackLevel);
    *redBlackLevel = blackLevel(projector, "red").live;
    *greenBlackLevel = blackLevel(projector, "green").live;
    *blueBlackLevel = blackLevel(projector, "blue").live;
    inputDrive(projector, "red").range(minInputDrive, maxInputDrive);
    *redInputDrive = inputDrive(projector, "red").live;
    *greenInputDrive = inputDrive(projector, "green").live;
    *blueInputDrive = inputDrive(projector, "blue").live;
    return true;
}

DC_EXPORT bool ImageGetBrightnessContrastGammaSettings(ImageInterface* self, int32_t* minBrightness, int32_t* maxBrightness,
    int32_t* brightnessValue, int32_t* minContrast, int32_t* maxContrast, int32_t* contrastValue, int32_t* minGamma,
    int32_t* maxGamma, int32_t* gammaValue)
{
    ModelLock lock;
    SimProjector* projector = sent(self);
    Setting& brightnessSetting = brightness(projector);
    Setting& contrastSetting = contrast(projector);
    Setting& gammaSetting = gamma(projector);
    brightnessSetting.range(minBrightness, maxBrightness);
    *brightnessValue = brightnessSetting.live;
    contrastSetting.range(minContrast, maxContrast);
    *contrastValue = contrastSetting.live;
    gammaSetting.range(minGamma, maxGamma);
    *gammaValue = gammaSetting.live;
    return true;
}
