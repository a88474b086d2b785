/*
 * A device type that needs no device: it reports the type name it was built with.
 */
using DeviceManagerSDKWrap;

namespace SelsaRio
{
    class FakeDeviceType : DeviceTypeWrap
    {
        private string m_name;

        public FakeDeviceType(string name)
        {
            m_name = name;
        }

        public override string Name
        {
            get { return m_name; }
        }
    }
}
