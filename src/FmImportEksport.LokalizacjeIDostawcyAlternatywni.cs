/*
 * Provides the handlers behind several tabs of an import/export form: building the client list for
 * special prices, enabling the accounting export button from checkbox state, and importing
 * locations, alternative-supplier numbers, BaseLinker articles and extra numbers from CSV files.
 * Each import click handler checks that a path is set, that the file exists and that its worker is
 * not busy, clears the result list, creates a new BackgroundWorker and starts it. The worker
 * validates the file with CSVValid and then against an XML schema through CSVFormat, and checks
 * for cancellation between steps before writing to the database. Progress text from the worker
 * thread goes through the Powiadom/AddTextResults methods, which Invoke onto the UI thread to
 * append to a ListBox.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using SelroTro.ModulBazowy;
using System.Diagnostics;
using System.IO;
using System.Linq;
using SelroTro.Zwrotnica;
using OnlineSuppliers.API;
using PBR.Integrations.BaseLinker.Common.Entities;
using PBR.Integrations.BaseLinker.Common;
using SelroTro.MotoDB.Dtos;


namespace SelroTro.ImportEksport
{
    public partial class FmImportEksport : FmModulBazowy
    {

        /// <summary>
        /// Each string from ZwrocDaneKontrahentaWgSkrotu is split as "id|abbreviation"; int.Parse
        /// throws if the first field is not numeric. The shared listakontr_id list holds every id
        /// already shown, so a client or branch is added to lvKontrahentCenySpec at most once
        /// across calls. Its id is kept in the item's Tag.
        /// </summary>
        private void DodajKontrahentowCenySpecjalne(string[] skroty)
        {
            ZWImportEksport dane = new ZWImportEksport();
            ZWKontrahent daneDlaFirmy = new ZWKontrahent();

            foreach (string info in dane.ZwrocDaneKontrahentaWgSkrotu(skroty))
            {
                string[] pozycja = info.Split('|');
                int kontr_id = int.Parse(pozycja[0]);
                string skrot = pozycja[1];
                if (!listakontr_id.Contains(kontr_id))
                {
                    lvKontrahentCenySpec.Items.Add(skrot).Tag = kontr_id;
                    listakontr_id.Add(kontr_id);
                }

                // Branches are looked up even when the client itself was already listed, so a
                // second call with the filie box checked still adds branches that were missing.
                if (chbFilie.Checked)
                {
                    string[] filie = daneDlaFirmy.ZwrocFilieKontrahentaFIKS(kontr_id);
                    foreach (string filia in filie)
                    {
                        string[] pozycjaFilii = filia.Split('|');
                        int f_id = int.Parse(pozycjaFilii[0]);
                        if (!listakontr_id.Contains(f_id))
                        {
                            lvKontrahentCenySpec.Items.Add(pozycjaFilii[1]).Tag = f_id;
                            listakontr_id.Add(f_id);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The button is enabled first, so for a system that is not one of the four IsCDNOptima
        /// types it simply stays enabled. For those types it ends up enabled only when at least one
        /// of the listed export checkboxes qualifies.
        /// </summary>
        private void cbOptimaEksport_CheckedChanged(object sender, EventArgs e)
        {
            buttonAccountingExport.Enabled = true;

            if (!IsCDNOptima)
                return;

            if (SelectedExportSystem != ExportTypes.InneProgramyKsiegowe_v3
                &&
                SelectedExportSystem != ExportTypes.InneProgramyKsiegowe_v4)
            {
                // Only for the v1/v2 types does the receipt-without-client option follow the KB
                // reports checkbox; for v3/v4 its Enabled state is left as it was.
                chbParagonBezKontr.Enabled = cbOptimaRaportyKb.Checked;
            }
            buttonAccountingExport.Enabled =
                this.cbOptimaRejestrVatSprzedaz.Checked ||
                this.cbOptimaRejestrVatZakup.Checked ||
                this.cbOptimaKontrahenci.Checked ||
                this.cbOptimaRaportyKb.Checked ||
                (this.cbOptimaPlatnosci.Checked &&
                this.cbOptimaRejestrVatSprzedaz.Checked &&
                this.cbOptimaRejestrVatZakup.Checked) ||
                this.cbOptimaDokumentyInneRozchod.Checked;
        }

        /// <summary>
        /// Unboxes cbSystem.SelectedValue directly, so reading it with no selection or a value of
        /// another type throws.
        /// </summary>
        private ExportTypes SelectedExportSystem
        {
            get { return (ExportTypes)this.cbSystem.SelectedValue; }
        }

        private bool IsCDNOptima
        {
            get
            {
                return this.SelectedExportSystem == ExportTypes.InneProgramyKsiegowe_v4
                    || this.SelectedExportSystem == ExportTypes.InneProgramyKsiegowe_v3
                    || this.SelectedExportSystem == ExportTypes.InneProgramyKsiegowe_v2
                    || this.SelectedExportSystem == ExportTypes.InneProgramyKsiegowe_v1;
            }
        }

        /// <summary>
        /// For v3/v4 the payments option needs both VAT registers, so ticking or unticking it
        /// forces both on. It then reruns the shared evaluation, which recalculates the button
        /// state. For other systems the button is just left enabled.
        /// </summary>
        private void cbOptimaPlatnosci_CheckedChanged(object sender, EventArgs e)
        {
            this.buttonAccountingExport.Enabled = true;

            if (SelectedExportSystem != ExportTypes.InneProgramyKsiegowe_v3
                &&
                SelectedExportSystem != ExportTypes.InneProgramyKsiegowe_v4)
                return;

            this.cbOptimaRejestrVatSprzedaz.Checked = true;
            this.cbOptimaRejestrVatZakup.Checked = true;
            cbOptimaEksport_CheckedChanged(sender, e);
        }

        #region Lokalizacje

        /// <summary>
        /// Writes a template CSV holding only the header line built from the locations schema;
        /// DajSciezkeZapisu returns "" when no path is chosen, and then nothing happens.
        /// </summary>
        private void liLokPlikWzorcowy_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string dokument = DajSciezkeZapisu("PBImportLokalizacji.csv");
            if (dokument != "")
            {
                CSVFormat csvFormat = new CSVFormat(DajSchematXml("DefinicjaLokalizacje.xml"));
                using (CSVWriter plikcsv = new CSVWriter("", dokument))
                {
                    plikcsv.DodajLinie(csvFormat.DajNaglowki());
                }
                if (MessageBox.Show("Czy chesz otworzyć plik wzorcowy ?", "",
                                    MessageBoxButtons.YesNo,
                                    MessageBoxIcon.Question) ==
                    DialogResult.Yes)
                {
                    // The path is wrapped in quotes so a path with spaces reaches Excel as a
                    // single argument.
                    Process.Start("excel", "\"" + dokument + "\"");
                }
            }
        }

        private void btLokWybierzPlik_Click(object sender, EventArgs e)
        {
            string sciezka = DajSciezkeCSV();
            if (sciezka != "")
            {
                edLokPlik.Text = sciezka;
            }
        }

        /// <summary>
        /// Starts the location import on a background worker after the same guard checks used by
        /// every import tab: an empty path does nothing, a missing file or a running import shows a
        /// message.
        /// </summary>
        private void btLokImport_Click(object sender, EventArgs e)
        {
            if (edLokPlik.Text == "")
                return;
            if (!File.Exists(edLokPlik.Text))
            {
                MessageBox.Show("Plik nie istnieje");
                return;
            }

            if (bwLokalizacje != null && bwLokalizacje.IsBusy)
            {
                MessageBox.Show("Trwa import poczekaj na zakończenie");
                return;
            }

            // The warehouse is read here on the UI thread into the nr_magazynu_lok field, because
            // both the worker and ZalozLokalizacje use that field rather than the combo box.
            nr_magazynu_lok = (int)cbMagazynLok.SelectedValue;
            lbLokalizacje.Items.Clear();

            // A fresh worker is created for each run, so handlers from an earlier run are never
            // attached twice.
            bwLokalizacje = new BackgroundWorker() { WorkerSupportsCancellation = true };
            bwLokalizacje.DoWork += new DoWorkEventHandler(LokalizacjeImport);
            bwLokalizacje.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bwLokalizacje_RunWorkerCompleted);
            bwLokalizacje.RunWorkerAsync();

            // The abort button is usable while the worker runs; RunWorkerCompleted disables it again.
            btPrzerwijLok.Enabled = true;
            // Disabling the panel keeps the path and warehouse fixed while the worker reads
            // edLokPlik.Text from its own thread.
            panel19.Enabled = false;
        }

        private void btPrzerwijLok_Click(object sender, EventArgs e)
        {
            if (bwLokalizacje.IsBusy)
            {
                // CancelAsync only sets CancellationPending; the import stops at its next
                // CzyPrzerwac check, and RunWorkerCompleted still runs afterwards.
                bwLokalizacje.CancelAsync();
                PowiadomLbLokalizacje(" Czekaj, trwa anulowanie importu lokalizacji ....");
            }
        }

        /// <summary>
        /// Runs on the UI thread after every end of the worker: normal finish, early return on a
        /// validation error, cancellation or a caught exception.
        /// </summary>
        private void bwLokalizacje_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            btPrzerwijLok.Enabled = false;
            panel19.Enabled = true;
            PowiadomLbLokalizacje("Koniec importu lokalizacji");
        }

        private void PowiadomLbLokalizacje(string info, bool nastepnaLinia)
        {
            DodajTekstLbLokalizacje del = DodajTextLbLokalizacje;
            // Invoke runs the delegate on the UI thread and blocks the worker until the item is
            // added, so messages appear in the order they were sent.
            this.Invoke(del, new object[] { info, nastepnaLinia });
        }

        private void PowiadomLbLokalizacje(string info)
        {
            PowiadomLbLokalizacje(info, true);
        }

        /// <summary>
        /// With nastepnaLinia false the last line is replaced instead of a new one being added,
        /// e.g. a list ending "5/10" becomes "6/10" rather than growing.
        /// </summary>
        private void DodajTextLbLokalizacje(string text, bool nastepnaLinia)
        {
            if (!nastepnaLinia)
                if (lbLokalizacje.Items.Count > 0)
                    lbLokalizacje.Items.RemoveAt(lbLokalizacje.Items.Count - 1);

            lbLokalizacje.Items.Add(text);
            ScrollListBoxToBottom(lbLokalizacje);
        }

        /// <summary>
        /// Delegate type that lets DodajTextLbLokalizacje be passed to Control.Invoke.
        /// </summary>
        private delegate void DodajTekstLbLokalizacje(string info, bool nastepnaLinia);

        /// <summary>
        /// Registered with CSVFormat as the callback that creates a missing location in the chosen
        /// warehouse while the file is checked; it returns the id from ZapiszLokalizacje.
        /// </summary>
        private int ZalozLokalizacje(string nazwa)
        {
            return new ZWMagazyn().ZapiszLokalizacje(nazwa, nr_magazynu_lok, true);
        }

        /// <summary>
        /// Runs on the worker thread in fixed order: file structure check, loading existing
        /// locations, schema check (which can create locations through ZalozLokalizacje), then
        /// sending records in batches. Any step that fails reports to the list and returns, and
        /// cancellation is checked between steps and after every record.
        /// </summary>
        private void LokalizacjeImport(object sender, DoWorkEventArgs e)
        {
            ZWMagazyn daneM = new ZWMagazyn();
            try
            {
                PowiadomLbLokalizacje("Import lokalizacji z pliku:" + edLokPlik.Text);
                PowiadomLbLokalizacje("Sprawdzanie poprawności pliku csv.");
                string result = CSVValid.SprawdzCSV(edLokPlik.Text, true);
                if (result == "OK")
                    PowiadomLbLokalizacje("Format pliku CSV jest poprawny.");
                else
                {
                    PowiadomLbLokalizacje(result);
                    return;
                }
                if (CzyPrzerwac(bwLokalizacje, e))
                    return;
                // The warehouse's existing locations are turned into a string-to-id dictionary and
                // registered for the "Lokalizacja" column, together with the creation callback
                // below, before the format check runs.
                Dictionary<string, int> lok = ZbudujSlownikOdwrocony(daneM.ZaladujSlownikLokalizacje(nr_magazynu_lok));
                CSVFormat csvFormat = new CSVFormat(DajSchematXml("DefinicjaLokalizacje.xml"));
                ZWImportEksport daneI = new ZWImportEksport();
                if (CzyPrzerwac(bwLokalizacje, e))
                    return;
                csvFormat.DodajSlownikAutomatyczneTworzenie("Lokalizacja", lok);

                PowiadomLbLokalizacje("Sprawdzanie formatu danych.");
                csvFormat.RejestrujMetodeTworzeniaSlownika(new CSVFormat.DTworzenieSlownika(ZalozLokalizacje));
                // On success CSVFormat fills ListaRekordow with the records; on failure its
                // messages are in ListaWynikowa and are all shown before returning.
                if (csvFormat.SprawdzFormatCSV(edLokPlik.Text, 20, false, "Lokalizacje"))
                    PowiadomLbLokalizacje("Format danych, w pliku, jest poprawny.");
                else
                {
                    foreach (string item in csvFormat.ListaWynikowa)
                    {
                        PowiadomLbLokalizacje(item);
                    }
                    return;
                }
                if (CzyPrzerwac(bwLokalizacje, e))
                    return;
                PowiadomLbLokalizacje("Początek importu lokalizacji");
                string[] wynik = new string[0];
                List<string> paczka_lok = new List<string>();
                // One-based number of the first file row in the current batch, used only in the
                // error header.
                int paczka_lok_od = 1;

                for (int i = 0; i < csvFormat.ListaRekordow.Count; i++)
                {
                    paczka_lok.Add(csvFormat.ListaRekordow[i]);
                    // A batch is sent when it reaches paczka records or at the last record. With
                    // paczka 100 and 250 records, sends happen at i = 99, 199 and 249, covering
                    // rows 1-100, 101-200 and 201-250.
                    if (paczka_lok.Count >= paczka || i == csvFormat.ListaRekordow.Count - 1)
                    {
                        wynik = daneI.ImportLokalizacji(paczka_lok.ToArray(), nr_magazynu_lok, SelroTro.ObiektyDanych.CLUzytkownik.Uzytkownik.Uzyt_id);
                        if (wynik.Length > 0)
                        {
                            // The "errors in batch [from-to]" header is printed only when more
                            // than one message comes back; a single message is shown on its own.
                            if (wynik.Length > 1)
                                PowiadomLbLokalizacje(String.Format("Wystąpiły błędy w paczce [{0}-{1}]:", paczka_lok_od, i + 1));
                            foreach (string item in wynik)
                            {
                                PowiadomLbLokalizacje(item);
                            }
                        }
                        paczka_lok.Clear();
                        PowiadomLbLokalizacje(String.Format("Zaimportowanych {0}/{1} lokalizacji", i + 1, csvFormat.ListaRekordow.Count), true);
                        // After sending at i = 99 this becomes 101, the row number of the next
                        // batch's first record.
                        paczka_lok_od = i + 2;
                    }
                    // Checked after every record, so cancelling mid-batch drops the records
                    // collected but not yet sent, while batches already sent stay imported.
                    if (CzyPrzerwac(bwLokalizacje, e))
                        return;
                }
            }
            catch (Exception blad)
            {
                // The message and stack trace go to import_lok_blad.txt, relative to the working
                // directory, overwriting any earlier file.
                PowiadomLbLokalizacje("Wystąpił błąd podczas importu lokalizacji - zajrzyj do pliku import_lok_blad.txt");
                StreamWriter sw = new StreamWriter("import_lok_blad.txt", false);
                sw.WriteLine(blad.Message + "\n" + blad.StackTrace);
                sw.Close();
            }
        }

        /// <summary>
        /// Asks for the target file before querying, so cancelling the dialog does no database
        /// work. Each result string is split on '|' and its first three fields are written as one
        /// comma-separated line, in the system's default ANSI code page.
        /// </summary>
        private void OnButtonEksportLokalizacjiClick(object sender, EventArgs e)
        {
            ZWImportEksport daneI = new ZWImportEksport();
            SaveFileDialog sfDialog = new SaveFileDialog();
            sfDialog.RestoreDirectory = true;
            sfDialog.Filter = "Pliki CSV (*.csv)|*.csv";
            if (sfDialog.ShowDialog() != DialogResult.OK)
                return;

            int id_mag = (int)cbMagazynLok.SelectedValue;
            var wynik = daneI.EksportLokalizacji(id_mag);
            using (StreamWriter sw = new StreamWriter(sfDialog.FileName, false, System.Text.Encoding.Default))
            {
                // The "sep=," first line tells Excel which separator the file uses.
                sw.WriteLine("{0}", "sep=,");
                foreach (string info in wynik)
                {
                    string[] dane = info.Split('|');
                    sw.WriteLine("{0},{1},{2}", dane[0], dane[1], dane[2]);
                }
                sw.Flush();
                sw.Close();
            }
        }

        #endregion Lokalizacje


        protected override void UstawParametrModulu()
        {
            // The warehouse list is refreshed only when the module parameter's string form is
            // exactly "f".
            if (this.ParametrModulu.ToString() == "f")
                Odswiez();
        }

        private void Odswiez()
        {
            WypelnijListeMagazynow();
        }

        #region Obsługa klawiatury

        private void FmImportEksport_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                Close();
        }

        #endregion

        #region Import dostawców alternatywnych
        private void btSciezkaImportDostawcyAlternatywni_Click(object sender, EventArgs e)
        {
            string sciezka = DajSciezkeCSV();
            if (sciezka != "")
                tbSciezkaImportDostawcyAlternatywni.Text = sciezka;
        }

        /// <summary>
        /// Same guard checks and worker setup as the location import; panel22 is disabled so the
        /// path field cannot change while the worker reads it.
        /// </summary>
        private void btImportDostawcyAlternatywni_Click(object sender, EventArgs e)
        {
            if (tbSciezkaImportDostawcyAlternatywni.Text == "")
                return;
            if (!File.Exists(tbSciezkaImportDostawcyAlternatywni.Text))
            {
                MessageBox.Show("Plik nie istnieje");
                return;
            }

            if (bwDostawcyAlternatywni != null && bwDostawcyAlternatywni.IsBusy)
            {
                MessageBox.Show("Trwa import poczekaj na zakończenie");
                return;
            }

            lbDostawcyAlternatywni.Items.Clear();

            bwDostawcyAlternatywni = new BackgroundWorker();
            bwDostawcyAlternatywni.WorkerSupportsCancellation = true;
            bwDostawcyAlternatywni.DoWork += new DoWorkEventHandler(DostawcyAlternatywniImport);
            bwDostawcyAlternatywni.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bwDostawcyAlternatywni_RunWorkerCompleted);
            bwDostawcyAlternatywni.RunWorkerAsync();

            btDostawcyAlternatywniPrzerwij.Enabled = true;
            panel22.Enabled = false;
        }

        private void btDostawcyAlternatywniPrzerwij_Click(object sender, EventArgs e)
        {
            if (bwDostawcyAlternatywni.IsBusy)
            {
                bwDostawcyAlternatywni.CancelAsync();
                PowiadomLbDostawcyAlternatywni(" Czekaj, trwa anulowanie importu dostawców alternatywnych ....");
            }
        }

        private void llWzorDostawcyAlternatywni_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string dokument = DajSciezkeZapisu("PBImportDostawcowAlternatywnych.csv");
            if (dokument != "")
            {
                CSVFormat csvFormat = new CSVFormat(DajSchematXml("DefinicjaDostawcyAlternatywni.xml"));
                using (CSVWriter plikcsv = new CSVWriter("", dokument))
                {
                    plikcsv.DodajLinie(csvFormat.DajNaglowki());
                }
                if (MessageBox.Show("Czy chesz otworzyć plik wzorcowy ?", "",
                                    MessageBoxButtons.YesNo,
                                    MessageBoxIcon.Question) ==
                    DialogResult.Yes)
                {
                    Process.Start("excel", "\"" + dokument + "\"");
                }
            }
        }
        private delegate void DodajTekstLbDostawcyAlternatywni(string info, bool nastepnaLinia);

        /// <summary>
        /// Runs in two phases. First every record is resolved and sorted into numbers to delete
        /// ("#"), existing numbers to replace, and new numbers grouped by article. Then everything
        /// is written to the database. After the schema check, cancellation is no longer checked,
        /// so a cancel request during reading or writing has no effect until the import finishes.
        /// </summary>
        private void DostawcyAlternatywniImport(object sender, DoWorkEventArgs e)
        {
            try
            {
                PowiadomLbDostawcyAlternatywni("Import dostawców alternatywnych z pliku:" + tbSciezkaImportDostawcyAlternatywni.Text);
                string result = CSVValid.SprawdzCSV(tbSciezkaImportDostawcyAlternatywni.Text, true);
                PowiadomLbDostawcyAlternatywni("Sprawdzanie poprawności pliku csv.");
                if (result == "OK")
                    PowiadomLbDostawcyAlternatywni("Format pliku CSV jest poprawny.");
                else
                {
                    PowiadomLbDostawcyAlternatywni(result);
                    return;
                }

                if (CzyPrzerwac(bwDostawcyAlternatywni, e))
                    return;

                CSVFormat csvFormat = new CSVFormat(DajSchematXml("DefinicjaDostawcyAlternatywni.xml"));
                ZWImportEksport daneI = new ZWImportEksport();

                if (CzyPrzerwac(bwDostawcyAlternatywni, e))
                    return;


                PowiadomLbDostawcyAlternatywni("Sprawdzanie formatu danych.");
                if (csvFormat.SprawdzFormatCSV(tbSciezkaImportDostawcyAlternatywni.Text, 20, false, "Dostawcy alternatywni"))
                    PowiadomLbDostawcyAlternatywni("Format danych, w pliku, jest poprawny.");
                else
                {
                    foreach (string item in csvFormat.ListaWynikowa)
                    {
                        PowiadomLbDostawcyAlternatywni(item);
                    }
                    return;
                }
                if (CzyPrzerwac(bwDostawcyAlternatywni, e))
                    return;

                PowiadomLbDostawcyAlternatywni("Początek importu danych dostawców alternatywnych.");

                ZWArtykul artykul = new ZWArtykul();
                ZWOnlineSupplierDB onlineSupplierDB = new ZWOnlineSupplierDB();
                Dictionary<int, List<ArtykulNumerDostawcyDto>> numeryDostawcow = new Dictionary<int, List<ArtykulNumerDostawcyDto>>();
                var numeryDoUsuniecia = new List<Tuple<int, int>>();
                var listaIstniejacychNumerow = new List<Tuple<int, int>>();


                PowiadomLbDostawcyAlternatywni(string.Format("Liczba wierszy {0}", csvFormat.ListaRekordow.Count));
                for (int i = 0; i < csvFormat.ListaRekordow.Count; i++)
                {
                    string[] daneWiersza = csvFormat.ListaRekordow[i].Split('|');
                    // Records that do not split into exactly four fields are skipped without a
                    // message but still count in the progress line.
                    if (daneWiersza.Length == 4)
                    {
                        string prefix = daneWiersza[0];
                        string indeks = daneWiersza[1];
                        string skrotDostawcyAlternatywnego = daneWiersza[2];
                        string numerDostawcy = daneWiersza[3];

                        int art_id = artykul.ZwrocArtykulIdMBIZ(prefix, indeks);

                        // Existing numbers are fetched before the -1 check, so the lookup also
                        // runs for an article that does not exist; the result is used only when
                        // the article exists.
                        var numerJuzIstnieje = artykul.ZwrocNumeryDostawcy(art_id).FirstOrDefault(x => x.Skrot == skrotDostawcyAlternatywnego);

                        if (art_id != -1)
                        {
                            var dostawcaAlternatywny = onlineSupplierDB.GetSupplierByAbbreviation(skrotDostawcyAlternatywnego);
                            if (dostawcaAlternatywny != null)
                            {
                                if (numerDostawcy == "#")
                                {
                                    // A "#" number marks the article's numbers for this supplier
                                    // for removal instead of a new number.
                                    numeryDoUsuniecia.Add(new Tuple<int, int>(art_id, dostawcaAlternatywny.kontr_id));
                                }
                                else
                                {
                                    // Recording an existing number for this article and supplier
                                    // makes the write phase delete the old numbers before saving,
                                    // so the file replaces them rather than adding to them.
                                    if (numerJuzIstnieje != null)
                                    {
                                        listaIstniejacychNumerow.Add(new Tuple<int, int>(art_id, dostawcaAlternatywny.kontr_id));
                                    }

                                    // Numbers are grouped per article, e.g. rows (A, S1, n1) and
                                    // (A, S2, n2) give one entry for A holding two DTOs, saved
                                    // with a single ZapiszNumeryPowiazaneDostawcy call.
                                    if (numeryDostawcow.ContainsKey(art_id))
                                    {
                                        numeryDostawcow[art_id].Add(new ArtykulNumerDostawcyDto { KontrId = dostawcaAlternatywny.kontr_id, Numer = numerDostawcy, Skrot = skrotDostawcyAlternatywnego });
                                    }
                                    else
                                    {
                                        numeryDostawcow.Add(art_id, new List<ArtykulNumerDostawcyDto> { new ArtykulNumerDostawcyDto { KontrId = dostawcaAlternatywny.kontr_id, Numer = numerDostawcy, Skrot = skrotDostawcyAlternatywnego } });
                                    }
                                }
                            }
                            else
                            {
                                PowiadomLbDostawcyAlternatywni("Podany dostawca o danych: " + skrotDostawcyAlternatywnego + "  nie jest dostawcą alternatywnym.");
                            }
                        }
                        else
                        {
                            PowiadomLbDostawcyAlternatywni("Podany artykuł o danych Prefiks: " + prefix + "  Indeks: " + indeks + "  nie istnieje.");
                        }
                    }
                    // Uses the default nastepnaLinia true, so one progress line is appended for
                    // every record.
                    PowiadomLbDostawcyAlternatywni(string.Format("Wczytywnie wiersza {0}/{1}", i + 1, csvFormat.ListaRekordow.Count));
                }
                PowiadomLbDostawcyAlternatywni("Zakończenie wczytywania wierszy");

                // zapis do bazy
                PowiadomLbDostawcyAlternatywni("Zapis do bazy danych");
                // Counts what the "#" deletions and the saves return; deletions made only to
                // replace existing numbers are not added. The order matters: replaced numbers must
                // be deleted before the saves, or newly saved numbers would be removed again.
                int przetworzonoZestawowDanych = 0;
                foreach (var item in numeryDoUsuniecia)
                {
                    przetworzonoZestawowDanych += artykul.UsunNumeryPowiazaneDostawcy(item.Item1, item.Item2);
                }
                foreach (var item in listaIstniejacychNumerow)
                {
                    artykul.UsunNumeryPowiazaneDostawcy(item.Item1, item.Item2);
                }
                foreach (int key in numeryDostawcow.Keys)
                {
                    List<ArtykulNumerDostawcyDto> znalezioneDane = numeryDostawcow[key];

                    przetworzonoZestawowDanych += artykul.ZapiszNumeryPowiazaneDostawcy(key, znalezioneDane);
                }

                PowiadomLbDostawcyAlternatywni(string.Format("Pomyślnie przetworzono: {0} z {1} rekordów znajdujących się w pliku.",
                    przetworzonoZestawowDanych, csvFormat.ListaRekordow.Count));

            }
            catch (Exception blad)
            {
                // Error details go to import_dostawcy_alternatywni_blad.txt in the working
                // directory, overwriting any earlier file.
                PowiadomLbDostawcyAlternatywni("Wystąpił błąd podczas importu dostawców alternatywnycvh - zajrzyj do pliku import_dostawcy_alternatywni_blad.txt");
                StreamWriter sw = new StreamWriter("import_dostawcy_alternatywni_blad.txt", false);
                sw.WriteLine(blad.Message + "\n" + blad.StackTrace);
                sw.Close();
            }
        }

        /// <summary>
        /// Runs on the UI thread when the worker ends for any reason and restores the controls
        /// disabled when it started.
        /// </summary>
        private void bwDostawcyAlternatywni_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            btDostawcyAlternatywniPrzerwij.Enabled = false;
            panel22.Enabled = true;
            PowiadomLbDostawcyAlternatywni("Koniec importu dostawców alternatywnych");
        }

        private void PowiadomLbDostawcyAlternatywni(string info)
        {
            PowiadomLbDostawcyAlternatywni(info, true);
        }
        private void PowiadomLbDostawcyAlternatywni(string info, bool nastepnaLinia)
        {
            DodajTekstLbDostawcyAlternatywni del = DodajTextLbDostawcyAlternatywni;
            this.Invoke(del, new object[] { info, nastepnaLinia });
        }
        /// <summary>
        /// Same replace-or-append logic as the location list, applied to lbDostawcyAlternatywni.
        /// </summary>
        private void DodajTextLbDostawcyAlternatywni(string text, bool nastepnaLinia)
        {
            if (!nastepnaLinia)
                if (lbDostawcyAlternatywni.Items.Count > 0)
                    lbDostawcyAlternatywni.Items.RemoveAt(lbDostawcyAlternatywni.Items.Count - 1);

            lbDostawcyAlternatywni.Items.Add(text);
            ScrollListBoxToBottom(lbDostawcyAlternatywni);
        }
        #endregion Import dostawców alternatywnych

        #region Import/Eksport artykulow BaseLinker

        /// <summary>
        /// Checks the file structure and the BaseLinker schema, then resolves each record's prefix
        /// and index to an article id, where 0 means not found, and inserts or updates its
        /// BaseLinker entry. Each record gets its own result line.
        /// </summary>
        private void ArticleBaseLinkerImport(object sender, DoWorkEventArgs e)
        {
            AddTextResults("Import artykulów z pliku:" + txtFile.Text);
            string checkedCsv = CSVValid.SprawdzCSV(txtFile.Text, true);
            AddTextResults("Sprawdzanie poprawności pliku csv.");

            if (checkedCsv == "OK")
            {
                AddTextResults("Format pliku CSV jest poprawny.");
            }
            else
            {
                AddTextResults(checkedCsv);
                return;
            }

            CSVFormat csvFormat = DajFormatArtykulBaseLinker();

            AddTextResults("Sprawdzanie formatu danych.");
            if (csvFormat.SprawdzFormatCSV(txtFile.Text, 50, false, "ArtykulBaseLinker"))
            {
                AddTextResults("Format danych, w pliku, jest poprawny.");
            }
            else
            {
                foreach (string item in csvFormat.ListaWynikowa)
                {
                    AddTextResults(item);
                }
                return;
            }

            AddTextResults("Rozpoczynam import artykułów.");
            ZWArtykul zwArtykul = new ZWArtykul();
            ZWIntegrations zwIntegrations = new ZWIntegrations();


            // This import never checks for cancellation and has no try/catch, so an exception ends
            // up in the worker's completed event, which reports it.
            for (int i = 0; i < csvFormat.ListaRekordow.Count; i++)
            {
                string[] parameters = csvFormat.ListaRekordow[i].Split('|');
                string prefix = parameters[0];
                string indeks = parameters[1];
                int art_id = zwArtykul.GetArticleId(prefix, indeks);
                if (art_id != 0)
                {
                    ArticleBaseLinkerBase articleBaseLinker = new ArticleBaseLinkerBase(art_id);
                    // When no row is affected, a lookup tells an article already present apart
                    // from a failed save.
                    int resultNumberOfAddedRows = zwIntegrations.InsertOrUpdateArticle_BaseLinkerCommand(articleBaseLinker, false);
                    string resultString = prefix + "-" + indeks + " -> OK.";
                    if (resultNumberOfAddedRows == 0)
                    {
                        resultString = zwIntegrations.GetSingleArticle_BaseLinkerCommand(art_id) != null ?
                                prefix + "-" + indeks + " -> Artykuł znajduje się już w bazie." :
                                prefix + "-" + indeks + " -> Nie udało się zapisać artykułu.";
                    }
                    AddTextResults(resultString);
                }
                else
                {
                    AddTextResults(prefix + "-" + indeks + " -> Nie można znaleźć artykułu w bazie.");
                }
            }
        }

        /// <summary>
        /// e.Error carries any exception thrown in ArticleBaseLinkerImport, since that method
        /// catches none itself.
        /// </summary>
        private void ArticleBaseLinkerImportDone(object sender, RunWorkerCompletedEventArgs e)
        {
            panel1.Enabled = true;
            if (e.Error != null)
                AddTextResults("Wystąpił błąd podczas importu artykułów: " + e.Error.Message);
            AddTextResults("Koniec importu artykułów");
        }

        private void btnSource_Click(object sender, EventArgs e)
        {
            string sciezka = DajSciezkeCSV();
            if (sciezka != "")
            {
                txtFile.Text = sciezka;
            }
        }

        /// <summary>
        /// Same guard checks as the other imports; this tab disables no panel and has no abort
        /// button here.
        /// </summary>
        private void btnImport_Click(object sender, EventArgs e)
        {
            if (txtFile.Text == "") return;

            if (!File.Exists(txtFile.Text))
            {
                MessageBox.Show("Plik nie istnieje");
                return;
            }

            if (bwArticleBaseLinker != null && bwArticleBaseLinker.IsBusy)
            {
                MessageBox.Show("Trwa import poczekaj na zakończenie");
                return;
            }

            lbResults.Items.Clear();

            bwArticleBaseLinker = new BackgroundWorker();
            bwArticleBaseLinker.WorkerSupportsCancellation = true;
            bwArticleBaseLinker.DoWork += new DoWorkEventHandler(ArticleBaseLinkerImport);
            bwArticleBaseLinker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(ArticleBaseLinkerImportDone);
            bwArticleBaseLinker.RunWorkerAsync();
        }

        /// <summary>
        /// Marshals the message onto the UI thread with a blocking Invoke, like the other Powiadom
        /// methods.
        /// </summary>
        private void AddTextResults(string info, bool nextLine)
        {
            AddTextLbArticlesBaseLinker del = AddTextLbResults;
            this.Invoke(del, new object[] { info, nextLine });
        }

        private void AddTextResults(string info)
        {
            this.AddTextResults(info, true);
        }

        private delegate void AddTextLbArticlesBaseLinker(string info, bool nextLine);

        /// <summary>
        /// With nextLine false the last line of lbResults is replaced instead of a new one being
        /// added.
        /// </summary>
        private void AddTextLbResults(string text, bool nextLine)
        {
            if (!nextLine)
                if (lbResults.Items.Count > 0)
                    lbResults.Items.RemoveAt(lbResults.Items.Count - 1);
            lbResults.Items.Add(text);
            ScrollListBoxToBottom(lbResults);
        }
        #endregion Import/Eksport artykulow BaseLinker

        #region Import dodatkowych numerów
        private void btSciezkaImportDodatkoweNumery_Click(object sender, EventArgs e)
        {
            string sciezka = DajSciezkeCSV();
            if (sciezka != "")
                tbSciezkaImportDodatkoweNumery.Text = sciezka;
        }

        /// <summary>
        /// Same guard checks and worker setup as the other imports, with DodatkoweNumeryImport as
        /// the work and panel26 disabled while it runs.
        /// </summary>
        private void btImportDodatkoweNumery_Click(object sender, EventArgs e)
        {
            if (tbSciezkaImportDodatkoweNumery.Text == "")
                return;
            if (!File.Exists(tbSciezkaImportDodatkoweNumery.Text))
            {
                MessageBox.Show("Plik nie istnieje");
                return;
            }

            if (bwDodatkoweNumery != null && bwDodatkoweNumery.IsBusy)
            {
                MessageBox.Show("Trwa import poczekaj na zakończenie");
                return;
            }

            lbDodatkoweNumery.Items.Clear();

            bwDodatkoweNumery = new BackgroundWorker();
            bwDodatkoweNumery.WorkerSupportsCancellation = true;
            bwDodatkoweNumery.DoWork += new DoWorkEventHandler(DodatkoweNumeryImport);
            bwDodatkoweNumery.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bwDodatkoweNumery_RunWorkerCompleted);
            bwDodatkoweNumery.RunWorkerAsync();

            btPrzerwijDodatkoweNumery.Enabled = true;
            panel26.Enabled = false;
        }

        private void btPrzerwijDodatkoweNumery_Click(object sender, EventArgs e)
        {
            // Only requests cancellation; the worker's completed handler re-enables the controls.
            if (bwDodatkoweNumery.IsBusy)
            {
                bwDodatkoweNumery.CancelAsync();
                PowiadomLbDodatkoweNumery(" Czekaj, trwa anulowanie importu dodatkowych numerów ....");
            }
        }

        private void PowiadomLbDodatkoweNumery(string info)
        {
            PowiadomLbDodatkoweNumery(info, true);
        }
        private delegate void DodajTekstLbDodatkoweNumery(string info, bool nastepnaLinia);

        /// <summary>
        /// Marshals to the UI thread with a blocking Invoke, so it can be called from the worker
        /// thread as well as from UI handlers.
        /// </summary>
        private void PowiadomLbDodatkoweNumery(string info, bool nastepnaLinia)
        {
            DodajTekstLbDodatkoweNumery del = DodajTextLbDodatkoweNumery;
            this.Invoke(del, new object[] { info, nastepnaLinia });
        }
        /// <summary>
        /// With nastepnaLinia false the last line of lbDodatkoweNumery is replaced instead of a new
        /// one being added.
        /// </summary>
        private void DodajTextLbDodatkoweNumery(string text, bool nastepnaLinia)
        {
            if (!nastepnaLinia)
                if (lbDodatkoweNumery.Items.Count > 0)
                    lbDodatkoweNumery.Items.RemoveAt(lbDodatkoweNumery.Items.Count - 1);

            lbDodatkoweNumery.Items.Add(text);
            ScrollListBoxToBottom(lbDodatkoweNumery);
        }

        #endregion Import dodatkowych numerów
    }
}
