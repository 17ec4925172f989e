/*
 * Exercises the PBR2 export tab, which writes JSON files. Eksportuj selects the tab and the export
 * kind, lets the test adjust the controls that kind shows, deletes the old output, sets the target
 * folder, clicks export and parses the new file. The log must report the finished write with
 * folder and file joined by a forward slash. The filter test calls ReturnArticlesToExportPBR2
 * directly against four inserted articles, and the category test inserts its rows before opening
 * the form.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using SelroTro.ImportEksport;
using SelroTro.Komponenty.TreeList;
using SelroTro.Zwrotnica;
using Xunit;

namespace ImportEksport.Tests
{
    public class EksportPBR2Tests : Baza
    {
        /// <summary>
        /// przygotuj runs after the kind is chosen and before the export, so it sees the prefix or
        /// country list that kind fills.
        /// </summary>
        private static JObject Eksportuj(FmImportEksport okno, Enums.ExportOptions opcja, string plik, Action przygotuj = null)
        {
            Pole<TabControl>(okno, "tcImportExport").SelectedTab = Pole<TabPage>(okno, "pageEksportPBR2");
            Pole<ComboBox>(okno, "cbExportOptionsPBR2").SelectedValue = (int)opcja;
            przygotuj?.Invoke();
            // Deleting the file first, which File.Delete allows when it is missing, ensures the
            // parsed JSON comes from this export.
            File.Delete(Path.Combine(Katalog, plik));
            Pole<RichTextBox>(okno, "rtbExportPBR2Path").Text = Katalog;
            List<string> log = Kliknij(okno, "btExport", "lbExportPBR2", "Godzina zakończenia");
            Assert.Contains("Zakończono zapis danych do pliku " + Katalog + "/" + plik, log);
            return JObject.Parse(File.ReadAllText(Path.Combine(Katalog, plik)));
        }

        [Fact]
        public void EksportArtykulowZaznaczonychPrefiksow()
        {
            using (FmImportEksport okno = Okno())
            {
                JObject json = Eksportuj(okno, Enums.ExportOptions.Articles, "articlesExportPBR2.txt", () =>
                {
                    CheckedListBox prefiksy = Pole<CheckedListBox>(okno, "chLbPrefixes");
                    Assert.Contains("Brak prefiksu", prefiksy.Items.Cast<string>());
                    // Every prefix, including the Brak prefiksu entry, starts checked; the loop
                    // then leaves only BOS checked.
                    Assert.Equal(prefiksy.Items.Count, prefiksy.CheckedItems.Count);
                    for (int i = 0; i < prefiksy.Items.Count; i++)
                        prefiksy.SetItemChecked(i, (string)prefiksy.Items[i] == "BOS");
                });
                Assert.Equal(new[] { "0986", "0987" }, json["Articles"].Select(a => (string)a["Index"]));
                Assert.Equal("5901234123457", (string)json["Articles"][0]["Ean"]);
            }
        }

        [Fact]
        public void FiltryArtykulowPBR2()
        {
            // Each FLT article fails exactly one filter: N is inactive, O is not offered, U has
            // RODZAJ 'U', and W passes all three.
            Wartosc("INSERT INTO ARTYKUL (PREFIKS, INDEKS, NAZWA, AKTYWNY, OFEROWANY, RODZAJ) VALUES ('FLT', 'N', 'a', 'N', 'T', 'T'), ('FLT', 'O', 'b', 'T', 'N', 'T'), ('FLT', 'U', 'c', 'T', 'T', 'U'), ('FLT', 'W', 'd', 'T', 'T', 'T')");
            ZWImportEksport dane = new ZWImportEksport();
            Func<bool, bool, bool, string> indeksy = (aktywne, oferowane, towary) =>
                string.Concat(dane.ReturnArticlesToExportPBR2("FLT", aktywne, oferowane, towary).Rows.Cast<System.Data.DataRow>().Select(r => r["INDEKS"]));
            // With all flags false all four come back, so a false flag turns that filter off; for
            // example, (true, false, false) drops only N and gives OUW.
            Assert.Equal("NOUW", indeksy(false, false, false));
            Assert.Equal("OUW", indeksy(true, false, false));
            Assert.Equal("NUW", indeksy(false, true, false));
            Assert.Equal("NOW", indeksy(false, false, true));
            Assert.Equal("W", indeksy(true, true, true));
        }

        [Fact]
        public void EksportKontrahentowZSymbolamiPanstw()
        {
            using (FmImportEksport okno = Okno())
            {
                JObject json = Eksportuj(okno, Enums.ExportOptions.Contrahents, "contrahentsExportPBR2.txt", () =>
                {
                    ContainerListView kraje = Pole<ContainerListView>(okno, "clvCountriesSymbols");
                    // The rows list country names; the first, Niemcy, gets DE in its embedded
                    // combo, while Polska keeps its default, which the export writes as PL.
                    Assert.Equal(new[] { "Niemcy", "Polska" }, kraje.Items.Select(i => i.SubItems[0].Text));
                    ((ComboBox)kraje.Items[0].SubItems[1].ItemControl).SelectedItem = Country.DE;
                });
                // Single requires exactly one MOTOHANDEL entry, whereas First is used for
                // AUTOPART.
                JToken motohandel = json["Contrahents"].Single(k => (string)k["Abbreviation"] == "MOTOHANDEL");
                Assert.Equal("DE", (string)motohandel["CountrySymbol"]);
                Assert.Equal("PL", (string)json["Contrahents"].First(k => (string)k["Abbreviation"] == "AUTOPART")["CountrySymbol"]);
            }
        }

        [Fact]
        public void EksportKategoriiIAtrybutow()
        {
            Wartosc("INSERT INTO KATEGORIE (NAZWA) VALUES ('Oświetlenie')");
            // INSERT ... SELECT picks up the generated ids, so the attribute hangs under the new
            // category and the value goes to article 1.
            Wartosc("INSERT INTO ATRYBUTY (KATEGORIA_ID, NAZWA) SELECT KATEGORIA_ID, 'Moc' FROM KATEGORIE WHERE NAZWA = 'Oświetlenie'");
            Wartosc("INSERT INTO ARTYKUL_ATRYBUTY (ART_ID, ATRYBUT_ID, WARTOSC) SELECT 1, ATRYBUT_ID, '55 W' FROM ATRYBUTY WHERE NAZWA = 'Moc'");
            using (FmImportEksport okno = Okno())
            {
                JObject kategorie = Eksportuj(okno, Enums.ExportOptions.Categories, "categoriesExportPBR2.txt");
                // After categories are chosen, the first panel of the split container is
                // collapsed.
                Assert.True(Pole<SplitContainer>(okno, "scExportPBR2").Panel1Collapsed);
                Assert.Contains("Oświetlenie", kategorie["Categories"].Select(k => (string)k["Name"]));
                // The same form runs a second export, and Eksportuj selects the tab and the kind
                // again each time.
                JObject atrybuty = Eksportuj(okno, Enums.ExportOptions.Attributes, "attributesExportPBR2.txt");
                JToken moc = atrybuty["Attributes"].Single(a => (string)a["Name"] == "Moc");
                Assert.Equal("Oświetlenie", (string)moc["Category"]);
                Assert.Equal(new[] { "55 W" }, moc["Values"].Select(v => (string)v));
            }
        }
    }
}
