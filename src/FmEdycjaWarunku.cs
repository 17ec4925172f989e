/*
 * A modal dialog for one export condition. It shows the column name as a label, a fixed list of
 * operators and a value box prefilled from the caller. After OK the caller reads the operator text
 * and the raw value; the dialog does not interpret either.
 */
using System.Drawing;
using System.Windows.Forms;

namespace SelroTro.ImportEksport
{
    /// <summary>
    /// Edycja warunku eksportu: kolumna, operator i wartość (dla IN wartości po przecinku).
    /// </summary>
    public class FmEdycjaWarunku : Form
    {
        private readonly ComboBox cbWarunek;
        private readonly TextBox tbWartosc;

        public FmEdycjaWarunku(string kolumna, string wartosc)
        {
            this.Text = "Warunek";
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new Size(420, 80);
            Label lbKolumna = new Label();
            lbKolumna.Text = kolumna;
            lbKolumna.SetBounds(12, 15, 130, 20);
            this.cbWarunek = new ComboBox();
            this.cbWarunek.DropDownStyle = ComboBoxStyle.DropDownList;
            // All operators share the same value box; it stays enabled even for IS NULL and IS NOT
            // NULL.
            this.cbWarunek.Items.AddRange(new object[] { "=", "<>", "<", ">", "<=", ">=", "LIKE", "IN", "IS NULL", "IS NOT NULL" });
            // The operator always starts as "="; only the value is prefilled.
            this.cbWarunek.SelectedIndex = 0;
            this.cbWarunek.SetBounds(145, 12, 100, 21);
            this.tbWartosc = new TextBox();
            this.tbWartosc.Text = wartosc;
            this.tbWartosc.SetBounds(250, 12, 158, 20);
            Button btOK = new Button();
            btOK.Text = "OK";
            btOK.DialogResult = DialogResult.OK;
            btOK.SetBounds(252, 45, 75, 23);
            Button btAnuluj = new Button();
            btAnuluj.Text = "Anuluj";
            btAnuluj.DialogResult = DialogResult.Cancel;
            btAnuluj.SetBounds(333, 45, 75, 23);
            this.Controls.AddRange(new Control[] { lbKolumna, this.cbWarunek, this.tbWartosc, btOK, btAnuluj });
            this.AcceptButton = btOK;
            this.CancelButton = btAnuluj;
        }

        public string ZwrocOznaczenieWarunku()
        {
            // Returns the shown text of the chosen operator, for example "IS NOT NULL".
            return this.cbWarunek.Text;
        }

        public string ZwrocWartosc()
        {
            // Returned as typed; an IN list stays one comma-separated string.
            return this.tbWartosc.Text;
        }
    }
}
