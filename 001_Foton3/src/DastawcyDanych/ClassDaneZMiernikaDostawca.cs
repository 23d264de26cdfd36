using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;
using ComponentFactory.Krypton.Toolkit;

namespace Foton3.DastawcyDanych
{
	/// <summary>
	/// Klasa dostarcza danych do okna ReaderForm
	/// </summary>
	public class ClassDaneZMiernikaDostawca: IDisposable
	{
		#region pola prywatne i właściwości
		/// <summary>
		/// Created lazily by Show and set back to null when the window closes, so a null value
		/// means no window is open.
		/// </summary>
		private Reader5.ReaderForm okno;
		#endregion
		
		public ClassDaneZMiernikaDostawca()
		{
		}
		
		private Reader5.ReaderForm.CzyMoznaWyslacDaneDelegat _funkcja_CzyMoznaWyslacDane;
		/// <summary>
		/// funkcja która zwraca info czy program go obecnie moze wysłać dane do bazy danych
		/// </summary>
		public Reader5.ReaderForm.CzyMoznaWyslacDaneDelegat funckcja_CzyMoznaWyslacDane {
			// The open window is told to re-query straight away, so its send buttons follow the
			// new function without waiting for another event.
			set {
				_funkcja_CzyMoznaWyslacDane =value;
				okno?.UpdateCanSendData();
			}
		}
		/// <summary>
		/// sprawdza czy program go obecnie moze wysłać dane do bazy danych
		/// </summary>
		/// <returns><c>true</c> = może</returns>
		private bool CzyMoznaWyslacDane() {
			// With no function assigned the answer is "cannot send", so the window never pushes
			// data into nothing.
			if (_funkcja_CzyMoznaWyslacDane==null) {
				return false;
			} else {
				return _funkcja_CzyMoznaWyslacDane();
			}
		}
		
		private Reader5.ReaderForm.CzyMoznaWyslacDaneFazoweDelegat _funckja_CzyMoznaWyslacDaneFazowe;
		/// <summary>
		/// funkcja która zwraca info czy program go obecnie moze wysłać dane fazowe pomiaru do bazy danych
		/// </summary>
		public Reader5.ReaderForm.CzyMoznaWyslacDaneFazoweDelegat funckja_CzyMoznaWyslacDaneFazowe {
			// The open window re-queries at once, as with the plain send check.
			set {
				_funckja_CzyMoznaWyslacDaneFazowe = value;
				okno?.UpdateCanSendData();
			}
		}
		/// <summary>
		/// The -1 phase values with respond=false mean no function is assigned.
		/// </summary>
		public void CzyMoznaWyslacDaneFazowe(out int l1, out int l3, out bool respond) {
			respond = false;
			if (_funckja_CzyMoznaWyslacDaneFazowe==null) {
				l1 = -1;
				l3 = -1;
			} else {
				_funckja_CzyMoznaWyslacDaneFazowe(out l1, out l3, out respond);
			}
		}
		
		private Reader5.ReaderForm.OnDataFromMeterSendEventDelegate _funckja_DodajPomiarClick;
		/// <summary>
		/// funkcja która jest wywoływana przy wysłaniu danych z przyciska "Dodaj na końcu".
		/// </summary>
		public Reader5.ReaderForm.OnDataFromMeterSendEventDelegate funckja_DodajPomiarClick {
			set {
				_funckja_DodajPomiarClick=value;
			}
		}
		/// <summary>
		/// wywołuje funkcję _funckja_DodajPomiarClick
		/// </summary>
		/// <param name="dane">dane z miernika</param>
		private void DodajPomiarClick(Reader5.EventArgDaneZmiernika dane) {
			// Handlers below this point do nothing when the editor has not assigned a function or
			// the window sends no data.
			if (_funckja_DodajPomiarClick==null || dane==null) {
				return;
			} else {
				_funckja_DodajPomiarClick(dane);
			}
		}

