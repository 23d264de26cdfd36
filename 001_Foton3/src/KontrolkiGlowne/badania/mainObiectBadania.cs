/*
 * Hosts the view for one tree object: a breadcrumb bar on top and, below it, one child control
 * held in okno, which is either an obiectBadaniaControl overview or a form for a single protocol
 * table. ReloadMainObjectBadania or a tree click starts LoadBadaniaControl. That method calls
 * RealoadBadaniaList to sort each element of the grouped table of contents into done, not-done and
 * all lists by its row count for the current tree ID, then shows or refreshes the overview and
 * rebuilds the breadcrumb path. TryOpenElement turns a list index or a table type into a table
 * form through TryOpenTable, which first closes the shown control (saving it if modified) and then
 * appends the table title to the breadcrumb. Choosing a crumb returns to the overview, closes the
 * child window or moves the tree's current ID, and the suspend flag keeps table opening from
 * nesting.
 */
using ComponentFactory.Krypton.Toolkit;
using ComponentFactory.Krypton.Ribbon;
using Foton3.DastawcyDanych.Protocol;
using foton3.resource;
using Foton3.KontrolkiGlowne.kontrolki;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.IO.Compression;
using System.Windows.Forms;
using System.Drawing.Imaging;
using Foton3.KontrolkiGlowne.badania.tabele;
using System.ComponentModel;
using System.Linq;
using TreeObject = Foton3.DastawcyDanych.Protocol.ProtocolClassTree.TreeObject;




namespace Foton3.KontrolkiGlowne.badania
{
    public class mainObiectBadania : childUserControl
    {
        /// <summary>
        /// Maps each group's text to the Survey objects built for that group, in group order.
        /// RealoadBadaniaList clears and refills it, and the same Survey instances also sit in the
        /// three ListaBadanClass lists.
        /// </summary>
        public Dictionary<string, List<Survey>> pogrupowaneBadania;

        /// <summary>
        /// Sorts by Group through CompareTo. Its public Text field hides the inherited Text
        /// property, so code that holds the object as a KryptonForm or Control reads the form
        /// caption, not this field.
        /// </summary>
        public class Badanie : KryptonForm, IComparable
        {
            public Image image;
            public TableAndElements typ;
            public int Group = 0;
            public string Text;
            /// <summary>
            /// Orders by Group ascending. Any object that is not a Badanie compares as equal (0),
            /// so mixed collections do not throw here.
            /// </summary>
            public int CompareTo(object obj)
            {
                if (obj is Badanie)
                    return Group.CompareTo((obj as Badanie).Group);
                return 0;
            }
        }

        /// <summary>
        /// Wraps a list of Survey objects with helpers for distinct groups and type lookup. Dispose
        /// clears the list and then sets it to null, so a disposed instance throws on any later
        /// member access.
        /// </summary>
        public class ListaBadanClass : IDisposable
        {
            public List<Survey> listaBadan;

            public ListaBadanClass()
            {
                listaBadan = new List<Survey>();
            }
            /// <summary>
            /// Returns each distinct Group value once, in order of first appearance. For example,
            /// surveys with groups 3, 1, 3, 2 give [3, 1, 2]. The Contains check makes this
            /// quadratic in the list size, which stays small here.
            /// </summary>
            public int[] ListaGrup
            {
                get
                {
                    List<int> list = new List<int>();

                    for (int i2 = 0; i2 < listaBadan.Count; ++i2)
                    {
                        if (!list.Contains(listaBadan[i2].Group))
                            list.Add(listaBadan[i2].Group);
                    }
                    return list.ToArray();
                }
            }
            /// <summary>
            /// Linear scan that returns true on the first Survey whose Typ equals typ. An empty
            /// list returns false.
            /// </summary>
            public bool Contains(TableAndElements typ)
            {
                for (int i = 0; i < listaBadan.Count; ++i)
                {
                    if (listaBadan[i].Typ == typ)
                    {
                        return true;

                    }

                }
                return false;
            }
            public void Dispose()
            {
                listaBadan.Clear();
                listaBadan = null;
            }
        }

        /// <summary>
        /// Surveys whose table has more than zero rows for the current tree ID. TryOpenElement(int)
        /// indexes into this list.
        /// </summary>
        public ListaBadanClass badanieZrobione;
        /// <summary>
        /// Surveys whose table has no rows for the current tree ID.
        /// </summary>
        public ListaBadanClass badaniaNieZrobione;
        /// <summary>
        /// Every survey from every group, the union of the two lists above. GetNameElement and
        /// DeleteElement index into this list.
        /// </summary>
        public ListaBadanClass badaniaAll;

        public Image GetPicture
        {
            get { return _picture; }
        }

        public TreeObject CurrentObject
        {
            get { return _currentObject; }
        }

        /// <summary>
        /// The single control shown under the breadcrumb: either the obiectBadaniaControl overview
        /// or a table form. LoadBadaniaControl and TryOpenTable replace it.
        /// </summary>
        private childUserControl okno;
        private Image _picture;
        private TreeObject _currentObject;

