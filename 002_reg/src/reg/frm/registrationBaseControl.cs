using System.Windows.Forms;

namespace reg.frm
{
    /// <summary>
    /// Podstawa kontrolek okna rejestracji: trzyma teksty języka okna.
    /// </summary>
    internal class registrationBaseControl : UserControl
    {
        protected Lang m_lang;
    }
}
