/*
 * Declares the managed contract for picture-in-picture, together with the implementation class
 * that holds a native PictureInPictureInterface pointer. It covers aspect ratio preset, border
 * colour and width, position and size, mode, position preset, swap, input signal, and the
 * secondary picture's brightness, contrast, gamma and gamma correction. Values are enumerated
 * codes or plain numbers: setters take them as uint, getters return int, and ranges come back
 * through ref parameters. getSettingsRange writes fourteen bounds and getSettings writes ten
 * current values through pointers, each returning a bool. Every parameterless getter in the
 * implementation forwards to its toSave overload with false, reading the live projector state.
 */
using System;
using System.Linq;

namespace DeviceManagerSDKWrap
{
    /*** Wrapper for unmanged class to access setter and getter for picture in picture attributes ***/
    public abstract unsafe class PictureInPictureInterfaceWrap
    {
        /***
        * Gets the aspect ratio preset to frame the produced picture with a certain border width and color
        * @param toSave - determines whether to retrieve value from the saved file system or from the active session of the projector
        * @return The mode value being used for the aspect ratio preset
        * 0 - Window Free
        * 1 - 4:3 Fit In
        * 2 - 16:9 Fit In
        * 3 - HD Fit In
        * 4 - HDTV Fit In
        * 5 - Framed 4:3
        * 6 - Framed 16:9
        * 7 - Framed HD
        * 8 - Framed HDTV
        * 9 - 2.35:1 Fit In
        * 10 - Scope 2.35:1 16:9
        * 11 - Scope 2.35:1 HDTV
        ***/
        public abstract int getAspectRatioPreset(bool toSave);

        /***
        * Gets the aspect ratio preset to frame the produced picture with a certain border width and color
        * @return The mode value being used for the aspect ratio preset
        * 0 - Window Free
        * 1 - 4:3 Fit In
        * 2 - 16:9 Fit In
        * 3 - HD Fit In
        * 4 - HDTV Fit In
        * 5 - Framed 4:3
        * 6 - Framed 16:9
        * 7 - Framed HD
        * 8 - Framed HDTV
        * 9 - 2.35:1 Fit In
        * 10 - Scope 2.35:1 16:9
        * 11 - Scope 2.35:1 HDTV
        ***/
        public abstract int getAspectRatioPreset();

        /***
         * Sets the aspect ratio preset to frame the produced picture with a certain border width and color
         * @param aspectRatioPreset - The mode value being used for the aspect ratio preset
         * 0 - Window Free
         * 1 - 4:3 Fit In
         * 2 - 16:9 Fit In
         * 3 - HD Fit In
         * 4 - HDTV Fit In
         * 5 - Framed 4:3
         * 6 - Framed 16:9
         * 7 - Framed HD
         * 8 - Framed HDTV
         * 9 - 2.35:1 Fit In
         * 10 - Scope 2.35:1 16:9
         * 11 - Scope 2.35:1 HDTV
         ***/
        public abstract void setAspectRatioPreset(uint aspectRatioPreset);

        /***
        * Gets the border color of the Picture in Picture screen.
        * @param toSave - determines whether to retrieve value from the saved file system or from the active session of the projector
        * @return The current border color setting value
        ***/
        public abstract int getBorderColor(bool toSave);

        /***
        * Gets the border color of the Picture in Picture screen.
        * @return The current border color setting value
        ***/
        public abstract int getBorderColor();

        /***
         * Sets the border color of the Picture in Picture screen.
         * @param borderColor - The mode value being used for border color
         ***/
        public abstract void setBorderColor(uint borderColor);

        /***
        * Gets the border width of the Picture in Picture screen.
        * @param toSave - determines whether to retrieve value from the saved file system or from the active session of the projector
        * @return The current border width setting value
        ***/
        public abstract int getBorderWidth(bool toSave);

        /***
        * Gets the border width of the Picture in Picture screen.
        * @return The current border width setting value
        ***/
        public abstract int getBorderWidth();

        /***
         * Sets the border width of the Picture in Picture screen.
         * @param borderWidth - The mode value being used for border width
         ***/
        public abstract void setBorderWidth(uint borderWidth);

