/*
 * Shows a small progress dialog and lets the caller drive an import through it. The caller
 * subscribes to Start, which fires from the Shown handler after Program.FixDisplay, so the import
 * runs once the window is on screen. The setters then update the labels and progress bar and
 * repaint them at once.
 */
using System;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

using foton3.resource;

namespace Foton3.KontrolkiGlowne.importDanych
{
	public partial class frmImportFromPEX : KryptonForm
	{
		public enum ProgramVersion { TelbetorPE5, Foton2,EvvoZa }
		private ProgramVersion _wersja;
		
		public frmImportFromPEX()
		{
			InitializeComponent();
			_wersja = ProgramVersion.Foton2;
			BackColor = Program.kryptonManager.GlobalPalette.GetBackColor1(PaletteBackStyle.ControlClient,PaletteState.Normal);
			tableLayoutPanel1.BackColor = Program.kryptonManager.GlobalPalette.GetBackColor1(PaletteBackStyle.FormMain,PaletteState.Normal);

			Program.interfaceLang.WczytajAutoDlaKontenera(Controls, true, "classOldFotonProtocolConvert");
		}
		/// <summary>
		/// Runs the parameterless constructor first, then replaces the left image with one whose
		/// resource name contains the version name.
		/// </summary>
		public frmImportFromPEX(ProgramVersion wersja):this()
        {
			_wersja = wersja;
			pictureBox1.Image = Zasoby.LoadImage("Other.OldTelbetorPEX." + _wersja.ToString() + "_protocol_48.png");
        }

        public delegate void StartEvent();
		public event StartEvent Start;
		private void frmImportFromPE4_Shown(object sender, EventArgs e)
		{
			Program.FixDisplay(this);
			if (Start != null)
				Start();
		}

		public void SetLabel(string text)
        {
			labelText1.Text = text;
			labelText1.Refresh();
		}
		public void SetText(string text)
		{
			labelInfo.Text = text;
			labelInfo.Update();
		}


		/// <summary>
		/// Value is reset to 0 before the new maximum is set, so a value left from an earlier run
		/// cannot exceed a smaller maximum.
		/// </summary>
		public void SetMaxValue(int value)
		{
			progressBar1.SuspendLayout();
			progressBar1.Value = 0;
			progressBar1.MaxValue = value;
			progressBar1.ResumeLayout();
			progressBar1.Refresh();
		}
		public void SetValue(int value)
		{
			progressBar1.Value = value;
			progressBar1.Refresh();
		}

		public void visibleProgres(bool value)
		{
			progressBar1.Visible = value;
		}
	}
}
