/*
 * Shows one device integer setting as a label, a slider and a range-checked text box, writes user
 * changes back to the IntValue, and queues the change callback. updateDisplay copies Min, Max and
 * Value from the IntValue into both input controls on the UI thread. Dragging the slider only
 * copies its value into the text box. The device value is written when the mouse is released, when
 * Return is pressed, or when the text box loses focus. All handlers share the m_updatingPanel
 * flag, so one control updating the other does not loop back.
 */
using System;
using System.Windows.Forms;

using DeviceManagerSDKWrap;
using DeviceManagerSDKWrap.Data;

namespace SelsaRio.Forms.PowerTool.SubTabs
{
    public partial class IntValueControl : DeviceTab
    {
        /// <summary>
        /// Queued through ControlEventManager with this control as sender after each user change;
        /// when unset, changes reach the IntValue only.
        /// </summary>
        private IntValueChangedCallback m_IntValueChangedCallback;
        /// <summary>
        /// Passed to setSliderValues on each updateDisplay; it starts at 1, and a new value applies
        /// only from the next refresh.
        /// </summary>
        private int m_conversionFactor;
        /// <summary>
        /// True while one handler pushes a value into the other control, so the ValueChanged or
        /// LostFocus that this triggers returns early.
        /// </summary>
        private bool m_updatingPanel;
        /// <summary>
        /// The device setting shown here; a Max at or below zero hides the whole control.
        /// </summary>
        private IntValue m_values;

        public IntValueControl()
        {
            InitializeComponent();
            this.m_conversionFactor = 1;
        }

        public delegate void IntValueChangedCallback(DeviceTab sender);

        public IntValue Values
        {
            get { return this.m_values; }
            set { this.m_values = value; }
        }

        public string LabelText
        {
            get { return this.lblLabel.Text; }
            set { this.lblLabel.Text = value; }
        }

        public int ConversionFactor
        {
            set { this.m_conversionFactor = value; }
        }

        public IntValueChangedCallback Callback
        {
            set { this.m_IntValueChangedCallback = value; }
        }

        /// <summary>
        /// Width of the label column, read as a percentage only while its SizeType is Percent;
        /// after setFixedLabelSize it holds pixels. The getter truncates the float.
        /// </summary>
        public Int32 LabelDisplayPercentage
        {
            get
            {
                return (int)this.tableLayoutPanel1.ColumnStyles[0].Width;
            }
            set
            {
                this.tableLayoutPanel1.ColumnStyles[0].Width = value;
            }
        }

        public Int32 SliderDisplayPercentage
        {
            get
            {
                return (int)this.tableLayoutPanel1.ColumnStyles[1].Width;
            }
            set
            {
                this.tableLayoutPanel1.ColumnStyles[1].Width = value;
            }
        }

