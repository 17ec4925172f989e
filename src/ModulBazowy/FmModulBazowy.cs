using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace SelroTro.ModulBazowy
{
    /// <summary>
    /// Okno bazowe modułu ERP: opis modułu, który powłoka odczytuje, i parametr przekazywany
    /// modułowi przy otwarciu.
    /// </summary>
    public class FmModulBazowy : Form
    {
        private object parametrModulu;

        public FmModulBazowy()
        {
            this.KeyPreview = true;
            this.ListaIkon = new Dictionary<string, Image>();
            this.ListaIkon.Add("ImportExport", new Bitmap(16, 16));
        }

        #region Opis modułu
        public string Nazwa { get; set; }
        public string Opis { get; set; }
        public string Wersja { get; set; }
        public string TypModulu { get; set; }
        public string Kod { get; set; }
        public bool Instalacja { get; set; }
        public Image Ikona { get; set; }

        /// <summary>
        /// Ikony modułów według nazwy.
        /// </summary>
        public Dictionary<string, Image> ListaIkon { get; private set; }
        #endregion

        /// <summary>
        /// Parametr modułu; jego ustawienie wywołuje UstawParametrModulu.
        /// </summary>
        public object ParametrModulu
        {
            get { return this.parametrModulu; }
            set
            {
                this.parametrModulu = value;
                this.UstawParametrModulu();
            }
        }

        protected virtual void UstawParametrModulu()
        {
        }
    }
}
