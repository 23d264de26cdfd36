/*
 * Ribbon handlers of the main form send a client structure to meters, print it, and open helper
 * dialogs. For MPI530 the sender form gets the structure object itself plus a test-point callback,
 * and finds meters by model within one meter group. For MPI540 and MPI540PV the structure is first
 * exported to a temporary SQLite file. The connection is closed, and the sender form gets the file
 * path and a known-model search list. The file is deleted once the dialog returns or the export
 * fails. The remaining handlers print the structure tree, append table rows, toggle the calculator
 * group, or show the import and type-choice dialogs.
 */
using ComponentFactory.Krypton.Toolkit;
using Foton3.DastawcyDanych;
using Foton3.DastawcyDanych.Export;
using Foton3.KontrolkiGlowne;
using Foton3.KontrolkiGlowne.badania;
using Foton3.KontrolkiGlowne.badania.tabele;
using Foton3.KontrolkiGlowne.ImportOldFiles;
using Reader5;
using Reader5.SendStructure;
using Reader5.Wydruki;
using EvvoZa.DastawcyDanych.Export;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace Foton3
{
	public partial class MainFormClass : KryptonForm
	{
		/// <summary>
		/// No file is written here. The sender form receives the live structure object, and reads
		/// test points through the delegate as it needs them.
		/// </summary>
		private void sendStructureToMPI530()
		{
			ReaderSettings readerSettings = new ReaderSettings();
			readerSettings.SearchType = ReaderSettings.DetectionType.SearchByMeterModel;
			readerSettings.SearchGroup = new List<ReaderSettings.MeterGroup>();
			readerSettings.SearchGroup.Add(ReaderSettings.MeterGroup.BadaniInstalacji);
			SenderForm senderForm = new SenderForm(Program.kryptonManager, Program.Lang.WczytajJezyk(), Program.protokol.GetklientStructure(ReaderSettings.MeterModel.MPI530), new SenderForm.getElementTestPointDelegat(Program.protokol.GetAllTestPoinfOfObiect), readerSettings);
			senderForm.ShowDialog(this);
			senderForm.Dispose();
		}

		private void sendStructureToMPI540()
		{
			string PathFile = string.Empty;
			// Declared before the try so that the finally block can close its connection even when
			// BeginExport throws.
			ExportToMPI exportMPI = new ExportToMPI540(Program.protokol.GetklientStructure(ReaderSettings.MeterModel.MPI540));
			try
			{
				Cursor.Current = Cursors.WaitCursor;
				exportMPI.BeginExport();
				// The path is read only after a successful export. If BeginExport throws, PathFile
				// stays empty and File.Exists in finally is false, so nothing is deleted.
				PathFile = exportMPI.PathToSQLiteFile;
				Dictionary<string, string> dictionary = new Dictionary<string, string>();
				// The key is the file path and the value is the display name, with special
				// characters replaced through the protocol object.
				dictionary.Add(PathFile, Program.protokol.ReplaceSpecialCharacters(exportMPI.GetName()));
				// Closed before the sender form opens the file. On success the finally block calls
				// DisposeConnection a second time.
				exportMPI.DisposeConnection();
				ReaderSettings readerSettings = new ReaderSettings();
				readerSettings.SearchType = ReaderSettings.DetectionType.SearchKnownList;
				List<ReaderSettings.MeterModel> list = new List<ReaderSettings.MeterModel>();
				list.Add(ReaderSettings.MeterModel.MPI540);
				// With SearchKnownList, detection is limited to this one-model list instead of a
				// group search.
				readerSettings.SearchList = list;
				Cursor.Current = Cursors.Default;
				SenderForm senderForm = new SenderForm(Program.kryptonManager, Program.Lang.WczytajJezyk(), dictionary, readerSettings);
				senderForm.ShowDialog(this);
				senderForm.Dispose();
			}
			catch (Exception ex)
			{
				// The try resets the cursor only after export, so a failure before that point
				// would leave the wait cursor showing. The error is logged and not rethrown.
				Cursor.Current = Cursors.Default;
				Logger.WriteError("MainFormClass.SendStructureToMPI540:" + ex.Message, true);
			}
			finally
			{
				exportMPI.DisposeConnection();
				// Runs after the dialog closes or after a failure, so the temporary file is
				// removed whatever the send result.
				if (File.Exists(PathFile))
				{
					File.Delete(PathFile);
				}
			}
		}

		private void SendStructureToMPI540PV()
		{
			string PathFile = string.Empty;
			// Same flow as the MPI540 method, but the structure is requested for MPI502, and
			// MPI502 is the only model in the search list. The name is passed on without
			// ReplaceSpecialCharacters.
			ExportToMPI exportToMPI = new ExportToMPI540PV(Program.protokol.GetklientStructure(ReaderSettings.MeterModel.MPI502));
			try
			{
				Cursor.Current = Cursors.WaitCursor;
				exportToMPI.BeginExport();
				PathFile = exportToMPI.PathToSQLiteFile;
				Dictionary<string, string> dictionary = new Dictionary<string, string>();
				dictionary.Add(PathFile, exportToMPI.GetName());
				exportToMPI.DisposeConnection();
				ReaderSettings readerSettings = new ReaderSettings();
				readerSettings.SearchType = ReaderSettings.DetectionType.SearchKnownList;
				List<ReaderSettings.MeterModel> list = new List<ReaderSettings.MeterModel>();
				list.Add(ReaderSettings.MeterModel.MPI502);
				readerSettings.SearchList = list;
				Cursor.Current = Cursors.Default;
				SenderForm senderForm = new SenderForm(Program.kryptonManager, Program.Lang.WczytajJezyk(), dictionary, readerSettings);
				senderForm.ShowDialog(this);
				senderForm.Dispose();
			}
			catch (Exception ex)
			{
				Cursor.Current = Cursors.Default;
				Logger.WriteError("MainFormClass.SendStructureToMPI540PV:" + ex.Message, true);
			}
			finally
			{
				exportToMPI.DisposeConnection();
				if (File.Exists(PathFile))
				{
					File.Delete(PathFile);
				}
			}
		}

		private void buttonPrinStructureOnMPI530_Click(object sender, EventArgs e)
		{
			frmSelectMeterToExport frmSelectMeterToExport = new frmSelectMeterToExport();
			if (frmSelectMeterToExport.ShowDialog(this) == DialogResult.OK)
			{
				ReaderSettings.MeterModel meterModel = frmSelectMeterToExport.MeterModel;
				// Only MPI530 and MPI540 are handled. Any other selected model does nothing.
				switch (meterModel)
				{
				case ReaderSettings.MeterModel.MPI530:
				{
					Reader5.SendStructure.Klient klientStructure2 = Program.protokol.GetklientStructure(ReaderSettings.MeterModel.MPI530);
					classTreeMapPrinter.Print(this, klientStructure2, new classTreeMapPrinter.getElementTestPointDelegat(Program.protokol.GetAllTestPoinfOfObiect), Program.Lang.WczytajJezyk(), Program.kryptonManager);
					break;
				}
				case ReaderSettings.MeterModel.MPI540:
				{
					Reader5.SendStructure.Klient klientStructure = Program.protokol.GetklientStructure(ReaderSettings.MeterModel.MPI540);
					classTreeMapPrinter.Print(this, klientStructure, new classTreeMapPrinter.getElementTestPointDelegat(Program.protokol.GetAllTestPoinfOfObiect), Program.Lang.WczytajJezyk(), Program.kryptonManager);
					break;
				}
				}
			}
		}

		private void btnMinRowsCount_Click(object sender, EventArgs e)
		{
			int ilosc = 0;
			// SetIlosc writes the count through ref and returns true when confirmed. Only then are
			// that many rows appended at the end of the table.
			if (KontrolkiGlowne.frmCalc.SetIlosc(ref ilosc, Program.interfaceLang.ReadString("frmCalc", "description", "")))
			{
				formaZTabela.AddNewDataRowInEndTable(ilosc);
			}
		}

		public void showHideBtnCalc(bool show)
		{
			// Public so that other code can show or hide the calculator ribbon group.
			groupCalc.Visible = show;
		}

		private void buttonImportOld_Click(object sender, EventArgs e)
		{
			frmOldFoton frmOldFoton = new frmOldFoton();
			frmOldFoton.ShowDialog(this);
		}

		private void kryptonRibbonGroupButton2_Click(object sender, EventArgs e)
		{
			ChoiceOfType choiceOfType = new ChoiceOfType();
			choiceOfType.ShowDialog(this);
			// Disposed right after the modal dialog closes, because a form shown with ShowDialog
			// is not disposed on close.
			choiceOfType.Dispose();
		}

		/// <summary>
		/// Empty handler. Raising this event has no effect, and the same holds for the empty
		/// handlers below.
		/// </summary>
		private void kryptonRibbon_SelectedTabChanged(object sender, EventArgs e)
		{
		}

		private void statusStrip_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
		{
		}

		private void kryptonPalette1_PalettePaint(object sender, ComponentFactory.Krypton.Toolkit.PaletteLayoutEventArgs e)
		{
		}

		private void buttonFusesBase_Click(object sender, EventArgs e)
		{
		}

		private void groupEditPomiar_DialogBoxLauncherClick(object sender, EventArgs e)
		{
		}

		private void kryptonRibbonGroup2_DialogBoxLauncherClick_1(object sender, EventArgs e)
		{
		}

		private void kryptonRibbonGroup3_DialogBoxLauncherClick(object sender, EventArgs e)
		{
		}

		private void contextMenuNewEmptyFile_Click(object sender, EventArgs e)
		{
		}

		private void contextMenuNewFromMeter_Click(object sender, EventArgs e)
		{
		}

		protected override void Dispose(bool disposing)
		{
			// Only the designer components container is released here, and only on an explicit
			// dispose. The base class releases the form's own resources.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
