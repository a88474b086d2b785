/*
 * Static entry point that forwards initializeHitachi straight to NativeMethods.initializeHitachi,
 * as KomodoWrap, MobiusWrap and TalvatoWrap do for their modules.
 */
namespace DeviceManagerSDKWrap
{
    public class HitachiWrap
    {
        /***
         * Creates a Hitachi instance and initializes
         ***/
        public static void initializeHitachi()
        {
            NativeMethods.initializeHitachi();
        }
    }
}
