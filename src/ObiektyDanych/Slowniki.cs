/*
 * Each dictionary class runs one two-column query through Slownik.Wczytaj, which reads the first
 * column as an int key and the second as text. SposobPlatnosci wraps each name in an object, while
 * the other classes return the number-to-name map directly. Nothing is cached, so every call
 * queries the database again.
 */
using System;
using System.Collections.Generic;
using System.Data;
using SelroTro.Zwrotnica;

namespace SelroTro.ObiektyDanych
{
    /// <summary>
    /// Słowniki ERP według numeru: numer -> nazwa.
    /// </summary>
    internal static class Slownik
    {
        internal static Dictionary<int, string> Wczytaj(string sql)
        {
            Dictionary<int, string> slownik = new Dictionary<int, string>();
            foreach (DataRow dr in ZWBaza.Tabela(sql).Rows)
                slownik[Convert.ToInt32(dr[0])] = dr[1].ToString();
            return slownik;
        }
    }

    public class SposobPlatnosci
    {
        public string Nazwa { get; private set; }

        public static Dictionary<int, SposobPlatnosci> ZwrocSposobPlatnosci()
        {
            Dictionary<int, SposobPlatnosci> wynik = new Dictionary<int, SposobPlatnosci>();
            // The keys stay the same payment-method numbers, and only the value changes from a
            // plain name to a SposobPlatnosci holding it.
            foreach (KeyValuePair<int, string> kv in Slownik.Wczytaj("SELECT NR_SPOSOBU_PLATNOSCI, NAZWA FROM SPOSOBY_PLATNOSCI"))
                wynik[kv.Key] = new SposobPlatnosci { Nazwa = kv.Value };
            return wynik;
        }
    }

    public static class Waluty
    {
        public static Dictionary<int, string> ZwrocNazwyWalut()
        {
            return Slownik.Wczytaj("SELECT NR_WALUTY, NAZWA FROM WALUTY");
        }
    }

    public static class StawkiVat
    {
        public static Dictionary<int, string> ZwrocOznaczeniaVat()
        {
            return Slownik.Wczytaj("SELECT NR_STAWKI_VAT, OZNACZENIE FROM STAWKI_VAT");
        }
    }

    public static class GrupyRabatowe
    {
        public static Dictionary<int, string> ZwrocGrupyRabatowe()
        {
            return Slownik.Wczytaj("SELECT NR_GRUPY_RABATOWEJ, NAZWA FROM GRUPY_RABATOWE ORDER BY NR_GRUPY_RABATOWEJ");
        }
    }

    public static class JednostkiMiary
    {
        public static Dictionary<int, string> ZwrocJednMiar()
        {
            return Slownik.Wczytaj("SELECT NR_JEDNOSTKI_MIARY, NAZWA FROM JEDNOSTKI_MIARY");
        }
    }

    public static class Magazyny
    {
        public static Dictionary<int, string> ZwrocMagazynyNazwa()
        {
            return Slownik.Wczytaj("SELECT NR_MAGAZYNU, NAZWA FROM MAGAZYNY");
        }
    }
}
