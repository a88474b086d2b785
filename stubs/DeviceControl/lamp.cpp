/*
 * Stands in for a projector's lamp interface in the native device SDK: lamp mode, power,
 * intensity, aperture and dynamic iris, conditioning, lamp module, warning messages, solid light
 * size, the hours of use of each lamp and the lamp history of the simulated projectors, with the
 * number of lamps, ranges and enabled flags by projector type. See DeviceControl.h.
 */
#include "DeviceControl.h"

// What a type's lamp interface offers.
struct LampType
{
    int32_t lamps;
    int32_t lampPowerMin, lampPowerMax;
    bool lampPower, intensity, aperture, dynamicIris;
    // The hours a lamp is rated for.
    int32_t lampLife;
};

// By type code, KOMODO to WILD.
static const LampType LAMP_TYPES[] = {
    // lamps, lamp power range, lamp power, intensity, aperture, dynamic iris, lamp life
    { 2, 300, 400, true, true, true, false, 2000 },
    { 2, 250, 350, true, true, true, true, 2000 },
    { 1, 300, 400, true, true, false, false, 2500 },
    { 1, 200, 275, true, false, false, false, 3000 },
    { 1, 100, 200, true, true, false, false, 4000 },
};

static const LampType& lampType(SimProjector* projector)
{
    return LAMP_TYPES[projector->type->code - KOMODO];
}

// Lamp modes 0 to 2 are Max Brightness, Intensity and Power; aperture control types Off, Manual
// and Per Channel; dynamic iris modes Off, Manual and Dynamic.
static Setting& lampMode(SimProjector* projector) { return projector->setting("lamp.lampMode", 0, 0, 2); }
static Setting& intensity(SimProjector* projector) { return projector->setting("lamp.intensity", 100, 0, 100); }
static Setting& aperture(SimProjector* projector) { return projector->setting("lamp.aperture", 50, 0, 100); }
static Setting& apertureControlType(SimProjector* projector) { return projector->setting("lamp.apertureControlType", 0, 0, 2); }
static Setting& dynamicIrisMode(SimProjector* projector) { return projector->setting("lamp.dynamicIrisMode", 0, 0, 2); }
// 0 bright rapid, 1 conditioning, 2 supercine, 3 low noise, 4 continue.
static Setting& conditioning(SimProjector* projector) { return projector->setting("lamp.conditioning", 0, 0, 4); }
static Setting& messageEnable(SimProjector* projector) { return projector->setting("lamp.messageEnable", 1, 0, 1); }
static Setting& size(SimProjector* projector) { return projector->setting("lamp.size", 100, 0, 100); }

static Setting& lampPower(SimProjector* projector)
{
    const LampType& type = lampType(projector);
    return projector->setting("lamp.lampPower", type.lampPowerMax, type.lampPowerMin, type.lampPowerMax);
}

int32_t lampLife(SimProjector* projector)
{
    return lampType(projector).lampLife;
}

int32_t lampCount(SimProjector* projector)
{
    return lampType(projector).lamps;
}

// The hours of use of lamp 1 or 2, different on each projector; a lamp the type lacks has none.
// Kept outside the "lamp." settings, so that backups, restores and factory defaults leave them.
static Setting& hoursOfUse(SimProjector* projector, int32_t lamp)
{
    const LampType& type = lampType(projector);
    bool fitted = lamp >= 1 && lamp <= type.lamps;
    int32_t hours = fitted ? (atoi(projector->id.c_str()) * 311 + lamp * 97) % type.lampLife : 0;
    return projector->setting("lampHours.hoursOfUse" + std::to_string(fitted ? lamp : 0), hours, 0, fitted ? INT32_MAX : 0);
}

// A text setting's live and saved value.
struct TextSetting
{
    std::string live, saved;
};

static std::map<std::pair<SimProjector*, std::string>, TextSetting> texts;

static TextSetting& textSetting(SimProjector* projector, const std::string& key)
{
    return texts[std::make_pair(projector, key)];
}

static void set(SimProjector* projector, Setting& setting, int32_t value, const char* name)
{
    logLine(projector->name + ": lamp " + name + " " + std::to_string(setting.set(value)));
}

// ---- Lamp history ----------------------------------------------------------------------------

struct LampHistoryBean
{
    uint32_t block, lampUsed, hours, strikes;
    std::string serialNumber, installTime, uninstallTime;
};

static std::map<SimProjector*, std::vector<LampHistoryBean*>> histories;

