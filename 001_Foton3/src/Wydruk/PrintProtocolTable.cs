/*
 * Prints the test-value section by walking the rooms in the print parameters in order, one
 * PrintPomieszczenie at a time, with PrintPage called once per page until it reports end. Static
 * fields keep the title flag, the current room and its index between calls, so Reset must run
 * before a new job. When more than 100 units stay free, CheckPrintedPlaceSheet reenters PrintPage
 * so the next output starts on the same page.
 */
using System;
using System.Drawing;
using System.Linq;

using BraroRa;
using BraroRa.Wydruki;
namespace Foton3.Wydruk
{
    public class PrintProtocolTable
    {
        const int _offsetBetweenElement = 30;
        const int _requiredHeight = 100;

        static Font czcionkaSmall2 = new Font("Arial", 6);
        static Font czcionkaSmall = new Font("Arial", 8);
        static Font czcionkaMidle = new Font("Arial", 10);
        static Font czcionkaBig = new Font("Arial", 12);
        static Color HeaderTextColor = Color.Black;

        static bool firstHeaderPrinted = false;
        internal static PrintPomieszczenie pomieszczenie = null;
        static int pomieszczenieIndex = -1;

        public static void Reset()
        {
            firstHeaderPrinted = false;
            pomieszczenieIndex = -1;
        }

        public static void PrintPage(out bool end)
        {
            // With pageDivider above 1, a page with less than 100 units left is given up: the
            // method returns not-end without printing anything.
            if (((Foton3ParametryDrukuClass)PrintInstruction.parametry).pageDivider > 1) //print complex = print only complex 
            {
                if (BraroRa.Wydruki.PrintInstruction.obszarZadruku.Bottom - PrintInstruction.CursorY < _requiredHeight)
                {
                    end = false;
                    return;
                }
            }

            if (!firstHeaderPrinted)
            {
                // Adds spacing only when something is already printed above on this page.
                if (PrintInstruction.CursorY > PrintInstruction.obszarZadruku.Top)
                    PrintInstruction.CursorY += 10;

                PrintInstruction.PrintTextParameter tekst = new PrintInstruction.PrintTextParameter();
                tekst.font = ((Foton3ParametryDrukuClass)PrintInstruction.parametry).style.Header1.font;
                tekst.format.Alignment = ((Foton3ParametryDrukuClass)PrintInstruction.parametry).style.Header1.wyrownanie;
                tekst.format.LineAlignment = StringAlignment.Center;
                tekst.color = ((Foton3ParametryDrukuClass)PrintInstruction.parametry).style.Header1.fontColor;
                tekst.text = Program.interfaceLang.ReadString("Print", "testValueTable", "testValueTable");
                PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, tekst, PrintInstruction.BorderTyp.Normal, ((Foton3ParametryDrukuClass)PrintInstruction.parametry).style.Header1.backgroundColor);
                firstHeaderPrinted = true;
                PrintInstruction.CursorY += 10;

            }


            // A new room starts here, and index -1 after Reset becomes 0. The room header is
            // printed as soon as the room is created.
            if (pomieszczenie == null)
            {
                pomieszczenieIndex++;

                if (pomieszczenieIndex < ((Foton3ParametryDrukuClass)PrintInstruction.parametry).protokoly.Count)
                {
                    pomieszczenie = new PrintPomieszczenie(((Foton3ParametryDrukuClass)PrintInstruction.parametry).protokoly.GetPomieszczenie(pomieszczenieIndex));
                    pomieszczenie.PrintHeader();
                }
                else
                {
                    end = true;
                }
            }


            if (pomieszczenie == null)
            {
                end = true;
                return;
            }

            if (pomieszczenie.Print())
            {
                pomieszczenie = null;

                // Ends the section when the finished room was the last: with 3 rooms, index 2
                // gives 3 >= 3.
                end = ((pomieszczenieIndex + 1) >= ((Foton3ParametryDrukuClass)PrintInstruction.parametry).protokoly.Count);
                PrintInstruction.CursorY += 10;
                firstHeaderPrinted = true;
            }
            else
            {
                // An unfinished room may continue on this page if more than 100 units remain;
                // otherwise end stays false and the room resumes on the next call.
                end = CheckPrintedPlaceSheet();
                return;
            }

            // Here a finished room is followed on the same page by the next one when space allows.
            if (((Foton3ParametryDrukuClass)PrintInstruction.parametry).pageDivider > 1) //print complex = print only complex            
                end = end || CheckPrintedPlaceSheet();

        }
        /// <summary>
        /// Adds 30 units of spacing and reenters PrintPage when more than 100 units remain below
        /// the cursor. It returns the nested call's end flag, or false when there is no room.
        /// </summary>
        public static bool CheckPrintedPlaceSheet()
        {
            bool end = false;

            if (BraroRa.Wydruki.PrintInstruction.obszarZadruku.Bottom - PrintInstruction.CursorY > _requiredHeight)
            {
                // sprawdzimy czy po tym elemencie zostanie jeszcze miejsce na jakis input
                PrintInstruction.CursorY += _offsetBetweenElement;
                PrintPage(out end);
            }

            return end;
        }




    }






}
