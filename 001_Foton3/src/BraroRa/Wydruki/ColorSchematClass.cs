/*
 * Builds the print styles for one of two colour modes, chosen by the flag kept in the base class:
 * a bold header style, a regular text style and the measurement table styles. The constructor
 * hands the flag to the base and then builds the styles. The mode-change override calls the base
 * version first and then rebuilds, so the styles follow whatever value the base leaves in
 * _blackEndWhiteMode.
 */
namespace BraroRa.Wydruki
{
    using System.Drawing;

    /// <summary>
    /// Zbiór definicji wydruku wykonywanego w jednym z dwóch trybów wykorzystania kolorystyki.
    /// </summary>
    public class ColorSchematClass : ColorSchematClassBase
    {
        /// <summary>
        /// Definicja kolorów tabel pomiarowych.
        /// </summary>
        public TableStylSetting TabelaPomiarowa;

        public ColorSchematClass(bool blacEndWhiteMode):base(blacEndWhiteMode)
        {           
            InicjujStyle();
        }

        private void InicjujStyle()
        {
            // A new TableStylSetting is created on every rebuild, so it gets the same mode flag as
            // the text styles.
            TabelaPomiarowa = new TableStylSetting(this._blackEndWhiteMode);
            Header1 = new Styl();
            Header1.font = new Font("Arial", 12, FontStyle.Bold);


            RegularText = new Styl();
            RegularText.font = new Font("Arial", 12, FontStyle.Regular);

            // The two modes differ only in the Header1 background: white here, and light grey
            // (227, 227, 227) in colour mode.
            if (this._blackEndWhiteMode)
            {
                Header1.fontColor = Color.Black;
                Header1.backgroundColor = Color.White;
                Header1.borderColort = Color.Black;

                RegularText.fontColor = Color.Black;
                RegularText.backgroundColor = Color.White;
                RegularText.borderColort = Color.Black;
            }
            else
            {
                Header1.fontColor = Color.Black;
                Header1.backgroundColor = Color.FromArgb(227, 227, 227);
                Header1.borderColort = Color.Black;

                RegularText.fontColor = Color.Black;
                RegularText.backgroundColor = Color.White;
                RegularText.borderColort = Color.Black;
            }
        }



        protected override void setBlackEndWhiteMode()
        {
            base.setBlackEndWhiteMode();

            InicjujStyle();
        }

        protected static string stylKeySettinName = "ColorSchematClass.";
    }
}
