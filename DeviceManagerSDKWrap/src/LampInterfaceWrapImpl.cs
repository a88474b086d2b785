/*
 * The native half of LampInterfaceWrapImpl: each member calls the one native function for its
 * SDK method on the held LampInterface, toSave passed on. The lamp history comes as the native
 * collection, whose records are copied into LampHistoryBeanWrapImpl objects.
 */
using System;
using System.Collections.Generic;

namespace DeviceManagerSDKWrap
{
    public unsafe partial class LampInterfaceWrapImpl : LampInterfaceWrap
    {
        /// <summary>
        /// Keeps the native pointer without a null check; each member below uses it as the ThisCall
        /// target.
        /// </summary>
        internal LampInterfaceWrapImpl(LampInterface* lampInterface)
        {
            m_pUnman = lampInterface;
        }

        public override int getLampMode(bool toSave)
        {
            // toSave crosses as a one-byte bool; the mode comes back as a signed int.
            return NativeMethods.LampGetLampMode(m_pUnman, toSave);
        }

        public override void setLampMode(uint lampMode)
        {
            // The mode is sent as uint, while getLampMode returns int, so a read value needs a
            // cast before it is written back.
            NativeMethods.LampSetLampMode(m_pUnman, lampMode);
        }

        public override int getLampPower(bool toSave)
        {
            return NativeMethods.LampGetLampPower(m_pUnman, toSave);
        }

        public override void setLampPower(uint lampPower)
        {
            NativeMethods.LampSetLampPower(m_pUnman, lampPower);
        }

        /// <summary>
        /// fixed pins the caller's refs so the native writes min and max straight into them during
        /// the call.
        /// </summary>
        public override void getLampPowerRange(ref int min, ref int max)
        {
            fixed (int* pMin = &min, pMax = &max)
            {
                NativeMethods.LampGetLampPowerRange(m_pUnman, pMin, pMax);
            }
        }

        /// <summary>
        /// Shares its name with the ref overload, but the native it calls is bound to the
        /// LampGetLampPowerRangeText export, so it returns text instead of two ints.
        /// </summary>
        public override String getLampPowerRange()
        {
            BufferHandle range;
            // range is a stack buffer. Its text is copied into a managed string before the method
            // returns.
            return NativeMethods.FromNativeWString(NativeMethods.LampGetLampPowerRange(m_pUnman, &range));
        }

        /// <summary>
        /// Gives the minimum alone, without filling a pair as getLampPowerRange does.
        /// </summary>
        public override int getLampPowerMin()
        {
            return NativeMethods.LampGetLampPowerMin(m_pUnman);
        }

        public override int getLampPowerMax()
        {
            return NativeMethods.LampGetLampPowerMax(m_pUnman);
        }

        public override bool isLampPowerEnabled()
        {
            return NativeMethods.LampIsLampPowerEnabled(m_pUnman);
        }

        public override int getIntensity(bool toSave)
        {
            // Same pattern as getLampPower, with toSave passed through.
            return NativeMethods.LampGetIntensity(m_pUnman, toSave);
        }

        public override void setIntensity(uint lampIntensity)
        {
            NativeMethods.LampSetIntensity(m_pUnman, lampIntensity);
        }

        public override void getIntensityRange(ref int min, ref int max)
        {
            fixed (int* pMin = &min, pMax = &max)
            {
                // Pins min and max for the intensity range only while the native runs.
                NativeMethods.LampGetIntensityRange(m_pUnman, pMin, pMax);
            }
        }

        public override int getIntensityMin()
        {
            return NativeMethods.LampGetIntensityMin(m_pUnman);
        }

        public override int getIntensityMax()
        {
            return NativeMethods.LampGetIntensityMax(m_pUnman);
        }

        public override bool isIntensityEnabled()
        {
            return NativeMethods.LampIsIntensityEnabled(m_pUnman);
        }

        public override int getAperture(bool toSave)
        {
            return NativeMethods.LampGetAperture(m_pUnman, toSave);
        }

