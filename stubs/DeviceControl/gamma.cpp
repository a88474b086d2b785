/*
 * Stands in for a projector's gamma interface in the native device SDK: the gamma curve type
 * (0 Standard, 1 2.22, 2 Custom, as the program's image tab lists them), the gamma and the gamma
 * correction of the simulated projectors, both in hundredths (222 for 2.22). See DeviceControl.h.
 */
#include "DeviceControl.h"

static Setting& type(SimProjector* projector)
{
    return projector->setting("gamma.type", 0, 0, 2);
}

static Setting& gamma(SimProjector* projector)
{
    return projector->setting("gamma.gamma", 222, 100, 300);
}

static Setting& gammaCorrection(SimProjector* projector)
{
    return projector->setting("gamma.gammaCorrection", 222, 100, 300);
}

DC_EXPORT int32_t GammaGetType(GammaInterface* self)
{
    ModelLock lock;
    return type(of(self)).live;
}

DC_EXPORT void GammaSetType(GammaInterface* self, int32_t curve)
{
    ModelLock lock;
    type(of(self)).set(curve);
    logLine(of(self)->name + ": gamma type " + std::to_string(type(of(self)).live));
}

DC_EXPORT int32_t GammaGetGamma(GammaInterface* self)
{
    ModelLock lock;
    return gamma(of(self)).live;
}

DC_EXPORT void GammaSetGamma(GammaInterface* self, int32_t value)
{
    ModelLock lock;
    gamma(of(self)).set(value);
    logLine(of(self)->name + ": gamma " + std::to_string(gamma(of(self)).live));
}

DC_EXPORT int32_t GammaGetGammaCorrection(GammaInterface* self)
{
    ModelLock lock;
    return gammaCorrection(of(self)).live;
}

DC_EXPORT void GammaSetGammaCorrection(GammaInterface* self, int32_t value)
{
    ModelLock lock;
    gammaCorrection(of(self)).set(value);
    logLine(of(self)->name + ": gamma correction " + std::to_string(gammaCorrection(of(self)).live));
}

DC_EXPORT void GammaGetGammaCorrectionRange(GammaInterface* self, int32_t* min, int32_t* max)
{
    ModelLock lock;
    gammaCorrection(of(self)).range(min, max);
}
