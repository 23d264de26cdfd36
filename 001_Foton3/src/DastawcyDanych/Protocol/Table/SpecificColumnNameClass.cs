namespace Foton3.DastawcyDanych.Protocol.Table
{
    public class SpecificColumnNameClass
    {
        /// <summary>
        /// Each field holds the fixed name of a protocol table column; subclasses may assign other
        /// names before the properties read them.
        /// </summary>
        protected string columnNameTABk_1_ID = "TABk_1_ID";
        protected string columnRowInfo = "TAB_ImportFrom";
        protected string columnNameTAB_Index = "TAB_Index";
        protected string columnNameRowTyp = "TAB_RowTyp";
        protected string columnTitleText = "TAB_Name";
        protected string columnSymbol = "TAB_Symbol";
        protected string columnOcena = "TAB_Evaluate";
        protected string columnUwagi = "TAB_Warnings";
        protected string columnNo = "TAB_1";
        protected string columnTreeID = "TAB_TreID";
        /// <summary>
        /// The row type argument is accepted but not used here, so every instance starts with the
        /// same default column names.
        /// </summary>
        public SpecificColumnNameClass(TableAndElements typ)
        {
            
        }
        /// <summary>
        /// Kolumna zawierajaca ID tabeli k_1, w ktorej przechowywany jest wiersz tabeli
        /// </summary> 
        public string ColumnNameTABk_1_ID { get { return columnNameTABk_1_ID; } }
        /// <summary>
        /// Column recording where a row was imported from.
        /// </summary>
        public string ColumnRowInfo { get { return columnRowInfo; } }
        /// <summary>
        /// Nr wiersza tabeli
        /// </summary> 
        public string ColumnNameTAB_Index { get { return columnNameTAB_Index; } }
        /// <summary>
        /// Typ wiersza
        /// </summary> 
        public string ColumnNameRowTyp { get { return columnNameRowTyp; } }
        /// <summary>
        /// Nazwa wiersza
        /// </summary> 
        public virtual string ColumnTitleText { get { return columnTitleText; } }
        /// <summary> 
        /// symbol pomiaru
        /// </summary>
        public virtual string ColumnSymbol { get { return columnSymbol; } }
        /// <summary>
        /// Column holding the evaluation result of a row.
        /// </summary>
        public string ColumnOcena { get { return columnOcena; } }
        /// <summary>
        /// Column holding remarks for a row.
        /// </summary>
        public string ColumnUwagi { get { return columnUwagi; } }
        /// <summary>
        /// Numer wiersza
        /// </summary>
        public string ColumnNo { get { return columnNo; } }
        /// <summary>
        /// Drzewa - idNode
        /// </summary>
        public string ColumnTreeID { get { return columnTreeID; } }
    }
}