        /***
         * Gets the range of acceptable border width values that can be passed to the "setBorderWidth" function of this class
         * @param min - Returns the minimum border width value allowed
         * @param max - Returns the maximum border width value allowed    
         ***/
        public abstract void getBorderWidthRange(ref int min, ref int max);

        /***
        * Gets the horizontal position of the Picture in Picture screen.
        * @param toSave - determines whether to retrieve value from the saved file system or from the active session of the projector
        * @return The current horizontal position setting value
        ***/
        public abstract int getHorizontalPosition(bool toSave);

        /***
        * Gets the horizontal position of the Picture in Picture screen.
        * @return The current horizontal position setting value
        ***/
        public abstract int getHorizontalPosition();

        /***
         * Sets the horizontal position of the Picture in Picture screen.
         * @param horizontalPosition - The mode value being used for horizontal position
         ***/
        public abstract void setHorizontalPosition(uint horizontalPosition);

        /***
         * Gets the range of acceptable horizontal position values that can be passed to the "setHorizontalPosition" function of this class
         * @param min - Returns the minimum horizontal position value allowed
         * @param max - Returns the maximum horizontal position value allowed   
         ***/
        public abstract void getHorizontalPositionRange(ref int min, ref int max);

        /***
        * Gets the horizontal size of the Picture in Picture screen.
        * @param toSave - determines whether to retrieve value from the saved file system or from the active session of the projector
        * @return The current horizontal size setting value
        ***/
        public abstract int getHorizontalSize(bool toSave);

        /***
        * Gets the horizontal size of the Picture in Picture screen.
        * @return The current horizontal size setting value
        ***/
        public abstract int getHorizontalSize();

        /***
         * Sets the horizontal size of the Picture in Picture screen.
         * @param horizontalSize - The mode value being used for horizontal size
         ***/
        public abstract void setHorizontalSize(uint horizontalSize);

        /***
         * Gets the range of acceptable horizontal size values that can be passed to the "setHorizontalSize" function of this class
         * @param min - Returns the minimum horizontal size value allowed
         * @param max - Returns the maximum horizontal size value allowed 
         ***/
        public abstract void getHorizontalSizeRange(ref int min, ref int max);

        /***
        * Gets whether picture in picture is enabled.
        * @param toSave - determines whether to retrieve value from the saved file system or from the active session of the projector
        * @return The current mode value of picture in picture. 
        * 0- SideBySide
        * 1 - PictureInPicture
        * 2 - Multiscreen
        ***/
        public abstract int getPictureInPicture(bool toSave);

        /***
        * Gets whether picture in picture is enabled.
        * @return The current mode value of picture in picture. 
        * 0- SideBySide
        * 1 - PictureInPicture
        * 2 - Multiscreen
        ***/
        public abstract int getPictureInPicture();

        /***
         * Sets whether picture in picture is enabled.
         * @param pictureInPicture - The mode of picture in picture feature to be used. 
         * 0- SideBySide
         * 1 - PictureInPicture
         * 2 - Multiscreen
         ***/
        public abstract void setPictureInPicture(uint pictureInPicture);

        /***
         * Gets the picture in picture position preset
         * @param toSave - determines whether to retrieve value from the saved file system or from the active session of the projector
         * @return The mode of position preset.
         * 0 - TopLeft
         * 1 - Middle Top
         * 2 - TopRight
         * 3 - MiddleLeft
         * 4 - MiddleMidle
         * 5 - MiddleRight
         * 6 - BottomLeft
         * 7 - BottomMiddle
         * 8 - BottomRight
         * 9 - BottomCenter
         ***/
        public abstract int getPositionPreset(bool toSave);

        /***
         * Gets the picture in picture position preset
         * @return The mode of position preset.
         * 0 - TopLeft
         * 1 - Middle Top
         * 2 - TopRight
         * 3 - MiddleLeft
         * 4 - MiddleMidle
         * 5 - MiddleRight
         * 6 - BottomLeft
         * 7 - BottomMiddle
         * 8 - BottomRight
         * 9 - BottomCenter
         ***/
        public abstract int getPositionPreset();

