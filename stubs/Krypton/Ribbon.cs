// Stand-in for the Krypton toolkit (ComponentFactory.Krypton.Ribbon): the ribbon control. A strip with the application
// button, the tab headers and the button specs; under it the groups of the selected tab, laid out again on every change.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace ComponentFactory.Krypton.Ribbon
{
    /// <summary>
    /// Imitates the Krypton ribbon with plain WinForms controls: a fixed-height strip of flat
    /// buttons for the application button, the tab headers and a minimize toggle, with a panel
    /// under it holding views of the selected tab's groups. Every property change asks for a
    /// rebuild that runs once, later, on the message loop and recreates these controls. If the
    /// groups do not fit, they are all made again in compact form, whereas Krypton shrinks groups
    /// step by step.
    /// </summary>
    public class KryptonRibbon : Control, ISupportInitialize, IMessageFilter
    {
        internal const int ContentHeight = 70;
        const int StripHeight = 28, BodyHeight = ContentHeight + 36;
        /// <summary>Tag of the controls made per layout (disposed on the next layout).</summary>
        internal static readonly object Temp = new object();

        readonly FlowLayoutPanel strip = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = false, Padding = new Padding(2, 2, 0, 0) };
        readonly FlowLayoutPanel right = new FlowLayoutPanel { Dock = DockStyle.Right, WrapContents = false, AutoSize = true, Padding = new Padding(0, 2, 2, 0) };
        readonly FlowLayoutPanel body = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = false, BackColor = Color.FromArgb(250, 250, 250) };
        readonly Button appButton = new Button { FlatStyle = FlatStyle.Flat, AutoSize = true, Margin = new Padding(0, 0, 6, 0), ForeColor = Color.White, TextImageRelation = TextImageRelation.ImageBeforeText };
        KryptonRibbonTab selectedTab;
        KryptonContextMenu appMenu;
        Image appImage;
        bool initializing, pending, minimizedMode, showMinimizeButton = true;

        public KryptonRibbon()
        {
            RibbonTabs = new RibbonCollection<KryptonRibbonTab>(this);
            RibbonAppButton = new RibbonAppButton(this);
            AllowMinimizedChange = true;
            Dock = DockStyle.Top;
            BackColor = Color.FromArgb(235, 238, 242);
            appButton.FlatAppearance.BorderSize = 0;
            appButton.Click += (s, e) => ShowAppMenu();
            var top = new Panel { Dock = DockStyle.Top, Height = StripHeight };
            top.Controls.Add(strip);
            top.Controls.Add(right);
            ButtonSpecs = new ButtonSpecCollection<ButtonSpecAny>(top);
            Controls.Add(body);
            Controls.Add(top);
        }

        public RibbonCollection<KryptonRibbonTab> RibbonTabs { get; }
        public RibbonAppButton RibbonAppButton { get; }
        public RibbonShortcuts RibbonShortcuts { get; } = new RibbonShortcuts();
        public RibbonStyles RibbonStyles { get; } = new RibbonStyles();
        /// <summary>Buttons shown at the right end of the tab strip.</summary>
        public ButtonSpecCollection<ButtonSpecAny> ButtonSpecs { get; }
        /// <summary>
        /// AllowFormIntegrate, QATLocation and QATUserChange are only stored. This stub draws no
        /// quick access toolbar and never merges into the form's caption, unlike Krypton, which can
        /// do both.
        /// </summary>
        public bool AllowFormIntegrate { get; set; }
        public bool AllowMinimizedChange { get; set; }
        public bool InDesignHelperMode { get; set; }
        public QATLocation QATLocation { get; set; }
        public bool QATUserChange { get; set; }
        /// <summary>Name of the selected context; the stand-in shows no context tabs.</summary>
        public string SelectedContext { get; set; }
        public bool ShowMinimizeButton { get { return showMinimizeButton; } set { showMinimizeButton = value; RequestRebuild(); } }

        /// <summary>A minimized ribbon shows only its strip.</summary>
        public bool MinimizedMode
        {
            get { return minimizedMode; }
            // In this stub a minimized ribbon keeps only its strip, and clicking a tab header
            // selects the tab without showing its groups; Krypton instead pops the groups up over
            // the form. Setting Height to 0 only forces SetBoundsCore to pick the strip height.
            set { if (minimizedMode == value) return; minimizedMode = value; Height = 0; RequestRebuild(); }
        }

        public KryptonRibbonTab SelectedTab
        {
            get { return selectedTab; }
            set { if (selectedTab == value) return; selectedTab = value; RequestRebuild(); SelectedTabChanged?.Invoke(this, EventArgs.Empty); }
        }

        public event EventHandler SelectedTabChanged;
        /// <summary>Raised before the application menu opens; Cancel keeps it closed.</summary>
        public event CancelEventHandler AppButtonMenuOpening;

        public void BeginInit() { initializing = true; }
        public void EndInit() { initializing = false; RequestRebuild(); }

        protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
        {
            base.SetBoundsCore(x, y, width, minimizedMode ? StripHeight : StripHeight + BodyHeight, specified);
        }

        internal void RequestRebuild()
        {
            if (initializing || pending) return;
            pending = true;
            if (IsHandleCreated) BeginInvoke((MethodInvoker)Rebuild);
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            Application.AddMessageFilter(this);
            pending = false;
            Rebuild();
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            Application.RemoveMessageFilter(this);
            base.OnHandleDestroyed(e);
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            if (IsHandleCreated) RequestRebuild();
        }

        /// <summary>Throws away the layout panels and puts the item controls in new ones.</summary>
        void Rebuild()
        {
            pending = false;
            if (IsDisposed || Disposing) return;
            SuspendLayout();
            Clear(strip); Clear(right); Clear(body);

            if (RibbonAppButton.AppButtonVisible)
            {
                appButton.Text = RibbonAppButton.AppButtonText;
                if (appImage != RibbonAppButton.AppButtonImage) appButton.Image = RibbonButtonView.Fit(appImage = RibbonAppButton.AppButtonImage, 20);
                // The dark base colour, or RoyalBlue when it is empty, becomes a flat back colour
                // and AppButtonBaseColorLight is ignored, where Krypton blends the two.
                appButton.BackColor = RibbonAppButton.AppButtonBaseColorDark.IsEmpty ? Color.RoyalBlue : RibbonAppButton.AppButtonBaseColorDark;
                strip.Controls.Add(appButton);
            }
            if (selectedTab == null || !selectedTab.Visible || !RibbonTabs.Contains(selectedTab))
            {
                KryptonRibbonTab first = null;
                foreach (KryptonRibbonTab tab in RibbonTabs) if (tab.Visible) { first = tab; break; }
                if (first != null) { selectedTab = first; SelectedTabChanged?.Invoke(this, EventArgs.Empty); }
            }
            foreach (KryptonRibbonTab tab in RibbonTabs)
            {
                if (!tab.Visible) continue;
                KryptonRibbonTab t = tab;
                bool selected = tab == selectedTab && !minimizedMode;
                var header = new Button { Tag = Temp, Text = tab.Text, FlatStyle = FlatStyle.Flat, AutoSize = true, Margin = new Padding(0, 0, 2, 0), BackColor = selected ? body.BackColor : BackColor };
                header.FlatAppearance.BorderSize = selected ? 1 : 0;
                header.Click += (s, e) => SelectedTab = t;
                strip.Controls.Add(header);
            }
            if (ShowMinimizeButton && AllowMinimizedChange)
            {
                var minimize = new Button { Tag = Temp, Text = minimizedMode ? "\u25BE" : "\u25B4", FlatStyle = FlatStyle.Flat, Size = new Size(22, 22), Margin = Padding.Empty };
                minimize.FlatAppearance.BorderSize = 0;
                minimize.Click += (s, e) => MinimizedMode = !MinimizedMode;
                right.Controls.Add(minimize);
            }
            if (!minimizedMode && selectedTab != null && selectedTab.Visible)
            {
                Fill(false);
                if (body.GetPreferredSize(Size.Empty).Width > body.ClientSize.Width) { Clear(body); Fill(true); }
            }
            ResumeLayout(true);
        }

        void Fill(bool compact)
        {
            foreach (KryptonRibbonGroup group in selectedTab.Groups)
                if (group.Visible) body.Controls.Add(group.CreateView(compact));
        }

        static void Clear(Control panel)
        {
            for (int i = panel.Controls.Count - 1; i >= 0; i--)
            {
                Control c = panel.Controls[i];
                panel.Controls.RemoveAt(i);
                if (c.Tag == Temp) { Clear(c); c.Dispose(); }
            }
        }

        /// <summary>Opens the application menu: its items, then the recent documents.</summary>
        void ShowAppMenu()
        {
            var e = new CancelEventArgs();
            AppButtonMenuOpening?.Invoke(this, e);
            if (e.Cancel) return;
            appMenu?.Dispose();
            appMenu = new KryptonContextMenu();
            appMenu.Items.AddRange(RibbonAppButton.AppButtonMenuItems);
            // Recent documents are added under a separator in the same drop-down menu, not in a
            // side pane as in Krypton's application menu.
            if (RibbonAppButton.AppButtonShowRecentDocs && RibbonAppButton.AppButtonRecentDocs.Count > 0)
            {
                appMenu.Items.Add(new KryptonContextMenuSeparator());
                foreach (KryptonRibbonRecentDoc doc in RibbonAppButton.AppButtonRecentDocs)
                {
                    var item = new KryptonContextMenuItem { Text = doc.Text };
                    item.Click += (s, a) => doc.PerformClick();
                    appMenu.Items.Add(item);
                }
            }
            appMenu.Show(this, appButton.PointToScreen(new Point(0, appButton.Height)));
        }

        /// <summary>Shortcut keys of the ribbon buttons and of the items in their menus work while the focus is in the
        /// ribbon's window.</summary>
        public bool PreFilterMessage(ref Message m)
        {
            if ((m.Msg != 0x100 && m.Msg != 0x104) || !Visible || !Enabled) return false;
            Control target = FromChildHandle(m.HWnd);
            if (target == null || target.TopLevelControl != TopLevelControl) return false;
            Keys keys = ((Keys)(int)(long)m.WParam & Keys.KeyCode) | ModifierKeys;
            foreach (KryptonRibbonTab tab in RibbonTabs)
                if (tab.Visible)
                    foreach (KryptonRibbonGroup group in tab.Groups)
                        if (group.Visible)
                            foreach (KryptonRibbonGroupContainer container in group.Items)
                                if (Shortcut(container, keys)) return true;
            return false;
        }

        static bool Shortcut(KryptonRibbonGroupItem item, Keys keys)
        {
            if (!item.Visible || !item.Enabled) return false;
            var button = item as KryptonRibbonGroupButton;
            if (button != null)
            {
                if (button.ShortcutKeys == keys) { button.PerformClick(); return true; }
                KryptonContextMenu menu = button.KryptonContextMenu;
                if (menu == null || !menu.Enabled || !HasShortcut(menu.Items, keys)) return false;
                using (var strip = new ContextMenuStrip())
                {
                    menu.Items.Build(strip.Items, menu);
                    bool clicked = Click(strip.Items, keys);
                    strip.Items.Clear();
                    return clicked;
                }
            }
            IEnumerable<KryptonRibbonGroupItem> items = (item as KryptonRibbonGroupTriple)?.Items ?? (item as KryptonRibbonGroupLines)?.Items ?? (item as KryptonRibbonGroupCluster)?.Items;
            if (items != null)
                foreach (KryptonRibbonGroupItem child in items)
                    if (Shortcut(child, keys)) return true;
            return false;
        }

        static bool HasShortcut(KryptonContextMenuCollection items, Keys keys)
        {
            foreach (KryptonContextMenuItemBase b in items)
            {
                var item = b as KryptonContextMenuItem;
                if (b.Visible && ((item != null && item.Enabled && (item.ShortcutKeys == keys || HasShortcut(item.Items, keys)))
                    || (b is KryptonContextMenuItems && HasShortcut(((KryptonContextMenuItems)b).Items, keys)))) return true;
            }
            return false;
        }

        static bool Click(ToolStripItemCollection items, Keys keys)
        {
            foreach (ToolStripItem t in items)
            {
                var menuItem = t as ToolStripMenuItem;
                if (menuItem == null || !menuItem.Enabled) continue;
                if ((menuItem.Tag as KryptonContextMenuItem)?.ShortcutKeys == keys) { menuItem.PerformClick(); return true; }
                if (Click(menuItem.DropDownItems, keys)) return true;
            }
            return false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) { Application.RemoveMessageFilter(this); appMenu?.Dispose(); }
            base.Dispose(disposing);
        }
    }

    /// <summary>The application button at the left of the tab strip and its menu.</summary>
    public class RibbonAppButton
    {
        readonly KryptonRibbon ribbon;
        bool visible = true;
        string text;
        Image image;
        internal RibbonAppButton(KryptonRibbon ribbon) { this.ribbon = ribbon; AppButtonShowRecentDocs = true; }
        public bool AppButtonVisible { get { return visible; } set { visible = value; ribbon.RequestRebuild(); } }
        public string AppButtonText { get { return text; } set { text = value; ribbon.RequestRebuild(); } }
        public Image AppButtonImage { get { return image; } set { image = value; ribbon.RequestRebuild(); } }
        public Image AppButtonToolTipImage { get; set; }
        public Color AppButtonBaseColorDark { get; set; }
        public Color AppButtonBaseColorLight { get; set; }
        public bool AppButtonShowRecentDocs { get; set; }
        public KryptonContextMenuCollection AppButtonMenuItems { get; } = new KryptonContextMenuCollection();
        public List<KryptonRibbonRecentDoc> AppButtonRecentDocs { get; } = new List<KryptonRibbonRecentDoc>();
    }

    /// <summary>Keys of the ribbon's own commands; the stand-in has no keyboard access mode.</summary>
    public class RibbonShortcuts
    {
        public Keys ToggleKeyboardAccess1 { get; set; }
        public Keys ToggleKeyboardAccess2 { get; set; }
        public Keys ToggleMinimizeMode { get; set; }
    }

    public class RibbonStyles
    {
        public ButtonStyle GroupButtonStyle { get; set; }
    }
}
