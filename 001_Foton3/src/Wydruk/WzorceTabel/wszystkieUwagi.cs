using System.Data;
using System.Drawing;
using BraroRa.Wydruki;
using static BraroRa.Wydruki.PrintInstruction;

namespace Foton3.Wydruk.WzorceTabel
{
    /// <summary>
    /// Prints every remark entered in the measurement rows, grouped by object (row type 0) and
    /// table (row type 1). The remarks are read once per document and kept until Clear; startRow
    /// keeps the resume position, so printing continues on later pages with the title repeated.
    /// </summary>
    static class wszystkieUwagi
    {
        private static DataTable uwagi;
        private static int startRow;

        private static Font czcionkaObiekt = new Font("Arial", 10, FontStyle.Bold);
        private static Font czcionkaTabela = new Font("Arial", 9, FontStyle.Bold | FontStyle.Italic);
        private static Font czcionkaUwaga = new Font("Arial", 9);

        public static void Reset()
        {
            startRow = 0;
        }

        public static void Clear()
        {
            uwagi?.Dispose();
            uwagi = null;
            startRow = 0;
        }

        public static void Print(out bool end)
        {
            if (uwagi == null)
            {
                uwagi = Program.protokol.TableAndProtocolElements.GetUwagiFromTestRow(null);
            }
            Foton3ParametryDrukuClass parametry = (Foton3ParametryDrukuClass)PrintInstruction.parametry;

            PrintTextParameter param = new PrintTextParameter();
            param.text = printLang.ReadString("Print", "wszystkieUwagi", "wszystkieUwagi");
            param.font = parametry.style.Header1.font;
            param.color = parametry.style.Header1.fontColor;
            param.format.Alignment = parametry.style.Header1.wyrownanie;
            param.width_pix = obszarZadruku.Width;
            CursorY = PrintText(obszarZadruku.X, CursorY, param, BorderTyp.Normal, parametry.style.Header1.backgroundColor) + 10f;

            for (; startRow < uwagi.Rows.Count; startRow++)
            {
                DataRow wiersz = uwagi.Rows[startRow];
                // Objects start at the left edge, tables and remarks are indented under them.
                float wciecie = 0;
                param = new PrintTextParameter();
                switch (wiersz["UWA_RowTyp"].ToString())
                {
                    case "0":
                        param.font = czcionkaObiekt;
                        param.text = wiersz["UWA_Name"].ToString();
                        break;
                    case "1":
                        wciecie = 10;
                        param.font = czcionkaTabela;
                        param.text = wiersz["UWA_Name"].ToString();
                        break;
                    default:
                        wciecie = 20;
                        param.font = czcionkaUwaga;
                        param.text = (wiersz["UWA_No"] + ". " + wiersz["UWA_Symbol"] + " " + wiersz["UWA_Name"]).Trim() + ": " + wiersz["UWA_Comments"];
                        break;
                }
                param.width_pix = obszarZadruku.Width - wciecie;

                // A row that does not fit waits for the next page, so no row is split.
                if (CursorY + PrintTextHeight(obszarZadruku.X + wciecie, param) > obszarZadruku.Bottom)
                {
                    end = false;
                    return;
                }
                CursorY = PrintText(obszarZadruku.X + wciecie, CursorY, param, BorderTyp.Empty);
            }
            end = true;
        }
    }
}
