/*
 * Keeps one projector's power, shutter, input source, input list, signal status and auto setup
 * state in memory and moves them through a ControlInterfaceWrap. refresh reads only the items
 * named in the mask and skips those already cached unless forceRefresh is set. updateProjector
 * sends input, power and shutter, in that order. Both return false with no interface and store any
 * exception in LastRefreshException.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace DeviceManagerSDKWrap.Data
{
    public class Control : DeviceControlInterface
    {
        /// <summary>
        /// Mask bits for refresh and updateProjector; updateProjector ignores INPUTSIGNALLIST,
        /// SIGNALSTATUS and AUTO_SETUP, so those are read-only.
        /// </summary>
        public static UInt64 POWER = (1UL << 0);
        public static UInt64 INPUTSIGNAL = (1UL << 1);
        public static UInt64 INPUTSIGNALLIST = (1UL << 2);
        public static UInt64 SHUTTER = (1UL << 3);
        public static UInt64 SIGNALSTATUS = (1UL << 4);
        public static UInt64 AUTO_SETUP = (1UL << 5);

        private IntValue m_power;
        private IntValue m_shutter;
        private String m_signalStatus;
        private IntValue m_inputSignal;
        private List<String> m_inputSignalList;
        private bool m_autoSetupEnabled;
        private ControlInterfaceWrap m_controlInterface;

        public Control(ControlInterfaceWrap controlInterface)
        {
            init(controlInterface);
        }

        /// <summary>
        /// A null projector gives an object whose refresh and updateProjector return false.
        /// </summary>
        public Control(ProjectorWrap projector)
        {
            if (projector != null)
            {
                init(projector.getControlInterfaceForInit());
            }
            else
            {
                init(null);
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool refresh(UInt64 mask
                                   , [MarshalAs(UnmanagedType.U1)]bool forceRefresh
                                   , [MarshalAs(UnmanagedType.U1)]bool groupSerialAPICalls)
        {
            if (m_controlInterface == null)
            {
                return false;
            }

            try
            {
                if ((mask & POWER) != 0)
                {
                    // Int32.MaxValue is the unread marker set by IntValue, so an unforced refresh
                    // reads each value once. setInitialValue then lowers Updated when the device
                    // value differs.
                    if (forceRefresh || (m_power.Value == Int32.MaxValue))
                    {
                        m_power.setInitialValue(m_controlInterface.getPower());
                    }
                }
                if ((mask & INPUTSIGNAL) != 0)
                {
                    if (forceRefresh || (m_inputSignal.Value == Int32.MaxValue))
                    {
                        m_inputSignal.setInitialValue(m_controlInterface.getInputSignal());
                    }
                }
                if ((mask & INPUTSIGNALLIST) != 0)
                {
                    // null marks the list, and below the status, as not yet read; once loaded,
                    // they are replaced only on a forced refresh.
                    if (forceRefresh || (m_inputSignalList == null))
                    {
                        m_inputSignalList = m_controlInterface.getInputSignalList();
                    }
                }
                if ((mask & SHUTTER) != 0)
                {
                    if (forceRefresh || (m_shutter.Value == Int32.MaxValue))
                    {
                        m_shutter.setInitialValue(m_controlInterface.getShutter());
                    }
                }
                if ((mask & SIGNALSTATUS) != 0)
                {
                    if (forceRefresh || (m_signalStatus == null))
                    {
                        m_signalStatus = m_controlInterface.getSignalStatus();
                    }
                }
                // Auto setup is read only on a forced refresh, so it stays false until one is
                // made.
                if (((mask & AUTO_SETUP) != 0) && forceRefresh)
                {
                    // Any nonzero result counts as enabled.
                    byte temp = ((m_controlInterface.isAutoSetupEnabled() == 0) ? (byte)0 : (byte)1);
                    m_autoSetupEnabled = (temp != 0);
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

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool updateProjector(UInt64 mask)
        {
            if (m_controlInterface == null)
            {
                return false;
            }

            try
            {
                // Each value is sent whether or not Updated is raised, cast from int to UInt32.
                // Its flag is lowered only after its own write, so a throw leaves later items
                // untouched.
                if ((mask & INPUTSIGNAL) != 0)
                {
                    m_controlInterface.setInputSignal((UInt32)(m_inputSignal.Value));
                    m_inputSignal.resetUpdated();
                }
                if ((mask & POWER) != 0)
                {
                    m_controlInterface.setPower((UInt32)(m_power.Value));
                    m_power.resetUpdated();
                }
                if ((mask & SHUTTER) != 0)
                {
                    m_controlInterface.setShutter((UInt32)(m_shutter.Value));
                    m_shutter.resetUpdated();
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
            return ((m_controlInterface != null) ? true : false);
        }

        /// <summary>
        /// Reads the power once a second, through a forced POWER refresh, until it equals
        /// powerStatus, and returns true then; false when it has not after numberOfSeconds more
        /// reads, or with no interface. Power keeps the last value read, so a caller can look at
        /// it after a timeout. Nothing is sent: a caller that wants the projector to change sends
        /// the power first.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool waitForPowerStatus(ControlInterfaceWrap.PowerStatusEnum powerStatus, int numberOfSeconds)
        {
            if (m_controlInterface == null)
            {
                return false;
            }

            for (int second = 0; second <= numberOfSeconds; second++)
            {
                if (second > 0)
                {
                    System.Threading.Thread.Sleep(1000);
                }
                // A failed read counts as not there yet, so a projector that drops off the line
                // while warming up is asked again until the time is up.
                if (refresh(POWER, true) && (m_power.Value == (int)powerStatus))
                {
                    return true;
                }
            }
            return false;
        }

        public IntValue Power
        {
            get
            {
                return m_power;
            }
        }

        public IntValue Shutter
        {
            get
            {
                return m_shutter;
            }
        }

        /// <summary>
        /// Text as returned by the device, null until first read.
        /// </summary>
        public String SignalStatus
        {
            get
            {
                return m_signalStatus;
            }
        }

        public IntValue InputSignal
        {
            get
            {
                return m_inputSignal;
            }
        }

        /// <summary>
        /// Returns the cached list itself, so changes made through it alter the cache; it is null
        /// until first read.
        /// </summary>
        public List<String> InputSignalList
        {
            get
            {
                return m_inputSignalList;
            }
        }

        /// <summary>
        /// Getter only; no mask bit writes it back.
        /// </summary>
        public bool AutoSetupEnabled
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return m_autoSetupEnabled;
            }
        }

        /// <summary>
        /// Sets every value to its unread marker: each IntValue starts at Int32.MaxValue, and the
        /// list and status start at null.
        /// </summary>
        private void init(ControlInterfaceWrap controlInterface)
        {
            m_controlInterface = controlInterface;
            m_power = new IntValue();
            m_shutter = new IntValue();
            m_signalStatus = null;
            m_inputSignal = new IntValue();
            m_inputSignalList = null;
            m_autoSetupEnabled = false;
        }
    }
}
