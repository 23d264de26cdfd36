/*
 * Prints one test section for a given room id and table type. The header holds the title, norm
 * name, norm type and subtype, the optional required/modified intensity checkboxes and the
 * remarks. The table and its summary come after it and are drawn by a pattern object. The
 * constructor builds that pattern through WzorTabelBase.CreateWzor and adds the theory entries for
 * the type to printTeoriaPomiarowa. PrintHeader first reads the norm settings through
 * MakeAllNeedInfo, then draws at the shared PrintInstruction.CursorY and moves it down. It draws
 * only once per instance. Print then drives the pattern's table and summary.
 */
using System.Data;
using System.Drawing;
using Foton3.KontrolkiGlowne;
using Foton3.Wydruk.WzorceTabel;
using BraroRa.Wydruki;
using static BraroRa.Wydruki.PrintInstruction;
using OdczytZapisUstawienPodstawowych = Foton3.KontrolkiGlowne.OdczytZapisUstawienPodstawowych;

namespace Foton3.Wydruk
{
    class PrintBadanie
    {
        #region Właściwości
        Foton3.DastawcyDanych.Protocol.TableAndElements _typ;
        public Foton3.DastawcyDanych.Protocol.TableAndElements Typ => _typ;
        /// <summary>
        /// Room id from the constructor; used as the key for settings and custom control lookups
        /// together with _typ.
        /// </summary>
        long TREk_1_ID;
        private string normName = "";
        private string normTyp = "";
        private string normSubTyp = "";
        private string customValuses = "";
        private string normLimitWorning = "";
        /// <summary>
        /// True until the header has been drawn; after that, PrintHeader draws nothing and just
        /// returns true.
        /// </summary>
        private bool printHeader = true;
        /// <summary>
        /// Set only when the norm row's IsModEnabled column is "1"; it decides whether the two
        /// intensity checkboxes are printed.
        /// </summary>
        private bool enableMod = false;
        #endregion

        #region Header constants
        /// <summary>
        /// Shared by all instances; czcionkaMidle is the base for the regular font used for the
        /// type, subtype and remarks rows.
        /// </summary>
        private static Font czcionkaMidle = new Font("Arial", 10);
        private static Font czcionkaBig = new Font("Arial", 12);
        private static Color HeaderTextColor = Color.Black;
        #endregion

        Foton3.Wydruk.WzorceTabel.WzorTabelBase WzorTabeli;

        public PrintBadanie(long idPomieszczenia, Foton3.DastawcyDanych.Protocol.TableAndElements typ)
        {
            TREk_1_ID = idPomieszczenia;
            _typ = typ;
            WzorTabeli = WzorTabelBase.CreateWzor(idPomieszczenia, typ);

            printTeoriaPomiarowa.AddTeorieDlaTabelu(_typ);
        }

        /// <summary>
        /// normy, zalecenia
        /// </summary>
        public static bool summaryPrinted = true;

        #region Wszystkie druki nagłówka

        private void MakeAllNeedInfo()
        {
            // Settings are loaded for this table type and room; every getSettingValue below falls
            // back to an empty string.
            OdczytZapisUstawienPodstawowych.basicSettingsAllClasses settings = OdczytZapisUstawienPodstawowych.basicSettingsAllClasses.LoadFromProtocolCreateTable(_typ, TREk_1_ID);
            DataRow normData = Program.protokol.norms.NormsData_GetSingleNormData
                (settings.getSettingValue("SettingsNormId", "", settings.ControlNormBasicSettingsPattern()));
            // Without a norm row, normName and enableMod keep their current values, which start as
            // empty and false.
            if (normData != null)
            {
                normName = normData["NOR_Name"].ToString();
                enableMod = normData["IsModEnabled"].ToString() == "1";
            }
            normTyp = Program.protokol.norms.NormData_GetNormType
                (settings.getSettingValue("SettingsTypeId", "", settings.ControlNormBasicSettingsPattern()));
            normSubTyp = Program.protokol.norms.NormData_GetNormSubType
                (settings.getSettingValue("SettingsSubtypeId", "", settings.ControlNormBasicSettingsPattern()));
            customValuses = settings.getSettingValue("SettingsCustomValue", "", settings.ControlNormBasicSettingsPattern());
            normLimitWorning = settings.getSettingValue("SettingsWarnings", "", settings.ControlNormBasicSettingsPattern());
        }

