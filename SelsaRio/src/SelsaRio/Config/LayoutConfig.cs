/*
 * Holds a user's layout settings for export and import. This part gives the refresh timer and the
 * warning thresholds their defaults and holds the dirty flag; LayoutConfig.GridAndDevices.cs holds
 * the grid size, device list, root node, file name and their accessors. All members are plain
 * stored values with no validation. Rows and columns start at 0, and the thresholds keep their
 * defaults until set.
 */
using System.Collections.ObjectModel;

namespace SelsaRio.Config
{
    /* User configuration container - export/import configurations 
     */
    public partial class LayoutConfig
    {
        /// <summary>
        /// Defaults are auto refresh 10, the lamp-hours warning at 90 percent, and image processor
        /// warning 45 and critical 50. Nothing here keeps the warning value below the critical one.
        /// </summary>
        int m_autoRefreshTimer = 10;
        int m_lampHoursWarningPct = DeviceManagerSDKWrap.Constants.LAMP_HOURS_WARNING_LIMIT;
        int m_imageProcTempWarning = DeviceManagerSDKWrap.Constants.TEMPERATURE_WARNING_LIMIT;
        int m_imageProcTempCritical = DeviceManagerSDKWrap.Constants.TEMPERATURE_CRITICAL_LIMIT;

        /// <summary>
        /// Only callers set and clear this flag; no member of this class changes it on its own.
        /// </summary>
        bool m_dirty;

        public bool Dirty
        {
            get { return m_dirty; }
            set { m_dirty = value; }
        }
    }
}
