/*
 * Drawing helpers of the stand-in for the maker's ZenrolioLib control library.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace ZenrolioLib.Utility
{
    internal static class Painting
    {
        /// <summary>
        /// Fills a rectangle with rounded corners of the given size and outlines it.
        /// </summary>
        public static void roundRect(Graphics g, Rectangle r, Size corner, Color inner, Color outer)
        {
            if ((r.Width <= 0) || (r.Height <= 0))
                return;
            int w = Math.Max(1, Math.Min(corner.Width, r.Width));
            int h = Math.Max(1, Math.Min(corner.Height, r.Height));
            using (GraphicsPath path = new GraphicsPath())
            using (Brush brush = new SolidBrush(inner))
            using (Pen pen = new Pen(outer))
            {
                path.AddArc(r.X, r.Y, w, h, 180, 90);
                path.AddArc(r.Right - w, r.Y, w, h, 270, 90);
                path.AddArc(r.Right - w, r.Bottom - h, w, h, 0, 90);
                path.AddArc(r.X, r.Bottom - h, w, h, 90, 90);
                path.CloseFigure();
                g.FillPath(brush, path);
                g.DrawPath(pen, path);
            }
        }

        /// <summary>
        /// Maps a value in low..high to a position along a bar.
        /// </summary>
        public static int xOf(Rectangle bar, int low, int high, int value)
        {
            if (high <= low)
                return bar.X;
            value = Math.Max(low, Math.Min(high, value));
            return bar.X + (int)((long)(value - low) * bar.Width / (high - low));
        }

        /// <summary>
        /// A value shown in display units: divided by the factor, with the given decimal places.
        /// </summary>
        public static string text(int value, int conversionFactor, int decimalPlaces)
        {
            return (value / (double)(conversionFactor == 0 ? 1 : conversionFactor)).ToString("F" + decimalPlaces);
        }
    }
}
