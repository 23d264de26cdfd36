// Stand-in for the Krypton toolkit (ComponentFactory.Krypton.Toolkit): the input and container controls, each built on
// the Windows Forms control it resembles, with the Values/State/ButtonSpecs members the program sets.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    /// <summary>Text and images of a button, check box or label; Text is the owner's Text.</summary>
    public class ContentValues
    {
        readonly Control owner;
        readonly Action<Image> show;
        Image image;
        string extraText = "";

        internal ContentValues(Control owner, Action<Image> show)
        {
            this.owner = owner;
            this.show = show;
            ImageStates.Changed = () => Show(null);
        }

        public string Text { get => owner.Text; set => owner.Text = value; }
        public string ExtraText { get => extraText; set { extraText = value ?? ""; owner.Invalidate(); } }
        public Image Image { get => image; set { image = value; Show(null); } }
        public ImageStates ImageStates { get; } = new ImageStates();

        /// <summary>Shows the image of a state (pressed, tracking), or the plain one when that state has none.</summary>
        internal void Show(Image state) => show(state ?? image ?? ImageStates.ImageNormal);
    }

    /// <summary>Heading, description and image of a group box or header.</summary>
    public class HeaderValuesBase
    {
        string heading = "", description = "";
        Image image;
        internal Action Changed;

        public string Heading { get => heading; set { heading = value ?? ""; Changed?.Invoke(); } }
        public string Description { get => description; set { description = value ?? ""; Changed?.Invoke(); } }
        public Image Image { get => image; set { image = value; Changed?.Invoke(); } }
    }

    public class KryptonButton : Button
    {
        public KryptonButton() { Values = new ContentValues(this, i => Image = i); TextImageRelation = TextImageRelation.ImageBeforeText; }

        public ContentValues Values { get; }
        public ButtonStyle ButtonStyle { get; set; }
        public PaletteNode StateCommon { get; } = new PaletteNode();

        protected override void OnMouseEnter(EventArgs e) { base.OnMouseEnter(e); Values.Show(Values.ImageStates.ImageTracking); }
        protected override void OnMouseLeave(EventArgs e) { base.OnMouseLeave(e); Values.Show(null); }
        protected override void OnMouseDown(MouseEventArgs e) { base.OnMouseDown(e); Values.Show(Values.ImageStates.ImagePressed); }
        protected override void OnMouseUp(MouseEventArgs e) { base.OnMouseUp(e); Values.Show(null); }
    }

    /// <summary>A button that opens its KryptonContextMenu below itself (with Splitter, only from its arrow part).</summary>
    public class KryptonDropButton : KryptonButton
    {
        public KryptonContextMenu KryptonContextMenu { get; set; }
        public bool Splitter { get; set; }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (KryptonContextMenu != null && (!Splitter || PointToClient(MousePosition).X > Width - 16))
                KryptonContextMenu.Show(this, PointToScreen(new Point(0, Height)));
        }
    }

    public class ColorEventArgs : EventArgs
    {
        public ColorEventArgs(Color color) { Color = color; }

        public Color Color { get; }
    }

    /// <summary>A button that lets the user pick a colour and raises SelectedColorChanged.</summary>
    public class KryptonColorButton : KryptonButton
    {
        public Color SelectedColor { get; set; }

        public event EventHandler<ColorEventArgs> SelectedColorChanged;

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            // This stub opens the standard colour dialog straight away, whereas Krypton's colour
            // button first drops down a palette of theme, standard and recent colours that offers
            // the dialog as one of its entries.
            using (ColorDialog dialog = new ColorDialog { Color = SelectedColor })
                if (dialog.ShowDialog(this) == DialogResult.OK && dialog.Color != SelectedColor)
                {
                    SelectedColor = dialog.Color;
                    SelectedColorChanged?.Invoke(this, new ColorEventArgs(SelectedColor));
                }
        }
    }

    /// <summary>A button that stays pressed while Checked.</summary>
    public class KryptonCheckButton : CheckBox
    {
        public KryptonCheckButton() { Values = new ContentValues(this, i => Image = i); Appearance = Appearance.Button; TextImageRelation = TextImageRelation.ImageBeforeText; }

        public ContentValues Values { get; }
        public ButtonStyle ButtonStyle { get; set; }
        public AutoSizeMode AutoSizeMode { get => GetAutoSizeMode(); set => SetAutoSizeMode(value); }

        protected override void OnMouseEnter(EventArgs e) { base.OnMouseEnter(e); Values.Show(Values.ImageStates.ImageTracking); }
        protected override void OnMouseLeave(EventArgs e) { base.OnMouseLeave(e); Values.Show(null); }
        protected override void OnMouseDown(MouseEventArgs e) { base.OnMouseDown(e); Values.Show(Values.ImageStates.ImagePressed); }
        protected override void OnMouseUp(MouseEventArgs e) { base.OnMouseUp(e); Values.Show(null); }
    }

    public class KryptonCheckBox : CheckBox
    {
        public KryptonCheckBox() { Values = new ContentValues(this, i => Image = i); TextImageRelation = TextImageRelation.ImageBeforeText; }

        public ContentValues Values { get; }
        public LabelStyle LabelStyle { get; set; }
    }

    /// <summary>A label that draws its image, then Text, then ExtraText.</summary>
    public class KryptonLabel : Label
    {
        public KryptonLabel() { Values = new ContentValues(this, i => Invalidate()); TextAlign = ContentAlignment.MiddleLeft; }

        public ContentValues Values { get; }
        public LabelStyle LabelStyle { get; set; }
        public PaletteNode StateCommon { get; } = new PaletteNode();
        public PaletteNode StateNormal { get; } = new PaletteNode();
        public Control Target { get; set; }

        Image Picture => Values.Image ?? Values.ImageStates.ImageNormal;
        string FullText => Values.ExtraText == "" ? Text : Text + " " + Values.ExtraText;

        public override Size GetPreferredSize(Size proposedSize)
        {
            Size text = TextRenderer.MeasureText(FullText, Font);
            int imageWidth = Picture == null ? 0 : Picture.Width + 2;
            return new Size(text.Width + imageWidth + Padding.Horizontal, Math.Max(text.Height, Picture?.Height ?? 0) + Padding.Vertical);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Rectangle r = new Rectangle(Padding.Left, Padding.Top, Width - Padding.Horizontal, Height - Padding.Vertical);
            if (Picture != null)
            {
                e.Graphics.DrawImage(Picture, r.X, r.Y + (r.Height - Picture.Height) / 2, Picture.Width, Picture.Height);
                r.X += Picture.Width + 2;
                r.Width -= Picture.Width + 2;
            }
            int a = (int)TextAlign;
            TextFormatFlags flags = TextFormatFlags.WordBreak
                | ((a & 0x222) != 0 ? TextFormatFlags.HorizontalCenter : (a & 0x444) != 0 ? TextFormatFlags.Right : TextFormatFlags.Left)
                | ((a & 0x070) != 0 ? TextFormatFlags.VerticalCenter : (a & 0x700) != 0 ? TextFormatFlags.Bottom : TextFormatFlags.Top);
            TextRenderer.DrawText(e.Graphics, FullText, Font, r, Enabled ? ForeColor : SystemColors.GrayText, flags);
        }
    }

    public class KryptonLinkLabel : LinkLabel
    {
        public KryptonLinkLabel() { Values = new ContentValues(this, i => Image = i); }

        public ContentValues Values { get; }
        public LabelStyle LabelStyle { get; set; }
        public PaletteNode StateCommon { get; } = new PaletteNode();

        public new event EventHandler LinkClicked;

        protected override void OnLinkClicked(LinkLabelLinkClickedEventArgs e)
        {
            base.OnLinkClicked(e);
            LinkClicked?.Invoke(this, e);
        }
    }

    public class KryptonTextBox : TextBox
    {
        public KryptonTextBox() { ButtonSpecs = new ButtonSpecCollection<ButtonSpecAny>(this); }

        public ButtonSpecCollection<ButtonSpecAny> ButtonSpecs { get; }
        public PaletteNode StateActive { get; } = new PaletteNode();
    }

    public class KryptonRichTextBox : RichTextBox
    {
    }

    public class KryptonComboBox : ComboBox, ISupportInitialize
    {
        public KryptonComboBox() { ButtonSpecs = new ButtonSpecCollection<ButtonSpecAny>(this); }

        public ButtonSpecCollection<ButtonSpecAny> ButtonSpecs { get; }
        public ButtonStyle ItemStyle { get; set; }
        public PaletteNode StateActive { get; } = new PaletteNode();

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public class KryptonNumericUpDown : NumericUpDown
    {
        public KryptonNumericUpDown() { ButtonSpecs = new ButtonSpecCollection<ButtonSpecAny>(this); }

        public ButtonSpecCollection<ButtonSpecAny> ButtonSpecs { get; }
    }

    public class KryptonDateTimePicker : DateTimePicker
    {
        public KryptonDateTimePicker() { ButtonSpecs = new ButtonSpecCollection<ButtonSpecAny>(this); }

        public ButtonSpecCollection<ButtonSpecAny> ButtonSpecs { get; }
        public ButtonStyle UpDownButtonStyle { get; set; }
    }

    public class KryptonListBox : ListBox
    {
        /// <summary>The list itself (its events are the list's events).</summary>
        public ListBox ListBox => this;
    }

    public class KryptonCheckedListBox : CheckedListBox
    {
    }

    public class KryptonTrackBar : TrackBar
    {
        public PaletteBackStyle BackStyle { get; set; }
        public bool DrawBackground { get; set; }
        public PaletteTrackBarSize TrackBarSize { get; set; }
    }

    /// <summary>Grid styles of a KryptonDataGridView.</summary>
    public class DataGridViewStyles
    {
        public DataGridViewStyle Style { get; set; }
        public PaletteBackStyle StyleBackground { get; set; }
        public GridStyle StyleColumn { get; set; }
        public GridStyle StyleDataCells { get; set; }
        public GridStyle StyleRow { get; set; }
    }

    public class KryptonDataGridView : DataGridView
    {
        public DataGridViewStyles GridStyles { get; } = new DataGridViewStyles();
        public PaletteNode StateCommon { get; } = new PaletteNode();

        /// <summary>A database null in an image cell shows no image.</summary>
        protected override void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
        {
            base.OnCellFormatting(e);
            if (e.Value == DBNull.Value && e.ColumnIndex >= 0 && Columns[e.ColumnIndex] is DataGridViewImageColumn)
            {
                e.Value = null;
                e.FormattingApplied = true;
            }
        }
    }

    public class KryptonDataGridViewTextBoxColumn : DataGridViewTextBoxColumn
    {
    }

    public class KryptonDataGridViewButtonColumn : DataGridViewButtonColumn
    {
        public ButtonStyle ButtonStyle { get; set; }
    }

    public class KryptonDataGridViewLinkColumn : DataGridViewLinkColumn
    {
    }

    public class KryptonDataGridViewCheckBoxColumn : DataGridViewCheckBoxColumn
    {
    }

    /// <summary>A panel; StateCommon.Image is drawn on its background.</summary>
    public class KryptonPanel : Panel, ISupportInitialize
    {
        public PaletteBackStyle PanelBackStyle { get; set; }
        public KryptonPalette Palette { get; set; }
        public PaletteMode PaletteMode { get; set; }
        public PaletteBack StateCommon { get; } = new PaletteBack();

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
            Image image = StateCommon.Image;
            if (image == null) return;
            int x = StateCommon.ImageStyle == PaletteImageStyle.CenterLeft ? 0 : (Width - image.Width) / 2;
            e.Graphics.DrawImage(image, x, (Height - image.Height) / 2, image.Width, image.Height);
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>A split container whose two sides are KryptonPanels.</summary>
    public class KryptonSplitContainer : SplitContainer, ISupportInitialize
    {
        public KryptonSplitContainer()
        {
            base.Panel1.Controls.Add(Panel1 = new KryptonPanel { Dock = DockStyle.Fill });
            base.Panel2.Controls.Add(Panel2 = new KryptonPanel { Dock = DockStyle.Fill });
        }

        public new KryptonPanel Panel1 { get; }
        public new KryptonPanel Panel2 { get; }
        public SeparatorStyle SeparatorStyle { get; set; }
    }

    /// <summary>A bordered group; its content goes into Panel.</summary>
    public class KryptonGroup : Panel, ISupportInitialize
    {
        public KryptonGroup() { BorderStyle = BorderStyle.FixedSingle; Controls.Add(Panel = new KryptonPanel { Dock = DockStyle.Fill }); }

        public KryptonPanel Panel { get; }
        public PaletteBackStyle GroupBackStyle { get; set; }
        public PaletteBorderStyle GroupBorderStyle { get; set; }

        /// <summary>With AutoSize: what the panel needs plus the border.</summary>
        public override Size GetPreferredSize(Size proposedSize) => Panel.GetPreferredSize(proposedSize) + (Size - DisplayRectangle.Size);

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    /// <summary>A group box captioned with Values.Heading; its content goes into Panel.</summary>
    public class KryptonGroupBox : GroupBox, ISupportInitialize
    {
        public KryptonGroupBox()
        {
            Values.Changed = () => Text = Values.Heading;
            Controls.Add(Panel = new KryptonPanel { Dock = DockStyle.Fill });
        }

        public KryptonPanel Panel { get; }
        public HeaderValuesBase Values { get; } = new HeaderValuesBase();
        public LabelStyle CaptionStyle { get; set; }
        public PaletteBackStyle GroupBackStyle { get; set; }
        public PaletteBorderStyle GroupBorderStyle { get; set; }
        public PaletteNode StateCommon { get; } = new PaletteNode();

        /// <summary>With AutoSize: what the panel needs plus the caption and border, within MinimumSize and MaximumSize.</summary>
        public override Size GetPreferredSize(Size proposedSize)
        {
            Size size = Panel.GetPreferredSize(proposedSize) + (Size - DisplayRectangle.Size);
            int Clamp(int value, int min, int max) => Math.Max(max == 0 ? value : Math.Min(value, max), min);
            return new Size(Clamp(size.Width, MinimumSize.Width, MaximumSize.Width), Clamp(size.Height, MinimumSize.Height, MaximumSize.Height));
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    /// <summary>A header bar showing Values.Image, Heading and Description.</summary>
    public class KryptonHeader : Label
    {
        public KryptonHeader()
        {
            ImageAlign = ContentAlignment.MiddleLeft;
            TextAlign = ContentAlignment.MiddleLeft;
            BackColor = SystemColors.ControlDark;
            Values.Changed = () =>
            {
                Image = Values.Image;
                Text = Values.Description == "" ? Values.Heading : Values.Heading + "  " + Values.Description;
            };
        }

        public HeaderValuesBase Values { get; } = new HeaderValuesBase();
        public VisualOrientation Orientation { get; set; }
    }

    /// <summary>A line between areas.</summary>
    public class KryptonBorderEdge : Control
    {
        public KryptonBorderEdge() { BackColor = SystemColors.ControlDark; }
    }

    /// <summary>
    /// A panel under a header (image, heading, button specs) and an optional secondary header. An arrow button spec
    /// collapses the group to its header and expands it again.
    /// </summary>
    public class KryptonHeaderGroup : Panel, ISupportInitialize
    {
        readonly Panel header = new Panel { Dock = DockStyle.Top, Height = 26, BackColor = SystemColors.ControlDark };
        readonly PictureBox picture = new PictureBox { Dock = DockStyle.Left, Width = 0, SizeMode = PictureBoxSizeMode.CenterImage };
        readonly Label heading = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleLeft };
        readonly Label secondary = new Label { Dock = DockStyle.Bottom, Height = 22, TextAlign = ContentAlignment.MiddleLeft, BackColor = SystemColors.ControlLight, Visible = false };
        bool collapsed, headerVisibleSecondary = true;
        VisualOrientation position;
        Size expandedSize;

        public KryptonHeaderGroup()
        {
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            header.Controls.Add(heading);
            header.Controls.Add(picture);
            Controls.Add(Panel = new KryptonPanel { Dock = DockStyle.Fill });
            Controls.Add(secondary);
            Controls.Add(header);
            ButtonSpecs = new ButtonSpecCollection<ButtonSpecHeaderGroup>(header);
            // In this stub, a click on any spec other than Close collapses or expands the group,
            // whatever AutoCollapseArrow says, whereas Krypton does this only for an arrow spec
            // with AutoCollapseArrow on.
            ButtonSpecs.SpecAdded += spec => spec.Click += (s, e) => { if (spec.Type != PaletteButtonSpecStyle.Close) Collapsed = !Collapsed; };
            ValuesPrimary.Changed = () =>
            {
                heading.Text = ValuesPrimary.Heading;
                picture.Image = ValuesPrimary.Image;
                picture.Width = ValuesPrimary.Image == null ? 0 : ValuesPrimary.Image.Width + 6;
            };
            ValuesSecondary.Changed = ShowSecondary;
        }

        public KryptonPanel Panel { get; }
        public ButtonSpecCollection<ButtonSpecHeaderGroup> ButtonSpecs { get; }
        public HeaderValuesBase ValuesPrimary { get; } = new HeaderValuesBase();
        public HeaderValuesBase ValuesSecondary { get; } = new HeaderValuesBase();
        public HeaderStyle HeaderStylePrimary { get; set; }
        public bool AutoCollapseArrow { get; set; }

        public bool HeaderVisibleSecondary { get => headerVisibleSecondary; set { headerVisibleSecondary = value; ShowSecondary(); } }

        /// <summary>Left puts the primary header at the left edge, its buttons stacked from the top.</summary>
        public VisualOrientation HeaderPositionPrimary
        {
            get => position;
            set
            {
                position = value;
                header.Dock = value == VisualOrientation.Left ? DockStyle.Left : DockStyle.Top;
                header.Width = 28;
                heading.Visible = value != VisualOrientation.Left;
                foreach (Control c in header.Controls)
                    if (c is Button) c.Dock = value == VisualOrientation.Left ? DockStyle.Top : DockStyle.Right;
            }
        }

        public bool Collapsed
        {
            get => collapsed;
            set
            {
                if (collapsed == value) return;
                collapsed = value;
                if (value) expandedSize = Size;
                Panel.Visible = !value;
                ShowSecondary();
                if (!AutoSize && value) Size = header.Dock == DockStyle.Left ? new Size(header.Width, Height) : new Size(Width, header.Height);
                else if (!AutoSize) Size = expandedSize;
            }
        }

        bool SecondaryShown => headerVisibleSecondary && !collapsed && ValuesSecondary.Heading != "";

        void ShowSecondary() { secondary.Text = ValuesSecondary.Heading; secondary.Visible = SecondaryShown; }

        /// <summary>With AutoSize: the headers plus what the panel needs (only the headers when collapsed).</summary>
        public override Size GetPreferredSize(Size proposedSize)
        {
            Size inner = collapsed ? Size.Empty : Panel.GetPreferredSize(proposedSize);
            int bars = SecondaryShown ? secondary.Height : 0;
            return header.Dock == DockStyle.Left
                ? new Size(header.Width + inner.Width, inner.Height + bars)
                : new Size(inner.Width, header.Height + bars + inner.Height);
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public class KryptonBreadCrumbItem
    {
        public KryptonBreadCrumbItem() { Items = new KryptonBreadCrumbItems(this); }

        public string ShortText { get; set; } = "";
        public Image Image { get; set; }
        public object Tag { get; set; }
        public KryptonBreadCrumbItem Parent { get; internal set; }
        public KryptonBreadCrumbItems Items { get; }
    }

    public class KryptonBreadCrumbItems : Collection<KryptonBreadCrumbItem>
    {
        readonly KryptonBreadCrumbItem owner;

        internal KryptonBreadCrumbItems(KryptonBreadCrumbItem owner) { this.owner = owner; }

        protected override void InsertItem(int index, KryptonBreadCrumbItem item) { item.Parent = owner; base.InsertItem(index, item); }
    }

    /// <summary>Shows the path from RootItem to SelectedItem as buttons; clicking one selects that item.</summary>
    public class KryptonBreadCrumb : FlowLayoutPanel, ISupportInitialize
    {
        KryptonBreadCrumbItem selected;

        public KryptonBreadCrumbItem RootItem { get; } = new KryptonBreadCrumbItem();
        public PaletteBackStyle ControlBackStyle { get; set; }
        public ButtonStyle CrumbButtonStyle { get; set; }
        /// <summary>
        /// This stub only stores the value and shows no drop-downs of child items, whereas Krypton
        /// adds drop-down arrows to the crumbs when it is on.
        /// </summary>
        public bool DropDownNavigation { get; set; }

        public event EventHandler SelectedItemChanged;

        public KryptonBreadCrumbItem SelectedItem
        {
            get => selected;
            set
            {
                bool changed = selected != value;
                selected = value;
                SuspendLayout();
                Controls.Clear();
                for (KryptonBreadCrumbItem item = value; item != null; item = item.Parent)
                {
                    KryptonBreadCrumbItem crumb = item;
                    Button button = new Button { Text = crumb.ShortText + (crumb == value ? "" : "  \u203A"), Image = crumb.Image, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, FlatStyle = FlatStyle.Flat, TextImageRelation = TextImageRelation.ImageBeforeText };
                    button.Click += (s, e) => SelectedItem = crumb;
                    Controls.Add(button);
                    Controls.SetChildIndex(button, 0);
                }
                ResumeLayout();
                if (changed) SelectedItemChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }
}
