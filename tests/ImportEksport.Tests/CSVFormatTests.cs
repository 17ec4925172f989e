/*
 * Exercises CSVFormat and CSVValid directly on temporary files, with no window or database
 * involved. Schemas come from the XML definitions embedded as resources in the import assembly.
 * Dictionaries and check lists are registered by hand with a few entries, so any other value
 * counts as missing. Each test calls a check or load method, then inspects the lists that call
 * filled: records, messages, duplicates and original lines.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using SelroTro.ImportEksport;
using Xunit;

namespace ImportEksport.Tests
{
    /// <summary>
    /// Unlike the window tests, it does not derive from Baza, so no database is created.
    /// </summary>
    public class CSVFormatTests
    {
        /// <summary>
        /// Registers only "23%"→1 and "szt"→1 and the values T/N for AKTYWNY, which is why "7%" and
        /// "X" fail below.
        /// </summary>
        private static CSVFormat Format(string schemat)
        {
            XmlDocument dokument = new XmlDocument();
            dokument.Load(typeof(FmImportEksport).Assembly.GetManifestResourceStream("SelroTro.ImportEksport." + schemat));
            CSVFormat format = new CSVFormat(dokument);
            format.DodajSlownik("NrStawkiVAT", new Dictionary<string, int> { { "23%", 1 } });
            format.DodajSlownik("NrJednostkiMiary", new Dictionary<string, int> { { "szt", 1 } });
            format.DodajCheckListe("AKTYWNY", new List<string> { "T", "N" });
            return format;
        }

        /// <summary>
        /// Each call writes a new temporary file, so tests never share input.
        /// </summary>
        private static string Plik(params string[] linie)
        {
            string sciezka = Path.GetTempFileName();
            File.WriteAllLines(sciezka, linie);
            return sciezka;
        }

        [Fact]
        public void RegulyPolSchematu()
        {
            CSVFormat format = Format("DefinicjaArtykul.xml");
            string naglowek = "Prefiks;Indeks;Nazwa;Stawka VAT;Jednostka miary;Cena detaliczna;Waga;Aktywny";
            // "SZT" is expected to match "szt", so the dictionary lookup ignores case. The comma
            // decimal "1,5" becomes "1.5" and "2.25" is kept. Fields are joined with '|' and
            // dictionary values replaced by their ids.
            Assert.True(format.SprawdzFormatCSV(Plik(naglowek, "A;1;Nazwa;23%;SZT;1,5;2.25;T"), 10, false, "Artykuly"));
            Assert.Equal("A|1|Nazwa|1|1|1.5|2.25|T", format.ListaRekordow.Single());
            Assert.Equal(new[] { "PREFIKS", "INDEKS", "NAZWA", "NR_STAWKI_VAT", "NR_JEDNOSTKI_MIARY", "CENA_DETALICZNA", "WAGA", "AKTYWNY" }, format.ZwrocPolaDoAktualizacji());
            // Index 3 is the Stawka VAT column, whose expected type is "calkowita".
            Assert.Equal("calkowita", format.ZwrocTypyPol()[3]);

            Assert.False(format.SprawdzFormatCSV(Plik(naglowek,
                "A;1;;23%;szt;1;1;T",
                "A;2;N;7%;szt;1;1;T",
                "A;3;N;23%;szt;x;1;T",
                "A;4;N;23%;szt;1;1;X",
                "A;5;" + new string('n', 151) + ";23%;szt;1;1;T"), 10, false, "Artykuly"));
            Assert.Equal(new[]
            {
                "Linia 2, pole 'Nazwa': pole wymagane",
                "Linia 3, pole 'Stawka VAT': wartość '7%' nie występuje w słowniku NrStawkiVAT",
                "Linia 4, pole 'Cena detaliczna': 'x' nie jest liczbą",
                "Linia 5, pole 'Aktywny': dozwolone wartości: T, N",
                "Linia 6, pole 'Nazwa': tekst dłuższy niż 150 znaków"
            }, format.ListaWynikowa);
            // When any line fails, no records are kept.
            Assert.Empty(format.ListaRekordow);

            // With an error limit of 2 and three bad lines, checking stops and appends a closing
            // message carrying the label passed as the last argument.
            Assert.False(format.SprawdzFormatCSV(Plik(naglowek, "A;1;;23%;szt;1;1;T", "A;2;;23%;szt;1;1;T", "A;3;;23%;szt;1;1;T"), 2, false, "Artykuly"));
            Assert.Equal("Artykuly: przerwano sprawdzanie po 2 błędach", format.ListaWynikowa.Last());
        }

        [Fact]
        public void NaglowekPowtorzeniaITrybAktualizacji()
        {
            CSVFormat format = Format("DefinicjaArtykul.xml");
            Assert.False(format.SprawdzFormatCSV(Plik("Prefiks;Indeks;Cena detaliczna", "A;1;2"), 10, false, "Artykuly"));
            Assert.Contains("Artykuly: brak kolumny 'Nazwa' w nagłówku pliku", format.ListaWynikowa);

            // The columns are in a different order, and "1;a;3" repeats key A/1 differing only in
            // letter case.
            string aktualizacja = Plik("Indeks;Prefiks;Cena detaliczna", "1;A;2", "1;a;3", "2;A;4");
            Assert.True(format.WczytajCSVAktualizacja(aktualizacja, 10, false, "Artykuly"));
            Assert.Equal(new[] { "PREFIKS", "INDEKS", "CENA_DETALICZNA" }, format.ZwrocPolaDoAktualizacji());
            // Records are rebuilt in schema order (prefix, index, price), while the original list
            // keeps the raw lines that were accepted.
            Assert.Equal(new[] { "A|1|2", "A|2|4" }, format.ListaRekordow);
            Assert.Equal(new[] { "1;A;2", "2;A;4" }, format.ListaOryginalnychRekordow);
            Assert.Equal("a;1;Pozycja powielona w linii 3 (pierwsza w linii 2)", format.ListaZdublowanych.Single());
            // The extra true argument keeps duplicates, giving all 3 records.
            Assert.True(format.WczytajCSVAktualizacja(aktualizacja, 10, false, "Artykuly", true));
            Assert.Equal(3, format.ListaRekordow.Count);

            Assert.False(format.WczytajCSVAktualizacja(Plik("Nazwa;Cena detaliczna", "N;2"), 10, false, "Artykuly"));
            // The messages list holds only this call's errors, so each load starts it afresh.
            Assert.Equal(new[] { "Artykuly: brak kolumny 'Prefiks' w nagłówku pliku", "Artykuly: brak kolumny 'Indeks' w nagłówku pliku" }, format.ListaWynikowa);
            Assert.Equal("Prefiks;Indeks;Nazwa", string.Join(";", format.ZwrocInfoOPolach().First().Split(';').Take(3)));
        }

        [Fact]
        public void SprawdzCSVOdrzucaBrakujacyPustyINierownyPlik()
        {
            Assert.Equal("OK", CSVValid.SprawdzCSV(Plik("a;b", "1;2"), true));
            Assert.StartsWith("Plik", CSVValid.SprawdzCSV(Path.Combine(Path.GetTempPath(), "brak.csv"), true));
            Assert.EndsWith("nie zawiera danych.", CSVValid.SprawdzCSV(Plik("a;b"), true));
            Assert.Equal("Niepoprawny plik CSV: linia 3 ma 1 pól, a nagłówek 2.", CSVValid.SprawdzCSV(Plik("a;b", "1;2", "3"), true));
        }

        [Fact]
        public void SlownikAutomatycznieZakladaBrakujacePozycje()
        {
            XmlDocument dokument = new XmlDocument();
            dokument.Load(typeof(FmImportEksport).Assembly.GetManifestResourceStream("SelroTro.ImportEksport.DefinicjaLokalizacje.xml"));
            CSVFormat format = new CSVFormat(dokument);
            List<string> zalozone = new List<string>();
            // Only R1 is known (id 5); any other location goes through the registered creation
            // callback.
            format.DodajSlownikAutomatyczneTworzenie("Lokalizacja", new Dictionary<string, int> { { "R1", 5 } });
            // The callback's first call returns 100 + 1 = 101.
            format.RejestrujMetodeTworzeniaSlownika(nazwa => { zalozone.Add(nazwa); return 100 + zalozone.Count; });
            Assert.True(format.SprawdzFormatCSV(Plik("Prefiks;Indeks;Lokalizacja", "A;1;R1", "A;2;R2", "A;3;R2"), 10, false, "Lokalizacje"));
            Assert.Equal(new[] { "A|1|5", "A|2|101", "A|3|101" }, format.ListaRekordow);
            Assert.Equal(new[] { "R2" }, zalozone);
        }
    }
}
