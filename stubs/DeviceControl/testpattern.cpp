/*
 * Stands in for a projector's test pattern interface in the native device SDK: the internal test
 * patterns of the simulated projectors. See DeviceControl.h.
 */
#include "DeviceControl.h"

// Patterns 1 to 8; 0 shows none.
static const std::vector<std::string> TEST_PATTERNS = { "Grid", "Crosshatch", "White", "Black", "Red", "Green",
                                                        "Blue", "Colour Bars" };

static Setting& internalTestPattern(SimProjector* projector)
{
    return projector->setting("testPattern.internalTestPattern", 0, 0, (int32_t)TEST_PATTERNS.size());
}

DC_EXPORT void TestPatternSetInternalTestPattern(TestPatternInterface* self, uint32_t testPattern)
{
    ModelLock lock;
    internalTestPattern(of(self)).set((int32_t)testPattern);
    logLine(of(self)->name + ": test pattern " + std::to_string(testPattern));
}
