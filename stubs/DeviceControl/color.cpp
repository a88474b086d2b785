/*
 * Stands in for a projector's colour interface in the native device SDK: the colour spaces of the
 * simulated projectors with their chromaticities and saturation values, the colour temperature and
 * colour enable, and the recalculation of either from the other. See DeviceControl.h.
 *
 * A projector has eight colour spaces, numbered as the program's colour adjustment choices:
 * 0 Max Drives (the projector's own primaries), 1 Color Temperature, 2 SD Video, 3 HD Video and
 * 4 to 7 User 1 to User 4. Each has the X and Y of red, green, blue and white (scaled by 1000) and
 * nine saturation values: how much of each of the projector's primaries goes into each of the
 * space's primaries (1000 is all of it; "green of red" is the projector's green in the space's
 * red). The XY getters, setColorXY, the saturation values and the recalculations work on the
 * selected space, which starts at User 1; spaces 0 to 3 are fixed, so their values do not change.
 * getGamut and setGamut name a space by its number, "0" to "7".
 * By type: HITACHI and WILD have no colour adjustment selection (it reads -1) and work on User 1;
 * TALVATO has no chromaticities (XY range 0 to 0, no gamuts, recalculations fail); only MOBIUS has
 * a colour temperature (3200 to 9300 K, the others 0 to 0).
 */
#include "DeviceControl.h"
#include "gamut.h"

#include <algorithm>
#include <cmath>
#include <cstdlib>

static const int32_t SPACES = 8, FIRST_USER_SPACE = 4;
static const double SCALE = 1000;

typedef double Matrix[3][3];

static bool hasSelection(SimProjector* projector)
{
    return projector->type->code != HITACHI && projector->type->code != WILD;
}

static bool hasChromaticities(SimProjector* projector)
{
    return projector->type->code != TALVATO;
}

static Setting& selection(SimProjector* projector)
{
    return projector->setting("color.selectedColorAdjustment", FIRST_USER_SPACE, 0, SPACES - 1);
}

static int32_t selectedSpace(SimProjector* projector)
{
    return hasSelection(projector) ? selection(projector).live : FIRST_USER_SPACE;
}

// The projector's own primaries and white: its type's, moved a little by its id so that two
// projectors of a type differ.
static Gamut maxDrives(SimProjector* projector)
{
    Gamut gamut;
    switch (projector->type->code)
    {
    case KOMODO: gamut = { { { 0.655, 0.335 }, { 0.285, 0.640 }, { 0.145, 0.055 }, { 0.310, 0.325 } } }; break;
    case MOBIUS: gamut = { { { 0.680, 0.320 }, { 0.265, 0.690 }, { 0.150, 0.060 }, { 0.314, 0.351 } } }; break;
    case WILD: gamut = { { { 0.630, 0.340 }, { 0.310, 0.595 }, { 0.155, 0.070 }, { 0.313, 0.329 } } }; break;
    default: gamut = { { { 0.640, 0.330 }, { 0.300, 0.600 }, { 0.150, 0.060 }, { 0.313, 0.329 } } }; break;
    }
    int k = atoi(projector->id.c_str()) % 4;
    gamut.point[RED].x -= 0.004 * k;
    gamut.point[GREEN].y -= 0.005 * k;
    gamut.point[BLUE].y += 0.003 * k;
    gamut.point[WHITE].x += 0.002 * k;
    return gamut;
}

// A space as the projector starts: SD Video and HD Video have the video standards' primaries and
// white, the others the projector's own.
static Gamut initialSpace(SimProjector* projector, int32_t space)
{
    if (space == 2)
        return { { { 0.630, 0.340 }, { 0.310, 0.595 }, { 0.155, 0.070 }, { 0.3127, 0.3290 } } };
    if (space == 3)
        return { { { 0.640, 0.330 }, { 0.300, 0.600 }, { 0.150, 0.060 }, { 0.3127, 0.3290 } } };
    return maxDrives(projector);
}

static bool invert(const Matrix m, Matrix inverse)
{
    double det = m[0][0] * (m[1][1] * m[2][2] - m[1][2] * m[2][1]) - m[0][1] * (m[1][0] * m[2][2] - m[1][2] * m[2][0])
        + m[0][2] * (m[1][0] * m[2][1] - m[1][1] * m[2][0]);
    if (std::fabs(det) < 1e-12)
        return false;
    for (int r = 0; r < 3; ++r)
        for (int c = 0; c < 3; ++c)
            inverse[r][c] = (m[(c + 1) % 3][(r + 1) % 3] * m[(c + 2) % 3][(r + 2) % 3]
                             - m[(c + 1) % 3][(r + 2) % 3] * m[(c + 2) % 3][(r + 1) % 3]) / det;
    return true;
}

