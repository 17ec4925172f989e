using System.Drawing;
using System.Windows.Forms;

namespace SelroTro.Ogolne
{
    /// <summary>
    /// Okno postępu: tytuł i pasek postępu przesuwany krokami.
    /// </summary>
    public class FmProgress : Form
    {
        private readonly ProgressBar pbPostep;

        /// <summary>
        /// Each Krok advances by krok, so maksimum / krok is how many calls fill the bar. Example:
        /// 30 and 1 fit a 30-day export.
        /// </summary>
        public FmProgress(string tytul, int maksimum, int krok)
        {
            this.Text = tytul;
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ClientSize = new Size(360, 50);
            this.pbPostep = new ProgressBar();
            this.pbPostep.SetBounds(12, 14, 336, 22);
            this.pbPostep.Maximum = maksimum;
            this.pbPostep.Step = krok;
            this.Controls.Add(this.pbPostep);
        }

        public void Pokaz()
        {
            // The caller keeps the UI thread busy afterwards. Refresh draws the window now rather
            // than after the work ends.
            this.Show();
            this.Refresh();
        }

        public void Krok()
        {
            this.pbPostep.PerformStep();
            // Lets the window repaint during a loop on the UI thread. Queued input is also handled
            // here.
            Application.DoEvents();
        }

        public void Zamknij()
        {
            this.Close();
        }
    }

    /// <summary>
    /// Małe okno "Proszę czekać" na czas operacji bez znanej liczby kroków.
    /// </summary>
    public class FmProgressMaly : Form
    {
        /// <summary>
        /// Has no steps, so it shows only the wait label until Zamknij.
        /// </summary>
        public FmProgressMaly()
        {
            this.FormBorderStyle = FormBorderStyle.None;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ClientSize = new Size(200, 40);
            Label lbCzekaj = new Label();
            lbCzekaj.Text = "Proszę czekać...";
            lbCzekaj.TextAlign = ContentAlignment.MiddleCenter;
            lbCzekaj.Dock = DockStyle.Fill;
            this.Controls.Add(lbCzekaj);
        }

        public void Pokaz()
        {
            // Drawn right away, since the following work holds the UI thread.
            this.Show();
            this.Refresh();
        }

        public void Zamknij()
        {
            this.Close();
        }
    }
}
