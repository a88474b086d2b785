/*
 * Stands in for a projector's picture-in-picture interface in the native device SDK: the mode,
 * input, position, size, border and aspect ratio of the inset picture and its brightness,
 * contrast, gamma and gamma correction on the simulated projectors, with ranges from the type's
 * panel, its signal status, and the swap of the main and inset pictures' inputs. See
 * DeviceControl.h.
 */
#include "DeviceControl.h"

// A type's panel size, which bounds the inset's position and width, and the status text its
// inset reports while it shows a signal.
struct PanelType
{
    int32_t width, height;
    const char* signalOk;
};

// By type code, KOMODO to WILD.
static const PanelType PANEL_TYPES[] = {
    { 2048, 1080, "PIP Source OK" },
    { 1920, 1200, "Good Signal" },
    { 1400, 1050, "PIP Source OK" },
    { 1024, 768, "PIP Source OK" },
    { 1920, 1080, "Good Signal" },
};

static const PanelType& panelType(SimProjector* projector)
{
    return PANEL_TYPES[projector->type->code - KOMODO];
}

// Modes 0 to 2: side by side, picture in picture, picture by picture (multiscreen).
static Setting& pictureInPicture(SimProjector* projector) { return projector->setting("pictureInPicture.pictureInPicture", 0, 0, 2); }
// Aspect ratio presets 0 (window free) to 11 (scope 2.35:1 HDTV).
static Setting& aspectRatioPreset(SimProjector* projector) { return projector->setting("pictureInPicture.aspectRatioPreset", 0, 0, 11); }
static Setting& borderColor(SimProjector* projector) { return projector->setting("pictureInPicture.borderColor", 0, 0, 7); }
static Setting& borderWidth(SimProjector* projector) { return projector->setting("pictureInPicture.borderWidth", 2, 0, 10); }
// Position presets 0 (top left) to 9 (bottom centre).
static Setting& positionPreset(SimProjector* projector) { return projector->setting("pictureInPicture.positionPreset", 2, 0, 9); }
static Setting& brightness(SimProjector* projector) { return projector->setting("pictureInPicture.brightness", 500, 0, 1000); }
static Setting& contrast(SimProjector* projector) { return projector->setting("pictureInPicture.contrast", 500, 0, 1000); }
static Setting& gamma(SimProjector* projector) { return projector->setting("pictureInPicture.gamma", 50, 0, 100); }
static Setting& gammaCorrection(SimProjector* projector) { return projector->setting("pictureInPicture.gammaCorrection", 50, 0, 100); }

static Setting& horizontalPosition(SimProjector* projector)
{
    return projector->setting("pictureInPicture.horizontalPosition", 0, 0, panelType(projector).width);
}

static Setting& verticalPosition(SimProjector* projector)
{
    return projector->setting("pictureInPicture.verticalPosition", 0, 0, panelType(projector).height);
}

static Setting& horizontalSize(SimProjector* projector)
{
    return projector->setting("pictureInPicture.horizontalSize", panelType(projector).width / 4, 100, panelType(projector).width);
}

// The inset's input, one of the main picture's; it starts on the second.
static Setting& inputSignal(SimProjector* projector)
{
    Setting& main = mainInput(projector);
    return projector->setting("pictureInPicture.inputSignal", std::min(main.min + 1, main.max), main.min, main.max);
}

static void set(SimProjector* projector, Setting& setting, uint32_t value, const char* name)
{
    logLine(projector->name + ": PIP " + name + " " + std::to_string(setting.set((int32_t)value)));
}

// ---- Settings ------------------------------------------------------------------------------

