using System;

namespace Foton3.DastawcyDanych.Protocol
{
    /// <summary>
    /// Column description for a report table. Sorting uses index, so a
    /// List&lt;ColumnSetup&gt;.Sort() puts columns in display order.
    /// </summary>
    public class ColumnSetup : ICloneable, IComparable
    {
        public enum EnumTypKolumny { NaN, ComboBox, CheckBox, PunktPomirowy, Fuses, Text, Value, OnlyValue};

        public EnumUnit unit = EnumUnit.NaN;

        public string attribute; //jaki atrybut musi byc przypisany calemu testowi by ta kolumna byla widoczna
                                      //np. attr1 = NazwaTestu albo attr1 = *NazwaTestu*         
        public EnumTypKolumny typ = EnumTypKolumny.NaN;
        public int lockStatus = 0; //0-brak ograniczen, 1- tylko do odczytu, 2- nie mozna odczytac               
        public int index = 0; //na jakiej pozycji w tabeli chcemy by ta kolumna sie wysietlala
        public int width = 10; //jaka powinna byc szerokosc kolumny w tabeli (podawana w em)
        private int printedWidth = -1; //szerokosc kolumny po wydrukowniu na papierze A4 (podawana w em). jezeli jest mniejsza
                                       // od zero to program wstawia te sma wartosc co width
        public string columnName; //nazwa choca w bazie danych sqlite
        public string text; //nazwa wyswietlana kolumny (text header)
        public string hint; //hint po najechaniu na kolumne
        public string dataSource;//jak true to przy zapisie do bazy danych bierzemy dane z Attributes(TbSerwer lub DB_CSERWER), jak 
                                      //jak false to z tableAndElements (DB) lub false jak chcemy
                                      //z innego miejsca pobierac dane
        public string round; //return the acuracy of double
        public EnumPrefix prefix;

        /// <summary>
        /// Unit is appended in brackets, e.g. text "Luminance" with unit cd_m2 gives "Luminance
        /// [cd/m²]". The cd/m² replacement applies only without a prefix, because a prefix changes
        /// the unit string.
        /// </summary>
        public string headerText {
            get { 
                if (!string.IsNullOrEmpty(getUnit))
                {
                    string unitHeader = getUnit;

                    if (getUnit == "cd_m2") {
                        unitHeader = "cd/m²";
                    }

                    return this.text  + " [" + unitHeader + "]";
                }
                else
                    return this.text;
            }
        }

        public int decimalPlace {
            get {
                // An empty rounding pattern means no decimal places.
                if (string.IsNullOrEmpty(round))
                    return 0;

                int rezultat = round.LastIndexOf('.');
                rezultat = rezultat < 0 ? 0 : round.Length - rezultat - 1;

                if (rezultat < 0)
                    rezultat = 0;

                return rezultat;                
            }
        }

        public bool canEdit; //czy mozna zmieniac wartosci w tabeli
        public bool visible;//czy pole w tabeli ma byc widoczne
        private bool _print = false;
        public bool print {
            // A hidden column is never printed, whatever print was set to.
            get { return this._print && visible; }
            set { this._print = value; }
        }        
        public bool printLegend;
        

        public override string ToString()
        {
            return this.columnName;
        }

        public int printedWith {
            get {
                // Zero or a negative value means no separate print width, so the screen width is
                // used.
                if (this.printedWidth > 0)
                    return this.printedWidth;
                else
                    return this.width;
            }
            set { this.printedWidth = value; }

        }

        public string getUnit { 
            get {
                 // Prefix goes in front of the unit name. NaN gives an empty string, so headerText
                 // shows no brackets.
                 if(unit != EnumUnit.NaN)
                {
                    string res = unit.ToString();

                    if (prefix != EnumPrefix.NaN)
                        res = prefix.ToString() + res;

                    return res;
                } 
                else
                    return "";
            } 
        } 

        public ColumnSetup()
        {
            
        }
               
        /// <summary>
        /// Widths are given by the caller and converted with ConvertToPixelX before they are
        /// stored.
        /// </summary>
        public ColumnSetup(string name, string _text = "", bool _visible = false, bool _canEdit = true, int _width = 0, int _lockStatus = 0, int _index = -1, bool _print_legend = false, bool _print = false, int _printedWidth = -1, EnumTypKolumny _typ = EnumTypKolumny.NaN, EnumUnit _unit = EnumUnit.NaN, string _round="", string _dataSource="")
        {
            this.columnName = name;
            this.visible = _visible;
            this.canEdit = _canEdit;
            this.lockStatus = _lockStatus;
            this.index = _index;
            this.printLegend = _print_legend;
            this.print = _print;                       
            this.typ = _typ;
            this.unit = _unit;
            this.round = _round;
            this.dataSource = _dataSource;
            this.text = _text;
            this.width = BraroRaTools.ConvertToPixelX(_width);

            // Only positive print widths are converted. Otherwise printedWidth stays -1 and
            // printedWith falls back to width.
            if(_printedWidth > 0)
                this.printedWidth = BraroRaTools.ConvertToPixelX(_printedWidth);
           
        }

        /// <summary>
        /// Shallow copy. Reference fields such as strings are shared with the original.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }
               
        public int CompareTo(object obj)
        {
            // A null or non-ColumnSetup argument throws rather than comparing as unequal.
            return this.index.CompareTo(((ColumnSetup)obj).index);
        }
    }
}
