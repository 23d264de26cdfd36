// Stand-in for the Krypton toolkit (ComponentFactory.Krypton.Navigator): a control with pages, a strip of page
// headers on top and the selected page under it.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace ComponentFactory.Krypton.Navigator
{
    /// <summary>
    /// Imitates the Krypton navigator with plain WinForms parts. Every page is docked to fill the
    /// control and only the selected one is visible, while the header row is a set of flat buttons
    /// rebuilt from the page texts after each change. Bar styles and CloseButtonDisplay are only
    /// stored and change nothing on screen, unlike Krypton, which draws its tabs by them.
    /// </summary>
    public enum ButtonDisplay { Hide }
    public enum ButtonDisplayLogic { None }
    public enum PaletteNavButtonSpecStyle { RibbonExpand }

    public class KryptonPage : Panel, ISupportInitialize
    {
        public Size AutoHiddenSlideSize { get; set; }
        public int Flags { get; set; }
        public bool LastVisibleSet { get; set; }
        public string ToolTipTitle { get; set; }
        public string UniqueName { get; set; }
        internal KryptonNavigator Navigator;
        public void BeginInit() { }
        public void EndInit() { }
        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); Navigator?.ShowPages(); }
    }

    public class ButtonSpecNavigator : ButtonSpecAny
    {
        public PaletteNavButtonSpecStyle TypeRestricted { get; set; }
    }

    public class KryptonPageCollection : Collection<KryptonPage>
    {
        readonly KryptonNavigator owner;
        internal KryptonPageCollection(KryptonNavigator owner) { this.owner = owner; }
        public void AddRange(KryptonPage[] pages) { foreach (KryptonPage page in pages) Add(page); }
        protected override void InsertItem(int index, KryptonPage item) { base.InsertItem(index, item); owner.Attach(item); }
        protected override void SetItem(int index, KryptonPage item) { owner.Controls.Remove(this[index]); base.SetItem(index, item); owner.Attach(item); }
        protected override void RemoveItem(int index) { owner.Controls.Remove(this[index]); base.RemoveItem(index); owner.PagesChanged(); }
        protected override void ClearItems() { foreach (KryptonPage page in this) owner.Controls.Remove(page); base.ClearItems(); owner.PagesChanged(); }
    }

    public class NavigatorBar
    {
        public TabBorderStyle TabBorderStyle { get; set; }
        public TabStyle TabStyle { get; set; }
    }

    public class NavigatorButton
    {
        public ButtonDisplayLogic ButtonDisplayLogic { get; set; }
        public ButtonDisplay CloseButtonDisplay { get; set; }
        internal NavigatorButton(Control owner) { ButtonSpecs = new ButtonSpecCollection<ButtonSpecNavigator>(owner); }
        public ButtonSpecCollection<ButtonSpecNavigator> ButtonSpecs { get; }
    }

    public class KryptonNavigator : Control, ISupportInitialize
    {
        readonly FlowLayoutPanel headers = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = false };
        KryptonPage selected;

        public KryptonNavigator()
        {
            Pages = new KryptonPageCollection(this);
            var top = new Panel { Dock = DockStyle.Top, Height = 26 };
            top.Controls.Add(headers);
            Button = new NavigatorButton(top);
            Controls.Add(top);
        }

        public KryptonPageCollection Pages { get; }
        public NavigatorBar Bar { get; } = new NavigatorBar();
        public NavigatorButton Button { get; }
        public event EventHandler SelectedPageChanged;

        public KryptonPage SelectedPage
        {
            get { return selected; }
            set { if (selected == value || (value != null && !Pages.Contains(value))) return; selected = value; ShowPages(); SelectedPageChanged?.Invoke(this, EventArgs.Empty); }
        }

        public int SelectedIndex
        {
            get { return selected == null ? -1 : Pages.IndexOf(selected); }
            set { SelectedPage = value >= 0 && value < Pages.Count ? Pages[value] : null; }
        }

        public void BeginInit() { }
        public void EndInit() { }

        internal void Attach(KryptonPage page)
        {
            page.Navigator = this;
            page.Dock = DockStyle.Fill;
            Controls.Add(page);
            page.BringToFront();
            PagesChanged();
        }

        internal void PagesChanged()
        {
            if (selected == null || !Pages.Contains(selected)) selected = Pages.Count > 0 ? Pages[0] : null;
            ShowPages();
        }

        /// <summary>One header per page; only the selected page is visible.</summary>
        internal void ShowPages()
        {
            SuspendLayout();
            for (int i = headers.Controls.Count - 1; i >= 0; i--) headers.Controls[i].Dispose();
            foreach (KryptonPage page in Pages)
            {
                KryptonPage p = page;
                var header = new Button { Text = page.Text, FlatStyle = FlatStyle.Flat, AutoSize = true, Margin = new Padding(0, 2, 2, 0), BackColor = page == selected ? SystemColors.Window : SystemColors.Control };
                header.Click += (s, e) => SelectedPage = p;
                headers.Controls.Add(header);
                page.Visible = page == selected;
            }
            ResumeLayout(true);
        }
    }
}
