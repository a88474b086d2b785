/*
 * Defines the managed contract for reading and adjusting picture levels on a projector, together
 * with the implementation class that holds a native ImageInterface pointer. Brightness, contrast,
 * gamma, auto levels, black levels and input drives follow one pattern: a getter taking toSave, a
 * parameterless getter, a setter, a range query through ref parameters and usually an enabled
 * check. A caller normally reads the range and the enabled state before calling the setter. The
 * bulk getters write many results through raw pointers in one call and report success as a bool,
 * which is why the class is unsafe. Every parameterless getter in the implementation resolves to
 * its toSave overload with false.
 */
using System;
using System.Linq;

namespace DeviceManagerSDKWrap
{
    /*** Wrapper for unmanged class to access setter and getter for adjusting image attributes such as
 * brightness and contrast ***/
    public abstract unsafe partial class ImageInterfaceWrap
    {
        /***
        * Gets the status of the signal being sent to the projector
        * @return String containing the status.
        ***/
        public abstract String getSignalStatus();

        /***
         * Gets the brightness level value
         * @param toSave - determines whether to retrieve value from the saved file system or from the active session of the projector
         * @return The current brightness level for the projector
         ***/
        public abstract int getBrightness(bool toSave);

        /***
         * Gets the brightness level value
         * @return The current brightness level for the projector
         ***/
        public abstract int getBrightness();

        /***
         * Sets the brightness level value
         * @param brightness - The brightness level to be applied
         ***/
        public abstract void setBrightness(uint brightness);

        /***
         * Gets the range of acceptable brightness values that can be passed to the "setBrightness" function of this class
         * @param min - Returns the minimum brightness value allowed
         * @param max - Returns the maximum brightness value allowed  
         ***/
        public abstract void getBrightnessRange(ref int min, ref int max);

        /***
         * Queries whether setting brightness is enabled or not.
         ***/
        public abstract bool isBrightnessEnabled();

        /***
         * Gets the contrast level value
         * @param toSave - determines whether to retrieve from the saved file system or from the active projector
         * @return The current contrast level for the projector
         ***/
        public abstract int getContrast(bool toSave);

        /***
         * Gets the contrast level value
         * @return The current contrast level for the projector
         ***/
        public abstract int getContrast();

        /***
         * Sets the contrast level value
         * @param contrast - The contrast level to be applied
         ***/
        public abstract void setContrast(uint contrast);

        /***
         * Gets the range of acceptable contrast values that can be passed to the "setContrast" function of this class
         * @param min - Returns the minimum contrast value allowed
         * @param max - Returns the maximum contrast value allowed     
         ***/
        public abstract void getContrastRange(ref int min, ref int max);

        /***
         * Queries whether setting contrast is enabled or not.
         ***/
        public abstract bool isContrastEnabled();

        /***
         * Gets the gamma correction ratio value
         * @param toSave - determines whether to retrieve from the saved file system or from the active projector
         * @return The current gamma correction ratio for the projector
         ***/
        public abstract int getGamma(bool toSave);

        /***
         * Gets the gamma correction ratio value
         * @return The current gamma correction ratio for the projector
         ***/
        public abstract int getGamma();

        /***
         * Sets the gamma correction ratio value
         * @param Gamma - The Gamma correction ratio to be applied
         ***/
        public abstract void setGamma(int gamma);

        /***
         * Gets the range of acceptable gamma correction ratio values that can be passed to the "setGamma" function of this class
         * @param min - Minimum gamma correction ratio value
         * @param max - Maximum gamma correction ratio value  
         ***/
        public abstract void getGammaRange(ref int min, ref int max);

        /***
         * Queries whether setting gamma is enabled or not.
         ***/
        public abstract bool isGammaEnabled();

        /***
         * Sets the automatic level setting, that should increase the contrast and brightness  
         * @param autoLevel - True to enable, false to disable
         ***/
        public abstract void setAutoLevels(uint autoLevel);

        /***
         * Gets the status of the automatic level setting 
         * @param toSave - determines whether to retrieve from the saved file system or from the active projector
         * @return True if enabled, false otherwise
         ***/
        public abstract bool getAutoLevels(bool toSave);

        /***
         * Gets the status of the automatic level setting 
         * @return True if enabled, false otherwise
         ***/
        public abstract bool getAutoLevels();

        /***
         * Queries whether setting auto levels is enabled
         * @return True if enabled, false otherwise
         ***/
        public abstract bool isAutoLevelsEnabled();

        /***
         * Sets the red black level
         * @param rBLevel - The new black level value for red
         ***/
        public abstract void setRedBlackLevel(int rBLevel);
        
        /***
         * Queries whether setting red black level is enabled
         * @return True if enabled, false otherwise
         ***/
        public abstract bool isRedBlackLevelEnabled();

