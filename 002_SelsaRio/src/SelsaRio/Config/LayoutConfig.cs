/*
 * Holds a user's layout settings for export and import: grid rows and columns, the device
 * configuration list, a root device node, the source file name, a dirty flag and several warning
 * thresholds. All members are plain stored values with no validation. Rows and columns start at 0,
 * and the thresholds keep their defaults until set.
 */
using System.Collections.ObjectModel;

namespace SelsaRio.Config
{
    /* User configuration container - export/import configurations 
     */
    public partial class LayoutConfig
    {
        /// <summary>
        /// Which tool a configuration file belongs to; UNKNOWN is the field's default value.
        /// </summary>
        public enum FileConfigurationType { UNKNOWN, POWERTOOL, TWIST, AUTOCAL, WALLMANAGER};

        FileConfigurationType m_eConfigurationType;

        public FileConfigurationType ConfigurationType
        {
            get { return m_eConfigurationType; }
            set { m_eConfigurationType = value;  }
        }

        int m_rows;
        int m_cols;

        /// <summary>
        /// Defaults are auto refresh 10, the lamp-hours warning at 90 percent, and image processor
        /// warning 45 and critical 50. Nothing here keeps the warning value below the critical one.
        /// </summary>
        int m_autoRefreshTimer = 10;
        int m_lampHoursWarningPct = 90;
        int m_imageProcTempWarning = 45;
        int m_imageProcTempCritical = 50;

        public int Rows
        {
            get { return m_rows; }
            set { m_rows = value; }
        } 
        public int Cols
        {
            get { return m_cols; }
            set { m_cols = value; }
        }

        public ObservableCollection<DeviceConfig> DeviceConfigList
        {
            get 
            {
                return m_deviceConfigList;
            }
            set
            {
                m_deviceConfigList = value;

            }
        }

        public DeviceNode RootNode
        {
            get { return m_rootNode; }
            set { m_rootNode = value; }
        }

        public int AutoRefreshTimer
        {
            get { return m_autoRefreshTimer; }
            set { m_autoRefreshTimer = value; }
        }

        public int LampHoursWarningPct
        {
            get { return m_lampHoursWarningPct; }
            set { m_lampHoursWarningPct = value; }
        }

        public int ImageProcTempWarning
        {
            get { return m_imageProcTempWarning; }
            set { m_imageProcTempWarning = value;  }
        }
        public int ImageProcTempCritical
        {
            get { return m_imageProcTempCritical; }
            set { m_imageProcTempCritical = value; }
        }

        string m_fileName;
        DeviceNode m_rootNode;
        /// <summary>
        /// Only callers set and clear this flag; no member of this class changes it on its own.
        /// </summary>
        bool m_dirty;

        public string FileName
        {
            get { return m_fileName; }
            set { m_fileName = value;  }
        }

        public bool Dirty
        {
            get { return m_dirty; }
            set { m_dirty = value; }
        }
    }
}
