/*
 * Provides a base user control whose virtual hooks (load, save, refresh after undo, column config,
 * close) are empty or only hide the control, so derived controls override only what they need. It
 * carries a table type, a tree id and a label, which are exposed read-only and can be set only by
 * derived classes.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Foton3.DastawcyDanych.Protocol;

namespace Foton3.KontrolkiGlowne
{
    public class childUserControl : UserControl
    {
        public bool isModified = false;
        protected TableAndElements _TableTyp;
        protected string _label = Application.ProductName;
        /// <summary>
        /// Stays long.MinValue until a derived control assigns a tree id.
        /// </summary>
        protected long _treeID = long.MinValue;
        private System.ComponentModel.IContainer components = null;
        public string Label
        {
            get
            {
                return _label;
            }
        }

        public childUserControl()
        {
            InitializeComponent();
        }
        public long GetTreeID
        {
            get
            {
                return _treeID;
            }
        }

        public TableAndElements GetTableTyp
        {
            get
            {
                return _TableTyp;
            }
        }

        /// <summary>
        /// Re-applies interface-language texts to this control's children, using the control's Name
        /// as the key.
        /// </summary>
        public virtual void ReloadLang()
        {
            Program.interfaceLang.WczytajAutoDlaKontenera(this.Controls, false, this.Name);
        }

        public virtual void Zamknij()
        {
            this.Hide();
        }
        public virtual void LoadData()
        {
        }

        public virtual void UpdateColumnListAndConfig()
        {
       
        }

        public virtual void SaveData(bool autoCreateUndo)
        {

        }

        public virtual void RefreshAfterUndo()
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoSize = true;
            this.Name = "childUserControl";
            this.ResumeLayout(false);
        }
    }
}
