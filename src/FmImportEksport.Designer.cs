namespace SelroTro.ImportEksport
{
    using SelroTro.Komponenty;
    using SelroTro.Komponenty.TreeList;
    using PBR.Articles.AttributesAndCategories.GUI.Controls;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    
    public partial class FmImportEksport : global::SelroTro.ModulBazowy.FmModulBazowy
    {
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(global::SelroTro.ImportEksport.FmImportEksport));
            this.btZamknij = new System.Windows.Forms.Button();
            this.openFileDlgArtykul = new System.Windows.Forms.OpenFileDialog();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.pageDostawcyAlternatywni = new System.Windows.Forms.TabPage();
            this.groupBox20 = new System.Windows.Forms.GroupBox();
            this.lbDostawcyAlternatywni = new System.Windows.Forms.ListBox();
            this.panel23 = new System.Windows.Forms.Panel();
            this.groupBox19 = new System.Windows.Forms.GroupBox();
            this.btDostawcyAlternatywniPrzerwij = new System.Windows.Forms.Button();
            this.panel22 = new System.Windows.Forms.Panel();
            this.tbSciezkaImportDostawcyAlternatywni = new System.Windows.Forms.TextBox();
            this.llWzorDostawcyAlternatywni = new System.Windows.Forms.LinkLabel();
            this.btImportDostawcyAlternatywni = new System.Windows.Forms.Button();
            this.btSciezkaImportDostawcyAlternatywni = new System.Windows.Forms.Button();
            this.label17 = new System.Windows.Forms.Label();
            this.pageLokalizacje = new System.Windows.Forms.TabPage();
            this.panel21 = new System.Windows.Forms.Panel();
            this.groupBox18 = new System.Windows.Forms.GroupBox();
            this.lbLokalizacje = new System.Windows.Forms.ListBox();
            this.panel20 = new System.Windows.Forms.Panel();
            this.btLokEksport = new System.Windows.Forms.Button();
            this.groupBox17 = new System.Windows.Forms.GroupBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cbMagazynLok = new System.Windows.Forms.ComboBox();
            this.btPrzerwijLok = new System.Windows.Forms.Button();
            this.panel19 = new System.Windows.Forms.Panel();
            this.btnEksportLokalizacji = new System.Windows.Forms.Button();
            this.edLokPlik = new System.Windows.Forms.TextBox();
            this.liLokPlikWzorcowy = new System.Windows.Forms.LinkLabel();
            this.btLokImport = new System.Windows.Forms.Button();
            this.btLokWybierzPlik = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.pageCenySpec = new System.Windows.Forms.TabPage();
            this.panel16 = new System.Windows.Forms.Panel();
            this.groupBox16 = new System.Windows.Forms.GroupBox();
            this.lbCenySpecjalne = new System.Windows.Forms.ListBox();
            this.panel17 = new System.Windows.Forms.Panel();
            this.btUsunCenySpecjalne = new System.Windows.Forms.Button();
            this.groupBox15 = new System.Windows.Forms.GroupBox();
            this.btCenySpecImportKontr = new System.Windows.Forms.Button();
            this.chbFilie = new System.Windows.Forms.CheckBox();
            this.lvKontrahentCenySpec = new System.Windows.Forms.ListView();
            this.columnHeader13 = new System.Windows.Forms.ColumnHeader();
            this.btUsunKontrCenySpec = new System.Windows.Forms.Button();
            this.btKontrahentCenySpec = new System.Windows.Forms.Button();
            this.edDataDoCenySpec = new System.Windows.Forms.DateTimePicker();
            this.edDataOdCenySpec = new System.Windows.Forms.DateTimePicker();
            this.label16 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.btPrzerwijCenySpec = new System.Windows.Forms.Button();
            this.panel18 = new System.Windows.Forms.Panel();
            this.btImportPA = new System.Windows.Forms.Button();
            this.tbSciezkaImportCenySpec = new System.Windows.Forms.TextBox();
            this.llWzorCenySpec = new System.Windows.Forms.LinkLabel();
            this.btImportCenySpec = new System.Windows.Forms.Button();
            this.btSciezkaImportCenySpec = new System.Windows.Forms.Button();
            this.label14 = new System.Windows.Forms.Label();
            this.pageZamienniki = new System.Windows.Forms.TabPage();
            this.panel14 = new System.Windows.Forms.Panel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.lbZamienniki = new System.Windows.Forms.ListBox();
            this.panel15 = new System.Windows.Forms.Panel();
            this.btEksportZamienniki = new System.Windows.Forms.Button();
            this.groupBox14 = new System.Windows.Forms.GroupBox();
            this.rbImportZamiennikiOE = new System.Windows.Forms.RadioButton();
            this.rbImportZamiennikiPrefiksIndeks = new System.Windows.Forms.RadioButton();
            this.btPrzerwijZamienniki = new System.Windows.Forms.Button();
            this.panel13 = new System.Windows.Forms.Panel();
            this.tbSciezkaImportZamienniki = new System.Windows.Forms.TextBox();
            this.llWzorZamienniki = new System.Windows.Forms.LinkLabel();
            this.btImportZamienniki = new System.Windows.Forms.Button();
            this.btSciezkaImportZamienniki = new System.Windows.Forms.Button();
            this.label13 = new System.Windows.Forms.Label();
            this.pageMagazynImport = new System.Windows.Forms.TabPage();
            this.panel12 = new System.Windows.Forms.Panel();
            this.groupBox13 = new System.Windows.Forms.GroupBox();
            this.lbMagazyn = new System.Windows.Forms.ListBox();
            this.panel11 = new System.Windows.Forms.Panel();
            this.btPrzerwijMagazyn = new System.Windows.Forms.Button();
            this.groupBox12 = new System.Windows.Forms.GroupBox();
            this.label12 = new System.Windows.Forms.Label();
            this.cbMagazyn = new System.Windows.Forms.ComboBox();
            this.panel8 = new System.Windows.Forms.Panel();
            this.tbSciezkaImportMagazyn = new System.Windows.Forms.TextBox();
            this.llWzorMagazyn = new System.Windows.Forms.LinkLabel();
            this.btImportMagazyn = new System.Windows.Forms.Button();
            this.btSciezkaImportMagazyn = new System.Windows.Forms.Button();
            this.label11 = new System.Windows.Forms.Label();
            this.pageGrRabImportEksport = new System.Windows.Forms.TabPage();
            this.panel7 = new System.Windows.Forms.Panel();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.lbGrupyRabatowe = new System.Windows.Forms.ListBox();
            this.panel5 = new System.Windows.Forms.Panel();
            this.btGrRabEksport = new System.Windows.Forms.Button();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.tbSciezkaImportGrupyRabatowe = new System.Windows.Forms.TextBox();
            this.panel9 = new System.Windows.Forms.Panel();
            this.llWzorGrupaRabat = new System.Windows.Forms.LinkLabel();
            this.btImportGrupyRabatowe = new System.Windows.Forms.Button();
            this.btSciezkaImportGrupyRabatowe = new System.Windows.Forms.Button();
            this.label10 = new System.Windows.Forms.Label();
            this.pageKontrahenciImport = new System.Windows.Forms.TabPage();
            this.panel4 = new System.Windows.Forms.Panel();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.lbKontrahenci = new System.Windows.Forms.ListBox();
            this.panel10 = new System.Windows.Forms.Panel();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.rbKontrAktFiks = new System.Windows.Forms.RadioButton();
            this.rbKontrAkt = new System.Windows.Forms.RadioButton();
            this.kLinia4 = new SelroTro.Komponenty.kLinia();
            this.rbKontrPelny = new System.Windows.Forms.RadioButton();
            this.cbNadpisacIstniejacychKontrahentow = new System.Windows.Forms.CheckBox();
            this.btPrzerwijKontrahenci = new System.Windows.Forms.Button();
            this.panel6 = new System.Windows.Forms.Panel();
            this.llWzorKontrahent = new System.Windows.Forms.LinkLabel();
            this.btImportKontrahenci = new System.Windows.Forms.Button();
            this.btSciezkaImportKontrahenci = new System.Windows.Forms.Button();
            this.tbSciezkaImportKontrahenci = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.pageArtykulyImport = new System.Windows.Forms.TabPage();
            this.panel2 = new System.Windows.Forms.Panel();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.lbArtykuly = new System.Windows.Forms.ListBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.cbPowielaj = new System.Windows.Forms.CheckBox();
            this.rbArtAkt = new System.Windows.Forms.RadioButton();
            this.kLinia3 = new SelroTro.Komponenty.kLinia();
            this.rbArtPelny = new System.Windows.Forms.RadioButton();
            this.cbNadpisacIstniejaceArtykuly = new System.Windows.Forms.CheckBox();
            this.btPrzerwijArtykuly = new System.Windows.Forms.Button();
            this.btnZapiszArtykuly = new System.Windows.Forms.Button();
            this.tbSciezkaImportArtykuly = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.llWzorArtykul = new System.Windows.Forms.LinkLabel();
            this.btArtykulImport = new System.Windows.Forms.Button();
            this.btSciezkaImportArtykuly = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.pageArtykul = new System.Windows.Forms.TabPage();
            this.btExportArt = new System.Windows.Forms.Button();
            this.btUsunWszystkoMag = new System.Windows.Forms.Button();
            this.btUsunMag = new System.Windows.Forms.Button();
            this.btDodajWszystkoMag = new System.Windows.Forms.Button();
            this.btDodajMag = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.btUsunWszystkoArt = new System.Windows.Forms.Button();
            this.btUsunArt = new System.Windows.Forms.Button();
            this.btDodajWszystkoArt = new System.Windows.Forms.Button();
            this.btDodajArt = new System.Windows.Forms.Button();
            this.kLinia2 = new SelroTro.Komponenty.kLinia();
            this.kLinia1 = new SelroTro.Komponenty.kLinia();
            this.lvColWybraneMag = new System.Windows.Forms.ListView();
            this.columnHeader12 = new System.Windows.Forms.ColumnHeader();
            this.lvColWybraneArt = new System.Windows.Forms.ListView();
            this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
            this.lvColDostMag = new System.Windows.Forms.ListView();
            this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
            this.lvColDostArt = new System.Windows.Forms.ListView();
            this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.btUsunWarArt = new System.Windows.Forms.Button();
            this.lvWarunkiArtykul = new System.Windows.Forms.ListView();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.btDodajWarArt = new System.Windows.Forms.Button();
            this.pageKontrahent = new System.Windows.Forms.TabPage();
            this.btUsunWszystkie = new System.Windows.Forms.Button();
            this.btEksportKontr = new System.Windows.Forms.Button();
            this.btUsun = new System.Windows.Forms.Button();
            this.btDodajWszystkie = new System.Windows.Forms.Button();
            this.btDodaj = new System.Windows.Forms.Button();
            this.lvColWybraneKontr = new System.Windows.Forms.ListView();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.lvColDostKontr = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.lvWarunkiKontr = new System.Windows.Forms.ListView();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.btUsunWarKontr = new System.Windows.Forms.Button();
            this.btDodajWarKontr = new System.Windows.Forms.Button();
            this.pageFiks = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.gbOptimaOpcje = new System.Windows.Forms.GroupBox();
            this.chbParagony = new System.Windows.Forms.CheckBox();
            this.chbParagonBezKontr = new System.Windows.Forms.CheckBox();
            this.cbOptimaDokumentyInneRozchod = new System.Windows.Forms.CheckBox();
            this.cbOptimaPlatnosci = new System.Windows.Forms.CheckBox();
            this.cbOptimaPlatnosciZDokumentow = new System.Windows.Forms.CheckBox();
            this.cbOptimaRaportyKb = new System.Windows.Forms.CheckBox();
            this.edBazaDokId = new System.Windows.Forms.TextBox();
            this.edBazaZrdId = new System.Windows.Forms.TextBox();
            this.lbBazaDokId = new System.Windows.Forms.Label();
            this.lbBazaZrdId = new System.Windows.Forms.Label();
            this.cbOptimaRejestrVatSprzedaz = new System.Windows.Forms.CheckBox();
            this.cbOptimaRejestrVatZakup = new System.Windows.Forms.CheckBox();
            this.cbOptimaKontrahenci = new System.Windows.Forms.CheckBox();
            this.cbOptimaJedenPlik = new System.Windows.Forms.CheckBox();
            this.gbDokumentyFiks = new System.Windows.Forms.GroupBox();
            this.chbKasa = new System.Windows.Forms.CheckBox();
            this.chbSprzedaz = new System.Windows.Forms.CheckBox();
            this.chbZakupy = new System.Windows.Forms.CheckBox();
            this.importBT = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.cbSystem = new System.Windows.Forms.ComboBox();
            this.dataDoDTP = new System.Windows.Forms.DateTimePicker();
            this.buttonAccountingExport = new System.Windows.Forms.Button();
            this.dataOdDTP = new System.Windows.Forms.DateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.tcImportExport = new System.Windows.Forms.TabControl();
            this.pageArtBaseLinker = new System.Windows.Forms.TabPage();
            this.groupBox21 = new System.Windows.Forms.GroupBox();
            this.lbResults = new System.Windows.Forms.ListBox();
            this.panel24 = new System.Windows.Forms.Panel();
            this.panel25 = new System.Windows.Forms.Panel();
            this.label21 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.txtFile = new System.Windows.Forms.TextBox();
            this.btnImport = new System.Windows.Forms.Button();
            this.btnSource = new System.Windows.Forms.Button();
            this.label18 = new System.Windows.Forms.Label();
            this.pageAtrybutyArtykulowImport = new System.Windows.Forms.TabPage();
            this.ucImportAttributes = new PBR.Articles.AttributesAndCategories.GUI.Controls.UcImportAttributes();
            this.pageDodatkoweNumery = new System.Windows.Forms.TabPage();
            this.groupBox23 = new System.Windows.Forms.GroupBox();
            this.lbDodatkoweNumery = new System.Windows.Forms.ListBox();
            this.panel27 = new System.Windows.Forms.Panel();
            this.groupBox22 = new System.Windows.Forms.GroupBox();
            this.btPrzerwijDodatkoweNumery = new System.Windows.Forms.Button();
            this.panel26 = new System.Windows.Forms.Panel();
            this.tbSciezkaImportDodatkoweNumery = new System.Windows.Forms.TextBox();
            this.llWzorDodatkoweNumery = new System.Windows.Forms.LinkLabel();
            this.btImportDodatkoweNumery = new System.Windows.Forms.Button();
            this.btSciezkaImportDodatkoweNumery = new System.Windows.Forms.Button();
            this.label19 = new System.Windows.Forms.Label();
            this.pageEksportPBR2 = new System.Windows.Forms.TabPage();
            this.scExportPBR2 = new System.Windows.Forms.SplitContainer();
            this.tbExportPBR2 = new System.Windows.Forms.TabControl();
            this.tabPrefixes = new System.Windows.Forms.TabPage();
            this.cbCargoOnly = new System.Windows.Forms.CheckBox();
            this.cbOfferedArticles = new System.Windows.Forms.CheckBox();
            this.cbActiveArticles = new System.Windows.Forms.CheckBox();
            this.tsPrefixes = new System.Windows.Forms.ToolStrip();
            this.btCheckAllPrefixes = new System.Windows.Forms.ToolStripButton();
            this.btUncheckAllPrefixes = new System.Windows.Forms.ToolStripButton();
            this.chLbPrefixes = new System.Windows.Forms.CheckedListBox();
            this.tabCountries = new System.Windows.Forms.TabPage();
            this.clvCountriesSymbols = new SelroTro.Komponenty.TreeList.ContainerListView();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.lbExportPBR2 = new System.Windows.Forms.ListBox();
            this.panelExportPBR2Top = new System.Windows.Forms.Panel();
            this.btExportPBR2Path = new System.Windows.Forms.Button();
            this.rtbExportPBR2Path = new System.Windows.Forms.RichTextBox();
            this.cbExportOptionsPBR2 = new System.Windows.Forms.ComboBox();
            this.btAbort = new System.Windows.Forms.Button();
            this.btExport = new System.Windows.Forms.Button();
            this.groupBox3.SuspendLayout();
            this.pageDostawcyAlternatywni.SuspendLayout();
            this.groupBox20.SuspendLayout();
            this.panel23.SuspendLayout();
            this.panel22.SuspendLayout();
            this.pageLokalizacje.SuspendLayout();
            this.panel21.SuspendLayout();
            this.groupBox18.SuspendLayout();
            this.panel20.SuspendLayout();
            this.groupBox17.SuspendLayout();
            this.panel19.SuspendLayout();
            this.pageCenySpec.SuspendLayout();
            this.panel16.SuspendLayout();
            this.groupBox16.SuspendLayout();
            this.panel17.SuspendLayout();
            this.groupBox15.SuspendLayout();
            this.panel18.SuspendLayout();
            this.pageZamienniki.SuspendLayout();
            this.panel14.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.panel15.SuspendLayout();
            this.groupBox14.SuspendLayout();
            this.panel13.SuspendLayout();
            this.pageMagazynImport.SuspendLayout();
            this.panel12.SuspendLayout();
            this.groupBox13.SuspendLayout();
            this.panel11.SuspendLayout();
            this.groupBox12.SuspendLayout();
            this.panel8.SuspendLayout();
            this.pageGrRabImportEksport.SuspendLayout();
            this.panel7.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel9.SuspendLayout();
            this.pageKontrahenciImport.SuspendLayout();
            this.panel4.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.panel10.SuspendLayout();
            this.groupBox10.SuspendLayout();
            this.panel6.SuspendLayout();
            this.pageArtykulyImport.SuspendLayout();
            this.panel2.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.panel3.SuspendLayout();
            this.groupBox11.SuspendLayout();
            this.panel1.SuspendLayout();
            this.pageArtykul.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.pageKontrahent.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.pageFiks.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.gbOptimaOpcje.SuspendLayout();
            this.gbDokumentyFiks.SuspendLayout();
            this.tcImportExport.SuspendLayout();
            this.pageArtBaseLinker.SuspendLayout();
            this.groupBox21.SuspendLayout();
            this.panel24.SuspendLayout();
            this.panel25.SuspendLayout();
            this.pageAtrybutyArtykulowImport.SuspendLayout();
            this.pageDodatkoweNumery.SuspendLayout();
            this.groupBox23.SuspendLayout();
            this.panel27.SuspendLayout();
            this.panel26.SuspendLayout();
            this.pageEksportPBR2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scExportPBR2)).BeginInit();
            this.scExportPBR2.Panel1.SuspendLayout();
            this.scExportPBR2.Panel2.SuspendLayout();
            this.scExportPBR2.SuspendLayout();
            this.tbExportPBR2.SuspendLayout();
            this.tabPrefixes.SuspendLayout();
            this.tsPrefixes.SuspendLayout();
            this.tabCountries.SuspendLayout();
            this.panelExportPBR2Top.SuspendLayout();
            this.SuspendLayout();

            // btZamknij
            this.btZamknij.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)|System.Windows.Forms.AnchorStyles.None)));
            this.btZamknij.Location = new System.Drawing.Point(876, 591);
            this.btZamknij.Name = "btZamknij";
            this.btZamknij.Size = new System.Drawing.Size(75, 23);
            this.btZamknij.TabIndex = 9;
            this.btZamknij.Text = "Zamknij";
            this.btZamknij.UseVisualStyleBackColor = true;
            this.btZamknij.Click += new System.EventHandler(this.btZamknij_Click);
            // groupBox3
            this.groupBox3.Controls.Add(this.listBox1);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox3.Location = new System.Drawing.Point(0, 0);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(541, 490);
            this.groupBox3.TabIndex = 12;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Raport migracji artykulów";
            // listBox1
            this.listBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBox1.FormattingEnabled = true;
            this.listBox1.Location = new System.Drawing.Point(3, 16);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new System.Drawing.Size(535, 471);
            this.listBox1.TabIndex = 0;
            // button1
            this.button1.Location = new System.Drawing.Point(503, 23);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 3;
            this.button1.Text = "Importuj";
            this.button1.UseVisualStyleBackColor = true;
            // button2
            this.button2.Location = new System.Drawing.Point(463, 23);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(34, 23);
            this.button2.TabIndex = 2;
            this.button2.Text = "...";
            this.button2.UseVisualStyleBackColor = true;
            // label8
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(15, 9);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(163, 13);
            this.label8.TabIndex = 1;
            this.label8.Text = "Ścieżka do importowanego pliku:";
            // pageDostawcyAlternatywni
            this.pageDostawcyAlternatywni.Controls.Add(this.groupBox20);
            this.pageDostawcyAlternatywni.Controls.Add(this.panel23);
            this.pageDostawcyAlternatywni.Controls.Add(this.panel22);
            this.pageDostawcyAlternatywni.Location = new System.Drawing.Point(4, 22);
            this.pageDostawcyAlternatywni.Name = "pageDostawcyAlternatywni";
            this.pageDostawcyAlternatywni.Padding = new System.Windows.Forms.Padding(3);
            this.pageDostawcyAlternatywni.Size = new System.Drawing.Size(940, 555);
            this.pageDostawcyAlternatywni.TabIndex = 10;
            this.pageDostawcyAlternatywni.Text = "Dostawcy alternatywni - Import";
            this.pageDostawcyAlternatywni.UseVisualStyleBackColor = true;
            // groupBox20
            this.groupBox20.Controls.Add(this.lbDostawcyAlternatywni);
            this.groupBox20.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox20.Location = new System.Drawing.Point(3, 62);
            this.groupBox20.Name = "groupBox20";
            this.groupBox20.Size = new System.Drawing.Size(584, 490);
            this.groupBox20.TabIndex = 18;
            this.groupBox20.TabStop = false;
            this.groupBox20.Text = "Panel migracji dostawców alternatywnych";
            // lbDostawcyAlternatywni
            this.lbDostawcyAlternatywni.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbDostawcyAlternatywni.FormattingEnabled = true;
            this.lbDostawcyAlternatywni.Location = new System.Drawing.Point(3, 16);
            this.lbDostawcyAlternatywni.Name = "lbDostawcyAlternatywni";
            this.lbDostawcyAlternatywni.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.lbDostawcyAlternatywni.Size = new System.Drawing.Size(578, 471);
            this.lbDostawcyAlternatywni.TabIndex = 0;
            // panel23
            this.panel23.Controls.Add(this.groupBox19);
            this.panel23.Controls.Add(this.btDostawcyAlternatywniPrzerwij);
            this.panel23.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel23.Location = new System.Drawing.Point(587, 62);
            this.panel23.Name = "panel23";
            this.panel23.Size = new System.Drawing.Size(350, 490);
            this.panel23.TabIndex = 17;
            // groupBox19
            this.groupBox19.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox19.Location = new System.Drawing.Point(0, 0);
            this.groupBox19.Name = "groupBox19";
            this.groupBox19.Padding = new System.Windows.Forms.Padding(5);
            this.groupBox19.Size = new System.Drawing.Size(350, 447);
            this.groupBox19.TabIndex = 13;
            this.groupBox19.TabStop = false;
            this.groupBox19.Text = "Opcje";
            // btDostawcyAlternatywniPrzerwij
            this.btDostawcyAlternatywniPrzerwij.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)|System.Windows.Forms.AnchorStyles.None)));
            this.btDostawcyAlternatywniPrzerwij.Enabled = false;
            this.btDostawcyAlternatywniPrzerwij.Location = new System.Drawing.Point(13, 453);
            this.btDostawcyAlternatywniPrzerwij.Name = "btDostawcyAlternatywniPrzerwij";
            this.btDostawcyAlternatywniPrzerwij.Size = new System.Drawing.Size(75, 23);
            this.btDostawcyAlternatywniPrzerwij.TabIndex = 6;
            this.btDostawcyAlternatywniPrzerwij.Text = "Przerwij";
            this.btDostawcyAlternatywniPrzerwij.UseVisualStyleBackColor = true;
            this.btDostawcyAlternatywniPrzerwij.Click += new System.EventHandler(this.btDostawcyAlternatywniPrzerwij_Click);
            // panel22
            this.panel22.Controls.Add(this.tbSciezkaImportDostawcyAlternatywni);
            this.panel22.Controls.Add(this.llWzorDostawcyAlternatywni);
            this.panel22.Controls.Add(this.btImportDostawcyAlternatywni);
            this.panel22.Controls.Add(this.btSciezkaImportDostawcyAlternatywni);
            this.panel22.Controls.Add(this.label17);
            this.panel22.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel22.Location = new System.Drawing.Point(3, 3);
            this.panel22.Name = "panel22";
            this.panel22.Size = new System.Drawing.Size(934, 59);
            this.panel22.TabIndex = 16;
            // tbSciezkaImportDostawcyAlternatywni
            this.tbSciezkaImportDostawcyAlternatywni.AcceptsReturn = true;
            this.tbSciezkaImportDostawcyAlternatywni.Location = new System.Drawing.Point(18, 22);
            this.tbSciezkaImportDostawcyAlternatywni.Name = "tbSciezkaImportDostawcyAlternatywni";
            this.tbSciezkaImportDostawcyAlternatywni.Size = new System.Drawing.Size(440, 20);
            this.tbSciezkaImportDostawcyAlternatywni.TabIndex = 10;
            // llWzorDostawcyAlternatywni
            this.llWzorDostawcyAlternatywni.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.llWzorDostawcyAlternatywni.AutoSize = true;
            this.llWzorDostawcyAlternatywni.Location = new System.Drawing.Point(857, 25);
            this.llWzorDostawcyAlternatywni.Name = "llWzorDostawcyAlternatywni";
            this.llWzorDostawcyAlternatywni.Size = new System.Drawing.Size(74, 13);
            this.llWzorDostawcyAlternatywni.TabIndex = 7;
            this.llWzorDostawcyAlternatywni.TabStop = true;
            this.llWzorDostawcyAlternatywni.Text = "Plik wzorcowy";
            this.llWzorDostawcyAlternatywni.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llWzorDostawcyAlternatywni_LinkClicked);
            // btImportDostawcyAlternatywni
            this.btImportDostawcyAlternatywni.Location = new System.Drawing.Point(503, 20);
            this.btImportDostawcyAlternatywni.Name = "btImportDostawcyAlternatywni";
            this.btImportDostawcyAlternatywni.Size = new System.Drawing.Size(75, 23);
            this.btImportDostawcyAlternatywni.TabIndex = 3;
            this.btImportDostawcyAlternatywni.Text = "Importuj";
            this.btImportDostawcyAlternatywni.UseVisualStyleBackColor = true;
            this.btImportDostawcyAlternatywni.Click += new System.EventHandler(this.btImportDostawcyAlternatywni_Click);
            // btSciezkaImportDostawcyAlternatywni
            this.btSciezkaImportDostawcyAlternatywni.Location = new System.Drawing.Point(465, 20);
            this.btSciezkaImportDostawcyAlternatywni.Name = "btSciezkaImportDostawcyAlternatywni";
            this.btSciezkaImportDostawcyAlternatywni.Size = new System.Drawing.Size(34, 23);
            this.btSciezkaImportDostawcyAlternatywni.TabIndex = 2;
            this.btSciezkaImportDostawcyAlternatywni.Text = "...";
            this.btSciezkaImportDostawcyAlternatywni.UseVisualStyleBackColor = true;
            this.btSciezkaImportDostawcyAlternatywni.Click += new System.EventHandler(this.btSciezkaImportDostawcyAlternatywni_Click);
            // label17
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(15, 9);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(163, 13);
            this.label17.TabIndex = 1;
            this.label17.Text = "Ścieżka do importowanego pliku:";
            // pageLokalizacje
            this.pageLokalizacje.Controls.Add(this.panel21);
            this.pageLokalizacje.Controls.Add(this.panel20);
            this.pageLokalizacje.Controls.Add(this.panel19);
            this.pageLokalizacje.Location = new System.Drawing.Point(4, 22);
            this.pageLokalizacje.Name = "pageLokalizacje";
            this.pageLokalizacje.Padding = new System.Windows.Forms.Padding(3);
            this.pageLokalizacje.Size = new System.Drawing.Size(940, 555);
            this.pageLokalizacje.TabIndex = 9;
            this.pageLokalizacje.Text = "Lokalizacje - Import/Eksport";
            this.pageLokalizacje.UseVisualStyleBackColor = true;
            // panel21
            this.panel21.Controls.Add(this.groupBox18);
            this.panel21.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel21.Location = new System.Drawing.Point(3, 62);
            this.panel21.Name = "panel21";
            this.panel21.Size = new System.Drawing.Size(584, 490);
            this.panel21.TabIndex = 16;
            // groupBox18
            this.groupBox18.Controls.Add(this.lbLokalizacje);
            this.groupBox18.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox18.Location = new System.Drawing.Point(0, 0);
            this.groupBox18.Name = "groupBox18";
            this.groupBox18.Size = new System.Drawing.Size(584, 490);
            this.groupBox18.TabIndex = 12;
            this.groupBox18.TabStop = false;
            this.groupBox18.Text = "Raport migracji lokalizacji";
            // lbLokalizacje
            this.lbLokalizacje.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbLokalizacje.FormattingEnabled = true;
            this.lbLokalizacje.Location = new System.Drawing.Point(3, 16);
            this.lbLokalizacje.Name = "lbLokalizacje";
            this.lbLokalizacje.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.lbLokalizacje.Size = new System.Drawing.Size(578, 471);
            this.lbLokalizacje.TabIndex = 0;
            // panel20
            this.panel20.Controls.Add(this.btLokEksport);
            this.panel20.Controls.Add(this.groupBox17);
            this.panel20.Controls.Add(this.btPrzerwijLok);
            this.panel20.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel20.Location = new System.Drawing.Point(587, 62);
            this.panel20.Name = "panel20";
            this.panel20.Size = new System.Drawing.Size(350, 490);
            this.panel20.TabIndex = 15;
            // btLokEksport
            this.btLokEksport.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)|System.Windows.Forms.AnchorStyles.None)));
            this.btLokEksport.Location = new System.Drawing.Point(94, 453);
            this.btLokEksport.Name = "btLokEksport";
            this.btLokEksport.Size = new System.Drawing.Size(75, 23);
            this.btLokEksport.TabIndex = 15;
            this.btLokEksport.Text = "Eksportuj";
            this.btLokEksport.UseVisualStyleBackColor = true;
            this.btLokEksport.Click += new System.EventHandler(this.OnButtonEksportLokalizacjiClick);
            // groupBox17
            this.groupBox17.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox17.Controls.Add(this.label6);
            this.groupBox17.Controls.Add(this.cbMagazynLok);
            this.groupBox17.Location = new System.Drawing.Point(0, 0);
            this.groupBox17.Name = "groupBox17";
            this.groupBox17.Padding = new System.Windows.Forms.Padding(5);
            this.groupBox17.Size = new System.Drawing.Size(350, 447);
            this.groupBox17.TabIndex = 14;
            this.groupBox17.TabStop = false;
            this.groupBox17.Text = "Opcje";
            // label6
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(20, 37);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(101, 13);
            this.label6.TabIndex = 7;
            this.label6.Text = "Magazyn docelowy:";
            // cbMagazynLok
            this.cbMagazynLok.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cbMagazynLok.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMagazynLok.FormattingEnabled = true;
            this.cbMagazynLok.Location = new System.Drawing.Point(127, 34);
            this.cbMagazynLok.Name = "cbMagazynLok";
            this.cbMagazynLok.Size = new System.Drawing.Size(202, 21);
            this.cbMagazynLok.TabIndex = 6;
            // btPrzerwijLok
            this.btPrzerwijLok.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)|System.Windows.Forms.AnchorStyles.None)));
            this.btPrzerwijLok.Enabled = false;
            this.btPrzerwijLok.Location = new System.Drawing.Point(13, 453);
            this.btPrzerwijLok.Name = "btPrzerwijLok";
            this.btPrzerwijLok.Size = new System.Drawing.Size(75, 23);
            this.btPrzerwijLok.TabIndex = 13;
            this.btPrzerwijLok.Text = "Przerwij";
            this.btPrzerwijLok.UseVisualStyleBackColor = true;
            this.btPrzerwijLok.Click += new System.EventHandler(this.btPrzerwijLok_Click);
            // panel19
            this.panel19.Controls.Add(this.btnEksportLokalizacji);
            this.panel19.Controls.Add(this.edLokPlik);
            this.panel19.Controls.Add(this.liLokPlikWzorcowy);
            this.panel19.Controls.Add(this.btLokImport);
            this.panel19.Controls.Add(this.btLokWybierzPlik);
            this.panel19.Controls.Add(this.label5);
            this.panel19.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel19.Location = new System.Drawing.Point(3, 3);
            this.panel19.Name = "panel19";
            this.panel19.Size = new System.Drawing.Size(934, 59);
            this.panel19.TabIndex = 13;
            // btnEksportLokalizacji
            this.btnEksportLokalizacji.Location = new System.Drawing.Point(584, 20);
            this.btnEksportLokalizacji.Name = "btnEksportLokalizacji";
            this.btnEksportLokalizacji.Size = new System.Drawing.Size(75, 23);
            this.btnEksportLokalizacji.TabIndex = 11;
            this.btnEksportLokalizacji.Text = "Eksportuj";
            this.btnEksportLokalizacji.UseVisualStyleBackColor = true;
            this.btnEksportLokalizacji.Click += new System.EventHandler(this.OnButtonEksportLokalizacjiClick);
            // edLokPlik
            this.edLokPlik.AcceptsReturn = true;
            this.edLokPlik.Location = new System.Drawing.Point(18, 22);
            this.edLokPlik.Name = "edLokPlik";
            this.edLokPlik.Size = new System.Drawing.Size(440, 20);
            this.edLokPlik.TabIndex = 10;
            // liLokPlikWzorcowy
            this.liLokPlikWzorcowy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.liLokPlikWzorcowy.AutoSize = true;
            this.liLokPlikWzorcowy.Location = new System.Drawing.Point(857, 25);
            this.liLokPlikWzorcowy.Name = "liLokPlikWzorcowy";
            this.liLokPlikWzorcowy.Size = new System.Drawing.Size(74, 13);
            this.liLokPlikWzorcowy.TabIndex = 7;
            this.liLokPlikWzorcowy.TabStop = true;
            this.liLokPlikWzorcowy.Text = "Plik wzorcowy";
            this.liLokPlikWzorcowy.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.liLokPlikWzorcowy_LinkClicked);
            // btLokImport
            this.btLokImport.Location = new System.Drawing.Point(503, 20);
            this.btLokImport.Name = "btLokImport";
            this.btLokImport.Size = new System.Drawing.Size(75, 23);
            this.btLokImport.TabIndex = 3;
            this.btLokImport.Text = "Importuj";
            this.btLokImport.UseVisualStyleBackColor = true;
            this.btLokImport.Click += new System.EventHandler(this.btLokImport_Click);
            // btLokWybierzPlik
            this.btLokWybierzPlik.Location = new System.Drawing.Point(465, 20);
            this.btLokWybierzPlik.Name = "btLokWybierzPlik";
            this.btLokWybierzPlik.Size = new System.Drawing.Size(34, 23);
            this.btLokWybierzPlik.TabIndex = 2;
            this.btLokWybierzPlik.Text = "...";
            this.btLokWybierzPlik.UseVisualStyleBackColor = true;
            this.btLokWybierzPlik.Click += new System.EventHandler(this.btLokWybierzPlik_Click);
            // label5
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(15, 9);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(163, 13);
            this.label5.TabIndex = 1;
            this.label5.Text = "Ścieżka do importowanego pliku:";
            // pageCenySpec
            this.pageCenySpec.Controls.Add(this.panel16);
            this.pageCenySpec.Controls.Add(this.panel17);
            this.pageCenySpec.Controls.Add(this.panel18);
            this.pageCenySpec.Location = new System.Drawing.Point(4, 22);
            this.pageCenySpec.Name = "pageCenySpec";
            this.pageCenySpec.Padding = new System.Windows.Forms.Padding(3);
            this.pageCenySpec.Size = new System.Drawing.Size(940, 555);
            this.pageCenySpec.TabIndex = 8;
            this.pageCenySpec.Text = "Ceny specjalne - Import/Eksport";
            this.pageCenySpec.UseVisualStyleBackColor = true;
            // panel16
            this.panel16.Controls.Add(this.groupBox16);
            this.panel16.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel16.Location = new System.Drawing.Point(3, 62);
            this.panel16.Name = "panel16";
            this.panel16.Size = new System.Drawing.Size(584, 490);
            this.panel16.TabIndex = 18;
            // groupBox16
            this.groupBox16.Controls.Add(this.lbCenySpecjalne);
            this.groupBox16.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox16.Location = new System.Drawing.Point(0, 0);
            this.groupBox16.Name = "groupBox16";
            this.groupBox16.Size = new System.Drawing.Size(584, 490);
            this.groupBox16.TabIndex = 12;
            this.groupBox16.TabStop = false;
            this.groupBox16.Text = "Raport importu cen specjalnych";
            // lbCenySpecjalne
            this.lbCenySpecjalne.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbCenySpecjalne.FormattingEnabled = true;
            this.lbCenySpecjalne.Location = new System.Drawing.Point(3, 16);
            this.lbCenySpecjalne.Name = "lbCenySpecjalne";
            this.lbCenySpecjalne.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.lbCenySpecjalne.Size = new System.Drawing.Size(578, 471);
            this.lbCenySpecjalne.TabIndex = 0;
            this.lbCenySpecjalne.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listBox_KeyDown);
            // panel17
            this.panel17.Controls.Add(this.btUsunCenySpecjalne);
            this.panel17.Controls.Add(this.groupBox15);
            this.panel17.Controls.Add(this.btPrzerwijCenySpec);
            this.panel17.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel17.Location = new System.Drawing.Point(587, 62);
            this.panel17.Name = "panel17";
            this.panel17.Size = new System.Drawing.Size(350, 490);
            this.panel17.TabIndex = 17;
            // btUsunCenySpecjalne
            this.btUsunCenySpecjalne.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)|System.Windows.Forms.AnchorStyles.None)));
            this.btUsunCenySpecjalne.Location = new System.Drawing.Point(218, 453);
            this.btUsunCenySpecjalne.Name = "btUsunCenySpecjalne";
            this.btUsunCenySpecjalne.Size = new System.Drawing.Size(124, 23);
            this.btUsunCenySpecjalne.TabIndex = 16;
            this.btUsunCenySpecjalne.Text = "Usuń ceny specjalne";
            this.btUsunCenySpecjalne.UseVisualStyleBackColor = true;
            this.btUsunCenySpecjalne.Click += new System.EventHandler(this.btUsunCenySpecjalne_Click);
            // groupBox15
            this.groupBox15.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox15.Controls.Add(this.btCenySpecImportKontr);
            this.groupBox15.Controls.Add(this.chbFilie);
            this.groupBox15.Controls.Add(this.lvKontrahentCenySpec);
            this.groupBox15.Controls.Add(this.btUsunKontrCenySpec);
            this.groupBox15.Controls.Add(this.btKontrahentCenySpec);
            this.groupBox15.Controls.Add(this.edDataDoCenySpec);
            this.groupBox15.Controls.Add(this.edDataOdCenySpec);
            this.groupBox15.Controls.Add(this.label16);
            this.groupBox15.Controls.Add(this.label15);
            this.groupBox15.Location = new System.Drawing.Point(0, 0);
            this.groupBox15.Name = "groupBox15";
            this.groupBox15.Padding = new System.Windows.Forms.Padding(5);
            this.groupBox15.Size = new System.Drawing.Size(350, 447);
            this.groupBox15.TabIndex = 14;
            this.groupBox15.TabStop = false;
            this.groupBox15.Text = "Opcje";
            // btCenySpecImportKontr
            this.btCenySpecImportKontr.Image = ((System.Drawing.Image)(resources.GetObject("btCenySpecImportKontr.Image")));
            this.btCenySpecImportKontr.Location = new System.Drawing.Point(59, 106);
            this.btCenySpecImportKontr.Name = "btCenySpecImportKontr";
            this.btCenySpecImportKontr.Size = new System.Drawing.Size(40, 37);
            this.btCenySpecImportKontr.TabIndex = 8;
            this.btCenySpecImportKontr.UseVisualStyleBackColor = true;
            this.btCenySpecImportKontr.Click += new System.EventHandler(this.btCenySpecImportKontr_Click);
            // chbFilie
            this.chbFilie.AutoSize = true;
            this.chbFilie.Location = new System.Drawing.Point(164, 117);
            this.chbFilie.Name = "chbFilie";
            this.chbFilie.Size = new System.Drawing.Size(142, 17);
            this.chbFilie.TabIndex = 7;
            this.chbFilie.Text = "Wczytaj filie kontrahenta";
            this.chbFilie.UseVisualStyleBackColor = true;
            // lvKontrahentCenySpec
            this.lvKontrahentCenySpec.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lvKontrahentCenySpec.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader13});
            this.lvKontrahentCenySpec.HideSelection = false;
            this.lvKontrahentCenySpec.Location = new System.Drawing.Point(13, 158);
            this.lvKontrahentCenySpec.Name = "lvKontrahentCenySpec";
            this.lvKontrahentCenySpec.Size = new System.Drawing.Size(329, 281);
            this.lvKontrahentCenySpec.TabIndex = 6;
            this.lvKontrahentCenySpec.UseCompatibleStateImageBehavior = false;
            this.lvKontrahentCenySpec.View = System.Windows.Forms.View.Details;
            // columnHeader13
            this.columnHeader13.Text = "";
            this.columnHeader13.Width = 250;
            // btUsunKontrCenySpec
            this.btUsunKontrCenySpec.Image = ((System.Drawing.Image)(resources.GetObject("btUsunKontrCenySpec.Image")));
            this.btUsunKontrCenySpec.Location = new System.Drawing.Point(105, 106);
            this.btUsunKontrCenySpec.Name = "btUsunKontrCenySpec";
            this.btUsunKontrCenySpec.Size = new System.Drawing.Size(40, 37);
            this.btUsunKontrCenySpec.TabIndex = 5;
            this.btUsunKontrCenySpec.UseVisualStyleBackColor = true;
            this.btUsunKontrCenySpec.Click += new System.EventHandler(this.btUsunCenySpec_Click);
            // btKontrahentCenySpec
            this.btKontrahentCenySpec.Image = ((System.Drawing.Image)(resources.GetObject("btKontrahentCenySpec.Image")));
            this.btKontrahentCenySpec.Location = new System.Drawing.Point(13, 106);
            this.btKontrahentCenySpec.Name = "btKontrahentCenySpec";
            this.btKontrahentCenySpec.Size = new System.Drawing.Size(40, 37);
            this.btKontrahentCenySpec.TabIndex = 5;
            this.btKontrahentCenySpec.UseVisualStyleBackColor = true;
            this.btKontrahentCenySpec.Click += new System.EventHandler(this.btKontrahentCenySpec_Click);
            // edDataDoCenySpec
            this.edDataDoCenySpec.Location = new System.Drawing.Point(165, 53);
            this.edDataDoCenySpec.Name = "edDataDoCenySpec";
            this.edDataDoCenySpec.Size = new System.Drawing.Size(162, 20);
            this.edDataDoCenySpec.TabIndex = 3;
            // edDataOdCenySpec
            this.edDataOdCenySpec.Location = new System.Drawing.Point(165, 20);
            this.edDataOdCenySpec.Name = "edDataOdCenySpec";
            this.edDataOdCenySpec.Size = new System.Drawing.Size(162, 20);
            this.edDataOdCenySpec.TabIndex = 2;
            // label16
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(10, 59);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(120, 13);
            this.label16.TabIndex = 1;
            this.label16.Text = "Data obowiązywania do";
            // label15
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(10, 26);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(120, 13);
            this.label15.TabIndex = 0;
            this.label15.Text = "Data obowiązywania od";
            // btPrzerwijCenySpec
            this.btPrzerwijCenySpec.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)|System.Windows.Forms.AnchorStyles.None)));
            this.btPrzerwijCenySpec.Enabled = false;
            this.btPrzerwijCenySpec.Location = new System.Drawing.Point(13, 453);
            this.btPrzerwijCenySpec.Name = "btPrzerwijCenySpec";
            this.btPrzerwijCenySpec.Size = new System.Drawing.Size(75, 23);
            this.btPrzerwijCenySpec.TabIndex = 13;
            this.btPrzerwijCenySpec.Text = "Przerwij";
            this.btPrzerwijCenySpec.UseVisualStyleBackColor = true;
            this.btPrzerwijCenySpec.Click += new System.EventHandler(this.btPrzerwijCenySpec_Click);
            // panel18
            this.panel18.Controls.Add(this.btImportPA);
            this.panel18.Controls.Add(this.tbSciezkaImportCenySpec);
            this.panel18.Controls.Add(this.llWzorCenySpec);
            this.panel18.Controls.Add(this.btImportCenySpec);
            this.panel18.Controls.Add(this.btSciezkaImportCenySpec);
            this.panel18.Controls.Add(this.label14);
            this.panel18.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel18.Location = new System.Drawing.Point(3, 3);
            this.panel18.Name = "panel18";
            this.panel18.Size = new System.Drawing.Size(934, 59);
            this.panel18.TabIndex = 16;
            // btImportPA
            this.btImportPA.Location = new System.Drawing.Point(584, 20);
            this.btImportPA.Name = "btImportPA";
            this.btImportPA.Size = new System.Drawing.Size(88, 23);
            this.btImportPA.TabIndex = 11;
            this.btImportPA.Text = "Importuj PA";
            this.btImportPA.UseVisualStyleBackColor = true;
            this.btImportPA.Click += new System.EventHandler(this.btImportPA_Click);
            // tbSciezkaImportCenySpec
            this.tbSciezkaImportCenySpec.AcceptsReturn = true;
            this.tbSciezkaImportCenySpec.Location = new System.Drawing.Point(18, 22);
            this.tbSciezkaImportCenySpec.Name = "tbSciezkaImportCenySpec";
            this.tbSciezkaImportCenySpec.Size = new System.Drawing.Size(440, 20);
            this.tbSciezkaImportCenySpec.TabIndex = 10;
            // llWzorCenySpec
            this.llWzorCenySpec.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.llWzorCenySpec.AutoSize = true;
            this.llWzorCenySpec.Location = new System.Drawing.Point(857, 25);
            this.llWzorCenySpec.Name = "llWzorCenySpec";
            this.llWzorCenySpec.Size = new System.Drawing.Size(74, 13);
            this.llWzorCenySpec.TabIndex = 7;
            this.llWzorCenySpec.TabStop = true;
            this.llWzorCenySpec.Text = "Plik wzorcowy";
            this.llWzorCenySpec.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llWzorCenySpec_LinkClicked);
            // btImportCenySpec
            this.btImportCenySpec.Location = new System.Drawing.Point(503, 20);
            this.btImportCenySpec.Name = "btImportCenySpec";
            this.btImportCenySpec.Size = new System.Drawing.Size(75, 23);
            this.btImportCenySpec.TabIndex = 3;
            this.btImportCenySpec.Text = "Importuj";
            this.btImportCenySpec.UseVisualStyleBackColor = true;
            this.btImportCenySpec.Click += new System.EventHandler(this.btImportCenySpec_Click);
            // btSciezkaImportCenySpec
            this.btSciezkaImportCenySpec.Location = new System.Drawing.Point(465, 20);
            this.btSciezkaImportCenySpec.Name = "btSciezkaImportCenySpec";
            this.btSciezkaImportCenySpec.Size = new System.Drawing.Size(34, 23);
            this.btSciezkaImportCenySpec.TabIndex = 2;
            this.btSciezkaImportCenySpec.Text = "...";
            this.btSciezkaImportCenySpec.UseVisualStyleBackColor = true;
            this.btSciezkaImportCenySpec.Click += new System.EventHandler(this.btSciezkaImportCenySpec_Click);
            // label14
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(15, 9);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(163, 13);
            this.label14.TabIndex = 1;
            this.label14.Text = "Ścieżka do importowanego pliku:";
            // pageZamienniki
            this.pageZamienniki.Controls.Add(this.panel14);
            this.pageZamienniki.Controls.Add(this.panel15);
            this.pageZamienniki.Controls.Add(this.panel13);
            this.pageZamienniki.Location = new System.Drawing.Point(4, 22);
            this.pageZamienniki.Name = "pageZamienniki";
            this.pageZamienniki.Padding = new System.Windows.Forms.Padding(3);
            this.pageZamienniki.Size = new System.Drawing.Size(940, 555);
            this.pageZamienniki.TabIndex = 7;
            this.pageZamienniki.Text = "Zamienniki - Import/Eksport";
            this.pageZamienniki.UseVisualStyleBackColor = true;
            // panel14
            this.panel14.Controls.Add(this.groupBox2);
            this.panel14.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel14.Location = new System.Drawing.Point(3, 62);
            this.panel14.Name = "panel14";
            this.panel14.Size = new System.Drawing.Size(584, 490);
            this.panel14.TabIndex = 15;
            // groupBox2
            this.groupBox2.Controls.Add(this.lbZamienniki);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox2.Location = new System.Drawing.Point(0, 0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(584, 490);
            this.groupBox2.TabIndex = 12;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Raport migracji zamienników";
            // lbZamienniki
            this.lbZamienniki.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbZamienniki.FormattingEnabled = true;
            this.lbZamienniki.Location = new System.Drawing.Point(3, 16);
            this.lbZamienniki.Name = "lbZamienniki";
            this.lbZamienniki.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.lbZamienniki.Size = new System.Drawing.Size(578, 471);
            this.lbZamienniki.TabIndex = 0;
            this.lbZamienniki.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listBox_KeyDown);
            // panel15
            this.panel15.Controls.Add(this.btEksportZamienniki);
            this.panel15.Controls.Add(this.groupBox14);
            this.panel15.Controls.Add(this.btPrzerwijZamienniki);
            this.panel15.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel15.Location = new System.Drawing.Point(587, 62);
            this.panel15.Name = "panel15";
            this.panel15.Size = new System.Drawing.Size(350, 490);
            this.panel15.TabIndex = 14;
            // btEksportZamienniki
            this.btEksportZamienniki.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)|System.Windows.Forms.AnchorStyles.None)));
            this.btEksportZamienniki.Location = new System.Drawing.Point(94, 453);
            this.btEksportZamienniki.Name = "btEksportZamienniki";
            this.btEksportZamienniki.Size = new System.Drawing.Size(75, 23);
            this.btEksportZamienniki.TabIndex = 15;
            this.btEksportZamienniki.Text = "Eksportuj";
            this.btEksportZamienniki.UseVisualStyleBackColor = true;
            this.btEksportZamienniki.Click += new System.EventHandler(this.btEksportZamienniki_Click);
            // groupBox14
            this.groupBox14.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox14.Controls.Add(this.rbImportZamiennikiOE);
            this.groupBox14.Controls.Add(this.rbImportZamiennikiPrefiksIndeks);
            this.groupBox14.Location = new System.Drawing.Point(0, 0);
            this.groupBox14.Name = "groupBox14";
            this.groupBox14.Padding = new System.Windows.Forms.Padding(5);
            this.groupBox14.Size = new System.Drawing.Size(350, 447);
            this.groupBox14.TabIndex = 14;
            this.groupBox14.TabStop = false;
            this.groupBox14.Text = "Opcje";
            // rbImportZamiennikiOE
            this.rbImportZamiennikiOE.AutoSize = true;
            this.rbImportZamiennikiOE.Location = new System.Drawing.Point(13, 44);
            this.rbImportZamiennikiOE.Name = "rbImportZamiennikiOE";
            this.rbImportZamiennikiOE.Size = new System.Drawing.Size(179, 17);
            this.rbImportZamiennikiOE.TabIndex = 7;
            this.rbImportZamiennikiOE.Text = "Import zamienników (numery OE)";
            this.rbImportZamiennikiOE.UseVisualStyleBackColor = true;
            // rbImportZamiennikiPrefiksIndeks
            this.rbImportZamiennikiPrefiksIndeks.AutoSize = true;
            this.rbImportZamiennikiPrefiksIndeks.Checked = true;
            this.rbImportZamiennikiPrefiksIndeks.Location = new System.Drawing.Point(13, 21);
            this.rbImportZamiennikiPrefiksIndeks.Name = "rbImportZamiennikiPrefiksIndeks";
            this.rbImportZamiennikiPrefiksIndeks.Size = new System.Drawing.Size(198, 17);
            this.rbImportZamiennikiPrefiksIndeks.TabIndex = 6;
            this.rbImportZamiennikiPrefiksIndeks.TabStop = true;
            this.rbImportZamiennikiPrefiksIndeks.Text = "Import zamienników (prefiks - indeks)";
            this.rbImportZamiennikiPrefiksIndeks.UseVisualStyleBackColor = true;
            // btPrzerwijZamienniki
            this.btPrzerwijZamienniki.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)|System.Windows.Forms.AnchorStyles.None)));
            this.btPrzerwijZamienniki.Enabled = false;
            this.btPrzerwijZamienniki.Location = new System.Drawing.Point(13, 453);
            this.btPrzerwijZamienniki.Name = "btPrzerwijZamienniki";
            this.btPrzerwijZamienniki.Size = new System.Drawing.Size(75, 23);
            this.btPrzerwijZamienniki.TabIndex = 13;
            this.btPrzerwijZamienniki.Text = "Przerwij";
            this.btPrzerwijZamienniki.UseVisualStyleBackColor = true;
            this.btPrzerwijZamienniki.Click += new System.EventHandler(this.btPrzerwijZamienniki_Click);
            // panel13
            this.panel13.Controls.Add(this.tbSciezkaImportZamienniki);
            this.panel13.Controls.Add(this.llWzorZamienniki);
            this.panel13.Controls.Add(this.btImportZamienniki);
            this.panel13.Controls.Add(this.btSciezkaImportZamienniki);
            this.panel13.Controls.Add(this.label13);
            this.panel13.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel13.Location = new System.Drawing.Point(3, 3);
            this.panel13.Name = "panel13";
            this.panel13.Size = new System.Drawing.Size(934, 59);
            this.panel13.TabIndex = 12;
            // tbSciezkaImportZamienniki
            this.tbSciezkaImportZamienniki.AcceptsReturn = true;
            this.tbSciezkaImportZamienniki.Location = new System.Drawing.Point(18, 22);
            this.tbSciezkaImportZamienniki.Name = "tbSciezkaImportZamienniki";
            this.tbSciezkaImportZamienniki.Size = new System.Drawing.Size(440, 20);
            this.tbSciezkaImportZamienniki.TabIndex = 10;
            // llWzorZamienniki
            this.llWzorZamienniki.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.llWzorZamienniki.AutoSize = true;
            this.llWzorZamienniki.Location = new System.Drawing.Point(857, 25);
            this.llWzorZamienniki.Name = "llWzorZamienniki";
            this.llWzorZamienniki.Size = new System.Drawing.Size(74, 13);
            this.llWzorZamienniki.TabIndex = 7;
            this.llWzorZamienniki.TabStop = true;
            this.llWzorZamienniki.Text = "Plik wzorcowy";
            this.llWzorZamienniki.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llWzorZamienniki_LinkClicked);
            // btImportZamienniki
            this.btImportZamienniki.Location = new System.Drawing.Point(503, 20);
            this.btImportZamienniki.Name = "btImportZamienniki";
            this.btImportZamienniki.Size = new System.Drawing.Size(75, 23);
            this.btImportZamienniki.TabIndex = 3;
            this.btImportZamienniki.Text = "Importuj";
            this.btImportZamienniki.UseVisualStyleBackColor = true;
            this.btImportZamienniki.Click += new System.EventHandler(this.btImportZamienniki_Click);
            // btSciezkaImportZamienniki
            this.btSciezkaImportZamienniki.Location = new System.Drawing.Point(465, 20);
            this.btSciezkaImportZamienniki.Name = "btSciezkaImportZamienniki";
            this.btSciezkaImportZamienniki.Size = new System.Drawing.Size(34, 23);
            this.btSciezkaImportZamienniki.TabIndex = 2;
            this.btSciezkaImportZamienniki.Text = "...";
            this.btSciezkaImportZamienniki.UseVisualStyleBackColor = true;
            this.btSciezkaImportZamienniki.Click += new System.EventHandler(this.btSciezkaImportZamienniki_Click);
            // label13
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(15, 9);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(163, 13);
            this.label13.TabIndex = 1;
            this.label13.Text = "Ścieżka do importowanego pliku:";
            // pageMagazynImport
            this.pageMagazynImport.Controls.Add(this.panel12);
            this.pageMagazynImport.Controls.Add(this.panel11);
            this.pageMagazynImport.Controls.Add(this.panel8);
            this.pageMagazynImport.Location = new System.Drawing.Point(4, 22);
            this.pageMagazynImport.Name = "pageMagazynImport";
            this.pageMagazynImport.Padding = new System.Windows.Forms.Padding(3);
            this.pageMagazynImport.Size = new System.Drawing.Size(940, 555);
            this.pageMagazynImport.TabIndex = 6;
            this.pageMagazynImport.Text = "Magazyny - Import";
            this.pageMagazynImport.UseVisualStyleBackColor = true;
            // panel12
            this.panel12.Controls.Add(this.groupBox13);
            this.panel12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel12.Location = new System.Drawing.Point(3, 62);
            this.panel12.Name = "panel12";
            this.panel12.Size = new System.Drawing.Size(584, 490);
            this.panel12.TabIndex = 13;
            // groupBox13
            this.groupBox13.Controls.Add(this.lbMagazyn);
            this.groupBox13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox13.Location = new System.Drawing.Point(0, 0);
            this.groupBox13.Name = "groupBox13";
            this.groupBox13.Size = new System.Drawing.Size(584, 490);
            this.groupBox13.TabIndex = 12;
            this.groupBox13.TabStop = false;
            this.groupBox13.Text = "Raport migracji magazynów";
            // lbMagazyn
            this.lbMagazyn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbMagazyn.FormattingEnabled = true;
            this.lbMagazyn.Location = new System.Drawing.Point(3, 16);
            this.lbMagazyn.Name = "lbMagazyn";
            this.lbMagazyn.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.lbMagazyn.Size = new System.Drawing.Size(578, 471);
            this.lbMagazyn.TabIndex = 0;
            this.lbMagazyn.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listBox_KeyDown);
            // panel11
            this.panel11.Controls.Add(this.btPrzerwijMagazyn);
            this.panel11.Controls.Add(this.groupBox12);
            this.panel11.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel11.Location = new System.Drawing.Point(587, 62);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(350, 490);
            this.panel11.TabIndex = 12;
            // btPrzerwijMagazyn
            this.btPrzerwijMagazyn.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)|System.Windows.Forms.AnchorStyles.None)));
            this.btPrzerwijMagazyn.Enabled = false;
            this.btPrzerwijMagazyn.Location = new System.Drawing.Point(13, 453);
            this.btPrzerwijMagazyn.Name = "btPrzerwijMagazyn";
            this.btPrzerwijMagazyn.Size = new System.Drawing.Size(75, 23);
            this.btPrzerwijMagazyn.TabIndex = 13;
            this.btPrzerwijMagazyn.Text = "Przerwij";
            this.btPrzerwijMagazyn.UseVisualStyleBackColor = true;
            this.btPrzerwijMagazyn.Click += new System.EventHandler(this.btPrzerwijMagazyn_Click);
            // groupBox12
            this.groupBox12.Controls.Add(this.label12);
            this.groupBox12.Controls.Add(this.cbMagazyn);
            this.groupBox12.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox12.Location = new System.Drawing.Point(0, 0);
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.Padding = new System.Windows.Forms.Padding(5);
            this.groupBox12.Size = new System.Drawing.Size(350, 78);
            this.groupBox12.TabIndex = 12;
            this.groupBox12.TabStop = false;
            this.groupBox12.Text = "Opcje";
            // label12
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(18, 37);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(101, 13);
            this.label12.TabIndex = 5;
            this.label12.Text = "Magazyn docelowy:";
            // cbMagazyn
            this.cbMagazyn.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cbMagazyn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMagazyn.FormattingEnabled = true;
            this.cbMagazyn.Location = new System.Drawing.Point(125, 34);
            this.cbMagazyn.Name = "cbMagazyn";
            this.cbMagazyn.Size = new System.Drawing.Size(202, 21);
            this.cbMagazyn.TabIndex = 4;
            // panel8
            this.panel8.Controls.Add(this.tbSciezkaImportMagazyn);
            this.panel8.Controls.Add(this.llWzorMagazyn);
            this.panel8.Controls.Add(this.btImportMagazyn);
            this.panel8.Controls.Add(this.btSciezkaImportMagazyn);
            this.panel8.Controls.Add(this.label11);
            this.panel8.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel8.Location = new System.Drawing.Point(3, 3);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(934, 59);
            this.panel8.TabIndex = 11;
            // tbSciezkaImportMagazyn
            this.tbSciezkaImportMagazyn.Location = new System.Drawing.Point(18, 22);
            this.tbSciezkaImportMagazyn.Name = "tbSciezkaImportMagazyn";
            this.tbSciezkaImportMagazyn.Size = new System.Drawing.Size(440, 20);
            this.tbSciezkaImportMagazyn.TabIndex = 10;
            // llWzorMagazyn
            this.llWzorMagazyn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.llWzorMagazyn.AutoSize = true;
            this.llWzorMagazyn.Location = new System.Drawing.Point(857, 25);
            this.llWzorMagazyn.Name = "llWzorMagazyn";
            this.llWzorMagazyn.Size = new System.Drawing.Size(74, 13);
            this.llWzorMagazyn.TabIndex = 7;
            this.llWzorMagazyn.TabStop = true;
            this.llWzorMagazyn.Text = "Plik wzorcowy";
            this.llWzorMagazyn.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llWzorMagazyn_LinkClicked);
            // btImportMagazyn
            this.btImportMagazyn.Location = new System.Drawing.Point(503, 20);
            this.btImportMagazyn.Name = "btImportMagazyn";
            this.btImportMagazyn.Size = new System.Drawing.Size(75, 23);
            this.btImportMagazyn.TabIndex = 3;
            this.btImportMagazyn.Text = "Importuj";
            this.btImportMagazyn.UseVisualStyleBackColor = true;
            this.btImportMagazyn.Click += new System.EventHandler(this.btImportMagazyn_Click);
            // btSciezkaImportMagazyn
            this.btSciezkaImportMagazyn.Location = new System.Drawing.Point(465, 20);
            this.btSciezkaImportMagazyn.Name = "btSciezkaImportMagazyn";
            this.btSciezkaImportMagazyn.Size = new System.Drawing.Size(34, 23);
            this.btSciezkaImportMagazyn.TabIndex = 2;
            this.btSciezkaImportMagazyn.Text = "...";
            this.btSciezkaImportMagazyn.UseVisualStyleBackColor = true;
            this.btSciezkaImportMagazyn.Click += new System.EventHandler(this.btSciezkaImportMagazyn_Click);
            // label11
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(15, 9);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(163, 13);
            this.label11.TabIndex = 1;
            this.label11.Text = "Ścieżka do importowanego pliku:";
            // pageGrRabImportEksport
            this.pageGrRabImportEksport.Controls.Add(this.panel7);
            this.pageGrRabImportEksport.Controls.Add(this.panel5);
            this.pageGrRabImportEksport.Controls.Add(this.tbSciezkaImportGrupyRabatowe);
            this.pageGrRabImportEksport.Controls.Add(this.panel9);
            this.pageGrRabImportEksport.Location = new System.Drawing.Point(4, 22);
            this.pageGrRabImportEksport.Name = "pageGrRabImportEksport";
            this.pageGrRabImportEksport.Padding = new System.Windows.Forms.Padding(3);
            this.pageGrRabImportEksport.Size = new System.Drawing.Size(940, 555);
            this.pageGrRabImportEksport.TabIndex = 5;
            this.pageGrRabImportEksport.Text = "Grupy rabatowe - Import/Eksport";
            this.pageGrRabImportEksport.UseVisualStyleBackColor = true;
            // panel7
            this.panel7.Controls.Add(this.groupBox5);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel7.Location = new System.Drawing.Point(3, 62);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(584, 490);
            this.panel7.TabIndex = 11;
            // groupBox5
            this.groupBox5.Controls.Add(this.lbGrupyRabatowe);
            this.groupBox5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox5.Location = new System.Drawing.Point(0, 0);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(584, 490);
            this.groupBox5.TabIndex = 12;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Raport migracji grup rabatowych";
            // lbGrupyRabatowe
            this.lbGrupyRabatowe.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbGrupyRabatowe.FormattingEnabled = true;
            this.lbGrupyRabatowe.Location = new System.Drawing.Point(3, 16);
            this.lbGrupyRabatowe.Name = "lbGrupyRabatowe";
            this.lbGrupyRabatowe.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.lbGrupyRabatowe.Size = new System.Drawing.Size(578, 471);
            this.lbGrupyRabatowe.TabIndex = 0;
            this.lbGrupyRabatowe.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listBox_KeyDown);
            // panel5
            this.panel5.Controls.Add(this.btGrRabEksport);
            this.panel5.Controls.Add(this.groupBox6);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel5.Location = new System.Drawing.Point(587, 62);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(350, 490);
            this.panel5.TabIndex = 0;
            // btGrRabEksport
            this.btGrRabEksport.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)|System.Windows.Forms.AnchorStyles.None)));
            this.btGrRabEksport.Location = new System.Drawing.Point(6, 452);
            this.btGrRabEksport.Name = "btGrRabEksport";
            this.btGrRabEksport.Size = new System.Drawing.Size(75, 23);
            this.btGrRabEksport.TabIndex = 16;
            this.btGrRabEksport.Text = "Eksportuj";
            this.btGrRabEksport.UseVisualStyleBackColor = true;
            this.btGrRabEksport.Click += new System.EventHandler(this.btGrRabEksport_Click);
            // groupBox6
            this.groupBox6.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox6.Location = new System.Drawing.Point(0, 0);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Padding = new System.Windows.Forms.Padding(5);
            this.groupBox6.Size = new System.Drawing.Size(350, 446);
            this.groupBox6.TabIndex = 12;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Opcje";
            // tbSciezkaImportGrupyRabatowe
            this.tbSciezkaImportGrupyRabatowe.Location = new System.Drawing.Point(21, 25);
            this.tbSciezkaImportGrupyRabatowe.Name = "tbSciezkaImportGrupyRabatowe";
            this.tbSciezkaImportGrupyRabatowe.Size = new System.Drawing.Size(440, 20);
            this.tbSciezkaImportGrupyRabatowe.TabIndex = 9;
            // panel9
            this.panel9.Controls.Add(this.llWzorGrupaRabat);
            this.panel9.Controls.Add(this.btImportGrupyRabatowe);
            this.panel9.Controls.Add(this.btSciezkaImportGrupyRabatowe);
            this.panel9.Controls.Add(this.label10);
            this.panel9.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel9.Location = new System.Drawing.Point(3, 3);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(934, 59);
            this.panel9.TabIndex = 10;
            // llWzorGrupaRabat
            this.llWzorGrupaRabat.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.llWzorGrupaRabat.AutoSize = true;
            this.llWzorGrupaRabat.Location = new System.Drawing.Point(857, 25);
            this.llWzorGrupaRabat.Name = "llWzorGrupaRabat";
            this.llWzorGrupaRabat.Size = new System.Drawing.Size(74, 13);
            this.llWzorGrupaRabat.TabIndex = 7;
            this.llWzorGrupaRabat.TabStop = true;
            this.llWzorGrupaRabat.Text = "Plik wzorcowy";
            this.llWzorGrupaRabat.Click += new System.EventHandler(this.btWzorGrupyRabatowe_Click);
            // btImportGrupyRabatowe
            this.btImportGrupyRabatowe.Location = new System.Drawing.Point(503, 20);
            this.btImportGrupyRabatowe.Name = "btImportGrupyRabatowe";
            this.btImportGrupyRabatowe.Size = new System.Drawing.Size(75, 23);
            this.btImportGrupyRabatowe.TabIndex = 3;
            this.btImportGrupyRabatowe.Text = "Importuj";
            this.btImportGrupyRabatowe.UseVisualStyleBackColor = true;
            this.btImportGrupyRabatowe.Click += new System.EventHandler(this.btImportGrupyRabatowe_Click);
            // btSciezkaImportGrupyRabatowe
            this.btSciezkaImportGrupyRabatowe.Location = new System.Drawing.Point(465, 20);
            this.btSciezkaImportGrupyRabatowe.Name = "btSciezkaImportGrupyRabatowe";
            this.btSciezkaImportGrupyRabatowe.Size = new System.Drawing.Size(34, 23);
            this.btSciezkaImportGrupyRabatowe.TabIndex = 2;
            this.btSciezkaImportGrupyRabatowe.Text = "...";
            this.btSciezkaImportGrupyRabatowe.UseVisualStyleBackColor = true;
            this.btSciezkaImportGrupyRabatowe.Click += new System.EventHandler(this.btSciezkaImportGrupyRabatowe_Click);
            // label10
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(15, 9);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(163, 13);
            this.label10.TabIndex = 1;
            this.label10.Text = "Ścieżka do importowanego pliku:";
            // pageKontrahenciImport
            this.pageKontrahenciImport.Controls.Add(this.panel4);
            this.pageKontrahenciImport.Controls.Add(this.panel10);
            this.pageKontrahenciImport.Controls.Add(this.panel6);
            this.pageKontrahenciImport.Location = new System.Drawing.Point(4, 22);
            this.pageKontrahenciImport.Name = "pageKontrahenciImport";
            this.pageKontrahenciImport.Padding = new System.Windows.Forms.Padding(3);
            this.pageKontrahenciImport.Size = new System.Drawing.Size(940, 555);
            this.pageKontrahenciImport.TabIndex = 4;
            this.pageKontrahenciImport.Text = "Kontrahenci - Import";
            this.pageKontrahenciImport.UseVisualStyleBackColor = true;
            // panel4
            this.panel4.Controls.Add(this.groupBox4);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(3, 62);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(584, 490);
            this.panel4.TabIndex = 11;
            // groupBox4
            this.groupBox4.Controls.Add(this.lbKontrahenci);
            this.groupBox4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox4.Location = new System.Drawing.Point(0, 0);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(584, 490);
            this.groupBox4.TabIndex = 12;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Raport migracji kontrahentów";
            // lbKontrahenci
            this.lbKontrahenci.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbKontrahenci.FormattingEnabled = true;
            this.lbKontrahenci.Location = new System.Drawing.Point(3, 16);
            this.lbKontrahenci.Name = "lbKontrahenci";
            this.lbKontrahenci.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.lbKontrahenci.Size = new System.Drawing.Size(578, 471);
            this.lbKontrahenci.TabIndex = 0;
            this.lbKontrahenci.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listBox_KeyDown);
            // panel10
            this.panel10.Controls.Add(this.groupBox10);
            this.panel10.Controls.Add(this.btPrzerwijKontrahenci);
            this.panel10.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel10.Location = new System.Drawing.Point(587, 62);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(350, 490);
            this.panel10.TabIndex = 9;
            // groupBox10
            this.groupBox10.Controls.Add(this.rbKontrAktFiks);
            this.groupBox10.Controls.Add(this.rbKontrAkt);
            this.groupBox10.Controls.Add(this.kLinia4);
            this.groupBox10.Controls.Add(this.rbKontrPelny);
            this.groupBox10.Controls.Add(this.cbNadpisacIstniejacychKontrahentow);
            this.groupBox10.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox10.Location = new System.Drawing.Point(0, 0);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Padding = new System.Windows.Forms.Padding(5);
            this.groupBox10.Size = new System.Drawing.Size(350, 182);
            this.groupBox10.TabIndex = 13;
            this.groupBox10.TabStop = false;
            this.groupBox10.Text = "Opcje";
            // rbKontrAktFiks
            this.rbKontrAktFiks.AutoSize = true;
            this.rbKontrAktFiks.Location = new System.Drawing.Point(25, 137);
            this.rbKontrAktFiks.Name = "rbKontrAktFiks";
            this.rbKontrAktFiks.Size = new System.Drawing.Size(259, 17);
            this.rbKontrAktFiks.TabIndex = 12;
            this.rbKontrAktFiks.Text = "Aktualizacja wybranych danych (wymagany FIKS)";
            this.rbKontrAktFiks.UseVisualStyleBackColor = true;
            // rbKontrAkt
            this.rbKontrAkt.AutoSize = true;
            this.rbKontrAkt.Location = new System.Drawing.Point(25, 114);
            this.rbKontrAkt.Name = "rbKontrAkt";
            this.rbKontrAkt.Size = new System.Drawing.Size(273, 17);
            this.rbKontrAkt.TabIndex = 11;
            this.rbKontrAkt.Text = "Aktualizacja wybranych danych (wymagany SKRÓT)";
            this.rbKontrAkt.UseVisualStyleBackColor = true;
            // kLinia4
            this.kLinia4.BackColor = System.Drawing.SystemColors.ControlDark;
            this.kLinia4.Location = new System.Drawing.Point(35, 89);
            this.kLinia4.Name = "kLinia4";
            this.kLinia4.Size = new System.Drawing.Size(269, 1);
            this.kLinia4.TabIndex = 10;
            this.kLinia4.TabStop = false;
            this.kLinia4.Text = "kLinia4";
            // rbKontrPelny
            this.rbKontrPelny.AutoSize = true;
            this.rbKontrPelny.Checked = true;
            this.rbKontrPelny.Location = new System.Drawing.Point(25, 30);
            this.rbKontrPelny.Name = "rbKontrPelny";
            this.rbKontrPelny.Size = new System.Drawing.Size(152, 17);
            this.rbKontrPelny.TabIndex = 9;
            this.rbKontrPelny.TabStop = true;
            this.rbKontrPelny.Text = "Pełny import kontrahentów";
            this.rbKontrPelny.UseVisualStyleBackColor = true;
            // cbNadpisacIstniejacychKontrahentow
            this.cbNadpisacIstniejacychKontrahentow.AutoSize = true;
            this.cbNadpisacIstniejacychKontrahentow.Location = new System.Drawing.Point(44, 53);
            this.cbNadpisacIstniejacychKontrahentow.Name = "cbNadpisacIstniejacychKontrahentow";
            this.cbNadpisacIstniejacychKontrahentow.Size = new System.Drawing.Size(235, 17);
            this.cbNadpisacIstniejacychKontrahentow.TabIndex = 8;
            this.cbNadpisacIstniejacychKontrahentow.Text = "Czy nadpisać istniejące (wymagany SKRÓT)";
            this.cbNadpisacIstniejacychKontrahentow.UseVisualStyleBackColor = true;
            // btPrzerwijKontrahenci
            this.btPrzerwijKontrahenci.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)|System.Windows.Forms.AnchorStyles.None)));
            this.btPrzerwijKontrahenci.Enabled = false;
            this.btPrzerwijKontrahenci.Location = new System.Drawing.Point(13, 453);
            this.btPrzerwijKontrahenci.Name = "btPrzerwijKontrahenci";
            this.btPrzerwijKontrahenci.Size = new System.Drawing.Size(75, 23);
            this.btPrzerwijKontrahenci.TabIndex = 6;
            this.btPrzerwijKontrahenci.Text = "Przerwij";
            this.btPrzerwijKontrahenci.UseVisualStyleBackColor = true;
            this.btPrzerwijKontrahenci.Click += new System.EventHandler(this.btPrzerwijKontrahenci_Click);
            // panel6
            this.panel6.Controls.Add(this.llWzorKontrahent);
            this.panel6.Controls.Add(this.btImportKontrahenci);
            this.panel6.Controls.Add(this.btSciezkaImportKontrahenci);
            this.panel6.Controls.Add(this.tbSciezkaImportKontrahenci);
            this.panel6.Controls.Add(this.label9);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel6.Location = new System.Drawing.Point(3, 3);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(934, 59);
            this.panel6.TabIndex = 10;
            // llWzorKontrahent
            this.llWzorKontrahent.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.llWzorKontrahent.AutoSize = true;
            this.llWzorKontrahent.Location = new System.Drawing.Point(857, 25);
            this.llWzorKontrahent.Name = "llWzorKontrahent";
            this.llWzorKontrahent.Size = new System.Drawing.Size(74, 13);
            this.llWzorKontrahent.TabIndex = 10;
            this.llWzorKontrahent.TabStop = true;
            this.llWzorKontrahent.Text = "Plik wzorcowy";
            this.llWzorKontrahent.Click += new System.EventHandler(this.btWzorKontrahenci_Click);
            // btImportKontrahenci
            this.btImportKontrahenci.Location = new System.Drawing.Point(503, 20);
            this.btImportKontrahenci.Name = "btImportKontrahenci";
            this.btImportKontrahenci.Size = new System.Drawing.Size(75, 23);
            this.btImportKontrahenci.TabIndex = 3;
            this.btImportKontrahenci.Text = "Importuj";
            this.btImportKontrahenci.UseVisualStyleBackColor = true;
            this.btImportKontrahenci.Click += new System.EventHandler(this.btImportKontrahenci_Click);
            // btSciezkaImportKontrahenci
            this.btSciezkaImportKontrahenci.Location = new System.Drawing.Point(465, 20);
            this.btSciezkaImportKontrahenci.Name = "btSciezkaImportKontrahenci";
            this.btSciezkaImportKontrahenci.Size = new System.Drawing.Size(34, 23);
            this.btSciezkaImportKontrahenci.TabIndex = 2;
            this.btSciezkaImportKontrahenci.Text = "...";
            this.btSciezkaImportKontrahenci.UseVisualStyleBackColor = true;
            this.btSciezkaImportKontrahenci.Click += new System.EventHandler(this.btSciezkaImportKontrahenci_Click);
            // tbSciezkaImportKontrahenci
            this.tbSciezkaImportKontrahenci.Location = new System.Drawing.Point(18, 22);
            this.tbSciezkaImportKontrahenci.Name = "tbSciezkaImportKontrahenci";
            this.tbSciezkaImportKontrahenci.Size = new System.Drawing.Size(440, 20);
            this.tbSciezkaImportKontrahenci.TabIndex = 9;
            // label9
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(15, 9);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(163, 13);
            this.label9.TabIndex = 1;
            this.label9.Text = "Ścieżka do importowanego pliku:";
            // pageArtykulyImport
            this.pageArtykulyImport.Controls.Add(this.panel2);
            this.pageArtykulyImport.Controls.Add(this.panel3);
            this.pageArtykulyImport.Controls.Add(this.tbSciezkaImportArtykuly);
            this.pageArtykulyImport.Controls.Add(this.panel1);
            this.pageArtykulyImport.Location = new System.Drawing.Point(4, 22);
            this.pageArtykulyImport.Name = "pageArtykulyImport";
            this.pageArtykulyImport.Padding = new System.Windows.Forms.Padding(3);
            this.pageArtykulyImport.Size = new System.Drawing.Size(940, 555);
            this.pageArtykulyImport.TabIndex = 3;
            this.pageArtykulyImport.Text = "Artykuły - Import";
            this.pageArtykulyImport.UseVisualStyleBackColor = true;
            // panel2
            this.panel2.Controls.Add(this.groupBox9);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(3, 62);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(584, 490);
            this.panel2.TabIndex = 7;
            // groupBox9
            this.groupBox9.Controls.Add(this.lbArtykuly);
            this.groupBox9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox9.Location = new System.Drawing.Point(0, 0);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(584, 490);
            this.groupBox9.TabIndex = 12;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "Raport migracji artykulów";
            // lbArtykuly
            this.lbArtykuly.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbArtykuly.FormattingEnabled = true;
            this.lbArtykuly.Location = new System.Drawing.Point(3, 16);
            this.lbArtykuly.Name = "lbArtykuly";
            this.lbArtykuly.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.lbArtykuly.Size = new System.Drawing.Size(578, 471);
            this.lbArtykuly.TabIndex = 0;
            this.lbArtykuly.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listBox_KeyDown);
            // panel3
            this.panel3.Controls.Add(this.groupBox11);
            this.panel3.Controls.Add(this.btPrzerwijArtykuly);
            this.panel3.Controls.Add(this.btnZapiszArtykuly);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel3.Location = new System.Drawing.Point(587, 62);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(350, 490);
            this.panel3.TabIndex = 8;
            // groupBox11
            this.groupBox11.Controls.Add(this.cbPowielaj);
            this.groupBox11.Controls.Add(this.rbArtAkt);
            this.groupBox11.Controls.Add(this.kLinia3);
            this.groupBox11.Controls.Add(this.rbArtPelny);
            this.groupBox11.Controls.Add(this.cbNadpisacIstniejaceArtykuly);
            this.groupBox11.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox11.Location = new System.Drawing.Point(0, 0);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Padding = new System.Windows.Forms.Padding(5);
            this.groupBox11.Size = new System.Drawing.Size(350, 176);
            this.groupBox11.TabIndex = 14;
            this.groupBox11.TabStop = false;
            this.groupBox11.Text = "Opcje";
            // cbPowielaj
            this.cbPowielaj.AutoSize = true;
            this.cbPowielaj.Location = new System.Drawing.Point(33, 125);
            this.cbPowielaj.Name = "cbPowielaj";
            this.cbPowielaj.Size = new System.Drawing.Size(184, 17);
            this.cbPowielaj.TabIndex = 13;
            this.cbPowielaj.Text = "Nie sprawdzać powielania pozycji";
            this.cbPowielaj.UseVisualStyleBackColor = true;
            // rbArtAkt
            this.rbArtAkt.AutoSize = true;
            this.rbArtAkt.Checked = true;
            this.rbArtAkt.Location = new System.Drawing.Point(13, 102);
            this.rbArtAkt.Name = "rbArtAkt";
            this.rbArtAkt.Size = new System.Drawing.Size(333, 17);
            this.rbArtAkt.TabIndex = 7;
            this.rbArtAkt.TabStop = true;
            this.rbArtAkt.Text = "Aktualizacja wybranych danych (wymagane PREFIKS / INDEKS)";
            this.rbArtAkt.UseVisualStyleBackColor = true;
            // kLinia3
            this.kLinia3.BackColor = System.Drawing.SystemColors.ControlDark;
            this.kLinia3.Location = new System.Drawing.Point(13, 95);
            this.kLinia3.Name = "kLinia3";
            this.kLinia3.Size = new System.Drawing.Size(314, 1);
            this.kLinia3.TabIndex = 6;
            this.kLinia3.TabStop = false;
            this.kLinia3.Text = "kLinia3";
            // rbArtPelny
            this.rbArtPelny.AutoSize = true;
            this.rbArtPelny.Location = new System.Drawing.Point(13, 33);
            this.rbArtPelny.Name = "rbArtPelny";
            this.rbArtPelny.Size = new System.Drawing.Size(137, 17);
            this.rbArtPelny.TabIndex = 5;
            this.rbArtPelny.TabStop = true;
            this.rbArtPelny.Text = "Pełny import artykułów ";
            this.rbArtPelny.UseVisualStyleBackColor = true;
            // cbNadpisacIstniejaceArtykuly
            this.cbNadpisacIstniejaceArtykuly.AutoSize = true;
            this.cbNadpisacIstniejaceArtykuly.Location = new System.Drawing.Point(33, 56);
            this.cbNadpisacIstniejaceArtykuly.Name = "cbNadpisacIstniejaceArtykuly";
            this.cbNadpisacIstniejaceArtykuly.Size = new System.Drawing.Size(295, 17);
            this.cbNadpisacIstniejaceArtykuly.TabIndex = 4;
            this.cbNadpisacIstniejaceArtykuly.Text = "Czy nadpisać istniejące (wymagane PREFIKS / INDEKS)";
            this.cbNadpisacIstniejaceArtykuly.UseVisualStyleBackColor = true;
            // btPrzerwijArtykuly
            this.btPrzerwijArtykuly.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)|System.Windows.Forms.AnchorStyles.None)));
            this.btPrzerwijArtykuly.Enabled = false;
            this.btPrzerwijArtykuly.Location = new System.Drawing.Point(13, 453);
            this.btPrzerwijArtykuly.Name = "btPrzerwijArtykuly";
            this.btPrzerwijArtykuly.Size = new System.Drawing.Size(75, 23);
            this.btPrzerwijArtykuly.TabIndex = 6;
            this.btPrzerwijArtykuly.Text = "Przerwij";
            this.btPrzerwijArtykuly.UseVisualStyleBackColor = true;
            this.btPrzerwijArtykuly.Click += new System.EventHandler(this.btPrzerwij_Click);
            // btnZapiszArtykuly
            this.btnZapiszArtykuly.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)|System.Windows.Forms.AnchorStyles.None)));
            this.btnZapiszArtykuly.Enabled = false;
            this.btnZapiszArtykuly.Location = new System.Drawing.Point(94, 453);
            this.btnZapiszArtykuly.Name = "btnZapiszArtykuly";
            this.btnZapiszArtykuly.Size = new System.Drawing.Size(75, 23);
            this.btnZapiszArtykuly.TabIndex = 7;
            this.btnZapiszArtykuly.Text = "_zapisz";
            this.btnZapiszArtykuly.UseVisualStyleBackColor = true;
            this.btnZapiszArtykuly.Click += new System.EventHandler(this.btnZapiszArtykuly_Click);
            // tbSciezkaImportArtykuly
            this.tbSciezkaImportArtykuly.Location = new System.Drawing.Point(21, 25);
            this.tbSciezkaImportArtykuly.Name = "tbSciezkaImportArtykuly";
            this.tbSciezkaImportArtykuly.Size = new System.Drawing.Size(440, 20);
            this.tbSciezkaImportArtykuly.TabIndex = 0;
            // panel1
            this.panel1.Controls.Add(this.llWzorArtykul);
            this.panel1.Controls.Add(this.btArtykulImport);
            this.panel1.Controls.Add(this.btSciezkaImportArtykuly);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(934, 59);
            this.panel1.TabIndex = 6;
            // llWzorArtykul
            this.llWzorArtykul.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.llWzorArtykul.AutoSize = true;
            this.llWzorArtykul.Location = new System.Drawing.Point(857, 25);
            this.llWzorArtykul.Name = "llWzorArtykul";
            this.llWzorArtykul.Size = new System.Drawing.Size(74, 13);
            this.llWzorArtykul.TabIndex = 6;
            this.llWzorArtykul.TabStop = true;
            this.llWzorArtykul.Text = "Plik wzorcowy";
            this.llWzorArtykul.Click += new System.EventHandler(this.btWzorArtykuly_Click);
            // btArtykulImport
            this.btArtykulImport.Location = new System.Drawing.Point(503, 20);
            this.btArtykulImport.Name = "btArtykulImport";
            this.btArtykulImport.Size = new System.Drawing.Size(75, 23);
            this.btArtykulImport.TabIndex = 3;
            this.btArtykulImport.Text = "Importuj";
            this.btArtykulImport.UseVisualStyleBackColor = true;
            this.btArtykulImport.Click += new System.EventHandler(this.btArtykulImport_Click);
            // btSciezkaImportArtykuly
            this.btSciezkaImportArtykuly.Location = new System.Drawing.Point(465, 20);
            this.btSciezkaImportArtykuly.Name = "btSciezkaImportArtykuly";
            this.btSciezkaImportArtykuly.Size = new System.Drawing.Size(34, 23);
            this.btSciezkaImportArtykuly.TabIndex = 2;
            this.btSciezkaImportArtykuly.Text = "...";
            this.btSciezkaImportArtykuly.UseVisualStyleBackColor = true;
            this.btSciezkaImportArtykuly.Click += new System.EventHandler(this.btSciezkaImport_Click);
            // label7
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(15, 9);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(163, 13);
            this.label7.TabIndex = 1;
            this.label7.Text = "Ścieżka do importowanego pliku:";
            // pageArtykul
            this.pageArtykul.Controls.Add(this.btExportArt);
            this.pageArtykul.Controls.Add(this.btUsunWszystkoMag);
            this.pageArtykul.Controls.Add(this.btUsunMag);
            this.pageArtykul.Controls.Add(this.btDodajWszystkoMag);
            this.pageArtykul.Controls.Add(this.btDodajMag);
            this.pageArtykul.Controls.Add(this.label4);
            this.pageArtykul.Controls.Add(this.btUsunWszystkoArt);
            this.pageArtykul.Controls.Add(this.btUsunArt);
            this.pageArtykul.Controls.Add(this.btDodajWszystkoArt);
            this.pageArtykul.Controls.Add(this.btDodajArt);
            this.pageArtykul.Controls.Add(this.kLinia2);
            this.pageArtykul.Controls.Add(this.kLinia1);
            this.pageArtykul.Controls.Add(this.lvColWybraneMag);
            this.pageArtykul.Controls.Add(this.lvColWybraneArt);
            this.pageArtykul.Controls.Add(this.lvColDostMag);
            this.pageArtykul.Controls.Add(this.lvColDostArt);
            this.pageArtykul.Controls.Add(this.groupBox8);
            this.pageArtykul.Location = new System.Drawing.Point(4, 22);
            this.pageArtykul.Name = "pageArtykul";
            this.pageArtykul.Padding = new System.Windows.Forms.Padding(3);
            this.pageArtykul.Size = new System.Drawing.Size(940, 555);
            this.pageArtykul.TabIndex = 2;
            this.pageArtykul.Text = "Artykuł - Eksport";
            this.pageArtykul.UseVisualStyleBackColor = true;
            // btExportArt
            this.btExportArt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btExportArt.Location = new System.Drawing.Point(846, 526);
            this.btExportArt.Name = "btExportArt";
            this.btExportArt.Size = new System.Drawing.Size(75, 23);
            this.btExportArt.TabIndex = 2;
            this.btExportArt.Text = "Export";
            this.btExportArt.UseVisualStyleBackColor = true;
            this.btExportArt.Click += new System.EventHandler(this.btExportArt_Click);
            // btUsunWszystkoMag
            this.btUsunWszystkoMag.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btUsunWszystkoMag.Location = new System.Drawing.Point(244, 461);
            this.btUsunWszystkoMag.Name = "btUsunWszystkoMag";
            this.btUsunWszystkoMag.Size = new System.Drawing.Size(33, 29);
            this.btUsunWszystkoMag.TabIndex = 21;
            this.btUsunWszystkoMag.Tag = "Magazyn";
            this.btUsunWszystkoMag.Text = "--";
            this.btUsunWszystkoMag.UseVisualStyleBackColor = true;
            this.btUsunWszystkoMag.Click += new System.EventHandler(this.btUsunWszystkie_Click);
            // btUsunMag
            this.btUsunMag.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btUsunMag.Location = new System.Drawing.Point(244, 424);
            this.btUsunMag.Name = "btUsunMag";
            this.btUsunMag.Size = new System.Drawing.Size(33, 29);
            this.btUsunMag.TabIndex = 22;
            this.btUsunMag.Tag = "Magazyn";
            this.btUsunMag.Text = "-";
            this.btUsunMag.UseVisualStyleBackColor = true;
            this.btUsunMag.Click += new System.EventHandler(this.btUsun_Click);
            // btDodajWszystkoMag
            this.btDodajWszystkoMag.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btDodajWszystkoMag.Location = new System.Drawing.Point(244, 387);
            this.btDodajWszystkoMag.Name = "btDodajWszystkoMag";
            this.btDodajWszystkoMag.Size = new System.Drawing.Size(33, 29);
            this.btDodajWszystkoMag.TabIndex = 19;
            this.btDodajWszystkoMag.Tag = "Magazyn";
            this.btDodajWszystkoMag.Text = "++";
            this.btDodajWszystkoMag.UseVisualStyleBackColor = true;
            this.btDodajWszystkoMag.Click += new System.EventHandler(this.btDodajWszystkie_Click);
            // btDodajMag
            this.btDodajMag.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btDodajMag.Location = new System.Drawing.Point(244, 350);
            this.btDodajMag.Name = "btDodajMag";
            this.btDodajMag.Size = new System.Drawing.Size(33, 29);
            this.btDodajMag.TabIndex = 20;
            this.btDodajMag.Tag = "Magazyn";
            this.btDodajMag.Text = "+";
            this.btDodajMag.UseVisualStyleBackColor = true;
            this.btDodajMag.Click += new System.EventHandler(this.btDodaj_Click);
            // label4
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(210, 304);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(98, 13);
            this.label4.TabIndex = 14;
            this.label4.Text = "Dane magazynowe";
            // btUsunWszystkoArt
            this.btUsunWszystkoArt.Location = new System.Drawing.Point(244, 141);
            this.btUsunWszystkoArt.Name = "btUsunWszystkoArt";
            this.btUsunWszystkoArt.Size = new System.Drawing.Size(33, 29);
            this.btUsunWszystkoArt.TabIndex = 8;
            this.btUsunWszystkoArt.Tag = "Artykul";
            this.btUsunWszystkoArt.Text = "--";
            this.btUsunWszystkoArt.UseVisualStyleBackColor = true;
            this.btUsunWszystkoArt.Click += new System.EventHandler(this.btUsunWszystkie_Click);
            // btUsunArt
            this.btUsunArt.Location = new System.Drawing.Point(244, 104);
            this.btUsunArt.Name = "btUsunArt";
            this.btUsunArt.Size = new System.Drawing.Size(33, 29);
            this.btUsunArt.TabIndex = 9;
            this.btUsunArt.Tag = "Artykul";
            this.btUsunArt.Text = "-";
            this.btUsunArt.UseVisualStyleBackColor = true;
            this.btUsunArt.Click += new System.EventHandler(this.btUsun_Click);
            // btDodajWszystkoArt
            this.btDodajWszystkoArt.Location = new System.Drawing.Point(244, 67);
            this.btDodajWszystkoArt.Name = "btDodajWszystkoArt";
            this.btDodajWszystkoArt.Size = new System.Drawing.Size(33, 29);
            this.btDodajWszystkoArt.TabIndex = 6;
            this.btDodajWszystkoArt.Tag = "Artykul";
            this.btDodajWszystkoArt.Text = "++";
            this.btDodajWszystkoArt.UseVisualStyleBackColor = true;
            this.btDodajWszystkoArt.Click += new System.EventHandler(this.btDodajWszystkie_Click);
            // btDodajArt
            this.btDodajArt.Location = new System.Drawing.Point(244, 30);
            this.btDodajArt.Name = "btDodajArt";
            this.btDodajArt.Size = new System.Drawing.Size(33, 29);
            this.btDodajArt.TabIndex = 7;
            this.btDodajArt.Tag = "Artykul";
            this.btDodajArt.Text = "+";
            this.btDodajArt.UseVisualStyleBackColor = true;
            this.btDodajArt.Click += new System.EventHandler(this.btDodaj_Click);
            // kLinia2
            this.kLinia2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.kLinia2.BackColor = System.Drawing.SystemColors.ControlDark;
            this.kLinia2.Location = new System.Drawing.Point(320, 311);
            this.kLinia2.Name = "kLinia2";
            this.kLinia2.Size = new System.Drawing.Size(114, 1);
            this.kLinia2.TabIndex = 13;
            this.kLinia2.TabStop = false;
            this.kLinia2.Text = "kLinia2";
            // kLinia1
            this.kLinia1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.kLinia1.BackColor = System.Drawing.SystemColors.ControlDark;
            this.kLinia1.Location = new System.Drawing.Point(77, 311);
            this.kLinia1.Name = "kLinia1";
            this.kLinia1.Size = new System.Drawing.Size(114, 1);
            this.kLinia1.TabIndex = 12;
            this.kLinia1.TabStop = false;
            this.kLinia1.Text = "kLinia1";
            // lvColWybraneMag
            this.lvColWybraneMag.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lvColWybraneMag.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader12});
            this.lvColWybraneMag.HideSelection = false;
            this.lvColWybraneMag.Location = new System.Drawing.Point(284, 326);
            this.lvColWybraneMag.Name = "lvColWybraneMag";
            this.lvColWybraneMag.Size = new System.Drawing.Size(225, 221);
            this.lvColWybraneMag.TabIndex = 4;
            this.lvColWybraneMag.UseCompatibleStateImageBehavior = false;
            this.lvColWybraneMag.View = System.Windows.Forms.View.Details;
            this.lvColWybraneMag.SelectedIndexChanged += new System.EventHandler(this.lvColWybraneMag_SelectedIndexChanged);
            // columnHeader12
            this.columnHeader12.Text = "Wybrane kolumny";
            this.columnHeader12.Width = 200;
            // lvColWybraneArt
            this.lvColWybraneArt.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.lvColWybraneArt.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader10});
            this.lvColWybraneArt.HideSelection = false;
            this.lvColWybraneArt.Location = new System.Drawing.Point(284, 10);
            this.lvColWybraneArt.Name = "lvColWybraneArt";
            this.lvColWybraneArt.Size = new System.Drawing.Size(225, 287);
            this.lvColWybraneArt.TabIndex = 4;
            this.lvColWybraneArt.UseCompatibleStateImageBehavior = false;
            this.lvColWybraneArt.View = System.Windows.Forms.View.Details;
            this.lvColWybraneArt.SelectedIndexChanged += new System.EventHandler(this.lvColWybraneArt_SelectedIndexChanged);
            // columnHeader10
            this.columnHeader10.Text = "Wybrane kolumny";
            this.columnHeader10.Width = 200;
            // lvColDostMag
            this.lvColDostMag.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lvColDostMag.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader11});
            this.lvColDostMag.HideSelection = false;
            this.lvColDostMag.Location = new System.Drawing.Point(12, 326);
            this.lvColDostMag.Name = "lvColDostMag";
            this.lvColDostMag.Size = new System.Drawing.Size(226, 221);
            this.lvColDostMag.TabIndex = 5;
            this.lvColDostMag.UseCompatibleStateImageBehavior = false;
            this.lvColDostMag.View = System.Windows.Forms.View.Details;
            // columnHeader11
            this.columnHeader11.Text = "Dostępne kolumny";
            this.columnHeader11.Width = 200;
            // lvColDostArt
            this.lvColDostArt.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.lvColDostArt.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader9});
            this.lvColDostArt.HideSelection = false;
            this.lvColDostArt.Location = new System.Drawing.Point(12, 10);
            this.lvColDostArt.Name = "lvColDostArt";
            this.lvColDostArt.Size = new System.Drawing.Size(226, 287);
            this.lvColDostArt.TabIndex = 5;
            this.lvColDostArt.UseCompatibleStateImageBehavior = false;
            this.lvColDostArt.View = System.Windows.Forms.View.Details;
            // columnHeader9
            this.columnHeader9.Text = "Dostępne kolumny";
            this.columnHeader9.Width = 200;
            // groupBox8
            this.groupBox8.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox8.Controls.Add(this.btUsunWarArt);
            this.groupBox8.Controls.Add(this.lvWarunkiArtykul);
            this.groupBox8.Controls.Add(this.btDodajWarArt);
            this.groupBox8.Location = new System.Drawing.Point(526, 6);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(393, 512);
            this.groupBox8.TabIndex = 25;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "Edycja warunków";
            // btUsunWarArt
            this.btUsunWarArt.Location = new System.Drawing.Point(52, 24);
            this.btUsunWarArt.Name = "btUsunWarArt";
            this.btUsunWarArt.Size = new System.Drawing.Size(33, 29);
            this.btUsunWarArt.TabIndex = 24;
            this.btUsunWarArt.Text = "-";
            this.btUsunWarArt.UseVisualStyleBackColor = true;
            this.btUsunWarArt.Click += new System.EventHandler(this.btUsunWarArt_Click);
            // lvWarunkiArtykul
            this.lvWarunkiArtykul.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lvWarunkiArtykul.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader5,
            this.columnHeader6,
            this.columnHeader7});
            this.lvWarunkiArtykul.HideSelection = false;
            this.lvWarunkiArtykul.Location = new System.Drawing.Point(13, 59);
            this.lvWarunkiArtykul.Name = "lvWarunkiArtykul";
            this.lvWarunkiArtykul.Size = new System.Drawing.Size(370, 439);
            this.lvWarunkiArtykul.TabIndex = 15;
            this.lvWarunkiArtykul.UseCompatibleStateImageBehavior = false;
            this.lvWarunkiArtykul.View = System.Windows.Forms.View.Details;
            // columnHeader5
            this.columnHeader5.Text = "Pole";
            this.columnHeader5.Width = 120;
            // columnHeader6
            this.columnHeader6.Text = "warunek";
            this.columnHeader6.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader6.Width = 70;
            // columnHeader7
            this.columnHeader7.Text = "Wartość";
            this.columnHeader7.Width = 150;
            // btDodajWarArt
            this.btDodajWarArt.Location = new System.Drawing.Point(13, 24);
            this.btDodajWarArt.Name = "btDodajWarArt";
            this.btDodajWarArt.Size = new System.Drawing.Size(33, 29);
            this.btDodajWarArt.TabIndex = 23;
            this.btDodajWarArt.Text = "+";
            this.btDodajWarArt.UseVisualStyleBackColor = true;
            this.btDodajWarArt.Click += new System.EventHandler(this.btDodajWarArt_Click);
            // pageKontrahent
            this.pageKontrahent.Controls.Add(this.btUsunWszystkie);
            this.pageKontrahent.Controls.Add(this.btEksportKontr);
            this.pageKontrahent.Controls.Add(this.btUsun);
            this.pageKontrahent.Controls.Add(this.btDodajWszystkie);
            this.pageKontrahent.Controls.Add(this.btDodaj);
            this.pageKontrahent.Controls.Add(this.lvColWybraneKontr);
            this.pageKontrahent.Controls.Add(this.lvColDostKontr);
            this.pageKontrahent.Controls.Add(this.groupBox7);
            this.pageKontrahent.Location = new System.Drawing.Point(4, 22);
            this.pageKontrahent.Name = "pageKontrahent";
            this.pageKontrahent.Padding = new System.Windows.Forms.Padding(3);
            this.pageKontrahent.Size = new System.Drawing.Size(940, 555);
            this.pageKontrahent.TabIndex = 1;
            this.pageKontrahent.Tag = "Kontrahent";
            this.pageKontrahent.Text = "Kontrahenci - Eksport";
            this.pageKontrahent.UseVisualStyleBackColor = true;
            // btUsunWszystkie
            this.btUsunWszystkie.Location = new System.Drawing.Point(244, 141);
            this.btUsunWszystkie.Name = "btUsunWszystkie";
            this.btUsunWszystkie.Size = new System.Drawing.Size(33, 29);
            this.btUsunWszystkie.TabIndex = 1;
            this.btUsunWszystkie.Tag = "Kontrahent";
            this.btUsunWszystkie.Text = "--";
            this.btUsunWszystkie.UseVisualStyleBackColor = true;
            this.btUsunWszystkie.Click += new System.EventHandler(this.btUsunWszystkie_Click);
            // btEksportKontr
            this.btEksportKontr.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btEksportKontr.Location = new System.Drawing.Point(846, 526);
            this.btEksportKontr.Name = "btEksportKontr";
            this.btEksportKontr.Size = new System.Drawing.Size(75, 23);
            this.btEksportKontr.TabIndex = 2;
            this.btEksportKontr.Text = "Export";
            this.btEksportKontr.UseVisualStyleBackColor = true;
            this.btEksportKontr.Click += new System.EventHandler(this.btEksportKontr_Click);
            // btUsun
            this.btUsun.Location = new System.Drawing.Point(244, 104);
            this.btUsun.Name = "btUsun";
            this.btUsun.Size = new System.Drawing.Size(33, 29);
            this.btUsun.TabIndex = 1;
            this.btUsun.Tag = "Kontrahent";
            this.btUsun.Text = "-";
            this.btUsun.UseVisualStyleBackColor = true;
            this.btUsun.Click += new System.EventHandler(this.btUsun_Click);
            // btDodajWszystkie
            this.btDodajWszystkie.Location = new System.Drawing.Point(244, 67);
            this.btDodajWszystkie.Name = "btDodajWszystkie";
            this.btDodajWszystkie.Size = new System.Drawing.Size(33, 29);
            this.btDodajWszystkie.TabIndex = 1;
            this.btDodajWszystkie.Tag = "Kontrahent";
            this.btDodajWszystkie.Text = "++";
            this.btDodajWszystkie.UseVisualStyleBackColor = true;
            this.btDodajWszystkie.Click += new System.EventHandler(this.btDodajWszystkie_Click);
            // btDodaj
            this.btDodaj.Location = new System.Drawing.Point(244, 30);
            this.btDodaj.Name = "btDodaj";
            this.btDodaj.Size = new System.Drawing.Size(33, 29);
            this.btDodaj.TabIndex = 1;
            this.btDodaj.Tag = "Kontrahent";
            this.btDodaj.Text = "+";
            this.btDodaj.UseVisualStyleBackColor = true;
            this.btDodaj.Click += new System.EventHandler(this.btDodaj_Click);
            // lvColWybraneKontr
            this.lvColWybraneKontr.AllowDrop = true;
            this.lvColWybraneKontr.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.lvColWybraneKontr.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader8});
            this.lvColWybraneKontr.HideSelection = false;
            this.lvColWybraneKontr.Location = new System.Drawing.Point(284, 10);
            this.lvColWybraneKontr.Name = "lvColWybraneKontr";
            this.lvColWybraneKontr.Size = new System.Drawing.Size(225, 537);
            this.lvColWybraneKontr.TabIndex = 0;
            this.lvColWybraneKontr.UseCompatibleStateImageBehavior = false;
            this.lvColWybraneKontr.View = System.Windows.Forms.View.Details;
            this.lvColWybraneKontr.DragDrop += new System.Windows.Forms.DragEventHandler(this.lvColWybraneKontr_DragDrop);
            this.lvColWybraneKontr.DragOver += new System.Windows.Forms.DragEventHandler(this.lvColWybraneKontr_DragOver);
            // columnHeader8
            this.columnHeader8.Text = "Wybrane kolumny";
            this.columnHeader8.Width = 200;
            // lvColDostKontr
            this.lvColDostKontr.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.lvColDostKontr.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.lvColDostKontr.HideSelection = false;
            this.lvColDostKontr.Location = new System.Drawing.Point(12, 10);
            this.lvColDostKontr.Name = "lvColDostKontr";
            this.lvColDostKontr.Size = new System.Drawing.Size(226, 537);
            this.lvColDostKontr.TabIndex = 0;
            this.lvColDostKontr.UseCompatibleStateImageBehavior = false;
            this.lvColDostKontr.View = System.Windows.Forms.View.Details;
            this.lvColDostKontr.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.lvColDostKontr_ItemDrag);
            // columnHeader1
            this.columnHeader1.Text = "Dostępne kolumny";
            this.columnHeader1.Width = 200;
            // groupBox7
            this.groupBox7.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox7.Controls.Add(this.lvWarunkiKontr);
            this.groupBox7.Controls.Add(this.btUsunWarKontr);
            this.groupBox7.Controls.Add(this.btDodajWarKontr);
            this.groupBox7.Location = new System.Drawing.Point(526, 6);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(393, 512);
            this.groupBox7.TabIndex = 13;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "Edycja warunków";
            // lvWarunkiKontr
            this.lvWarunkiKontr.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lvWarunkiKontr.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4});
            this.lvWarunkiKontr.HideSelection = false;
            this.lvWarunkiKontr.Location = new System.Drawing.Point(13, 59);
            this.lvWarunkiKontr.Name = "lvWarunkiKontr";
            this.lvWarunkiKontr.Size = new System.Drawing.Size(370, 438);
            this.lvWarunkiKontr.TabIndex = 0;
            this.lvWarunkiKontr.UseCompatibleStateImageBehavior = false;
            this.lvWarunkiKontr.View = System.Windows.Forms.View.Details;
            // columnHeader2
            this.columnHeader2.Text = "Pole";
            this.columnHeader2.Width = 120;
            // columnHeader3
            this.columnHeader3.Text = "warunek";
            this.columnHeader3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader3.Width = 70;
            // columnHeader4
            this.columnHeader4.Text = "Wartość";
            this.columnHeader4.Width = 150;
            // btUsunWarKontr
            this.btUsunWarKontr.Location = new System.Drawing.Point(52, 24);
            this.btUsunWarKontr.Name = "btUsunWarKontr";
            this.btUsunWarKontr.Size = new System.Drawing.Size(33, 29);
            this.btUsunWarKontr.TabIndex = 6;
            this.btUsunWarKontr.Text = "-";
            this.btUsunWarKontr.UseVisualStyleBackColor = true;
            this.btUsunWarKontr.Click += new System.EventHandler(this.btUsunWarKontr_Click);
            // btDodajWarKontr
            this.btDodajWarKontr.Location = new System.Drawing.Point(13, 24);
            this.btDodajWarKontr.Name = "btDodajWarKontr";
            this.btDodajWarKontr.Size = new System.Drawing.Size(33, 29);
            this.btDodajWarKontr.TabIndex = 5;
            this.btDodajWarKontr.Text = "+";
            this.btDodajWarKontr.UseVisualStyleBackColor = true;
            this.btDodajWarKontr.Click += new System.EventHandler(this.btDodajWarKontr_Click);
            // pageFiks
            this.pageFiks.Controls.Add(this.groupBox1);
            this.pageFiks.Location = new System.Drawing.Point(4, 22);
            this.pageFiks.Name = "pageFiks";
            this.pageFiks.Padding = new System.Windows.Forms.Padding(3);
            this.pageFiks.Size = new System.Drawing.Size(940, 555);
            this.pageFiks.TabIndex = 0;
            this.pageFiks.Text = "Program księgowy";
            this.pageFiks.UseVisualStyleBackColor = true;
            // groupBox1
            this.groupBox1.Controls.Add(this.gbOptimaOpcje);
            this.groupBox1.Controls.Add(this.gbDokumentyFiks);
            this.groupBox1.Controls.Add(this.importBT);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.cbSystem);
            this.groupBox1.Controls.Add(this.dataDoDTP);
            this.groupBox1.Controls.Add(this.buttonAccountingExport);
            this.groupBox1.Controls.Add(this.dataOdDTP);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Location = new System.Drawing.Point(13, 9);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(335, 513);
            this.groupBox1.TabIndex = 6;
            this.groupBox1.TabStop = false;
            // gbOptimaOpcje
            this.gbOptimaOpcje.Controls.Add(this.chbParagony);
            this.gbOptimaOpcje.Controls.Add(this.chbParagonBezKontr);
            this.gbOptimaOpcje.Controls.Add(this.cbOptimaDokumentyInneRozchod);
            this.gbOptimaOpcje.Controls.Add(this.cbOptimaPlatnosci);
            this.gbOptimaOpcje.Controls.Add(this.cbOptimaPlatnosciZDokumentow);
            this.gbOptimaOpcje.Controls.Add(this.cbOptimaRaportyKb);
            this.gbOptimaOpcje.Controls.Add(this.edBazaDokId);
            this.gbOptimaOpcje.Controls.Add(this.edBazaZrdId);
            this.gbOptimaOpcje.Controls.Add(this.lbBazaDokId);
            this.gbOptimaOpcje.Controls.Add(this.lbBazaZrdId);
            this.gbOptimaOpcje.Controls.Add(this.cbOptimaRejestrVatSprzedaz);
            this.gbOptimaOpcje.Controls.Add(this.cbOptimaRejestrVatZakup);
            this.gbOptimaOpcje.Controls.Add(this.cbOptimaKontrahenci);
            this.gbOptimaOpcje.Controls.Add(this.cbOptimaJedenPlik);
            this.gbOptimaOpcje.Location = new System.Drawing.Point(12, 173);
            this.gbOptimaOpcje.Name = "gbOptimaOpcje";
            this.gbOptimaOpcje.Size = new System.Drawing.Size(317, 305);
            this.gbOptimaOpcje.TabIndex = 8;
            this.gbOptimaOpcje.TabStop = false;
            this.gbOptimaOpcje.Text = "Opcje eksportu";
            // chbParagony
            this.chbParagony.AutoSize = true;
            this.chbParagony.Checked = true;
            this.chbParagony.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chbParagony.Location = new System.Drawing.Point(22, 222);
            this.chbParagony.Name = "chbParagony";
            this.chbParagony.Size = new System.Drawing.Size(125, 17);
            this.chbParagony.TabIndex = 17;
            this.chbParagony.Text = "Uwzględnij Paragony";
            this.chbParagony.UseVisualStyleBackColor = true;
            // chbParagonBezKontr
            this.chbParagonBezKontr.AutoSize = true;
            this.chbParagonBezKontr.Location = new System.Drawing.Point(22, 152);
            this.chbParagonBezKontr.Name = "chbParagonBezKontr";
            this.chbParagonBezKontr.Size = new System.Drawing.Size(142, 17);
            this.chbParagonBezKontr.TabIndex = 16;
            this.chbParagonBezKontr.Text = "Bez danych kontrahenta";
            this.chbParagonBezKontr.UseVisualStyleBackColor = true;
            // cbOptimaDokumentyInneRozchod
            this.cbOptimaDokumentyInneRozchod.AutoSize = true;
            this.cbOptimaDokumentyInneRozchod.Location = new System.Drawing.Point(22, 199);
            this.cbOptimaDokumentyInneRozchod.Name = "cbOptimaDokumentyInneRozchod";
            this.cbOptimaDokumentyInneRozchod.Size = new System.Drawing.Size(243, 17);
            this.cbOptimaDokumentyInneRozchod.TabIndex = 15;
            this.cbOptimaDokumentyInneRozchod.Text = "Rozchód (RW)  (dokumentyinnerrozchod.xml )";
            this.cbOptimaDokumentyInneRozchod.UseVisualStyleBackColor = true;
            this.cbOptimaDokumentyInneRozchod.CheckedChanged += new System.EventHandler(this.cbOptimaEksport_CheckedChanged);
            // cbOptimaPlatnosci
            this.cbOptimaPlatnosci.AutoSize = true;
            this.cbOptimaPlatnosci.Location = new System.Drawing.Point(22, 177);
            this.cbOptimaPlatnosci.Name = "cbOptimaPlatnosci";
            this.cbOptimaPlatnosci.Size = new System.Drawing.Size(143, 17);
            this.cbOptimaPlatnosci.TabIndex = 14;
            this.cbOptimaPlatnosci.Text = "Płatności (platnosci.xml )";
            this.cbOptimaPlatnosci.UseVisualStyleBackColor = true;
            this.cbOptimaPlatnosci.CheckedChanged += new System.EventHandler(this.cbOptimaPlatnosci_CheckedChanged);
            // cbOptimaPlatnosciZDokumentow
            this.cbOptimaPlatnosciZDokumentow.AutoSize = true;
            this.cbOptimaPlatnosciZDokumentow.Checked = true;
            this.cbOptimaPlatnosciZDokumentow.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbOptimaPlatnosciZDokumentow.Location = new System.Drawing.Point(22, 41);
            this.cbOptimaPlatnosciZDokumentow.Name = "cbOptimaPlatnosciZDokumentow";
            this.cbOptimaPlatnosciZDokumentow.Size = new System.Drawing.Size(242, 17);
            this.cbOptimaPlatnosciZDokumentow.TabIndex = 13;
            this.cbOptimaPlatnosciZDokumentow.Text = "Płatności wg dokumentów sprzedaży/zakupu";
            this.cbOptimaPlatnosciZDokumentow.UseVisualStyleBackColor = true;
            // cbOptimaRaportyKb
            this.cbOptimaRaportyKb.AutoSize = true;
            this.cbOptimaRaportyKb.Location = new System.Drawing.Point(22, 129);
            this.cbOptimaRaportyKb.Name = "cbOptimaRaportyKb";
            this.cbOptimaRaportyKb.Size = new System.Drawing.Size(178, 17);
            this.cbOptimaRaportyKb.TabIndex = 12;
            this.cbOptimaRaportyKb.Text = "Raporty kasowe (raportyKb.xml )";
            this.cbOptimaRaportyKb.UseVisualStyleBackColor = true;
            this.cbOptimaRaportyKb.CheckedChanged += new System.EventHandler(this.cbOptimaEksport_CheckedChanged);
            // edBazaDokId
            this.edBazaDokId.Location = new System.Drawing.Point(186, 270);
            this.edBazaDokId.Name = "edBazaDokId";
            this.edBazaDokId.Size = new System.Drawing.Size(125, 20);
            this.edBazaDokId.TabIndex = 11;
            // edBazaZrdId
            this.edBazaZrdId.Location = new System.Drawing.Point(186, 246);
            this.edBazaZrdId.Name = "edBazaZrdId";
            this.edBazaZrdId.Size = new System.Drawing.Size(125, 20);
            this.edBazaZrdId.TabIndex = 10;
            // lbBazaDokId
            this.lbBazaDokId.AutoSize = true;
            this.lbBazaDokId.Location = new System.Drawing.Point(22, 273);
            this.lbBazaDokId.Name = "lbBazaDokId";
            this.lbBazaDokId.Size = new System.Drawing.Size(150, 13);
            this.lbBazaDokId.TabIndex = 9;
            this.lbBazaDokId.Text = "Baza Optima (BAZA_DOK_ID)";
            // lbBazaZrdId
            this.lbBazaZrdId.AutoSize = true;
            this.lbBazaZrdId.Location = new System.Drawing.Point(22, 249);
            this.lbBazaZrdId.Name = "lbBazaZrdId";
            this.lbBazaZrdId.Size = new System.Drawing.Size(161, 13);
            this.lbBazaZrdId.TabIndex = 8;
            this.lbBazaZrdId.Text = "Baza źródłowa (BAZA_ZRD_ID)";
            // cbOptimaRejestrVatSprzedaz
            this.cbOptimaRejestrVatSprzedaz.AutoSize = true;
            this.cbOptimaRejestrVatSprzedaz.Location = new System.Drawing.Point(22, 86);
            this.cbOptimaRejestrVatSprzedaz.Name = "cbOptimaRejestrVatSprzedaz";
            this.cbOptimaRejestrVatSprzedaz.Size = new System.Drawing.Size(213, 17);
            this.cbOptimaRejestrVatSprzedaz.TabIndex = 4;
            this.cbOptimaRejestrVatSprzedaz.Text = "Rejestr VAT sprzedaż ( rejestr VAT.xml )";
            this.cbOptimaRejestrVatSprzedaz.UseVisualStyleBackColor = true;
            this.cbOptimaRejestrVatSprzedaz.CheckedChanged += new System.EventHandler(this.cbOptimaEksport_CheckedChanged);
            // cbOptimaRejestrVatZakup
            this.cbOptimaRejestrVatZakup.AutoSize = true;
            this.cbOptimaRejestrVatZakup.Location = new System.Drawing.Point(22, 108);
            this.cbOptimaRejestrVatZakup.Name = "cbOptimaRejestrVatZakup";
            this.cbOptimaRejestrVatZakup.Size = new System.Drawing.Size(200, 17);
            this.cbOptimaRejestrVatZakup.TabIndex = 2;
            this.cbOptimaRejestrVatZakup.Text = "Rejestr VAT zakup ( rejestr VAT.xml )";
            this.cbOptimaRejestrVatZakup.UseVisualStyleBackColor = true;
            this.cbOptimaRejestrVatZakup.CheckedChanged += new System.EventHandler(this.cbOptimaEksport_CheckedChanged);
            // cbOptimaKontrahenci
            this.cbOptimaKontrahenci.AutoSize = true;
            this.cbOptimaKontrahenci.Location = new System.Drawing.Point(22, 64);
            this.cbOptimaKontrahenci.Name = "cbOptimaKontrahenci";
            this.cbOptimaKontrahenci.Size = new System.Drawing.Size(172, 17);
            this.cbOptimaKontrahenci.TabIndex = 2;
            this.cbOptimaKontrahenci.Text = "Kontrahenci ( kontrahenci.xml )";
            this.cbOptimaKontrahenci.UseVisualStyleBackColor = true;
            this.cbOptimaKontrahenci.CheckedChanged += new System.EventHandler(this.cbOptimaEksport_CheckedChanged);
            // cbOptimaJedenPlik
            this.cbOptimaJedenPlik.AutoSize = true;
            this.cbOptimaJedenPlik.Location = new System.Drawing.Point(22, 20);
            this.cbOptimaJedenPlik.Name = "cbOptimaJedenPlik";
            this.cbOptimaJedenPlik.Size = new System.Drawing.Size(186, 17);
            this.cbOptimaJedenPlik.TabIndex = 2;
            this.cbOptimaJedenPlik.Text = "Dane w jednym pliku ( export.xml )";
            this.cbOptimaJedenPlik.UseVisualStyleBackColor = true;
            // gbDokumentyFiks
            this.gbDokumentyFiks.Controls.Add(this.chbKasa);
            this.gbDokumentyFiks.Controls.Add(this.chbSprzedaz);
            this.gbDokumentyFiks.Controls.Add(this.chbZakupy);
            this.gbDokumentyFiks.Location = new System.Drawing.Point(12, 124);
            this.gbDokumentyFiks.Name = "gbDokumentyFiks";
            this.gbDokumentyFiks.Size = new System.Drawing.Size(317, 43);
            this.gbDokumentyFiks.TabIndex = 7;
            this.gbDokumentyFiks.TabStop = false;
            this.gbDokumentyFiks.Text = "Eksportowane dokumenty";
            // chbKasa
            this.chbKasa.AutoSize = true;
            this.chbKasa.Location = new System.Drawing.Point(187, 18);
            this.chbKasa.Name = "chbKasa";
            this.chbKasa.Size = new System.Drawing.Size(50, 17);
            this.chbKasa.TabIndex = 2;
            this.chbKasa.Text = "Kasa";
            this.chbKasa.UseVisualStyleBackColor = true;
            // chbSprzedaz
            this.chbSprzedaz.AutoSize = true;
            this.chbSprzedaz.Location = new System.Drawing.Point(99, 18);
            this.chbSprzedaz.Name = "chbSprzedaz";
            this.chbSprzedaz.Size = new System.Drawing.Size(70, 17);
            this.chbSprzedaz.TabIndex = 2;
            this.chbSprzedaz.Text = "Sprzedaż";
            this.chbSprzedaz.UseVisualStyleBackColor = true;
            // chbZakupy
            this.chbZakupy.AutoSize = true;
            this.chbZakupy.Location = new System.Drawing.Point(22, 18);
            this.chbZakupy.Name = "chbZakupy";
            this.chbZakupy.Size = new System.Drawing.Size(62, 17);
            this.chbZakupy.TabIndex = 2;
            this.chbZakupy.Text = "Zakupy";
            this.chbZakupy.UseVisualStyleBackColor = true;
            // importBT
            this.importBT.Location = new System.Drawing.Point(174, 484);
            this.importBT.Name = "importBT";
            this.importBT.Size = new System.Drawing.Size(75, 23);
            this.importBT.TabIndex = 0;
            this.importBT.Text = "Importuj";
            this.importBT.UseVisualStyleBackColor = true;
            this.importBT.Click += new System.EventHandler(this.importBT_Click);
            // label1
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(22, 100);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(44, 13);
            this.label1.TabIndex = 7;
            this.label1.Text = "System:";
            // cbSystem
            this.cbSystem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSystem.FormattingEnabled = true;
            this.cbSystem.Location = new System.Drawing.Point(69, 97);
            this.cbSystem.Name = "cbSystem";
            this.cbSystem.Size = new System.Drawing.Size(156, 21);
            this.cbSystem.TabIndex = 6;
            this.cbSystem.SelectedIndexChanged += new System.EventHandler(this.cbSystem_SelectedIndexChanged);
            // dataDoDTP
            this.dataDoDTP.Location = new System.Drawing.Point(69, 62);
            this.dataDoDTP.Name = "dataDoDTP";
            this.dataDoDTP.Size = new System.Drawing.Size(156, 20);
            this.dataDoDTP.TabIndex = 4;
            // buttonAccountingExport
            this.buttonAccountingExport.Location = new System.Drawing.Point(93, 484);
            this.buttonAccountingExport.Name = "buttonAccountingExport";
            this.buttonAccountingExport.Size = new System.Drawing.Size(75, 23);
            this.buttonAccountingExport.TabIndex = 5;
            this.buttonAccountingExport.Text = "Eksportuj";
            this.buttonAccountingExport.UseVisualStyleBackColor = true;
            this.buttonAccountingExport.Click += new System.EventHandler(this.OnButtonAccountingExportClick);
            // dataOdDTP
            this.dataOdDTP.Location = new System.Drawing.Point(69, 27);
            this.dataOdDTP.Name = "dataOdDTP";
            this.dataOdDTP.Size = new System.Drawing.Size(156, 20);
            this.dataOdDTP.TabIndex = 1;
            // label3
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(42, 69);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(24, 13);
            this.label3.TabIndex = 3;
            this.label3.Text = "Do:";
            // label2
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(42, 34);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(24, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Od:";
            // tcImportExport
            this.tcImportExport.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tcImportExport.Controls.Add(this.pageFiks);
            this.tcImportExport.Controls.Add(this.pageKontrahent);
            this.tcImportExport.Controls.Add(this.pageArtykul);
            this.tcImportExport.Controls.Add(this.pageArtykulyImport);
            this.tcImportExport.Controls.Add(this.pageArtBaseLinker);
            this.tcImportExport.Controls.Add(this.pageAtrybutyArtykulowImport);
            this.tcImportExport.Controls.Add(this.pageKontrahenciImport);
            this.tcImportExport.Controls.Add(this.pageGrRabImportEksport);
            this.tcImportExport.Controls.Add(this.pageMagazynImport);
            this.tcImportExport.Controls.Add(this.pageZamienniki);
            this.tcImportExport.Controls.Add(this.pageCenySpec);
            this.tcImportExport.Controls.Add(this.pageLokalizacje);
            this.tcImportExport.Controls.Add(this.pageDostawcyAlternatywni);
            this.tcImportExport.Controls.Add(this.pageDodatkoweNumery);
            this.tcImportExport.Controls.Add(this.pageEksportPBR2);
            this.tcImportExport.Location = new System.Drawing.Point(7, 4);
            this.tcImportExport.Name = "tcImportExport";
            this.tcImportExport.SelectedIndex = 0;
            this.tcImportExport.Size = new System.Drawing.Size(948, 581);
            this.tcImportExport.TabIndex = 8;
            this.tcImportExport.SelectedIndexChanged += new System.EventHandler(this.tcImportExport_SelectedIndexChanged);
            // pageArtBaseLinker
            this.pageArtBaseLinker.Controls.Add(this.groupBox21);
            this.pageArtBaseLinker.Controls.Add(this.panel24);
            this.pageArtBaseLinker.Location = new System.Drawing.Point(4, 22);
            this.pageArtBaseLinker.Name = "pageArtBaseLinker";
            this.pageArtBaseLinker.Size = new System.Drawing.Size(940, 555);
            this.pageArtBaseLinker.TabIndex = 11;
            this.pageArtBaseLinker.Text = "Artykuł(BaseLinker) - Import";
            this.pageArtBaseLinker.UseVisualStyleBackColor = true;
            // groupBox21
            this.groupBox21.Controls.Add(this.lbResults);
            this.groupBox21.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox21.Location = new System.Drawing.Point(0, 59);
            this.groupBox21.Name = "groupBox21";
            this.groupBox21.Size = new System.Drawing.Size(940, 496);
            this.groupBox21.TabIndex = 13;
            this.groupBox21.TabStop = false;
            this.groupBox21.Text = "Raport importu artykulów";
            // lbResults
            this.lbResults.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbResults.FormattingEnabled = true;
            this.lbResults.Location = new System.Drawing.Point(3, 16);
            this.lbResults.Name = "lbResults";
            this.lbResults.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.lbResults.Size = new System.Drawing.Size(934, 477);
            this.lbResults.TabIndex = 0;
            // panel24
            this.panel24.Controls.Add(this.panel25);
            this.panel24.Controls.Add(this.txtFile);
            this.panel24.Controls.Add(this.btnImport);
            this.panel24.Controls.Add(this.btnSource);
            this.panel24.Controls.Add(this.label18);
            this.panel24.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel24.Location = new System.Drawing.Point(0, 0);
            this.panel24.Name = "panel24";
            this.panel24.Size = new System.Drawing.Size(940, 59);
            this.panel24.TabIndex = 8;
            // panel25
            this.panel25.BackColor = System.Drawing.Color.LemonChiffon;
            this.panel25.Controls.Add(this.label21);
            this.panel25.Controls.Add(this.label22);
            this.panel25.Location = new System.Drawing.Point(584, 6);
            this.panel25.Name = "panel25";
            this.panel25.Size = new System.Drawing.Size(353, 47);
            this.panel25.TabIndex = 37;
            // label21
            this.label21.AutoSize = true;
            this.label21.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label21.ForeColor = System.Drawing.Color.Maroon;
            this.label21.Location = new System.Drawing.Point(15, 24);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(109, 13);
            this.label21.TabIndex = 1;
            this.label21.Text = "PREFIKS;INDEKS";
            // label22
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(15, 3);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(192, 13);
            this.label22.TabIndex = 0;
            this.label22.Text = "Plik powinien zawierać wiersze postaci:";
            // txtFile
            this.txtFile.Location = new System.Drawing.Point(19, 22);
            this.txtFile.Name = "txtFile";
            this.txtFile.Size = new System.Drawing.Size(440, 20);
            this.txtFile.TabIndex = 7;
            // btnImport
            this.btnImport.Location = new System.Drawing.Point(503, 20);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(75, 23);
            this.btnImport.TabIndex = 3;
            this.btnImport.Text = "Importuj";
            this.btnImport.UseVisualStyleBackColor = true;
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // btnSource
            this.btnSource.Location = new System.Drawing.Point(465, 20);
            this.btnSource.Name = "btnSource";
            this.btnSource.Size = new System.Drawing.Size(34, 23);
            this.btnSource.TabIndex = 2;
            this.btnSource.Text = "...";
            this.btnSource.UseVisualStyleBackColor = true;
            this.btnSource.Click += new System.EventHandler(this.btnSource_Click);
            // label18
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(15, 9);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(163, 13);
            this.label18.TabIndex = 1;
            this.label18.Text = "Ścieżka do importowanego pliku:";
            // pageAtrybutyArtykulowImport
            this.pageAtrybutyArtykulowImport.Controls.Add(this.ucImportAttributes);
            this.pageAtrybutyArtykulowImport.Location = new System.Drawing.Point(4, 22);
            this.pageAtrybutyArtykulowImport.Name = "pageAtrybutyArtykulowImport";
            this.pageAtrybutyArtykulowImport.Size = new System.Drawing.Size(940, 555);
            this.pageAtrybutyArtykulowImport.TabIndex = 12;
            this.pageAtrybutyArtykulowImport.Text = "Atrybuty(Artykuły) -Import";
            this.pageAtrybutyArtykulowImport.UseVisualStyleBackColor = true;
            // ucImportAttributes
            this.ucImportAttributes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucImportAttributes.Location = new System.Drawing.Point(0, 0);
            this.ucImportAttributes.Name = "ucImportAttributes";
            this.ucImportAttributes.Size = new System.Drawing.Size(940, 555);
            this.ucImportAttributes.TabIndex = 0;
            // pageDodatkoweNumery
            this.pageDodatkoweNumery.Controls.Add(this.groupBox23);
            this.pageDodatkoweNumery.Controls.Add(this.panel27);
            this.pageDodatkoweNumery.Controls.Add(this.panel26);
            this.pageDodatkoweNumery.Location = new System.Drawing.Point(4, 22);
            this.pageDodatkoweNumery.Name = "pageDodatkoweNumery";
            this.pageDodatkoweNumery.Padding = new System.Windows.Forms.Padding(3);
            this.pageDodatkoweNumery.Size = new System.Drawing.Size(940, 555);
            this.pageDodatkoweNumery.TabIndex = 13;
            this.pageDodatkoweNumery.Text = "Dodatkowe numery - Import";
            this.pageDodatkoweNumery.UseVisualStyleBackColor = true;
            // groupBox23
            this.groupBox23.Controls.Add(this.lbDodatkoweNumery);
            this.groupBox23.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox23.Location = new System.Drawing.Point(3, 62);
            this.groupBox23.Name = "groupBox23";
            this.groupBox23.Size = new System.Drawing.Size(584, 490);
            this.groupBox23.TabIndex = 19;
            this.groupBox23.TabStop = false;
            this.groupBox23.Text = "Panel migracji dodatkowych numerów";
            // lbDodatkoweNumery
            this.lbDodatkoweNumery.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbDodatkoweNumery.FormattingEnabled = true;
            this.lbDodatkoweNumery.Location = new System.Drawing.Point(3, 16);
            this.lbDodatkoweNumery.Name = "lbDodatkoweNumery";
            this.lbDodatkoweNumery.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.lbDodatkoweNumery.Size = new System.Drawing.Size(578, 471);
            this.lbDodatkoweNumery.TabIndex = 0;
            // panel27
            this.panel27.Controls.Add(this.groupBox22);
            this.panel27.Controls.Add(this.btPrzerwijDodatkoweNumery);
            this.panel27.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel27.Location = new System.Drawing.Point(587, 62);
            this.panel27.Name = "panel27";
            this.panel27.Size = new System.Drawing.Size(350, 490);
            this.panel27.TabIndex = 18;
            // groupBox22
            this.groupBox22.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox22.Location = new System.Drawing.Point(0, 0);
            this.groupBox22.Name = "groupBox22";
            this.groupBox22.Padding = new System.Windows.Forms.Padding(5);
            this.groupBox22.Size = new System.Drawing.Size(350, 447);
            this.groupBox22.TabIndex = 13;
            this.groupBox22.TabStop = false;
            this.groupBox22.Text = "Opcje";
            // btPrzerwijDodatkoweNumery
            this.btPrzerwijDodatkoweNumery.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.None)));
            this.btPrzerwijDodatkoweNumery.Enabled = false;
            this.btPrzerwijDodatkoweNumery.Location = new System.Drawing.Point(13, 453);
            this.btPrzerwijDodatkoweNumery.Name = "btPrzerwijDodatkoweNumery";
            this.btPrzerwijDodatkoweNumery.Size = new System.Drawing.Size(75, 23);
            this.btPrzerwijDodatkoweNumery.TabIndex = 6;
            this.btPrzerwijDodatkoweNumery.Text = "Przerwij";
            this.btPrzerwijDodatkoweNumery.UseVisualStyleBackColor = true;
            this.btPrzerwijDodatkoweNumery.Click += new System.EventHandler(this.btPrzerwijDodatkoweNumery_Click);
            // panel26
            this.panel26.Controls.Add(this.tbSciezkaImportDodatkoweNumery);
            this.panel26.Controls.Add(this.llWzorDodatkoweNumery);
            this.panel26.Controls.Add(this.btImportDodatkoweNumery);
            this.panel26.Controls.Add(this.btSciezkaImportDodatkoweNumery);
            this.panel26.Controls.Add(this.label19);
            this.panel26.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel26.Location = new System.Drawing.Point(3, 3);
            this.panel26.Name = "panel26";
            this.panel26.Size = new System.Drawing.Size(934, 59);
            this.panel26.TabIndex = 17;
            // tbSciezkaImportDodatkoweNumery
            this.tbSciezkaImportDodatkoweNumery.AcceptsReturn = true;
            this.tbSciezkaImportDodatkoweNumery.Location = new System.Drawing.Point(18, 22);
            this.tbSciezkaImportDodatkoweNumery.Name = "tbSciezkaImportDodatkoweNumery";
            this.tbSciezkaImportDodatkoweNumery.Size = new System.Drawing.Size(440, 20);
            this.tbSciezkaImportDodatkoweNumery.TabIndex = 10;
            // llWzorDodatkoweNumery
            this.llWzorDodatkoweNumery.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.llWzorDodatkoweNumery.AutoSize = true;
            this.llWzorDodatkoweNumery.Location = new System.Drawing.Point(857, 25);
            this.llWzorDodatkoweNumery.Name = "llWzorDodatkoweNumery";
            this.llWzorDodatkoweNumery.Size = new System.Drawing.Size(74, 13);
            this.llWzorDodatkoweNumery.TabIndex = 7;
            this.llWzorDodatkoweNumery.TabStop = true;
            this.llWzorDodatkoweNumery.Text = "Plik wzorcowy";
            this.llWzorDodatkoweNumery.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llWzorDodatkoweNumery_LinkClicked);
            // btImportDodatkoweNumery
            this.btImportDodatkoweNumery.Location = new System.Drawing.Point(503, 20);
            this.btImportDodatkoweNumery.Name = "btImportDodatkoweNumery";
            this.btImportDodatkoweNumery.Size = new System.Drawing.Size(75, 23);
            this.btImportDodatkoweNumery.TabIndex = 3;
            this.btImportDodatkoweNumery.Text = "Importuj";
            this.btImportDodatkoweNumery.UseVisualStyleBackColor = true;
            this.btImportDodatkoweNumery.Click += new System.EventHandler(this.btImportDodatkoweNumery_Click);
            // btSciezkaImportDodatkoweNumery
            this.btSciezkaImportDodatkoweNumery.Location = new System.Drawing.Point(465, 20);
            this.btSciezkaImportDodatkoweNumery.Name = "btSciezkaImportDodatkoweNumery";
            this.btSciezkaImportDodatkoweNumery.Size = new System.Drawing.Size(34, 23);
            this.btSciezkaImportDodatkoweNumery.TabIndex = 2;
            this.btSciezkaImportDodatkoweNumery.Text = "...";
            this.btSciezkaImportDodatkoweNumery.UseVisualStyleBackColor = true;
            this.btSciezkaImportDodatkoweNumery.Click += new System.EventHandler(this.btSciezkaImportDodatkoweNumery_Click);
            // label19
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(15, 9);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(163, 13);
            this.label19.TabIndex = 1;
            this.label19.Text = "Ścieżka do importowanego pliku:";
            // pageEksportPBR2
            this.pageEksportPBR2.Controls.Add(this.scExportPBR2);
            this.pageEksportPBR2.Controls.Add(this.panelExportPBR2Top);
            this.pageEksportPBR2.Location = new System.Drawing.Point(4, 22);
            this.pageEksportPBR2.Name = "pageEksportPBR2";
            this.pageEksportPBR2.Size = new System.Drawing.Size(940, 555);
            this.pageEksportPBR2.TabIndex = 14;
            this.pageEksportPBR2.Text = "Eksport PBR2.0";
            this.pageEksportPBR2.UseVisualStyleBackColor = true;
            // scExportPBR2
            this.scExportPBR2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scExportPBR2.Location = new System.Drawing.Point(0, 52);
            this.scExportPBR2.Name = "scExportPBR2";
            // scExportPBR2.Panel1
            this.scExportPBR2.Panel1.Controls.Add(this.tbExportPBR2);
            // scExportPBR2.Panel2
            this.scExportPBR2.Panel2.Controls.Add(this.lbExportPBR2);
            this.scExportPBR2.Size = new System.Drawing.Size(940, 503);
            this.scExportPBR2.SplitterDistance = 250;
            this.scExportPBR2.TabIndex = 1;
            // tbExportPBR2
            this.tbExportPBR2.Controls.Add(this.tabPrefixes);
            this.tbExportPBR2.Controls.Add(this.tabCountries);
            this.tbExportPBR2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbExportPBR2.Location = new System.Drawing.Point(0, 0);
            this.tbExportPBR2.Name = "tbExportPBR2";
            this.tbExportPBR2.SelectedIndex = 0;
            this.tbExportPBR2.Size = new System.Drawing.Size(250, 503);
            this.tbExportPBR2.TabIndex = 0;
            // tabPrefixes
            this.tabPrefixes.Controls.Add(this.cbCargoOnly);
            this.tabPrefixes.Controls.Add(this.cbOfferedArticles);
            this.tabPrefixes.Controls.Add(this.cbActiveArticles);
            this.tabPrefixes.Controls.Add(this.tsPrefixes);
            this.tabPrefixes.Controls.Add(this.chLbPrefixes);
            this.tabPrefixes.Location = new System.Drawing.Point(4, 22);
            this.tabPrefixes.Name = "tabPrefixes";
            this.tabPrefixes.Padding = new System.Windows.Forms.Padding(3);
            this.tabPrefixes.Size = new System.Drawing.Size(242, 477);
            this.tabPrefixes.TabIndex = 0;
            this.tabPrefixes.Text = "Prefiksy";
            this.tabPrefixes.UseVisualStyleBackColor = true;
            // cbCargoOnly
            this.cbCargoOnly.AutoSize = true;
            this.cbCargoOnly.Location = new System.Drawing.Point(14, 54);
            this.cbCargoOnly.Name = "cbCargoOnly";
            this.cbCargoOnly.Size = new System.Drawing.Size(123, 17);
            this.cbCargoOnly.TabIndex = 17;
            this.cbCargoOnly.Text = "Tylko zwykłe towary";
            this.cbCargoOnly.UseVisualStyleBackColor = true;
            // cbOfferedArticles
            this.cbOfferedArticles.AutoSize = true;
            this.cbOfferedArticles.Location = new System.Drawing.Point(112, 37);
            this.cbOfferedArticles.Name = "cbOfferedArticles";
            this.cbOfferedArticles.Size = new System.Drawing.Size(107, 17);
            this.cbOfferedArticles.TabIndex = 16;
            this.cbOfferedArticles.Text = "Tylko Oferowane";
            this.cbOfferedArticles.UseVisualStyleBackColor = true;
            // cbActiveArticles
            this.cbActiveArticles.AutoSize = true;
            this.cbActiveArticles.Location = new System.Drawing.Point(14, 37);
            this.cbActiveArticles.Name = "cbActiveArticles";
            this.cbActiveArticles.Size = new System.Drawing.Size(96, 17);
            this.cbActiveArticles.TabIndex = 15;
            this.cbActiveArticles.Text = "Tylko Aktywne";
            this.cbActiveArticles.UseVisualStyleBackColor = true;
            // tsPrefixes
            this.tsPrefixes.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btCheckAllPrefixes,
            this.btUncheckAllPrefixes});
            this.tsPrefixes.Location = new System.Drawing.Point(3, 3);
            this.tsPrefixes.Name = "tsPrefixes";
            this.tsPrefixes.Size = new System.Drawing.Size(236, 25);
            this.tsPrefixes.TabIndex = 14;
            this.tsPrefixes.Text = "toolStrip1";
            // btCheckAllPrefixes
            this.btCheckAllPrefixes.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btCheckAllPrefixes.Image = ((System.Drawing.Image)(resources.GetObject("btCheckAllPrefixes.Image")));
            this.btCheckAllPrefixes.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btCheckAllPrefixes.Name = "btCheckAllPrefixes";
            this.btCheckAllPrefixes.Size = new System.Drawing.Size(23, 22);
            this.btCheckAllPrefixes.Text = "toolStripButton1";
            this.btCheckAllPrefixes.ToolTipText = "Zaznacz wszystkie";
            this.btCheckAllPrefixes.Click += new System.EventHandler(this.btCheckAllPrefixes_Click);
            // btUncheckAllPrefixes
            this.btUncheckAllPrefixes.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btUncheckAllPrefixes.Image = ((System.Drawing.Image)(resources.GetObject("btUncheckAllPrefixes.Image")));
            this.btUncheckAllPrefixes.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btUncheckAllPrefixes.Name = "btUncheckAllPrefixes";
            this.btUncheckAllPrefixes.Size = new System.Drawing.Size(23, 22);
            this.btUncheckAllPrefixes.Text = "toolStripButton2";
            this.btUncheckAllPrefixes.ToolTipText = "Odznacz wszystkie";
            this.btUncheckAllPrefixes.Click += new System.EventHandler(this.btUncheckAllPrefixes_Click);
            // chLbPrefixes
            this.chLbPrefixes.FormattingEnabled = true;
            this.chLbPrefixes.Location = new System.Drawing.Point(11, 77);
            this.chLbPrefixes.Name = "chLbPrefixes";
            this.chLbPrefixes.Size = new System.Drawing.Size(219, 379);
            this.chLbPrefixes.TabIndex = 10;
            // tabCountries
            this.tabCountries.Controls.Add(this.clvCountriesSymbols);
            this.tabCountries.Controls.Add(this.toolStrip2);
            this.tabCountries.Location = new System.Drawing.Point(4, 22);
            this.tabCountries.Name = "tabCountries";
            this.tabCountries.Padding = new System.Windows.Forms.Padding(3);
            this.tabCountries.Size = new System.Drawing.Size(242, 477);
            this.tabCountries.TabIndex = 1;
            this.tabCountries.Text = "Oznaczenie państw";
            this.tabCountries.UseVisualStyleBackColor = true;
            // clvCountriesSymbols
            this.clvCountriesSymbols.AllowColumnResize = false;
            this.clvCountriesSymbols.BackColorAlternating = System.Drawing.Color.Empty;
            this.clvCountriesSymbols.DefaultItemHeight = 25;
            this.clvCountriesSymbols.Dock = System.Windows.Forms.DockStyle.Fill;
            this.clvCountriesSymbols.FilterStronicowanieObslugaWewnetrzna = false;
            this.clvCountriesSymbols.FilterTextBox = null;
            this.clvCountriesSymbols.FullItemSelect = false;
            this.clvCountriesSymbols.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.clvCountriesSymbols.InactiveColors = false;
            this.clvCountriesSymbols.Location = new System.Drawing.Point(3, 28);
            this.clvCountriesSymbols.Name = "clvCountriesSymbols";
            this.clvCountriesSymbols.RozmiarStrony = 50;
            this.clvCountriesSymbols.Size = new System.Drawing.Size(236, 446);
            this.clvCountriesSymbols.TabIndex = 1;
            this.clvCountriesSymbols.ToolTipNaCalejKolumnie = false;
            this.clvCountriesSymbols.VScrollBarValue = 0;
            // toolStrip2
            this.toolStrip2.Location = new System.Drawing.Point(3, 3);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Size = new System.Drawing.Size(236, 25);
            this.toolStrip2.TabIndex = 0;
            this.toolStrip2.Text = "toolStrip2";
            // lbExportPBR2
            this.lbExportPBR2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbExportPBR2.FormattingEnabled = true;
            this.lbExportPBR2.Location = new System.Drawing.Point(0, 0);
            this.lbExportPBR2.Name = "lbExportPBR2";
            this.lbExportPBR2.Size = new System.Drawing.Size(686, 503);
            this.lbExportPBR2.TabIndex = 0;
            // panelExportPBR2Top
            this.panelExportPBR2Top.Controls.Add(this.btExportPBR2Path);
            this.panelExportPBR2Top.Controls.Add(this.rtbExportPBR2Path);
            this.panelExportPBR2Top.Controls.Add(this.cbExportOptionsPBR2);
            this.panelExportPBR2Top.Controls.Add(this.btAbort);
            this.panelExportPBR2Top.Controls.Add(this.btExport);
            this.panelExportPBR2Top.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelExportPBR2Top.Location = new System.Drawing.Point(0, 0);
            this.panelExportPBR2Top.Name = "panelExportPBR2Top";
            this.panelExportPBR2Top.Size = new System.Drawing.Size(940, 52);
            this.panelExportPBR2Top.TabIndex = 0;
            // btExportPBR2Path
            this.btExportPBR2Path.Location = new System.Drawing.Point(580, 12);
            this.btExportPBR2Path.Name = "btExportPBR2Path";
            this.btExportPBR2Path.Size = new System.Drawing.Size(45, 23);
            this.btExportPBR2Path.TabIndex = 5;
            this.btExportPBR2Path.Text = "...";
            this.btExportPBR2Path.UseVisualStyleBackColor = true;
            this.btExportPBR2Path.Click += new System.EventHandler(this.btExportPBR2Path_Click);
            // rtbExportPBR2Path
            this.rtbExportPBR2Path.Location = new System.Drawing.Point(266, 12);
            this.rtbExportPBR2Path.Name = "rtbExportPBR2Path";
            this.rtbExportPBR2Path.ReadOnly = true;
            this.rtbExportPBR2Path.Size = new System.Drawing.Size(308, 22);
            this.rtbExportPBR2Path.TabIndex = 4;
            this.rtbExportPBR2Path.Text = "";
            // cbExportOptionsPBR2
            this.cbExportOptionsPBR2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbExportOptionsPBR2.FormattingEnabled = true;
            this.cbExportOptionsPBR2.Location = new System.Drawing.Point(15, 13);
            this.cbExportOptionsPBR2.Name = "cbExportOptionsPBR2";
            this.cbExportOptionsPBR2.Size = new System.Drawing.Size(219, 21);
            this.cbExportOptionsPBR2.TabIndex = 2;
            this.cbExportOptionsPBR2.SelectedIndexChanged += new System.EventHandler(this.cbExportOptionsPBR2_SelectedIndexChanged);
            // btAbort
            this.btAbort.Enabled = false;
            this.btAbort.Location = new System.Drawing.Point(836, 11);
            this.btAbort.Name = "btAbort";
            this.btAbort.Size = new System.Drawing.Size(75, 23);
            this.btAbort.TabIndex = 3;
            this.btAbort.Text = "Przerwij";
            this.btAbort.UseVisualStyleBackColor = true;
            this.btAbort.Click += new System.EventHandler(this.btAbort_Click);
            // btExport
            this.btExport.Location = new System.Drawing.Point(708, 11);
            this.btExport.Name = "btExport";
            this.btExport.Size = new System.Drawing.Size(108, 23);
            this.btExport.TabIndex = 0;
            this.btExport.Text = "Eksportuj";
            this.btExport.UseVisualStyleBackColor = true;
            this.btExport.Click += new System.EventHandler(this.btExport_Click);
            // FmImportEksport
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(967, 626);
            this.Controls.Add(this.btZamknij);
            this.Controls.Add(this.tcImportExport);
            this.Name = "FmImportEksport";
            this.ShowIcon = false;
            this.Text = "Import / Eksport danych";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FmImportEksport_FormClosing);
            this.Load += new System.EventHandler(this.FmImportEksport_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FmImportEksport_KeyDown);
            this.groupBox3.ResumeLayout(false);
            this.pageDostawcyAlternatywni.ResumeLayout(false);
            this.groupBox20.ResumeLayout(false);
            this.panel23.ResumeLayout(false);
            this.panel22.ResumeLayout(false);
            this.panel22.PerformLayout();
            this.pageLokalizacje.ResumeLayout(false);
            this.panel21.ResumeLayout(false);
            this.groupBox18.ResumeLayout(false);
            this.panel20.ResumeLayout(false);
            this.groupBox17.ResumeLayout(false);
            this.groupBox17.PerformLayout();
            this.panel19.ResumeLayout(false);
            this.panel19.PerformLayout();
            this.pageCenySpec.ResumeLayout(false);
            this.panel16.ResumeLayout(false);
            this.groupBox16.ResumeLayout(false);
            this.panel17.ResumeLayout(false);
            this.groupBox15.ResumeLayout(false);
            this.groupBox15.PerformLayout();
            this.panel18.ResumeLayout(false);
            this.panel18.PerformLayout();
            this.pageZamienniki.ResumeLayout(false);
            this.panel14.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.panel15.ResumeLayout(false);
            this.groupBox14.ResumeLayout(false);
            this.groupBox14.PerformLayout();
            this.panel13.ResumeLayout(false);
            this.panel13.PerformLayout();
            this.pageMagazynImport.ResumeLayout(false);
            this.panel12.ResumeLayout(false);
            this.groupBox13.ResumeLayout(false);
            this.panel11.ResumeLayout(false);
            this.groupBox12.ResumeLayout(false);
            this.groupBox12.PerformLayout();
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            this.pageGrRabImportEksport.ResumeLayout(false);
            this.pageGrRabImportEksport.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel9.ResumeLayout(false);
            this.panel9.PerformLayout();
            this.pageKontrahenciImport.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.panel10.ResumeLayout(false);
            this.groupBox10.ResumeLayout(false);
            this.groupBox10.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.pageArtykulyImport.ResumeLayout(false);
            this.pageArtykulyImport.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.groupBox9.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.groupBox11.ResumeLayout(false);
            this.groupBox11.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.pageArtykul.ResumeLayout(false);
            this.pageArtykul.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            this.pageKontrahent.ResumeLayout(false);
            this.groupBox7.ResumeLayout(false);
            this.pageFiks.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.gbOptimaOpcje.ResumeLayout(false);
            this.gbOptimaOpcje.PerformLayout();
            this.gbDokumentyFiks.ResumeLayout(false);
            this.gbDokumentyFiks.PerformLayout();
            this.tcImportExport.ResumeLayout(false);
            this.pageArtBaseLinker.ResumeLayout(false);
            this.groupBox21.ResumeLayout(false);
            this.panel24.ResumeLayout(false);
            this.panel24.PerformLayout();
            this.panel25.ResumeLayout(false);
            this.panel25.PerformLayout();
            this.pageAtrybutyArtykulowImport.ResumeLayout(false);
            this.pageDodatkoweNumery.ResumeLayout(false);
            this.groupBox23.ResumeLayout(false);
            this.panel27.ResumeLayout(false);
            this.panel26.ResumeLayout(false);
            this.panel26.PerformLayout();
            this.pageEksportPBR2.ResumeLayout(false);
            this.scExportPBR2.Panel1.ResumeLayout(false);
            this.scExportPBR2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.scExportPBR2)).EndInit();
            this.scExportPBR2.ResumeLayout(false);
            this.tbExportPBR2.ResumeLayout(false);
            this.tabPrefixes.ResumeLayout(false);
            this.tabPrefixes.PerformLayout();
            this.tsPrefixes.ResumeLayout(false);
            this.tsPrefixes.PerformLayout();
            this.tabCountries.ResumeLayout(false);
            this.tabCountries.PerformLayout();
            this.panelExportPBR2Top.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
