using System;
using System.Data;
using System.IO;
using System.Text;
using SelroTro.Ogolne;

namespace SelroTro.ObiektyDanych
{
    /// <summary>
    /// Zapis tabeli do pliku CSV w katalogu eksportu (CLOgolne.SciezkaImportEksport).
    /// </summary>
    public class CLEksport
    {
        /// <summary>
        /// Zapisuje nagłówek i wiersze zbudowane przez podane metody; plik nazywa się jak tabela
        /// z datą i godziną eksportu, chyba że podano nazwaPliku. Zwraca ścieżkę pliku.
        /// </summary>
        public string EksportujDoCsv(DataTable dane, string nazwaPliku, string tabela, FmProgress postep,
            Func<DataTable, string, string> naglowek, Func<DataRow, string> linia)
        {
            if (string.IsNullOrEmpty(nazwaPliku))
                nazwaPliku = string.Format("{0}_{1:yyyyMMdd_HHmmss}.csv", tabela, DateTime.Now);
            string sciezka = Path.Combine(CLOgolne.SciezkaImportEksport, nazwaPliku);
            using (StreamWriter sw = new StreamWriter(sciezka, false, Encoding.Default))
            {
                sw.WriteLine(naglowek(dane, tabela));
                foreach (DataRow dr in dane.Rows)
                {
                    sw.WriteLine(linia(dr));
                    postep.Krok();
                }
            }
            return sciezka;
        }
    }
}
