using System;
using System.Collections.Generic;
using System.Text;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using ComponentFactory.Krypton.Toolkit;
using System.Windows.Forms;
using Foton3.KontrolkiGlowne.sumUp;
using Foton3.DastawcyDanych.Protocol.Table;
using Foton3.DastawcyDanych.BazaDanych.PunktyPomiarowe;
using foton3.resource;
using System.Xml.XPath;
using Foton3.DastawcyDanych.Protocol;
using BraroRa.Wydruki;
using Foton3.KontrolkiGlowne.OdczytZapisUstawienPodstawowych;

namespace Foton3.KontrolkiGlowne.badania.tabele {
	public partial class parentTableForm : childUserControl {
		/// <summary>
		/// The static images are loaded once by the static constructor and shared by every instance
		/// of the form.
		/// </summary>
		static Image warning16;
		static Image meter16;
		static Image ss16;
		static Image warning_img;
		static Image remark_img;

		/// <summary>
		/// The id constructor creates these three helpers and passes each of them m_calculate by
		/// ref, so they all work on one calculator; their change events lead to valuesChanged.
		/// </summary>
		protected NormMenuControler controlNorm;
		protected ManualMeasurement controlManualMeasurement;
		protected OverallEvaluation overallEvaluation;
		/// <summary>
		/// Loaded for the tree id in the id constructor. Its ControlNormBasicSettingsPattern feeds
		/// both the calculator constructors and valuesChanged, so it must be set before
		/// createCalculateProtocolClass runs.
		/// </summary>
		protected basicSettingsAllClasses ISaveItemsToTheProtocol;
		protected Control control;

		static parentTableForm() {
			warning16 = Zasoby.LoadImage("Other.remark1_16.png");
			meter16 = Zasoby.LoadImage("Other.meter_16.png");
			ss16 = Zasoby.LoadImage("Other.ss_16.png");
			warning_img = Zasoby.LoadImage("Other.warning.ico");
			remark_img = Zasoby.LoadImage("Other.About.ico");
		}

		public string PatternForReadingParametersFromDataBase {
			get {
				StringBuilder pattern = new StringBuilder();
				pattern.Append("statusOfCheckBox").Append('\u0001');
				pattern.Append("enabledStatusOfTextBox").Append('\u0001');
				pattern.Append("typedPharseInTextBox").Append('\u0001');
				return pattern.ToString();
			}
		}
		/// <summary>
		/// Metoda zwraca liczbę komórek CheckBox która jest przypisana do tabeli
		/// </summary>
		/// <param name="table">typ danej tabeli z której chcemy policzyć komórki checkbox</param>
		/// <returns>ilość komórek checkbox w tabeli</returns>
		protected int NumberOfCheckBoxesForGivenTable(TableAndElements table) {
			// Only these three table types get checkboxes. Any other type gives 0, so
			// CreateColumnProperties then builds a group box with an empty panel.
			switch (table) {
				case (TableAndElements.TableF05c): {
						return 3;
					}
				case (TableAndElements.TableF06b): {
						return 4;
					}
				case (TableAndElements.TableF07): {
						return 7;
					}
				default: {
						return 0;
					}
			}
		}

