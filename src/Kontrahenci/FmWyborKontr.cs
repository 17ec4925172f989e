/*
 * A modal dialog that lists every KONTRAHENT row sorted by SKROT in a two-column list and
 * preselects the row whose KONTR_ID equals the constructor argument. The caller then reads the
 * choice back through ZwrocWybranegoKontrahenta. Double-click and the OK button both set
 * DialogResult to OK. While that result is set and no row is selected, OnFormClosing refuses to
 * close. That guard is what lets ZwrocWybranegoKontrahenta take the first selected item without
 * checking.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using SelroTro.ObiektyDanych;
using SelroTro.Zwrotnica;

namespace SelroTro.Kontrahenci
{
    /// <summary>
    /// Okno wyboru kontrahenta z listy.
    /// </summary>
    public class FmWyborKontr : Form
    {
        private readonly ListView lvKontrahenci;

        /// <summary>
        /// kontrId: kontrahent zaznaczony na starcie (0 = żaden).
        /// </summary>
        public FmWyborKontr(int kontrId)
        {
            this.Text = "Wybór kontrahenta";
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new Size(460, 400);
            this.lvKontrahenci = new ListView();
            this.lvKontrahenci.View = View.Details;
            this.lvKontrahenci.FullRowSelect = true;
            this.lvKontrahenci.MultiSelect = false;
            // With HideSelection false, the preselected row stays highlighted even while the list
            // does not have focus.
            this.lvKontrahenci.HideSelection = false;
            this.lvKontrahenci.SetBounds(12, 12, 436, 341);
            this.lvKontrahenci.Columns.Add("Skrót", 120);
            this.lvKontrahenci.Columns.Add("Nazwa", 300);
            foreach (DataRow dr in ZWBaza.Tabela("SELECT KONTR_ID, SKROT, NAZWA FROM KONTRAHENT ORDER BY SKROT").Rows)
            {
                ListViewItem lvi = this.lvKontrahenci.Items.Add(dr["SKROT"].ToString());
                lvi.SubItems.Add(dr["NAZWA"].ToString());
                // The Tag holds the id as a boxed int, and both the preselection test and
                // ZwrocWybranegoKontrahenta unbox it as int.
                lvi.Tag = Convert.ToInt32(dr["KONTR_ID"]);
                // Only a row whose id matches is selected, so with kontrId 0 nothing is
                // preselected unless some row has id 0.
                lvi.Selected = (int)lvi.Tag == kontrId;
            }
            // Setting DialogResult on a modal form starts closing, so a double-click goes through
            // the same empty-selection check in OnFormClosing as the OK button.
            this.lvKontrahenci.DoubleClick += (s, e) => { this.DialogResult = DialogResult.OK; };
            Button btOK = new Button();
            btOK.Text = "OK";
            btOK.DialogResult = DialogResult.OK;
            btOK.SetBounds(292, 365, 75, 23);
            Button btAnuluj = new Button();
            btAnuluj.Text = "Anuluj";
            btAnuluj.DialogResult = DialogResult.Cancel;
            btAnuluj.SetBounds(373, 365, 75, 23);
            this.Controls.AddRange(new Control[] { this.lvKontrahenci, btOK, btAnuluj });
            this.AcceptButton = btOK;
            this.CancelButton = btAnuluj;
        }

        /// <summary>
        /// Cancel and the close box still close with an empty selection; only an OK result is held
        /// back.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // OK bez wybranego kontrahenta nie zamyka okna.
            if (this.DialogResult == DialogResult.OK && this.lvKontrahenci.SelectedItems.Count == 0)
                e.Cancel = true;
            base.OnFormClosing(e);
        }

        public CLKontrahent ZwrocWybranegoKontrahenta()
        {
            // This relies on the selection that OnFormClosing enforces after OK; with no selected
            // row, indexing [0] throws.
            ListViewItem lvi = this.lvKontrahenci.SelectedItems[0];
            // Only the id and the SKROT text are carried over; the NAZWA column is not copied into
            // the result.
            return new CLKontrahent { Kontr_id = (int)lvi.Tag, Skrot = lvi.Text };
        }
    }
}
