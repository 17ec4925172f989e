/*
 * Covers imports tied to PBR: alternative supplier numbers, additional numbers whose kind is
 * picked in a dialog opened by the import thread, BaseLinker articles including a database error,
 * and article attributes on their own user control. Each test writes a CSV with Plik, starts the
 * import, and checks the log lines and the rows read back with Wartosc.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using PBR.Articles.AttributesAndCategories.GUI.Controls;
using SelroTro.ImportEksport;
using Xunit;

namespace ImportEksport.Tests
{
    public class PBRTests : Baza
    {
        [Fact]
        public void DostawcyAlternatywniZUsuwaniemKrzyzykiem()
        {
            // AUTOPART2 is made an alternative supplier, and article 2 gets an old number from
            // each of the first two contractors.
            Wartosc("UPDATE KONTRAHENT SET DOSTAWCA_ALTERNATYWNY = 'T' WHERE SKROT = 'AUTOPART2'");
            Wartosc("INSERT INTO NUMERY_DOSTAWCOW (ART_ID, KONTR_ID, NUMER) VALUES (2, 1, 'STARY'), (2, 2, 'STARY2')");
            using (FmImportEksport okno = Okno())
            {
                // Article 1 gets AP-1 and AP-2 from one supplier, and # for article 2 clears the
                // numbers of AUTOPART and AUTOPART2; MOTOHANDEL is not an alternative supplier,
                // and XXX is missing.
                Plik(okno, "tbSciezkaImportDostawcyAlternatywni", "Prefiks;Indeks;Skrót dostawcy;Numer dostawcy",
                    "BOS;0986;AUTOPART;AP-1", "BOS;0986;AUTOPART;AP-2", "BOS;0987;AUTOPART;#", "BOS;0987;AUTOPART2;#", "BOS;0986;MOTOHANDEL;M-1", "BOS;XXX;AUTOPART;X");
                List<string> log = Kliknij(okno, "btImportDostawcyAlternatywni", "lbDostawcyAlternatywni", "Koniec importu");
                Assert.Contains("Podany dostawca o danych: MOTOHANDEL  nie jest dostawcą alternatywnym.", log);
                Assert.Contains("Podany artykuł o danych Prefiks: BOS  Indeks: XXX  nie istnieje.", log);
                // Both numbers for article 1 are kept rather than the second replacing the first.
                Assert.Equal("AP-1,AP-2", Wartosc("SELECT GROUP_CONCAT(NUMER ORDER BY NUMER) FROM NUMERY_DOSTAWCOW WHERE ART_ID = 1"));
                // No number is left for article 2 after the two # lines.
                Assert.Null(Wartosc("SELECT NUMER FROM NUMERY_DOSTAWCOW WHERE ART_ID = 2"));
            }
        }

        [Fact]
        public void DodatkoweNumeryWybranegoRodzaju()
        {
            using (FmImportEksport okno = Okno())
            {
                Plik(okno, "tbSciezkaImportDodatkoweNumery", "Prefiks;Indeks;Numer", "BOS;0986;EAN-1", "BOS;0987;EAN-2", "BOS;XXX;EAN-3");
                Klik(okno, "btImportDodatkoweNumery");
                FmDodatkoweNumeryRodzaj rodzaj = null;
                // The 30-second limit stops the wait if the dialog never opens, and
                // Application.DoEvents processes pending messages on this thread meanwhile.
                DateTime limit = DateTime.Now.AddSeconds(30);
                // Okno otwiera wątek importu: lista okien jest czytana po indeksie, bo wyliczanie jej w trakcie dodawania rzuca wyjątek.
                while ((rodzaj = Enumerable.Range(0, Application.OpenForms.Count).Select(i => Application.OpenForms[i]).OfType<FmDodatkoweNumeryRodzaj>().FirstOrDefault()) == null && DateTime.Now < limit)
                    Application.DoEvents();
                // Control.Invoke runs the change on the thread that created the dialog; kind 2 is
                // chosen and the dialog is accepted.
                rodzaj.Invoke((Action)(() =>
                {
                    rodzaj.Controls.OfType<ComboBox>().Single().SelectedValue = 2;
                    rodzaj.DialogResult = DialogResult.OK;
                }));
                List<string> log = Kliknij(okno, null, "lbDodatkoweNumery", "Koniec importu");
                Assert.Contains("Podany artykuł o danych Prefiks: BOS  Indeks: XXX  nie istnieje.", log);
                // Two of the three rows succeed because XXX is missing.
                Assert.Contains("Pomyślnie przetworzono: 2 z 3 rekordów znajdujących się w pliku.", log);
                Assert.Equal(2, Convert.ToInt32(Wartosc("SELECT COUNT(*) FROM DODATKOWE_NUMERY WHERE RODZAJ_ID = 2 AND NUMER LIKE 'EAN-%'")));
            }
        }

        [Fact]
        public void ArtykulyBaseLinker()
        {
            using (FmImportEksport okno = Okno())
            {
                Plik(okno, "txtFile", "Prefiks;Indeks", "BOS;0986", "BOS;XXX");
                // The first run stores BOS-0986, so the second run reports it as already present
                // and adds only BOS-0987.
                Kliknij(okno, "btnImport", "lbResults", "Koniec importu");
                Plik(okno, "txtFile", "Prefiks;Indeks", "BOS;0986", "BOS;0987");
                List<string> log = Kliknij(okno, "btnImport", "lbResults", "Koniec importu");
                Assert.Contains("BOS-0986 -> Artykuł znajduje się już w bazie.", log);
                Assert.Contains("BOS-0987 -> OK.", log);
                // The stored name comes from the article, here article 2.
                Assert.Equal("Filtr powietrza", Wartosc("SELECT NAZWA FROM BASELINKER_ARTYKULY WHERE ART_ID = 2"));

                // Błąd bazy w trakcie importu jest pokazany, a nie ukryty za zwykłym końcem.
                Wartosc("RENAME TABLE BASELINKER_ARTYKULY TO BASELINKER_ARTYKULY_X");
                // Renaming the table makes the import fail, and finally restores it even if
                // Kliknij throws.
                try
                {
                    log = Kliknij(okno, "btnImport", "lbResults", "Koniec importu");
                }
                finally
                {
                    Wartosc("RENAME TABLE BASELINKER_ARTYKULY_X TO BASELINKER_ARTYKULY");
                }
                Assert.Contains(log, l => l.StartsWith("Wystąpił błąd podczas importu artykułów: "));
            }
        }

        [Fact]
        public void AtrybutyIKategorieArtykulow()
        {
            using (FmImportEksport okno = Okno())
            {
                UcImportAttributes uc = Pole<UcImportAttributes>(okno, "ucImportAttributes");
                // The user control sits on a tab page, which is selected through its parent.
                Pole<TabControl>(okno, "tcImportExport").SelectedTab = (TabPage)uc.Parent;
                Plik(uc, "tbPath", "Prefiks;Indeks;Kategoria;Atrybut;Wartość", "BOS;0986;Filtry;Średnica;76 mm", "BOS;0987;Filtry;Średnica;80 mm", "BOS;XXX;Filtry;Wysokość;1");
                Pole<Button>(uc, "btImport").PerformClick();
                List<string> log = Pole<ListBox>(uc, "lbLog").Items.Cast<string>().ToList();
                Assert.Contains("BOS-XXX -> Nie można znaleźć artykułu w bazie.", log);
                Assert.Equal("76 mm", Wartosc("SELECT aa.WARTOSC FROM ARTYKUL_ATRYBUTY aa JOIN ATRYBUTY a ON a.ATRYBUT_ID = aa.ATRYBUT_ID JOIN KATEGORIE k ON k.KATEGORIA_ID = a.KATEGORIA_ID WHERE aa.ART_ID = 1 AND a.NAZWA = 'Średnica' AND k.NAZWA = 'Filtry'"));
                // A row with a missing article does not create its attribute.
                Assert.Null(Wartosc("SELECT ATRYBUT_ID FROM ATRYBUTY WHERE NAZWA = 'Wysokość'"));

                // Bez kolumny Prefiks pola są brane według kolumn pliku, z pustym prefiksem.
                Plik(uc, "tbPath", "Indeks;Kategoria;Atrybut;Wartość", "USL01;Usługi;Czas;1 h");
                Pole<Button>(uc, "btImport").PerformClick();
                // The article without a prefix is found by its index with an empty PREFIKS.
                Assert.Equal("1 h", Wartosc("SELECT aa.WARTOSC FROM ARTYKUL_ATRYBUTY aa JOIN ARTYKUL ar ON ar.ART_ID = aa.ART_ID WHERE ar.PREFIKS = '' AND ar.INDEKS = 'USL01'"));
            }
        }
    }
}