// For each of the type's lamps, three lamps replaced before and the one in use, whose hours are
// the lamp's hours of use.
static std::vector<LampHistoryBean*>& history(SimProjector* projector)
{
    std::vector<LampHistoryBean*>& beans = histories[projector];
    const LampType& type = lampType(projector);
    if (beans.empty())
    {
        int32_t seed = atoi(projector->id.c_str());
        for (int32_t lamp = 1; lamp <= type.lamps; ++lamp)
            for (int32_t replaced = 1; replaced <= 4; ++replaced)
            {
                LampHistoryBean* bean = new LampHistoryBean();
                bean->block = lamp;
                bean->lampUsed = (replaced == 4) ? lamp : 0;
                bean->hours = type.lampLife - (seed * 53 + lamp * 29 + replaced * 17) % 400;
                bean->strikes = bean->hours / 4 + replaced;
                bean->serialNumber = "LMP" + projector->id + "-" + std::to_string(lamp) + std::to_string(replaced);
                bean->installTime = std::to_string(2009 + replaced) + "-0" + std::to_string(lamp + seed % 7) + "-15";
                bean->uninstallTime = (replaced == 4) ? "" : std::to_string(2010 + replaced) + "-0" + std::to_string(lamp + seed % 7) + "-15";
                beans.push_back(bean);
            }
    }
    for (LampHistoryBean* bean : beans)
        if (bean->lampUsed != 0)
        {
            bean->hours = hoursOfUse(projector, bean->lampUsed).live;
            bean->strikes = bean->hours / 4 + 4;
        }
    return beans;
}

DC_EXPORT PointerList<LampHistoryBean>* LampGetLampHistory(LampInterface* self, PointerList<LampHistoryBean>* historyBeans)
{
    ModelLock lock;
    std::vector<LampHistoryBean*>& beans = history(of(self));
    historyBeans->first = beans.data();
    historyBeans->last = historyBeans->end = beans.data() + beans.size();
    return historyBeans;
}

// The serial number, install time and uninstall time.
DC_EXPORT BufferHandle* GetLampHistoryText1(LampHistoryBean* self, BufferHandle* text) { ModelLock lock; return put(text, self->serialNumber); }
DC_EXPORT BufferHandle* GetLampHistoryText2(LampHistoryBean* self, BufferHandle* text) { ModelLock lock; return put(text, self->installTime); }
DC_EXPORT BufferHandle* GetLampHistoryText3(LampHistoryBean* self, BufferHandle* text) { ModelLock lock; return put(text, self->uninstallTime); }
// The block (lamp 1 or 2), the lamp in use (0 for a replaced lamp), hours and strikes.
DC_EXPORT uint32_t GetLampHistoryNumber1(LampHistoryBean* self) { ModelLock lock; return self->block; }
DC_EXPORT uint32_t GetLampHistoryNumber2(LampHistoryBean* self) { ModelLock lock; return self->lampUsed; }
DC_EXPORT uint32_t GetLampHistoryNumber3(LampHistoryBean* self) { ModelLock lock; return self->hours; }
DC_EXPORT uint32_t GetLampHistoryNumber4(LampHistoryBean* self) { ModelLock lock; return self->strikes; }

// ---- Settings ------------------------------------------------------------------------------

DC_EXPORT int32_t LampGetLampMode(LampInterface* self, bool toSave) { ModelLock lock; return lampMode(of(self)).value(toSave); }
DC_EXPORT int32_t LampGetLampPower(LampInterface* self, bool toSave) { ModelLock lock; return lampPower(of(self)).value(toSave); }
DC_EXPORT int32_t LampGetIntensity(LampInterface* self, bool toSave) { ModelLock lock; return intensity(of(self)).value(toSave); }
DC_EXPORT int32_t LampGetAperture(LampInterface* self, bool toSave) { ModelLock lock; return aperture(of(self)).value(toSave); }
DC_EXPORT int32_t LampGetConditioning(LampInterface* self, bool toSave) { ModelLock lock; return conditioning(of(self)).value(toSave); }
DC_EXPORT int32_t LampGetMessageEnable(LampInterface* self, bool toSave) { ModelLock lock; return messageEnable(of(self)).value(toSave); }
DC_EXPORT int32_t LampGetSize(LampInterface* self, bool toSave) { ModelLock lock; return size(of(self)).value(toSave); }
DC_EXPORT int32_t LampGetApertureControlType(LampInterface* self) { ModelLock lock; return apertureControlType(of(self)).live; }
DC_EXPORT int32_t LampGetDynamicIrisMode(LampInterface* self) { ModelLock lock; return dynamicIrisMode(of(self)).live; }

