using SelsaRio;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SelsaRio 
{
  public partial class ManualAdd : ComponentFactory.Krypton.Toolkit.KryptonForm {

    private Forms.ProgressDialog m_loadingDevicesProgressDialog;
    private DeviceLocatorWorker m_deviceLocatorWorker;
    private IDeviceStatusUpdateListener m_deviceStatusUpdateListener;
    private Dictionary<string, int> m_deviceTypeDictionary;

        /// <summary>
        /// Constructor for Manual Add Dialog
        /// </summary>
    public ManualAdd(Forms.ControlEventManager.AddDevicesEvent.addDevicesHandlerDelegate handler, IDeviceStatusUpdateListener statusUpdateListener)
    {
        m_deviceTypeDictionary = new Dictionary<string, int>(); //Initialize dictionary for device types
      InitializeComponent();

      //Load projecter type configuration file
      try
      {
          List<string[]> csvParsedData;
          //Parse CSV file and populate m_deviceTypeDictionary and deviceTypeComboBox
          if (parseCSV("KnownProjectorTypes.cfg", out csvParsedData))
          {
              //Parsing successful, load projecter types into combobox
              for (int i = 0; i < csvParsedData.Count; i++)
              {
                  deviceTypeComboBox.Items.Add(csvParsedData[i][0]);
                  m_deviceTypeDictionary.Add(csvParsedData[i][0], int.Parse(csvParsedData[i][1]));
              }
          }
          else
          {
              //Parsing failed, hide device type combobox and label
              MessageBox.Show("Unable to load Projector Type Configuration File.  Please reinstall Zenrolio PowerTool to use Manual Search", "Zenrolio PowerTools Configuration Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
              deviceTypeComboBox.Visible = false;
              deviceTypeLabel.Visible = false;
              btnAdd.Visible = false;
          }
      }
      catch (Exception)
      {
         // Configuration Error
         MessageBox.Show("Unable to load Projector Type Configuration File.  Please reinstall Zenrolio PowerTool to use Manual Search", "Zenrolio PowerTools Configuration Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
         deviceTypeComboBox.Visible = false;
         deviceTypeLabel.Visible = false;
         btnAdd.Visible = false;
      }

      //listen for enter keypress to trigger add device
      AcceptButton = btnAdd;

      m_addDeviceHandler = handler;
      m_deviceStatusUpdateListener = statusUpdateListener;
      m_deviceLocatorWorker = new DeviceLocatorWorker();
      m_loadingDevicesProgressDialog = new Forms.ProgressDialog("Searching For Devices", this);
    }

     /// <summary>
     /// Parse csv file and store the results in parsedData.  parsedData is an array of size 2 arrays.  parsedData[x][0] is the device type string to be displayed on the combobox.  parsedData[x][1] is the integer device type that should be passed to the SDK when searching for that device type.
     /// </summary>
     /// <param name="path">Path to CSV file for configuration</param>
     /// <param name="parsedData">array of string arrays with parsed configuration</param>
     /// <returns>Returns true is parsing succeeded and false otherwise. If parsing fails parsedData may be corrupted.</returns>
    private bool parseCSV(string path, out List<string[]> parsedData)
    {
        parsedData = new List<string[]>();

        //Read file stream, assumes working dir = same dir as binary
        try
        {
            using (System.IO.StreamReader input = new System.IO.StreamReader(path))
            {
                string currentLine;
                while ((currentLine = input.ReadLine()) != null)
                {
                    if (currentLine.Length == 0)
                        continue; // skip empty lines
                    string[] parsedLine = currentLine.Split(',');
                    if (parsedLine.Length < 2)
                        return false;
                    parsedData.Add(parsedLine);
                }
            }
        }
        catch(Exception)
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// Add Clicked
    /// </summary>
    private void btnAdd_Click(object sender, EventArgs e)
    {
      //Disable buttons to prevent user from starting new search
      btnAdd.Enabled = false;
      btnDone.Enabled = false;

      m_loadingDevicesProgressDialog.Show(this);

      //Build serial port string with format ddd.ddd.ddd.ddd,ddd.ddd.ddd.ddd
      string ethernetPort = txtIPAddress1.Text + '.' + txtIpAddress2.Text + '.' + txtIpAddress3.Text + '.';
      string ipAddress = "";
      int start = txtIpAddress4.Value, end;

      if(radioRange.Checked)
      {
          //search in range
          end = txtIpAddress5.Value;
          if (start > end)
          {
              //Make sure range is correct
              int temp = end;
              end = start;
              start = temp;
          }
      }
      else
      {
          //search single
          end = start;
      }

      for (int i = start; i <= end; i++)
      {
          ipAddress = ipAddress + ethernetPort + Convert.ToString(i);
          if (i != end)
          {
              ipAddress += ',';
          }
      }
      

      m_deviceLocatorWorker.SearchMode = DeviceLocatorWorker.DeviceSearchModes.SearchModePJLink;

      m_deviceLocatorWorker.SerialPort = ipAddress;

      //Update ethernet device type if one was selected
      int etherDeviceType;
      if (deviceTypeComboBox.SelectedItem != null && m_deviceTypeDictionary.TryGetValue((string)deviceTypeComboBox.SelectedItem, out etherDeviceType))
      {
        m_deviceLocatorWorker.DeviceType = etherDeviceType;
        m_deviceLocatorWorker.Password = txtPassword.Text;
      }

      m_deviceLocatorWorker.EthernetPort = (uint)txtEthernetPort.Value;

      m_deviceLocatorWorker.Start(DeviceLocatorFinishedCallback);
    }

        /// <summary>
        /// Method called when the Device Locator Worker is done finding devices.
        /// </summary>
    void DeviceLocatorFinishedCallback()
    {
      if (Visible)
      {
        List<DeviceManagerSDKWrap.DeviceTemplateWrap> newDevices = m_deviceLocatorWorker.getDeviceList();

        ObservableCollection<DeviceListItem> devices = new ObservableCollection<DeviceListItem>();

        bool passwordError = false;
        foreach (DeviceManagerSDKWrap.DeviceTemplateWrap device in newDevices)
        {
          try
          {
            //Create a DeviceListItem with the newly found device and add it to our list
            DeviceListItem deviceListItem = new DeviceListItem(null, device, m_deviceStatusUpdateListener, true);
            devices.Add(deviceListItem);
          }
          catch (DeviceManagerSDKWrap.DevicePwordInvalidException)
          {
              passwordError = true;
              using (DeviceAlertForm alert = new DeviceAlertForm("Password Incorrect", "The specified password is incorrect for " + device.LocationDes + "\r\nPlease confirm the password and search again", DeviceAlertForm.AlertType.eInfo))
              {
                  alert.ShowDialog();
              }
          }
          catch (Exception ex)
          {
              using (DeviceAlertForm alert = new DeviceAlertForm("Unable to Add Projector", "Zenrolio PowerTool was unable to add " + device.LocationDes + "\r\n" + ex.Message, DeviceAlertForm.AlertType.eError))
              {
                  alert.ShowDialog();
              }
          }
        }

        // Notify DeviceListUI that a ManualDevice search was completed

        Forms.ControlEventManager.addAddDevicesEvent(m_addDeviceHandler, devices);

        //can't manipulate UI from non-UI thread, so thread-safe invoke
        m_loadingDevicesProgressDialog.Invoke(new DummyDelegate(() => {
          //Hide the progress dialog
          m_loadingDevicesProgressDialog.Hide();
          
          //Display alert notifying the user if new devices were found or not.  Or the specified password was incorrect
          if (devices.Count > 0)
          {
              DeviceAlertForm alert = new DeviceAlertForm("Found Projector(s)", devices.Count + " projector(s) found. They are being added to Zenrolio PowerTool...", DeviceAlertForm.AlertType.eInfo);
              alert.Show(this);
          }
          else if(!passwordError)
          {
              DeviceAlertForm alert = new DeviceAlertForm("No Projectors Found", "Zenrolio PowerTool was unable to locate projectors at the given IP Address and Port.\r\nPlease confirm your projector information and search again", DeviceAlertForm.AlertType.eError);
              alert.Show(this);
          }

          //Re-enable buttons
          btnAdd.Enabled = true;
          btnDone.Enabled = true;
        }));
      }
    }

        /// <summary>
        /// Done button clicked.  Close form
        /// </summary>
    private void btnDone_Click(object sender, EventArgs e)
    {
      this.Dispose();
      this.Close();
    }

        /// <summary>
        /// Radio buttons: sinle/range checked changed
        /// </summary>
    private void radioButton_CheckedChanged(object sender, EventArgs e)
    {
        if (sender == radioSingle || sender == radioRange)
        {
            //update only last text field enabled state
            txtIpAddress5.Enabled = radioRange.Checked;
        }
    }



    #region Designer generated code
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ManualAdd));
        this.panelBack = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
        this.txtPassword = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
        this.kryptonLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
        this.deviceTypeComboBox = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
        this.deviceTypeLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
        this.txtIpAddress5 = new SelsaRio.ValidatingIntTextField();
        this.txtIpAddress4 = new SelsaRio.ValidatingIntTextField();
        this.txtIpAddress3 = new SelsaRio.ValidatingIntTextField();
        this.txtIpAddress2 = new SelsaRio.ValidatingIntTextField();
        this.txtIPAddress1 = new SelsaRio.ValidatingIntTextField();
        this.label4 = new System.Windows.Forms.Label();
        this.label3 = new System.Windows.Forms.Label();
        this.label2 = new System.Windows.Forms.Label();
        this.label1 = new System.Windows.Forms.Label();
        this.radioRange = new System.Windows.Forms.RadioButton();
        this.radioSingle = new System.Windows.Forms.RadioButton();
        this.lblIp = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
        this.lblPort = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
        this.txtEthernetPort = new SelsaRio.ValidatingIntTextField();
        this.btnAdd = new ComponentFactory.Krypton.Toolkit.KryptonButton();
        this.btnDone = new ComponentFactory.Krypton.Toolkit.KryptonButton();
        ((System.ComponentModel.ISupportInitialize)(this.panelBack)).BeginInit();
        this.panelBack.SuspendLayout();
        this.SuspendLayout();
        // 
        // panelBack
        // 
        this.panelBack.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                    | System.Windows.Forms.AnchorStyles.Left)
                    | System.Windows.Forms.AnchorStyles.Right));
        this.panelBack.Controls.Add(this.txtPassword);
        this.panelBack.Controls.Add(this.kryptonLabel1);
        this.panelBack.Controls.Add(this.deviceTypeComboBox);
        this.panelBack.Controls.Add(this.deviceTypeLabel);
        this.panelBack.Controls.Add(this.txtIpAddress5);
        this.panelBack.Controls.Add(this.txtIpAddress4);
        this.panelBack.Controls.Add(this.txtIpAddress3);
        this.panelBack.Controls.Add(this.txtIpAddress2);
        this.panelBack.Controls.Add(this.txtIPAddress1);
        this.panelBack.Controls.Add(this.label4);
        this.panelBack.Controls.Add(this.label3);
        this.panelBack.Controls.Add(this.label2);
        this.panelBack.Controls.Add(this.label1);
        this.panelBack.Controls.Add(this.radioRange);
        this.panelBack.Controls.Add(this.radioSingle);
        this.panelBack.Controls.Add(this.lblIp);
        this.panelBack.Controls.Add(this.lblPort);
        this.panelBack.Controls.Add(this.txtEthernetPort);
        this.panelBack.Controls.Add(this.btnAdd);
        this.panelBack.Controls.Add(this.btnDone);
        this.panelBack.Location = new System.Drawing.Point(0, -2);
        this.panelBack.Name = "panelBack";
        this.panelBack.PanelBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelClient;
        this.panelBack.Size = new System.Drawing.Size(423, 204);
        this.panelBack.TabIndex = 0;
        // 
        // txtPassword
        // 
        this.txtPassword.Location = new System.Drawing.Point(132, 131);
        this.txtPassword.Name = "txtPassword";
        this.txtPassword.PasswordChar = '●';
        this.txtPassword.Size = new System.Drawing.Size(153, 22);
        this.txtPassword.TabIndex = 19;
        this.txtPassword.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        this.txtPassword.UseSystemPasswordChar = true;
        this.txtPassword.WordWrap = false;
        // 
        // kryptonLabel1
        // 
        this.kryptonLabel1.Location = new System.Drawing.Point(42, 128);
        this.kryptonLabel1.Name = "kryptonLabel1";
        this.kryptonLabel1.Size = new System.Drawing.Size(57, 19);
        this.kryptonLabel1.TabIndex = 21;
        this.kryptonLabel1.Values.Text = "Password";
        // 
        // deviceTypeComboBox
        // 
        this.deviceTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.deviceTypeComboBox.DropDownWidth = 115;
        this.deviceTypeComboBox.Location = new System.Drawing.Point(132, 103);
        this.deviceTypeComboBox.Name = "deviceTypeComboBox";
        this.deviceTypeComboBox.Size = new System.Drawing.Size(153, 22);
        this.deviceTypeComboBox.TabIndex = 9;
        // 
        // deviceTypeLabel
        // 
        this.deviceTypeLabel.Location = new System.Drawing.Point(22, 103);
        this.deviceTypeLabel.Name = "deviceTypeLabel";
        this.deviceTypeLabel.Size = new System.Drawing.Size(83, 19);
        this.deviceTypeLabel.TabIndex = 16;
        this.deviceTypeLabel.Values.Text = "Projector Type";
        // 
        // txtIpAddress5
        // 
        this.txtIpAddress5.Enabled = false;
        this.txtIpAddress5.Location = new System.Drawing.Point(333, 45);
        this.txtIpAddress5.MaxLength = 3;
        this.txtIpAddress5.MaxValue = 255;
        this.txtIpAddress5.MinValue = 0;
        this.txtIpAddress5.Name = "txtIpAddress5";
        this.txtIpAddress5.Size = new System.Drawing.Size(31, 22);
        this.txtIpAddress5.TabIndex = 6;
        this.txtIpAddress5.Text = "0";
        this.txtIpAddress5.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        this.txtIpAddress5.Value = 0;
        // 
        // txtIpAddress4
        // 
        this.txtIpAddress4.Location = new System.Drawing.Point(284, 45);
        this.txtIpAddress4.MaxLength = 3;
        this.txtIpAddress4.MaxValue = 255;
        this.txtIpAddress4.MinValue = 0;
        this.txtIpAddress4.Name = "txtIpAddress4";
        this.txtIpAddress4.Size = new System.Drawing.Size(27, 22);
        this.txtIpAddress4.TabIndex = 5;
        this.txtIpAddress4.Text = "0";
        this.txtIpAddress4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        this.txtIpAddress4.Value = 0;
        // 
        // txtIpAddress3
        // 
        this.txtIpAddress3.Location = new System.Drawing.Point(232, 45);
        this.txtIpAddress3.MaxLength = 3;
        this.txtIpAddress3.MaxValue = 255;
        this.txtIpAddress3.MinValue = 0;
        this.txtIpAddress3.Name = "txtIpAddress3";
        this.txtIpAddress3.Size = new System.Drawing.Size(30, 22);
        this.txtIpAddress3.TabIndex = 4;
        this.txtIpAddress3.Text = "0";
        this.txtIpAddress3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        this.txtIpAddress3.Value = 0;
        // 
        // txtIpAddress2
        // 
        this.txtIpAddress2.Location = new System.Drawing.Point(183, 45);
        this.txtIpAddress2.MaxLength = 3;
        this.txtIpAddress2.MaxValue = 255;
        this.txtIpAddress2.MinValue = 0;
        this.txtIpAddress2.Name = "txtIpAddress2";
        this.txtIpAddress2.Size = new System.Drawing.Size(27, 22);
        this.txtIpAddress2.TabIndex = 3;
        this.txtIpAddress2.Text = "0";
        this.txtIpAddress2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        this.txtIpAddress2.Value = 0;
        // 
        // txtIPAddress1
        // 
        this.txtIPAddress1.Location = new System.Drawing.Point(132, 45);
        this.txtIPAddress1.MaxLength = 3;
        this.txtIPAddress1.MaxValue = 255;
        this.txtIPAddress1.MinValue = 0;
        this.txtIPAddress1.Name = "txtIPAddress1";
        this.txtIPAddress1.Size = new System.Drawing.Size(29, 22);
        this.txtIPAddress1.TabIndex = 2;
        this.txtIPAddress1.Text = "0";
        this.txtIPAddress1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        this.txtIPAddress1.Value = 0;
        // 
        // label4
        // 
        this.label4.AutoSize = true;
        this.label4.BackColor = System.Drawing.Color.Transparent;
        this.label4.Location = new System.Drawing.Point(317, 50);
        this.label4.Name = "label4";
        this.label4.Size = new System.Drawing.Size(10, 13);
        this.label4.TabIndex = 15;
        this.label4.Text = "-";
        // 
        // label3
        // 
        this.label3.AutoSize = true;
        this.label3.BackColor = System.Drawing.Color.Transparent;
        this.label3.Location = new System.Drawing.Point(268, 50);
        this.label3.Name = "label3";
        this.label3.Size = new System.Drawing.Size(10, 13);
        this.label3.TabIndex = 14;
        this.label3.Text = ".";
        // 
        // label2
        // 
        this.label2.AutoSize = true;
        this.label2.BackColor = System.Drawing.Color.Transparent;
        this.label2.Location = new System.Drawing.Point(216, 50);
        this.label2.Name = "label2";
        this.label2.Size = new System.Drawing.Size(10, 13);
        this.label2.TabIndex = 13;
        this.label2.Text = ".";
        // 
        // label1
        // 
        this.label1.AutoSize = true;
        this.label1.BackColor = System.Drawing.Color.Transparent;
        this.label1.Location = new System.Drawing.Point(167, 50);
        this.label1.Name = "label1";
        this.label1.Size = new System.Drawing.Size(10, 13);
        this.label1.TabIndex = 12;
        this.label1.Text = ".";
        // 
        // radioRange
        // 
        this.radioRange.AutoSize = true;
        this.radioRange.BackColor = System.Drawing.Color.Transparent;
        this.radioRange.Location = new System.Drawing.Point(223, 14);
        this.radioRange.Name = "radioRange";
        this.radioRange.Size = new System.Drawing.Size(57, 17);
        this.radioRange.TabIndex = 1;
        this.radioRange.Text = "Range";
        this.radioRange.UseVisualStyleBackColor = false;
        this.radioRange.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
        // 
        // radioSingle
        // 
        this.radioSingle.AutoSize = true;
        this.radioSingle.BackColor = System.Drawing.Color.Transparent;
        this.radioSingle.Checked = true;
        this.radioSingle.Location = new System.Drawing.Point(154, 14);
        this.radioSingle.Name = "radioSingle";
        this.radioSingle.Size = new System.Drawing.Size(54, 17);
        this.radioSingle.TabIndex = 0;
        this.radioSingle.TabStop = true;
        this.radioSingle.Text = "Single";
        this.radioSingle.UseVisualStyleBackColor = false;
        this.radioSingle.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
        // 
        // lblIp
        // 
        this.lblIp.Location = new System.Drawing.Point(42, 45);
        this.lblIp.Name = "lblIp";
        this.lblIp.Size = new System.Drawing.Size(63, 19);
        this.lblIp.TabIndex = 1;
        this.lblIp.Values.Text = "IP Address";
        // 
        // lblPort
        // 
        this.lblPort.Location = new System.Drawing.Point(74, 75);
        this.lblPort.Name = "lblPort";
        this.lblPort.Size = new System.Drawing.Size(31, 19);
        this.lblPort.TabIndex = 3;
        this.lblPort.Values.Text = "Port";
        // 
        // txtEthernetPort
        // 
        this.txtEthernetPort.Location = new System.Drawing.Point(132, 75);
        this.txtEthernetPort.MaxValue = 65535;
        this.txtEthernetPort.MinValue = 0;
        this.txtEthernetPort.Name = "txtEthernetPort";
        this.txtEthernetPort.Size = new System.Drawing.Size(60, 22);
        this.txtEthernetPort.TabIndex = 7;
        this.txtEthernetPort.Text = "0";
        this.txtEthernetPort.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        this.txtEthernetPort.Value = 0;
        // 
        // btnAdd
        // 
        this.btnAdd.Location = new System.Drawing.Point(90, 159);
        this.btnAdd.Name = "btnAdd";
        this.btnAdd.Size = new System.Drawing.Size(115, 37);
        this.btnAdd.TabIndex = 20;
        this.btnAdd.Values.Text = "Add";
        this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
        // 
        // btnDone
        // 
        this.btnDone.Location = new System.Drawing.Point(212, 159);
        this.btnDone.Name = "btnDone";
        this.btnDone.Size = new System.Drawing.Size(115, 37);
        this.btnDone.TabIndex = 21;
        this.btnDone.Values.Text = "Done";
        this.btnDone.Click += new System.EventHandler(this.btnDone_Click);
        // 
        // ManualAdd
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(423, 199);
        this.Controls.Add(this.panelBack);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "ManualAdd";
        this.ShowInTaskbar = false;
        this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = "Manual Add";
        this.TopMost = true;
        ((System.ComponentModel.ISupportInitialize)(this.panelBack)).EndInit();
        this.panelBack.ResumeLayout(false);
        this.panelBack.PerformLayout();
        this.ResumeLayout(false);

    }
    #endregion

    private System.ComponentModel.IContainer components;
    private ComponentFactory.Krypton.Toolkit.KryptonPanel panelBack;
    private ValidatingIntTextField txtIPAddress1;
    private ValidatingIntTextField txtEthernetPort;
    private ComponentFactory.Krypton.Toolkit.KryptonButton btnAdd;
    private ComponentFactory.Krypton.Toolkit.KryptonButton btnDone;
    private ComponentFactory.Krypton.Toolkit.KryptonLabel lblPort;
    private ComponentFactory.Krypton.Toolkit.KryptonLabel lblIp;
    private ValidatingIntTextField txtIpAddress5;
    private ValidatingIntTextField txtIpAddress4;
    private ValidatingIntTextField txtIpAddress3;
    private ValidatingIntTextField txtIpAddress2;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.RadioButton radioRange;
    private System.Windows.Forms.RadioButton radioSingle;
    private ComponentFactory.Krypton.Toolkit.KryptonLabel deviceTypeLabel;
    private ComponentFactory.Krypton.Toolkit.KryptonComboBox deviceTypeComboBox;
    private ComponentFactory.Krypton.Toolkit.KryptonTextBox txtPassword;
    private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel1;
        
    #region Delegates 
    delegate void DummyDelegate();

    #endregion
   }
}
