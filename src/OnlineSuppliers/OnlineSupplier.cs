namespace OnlineSuppliers.API
{
    /// <summary>
    /// Dostawca alternatywny: kontrahent oznaczony jako dostawca.
    /// </summary>
    public class OnlineSupplier
    {
        public int kontr_id { get; set; }
    }
}
