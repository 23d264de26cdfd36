/*
 * Two-valued enum; NoEditableStandards is 0 and therefore the default.
 */
using System.Windows.Forms;

namespace Foton3.KontrolkiGlowne.badania.tabele
{
    public enum EdytowalneNormyDlaEdytora
    {
        NoEditableStandards,
        DatabaseContainEditableStandards
    }
}