		private Reader5.ReaderForm.OnDataFromMeterSendEventDelegate _funckja_WstawPomiarClick;
		/// <summary>
		/// funkcja która jest wywoływana przy wysłaniu danych z przyciska "Wstaw powyżej zaznaczonego".
		/// </summary>
		public Reader5.ReaderForm.OnDataFromMeterSendEventDelegate funckja_WstawPomiarClick {
			set {
				_funckja_WstawPomiarClick=value;
			}
		}
		/// <summary>
		/// wywołuje funkcję _funckja_WstawPomiarClick
		/// </summary>
		/// <param name="dane">dane z miernika</param>
		private void WstawPomiarClick(Reader5.EventArgDaneZmiernika dane) {
			if (_funckja_WstawPomiarClick==null || dane==null) {
				return;
			} else {
				_funckja_WstawPomiarClick(dane);
			}
		}
		
		private Reader5.ReaderForm.OnDataFromMeterSendEventDelegate _funckja_NadpiszPomiarClick;		
		/// <summary>
		/// funkcja która jest wywoływana przy wysłaniu danych z przyciska "Nadpisz zaznaczony".
		/// </summary>
		public Reader5.ReaderForm.OnDataFromMeterSendEventDelegate funckja_NadpiszPomiarClick {
			set {
				_funckja_NadpiszPomiarClick=value;
			}
		}
		/// <summary>
		/// wywołuje funkcję _funckja_NadpiszPomiarClick
		/// </summary>
		/// <param name="dane">dane z miernika</param>
		private void NadpiszPomiarClick(Reader5.EventArgDaneZmiernika dane) {
			if (_funckja_NadpiszPomiarClick==null || dane==null) {
				return;
			} else {
				_funckja_NadpiszPomiarClick(dane);
			}
		}

		private Reader5.ReaderForm.OnDataFromMeterSendEventDelegate _funckja_KopiujKomorkeClick;		
		/// <summary>
		/// funkcja która jest wywoływana przy wysłaniu danych z przyciska "Kopiuj komórkę".
		/// </summary>
		public Reader5.ReaderForm.OnDataFromMeterSendEventDelegate funckja_KopiujKomorkeClick {
			set {
				_funckja_KopiujKomorkeClick=value;
			}
		}
		/// <summary>
		/// wywołuje funkcję _funckja_KopiujKomorkeClick
		/// </summary>
		/// <param name="dane">dane z miernika</param>
		private void KopiujKomorkeClick(Reader5.EventArgDaneZmiernika dane) {
			if (_funckja_KopiujKomorkeClick==null || dane==null) {
				return;
			} else {
				_funckja_KopiujKomorkeClick(dane);
			}
		}

		private Reader5.ReaderForm.OnDataFromMeterSendEventDelegate _funckja_KopiujFaza1Click;		
		/// <summary>
		/// funkcja która jest wywoływana przy wysłaniu danych z przyciska "Faza1".
		/// </summary>
		public Reader5.ReaderForm.OnDataFromMeterSendEventDelegate funckja_KopiujFaza1Click {
			set {
				_funckja_KopiujFaza1Click=value;
			}
		}
		/// <summary>
		/// wywołuje funkcję _funckja_KopiujFaza1Click
		/// </summary>
		/// <param name="dane">dane z miernika</param>
		private void KopiujFaza1Click(Reader5.EventArgDaneZmiernika dane) {
			if (_funckja_KopiujFaza1Click==null || dane==null) {
				return;
			} else {
				_funckja_KopiujFaza1Click(dane);
			}
		}

		private Reader5.ReaderForm.OnDataFromMeterSendEventDelegate _funckja_KopiujFaza2Click;		
		/// <summary>
		/// funkcja która jest wywoływana przy wysłaniu danych z przyciska "Faza2".
		/// </summary>
		public Reader5.ReaderForm.OnDataFromMeterSendEventDelegate funckja_KopiujFaza2Click {
			set {
				_funckja_KopiujFaza2Click=value;
			}
		}
		/// <summary>
		/// wywołuje funkcję _funckja_KopiujFaza2Click
		/// </summary>
		/// <param name="dane">dane z miernika</param>
		private void KopiujFaza2Click(Reader5.EventArgDaneZmiernika dane) {
			if (_funckja_KopiujFaza2Click==null || dane==null) {
				return;
			} else {
				_funckja_KopiujFaza2Click(dane);
			}
		}

