/*
 * Holds a projector's internal test pattern and the list of the patterns it offers around a
 * TestPatternInterfaceWrap. The pattern is a number: 0 is no pattern, n shows entry n - 1 of the
 * list, and -1 is what the device reports when it cannot tell. refresh reads the pattern and the
 * list by mask, each only once unless forceRefresh is set; updateProjector sends a changed pattern.
 * Both return false without an interface and store any exception in LastRefreshException.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace DeviceManagerSDKWrap.Data
{
    public class TestPattern : DeviceControlInterface
    {
        /// <summary>
        /// SETTINGS is the internal test pattern; TESTPATTERNLIST is read-only.
        /// </summary>
        public static UInt64 SETTINGS = (1UL << 0);
        public static UInt64 TESTPATTERNLIST = (1UL << 1);

        private IntValue m_internalTestPattern;
        private List<String> m_internalTestPatternList;
        private TestPatternInterfaceWrap m_testPatternInterface;

        /// <summary>
        /// A null projector gives an object with no interface, whose refresh and updateProjector
        /// return false.
        /// </summary>
        public TestPattern(ProjectorWrap projector)
        {
            if (projector != null)
            {
                init(projector.getTestPatternInterfaceForInit());
            }
            else
            {
                init(null);
            }
        }

        public TestPattern(TestPatternInterfaceWrap testPatternInterface)
        {
            init(testPatternInterface);
        }

        public IntValue InternalTestPattern
        {
            get
            {
                return m_internalTestPattern;
            }
        }

        /// <summary>
        /// The pattern names in the device's order, null until first read.
        /// </summary>
        public List<String> InternalTestPatternList
        {
            get
            {
                return m_internalTestPatternList;
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool refresh(UInt64 mask
                                   , [MarshalAs(UnmanagedType.U1)]bool forceRefresh
                                   , [MarshalAs(UnmanagedType.U1)]bool groupSerialAPICalls)
        {
            if (m_testPatternInterface == null)
            {
                return false;
            }

            try
            {
                // groupSerialAPICalls is not consulted: there are only two reads.
                if ((mask & SETTINGS) != 0)
                {
                    if (forceRefresh || (m_internalTestPattern.Initialized == false))
                    {
                        m_internalTestPattern.setInitialValue(m_testPatternInterface.getInternalTestPattern());
                    }
                }
                if ((mask & TESTPATTERNLIST) != 0)
                {
                    if (forceRefresh || (m_internalTestPatternList == null))
                    {
                        m_internalTestPatternList = m_testPatternInterface.getInternalTestPatternList();
                    }
                }
            }
            catch (Exception e)
            {
                LastRefreshException = e;
                return false;
            }
            return true;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool refresh(UInt64 mask
                                   , [MarshalAs(UnmanagedType.U1)]bool forceRefresh)
        {
            return refresh(mask, forceRefresh, true);
        }

        /// <summary>
        /// Sends the pattern when its Updated flag is raised, cast to the uint the setter takes,
        /// and lowers the flag after the write.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool updateProjector(UInt64 mask)
        {
            if (m_testPatternInterface == null)
            {
                return false;
            }

            try
            {
                if ((mask & SETTINGS) != 0)
                {
                    if (m_internalTestPattern.Updated)
                    {
                        m_testPatternInterface.setInternalTestPattern((UInt32)m_internalTestPattern.Value);
                        m_internalTestPattern.resetUpdated();
                    }
                }
            }
            catch (Exception e)
            {
                LastRefreshException = e;
                return false;
            }
            return true;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool isInterfaceAvailable()
        {
            return (m_testPatternInterface != null);
        }

        private void init(TestPatternInterfaceWrap testPatternInterface)
        {
            m_testPatternInterface = testPatternInterface;
            m_internalTestPattern = new IntValue();
            m_internalTestPatternList = null;
        }
    }
}
