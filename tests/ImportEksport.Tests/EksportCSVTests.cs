/*
 * Drives the CSV export on the contractor and article tabs. Wybierz selects columns in an
 * available-columns list and clicks the add button. Conditions are added either through the
 * condition dialog or straight into the condition list. Eksport then clicks the export button and
 * reads back the single semicolon-separated file it wrote. Each export test first checks that
 * exporting with no columns gives a message, and the last test calls the private StworzLinieCSV
 * through reflection to check how dictionary numbers become names and how unknown numbers are
 * reported.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SelroTro.ImportEksport;
using Xunit;

namespace ImportEksport.Tests
{
    public class EksportCSVTests : Baza
    {
        /// <summary>
        /// Selection is set to exactly the named columns, so any item not listed is deselected;
        /// with a null button only the selection changes, which is how a column is picked before a
        /// condition is added.
        /// </summary>
        private static void Wybierz(FmImportEksport okno, string dostepne, string przycisk, params string[] kolumny)
        {
            ListView lv = Pole<ListView>(okno, dostepne);
            foreach (ListViewItem lvi in lv.Items)
                lvi.Selected = kolumny.Contains(lvi.Text);
            if (przycisk != null)
                Pole<Button>(okno, przycisk).PerformClick();
        }

        /// <summary>
        /// Eksport bez wybranych kolumn kończy się komunikatem, a nie wyjątkiem.
        /// </summary>
        private static void EksportBezKolumn(FmImportEksport okno, string przycisk)
        {
            bool komunikat = false;
            // The handler records that a dialog opened and closes it, so the export click ends
            // with a message rather than a modal window left open.
            using (PoOtwarciu("", d => { komunikat = true; d.Close(); }))
                Klik(okno, przycisk);
            Assert.True(komunikat);
        }

        private static string[] Eksport(FmImportEksport okno, string przycisk, string plik)
        {
            // Older files with the same prefix are removed first, so Single below fails both when
            // the click wrote nothing and when more than one file matches.
            foreach (string stary in Directory.GetFiles(Katalog, plik + "_*.csv"))
                File.Delete(stary);
            Klik(okno, przycisk);
            return File.ReadAllLines(Directory.GetFiles(Katalog, plik + "_*.csv").Single());
        }

        [Fact]
        public void EksportKontrahentowZWarunkiem()
        {
            using (FmImportEksport okno = Okno())
            {
                Pole<TabControl>(okno, "tcImportExport").SelectedTab = Pole<TabPage>(okno, "pageKontrahent");
                EksportBezKolumn(okno, "btEksportKontr");
                Wybierz(okno, "lvColDostKontr", "btDodaj", "SKROT", "NAZWA", "NR_WALUTY");
                // Only SKROT stays selected before the condition button is pressed; the dialog
                // below fills just the operator and the value.
                Wybierz(okno, "lvColDostKontr", null, "SKROT");
                using (PoOtwarciu("Warunek", warunek =>
                {
                    warunek.Controls.OfType<ComboBox>().Single().Text = "LIKE";
                    warunek.Controls.OfType<TextBox>().Single().Text = "a%";
                    // Setting DialogResult on a modal form closes it with that result, which
                    // accepts the condition.
                    warunek.DialogResult = DialogResult.OK;
                }))
                    Pole<Button>(okno, "btDodajWarKontr").PerformClick();
                string[] plik = Eksport(okno, "btEksportKontr", "kontrahent");
                // Contractor headers keep the raw column names, unlike the article export below.
                Assert.Equal("SKROT;NAZWA;NR_WALUTY", plik[0]);
                // Data rows are sorted before comparing because their order is not checked, and
                // the currency number comes out as its code PLN.
                Assert.Equal(new[] { "AUTOPART;Autopart Sp. z o.o.;PLN", "AUTOPART2;Autopart Sp. z o.o. oddział Kraków;PLN" }, plik.Skip(1).OrderBy(l => l));
            }
        }

        [Fact]
        public void EksportArtykulowZMagazynamiIWarunkami()
        {
            using (FmImportEksport okno = Okno())
            {
                Pole<TabControl>(okno, "tcImportExport").SelectedTab = Pole<TabPage>(okno, "pageArtykul");
                EksportBezKolumn(okno, "btExportArt");
                Wybierz(okno, "lvColDostArt", "btDodajArt", "INDEKS", "NAZWA", "NR_STAWKI_VAT");
                Wybierz(okno, "lvColDostMag", "btDodajMag", "STAN");
                ListView warunki = Pole<ListView>(okno, "lvWarunkiArtykul");
                // Each row is column, operator and value: IN takes a comma-separated list and IS
                // NULL an empty value.
                warunki.Items.Add(new ListViewItem(new[] { "INDEKS", "IN", "0986,0987" }));
                warunki.Items.Add(new ListViewItem(new[] { "ID_ZASTEPNIKA", "IS NULL", "" }));
                warunki.Items.Add(new ListViewItem(new[] { "NR_MAGAZYNU", "=", "1" }));
                string[] plik = Eksport(okno, "btExportArt", "Artykul");
                // Article columns get captions such as Stawka VAT, while the warehouse column STAN
                // keeps its name; stock is written with a dot and three decimals.
                Assert.Equal("Indeks;Nazwa;Stawka VAT;STAN", plik[0]);
                Assert.Equal(new[] { "0986;Filtr oleju;23%;10.000", "0987;Filtr powietrza;23%;5.000" }, plik.Skip(1).OrderBy(l => l));

                // Wiersze o tym samym numerze magazynu nie są scalane: oba magazyny BOS/0986.
                warunki.Items.Clear();
                warunki.Items.Add(new ListViewItem(new[] { "PREFIKS", "=", "BOS" }));
                // Only NR_MAGAZYNU is selected before adding, so it becomes the fifth column and
                // is written as the warehouse name.
                Wybierz(okno, "lvColDostMag", "btDodajMag", "NR_MAGAZYNU");
                plik = Eksport(okno, "btExportArt", "Artykul");
                Assert.Contains("0986;Filtr oleju;23%;10.000;Magazyn główny", plik);
                Assert.Contains("0986;Filtr oleju;23%;3.000;Magazyn sklepowy", plik);
                Assert.Contains("0987;Filtr powietrza;23%;5.000;Magazyn główny", plik);
            }
        }

        [Fact]
        public void LiniaCSVPokazujeNazwySlownikow()
        {
            DataTable dt = new DataTable();
            foreach (string kolumna in new[] { "NR_SPOSOBU_PLATNOSCI", "NR_WALUTY_ZBYTU", "NR_STAWKI_VAT", "NR_GRUPY_RABATOWEJ", "NR_JEDNOSTKI_MIARY", "ID_ZASTEPNIKA", "NR_MAGAZYNU", "NAZWA" })
                dt.Columns.Add(kolumna);
            // NAZWA holds a semicolon, which must come out as a space so that it cannot split the
            // field.
            dt.Rows.Add("2", "2", "3", "2", "2", "1", "2", "a;b");
            // Numbers with no dictionary entry each give their own error text, and the empty NAZWA
            // leaves nothing after the last separator.
            dt.Rows.Add("9", "9", "9", "9", "9", "999", "9", "");
            using (FmImportEksport okno = Okno())
            {
                MethodInfo linia = typeof(FmImportEksport).GetMethod("StworzLinieCSV", BindingFlags.NonPublic | BindingFlags.Instance);
                // ID_ZASTEPNIKA 1 is written as the prefix and index of that article, and
                // NR_MAGAZYNU 2 as the warehouse name.
                Assert.Equal("Przelew;EUR;ZW;Hurt;kpl;BOS 0986;Magazyn sklepowy;a b", linia.Invoke(okno, new object[] { dt.Rows[0] }));
                Assert.Equal("błędny numer sposobu płatności;błędny numer waluty;błędny numer stawki vat;błędny numer grupy rabatowej;błędny numer jednostki miary;błędne id zastępnika;błędny numer magazynu;",
                    linia.Invoke(okno, new object[] { dt.Rows[1] }));
            }
        }
    }
}
