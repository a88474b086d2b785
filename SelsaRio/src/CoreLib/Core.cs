/*
 * Hides a form's title bar by clearing the caption bits in its native window style through
 * GetWindowLong and SetWindowLong. It then shrinks the form by one pixel and restores it, so
 * Windows redraws the frame without the caption.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Drawing;

namespace CoreLib
{
    public static class Core
    {
        const int GWL_STYLE = -16;
        const int WS_CAPTION = 0x00C00000;
        [DllImport("user32.dll", EntryPoint = "SetWindowLong")]
        public static extern int SetWindowLong(IntPtr window, int index, int value);

        [DllImport("user32.dll", EntryPoint = "GetWindowLong")]
        public static extern int GetWindowLong(IntPtr window, int index);

        public static void HideTitlebar(Form parent)
        {
            // Remove visible title bar
            int lStyle = GetWindowLong(parent.Handle, GWL_STYLE);
            // Clearing only the WS_CAPTION bits leaves every other style bit, such as the border
            // bits, as it was.
            SetWindowLong(parent.Handle, GWL_STYLE, lStyle & ~WS_CAPTION);

            // Force to redraw the FORM - we need
            // this, because the changes fails at once when the
            // Form is visible
            try
            {
                Size.Subtract(parent.Size, new Size(0, 1));
                // The shrink and restore run back to back, and any exception from resizing is
                // swallowed so the style change stays in place.
                parent.Size = Size.Subtract(parent.Size, new Size(0, 1));
                parent.Size = Size.Add(parent.Size, new Size(0, 1));
            }
            catch{}
        }
    }
}
