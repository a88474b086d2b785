/*
 * The status interface of one projector over the SDK's native StatusInterface: each member calls
 * the native function for it (see NativeMethods's Status region). Lists come back through buffers:
 * lamp hours and temperatures as numbers, the temperatures' names as one text of lines.
 */
using System;
using System.Collections.Generic;

namespace DeviceManagerSDKWrap
{
    /// <summary>
    /// Every member passes the held StatusInterface pointer to the SDK; methods that return lists
    /// first collect the native results into fixed-size stack buffers, MAX_READINGS ints or one
    /// BufferHandle, and copy them out before returning, so no native memory outlives a call.
    /// </summary>
    public unsafe class StatusInterfaceWrapImpl : StatusInterfaceWrap
    {
        /// <summary>
        /// The most lamps or temperatures a projector reports.
        /// </summary>
        private const int MAX_READINGS = 64;

        /// <summary>
        /// Set once by the constructor and never changed; the wrapper neither owns nor frees what
        /// it points at.
        /// </summary>
        private StatusInterface* m_pUnman;

        internal StatusInterfaceWrapImpl(StatusInterface* statusInterface)
        {
            m_pUnman = statusInterface;
        }

        public override int getLampCounter()
        {
            return NativeMethods.StatusGetLampCounter(m_pUnman);
        }

        public override List<int> getLampHours()
        {
            int* hours = stackalloc int[MAX_READINGS];
            // The native function is told the buffer holds MAX_READINGS ints, and its return
            // value, the number of lamps, is clamped with Math.Min: a count of 70 yields 64
            // entries, a count of 2 yields 2, and zero or a negative count leaves the loop unrun
            // and the list empty.
            int lamps = Math.Min(NativeMethods.StatusGetLampHours(m_pUnman, hours, MAX_READINGS), MAX_READINGS);
            List<int> lampHours = new List<int>();
            for (int i = 0; i < lamps; i++)
            {
                lampHours.Add(hours[i]);
            }
            return lampHours;
        }

        public override int getProjectorHours()
        {
            return NativeMethods.StatusGetProjectorHours(m_pUnman);
        }

        public override int getImageProcessorTemperature()
        {
            return NativeMethods.StatusGetImageProcessorTemperature(m_pUnman);
        }

        public override int getPanelDriverTemperature()
        {
            return NativeMethods.StatusGetPanelDriverTemperature(m_pUnman);
        }

        public override int getBackplaneTemperature()
        {
            return NativeMethods.StatusGetBackplaneTemperature(m_pUnman);
        }

        public override int getPostProcessingTemperature()
        {
            return NativeMethods.StatusGetPostProcessingTemperature(m_pUnman);
        }

        public override int getTwistFPGATemperature()
        {
            return NativeMethods.StatusGetTwistFPGATemperature(m_pUnman);
        }

        /// <summary>
        /// Empties both lists and fills them with the projector's temperatures, name for value.
        /// </summary>
        public override bool getAllTemperatures(List<String> names, List<int> temperatures)
        {
            BufferHandle text;
            int* values = stackalloc int[MAX_READINGS];
            // The native call runs before the lists are touched, and both are cleared whatever it
            // returns, so on false the caller gets two empty lists rather than its old contents; a
            // null list throws only after the SDK has been queried.
            bool read = NativeMethods.StatusGetAllTemperatures(m_pUnman, &text, values, MAX_READINGS);
            names.Clear();
            temperatures.Clear();
            if (read)
            {
                names.AddRange(NativeMethods.FromNativeWStringList(&text));
                // Temperatures take one value per name, in order, so the two lists end up the same
                // length; for three names, values[0] to values[2] are copied and the rest of the
                // buffer is ignored.
                for (int i = 0; i < names.Count; i++)
                {
                    temperatures.Add(values[i]);
                }
            }
            return read;
        }

        public override String getSoftware()
        {
            BufferHandle software;
            return NativeMethods.FromNativeWString(NativeMethods.StatusGetSoftware(m_pUnman, &software));
        }

        public override String getModel()
        {
            BufferHandle model;
            return NativeMethods.FromNativeWString(NativeMethods.StatusGetModel(m_pUnman, &model));
        }

        public override List<int> getNativeResolution()
        {
            // Both start at 0, which is what the list holds for any side the native call leaves
            // unwritten; a native resolution of 1920 by 1080 gives {1920, 1080}.
            int horizontal = 0;
            int vertical = 0;
            NativeMethods.StatusGetNativeResolution(m_pUnman, &horizontal, &vertical);
            return new List<int> { horizontal, vertical };
        }

        public override String getSampleRate()
        {
            BufferHandle rate;
            return NativeMethods.FromNativeWString(NativeMethods.StatusGetSampleRate(m_pUnman, &rate));
        }

        public override String getSyncType()
        {
            BufferHandle type;
            return NativeMethods.FromNativeWString(NativeMethods.StatusGetSyncType(m_pUnman, &type));
        }

        public override int getLampIntakeTemperature()
        {
            return NativeMethods.StatusGetLampIntakeTemperature(m_pUnman);
        }

        public override int getLampExhaustTemperature()
        {
            return NativeMethods.StatusGetLampExhaustTemperature(m_pUnman);
        }

        public override int getDMDHeatsinkTemperature()
        {
            return NativeMethods.StatusGetDMDHeatsinkTemperature(m_pUnman);
        }

        public override String getLampDriver()
        {
            BufferHandle driver;
            return NativeMethods.FromNativeWString(NativeMethods.StatusGetLampDriver(m_pUnman, &driver));
        }

        public override String getSync()
        {
            BufferHandle sync;
            return NativeMethods.FromNativeWString(NativeMethods.StatusGetSync(m_pUnman, &sync));
        }

        public override int getLampOvertempIndicator()
        {
            return NativeMethods.StatusGetLampOvertempIndicator(m_pUnman);
        }

        public override String getErrorStatus(ref ErrorStatusEnum errorLevel)
        {
            BufferHandle status;
            int level = 0;
            String text = NativeMethods.FromNativeWString(NativeMethods.StatusGetErrorStatus(m_pUnman, &status, &level));
            // The enum cast accepts any int, so a level outside ErrorStatusEnum's named values
            // arrives as an unnamed one; errorLevel is only assigned after the native call
            // returns, and gets 0 if that call never writes level.
            errorLevel = (ErrorStatusEnum)level;
            return text;
        }
    }
}
