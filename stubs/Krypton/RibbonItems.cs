// Stand-in for the Krypton toolkit (ComponentFactory.Krypton.Ribbon): tabs, groups, containers and group items.
// Each item keeps the Windows Forms control that shows it; the ribbon lays these controls out per tab.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace ComponentFactory.Krypton.Ribbon
{
    /// <summary>
    /// Imitates the Krypton ribbon's tabs, groups, containers and group items with ordinary Windows
    /// Forms controls. Each part records its owner in Parent when it is added to a
    /// RibbonCollection. RibbonOf climbs Parent links to find the KryptonRibbon, which is then
    /// asked to rebuild whenever a collection or a Visible flag changes. Other property changes
    /// raise PropertyChanged and refresh only the item's own control. On each layout, groups and
    /// containers create new RibbonPanel layout panels tagged KryptonRibbon.Temp. Button, label and
    /// input items create their control once, on first use, and reuse it on every later layout.
    /// </summary>
    public enum GroupButtonType { Push, Check, Split }
    public enum GroupItemSize { Small, Medium, Large }
    public enum QATLocation { Above, Below, Hidden }

    /// <summary>Parts of a ribbon part; a change lays the ribbon out again.</summary>
    public class RibbonCollection<T> : Collection<T> where T : RibbonNode
    {
        readonly object owner;
        internal RibbonCollection(object owner) { this.owner = owner; }
        public void AddRange(T[] items) { foreach (T item in items) Add(item); }
        protected override void InsertItem(int index, T item) { item.Parent = owner; base.InsertItem(index, item); Changed(); }
        protected override void SetItem(int index, T item) { item.Parent = owner; base.SetItem(index, item); Changed(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); Changed(); }
        protected override void ClearItems() { base.ClearItems(); Changed(); }
        void Changed() { RibbonNode.RibbonOf(owner)?.RequestRebuild(); }
    }

    /// <summary>Common base of tabs, groups and items.</summary>
    public abstract class RibbonNode : Component, INotifyPropertyChanged
    {
        bool visible = true;
        internal object Parent;
        public object Tag { get; set; }
        /// <summary>
        /// KeyTip is only stored here. Krypton shows it as a key tip over the part when Alt is
        /// pressed.
        /// </summary>
        public string KeyTip { get; set; }
        public bool Visible { get { return visible; } set { Set(ref visible, value, "Visible"); } }
        public event PropertyChangedEventHandler PropertyChanged;

        internal static KryptonRibbon RibbonOf(object owner)
        {
            while (owner is RibbonNode) owner = ((RibbonNode)owner).Parent;
            return owner as KryptonRibbon;
        }

        protected void Set<T>(ref T field, T value, string name)
        {
            if (Equals(field, value)) return;
            field = value;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
            if (name == "Visible") RibbonOf(this)?.RequestRebuild();
            else UpdateView();
        }

        /// <summary>Copies the properties to the control that shows the part (if any).</summary>
        internal virtual void UpdateView() { RibbonOf(this)?.RequestRebuild(); }
    }

    public class KryptonRibbonTab : RibbonNode
    {
        string text;
        public KryptonRibbonTab() { Groups = new RibbonCollection<KryptonRibbonGroup>(this); }
        public RibbonCollection<KryptonRibbonGroup> Groups { get; }
        public string Text { get { return text; } set { Set(ref text, value, "Text"); } }
    }

    public class KryptonRibbonGroup : RibbonNode
    {
        string textLine1;
        bool dialogBoxLauncher = true;
        public KryptonRibbonGroup() { Items = new RibbonCollection<KryptonRibbonGroupContainer>(this); AllowCollapsed = true; }
        public RibbonCollection<KryptonRibbonGroupContainer> Items { get; }
        public string TextLine1 { get { return textLine1; } set { Set(ref textLine1, value, "TextLine1"); } }
        public bool DialogBoxLauncher { get { return dialogBoxLauncher; } set { Set(ref dialogBoxLauncher, value, "DialogBoxLauncher"); } }
        /// <summary>
        /// AllowCollapsed is stored but never read, because groups here always lay out in full. In
        /// Krypton it lets a group shrink to a single button when the ribbon is too narrow.
        /// </summary>
        public bool AllowCollapsed { get; set; }
        /// <summary>Image shown when the group is collapsed; the stand-in never collapses groups.</summary>
        public Image Image { get; set; }
        public event EventHandler DialogBoxLauncherClick;

        internal Control CreateView(bool compact)
        {
            var box = new RibbonPanel { FlowDirection = FlowDirection.TopDown, BorderStyle = BorderStyle.FixedSingle, Margin = new Padding(1, 2, 1, 2) };
            var row = new RibbonPanel { Margin = Padding.Empty };
            foreach (KryptonRibbonGroupContainer container in Items)
                if (container.Visible) row.Controls.Add(container.CreateView(compact));
            row.MinimumSize = new Size(0, KryptonRibbon.ContentHeight);
            var title = new RibbonPanel { Margin = Padding.Empty, Anchor = AnchorStyles.None };
            title.Controls.Add(new Label { Tag = KryptonRibbon.Temp, Text = TextLine1, AutoSize = true, ForeColor = SystemColors.GrayText, Margin = new Padding(3, 2, 3, 0) });
            if (DialogBoxLauncher)
            {
                var launcher = new Button { Tag = KryptonRibbon.Temp, Text = "\u2198", FlatStyle = FlatStyle.Flat, Size = new Size(18, 16), Margin = Padding.Empty };
                launcher.FlatAppearance.BorderSize = 0;
                launcher.Click += (s, e) => DialogBoxLauncherClick?.Invoke(this, EventArgs.Empty);
                title.Controls.Add(launcher);
            }
            box.Controls.Add(row);
            box.Controls.Add(title);
            return box;
        }
    }

    /// <summary>Base of everything placed in a group or container.</summary>
    public abstract class KryptonRibbonGroupItem : RibbonNode
    {
        bool enabled = true;
        public bool Enabled { get { return enabled; } set { Set(ref enabled, value, "Enabled"); } }
        /// <summary>The control for the item at the given size (created once, reused on every layout).</summary>
        internal abstract Control GetView(GroupItemSize size);
        internal override void UpdateView() { }
    }

    /// <summary>Item whose control lives as long as the item (buttons, input boxes, galleries).</summary>
    public abstract class RibbonControlItem<TControl> : KryptonRibbonGroupItem where TControl : Control, new()
    {
        TControl control;
        internal TControl View { get { if (control == null) { control = new TControl(); Init(control); UpdateView(); } return control; } }
        internal virtual void Init(TControl c) { }
        internal override Control GetView(GroupItemSize size) { var v = View; Layout(v, size); UpdateView(); return v; }
        internal virtual void Layout(TControl c, GroupItemSize size) { }
        internal override void UpdateView() { if (control != null) { control.Enabled = Enabled; Update(control); } }
        internal virtual void Update(TControl c) { }
        protected override void Dispose(bool disposing) { if (disposing && control != null) control.Dispose(); base.Dispose(disposing); }
    }

    public abstract class KryptonRibbonGroupContainer : KryptonRibbonGroupItem
    {
        internal override Control GetView(GroupItemSize size) { return CreateView(size == GroupItemSize.Medium); }
        internal abstract Control CreateView(bool compact);
    }

    /// <summary>Up to three items: large side by side, or medium one under another.</summary>
    public class KryptonRibbonGroupTriple : KryptonRibbonGroupContainer
    {
        public KryptonRibbonGroupTriple() { Items = new RibbonCollection<KryptonRibbonGroupItem>(this); MaximumSize = GroupItemSize.Large; MinimumSize = GroupItemSize.Small; }
        public RibbonCollection<KryptonRibbonGroupItem> Items { get; }
        public GroupItemSize MaximumSize { get; set; }
        public GroupItemSize MinimumSize { get; set; }
        internal override Control CreateView(bool compact)
        {
            var size = MaximumSize == GroupItemSize.Large && !(compact && MinimumSize != GroupItemSize.Large) ? GroupItemSize.Large : GroupItemSize.Medium;
            var panel = new RibbonPanel { FlowDirection = size == GroupItemSize.Large ? FlowDirection.LeftToRight : FlowDirection.TopDown };
            foreach (KryptonRibbonGroupItem item in Items)
                if (item.Visible) panel.Controls.Add(item.GetView(size));
            return panel;
        }
    }

    /// <summary>Items in lines of up to three, column after column.</summary>
    public class KryptonRibbonGroupLines : KryptonRibbonGroupContainer
    {
        public KryptonRibbonGroupLines() { Items = new RibbonCollection<KryptonRibbonGroupItem>(this); }
        public RibbonCollection<KryptonRibbonGroupItem> Items { get; }
        public GroupItemSize MinimumSize { get; set; }
        internal override Control CreateView(bool compact)
        {
            var panel = new RibbonPanel();
            RibbonPanel column = null;
            foreach (KryptonRibbonGroupItem item in Items)
            {
                if (!item.Visible) continue;
                if (column == null || column.Controls.Count == 3)
                    panel.Controls.Add(column = new RibbonPanel { FlowDirection = FlowDirection.TopDown });
                column.Controls.Add(item.GetView(GroupItemSize.Medium));
            }
            return panel;
        }
    }

    public class KryptonRibbonGroupSeparator : KryptonRibbonGroupContainer
    {
        internal override Control CreateView(bool compact)
        {
            return new Label { Tag = KryptonRibbon.Temp, BorderStyle = BorderStyle.Fixed3D, Size = new Size(2, KryptonRibbon.ContentHeight - 6), Margin = new Padding(3, 2, 3, 2) };
        }
    }

    /// <summary>Small buttons side by side.</summary>
    public class KryptonRibbonGroupCluster : KryptonRibbonGroupContainer
    {
        public KryptonRibbonGroupCluster() { Items = new RibbonCollection<KryptonRibbonGroupItem>(this); }
        public RibbonCollection<KryptonRibbonGroupItem> Items { get; }
        internal override Control CreateView(bool compact)
        {
            var panel = new RibbonPanel { BorderStyle = BorderStyle.FixedSingle, Margin = new Padding(2) };
            foreach (KryptonRibbonGroupItem item in Items)
                if (item.Visible) panel.Controls.Add(item.GetView(GroupItemSize.Small));
            return panel;
        }
    }

    /// <summary>A push, check or split button.</summary>
    public class KryptonRibbonGroupButton : RibbonControlItem<RibbonButtonView>
    {
        string textLine1, textLine2;
        Image imageLarge, imageSmall, fitLarge, fitSmall;
        bool isChecked;
        GroupButtonType buttonType;
        public string TextLine1 { get { return textLine1; } set { Set(ref textLine1, value, "TextLine1"); } }
        public string TextLine2 { get { return textLine2; } set { Set(ref textLine2, value, "TextLine2"); } }
        public Image ImageLarge { get { return imageLarge; } set { fitLarge = fitSmall = null; Set(ref imageLarge, value, "ImageLarge"); } }
        public Image ImageSmall { get { return imageSmall; } set { fitLarge = fitSmall = null; Set(ref imageSmall, value, "ImageSmall"); } }
        public bool Checked { get { return isChecked; } set { Set(ref isChecked, value, "Checked"); } }
        public GroupButtonType ButtonType { get { return buttonType; } set { Set(ref buttonType, value, "ButtonType"); } }
        public KryptonContextMenu KryptonContextMenu { get; set; }
        public ContextMenuStrip ContextMenuStrip { get; set; }
        /// <summary>Keys that click the button while the focus is in its window.</summary>
        public Keys ShortcutKeys { get; set; }
        public event EventHandler Click;

        /// <summary>A check button changes state first, then Click is raised.</summary>
        public void PerformClick()
        {
            if (!Enabled) return;
            if (ButtonType == GroupButtonType.Check) Checked = !Checked;
            Click?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Opens the menu (arrow of a split button, or right click).</summary>
        internal void OpenMenu(Control at)
        {
            if (KryptonContextMenu != null) KryptonContextMenu.Show(this);
            else ContextMenuStrip?.Show(at, new Point(0, at.Height));
        }

        internal override void Init(RibbonButtonView v)
        {
            v.Main.Click += (s, e) => PerformClick();
            v.Main.MouseUp += (s, e) => { if (e.Button == MouseButtons.Right) OpenMenu(v); };
            v.Arrow.Click += (s, e) => OpenMenu(v);
        }
        internal override void Layout(RibbonButtonView v, GroupItemSize size) { v.Size_ = size; }
        internal override void Update(RibbonButtonView v)
        {
            string text = ((TextLine1 ?? "") + (string.IsNullOrEmpty(TextLine2) ? "" : (v.Size_ == GroupItemSize.Large ? "\n" : " ") + TextLine2));
            Image image = v.Size_ == GroupItemSize.Large ? fitLarge ?? (fitLarge = RibbonButtonView.Fit(ImageLarge ?? ImageSmall, 32))
                : fitSmall ?? (fitSmall = RibbonButtonView.Fit(ImageSmall ?? ImageLarge, 16));
            v.Show(text, image, Checked, ButtonType == GroupButtonType.Split);
        }
    }

    public class KryptonRibbonGroupClusterButton : KryptonRibbonGroupButton { }

    public class KryptonRibbonGroupClusterColorButton : KryptonRibbonGroupClusterButton
    {
        /// <summary>
        /// RecentColors is only stored, and this button acts as a plain cluster button with no
        /// colour drop-down. Krypton's colour button opens a colour chooser.
        /// </summary>
        public Color[] RecentColors { get; set; }
    }

    public class KryptonRibbonGroupLabel : RibbonControlItem<Label>
    {
        string textLine1, textLine2;
        public string TextLine1 { get { return textLine1; } set { Set(ref textLine1, value, "TextLine1"); } }
        public string TextLine2 { get { return textLine2; } set { Set(ref textLine2, value, "TextLine2"); } }
        internal override void Init(Label c) { c.AutoSize = true; c.Margin = new Padding(3, 4, 3, 3); }
        internal override void Update(Label c) { c.Text = (TextLine1 + " " + TextLine2).Trim(); }
    }

    public class KryptonRibbonGroupTextBox : RibbonControlItem<KryptonTextBox>
    {
        public string Text { get { return View.Text; } set { View.Text = value; } }
        public bool WordWrap { get { return View.WordWrap; } set { View.WordWrap = value; } }
        public Size MinimumSize { get { return View.MinimumSize; } set { View.MinimumSize = value; } }
        public ButtonSpecCollection<ButtonSpecAny> ButtonSpecs { get { return View.ButtonSpecs; } }
        public event KeyEventHandler KeyUp { add { View.KeyUp += value; } remove { View.KeyUp -= value; } }
        internal override void Init(KryptonTextBox c) { c.Width = 120; }
    }

    public class KryptonRibbonGroupMaskedTextBox : RibbonControlItem<MaskedTextBox>
    {
        public string Text { get { return View.Text; } set { View.Text = value; } }
        public string Mask { get { return View.Mask; } set { View.Mask = value; } }
        public char PromptChar { get { return View.PromptChar; } set { View.PromptChar = value; } }
        public bool BeepOnError { get { return View.BeepOnError; } set { View.BeepOnError = value; } }
        public bool RejectInputOnFirstFailure { get { return View.RejectInputOnFirstFailure; } set { View.RejectInputOnFirstFailure = value; } }
        public bool ResetOnPrompt { get { return View.ResetOnPrompt; } set { View.ResetOnPrompt = value; } }
        public bool ResetOnSpace { get { return View.ResetOnSpace; } set { View.ResetOnSpace = value; } }
        public MaskFormat CutCopyMaskFormat { get { return View.CutCopyMaskFormat; } set { View.CutCopyMaskFormat = value; } }
        public MaskFormat TextMaskFormat { get { return View.TextMaskFormat; } set { View.TextMaskFormat = value; } }
        public Size MinimumSize { get { return View.MinimumSize; } set { View.MinimumSize = value; } }
        internal override void Init(MaskedTextBox c) { c.Width = 120; }
    }

    public class KryptonRibbonGroupDateTimePicker : RibbonControlItem<KryptonDateTimePicker>
    {
        public KryptonDateTimePicker DateTimePicker { get { return View; } }
        public DateTime Value { get { return View.Value; } set { View.Value = value; } }
        public bool Checked { get { return View.Checked; } set { View.Checked = value; } }
        public bool ShowCheckBox { get { return View.ShowCheckBox; } set { View.ShowCheckBox = value; } }
        public DateTimePickerFormat Format { get { return View.Format; } set { View.Format = value; } }
        public ButtonSpecCollection<ButtonSpecAny> ButtonSpecs { get { return View.ButtonSpecs; } }
        internal override void Init(KryptonDateTimePicker c) { c.Width = 120; }
    }

    public class KryptonRibbonGroupComboBox : RibbonControlItem<ComboBox>
    {
        public ComboBox.ObjectCollection Items { get { return View.Items; } }
        public string Text { get { return View.Text; } set { View.Text = value; } }
        public int SelectedIndex { get { return View.SelectedIndex; } set { View.SelectedIndex = value; } }
        public object SelectedItem { get { return View.SelectedItem; } set { View.SelectedItem = value; } }
        public ComboBoxStyle DropDownStyle { get { return View.DropDownStyle; } set { View.DropDownStyle = value; } }
        public int DropDownWidth { get { return View.DropDownWidth; } set { View.DropDownWidth = value; } }
        public bool FormattingEnabled { get { return View.FormattingEnabled; } set { View.FormattingEnabled = value; } }
        public int ItemHeight { get { return View.ItemHeight; } set { View.ItemHeight = value; } }
        public event EventHandler SelectedIndexChanged { add { View.SelectedIndexChanged += value; } remove { View.SelectedIndexChanged -= value; } }
        internal override void Init(ComboBox c) { c.Width = 90; }
    }

    /// <summary>Places a control of the form in the group.</summary>
    public class KryptonRibbonGroupCustomControl : KryptonRibbonGroupItem
    {
        Control custom;
        public Control CustomControl { get { return custom; } set { custom = value; RibbonOf(this)?.RequestRebuild(); } }
        internal override Control GetView(GroupItemSize size) { return custom ?? new Label { Tag = KryptonRibbon.Temp, Size = Size.Empty }; }
        internal override void UpdateView() { if (custom != null) custom.Enabled = Enabled; }
    }

    public class KryptonRibbonGroupGallery : KryptonRibbonGroupContainer
    {
        public KryptonRibbonGroupGallery() { Gallery = new KryptonGallery { Height = KryptonRibbon.ContentHeight - 4, Width = 220 }; Gallery.SelectedIndexChanged += (s, e) => SelectedIndexChanged?.Invoke(this, e); }
        public KryptonGallery Gallery { get; }
        public ImageList ImageList
        {
            get { return Gallery.ImageList; }
            set { if (Gallery.ImageList == value) return; Gallery.ImageList = value; ImageListChanged?.Invoke(this, EventArgs.Empty); }
        }
        /// <summary>
        /// LargeItemCount and MediumItemCount are never read: CreateView always returns the same
        /// gallery, 220 pixels wide. In Krypton they set how many items the gallery shows at each
        /// group size.
        /// </summary>
        public int LargeItemCount { get; set; }
        public int MediumItemCount { get; set; }
        public int SelectedIndex { get { return Gallery.SelectedIndex; } set { Gallery.SelectedIndex = value; } }
        public event EventHandler ImageListChanged;
        public event EventHandler SelectedIndexChanged;
        internal override Control CreateView(bool compact) { return Gallery; }
        protected override void Dispose(bool disposing) { if (disposing) Gallery.Dispose(); base.Dispose(disposing); }
    }

    /// <summary>Shows the images of an image list as buttons; a click selects one.</summary>
    public class KryptonGallery : FlowLayoutPanel
    {
        ImageList imageList;
        int selectedIndex = -1;
        public KryptonGallery() { AutoScroll = true; BorderStyle = BorderStyle.FixedSingle; }
        public bool AlwaysActive { get; set; }
        public event EventHandler SelectedIndexChanged;

        public ImageList ImageList
        {
            get { return imageList; }
            set
            {
                imageList = value;
                for (int i = Controls.Count - 1; i >= 0; i--) Controls[i].Dispose();
                for (int i = 0; value != null && i < value.Images.Count; i++)
                {
                    int index = i;
                    var button = new Button { Image = value.Images[i], Size = value.ImageSize + new Size(8, 8), FlatStyle = FlatStyle.Flat, Margin = new Padding(1) };
                    button.Click += (s, e) => SelectedIndex = index;
                    Controls.Add(button);
                }
                Mark();
            }
        }

        public int SelectedIndex
        {
            get { return selectedIndex; }
            set { if (selectedIndex == value) return; selectedIndex = value; Mark(); SelectedIndexChanged?.Invoke(this, EventArgs.Empty); }
        }

        void Mark()
        {
            for (int i = 0; i < Controls.Count; i++) Controls[i].BackColor = i == selectedIndex ? Color.FromArgb(255, 214, 150) : SystemColors.Window;
        }
    }

    /// <summary>A recent document of the application menu.</summary>
    public class KryptonRibbonRecentDoc : Component
    {
        public string Text { get; set; }
        public object Tag { get; set; }
        public event EventHandler Click;
        public void PerformClick() { Click?.Invoke(this, EventArgs.Empty); }
    }

    /// <summary>Layout panel made per layout; the item controls in it are kept, the panel is disposed.</summary>
    internal class RibbonPanel : FlowLayoutPanel
    {
        public RibbonPanel() { Tag = KryptonRibbon.Temp; AutoSize = true; AutoSizeMode = AutoSizeMode.GrowAndShrink; WrapContents = false; Margin = new Padding(1); Padding = Padding.Empty; }
    }

    /// <summary>The face of a ribbon button: the button and, for a split button, the arrow that opens its menu.</summary>
    public class RibbonButtonView : FlowLayoutPanel
    {
        internal readonly Button Main = NewButton(), Arrow = NewButton();
        internal GroupItemSize Size_ = GroupItemSize.Large;
        static readonly Color CheckedColor = Color.FromArgb(255, 214, 150);

        public RibbonButtonView()
        {
            AutoSize = true; AutoSizeMode = AutoSizeMode.GrowAndShrink; WrapContents = false; Margin = new Padding(1); Padding = Padding.Empty;
            Arrow.Text = "\u25BE";
            Controls.Add(Main);
            Controls.Add(Arrow);
        }

        static Button NewButton()
        {
            var b = new Button { FlatStyle = FlatStyle.Flat, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, Margin = Padding.Empty, UseVisualStyleBackColor = false };
            b.FlatAppearance.BorderSize = 0;
            b.FlatAppearance.MouseOverBackColor = Color.Transparent;
            return b;
        }

        internal static Image Fit(Image image, int size)
        {
            if (image == null || (image.Width <= size && image.Height <= size)) return image;
            return new Bitmap(image, size, size);
        }

        internal void Show(string text, Image image, bool isChecked, bool split)
        {
            bool large = Size_ == GroupItemSize.Large;
            FlowDirection = large ? FlowDirection.TopDown : FlowDirection.LeftToRight;
            Main.Text = Size_ == GroupItemSize.Small ? "" : text;
            Main.Image = image;
            Main.TextImageRelation = large ? TextImageRelation.ImageAboveText : TextImageRelation.ImageBeforeText;
            Main.MinimumSize = large ? new Size(40, KryptonRibbon.ContentHeight - (split ? 22 : 6)) : new Size(22, 22);
            // No hover colour: Mono may keep a moved button in its hover state, which would look like a check.
            Main.BackColor = Main.FlatAppearance.MouseOverBackColor = isChecked ? CheckedColor : Color.Transparent;
            Main.FlatAppearance.BorderSize = isChecked ? 1 : 0;
            Arrow.Visible = split;
            Arrow.MinimumSize = large ? new Size(Main.PreferredSize.Width, 16) : new Size(14, 22);
        }
    }
}
