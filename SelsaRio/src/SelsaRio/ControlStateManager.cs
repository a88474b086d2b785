/*
 * Stores device tabs in a dictionary keyed by name, filled through addTab, with one tab allowed
 * per name.
 */
using System.Collections.Generic;
using SelsaRio.Forms;

namespace SelsaRio
{
    /// <summary>
    /// Keeps the device tabs of the UI, each under its own name
    /// </summary>
    internal class ControlStateManager
    {
        //data members
        private Dictionary<string, DeviceTab> m_tabList;

        public ControlStateManager()
        {
            //init members
            m_tabList = new Dictionary<string, DeviceTab>();
        }

        /// <summary>
        /// Adds a tab to be managed
        /// </summary>
        /// <param name="name">name used to access the tab</param>
        /// <param name="tab">DeviceTab control object</param>
        public void addTab(string name, DeviceTab tab)
        {
            // Dictionary.Add throws ArgumentException when the name is already registered and
            // ArgumentNullException for a null name. The tab itself may be null.
            m_tabList.Add(name, tab);
        }

    }
}
