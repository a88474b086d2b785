/*
 * Stands in for the lamp interface by keeping each set value in a field and handing it back from
 * the matching getter, with the plain and toSave overloads reading the same field. Ranges, hours
 * of use, status and the lamp limit are fixed constants. getLampHistory builds a new sample list
 * on each call, and the two unsafe methods write fixed flags and settings through pointers
 * supplied by the caller.
 */
using System.Collections.Generic;

using DeviceManagerSDKWrap;
using System.Windows;

namespace SelsaRio
{
    class FakeLampInterfaceWrapImpl : LampInterfaceWrap
    {
        private int m_lampMode = 0;
        private int m_lampPower = 0;
        private int m_intensity;
        private int m_aperture;
        private int m_apertureControlType;
        private int m_conditioning;
        /// <summary>
        /// Starts null, so getLOCModule returns null until setLOCModule is called, while
        /// m_lampChanged starts as an empty string.
        /// </summary>
        private string m_LOCModule;
        private int m_messageEnable;
        private int m_size;
        /// <summary>
        /// Never assigned elsewhere in the class, so isDynamicIrisAvailable always reports true.
        /// </summary>
        private bool m_dynamicIrisAvailable = true;
        private string m_lampChanged = "";


        public override bool isLampInterfaceAvailable() { return true; }

        public override int getLampMode() { return m_lampMode; }
        public override int getLampMode(bool toSave) { return m_lampMode; }
        /// <summary>
        /// The uint is cast to int when stored, as in every uint setter here, so a value above
        /// int.MaxValue reads back negative in the default unchecked context.
        /// </summary>
        public override void setLampMode(uint lampMode) { m_lampMode = (int)lampMode; }

        public override int getLampPower() { return m_lampPower; }
        public override int getLampPower(bool toSave) { return m_lampPower; }
        public override void setLampPower(uint lampPower) { m_lampPower = (int)lampPower; }
        /// <summary>
        /// The string overload returns an empty string, while the ref overload and
        /// getLampPowerMin/getLampPowerMax report 0 to 100; setLampPower does not check against
        /// these bounds, so 250 is stored and returned.
        /// </summary>
        public override string getLampPowerRange() { return ""; }
        public override void getLampPowerRange(ref int min, ref int max) { min = 0; max = 100; }
        public override int getLampPowerMin() { return 0; }
        public override int getLampPowerMax() { return 100; }
        public override bool isLampPowerEnabled() { return true; }

        public override int getIntensity() { return m_intensity; }
        public override int getIntensity(bool toSave) { return m_intensity; }
        public override void setIntensity(uint lampIntensity) { m_intensity = (int)lampIntensity; }
        public override void getIntensityRange(ref int min, ref int max) { min = 0; max = 500; }
        public override int getIntensityMin() { return 0; }
        public override int getIntensityMax() { return 500; }
        public override bool isIntensityEnabled() { return true; }

        public override int getAperture() { return m_aperture; }
        public override int getAperture(bool toSave) { return m_aperture; }
        public override void setAperture(uint lampAperture) { m_aperture = (int)lampAperture; }
        public override void getApertureRange(ref int min, ref int max) { min = 0; max = 500; }
        public override int getApertureMin() { return 0; }
        public override int getApertureMax() { return 500; }
        /// <summary>
        /// Ignores the direction, so the stored aperture is unchanged and getAperture returns the
        /// same value afterwards.
        /// </summary>
        public override void adjustAperture(uint apertureDirection) { }
        public override bool isApertureEnabled() { return true; }

        public override void setApertureControlType(int apertureControlType) { m_apertureControlType = apertureControlType; }
        public override int getApertureControlType() { return m_apertureControlType; }

        public override bool isDynamicIrisAvailable() { return m_dynamicIrisAvailable; }

        public override int getLampLimit() { return 0; }

        public override int getConditioning() { return m_conditioning; }
        public override int getConditioning(bool toSave) { return m_conditioning; }
        public override void setConditioning(uint conditioning) { m_conditioning = (int)conditioning; }

        public override string getLOCModule() { return m_LOCModule; }
        public override string getLOCModule(bool toSave) { return m_LOCModule; }
        public override void setLOCModule(string locModule) { m_LOCModule = locModule; }

        public override int getMessageEnable() { return m_messageEnable; }
        public override int getMessageEnable(bool toSave) { return m_messageEnable; }
        public override void setMessageEnable(uint conditioning) { m_messageEnable = (int)conditioning; }

        public override string getLampChanged() { return m_lampChanged; }
        public override string getLampChanged(bool toSave) { return m_lampChanged; }
        public override void setLampChanged(string lampChanged) { m_lampChanged = lampChanged; }