        public Int32 TextDisplayPercentage
        {
            get
            {
                return (int)this.tableLayoutPanel1.ColumnStyles[2].Width;
            }
            set
            {
                // Only on a real change is the text box also resized to that share of the control:
                // 10 with a Width of 403 gives 40 pixels.
                if ((int)this.tableLayoutPanel1.ColumnStyles[2].Width != value)
                {
                    this.tableLayoutPanel1.ColumnStyles[2].Width = value;
                    this.txtValue.Width = (int)(value * this.Width / 100.0f);
                }

            }
        }

        
        /// <summary>
        /// Both branches do the same work; Invoke runs it synchronously on the UI thread when the
        /// call comes from another thread. Nothing happens while Values is null.
        /// </summary>
        public override void updateDisplay(bool forceRefresh)
        {
            if (Values != null)
            {
                //// disable max controls
                if (Values.Max <= 0)
                {
                    // Max at or below zero: hide the text box and panel and stop, leaving the
                    // slider's range as it was.
                    if (this.InvokeRequired)
                    {
                        DummyDelegate c = delegate()
                        {
                            this.txtValue.Visible = false;
                            this.backPanel.Visible = false;
                        };

                        this.Invoke(c);
                    }
                    else
                    {
                        this.txtValue.Visible = false;
                        this.backPanel.Visible = false;
                    }
                    return;
                }
                //// ensure max controls are enabled
                else
                {
                    if (this.InvokeRequired)
                    {
                        DummyDelegate c = delegate()
                        {
                            this.txtValue.Visible = true;
                            this.backPanel.Visible = true;
                            // The slider and text box both get the IntValue's range, so
                            // checkTxtValueIsValid later tests typed values against that Min and
                            // Max.
                            setSliderValues(this.sliderIntValue,
                                    Values.Min,
                                    Values.Max,
                                    this.m_conversionFactor,
                                    0,
                                    Values.Value);

                            setValidatingIntTextValues(this.txtValue,
                                                        Values.Min,
                                                        Values.Max,
                                                        5
                                            , Values.Value.ToString());
                        };

                        this.Invoke(c);
                    }
                    else
                    {
                        this.txtValue.Visible = true;
                        this.backPanel.Visible = true;
                        setSliderValues(this.sliderIntValue,
                                Values.Min,
                                Values.Max,
                                this.m_conversionFactor,
                                0,
                                Values.Value);

                        setValidatingIntTextValues(this.txtValue,
                                                    Values.Min,
                                                    Values.Max,
                                                    5
                                        , Values.Value.ToString());
                    }
                }
            }
        }
        #region Control events

        /// <summary>
        /// Copies the slider value into the text box while dragging without touching the device;
        /// when the change came from a text box handler, the flag stops it echoing back.
        /// </summary>
        private void sliderIntValue_ValueChanged(object sender, EventArgs e)
        {
            if (this.m_updatingPanel)
                return;

            this.m_updatingPanel = true;

            this.txtValue.Value = this.sliderIntValue.Value;

            this.m_updatingPanel = false;
        }

        /// <summary>
        /// The device value is written only on release, so a drag from 100 to 300 sends one value
        /// and queues one callback rather than one per step.
        /// </summary>
        private void sliderIntValue_MouseUp(object sender, MouseEventArgs e)
        {
            this.m_updatingPanel = true;

            this.m_values.Value = this.sliderIntValue.Value;

            if (this.m_IntValueChangedCallback != null)
            {
                ControlEventManager.addIntValueControlChangedEvent(
                    this.m_IntValueChangedCallback, this);
            }

            this.m_updatingPanel = false;
        }

        /// <summary>
        /// ConvertedValue is an integer widened to double for the comparison, and an unchanged
        /// value writes nothing. Example: slider at 150, text 200: the range check passes, the
        /// slider moves to 200 with its ValueChanged blocked by the flag, the IntValue gets 200 and
        /// the callback is queued.
        /// </summary>
        private void txtValue_LostFocus(object sender, EventArgs e)
        {
            if (this.m_updatingPanel)
                return;
            this.m_updatingPanel = true;

            double val = this.txtValue.ConvertedValue;
            if (this.sliderIntValue.Value != val)
            {
                if (!this.checkTxtValueIsValid()) { this.m_updatingPanel = false; return; }


                // ensure value is updated and causes the slider to update
                // use convert for int values. Value is shifted on the slider
                this.sliderIntValue.Value = Convert.ToInt32(val);

                // if manager assigned to this, change the value on the device
                this.m_values.Value = Convert.ToInt32(val);

                if (this.m_IntValueChangedCallback != null)
                {
                    ControlEventManager.addIntValueControlChangedEvent(
                        this.m_IntValueChangedCallback, this);
                }
            }

            this.m_updatingPanel = false;
        }

        /// <summary>
        /// Return commits the value the same way losing focus does, but text that ConvertedValue
        /// cannot read becomes NaN and raises the invalid-value alert instead of being compared.
        /// </summary>
        private void txtValue_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.m_updatingPanel = true;

                double val = Double.NaN;
                try
                {
                    val = this.txtValue.ConvertedValue;
                }
                catch
                {
                }

                if (Double.IsNaN(val))
                {
                    this.showInvalidValueAlert();
                    this.m_updatingPanel = false;
                    return;
                }