        /// <summary>
        /// Of these four sizes, generateImage uses the mini pair for the 32x32 icon of an undone
        /// table, and generateImageTest uses imageBigHeight as the icon's x and y offset.
        /// </summary>
        private const int imageBigWidth = 200;
        private const int imageBigHeight = 50;
        private const int imageMiniWidth = 32;
        private const int imageMiniHeight = 32;
        /// <summary>
        /// Reentrancy flag for the TryOpenElement overloads. While it is set, a nested call returns
        /// true at once and opens nothing.
        /// </summary>
        private bool suspend;

        private IContainer components = null;
        private KryptonBreadCrumb AdresBar;
        private TableLayoutPanel tableLayoutPanel1;


        #region Metody
        /// <summary>
        /// Builds the designer controls, paints this control and the panel with the palette's input
        /// page colour, and subscribes to tree clicks. Dispose removes that subscription.
        /// </summary>
        public mainObiectBadania()
        {
            InitializeComponent();

            BackColor = tableLayoutPanel1.BackColor = KryptonManager.CurrentGlobalPalette.GetBackColor1(PaletteBackStyle.InputControlPage, PaletteState.Normal);
            Program.protokol.ObiectTree.TreeOnClick += ObiectTree_TreeOnClick;
            pogrupowaneBadania = new Dictionary<string, List<Survey>>();

        }
        /// <summary>
        /// The tree raises this event with the clicked index boxed as the sender, so the cast
        /// throws if the sender is anything else. Only an index above zero reloads the overview.
        /// </summary>
        private void ObiectTree_TreeOnClick(object sender, EventArgs e)
        {
            int index = (int)sender;
            if (index > 0)
            {

                LoadBadaniaControl();

            }
        }
        /// <summary>
        /// Chains to the parameterless constructor so the designer controls and the tree
        /// subscription exist before the first load.
        /// </summary>
        public mainObiectBadania(TreeObject currentObject, KryptonRibbonGroupGallery galeriaRibbona)
            : this()
        {

            ReloadMainObjectBadania(currentObject);
        }

        /// <summary>
        /// Stores the object, its tree ID and the MainInfo type and name, then loads the overview.
        /// currentObject must be non-null, because its members are read before anything else
        /// happens.
        /// </summary>
        public void ReloadMainObjectBadania(TreeObject currentObject)
        {
            _currentObject = currentObject;
            _treeID = _currentObject.TREk_1_ID;
            _TableTyp = TableAndElements.MainInfo;
            _label = _currentObject.name;

            // Looks up the 32px icon by object type, for example "TreeViewObject._32." + Typ +
            // ".png". When that resource is missing, LoadImage's null selects the NoTableTyp icon.
            _picture = Zasoby.LoadImage("TreeViewObject._32." + _currentObject.Typ + ".png") ?? Zasoby.LoadImage("TreeViewObject._32.NoTableTyp.png");
            LoadBadaniaControl();
        }


        public override void Zamknij()
        {
            ZamknijOkno();
        }

        /// <summary>
        /// Only the overview is rebuilt after a language change. An open table form is left as it
        /// is.
        /// </summary>
        public override void ReloadLang()
        {
            if (okno is obiectBadaniaControl)
                LoadBadaniaControl();
        }

        /// <summary>
        /// Metoda zamykajaca tylko tabele.
        /// </summary>
        public void ZamknijTabele()
        {
            // Iterates backwards because disposing a WinForms control removes it from its parent's
            // Controls collection, which would shift later indexes in a forward loop. Only
            // childUserControl children are handled, so the breadcrumb bar stays.
            for (int i = tableLayoutPanel1.Controls.Count - 1; i > -1; --i)
            {
                if (tableLayoutPanel1.Controls[i] is childUserControl )
                {
                    // Modified data is saved before the control is closed and disposed, so edits
                    // are written before the control goes away.
                    if ((tableLayoutPanel1.Controls[i] as childUserControl).isModified)
                        (tableLayoutPanel1.Controls[i] as childUserControl).SaveData(true);
                    try
                    {
                        // Only children that are parentTableForm get Zamknij here. Exceptions from
                        // closing or disposing are swallowed, so one failing table does not stop
                        // the loop.
                        var table = tableLayoutPanel1.Controls[i] as parentTableForm;
                        if (null != table)
                            table.Zamknij();
                        tableLayoutPanel1.Controls[i]?.Dispose();
                    }
                    catch { }
                }
            }
        }

        public void ZamknijOkno()
        {
            // Same backward walk as ZamknijTabele, but Zamknij is called on every
            // childUserControl, including the overview, and nothing is caught.
            for (int i = tableLayoutPanel1.Controls.Count - 1; i > -1; --i)
            {
                if (tableLayoutPanel1.Controls[i] is childUserControl)
                {
                    if ((tableLayoutPanel1.Controls[i] as childUserControl).isModified)
                        (tableLayoutPanel1.Controls[i] as childUserControl).SaveData(true);
                    (tableLayoutPanel1.Controls[i] as childUserControl).Zamknij();
                    tableLayoutPanel1.Controls[i].Dispose();
                }
            }
        }