DC_EXPORT void LampSetLampMode(LampInterface* self, uint32_t value) { ModelLock lock; set(of(self), lampMode(of(self)), (int32_t)value, "mode"); }
DC_EXPORT void LampSetLampPower(LampInterface* self, uint32_t value) { ModelLock lock; set(of(self), lampPower(of(self)), (int32_t)value, "power"); }
DC_EXPORT void LampSetIntensity(LampInterface* self, uint32_t value) { ModelLock lock; set(of(self), intensity(of(self)), (int32_t)value, "intensity"); }
DC_EXPORT void LampSetAperture(LampInterface* self, uint32_t value) { ModelLock lock; set(of(self), aperture(of(self)), (int32_t)value, "aperture"); }
DC_EXPORT void LampSetConditioning(LampInterface* self, uint32_t value) { ModelLock lock; set(of(self), conditioning(of(self)), (int32_t)value, "conditioning"); }
DC_EXPORT void LampSetMessageEnable(LampInterface* self, uint32_t value) { ModelLock lock; set(of(self), messageEnable(of(self)), (int32_t)value, "message enable"); }
DC_EXPORT void LampSetSize(LampInterface* self, uint32_t value) { ModelLock lock; set(of(self), size(of(self)), (int32_t)value, "size"); }
DC_EXPORT void LampSetApertureControlType(LampInterface* self, int32_t value) { ModelLock lock; set(of(self), apertureControlType(of(self)), value, "aperture control type"); }
DC_EXPORT void LampSetDynamicIrisMode(LampInterface* self, uint32_t value) { ModelLock lock; set(of(self), dynamicIrisMode(of(self)), (int32_t)value, "dynamic iris mode"); }

DC_EXPORT void LampGetLampPowerRange(LampInterface* self, int32_t* min, int32_t* max) { ModelLock lock; lampPower(of(self)).range(min, max); }
DC_EXPORT void LampGetIntensityRange(LampInterface* self, int32_t* min, int32_t* max) { ModelLock lock; intensity(of(self)).range(min, max); }
DC_EXPORT void LampGetApertureRange(LampInterface* self, int32_t* min, int32_t* max) { ModelLock lock; aperture(of(self)).range(min, max); }

// "min ~ max".
DC_EXPORT BufferHandle* LampGetLampPowerRangeText(LampInterface* self, BufferHandle* text)
{
    ModelLock lock;
    Setting& setting = lampPower(of(self));
    return put(text, std::to_string(setting.min) + " ~ " + std::to_string(setting.max));
}

DC_EXPORT int32_t LampGetLampPowerMin(LampInterface* self) { ModelLock lock; return lampPower(of(self)).min; }
DC_EXPORT int32_t LampGetLampPowerMax(LampInterface* self) { ModelLock lock; return lampPower(of(self)).max; }
DC_EXPORT int32_t LampGetIntensityMin(LampInterface* self) { ModelLock lock; return intensity(of(self)).min; }
DC_EXPORT int32_t LampGetIntensityMax(LampInterface* self) { ModelLock lock; return intensity(of(self)).max; }
DC_EXPORT int32_t LampGetApertureMin(LampInterface* self) { ModelLock lock; return aperture(of(self)).min; }
DC_EXPORT int32_t LampGetApertureMax(LampInterface* self) { ModelLock lock; return aperture(of(self)).max; }

DC_EXPORT bool LampIsLampPowerEnabled(LampInterface* self) { ModelLock lock; return lampType(of(self)).lampPower; }
DC_EXPORT bool LampIsIntensityEnabled(LampInterface* self) { ModelLock lock; return lampType(of(self)).intensity; }
DC_EXPORT bool LampIsApertureEnabled(LampInterface* self) { ModelLock lock; return lampType(of(self)).aperture; }
DC_EXPORT bool LampIsDynamicIrisModeEnabled(LampInterface* self) { ModelLock lock; return lampType(of(self)).dynamicIris; }
DC_EXPORT bool LampIsDynamicIrisAvailable(LampInterface* self) { ModelLock lock; return lampType(of(self)).dynamicIris; }

// Steps a motorised aperture by one: 2 (Constants.LAMP_APERTURE_INCREASE) opens it, 3 closes it
// and 0 stops it, which leaves it where it is. A type without an aperture ignores it.
DC_EXPORT void LampAdjustAperture(LampInterface* self, uint32_t direction)
{
    ModelLock lock;
    SimProjector* projector = of(self);
    Setting& setting = aperture(projector);
    if (lampType(projector).aperture && (direction == 2 || direction == 3))
        set(projector, setting, setting.live + ((direction == 2) ? 1 : -1), "aperture");
}