        /***
         * Sets the picture in picture position preset
         * @param positionPreset- The mode of position preset.
         * 0 - TopLeft
         * 1 - Middle Top
         * 2 - TopRight
         * 3 - MiddleLeft
         * 4 - MiddleMidle
         * 5 - MiddleRight
         * 6 - BottomLeft
         * 7 - BottomMiddle
         * 8 - BottomRight
         * 9 - BottomCenter
         ***/
        public abstract void setPositionPreset(uint positionPreset);

        /***
         * Swaps the pictures.
         ***/
        public abstract void swap();

        /***
         * Gets the vertical position of the Picture in Picture screen.
         * @param toSave - determines whether to retrieve value from the saved file system or from the active session of the projector
         * @return The current vertical position setting value
         ***/
        public abstract int getVerticalPosition(bool toSave);

        /***
        * Gets the vertical position of the Picture in Picture screen.
        * @return The current vertical position setting value
        ***/
        public abstract int getVerticalPosition();

        /***
         * Sets the vertical position of the Picture in Picture screen.
         * @param verticalPosition - The mode value being used for vertical position
         ***/
        public abstract void setVerticalPosition(uint verticalPosition);

        /***
         * Gets the range of acceptable vertical position values that can be passed to the "setVerticalPosition" function of this class
         * @param min - Returns the minimum vertical position value allowed
         * @param max - Returns the maximum vertical position value allowed    
         ***/
        public abstract void getVerticalPositionRange(ref int min, ref int max);

        /***
        * Gets the input signal
        * @param toSave - determines whether to retrieve value from the saved file system or from the active session of the projector
        * @return The mode value of what input signal to use
        * 0 - Analog RGB
        * 1 - Analog Video
        * 2 - Digital
        * 3 - Super LAN
        ***/
        public abstract int getInputSignal(bool toSave);

        /***
         * Gets the input signal
         * @return The mode value of what input signal to use
         * 0 - Analog RGB
         * 1 - Analog Video
         * 2 - Digital
         * 3 - Super LAN
         ***/
        public abstract int getInputSignal();

        /***
         * Sets the input signal
         * @param inputSignal - The mode of which input signal to be used
         * 0 - Analog RGB
         * 1 - Analog Video
         * 2 - Digital
         * 3 - Super LAN
         ***/
        public abstract void setInputSignal(uint inputSignal);

        /***
        * Gets the brightness of the picture in picture feature
        * @param toSave - determines whether to retrieve value from the saved file system or from the active session of the projector
        * @return The current brightness setting value
        ***/
        public abstract int getBrightness(bool toSave);

        /***
         * Gets the brightness of the picture in picture feature
         * @return The current brightness setting value
         ***/
        public abstract int getBrightness();

        /***
         * Sets the brightness of the picture in picture feature
         * @param brightness - The mode value being used for brightness
         ***/
        public abstract void setBrightness(uint brightness);

        /***
         * Gets the range of acceptable brightness values that can be passed to the "setBrightness" function of this class
         * @param min - Returns the minimum brightness value allowed
         * @param max - Returns the maximum brightness value allowed   
         ***/
        public abstract void getBrightnessRange(ref int min, ref int max);

        /***
         * Gets the contrast of the picture in picture feature
         * @param toSave - determines whether to retrieve value from the saved file system or from the active session of the projector
         * @return The current contrast setting value
         ***/
        public abstract int getContrast(bool toSave);

        /***
         * Gets the contrast of the picture in picture feature
         * @return The current contrast setting value
        ***/
        public abstract int getContrast();

        /***
         * Sets the contrast of the picture in picture feature
         * @param contrast - The mode value being used for contrast
         ***/
        public abstract void setContrast(uint contrast);

        /***
         * Gets the range of acceptable contrast values that can be passed to the "setContrast" function of this class
         * @param min - Returns the minimum contrast value allowed
         * @param max - Returns the maximum contrast value allowed    
         ***/
        public abstract void getContrastRange(ref int min, ref int max);