        /// <summary>
        /// Shows the overview for the current tree ID. If the overview is already shown, it is
        /// refreshed in place; otherwise whatever is open is closed and a new overview is created.
        /// In both branches the lists are rebuilt before ReladData runs, and the breadcrumb is
        /// refilled last.
        /// </summary>
        public void LoadBadaniaControl()
        {


            if (okno is obiectBadaniaControl)
            {

                // Layout is suspended while the lists and the control's data are reloaded, so the
                // control lays out once on ResumeLayout instead of after each change.
                okno.SuspendLayout();
                RealoadBadaniaList();
                ((obiectBadaniaControl)okno).ReladData();
                FillAndSetAdresBar();
                okno.ResumeLayout();
            }
            else
            {

                // Closing first saves and disposes any open table form, so its edits are written
                // before the lists are recounted.
                ZamknijOkno();
                RealoadBadaniaList();
                // The overview gets this instance, so the public lists it can read are already
                // refreshed when ReladData is called just below.
                okno = new obiectBadaniaControl(this);

                
                ((obiectBadaniaControl)okno).ReladData();
                okno.Dock = DockStyle.Fill;
                tableLayoutPanel1.Controls.Add(okno);
                // Puts the new control at index 0 of the panel's Controls collection, ahead of the
                // breadcrumb bar, which stays in row 0.
                tableLayoutPanel1.Controls.SetChildIndex(okno, 0);
                // Scales the new control to the current font, matching the Font auto-scale mode
                // set in InitializeComponent.
                okno.PerformAutoScale();
                FillAndSetAdresBar();
            }

        }
        /// <summary>
        /// Dzieki tej metodzie otwierane sa badania.
        /// </summary>
        /// <param name="typZalacznika"></param>
        /// <returns></returns>
        private bool TryOpenTable(TableAndElements typZalacznika)
        {
            // Every path either returns false or ends with okno added to the panel and a crumb
            // appended. Any exception is logged and turns into false.
            try
            {
                // The current view is saved and closed before a form is chosen, so each table form
                // starts with only the breadcrumb in the panel.
                ZamknijOkno();
                
                // Maps each table type to its form, always passing the current tree ID. A type
                // without a case returns false.
                switch (typZalacznika)
                {
                    case TableAndElements.TableF01:
                        okno = new tableF01Form(GetTreeID);
                        break;
                    case TableAndElements.TableF09a:
                        okno = new tableF09aForm(GetTreeID);
                        break;
                    case TableAndElements.TableF09b:
                        okno = new tableF09bForm(GetTreeID);
                        break;
                    case TableAndElements.TableF09c:
                        okno = new tableF09cForm(GetTreeID);
                        break;
                    case TableAndElements.TableF02:
                        okno = new tableF02Form(GetTreeID);
                        break;
                    case TableAndElements.TableF03a:
                        okno = new tableF03aForm(GetTreeID);
                        break;
                    case TableAndElements.TableF03b:
                        okno = new tableF03bForm(GetTreeID);
                        break;
                    case TableAndElements.TableF03c:
                        okno = new tableF03cForm(GetTreeID);
                        break;
                    case TableAndElements.TableF02b:
                        okno = new tableF02bForm(GetTreeID);
                        break;
                    case TableAndElements.TableF02c:
                        okno = new tableF02cForm(GetTreeID);
                        break;
                    case TableAndElements.TableF02d:
                        okno = new tableF02dForm(GetTreeID);
                        break;
                    case TableAndElements.TableF02e:
                        okno = new tableF02eForm(GetTreeID);
                        break;
                    case TableAndElements.TableF09d:
                        okno = new tableF09dForm(GetTreeID);
                        break;
                    case TableAndElements.TableF09e:
                        okno = new tableF09eForm(GetTreeID);
                        break;
                    case TableAndElements.TableF04a:
                        okno = new tableF04aForm(GetTreeID);
                        break;
                    case TableAndElements.TableF04b:
                        okno = new tableF04bForm(GetTreeID);
                        break;
                    // Table F05 needs a line count when it has no rows for this tree yet. The row
                    // count is looked up only if the table exists, and any exception leaves the
                    // count at 0.
                    case TableAndElements.TableF05:
                        {
                            int test = 0;
                            try
                            {
                                if (Program.protokol.TableAndProtocolElements.TableExists(TableAndElements.TableF05))
                                {
                                    test = Program.protokol.TableAndProtocolElements.ReturnCountTreIDInProtocol("TableF05", GetTreeID.ToString());
                                }
                            }
                            catch (Exception)
                            {
                                
                            }
                            // With no rows, a dialog asks for the number of lines. OK opens the
                            // form with uc1.NumerOfLine. Cancel or any other result clears okno,
                            // shows the overview again and returns false. With rows already
                            // present, the form opens with 1.
                            if (test == 0)
                            {
                                UserControl1 uc1 = new UserControl1("a");
                                uc1.ShowDialog();
                                switch (uc1.DialogResult)
                                {
                                    case DialogResult.OK:
                                        okno = new tableF05Form(GetTreeID, uc1.NumerOfLine);
                                        break;
                                    case DialogResult.Cancel:
                                    default:
                                        okno = null;
                                        LoadBadaniaControl();
                                        return false;
                                }
                            }
                            else
                            {
                                okno = new tableF05Form(GetTreeID,1);
                            }

                            
                            break;
                        }
                    case TableAndElements.TableF05b:
                        okno = new tableF05bForm(GetTreeID);
                        break;
                    case TableAndElements.TableF05f:
                        okno = new tableF05fForm(GetTreeID);
                        break;
                    case TableAndElements.TableF05g:
                        okno = new tableF05gForm(GetTreeID);
                        break;
                    case TableAndElements.TableF05h:
                        okno = new tableF05hForm(GetTreeID);
                        break;
                    case TableAndElements.TableF05c:
                        okno = new tableF05cForm(GetTreeID);
                        break;
                    case TableAndElements.TableF06:
                        okno = new tableF06Form(GetTreeID);
                        break;
                    case TableAndElements.TableF06a:
                        okno = new tableF06aForm(GetTreeID);
                        break;
                    case TableAndElements.TableF06b:
                        okno = new tableF06bForm(GetTreeID);
                        break;
                    case TableAndElements.TableF07:
                        okno = new tableF07Form(GetTreeID);
                        break;
                    case TableAndElements.TableF01GOR:
                        okno = new tableF01GORForm(GetTreeID);
                        break;
                    case TableAndElements.TableF03aGOR:
                        okno = new tableF03aGOR(GetTreeID);
                        break;
                    case TableAndElements.TableF03bGOR:
                        okno = new tableF03bGOR(GetTreeID);
                        break;
                    case TableAndElements.TableF03cGOR:
                        okno = new tableF03cGOR(GetTreeID);
                        break;
                    case TableAndElements.TableF04aGOR:
                        okno= new tableF04aGOR(GetTreeID);
                        break;
                    case TableAndElements.TableF04bGOR:
                        okno = new tableF04bGOR(GetTreeID);
                        break;
                    case TableAndElements.TableF01ENE:
                        okno = new tableR01ENE(GetTreeID);
                        break;
                    case TableAndElements.TableF03aENE:
                        okno = new tableF03aENE(GetTreeID);
                        break;
                    case TableAndElements.TableF03bENE:
                        okno = new tableF03bENE(GetTreeID);
                        break;
                    case TableAndElements.TableF03cENE:
                        okno = new tableF03cENE(GetTreeID);
                        break;
                    case TableAndElements.TableF04aENE:
                        okno = new tableF04aENE(GetTreeID);
                        break;
                    case TableAndElements.TableF04bENE:
                        okno = new tableF04bENE(GetTreeID);
                        break;
                    case TableAndElements.TableF08:
                        okno = new tableF08Form(GetTreeID);
                        break;
                    default:
                        return false;
                }

                okno.Dock = DockStyle.Fill;
                okno.Location = new Point(5, AdresBar.Size.Height + 5);

                tableLayoutPanel1.Controls.Add(okno);
                tableLayoutPanel1.Controls.SetChildIndex(okno, 0);
                okno.PerformAutoScale();

                // Appends the table's title as a crumb under the object's path, so the bar reads
                // object path > table.
                AddNodeToAdresBar(Program.protokol.TableAndProtocolElements.TableAndObjectElements_Title(typZalacznika));
                return true;
            }
            catch (Exception ex)
            {
                Logger.WriteError("mainObiectBadania.TryOpenZalacznik:" + ex.ToString(), true);
            }
            return false;
        }

