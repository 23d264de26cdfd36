using ComponentFactory.Krypton.Toolkit;

namespace Foton3.KontrolkiGlowne
{
    /// <summary>
    /// Tabela w stylu palety programu (listy typów i podtypów norm, pozycje faktury).
    /// </summary>
    public class KryptonDataGridViewPE5 : KryptonDataGridView
    {
    }
}
