namespace BraroRa.Wydruki
{
    using System.Drawing.Printing;

    /// <summary>
    /// Wspólne parametry wydruku: drukarka, strona, schemat kolorów i indeks drukowanego elementu.
    /// Klasy pochodne określają elementy dokumentu i tworzą jego renderer.
    /// </summary>
    public abstract class ParametryDrukuClass
    {
        public PrinterSettings ustawieniaDrukarki;
        public PageSettings ustawieniaStrony;

        /// <summary>
        /// Indeks aktualnie drukowanego elementu; renderer zeruje go na początku każdego wydruku.
        /// </summary>
        public int currentElementIndex;

        public ColorSchematClassBase schematKolorow;

        public virtual bool HasTitlePage
        {
            get { return false; }
        }

        public abstract bool HasMoreElements();

        public abstract BraroRaPrintDocument GenerateDocumentRenderer();
    }
}
