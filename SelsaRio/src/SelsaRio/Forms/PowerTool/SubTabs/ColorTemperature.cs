/*
 * Shows the colour temperature of the Color tab's device on one IntValueControl slider. The
 * device keeps the temperature as an unsigned ColorTempValues, and the slider edits an IntValue, so
 * updateDisplay copies the range and value across and a user change is copied back into Values
 * before the Color tab's callback sends it to the projector.
 */
using DeviceManagerSDKWrap.Data;

namespace SelsaRio.Forms.PowerTool.SubTabs
{
    public partial class ColorTemperature : DeviceTab
    {
        /// <summary>
        /// The device's temperature, set by the Color tab before each updateDisplay; nothing is
        /// shown or written while it is null.
        /// </summary>
        private ColorTempValues m_values;
        /// <summary>
        /// The IntValue the slider edits, a copy of m_values.
        /// </summary>
        private IntValue m_tempValue;
        private IntValueControl.IntValueChangedCallback m_colorTempValueChangedCallback;

        public ColorTemperature()
        {
            InitializeComponent();

            m_tempValue = new IntValue();
            colorTempValue.Values = m_tempValue;
            colorTempValue.LabelText = "Color Temperature";
            colorTempValue.Callback = new IntValueControl.IntValueChangedCallback(colorTempValue_Changed);
        }

        public ColorTempValues Values
        {
            get { return m_values; }
            set { m_values = value; }
        }

        /// <summary>
        /// Queued through ControlEventManager with this control as sender after each user change.
        /// </summary>
        public IntValueControl.IntValueChangedCallback Callback
        {
            set { m_colorTempValueChangedCallback = value; }
        }

        public override void updateDisplay(bool forceRefresh)
        {
            if (m_values == null)
                return;

            // A range not read yet (Max still UInt32.MaxValue) becomes a Max of -1, which hides the
            // slider until the device has given its range.
            m_tempValue.Min = (int)m_values.Min;
            m_tempValue.Max = (int)m_values.Max;
            m_tempValue.setInitialValue((int)m_values.Value);

            colorTempValue.updateDisplay(forceRefresh);
        }

        public void setLabelsTextMaxWidth(int maxWidth)
        {
            colorTempValue.setFixedLabelSize(maxWidth);
        }

        public void setSlidersTo100Percent()
        {
            colorTempValue.setSliderTo100Percent();
        }

        /// <summary>
        /// Runs on the ControlEventManager thread after the slider or text box has written the new
        /// value into m_tempValue.
        /// </summary>
        private void colorTempValue_Changed(DeviceTab sender)
        {
            if (m_values == null)
                return;

            m_values.Value = (uint)m_tempValue.Value;

            if (m_colorTempValueChangedCallback != null)
            {
                m_colorTempValueChangedCallback(this);
            }
        }
    }
}
