/*
 * Nested helper types of parentTableForm: a row-height holder, a serializable clipboard payload
 * bundling protocol type, table data and grid selection mode, and an action enum.
 */
#region Using directives

using System;
using System.Data;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using Foton3.DastawcyDanych;
using Foton3.DastawcyDanych.BazaDanych.LegalActs;
using Foton3.DastawcyDanych.Protocol;
using foton3.resource;

#endregion

namespace Foton3.KontrolkiGlowne.badania.tabele
{
    public partial class parentTableForm : childUserControl
    {
        private class RowSetup
        {
            /// <summary>
            /// The initial 2 is always overwritten by the constructor argument.
            /// </summary>
            public int referedHeight = 2;

            public RowSetup(int defaultSize)
            {
                referedHeight = defaultSize;
            }
        }

        /// <summary>
        /// Marked serializable so that an instance can be serialized as one object.
        /// </summary>
        [Serializable]
        private class ClibboardData
        {
            public TableAndElements typProtokolu;
            public DataTable tabela;
            public DataGridViewSelectionMode sposobZaznaczenia;
        }

        protected enum TypeOfAction
        {
            Dodawanie=0,
            BezAkcji=1,
        }
    }
}
