/*
 * Wraps one native Projector built from an existing device and hands out managed wrappers for its
 * interfaces. The constructor allocates native storage, builds the projector in it from the
 * device's native pointer, and frees the storage if construction throws. Each accessor creates its
 * wrapper on the first call from the matching NativeMethods getter and caches it in a field, so
 * later calls return the same object. When the native getter yields null, nothing is cached and
 * the next call asks again.
 */
using System;
using System.Linq;

namespace DeviceManagerSDKWrap
{
    /*** Wrapper class for unmanged C++ devices that requires use of pointers ***/
    public unsafe class ProjectorWrap
    {
        /*** Private projector instance definition and variables ***/
        private Projector* m_pUnman;
        /// <summary>
        /// Lazily filled wrapper cache, one field per interface. Each field stays null until its
        /// accessor succeeds once, so null also means the native interface was unavailable at the
        /// last attempt.
        /// </summary>
        private ControlInterfaceWrap m_controlInterface = null;
        private StatusInterfaceWrap m_statusInterface = null;
        private TestPatternInterfaceWrap m_testPatternInterface = null;
        private LensInterfaceWrap m_lensInterface = null;
        private ImageInterfaceWrap m_imageInterface = null;
        private ColorInterfaceWrap m_colorInterface = null;
        private LampInterfaceWrap m_lampInterface = null;
        private PictureInPictureInterfaceWrap m_pictureInPictureInterface = null;
        private PreferencesInterfaceWrap m_preferencesInterface = null;
        private ChannelInterfaceWrap m_channelInterface = null;
        private GammaInterfaceWrap m_gammaInterface = null;

        /// <summary>
        /// This will construct a ProjectorWrap from an existing device.
        /// </summary>
        /// <param name="device"></param>
        public ProjectorWrap(DeviceWrap device)
        {
            // Starts null and stays null when the allocation returns null, because construction is
            // then skipped.
            m_pUnman = null;
            // Raw native allocation for the Projector; the cast only reinterprets the returned
            // address.
            Projector* projector = (Projector*)NativeMethods.@new(4u);
            // The flag becomes true only after the construction step returns, so the finally block
            // frees the allocation exactly when InitProjector throws. A null allocation also
            // reaches true, and in that case nothing was constructed.
            bool bDidConstruct = false;
            try
            {
                if (projector != null)
                {
                    // m_pUnman takes the pointer returned by the native constructor, with the
                    // device's native handle unwrapped from device.Unman through ToPointer.
                    m_pUnman = NativeMethods.InitProjector(projector, (Device*)device.Unman.ToPointer());
                }
                bDidConstruct = true;
            }
            finally
            {
                if (!bDidConstruct)
                {
                    // Frees only on failure. After success m_pUnman points into this allocation,
                    // so deleting it here would leave the projector pointer dangling.
                    NativeMethods.delete(projector);
                }
            }   //end try-finally
        }   //end constructor

        /***
         * Gets the control interface instance
         * @return The control interface instance pointer
         ***/
        public ControlInterfaceWrap getControlInterfaceForInit()
        {
            // The native getter is asked only while the cache is empty. A null result leaves the
            // cache empty, so this call returns null and a later call tries again.
            if (m_controlInterface == null)
            {
                ControlInterface* controlInterface = NativeMethods.GetControlInterface(m_pUnman);
                if (controlInterface != null)
                {
                    m_controlInterface = new ControlInterfaceWrapImpl(controlInterface);
                }
            }
            return m_controlInterface;
        }

        /***
         * Gets the status interface instance
         * @return The status interface instance pointer
         ***/
        public StatusInterfaceWrap getStatusInterfaceForInit()
        {
            // Same cache-then-create pattern as getControlInterfaceForInit; returns null while the
            // native status interface is missing.
            if (m_statusInterface == null)
            {
                StatusInterface* statusInterface = NativeMethods.GetStatusInterface(m_pUnman);
                if (statusInterface != null)
                {
                    m_statusInterface = new StatusInterfaceWrapImpl(statusInterface);
                }
            }
            return m_statusInterface;
        }

        /***
         * Gets the test pattern interface instance
         * @return The test pattern interface instance pointer
         ***/
        public TestPatternInterfaceWrap getTestPatternInterfaceForInit()
        {
            // Same lazy pattern for the test pattern interface.
            if (m_testPatternInterface == null)
            {
                TestPatternInterface* testPatternInterface = NativeMethods.GetTestPatternInterface(m_pUnman);
                if (testPatternInterface != null)
                {
                    m_testPatternInterface = new TestPatternInterfaceWrapImpl(testPatternInterface);
                }
            }
            return m_testPatternInterface;
        }