		protected virtual void ClickedOnCheckBox(object sender, EventArgs e) {
			ClickOnCheckButton(sender, e);
		}
		/// <summary>
		/// Generuje kontrolkę CheckBox
		/// </summary>
		protected virtual void CreateColumnProperties(TableAndElements table) {
			// The group box and panel are created fresh on each call, replacing earlier instances
			// in these fields; the box is not added to any parent here.
			setColumnProperties = new KryptonGroupBox();
			setColumnProperties.AutoSize = true;
			checkBoxesLayoutPanel = new FlowLayoutPanel();
			checkBoxesLayoutPanel.FlowDirection = FlowDirection.TopDown;
			checkBoxesLayoutPanel.AutoSize = true;
			checkBoxesLayoutPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			int numberDesiredCheckBoxes = NumberOfCheckBoxesForGivenTable(table);
			for (int i = 0; i < numberDesiredCheckBoxes; i++) {
				KryptonCheckBox checkBox = new KryptonCheckBox();
				// Names are zero-based, so a TableF07 table gets NumberCheckBox0 through
				// NumberCheckBox6. The name also serves as the language key and as the fallback
				// text.
				checkBox.Name = "NumberCheckBox" + i.ToString();
				// Every checkbox starts checked. A click goes through ClickedOnCheckBox, which
				// derived classes can override.
				checkBox.Checked = true;
				checkBox.Click += new EventHandler(ClickedOnCheckBox);
				// The label is read from the language section named after the table type. If no
				// entry exists, the checkbox name itself is shown.
				checkBox.Text = Program.interfaceLang.ReadString(table.ToString(), checkBox.Name, checkBox.Name);
				checkBoxesLayoutPanel.Controls.Add(checkBox);
			}

			setColumnProperties.Values.Heading = Program.interfaceLang.ReadString("CreateTopPanelTableElements", "ColumnProperties", "ColumnProperties");
			setColumnProperties.Panel.Controls.Add(checkBoxesLayoutPanel);
		}

		protected string LoadSettings(long _trek_1_ID, TableAndElements _typeProtocol, string patternFromProtocol) {
			string[] words = patternFromProtocol.Split('\u0001');
			StringBuilder str = new StringBuilder();
			for (int i = 0; i < words.Length - 1; i++) {
				string wartosc = Program.protokol.ustawienia.GetCustomControlValue(_trek_1_ID, _typeProtocol, words[i]);
				str.Append(words[i]).Append('\u0001').Append(wartosc).Append('\u0002');
			}
			return str.ToString();
		}

		/// <summary>
		/// Read-only view of filtrPunktowPomiarowych, which starts as All.
		/// </summary>
		internal classPunktyPomiarowe.enumFiltryPunktowPomirowych FiltrPunktowPomiarowych {
			get {
				return filtrPunktowPomiarowych;
			}
		}

		/// <summary>
		/// Recalculates the whole table after every single pushed value, so pushing many values
		/// costs one full calculation each.
		/// </summary>
		public void valuePush(int row, string columnName, object value) {
			protocolTable.ValuePush(row, columnName, value, null);
			protocolTable.CalculateTable();
		}
		/// <summary>
		///Maksymalna liczba komórek która jest rezerwowana w wierszach ze wskazanym typem punktów 
		/// </summary>
		protected int multiHeaderLineCount = 1;

		protected int countColumn;

		protected KryptonGroupBox setDateOfTest;
		protected KryptonGroupBox setColumnProperties;

		protected FlowLayoutPanel checkBoxesLayoutPanel;
		public TableAndElements typProtokolu;
		protected TableStylSetting ustawieniaStylu;
		public ProtocolTableBase protocolTable;

		protected SumUpForm sumUpControlTop, sumUpControlBottom;

		protected tableNextTextDateControl kontrolkaDatyKolejnegoBadania;

		/// <summary>
		/// Default filter lets all measurement point types through until changed.
		/// </summary>
		internal classPunktyPomiarowe.enumFiltryPunktowPomirowych filtrPunktowPomiarowych = classPunktyPomiarowe.enumFiltryPunktowPomirowych.All;

		bool designTime;

		protected CalculateProtocol m_calculate;

		/// <summary>
		/// Scale factor applied to each column width in LoadColumns; 1.0 keeps the widths from
		/// ColumnSetup.
		/// </summary>
		protected float zoom = 1.0f;
		protected bool canShowTestPointDialog;

		/// <summary>
		/// Stays null in design mode, because the constructor builds it only at run time.
		/// </summary>
		Regex rule = null;

		bool designMode = System.ComponentModel.LicenseManager.UsageMode == System.ComponentModel.LicenseUsageMode.Designtime;

		#region Zaznaczanie tekstu
		bool selectAllText = false;

