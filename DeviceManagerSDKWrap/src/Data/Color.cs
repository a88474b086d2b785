/*
 * Keeps one projector's colour settings in memory and moves them to and from a ColorInterfaceWrap.
 * These are a grid of saturation cells, four sets of red, green, blue and white XY coordinates,
 * the colour temperature, the colour enable word and the selected colour adjustment. refresh reads
 * the groups named in the mask, skipping values already cached unless forceRefresh is set.
 * updateProjector writes them, sending saturation cells only when their Updated flag is raised.
 * The selected adjustment minus 4 picks which XY set the RedXY-style properties and the
 * current-user mask bit address.
 */
using System;
using System.Runtime.InteropServices;

namespace DeviceManagerSDKWrap.Data
{
    public partial class Color : DeviceControlInterface
    {
        public static UInt64 SAT_VALUES = 1UL << 0;
        public static UInt64 XY_VALUES = (1UL << 1);
        public static UInt64 XY_VALUES_CURRENT_USER = (1UL << 2);
        public static UInt64 RECALC_XY = ((UInt64)1 << 17);
        public static UInt64 RECALC_SAT = ((UInt64)1 << 18);
        public static UInt64 COLOR_TEMP = ((UInt64)1 << 19);
        public static UInt64 COLOR_ENABLE = ((UInt64)1 << 20);
        public static UInt64 COLOR_ADJUSTMENT = ((UInt64)1 << 21);
        /// <summary>
        /// This combination leaves out XY_VALUES_CURRENT_USER, both recalc bits and COLOR_ENABLE,
        /// so those run only when named in the mask.
        /// </summary>
        public static UInt64 COLOR_ALL_VALUES = SAT_VALUES | XY_VALUES | COLOR_ADJUSTMENT | COLOR_TEMP; 

        private ColorSatValues m_sat;
        private ColorXYValue[] m_redXY;
        private ColorXYValue[] m_greenXY;
        private ColorXYValue[] m_blueXY;
        private ColorXYValue[] m_whiteXY;
        private ColorTempValues m_colorTemp;

        /// <summary>
        /// Int32.MaxValue here and UInt32.MaxValue in m_colorEnable mean not yet read; refresh
        /// tests for these markers.
        /// </summary>
        private int m_selectedColorAdjustment;
        private UInt32 m_colorEnable;
        private bool m_autoColorEnable;

        private ColorInterfaceWrap m_colorInterface;

        /// <summary>
        /// A null projector yields an object with no interface: refresh and updateProjector return
        /// false, and the gamut calls throw.
        /// </summary>
        public Color(ProjectorWrap projector)
        {
            if (projector != null)
            {
                init(projector.getColorInterfaceForInit());
            }
            else
            {
                init(null);
            }
        }

        public Color(ColorInterfaceWrap colorInterface)
        {
            init(colorInterface);
        }

