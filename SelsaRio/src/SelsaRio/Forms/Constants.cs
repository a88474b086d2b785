/*
 * Holds shared form values: a white default combo background, a pale yellow background for combos
 * that show several values, and three fixed cell widths for tables.
 */
using System.Drawing;

namespace SelsaRio.Forms
{
    /// <summary>
    /// A list of constants used by the forms implementation
    /// </summary>
    public class Constants
    {
        //Reference: http://msdn.microsoft.com/en-us/library/3m4y6h3s.aspx
        public static readonly Color COMBO_DEFAULT_BACKGROUND = Color.White;
        public static readonly Color COMBO_MULTI_VALUES_BACKGROUND = Color.FromArgb(255, 241, 150);
        #region Fixed-width table management constants
        public const int m_largeCellWidth = 200;
        public const int m_medCellWidth = 150;
        public const int m_smallCellWidth = 50;
        #endregion
    }
}
