/*
 * Implements the test-pattern interface without a device. It remembers the last pattern index set,
 * returns a fixed list of six pattern names, reports a pattern as always showing, and ignores
 * every drawing and clearing call.
 */
using System.Collections.Generic;
using DeviceManagerSDKWrap;

namespace SelsaRio
{
public class FakeTestPattern : TestPatternInterfaceWrap
{
    public FakeTestPattern()
    {
    }

    public override int getInternalTestPattern()
    {
        return m_internalTestPattern;
    }

    /// <summary>
    /// The unchecked cast turns values above int.MaxValue into negative indexes.
    /// </summary>
    public override void setInternalTestPattern(uint testPattern)
    {
        m_internalTestPattern = (int)testPattern;
    }

    private int m_internalTestPattern;

    public override List<string> getInternalTestPatternList()
    {
        return new List<string> 
        { 
            "Grid",
            "Grey",
            "White",
            "Black",
            "Checker",
            "Color Ramp" 
        };
    }

    public override void drawLines(int startX, int startY, int endX, int endY, int r, int g, int b)
    {
    }

    public override bool isInternalTestPatternShowing()
    {
        return true;
    }

    /// <summary>
    /// Returns 0 whatever was set, unlike the parameterless overload.
    /// </summary>
    public override int getInternalTestPattern(bool toSave)
    {
        return 0;
    }

    public override void clearPointTestPattern()
    {
    }

    public override void clearUserTestPattern()
    {
    }

    public override void flushUserTestPattern()
    {
    }

    public override void showUserTestPatternGrid(int linesWide, int linesHigh, int r, int g, int b)
    {
    }

    public override void enablePointTestPattern(bool bEnable)
    {
    }
}

}
