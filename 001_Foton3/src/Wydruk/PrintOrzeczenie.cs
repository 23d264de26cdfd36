/*
 * Prints the sections of a protocol report one page at a time: the instruments table, the
 * inspectors table, the list of measurements made, the comments on the ruling, the ruling and the
 * legal acts. Each class draws through PrintInstruction onto the current page. It starts at the
 * shared PrintInstruction.CursorY and moves it down by what it draws. Each PrintPage sets end to
 * false when its section still has content left, and keeps its progress in static fields between
 * calls. Clear or Reset drops that progress, so the next run loads its data again from
 * Program.protokol.
 */
using BraroRa.Wydruki;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;

namespace Foton3.Wydruk
{
	/// <summary>
	/// Prints the measuring-instrument table when the przyzady option is on and splits its rows
	/// across pages. The table and the next start row stay in static fields until the last row is
	/// printed or Clear runs.
	/// </summary>
	public class PrintPrzyrzady
	{

		/// <summary>
		/// Minimum space, in pixels, that must remain below CursorY before any part of this section
		/// is drawn.
		/// </summary>
		private const int offset = 50;
		static DataTable tabelaPrzyrzady = null;
		/// <summary>
		/// -1 is the value passed to PrintStaticTable2 for a table that has not been started; other
		/// values come from the row index reported on the previous page.
		/// </summary>
		static int tabelaPrzyrzady_StartIndex = -1;
		/// <summary>
		/// end is true when the option is off or every row has been printed. It is false when the
		/// page ran out of space and the section still has rows to print.
		/// </summary>
		public static void PrintPage(out bool end)
		{
			if (((Foton3ParametryDrukuClass)PrintInstruction.parametry).informacjeDodatkowe.przyzady)
			{
				PrintInstruction.PrintTextParameter printTextParameter = new PrintInstruction.PrintTextParameter();
				printTextParameter.font = ((Foton3ParametryDrukuClass)PrintInstruction.parametry).style.Header1.font;
				StringFormat format = printTextParameter.format;
				format.Alignment = ((Foton3ParametryDrukuClass)PrintInstruction.parametry).style.Header1.wyrownanie;
				format.LineAlignment = StringAlignment.Near;
				printTextParameter.color = ((Foton3ParametryDrukuClass)PrintInstruction.parametry).style.Header1.fontColor;
				int newStartIndex = 0;

				// When fewer than 50 pixels remain, nothing is drawn and the section reports end
				// false.
				if (PrintInstruction.CursorY + (float)offset >= PrintInstruction.obszarZadruku.Bottom)
				{
					tabelaPrzyrzady_StartIndex = newStartIndex + 1;
					end = false;
					return;
				}
				// The column definitions are read again on every call, so every page uses the same
				// "MIERNIKI_Protocol" layout.
				List<System.Windows.Forms.DataGridViewColumn> list = new List<System.Windows.Forms.DataGridViewColumn>();
				Program.bazaDanych.WczytajKolumny(list, "MIERNIKI_Protocol", "controlDefinicje", 1d);
				// The loop runs backwards so that RemoveAt does not skip the column that shifts
				// into the freed slot. Button columns are left out of the printed table.
				for (int i = list.Count - 1; i > -1; i--)
				{
					if (list[i] is System.Windows.Forms.DataGridViewButtonColumn || list[i] is ComponentFactory.Krypton.Toolkit.KryptonDataGridViewButtonColumn)
					{
						list.RemoveAt(i);
					}
				}
				// The table is fetched only once per run. Later calls reuse it, so the stored
				// start index still points into the same rows.
				if (tabelaPrzyrzady == null)
				{
					tabelaPrzyrzady = Program.protokol.mainInformationData.MiernikiGet();
					tabelaPrzyrzady_StartIndex = -1;
				}
				printTextParameter.text = PrintInstruction.printLang.ReadString("controlDefinicje", "labelMierniki", "labelMierniki");
				// The heading is drawn on every call that gets this far, so a table continued on a
				// new page gets its heading again.
				PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, printTextParameter, PrintInstruction.BorderTyp.Normal, ((Foton3ParametryDrukuClass)PrintInstruction.parametry).style.Header1.backgroundColor);
                // PrintStaticTable2 draws from the stored start index as far as the page allows.
                // It returns the new cursor Y and reports through newStartIndex the row where
                // drawing stopped.
                PrintInstruction.CursorY = PrintInstruction.PrintStaticTable2(list, tabelaPrzyrzady, null, PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, PrintInstruction.obszarZadruku.Width, 0f, tabelaPrzyrzady_StartIndex, out newStartIndex, true);

				// Example: with 30 rows, a reported index of 12 is below 29, so 12 is stored for
				// the next page. An index of 29 means the last row is done.
				if (newStartIndex < tabelaPrzyrzady.Rows.Count - 1)
				{
					tabelaPrzyrzady_StartIndex = newStartIndex;
					end = false;
					return;
				}
				// After the last row the state is reset and the table is disposed, so a later run
				// fetches fresh data.
				tabelaPrzyrzady_StartIndex = -1;
				tabelaPrzyrzady.Dispose();
				tabelaPrzyrzady = null;
			}
			end = true;
		}
		/// <summary>
		/// Drops the cached table and start index without disposing the table.
		/// </summary>
		public static void Clear()
		{
			tabelaPrzyrzady = null;
			tabelaPrzyrzady_StartIndex = -1;
		}
	}
	/// <summary>
	/// Prints the inspectors table when the instalatorzy option is on. It paginates like the
	/// instrument table, but needs 150 pixels and checks for them only after the heading is drawn.
	/// </summary>
	public class PrintPomiarowcy
	{

		private const int offset = 150;
		static DataTable tabelaPomiarowcy = null;
        static int tabelaPomiarowcy_StartIndex = -1;
		public static void PrintPage(out bool end)
		{
			if (((Foton3ParametryDrukuClass)PrintInstruction.parametry).informacjeDodatkowe.instalatorzy)
			{
				PrintInstruction.PrintTextParameter printTextParameter = new PrintInstruction.PrintTextParameter();
				printTextParameter.font = ((Foton3ParametryDrukuClass)PrintInstruction.parametry).style.Header1.font;
				StringFormat format = printTextParameter.format;
				format.Alignment = ((Foton3ParametryDrukuClass)PrintInstruction.parametry).style.Header1.wyrownanie;
				format.LineAlignment = StringAlignment.Near;
				printTextParameter.color = ((Foton3ParametryDrukuClass)PrintInstruction.parametry).style.Header1.fontColor;
				int newStartIndex = 0;
				List<System.Windows.Forms.DataGridViewColumn> list = new List<System.Windows.Forms.DataGridViewColumn>();
				Program.bazaDanych.WczytajKolumny(list, "OSOBY_Protocol", "controlDefinicje", 1d);
				for (int i = list.Count - 1; i > -1; i--)
				{
					// The OSO_Podpis column gets twice its minimum width. This test runs before
					// the button test, so it sees every column.
					if (list[i].Name == "OSO_Podpis")
					{
						list[i].MinimumWidth *= 2;
					}
					if (list[i] is System.Windows.Forms.DataGridViewButtonColumn || list[i] is ComponentFactory.Krypton.Toolkit.KryptonDataGridViewButtonColumn)
					{
						list.RemoveAt(i);
					}
				}
				if (tabelaPomiarowcy == null)
				{
					tabelaPomiarowcy = Program.protokol.mainInformationData.InstalatorzyGet();
					tabelaPomiarowcy_StartIndex = -1;
				}
				printTextParameter.text = PrintInstruction.printLang.ReadString("controlDefinicje", "labelInspector", "labelInspector");
				PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, printTextParameter, PrintInstruction.BorderTyp.Normal, ((Foton3ParametryDrukuClass)PrintInstruction.parametry).style.Header1.backgroundColor);
				// The heading is already on this page when this check fails, so the next call
				// draws it again. The start index becomes -1, the value for a table not yet
				// started.
				if (PrintInstruction.CursorY + (float)offset >= PrintInstruction.obszarZadruku.Bottom)
				{
					tabelaPomiarowcy_StartIndex = newStartIndex - 1;
					end = false;
					return;
				}
                // Unlike the instrument table, this call passes 25 converted with ConvertToPixelYf
                // instead of 0f as the eighth argument.
                PrintInstruction.CursorY = PrintInstruction.PrintStaticTable2(list, tabelaPomiarowcy, null, PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, PrintInstruction.obszarZadruku.Width, BraroRaTools.ConvertToPixelYf(25), tabelaPomiarowcy_StartIndex, out newStartIndex, true);
				// The next start is the reported index plus one. Example: with 10 rows and a
				// reported index of 4, the next page starts from row 5.
				if (newStartIndex < tabelaPomiarowcy.Rows.Count - 1)
				{
					tabelaPomiarowcy_StartIndex = newStartIndex + 1;
					end = false;
					return;
				}
				tabelaPomiarowcy_StartIndex = -1;
				tabelaPomiarowcy.Dispose();
				tabelaPomiarowcy = null;
			}
			end = true;
		}
		public static void Clear()
		{
			tabelaPomiarowcy = null;
            tabelaPomiarowcy_StartIndex = -1;
		}
	}
	/// <summary>
	/// Prints a framed list of the measurements made. Entries are removed from the front of the
	/// list as they are printed, so the list itself holds the progress.
	/// </summary>
	public class PrintWykonanePomiary
	{
		private static List<string> wykonanePomiary;
		public static void PrintPage(out bool end)
		{
			if (wykonanePomiary == null)
			{
				wykonanePomiary = Program.protokol.mainInformationData.WykonaneBadania;
			}
			// An empty list is replaced by two empty strings, so the frame still prints with two
			// blank rows.
			if (wykonanePomiary.Count == 0)
			{
				wykonanePomiary = new List<string> { "", "" };
			}
			float pozostalaWysokosc = PrintInstruction.obszarZadruku.Bottom - PrintInstruction.CursorY;
			PrintInstruction.PrintTextParameter printTextParameter = new PrintInstruction.PrintTextParameter();
			printTextParameter.backgroundColor = ((ColorSchematClass)PrintInstruction.parametry.schematKolorow).Header1.backgroundColor;
			printTextParameter.font = ((ColorSchematClass)PrintInstruction.parametry.schematKolorow).Header1.font;
			printTextParameter.color = ((ColorSchematClass)PrintInstruction.parametry.schematKolorow).Header1.fontColor;
			printTextParameter.width_pix = PrintInstruction.obszarZadruku.Width;
			printTextParameter.text = PrintInstruction.printLang.ReadString("Print", "MeasurementsMade", "MeasurementsMade");
			float wysokoscTytulu = PrintInstruction.PrintTextHeight(PrintInstruction.obszarZadruku.X, printTextParameter, PrintInstruction.BorderTyp.Normal);
			// If less than 100 pixels would remain under the title, nothing is drawn and end is
			// false.
			if (pozostalaWysokosc - wysokoscTytulu < 100f)
			{
				end = false;
			}
			else
			{
				// PrintLabel returns the height it used, which is added to CursorY. PrintText,
				// used elsewhere, returns an absolute Y instead.
				float wysokosc = PrintInstruction.PrintLabel(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, printTextParameter, PrintInstruction.BorderTyp.Normal, -1f, printTextParameter.backgroundColor);
				PrintInstruction.CursorY += wysokosc;
				// wysokosc is reused as the running height of the entries placed below the title.
				wysokosc = 0f;
				PrintInstruction.PrintTextParameter printTextPomiar = new PrintInstruction.PrintTextParameter();
				printTextPomiar.backgroundColor = ((ColorSchematClass)PrintInstruction.parametry.schematKolorow).RegularText.backgroundColor;
				printTextPomiar.font = ((ColorSchematClass)PrintInstruction.parametry.schematKolorow).RegularText.font;
				printTextPomiar.color = ((ColorSchematClass)PrintInstruction.parametry.schematKolorow).RegularText.fontColor;
				printTextPomiar.width_pix = PrintInstruction.obszarZadruku.Width;
				while (wykonanePomiary.Count > 0)
				{
					printTextPomiar.text = wykonanePomiary[0];
					float wysokoscPomiaru = PrintInstruction.PrintTextHeight(PrintInstruction.obszarZadruku.X, printTextPomiar, PrintInstruction.BorderTyp.Empty, -1f, 0f);
					// An entry is drawn only if it fits entirely below the entries already placed.
					// Example: with 80 pixels left and a 90-pixel entry, the loop stops, and that
					// entry opens the next page.
					if (!(PrintInstruction.obszarZadruku.Bottom - PrintInstruction.CursorY - wysokosc > wysokoscPomiaru))
					{
						break;
					}
					wysokosc += PrintInstruction.PrintLabel(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY + wysokosc, printTextPomiar, PrintInstruction.BorderTyp.Empty);
					wykonanePomiary.RemoveAt(0);
				}
				// Lines on both sides and along the top and bottom frame the block of entries. If
				// no entry fit, wysokosc is 0 and the frame has no height.
				PrintInstruction.PrintLineH(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, wysokosc);
				PrintInstruction.PrintLineH(PrintInstruction.obszarZadruku.Right, PrintInstruction.CursorY, wysokosc);
				PrintInstruction.PrintLineW(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, PrintInstruction.obszarZadruku.Width);
				PrintInstruction.PrintLineW(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY + wysokosc, PrintInstruction.obszarZadruku.Width);
				// end is true only once every entry has been removed. CursorY moves after the
				// frame is drawn because the lines are measured from the top of the block.
				end = wykonanePomiary.Count == 0;
				PrintInstruction.CursorY += wysokosc;
			}
		}
		/// <summary>
		/// Must run before a new print run. After a finished run the field holds an emptied list
		/// rather than null, which would be turned into two blank rows instead of being reloaded.
		/// </summary>
		public static void Clear()
        {
			wykonanePomiary = null;
        }
	}
	/// <summary>
	/// Prints the comments on the ruling when the uwagiDoOrzeczenia option is on, splitting the
	/// text by character count across pages. The static string holds the part still to print.
	/// </summary>
	public class PrintUwagiOrzeczenia
	{
		private static string uwagiDoOrzeczenia;
		public static void PrintPage(out bool end)
		{
			// With the option off the section ends at once and its state is not touched.
			if (!((Foton3ParametryDrukuClass)PrintInstruction.parametry).informacjeDodatkowe.uwagiDoOrzeczenia)
			{
				end = true;
				return;
			}
			if (uwagiDoOrzeczenia == null)
			{
				uwagiDoOrzeczenia = Program.protokol.mainInformationData.UwagiDoOrzeczenia;
			}
			// Empty comments become five line breaks, so a blank area several lines tall is
			// printed.
			if (uwagiDoOrzeczenia.Length == 0)
			{
				uwagiDoOrzeczenia = "\n\n\n\n\n";
			}
			float pozostalaWysokosc = PrintInstruction.obszarZadruku.Bottom - PrintInstruction.CursorY;
			PrintInstruction.PrintTextParameter printTextParameter = new PrintInstruction.PrintTextParameter();
			printTextParameter.backgroundColor = ((ColorSchematClass)PrintInstruction.parametry.schematKolorow).Header1.backgroundColor;
			printTextParameter.font = ((ColorSchematClass)PrintInstruction.parametry.schematKolorow).Header1.font;
			printTextParameter.color = ((ColorSchematClass)PrintInstruction.parametry.schematKolorow).Header1.fontColor;
			printTextParameter.width_pix = PrintInstruction.obszarZadruku.Width;
			printTextParameter.text = PrintInstruction.printLang.ReadString("Print", "CommentsOnRuling", "CommentsOnRuling");
			float wysokoscTytulu = PrintInstruction.PrintTextHeight(PrintInstruction.obszarZadruku.X, printTextParameter, PrintInstruction.BorderTyp.Normal);
			// If less than 100 pixels would remain under the title, nothing is drawn and end is
			// false.
			if (pozostalaWysokosc - wysokoscTytulu < 100f)
			{
				end = false;
			}
			else
			{
				PrintInstruction.PrintTextParameter printTextUwagi = new PrintInstruction.PrintTextParameter();
				printTextUwagi.backgroundColor = ((ColorSchematClass)PrintInstruction.parametry.schematKolorow).RegularText.backgroundColor;
				printTextUwagi.font = ((ColorSchematClass)PrintInstruction.parametry.schematKolorow).RegularText.font;
				printTextUwagi.color = ((ColorSchematClass)PrintInstruction.parametry.schematKolorow).RegularText.fontColor;
				printTextUwagi.width_pix = PrintInstruction.obszarZadruku.Width;
				printTextUwagi.text = uwagiDoOrzeczenia;
				float yOffset = PrintInstruction.PrintLabel(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, printTextParameter, PrintInstruction.BorderTyp.Normal, -1f, printTextParameter.backgroundColor);
				// MeasureTextCharacterCount receives the height left below the title and reports
				// how many leading characters fit. Example: with 1200 characters and 800 fitting,
				// the first 800 are printed and 400 are kept; the next call draws the title again
				// before them.
				PrintInstruction.MeasureTextCharacterCount(pozostalaWysokosc - yOffset, printTextUwagi, PrintInstruction.BorderTyp.Normal, 0f, out var charactersFitted);
				printTextUwagi.text = uwagiDoOrzeczenia.Substring(0, charactersFitted);
				// PrintText returns the Y just below the printed text, which becomes the new
				// CursorY.
				yOffset = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY + yOffset, printTextUwagi, PrintInstruction.BorderTyp.Normal, printTextUwagi.backgroundColor);
				uwagiDoOrzeczenia = uwagiDoOrzeczenia.Substring(charactersFitted);
				end = uwagiDoOrzeczenia.Length == 0;
				PrintInstruction.CursorY = yOffset;
			}
		}
		/// <summary>
		/// Must run before a new print run. A finished run leaves an empty string, not null, which
		/// would be replaced by line breaks instead of being reloaded.
		/// </summary>
		public static void Clear()
		{
			uwagiDoOrzeczenia = null;
		}
	}
    /// <summary>
    /// Prints the ruling text, paginated by character count like the comments section. It has no
    /// option check and reads its styles from schematKolorow without a cast.
    /// </summary>
    public class PrintOrzeczenie
    {
        static string orzeczenie;
        public static void PrintPage(out bool end)
        {
            if (orzeczenie == null) 
            {
                orzeczenie = Program.protokol.mainInformationData.Orzeczenie;
            }
            // An empty ruling becomes five line breaks, so a blank area is still printed under the
            // title.
            if (orzeczenie.Length == 0) 
            {
                orzeczenie = "\n\n\n\n\n";
            }
            float PozostalaWysokosc = PrintInstruction.obszarZadruku.Bottom - PrintInstruction.CursorY;
           
            PrintInstruction.PrintTextParameter textTytul = new PrintInstruction.PrintTextParameter();
            textTytul.backgroundColor = PrintInstruction.parametry.schematKolorow.Header1.backgroundColor;
            textTytul.font = PrintInstruction.parametry.schematKolorow.Header1.font;
            textTytul.color = PrintInstruction.parametry.schematKolorow.Header1.fontColor;
            textTytul.width_pix = PrintInstruction.obszarZadruku.Width;
            textTytul.text = PrintInstruction.printLang.ReadString("Print","Judgment","Judgment");
            float height = PrintInstruction.PrintTextHeight(PrintInstruction.obszarZadruku.X, textTytul);
            // The title height is measured without a border argument. If less than 100 pixels
            // would remain under it, nothing is drawn.
            if (PozostalaWysokosc - height < 100f)
            {
                end = false;
            }
            else
            {
                PrintInstruction.PrintTextParameter printText = new PrintInstruction.PrintTextParameter();
                printText.backgroundColor = PrintInstruction.parametry.schematKolorow.RegularText.backgroundColor;
                printText.font = PrintInstruction.parametry.schematKolorow.RegularText.font;
                printText.color = PrintInstruction.parametry.schematKolorow.RegularText.fontColor;
                printText.width_pix = PrintInstruction.obszarZadruku.Width;
                printText.text = orzeczenie; 

                float yOffset = PrintInstruction.PrintLabel(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, textTytul, PrintInstruction.BorderTyp.Normal, -1f, textTytul.backgroundColor);

                // wyznanczenie ile liczby znaków zmieści się w obszarze
                PrintInstruction.MeasureTextCharacterCount(PozostalaWysokosc - yOffset, printText, PrintInstruction.BorderTyp.Normal, 0, out int charactersFitted);
                printText.text = orzeczenie.Substring(0, charactersFitted);
                // PrintText draws only the characters that fit and returns the Y below them.
                yOffset = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY + yOffset, printText, PrintInstruction.BorderTyp.Normal, printText.backgroundColor);
                // The printed part is cut off, so the next call continues with the remaining text.
                orzeczenie = orzeczenie.Substring(charactersFitted);

                if (orzeczenie.Length == 0)
                {
                    end = true;
                }
                else
                {
                    end = false;
                }
                PrintInstruction.CursorY = yOffset;
            }
        }
        /// <summary>
        /// Must run between print runs, because a finished ruling leaves an empty string rather
        /// than null.
        /// </summary>
        public static void Clear()
        {
            orzeczenie = null;
        }
    }
	/// <summary>
	/// Holds two separate printers. PrintPage lists the visible legal acts from a table, numbered
	/// and paginated. PrintPageAboveLegend renders an extracted RTF file into a rectangle,
	/// continuing across calls.
	/// </summary>
	class PrintAktyPrawne
	{
		/// <summary>
		/// Index of the next RTF character PrintPageAboveLegend will draw.
		/// </summary>
		static int lastChar = 0;
		static RichTextImager rtf = null;
		static string rtfFilrPath = null;
		/// <summary>
		/// -1 together with a null legalActs means the table has not been loaded yet.
		/// </summary>
		static int currentLegalAct = -1;
		static System.Data.DataTable legalActs = null;
		/// <summary>
		/// Number shown before the next printed act. It counts only printed acts.
		/// </summary>
		static int index = 1;
		public static void PrintPage(out bool end)
		{
			if (currentLegalAct.Equals(-1) && legalActs == null)
			{
				legalActs = Program.protokol.legalActs.GetLegalActs();
				// With no rows the section ends at once.
				if (legalActs.Rows.Count == 0)
				{
					end = true;
					return;
				}
				else
				{
					currentLegalAct = 0;
				}
			}

			if (currentLegalAct >= legalActs.Rows.Count)
			{
				end = true;
				return;
			}

			// When less than 50 pixels remain, neither the title nor any act is drawn.
			if (PrintInstruction.CursorY + 50 > PrintInstruction.obszarZadruku.Bottom)
			{
				end = false;
				return;
			}
			PrintInstruction.PrintTextParameter textTytul = new PrintInstruction.PrintTextParameter();
			textTytul.text = PrintInstruction.printLang.ReadString("Print", "LegalActs", "LegalActs");
			textTytul.font = ((Foton3ParametryDrukuClass)PrintInstruction.parametry).style.Header1.font;
			textTytul.color = ((Foton3ParametryDrukuClass)PrintInstruction.parametry).style.Header1.fontColor;
			StringFormat formatTytul = new StringFormat();
			formatTytul.Alignment = ((Foton3ParametryDrukuClass)PrintInstruction.parametry).style.Header1.wyrownanie;
			formatTytul.LineAlignment = StringAlignment.Near;
			textTytul.format = formatTytul;
			textTytul.width_pix = PrintInstruction.obszarZadruku.Width;
			// The title is drawn on every call that passes the space check, so a list continued on
			// a new page is titled again.
			PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, textTytul, PrintInstruction.BorderTyp.Normal, ((Foton3ParametryDrukuClass)PrintInstruction.parametry).style.Header1.backgroundColor);
			PrintInstruction.CursorY += 10;

			while (true)
			{
				// Rows whose IsVisible converts to 0 are skipped without using a number, so
				// visible acts stay consecutively numbered. If only hidden rows remain, the
				// section ends.
				if (Convert.ToInt32(legalActs.Rows[currentLegalAct]["IsVisible"]) == 0)
				{
					currentLegalAct++;
					if (currentLegalAct < legalActs.Rows.Count)
					{
						continue;
					}
					else
					{
						end = true;
						return;
					}
				}

				string Text = index.ToString() + ". " + legalActs.Rows[currentLegalAct]["Content"].ToString();
				float x = PrintInstruction.obszarZadruku.X + 10;
				float width = PrintInstruction.obszarZadruku.Right;
				float y = PrintInstruction.CursorY;
				Font _font = new Font("Arial", 8);
				StringFormat stringFormat = new StringFormat();
				// The text is measured against the width from x to the right edge of the printable
				// area.
				SizeF textSize = PrintInstruction.TextSize(Text, _font, new SizeF((float)width - x, 0), stringFormat);
				// If the act does not fit, it stays current and is printed first on the next call.
				if (textSize.Height + y > PrintInstruction.obszarZadruku.Bottom)
				{
					end = false;
					return;
				}
				RectangleF rectangle = new RectangleF(x, y, textSize.Width, textSize.Height);
				PrintInstruction.kartka.Graphics.DrawString(Text, _font, new SolidBrush(Color.Black), rectangle, stringFormat);
				PrintInstruction.CursorY += textSize.Height;
				currentLegalAct++;
				index++;
				if (currentLegalAct >= legalActs.Rows.Count)
				{
					end = true;
					return;
				}
				// The 5-pixel gap is added only between acts, not after the last one.
				PrintInstruction.CursorY += 5;
			}
		}
		/// <summary>
		/// Restores PrintPage's starting state. The RTF fields used by PrintPageAboveLegend are not
		/// touched.
		/// </summary>
		internal static void Reset()
		{
			currentLegalAct = -1;
			legalActs = null;
			index = 1;
		}
		/// <summary>
		/// Draws the extracted legal-acts RTF starting at the given page position, continuing from
		/// lastChar on each call. The file is loaded once and kept until its last character has
		/// been drawn.
		/// </summary>
		public static void PrintPageAboveLegend(out bool end, int x, int y)
		{
			if (rtf == null)
			{
				// The file is extracted to a path that is deleted once the whole text has been
				// printed.
				rtfFilrPath = Program.protokol.Zasoby.AktyPrawneExtract(null);
				rtf = new RichTextImager();
				lastChar = 0;
				rtf.LoadFile(rtfFilrPath);
				rtf.WordWrap = true;
				rtf.Margin = new System.Windows.Forms.Padding(0);
			}
			// The target starts 5 pixels right of and below (x, y). It is 20 pixels narrower than
			// the printable area and as tall as the area height minus y.
			Rectangle targetRect = new Rectangle(Convert.ToInt32(x + 5), Convert.ToInt32(y + 5), Convert.ToInt32(PrintInstruction.obszarZadruku.Width - 20), Convert.ToInt32(PrintInstruction.obszarZadruku.Height - y));
			// Print draws from lastChar up to TextLength, as far as the rectangle allows, and
			// returns the index where the next call must continue.
			lastChar = rtf.Print(false, PrintInstruction.kartka.Graphics, targetRect, lastChar, rtf.TextLength);

			// Once every character is drawn, the file is deleted and rtf set to null, so the next
			// call extracts and loads it again.
			end = lastChar >= rtf.TextLength;
			if (end)
			{
				System.IO.File.Delete(rtfFilrPath);
				rtf = null;
			}
		}
	}
}
