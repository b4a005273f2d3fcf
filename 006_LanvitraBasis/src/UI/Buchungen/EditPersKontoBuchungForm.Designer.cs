namespace Lanvitra.Basis.UI.Buchungen
{
	public abstract partial class EditPersKontoBuchungForm : EditBuchungForm
	{
		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.editBelegNumber = new Lanravan.UI.Controls.EnterToTabTextBox();
            this.contextMenuBeleg = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuItemUseDefaultBeleg1 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemUseDefaultBeleg2 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemUseDefaultBeleg3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.menuItemCheckDuplicates = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.menuItemSkipBelegNr = new System.Windows.Forms.ToolStripMenuItem();
            this.dateBeleg = new Lanravan.UI.Controls.DateTextBox();
            this.contextMenuDatum = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuItemUseDefaultDatum = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemUseNowDatum = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.menuItemPeriodeOnlyDatum = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemToPeriodeOnlyDatum = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.menuItemSkipDatum = new System.Windows.Forms.ToolStripMenuItem();
            this.editSkontoPercent = new Lanravan.UI.Controls.UnitTextBox();
            this.contextMenuFaelligSkonto = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuItemUseDefaultFaelligSkonto = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemUseDefault1TFaelligSkonto = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemUseDefault1WFaelligSkonto = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemUseDefault2WFaelligSkonto = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemUseDefault30TFaelligSkonto = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemUseDefault1MFaelligSkonto = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemUseDefaultSkontoFromKonto = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.menuItemUseSkontosatzFaelligSkonto = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.menuItemSkipFaelligSkonto = new System.Windows.Forms.ToolStripMenuItem();
            this.editSachKonto = new Lanravan.UI.Controls.SearchKontoTextBox();
            this.contextMenuKonto = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuItemUseDefaultKonto = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemAlwaysInSearchModeKonto = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparatorKonto = new System.Windows.Forms.ToolStripSeparator();
            this.menuItemEditKonto = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.menuItemSkipKonto = new System.Windows.Forms.ToolStripMenuItem();
            this.editTaxPercent = new Lanravan.UI.Controls.UnitTextBox();
            this.contextMenuTaxPercent = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuItemKommaautomatikTaxPercent = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.menuItemSkipTaxPercent = new System.Windows.Forms.ToolStripMenuItem();
            this.dateFaelligSkonto = new Lanravan.UI.Controls.DateTextBox();
            this.editPersKonto = new Lanravan.UI.Controls.SearchKontoTextBox();
            this.labelBetrag = new System.Windows.Forms.Label();
            this.editBetrag = new Lanravan.UI.Controls.UnitTextBox();
            this.contextMenuBetrag = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuItemKommaautomatikBetrag = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemUseDefaultBetrag = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.menuItemSkipBetrag = new System.Windows.Forms.ToolStripMenuItem();
            this.editMemo = new System.Windows.Forms.TextBox();
            this.contextMenuErlaeuterung = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuItemNotiz = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemWarnung = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemSteuerwarnung = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.menuItemSkipErlaeuterung = new System.Windows.Forms.ToolStripMenuItem();
            this.buttonKS = new System.Windows.Forms.Button();
            this.buttonSplit = new System.Windows.Forms.Button();
            this.contextMenuSplit = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuItemSplitthinweis = new System.Windows.Forms.ToolStripMenuItem();
            this.labelErlauterung = new System.Windows.Forms.Label();
            this.editTax = new Lanravan.UI.Controls.UnitTextBox();
            this.contextMenuTax = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuItemKommaautomatikTax = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.menuItemSkipTax = new System.Windows.Forms.ToolStripMenuItem();
            this.dateFaellig = new Lanravan.UI.Controls.DateTextBox();
            this.contextMenuFaellig = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuItemUseDefaultFaellig = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemUseDefault1TFaellig = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemUseDefault1WFaellig = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemUseDefault2WFaellig = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemUseDefault30TFaellig = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemUseDefault1MFaellig = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemUseDefaultFaelligFromKonto = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.menuItemSkipFaellig = new System.Windows.Forms.ToolStripMenuItem();
            this.editBuchungstext = new Lanravan.UI.Controls.SearchTextBox();
            this.contextMenuBuchungstext = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuItemPerskontoName = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemFileNameImport = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.menuItemSkipBuchungstext = new System.Windows.Forms.ToolStripMenuItem();
            this.labelBuchungstext = new System.Windows.Forms.Label();
            this.labelSachkonto = new System.Windows.Forms.Label();
            this.labelPersKonto = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.toolTipKonto = new System.Windows.Forms.ToolTip(this.components);
            this.contextMenuImport = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuItemImportBeleg = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemImportStapelBeleg = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemCopyBeleg = new System.Windows.Forms.ToolStripMenuItem();
            this.labelBelegNr = new System.Windows.Forms.Label();
            this.labelBelegDat = new System.Windows.Forms.Label();
            this.labelFaelligSkto = new System.Windows.Forms.Label();
            this.labelFaellig = new System.Windows.Forms.Label();
            this.labelSteuer = new System.Windows.Forms.Label();
            this.labelSteuersatz = new System.Windows.Forms.Label();
            this.editRefNr = new Lanravan.UI.Controls.EnterToTabTextBox();
            this.labelRefNr = new System.Windows.Forms.Label();
            this.contextMenuBeleg.SuspendLayout();
            this.contextMenuDatum.SuspendLayout();
            this.contextMenuFaelligSkonto.SuspendLayout();
            this.contextMenuKonto.SuspendLayout();
            this.contextMenuTaxPercent.SuspendLayout();
            this.contextMenuBetrag.SuspendLayout();
            this.contextMenuErlaeuterung.SuspendLayout();
            this.contextMenuSplit.SuspendLayout();
            this.contextMenuTax.SuspendLayout();
            this.contextMenuFaellig.SuspendLayout();
            this.contextMenuBuchungstext.SuspendLayout();
            this.contextMenuImport.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonImport
            // 
            this.buttonImport.FlatAppearance.BorderSize = 0;
            // 
            // buttonScan
            // 
            this.buttonScan.FlatAppearance.BorderSize = 0;
            // 
            // buttonTemplates
            // 
            this.buttonTemplates.FlatAppearance.BorderSize = 0;
            // 
            // buttonSave
            // 
            this.buttonSave.FlatAppearance.BorderSize = 0;
            // 
            // buttonDelete
            // 
            this.buttonDelete.FlatAppearance.BorderSize = 0;
            // 
            // editBelegNumber
            // 
            this.editBelegNumber.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(231)))));
            this.editBelegNumber.ContextMenuStrip = this.contextMenuBeleg;
            this.editBelegNumber.EnterIsTab = true;
            this.editBelegNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editBelegNumber.Location = new System.Drawing.Point(430, 27);
            this.editBelegNumber.Margin = new System.Windows.Forms.Padding(1, 1, 8, 1);
            this.editBelegNumber.Name = "editBelegNumber";
            this.editBelegNumber.Size = new System.Drawing.Size(100, 21);
            this.editBelegNumber.TabIndex = 2;
            this.editBelegNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.editBelegNumber.WantsDefault = false;
            this.editBelegNumber.Leave += new System.EventHandler(this.OnLeaveBelegNummer);
            this.editBelegNumber.Enter += new System.EventHandler(this.OnEnter);
            // 
            // contextMenuBeleg
            // 
            this.contextMenuBeleg.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemUseDefaultBeleg1,
            this.menuItemUseDefaultBeleg2,
            this.menuItemUseDefaultBeleg3,
            this.toolStripSeparator3,
            this.menuItemCheckDuplicates,
            this.toolStripSeparator8,
            this.menuItemSkipBelegNr});
            this.contextMenuBeleg.Name = "contextMenuBeleg";
            this.contextMenuBeleg.Size = new System.Drawing.Size(355, 126);
            this.contextMenuBeleg.Opening += new System.ComponentModel.CancelEventHandler(this.OnOpeningMenuBeleg);
            // 
            // menuItemUseDefaultBeleg1
            // 
            this.menuItemUseDefaultBeleg1.CheckOnClick = true;
            this.menuItemUseDefaultBeleg1.Name = "menuItemUseDefaultBeleg1";
            this.menuItemUseDefaultBeleg1.Size = new System.Drawing.Size(354, 22);
            this.menuItemUseDefaultBeleg1.Text = "Nummer aus letzter Erfassung &schleppen";
            this.menuItemUseDefaultBeleg1.Click += new System.EventHandler(this.OnBelegNrOptionsChanged);
            // 
            // menuItemUseDefaultBeleg2
            // 
            this.menuItemUseDefaultBeleg2.CheckOnClick = true;
            this.menuItemUseDefaultBeleg2.Name = "menuItemUseDefaultBeleg2";
            this.menuItemUseDefaultBeleg2.Size = new System.Drawing.Size(354, 22);
            this.menuItemUseDefaultBeleg2.Text = "Nummer aus letzter Erfassung &aufsteigend schleppen";
            this.menuItemUseDefaultBeleg2.Click += new System.EventHandler(this.OnBelegNrOptionsChanged);
            // 
            // menuItemUseDefaultBeleg3
            // 
            this.menuItemUseDefaultBeleg3.CheckOnClick = true;
            this.menuItemUseDefaultBeleg3.Name = "menuItemUseDefaultBeleg3";
            this.menuItemUseDefaultBeleg3.Size = new System.Drawing.Size(354, 22);
            this.menuItemUseDefaultBeleg3.Text = "Nummer aus letzter Erfassung a&bsteigend schleppen";
            this.menuItemUseDefaultBeleg3.Click += new System.EventHandler(this.OnBelegNrOptionsChanged);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(351, 6);
            // 
            // menuItemCheckDuplicates
            // 
            this.menuItemCheckDuplicates.CheckOnClick = true;
            this.menuItemCheckDuplicates.Name = "menuItemCheckDuplicates";
            this.menuItemCheckDuplicates.Size = new System.Drawing.Size(354, 22);
            this.menuItemCheckDuplicates.Text = "Auf &Doppelvorgang prüfen";
            this.menuItemCheckDuplicates.Click += new System.EventHandler(this.OnCheckDuplicatesChanged);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(351, 6);
            // 
            // menuItemSkipBelegNr
            // 
            this.menuItemSkipBelegNr.CheckOnClick = true;
            this.menuItemSkipBelegNr.Name = "menuItemSkipBelegNr";
            this.menuItemSkipBelegNr.Size = new System.Drawing.Size(354, 22);
            this.menuItemSkipBelegNr.Text = "&Feld überspringen";
            this.menuItemSkipBelegNr.Click += new System.EventHandler(this.OnFeldUeberspringenChanged);
            // 
            // dateBeleg
            // 
            this.dateBeleg.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(231)))));
            this.dateBeleg.ContextMenuStrip = this.contextMenuDatum;
            this.dateBeleg.EnterIsTab = true;
            this.dateBeleg.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dateBeleg.Format = "d";
            this.dateBeleg.Location = new System.Drawing.Point(328, 27);
            this.dateBeleg.Margin = new System.Windows.Forms.Padding(1);
            this.dateBeleg.Name = "dateBeleg";
            this.dateBeleg.ReferenceDate = null;
            this.dateBeleg.Size = new System.Drawing.Size(100, 21);
            this.dateBeleg.TabIndex = 1;
            this.dateBeleg.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.dateBeleg.Value = null;
            this.dateBeleg.WantsDefault = false;
            this.dateBeleg.Leave += new System.EventHandler(this.OnLeaveBelegDate);
            this.dateBeleg.Enter += new System.EventHandler(this.OnEnter);
            // 
            // contextMenuDatum
            // 
            this.contextMenuDatum.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemUseDefaultDatum,
            this.menuItemUseNowDatum,
            this.toolStripSeparator1,
            this.menuItemPeriodeOnlyDatum,
            this.menuItemToPeriodeOnlyDatum,
            this.toolStripSeparator10,
            this.menuItemSkipDatum});
            this.contextMenuDatum.Name = "contextMenuDatum";
            this.contextMenuDatum.Size = new System.Drawing.Size(316, 126);
            this.contextMenuDatum.Opening += new System.ComponentModel.CancelEventHandler(this.OnOpeningMenuDatum);
            // 
            // menuItemUseDefaultDatum
            // 
            this.menuItemUseDefaultDatum.CheckOnClick = true;
            this.menuItemUseDefaultDatum.Name = "menuItemUseDefaultDatum";
            this.menuItemUseDefaultDatum.Size = new System.Drawing.Size(315, 22);
            this.menuItemUseDefaultDatum.Text = "Datum aus letzter Erfassung &schleppen";
            this.menuItemUseDefaultDatum.Click += new System.EventHandler(this.OnDateOptionsChanged);
            // 
            // menuItemUseNowDatum
            // 
            this.menuItemUseNowDatum.CheckOnClick = true;
            this.menuItemUseNowDatum.Name = "menuItemUseNowDatum";
            this.menuItemUseNowDatum.Size = new System.Drawing.Size(315, 22);
            this.menuItemUseNowDatum.Text = "Automatisch &Systemdatum übernehmen";
            this.menuItemUseNowDatum.Click += new System.EventHandler(this.OnDateOptionsChanged);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(312, 6);
            // 
            // menuItemPeriodeOnlyDatum
            // 
            this.menuItemPeriodeOnlyDatum.CheckOnClick = true;
            this.menuItemPeriodeOnlyDatum.Name = "menuItemPeriodeOnlyDatum";
            this.menuItemPeriodeOnlyDatum.Size = new System.Drawing.Size(315, 22);
            this.menuItemPeriodeOnlyDatum.Text = "Eingabe nur aktuelle &Periode möglich";
            this.menuItemPeriodeOnlyDatum.Click += new System.EventHandler(this.OnPeriodeChanged);
            // 
            // menuItemToPeriodeOnlyDatum
            // 
            this.menuItemToPeriodeOnlyDatum.CheckOnClick = true;
            this.menuItemToPeriodeOnlyDatum.Name = "menuItemToPeriodeOnlyDatum";
            this.menuItemToPeriodeOnlyDatum.Size = new System.Drawing.Size(315, 22);
            this.menuItemToPeriodeOnlyDatum.Text = "Eingabe nur &bis zur aktuellen Periode möglich";
            this.menuItemToPeriodeOnlyDatum.Click += new System.EventHandler(this.OnPeriodeChanged);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(312, 6);
            // 
            // menuItemSkipDatum
            // 
            this.menuItemSkipDatum.CheckOnClick = true;
            this.menuItemSkipDatum.Name = "menuItemSkipDatum";
            this.menuItemSkipDatum.Size = new System.Drawing.Size(315, 22);
            this.menuItemSkipDatum.Text = "&Feld überspringen";
            this.menuItemSkipDatum.Click += new System.EventHandler(this.OnFeldUeberspringenChanged);
            // 
            // editSkontoPercent
            // 
            this.editSkontoPercent.AllowNegative = false;
            this.editSkontoPercent.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(231)))));
            this.editSkontoPercent.ContextMenuStrip = this.contextMenuFaelligSkonto;
            this.editSkontoPercent.DefaultAdd = 0;
            this.editSkontoPercent.EnteringCents = false;
            this.editSkontoPercent.EnterIsTab = true;
            this.editSkontoPercent.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editSkontoPercent.IsCurrency = true;
            this.editSkontoPercent.Location = new System.Drawing.Point(430, 50);
            this.editSkontoPercent.Margin = new System.Windows.Forms.Padding(1, 1, 0, 1);
            this.editSkontoPercent.MaxLength = 28;
            this.editSkontoPercent.Name = "editSkontoPercent";
            this.editSkontoPercent.Round = false;
            this.editSkontoPercent.Size = new System.Drawing.Size(38, 21);
            this.editSkontoPercent.TabIndex = 5;
            this.editSkontoPercent.Unit = "%";
            this.editSkontoPercent.WantsDefault = false;
            this.editSkontoPercent.Leave += new System.EventHandler(this.OnLeaveSkontoPercent);
            this.editSkontoPercent.Enter += new System.EventHandler(this.OnEnter);
            // 
            // contextMenuFaelligSkonto
            // 
            this.contextMenuFaelligSkonto.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemUseDefaultFaelligSkonto,
            this.menuItemUseDefault1TFaelligSkonto,
            this.menuItemUseDefault1WFaelligSkonto,
            this.menuItemUseDefault2WFaelligSkonto,
            this.menuItemUseDefault30TFaelligSkonto,
            this.menuItemUseDefault1MFaelligSkonto,
            this.menuItemUseDefaultSkontoFromKonto,
            this.toolStripSeparator2,
            this.menuItemUseSkontosatzFaelligSkonto,
            this.toolStripSeparator5,
            this.menuItemSkipFaelligSkonto});
            this.contextMenuFaelligSkonto.Name = "contextMenuFaelligSkonto";
            this.contextMenuFaelligSkonto.Size = new System.Drawing.Size(288, 214);
            this.contextMenuFaelligSkonto.Opening += new System.ComponentModel.CancelEventHandler(this.OnOpeningMenuFaelligSkonto);
            // 
            // menuItemUseDefaultFaelligSkonto
            // 
            this.menuItemUseDefaultFaelligSkonto.CheckOnClick = true;
            this.menuItemUseDefaultFaelligSkonto.Name = "menuItemUseDefaultFaelligSkonto";
            this.menuItemUseDefaultFaelligSkonto.Size = new System.Drawing.Size(287, 22);
            this.menuItemUseDefaultFaelligSkonto.Text = "Datum aus letzter Erfassung &schleppen";
            this.menuItemUseDefaultFaelligSkonto.Click += new System.EventHandler(this.OnSkontoOptionsChanged);
            // 
            // menuItemUseDefault1TFaelligSkonto
            // 
            this.menuItemUseDefault1TFaelligSkonto.CheckOnClick = true;
            this.menuItemUseDefault1TFaelligSkonto.Name = "menuItemUseDefault1TFaelligSkonto";
            this.menuItemUseDefault1TFaelligSkonto.Size = new System.Drawing.Size(287, 22);
            this.menuItemUseDefault1TFaelligSkonto.Text = "Belegdatum + 1 &Tag";
            this.menuItemUseDefault1TFaelligSkonto.Click += new System.EventHandler(this.OnSkontoOptionsChanged);
            // 
            // menuItemUseDefault1WFaelligSkonto
            // 
            this.menuItemUseDefault1WFaelligSkonto.CheckOnClick = true;
            this.menuItemUseDefault1WFaelligSkonto.Name = "menuItemUseDefault1WFaelligSkonto";
            this.menuItemUseDefault1WFaelligSkonto.Size = new System.Drawing.Size(287, 22);
            this.menuItemUseDefault1WFaelligSkonto.Text = "Belegdatum + 1 &Woche";
            this.menuItemUseDefault1WFaelligSkonto.Click += new System.EventHandler(this.OnSkontoOptionsChanged);
            // 
            // menuItemUseDefault2WFaelligSkonto
            // 
            this.menuItemUseDefault2WFaelligSkonto.CheckOnClick = true;
            this.menuItemUseDefault2WFaelligSkonto.Name = "menuItemUseDefault2WFaelligSkonto";
            this.menuItemUseDefault2WFaelligSkonto.Size = new System.Drawing.Size(287, 22);
            this.menuItemUseDefault2WFaelligSkonto.Text = "Belegdatum + &2 Wochen";
            this.menuItemUseDefault2WFaelligSkonto.Click += new System.EventHandler(this.OnSkontoOptionsChanged);
            // 
            // menuItemUseDefault30TFaelligSkonto
            // 
            this.menuItemUseDefault30TFaelligSkonto.CheckOnClick = true;
            this.menuItemUseDefault30TFaelligSkonto.Name = "menuItemUseDefault30TFaelligSkonto";
            this.menuItemUseDefault30TFaelligSkonto.Size = new System.Drawing.Size(287, 22);
            this.menuItemUseDefault30TFaelligSkonto.Text = "Belegdatum + &30 Tage";
            this.menuItemUseDefault30TFaelligSkonto.Click += new System.EventHandler(this.OnSkontoOptionsChanged);
            // 
            // menuItemUseDefault1MFaelligSkonto
            // 
            this.menuItemUseDefault1MFaelligSkonto.CheckOnClick = true;
            this.menuItemUseDefault1MFaelligSkonto.Name = "menuItemUseDefault1MFaelligSkonto";
            this.menuItemUseDefault1MFaelligSkonto.Size = new System.Drawing.Size(287, 22);
            this.menuItemUseDefault1MFaelligSkonto.Text = "Belegdatum + 1 &Monat";
            this.menuItemUseDefault1MFaelligSkonto.Click += new System.EventHandler(this.OnSkontoOptionsChanged);
            // 
            // menuItemUseDefaultSkontoFromKonto
            // 
            this.menuItemUseDefaultSkontoFromKonto.CheckOnClick = true;
            this.menuItemUseDefaultSkontoFromKonto.Name = "menuItemUseDefaultSkontoFromKonto";
            this.menuItemUseDefaultSkontoFromKonto.Size = new System.Drawing.Size(287, 22);
            this.menuItemUseDefaultSkontoFromKonto.Text = "Übernahme &Kondition aus Kundenkonto";
            this.menuItemUseDefaultSkontoFromKonto.Click += new System.EventHandler(this.OnSkontoOptionsChanged);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(284, 6);
            // 
            // menuItemUseSkontosatzFaelligSkonto
            // 
            this.menuItemUseSkontosatzFaelligSkonto.CheckOnClick = true;
            this.menuItemUseSkontosatzFaelligSkonto.Name = "menuItemUseSkontosatzFaelligSkonto";
            this.menuItemUseSkontosatzFaelligSkonto.Size = new System.Drawing.Size(287, 22);
            this.menuItemUseSkontosatzFaelligSkonto.Text = "Mit &Skontosatzabfrage";
            this.menuItemUseSkontosatzFaelligSkonto.Click += new System.EventHandler(this.OnUseSkontosatzChanged);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(284, 6);
            // 
            // menuItemSkipFaelligSkonto
            // 
            this.menuItemSkipFaelligSkonto.CheckOnClick = true;
            this.menuItemSkipFaelligSkonto.Name = "menuItemSkipFaelligSkonto";
            this.menuItemSkipFaelligSkonto.Size = new System.Drawing.Size(287, 22);
            this.menuItemSkipFaelligSkonto.Text = "&Feld überspringen";
            this.menuItemSkipFaelligSkonto.Click += new System.EventHandler(this.OnFeldUeberspringenChanged);
            // 
            // editSachKonto
            // 
            this.editSachKonto.AlwaysInSearchMode = false;
            this.editSachKonto.AppendText = null;
            this.editSachKonto.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(231)))));
            this.editSachKonto.ContextMenuStrip = this.contextMenuKonto;
            this.editSachKonto.EnterIsTab = true;
            this.editSachKonto.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editSachKonto.Location = new System.Drawing.Point(226, 73);
            this.editSachKonto.Margin = new System.Windows.Forms.Padding(1);
            this.editSachKonto.Name = "editSachKonto";
            this.editSachKonto.SearchMode = false;
            this.editSachKonto.Size = new System.Drawing.Size(100, 21);
            this.editSachKonto.TabIndex = 7;
            this.editSachKonto.Text = "1";
            this.editSachKonto.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.editSachKonto.Value = 1;
            this.editSachKonto.WantsDefault = false;
            this.editSachKonto.Enter += new System.EventHandler(this.OnEnter);
            this.editSachKonto.Leave += new System.EventHandler(this.OnLeaveSachkonto);
            this.editSachKonto.SearchEvent += new Lanravan.UI.Controls.SearchEventHandler(this.OnSearchSachKonto);
            // 
            // contextMenuKonto
            // 
            this.contextMenuKonto.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemUseDefaultKonto,
            this.menuItemAlwaysInSearchModeKonto,
            this.toolStripSeparatorKonto,
            this.menuItemEditKonto,
            this.toolStripSeparator9,
            this.menuItemSkipKonto});
            this.contextMenuKonto.Name = "contextMenuKonto";
            this.contextMenuKonto.Size = new System.Drawing.Size(290, 104);
            this.contextMenuKonto.Opening += new System.ComponentModel.CancelEventHandler(this.OnOpeningMenuKonto);
            // 
            // menuItemUseDefaultKonto
            // 
            this.menuItemUseDefaultKonto.CheckOnClick = true;
            this.menuItemUseDefaultKonto.Name = "menuItemUseDefaultKonto";
            this.menuItemUseDefaultKonto.Size = new System.Drawing.Size(289, 22);
            this.menuItemUseDefaultKonto.Text = "Nummer aus letzter Erfassung &schleppen";
            this.menuItemUseDefaultKonto.Click += new System.EventHandler(this.OnKontoOptionsChanged);
            // 
            // menuItemAlwaysInSearchModeKonto
            // 
            this.menuItemAlwaysInSearchModeKonto.CheckOnClick = true;
            this.menuItemAlwaysInSearchModeKonto.Name = "menuItemAlwaysInSearchModeKonto";
            this.menuItemAlwaysInSearchModeKonto.Size = new System.Drawing.Size(289, 22);
            this.menuItemAlwaysInSearchModeKonto.Text = "Sofort in Such&modus gehen";
            this.menuItemAlwaysInSearchModeKonto.Click += new System.EventHandler(this.OnAlwaysInSearchModeChanged);
            // 
            // toolStripSeparatorKonto
            // 
            this.toolStripSeparatorKonto.Name = "toolStripSeparatorKonto";
            this.toolStripSeparatorKonto.Size = new System.Drawing.Size(286, 6);
            // 
            // menuItemEditKonto
            // 
            this.menuItemEditKonto.Name = "menuItemEditKonto";
            this.menuItemEditKonto.Size = new System.Drawing.Size(289, 22);
            this.menuItemEditKonto.Text = "Konto &bearbeiten";
            this.menuItemEditKonto.Click += new System.EventHandler(this.OnEditKonto);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(286, 6);
            // 
            // menuItemSkipKonto
            // 
            this.menuItemSkipKonto.CheckOnClick = true;
            this.menuItemSkipKonto.Name = "menuItemSkipKonto";
            this.menuItemSkipKonto.Size = new System.Drawing.Size(289, 22);
            this.menuItemSkipKonto.Text = "&Feld überspringen";
            this.menuItemSkipKonto.Click += new System.EventHandler(this.OnFeldUeberspringenChanged);
            // 
            // editTaxPercent
            // 
            this.editTaxPercent.AllowNegative = false;
            this.editTaxPercent.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(231)))));
            this.editTaxPercent.ContextMenuStrip = this.contextMenuTaxPercent;
            this.editTaxPercent.DefaultAdd = 0;
            this.editTaxPercent.EnteringCents = false;
            this.editTaxPercent.EnterIsTab = true;
            this.editTaxPercent.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTaxPercent.IsCurrency = true;
            this.editTaxPercent.Location = new System.Drawing.Point(328, 73);
            this.editTaxPercent.Margin = new System.Windows.Forms.Padding(1);
            this.editTaxPercent.MaxLength = 28;
            this.editTaxPercent.Name = "editTaxPercent";
            this.editTaxPercent.ReadOnly = true;
            this.editTaxPercent.Round = false;
            this.editTaxPercent.Size = new System.Drawing.Size(100, 21);
            this.editTaxPercent.TabIndex = 8;
            this.editTaxPercent.Text = "0,00%";
            this.editTaxPercent.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.editTaxPercent.Unit = "%";
            this.editTaxPercent.WantsDefault = false;
            this.editTaxPercent.Leave += new System.EventHandler(this.OnLeaveTaxPercent);
            this.editTaxPercent.Enter += new System.EventHandler(this.OnEnterTax);
            // 
            // contextMenuTaxPercent
            // 
            this.contextMenuTaxPercent.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemKommaautomatikTaxPercent,
            this.toolStripSeparator11,
            this.menuItemSkipTaxPercent});
            this.contextMenuTaxPercent.Name = "contextMenuStrip1";
            this.contextMenuTaxPercent.Size = new System.Drawing.Size(170, 54);
            this.contextMenuTaxPercent.Opening += new System.ComponentModel.CancelEventHandler(this.OnOpeningMenuTaxPercent);
            // 
            // menuItemKommaautomatikTaxPercent
            // 
            this.menuItemKommaautomatikTaxPercent.CheckOnClick = true;
            this.menuItemKommaautomatikTaxPercent.Name = "menuItemKommaautomatikTaxPercent";
            this.menuItemKommaautomatikTaxPercent.Size = new System.Drawing.Size(169, 22);
            this.menuItemKommaautomatikTaxPercent.Text = "Eingabe in &Cent";
            this.menuItemKommaautomatikTaxPercent.Click += new System.EventHandler(this.OnEnterPercentInCentChanged);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(166, 6);
            // 
            // menuItemSkipTaxPercent
            // 
            this.menuItemSkipTaxPercent.CheckOnClick = true;
            this.menuItemSkipTaxPercent.Name = "menuItemSkipTaxPercent";
            this.menuItemSkipTaxPercent.Size = new System.Drawing.Size(169, 22);
            this.menuItemSkipTaxPercent.Text = "&Feld überspringen";
            this.menuItemSkipTaxPercent.Click += new System.EventHandler(this.OnFeldUeberspringenChanged);
            // 
            // dateFaelligSkonto
            // 
            this.dateFaelligSkonto.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(231)))));
            this.dateFaelligSkonto.ContextMenuStrip = this.contextMenuFaelligSkonto;
            this.dateFaelligSkonto.EnterIsTab = true;
            this.dateFaelligSkonto.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dateFaelligSkonto.Format = "dd.MM.yy";
            this.dateFaelligSkonto.Location = new System.Drawing.Point(468, 50);
            this.dateFaelligSkonto.Margin = new System.Windows.Forms.Padding(0, 1, 8, 1);
            this.dateFaelligSkonto.Name = "dateFaelligSkonto";
            this.dateFaelligSkonto.ReferenceDate = null;
            this.dateFaelligSkonto.Size = new System.Drawing.Size(62, 21);
            this.dateFaelligSkonto.TabIndex = 6;
            this.dateFaelligSkonto.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.dateFaelligSkonto.Value = null;
            this.dateFaelligSkonto.WantsDefault = false;
            this.dateFaelligSkonto.Leave += new System.EventHandler(this.OnLeaveFaelligSkonto);
            this.dateFaelligSkonto.Enter += new System.EventHandler(this.OnEnter);
            // 
            // editPersKonto
            // 
            this.editPersKonto.AlwaysInSearchMode = false;
            this.editPersKonto.AppendText = null;
            this.editPersKonto.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(231)))));
            this.editPersKonto.ContextMenuStrip = this.contextMenuKonto;
            this.editPersKonto.EnterIsTab = true;
            this.editPersKonto.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editPersKonto.Location = new System.Drawing.Point(226, 50);
            this.editPersKonto.Margin = new System.Windows.Forms.Padding(1);
            this.editPersKonto.Name = "editPersKonto";
            this.editPersKonto.SearchMode = false;
            this.editPersKonto.Size = new System.Drawing.Size(100, 21);
            this.editPersKonto.TabIndex = 3;
            this.editPersKonto.Text = "1";
            this.editPersKonto.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.editPersKonto.Value = 1;
            this.editPersKonto.WantsDefault = false;
            this.editPersKonto.Enter += new System.EventHandler(this.OnEnter);
            this.editPersKonto.Leave += new System.EventHandler(this.OnLeavePersKonto);
            this.editPersKonto.SearchEvent += new Lanravan.UI.Controls.SearchEventHandler(this.OnSearchPersKonto);
            // 
            // labelBetrag
            // 
            this.labelBetrag.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelBetrag.Location = new System.Drawing.Point(4, 28);
            this.labelBetrag.Margin = new System.Windows.Forms.Padding(0);
            this.labelBetrag.Name = "labelBetrag";
            this.labelBetrag.Size = new System.Drawing.Size(85, 20);
            this.labelBetrag.TabIndex = 54;
            this.labelBetrag.Text = "Betrag";
            this.labelBetrag.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // editBetrag
            // 
            this.editBetrag.AllowNegative = false;
            this.editBetrag.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(231)))));
            this.editBetrag.ContextMenuStrip = this.contextMenuBetrag;
            this.editBetrag.DefaultAdd = 0;
            this.editBetrag.EnteringCents = true;
            this.editBetrag.EnterIsTab = true;
            this.editBetrag.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editBetrag.IsCurrency = true;
            this.editBetrag.Location = new System.Drawing.Point(226, 27);
            this.editBetrag.Margin = new System.Windows.Forms.Padding(1);
            this.editBetrag.MaxLength = 28;
            this.editBetrag.Name = "editBetrag";
            this.editBetrag.Round = true;
            this.editBetrag.Size = new System.Drawing.Size(100, 21);
            this.editBetrag.TabIndex = 0;
            this.editBetrag.Text = "0,00";
            this.editBetrag.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.editBetrag.WantsDefault = false;
            this.editBetrag.Leave += new System.EventHandler(this.OnLeaveBetrag);
            this.editBetrag.Enter += new System.EventHandler(this.OnEnter);
            // 
            // contextMenuBetrag
            // 
            this.contextMenuBetrag.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemKommaautomatikBetrag,
            this.menuItemUseDefaultBetrag,
            this.toolStripSeparator7,
            this.menuItemSkipBetrag});
            this.contextMenuBetrag.Name = "contextMenuBetrag";
            this.contextMenuBetrag.Size = new System.Drawing.Size(276, 98);
            this.contextMenuBetrag.Opening += new System.ComponentModel.CancelEventHandler(this.OnOpeningMenuBetrag);
            // 
            // menuItemKommaautomatikBetrag
            // 
            this.menuItemKommaautomatikBetrag.CheckOnClick = true;
            this.menuItemKommaautomatikBetrag.Name = "menuItemKommaautomatikBetrag";
            this.menuItemKommaautomatikBetrag.Size = new System.Drawing.Size(275, 22);
            this.menuItemKommaautomatikBetrag.Text = "Eingabe in &Cent";
            this.menuItemKommaautomatikBetrag.Click += new System.EventHandler(this.OnEnterAmountInCentChanged);
            // 
            // menuItemUseDefaultBetrag
            // 
            this.menuItemUseDefaultBetrag.CheckOnClick = true;
            this.menuItemUseDefaultBetrag.Name = "menuItemUseDefaultBetrag";
            this.menuItemUseDefaultBetrag.Size = new System.Drawing.Size(275, 22);
            this.menuItemUseDefaultBetrag.Text = "Betrag aus letzter Erfassung &schleppen";
            this.menuItemUseDefaultBetrag.Click += new System.EventHandler(this.OnAmountOptionsChanged);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(272, 6);
            // 
            // menuItemSkipBetrag
            // 
            this.menuItemSkipBetrag.CheckOnClick = true;
            this.menuItemSkipBetrag.Name = "menuItemSkipBetrag";
            this.menuItemSkipBetrag.Size = new System.Drawing.Size(275, 22);
            this.menuItemSkipBetrag.Text = "&Feld überspringen";
            this.menuItemSkipBetrag.Click += new System.EventHandler(this.OnFeldUeberspringenChanged);
            // 
            // editMemo
            // 
            this.editMemo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(231)))));
            this.editMemo.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.editMemo.ContextMenuStrip = this.contextMenuErlaeuterung;
            this.editMemo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editMemo.Location = new System.Drawing.Point(7, 142);
            this.editMemo.Margin = new System.Windows.Forms.Padding(8, 1, 8, 1);
            this.editMemo.Multiline = true;
            this.editMemo.Name = "editMemo";
            this.editMemo.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.editMemo.Size = new System.Drawing.Size(522, 51);
            this.editMemo.TabIndex = 12;
            this.editMemo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnKeyDownMemo);
            this.editMemo.Leave += new System.EventHandler(this.OnLeaveMemo);
            this.editMemo.Enter += new System.EventHandler(this.OnEnter);
            // 
            // contextMenuErlaeuterung
            // 
            this.contextMenuErlaeuterung.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemNotiz,
            this.menuItemWarnung,
            this.menuItemSteuerwarnung,
            this.toolStripSeparator4,
            this.menuItemSkipErlaeuterung});
            this.contextMenuErlaeuterung.Name = "contextMenuErlaeuterung";
            this.contextMenuErlaeuterung.Size = new System.Drawing.Size(234, 98);
            this.contextMenuErlaeuterung.Opening += new System.ComponentModel.CancelEventHandler(this.OnOpeningMenuErlaeuterung);
            // 
            // menuItemNotiz
            // 
            this.menuItemNotiz.CheckOnClick = true;
            this.menuItemNotiz.Name = "menuItemNotiz";
            this.menuItemNotiz.Size = new System.Drawing.Size(233, 22);
            this.menuItemNotiz.Text = "Erläuterung ist Buchungs&notiz";
            this.menuItemNotiz.Click += new System.EventHandler(this.OnMemoTypeChanged);
            // 
            // menuItemWarnung
            // 
            this.menuItemWarnung.CheckOnClick = true;
            this.menuItemWarnung.Name = "menuItemWarnung";
            this.menuItemWarnung.Size = new System.Drawing.Size(233, 22);
            this.menuItemWarnung.Text = "Erläuterung ist &Warnhinweis";
            this.menuItemWarnung.Click += new System.EventHandler(this.OnMemoTypeChanged);
            // 
            // menuItemSteuerwarnung
            // 
            this.menuItemSteuerwarnung.CheckOnClick = true;
            this.menuItemSteuerwarnung.Name = "menuItemSteuerwarnung";
            this.menuItemSteuerwarnung.Size = new System.Drawing.Size(233, 22);
            this.menuItemSteuerwarnung.Text = "Erläuterung ist &Steuerwarnung";
            this.menuItemSteuerwarnung.Click += new System.EventHandler(this.OnMemoTypeChanged);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(230, 6);
            // 
            // menuItemSkipErlaeuterung
            // 
            this.menuItemSkipErlaeuterung.CheckOnClick = true;
            this.menuItemSkipErlaeuterung.Name = "menuItemSkipErlaeuterung";
            this.menuItemSkipErlaeuterung.Size = new System.Drawing.Size(233, 22);
            this.menuItemSkipErlaeuterung.Text = "&Feld überspringen";
            this.menuItemSkipErlaeuterung.Click += new System.EventHandler(this.OnFeldUeberspringenChanged);
            // 
            // buttonKS
            // 
            this.buttonKS.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(231)))));
            this.buttonKS.FlatAppearance.BorderSize = 0;
            this.buttonKS.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonKS.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonKS.Location = new System.Drawing.Point(328, 200);
            this.buttonKS.Name = "buttonKS";
            this.buttonKS.Size = new System.Drawing.Size(100, 25);
            this.buttonKS.TabIndex = 25;
            this.buttonKS.Text = "&Kostenstellen";
            this.buttonKS.UseVisualStyleBackColor = false;
            this.buttonKS.Click += new System.EventHandler(this.OnKS);
            this.buttonKS.Leave += new System.EventHandler(this.OnLeave);
            this.buttonKS.Enter += new System.EventHandler(this.OnEnter);
            // 
            // buttonSplit
            // 
            this.buttonSplit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(231)))));
            this.buttonSplit.ContextMenuStrip = this.contextMenuSplit;
            this.buttonSplit.FlatAppearance.BorderSize = 0;
            this.buttonSplit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonSplit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonSplit.Location = new System.Drawing.Point(226, 200);
            this.buttonSplit.Name = "buttonSplit";
            this.buttonSplit.Size = new System.Drawing.Size(100, 25);
            this.buttonSplit.TabIndex = 24;
            this.buttonSplit.Text = "Betrag &splitten";
            this.buttonSplit.UseVisualStyleBackColor = false;
            this.buttonSplit.Click += new System.EventHandler(this.OnSplit);
            this.buttonSplit.Leave += new System.EventHandler(this.OnLeave);
            this.buttonSplit.Enter += new System.EventHandler(this.OnEnter);
            // 
            // contextMenuSplit
            // 
            this.contextMenuSplit.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemSplitthinweis});
            this.contextMenuSplit.Name = "contextMenuSplit";
            this.contextMenuSplit.Size = new System.Drawing.Size(199, 26);
            // 
            // menuItemSplitthinweis
            // 
            this.menuItemSplitthinweis.Name = "menuItemSplitthinweis";
            this.menuItemSplitthinweis.Size = new System.Drawing.Size(198, 22);
            this.menuItemSplitthinweis.Text = "&Splitt-Hinweis einfügen";
            this.menuItemSplitthinweis.Click += new System.EventHandler(this.OnAddSplitAdvice);
            // 
            // labelErlauterung
            // 
            this.labelErlauterung.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelErlauterung.Location = new System.Drawing.Point(4, 120);
            this.labelErlauterung.Margin = new System.Windows.Forms.Padding(5, 0, 3, 0);
            this.labelErlauterung.Name = "labelErlauterung";
            this.labelErlauterung.Size = new System.Drawing.Size(214, 20);
            this.labelErlauterung.TabIndex = 73;
            this.labelErlauterung.Text = "Erläuterung";
            this.labelErlauterung.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // editTax
            // 
            this.editTax.AllowNegative = false;
            this.editTax.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(231)))));
            this.editTax.ContextMenuStrip = this.contextMenuTax;
            this.editTax.DefaultAdd = 0;
            this.editTax.EnteringCents = true;
            this.editTax.EnterIsTab = true;
            this.editTax.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTax.IsCurrency = true;
            this.editTax.Location = new System.Drawing.Point(430, 73);
            this.editTax.Margin = new System.Windows.Forms.Padding(1, 1, 8, 1);
            this.editTax.MaxLength = 28;
            this.editTax.Name = "editTax";
            this.editTax.ReadOnly = true;
            this.editTax.Round = true;
            this.editTax.Size = new System.Drawing.Size(100, 21);
            this.editTax.TabIndex = 9;
            this.editTax.Text = "0";
            this.editTax.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.editTax.WantsDefault = false;
            this.editTax.Leave += new System.EventHandler(this.OnLeaveTax);
            this.editTax.Enter += new System.EventHandler(this.OnEnterTax);
            // 
            // contextMenuTax
            // 
            this.contextMenuTax.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemKommaautomatikTax,
            this.toolStripSeparator12,
            this.menuItemSkipTax});
            this.contextMenuTax.Name = "contextMenuStrip1";
            this.contextMenuTax.Size = new System.Drawing.Size(170, 54);
            this.contextMenuTax.Opening += new System.ComponentModel.CancelEventHandler(this.OnOpeningMenuTax);
            // 
            // menuItemKommaautomatikTax
            // 
            this.menuItemKommaautomatikTax.CheckOnClick = true;
            this.menuItemKommaautomatikTax.Name = "menuItemKommaautomatikTax";
            this.menuItemKommaautomatikTax.Size = new System.Drawing.Size(169, 22);
            this.menuItemKommaautomatikTax.Text = "Eingabe in &Cent";
            this.menuItemKommaautomatikTax.Click += new System.EventHandler(this.OnEnterAmountInCentChanged);
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            this.toolStripSeparator12.Size = new System.Drawing.Size(166, 6);
            // 
            // menuItemSkipTax
            // 
            this.menuItemSkipTax.CheckOnClick = true;
            this.menuItemSkipTax.Name = "menuItemSkipTax";
            this.menuItemSkipTax.Size = new System.Drawing.Size(169, 22);
            this.menuItemSkipTax.Text = "&Feld überspringen";
            this.menuItemSkipTax.Click += new System.EventHandler(this.OnFeldUeberspringenChanged);
            // 
            // dateFaellig
            // 
            this.dateFaellig.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(231)))));
            this.dateFaellig.ContextMenuStrip = this.contextMenuFaellig;
            this.dateFaellig.EnterIsTab = true;
            this.dateFaellig.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dateFaellig.Format = "d";
            this.dateFaellig.Location = new System.Drawing.Point(328, 50);
            this.dateFaellig.Margin = new System.Windows.Forms.Padding(1);
            this.dateFaellig.Name = "dateFaellig";
            this.dateFaellig.ReferenceDate = null;
            this.dateFaellig.Size = new System.Drawing.Size(100, 21);
            this.dateFaellig.TabIndex = 4;
            this.dateFaellig.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.dateFaellig.Value = null;
            this.dateFaellig.WantsDefault = false;
            this.dateFaellig.Leave += new System.EventHandler(this.OnLeaveFaellig);
            this.dateFaellig.Enter += new System.EventHandler(this.OnEnter);
            // 
            // contextMenuFaellig
            // 
            this.contextMenuFaellig.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemUseDefaultFaellig,
            this.menuItemUseDefault1TFaellig,
            this.menuItemUseDefault1WFaellig,
            this.menuItemUseDefault2WFaellig,
            this.menuItemUseDefault30TFaellig,
            this.menuItemUseDefault1MFaellig,
            this.menuItemUseDefaultFaelligFromKonto,
            this.toolStripSeparator6,
            this.menuItemSkipFaellig});
            this.contextMenuFaellig.Name = "contextMenuFaellig";
            this.contextMenuFaellig.Size = new System.Drawing.Size(288, 186);
            this.contextMenuFaellig.Opening += new System.ComponentModel.CancelEventHandler(this.OnOpeningMenuFaellig);
            // 
            // menuItemUseDefaultFaellig
            // 
            this.menuItemUseDefaultFaellig.CheckOnClick = true;
            this.menuItemUseDefaultFaellig.Name = "menuItemUseDefaultFaellig";
            this.menuItemUseDefaultFaellig.Size = new System.Drawing.Size(287, 22);
            this.menuItemUseDefaultFaellig.Text = "Datum aus letzter Erfassung &schleppen";
            this.menuItemUseDefaultFaellig.Click += new System.EventHandler(this.OnFaelligOptionsChanged);
            // 
            // menuItemUseDefault1TFaellig
            // 
            this.menuItemUseDefault1TFaellig.CheckOnClick = true;
            this.menuItemUseDefault1TFaellig.Name = "menuItemUseDefault1TFaellig";
            this.menuItemUseDefault1TFaellig.Size = new System.Drawing.Size(287, 22);
            this.menuItemUseDefault1TFaellig.Text = "Belegdatum + 1 &Tag";
            this.menuItemUseDefault1TFaellig.Click += new System.EventHandler(this.OnFaelligOptionsChanged);
            // 
            // menuItemUseDefault1WFaellig
            // 
            this.menuItemUseDefault1WFaellig.CheckOnClick = true;
            this.menuItemUseDefault1WFaellig.Name = "menuItemUseDefault1WFaellig";
            this.menuItemUseDefault1WFaellig.Size = new System.Drawing.Size(287, 22);
            this.menuItemUseDefault1WFaellig.Text = "Belegdatum + 1 &Woche";
            this.menuItemUseDefault1WFaellig.Click += new System.EventHandler(this.OnFaelligOptionsChanged);
            // 
            // menuItemUseDefault2WFaellig
            // 
            this.menuItemUseDefault2WFaellig.CheckOnClick = true;
            this.menuItemUseDefault2WFaellig.Name = "menuItemUseDefault2WFaellig";
            this.menuItemUseDefault2WFaellig.Size = new System.Drawing.Size(287, 22);
            this.menuItemUseDefault2WFaellig.Text = "Belegdatum + &2 Wochen";
            this.menuItemUseDefault2WFaellig.Click += new System.EventHandler(this.OnFaelligOptionsChanged);
            // 
            // menuItemUseDefault30TFaellig
            // 
            this.menuItemUseDefault30TFaellig.CheckOnClick = true;
            this.menuItemUseDefault30TFaellig.Name = "menuItemUseDefault30TFaellig";
            this.menuItemUseDefault30TFaellig.Size = new System.Drawing.Size(287, 22);
            this.menuItemUseDefault30TFaellig.Text = "Belegdatum + &30 Tage";
            this.menuItemUseDefault30TFaellig.Click += new System.EventHandler(this.OnFaelligOptionsChanged);
            // 
            // menuItemUseDefault1MFaellig
            // 
            this.menuItemUseDefault1MFaellig.CheckOnClick = true;
            this.menuItemUseDefault1MFaellig.Name = "menuItemUseDefault1MFaellig";
            this.menuItemUseDefault1MFaellig.Size = new System.Drawing.Size(287, 22);
            this.menuItemUseDefault1MFaellig.Text = "Belegdatum + 1 &Monat";
            this.menuItemUseDefault1MFaellig.Click += new System.EventHandler(this.OnFaelligOptionsChanged);
            // 
            // menuItemUseDefaultFaelligFromKonto
            // 
            this.menuItemUseDefaultFaelligFromKonto.CheckOnClick = true;
            this.menuItemUseDefaultFaelligFromKonto.Name = "menuItemUseDefaultFaelligFromKonto";
            this.menuItemUseDefaultFaelligFromKonto.Size = new System.Drawing.Size(287, 22);
            this.menuItemUseDefaultFaelligFromKonto.Text = "Übernahme Kondition aus &Kundenkonto";
            this.menuItemUseDefaultFaelligFromKonto.Click += new System.EventHandler(this.OnFaelligOptionsChanged);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(284, 6);
            // 
            // menuItemSkipFaellig
            // 
            this.menuItemSkipFaellig.CheckOnClick = true;
            this.menuItemSkipFaellig.Name = "menuItemSkipFaellig";
            this.menuItemSkipFaellig.Size = new System.Drawing.Size(287, 22);
            this.menuItemSkipFaellig.Text = "&Feld überspringen";
            this.menuItemSkipFaellig.Click += new System.EventHandler(this.OnFeldUeberspringenChanged);
            // 
            // editBuchungstext
            // 
            this.editBuchungstext.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.editBuchungstext.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.editBuchungstext.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(231)))));
            this.editBuchungstext.ContextMenuStrip = this.contextMenuBuchungstext;
            this.editBuchungstext.EnterIsTab = true;
            this.editBuchungstext.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editBuchungstext.Location = new System.Drawing.Point(226, 96);
            this.editBuchungstext.Margin = new System.Windows.Forms.Padding(1, 1, 8, 1);
            this.editBuchungstext.Name = "editBuchungstext";
            this.editBuchungstext.SearchMode = false;
            this.editBuchungstext.SearchModeAllowed = true;
            this.editBuchungstext.Size = new System.Drawing.Size(304, 21);
            this.editBuchungstext.TabIndex = 10;
            this.editBuchungstext.WantsDefault = false;
            this.editBuchungstext.LeavingSearchMode += new Lanravan.UI.Controls.LeavingSearchEventHandler(this.OnLeavingSearchModeText);
            this.editBuchungstext.Enter += new System.EventHandler(this.OnEnter);
            this.editBuchungstext.Leave += new System.EventHandler(this.OnLeaveBuchungstext);
            this.editBuchungstext.EnteringSearchMode += new Lanravan.UI.Controls.EnteringSearchEventHandler(this.OnEnterSearchModeText);
            this.editBuchungstext.SearchEvent += new Lanravan.UI.Controls.SearchEventHandler(this.OnSearchBuchungstext);
            // 
            // contextMenuBuchungstext
            // 
            this.contextMenuBuchungstext.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemPerskontoName,
            this.menuItemFileNameImport,
            this.toolStripSeparator13,
            this.menuItemSkipBuchungstext});
            this.contextMenuBuchungstext.Name = "contextMenuBuchungstext";
            this.contextMenuBuchungstext.Size = new System.Drawing.Size(307, 76);
            this.contextMenuBuchungstext.Opening += new System.ComponentModel.CancelEventHandler(this.OnOpeningMenuBuchText);
            // 
            // menuItemPerskontoName
            // 
            this.menuItemPerskontoName.CheckOnClick = true;
            this.menuItemPerskontoName.Name = "menuItemPerskontoName";
            this.menuItemPerskontoName.Size = new System.Drawing.Size(306, 22);
            this.menuItemPerskontoName.Text = "&Name des Kunden/Lieferanten übernehmen";
            this.menuItemPerskontoName.Click += new System.EventHandler(this.OnBuchTextPersName);
            // 
            // menuItemFileNameImport
            // 
            this.menuItemFileNameImport.CheckOnClick = true;
            this.menuItemFileNameImport.Name = "menuItemFileNameImport";
            this.menuItemFileNameImport.Size = new System.Drawing.Size(306, 22);
            this.menuItemFileNameImport.Text = "&Dateiname beim Importieren übernehmen";
            this.menuItemFileNameImport.Click += new System.EventHandler(this.OnBuchTextImportFile);
            // 
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            this.toolStripSeparator13.Size = new System.Drawing.Size(303, 6);
            // 
            // menuItemSkipBuchungstext
            // 
            this.menuItemSkipBuchungstext.CheckOnClick = true;
            this.menuItemSkipBuchungstext.Name = "menuItemSkipBuchungstext";
            this.menuItemSkipBuchungstext.Size = new System.Drawing.Size(306, 22);
            this.menuItemSkipBuchungstext.Text = "&Feld überspringen";
            this.menuItemSkipBuchungstext.Click += new System.EventHandler(this.OnFeldUeberspringenChanged);
            // 
            // labelBuchungstext
            // 
            this.labelBuchungstext.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelBuchungstext.Location = new System.Drawing.Point(4, 97);
            this.labelBuchungstext.Margin = new System.Windows.Forms.Padding(5, 0, 3, 0);
            this.labelBuchungstext.Name = "labelBuchungstext";
            this.labelBuchungstext.Size = new System.Drawing.Size(215, 20);
            this.labelBuchungstext.TabIndex = 72;
            this.labelBuchungstext.Text = "Buchungstext";
            this.labelBuchungstext.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelSachkonto
            // 
            this.labelSachkonto.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSachkonto.Location = new System.Drawing.Point(4, 74);
            this.labelSachkonto.Margin = new System.Windows.Forms.Padding(5, 0, 3, 0);
            this.labelSachkonto.Name = "labelSachkonto";
            this.labelSachkonto.Size = new System.Drawing.Size(85, 20);
            this.labelSachkonto.TabIndex = 71;
            this.labelSachkonto.Text = "Erlöskonto";
            this.labelSachkonto.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelPersKonto
            // 
            this.labelPersKonto.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelPersKonto.Location = new System.Drawing.Point(4, 51);
            this.labelPersKonto.Margin = new System.Windows.Forms.Padding(5, 0, 3, 0);
            this.labelPersKonto.Name = "labelPersKonto";
            this.labelPersKonto.Size = new System.Drawing.Size(88, 20);
            this.labelPersKonto.TabIndex = 75;
            this.labelPersKonto.Text = "KundenNr";
            this.labelPersKonto.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label8
            // 
            this.label8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(146)))), ((int)(((byte)(160)))));
            this.label8.Location = new System.Drawing.Point(8, 48);
            this.label8.Margin = new System.Windows.Forms.Padding(9, 0, 9, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(211, 1);
            this.label8.TabIndex = 76;
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(146)))), ((int)(((byte)(160)))));
            this.label6.Location = new System.Drawing.Point(8, 71);
            this.label6.Margin = new System.Windows.Forms.Padding(9, 0, 9, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(211, 1);
            this.label6.TabIndex = 77;
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(146)))), ((int)(((byte)(160)))));
            this.label7.Location = new System.Drawing.Point(8, 94);
            this.label7.Margin = new System.Windows.Forms.Padding(9, 0, 9, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(211, 1);
            this.label7.TabIndex = 78;
            // 
            // label9
            // 
            this.label9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(146)))), ((int)(((byte)(160)))));
            this.label9.Location = new System.Drawing.Point(8, 117);
            this.label9.Margin = new System.Windows.Forms.Padding(9, 0, 9, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(211, 1);
            this.label9.TabIndex = 79;
            // 
            // toolTipKonto
            // 
            this.toolTipKonto.AutoPopDelay = 20000;
            this.toolTipKonto.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(174)))), ((int)(((byte)(207)))));
            this.toolTipKonto.ForeColor = System.Drawing.Color.White;
            this.toolTipKonto.InitialDelay = 100;
            this.toolTipKonto.IsBalloon = true;
            this.toolTipKonto.ReshowDelay = 0;
            this.toolTipKonto.ShowAlways = true;
            // 
            // contextMenuImport
            // 
            this.contextMenuImport.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemImportBeleg,
            this.menuItemCopyBeleg});
            this.contextMenuImport.Name = "contextMenuImport";
            this.contextMenuImport.Size = new System.Drawing.Size(265, 48);
            // 
            // menuItemImportBeleg
            // 
            this.menuItemImportBeleg.Name = "menuItemImportBeleg";
            this.menuItemImportBeleg.Size = new System.Drawing.Size(264, 22);
            this.menuItemImportBeleg.Text = "&Beleg importieren";
            this.menuItemImportBeleg.Click += new System.EventHandler(this.OnMenuImport);
            // 
            // menuItemImportStapelBeleg
            // 
            this.menuItemImportStapelBeleg.Name = "menuItemImportStapelBeleg";
            this.menuItemImportStapelBeleg.Size = new System.Drawing.Size(264, 22);
            this.menuItemImportStapelBeleg.Text = "&Stapel importieren";
            this.menuItemImportStapelBeleg.Click += new System.EventHandler(this.OnMenuImportStapel);
            // 
            // menuItemCopyBeleg
            // 
            this.menuItemCopyBeleg.Name = "menuItemCopyBeleg";
            this.menuItemCopyBeleg.Size = new System.Drawing.Size(264, 22);
            this.menuItemCopyBeleg.Text = "Beleg der letzten Erfassung &kopieren";
            this.menuItemCopyBeleg.Click += new System.EventHandler(this.OnMenuCopyPreviousBeleg);
            // 
            // labelBelegNr
            // 
            this.labelBelegNr.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelBelegNr.Location = new System.Drawing.Point(157, 28);
            this.labelBelegNr.Margin = new System.Windows.Forms.Padding(0);
            this.labelBelegNr.Name = "labelBelegNr";
            this.labelBelegNr.Size = new System.Drawing.Size(62, 20);
            this.labelBelegNr.TabIndex = 105;
            this.labelBelegNr.Text = "BelegNr";
            this.labelBelegNr.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelBelegDat
            // 
            this.labelBelegDat.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelBelegDat.Location = new System.Drawing.Point(91, 28);
            this.labelBelegDat.Margin = new System.Windows.Forms.Padding(0);
            this.labelBelegDat.Name = "labelBelegDat";
            this.labelBelegDat.Size = new System.Drawing.Size(65, 20);
            this.labelBelegDat.TabIndex = 104;
            this.labelBelegDat.Text = "BelegDat";
            this.labelBelegDat.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelFaelligSkto
            // 
            this.labelFaelligSkto.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelFaelligSkto.Location = new System.Drawing.Point(144, 51);
            this.labelFaelligSkto.Margin = new System.Windows.Forms.Padding(0);
            this.labelFaelligSkto.Name = "labelFaelligSkto";
            this.labelFaelligSkto.Size = new System.Drawing.Size(74, 20);
            this.labelFaelligSkto.TabIndex = 107;
            this.labelFaelligSkto.Text = "FälligSkto";
            this.labelFaelligSkto.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelFaellig
            // 
            this.labelFaellig.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelFaellig.Location = new System.Drawing.Point(91, 51);
            this.labelFaellig.Margin = new System.Windows.Forms.Padding(0);
            this.labelFaellig.Name = "labelFaellig";
            this.labelFaellig.Size = new System.Drawing.Size(65, 20);
            this.labelFaellig.TabIndex = 106;
            this.labelFaellig.Text = "Fällig";
            this.labelFaellig.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelSteuer
            // 
            this.labelSteuer.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSteuer.Location = new System.Drawing.Point(157, 74);
            this.labelSteuer.Margin = new System.Windows.Forms.Padding(0);
            this.labelSteuer.Name = "labelSteuer";
            this.labelSteuer.Size = new System.Drawing.Size(62, 20);
            this.labelSteuer.TabIndex = 109;
            this.labelSteuer.Text = "Steuer";
            this.labelSteuer.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelSteuersatz
            // 
            this.labelSteuersatz.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSteuersatz.Location = new System.Drawing.Point(91, 74);
            this.labelSteuersatz.Margin = new System.Windows.Forms.Padding(0);
            this.labelSteuersatz.Name = "labelSteuersatz";
            this.labelSteuersatz.Size = new System.Drawing.Size(65, 20);
            this.labelSteuersatz.TabIndex = 108;
            this.labelSteuersatz.Text = "Steuer%";
            this.labelSteuersatz.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // editRefNr
            // 
            this.editRefNr.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(231)))));
            this.editRefNr.EnterIsTab = true;
            this.editRefNr.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.editRefNr.Location = new System.Drawing.Point(226, 119);
            this.editRefNr.Name = "editRefNr";
            this.editRefNr.Size = new System.Drawing.Size(304, 21);
            this.editRefNr.TabIndex = 11;
            this.editRefNr.WantsDefault = false;
            this.editRefNr.DoubleClick += new System.EventHandler(this.OnDoubleClickRefNr);
            this.editRefNr.Leave += new System.EventHandler(this.OnLeaveRefNr);
            this.editRefNr.Enter += new System.EventHandler(this.OnRefNrEnter);
            // 
            // labelRefNr
            // 
            this.labelRefNr.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.labelRefNr.Location = new System.Drawing.Point(157, 120);
            this.labelRefNr.Name = "labelRefNr";
            this.labelRefNr.Size = new System.Drawing.Size(62, 20);
            this.labelRefNr.TabIndex = 123;
            this.labelRefNr.Text = "Ref. Nr";
            this.labelRefNr.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // EditPersKontoBuchungForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(537, 266);
            this.Controls.Add(this.editRefNr);
            this.Controls.Add(this.labelRefNr);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.labelPersKonto);
            this.Controls.Add(this.editMemo);
            this.Controls.Add(this.buttonKS);
            this.Controls.Add(this.buttonSplit);
            this.Controls.Add(this.editSkontoPercent);
            this.Controls.Add(this.labelErlauterung);
            this.Controls.Add(this.editTax);
            this.Controls.Add(this.editSachKonto);
            this.Controls.Add(this.editTaxPercent);
            this.Controls.Add(this.dateFaelligSkonto);
            this.Controls.Add(this.editPersKonto);
            this.Controls.Add(this.dateFaellig);
            this.Controls.Add(this.editBuchungstext);
            this.Controls.Add(this.labelBuchungstext);
            this.Controls.Add(this.labelSachkonto);
            this.Controls.Add(this.editBelegNumber);
            this.Controls.Add(this.dateBeleg);
            this.Controls.Add(this.labelBetrag);
            this.Controls.Add(this.editBetrag);
            this.Controls.Add(this.labelSteuer);
            this.Controls.Add(this.labelSteuersatz);
            this.Controls.Add(this.labelFaelligSkto);
            this.Controls.Add(this.labelBelegNr);
            this.Controls.Add(this.labelBelegDat);
            this.Controls.Add(this.labelFaellig);
            this.Location = new System.Drawing.Point(4, 197);
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "EditPersKontoBuchungForm";
            this.Text = "EditPersKontoBuchungForm";
            this.Load += new System.EventHandler(this.EditPersKontoBuchungForm_Load);
            this.Controls.SetChildIndex(this.labelFaellig, 0);
            this.Controls.SetChildIndex(this.labelBelegDat, 0);
            this.Controls.SetChildIndex(this.labelBelegNr, 0);
            this.Controls.SetChildIndex(this.labelFaelligSkto, 0);
            this.Controls.SetChildIndex(this.labelSteuersatz, 0);
            this.Controls.SetChildIndex(this.labelSteuer, 0);
            this.Controls.SetChildIndex(this.editBetrag, 0);
            this.Controls.SetChildIndex(this.labelBetrag, 0);
            this.Controls.SetChildIndex(this.dateBeleg, 0);
            this.Controls.SetChildIndex(this.editBelegNumber, 0);
            this.Controls.SetChildIndex(this.labelSachkonto, 0);
            this.Controls.SetChildIndex(this.labelBuchungstext, 0);
            this.Controls.SetChildIndex(this.editBuchungstext, 0);
            this.Controls.SetChildIndex(this.dateFaellig, 0);
            this.Controls.SetChildIndex(this.editPersKonto, 0);
            this.Controls.SetChildIndex(this.dateFaelligSkonto, 0);
            this.Controls.SetChildIndex(this.editTaxPercent, 0);
            this.Controls.SetChildIndex(this.editSachKonto, 0);
            this.Controls.SetChildIndex(this.editTax, 0);
            this.Controls.SetChildIndex(this.labelErlauterung, 0);
            this.Controls.SetChildIndex(this.editSkontoPercent, 0);
            this.Controls.SetChildIndex(this.buttonSplit, 0);
            this.Controls.SetChildIndex(this.buttonKS, 0);
            this.Controls.SetChildIndex(this.editMemo, 0);
            this.Controls.SetChildIndex(this.labelPersKonto, 0);
            this.Controls.SetChildIndex(this.label8, 0);
            this.Controls.SetChildIndex(this.label6, 0);
            this.Controls.SetChildIndex(this.label7, 0);
            this.Controls.SetChildIndex(this.label9, 0);
            this.Controls.SetChildIndex(this.labelRefNr, 0);
            this.Controls.SetChildIndex(this.editRefNr, 0);
            this.Controls.SetChildIndex(this.buttonWaehrung, 0);
            this.Controls.SetChildIndex(this.blockHeader1, 0);
            this.Controls.SetChildIndex(this.buttonDelete, 0);
            this.Controls.SetChildIndex(this.buttonSave, 0);
            this.Controls.SetChildIndex(this.buttonTemplates, 0);
            this.Controls.SetChildIndex(this.buttonScan, 0);
            this.Controls.SetChildIndex(this.buttonImport, 0);
            this.Controls.SetChildIndex(this.labelEditor, 0);
            this.Controls.SetChildIndex(this.labelWaehrung, 0);
            this.contextMenuBeleg.ResumeLayout(false);
            this.contextMenuDatum.ResumeLayout(false);
            this.contextMenuFaelligSkonto.ResumeLayout(false);
            this.contextMenuKonto.ResumeLayout(false);
            this.contextMenuTaxPercent.ResumeLayout(false);
            this.contextMenuBetrag.ResumeLayout(false);
            this.contextMenuErlaeuterung.ResumeLayout(false);
            this.contextMenuSplit.ResumeLayout(false);
            this.contextMenuTax.ResumeLayout(false);
            this.contextMenuFaellig.ResumeLayout(false);
            this.contextMenuBuchungstext.ResumeLayout(false);
            this.contextMenuImport.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#endregion

    }
}
