/*
 * Describes one lamp history record as a read-only abstract type and supplies a field-backed
 * implementation. Each getter in LampHistoryBeanWrapImpl returns its stored field directly, with
 * no native call, conversion or validation, so a record shows exactly the values it was filled
 * with. Install and uninstall times stay strings and are never parsed here.
 */
using System;

namespace DeviceManagerSDKWrap
{
    /***
     * Lamp history for individual light sources
     ***/
    public abstract class LampHistoryBeanWrap
    {
        /***
         * Retrieves the simple block id
         * @return block ID
         ***/
        public abstract uint getBlock();

        /***
         * Retrieves the lamp currently in use
         * @return 0 - not in use, 1 - lamp1 in use, 2 - lamp2 in use
         ***/
        public abstract uint getLampUsed();

        /***
         * Retrieves the number of hours the lamp has been in use
         * @return the lamp hours in use
         ***/
        public abstract uint getHours();

        /***
         * Retrieves the number of times the lamp has been illuminated
         * @return the number of lamp strikes
         ***/
        public abstract uint getStrikes();

        /***
         * Retrieves the serial number of the lamp
         * @return the lamp serial number
         ***/
        public abstract String getSerialNumber();

        /***
         * Retrieves the date that the lamp was installed
         * @return the installation time
         ***/
        public abstract String getInstallTime();

        /***
         * Retrieves the date that the lamp was uninstalled
         * @return the time when the lamp was uninstalled
         ***/
        public abstract String getUninstallTime();
    };

    /// <summary>
    /// Plain value holder: all seven fields are private and its public members only read them, so
    /// nothing outside the class changes a record through this type.
    /// </summary>
    public class LampHistoryBeanWrapImpl : LampHistoryBeanWrap
    {
        private uint m_block; //Simple block id
        private uint m_lampUsed; //lamp currently in use 0 - none, 1 - lamp1 in use 2 - lamp2 in use
        private uint m_hours; //hours of lamp in use
        private String m_serialNumber; //lamp serial number
        private uint m_strikes;//count of lamp strikes
        private String m_installTime; //lamp install time
        private String m_uninstallTime; //lamp uninstall time

        /// <summary>
        /// Copies one record of the native lamp history, as LampInterfaceWrapImpl.getLampHistory
        /// lists it, into the fields.
        /// </summary>
        internal unsafe LampHistoryBeanWrapImpl(LampHistoryBean* historyBean)
        {
            BufferHandle text;
            m_block = NativeMethods.GetLampHistoryNumber1(historyBean);
            m_lampUsed = NativeMethods.GetLampHistoryNumber2(historyBean);
            m_hours = NativeMethods.GetLampHistoryNumber3(historyBean);
            m_strikes = NativeMethods.GetLampHistoryNumber4(historyBean);
            m_serialNumber = NativeMethods.FromNativeWString(NativeMethods.GetLampHistoryText1(historyBean, &text));
            m_installTime = NativeMethods.FromNativeWString(NativeMethods.GetLampHistoryText2(historyBean, &text));
            m_uninstallTime = NativeMethods.FromNativeWString(NativeMethods.GetLampHistoryText3(historyBean, &text));
        }

        /// <summary>
        /// Getters return fields exactly as stored: a uint field comes back unchanged, and a string
        /// field that was never assigned comes back as null.
        /// </summary>
        public override uint getBlock() { return m_block; }

        public override uint getLampUsed() { return m_lampUsed; }

        public override uint getHours() { return m_hours; }

        public override String getSerialNumber() { return m_serialNumber; }

        public override uint getStrikes() { return m_strikes; }

        public override String getInstallTime() { return m_installTime; }

        public override String getUninstallTime() { return m_uninstallTime; }

        /*Please refer "LampHistoryBeanWrap.cs" for function definitions*/
    };
}
