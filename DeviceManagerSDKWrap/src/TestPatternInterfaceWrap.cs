/*
 * Declares the test pattern contract: choosing an internal pattern by number and listing the
 * available ones, toggling and clearing a point pattern, and drawing a user pattern as a grid or
 * as single lines in RGB colour, with flush and clear calls to reset it. The implementation class
 * holds its own native pointer and forwards the parameterless internal-pattern getter to its
 * toSave overload.
 */
using System;

namespace DeviceManagerSDKWrap
{
    /*** Wrapper for unmanged class to access setter and getter for test pattern attributes such as
     * test PATTERN, test pattern points, and test pattern lines ***/
    public abstract unsafe class TestPatternInterfaceWrap
    {
        /// <summary>
        /// Private to the abstract base, so it is not the m_pUnman that
        /// TestPatternInterfaceWrapImpl reads; that class declares a separate field with the same
        /// name.
        /// </summary>
        private TestPatternInterface* m_pUnman;

        /***
         * Gets the internal test pattern number
         * @param toSave - determines whether to retrieve from the saved file system or from the active projector
         * @return The current internal test pattern number. If none, -1.
         ***/
        public abstract int getInternalTestPattern(bool toSave);

        /***
         * Gets the internal test pattern number
         * @return The current internal test pattern number. If none, -1.
         ***/
        public abstract int getInternalTestPattern();

        /***
        * Gets the internal test pattern list
        * @return The list of internal test patterns
        ***/
        public abstract System.Collections.Generic.List<String> getInternalTestPatternList();

        /***
         * Sets internal test pattern.
         * @param testPattern - The desired value of the internal test pattern.
         ***/
        public abstract void setInternalTestPattern(uint testPattern);

        /***
         * Clears the point test pattern
         ***/
        public abstract void clearPointTestPattern();

        /***
         * Enables the point test pattern
         ***/
        public abstract void enablePointTestPattern(bool bEnable);

        /***
         * Clears out and disables the user-options for test pattern painting.
         ***/
        public abstract void flushUserTestPattern();

        /***
         * Clears out the points and lines that are drawn with the user test pattern.
         ***/
        public abstract void clearUserTestPattern();

        /***
         * Draws a grid as a user test pattern.
         * @param linesWide - Number of vertical lines to draw.
         * @param linesHigh - Number of horizonal lines to draw.
         * @param r - Color to draw lines with.
         * @param g - Color to draw lines with.
         * @param b - Color to draw lines with.
         ***/
        public abstract void showUserTestPatternGrid(int linesWide, int linesHigh, int r, int g, int b);

        /***
         * Query if test pattern is being shown or not.
         ***/
        public abstract bool isInternalTestPatternShowing();

        /***
         * Draws a line between two points on the screen
         * @param startX - The X coordinate of the start point
         * @param startY - The Y coordinate of the start point
         * @param endX - The X coordinate of the end point
         * @param endY - The Y coordinate of the end point
         * @param r - Red color parameter of the line
         * @param g - Green color parameter of the line
         * @param b - Blue color parameter of the line
         ***/
        public abstract void drawLines(int startX, int startY, int endX, int endY, int r, int g, int b);
    }

    public unsafe partial class TestPatternInterfaceWrapImpl : TestPatternInterfaceWrap
    {
        /// <summary>
        /// Native pointer this implementation uses; ProjectorWrap creates the wrapper only for a
        /// non-null TestPatternInterface and caches it.
        /// </summary>
        private TestPatternInterface* m_pUnman;

        //Get value when it is not stored.
        public override int getInternalTestPattern()
        {
            // Passes false for toSave, so the answer reflects the active projector.
            // setInternalTestPattern takes a uint, so the documented -1 for no pattern cannot be
            // written back as is.
            return getInternalTestPattern(false);
        }
    }
}
