// Stand-in for the Krypton toolkit (ComponentFactory.Krypton.Toolkit): button specs, small buttons a control shows at
// its right edge; a click raises Click and opens the attached KryptonContextMenu or ContextMenuStrip.
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    public class ImageStates
    {
        Image normal;
        internal Action Changed;

        public Image ImageNormal { get => normal; set { normal = value; Changed?.Invoke(); } }
        public Image ImagePressed { get; set; }
        public Image ImageTracking { get; set; }
        public Image ImageDisabled { get; set; }
        public Image ImageCheckedNormal { get; set; }
        public Image ImageCheckedPressed { get; set; }
        public Image ImageCheckedTracking { get; set; }
    }

    public abstract class ButtonSpec
    {
        Button button;
        string text = "";
        Image image;
        bool visible = true;
        ButtonEnabled enabled;
        ButtonCheckState isChecked;
        PaletteButtonSpecStyle type;

        public string Text { get => text; set { text = value; Sync(); } }
        public Image Image { get => image; set { image = value; Sync(); } }
        public bool Visible { get => visible; set { visible = value; Sync(); } }
        public ButtonEnabled Enabled { get => enabled; set { enabled = value; Sync(); } }
        public ButtonCheckState Checked { get => isChecked; set { isChecked = value; Sync(); } }
        public PaletteButtonSpecStyle Type { get => type; set { type = value; Sync(); } }
        public ImageStates ImageStates { get; } = new ImageStates();
        public string UniqueName { get; set; }
        public PaletteButtonStyle Style { get; set; }
        public PaletteRelativeEdgeAlign Edge { get; set; }
        public bool AllowInheritExtraText { get; set; }
        public KryptonContextMenu KryptonContextMenu { get; set; }
        public ContextMenuStrip ContextMenuStrip { get; set; }

        public event EventHandler Click;

        protected ButtonSpec() { ImageStates.Changed = Sync; }

        /// <summary>The button that shows this spec on its owner control.</summary>
        public Button CreateButton()
        {
            // Every button docks at the right edge whatever Edge is set to, whereas Krypton places
            // specs with a near Edge at the near side of the control.
            button = new Button { Dock = DockStyle.Right, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, FlatStyle = FlatStyle.Flat, Cursor = Cursors.Default, TextImageRelation = TextImageRelation.ImageBeforeText };
            button.FlatAppearance.BorderSize = 0;
            button.Click += (s, e) => PerformClick();
            Sync();
            return button;
        }

        public void PerformClick()
        {
            Click?.Invoke(this, EventArgs.Empty);
            Point below = button == null ? Control.MousePosition : button.PointToScreen(new Point(0, button.Height));
            KryptonContextMenu?.Show(this, below);
            ContextMenuStrip?.Show(below);
        }

        void Sync()
        {
            if (button == null) return;
            Image shown = image ?? ImageStates.ImageNormal;
            button.Image = shown;
            button.Text = text != "" || shown != null ? text : Glyph();
            button.Visible = visible;
            button.Enabled = enabled != ButtonEnabled.False;
            button.BackColor = isChecked == ButtonCheckState.Checked ? SystemColors.ControlDark : Color.Transparent;
        }

        string Glyph()
        {
            switch (type)
            {
                case PaletteButtonSpecStyle.ArrowDown: return "\u25BC";
                case PaletteButtonSpecStyle.ArrowUp: return "\u25B2";
                case PaletteButtonSpecStyle.ArrowRight: return "\u25BA";
                case PaletteButtonSpecStyle.Close: return "\u00D7";
                case PaletteButtonSpecStyle.FormMax: return "\u25A1";
                default: return "\u00BB";
            }
        }
    }

    public class ButtonSpecAny : ButtonSpec
    {
    }

    public class ButtonSpecHeaderGroup : ButtonSpec
    {
    }

    /// <summary>The ButtonSpecs of a control: each spec added shows as a button inside the owner.</summary>
    public class ButtonSpecCollection<T> : Collection<T> where T : ButtonSpec
    {
        readonly Control owner;

        public ButtonSpecCollection(Control owner) { this.owner = owner; }

        /// <summary>Raised with each spec added, so the owner can wire it.</summary>
        public event Action<T> SpecAdded;

        public void AddRange(T[] specs) { foreach (T spec in specs) Add(spec); }

        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            owner?.Controls.Add(item.CreateButton());
            SpecAdded?.Invoke(item);
        }
    }
}
