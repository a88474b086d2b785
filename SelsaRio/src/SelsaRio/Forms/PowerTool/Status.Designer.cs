namespace SelsaRio.Forms.PowerTool
{
    partial class Status
    {
        #region Component Designer generated code
        #endregion

        private System.ComponentModel.IContainer components;
        private ComponentFactory.Krypton.Toolkit.KryptonManager kryptonManager;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel backPanel;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblRefreshDate;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblRefreshDesc;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnRefreshStatus;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup kryptonHeaderGroupTempReadings;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup kryptonHeaderGroupDeviceInfo;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblProjHoursText;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblLamp2HoursText;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblLamp1HoursText;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblProjHours;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblLamp2Hours;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblLamp1Hours;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblLampCounterText;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblSoftwareText;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblModelText;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblLampCounter;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblSoftware;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblModel;
        private System.Windows.Forms.TableLayoutPanel tempTableLayoutPanel;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TableLayoutPanel statusLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblErrorStatus;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblErrorStatusDesc;
    }
}
