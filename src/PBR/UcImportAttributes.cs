using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MySqlConnector;
using SelroTro.ImportEksport;
using SelroTro.Zwrotnica;

namespace PBR.Articles.AttributesAndCategories.GUI.Controls
{
    /// <summary>
    /// Zakładka importu atrybutów i kategorii artykułów: plik "PREFIKS;INDEKS;kategoria;atrybut;wartość"
    /// sprawdzany schematem z SetImportSchema. Brakujące kategorie i atrybuty są zakładane, a wartość
    /// atrybutu artykułu zapisywana.
    /// </summary>
    public class UcImportAttributes : UserControl
    {
        /// <summary>
        /// Must be set through SetImportSchema before the import button is clicked, because
        /// btImport_Click uses it without a check.
        /// </summary>
        private CSVFormat importSchema;
        private readonly TextBox tbPath;
        private readonly Button btPath;
        private readonly Button btImport;
        private readonly ListBox lbLog;

        public UcImportAttributes()
        {
            Panel panelTop = new Panel { Dock = DockStyle.Top, Height = 59 };
            panelTop.Controls.Add(new Label { Text = "Plik:", Location = new Point(18, 6), AutoSize = true });
            this.tbPath = new TextBox { Name = "tbPath", Location = new Point(18, 22), Size = new Size(440, 20) };
            this.btPath = new Button { Name = "btPath", Text = "...", Location = new Point(464, 20), Size = new Size(30, 23) };
            this.btImport = new Button { Name = "btImport", Text = "Importuj", Location = new Point(503, 20), Size = new Size(75, 23) };
            panelTop.Controls.AddRange(new Control[] { this.tbPath, this.btPath, this.btImport });
            GroupBox gbLog = new GroupBox { Text = "Wyniki importu", Dock = DockStyle.Fill };
            this.lbLog = new ListBox { Name = "lbLog", Dock = DockStyle.Fill, SelectionMode = SelectionMode.MultiExtended };
            gbLog.Controls.Add(this.lbLog);
            // The Fill group box is added before the top panel. The control added last is docked
            // first, so the log fills only the space left under the panel.
            this.Controls.Add(gbLog);
            this.Controls.Add(panelTop);
            this.btPath.Click += this.btPath_Click;
            this.btImport.Click += this.btImport_Click;
        }

        public void SetImportSchema(CSVFormat schema)
        {
            this.importSchema = schema;
        }

        private void btPath_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog { Filter = "CSV files (*.csv)|*.csv|All files (*.*)|*.*", RestoreDirectory = true };
            if (dialog.ShowDialog() == DialogResult.OK)
                this.tbPath.Text = dialog.FileName;
        }

        private void btImport_Click(object sender, EventArgs e)
        {
            // An empty path is ignored without a message.
            if (this.tbPath.Text == "")
                return;
            if (!File.Exists(this.tbPath.Text))
            {
                MessageBox.Show("Plik nie istnieje");
                return;
            }
            this.lbLog.Items.Clear();
            this.lbLog.Items.Add("Import atrybutów z pliku:" + this.tbPath.Text);
            // Any result other than "OK" is a message for the log and stops the import before the
            // schema check.
            string checkedCsv = CSVValid.SprawdzCSV(this.tbPath.Text, true);
            if (checkedCsv != "OK")
            {
                this.lbLog.Items.Add(checkedCsv);
                return;
            }
            // On failure the schema's ListaWynikowa holds the messages, and they are shown instead
            // of importing anything.
            if (!this.importSchema.SprawdzFormatCSV(this.tbPath.Text, 50, false, "Atrybuty"))
            {
                this.lbLog.Items.AddRange(this.importSchema.ListaWynikowa.ToArray());
                return;
            }
            this.lbLog.Items.Add("Format danych, w pliku, jest poprawny.");
            int imported = 0;
            string[] columns = this.importSchema.ZwrocPolaDoAktualizacji();
            // Maps the fixed field order to positions in the file's columns; a missing column gets
            // -1. Example: with columns {"INDEKS","PREFIKS","KATEGORIA","ATRYBUT","WARTOSC"},
            // positions is {1,0,2,3,4}.
            int[] positions = new[] { "PREFIKS", "INDEKS", "KATEGORIA", "ATRYBUT", "WARTOSC" }.Select(column => Array.IndexOf(columns, column)).ToArray();
            // One connection serves the whole file, with no transaction. A database error ends the
            // loop, and records before it stay written.
            using (MySqlConnection connection = ZWBaza.Polacz())
            {
                foreach (string record in this.importSchema.ListaRekordow)
                {
                    string[] values = record.Split('|');
                    // A column absent from the file gives "" for that field in every record.
                    string[] fields = positions.Select(position => position < 0 ? "" : values[position]).ToArray();
                    // Records for unknown articles are logged and skipped, and they are not
                    // counted as imported.
                    object artId = ZWBaza.Wartosc(connection, "SELECT ART_ID FROM ARTYKUL WHERE PREFIKS = @p AND INDEKS = @i", "@p", fields[0], "@i", fields[1]);
                    if (artId == null)
                    {
                        this.lbLog.Items.Add(fields[0] + "-" + fields[1] + " -> Nie można znaleźć artykułu w bazie.");
                        continue;
                    }
                    // INSERT IGNORE does not return the id of a category that already exists, so
                    // the id is read back by name in both cases.
                    ZWBaza.Wykonaj(connection, "INSERT IGNORE INTO KATEGORIE (NAZWA) VALUES (@k)", "@k", fields[2]);
                    object categoryId = ZWBaza.Wartosc(connection, "SELECT KATEGORIA_ID FROM KATEGORIE WHERE NAZWA = @k", "@k", fields[2]);
                    // Attributes belong to a category, so the same attribute name under two
                    // categories gives two separate attributes.
                    ZWBaza.Wykonaj(connection, "INSERT IGNORE INTO ATRYBUTY (KATEGORIA_ID, NAZWA) VALUES (@k, @a)", "@k", categoryId, "@a", fields[3]);
                    object attributeId = ZWBaza.Wartosc(connection, "SELECT ATRYBUT_ID FROM ATRYBUTY WHERE KATEGORIA_ID = @k AND NAZWA = @a", "@k", categoryId, "@a", fields[3]);
                    // REPLACE overwrites a row with the same key, so the last record for an
                    // article and attribute in the file wins.
                    ZWBaza.Wykonaj(connection, "REPLACE INTO ARTYKUL_ATRYBUTY (ART_ID, ATRYBUT_ID, WARTOSC) VALUES (@art, @a, @w)", "@art", artId, "@a", attributeId, "@w", fields[4]);
                    imported++;
                }
            }
            // Example: 8 written out of 10 records gives "Zaimportowanych 8/10 wartości
            // atrybutów".
            this.lbLog.Items.Add(string.Format("Zaimportowanych {0}/{1} wartości atrybutów", imported, this.importSchema.ListaRekordow.Count));
        }
    }
}
