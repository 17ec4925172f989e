/*
 * Runs the file imports of the form end to end. Plik writes a semicolon CSV and puts its path into
 * the named field, the import button is clicked, and the test checks the messages in the tab's log
 * list and the rows read back with Wartosc. Covered are discount groups, warehouse data per
 * warehouse, replacements and OE numbers, special prices for contractors with branches, and
 * locations with their CSV export. The theory at the end checks that pressing the abort button
 * straight after start stops each listed import before it writes anything.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SelroTro.ImportEksport;
using SelroTro.Zwrotnica;
using Xunit;

namespace ImportEksport.Tests
{
    public class ImportyTests : Baza
    {
        [Fact]
        public void ImportGrupRabatowych()
        {
            using (FmImportEksport okno = Okno())
            {
                // Hurt already exists, so the file's 12 must not replace its stored 10, while the
                // new Flota is read from the decimal comma as 7.5.
                Plik(okno, "tbSciezkaImportGrupyRabatowe", "Nazwa;Rabat", "Serwis;5", "Hurt;12", "Flota;7,5");
                Klik(okno, "btImportGrupyRabatowe");
                List<string> log = Pole<ListBox>(okno, "lbGrupyRabatowe").Items.Cast<string>().ToList();
                Assert.Contains("Grupa rabatowa Hurt już istnieje", log);
                Assert.Equal(7.5m, Wartosc("SELECT RABAT FROM GRUPY_RABATOWE WHERE NAZWA = 'Flota'"));
                Assert.Equal(10m, Wartosc("SELECT RABAT FROM GRUPY_RABATOWE WHERE NAZWA = 'Hurt'"));
            }
        }

        [Fact]
        public void ImportDanychMagazynowychWedlugObslugiTerminali()
        {
            using (FmImportEksport okno = Okno())
            {
                Pole<ComboBox>(okno, "cbMagazyn").SelectedValue = 1;
                // The file has no stock column, so STAN is checked to still read 10 after the
                // packaging quantity 12 is written.
                Plik(okno, "tbSciezkaImportMagazyn", "Prefiks;Indeks;Stan minimalny;Ilość w opakowaniu", "BOS;0986;4;12", "BOS;0987;2;6", "BOS;XXX;1;1");
                List<string> log = Kliknij(okno, "btImportMagazyn", "lbMagazyn", "Koniec importu");
                Assert.Contains("BOS;XXX;Nie znaleziono artykułu", log);
                Assert.Equal(12m, Wartosc("SELECT ILOSC_W_OPAKOWANIU FROM MAGAZYN WHERE ART_ID = 1 AND NR_MAGAZYNU = 1"));
                Assert.Equal(10m, Wartosc("SELECT STAN FROM MAGAZYN WHERE ART_ID = 1 AND NR_MAGAZYNU = 1"));

                // Magazyn bez terminali nie zna kolumny terminali.
                Pole<ComboBox>(okno, "cbMagazyn").SelectedValue = 2;
                // The second click reuses the file set above, now against warehouse 2.
                log = Kliknij(okno, "btImportMagazyn", "lbMagazyn", "Koniec importu");
                Assert.Contains("Magazyny: nieznana kolumna 'Ilość w opakowaniu' w nagłówku pliku", log);
            }
        }

        [Fact]
        public void ZamiennikiTypyPowiazanIUsuwanieNumerowOE()
        {
            Wartosc("INSERT INTO ARTYKUL (PREFIKS, INDEKS, NAZWA) VALUES ('ZAM', 'Z1', 'a'), ('ZAM', 'Z2', 'b'), ('ZAM', 'Z3', 'c')");
            using (FmImportEksport okno = Okno())
            {
                // The rows give a type 2 and a type 1 link from Z1, plus a row whose source Z9
                // does not exist.
                Plik(okno, "tbSciezkaImportZamienniki", "Prefiks;Indeks;Prefiks zam;Indeks zam;Typ", "ZAM;Z1;ZAM;Z2;2", "ZAM;Z1;ZAM;Z3;1", "ZAM;Z9;ZAM;Z3;1");
                List<string> log = Kliknij(okno, "btImportZamienniki", "lbZamienniki", "Koniec importu");
                Assert.Contains("Nie znaleziono artykułu ZAM Z9", log);
                DataTable eksport = new ZWImportEksport().EksportZamiennikow();
                // Only the type 2 link is stored both ways: Z1>Z2:2 also yields Z2>Z1:2, while
                // Z1>Z3:1 has no reverse.
                Assert.Equal(new[] { "Z1>Z2:2", "Z1>Z3:1", "Z2>Z1:2" },
                    eksport.Rows.Cast<DataRow>().Where(r => (string)r["prefiks_src"] == "ZAM").Select(r => r["indeks_src"] + ">" + r["indeks_zam"] + ":" + r["typ"]).OrderBy(s => s));

                // Type null for the Z1-Z2 pair removes it in both directions, so of the three rows
                // counted by source article only Z1>Z3 is left.
                Plik(okno, "tbSciezkaImportZamienniki", "Prefiks;Indeks;Prefiks zam;Indeks zam;Typ", "ZAM;Z1;ZAM;Z2;null");
                Kliknij(okno, "btImportZamienniki", "lbZamienniki", "Koniec importu");
                Assert.Equal(1, Convert.ToInt32(Wartosc("SELECT COUNT(*) FROM ZAMIENNIKI z JOIN ARTYKUL a ON a.ART_ID = z.ART_ID WHERE a.PREFIKS = 'ZAM'")));
            }
            ZWImportEksport dane = new ZWImportEksport();
            // Lines are prefix|index|OE number|flag, and an empty result means no errors were
            // returned.
            Assert.Empty(dane.ImportZamiennikow_NumeryOE(new[] { "ZAM|Z1|OE-1|", "ZAM|Z1|OE-2|dodaj" }));
            Assert.Empty(dane.ImportZamiennikow_NumeryOE(new[] { "ZAM|Z1|OE-1|1" }));
            // After both calls only OE-2 is stored for Z1.
            Assert.Equal("OE-2", Wartosc("SELECT GROUP_CONCAT(NUMER_OE) FROM NUMERY_OE n JOIN ARTYKUL a ON a.ART_ID = n.ART_ID WHERE a.INDEKS = 'Z1'"));
        }

        [Fact]
        public void CenySpecjalneDlaKontrahentowIFiliiZPliku()
        {
            using (FmImportEksport okno = Okno())
            {
                Pole<CheckBox>(okno, "chbFilie").Checked = true;
                // The private method gets the short names as one string[] argument; with branches
                // on, AUTOPART also brings AUTOPART2, and the unknown NIEMA adds nothing.
                typeof(FmImportEksport).GetMethod("DodajKontrahentowCenySpecjalne", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(okno, new object[] { new[] { "AUTOPART", "NIEMA" } });
                Assert.Equal(new[] { "AUTOPART", "AUTOPART2" }, Pole<ListView>(okno, "lvKontrahentCenySpec").Items.Cast<ListViewItem>().Select(i => i.Text));
                Pole<DateTimePicker>(okno, "edDataOdCenySpec").Value = new DateTime(2026, 1, 1);
                // The end date carries 15:00, yet DATA_DO matches '2026-06-30', so the time is not
                // kept.
                Pole<DateTimePicker>(okno, "edDataDoCenySpec").Value = new DateTime(2026, 6, 30, 15, 0, 0);
                Plik(okno, "tbSciezkaImportCenySpec", "Prefiks;Indeks;Cena", "BOS;0986;19,99", "BOS;0987;29", "BOS;XXX;1");
                List<string> log = Kliknij(okno, "btImportCenySpec", "lbCenySpecjalne", "Koniec importu");
                Assert.Contains("Nie znaleziono artykułu BOS XXX", log);
                // Two found articles times two contractors give four rows, and XXX adds none.
                Assert.Equal(4, Convert.ToInt32(Wartosc("SELECT COUNT(*) FROM CENY_SPECJALNE WHERE KONTR_ID IN (1, 2) AND DATA_OD = '2026-01-01' AND DATA_DO = '2026-06-30'")));
                Assert.Equal(19.99m, Wartosc("SELECT CENA FROM CENY_SPECJALNE WHERE KONTR_ID = 2 AND ART_ID = 1"));

                // Importing the same file with btImportPA adds two rows with no contractor for the
                // same start date.
                Kliknij(okno, "btImportPA", "lbCenySpecjalne", "Koniec importu");
                Assert.Equal(2, Convert.ToInt32(Wartosc("SELECT COUNT(*) FROM CENY_SPECJALNE WHERE KONTR_ID IS NULL AND DATA_OD = '2026-01-01'")));

                Kliknij(okno, "btUsunCenySpecjalne", "lbCenySpecjalne", "Usunięto ceny specjalne");
                // Only rows with a contractor are checked as deleted; the two without one are not
                // asserted.
                Assert.Equal(0, Convert.ToInt32(Wartosc("SELECT COUNT(*) FROM CENY_SPECJALNE WHERE KONTR_ID IS NOT NULL")));
            }
        }

        [Fact]
        public void LokalizacjeZakladaneWMagazynieIEksportowane()
        {
            using (FmImportEksport okno = Okno())
            {
                Pole<ComboBox>(okno, "cbMagazynLok").SelectedValue = 2;
                Plik(okno, "edLokPlik", "Prefiks;Indeks;Lokalizacja", "BOS;0986;A-01", "BOS;0987;A-01", "BOS;XXX;B-02");
                List<string> log = Kliknij(okno, "btLokImport", "lbLokalizacje", "Koniec importu");
                Assert.Contains("Nie znaleziono artykułu BOS XXX", log);
                // B-02 is created in warehouse 2 even though its article is missing; entries are
                // pipe-separated with the name first, and A-01 appears once although two articles
                // use it.
                Assert.Equal(new[] { "A-01", "B-02" }, new ZWMagazyn().ZaladujSlownikLokalizacje(2).Select(s => s.Split('|')[0]).OrderBy(s => s));

                // Oba przyciski "Eksportuj" zakładki zapisują lokalizacje magazynu wybranego na niej.
                foreach (string przycisk in new[] { "btnEksportLokalizacji", "btLokEksport" })
                {
                    string plik = Path.Combine(Katalog, przycisk + ".csv");
                    File.Delete(plik);
                    // The handler types the path into the first empty combo of the save dialog and
                    // presses Save.
                    using (Timer zapisz = PoOtwarciu("Save As", d =>
                    {
                        d.Controls.OfType<ComboBox>().First(c => c.Text == "").Text = plik;
                        d.Controls.OfType<Button>().Single(b => b.Text == "Save").PerformClick();
                    }))
                        Klik(okno, przycisk);
                    // The file starts with a sep=, line and uses commas, and only the two assigned
                    // articles are written.
                    Assert.Equal(new[] { "sep=,", "BOS,0986,A-01", "BOS,0987,A-01" }, File.ReadAllLines(plik));
                }
            }
        }

        [Theory]
        [InlineData("tbSciezkaImportZamienniki", "btImportZamienniki", "btPrzerwijZamienniki", "lbZamienniki")]
        [InlineData("tbSciezkaImportCenySpec", "btImportPA", "btPrzerwijCenySpec", "lbCenySpecjalne")]
        [InlineData("edLokPlik", "btLokImport", "btPrzerwijLok", "lbLokalizacje")]
        [InlineData("tbSciezkaImportDostawcyAlternatywni", "btImportDostawcyAlternatywni", "btDostawcyAlternatywniPrzerwij", "lbDostawcyAlternatywni")]
        [InlineData("tbSciezkaImportDodatkoweNumery", "btImportDodatkoweNumery", "btPrzerwijDodatkoweNumery", "lbDodatkoweNumery")]
        public void PrzerwijZatrzymujeImportPrzedZapisem(string sciezka, string import, string przerwij, string lista)
        {
            using (FmImportEksport okno = Okno())
            {
                // The same three-column file is used for every import kind.
                Plik(okno, sciezka, "Prefiks;Indeks;Cena", "BOS;0986;1");
                Klik(okno, import);
                Assert.True(Pole<Button>(okno, przerwij).Enabled);
                Pole<Button>(okno, przerwij).PerformClick();
                // No button is passed because the import is already running; only its log is
                // gathered.
                List<string> log = Kliknij(okno, null, lista, "Koniec importu");
                Assert.Contains(log, l => l.StartsWith(" Czekaj, trwa anulowanie importu"));
                // The cancel message appears and Początek importu does not, so the abort took
                // effect before the import body; the abort button is disabled again at the end.
                Assert.DoesNotContain(log, l => l.StartsWith("Początek importu"));
                Assert.False(Pole<Button>(okno, przerwij).Enabled);
            }
        }
    }
}
