/*
 * Zaloguj looks up a login in UZYTKOWNIK and stores the user in the static Uzytkownik property.
 * CLAkcja and CLConfig key every permission check and every configuration read or write by that
 * user's id. Zaloguj must therefore succeed before any of them is called, because until then
 * Uzytkownik is null.
 */
using System;
using System.Data;
using SelroTro.Zwrotnica;

namespace SelroTro.ObiektyDanych
{
    /// <summary>
    /// Użytkownik programu; Uzytkownik to użytkownik zalogowany.
    /// </summary>
    public class CLUzytkownik
    {
        public static CLUzytkownik Uzytkownik { get; private set; }

        public int Uzyt_id { get; private set; }
        public string NazwiskoImie { get; private set; }

        /// <summary>
        /// Loguje użytkownika o podanym loginie z tabeli UZYTKOWNIK.
        /// </summary>
        public static CLUzytkownik Zaloguj(string login)
        {
            DataTable dt = ZWBaza.Tabela("SELECT UZYT_ID, NAZWISKO_IMIE FROM UZYTKOWNIK WHERE LOGIN = @login", "@login", login);
            // An unknown login throws and leaves any previously logged-in user in place; if
            // several rows match, the first one is taken.
            if (dt.Rows.Count == 0)
                throw new InvalidOperationException("Nie ma użytkownika o loginie " + login);
            Uzytkownik = new CLUzytkownik
            {
                Uzyt_id = Convert.ToInt32(dt.Rows[0]["UZYT_ID"]),
                NazwiskoImie = dt.Rows[0]["NAZWISKO_IMIE"].ToString()
            };
            return Uzytkownik;
        }
    }

    /// <summary>
    /// Prawa zalogowanego użytkownika (tabela UZYTKOWNIK_PRAWO).
    /// </summary>
    public static class CLAkcja
    {
        public static bool SprawdzPrawo(string kod)
        {
            // The selected 1 only serves as a marker: any non-null result counts as holding the
            // right, and null counts as not holding it.
            return ZWBaza.Wartosc("SELECT 1 FROM UZYTKOWNIK_PRAWO WHERE UZYT_ID = @uzyt AND KOD = @kod",
                "@uzyt", CLUzytkownik.Uzytkownik.Uzyt_id, "@kod", kod) != null;
        }
    }

    /// <summary>
    /// Klucze konfiguracji zalogowanego użytkownika (tabela KONFIGURACJA).
    /// </summary>
    public static class CLConfig
    {
        public static string OdczytajWartosc(string klucz)
        {
            object wartosc = ZWBaza.Wartosc("SELECT WARTOSC FROM KONFIGURACJA WHERE UZYT_ID = @uzyt AND KLUCZ = @klucz",
                "@uzyt", CLUzytkownik.Uzytkownik.Uzyt_id, "@klucz", klucz);
            // A missing key reaches the caller as null rather than an empty string.
            return wartosc == null ? null : wartosc.ToString();
        }

        public static void ZapiszKlucz(string klucz, string wartosc)
        {
            // REPLACE INTO inserts the row or, when it collides with an existing unique key,
            // replaces that row, so saving the same key twice keeps only the last value.
            ZWBaza.Wykonaj("REPLACE INTO KONFIGURACJA (UZYT_ID, KLUCZ, WARTOSC) VALUES (@uzyt, @klucz, @wartosc)",
                "@uzyt", CLUzytkownik.Uzytkownik.Uzyt_id, "@klucz", klucz, "@wartosc", wartosc);
        }
    }
}
