/*
 * Defines the common shape of a settings group and the value holders it keeps in memory. A group
 * derives from DeviceControlInterface: refresh reads the settings whose bits are set in a mask,
 * and updateProjector writes them back. Each holder derives from ValueBase and keeps two flags.
 * Updated is raised when the caller changes Value, and DeviceUpdated is raised when
 * setInitialValue brings in a different device value. Composite holders nest one IntValue per
 * channel.
 */
using System;
using System.Runtime.InteropServices;

namespace DeviceManagerSDKWrap.Data
{
    public abstract class DeviceControlInterface
    {
        private ProjectorWrap m_projector;
        private Exception m_lastRefreshException;

        public DeviceControlInterface()
        {
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public abstract bool refresh(UInt64 mask
                             , [MarshalAs(UnmanagedType.U1)]bool forceRefresh
                             , [MarshalAs(UnmanagedType.U1)]bool groupSerialAPICalls);


        [return: MarshalAs(UnmanagedType.U1)]
        public abstract bool refresh(UInt64 mask
                            , [MarshalAs(UnmanagedType.U1)]bool refreshAll);

        [return: MarshalAs(UnmanagedType.U1)]
        public abstract bool updateProjector(UInt64 mask);

        [return: MarshalAs(UnmanagedType.U1)]
        public abstract bool isInterfaceAvailable();


        /// <summary>
        /// Every one of the 64 mask bits is set, so each (mask &amp; FLAG) test in a group passes.
        /// </summary>
        public static UInt64 ALL_SETTINGS = ~((UInt64)0);

        public ProjectorWrap Projector
        {
            get
            {
                return m_projector;
            }
            set
            {
                m_projector = value;
            }
        }

        /// <summary>
        /// refresh and updateProjector assign this only when a call fails, so a later success
        /// leaves an older exception in place; check the bool result first.
        /// </summary>
        public Exception LastRefreshException
        {
            get
            {
                return m_lastRefreshException;
            }
            set
            {
                m_lastRefreshException = value;
            }
        }
    }

    public abstract class ValueBase
    {
        public ValueBase()
        {
            m_updated = false;
        }

        /// <summary>
        /// Any assignment, even of false, raises the flag and clears DeviceUpdated; resetUpdated is
        /// the only way to lower it.
        /// </summary>
        public bool Updated
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return m_updated;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                m_updated = true;
                m_deviceUpdated = false;
            }
        }

