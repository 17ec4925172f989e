using System.Windows.Forms;
using SelroTro.Zwrotnica;

namespace SelroTro.Ogolne
{
    /// <summary>
    /// Numerowane teksty programu (tabela TEKSTY) i okna komunikatów.
    /// </summary>
    public static class Teksty
    {
        /// <summary>
        /// Each call runs its own query. A missing number, or a NULL text, yields a placeholder
        /// such as "[tekst 5]" instead of null, so the message boxes always get something to show.
        /// </summary>
        public static string ZwrocTekst(int nr)
        {
            object tekst = ZWBaza.Wartosc("SELECT TEKST FROM TEKSTY WHERE NR = @nr", "@nr", nr);
            return tekst == null ? string.Format("[tekst {0}]", nr) : tekst.ToString();
        }

        /// <summary>
        /// The caller gets DialogResult.Yes or DialogResult.No. The question text comes from the
        /// TEKSTY table by number.
        /// </summary>
        public static DialogResult Pytanie(int nr)
        {
            return MessageBox.Show(ZwrocTekst(nr), "Pytanie", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }

        public static void Uwaga(string tekst)
        {
            MessageBox.Show(tekst, "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public static void Blad(string tekst)
        {
            MessageBox.Show(tekst, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static void Informacja(string tekst)
        {
            MessageBox.Show(tekst, "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
