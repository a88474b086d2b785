/*
 * Declares the colour utilities: the common colour gamut of two colour spaces.
 */
namespace DeviceManagerSDKWrap
{
    public abstract class ColourUtilitiesWrap
    {
        /***
         * Finds the colour gamut common to two colour spaces
         * @return The common gamut
         ***/
        public abstract GamutWrap findCommonColourGamut(GamutWrap space1, GamutWrap space2);
    }
}