// The matrix taking amounts of a gamut's primaries to CIE XYZ, scaled so that all three at 1 give
// its white at luminance 1; false for a degenerate gamut.
static bool toXyz(const Gamut& gamut, Matrix m)
{
    Matrix primaries, inverse;
    for (int i = 0; i <= WHITE; ++i)
        if (gamut.point[i].y <= 0)
            return false;
    for (int i = 0; i < 3; ++i)
    {
        const Point3D& p = gamut.point[i];
        primaries[0][i] = p.x / p.y;
        primaries[1][i] = 1;
        primaries[2][i] = (1 - p.x - p.y) / p.y;
    }
    if (!invert(primaries, inverse))
        return false;
    const Point3D& w = gamut.point[WHITE];
    double white[3] = { w.x / w.y, 1, (1 - w.x - w.y) / w.y };
    for (int i = 0; i < 3; ++i)
    {
        double amount = inverse[i][0] * white[0] + inverse[i][1] * white[1] + inverse[i][2] * white[2];
        for (int r = 0; r < 3; ++r)
            m[r][i] = primaries[r][i] * amount;
    }
    return true;
}

// The saturation values (cell 3 * space primary + projector primary, scaled by 1000) that give a
// space's chromaticities from the projector's primaries.
static bool saturationsOf(const Gamut& space, const Gamut& projector, double cells[9])
{
    Matrix target, own, inverse;
    if (!toXyz(space, target) || !toXyz(projector, own) || !invert(own, inverse))
        return false;
    for (int j = 0; j < 3; ++j)
        for (int i = 0; i < 3; ++i)
            cells[3 * j + i] = SCALE * (inverse[i][0] * target[0][j] + inverse[i][1] * target[1][j] + inverse[i][2] * target[2][j]);
    return true;
}

// The chromaticities the saturation values give from the projector's primaries; white is all
// three of the space's primaries together.
static bool chromaticitiesOf(const double cells[9], const Gamut& projector, Gamut& space)
{
    Matrix own;
    if (!toXyz(projector, own))
        return false;
    for (int j = 0; j <= WHITE; ++j)
    {
        double xyz[3] = { 0, 0, 0 };
        for (int k = 0; k < 3; ++k)
            if (k == j || j == WHITE)
                for (int r = 0; r < 3; ++r)
                    for (int i = 0; i < 3; ++i)
                        xyz[r] += own[r][i] * cells[3 * k + i] / SCALE;
        double sum = xyz[0] + xyz[1] + xyz[2];
        if (sum <= 0)
            return false;
        space.point[j] = { xyz[0] / sum, xyz[1] / sum, xyz[2] / sum };
    }
    return true;
}

// One XY value of a space; slot as setColorXY numbers them: 0 red X, 1 red Y, 2 green X ... 7 white Y.
static Setting& chromaticity(SimProjector* projector, int32_t space, int slot)
{
    static const char* const NAMES[8] = { "redX", "redY", "greenX", "greenY", "blueX", "blueY", "whiteX", "whiteY" };
    std::string key = "color." + std::to_string(space) + "." + NAMES[slot];
    if (!hasChromaticities(projector))
        return projector->setting(key, 0, 0, 0);
    const Point3D& initial = initialSpace(projector, space).point[slot / 2];
    return projector->setting(key, (int32_t)std::lround(SCALE * ((slot % 2) ? initial.y : initial.x)), 1, 999);
}

static Gamut chromaticities(SimProjector* projector, int32_t space)
{
    Gamut gamut;
    for (int i = 0; i <= WHITE; ++i)
    {
        double x = chromaticity(projector, space, 2 * i).live / SCALE, y = chromaticity(projector, space, 2 * i + 1).live / SCALE;
        gamut.point[i] = { x, y, 1 - x - y };
    }
    return gamut;
}

