/*
 * A modal dialog that edits one node of the protocol's object tree: its element type, name,
 * description and an optional next-test date. EditObject creates the form and loads the node by id
 * through LoadDataAutoFromProtocol. That method fills the fields via SetData and localizes the
 * date drop-down, then EditObject shows the dialog. On OK, the fields are written back through
 * EditMainPropertyChild. The date can be typed, picked on a calendar, derived from the measurement
 * date plus 1, 3 or 5 years, or copied from the owner node. Edits to the name, description, date,
 * type or checkbox enable OK.
 */
using ComponentFactory.Krypton.Toolkit;
using Foton3.DastawcyDanych.Protocol;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Foton3.KontrolkiGlowne.navigationBar
{
    public class frmEditTreeObject : KryptonForm
    {
        #region Start form
        /// <summary>
        /// Returns true only when the dialog closes with OK. An id below zero skips loading, so the
        /// fields keep their designer defaults. An empty Point, which includes (0,0), leaves the
        /// form centred on the main form.
        /// </summary>
        public static bool EditObject( int TREk_1_ID, Point startPosition )
        {
            var f = new frmEditTreeObject();
            f._TREk_1_ID = TREk_1_ID;
            bool rezult = false;
            if ( f._TREk_1_ID > -1 )
            {
                f.LoadDataAutoFromProtocol( f._TREk_1_ID );
            }
            if ( !startPosition.IsEmpty )
            {
                f.StartPosition = FormStartPosition.Manual;
                f.Top = startPosition.Y;
                f.Left = startPosition.X;
            }
            if ( f.ShowDialog( Program.mainForm ) == DialogResult.OK )
            {
                rezult = true;
            }
            // A form shown with ShowDialog is not disposed when it closes, so it is released here
            // after its result has been read.
            f.Dispose();
            return rezult;
        }
        #endregion Start form
        #region Proprtisies, fields & others code
        /// <summary>
        /// Id of the edited node, or -1 when none was loaded; it is passed to EditMainPropertyChild
        /// and to the gallery.
        /// </summary>
        private int _TREk_1_ID = -1;
        /// <summary>
        /// Backing field of currentTyp; SetData reads it after the property setter has refreshed
        /// the type button.
        /// </summary>
        private TreeElements _currentTyp;
        public frmEditTreeObject()
        {
            InitializeComponent();
            Program.interfaceLang.WczytajAutoDlaKontenera(this.Controls, true, this.Name);
            LoadElementToAddButton();
            // The panels take the palette's InputControlRibbon back colour so they blend with the
            // input controls.
            tableLayoutPanel1.BackColor = Program.kryptonManager.GlobalPalette.GetBackColor1( PaletteBackStyle.InputControlRibbon, PaletteState.Normal );
            flowLayoutPanel1.BackColor = tableLayoutPanel1.BackColor;
        }
        /// <summary>
        /// Adds one menu entry per TreeElements value, in enum order. Each image resource is named
        /// after the enum name, and the text and extra text come from the protocol. Tag keeps the
        /// enum value for item_Click. The separator inserted at index 1 follows the first entry;
        /// for non-ROOT nodes SetData removes entry 0, which leaves the separator at the top.
        /// </summary>
        private void LoadElementToAddButton()
        {
            foreach ( TreeElements item in Enum.GetValues( typeof( TreeElements ) ) )
            {
                Image img = foton3.resource.Zasoby.LoadImage( "TreeViewObject._32." + Enum.GetName( typeof( TreeElements ), item ) + ".png" );
                KryptonContextMenuItem menuItem = new KryptonContextMenuItem();
                menuItem.Image = img;
                menuItem.Tag = item;
                menuItem.Text = Program.protokol.ObiectTree.InterfaceElementTyp( item );
                menuItem.ExtraText = Program.protokol.ObiectTree.InterfaceElementDescription( item );
                menuItem.Click += item_Click;
                typMenu.Items.Add( menuItem );
            }
            //inserting spearetaro between to first oitems
            typMenu.Items.Insert( 1, new KryptonContextMenuSeparator() );
        }
        /// <summary>
        /// Setting the checkbox raises labelNextTestDate_CheckedChanged, which enables or disables
        /// the date box to match. With no stored date, the box is prefilled with the protocol-wide
        /// default as a suggestion; buttonOK_Click blanks it if the box stays unchecked. A ROOT
        /// node loses its type menu so its type cannot change. Each call to this method removes
        /// another menu entry, so it runs once per form. OK is disabled last because the text
        /// assignments above fire ModifyProperty.
        /// </summary>
        public void SetData( TreeElements typ, string nazwa, string description, string nextDateTest )
        {
            this.currentTyp = typ;
            textBoxNazwa.Text = nazwa;
            textBoxOpis.Text = description;
            if ( string.IsNullOrEmpty( nextDateTest ) )
            {
                labelNextTestDate.Checked = false;
                textBoxNextTestDate.Text = Program.protokol.mainInformationData.DataKolejnychPomiarow;
            }
            else
            {
                labelNextTestDate.Checked = true;
                textBoxNextTestDate.Text = nextDateTest;
            }
            if ( _currentTyp == TreeElements.ROOT )
            {
                buttonTyp.KryptonContextMenu = null;
            }
            else
            {
                typMenu.Items.RemoveAt( 0 );
            }
            buttonOK.Enabled = false;
        }
        /// <summary>
        /// Node loaded from the tree; the handlers read its nextDataTest, OwnerID and TREk_1_ID
        /// from it.
        /// </summary>
        private ProtocolClassTree.TreeObject obiekt = null;
        private void LoadDataAutoFromProtocol( int TREk_1_ID )
        {
            obiekt = Program.protokol.ObiectTree.GetObjectFromTree( TREk_1_ID );
            SetData( obiekt.Typ, obiekt.name, obiekt.description, obiekt.nextDataTest );
            // Appends the attachment count on a second line, e.g. caption "Gallery" with 3
            // attachments becomes "Gallery\n(3)".
            buttonGallery.Values.Text = buttonGallery.Values.Text +
                "\n(" + Program.protokol.Zasoby.ZalacznikiCount( obiekt.TREk_1_ID ).ToString() + ")";
            LoadTextContextMenuNextData();
        }
        /// <summary>
        /// Drops the reference to the loaded node when the window handle is destroyed.
        /// </summary>
        protected override void DestroyHandle()
        {
            obiekt = null;
            base.DestroyHandle();
        }
        /// <summary>
        /// The setter reloads the button image by enum name and the localized caption. A caption
        /// change raises buttonTyp.TextChanged, which is wired to ModifyProperty and so enables OK.
        /// </summary>
        public TreeElements currentTyp
        {
            get { return _currentTyp; }
            set
            {
                _currentTyp = value;
                buttonTyp.Values.Image = foton3.resource.Zasoby.LoadImage( "TreeViewObject._32." + Enum.GetName( typeof( TreeElements ), _currentTyp ) + ".png" );
                buttonTyp.Text = Program.protokol.ObiectTree.InterfaceElementTyp( _currentTyp );
                buttonTyp.Refresh();
            }
        }
        #endregion Proprtisies, fields & others code
        #region Events
        private void item_Click( object sender, EventArgs e )
        {
            // The menu item's Tag holds the TreeElements value stored by LoadElementToAddButton.
            if ( sender is KryptonContextMenuItem ) currentTyp = (TreeElements)( (sender as KryptonContextMenuItem).Tag );
        }
        private void ModifyProperty( object sender, EventArgs e )
        {
            buttonOK.Enabled = true;
        }
        private void buttonOK_Click( object sender, EventArgs e )
        {
            // An unchecked box saves a null date, so the node stores no next-test date.
            if ( !labelNextTestDate.Checked ) textBoxNextTestDate.Text = null;
            Program.protokol.ObiectTree.EditMainPropertyChild(
                _TREk_1_ID,
                textBoxNazwa.Text,
                textBoxOpis.Text,
                textBoxNextTestDate.Text,
                currentTyp );
            // Setting DialogResult closes the modal dialog, and EditObject then returns true.
            DialogResult = DialogResult.OK;
        }
        private void buttonCancel_Click( object sender, EventArgs e )
        {
            DialogResult = DialogResult.Cancel;
        }
        private void frmEditTreeObject_Shown( object sender, EventArgs e )
        {
            Program.FixDisplay( this );
        }
        /// <summary>
        /// Builds a schedule task from the protocol's owner and object fields. The title comes from
        /// a localized template with %1% replaced by the protocol number and %2% by the current
        /// name text. The date comes from the node's stored nextDataTest, not the text box, and
        /// falls back to the protocol default.
        /// </summary>
        private void buttonAddToHarmonogram_Click( object sender, EventArgs e )
        {
            string klient = Program.protokol.mainInformationData.Wlasciciel;
            string auto = Program.protokol.mainInformationData.Obiekt;
            string nazwa = Program.interfaceLang.ReadString( "frmHarmonogram", "tastTitle_NextProtocolDateForObject", "tastTitle_NextProtocolDateForObject" ).
                Replace( "%1%", Program.protokol.mainInformationData.NumerProtokoluValue ).
                Replace( "%2%", textBoxNazwa.Text );
            string nazwaProtokolu = Program.protokol.FileName;
            DateTime date;
            string data = obiekt.nextDataTest;
            if ( string.IsNullOrEmpty( data ) ) data = Program.protokol.mainInformationData.DataKolejnychPomiarow;
            // A range written as "d1 - d2" does not parse whole, so it is cut to the text before "
            // - " and parsed again; if that also fails, the current time is used.
            if ( !DateTime.TryParse( data, out date ) )
            {
                int index = data.IndexOf( " - " );
                if ( index > -1 && index < data.Length ) data = data.Substring( 0, index );
                if ( !DateTime.TryParse( data, out date ) ) date = DateTime.Now;
            }
            Harmonogram.frmEditTask.AddNewTaskProtocolTest( this, date, klient, auto, nazwa, "", nazwaProtokolu );
        }
        /// <summary>
        /// After the gallery closes, the caption is rebuilt from the translated base text rather
        /// than appended to, so the count line is replaced and not repeated.
        /// </summary>
        private void buttonGallery_Click( object sender, EventArgs e )
        {
            frmImageAndPDFGallery.OpenGalleryForItem( this, _TREk_1_ID );
            this.Focus();
            this.Update();
            buttonGallery.Values.Text = Program.interfaceLang.ReadString( this.Name, "buttonGallery", "buttonGallery" ) +
                "\n(" + Program.protokol.Zasoby.ZalacznikiCount( obiekt.TREk_1_ID ).ToString() + ")";
        }
        /// <summary>
        /// Fills the date drop-down texts; the heading shows the measurement date in place of %1%.
        /// The "as parent" entry is hidden when the owner node has no next date; otherwise its
        /// label shows that date.
        /// </summary>
        private void LoadTextContextMenuNextData()
        {
            buttonAcceptKalendar1.Text = Program.interfaceLang.ReadString( this.Name, "buttonAcceptKalendar", "buttonAcceptKalendar" );
            nextDateHeaderFor.Text = Program.interfaceLang.ReadString( this.Name, "nextDateHeaderFor", "nextDateHeaderFor" ).
                   Replace( "%1%", Program.protokol.mainInformationData.DataPomiarow );
            nextTextOn1Year.Text = Program.interfaceLang.ReadString( this.Name, "nextTextOn1Year", "nextTextOn1Year" );
            nextTextOn3Year.Text = Program.interfaceLang.ReadString( this.Name, "nextTextOn3Year", "nextTextOn3Year" );
            nextTextOn5Year.Text = Program.interfaceLang.ReadString( this.Name, "nextTextOn5Year", "nextTextOn5Year" );

            string date = Program.protokol.ObiectTree.GetNextDataTestFromTree( obiekt.OwnerID );
            if ( string.IsNullOrEmpty( date ) ) nextTestDateAsParent.Visible = false;
            else
            {
                nextTestDateAsParent.Text = Program.interfaceLang.ReadString( this.Name, "nextTestDateAsParent", "nextTestDateAsParent" ).Replace( "%1%", date );
            }
        }
        /// <summary>
        /// The checkbox works as the date's label and switch; toggling it counts as an edit.
        /// </summary>
        private void labelNextTestDate_CheckedChanged( object sender, EventArgs e )
        {
            textBoxNextTestDate.Enabled = labelNextTestDate.Checked;
            ModifyProperty( sender, e );
        }
        /// <summary>
        /// The 1-, 3- and 5-year entries are enabled only when the last part of DataPomiarow
        /// parses. That last part is the whole value for a single date, or the end of a "a - b"
        /// range. The calendar selection starts at the first part of the date box. Its end is set
        /// only when the box holds exactly two parts, and unparseable parts give the current date.
        /// </summary>
        private void kryptonContextMenu1_Opening( object sender, System.ComponentModel.CancelEventArgs e )
        {
            bool isValidDate = true;
            DateTime d;
            string[] dat = Program.protokol.mainInformationData.DataPomiarow.Replace( " - ", "\n" ).Split( new char[] { '\n' } );
            if ( dat.Length > 0 )
            {
                isValidDate &= DateTime.TryParse( dat[dat.Length - 1], out d );
            }
            else isValidDate = false;
            nextTextOn1Year.Enabled = isValidDate;
            nextTextOn3Year.Enabled = isValidDate;
            nextTextOn5Year.Enabled = isValidDate;
            dat = textBoxNextTestDate.Text.Replace( " - ", "\n" ).Split( new char[] { '\n' } );
            if ( dat.Length > 0 )
            {
                if ( DateTime.TryParse( dat[0], out d ) ) kalendarz1.SelectionStart = d;
                else kalendarz1.SelectionStart = DateTime.Now;
            }
            if ( dat.Length == 2 )
            {
                if ( DateTime.TryParse( dat[1], out d ) ) kalendarz1.SelectionEnd = d;
                else kalendarz1.SelectionEnd = DateTime.Now;
            }
        }
        /// <summary>
        /// Adds one year to the end of the measurement range and writes it as a short date. This
        /// entry can only be clicked when that end parsed, because the Opening handler disables it
        /// otherwise.
        /// </summary>
        private void nextTextOn1Year_Click( object sender, EventArgs e )
        {
            DateTime retDate = DateTime.Now;
            string[] dat = Program.protokol.mainInformationData.DataPomiarow.Replace( " - ", "\n" ).Split( new char[] { '\n' } );
            if ( dat.Length > 0 ) DateTime.TryParse( dat[dat.Length - 1], out retDate );
            textBoxNextTestDate.Text = retDate.AddYears( 1 ).ToShortDateString();
        }
        /// <summary>
        /// Same as the 1-year entry but adds three years.
        /// </summary>
        private void nextTextOn3Year_Click( object sender, EventArgs e )
        {
            DateTime retDate = DateTime.Now;
            string[] dat = Program.protokol.mainInformationData.DataPomiarow.Replace( " - ", "\n" ).Split( new char[] { '\n' } );
            if ( dat.Length > 0 ) DateTime.TryParse( dat[dat.Length - 1], out retDate );
            textBoxNextTestDate.Text = retDate.AddYears( 3 ).ToShortDateString();
        }
        /// <summary>
        /// Same as the 1-year entry but adds five years.
        /// </summary>
        private void nextTextOn5Year_Click( object sender, EventArgs e )
        {
            DateTime retDate = DateTime.Now;
            string[] dat = Program.protokol.mainInformationData.DataPomiarow.Replace( " - ", "\n" ).Split( new char[] { '\n' } );
            if ( dat.Length > 0 ) DateTime.TryParse( dat[dat.Length - 1], out retDate );
            textBoxNextTestDate.Text = retDate.AddYears( 5 ).ToShortDateString();
        }
        /// <summary>
        /// Copies the owner node's next-test date, the one shown in this entry's label.
        /// </summary>
        private void nextTestDateAsParent_Click( object sender, EventArgs e )
        {
            textBoxNextTestDate.Text = Program.protokol.ObiectTree.GetNextDataTestFromTree( obiekt.OwnerID );
        }
        /// <summary>
        /// A one-day selection gives a single short date; a range gives "start - end". That is the
        /// " - " form the Opening handler and buttonAddToHarmonogram_Click split on.
        /// </summary>
        private void buttonAcceptKalendar1_Click( object sender, EventArgs e )
        {
            string date = kalendarz1.SelectionStart.ToShortDateString();
            if ( kalendarz1.SelectionStart != kalendarz1.SelectionEnd )
                date += " - " + kalendarz1.SelectionEnd.ToShortDateString();
            textBoxNextTestDate.Text = date;
        }
        #endregion Events

        /// <summary>
        /// Releases the designer component container only on explicit disposal, then lets the base
        /// form release its controls.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmEditTreeObject));
            tableLayoutPanel1 = new TableLayoutPanel();
            labelName = new KryptonLabel();
            textBoxNazwa = new KryptonTextBox();
            labelDescription = new KryptonLabel();
            textBoxOpis = new KryptonTextBox();
            kryptonBorderEdge1 = new KryptonBorderEdge();
            flowLayoutPanel1 = new FlowLayoutPanel();
            buttonAddToHarmonogram = new KryptonButton();
            buttonGallery = new KryptonButton();
            labelNextTestDate = new KryptonCheckBox();
            textBoxNextTestDate = new KryptonTextBox();
            buttonSelectData = new ButtonSpecAny();
            kryptonContextMenu1 = new KryptonContextMenu();
            kryptonContextMenuItems3 = new KryptonContextMenuItems();
            nextTestDateAsParent = new KryptonContextMenuItem();
            kryptonContextMenuSeparator2 = new KryptonContextMenuSeparator();
            nextDateHeaderFor = new KryptonContextMenuHeading();
            kryptonContextMenuItems6 = new KryptonContextMenuItems();
            nextTextOn1Year = new KryptonContextMenuItem();
            nextTextOn3Year = new KryptonContextMenuItem();
            nextTextOn5Year = new KryptonContextMenuItem();
            kryptonContextMenuSeparator1 = new KryptonContextMenuSeparator();
            kalendarz1 = new KryptonContextMenuMonthCalendar();
            buttonAcceptKalendar1 = new KryptonContextMenuCheckButton();
            buttonTyp = new KryptonDropButton();
            contextMenuTyp = new KryptonContextMenu();
            typMenu = new KryptonContextMenuItems();
            labelTyp = new KryptonLabel();
            kryptonPanel1 = new KryptonPanel();
            buttonCancel = new KryptonButton();
            buttonOK = new KryptonButton();
            kryptonContextMenuHeading1 = new KryptonContextMenuHeading();
            kryptonContextMenuItems1 = new KryptonContextMenuItems();
            kryptonContextMenuItems2 = new KryptonContextMenuItems();
            tableLayoutPanel1.SuspendLayout();
            flowLayoutPanel1.SuspendLayout();
            ((ISupportInitialize)kryptonPanel1).BeginInit();
            kryptonPanel1.SuspendLayout();
            SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.AutoSize = true;
            tableLayoutPanel1.ColumnCount = 3;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel1.Controls.Add(labelTyp, 0, 0);
            tableLayoutPanel1.Controls.Add(buttonTyp, 1, 0);
            tableLayoutPanel1.Controls.Add(labelName, 0, 1);
            tableLayoutPanel1.Controls.Add(textBoxNazwa, 1, 1);
            tableLayoutPanel1.Controls.Add(labelDescription, 0, 2);
            tableLayoutPanel1.Controls.Add(textBoxOpis, 1, 2);
            tableLayoutPanel1.Controls.Add(kryptonBorderEdge1, 0, 4);
            tableLayoutPanel1.Controls.Add(flowLayoutPanel1, 0, 5);
            tableLayoutPanel1.Controls.Add(labelNextTestDate, 0, 3);
            tableLayoutPanel1.Controls.Add(textBoxNextTestDate, 2, 3);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Location = new Point(0, 0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 6;
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tableLayoutPanel1.Size = new Size(527, 308);
            tableLayoutPanel1.TabIndex = 2;
            // 
            // labelName
            // 
            labelName.Dock = DockStyle.Right;
            labelName.Location = new Point(33, 3);
            labelName.Name = "labelName";
            labelName.Size = new Size(69, 23);
            labelName.TabIndex = 2;
            labelName.Values.Text = "labelName";
            // 
            // textBoxNazwa
            // 
            tableLayoutPanel1.SetColumnSpan(textBoxNazwa, 2);
            textBoxNazwa.Dock = DockStyle.Fill;
            textBoxNazwa.Location = new Point(108, 3);
            textBoxNazwa.Name = "textBoxNazwa";
            textBoxNazwa.Size = new Size(420, 23);
            textBoxNazwa.TabIndex = 3;
            textBoxNazwa.TextChanged += ModifyProperty;
            // 
            // labelDescription
            // 
            labelDescription.Anchor = AnchorStyles.Right;
            labelDescription.Location = new Point(3, 74);
            labelDescription.Name = "labelDescription";
            labelDescription.Size = new Size(99, 20);
            labelDescription.TabIndex = 4;
            labelDescription.Values.Text = "labelDescription";
            // 
            // textBoxOpis
            // 
            tableLayoutPanel1.SetColumnSpan(textBoxOpis, 2);
            textBoxOpis.Dock = DockStyle.Fill;
            textBoxOpis.Location = new Point(108, 32);
            textBoxOpis.MinimumSize = new Size(200, 90);
            textBoxOpis.Multiline = true;
            textBoxOpis.Name = "textBoxOpis";
            textBoxOpis.Size = new Size(420, 105);
            textBoxOpis.TabIndex = 5;
            textBoxOpis.TextChanged += ModifyProperty;
            // 
            // kryptonBorderEdge1
            // 
            kryptonBorderEdge1.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            tableLayoutPanel1.SetColumnSpan(kryptonBorderEdge1, 3);
            kryptonBorderEdge1.Location = new Point(3, 172);
            kryptonBorderEdge1.Name = "kryptonBorderEdge1";
            kryptonBorderEdge1.Size = new Size(525, 1);
            kryptonBorderEdge1.Text = "kryptonBorderEdge1";
            // 
            // flowLayoutPanel1
            // 
            flowLayoutPanel1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            flowLayoutPanel1.AutoSize = true;
            tableLayoutPanel1.SetColumnSpan(flowLayoutPanel1, 3);
            flowLayoutPanel1.Controls.Add(buttonAddToHarmonogram);
            flowLayoutPanel1.Controls.Add(buttonGallery);
            flowLayoutPanel1.Location = new Point(3, 179);
            flowLayoutPanel1.Name = "flowLayoutPanel1";
            flowLayoutPanel1.Size = new Size(525, 66);
            flowLayoutPanel1.TabIndex = 7;
            // 
            // buttonAddToHarmonogram
            // 
            buttonAddToHarmonogram.AutoSize = true;
            buttonAddToHarmonogram.ButtonStyle = ButtonStyle.ButtonSpec;
            buttonAddToHarmonogram.Location = new Point(3, 3);
            buttonAddToHarmonogram.MaximumSize = new Size(160, 60);
            buttonAddToHarmonogram.MinimumSize = new Size(160, 60);
            buttonAddToHarmonogram.Name = "buttonAddToHarmonogram";
            buttonAddToHarmonogram.Size = new Size(160, 60);
            buttonAddToHarmonogram.StateCommon.Content.ShortText.MultiLine = InheritBool.True;
            buttonAddToHarmonogram.StateCommon.Content.ShortText.MultiLineH = PaletteRelativeAlign.Center;
            buttonAddToHarmonogram.StateCommon.Content.ShortText.TextH = PaletteRelativeAlign.Center;
            buttonAddToHarmonogram.StateCommon.Content.ShortText.TextV = PaletteRelativeAlign.Center;
            buttonAddToHarmonogram.TabIndex = 0;
            buttonAddToHarmonogram.Tag = "buttonAddToHarmonogram";
            buttonAddToHarmonogram.Values.Image = Properties.Resources.dodaj_do_harmonogramu_32;
            buttonAddToHarmonogram.Values.ImageStates.ImageCheckedNormal = null;
            buttonAddToHarmonogram.Values.ImageStates.ImageCheckedPressed = null;
            buttonAddToHarmonogram.Values.ImageStates.ImageCheckedTracking = null;
            buttonAddToHarmonogram.Values.ImageStates.ImageNormal = Properties.Resources.dodaj_do_harmonogramu_32;
            buttonAddToHarmonogram.Values.Text = "buttonAddToHarmonogram";
            buttonAddToHarmonogram.Click += buttonAddToHarmonogram_Click;
            // 
            // buttonGallery
            // 
            buttonGallery.AutoSize = true;
            buttonGallery.ButtonStyle = ButtonStyle.ButtonSpec;
            buttonGallery.Location = new Point(169, 3);
            buttonGallery.MaximumSize = new Size(160, 60);
            buttonGallery.MinimumSize = new Size(160, 60);
            buttonGallery.Name = "buttonGallery";
            buttonGallery.Size = new Size(160, 60);
            buttonGallery.StateCommon.Content.ShortText.MultiLine = InheritBool.True;
            buttonGallery.StateCommon.Content.ShortText.MultiLineH = PaletteRelativeAlign.Center;
            buttonGallery.StateCommon.Content.ShortText.TextH = PaletteRelativeAlign.Center;
            buttonGallery.StateCommon.Content.ShortText.TextV = PaletteRelativeAlign.Center;
            buttonGallery.TabIndex = 1;
            buttonGallery.Tag = "buttonGallery";
            buttonGallery.Values.Image = Properties.Resources.zalacznik_32;
            buttonGallery.Values.ImageStates.ImageCheckedNormal = null;
            buttonGallery.Values.ImageStates.ImageCheckedPressed = null;
            buttonGallery.Values.ImageStates.ImageCheckedTracking = null;
            buttonGallery.Values.ImageStates.ImageNormal = Properties.Resources.zalacznik_32;
            buttonGallery.Values.Text = "buttonGallery";
            buttonGallery.Click += buttonGallery_Click;
            // 
            // labelNextTestDate
            // 
            tableLayoutPanel1.SetColumnSpan(labelNextTestDate, 2);
            labelNextTestDate.Location = new Point(3, 143);
            labelNextTestDate.Name = "labelNextTestDate";
            labelNextTestDate.Size = new Size(126, 20);
            labelNextTestDate.TabIndex = 9;
            labelNextTestDate.Tag = "labelNextTestDate";
            labelNextTestDate.Values.Text = "labelNextTestDate";
            labelNextTestDate.CheckedChanged += labelNextTestDate_CheckedChanged;
            // 
            // textBoxNextTestDate
            // 
            textBoxNextTestDate.ButtonSpecs.AddRange(new ButtonSpecAny[] { buttonSelectData });
            textBoxNextTestDate.Enabled = false;
            textBoxNextTestDate.Location = new Point(135, 143);
            textBoxNextTestDate.Name = "textBoxNextTestDate";
            textBoxNextTestDate.Size = new Size(233, 25);
            textBoxNextTestDate.TabIndex = 10;
            textBoxNextTestDate.WordWrap = false;
            textBoxNextTestDate.TextChanged += ModifyProperty;
            // 
            // buttonSelectData
            // 
            buttonSelectData.KryptonContextMenu = kryptonContextMenu1;
            buttonSelectData.Style = PaletteButtonStyle.ButtonForm;
            buttonSelectData.Type = PaletteButtonSpecStyle.ArrowDown;
            buttonSelectData.UniqueName = "14FA4B69F2C942CDCCB4FEBF95A8558A";
            // 
            // kryptonContextMenu1
            // 
            kryptonContextMenu1.Items.AddRange(new KryptonContextMenuItemBase[] { kryptonContextMenuItems3, kryptonContextMenuSeparator2, nextDateHeaderFor, kryptonContextMenuItems6, kryptonContextMenuSeparator1, kalendarz1, buttonAcceptKalendar1 });
            kryptonContextMenu1.Opening += kryptonContextMenu1_Opening;
            // 
            // kryptonContextMenuItems3
            // 
            kryptonContextMenuItems3.ImageColumn = false;
            kryptonContextMenuItems3.Items.AddRange(new KryptonContextMenuItemBase[] { nextTestDateAsParent });
            // 
            // nextTestDateAsParent
            // 
            nextTestDateAsParent.Image = (Image)resources.GetObject("nextTestDateAsParent.Image");
            nextTestDateAsParent.Tag = "nextTestDateAsParent";
            nextTestDateAsParent.Text = "nextTestDateAsParent";
            nextTestDateAsParent.Click += nextTestDateAsParent_Click;
            // 
            // nextDateHeaderFor
            // 
            nextDateHeaderFor.ExtraText = "";
            nextDateHeaderFor.Tag = "nextDateHeaderFor";
            nextDateHeaderFor.Text = "nextDateHeaderFor";
            // 
            // kryptonContextMenuItems6
            // 
            kryptonContextMenuItems6.ImageColumn = false;
            kryptonContextMenuItems6.Items.AddRange(new KryptonContextMenuItemBase[] { nextTextOn1Year, nextTextOn3Year, nextTextOn5Year });
            // 
            // nextTextOn1Year
            // 
            nextTextOn1Year.Tag = "nextTextOn1Year";
            nextTextOn1Year.Text = "nextTextOn1Year";
            nextTextOn1Year.Click += nextTextOn1Year_Click;
            // 
            // nextTextOn3Year
            // 
            nextTextOn3Year.Tag = "nextTextOn3Year";
            nextTextOn3Year.Text = "nextTextOn3Year";
            nextTextOn3Year.Click += nextTextOn3Year_Click;
            // 
            // nextTextOn5Year
            // 
            nextTextOn5Year.Tag = "nextTextOn5Year";
            nextTextOn5Year.Text = "nextTextOn5Year";
            nextTextOn5Year.Click += nextTextOn5Year_Click;
            // 
            // kalendarz1
            // 
            kalendarz1.AutoClose = false;
            kalendarz1.MaxSelectionCount = 1000;
            // 
            // buttonAcceptKalendar1
            // 
            buttonAcceptKalendar1.AutoClose = true;
            buttonAcceptKalendar1.Tag = "buttonAcceptKalendar1";
            buttonAcceptKalendar1.Text = "buttonAcceptKalendar1";
            buttonAcceptKalendar1.Click += buttonAcceptKalendar1_Click;
            // 
            // buttonTyp
            // 
            tableLayoutPanel1.SetColumnSpan(buttonTyp, 2);
            buttonTyp.AutoSize = true;
            buttonTyp.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            buttonTyp.Dock = DockStyle.Fill;
            buttonTyp.KryptonContextMenu = contextMenuTyp;
            buttonTyp.Location = new Point(108, 3);
            buttonTyp.Name = "buttonTyp";
            buttonTyp.Size = new Size(420, 22);
            buttonTyp.Splitter = false;
            buttonTyp.TabIndex = 1;
            buttonTyp.Values.Text = "kryptonDropButton1";
            buttonTyp.TextChanged += ModifyProperty;
            // 
            // contextMenuTyp
            // 
            contextMenuTyp.Items.AddRange(new KryptonContextMenuItemBase[] { typMenu });
            // 
            // typMenu
            // 
            typMenu.StandardStyle = false;
            // 
            // labelTyp
            // 
            labelTyp.Dock = DockStyle.Right;
            labelTyp.LabelStyle = LabelStyle.Title;
            labelTyp.Location = new Point(46, 3);
            labelTyp.Name = "labelTyp";
            labelTyp.Size = new Size(56, 22);
            labelTyp.TabIndex = 0;
            labelTyp.Values.Text = "labelTyp";
            // 
            // kryptonPanel1
            // 
            kryptonPanel1.Controls.Add(buttonCancel);
            kryptonPanel1.Controls.Add(buttonOK);
            kryptonPanel1.Dock = DockStyle.Bottom;
            kryptonPanel1.Location = new Point(0, 308);
            kryptonPanel1.Name = "kryptonPanel1";
            kryptonPanel1.Padding = new Padding(1);
            kryptonPanel1.Size = new Size(527, 48);
            kryptonPanel1.TabIndex = 3;
            // 
            // buttonCancel
            // 
            buttonCancel.AutoSize = true;
            buttonCancel.ButtonStyle = ButtonStyle.ButtonSpec;
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.Dock = DockStyle.Right;
            buttonCancel.Location = new Point(319, 1);
            buttonCancel.MinimumSize = new Size(94, 44);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new Size(113, 46);
            buttonCancel.TabIndex = 0;
            buttonCancel.Values.Image = Properties.Resources.close_orange_32;
            buttonCancel.Values.ImageStates.ImageCheckedNormal = null;
            buttonCancel.Values.ImageStates.ImageCheckedPressed = null;
            buttonCancel.Values.ImageStates.ImageCheckedTracking = null;
            buttonCancel.Values.ImageStates.ImageNormal = Properties.Resources.close_orange_32;
            buttonCancel.Values.Text = "buttonCancel";
            buttonCancel.Click += buttonCancel_Click;
            // 
            // buttonOK
            // 
            buttonOK.AutoSize = true;
            buttonOK.ButtonStyle = ButtonStyle.ButtonSpec;
            buttonOK.Dock = DockStyle.Right;
            buttonOK.Location = new Point(432, 1);
            buttonOK.MinimumSize = new Size(94, 44);
            buttonOK.Name = "buttonOK";
            buttonOK.Size = new Size(94, 46);
            buttonOK.TabIndex = 1;
            buttonOK.Values.Image = Properties.Resources.ok_orange_32;
            buttonOK.Values.ImageStates.ImageCheckedNormal = null;
            buttonOK.Values.ImageStates.ImageCheckedPressed = null;
            buttonOK.Values.ImageStates.ImageCheckedTracking = null;
            buttonOK.Values.ImageStates.ImageNormal = Properties.Resources.ok_orange_32;
            buttonOK.Values.Text = "buttonOK";
            buttonOK.Click += buttonOK_Click;
            // 
            // kryptonContextMenuHeading1
            // 
            kryptonContextMenuHeading1.ExtraText = "";
            // 
            // frmEditTreeObject
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoSize = true;
            BackColor = Color.White;
            ClientSize = new Size(527, 356);
            Controls.Add(tableLayoutPanel1);
            Controls.Add(kryptonPanel1);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            GroupBackStyle = PaletteBackStyle.PanelAlternate;
            GroupBorderStyle = PaletteBorderStyle.ControlGroupBox;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmEditTreeObject";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "frmEditTreeObject";
            Shown += frmEditTreeObject_Shown;
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            flowLayoutPanel1.ResumeLayout(false);
            flowLayoutPanel1.PerformLayout();
            ((ISupportInitialize)kryptonPanel1).EndInit();
            kryptonPanel1.ResumeLayout(false);
            kryptonPanel1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private IContainer components;
        private KryptonPanel kryptonPanel1;
        private TableLayoutPanel tableLayoutPanel1;
        private KryptonLabel labelTyp;
        private KryptonDropButton buttonTyp;
        private KryptonLabel labelName;
        private KryptonTextBox textBoxNazwa;
        private KryptonLabel labelDescription;
        private KryptonTextBox textBoxOpis;
        private KryptonButton buttonOK;
        private KryptonButton buttonCancel;
        private KryptonContextMenu contextMenuTyp;
        /// <summary>
        /// Left empty by the designer and filled at runtime by LoadElementToAddButton; SetData
        /// later removes an entry or detaches the whole menu.
        /// </summary>
        private KryptonContextMenuItems typMenu;
        private KryptonBorderEdge kryptonBorderEdge1;
        private FlowLayoutPanel flowLayoutPanel1;
        private KryptonButton buttonAddToHarmonogram;
        private KryptonButton buttonGallery;
        /// <summary>
        /// A checkbox used as the date row's label; its state decides whether buttonOK_Click keeps
        /// or nulls the date.
        /// </summary>
        private KryptonCheckBox labelNextTestDate;
        private KryptonTextBox textBoxNextTestDate;
        private ButtonSpecAny buttonSelectData;
        /// <summary>
        /// Drop-down opened by the arrow button inside textBoxNextTestDate; its Opening event
        /// prepares the year entries and the calendar.
        /// </summary>
        private KryptonContextMenu kryptonContextMenu1;
        private KryptonContextMenuItems kryptonContextMenuItems6;
        private KryptonContextMenuItem nextTextOn1Year;
        private KryptonContextMenuItem nextTextOn3Year;
        private KryptonContextMenuItem nextTextOn5Year;
        private KryptonContextMenuSeparator kryptonContextMenuSeparator1;
        /// <summary>
        /// MaxSelectionCount of 1000 days lets the user select a date range; its selection is read
        /// back by buttonAcceptKalendar1_Click.
        /// </summary>
        private KryptonContextMenuMonthCalendar kalendarz1;
        private KryptonContextMenuCheckButton buttonAcceptKalendar1;
        private KryptonContextMenuItem nextTestDateAsParent;
        private KryptonContextMenuHeading nextDateHeaderFor;
        private KryptonContextMenuHeading kryptonContextMenuHeading1;
        private KryptonContextMenuItems kryptonContextMenuItems1;
        private KryptonContextMenuItems kryptonContextMenuItems3;
        private KryptonContextMenuItems kryptonContextMenuItems2;
        private KryptonContextMenuSeparator kryptonContextMenuSeparator2;
    }
}
