/*
 * Builds DataTables of statistics from the loaded protocol held in Program.protokol. The first two
 * methods make tables with fixed text columns. They go through every table from
 * ProtocolClassTableAndElements.GetOnlyTable() that exists in the protocol and let the protocol
 * append rows into the shared output table. PreparePodsumowanieStatistic then reduces a table
 * shaped like the GenerateProtocolStatistic output to a short name/value summary.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Foton3.DastawcyDanych.Protocol;
using Foton3.DastawcyDanych.Protocol.Table;

namespace Foton3.KontrolkiGlowne.statystykiFaktury
{
    class ClassStatystyki
    {
        /// <summary>
        /// Генерация таблицы статистики для счета
        /// </summary>
        public static DataTable GenerateForFacture()
        {
            // Returns null rather than an empty table when no protocol is loaded, so callers must
            // check for null.
            if (Program.protokol == null) return null;

            DataTable table = new DataTable();
            table.Columns.Add("TAB_RowTyp");
            table.Columns.Add("TAB_TableTyp");
            table.Columns.Add("TAB_Name");
            table.Columns.Add("TAB_1");
            table.Columns.Add("TAB_2");

            // Tables missing from the current protocol are skipped, so they add no rows. Each
            // existing table appends its own rows to the same output table.
            TableAndElements[] TablesToDisplay = ProtocolClassTableAndElements.GetOnlyTable();

            foreach (TableAndElements o in TablesToDisplay)
            {
                if (Program.protokol.TableExist(o.ToString()))
                {
                    Program.protokol.TableAndProtocolElements.GetStatystykiForFaktura(o, table);
                }
            }

            return table;
        }

        /// <summary>
        /// Генерация статистики по протоколам
        /// </summary>
        public static DataTable GenerateProtocolStatistic()
        {
            if (Program.protokol == null) return null;

            DataTable tabela_out = new DataTable();
            tabela_out.Columns.Add("TAB_RowTyp");
            tabela_out.Columns.Add("TAB_TableTyp");
            tabela_out.Columns.Add("TAB_InfoTyp");
            tabela_out.Columns.Add("TAB_Name");
            tabela_out.Columns.Add("TAB_1");

            foreach (TableAndElements o in ProtocolClassTableAndElements.GetOnlyTable())
            {
                if (Program.protokol.TableExist(o.ToString()))
                {
                    // The TAB_InfoTyp column added here is what PreparePodsumowanieStatistic reads
                    // to classify rows.
                    Program.protokol.TableAndProtocolElements.GetStatystykiProtocol(o, tabela_out);
                }
            }

            return tabela_out;
        }

        /// <summary>
        /// Из таблицы - формирование итоговой статистики (внизу)
        /// </summary>
        /// <param name="tabela"></param>
        public static DataTable PreparePodsumowanieStatistic(DataTable tabela)
        {
            DataTable podsumowanie = new DataTable();
            podsumowanie.Columns.Add("TAB_Name");
            podsumowanie.Columns.Add("TAB_Value");
            Int64 LicznikPomiar = 0, LicznikOstrzezenia = 0;
            // Taken straight from ProtocolTableBase, so it does not depend on the rows of tabela.
            Int64 SumaWszystkie = Foton3.DastawcyDanych.Protocol.Table.ProtocolTableBase.GetNumberOfTestedObjects();

            // tabela must have TAB_InfoTyp and TAB_1 columns. Rows whose TAB_InfoTyp is DBNull, or
            // whose TAB_1 is DBNull or not an Int64, are ignored.
            for (int i = 0; i < tabela.Rows.Count; i++)
            {
                Object Info = tabela.Rows[i]["TAB_InfoTyp"];
                if (!(Info is System.DBNull))
                {
                    Object Value = tabela.Rows[i]["TAB_1"];
                    Int64 LiczbaBar;
                    if (!(Value is System.DBNull) && Int64.TryParse(Value.ToString(), out LiczbaBar))
                    {
                        // Only the info types "1" and "5" are summed. For example, rows ("1","3"),
                        // ("1","4") and ("5","2") give LicznikPomiar 7 and LicznikOstrzezenia 2.
                        if (Info.ToString() == "1") LicznikPomiar += LiczbaBar;
                        else if (Info.ToString() == "5") LicznikOstrzezenia += LiczbaBar;
                    }
                }
            }

            if (LicznikPomiar > 0)
            {
                DataRow Wiersz = podsumowanie.NewRow();
                Wiersz["TAB_Name"] = (string)Program.interfaceLang.ReadString("frmStatystyki", "pomiar", "pomiar");
                Wiersz["TAB_Value"] = LicznikPomiar;
                podsumowanie.Rows.Add(Wiersz);
            }

            // All three summary rows depend on LicznikPomiar, so this warnings row appears with
            // value 0 whenever there are measurements but no warnings. When LicznikPomiar is 0,
            // the summary table has columns but no rows.
            if (LicznikPomiar > 0)
            {
                DataRow Wiersz = podsumowanie.NewRow();
                Wiersz["TAB_Name"] = (string)Program.interfaceLang.ReadString("frmStatystyki", "evaluateWorning", "evaluateWorning");
                Wiersz["TAB_Value"] = LicznikOstrzezenia;
                podsumowanie.Rows.Add(Wiersz);
            }

            if (LicznikPomiar > 0)
            {
                DataRow Wiersz = podsumowanie.NewRow();
                Wiersz["TAB_Name"] = (string)Program.interfaceLang.ReadString("frmStatystyki", "evaluateObiects", "evaluateObiects");
                Wiersz["TAB_Value"] = SumaWszystkie;
                podsumowanie.Rows.Add(Wiersz);
            }

            return podsumowanie;
        }
    }
}
