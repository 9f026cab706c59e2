// Stand-in for the DotNetBar UI toolkit, written from the program's calls: the enums it sets.
using System;

namespace DevComponents.DotNetBar
{
    // Order kept so that (eButtonColor)(7) is BlueOrb.
    public enum eButtonColor { Blue, BlueWithBackground, Orange, OrangeWithBackground, Magenta, MagentaWithBackground, Office2007WithBackground, BlueOrb, Flat }

    /// <summary>
    /// Five members here; DotNetBar's own enum has more, such as Metro.
    /// </summary>
    public enum eDotNetBarStyle { OfficeXP, Office2000, Office2003, VS2005, Office2007 }

    public enum eTabStripStyle { Flat, Office2003, OneNote, VS2005, VS2005Document, VS2005Dock, Office2007Document, Office2007Dock }

    public enum eTabLayoutType { FitContainer, FixedWithNavigationBox, MultilineNoNavigationBox, MultilineWithNavigationBox }

    public enum eColorSchemePart { None, PanelBackground, PanelBackground2, PanelBorder, PanelText, ItemText, BarBackground, ItemPressedBackground, ItemPressedBackground2 }

    public enum eBorderType { None, SingleLine, DoubleLine, Etched, Raised, Sunken }

    [Flags]
    public enum eBorderSide { None = 0, Left = 1, Right = 2, Top = 4, Bottom = 8, All = 15 }

    public enum eStyleBorderType { None, Solid, Dash, Dot, DashDot, DashDotDot, Double, Etched }

    public enum eCornerType { Inherit, Square, Rounded, Diagonal }

    public enum eStyleTextAlignment { Near, Center, Far }

    public enum eTitleImagePosition { Left, Center, Right }
}
