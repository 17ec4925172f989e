using System;
using System.IO;
using System.Linq;
using System.Text;

namespace SelroTro.ImportEksport
{
    /// <summary>
    /// Wstępne sprawdzenie pliku CSV przed sprawdzeniem jego danych schematem.
    /// </summary>
    public static class CSVValid
    {
        /// <summary>
        /// "OK" albo opis błędu: brak pliku, pusty plik, linia o innej liczbie pól niż nagłówek
        /// (gdy naglowek) lub niż pierwsza linia.
        /// </summary>
        public static string SprawdzCSV(string sciezka, bool naglowek)
        {
            if (!File.Exists(sciezka))
                return "Plik " + sciezka + " nie istnieje.";
            string[] linie = File.ReadAllLines(sciezka, Encoding.Default).Where(l => l.Trim() != "").ToArray();
            if (linie.Length == 0 || (naglowek && linie.Length == 1))
                return "Plik " + sciezka + " nie zawiera danych.";
            int liczbaPol = linie[0].Split(';').Length;
            for (int i = 1; i < linie.Length; i++)
            {
                if (linie[i].Split(';').Length != liczbaPol)
                    return string.Format("Niepoprawny plik CSV: linia {0} ma {1} pól, a {2} {3}.", i + 1, linie[i].Split(';').Length,
                        naglowek ? "nagłówek" : "pierwsza linia", liczbaPol);
            }
            return "OK";
        }
    }

    /// <summary>
    /// Zapis pliku CSV rozdzielanego średnikami.
    /// </summary>
    public class CSVWriter : IDisposable
    {
        private readonly StreamWriter pisarz;

        /// <summary>
        /// Plik nazwaPliku w katalogu ("" = ścieżka podana w nazwie pliku).
        /// </summary>
        public CSVWriter(string katalog, string nazwaPliku)
        {
            this.pisarz = new StreamWriter(Path.Combine(katalog, nazwaPliku), false, Encoding.Default);
        }

        public void DodajLinie(string[] pola)
        {
            this.pisarz.WriteLine(string.Join(";", pola));
        }

        public void Dispose()
        {
            this.pisarz.Dispose();
        }
    }
}
