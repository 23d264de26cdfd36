// Stand-in for the Krypton toolkit (ComponentFactory.Krypton.Toolkit): the style and state enums, with the members the program names.
namespace ComponentFactory.Krypton.Toolkit
{
    public enum ButtonCheckState { NotCheckButton, Checked }
    public enum ButtonEnabled { Container, False, True }
    /// <summary>
    /// Members are numbered by their position in these short lists. The real toolkit's enums have
    /// more members in another order, so their numbers differ (ButtonStyle.ButtonSpec is 0 here but
    /// not in Krypton). Only names match; stored or cast integer values do not.
    /// </summary>
    public enum ButtonStyle { ButtonSpec, Cluster, Command, Custom1, Custom2, Custom3, Form, InputControl, ListItem, LowProfile, NavigatorStack, Standalone }
    public enum DataGridViewStyle { Alternate, Mixed, Sheet }
    public enum GridStyle { Sheet }
    public enum HeaderStyle { Form }
    public enum InheritBool { False, True }
    public enum LabelStyle { BoldControl, BoldPanel, GroupBoxCaption, NormalControl, NormalPanel, PanelHeaderWorkspace, SuperTip, Title, TitleControl, TitlePanel, ToolTip }
    public enum PaletteBackStyle { ButtonCommon, ButtonCustom1, ButtonCustom2, ButtonForm, ControlClient, ControlCustom1, ControlCustom3, ControlRibbon, ControlToolTip, FormCustom1, FormMain, FormMainClient, GridBackgroundList, GridClient, GridHeaderColumnList, HeaderInactive, HeaderSecondary, InputControlPage, InputControlRibbon, InputControlStandalone, PanelAlternate, PanelClient, PanelToolStrip, TabStandardProfile }
    public enum PaletteBorderStyle { ButtonForm, ControlClient, ControlCustom1, ControlCustom3, ControlGroupBox, ControlStandalone, ControlToolTip, FormCustom1, FormMain, GridHeaderColumnList, HeaderForm, InputControlStandalone, PanelAlternate }
    public enum PaletteButtonSpecStyle { ArrowDown, ArrowRight, ArrowUp, Close, FormMax, RibbonExpand }
    public enum PaletteButtonStyle { ButtonForm, Cluster, Standalone }
    public enum PaletteColorStyle { Dashed, RectangularGradient }
    public enum PaletteContentStyle { ButtonHigh, InputControlStandaloneForm, LabelNormalPanel, LinkControlMedium }
    public enum PaletteGraphicsHint { None }
    public enum PaletteImageStyle { CenterLeft }
    public enum PaletteMode { Custom, Office2010Silver }
    public enum PaletteModeManager { Custom }
    public enum PaletteRectangleAlign { Control }
    public enum PaletteRelativeAlign { Center, Far, Near }
    public enum PaletteRelativeEdgeAlign { Near }
    public enum PaletteState { Normal, NormalDefaultOverride, Pressed }
    public enum PaletteTextTrim { EllipsisCharacter, EllipsisWord, Word }
    public enum PaletteTrackBarSize { Small }
    public enum SeparatorStyle { HighProfile, LowProfile }
    public enum TabBorderStyle { SquareOutsizeMedium }
    public enum TabStyle { StandardProfile }
    public enum VisualOrientation { Left }
    [System.Flags]
    public enum PaletteDrawBorders { None = 0, Top = 1, Bottom = 2, Left = 4, Right = 8, All = 15 }
}
