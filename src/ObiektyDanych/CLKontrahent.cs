/*
 * A contractor's id and shortcut, as filled by the selection dialog.
 */
namespace SelroTro.ObiektyDanych
{
    public class CLKontrahent
    {
        public int Kontr_id { get; set; }
        public string Skrot { get; set; }
    }
}
