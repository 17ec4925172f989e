/*
 * Imports extra article numbers from a pipe-separated CSV file into the database, and exports
 * articles, contractors, categories or attributes as one JSON file each into a folder the user
 * picks. The import and every export run on background workers, and each reports progress to a
 * list box through helper methods. An export starts in btExport_Click, which sets the shared
 * _exportPBR2Path and calls the matching Export method. That method gets a fresh worker from
 * SetExportPBR2BackgroundWorker, attaches one DoWork handler and starts it. The handler fetches
 * data through ZWImportEksport, feeds it into a ...ToExport object, serializes that with Json.NET
 * and writes the file.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using System.ComponentModel;
using System.Linq;

using SelroTro.ModulBazowy;

using SelroTro.Zwrotnica;
using SelroTro.MotoDB.Dtos;
using System.Collections.Generic;
using SelroTro.Ogolne;
using SelroTro.Komponenty.TreeList;
using Newtonsoft.Json;

namespace SelroTro.ImportEksport
{
    public partial class FmImportEksport : FmModulBazowy
    {

        #region dodatkowe numery
        //Import dodatkowych numerów do artykułu
        private void DodatkoweNumeryImport(object sender, DoWorkEventArgs e)
        {
            // Any exception in the steps below lands in the catch, which overwrites a fixed error
            // file in the working directory with the message and stack trace instead of letting it
            // propagate.
            try
            {
                PowiadomLbDodatkoweNumery("Import dodatkowych numerów z pliku:" + tbSciezkaImportDodatkoweNumery.Text);

                // SprawdzCSV returns the literal "OK" when the file passes; any other string is
                // treated as the message to show, and the import ends there.
                string czyFormatJestOK = CSVValid.SprawdzCSV(this.tbSciezkaImportDodatkoweNumery.Text, true);

                PowiadomLbDodatkoweNumery("Sprawdzanie poprawności pliku csv.");

                if (czyFormatJestOK == "OK")
                {
                    PowiadomLbDodatkoweNumery("Format pliku CSV jest poprawny.");
                }
                else
                {
                    PowiadomLbDodatkoweNumery(czyFormatJestOK);
                    return;
                }

                // CzyPrzerwac is checked between stages, and a true result ends the import before
                // anything is written to the database.
                if (CzyPrzerwac(bwDodatkoweNumery, e))
                {
                    return;
                }
                // The same schema file produces the template headers in
                // llWzorDodatkoweNumery_LinkClicked, so the template and the import check use one
                // column definition.
                CSVFormat format = new CSVFormat(this.DajSchematXml("DefinicjaDodatkoweNumery.xml"));

                if (CzyPrzerwac(bwDodatkoweNumery, e))
                {
                    return;
                }

                PowiadomLbDodatkoweNumery("Sprawdzanie formatu danych.");
                // When the check fails, every message collected in ListaWynikowa is shown and the
                // import stops; when it passes, ListaRekordow holds the records used below.
                if (format.SprawdzFormatCSV(this.tbSciezkaImportDodatkoweNumery.Text, 20, false, "Dodatkowe Numery"))
                {
                    PowiadomLbDodatkoweNumery("Format danych, w pliku, jest poprawny.");
                }
                else
                {
                    foreach (string s in format.ListaWynikowa)
                    {
                        PowiadomLbDodatkoweNumery(s);
                    }
                    return;
                }

                if (CzyPrzerwac(bwDodatkoweNumery, e))
                {
                    return;
                }

                PowiadomLbDodatkoweNumery("Początek importu danych dodatkowych numerów.");
                ZWArtykul zwArtykul = new ZWArtykul();
                List<ArtykulDodatkowyNumer> listNumbers = new List<ArtykulDodatkowyNumer>();
                
                // The kind of number comes from a modal dialog, and cancelling it ends the import
                // before any row is read; the chosen Rodzaj is passed with the whole list to the
                // insert.
                FmDodatkoweNumeryRodzaj dialog = new FmDodatkoweNumeryRodzaj();
                if (dialog.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                {
                    return;
                }

                int rodzaj = dialog.Rodzaj;
                PowiadomLbDodatkoweNumery(String.Format("Liczba wierszy {0}", format.ListaRekordow.Count));
                int poprawne = 0;
                // Each record is split on '|', and only records with exactly three parts (prefix,
                // index, number) are used; others are skipped without a message. For example
                // "ABC|123|X9" gives prefix ABC, index 123 and number X9, while "ABC|123" is
                // ignored.
                for (int i = 0; i < format.ListaRekordow.Count; i++)
                {
                    string[] rekord = format.ListaRekordow[i].Split('|');
                    if (rekord.Length == 3)
                    {
                        string prefix = rekord[0];
                        string index = rekord[1];
                        string numer = rekord[2];

                        // ZwrocArtykulIdMBIZ returns -1 when the prefix and index match no
                        // article; such rows are reported and left out, so poprawne counts only
                        // the rows that will be sent to the database.
                        int artId = zwArtykul.ZwrocArtykulIdMBIZ(prefix, index);

                        if (artId != -1)
                        {
                            listNumbers.Add(new ArtykulDodatkowyNumer
                            {
                                ArtykulId = artId,
                                Numer = numer
                            });
                            poprawne++;
                        }
                        else
                        {
                            PowiadomLbDodatkoweNumery("Podany artykuł o danych Prefiks: " + prefix + "  Indeks: " + index + "  nie istnieje.");
                        }
                    }
                    // This progress line is written for every record, skipped ones included, so
                    // i+1 of Count tracks the position in the file and not the number of rows
                    // accepted.
                    PowiadomLbDodatkoweNumery( String.Format("Wczytywnie wiersza {0}/{1}", i+1, format.ListaRekordow.Count) );
                }

                PowiadomLbDodatkoweNumery("Zakończenie wczytywania wierszy");
                PowiadomLbDodatkoweNumery("Ilość poprawnych artykułów: " + poprawne.ToString());
                PowiadomLbDodatkoweNumery("Zapis do bazy danych");

                // All collected numbers go to the database in one call, and its returned count is
                // shown against the file total, for example 8 of 10 when two rows were rejected
                // above; the call is made even when the list is empty.
                int count = new ZWImportEksport().InsertArticlesNumber(listNumbers, rodzaj);
                PowiadomLbDodatkoweNumery(String.Format("Pomyślnie przetworzono: {0} z {1} rekordów znajdujących się w pliku.", count, format.ListaRekordow.Count ) );



            }
            catch (Exception ex) // je żeli wystapil blad 
            {
                PowiadomLbDodatkoweNumery("Wystąpił błąd podczas importu dodatkowych numerów - zajrzyj do pliku import_dodatkowe_numery_blad.txt");
                StreamWriter file_log = new StreamWriter("import_dodatkowe_numery_blad.txt", false);
                file_log.WriteLine(ex.Message + "\n" + ex.StackTrace);
                file_log.Close();
            }
        }
        //Import dodatkowych numerów do artykułu koniec

        private void bwDodatkoweNumery_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Runs after the import worker ends, whether it finished, returned early or went
            // through the catch, and puts the controls back into their idle state.
            btPrzerwijDodatkoweNumery.Enabled = false;
            this.panel26.Enabled = true;
            PowiadomLbDodatkoweNumery("Koniec importu dodatkowych numerów");
        }

        //Import dodatkowych numerów
        private void llWzorDodatkoweNumery_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Only a non-empty path leads to writing the template.
            string plik = DajSciezkeZapisu("PBImportDodatkowychNumerow.csv");
            if (plik != "")
            {
                CSVFormat format = new CSVFormat(this.DajSchematXml("DefinicjaDodatkoweNumery.xml"));
                // The template holds just the header line from the schema; the using block closes
                // the writer before Excel can be asked to open the file.
                using (CSVWriter o_dane_csv = new CSVWriter("", plik))
                {
                    o_dane_csv.DodajLinie(format.DajNaglowki());
                }
                if (MessageBox.Show("Czy chesz otworzyć plik wzorcowy ?", "", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                {
                    // The path is wrapped in quotes so that a path with spaces reaches the program
                    // as one argument.
                    System.Diagnostics.Process.Start("excel", "\"" + plik + "\"");
                }
            }
        }
        #endregion

        #region Exports

        #region General
        /// <summary>
        /// The combo binds to the dictionary through a BindingSource: Key is the ExportOptions
        /// value as an int and Value is the label shown. btExport_Click and
        /// cbExportOptionsPBR2_SelectedIndexChanged parse SelectedValue back to that int.
        /// </summary>
        private void LoadExportOptions()
        {
            var exportOptions = new Dictionary<int, string>
            {
                { (int)Enums.ExportOptions.Articles, "Artykuły"},
                { (int)Enums.ExportOptions.Contrahents, "Kontrahenci"},
                { (int)Enums.ExportOptions.Categories, "Kategorie"},
                { (int)Enums.ExportOptions.Attributes, "Atrybuty"}

            };
            this.cbExportOptionsPBR2.DisplayMember = "Value";
            this.cbExportOptionsPBR2.ValueMember = "Key";
            this.cbExportOptionsPBR2.DataSource = new BindingSource(exportOptions, null);
        }
        #region General events
        /// <summary>
        /// _exportPBR2Path is reset from the text box on each click and then gets a fixed file name
        /// appended, so repeated clicks do not stack names. For example, folder C:\out with
        /// Categories gives "C:\out/categoriesExportPBR2.txt"; the worker handlers read that field.
        /// </summary>
        private void btExport_Click(object sender, System.EventArgs e)
        {
            if (string.IsNullOrEmpty(rtbExportPBR2Path.Text))
            {
                Teksty.Blad("Ścieżka zapisu nie została wybrana");
                return;
            }

            _exportPBR2Path = rtbExportPBR2Path.Text;
            // SelectedValue is the Key of the chosen pair, turned into a string and parsed so it
            // can be compared with the enum cases.
            int selected = int.Parse(this.cbExportOptionsPBR2.SelectedValue.ToString());

            switch (selected)
            {
                case (int)Enums.ExportOptions.Articles:
                    _exportPBR2Path += "/articlesExportPBR2.txt";
                    ExportArticles();
                    break;
                case (int)Enums.ExportOptions.Contrahents:
                    _exportPBR2Path += "/contrahentsExportPBR2.txt";
                    ExportContrahents();
                    break;
                case (int)Enums.ExportOptions.Categories:
                    _exportPBR2Path += "/categoriesExportPBR2.txt";
                    ExportCategories();
                    break;
                case (int)Enums.ExportOptions.Attributes:
                    _exportPBR2Path += "/attributesExportPBR2.txt";
                    ExportAttributes();
                    break;
                // A key outside the four options exports nothing.
                default:
                    break;
            }
        }

        //Otworzenie folderu zapisu eksportu
        private void btExportPBR2Path_Click(object sender, System.EventArgs e)
        {
            FolderBrowserDialog fbdPath = new FolderBrowserDialog();
            if (fbdPath.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                this.rtbExportPBR2Path.Text = fbdPath.SelectedPath;
            }
        }

        /// <summary>
        /// Only articles and contractors have options: articles get the prefix tab and contractors
        /// the country-symbol tab, while any other choice collapses the options panel.
        /// </summary>
        private void cbExportOptionsPBR2_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            int selected = int.Parse(this.cbExportOptionsPBR2.SelectedValue.ToString());

            switch (selected)
            {
                case (int)Enums.ExportOptions.Articles:
                    SetTabsForArticles();
                    break;
                case (int)Enums.ExportOptions.Contrahents:
                    SetCountriesSymbolsTab();
                    break;
                default:
                    this.scExportPBR2.Panel1Collapsed = true;
                    break;
            }
        }
        #endregion

        #region General tabs
        #region Articles
        /// <summary>
        /// The tab pages are cleared first so that switching options back and forth never shows a
        /// page twice.
        /// </summary>
        private void SetTabsForArticles()
        {
            this.tbExportPBR2.TabPages.Clear();
            SetPrefixesTab();
            this.scExportPBR2.Panel1Collapsed = false;
        }

        private void SetPrefixesTab()
        {
            this.tbExportPBR2.TabPages.Add(this.tabPrefixes);

            chLbPrefixes.Items.Clear();

            // Empty prefixes are listed as "Brak prefiksu", and ExportArticlesPBR2 maps that label
            // back to "" before querying, so articles without a prefix can still be exported.
            var prefixes = new ZWArtykul().ZwrocPrefiksy(0).ToList();

            foreach (var prefix in prefixes)
            {
                if (string.IsNullOrEmpty(prefix))
                {
                    chLbPrefixes.Items.Add("Brak prefiksu");
                }
                else
                {
                    chLbPrefixes.Items.Add(prefix);
                }
            }

            // The check-all handler is called directly so every prefix starts checked; it never
            // reads its arguments, so passing null is harmless.
            btCheckAllPrefixes_Click(null, null);
        }
        #endregion

        #region Tabs events

        #region Prefixes
        private void btCheckAllPrefixes_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < chLbPrefixes.Items.Count; i++)
            {
                chLbPrefixes.SetItemChecked(i, true);
            }
        }

        private void btUncheckAllPrefixes_Click(object sender, System.EventArgs e)
        {
            for (int i = 0; i < chLbPrefixes.Items.Count; i++)
            {
                chLbPrefixes.SetItemChecked(i, false);
            }
        }
        #endregion

        #endregion
        #endregion

        #region Back g worker
        /// <summary>
        /// CancelAsync only requests a stop, and the handlers notice it at their CzyPrzerwac
        /// checkpoints, which is why the user is told to wait.
        /// </summary>
        private void btAbort_Click(object sender, EventArgs e)
        {
            if (bwExportPBR2.IsBusy)
            {
                bwExportPBR2.CancelAsync();
                NotifyLbExportPBR2(" Czekaj, trwa anulowanie eksportu danych ....", true);
            }
        }

        /// <summary>
        /// Matches AddTextLbExportPBR2 so that the method can be marshalled to the UI thread
        /// through Invoke.
        /// </summary>
        private delegate void AddTextExportPBR2(string info, bool nextLine);

        /// <summary>
        /// Called from worker threads. Invoke runs the update on the UI thread and blocks the
        /// caller until the list box has changed, so messages appear in the order they were sent.
        /// </summary>
        private void NotifyLbExportPBR2(string info, bool nextLine)
        {
            AddTextExportPBR2 d = new AddTextExportPBR2(AddTextLbExportPBR2);
            this.Invoke(d, new object[] { info, nextLine });
        }

        /// <summary>
        /// When nextLine is false, the last line is replaced instead of a new one being added,
        /// which allows a progress line to be updated in place; every call in this class passes
        /// true.
        /// </summary>
        private void AddTextLbExportPBR2(string text, bool nextLine)
        {
            if (!nextLine && lbExportPBR2.Items.Count > 0)
            {
                lbExportPBR2.Items.RemoveAt(lbExportPBR2.Items.Count - 1);
            }

            lbExportPBR2.Items.Add(text);
            ScrollListBoxToBottom(lbExportPBR2);
        }
        #endregion
        #endregion

        #region Articles
        /// <summary>
        /// At least one prefix must be checked, otherwise an error is shown and no worker is
        /// started.
        /// </summary>
        private void ExportArticles()
        {
            if (chLbPrefixes.CheckedItems.Count < 1)
            {
                Teksty.Blad("Nie wybrano żadnego prefiksu do eksportu");
                return;
            }

            SetExportPBR2BackgroundWorker();

            // The handler is attached to the worker just created by SetExportPBR2BackgroundWorker,
            // so that worker runs only this one DoWork handler.
            bwExportPBR2.DoWork += ExportArticlesPBR2;

            bwExportPBR2.RunWorkerAsync();
        }
        #region Back g worker
        /// <summary>
        /// Disables the controls that could start another export and enables abort;
        /// bwExportPBR2_RunWorkerCompleted reverses this. Because a new worker is created for each
        /// export, DoWork handlers attached for earlier exports stay on the old workers and are not
        /// run again.
        /// </summary>
        private void SetExportPBR2BackgroundWorker()
        {
            this.cbExportOptionsPBR2.Enabled = false;
            this.btExportPBR2Path.Enabled = false;
            this.btExport.Enabled = false;
            btAbort.Enabled = true;

            if (bwExportPBR2 != null)
            {
                if (bwExportPBR2.IsBusy == true)
                {
                    MessageBox.Show("Trwa import poczekaj na zakończenie");
                    return;
                }
            }

            // The log list is cleared before each new run.
            this.lbExportPBR2.Items.Clear();

            bwExportPBR2 = new BackgroundWorker();
            bwExportPBR2.WorkerSupportsCancellation = true;
            bwExportPBR2.RunWorkerCompleted += bwExportPBR2_RunWorkerCompleted;
        }


        /// <summary>
        /// Runs on the UI thread after DoWork ends, whether it finished, returned after
        /// cancellation or went through the catch, so the finish messages appear in every case.
        /// </summary>
        private void bwExportPBR2_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            btAbort.Enabled = false;
            btExport.Enabled = true;
            this.cbExportOptionsPBR2.Enabled = true;
            this.btExportPBR2Path.Enabled = true;
            NotifyLbExportPBR2("Zakończono eksport danych do pliku", true);
            NotifyLbExportPBR2("Godzina zakończenia: " + DateTime.Now.ToShortTimeString(), true);
        }
        #endregion

        private void ExportArticlesPBR2(object sender, DoWorkEventArgs e)
        {
            // Each checked prefix is queried on its own with the three filter flags, and the rows
            // are merged into one ArticlesToExport. A query that returns null is reported and
            // skipped, so the file can end up holding only some of the prefixes.
            try
            {
                // The filters and the checked prefixes are read once at the start, so every prefix
                // in this run uses the same settings.
                var prefixes = chLbPrefixes.CheckedItems.Cast<object>().ToList();
                bool active = cbActiveArticles.Checked;
                bool offered = cbOfferedArticles.Checked;
                bool cargoOnly = cbCargoOnly.Checked;

                NotifyLbExportPBR2("Rozpoczęcie eksportu artykułów do ścieżki " + _exportPBR2Path, true);
                NotifyLbExportPBR2("Godzina rozpoczęcia: " + DateTime.Now.ToShortTimeString(), true);
                // On cancellation at this first checkpoint the handler returns before the loop, so
                // no file is written.
                if (CzyPrzerwac(bwExportPBR2, e))
                {
                    return;
                }

                NotifyLbExportPBR2("Sprawdzanie wybranych prefiksów.", true);

                ArticlesToExport articlesToExport = new ArticlesToExport();

                foreach (var prefix in prefixes)
                {
                    NotifyLbExportPBR2(string.Format("Pobieranie danych dla prefiksu: \"{0}\"...", prefix), true);
                    // Checkpoints inside the loop use break and not return: leaving the loop still
                    // reaches the serialization below, so a cancelled run writes the prefixes
                    // gathered so far.
                    if (CzyPrzerwac(bwExportPBR2, e))
                    {
                        break;
                    }

                    // The "Brak prefiksu" label is turned back into an empty prefix for the query.
                    var articles = new ZWImportEksport().ReturnArticlesToExportPBR2(prefix.ToString() == "Brak prefiksu" ? "" : prefix.ToString(), active, offered, cargoOnly);

                    if (CzyPrzerwac(bwExportPBR2, e))
                    {
                        break;
                    }

                    if (articles == null)
                    {
                        NotifyLbExportPBR2(string.Format("Wystąpił błąd podczas pobierania danych dla prefiksu: \"{0}\".", prefix), true);
                    }
                    else
                    {
                        if (CzyPrzerwac(bwExportPBR2, e))
                        {
                            break;
                        }

                        NotifyLbExportPBR2(string.Format("Rozpoczęcie przetwarzania danych dla prefiksu: \"{0}\".", prefix), true);

                        articlesToExport.AddArticlesToExport(articles);

                        NotifyLbExportPBR2(string.Format("Zakończono przetwarzanie danych dla prefiksu: \"{0}\".", prefix), true);
                    }
                }

                NotifyLbExportPBR2("Rozpoczęcie zapisywania danych do pliku...", true);

                // The whole collection becomes one JSON string, and WriteAllText creates the file
                // or overwrites an existing one at the path.
                var exportString = JsonConvert.SerializeObject(articlesToExport);

                File.WriteAllText(_exportPBR2Path, exportString);

                NotifyLbExportPBR2("Zakończono zapis danych do pliku " + _exportPBR2Path, true);
            }
            catch (Exception ex) // je żeli wystapil blad 
            {
                // Errors are written to a fixed file in the working directory, which is
                // overwritten on each failure.
                NotifyLbExportPBR2("Wystąpił błąd podczas eksportu - zajrzyj do pliku blad_eksport_artykuly_pbr2.txt", true);
                var file_log = new StreamWriter("blad_eksport_artykuly_pbr2.txt", false);
                file_log.WriteLine(ex.Message + "\n" + ex.StackTrace);
                file_log.Close();
            }
        }
        #endregion
        #region Contrahents
        /// <summary>
        /// Builds one row per contractor country with a combo of the Country enum values next to
        /// it; ExportContrahents reads the chosen values back from these rows.
        /// </summary>
        private void SetCountriesSymbolsTab()
        {
            this.scExportPBR2.Panel1Collapsed = false;
            this.tbExportPBR2.TabPages.Clear();
            this.tbExportPBR2.TabPages.Add(this.tabCountries);

            // BeginUpdate and EndUpdate bracket the rebuild so the list is redrawn once rather
            // than after every row.
            this.clvCountriesSymbols.BeginUpdate();

            this.clvCountriesSymbols.Items.Clear();
            this.clvCountriesSymbols.Columns.Clear();
            this.clvCountriesSymbols.Columns.Add("Kraj", 80, System.Drawing.ContentAlignment.MiddleLeft);
            this.clvCountriesSymbols.Columns.Add("Symbol", 60, System.Drawing.ContentAlignment.MiddleLeft);

            var countries = new ZWImportEksport().ReturnContractorsCountries();

            foreach (var country in countries)
            {
                ContainerListViewItem item = this.clvCountriesSymbols.Items.Add("");
                item.SubItems[0].Text = country;

                // Each row gets its own ComboBox, so each country keeps an independent selection.
                ComboBox cb = new ComboBox();
                cb.Width = 60;
                cb.DisplayMember = "Value";
                cb.ValueMember = "Key";
                cb.DataSource = Enum.GetValues(typeof(Country));

                item.SubItems[1].ItemControl = cb;
            }

            this.clvCountriesSymbols.EndUpdate();
        }

        /// <summary>
        /// Builds the country-to-symbol map on the UI thread before the worker starts, and stores
        /// it in _countrySymbolPairs for ContrahentsToExport. If a country name appears twice, the
        /// first row wins because later duplicates are skipped by ContainsKey.
        /// </summary>
        private void ExportContrahents()
        {
            _countrySymbolPairs = new Dictionary<string, string>();

            foreach (ContainerListViewItem item in this.clvCountriesSymbols.Items)
            {
                if (!_countrySymbolPairs.ContainsKey(item.SubItems[0].Text))
                {
                    // If ItemControl is not a ComboBox, the null-conditional operator cuts off the
                    // whole chain and null is stored for that country.
                    _countrySymbolPairs.Add(item.SubItems[0].Text, (item.SubItems[1].ItemControl as ComboBox)?.SelectedValue.ToString());
                }
            }

            SetExportPBR2BackgroundWorker();

            bwExportPBR2.DoWork += ExportContrahentsPBR2;

            bwExportPBR2.RunWorkerAsync();
        }

        /// <summary>
        /// Unlike the article export, every cancellation checkpoint here returns before the file is
        /// written, so a cancelled run leaves any existing file untouched.
        /// </summary>
        private void ExportContrahentsPBR2(object sender, DoWorkEventArgs e)
        {
            try
            {
                NotifyLbExportPBR2("Rozpoczęcie eksportu kontrahentów do ścieżki " + _exportPBR2Path, true);
                NotifyLbExportPBR2("Godzina rozpoczęcia: " + DateTime.Now.ToShortTimeString(), true);
                if (CzyPrzerwac(bwExportPBR2, e))
                {
                    return;
                }

                NotifyLbExportPBR2("Pobieranie danych kontrahentów...", true);
                // The result is used as a DataTable whose rows are processed one by one; null
                // means the fetch failed, and that ends the export with a message.
                var contrahents = new ZWImportEksport().ReturnContrahentsToExportPBR2();

                if (contrahents == null)
                {
                    NotifyLbExportPBR2("Wystąpił błąd podczas pobierania danych kontrahentów.", true);
                    return;
                }

                NotifyLbExportPBR2("Zakończono pobieranie danych kontrahentów...", true);
                NotifyLbExportPBR2("Rozpoczęcie przetwarzania danych", true);
                // The converter receives the country-symbol map built in ExportContrahents, so
                // each row can be matched against it.
                var contrahentsToExport = new ContrahentsToExport(_countrySymbolPairs);
                foreach (DataRow contrahent in contrahents.Rows)
                {
                    if (CzyPrzerwac(bwExportPBR2, e))
                    {
                        return;
                    }

                    contrahentsToExport.AddContrahentToExport(contrahent);
                }

                NotifyLbExportPBR2("Zakończono przetwarzanie danych kontrahentów.", true);

                if (CzyPrzerwac(bwExportPBR2, e))
                {
                    return;
                }

                NotifyLbExportPBR2("Rozpoczęcie zapisywania danych do pliku...", true);

                var exportString = JsonConvert.SerializeObject(contrahentsToExport);

                File.WriteAllText(_exportPBR2Path, exportString);

                NotifyLbExportPBR2("Zakończono zapis danych do pliku " + _exportPBR2Path, true);
            }
            catch (Exception ex) // je żeli wystapil blad 
            {
                NotifyLbExportPBR2("Wystąpił błąd podczas eksportu - zajrzyj do pliku blad_eksport_kontrahentów_pbr2.txt", true);
                var file_log = new StreamWriter("blad_eksport_kontrahentów_pbr2.txt", false);
                file_log.WriteLine(ex.Message + "\n" + ex.StackTrace);
                file_log.Close();
            }
        }
        #endregion
        #region Categories
        /// <summary>
        /// Categories have no options, so the worker starts at once using the path set in
        /// btExport_Click.
        /// </summary>
        private void ExportCategories()
        {
            SetExportPBR2BackgroundWorker();

            bwExportPBR2.DoWork += ExportCategoriesPBR2;

            bwExportPBR2.RunWorkerAsync();
        }

        /// <summary>
        /// Follows the contractor pattern: fetch, convert row by row, serialize and write. A null
        /// result or a cancellation returns before the file is written.
        /// </summary>
        private void ExportCategoriesPBR2(object sender, DoWorkEventArgs e)
        {
            try
            {
                NotifyLbExportPBR2("Rozpoczęcie eksportu kategorii do ścieżki " + _exportPBR2Path, true);
                NotifyLbExportPBR2("Godzina rozpoczęcia: " + DateTime.Now.ToShortTimeString(), true);
                if (CzyPrzerwac(bwExportPBR2, e))
                {
                    return;
                }

                NotifyLbExportPBR2("Pobieranie danych kategorii...", true);
                var categories = new ZWImportEksport().ReturnCategoriesToExportPBR2();

                if (categories == null)
                {
                    NotifyLbExportPBR2("Wystąpił błąd podczas pobierania danych kategorii.", true);
                    return;
                }

                NotifyLbExportPBR2("Zakończono pobieranie danych kategorii...", true);
                NotifyLbExportPBR2("Rozpoczęcie przetwarzania danych", true);
                var categoriesToExport = new CategoriesToExport();

                foreach (DataRow category in categories.Rows)
                {
                    if (CzyPrzerwac(bwExportPBR2, e))
                    {
                        return;
                    }

                    categoriesToExport.AddCategoryToExport(category);
                }

                NotifyLbExportPBR2("Zakończono przetwarzanie danych kategorii.", true);

                if (CzyPrzerwac(bwExportPBR2, e))
                {
                    return;
                }

                NotifyLbExportPBR2("Rozpoczęcie zapisywania danych do pliku...", true);

                var exportString = JsonConvert.SerializeObject(categoriesToExport);

                File.WriteAllText(_exportPBR2Path, exportString);

                NotifyLbExportPBR2("Zakończono zapis danych do pliku " + _exportPBR2Path, true);
            }
            catch (Exception ex) // je żeli wystapil blad 
            {
                NotifyLbExportPBR2("Wystąpił błąd podczas eksportu - zajrzyj do pliku blad_eksport_kategorii_pbr2.txt", true);
                var file_log = new StreamWriter("blad_eksport_kategorii_pbr2.txt", false);
                file_log.WriteLine(ex.Message + "\n" + ex.StackTrace);
                file_log.Close();
            }
        }
        #endregion
        #region Attributes
        /// <summary>
        /// Attributes have no options either, so this only prepares and starts the worker.
        /// </summary>
        private void ExportAttributes()
        {
            SetExportPBR2BackgroundWorker();

            bwExportPBR2.DoWork += ExportAttributesPBR2;

            bwExportPBR2.RunWorkerAsync();
        }

        /// <summary>
        /// Same flow as the category export, with attribute rows fed into AttributesToExport; a
        /// null result or a cancellation leaves the file unwritten.
        /// </summary>
        private void ExportAttributesPBR2(object sender, DoWorkEventArgs e)
        {
            try
            {
                NotifyLbExportPBR2("Rozpoczęcie eksportu atrybutów do ścieżki " + _exportPBR2Path, true);
                NotifyLbExportPBR2("Godzina rozpoczęcia: " + DateTime.Now.ToShortTimeString(), true);
                if (CzyPrzerwac(bwExportPBR2, e))
                {
                    return;
                }

                NotifyLbExportPBR2("Pobieranie danych atrybutów...", true);
                var attributes = new ZWImportEksport().ReturnAttributesToExportPBR2();

                if (attributes == null)
                {
                    NotifyLbExportPBR2("Wystąpił błąd podczas pobierania danych atrybutów.", true);
                    return;
                }

                NotifyLbExportPBR2("Zakończono pobieranie danych atrybutów...", true);
                NotifyLbExportPBR2("Rozpoczęcie przetwarzania danych", true);
                var attributesToExport = new AttributesToExport();

                foreach (DataRow attribute in attributes.Rows)
                {
                    if (CzyPrzerwac(bwExportPBR2, e))
                    {
                        return;
                    }

                    attributesToExport.AddAttributeToExport(attribute);
                }

                NotifyLbExportPBR2("Zakończono przetwarzanie danych atrybutów.", true);

                if (CzyPrzerwac(bwExportPBR2, e))
                {
                    return;
                }

                NotifyLbExportPBR2("Rozpoczęcie zapisywania danych do pliku...", true);

                var exportString = JsonConvert.SerializeObject(attributesToExport);

                File.WriteAllText(_exportPBR2Path, exportString);

                NotifyLbExportPBR2("Zakończono zapis danych do pliku " + _exportPBR2Path, true);
            }
            catch (Exception ex) // je żeli wystapil blad 
            {
                NotifyLbExportPBR2("Wystąpił błąd podczas eksportu - zajrzyj do pliku blad_eksport_atrybutow_pbr2.txt", true);
                var file_log = new StreamWriter("blad_eksport_atrybutow_pbr2.txt", false);
                file_log.WriteLine(ex.Message + "\n" + ex.StackTrace);
                file_log.Close();
            }
        }
        #endregion
        #endregion

        /// <summary>
        /// The components container is disposed only on explicit disposal, while the base class
        /// cleanup runs in both cases.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
