namespace SelroTro.Ogolne
{
    /// <summary>
    /// Wspólne etykiety programu.
    /// </summary>
    public static class ProfiResource
    {
        public static string Zapisz
        {
            get { return "Zapisz"; }
        }
    }
}
