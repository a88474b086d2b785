/*
 * Pairs two DblValueControl sliders, the top one for a colour's x and the one below for its y, and
 * passes every setting on to both: value sources, change callback, label text and width, slider
 * range and refresh. The constructor gives both sliders the same conversion factor. A ColorXYValue
 * assigned to Values sends its X part to the top slider and its Y part to the lower one.
 */
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using DeviceManagerSDKWrap;
using DeviceManagerSDKWrap.Data;

namespace SelsaRio.Forms.PowerTool.SubTabs.Color
{
    public partial class ColorXYValuesControl : DeviceTab
    {
        #region Enumerators
        
        public enum COLORS
        {
            Red, Green, Blue, White
        };

        public enum COLOR_COMPONENTS
        {
            X, Y
        };

        #endregion

        public ColorXYValuesControl()
        {
            InitializeComponent();

            // Set after InitializeComponent, because the sliders only exist once it has run.
            XValue.ConversionFactor = DeviceManagerSDKWrap.Constants.COLOR_XY_CONVERSION_FACTOR;
            YValue.ConversionFactor = DeviceManagerSDKWrap.Constants.COLOR_XY_CONVERSION_FACTOR;
        }

        public ColorXYValue Values
        {
            // Set-only; a null value is ignored and leaves both sliders bound to whatever they had
            // before.
            set
            {
                var values = value;

                if (null != values)
                {
                    XValue.Values = values.X;
                    YValue.Values = values.Y;
                }
            }
        }

        public DblValueControl.DblValueChangedCallback Callback
        {
            // One delegate serves both sliders, so the same handler runs whichever slider changes.
            set
            {
                XValue.Callback = value;
                YValue.Callback = value;
            }
        }

        /**
         * @brief Update the display of all the ColorXYValue values
         */
        public override void updateDisplay(bool forceRefresh)
        {
            XValue.updateDisplay(forceRefresh);
            YValue.updateDisplay(forceRefresh);
        }

        /// <summary>
        /// The designer gives both sliders the same label text, so calling this is what tells them
        /// apart on screen.
        /// </summary>
        public void setXYLabelsText(string xLabel, string yLabel)
        {
            XValue.LabelText = xLabel;
            YValue.LabelText = yLabel;
        }

        public void setXYLabelsTextMaxWidth(int maxWidth)
        {
            XValue.setFixedLabelSize(maxWidth);
            YValue.setFixedLabelSize(maxWidth);
        }

        public void setXYSlidersTo100Percent()
        {
            XValue.setSliderTo100Percent();
            YValue.setSliderTo100Percent();
        }

        protected override void Dispose( bool disposing )
        {
            if( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }
    }
}
