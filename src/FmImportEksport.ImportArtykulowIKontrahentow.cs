/*
 * Runs CSV imports of articles, contractors and stock data on BackgroundWorkers, imports discount
 * groups directly on the UI thread, and writes template files for each import. Each worker import
 * runs the same stages. CSVValid.SprawdzCSV checks the file syntax. A CSVFormat built from an XML
 * schema, with lookup maps and allowed values attached, then validates and loads the records. The
 * records go to ZWImportEksport in batches of paczka, with batch errors and a running count posted
 * to a list box. List-box output passes through the PowiadomLb methods, which use Invoke to reach
 * the UI thread. Article errors and duplicates also collect in komunikatyDoEksportu, which can be
 * saved as a CSV file, and unexpected exceptions are written to a text log.
 */
namespace SelroTro.ImportEksport
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing.Imaging;
    using System.IO;
    using System.Runtime.CompilerServices;
    using System.Security.Cryptography;
    using System.Text;
    using System.Windows.Forms;
    using SelroTro.Komponenty;
    using SelroTro.ModulBazowy;
    using SelroTro.ObiektyDanych;
    using SelroTro.Ogolne;
    using SelroTro.Zwrotnica;

    public partial class FmImportEksport : FmModulBazowy
    {
        /// <summary>
        /// Starts the article import after three guards: an empty path does nothing silently, while
        /// a missing file or a running import each show a message. A new BackgroundWorker is
        /// created for every run, so the handlers of an earlier run stay attached to the old
        /// instance only.
        /// </summary>
        private void btArtykulImport_Click(object sender, EventArgs e)
        {
            if (this.tbSciezkaImportArtykuly.Text == "")
            {
                return;
            }

            if (!File.Exists(this.tbSciezkaImportArtykuly.Text))
            {
                MessageBox.Show("Plik nie istnieje");
                return;
            }

            if ((this.bwArtykul != null) && this.bwArtykul.IsBusy)
            {
                MessageBox.Show("Trwa import poczekaj na zakończenie");
                return;
            }

            // komunikatyDoEksportu is replaced, not cleared, at each start. It collects the batch
            // errors and duplicate messages that btnZapiszArtykuly_Click later saves.
            this.komunikatyDoEksportu = new List<string>();
            this.lbArtykuly.Items.Clear();
            this.bwArtykul = new BackgroundWorker();
            this.bwArtykul.WorkerSupportsCancellation = true;
            this.bwArtykul.DoWork += new DoWorkEventHandler(this.ArtykulyImport);
            this.bwArtykul.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.bwArtykul_RunWorkerCompleted);
            // RunWorkerAsync returns at once. The cancel button stays enabled and panel1 disabled
            // until bwArtykul_RunWorkerCompleted restores them.
            this.bwArtykul.RunWorkerAsync();
            this.btPrzerwijArtykuly.Enabled = true;
            this.panel1.Enabled = false;
        }

        /// <summary>
        /// Runs on the UI thread when ArtykulyImport returns for any reason: success, validation
        /// failure, cancellation or a caught exception. The closing message therefore appears in
        /// every case.
        /// </summary>
        private void bwArtykul_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.btPrzerwijArtykuly.Enabled = false;
            this.panel1.Enabled = true;
            this.PowiadomLbArtykuly("Koniec importu artykułów");

            // The save button is enabled only if this run collected at least one message.
            if (this.komunikatyDoEksportu.Count > 0)
            {
                this.btnZapiszArtykuly.Enabled = true;
            }
        }

        /// <summary>
        /// Signature matching DodajTextLbArtykuly, so the call can be passed through Control.Invoke
        /// with its two arguments.
        /// </summary>
        private delegate void DodajTekstLbArtykuly(string info, bool nastepnaLinia);

        /// <summary>
        /// Called from the worker thread, base.Invoke runs DodajTextLbArtykuly on the UI thread and
        /// blocks the worker until the line is added, so messages keep their order. Called from the
        /// UI thread, as the completion and cancel handlers do, it runs directly.
        /// </summary>
        private void PowiadomLbArtykuly(string info, bool nastepnaLinia)
        {
            DodajTekstLbArtykuly delegat = new DodajTekstLbArtykuly(this.DodajTextLbArtykuly);
            base.Invoke(delegat, new object[] { info, nastepnaLinia });
        }

        /// <summary>
        /// Overload that passes true, so the text is always appended as a new entry.
        /// </summary>
        private void PowiadomLbArtykuly(string info)
        {
            this.PowiadomLbArtykuly(info, true);
        }

        /// <summary>
        /// With nastepnaLinia false, the last entry is removed before adding, so a status line is
        /// overwritten in place rather than growing the list. With an empty list it only adds.
        /// Every add scrolls the list to its end.
        /// </summary>
        private void DodajTextLbArtykuly(string text, bool nastepnaLinia)
        {
            if (!nastepnaLinia && (this.lbArtykuly.Items.Count > 0))
            {
                this.lbArtykuly.Items.RemoveAt(this.lbArtykuly.Items.Count - 1);
            }

            this.lbArtykuly.Items.Add(text);
            this.ScrollListBoxToBottom(this.lbArtykuly);
        }

        /// <summary>
        /// Worker body for the article import. Each stage returns at once on failure or
        /// cancellation, in this order: CSV syntax check, lookups, data check and loading, then
        /// batched sending. The duplicate messages after the try block are reached only when the
        /// whole block completes, because the catch also returns; this also means format is not
        /// null there.
        /// </summary>
        private void ArtykulyImport(object sender, DoWorkEventArgs e)
        {
            this.PowiadomLbArtykuly("Import artykulów z pliku:" + this.tbSciezkaImportArtykuly.Text);
            // SprawdzCSV returns the text OK on success; any other result is a message shown
            // unchanged, and the import stops.
            string tekst = CSVValid.SprawdzCSV(this.tbSciezkaImportArtykuly.Text, true);
            this.PowiadomLbArtykuly("Sprawdzanie poprawności pliku csv.");

            if (tekst == "OK")
            {
                this.PowiadomLbArtykuly("Format pliku CSV jest poprawny.");
            }
            else
            {
                this.PowiadomLbArtykuly(tekst);
                return;
            }

            // The method returns as soon as CzyPrzerwac reports true. It is checked between stages
            // and after each record.
            if (this.CzyPrzerwac(this.bwArtykul, e))
            {
                return;
            }

            CSVFormat format = null;

            try
            {
                this.PowiadomLbArtykuly("Pobieranie słowników.");
                format = this.DajFormatArtykulu();
                ZWImportEksport ims = new ZWImportEksport();
                // ZbudujSlownikOdwrocony turns each lookup from the service into a string-to-int
                // map, and DodajSlownik then attaches it to a column name. The same currency map
                // serves three columns.
                Dictionary<string, int> slownikWaluta = ZbudujSlownikOdwrocony(ims.DajSlownikWaluty(true));
                Dictionary<string, int> slownikStawkaVAT = ZbudujSlownikOdwrocony(ims.DajSlownikStawkiVAT(true));
                Dictionary<string, int> slownikGrupaRabatowa = ZbudujSlownikOdwrocony(ims.DajSlownikGrupyRabatowe(true, false));
                Dictionary<string, int> slownikJednostkaMiary = ZbudujSlownikOdwrocony(ims.DajSlownikJednostkiMiary(true));
                Dictionary<string, int> slownikKontrahent = ZbudujSlownikOdwrocony(ims.DajSlownikKontrahentow(true));
                Dictionary<string, int> slownikUzytkownik = ZbudujSlownikOdwrocony(ims.DajSlownikUzytkownikow(true));
                Dictionary<string, int> slownikGTU = ZbudujSlownikOdwrocony(ims.DajSlownikGtuArtykul(true));

                if (this.CzyPrzerwac(this.bwArtykul, e))
                {
                    return;
                }

                format.DodajSlownik("NrStawkiVAT", slownikStawkaVAT);
                format.DodajSlownik("NrGrupyRabatowej", slownikGrupaRabatowa);
                format.DodajSlownik("NrJednostkiMiary", slownikJednostkaMiary);
                format.DodajSlownik("NrWalutyZbytu", slownikWaluta);
                format.DodajSlownik("NrWalutyBazowej", slownikWaluta);
                format.DodajSlownik("DostawcaWiodacy", slownikKontrahent);
                format.DodajSlownik("OpiekunProduktu", slownikUzytkownik);
                format.DodajSlownik("NrWalutyRegeneracji", slownikWaluta);
                format.DodajSlownik("Kod GTU", slownikGTU);

                // Four columns accept only T or N, and each gets its own list instance.
                List<string> lstAkt = new List<string>();
                lstAkt.Add("T");
                lstAkt.Add("N");

                List<string> lstOfe = new List<string>();
                lstOfe.Add("T");
                lstOfe.Add("N");

                format.DodajCheckListe("AKTYWNY", lstAkt);
                format.DodajCheckListe("OFEROWANY", lstOfe);

                List<string> lstAutoAkt = new List<string>();
                lstAutoAkt.Add("T");
                lstAutoAkt.Add("N");

                List<string> lstModCenDet = new List<string>();
                lstModCenDet.Add("T");
                lstModCenDet.Add("N");

                format.DodajCheckListe("AUTOMATYCZNA_AKTUALIZACJA", lstAutoAkt);
                format.DodajCheckListe("MODYF_CEN_DET", lstModCenDet);

                if (this.CzyPrzerwac(this.bwArtykul, e))
                {
                    return;
                }

                this.PowiadomLbArtykuly("Sprawdzanie formatu danych.");

                // rbArtPelny picks the mode: full import validates with SprawdzFormatCSV, while
                // update mode loads with WczytajCSVAktualizacja and also passes the cbPowielaj
                // setting. On failure every message in ListaWynikowa is shown and nothing is sent.
                if (this.rbArtPelny.Checked)
                {
                    if (format.SprawdzFormatCSV(this.tbSciezkaImportArtykuly.Text, 50, false, "Artykuly"))
                    {
                        this.PowiadomLbArtykuly("Format danych, w pliku, jest poprawny.");
                    }
                    else
                    {
                        foreach (string komunikat in format.ListaWynikowa)
                        {
                            this.PowiadomLbArtykuly(komunikat);
                        }

                        return;
                    }
                }
                else
                {
                    if (format.WczytajCSVAktualizacja(this.tbSciezkaImportArtykuly.Text, 50, false, "Artykuly", this.cbPowielaj.Checked))
                    {
                        this.PowiadomLbArtykuly("Format danych, w pliku, jest poprawny.");
                    }
                    else
                    {
                        foreach (string komunikat in format.ListaWynikowa)
                        {
                            this.PowiadomLbArtykuly(komunikat);
                        }

                        return;
                    }
                }

                if (this.CzyPrzerwac(this.bwArtykul, e))
                {
                    return;
                }

                this.PowiadomLbArtykuly("Początek importu artykułów.");
                // recs and oryg are parallel lists. Entry i of ListaRekordow goes with entry i of
                // ListaOryginalnychRekordow, and each batch passes both to the service together.
                string[] wyniki = new string[0];
                List<string> recs = new List<string>();
                List<string> oryg = new List<string>();
                // prev is the 1-based number of the first record in the current batch. It is used
                // only in the error header and becomes i + 2 after each flush.
                int prev = 1;
                int odrzucone = 0;
                // The field names and types are read once and reused for every batch and for the
                // barcode index.
                string[] polaUp = format.ZwrocPolaDoAktualizacji();
                string[] polaTyp = format.ZwrocTypyPol();

                for (int i = 0; i < format.ListaRekordow.Count; i++)
                {
                    recs.Add(format.ListaRekordow[i]);
                    oryg.Add(format.ListaOryginalnychRekordow[i]);
                    // A batch is sent when it reaches paczka records or at the last record. With
                    // paczka 100 and 250 records, batches end at i 99, 199 and 249, covering
                    // records 1-100, 101-200 and 201-250. A paczka of zero or less sends one
                    // record per batch, because the count check passes after each add. An empty
                    // record list sends nothing.
                    if ((recs.Count >= this.paczka) || (i == (format.ListaRekordow.Count - 1)))
                    {
                        if (this.rbArtPelny.Checked)
                        {
                            // Full import passes the overwrite checkbox, while update mode passes
                            // the selected branch instead.
                            wyniki = ims.ImportArtykulow(polaUp, polaTyp, recs.ToArray(), this.cbNadpisacIstniejaceArtykuly.Checked, CLUzytkownik.Uzytkownik.Uzyt_id, oryg.ToArray());
                        }
                        else
                        {
                            wyniki = ims.AktualizacjaArtykulow(polaUp, polaTyp, recs.ToArray(), CLUzytkownik.Uzytkownik.Uzyt_id, oryg.ToArray(), CLOgolne.AktualnieWybranaFilia);
                        }

                        // Each returned string is counted as one rejected record in the progress
                        // line below.
                        odrzucone += wyniki.Length;

                        if (wyniki.Length > 0)
                        {
                            // Using the batch example above, errors in the second batch are headed
                            // [101-200].
                            this.PowiadomLbArtykuly(string.Format("Wystąpiły błędy w paczce artykułów [{0}-{1}]:", prev, i + 1));
                            foreach (string komunikat in wyniki)
                            {
                                this.PowiadomLbArtykuly(komunikat);
                                this.komunikatyDoEksportu.Add(komunikat);
                            }
                        }

                        // Called after every batch, whether or not the batch had errors.
                        ims.UpdateArticleGtuToNull();

                        // The progress label comes from the text resources: one entry is used for
                        // update mode, the other for full import.
                        string operacja = Teksty.ZwrocTekst(1747);

                        if (this.rbArtPelny.Checked)
                        {
                            operacja = Teksty.ZwrocTekst(1748);
                        }

                        // The count subtracts the errors of all batches so far from i + 1. For
                        // example, with 200 records processed and 3 errors in earlier batches, it
                        // shows 197/250.
                        this.PowiadomLbArtykuly(string.Format("{0}: {1}/{2}", operacja, i + 1 - odrzucone, format.ListaRekordow.Count), true);

                        // The barcode position is recomputed for each batch from the same polaUp.
                        // int.MinValue means there is no KOD_KRESKOWY column, and the barcode step
                        // is skipped.
                        int indeksKoduKreskowego = this.DajIndeksKoduKreskowego(polaUp);

                        if (indeksKoduKreskowego != int.MinValue)
                        {
                            string[] wynik = null;

                            // In full mode the barcode update runs twice, in this order: first
                            // with int.MinValue, then with the column index.
                            if (this.rbArtPelny.Checked)
                            {
                                this.PowiadomLbArtykuly("Trwa Aktualizacja kodów kreskowych MP paczki atykułów");
                                wynik = CLArtykul.AktualizujKodyKreskoweImport(recs, int.MinValue);
                            }

                            this.PowiadomLbArtykuly("Trwa Aktualizacja kodów kreskowych paczki atykułów");

                            wynik = CLArtykul.AktualizujKodyKreskoweImport(recs, indeksKoduKreskowego);

                            // A null result means there is nothing to show.
                            if (wynik != null)
                            {
                                foreach (string komunikat in wynik)
                                {
                                    this.PowiadomLbArtykuly(komunikat);
                                }
                            }
                        }

                        // Clearing both lists after sending starts the next batch empty, and prev
                        // moves to the number of the next record.
                        recs.Clear();
                        oryg.Clear();
                        prev = i + 2;
                    }

                    // Checked after every record, not only after each batch, so the loop can end
                    // between records of one batch without affecting batches already sent.
                    if (this.CzyPrzerwac(this.bwArtykul, e))
                    {
                        return;
                    }
                }
            }
            catch (Exception exc)
            {
                // Any exception in the stages above ends the import here. Its message and stack
                // trace go to a file named relative to the current working directory, replacing
                // any earlier log. Batches already sent are not undone by this code.
                this.PowiadomLbArtykuly("Wystąpił błąd podczas importu artykułów - zajrzyj do pliku import_art_blad.txt");
                StreamWriter pl = new StreamWriter("import_art_blad.txt", false);
                pl.WriteLine(exc.Message + "\n" + exc.StackTrace);
                pl.Close();
                return;
            }

            // Duplicate messages gathered by the format during loading are added after all
            // batches, both to the list box and to the messages for saving.
            foreach (string komunikat in format.ListaZdublowanych)
            {
                this.PowiadomLbArtykuly(komunikat);
                this.komunikatyDoEksportu.Add(komunikat);
            }
        }

        /// <summary>
        /// Returns the position of the first KOD_KRESKOWY in pola, counting from 2. For example,
        /// {NAZWA, KOD_KRESKOWY} gives 3. Returns int.MinValue when the name is absent or pola is
        /// empty.
        /// </summary>
        private int DajIndeksKoduKreskowego(string[] pola)
        {
            int i = 2;

            foreach (string key in pola)
            {
                if (key == "KOD_KRESKOWY")
                {
                    return i;
                }

                i++;
            }

            return int.MinValue;
        }

        /// <summary>
        /// Writes the article template, one line per entry of ZwrocInfoOPolach, in the system
        /// default ANSI encoding, overwriting any existing file. An empty string from
        /// DajSciezkeZapisu leads to no file and no prompt.
        /// </summary>
        private void btWzorArtykuly_Click(object sender, EventArgs e)
        {
            string strFilename = this.DajSciezkeZapisu("PBImportArtykulow.csv");

            if (strFilename != "")
            {
                CSVFormat format = this.DajFormatArtykulu();

                using (StreamWriter sw = new StreamWriter(strFilename, false, Encoding.Default))
                {
                    foreach (string comment in format.ZwrocInfoOPolach())
                    {
                        sw.WriteLine(comment);
                    }
                }

                if (MessageBox.Show("Czy chesz otworzyć plik wzorcowy ?", "", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // The path is wrapped in quotes so that a path with spaces reaches Excel as
                    // one argument.
                    Process.Start("excel", "\"" + strFilename + "\"");
                }
            }
        }

        /// <summary>
        /// Each of these four helpers builds a new CSVFormat from a named schema, so every call
        /// starts with no lookups or records attached.
        /// </summary>
        private CSVFormat DajFormatArtykulu()
        {
            return new CSVFormat(this.DajSchematXml("DefinicjaArtykul.xml"));
        }

        private CSVFormat DajFormatKontrahenta()
        {
            return new CSVFormat(this.DajSchematXml("DefinicjaKontrahent.xml"));
        }

        private CSVFormat DajFormatArtykulBaseLinker()
        {
            return new CSVFormat(this.DajSchematXml("DefinicjaArtykulBaseLinker.xml"));
        }

        private CSVFormat DajFormatAtrybutowIKategorii()
        {
            return new CSVFormat(this.DajSchematXml("DefinicjaAtrybutyIKategorie.xml"));
        }

        /// <summary>
        /// CancelAsync only records a request; the worker ends when its own code returns. The
        /// buttons are then reset in bwArtykul_RunWorkerCompleted.
        /// </summary>
        private void btPrzerwij_Click(object sender, EventArgs e)
        {
            if (this.bwArtykul.IsBusy)
            {
                this.bwArtykul.CancelAsync();
                this.PowiadomLbArtykuly(" Czekaj, trwa anulowanie importu artykułów ....");
            }
        }

        /// <summary>
        /// Saves komunikatyDoEksportu as UTF-16 text under a semicolon-separated header line. A
        /// cancelled dialog returns before any file is touched.
        /// </summary>
        private void btnZapiszArtykuly_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveDlg = new SaveFileDialog();
            saveDlg.RestoreDirectory = true;
            saveDlg.Filter = "CSV (rozdzielany przecinkami) (*.csv)|*.csv|Tekst (*.txt)|*.txt";

            if (saveDlg.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            FmProgressMaly wait = new FmProgressMaly();

            try
            {
                wait.Pokaz();

                using (StreamWriter sw = new StreamWriter(saveDlg.FileName, false, Encoding.Unicode))
                {
                    sw.WriteLine("Prefiks;Indeks;Blad");
                    foreach (string tekst in this.komunikatyDoEksportu)
                    {
                        sw.WriteLine(tekst);
                    }
                }
            }
            catch (IOException)
            {
                Teksty.Blad(string.Format(Teksty.ZwrocTekst(1483), saveDlg.FileName));
            }
            finally
            {
                wait.Zamknij();
            }
        }

        /// <summary>
        /// Same Invoke pattern as for articles, for lbKontrahenci; these notify methods are public.
        /// </summary>
        private delegate void DodajTekstLbKontrahenci(string info, bool nastepnaLinia);

        public void PowiadomLbKontrahenci(string info, bool nastepnaLinia)
        {
            DodajTekstLbKontrahenci delegat = new DodajTekstLbKontrahenci(this.DodajTextLbKontrahenci);
            base.Invoke(delegat, new object[] { info, nastepnaLinia });
        }

        public void PowiadomLbKontrahenci(string info)
        {
            this.PowiadomLbKontrahenci(info, true);
        }

        /// <summary>
        /// Same replace-last rule as DodajTextLbArtykuly.
        /// </summary>
        private void DodajTextLbKontrahenci(string text, bool nastepnaLinia)
        {
            if (!nastepnaLinia && (this.lbKontrahenci.Items.Count > 0))
            {
                this.lbKontrahenci.Items.RemoveAt(this.lbKontrahenci.Items.Count - 1);
            }

            this.lbKontrahenci.Items.Add(text);
            this.ScrollListBoxToBottom(this.lbKontrahenci);
        }

        /// <summary>
        /// The text box keeps its old path when DajSciezkeCSV returns an empty string.
        /// </summary>
        private void btSciezkaImportKontrahenci_Click(object sender, EventArgs e)
        {
            string tekst = this.DajSciezkeCSV();

            if (tekst != "")
            {
                this.tbSciezkaImportKontrahenci.Text = tekst;
            }
        }

        /// <summary>
        /// Same guards and worker setup as btArtykulImport_Click, with panel6 disabled. No message
        /// list is reset, because contractor errors are shown but not collected for saving.
        /// </summary>
        private void btImportKontrahenci_Click(object sender, EventArgs e)
        {
            if (this.tbSciezkaImportKontrahenci.Text == "")
            {
                return;
            }

            if (!File.Exists(this.tbSciezkaImportKontrahenci.Text))
            {
                MessageBox.Show("Plik nie istnieje");
                return;
            }

            if ((this.bwKontrahent != null) && this.bwKontrahent.IsBusy)
            {
                MessageBox.Show("Trwa import poczekaj na zakończenie");
                return;
            }

            this.lbKontrahenci.Items.Clear();
            this.bwKontrahent = new BackgroundWorker();
            this.bwKontrahent.WorkerSupportsCancellation = true;
            this.bwKontrahent.DoWork += new DoWorkEventHandler(this.KontrahenciImport);
            this.bwKontrahent.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.bwKontrahent_RunWorkerCompleted);
            this.bwKontrahent.RunWorkerAsync();
            this.btPrzerwijKontrahenci.Enabled = true;
            this.panel6.Enabled = false;
        }

        private void bwKontrahent_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.btPrzerwijKontrahenci.Enabled = false;
            this.panel6.Enabled = true;
            this.PowiadomLbKontrahenci("Koniec importu Kontrahentów");
        }

        /// <summary>
        /// Worker body for the contractor import, with the same stages as ArtykulyImport. Here the
        /// syntax check also sits inside the try, and duplicate messages are shown inside it, so
        /// they appear only when all batches finish. A caught exception ends the method after
        /// logging.
        /// </summary>
        private void KontrahenciImport(object sender, DoWorkEventArgs e)
        {
            ZWKontrahent ctr = new ZWKontrahent();

            try
            {
                this.PowiadomLbKontrahenci("Import kontrahentów z pliku:" + this.tbSciezkaImportKontrahenci.Text);
                string tekst = CSVValid.SprawdzCSV(this.tbSciezkaImportKontrahenci.Text, true);
                this.PowiadomLbKontrahenci("Sprawdzanie poprawności pliku csv.");

                if (tekst == "OK")
                {
                    this.PowiadomLbKontrahenci("Format pliku CSV jest poprawny.");
                }
                else
                {
                    this.PowiadomLbKontrahenci(tekst);
                    return;
                }

                if (this.CzyPrzerwac(this.bwKontrahent, e))
                {
                    return;
                }

                this.PowiadomLbKontrahenci("Pobieranie słowników.");
                CSVFormat format = this.DajFormatKontrahenta();
                ZWImportEksport ims = new ZWImportEksport();
                // Two of the six lookups come from ZWSlowniki and ZWKontrahent rather than
                // ZWImportEksport.
                ZWSlowniki sl = new ZWSlowniki();
                Dictionary<string, int> slownikSP = ZbudujSlownikOdwrocony(ims.DajSlownikSposobyPlatnosci(true));
                Dictionary<string, int> slownikWaluta = ZbudujSlownikOdwrocony(ims.DajSlownikWaluty(true));
                Dictionary<string, int> slownikFilia = ZbudujSlownikOdwrocony(ims.DajSlownikFilie(true));
                Dictionary<string, int> slownikObsluga = ZbudujSlownikOdwrocony(ims.DajSlownikUzytkownikow(true));
                Dictionary<string, int> slownikRabat = ZbudujSlownikOdwrocony(sl.ZwrocProfileRabatoweKonsumenckie(true));
                Dictionary<string, int> slownikStatusSpolek = ZbudujSlownikOdwrocony(ctr.ZwrocStatusySpolek(true));

                format.DodajSlownik("NrSposobuPlatnosci", slownikSP);
                format.DodajSlownik("NrWaluty", slownikWaluta);
                format.DodajSlownik("Filia", slownikFilia);
                format.DodajSlownik("Obslugujacy", slownikObsluga);
                format.DodajSlownik("NumerProfiluRabat", slownikRabat);
                format.DodajSlownik("StatusySpolek", slownikStatusSpolek);

                if (this.CzyPrzerwac(this.bwKontrahent, e))
                {
                    return;
                }

                this.PowiadomLbKontrahenci("Sprawdzanie formatu danych.");

                if (this.rbKontrPelny.Checked)
                {
                    if (format.SprawdzFormatCSV(this.tbSciezkaImportKontrahenci.Text, 50, false, "Kontrahent"))
                    {
                        this.PowiadomLbKontrahenci("Format danych, w pliku, jest poprawny.");
                    }
                    else
                    {
                        foreach (string komunikat in format.ListaWynikowa)
                        {
                            this.PowiadomLbKontrahenci(komunikat);
                        }

                        return;
                    }
                }
                else
                {
                    // Update mode calls the loader without the duplicate setting that the article
                    // import passes.
                    if (format.WczytajCSVAktualizacja(this.tbSciezkaImportKontrahenci.Text, 50, false, "Kontrahent"))
                    {
                        this.PowiadomLbKontrahenci("Format danych, w pliku, jest poprawny.");
                    }
                    else
                    {
                        foreach (string komunikat in format.ListaWynikowa)
                        {
                            this.PowiadomLbKontrahenci(komunikat);
                        }

                        return;
                    }
                }

                if (this.CzyPrzerwac(this.bwKontrahent, e))
                {
                    return;
                }

                this.PowiadomLbKontrahenci("Początek importu kontrahentów.");
                string[] wyniki = new string[0];
                List<string> recs = new List<string>();
                int prev = 1;
                int odrzucone = 0;
                string[] polaUp = format.ZwrocPolaDoAktualizacji();
                string[] polaTyp = format.ZwrocTypyPol();
                for (int i = 0; i < format.ListaRekordow.Count; i++)
                {
                    recs.Add(format.ListaRekordow[i]);
                    if ((recs.Count >= this.paczka) || (i == (format.ListaRekordow.Count - 1)))
                    {
                        // The three radio buttons pick the call: full import with the overwrite
                        // checkbox, or an update with the text Skrot or Fiks passed to the
                        // service.
                        if (this.rbKontrPelny.Checked)
                        {
                            wyniki = ims.ImportKontrahentow(polaUp, polaTyp, recs.ToArray(), this.cbNadpisacIstniejacychKontrahentow.Checked, CLUzytkownik.Uzytkownik.Uzyt_id);
                        }
                        else if (this.rbKontrAkt.Checked)
                        {
                            wyniki = ims.AktualizacjaKontrahentow(polaUp, polaTyp, recs.ToArray(), CLUzytkownik.Uzytkownik.Uzyt_id, "Skrot");
                        }
                        else if (this.rbKontrAktFiks.Checked)
                        {
                            wyniki = ims.AktualizacjaKontrahentow(polaUp, polaTyp, recs.ToArray(), CLUzytkownik.Uzytkownik.Uzyt_id, "Fiks");
                        }

                        // Each returned string counts as one rejected contractor.
                        odrzucone += wyniki.Length;

                        if (wyniki.Length > 0)
                        {
                            // With paczka 100, errors in the second batch are headed [101-200].
                            this.PowiadomLbKontrahenci(string.Format("Wystąpiły błędy w paczce kontrahentów [{0}-{1}]:", prev, i + 1));
                            foreach (string komunikat in wyniki)
                            {
                                this.PowiadomLbKontrahenci(komunikat);
                            }
                        }

                        recs.Clear();
                        // The count subtracts the errors of all batches so far, as for articles.
                        this.PowiadomLbKontrahenci(string.Format("Zaimportowanych {0}/{1} kontrahentów", i + 1 - odrzucone, format.ListaRekordow.Count), true);
                        prev = i + 2;
                    }

                    if (this.CzyPrzerwac(this.bwKontrahent, e))
                    {
                        return;
                    }
                }

                // Duplicates go to the list box only; unlike articles, they are not stored for
                // saving.
                foreach (string komunikat in format.ListaZdublowanych)
                {
                    this.PowiadomLbKontrahenci(komunikat);
                }
            }
            catch (Exception exception)
            {
                // Logs to import_kontr_blad.txt in the current working directory, replacing the
                // previous log.
                this.PowiadomLbKontrahenci("Wystąpił błąd podczas importu kontrahentów - zajrzyj do pliku import_kontr_blad.txt");
                StreamWriter pl = new StreamWriter("import_kontr_blad.txt", false);
                pl.WriteLine(exception.Message + "\n" + exception.StackTrace);
                pl.Close();
            }
        }

        /// <summary>
        /// Contractor template, written the same way as the article template.
        /// </summary>
        private void btWzorKontrahenci_Click(object sender, EventArgs e)
        {
            string strFilename = this.DajSciezkeZapisu("PBImportKontrahentow.csv");
            if (strFilename != "")
            {
                CSVFormat format = this.DajFormatKontrahenta();
                using (StreamWriter sw = new StreamWriter(strFilename, false, Encoding.Default))
                {
                    foreach (string comment in format.ZwrocInfoOPolach())
                    {
                        sw.WriteLine(comment);
                    }
                }

                if (MessageBox.Show("Czy chesz otworzyć plik wzorcowy ?", "", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    Process.Start("excel", "\"" + strFilename + "\"");
                }
            }
        }

        /// <summary>
        /// Same cancellation request as btPrzerwij_Click, for the contractor worker.
        /// </summary>
        private void btPrzerwijKontrahenci_Click(object sender, EventArgs e)
        {
            if (this.bwKontrahent.IsBusy)
            {
                this.bwKontrahent.CancelAsync();
                this.PowiadomLbKontrahenci(" Czekaj, trwa anulowanie importu kontrahentów ....");
            }
        }

        private void btSciezkaImportGrupyRabatowe_Click(object sender, EventArgs e)
        {
            string tekst = this.DajSciezkeCSV();

            if (tekst != "")
            {
                this.tbSciezkaImportGrupyRabatowe.Text = tekst;
            }
        }

        /// <summary>
        /// Imports discount groups synchronously on the UI thread, without a worker or
        /// cancellation, so the form waits until the service returns. Messages are appended to
        /// lbGrupyRabatowe without clearing those from earlier runs.
        /// </summary>
        private void btImportGrupyRabatowe_Click(object sender, EventArgs e)
        {
            if (this.tbSciezkaImportGrupyRabatowe.Text == "")
            {
                return;
            }

            if (!File.Exists(this.tbSciezkaImportGrupyRabatowe.Text))
            {
                MessageBox.Show("Plik nie istnieje");
                return;
            }

            string tekst = CSVValid.SprawdzCSV(this.tbSciezkaImportGrupyRabatowe.Text, true);
            if (tekst == "OK")
            {
                this.lbGrupyRabatowe.Items.Add("Format pliku CSV jest poprawny.");
            }
            else
            {
                this.lbGrupyRabatowe.Items.Add(tekst);
                return;
            }

            CSVFormat format = new CSVFormat(this.DajSchematXml("DefinicjaGrupaRabatowa.xml"));

            // On a format error every message from ListaWynikowa is listed, and nothing is sent.
            if (format.SprawdzFormatCSV(this.tbSciezkaImportGrupyRabatowe.Text, 20, false, "GrupyRabatowe"))
            {
                this.lbGrupyRabatowe.Items.Add("Format danych, w pliku, jest poprawny.");
            }
            else
            {
                this.lbGrupyRabatowe.Items.AddRange(format.ListaWynikowa.ToArray());

                return;
            }

            ZWImportEksport ims = new ZWImportEksport();

            this.lbGrupyRabatowe.Items.Add("Początek importu grup rabatowych.");
            // All records go in a single call, with the overwrite flag fixed at false. An empty
            // result array is treated as success.
            string[] result = ims.ImportGrupRabatowych(format.ListaRekordow.ToArray(), false, CLUzytkownik.Uzytkownik.Uzyt_id);

            if (result.Length == 0)
            {
                this.lbGrupyRabatowe.Items.Add("Import grup rabatowych zakończony pomyślnie.");
            }
            else
            {
                this.lbGrupyRabatowe.Items.AddRange(result);
            }
        }

        /// <summary>
        /// Unlike the other templates, this one holds only the column headers, written through
        /// CSVWriter.
        /// </summary>
        private void btWzorGrupyRabatowe_Click(object sender, EventArgs e)
        {
            string strFilename = this.DajSciezkeZapisu("PBImportGrupRabatowych.csv");
            if (strFilename != "")
            {
                CSVFormat format = new CSVFormat(this.DajSchematXml("DefinicjaGrupaRabatowa.xml"));
                using (CSVWriter sw = new CSVWriter("", strFilename))
                {
                    sw.DodajLinie(format.DajNaglowki());
                }

                if (MessageBox.Show("Czy chesz otworzyć plik wzorcowy ?", "", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    Process.Start("excel", "\"" + strFilename + "\"");
                }
            }
        }

        /// <summary>
        /// Same Invoke pattern as for articles, for lbMagazyn.
        /// </summary>
        private delegate void DodajTekstLbMagazyn(string info, bool nastepnaLinia);

        public void PowiadomLbMagazyn(string info, bool nastepnaLinia)
        {
            DodajTekstLbMagazyn delegat = new DodajTekstLbMagazyn(this.DodajTextLbMagazyn);
            base.Invoke(delegat, new object[] { info, nastepnaLinia });
        }

        public void PowiadomLbMagazyn(string info)
        {
            this.PowiadomLbMagazyn(info, true);
        }

        private void DodajTextLbMagazyn(string text, bool nastepnaLinia)
        {
            if (!nastepnaLinia && (this.lbMagazyn.Items.Count > 0))
            {
                this.lbMagazyn.Items.RemoveAt(this.lbMagazyn.Items.Count - 1);
            }

            this.lbMagazyn.Items.Add(text);
            this.ScrollListBoxToBottom(this.lbMagazyn);
        }

        private void btSciezkaImportMagazyn_Click(object sender, EventArgs e)
        {
            string tekst = this.DajSciezkeCSV();

            if (tekst != "")
            {
                this.tbSciezkaImportMagazyn.Text = tekst;
            }
        }

        /// <summary>
        /// Same guards as the other worker imports.
        /// </summary>
        private void btImportMagazyn_Click(object sender, EventArgs e)
        {
            if (this.tbSciezkaImportMagazyn.Text == "")
            {
                return;
            }

            if (!File.Exists(this.tbSciezkaImportMagazyn.Text))
            {
                MessageBox.Show("Plik nie istnieje");
                return;
            }

            if ((this.bwMagazyn != null) && this.bwMagazyn.IsBusy)
            {
                MessageBox.Show("Trwa import poczekaj na zakończenie");
                return;
            }

            this.lbMagazyn.Items.Clear();
            this.bwMagazyn = new BackgroundWorker();
            this.bwMagazyn.WorkerSupportsCancellation = true;
            this.bwMagazyn.DoWork += new DoWorkEventHandler(this.MagazynyImport);
            this.bwMagazyn.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.bwMagazyn_RunWorkerCompleted);
            // The warehouse id is read from cbMagazyn here on the UI thread and passed to the
            // worker as its argument, so the worker does not touch the combo box. int.Parse needs
            // SelectedValue to print as a whole number.
            int idMagazynu = int.Parse(this.cbMagazyn.SelectedValue.ToString());
            this.bwMagazyn.RunWorkerAsync(idMagazynu);
            this.btPrzerwijMagazyn.Enabled = true;
            this.panel8.Enabled = false;
        }

        private void bwMagazyn_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.btPrzerwijMagazyn.Enabled = false;
            this.panel8.Enabled = true;
            this.PowiadomLbMagazyn("Koniec importu danych magazynowych artykułów.");
        }

        /// <summary>
        /// Worker body for the stock import. No lookups are attached, the schema depends on the
        /// chosen warehouse, and there is a single validation mode.
        /// </summary>
        private void MagazynyImport(object sender, DoWorkEventArgs e)
        {
            try
            {
                // Unboxes the id that btImportMagazyn_Click passed to RunWorkerAsync.
                int idMagazynu = (int)e.Argument;

                this.PowiadomLbMagazyn("Import danych magazynowych artykułów z pliku:" + this.tbSciezkaImportMagazyn.Text);
                string tekst = CSVValid.SprawdzCSV(this.tbSciezkaImportMagazyn.Text, true);
                this.PowiadomLbMagazyn("Sprawdzanie poprawności pliku csv.");

                if (tekst == "OK")
                {
                    this.PowiadomLbMagazyn("Format pliku CSV jest poprawny.");
                }
                else
                {
                    this.PowiadomLbMagazyn(tekst);
                    return;
                }

                if (this.CzyPrzerwac(this.bwMagazyn, e))
                {
                    return;
                }

                CSVFormat format;

                // The flag for this warehouse id picks DefinicjaMagazyn.xml when true and
                // DefinicjaMagazynBezObslugiTerminali.xml otherwise.
                if (CLOgolne.ObslugaTerminaliMagazyn[idMagazynu])
                {
                    format = new CSVFormat(this.DajSchematXml("DefinicjaMagazyn.xml"));
                }
                else
                {
                    format = new CSVFormat(this.DajSchematXml("DefinicjaMagazynBezObslugiTerminali.xml"));
                }

                ZWImportEksport ims = new ZWImportEksport();

                if (this.CzyPrzerwac(this.bwMagazyn, e))
                {
                    return;
                }

                this.PowiadomLbMagazyn("Sprawdzanie formatu danych.");

                if (format.SprawdzFormatCSV(this.tbSciezkaImportMagazyn.Text, 20, false, "Magazyny"))
                {
                    this.PowiadomLbMagazyn("Format danych, w pliku, jest poprawny.");
                }
                else
                {
                    foreach (string komunikat in format.ListaWynikowa)
                    {
                        this.PowiadomLbMagazyn(komunikat);
                    }

                    return;
                }

                if (this.CzyPrzerwac(this.bwMagazyn, e))
                {
                    return;
                }

                this.PowiadomLbMagazyn("Początek importu danych magazynowych artykułów.");
                string[] wyniki = new string[0];

                List<string> recs = new List<string>();
                int prev = 1;
                int odrzucone = 0;
                string[] polaUp = format.ZwrocPolaDoAktualizacji();
                string[] polaTyp = format.ZwrocTypyPol();

                // Batching follows the same rule as the article import: send at paczka records or
                // at the last record.
                for (int i = 0; i < format.ListaRekordow.Count; i++)
                {
                    recs.Add(format.ListaRekordow[i]);
                    if ((recs.Count >= this.paczka) || (i == (format.ListaRekordow.Count - 1)))
                    {
                        // Every batch goes to the same warehouse id.
                        wyniki = ims.AktualizacjaMagazynu(polaUp, polaTyp, recs.ToArray(), idMagazynu, CLUzytkownik.Uzytkownik.Uzyt_id);

                        if (wyniki.Length > 0)
                        {
                            // The range header is printed only when a batch returns more than one
                            // message; a single message is shown without it.
                            if (wyniki.Length > 1)
                            {
                                this.PowiadomLbMagazyn(string.Format("Wystąpiły błędy w paczce danych magazynowych artykułów [{0}-{1}]:", prev, i + 1));
                            }

                            foreach (string komunikat in wyniki)
                            {
                                this.PowiadomLbMagazyn(komunikat);
                            }
                        }

                        recs.Clear();
                        // As with the other imports, the messages of all batches so far are
                        // subtracted from i + 1.
                        odrzucone += wyniki.Length;
                        this.PowiadomLbMagazyn(string.Format("Zaimportowanych {0}/{1} danych magazynowych artykułów", i + 1 - odrzucone, format.ListaRekordow.Count), true);
                        prev = i + 2;
                    }

                    if (this.CzyPrzerwac(this.bwMagazyn, e))
                    {
                        return;
                    }
                }
            }
            catch (Exception exception)
            {
                // Logs to import_mag_blad.txt in the current working directory, replacing the
                // previous log.
                this.PowiadomLbMagazyn("Wystąpił błąd podczas importu danych magazynowych - zajrzyj do pliku import_mag_blad.txt");
                StreamWriter pl = new StreamWriter("import_mag_blad.txt", false);
                pl.WriteLine(exception.Message + "\n" + exception.StackTrace);
                pl.Close();
            }
        }
    }
}
