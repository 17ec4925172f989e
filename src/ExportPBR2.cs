/*
 * Defines the enums and plain data classes of the PBR2.0 export and the collection classes that
 * fill them from database rows. ArticlesToExport takes a whole DataTable, while the contractor,
 * category and attribute collections take one DataRow per call. The public properties of the item
 * classes form the JSON. Every column read by a collection must exist in the row, or the DataRow
 * indexer throws.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace SelroTro.ImportEksport
{
    /// <summary>
    /// ExportOptions is nested here, so callers refer to it as Enums.ExportOptions.
    /// </summary>
    public static class Enums
    {
        /// <summary>
        /// Rodzaje danych eksportu PBR2.0.
        /// </summary>
        public enum ExportOptions
        {
            Articles,
            Contrahents,
            Categories,
            Attributes
        }
    }

    /// <summary>
    /// Symbole krajów, które można nadać kontrahentom w eksporcie PBR2.0.
    /// </summary>
    public enum Country
    {
        PL, DE, CZ, SK, LT, LV, EE, UA, BY, AT, CH, FR, IT, ES, PT, NL, BE, LU, GB, IE, DK, SE, NO, FI, HU, RO, BG, HR, SI, GR
    }

    #region Pliki eksportu PBR2.0 (publiczne właściwości to format JSON)
    public class ArticleToExport
    {
        public int Id { get; set; }
        public string Prefix { get; set; }
        public string Index { get; set; }
        public string Name { get; set; }
        public string Ean { get; set; }
        /// <summary>
        /// Null when CENA_DETALICZNA is DBNull; numeric 0 stays 0.
        /// </summary>
        public decimal? Price { get; set; }
        public string Unit { get; set; }
        public string Vat { get; set; }
        /// <summary>
        /// True only for the exact text "T" in the column.
        /// </summary>
        public bool Active { get; set; }
        public bool Offered { get; set; }
    }

    public class ArticlesToExport
    {
        public List<ArticleToExport> Articles { get; } = new List<ArticleToExport>();

        public void AddArticlesToExport(DataTable articles)
        {
            foreach (DataRow dr in articles.Rows)
            {
                // Columns read with "as string" give null for DBNull, while ToString gives "" for
                // DBNull; a DBNull id makes Convert.ToInt32 throw.
                this.Articles.Add(new ArticleToExport
                {
                    Id = Convert.ToInt32(dr["ART_ID"]),
                    Prefix = dr["PREFIKS"].ToString(),
                    Index = dr["INDEKS"].ToString(),
                    Name = dr["NAZWA"].ToString(),
                    Ean = dr["KOD_KRESKOWY"] as string,
                    Price = dr["CENA_DETALICZNA"] == DBNull.Value ? (decimal?)null : Convert.ToDecimal(dr["CENA_DETALICZNA"]),
                    Unit = dr["JEDNOSTKA"] as string,
                    Vat = dr["STAWKA_VAT"] as string,
                    Active = dr["AKTYWNY"].ToString() == "T",
                    Offered = dr["OFEROWANY"].ToString() == "T"
                });
            }
        }
    }

    public class ContrahentToExport
    {
        public int Id { get; set; }
        public string Abbreviation { get; set; }
        public string Name { get; set; }
        public string TaxId { get; set; }
        public string Country { get; set; }
        public string CountrySymbol { get; set; }
        public string City { get; set; }
        public string Street { get; set; }
        public string PostCode { get; set; }
        public string Phone { get; set; }
        public string Email { get; set; }
    }

    public class ContrahentsToExport
    {
        /// <summary>
        /// The map is kept by reference and looked up with its own key comparer.
        /// </summary>
        private readonly Dictionary<string, string> countrySymbols;

        /// <summary>
        /// countrySymbols: kraj -> symbol wybrany dla niego na zakładce "Oznaczenie państw".
        /// </summary>
        public ContrahentsToExport(Dictionary<string, string> countrySymbols)
        {
            this.countrySymbols = countrySymbols;
        }

        public List<ContrahentToExport> Contrahents { get; } = new List<ContrahentToExport>();

        public void AddContrahentToExport(DataRow dr)
        {
            // Null when KRAJ is DBNull, which skips the symbol lookup.
            string country = dr["KRAJ"] as string;
            string symbol;
            // CountrySymbol is null when the country is missing or has no symbol in the map.
            this.Contrahents.Add(new ContrahentToExport
            {
                Id = Convert.ToInt32(dr["KONTR_ID"]),
                Abbreviation = dr["SKROT"].ToString(),
                Name = dr["NAZWA"].ToString(),
                TaxId = dr["NIP"] as string,
                Country = country,
                CountrySymbol = country != null && this.countrySymbols.TryGetValue(country, out symbol) ? symbol : null,
                City = dr["MIASTO"] as string,
                Street = dr["ULICA"] as string,
                PostCode = dr["KOD_POCZTOWY"] as string,
                Phone = dr["TELEFON"] as string,
                Email = dr["EMAIL"] as string
            });
        }
    }

    public class CategoryToExport
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }

    public class CategoriesToExport
    {
        public List<CategoryToExport> Categories { get; } = new List<CategoryToExport>();

        public void AddCategoryToExport(DataRow dr)
        {
            // Name becomes "" when NAZWA is DBNull.
            this.Categories.Add(new CategoryToExport { Id = Convert.ToInt32(dr["KATEGORIA_ID"]), Name = dr["NAZWA"].ToString() });
        }
    }

    public class AttributeToExport
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Category { get; set; }
        public List<string> Values { get; set; }
    }

    public class AttributesToExport
    {
        public List<AttributeToExport> Attributes { get; } = new List<AttributeToExport>();

        public void AddAttributeToExport(DataRow dr)
        {
            // WARTOSCI is split on '|' with empty entries removed, so "a||b" gives two values and
            // DBNull gives an empty list.
            this.Attributes.Add(new AttributeToExport
            {
                Id = Convert.ToInt32(dr["ATRYBUT_ID"]),
                Name = dr["NAZWA"].ToString(),
                Category = dr["KATEGORIA"].ToString(),
                Values = new List<string>((dr["WARTOSCI"] as string ?? "").Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries))
            });
        }
    }
    #endregion
}
