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
            ColorSatValues sat = m_sat;
            if (sat.Red.Red.Min == Int32.MinValue)
            {
                sat.Red.Red.Min = colorInterface.getRedOfRedMin();
                sat.Red.Red.Max = colorInterface.getRedOfRedMax();
                sat.Red.Green.Min = colorInterface.getGreenOfRedMin();
                sat.Red.Green.Max = colorInterface.getGreenOfRedMax();
                sat.Red.Blue.Min = colorInterface.getBlueOfRedMin();
                sat.Red.Blue.Max = colorInterface.getBlueOfRedMax();
                sat.Green.Red.Min = colorInterface.getRedOfGreenMin();
                sat.Green.Red.Max = colorInterface.getRedOfGreenMax();
                sat.Green.Green.Min = colorInterface.getGreenOfGreenMin();
                sat.Green.Green.Max = colorInterface.getGreenOfGreenMax();
                sat.Green.Blue.Min = colorInterface.getBlueOfGreenMin();
                sat.Green.Blue.Max = colorInterface.getBlueOfGreenMax();
                sat.Blue.Red.Min = colorInterface.getRedOfBlueMin();
                sat.Blue.Red.Max = colorInterface.getRedOfBlueMax();
                sat.Blue.Green.Min = colorInterface.getGreenOfBlueMin();
                sat.Blue.Green.Max = colorInterface.getGreenOfBlueMax();
                sat.Blue.Blue.Min = colorInterface.getBlueOfBlueMin();
                sat.Blue.Blue.Max = colorInterface.getBlueOfBlueMax();
                sat.White.Red.Min = sat.Red.Red.Min;
                sat.White.Red.Max = sat.Red.Red.Max;
                sat.White.Green.Min = sat.Green.Green.Min;
                sat.White.Green.Max = sat.Green.Green.Max;
                sat.White.Blue.Min = sat.Blue.Blue.Min;
                sat.White.Blue.Max = sat.Blue.Blue.Max;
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
            ColorSatValues sat = m_sat;
            if (forceRefresh || (sat.Red.Red.Initialized == false))
            {
                sat.Red.Red.setInitialValue(colorInterface.getRedOfRed());
                sat.Red.Green.setInitialValue(colorInterface.getGreenOfRed());
                sat.Red.Blue.setInitialValue(colorInterface.getBlueOfRed());
                sat.Green.Red.setInitialValue(colorInterface.getRedOfGreen());
                sat.Green.Green.setInitialValue(colorInterface.getGreenOfGreen());
                sat.Green.Blue.setInitialValue(colorInterface.getBlueOfGreen());
                sat.Blue.Red.setInitialValue(colorInterface.getRedOfBlue());
                sat.Blue.Green.setInitialValue(colorInterface.getGreenOfBlue());
                sat.Blue.Blue.setInitialValue(colorInterface.getBlueOfBlue());
                sat.White.Red.setInitialValue(sat.Red.Red.Value);
                sat.White.Green.setInitialValue(sat.Green.Green.Value);
                sat.White.Blue.setInitialValue(sat.Blue.Blue.Value);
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
