/*
 * Stands in for a projector's test pattern interface in the native device SDK: the internal test
 * patterns of the simulated projectors, the point test pattern and the user test pattern (a grid
 * and lines drawn on it). See DeviceControl.h.
 */
#include "DeviceControl.h"

#include <algorithm>

// Patterns 1 to 8; 0 shows none. Mobius and Wild projectors add patterns 11, 12 and 14.
static const std::vector<std::string> TEST_PATTERNS = { "Grid", "Crosshatch", "White", "Black", "Red", "Green",
                                                        "Blue", "Colour Bars", "Checkerboard", "Grey Ramp",
                                                        "Aspect Ratio" };
static const std::vector<int32_t> TEST_PATTERN_NUMBERS = { 1, 2, 3, 4, 5, 6, 7, 8, 11, 12, 14 };

// A line of the user test pattern, from start to end in colour r, g, b.
struct UserLine
{
    int32_t startX, startY, endX, endY, r, g, b;
};

// The point and user test patterns of one projector.
struct Painting
{
    bool pointPattern = false;
    bool userPattern = false;
    // The user pattern's grid: lines wide and high, in colour r, g, b.
    int32_t linesWide = 0, linesHigh = 0, r = 0, g = 0, b = 0;
    std::vector<UserLine> lines;
};

static std::map<SimProjector*, Painting> paintings;

static size_t patternCount(SimProjector* projector)
{
    return (projector->type->code == MOBIUS || projector->type->code == WILD) ? TEST_PATTERNS.size() : 8;
}

static Setting& internalTestPattern(SimProjector* projector)
{
    return projector->setting("testPattern.internalTestPattern", 0, 0, TEST_PATTERN_NUMBERS[patternCount(projector) - 1]);
}

static int32_t colour(int32_t value)
{
    return std::max(0, std::min(255, value));
}

DC_EXPORT int32_t TestPatternGetInternalTestPattern(TestPatternInterface* self, bool toSave)
{
    ModelLock lock;
    return internalTestPattern(of(self)).value(toSave);
}

DC_EXPORT BufferHandle* TestPatternGetInternalTestPatternList(TestPatternInterface* self, BufferHandle* list)
{
    ModelLock lock;
    std::vector<std::string> patterns(TEST_PATTERNS.begin(), TEST_PATTERNS.begin() + patternCount(of(self)));
    return put(list, joinLines(patterns));
}

// A number between the projector's patterns leaves the pattern as it was.
DC_EXPORT void TestPatternSetInternalTestPattern(TestPatternInterface* self, uint32_t testPattern)
{
    ModelLock lock;
    Setting& pattern = internalTestPattern(of(self));
    int32_t number = std::min((int32_t)std::min<uint32_t>(testPattern, INT32_MAX), pattern.max);
    const int32_t* last = TEST_PATTERN_NUMBERS.data() + patternCount(of(self));
    if (number != 0 && std::find(TEST_PATTERN_NUMBERS.data(), last, number) == last)
        return;
    pattern.set(number);
    logLine(of(self)->name + ": test pattern " + std::to_string(number));
}

DC_EXPORT void TestPatternClearPointTestPattern(TestPatternInterface* self)
{
    ModelLock lock;
    paintings[of(self)].pointPattern = false;
    logLine(of(self)->name + ": point test pattern cleared");
}

DC_EXPORT void TestPatternEnablePointTestPattern(TestPatternInterface* self, bool enable)
{
    ModelLock lock;
    paintings[of(self)].pointPattern = enable;
    logLine(of(self)->name + (enable ? ": point test pattern on" : ": point test pattern off"));
}

// Clears the user pattern and leaves it.
DC_EXPORT void TestPatternFlushUserTestPattern(TestPatternInterface* self)
{
    ModelLock lock;
    paintings[of(self)] = Painting{ paintings[of(self)].pointPattern };
    logLine(of(self)->name + ": user test pattern off");
}

// Clears the grid and lines of the user pattern, which stays shown.
DC_EXPORT void TestPatternClearUserTestPattern(TestPatternInterface* self)
{
    ModelLock lock;
    Painting& painting = paintings[of(self)];
    painting.linesWide = painting.linesHigh = 0;
    painting.lines.clear();
    logLine(of(self)->name + ": user test pattern cleared");
}

DC_EXPORT void TestPatternShowUserTestPatternGrid(TestPatternInterface* self, int32_t linesWide, int32_t linesHigh,
    int32_t r, int32_t g, int32_t b)
{
    ModelLock lock;
    Painting& painting = paintings[of(self)];
    painting.userPattern = true;
    painting.linesWide = std::max(0, linesWide);
    painting.linesHigh = std::max(0, linesHigh);
    painting.r = colour(r);
    painting.g = colour(g);
    painting.b = colour(b);
    logLine(of(self)->name + ": user test pattern grid " + std::to_string(painting.linesWide) + "x"
        + std::to_string(painting.linesHigh));
}

DC_EXPORT void TestPatternDrawLines(TestPatternInterface* self, int32_t startX, int32_t startY, int32_t endX,
    int32_t endY, int32_t r, int32_t g, int32_t b)
{
    ModelLock lock;
    Painting& painting = paintings[of(self)];
    painting.userPattern = true;
    painting.lines.push_back(UserLine{ startX, startY, endX, endY, colour(r), colour(g), colour(b) });
    logLine(of(self)->name + ": user test pattern line " + std::to_string(painting.lines.size()));
}

// An internal pattern shows while the projector is on and no user pattern covers it.
DC_EXPORT bool TestPatternIsInternalTestPatternShowing(TestPatternInterface* self)
{
    ModelLock lock;
    return internalTestPattern(of(self)).live != 0 && of(self)->power() == POWER_ON && !paintings[of(self)].userPattern;
}
