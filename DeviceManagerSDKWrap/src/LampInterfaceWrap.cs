/*
 * Defines the managed contract for the projector's light source and the implementation class that
 * holds a native LampInterface pointer. It covers lamp mode and power, intensity, aperture and
 * dynamic iris, conditioning, lamp module, warning messages, hours, status, solid light size and
 * lamp history. Most values come as a toSave getter, a parameterless getter, a setter, and range
 * or enabled queries, while getSettings writes eighteen results through pointers and returns a
 * bool. Lamp history comes in two forms: a managed list of LampHistoryBeanWrap records, and a
 * virtual overload that fills a native collection and does nothing unless overridden. Every
 * parameterless getter in the implementation reads the live value.
 */
using System;
using System.Collections.Generic;
using System.Linq;


namespace DeviceManagerSDKWrap
{
    /*** Wrapper for unmanged class to access setter and getter for light source attributes such as lamp power,
     * intensity, message enable ***/
    public abstract unsafe class LampInterfaceWrap
    {
        /// <summary>
        /// Availability probe. The implementation only tests whether its native pointer is
        /// non-null, so the check makes no device call and a caller can make it cheaply before
        /// touching the other members.
        /// </summary>
        public abstract bool isLampInterfaceAvailable();
        /***
        * Gets the lamp power setting value
        * @param toSave - determines whether to retrieve value from the saved file system or from the active session of the projector
        * @return The mode value used for controlling the lamp
        ***/
        public abstract int getLampMode(bool toSave);

        /***
         * Gets the lamp power setting value
         * @return The mode value used for controlling the lamp
         ***/
        public abstract int getLampMode();

        /***
         * Sets the lamp power setting value
         * @param lampMode - The mode value used for controlling the lamp
         ***/
        public abstract void setLampMode(uint lampMode);

        /***
         * Gets the lamp power value
         * @param toSave - determines whether to retrieve value from the saved file system or from the active session of the projector
         * @return The power value used for the lamp
         ***/
        public abstract int getLampPower(bool toSave);

        /***
         * Gets the lamp power value
         * @return The power value used for the lamp
         ***/
        public abstract int getLampPower();

        /***
         * Sets the lamp power value
         * @param lampPower - The value used for the lamp power
         ***/
        public abstract void setLampPower(uint lampPower);

        /***
         * Gets the range of acceptable lamp power values that can be passed to the "setLampPower" function of this class
         * @param min - Returns the minimum lamp power value allowed
         * @param max - Returns the maximum lamp power value allowed
         ***/
        public abstract void getLampPowerRange(ref int min, ref int max);

        /***
         * Gets the range of acceptable lamp power values that can be passed to the "setLampPower" function of this class
         * @return The range of min and max in "min ~ max" format
         ***/
        public abstract String getLampPowerRange();

        /***
         * Gets the lamp power minimum
         * @return The lamp power minimum
         ***/
        public abstract int getLampPowerMin();

        /***
         * Gets the lamp power maximum
         * @return The lamp power maximum
         ***/
        public abstract int getLampPowerMax();

        /***
         * Queries whether setting lamp power is enabled or not.
         * @return true or false depending on if the functionality is enabled or not
         ***/
        public abstract bool isLampPowerEnabled();

        /***
         * Gets the light intensity value that is assigned to the illumination source device.
         * @param toSave - determines whether to retrieve value from the saved file system or from the active session of the projector
         * @return the value assigned to the intensity of the light source
         ***/
        public abstract int getIntensity(bool toSave);

        /***
        * Gets the light intensity value that is assigned to the illumination source device.
        * @return the value assigned to the intensity of the light source
        ***/
        public abstract int getIntensity();

        /***
        * Sets the light intensity value that is assigned to the illumination source device.
        * @param lampIntensity - the value that corresponds to the intensity of the light source
        ***/
        public abstract void setIntensity(uint lampIntensity);

        /***
         * Gets the range of acceptable intensity values that can be passed to the "setIntensity" function of this class
         * @param min - Returns the minimum intensity value allowed
         * @param max - Returns the maximum intensity value allowed
         ***/
        public abstract void getIntensityRange(ref int min, ref int max);

        /***
         * Gets the intensity minimum
         * @return The intensity minimum
         ***/
        public abstract int getIntensityMin();

        /***
         * Gets the intensity maximum
         * @return The intensity maximum
         ***/
        public abstract int getIntensityMax();

