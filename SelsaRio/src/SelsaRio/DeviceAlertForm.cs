/*
 * A small message dialog with a title, a message and an icon for its alert type. A query is
 * answered with Yes or No, every other type with OK; the pressed button becomes the DialogResult.
 * Each button also closes the form, so the dialog works when shown modeless with Show as well as
 * with ShowDialog.
 */
using System;
using System.Drawing;
using SelsaRio.Properties;

namespace SelsaRio
{
    public partial class DeviceAlertForm : ComponentFactory.Krypton.Toolkit.KryptonForm
    {
        public enum AlertType
        {
            eError,
            eWarning,
            eInfo,
            eQuery
        }

        public DeviceAlertForm(string title, string msg, AlertType alertType)
        {
            InitializeComponent();

            this.Text = title;
            lblMessage.Values.Text = msg;

            bool query = (alertType == AlertType.eQuery);
            btnYes.Visible = query;
            btnNo.Visible = query;
            btnOK.Visible = !query;
            // Return picks Yes or OK, Escape picks No or OK.
            this.AcceptButton = query ? btnYes : btnOK;
            this.CancelButton = query ? btnNo : btnOK;

            switch (alertType)
            {
                case AlertType.eError:
                    picIcon.Image = SystemIcons.Error.ToBitmap();
                    break;
                case AlertType.eWarning:
                    picIcon.Image = SystemIcons.Warning.ToBitmap();
                    break;
                case AlertType.eInfo:
                    picIcon.Image = SystemIcons.Information.ToBitmap();
                    break;
                case AlertType.eQuery:
                    picIcon.Image = Resources.Query;
                    break;
            }
        }

        /// <summary>
        /// The button's DialogResult is already set when Click is raised; Close is needed only for
        /// a modeless form, which setting DialogResult does not close.
        /// </summary>
        private void btn_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
