using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MySqlConnector;
using SelroTro.ImportEksport;
using SelroTro.ObiektyDanych;
using SelroTro.Ogolne;
using SelroTro.Zwrotnica;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ImportEksport.Tests
{
    /// <summary>
    /// Świeża baza testowa z db/schema.sql i db/demo.sql; ustawienia wskazują na nią, a zalogowany
    /// jest użytkownik demo (wszystkie prawa).
    /// </summary>
    public class Baza
    {
        public static readonly string Katalog = Path.Combine(Path.GetTempPath(), "importeksport_testy");

        static Baza()
        {
            string db = Path.Combine(AppContext.BaseDirectory, "../../../../../db");
            using (MySqlConnection polaczenie = new MySqlConnection("Server=127.0.0.1;Port=3307;User ID=root;CharacterSet=utf8mb4"))
            {
                polaczenie.Open();
                new MySqlCommand("DROP DATABASE IF EXISTS importeksport_test; CREATE DATABASE importeksport_test CHARACTER SET utf8mb4 COLLATE utf8mb4_polish_ci; USE importeksport_test;"
                    + File.ReadAllText(Path.Combine(db, "schema.sql")) + File.ReadAllText(Path.Combine(db, "demo.sql")), polaczenie).ExecuteNonQuery();
            }
            CLOgolne.PolaczenieBazy = "Server=127.0.0.1;Port=3307;Database=importeksport_test;User ID=root;CharacterSet=utf8mb4";
            CLOgolne.SciezkaImportEksport = Katalog;
            Directory.CreateDirectory(Katalog);
            CLOgolne.AktualnieWybranaFilia = 1;
        }

        /// <summary>
        /// Loguje użytkownika i pokazuje nowe okno modułu, tak jak start programu.
        /// </summary>
        public static FmImportEksport Okno(string login = "demo")
        {
            CLUzytkownik.Zaloguj(login);
            FmImportEksport okno = new FmImportEksport(null);
            okno.Show();
            Application.DoEvents();
            return okno;
        }

        public static T Pole<T>(object obiekt, string nazwa)
        {
            return (T)obiekt.GetType().GetField(nazwa, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(obiekt);
        }

        /// <summary>
        /// Wpisuje ścieżkę pliku o podanych liniach w pole tekstowe zakładki.
        /// </summary>
        public static string Plik(Control okno, string poleSciezki, params string[] linie)
        {
            string sciezka = Path.Combine(Katalog, poleSciezki + ".csv");
            File.WriteAllLines(sciezka, linie);
            Pole<TextBox>(okno, poleSciezki).Text = sciezka;
            return sciezka;
        }

        /// <summary>
        /// Klika przycisk (null: żaden) i pompuje komunikaty, aż lista zawiera linię zaczynającą się od koniec.
        /// </summary>
        public static List<string> Kliknij(FmImportEksport okno, string przycisk, string lista, string koniec)
        {
            if (przycisk != null)
                Klik(okno, przycisk);
            ListBox lb = Pole<ListBox>(okno, lista);
            DateTime limit = DateTime.Now.AddSeconds(60);
            while (!lb.Items.Cast<string>().Any(l => l.StartsWith(koniec)) && DateTime.Now < limit)
                Application.DoEvents();
            return lb.Items.Cast<string>().ToList();
        }

        /// <summary>
        /// Wybiera zakładkę przycisku (na ukrytej zakładce PerformClick nic nie robi) i klika go.
        /// </summary>
        public static void Klik(FmImportEksport okno, string przycisk)
        {
            Button bt = Pole<Button>(okno, przycisk);
            Control strona = bt;
            while (!(strona is TabPage))
                strona = strona.Parent;
            Pole<TabControl>(okno, "tcImportExport").SelectedTab = (TabPage)strona;
            Application.DoEvents();
            bt.PerformClick();
        }

        /// <summary>
        /// Gdy otworzy się okno o podanym tytule (dialog modalny blokuje test), wykonuje na nim akcję.
        /// </summary>
        public static Timer PoOtwarciu(string tytul, Action<Form> akcja)
        {
            Timer okienko = new Timer { Interval = 50 };
            okienko.Tick += (s, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == tytul);
                if (dialog == null)
                    return;
                okienko.Stop();
                akcja(dialog);
            };
            okienko.Start();
            return okienko;
        }

        public static object Wartosc(string sql, params object[] parametry)
        {
            return ZWBaza.Wartosc(sql, parametry);
        }
    }
}
