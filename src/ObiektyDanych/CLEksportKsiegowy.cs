/*
 * Reads documents of a date range from DOKUMENTY, joined to contractor and payment-method data
 * through the shared DokumentyKsiegowe helpers, and writes them as text or XML files in the export
 * directory. The text exporters choose document kinds and a column list and pass the rows to
 * ZapiszLinie, which formats every value through Tekst. The Optima classes and the Aktyw class
 * only fill the fields of one EksportXmlKsiegowy and call its Eksportuj. The version label and the
 * switches they pass therefore decide which XML parts appear. File names embed the version, and
 * each run overwrites the previous file of the same name.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using SelroTro.Ogolne;
using SelroTro.Zwrotnica;

namespace SelroTro.ObiektyDanych
{
    /// <summary>
    /// Dokumenty do eksportu księgowego (tabela DOKUMENTY): FS faktura sprzedaży, PA paragon,
    /// FZ faktura zakupu, KP/KW kasa przyjmie/wyda, RW rozchód wewnętrzny.
    /// </summary>
    internal static class DokumentyKsiegowe
    {
        /// <summary>
        /// Both dates are cut to midnight and compared with BETWEEN, so a DATA value that carries a
        /// time after midnight on the last day falls outside the range.
        /// </summary>
        internal static DataTable Wczytaj(DateTime od, DateTime doDnia, params string[] rodzaje)
        {
            // Parameters are a flat name, value, name, value list, and each kind gets its own @r0,
            // @r1 placeholder, so kind codes never enter the SQL text.
            List<object> parametry = new List<object> { "@od", od.Date, "@do", doDnia.Date };
            for (int i = 0; i < rodzaje.Length; i++)
                parametry.AddRange(new object[] { "@r" + i, rodzaje[i] });
            // The IN list is built from the same indices; three kinds give "@r0, @r1, @r2". The
            // LEFT JOINs keep documents without a contractor or payment method, with the joined
            // columns coming back as DBNull.
            return ZWBaza.Tabela(string.Format(@"SELECT d.RODZAJ, d.NUMER, d.DATA, d.NETTO, d.VAT, d.BRUTTO, d.ZAPLACONO, d.KONTR_ID, k.SKROT, k.NAZWA, k.NIP, k.KRAJ, k.MIASTO, k.ULICA, k.KOD_POCZTOWY, s.NAZWA AS SPOSOB_PLATNOSCI
                FROM DOKUMENTY d LEFT JOIN KONTRAHENT k ON k.KONTR_ID = d.KONTR_ID LEFT JOIN SPOSOBY_PLATNOSCI s ON s.NR_SPOSOBU_PLATNOSCI = d.NR_SPOSOBU_PLATNOSCI
                WHERE d.DATA BETWEEN @od AND @do AND d.RODZAJ IN ({0}) ORDER BY d.DATA, d.NUMER", string.Join(", ", rodzaje.Select((r, i) => "@r" + i))), parametry.ToArray());
        }

        /// <summary>
        /// Dates become yyyy-MM-dd and decimals always get two places with a dot, so 1234.5m gives
        /// "1234.50". DBNull becomes an empty string, and any other value uses its own ToString.
        /// </summary>
        internal static string Tekst(object wartosc)
        {
            if (wartosc is DateTime)
                return ((DateTime)wartosc).ToString("yyyy-MM-dd");
            if (wartosc is decimal)
                return ((decimal)wartosc).ToString("0.00", CultureInfo.InvariantCulture);
            return wartosc == DBNull.Value ? "" : wartosc.ToString();
        }

        /// <summary>
        /// Zapisuje linie pól rozdzielonych separatorem do pliku w katalogu eksportu.
        /// </summary>
        internal static void ZapiszLinie(string plik, string separator, IEnumerable<DataRow> wiersze, string[] kolumny)
        {
            // The target file is overwritten rather than appended to and is written as UTF-8, with
            // one line per row and the fields in the order of kolumny.
            using (StreamWriter sw = new StreamWriter(Path.Combine(CLOgolne.SciezkaImportEksport, plik), false, Encoding.UTF8))
            {
                foreach (DataRow dr in wiersze)
                    sw.WriteLine(string.Join(separator, kolumny.Select(k => Tekst(dr[k]))));
            }
        }

        /// <summary>
        /// This column order is the field order of every document line and XML document record
        /// built from it.
        /// </summary>
        internal static readonly string[] KolumnyDokumentu = { "RODZAJ", "NUMER", "DATA", "SKROT", "NIP", "NETTO", "VAT", "BRUTTO" };

        internal static readonly string[] KolumnyKontrahenta = { "SKROT", "NAZWA", "NIP", "KRAJ", "MIASTO", "ULICA", "KOD_POCZTOWY" };

        /// <summary>
        /// Kontrahenci dokumentów, każdy raz.
        /// </summary>
        internal static IEnumerable<DataRow> Kontrahenci(DataTable dokumenty)
        {
            // Rows without a contractor are dropped. Grouping by the boxed KONTR_ID uses value
            // equality, and the first row of each group in DATA, NUMER order supplies that
            // contractor's name and address fields.
            return dokumenty.Rows.Cast<DataRow>().Where(dr => dr["KONTR_ID"] != DBNull.Value).GroupBy(dr => dr["KONTR_ID"]).Select(g => g.First());
        }
    }

    public class CLEksportRaks
    {
        /// <summary>
        /// The enum name goes into the file name, so v2 writes "RAKSSQL_v2_dokumenty.txt".
        /// </summary>
        public enum RaksVersion { v1, v2 }

        /// <summary>
        /// Plik tekstowy dokumentów okresu; v2 dodaje kwotę zapłaconą i sposób płatności.
        /// </summary>
        public void Eksportuj(DateTime od, DateTime doDnia, RaksVersion wersja)
        {
            string[] kolumny = DokumentyKsiegowe.KolumnyDokumentu;
            // v2 adds its two columns at the end, so the v1 field positions stay unchanged.
            if (wersja == RaksVersion.v2)
                kolumny = kolumny.Concat(new[] { "ZAPLACONO", "SPOSOB_PLATNOSCI" }).ToArray();
            DokumentyKsiegowe.ZapiszLinie("RAKSSQL_" + wersja + "_dokumenty.txt", "\t",
                DokumentyKsiegowe.Wczytaj(od, doDnia, "FS", "PA", "FZ", "KP", "KW", "RW").Rows.Cast<DataRow>(), kolumny);
        }
    }

    public class CLEksportComarchCDNKlasyka
    {
        /// <summary>
        /// Kontrahenci dokumentów okresu (klasyka: wersja 1, inaczej 2).
        /// </summary>
        public void EksportKlasyka(DateTime od, DateTime doDnia, bool klasyka)
        {
            // The flag changes only the file name; in both cases the content is the contractors of
            // FS, PA, FZ, KP and KW documents, and RW is not included.
            DokumentyKsiegowe.ZapiszLinie("CDNKlasyka_" + (klasyka ? "v1" : "v2") + "_kontrahenci.txt", ";",
                DokumentyKsiegowe.Kontrahenci(DokumentyKsiegowe.Wczytaj(od, doDnia, "FS", "PA", "FZ", "KP", "KW")), DokumentyKsiegowe.KolumnyKontrahenta);
        }
    }

    public class CLEksportCDNKlasyka
    {
        /// <summary>
        /// Rejestr VAT okresu (FS, PA, FZ) dla CDN Klasyka v1, v2 albo, bez obu flag, dla eNova.
        /// </summary>
        public void Eksportuj(DateTime od, DateTime doDnia, bool klasyka, bool klasykaV2)
        {
            // klasyka wins when both flags are true, and with neither the file is named for eNova;
            // the content is the same tab-free semicolon register in all three cases.
            string system = klasyka ? "CDNKlasyka_v1" : klasykaV2 ? "CDNKlasyka_v2" : "eNova";
            DokumentyKsiegowe.ZapiszLinie(system + "_rejestrVAT.txt", ";", DokumentyKsiegowe.Wczytaj(od, doDnia, "FS", "PA", "FZ").Rows.Cast<DataRow>(),
                DokumentyKsiegowe.KolumnyDokumentu);
        }
    }

    /// <summary>
    /// Eksport XML "Inne programy księgowe": każda część w swoim pliku albo wszystkie w export.xml;
    /// korzeń każdego pliku niesie BAZA_ZRD_ID i BAZA_DOK_ID.
    /// </summary>
    internal class EksportXmlKsiegowy
    {
        /// <summary>
        /// Wersja goes into every file name; each bool switch adds one part, and JedenPlik decides
        /// whether the parts share a single file.
        /// </summary>
        public string Wersja;
        public bool Kontrahenci, RejVatSprzedaz, RejVatZakup, RaportyKb, Platnosci, DokInneRozchod, JedenPlik, PlatnosciZDokumentow, ParagonBezKontr;
        /// <summary>
        /// Paragony starts as true, and only the v4 caller sets it, so only v4 can leave PA
        /// receipts out of the sales register.
        /// </summary>
        public bool Paragony = true;
        public string BazaZrdId, BazaDokId;

        private static XElement Element(string nazwa, DataRow dr, string[] kolumny)
        {
            // Each column becomes a child element named after it, with its text formatted by
            // Tekst, so a DBNull value yields an empty element.
            return new XElement(nazwa, kolumny.Select(k => new XElement(k, DokumentyKsiegowe.Tekst(dr[k]))));
        }

        public void Eksportuj(DateTime od, DateTime doDnia)
        {
            // All six kinds are loaded once and every part filters this one table in memory, so
            // all parts describe the same snapshot of the period.
            DataTable dokumenty = DokumentyKsiegowe.Wczytaj(od, doDnia, "FS", "PA", "FZ", "KP", "KW", "RW");
            Func<string[], IEnumerable<DataRow>> rodzaje = r => dokumenty.Rows.Cast<DataRow>().Where(dr => r.Contains((string)dr["RODZAJ"]));
            List<Tuple<string, XElement>> czesci = new List<Tuple<string, XElement>>();
            if (this.Kontrahenci)
                czesci.Add(Tuple.Create("kontrahenci.xml", new XElement("KONTRAHENCI",
                    DokumentyKsiegowe.Kontrahenci(dokumenty).Select(dr => Element("KONTRAHENT", dr, DokumentyKsiegowe.KolumnyKontrahenta)))));
            if (this.RejVatSprzedaz || this.RejVatZakup)
            {
                List<string> rejestr = new List<string>();
                if (this.RejVatSprzedaz)
                    rejestr.AddRange(this.Paragony ? new[] { "FS", "PA" } : new[] { "FS" });
                if (this.RejVatZakup)
                    rejestr.Add("FZ");
                czesci.Add(Tuple.Create("rejestrVAT.xml", new XElement("REJESTR_VAT", rodzaje(rejestr.ToArray()).Select(dr =>
                {
                    XElement zapis = Element("DOKUMENT", dr, DokumentyKsiegowe.KolumnyDokumentu);
                    // With ParagonBezKontr, SKROT and NIP of receipts are blanked after the
                    // element is built, so a receipt stays in the register but loses the
                    // contractor's identity.
                    if (this.ParagonBezKontr && (string)dr["RODZAJ"] == "PA")
                        zapis.Element("SKROT").Value = zapis.Element("NIP").Value = "";
                    return zapis;
                }))));
            }
            if (this.RaportyKb)
                czesci.Add(Tuple.Create("raportyKb.xml", new XElement("RAPORTY_KB", rodzaje(new[] { "KP", "KW" }).GroupBy(dr => (DateTime)dr["DATA"])
                    .Select(g => new XElement("RAPORT_KB", new XAttribute("DATA", DokumentyKsiegowe.Tekst(g.Key)), g.Select(dr => Element("ZAPIS", dr, DokumentyKsiegowe.KolumnyDokumentu)))))));
            // With PlatnosciZDokumentow, payments are the FS, PA and FZ documents whose ZAPLACONO
            // is nonzero; without it, they are the KP and KW cash documents.
            if (this.Platnosci)
                czesci.Add(Tuple.Create("platnosci.xml", new XElement("PLATNOSCI", (this.PlatnosciZDokumentow
                    ? rodzaje(new[] { "FS", "PA", "FZ" }).Where(dr => (decimal)dr["ZAPLACONO"] != 0)
                    : rodzaje(new[] { "KP", "KW" })).Select(dr => Element("PLATNOSC", dr, new[] { "RODZAJ", "NUMER", "DATA", "SKROT", "ZAPLACONO", "SPOSOB_PLATNOSCI" })))));
            if (this.DokInneRozchod)
                czesci.Add(Tuple.Create("dokumentyinnerrozchod.xml", new XElement("DOKUMENTY_INNE_ROZCHOD", rodzaje(new[] { "RW" }).Select(dr => Element("DOKUMENT", dr, DokumentyKsiegowe.KolumnyDokumentu)))));

            Func<string, IEnumerable<XElement>, string> zapisz = (plik, zawartosc) =>
            {
                // The path combines a fixed prefix, the version and the part name, so v3 with the
                // VAT part gives "InneProgramyKsiegowe_v3_rejestrVAT.xml".
                string sciezka = Path.Combine(CLOgolne.SciezkaImportEksport, "InneProgramyKsiegowe_" + this.Wersja + "_" + plik);
                // XAttribute rejects a null value, so BazaZrdId and BazaDokId must be set before
                // Eksportuj runs.
                new XDocument(new XElement("ROOT", new XAttribute("BAZA_ZRD_ID", this.BazaZrdId), new XAttribute("BAZA_DOK_ID", this.BazaDokId), zawartosc)).Save(sciezka);
                return sciezka;
            };
            // In one-file mode every part sits under a single ROOT in export.xml, and with no
            // switches set that file holds only the attributes. In the other mode each part gets
            // its own ROOT, and with no switches set nothing is written.
            if (this.JedenPlik)
                zapisz("export.xml", czesci.Select(c => c.Item2));
            else
                foreach (Tuple<string, XElement> czesc in czesci)
                    zapisz(czesc.Item1, new[] { czesc.Item2 });
        }
    }

    public class CLEksportComarchOPTIMA
    {
        public void EksportOptima(DateTime od, DateTime doDnia, bool kontrahenci, bool rejVatSprzedaz, bool rejVatZakup, bool raportyKb, bool platnosci, bool dokInneRozchod, bool jedenPlik, string bazaZrdId, string bazaDokId, bool platnosciZDokumentow)
        {
            new EksportXmlKsiegowy
            {
                // v2 leaves ParagonBezKontr false and Paragony true, so receipts always keep their
                // contractor and stay in the sales register.
                Wersja = "v2", Kontrahenci = kontrahenci, RejVatSprzedaz = rejVatSprzedaz, RejVatZakup = rejVatZakup, RaportyKb = raportyKb, Platnosci = platnosci,
                DokInneRozchod = dokInneRozchod, JedenPlik = jedenPlik, BazaZrdId = bazaZrdId, BazaDokId = bazaDokId, PlatnosciZDokumentow = platnosciZDokumentow
            }.Eksportuj(od, doDnia);
        }
    }

    public class CLEksportComarchOPTIMAV3
    {
        public void EksportOptima(DateTime od, DateTime doDnia, bool kontrahenci, bool rejVatSprzedaz, bool rejVatZakup, bool raportyKb, bool platnosci, bool dokInneRozchod, bool jedenPlik, string bazaZrdId, string bazaDokId, bool platnosciZDokumentow, bool paragonBezKontr)
        {
            new EksportXmlKsiegowy
            {
                // v3 adds the receipt-anonymising switch, while Paragony stays at its default of
                // true.
                Wersja = "v3", Kontrahenci = kontrahenci, RejVatSprzedaz = rejVatSprzedaz, RejVatZakup = rejVatZakup, RaportyKb = raportyKb, Platnosci = platnosci,
                DokInneRozchod = dokInneRozchod, JedenPlik = jedenPlik, BazaZrdId = bazaZrdId, BazaDokId = bazaDokId, PlatnosciZDokumentow = platnosciZDokumentow,
                ParagonBezKontr = paragonBezKontr
            }.Eksportuj(od, doDnia);
        }
    }

    public class CLEksportComarchOPTIMAV4
    {
        public void EksportOptima(DateTime od, DateTime doDnia, bool kontrahenci, bool rejVatSprzedaz, bool rejVatZakup, bool raportyKb, bool platnosci, bool dokInneRozchod, bool jedenPlik, string bazaZrdId, string bazaDokId, bool platnosciZDokumentow, bool paragonBezKontr, bool paragony)
        {
            new EksportXmlKsiegowy
            {
                // v4 is the only variant that passes Paragony, so it alone can drop PA from the
                // sales register.
                Wersja = "v4", Kontrahenci = kontrahenci, RejVatSprzedaz = rejVatSprzedaz, RejVatZakup = rejVatZakup, RaportyKb = raportyKb, Platnosci = platnosci,
                DokInneRozchod = dokInneRozchod, JedenPlik = jedenPlik, BazaZrdId = bazaZrdId, BazaDokId = bazaDokId, PlatnosciZDokumentow = platnosciZDokumentow,
                ParagonBezKontr = paragonBezKontr, Paragony = paragony
            }.Eksportuj(od, doDnia);
        }
    }
}

namespace SelroTro.ObiektyDanych.Aktyw
{
    public class CLEksportComarchOPTIMA
    {
        public void EksportOptima(DateTime od, DateTime doDnia, bool kontrahenci, bool rejVatSprzedaz, bool rejVatZakup, bool jedenPlik, string bazaZrdId, string bazaDokId)
        {
            new EksportXmlKsiegowy
            {
                // v1 exposes only contractors and the VAT registers; cash reports, payments and RW
                // parts stay off.
                Wersja = "v1", Kontrahenci = kontrahenci, RejVatSprzedaz = rejVatSprzedaz, RejVatZakup = rejVatZakup, JedenPlik = jedenPlik, BazaZrdId = bazaZrdId, BazaDokId = bazaDokId
            }.Eksportuj(od, doDnia);
        }
    }
}