        /// <summary>
        /// Puts every cached value back to its unread marker, so calling it on a live object
        /// discards pending edits. Each colour gets four XY sets, indexed 0 to 3.
        /// </summary>
        public void init(ColorInterfaceWrap colorInterface)
        {
            m_colorInterface = colorInterface;
            m_sat = new ColorSatValues();
            m_redXY = new ColorXYValue[4];
            m_greenXY = new ColorXYValue[4];
            m_blueXY = new ColorXYValue[4];
            m_whiteXY = new ColorXYValue[4];
            for (int index = 0; index < 4; index++)
            {
                m_redXY[index] = new ColorXYValue();
                m_greenXY[index] = new ColorXYValue();
                m_blueXY[index] = new ColorXYValue();
                m_whiteXY[index] = new ColorXYValue();
            }
            m_colorTemp = new ColorTempValues();
            m_selectedColorAdjustment = Int32.MaxValue;
            m_colorEnable = UInt32.MaxValue;
            m_autoColorEnable = false;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool refresh(UInt64 mask
                                   , [MarshalAs(UnmanagedType.U1)]bool forceRefresh
                                   , [MarshalAs(UnmanagedType.U1)]bool groupSerialAPICalls)
        {
            // Without an interface nothing is read, and LastRefreshException is left unchanged.
            if (m_colorInterface == null)
            {
                return false;
            }

            try
            {
                if ((mask & SAT_VALUES) != 0)
                {
                    refreshSatRangeValues(m_colorInterface, groupSerialAPICalls);
                    refreshSatValues(m_colorInterface, forceRefresh, groupSerialAPICalls);
                }
                // A zero mask also reloads all four XY sets. When both XY bits are set, the
                // current-user branch is skipped because the full reload already covers it.
                if ((mask == 0) || (mask & XY_VALUES) != 0)
                {
                    refreshXYRangeValues(m_colorInterface);
                    refreshXYValues(m_colorInterface,0,forceRefresh, groupSerialAPICalls);
                    refreshXYValues(m_colorInterface, 1, forceRefresh, groupSerialAPICalls);
                    refreshXYValues(m_colorInterface, 2, forceRefresh, groupSerialAPICalls);
                    refreshXYValues(m_colorInterface, 3, forceRefresh, groupSerialAPICalls);
                }
                else if ((mask & XY_VALUES_CURRENT_USER) != 0)
                {
                    refreshXYRangeValues(m_colorInterface);
                    // Uses the selection already cached. The COLOR_ADJUSTMENT step below runs
                    // after this one, so the selection must come from an earlier call; with
                    // selection 6, set 2 is read.
                    refreshXYValues(m_colorInterface, m_selectedColorAdjustment - 4, forceRefresh, groupSerialAPICalls);
                }
                if ((mask & RECALC_XY) != 0)
                {
                    m_colorInterface.recalcColorXY();
                }
                if ((mask & RECALC_SAT) != 0)
                {
                    m_colorInterface.recalcColorSat();
                }
                if ((mask & COLOR_TEMP) != 0)
                {
                    refreshTempValues(m_colorInterface, forceRefresh);
                }
                if ((mask & COLOR_ENABLE) != 0)
                {
                    // Read only when forced or still at the unread marker, so a value set through
                    // ColorEnable survives later unforced refreshes.
                    if (forceRefresh || (m_colorEnable == UInt32.MaxValue))
                    {
                        m_colorEnable = m_colorInterface.getColorEnable();
                    }
                }
                if ((mask & COLOR_ADJUSTMENT) != 0)
                {
                    if (forceRefresh || (m_selectedColorAdjustment == Int32.MaxValue))
                    {
                        m_selectedColorAdjustment = m_colorInterface.getSelectedColorAdjustment();
                    }
                }
            }
            catch (Exception e)
            {
                // Any exception stops the remaining steps, while steps already done keep their
                // effect; the caller sees only false plus the stored exception.
                LastRefreshException = e;
                return false;
            }
            return true;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool refresh(UInt64 mask
                                   , [MarshalAs(UnmanagedType.U1)]bool forceRefresh)
        {
            // This path always requests grouping of serial calls.
            return refresh(mask, forceRefresh, true);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool updateProjector(UInt64 mask)
        {
            if (m_colorInterface == null)
            {
                return false;
            }

            try
            {
                if ((mask & SAT_VALUES) != 0)
                {
                    // Only cells with Updated raised are sent, and each flag is lowered after its
                    // own write, so a throw midway leaves the remaining edited cells flagged.
                    updateSatValues(m_colorInterface);
                }
                if ((mask & XY_VALUES) != 0)
                {
                    updateXYValues(m_colorInterface, 0);
                    updateXYValues(m_colorInterface, 1);
                    updateXYValues(m_colorInterface, 2);
                    updateXYValues(m_colorInterface, 3);
                }
                else if ((mask & XY_VALUES_CURRENT_USER) != 0)
                {
                    // The int result is cast to uint, so a selection below 4 becomes a very large
                    // index rather than a negative one.
                    updateXYValues(m_colorInterface, (uint)(m_selectedColorAdjustment - 4));
                }
                if ((mask & RECALC_XY) != 0)
                {
                    m_colorInterface.recalcColorXY();
                }
                if ((mask & RECALC_SAT) != 0)
                {
                    m_colorInterface.recalcColorSat();
                }
                if ((mask & COLOR_TEMP) != 0)
                {
                    // Temperature is written on every call with this bit, whether or not
                    // ColorTemp.Updated is raised.
                    updateTempValues(m_colorInterface);
                }
                if ((mask & COLOR_ENABLE) != 0)
                {
                    // Enable and selection are sent as cached, with no change check.
                    m_colorInterface.setColorEnable(m_colorEnable);
                }
                if ((mask & COLOR_ADJUSTMENT) != 0)
                {
                    m_colorInterface.setSelectedColorAdjustment(m_selectedColorAdjustment);
                }
            }
            catch (Exception e)
            {
                LastRefreshException = e;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Passes straight through to the interface, so with no interface it throws
        /// NullReferenceException instead of returning false.
        /// </summary>
        public GamutWrap getGamut(string userIndex)
        {
            return (m_colorInterface.getGamut(userIndex));
        }

        public void setGamut(string userIndex, GamutWrap newGamut)
        {
            m_colorInterface.setGamut(userIndex, newGamut);
        }

		[return: MarshalAs(UnmanagedType.U1)]
        public override bool isInterfaceAvailable()
        {
            return ((m_colorInterface != null) ? true : false);
        }

        public ColorSatValues Sat
        {
            get
            {
                return m_sat;
            }
        }

        public ColorXYValue RedXY
        {
            get
            {
                // Valid only while SelectedColorAdjustment is 4 to 7; for example, 5 gives set 1.
                // Any other value, including the unread Int32.MaxValue, makes the array access
                // throw.
                return m_redXY[m_selectedColorAdjustment - 4];
            }
        }

        /// <summary>
        /// Index-based access to any of the four sets, independent of the current selection.
        /// </summary>
        public ColorXYValue get_RedXY(int index)
        {
            return m_redXY[index];
        }

        public ColorXYValue GreenXY
        {
            get
            {
                return m_greenXY[m_selectedColorAdjustment - 4];
            }
        }

        public ColorXYValue get_GreenXY(int index)
        {
            return m_greenXY[index];
        }

        public ColorXYValue BlueXY
        {
            get
            {
                return m_blueXY[m_selectedColorAdjustment - 4];
            }
        }

        public ColorXYValue get_BlueXY(int index)
        {
            return m_blueXY[index];
        }

        public ColorXYValue WhiteXY
        {
            get
            {
                return m_whiteXY[m_selectedColorAdjustment - 4];
            }
        }

        /// <summary>
        /// The indexer is the index-based accessor for white, matching get_RedXY and the others.
        /// </summary>
        public ColorXYValue this[int index]
        {
            get
            {
                return m_whiteXY[index];
            }
        }

        public ColorTempValues ColorTemp
        {
            get
            {
                return m_colorTemp;
            }
        }
        
        public int SelectedColorAdjustment
        {
            get
            {
                return m_selectedColorAdjustment;
            }
            set
            {
                // Stored without a range check; only a write with the COLOR_ADJUSTMENT bit sends
                // it to the device.
                m_selectedColorAdjustment = value;
            }
        }

        public UInt32 ColorEnable
        {
            get
            {
                return m_colorEnable;
            }
            set
            {
                m_colorEnable = value;
            }
        }

        public bool AutoColorEnable
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return m_autoColorEnable;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                // When raised, each saturation cell write first sends a fixed enable value for
                // that cell's row; updateTempValues acts only when it is lowered.
                m_autoColorEnable = value;
            }
        }

        /// <summary>
        /// White cells use the same setters as the diagonal cells of the red, green and blue rows,
        /// so the two overwrite each other on the device. updateSatValues calls this last, so white
        /// reaches the device last.
        /// </summary>
        private void updateWhiteSatValues(ColorInterfaceWrap colorInterface)
        {
            if (m_sat.White.Red.Updated)
            {
                if (m_autoColorEnable)
                {
                    colorInterface.setColorEnable(0x7);
                }
                colorInterface.setRedOfRed(m_sat.White.Red.Value);
                m_sat.White.Red.resetUpdated();
            }
            if (m_sat.White.Green.Updated)
            {
                if (m_autoColorEnable)
                {
                    colorInterface.setColorEnable(0x7);
                }
                colorInterface.setGreenOfGreen(m_sat.White.Green.Value);
                m_sat.White.Green.resetUpdated();
            }
            if (m_sat.White.Blue.Updated)
            {
                if (m_autoColorEnable)
                {
                    colorInterface.setColorEnable(0x7);
                }
                colorInterface.setBlueOfBlue(m_sat.White.Blue.Value);
                m_sat.White.Blue.resetUpdated();
            }
        }

        /// <summary>
        /// Keeps the white row and the grid diagonal in step without marking the copies as edits,
        /// because setInitialValue lowers Updated on the target. White is copied first. If
        /// White.Red is edited to 50 while Red.Red is 40, Red.Red becomes 50 with Updated lowered,
        /// so the later Red.Red check has nothing to copy back. If both were edited to different
        /// values, white wins; equal values copy nothing.
        /// </summary>
        public void updateWhiteSatValues()
        {
            IntValue temp = m_sat.White.Red;
            if (temp.Updated)
            {
                m_sat.Red.Red.setInitialValue(temp.Value);
            }
            temp = m_sat.White.Green;
            if (temp.Updated)
            {
                m_sat.Green.Green.setInitialValue(temp.Value);
            }
            temp = m_sat.White.Blue;
            if (temp.Updated)
            {
                m_sat.Blue.Blue.setInitialValue(temp.Value);
            }
            temp = m_sat.Red.Red;
            if (temp.Updated)
            {
                m_sat.White.Red.setInitialValue(temp.Value);
            }
            temp = m_sat.Green.Green;
            if (temp.Updated)
            {
                m_sat.White.Green.setInitialValue(temp.Value);
            }
            temp = m_sat.Blue.Blue;
            if (temp.Updated)
            {
                m_sat.White.Blue.setInitialValue(temp.Value);
            }
        }

        private void refreshXYRangeValues(ColorInterfaceWrap colorInterface)
        {
            // Min still at Int32.MinValue means the limits were never loaded, so the device is
            // asked only once. One min and max pair is applied to X and Y of every colour in all
            // four sets.
            if (m_redXY[0].X.Min == Int32.MinValue)
            {
                Int32 min = (Int32)colorInterface.getColorXYMin();
                Int32 max = (Int32)colorInterface.getColorXYMax();
                for (int index = 0; index < 4; index++)
                {
                    (m_redXY[index].X).Min = min;
                    (m_redXY[index].X).Max = max;
                    (m_redXY[index].Y).Min = min;
                    (m_redXY[index].Y).Max = max;
                    (m_greenXY[index].X).Min = min;
                    (m_greenXY[index].X).Max = max;
                    (m_greenXY[index].Y).Min = min;
                    (m_greenXY[index].Y).Max = max;
                    (m_blueXY[index].X).Min = min;
                    (m_blueXY[index].X).Max = max;
                    (m_blueXY[index].Y).Min = min;
                    (m_blueXY[index].Y).Max = max;
                    (m_whiteXY[index].X).Min = min;
                    (m_whiteXY[index].X).Max = max;
                    (m_whiteXY[index].Y).Min = min;
                    (m_whiteXY[index].Y).Max = max;
                }
            }
        }

        private void refreshTempValues(ColorInterfaceWrap colorInterface, [MarshalAs(UnmanagedType.U1)]bool forceRefresh)
        {
            // The value is read when forced or still at the unread marker. The range is read only
            // while Min is 0, so a device range whose minimum is 0 is asked for again on every
            // read.
            if (forceRefresh || (m_colorTemp.Value == (UInt32)Int32.MaxValue))
            {
                if (m_colorTemp.Min == 0)
                {
                    // The fields are passed by ref, so the interface can fill Min and Max in
                    // place.
                    colorInterface.getColorTemperatureRange(ref m_colorTemp.Min, ref m_colorTemp.Max);
                }
                // setInitialValue leaves Updated as it was, so a temperature read does not lower a
                // pending edit.
                m_colorTemp.setInitialValue(colorInterface.getColorTemperature());
            }
        }

        private void updateSatValues(ColorInterfaceWrap colorInterface)
        {
            updateRedSatValues(colorInterface);
            updateGreenSatValues(colorInterface);
            updateBlueSatValues(colorInterface);
            updateWhiteSatValues(colorInterface);
        }

        private void updateRedSatValues(ColorInterfaceWrap colorInterface)
        {
            if (m_sat.Red.Red.Updated)
            {
                if (m_autoColorEnable)
                {
                    colorInterface.setColorEnable(0x1);
                }
                colorInterface.setRedOfRed(m_sat.Red.Red.Value);
                m_sat.Red.Red.resetUpdated();
            }
            if (m_sat.Red.Green.Updated)
            {
                if (m_autoColorEnable)
                {
                    colorInterface.setColorEnable(0x1);
                }
                colorInterface.setGreenOfRed(m_sat.Red.Green.Value);
                m_sat.Red.Green.resetUpdated();
            }
            if (m_sat.Red.Blue.Updated)
            {
                if (m_autoColorEnable)
                {
                    colorInterface.setColorEnable(0x1);
                }
                colorInterface.setBlueOfRed(m_sat.Red.Blue.Value);
                m_sat.Red.Blue.resetUpdated();
            }
        }

        private void updateGreenSatValues(ColorInterfaceWrap colorInterface)
        {
            if (m_sat.Green.Red.Updated)
            {
                if (m_autoColorEnable)
                {
                    colorInterface.setColorEnable(0x2);
                }
                colorInterface.setRedOfGreen(m_sat.Green.Red.Value);
                m_sat.Green.Red.resetUpdated();
            }
            if (m_sat.Green.Green.Updated)
            {
                if (m_autoColorEnable)
                {
                    colorInterface.setColorEnable(0x2);
                }
                colorInterface.setGreenOfGreen(m_sat.Green.Green.Value);
                m_sat.Green.Green.resetUpdated();
            }
            if (m_sat.Green.Blue.Updated)
            {
                if (m_autoColorEnable)
                {
                    colorInterface.setColorEnable(0x2);
                }
                colorInterface.setBlueOfGreen(m_sat.Green.Blue.Value);
                m_sat.Green.Blue.resetUpdated();
            }
        }

        private void updateBlueSatValues(ColorInterfaceWrap colorInterface)
        {
            if (m_sat.Blue.Red.Updated)
            {
                if (m_autoColorEnable)
                {
                    colorInterface.setColorEnable(0x3);
                }
                colorInterface.setRedOfBlue(m_sat.Blue.Red.Value);
                m_sat.Blue.Red.resetUpdated();
            }
            if (m_sat.Blue.Green.Updated)
            {
                if (m_autoColorEnable)
                {
                    colorInterface.setColorEnable(0x3);
                }
                colorInterface.setGreenOfBlue(m_sat.Blue.Green.Value);
                m_sat.Blue.Green.resetUpdated();
            }
            if (m_sat.Blue.Blue.Updated)
            {
                if (m_autoColorEnable)
                {
                    colorInterface.setColorEnable(0x3);
                }
                colorInterface.setBlueOfBlue(m_sat.Blue.Blue.Value);
                m_sat.Blue.Blue.resetUpdated();
            }
        }
            
        private void updateXYValues(ColorInterfaceWrap colorInterface, uint userIndex)
        {
            updateRedXYValues(colorInterface, userIndex);
            updateGreenXYValues(colorInterface, userIndex);
            updateBlueXYValues(colorInterface, userIndex);
            updateWhiteXYValues(colorInterface, userIndex);
        }

        private void updateTempValues(ColorInterfaceWrap colorInterface)
        {
            // With auto enable lowered, a temperature write first sends the enable value 0x7 and
            // stores it in the cache; with it raised, no enable value is sent here.
            if (!m_autoColorEnable)
            {
                colorInterface.setColorEnable(0x7);
                m_colorEnable = 0x7;
            }
            colorInterface.setColorTemperature(m_colorTemp.Value);
            // The flag is lowered only after the write returns, so a throw leaves it raised.
            m_colorTemp.resetUpdated();
        }
    }
}
