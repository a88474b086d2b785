/*
 * Binds one integer setting from an IntValue model to a label, a slider and a validating number
 * box laid out in three table columns. updateDisplay pulls Min, Max and Value from the model into
 * both editors, moving onto the UI thread when needed, and hides the editors when Max is zero or
 * below. User edits travel the other way: slider drags are mirrored into the text box and
 * committed on mouse-up, and typed values are committed on Enter or focus loss after a range
 * check. Each commit writes the model and queues the registered callback through
 * ControlEventManager, while the shared m_updatingPanel flag keeps the two editors from echoing
 * each other's updates.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ZenrolioLib.Utility;
using ComponentFactory.Krypton.Toolkit;
using CoreLib;
using DeviceManagerSDKWrap.Data;

namespace SelsaRio.Forms.PowerTool.SubTabs {
public class DblValueControl : DeviceTab
{
    public delegate void DblValueChangedCallback(DeviceTab sender);

    /// <summary>
    /// Set through Callback; when it is null, commits still write the model but queue no event.
    /// </summary>
    private DblValueChangedCallback m_DblValueChangedCallback;
    /// <summary>
    /// Passed unchanged to both setup helpers on every refresh; it defaults to 1 in the
    /// constructor, and a new value takes effect only at the next updateDisplay.
    /// </summary>
    private int m_conversionFactor;
    /// <summary>
    /// Re-entrancy guard shared by the slider and text handlers: while one handler pushes a value
    /// into the other editor, the guarded handlers return at once instead of copying it back.
    /// </summary>
    private bool m_updatingPanel;
    /// <summary>
    /// Model being edited; when it is null updateDisplay does nothing, but the commit handlers
    /// write its Value directly, so it has to be assigned before the user can edit.
    /// </summary>
    private DeviceManagerSDKWrap.Data.IntValue m_values;

    public DeviceManagerSDKWrap.Data.IntValue Values
    {
        get
        {
            return m_values;
        }
        set
        {
            m_values = value;
        }
    }
    public string LabelText
    {
        get
        {
            return lblLabel.Text;
        }
        set
        {
            lblLabel.Text = value;
        }
    }
    public int ConversionFactor
    {
        set
        {
            m_conversionFactor = value;
        }
    }
    public DblValueChangedCallback Callback
    {
        set
        {
            m_DblValueChangedCallback = value;
        }
    }
    /// <summary>
    /// Also read by updateDisplay, which passes the current count to the text box setup helper on
    /// every refresh.
    /// </summary>
    public int TextBoxDecimalPlaces 
    {
        set 
        {
            txtValue.DecimalPlaces = value;
        }
        get 
        {
            return txtValue.DecimalPlaces;
        }
    }
    public DblValueControl()
    {
        InitializeComponent();

        m_conversionFactor = 1;
    }

    /// <summary>
    /// Column 0 holds the label; the getter truncates the float width, and the number means a
    /// percentage only while the column's SizeType is Percent, which setFixedLabelSize switches to
    /// pixels.
    /// </summary>
    public int LabelDisplayPercentage 
    {
        get 
        {
            return (int)tableLayoutPanel1.ColumnStyles[0].Width;
        }
        set 
        {
            tableLayoutPanel1.ColumnStyles[0].Width = value;
        }
    }

    public int SliderDisplayPercentage 
    {
        get 
        {
            return (int)tableLayoutPanel1.ColumnStyles[1].Width;
        }
        set 
        {
            tableLayoutPanel1.ColumnStyles[1].Width = value;
        }
    }

    public int TextDisplayPercentage 
    {
        get 
        {
            return (int)tableLayoutPanel1.ColumnStyles[2].Width;
        }
        set 
        {
            int origValue = (int)tableLayoutPanel1.ColumnStyles[2].Width;
            
            // An unchanged value skips both writes; otherwise the box is sized to the same share
            // of the control's current width, e.g. 10 percent of 626 pixels gives 62.
            if (origValue != value) 
            {
                tableLayoutPanel1.ColumnStyles[2].Width = value;
                txtValue.Width = (int)(value * (float)Width/ 100.0f);
                
            }
        }
    }

    public override void updateDisplay(bool forceRefresh)
    {
        if (m_values != null)
        {
            // A Max of zero or below hides the number box and its panel instead of setting up a
            // range.
            if (m_values.Max <= 0)
            {
                DummyDelegate hideControl = null;
                // Controls may only be touched from the thread that created them, so a call from
                // another thread runs the same steps through a synchronous Invoke.
                if (InvokeRequired)
                {
                    if (hideControl == null)
                    {
                        hideControl = delegate() 
                        {
                            txtValue.Visible = false;
                            backPanel.Visible = false;
                        };
                    }
                    Invoke(hideControl);
                }
                else
                {
                    txtValue.Visible = false;
                    backPanel.Visible = false;
                }
            }
            else
            {
                DummyDelegate updateControl = null;
                if (InvokeRequired)
                {
                    if (updateControl == null)
                    {
                        updateControl = delegate() 
                        {
                            txtValue.Visible = true;
                            backPanel.Visible = true;
                            setSliderValues(sliderDblValue, m_values.Min, m_values.Max, m_conversionFactor, 0, m_values.Value);
                            setValidatingDoubleTextValues(txtValue, m_values.Min, m_values.Max, m_conversionFactor, 5, txtValue.DecimalPlaces, m_values.Value);
                        };
                    }
                    Invoke(updateControl);
                }
                else
                {
                    txtValue.Visible = true;
                    backPanel.Visible = true;
                    // Slider and text box get the same Min, Max, conversion factor and Value; the
                    // text box also receives 5 and its current decimal places.
                    setSliderValues(sliderDblValue, m_values.Min, m_values.Max, m_conversionFactor, 0, m_values.Value);
                    setValidatingDoubleTextValues(txtValue, m_values.Min, m_values.Max, m_conversionFactor, 5, txtValue.DecimalPlaces, m_values.Value);
                }
            }
        }
    }

    /// <summary>
    /// Fires while dragging and whenever code sets the slider, so it only mirrors the value into
    /// the text box; the model write and callback are left to mouse-up.
    /// </summary>
    private void sliderDblValue_ValueChanged(object sender, EventArgs e)
    {
        if (m_updatingPanel)
        {
            return;
        }
        else
        {
            m_updatingPanel = true;
        }

        txtValue.Value = sliderDblValue.Value;

        m_updatingPanel = false;
    }

    /// <summary>
    /// Commits on button release, so a drag produces one model write and one queued callback rather
    /// than one per step.
    /// </summary>
    private void sliderDblValue_MouseUp(object sender, MouseEventArgs e)
    {
        m_updatingPanel = true;
        m_values.Value = sliderDblValue.Value;
        if (m_DblValueChangedCallback != null)
        {
            ControlEventManager.addDblValueControlChangedEvent(m_DblValueChangedCallback, this);
        }
        m_updatingPanel = false;
    }

    private void txtValue_LostFocus(object sender, EventArgs e)
    {
        if (m_updatingPanel)
        {
            return;
        }
        else
        {
            m_updatingPanel = true;
        }

        // Compared against the slider because it holds the last accepted value; if the text still
        // matches it, nothing is written or queued.
        double value = txtValue.ConvertedValue;
        if (sliderDblValue.Value != value)
        {
            if (checkTxtValueIsValid() == false)
            {
                m_updatingPanel = false;
                return;
            }
            // The flag set above makes the ValueChanged this raises return at once.
            // Convert.ToInt32 rounds half to even, so 2.5 becomes 2 and 3.5 becomes 4.
            sliderDblValue.Value = Convert.ToInt32(value);
            m_values.Value = Convert.ToInt32(value);
            if (m_DblValueChangedCallback != null)
            {
                ControlEventManager.addDblValueControlChangedEvent(m_DblValueChangedCallback, this);
            }
        }

        m_updatingPanel = false;
    }

    /// <summary>
    /// Enter commits like focus loss, but text that cannot be converted raises the invalid-value
    /// alert instead of being ignored.
    /// </summary>
    private void txtValue_KeyDown(object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Return)
        {
            m_updatingPanel = true;

            // NaN marks a failed conversion: the empty catch leaves it in place, and the check
            // below turns it into the alert.
            double value = double.NaN;
            
            try 
            {
                value = txtValue.ConvertedValue;
            }
            catch
            {
            }

            if (double.IsNaN(value))
            {
                showInvalidValueAlert();
                m_updatingPanel = false;
                return;
            }

            if (sliderDblValue.Value != value)
            {
                if (checkTxtValueIsValid() == false)
                {
                    m_updatingPanel = false;
                    return;
                }
                sliderDblValue.Value = Convert.ToInt32(value);
                m_values.Value = Convert.ToInt32(value);
                if (m_DblValueChangedCallback != null)
                {
                    ControlEventManager.addDblValueControlChangedEvent(m_DblValueChangedCallback, this);
                }
            }

            m_updatingPanel = false;
        }
    }

    private void DblValueControl_EnabledChanged(object sender, EventArgs e)
    {
        // The number box is hidden whenever the control is disabled; the label and slider stay
        // visible.
        txtValue.Visible = this.Enabled;
    }

    /// <summary>
    /// Out of range, it puts the slider's value back into the box, shows the alert and returns
    /// false; a conversion exception returns false without an alert.
    /// </summary>
    private bool checkTxtValueIsValid()
    {
        try
        {
            double n = txtValue.ConvertedValue;
            if (n < txtValue.MinValue || n > txtValue.MaxValue)
            {
                txtValue.Value = sliderDblValue.Value;
                showInvalidValueAlert();
                return false;
            }
        }
        catch
        {
            return false;
        }

        return true;
    }

    private void showInvalidValueAlert()
    {
        showAlertDialog("Invalid Value", "Value is invalid\r\nMinimum: " + txtValue.DisplayedMinValue + "\r\nMaximum: " + txtValue.DisplayedMaxValue, DeviceAlertForm.AlertType.eError);
    }

    /// <summary>
    /// Freezes the label column at its current pixel width, capped at maxWidth: 15 percent of a
    /// 626-pixel control is 93, so a maxWidth of 80 gives 80. Once the column is Absolute, later
    /// calls do nothing.
    /// </summary>
    public void setFixedLabelSize(int maxWidth)
    {
        if (tableLayoutPanel1.ColumnStyles[0].SizeType == SizeType.Percent)
        {
            int width = (int)((tableLayoutPanel1.ColumnStyles[0].Width / 100.0f) * this.Width);
            tableLayoutPanel1.ColumnStyles[0].SizeType = SizeType.Absolute;
            tableLayoutPanel1.ColumnStyles[0].Width = Math.Min(width, maxWidth);
        }
    }

    /// <summary>
    /// Same conversion for the text column with a fixed 50-pixel cap: 10 percent of 626 is 62, so
    /// the column becomes 50 pixels.
    /// </summary>
    public void setFixedTextBoxSize()
    {
        if (tableLayoutPanel1.ColumnStyles[2].SizeType == SizeType.Percent)
        {
            int width = (int)((tableLayoutPanel1.ColumnStyles[2].Width / 100.0f) * this.Width);
            tableLayoutPanel1.ColumnStyles[2].SizeType = SizeType.Absolute;
            tableLayoutPanel1.ColumnStyles[2].Width = Math.Min(width, 50);
        }
    }

    /// <summary>
    /// Once the other columns are Absolute, a 100 percent slider column takes all the remaining
    /// width.
    /// </summary>
    public void setSliderTo100Percent()
    {
        tableLayoutPanel1.ColumnStyles[1].SizeType = SizeType.Percent;
        tableLayoutPanel1.ColumnStyles[1].Width = 100;
    }

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Component Designer generated code

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        this.backPanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
        this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
        this.txtValue = new ValidatingDoubleTextField();
        this.lblLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
        this.sliderDblValue = new ZenrolioSlider();
        ((System.ComponentModel.ISupportInitialize)(this.backPanel)).BeginInit();
        this.backPanel.SuspendLayout();
        this.tableLayoutPanel1.SuspendLayout();
        this.SuspendLayout();
        // 
        // backPanel
        // 
        this.backPanel.AutoSize = true;
        this.backPanel.Controls.Add(this.tableLayoutPanel1);
        this.backPanel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.backPanel.Location = new System.Drawing.Point(0, 0);
        this.backPanel.Name = "backPanel";
        this.backPanel.PanelBackStyle = (ComponentFactory.Krypton.Toolkit.PaletteBackStyle)53;
        this.backPanel.Size = new System.Drawing.Size(626, 66);
        this.backPanel.TabIndex = 0;
        // 
        // tableLayoutPanel1
        // 
        this.tableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
        this.tableLayoutPanel1.ColumnCount = 3;
        this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
        this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 75F));
        this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
        this.tableLayoutPanel1.Controls.Add(this.txtValue, 2, 0);
        this.tableLayoutPanel1.Controls.Add(this.lblLabel, 0, 0);
        this.tableLayoutPanel1.Controls.Add(this.sliderDblValue, 1, 0);
        this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
        this.tableLayoutPanel1.Name = "tableLayoutPanel1";
        this.tableLayoutPanel1.RowCount = 1;
        this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.tableLayoutPanel1.Size = new System.Drawing.Size(626, 66);
        this.tableLayoutPanel1.TabIndex = 33;
        // 
        // txtValue
        // 
        this.txtValue.AcceptsReturn = true;
        this.txtValue.DecimalPlaces = 2;
        this.txtValue.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.txtValue.Location = new System.Drawing.Point(565, 3);
        this.txtValue.MaxValue = 65535D;
        this.txtValue.MinValue = 0D;
        this.txtValue.Name = "txtValue";
        this.txtValue.Size = new System.Drawing.Size(35, 22);
        this.txtValue.TabIndex = 7;
        this.txtValue.Text = "0.00";
        this.txtValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        this.txtValue.Value = 0D;
        this.txtValue.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtValue_KeyDown);
        this.txtValue.LostFocus += new System.EventHandler(this.txtValue_LostFocus);
        // 
        // lblLabel
        // 
        this.lblLabel.AutoSize = false;
        this.lblLabel.Location = new System.Drawing.Point(0, 0);
        this.lblLabel.Margin = new System.Windows.Forms.Padding(0);
        this.lblLabel.Name = "lblLabel";
        this.lblLabel.Size = new System.Drawing.Size(54, 25);
        this.lblLabel.StateCommon.ShortText.TextH = (ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign)2;
        this.lblLabel.TabIndex = 32;
        this.lblLabel.TabStop = false;
        this.lblLabel.Values.Text = "Red X";
        // 
        // sliderDblValue
        // 
        this.sliderDblValue.BackColor = System.Drawing.Color.Transparent;
        this.sliderDblValue.BarInnerColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(149)))), ((int)(((byte)(192)))));
        this.sliderDblValue.BarOuterColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(149)))), ((int)(((byte)(192)))));
        this.sliderDblValue.BorderRoundRectSize = new System.Drawing.Size(8, 8);
        this.sliderDblValue.Dock = System.Windows.Forms.DockStyle.Fill;
        this.sliderDblValue.ElapsedInnerColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(213)))), ((int)(((byte)(77)))));
        this.sliderDblValue.ElapsedOuterColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(230)))), ((int)(((byte)(149)))));
        this.sliderDblValue.LargeChange = ((uint)(5u));
        this.sliderDblValue.Location = new System.Drawing.Point(96, 3);
        this.sliderDblValue.Maximum = 300;
        this.sliderDblValue.Minimum = 100;
        this.sliderDblValue.Name = "sliderDblValue";
        this.sliderDblValue.NumTextMarkings = 3;
        this.sliderDblValue.NumTicks = 5;
        this.sliderDblValue.Size = new System.Drawing.Size(463, 60);
        this.sliderDblValue.SmallChange = ((uint)(1u));
        this.sliderDblValue.TabIndex = 6;
        this.sliderDblValue.TextConversionFactor = 1;
        this.sliderDblValue.ThumbRoundRectSize = new System.Drawing.Size(8, 8);
        this.sliderDblValue.Value = 100;
        this.sliderDblValue.ValueChanged += new System.EventHandler(this.sliderDblValue_ValueChanged);
        this.sliderDblValue.MouseUp += new System.Windows.Forms.MouseEventHandler(this.sliderDblValue_MouseUp);
        // 
        // DblValueControl
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.backPanel);
        this.Name = "DblValueControl";
        this.Size = new System.Drawing.Size(626, 66);
        this.EnabledChanged += new System.EventHandler(this.DblValueControl_EnabledChanged);
        ((System.ComponentModel.ISupportInitialize)(this.backPanel)).EndInit();
        this.backPanel.ResumeLayout(false);
        this.tableLayoutPanel1.ResumeLayout(false);
        this.tableLayoutPanel1.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();

    }

    private System.ComponentModel.IContainer components = null;
    private ComponentFactory.Krypton.Toolkit.KryptonPanel backPanel;
    private ValidatingDoubleTextField txtValue;
    private ZenrolioSlider sliderDblValue;
    private ComponentFactory.Krypton.Toolkit.KryptonLabel lblLabel;
    /// <summary>
    /// Columns 0, 1 and 2 hold the label, slider and text box; the percentage properties and
    /// fixed-size methods address them by these indexes.
    /// </summary>
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;

    #endregion
}
}
