// Stand-in for ComponentFactory.Krypton.Toolkit (not served by any registry here): the enums that
// the program names. The palette styles are only cast from numbers by the program, so they name
// no members.

namespace ComponentFactory.Krypton.Toolkit
{
    public enum LabelStyle { NormalPanel, ItalicControl }

    public enum ButtonStyle { Alternate }

    public enum SeparatorStyle { HighProfile }

    public enum PaletteDrawBorders { All = 15 }

    public enum PaletteState { Normal, Tracking, Pressed }

    // Numbered as TabAlignment, which the program casts to it.
    public enum VisualOrientation { Top, Bottom, Left, Right }

    public enum InheritBool { Inherit, True, False }

    public enum PaletteBackStyle { }

    public enum PaletteBorderStyle { }

    public enum PaletteContentStyle { }
}
