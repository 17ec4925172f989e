/*
 * Drives the whole import window against the test database, filling its text boxes with generated
 * CSV files and clicking its buttons the way a user would. Each test then reads the outcome back
 * in two ways: from the window's log list, and from SQL queries on the ARTYKUL and KONTRAHENT
 * tables. Within one test, later steps rely on rows written by earlier steps. The tests must
 * therefore run in the order they are written.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SelroTro.ImportEksport;
using Xunit;

namespace ImportEksport.Tests
{
    /// <summary>
    /// Deriving from Baza runs its static constructor first, which recreates the test database and
    /// logs in the demo user through Okno.
    /// </summary>
    public class ArtykulyKontrahenciTests : Baza
    {
        private const string Naglowek = "Prefiks;Indeks;Nazwa;Stawka VAT;Jednostka miary;Cena detaliczna;Kod kreskowy";

        /// <summary>
        /// Clicks the article import button, then pumps window messages until some lbArtykuly entry
        /// starts with the end marker or 60 seconds pass; it returns every log line either way.
        /// </summary>
        private static List<string> ImportArtykulow(FmImportEksport okno)
        {
            return Kliknij(okno, "btArtykulImport", "lbArtykuly", "Koniec importu artykułów");
        }

        [Fact]
        public void PelnyImportArtykulowZNadpisywaniem()
        {
            using (FmImportEksport okno = Okno())
            {
                // Selects full import mode, so a file must carry the complete column set given in
                // Naglowek.
                Pole<RadioButton>(okno, "rbArtPelny").Checked = true;
                // P3 has an empty barcode cell to check that an empty optional column is accepted;
                // all three rows are expected to import.
                Plik(okno, "tbSciezkaImportArtykuly", Naglowek, "TST;P1;Klocki;23%;szt;10,50;111", "TST;P2;Tarcza;8%;szt;20;222", "TST;P3;Bęben;23%;kpl;30;");
                List<string> log = ImportArtykulow(okno);
                Assert.Contains("Zaimportowano artykułów: 3/3", log);
                Assert.Equal("Tarcza", Wartosc("SELECT NAZWA FROM ARTYKUL WHERE PREFIKS = 'TST' AND INDEKS = 'P2'"));
                // The rate text "8%" is expected to be stored as rate number 2, not as text.
                Assert.Equal(2, Convert.ToInt32(Wartosc("SELECT NR_STAWKI_VAT FROM ARTYKUL WHERE INDEKS = 'P2'")));
                // The cell "10,50" uses a decimal comma and is expected to land as 10.5.
                Assert.Equal(10.5m, Wartosc("SELECT CENA_DETALICZNA FROM ARTYKUL WHERE INDEKS = 'P1'"));
                Assert.Equal("222", Wartosc("SELECT KOD_KRESKOWY FROM ARTYKUL WHERE INDEKS = 'P2'"));

                // Bez nadpisywania istniejące są zgłaszane i trafiają do eksportu błędów.
                Plik(okno, "tbSciezkaImportArtykuly", Naglowek, "TST;P1;Klocki nowe;23%;szt;11;111", "TST;P2;Tarcza;8%;szt;20;222");
                log = ImportArtykulow(okno);
                Assert.Contains("TST;P1;Artykuł już istnieje", log);
                // Both rows of the second file already exist, and the list kept for the error
                // export is expected to hold exactly two entries.
                Assert.Equal(2, Pole<List<string>>(okno, "komunikatyDoEksportu").Count);
                Assert.True(Pole<Button>(okno, "btnZapiszArtykuly").Enabled);
                // Without overwriting, P1 keeps the name from the first import.
                Assert.Equal("Klocki", Wartosc("SELECT NAZWA FROM ARTYKUL WHERE INDEKS = 'P1'"));

                Pole<CheckBox>(okno, "cbNadpisacIstniejaceArtykuly").Checked = true;
                // Plik named the file after the text box, so its path still points at the second
                // file; only the checkbox differs on this run.
                ImportArtykulow(okno);
                Assert.Equal("Klocki nowe", Wartosc("SELECT NAZWA FROM ARTYKUL WHERE INDEKS = 'P1'"));

                // Stawka spoza słownika: plik odrzucony w całości z numerem linii.
                Plik(okno, "tbSciezkaImportArtykuly", Naglowek, "TST;P4;Linka;23%;szt;5;", "TST;P5;Pasek;99%;szt;5;");
                log = ImportArtykulow(okno);
                Assert.Contains("Linia 3, pole 'Stawka VAT': wartość '99%' nie występuje w słowniku NrStawkiVAT", log);
                // P4 was valid, but no row of a rejected file is written.
                Assert.Null(Wartosc("SELECT ART_ID FROM ARTYKUL WHERE INDEKS = 'P4'"));
            }
        }

        [Fact]
        public void AktualizacjaWybranychKolumnArtykulow()
        {
            // Seeds two rows directly, with purchase prices 7 and 8 that the import file never
            // mentions.
            Wartosc("INSERT INTO ARTYKUL (PREFIKS, INDEKS, NAZWA, CENA_DETALICZNA, CENA_ZAKUPU) VALUES ('AKT', 'A1', 'Jeden', 1, 7), ('AKT', 'A2', 'Dwa', 2, 8)");
            using (FmImportEksport okno = Okno())
            {
                Plik(okno, "tbSciezkaImportArtykuly", "Prefiks;Indeks;Cena detaliczna;Kod kreskowy", "AKT;A1;15,5;5900001", "AKT;A2;16;5900002", "AKT;A1;17;", "AKT;BRAK;1;", ";USL01;99;");
                List<string> log = ImportArtykulow(okno);
                Assert.Equal(15.5m, Wartosc("SELECT CENA_DETALICZNA FROM ARTYKUL WHERE INDEKS = 'A1'"));
                // An empty Prefiks cell is expected to match a row whose PREFIKS is an empty
                // string.
                Assert.Equal(99m, Wartosc("SELECT CENA_DETALICZNA FROM ARTYKUL WHERE PREFIKS = '' AND INDEKS = 'USL01'"));
                // A column absent from the file keeps its stored value.
                Assert.Equal(8m, Wartosc("SELECT CENA_ZAKUPU FROM ARTYKUL WHERE INDEKS = 'A2'"));
                Assert.Equal("5900002", Wartosc("SELECT KOD_KRESKOWY FROM ARTYKUL WHERE INDEKS = 'A2'"));
                Assert.Contains("AKT;BRAK;Nie znaleziono artykułu", log);
                Assert.Contains("AKT;A1;Pozycja powielona w linii 4 (pierwsza w linii 2)", log);

                Pole<CheckBox>(okno, "cbPowielaj").Checked = true;
                ImportArtykulow(okno);
                Assert.Equal(17m, Wartosc("SELECT CENA_DETALICZNA FROM ARTYKUL WHERE INDEKS = 'A1'"));
                Assert.Null(Wartosc("SELECT KOD_KRESKOWY FROM ARTYKUL WHERE INDEKS = 'A1'"));
            }
        }

        [Fact]
        public void ImportIAktualizacjeKontrahentow()
        {
            using (FmImportEksport okno = Okno())
            {
                Plik(okno, "tbSciezkaImportKontrahenci", "Skrót;Nazwa;FIKS;Waluta", "KT1;Pierwszy;F900;PLN", "KT2;Drugi;F900;EUR");
                List<string> log = Kliknij(okno, "btImportKontrahenci", "lbKontrahenci", "Koniec importu");
                Assert.Contains("Zaimportowanych 2/2 kontrahentów", log);
                // Currency "EUR" is expected to be stored as currency number 2.
                Assert.Equal(2, Convert.ToInt32(Wartosc("SELECT NR_WALUTY FROM KONTRAHENT WHERE SKROT = 'KT2'")));

                Pole<RadioButton>(okno, "rbKontrAkt").Checked = true;
                Plik(okno, "tbSciezkaImportKontrahenci", "Skrót;Miasto", "KT1;Gdańsk", "NIEMA;Łódź");
                log = Kliknij(okno, "btImportKontrahenci", "lbKontrahenci", "Koniec importu");
                Assert.Equal("Gdańsk", Wartosc("SELECT MIASTO FROM KONTRAHENT WHERE SKROT = 'KT1'"));
                // Update by short name touches only KT1, and the unknown short name is only
                // logged.
                Assert.Null(Wartosc("SELECT MIASTO FROM KONTRAHENT WHERE SKROT = 'KT2'"));
                Assert.Contains("NIEMA;Nie znaleziono kontrahenta", log);

                Pole<RadioButton>(okno, "rbKontrAktFiks").Checked = true;
                Plik(okno, "tbSciezkaImportKontrahenci", "FIKS;Kraj", "F900;Polska");
                Kliknij(okno, "btImportKontrahenci", "lbKontrahenci", "Koniec importu");
                // Update keyed by FIKS is expected to change every contractor sharing F900, here
                // both KT1 and KT2.
                Assert.Equal(2, Convert.ToInt32(Wartosc("SELECT COUNT(*) FROM KONTRAHENT WHERE FIKS = 'F900' AND KRAJ = 'Polska'")));

                // Nagłówek spoza schematu odrzuca plik komunikatem silnika.
                Plik(okno, "tbSciezkaImportKontrahenci", "Skrót;Kolor", "KT1;zielony");
                log = Kliknij(okno, "btImportKontrahenci", "lbKontrahenci", "Koniec importu");
                // A header column that is not in the schema rejects the file.
                Assert.Contains("Kontrahent: nieznana kolumna 'Kolor' w nagłówku pliku", log);
            }
        }
    }
}
