using System;

namespace SelroTro.ObiektyDanych
{
    public class CLEksportRaks
    {
        public enum RaksVersion { v1, v2 }

        public void Eksportuj(DateTime od, DateTime doDnia, RaksVersion wersja)
        {
            throw new NotImplementedException("Eksport RAKS: zadanie 'Program księgowy'");
        }
    }

    public class CLEksportComarchCDNKlasyka
    {
        public void EksportKlasyka(DateTime od, DateTime doDnia, bool klasyka)
        {
            throw new NotImplementedException("Eksport CDN Klasyka: zadanie 'Program księgowy'");
        }
    }

    public class CLEksportCDNKlasyka
    {
        public void Eksportuj(DateTime od, DateTime doDnia, bool klasyka, bool klasykaV2)
        {
            throw new NotImplementedException("Eksport CDN Klasyka: zadanie 'Program księgowy'");
        }
    }

    public class CLEksportComarchOPTIMA
    {
        public void EksportOptima(DateTime od, DateTime doDnia, bool kontrahenci, bool rejVatSprzedaz, bool rejVatZakup, bool raportyKb, bool platnosci, bool dokInneRozchod, bool jedenPlik, string bazaZrdId, string bazaDokId, bool platnosciZDokumentow)
        {
            throw new NotImplementedException("Eksport Inne programy księgowe: zadanie 'Program księgowy'");
        }
    }

    public class CLEksportComarchOPTIMAV3
    {
        public void EksportOptima(DateTime od, DateTime doDnia, bool kontrahenci, bool rejVatSprzedaz, bool rejVatZakup, bool raportyKb, bool platnosci, bool dokInneRozchod, bool jedenPlik, string bazaZrdId, string bazaDokId, bool platnosciZDokumentow, bool paragonBezKontr)
        {
            throw new NotImplementedException("Eksport Inne programy księgowe: zadanie 'Program księgowy'");
        }
    }

    public class CLEksportComarchOPTIMAV4
    {
        public void EksportOptima(DateTime od, DateTime doDnia, bool kontrahenci, bool rejVatSprzedaz, bool rejVatZakup, bool raportyKb, bool platnosci, bool dokInneRozchod, bool jedenPlik, string bazaZrdId, string bazaDokId, bool platnosciZDokumentow, bool paragonBezKontr, bool paragony)
        {
            throw new NotImplementedException("Eksport Inne programy księgowe: zadanie 'Program księgowy'");
        }
    }
}

namespace SelroTro.ObiektyDanych.Aktyw
{
    public class CLEksportComarchOPTIMA
    {
        public void EksportOptima(DateTime od, DateTime doDnia, bool kontrahenci, bool rejVatSprzedaz, bool rejVatZakup, bool jedenPlik, string bazaZrdId, string bazaDokId)
        {
            throw new NotImplementedException("Eksport Inne programy księgowe v1: zadanie 'Program księgowy'");
        }
    }
}

namespace SelroTro.Ogolne.Integracje.Accounting.Xpertis
{
    public enum XpertisExportVersion { v1, v2, v3, v4, v5, v6, v7 }

    public class CLEksportXpertis
    {
        private readonly FmProgress postep;

        public CLEksportXpertis()
        {
        }

        public CLEksportXpertis(FmProgress postep)
        {
            this.postep = postep;
        }

        public void Eksportuj(DateTime od, DateTime doDnia, bool zakupy, bool sprzedaz, bool kasa, XpertisExportVersion wersja)
        {
            throw new NotImplementedException("Eksport Xpertis: zadanie 'Program księgowy'");
        }

        public System.Collections.Generic.List<string> Importuj(bool blokada, string uzytkownik)
        {
            throw new NotImplementedException("Import Xpertis: zadanie 'Program księgowy'");
        }
    }
}