        /// <summary>
        /// Opens a table chosen by position in the done list. An index outside 0..Count-1 returns
        /// false before the suspend flag is touched; for example, with 3 done surveys, index 3
        /// returns false.
        /// </summary>
        public bool TryOpenElement(int index)
        {
            TableAndElements typZalacznika;
            if (index > -1 && index < badanieZrobione.listaBadan.Count)
                typZalacznika = badanieZrobione.listaBadan[index].Typ;
            else
                return false;

            // A nested call during an open returns true, so callers treat it as handled. This can
            // happen while the F05 dialog is showing.
            if (suspend)
                return true;
            suspend = true;
            bool result = false;
            // MainInfo, NoTableTyp and DEFINITION are not tables, so they return false and clear
            // the flag.
            switch (typZalacznika)
            {
                case TableAndElements.MainInfo:
                case TableAndElements.NoTableTyp:
                case TableAndElements.DEFINITION:
                    suspend = false;
                    return false;
            }
            // Only types listed by GetOnlyTable are opened. Others fall through with result false,
            // and the flag is always cleared before returning.
            if (Array.IndexOf(ProtocolClassTableAndElements.GetOnlyTable(), typZalacznika) > -1)
                result = TryOpenTable(typZalacznika);
            suspend = false;
            return result;
        }

        /// <summary>
        /// Same guard and filtering as the index overload, for a caller that already holds the
        /// table type.
        /// </summary>
        public bool TryOpenElement(TableAndElements typ)
        {
            if (suspend)
                return true;
            suspend = true;
            bool result = false;
            switch (typ)
            {
                case TableAndElements.MainInfo:
                case TableAndElements.NoTableTyp:
                case TableAndElements.DEFINITION:
                    suspend = false;
                    return false;
            }
            if (Array.IndexOf(ProtocolClassTableAndElements.GetOnlyTable(), typ) > -1)
                result = TryOpenTable(typ);
            suspend = false;
            return result;
        }

        /// <summary>
        /// Returns the table title for the survey at index in badaniaAll, or null for non-table
        /// types. index must be a valid position in that list, because it is read without a bounds
        /// check.
        /// </summary>
        public string GetNameElement(int index)
        {
            TableAndElements typZalacznika = badaniaAll.listaBadan[index].Typ;
            switch (typZalacznika)
            {
                case TableAndElements.MainInfo:
                case TableAndElements.NoTableTyp:
                case TableAndElements.DEFINITION:
                    return null;
            }
            if (Array.IndexOf(ProtocolClassTableAndElements.GetOnlyTable(), badaniaAll.listaBadan[index].Typ) > -1)
                return Program.protokol.TableAndProtocolElements.TableAndObjectElements_Title(badaniaAll.listaBadan[index].Typ);
            return null;
        }

