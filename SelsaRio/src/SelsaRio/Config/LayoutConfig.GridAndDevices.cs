/*
 * Plain data holder for one wall layout, whether loaded or about to be saved: grid size, file
 * path, refresh timer, warning thresholds, source format and devices. LayoutConfigReader fills it
 * and LayoutConfigWriter serializes it. No property validates its value.
 */
using System;
using System.Collections.ObjectModel;
using SelsaRio.Forms;

namespace SelsaRio.Config
{
    /// <summary>
    /// The layout configuration consists of the number of rows OR
    /// columns, along with a set of DeviceConfig's.
    /// </summary>
    partial class LayoutConfig
    {
        /// <summary>
        /// The file configuration type of this configuration.
        /// </summary>
        public enum FileConfigurationType { NONE, TWIST, AUTOCAL, WALLMANAGER, POWERTOOL };

        #region Data Members

        /// <summary>
        /// Rows and columns read from .cpt files default to 2 when absent. WallManager files derive
        /// them from projector locations.
        /// </summary>
        private int m_NumRows;
        private int m_NumCols;
        /// <summary>
        /// Read sets this to the path it loaded, and Write saves to this same path. Saving a loaded
        /// layout therefore writes back to its source file unless FileName is changed first.
        /// </summary>
        private String m_fileName;
        /// <summary>
        /// Stays NONE when Read meets an unrecognized extension, since NONE is the enum's first
        /// value.
        /// </summary>
        private FileConfigurationType m_fileConfigurationType;

        /// <summary>
        /// Filled only for .cpt files and null for every other format.
        /// </summary>
        private DeviceNode m_rootNode;

        /// <summary>
        /// Filled only for .twist, .cal and .wmcfg files. The .cpt reader leaves it null and uses
        /// RootNode instead.
        /// </summary>
        private ObservableCollection<DeviceConfig> m_deviceConfigList;

        #endregion // Data Members

        #region Properties

        /// <summary>
        /// Accessor to the number of rows for this configuration.
        /// </summary>
        public int Rows
        {
            get { return m_NumRows; }
            set { m_NumRows = value; }
        }

        /// <summary>
        /// Accessor to the number of columns for this configuration.
        /// </summary>
        public int Cols
        {
            get { return m_NumCols; }
            set { m_NumCols = value; }
        }

        /// <summary>
        /// Accessor to the full path file name for this configuration.
        /// </summary>
        public String FileName
        {
            get { return m_fileName; }
            set { m_fileName = value; }
        }

        /// <summary>
        /// Accessor to the auto-refresh timer value.
        /// </summary>
        public int AutoRefreshTimer
        {
            get { return m_autoRefreshTimer; }
            set { m_autoRefreshTimer = value; }
        }

        /// <summary>
        /// Accessor for getting/setting the lamp hours warning %.
        /// </summary>
        public int LampHoursWarningPct
        {
            get { return m_lampHoursWarningPct; }
            set { m_lampHoursWarningPct = value; }
        }

        /// <summary>
        /// Accessor for getting/setting the Image Processor Temperature warning value.
        /// </summary>
        public int ImageProcTempWarning
        {
            get { return m_imageProcTempWarning; }
            set { m_imageProcTempWarning = value; }
        }

        /// <summary>
        /// Accessor for getting/setting the Image Processor Temperature critical value.
        /// </summary>
        public int ImageProcTempCritical
        {
            get { return m_imageProcTempCritical; }
            set { m_imageProcTempCritical = value; }
        }

        /// <summary>
        /// Accessor to the file configuration type for this configuration.
        /// </summary>
        public FileConfigurationType ConfigurationType
        {
            get { return m_fileConfigurationType; }
            set { m_fileConfigurationType = value; }
        }

        /// <summary>
        /// Accessor to the root node of this device list.
        /// </summary>
        public DeviceNode RootNode
        {
            get { return m_rootNode; }
            set { m_rootNode = value; }
        }

        /// <summary>
        /// Accessor to the flat list of device configurations.
        /// </summary>
        public ObservableCollection<DeviceConfig> DeviceConfigList
        {
            get { return m_deviceConfigList; }
            set { m_deviceConfigList = value; }
        }

        #endregion
    }
}
