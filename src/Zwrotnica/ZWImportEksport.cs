using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using MySqlConnector;
using SelroTro.MotoDB.Dtos;

namespace SelroTro.Zwrotnica
{
    /// <summary>
    /// Dostęp do danych modułu Import/Eksport. Rekordy importu to wartości pól rozdzielone '|',
    /// w kolejności kolumn polaUp, o typach polaTyp (typy schematu CSVFormat).
    /// </summary>
    public class ZWImportEksport
    {
        #region Pomocnicze
        /// <summary>
        /// Wartość pola rekordu jako parametr SQL: pusta -> NULL, liczby i daty w zapisie
        /// niezależnym od ustawień regionalnych (tak je zapisuje CSVFormat).
        /// </summary>
        private static object WartoscPola(string typ, string wartosc)
        {
            // An empty field becomes null and therefore SQL NULL. A malformed number or date
            // throws FormatException; DlaRekordow does not catch it, so it ends the whole import,
            // not just the record.
            if (wartosc == "")
                return null;
            switch (typ)
            {
                // The invariant culture means a decimal point is expected whatever the Windows
                // regional settings are, e.g. "12.50".
                case "calkowita": return int.Parse(wartosc, CultureInfo.InvariantCulture);
                case "rzeczywista": return decimal.Parse(wartosc, CultureInfo.InvariantCulture);
                case "data": return DateTime.ParseExact(wartosc, "yyyy-MM-dd", CultureInfo.InvariantCulture);
                default: return wartosc;
            }
        }

        /// <summary>
        /// Parametry "@p0".."@pN" z wartościami pól rekordu.
        /// </summary>
        private static List<object> ParametryPol(string[] polaTyp, string[] wartosci)
        {
            List<object> parametry = new List<object>();
            // polaTyp must have at least as many entries as the record has fields, or the loop
            // throws IndexOutOfRangeException.
            for (int i = 0; i < wartosci.Length; i++)
            {
                // The name is at index 2i and the value at 2i+1. Aktualizuj relies on this layout,
                // and @pi always means field i whether or not the SQL uses it.
                parametry.Add("@p" + i);
                parametry.Add(WartoscPola(polaTyp[i], wartosci[i]));
            }
            return parametry;
        }

        /// <summary>
        /// Wstawia wiersz z niepustych pól rekordu (puste dostają wartość domyślną kolumny).
        /// </summary>
        private static int Wstaw(MySqlConnection polaczenie, string tabela, string[] polaUp, string[] polaTyp, string[] wartosci, string dodatkowaKolumna, object dodatkowaWartosc)
        {
            List<object> parametry = ParametryPol(polaTyp, wartosci);
            parametry.Add("@dodatkowa");
            parametry.Add(dodatkowaWartosc);
            // Empty fields are left out of the column list so the column default applies. Their
            // parameters are still bound but unused. Example: polaUp {PREFIKS, INDEKS, NAZWA} with
            // values {"A","1",""} gives "INSERT INTO ARTYKUL (PREFIKS, INDEKS, UZYT_ID) VALUES
            // (@p0, @p1, @dodatkowa)".
            int[] niepuste = Enumerable.Range(0, polaUp.Length).Where(i => wartosci[i] != "").ToArray();
            string sql = string.Format("INSERT INTO {0} ({1}{2}) VALUES ({3}@dodatkowa)", tabela, string.Concat(niepuste.Select(i => polaUp[i] + ", ")), dodatkowaKolumna,
                string.Concat(niepuste.Select(i => "@p" + i + ", ")));
            return ZWBaza.Wykonaj(polaczenie, sql, parametry.ToArray());
        }

