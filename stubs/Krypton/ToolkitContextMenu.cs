// Stand-in for the Krypton toolkit (ComponentFactory.Krypton.Toolkit): KryptonContextMenu and its items, shown as a
// ContextMenuStrip built from the items each time the menu opens.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    public class KryptonContextMenuCollection : List<KryptonContextMenuItemBase>
    {
        public int IndexOf(object item) => base.IndexOf(item as KryptonContextMenuItemBase);

        internal void Build(ToolStripItemCollection target, KryptonContextMenu menu)
        {
            foreach (KryptonContextMenuItemBase item in this)
                if (item.Visible) item.Build(target, menu, this);
        }
    }

    public abstract class KryptonContextMenuItemBase
    {
        public bool Visible { get; set; } = true;
        public object Tag { get; set; }

        internal abstract void Build(ToolStripItemCollection target, KryptonContextMenu menu, KryptonContextMenuCollection siblings);
    }

    public class KryptonContextMenu : Component
    {
        ContextMenuStrip strip;
        bool closeFromCode;

        public KryptonContextMenuCollection Items { get; } = new KryptonContextMenuCollection();
        public object Caller { get; private set; }
        public bool Enabled { get; set; } = true;
        public object Tag { get; set; }

        public event CancelEventHandler Opening;
        public event CancelEventHandler Closing;

        /// <summary>Shows the menu at the mouse; the caller (control, button spec or ribbon button) is kept in Caller.</summary>
        public bool Show(object caller) => Show(caller, Control.MousePosition);

        public bool Show(object caller, Point screenPt)
        {
            if (!Enabled) return false;
            Caller = caller;
            CancelEventArgs e = new CancelEventArgs();
            Opening?.Invoke(this, e);
            if (e.Cancel) return false;
            Close();
            ContextMenuStrip old = strip, shown = new ContextMenuStrip();
            strip = shown;
            Items.Build(shown.Items, this);
            old?.Dispose();
            shown.Closing += (s, a) =>
            {
                if (closeFromCode) return;
                CancelEventArgs c = new CancelEventArgs();
                // An item with AutoClose off leaves the menu open when it is clicked.
                if (a.CloseReason == ToolStripDropDownCloseReason.ItemClicked && shown.GetItemAt(shown.PointToClient(Control.MousePosition))?.Tag is KryptonContextMenuClickItem item && !item.AutoClose) c.Cancel = true;
                else Closing?.Invoke(this, c);
                a.Cancel = c.Cancel;
                // Where a click hides the menu in spite of the cancel, it is shown again in the same place.
                Point at = shown.Location;
                if (c.Cancel) shown.BeginInvoke((Action)(() => { if (!shown.Visible && !shown.IsDisposed) shown.Show(at); }));
            };
            shown.Show(screenPt);
            return true;
        }

        public void Close() => Close(ToolStripDropDownCloseReason.CloseCalled);

        public void Close(ToolStripDropDownCloseReason reason)
        {
            if (strip == null || !strip.Visible) return;
            closeFromCode = true;
            strip.Close(reason);
            closeFromCode = false;
        }
    }

    /// <summary>A group of items, shown in line with the rest of the menu.</summary>
    public class KryptonContextMenuItems : KryptonContextMenuItemBase
    {
        public KryptonContextMenuCollection Items { get; } = new KryptonContextMenuCollection();
        public bool ImageColumn { get; set; } = true;
        public bool StandardStyle { get; set; } = true;

        internal override void Build(ToolStripItemCollection target, KryptonContextMenu menu, KryptonContextMenuCollection siblings) => Items.Build(target, menu);
    }

    public class KryptonContextMenuSeparator : KryptonContextMenuItemBase
    {
        internal override void Build(ToolStripItemCollection target, KryptonContextMenu menu, KryptonContextMenuCollection siblings) => target.Add(new ToolStripSeparator());
    }

    public class KryptonContextMenuHeading : KryptonContextMenuItemBase
    {
        public string Text { get; set; } = "";
        public string ExtraText { get; set; } = "";

        internal override void Build(ToolStripItemCollection target, KryptonContextMenu menu, KryptonContextMenuCollection siblings)
            => target.Add(new ToolStripLabel(string.IsNullOrEmpty(ExtraText) ? Text : Text + "  " + ExtraText) { Font = new Font(Control.DefaultFont, FontStyle.Bold) });
    }

    public class KryptonContextMenuImageSelect : KryptonContextMenuItemBase
    {
        public ImageList ImageList { get; set; }

        /// <summary>
        /// This stub adds nothing to the menu, so the images of ImageList never appear, whereas
        /// Krypton shows them as a grid to pick from.
        /// </summary>
        internal override void Build(ToolStripItemCollection target, KryptonContextMenu menu, KryptonContextMenuCollection siblings) { }
    }

    /// <summary>What the clickable entries share: a menu line with text, image, check mark and Click.</summary>
    public abstract class KryptonContextMenuClickItem : KryptonContextMenuItemBase
    {
        bool isChecked;

        public string Text { get; set; } = "";
        public string ExtraText { get; set; } = "";
        public Image Image { get; set; }
        public bool Enabled { get; set; } = true;
        public bool AutoClose { get; set; } = true;
        public LabelStyle LabelStyle { get; set; }
        public PaletteNode StateCommon { get; } = new PaletteNode();
        public PaletteNode StateNormal { get; } = new PaletteNode();

        public bool Checked
        {
            get => isChecked;
            set { if (isChecked == value) return; isChecked = value; CheckedChanged?.Invoke(this, EventArgs.Empty); }
        }

        public CheckState CheckState { get => Checked ? CheckState.Checked : CheckState.Unchecked; set => Checked = value != CheckState.Unchecked; }

        public event EventHandler Click;
        public event EventHandler CheckedChanged;

        internal override void Build(ToolStripItemCollection target, KryptonContextMenu menu, KryptonContextMenuCollection siblings)
        {
            ToolStripMenuItem t = new ToolStripMenuItem(string.IsNullOrEmpty(ExtraText) ? Text : Text + "  " + ExtraText, Image) { Enabled = Enabled, Checked = Checked, Tag = this };
            t.Click += (s, e) => { OnClick(siblings); Click?.Invoke(this, EventArgs.Empty); };
            Fill(t, menu);
            target.Add(t);
        }

        internal virtual void Fill(ToolStripMenuItem t, KryptonContextMenu menu) { }

        internal virtual void OnClick(KryptonContextMenuCollection siblings) { }
    }

    public class KryptonContextMenuItem : KryptonContextMenuClickItem
    {
        public KryptonContextMenuCollection Items { get; } = new KryptonContextMenuCollection();
        public string ShortcutKeyDisplayString { get; set; }
        public Keys ShortcutKeys { get; set; }
        public bool SplitSubMenu { get; set; }
        public bool LargeKryptonCommandImage { get; set; }

        internal override void Fill(ToolStripMenuItem t, KryptonContextMenu menu)
        {
            t.ShortcutKeyDisplayString = ShortcutKeyDisplayString;
            t.ShowShortcutKeys = ShortcutKeyDisplayString != null || ShortcutKeys != Keys.None;
            if (ShortcutKeys != Keys.None && ToolStripManager.IsValidShortcut(ShortcutKeys)) t.ShortcutKeys = ShortcutKeys;
            Items.Build(t.DropDownItems, menu);
        }
    }

    public class KryptonContextMenuCheckBox : KryptonContextMenuClickItem
    {
        internal override void OnClick(KryptonContextMenuCollection siblings) => Checked = !Checked;
    }

    public class KryptonContextMenuCheckButton : KryptonContextMenuClickItem
    {
        public bool AutoCheck { get; set; }

        internal override void OnClick(KryptonContextMenuCollection siblings) { if (AutoCheck) Checked = !Checked; }
    }

    public class KryptonContextMenuRadioButton : KryptonContextMenuClickItem
    {
        internal override void OnClick(KryptonContextMenuCollection siblings)
        {
            foreach (KryptonContextMenuItemBase item in siblings)
                if (item is KryptonContextMenuRadioButton radio) radio.Checked = radio == this;
        }
    }

    /// <summary>A month calendar inside the menu; the selection is read from and written to the calendar shown last.</summary>
    public class KryptonContextMenuMonthCalendar : KryptonContextMenuItemBase
    {
        MonthCalendar calendar = new MonthCalendar();

        public bool AutoClose { get; set; } = true;
        public string TodayText { get; set; }
        public int MaxSelectionCount { get => calendar.MaxSelectionCount; set => calendar.MaxSelectionCount = value; }
        public DateTime SelectionStart { get => calendar.SelectionStart; set => calendar.SelectionStart = value; }
        public DateTime SelectionEnd { get => calendar.SelectionEnd; set => calendar.SelectionEnd = value; }

        // Each opening hosts a new calendar (the old one goes with the old menu) that starts from the last selection.
        internal override void Build(ToolStripItemCollection target, KryptonContextMenu menu, KryptonContextMenuCollection siblings)
        {
            calendar = new MonthCalendar { MaxSelectionCount = calendar.MaxSelectionCount, SelectionRange = calendar.SelectionRange };
            target.Add(new ToolStripControlHost(calendar));
        }
    }
}
