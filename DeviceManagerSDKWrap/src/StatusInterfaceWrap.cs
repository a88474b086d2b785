/*
 * Declares the read-only status contract for the projector: lamp counters and hours, projector
 * hours, component temperatures, firmware and model text, signal resolution, sample rate and sync,
 * and an error status with a severity level. Every member is a getter. getAllTemperatures instead
 * fills two caller-supplied lists, one of names and one of values, and returns a bool.
 * getErrorStatus returns text and writes the severity through a ref parameter.
 */
using System;
using System.Collections.Generic;

namespace DeviceManagerSDKWrap
{
    /*** Wrapper for unmanged class to access getter projector status attributes such as software version,
     * temperatures and model name ***/
    public abstract class StatusInterfaceWrap
    {
        /// <summary>
        /// Severity written back by getErrorStatus. The explicit numbers make None the default,
        /// since a zero-initialised ErrorStatusEnum is None. They also put the levels in rising
        /// order, so Warning (1) compares below Error (2) with &lt; or &gt;.
        /// </summary>
        public enum ErrorStatusEnum
        {
            /// <summary>
            /// The projector does not answer.
            /// </summary>
            eCommunicationError = 3,
            /// <summary>
            /// Highest level a projector reports; comparisons against these numeric values change
            /// if they are renumbered.
            /// </summary>
            Error = 2,
            Warning = 1,
            None = 0
        };

        /***
        * Gets the lamp count
        * @return The lamp count
        ***/
        public abstract int getLampCounter();

        /***
        * Gets lamps hours for lamp 1 and 2
        * @return The list of lamp hours for lamp 1 and 2
        ***/
        public abstract List<int> getLampHours();

        /***
        * Gets projector hours
        * @return The value to return for the projector hours
        ***/
        public abstract int getProjectorHours();

        /***
         * Gets the image processor temperature.
         * @return The image processor temperature.
         ***/
        public abstract int getImageProcessorTemperature();

        /***
         * Gets the panel driver temperature.
         * @return The panel driver temperature.
         ***/
        public abstract int getPanelDriverTemperature();

        /***
         * Gets the backplane temperature.
         * @return The backplane temperature.
         ***/
        public abstract int getBackplaneTemperature();

        /***
         * Gets the post processing temperature.
         * @return The post processing temperature.
         ***/
        public abstract int getPostProcessingTemperature();

        /***
         * Gets the TwistFPGA temperature.
         * @return The TwistFPGA temperature.
         ***/
        public abstract int getTwistFPGATemperature();

        /***
         * Gets all the temperatures of the projector
         * @param names A list containing the names of the temperatures.
         * @param temperatures A list containing the temperatures.
        ***/
        public abstract bool getAllTemperatures(List<String> names, List<int> temperatures);

        /***
         * Gets the (text version) of the current firmware being used for the projector
         * @return The text string to return
        ***/
        public abstract String getSoftware();

        /***
         * Gets  the  model name
         * @return The text string to return
         ***/
        public abstract String getModel();

        /***
         * Gets  the current resolution of the signal
         * @return The resolution in value for horizontal and vertical
         ***/
        public abstract List<int> getNativeResolution();

        /***
         * Gets current sample rate of the signal
         * @return The current sample rate for the signal
         ***/
        public abstract String getSampleRate();

        /***
         * Gets the current sync type
         * @return The current sync type for the signal
         ***/
        public abstract String getSyncType();

        /***
         * Gets the lamp intake temperature.
         * @return The lamp intake temperature.
         ***/
        public abstract int getLampIntakeTemperature();

        /***
         * Gets the lamp exhaust temperature.
         * @return The lamp exhaust temperature.
         ***/
        public abstract int getLampExhaustTemperature();

        /***
         * Gets the dmd heatsink temperature.
         * @return The dmd heatsink temperature.
         ***/
        public abstract int getDMDHeatsinkTemperature();

        /***
         * Gets the lamp driver
         * @return The lamp driver
         ***/
        public abstract String getLampDriver();

        /***
        * Get the sync status.
        * @return The sync status
        ***/
        public abstract String getSync();

        /***
        * Get the lamp over temperature indicator.
        * @return The lamp over temperature indicator
        ***/
        public abstract int getLampOvertempIndicator();

        /***
        * Get the error status.
        * @param errorLevel - Returns the level of the error status
        * @return The error status
        ***/
        public abstract String getErrorStatus(ref ErrorStatusEnum errorLevel);	//Exposing Error Status property code
    }
}
