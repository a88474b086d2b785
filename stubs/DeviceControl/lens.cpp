/*
 * Stands in for a projector's lens interface in the native device SDK: focus, zoom and horizontal
 * and vertical offset of the simulated projectors. Mobius and Wild lenses take positions; the
 * other projectors' lens motors take the commands Data.Lens sends (Constants.LENS_INCREASE or
 * LENS_LEFT starts a motor up, LENS_DECREASE or LENS_RIGHT down, anything else stops it), and a
 * running motor moves its position until stopped or at the end of its range. See DeviceControl.h.
 */
#include "DeviceControl.h"

#include <algorithm>

enum Axis { FOCUS, ZOOM, HORIZONTAL_OFFSET, VERTICAL_OFFSET };
static const struct { const char* key; int32_t initial, min, max; } AXES[] = {
    { "lens.focus", 0, -1000, 1000 }, { "lens.zoom", 0, -1000, 1000 },
    { "lens.horizontalOffset", 500, 0, 1000 }, { "lens.verticalOffset", 500, 0, 1000 } };

// Constants.LENS_INCREASE and LENS_LEFT, LENS_DECREASE and LENS_RIGHT.
const int32_t LENS_UP = 2, LENS_DOWN = 3;
// A motor moves its position one step per this many milliseconds.
const int32_t LENS_STEP_MS = 5;

// A lens motor: running up (1), down (-1) or stopped (0), and the time its position was last moved.
struct Motor
{
    int32_t direction;
    std::chrono::steady_clock::time_point moved;
};

static std::map<std::pair<SimProjector*, Axis>, Motor> motors;

static bool motorised(SimProjector* projector)
{
    return projector->type->code != MOBIUS && projector->type->code != WILD;
}

// Focus and zoom on every projector; offsets on Komodo and Mobius, the vertical one on Talvato
// and Wild too.
static bool enabled(SimProjector* projector, Axis axis)
{
    int code = projector->type->code;
    if (axis == HORIZONTAL_OFFSET)
        return code == KOMODO || code == MOBIUS;
    if (axis == VERTICAL_OFFSET)
        return code == KOMODO || code == MOBIUS || code == TALVATO || code == WILD;
    return true;
}

// The axis's position, moved first by the steps its running motor made since it last moved.
static Setting& position(SimProjector* projector, Axis axis)
{
    Setting& setting = projector->setting(AXES[axis].key, AXES[axis].initial, AXES[axis].min, AXES[axis].max);
    auto found = motors.find({ projector, axis });
    if (found != motors.end() && found->second.direction != 0)
    {
        Motor& motor = found->second;
        auto now = std::chrono::steady_clock::now();
        int64_t steps = std::chrono::duration_cast<std::chrono::milliseconds>(now - motor.moved).count() / LENS_STEP_MS;
        motor.moved += std::chrono::milliseconds(steps * LENS_STEP_MS);
        setting.set((int32_t)std::max<int64_t>(INT32_MIN, std::min<int64_t>(INT32_MAX, setting.live + motor.direction * steps)));
    }
    return setting;
}

// A position, or on a motorised lens a motor command; an axis the projector cannot move ignores it.
static void move(SimProjector* projector, Axis axis, int32_t value)
{
    if (!enabled(projector, axis))
        return;
    Setting& setting = position(projector, axis);
    if (!motorised(projector))
    {
        setting.set(value);
        logLine(projector->name + ": " + AXES[axis].key + " " + std::to_string(setting.live));
        return;
    }
    int32_t direction = (value == LENS_UP) ? 1 : (value == LENS_DOWN) ? -1 : 0;
    motors[{ projector, axis }] = Motor{ direction, std::chrono::steady_clock::now() };
    logLine(projector->name + ": " + AXES[axis].key + (direction == 0 ? " stop at " + std::to_string(setting.live)
                                                       : (direction > 0 ? " up" : " down")));
}

static void range(Axis axis, int32_t* min, int32_t* max)
{
    *min = AXES[axis].min;
    *max = AXES[axis].max;
}

DC_EXPORT void LensSetFocus(LensInterface* self, int32_t focus)
{
    ModelLock lock;
    move(of(self), FOCUS, focus);
}

DC_EXPORT int32_t LensGetFocus(LensInterface* self)
{
    ModelLock lock;
    return position(of(self), FOCUS).live;
}

DC_EXPORT void LensGetFocusRange(LensInterface* self, int32_t* min, int32_t* max)
{
    range(FOCUS, min, max);
}

DC_EXPORT bool LensIsFocusEnabled(LensInterface* self)
{
    ModelLock lock;
    return enabled(of(self), FOCUS);
}

DC_EXPORT void LensSetZoom(LensInterface* self, int32_t zoom)
{
    ModelLock lock;
    move(of(self), ZOOM, zoom);
}

DC_EXPORT int32_t LensGetZoom(LensInterface* self)
{
    ModelLock lock;
    return position(of(self), ZOOM).live;
}

DC_EXPORT void LensGetZoomRange(LensInterface* self, int32_t* min, int32_t* max)
{
    range(ZOOM, min, max);
}

DC_EXPORT bool LensIsZoomEnabled(LensInterface* self)
{
    ModelLock lock;
    return enabled(of(self), ZOOM);
}

DC_EXPORT int32_t LensGetHorizontalOffset(LensInterface* self)
{
    ModelLock lock;
    return position(of(self), HORIZONTAL_OFFSET).live;
}

// The wrapper passes the offset as unsigned; a negative one comes back as itself here.
DC_EXPORT void LensSetHorizontalOffset(LensInterface* self, uint32_t horizontalOffset)
{
    ModelLock lock;
    move(of(self), HORIZONTAL_OFFSET, (int32_t)horizontalOffset);
}

DC_EXPORT void LensGetHorizontalOffsetRange(LensInterface* self, int32_t* min, int32_t* max)
{
    range(HORIZONTAL_OFFSET, min, max);
}

DC_EXPORT bool LensIsHorizontalOffsetEnabled(LensInterface* self)
{
    ModelLock lock;
    return enabled(of(self), HORIZONTAL_OFFSET);
}

DC_EXPORT int32_t LensGetVerticalOffset(LensInterface* self)
{
    ModelLock lock;
    return position(of(self), VERTICAL_OFFSET).live;
}

DC_EXPORT void LensSetVerticalOffset(LensInterface* self, uint32_t verticalOffset)
{
    ModelLock lock;
    move(of(self), VERTICAL_OFFSET, (int32_t)verticalOffset);
}

DC_EXPORT void LensGetVerticalOffsetRange(LensInterface* self, int32_t* min, int32_t* max)
{
    range(VERTICAL_OFFSET, min, max);
}

DC_EXPORT bool LensIsVerticalOffsetEnabled(LensInterface* self)
{
    ModelLock lock;
    return enabled(of(self), VERTICAL_OFFSET);
}
