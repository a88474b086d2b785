// A work-around to the WrapPanel behavior in WPF. If WrapPanel has children controls
// with different heights, then the height of each row in the WrapPanel will be 
// adjusted to the highest item in that row. This will pose a problem when we change
// visibility of children controls through Windows Forms Integration.
//
// Ergo, SmartWrapPanel adds a panel-wide DesiredHeight. If set, this height will be
// used unless a child control is higher.

using System; 
using System.Windows; 
using System.Windows.Controls; 

namespace SelsaRio
{     
    /// <summary>     
    /// A Wrapping panel that supports a user-defined DesiredHeight     
    /// </summary>     
    public class SmartWrapPanel : WrapPanel
    {
        public static readonly DependencyProperty TestProperty =
            DependencyProperty.Register("Test", typeof(SmartWrapPanel), typeof(SmartWrapPanel), new FrameworkPropertyMetadata(null));

        /// <summary>
        /// This accessor reads and writes m_o directly and does not go through TestProperty.
        /// </summary>
        public SmartWrapPanel Test
        {
            get { return m_o; }
            set { m_o = value; }
        }

        private SmartWrapPanel m_o;

        /// <summary>         
        /// Dependency Property for DesiredHeight.         
        /// </summary>         

        public static readonly DependencyProperty DesiredHeightProperty =
            DependencyProperty.Register("DesiredHeight", typeof(double), typeof(SmartWrapPanel),
            new FrameworkPropertyMetadata(
                Double.NaN,
                FrameworkPropertyMetadataOptions.AffectsMeasure |
                    FrameworkPropertyMetadataOptions.AffectsArrange));

        /// <summary>         
        /// Gets or sets the desired height of the panel.         
        /// </summary>         

        public double DesiredHeight
        {
            // DesiredHeight defaults to NaN, which means unset. Its metadata marks it as affecting
            // measure and arrange, so setting it through SetValue triggers a new layout pass.
            get
            {
                return (double)GetValue(DesiredHeightProperty);
            }

            set
            {
                SetValue(DesiredHeightProperty, value);
            }
        }


        /// <summary>         
        /// During measurement, ensures DesiredHeight is used if set         
        /// </summary>         

        protected override Size MeasureOverride(Size constraint)
        {
            // The first base pass measures the children, so their DesiredSize values are current
            // for the loop below.
            Size answer = base.MeasureOverride(constraint);
            double TargetedHeight = answer.Height;

            // When DesiredHeight is unset, the base height is kept unchanged.
            if (!Double.IsNaN(DesiredHeight))
            {
                TargetedHeight = DesiredHeight;

                // The height becomes the larger of DesiredHeight and the tallest child:
                // DesiredHeight 40 with children of 30 and 55 gives 55.
                foreach (UIElement item in Children)
                {
                    if (item.DesiredSize.Height > TargetedHeight)
                    {
                        TargetedHeight = item.DesiredSize.Height;
                    }
                }
            }
            Size requestedSize = new Size(answer.Width, TargetedHeight);
            // A second base pass re-measures the children against the chosen height, and its
            // result becomes the panel's size.
            return base.MeasureOverride(requestedSize);
        }


        /// <summary>         
        /// During arrangement, ensures DesiredHeight is used if set         
        /// </summary>         

        protected override Size ArrangeOverride(Size finalSize)
        {
            double TargetedHeight = finalSize.Height;

            // Applies the same rule as MeasureOverride, using the children's DesiredSize from the
            // last measure pass in place of the arranged height.
            if (!Double.IsNaN(DesiredHeight))
            {
                TargetedHeight = DesiredHeight;

                foreach (UIElement item in Children)
                {
                    if (item.DesiredSize.Height > TargetedHeight)
                    {
                        TargetedHeight = item.DesiredSize.Height;
                    }
                }
            }

            Size requestedSize = new Size(finalSize.Width, TargetedHeight);

            return base.ArrangeOverride(requestedSize);
        }
    }
} 
