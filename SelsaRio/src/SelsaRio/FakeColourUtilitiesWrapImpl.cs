/*
 * Colour utilities stub: the common gamut of two spaces is simply the first one passed.
 */
using DeviceManagerSDKWrap;

namespace SelsaRio
{
    class FakeColourUtilitiesWrapImpl : ColourUtilitiesWrap
    {
        public override GamutWrap findCommonColourGamut(GamutWrap space1, GamutWrap space2)
        {
            return space1;  
        }
    }
}
