/*
 * Declares the connection a device or template talks through (its type, "Ethernet" or "Serial",
 * its location, "address:port" or the serial port, and whether it is connected) and the
 * implementation over the native Communicator.
 */
using System;

namespace DeviceManagerSDKWrap
{
    /*** Wrapper for the unmanaged communicator of a device ***/
    public abstract class CommunicatorWrap
    {
        /***
         * Gets the type of the connection: "Ethernet" or "Serial"
         ***/
        public abstract String TypeDes { get; }

        /***
         * Gets the location of the connection: "address:port" for Ethernet, the port for serial
         ***/
        public abstract String LocationDes { get; }

        /***
         * Queries whether the device answers through this connection
         ***/
        public abstract bool isConnected();
    }

    public unsafe class CommunicatorWrapImpl : CommunicatorWrap
    {
        private Communicator* m_pUnman;

        internal CommunicatorWrapImpl(Communicator* communicator)
        {
            m_pUnman = communicator;
        }

        public override String TypeDes
        {
            get
            {
                BufferHandle type;
                return NativeMethods.FromNativeWString(NativeMethods.GetCommunicatorType(m_pUnman, &type));
            }
        }

        public override String LocationDes
        {
            get
            {
                BufferHandle location;
                return NativeMethods.FromNativeWString(NativeMethods.GetCommunicatorLocation(m_pUnman, &location));
            }
        }

        public override bool isConnected()
        {
            return NativeMethods.CheckCommunicator(m_pUnman);
        }
    }
}