		string startSymbol = null;
		bool isAnySelected = false;
		#endregion
		public parentTableForm() {
			this.InitializeComponent();
			this.DoubleBuffered = false;

			// Palette, language and regex setup below need Program services, so they run only
			// outside the designer.
			designTime = (System.ComponentModel.LicenseManager.UsageMode == System.ComponentModel.LicenseUsageMode.Designtime);
			if (!designTime) {
				this.sideGroupHeaderPanel.BackColor = Program.kryptonManager.GlobalPalette.GetBackColor1(PaletteBackStyle.HeaderInactive, PaletteState.Normal);
				this.sideTableLayoutPanel.BackColor = Program.kryptonManager.GlobalPalette.GetBackColor1(PaletteBackStyle.HeaderSecondary, PaletteState.Normal);
				this.basicMeasurementGroupBox.Panel.BackColor = Program.kryptonManager.GlobalPalette.GetBackColor1(PaletteBackStyle.HeaderInactive, PaletteState.Normal);

				this.sideGroupHeaderPanel.Text = Program.interfaceLang.ReadString("HiddenVal", "val1", "");
				PanelGorny.Text = Program.interfaceLang.ReadString("HiddenVal", "val2", "");
				// Matches text ending in the localized TAB_POINT string, a space and digits. The
				// localized text is inserted without escaping, so any regex characters in it act
				// as pattern syntax. Because [0-9]* also allows zero digits, a trailing space
				// alone also matches.
				this.rule = new Regex(Program.interfaceLang.ReadString("TablePoint", "TAB_POINT", "") + " [0-9]*$");
			}

			this.dataGridView.Update();
			this.dataGridView.Refresh();
		}

			/// <summary>
			/// The order of the steps matters. Each one uses state set by the one before it: tree
			/// id, protocolTable, saved settings, then the calculator and its helpers.
			/// </summary>
			public parentTableForm(long TREk_1_ID) : this() {

			// Set before LoadProtocolTable and createCalculateProtocolClass, which both use
			// _treeID.
			this._treeID = TREk_1_ID;
			// The base version leaves protocolTable null. The next lines read
			// protocolTable.TypProtokolu, so a derived class must assign it in its override.
			LoadProtocolTable();
			tableNextTextDateControl1.setOwner(this);
			ISaveItemsToTheProtocol = basicSettingsAllClasses.LoadFromProtocolCreateTable(protocolTable.TypProtokolu, TREk_1_ID, null);
			// Needs ISaveItemsToTheProtocol from the previous line, because every branch calls its
			// ControlNormBasicSettingsPattern.
			m_calculate = createCalculateProtocolClass();
			controlNorm = new NormMenuControler(ref m_calculate, protocolTable.TypProtokolu);
			controlManualMeasurement = new ManualMeasurement(ref m_calculate);
			overallEvaluation = new OverallEvaluation(ref m_calculate);
			// addindEventsControls later adds valuesChanged to this same event, so a norm change
			// runs both handlers in order of subscription.
			controlNorm.RequiredValuesChanged += new EventHandler(ControlNorm_RequiredValuesChanged);

			// TableF05 skips column and data initialisation here.
			if (protocolTable.TypProtokolu != TableAndElements.TableF05) {
				initialiseControl(Program.protokol.TableAndProtocolElements.LoadColumnsOptions(protocolTable.TypProtokolu));
			}

			// The calculate button is hidden for the listed table types and shown for every other
			// type.
			if (protocolTable.TypProtokolu == TableAndElements.TableF09d
				|| protocolTable.TypProtokolu == TableAndElements.TableF09e
				|| protocolTable.TypProtokolu == TableAndElements.TableF02
				|| protocolTable.TypProtokolu == TableAndElements.TableF02b
				|| protocolTable.TypProtokolu == TableAndElements.TableF02c
				|| protocolTable.TypProtokolu == TableAndElements.TableF02d
				|| protocolTable.TypProtokolu == TableAndElements.TableF02e
				|| protocolTable.TypProtokolu == TableAndElements.TableF05
				|| protocolTable.TypProtokolu == TableAndElements.TableF07
				|| protocolTable.TypProtokolu == TableAndElements.TableF08
				) {
				Program.mainForm.showHideBtnCalc(false);
			}
			else {
				Program.mainForm.showHideBtnCalc(true);
			} 

			// The manual-measurement box is hidden when the calculator reports no manual tags.
			if (m_calculate.ManualTags().Length == 0)
				basicMeasurementGroupBox.Visible = false;

			// Runs last, because it subscribes to events of helpers created above.
			addindEventsControls();
		}

