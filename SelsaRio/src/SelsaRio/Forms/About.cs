/*
 * Shows the program's name and version; OK closes it.
 */
using SelsaRio.Properties;

namespace SelsaRio.Forms
{
    public partial class About : ComponentFactory.Krypton.Toolkit.KryptonForm
    {
        public About()
        {
            InitializeComponent();

            lblTitle.Values.Text = Resources.APP_Company_sm_upper + " " + Resources.APP_Name;
            lblVersion.Values.Text = "Version " + Resources.APP_Version;
        }
    }
}