        /***
        * Gets the gamme corrrection preset of which the picture in picture feature attains.
        * @param toSave - determines whether to retrieve value from the saved file system or from the active session of the projector
        * @return The gamma correction setting value
        ***/
        public abstract int getGamma(bool toSave);

        /***
         * Gets the gamme corrrection preset of which the picture in picture feature attains.
         * @return The gamma correction setting value
         ***/
        public abstract int getGamma();

        /***
         * Sets the gamme corrrection preset of which the picture in picture feature attains.
         * @param gamma - The mode value being used for gamma correction
         ***/
        public abstract void setGamma(uint gamma);

        /***
         * Gets the range of gamma corrector values that can be passed to the "setGamma" function of this class
         * @param min - Returns the minimum gamma correction value allowed
         * @param max - Returns the maximum gamma correction value allowed  
         ***/
        public abstract void getGammaRange(ref int min, ref int max);

        /***
        * Gets the gamma correction setting of the Picture in Picture
        * @param toSave - determines whether to retrieve value from the saved file system or from the active session of the projector
        * @return The gamma correction setting value
        ***/
        public abstract int getGammaCorrection(bool toSave);

        /***
         * Gets the gamma correction setting of the Picture in Picture
         * @return The gamma correction setting value
         ***/
        public abstract int getGammaCorrection();

        /***
         * Sets the gamma correction setting of the Picture in Picture
         * @param gamma - The mode value being used for gamma correction
         ***/
        public abstract void setGammaCorrection(uint gamma);

        /***
         * Gets the range of acceptable gamma correction values that can be passed to the "setGammaCorrection" function of this class
         * @param min - Returns the minimum gamma correction value allowed
         * @param max - Returns the maximum gamma correction value allowed     
         ***/
        public abstract void getGammaCorrectionRange(ref int min, ref int max);

        /***
        * Gets the signal status of what input signals are currently being used for the Picture in Picture
        * @return The picture in picture signal status
        ***/
        public abstract String getSignalStatus();

        /***
        * Gets the range of values for picture in picture settings
        * @param minBrightness - brightness minimum value
        * @param maxBrightness - brightness maximum value
        * @param minContrast - contrast minimum value
        * @param maxContrast - contrast maximum value
        * @param minGamma - gamma minimum value
        * @param maxGamma - gamma maximum value
        * @param minBorderWidth - border width minimum value
        * @param maxBorderWidth - border width maximum value
        * @param minHorizontalSize - horizontal size minimum value
        * @param maxHorizontalSize - horizontal size maximum value
        * @param minHorizontalPosition - horizontal position minimum value
        * @param maxHorizontalPosition - horizontal position maximum value
        * @param minVerticalPosition - vertical position minimum value
        * @param maxVerticalPosition - vertical position maximum value
        ***/
        public abstract bool getSettingsRange(int* minBrightness, int* maxBrightness, int* minContrast, int* maxContrast, int* minGamma, int* maxGamma,
            int* minBorderWidth, int* maxBorderWidth, int* minHorizontalSize, int* maxHorizontalSize, int* minHorizontalPosition, int* maxHorizontalPosition,
            int* minVerticalPosition, int* maxVerticalPosition);

        /***
        * Gets the picture in picture settings
        * @param pictureInPicture - picture in picture mode
        * @param inputSignal - input signal
        * @param positionPreset - position preset
        * @param brightness - brightness
        * @param contrast - contrast
        * @param gamma - gamma
        * @param borderWidth - border width
        * @param horizontalSize - horizontal size
        * @param horizontalPosition - horizontal position
        * @param verticalPosition - vertical position
        ***/
        public abstract bool getSettings(int* pictureInPicture, int* inputSignal, int* positionPreset, int* brightness, int* contrast,
            int* gamma, int* borderWidth, int* horizontalSize, int* horizontalPosition, int* verticalPosition);
    }

    public unsafe partial class PictureInPictureInterfaceWrapImpl : PictureInPictureInterfaceWrap
    {
        /// <summary>
        /// Native picture-in-picture interface the wrapper forwards to.
        /// ProjectorWrap.getPictureInPictureInterfaceForInit creates the wrapper only when this
        /// pointer is non-null and then caches it, so every caller of that accessor shares one
        /// instance.
        /// </summary>
        private PictureInPictureInterface* m_pUnman;

