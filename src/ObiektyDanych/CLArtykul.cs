using System;
using System.Collections.Generic;
using System.Data;
using MySqlConnector;
using SelroTro.Zwrotnica;

namespace SelroTro.ObiektyDanych
{
    public class CLArtykul
    {
        public string PrefiksIndeks { get; private set; }

        /// <summary>
        /// Artykuł o podanym ART_ID albo null, gdy go nie ma. Pozostałe parametry (magazyn, filia,
        /// pełne dane, tryb) nie zmieniają tego, co czyta ten moduł.
        /// </summary>
        public static CLArtykul ZwrocArtykul(int artId, int nrMagazynu, int filia, bool pelneDane, int tryb)
        {
            DataTable dt = ZWBaza.Tabela("SELECT PREFIKS, INDEKS FROM ARTYKUL WHERE ART_ID = @art", "@art", artId);
            if (dt.Rows.Count == 0)
                return null;
            return new CLArtykul { PrefiksIndeks = dt.Rows[0]["PREFIKS"] + " " + dt.Rows[0]["INDEKS"] };
        }

        /// <summary>
        /// Ustawia kody kreskowe artykułów paczki (rekordy "PREFIKS|INDEKS|..."). indeks to
        /// pozycja KOD_KRESKOWY w rekordzie powiększona o 2; int.MinValue kasuje dotychczasowe
        /// kody artykułów paczki przed pełnym importem. Zwraca komunikaty albo null.
        /// </summary>
        public static string[] AktualizujKodyKreskoweImport(List<string> paczka, int indeks)
        {
            List<string> komunikaty = new List<string>();
            using (MySqlConnection polaczenie = ZWBaza.Polacz())
            {
                foreach (string rekord in paczka)
                {
                    string[] pola = rekord.Split('|');
                    int zmienione = indeks == int.MinValue
                        ? ZWBaza.Wykonaj(polaczenie, "UPDATE ARTYKUL SET KOD_KRESKOWY = NULL WHERE PREFIKS = @p AND INDEKS = @i", "@p", pola[0], "@i", pola[1])
                        : ZWBaza.Wykonaj(polaczenie, "UPDATE ARTYKUL SET KOD_KRESKOWY = @kod WHERE PREFIKS = @p AND INDEKS = @i",
                            "@kod", pola[indeks - 2] == "" ? null : pola[indeks - 2], "@p", pola[0], "@i", pola[1]);
                    if (zmienione == 0 && indeks != int.MinValue)
                        komunikaty.Add(pola[0] + ";" + pola[1] + ";Nie zaktualizowano kodu kreskowego");
                }
            }
            return komunikaty.Count == 0 ? null : komunikaty.ToArray();
        }
    }
}