        /// <summary>
        /// Deletes this tree object's rows from a table type and resets that table's next test date
        /// for the object. Non-table types skip the delete, but the lists are still rebuilt and the
        /// gallery updated.
        /// </summary>
        public void DeleteElement(TableAndElements tablename, int index)
        {
            switch (tablename)
            {
                case TableAndElements.MainInfo:
                case TableAndElements.NoTableTyp:
                case TableAndElements.DEFINITION:
                    break;
                default:
                    if (Array.IndexOf(ProtocolClassTableAndElements.GetOnlyTable(), tablename) > -1)
                    {
                        // The undo text comes from the language file, with %1% replaced by the
                        // table title for index and %2% by the object's name. index must therefore
                        // point to the same table in badaniaAll.
                        Program.protokol.TableAndProtocolElements.DeleteElement(GetTreeID, tablename, Program.interfaceLang.ReadString("Undo", "DeleteTableInElement", "DeleteTableInElement").Replace("%1%", GetNameElement(index)).Replace("%2%", _currentObject.name));
                        Program.protokol.ustawienia.SetNextDataTestForTable(GetTreeID, tablename, null);
                    }
                    break;
            }
            // Recounting after the delete moves the table from the done list to the not-done list.
            // The cast requires okno to be the overview, otherwise the gallery update throws.
            RealoadBadaniaList();
            ((obiectBadaniaControl)okno).UpdateGallery();
        }

        /// <summary>
        /// Passes the undo refresh on to whichever control is currently shown, if any.
        /// </summary>
        public override void RefreshAfterUndo()
        {
            if (okno != null)
                okno.RefreshAfterUndo();
        }

        public childUserControl CurrentOpenElement()
        {
            return okno;
        }
        /// <summary>
        /// Rebuilds every list from the sorted table of contents. Each element of each group
        /// becomes one Survey carrying its group key, title and row count for the current tree ID.
        /// For example, a group whose three elements have counts 2, 0 and 5 puts the first and
        /// third into badanieZrobione, the second into badaniaNieZrobione, and all three into
        /// badaniaAll.
        /// </summary>
        public void RealoadBadaniaList()
        {
            pogrupowaneBadania.Clear();
            SortedDictionary<int, Group> posortowany = CreateTableOfContents.createSortedDictionary();
            ColumnSetup ustawieniaKolumn = new ColumnSetup();
            // The old wrappers are disposed, which nulls their lists, so anyone still holding an
            // old ListaBadanClass loses access to its list.
            badanieZrobione?.Dispose();
            badaniaNieZrobione?.Dispose();
            badaniaAll?.Dispose();
            badanieZrobione = new ListaBadanClass();
            badaniaNieZrobione = new ListaBadanClass();
            badaniaAll = new ListaBadanClass();

            foreach (KeyValuePair<int, Group> pair in posortowany)
            {
                int key = pair.Key;
                Group group = pair.Value;
                string nazwaGrupy = pair.Value.text;
                List<Survey> tmpSurvey = new List<Survey>();
                for (int i = 0; i < group.elementy.Count; i++)
                {
                    int CountData = Program.protokol.TableAndProtocolElements.CheckCountDataInTableForTRE_ID(group.elementy[i], GetTreeID);
                    Survey badanieZmienne = new Survey(group.elementy[i], key, Program.protokol.TableAndProtocolElements.TableAndObjectElements_Title(group.elementy[i]), CountData);
                    tmpSurvey.Add(badanieZmienne);
                    if (CountData > 0)
                        badanieZrobione.listaBadan.Add(badanieZmienne);
                    else
                        badaniaNieZrobione.listaBadan.Add(badanieZmienne);
                    badaniaAll.listaBadan.Add(badanieZmienne);
                }
                // Dictionary.Add throws on a repeated key, so each group's text must be unique
                // within the table of contents.
                pogrupowaneBadania.Add(nazwaGrupy, tmpSurvey);
            }
        }