		/// <summary>
		/// Refreshes the language text of both dependent helpers after the required norm values
		/// change.
		/// </summary>
		void ControlNorm_RequiredValuesChanged(object sender, EventArgs e) {
			controlManualMeasurement.refreshLang();
			overallEvaluation.refreshLang();
		}

		/// <summary>
		/// Picks a calculator class from the table type. Every branch passes the tree id and the
		/// saved norm settings pattern, so _treeID and ISaveItemsToTheProtocol must already be set.
		/// </summary>
		public CalculateProtocol createCalculateProtocolClass() {
			switch (protocolTable.TypProtokolu) {
				case TableAndElements.TableF06b:
					return new CalculateF06bProtocol(_treeID, ISaveItemsToTheProtocol.ControlNormBasicSettingsPattern());
				case TableAndElements.TableF05c:
					return new CalculateF05cProtocol(_treeID, ISaveItemsToTheProtocol.ControlNormBasicSettingsPattern());
				case TableAndElements.TableF05:
					return new CalculateF05Protocol(_treeID, ISaveItemsToTheProtocol.ControlNormBasicSettingsPattern());
				case TableAndElements.TableF05b:
					return new CalculateF05bProtocol(_treeID, ISaveItemsToTheProtocol.ControlNormBasicSettingsPattern());
				case TableAndElements.TableF05f:
					return new CalculateF05fProtocol(_treeID, ISaveItemsToTheProtocol.ControlNormBasicSettingsPattern());
				case TableAndElements.TableF05g:
					return new CalculateF05gProtocol(_treeID, ISaveItemsToTheProtocol.ControlNormBasicSettingsPattern());
				case TableAndElements.TableF05h:	
					return new CalculateF05hProtocol(_treeID, ISaveItemsToTheProtocol.ControlNormBasicSettingsPattern());
				case TableAndElements.TableF08:
					return new CalculateF08Protocol(_treeID, ISaveItemsToTheProtocol.ControlNormBasicSettingsPattern());
				case TableAndElements.TableF06a:
					return new CalculateF06aProtocol(_treeID, ISaveItemsToTheProtocol.ControlNormBasicSettingsPattern());
				case TableAndElements.TableF06:
					return new CalculateF06Protocol(_treeID, ISaveItemsToTheProtocol.ControlNormBasicSettingsPattern());
				case TableAndElements.TableF02e:
					return new CalculateF02eProtocol(_treeID, ISaveItemsToTheProtocol.ControlNormBasicSettingsPattern());
				case TableAndElements.TableF09d:
					return new CalculateF09dProtocol(_treeID, ISaveItemsToTheProtocol.ControlNormBasicSettingsPattern());
				case TableAndElements.TableF09e:
					return new CalculateF09eProtocol(_treeID, ISaveItemsToTheProtocol.ControlNormBasicSettingsPattern());
				case TableAndElements.TableF02d:
					return new CalculateF02dProtocol(_treeID, ISaveItemsToTheProtocol.ControlNormBasicSettingsPattern());
				case TableAndElements.TableF02c:
					return new CalculateF02cProtocol(_treeID, ISaveItemsToTheProtocol.ControlNormBasicSettingsPattern());
				case TableAndElements.TableF02b:
					return new CalculateF02bProtocol(_treeID, ISaveItemsToTheProtocol.ControlNormBasicSettingsPattern());
				case TableAndElements.TableF02:
					return new CalculateF02Protocol(_treeID, ISaveItemsToTheProtocol.ControlNormBasicSettingsPattern());
				// The GOR and ENE variants share the calculator of their base table, and the exact
				// type is passed along so that one class can tell them apart.
				case TableAndElements.TableF04bGOR:
				case TableAndElements.TableF04bENE:
				case TableAndElements.TableF04b:
					return new CalculateF04bProtocol(_treeID, ISaveItemsToTheProtocol.ControlNormBasicSettingsPattern(), protocolTable.TypProtokolu);
				case TableAndElements.TableF04aGOR:
				case TableAndElements.TableF04aENE:
				case TableAndElements.TableF04a:
					return new CalculateF04aProtocol(_treeID, ISaveItemsToTheProtocol.ControlNormBasicSettingsPattern(), protocolTable.TypProtokolu);
				case TableAndElements.TableF03cGOR:
				case TableAndElements.TableF03cENE:
				case TableAndElements.TableF03c:
					return new CalculateF03cProtocol(_treeID, ISaveItemsToTheProtocol.ControlNormBasicSettingsPattern(), protocolTable.TypProtokolu);
				case TableAndElements.TableF03bGOR:
				case TableAndElements.TableF03bENE:
				case TableAndElements.TableF03b:
					return new CalculateF03bProtocol(_treeID, ISaveItemsToTheProtocol.ControlNormBasicSettingsPattern(), protocolTable.TypProtokolu);
				case TableAndElements.TableF03aGOR:
				case TableAndElements.TableF03aENE:
				case TableAndElements.TableF03a:
					return new CalculateF03aProtocol(_treeID, ISaveItemsToTheProtocol.ControlNormBasicSettingsPattern(), protocolTable.TypProtokolu);
				case TableAndElements.TableF01GOR:
				case TableAndElements.TableF01ENE:
				case TableAndElements.TableF01:
					return new CalculateF01Protocol(_treeID, ISaveItemsToTheProtocol.ControlNormBasicSettingsPattern(), protocolTable.TypProtokolu);
				case TableAndElements.TableF07:
					return new CalculateF07Protocol(_treeID, ISaveItemsToTheProtocol.ControlNormBasicSettingsPattern());
				case TableAndElements.TableF09a:
					return new CalculateF09aProtocol(_treeID, ISaveItemsToTheProtocol.ControlNormBasicSettingsPattern());
				case TableAndElements.TableF09b:
				case TableAndElements.TableF09c:
					return new CalculateF09Protocol(_treeID, ISaveItemsToTheProtocol.ControlNormBasicSettingsPattern(), protocolTable.TypProtokolu);
				// Types without a case of their own get the generic calculator, with an empty
				// string as the last argument.
				default:
					return new CalculateProtocol(_treeID, protocolTable.TypProtokolu, ISaveItemsToTheProtocol.ControlNormBasicSettingsPattern(),"");
			}
		}

