/*
 * Chooses the WPF data template for each device list item from the grid's current view. In edit
 * view the template and the width of the grid's first column follow the column count; in search
 * view the template follows the serial or ethernet search mode.
 */
using System.Windows;
using System.Windows.Controls;

namespace SelsaRio
{
	public class DeviceTemplateSelector : DataTemplateSelector
	{

		public override DataTemplate SelectTemplate(object item, DependencyObject container)
		{
			DeviceListItem dlItem = item as DeviceListItem;
			FrameworkElement element = container as FrameworkElement;
			if (dlItem != null && element != null)
			{
				DataTemplate dataTemplate;
				switch(dlItem.DeviceGrid.DeviceDetail)
				{
					case DeviceGrid.DeviceDetailView.DeviceEdit:
						// NumCols of -1 is treated like a small count. For example, 3 gives
						// edit_Large at width 200, 4 gives edit_Medium at 150, and 6 gives
						// edit_Small at 50. Each selection also resizes the first grid column.
						if (dlItem.DeviceGrid.NumCols <= 3 || dlItem.DeviceGrid.NumCols == -1)
						{
							// FindResource throws if the key is missing, and as gives null if the
							// resource is not a DataTemplate.
							dataTemplate = element.FindResource("edit_Large") as DataTemplate;
							dlItem.DeviceGrid.deviceGrid.Columns[0].Width = 200;
						}
						else if (dlItem.DeviceGrid.NumCols <= 5)
						{
							dataTemplate = element.FindResource("edit_Medium") as DataTemplate;
							dlItem.DeviceGrid.deviceGrid.Columns[0].Width = 150;
						}
						else
						{
							dataTemplate = element.FindResource("edit_Small") as DataTemplate;
							dlItem.DeviceGrid.deviceGrid.Columns[0].Width = 50;
						}

						break;
					case DeviceGrid.DeviceDetailView.DeviceSearch:
					default:
						if (dlItem.DeviceGrid.DeviceLocatorWorker.SearchMode == DeviceLocatorWorker.DeviceSearchModes.SearchModeSerial)
						{
							dataTemplate = element.FindResource("search_serial") as DataTemplate;
						}
						else
						{
							dataTemplate = element.FindResource("search_ethernet") as DataTemplate;
						}
						break;
				}

				return dataTemplate;
			}

			// Items that are not a DeviceListItem, or a container that is not a FrameworkElement,
			// fall back to the default selector.
			return base.SelectTemplate(item, container);
		}
	}
}