        /// <summary>
        /// Draws a gallery tile. A done table gets a 380x60 card with a gradient background, icon,
        /// title, row count and border. A table that is not done gets only its icon on a 32x32
        /// bitmap.
        /// </summary>
        private Image generateImage(TableAndElements element, bool zrobiony, int iloscWynikow, string text, long NodeId)
        {
            int widthImage;
            int heightImage;
            if (zrobiony)
            {
                widthImage = 380;
                heightImage = 60;
            }
            else
            {
                widthImage = imageMiniWidth;
                heightImage = imageMiniHeight;
            }

            GraphicsPath graphicsPath = new GraphicsPath();
            graphicsPath.AddRectangle(new Rectangle(0, 0, widthImage - 1, heightImage - 1));
            // The gradient runs from the centre colour to the surround colour at the rectangle's
            // edge. FocusScales of 0.96 and 0.88 keep the centre colour over most of the width and
            // height, so only a thin band at the edges shades.
            PathGradientBrush pathGradientBrush = new PathGradientBrush(graphicsPath)
            {
                CenterColor = Program.kryptonManager.GlobalPalette.GetBackColor1(PaletteBackStyle.ControlToolTip, PaletteState.Pressed),
                SurroundColors = new Color[] { Program.kryptonManager.GlobalPalette.GetBackColor2(PaletteBackStyle.ControlToolTip, PaletteState.Pressed), },
                FocusScales = new PointF(0.96f, 0.88f)
            };
            // GOR and ENE variants share the base table's icon, and a missing icon falls back to
            // the empty icon, so image is never null when drawn.
            var image = Zasoby.LoadImage("IkonyProtokolow." + CreateNameOfCorrespondingIcon(element) + ".png");
            if (image == null)
                image = Zasoby.LoadImage("IkonyProtokolow.empty.png");
            Bitmap bitmap = new Bitmap(widthImage, heightImage);
            using (Graphics graphics = Graphics.FromImage(bitmap))
            {
                graphics.SmoothingMode = SmoothingMode.HighSpeed;
                graphics.TextRenderingHint = TextRenderingHint.ClearTypeGridFit;
                if (zrobiony)
                {

                    // A fresh Graphics has an unbounded clip region, so this fills the whole
                    // bitmap with the gradient.
                    graphics.FillRegion(pathGradientBrush, graphics.Clip);
                    // Centres the icon vertically at a third of the free height. For a 32px icon
                    // on the 60px card: (60 - 32) / 3 = 9 in integer division.
                    graphics.DrawImage(image, 2, (heightImage - image.Height) / 3, image.Width, image.Height);

                    StringFormat stringFormat = new StringFormat();
                    stringFormat.Alignment = StringAlignment.Near;
                    stringFormat.FormatFlags |= StringFormatFlags.DisplayFormatControl;
                    stringFormat.LineAlignment = StringAlignment.Near;
                    stringFormat.Trimming = StringTrimming.EllipsisWord;
                    // The title starts 10px right of the icon, trims at a word with an ellipsis,
                    // and aligns to the top-left of its rectangle.
                    graphics.DrawString(text, Program.kryptonManager.GlobalPalette.GetContentShortTextFont(PaletteContentStyle.ButtonHigh, PaletteState.Normal), new SolidBrush(Program.kryptonManager.GlobalPalette.GetContentShortTextColor1(PaletteContentStyle.ButtonHigh, PaletteState.Normal)), new RectangleF(image.Width + 10, 0, bitmap.Width - image.Width - 2, bitmap.Height), stringFormat);
                    stringFormat.Alignment = StringAlignment.Near;
                    // Switching to Far line alignment puts the row count at the bottom of its
                    // strip. The strip is the lower 30% of the bitmap, which is y 42 to 60 on a
                    // 60px card.
                    stringFormat.LineAlignment = StringAlignment.Far;
                    if (iloscWynikow > 0)
                    {
                        graphics.DrawString(iloscWynikow.ToString(), Program.kryptonManager.GlobalPalette.GetContentShortTextFont(PaletteContentStyle.ButtonHigh, PaletteState.Normal), new SolidBrush(Program.kryptonManager.GlobalPalette.GetContentShortTextColor2(PaletteContentStyle.ButtonHigh, PaletteState.Normal)), new RectangleF(0, bitmap.Height * 0.7f, bitmap.Width, bitmap.Height * 0.3f), stringFormat);
                    }
                    graphics.DrawRectangle(new Pen(Program.kryptonManager.GlobalPalette.GetBorderColor1(PaletteBorderStyle.ControlStandalone, PaletteState.NormalDefaultOverride), 1), 0, 0, bitmap.Width - 1, bitmap.Height - 1);
                }
                else
                {
                    graphics.DrawImage(image, 0, 0, image.Width, image.Height);
                }
                graphics.Flush();
                image = null;
            }

            return bitmap;
        }

        /// <summary>
        /// Maps GOR and ENE table variants to the base table name so they reuse one icon. For
        /// example, TableF03bENE gives "TableF03b", and any other value gives its own enum name.
        /// </summary>
        public string CreateNameOfCorrespondingIcon(TableAndElements tableAndElemnts)
        {
            switch (tableAndElemnts)
            {
                case TableAndElements.TableF01GOR:
                case TableAndElements.TableF01ENE:
                    return (TableAndElements.TableF01).ToString();
                case TableAndElements.TableF03aGOR:
                case TableAndElements.TableF03aENE:
                    return (TableAndElements.TableF03a).ToString();
                case TableAndElements.TableF03bGOR:
                case TableAndElements.TableF03bENE:
                    return (TableAndElements.TableF03b).ToString();
                case TableAndElements.TableF03cGOR:
                case TableAndElements.TableF03cENE:
                    return (TableAndElements.TableF03c).ToString();
                case TableAndElements.TableF04aGOR:
                case TableAndElements.TableF04aENE:
                    return (TableAndElements.TableF04a).ToString();
                case TableAndElements.TableF04bGOR:
                case TableAndElements.TableF04bENE:
                    return (TableAndElements.TableF04b).ToString();
                default:
                    return tableAndElemnts.ToString();
            }

        }

