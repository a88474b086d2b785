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
        internal LampInterfaceWrapImpl(LampInterface* lampInterface)
        {
            m_pUnman = lampInterface;
        }

        public override int getLampMode(bool toSave)
        {
            return Module1.LampGetLampMode(m_pUnman, toSave);
        }

        public override void setLampMode(uint lampMode)
        {
            Module1.LampSetLampMode(m_pUnman, lampMode);
        }

        public override int getLampPower(bool toSave)
        {
            return Module1.LampGetLampPower(m_pUnman, toSave);
        }

        public override void setLampPower(uint lampPower)
        {
            Module1.LampSetLampPower(m_pUnman, lampPower);
        }

        public override void getLampPowerRange(ref int min, ref int max)
        {
            fixed (int* pMin = &min, pMax = &max)
            {
                Module1.LampGetLampPowerRange(m_pUnman, pMin, pMax);
            }
        }

        public override String getLampPowerRange()
        {
            BufferHandle range;
            return Module1.FromNativeWString(Module1.LampGetLampPowerRange(m_pUnman, &range));
        }

        public override int getLampPowerMin()
        {
            return Module1.LampGetLampPowerMin(m_pUnman);
        }

        public override int getLampPowerMax()
        {
            return Module1.LampGetLampPowerMax(m_pUnman);
        }

        public override bool isLampPowerEnabled()
        {
            return Module1.LampIsLampPowerEnabled(m_pUnman);
        }

        public override int getIntensity(bool toSave)
        {
            return Module1.LampGetIntensity(m_pUnman, toSave);
        }

        public override void setIntensity(uint lampIntensity)
        {
            Module1.LampSetIntensity(m_pUnman, lampIntensity);
        }

        public override void getIntensityRange(ref int min, ref int max)
        {
            fixed (int* pMin = &min, pMax = &max)
            {
                Module1.LampGetIntensityRange(m_pUnman, pMin, pMax);
            }
        }

        public override int getIntensityMin()
        {
            return Module1.LampGetIntensityMin(m_pUnman);
        }

        public override int getIntensityMax()
        {
            return Module1.LampGetIntensityMax(m_pUnman);
        }

        public override bool isIntensityEnabled()
        {
            return Module1.LampIsIntensityEnabled(m_pUnman);
        }

        public override int getAperture(bool toSave)
        {
            return Module1.LampGetAperture(m_pUnman, toSave);
        }

        public override void setAperture(uint lampAperture)
        {
            Module1.LampSetAperture(m_pUnman, lampAperture);
        }

        public override void getApertureRange(ref int min, ref int max)
        {
            fixed (int* pMin = &min, pMax = &max)
            {
                Module1.LampGetApertureRange(m_pUnman, pMin, pMax);
            }
        }

        public override bool isDynamicIrisAvailable()
        {
            return Module1.LampIsDynamicIrisAvailable(m_pUnman);
        }

        public override int getApertureMin()
        {
            return Module1.LampGetApertureMin(m_pUnman);
        }

        public override int getApertureMax()
        {
            return Module1.LampGetApertureMax(m_pUnman);
        }

        public override void adjustAperture(uint apertureDirection)
        {
            Module1.LampAdjustAperture(m_pUnman, apertureDirection);
        }

        public override bool isApertureEnabled()
        {
            return Module1.LampIsApertureEnabled(m_pUnman);
        }

        public override void setApertureControlType(int apertureControlType)
        {
            Module1.LampSetApertureControlType(m_pUnman, apertureControlType);
        }

        public override int getApertureControlType()
        {
            return Module1.LampGetApertureControlType(m_pUnman);
        }

        public override int getLampLimit()
        {
            return Module1.LampGetLampLimit(m_pUnman);
        }

        public override int getConditioning(bool toSave)
        {
            return Module1.LampGetConditioning(m_pUnman, toSave);
        }

        public override void setConditioning(uint conditioning)
        {
            Module1.LampSetConditioning(m_pUnman, conditioning);
        }

        public override String getLOCModule(bool toSave)
        {
            BufferHandle locModule;
            return Module1.FromNativeWString(Module1.LampGetLOCModule(m_pUnman, &locModule, toSave));
        }

        public override void setLOCModule(String locModule)
        {
            BufferHandle module;
            Module1.ToNativeWString(locModule, &module);
            Module1.LampSetLOCModule(m_pUnman, &module);
        }

        public override int getMessageEnable(bool toSave)
        {
            return Module1.LampGetMessageEnable(m_pUnman, toSave);
        }

        public override void setMessageEnable(uint conditioning)
        {
            Module1.LampSetMessageEnable(m_pUnman, conditioning);
        }

        public override String getLampChanged(bool toSave)
        {
            BufferHandle lampChanged;
            return Module1.FromNativeWString(Module1.LampGetLampChanged(m_pUnman, &lampChanged, toSave));
        }

        public override void setLampChanged(String lampChanged)
        {
            BufferHandle changed;
            Module1.ToNativeWString(lampChanged, &changed);
            Module1.LampSetLampChanged(m_pUnman, &changed);
        }

        public override int getHoursOfUse(int lampNum, bool toSave)
        {
            return Module1.LampGetHoursOfUse(m_pUnman, lampNum, toSave);
        }

        public override int getHoursOfUse(bool toSave)
        {
            return Module1.LampGetHoursOfUse(m_pUnman, toSave);
        }

        public override int getStatus(bool toSave)
        {
            return Module1.LampGetStatus(m_pUnman, toSave);
        }

        public override int getSize(bool toSave)
        {
            return Module1.LampGetSize(m_pUnman, toSave);
        }

        public override void setSize(uint lampSize)
        {
            Module1.LampSetSize(m_pUnman, lampSize);
        }

        /// <summary>
        /// One LampHistoryBeanWrapImpl per record of the native collection, in its order.
        /// </summary>
        public override List<LampHistoryBeanWrap> getLampHistory()
        {
            std.LampHistoryCollection historyBeans;
            getLampHistory(&historyBeans);
            List<LampHistoryBeanWrap> lampHistory = new List<LampHistoryBeanWrap>();
            for (LampHistoryBean** historyBean = historyBeans._first; historyBean != historyBeans._last; ++historyBean)
            {
                lampHistory.Add(new LampHistoryBeanWrapImpl(*historyBean));
            }
            return lampHistory;
        }

        public override void getLampHistory(std.LampHistoryCollection* historyBeans)
        {
            Module1.LampGetLampHistory(m_pUnman, historyBeans);
        }

        public override bool getEnabledSettings(bool* lampPowerEnabled, bool* intensityEnabled, bool* apertureEnabled, bool* irisPositionEnabled,
                bool* dynamicIrisModeEnabled)
        {
            return Module1.LampGetEnabledSettings(m_pUnman, lampPowerEnabled, intensityEnabled, apertureEnabled, irisPositionEnabled,
                dynamicIrisModeEnabled);
        }

        public override bool getSettings(int* lampMode, int* lampPowerMin, int* lampPowerMax, int* lampPower,
            int* intensityMin, int* intensityMax, int* intensity, int* apertureMin,
            int* apertureMax, int* aperture, int* apertureControlType, int* dynamicIrisMode,
            int* lampLimit, uint* conditioning, int* messageEnabled, int* lamp1HoursOfUse,
            int* lamp2HoursOfUse, int* size)
        {
            return Module1.LampGetSettings(m_pUnman, lampMode, lampPowerMin, lampPowerMax, lampPower,
                intensityMin, intensityMax, intensity, apertureMin,
                apertureMax, aperture, apertureControlType, dynamicIrisMode,
                lampLimit, conditioning, messageEnabled, lamp1HoursOfUse,
                lamp2HoursOfUse, size);
        }

        public override int getDynamicIrisMode()
        {
            return Module1.LampGetDynamicIrisMode(m_pUnman);
        }

        public override void setDynamicIrisMode(uint mode)
        {
            Module1.LampSetDynamicIrisMode(m_pUnman, mode);
        }

        public override bool isDynamicIrisModeEnabled()
        {
            return Module1.LampIsDynamicIrisModeEnabled(m_pUnman);
        }
    }
}
