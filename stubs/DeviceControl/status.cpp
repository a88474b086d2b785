/*
 * Stands in for a projector's status interface in the native device SDK: the lamp counter and
 * hours, projector hours, temperatures, software and model, the signal's resolution, sample rate
 * and sync, the lamp driver and the error status of the simulated projectors. See DeviceControl.h.
 */
#include "DeviceControl.h"

#include <algorithm>

// The temperature sensors, in degrees Celsius when the projector runs; off, each reads the room.
enum Sensor
{
    IMAGE_PROCESSOR, PANEL_DRIVER, BACKPLANE, POST_PROCESSING, TWIST_FPGA, LAMP_INTAKE, LAMP_EXHAUST,
    DMD_HEATSINK, LIGHT_ENGINE_EXHAUST, PROJECTOR_EXHAUST, LAMP_1, LAMP_2
};
static const struct { const char* name; int32_t running; } SENSORS[] = {
    { "Image Processor", 41 }, { "Panel Driver", 39 }, { "Backplane", 36 }, { "Post Processing", 40 },
    { "Twist FPGA", 43 }, { "Lamp Intake", 31 }, { "Lamp Exhaust", 44 }, { "DMD Heatsink", 38 },
    { "Light Engine Exhaust", 37 }, { "Projector Exhaust", 35 }, { "Lamp 1", 42 }, { "Lamp 2", 42 } };
const int32_t ROOM_TEMPERATURE = 24;
// As Constants.TEMPERATURE_CRITICAL_LIMIT.
const int32_t CRITICAL_TEMPERATURE = 50;
// As Constants.LAMP_HOURS_WARNING_LIMIT, in percent of the lamp's life.
const int32_t LAMP_WARNING_PERCENT = 90;

// Komodo and Mobius projectors have every sensor and two lamps; the others fewer, and one lamp.
static std::vector<Sensor> sensors(SimProjector* projector)
{
    switch (projector->type->code)
    {
        case KOMODO:
        case MOBIUS:
            return { IMAGE_PROCESSOR, PANEL_DRIVER, BACKPLANE, POST_PROCESSING, TWIST_FPGA, LAMP_INTAKE, LAMP_EXHAUST,
                     DMD_HEATSINK, LIGHT_ENGINE_EXHAUST, PROJECTOR_EXHAUST, LAMP_1, LAMP_2 };
        case TALVATO:
            return { LAMP_INTAKE, LAMP_EXHAUST, DMD_HEATSINK, LIGHT_ENGINE_EXHAUST, PROJECTOR_EXHAUST, LAMP_1 };
        case HITACHI:
            return { LAMP_INTAKE, LAMP_EXHAUST, PROJECTOR_EXHAUST, LAMP_1 };
        default:
            return { LAMP_INTAKE, LAMP_EXHAUST, DMD_HEATSINK, PROJECTOR_EXHAUST, LAMP_1 };
    }
}

static int32_t number(SimProjector* projector)
{
    return atoi(projector->id.c_str());
}

// The hours of lamp 1 or 2, as the lamp interface reports them.
static int32_t lampHours(SimProjector* projector, int32_t lamp)
{
    return LampGetHoursOfUseOfLamp(&projector->lamp, lamp, false);
}

// A sensor's reading: the room while off, its running temperature while on, half way between
// while the power changes; -1 for a sensor the projector lacks.
static int32_t temperature(SimProjector* projector, Sensor sensor)
{
    std::vector<Sensor> present = sensors(projector);
    if (std::find(present.begin(), present.end(), sensor) == present.end())
        return -1;
    switch (projector->power())
    {
        case POWER_ON: return SENSORS[sensor].running;
        case POWER_OFF: return ROOM_TEMPERATURE;
        default: return (ROOM_TEMPERATURE + SENSORS[sensor].running) / 2;
    }
}

// Per input (as control.cpp numbers them): the sample rate and sync type of the source there.
static const char* SAMPLE_RATES[] = { "162.0 MHz", "165.0 MHz", "74.25 MHz", "13.5 MHz", "148.5 MHz", "" };
static const char* SYNC_TYPES[] = { "Separate H/V", "Digital", "Sync on Green", "Composite", "Embedded", "" };

static int32_t input(SimProjector* projector)
{
    return ControlGetInputSignal(&projector->control, false);
}

DC_EXPORT int32_t StatusGetLampCounter(StatusInterface* self)
{
    ModelLock lock;
    return number(of(self));
}

// Writes the hours of each lamp, at most capacity, and returns the number of lamps.
DC_EXPORT int32_t StatusGetLampHours(StatusInterface* self, int32_t* hours, int32_t capacity)
{
    ModelLock lock;
    int32_t lamps = lampCount(of(self));
    for (int32_t lamp = 1; lamp <= lamps && lamp <= capacity; ++lamp)
        hours[lamp - 1] = lampHours(of(self), lamp);
    return lamps;
}

DC_EXPORT int32_t StatusGetProjectorHours(StatusInterface* self)
{
    ModelLock lock;
    return lampHours(of(self), 1) + 250 * number(of(self)) + 1000;
}

DC_EXPORT int32_t StatusGetImageProcessorTemperature(StatusInterface* self)
{
    ModelLock lock;
    return temperature(of(self), IMAGE_PROCESSOR);
}

