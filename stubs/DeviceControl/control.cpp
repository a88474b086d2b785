/*
 * Stands in for a projector's control interface in the native device SDK: power, shutter, input
 * signal and auto setup of the simulated projectors. See DeviceControl.h.
 */
#include "DeviceControl.h"

// Inputs 1 to 4, numbered as Constants.INPUT_SIGNAL_BNC to INPUT_SIGNAL_SVID.
static const std::vector<std::string> INPUT_SIGNALS = { "BNC", "DVI", "Component", "S-Video" };

static Setting& shutter(SimProjector* projector)
{
    return projector->setting("control.shutter", 0, 0, 1);
}

static Setting& inputSignal(SimProjector* projector)
{
    return projector->setting("control.inputSignal", 1, 1, (int32_t)INPUT_SIGNALS.size());
}

// Auto setups run so far.
static Setting& autoSetups(SimProjector* projector)
{
    return projector->setting("control.autoSetups", 0, 0, INT32_MAX);
}

DC_EXPORT void ControlSetPower(ControlInterface* self, uint32_t power)
{
    ModelLock lock;
    of(self)->setPower(power != POWER_OFF);
}

DC_EXPORT void ControlSetShutter(ControlInterface* self, uint32_t value)
{
    ModelLock lock;
    shutter(of(self)).set((int32_t)value);
    logLine(of(self)->name + ": shutter " + std::to_string(value));
}

DC_EXPORT void ControlSetInputSignal(ControlInterface* self, uint32_t value)
{
    ModelLock lock;
    inputSignal(of(self)).set((int32_t)value);
    logLine(of(self)->name + ": input " + std::to_string(value));
}

// Runs only while the projector is on.
DC_EXPORT bool ControlRequestAutoSetup(ControlInterface* self)
{
    ModelLock lock;
    if (of(self)->power() != POWER_ON)
        return false;
    Setting& count = autoSetups(of(self));
    count.set(count.live + 1);
    logLine(of(self)->name + ": auto setup");
    return true;
}