        public override void setAperture(uint lampAperture)
        {
            NativeMethods.LampSetAperture(m_pUnman, lampAperture);
        }

        public override void getApertureRange(ref int min, ref int max)
        {
            fixed (int* pMin = &min, pMax = &max)
            {
                NativeMethods.LampGetApertureRange(m_pUnman, pMin, pMax);
            }
        }

        /// <summary>
        /// The native returns a one-byte bool, marshalled as U1.
        /// </summary>
        public override bool isDynamicIrisAvailable()
        {
            return NativeMethods.LampIsDynamicIrisAvailable(m_pUnman);
        }

        public override int getApertureMin()
        {
            return NativeMethods.LampGetApertureMin(m_pUnman);
        }

        public override int getApertureMax()
        {
            return NativeMethods.LampGetApertureMax(m_pUnman);
        }

        /// <summary>
        /// apertureDirection is passed on as an unsigned value; this wrapper does no mapping.
        /// </summary>
        public override void adjustAperture(uint apertureDirection)
        {
            NativeMethods.LampAdjustAperture(m_pUnman, apertureDirection);
        }

        public override bool isApertureEnabled()
        {
            return NativeMethods.LampIsApertureEnabled(m_pUnman);
        }

        /// <summary>
        /// The control type is a signed int in both directions, unlike most lamp setters, which
        /// take uint.
        /// </summary>
        public override void setApertureControlType(int apertureControlType)
        {
            NativeMethods.LampSetApertureControlType(m_pUnman, apertureControlType);
        }

        public override int getApertureControlType()
        {
            return NativeMethods.LampGetApertureControlType(m_pUnman);
        }

        /// <summary>
        /// Takes no toSave flag, unlike most lamp getters.
        /// </summary>
        public override int getLampLimit()
        {
            return NativeMethods.LampGetLampLimit(m_pUnman);
        }

        public override int getConditioning(bool toSave)
        {
            return NativeMethods.LampGetConditioning(m_pUnman, toSave);
        }

        public override void setConditioning(uint conditioning)
        {
            NativeMethods.LampSetConditioning(m_pUnman, conditioning);
        }

        public override String getLOCModule(bool toSave)
        {
            BufferHandle locModule;
            // toSave comes after the buffer here, unlike the int getters, where it is the only
            // argument. The text is copied out before the buffer leaves scope.
            return NativeMethods.FromNativeWString(NativeMethods.LampGetLOCModule(m_pUnman, &locModule, toSave));
        }

        public override void setLOCModule(String locModule)
        {
            // ToNativeWString fills the stack buffer from locModule before LampSetLOCModule gets
            // it. The buffer lives only for this call.
            BufferHandle module;
            NativeMethods.ToNativeWString(locModule, &module);
            NativeMethods.LampSetLOCModule(m_pUnman, &module);
        }

        public override int getMessageEnable(bool toSave)
        {
            return NativeMethods.LampGetMessageEnable(m_pUnman, toSave);
        }

        public override void setMessageEnable(uint conditioning)
        {
            NativeMethods.LampSetMessageEnable(m_pUnman, conditioning);
        }

        public override String getLampChanged(bool toSave)
        {
            BufferHandle lampChanged;
            // Same shape as getLOCModule: output buffer first, toSave second.
            return NativeMethods.FromNativeWString(NativeMethods.LampGetLampChanged(m_pUnman, &lampChanged, toSave));
        }

        public override void setLampChanged(String lampChanged)
        {
            // The text is put into a stack buffer first, and the native receives only the buffer's
            // address.
            BufferHandle changed;
            NativeMethods.ToNativeWString(lampChanged, &changed);
            NativeMethods.LampSetLampChanged(m_pUnman, &changed);
        }

        public override int getHoursOfUse(int lampNum, bool toSave)
        {
            // This overload binds to the LampGetHoursOfUseOfLamp export and passes lampNum before
            // toSave. The other overload has no lamp number.
            return NativeMethods.LampGetHoursOfUse(m_pUnman, lampNum, toSave);
        }