DC_EXPORT int32_t StatusGetPanelDriverTemperature(StatusInterface* self)
{
    ModelLock lock;
    return temperature(of(self), PANEL_DRIVER);
}

DC_EXPORT int32_t StatusGetBackplaneTemperature(StatusInterface* self)
{
    ModelLock lock;
    return temperature(of(self), BACKPLANE);
}

DC_EXPORT int32_t StatusGetPostProcessingTemperature(StatusInterface* self)
{
    ModelLock lock;
    return temperature(of(self), POST_PROCESSING);
}

DC_EXPORT int32_t StatusGetTwistFPGATemperature(StatusInterface* self)
{
    ModelLock lock;
    return temperature(of(self), TWIST_FPGA);
}

DC_EXPORT int32_t StatusGetLampIntakeTemperature(StatusInterface* self)
{
    ModelLock lock;
    return temperature(of(self), LAMP_INTAKE);
}

DC_EXPORT int32_t StatusGetLampExhaustTemperature(StatusInterface* self)
{
    ModelLock lock;
    return temperature(of(self), LAMP_EXHAUST);
}

DC_EXPORT int32_t StatusGetDMDHeatsinkTemperature(StatusInterface* self)
{
    ModelLock lock;
    return temperature(of(self), DMD_HEATSINK);
}

// The names of the projector's sensors, one a line, and their readings, at most capacity.
DC_EXPORT bool StatusGetAllTemperatures(StatusInterface* self, BufferHandle* names, int32_t* temperatures, int32_t capacity)
{
    ModelLock lock;
    std::vector<std::string> lines;
    for (Sensor sensor : sensors(of(self)))
    {
        if ((int32_t)lines.size() == capacity)
            break;
        temperatures[lines.size()] = temperature(of(self), sensor);
        lines.push_back(SENSORS[sensor].name);
    }
    put(names, joinLines(lines));
    return true;
}

DC_EXPORT BufferHandle* StatusGetSoftware(StatusInterface* self, BufferHandle* software)
{
    ModelLock lock;
    return put(software, of(self)->version);
}

DC_EXPORT BufferHandle* StatusGetModel(StatusInterface* self, BufferHandle* model)
{
    ModelLock lock;
    return put(model, of(self)->model);
}

// The panel's resolution, horizontal and vertical.
DC_EXPORT void StatusGetNativeResolution(StatusInterface* self, int32_t* horizontal, int32_t* vertical)
{
    ModelLock lock;
    switch (of(self)->type->code)
    {
        case KOMODO: *horizontal = 2048; *vertical = 1080; break;
        case MOBIUS: *horizontal = 1920; *vertical = 1200; break;
        case TALVATO: *horizontal = 1400; *vertical = 1050; break;
        case HITACHI: *horizontal = 1024; *vertical = 768; break;
        default: *horizontal = 1920; *vertical = 1080; break;
    }
}

// Empty while no source shows.
DC_EXPORT BufferHandle* StatusGetSampleRate(StatusInterface* self, BufferHandle* rate)
{
    ModelLock lock;
    return put(rate, signalShown(of(self)) ? SAMPLE_RATES[input(of(self)) - 1] : "");
}

DC_EXPORT BufferHandle* StatusGetSyncType(StatusInterface* self, BufferHandle* type)
{
    ModelLock lock;
    return put(type, signalShown(of(self)) ? SYNC_TYPES[input(of(self)) - 1] : "");
}

DC_EXPORT BufferHandle* StatusGetSync(StatusInterface* self, BufferHandle* sync)
{
    ModelLock lock;
    return put(sync, signalShown(of(self)) ? "Locked" : "No Sync");
}

DC_EXPORT BufferHandle* StatusGetLampDriver(StatusInterface* self, BufferHandle* driver)
{
    ModelLock lock;
    return put(driver, of(self)->type->label + " Ballast " + std::to_string(lampCount(of(self))) + "x450W");
}

// 1 while a lamp is at or above the critical temperature, else 0.
DC_EXPORT int32_t StatusGetLampOvertempIndicator(StatusInterface* self)
{
    ModelLock lock;
    for (Sensor lamp : { LAMP_1, LAMP_2 })
        if (temperature(of(self), lamp) >= CRITICAL_TEMPERATURE)
            return 1;
    return 0;
}

// The worse of a lamp past its life (error) and a lamp near its end (warning). level takes
// StatusInterfaceWrap.ErrorStatusEnum: 0 none, 1 warning, 2 error.
DC_EXPORT BufferHandle* StatusGetErrorStatus(StatusInterface* self, BufferHandle* status, int32_t* level)
{
    ModelLock lock;
    std::string text = "No errors";
    *level = 0;
    int32_t life = lampLife(of(self));
    for (int32_t lamp = 1; lamp <= lampCount(of(self)); ++lamp)
    {
        int32_t hours = lampHours(of(self), lamp);
        std::string name = "Lamp " + std::to_string(lamp);
        if (hours >= life)
        {
            text = name + " is past its life of " + std::to_string(life) + " hours";
            *level = 2;
        }
        else if (hours * 100 >= life * LAMP_WARNING_PERCENT && *level == 0)
        {
            text = name + " is near the end of its life: " + std::to_string(hours) + " hours";
            *level = 1;
        }
    }
    return put(status, text);
}
