/*
 * Checks the accounting exports and the Xpertis settlement import against seven documents that the
 * static constructor inserts once for the class. OknoSystemu empties the output folder and opens
 * the form on the accounting tab with the chosen system and the Od–Do range, so each test sees
 * only the files its own export wrote. Assertions compare document numbers, their order, and which
 * document kinds each format and option includes. The settlement test also covers the lock row
 * that blocks a second import.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using SelroTro.ImportEksport;
using SelroTro.Ogolne;
using SelroTro.Ogolne.Integracje.Accounting.Xpertis;
using Xunit;

namespace ImportEksport.Tests
{
    public class KsiegoweTests : Baza
    {
        /// <summary>
        /// The range spans 1–2 March 2025, so the 28 February invoice K/FS/2 never appears in any
        /// export.
        /// </summary>
        private static readonly DateTime Od = new DateTime(2025, 3, 1), Do = new DateTime(2025, 3, 2);

        static KsiegoweTests()
        {
            // Contractor 1 owns K/FS/1 and K/KP/1, and contractor 3 owns the receipt and the
            // purchase invoice; KW and RW have no contractor.
            Wartosc(@"INSERT INTO DOKUMENTY (RODZAJ, NUMER, DATA, KONTR_ID, NETTO, VAT, BRUTTO, ZAPLACONO, NR_SPOSOBU_PLATNOSCI) VALUES
                ('FS', 'K/FS/1', '2025-03-01', 1, 100, 23, 123, 123, 2), ('PA', 'K/PA/1', '2025-03-02', 3, 10, 2.3, 12.3, 12.3, 1),
                ('FZ', 'K/FZ/1', '2025-03-02', 3, 200, 46, 246, 0, 2), ('KP', 'K/KP/1', '2025-03-01', 1, 50, 0, 50, 50, 1),
                ('KW', 'K/KW/1', '2025-03-02', NULL, 20, 0, 20, 20, 1), ('RW', 'K/RW/1', '2025-03-01', NULL, 5, 0, 5, 0, NULL),
                ('FS', 'K/FS/2', '2025-02-28', 2, 1, 0.23, 1.23, 0, 2)");
        }

        private static string Plik(string nazwa)
        {
            return Path.Combine(Katalog, nazwa);
        }

        private static FmImportEksport OknoSystemu(ExportTypes system)
        {
            // Every file in the folder is deleted, which lets tests assert the exact set of files
            // an export produced.
            foreach (string plik in Directory.GetFiles(Katalog))
                File.Delete(plik);
            FmImportEksport okno = Okno();
            Pole<TabControl>(okno, "tcImportExport").SelectedTab = Pole<TabPage>(okno, "pageFiks");
            Pole<ComboBox>(okno, "cbSystem").SelectedValue = system;
            Pole<DateTimePicker>(okno, "dataOdDTP").Value = Od;
            Pole<DateTimePicker>(okno, "dataDoDTP").Value = Do;
            return okno;
        }

        private static IEnumerable<string> Numery(string plik)
        {
            // The number is the second field whether the line is tab- or semicolon-separated.
            return File.ReadAllLines(Plik(plik)).Select(l => l.Split('\t', ';')[1]);
        }

        [Fact]
        public void EksportXpertisDzienPoDniuWedlugGrup()
        {
            FmProgress postep = new FmProgress("Eksport", 2, 1);
            // With these arguments the output holds FS, KP, KW and PA but not FZ or RW, and the 1
            // March documents K/FS/1 and K/KP/1 come before the 2 March ones.
            new CLEksportXpertis(postep).Eksportuj(Od, Do, false, true, true, XpertisExportVersion.v3);
            string[] linie = File.ReadAllLines(Plik("XpertisFIKS_v3_dokumenty.csv"));
            Assert.Equal("WERSJA;v3", linie[0]);
            Assert.Equal(new[] { "K/FS/1", "K/KP/1", "K/KW/1", "K/PA/1" }, linie.Skip(1).Select(l => l.Split(';')[1]));
            // Amounts are written with a dot and two decimals, and contractor 1 appears by its
            // short name AUTOPART.
            Assert.Equal("FS;K/FS/1;2025-03-01;AUTOPART;5260000001;100.00;23.00;123.00;123.00", linie[1]);
        }

        [Fact]
        public void EksportXpertisFiksV1ZOkna()
        {
            // The handler closes the Informacja dialog shown after the export.
            using (FmImportEksport okno = OknoSystemu(ExportTypes.XpertiFIKS))
            using (PoOtwarciu("Informacja", d => d.Close()))
                Klik(okno, "buttonAccountingExport");
            string[] linie = File.ReadAllLines(Plik("XpertisFIKS_v1_dokumenty.csv"));
            Assert.Equal("WERSJA;v1", linie[0]);
            // Version v1 from the form also includes the purchase invoice K/FZ/1, and the rows are
            // sorted before comparing.
            Assert.Equal(new[] { "K/FS/1", "K/FZ/1", "K/KP/1", "K/KW/1", "K/PA/1" }, linie.Skip(1).Select(l => l.Split(';')[1]).OrderBy(n => n));
        }

        [Fact]
        public void ImportRozrachunkowXpertisZBlokada()
        {
            // The file has one valid line with a decimal comma, one unknown document and one
            // malformed line.
            File.WriteAllLines(Plik("XpertisFIKS_rozrachunki.csv"), new[] { "K/FZ/1;246,00", "K/XX/9;1", "zla linia" });
            List<string> bledy = new CLEksportXpertis().Importuj(true, "Kowalski Jan");
            // Errors carry the 1-based line number, and the valid line still sets ZAPLACONO of
            // K/FZ/1 from 0 to 246.
            Assert.Equal(new[] { "Linia 2: nie znaleziono dokumentu K/XX/9", "Linia 3: niepoprawny format 'zla linia'" }, bledy);
            Assert.Equal(246m, Wartosc("SELECT ZAPLACONO FROM DOKUMENTY WHERE NUMER = 'K/FZ/1'"));
            // No lock row is left behind after a finished import.
            Assert.Null(Wartosc("SELECT NAZWA FROM BLOKADY"));

            Wartosc("INSERT INTO BLOKADY (NAZWA, KOMPUTER, UZYTKOWNIK) VALUES ('XPERTIS_IMPORT', 'PC-7', 'Nowak Anna')");
            try
            {
                // A lock held by another computer returns one line built from its name, computer
                // and user.
                Assert.Equal(new[] { "BLOKADA|PC-7|Nowak Anna" }, new CLEksportXpertis().Importuj(true, "Kowalski Jan"));
            }
            finally
            {
                // The lock is removed in finally so that later imports in this class are not
                // blocked.
                Wartosc("DELETE FROM BLOKADY");
            }
        }

        [Fact]
        public void EksportRaksCdnIENova()
        {
            using (FmImportEksport okno = OknoSystemu(ExportTypes.RAKSSQL_v2))
                Klik(okno, "buttonAccountingExport");
            // RAKS orders by date, then by number: FS, KP and RW of 1 March come before FZ, KW and
            // PA of 2 March.
            Assert.Equal(new[] { "K/FS/1", "K/KP/1", "K/RW/1", "K/FZ/1", "K/KW/1", "K/PA/1" }, Numery("RAKSSQL_v2_dokumenty.txt"));
            // The first line is tab-separated and ends with the paid amount and the name of
            // payment method 2.
            Assert.EndsWith("\t123.00\tPrzelew", File.ReadAllLines(Plik("RAKSSQL_v2_dokumenty.txt"))[0]);

            using (FmImportEksport okno = OknoSystemu(ExportTypes.CDNKlasyka_v2))
                Klik(okno, "buttonAccountingExport");
            // Contractors 1 and 3 are listed; contractor 2, used only by the out-of-range K/FS/2,
            // is not.
            Assert.Equal(new[] { "AUTOPART", "MOTOHANDEL" }, File.ReadAllLines(Plik("CDNKlasyka_v2_kontrahenci.txt")).Select(l => l.Split(';')[0]));
            // The CDN VAT register holds only FS, FZ and PA, not cash or warehouse documents.
            Assert.Equal(new[] { "K/FS/1", "K/FZ/1", "K/PA/1" }, Numery("CDNKlasyka_v2_rejestrVAT.txt"));

            using (FmImportEksport okno = OknoSystemu(ExportTypes.eNova))
                Klik(okno, "buttonAccountingExport");
            // eNova writes nothing besides its VAT register.
            Assert.Equal(new[] { "eNova_rejestrVAT.txt" }, Directory.GetFiles(Katalog).Select(Path.GetFileName));
        }

        [Fact]
        public void InneProgramyKsiegoweFlagiIPliki()
        {
            using (FmImportEksport okno = OknoSystemu(ExportTypes.InneProgramyKsiegowe_v4))
            {
                Assert.True(Pole<GroupBox>(okno, "gbOptimaOpcje").Enabled);
                // For v4 the Optima options are enabled and the FIKS document group is disabled.
                Assert.False(Pole<GroupBox>(okno, "gbDokumentyFiks").Enabled);
                foreach (string flaga in new[] { "cbOptimaKontrahenci", "cbOptimaRejestrVatSprzedaz", "cbOptimaRaportyKb", "cbOptimaDokumentyInneRozchod" })
                    Pole<CheckBox>(okno, flaga).Checked = true;
                Pole<CheckBox>(okno, "cbOptimaPlatnosci").Checked = true;
                Pole<CheckBox>(okno, "chbParagony").Checked = false;
                Pole<TextBox>(okno, "edBazaZrdId").Text = "ZRD";
                Pole<TextBox>(okno, "edBazaDokId").Text = "DOK";
                Klik(okno, "buttonAccountingExport");
            }
            XDocument rejestr = XDocument.Load(Plik("InneProgramyKsiegowe_v4_rejestrVAT.xml"));
            Assert.Equal("ZRD", rejestr.Root.Attribute("BAZA_ZRD_ID").Value);
            // With chbParagony cleared, the register keeps FS and FZ but drops the receipt K/PA/1.
            Assert.Equal(new[] { "K/FS/1", "K/FZ/1" }, rejestr.Descendants("NUMER").Select(n => n.Value));
            Assert.Equal(new[] { "K/FS/1", "K/PA/1" }, XDocument.Load(Plik("InneProgramyKsiegowe_v4_platnosci.xml")).Descendants("NUMER").Select(n => n.Value));
            // Two RAPORT_KB elements are expected; the range has one KP and one KW, on different
            // days.
            Assert.Equal(2, XDocument.Load(Plik("InneProgramyKsiegowe_v4_raportyKb.xml")).Descendants("RAPORT_KB").Count());
            Assert.Equal(new[] { "K/RW/1" }, XDocument.Load(Plik("InneProgramyKsiegowe_v4_dokumentyinnerrozchod.xml")).Descendants("NUMER").Select(n => n.Value));
            Assert.Equal(new[] { "AUTOPART", "MOTOHANDEL" }, XDocument.Load(Plik("InneProgramyKsiegowe_v4_kontrahenci.xml")).Descendants("SKROT").Select(n => n.Value));

            using (FmImportEksport okno = OknoSystemu(ExportTypes.InneProgramyKsiegowe_v3))
            {
                Pole<CheckBox>(okno, "cbOptimaRejestrVatSprzedaz").Checked = true;
                Pole<CheckBox>(okno, "cbOptimaJedenPlik").Checked = true;
                Klik(okno, "buttonAccountingExport");
            }
            XElement paragon = XDocument.Load(Plik("InneProgramyKsiegowe_v3_export.xml")).Descendants("DOKUMENT").Single(d => d.Element("RODZAJ").Value == "PA");
            // In the single-file v3 output the receipt has an empty SKROT, although it belongs to
            // contractor 3.
            Assert.Equal("", paragon.Element("SKROT").Value);

            using (FmImportEksport okno = OknoSystemu(ExportTypes.InneProgramyKsiegowe_v1))
            {
                // In v1 the receipt-without-contractor option is disabled, and the receipt keeps
                // MOTOHANDEL below.
                Assert.False(Pole<CheckBox>(okno, "chbParagonBezKontr").Enabled);
                Pole<CheckBox>(okno, "cbOptimaRejestrVatSprzedaz").Checked = true;
                Klik(okno, "buttonAccountingExport");
            }
            Assert.Equal("MOTOHANDEL", XDocument.Load(Plik("InneProgramyKsiegowe_v1_rejestrVAT.xml")).Descendants("DOKUMENT").Single(d => d.Element("RODZAJ").Value == "PA").Element("SKROT").Value);

            using (FmImportEksport okno = OknoSystemu(ExportTypes.InneProgramyKsiegowe_v2))
            {
                Pole<CheckBox>(okno, "cbOptimaKontrahenci").Checked = true;
                Klik(okno, "buttonAccountingExport");
            }
            // With only the contractor flag set, v2 writes just the contractors file.
            Assert.Equal(new[] { "InneProgramyKsiegowe_v2_kontrahenci.xml" }, Directory.GetFiles(Katalog).Select(Path.GetFileName));
        }
    }
}
