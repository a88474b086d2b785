/*
 * Draws a chromaticity chart panel. At construction a ChromaticityDiagram fills a 300 by 300 grid
 * of ARGB values, which is copied into a colour bitmap and a grey bitmap. drawGamut and
 * updateDisplay only store state and invalidate, so all drawing happens in OnPaint. OnPaint draws
 * a border, the colour bitmap and the axes, and, only when the panel is enabled, the wavelength
 * dots and the triangle for the last gamut passed to drawGamut. Chart coordinates use 300 pixels
 * per unit, so 0.1 is the 30-pixel TENTH step, with everything shifted by IMAGEOFFSET_X and
 * IMAGEOFFSET_Y.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SelsaRio.Forms.ColorMatcher
{
    public class ChromaticityPanel : DeviceTab
    {
        #region Constants
            /// <summary>
            /// Pixel size of the computed diagram and of both bitmaps; the axis, wavelength and
            /// gamut maths all assume 300 pixels per unit of x and y.
            /// </summary>
            public static int WIDTH = 300;
            public static int HEIGHT = 300;
            private static int IMAGEOFFSET_X = 30;
            /// <summary>
            /// Negative, so the image starts 20 pixels above the panel top and its bottom edge,
            /// where the x axis is drawn, lands at y = 300 - 20 = 280.
            /// </summary>
            private static int IMAGEOFFSET_Y = -20;
            /// <summary>
            /// Pixel length of 0.1 on either axis at 300 pixels per unit.
            /// </summary>
            private static int TENTH = 30;
        #endregion

        #region Private members
            private Bitmap m_chromaticityEnabledImage;
            private Bitmap m_chromaticityDisabledImage;
            
            private ChromaticityDiagram dia;
            private DeviceManagerSDKWrap.GamutWrap currentGamut;
            private Font m_font;
            private Brush m_enabledBrush;
            private Brush m_disabledBrush;
            /// <summary>
            /// Colour grid filled by dia.Compute and indexed arr[x][y]; each entry is read as a
            /// packed ARGB value.
            /// </summary>
            private int[][] arr;
            /// <summary>
            /// Positions of the red, green and blue points before the panel offsets are added;
            /// markGamutPoint reads indexes 0 to 2, so three entries are required.
            /// </summary>
            private Point[] gamutPoint;
        #endregion

        /// <summary>
        /// Default constructor.
        /// </summary>
        public ChromaticityPanel()
        {
            InitializeComponent();

            this.BackColor = Color.White;
            m_font = new Font("Helvetica", 8, FontStyle.Regular);
            m_enabledBrush = new SolidBrush(Color.Black);
            m_disabledBrush = new SolidBrush(Color.Gray);
            // In this class the bitmaps are built only here, once per panel.
            recalcBitmaps();
        }

        /// <summary>
        /// Calculates the color data
        /// </summary>
        private void recalcBitmaps()
        {
            // Both dimensions use WIDTH, so the pixel loop below relies on HEIGHT not exceeding
            // WIDTH.
            arr = new int[WIDTH][];
            for (int i = 0; i < WIDTH; i++)
            {
                arr[i] = new int[WIDTH];
            }
            dia = new ChromaticityDiagram(WIDTH, HEIGHT);
            dia.Compute(arr);

            m_chromaticityEnabledImage = new Bitmap(WIDTH, HEIGHT);
            m_chromaticityDisabledImage = new Bitmap(WIDTH, HEIGHT);
            for (int y = 0; y < HEIGHT; y++)
            {
                for (int x = 0; x < WIDTH; x++)
                {
                    m_chromaticityEnabledImage.SetPixel(x, y, Color.FromArgb(arr[x][y]));
                    // The grey copy is built from the same pixel through DesaturateColor.
                    m_chromaticityDisabledImage.SetPixel(x, y, DesaturateColor(Color.FromArgb(arr[x][y])));
                }
            }

            // These values are overwritten from currentGamut in drawGamutTriangle before any
            // triangle is drawn.
            gamutPoint = new Point[3];
            gamutPoint[0] = new Point(180, 200);
            gamutPoint[1] = new Point(40, 100);
            gamutPoint[2] = new Point(50, 250);
        }

        #region Method Overriden : updateDisplay
        public override void updateDisplay(bool forceRefresh)
        {
            base.updateDisplay(forceRefresh);
            // Invalidate queues a repaint, so the new state shows on the next OnPaint.
            this.Invalidate();
        }
        #endregion

        /// <summary>
        /// Drawing gamut triangle
        /// </summary>
        /// <param name="gamut"></param>
        public void drawGamut(DeviceManagerSDKWrap.GamutWrap gamut)
        {
            // The stored reference is read on every paint, so each later repaint redraws this
            // gamut until another one is passed.
            currentGamut = gamut;
            this.Invalidate();
        }

        /// <summary>
        /// Draw the gamut triangle
        /// </summary>
        /// <param name="g"></param>
        private void drawGamutTriangle(Graphics g)
        {
            // Nothing is drawn until drawGamut has supplied a gamut.
            if (currentGamut != null)
            {
                gamutPoint[0] = getGamutPointLocation(currentGamut.getRed());
                gamutPoint[1] = getGamutPointLocation(currentGamut.getGreen());
                gamutPoint[2] = getGamutPointLocation(currentGamut.getBlue());

                markGamutPoint(0, g);
                markGamutPoint(1, g);
                markGamutPoint(2, g);

                Pen p = new Pen(Color.White, 1);
                // The x shift matches the image offset. The +10 shift lines up
                // getGamutPointLocation's base of 270 with the image bottom, since 270 + 10 = 300
                // - 20, so y = 0 sits on the x axis.
                g.DrawLine(p, gamutPoint[0].X + IMAGEOFFSET_X, gamutPoint[0].Y + 10,
                                            gamutPoint[1].X + IMAGEOFFSET_X, gamutPoint[1].Y + 10);
                g.DrawLine(p, gamutPoint[1].X + IMAGEOFFSET_X, gamutPoint[1].Y + 10,
                                            gamutPoint[2].X + IMAGEOFFSET_X, gamutPoint[2].Y + 10);
                g.DrawLine(p, gamutPoint[2].X + IMAGEOFFSET_X, gamutPoint[2].Y + 10,
                                            gamutPoint[0].X + IMAGEOFFSET_X, gamutPoint[0].Y + 10);
                p.Dispose();
            }
        }

        /// <summary>
        /// Draws a circle around the gamut point
        /// </summary>
        /// <param name="i"></param>
        /// <param name="g"></param>
        private void markGamutPoint(int i, Graphics g)
        {
            // Moving back by half the 10-pixel diameter centres the circle on the point.
            int x = gamutPoint[i].X - 5;
            int y = gamutPoint[i].Y - 5;
            Pen p = new Pen(Color.Black, 1);
            g.DrawEllipse(p, x + IMAGEOFFSET_X, y + 10, 10, 10);
            p.Dispose();
        }

        /// <summary>
        /// OnPaint method
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            // Width - 1 and Height - 1 keep the right and bottom border lines inside the control.
            Rectangle rec = new Rectangle(0, 0, Width - 1, Height - 1);
            using (Pen borderPen = new Pen(Color.FromArgb(101, 147, 207), 1))
            {
                e.Graphics.DrawRectangle(borderPen, rec);
            }
            if (Enabled)
            {
                BackColor = Color.White;
                e.Graphics.DrawImage(m_chromaticityEnabledImage, IMAGEOFFSET_X, IMAGEOFFSET_Y, WIDTH, HEIGHT);
            }
            else
            {
                BackColor = Color.LightGray;
                e.Graphics.DrawImage(m_chromaticityEnabledImage, IMAGEOFFSET_X, IMAGEOFFSET_Y, WIDTH, HEIGHT);
            }
            drawAxes(e.Graphics);
            // Wavelength dots and the gamut triangle are drawn only while the panel is enabled;
            // the axes are always drawn.
            if (Enabled)
            {
                drawWavelengths(e.Graphics);
                drawGamutTriangle(e.Graphics);
            }
        }

        /// <summary>
        /// Converts a color to an opaque grey.
        /// </summary>
        /// <param name="colorToDesaturate"></param>
        /// <returns></returns>
        public static Color DesaturateColor(Color colorToDesaturate)
        {
            // The weights sum to 1.0, so grey stays within 0 to 255. For example, R 200, G 100, B
            // 50 gives 60 + 60 + 5 = 125.
            int grey = (int)((colorToDesaturate.R * .30
                + colorToDesaturate.G * .60
                + colorToDesaturate.B * .10));
            // Multiplying by 0x010101 copies grey into the red, green and blue bytes, and 255 <<
            // 24 makes the colour opaque; 125 becomes 0x7D7D7D with alpha FF.
            Color desaturatedColor = Color.FromArgb(grey * 0x010101 + (255 << 24));
            return desaturatedColor;
        }

        /// <summary>
        /// Draws the graph X and Y axes.
        /// </summary>
        /// <param name="g">The Graphics object to draw to.</param>
        private void drawAxes(Graphics g)
        {
            int x, y;
            Pen p;
            if (Enabled)
            {
                p = new Pen(Color.Black, 1);
            }
            else
            {
                p = new Pen(Color.Gray, 1);
            }

            Brush b;
            if (Enabled)
            {
                b = m_enabledBrush;
            }
            else
            {
                b = m_disabledBrush;
            }

            // X axis
            x = IMAGEOFFSET_X + 240;
            // The x axis runs 240 pixels (0.8 on the scale) from x = 30 to x = 270 at y = 280 and
            // ends in a 5-pixel arrowhead.
            y = IMAGEOFFSET_Y + HEIGHT;
            g.DrawLine(p, IMAGEOFFSET_X, y, x, y);
            g.DrawLine(p, x - 5, y - 3, x, y);
            g.DrawLine(p, x - 5, y + 3, x, y);
            g.DrawString("x", m_font, b, x - 5, y - 21);

            // Y axis
            x = IMAGEOFFSET_X;
            // The y axis ends one TENTH below the image top, at y = 10, which is 0.9 on the scale
            // since (280 - 10) / 300 = 0.9.
            y = IMAGEOFFSET_Y + TENTH;
            g.DrawLine(p, x, IMAGEOFFSET_Y + HEIGHT, x, y);
            g.DrawLine(p, x - 3, y + 5, x, y);
            g.DrawLine(p, x + 3, y + 5, x, y);
            g.DrawString("y", m_font, b, x - 15, y - 6);

            // X and Y labels
            y = IMAGEOFFSET_Y + HEIGHT;
            for (int i = 0; i <= 7; i++)
            {
                // Ticks fall every 30 pixels from x = 30 and are labelled 0.0 to 0.7.
                x = IMAGEOFFSET_X + TENTH * i;
                g.DrawLine(p, x, y - 2, x, y + 3);
                g.DrawString("0." + i, m_font, b, x - 7, y + 12);
            }
            x = IMAGEOFFSET_X;
            for (int i = 0; i <= 8; i++)
            {
                // i = 0 gives y = 40, labelled 0.8 because 280 - 0.8 × 300 = 40; i = 8 gives y =
                // 280, labelled 0.0 on the x axis.
                y = IMAGEOFFSET_Y + TENTH * (i + 2);
                g.DrawLine(p, x - 3, y, x + 2, y);
                g.DrawString("0." + (8 - i), m_font, b, x - 28, y - 6);
            }
            p.Dispose();
        }

        private void drawWavelengths(Graphics g)
        {
            Brush b;
            if (Enabled)
            {
                b = m_enabledBrush;
            }
            else
            {
                b = m_disabledBrush;
            }

            // Only even indexes are used, so v = i * 5 + 380 runs from 380 to 780 in steps of 10;
            // dia.data.wxy needs at least 81 entries.
            for (int i = 0; i < 82; i += 2)
            {
                int x = (int)(dia.data.wxy[i].x * WIDTH) + IMAGEOFFSET_X;
                // Chart y grows upward, so it is subtracted from HEIGHT: y = 0.33 gives 300 - 99 -
                // 20 = 181.
                int y = HEIGHT - (int)(dia.data.wxy[i].y * HEIGHT) + IMAGEOFFSET_Y;
                int v = i * 5 + 380;
                g.FillEllipse(b, x - 2, y - 2, 5, 5);
                // Only 460, 470 to 520, 530 to 620 and 720 get labels; the 470 to 520 labels sit
                // left of the dot, and the later ones sit to its right.
                if (v == 460)
                {
                    g.DrawString("380-460", m_font, b, x - 40, y - 6);
                }
                else if (v >= 470 && v <= 520)
                {
                    g.DrawString("" + v, m_font, b, x - 23, y - 11);
                }
                else if (v >= 530 && v <= 620)
                {
                    g.DrawString("" + v, m_font, b, x + 5, y - 11);
                }
                else if (v == 720)
                {
                    g.DrawString("650-750", m_font, b, x + 5, y - 11);
                }
            }
        }

        //Returns gamut point in location
        private Point getGamutPointLocation(DeviceManagerSDKWrap.Point3DWrap point)
        {
            // 240 / 0.8 and 270 / 0.9 are both 300 pixels per unit, matching the image scale. For
            // example, (0.64, 0.33) gives xp = 192 and yp = 270 - 99 = 171, which is drawn at
            // (222, 181), the same place the image mapping gives.
            double x = (point.getX()) * 240 / 0.8;
            // Convert.ToInt32 rounds to the nearest integer, while drawWavelengths truncates with
            // a cast.
            int xp = System.Convert.ToInt32(x);
            double y = (point.getY()) * 270 / 0.9;
            int yp = 270 - System.Convert.ToInt32(y);

            return new Point(xp, yp);
        }

        #region Dispose
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if ((components != null))
                {
                    components.Dispose();
                }
                m_chromaticityEnabledImage.Dispose();
                m_chromaticityDisabledImage.Dispose();
                m_font.Dispose();
                m_enabledBrush.Dispose();
                m_disabledBrush.Dispose();

            }
            base.Dispose(disposing);
        }
        #endregion

        #region Initialise Components
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
        #endregion

        #region Private Member Variables
            private System.ComponentModel.IContainer components;
        #endregion
    }
}