DC_EXPORT BufferHandle* LampGetLOCModule(LampInterface* self, BufferHandle* text, bool toSave)
{
    ModelLock lock;
    TextSetting& setting = textSetting(of(self), "LOCModule");
    return put(text, toSave ? setting.saved : setting.live);
}

DC_EXPORT void LampSetLOCModule(LampInterface* self, BufferHandle* text)
{
    ModelLock lock;
    TextSetting& setting = textSetting(of(self), "LOCModule");
    setting.live = setting.saved = ::text(text);
    logLine(of(self)->name + ": lamp module " + setting.live);
}

DC_EXPORT BufferHandle* LampGetLampChanged(LampInterface* self, BufferHandle* text, bool toSave)
{
    ModelLock lock;
    TextSetting& setting = textSetting(of(self), "lampChanged");
    return put(text, toSave ? setting.saved : setting.live);
}

DC_EXPORT void LampSetLampChanged(LampInterface* self, BufferHandle* text)
{
    ModelLock lock;
    TextSetting& setting = textSetting(of(self), "lampChanged");
    setting.live = setting.saved = ::text(text);
    logLine(of(self)->name + ": lamp changed " + setting.live);
}

// ---- Hours and status ----------------------------------------------------------------------

// The first lamp's hours.
DC_EXPORT int32_t LampGetHoursOfUse(LampInterface* self, bool toSave) { ModelLock lock; return hoursOfUse(of(self), 1).value(toSave); }
DC_EXPORT int32_t LampGetHoursOfUseOfLamp(LampInterface* self, int32_t lamp, bool toSave) { ModelLock lock; return hoursOfUse(of(self), lamp).value(toSave); }

// The hours left before the most used lamp reaches its rated life.
static int32_t lampLimit(SimProjector* projector)
{
    int32_t used = std::max(hoursOfUse(projector, 1).live, hoursOfUse(projector, 2).live);
    return std::max(0, lampType(projector).lampLife - used);
}

DC_EXPORT int32_t LampGetLampLimit(LampInterface* self) { ModelLock lock; return lampLimit(of(self)); }

// 1 while the lamp is lit (the projector on or going on), else 0.
DC_EXPORT int32_t LampGetStatus(LampInterface* self, bool toSave)
{
    ModelLock lock;
    int32_t power = of(self)->power();
    return (power == POWER_ON || power == POWER_TO_ON) ? 1 : 0;
}

// ---- Bulk reads: live values ---------------------------------------------------------------

DC_EXPORT bool LampGetEnabledSettings(LampInterface* self, bool* lampPowerEnabled, bool* intensityEnabled, bool* apertureEnabled,
    bool* irisPositionEnabled, bool* dynamicIrisModeEnabled)
{
    ModelLock lock;
    const LampType& type = lampType(of(self));
    *lampPowerEnabled = type.lampPower;
    *intensityEnabled = type.intensity;
    *apertureEnabled = type.aperture;
    // The iris position is the aperture's.
    *irisPositionEnabled = type.aperture;
    *dynamicIrisModeEnabled = type.dynamicIris;
    return true;
}

DC_EXPORT bool LampGetSettings(LampInterface* self, int32_t* lampModeValue, int32_t* lampPowerMin, int32_t* lampPowerMax,
    int32_t* lampPowerValue, int32_t* intensityMin, int32_t* intensityMax, int32_t* intensityValue, int32_t* apertureMin,
    int32_t* apertureMax, int32_t* apertureValue, int32_t* apertureControlTypeValue, int32_t* dynamicIrisModeValue,
    int32_t* lampLimitValue, uint32_t* conditioningValue, int32_t* messageEnabled, int32_t* lamp1HoursOfUse,
    int32_t* lamp2HoursOfUse, int32_t* sizeValue)
{
    ModelLock lock;
    SimProjector* projector = of(self);
    *lampModeValue = lampMode(projector).live;
    lampPower(projector).range(lampPowerMin, lampPowerMax);
    *lampPowerValue = lampPower(projector).live;
    intensity(projector).range(intensityMin, intensityMax);
    *intensityValue = intensity(projector).live;
    aperture(projector).range(apertureMin, apertureMax);
    *apertureValue = aperture(projector).live;
    *apertureControlTypeValue = apertureControlType(projector).live;
    *dynamicIrisModeValue = dynamicIrisMode(projector).live;
    *lampLimitValue = lampLimit(projector);
    *conditioningValue = (uint32_t)conditioning(projector).live;
    *messageEnabled = messageEnable(projector).live;
    *lamp1HoursOfUse = hoursOfUse(projector, 1).live;
    *lamp2HoursOfUse = hoursOfUse(projector, 2).live;
    *sizeValue = size(projector).live;
    return true;
}
