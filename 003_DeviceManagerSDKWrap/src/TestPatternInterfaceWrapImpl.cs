/*
 * The rest of TestPatternInterfaceWrapImpl (TestPatternInterfaceWrap.cs holds its parameterless
 * getter): the constructor and the members that call the SDK's native TestPatternInterface, one
 * native function each (see Module1's TestPattern region).
 */
using System;
using System.Collections.Generic;

namespace DeviceManagerSDKWrap
{
    public unsafe partial class TestPatternInterfaceWrapImpl : TestPatternInterfaceWrap
    {
        internal TestPatternInterfaceWrapImpl(TestPatternInterface* testPatternInterface)
        {
            m_pUnman = testPatternInterface;
        }

        public override int getInternalTestPattern(bool toSave)
        {
            return Module1.TestPatternGetInternalTestPattern(m_pUnman, toSave);
        }

        public override List<String> getInternalTestPatternList()
        {
            BufferHandle list;
            return Module1.FromNativeWStringList(Module1.TestPatternGetInternalTestPatternList(m_pUnman, &list));
        }

        public override void setInternalTestPattern(uint testPattern)
        {
            Module1.TestPatternSetInternalTestPattern(m_pUnman, testPattern);
        }

        public override void clearPointTestPattern()
        {
            Module1.TestPatternClearPointTestPattern(m_pUnman);
        }

        public override void enablePointTestPattern(bool bEnable)
        {
            Module1.TestPatternEnablePointTestPattern(m_pUnman, bEnable);
        }

        public override void flushUserTestPattern()
        {
            Module1.TestPatternFlushUserTestPattern(m_pUnman);
        }

        public override void clearUserTestPattern()
        {
            Module1.TestPatternClearUserTestPattern(m_pUnman);
        }

        public override void showUserTestPatternGrid(int linesWide, int linesHigh, int r, int g, int b)
        {
            Module1.TestPatternShowUserTestPatternGrid(m_pUnman, linesWide, linesHigh, r, g, b);
        }

        public override bool isInternalTestPatternShowing()
        {
            return Module1.TestPatternIsInternalTestPatternShowing(m_pUnman);
        }

        public override void drawLines(int startX, int startY, int endX, int endY, int r, int g, int b)
        {
            Module1.TestPatternDrawLines(m_pUnman, startX, startY, endX, endY, r, g, b);
        }
    }
}