        /***
         * Queries whether setting intensity is enabled or not.
         * @return true or false depending on if the functionality is enabled or not
         ***/
        public abstract bool isIntensityEnabled();

        /***
        * Gets the lamp aperture value
        * @param toSave - determines whether to retrieve value from the saved file system or from the active session of the projector
        * @return The aperture of the lamp
        ***/
        public abstract int getAperture(bool toSave);

        /***
        * Gets the lamp aperture value
        * @return The current aperture of the lamp
        ***/
        public abstract int getAperture();

        /***
         * Sets the lamp aperture
         * @param lampAperture - The lamp aperture value
         ***/
        public abstract void setAperture(uint lampAperture);

        /***
         * Gets the range of acceptable lamp aperture values that can be passed to the "setAperture" function of this class
         * @param min - Returns the minimum lamp aperture value allowed
         * @param max - Returns the maximum lamp aperture value allowed
         ***/
        public abstract void getApertureRange(ref int min, ref int max);

        /***
         * Queries whether settings for dynamic iris is available or not.
         * @return true or false depending on if the functionality is enabled or not
         ***/
        public abstract bool isDynamicIrisAvailable();

        /***
         * Gets the lamp aperture minimum
         * @return The lamp aperture value
         ***/
        public abstract int getApertureMin();

        /***
         * Gets the lamp aperture maximum
         * @return The lamp aperture value
         ***/
        public abstract int getApertureMax();

        /***
         * Adjusts the lamp aperture that is mechanically controlled. This has no effect on manually aperture controlled lamps.
         * @param apertureDirection - 0 - decrement, 1 - increment
         ***/
        public abstract void adjustAperture(uint apertureDirection);

        /***
         * Queries whether settings for aperture are enabled or not.
         * @return true or false depending on if the functionality is enabled or not
        ***/
        public abstract bool isApertureEnabled();

        /***
         * Sets the type of source control used for the aperture value
         * @param apertureControlType - 0 - manual, 1 - automatic
         ***/
        public abstract void setApertureControlType(int apertureControlType);

        /***
         * Gets the type of source control used for the aperture value
         * @return 0 - manual, 1 - automatic
         ***/
        public abstract int getApertureControlType();

        /***
         * Gets the time when lamp limit will be reached
         * @return The remaining time until lamps need to be replaced
         ***/
        public abstract int getLampLimit();

        /***
        * Gets the conditioning mode of the lamp
        * @param toSave - determines whether to retrieve value from the saved file system or from the active session of the projector
        * @return The current conditioning mode of the lamps
        ***/
        public abstract int getConditioning(bool toSave);

        /***
         * Gets the conditioning mode of the lamp
         * @return The current conditioning mode of the lamps
         ***/
        public abstract int getConditioning();

        /***
         * Sets the conditioning mode of the lamps
         * @param conditioning - 1 for conditioning mode0 - bright rapid mode, 2 - supercinel mode, 3 - law noise mode, 4 - continue mode
         ***/
        public abstract void setConditioning(uint conditioning);

        /***
         * Gets the lamp module
         * @param toSave - determines whether to retrieve value from the saved file system or from the active session of the projector
         * @return The current lampmodule
         ***/
        public abstract String getLOCModule(bool toSave);

        /***
         * Gets the current lamp module
         * @return The lampmodule
         ***/
        public abstract String getLOCModule();

        /***
         * Sets the lamp module
         * @param lampmodule - The lampmodule value
         ***/
        public abstract void setLOCModule(String locModule);

        /***
         * Gets whether an image message appears
         * @param toSave - determines whether to retrieve value from the saved file system or from the active session of the projector
         * @return The current mode of the message enable.
         * 0 - No Warning
         * 1 - Display Error Message
         ***/
        public abstract int getMessageEnable(bool toSave);

        /***
         * Gets whether an image message appears
         * @return The current mode of the message enable.
         * 0 - No Warning
         * 1 - Display Error Message
         ***/
        public abstract int getMessageEnable();

        /***
         * Sets whether an image message appears
         * The message will be unavailable if the warning tone is disabled.
         * @param conditioning - 1 for image message display
         * 0 - No Warning
         * 1 - Display Error Message
         ***/
        public abstract void setMessageEnable(uint conditioning);

        /***
         * Gets the log date that the lamp has been changed
         * @return The log date that the lamp has been changed
         ***/
        public abstract String getLampChanged(bool toSave);

