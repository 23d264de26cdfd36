
namespace Foton3.KontrolkiGlowne.badania.tabele
{
    partial class ChoiceOfType
    {
        /// <summary>
        /// Wymagana zmienna projektanta.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private ComponentFactory.Krypton.Toolkit.KryptonButton PrzyciskZmianyNazwyTypu;
        private ComponentFactory.Krypton.Toolkit.KryptonButton PrzyciskDodawaniaTypuDoNormy;
        private ComponentFactory.Krypton.Toolkit.KryptonButton PrzyciskUsuwaniaTypu;
        private ComponentFactory.Krypton.Toolkit.KryptonGroupBox kryptonGroupBox2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private ComponentFactory.Krypton.Toolkit.KryptonGroupBox TypyNarzedziaEdycji;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox KolekcjaWczytanychNorm;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox WprowadzanyTekstDoEdycjiTypow;
        private ComponentFactory.Krypton.Toolkit.KryptonButton KreatorTworzeniaEdytowalnychNorm;
        private ComponentFactory.Krypton.Toolkit.KryptonButton PrzyciskUsuwaniaWybranejNormy;
        private ComponentFactory.Krypton.Toolkit.KryptonGroupBox PodtypyNarzedziaEdycji;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private ComponentFactory.Krypton.Toolkit.KryptonButton PrzyciskZmianyNazwyPodtypu;
        private ComponentFactory.Krypton.Toolkit.KryptonButton PrzyciskDodawaniaPodtypow;
        private ComponentFactory.Krypton.Toolkit.KryptonButton PrzyciskUsuwaniaPodtypu;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox WprowadzanyTekstDoEdycjiPodtypow;
        private ComponentFactory.Krypton.Toolkit.KryptonGroupBox WymaganeWartosciNarzedziaEdycji;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private KryptonDataGridViewPE5 TabelaTypow;
        private KryptonDataGridViewPE5 TabelaPodtypow;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel OstrzezenieBrakTekstuDlaTworzeniaLubEdycji;
        private ComponentFactory.Krypton.Toolkit.KryptonButton PrzyciskEdytowaniaTypow;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel OstrzezeniePodtyp;
        private System.Windows.Forms.Panel KolekcjaWymaganychWartosci;
        private ComponentFactory.Krypton.Toolkit.KryptonButton PrzywracanieWartosciDomyslnych;
        private ComponentFactory.Krypton.Toolkit.KryptonButton ZapisNowychWymaganychWartosci;



        /// <summary>
        /// Wyczyść wszystkie używane zasoby.
        /// </summary>
        /// <param name="disposing">prawda, jeżeli zarządzane zasoby powinny zostać zlikwidowane; Fałsz w przeciwnym wypadku.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Kod generowany przez Projektanta formularzy systemu Windows