        /// <summary>
        /// Aktualizuje kolumny polaUp (bez kolumn klucza) wierszy o podanych wartościach klucza.
        /// </summary>
        private static int Aktualizuj(MySqlConnection polaczenie, string tabela, string[] polaUp, string[] polaTyp, string[] wartosci, params string[] klucz)
        {
            List<object> parametry = ParametryPol(polaTyp, wartosci);
            List<string> ustaw = new List<string>();
            List<string> warunek = new List<string>();
            for (int i = 0; i < polaUp.Length; i++)
            {
                // Key columns go to WHERE and all other columns to SET. Unlike Wstaw, an empty
                // non-key field is written as NULL here.
                if (klucz.Contains(polaUp[i]))
                {
                    warunek.Add(polaUp[i] + " = @p" + i);
                    // A key keeps its raw text rather than the converted value. An empty key then
                    // compares with '' instead of NULL, which would match no row.
                    parametry[2 * i + 1] = wartosci[i];
                }
                else
                    ustaw.Add(polaUp[i] + " = @p" + i);
            }
            // With only key columns there is nothing to SET. The count of matching rows is
            // returned instead, so callers still get 0 for "not found".
            if (ustaw.Count == 0)
                return Convert.ToInt32(ZWBaza.Wartosc(polaczenie, string.Format("SELECT COUNT(*) FROM {0} WHERE {1}", tabela, string.Join(" AND ", warunek)), parametry.ToArray()));
            return ZWBaza.Wykonaj(polaczenie, string.Format("UPDATE {0} SET {1} WHERE {2}", tabela, string.Join(", ", ustaw), string.Join(" AND ", warunek)), parametry.ToArray());
        }

        /// <summary>
        /// Wykonuje akcję dla każdego rekordu (wartości pól) na jednym połączeniu; akcja zwraca
        /// komunikat odrzucenia rekordu albo null. Z podanym klucz błąd bazy odrzuca tylko rekord,
        /// z komunikatem "klucz;błąd".
        /// </summary>
        private static string[] DlaRekordow(string[] rekordy, Func<MySqlConnection, string[], string> akcja, Func<string[], string> klucz = null)
        {
            List<string> bledy = new List<string>();
            using (MySqlConnection polaczenie = ZWBaza.Polacz())
            {
                // One connection serves all records, with no transaction, so records processed
                // earlier stay written when a later one fails.
                foreach (string rekord in rekordy)
                {
                    // A field value containing '|' shifts every following field.
                    string[] wartosci = rekord.Split('|');
                    string blad;
                    try
                    {
                        // Only MySqlException is turned into a record message, and only when klucz
                        // is given. Without klucz, and for every other exception type, the error
                        // ends the loop.
                        blad = akcja(polaczenie, wartosci);
                    }
                    catch (MySqlException exc) when (klucz != null)
                    {
                        blad = klucz(wartosci) + ";" + exc.Message;
                    }
                    if (blad != null)
                        bledy.Add(blad);
                }
            }
            return bledy.ToArray();
        }

        private static int ZwrocArtId(MySqlConnection polaczenie, string prefiks, string indeks)
        {
            object artId = ZWBaza.Wartosc(polaczenie, "SELECT ART_ID FROM ARTYKUL WHERE PREFIKS = @p AND INDEKS = @i", "@p", prefiks, "@i", indeks);
            return artId == null ? 0 : Convert.ToInt32(artId);
        }
        #endregion

        #region Eksport CSV
        /// <summary>
        /// Kolumny tabeli (Kontrahent, Artykul, Magazyn) z katalogu bazy, wielkimi literami.
        /// </summary>
        public DataTable ZwrocKolumny(string tabela)
        {
            // The table name is lowercased and column names uppercased. "Kontrahent" therefore
            // matches the table kontrahent in the current database only.
            return ZWBaza.Tabela("SELECT UPPER(COLUMN_NAME) AS column_name FROM information_schema.COLUMNS WHERE TABLE_SCHEMA = DATABASE() AND TABLE_NAME = LOWER(@tabela) ORDER BY ORDINAL_POSITION",
                "@tabela", tabela);
        }

        /// <summary>
        /// Wykonuje zapytanie złożone przez formularz: SELECT co FROM skad warunek.
        /// </summary>
        public DataTable ZwrocDaneDoExportu(string skad, string co, string warunek)
        {
            // The three parts are joined into the SQL text as given. warunek must contain its own
            // WHERE keyword, or be empty.
            return ZWBaza.Tabela("SELECT " + co + " FROM " + skad + " " + warunek);
        }
        #endregion

