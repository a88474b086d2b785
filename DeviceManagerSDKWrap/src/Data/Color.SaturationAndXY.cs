/*
 * The part of Color that reads the saturation grid with its ranges and the XY sets, and writes
 * changed XY values. The white saturation row holds no device values of its own, since its cells
 * use the diagonal's setters, so it is filled from the diagonal. The colour interface offers no
 * grouped read, so groupSerialAPICalls is taken but not consulted. The XY getters and setColorXY
 * act on the colour adjustment selected on the device, so an XY set is read only while it is the
 * selected one, and a write goes to the selected one.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace DeviceManagerSDKWrap.Data
{
    public partial class Color
    {
        /// <summary>
        /// Min still at Int32.MinValue means the limits were never loaded, so, as for the XY
        /// ranges, the device is asked only once. Each white cell takes the range of the diagonal
        /// cell whose setter it shares.
        /// </summary>
        private void refreshSatRangeValues(ColorInterfaceWrap colorInterface, [MarshalAs(UnmanagedType.U1)]bool groupSerialAPICalls)
        {
            if (m_sat.Red.Red.Min == Int32.MinValue)
            {
                m_sat.Red.Red.Min = colorInterface.getRedOfRedMin();
                m_sat.Red.Red.Max = colorInterface.getRedOfRedMax();
                m_sat.Red.Green.Min = colorInterface.getGreenOfRedMin();
                m_sat.Red.Green.Max = colorInterface.getGreenOfRedMax();
                m_sat.Red.Blue.Min = colorInterface.getBlueOfRedMin();
                m_sat.Red.Blue.Max = colorInterface.getBlueOfRedMax();
                m_sat.Green.Red.Min = colorInterface.getRedOfGreenMin();
                m_sat.Green.Red.Max = colorInterface.getRedOfGreenMax();
                m_sat.Green.Green.Min = colorInterface.getGreenOfGreenMin();
                m_sat.Green.Green.Max = colorInterface.getGreenOfGreenMax();
                m_sat.Green.Blue.Min = colorInterface.getBlueOfGreenMin();
                m_sat.Green.Blue.Max = colorInterface.getBlueOfGreenMax();
                m_sat.Blue.Red.Min = colorInterface.getRedOfBlueMin();
                m_sat.Blue.Red.Max = colorInterface.getRedOfBlueMax();
                m_sat.Blue.Green.Min = colorInterface.getGreenOfBlueMin();
                m_sat.Blue.Green.Max = colorInterface.getGreenOfBlueMax();
                m_sat.Blue.Blue.Min = colorInterface.getBlueOfBlueMin();
                m_sat.Blue.Blue.Max = colorInterface.getBlueOfBlueMax();
                m_sat.White.Red.Min = m_sat.Red.Red.Min;
                m_sat.White.Red.Max = m_sat.Red.Red.Max;
                m_sat.White.Green.Min = m_sat.Green.Green.Min;
                m_sat.White.Green.Max = m_sat.Green.Green.Max;
                m_sat.White.Blue.Min = m_sat.Blue.Blue.Min;
                m_sat.White.Blue.Max = m_sat.Blue.Blue.Max;
            }
        }

        /// <summary>
        /// Reads the nine cells when forced or while the grid has not been read, then copies the
        /// diagonal into the white row. setInitialValue lowers Updated on every cell that changes,
        /// so a read discards pending edits of the cells the device reports differently.
        /// </summary>
        private void refreshSatValues(ColorInterfaceWrap colorInterface
                                    , [MarshalAs(UnmanagedType.U1)]bool forceRefresh
                                    , [MarshalAs(UnmanagedType.U1)]bool groupSerialAPICalls)
        {
            if (forceRefresh || (m_sat.Red.Red.Initialized == false))
            {
                m_sat.Red.Red.setInitialValue(colorInterface.getRedOfRed());
                m_sat.Red.Green.setInitialValue(colorInterface.getGreenOfRed());
                m_sat.Red.Blue.setInitialValue(colorInterface.getBlueOfRed());
                m_sat.Green.Red.setInitialValue(colorInterface.getRedOfGreen());
                m_sat.Green.Green.setInitialValue(colorInterface.getGreenOfGreen());
                m_sat.Green.Blue.setInitialValue(colorInterface.getBlueOfGreen());
                m_sat.Blue.Red.setInitialValue(colorInterface.getRedOfBlue());
                m_sat.Blue.Green.setInitialValue(colorInterface.getGreenOfBlue());
                m_sat.Blue.Blue.setInitialValue(colorInterface.getBlueOfBlue());
                m_sat.White.Red.setInitialValue(m_sat.Red.Red.Value);
                m_sat.White.Green.setInitialValue(m_sat.Green.Green.Value);
                m_sat.White.Blue.setInitialValue(m_sat.Blue.Blue.Value);
            }
        }

        /// <summary>
        /// Reads the four XY pairs into set index, when forced or while that set has not been
        /// read. The device reports only the set of its selected adjustment (index + 4), so for any
        /// other index nothing is read and the set keeps what it holds.
        /// </summary>
        private void refreshXYValues(ColorInterfaceWrap colorInterface
                                   , int index
                                   , [MarshalAs(UnmanagedType.U1)]bool forceRefresh
                                   , [MarshalAs(UnmanagedType.U1)]bool groupSerialAPICalls)
        {
            if (index != (m_selectedColorAdjustment - 4))
            {
                return;
            }
            if (forceRefresh || (m_redXY[index].X.Initialized == false))
            {
                // The getters return uint; the values are within getColorXYMin and
                // getColorXYMax, so the cast to int keeps them.
                m_redXY[index].X.setInitialValue((int)colorInterface.getRedX());
                m_redXY[index].Y.setInitialValue((int)colorInterface.getRedY());
                m_greenXY[index].X.setInitialValue((int)colorInterface.getGreenX());
                m_greenXY[index].Y.setInitialValue((int)colorInterface.getGreenY());
                m_blueXY[index].X.setInitialValue((int)colorInterface.getBlueX());
                m_blueXY[index].Y.setInitialValue((int)colorInterface.getBlueY());
                m_whiteXY[index].X.setInitialValue((int)colorInterface.getWhiteX());
                m_whiteXY[index].Y.setInitialValue((int)colorInterface.getWhiteY());
            }
        }

        /// <summary>
        /// Each update sends the X and Y of one colour of set userIndex whose Updated flag is
        /// raised, one setColorXY call per value, and lowers the flag after its own write.
        /// </summary>
        private void updateRedXYValues(ColorInterfaceWrap colorInterface, uint userIndex)
        {
            updateXYValue(colorInterface, m_redXY[userIndex].X, 0);
            updateXYValue(colorInterface, m_redXY[userIndex].Y, 1);
        }

        private void updateGreenXYValues(ColorInterfaceWrap colorInterface, uint userIndex)
        {
            updateXYValue(colorInterface, m_greenXY[userIndex].X, 2);
            updateXYValue(colorInterface, m_greenXY[userIndex].Y, 3);
        }

        private void updateBlueXYValues(ColorInterfaceWrap colorInterface, uint userIndex)
        {
            updateXYValue(colorInterface, m_blueXY[userIndex].X, 4);
            updateXYValue(colorInterface, m_blueXY[userIndex].Y, 5);
        }

        private void updateWhiteXYValues(ColorInterfaceWrap colorInterface, uint userIndex)
        {
            updateXYValue(colorInterface, m_whiteXY[userIndex].X, 6);
            updateXYValue(colorInterface, m_whiteXY[userIndex].Y, 7);
        }

        /// <summary>
        /// setColorXY takes one flag per value in the order RedX, RedY, GreenX, GreenY, BlueX,
        /// BlueY, WhiteX, WhiteY and sets every flagged one to the given value, so slot picks the
        /// one value written.
        /// </summary>
        private void updateXYValue(ColorInterfaceWrap colorInterface, IntValue xyValue, int slot)
        {
            if (xyValue.Updated)
            {
                List<int> colorParam = new List<int> { 0, 0, 0, 0, 0, 0, 0, 0 };
                colorParam[slot] = 1;
                colorInterface.setColorXY(colorParam, xyValue.Value);
                xyValue.resetUpdated();
            }
        }
    }
}
