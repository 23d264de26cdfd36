using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using Foton3.KontrolkiGlowne.importDanych;
using Schematic2Import;

namespace Foton3.DastawcyDanych
{
	public class ClassDaneZTelbetorSchematic
	{
		private frmImportFromSchematic okno;
		
		public ClassDaneZTelbetorSchematic()
		{
		}
		
		/// <summary>
		/// Returns null if the file cannot be read, after showing the error together with the log
		/// path and writing it to the log. Callers have to tell null apart from an empty table.
		/// </summary>
		public System.Data.DataTable LoadFile(string file)
		{
			System.Data.DataTable dane=new System.Data.DataTable();
			try {
				Schematic2Import.Import importer = new Schematic2Import.Import(file);
				dane=importer.Elements;
			} catch (Exception e) {
				KryptonMessageBox.Show(Program.mainForm, Program.interfaceLang.ReadString("Other", "ErrorLoadFromSS", "ErrorLoadFromSS")+Logger.PathToLogFile, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				Logger.WriteError("ClassDaneZTelbetorSchematic.LoadFile:\n"+e.Message, true);
				return null;
			}
			return dane;
		}
		
		/// <summary>
		/// Tworzy okno importu
		/// </summary>
		public void Show()
		{
			if (okno==null) {
				okno=new frmImportFromSchematic();
				okno.CzyMoznaWyslacDane+=CzyMoznaWyslacDane;
				okno.DodajPomiarClick+=DodajPomiarClick;
				okno.WstawPomiarClick+=WstawPomiarClick;
				okno.NadpiszPomiarClick+=NadpiszPomiarClick;
				okno.CellCopyClick+=KopiujKomorkeClick;
				okno.Closed+=oknoDanychClosed;
				// The target columns set before the window existed are passed in now. After that,
				// the setter keeps the window updated.
				okno.SetKolumnyDoceloweDlaValue(_kolumnyDoceloweDlaValue);
			}
			okno.TopLevel=true;
			// A window that is already visible is brought to the front instead of being shown again.
			if (okno.Visible) {
				okno.Activate();
			} else {
				okno.Show(Program.mainForm);
			}
		}

		/// <summary>
		/// Chowa okno do pracy z miernikiem
		/// </summary>
		public void Hide() {
			if (okno!=null && okno.Visible) {
				okno.Hide();
			}
		}
		
		private void oknoDanychClosed(object sender, EventArgs e)
		{
			okno.Dispose();
			okno=null;
			Program.mainForm.SetCheckedState("buttonSchematic", false);
		}

		/// <summary>
		/// wysyła zdarzenie closed, jest tworzone dlatego aby można było zwolnić zasoby okna.
		/// </summary>
		public void Dispose()
		{
			okno?.Close();
		}
		
		private DataTable _kolumnyDoceloweDlaValue;
		public DataTable kolumnyDoceloweDlaValue {
			set {
				_kolumnyDoceloweDlaValue=value;
				okno?.SetKolumnyDoceloweDlaValue(_kolumnyDoceloweDlaValue);
			}
		}
		
		#region EventArg
		/// <summary>
		/// Argumenty do przekazania zdarzenia CellCopyClick, DodajPomiarClick, WstawPomiarClick i NadpiszPomiarClick.
		/// </summary>
		public class EventArgDaneZSS
		{
			public enum EnumValueType
			{
				Symbol,
				Punkt,
				Value
			}
			
			/// <summary>
			/// Pomiarywane z pliku SS.
			/// </summary>
			public List<Dictionary<EnumValueType, string>> dane=new List<Dictionary<EnumValueType, string>>();
			public string valueToColumn;
		}
		#endregion
		
		#region funkcje systemowe
		private frmImportFromSchematic.CzyMoznaWyslacDaneDelegat _funkcja_CzyMoznaWyslacDane;
		/// <summary>
		/// funkcja która zwraca info czy program go obecnie moze wysłać dane do bazy danych
		/// </summary>
		public Foton3.KontrolkiGlowne.importDanych.frmImportFromSchematic.CzyMoznaWyslacDaneDelegat funckcja_CzyMoznaWyslacDane {
			set {
				_funkcja_CzyMoznaWyslacDane=value;
				okno?.UstawAktywnosciPrzyciskow();
			}
		}
		/// <summary>
		/// sprawdza czy program go obecnie moze wysłać dane do bazy danych
		/// </summary>
		/// <returns><c>true</c> = może</returns>
		private bool CzyMoznaWyslacDane() {
			if (_funkcja_CzyMoznaWyslacDane==null) {
				return false;
			} else {
				return _funkcja_CzyMoznaWyslacDane();
			}
		}
		
		private frmImportFromSchematic.OnDodajPomiarEventHendler _funckja_DodajPomiarClick;
		/// <summary>
		/// funkcja która jest wywoływana przy wysłaniu danych z przyciska "Dodaj na końcu".
		/// </summary>
		public Foton3.KontrolkiGlowne.importDanych.frmImportFromSchematic.OnDodajPomiarEventHendler funckja_DodajPomiarClick {
			set {
				_funckja_DodajPomiarClick=value;
			}
		}
		/// <summary>
		/// wywołuje funkcję _funckja_DodajPomiarClick
		/// </summary>
		/// <param name="dane">dane z miernika a konkretnie jeden wiersz z tabeli</param>
		private void DodajPomiarClick(EventArgDaneZSS dane) {
			if (_funckja_DodajPomiarClick==null) {
				return;
			} else {
				// An event with no rows is not passed on. A null argument, or one with a null
				// list, would throw here.
				if (dane.dane.Count>0) {
					_funckja_DodajPomiarClick(dane);
				}
			}
		}
		
		private frmImportFromSchematic.OnDodajPomiarEventHendler _funckja_WstawPomiarClick;		
		/// <summary>
		/// funkcja która jest wywoływana przy wysłaniu danych z przyciska "Wstaw powyżej zaznaczonego".
		/// </summary>
		public Foton3.KontrolkiGlowne.importDanych.frmImportFromSchematic.OnDodajPomiarEventHendler funckja_WstawPomiarClick {
			set {
				_funckja_WstawPomiarClick=value;
			}
		}
		/// <summary>
		/// wywołuje funkcję _funckja_WstawPomiarClick
		/// </summary>
		/// <param name="dane">dane z miernika</param>
		private void WstawPomiarClick(EventArgDaneZSS dane) {
			if (_funckja_WstawPomiarClick==null) {
				return;
			} else {
				if (dane.dane.Count>0) {
					_funckja_WstawPomiarClick(dane);
				}
			}
		}
		
		private frmImportFromSchematic.OnDodajPomiarEventHendler _funckja_NadpiszPomiarClick;		
		/// <summary>
		/// funkcja która jest wywoływana przy wysłaniu danych z przyciska "Nadpisz zaznaczony".
		/// </summary>
		public Foton3.KontrolkiGlowne.importDanych.frmImportFromSchematic.OnDodajPomiarEventHendler funckja_NadpiszPomiarClick {
			set {
				_funckja_NadpiszPomiarClick=value;
			}
		}
		/// <summary>
		/// wywołuje funkcję _funckja_NadpiszPomiarClick
		/// </summary>
		/// <param name="dane">dane z miernika</param>
		private void NadpiszPomiarClick(EventArgDaneZSS dane) {
			if (_funckja_NadpiszPomiarClick==null) {
				return;
			} else {
				if (dane.dane.Count>0) {
					_funckja_NadpiszPomiarClick(dane);
				}
			}
		}

		private frmImportFromSchematic.OnCellCopyEventDelegate _funckja_KopiujKomorkeClick;		
		/// <summary>
		/// funkcja która jest wywoływana przy wysłaniu danych z przyciska "Kopiuj komórkę".
		/// </summary>
		public Foton3.KontrolkiGlowne.importDanych.frmImportFromSchematic.OnCellCopyEventDelegate funckja_KopiujKomorkeClick {
			set {
				_funckja_KopiujKomorkeClick=value;
			}
		}
		/// <summary>
		/// wywołuje funkcję _funckja_KopiujKomorkeClick
		/// </summary>
		/// <param name="dane">dane z miernika</param>
		private void KopiujKomorkeClick(EventArgDaneZSS dane) {
			if (_funckja_KopiujKomorkeClick==null) {
				return;
			} else {
				if (dane.dane.Count>0) {
					_funckja_KopiujKomorkeClick(dane);
				}
			}
		}
		#endregion
	}
}