        /***
         * Gets the log date that the lamp has been changed
         * @return The log date that the lamp has been changed
         ***/
        public abstract String getLampChanged();

        /***
         * Sets the log date that the lamp has been changed
         * @param lampChanged - The log date that the lamp has been changed
         ***/
        public abstract void setLampChanged(String lampChanged);

        /***
         * Gets the hours of the lamp use
         * @param lampNum - The lampNumber which indicates the individual lamp in a dual-lamp setup
         * @return The  hours of the lamp used
         ***/
        public abstract int getHoursOfUse(int lampNum, bool toSave);

        /***
         * Gets the hours of the lamp use
         * @param toSave - determines whether to retrieve value from the saved file system or from the active session of the projector
         * @return The  hours of the lamp used
         ***/
        public abstract int getHoursOfUse(bool toSave);

        /***
         * Gets the hours of the lamp use
         * @return The  hours of the lamp used
         ***/
        public abstract int getHoursOfUse();

        /***
         * Get lamp status
         * @return The  status of the lamp
         ***/
        public abstract int getStatus(bool toSave);

        /***
         * Gets lamp status
         * @return The  status of the lamp
         ***/
        public abstract int getStatus();

        /***
         * Gets solid light size value
         * @param toSave - determines whether to retrieve from the saved file system or from the current state of the projector
         * @return The value for solid light size
         ***/
        public abstract int getSize(bool toSave);

        /***
         * Gets solid light size value
         * @return The value for solid light size
         ***/
        public abstract int getSize();

        /***
         * Sets solid light size value
         * @param lampSize - The lamp size value
         ***/
        public abstract void setSize(uint lampSize);

        /// <summary>
        /// Managed form of lamp history, returning LampHistoryBeanWrap records. It shares its name
        /// with the virtual pointer-based overload at the end of the class, and the two are told
        /// apart only by their parameter lists.
        /// </summary>
        public abstract System.Collections.Generic.List<LampHistoryBeanWrap> getLampHistory();

        /***
         * Retrieves all the existing enabled settings
         * @param lampPowerEnabled - the enabled setting for lamp power
         * @param intensityEnabled - the enabled setting for intensity
         * @param apertureEnabled - the enabled setting for aperture levels
         * @param irisPositionEnabled - the enabled setting for iris position levels
         * @param dynamicIrisModeEnabled - the enabled setting for dynamic iris mode
         ***/
        public abstract bool getEnabledSettings(bool* lampPowerEnabled, bool* intensityEnabled, bool* apertureEnabled, bool* irisPositionEnabled,
                bool* dynamicIrisModeEnabled);

        /***
        * Gets all the settings for display container
        * @param lampMode: the mode value to get
        * @param lampPowerMin: the lamp power minimum value to get
        * @param lampPowerMax: the lamp power maximum value to get
        * @param lampPower: the lamp power value to get
        * @param intensityMin: the intensity minimum value to get
        * @param intensityMax: the intensity maximum value to get
        * @param intensity: the intensity value to get
        * @param apertureMin: the aperture minimum value to get
        * @param apertureMax: the aperture maximum value to get
        * @param aperture: the aperture value to get
        * @param apertureControlType: the aperture control type value to get
        * @param dynamicIrisMode: the dynamic iris mode to get
        * @param lampLimit: the lamp limit value to get
        * @param conditioning: the lamp conditioning value to get
        * @param messageEnabled: the message enable value to get
        * @param lamp1HoursOfUse: the lamp hours of use to get
        * @param lamp2HoursOfUse: the lamp hours of use to get
        * @param size: solid light size value to get
        ***/
        public abstract bool getSettings(int* lampMode, int* lampPowerMin, int* lampPowerMax, int* lampPower,
            int* intensityMin, int* intensityMax, int* intensity, int* apertureMin,
            int* apertureMax, int* aperture, int* apertureControlType, int* dynamicIrisMode,
            int* lampLimit, uint* conditioning, int* messageEnabled, int* lamp1HoursOfUse,
            int* lamp2HoursOfUse, int* size);

        /***
       * Gets the dynamic iris mode
       * @return The current mode of dynamic iris mode.
       ***/
        public abstract int getDynamicIrisMode();

        /***
         * Sets the dynamic iris mode
         * @param mode The desired dynamic iris mode.
         ***/
        public abstract void setDynamicIrisMode(uint mode);

