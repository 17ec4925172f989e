/*
 * Builds the main window of the import/export module, which is a tab control with one page for
 * each kind of import or export and a background worker field for each long-running import. Both
 * constructors share KonstruktorModulu, which sets the module metadata inherited from
 * FmModulBazowy. Only the constructor that takes an argument builds the controls and applies the
 * article-import permissions. The Load handler then fills the warehouse combo boxes and the
 * accounting-system drop-down, and removes every tab the current user has no right to. The
 * export-system choice is restored from a configuration value whose key is the constant below.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using SelroTro.ObiektyDanych;
using SelroTro.ModulBazowy;
using System.Linq;

namespace SelroTro.ImportEksport
{
    /// <summary>
    /// Okno główne modułu 'Import/Eksport' 
    /// </summary>
    public partial class FmImportEksport : FmModulBazowy
    {
        #region Stałe
        /// <summary>
        /// Configuration key read in InitializeExportSystems. The stored text is parsed as an
        /// ExportTypes member, and the drop-down falls back to XpertiFIKS when the text is absent,
        /// unparsable or not a defined member.
        /// </summary>
        private const string ConfigurationDefaultEksportSystem = "EksportSystem";
        #endregion

        /// <summary>
        /// Obiekt do obługi wątku importu Artykułów
        /// </summary>
        private BackgroundWorker bwArtykul;

        /// <summary>
        /// Obiekt do obługi wątku importu Kontrahentów
        /// </summary>
        private BackgroundWorker bwKontrahent;

        /// <summary>
        /// Obiekt do obługi wątku importu Magazynów
        /// </summary>
        private BackgroundWorker bwMagazyn;

        /// <summary>
        /// Obiekt do obługi wątku importu Zamienników
        /// </summary>
        private BackgroundWorker bwZamienniki;

        /// <summary>
        /// Obiekt do obługi wątku importu cen specjalnych
        /// </summary>
        private BackgroundWorker bwCenySpec;
        
        /// <summary>
        /// Obiekt do obługi wątku importu lokalizacji
        /// </summary>
        private BackgroundWorker bwLokalizacje;

        /// <summary>
        /// Obiekt do obługi wątku importu dostawców alternatywnych
        /// </summary>
        private BackgroundWorker bwDostawcyAlternatywni;

        /// <summary>
        /// Obiekt do obługi wątku importu artykułów z BaseLinkera
        /// </summary>
        private BackgroundWorker bwArticleBaseLinker;

        /// <summary>
        /// Obiekt do obługi wątku importu dodatkowych numerów artykułów
        /// </summary>
        private BackgroundWorker bwDodatkoweNumery;

        /// <summary>
        /// Obiekt do obługi wątku PBR2 Export
        /// </summary>
        private BackgroundWorker bwExportPBR2;

        /// <summary>
        /// Do przekazywania komunikatów z wątków modułu importu do głównego wątku
        /// </summary>
        private List<string> komunikatyDoEksportu;
        #region zmienne prywatne

        private string _exportPBR2Path;
        private Dictionary<string, string> _countrySymbolPairs;

        #endregion
        /// <summary>
        /// Słownik zawiera listy wykluczeń dla kolumn tabel z tarczy księgowej, wypłenianych w ramach importu i nie powinnych być wstawiane do tabel bez sprawdzenia nazwy i typu danych kolumny w tarczy
        /// </summary>
        private Dictionary<string, List<string>> listaWykluczenKolumn;
        private int nr_magazynu_lok;
        private IContainer components;
        private Button btZamknij;
        private OpenFileDialog openFileDlgArtykul;
        private GroupBox groupBox3;
        private ListBox listBox1;
        private Button button1;
        private Button button2;
        private Label label8;
        private TabPage pageDostawcyAlternatywni;
        private GroupBox groupBox20;
        private ListBox lbDostawcyAlternatywni;
        private Panel panel23;
        private GroupBox groupBox19;
        private Button btDostawcyAlternatywniPrzerwij;
        private Panel panel22;
        private TextBox tbSciezkaImportDostawcyAlternatywni;
        private LinkLabel llWzorDostawcyAlternatywni;
        private Button btImportDostawcyAlternatywni;
        private Button btSciezkaImportDostawcyAlternatywni;
        private Label label17;
        private TabPage pageLokalizacje;
        private Panel panel21;
        private GroupBox groupBox18;
        private ListBox lbLokalizacje;
        private Panel panel20;
        private Button btLokEksport;
        private GroupBox groupBox17;
        private Label label6;
        private ComboBox cbMagazynLok;
        private Button btPrzerwijLok;
        private Panel panel19;
        private Button btnEksportLokalizacji;
        private TextBox edLokPlik;
        private LinkLabel liLokPlikWzorcowy;
        private Button btLokImport;
        private Button btLokWybierzPlik;
        private Label label5;

        /// <summary>
        /// Przechowuje listę kontrahentów na potrzebę importu cen specjalnych
        /// </summary>
        private List<int> ListaKontrCenySpec = new List<int>();
        
        private TabPage pageCenySpec;
        private Panel panel16;
        private GroupBox groupBox16;
        private ListBox lbCenySpecjalne;
        private Panel panel17;
        private Button btUsunCenySpecjalne;
        private GroupBox groupBox15;
        private Button btCenySpecImportKontr;
        private CheckBox chbFilie;
        private ListView lvKontrahentCenySpec;
        private ColumnHeader columnHeader13;
        private Button btUsunKontrCenySpec;
        private Button btKontrahentCenySpec;
        private DateTimePicker edDataDoCenySpec;
        private DateTimePicker edDataOdCenySpec;
        private Label label16;
        private Label label15;
        private Button btPrzerwijCenySpec;
        private Panel panel18;
        private Button btImportPA;
        private TextBox tbSciezkaImportCenySpec;
        private LinkLabel llWzorCenySpec;
        private Button btImportCenySpec;
        private Button btSciezkaImportCenySpec;
        private Label label14;
        private TabPage pageZamienniki;
        private Panel panel14;
        private GroupBox groupBox2;
        private ListBox lbZamienniki;
        private Panel panel15;
        private Button btEksportZamienniki;
        private GroupBox groupBox14;
        private RadioButton rbImportZamiennikiOE;
        private RadioButton rbImportZamiennikiPrefiksIndeks;
        private Button btPrzerwijZamienniki;
        private Panel panel13;
        private TextBox tbSciezkaImportZamienniki;
        private LinkLabel llWzorZamienniki;
        private Button btImportZamienniki;
        private Button btSciezkaImportZamienniki;
        private Label label13;
        private TabPage pageMagazynImport;
        private Panel panel12;
        private GroupBox groupBox13;
        private ListBox lbMagazyn;
        private Panel panel11;
        private Button btPrzerwijMagazyn;
        private GroupBox groupBox12;
        private Label label12;
        private ComboBox cbMagazyn;
        private Panel panel8;
        private TextBox tbSciezkaImportMagazyn;
        private LinkLabel llWzorMagazyn;
        private Button btImportMagazyn;
        private Button btSciezkaImportMagazyn;
        private Label label11;
        private TabPage pageGrRabImportEksport;
        private Panel panel7;
        private GroupBox groupBox5;
        private ListBox lbGrupyRabatowe;
        private Panel panel5;
        private Button btGrRabEksport;
        private GroupBox groupBox6;
        private TextBox tbSciezkaImportGrupyRabatowe;
        private Panel panel9;
        private LinkLabel llWzorGrupaRabat;
        private Button btImportGrupyRabatowe;
        private Button btSciezkaImportGrupyRabatowe;
        private Label label10;
        private TabPage pageKontrahenciImport;
        private Panel panel4;
        private GroupBox groupBox4;
        private ListBox lbKontrahenci;
        private Panel panel10;
        private GroupBox groupBox10;
        private RadioButton rbKontrAktFiks;
        private RadioButton rbKontrAkt;
        private Komponenty.kLinia kLinia4;
        private RadioButton rbKontrPelny;
        private CheckBox cbNadpisacIstniejacychKontrahentow;
        private Button btPrzerwijKontrahenci;
        private Panel panel6;
        private LinkLabel llWzorKontrahent;
        private Button btImportKontrahenci;
        private Button btSciezkaImportKontrahenci;
        private TextBox tbSciezkaImportKontrahenci;
        private Label label9;
        private TabPage pageArtykulyImport;
        private Panel panel2;
        private GroupBox groupBox9;
        private ListBox lbArtykuly;
        private Panel panel3;
        private GroupBox groupBox11;
        private CheckBox cbPowielaj;
        private RadioButton rbArtAkt;
        private Komponenty.kLinia kLinia3;
        private RadioButton rbArtPelny;
        private CheckBox cbNadpisacIstniejaceArtykuly;
        private Button btPrzerwijArtykuly;
        private Button btnZapiszArtykuly;
        private TextBox tbSciezkaImportArtykuly;
        private Panel panel1;
        private LinkLabel llWzorArtykul;
        private Button btArtykulImport;
        private Button btSciezkaImportArtykuly;
        private Label label7;
        private TabPage pageArtykul;
        private Button btExportArt;
        private Button btUsunWszystkoMag;
        private Button btUsunMag;
        private Button btDodajWszystkoMag;
        private Button btDodajMag;
        private Label label4;
        private Button btUsunWszystkoArt;
        private Button btUsunArt;
        private Button btDodajWszystkoArt;
        private Button btDodajArt;
        private Komponenty.kLinia kLinia2;
        private Komponenty.kLinia kLinia1;
        private ListView lvColWybraneMag;
        private ColumnHeader columnHeader12;
        private ListView lvColWybraneArt;
        private ColumnHeader columnHeader10;
        private ListView lvColDostMag;
        private ColumnHeader columnHeader11;
        private ListView lvColDostArt;
        private ColumnHeader columnHeader9;
        private GroupBox groupBox8;
        private Button btUsunWarArt;
        private ListView lvWarunkiArtykul;
        private ColumnHeader columnHeader5;
        private ColumnHeader columnHeader6;
        private ColumnHeader columnHeader7;
        private Button btDodajWarArt;
        private TabPage pageKontrahent;
        private Button btUsunWszystkie;
        private Button btEksportKontr;
        private Button btUsun;
        private Button btDodajWszystkie;
        private Button btDodaj;
        private ListView lvColWybraneKontr;
        private ColumnHeader columnHeader8;
        private ListView lvColDostKontr;
        private ColumnHeader columnHeader1;
        private GroupBox groupBox7;
        private ListView lvWarunkiKontr;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader4;
        private Button btUsunWarKontr;
        private Button btDodajWarKontr;
        private TabPage pageFiks;
        private GroupBox groupBox1;
        private GroupBox gbOptimaOpcje;
        private CheckBox chbParagonBezKontr;
        private CheckBox cbOptimaDokumentyInneRozchod;
        private CheckBox cbOptimaPlatnosci;
        private CheckBox cbOptimaPlatnosciZDokumentow;
        private CheckBox cbOptimaRaportyKb;
        private TextBox edBazaDokId;
        private TextBox edBazaZrdId;
        private Label lbBazaDokId;
        private Label lbBazaZrdId;
        private CheckBox cbOptimaRejestrVatSprzedaz;
        private CheckBox cbOptimaRejestrVatZakup;
        private CheckBox cbOptimaKontrahenci;
        private CheckBox cbOptimaJedenPlik;
        private GroupBox gbDokumentyFiks;
        private CheckBox chbKasa;
        private CheckBox chbSprzedaz;
        private CheckBox chbZakupy;
        private Button importBT;
        private Label label1;
        /// <summary>
        /// Accounting-system drop-down, bound in InitializeExportSystems to the pairs of
        /// _exportTypes. It shows the Value text, and its SelectedValue is the ExportTypes key.
        /// </summary>
        private ComboBox cbSystem;
        private DateTimePicker dataDoDTP;
        private Button buttonAccountingExport;
        private DateTimePicker dataOdDTP;
        private Label label3;
        private Label label2;
        /// <summary>
        /// Tabs are removed from this control during Load, one per missing permission code, so a
        /// page field can stay non-null while its page is no longer shown.
        /// </summary>
        private TabControl tcImportExport;
        private TabPage pageArtBaseLinker;
        private GroupBox groupBox21;
        private ListBox lbResults;
        private Panel panel24;
        private TextBox txtFile;
        private Button btnImport;
        private Button btnSource;
        private Label label18;
        private Panel panel25;
        private Label label21;
        private Label label22;
        private CheckBox chbParagony;
        private TabPage pageAtrybutyArtykulowImport;
        /// <summary>
        /// Receives its import schema from DajFormatAtrybutowIKategorii at the end of Load, after
        /// the tab filtering.
        /// </summary>
        private PBR.Articles.AttributesAndCategories.GUI.Controls.UcImportAttributes ucImportAttributes;
        private TabPage pageDodatkoweNumery;
        private Panel panel26;
        private TextBox tbSciezkaImportDodatkoweNumery;
        private LinkLabel llWzorDodatkoweNumery;
        private Button btImportDodatkoweNumery;
        private Button btSciezkaImportDodatkoweNumery;
        private Label label19;
        private GroupBox groupBox23;
        private ListBox lbDodatkoweNumery;
        private Panel panel27;
        private GroupBox groupBox22;
        private Button btPrzerwijDodatkoweNumery;
        private TabPage pageEksportPBR2;
        private Panel panelExportPBR2Top;
        private Button btExport;
        private Button btAbort;
        private ComboBox cbExportOptionsPBR2;
        private Button btExportPBR2Path;
        private RichTextBox rtbExportPBR2Path;
        private SplitContainer scExportPBR2;
        private ListBox lbExportPBR2;
        private TabControl tbExportPBR2;
        private TabPage tabPrefixes;
        private CheckedListBox chLbPrefixes;
        private TabPage tabCountries;
        private ToolStrip tsPrefixes;
        private ToolStripButton btCheckAllPrefixes;
        private ToolStripButton btUncheckAllPrefixes;
        private Komponenty.TreeList.ContainerListView clvCountriesSymbols;
        private ToolStrip toolStrip2;
        private CheckBox cbOfferedArticles;
        private CheckBox cbActiveArticles;
        private CheckBox cbCargoOnly;
        /// <summary>
        /// The 500 initializer only holds until a constructor body runs. KonstruktorModulu
        /// overwrites it with Ogolne.CLOgolne.ImportPaczka, so the effective batch size always
        /// comes from that global setting.
        /// </summary>
        private int paczka = 500;
        /// <summary>
        /// Maps each offered accounting export format to its display text, 16 entries in all. The
        /// drop-down offers only these keys, so an ExportTypes member left out of this map cannot
        /// be picked from the list.
        /// </summary>
        private Dictionary<ExportTypes, string> _exportTypes = new Dictionary<ExportTypes, string>()
          {
            {
              ExportTypes.XpertiFIKS,
              "Xpertis FIKS"
            },
            {
              ExportTypes.XpertiFIKS_v2,
              "Xpertis FIKS v.2"
            },
            {
              ExportTypes.XpertiFIKS_v3,
              "Xpertis FIKS v.3"
            },
            {
              ExportTypes.XpertiFIKS_v4,
              "Xpertis FIKS v.4"
            },
            {
              ExportTypes.XpertiFIKS_v5,
              "Xpertis FIKS v.5"
            },
            {
              ExportTypes.XpertiFIKS_v6,
              "Xpertis FIKS v.6"
            },
            {
              ExportTypes.XpertiFIKS_v7,
              "Xpertis FIKS v.7"
            },
            {
              ExportTypes.RAKSSQL,
              "RAKS SQL"
            },
            {
              ExportTypes.RAKSSQL_v2,
              "RAKS SQL v.2"
            },
            {
              ExportTypes.CDNKlasyka,
              "CDN Klasyka"
            },
            {
              ExportTypes.CDNKlasyka_v2,
              "CDN Klasyka v.2"
            },
            {
              ExportTypes.eNova,
              "eNova"
            },
            {
              ExportTypes.InneProgramyKsiegowe_v4,
              "Inne programy księgowe v.4"
            },
            {
              ExportTypes.InneProgramyKsiegowe_v3,
              "Inne programy księgowe v.3"
            },
            {
              ExportTypes.InneProgramyKsiegowe_v2,
              "Inne programy księgowe v.2"
            },
            {
              ExportTypes.InneProgramyKsiegowe_v1,
              "Inne programy księgowe v.1"
            }
          };
        private List<int> listakontr_id = new List<int>();

        /// <summary>
        /// Sets only the module metadata and never calls InitializeComponent, so all control fields
        /// stay null. An instance built this way can report its name, icon and code, but it must
        /// not be loaded or shown, because Load dereferences the controls.
        /// </summary>
        public FmImportEksport()
        {
            KonstruktorModulu();
        }

        /// <summary>
        /// Shared by both constructors. It fills the metadata inherited from FmModulBazowy, takes
        /// the icon from ListaIkon under the "ImportExport" key, takes the batch size from the
        /// global import setting, and sets the module code to "IEY".
        /// </summary>
        private void KonstruktorModulu()
        {
            this.Nazwa = "Import/Eksport";
            this.Opis = "Importowanie i eksportowanie danych";
            this.Wersja = "1.0";
            this.Instalacja = true;
            this.TypModulu = "Menu";
            this.Ikona = this.ListaIkon["ImportExport"];
            this.paczka = Ogolne.CLOgolne.ImportPaczka;
            this.Kod = "IEY";
        }

        /// <summary>
        /// Builds the usable form. The metadata goes first, then InitializeComponent, which must
        /// run before any rights check touches rbArtPelny, rbArtAkt or the overwrite checkbox.
        /// StworzListeWykluczenKolumn runs next, and the article-import mode radios are then fixed
        /// from permissions.
        /// </summary>
        public FmImportEksport(object o)
        {
            this.KonstruktorModulu();
            this.InitializeComponent();
            this.StworzListeWykluczenKolumn();
            // Without right "ARI" both the full import mode and overwriting of existing articles
            // are locked. Without "ARA" (next check) the update mode is locked.
            if (!CLAkcja.SprawdzPrawo("ARI"))
            {
                this.rbArtPelny.Enabled = false;
                this.cbNadpisacIstniejaceArtykuly.Enabled = false;
            }
            if (!CLAkcja.SprawdzPrawo("ARA"))
            {
                this.rbArtAkt.Enabled = false;
            }
            // Picks the default mode from what stayed enabled. With ARI but no ARA, rbArtAkt is
            // disabled, so rbArtPelny gets checked. With neither right, rbArtPelny is checked
            // while disabled, and Load later removes the whole article import tab anyway.
            if (this.rbArtAkt.Enabled)
            {
                this.rbArtAkt.Checked = true;
            }
            else
            {
                this.rbArtPelny.Checked = true;
            }
            // The OE variant of the replacement import is hidden, so the only replacement mode
            // shown is rbImportZamiennikiPrefiksIndeks.
            this.rbImportZamiennikiOE.Visible = false;
            this.gbDokumentyFiks.Visible = true;
            // The save button takes its caption from the shared resource text rather than from the
            // designer.
            this.btnZapiszArtykuly.Text = Ogolne.ProfiResource.Zapisz;
        }

        /// <summary>
        /// Returns the active warehouses of the current branch, keyed by NrMagazynu with the name
        /// as value. An empty branch gives an empty dictionary. Two active warehouses with the same
        /// number would make Dictionary.Add throw ArgumentException.
        /// </summary>
        private Dictionary<int, string> MagazynyFilii()
        {
            List<CLMagazyn> list = CLListaFilii.AkutalnaFilia.ListaMagazynow.Where(x => x.Aktywny).ToList();
            Dictionary<int, string> d = new Dictionary<int, string>();
            foreach (CLMagazyn item in list)
            {
                d.Add(item.NrMagazynu, item.Nazwa);
            }

            return d;
        }

        /// <summary>
        /// Fills both warehouse pickers, for the stock import and for the locations page, from the
        /// same branch warehouse map.
        /// </summary>
        private void WypelnijListeMagazynow()
        {
            this.cbMagazyn.SelectedValue = 1;
            // Clears the old binding first, so the combo does not keep showing a previous list.
            this.cbMagazyn.DataSource = null;
            Dictionary<int, string> d = this.MagazynyFilii();
            // With no active warehouses the method returns here, leaving cbMagazyn unbound and
            // cbMagazynLok never bound. Code reading SelectedValue then gets null.
            if (d.Count == 0)
                return;
            // Each combo gets its own BindingSource over the dictionary, so each keeps its own
            // current item. Value is shown, and SelectedValue yields the NrMagazynu key.
            this.cbMagazyn.DataSource = new BindingSource(d, null);
            this.cbMagazyn.DisplayMember = "Value";
            this.cbMagazyn.ValueMember = "Key";
            this.cbMagazynLok.DataSource = new BindingSource(d, null);
            this.cbMagazynLok.DisplayMember = "Value";
            this.cbMagazynLok.ValueMember = "Key";
        }

        /// <summary>
        /// Order matters: the combos and the export-system list are bound before tabs are filtered
        /// and before the Optima handler runs, so that handler and the attribute control see
        /// initialised data.
        /// </summary>
        private void FmImportEksport_Load(object sender, EventArgs e)
        {
            this.WypelnijListeMagazynow();
            this.InitializeExportSystems();
            // The article import page needs at least one of the two article-import rights. It is
            // removed only when both "ARI" and "ARA" are missing, which matches the radio locking
            // in the constructor.
            if (!CLAkcja.SprawdzPrawo("ARI") && !CLAkcja.SprawdzPrawo("ARA"))
                this.tcImportExport.TabPages.Remove(this.pageArtykulyImport);
            // Each later check ties one page to a single permission code. For example, a user
            // without "IEC" loses the special prices page and one without "WDR" loses the export
            // page, while the other pages stay.
            if (!CLAkcja.SprawdzPrawo("IEX"))
                this.tcImportExport.TabPages.Remove(this.pageFiks);
            if (!CLAkcja.SprawdzPrawo("IEK"))
                this.tcImportExport.TabPages.Remove(this.pageKontrahent);
            if (!CLAkcja.SprawdzPrawo("IEA"))
                this.tcImportExport.TabPages.Remove(this.pageArtykul);
            if (!CLAkcja.SprawdzPrawo("IKK"))
                this.tcImportExport.TabPages.Remove(this.pageKontrahenciImport);
            if (!CLAkcja.SprawdzPrawo("IEG"))
                this.tcImportExport.TabPages.Remove(this.pageGrRabImportEksport);
            if (!CLAkcja.SprawdzPrawo("IEM"))
                this.tcImportExport.TabPages.Remove(this.pageMagazynImport);
            if (!CLAkcja.SprawdzPrawo("IEZ"))
                this.tcImportExport.TabPages.Remove(this.pageZamienniki);
            if (!CLAkcja.SprawdzPrawo("IEC"))
                this.tcImportExport.TabPages.Remove(this.pageCenySpec);
            if (!CLAkcja.SprawdzPrawo("WDR"))
                this.tcImportExport.TabPages.Remove(this.pageEksportPBR2);
            // Calls the checkbox handler directly with null sender and arguments to bring the
            // Optima option controls in line with the initial checkbox states. The handler
            // therefore must not use its parameters.
            this.cbOptimaEksport_CheckedChanged(null, null);
            ucImportAttributes.SetImportSchema(DajFormatAtrybutowIKategorii());
        }

        /// <summary>
        /// Инициализирует дорпдаун с экспорт системами
        /// </summary>
        private void InitializeExportSystems()
        {
            // DisplayMember and ValueMember are set before DataSource, so the first binding
            // already shows the text and exposes the enum key as SelectedValue.
            cbSystem.DisplayMember = "Value";
            cbSystem.ValueMember = "Key";
            // ToArray turns the map into KeyValuePair items, whose Key and Value properties are
            // the members named above.
            cbSystem.DataSource = _exportTypes.ToArray();

            // Enum.TryParse also accepts numeric text. For example, a stored "999" parses but is
            // not a defined member, so IsDefined rejects it and the default branch runs. A member
            // name such as "RAKSSQL" passes both checks and is selected.
            if (Enum.TryParse<ExportTypes>(CLConfig.OdczytajWartosc(ConfigurationDefaultEksportSystem), out var sys) && Enum.IsDefined(typeof(ExportTypes), sys))
            {
                // The boxed enum value is matched against each pair's Key, so the item with that
                // export type becomes the current choice.
                cbSystem.SelectedValue = sys;
            }
            else
            {
                // Used whenever the configured value cannot be turned into a defined export type,
                // including when nothing is stored.
                cbSystem.SelectedValue = ExportTypes.XpertiFIKS;
            }
        }
    }
}