		private Reader5.ReaderForm.OnDataFromMeterSendEventDelegate _funckja_KopiujFaza3Click;		
		/// <summary>
		/// funkcja która jest wywoływana przy wysłaniu danych z przyciska "Faza3".
		/// </summary>
		public Reader5.ReaderForm.OnDataFromMeterSendEventDelegate funckja_KopiujFaza3Click {
			set {
				_funckja_KopiujFaza3Click=value;
			}
		}
		/// <summary>
		/// wywołuje funkcję _funckja_KopiujFaza3Click
		/// </summary>
		/// <param name="dane">dane z miernika</param>
		private void KopiujFaza3Click(Reader5.EventArgDaneZmiernika dane) {
			if (_funckja_KopiujFaza3Click==null || dane==null) {
				return;
			} else {
				_funckja_KopiujFaza3Click(dane);
			}
		}

		private Reader5.ReaderForm.OnDataFromMeterSendEventDelegate _funckja_Kopiuj3FazyClick;		
		/// <summary>
		/// funkcja która jest wywoływana przy wysłaniu danych z przyciska "3fazy".
		/// </summary>
		public Reader5.ReaderForm.OnDataFromMeterSendEventDelegate funckja_Kopiuj3FazyClick {
			set {
				_funckja_Kopiuj3FazyClick=value;
			}
		}
		/// <summary>
		/// wywołuje funkcję _funckja_Kopiuj3FazyClick
		/// </summary>
		/// <param name="dane">dane z miernika</param>
		private void Kopiuj3FazyClick(Reader5.EventArgDaneZmiernika dane) {
			if (_funckja_Kopiuj3FazyClick==null || dane==null) {
				return;
			} else {
				_funckja_Kopiuj3FazyClick(dane);
			}
		}
		#region Metody publiczne
		
		/// <summary>
		/// Wyświetla okno do pracy z miernikiem
		/// </summary>
		/// <param name="fileName">plik który ma zostać wczytany w zakładkę</param>
		public void Show(string fileName) {
			// The window and its settings are built only once. Later calls only bring the existing
			// window back, and fileName is then ignored.
			if (okno==null) {
				Reader5.ReaderSettings ustawieniaMiernika=new Reader5.ReaderSettings();
				// Only these meter models are tried during automatic detection. A model missing
				// from this list is never found.
				ustawieniaMiernika.SearchList=new List<Reader5.ReaderSettings.MeterModel>();
				ustawieniaMiernika.SearchList.Add(Reader5.ReaderSettings.MeterModel.MRU200);
				ustawieniaMiernika.SearchList.Add(Reader5.ReaderSettings.MeterModel.MRU201);
				ustawieniaMiernika.SearchList.Add(Reader5.ReaderSettings.MeterModel.MRU101);
				ustawieniaMiernika.SearchList.Add(Reader5.ReaderSettings.MeterModel.A1450eB2);
				ustawieniaMiernika.SearchList.Add(Reader5.ReaderSettings.MeterModel.A1014);
				ustawieniaMiernika.SearchList.Add(Reader5.ReaderSettings.MeterModel.MEG002);
				ustawieniaMiernika.SearchList.Add(Reader5.ReaderSettings.MeterModel.MIC005);
				ustawieniaMiernika.SearchList.Add(Reader5.ReaderSettings.MeterModel.MEG003);
				ustawieniaMiernika.SearchList.Add(Reader5.ReaderSettings.MeterModel.ML03);
				ustawieniaMiernika.SearchType=Reader5.ReaderSettings.DetectionType.Automatic;
				
				okno=new Reader5.ReaderForm(Program.mainForm,
				                            Program.kryptonManager,
				                            Program.interfaceLang.WczytajJezyk(),
				                            null,
				                            ustawieniaMiernika,
				                            "");
				// Every window event is routed through this class, so the editor can swap
				// functions without touching the window.
				okno.CzyMoznaWyslacDane+=CzyMoznaWyslacDane;
				okno.CzyMoznaWyslacDaneFazowe+=CzyMoznaWyslacDaneFazowe;
				okno.DodajPomiarClick+=DodajPomiarClick;
				okno.WstawPomiarClick+=WstawPomiarClick;
				okno.NadpiszPomiarClick+=NadpiszPomiarClick;
				okno.CellCopyClick+=KopiujKomorkeClick;
				okno.Faza1PomiarClick+=KopiujFaza1Click;
				okno.Faza2PomiarClick+=KopiujFaza2Click;
				okno.Faza3PomiarClick+=KopiujFaza3Click;
				okno.Pomiar3FazowyClick+=Kopiuj3FazyClick;
				// Closing releases the window so the next Show builds a new one. Hiding only keeps
				// the toolbar button in sync.
				okno.Closed+=oknoDanychClosed;
				okno.VisibleChanged+=oknoDanychHide;
				okno.buildProtocol+=BuildProtocol;
				
				if (fileName!=null) {
					okno.OpenFile_Action(fileName);
				}
			}
			// This is reapplied on every call before showing, so a hidden window comes back as a
			// top-level window owned by the main form.
			okno.TopLevel=true;
			if (!okno.Visible) {
				okno.Show(Program.mainForm);
			}
		}
		