// Sets a space's XY values to the X and Y of the gamut's points.
static void setChromaticities(SimProjector* projector, int32_t space, const Gamut& gamut)
{
    for (int slot = 0; slot < 8; ++slot)
    {
        const Point3D& point = gamut.point[slot / 2];
        chromaticity(projector, space, slot).set((int32_t)std::lround(SCALE * ((slot % 2) ? point.y : point.x)));
    }
}

// One saturation value of the selected space: cell 3 * space primary + projector primary, so 0 is
// red of red, 1 green of red ... 8 blue of blue. Same-colour values range over 0 to 2000, the
// others over -1000 to 1000.
static Setting& saturation(SimProjector* projector, int cell)
{
    static const char* const NAMES[9] = { "redOfRed", "greenOfRed", "blueOfRed", "redOfGreen", "greenOfGreen",
                                          "blueOfGreen", "redOfBlue", "greenOfBlue", "blueOfBlue" };
    int32_t space = selectedSpace(projector);
    bool same = (cell % 4 == 0);
    double initial[9] = { SCALE, 0, 0, 0, SCALE, 0, 0, 0, SCALE };
    if (hasChromaticities(projector))
        saturationsOf(initialSpace(projector, space), maxDrives(projector), initial);
    int32_t min = same ? 0 : -1000, max = same ? 2000 : 1000;
    return projector->setting("color." + std::to_string(space) + "." + NAMES[cell],
                              std::max(min, std::min(max, (int32_t)std::lround(initial[cell]))), min, max);
}

static bool editable(SimProjector* projector)
{
    return selectedSpace(projector) >= FIRST_USER_SPACE;
}

static void setSaturation(SimProjector* projector, int cell, int32_t value)
{
    if (editable(projector))
        saturation(projector, cell).set(value);
}

// A space named by its number, or -1.
static int32_t spaceNamed(const BufferHandle* name)
{
    std::string digits = text(name);
    return (digits.size() == 1 && digits[0] >= '0' && digits[0] < '0' + SPACES) ? digits[0] - '0' : -1;
}

DC_EXPORT int32_t ColorGetSelectedColorAdjustment(ColorInterface* self, bool toSave)
{
    ModelLock lock;
    if (!hasSelection(of(self)))
        return -1;
    return selection(of(self)).value(toSave);
}

DC_EXPORT void ColorSetSelectedColorAdjustment(ColorInterface* self, int32_t selectedColorAdjustment)
{
    ModelLock lock;
    if (hasSelection(of(self)))
        logLine(of(self)->name + ": colour adjustment " + std::to_string(selection(of(self)).set(selectedColorAdjustment)));
}

#define SATURATION(Name, cell) \
    DC_EXPORT int32_t ColorGet##Name(ColorInterface* self, bool toSave) \
    { \
        ModelLock lock; \
        return saturation(of(self), cell).value(toSave); \
    } \
    DC_EXPORT int32_t ColorGet##Name##Min(ColorInterface* self) { ModelLock lock; return saturation(of(self), cell).min; } \
    DC_EXPORT int32_t ColorGet##Name##Max(ColorInterface* self) { ModelLock lock; return saturation(of(self), cell).max; } \
    DC_EXPORT void ColorSet##Name(ColorInterface* self, int32_t value) { ModelLock lock; setSaturation(of(self), cell, value); }

SATURATION(RedOfRed, 0)
SATURATION(GreenOfRed, 1)
SATURATION(BlueOfRed, 2)
SATURATION(RedOfGreen, 3)
SATURATION(GreenOfGreen, 4)
SATURATION(BlueOfGreen, 5)
SATURATION(RedOfBlue, 6)
SATURATION(GreenOfBlue, 7)
SATURATION(BlueOfBlue, 8)

#define CHROMATICITY(Name, slot) \
    DC_EXPORT uint32_t ColorGet##Name(ColorInterface* self, bool toSave) \
    { \
        ModelLock lock; \
        return (uint32_t)chromaticity(of(self), selectedSpace(of(self)), slot).value(toSave); \
    }

CHROMATICITY(RedX, 0)
CHROMATICITY(RedY, 1)
CHROMATICITY(GreenX, 2)
CHROMATICITY(GreenY, 3)
CHROMATICITY(BlueX, 4)
CHROMATICITY(BlueY, 5)
CHROMATICITY(WhiteX, 6)
CHROMATICITY(WhiteY, 7)

