/*
 * One lamp history record for FakeLampInterfaceWrapImpl: serial number, hours and the lamp in use
 * come from the constructor; the other fields stay at zero or empty.
 */
using System;
using DeviceManagerSDKWrap;

namespace SelsaRio
{
    class FakeLampHistoryBean : LampHistoryBeanWrap
    {
        private String m_serialNumber;
        private uint m_hours;
        private uint m_lampUsed;

        public FakeLampHistoryBean(String serialNumber, int hours, int lampUsed)
        {
            m_serialNumber = serialNumber;
            m_hours = (uint)hours;
            m_lampUsed = (uint)lampUsed;
        }

        public override uint getBlock() { return 0; }
        public override uint getLampUsed() { return m_lampUsed; }
        public override uint getHours() { return m_hours; }
        public override uint getStrikes() { return 0; }
        public override String getSerialNumber() { return m_serialNumber; }
        public override String getInstallTime() { return ""; }
        public override String getUninstallTime() { return ""; }
    }
}
