namespace Foton3.KontrolkiGlowne.badania.tabele
{
    /// <summary>
    /// Menu kontekstowe listy badań, tworzone przez tabele przy otwarciu.
    /// </summary>
    public class ContextMenuOfResearchList
    {
    }
}
