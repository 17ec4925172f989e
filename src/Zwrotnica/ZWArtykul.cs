using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using MySqlConnector;
using OnlineSuppliers.API;
using PBR.Integrations.BaseLinker.Common.Entities;
using SelroTro.MotoDB.Dtos;

namespace SelroTro.Zwrotnica
{
    public class ZWArtykul
    {
        /// <summary>
        /// ART_ID artykułu albo -1, gdy go nie ma.
        /// </summary>
        public int ZwrocArtykulIdMBIZ(string prefiks, string indeks)
        {
            // Maps the not-found value 0 from GetArticleId to -1. Callers of the two methods must
            // test different sentinel values.
            int artId = this.GetArticleId(prefiks, indeks);
            return artId == 0 ? -1 : artId;
        }

        /// <summary>
        /// ART_ID artykułu albo 0, gdy go nie ma.
        /// </summary>
        public int GetArticleId(string prefix, string index)
        {
            object artId = ZWBaza.Wartosc("SELECT ART_ID FROM ARTYKUL WHERE PREFIKS = @p AND INDEKS = @i", "@p", prefix, "@i", index);
            // No row and a NULL ART_ID both give 0.
            return artId == null ? 0 : Convert.ToInt32(artId);
        }

        public IEnumerable<ArtykulNumerDostawcyDto> ZwrocNumeryDostawcy(int artId)
        {
            // The inner join leaves out numbers whose KONTR_ID has no KONTRAHENT row. ToList reads
            // all rows before the temporary connection is gone.
            return ZWBaza.Tabela("SELECT n.KONTR_ID, n.NUMER, k.SKROT FROM NUMERY_DOSTAWCOW n JOIN KONTRAHENT k ON k.KONTR_ID = n.KONTR_ID WHERE n.ART_ID = @a", "@a", artId)
                .Rows.Cast<DataRow>()
                .Select(dr => new ArtykulNumerDostawcyDto { KontrId = Convert.ToInt32(dr["KONTR_ID"]), Numer = dr["NUMER"].ToString(), Skrot = dr["SKROT"].ToString() })
                .ToList();
        }

        public int UsunNumeryPowiazaneDostawcy(int artId, int kontrId)
        {
            // Returns the number of deleted rows. Only this supplier's numbers for the article are
            // removed.
            return ZWBaza.Wykonaj("DELETE FROM NUMERY_DOSTAWCOW WHERE ART_ID = @a AND KONTR_ID = @k", "@a", artId, "@k", kontrId);
        }

        public int ZapiszNumeryPowiazaneDostawcy(int artId, List<ArtykulNumerDostawcyDto> numery)
        {
            int zapisane = 0;
            // One connection serves the whole list. Rows skipped by INSERT IGNORE add 0, so the
            // result can be lower than numery.Count. An empty list returns 0.
            using (MySqlConnection polaczenie = ZWBaza.Polacz())
                foreach (ArtykulNumerDostawcyDto numer in numery)
                    zapisane += ZWBaza.Wykonaj(polaczenie, "INSERT IGNORE INTO NUMERY_DOSTAWCOW (ART_ID, KONTR_ID, NUMER) VALUES (@a, @k, @n)",
                        "@a", artId, "@k", numer.KontrId, "@n", numer.Numer);
            return zapisane;
        }

        /// <summary>
        /// Prefiksy artykułów ("" = artykuły bez prefiksu).
        /// </summary>
        public IEnumerable<string> ZwrocPrefiksy(int filia)
        {
            // A NULL prefix also comes out as "", the same as an empty one.
            return ZWBaza.Tabela("SELECT DISTINCT PREFIKS FROM ARTYKUL ORDER BY PREFIKS").Rows.Cast<DataRow>().Select(dr => dr[0].ToString()).ToList();
        }
    }

    public class ZWOnlineSupplierDB
    {
        /// <summary>
        /// Kontrahent o podanym skrócie, gdy jest dostawcą alternatywnym; inaczej null.
        /// </summary>
        public OnlineSupplier GetSupplierByAbbreviation(string skrot)
        {
            // Only suppliers flagged 'T' match, and the first row is used when several share the
            // abbreviation. Only kontr_id is filled in the returned object.
            object kontrId = ZWBaza.Wartosc("SELECT KONTR_ID FROM KONTRAHENT WHERE SKROT = @s AND DOSTAWCA_ALTERNATYWNY = 'T'", "@s", skrot);
            return kontrId == null ? null : new OnlineSupplier { kontr_id = Convert.ToInt32(kontrId) };
        }
    }

    public class ZWIntegrations
    {
        /// <summary>
        /// Zapisuje artykuł w tabeli integracji BaseLinker; artykuł już zapisany jest
        /// aktualizowany tylko z flagą aktualizuj. Zwraca liczbę zapisanych wierszy.
        /// </summary>
        public int InsertOrUpdateArticle_BaseLinkerCommand(ArticleBaseLinkerBase article, bool aktualizuj)
        {
            // The INSERT and the UPDATE share one parameter array. A null Price is written as
            // NULL.
            object[] parametry = { "@a", article.ArtId, "@p", article.Prefix, "@i", article.Index, "@n", article.Name, "@c", article.Price };
            if (this.GetSingleArticle_BaseLinkerCommand(article.ArtId) == null)
                return ZWBaza.Wykonaj("INSERT INTO BASELINKER_ARTYKULY (ART_ID, PREFIKS, INDEKS, NAZWA, CENA) VALUES (@a, @p, @i, @n, @c)", parametry);
            // An existing row without the aktualizuj flag returns 0, the same as when nothing was
            // written.
            if (!aktualizuj)
                return 0;
            return ZWBaza.Wykonaj("UPDATE BASELINKER_ARTYKULY SET PREFIKS = @p, INDEKS = @i, NAZWA = @n, CENA = @c WHERE ART_ID = @a", parametry);
        }

        public ArticleBaseLinkerBase GetSingleArticle_BaseLinkerCommand(int artId)
        {
            DataTable dt = ZWBaza.Tabela("SELECT ART_ID, PREFIKS, INDEKS, NAZWA, CENA FROM BASELINKER_ARTYKULY WHERE ART_ID = @a", "@a", artId);
            // Only the first row is used.
            return dt.Rows.Count == 0 ? null : new ArticleBaseLinkerBase(dt.Rows[0]);
        }
    }
}