DC_EXPORT int32_t PictureInPictureGetAspectRatioPreset(PictureInPictureInterface* self, bool toSave) { ModelLock lock; return aspectRatioPreset(of(self)).value(toSave); }
DC_EXPORT int32_t PictureInPictureGetBorderColor(PictureInPictureInterface* self, bool toSave) { ModelLock lock; return borderColor(of(self)).value(toSave); }
DC_EXPORT int32_t PictureInPictureGetBorderWidth(PictureInPictureInterface* self, bool toSave) { ModelLock lock; return borderWidth(of(self)).value(toSave); }
DC_EXPORT int32_t PictureInPictureGetHorizontalPosition(PictureInPictureInterface* self, bool toSave) { ModelLock lock; return horizontalPosition(of(self)).value(toSave); }
DC_EXPORT int32_t PictureInPictureGetHorizontalSize(PictureInPictureInterface* self, bool toSave) { ModelLock lock; return horizontalSize(of(self)).value(toSave); }
DC_EXPORT int32_t PictureInPictureGetPictureInPicture(PictureInPictureInterface* self, bool toSave) { ModelLock lock; return pictureInPicture(of(self)).value(toSave); }
DC_EXPORT int32_t PictureInPictureGetPositionPreset(PictureInPictureInterface* self, bool toSave) { ModelLock lock; return positionPreset(of(self)).value(toSave); }
DC_EXPORT int32_t PictureInPictureGetVerticalPosition(PictureInPictureInterface* self, bool toSave) { ModelLock lock; return verticalPosition(of(self)).value(toSave); }
DC_EXPORT int32_t PictureInPictureGetInputSignal(PictureInPictureInterface* self, bool toSave) { ModelLock lock; return inputSignal(of(self)).value(toSave); }
DC_EXPORT int32_t PictureInPictureGetBrightness(PictureInPictureInterface* self, bool toSave) { ModelLock lock; return brightness(of(self)).value(toSave); }
DC_EXPORT int32_t PictureInPictureGetContrast(PictureInPictureInterface* self, bool toSave) { ModelLock lock; return contrast(of(self)).value(toSave); }
DC_EXPORT int32_t PictureInPictureGetGamma(PictureInPictureInterface* self, bool toSave) { ModelLock lock; return gamma(of(self)).value(toSave); }
DC_EXPORT int32_t PictureInPictureGetGammaCorrection(PictureInPictureInterface* self, bool toSave) { ModelLock lock; return gammaCorrection(of(self)).value(toSave); }

DC_EXPORT void PictureInPictureSetAspectRatioPreset(PictureInPictureInterface* self, uint32_t value) { ModelLock lock; set(of(self), aspectRatioPreset(of(self)), value, "aspect ratio preset"); }
DC_EXPORT void PictureInPictureSetBorderColor(PictureInPictureInterface* self, uint32_t value) { ModelLock lock; set(of(self), borderColor(of(self)), value, "border colour"); }
DC_EXPORT void PictureInPictureSetBorderWidth(PictureInPictureInterface* self, uint32_t value) { ModelLock lock; set(of(self), borderWidth(of(self)), value, "border width"); }
DC_EXPORT void PictureInPictureSetHorizontalPosition(PictureInPictureInterface* self, uint32_t value) { ModelLock lock; set(of(self), horizontalPosition(of(self)), value, "horizontal position"); }
DC_EXPORT void PictureInPictureSetHorizontalSize(PictureInPictureInterface* self, uint32_t value) { ModelLock lock; set(of(self), horizontalSize(of(self)), value, "horizontal size"); }
DC_EXPORT void PictureInPictureSetPictureInPicture(PictureInPictureInterface* self, uint32_t value) { ModelLock lock; set(of(self), pictureInPicture(of(self)), value, "mode"); }
DC_EXPORT void PictureInPictureSetPositionPreset(PictureInPictureInterface* self, uint32_t value) { ModelLock lock; set(of(self), positionPreset(of(self)), value, "position preset"); }
DC_EXPORT void PictureInPictureSetVerticalPosition(PictureInPictureInterface* self, uint32_t value) { ModelLock lock; set(of(self), verticalPosition(of(self)), value, "vertical position"); }
DC_EXPORT void PictureInPictureSetInputSignal(PictureInPictureInterface* self, uint32_t value) { ModelLock lock; set(of(self), inputSignal(of(self)), value, "input"); }
DC_EXPORT void PictureInPictureSetBrightness(PictureInPictureInterface* self, uint32_t value) { ModelLock lock; set(of(self), brightness(of(self)), value, "brightness"); }
DC_EXPORT void PictureInPictureSetContrast(PictureInPictureInterface* self, uint32_t value) { ModelLock lock; set(of(self), contrast(of(self)), value, "contrast"); }
DC_EXPORT void PictureInPictureSetGamma(PictureInPictureInterface* self, uint32_t value) { ModelLock lock; set(of(self), gamma(of(self)), value, "gamma"); }
DC_EXPORT void PictureInPictureSetGammaCorrection(PictureInPictureInterface* self, uint32_t value) { ModelLock lock; set(of(self), gammaCorrection(of(self)), value, "gamma correction"); }

