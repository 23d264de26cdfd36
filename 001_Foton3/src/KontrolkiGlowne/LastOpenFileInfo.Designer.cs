using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using Foton3.DastawcyDanych.Protocol;
using Foton3.Properties;

namespace Foton3.KontrolkiGlowne
{
	public class LastOpenFileInfo : childUserControl
	{
		public Foton3.DastawcyDanych.bazaDanychClass.ostatnioOtwartyPlik plik;

		private startControlClass parent;

		private bool _fullisLoaded;

        #region Components

        private System.ComponentModel.IContainer components;

		private ComponentFactory.Krypton.Toolkit.KryptonHeader header;

		private ComponentFactory.Krypton.Toolkit.KryptonLabel localisationLabel;

		private ComponentFactory.Krypton.Toolkit.KryptonLabel labelNumerProtokolu;

		private ComponentFactory.Krypton.Toolkit.KryptonLabel labelLastModified;

		private FlowLayoutPanel flowLayoutPanel1;

		private ComponentFactory.Krypton.Toolkit.KryptonButton buttonDelete;

		public ComponentFactory.Krypton.Toolkit.KryptonButton buttonOpenProtocol;

		public ComponentFactory.Krypton.Toolkit.KryptonLinkLabel linkLabel;

		public ComponentFactory.Krypton.Toolkit.KryptonButton buttonOpenDirectory;

        #endregion

		public LastOpenFileInfo()
		{
			this.InitializeComponent();
            this.BackColor = Program.kryptonManager.GlobalPalette.GetBackColor1(PaletteBackStyle.ButtonCommon, PaletteState.Normal);
            this.flowLayoutPanel1.BackColor = BackColor;
            this.LoadLang();
            this.Dock = DockStyle.Fill;
        }

        public LastOpenFileInfo(startControlClass owner)
            : this()
        {
            this.parent = owner;
        }

        public void LoadLang()
		{
			Program.interfaceLang.WczytajAutoDlaKontenera(this.Controls, false, this.Name);
		}

		public void WstepneLadowanieDanych()
		{
            SuspendLayout();
			if (this.plik == null)
			{
				this.header.Values.Heading = " Error load last file";
				this.header.Visible = false;
				ResumeLayout();
				return;
			}
			this.header.Values.Heading = Path.GetFileName(this.plik.path);
			this.header.Visible = false;
			this.plik.exists = File.Exists(this.plik.path);
			this.localisationLabel.Visible = true;
			this.linkLabel.Text = this.plik.path;
			this.linkLabel.Enabled = true;
			this.buttonOpenDirectory.Enabled = this.plik.exists;
			this.buttonOpenProtocol.Enabled = this.plik.exists;
			try
			{
				Logger.LogInfo($"LastOpenFileInfo.WstepneLadowanieDanych: Attempting to access file at path: {plik.path}");
				this.plik.dataModyfikacji = (this.plik.exists ? File.GetLastAccessTime(this.plik.path).ToString() : "");
			}
			catch (Exception ex)
			{
				this.plik.dataModyfikacji = "";
				Logger.WriteError("LastOpenFileInfo.WstepneLadowanieDanych:" + ex, true);
			}
			this.labelLastModified.Values.ExtraText = this.plik.dataModyfikacji;
			this.labelLastModified.Visible = true;
			ResumeLayout();
		}

		public void FullLoadDane()
		{
			if (this._fullisLoaded)
			{
				return;
			}
			Application.DoEvents();
			if (File.Exists(this.plik.path))
			{
				this.linkLabel.Enabled = false;
				this.flowLayoutPanel1.Enabled = false;
				classProtokol classProtokol = new classProtokol(this.plik.path);
				if (classProtokol.Open(false, false, true))
				{
					this.plik.numerProtokolu = classProtokol.mainInformationData.manualProtocolNumber;
					if (string.IsNullOrEmpty(this.plik.numerProtokolu))
					{
						this.plik.numerProtokolu = classProtokol.mainInformationData.NumerProtokoluValue;
					}
					this.plik.title = classProtokol.mainInformationData.TytulProtokolu;
					this.labelNumerProtokolu.Values.ExtraText = this.plik.numerProtokolu;
					this.labelNumerProtokolu.Visible = true;
				}
				else
				{
					this.labelNumerProtokolu.Text = Program.interfaceLang.ReadString("Other", "ProtocolIsDamage", "Protocol is damage!");
					this.labelNumerProtokolu.StateCommon.ShortText.Color1 = Color.Red;
					this.labelNumerProtokolu.Visible = true;
					this.linkLabel.Enabled = false;
				}
				classProtokol.Close(false);
				this.linkLabel.Enabled = !classProtokol.FileUsed;
				this.buttonOpenDirectory.Enabled = !classProtokol.FileUsed;
				this.buttonOpenProtocol.Enabled = !classProtokol.FileUsed;
				this.buttonDelete.Enabled = !classProtokol.FileUsed;
				this._fullisLoaded = true;
				this.flowLayoutPanel1.Enabled = true;
			}
			else
			{
				this.labelLastModified.Text = Program.interfaceLang.ReadString("Other", "ProtocolIsLost", "Protocol is los!");
				this.labelLastModified.StateCommon.ShortText.Color1 = Color.Red;
				this.labelLastModified.Visible = true;
				this.labelLastModified.Values.ExtraText = "";
				this.linkLabel.Enabled = false;
			}
		}