        /***
         * Sets the red input drive
         * @param rIDrive - The new input drive for red
         ***/
        public abstract void setRedInputDrive(int rIDrive);

        /***
         * Sets the green black level
         * @param gBLevel - The new black level value for green
         ***/
        public abstract void setGreenBlackLevel(int gBLevel);
        /***
         * Sets the green input drive
         * @param gIDrive - The new input drive for green
         ***/
        public abstract void setGreenInputDrive(int gIDrive);

        /***
         * Sets the blue black level
         * @param bBLevel - The new black level value for blue
         ***/
        public abstract void setBlueBlackLevel(int bBLevel);

        /***
         * Sets the blue input drive
         * @param bIDrive - The new input drive for blue
         ***/
        public abstract void setBlueInputDrive(int bIDrive);

        /***
         * Gets the current red black level value 
         * @param toSave - determines whether to retrieve value from the saved file system or from the active session of the projector
         * @return The red black level value
         ***/
        public abstract int getRedBlackLevel(bool toSave);

        /***
        * Gets the current red black level value 
        * @return The red black level value
        ***/
        public abstract int getRedBlackLevel();

        /***
         * Gets the current red input drive value 
         * @param toSave - determines whether to retrieve value from the saved file system or from the active session of the projector
         * @return The red input drive value
         ***/
        public abstract int getRedInputDrive(bool toSave);

        /***
         * Gets the current red input drive value 
         * @return The red input drive value
         ***/
        public abstract int getRedInputDrive();

        /***
        * Gets the current green black level value 
        * @param toSave - determines whether to retrieve value from the saved file system or from the active session of the projector
        * @return The green black level value
        ***/
        public abstract int getGreenBlackLevel(bool toSave);

        /***
        * Gets the current green black level value 
        * @return The green black level value
        ***/
        public abstract int getGreenBlackLevel();

        /***
         * Gets the current green input drive value 
         * @param toSave - determines whether to retrieve value from the saved file system or from the active session of the projector
         * @return The green input drive value
         ***/
        public abstract int getGreenInputDrive(bool toSave);

        /***
         * Gets the current green input drive value 
         * @return The green input drive value
         ***/
        public abstract int getGreenInputDrive();

        /***
        * Gets the current blue black level value 
        * @param toSave - determines whether to retrieve value from the saved file system or from the active session of the projector
        * @return The blue black level value
        ***/
        public abstract int getBlueBlackLevel(bool toSave);

        /***
         * Gets the current blue black level value 
         * @return The blue black level value
         ***/
        public abstract int getBlueBlackLevel();

        /***
         * Gets the current blue input drive value 
         * @param toSave - whether to get from the saved file system or from the active projector session
         * @return The blue input drive value
         ***/
        public abstract int getBlueInputDrive(bool toSave);

        /***
         * Gets the current blue input drive value 
         * @return The blue input drive value
         ***/
        public abstract int getBlueInputDrive();

        /***
         * Gets the range of acceptable black level values that can be passed to the black level setters of this class
         * @param min - Returns the minimum black level value allowed
         * @param max - Returns the maximum black level value allowed      
         ***/
        public abstract void getBlackLevelRange(ref int min, ref int max);

        /***
         * Gets the range of acceptable input drive values that can be passed to the "setInputDrive" function of this class
         * @param min - Returns the minimum input drive value allowed
         * @param max - Returns the maximum input drive value allowed  
         ***/
        public abstract void getInputDrivesRange(ref int min, ref int max);

        /***
         * Retrieves all the existing enabled settings
         * @param brightnessEnabled - the enabled setting for brightness
         * @param contrastEnabled - the enabled setting for contrast
         * @param gammaEnabled - the enabled setting for gamma
         * @param autoLevelsEnabled - the enabled setting for auto levels
         * @param redBlackLevelEnabled - the enabled setting for red black level
         ***/
        public abstract bool getEnabledSettings(bool* brightnessEnabled, bool* contrastEnabled, bool* gammaEnabled, bool* autoLevelsEnabled,
            bool* redBlackLevelEnabled);

        /***
         * Retrieves all the existing black/drive level settings
         * @param minBlackLevel - minimum black level
         * @param maxBlackLevel - maximum black level
         * @param redBlackLevel - red black level
         * @param greenBlackLevel - green black level
         * @param blueBlackLevel - blue black level
         * @param minInputDriveLevel - minimum input drive level       
         * @param maxInputDrive - maximum input drive level       
         * @param redInputDrive - red input drive level
         * @param greenInputDrive - green input drive level
         * @param blueInputDrive - blue input drive level
         ***/
        public abstract bool getBlackAndDriveLevels(int* minBlackLevel, int* maxBlackLevel, int* redBlackLevel, int* greenBlackLevel,
            int* blueBlackLevel, int* minInputDriveLevel, int* maxInputDrive, int* redInputDrive, int* greenInputDrive, int* blueInputDrive);

