/*
 * The gamma interface of one projector over the SDK's native GammaInterface: each member calls
 * the native function for it (see Module1's Gamma region).
 */
namespace DeviceManagerSDKWrap
{
    public unsafe class GammaInterfaceWrapImpl : GammaInterfaceWrap
    {
        private GammaInterface* m_pUnman;

        internal GammaInterfaceWrapImpl(GammaInterface* gammaInterface)
        {
            m_pUnman = gammaInterface;
        }

        public override int getType()
        {
            return Module1.GammaGetType(m_pUnman);
        }

        public override void setType(int curve)
        {
            Module1.GammaSetType(m_pUnman, curve);
        }

        public override int getGamma()
        {
            return Module1.GammaGetGamma(m_pUnman);
        }

        public override void setGamma(int gamma)
        {
            Module1.GammaSetGamma(m_pUnman, gamma);
        }

        public override int getGammaCorrection()
        {
            return Module1.GammaGetGammaCorrection(m_pUnman);
        }

        public override void setGammaCorrection(int gammaCorrection)
        {
            Module1.GammaSetGammaCorrection(m_pUnman, gammaCorrection);
        }

        public override void getGammaCorrectionRange(ref int min, ref int max)
        {
            fixed (int* pMin = &min, pMax = &max)
            {
                Module1.GammaGetGammaCorrectionRange(m_pUnman, pMin, pMax);
            }
        }
    }
}
