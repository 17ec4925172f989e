using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using SelroTro.Zwrotnica;

namespace SelroTro.Ogolne
{
    /// <summary>
    /// Ustawienia ogólne programu, odczytywane z appSettings pliku konfiguracyjnego.
    /// </summary>
    public static class CLOgolne
    {
        #region Ustawienia
        public static string PolaczenieBazy { get; set; } = ConfigurationManager.AppSettings["PolaczenieBazy"];

        /// <summary>
        /// Katalog, do którego trafiają pliki eksportu.
        /// </summary>
        public static string SciezkaImportEksport { get; set; } = ConfigurationManager.AppSettings["SciezkaImportEksport"];

        /// <summary>
        /// Liczba rekordów wysyłanych do bazy w jednej paczce importu.
        /// </summary>
        public static int ImportPaczka { get; set; } = int.Parse(ConfigurationManager.AppSettings["ImportPaczka"] ?? "500");

        /// <summary>
        /// Identyfikator bieżącej filii.
        /// </summary>
        public static int AktualnieWybranaFilia { get; set; } = int.Parse(ConfigurationManager.AppSettings["AktualnieWybranaFilia"] ?? "1");
        #endregion

        /// <summary>
        /// Numer magazynu -> czy magazyn obsługuje terminale.
        /// </summary>
        public static Dictionary<int, bool> ObslugaTerminaliMagazyn
        {
            get
            {
                Dictionary<int, bool> wynik = new Dictionary<int, bool>();
                foreach (DataRow dr in ZWBaza.Tabela("SELECT NR_MAGAZYNU, OBSLUGA_TERMINALI FROM MAGAZYNY").Rows)
                    wynik[Convert.ToInt32(dr["NR_MAGAZYNU"])] = dr["OBSLUGA_TERMINALI"].ToString() == "T";
                return wynik;
            }
        }
    }
}
