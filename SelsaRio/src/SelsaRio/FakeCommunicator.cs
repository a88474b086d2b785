/*
 * Presents a CommunicatorWrap that needs no device. It reports the type "Ethernet", gives the IP
 * string passed in as its location (empty by default), and always reports itself connected.
 */
namespace SelsaRio
{
    internal class FakeCommunicator : DeviceManagerSDKWrap.CommunicatorWrap
    {
        private string m_ip;


        #region Constructors
        public FakeCommunicator()
        {
            m_ip = "";
        }

        public FakeCommunicator(string ip)
        {
            m_ip = ip;
        }
        #endregion

        #region Inherited Methods
        public override string TypeDes
        {
            get { return "Ethernet"; }
        }

        public override string LocationDes
        {
            get { return m_ip; }
        }

        public override bool isConnected()
        {
            return true;
        }
        #endregion
    }
}