        #region Słowniki "tekst|id"
        /// <summary>
        /// Słownik "tekst|id"; zBrakiem dodaje pozycję "BRAK|0" (brak wartości).
        /// </summary>
        private static string[] Slownik(bool zBrakiem, string sql)
        {
            string[] pary = ZWBaza.Pary(sql);
            // "BRAK|0" is placed first. The id 0 stands for no value, which UpdateArticleGtuToNull
            // later turns into NULL for GTU.
            return zBrakiem ? new[] { "BRAK|0" }.Concat(pary).ToArray() : pary;
        }

        public string[] DajSlownikWaluty(bool zBrakiem)
        {
            return Slownik(zBrakiem, "SELECT NAZWA, NR_WALUTY FROM WALUTY");
        }

        public string[] DajSlownikStawkiVAT(bool zBrakiem)
        {
            return Slownik(zBrakiem, "SELECT OZNACZENIE, NR_STAWKI_VAT FROM STAWKI_VAT");
        }

        /// <summary>
        /// Grupy rabatowe; zRabatem dopisuje do nazwy rabat grupy, np. "Hurt (10%)".
        /// </summary>
        public string[] DajSlownikGrupyRabatowe(bool zBrakiem, bool zRabatem)
        {
            // A missing discount shows as 0, e.g. "Hurt (0%)".
            return Slownik(zBrakiem, zRabatem
                ? "SELECT CONCAT(NAZWA, ' (', COALESCE(RABAT, 0), '%)'), NR_GRUPY_RABATOWEJ FROM GRUPY_RABATOWE"
                : "SELECT NAZWA, NR_GRUPY_RABATOWEJ FROM GRUPY_RABATOWE");
        }

        public string[] DajSlownikJednostkiMiary(bool zBrakiem)
        {
            return Slownik(zBrakiem, "SELECT NAZWA, NR_JEDNOSTKI_MIARY FROM JEDNOSTKI_MIARY");
        }

        public string[] DajSlownikKontrahentow(bool zBrakiem)
        {
            return Slownik(zBrakiem, "SELECT SKROT, KONTR_ID FROM KONTRAHENT");
        }

        public string[] DajSlownikUzytkownikow(bool zBrakiem)
        {
            return Slownik(zBrakiem, "SELECT LOGIN, UZYT_ID FROM UZYTKOWNIK");
        }

        public string[] DajSlownikGtuArtykul(bool zBrakiem)
        {
            return Slownik(zBrakiem, "SELECT KOD, GTU_ID FROM GTU");
        }

        public string[] DajSlownikSposobyPlatnosci(bool zBrakiem)
        {
            return Slownik(zBrakiem, "SELECT NAZWA, NR_SPOSOBU_PLATNOSCI FROM SPOSOBY_PLATNOSCI");
        }

        public string[] DajSlownikFilie(bool zBrakiem)
        {
            return Slownik(zBrakiem, "SELECT NAZWA, FILIA_ID FROM FILIA");
        }
        #endregion

        #region Artykuły i kontrahenci
        /// <summary>
        /// Dodaje artykuły; istniejący PREFIKS/INDEKS jest nadpisywany albo zgłaszany.
        /// Zwraca komunikaty "PREFIKS;INDEKS;powód" odrzuconych rekordów.
        /// </summary>
        public string[] ImportArtykulow(string[] polaUp, string[] polaTyp, string[] rekordy, bool nadpisz, int uzytId, string[] oryginalne)
        {
            // polaUp must contain PREFIKS and INDEKS. Otherwise the index -1 throws
            // IndexOutOfRangeException on the first record.
            int iPrefiks = Array.IndexOf(polaUp, "PREFIKS"), iIndeks = Array.IndexOf(polaUp, "INDEKS");
            // The same key prefixes both rejection messages and database errors, giving lines
            // "PREFIKS;INDEKS;powód".
            Func<string[], string> klucz = w => w[iPrefiks] + ";" + w[iIndeks];
            return DlaRekordow(rekordy, (polaczenie, w) =>
            {
                // UZYT_ID is set only for new articles. The update path leaves it unchanged.
                if (ZwrocArtId(polaczenie, w[iPrefiks], w[iIndeks]) == 0)
                    Wstaw(polaczenie, "ARTYKUL", polaUp, polaTyp, w, "UZYT_ID", uzytId);
                else if (nadpisz)
                    Aktualizuj(polaczenie, "ARTYKUL", polaUp, polaTyp, w, "PREFIKS", "INDEKS");
                else
                    return klucz(w) + ";Artykuł już istnieje";
                return null;
            }, klucz);
        }