		public void addindEventsControls() {
			controlManualMeasurement.MeasurementChanged += new EventHandler(valuesChanged);
			controlNorm.RequiredValuesChanged += new EventHandler(valuesChanged);
		}
		/// <summary>
		/// Copies the current norm and manual data into the shared calculator, then refreshes the
		/// overall evaluation. The evaluation holds the same calculator by ref and so sees the
		/// updated settings.
		/// </summary>
		protected virtual void valuesChanged(object sender, EventArgs e) {
			m_calculate.NormSettings = controlNorm.DataInProtocol(ISaveItemsToTheProtocol.ControlNormBasicSettingsPattern());
			m_calculate.ManualSettings = controlManualMeasurement.DataToWriteFromManualMeasurement;
			overallEvaluation.refreshValues();
		}
		/// <summary>
		/// Inicjalizuje wartość definująca protokół
		/// </summary>
		protected virtual void LoadProtocolTable() {
			// Placeholder for derived classes, which must assign protocolTable before the id
			// constructor uses it.
			protocolTable = null;
		}

		/// <summary>
		/// Metoda analizuje liczbę komórek z bazy, z licznbą komórek ustawioną przez użytkownika
		/// </summary>
		/// <param name="baza">Liczba komórek w bazie</param>
		/// <param name="user">Liczba komórek wskazana przez użytkownika</param>
		/// <returns>rodzaj akcji jaka powinna zostać wykonana</returns>
		protected parentTableForm.TypeOfAction Result(int baza, int user) {
			// Returns Dodawanie only when the user asks for more cells than the database holds.
			// Equal or smaller requests give BezAkcji, so no removal is ever chosen. For example,
			// (3, 5) gives Dodawanie and (5, 3) gives BezAkcji.
			if (baza == user || baza > user)
				return parentTableForm.TypeOfAction.BezAkcji;
			else
				if (user > baza)
					return parentTableForm.TypeOfAction.Dodawanie;
			return parentTableForm.TypeOfAction.BezAkcji;
		}
		/// <summary>
		/// metoda zwraca liczbę instancji tegu w tabeli z bazy
		/// </summary>
		/// <param name="NameOfAddedTable">Typ protokołu</param>
		/// <returns></returns>
		public int ReturnValue(TableAndElements NameOfAddedTable) {
			// Counts stored instances of the fixed TAB_EmLine tag for the given table type.
			return protocolTable.SameNumberOfTagInstances(NameOfAddedTable, "TAB_EmLine");
		}

