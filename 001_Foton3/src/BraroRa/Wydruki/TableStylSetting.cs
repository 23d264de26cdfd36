/*
 * Holds the fonts and colours for printed measurement tables. Both modes first apply
 * BasicStyleSetting, which gives Arial 8 fonts, black text, and white backgrounds for OK, NOK and
 * warning cells. The modes then differ only in the title and column-header backgrounds: white in
 * black-and-white mode and light grey (227, 227, 227) in colour mode. The parameterless
 * constructor chooses colour mode.
 */
namespace BraroRa.Wydruki
{
    using System.Drawing;

    /// <summary>
    /// Zestaw kolorów i czcionek dla wydruku tabel pomiarowych
    /// </summary>
    public class TableStylSetting
    {
        public Font CzcionkaPomiarow;

        public Color KolorPomiarowTextOK;
        public Color KolorPomiarowTloOK;

        public Color KolorPomiarowTextNOK;
        public Color KolorPomiarowTloNOK;

        public Color KolorPomiarowTextWorning;
        public Color KolorPomiarowTloWorning;

        public Font CzcionkaTytul;

        public Color KolorTitleText;
        public Color KolorTitleTlo;

        public Font CzcionkaNaglowka;

        public Color KolorNaglowkaText;
        public Color KolorNagowkaTlo;

        /// <summary>
        /// Sets every field except KolorTitleTlo and KolorNagowkaTlo, so each caller must set those
        /// two afterwards.
        /// </summary>
        public void BasicStyleSetting()
        {
            CzcionkaPomiarow = new Font(new FontFamily("Arial"), 8, FontStyle.Regular);

            this.KolorPomiarowTextOK = Color.Black;
            this.KolorPomiarowTextNOK = Color.Black;
            this.KolorPomiarowTextWorning = Color.Black;

            this.KolorPomiarowTloOK = Color.White;
            this.KolorPomiarowTloNOK = Color.White;
            this.KolorPomiarowTloWorning = Color.White;

            this.CzcionkaTytul = new Font(new FontFamily("Arial"), 8, FontStyle.Italic | FontStyle.Bold);
            this.KolorTitleText = Color.Black;

            CzcionkaNaglowka = new Font(new FontFamily("Arial"), 8, FontStyle.Bold);

            this.KolorNaglowkaText = Color.Black;            
        }

        public TableStylSetting(bool blackAndWhite)
        {
            this.SetColorForPrintElement(blackAndWhite);
        }

        /// <summary>
        /// Method setting all color for belek and white mode
        /// </summary>
        /// <param name="blackAndWhite">true-black and white mode; false-normal color mode</param>
        public bool SetColorForPrintElement(bool blackAndWhite)
        {
            // The return value simply echoes the requested mode.
            if (blackAndWhite)
            {
                this.BasicStyleSetting();

                this.KolorTitleTlo = Color.White;
                this.KolorNagowkaTlo = Color.White;

                return true;
            }
            else
            {                
                FabricalStylInitialise();
                return false;
            }
        }

        /// <summary>
        /// Defaults to colour mode by passing false.
        /// </summary>
        public TableStylSetting()
            : this(false)
        {
            
        }

        /// <summary>
        /// The colour-mode setup: the shared basics plus grey title and header backgrounds.
        /// </summary>
        private void FabricalStylInitialise()
        {
            BasicStyleSetting();
            KolorTitleTlo = Color.FromArgb(227, 227, 227);
            KolorNagowkaTlo = Color.FromArgb(227, 227, 227);
        }

        protected static string stylKeySettinName = "TableStylSetting.";
    }
}
