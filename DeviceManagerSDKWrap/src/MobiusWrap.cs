/*
 * Static entry point that forwards initializeMobius straight to NativeMethods.initializeMobius; it
 * also declares static native and managed instance slots, both starting null.
 */
namespace DeviceManagerSDKWrap
{
    public class MobiusWrap
    {
        /*** Class instance definitions ***/
        private static unsafe MobiusUnman* m_pInstanceUnman = null;

        private static MobiusWrap m_pInstance = null;

        /***
         * Creates a Mobius instance and initializes
         ***/
        public static unsafe void initializeMobius()
        {
            NativeMethods.initializeMobius();
        }
    }
}
