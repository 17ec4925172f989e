/*
 * Exports documents of the chosen groups to a semicolon CSV, querying one day at a time through
 * DokumentyKsiegowe and stepping an optional progress form after each day. It also imports paid
 * amounts from a CSV into DOKUMENTY.ZAPLACONO. The import coordinates users through a row named
 * XPERTIS_IMPORT in BLOKADY. A row held by another user stops the import. When blokada is set, the
 * row is written before reading and deleted in finally, even when reading fails.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using SelroTro.ObiektyDanych;
using SelroTro.Zwrotnica;

namespace SelroTro.Ogolne.Integracje.Accounting.Xpertis
{
    public enum XpertisExportVersion { v1, v2, v3, v4, v5, v6, v7 }

    /// <summary>
    /// Wymiana danych z Xpertis FIKS: eksport dokumentów i import rozrachunków (plik
    /// XpertisFIKS_rozrachunki.csv w katalogu eksportu: numer dokumentu;kwota zapłacona).
    /// </summary>
    public class CLEksportXpertis
    {
        private const string NazwaBlokady = "XPERTIS_IMPORT";
        private readonly FmProgress postep;

        public CLEksportXpertis()
        {
        }

        /// <summary>
        /// Without this constructor postep stays null, and the export then skips its progress
        /// steps.
        /// </summary>
        public CLEksportXpertis(FmProgress postep)
        {
            this.postep = postep;
        }

        /// <summary>
        /// Zapisuje dzień po dniu dokumenty zaznaczonych grup (zakupy: FZ; sprzedaż: FS, PA; kasa:
        /// KP, KW) do XpertisFIKS_{wersja}_dokumenty.csv; pierwsza linia to wersja.
        /// </summary>
        public void Eksportuj(DateTime od, DateTime doDnia, bool zakupy, bool sprzedaz, bool kasa, XpertisExportVersion wersja)
        {
            List<string> rodzaje = new List<string>();
            if (zakupy)
                rodzaje.Add("FZ");
            if (sprzedaz)
                rodzaje.AddRange(new[] { "FS", "PA" });
            if (kasa)
                rodzaje.AddRange(new[] { "KP", "KW" });
            using (StreamWriter sw = new StreamWriter(Path.Combine(CLOgolne.SciezkaImportEksport, "XpertisFIKS_" + wersja + "_dokumenty.csv"), false, Encoding.UTF8))
            {
                sw.WriteLine("WERSJA;" + wersja);
                // Days run from od to doDnia inclusive, so a three-day range gives three queries
                // and three progress steps; when od is after doDnia, only the version line is
                // written.
                for (DateTime dzien = od.Date; dzien <= doDnia.Date; dzien = dzien.AddDays(1))
                {
                    // With no group chosen, no query runs, yet each day still advances the
                    // progress form.
                    if (rodzaje.Count > 0)
                        foreach (DataRow dr in DokumentyKsiegowe.Wczytaj(dzien, dzien, rodzaje.ToArray()).Rows)
                            sw.WriteLine(string.Join(";", DokumentyKsiegowe.KolumnyDokumentu.Concat(new[] { "ZAPLACONO" }).Select(k => DokumentyKsiegowe.Tekst(dr[k]))));
                    if (this.postep != null)
                        this.postep.Krok();
                }
            }
        }

        /// <summary>
        /// Wczytuje rozrachunki i ustawia kwoty zapłacone dokumentów. Gdy import trzyma inny
        /// użytkownik, zwraca "BLOKADA|komputer|użytkownik"; z blokada zakłada blokadę na czas
        /// importu. Zwraca komunikaty o błędnych liniach i nieznanych dokumentach.
        /// </summary>
        public List<string> Importuj(bool blokada, string uzytkownik)
        {
            DataTable trzyma = ZWBaza.Tabela("SELECT KOMPUTER, UZYTKOWNIK FROM BLOKADY WHERE NAZWA = @n", "@n", NazwaBlokady);
            // A lock row carrying the same user name does not block, so that user can run again
            // over a row left from an earlier run.
            if (trzyma.Rows.Count > 0 && (string)trzyma.Rows[0]["UZYTKOWNIK"] != uzytkownik)
                return new List<string> { "BLOKADA|" + trzyma.Rows[0]["KOMPUTER"] + "|" + trzyma.Rows[0]["UZYTKOWNIK"] };
            // Without blokada no lock row is written, but another user's lock is still respected
            // by the check above.
            if (blokada)
                ZWBaza.Wykonaj("REPLACE INTO BLOKADY (NAZWA, KOMPUTER, UZYTKOWNIK) VALUES (@n, @k, @u)", "@n", NazwaBlokady, "@k", Environment.MachineName, "@u", uzytkownik);
            List<string> bledy = new List<string>();
            try
            {
                string plik = Path.Combine(CLOgolne.SciezkaImportEksport, "XpertisFIKS_rozrachunki.csv");
                // This return sits inside try, so finally still deletes the lock row this call
                // wrote.
                if (!File.Exists(plik))
                    return new List<string> { "Brak pliku rozrachunków " + plik };
                string[] linie = File.ReadAllLines(plik, Encoding.UTF8);
                for (int i = 0; i < linie.Length; i++)
                {
                    // Line numbers in the messages are 1-based.
                    string[] pola = linie[i].Split(';');
                    decimal kwota;
                    // A line needs exactly two fields, so an empty line is reported as malformed.
                    // A comma is turned into a dot before parsing, so "12,50" and "12.50" both
                    // give 12.50. The document number is trimmed, every document with that number
                    // gets the amount, and a line that updates no row is reported.
                    if (pola.Length != 2 || !decimal.TryParse(pola[1].Replace(',', '.'), NumberStyles.Number, CultureInfo.InvariantCulture, out kwota))
                        bledy.Add(string.Format("Linia {0}: niepoprawny format '{1}'", i + 1, linie[i]));
                    else if (ZWBaza.Wykonaj("UPDATE DOKUMENTY SET ZAPLACONO = @k WHERE NUMER = @n", "@k", kwota, "@n", pola[0].Trim()) == 0)
                        bledy.Add(string.Format("Linia {0}: nie znaleziono dokumentu {1}", i + 1, pola[0]));
                }
            }
            finally
            {
                // The lock row is deleted by name, without checking which user holds it.
                if (blokada)
                    ZWBaza.Wykonaj("DELETE FROM BLOKADY WHERE NAZWA = @n", "@n", NazwaBlokady);
            }
            return bledy;
        }
    }
}
