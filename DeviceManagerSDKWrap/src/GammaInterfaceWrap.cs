/*
 * Declares the gamma contract: the gamma curve type, the gamma value and the gamma correction
 * with its range. The gamma correction members have default bodies (correction 0, no range, a
 * set that does nothing), so a subclass compiles without overriding them.
 */
namespace DeviceManagerSDKWrap
{
    /*** Wrapper for unmanged class to access setter and getter for gamma attributes ***/
    public abstract class GammaInterfaceWrap
    {
        /***
         * Gets the gamma curve type
         ***/
        public abstract int getType();

        /***
         * Sets the gamma curve type
         ***/
        public abstract void setType(int curve);

        /***
         * Gets the gamma value
         ***/
        public abstract int getGamma();

        /***
         * Sets the gamma value
         ***/
        public abstract void setGamma(int gamma);

        /***
         * Gets the gamma correction
         ***/
        public virtual int getGammaCorrection()
        {
            return 0;
        }

        /***
         * Sets the gamma correction
         ***/
        public virtual void setGammaCorrection(int gammaCorrection)
        {
        }

        /***
         * Gets the range of acceptable gamma correction values; the default leaves both as they were
         * @param min - Returns the minimum gamma correction allowed
         * @param max - Returns the maximum gamma correction allowed
         ***/
        public virtual void getGammaCorrectionRange(ref int min, ref int max)
        {
        }
    }
}
