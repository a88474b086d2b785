/*
 * A small dialog offering load, new or quit. Each button handler stores its choice in one field
 * and closes the form, and the caller reads Result afterwards. The field starts at eQuit, so
 * closing the form any other way reports quit.
 */
using System;
using System.Windows.Forms;
using CoreLib;

namespace SelsaRio.Forms
{
    public partial class LoadConfigurationCheck : Form
    {
        public enum LoadConfigurationResult
        {
            eLoad,
            eNew,
            eQuit
        }

        public LoadConfigurationCheck()
        {
            InitializeComponent();

            // Don't use the ribbon cos it's only a dinky form of 3 buttons
            m_formHeader.RibbonDisplayed = false;
        }

        /// <summary>
        /// Read-only; meaningful once the form has closed, and eQuit if no button was pressed.
        /// </summary>
        public LoadConfigurationResult Result
        {
            get { return m_loadConfigurationCheckResult; }
        }

        /**
         * @brief Event handler for load configuration check new config button
         */
        private void btnNewConfiguration_Click(object sender, EventArgs e)
        {
            // The choice is stored before Close, so Result already holds it while the form is
            // closing.
            m_loadConfigurationCheckResult = LoadConfigurationResult.eNew;
            Close();
        }

        /**
         * @brief Event handler for load configuration check load config button
         */
        private void btnLoadConfiguration_Click(object sender, EventArgs e)
        {
            m_loadConfigurationCheckResult = LoadConfigurationResult.eLoad;
            Close();
        }

        /**
         * @brief Event handler for load configuration check quit button
         */
        private void btnQuit_Click(object sender, EventArgs e)
        {
            m_loadConfigurationCheckResult = LoadConfigurationResult.eQuit;
            Close();
        }

        private void LoadConfigurationCheck_Load(object sender, EventArgs e)
        {
            // Hides the title bar at load time, after InitializeComponent has built the controls.
            Core.HideTitlebar(this);
        }

        private LoadConfigurationResult m_loadConfigurationCheckResult = LoadConfigurationResult.eQuit;  // Default to quit if user just closes the app
    }
}