                if (this.sliderIntValue.Value != val)
                {
                    if (!this.checkTxtValueIsValid()) { this.m_updatingPanel = false; return; }

                    // ensure value is updated and causes the slider to update
                    // use convert for int values. Value is shifted on the slider
                    this.sliderIntValue.Value = Convert.ToInt32(val);

                    // if manager assigned to this, change the value on the device
                    this.m_values.Value = Convert.ToInt32(val);

                    if (this.m_IntValueChangedCallback != null)
                    {
                        ControlEventManager.addIntValueControlChangedEvent(
                            this.m_IntValueChangedCallback, this);
                    }
                }

                this.m_updatingPanel = false;
            }
        }

        #endregion Control events

        #region Other events

        /// <summary>
        /// Only the text box is hidden when the control is disabled; the label and slider stay
        /// visible.
        /// </summary>
        private void IntValueControl_EnabledChanged(object sender, EventArgs e)
        {
            this.txtValue.Visible = this.Enabled;
        }

        #endregion Other events

        #region Private methods



        /// <summary>
        /// Tests the typed value against the text box's MinValue and MaxValue. Out of range, for
        /// example 70000 against a Max of 65535, the text is reset to the slider's value and the
        /// alert is shown. A read failure returns false with no alert.
        /// </summary>
        private bool checkTxtValueIsValid()
        {
            try
            {
                Int32 val = this.txtValue.ConvertedValue;
                if (val < this.txtValue.MinValue ||
                    val > this.txtValue.MaxValue)
                {
                    this.txtValue.Value = this.sliderIntValue.Value;
                    this.showInvalidValueAlert();
                    return false;
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Shows the text box's displayed limits rather than the raw MinValue and MaxValue.
        /// </summary>
        private void showInvalidValueAlert()
        {
            showAlertDialog("Invalid Value",
                            "Value is invalid\r\n" +
                            "Minimum: " + this.txtValue.DisplayedMinValue + "\r\n" +
                            "Maximum: " + this.txtValue.DisplayedMaxValue,
                            DeviceAlertForm.AlertType.eError);
        }

        /// <summary>
        /// Fixes the label column at its current pixel width, capped at maxWidth: 15 percent of a
        /// 403-pixel control is 60, so a maxWidth of 50 gives 50. Once the column is absolute,
        /// later calls do nothing.
        /// </summary>
        public void setFixedLabelSize(int maxWidth)
        {
            if (this.tableLayoutPanel1.ColumnStyles[0].SizeType == SizeType.Percent)
            {
                //// maintain current width, but change alignment type to absolute
                int width = (int)((float)this.tableLayoutPanel1.ColumnStyles[0].Width / 100.0f * this.Width);
                this.tableLayoutPanel1.ColumnStyles[0].SizeType = SizeType.Absolute;
                this.tableLayoutPanel1.ColumnStyles[0].Width = Math.Min(width, maxWidth);
            }
        }


        /// <summary>
        /// Same as setFixedLabelSize, but for the text column with a fixed cap of 50: 10 percent of
        /// 403 gives 40, which is kept.
        /// </summary>
        public void setFixedTextBoxSize()
        {
            if (this.tableLayoutPanel1.ColumnStyles[2].SizeType == SizeType.Percent)
            {
                //// maintain current width, but change alignment type to absolute
                int width = (int)((float)this.tableLayoutPanel1.ColumnStyles[2].Width / 100.0f * this.Width);
                this.tableLayoutPanel1.ColumnStyles[2].SizeType = SizeType.Absolute;
                this.tableLayoutPanel1.ColumnStyles[2].Width = Math.Min(width, 50);
            }
        }

        /// <summary>
        /// Percent columns share the space that absolute columns leave, so after both fixed-size
        /// calls the slider fills the rest of the row.
        /// </summary>
        public void setSliderTo100Percent()
        {
            this.tableLayoutPanel1.ColumnStyles[1].SizeType = SizeType.Percent;
            this.tableLayoutPanel1.ColumnStyles[1].Width = 100;
        }

        #endregion Private methods
    }
}
