/*
 * Reads a semicolon-separated import file against a list of fields built from an XML schema,
 * checks it line by line and field by field, and collects normalised records, error messages and
 * notices about duplicate keys. Callers register dictionaries, auto-created dictionaries with
 * their creation callback, and allowed-value lists before loading, because SprawdzPole consults
 * them for every value. Both public load methods run Wczytaj. Wczytaj matches header labels to
 * fields, narrows wczytanePola to the fields present in the file, and fills ListaRekordow and
 * ListaOryginalnychRekordow in parallel. ZwrocPolaDoAktualizacji and ZwrocTypyPol describe the
 * values of those records, so their result depends on the last load.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;

namespace SelroTro.ImportEksport
{
    /// <summary>
    /// Format pliku CSV importu opisany schematem XML (Definicja*.xml): plik rozdzielany średnikami,
    /// w pierwszej linii etykiety pól, dalej po jednej linii na rekord. Każde pole schematu ma
    /// etykietę, kolumnę bazy, typ (tekst z długością, calkowita, rzeczywista, data, TN), znacznik
    /// wymagalności i klucza oraz ewentualnie nazwę słownika.
    /// </summary>
    public class CSVFormat
    {
        /// <summary>
        /// Zakłada pozycję słownika o podanej nazwie i zwraca jej id.
        /// </summary>
        public delegate int DTworzenieSlownika(string nazwa);

        /// <summary>
        /// One field of the schema; Dlugosc 0 means a tekst field has no length limit, and Slownik
        /// null means the value is not mapped through a dictionary.
        /// </summary>
        private class Pole
        {
            public string Etykieta, Kolumna, Typ, Slownik;
            public int Dlugosc;
            public bool Wymagane, Klucz;
        }

        #region Pola prywatne
        /// <summary>
        /// Fields in schema order, filled only by the constructor; header matching, descriptions
        /// and label lookups all use this full list.
        /// </summary>
        private readonly List<Pole> pola = new List<Pole>();
        /// <summary>
        /// Fields actually read from the file, kept in schema order rather than file order; record
        /// values and the update column list follow this order.
        /// </summary>
        private List<Pole> wczytanePola;
        /// <summary>
        /// Keyed by dictionary name as used in the schema; each inner dictionary compares its keys
        /// case-insensitively because DodajSlownik rebuilds it that way.
        /// </summary>
        private readonly Dictionary<string, Dictionary<string, int>> slowniki = new Dictionary<string, Dictionary<string, int>>();
        /// <summary>
        /// Names of dictionaries whose missing entries may be created through
        /// metodaTworzeniaSlownika instead of being reported as errors.
        /// </summary>
        private readonly HashSet<string> slownikiAutomatyczne = new HashSet<string>();
        /// <summary>
        /// Keyed by database column, not label; values are compared case-sensitively with
        /// List.Contains.
        /// </summary>
        private readonly Dictionary<string, List<string>> checkListy = new Dictionary<string, List<string>>();
        /// <summary>
        /// Notices for skipped duplicate lines, cleared at the start of each load.
        /// </summary>
        private readonly List<string> zdublowane = new List<string>();
        private DTworzenieSlownika metodaTworzeniaSlownika;
        #endregion

        public CSVFormat(XmlDocument schemat)
        {
            foreach (XmlElement element in schemat.SelectNodes("/definicja/pole"))
            {
                // A field is required or a key only when its attribute is exactly "T"; a present
                // but non-numeric dlugosc makes int.Parse throw, so the schema cannot be loaded.
                this.pola.Add(new Pole
                {
                    Etykieta = element.GetAttribute("etykieta"),
                    Kolumna = element.GetAttribute("kolumna"),
                    Typ = element.GetAttribute("typ"),
                    Dlugosc = element.HasAttribute("dlugosc") ? int.Parse(element.GetAttribute("dlugosc")) : 0,
                    Wymagane = element.GetAttribute("wymagane") == "T",
                    Klucz = element.GetAttribute("klucz") == "T",
                    Slownik = element.HasAttribute("slownik") ? element.GetAttribute("slownik") : null
                });
            }
            // Until a file is loaded, the update columns and types cover every field of the
            // schema.
            this.wczytanePola = this.pola;
        }

        #region Wyniki
        /// <summary>
        /// Komunikaty sprawdzenia, które się nie powiodło.
        /// </summary>
        public List<string> ListaWynikowa { get; } = new List<string>();

        /// <summary>
        /// Wartości pól rekordów złączone '|', w kolejności ZwrocPolaDoAktualizacji.
        /// </summary>
        public List<string> ListaRekordow { get; } = new List<string>();

        /// <summary>
        /// Oryginalne linie pliku, równolegle do ListaRekordow.
        /// </summary>
        public List<string> ListaOryginalnychRekordow { get; } = new List<string>();

        /// <summary>
        /// Rekordy pominięte, bo ich klucz wystąpił wcześniej w pliku.
        /// </summary>
        public IEnumerable<string> ListaZdublowanych
        {
            get { return this.zdublowane; }
        }
        #endregion

        #region Słowniki
        /// <summary>
        /// Słownik pola: tekst w pliku -> id zapisywane w bazie.
        /// </summary>
        public void DodajSlownik(string nazwa, Dictionary<string, int> slownik)
        {
            // Copies the entries into a new dictionary with a case-insensitive comparer, so a file
            // value "kg" finds the entry "KG". Later changes to the caller's dictionary are not
            // seen, and a second call with the same name replaces the first.
            this.slowniki[nazwa] = new Dictionary<string, int>(slownik, StringComparer.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Słownik, którego brakujące pozycje zakłada metoda z RejestrujMetodeTworzeniaSlownika.
        /// </summary>
        public void DodajSlownikAutomatyczneTworzenie(string nazwa, Dictionary<string, int> slownik)
        {
            this.DodajSlownik(nazwa, slownik);
            // The name stays marked as automatic even if DodajSlownik is later called with the
            // same name.
            this.slownikiAutomatyczne.Add(nazwa);
        }

        public void RejestrujMetodeTworzeniaSlownika(DTworzenieSlownika metoda)
        {
            // Without a registered method, values missing from an automatic dictionary are
            // reported as errors like any other dictionary.
            this.metodaTworzeniaSlownika = metoda;
        }

        /// <summary>
        /// Dozwolone wartości kolumny bazy.
        /// </summary>
        public void DodajCheckListe(string kolumna, List<string> wartosci)
        {
            // Replaces any earlier list for the column; the list object is kept by reference.
            this.checkListy[kolumna] = wartosci;
        }
        #endregion

        #region Opis pól
        public string[] DajNaglowki()
        {
            return this.pola.Select(p => p.Etykieta).ToArray();
        }

        /// <summary>
        /// Kolumny bazy pól wczytanych z pliku (wszystkie pola schematu przed wczytaniem).
        /// </summary>
        public string[] ZwrocPolaDoAktualizacji()
        {
            return this.wczytanePola.Select(p => p.Kolumna).ToArray();
        }

        public string[] ZwrocTypyPol()
        {
            return this.wczytanePola.Select(p => p.Typ).ToArray();
        }

        public string PrzemapujPoleBazyNaEtykiete(string kolumna)
        {
            // Case-insensitive match on the database column; an unknown column is returned
            // unchanged, so callers always get some text to show.
            Pole pole = this.pola.FirstOrDefault(p => string.Equals(p.Kolumna, kolumna, StringComparison.OrdinalIgnoreCase));
            return pole == null ? kolumna : pole.Etykieta;
        }

        /// <summary>
        /// Linie pliku wzorcowego: nagłówek, a pod nim opis każdego pola.
        /// </summary>
        public IEnumerable<string> ZwrocInfoOPolach()
        {
            yield return string.Join(";", this.DajNaglowki());
            // For example, a required tekst field with Dlugosc 30 and dictionary JM is described
            // as "tekst(30) ze słownika JM, wymagane".
            yield return string.Join(";", this.pola.Select(this.OpisPola));
        }

        private string OpisPola(Pole pole)
        {
            // The length is shown only for tekst fields with a positive Dlugosc; other types show
            // the type name as written in the schema.
            string opis = pole.Typ == "tekst" && pole.Dlugosc > 0 ? string.Format("tekst({0})", pole.Dlugosc) : pole.Typ;
            if (pole.Slownik != null)
                opis += " ze słownika " + pole.Slownik;
            if (this.checkListy.ContainsKey(pole.Kolumna))
                opis += " [" + string.Join("/", this.checkListy[pole.Kolumna]) + "]";
            return opis + (pole.Klucz ? ", klucz" : "") + (pole.Wymagane ? ", wymagane" : ", opcjonalne");
        }
        #endregion

        #region Wczytywanie
        /// <summary>
        /// Pełny import: nagłówek musi zawierać wszystkie pola wymagane; sprawdza każdą linię i
        /// wczytuje rekordy. bezNaglowka: plik nie ma linii nagłówka, pola są w kolejności schematu.
        /// </summary>
        public bool SprawdzFormatCSV(string sciezka, int maksBledow, bool bezNaglowka, string nazwa)
        {
            // Full mode: all required fields must appear in the header, and duplicate keys are
            // always checked.
            return this.Wczytaj(sciezka, maksBledow, bezNaglowka, nazwa, true, true);
        }

        /// <summary>
        /// Aktualizacja: nagłówek zawiera pola klucza i dowolny podzbiór pozostałych.
        /// </summary>
        public bool WczytajCSVAktualizacja(string sciezka, int maksBledow, bool bezNaglowka, string nazwa, bool nieSprawdzajPowielania = false)
        {
            // Only key fields must be in the header; duplicate checking can be turned off by the
            // caller.
            return this.Wczytaj(sciezka, maksBledow, bezNaglowka, nazwa, false, !nieSprawdzajPowielania);
        }

        private bool Wczytaj(string sciezka, int maksBledow, bool bezNaglowka, string nazwa, bool pelny, bool sprawdzPowielanie)
        {
            // Results of a previous load are cleared, so the lists always describe one file.
            this.ListaWynikowa.Clear();
            this.ListaRekordow.Clear();
            this.ListaOryginalnychRekordow.Clear();
            this.zdublowane.Clear();
            // The whole file is read into memory with Encoding.Default before any checking.
            string[] linie = File.ReadAllLines(sciezka, Encoding.Default);
            // Without a header the schema labels stand in for it, so file columns must follow
            // schema order. An empty file with a header gives an empty header, which then fails on
            // every missing key or required field.
            string[] naglowek = bezNaglowka ? this.DajNaglowki() : (linie.Length > 0 ? linie[0].Split(';').Select(n => n.Trim()).ToArray() : new string[0]);

            Dictionary<Pole, int> kolumnyPliku = new Dictionary<Pole, int>();
            for (int i = 0; i < naglowek.Length; i++)
            {
                // Labels are matched case-insensitively after trimming.
                Pole pole = this.pola.FirstOrDefault(p => string.Equals(p.Etykieta, naglowek[i], StringComparison.OrdinalIgnoreCase));
                if (pole == null)
                    this.ListaWynikowa.Add(string.Format("{0}: nieznana kolumna '{1}' w nagłówku pliku", nazwa, naglowek[i]));
                else if (kolumnyPliku.ContainsKey(pole))
                    this.ListaWynikowa.Add(string.Format("{0}: kolumna '{1}' powtórzona w nagłówku pliku", nazwa, naglowek[i]));
                else
                    kolumnyPliku.Add(pole, i);
            }
            // Key fields are always needed in the header; other required fields are needed only in
            // full mode.
            foreach (Pole pole in this.pola.Where(p => !kolumnyPliku.ContainsKey(p) && (p.Klucz || (pelny && p.Wymagane))))
                this.ListaWynikowa.Add(string.Format("{0}: brak kolumny '{1}' w nagłówku pliku", nazwa, pole.Etykieta));
            // Header errors end the load before any data line is read, so the record lists stay
            // empty.
            if (this.ListaWynikowa.Count > 0)
                return false;
            // Header errors have already returned, so from here every header column maps to
            // exactly one field.
            this.wczytanePola = this.pola.Where(kolumnyPliku.ContainsKey).ToList();

            Dictionary<string, int> klucze = new Dictionary<string, int>();
            // Data starts at index 0 without a header and at 1 with one; nr + 1 is the 1-based
            // line number used in messages.
            for (int nr = bezNaglowka ? 0 : 1; nr < linie.Length; nr++)
            {
                if (linie[nr].Trim() == "")
                    continue;
                // The limit is checked before each non-blank line. With maksBledow 10, the line
                // after the tenth error adds the stop message and ends the loop. With maksBledow
                // 0, the first data line stops it at once, and the load returns false.
                if (this.ListaWynikowa.Count >= maksBledow)
                {
                    this.ListaWynikowa.Add(string.Format("{0}: przerwano sprawdzanie po {1} błędach", nazwa, maksBledow));
                    break;
                }
                string[] wartosciPliku = linie[nr].Split(';');
                // There is no quoting, so a semicolon inside a value adds a field and the line is
                // rejected for its field count.
                if (wartosciPliku.Length != naglowek.Length)
                {
                    this.ListaWynikowa.Add(string.Format("Linia {0}: liczba pól {1} zamiast {2}", nr + 1, wartosciPliku.Length, naglowek.Length));
                    continue;
                }
                List<string> wartosci = new List<string>();
                bool poprawny = true;
                foreach (Pole pole in this.wczytanePola)
                {
                    // Only columns mapped to a field are read, each trimmed before checking.
                    string wartosc = wartosciPliku[kolumnyPliku[pole]].Trim();
                    string blad = this.SprawdzPole(pole, ref wartosc);
                    if (blad != null)
                    {
                        // Errors beyond the limit are not recorded, but they still mark the line
                        // as invalid so it is not loaded.
                        if (this.ListaWynikowa.Count < maksBledow)
                            this.ListaWynikowa.Add(string.Format("Linia {0}, pole '{1}': {2}", nr + 1, pole.Etykieta, blad));
                        poprawny = false;
                    }
                    // SprawdzPole may have rewritten the value, for example a dictionary text into
                    // its id or a date into yyyy-MM-dd.
                    wartosci.Add(wartosc);
                }
                if (!poprawny)
                    continue;
                // Key values are taken in schema order from the checked and converted values.
                string[] wartosciKlucza = this.wczytanePola.Select((p, i) => p.Klucz ? wartosci[i] : null).Where(w => w != null).ToArray();
                // The key is upper-cased, so "ab1" and "AB1" count as the same record.
                string klucz = string.Join(";", wartosciKlucza).ToUpperInvariant();
                // When the file has no key fields, no line counts as a duplicate; klucze holds the
                // line number of the first occurrence for the message.
                if (sprawdzPowielanie && wartosciKlucza.Length > 0 && klucze.ContainsKey(klucz))
                {
                    this.zdublowane.Add(string.Format("{0};Pozycja powielona w linii {1} (pierwsza w linii {2})", string.Join(";", wartosciKlucza), nr + 1, klucze[klucz]));
                    continue;
                }
                // With duplicate checking off, a repeated key simply overwrites the stored line
                // number.
                klucze[klucz] = nr + 1;
                // Joining with '|' keeps the values apart because SprawdzPole rejects any value
                // containing '|'.
                this.ListaRekordow.Add(string.Join("|", wartosci));
                this.ListaOryginalnychRekordow.Add(linie[nr]);
            }
            // Duplicates do not make the result false; only entries in ListaWynikowa do.
            return this.ListaWynikowa.Count == 0;
        }

        /// <summary>
        /// Sprawdza wartość pola i zamienia ją na zapis rekordu (id słownika, liczba z kropką,
        /// data yyyy-MM-dd). Zwraca opis błędu albo null.
        /// </summary>
        private string SprawdzPole(Pole pole, ref string wartosc)
        {
            // An empty optional value skips all further checks and is stored as an empty string.
            if (wartosc == "")
                return pole.Wymagane ? "pole wymagane" : null;
            if (wartosc.Contains("|"))
                return "niedozwolony znak '|'";
            List<string> dozwolone;
            // The allowed-value list is checked against the trimmed text as written in the file,
            // before any dictionary or type conversion.
            if (this.checkListy.TryGetValue(pole.Kolumna, out dozwolone) && !dozwolone.Contains(wartosc))
                return string.Format("dozwolone wartości: {0}", string.Join(", ", dozwolone));
            Dictionary<string, int> slownik;
            // A dictionary named in the schema but never registered is skipped, and the raw text
            // goes on to the type check.
            if (pole.Slownik != null && this.slowniki.TryGetValue(pole.Slownik, out slownik))
            {
                int id;
                if (!slownik.TryGetValue(wartosc, out id))
                {
                    if (!this.slownikiAutomatyczne.Contains(pole.Slownik) || this.metodaTworzeniaSlownika == null)
                        return string.Format("wartość '{0}' nie występuje w słowniku {1}", wartosc, pole.Slownik);
                    // The new id is cached in the dictionary, so a value that repeats on later
                    // lines calls the creation method only once.
                    id = this.metodaTworzeniaSlownika(wartosc);
                    slownik[wartosc] = id;
                }
                // From here the type check applies to the id text, not to the original value.
                wartosc = id.ToString(CultureInfo.InvariantCulture);
            }
            switch (pole.Typ)
            {
                case "tekst":
                    // A non-positive Dlugosc means no length limit.
                    return pole.Dlugosc > 0 && wartosc.Length > pole.Dlugosc ? string.Format("tekst dłuższy niż {0} znaków", pole.Dlugosc) : null;
                case "calkowita":
                    int liczba;
                    // Only validated; the value is stored as written, so "+5" passes and stays
                    // "+5".
                    return int.TryParse(wartosc, NumberStyles.Integer, CultureInfo.InvariantCulture, out liczba) ? null : string.Format("'{0}' nie jest liczbą całkowitą", wartosc);
                case "rzeczywista":
                    decimal kwota;
                    // A comma is read as the decimal separator, so "12,50" becomes "12.50".
                    // Decimal keeps the scale, so the stored text is "12.50".
                    if (!decimal.TryParse(wartosc.Replace(',', '.'), NumberStyles.Number, CultureInfo.InvariantCulture, out kwota))
                        return string.Format("'{0}' nie jest liczbą", wartosc);
                    wartosc = kwota.ToString(CultureInfo.InvariantCulture);
                    return null;
                case "data":
                    DateTime data;
                    // Both yyyy-MM-dd and dd.MM.yyyy are accepted, and the value is always stored
                    // as yyyy-MM-dd.
                    if (!DateTime.TryParseExact(wartosc, new[] { "yyyy-MM-dd", "dd.MM.yyyy" }, CultureInfo.InvariantCulture, DateTimeStyles.None, out data))
                        return string.Format("'{0}' nie jest datą (rrrr-mm-dd)", wartosc);
                    wartosc = data.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
                    return null;
                case "TN":
                    // Lower-case "t" and "n" are accepted and stored upper-cased.
                    wartosc = wartosc.ToUpperInvariant();
                    return wartosc == "T" || wartosc == "N" ? null : "dozwolone wartości: T, N";
                default:
                    // Types not listed here get no format check.
                    return null;
            }
        }
        #endregion
    }
}
