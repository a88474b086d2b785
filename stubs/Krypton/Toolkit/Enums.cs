/*
 * Stand-in for the Krypton toolkit's enumerations (ComponentFactory.Krypton.Toolkit), with the
 * values the program names. They are int-based, as the program also casts plain numbers to them.
 */
using System;

namespace ComponentFactory.Krypton.Toolkit
{
    public enum PaletteRelativeAlign { Near, Center, Far }

    public enum PaletteBackStyle
    {
        ControlRibbon, PanelAlternate, PanelClient, ControlToolTip, ControlGroupBoxPanel, ButtonList,
        ControlClient, PanelCustom1, ControlCustom1
    }

    public enum InheritBool { False, True }

    [Flags]
    public enum PaletteDrawBorders
    {
        Top = 1,
        Bottom = 2,
        Left = 4,
        Right = 8,
        All = Top | Bottom | Left | Right
    }

    public enum PaletteImageStyle { Inherit, Tile }

    public enum PaletteTextTrim { Inherit }

    public enum PaletteImageEffect { Inherit }

    public enum PaletteColorStyle { Solid }

    public enum PaletteButtonStyle { Standalone }

    public enum PaletteModeManager { Office2007Blue }

    public enum HeaderStyle { Secondary, Form }

    public enum LabelStyle { SuperTip }

    public enum VisualOrientation { Bottom, Right }
}
