/*
 * Shows the red, green and blue parts of one saturation value on three IntValueControl sliders,
 * labelled R, G and B. Every public call fans out to all three sliders in the same order, so the
 * rows always receive the same refresh, label-width and slider settings.
 */
using System.Drawing;
using System.Windows.Forms;

namespace SelsaRio.Forms.PowerTool.SubTabs.Color
{
    public partial class ColorSatValuesControl : DeviceTab
    {
        private DeviceManagerSDKWrap.Data.ColorSatValue m_satValue;

        public DeviceManagerSDKWrap.Data.ColorSatValue SatValue
        {
            get { return m_satValue; }
            // Passing null clears the Values of all three sliders as well as the stored field, so
            // the sliders never keep parts of a value that was replaced.
            set
            {
                m_satValue = value;
                if (null != m_satValue)
                {
                    redSatValue.Values = m_satValue.Red;
                    greenSatValue.Values = m_satValue.Green;
                    blueSatValue.Values = m_satValue.Blue;
                }
                else
                {
                    redSatValue.Values = null;
                    greenSatValue.Values = null;
                    blueSatValue.Values = null;
                }
            }
        }

        /// <summary>
        /// The labels must be set after InitializeComponent, because the designer code gives all
        /// three sliders the same label and would overwrite anything set before it.
        /// </summary>
        public ColorSatValuesControl()
        {
            InitializeComponent();
            redSatValue.LabelText = "R";
            greenSatValue.LabelText = "G";
            blueSatValue.LabelText = "B";

        }

        public override void updateDisplay(bool forceRefresh)
        {
            redSatValue.updateDisplay(forceRefresh);
            greenSatValue.updateDisplay(forceRefresh);
            blueSatValue.updateDisplay(forceRefresh);
        }

        public void setLabelsTextMaxWidth(int maxWidth)
        {
            redSatValue.setFixedLabelSize(maxWidth);
            greenSatValue.setFixedLabelSize(maxWidth);
            blueSatValue.setFixedLabelSize(maxWidth);
        }

        public void setSliderTo100Percent()
        {
            redSatValue.setSliderTo100Percent();
            greenSatValue.setSliderTo100Percent();
            blueSatValue.setSliderTo100Percent();
        }
    }
}
