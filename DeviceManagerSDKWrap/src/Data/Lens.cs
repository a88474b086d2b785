/*
 * Holds a projector's lens zoom, focus, horizontal offset and vertical offset around a
 * LensInterfaceWrap, and sends changed values back by mask. The same interface setters serve two
 * uses. updateProjector passes a stored value, while the adjust methods pass Constants values such
 * as LENS_INCREASE, LENS_DECREASE and LENS_STOP. A null projector gives an object with no
 * interface, in which case updateProjector returns false and every adjust method does nothing. The
 * two-argument refresh delegates to the three-argument overload with grouping requested.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;

namespace DeviceManagerSDKWrap.Data
{
    public class Lens : DeviceControlInterface
    {
        /// <summary>
        /// Single-bit flags. updateProjector tests them with != 0, which for one-bit flags gives
        /// the same result as the == flag test in the other classes. HORIZONTALOFFSET_ENABLED and
        /// VERTICALOFFSET_ENABLED are not tested in updateProjector.
        /// </summary>
        public static UInt64 FOCUS = 0x1;
        public static UInt64 ZOOM = 0x2;
        public static UInt64 HORIZONTALOFFSET = 0x4;
        public static UInt64 VERTICALOFFSET = 0x8;
        public static UInt64 HORIZONTALOFFSET_ENABLED = 0x10;
        public static UInt64 VERTICALOFFSET_ENABLED = 0x20;
        public static UInt64 ALL_SETTINGS = 0xffffffffffffffff;

        /// <summary>
        /// Set to null by init. The properties return these fields as they are until something
        /// assigns them.
        /// </summary>
        private IntValue m_zoom;
        private IntValue m_focus;
        private IntValue m_horizontalOffset;
        private IntValue m_verticalOffset;

        /// <summary>
        /// Plain flags with public getters and setters. init clears them, and updateProjector never
        /// sends them.
        /// </summary>
        private Boolean m_zoomEnabled;
        private Boolean m_focusEnabled;
        private Boolean m_horizontalOffsetEnabled;
        private Boolean m_verticalOffsetEnabled;

        private LensInterfaceWrap m_lensInterface;

        /// <summary>
        /// A null projector is accepted and yields an object with no interface:
        /// isInterfaceAvailable and updateProjector return false, and the adjust methods do
        /// nothing.
        /// </summary>
        public Lens(ProjectorWrap projector)
        {
            if (projector != null)
            {
                
                init(projector.getLensInterfaceForInit());
            }
            else
            {
                init(null);
            }
        }

        /// <summary>
        /// Stores the given interface directly. Passing null behaves like passing a null projector
        /// to the other constructor.
        /// </summary>
        public Lens(LensInterfaceWrap colorInterface)
        {
            init(colorInterface);
        }

        public IntValue Zoom
        {
            get { return m_zoom; }
        }

        public IntValue Focus
        {
            get { return m_focus; }
        }

        public IntValue HorizontalOffset
        {
            get { return m_horizontalOffset; }
        }

        public IntValue VerticalOffset
        {
            get { return m_verticalOffset; }
        }

        public Boolean ZoomEnabled
        {
            [return: MarshalAs(UnmanagedType.I1)]
            get { return m_zoomEnabled; }
            [param: MarshalAs(UnmanagedType.I1)]
            set { m_zoomEnabled = value; }
        }
        public Boolean FocusEnabled
        {
            [return: MarshalAs(UnmanagedType.I1)]
            get { return m_focusEnabled; }
            [param: MarshalAs(UnmanagedType.I1)]
            set { m_focusEnabled = value; }
        }
        public Boolean HorizontalOffsetEnabled
        {
            [return: MarshalAs(UnmanagedType.I1)]
            get { return m_horizontalOffsetEnabled; }
            [param: MarshalAs(UnmanagedType.I1)]
            set { m_horizontalOffsetEnabled = value; }
        }
        public Boolean VerticalOffsetEnabled
        {
            [return: MarshalAs(UnmanagedType.I1)]
            get { return m_verticalOffsetEnabled; }
            [param: MarshalAs(UnmanagedType.I1)]
            set { m_verticalOffsetEnabled = value; }
        }



        /// <summary>
        /// Refreshes the data in the device control from the projector
        /// </summary>
        /// <param name="mask">Defines which attributes shall be refreshed. Default is all settings.</param>
        /// <param name="forceRefresh">Indicates wether we shall try to refresh the data in the device control even if the data has not changed</param>
        /// <returns>true if refresh was successfull, false otherwise</returns>
        [return: MarshalAs(UnmanagedType.I1)]
        public override Boolean refresh(UInt64 mask, [MarshalAs(UnmanagedType.I1)] Boolean forceRefresh)
        {
            return refresh(mask, forceRefresh, true);
        }

        /// <summary>
        /// Refreshes the data in the device control from the projector
        /// </summary>
        /// <param name="mask">Defines which attributes shall be refreshed. Default is all settings.</param>
        /// <param name="forceRefresh">Indicates wether we shall try to refresh the data in the device control even if the data has not changed</param>
        /// <param name="groupSerialAPICalls">Indicates whether serial API calls shall be grouped</param>
        /// <returns>true if refresh was successfull, false otherwise</returns>
        [return: MarshalAs(UnmanagedType.I1)]
        public override Boolean refresh(UInt64 mask, [MarshalAs(UnmanagedType.I1)] Boolean forceRefresh, [MarshalAs(UnmanagedType.I1)] Boolean groupSerialAPICalls)
        {
            if (m_lensInterface == null)
            {
                //Not connected.
                return false;
            }
            try
            {
                // groupSerialAPICalls is not consulted: each setting is read with its own getters.
                // The offset enabled flags come first, because a null offset value is what marks
                // them as never read.
                if ((mask & HORIZONTALOFFSET_ENABLED) != 0)
                {
                    if (forceRefresh == true || m_horizontalOffset == null)
                    {
                        m_horizontalOffsetEnabled = m_lensInterface.isHorizontalOffsetEnabled();
                    }
                }
                if ((mask & VERTICALOFFSET_ENABLED) != 0)
                {
                    if (forceRefresh == true || m_verticalOffset == null)
                    {
                        m_verticalOffsetEnabled = m_lensInterface.isVerticalOffsetEnabled();
                    }
                }
                // A setting's IntValue is created by its first read, with the range loaded into
                // Min and Max, and is kept afterwards, so controls bound to it stay bound. A
                // forced read reloads range, value and, for zoom and focus, the enabled flag.
                if ((mask & ZOOM) != 0)
                {
                    if (forceRefresh == true || m_zoom == null)
                    {
                        IntValue zoom = (m_zoom != null) ? m_zoom : new IntValue();
                        m_lensInterface.getZoomRange(ref zoom.Min, ref zoom.Max);
                        zoom.setInitialValue(m_lensInterface.getZoom());
                        m_zoomEnabled = m_lensInterface.isZoomEnabled();
                        m_zoom = zoom;
                    }
                }
                if ((mask & FOCUS) != 0)
                {
                    if (forceRefresh == true || m_focus == null)
                    {
                        IntValue focus = (m_focus != null) ? m_focus : new IntValue();
                        m_lensInterface.getFocusRange(ref focus.Min, ref focus.Max);
                        focus.setInitialValue(m_lensInterface.getFocus());
                        m_focusEnabled = m_lensInterface.isFocusEnabled();
                        m_focus = focus;
                    }
                }
                if ((mask & HORIZONTALOFFSET) != 0)
                {
                    if (forceRefresh == true || m_horizontalOffset == null)
                    {
                        IntValue horizontalOffset = (m_horizontalOffset != null) ? m_horizontalOffset : new IntValue();
                        m_lensInterface.getHorizontalOffsetRange(ref horizontalOffset.Min, ref horizontalOffset.Max);
                        horizontalOffset.setInitialValue(m_lensInterface.getHorizontalOffset());
                        m_horizontalOffset = horizontalOffset;
                    }
                }
                if ((mask & VERTICALOFFSET) != 0)
                {
                    if (forceRefresh == true || m_verticalOffset == null)
                    {
                        IntValue verticalOffset = (m_verticalOffset != null) ? m_verticalOffset : new IntValue();
                        m_lensInterface.getVerticalOffsetRange(ref verticalOffset.Min, ref verticalOffset.Max);
                        verticalOffset.setInitialValue(m_lensInterface.getVerticalOffset());
                        m_verticalOffset = verticalOffset;
                    }
                }
            }
            catch (Exception ex)
            {
                this.LastRefreshException = ex;
                return false;
            }

            return true;
        }

        




        /// <summary>
        /// Updates values in the projector.
        /// </summary>
        /// <param name="mask">defines which attributes shall be updated. Default is all settings.</param>
        /// <returns>true if update was successfull, false otherwise</returns>
        [return: MarshalAs(UnmanagedType.I1)]
        public override Boolean updateProjector(UInt64 mask)
        {
            // Returns false before any work, so no resetUpdated call happens while disconnected.
            if (m_lensInterface == null)
            {
                //Not connected.
                return false;
            }
            try
            {
                // Values are sent in this order: zoom, focus, horizontal offset, vertical offset.
                // Zoom and focus are cast to int and the offsets to uint, so in the default
                // unchecked context an offset of -5 is sent as 4294967291.
                if((mask & ZOOM) != 0)
                {
                    if (m_zoom.Updated == true)
                    {
                        m_lensInterface.setZoom(m_zoom.Value);
                        m_zoom.resetUpdated();
                    }
                }
                if ((mask & FOCUS) != 0)
                {
                    if (m_focus.Updated == true)
                    {
                        m_lensInterface.setFocus(m_focus.Value);
                        m_focus.resetUpdated();
                    }
                }
                if ((mask & HORIZONTALOFFSET) != 0)
                {
                    if (m_horizontalOffset.Updated == true)
                    {
                        m_lensInterface.setHorizontalOffset((uint)m_horizontalOffset.Value);
                        m_horizontalOffset.resetUpdated();
                    }
                }
                if ((mask & VERTICALOFFSET) != 0)
                {
                    if (m_verticalOffset.Updated == true)
                    {
                        m_lensInterface.setVerticalOffset((uint)m_verticalOffset.Value);
                        m_verticalOffset.resetUpdated();
                    }
                }
            }
            catch (Exception ex)
            {
                this.LastRefreshException = ex;
                return false;
            }
            return true;
        }






        /// <summary>
        /// Retrieves if the Interface for that running DeviceControl instance is available
        /// </summary>
        /// <returns>true if interface is available, false if DeviceControl is not connected OR there is no interface optained</returns>
        [return: MarshalAs(UnmanagedType.I1)]
        public override Boolean isInterfaceAvailable()
        {
            return (m_lensInterface != null);
        }

        /// <summary>
        /// Sends LENS_LEFT through the same setter that updateProjector uses for stored values, and
        /// leaves m_horizontalOffset unchanged. Right and Stop follow the same pattern with
        /// LENS_RIGHT and LENS_STOP.
        /// </summary>
        public void adjustHorizontalOffsetLeft()
        {
            if(m_lensInterface != null)
            {
                m_lensInterface.setHorizontalOffset(Constants.LENS_LEFT);
            }
        }

        public void adjustHorizontalOffsetRight()
        {
            if (m_lensInterface != null)
            {
                m_lensInterface.setHorizontalOffset(Constants.LENS_RIGHT);
            }
        }

        public void adjustHorizontalOffsetStop()
        {
            if (m_lensInterface != null)
            {
                m_lensInterface.setHorizontalOffset((uint)Constants.LENS_STOP);
            }
        }


        /// <summary>
        /// Vertical movement uses the shared LENS_INCREASE, LENS_DECREASE and LENS_STOP values,
        /// cast to uint for setVerticalOffset.
        /// </summary>
        public void adjustVerticalOffsetUp()
        {
            if (m_lensInterface != null)
            {
                m_lensInterface.setVerticalOffset((uint)Constants.LENS_INCREASE);
            }
        }

        public void adjustVerticalOffsetDown()
        {
            if (m_lensInterface != null)
            {
                m_lensInterface.setVerticalOffset((uint)Constants.LENS_DECREASE);
            }
        }

        public void adjustVerticalOffsetStop()
        {
            if (m_lensInterface != null)
            {
                m_lensInterface.setVerticalOffset((uint)Constants.LENS_STOP);
            }
        }


        /// <summary>
        /// Focus and zoom take the same three constants without a cast. These methods report
        /// nothing back, and with no try block any exception from the interface reaches the caller.
        /// </summary>
        public void adjustFocusIncrease()
        {
            if (m_lensInterface != null)
            {
                m_lensInterface.setFocus(Constants.LENS_INCREASE);
            }
        }

        public void adjustFocusDecrease()
        {
            if (m_lensInterface != null)
            {
                m_lensInterface.setFocus(Constants.LENS_DECREASE);
            }
        }

        public void adjustFocusStop()
        {
            if (m_lensInterface != null)
            {
                m_lensInterface.setFocus(Constants.LENS_STOP);
            }
        }


        public void adjustZoomIncrease()
        {
            if (m_lensInterface != null)
            {
                m_lensInterface.setZoom(Constants.LENS_INCREASE);
            }
        }

        public void adjustZoomDecrease()
        {
            if (m_lensInterface != null)
            {
                m_lensInterface.setZoom(Constants.LENS_DECREASE);
            }
        }

        public void adjustZoomStop()
        {
            if (m_lensInterface != null)
            {
                m_lensInterface.setZoom(Constants.LENS_STOP);
            }
        }

        /// <summary>
        /// Stores the interface, which may be null, leaves the four IntValue fields null and sets
        /// the enabled flags to false.
        /// </summary>
        private void init(LensInterfaceWrap lensInterface)
        {
            this.m_lensInterface = lensInterface;
            this.m_zoom = null;
            this.m_focus = null;
            this.m_horizontalOffset = null;
            this.m_verticalOffset = null;
            m_zoomEnabled = false;
            m_focusEnabled = false;
            m_horizontalOffsetEnabled = false;
            m_verticalOffsetEnabled = false;
        }
    }
}
