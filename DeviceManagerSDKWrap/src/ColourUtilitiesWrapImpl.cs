/*
 * The colour utilities over the SDK's CombineGamut.
 */
namespace DeviceManagerSDKWrap
{
    public unsafe class ColourUtilitiesWrapImpl : ColourUtilitiesWrap
    {
        public ColourUtilitiesWrapImpl()
        {
        }

        /***
         * Finds the colour gamut common to two colour spaces
         * @return A new gamut; space1 and space2 are left as they were
         ***/
        public override GamutWrap findCommonColourGamut(GamutWrap space1, GamutWrap space2)
        {
            Gamut first;
            Gamut second;
            GamutWrapImpl.copy(space1, &first);
            GamutWrapImpl.copy(space2, &second);
            GamutWrapImpl common = new GamutWrapImpl();
            NativeMethods.CombineGamut(common.Unman, &first, &second);
            return common;
        }
    }
}
