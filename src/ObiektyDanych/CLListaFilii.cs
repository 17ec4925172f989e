/*
 * Loads the warehouses of one branch from MAGAZYNY, ordered by number, when a CLFilia is
 * constructed. The static AkutalnaFilia builds such a branch for the id held in
 * CLOgolne.AktualnieWybranaFilia.
 */
using System;
using System.Collections.Generic;
using System.Data;
using SelroTro.Ogolne;
using SelroTro.Zwrotnica;

namespace SelroTro.ObiektyDanych
{
    /// <summary>
    /// Filie firmy; AkutalnaFilia to filia wybrana w ustawieniach (CLOgolne.AktualnieWybranaFilia).
    /// </summary>
    public static class CLListaFilii
    {
        public static CLFilia AkutalnaFilia
        {
            // Every read builds a new CLFilia and runs the query again, so callers always see
            // current rows and each read costs one query.
            get { return new CLFilia(CLOgolne.AktualnieWybranaFilia); }
        }
    }

    public class CLFilia
    {
        public CLFilia(int filiaId)
        {
            List<CLMagazyn> magazyny = new List<CLMagazyn>();
            foreach (DataRow dr in ZWBaza.Tabela("SELECT NR_MAGAZYNU, NAZWA, AKTYWNY FROM MAGAZYNY WHERE FILIA_ID = @filia ORDER BY NR_MAGAZYNU", "@filia", filiaId).Rows)
            {
                // Only the exact text "T" marks a warehouse as active; any other value, including
                // DBNull, which becomes "", counts as inactive.
                magazyny.Add(new CLMagazyn
                {
                    NrMagazynu = Convert.ToInt32(dr["NR_MAGAZYNU"]),
                    Nazwa = dr["NAZWA"].ToString(),
                    Aktywny = dr["AKTYWNY"].ToString() == "T"
                });
            }
            this.ListaMagazynow = magazyny;
        }

        public IEnumerable<CLMagazyn> ListaMagazynow { get; private set; }
    }

    public class CLMagazyn
    {
        public bool Aktywny { get; set; }
        public int NrMagazynu { get; set; }
        public string Nazwa { get; set; }
    }
}
