/*
 * Static entry point that forwards initializeKomodo straight to NativeMethods.initializeKomodo; it
 * also declares static native and managed instance slots, both starting null.
 */
namespace DeviceManagerSDKWrap
{
    public class KomodoWrap
    {
        /*** Class instance definitions ***/
        private static unsafe KomodoUnman* m_pInstanceUnman = null;

        private static KomodoWrap m_pInstance = null;

        /***
         * Creates a Komodo instance and initializes
         ***/
        public static unsafe void initializeKomodo()
        {
            NativeMethods.initializeKomodo();
        }
    }
}
