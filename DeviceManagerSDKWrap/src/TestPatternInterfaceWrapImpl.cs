/*
 * The rest of TestPatternInterfaceWrapImpl (TestPatternInterfaceWrap.cs holds its parameterless
 * getter): the constructor and the members that call the SDK's native TestPatternInterface, one
 * native function each (see NativeMethods's TestPattern region).
 */
using System;
using System.Collections.Generic;

namespace DeviceManagerSDKWrap
{
    public unsafe partial class TestPatternInterfaceWrapImpl : TestPatternInterfaceWrap
    {
        /// <summary>
        /// Stores the SDK pointer that every member below hands to the native functions unchanged;
        /// the wrapper does not own or free it.
        /// </summary>
        internal TestPatternInterfaceWrapImpl(TestPatternInterface* testPatternInterface)
        {
            m_pUnman = testPatternInterface;
        }

        /// <summary>
        /// Returns int while setInternalTestPattern takes uint, so a value read here needs a cast
        /// to be set back.
        /// </summary>
        public override int getInternalTestPattern(bool toSave)
        {
            return NativeMethods.TestPatternGetInternalTestPattern(m_pUnman, toSave);
        }

        public override List<String> getInternalTestPatternList()
        {
            BufferHandle list;
            // The SDK writes all pattern names into the one stack buffer and FromNativeWStringList
            // splits that text into list entries, so the names together fit within
            // BufferHandle.Capacity units.
            return NativeMethods.FromNativeWStringList(NativeMethods.TestPatternGetInternalTestPatternList(m_pUnman, &list));
        }

        public override void setInternalTestPattern(uint testPattern)
        {
            NativeMethods.TestPatternSetInternalTestPattern(m_pUnman, testPattern);
        }

        public override void clearPointTestPattern()
        {
            NativeMethods.TestPatternClearPointTestPattern(m_pUnman);
        }

        public override void enablePointTestPattern(bool bEnable)
        {
            NativeMethods.TestPatternEnablePointTestPattern(m_pUnman, bEnable);
        }

        public override void flushUserTestPattern()
        {
            NativeMethods.TestPatternFlushUserTestPattern(m_pUnman);
        }

        public override void clearUserTestPattern()
        {
            NativeMethods.TestPatternClearUserTestPattern(m_pUnman);
        }

        public override void showUserTestPatternGrid(int linesWide, int linesHigh, int r, int g, int b)
        {
            // Grid size and colour go to the SDK as given; nothing here limits linesWide,
            // linesHigh or r, g, b to a range.
            NativeMethods.TestPatternShowUserTestPatternGrid(m_pUnman, linesWide, linesHigh, r, g, b);
        }

        public override bool isInternalTestPatternShowing()
        {
            return NativeMethods.TestPatternIsInternalTestPatternShowing(m_pUnman);
        }

        public override void drawLines(int startX, int startY, int endX, int endY, int r, int g, int b)
        {
            // Coordinates and colour pass through unchanged, with no clipping or range check in
            // this wrapper.
            NativeMethods.TestPatternDrawLines(m_pUnman, startX, startY, endX, endY, r, g, b);
        }
    }
}
