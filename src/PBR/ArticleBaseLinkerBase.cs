using System;
using System.Data;
using SelroTro.Zwrotnica;

namespace PBR.Integrations.BaseLinker.Common.Entities
{
    /// <summary>
    /// Dane artykułu, które przechowuje integracja BaseLinker.
    /// </summary>
    public class ArticleBaseLinkerBase
    {
        /// <summary>
        /// Wczytuje dane artykułu z tabeli ARTYKUL.
        /// </summary>
        public ArticleBaseLinkerBase(int artId)
            : this(ZWBaza.Tabela("SELECT ART_ID, PREFIKS, INDEKS, NAZWA, CENA_DETALICZNA AS CENA FROM ARTYKUL WHERE ART_ID = @a", "@a", artId).Rows[0])
        {
        }

        /// <summary>
        /// Expects the columns ART_ID, PREFIKS, INDEKS, NAZWA and CENA. The ARTYKUL query aliases
        /// CENA_DETALICZNA as CENA, so rows from ARTYKUL and from BASELINKER_ARTYKULY both fit.
        /// </summary>
        internal ArticleBaseLinkerBase(DataRow dr)
        {
            this.ArtId = Convert.ToInt32(dr["ART_ID"]);
            this.Prefix = dr["PREFIKS"].ToString();
            this.Index = dr["INDEKS"].ToString();
            this.Name = dr["NAZWA"].ToString();
            // A NULL price stays null rather than becoming 0.
            this.Price = dr["CENA"] == DBNull.Value ? (decimal?)null : Convert.ToDecimal(dr["CENA"]);
        }

        public int ArtId { get; private set; }
        public string Prefix { get; private set; }
        public string Index { get; private set; }
        public string Name { get; private set; }
        public decimal? Price { get; private set; }
    }
}
