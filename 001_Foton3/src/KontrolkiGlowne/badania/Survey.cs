/*
 * A tile control for the main menu that shows one protocol type: its icon, its caption and its
 * number of measurements. The constructor stores the type, group, caption and count after
 * InitializeComponent has built the labels, and AddImage then fills them. GOR and ENE variants are
 * mapped to the icon of their base type. CompareTo orders tiles by group.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Foton3.DastawcyDanych.Protocol;

namespace Foton3.KontrolkiGlowne.badania
{
    /// <summary>
    /// Klasa reflektuje badanie w menu aplikacji (na ekranie głównym)
    /// </summary>
    public class Survey : UserControl, IComparable
    {
        private int group;
        private TableAndElements typ;
        private string text;

        private TableLayoutPanel tableLayoutPanel1;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel1;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel3;
        private FlowLayoutPanel flowLayoutPanel1;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel2;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel4;
        private Image image;
        private int numberOfMeasurements;

        public int Group
        {
            get { return group; }
        }
        public TableAndElements Typ
        {
            get { return typ; }
        }
        public int NumberOfMeasurements
        {
            get { return numberOfMeasurements; }
        }
        public Image _Image
        {
            get { return image; }
        }
        /// <summary>
        /// Hides Control.Text and returns the caption given to the constructor, which AddImage puts
        /// on kryptonLabel3.
        /// </summary>
        public string Text
        {
            get { return text; }
        }

        /// <summary>
        /// Nowe badanie. TYP i GRUPA jako nastawy
        /// </summary>
        /// <param name="typ">typ badania</param>
        /// <param name="group">grupa w której badanie</param>
        /// <param name="numberOfMeasurments">Ilość pomiarów w badaniu</param>
        public Survey(TableAndElements typ, int group, string text, int numberOfMeasurments)
        {
            InitializeComponent();
            this.typ = typ;
            this.group = group;
            this.numberOfMeasurements = numberOfMeasurments;
            this.text = text;
            AddImage();
        }

        /// <summary>
        /// Dodaje zdjęcie do tabelki
        /// </summary>
        public void AddImage()
        {
            // Needs the labels created by InitializeComponent, so it runs after it. E.g.
            // TableF03bGOR loads "IkonyProtokolow.TableF03b.png", and a type with no mapping uses
            // its own enum name. The measurement-count caption is read through Program.Lang.
            image = foton3.resource.Zasoby.LoadImage("IkonyProtokolow." + 
                CreateNameOfCorrespondingIcon(typ) + ".png");
            kryptonLabel1.Values.Image= image;
            kryptonLabel2.Text = Program.Lang.ReadString("Survey", "NumberOfMeasurments", 
                "NumberOfMeasurments");
            kryptonLabel4.Text = numberOfMeasurements.ToString();
            kryptonLabel3.Text = text;
        }

        /// <summary>
        /// Only the GOR and ENE variants of F01, F03a to F03c and F04a to F04b are folded to their
        /// base name, so each variant shares its base type's icon.
        /// </summary>
        private string CreateNameOfCorrespondingIcon(TableAndElements tableAndElemnts)
        {
            switch (tableAndElemnts)
            {
                case TableAndElements.TableF01GOR:
                case TableAndElements.TableF01ENE:
                    return "TableF01";
                case TableAndElements.TableF03aGOR:
                case TableAndElements.TableF03aENE:
                    return "TableF03a";
                case TableAndElements.TableF03bGOR:
                case TableAndElements.TableF03bENE:
                    return "TableF03b";
                case TableAndElements.TableF03cGOR:
                case TableAndElements.TableF03cENE:
                    return "TableF03c";
                case TableAndElements.TableF04aGOR:
                case TableAndElements.TableF04aENE:
                    return "TableF04a";
                case TableAndElements.TableF04bGOR:
                case TableAndElements.TableF04bENE:
                    return "TableF04b";
                default:
                    return tableAndElemnts.ToString();
            }
        }

        /// <summary>
        /// Orders tiles by group number; comparing with anything that is not a Survey reports them
        /// as equal.
        /// </summary>
        public int CompareTo(object obj)
        {
            if (obj is Survey)
            {
                return Group.CompareTo(((Survey)obj).group);
            }
            return 0;
        }

        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.kryptonLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel3 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.flowLayoutPanel1 = new FlowLayoutPanel();
            this.kryptonLabel2 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel4 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.tableLayoutPanel1.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.kryptonLabel1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.kryptonLabel3, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel1, 0, 1);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.Size = new Size(400, 120);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // kryptonLabel1
            // 
            this.kryptonLabel1.Dock = DockStyle.Fill;
            this.kryptonLabel1.Location = new Point(5, 3);
            this.kryptonLabel1.Margin = new Padding(5, 3, 3, 3);
            this.kryptonLabel1.Name = "kryptonLabel1";
            this.kryptonLabel1.Size = new Size(24, 19);
            this.kryptonLabel1.TabIndex = 0;
            this.kryptonLabel1.Values.Text = "";
            // 
            // kryptonLabel3
            // 
            this.kryptonLabel3.Dock = DockStyle.Left;
            this.kryptonLabel3.Location = new Point(37, 20);
            this.kryptonLabel3.Margin = new Padding(5, 20, 3, 3);
            this.kryptonLabel3.Name = "kryptonLabel3";
            this.kryptonLabel3.Size = new Size(6, 2);
            this.kryptonLabel3.TabIndex = 2;
            this.kryptonLabel3.Values.Text = "";
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.Controls.Add(this.kryptonLabel2);
            this.flowLayoutPanel1.Controls.Add(this.kryptonLabel4);
            this.flowLayoutPanel1.Dock = DockStyle.Fill;
            this.flowLayoutPanel1.Location = new Point(5, 28);
            this.flowLayoutPanel1.Margin = new Padding(5, 3, 3, 3);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new Size(24, 89);
            this.flowLayoutPanel1.TabIndex = 3;
            // 
            // kryptonLabel2
            // 
            this.kryptonLabel2.Dock = DockStyle.Fill;
            this.kryptonLabel2.Location = new Point(3, 3);
            this.kryptonLabel2.Name = "kryptonLabel2";
            this.kryptonLabel2.Size = new Size(6, 2);
            this.kryptonLabel2.TabIndex = 0;
            this.kryptonLabel2.Values.Text = "";
            // 
            // kryptonLabel4
            // 
            this.kryptonLabel4.Dock = DockStyle.Fill;
            this.kryptonLabel4.Location = new Point(15, 3);
            this.kryptonLabel4.Name = "kryptonLabel4";
            this.kryptonLabel4.Size = new Size(6, 2);
            this.kryptonLabel4.TabIndex = 1;
            this.kryptonLabel4.Values.Text = "";
            // 
            // Survey
            // 
            this.AutoValidate = AutoValidate.EnablePreventFocusChange;
            this.BackColor = Color.FromArgb(255, 96, 28);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "Survey";
            this.Size = new Size(400, 120);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