        public override int getHoursOfUse(bool toSave)
        {
            // Calls the single-argument export, which takes no lamp number.
            return NativeMethods.LampGetHoursOfUse(m_pUnman, toSave);
        }

        public override int getStatus(bool toSave)
        {
            return NativeMethods.LampGetStatus(m_pUnman, toSave);
        }

        public override int getSize(bool toSave)
        {
            return NativeMethods.LampGetSize(m_pUnman, toSave);
        }

        /// <summary>
        /// Size is sent as uint; getSize returns int.
        /// </summary>
        public override void setSize(uint lampSize)
        {
            NativeMethods.LampSetSize(m_pUnman, lampSize);
        }

        /// <summary>
        /// One LampHistoryBeanWrapImpl per record of the native collection, in its order.
        /// </summary>
        public override List<LampHistoryBeanWrap> getLampHistory()
        {
            // An uninitialised stack collection, which the overload below passes to
            // LampGetLampHistory to fill.
            std.LampHistoryCollection historyBeans;
            getLampHistory(&historyBeans);
            List<LampHistoryBeanWrap> lampHistory = new List<LampHistoryBeanWrap>();
            // Walks raw pointers from _first up to but not including _last. An empty collection,
            // where _first equals _last, gives an empty list; with three records, _last is _first
            // + 3 and the body runs three times.
            for (LampHistoryBean** historyBean = historyBeans._first; historyBean != historyBeans._last; ++historyBean)
            {
                // Dereferencing the slot gives the LampHistoryBean pointer that the new wrapper
                // receives.
                lampHistory.Add(new LampHistoryBeanWrapImpl(*historyBean));
            }
            return lampHistory;
        }

        public override void getLampHistory(std.LampHistoryCollection* historyBeans)
        {
            // historyBeans must point at a collection the native may write into; this member adds
            // nothing of its own.
            NativeMethods.LampGetLampHistory(m_pUnman, historyBeans);
        }

        /// <summary>
        /// Five out bools, in order: lamp power, intensity, aperture, iris position, dynamic iris
        /// mode. Each must be writable for the call.
        /// </summary>
        public override bool getEnabledSettings(bool* lampPowerEnabled, bool* intensityEnabled, bool* apertureEnabled, bool* irisPositionEnabled,
                bool* dynamicIrisModeEnabled)
        {
            return NativeMethods.LampGetEnabledSettings(m_pUnman, lampPowerEnabled, intensityEnabled, apertureEnabled, irisPositionEnabled,
                dynamicIrisModeEnabled);
        }

        /// <summary>
        /// Eighteen out pointers passed through in declaration order. conditioning is the only
        /// unsigned one, so its storage must be a uint.
        /// </summary>
        public override bool getSettings(int* lampMode, int* lampPowerMin, int* lampPowerMax, int* lampPower,
            int* intensityMin, int* intensityMax, int* intensity, int* apertureMin,
            int* apertureMax, int* aperture, int* apertureControlType, int* dynamicIrisMode,
            int* lampLimit, uint* conditioning, int* messageEnabled, int* lamp1HoursOfUse,
            int* lamp2HoursOfUse, int* size)
        {
            return NativeMethods.LampGetSettings(m_pUnman, lampMode, lampPowerMin, lampPowerMax, lampPower,
                intensityMin, intensityMax, intensity, apertureMin,
                apertureMax, aperture, apertureControlType, dynamicIrisMode,
                lampLimit, conditioning, messageEnabled, lamp1HoursOfUse,
                lamp2HoursOfUse, size);
        }

        public override int getDynamicIrisMode()
        {
            // Takes no toSave flag, unlike getLampMode.
            return NativeMethods.LampGetDynamicIrisMode(m_pUnman);
        }

        public override void setDynamicIrisMode(uint mode)
        {
            // The mode is sent unsigned, but getDynamicIrisMode returns int.
            NativeMethods.LampSetDynamicIrisMode(m_pUnman, mode);
        }

        public override bool isDynamicIrisModeEnabled()
        {
            return NativeMethods.LampIsDynamicIrisModeEnabled(m_pUnman);
        }
    }
}
