/*
 * Shows a dialog where the user names a new standard, can base it on an existing pattern loaded
 * from the database, and gets back the new record's id in NormId. The constructor that takes a
 * connection loads the pattern rows. It fills the combo box with their names and keeps a parallel
 * list of their ids, or shows a disabled placeholder when there are none. The checkboxes switch
 * usePattern and, using each row's IsModEnabled value, whether the modded option can be chosen.
 * Accept checks the name through the connection, saves it, and closes with DialogResult.OK.
 */
using ComponentFactory.Krypton.Toolkit;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Foton3.KontrolkiGlowne.badania.tabele
{
	public class AddNewNorm : KryptonForm
	{
		private ConnectionWithDataBase connectionDataBase;

		/// <summary>
		/// Set true only by the name check; AcceptButton_Click saves nothing while it is false.
		/// </summary>
		private bool canCreateNewStandard;

		/// <summary>
		/// Holds "rows were loaded" during construction, is reset afterwards, and then follows the
		/// UseStandardPattern checkbox.
		/// </summary>
		private bool usePattern;

		private System.Data.DataTable collectionOfPatternNamesForCreatedStandard;

		/// <summary>
		/// Parallel to the combo items and table rows: index i holds the id of row i, taken from
		/// its first column.
		/// </summary>
		private List<int> collectionOfPatternIndetifiers;

		/// <summary>
		/// Stays -1 until a pattern list is built.
		/// </summary>
		private int idOfSelectedPattern;

		public int NormId;

		private IContainer components;

		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;

		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;

		private KryptonLabel LabelAddingNormName;

		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;

		private KryptonTextBox FieldForEnteringName;

		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;

		private KryptonComboBox RollOfAvailableStandards;

		private KryptonCheckBox UseStandardPattern;

		private KryptonCheckBox UseModdedIntensity;

		private KryptonPanel kryptonPanel1;

		private KryptonButton CloseButton;

		private KryptonPanel kryptonPanel2;

		private KryptonButton AcceptButton;

		private KryptonLabel WarningLabel;

		/// <summary>
		/// Queries the database each time it is read.
		/// </summary>
		private bool checkTheNameEnteredByUser => connectionDataBase.CheckingTheEnteredNameForCreatingStandard(FieldForEnteringName.Text);

		public bool IsModEnabled => UseModdedIntensity.Checked;

		/// <summary>
		/// Leaves connectionDataBase null, so this form is only usable through the other
		/// constructor, which chains here.
		/// </summary>
		public AddNewNorm()
		{
			InitializeComponent();
			DoubleBuffered = true;
			SettingAppropriateTextsForControls();
			canCreateNewStandard = false;
			usePattern = false;
			idOfSelectedPattern = -1;
			Program.interfaceLang.WczytajAutoDlaKontenera(Controls, autoTabulatorEnabled: true, Name);
		}

		private void SettingAppropriateTextsForControls()
		{
			LabelAddingNormName.Text = Program.Lang.ReadString("AddNewNorm", "LabelAddingNormName", "LabelAddingNormName");
			WarningLabel.Text = Program.Lang.ReadString("AddNewNorm", "WarningLabel", "WarningLabel");
			UseStandardPattern.Text = Program.Lang.ReadString("AddNewNorm", "UseStandardPattern", "UseStandardPattern");
			UseModdedIntensity.Text = Program.Lang.ReadString("AddNewNorm", "UseModdedIntensity", "UseModdedIntensity");
			CloseButton.Text = Program.Lang.ReadString("AddNewNorm", "CloseButton", "CloseButton");
			AcceptButton.Text = Program.Lang.ReadString("AddNewNorm", "AcceptButton", "AcceptButton");
		}

		public AddNewNorm(ConnectionWithDataBase connectionDataBase)
			: this()
		{
			this.connectionDataBase = connectionDataBase;
			// The rows must be loaded before the next two calls, which read them.
			collectionOfPatternNamesForCreatedStandard = connectionDataBase.GettingPatternNamesForCreatedStandards();
			CheckingIfPatternsHaveBeenDownloadedCorrectly();
			AppropriateInitializationOfListOfPatterns();
			// Entering the name field again hides the warning shown after a failed accept.
			FieldForEnteringName.Enter += ReturnToBasicSettings;
		}

		private void ReturnToBasicSettings(object sender, EventArgs e)
		{
			WarningLabel.Visible = false;
		}

		private void CheckingIfPatternsHaveBeenDownloadedCorrectly()
		{
			if (collectionOfPatternNamesForCreatedStandard.Rows.Count != 0)
			{
				usePattern = true;
			}
			else
			{
				usePattern = false;
			}
		}

		private void RollOfAvailableStandards_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Assumes the combo order matches the row order, so selecting index 2 picks the id
			// from the third row.
			idOfSelectedPattern = collectionOfPatternIndetifiers[RollOfAvailableStandards.SelectedIndex];
			// The modded option is enabled only when the row's IsModEnabled column reads "0".
			UseModdedIntensity.Enabled = collectionOfPatternNamesForCreatedStandard.Rows[RollOfAvailableStandards.SelectedIndex]["IsModEnabled"].ToString() == "0";
		}

		private void AppropriateInitializationOfListOfPatterns()
		{
			if (usePattern)
			{
				collectionOfPatternIndetifiers = new List<int>();
				foreach (DataRow item in collectionOfPatternNamesForCreatedStandard.Rows)
				{
					collectionOfPatternIndetifiers.Add(int.Parse(item.ItemArray[0].ToString()));
					RollOfAvailableStandards.Items.Add(item.ItemArray[1].ToString());
				}
				RollOfAvailableStandards.SelectedIndex = 0;
				// Assigned directly, because the handler is attached only after the selection is
				// set.
				idOfSelectedPattern = collectionOfPatternIndetifiers[0];
				RollOfAvailableStandards.SelectedIndexChanged += RollOfAvailableStandards_SelectedIndexChanged;
				// Cleared so a pattern is used only after the user ticks UseStandardPattern.
				usePattern = false;
			}
			else
			{
				// With no pattern rows, a disabled placeholder is shown and pattern use is locked
				// off, so usePattern stays false.
				RollOfAvailableStandards.Items.Add(Program.Lang.ReadString("AddNewNorm", "RollOfAvailableStandards", "RollOfAvailableStandards"));
				RollOfAvailableStandards.SelectedIndex = 0;
				RollOfAvailableStandards.Visible = true;
				RollOfAvailableStandards.Enabled = false;
				UseStandardPattern.Checked = false;
				UseStandardPattern.Enabled = false;
			}
		}

		private void UseStandardPattern_CheckedChanged(object sender, EventArgs e)
		{
			if (UseStandardPattern.Checked)
			{
				RollOfAvailableStandards.Visible = true;

				usePattern = true;
				UseModdedIntensity.Checked = false;
				// Reads the row at the current selection; this checkbox is disabled when no rows
				// were loaded.
				UseModdedIntensity.Enabled = collectionOfPatternNamesForCreatedStandard.Rows[RollOfAvailableStandards.SelectedIndex]["IsModEnabled"].ToString() == "0";
			}
			else
			{
				RollOfAvailableStandards.Visible = false;
				usePattern = false;
				UseModdedIntensity.Enabled = true;
			}
		}

		private void SettingNotificationOfIncorrectlyEnteredStandardName()
		{
			WarningLabel.Visible = true;
			WarningLabel.StateCommon.ShortText.Font = new Font(WarningLabel.Font, FontStyle.Italic);
		}

		private void ValidationOfCorrectnessOfNameOfCreatingStandards()
		{
			// An empty name or one the database check rejects shows the warning and leaves
			// canCreateNewStandard unchanged.
			if (FieldForEnteringName.Text?.Length == 0 || !checkTheNameEnteredByUser)
			{
				SettingNotificationOfIncorrectlyEnteredStandardName();
			}
			else
			{
				canCreateNewStandard = true;
			}
		}

		private void AcceptButton_Click(object sender, EventArgs e)
		{
			ValidationOfCorrectnessOfNameOfCreatingStandards();
			if (canCreateNewStandard && usePattern)
			{
				// The mod flag counts only while the checkbox is both enabled and checked.
				connectionDataBase.AddNewNameToDataBase(FieldForEnteringName.Text, UseModdedIntensity.Enabled && UseModdedIntensity.Checked);
				connectionDataBase.DownloadStandard(idOfSelectedPattern.ToString(), UseModdedIntensity.Enabled && UseModdedIntensity.Checked);
				// Takes the id from the connection after the pattern download, while the plain
				// path parses lastInsertRowID.
				NormId = connectionDataBase.NormID;
				base.DialogResult = DialogResult.OK;
				Close();
			}
			else if (canCreateNewStandard && !usePattern)
			{
				connectionDataBase.AddNewNameToDataBase(FieldForEnteringName.Text, UseModdedIntensity.Checked);
				NormId = int.Parse(connectionDataBase.lastInsertRowID);
				base.DialogResult = DialogResult.OK;
				Close();
			}
		}

		/// <summary>
		/// Frees the designer components before the base form is disposed.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Stacks the name row, the pattern row and the Close and Accept buttons. Close returns
		/// DialogResult.Cancel without running a handler.
		/// </summary>
		private void InitializeComponent()
		{
			tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
			LabelAddingNormName = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			FieldForEnteringName = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
			tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
			WarningLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
			RollOfAvailableStandards = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
			UseStandardPattern = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
			UseModdedIntensity = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
			kryptonPanel1 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
			CloseButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
			kryptonPanel2 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
			AcceptButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
			tableLayoutPanel1.SuspendLayout();
			tableLayoutPanel2.SuspendLayout();
			tableLayoutPanel6.SuspendLayout();
			tableLayoutPanel3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)RollOfAvailableStandards).BeginInit();
			((System.ComponentModel.ISupportInitialize)kryptonPanel1).BeginInit();
			kryptonPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)kryptonPanel2).BeginInit();
			kryptonPanel2.SuspendLayout();
			SuspendLayout();
			tableLayoutPanel1.AutoSize = true;
			tableLayoutPanel1.ColumnCount = 2;
			tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50f));
			tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50f));
			tableLayoutPanel1.Controls.Add(kryptonPanel1, 0, 2);
			tableLayoutPanel1.Controls.Add(kryptonPanel2, 1, 2);
			tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			tableLayoutPanel1.Location = new System.Drawing.Point(0, 160);
			tableLayoutPanel1.Name = "tableLayoutPanel1";
			tableLayoutPanel1.RowCount = 3;
			tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20f));
			tableLayoutPanel1.Size = new System.Drawing.Size(448, 57);
			tableLayoutPanel1.TabIndex = 0;
			tableLayoutPanel2.AutoSize = true;
			tableLayoutPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			tableLayoutPanel2.ColumnCount = 2;
			tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40f));
			tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60f));
			tableLayoutPanel2.Controls.Add(LabelAddingNormName, 0, 1);
			tableLayoutPanel2.Controls.Add(FieldForEnteringName, 1, 1);
			tableLayoutPanel2.Controls.Add(tableLayoutPanel6, 1, 2);
			tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
			tableLayoutPanel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Strikeout, System.Drawing.GraphicsUnit.Point, 238);
			tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
			tableLayoutPanel2.Name = "tableLayoutPanel2";
			tableLayoutPanel2.RowCount = 4;
			tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20f));
			tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
			tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
			tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20f));
			tableLayoutPanel2.Size = new System.Drawing.Size(448, 93);
			tableLayoutPanel2.TabIndex = 0;
			LabelAddingNormName.Dock = System.Windows.Forms.DockStyle.Fill;
			LabelAddingNormName.Location = new System.Drawing.Point(10, 23);
			LabelAddingNormName.Margin = new System.Windows.Forms.Padding(10, 3, 3, 3);
			LabelAddingNormName.Name = "LabelAddingNormName";
			LabelAddingNormName.Size = new System.Drawing.Size(166, 23);
			LabelAddingNormName.TabIndex = 0;
			LabelAddingNormName.Values.Text = "";
			FieldForEnteringName.Dock = System.Windows.Forms.DockStyle.Top;

			FieldForEnteringName.Location = new System.Drawing.Point(182, 23);
			FieldForEnteringName.Name = "FieldForEnteringName";
			FieldForEnteringName.Size = new System.Drawing.Size(263, 23);
			FieldForEnteringName.TabIndex = 1;
			tableLayoutPanel6.AutoSize = true;
			tableLayoutPanel6.ColumnCount = 2;
			tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			tableLayoutPanel6.Controls.Add(WarningLabel, 1, 0);
			tableLayoutPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
			tableLayoutPanel6.Location = new System.Drawing.Point(182, 52);
			tableLayoutPanel6.Name = "tableLayoutPanel6";
			tableLayoutPanel6.RowCount = 1;
			tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle());
			tableLayoutPanel6.Size = new System.Drawing.Size(263, 8);
			tableLayoutPanel6.TabIndex = 2;
			WarningLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			WarningLabel.Location = new System.Drawing.Point(3, 3);
			WarningLabel.Name = "WarningLabel";
			WarningLabel.Size = new System.Drawing.Size(257, 2);
			WarningLabel.TabIndex = 3;
			WarningLabel.Values.Text = "";
			WarningLabel.Visible = false;
			tableLayoutPanel3.AutoSize = true;
			tableLayoutPanel3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			tableLayoutPanel3.ColumnCount = 2;
			tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40f));
			tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60f));
			tableLayoutPanel3.Controls.Add(RollOfAvailableStandards, 1, 0);
			tableLayoutPanel3.Controls.Add(UseStandardPattern, 0, 0);
			tableLayoutPanel3.Controls.Add(UseModdedIntensity, 0, 1);
			tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Bottom;
			tableLayoutPanel3.Location = new System.Drawing.Point(0, 93);
			tableLayoutPanel3.Name = "tableLayoutPanel3";
			tableLayoutPanel3.RowCount = 3;
			tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
			tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
			tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40f));
			tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20f));
			tableLayoutPanel3.Size = new System.Drawing.Size(448, 67);
			tableLayoutPanel3.TabIndex = 0;
			RollOfAvailableStandards.Dock = System.Windows.Forms.DockStyle.Fill;
			RollOfAvailableStandards.DropDownWidth = 220;
			RollOfAvailableStandards.Location = new System.Drawing.Point(182, 3);
			RollOfAvailableStandards.Name = "RollOfAvailableStandards";
			RollOfAvailableStandards.Size = new System.Drawing.Size(263, 21);
			RollOfAvailableStandards.TabIndex = 1;
			RollOfAvailableStandards.Visible = false;
			UseStandardPattern.Dock = System.Windows.Forms.DockStyle.Fill;
			UseStandardPattern.Location = new System.Drawing.Point(15, 3);
			UseStandardPattern.Margin = new System.Windows.Forms.Padding(15, 3, 3, 3);
			UseStandardPattern.Name = "UseStandardPattern";
			UseStandardPattern.Size = new System.Drawing.Size(161, 21);
			UseStandardPattern.TabIndex = 2;
			UseStandardPattern.Values.Text = "";
			UseStandardPattern.CheckedChanged += new System.EventHandler(UseStandardPattern_CheckedChanged);
			UseModdedIntensity.Dock = System.Windows.Forms.DockStyle.Fill;
			UseModdedIntensity.Location = new System.Drawing.Point(15, 3);
			UseModdedIntensity.Margin = new System.Windows.Forms.Padding(15, 3, 3, 3);
			UseModdedIntensity.Name = "UseModdedIntensity";
			UseModdedIntensity.Size = new System.Drawing.Size(161, 21);
			UseModdedIntensity.TabIndex = 2;
			UseModdedIntensity.Values.Text = "";
			kryptonPanel1.AutoSize = true;
			kryptonPanel1.Controls.Add(CloseButton);
			kryptonPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			kryptonPanel1.Location = new System.Drawing.Point(3, 3);
			kryptonPanel1.Name = "kryptonPanel1";
			kryptonPanel1.Size = new System.Drawing.Size(218, 51);
			kryptonPanel1.TabIndex = 2;
			CloseButton.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			CloseButton.AutoSize = true;
			CloseButton.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Custom2;
			CloseButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			CloseButton.Location = new System.Drawing.Point(67, 10);
			CloseButton.Name = "CloseButton";
			CloseButton.Size = new System.Drawing.Size(96, 38);
			CloseButton.TabIndex = 0;
			CloseButton.Values.Text = "";
			kryptonPanel2.AutoSize = true;
			kryptonPanel2.Controls.Add(AcceptButton);
			kryptonPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
			kryptonPanel2.Location = new System.Drawing.Point(227, 3);
			kryptonPanel2.Name = "kryptonPanel2";
			kryptonPanel2.Size = new System.Drawing.Size(218, 51);
			kryptonPanel2.TabIndex = 3;
			AcceptButton.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			AcceptButton.AutoSize = true;
			AcceptButton.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Custom2;
			AcceptButton.Location = new System.Drawing.Point(63, 10);
			AcceptButton.Name = "AcceptButton";
			AcceptButton.Size = new System.Drawing.Size(98, 38);
			AcceptButton.TabIndex = 0;
			AcceptButton.Values.Text = "";
			AcceptButton.Click += new System.EventHandler(AcceptButton_Click);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			BackColor = System.Drawing.Color.White;
			base.ClientSize = new System.Drawing.Size(448, 217);
			base.Controls.Add(tableLayoutPanel2);
			base.Controls.Add(tableLayoutPanel3);
			base.Controls.Add(tableLayoutPanel1);
			base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			base.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlClient;
			base.GroupBorderStyle = ComponentFactory.Krypton.Toolkit.PaletteBorderStyle.ControlClient;
			base.KeyPreview = true;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "AddNewNorm";
			base.ShowIcon = false;
			base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			base.Tag = "AddNewNorm";
			Text = "AddNewNorm";
			tableLayoutPanel1.ResumeLayout(false);
			tableLayoutPanel1.PerformLayout();
			tableLayoutPanel2.ResumeLayout(false);
			tableLayoutPanel2.PerformLayout();
			tableLayoutPanel6.ResumeLayout(false);
			tableLayoutPanel6.PerformLayout();
			tableLayoutPanel3.ResumeLayout(false);
			tableLayoutPanel3.PerformLayout();
			((System.ComponentModel.ISupportInitialize)RollOfAvailableStandards).EndInit();
			((System.ComponentModel.ISupportInitialize)kryptonPanel1).EndInit();
			kryptonPanel1.ResumeLayout(false);
			kryptonPanel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)kryptonPanel2).EndInit();
			kryptonPanel2.ResumeLayout(false);
			kryptonPanel2.PerformLayout();
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
