// Stand-in for the Krypton toolkit (ComponentFactory.Krypton.Toolkit): palettes. Every nested state/style object is one
// property bag (PaletteNode); KryptonPalette hands back the colours and fonts set on it, or a plain system default.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    /// <summary>
    /// In the real toolkit each nested style or state is a typed object with only its own members.
    /// Here every nested property is another PaletteNode, made on first read and stored under the
    /// property's name, so any node offers every member and repeat reads return the same node.
    /// </summary>
    public class PaletteNode
    {
        readonly Dictionary<string, PaletteNode> nodes = new Dictionary<string, PaletteNode>();

        protected PaletteNode N([CallerMemberName] string name = null)
        {
            if (!nodes.TryGetValue(name, out PaletteNode n)) nodes[name] = n = new PaletteNode();
            return n;
        }

        internal PaletteNode Find(string name) => nodes.TryGetValue(name, out PaletteNode n) ? n : null;

        public PaletteNode Back => N(); public PaletteNode Background => N(); public PaletteNode Bar => N(); public PaletteNode Border => N(); public PaletteNode Button => N();
        public PaletteNode ButtonAlternate => N(); public PaletteNode ButtonBreadCrumb => N(); public PaletteNode ButtonButtonSpec => N(); public PaletteNode ButtonCalendarDay => N(); public PaletteNode ButtonCluster => N();
        public PaletteNode ButtonCommon => N(); public PaletteNode ButtonNavigatorOverflow => N(); public PaletteNode ButtonNavigatorStack => N(); public PaletteNode ButtonStandalone => N(); public PaletteNode CheckBox => N();
        public PaletteNode ComboBox => N(); public PaletteNode Content => N(); public PaletteNode ControlCustom1 => N(); public PaletteNode ControlGroupBox => N(); public PaletteNode ControlRibbon => N();
        public PaletteNode ControlRibbonAppMenu => N(); public PaletteNode ControlToolTip => N(); public PaletteNode DataCell => N(); public PaletteNode FormCustom1 => N(); public PaletteNode GridCommon => N();
        public PaletteNode GridCustom1 => N(); public PaletteNode GridList => N(); public PaletteNode GridSheet => N(); public PaletteNode Grip => N(); public PaletteNode HeaderColumn => N();
        public PaletteNode HeaderCommon => N(); public PaletteNode HeaderCustom1 => N(); public PaletteNode HeaderCustom2 => N(); public PaletteNode HeaderDockActive => N(); public PaletteNode HeaderForm => N();
        public PaletteNode HeaderPrimary => N(); public PaletteNode HeaderRow => N(); public PaletteNode HeaderSecondary => N(); public PaletteNode Image => N(); public PaletteNode InputControlCommon => N();
        public PaletteNode InputControlCustom1 => N(); public PaletteNode InputControlRibbon => N(); public PaletteNode InputControlStandalone => N(); public PaletteNode ItemHighlight => N(); public PaletteNode ItemImage => N();
        public PaletteNode ItemTextAlternate => N(); public PaletteNode LongText => N(); public PaletteNode Menu => N(); public PaletteNode OverrideBolded => N(); public PaletteNode OverrideDefault => N();
        public PaletteNode OverrideFocus => N(); public PaletteNode OverrideToday => N(); public PaletteNode PanelClient => N(); public PaletteNode PanelRibbonInactive => N(); public PaletteNode Position => N();
        public PaletteNode RadioButton => N(); public PaletteNode Rafting => N(); public PaletteNode RibbonAppButton => N(); public PaletteNode RibbonAppMenuDocs => N(); public PaletteNode RibbonAppMenuInner => N();
        public PaletteNode RibbonAppMenuOuter => N(); public PaletteNode RibbonGalleryBack => N(); public PaletteNode RibbonGalleryBorder => N(); public PaletteNode RibbonGeneral => N(); public PaletteNode RibbonGroupArea => N();
        public PaletteNode RibbonGroupCollapsedBack => N(); public PaletteNode RibbonGroupCollapsedBorder => N(); public PaletteNode RibbonGroupCollapsedFrameBack => N(); public PaletteNode RibbonGroupCollapsedFrameBorder => N(); public PaletteNode RibbonGroupNormalBorder => N();
        public PaletteNode RibbonGroupNormalTitle => N(); public PaletteNode RibbonQATFullbar => N(); public PaletteNode RibbonQATMinibar => N(); public PaletteNode RibbonQATOverflow => N(); public PaletteNode RibbonTab => N();
        public PaletteNode Separator => N(); public PaletteNode SeparatorCommon => N(); public PaletteNode ShortText => N(); public PaletteNode StateActive => N(); public PaletteNode StateChecked => N(); public PaletteNode StateCheckedNormal => N();
        public PaletteNode StateCheckedPressed => N(); public PaletteNode StateCheckedTracking => N(); public PaletteNode StateCommon => N(); public PaletteNode StateContextCheckedNormal => N(); public PaletteNode StateContextCheckedTracking => N();
        public PaletteNode StateContextNormal => N(); public PaletteNode StateContextTracking => N(); public PaletteNode StateDisabled => N(); public PaletteNode StateHighlight => N(); public PaletteNode StateInactive => N();
        public PaletteNode StateNormal => N(); public PaletteNode StatePressed => N(); public PaletteNode StateSelected => N(); public PaletteNode StateTracking => N(); public PaletteNode StatusStrip => N();
        public PaletteNode TabCommon => N(); public PaletteNode TabCustom2 => N(); public PaletteNode TabCustom3 => N(); public PaletteNode TabStandardProfile => N(); public PaletteNode Tick => N();
        public PaletteNode Track => N();
        public int AdjacentGap { get; set; } public int Rounding { get; set; } public int Width { get; set; }
        public Color BackColor1 { get; set; } public Color BackColor2 { get; set; } public Color BackColor3 { get; set; } public Color BackColor4 { get; set; } public Color BackColor5 { get; set; } public Color ButtonCheckedGradientBegin { get; set; }
        public Color ButtonCheckedGradientEnd { get; set; } public Color ButtonCheckedGradientMiddle { get; set; } public Color ButtonCheckedHighlight { get; set; } public Color ButtonCheckedHighlightBorder { get; set; } public Color ButtonPressedBorder { get; set; } public Color ButtonPressedGradientBegin { get; set; }
        public Color ButtonPressedGradientEnd { get; set; } public Color ButtonPressedGradientMiddle { get; set; } public Color ButtonPressedHighlight { get; set; } public Color ButtonPressedHighlightBorder { get; set; } public Color ButtonSelectedBorder { get; set; } public Color ButtonSelectedGradientBegin { get; set; }
        public Color ButtonSelectedGradientEnd { get; set; } public Color ButtonSelectedGradientMiddle { get; set; } public Color ButtonSelectedHighlight { get; set; } public Color ButtonSelectedHighlightBorder { get; set; } public Color CheckBackground { get; set; } public Color CheckPressedBackground { get; set; }
        public Color CheckSelectedBackground { get; set; } public Color Color1 { get; set; } public Color Color2 { get; set; } public Color Color3 { get; set; } public Color Color4 { get; set; } public Color Color5 { get; set; }
        public Color GripDark { get; set; } public Color GripLight { get; set; } public Color ImageMarginGradientBegin { get; set; } public Color ImageMarginGradientEnd { get; set; } public Color ImageMarginGradientMiddle { get; set; } public Color ImageMarginRevealedGradientBegin { get; set; }
        public Color ImageMarginRevealedGradientEnd { get; set; } public Color ImageMarginRevealedGradientMiddle { get; set; } public Color MenuBorder { get; set; } public Color MenuItemBorder { get; set; } public Color MenuItemPressedGradientBegin { get; set; } public Color MenuItemPressedGradientEnd { get; set; }
        public Color MenuItemPressedGradientMiddle { get; set; } public Color MenuItemSelected { get; set; } public Color MenuItemSelectedGradientBegin { get; set; } public Color MenuItemSelectedGradientEnd { get; set; } public Color MenuItemText { get; set; } public Color MinimizeBarDarkColor { get; set; }
        public Color MinimizeBarLightColor { get; set; } public Color OverflowButtonGradientBegin { get; set; } public Color OverflowButtonGradientEnd { get; set; } public Color OverflowButtonGradientMiddle { get; set; } public Color RaftingContainerGradientBegin { get; set; } public Color RaftingContainerGradientEnd { get; set; }
        public Color StatusStripGradientBegin { get; set; } public Color StatusStripGradientEnd { get; set; } public Color StatusStripText { get; set; } public Color TextColor { get; set; }
        public PaletteBackStyle BackStyle { get; set; }
        public Padding BarPaddingInside { get; set; } public Padding ButtonPadding { get; set; } public Padding Padding { get; set; }
        public Image CheckedDisabled { get; set; } public Image CheckedNormal { get; set; } public Image CheckedPressed { get; set; } public Image CheckedTracking { get; set; } public Image IndeterminateDisabled { get; set; } public Image IndeterminateNormal { get; set; }
        public Image IndeterminatePressed { get; set; } public Image IndeterminateTracking { get; set; } public Image UncheckedDisabled { get; set; } public Image UncheckedNormal { get; set; } public Image UncheckedPressed { get; set; } public Image UncheckedTracking { get; set; }
        public PaletteRectangleAlign ColorAlign { get; set; } public PaletteRectangleAlign ImageAlign { get; set; }
        public float ColorAngle { get; set; }
        public PaletteColorStyle ColorStyle { get; set; }
        public InheritBool Draw { get; set; } public InheritBool MultiLine { get; set; } public InheritBool UseRoundedEdges { get; set; }
        public PaletteDrawBorders DrawBorders { get; set; }
        public Font Font { get; set; }
        public PaletteGraphicsHint GraphicsHint { get; set; }
        public PaletteRelativeAlign ImageH { get; set; } public PaletteRelativeAlign ImageV { get; set; } public PaletteRelativeAlign MultiLineH { get; set; } public PaletteRelativeAlign TextH { get; set; } public PaletteRelativeAlign TextV { get; set; }
        public PaletteImageStyle ImageStyle { get; set; }
        public PaletteTextTrim Trim { get; set; }
    }

    /// <summary>Background of a panel: colours and an image drawn at its alignment.</summary>
    public class PaletteBack
    {
        public Color Color1 { get; set; }
        public Color Color2 { get; set; }
        public Image Image { get; set; }
        public PaletteRectangleAlign ImageAlign { get; set; }
        public PaletteImageStyle ImageStyle { get; set; }
    }

    public class PaletteLayoutEventArgs : EventArgs
    {
    }

    public class KryptonPalette : Component
    {
        public KryptonPalette() { }
        public KryptonPalette(IContainer container) { container?.Add(this); }

        public InheritBool AllowFormChrome { get; set; }
        /// <summary>
        /// BasePaletteMode and AllowFormChrome are only stored. The real palette takes any value
        /// not set on it from the base palette mode (such as Office2010Silver); here such a value
        /// gives the plain system default in Get.
        /// </summary>
        public PaletteMode BasePaletteMode { get; set; }
        public PaletteNode ButtonStyles { get; } = new PaletteNode();
        public PaletteNode CalendarDay { get; } = new PaletteNode();
        public PaletteNode ContextMenu { get; } = new PaletteNode();
        public PaletteNode ControlStyles { get; } = new PaletteNode();
        public PaletteNode FormStyles { get; } = new PaletteNode();
        public PaletteNode GridStyles { get; } = new PaletteNode();
        public PaletteNode HeaderStyles { get; } = new PaletteNode();
        public PaletteNode Images { get; } = new PaletteNode();
        public PaletteNode InputControlStyles { get; } = new PaletteNode();
        public PaletteNode Navigator { get; } = new PaletteNode();
        public PaletteNode PanelStyles { get; } = new PaletteNode();
        public PaletteNode Ribbon { get; } = new PaletteNode();
        public PaletteNode SeparatorStyles { get; } = new PaletteNode();
        public PaletteNode TabStyles { get; } = new PaletteNode();
        public PaletteNode ToolMenuStatus { get; } = new PaletteNode();
        public PaletteNode TrackBar { get; } = new PaletteNode();

        // A style enum value names its node (PaletteBackStyle.PanelClient -> PanelStyles.PanelClient); the state node
        // is looked at first, then StateCommon; what is not set there gives the system default.
        T Get<T>(string style, PaletteState state, Func<PaletteNode, T> get, T dflt)
        {
            string stateName = state == PaletteState.NormalDefaultOverride ? "OverrideDefault" : "State" + state;
            // The groups are searched in this fixed order, and the first group holding a node with
            // the style's name is used. For example, GetBackColor1(PaletteBackStyle.PanelClient,
            // PaletteState.Normal) finds PanelStyles.PanelClient, reads its StateNormal and then
            // its StateCommon. If neither is set, the search moves on to the groups after
            // PanelStyles.
            foreach (PaletteNode group in new[] { ButtonStyles, ControlStyles, FormStyles, GridStyles, HeaderStyles, InputControlStyles, PanelStyles, SeparatorStyles, TabStyles })
            {
                PaletteNode node = group.Find(style);
                if (node == null) continue;
                foreach (PaletteNode s in new[] { node.Find(stateName), node.Find("StateCommon") })
                    if (s != null && !Equals(get(s), default(T))) return get(s);
            }
            return dflt;
        }

        static Color Or(Color a, Color b) => a.IsEmpty ? b : a;

        public Color GetBackColor1(PaletteBackStyle style, PaletteState state) => Get(style.ToString(), state, s => Or(s.Back.Color1, s.Color1), SystemColors.Control);
        public Color GetBackColor2(PaletteBackStyle style, PaletteState state) => Get(style.ToString(), state, s => Or(s.Back.Color2, s.Color2), SystemColors.Control);
        public Color GetBorderColor1(PaletteBorderStyle style, PaletteState state) => Get(style.ToString(), state, s => s.Border.Color1, SystemColors.ControlDark);
        public Color GetContentShortTextColor1(PaletteContentStyle style, PaletteState state) => Get(style.ToString(), state, s => s.Content.ShortText.Color1, SystemColors.ControlText);
        public Color GetContentShortTextColor2(PaletteContentStyle style, PaletteState state) => Get(style.ToString(), state, s => s.Content.ShortText.Color2, SystemColors.ControlText);
        public Font GetContentShortTextFont(PaletteContentStyle style, PaletteState state) => Get(style.ToString(), state, s => s.Content.ShortText.Font, Control.DefaultFont);
    }

    public class KryptonManager : Component
    {
        static KryptonPalette current = new KryptonPalette();

        public KryptonManager() { }
        public KryptonManager(IContainer container) { container?.Add(this); }

        public static KryptonPalette CurrentGlobalPalette => current;
        public KryptonPalette GlobalPalette { get => current; set => current = value ?? new KryptonPalette(); }
        /// <summary>
        /// GlobalPaletteMode and GlobalAllowFormChrome are only stored. In the real toolkit they
        /// change the palette and form chrome of every Krypton control, and here setting them
        /// redraws nothing.
        /// </summary>
        public PaletteModeManager GlobalPaletteMode { get; set; }
        public bool GlobalAllowFormChrome { get; set; }
    }
}
