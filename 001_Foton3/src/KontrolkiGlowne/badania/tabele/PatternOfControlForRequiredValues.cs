/*
 * A one-row editor for a required value, made of a description label, a label with the comparison
 * operator and a text box holding the number. The data constructor fills these from stored strings
 * and keeps the id for IdInTableRequiredValue. Typing is limited to digits, separators and control
 * keys, and when focus leaves the box its text is rounded to two decimals. Callers read the value
 * back through getvalueFromkryptonNumericUpDown1.
 */
using System;
using System.Windows.Forms;

namespace Foton3.KontrolkiGlowne.badania.tabele
{
    class PatternOfControlForRequiredValues : UserControl
    {
        private TableLayoutPanel tableLayoutPanel1;
        private BraroRa.Controls.LabelWithSubOrSuperscript kryptonLabel1;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel2;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox kryptonTextBox1;
        /// <summary>
        /// Passes the current box text through the helper on every read, so it gives what is typed
        /// now, not the value from the database.
        /// </summary>
        public string getvalueFromkryptonNumericUpDown1 { get => KlasaPomocnicza.AlwaysSaveNumberAsDot(kryptonTextBox1.Text); }
        private string readablevalueFromDataBase;
        private string idInTableRequiredValue;
        public string IdInTableRequiredValue { get => idInTableRequiredValue; }

        public PatternOfControlForRequiredValues()
        {
            InitializeComponent();

            DoubleBuffered = true;

            kryptonTextBox1.KeyPress += CustomValuesKeyPressed;
            kryptonTextBox1.Leave += CheckIfValueEnteredByUserIsCorrect;
        }

        /// <summary>
        /// Chains to the parameterless constructor first, so the child controls and the handlers
        /// exist before their Text is set.
        /// </summary>
        public PatternOfControlForRequiredValues(string description, string sign, string valueFromDataBase, string idInTableRequiredValue) : this()
        {
            readablevalueFromDataBase = valueFromDataBase;  
            kryptonLabel1.Text = description;
            kryptonLabel2.Text = SettingAppropriateGraphicCharacter(sign);
            kryptonTextBox1.Text = KlasaPomocnicza.ConvertToDouble(valueFromDataBase).ToString();
            this.idInTableRequiredValue = idInTableRequiredValue;
        }

        /// <summary>
        /// Maps sign codes "0" to "4" to =, &gt;, &gt;=, &lt; and &lt;=; any other code, null
        /// included, shows " = ".
        /// </summary>
        private string SettingAppropriateGraphicCharacter(string sign)
        {
           switch (sign)
            {
                case "0":
                    return " = ";
                case "1":
                    return " > ";
                case "2":
                    return " >= ";
                case "3":
                    return " < ";
                case "4":
                    return " <= ";
                default:
                    return " = ";
            }
        }


        private void CustomValuesKeyPressed(object sender, KeyPressEventArgs e)
        {
            // Control keys stay allowed so Backspace and similar keys still work; both '.' and ','
            // are accepted as separators.
            if (!(char.IsControl(e.KeyChar)) && !(char.IsDigit(e.KeyChar)) && (e.KeyChar != '.') && (e.KeyChar != ','))
            {   
                e.Handled = true;
            }
        }

        private void CheckIfValueEnteredByUserIsCorrect(object sender, System.EventArgs e)
        {
            // Example: a box value converted to 3.456 is shown as 3.46, and ToString writes it
            // with the current culture's separator.
            kryptonTextBox1.Text = Math.Round(KlasaPomocnicza.ConvertToDouble(getvalueFromkryptonNumericUpDown1),2).ToString() ;
        }

        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.kryptonLabel1 = new BraroRa.Controls.LabelWithSubOrSuperscript();
            this.kryptonLabel2 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonTextBox1 = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel1.Controls.Add(this.kryptonLabel1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.kryptonLabel2, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.kryptonTextBox1, 2, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(200, 34);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // kryptonLabel1
            // 
            this.kryptonLabel1.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.kryptonLabel1.AutoSize = true;
            this.kryptonLabel1.Location = new System.Drawing.Point(0, 7);
            this.kryptonLabel1.Margin = new System.Windows.Forms.Padding(0);
            this.kryptonLabel1.Name = "kryptonLabel1";
            this.kryptonLabel1.Size = new System.Drawing.Size(50, 20);
            this.kryptonLabel1.TabIndex = 0;
            this.kryptonLabel1.Text = "kryptonLabel1";
            this.kryptonLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // kryptonLabel2
            // 
            this.kryptonLabel2.Location = new System.Drawing.Point(53, 3);
            this.kryptonLabel2.Name = "kryptonLabel2";
            this.kryptonLabel2.Size = new System.Drawing.Size(44, 29);
            this.kryptonLabel2.TabIndex = 1;
            this.kryptonLabel2.Values.Text = "kryptonLabel2";
            // 
            // kryptonTextBox1
            // 
            this.kryptonTextBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonTextBox1.Location = new System.Drawing.Point(100, 0);
            this.kryptonTextBox1.Margin = new System.Windows.Forms.Padding(0);
            this.kryptonTextBox1.Name = "kryptonTextBox1";
            this.kryptonTextBox1.Size = new System.Drawing.Size(100, 31);
            this.kryptonTextBox1.TabIndex = 2;
            this.kryptonTextBox1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // PatternOfControlForRequiredValues
            // 
            this.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "PatternOfControlForRequiredValues";
            this.Size = new System.Drawing.Size(200, 34);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
