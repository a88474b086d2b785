/*
 * Static entry point that forwards initializeTalvato straight to
 * NativeMethods.initializeTalvato; it also declares static native and managed instance slots,
 * both starting null.
 */
namespace DeviceManagerSDKWrap
{
    public class TalvatoWrap
    {
        /*** Class instance definitions ***/
        private static unsafe TalvatoUnman* m_pInstanceUnman = null;

        private static TalvatoWrap m_pInstance = null;

        /***
         * Creates a Talvato instance and initializes
         ***/
        public static unsafe void initializeTalvato()
        {
            NativeMethods.initializeTalvato();
        }
    }  
}
