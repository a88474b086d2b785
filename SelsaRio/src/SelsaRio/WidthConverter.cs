/*
 * Picks a pixel width for a WPF DataGrid cell from the column count of the DeviceListItem's grid
 * the cell is bound to, giving fewer columns wider cells.
 */
using System;
using System.Windows.Controls;
using System.Windows;
using System.Windows.Media.Effects;

namespace SelsaRio
{
    public class WidthConverter : System.Windows.Data.IMultiValueConverter
    {
        #region IMultiValueConverter Members

        public object Convert(object[] values,
                          Type targetType,
                          object parameter,
                          System.Globalization.CultureInfo culture)
        {
            // A first value that is not a DataGridCell, including null, gets the widest width,
            // 200.
            if (!(values[0] is DataGridCell ))
            {
                return 200.0;
            }
            var cell = values[0] as DataGridCell;
            var deviceListItem = cell.DataContext as DeviceListItem;
            if (deviceListItem == null)
            {
                return 200.0;
            }
            // -1 is treated like a small grid. For example, NumCols 3 or -1 gives 200, 4 or 5
            // gives 150, and 6 or more gives 50.
            if ((deviceListItem.DeviceGrid.NumCols <= 3) || (deviceListItem.DeviceGrid.NumCols == -1))
            {
                return 200.0;
            }
            else if (deviceListItem.DeviceGrid.NumCols <= 5)
            {
                return 150.0;
            }
            else
            {
                return 50.0;
            }
        }
        /// <summary>
        /// Conversion is one-way only; calling this always throws.
        /// </summary>
        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        #endregion
    }
        
}
