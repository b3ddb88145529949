// Stands in for DevComponents DotNetBar: the enums the parts name (style choices; stored, not rendered).
using System;

namespace DevComponents.DotNetBar
{
    /// <summary>
    /// Each enum here lists only the members named below, and eSplitterStyle lists none;
    /// DotNetBar's enums name more choices, so any other member does not exist here.
    /// </summary>
    public enum eAlertAnimation { TopToBottom }
    public enum eBackgroundImagePosition { Tile }
    public enum eBallonStyle { Balloon }
    public enum eBarType { StatusBar }
    [Flags] public enum eBorderSide { None = 0, Left = 1, Right = 2, Bottom = 8 }
    public enum eBorderType { None, SingleLine, DoubleLine, Etched, Raised }
    public enum eButtonColor { Flat, Blue, BlueOrb, BlueWithBackground, MagentaWithBackground, Office2007WithBackground, Orange, OrangeWithBackground }
    public enum eButtonTextAlignment { Center, Left }
    public enum eColorSchemePart { BarBackground, BarBackground2, BarDockedBorder, PanelBackground, PanelBackground2, PanelBorder, PanelText }
    public enum eCornerType { Rounded }
    public enum eDotNetBarStyle { OfficeXP, Office2003, VS2005, Office2007, Office2010, Windows7, StyleManager, StyleManagerControlled }
    public enum eGrabHandleStyle { ResizeHandle }
    public enum eGradientType { Radial }
    public enum eHotTrackingStyle { Default }
    public enum eImagePosition { Left }
    public enum ePopupSide { Default }
    public enum eRenderMode { Instance }
    public enum eSplitterStyle { }
    public enum eShortcut { AltDown, CtrlD, F4 }
    public enum eStyle { Office2007Blue }
    public enum eStyleBorderType { None, Solid }
    public enum eStyleTextAlignment { Near, Center }
    public enum eTabCloseButtonPosition { Right }
    public enum eTabItemAlignment { Far }
    public enum eTabItemColor { Default, LemonLime }
    public enum eTabLayoutType { FixedWithNavigationBox, MultilineWithNavigationBox }
    public enum eTabStripAlignment { Left }
    public enum eTabStripDockSide { Top }
    public enum eTabStripStyle { Office2007Dock, Office2007Document, OneNote, SimulatedTheme, VS2005Document }
    public enum eWatermarkBehavior { HideOnFocus }
    public enum PrimaryColorsScope { System }
}

namespace DevComponents.Editors
{
    public enum eDateTimePickerFormat { Long, Short, Custom }
}

namespace DevComponents.Editors.DateTimeAdv
{
    public enum eDayPaintParts { None }
}
