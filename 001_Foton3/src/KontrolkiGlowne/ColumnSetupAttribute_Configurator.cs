/*
 * Holds one column's display settings as plain values: visibility, printing, width, read-only
 * state, lock, position index, legend printing, column type, unit, rounding and source. Each
 * setting sits in a field wrapped by a private property that only reads or writes that field. Code
 * outside the class therefore reaches the settings only through the public underscore fields. The
 * column type and unit fields are private. No setting is checked or derived from another.
 */
using System.ComponentModel.Design;
using System.Windows.Forms;
using Foton3.DastawcyDanych.Protocol;

namespace Foton3.KontrolkiGlowne
{
    public class ColumnSetupAttribute_Configurator
    {
        /// <summary>
        /// Outside code reads and writes this public field directly. The private property below
        /// adds no logic, so changing the value has no side effects.
        /// </summary>
        public bool _vissible;
        private bool vissible
        {
            get
            {
                return _vissible;
            }
            set
            {
                _vissible = value;
            }
        }
        public bool _print;
        private bool print
        {
            get
            {
                return _print;
            }
            set
            {
                _print = value;
            }
        }
        public int _width;
        private int width
        {
            get
            {
                return _width;
            }
            set
            {
                _width = value;
            }
        }
        public bool _readonly;
        private bool rreadonly
        {
            get
            {
                return _readonly;
            }
            set
            {
                _readonly = value;
            }
        }
        public int _lock;
        private int llock
        {
            get
            {
                return _lock;
            }
            set
            {
                _lock = value;
            }
        }
        public int _index;
        private int index
        {
            get
            {
                return _index;
            }
            set
            {
                _index = value;
            }
        }
        public bool _print_legend;
        private bool print_legend
        {
            get
            {
                return _print_legend;
            }
            set
            {
                _print_legend = value;
            }
        }
        /// <summary>
        /// Unlike the other settings, the column type and unit are private fields. Nothing outside
        /// this class can set them, and they start at their enum's default value.
        /// </summary>
        private ColumnSetup.EnumTypKolumny _typ;
        private ColumnSetup.EnumTypKolumny typ
        {
            get
            {
                return _typ;
            }
            set
            {
                _typ = value;
            }
        }
        private EnumUnit _unit;
        private EnumUnit unit
        {
            get
            {
                return _unit;
            }
            set
            {
                _unit = value;
            }
        }
        /// <summary>
        /// Rounding and source are kept as strings and stay null until assigned. No format is
        /// checked here.
        /// </summary>
        public string _round;
        private string round
        {
            get
            {
                return _round;
            }
            set
            {
                _round = value;
            }
        }
        public string _source;
        private string source
        {
            get
            {
                return _source;
            }
            set
            {
                _source = value;
            }
        }
    }
}
