namespace BraroRa.Wydruki
{
    using System.Drawing;

    /// <summary>
    /// Podstawa schematu kolorów wydruku: tryb czarno-biały i style tekstu stałych elementów.
    /// </summary>
    public class ColorSchematClassBase
    {
        protected bool _blackEndWhiteMode;

        /// <summary>
        /// Definicja nagłówków wstawek nagłówka stałego.
        /// </summary>
        public Styl Header1;

        public Styl RegularText;

        public ColorSchematClassBase(bool blackEndWhiteMode)
        {
            _blackEndWhiteMode = blackEndWhiteMode;
        }

        /// <summary>
        /// Zmiana trybu przebudowuje style przez setBlackEndWhiteMode.
        /// </summary>
        public bool BlacAndWhiteMode
        {
            get { return _blackEndWhiteMode; }
            set
            {
                _blackEndWhiteMode = value;
                setBlackEndWhiteMode();
            }
        }

        protected virtual void setBlackEndWhiteMode()
        {
        }
    }

    /// <summary>
    /// Styl tekstu drukowanego elementu.
    /// </summary>
    public class Styl
    {
        public Font font = new Font("Arial", 10);
        public Color fontColor = Color.Black;
        public Color backgroundColor = Color.White;
        public Color borderColort = Color.Black;
        public StringAlignment wyrownanie = StringAlignment.Near;
    }
}