        /***
         * Retrieves all the settings for the brightness, contrast, gamma
         * @param minBrightness - the minimum value of the brightness
         * @param maxBrightness - the maximum value of the brightness
         * @param brightness - the current value or enabled setting of the brightness
         * @param minContrast - the minimum value of the contrast
         * @param maxContrast - the maximum value of the contrast
         * @param contrast - the current value or enabled setting of the contrast
         * @param minGamma - the minimum value of the gamma
         * @param maxGamma - the maximum value of the gamma
         * @param gamma - the current value or enabled setting of the gamma
         ***/
        public abstract bool getBrightnessContrastGammaSettings(
                        int* minBrightness, int* maxBrightness, int* brightness,
                        int* minContrast, int* maxContrast, int* contrast,
                        int* minGamma, int* maxGamma, int* gamma
            );
    }

    public unsafe partial class ImageInterfaceWrapImpl : ImageInterfaceWrap
    {
        /// <summary>
        /// Native image interface this wrapper forwards to. ProjectorWrap.getImageInterfaceForInit
        /// passes it in when it builds the wrapper, and only after testing it for null, so a
        /// wrapper obtained through that accessor starts with a non-null pointer.
        /// </summary>
        private ImageInterface* m_pUnman;

        /// <summary>
        /// Managed copies of the contrast bounds, each 0 until something assigns it, so a 0 to 0
        /// range is what they hold before any assignment.
        /// </summary>
        private int m_contrastMin = 0;
        private int m_contrastMax = 0;
        /// <summary>
        /// Managed copies of the brightness bounds, with the same 0 starting value as the contrast
        /// pair above.
        /// </summary>
        private int m_brightnessMin = 0;
        private int m_brightnessMax = 0;

        /// <summary>
        /// Parameterless brightness getter with no logic of its own: it hands false to the toSave
        /// overload, so it returns the active-session value, the same number getBrightness(false)
        /// gives.
        /// </summary>
        public override int getBrightness()
        {
            // Passing false is what selects the live value. setBrightness takes a uint while this
            // returns an int, so writing a read value back needs a cast, and an unchecked cast
            // turns -1 into 4294967295.
            return getBrightness(false);
        }

        /// <summary>
        /// Contrast counterpart of getBrightness(): a one-line delegation with toSave fixed at
        /// false. It does not check the result against getContrastRange or against the
        /// m_contrastMin and m_contrastMax fields.
        /// </summary>
        public override int getContrast()
        {
            // Always reads the live session; a caller that wants the saved contrast must call
            // getContrast(true) directly.
            return getContrast(false);
        }

        /// <summary>
        /// Returns the live gamma correction ratio by delegating to getGamma(false). setGamma takes
        /// an int, unlike the brightness and contrast setters, so a value read here can be fed
        /// straight back without a cast.
        /// </summary>
        public override int getGamma()
        {
            return getGamma(false);
        }

        /// <summary>
        /// Returns the live auto-levels state through getAutoLevels(false). The getter yields a
        /// bool while setAutoLevels takes a uint, so a round trip has to map true and false to
        /// numbers on the caller's side.
        /// </summary>
        public override bool getAutoLevels()
        {
            return getAutoLevels(false);
        }

        /// <summary>
        /// Live red input drive, read through getRedInputDrive(false). The bounds from
        /// getInputDrivesRange apply to all three colour drive setters, so one range query covers
        /// red, green and blue.
        /// </summary>
        public override int getRedInputDrive()
        {
            // setRedInputDrive takes an int, so the value returned here can be restored unchanged
            // without any sign conversion.
            return getRedInputDrive(false);
        }

        /// <summary>
        /// Live green black level through getGreenBlackLevel(false). Red, green and blue black
        /// levels share the single range reported by getBlackLevelRange, and their setters take
        /// int.
        /// </summary>
        public override int getGreenBlackLevel()
        {
            return getGreenBlackLevel(false);
        }

        /// <summary>
        /// Live green input drive through getGreenInputDrive(false). Its setter,
        /// setGreenInputDrive, takes an int, so a value read here can be written back as is.
        /// </summary>
        public override int getGreenInputDrive()
        {
            return getGreenInputDrive(false);
        }

        /// <summary>
        /// Live blue black level through getBlueBlackLevel(false); the bulk getBlackAndDriveLevels
        /// call reports it as blueBlackLevel alongside the other colours.
        /// </summary>
        public override int getBlueBlackLevel()
        {
            return getBlueBlackLevel(false);
        }

        /// <summary>
        /// Live blue input drive through getBlueInputDrive(false). Each of these overrides differs
        /// only in which toSave overload it forwards to, so a new parameterless getter should
        /// follow the same one-line shape.
        /// </summary>
        public override int getBlueInputDrive()
        {
            // false again selects the active session rather than the saved file system.
            return getBlueInputDrive(false);
        }
    }
}
