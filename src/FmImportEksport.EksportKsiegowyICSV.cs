/*
 * Handles the accounting-export and CSV export part of the import/export form. The
 * accounting-export button checks the shared export folder, then dispatches on
 * SelectedExportSystem to one of several exporter classes, passing the date range and checkbox
 * options. The CSV side works in steps. ZaladujKolumny fills the available-column lists from the
 * database, minus the exclusions built by StworzListeWykluczenKolumn. The add and remove buttons
 * copy columns into the chosen lists, and the condition buttons add rows to the condition lists.
 * The export buttons assemble a select from those lists, fetch a DataTable and pass it to
 * ZapiszCSV, which writes it through StworzNaglowek and StworzLinieCSV. listaWykluczenKolumn must
 * exist before any ZaladujKolumny call, because that method indexes it by table name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using SelroTro.ObiektyDanych;
using System.ComponentModel;
using System.Data;
using System.Xml;
using System.IO;
using SelroTro.Ogolne;
using SelroTro.ModulBazowy;
using SelroTro.Zwrotnica;

using SelroTro.Ogolne.Integracje.Accounting.Xpertis;
using SelroTro.Utils;
using System.Reflection;

namespace SelroTro.ImportEksport
{
    public partial class FmImportEksport : FmModulBazowy
    {
        /// <summary>
        /// Runs the export chosen in SelectedExportSystem over the dataOdDTP..dataDoDTP range. The
        /// export folder is checked first; if it is missing and the user declines the question,
        /// nothing is exported. An export type that matches no case does nothing.
        /// </summary>
        private void OnButtonAccountingExportClick(object sender, EventArgs e)
        {
            if (!Directory.Exists(CLOgolne.SciezkaImportEksport))
            {
                if (Teksty.Pytanie(1029) == DialogResult.Yes)
                    Directory.CreateDirectory(CLOgolne.SciezkaImportEksport);
                else
                    return;
            }

            switch (SelectedExportSystem)
            {
                // The first seven cases differ only in the version value they pass; EksportFiks
                // does the date check, progress display and error handling for all of them.
                case ExportTypes.XpertiFIKS:
                    EksportFiks(XpertisExportVersion.v1); break;
                case ExportTypes.XpertiFIKS_v2:
                    EksportFiks(XpertisExportVersion.v2); break;
                case ExportTypes.XpertiFIKS_v3:
                    EksportFiks(XpertisExportVersion.v3); break;
                case ExportTypes.XpertiFIKS_v4:
                    EksportFiks(XpertisExportVersion.v4); break;
                case ExportTypes.XpertiFIKS_v5:
                    EksportFiks(XpertisExportVersion.v5); break;
                case ExportTypes.XpertiFIKS_v6:
                    EksportFiks(XpertisExportVersion.v6); break;
                case ExportTypes.XpertiFIKS_v7:
                    EksportFiks(XpertisExportVersion.v7); break;

                // These two cases use the same exporter and date range; only the version enum
                // differs.
                case ExportTypes.RAKSSQL:
                    new CLEksportRaks().Eksportuj(dataOdDTP.Value, dataDoDTP.Value, CLEksportRaks.RaksVersion.v1); break;
                case ExportTypes.RAKSSQL_v2:
                    new CLEksportRaks().Eksportuj(dataOdDTP.Value, dataDoDTP.Value, CLEksportRaks.RaksVersion.v2); break;

                // Two exporters run in sequence on the same range. Their bool arguments are
                // flipped between this case and the _v2 case below. The case after _v2 runs only
                // the second exporter, with both flags false.
                case ExportTypes.CDNKlasyka:
                    new CLEksportComarchCDNKlasyka().EksportKlasyka(dataOdDTP.Value, dataDoDTP.Value, true); 
                    new CLEksportCDNKlasyka().Eksportuj(dataOdDTP.Value, dataDoDTP.Value, true, false);
                    break;
                case ExportTypes.CDNKlasyka_v2:
                    new CLEksportComarchCDNKlasyka().EksportKlasyka(dataOdDTP.Value, dataDoDTP.Value, false);
                    new CLEksportCDNKlasyka().Eksportuj(dataOdDTP.Value, dataDoDTP.Value, false, true);
                    break;
                case ExportTypes.eNova:
                    new CLEksportCDNKlasyka().Eksportuj(dataOdDTP.Value, dataDoDTP.Value, false, false);
                    break;

                // Payments may only be exported together with both VAT registers. If payments are
                // checked but either register is not, the user is warned and both register boxes
                // are ticked. The call below therefore receives true for both registers in that
                // situation.
                case ExportTypes.InneProgramyKsiegowe_v4:
                    if (cbOptimaPlatnosci.Checked)
                    {
                        if (!cbOptimaRejestrVatSprzedaz.Checked || !cbOptimaRejestrVatZakup.Checked)
                        {
                            Teksty.Uwaga("Eksport płatności wymaga równoczesnego eksportu rejestrów VAT!");
                            cbOptimaRejestrVatSprzedaz.Checked = true;
                            cbOptimaRejestrVatZakup.Checked = true;
                        }
                    }
                    // The last two flags are gated on chbParagonBezKontr.Enabled, so when that box
                    // is disabled both are passed as false whatever their checked state. The last
                    // flag reads chbParagony.Checked but is still gated by
                    // chbParagonBezKontr.Enabled.
                    new CLEksportComarchOPTIMAV4().EksportOptima(dataOdDTP.Value, dataDoDTP.Value, cbOptimaKontrahenci.Checked, cbOptimaRejestrVatSprzedaz.Checked, cbOptimaRejestrVatZakup.Checked, cbOptimaRaportyKb.Checked, cbOptimaPlatnosci.Checked, cbOptimaDokumentyInneRozchod.Checked, cbOptimaJedenPlik.Checked, edBazaZrdId.Text, edBazaDokId.Text, cbOptimaPlatnosciZDokumentow.Checked, chbParagonBezKontr.Enabled && chbParagonBezKontr.Checked, chbParagonBezKontr.Enabled && chbParagony.Checked);
                    break;
                // Same payment and VAT-register check as the v4 case; this exporter takes one flag
                // fewer than v4.
                case ExportTypes.InneProgramyKsiegowe_v3:
                    if (cbOptimaPlatnosci.Checked)
                    {
                        if (!cbOptimaRejestrVatSprzedaz.Checked || !cbOptimaRejestrVatZakup.Checked)
                        {
                            Teksty.Uwaga("Eksport płatności wymaga równoczesnego eksportu rejestrów VAT!");
                            cbOptimaRejestrVatSprzedaz.Checked = true;
                            cbOptimaRejestrVatZakup.Checked = true;
                        }
                    }
                    new CLEksportComarchOPTIMAV3().EksportOptima(dataOdDTP.Value, dataDoDTP.Value, cbOptimaKontrahenci.Checked, cbOptimaRejestrVatSprzedaz.Checked, cbOptimaRejestrVatZakup.Checked, cbOptimaRaportyKb.Checked, cbOptimaPlatnosci.Checked, cbOptimaDokumentyInneRozchod.Checked, cbOptimaJedenPlik.Checked, edBazaZrdId.Text, edBazaDokId.Text, cbOptimaPlatnosciZDokumentow.Checked, chbParagonBezKontr.Enabled && chbParagonBezKontr.Checked);
                    break;
                // Same check again; this exporter takes no receipt flags at all.
                case ExportTypes.InneProgramyKsiegowe_v2:
                    if (cbOptimaPlatnosci.Checked)
                    {
                        if (!cbOptimaRejestrVatSprzedaz.Checked || !cbOptimaRejestrVatZakup.Checked)
                        {
                            Teksty.Uwaga("Eksport płatności wymaga równoczesnego eksportu rejestrów VAT!");
                            cbOptimaRejestrVatSprzedaz.Checked = true;
                            cbOptimaRejestrVatZakup.Checked = true;
                        }
                    }
                    new CLEksportComarchOPTIMA().EksportOptima(dataOdDTP.Value, dataDoDTP.Value, cbOptimaKontrahenci.Checked, cbOptimaRejestrVatSprzedaz.Checked, cbOptimaRejestrVatZakup.Checked, cbOptimaRaportyKb.Checked, cbOptimaPlatnosci.Checked, cbOptimaDokumentyInneRozchod.Checked, cbOptimaJedenPlik.Checked, edBazaZrdId.Text, edBazaDokId.Text, cbOptimaPlatnosciZDokumentow.Checked);                    
                    break;
                // No payment check here. This exporter takes neither the report, payment nor
                // other-document options, and the class is fully qualified to the Aktyw namespace.
                case ExportTypes.InneProgramyKsiegowe_v1:
                    new SelroTro.ObiektyDanych.Aktyw.CLEksportComarchOPTIMA().EksportOptima(dataOdDTP.Value, dataDoDTP.Value, 
                                                                                                                    cbOptimaKontrahenci.Checked, 
                                                                                                                    cbOptimaRejestrVatSprzedaz.Checked, 
                                                                                                                    cbOptimaRejestrVatZakup.Checked, 
                                                                                                                    cbOptimaJedenPlik.Checked, 
                                                                                                                    edBazaZrdId.Text, edBazaDokId.Text);
                    break;
            }
        }
        /// <summary>
        /// Exports whole days for one version. Both picker values are cut to their date, so the
        /// time of day is ignored, and a reversed range is reported and aborts. The progress form
        /// gets one step per day, counted inclusively: from the 1st to the 3rd gives (3-1)+1 = 3
        /// steps, and a single day gives 1.
        /// </summary>
        private void EksportFiks(XpertisExportVersion version)
        {
            DateTime FormDateFrom = dataOdDTP.Value.Date;
            DateTime FormDateTo = dataDoDTP.Value.Date;
            if (FormDateFrom > FormDateTo)
            {
                Teksty.Blad("Proszę wybrać prawidłowy zakres dat do eksportu.");
                return;
            }
            int CountOfDaysToExport = (FormDateTo - FormDateFrom).Days + 1;

            // The progress form is handed to the exporter. It is closed on both the success and
            // the failure path, before the closing message or the error form appears.
            FmProgress progress = new FmProgress(string.Format("Eksport dokumentów... {0:d}", FormDateFrom), CountOfDaysToExport, 1);
            progress.Pokaz();            
            try
            {
                new CLEksportXpertis(progress).Eksportuj(FormDateFrom, FormDateTo,
                                                                 chbZakupy.Checked, chbSprzedaz.Checked, chbKasa.Checked,
                                                                 version);
                progress.Zamknij();
                Teksty.Informacja("Zakończono eksport dokumentów");
            }
            catch (Exception ex)
            {
                progress.Zamknij();
                // Any exception from the export ends here and is shown in FmError with this form
                // as owner; it is not rethrown.
                new FmError("Eksport dokumentów do Xpertis nie powiódł się.", ex, this).ShowDialog();
            }
        }

        /// <summary>
        /// Runs the import and treats the returned list as errors, so an empty list means success.
        /// A first entry containing BLOKADA is a lock notice split on '|': part 2 is shown as the
        /// user and part 1 as the computer. Other entries are listed in a non-modal FmBledy window.
        /// </summary>
        private void importBT_Click(object sender, EventArgs e)
        {
            List<string> bledy = new CLEksportXpertis().Importuj(true, CLUzytkownik.Uzytkownik.NazwiskoImie);
            if (bledy.Count > 0)
            {
                if (bledy[0].IndexOf("BLOKADA") != -1)
                {
                    // Reading index [2] requires the lock entry to have at least three
                    // '|'-separated parts.
                    string[] blokadaOpis = bledy[0].Split('|');
                    Teksty.Uwaga(String.Format("Dane księgowe są aktualnie {0} przez użytkownika : {1}, na komputerze {2}", "importowane", blokadaOpis[2], blokadaOpis[1]));
                    return;
                }
                FmBledy fmBledy = new FmBledy();
                fmBledy.DodajBledy(bledy.ToArray());
                fmBledy.Show();
            }
            else
            {
                Teksty.Informacja("Import zakończony pomyślnie");
            }
        }

        /// <summary>
        /// Sets TopIndex so the last item is in view. With a 100 px client height and 20 px items,
        /// 5 rows fit, so 12 items give TopIndex 12-5+1 = 8. When there are fewer items than rows,
        /// Math.Max clamps the index to 0.
        /// </summary>
        private void ScrollListBoxToBottom(ListBox listBox)
        {
            int visibleItems = listBox.ClientSize.Height / listBox.ItemHeight;
            listBox.TopIndex = Math.Max(listBox.Items.Count - visibleItems + 1, 0);
        }


        /// <summary>
        /// Builds, per table, the column names that ZaladujKolumny hides from the available lists.
        /// The keys must match the names passed there exactly (Kontrahent, Artykul, Magazyn); for a
        /// name with no key, the dictionary lookup there throws KeyNotFoundException. The field is
        /// replaced on each call, so calling again resets it.
        /// </summary>
        private void StworzListeWykluczenKolumn()
        {
            listaWykluczenKolumn = new Dictionary<string, List<string>>();
            List<string> ldlaKontr = new List<string>();
            


            ldlaKontr.Add("KONTR_ID");
            ldlaKontr.Add("UZYT_ID");
            ldlaKontr.Add("RODZAJ_TERMINU_PLATNOSCI");
            ldlaKontr.Add("MIESIAC_PLATNOSCI");
            ldlaKontr.Add("DZIEN_PLATNOSCI");
            ldlaKontr.Add("NIPX");
            ldlaKontr.Add("RECORD_UPDATE");
            ldlaKontr.Add("MALA_KWOTA_IDZIE_ZAWSZE");
            ldlaKontr.Add("TRASA_M");
            ldlaKontr.Add("PRIORYTET_M");
            ldlaKontr.Add("EDYCJA_ID");
            ldlaKontr.Add("NR_OBSLUGI");
            ldlaKontr.Add("NR_FAKTORA");
            ldlaKontr.Add("EZWROTY");
            ldlaKontr.Add("POSREDNIK_ID");
            

            listaWykluczenKolumn.Add("Kontrahent", ldlaKontr);


            List<string> ldlaArt = new List<string>();

            ldlaArt.Add("PREFIKS_INDEKS");
            ldlaArt.Add("MID");
            ldlaArt.Add("BANK_ZASTAWU");
            ldlaArt.Add("TARYFA_CELNA");
            ldlaArt.Add("ROTACJA");
            ldlaArt.Add("CENA_WLASNA_CC");
            ldlaArt.Add("DATA_MODYFIKACJI");
            ldlaArt.Add("KOD_KRAJU");
            ldlaArt.Add("RECORD_UPDATE");
            ldlaArt.Add("MANAGER_UZYT_ID");
            ldlaArt.Add("ELID");
            ldlaArt.Add("GENID");
            ldlaArt.Add("KOD_KRESKOWY");
            ldlaArt.Add("ZNACZNIK_CEN_ZESTAWU");
            ldlaArt.Add("ZWRACANY");
            ldlaArt.Add("ART_ID_ORG");
            ldlaArt.Add("MP_ORG");

            listaWykluczenKolumn.Add("Artykul", ldlaArt);


            // Magazyn's ART_ID is hidden; btExportArt_Click adds the a.art_id = m.art_id join by
            // itself.
            List<string> ldlaMag = new List<string>();
            ldlaMag.Add("ART_ID");
            ldlaMag.Add("STAN_ZWROT");
            ldlaMag.Add("STAN_DOSTAWY");
            listaWykluczenKolumn.Add("Magazyn", ldlaMag);

        }

        /// <summary>
        /// Refills one available-columns list from ZWImportEksport's column info for the table,
        /// skipping excluded names. Each item's Tag holds its source DataRow, and the add handlers
        /// clone items together with that Tag.
        /// </summary>
        private void ZaladujKolumny(string tabela)
        {
            DataTable columnsInfo = new ZWImportEksport().ZwrocKolumny(tabela);
            ListView lvDest = null;
            switch(tabela)
            { 
                case "Kontrahent":
                    lvDest = this.lvColDostKontr;break;
                case "Artykul":
                    lvDest = this.lvColDostArt;break;
                case "Magazyn":
                    lvDest = this.lvColDostMag;break;
            }
            // Clearing first means returning to the tab rebuilds the list without duplicating
            // entries.
            lvDest.Items.Clear();
            foreach (DataRow dr in columnsInfo.Rows)
            {
                // Exclusion is an exact, case-sensitive match on the column_name value, since
                // List<string>.Contains uses default string equality.
                string nazwaKolumny = dr["column_name"].ToString();
                if (!listaWykluczenKolumn[tabela].Contains(nazwaKolumny))
                {
                    ListViewItem lvi = new ListViewItem(nazwaKolumny);
                    lvi.Tag = dr;
                    lvDest.Items.Add(lvi);
                }
            }
        }

        /// <summary>
        /// Shared handler for the add buttons of all three tables: the button's Tag names the table
        /// and selects the source and target lists. Selected items are cloned, not moved. They stay
        /// in the available list, and adding the same column twice puts it twice in the chosen
        /// list.
        /// </summary>
        private void btDodaj_Click(object sender, EventArgs e)
        {
            ListView lvDostepne = null, lvWybrane=null;
            Button btSender = sender as Button;
            if (btSender == null) return;
            if (btSender.Tag.ToString() == "Kontrahent")
            {
                lvDostepne = this.lvColDostKontr;lvWybrane=this.lvColWybraneKontr;
            }
            if (btSender.Tag.ToString() == "Artykul")
            {
                lvDostepne = this.lvColDostArt; lvWybrane = this.lvColWybraneArt;
            }
            if (btSender.Tag.ToString() == "Magazyn")
            {
                lvDostepne = this.lvColDostMag; lvWybrane = this.lvColWybraneMag;
            }
            foreach (ListViewItem lv in lvDostepne.SelectedItems)
            {
                lvWybrane.Items.Add((ListViewItem)lv.Clone());
            }
        }

        /// <summary>
        /// Same Tag dispatch as btDodaj_Click, but copies every available item, so pressing it
        /// twice doubles the chosen list.
        /// </summary>
        private void btDodajWszystkie_Click(object sender, EventArgs e)
        {
            ListView lvDostepne = null, lvWybrane = null;
            Button btSender = sender as Button;
            if (btSender == null) return;
            if (btSender.Tag.ToString() == "Kontrahent")
            {
                lvDostepne = this.lvColDostKontr; lvWybrane = this.lvColWybraneKontr;
            }
            if (btSender.Tag.ToString() == "Artykul")
            {
                lvDostepne = this.lvColDostArt; lvWybrane = this.lvColWybraneArt;
            }
            if (btSender.Tag.ToString() == "Magazyn")
            {
                lvDostepne = this.lvColDostMag; lvWybrane = this.lvColWybraneMag;
            }
            foreach (ListViewItem lv in lvDostepne.Items)
            {
                lvWybrane.Items.Add((ListViewItem)lv.Clone());
            }
        }

        /// <summary>
        /// Removes the selected items from the chosen list that the button's Tag selects; the
        /// available list is not touched.
        /// </summary>
        private void btUsun_Click(object sender, EventArgs e)
        {
            ListView lvWybrane = null;
            Button btSender = sender as Button;
            if (btSender == null) return;
            if (btSender.Tag.ToString() == "Kontrahent")
            {
                lvWybrane = this.lvColWybraneKontr;
            }
            if (btSender.Tag.ToString() == "Artykul")
            {
                lvWybrane = this.lvColWybraneArt;
            }
            if (btSender.Tag.ToString() == "Magazyn")
            {
                lvWybrane = this.lvColWybraneMag;
            }
            if (lvWybrane.SelectedItems.Count == 0) return;
            foreach (ListViewItem lv in lvWybrane.SelectedItems)
            {
                lvWybrane.Items.Remove(lv);
            }
        }

        /// <summary>
        /// Empties the chosen list that the button's Tag selects; the available list stays as it
        /// is.
        /// </summary>
        private void btUsunWszystkie_Click(object sender, EventArgs e)
        {
            ListView lvWybrane = null;
            Button btSender = sender as Button;
            if (btSender == null) return;
            if (btSender.Tag.ToString() == "Kontrahent")
            {
                lvWybrane = this.lvColWybraneKontr;
            }
            if (btSender.Tag.ToString() == "Artykul")
            {
                lvWybrane = this.lvColWybraneArt;
            }
            if (btSender.Tag.ToString() == "Magazyn")
            {
                lvWybrane = this.lvColWybraneMag;
            }
            lvWybrane.Items.Clear();
        }

        /// <summary>
        /// Writes a DataTable to CSV through CLEksport, passing StworzNaglowek and StworzLinieCSV
        /// as callbacks for the header and for each row. The same folder check as the accounting
        /// export applies, and declining the question skips the write. The progress form is sized
        /// to the row count and closed in finally, so it also closes when the export throws; the
        /// exception still propagates to the button handler.
        /// </summary>
        private void ZapiszCSV(string tabela, DataTable dtDane)
        {
            if (!Directory.Exists(CLOgolne.SciezkaImportEksport))
            {
                if (Teksty.Pytanie(1029) == DialogResult.Yes)
                    Directory.CreateDirectory(CLOgolne.SciezkaImportEksport);
                else
                    return;
            }


            FmProgress progress = new FmProgress("Trwa zapisywanie danych", dtDane.Rows.Count, 1);
            progress.Pokaz();
            try
            {
                new CLEksport().EksportujDoCsv(dtDane, "", tabela, progress, StworzNaglowek, StworzLinieCSV);
            }
            finally
            {
                progress.Zamknij();
            }

        }
        /// <summary>
        /// Advances the given progress form by one step.
        /// </summary>
        public void PokazProges(FmProgress progres)
        {
            progres.Krok();
        }
        /// <summary>
        /// Builds the semicolon-separated header. Only the value "Artykul" maps column names to
        /// labels, using the CSVFormat from DajFormatArtykulu; any other value writes the raw
        /// column names. The comparison is case-sensitive.
        /// </summary>
        private string StworzNaglowek(DataTable dtDane, string co_eksport)
        {
            string wiersz = "";
            if (co_eksport == "Artykul")
            {
                CSVFormat csvf = DajFormatArtykulu();
                foreach (DataColumn dc in dtDane.Columns)
                    wiersz += csvf.PrzemapujPoleBazyNaEtykiete(dc.ColumnName) + ";";
            }
            else
            {
                foreach (DataColumn dc in dtDane.Columns)
                    wiersz += dc.ColumnName + ";";
            }
            // Cuts the trailing separator: columns A and B first give "A;B;" and then "A;B". With
            // no columns the string is empty, LastIndexOf returns -1 and Remove throws
            // ArgumentOutOfRangeException.
            wiersz = wiersz.Remove(wiersz.LastIndexOf(";"));
            return wiersz;
        }

        /// <summary>
        /// Turns one row into a semicolon-separated line. Each value is first flattened: ';' and
        /// '\n' become spaces and '\r' is dropped, so no value can split a field or a line. Columns
        /// with the names listed below then have their value replaced by a name taken from a lookup
        /// collection, using the value converted to int as the key.
        /// </summary>
        private string StworzLinieCSV(DataRow dr)
        {
            string wiersz = "";
            for (int i = 0; i <= dr.ItemArray.Length - 1; i++)
            {

                string wartosc = dr[i].ToString().Replace(";", " ").Replace("\n", " ").Replace("\r", "");

                // Each lookup has its own try/catch, so a value that is not a number, or a lookup
                // that throws, becomes a fixed error text while the row still exports. For
                // example, an empty NR_SPOSOBU_PLATNOSCI makes Convert.ToInt32 throw
                // FormatException and the field gets the payment-method error text. A field can
                // match at most one column name, so it is replaced at most once.
                try
                {
                    if (dr.Table.Columns[i].ColumnName == "NR_SPOSOBU_PLATNOSCI")
                    {
                        wartosc = SposobPlatnosci.ZwrocSposobPlatnosci()[Convert.ToInt32(wartosc)].Nazwa;
                    }
                }

                catch
                {
                    wartosc = "błędny numer sposobu płatności";
                }
                try
                {
                    if (dr.Table.Columns[i].ColumnName == "NR_WALUTY" ||
                        dr.Table.Columns[i].ColumnName == "NR_WALUTY_BAZOWEJ" ||
                        dr.Table.Columns[i].ColumnName == "NR_WALUTY_ZBYTU")
                    {
                        wartosc = Waluty.ZwrocNazwyWalut()[Convert.ToInt32(wartosc)];
                    }
                }
                catch
                {
                    wartosc = "błędny numer waluty";
                }
                try
                {
                    if (dr.Table.Columns[i].ColumnName == "NR_STAWKI_VAT")
                    {
                        wartosc = StawkiVat.ZwrocOznaczeniaVat()[Convert.ToInt32(wartosc)];
                    }
                }
                catch
                {
                    wartosc = "błędny numer stawki vat";
                }

                try
                {
                    if (dr.Table.Columns[i].ColumnName == "NR_GRUPY_RABATOWEJ")
                    {
                        wartosc = GrupyRabatowe.ZwrocGrupyRabatowe()[Convert.ToInt32(wartosc)];
                    }
                }
                catch
                {
                    wartosc = "błędny numer grupy rabatowej";
                }


                try
                {
                    if (dr.Table.Columns[i].ColumnName == "NR_JEDNOSTKI_MIARY")
                    {
                        wartosc = JednostkiMiary.ZwrocJednMiar()[Convert.ToInt32(wartosc)];
                    }
                }
                catch
                {
                    wartosc = "błędny numer jednostki miary";
                }

                try
                {
                    // ID_ZASTEPNIKA is looked up only when it is non-empty and not "0", so those
                    // values pass through unchanged; otherwise the value becomes the article's
                    // PrefiksIndeks.
                    if (dr.Table.Columns[i].ColumnName == "ID_ZASTEPNIKA" && wartosc != "0" && !string.IsNullOrEmpty(wartosc))
                    {
                        wartosc = CLArtykul.ZwrocArtykul(int.Parse(wartosc), 0, 0, false, 1).PrefiksIndeks;
                    }
                }
                catch
                {
                    wartosc = "błędne id zastępnika";
                }
                try
                {
                    if (dr.Table.Columns[i].ColumnName == "NR_MAGAZYNU")
                    {
                        wartosc = Magazyny.ZwrocMagazynyNazwa()[Convert.ToInt32(wartosc)];
                    }
                }
                catch
                {
                    wartosc = "błędny numer magazynu";
                }
                wiersz += wartosc + ";";
            }
            // The trailing separator is removed here in the same way as in StworzNaglowek.
            wiersz = wiersz.Remove(wiersz.LastIndexOf(";"));
            return wiersz;
        }
        /// <summary>
        /// Loads column lists when a tab is selected. The Kontrahent page loads its one table. The
        /// Artykul page loads both Artykul and Magazyn, because its export can join them. The PBR2
        /// page loads export options. Each visit refills the available lists and leaves the chosen
        /// lists as they are.
        /// </summary>
        private void tcImportExport_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tcImportExport.SelectedTab == pageKontrahent)
                ZaladujKolumny("Kontrahent");
            if (tcImportExport.SelectedTab == pageArtykul)
            {
                ZaladujKolumny("Artykul");
                ZaladujKolumny("Magazyn");
            }
            if (tcImportExport.SelectedTab == pageEksportPBR2)
                LoadExportOptions();
        }

        /// <summary>
        /// The Artykul and Magazyn chosen lists clear each other's selection, so selecting in one
        /// drops the selection in the other. btDodajWarArt_Click then takes the first selected item
        /// from the Artykul list if it has one, otherwise from the Magazyn list.
        /// </summary>
        private void lvColWybraneMag_SelectedIndexChanged(object sender, EventArgs e)
        {
            foreach (ListViewItem lvi in lvColWybraneArt.SelectedItems)
                lvi.Selected = false;
        }

        private void lvColWybraneArt_SelectedIndexChanged(object sender, EventArgs e)
        {
            foreach (ListViewItem lvi in lvColWybraneMag.SelectedItems)
                lvi.Selected = false;
        }
        /// <summary>
        /// Appends " and " to a non-empty clause; an empty clause stays empty, so no leading "and"
        /// is produced. For example, " where 1=1 " becomes " where 1=1  and ".
        /// </summary>
        private string add_and(string pWhere)
        {
            if (pWhere.Length != 0)
                pWhere += " and ";
            else
                pWhere = "";
            return pWhere;
        }
        /// <summary>
        /// Assembles the article select from the chosen lists. Artykul columns get the a. prefix
        /// and Magazyn columns get m.; any Magazyn column also adds the Magazyn table and the
        /// art_id join. Choosing A and B from Artykul plus STAN from Magazyn gives what =
        /// "a.A,a.B,m.STAN" and from = "Artykul a,Magazyn m". The where clause starts with 1=1, so
        /// every condition can be appended through add_and.
        /// </summary>
        private void btExportArt_Click(object sender, EventArgs e)
        {
            string what = "";
            string where = " where 1=1 ";
            string from = "Artykul a";
            foreach (ListViewItem lvi in lvColWybraneArt.Items)
            {
                what += @"a." + lvi.Text + ",";
            }

            foreach (ListViewItem lvi in lvColWybraneMag.Items)
            {
                what += @"m." + lvi.Text + ",";
            }
            if (lvColWybraneMag.Items.Count > 0)
            {
                where = add_and(where) + " a.art_id = m.art_id ";
                from += ",Magazyn m";
            }
            if (what.Length == 0)
            {
                MessageBox.Show("Wybierz kolumny do eksportu");
                return;
            }
            // Drops the trailing comma left by the loops above.
            what = what.Remove(what.LastIndexOf(","));
            // Each condition row holds the column, the operator and the value in subitems 0–2. IN
            // splits the value on commas into quoted items, so "ab,c" becomes IN ('AB','C'). IS
            // NULL and IS NOT NULL ignore the value. Other operators quote the single value.
            // Values are upper-cased and their single quotes are doubled.
            foreach (ListViewItem lvi in lvWarunkiArtykul.Items)
            {
                string warunek = "";
                if (lvi.SubItems[1].Text == "IN")
                    warunek = lvi.Text + " " + lvi.SubItems[1].Text + " (" + @"'" + lvi.SubItems[2].Text.ToUpper().Replace("'", "''").Replace(",", @"','") + @"'" + ")";
                else if ((lvi.SubItems[1].Text == "IS NULL") || (lvi.SubItems[1].Text == "IS NOT NULL"))
                    warunek = lvi.Text + " " + lvi.SubItems[1].Text + " ";
                else
                    warunek = lvi.Text + " " + lvi.SubItems[1].Text + @" '" + lvi.SubItems[2].Text.ToUpper().Replace("'", "''") + @"'";
                where = add_and(where) + warunek;
            }
            // The small progress form covers only the query; ZapiszCSV shows its own progress
            // while writing.
            FmProgressMaly progres = new FmProgressMaly();
            progres.Pokaz();
            DataTable dtDane = new ZWImportEksport().ZwrocDaneDoExportu(from, what, where);
            progres.Zamknij();
            ZapiszCSV("Artykul", dtDane);
        }

        /// <summary>
        /// Adds a condition for the first selected column, taking it from the Artykul chosen list
        /// first and the Magazyn list otherwise. Nothing is added unless the condition form returns
        /// OK. Its operator and value become subitems 1 and 2, the layout that btExportArt_Click
        /// reads.
        /// </summary>
        private void btDodajWarArt_Click(object sender, EventArgs e)
        {
            if (lvColWybraneArt.SelectedItems.Count == 0 && lvColWybraneMag.SelectedItems.Count == 0)
            {
                MessageBox.Show("Wybierz kolumne dla której chcesz dodać warunek");
                return;
            }
            string kolumna = "";
            if (lvColWybraneArt.SelectedItems.Count != 0)
                kolumna = lvColWybraneArt.SelectedItems[0].Text;
            else
                kolumna = lvColWybraneMag.SelectedItems[0].Text;
            FmEdycjaWarunku fmew = new FmEdycjaWarunku(kolumna, "");
            if (fmew.ShowDialog() != DialogResult.OK)
                return;
            ListViewItem lvi = new ListViewItem(kolumna);
            lvi.SubItems.Add(fmew.ZwrocOznaczenieWarunku());
            lvi.SubItems.Add(fmew.ZwrocWartosc());
            lvWarunkiArtykul.Items.Add(lvi);
        }

        /// <summary>
        /// Removes only the first selected condition.
        /// </summary>
        private void btUsunWarArt_Click(object sender, EventArgs e)
        {
            if (lvWarunkiArtykul.SelectedItems.Count == 0)
                return;
            lvWarunkiArtykul.Items.Remove(lvWarunkiArtykul.SelectedItems[0]);
        }
        private void btUsunWarKontr_Click(object sender, EventArgs e)
        {
            if (lvWarunkiKontr.SelectedItems.Count == 0)
                return;
            lvWarunkiKontr.Items.Remove(lvWarunkiKontr.SelectedItems[0]);
        }

        /// <summary>
        /// Unlike the article side, the column is taken from the available Kontrahent list, so a
        /// condition can name a column that is not in the chosen list.
        /// </summary>
        private void btDodajWarKontr_Click(object sender, EventArgs e)
        {
            if (lvColDostKontr.SelectedItems.Count == 0)
            {
                MessageBox.Show("Wybierz kolumne dla której chcesz dodać warunek");
                return;
            }
            FmEdycjaWarunku fmew = new FmEdycjaWarunku(lvColDostKontr.SelectedItems[0].Text, "");
            if (fmew.ShowDialog() != DialogResult.OK)
                return;
            ListViewItem lvi = new ListViewItem(lvColDostKontr.SelectedItems[0].Text);
            lvi.SubItems.Add(fmew.ZwrocOznaczenieWarunku());
            lvi.SubItems.Add(fmew.ZwrocWartosc());
            lvWarunkiKontr.Items.Add(lvi);
        }

        /// <summary>
        /// Builds the contractor select from the chosen columns, without a table prefix. Each
        /// condition is followed by " and " and the clause ends in "1 = 1", so with no conditions
        /// it reads "where  1 = 1". Every operator gets one quoted, upper-cased value, with single
        /// quotes doubled.
        /// </summary>
        private void btEksportKontr_Click(object sender, EventArgs e)
        {
            string what = "";
            foreach (ListViewItem lvi in lvColWybraneKontr.Items)
            {
                what += lvi.Text + ",";
            }
            if (what.Length == 0)
            {
                MessageBox.Show("Wybierz kolumny do eksportu");
                return;
            }
            what = what.Remove(what.LastIndexOf(","));
            string where = "where ";
            foreach (ListViewItem lvi in lvWarunkiKontr.Items)
            {
                string warunek = lvi.Text + " " + lvi.SubItems[1].Text + @" '" + lvi.SubItems[2].Text.ToUpper().Replace("'", "''") + @"'";
                where += warunek + " and ";
            }
            where += " 1 = 1";
            FmProgressMaly progres = new FmProgressMaly();
            progres.Pokaz();
            DataTable dtDane = new ZWImportEksport().ZwrocDaneDoExportu("kontrahent", what, where);
            progres.Zamknij();
            ZapiszCSV("kontrahent", dtDane);
        }

        private void btZamknij_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Starts a copy drag whose data is a List&lt;ListViewItem&gt; holding the currently
        /// selected items.
        /// </summary>
        private void lvColDostKontr_ItemDrag(object sender, ItemDragEventArgs e)
        {
            ListView lvSender = sender as ListView;
            List<ListViewItem> ldodProcesu = new List<ListViewItem>();

            foreach (ListViewItem dr in lvSender.SelectedItems)
                ldodProcesu.Add(dr);
            DoDragDrop(ldodProcesu, DragDropEffects.Copy);
        }

        /// <summary>
        /// Accepts any drag over the target list as a copy.
        /// </summary>
        private void lvColWybraneKontr_DragOver(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Copy;
        }

        /// <summary>
        /// Reads the dragged data through its first reported format and casts it to the item list.
        /// Clones of each item are added to the target, so the source list keeps its items.
        /// </summary>
        private void lvColWybraneKontr_DragDrop(object sender, DragEventArgs e)
        {
            List<ListViewItem> ldodProcesu = (List<ListViewItem>)e.Data.GetData(e.Data.GetFormats()[0]);
            ListView lvRecipient = sender as ListView;
            foreach (ListViewItem lv in ldodProcesu)
                lvRecipient.Items.Add((ListViewItem)lv.Clone());
        }

        /// <summary>
        /// Parses "id|name" strings into an id-to-name map. "5|PLN" maps 5 to PLN, and "x|PLN" is
        /// skipped because its id is not an integer. A repeated id makes Add throw
        /// ArgumentException. A numeric entry with no '|' throws on pozycja[1].
        /// </summary>
        public Dictionary<int, string> ZbudujSlownik(string[] pobranaLista)
        {
            Dictionary<int, string> lista = new Dictionary<int, string>();
            foreach (string s in pobranaLista)
            {
                string[] pozycja = s.Split('|');
                int id = -1;
                if (int.TryParse(pozycja[0], out id))
                    lista.Add(id, pozycja[1]);
            }
            return lista;
        }

        /// <summary>
        /// Builds the reverse map from "name|id" strings; entries whose id is not an integer are
        /// skipped. Assigning through the indexer means a repeated name keeps the last id instead
        /// of throwing: "PLN|1" followed by "PLN|2" leaves PLN mapped to 2.
        /// </summary>
        public Dictionary<string, int> ZbudujSlownikOdwrocony(string[] pobranaLista)
        {
            Dictionary<string, int> lista = new Dictionary<string, int>();
            foreach (string s in pobranaLista)
            {
                string[] pozycja = s.Split('|');
                int id = -1;
                if (int.TryParse(pozycja[1], out id))
                    lista[pozycja[0]] = id;
            }
            return lista;
        }

        /// <summary>
        /// Asks for an existing CSV file, starting in the application folder. Cancelling, or a path
        /// that no longer exists, gives an empty string, which btSciezkaImport_Click treats as no
        /// choice.
        /// </summary>
        private string DajSciezkeCSV()
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();

            openFileDialog1.InitialDirectory = System.Windows.Forms.Application.StartupPath;
            openFileDialog1.Filter = "CSV files (*.csv)|*.csv|All files (*.*)|*.*";
            openFileDialog1.FilterIndex = 1;
            openFileDialog1.RestoreDirectory = true;

            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                string sciezka_pliku = openFileDialog1.FileName;

                if (File.Exists(sciezka_pliku))
                    return sciezka_pliku;
            }
            return "";
        }

        /// <summary>
        /// Loads an XML resource embedded under the "SelroTro.ImportEksport." prefix. Every
        /// exception is swallowed. If Load throws, the new but empty XmlDocument is returned; the
        /// result is null only when the failure comes before that document is created.
        /// </summary>
        private XmlDocument DajSchematXml(string nazwa)
        {
            XmlDocument dokument = null;
            try
            {
                //Get the embedded stream
                using (Stream strumien = Assembly.GetExecutingAssembly()
                    .GetManifestResourceStream("SelroTro.ImportEksport." + nazwa))
                {
                    //Load the stream into the XMLDocument

                    dokument = new XmlDocument();
                    dokument.Load(strumien);
                }
            }
            catch
            { }

            return dokument;
        }

        /// <summary>
        /// Asks for a save path, prefilled with the suggested name and defaulting to the .csv
        /// extension; cancelling returns an empty string.
        /// </summary>
        private string DajSciezkeZapisu(string nazwaSugerowana)
        {
            SaveFileDialog sfd1 = new SaveFileDialog();
            sfd1.Filter = "CSV files (*.csv)|*.csv|All files (*.*)|*.*";
            sfd1.FilterIndex = 1;
            sfd1.RestoreDirectory = true;
            sfd1.DefaultExt = "csv";
            sfd1.FileName = nazwaSugerowana;
            string sciezka_pliku = "";
            if (sfd1.ShowDialog() == DialogResult.OK)
            {
                sciezka_pliku = sfd1.FileName;
            }
            return sciezka_pliku;
        }

        /// <summary>
        /// Lets a BackgroundWorker's work method stop on request. When cancellation is pending, it
        /// sets e.Cancel so RunWorkerCompleted sees the run as cancelled, and returns true so the
        /// caller can leave its loop.
        /// </summary>
        public bool CzyPrzerwac(BackgroundWorker bWorker, DoWorkEventArgs e)
        {
            if (bWorker.CancellationPending)
            {
                e.Cancel = true;
                return true;
            }
            return false;
        }
        /// <summary>
        /// Puts the chosen CSV path into the article import box; cancelling leaves the previous
        /// text unchanged.
        /// </summary>
        private void btSciezkaImport_Click(object sender, EventArgs e)
        {
            string sciezka = DajSciezkeCSV();
            if (sciezka != "")
                tbSciezkaImportArtykuly.Text = sciezka;
        }
    }

}
