using System;
using System.Drawing;
using System.Windows.Forms;

namespace SelroTro.Utils
{
    /// <summary>
    /// Okno błędu: komunikat, treść wyjątku i OK.
    /// </summary>
    public class FmError : Form
    {
        /// <summary>
        /// wyjatek must not be null, because its ToString (type, message and stack trace) fills the
        /// text box.
        /// </summary>
        public FmError(string komunikat, Exception wyjatek, IWin32Window wlasciciel)
        {
            this.Text = "Błąd";
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new Size(480, 260);
            // An owner that is not a Form gives a null Owner. CenterParent then has no form to
            // center on.
            this.Owner = wlasciciel as Form;
            Label lbKomunikat = new Label();
            lbKomunikat.Text = komunikat;
            lbKomunikat.SetBounds(12, 12, 456, 30);
            TextBox tbWyjatek = new TextBox();
            tbWyjatek.Multiline = true;
            tbWyjatek.ReadOnly = true;
            tbWyjatek.ScrollBars = ScrollBars.Both;
            tbWyjatek.Text = wyjatek.ToString();
            tbWyjatek.SetBounds(12, 45, 456, 170);
            Button btOK = new Button();
            btOK.Text = "OK";
            btOK.DialogResult = DialogResult.OK;
            btOK.SetBounds(393, 225, 75, 23);
            this.Controls.AddRange(new Control[] { lbKomunikat, tbWyjatek, btOK });
            // btOK has DialogResult.OK, so it closes the window when it is shown with ShowDialog,
            // and Enter presses it.
            this.AcceptButton = btOK;
        }
    }

    /// <summary>
    /// Lista błędów operacji.
    /// </summary>
    public class FmBledy : Form
    {
        private readonly ListBox lbBledy;

        public FmBledy()
        {
            this.Text = "Błędy";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ClientSize = new Size(520, 300);
            this.lbBledy = new ListBox();
            this.lbBledy.Dock = DockStyle.Fill;
            this.lbBledy.Name = "lbBledy";
            this.Controls.Add(this.lbBledy);
        }

        /// <summary>
        /// Appends to the list; errors added earlier stay visible.
        /// </summary>
        public void DodajBledy(string[] bledy)
        {
            this.lbBledy.Items.AddRange(bledy);
        }
    }
}