        /***
         * Queries whether setting dynamic iris mode is enabled or not.
         ***/
        public abstract bool isDynamicIrisModeEnabled();

        /***
         * Fills the native lamp history collection; does nothing by default
         * @param historyBeans - the collection to fill
         ***/
        public virtual void getLampHistory(std.LampHistoryCollection* historyBeans)
        {
        }
    }

    public unsafe partial class LampInterfaceWrapImpl : LampInterfaceWrap
    {
        /// <summary>
        /// Native lamp interface this wrapper forwards to. ProjectorWrap.getLampInterfaceForInit
        /// builds the wrapper only for a non-null pointer, and isLampInterfaceAvailable tests the
        /// pointer again, so a wrapper holding null reports false.
        /// </summary>
        private LampInterface* m_pUnman;

        /// <summary>
        /// Reports availability from the pointer alone: true once m_pUnman holds a native
        /// interface, and false when it is null.
        /// </summary>
        public override bool isLampInterfaceAvailable()
        {
            return m_pUnman != null;
        }

        /// <summary>
        /// Live lamp mode through getLampMode(false). The result is an int but setLampMode takes a
        /// uint, so writing a read value back needs a cast, and an unchecked cast would turn -2
        /// into 4294967294.
        /// </summary>
        public override int getLampMode()
        {
            return getLampMode(false);
        }

        /// <summary>
        /// Live lamp power through getLampPower(false). The acceptable window comes from
        /// getLampPowerRange, getLampPowerMin or getLampPowerMax, and the string overload of the
        /// range uses the "min ~ max" layout.
        /// </summary>
        public override int getLampPower()
        {
            // false selects the active projector session; getLampPower(true) is the path to the
            // saved value.
            return getLampPower(false);
        }

        /// <summary>
        /// Live intensity through getIntensity(false). Its bounds come from getIntensityRange or
        /// getIntensityMin and getIntensityMax, and setIntensity takes a uint, so a negative read
        /// needs care before writing it back.
        /// </summary>
        public override int getIntensity()
        {
            return getIntensity(false);
        }

        /// <summary>
        /// Live aperture through getAperture(false). adjustAperture changes the aperture by steps
        /// instead (0 decrement, 1 increment), and setApertureControlType chooses between manual
        /// and automatic control.
        /// </summary>
        public override int getAperture()
        {
            return getAperture(false);
        }

        /// <summary>
        /// Live conditioning mode through getConditioning(false). getSettings reports the same
        /// setting through a uint pointer while this getter returns an int, so a caller comparing
        /// the two paths has to convert one of them.
        /// </summary>
        public override int getConditioning()
        {
            return getConditioning(false);
        }

        /// <summary>
        /// Live lamp module through getLOCModule(false). Unlike most settings here it is a string
        /// in both directions, so setLOCModule accepts a value read here unchanged.
        /// </summary>
        public override String getLOCModule()
        {
            return getLOCModule(false);
        }

        /// <summary>
        /// Live message-enable mode through getMessageEnable(false). The setter takes a uint, so
        /// the int read here needs a cast before it can be written back.
        /// </summary>
        public override int getMessageEnable()
        {
            return getMessageEnable(false);
        }

        /// <summary>
        /// Live lamp-change log date through getLampChanged(false). It is returned as a string,
        /// just as setLampChanged takes one, and no date parsing happens on the managed side.
        /// </summary>
        public override String getLampChanged()
        {
            return getLampChanged(false);
        }

        /// <summary>
        /// Reads hours through getHoursOfUse(false), the single-argument overload. A dual-lamp
        /// setup has a separate overload taking lampNum; this path never passes a lamp number, so
        /// which lamp it reports is decided by the toSave overload.
        /// </summary>
        public override int getHoursOfUse()
        {
            return getHoursOfUse(false);
        }

        /// <summary>
        /// Live lamp status through getStatus(false). The result is a raw int code, and nothing on
        /// the managed side maps it to a named value.
        /// </summary>
        public override int getStatus()
        {
            return getStatus(false);
        }

        /// <summary>
        /// Live solid light size through getSize(false); getSettings also returns this setting,
        /// through its last pointer, size.
        /// </summary>
        public override int getSize()
        {
            // As with the other parameterless getters, false means the active session, never the
            // saved file system.
            return getSize(false);
        }
    }
}