        /***
         * Gets the lens interface instance
         * @return The lens interface instance pointer
         ***/
        public LensInterfaceWrap getLensInterfaceForInit()
        {
            // Same lazy pattern for the lens interface.
            if (m_lensInterface == null)
            {
                LensInterface* lensInterface = NativeMethods.GetLensInterface(m_pUnman);
                if (lensInterface != null)
                {
                    m_lensInterface = new LensInterfaceWrapImpl(lensInterface);
                }
            }
            return m_lensInterface;
        }

        /***
         * Gets the image interface instance
         * @return The image interface instance pointer
         ***/
        public ImageInterfaceWrap getImageInterfaceForInit()
        {
            // Same lazy pattern; this cached instance is the only way ImageInterfaceWrapImpl gets
            // its native pointer in the code shown.
            if (m_imageInterface == null)
            {
                ImageInterface* imageInterface = NativeMethods.GetImageInterface(m_pUnman);
                if (imageInterface != null)
                {
                    m_imageInterface = new ImageInterfaceWrapImpl(imageInterface);
                }
            }
            return m_imageInterface;
        }

        /***
         * Gets the color interface instance
         * @return The color interface instance pointer
         ***/
        public ColorInterfaceWrap getColorInterfaceForInit()
        {
            if (m_colorInterface == null)
            {
                ColorInterface* colorInterface = NativeMethods.GetColorInterface(m_pUnman);
                if (colorInterface != null)
                {
                    m_colorInterface = new ColorInterfaceWrapImpl(colorInterface);
                }
            }
            return m_colorInterface;
        }

        /***
         * Gets the lamp interface instance
         * @return The lamp interface instance pointer
         ***/
        public LampInterfaceWrap getLampInterfaceForInit()
        {
            // Same lazy pattern; the wrapper it returns can still report isLampInterfaceAvailable.
            if (m_lampInterface == null)
            {
                LampInterface* lampInterface = NativeMethods.GetLampInterface(m_pUnman);
                if (lampInterface != null)
                {
                    m_lampInterface = new LampInterfaceWrapImpl(lampInterface);
                }
            }
            return m_lampInterface;
        }

        /***
         * Gets the picture in picture interface instance
         * @return The picture in picture interface instance pointer
         ***/
        public PictureInPictureInterfaceWrap getPictureInPictureInterfaceForInit()
        {
            if (m_pictureInPictureInterface == null)
            {
                PictureInPictureInterface* pictureInPictureInterface = NativeMethods.GetPictureInPictureInterface(m_pUnman);
                if (pictureInPictureInterface != null)
                {
                    m_pictureInPictureInterface = new PictureInPictureInterfaceWrapImpl(pictureInPictureInterface);
                }
            }
            return m_pictureInPictureInterface;
        }

        /***
         * Gets the preferences interface instance
         * @return The preferences interface instance pointer
         ***/
        public PreferencesInterfaceWrap getPreferencesInterface()
        {
            if (m_preferencesInterface == null)
            {
                // Unlike the other accessors, this wraps whatever pointer the native getter
                // returns without testing it. The first call therefore always caches a
                // PreferencesInterfaceWrapImpl, and this method never returns null.
                m_preferencesInterface = new PreferencesInterfaceWrapImpl(NativeMethods.GetPreferencesInterface(m_pUnman));
            }
            return m_preferencesInterface;
        }

        /***
         * Gets the channel interface instance
         * @return The channel interface instance pointer
         ***/
        public ChannelInterfaceWrap getChannelInterface()
        {
            // Same lazy pattern as the ForInit accessors; returns null while no native channel
            // interface exists.
            if (m_channelInterface == null)
            {
                ChannelInterface* channelInterface = NativeMethods.GetChannelInterface(m_pUnman);
                if (channelInterface != null)
                {
                    m_channelInterface = new ChannelInterfaceWrapImpl(channelInterface);
                }
            }
            return m_channelInterface;
        }

        /***
         * Gets the gamma interface instance
         * @return The gamma interface instance pointer
         ***/
        public GammaInterfaceWrap getGammaInterfaceForInit()
        {
            if (m_gammaInterface == null)
            {
                GammaInterface* gammaInterface = NativeMethods.GetGammaInterface(m_pUnman);
                if (gammaInterface != null)
                {
                    m_gammaInterface = new GammaInterfaceWrapImpl(gammaInterface);
                }
            }
            return m_gammaInterface;
        }

        /***
         * Sets name of the projector
         ***/
        public String Name
        {
            set { }
        }

        /***
         * Gets/Sets the projector id of the projector
         * @return The id of the device
         ***/
        public int Id
        {
            // Asked of the native projector on every read; nothing is cached.
            get { return NativeMethods.GetProjectorNumber(m_pUnman); }
            set { }
        }

    }   //end ProjectorWrap
}
