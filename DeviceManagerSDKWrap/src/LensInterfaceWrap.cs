/*
 * Declares the managed contract for lens control: focus, zoom, and horizontal and vertical shift,
 * each with a getter, a setter, a range query through ref parameters and an enabled check. Focus
 * is the only setter whose documented input also allows relative commands besides absolute
 * positions. The offset setters take uint while their getters and ranges use int, so a negative
 * offset read back needs converting before it can be set again. getLensValues gathers ranges,
 * values and enabled flags in one call through sixteen pointers. Unlike the abstract members it
 * has a default body, so a subclass compiles without overriding it.
 */
namespace DeviceManagerSDKWrap
{
    /*** Wrapper for unmanged class to access setter and getter for lens attributes such as focus,
     * zoom, and shift ***/
    public abstract unsafe class LensInterfaceWrap
    {
        /***
         * Set focus of the lenses.
         * @param focus Indicate the new focus setting.
         * 0 and up indicate an absolute focus, -1 for a focus away, and -2 for a focus near.
         ***/
        public abstract void setFocus(int focus);
        
        /***
         * Get focus of the lenses.
         * @return The substance of the current focus setting.
         ***/
        public abstract int getFocus();

        /***
         * Gets the range of acceptable focus values that can be passed to the "setFocus" function of this class
         * @param min - Returns the minimum focus value allowed
         * @param max - Returns the maximum focus value allowed
         ***/
        public abstract void getFocusRange(ref int min, ref int max);

        /***
         * Queries whether setting focus is enabled or not.
         ***/
        public abstract bool isFocusEnabled();

        /***
         * Adjusts the zoom of the lens.
         * @param zoom Indicates what value to set the zoom. This value should be bounded by the zoom limits returned in get_zoom_range.
         ***/
        public abstract void setZoom(int zoom);

        /***
         * Gets the current zoom of the lens.
         * @return The substance of the current zoom setting.
        ***/
        public abstract int getZoom();

        /***
         * Gets the range of acceptable zoom values that can be passed to the "setZoom" function of this class
         * @param min - Returns the minimum zoom value allowed
         * @param max - Returns the maximum zoom value allowed  
         ***/
        public abstract void getZoomRange(ref int min, ref int max);

        /***
         * Queries whether setting zoom is enabled or not.
         ***/
        public abstract bool isZoomEnabled();

        /***
         * Gets the current horizontal lens offset/shift.
         * @return The substance of the current horizontal setting.
         ***/
        public abstract int getHorizontalOffset();

        /***
         * Set the horizontal lens offset/shift.
         * @param horizontalOffset Value to set the horizontal lens offset/shift. This must be bounded by the shift range
         ***/
        public abstract void setHorizontalOffset(uint horizontalOffset);

        /***
         * Gets the range of accceptable horizontal offset values that can be passed to the "setHorizontalOffset" function of this class
         * @param min - Returns the minimum horizontal offset value allowed
         * @param max - Returns the maximum horizontal offset value allowed     
         ***/
        public abstract void getHorizontalOffsetRange(ref int min, ref int max);

        /***
         * Queries whether setting horizontal offset is enabled or not.
         ***/
        public abstract bool isHorizontalOffsetEnabled();

        /***
         * Gets the current vertical lens offset/shift.
         * @return The substance of the current vertical setting.
        ***/
        public abstract int getVerticalOffset();

        /***
         * Set the vertical lens offset/shift.
         * @param verticalOffset Value to set the vertical lens offset/shift. This must be bounded by the shift
         ***/
        public abstract void setVerticalOffset(uint verticalOffset);

        /***
         * Gets the range of accceptable vertical offset values that can be passed to the "setVerticalOffset" function of this class
         * @param min - Returns the minimum vertical offset value allowed
         * @param max - Returns the maximum vertical offset value allowed   
         ***/
        public abstract void getVerticalOffsetRange(ref int min, ref int max);

        /***
         * Queries whether setting vertical offset is enabled or not.
         ***/
        public abstract bool isVerticalOffsetEnabled();

        /***
         * Gets all the lens values.
         * @param focusMin - focus minimum value
         * @param focusMax - focus maximum value
         * @param zoomMin - zoom minimum value
         * @param zoomMax - zoom maximum value
         * @param horizontalOffsetMin - horizontal offset minimum value
         * @param horizontalOffsetMax - horizontal offset maximum value
         * @param verticalOffsetMin - vertical offset minimum value
         * @param verticalOffsetMax - vertical offset maximum value
         * @param focus - focus value
         * @param zoom - zoom value
         * @param horizontalOffset - horizontal offset value
         * @param verticalOffset - vertical offset value
         * @param focusEnabled - focus setting enabled
         * @param zoomEnabled - zoom setting enabled
         * @param horizontalOffsetEnabled - horizontal offset setting enabled
         * @param verticalOffsetEnabled - vertical offset setting enabled
         * @return boolean if success or failure.
        ***/
        public virtual bool getLensValues(int* focusMin, int* focusMax, int* focus, int* zoomMin, int* zoomMax, int* zoom, int* horizontalOffsetMin, 
            int* horizontalOffsetMax, int* horizontalOffset, int* verticalOffsetMin, int* verticalOffsetMax, int* verticalOffset,
            bool* focusEnabled, bool* zoomEnabled, bool* horizontalOffsetEnabled, bool* verticalOffsetEnabled)
        {
            // The default body writes through none of the sixteen pointers and reports success, so
            // callers relying on it get true with every target left as it was before the call.
            // Because the result is true either way, the return value cannot tell the default from
            // an override. Setting the targets beforehand, for example to 0, is the only way to
            // see that nothing was written. Real values come back only where a subclass overrides
            // this method.
            return true;
        }
    }
}
