/*
 * Handles the import and export tab pages of the form: CSV templates, background imports of
 * replacement parts and special prices, and exports of replacements and discount groups. Each
 * import click checks the chosen file and starts a new BackgroundWorker. The worker validates the
 * file in two stages, then sends the records to Zwrotnica.ZWImportEksport in batches of paczka
 * rows. Progress lines are marshalled back to a list box through Invoke. The completion handler
 * re-enables the panel and the cancel buttons only ask the worker to stop, so it ends at its next
 * CzyPrzerwac check.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.ComponentModel;
using System.Media;
using Newtonsoft.Json;
using SelroTro.Komponenty;
using SelroTro.Ogolne;
using SelroTro.ObiektyDanych;
using SelroTro.Utils;

namespace SelroTro.ImportEksport
{
    public partial class FmImportEksport : SelroTro.ModulBazowy.FmModulBazowy
    {
        /// <summary>
        /// Writes a header-only CSV template for the warehouse import, then offers to open it in
        /// Excel.
        /// </summary>
        private void llWzorMagazyn_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            int magId = int.Parse(cbMagazyn.SelectedValue.ToString());
            // The header set depends on whether the selected warehouse uses terminals, read from a
            // lookup keyed by the warehouse id parsed from the combo's SelectedValue.
            bool obslugaTerminali = Ogolne.CLOgolne.ObslugaTerminaliMagazyn[magId];
            string sciezka = DajSciezkeZapisu("PBImportMagazynow.csv");
            // An empty path is treated as no file chosen, and nothing is written.
            if (sciezka != "")
            {
                CSVFormat csvFormat;
                if(obslugaTerminali)
                    csvFormat = new CSVFormat(DajSchematXml("DefinicjaMagazyn.xml"));
                else
                    csvFormat = new CSVFormat(DajSchematXml("DefinicjaMagazynBezObslugiTerminali.xml"));

                // The using block disposes the writer before Excel is launched, so the header line
                // is flushed to disk by then.
                using (CSVWriter csvWrite = new CSVWriter("", sciezka))
                {
                    csvWrite.DodajLinie(csvFormat.DajNaglowki());
                }
                if (MessageBox.Show("Czy chesz otworzyć plik wzorcowy ?", "", MessageBoxButtons.YesNo,
                                    MessageBoxIcon.Question) == DialogResult.Yes)
                    System.Diagnostics.Process.Start("excel", "\"" + sciezka + "\"");
            }
        }

        private void btPrzerwijMagazyn_Click(object sender, EventArgs e)
        {
            // CancelAsync only raises a request; the worker keeps running until its own code
            // checks for it, so the status line tells the user to wait.
            if (bwMagazyn.IsBusy == true)
            {
                // Notify the worker thread to cancel work.
                bwMagazyn.CancelAsync();
                PowiadomLbMagazyn(" Czekaj, trwa anulowanie importu magazynów ....");
            }
        }

        /// <summary>
        /// Sets which document and option controls are available for the chosen accounting export
        /// system.
        /// </summary>
        private void cbSystem_SelectedIndexChanged(object sender, EventArgs e)
        {
            // XpertiXL and every listed XpertiFIKS version get the same settings: import enabled
            // and the cash, sales and purchase document types all ticked.
            if (SelectedExportSystem == ExportTypes.XpertiXL)
            {
                importBT.Enabled = true;
                gbDokumentyFiks.Enabled = true;
                chbKasa.Checked = true;
                chbSprzedaz.Checked = true;
                chbZakupy.Checked = true;
            }
            else
            {
                if (SelectedExportSystem == ExportTypes.XpertiFIKS ||
                    SelectedExportSystem == ExportTypes.XpertiFIKS_v2 ||
                    SelectedExportSystem == ExportTypes.XpertiFIKS_v3 ||
                    SelectedExportSystem == ExportTypes.XpertiFIKS_v4 ||
                    SelectedExportSystem == ExportTypes.XpertiFIKS_v5 ||
                    SelectedExportSystem == ExportTypes.XpertiFIKS_v6 ||
                    SelectedExportSystem == ExportTypes.XpertiFIKS_v7)
                {
                    importBT.Enabled = true;
                    gbDokumentyFiks.Enabled = true;
                    chbKasa.Checked = true;
                    chbSprzedaz.Checked = true;
                    chbZakupy.Checked = true;
                }
                else
                {
                    // Every other system turns the FIKS-only import off and clears all three
                    // document checkboxes before the settings for that system are applied.
                    importBT.Enabled = false;
                    gbDokumentyFiks.Enabled = false;
                    chbKasa.Checked = false;
                    chbSprzedaz.Checked = false;
                    chbZakupy.Checked = false;

                    if (SelectedExportSystem == ExportTypes.InneProgramyKsiegowe_v3 ||
                        SelectedExportSystem == ExportTypes.InneProgramyKsiegowe_v4)
                    {
                        // For InneProgramyKsiegowe v3 and v4 the option for payments taken from
                        // documents is forced on and locked, so the user cannot turn it off.
                        cbOptimaPlatnosciZDokumentow.Checked = true;
                        cbOptimaPlatnosciZDokumentow.Enabled = false;
                    }
                    else
                    {
                        cbOptimaPlatnosciZDokumentow.Enabled = true;
                    }

                    chbParagonBezKontr.Enabled = true;
                    // Receipts without a contractor are ticked by default only for v3 and v4. The
                    // next block then locks and clears the option for v1 and v2, so those two
                    // versions end disabled and unticked.
                    chbParagonBezKontr.Checked = SelectedExportSystem == ExportTypes.InneProgramyKsiegowe_v3 || SelectedExportSystem == ExportTypes.InneProgramyKsiegowe_v4;
                    if (new[] { ExportTypes.InneProgramyKsiegowe_v2, ExportTypes.InneProgramyKsiegowe_v1 }.Contains(SelectedExportSystem))
                    {
                        chbParagonBezKontr.Enabled = false;
                        chbParagonBezKontr.Checked = false;
                    }
                    // Only v4 lets the user choose receipts; every other system outside the
                    // XL/FIKS group leaves that checkbox disabled.
                    chbParagony.Enabled = SelectedExportSystem == ExportTypes.InneProgramyKsiegowe_v4;
                }
            }

            // Runs after both branches, so the Optima group always matches IsCDNOptima. The Optima
            // checkbox handler is then called directly with null sender and args so that the
            // controls depending on it are refreshed as well.
            gbOptimaOpcje.Enabled = IsCDNOptima;
            cbOptimaEksport_CheckedChanged(null, null);
        }

        /// <summary>
        /// Zapisuje ostatnio wybrany sposób eksportu
        /// </summary>
        private void FmImportEksport_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stores the selected system's value as an integer string under the
            // default-export-system key, so the choice can be restored next time.
            try
            {
                // With nothing selected nothing is saved, and the stored key keeps its old value.
                if (cbSystem.SelectedItem != null)
                    CLConfig.ZapiszKlucz(ConfigurationDefaultEksportSystem,((int)cbSystem.SelectedValue).ToString());
            }
            catch(Exception exc)
            {
                // A failure to save only shows an error dialog. e.Cancel is not set, so the form
                // still closes.
                new Utils.FmError("Nie udało się zapisać ustawień formularza",exc,this).ShowDialog();
            }
        }

        #region Import zamienników

        /// <summary>
        /// Delegate type matching DodajTextLbZamienniki, used to run the list box update through
        /// Invoke.
        /// </summary>
        private delegate void DodajTekstLbZamienniki(string info, bool nastepnaLinia);

        /// <summary>
        /// Can be called from the worker thread. Invoke runs the update on the thread that owns the
        /// form and blocks the caller until it has finished, so messages appear in the order they
        /// were sent.
        /// </summary>
        public void PowiadomLbZamienniki(string info, bool nastepnaLinia)
        {
            DodajTekstLbZamienniki powiadomLb = new DodajTekstLbZamienniki(DodajTextLbZamienniki);
            this.Invoke(powiadomLb, new object[] { info, nastepnaLinia });
        }
        public void PowiadomLbZamienniki(string info)
        {
            // Adds the message as a new line.
            PowiadomLbZamienniki(info, true);
        }

        /// <summary>
        /// With nastepnaLinia false the last line is replaced instead of appended, so one status
        /// line can be rewritten. With an empty list the new text is simply added.
        /// </summary>
        private void DodajTextLbZamienniki(string text, bool nastepnaLinia)
        {
            if (!nastepnaLinia && lbZamienniki.Items.Count > 0)
                lbZamienniki.Items.RemoveAt(lbZamienniki.Items.Count - 1);
            lbZamienniki.Items.Add(text);
            ScrollListBoxToBottom(lbZamienniki);
        }
        /// <summary>
        /// Raised when the worker ends, whether it returned early, was cancelled or failed. It
        /// re-enables the input panel and disables the cancel button that btImportZamienniki_Click
        /// set up.
        /// </summary>
        private void bwZamienniki_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            btPrzerwijZamienniki.Enabled = false;
            panel13.Enabled = true;
            PowiadomLbZamienniki("Koniec importu zamienników.");
        }
        /// <summary>
        /// Worker body for replacements given as prefix and index pairs. It runs a syntax check,
        /// then a schema check, then batched import, and returns early after each message when a
        /// stage fails or cancellation is requested.
        /// </summary>
        private void ZamiennikiImport_PrefiksIndeks(object sender, DoWorkEventArgs e)
        {
            try
            {
                PowiadomLbZamienniki("Import zamienników (prefiks - indeks) z pliku:" + tbSciezkaImportZamienniki.Text);

                PowiadomLbZamienniki("Sprawdzanie poprawności pliku csv.");

                // The CSV syntax check reports success only with the exact string "OK". Any other
                // result is shown as-is and the import stops.
                string wynik = CSVValid.SprawdzCSV(tbSciezkaImportZamienniki.Text, true);

                if (wynik == "OK")
                    PowiadomLbZamienniki("Format pliku CSV jest poprawny.");
                else
                {
                    PowiadomLbZamienniki(wynik);
                    return;
                }

                // Cancellation is checked between every stage, so a request made during a check
                // takes effect before the next stage starts.
                if (CzyPrzerwac(bwZamienniki, e))
                    return;

                CSVFormat csvFormat = new CSVFormat(DajSchematXml("DefinicjaZamienniki.xml"));

                Zwrotnica.ZWImportEksport ZW_ImportEksport = new Zwrotnica.ZWImportEksport();

                if (CzyPrzerwac(bwZamienniki, e))
                    return;

                PowiadomLbZamienniki("Sprawdzanie formatu danych.");
                // The record list is filled by this check, and the loop reads ListaRekordow from it.
                if (csvFormat.SprawdzFormatCSV(tbSciezkaImportZamienniki.Text, 20, false, "Zamienniki"))
                    PowiadomLbZamienniki("Format danych, w pliku, jest poprawny.");
                else
                {
                    // Every message collected in ListaWynikowa is shown, so the user sees all
                    // format problems at once rather than only the first.
                    foreach (string wl in csvFormat.ListaWynikowa)
                        PowiadomLbZamienniki(wl);
                    return;
                }

                if (CzyPrzerwac(bwZamienniki, e))
                    return;

                PowiadomLbZamienniki("Początek importu zamienników.");

                // lp holds the 1-based number of the first record in the current batch. It is used
                // only to label error ranges.
                string[] wynikImport = new string[] { };
                List<string> paczkaImport = new List<string>();
                int lp = 1;

                for (int i = 0; i < csvFormat.ListaRekordow.Count; i++)
                {
                    paczkaImport.Add(csvFormat.ListaRekordow[i]);
                    // A batch is sent when it reaches paczka records or at the last record.
                    // Example: with paczka = 100 and 250 records, calls happen at i = 99, 199 and
                    // 249, with 100, 100 and 50 records. lp then moves from 1 to 101 to 201,
                    // giving ranges [1-100], [101-200] and [201-250].
                    if (paczkaImport.Count >= paczka || i == csvFormat.ListaRekordow.Count - 1)
                    {
                        // The batch is sent as an array of raw record strings. The returned
                        // strings are treated as messages to display.
                        wynikImport = ZW_ImportEksport.ImportZamiennikow_PrefiksIndeks(paczkaImport.ToArray());

                        if (wynikImport.Length > 0)
                        {
                            // The range header is added only when more than one message comes
                            // back. A single message is shown without it.
                            if (wynikImport.Length > 1)
                                PowiadomLbZamienniki(String.Format("Wystąpiły błędy w paczce zamienników [{0}-{1}]:", lp, i + 1));
                            foreach (string w in wynikImport)
                                PowiadomLbZamienniki(w);
                        }
                        // The list is cleared after sending so the next batch starts empty. The
                        // progress line counts records sent so far, for example 200/250.
                        paczkaImport.Clear();
                        PowiadomLbZamienniki(String.Format("Zaimportowanych {0}/{1} zamienników", i + 1, csvFormat.ListaRekordow.Count), true);
                        lp = i + 2;
                    }
                    // Checked after every record, not only after each batch. A batch already
                    // passed to the import call still completes, because that call is synchronous.
                    if (CzyPrzerwac(bwZamienniki, e))
                        return;
                }
            }
            catch (Exception exc)
            {
                PowiadomLbZamienniki("Wystąpił błąd podczas importu zamienników - zajrzyj do pliku import_zam_blad.txt");
                // The exception message and stack trace are written to a file in the current
                // working directory. Opening the writer with append false replaces any earlier log
                // on each failure.
                StreamWriter writer = new StreamWriter("import_zam_blad.txt", false);
                writer.WriteLine(exc.Message + "\n" + exc.StackTrace);
                writer.Close();
            }
        }

        /// <summary>
        /// Same flow as ZamiennikiImport_PrefiksIndeks, but the schema comes from the OE-number
        /// definition and batches go to ImportZamiennikow_NumeryOE. Batch size, ranges, progress
        /// and the error log file are the same.
        /// </summary>
        private void ZamiennikiImport_NumeryOE(object sender, DoWorkEventArgs e)
        {
            try
            {
                PowiadomLbZamienniki("Import zamienników (numery OE) z pliku:" + tbSciezkaImportZamienniki.Text);

                PowiadomLbZamienniki("Sprawdzanie poprawności pliku csv.");

                string wynik = CSVValid.SprawdzCSV(tbSciezkaImportZamienniki.Text, true);

                if (wynik == "OK")
                    PowiadomLbZamienniki("Format pliku CSV jest poprawny.");
                else
                {
                    PowiadomLbZamienniki(wynik);
                    return;
                }

                if (CzyPrzerwac(bwZamienniki, e))
                    return;

                CSVFormat csvFormat = new CSVFormat(DajSchematXml("DefinicjaNumeryOE.xml"));

                Zwrotnica.ZWImportEksport ZW_ImportEksport = new Zwrotnica.ZWImportEksport();

                if (CzyPrzerwac(bwZamienniki, e))
                    return;

                PowiadomLbZamienniki("Sprawdzanie formatu danych.");

                // On success this check fills ListaRekordow, which the loop below reads.
                if (csvFormat.SprawdzFormatCSV(tbSciezkaImportZamienniki.Text, 20, false, "Zamienniki"))
                    PowiadomLbZamienniki("Format danych, w pliku, jest poprawny.");
                else
                {
                    foreach (string wl in csvFormat.ListaWynikowa)
                        PowiadomLbZamienniki(wl);
                    return;
                }

                if (CzyPrzerwac(bwZamienniki, e))
                    return;

                PowiadomLbZamienniki("Początek importu zamienników.");

                string[] wynikImport = new string[] { };
                List<string> paczkaImport = new List<string>();
                int lp = 1;

                for (int i = 0; i < csvFormat.ListaRekordow.Count; i++)
                {
                    paczkaImport.Add(csvFormat.ListaRekordow[i]);
                    // Same batching rule as the prefix-index import: send at paczka records or at
                    // the last record.
                    if (paczkaImport.Count >= paczka || i == csvFormat.ListaRekordow.Count - 1)
                    {
                        wynikImport = ZW_ImportEksport.ImportZamiennikow_NumeryOE(paczkaImport.ToArray());

                        if (wynikImport.Length > 0)
                        {
                            if (wynikImport.Length > 1)
                                PowiadomLbZamienniki(String.Format("Wystąpiły błędy w paczce zamienników [{0}-{1}]:", lp, i + 1));
                            foreach (string w in wynikImport)
                                PowiadomLbZamienniki(w);
                        }
                        paczkaImport.Clear();
                        PowiadomLbZamienniki(String.Format("Zaimportowanych {0}/{1} zamienników", i + 1, csvFormat.ListaRekordow.Count), true);
                        lp = i + 2;
                    }
                    if (CzyPrzerwac(bwZamienniki, e))
                        return;
                }
            }
            catch (Exception exc)
            {
                PowiadomLbZamienniki("Wystąpił błąd podczas importu zamienników - zajrzyj do pliku import_zam_blad.txt");
                StreamWriter writer = new StreamWriter("import_zam_blad.txt", false);
                writer.WriteLine(exc.Message + "\n" + exc.StackTrace);
                writer.Close();
            }
        }

        /// <summary>
        /// Creates the replacement template for the import mode picked by the radio button, so the
        /// template always matches what the next import will expect.
        /// </summary>
        private void llWzorZamienniki_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string sciezka = DajSciezkeZapisu("PBImportZamiennikow.csv");
            if (sciezka != "")
            {
                using (CSVWriter csvWrite = new CSVWriter("", sciezka))
                {
                    // Any state other than prefix-index selected, including neither button being
                    // checked, produces the OE-number template.
                    if (rbImportZamiennikiPrefiksIndeks.Checked)
                        WzorZamienniki_PrefiksIndeks(csvWrite);
                    else
                        WzorZamienniki_NumeryOE(csvWrite);
                }

                if (MessageBox.Show("Czy chesz otworzyć plik wzorcowy ?", "", MessageBoxButtons.YesNo,
                                                    MessageBoxIcon.Question) == DialogResult.Yes)
                    System.Diagnostics.Process.Start("excel", "\"" + sciezka + "\"");
            }
        }

        /// <summary>
        /// Writes the OE-number header and two example rows. Only the fourth column is filled, and
        /// it holds the hint text.
        /// </summary>
        private void WzorZamienniki_NumeryOE(CSVWriter csvWrite)
        {
            CSVFormat csvFormat = new CSVFormat(DajSchematXml("DefinicjaNumeryOE.xml"));
            csvWrite.DodajLinie(csvFormat.DajNaglowki());

            List<string> przyklad = new List<string>();
            przyklad.Add("");
            przyklad.Add("");
            przyklad.Add("");
            // Hint row: the value 1 in this column requests deletion.
            przyklad.Add("1 - Usunięcie");
            csvWrite.DodajLinie(przyklad.ToArray());

            przyklad = new List<string>();
            przyklad.Add("");
            przyklad.Add("");
            przyklad.Add("");
            // Hint row: any other value, or an empty cell, means add or update.
            przyklad.Add("Pozostawienie puste lub inna wartość niż 1 - dodanie lub aktualizacja");
            csvWrite.DodajLinie(przyklad.ToArray());

        }

        /// <summary>
        /// Writes the prefix-index header and three hint rows. Only the fifth column, the
        /// replacement type, is filled.
        /// </summary>
        private void WzorZamienniki_PrefiksIndeks(CSVWriter csvWrite)
        {
            CSVFormat csvFormat = new CSVFormat(DajSchematXml("DefinicjaZamienniki.xml"));
            csvWrite.DodajLinie(csvFormat.DajNaglowki());

            List<string> przyklad = new List<string>();
            przyklad.Add("");
            przyklad.Add("");
            przyklad.Add("");
            przyklad.Add("");
            przyklad.Add("1 - jednokierunkowy");
            csvWrite.DodajLinie(przyklad.ToArray());

            przyklad = new List<string>();
            przyklad.Add("");
            przyklad.Add("");
            przyklad.Add("");
            przyklad.Add("");
            przyklad.Add("2 - dwukierunkowy");
            csvWrite.DodajLinie(przyklad.ToArray());

            przyklad = new List<string>();
            przyklad.Add("");
            przyklad.Add("");
            przyklad.Add("");
            przyklad.Add("");
            // The hint describes the literal text null as marking an entry for deletion.
            przyklad.Add("null - do usunięcia");
            csvWrite.DodajLinie(przyklad.ToArray());
        }

        /// <summary>
        /// Starts the replacement import after checking the path and that no import is already
        /// running.
        /// </summary>
        private void btImportZamienniki_Click(object sender, EventArgs e)
        {
            // An empty path returns silently; a path to a missing file shows a message.
            if (tbSciezkaImportZamienniki.Text == "")
                return;
            if (!File.Exists(tbSciezkaImportZamienniki.Text))
            {
                MessageBox.Show("Plik nie istnieje");
                return;
            }
            // The null check covers the first click, before any worker has been created.
            if (bwZamienniki != null)
                if (bwZamienniki.IsBusy)
                {
                    MessageBox.Show("Trwa import poczekaj na zakończenie");
                    return;
                }

            lbZamienniki.Items.Clear();

            // A new worker is created for every run, so handlers from earlier runs are never
            // attached to it. Cancellation support has to be enabled here or CancelAsync would
            // throw.
            bwZamienniki = new BackgroundWorker();
            bwZamienniki.WorkerSupportsCancellation = true;
            // The import mode is fixed when the run starts. Changing the radio button while it
            // runs does not affect it.
            if (rbImportZamiennikiPrefiksIndeks.Checked)
                bwZamienniki.DoWork += new DoWorkEventHandler(ZamiennikiImport_PrefiksIndeks);
            else
                bwZamienniki.DoWork += new DoWorkEventHandler(ZamiennikiImport_NumeryOE);

            bwZamienniki.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bwZamienniki_RunWorkerCompleted);
            bwZamienniki.RunWorkerAsync();

            // Set after RunWorkerAsync and undone in bwZamienniki_RunWorkerCompleted, which keeps
            // the inputs locked for the whole run.
            btPrzerwijZamienniki.Enabled = true;
            panel13.Enabled = false;
        }

        private void btPrzerwijZamienniki_Click(object sender, EventArgs e)
        {
            // Uses the worker from the most recent import click. See btPrzerwijMagazyn_Click for
            // why the user is asked to wait.
            if (bwZamienniki.IsBusy == true)
            {
                // Notify the worker thread to cancel work.
                bwZamienniki.CancelAsync();
                PowiadomLbZamienniki(" Czekaj, trwa anulowanie importu zamienników ....");
            }
        }

        private void btSciezkaImportZamienniki_Click(object sender, EventArgs e)
        {
            // An empty result keeps the current path unchanged.
            string sciezka = DajSciezkeCSV();
            if (sciezka != "")
                tbSciezkaImportZamienniki.Text = sciezka;
        }

        

        /// <summary>
        /// Exports all replacement pairs as semicolon-separated CSV with a fixed header, writing
        /// one line per row returned by EksportZamiennikow.
        /// </summary>
        private void btEksportZamienniki_Click(object sender, EventArgs e)
        {
            SaveFileDialog fileExport = new SaveFileDialog();
            fileExport.RestoreDirectory = true;
            fileExport.Filter = "Pliki CSV (*.csv)|*.csv";

            // Any result other than OK, such as Cancel, stops the export before the progress
            // window appears.
            if (fileExport.ShowDialog() != DialogResult.OK)
                return;

            FmProgressMaly pasek = new FmProgressMaly();
            pasek.Pokaz();
            DataTable Zamienniki = new Zwrotnica.ZWImportEksport().EksportZamiennikow();
            // With no rows the progress window is closed and no file is created, so an existing
            // file at the chosen path is left untouched.
            if (Zamienniki.Rows.Count == 0)
            {
                pasek.Zamknij();
                return;
            }
            // This StreamWriter constructor writes UTF-8, unlike the discount group export below,
            // which uses Encoding.Default.
            StreamWriter sr = new StreamWriter(fileExport.FileName, false);
            sr.WriteLine("Prefiks;Indeks;Prefiks zam;Indeks zam;Typ");
            foreach (DataRow dr in Zamienniki.Rows)
            {
                // Values are joined with plain semicolons and written in the same order as the
                // header: source prefix and index, replacement prefix and index, then type.
                sr.WriteLine(dr["prefiks_src"].ToString() + ";" +
                              dr["indeks_src"].ToString() + ";" +
                              dr["prefiks_zam"].ToString() + ";" +
                              dr["indeks_zam"].ToString() + ";" +
                              dr["typ"].ToString());
            }
            sr.Close();
            pasek.Zamknij();
        }
        /// <summary>
        /// Writes each string in the Values of the collection returned by
        /// GrupyRabatowe.ZwrocGrupyRabatowe as a separate line, without a header.
        /// </summary>
        private void btGrRabEksport_Click(object sender, EventArgs e)
        {
            SaveFileDialog fileExport = new SaveFileDialog();
            fileExport.RestoreDirectory = true;
            fileExport.Filter = "Pliki CSV (*.csv)|*.csv";

            if (fileExport.ShowDialog() != DialogResult.OK)
                return;

            // Encoding.Default is the system's default code page, so the file matches what local
            // spreadsheet tools expect.
            StreamWriter sr = new StreamWriter(fileExport.FileName, false, Encoding.Default);

            foreach (string grInt in GrupyRabatowe.ZwrocGrupyRabatowe().Values)
            {
                sr.WriteLine(grInt);
            }
            sr.Close();
        }

#endregion

        #region Import cen specjalnych

        /// <summary>
        /// An empty result from the file dialog keeps the current path.
        /// </summary>
        private void btSciezkaImportCenySpec_Click(object sender, EventArgs e)
        {
            string sciezka = DajSciezkeCSV();
            if (sciezka != "")
                tbSciezkaImportCenySpec.Text = sciezka;
        }

        private void btImportCenySpec_Click(object sender, EventArgs e)
        {
            // Ordinary import: it requires a contractor selection.
            ImportujCenySpec(false);
        }

        private void btImportPA_Click(object sender, EventArgs e)
        {
            // Import with the profi_auto flag, which skips the contractor-selection check.
            ImportujCenySpec(true);
        }

        /// <summary>
        /// Checks the file and the running state, then starts the special price worker. The
        /// profi_auto flag is passed as the worker argument, so the worker reads it from e.Argument
        /// and not from a field.
        /// </summary>
        private void ImportujCenySpec(bool profi_auto)
        {
            if (tbSciezkaImportCenySpec.Text == "")
                return;

            if (!File.Exists(tbSciezkaImportCenySpec.Text))
            {
                MessageBox.Show("Plik nie istnieje");
                return;
            }

            if (bwCenySpec != null)
                if (bwCenySpec.IsBusy)
                {
                    MessageBox.Show("Trwa import poczekaj na zakończenie");
                    return;
                }

            // For the ordinary import the contractor ids are read from the list view into
            // ListaKontrCenySpec here on the UI thread. The worker reads that field later, and an
            // empty selection stops the import with a message.
            if (!profi_auto)
            {
                ListaKontrCenySpec = ZwrocListeKontrahentow();
                if (ListaKontrCenySpec.Count == 0)
                {
                    MessageBox.Show("Wybierz kontrahentów dla cen specjalnych");
                    return;
                }
            }

            lbCenySpecjalne.Items.Clear();

            // A new worker is created for each run, as in the replacement import.
            bwCenySpec = new BackgroundWorker();
            bwCenySpec.WorkerSupportsCancellation = true;
            bwCenySpec.DoWork += new DoWorkEventHandler(bwCenySpec_DoWork);
            bwCenySpec.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bwCenySpec_RunWorkerCompleted);
            bwCenySpec.RunWorkerAsync(profi_auto);

            btPrzerwijCenySpec.Enabled = true;
            panel18.Enabled = false;
        }

        /// <summary>
        /// Worker body for special prices. It follows the same stages and batching as the
        /// replacement import, but each batch is sent together with the contractor list, the date
        /// range and the profi_auto flag.
        /// </summary>
        private void bwCenySpec_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // The unboxing cast matches the bool passed to RunWorkerAsync in ImportujCenySpec.
                bool profi_auto =(bool)e.Argument;

                PowiadomLbCenySpec("Import cen specjalych z pliku:" + tbSciezkaImportCenySpec.Text);

                PowiadomLbCenySpec("Sprawdzanie poprawności pliku csv.");

                string wynik = CSVValid.SprawdzCSV(tbSciezkaImportCenySpec.Text, true);

                if (wynik == "OK")
                    PowiadomLbCenySpec("Format pliku CSV jest poprawny.");
                else
                {
                    PowiadomLbCenySpec(wynik);
                    return;
                }

                if (CzyPrzerwac(bwCenySpec, e))
                    return;

                CSVFormat csvFormat = new CSVFormat(DajSchematXml("DefinicjaCenySpecjalne.xml"));

                Zwrotnica.ZWImportEksport ZW_ImportEksport = new Zwrotnica.ZWImportEksport();

                if (CzyPrzerwac(bwCenySpec, e))
                    return;

                PowiadomLbCenySpec("Sprawdzanie formatu danych.");
                // On success this check fills ListaRekordow, which the loop below reads.
                if (csvFormat.SprawdzFormatCSV(tbSciezkaImportCenySpec.Text, 20, false, "Ceny specjalne"))
                    PowiadomLbCenySpec("Format danych, w pliku, jest poprawny.");
                else
                {
                    foreach (string wl in csvFormat.ListaWynikowa)
                        PowiadomLbCenySpec(wl);
                    return;
                }

                if (CzyPrzerwac(bwCenySpec, e))
                    return;

                PowiadomLbCenySpec("Początek importu cen specjalnych.");

                string[] wynikImport = new string[] { };
                List<string> paczkaImport = new List<string>();
                int lp = 1;

                for (int i = 0; i < csvFormat.ListaRekordow.Count; i++)
                {
                    paczkaImport.Add(csvFormat.ListaRekordow[i]);
                    // A batch is sent at paczka records or at the last record, with the same
                    // ranges as in the replacement example: 250 records with paczka 100 give
                    // [1-100], [101-200] and [201-250].
                    if (paczkaImport.Count >= paczka || i == csvFormat.ListaRekordow.Count - 1)
                    {
                        // .Date removes the time of day from both pickers. Every batch gets the
                        // same contractors and dates, so the whole file is applied to one range.
                        wynikImport = ZW_ImportEksport.ImportCenSpecjalnych(paczkaImport.ToArray(), ListaKontrCenySpec.ToArray(), edDataOdCenySpec.Value.Date, edDataDoCenySpec.Value.Date, profi_auto);

                        if (wynikImport.Length > 0)
                        {
                            if (wynikImport.Length > 1)
                                PowiadomLbCenySpec(String.Format("Wystąpiły błędy w paczce cen specjalnych [{0}-{1}]:", lp, i + 1));
                            foreach (string w in wynikImport)
                                PowiadomLbCenySpec(w);
                        }
                        paczkaImport.Clear();
                        PowiadomLbCenySpec(String.Format("Zaimportowanych {0}/{1} cen specjalnych", i + 1, csvFormat.ListaRekordow.Count), true);
                        lp = i + 2;
                    }
                    if (CzyPrzerwac(bwCenySpec, e))
                        return;
                }
            }
            catch (Exception exc)
            {
                // Uses its own log file, import_cs_blad.txt, which is overwritten on each failure
                // just as the replacement import's log is.
                PowiadomLbCenySpec("Wystąpił błąd podczas importu cen specjalnych - zajrzyj do pliku import_cs_blad.txt");
                StreamWriter writer = new StreamWriter("import_cs_blad.txt", false);
                writer.WriteLine(exc.Message + "\n" + exc.StackTrace);
                writer.Close();
            }
        }

        /// <summary>
        /// Returns the contractor ids stored in the list view item tags, in list view order.
        /// btKontrahentCenySpec_Click stores each tag as an int, which the cast relies on.
        /// </summary>
        private List<int> ZwrocListeKontrahentow()
        {
            List<int> lKontrId = new List<int>();
            foreach (ListViewItem lvi in lvKontrahentCenySpec.Items)
                lKontrId.Add((int)lvi.Tag);
            return lKontrId;
        }

        /// <summary>
        /// Runs after every ending of the worker, including early returns and cancellation, and
        /// restores the panel locked in ImportujCenySpec.
        /// </summary>
        private void bwCenySpec_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            btPrzerwijCenySpec.Enabled = false;
            panel18.Enabled = true;
            PowiadomLbCenySpec("Koniec importu cen specjalnych");
        }
        private void PowiadomLbCenySpec(string info)
        {
            PowiadomLbCenySpec(info, true);
        }
        private delegate void DodajTekstLbCenySpec(string info, bool nastepnaLinia);

        /// <summary>
        /// Marshals the update to the form's thread through Invoke and waits for it. When already
        /// on that thread, for example from btUsunCenySpecjalne_Click, the update runs directly.
        /// </summary>
        private void PowiadomLbCenySpec(string info, bool nastepnaLinia)
        {
            DodajTekstLbCenySpec powiadomLb = new DodajTekstLbCenySpec(DodajTextLbCenySpec);
            this.Invoke(powiadomLb, new object[] { info, nastepnaLinia });
        }
        
        /// <summary>
        /// With nastepnaLinia false the last line is replaced instead of appended.
        /// </summary>
        private void DodajTextLbCenySpec(string text, bool nastepnaLinia)
        {
            if (!nastepnaLinia && lbCenySpecjalne.Items.Count > 0)
                lbCenySpecjalne.Items.RemoveAt(lbCenySpecjalne.Items.Count - 1);
            lbCenySpecjalne.Items.Add(text);
            ScrollListBoxToBottom(lbCenySpecjalne);
        }

        /// <summary>
        /// Writes the special price template and offers to open it in Excel, as the other template
        /// links do.
        /// </summary>
        private void llWzorCenySpec_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string sciezka = DajSciezkeZapisu("PBImportCenSpecjalnych.csv");
            if (sciezka != "")
            {
                using (CSVWriter csvWrite = new CSVWriter("", sciezka))
                {
                    WzorCenySpecjalne(csvWrite);
                }

                if (MessageBox.Show("Czy chesz otworzyć plik wzorcowy ?", "", MessageBoxButtons.YesNo,
                                    MessageBoxIcon.Question) == DialogResult.Yes)
                    System.Diagnostics.Process.Start("excel", "\"" + sciezka + "\"");
            }
        }

        /// <summary>
        /// Writes the special price header followed by two rows of three empty cells each.
        /// </summary>
        private void WzorCenySpecjalne(CSVWriter csvWrite)
        {
            CSVFormat csvFormat = new CSVFormat(DajSchematXml("DefinicjaCenySpecjalne.xml"));
            csvWrite.DodajLinie(csvFormat.DajNaglowki());

            List<string> przyklad = new List<string>();
            przyklad.Add("");
            przyklad.Add("");
            przyklad.Add("");
            csvWrite.DodajLinie(przyklad.ToArray());

            przyklad = new List<string>();
            przyklad.Add("");
            przyklad.Add("");
            przyklad.Add("");
            csvWrite.DodajLinie(przyklad.ToArray());
        }

        /// <summary>
        /// Adds the contractor picked in the selection dialog to the special price list. When
        /// chbFilie is ticked its branches are added as well.
        /// </summary>
        private void btKontrahentCenySpec_Click(object sender, EventArgs e)
        {
            Zwrotnica.ZWKontrahent ZW_Kontr = new Zwrotnica.ZWKontrahent();
            Kontrahenci.FmWyborKontr fmKontr = new Kontrahenci.FmWyborKontr(0);
            if (fmKontr.ShowDialog() == DialogResult.OK)
            {
                ObiektyDanych.CLKontrahent kontr = fmKontr.ZwrocWybranegoKontrahenta();

                // listakontr_id mirrors the ids in the list view, so this check keeps the same
                // contractor from being added twice.
                if (!listakontr_id.Contains(kontr.Kontr_id))
                {
                    ListViewItem item = lvKontrahentCenySpec.Items.Add(kontr.Skrot);
                    item.Tag = kontr.Kontr_id;
                    listakontr_id.Add(kontr.Kontr_id);
                }
                // Branches are processed even when the main contractor was already listed, so
                // ticking the option later still adds the missing branches.
                if (chbFilie.Checked)
                {
                    string[] lista_filii = ZW_Kontr.ZwrocFilieKontrahentaFIKS(kontr.Kontr_id);
                    foreach (string filia in lista_filii)
                    {
                        // Each branch entry is an id and a display name separated by '|'. For
                        // example, "15|Branch" adds an item labelled Branch with tag 15.
                        string[] pozycja = filia.Split('|');
                        int f_id = int.Parse(pozycja[0]);
                        if (!listakontr_id.Contains(f_id))
                        {
                            ListViewItem item = lvKontrahentCenySpec.Items.Add(pozycja[1]);
                            item.Tag = f_id;
                            listakontr_id.Add(f_id);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Removes the selected contractors from the list view and from listakontr_id together,
        /// keeping the two in step for the duplicate check.
        /// </summary>
        private void btUsunCenySpec_Click(object sender, EventArgs e)
        {
            if (lvKontrahentCenySpec.SelectedItems.Count > 0)
            {
                foreach (ListViewItem lvi in lvKontrahentCenySpec.SelectedItems)
                {
                    listakontr_id.Remove((int)lvi.Tag);
                    lvKontrahentCenySpec.Items.Remove(lvi);
                }
            }
        }

        private void btPrzerwijCenySpec_Click(object sender, EventArgs e)
        {
            // See btPrzerwijMagazyn_Click: a batch already sent finishes before the worker stops.
            if (bwCenySpec.IsBusy == true)
            {
                // Notify the worker thread to cancel work.
                bwCenySpec.CancelAsync();
                PowiadomLbCenySpec(" Czekaj, trwa anulowanie importu cen specjalnych ....");
            }
        }

        /// <summary>
        /// Deletes the special prices of the contractors in the list view. It runs synchronously on
        /// the UI thread, not through the worker.
        /// </summary>
        private void btUsunCenySpecjalne_Click(object sender, EventArgs e)
        {
            ListaKontrCenySpec = ZwrocListeKontrahentow();
            if (ListaKontrCenySpec.Count == 0)
            {
                System.Windows.Forms.MessageBox.Show("Wybierz kontrahentów dla cen specjalnych");
                return;
            }
            Zwrotnica.ZWImportEksport ZW_ImportEksport = new Zwrotnica.ZWImportEksport();
            PowiadomLbCenySpec("Rozpoczęto usuwanie cen specjalnych dla wybranych kontrahentów");
            // The result is only true or false, so the user sees a general success or failure
            // message and no details.
            bool czy_ok = ZW_ImportEksport.UsunCenySpecjalne(ListaKontrCenySpec.ToArray());
            if (czy_ok)
                PowiadomLbCenySpec("Usunięto ceny specjalne dla wybranych kontrahentów");
            else
                PowiadomLbCenySpec("Wystapił błąd podczas usuwania cen specjalnych");
        }

        /// <summary>
        /// Shared Ctrl+C handler for the log list boxes. It copies the selected lines, each ending
        /// with a line break, in their order in the list box.
        /// </summary>
        private void listBox_KeyDown(object sender, KeyEventArgs e)
        {
            //Wystąpił ctrl+c
            if (e.Control && e.KeyCode == Keys.C)
            {
                // The cast takes the list box from sender, so the same handler can serve any
                // ListBox it is attached to.
                ListBox lb = (ListBox)sender;
                StringBuilder sb = new StringBuilder();

                for (int i = 0; i < lb.SelectedItems.Count; ++i)
                {
                    sb.AppendLine(lb.SelectedItems[i].ToString());
                }

                Clipboard.SetText(sb.ToString());
            }
        }

        /// <summary>
        /// Loads contractor short names from a one-column text file and passes them to
        /// DodajKontrahentowCenySpecjalne.
        /// </summary>
        private void btCenySpecImportKontr_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();

            openFileDialog.RestoreDirectory = true;
            openFileDialog.CheckFileExists = true;

            if (openFileDialog.ShowDialog(this) != DialogResult.OK)
                return;

            List<string> skroty = new List<string>();
            using (StreamReader sr = new StreamReader(openFileDialog.FileName, System.Text.Encoding.Default))
            {
                // An empty file returns silently without any message.
                if (sr.Peek() < 0)
                    return;

                //pierwsza linia powinna być nagłówkiem
                if (sr.ReadLine().ToUpper().Trim() != "SKROT")
                {
                    const string komunikat = "Niezgodny format pliku. Plik powinien zawierać jedną kolumnę z nagłówkiem SKROT";
                    Teksty.Blad(komunikat);
                    PowiadomLbCenySpec(komunikat);
                    return;
                }

                // Each remaining line is added exactly as read, without trimming, so blank lines
                // and spaces reach DodajKontrahentowCenySpecjalne unchanged.
                while (sr.Peek() > 0)
                {
                    string linia = sr.ReadLine();
                    skroty.Add(linia);
                }
            }

            // Called after the reader is disposed, so the file is no longer held open while the
            // names are processed.
            DodajKontrahentowCenySpecjalne(skroty.ToArray());
        }
        #endregion 

    }
}