        public bool PrintHeader()
        {
            if (printHeader)
            {
                MakeAllNeedInfo();
                PrintTextParameter parametr = new PrintTextParameter();
                parametr.font = ((Foton3ParametryDrukuClass)PrintInstruction.parametry).style.Header1.font;
                parametr.format.Alignment = ((Foton3ParametryDrukuClass)PrintInstruction.parametry).style.Header1.wyrownanie;
                parametr.format.LineAlignment = StringAlignment.Center;
                parametr.color = ((Foton3ParametryDrukuClass)PrintInstruction.parametry).style.Header1.fontColor;
                // Title and norm name each take half the width and share the height lPoleSize, so
                // the two cells line up side by side.
                parametr.width_pix = obszarZadruku.Width / 2;
                parametr.text = Program.protokol.TableAndProtocolElements.TableAndObjectElements_Title(_typ);
                // The height is measured from the title text only and is reused for the norm name
                // cell.
                float lPoleSize = PrintInstruction.TextSize(parametr.text, parametr.font, new SizeF(obszarZadruku.Width / 2, obszarZadruku.Height), new StringFormat()).Height;
                float y = PrintInstruction.PrintText(obszarZadruku.X, PrintInstruction.CursorY, parametr, PrintInstruction.BorderTyp.Normal, ((Foton3ParametryDrukuClass)PrintInstruction.parametry).style.Header1.backgroundColor, lPoleSize, 0, false);
                parametr.text = normName;
                PrintInstruction.CursorY = PrintInstruction.PrintText(obszarZadruku.X + parametr.width_pix, PrintInstruction.CursorY, parametr, PrintInstruction.BorderTyp.Normal, ((Foton3ParametryDrukuClass)PrintInstruction.parametry).style.Header1.backgroundColor, lPoleSize, 0, false);
                // The cursor ends below the taller of the two cells.
                if (y > PrintInstruction.CursorY)
                    PrintInstruction.CursorY = y;

                // The type and subtype rows below span the full width in black regular text.
                parametr.width_pix = obszarZadruku.Width;
                parametr.font = new Font(czcionkaMidle, FontStyle.Regular);
                parametr.format.Alignment = StringAlignment.Near;
                parametr.format.LineAlignment = StringAlignment.Center;
                parametr.color = Color.Black;
                parametr.text = normTyp;
                PrintInstruction.CursorY = PrintInstruction.PrintText(obszarZadruku.X, PrintInstruction.CursorY, parametr, PrintInstruction.BorderTyp.Normal, ((Foton3ParametryDrukuClass)PrintInstruction.parametry).style.Header1.backgroundColor);
                parametr.text = normSubTyp;
                PrintInstruction.CursorY = PrintInstruction.PrintText(obszarZadruku.X, PrintInstruction.CursorY, parametr, PrintInstruction.BorderTyp.Normal, ((Foton3ParametryDrukuClass)PrintInstruction.parametry).style.Header1.backgroundColor);

                if (enableMod)
                {
                    // notMod is true only when RequiredIntensity is "0". In that case the modified
                    // box is ticked and the required box is not; any other value, empty included,
                    // ticks the required box.
                    bool notMod = Program.protokol.ustawienia.GetCustomControlValue(TREk_1_ID, _typ, "RequiredIntensity") == "0";

                    parametr.text = Program.Lang.ReadString("NormMenuControler", "requiredIntensity", "requiredIntensity");
                    // The added 10 and 5 give vertical spacing before each checkbox.
                    PrintInstruction.CursorY = PrintInstruction.PrintCheckBox(obszarZadruku.X, PrintInstruction.CursorY + 10, parametr, !notMod, obszarZadruku.Width, PrintInstruction.BorderTyp.Empty);
                    parametr.text = Program.Lang.ReadString("NormMenuControler", "moddedIntensity", "moddedIntensity");
                    PrintInstruction.CursorY = PrintInstruction.PrintCheckBox(obszarZadruku.X, PrintInstruction.CursorY + 5, parametr, notMod, obszarZadruku.Width, PrintInstruction.BorderTyp.Empty);
                }

                parametr.text = Program.protokol.ustawienia.GetCustomControlValue(TREk_1_ID, _typ, "RemarksToTest");
                // Remarks are printed only when the custom value is neither null nor empty.
                if (parametr.text != "" && parametr.text != null)
                {
                    parametr.width_pix = obszarZadruku.Width;
                    parametr.font = new Font(czcionkaMidle, FontStyle.Regular);
                    parametr.format.Alignment = StringAlignment.Near;
                    parametr.format.LineAlignment = StringAlignment.Center;
                    parametr.color = Color.Black;
                    PrintInstruction.CursorY = PrintInstruction.PrintText(obszarZadruku.X, PrintInstruction.CursorY, parametr, PrintInstruction.BorderTyp.Normal, 0);
                }

                printHeader = false;
            }
            // Always returns true, whether or not a header was drawn.
            return true;
        }

        #endregion
        #region Wszystkie wzorce
        public bool Print()
        {
            bool print;
            // If PrintTable returns false, Print returns false. If it returns true with print
            // true, Print returns true without printing the summary. If it returns true with print
            // false, Print returns what PrintSummary returns.
            if (WzorTabeli.PrintTable(out print))
            {
                if (print) return true;

                return WzorTabeli.PrintSummary();
            }
            return false;
        }
        #endregion
    }

}
