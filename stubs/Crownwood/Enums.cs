// Stand-in for the Crownwood DotNetMagic library (enums of Crownwood.DotNetMagic.Controls),
// which no package registry serves. Only the values the program names are written here; the
// first value of each enum is its default.

namespace Crownwood.DotNetMagic.Controls
{
    /// <summary>
    /// Background colour that OfficeExtender gives a control.
    /// </summary>
    public enum OfficeColor
    {
        Default,
        InheritColor,
        Control,
        Window,
        Office2007,
        Blue,
        Silver
    }

    /// <summary>
    /// Colour variant of the Office 2007 look.
    /// </summary>
    public enum Office2007Variant
    {
        Default,
        Blue,
        Green,
        Light
    }

    /// <summary>
    /// Appearance of the TabControl.
    /// </summary>
    public enum VisualAppearance
    {
        MultiDocument,
        Flat
    }

    /// <summary>
    /// Tab drawing of the TabControl in the IDE2005 style.
    /// </summary>
    public enum IDE2005Style
    {
        StandardDocument,
        Enhanced,
        Blue
    }

    /// <summary>
    /// When the TabControl shows its tab headers.
    /// </summary>
    public enum HideTabsModes
    {
        ShowAlways,
        HideAlways
    }

    /// <summary>
    /// Office look of the TabControl.
    /// </summary>
    public enum OfficeStyle
    {
        Office2003
    }

    /// <summary>
    /// Background of a TitleBar.
    /// </summary>
    public enum GradientColoring
    {
        ActiveCaption,
        DarkStart,
        OneColor
    }

    /// <summary>
    /// Colouring of group nodes in a TreeControl.
    /// </summary>
    public enum GroupColoring
    {
        Standard
    }

    /// <summary>
    /// Whether a TreeControl draws its lines and expand boxes.
    /// </summary>
    public enum LineBoxVisibility
    {
        Show,
        Hide
    }

    /// <summary>
    /// Border of a TreeControl.
    /// </summary>
    public enum TreeBorderStyle
    {
        Theme
    }

    /// <summary>
    /// Predefined looks of a TreeControl.
    /// </summary>
    public enum TreeControlStyles
    {
        SpecialTab,
        ListView,
        Office2003,
        Office2007
    }
}