        protected Bitmap createBitmap(int widthImage, int heightImage)
        {
            return new Bitmap(widthImage, heightImage);
        }
        /// <summary>
        /// The rectangle is one pixel smaller than the bitmap, so the path and its gradient stay
        /// inside the image bounds.
        /// </summary>
        protected GraphicsPath CreateGraphicsPath(int widthImage, int heightImage)
        {
            GraphicsPath graphicsPath = new GraphicsPath();
            graphicsPath.AddRectangle(new Rectangle(0, 0, widthImage - 1, heightImage - 1));
            return graphicsPath;

        }
        /// <summary>
        /// Same palette colours and focus scales as the brush built inline in generateImage, so
        /// tiles from both methods shade alike.
        /// </summary>
        protected PathGradientBrush CreatePathGradientBrush(GraphicsPath pth)
        {
            PathGradientBrush pathGradientBrush = new PathGradientBrush(pth)
            {
                CenterColor = Program.kryptonManager.GlobalPalette.GetBackColor1(PaletteBackStyle.ControlToolTip, PaletteState.Pressed),
                SurroundColors = new Color[] { Program.kryptonManager.GlobalPalette.GetBackColor2(PaletteBackStyle.ControlToolTip, PaletteState.Pressed), },
                FocusScales = new PointF(0.96f, 0.88f)
            };
            return pathGradientBrush;

        }
        /// <summary>
        /// Loads the icon for the element's shared icon name, falling back to the empty icon when
        /// that resource is missing.
        /// </summary>
        protected Image IconCreate(TableAndElements element)
        {
            var image = Zasoby.LoadImage("IkonyProtokolow." + CreateNameOfCorrespondingIcon(element) + ".png");
            if (image != null) return image;
            else
                return image = Zasoby.LoadImage("IkonyProtokolow.empty.png");


        }



        /// <summary>
        /// Builds a larger 650x120 tile from the protected helpers, using the same drawing steps as
        /// the done branch of generateImage, and disposes the Graphics explicitly at the end.
        /// </summary>
        public Image generateImageTest(TableAndElements element, bool zrobiony, int iloscWynikow, string text, long NodeId)
        {
            int widthImage = 650;
            int heightImage = 120;


            Bitmap bitmap = createBitmap(widthImage, heightImage);
            GraphicsPath graphicsPath = CreateGraphicsPath(widthImage, heightImage);
            PathGradientBrush pathGradientBrush = CreatePathGradientBrush(graphicsPath);
            Graphics graphics = Graphics.FromImage(bitmap);
            {
                graphics.SmoothingMode = SmoothingMode.HighSpeed;
                graphics.TextRenderingHint = TextRenderingHint.ClearTypeGridFit;

                var image = IconCreate(element);
                graphics.FillRegion(pathGradientBrush, graphics.Clip);
                // The icon is placed at (imageBigHeight, imageBigHeight), which is (50, 50). The
                // title rectangle below still starts at image.Width + 10 from the left edge.
                graphics.DrawImage(image, imageBigHeight, imageBigHeight, image.Width, image.Height);//wstawienie grafiki do tabelki

                StringFormat stringFormat = new StringFormat();
                stringFormat.Alignment = StringAlignment.Near;
                stringFormat.FormatFlags |= StringFormatFlags.DisplayFormatControl;
                stringFormat.LineAlignment = StringAlignment.Near;
                stringFormat.Trimming = StringTrimming.EllipsisWord;//wstawia znak .. jezeli text przekroczy dostepna przestrzen

                graphics.DrawString(text, Program.kryptonManager.GlobalPalette.GetContentShortTextFont(PaletteContentStyle.ButtonHigh, PaletteState.Normal), new SolidBrush(Program.kryptonManager.GlobalPalette.GetContentShortTextColor1(PaletteContentStyle.ButtonHigh, PaletteState.Normal)), new RectangleF(image.Width + 10, 0, bitmap.Width - image.Width - 2, bitmap.Height), stringFormat);

                stringFormat.Alignment = StringAlignment.Near;
                stringFormat.LineAlignment = StringAlignment.Far;
                if (iloscWynikow > 0)
                {
                    // The row count strip covers the lower 30% of the height: y 84, height 36 on
                    // the 120px tile.
                    graphics.DrawString(iloscWynikow.ToString(), Program.kryptonManager.GlobalPalette.GetContentShortTextFont(PaletteContentStyle.ButtonHigh, PaletteState.Normal), new SolidBrush(Program.kryptonManager.GlobalPalette.GetContentShortTextColor2(PaletteContentStyle.ButtonHigh, PaletteState.Normal)), new RectangleF(0, bitmap.Height * 0.7f, bitmap.Width, bitmap.Height * 0.3f), stringFormat);
                }
                graphics.DrawRectangle(new Pen(Program.kryptonManager.GlobalPalette.GetBorderColor1(PaletteBorderStyle.ControlStandalone, PaletteState.NormalDefaultOverride), 1), 0, 0, bitmap.Width - 1, bitmap.Height - 1);

                graphics.Flush();
                graphics.Dispose();
            }
            return bitmap;
        }
        #endregion Metody
        /// <summary>
        /// Rebuilds the breadcrumb as a chain from the root to the current object, each crumb
        /// nested in the previous one and tagged with its tree ID, and selects the last one. For a
        /// path A, B, C the bar shows Root &gt; A &gt; B &gt; C with C selected.
        /// </summary>
        private void FillAndSetAdresBar()
        {
            // The handler is detached while the items and selection change, so rebuilding does not
            // trigger navigation or a reload. It is reattached at the end.
            AdresBar.SelectedItemChanged -= AdresBar_SelectedItemChanged;

            AdresBar.RootItem.Items.Clear();
            AdresBar.RootItem.ShortText = "";
            List<TreeObject> patch = Program.protokol.ObiectTree.GetFullPathTo(GetTreeID);
            //pole typu kryptonchrobreadcrumb z Toolkit
            KryptonBreadCrumbItem tmp = AdresBar.RootItem;
            for (int i = 0; i < patch.Count; i++) //wstawia obiekty do nawigacji 
            {
                KryptonBreadCrumbItem tmpItem = new KryptonBreadCrumbItem();
                tmpItem.Tag = patch[i].TREk_1_ID;
                // A single '&' marks a mnemonic in WinForms text, so it is doubled to display
                // literally.
                tmpItem.ShortText = patch[i].name.Replace("&", "&&");
                tmp.Items.Add(tmpItem);
                tmp = tmpItem;
            }
            //wstawia obiekty do nawigacji koniec 
            AdresBar.SelectedItem = tmp;
            AdresBar.SelectedItemChanged += AdresBar_SelectedItemChanged;
        }
        /// <summary>
        /// Adds a crumb with a null Tag for an opened table, with line breaks in the title
        /// flattened to spaces.
        /// </summary>
        private void AddNodeToAdresBar(string text)
        {
            KryptonBreadCrumbItem tmpItem = new KryptonBreadCrumbItem();
            tmpItem.Tag = null;
            tmpItem.ShortText = text.Replace('\n', ' ');
            // A null Tag on the selected crumb means a table crumb (or the untagged root) is
            // selected. The path is rebuilt first so the new table crumb replaces the old one
            // instead of nesting under it.
            if (AdresBar.SelectedItem.Tag == null)
            {
                FillAndSetAdresBar();
            }
            AdresBar.SelectedItem.Items.Add(tmpItem);
            // This selection raises SelectedItemChanged. The handler ignores crumbs with a null
            // Tag, so the table crumb causes no navigation.
            AdresBar.SelectedItem = tmpItem;
        }
        /// <summary>
        /// Reacts to a crumb choice. The root closes the child window and clears the tree's current
        /// ID. The current object's own crumb reloads the overview, which is how a user leaves an
        /// open table. Any other tagged crumb moves the tree to that ID.
        /// </summary>
        private void AdresBar_SelectedItemChanged(object sender, EventArgs e)
        {
            try
            {
                // The bar is disabled while navigation runs so further clicks are not taken
                // mid-change. Exceptions are swallowed and the bar is re-enabled afterwards either
                // way.
                AdresBar.Enabled = false;
                if (AdresBar.SelectedItem == AdresBar.RootItem)
                {
                    Program.mainForm.kontrolkaChild.ZamknijOknoDziecka();
                    Program.protokol.ObiectTree.CurrentTREk_1_ID = null;
                }
                if (AdresBar.SelectedItem?.Tag != null)
                {
                    if (GetTreeID == Convert.ToInt64(AdresBar.SelectedItem.Tag))
                    {
                        LoadBadaniaControl();
                    }
                    else
                        Program.protokol.ObiectTree.CurrentTREk_1_ID = AdresBar.SelectedItem.Tag.ToString();
                }
            }
            catch (Exception)
            {
            }
            AdresBar.Enabled = true;
        }

