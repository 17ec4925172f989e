namespace SelroTro.MotoDB.Dtos
{
    /// <summary>
    /// Numer artykułu u dostawcy alternatywnego.
    /// </summary>
    public class ArtykulNumerDostawcyDto
    {
        public int KontrId { get; set; }
        public string Numer { get; set; }
        public string Skrot { get; set; }
    }

    /// <summary>
    /// Dodatkowy numer artykułu.
    /// </summary>
    public class ArtykulDodatkowyNumer
    {
        public int ArtykulId { get; set; }
        public string Numer { get; set; }
    }
}
