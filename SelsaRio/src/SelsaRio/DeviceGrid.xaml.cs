/*
 * Hosts a WPF data grid of discovered devices and drives device discovery, selection and
 * drag-to-swap reordering. Each search method resets the list, sets the mode and parameters on the
 * shared DeviceLocatorWorker and starts it. When the worker calls back,
 * DeviceLocatorFinishedCallback builds DeviceListItem objects for new devices and marshals onto
 * the UI thread to bind them. In edit view, mouse moves on a cell's toggle button pick up a row
 * and start a move drag, and Drop swaps the dragged item with the target. m_dropping makes the
 * selection handler ignore events while a drop runs.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System;
using System.Collections.Generic;
using DeviceManagerSDKWrap;
using SelsaRio.Properties;
using System.Collections.ObjectModel;
using SelsaRio.Forms;
using System.Windows.Threading;
using System.Collections;
using System.IO.Ports;
using DataGridRow = System.Windows.Controls.DataGridRow;

namespace SelsaRio
{
    /// <summary>
    /// Interaction logic for DeviceGrid.xaml
    /// </summary>
    public partial class DeviceGrid : UserControl
    {
        /// <summary>
        /// The default is DeviceSearch; only DeviceEdit enables dragging in
        /// ToggleButton_PreviewMouseMove.
        /// </summary>
        public enum DeviceDetailView
        {
            DeviceSearch = 1,
            DeviceEdit = 2,
        }

        /// <summary>
        /// Created once in the constructor and reused by every search; each search method
        /// overwrites its mode and parameters before calling Start.
        /// </summary>
        private DeviceLocatorWorker m_deviceLocatorWorker;
        /// <summary>
        /// Both start at -1 until a caller assigns NumRows or NumCols.
        /// </summary>
        private int m_numRows = -1;
        private int m_numCols = -1;
        private IDeviceStatusUpdateListener m_deviceStatusUpdateListener;
        private DeviceDetailView m_eDeviceDetail = DeviceDetailView.DeviceSearch;

        /// <summary>
        /// Drag state: ToggleButton_PreviewMouseMove records the picked-up row and its item here.
        /// DataGrid_Drop clears both after a swap, and they are also cleared by a mouse move with
        /// the left button released.
        /// </summary>
        private DeviceListItem m_dropListItem;
        private DataGridRow m_dataGridRow;
        /// <summary>
        /// Keeps DoDragDrop from being started more than once for the same picked-up row.
        /// </summary>
        private Boolean m_bIsDragStarted;
        private Boolean m_bIsSearchMode;
        private Boolean m_bCheckProjectorPower;
        /// <summary>
        /// True only while DataGrid_Drop runs, so that selection changes raised by the grid during
        /// a drop are ignored by deviceGrid_SelectedCellsChanged.
        /// </summary>
        private Boolean m_dropping;

        public delegate void DeviceListSelectionChangedCallbackType();
        /// <summary>
        /// Invoked by ItemsSelectionChanged; when it is null, nothing is notified.
        /// </summary>
        private DeviceListSelectionChangedCallbackType m_listSelectionChangedCallback;

        /// <summary>
        /// Devices already held by the caller. deviceAlreadyAdded checks this list so that a search
        /// does not add a device whose location is already present. It must be assigned before a
        /// search finishes.
        /// </summary>
        private ArrayList m_currentDevices;

        /// <summary>
        /// The items the grid shows; null until a search or DeviceList sets it.
        /// </summary>
        private ObservableCollection<DeviceListItem> m_deviceList;

        public DeviceGrid()
        {
            InitializeComponent();

            m_deviceLocatorWorker = new DeviceLocatorWorker();
        }

        public DeviceLocatorWorker DeviceLocatorWorker
        {
            get
            {
                return m_deviceLocatorWorker;
            }
        }

        public Boolean IsDragAndDropping
        {
            get
            {
                return m_dropping;
            }
        }

        public Boolean IsSearchMode
        {
            get
            {
                return this.m_bIsSearchMode;
            }
            set
            {
                this.m_bIsSearchMode = value;
            }
        }

        public DeviceDetailView DeviceDetail
        {
            get
            {
                return this.m_eDeviceDetail;
            }
            set
            {
                this.m_eDeviceDetail = value;
            }
        }

        public Boolean CheckProjectorPower
        {
            get
            {
                return this.m_bCheckProjectorPower;
            }
            set
            {
                this.m_bCheckProjectorPower = value;
            }
        }

        public ArrayList CurrentDeviceList
        {
            set
            {
                this.m_currentDevices = value;
            }
        }

        public void searchForEthernetDevices(uint port)
        {
            // Replacing the list with an empty one means getNumDevices reports 0 while the search
            // runs. The grid keeps showing its old ItemsSource until the callback rebinds it.
            this.m_deviceList = new ObservableCollection<DeviceListItem>();

            this.m_deviceLocatorWorker.SearchMode = DeviceLocatorWorker.DeviceSearchModes.SearchModeEthernet;
            this.m_deviceLocatorWorker.EthernetPort = port;
            // The callback passed to Start builds and binds the result list once the worker is
            // done.
            this.m_deviceLocatorWorker.Start(new DeviceLocatorWorker.DeviceLocatorFinishedCallbackType(DeviceLocatorFinishedCallback));
        }

        public void searchForPJLinkDevices(string ipAddresses, int deviceType)
        {
            this.m_deviceList = new ObservableCollection<DeviceListItem>();

            this.m_deviceLocatorWorker.SearchMode = DeviceLocatorWorker.DeviceSearchModes.SearchModePJLink;
            // In this mode the address list is passed through the worker's SerialPort property.
            this.m_deviceLocatorWorker.SerialPort = ipAddresses;
            this.m_deviceLocatorWorker.DeviceType = deviceType;
            this.m_deviceLocatorWorker.Start(new DeviceLocatorWorker.DeviceLocatorFinishedCallbackType(DeviceLocatorFinishedCallback));
        }

        public void searchForSerialDevices(string serialPort, int serialBaud)
        {
            this.m_deviceList = new ObservableCollection<DeviceListItem>();

            this.m_deviceLocatorWorker.SearchMode = DeviceLocatorWorker.DeviceSearchModes.SearchModeSerial;
            this.m_deviceLocatorWorker.SerialPort = serialPort;
            this.m_deviceLocatorWorker.SerialBaud = serialBaud;
            this.m_deviceLocatorWorker.Start(new DeviceLocatorWorker.DeviceLocatorFinishedCallbackType(DeviceLocatorFinishedCallback));
        }

        delegate void DummyDelegate();

        /// <summary>
        /// Runs when the worker finishes. The final binding goes through Dispatcher.Invoke because
        /// ItemsSource must be set on the thread that owns the grid.
        /// </summary>
        void DeviceLocatorFinishedCallback()
        {
            List<DeviceTemplateWrap> deviceList = this.m_deviceLocatorWorker.getDeviceList();
            // The list is rebuilt from scratch on each callback, so results from an earlier search
            // are not carried over.
            ObservableCollection<DeviceListItem> newList = new ObservableCollection<DeviceListItem>();

            foreach (DeviceTemplateWrap deviceItem in deviceList)
            {
                // Drops a found device whose LocationDes equals the location of a device already
                // in m_currentDevices; for example, if a held device reports location X, a found
                // device reporting X is skipped.
                if (!deviceAlreadyAdded(deviceItem.LocationDes))
                {
                    // Found devices with a null Communicator are left out of the list.
                    if (deviceItem.Communicator != null) 
                    {
                        DeviceListItem device = new DeviceListItem(this, deviceItem, m_deviceStatusUpdateListener, m_bCheckProjectorPower);
                        newList.Add(device);
                    }
                }
            }

			// Invoke blocks until bindDeviceList has run on the UI thread, so the grid is bound to
			// the new list before this callback returns.
			this.Dispatcher.Invoke(DispatcherPriority.Normal, (Action)delegate ()
			{
				this.m_deviceList = newList;
				this.bindDeviceList();
			});
        }

        /// <summary>
        /// Returns true on the first held item whose communicator location compares equal under the
        /// culture-sensitive String.CompareTo. Items whose Device is null are skipped.
        /// </summary>
        private Boolean deviceAlreadyAdded(string deviceLoc)
        {
            foreach (DeviceListItem dev in m_currentDevices)
            {
                if (dev.Device != null && dev.Device.Communicator.LocationDes.CompareTo(deviceLoc) == 0)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Does nothing during a drop. It acts only when more than one cell is added in one event,
        /// and then selects the item behind each added cell.
        /// </summary>
        private void deviceGrid_SelectedCellsChanged(object sender, System.Windows.Controls.SelectedCellsChangedEventArgs e)
        {
            if (!this.m_dropping)
            {
                if (e.AddedCells.Count > 1)
                {
                    if (deviceGrid.CurrentCell != e.AddedCells[0])
                    {
                        for (int i = 0; i < e.AddedCells.Count; i++)
                        {
                            // An item that is not a DeviceListItem is cast to FakeDeviceListItem,
                            // so any other item type would throw InvalidCastException.
                            if (e.AddedCells[i].Item is DeviceListItem)
                            {
                                ((DeviceListItem)e.AddedCells[i].Item).select();
                            }
                            else
                            {
                                ((FakeDeviceListItem)e.AddedCells[i].Item).select();
                            }
                        }
                    }
                    else
                    {
                        for (int i = 0; i < e.AddedCells.Count; i++)
                        {

                            if (e.AddedCells[i].Item is DeviceListItem)
                            {
                                ((DeviceListItem)e.AddedCells[i].Item).select();
                            }
                            else
                            {
                                ((FakeDeviceListItem)e.AddedCells[i].Item).select();
                            }

                        }
                    }
                }
            }
        }

        public int NumRows
        {
            get
            {
                return this.m_numRows;
            }
            set
            {
                this.m_numRows = value;
            }
        }

        public int NumCols
        {
            get
            {
                return this.m_numCols;
            }
            set
            {
                this.m_numCols = value;
            }
        }

        /// <summary>
        /// Counts the items whose Selected is true, and returns 0 while no list exists.
        /// </summary>
        public int getNumSelectedDevices()
        {
            if (m_deviceList == null)
                return 0;

            int selectedCount = 0;
            foreach (DeviceListItem item in m_deviceList)
            {
                if (item.Selected)
                {
                    selectedCount++;
                }
            }

            return selectedCount;
        }

        public ObservableCollection<DeviceListItem> getSelectedDeviceList()
        {
            return getSelectedDeviceList(true);
        }

        /// <summary>
        /// With preserveItems true, the result holds the grid's own item objects, so changes to
        /// them show in the grid. With false, each selected item is passed to the DeviceListItem
        /// constructor that takes an item, which gives new objects.
        /// </summary>
        public ObservableCollection<DeviceListItem> getSelectedDeviceList(Boolean preserveItems)
        {
            ObservableCollection<DeviceListItem> selectedList = new ObservableCollection<DeviceListItem>();
            // Unlike getNumSelectedDevices, this does not check for a null list, so a list must
            // exist before it is called.
            foreach (DeviceListItem item in m_deviceList)
            {
                if (item.Selected)
                {
                    if (preserveItems)
                    {
                        selectedList.Add(item);
                    }
                    else
                    {
                        selectedList.Add(new DeviceListItem(item));
                    }
                }
            }

            return selectedList;
        }

        /// <summary>
        /// Setting this property also rebinds the grid. The search methods, by contrast, replace
        /// m_deviceList without rebinding until their callback runs.
        /// </summary>
        public ObservableCollection<DeviceListItem> DeviceList
        {
            set
            {
                m_deviceList = value;
                this.deviceGrid.ItemsSource = m_deviceList;
            }
            get
            {
                return this.m_deviceList;
            }
        }

        /// <summary>
        /// Dispatcher.Invoke runs the refresh on the grid's thread and waits for it to finish, so
        /// Refresh can be called from any thread.
        /// </summary>
        public void Refresh()
        {
            this.deviceGrid.Dispatcher.Invoke(DispatcherPriority.Normal, (Action)delegate ()
            {
                this.deviceGrid.Items.Refresh();
            });
        }

        public int getNumDevices()
        {
            if (m_deviceList == null)
                return 0;
            return m_deviceList.Count;
        }

        public DeviceListSelectionChangedCallbackType Callback
        {
            set
            {
                m_listSelectionChangedCallback = value;
            }
        }

        public IDeviceStatusUpdateListener DeviceStatusUpdateListener
        {
            set
            {
                this.m_deviceStatusUpdateListener = value;
            }
        }

        /// <summary>
        /// Forwards to the delegate set through Callback, and does nothing when none is set.
        /// </summary>
        public void ItemsSelectionChanged()
        {
            if (m_listSelectionChangedCallback != null)
            {
                m_listSelectionChangedCallback();
            }
        }

        /// <summary>
        /// Only items whose state would change are touched, so select is never called on an item
        /// that is already selected; DeselectAll follows the same rule.
        /// </summary>
        public void SelectAll()
        {
            foreach (DeviceListItem item in m_deviceList)
            {
                if (!item.Selected)
                    item.select();
            }
        }

        public void DeselectAll()
        {
            foreach (DeviceListItem item in m_deviceList)
            {
                if (item.Selected)
                    item.deselect();
            }
        }

        public void addDeviceLocatorStatusUpdateListener(DeviceLocatorWorker.IDeviceLocatorStatusUpdateListener listener)
        {
            m_deviceLocatorWorker.addDeviceLocatorStatusUpdateListener(listener);
        }

        /// <summary>
        /// Wired to DragEnter, DragLeave and DragOver in the XAML. It walks up from the element
        /// under the pointer to its row and refuses the drop unless that row holds a
        /// DeviceListItem; otherwise the drag source's effect is left unchanged. Setting Handled
        /// stops the grid's own drag handling.
        /// </summary>
        private void DataGrid_CheckDropTarget(object sender, System.Windows.DragEventArgs e)
        {
            DataGridRow row = FindVisualParent<DataGridRow>(e.OriginalSource as UIElement);
            if ((row == null) || !(row.Item is DeviceListItem))
                e.Effects = System.Windows.DragDropEffects.None;
            e.Handled = true;
        }

        /// <summary>
        /// Acts only on Move drops. A drop on a different item swaps the two items and clears the
        /// drag state. A drop back on the picked-up item toggles that item's selection.
        /// </summary>
        private void DataGrid_Drop(object sender, DragEventArgs e)
        {
            // Set first so that selection events raised while the list changes are ignored; it is
            // cleared again at the end.
            m_dropping = true;
            if (e.Effects == System.Windows.DragDropEffects.Move)
            {
                e.Effects = System.Windows.DragDropEffects.None;
                e.Handled = true;

                DataGridRow row = FindVisualParent<DataGridRow>(e.OriginalSource as UIElement);
                if (row != null)
                {
                    DeviceListItem item = row.Item as DeviceListItem;

                    if (item != null)
                    {
                        // drag and drop two different devices
                        if ((m_dataGridRow != null) && (m_dropListItem != null) && (item != null) &&
                            (m_dropListItem != item))
                        {
                            // For example, with items A, B, C and A dropped on C, index1 is 0 and
                            // index2 is 2, so the list becomes C, B, A.
                            int index1 = m_deviceList.IndexOf(m_dropListItem);
                            int index2 = m_deviceList.IndexOf(item);

                            // swap the two devices in the list
                            DeviceListItem tempItem = m_deviceList[index1];
                            m_deviceList[index1] = m_deviceList[index2];
                            m_deviceList[index2] = tempItem;

                            // Both items that changed places are notified so that their tooltip
                            // text is refreshed.
                            m_deviceList[index1].ToolTipTextChanged();
                            m_deviceList[index2].ToolTipTextChanged();

                            // clear the drag variables
                            m_dataGridRow = null;
                            m_dropListItem = null;
                        }
                        // drag something off of itself
                        else if (m_dropListItem != null)
                        {
                            // Dropping an item on its own row flips its selection. The drag fields
                            // are not cleared here; the next mouse move without the left button
                            // clears them.
                            if (m_dropListItem.Selected)
                                m_dropListItem.deselect();
                            else
                                m_dropListItem.select();
                        }
                        // clear drag variables
                        else if ((m_dataGridRow != null) && (m_dropListItem != null) && (item != null) &&
                                 (m_dropListItem == item))
                        {
                            m_dataGridRow = null;
                            m_dropListItem = null;
                        }
                    }
                }
            }
            m_dropping = false;
        }

        /// <summary>
        /// With the left button held, a drag starts in two steps across mouse moves. The first move
        /// over a new row records that row and its item, and a later move over the same row starts
        /// DoDragDrop once. Outside edit view this handler does nothing.
        /// </summary>
        private void ToggleButton_PreviewMouseMove(object sender, System.Windows.Input.MouseEventArgs e)
        {
            if (this.m_eDeviceDetail == DeviceDetailView.DeviceEdit)
            {
                if (e.LeftButton == MouseButtonState.Pressed)
                {
                    DataGridRow row = FindVisualParent<DataGridRow>(e.OriginalSource as FrameworkElement);

                    // find the parent DataGridRow of the GridViewRowPresenter
                    if ((m_dataGridRow == null && m_dropListItem == null) || (m_dataGridRow != row))
                    {
                        // set the row being dragged
                        if (row != null)
                        {
                            this.m_dataGridRow = row;
                            // Null when the row holds a FakeDeviceListItem. Such a row can still
                            // be dragged, but DataGrid_Drop then neither swaps nor toggles it.
                            this.m_dropListItem = row.Item as DeviceListItem;
                            this.m_bIsDragStarted = false;
                        }
                    }
                    else
                    {
                        // start the dragging
                        if (!m_bIsDragStarted)
                        {
                            // DoDragDrop blocks until the drag ends, so DataGrid_Drop has already
                            // run by the time the flag below is set.
                            DragDrop.DoDragDrop(this.m_dataGridRow,
                                                (object)this.m_dropListItem ?? this.m_dataGridRow.Item, System.Windows.DragDropEffects.Move);
                            this.m_bIsDragStarted = true;
                        }
                    }
                }
                else
                {
                    this.m_dataGridRow = null;
                    this.m_dropListItem = null;
                    m_bIsDragStarted = false;
                }
            }
        }

        /// <summary>
        /// Returns the element itself when it is already of type T; otherwise returns the nearest
        /// ancestor of that type in the visual tree. Returns null when element is null, when no
        /// ancestor of that type exists, or when an ancestor is not a UIElement.
        /// </summary>
        private static T FindVisualParent<T>(UIElement element) where T : UIElement
        {
            UIElement parent = element;
            while (parent != null)
            {
                T correctlyTyped = parent as T;
                if (correctlyTyped != null)
                {
                    return correctlyTyped;
                }

                parent = VisualTreeHelper.GetParent(parent) as UIElement;
            }

            return null;
        }
        /// <summary>
        /// Run through the dispatcher by DeviceLocatorFinishedCallback, so the newly built list is
        /// bound on the UI thread.
        /// </summary>
        private void bindDeviceList()
        {
            this.deviceGrid.ItemsSource = m_deviceList;
        }
    }

    public class FakeGammaInterfaceWrapImpl
        : GammaInterfaceWrap
    {

        public FakeGammaInterfaceWrapImpl(Boolean signalOk)
        {
        }

        int m_type;
        /// <summary>
        /// Starts at 222 until setGamma is called; m_type starts at 0.
        /// </summary>
        int m_gamma = 222;

        public override int getType()
        {
            return m_type;
        }

        public override int getGamma()
        {
            return m_gamma;
        }

        public override void setGamma(int gamma)
        {
            m_gamma = gamma;
        }

        /// <summary>
        /// Stores the curve argument unchecked as the value that getType returns.
        /// </summary>
        public override void setType(int curve)
        {
            m_type = curve;
        }
    }

}