		/// <summary>
		/// Wyświetla okno do pracy z miernikiem
		/// </summary>
		public void Show() {
			Show(null);
		}
		
		#region Protocol builder
		/// <summary>
		/// Maps object IDs sent by the meter to IDs made in the report tree. It is reset by each
		/// Title event, so parents are resolved only inside one build.
		/// </summary>
		private Dictionary<long, long> oldIDnewID;
		
		/// <summary>
		/// The window calls this once per step: first a Title event, then one Obiect event for each
		/// tree node with parents before children, then null to finish. Setting e.Cancel tells the
		/// window to stop.
		/// </summary>
		void BuildProtocol(Reader5.EventArgDaneZmiernika e)
		{
			// jeżeli dane do wstawienia są puste - zwraca prrotokół
			if (e==null && Program.protokol!=null) {
				Program.protokol.Save();
				Program.mainForm.OtworzProtokol(Program.protokol.FileName);
				return;
			}
			if (e==null) {
				return;
			}
			
			//wywołanie nowego protkołu
			if (e.typDanych==Reader5.DataTypeEvenArgDaneZMiernika.Title) {
				try{
					if (Program.protokol==null) {
						//tworzenie protkołu
						if (!Program.mainForm.CreateNew(null, false)) {
							e.Cancel=true;
						}
						// A new report is cleared of its default node with ID 1, so the imported
						// tree replaces it.
						Program.protokol.ObiectTree.DeleteObiect(1, 0, 0, "");
					}
					else
					{
						//sprawdzenie czy napewno chce nadpisać protokół
						if(KryptonMessageBox.Show(Program.mainForm, Program.Lang.ReadString("Other", "buildRaport_confirmOverride", "buildRaport_confirmOverride"), Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2)==DialogResult.No){
							e.Cancel=true;
							return;
						}
					}

					if (Program.protokol!=null) {
						//ustawienie wstępnych danych protkołu
						Program.protokol.mainInformationData.Wlasciciel=(string)e.extendDane;
						Program.protokol.mainInformationData.Obiekt=(string)e.extendDane;
						// A new map for each build, so IDs from an earlier import cannot pick the
						// wrong parent.
						oldIDnewID=new Dictionary<long, long>();
					}
					else
					{
						e.Cancel=true;
					}
				}catch (Exception){
					if (e!=null) {
						e.Cancel=true;
					}
				}
			}
			
			//wypełnienie prokołu punktami pomairowymi
			// dane to obiekt drzewa
			else if(e.typDanych==Reader5.DataTypeEvenArgDaneZMiernika.Obiect)
			{
				try{
					Dictionary<string, object> daneObiektu=(Dictionary<string, object>)e.extendDane;
					//uzupełnienie obiektu drzewa
					long oldID=0;
					//wczytanie numeru id obiektu prosto z miernika
					object toID;
					// A node without oldID is stored under key 0. A second one would throw on Add,
					// which cancels the build.
					if (daneObiektu.TryGetValue("oldID", out toID)) {
						oldID=long.Parse(toID.ToString());
					}
					//id obiektu nadrzędnego nowego
					long parentID=0;
					// A parent not yet in the map falls back to 0, so a node that comes before its
					// parent lands at the root.
					if (oldIDnewID.ContainsKey(long.Parse(daneObiektu["oldParentID"].ToString()))) {
						parentID=oldIDnewID[long.Parse(daneObiektu["oldParentID"].ToString())];
					}
					//pozycja wewnąrz obiektu nadrzędengo
					int pozycja=0;
					object toPozycja;
					if (daneObiektu.TryGetValue("No", out toPozycja)) {
						pozycja=(int)toPozycja;
					}
					//nazwa obiektu
					string nazwaObiektu=string.Empty;
					object toNazwa;
					if (daneObiektu.TryGetValue("name", out toNazwa)) {
						nazwaObiektu=(string)toNazwa;
					}
					//typ obiektu	
					Protocol.TreeElements typObiektu=Protocol.TreeElements.HOME;
					object toTyp;
					if (daneObiektu.TryGetValue("typ", out toTyp) && (int)toTyp>2) {
						typObiektu=Protocol.TreeElements.HOME;
					}
					//generowanie obektu
					long newID=Program.protokol.ObiectTree.AddChild(parentID, nazwaObiektu, pozycja, typObiektu, "");
					// The ID must be recorded before later nodes arrive, because children look up
					// their parent here.
					oldIDnewID.Add(oldID, newID);
					
					//wypełneinie tabel protokołu danymi
					if (e.dane!=null) {
						BuildProtocolFillTestPoint(newID, e);
					}
					
				}catch (Exception){
					if (e!=null) {
						e.Cancel=true;
					}
				}
			}
		}
		