		/// <summary>
		/// Metoda dodaje kolumnę z bazy to widoku
		/// </summary>
		/// <param name="protocolType">protokół do którego wstawiane są kolumny</param>
		protected void AddColumnInProtocol(TableAndElements protocolType, int NumberOfColumn, string pattern) {
			// Column names are numbered from 1. For example, pattern "TAB_EmLine" with 3 adds
			// TAB_EmLine1, TAB_EmLine2 and TAB_EmLine3.
			for (int i = 1; i <= NumberOfColumn; i++) {
				protocolTable.AddNewColumnInTheTable(protocolType.ToString(), pattern + i.ToString());
			}
		}

		protected static bool ReturnCountTreIDFromProtocol(TableAndElements protocolType, string treID) {
			// Any non-zero count gives true; only zero gives false.
			if (ProtocolTableBase.ReturnCountTreID(protocolType.ToString(), treID) != 0)
				return true;
			return false;
		}

		protected static bool SameNumberOfTagParentTableForm(TableAndElements protocolType, string treID) {
			return ProtocolTableBase.SameNumberOfTag(protocolType, treID);
		}

		protected void SaveNumberOfColumnsInProtocolDB(TableAndElements protocolType, string treID, int numberOfColumns) {
			protocolTable.SaveNumberOfColumnsInProtocol(protocolType, treID, numberOfColumns);
		}

		protected static string ReturnNumberOfColumnsIn(TableAndElements protocolType, string treId) {
			return ProtocolTableBase.ReturnNumberOfColumnsInDB(protocolType, treId);
		}