        /// <summary>
        /// Unsubscribes from the tree's click event first, so the tree no longer holds or calls
        /// into this disposed control, then disposes the designer components.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && Program.protokol?.ObiectTree != null)
            {
                Program.protokol.ObiectTree.TreeOnClick -= ObiectTree_TreeOnClick;
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Places the breadcrumb in the first auto-sized row of a one-column panel. The second row
        /// takes the remaining height and receives okno when it is added later.
        /// </summary>
        private void InitializeComponent()
        {
            this.AdresBar = new KryptonBreadCrumb();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            ((ISupportInitialize)(this.AdresBar)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // AdresBar
            // 
            this.AdresBar.AutoSize = false;
            this.AdresBar.ControlBackStyle = PaletteBackStyle.ControlClient;
            this.AdresBar.CrumbButtonStyle = ButtonStyle.Standalone;
            this.AdresBar.Dock = DockStyle.Top;
            this.AdresBar.DropDownNavigation = false;
            this.AdresBar.Location = new Point(0, 0);
            this.AdresBar.Margin = new Padding(0);
            this.AdresBar.Name = "AdresBar";
            this.AdresBar.RootItem.Image = global::Foton3.Properties.Resources.xButt_orange_16;
            this.AdresBar.RootItem.ShortText = "Root";
            this.AdresBar.SelectedItem = this.AdresBar.RootItem;
            this.AdresBar.Size = new Size(588, 46);
            this.AdresBar.TabIndex = 0;
            this.AdresBar.SelectedItemChanged += new EventHandler(this.AdresBar_SelectedItemChanged);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = Color.White;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.AdresBar, 0, 0);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new Size(735, 744);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // mainObiectBadania
            // 
            this.AutoScaleDimensions = new SizeF(8F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "mainObiectBadania";
            this.Size = new Size(735, 744);
            ((ISupportInitialize)(this.AdresBar)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
