/*
 * Stands in for a projector's control interface in the native device SDK: power, shutter, input
 * signal with the signal status, auto setup and factory defaults of the simulated projectors. See
 * DeviceControl.h.
 */
#include "DeviceControl.h"

// Inputs 1 to 4, numbered as Constants.INPUT_SIGNAL_BNC to INPUT_SIGNAL_SVID; Mobius and Wild
// projectors add two option slots, 5 and 6.
static const std::vector<std::string> INPUT_SIGNALS = { "BNC", "DVI", "Component", "S-Video", "Option 5", "Option 6" };
// The cards in the option slots: an HD-SDI card in slot 5, slot 6 empty.
static const std::vector<std::string> OPTION_CARDS = { "HD-SDI", "" };
// A source is connected to BNC, DVI and the HD-SDI card.
static const std::vector<bool> SOURCE_CONNECTED = { true, true, false, false, true, false };

// Settings a factory default resets, by key prefix.
static const std::vector<std::string> FACTORY_SETTINGS = { "control.", "testPattern.", "image.", "color.", "gamma.",
                                                           "pictureInPicture.", "lens.", "lamp." };

static bool hasOptionSlots(SimProjector* projector)
{
    return projector->type->code == MOBIUS || projector->type->code == WILD;
}

static int32_t inputCount(SimProjector* projector)
{
    return hasOptionSlots(projector) ? (int32_t)INPUT_SIGNALS.size() : 4;
}

static Setting& shutter(SimProjector* projector)
{
    return projector->setting("control.shutter", 0, 0, 1);
}

static Setting& inputSignal(SimProjector* projector)
{
    return projector->setting("control.inputSignal", 1, 1, inputCount(projector));
}

// Auto setups run so far.
static Setting& autoSetups(SimProjector* projector)
{
    return projector->setting("control.autoSetups", 0, 0, INT32_MAX);
}

// Hitachi projectors have no auto setup.
static bool autoSetupEnabled(SimProjector* projector)
{
    return projector->type->code != HITACHI;
}

Setting& mainInput(SimProjector* projector)
{
    return inputSignal(projector);
}

bool sourceConnected(int32_t input)
{
    return SOURCE_CONNECTED[input - 1];
}

bool signalShown(SimProjector* projector)
{
    return projector->power() == POWER_ON && sourceConnected(inputSignal(projector).live);
}

DC_EXPORT int32_t ControlGetInputSignal(ControlInterface* self, bool toSave)
{
    ModelLock lock;
    return inputSignal(of(self)).value(toSave);
}

DC_EXPORT BufferHandle* ControlGetInputSignalList(ControlInterface* self, BufferHandle* list)
{
    ModelLock lock;
    std::vector<std::string> inputs(INPUT_SIGNALS.begin(), INPUT_SIGNALS.begin() + inputCount(of(self)));
    return put(list, joinLines(inputs));
}

DC_EXPORT void ControlSetInputSignal(ControlInterface* self, uint32_t value)
{
    ModelLock lock;
    inputSignal(of(self)).set((int32_t)value);
    logLine(of(self)->name + ": input " + std::to_string(value));
}

// Constants.MAIN_SOURCE_OK, or MAIN_SOURCE_GOOD from Mobius and Wild projectors, while the
// projector is on and shows a source.
DC_EXPORT BufferHandle* ControlGetSignalStatus(ControlInterface* self, BufferHandle* status)
{
    ModelLock lock;
    if (!signalShown(of(self)))
        return put(status, "No Signal");
    return put(status, hasOptionSlots(of(self)) ? "Good Signal" : "Source OK");
}

// The card in an option slot; other inputs have none.
DC_EXPORT BufferHandle* ControlGetOptionalInputSignalDescription(ControlInterface* self, BufferHandle* description, uint32_t input)
{
    ModelLock lock;
    bool option = hasOptionSlots(of(self)) && input >= 5 && input <= INPUT_SIGNALS.size();
    return put(description, option ? OPTION_CARDS[input - 5] : "");
}

DC_EXPORT int32_t ControlGetShutter(ControlInterface* self, bool toSave)
{
    ModelLock lock;
    return shutter(of(self)).value(toSave);
}

DC_EXPORT void ControlSetShutter(ControlInterface* self, uint32_t value)
{
    ModelLock lock;
    shutter(of(self)).set((int32_t)value);
    logLine(of(self)->name + ": shutter " + std::to_string(value));
}

// The power code; the saved power is where the projector is going: 1 on, 0 off.
DC_EXPORT int32_t ControlGetPower(ControlInterface* self, bool toSave)
{
    ModelLock lock;
    int32_t power = of(self)->power();
    if (toSave)
        return (power == POWER_ON || power == POWER_TO_ON) ? POWER_ON : POWER_OFF;
    return power;
}

DC_EXPORT void ControlSetPower(ControlInterface* self, uint32_t power)
{
    ModelLock lock;
    of(self)->setPower(power != POWER_OFF);
}

DC_EXPORT int32_t ControlGetPowerStatus(ControlInterface* self)
{
    ModelLock lock;
    return of(self)->power();
}

// Runs only while the projector is on and has auto setup.
DC_EXPORT bool ControlRequestAutoSetup(ControlInterface* self)
{
    ModelLock lock;
    if (of(self)->power() != POWER_ON || !autoSetupEnabled(of(self)))
        return false;
    Setting& count = autoSetups(of(self));
    count.set(count.live + 1);
    logLine(of(self)->name + ": auto setup");
    return true;
}

// ControlInterfaceWrap.ToggleSettings: 1 on, 0 off.
DC_EXPORT int32_t ControlIsAutoSetupEnabled(ControlInterface* self)
{
    ModelLock lock;
    return autoSetupEnabled(of(self)) ? 1 : 0;
}

// Any value but 0 puts every setting a user can change back to its factory value.
DC_EXPORT void ControlSetFactoryDefault(ControlInterface* self, uint32_t factoryDefault)
{
    ModelLock lock;
    if (factoryDefault == 0)
        return;
    for (const std::string& prefix : FACTORY_SETTINGS)
        for (auto& setting : of(self)->settingsUnder(prefix))
            of(self)->forgetSetting(setting.first);
    logLine(of(self)->name + ": factory defaults");
}