		/// <summary>
		/// Metoda wykonuje operację na wierszach tabeli
		/// </summary>
		/// <param name="protocolType">Typ protokołu</param>
		/// <param name="columnName">Nazwa kolekcji danych</param>
		/// <param name="treID">Numer ID komórki w drzewie badań</param>
		/// <param name="loopValue">liczba wierszy do przetworzenia</param>
		/// <param name="selectedAction">Rodzaj wykonywnaj operacji na wierszach danych badań</param>
		protected decimal DatabaseOperationsInTheparentTableForm(TableAndElements protocolType, string columnName, string treID, int loopValue, PerformedDatabaseOperation selectedAction) {
			return protocolTable.DatabaseOperationsInTheProtocolProtocolTableBase(protocolType, columnName, treID, loopValue, selectedAction);
		}
		/// <summary>
		/// Metoda służy do odpowiedniego dostosowania liczby kolumn protokołu pomiarowego
		/// </summary>
		/// <param name="list">Lista kolumn</param>
		/// <param name="kryptonNumericUpDown1Value">Liczba kolumn które zostały określone</param>
		/// <param name="NameOfAddedTable">Numer protokołu</param>
		protected void RefreshColumn(ref List<ColumnSetup> list, int kryptonNumericUpDown1Value, TableAndElements NameOfAddedTable) {
			int userColumnValue = kryptonNumericUpDown1Value;
			// The stored count of TAB_EmLine instances is the starting point for numbering new
			// columns.
			int baseColumnValue = protocolTable.SameNumberOfTagInstances(NameOfAddedTable, "TAB_EmLine");
			parentTableForm.TypeOfAction act = Result(baseColumnValue, kryptonNumericUpDown1Value);
			// Leaves early when the request does not exceed the stored count, so existing columns
			// are never removed here.
			if (act == parentTableForm.TypeOfAction.BezAkcji)
				return;
			// Adds only the missing numbers. For example, 2 stored and 4 requested adds
			// TAB_EmLine3 and TAB_EmLine4.
			for (int i = baseColumnValue + 1; i <= userColumnValue; i++) {
				protocolTable.AddNewColumnInTheTable(NameOfAddedTable.ToString(), "TAB_EmLine" + i.ToString());
			}
		}
		/// <summary>
		/// Metoda służy do odświeżenia widoku protokołu po zmianie ilości kolumn
		/// </summary>
		/// <param name="listaKolumn">Listakolumn tabeli dostarczana przez DriverTable</param>
		/// <param name="value">Liczba aktualnych kolumn tabeli</param>
		/// <param name="tableName">TYP tabeli(enum) w której chcemy wykonać daną metodę</param>
		public void refreshTest(ref List<ColumnSetup> listaKolumn, int value, TableAndElements tableName) {
			RefreshColumn(ref listaKolumn, value, tableName);
		}
		/// <summary>
		/// Metoda służy do załadowania kolumn do dataGridView
		/// </summary>
		/// <param name="listaKolumn">Kolumny przekazywane z protokołu</param>
		/// <returns>Szerokość nowozaaktulizowanych kolumn</returns>
		public int LoadColumns(List<ColumnSetup> listaKolumn) {
			int szerokosc = 0;
			this.dataGridView.SuspendLayout();
			// Replaces any earlier column options map with an empty one; only the columns from
			// this list are recorded afterwards.
			protocolTable.columnOptions = new Dictionary<string, ColumnSetup>();
			for (int i = 0; i < listaKolumn.Count; i++) {
				ColumnSetup column = listaKolumn[i];

				DataGridViewColumn dataColumn;

				// Only ComboBox gets a special column type. PunktPomirowy, Fuses, CheckBox and any
				// other type all become plain text columns.
				switch (column.typ) {
					case ColumnSetup.EnumTypKolumny.ComboBox:
						// The combo column shows its drop-down only in the current cell, so other
						// cells look like plain text.
						dataColumn = new DataGridViewComboBoxColumn();
						((DataGridViewComboBoxColumn)dataColumn).DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
						((DataGridViewComboBoxColumn)dataColumn).DisplayStyleForCurrentCellOnly = true;

						// Items are filled from the named source only when one is given; otherwise
						// the combo column has no items.
						if (!string.IsNullOrEmpty(column.dataSource))
							Program.protokol.TableAndProtocolElements.SetFieldToComboBox(column.dataSource, (DataGridViewComboBoxColumn)dataColumn);
						break;
					// Here the column type changes only the grid column class; the ColumnSetup
					// stored in Tag still keeps the original type.
					case ColumnSetup.EnumTypKolumny.PunktPomirowy:
						dataColumn = new DataGridViewTextBoxColumn();
						break;
					case ColumnSetup.EnumTypKolumny.Fuses:
						dataColumn = new DataGridViewTextBoxColumn();
						break;
					case ColumnSetup.EnumTypKolumny.CheckBox:
						dataColumn = new DataGridViewTextBoxColumn();
						break;
					default:
						dataColumn = new DataGridViewTextBoxColumn();
						break;
				}

				// Keeps the full ColumnSetup on the column, so its settings can be read back from
				// the grid column.
				dataColumn.Tag = column;
				dataColumn.Name = column.columnName;
				dataColumn.DataPropertyName = column.columnName;
				dataColumn.Visible = column.visible;
				dataColumn.HeaderText = column.headerText;
				dataColumn.ToolTipText = column.hint;
						// Width is scaled by the zoom factor and rounded. For example, width 80 at
						// zoom 1.5 gives 120. A width below the column minimum is raised to it.
						dataColumn.Width = Math.Max(Convert.ToInt32( column.width * zoom), dataColumn.MinimumWidth);

				// Only visible columns count toward the returned total width.
				if (dataColumn.Visible)
					szerokosc += dataColumn.Width;

				dataGridView.Columns.Add(dataColumn);
				// Column names must be unique within the list, because Dictionary.Add throws on a
				// duplicate key.
				protocolTable.columnOptions.Add(column.columnName, column);
			}
			// Paired with SuspendLayout above, so the grid lays out once after all columns are
			// added.
			this.dataGridView.ResumeLayout();
			return szerokosc;
		}
		/// <summary>
		/// Metoda służy do zainicjalizowania kontrolki protokołu badanego w widoku
		/// </summary>
		/// <param name="listaKolumn">kolumny z opisu proktołu</param>
		protected void initialiseControl(List<ColumnSetup> listaKolumn) {
			// Order of steps: style, control settings, columns, then data, so the data has its
			// columns to bind to. The form then registers as a data receiver outside design mode.
			this.SetStyl();
			LoadControlsSetting();
			LoadColumns(listaKolumn);
			LoadData();
			Program.mainForm.ShowZakladkaEditProtocolTable(this);
			if (!designTime)
				ZalogujSieJakoOdbiorcaDanych();
		}

