/*
 * The gamma interface of one projector over the SDK's native GammaInterface: each member calls
 * the native function for it (see NativeMethods's Gamma region).
 */
namespace DeviceManagerSDKWrap
{
    /// <summary>
    /// Holds one native GammaInterface pointer, set once by the internal constructor, and passes it
    /// unchanged to every native call. It overrides the base class's default gamma correction
    /// members (correction 0, empty range, no-op set), so correction reads and writes reach the
    /// device instead of those defaults.
    /// </summary>
    public unsafe class GammaInterfaceWrapImpl : GammaInterfaceWrap
    {
        private GammaInterface* m_pUnman;

        internal GammaInterfaceWrapImpl(GammaInterface* gammaInterface)
        {
            m_pUnman = gammaInterface;
        }

        public override int getType()
        {
            return NativeMethods.GammaGetType(m_pUnman);
        }

        public override void setType(int curve)
        {
            NativeMethods.GammaSetType(m_pUnman, curve);
        }

        public override int getGamma()
        {
            return NativeMethods.GammaGetGamma(m_pUnman);
        }

        public override void setGamma(int gamma)
        {
            NativeMethods.GammaSetGamma(m_pUnman, gamma);
        }

        public override int getGammaCorrection()
        {
            return NativeMethods.GammaGetGammaCorrection(m_pUnman);
        }

        public override void setGammaCorrection(int gammaCorrection)
        {
            NativeMethods.GammaSetGammaCorrection(m_pUnman, gammaCorrection);
        }

        public override void getGammaCorrectionRange(ref int min, ref int max)
        {
            // The ref arguments may live in movable managed memory, so fixed pins both for as long
            // as the native function writes the range through the pointers.
            fixed (int* pMin = &min, pMax = &max)
            {
                NativeMethods.GammaGetGammaCorrectionRange(m_pUnman, pMin, pMax);
            }
        }
    }
}