        /// <summary>
        /// Read-once flag: the getter returns the stored state and clears it, so a second read
        /// right after returns false. Any assignment to the setter raises it, whatever the value.
        /// </summary>
        public bool DeviceUpdated
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                Boolean tempDeviceUpdated = m_deviceUpdated;
                m_deviceUpdated = false;
                return tempDeviceUpdated;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                m_deviceUpdated = true;
            }
        }

        public void resetUpdated()
        {
            m_updated = false;
        }

        private bool m_updated;
        private bool m_deviceUpdated;
    }

    public class IntValue : ValueBase
    {
        /// <summary>
        /// Int32.MaxValue marks a value never read from the device, and Control.refresh tests for
        /// it to decide whether a read is due. Min and Max start at the full int range and are not
        /// enforced by Value.
        /// </summary>
        public IntValue()
        {
            m_value = Int32.MaxValue;
            Min = Int32.MinValue;
            Max = Int32.MaxValue;
        }

        public int Value
        {
            get
            {
                return m_value;
            }
            set
            {
                if (value != this.m_value)
                {
                    this.m_value = value;
                    Updated = true;
                }
            }
        }

        /// <summary>
        /// Loads a device value. A different value replaces the old one, lowers Updated so it is
        /// not written back, and raises DeviceUpdated. An equal value changes nothing and leaves a
        /// pending edit flagged. Either way the value counts as Initialized from then on.
        /// </summary>
        public void setInitialValue(int value)
        {
            m_initialized = true;
            if (value != m_value)
            {
                m_value = value;
                resetUpdated();
                DeviceUpdated = true;
            }
        }

        /// <summary>
        /// Raised by the first setInitialValue, so it tells a value read from the device apart
        /// from one only assigned through Value. A refresh that tests it reads the value only when
        /// forced or while it is false.
        /// </summary>
        public bool Initialized
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return this.m_initialized;
            }
        }

        public int Min;
        public int Max;
        protected int m_value;
        protected bool m_initialized;
    }

    public class BoolValue : ValueBase
    {
        public BoolValue()
        {
            this.m_value = false;
            this.m_initialized = false;
        }

        public bool Value
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return m_value;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                if (value != this.m_value)
                {
                    this.m_value = value;
                    Updated = true;
                }
            }
        }

        public void setInitialValue([MarshalAs(UnmanagedType.U1)]bool value)
        {
            // The first call always stores the value and sets Initialized, even when it equals the
            // default false, because a bool has no spare sentinel value; later calls act only on a
            // change.
            if ((!m_initialized) || (value != m_value))
            {
                m_value = value;
                m_initialized = true;
                resetUpdated();
                DeviceUpdated = true;
            }
        }

        public bool Initialized
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return this.m_initialized;
            }
        }
        
        protected bool m_initialized;
        protected bool m_value;
    }

    public class ErrorValue : ValueBase
    {
        public ErrorValue()
        {
            m_value = StatusInterfaceWrap.ErrorStatusEnum.None;
        }

        public StatusInterfaceWrap.ErrorStatusEnum Value
        {
            get
            {
                return m_value;
            }
            set
            {
                if (value != this.m_value)
                {
                    this.m_value = value;
                    Updated = true;
                }
            }
        }

        public void setInitialValue(StatusInterfaceWrap.ErrorStatusEnum value)
        {
            if (value != m_value)
            {
                m_value = value;
                resetUpdated();
                DeviceUpdated = true;
            }
        }

        protected StatusInterfaceWrap.ErrorStatusEnum m_value;
    }

    public class ColorSatValue : ValueBase
    {
        public ColorSatValue()
        {
            Red = new IntValue();
            Green = new IntValue();
            Blue = new IntValue();
        }

        public IntValue Red;
        public IntValue Green;
        public IntValue Blue;
    }

    /// <summary>
    /// Four rows of three cells. Sat.Red.Green, for example, is the green part of red, which Color
    /// writes with setGreenOfRed.
    /// </summary>
    public class ColorSatValues : ValueBase
    {
        public ColorSatValues()
        {
            Red = new ColorSatValue();
            Green = new ColorSatValue();
            Blue = new ColorSatValue();
            White = new ColorSatValue();
        }

        public ColorSatValue Red;
        public ColorSatValue Green;
        public ColorSatValue Blue;
        public ColorSatValue White;
    }

    public class ColorXYValue : ValueBase
    {
        public ColorXYValue()
        {
            X = new IntValue();
            Y = new IntValue();
        }

        public IntValue X;
        public IntValue Y;
    }

    /// <summary>
    /// Unlike IntValue, Updated starts raised, and every Value assignment raises it even when
    /// nothing changes. setInitialValue stores the value without touching either flag.
    /// (UInt32)Int32.MaxValue is the unread marker Color tests for, and Min 0 marks a range not yet
    /// loaded.
    /// </summary>
    public class ColorTempValues : ValueBase
    {
        public ColorTempValues()
        {
            Min = 0;
            Max = UInt32.MaxValue;
            m_value = (UInt32)Int32.MaxValue;
            Updated = true;
        }

        public UInt32 Value
        {
            get
            {
                return m_value;
            }
            set
            {
                m_value = value;
                Updated = true;
            }
        }

        public void setInitialValue(UInt32 value)
        {
            m_value = value;
        }

        public UInt32 Min;
        public UInt32 Max;
        private UInt32 m_value;
    }
}
