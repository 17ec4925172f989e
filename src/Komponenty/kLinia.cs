using System.Windows.Forms;

namespace SelroTro.Komponenty
{
    /// <summary>
    /// Linia oddzielająca o grubości jednego piksela, rysowana kolorem tła.
    /// </summary>
    public class kLinia : Control
    {
    }
}