        /// <summary>
        /// Metoda wymagana do obsługi projektanta — nie należy modyfikować
        /// jej zawartości w edytorze kodu.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChoiceOfType));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.kryptonGroupBox2 = new ComponentFactory.Krypton.Toolkit.KryptonGroupBox();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.KreatorTworzeniaEdytowalnychNorm = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.KolekcjaWczytanychNorm = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.PrzyciskUsuwaniaWybranejNormy = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.TypyNarzedziaEdycji = new ComponentFactory.Krypton.Toolkit.KryptonGroupBox();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.PrzyciskEdytowaniaTypow = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.PrzyciskDodawaniaTypuDoNormy = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.TabelaTypow = new KryptonDataGridViewPE5();
            this.TYPk_1_ID = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn();
            this.TYP_NormID = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn();
            this.TYP_NAME = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn();
            this.AssigningTableToTypes = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn();
            this.PrzyciskZmianyNazwyTypu = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.WprowadzanyTekstDoEdycjiTypow = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.PrzyciskUsuwaniaTypu = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.OstrzezenieBrakTekstuDlaTworzeniaLubEdycji = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.PodtypyNarzedziaEdycji = new ComponentFactory.Krypton.Toolkit.KryptonGroupBox();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.WprowadzanyTekstDoEdycjiPodtypow = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.PrzyciskUsuwaniaPodtypu = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.PrzyciskZmianyNazwyPodtypu = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.PrzyciskDodawaniaPodtypow = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.TabelaPodtypow = new KryptonDataGridViewPE5();
            this.SUBk_1_ID = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn();
            this.SUB_TypeID = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn();
            this.SUB_Name = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn();
            this.OstrzezeniePodtyp = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.WymaganeWartosciNarzedziaEdycji = new ComponentFactory.Krypton.Toolkit.KryptonGroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.ZapisNowychWymaganychWartosci = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.PrzywracanieWartosciDomyslnych = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.KolekcjaWymaganychWartosci = new System.Windows.Forms.Panel();
            this.tableLayoutPanel8 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
            this.kryptonButton3 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonButton4 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroupBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroupBox2.Panel)).BeginInit();
            this.kryptonGroupBox2.Panel.SuspendLayout();
            this.kryptonGroupBox2.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.KolekcjaWczytanychNorm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TypyNarzedziaEdycji)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TypyNarzedziaEdycji.Panel)).BeginInit();
            this.TypyNarzedziaEdycji.Panel.SuspendLayout();
            this.TypyNarzedziaEdycji.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TabelaTypow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PodtypyNarzedziaEdycji)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PodtypyNarzedziaEdycji.Panel)).BeginInit();
            this.PodtypyNarzedziaEdycji.Panel.SuspendLayout();
            this.PodtypyNarzedziaEdycji.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TabelaPodtypow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.WymaganeWartosciNarzedziaEdycji)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.WymaganeWartosciNarzedziaEdycji.Panel)).BeginInit();
            this.WymaganeWartosciNarzedziaEdycji.Panel.SuspendLayout();
            this.WymaganeWartosciNarzedziaEdycji.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel8.SuspendLayout();
            this.tableLayoutPanel7.SuspendLayout();
            this.SuspendLayout();
            // 
            // kryptonGroupBox2
            // 
            this.kryptonGroupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.kryptonGroupBox2.AutoSize = true;
            this.kryptonGroupBox2.CaptionStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.PanelHeaderWorkspace;
            this.kryptonGroupBox2.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelClient;
            this.kryptonGroupBox2.GroupBorderStyle = ComponentFactory.Krypton.Toolkit.PaletteBorderStyle.ControlClient;
            this.kryptonGroupBox2.Location = new System.Drawing.Point(15, 15);
            this.kryptonGroupBox2.Margin = new System.Windows.Forms.Padding(15);
            this.kryptonGroupBox2.MaximumSize = new System.Drawing.Size(1050, 108);
            this.kryptonGroupBox2.MinimumSize = new System.Drawing.Size(600, 108);
            this.kryptonGroupBox2.Name = "kryptonGroupBox2";
            // 
            // kryptonGroupBox2.Panel
            // 
            this.kryptonGroupBox2.Panel.Controls.Add(this.tableLayoutPanel3);
            this.kryptonGroupBox2.Size = new System.Drawing.Size(671, 108);
            this.kryptonGroupBox2.StateCommon.Content.LongText.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.kryptonGroupBox2.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.kryptonGroupBox2.TabIndex = 18;
            this.kryptonGroupBox2.Values.Heading = "kryptonGroupBox2Heading";
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel3.ColumnCount = 3;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel3.Controls.Add(this.KreatorTworzeniaEdytowalnychNorm, 2, 0);
            this.tableLayoutPanel3.Controls.Add(this.KolekcjaWczytanychNorm, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.PrzyciskUsuwaniaWybranejNormy, 1, 0);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel3.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.Size = new System.Drawing.Size(667, 83);
            this.tableLayoutPanel3.TabIndex = 0;
            // 
            // KreatorTworzeniaEdytowalnychNorm
            // 
            this.KreatorTworzeniaEdytowalnychNorm.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.ListItem;
            this.KreatorTworzeniaEdytowalnychNorm.Location = new System.Drawing.Point(572, 5);
            this.KreatorTworzeniaEdytowalnychNorm.Margin = new System.Windows.Forms.Padding(38, 5, 38, 5);
            this.KreatorTworzeniaEdytowalnychNorm.Name = "KreatorTworzeniaEdytowalnychNorm";
            this.KreatorTworzeniaEdytowalnychNorm.Size = new System.Drawing.Size(57, 58);
            this.KreatorTworzeniaEdytowalnychNorm.TabIndex = 4;
            this.KreatorTworzeniaEdytowalnychNorm.Values.Image = ((System.Drawing.Image)(resources.GetObject("KreatorTworzeniaEdytowalnychNorm.Values.Image")));
            this.KreatorTworzeniaEdytowalnychNorm.Values.Text = "";
            this.KreatorTworzeniaEdytowalnychNorm.Click += new System.EventHandler(this.KreatorTworzeniaEdytowalnychNorm_Click);
            this.KreatorTworzeniaEdytowalnychNorm.MouseHover += new System.EventHandler(this.BalloonNotification);
            // 
            // KolekcjaWczytanychNorm
            // 
            this.KolekcjaWczytanychNorm.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.KolekcjaWczytanychNorm.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.KolekcjaWczytanychNorm.DropDownWidth = 267;
            this.KolekcjaWczytanychNorm.ItemStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.InputControl;
            this.KolekcjaWczytanychNorm.Location = new System.Drawing.Point(4, 12);
            this.KolekcjaWczytanychNorm.Margin = new System.Windows.Forms.Padding(4, 0, 4, 2);
            this.KolekcjaWczytanychNorm.Name = "KolekcjaWczytanychNorm";
            this.KolekcjaWczytanychNorm.Size = new System.Drawing.Size(461, 57);
            this.KolekcjaWczytanychNorm.StateActive.ComboBox.Content.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Millimeter, ((byte)(238)));
            this.KolekcjaWczytanychNorm.TabIndex = 2;
            // 
            // PrzyciskUsuwaniaWybranejNormy
            // 
            this.PrzyciskUsuwaniaWybranejNormy.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.ListItem;
            this.PrzyciskUsuwaniaWybranejNormy.Location = new System.Drawing.Point(473, 5);
            this.PrzyciskUsuwaniaWybranejNormy.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.PrzyciskUsuwaniaWybranejNormy.Name = "PrzyciskUsuwaniaWybranejNormy";
            this.PrzyciskUsuwaniaWybranejNormy.Size = new System.Drawing.Size(57, 58);
            this.PrzyciskUsuwaniaWybranejNormy.TabIndex = 5;
            this.PrzyciskUsuwaniaWybranejNormy.Values.Image = ((System.Drawing.Image)(resources.GetObject("PrzyciskUsuwaniaWybranejNormy.Values.Image")));
            this.PrzyciskUsuwaniaWybranejNormy.Values.Text = "";
            this.PrzyciskUsuwaniaWybranejNormy.Click += new System.EventHandler(this.PrzyciskUsuwanieWybranejNormy_Click);
            this.PrzyciskUsuwaniaWybranejNormy.MouseHover += new System.EventHandler(this.BalloonNotification);
            // 
            // TypyNarzedziaEdycji
            // 
            this.TypyNarzedziaEdycji.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TypyNarzedziaEdycji.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelClient;
            this.TypyNarzedziaEdycji.GroupBorderStyle = ComponentFactory.Krypton.Toolkit.PaletteBorderStyle.ControlClient;
            this.TypyNarzedziaEdycji.Location = new System.Drawing.Point(15, 153);
            this.TypyNarzedziaEdycji.Margin = new System.Windows.Forms.Padding(15);
            this.TypyNarzedziaEdycji.Name = "TypyNarzedziaEdycji";
            // 
            // TypyNarzedziaEdycji.Panel
            // 
            this.TypyNarzedziaEdycji.Panel.Controls.Add(this.tableLayoutPanel4);
            this.TypyNarzedziaEdycji.Size = new System.Drawing.Size(671, 368);
            this.TypyNarzedziaEdycji.TabIndex = 19;
            this.TypyNarzedziaEdycji.Tag = "TypyNarzedziaEdycji";
            this.TypyNarzedziaEdycji.Values.Heading = "TypyNarzedziaEdycjiHeading";
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.AutoSize = true;
            this.tableLayoutPanel4.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel4.ColumnCount = 6;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel4.Controls.Add(this.PrzyciskEdytowaniaTypow, 1, 0);
            this.tableLayoutPanel4.Controls.Add(this.PrzyciskDodawaniaTypuDoNormy, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.TabelaTypow, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.PrzyciskZmianyNazwyTypu, 2, 0);
            this.tableLayoutPanel4.Controls.Add(this.WprowadzanyTekstDoEdycjiTypow, 4, 0);
            this.tableLayoutPanel4.Controls.Add(this.PrzyciskUsuwaniaTypu, 3, 0);
            this.tableLayoutPanel4.Controls.Add(this.OstrzezenieBrakTekstuDlaTworzeniaLubEdycji, 5, 0);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tableLayoutPanel4.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel4.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 2;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel4.Size = new System.Drawing.Size(667, 335);
            this.tableLayoutPanel4.TabIndex = 0;
            // 
            // PrzyciskEdytowaniaTypow
            // 
            this.PrzyciskEdytowaniaTypow.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.ListItem;
            this.PrzyciskEdytowaniaTypow.Location = new System.Drawing.Point(69, 5);
            this.PrzyciskEdytowaniaTypow.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.PrzyciskEdytowaniaTypow.Name = "PrzyciskEdytowaniaTypow";
            this.PrzyciskEdytowaniaTypow.Size = new System.Drawing.Size(76, 58);
            this.PrzyciskEdytowaniaTypow.TabIndex = 5;
            this.PrzyciskEdytowaniaTypow.Values.Image = ((System.Drawing.Image)(resources.GetObject("PrzyciskEdytowaniaTypow.Values.Image")));
            this.PrzyciskEdytowaniaTypow.Values.Text = "";
            this.PrzyciskEdytowaniaTypow.Click += new System.EventHandler(this.PrzyciskEdytowaniaPrzypisaniaTabelDoTypu_Click);
            this.PrzyciskEdytowaniaTypow.MouseHover += new System.EventHandler(this.BalloonNotification);
            // 
            // PrzyciskDodawaniaTypuDoNormy
            // 
            this.PrzyciskDodawaniaTypuDoNormy.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.ListItem;
            this.PrzyciskDodawaniaTypuDoNormy.Location = new System.Drawing.Point(4, 5);
            this.PrzyciskDodawaniaTypuDoNormy.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.PrzyciskDodawaniaTypuDoNormy.Name = "PrzyciskDodawaniaTypuDoNormy";
            this.PrzyciskDodawaniaTypuDoNormy.Size = new System.Drawing.Size(57, 58);
            this.PrzyciskDodawaniaTypuDoNormy.TabIndex = 1;
            this.PrzyciskDodawaniaTypuDoNormy.Values.Image = ((System.Drawing.Image)(resources.GetObject("PrzyciskDodawaniaTypuDoNormy.Values.Image")));
            this.PrzyciskDodawaniaTypuDoNormy.Values.Text = "";
            this.PrzyciskDodawaniaTypuDoNormy.Click += new System.EventHandler(this.KliknieciePrzyciskuDodaniaNowegoTypu);
            this.PrzyciskDodawaniaTypuDoNormy.MouseHover += new System.EventHandler(this.BalloonNotification);
            // 
            // TabelaTypow
            // 
            this.TabelaTypow.AllowUserToAddRows = false;
            this.TabelaTypow.AllowUserToDeleteRows = false;
            this.TabelaTypow.AllowUserToResizeColumns = false;
            this.TabelaTypow.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.TabelaTypow.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.TabelaTypow.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TabelaTypow.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.TabelaTypow.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.TYPk_1_ID,
            this.TYP_NormID,
            this.TYP_NAME,
            this.AssigningTableToTypes});
            this.tableLayoutPanel4.SetColumnSpan(this.TabelaTypow, 6);
            this.TabelaTypow.Location = new System.Drawing.Point(15, 76);
            this.TabelaTypow.Margin = new System.Windows.Forms.Padding(15, 8, 15, 15);
            this.TabelaTypow.Name = "TabelaTypow";
            this.TabelaTypow.RowHeadersWidth = 4;
            this.TabelaTypow.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.TabelaTypow.Size = new System.Drawing.Size(637, 252);
            this.TabelaTypow.TabIndex = 1;
            // 
            // TYPk_1_ID
            // 
            this.TYPk_1_ID.HeaderText = "TYPk_1_ID";
            this.TYPk_1_ID.MinimumWidth = 8;
            this.TYPk_1_ID.Name = "TYPk_1_ID";
            this.TYPk_1_ID.ReadOnly = true;
            this.TYPk_1_ID.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.TYPk_1_ID.Visible = false;
            this.TYPk_1_ID.Width = 100;
            // 
            // TYP_NormID
            // 
            this.TYP_NormID.HeaderText = "TYP_NormID";
            this.TYP_NormID.MinimumWidth = 8;
            this.TYP_NormID.Name = "TYP_NormID";
            this.TYP_NormID.ReadOnly = true;
            this.TYP_NormID.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.TYP_NormID.Visible = false;
            this.TYP_NormID.Width = 100;
            // 
            // TYP_NAME
            // 
            this.TYP_NAME.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.TYP_NAME.HeaderText = "";
            this.TYP_NAME.MinimumWidth = 8;
            this.TYP_NAME.Name = "TYP_NAME";
            this.TYP_NAME.ReadOnly = true;
            this.TYP_NAME.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.TYP_NAME.Width = 633;
            // 
            // AssigningTableToTypes
            // 
            this.AssigningTableToTypes.HeaderText = "AssigningTableToTypes";
            this.AssigningTableToTypes.MinimumWidth = 8;
            this.AssigningTableToTypes.Name = "AssigningTableToTypes";
            this.AssigningTableToTypes.ReadOnly = true;
            this.AssigningTableToTypes.Visible = false;
            this.AssigningTableToTypes.Width = 100;
            // 
            // PrzyciskZmianyNazwyTypu
            // 
            this.PrzyciskZmianyNazwyTypu.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.ListItem;
            this.PrzyciskZmianyNazwyTypu.Location = new System.Drawing.Point(153, 5);
            this.PrzyciskZmianyNazwyTypu.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.PrzyciskZmianyNazwyTypu.Name = "PrzyciskZmianyNazwyTypu";
            this.PrzyciskZmianyNazwyTypu.Size = new System.Drawing.Size(57, 58);
            this.PrzyciskZmianyNazwyTypu.TabIndex = 0;
            this.PrzyciskZmianyNazwyTypu.Values.Image = ((System.Drawing.Image)(resources.GetObject("PrzyciskZmianyNazwyTypu.Values.Image")));
            this.PrzyciskZmianyNazwyTypu.Values.Text = "";
            this.PrzyciskZmianyNazwyTypu.Click += new System.EventHandler(this.PrzyciskZmianyNazwyTypu_Click);
            this.PrzyciskZmianyNazwyTypu.MouseHover += new System.EventHandler(this.BalloonNotification);
            // 
            // WprowadzanyTekstDoEdycjiTypow
            // 
            this.WprowadzanyTekstDoEdycjiTypow.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.WprowadzanyTekstDoEdycjiTypow.Location = new System.Drawing.Point(283, 4);
            this.WprowadzanyTekstDoEdycjiTypow.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.WprowadzanyTekstDoEdycjiTypow.MinimumSize = new System.Drawing.Size(0, 38);
            this.WprowadzanyTekstDoEdycjiTypow.Name = "WprowadzanyTekstDoEdycjiTypow";
            this.WprowadzanyTekstDoEdycjiTypow.Size = new System.Drawing.Size(334, 59);
            this.WprowadzanyTekstDoEdycjiTypow.StateActive.Content.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Millimeter, ((byte)(238)));
            this.WprowadzanyTekstDoEdycjiTypow.TabIndex = 3;
            // 
            // PrzyciskUsuwaniaTypu
            // 
            this.PrzyciskUsuwaniaTypu.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.ListItem;
            this.PrzyciskUsuwaniaTypu.Location = new System.Drawing.Point(218, 5);
            this.PrzyciskUsuwaniaTypu.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.PrzyciskUsuwaniaTypu.Name = "PrzyciskUsuwaniaTypu";
            this.PrzyciskUsuwaniaTypu.Size = new System.Drawing.Size(57, 58);
            this.PrzyciskUsuwaniaTypu.TabIndex = 2;
            this.PrzyciskUsuwaniaTypu.Values.Image = ((System.Drawing.Image)(resources.GetObject("PrzyciskUsuwaniaTypu.Values.Image")));
            this.PrzyciskUsuwaniaTypu.Values.Text = "";
            this.PrzyciskUsuwaniaTypu.Click += new System.EventHandler(this.PrzyciskUsuwaniaTypu_Click);
            this.PrzyciskUsuwaniaTypu.MouseHover += new System.EventHandler(this.BalloonNotification);
            // 
            // OstrzezenieBrakTekstuDlaTworzeniaLubEdycji
            // 
            this.OstrzezenieBrakTekstuDlaTworzeniaLubEdycji.Location = new System.Drawing.Point(625, 5);
            this.OstrzezenieBrakTekstuDlaTworzeniaLubEdycji.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.OstrzezenieBrakTekstuDlaTworzeniaLubEdycji.Name = "OstrzezenieBrakTekstuDlaTworzeniaLubEdycji";
            this.OstrzezenieBrakTekstuDlaTworzeniaLubEdycji.Size = new System.Drawing.Size(38, 34);
            this.OstrzezenieBrakTekstuDlaTworzeniaLubEdycji.TabIndex = 4;
            this.OstrzezenieBrakTekstuDlaTworzeniaLubEdycji.Values.Image = ((System.Drawing.Image)(resources.GetObject("OstrzezenieBrakTekstuDlaTworzeniaLubEdycji.Values.Image")));
            this.OstrzezenieBrakTekstuDlaTworzeniaLubEdycji.Values.Text = "";
            this.OstrzezenieBrakTekstuDlaTworzeniaLubEdycji.Visible = false;
            // 
            // PodtypyNarzedziaEdycji
            // 
            this.PodtypyNarzedziaEdycji.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PodtypyNarzedziaEdycji.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowOnly;
            this.PodtypyNarzedziaEdycji.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelClient;
            this.PodtypyNarzedziaEdycji.GroupBorderStyle = ComponentFactory.Krypton.Toolkit.PaletteBorderStyle.ControlClient;
            this.PodtypyNarzedziaEdycji.Location = new System.Drawing.Point(15, 551);
            this.PodtypyNarzedziaEdycji.Margin = new System.Windows.Forms.Padding(15);
            this.PodtypyNarzedziaEdycji.Name = "PodtypyNarzedziaEdycji";
            // 
            // PodtypyNarzedziaEdycji.Panel
            // 
            this.PodtypyNarzedziaEdycji.Panel.Controls.Add(this.tableLayoutPanel5);
            this.PodtypyNarzedziaEdycji.Size = new System.Drawing.Size(671, 369);
            this.PodtypyNarzedziaEdycji.TabIndex = 20;
            this.PodtypyNarzedziaEdycji.Values.Heading = "PodtypyNarzedziaEdycjiHeading";
            // 
            // tableLayoutPanel5
            // 
            this.tableLayoutPanel5.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel5.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.tableLayoutPanel5.ColumnCount = 5;
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel5.Controls.Add(this.WprowadzanyTekstDoEdycjiPodtypow, 3, 0);
            this.tableLayoutPanel5.Controls.Add(this.PrzyciskUsuwaniaPodtypu, 2, 0);
            this.tableLayoutPanel5.Controls.Add(this.PrzyciskZmianyNazwyPodtypu, 1, 0);
            this.tableLayoutPanel5.Controls.Add(this.PrzyciskDodawaniaPodtypow, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.TabelaPodtypow, 0, 1);
            this.tableLayoutPanel5.Controls.Add(this.OstrzezeniePodtyp, 4, 0);
            this.tableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tableLayoutPanel5.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel5.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.tableLayoutPanel5.RowCount = 2;
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel5.Size = new System.Drawing.Size(667, 336);
            this.tableLayoutPanel5.TabIndex = 0;
            // 
            // WprowadzanyTekstDoEdycjiPodtypow
            // 
            this.WprowadzanyTekstDoEdycjiPodtypow.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.WprowadzanyTekstDoEdycjiPodtypow.Location = new System.Drawing.Point(199, 4);
            this.WprowadzanyTekstDoEdycjiPodtypow.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.WprowadzanyTekstDoEdycjiPodtypow.MinimumSize = new System.Drawing.Size(0, 38);
            this.WprowadzanyTekstDoEdycjiPodtypow.Name = "WprowadzanyTekstDoEdycjiPodtypow";
            this.WprowadzanyTekstDoEdycjiPodtypow.Size = new System.Drawing.Size(418, 59);
            this.WprowadzanyTekstDoEdycjiPodtypow.StateActive.Content.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Millimeter, ((byte)(238)));
            this.WprowadzanyTekstDoEdycjiPodtypow.TabIndex = 3;
            // 
            // PrzyciskUsuwaniaPodtypu
            // 
            this.PrzyciskUsuwaniaPodtypu.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.ListItem;
            this.PrzyciskUsuwaniaPodtypu.Location = new System.Drawing.Point(134, 5);
            this.PrzyciskUsuwaniaPodtypu.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.PrzyciskUsuwaniaPodtypu.Name = "PrzyciskUsuwaniaPodtypu";
            this.PrzyciskUsuwaniaPodtypu.Size = new System.Drawing.Size(57, 58);
            this.PrzyciskUsuwaniaPodtypu.TabIndex = 2;
            this.PrzyciskUsuwaniaPodtypu.Values.Image = ((System.Drawing.Image)(resources.GetObject("PrzyciskUsuwaniaPodtypu.Values.Image")));
            this.PrzyciskUsuwaniaPodtypu.Values.Text = "";
            this.PrzyciskUsuwaniaPodtypu.Click += new System.EventHandler(this.PrzyciskUsuwaniaPodtypu_Click);
            this.PrzyciskUsuwaniaPodtypu.MouseHover += new System.EventHandler(this.BalloonNotification);
            // 
            // PrzyciskZmianyNazwyPodtypu
            // 
            this.PrzyciskZmianyNazwyPodtypu.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.ListItem;
            this.PrzyciskZmianyNazwyPodtypu.Location = new System.Drawing.Point(69, 5);
            this.PrzyciskZmianyNazwyPodtypu.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.PrzyciskZmianyNazwyPodtypu.Name = "PrzyciskZmianyNazwyPodtypu";
            this.PrzyciskZmianyNazwyPodtypu.Size = new System.Drawing.Size(57, 58);
            this.PrzyciskZmianyNazwyPodtypu.TabIndex = 0;
            this.PrzyciskZmianyNazwyPodtypu.Values.Image = ((System.Drawing.Image)(resources.GetObject("PrzyciskZmianyNazwyPodtypu.Values.Image")));
            this.PrzyciskZmianyNazwyPodtypu.Values.Text = "";
            this.PrzyciskZmianyNazwyPodtypu.Click += new System.EventHandler(this.PrzyciskZmianyNazwyPodtypu_Click);
            this.PrzyciskZmianyNazwyPodtypu.MouseHover += new System.EventHandler(this.BalloonNotification);
            // 
            // PrzyciskDodawaniaPodtypow
            // 
            this.PrzyciskDodawaniaPodtypow.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.ListItem;
            this.PrzyciskDodawaniaPodtypow.Location = new System.Drawing.Point(4, 5);
            this.PrzyciskDodawaniaPodtypow.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.PrzyciskDodawaniaPodtypow.Name = "PrzyciskDodawaniaPodtypow";
            this.PrzyciskDodawaniaPodtypow.Size = new System.Drawing.Size(57, 58);
            this.PrzyciskDodawaniaPodtypow.TabIndex = 1;
            this.PrzyciskDodawaniaPodtypow.Values.Image = ((System.Drawing.Image)(resources.GetObject("PrzyciskDodawaniaPodtypow.Values.Image")));
            this.PrzyciskDodawaniaPodtypow.Values.Text = "";
            this.PrzyciskDodawaniaPodtypow.Click += new System.EventHandler(this.DodanieNowegoPodtypuDlaOkreslonegoTypu);
            this.PrzyciskDodawaniaPodtypow.MouseHover += new System.EventHandler(this.BalloonNotification);
            // 
            // TabelaPodtypow
            // 
            this.TabelaPodtypow.AllowUserToAddRows = false;
            this.TabelaPodtypow.AllowUserToDeleteRows = false;
            this.TabelaPodtypow.AllowUserToResizeColumns = false;
            this.TabelaPodtypow.AllowUserToResizeRows = false;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.TabelaPodtypow.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle2;
            this.TabelaPodtypow.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TabelaPodtypow.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.TabelaPodtypow.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.SUBk_1_ID,
            this.SUB_TypeID,
            this.SUB_Name});
            this.tableLayoutPanel5.SetColumnSpan(this.TabelaPodtypow, 5);
            this.TabelaPodtypow.Location = new System.Drawing.Point(15, 76);
            this.TabelaPodtypow.Margin = new System.Windows.Forms.Padding(15, 8, 15, 15);
            this.TabelaPodtypow.Name = "TabelaPodtypow";
            this.TabelaPodtypow.RowHeadersWidth = 4;
            this.TabelaPodtypow.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.TabelaPodtypow.Size = new System.Drawing.Size(637, 246);
            this.TabelaPodtypow.TabIndex = 1;
            // 
            // SUBk_1_ID
            // 
            this.SUBk_1_ID.HeaderText = "SUBk_1_ID";
            this.SUBk_1_ID.MinimumWidth = 8;
            this.SUBk_1_ID.Name = "SUBk_1_ID";
            this.SUBk_1_ID.ReadOnly = true;
            this.SUBk_1_ID.Visible = false;
            this.SUBk_1_ID.Width = 100;
            // 
            // SUB_TypeID
            // 
            this.SUB_TypeID.HeaderText = "SUB_TypeID";
            this.SUB_TypeID.MinimumWidth = 8;
            this.SUB_TypeID.Name = "SUB_TypeID";
            this.SUB_TypeID.ReadOnly = true;
            this.SUB_TypeID.Visible = false;
            this.SUB_TypeID.Width = 100;
            // 
            // SUB_Name
            // 
            this.SUB_Name.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.SUB_Name.HeaderText = "";
            this.SUB_Name.MinimumWidth = 8;
            this.SUB_Name.Name = "SUB_Name";
            this.SUB_Name.ReadOnly = true;
            this.SUB_Name.Width = 633;
            // 
            // OstrzezeniePodtyp
            // 
            this.OstrzezeniePodtyp.Location = new System.Drawing.Point(625, 5);
            this.OstrzezeniePodtyp.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.OstrzezeniePodtyp.Name = "OstrzezeniePodtyp";
            this.OstrzezeniePodtyp.Size = new System.Drawing.Size(38, 34);
            this.OstrzezeniePodtyp.TabIndex = 5;
            this.OstrzezeniePodtyp.Values.Image = ((System.Drawing.Image)(resources.GetObject("OstrzezeniePodtyp.Values.Image")));
            this.OstrzezeniePodtyp.Values.Text = "";
            this.OstrzezeniePodtyp.Visible = false;
            // 
            // WymaganeWartosciNarzedziaEdycji
            // 
            this.WymaganeWartosciNarzedziaEdycji.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.WymaganeWartosciNarzedziaEdycji.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowOnly;
            this.WymaganeWartosciNarzedziaEdycji.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelClient;
            this.WymaganeWartosciNarzedziaEdycji.GroupBorderStyle = ComponentFactory.Krypton.Toolkit.PaletteBorderStyle.ControlClient;
            this.WymaganeWartosciNarzedziaEdycji.Location = new System.Drawing.Point(716, 15);
            this.WymaganeWartosciNarzedziaEdycji.Margin = new System.Windows.Forms.Padding(15);
            this.WymaganeWartosciNarzedziaEdycji.Name = "WymaganeWartosciNarzedziaEdycji";
            // 
            // WymaganeWartosciNarzedziaEdycji.Panel
            // 
            this.WymaganeWartosciNarzedziaEdycji.Panel.Controls.Add(this.tableLayoutPanel2);
            this.tableLayoutPanel8.SetRowSpan(this.WymaganeWartosciNarzedziaEdycji, 2);
            this.WymaganeWartosciNarzedziaEdycji.Size = new System.Drawing.Size(672, 506);
            this.WymaganeWartosciNarzedziaEdycji.TabIndex = 22;
            this.WymaganeWartosciNarzedziaEdycji.Values.Heading = "WymaganeWartosciNarzedziaEdycjiHeading";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.AutoSize = true;
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.Controls.Add(this.ZapisNowychWymaganychWartosci, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.PrzywracanieWartosciDomyslnych, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.KolekcjaWymaganychWartosci, 0, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.Size = new System.Drawing.Size(668, 473);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // ZapisNowychWymaganychWartosci
            // 
            this.ZapisNowychWymaganychWartosci.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.ListItem;
            this.ZapisNowychWymaganychWartosci.Location = new System.Drawing.Point(69, 410);
            this.ZapisNowychWymaganychWartosci.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.ZapisNowychWymaganychWartosci.Name = "ZapisNowychWymaganychWartosci";
            this.ZapisNowychWymaganychWartosci.Size = new System.Drawing.Size(57, 58);
            this.ZapisNowychWymaganychWartosci.TabIndex = 1;
            this.ZapisNowychWymaganychWartosci.Values.Image = ((System.Drawing.Image)(resources.GetObject("ZapisNowychWymaganychWartosci.Values.Image")));
            this.ZapisNowychWymaganychWartosci.Values.Text = "";
            this.ZapisNowychWymaganychWartosci.Click += new System.EventHandler(this.kryptonButton2_Click);
            this.ZapisNowychWymaganychWartosci.MouseHover += new System.EventHandler(this.BalloonNotification);
            // 
            // PrzywracanieWartosciDomyslnych
            // 
            this.PrzywracanieWartosciDomyslnych.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.ListItem;
            this.PrzywracanieWartosciDomyslnych.Location = new System.Drawing.Point(4, 410);
            this.PrzywracanieWartosciDomyslnych.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.PrzywracanieWartosciDomyslnych.Name = "PrzywracanieWartosciDomyslnych";
            this.PrzywracanieWartosciDomyslnych.Size = new System.Drawing.Size(57, 58);
            this.PrzywracanieWartosciDomyslnych.TabIndex = 0;
            this.PrzywracanieWartosciDomyslnych.Values.Image = ((System.Drawing.Image)(resources.GetObject("PrzywracanieWartosciDomyslnych.Values.Image")));
            this.PrzywracanieWartosciDomyslnych.Values.Text = "";
            this.PrzywracanieWartosciDomyslnych.Click += new System.EventHandler(this.kryptonButton1_Click);
            this.PrzywracanieWartosciDomyslnych.MouseHover += new System.EventHandler(this.BalloonNotification);
            // 
            // KolekcjaWymaganychWartosci
            // 
            this.KolekcjaWymaganychWartosci.AutoScroll = true;
            this.KolekcjaWymaganychWartosci.AutoSize = true;
            this.tableLayoutPanel2.SetColumnSpan(this.KolekcjaWymaganychWartosci, 2);
            this.KolekcjaWymaganychWartosci.Dock = System.Windows.Forms.DockStyle.Fill;
            this.KolekcjaWymaganychWartosci.Location = new System.Drawing.Point(4, 5);
            this.KolekcjaWymaganychWartosci.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.KolekcjaWymaganychWartosci.Name = "KolekcjaWymaganychWartosci";
            this.KolekcjaWymaganychWartosci.Size = new System.Drawing.Size(660, 395);
            this.KolekcjaWymaganychWartosci.TabIndex = 0;
            // 
            // tableLayoutPanel8
            // 
            this.tableLayoutPanel8.ColumnCount = 2;
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel8.Controls.Add(this.tableLayoutPanel7, 1, 2);
            this.tableLayoutPanel8.Controls.Add(this.WymaganeWartosciNarzedziaEdycji, 1, 0);
            this.tableLayoutPanel8.Controls.Add(this.PodtypyNarzedziaEdycji, 0, 2);
            this.tableLayoutPanel8.Controls.Add(this.kryptonGroupBox2, 0, 0);
            this.tableLayoutPanel8.Controls.Add(this.TypyNarzedziaEdycji, 0, 1);
            this.tableLayoutPanel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel8.Location = new System.Drawing.Point(8, 8);
            this.tableLayoutPanel8.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tableLayoutPanel8.Name = "tableLayoutPanel8";
            this.tableLayoutPanel8.RowCount = 3;
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel8.Size = new System.Drawing.Size(1403, 935);
            this.tableLayoutPanel8.TabIndex = 1;
            // 
            // tableLayoutPanel7
            // 
            this.tableLayoutPanel7.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel7.ColumnCount = 2;
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel7.Controls.Add(this.kryptonButton3, 0, 0);
            this.tableLayoutPanel7.Controls.Add(this.kryptonButton4, 1, 0);
            this.tableLayoutPanel7.Location = new System.Drawing.Point(705, 541);
            this.tableLayoutPanel7.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tableLayoutPanel7.Name = "tableLayoutPanel7";
            this.tableLayoutPanel7.RowCount = 1;
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 389F));
            this.tableLayoutPanel7.Size = new System.Drawing.Size(694, 389);
            this.tableLayoutPanel7.TabIndex = 23;
            // 
            // kryptonButton3
            // 
            this.kryptonButton3.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.ListItem;
            this.kryptonButton3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.kryptonButton3.Location = new System.Drawing.Point(15, 294);
            this.kryptonButton3.Margin = new System.Windows.Forms.Padding(15);
            this.kryptonButton3.Name = "kryptonButton3";
            this.kryptonButton3.Size = new System.Drawing.Size(317, 80);
            this.kryptonButton3.TabIndex = 0;
            this.kryptonButton3.Values.Image = ((System.Drawing.Image)(resources.GetObject("kryptonButton3.Values.Image")));
            this.kryptonButton3.Values.Text = "";
            this.kryptonButton3.Click += new System.EventHandler(this.kryptonButton3_Click);
            this.kryptonButton3.MouseHover += new System.EventHandler(this.BalloonNotification);
            // 
            // kryptonButton4
            // 
            this.kryptonButton4.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.ListItem;
            this.kryptonButton4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.kryptonButton4.Location = new System.Drawing.Point(362, 294);
            this.kryptonButton4.Margin = new System.Windows.Forms.Padding(15);
            this.kryptonButton4.Name = "kryptonButton4";
            this.kryptonButton4.Size = new System.Drawing.Size(317, 80);
            this.kryptonButton4.TabIndex = 1;
            this.kryptonButton4.Values.Image = ((System.Drawing.Image)(resources.GetObject("kryptonButton4.Values.Image")));
            this.kryptonButton4.Values.Text = "";
            this.kryptonButton4.Click += new System.EventHandler(this.kryptonButton4_Click);
            this.kryptonButton4.MouseHover += new System.EventHandler(this.BalloonNotification);
            // 
            // ChoiceOfType
            // 
            this.AccessibleDescription = "";
            this.AccessibleName = "";
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.ClientSize = new System.Drawing.Size(1419, 951);
            this.Controls.Add(this.tableLayoutPanel8);
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelClient;
            this.GroupBorderStyle = ComponentFactory.Krypton.Toolkit.PaletteBorderStyle.ControlClient;
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(1189, 893);
            this.Name = "ChoiceOfType";
            this.Padding = new System.Windows.Forms.Padding(8);
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Dodawanie nowej normy";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroupBox2.Panel)).EndInit();
            this.kryptonGroupBox2.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroupBox2)).EndInit();
            this.kryptonGroupBox2.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.KolekcjaWczytanychNorm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TypyNarzedziaEdycji.Panel)).EndInit();
            this.TypyNarzedziaEdycji.Panel.ResumeLayout(false);
            this.TypyNarzedziaEdycji.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TypyNarzedziaEdycji)).EndInit();
            this.TypyNarzedziaEdycji.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TabelaTypow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PodtypyNarzedziaEdycji.Panel)).EndInit();
            this.PodtypyNarzedziaEdycji.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PodtypyNarzedziaEdycji)).EndInit();
            this.PodtypyNarzedziaEdycji.ResumeLayout(false);
            this.tableLayoutPanel5.ResumeLayout(false);
            this.tableLayoutPanel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TabelaPodtypow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.WymaganeWartosciNarzedziaEdycji.Panel)).EndInit();
            this.WymaganeWartosciNarzedziaEdycji.Panel.ResumeLayout(false);
            this.WymaganeWartosciNarzedziaEdycji.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.WymaganeWartosciNarzedziaEdycji)).EndInit();
            this.WymaganeWartosciNarzedziaEdycji.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.tableLayoutPanel7.ResumeLayout(false);
            this.tableLayoutPanel8.ResumeLayout(false);
            this.tableLayoutPanel8.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn TYPk_1_ID;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn TYP_NormID;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn TYP_NAME;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn AssigningTableToTypes;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn SUBk_1_ID;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn SUB_TypeID;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn SUB_Name;

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel8;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButton3;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButton4;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel7;
    }
}