		/// <summary>
		/// Same sequence as initialiseControl but without loading columns, for use when the grid
		/// already has its columns.
		/// </summary>
		protected void inialiseControl() {
			this.SetStyl();
			LoadControlsSetting();
			LoadData();
			Program.mainForm.ShowZakladkaEditProtocolTable(this);
			if (!designTime)
				ZalogujSieJakoOdbiorcaDanych();

		}

		/// <summary>
		/// The base form performs no calculation and returns false.
		/// </summary>
		protected virtual bool Calculate() { return false; }

		/// <summary>
		/// 1 foot-candle is about 10.76391 lux, so 2 fc gives 21.52782 lx.
		/// </summary>
		const float fcCandleToLuxCoefficients = 10.76391f;

		private System.ComponentModel.IContainer components;
		private ButtonSpecHeaderGroup buttonSpecHeaderGroup1;
		protected KryptonHeaderGroup PanelGorny;
		private System.Windows.Forms.Timer opuzniacz;
		public DataGridViewPE5 dataGridView;
		private KryptonPanel kryptonPanel1;
		private KryptonTrackBar trackBarZoom;
		private KryptonButton buttonZoomPlus;
		private KryptonButton buttonZoomMinus;
		private KryptonButton buttonZoom1;
		private KryptonLabel kryptonLabel1;
		private KryptonContextMenu parentTableFormDataGridViewcontextMenu;
		private KryptonContextMenuItems kryptonContextMenuItems1;
		private KryptonContextMenuItem contexMenuCopy;
		private KryptonContextMenuItem contextMenuCut;
		private KryptonContextMenuItem contextMenuPast;
		private KryptonContextMenuItem contextMenuDelete;
		private KryptonContextMenuSeparator kryptonContextMenuSeparator1;
		private KryptonContextMenuItems kryptonContextMenuItems2;
		private KryptonContextMenuItem contextMenuDouble;
		private KryptonContextMenuItems kryptonContextMenuItems3;
		private KryptonContextMenuItem contextMenuDoubleMany;
		private KryptonContextMenuItem contextMenuDoubleOnEnd;
		private KryptonContextMenuItem contextMenuDoubleOnEndMany;
		private KryptonContextMenuSeparator kryptonContextMenuSeparator2;
		private KryptonContextMenuItems kryptonContextMenuItems4;
		private KryptonContextMenuItem contextMenuUp;
		private KryptonContextMenuItem contextMenuDown;
		private KryptonContextMenuItems kryptonContextMenuItems5;
		private KryptonContextMenuItem contextMenuRenumerateRow;
		private KryptonContextMenuSeparator kryptonContextMenuSeparator3;
		public KryptonHeaderGroup sideGroupHeaderPanel;
		public KryptonGroupBox sumUpGroupBox;
		private TableLayoutPanel sideTableLayoutPanel;
		public KryptonGroupBox basicMeasurementGroupBox;
		private ButtonSpecHeaderGroup buttonSpecHeaderGroup3;
		public KryptonGroupBox settingsGroupBox;
		protected FlowLayoutPanel mainLayoutPanel;
		private tableNextTextDateControl tableNextTextDateControl1;
		private KryptonButton buttonTestRemarks;
	}
}