        /// <summary>
        /// Aktualizuje tylko kolumny z pliku artykułów wskazanych przez PREFIKS/INDEKS.
        /// </summary>
        public string[] AktualizacjaArtykulow(string[] polaUp, string[] polaTyp, string[] rekordy, int uzytId, string[] oryginalne, int filia)
        {
            int iPrefiks = Array.IndexOf(polaUp, "PREFIKS"), iIndeks = Array.IndexOf(polaUp, "INDEKS");
            Func<string[], string> klucz = w => w[iPrefiks] + ";" + w[iIndeks];
            // A 0 from the update is checked with a lookup, so a record is reported only when the
            // article does not exist.
            return DlaRekordow(rekordy, (polaczenie, w) =>
                Aktualizuj(polaczenie, "ARTYKUL", polaUp, polaTyp, w, "PREFIKS", "INDEKS") == 0 && ZwrocArtId(polaczenie, w[iPrefiks], w[iIndeks]) == 0
                    ? klucz(w) + ";Nie znaleziono artykułu"
                    : null, klucz);
        }

        /// <summary>
        /// Kod GTU "BRAK" (0) oznacza artykuł bez kodu GTU.
        /// </summary>
        public void UpdateArticleGtuToNull()
        {
            // Affects every article with GTU_ID 0, not only the ones just imported.
            ZWBaza.Wykonaj("UPDATE ARTYKUL SET GTU_ID = NULL WHERE GTU_ID = 0");
        }

        public string[] ImportKontrahentow(string[] polaUp, string[] polaTyp, string[] rekordy, bool nadpisz, int uzytId)
        {
            // polaUp must contain SKROT, or the first record throws IndexOutOfRangeException.
            int iSkrot = Array.IndexOf(polaUp, "SKROT");
            return DlaRekordow(rekordy, (polaczenie, w) =>
            {
                if (ZWBaza.Wartosc(polaczenie, "SELECT KONTR_ID FROM KONTRAHENT WHERE SKROT = @s", "@s", w[iSkrot]) == null)
                    Wstaw(polaczenie, "KONTRAHENT", polaUp, polaTyp, w, "UZYT_ID", uzytId);
                else if (nadpisz)
                    Aktualizuj(polaczenie, "KONTRAHENT", polaUp, polaTyp, w, "SKROT");
                else
                    return w[iSkrot] + ";Kontrahent już istnieje";
                return null;
            }, w => w[iSkrot]);
        }

        /// <summary>
        /// Aktualizuje kolumny z pliku kontrahentów wskazanych przez SKROT (klucz "Skrot") albo
        /// przez kod FIKS (klucz "Fiks"; wszystkie filie o tym kodzie).
        /// </summary>
        public string[] AktualizacjaKontrahentow(string[] polaUp, string[] polaTyp, string[] rekordy, int uzytId, string klucz)
        {
            // Any value other than "Fiks" selects SKROT.
            string kolumnaKlucza = klucz == "Fiks" ? "FIKS" : "SKROT";
            int iKlucz = Array.IndexOf(polaUp, kolumnaKlucza);
            // A missing key column is reported as one message instead of failing on every record.
            if (iKlucz < 0)
                return new[] { "Brak kolumny " + kolumnaKlucza + " w pliku" };
            return DlaRekordow(rekordy, (polaczenie, w) =>
                Aktualizuj(polaczenie, "KONTRAHENT", polaUp, polaTyp, w, kolumnaKlucza) == 0 ? w[iKlucz] + ";Nie znaleziono kontrahenta" : null,
                w => w[iKlucz]);
        }
        #endregion

