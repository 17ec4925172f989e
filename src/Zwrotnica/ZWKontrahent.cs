using System.Linq;

namespace SelroTro.Zwrotnica
{
    public class ZWKontrahent
    {
        /// <summary>
        /// Statusy spółek jako "tekst|id".
        /// </summary>
        public string[] ZwrocStatusySpolek(bool zBrakiem)
        {
            string[] pary = ZWBaza.Pary("SELECT NAZWA, STATUS_ID FROM STATUSY_SPOLEK");
            return zBrakiem ? new[] { "BRAK|0" }.Concat(pary).ToArray() : pary;
        }

        /// <summary>
        /// Filie kontrahenta: pozostali kontrahenci o tym samym kodzie FIKS, jako "id|skrot".
        /// </summary>
        public string[] ZwrocFilieKontrahentaFIKS(int kontrId)
        {
            return ZWBaza.Pary(@"SELECT f.KONTR_ID, f.SKROT FROM KONTRAHENT k JOIN KONTRAHENT f ON f.FIKS = k.FIKS AND f.KONTR_ID <> k.KONTR_ID
                WHERE k.KONTR_ID = @k ORDER BY f.SKROT", "@k", kontrId);
        }
    }

    public class ZWSlowniki
    {
        /// <summary>
        /// Konsumenckie profile rabatowe jako "tekst|id".
        /// </summary>
        public string[] ZwrocProfileRabatoweKonsumenckie(bool zBrakiem)
        {
            string[] pary = ZWBaza.Pary("SELECT NAZWA, NR_PROFILU FROM PROFILE_RABATOWE WHERE KONSUMENCKI = 'T'");
            return zBrakiem ? new[] { "BRAK|0" }.Concat(pary).ToArray() : pary;
        }
    }

    public class ZWMagazyn
    {
        /// <summary>
        /// Zakłada lokalizację w magazynie i zwraca jej id.
        /// </summary>
        public int ZapiszLokalizacje(string nazwa, int nrMagazynu, bool aktywna)
        {
            using (var polaczenie = ZWBaza.Polacz())
            {
                ZWBaza.Wykonaj(polaczenie, "INSERT INTO LOKALIZACJE (NR_MAGAZYNU, NAZWA, AKTYWNA) VALUES (@m, @n, @a)",
                    "@m", nrMagazynu, "@n", nazwa, "@a", aktywna ? "T" : "N");
                return System.Convert.ToInt32(ZWBaza.Wartosc(polaczenie, "SELECT LAST_INSERT_ID()"));
            }
        }

        /// <summary>
        /// Lokalizacje magazynu jako "nazwa|id".
        /// </summary>
        public string[] ZaladujSlownikLokalizacje(int nrMagazynu)
        {
            return ZWBaza.Pary("SELECT NAZWA, LOK_ID FROM LOKALIZACJE WHERE NR_MAGAZYNU = @m", "@m", nrMagazynu);
        }
    }
}
