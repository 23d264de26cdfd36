/*
 * Holds the data for a two-copy invoice printout: the invoice details, a summary table with its
 * columns, the amount due and a page counter. The renderer advances the counter, and
 * HasMoreElements reports more pages while it is 1 or 2.
 */
using System.Data;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Windows.Forms;
using BraroRa.Wydruki;
using Foton3.DastawcyDanych.BazaDanych.UniwersalData;

namespace Foton3.Wydruk.Faktura
{
    class PE5ParametryDrukuFakturyClass : ParametryDrukuClass
    {
        public ClassDaneFaktury daneDoFaktury = new ClassDaneFaktury();
        public List<DataGridViewColumn> kolumnyTabeliPodumowania = new List<DataGridViewColumn>();
        public DataTable tabelaPodsumowania = new DataTable();
        public decimal suma;
        /// <summary>
        /// The renderer resets this to 1 in OnBeginPrint and adds one per page drawn, so 1 means
        /// the original and 2 the copy.
        /// </summary>
        public int nrStrony = 1;

        public override bool HasMoreElements()
        {
            return nrStrony <= 2; //oryginał i kopia
        }

        public override BraroRaPrintDocument GenerateDocumentRenderer()
        {
            return new fakturaPE5PrintDocument(this);
        }
    }
}
