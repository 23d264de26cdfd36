/*
 * Renders one page of a VAT invoice per call, printing the original on the first page and the copy
 * on the second. OnBeginPrint resets the page counter in the shared parameters object and loads
 * company registration data before any page is drawn. PrintCurrentElement then lays out, from top
 * to bottom, the seller block beside the invoice number and dates, the original or copy label, the
 * buyer, the payment terms, the goods table, the right-aligned summary table, the amount due with
 * its digit-by-digit wording from LiczbaSlownie, two signature lines and an optional protocol
 * line. Each block starts at PrintInstruction.CursorY and moves it past what it drew, so each
 * block's position depends on the one before it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using BraroRa.Wydruki;
using Foton3.DastawcyDanych.BazaDanych.UniwersalData;
namespace Foton3.Wydruk.Faktura
{
    class fakturaPE5PrintDocument : BraroRaPrintDocument
    {
        /// <summary>
        /// Section name for label lookups, used with both interfaceLang and printLang.
        /// </summary>
        string sekcjaLang = "frmEditFaktura";

        public fakturaPE5PrintDocument(ParametryDrukuClass _parametry):base(_parametry)
        {
        }

        //pobiera potrzebne zmienne
        protected override void OnBeginPrint(System.Drawing.Printing.PrintEventArgs e)
        {
            base.OnBeginPrint(e);
            ((PE5ParametryDrukuFakturyClass)PrintInstruction.parametry).nrStrony = 1;

            // GetFullInfo runs before the getData reads below, so the company name, address, email
            // and phone it supplies are loaded first.
            Registration2.GetFullInfo();
            PrintInstruction.userName = Registration2.getData(reg.reg.registrationKey.companyName);
            PrintInstruction.adress = Registration2.getData(reg.reg.registrationKey.comapnyAdres);
            PrintInstruction.email = Registration2.getData(reg.reg.registrationKey.comapnyEmail);
            PrintInstruction.phoneNumbe = Registration2.getData(reg.reg.registrationKey.comapnyTelephon);
            BraroRaPrintDocument.isDemo = Registration2.IsDemo;
        }

        /// <summary>
        /// Spells the amount one character at a time rather than as whole numbers. For example, in
        /// a culture where the symbol is "zł" and the separator is ",", the input "123,45 zł" first
        /// becomes "123,45". The digits are then looked up as l1, l2, l3, l4 and l5 in the
        /// LiczbySlownie section, and the result is "w1 w2 w3 , w4 w5 zł".
        /// </summary>
        private string LiczbaSlownie(string liczba)
        {
            string sekcja = "LiczbySlownie";
            string wynik = "";
            string lang;

            //usun walutę
            liczba = liczba.Replace(System.Globalization.CultureInfo.CurrentCulture.NumberFormat.CurrencySymbol, null).Trim();

            //zamień cyfry na słowa
            for (int i = 0; i < liczba.Length; i++)
            {
                // The character is turned into a string because the culture's separator is a
                // string. A separator character is written out as a literal comma word.
                if (liczba[i].ToString() == System.Globalization.CultureInfo.CurrentCulture.NumberFormat.CurrencyDecimalSeparator)
                {
                    wynik += ",*";
                }
                else
                {
                    // Keys are "l" plus the character. A character with no entry reads as null and
                    // is dropped, so any group separator or other symbol adds nothing.
                    lang = PrintInstruction.printLang.ReadString(sekcja, "l" + liczba[i].ToString(), null);
                    if (lang != null)
                        wynik += lang + "*";
                }
            }
            //wstaw walutę
            wynik += System.Globalization.CultureInfo.CurrentCulture.NumberFormat.CurrencySymbol + "*";
            // Words are joined with '*' while building. Trimming removes the outer markers, and
            // the remaining markers become single spaces.
            return wynik.Trim('*').Replace('*', ' ');
        }

        /// <summary>
        /// Draws one whole invoice page on each call. nrStrony decides whether the page is labelled
        /// original or copy and is advanced during the call.
        /// </summary>
        protected override void PrintCurrentElement(System.Drawing.Printing.PrintPageEventArgs e)
        {
            // Called at the start of each page, before any body content, with isPreview and an
            // empty string.
            PrintInstruction.PrintFoot(isPreview, "");
            ClassDaneFaktury dane = ((PE5ParametryDrukuFakturyClass)PrintInstruction.parametry).daneDoFaktury;
            List<PrintInstruction.PrintTextParameter> textList = new List<PrintInstruction.PrintTextParameter>();
            PrintInstruction.PrintTextParameter text;

            //nonglowka
            float szerokoscSprzedawcy = PrintInstruction.obszarZadruku.Width * 3 / 5;
            // The seller column takes three fifths of the printable width, and the number and date
            // column gets the rest. For example, a width of 600 gives 360 and 240.
            text = new PrintInstruction.PrintTextParameter();
            text.font = new Font("Arial", 12, FontStyle.Bold);
            text.text = Program.interfaceLang.ReadString(sekcjaLang, "groupSprzedawca", "groupSprzedawca");
            text.width_pix = szerokoscSprzedawcy;
            textList.Add(text);
            text = new PrintInstruction.PrintTextParameter();
            text.font = new Font("Arial", 12, FontStyle.Regular);
            text.text = dane.sprzedawca;
            text.width_pix = szerokoscSprzedawcy;
            textList.Add(text);
            // y1 is the bottom of the seller box. It is kept so it can be compared with the bottom
            // of the right-hand column.
            float y1 = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, textList, PrintInstruction.BorderTyp.Telbetor3D, 0, 0);

            textList.Clear();
            PrintInstruction.PrintTextParameter text2 = new PrintInstruction.PrintTextParameter();
            // This right-hand column starts 5 units to the right of the seller box at the same top
            // edge.
            text2.width_pix = PrintInstruction.obszarZadruku.Width - szerokoscSprzedawcy;
            text2.font = new Font("Arial", 14, FontStyle.Bold);
            text2.text = Program.interfaceLang.ReadString(sekcjaLang, "labelFakturaVATNr", "labelFakturaVATNr");
            text = new PrintInstruction.PrintTextParameter();
            text.width_pix = PrintInstruction.obszarZadruku.Width - szerokoscSprzedawcy;
            text.font = new Font("Arial", 14, FontStyle.Bold);
            text.text = dane.numerFaktury.ToString() + "/" + dane.year.ToString();
            float y2 = PrintInstruction.PrintLabelAndText(PrintInstruction.obszarZadruku.X + szerokoscSprzedawcy + 5, PrintInstruction.CursorY + 5,
                text2, text, PrintInstruction.obszarZadruku.Width / 2, PrintInstruction.BorderTyp.Empty, 0, false);

            // text and text2 are reused with only their text and font changed, so the widths set
            // above still apply.
            text2.text = Program.interfaceLang.ReadString(sekcjaLang, "labelFromDay", "labelFromDay");
            text2.font = new Font("Arial", 10, FontStyle.Regular);
            text.text = dane.dataWystawienia.ToShortDateString();
            text.font = new Font("Arial", 10, FontStyle.Regular);
            y2 = PrintInstruction.PrintLabelAndText(PrintInstruction.obszarZadruku.X + szerokoscSprzedawcy + 5, y2 + 5,
                text2, text, PrintInstruction.obszarZadruku.Width - szerokoscSprzedawcy, PrintInstruction.BorderTyp.Empty, 0, false);

            text2.text = Program.interfaceLang.ReadString(sekcjaLang, "labelDataSprzedazy", "labelDataSprzedazy");
            text.text = dane.dataSprzedazy.ToShortDateString();
            y2 = PrintInstruction.PrintLabelAndText(PrintInstruction.obszarZadruku.X + szerokoscSprzedawcy + 5, y2 + 5,
                text2, text, PrintInstruction.obszarZadruku.Width / 2, PrintInstruction.BorderTyp.Empty, 0, false);

            // The cursor moves below whichever column ended lower, so the next block does not
            // overlap the taller one.
            if (y1 > y2)
                PrintInstruction.CursorY = y1;
            else
                PrintInstruction.CursorY = y2;
            PrintInstruction.CursorY += 10;

            //Oryginał/Kopia
            text = new PrintInstruction.PrintTextParameter();
            text.font = new Font("Arial", 12, FontStyle.Regular);
            text.format.Alignment = StringAlignment.Center;
            // The label is chosen before the counter is increased, so the first page reads
            // "Oryginal" and the second reads "Copy".
            if (((PE5ParametryDrukuFakturyClass)PrintInstruction.parametry).nrStrony == 1)
                text.text = Program.interfaceLang.ReadString(sekcjaLang, "Oryginal", "Oryginal");
            else
                text.text = Program.interfaceLang.ReadString(sekcjaLang, "Copy", "Copy");
            // The counter is increased right after this print. After page 2 it reaches 3, and
            // HasMoreElements returns false.
            PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, text, PrintInstruction.BorderTyp.Empty, 0, 0);
            ((PE5ParametryDrukuFakturyClass)PrintInstruction.parametry).nrStrony += 1;

            //płatnik
            text = new PrintInstruction.PrintTextParameter();
            text.font = new Font("Arial", 12, FontStyle.Bold);
            text.text = Program.interfaceLang.ReadString(sekcjaLang, "groupNabywca", "groupNabywca");
            // textList was cleared after the seller block and has had nothing added since, so the
            // buyer box holds only these two entries.
            textList.Add(text);
            text = new PrintInstruction.PrintTextParameter();
            text.font = new Font("Arial", 12, FontStyle.Regular);
            text.text = dane.nabywca;
            textList.Add(text);
            PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, textList, PrintInstruction.BorderTyp.Normal, 0, 0);
            PrintInstruction.CursorY += 10;

            //forma i termin płatnosci
            textList.Clear();
            text2 = new PrintInstruction.PrintTextParameter();
            text2.width_pix = PrintInstruction.obszarZadruku.Width / 2;
            text2.font = new Font("Arial", 10, FontStyle.Regular);
            text2.text = Program.interfaceLang.ReadString(sekcjaLang, "labelFormaPlatnosci", "labelFormaPlatnosci");
            text = new PrintInstruction.PrintTextParameter();
            text.width_pix = PrintInstruction.obszarZadruku.Width / 2;
            text.font = new Font("Arial", 10, FontStyle.Regular);
            text.text = dane.formaPlatnosci;
            // y2 keeps the bottom of the payment method, which is printed on the left on the same
            // row as the payment term.
            y2 = PrintInstruction.PrintLabelAndText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, text2, text, PrintInstruction.obszarZadruku.Width / 2, PrintInstruction.BorderTyp.Empty, 0, false);

            text2.text = Program.interfaceLang.ReadString(sekcjaLang, "labelTerminPlatnosci", "labelTerminPlatnosci");
            text.text = dane.terminPlatnosci;
            // The term is placed at the same x offset as the invoice number column so the two line
            // up.
            PrintInstruction.CursorY = PrintInstruction.PrintLabelAndText(PrintInstruction.obszarZadruku.X + szerokoscSprzedawcy + 5, PrintInstruction.CursorY, text2, text,
                PrintInstruction.obszarZadruku.Width / 2, PrintInstruction.BorderTyp.Empty, 0, false);
            // Moves the cursor to the lower of the two payment entries.
            if (PrintInstruction.CursorY < y2)
                PrintInstruction.CursorY = y2;

            PrintInstruction.CursorY += 10;

            //towary
            List<DataGridViewColumn> towarKolumny = new List<DataGridViewColumn>();
            // Column layout comes from the database setup for the goods table. An LP column is
            // then put in front of it at index 0.
            Program.bazaDanych.WczytajKolumny(towarKolumny, "FakturaTowar", "FakturaTowarTable");
            towarKolumny.Insert(0, new DataGridViewTextBoxColumn());
            towarKolumny[0].Name = "LP";
            towarKolumny[0].DataPropertyName = "LP";
            // Width 100, minimum width 50 and fill weight 5 keep the LP column narrow next to the
            // loaded columns.
            towarKolumny[0].Width = 100;
            towarKolumny[0].MinimumWidth = 50;
            towarKolumny[0].FillWeight = 5;
            towarKolumny[0].HeaderText = Program.interfaceLang.ReadString("FakturaTowarTable", "LP", "LP");
            PrintInstruction.CursorY = PrintInstruction.PrintStaticTable(towarKolumny, dane.towary, null,
                PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, PrintInstruction.obszarZadruku.Width);
            PrintInstruction.CursorY += 10;

            //podsumowanie
            List<DataGridViewColumn> kolumnyPodsumowania = ((PE5ParametryDrukuFakturyClass)PrintInstruction.parametry).kolumnyTabeliPodumowania;
            // Only visible columns count toward the width, so hidden summary columns take no
            // space.
            float szerokoscPodsumowania = 0;
            for (int i = 0; i < kolumnyPodsumowania.Count; i++)
                if (kolumnyPodsumowania[i].Visible)
                    szerokoscPodsumowania += kolumnyPodsumowania[i].Width;
            // Right-aligns the summary table. For example, a right edge of 800 with visible widths
            // 100 and 150 gives 250, so the table starts at x = 550.
            PrintInstruction.CursorY = PrintInstruction.PrintStaticTable(kolumnyPodsumowania, ((PE5ParametryDrukuFakturyClass)PrintInstruction.parametry).tabelaPodsumowania, null,
                PrintInstruction.obszarZadruku.Right - szerokoscPodsumowania, PrintInstruction.CursorY, szerokoscPodsumowania);
            PrintInstruction.CursorY += 10;

            //doZaplaty
            text = new PrintInstruction.PrintTextParameter();
            // The amount is formatted with "C" in the current culture. The same formatting is
            // passed to LiczbaSlownie, which relies on the culture's currency symbol and decimal
            // separator.
            text.text = Program.interfaceLang.ReadString(sekcjaLang, "labelDoZaplaty", "labelDoZaplaty") + ((PE5ParametryDrukuFakturyClass)PrintInstruction.parametry).suma.ToString("C", System.Globalization.CultureInfo.CurrentCulture);
            text.font = new Font("Arial", 12, FontStyle.Bold);
            PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, text, PrintInstruction.BorderTyp.Empty, 0, 0);
            PrintInstruction.CursorY += 5;

            //slownie
            text2 = new PrintInstruction.PrintTextParameter();
            text2.text = Program.interfaceLang.ReadString(sekcjaLang, "slownie", "slownie");
            text2.font = new Font("Arial", 8, FontStyle.Regular);
            text = new PrintInstruction.PrintTextParameter();
            // The wording is built from the formatted currency string, not from the decimal value
            // itself.
            text.text = LiczbaSlownie(((PE5ParametryDrukuFakturyClass)PrintInstruction.parametry).suma.ToString("C", System.Globalization.CultureInfo.CurrentCulture));
            text.font = new Font("Arial", 8, FontStyle.Regular);
            PrintInstruction.CursorY = PrintInstruction.PrintLabelAndText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, text2, text,
                PrintInstruction.obszarZadruku.Width, PrintInstruction.BorderTyp.Empty, 0, false);
            PrintInstruction.CursorY += 5;

            //miejsce na podpis
            PrintInstruction.CursorY += 90;

            // Two signature blocks sit side by side, each as wide as the seller column. The second
            // starts where the first one's width ends.
            text = new PrintInstruction.PrintTextParameter();
            text.font = new Font("Arial", 8, FontStyle.Regular);
            text.format.Alignment = StringAlignment.Center;
            text.width_pix = szerokoscSprzedawcy;
            // The signature captions come from printLang, while the other labels on the page come
            // from interfaceLang.
            text.text = "___________________________________\n" + PrintInstruction.printLang.ReadString(sekcjaLang, "Pieczec1", "Pieczec1");
            // y1 keeps the bottom of the left signature for the comparison below.
            y1 = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, text, PrintInstruction.BorderTyp.Empty, 0, 0);

            text = new PrintInstruction.PrintTextParameter();
            text.font = new Font("Arial", 8, FontStyle.Regular);
            text.format.Alignment = StringAlignment.Center;
            text.width_pix = szerokoscSprzedawcy;
            text.text = "___________________________________\n" + PrintInstruction.printLang.ReadString(sekcjaLang, "Pieczec2", "Pieczec2");
            PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X + szerokoscSprzedawcy, PrintInstruction.CursorY, text, PrintInstruction.BorderTyp.Empty, 0, 0);

            // The cursor ends below the taller of the two signature blocks.
            if (y1 > PrintInstruction.CursorY)
                PrintInstruction.CursorY = y1;

            // The protocol line is printed only when a protocol number is set. Both null and an
            // empty string skip it.
            if (!string.IsNullOrEmpty(((PE5ParametryDrukuFakturyClass)PrintInstruction.parametry).daneDoFaktury.numerProtokolu))
            {
                text = new PrintInstruction.PrintTextParameter();
                text.font = new Font("Arial", 10, FontStyle.Regular);
                text.format.Alignment = StringAlignment.Near;
                // The label text holds a "%1%" placeholder, which is replaced with the protocol
                // number.
                text.text = Program.interfaceLang.ReadString(sekcjaLang, "labelProtocol", "labelProtocol").Replace("%1%", ((PE5ParametryDrukuFakturyClass)PrintInstruction.parametry).daneDoFaktury.numerProtokolu);
                PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, text, PrintInstruction.BorderTyp.Empty, 0, 0);
            }
        }
    }
}