// Sets every value whose entry in colorParam is 1 (entries in setColorXY's slot order) to colorSetting.
DC_EXPORT void ColorSetColorXY(ColorInterface* self, const int32_t* colorParam, int32_t count, int32_t colorSetting)
{
    ModelLock lock;
    if (!editable(of(self)))
        return;
    for (int32_t slot = 0; slot < count && slot < 8; ++slot)
        if (colorParam[slot] == 1)
            chromaticity(of(self), selectedSpace(of(self)), slot).set(colorSetting);
}

DC_EXPORT uint32_t ColorGetColorXYMin(ColorInterface* self) { ModelLock lock; return (uint32_t)chromaticity(of(self), 0, 0).min; }
DC_EXPORT uint32_t ColorGetColorXYMax(ColorInterface* self) { ModelLock lock; return (uint32_t)chromaticity(of(self), 0, 0).max; }

static Setting& colorTemperature(SimProjector* projector)
{
    bool has = (projector->type->code == MOBIUS);
    return projector->setting("color.colorTemperature", has ? 6500 : 0, has ? 3200 : 0, has ? 9300 : 0);
}

DC_EXPORT uint32_t ColorGetColorTemperature(ColorInterface* self, bool toSave)
{
    ModelLock lock;
    return (uint32_t)colorTemperature(of(self)).value(toSave);
}

DC_EXPORT void ColorSetColorTemperature(ColorInterface* self, uint32_t kelvin)
{
    ModelLock lock;
    colorTemperature(of(self)).set((int32_t)std::min<uint32_t>(kelvin, INT32_MAX));
}

DC_EXPORT void ColorGetColorTemperatureRange(ColorInterface* self, uint32_t* min, uint32_t* max)
{
    ModelLock lock;
    *min = (uint32_t)colorTemperature(of(self)).min;
    *max = (uint32_t)colorTemperature(of(self)).max;
}

// Which colour the projector shows: 1 red, 2 green, 3 blue, 7 white (all of them).
static Setting& colorEnable(SimProjector* projector)
{
    return projector->setting("color.colorEnable", 7, 0, 7);
}

DC_EXPORT uint32_t ColorGetColorEnable(ColorInterface* self) { ModelLock lock; return (uint32_t)colorEnable(of(self)).live; }

DC_EXPORT void ColorSetColorEnable(ColorInterface* self, uint32_t enableColor)
{
    ModelLock lock;
    colorEnable(of(self)).set((int32_t)std::min<uint32_t>(enableColor, INT32_MAX));
}

// The selected space's XY from its saturation values.
DC_EXPORT bool ColorRecalcColorXY(ColorInterface* self)
{
    ModelLock lock;
    SimProjector* projector = of(self);
    double cells[9];
    Gamut space;
    if (!editable(projector) || !hasChromaticities(projector))
        return false;
    for (int cell = 0; cell < 9; ++cell)
        cells[cell] = saturation(projector, cell).live;
    if (!chromaticitiesOf(cells, maxDrives(projector), space))
        return false;
    setChromaticities(projector, selectedSpace(projector), space);
    return true;
}

// The selected space's saturation values from its XY.
DC_EXPORT bool ColorRecalcColorSat(ColorInterface* self)
{
    ModelLock lock;
    SimProjector* projector = of(self);
    double cells[9];
    if (!editable(projector) || !hasChromaticities(projector)
        || !saturationsOf(chromaticities(projector, selectedSpace(projector)), maxDrives(projector), cells))
        return false;
    for (int cell = 0; cell < 9; ++cell)
        saturation(projector, cell).set((int32_t)std::lround(cells[cell]));
    return true;
}

// Fills gamut with the space named by index; null for no such space or a projector without
// chromaticities.
DC_EXPORT Gamut* ColorGetGamut(ColorInterface* self, BufferHandle* index, Gamut* gamut)
{
    ModelLock lock;
    int32_t space = spaceNamed(index);
    if (space < 0 || !hasChromaticities(of(self)))
        return nullptr;
    *gamut = chromaticities(of(self), space);
    return gamut;
}

// Sets a user space (4 to 7) to the gamut's X and Y.
DC_EXPORT void ColorSetGamut(ColorInterface* self, BufferHandle* index, Gamut* gamut)
{
    ModelLock lock;
    int32_t space = spaceNamed(index);
    if (space < FIRST_USER_SPACE || !hasChromaticities(of(self)))
        return;
    setChromaticities(of(self), space, *gamut);
    logLine(of(self)->name + ": gamut " + std::to_string(space));
}
