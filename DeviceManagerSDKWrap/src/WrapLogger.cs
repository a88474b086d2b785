/*
 * The wrapper's handle on the SDK's log, which the program closes on exit.
 */
namespace DeviceManagerSDKWrap
{
    public class WrapLogger
    {
        /***
         * Closes the SDK's log
         ***/
        public static void close()
        {
            NativeMethods.CloseLog();
        }
    }
}