        #region Grupy rabatowe, magazyn, zamienniki
        /// <summary>
        /// Dodaje grupy rabatowe (rekordy "NAZWA|RABAT"); istniejąca nazwa jest nadpisywana albo
        /// zgłaszana.
        /// </summary>
        public string[] ImportGrupRabatowych(string[] rekordy, bool nadpisz, int uzytId)
        {
            // No klucz is passed here, so a database error ends the whole import.
            return DlaRekordow(rekordy, (polaczenie, w) =>
            {
                // An empty RABAT becomes NULL. The SELECT, INSERT and UPDATE share these
                // parameters.
                object[] parametry = { "@n", w[0], "@r", WartoscPola("rzeczywista", w[1]) };
                if (ZWBaza.Wartosc(polaczenie, "SELECT 1 FROM GRUPY_RABATOWE WHERE NAZWA = @n", parametry) == null)
                    ZWBaza.Wykonaj(polaczenie, "INSERT INTO GRUPY_RABATOWE (NAZWA, RABAT) VALUES (@n, @r)", parametry);
                else if (nadpisz)
                    ZWBaza.Wykonaj(polaczenie, "UPDATE GRUPY_RABATOWE SET RABAT = @r WHERE NAZWA = @n", parametry);
                else
                    return "Grupa rabatowa " + w[0] + " już istnieje";
                return null;
            });
        }

        /// <summary>
        /// Zapisuje dane magazynowe artykułów (rekordy zaczynają się od PREFIKS|INDEKS) w magazynie
        /// nrMagazynu.
        /// </summary>
        public string[] AktualizacjaMagazynu(string[] polaUp, string[] polaTyp, string[] rekordy, int nrMagazynu, int uzytId)
        {
            // The first two fields are taken as PREFIKS and INDEKS. The remaining columns are
            // renumbered from @p0.
            string[] kolumny = polaUp.Skip(2).ToArray();
            string[] typy = polaTyp.Skip(2).ToArray();
            // Built once for every record. Example: polaUp {PREFIKS, INDEKS, STAN} gives "...
            // (ART_ID, NR_MAGAZYNU, STAN) VALUES (@art, @mag, @p0) ON DUPLICATE KEY UPDATE STAN =
            // VALUES(STAN)".
            string sql = string.Format("INSERT INTO MAGAZYN (ART_ID, NR_MAGAZYNU{0}) VALUES (@art, @mag{1}) ON DUPLICATE KEY UPDATE {2}",
                string.Concat(kolumny.Select(k => ", " + k)), string.Concat(kolumny.Select((k, i) => ", @p" + i)),
                kolumny.Length == 0 ? "NR_MAGAZYNU = NR_MAGAZYNU" : string.Join(", ", kolumny.Select(k => k + " = VALUES(" + k + ")")));
            return DlaRekordow(rekordy, (polaczenie, w) =>
            {
                int artId = ZwrocArtId(polaczenie, w[0], w[1]);
                if (artId == 0)
                    return w[0] + ";" + w[1] + ";Nie znaleziono artykułu";
                // Types are skipped by two as well, so @pi lines up with kolumny[i].
                List<object> parametry = ParametryPol(typy, w.Skip(2).ToArray());
                parametry.AddRange(new object[] { "@art", artId, "@mag", nrMagazynu });
                ZWBaza.Wykonaj(polaczenie, sql, parametry.ToArray());
                return null;
            });
        }

        /// <summary>
        /// Powiązania artykuł -> zamiennik (rekordy "PREFIKS|INDEKS|PREFIKS_ZAM|INDEKS_ZAM|TYP"):
        /// typ 1 jednokierunkowy, 2 dwukierunkowy (oba kierunki), pusty lub "null" usuwa powiązanie.
        /// </summary>
        public string[] ImportZamiennikow_PrefiksIndeks(string[] rekordy)
        {
            return DlaRekordow(rekordy, (polaczenie, w) =>
            {
                int artId = ZwrocArtId(polaczenie, w[0], w[1]), zamId = ZwrocArtId(polaczenie, w[2], w[3]);
                // When both articles are missing, only the source article is named.
                if (artId == 0 || zamId == 0)
                    return string.Format("Nie znaleziono artykułu {0}", artId == 0 ? w[0] + " " + w[1] : w[2] + " " + w[3]);
                // The type is trimmed and compared case-insensitively, so " NULL " also removes
                // the link.
                string typ = w[4].Trim().ToLower();
                if (typ != "" && typ != "null" && typ != "1" && typ != "2")
                    return string.Format("{0} {1}: nieznany typ powiązania '{2}'", w[0], w[1], w[4]);
                // Removes the forward link and the reverse link only when it is two-way. Changing
                // 2 to 1 drops the reverse, while a separate one-way reverse link stays.
                ZWBaza.Wykonaj(polaczenie, "DELETE FROM ZAMIENNIKI WHERE (ART_ID = @a AND ART_ID_ZAM = @z) OR (ART_ID = @z AND ART_ID_ZAM = @a AND TYP = 2)", "@a", artId, "@z", zamId);
                // The upsert also turns an existing row for the same pair into the new type.
                const string zapisz = "INSERT INTO ZAMIENNIKI (ART_ID, ART_ID_ZAM, TYP) VALUES (@a, @z, @t) ON DUPLICATE KEY UPDATE TYP = @t";
                if (typ == "1" || typ == "2")
                    ZWBaza.Wykonaj(polaczenie, zapisz, "@a", artId, "@z", zamId, "@t", int.Parse(typ));
                // The reverse row also gets TYP 2, so a later change from either side removes both
                // rows.
                if (typ == "2")
                    ZWBaza.Wykonaj(polaczenie, zapisz, "@a", zamId, "@z", artId, "@t", 2);
                return null;
            });
        }