DC_EXPORT void PictureInPictureGetBorderWidthRange(PictureInPictureInterface* self, int32_t* min, int32_t* max) { ModelLock lock; borderWidth(of(self)).range(min, max); }
DC_EXPORT void PictureInPictureGetHorizontalPositionRange(PictureInPictureInterface* self, int32_t* min, int32_t* max) { ModelLock lock; horizontalPosition(of(self)).range(min, max); }
DC_EXPORT void PictureInPictureGetVerticalPositionRange(PictureInPictureInterface* self, int32_t* min, int32_t* max) { ModelLock lock; verticalPosition(of(self)).range(min, max); }
DC_EXPORT void PictureInPictureGetHorizontalSizeRange(PictureInPictureInterface* self, int32_t* min, int32_t* max) { ModelLock lock; horizontalSize(of(self)).range(min, max); }
DC_EXPORT void PictureInPictureGetBrightnessRange(PictureInPictureInterface* self, int32_t* min, int32_t* max) { ModelLock lock; brightness(of(self)).range(min, max); }
DC_EXPORT void PictureInPictureGetContrastRange(PictureInPictureInterface* self, int32_t* min, int32_t* max) { ModelLock lock; contrast(of(self)).range(min, max); }
DC_EXPORT void PictureInPictureGetGammaRange(PictureInPictureInterface* self, int32_t* min, int32_t* max) { ModelLock lock; gamma(of(self)).range(min, max); }
DC_EXPORT void PictureInPictureGetGammaCorrectionRange(PictureInPictureInterface* self, int32_t* min, int32_t* max) { ModelLock lock; gammaCorrection(of(self)).range(min, max); }

// ---- Swap and signal -----------------------------------------------------------------------

// The main picture takes the inset's input and the inset the main picture's.
DC_EXPORT void PictureInPictureSwap(PictureInPictureInterface* self)
{
    ModelLock lock;
    SimProjector* projector = of(self);
    int32_t main = mainInput(projector).live;
    ControlSetInputSignal(&projector->control, (uint32_t)inputSignal(projector).live);
    set(projector, inputSignal(projector), (uint32_t)main, "input");
}

// The inset shows a signal while the projector is on, the inset is shown (mode 1 or 2) and a
// source is connected to its input.
DC_EXPORT BufferHandle* PictureInPictureGetSignalStatus(PictureInPictureInterface* self, BufferHandle* status)
{
    ModelLock lock;
    SimProjector* projector = of(self);
    bool shown = pictureInPicture(projector).live != 0 && sourceConnected(inputSignal(projector).live);
    return put(status, (projector->power() == POWER_ON && shown) ? panelType(projector).signalOk : "No Signal");
}

// ---- Bulk reads: live values ---------------------------------------------------------------

DC_EXPORT bool PictureInPictureGetSettings(PictureInPictureInterface* self, int32_t* pictureInPictureValue, int32_t* inputSignalValue,
    int32_t* positionPresetValue, int32_t* brightnessValue, int32_t* contrastValue, int32_t* gammaValue, int32_t* borderWidthValue,
    int32_t* horizontalSizeValue, int32_t* horizontalPositionValue, int32_t* verticalPositionValue)
{
    ModelLock lock;
    SimProjector* projector = of(self);
    *pictureInPictureValue = pictureInPicture(projector).live;
    *inputSignalValue = inputSignal(projector).live;
    *positionPresetValue = positionPreset(projector).live;
    *brightnessValue = brightness(projector).live;
    *contrastValue = contrast(projector).live;
    *gammaValue = gamma(projector).live;
    *borderWidthValue = borderWidth(projector).live;
    *horizontalSizeValue = horizontalSize(projector).live;
    *horizontalPositionValue = horizontalPosition(projector).live;
    *verticalPositionValue = verticalPosition(projector).live;
    return true;
}

DC_EXPORT bool PictureInPictureGetSettingsRange(PictureInPictureInterface* self, int32_t* minBrightness, int32_t* maxBrightness,
    int32_t* minContrast, int32_t* maxContrast, int32_t* minGamma, int32_t* maxGamma, int32_t* minBorderWidth,
    int32_t* maxBorderWidth, int32_t* minHorizontalSize, int32_t* maxHorizontalSize, int32_t* minHorizontalPosition,
    int32_t* maxHorizontalPosition, int32_t* minVerticalPosition, int32_t* maxVerticalPosition)
{
    ModelLock lock;
    SimProjector* projector = of(self);
    brightness(projector).range(minBrightness, maxBrightness);
    contrast(projector).range(minContrast, maxContrast);
    gamma(projector).range(minGamma, maxGamma);
    borderWidth(projector).range(minBorderWidth, maxBorderWidth);
    horizontalSize(projector).range(minHorizontalSize, maxHorizontalSize);
    horizontalPosition(projector).range(minHorizontalPosition, maxHorizontalPosition);
    verticalPosition(projector).range(minVerticalPosition, maxVerticalPosition);
    return true;
}
