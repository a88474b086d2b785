/*
 * Declares the control contract for a projector: input signal (with the list of inputs, the
 * signal status and optional input descriptions), shutter, power and power status, auto setup and
 * factory defaults, and the enums of their values. PowerStatusEnum's values are the raw power
 * codes a projector reports (0 off, 1 on, 10 going off, 11 going on, -1 unknown).
 */
using System;
using System.Collections.Generic;

namespace DeviceManagerSDKWrap
{
    /*** Wrapper for unmanged class to access setter and getter for control attributes such as power,
     * shutter and input signal ***/
    public abstract class ControlInterfaceWrap
    {
        /// <summary>
        /// Shutter values: ON closes the shutter.
        /// </summary>
        public enum Shutter
        {
            ON = 1,
            OFF = 0
        };

        public enum PictureInPicture
        {
            ON = 1
        };

        /// <summary>
        /// Input numbers, as Constants.INPUT_SIGNAL_BNC (RGBS) and INPUT_SIGNAL_DVI.
        /// </summary>
        public enum InputSignals
        {
            eInput_RGBS = 1,
            eInput_DVI = 2
        };

        public enum ToggleSettings
        {
            eToggleValue_On = 1,
            eToggleValue_Off = 0
        };

        /// <summary>
        /// The raw power codes, as DeviceListItem.ConvertPowerStatus reads them; the two standby
        /// modes have values of their own.
        /// </summary>
        public enum PowerStatusEnum
        {
            eUnknown = -1,
            ePoweredOff = 0,
            ePoweredOn = 1,
            PASSIVE_STANDBY_MODE = 2,
            ACTIVE_STANDBY_MODE = 3,
            eTransitionToOff = 10,
            eTransitionToOn = 11
        };

        /***
         * Gets the input signal
         * @return The current input signal number
         ***/
        public abstract int getInputSignal();

        /***
         * Gets the input signal
         * @param toSave - determines whether to retrieve from the saved file system or from the active projector
         * @return The input signal number
         ***/
        public abstract int getInputSignal(bool toSave);

        /***
         * Gets the names of the input signals, the first for input 1
         ***/
        public abstract List<String> getInputSignalList();

        /***
         * Sets the input signal
         * @param inputSignal - The desired input signal number
         ***/
        public abstract void setInputSignal(uint inputSignal);

        /***
         * Gets the status of the current signal
         ***/
        public abstract String getSignalStatus();

        /***
         * Gets the optional description of an input
         * @param input - The input signal number
         ***/
        public abstract String getOptionalInputSignalDescription(uint input);

        /***
         * Gets the shutter
         * @return The current shutter value (see Shutter)
         ***/
        public abstract int getShutter();

        /***
         * Gets the shutter
         * @param toSave - determines whether to retrieve from the saved file system or from the active projector
         ***/
        public abstract int getShutter(bool toSave);

        /***
         * Sets the shutter
         * @param shutter - The desired shutter value (see Shutter)
         ***/
        public abstract void setShutter(uint shutter);

        /***
         * Gets the power
         * @return The current power code (see PowerStatusEnum)
         ***/
        public abstract int getPower();

        /***
         * Gets the power
         * @param toSave - determines whether to retrieve from the saved file system or from the active projector
         ***/
        public abstract int getPower(bool toSave);

        /***
         * Sets the power: 1 on, 0 off
         ***/
        public abstract void setPower(uint power);

        /***
         * Asks the projector for an auto setup
         * @return true if the auto setup ran
         ***/
        public abstract bool requestAutoSetup();

        /***
         * Queries whether auto setup is enabled (see ToggleSettings)
         ***/
        public abstract int isAutoSetupEnabled();

        /***
         * Restores the factory defaults
         ***/
        public abstract void setFactoryDefault(uint factoryDefault);

        /***
         * Gets the power status
         ***/
        public abstract PowerStatusEnum PowerStatus { get; }
    }
}
