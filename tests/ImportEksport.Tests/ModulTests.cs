/*
 * Checks how the form adapts to the user and stored settings. It covers which tabs and
 * article-import options a form opened with "magazyn" gets, and that the chosen accounting system
 * is saved on close and restored only for the same user. It also checks that the warehouse lists
 * reload when ParametrModulu is set to "f".
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using SelroTro.ImportEksport;
using SelroTro.ObiektyDanych;
using Xunit;

namespace ImportEksport.Tests
{
    public class ModulTests : Baza
    {
        [Fact]
        public void ZakladkiWedlugPrawUzytkownika()
        {
            using (FmImportEksport okno = Okno())
                Assert.Equal(15, Pole<TabControl>(okno, "tcImportExport").TabPages.Count);

            using (FmImportEksport okno = Okno("magazyn"))
            {
                List<string> zakladki = Pole<TabControl>(okno, "tcImportExport").TabPages.Cast<TabPage>().Select(t => t.Text).ToList();
                // That user loses two tabs, the accounting and PBR2.0 ones, and article import is
                // limited to update mode without overwriting.
                Assert.Equal(13, zakladki.Count);
                Assert.DoesNotContain("Program księgowy", zakladki);
                Assert.DoesNotContain("Eksport PBR2.0", zakladki);
                Assert.True(Pole<RadioButton>(okno, "rbArtAkt").Checked);
                Assert.False(Pole<RadioButton>(okno, "rbArtPelny").Enabled);
                Assert.False(Pole<CheckBox>(okno, "cbNadpisacIstniejaceArtykuly").Enabled);
            }
        }

        [Fact]
        public void SystemEksportuZapamietanyDlaUzytkownika()
        {
            using (FmImportEksport okno = Okno())
            {
                Pole<ComboBox>(okno, "cbSystem").SelectedValue = ExportTypes.RAKSSQL_v2;
                // The form is closed before disposal; the choice is then stored as the enum's
                // number under EksportSystem.
                okno.Close();
            }
            Assert.Equal(((int)ExportTypes.RAKSSQL_v2).ToString(), CLConfig.OdczytajWartosc("EksportSystem"));
            using (FmImportEksport okno = Okno())
                Assert.Equal(ExportTypes.RAKSSQL_v2, Pole<ComboBox>(okno, "cbSystem").SelectedValue);
            // Another user still gets the default XpertiFIKS.
            using (FmImportEksport okno = Okno("magazyn"))
                Assert.Equal(ExportTypes.XpertiFIKS, Pole<ComboBox>(okno, "cbSystem").SelectedValue);
        }

        [Fact]
        public void ListyMagazynowAktywnychFiliiIOdswiezenieParametremF()
        {
            using (FmImportEksport okno = Okno())
            {
                foreach (string combo in new[] { "cbMagazyn", "cbMagazynLok" })
                {
                    ComboBox cb = Pole<ComboBox>(okno, combo);
                    Assert.Equal(new[] { "Magazyn główny", "Magazyn sklepowy" }, cb.Items.Cast<KeyValuePair<int, string>>().Select(p => p.Value));
                }
                // Warehouse 3 is activated for this test only; finally makes it inactive again so
                // other tests still see two warehouses.
                Wartosc("UPDATE MAGAZYNY SET AKTYWNY = 'T' WHERE NR_MAGAZYNU = 3");
                try
                {
                    // Any other parameter leaves the list at two entries; only "f" reloads it and
                    // shows the third.
                    okno.ParametrModulu = "x";
                    Assert.Equal(2, Pole<ComboBox>(okno, "cbMagazyn").Items.Count);
                    okno.ParametrModulu = "f";
                    Assert.Equal(3, Pole<ComboBox>(okno, "cbMagazyn").Items.Count);
                }
                finally
                {
                    Wartosc("UPDATE MAGAZYNY SET AKTYWNY = 'N' WHERE NR_MAGAZYNU = 3");
                }
            }
        }
    }
}
