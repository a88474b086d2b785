/*
 * The borderless window shown while the program starts. Program shows it modally and closes it
 * from another thread through Invoke.
 */
using System.Windows.Forms;
using SelsaRio.Properties;

namespace SelsaRio.Forms
{
    public partial class Splash : Form
    {
        public Splash()
        {
            InitializeComponent();

            lblTitle.Values.Text = Resources.APP_Company_sm_upper + " " + Resources.APP_Name;
            lblVersion.Values.Text = "Version " + Resources.APP_Version;
        }
    }
}