        /// <summary>
        /// Numery OE artykułów (rekordy "PREFIKS|INDEKS|NUMER_OE|OPERACJA"): 1 usuwa numer, każda
        /// inna wartość dodaje go lub aktualizuje.
        /// </summary>
        public string[] ImportZamiennikow_NumeryOE(string[] rekordy)
        {
            return DlaRekordow(rekordy, (polaczenie, w) =>
            {
                int artId = ZwrocArtId(polaczenie, w[0], w[1]);
                if (artId == 0)
                    return string.Format("Nie znaleziono artykułu {0} {1}", w[0], w[1]);
                // Only exactly "1" after trimming deletes the number. "", "0" and any other value
                // add or replace it.
                ZWBaza.Wykonaj(polaczenie, w[3].Trim() == "1"
                    ? "DELETE FROM NUMERY_OE WHERE ART_ID = @a AND NUMER_OE = @n"
                    : "REPLACE INTO NUMERY_OE (ART_ID, NUMER_OE) VALUES (@a, @n)", "@a", artId, "@n", w[2]);
                return null;
            });
        }

        public DataTable EksportZamiennikow()
        {
            // Each direction of a two-way link is a separate row.
            return ZWBaza.Tabela(@"SELECT a.PREFIKS AS prefiks_src, a.INDEKS AS indeks_src, z.PREFIKS AS prefiks_zam, z.INDEKS AS indeks_zam, zm.TYP AS typ
                FROM ZAMIENNIKI zm JOIN ARTYKUL a ON a.ART_ID = zm.ART_ID JOIN ARTYKUL z ON z.ART_ID = zm.ART_ID_ZAM ORDER BY a.PREFIKS, a.INDEKS");
        }
        #endregion

        #region Ceny specjalne i lokalizacje
        /// <summary>
        /// Ceny specjalne (rekordy "PREFIKS|INDEKS|CENA") dla każdego kontrahenta listy, ważne od-do;
        /// profiAuto zapisuje ceny bez kontrahenta. Cena o tym samym okresie jest zastępowana.
        /// </summary>
        public string[] ImportCenSpecjalnych(string[] rekordy, int[] kontrIds, DateTime od, DateTime doDnia, bool profiAuto)
        {
            // With profiAuto a single null contractor gives KONTR_ID NULL. An empty kontrIds
            // without profiAuto writes nothing, yet reports no errors.
            object[] kontrahenci = profiAuto ? new object[] { null } : kontrIds.Cast<object>().ToArray();
            return DlaRekordow(rekordy, (polaczenie, w) =>
            {
                int artId = ZwrocArtId(polaczenie, w[0], w[1]);
                if (artId == 0)
                    return string.Format("Nie znaleziono artykułu {0} {1}", w[0], w[1]);
                foreach (object kontrId in kontrahenci)
                {
                    // Dates are cut to the day, and an empty price becomes NULL.
                    object[] parametry = { "@k", kontrId, "@a", artId, "@od", od.Date, "@do", doDnia.Date, "@c", WartoscPola("rzeczywista", w[2]) };
                    // <=> also matches NULL KONTR_ID, which = would not. Only a price with exactly
                    // the same period is replaced; overlapping periods remain.
                    ZWBaza.Wykonaj(polaczenie, "DELETE FROM CENY_SPECJALNE WHERE KONTR_ID <=> @k AND ART_ID = @a AND DATA_OD = @od AND DATA_DO = @do", parametry);
                    ZWBaza.Wykonaj(polaczenie, "INSERT INTO CENY_SPECJALNE (KONTR_ID, ART_ID, CENA, DATA_OD, DATA_DO) VALUES (@k, @a, @c, @od, @do)", parametry);
                }
                return null;
            });
        }

        public bool UsunCenySpecjalne(int[] kontrIds)
        {
            // Stops at the first database error and returns false. Contractors handled before it
            // already have their prices deleted.
            try
            {
                using (MySqlConnection polaczenie = ZWBaza.Polacz())
                    foreach (int kontrId in kontrIds)
                        ZWBaza.Wykonaj(polaczenie, "DELETE FROM CENY_SPECJALNE WHERE KONTR_ID = @k", "@k", kontrId);
                return true;
            }
            catch (MySqlException)
            {
                return false;
            }
        }

        /// <summary>
        /// Kontrahenci o podanych skrótach jako "id|skrot"; nieznane skróty są pomijane.
        /// </summary>
        public IEnumerable<string> ZwrocDaneKontrahentaWgSkrotu(string[] skroty)
        {
            List<string> wynik = new List<string>();
            using (MySqlConnection polaczenie = ZWBaza.Polacz())
                foreach (string skrot in skroty)
                    foreach (DataRow dr in ZWBaza.Tabela(polaczenie, "SELECT KONTR_ID, SKROT FROM KONTRAHENT WHERE SKROT = @s", "@s", skrot.Trim()).Rows)
                        wynik.Add(dr[0] + "|" + dr[1]);
            return wynik;
        }

        /// <summary>
        /// Lokalizacje artykułów w magazynie (rekordy "PREFIKS|INDEKS|LOK_ID").
        /// </summary>
        public string[] ImportLokalizacji(string[] rekordy, int nrMagazynu, int uzytId)
        {
            return DlaRekordow(rekordy, (polaczenie, w) =>
            {
                int artId = ZwrocArtId(polaczenie, w[0], w[1]);
                if (artId == 0)
                    return string.Format("Nie znaleziono artykułu {0} {1}", w[0], w[1]);
                // An empty LOK_ID becomes NULL and clears the location of an existing row.
                ZWBaza.Wykonaj(polaczenie, "INSERT INTO MAGAZYN (ART_ID, NR_MAGAZYNU, LOK_ID) VALUES (@a, @m, @l) ON DUPLICATE KEY UPDATE LOK_ID = @l",
                    "@a", artId, "@m", nrMagazynu, "@l", WartoscPola("calkowita", w[2]));
                return null;
            });
        }

        /// <summary>
        /// Lokalizacje artykułów magazynu jako "prefiks|indeks|lokalizacja".
        /// </summary>
        public IEnumerable<string> EksportLokalizacji(int nrMagazynu)
        {
            // Articles without a location are left out. The export gives the location name, while
            // ImportLokalizacji expects LOK_ID.
            return ZWBaza.Tabela(@"SELECT a.PREFIKS, a.INDEKS, l.NAZWA FROM MAGAZYN m JOIN ARTYKUL a ON a.ART_ID = m.ART_ID
                JOIN LOKALIZACJE l ON l.LOK_ID = m.LOK_ID WHERE m.NR_MAGAZYNU = @m ORDER BY a.PREFIKS, a.INDEKS", "@m", nrMagazynu)
                .Rows.Cast<DataRow>().Select(dr => dr[0] + "|" + dr[1] + "|" + dr[2]).ToList();
        }
        #endregion

        #region Dodatkowe numery
        /// <summary>
        /// Zapisuje dodatkowe numery artykułów danego rodzaju; zwraca liczbę zapisanych.
        /// </summary>
        public int InsertArticlesNumber(List<ArtykulDodatkowyNumer> numery, int rodzaj)
        {
            int zapisane = 0;
            using (MySqlConnection polaczenie = ZWBaza.Polacz())
                foreach (ArtykulDodatkowyNumer numer in numery)
                    zapisane += ZWBaza.Wykonaj(polaczenie, "INSERT IGNORE INTO DODATKOWE_NUMERY (ART_ID, RODZAJ_ID, NUMER) VALUES (@a, @r, @n)",
                        "@a", numer.ArtykulId, "@r", rodzaj, "@n", numer.Numer);
            return zapisane;
        }
        #endregion

        #region Eksport PBR2
        /// <summary>
        /// Artykuły prefiksu ("" = bez prefiksu) z filtrami: tylko aktywne, tylko oferowane, tylko
        /// zwykłe towary. null przy błędzie.
        /// </summary>
        public DataTable ReturnArticlesToExportPBR2(string prefix, bool active, bool offered, bool cargoOnly)
        {
            try
            {
                // "" matches only empty prefixes, not NULL. Each false flag turns its filter off.
                // null is returned on a database error, and other exceptions propagate.
                return ZWBaza.Tabela(@"SELECT a.ART_ID, a.PREFIKS, a.INDEKS, a.NAZWA, a.KOD_KRESKOWY, a.CENA_DETALICZNA, a.AKTYWNY, a.OFEROWANY, a.RODZAJ, j.NAZWA AS JEDNOSTKA, v.OZNACZENIE AS STAWKA_VAT
                    FROM ARTYKUL a LEFT JOIN JEDNOSTKI_MIARY j ON j.NR_JEDNOSTKI_MIARY = a.NR_JEDNOSTKI_MIARY LEFT JOIN STAWKI_VAT v ON v.NR_STAWKI_VAT = a.NR_STAWKI_VAT
                    WHERE a.PREFIKS = @p AND (@aktywne = 0 OR a.AKTYWNY = 'T') AND (@oferowane = 0 OR a.OFEROWANY = 'T') AND (@towary = 0 OR a.RODZAJ = 'T')
                    ORDER BY a.INDEKS", "@p", prefix, "@aktywne", active, "@oferowane", offered, "@towary", cargoOnly);
            }
            catch (MySqlException)
            {
                return null;
            }
        }

        public IEnumerable<string> ReturnContractorsCountries()
        {
            // NULL and empty countries are left out.
            return ZWBaza.Tabela("SELECT DISTINCT KRAJ FROM KONTRAHENT WHERE KRAJ IS NOT NULL AND KRAJ <> '' ORDER BY KRAJ")
                .Rows.Cast<DataRow>().Select(dr => dr[0].ToString()).ToList();
        }

        public DataTable ReturnContrahentsToExportPBR2()
        {
            return TabelaLubNull("SELECT KONTR_ID, SKROT, NAZWA, NIP, KRAJ, MIASTO, ULICA, KOD_POCZTOWY, TELEFON, EMAIL FROM KONTRAHENT ORDER BY SKROT");
        }

        public DataTable ReturnCategoriesToExportPBR2()
        {
            return TabelaLubNull("SELECT KATEGORIA_ID, NAZWA FROM KATEGORIE ORDER BY NAZWA");
        }

        public DataTable ReturnAttributesToExportPBR2()
        {
            // WARTOSCI holds distinct values sorted and joined by '|', or NULL when the attribute
            // has no values. MySQL cuts GROUP_CONCAT at group_concat_max_len.
            return TabelaLubNull(@"SELECT at.ATRYBUT_ID, at.NAZWA, k.NAZWA AS KATEGORIA,
                (SELECT GROUP_CONCAT(DISTINCT aa.WARTOSC ORDER BY aa.WARTOSC SEPARATOR '|') FROM ARTYKUL_ATRYBUTY aa WHERE aa.ATRYBUT_ID = at.ATRYBUT_ID) AS WARTOSCI
                FROM ATRYBUTY at JOIN KATEGORIE k ON k.KATEGORIA_ID = at.KATEGORIA_ID ORDER BY k.NAZWA, at.NAZWA");
        }

        /// <summary>
        /// Callers must tell null (a database error) apart from an empty table (no rows).
        /// </summary>
        private static DataTable TabelaLubNull(string sql)
        {
            try
            {
                return ZWBaza.Tabela(sql);
            }
            catch (MySqlException)
            {
                return null;
            }
        }
        #endregion
    }
}
