/*
 * A fixed-size modal dialog with one drop-down of number kinds, loaded from the database when the
 * form is constructed. The caller shows it and, after OK, reads Rodzaj for the chosen kind's id.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using SelroTro.Zwrotnica;

namespace SelroTro.ImportEksport
{
    /// <summary>
    /// Wybór rodzaju importowanych dodatkowych numerów (tabela RODZAJE_NUMEROW).
    /// </summary>
    public class FmDodatkoweNumeryRodzaj : Form
    {
        private readonly ComboBox cbRodzaj;

        public FmDodatkoweNumeryRodzaj()
        {
            this.Text = "Rodzaj numerów";
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new Size(300, 80);
            this.cbRodzaj = new ComboBox();
            this.cbRodzaj.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbRodzaj.SetBounds(12, 12, 276, 21);
            this.cbRodzaj.DisplayMember = "NAZWA";
            this.cbRodzaj.ValueMember = "RODZAJ_ID";
            // DisplayMember and ValueMember are set before binding, so the list shows NAZWA sorted
            // by name and SelectedValue returns RODZAJ_ID.
            this.cbRodzaj.DataSource = ZWBaza.Tabela("SELECT RODZAJ_ID, NAZWA FROM RODZAJE_NUMEROW ORDER BY NAZWA");
            Button btOK = new Button();
            btOK.Text = "OK";
            // A button's DialogResult closes the dialog opened with ShowDialog and returns that
            // result, with no click handler needed.
            btOK.DialogResult = DialogResult.OK;
            btOK.SetBounds(132, 45, 75, 23);
            Button btAnuluj = new Button();
            btAnuluj.Text = "Anuluj";
            btAnuluj.DialogResult = DialogResult.Cancel;
            btAnuluj.SetBounds(213, 45, 75, 23);
            this.Controls.AddRange(new Control[] { this.cbRodzaj, btOK, btAnuluj });
            this.AcceptButton = btOK;
            this.CancelButton = btAnuluj;
        }

        /// <summary>
        /// Id wybranego rodzaju numerów.
        /// </summary>
        public int Rodzaj
        {
            // With an empty table SelectedValue is null, and Convert.ToInt32 turns null into 0.
            get { return Convert.ToInt32(this.cbRodzaj.SelectedValue); }
        }
    }
}