		private void buttonOpenProtocol_Click(object sender, EventArgs e)
		{
			Program.mainForm.OtworzProtokol(this.plik.path);
		}

		private void buttonOpenDirectory_Click(object sender, EventArgs e)
		{
			Process.Start("explorer.exe", "/select," + this.plik.path);
		}

		private void linkLabel_LinkClicked(object sender, EventArgs e)
		{
			this.buttonOpenProtocol_Click(null, null);
		}

		private void buttonDelete_Click(object sender, EventArgs e)
		{
			if (KryptonMessageBox.Show(Program.mainForm, Program.interfaceLang.ReadString(this.Name, "confirmDelete", "confirmDelete"), this.buttonDelete.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
			{
				try
				{
					File.Delete(this.plik.path);
					Program.bazaDanych.ListaOstatnioOtwartychPlikowUsunElement(this.plik.path);
					this.parent.RefreshLastLoadFile();
				}
				catch (Exception ex)
				{
					KryptonMessageBox.Show(Program.mainForm, ex.Message, this.buttonDelete.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.labelNumerProtokolu = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.labelLastModified = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.buttonOpenProtocol = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.buttonOpenDirectory = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.buttonDelete = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.linkLabel = new ComponentFactory.Krypton.Toolkit.KryptonLinkLabel();
            this.localisationLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.header = new ComponentFactory.Krypton.Toolkit.KryptonHeader();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelNumerProtokolu
            // 
            this.labelNumerProtokolu.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelNumerProtokolu.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.BoldControl;
            this.labelNumerProtokolu.Location = new System.Drawing.Point(5, 194);
            this.labelNumerProtokolu.Name = "labelNumerProtokolu";
            this.labelNumerProtokolu.Size = new System.Drawing.Size(371, 20);
            this.labelNumerProtokolu.TabIndex = 5;
            this.labelNumerProtokolu.Values.Text = "labelNumerProtokolu";
            this.labelNumerProtokolu.Visible = false;
            // 
            // labelLastModified
            // 
            this.labelLastModified.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelLastModified.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.BoldControl;
            this.labelLastModified.Location = new System.Drawing.Point(5, 143);
            this.labelLastModified.Name = "labelLastModified";
            this.labelLastModified.Size = new System.Drawing.Size(371, 51);
            this.labelLastModified.StateCommon.LongText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.labelLastModified.StateCommon.LongText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
            this.labelLastModified.StateCommon.Padding = new System.Windows.Forms.Padding(5, 10, 5, 5);
            this.labelLastModified.TabIndex = 8;
            this.labelLastModified.Values.ExtraText = "aaa";
            this.labelLastModified.Values.Text = "labelLastModified";
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.Controls.Add(this.buttonOpenProtocol);
            this.flowLayoutPanel1.Controls.Add(this.buttonOpenDirectory);
            this.flowLayoutPanel1.Controls.Add(this.buttonDelete);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(5, 85);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(371, 58);
            this.flowLayoutPanel1.TabIndex = 10;
            // 
            // buttonOpenProtocol
            // 
            this.buttonOpenProtocol.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.buttonOpenProtocol.AutoSize = true;
            this.buttonOpenProtocol.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.LowProfile;
            this.buttonOpenProtocol.Location = new System.Drawing.Point(3, 3);
            this.buttonOpenProtocol.Name = "buttonOpenProtocol";
            this.buttonOpenProtocol.Size = new System.Drawing.Size(119, 52);
            this.buttonOpenProtocol.StateCommon.Content.Image.ImageH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.buttonOpenProtocol.StateCommon.Content.Image.ImageV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.buttonOpenProtocol.StateCommon.Content.ShortText.MultiLine = ComponentFactory.Krypton.Toolkit.InheritBool.True;
            this.buttonOpenProtocol.StateCommon.Content.ShortText.MultiLineH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.buttonOpenProtocol.StateCommon.Content.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.buttonOpenProtocol.StateCommon.Content.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
            this.buttonOpenProtocol.TabIndex = 0;
            this.buttonOpenProtocol.Values.Image = global::Foton3.Properties.Resources.open_orange_32;
            this.buttonOpenProtocol.Values.Text = "buttonOpenProtocol";
            this.buttonOpenProtocol.Click += new System.EventHandler(this.buttonOpenProtocol_Click);
            // 
            // buttonOpenDirectory
            // 
            this.buttonOpenDirectory.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.buttonOpenDirectory.AutoSize = true;
            this.buttonOpenDirectory.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.buttonOpenDirectory.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.LowProfile;
            this.buttonOpenDirectory.Location = new System.Drawing.Point(128, 3);
            this.buttonOpenDirectory.Name = "buttonOpenDirectory";
            this.buttonOpenDirectory.Size = new System.Drawing.Size(123, 52);
            this.buttonOpenDirectory.StateCommon.Content.Image.ImageH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.buttonOpenDirectory.StateCommon.Content.Image.ImageV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.buttonOpenDirectory.StateCommon.Content.ShortText.MultiLine = ComponentFactory.Krypton.Toolkit.InheritBool.True;
            this.buttonOpenDirectory.StateCommon.Content.ShortText.MultiLineH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.buttonOpenDirectory.StateCommon.Content.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.buttonOpenDirectory.StateCommon.Content.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
            this.buttonOpenDirectory.TabIndex = 1;
            this.buttonOpenDirectory.Values.Image = global::Foton3.Properties.Resources.openDirectory_orange_32;
            this.buttonOpenDirectory.Values.Text = "buttonOpenDirectory";
            this.buttonOpenDirectory.Click += new System.EventHandler(this.buttonOpenDirectory_Click);
            // 
            // buttonDelete
            // 
            this.buttonDelete.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.buttonDelete.AutoSize = true;
            this.buttonDelete.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.LowProfile;
            this.buttonDelete.Location = new System.Drawing.Point(257, 3);
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.Size = new System.Drawing.Size(79, 52);
            this.buttonDelete.StateCommon.Content.Image.ImageH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.buttonDelete.StateCommon.Content.Image.ImageV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.buttonDelete.StateCommon.Content.ShortText.MultiLine = ComponentFactory.Krypton.Toolkit.InheritBool.True;
            this.buttonDelete.StateCommon.Content.ShortText.MultiLineH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.buttonDelete.StateCommon.Content.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.buttonDelete.StateCommon.Content.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
            this.buttonDelete.TabIndex = 2;
            this.buttonDelete.Values.Image = global::Foton3.Properties.Resources.bin_32;
            this.buttonDelete.Values.Text = "buttonDelete";
            this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
            // 
            // linkLabel
            // 
            this.linkLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.linkLabel.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.ToolTip;
            this.linkLabel.Location = new System.Drawing.Point(5, 59);
            this.linkLabel.Margin = new System.Windows.Forms.Padding(10);
            this.linkLabel.Name = "linkLabel";
            this.linkLabel.Size = new System.Drawing.Size(371, 26);
            this.linkLabel.StateCommon.Padding = new System.Windows.Forms.Padding(5, 3, 5, 5);
            this.linkLabel.StateCommon.ShortText.Trim = ComponentFactory.Krypton.Toolkit.PaletteTextTrim.EllipsisWord;
            this.linkLabel.TabIndex = 2;
            this.linkLabel.Values.Text = "linkLabel";
            this.linkLabel.LinkClicked += new System.EventHandler(this.linkLabel_LinkClicked);
            // 
            // localisationLabel
            // 
            this.localisationLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.localisationLabel.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.BoldControl;
            this.localisationLabel.Location = new System.Drawing.Point(5, 36);
            this.localisationLabel.Margin = new System.Windows.Forms.Padding(10);
            this.localisationLabel.Name = "localisationLabel";
            this.localisationLabel.Size = new System.Drawing.Size(371, 23);
            this.localisationLabel.StateCommon.Padding = new System.Windows.Forms.Padding(5, 5, 5, 0);
            this.localisationLabel.TabIndex = 1;
            this.localisationLabel.Values.Text = "localisationLabel";
            this.localisationLabel.Visible = false;
            // 
            // header
            // 
            this.header.Dock = System.Windows.Forms.DockStyle.Top;
            this.header.Location = new System.Drawing.Point(5, 5);
            this.header.Name = "header";
            this.header.Size = new System.Drawing.Size(371, 31);
            this.header.TabIndex = 0;
            this.header.Values.Description = "";
            this.header.Values.Heading = "header";
            this.header.Visible = false;
            // 
            // LastOpenFileInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelNumerProtokolu);
            this.Controls.Add(this.labelLastModified);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Controls.Add(this.linkLabel);
            this.Controls.Add(this.localisationLabel);
            this.Controls.Add(this.header);
            this.Name = "LastOpenFileInfo";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(381, 372);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
