/*
 * A panel-based list that rebuilds all its child controls on every change. Rozmiesc clears
 * Controls, adds a header label per column across the top, then one control per cell, row by row.
 * Adding or clearing columns or rows, and setting a cell's Text or ItemControl, all call Rozmiesc.
 * A bulk change is therefore wrapped in BeginUpdate and EndUpdate, so layout runs once at the end.
 * Positions come only from column widths and DefaultItemHeight.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace SelroTro.Komponenty.TreeList
{
    /// <summary>
    /// Lista z kolumnami, której komórki pokazują tekst albo kontrolkę (ItemControl) umieszczoną
    /// w komórce. Stronicowanie, pole filtra i kolory naprzemienne nie są używane przez ten moduł:
    /// ich właściwości są tylko przechowywane.
    /// </summary>
    public class ContainerListView : Panel
    {
        /// <summary>
        /// Count of open BeginUpdate calls; layout is skipped while it is above zero.
        /// </summary>
        private int aktualizacja;

        public ContainerListView()
        {
            this.AutoScroll = true;
            this.DefaultItemHeight = 20;
            this.Columns = new ContainerListViewColumnCollection(this);
            this.Items = new ContainerListViewItemCollection(this);
        }

        #region Właściwości
        public bool AllowColumnResize { get; set; }
        public Color BackColorAlternating { get; set; }
        public int DefaultItemHeight { get; set; }
        public bool FilterStronicowanieObslugaWewnetrzna { get; set; }
        public TextBox FilterTextBox { get; set; }
        public bool FullItemSelect { get; set; }
        public ColumnHeaderStyle HeaderStyle { get; set; }
        public bool InactiveColors { get; set; }
        public int RozmiarStrony { get; set; }
        public bool ToolTipNaCalejKolumnie { get; set; }
        public int VScrollBarValue { get; set; }

        public ContainerListViewColumnCollection Columns { get; private set; }
        public ContainerListViewItemCollection Items { get; private set; }
        #endregion

        public void BeginUpdate()
        {
            this.aktualizacja++;
        }

        public void EndUpdate()
        {
            // Nested pairs lay out only when the outermost EndUpdate brings the counter back to
            // zero.
            this.aktualizacja--;
            this.Rozmiesc();
        }

        /// <summary>
        /// Układa nagłówek kolumn i komórki wierszy.
        /// </summary>
        internal void Rozmiesc()
        {
            if (this.aktualizacja > 0)
                return;
            this.SuspendLayout();
            // All previous controls are removed and labels are recreated; cell ItemControl
            // instances are added again at their new positions.
            this.Controls.Clear();
            int x = 0;
            foreach (ContainerListViewColumn kolumna in this.Columns)
            {
                // The header row sits at y 0 and uses DefaultItemHeight like the data rows.
                this.Controls.Add(new Label { Text = kolumna.Text, TextAlign = kolumna.Alignment, BorderStyle = BorderStyle.FixedSingle, Bounds = new Rectangle(x, 0, kolumna.Width, this.DefaultItemHeight) });
                x += kolumna.Width;
            }
            int y = this.DefaultItemHeight;
            foreach (ContainerListViewItem wiersz in this.Items)
            {
                x = 0;
                for (int i = 0; i < this.Columns.Count; i++)
                {
                    // Each row's cell count is fixed when the row is created, so columns are
                    // defined before rows are added.
                    ContainerListViewSubItem komorka = wiersz.SubItems[i];
                    Control kontrolka = komorka.ItemControl ?? new Label { Text = komorka.Text, TextAlign = this.Columns[i].Alignment };
                    // With DefaultItemHeight 20 and column widths 100 and 50, the second cell of
                    // the first row lands at (100, 20) with size 50 x 20.
                    kontrolka.Bounds = new Rectangle(x, y, this.Columns[i].Width, this.DefaultItemHeight);
                    this.Controls.Add(kontrolka);
                    x += this.Columns[i].Width;
                }
                y += this.DefaultItemHeight;
            }
            this.ResumeLayout();
        }
    }

    public class ContainerListViewColumn
    {
        public string Text { get; set; }
        public int Width { get; set; }
        public ContentAlignment Alignment { get; set; }
    }

    public class ContainerListViewColumnCollection : List<ContainerListViewColumn>
    {
        private readonly ContainerListView lista;

        internal ContainerListViewColumnCollection(ContainerListView lista)
        {
            this.lista = lista;
        }

        public void Add(string tekst, int szerokosc, ContentAlignment wyrownanie)
        {
            this.Add(new ContainerListViewColumn { Text = tekst, Width = szerokosc, Alignment = wyrownanie });
            // The inner Add resolves to List.Add, which does not lay out, so layout runs once
            // here.
            this.lista.Rozmiesc();
        }

        /// <summary>
        /// Hides List.Clear, so layout follows only when Clear is called through this type.
        /// </summary>
        public new void Clear()
        {
            base.Clear();
            this.lista.Rozmiesc();
        }
    }

    public class ContainerListViewItemCollection : List<ContainerListViewItem>
    {
        private readonly ContainerListView lista;

        internal ContainerListViewItemCollection(ContainerListView lista)
        {
            this.lista = lista;
        }

        /// <summary>
        /// Dodaje wiersz z komórką na każdą kolumnę; tekst trafia do pierwszej.
        /// </summary>
        public ContainerListViewItem Add(string tekst)
        {
            ContainerListViewItem wiersz = new ContainerListViewItem(this.lista, this.lista.Columns.Count);
            // Needs at least one column for cell 0. Setting its Text already triggers a layout
            // before the row is in the list; the call below lays it out with the row.
            wiersz.SubItems[0].Text = tekst;
            this.Add(wiersz);
            this.lista.Rozmiesc();
            return wiersz;
        }

        public new void Clear()
        {
            base.Clear();
            this.lista.Rozmiesc();
        }
    }

    public class ContainerListViewItem
    {
        internal ContainerListViewItem(ContainerListView lista, int liczbaKomorek)
        {
            this.SubItems = new List<ContainerListViewSubItem>();
            // One cell per column existing at creation time.
            for (int i = 0; i < liczbaKomorek; i++)
                this.SubItems.Add(new ContainerListViewSubItem(lista));
        }

        public List<ContainerListViewSubItem> SubItems { get; private set; }
    }

    public class ContainerListViewSubItem
    {
        private readonly ContainerListView lista;
        private string tekst = "";
        private Control kontrolka;

        internal ContainerListViewSubItem(ContainerListView lista)
        {
            this.lista = lista;
        }

        public string Text
        {
            get { return this.tekst; }
            // Every text change rebuilds the whole list unless BeginUpdate is active.
            set { this.tekst = value; this.lista.Rozmiesc(); }
        }

        /// <summary>
        /// Kontrolka pokazywana w komórce zamiast tekstu.
        /// </summary>
        public Control ItemControl
        {
            get { return this.kontrolka; }
            set { this.kontrolka = value; this.lista.Rozmiesc(); }
        }
    }
}