		/// <summary>
		/// Reads the meter rows in order. A description "(n)..." picks table type n for the rows
		/// after it, and "T:text" adds a title row. Any other row is mapped into the current table
		/// through the "importFrom" mappings for that meter.
		/// </summary>
		private void BuildProtocolFillTestPoint(long currentNewObictID, Reader5.EventArgDaneZmiernika e) {
			Protocol.Table.ProtocolTableBase currentTable=null;
			Dictionary<string, string> powiazania=null;
			for (int i = 0; i < e.dane.Count; i++) {
				Dictionary<string, string> wierszZrudlowy = e.dane[i];
				//Jeżeli wiersz wejściowy jest wskazaniem tabeli - wyszukuje nową tabelę
				string opisPomiaru;
				if (wierszZrudlowy.TryGetValue("MIE_Description", out opisPomiaru)) {
					if (opisPomiaru.StartsWith("(")) {
						int typTabeli;
						// Takes the number between "(" and the first ")", e.g. "(12)RCD" gives
						// table type 12. If it is not a number, the row is handled as data.
						if (int.TryParse(opisPomiaru.Substring(1, opisPomiaru.IndexOf(')')-1), out typTabeli)) {
							currentTable=Protocol.Table.ProtocolTableBase.CreateProtocolTable((Protocol.TableAndElements)typTabeli, currentNewObictID);
							currentTable.ReLoadRow();
							// bez formatki opisy kolumn (przedrostek, zaokrąglenie) wczytywane są z protokołu
							currentTable.columnOptions=Program.protokol.TableAndProtocolElements.LoadColumnsOptions(currentTable.TypProtokolu).ToDictionary(k => k.columnName);
							powiazania=Program.bazaDanych.powiazania.ReadSubSectionNameAndValue(currentTable.TypProtokolu.ToString(), e.miernik, "importFrom");
							continue;						
						}
					}
					else
					//wstawianie kolejnych wierszy do tabeli
					if (opisPomiaru.StartsWith("T:")) {
						if (currentTable==null) {
							// Title rows that come before any table is picked are dropped.
							continue;
						} else {
							string tekst=opisPomiaru.Substring(2);
							//wstawienie tytułu
							Dictionary<string, object> wiersz=new Dictionary<string, object>();
							wiersz.Add(currentTable.SpecyficzneKolumny.ColumnTitleText, tekst);
							wiersz=currentTable.DictionaryForTitleRowOnEnd(wiersz);
							currentTable.AddDataRowToEnd(wiersz, null);
							currentTable.ReLoadRow();
							continue;
						}
					}
				}
				//nie będzie robiona próba zapisu do tabeli, jeżeli spełniony zostanie jeden z niżej wymienionych warunków
				if (currentTable!=null && powiazania!=null && powiazania.Count!=0 && wierszZrudlowy.Count!=0) {
					Dictionary<string, object> wierszUzupelniony=currentTable.GenerateDefaultDataToNewRowOnEnd(1, null)[0];
					foreach (var ppt in powiazania) {
						string daneZMiernika=null;
						// The mapping value lists meter keys separated by ';'. The last key
						// present in the row wins, e.g. "RA;RA2" takes RA2 when both exist.
						string[] daneMiernikTaby=ppt.Value.Split(';');
						for (int j = 0; j < daneMiernikTaby.Length; j++) {
							//wczytanie pomiaru z wiersze z miernika
							if (wierszZrudlowy.ContainsKey(daneMiernikTaby[j])) {
								daneZMiernika=wierszZrudlowy[daneMiernikTaby[j]];
							}
						}

						if (!string.IsNullOrEmpty(daneZMiernika)) {
							// The default value for the column is replaced, because Add would
							// throw on a key that already exists.
							if (wierszUzupelniony.ContainsKey(ppt.Key)) {
								wierszUzupelniony.Remove(ppt.Key);
							}
							decimal number;
							if(BraroraUnit.ParseToDefaultUnit(daneZMiernika, out number)) {
								//wstawienie liczby
								wierszUzupelniony.Add(ppt.Key, number);
							} else {
								//wstawienie tekstu
								daneZMiernika=daneZMiernika.Trim();
								// A limit reading such as ">1.5 kΩ" keeps its ">" but is converted
								// to the column's prefix and rounding, so it matches the numbers
								// beside it.
								if (daneZMiernika.StartsWith(">") && BraroraUnit.ParseToDefaultUnit(daneZMiernika.Substring(1), out number)) {
									daneZMiernika=">"+BraroraUnit.ConvertFromTo(number,EnumPrefix.NaN,currentTable.columnOptions[ppt.Key].prefix,currentTable.columnOptions[ppt.Key].round);
								}
								wierszUzupelniony.Add(ppt.Key, daneZMiernika);
							}
						}
					}
					//wstawienie uzupełnionego wiersza do tabeli
					if (wierszUzupelniony.Count>0) {
						currentTable.AddDataRowToEnd(wierszUzupelniony, null);
						currentTable.ReLoadRow();
					}
				}
				//wypełnienie powiązanych pomiarów R
				BuildProtocolFillTestPointByFunction(wierszZrudlowy, currentNewObictID, e.miernik);
			}
		}
		/// <summary>
		/// Adds one row per loop pass when the row lists the known loop functions in
		/// "MIE_Function", e.g. "ZLN,".
		/// </summary>
		private void BuildProtocolFillTestPointByFunction(Dictionary<string, string> wierszZrudlowy, long currentObjectID, string meterName) {
			//wypełnienie powiązanych pomiarów R
			if (wierszZrudlowy.ContainsKey("MIE_Function")) {
				// Trailing and leading commas are trimmed so "ZLL," does not produce an empty
				// function name.
				string[] funkcje=wierszZrudlowy["MIE_Function"].Trim(',').Split(',');
				for (int i = 0; i < funkcje.Length; i++) {
					var tableTyp=Protocol.TableAndElements.NoTableTyp;
					switch (funkcje[i]) {
						//jednokrotny
						case "ZLL":
						//powtarzany
						case "ZLPE":
						//n-krotny
						case "ZLN":
						//powtarzany + kliknięcia
						case "ZLPERCD":
							break;
						default:
							// The first unknown function ends the whole method, so functions
							// listed after it are ignored.
							return;
					}
					Protocol.Table.ProtocolTableBase table2=Protocol.Table.ProtocolTableBase.CreateProtocolTable(tableTyp, currentObjectID);
					// program nie ma tabeli pomiarów pętli zwarcia, więc dla tych funkcji nie powstaje tabela
					if (table2==null) continue;
					table2.ReLoadRow();
					var powiazania2=Program.bazaDanych.powiazania.ReadSubSectionNameAndValue(table2.TypProtokolu.ToString(), meterName, "importFrom");

					if (table2!=null && powiazania2!=null && powiazania2.Count>0 && wierszZrudlowy.Count>0) {
						Dictionary<string, object> wierszUzupelnionyPowiązany=table2.GenerateDefaultDataToNewRowOnEnd(1, null)[0];
						foreach (var ppt in powiazania2) {
							string daneZMiernika2=null;
							string[] daneMiernikTaby2=ppt.Value.Split(';');
							for (int j = 0; j < daneMiernikTaby2.Length; j++) {
								//wczytanie pomiaru z wiersze z miernika
								if (wierszZrudlowy.ContainsKey(daneMiernikTaby2[j])) {
									daneZMiernika2=wierszZrudlowy[daneMiernikTaby2[j]];
								}
							}

							if (!string.IsNullOrEmpty(daneZMiernika2)) {
								if (wierszUzupelnionyPowiązany.ContainsKey(ppt.Key)) {
									wierszUzupelnionyPowiązany.Remove(ppt.Key);
								}
								decimal number;
								if(BraroraUnit.ParseToDefaultUnit(daneZMiernika2, out number)) {
									//wstawienie liczby
									wierszUzupelnionyPowiązany.Add(ppt.Key, number);
								} else {
									//wstawienie tekstu
									daneZMiernika2=daneZMiernika2.Trim();
									if (daneZMiernika2.StartsWith(">") && BraroraUnit.ParseToDefaultUnit(daneZMiernika2.Substring(1), out number)) {
										daneZMiernika2=">"+BraroraUnit.ConvertFromTo(number,EnumPrefix.NaN,table2.columnOptions[ppt.Key].prefix,table2.columnOptions[ppt.Key].round);
									}
									wierszUzupelnionyPowiązany.Add(ppt.Key, daneZMiernika2);
								}
							}
						}
						//wstawienie uzupełnionego wiersza do tabeli
						if (wierszUzupelnionyPowiązany.Count>0) {
							table2.AddDataRowToEnd(wierszUzupelnionyPowiązany, null);
						}
					}
				}

			}
		}		
		
		#endregion Protocol builder
	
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
			Program.mainForm.SetCheckedState("buttonDataMeter", false);
		}
		
		private void oknoDanychHide(object sender, EventArgs e)
		{
			Program.mainForm.SetCheckedState("buttonDataMeter", okno.Visible);
		}
		
		
		#endregion

		#region IDisposable implementation
		/// <summary>
		/// niszczy okno dialogowe
		/// </summary>
		public void Dispose()
		{
			okno?.Close();
		}		
		#endregion
	}
}