        /// <summary>
        /// Live aspect ratio preset through getAspectRatioPreset(false). The result is one of the
        /// codes listed on the abstract member, but nothing here checks it, so any number from the
        /// device passes through unchanged. Writing it back with setAspectRatioPreset needs a cast
        /// to uint.
        /// </summary>
        public override int getAspectRatioPreset()
        {
            // false selects the active session; getAspectRatioPreset(true) is the way to read the
            // saved preset instead.
            return getAspectRatioPreset(false);
        }

        /// <summary>
        /// Live border colour code through getBorderColor(false). Border colour has no range query,
        /// unlike border width, so callers cannot ask this interface which codes are valid.
        /// </summary>
        public override int getBorderColor()
        {
            return getBorderColor(false);
        }

        /// <summary>
        /// Live border width through getBorderWidth(false). Its bounds come from
        /// getBorderWidthRange or from the minBorderWidth and maxBorderWidth pointers of
        /// getSettingsRange, and getSettings reports it as borderWidth.
        /// </summary>
        public override int getBorderWidth()
        {
            return getBorderWidth(false);
        }

        /// <summary>
        /// Live horizontal size through getHorizontalSize(false). Its bounds come from
        /// getHorizontalSizeRange, and getSettings returns the same setting as horizontalSize; no
        /// vertical size counterpart appears among these members.
        /// </summary>
        public override int getHorizontalSize()
        {
            return getHorizontalSize(false);
        }

        /// <summary>
        /// Live mode through getPictureInPicture(false). Despite the name it returns a mode code
        /// rather than a bool, so a caller checking for the inset layout compares against a
        /// specific code, for example 1 for PictureInPicture.
        /// </summary>
        public override int getPictureInPicture()
        {
            return getPictureInPicture(false);
        }

        /// <summary>
        /// Live position preset through getPositionPreset(false). The preset codes sit alongside
        /// the separate horizontal and vertical position values, and nothing in these getters keeps
        /// the two in step.
        /// </summary>
        public override int getPositionPreset()
        {
            return getPositionPreset(false);
        }

        /// <summary>
        /// Live vertical position through getVerticalPosition(false), bounded by
        /// getVerticalPositionRange. setVerticalPosition takes a uint, so a negative value read
        /// here needs handling before it is written back, since an unchecked cast of -5 gives
        /// 4294967291.
        /// </summary>
        public override int getVerticalPosition()
        {
            return getVerticalPosition(false);
        }

        /// <summary>
        /// Live input signal code through getInputSignal(false). getSignalStatus is a separate call
        /// that reports the signal state as text rather than as this code.
        /// </summary>
        public override int getInputSignal()
        {
            return getInputSignal(false);
        }

        /// <summary>
        /// Live brightness of the secondary picture through getBrightness(false). These brightness,
        /// contrast and gamma members belong to the picture-in-picture interface and are separate
        /// from the same-named members of ImageInterfaceWrap.
        /// </summary>
        public override int getBrightness()
        {
            return getBrightness(false);
        }

        /// <summary>
        /// Live secondary-picture contrast through getContrast(false), bounded by getContrastRange
        /// or the minContrast and maxContrast pointers of getSettingsRange.
        /// </summary>
        public override int getContrast()
        {
            return getContrast(false);
        }

        /// <summary>
        /// Live gamma preset through getGamma(false). Gamma and gamma correction are separate
        /// settings here, each with its own getter, setter and range, while getSettings carries a
        /// single value named gamma.
        /// </summary>
        public override int getGamma()
        {
            return getGamma(false);
        }

        /// <summary>
        /// Live gamma correction through getGammaCorrection(false). It is the last of twelve
        /// identical one-line delegations, so a new parameterless getter follows the same shape:
        /// forward to the toSave overload with false.
        /// </summary>
        public override int getGammaCorrection()
        {
            return getGammaCorrection(false);
        }
    }
}