        /// <summary>
        /// These overloads, getLampLimit and both getStatus overloads return 0 whatever arguments
        /// are passed, including lampNum.
        /// </summary>
        public override int getHoursOfUse() { return 0; }
        public override int getHoursOfUse(bool toSave) { return 0; }
        public override int getHoursOfUse(int lampNum, bool toSave) { return 0; }

        public override int getStatus() { return 0; }
        public override int getStatus(bool toSave) { return 0; }

        public override int getSize() { return m_size; }
        public override int getSize(bool toSave) { return m_size; }
        public override void setSize(uint lampSize) { m_size = (int)lampSize; }

        public override List<LampHistoryBeanWrap> getLampHistory() 
        {
            // A new list is built on every call, so a caller may modify it without affecting later
            // calls. The same nine entries appear twice in the same order, first with 1 as the
            // last constructor argument and then with 2, giving eighteen items.
            return new List<LampHistoryBeanWrap>()
                    {
                        new FakeLampHistoryBean("VF313", 0, 1),
                        new FakeLampHistoryBean("GP9.21", 923, 1),
                        new FakeLampHistoryBean("VFS313", 0, 1),
                        new FakeLampHistoryBean("", 999999999, 1),
                        new FakeLampHistoryBean("DN4218", 924, 1),
                        new FakeLampHistoryBean("", 999999999, 1),
                        new FakeLampHistoryBean("GP3019", 127, 1),
                        new FakeLampHistoryBean("", 999999999, 1),
                        new FakeLampHistoryBean("GP4609", 572, 1),

                        new FakeLampHistoryBean("VF313", 0, 2),
                        new FakeLampHistoryBean("GP9.21", 923, 2),
                        new FakeLampHistoryBean("VFS313", 0, 2),
                        new FakeLampHistoryBean("", 999999999, 2),
                        new FakeLampHistoryBean("DN4218", 924, 2),
                        new FakeLampHistoryBean("", 999999999, 2),
                        new FakeLampHistoryBean("GP3019", 127, 2),
                        new FakeLampHistoryBean("", 999999999, 2),
                        new FakeLampHistoryBean("GP4609", 572, 2),
                    };
        }

        /// <summary>
        /// The caller must pass valid writable pointers for all five flags. Each flag is set to
        /// true and the method always returns true, without consulting the is...Enabled methods.
        /// </summary>
        unsafe public override bool getEnabledSettings(bool* lampPowerEnabled, bool* intensityEnabled, bool* apertureEnabled, bool* irisPositionEnabled, bool* dynamicIrisModeEnabled)
        {
            *lampPowerEnabled = true;
            *intensityEnabled = true;
            *apertureEnabled = true;
            *dynamicIrisModeEnabled = true;
            *irisPositionEnabled = true;
            return true;
        }
        /// <summary>
        /// Only lampMode and apertureControlType come from stored fields. The other values written
        /// here are constants that differ from the individual getters: lamp power is reported as
        /// 300 within 300 to 400, and intensity and aperture ranges as 0 to 100, whereas
        /// getLampPowerMax returns 100 and getIntensityMax returns 500.
        /// </summary>
        unsafe public override bool getSettings(int* lampMode, int* lampPowerMin, int* lampPowerMax, int* lampPower, int* intensityMin, int* intensityMax, int* intensity, int* apertureMin, int* apertureMax, int* aperture, int* apertureControlType, int* dynamicIrisMode, int* lampLimit, uint* conditioning, int* messageEnabled, int* lamp1HoursOfUse, int* lamp2HoursOfUse, int* size)
        {
            *lampMode = m_lampMode;
            *lampPowerMin = 300;
            *lampPowerMax = 400;
            *lampPower = 300;
            *intensityMin = 0;
            *intensityMax = 100;
            *intensity = 0;
            *apertureMin = 0;
            *apertureMax = 100;
            *aperture = 0;
            *apertureControlType = m_apertureControlType;
            *dynamicIrisMode = 0;
            return true;
        }

        /// <summary>
        /// Always 0, because setDynamicIrisMode discards its argument.
        /// </summary>
        public override int getDynamicIrisMode()
        {
            return 0;
        }

        /// <summary>
        /// Accepts the mode and discards it; nothing is stored.
        /// </summary>
        public override void setDynamicIrisMode(uint mode)
        {
        }

        /// <summary>
        /// Fixed at false, whereas getEnabledSettings writes true for dynamicIrisModeEnabled; the
        /// two methods are not linked.
        /// </summary>
        public override bool isDynamicIrisModeEnabled()
        {
            return false;
        }
    }
}
