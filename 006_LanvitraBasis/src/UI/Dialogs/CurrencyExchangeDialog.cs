/*
 * Converts a booking's amount from a foreign currency into the ledger's booking currency in a
 * WinForms dialog, and writes the result back into the Buchung. The constructor picks the rate
 * date from the booking date or the current pool month, then InitializeLists fills the source
 * combo from the database currency table and the target combo with EUR, or with CHF and EUR in a
 * Swiss ledger. Changing either currency, the date, the month-rate box or the foreign amount runs
 * DisplayKurs, which fetches a rate and calls BerechnungNachKurs to show the converted amount. A
 * rate typed by the user is kept in m_decEigenKurs and wins over the fetched m_decKurs. OnOK
 * repeats the calculation, rounds it and stores amount, currency and rate on the booking.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

using Lanravan;
using Lanravan.UI.Controls;
using Lanvitra.Basis;
using Lanvitra.Basis.Objekte;
using Lanvitra.Basis.Objekte.Buchungen;

namespace Lanvitra.Basis.UI.Dialogs
{
	public class CurrencyExchangeDialog : Lanravan.Controls.UI.Dialog
	{
		public decimal m_decBetragNach = default(decimal);
		public string m_strWährung;
		protected List<Waehrung> m_listVonFremd = null;
		protected List<Waehrung> m_listNachBasis = null;
        /// <summary>
        /// Booking being converted; only the constructor taking a Buchung sets it, and the
        /// calculations read its GetBetrag whenever no foreign amount of the user's own is held.
        /// </summary>
        protected Buchung m_hCurrentBuchung = null;
        /// <summary>
        /// Foreign amount typed into editOrigBetrag; null means the booking's own amount serves as
        /// the foreign amount.
        /// </summary>
        protected decimal? m_decEigenBetrag = null;

        private System.ComponentModel.IContainer components;
        protected System.Windows.Forms.Button buttonCancel;
        protected System.Windows.Forms.Button buttonOK;
        protected System.Windows.Forms.Label label1;
        protected Lanravan.UI.Controls.EnterToTabComboBox comboVonFremdKurs;
        protected Lanravan.UI.Controls.EnterToTabTextBox editKurs;
        protected System.Windows.Forms.Label label2;
        protected System.Windows.Forms.Label label3;
        protected Lanravan.UI.Controls.EnterToTabComboBox comboNachBasisKurs;
        protected System.Windows.Forms.Label label4;
        protected Lanravan.UI.Controls.UnitTextBox editOrigBetrag;
        protected System.Windows.Forms.Label label5;
        protected Lanravan.UI.Controls.EnterToTabTextBox editBetrag;
        protected System.Windows.Forms.Label labelKursStatus;
        private Lanravan.UI.Controls.BorderColorPanel borderColorPanel;
        protected System.Windows.Forms.Label labelNachWährung;
        protected System.Windows.Forms.Label labelVonWährung;
        protected System.Windows.Forms.ContextMenuStrip contextMenuBetrag;
        protected System.Windows.Forms.ToolStripMenuItem menuItemKommaautomatikBetrag;
        protected System.Windows.Forms.DateTimePicker kursDate;
        protected System.Windows.Forms.CheckBox checkMonthKurs;

		public CurrencyExchangeDialog() :base()
		{
			InitializeComponent();
			// -2 can never equal a SelectedIndex (at least -1), so the first selection in each
			// combo always counts as a change.
			oldIndexVon = -2;
            oldIndexNach = -2;
            
        }

        public CurrencyExchangeDialog(Objekte.Buchungen.Buchung hBuchung)
            : base()
        {
            InitializeComponent();
            oldIndexVon = -2;
            oldIndexNach = -2;

            // Setting Checked and kursDate.Value raises events that reach DisplayKurs, which does
            // nothing while the combos are still empty.
            checkMonthKurs.Checked = AppContext.Context.CurrentBearbeiter.OptionCurrencyExchangeEnabled;

            // Rate date: the booking date if it has one; otherwise, with a pool, today when the
            // pool month is the current month, else the first day of the pool month.
            if( hBuchung.Datum.HasValue)
            {
               kursDate.Value = hBuchung.Datum.Value;
            }

            if (!hBuchung.Datum.HasValue)
            {
                if (AppContext.Context.CurrentPool != null)
                {
                    if (DateTime.Now.ToString("yyyyMM") == AppContext.Context.CurrentPool.Monat.ToString())
                    {
                        kursDate.Value = DateTime.Now;
                    }
                    else
                    {
                        // Monat is read as text whose first four digits are the year and next two
                        // the month.
                        kursDate.Value = new DateTime(int.Parse(AppContext.Context.CurrentPool.Monat.ToString().Substring(0, 4)), int.Parse(AppContext.Context.CurrentPool.Monat.ToString().Substring(4, 2)), 1);
                    }
                }


            }


            editOrigBetrag.EnteringCents = AppContext.Context.CurrentBearbeiter.ContextEnterAmountInCent;
            comboVonFremdKurs.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            comboVonFremdKurs.AutoCompleteSource = AutoCompleteSource.ListItems;

            comboVonFremdKurs.Focus();

            // The booking amount is the starting foreign amount shown in the field.
            editOrigBetrag.Text = hBuchung.GetBetrag().Value.ToString("0.00");
            menuItemKommaautomatikBetrag.Checked = AppContext.Context.CurrentBearbeiter.ContextEnterAmountInCent;

            // Only a Swiss ledger keeps the month-rate checkbox; elsewhere it is hidden, cleared
            // and disabled, and the cents menu keeps its default label.
            if (AppContext.Context.FibuIsCH())
            {
                menuItemKommaautomatikBetrag.Text = "Eingabe in &Rappen";
            }
            else
            {
                checkMonthKurs.Visible = false;
                checkMonthKurs.Checked = false;
                checkMonthKurs.Enabled = false;
            }
            labelVonWährung.Text = "";

            m_hCurrentBuchung = hBuchung;
            
            // Filling the lists selects the target currency, which runs OnNachIndexChanged; the
            // source currency stays unselected, so no rate is fetched yet.
            InitializeLists();
        }
        /// <summary>
        /// Virtual so a subclass can supply other currency lists; clears both combos first so it
        /// can be called again.
        /// </summary>
        protected virtual void InitializeLists()
        {
            comboVonFremdKurs.Items.Clear();
            comboNachBasisKurs.Items.Clear();

            // The pool's currency list (table Waehrung) starts as the ISO currencies of the
            // countries the runtime knows; the ones used move up (Waehrung.Verwendet).
            if (AppContext.Context.DBContext.GetCurrencyRates().Count == 0)
            {
                AppContext.Context.DBContext.SetCurrencyRates(CultureInfo.GetCultures(CultureTypes.SpecificCultures)
                    .Select(c => new RegionInfo(c.Name)).GroupBy(r => r.ISOCurrencySymbol).OrderBy(g => g.Key)
                    .Select(g => { Waehrung w = new Waehrung(); w.SetValue(g.Key, g.First().CurrencyEnglishName, 0); return w; }).ToList());
            }
            // The combo holds the database's Waehrung objects, so rates set on a selected item
            // live on those shared entries.
            this.comboVonFremdKurs.Items.AddRange(AppContext.Context.DBContext.GetCurrencyRates().ToArray());
            this.comboVonFremdKurs.DisplayMember = "Waehrungsbeschreibung";

            m_listNachBasis = new List<Waehrung>();

            // Swiss ledger: CHF at index 0 and EUR at index 1, and the target combo (disabled in
            // the designer) becomes selectable; otherwise EUR alone and the combo stays disabled.
            // OnVonIndexChanged relies on EUR being at index 1.
            if (AppContext.Context.FibuIsCH())
            {
                Waehrung chf = new Waehrung();
                chf.SetValue("CHF", "Schweizer Franken", 0);
                m_listNachBasis.Add(chf);

                Waehrung eur = new Waehrung();
                eur.SetValue("EUR", "Euro", 0);
                m_listNachBasis.Add(eur);

                comboNachBasisKurs.Enabled = true;
                
            }
            else
            {
                Waehrung eur = new Waehrung();
                eur.SetValue("EUR", "Euro", 0);
                m_listNachBasis.Add(eur);
            }
            this.comboNachBasisKurs.Items.AddRange(m_listNachBasis.ToArray());
            this.comboNachBasisKurs.DisplayMember = "Waehrungsbeschreibung";

            try
            {
                // Selecting index 0 raises OnNachIndexChanged, which sets labelNachWährung and
                // calls DisplayKurs.
                this.comboNachBasisKurs.SelectedIndex = 0;
            }
            catch(System.Exception)
            {
                
            }
            Waehrung firstItem = null;
            if (comboVonFremdKurs.Items.Count > 0)
            {
                firstItem = comboVonFremdKurs.Items[0] as Waehrung;
            }
        }

        /// <summary>
        /// Without both currencies selected nothing happens and the dialog stays open, since only
        /// this handler sets DialogResult.
        /// </summary>
        protected virtual void OnOK(object sender, System.EventArgs e)
		{
            if (comboNachBasisKurs.SelectedItem != null && comboVonFremdKurs.SelectedItem != null)
            {
                Waehrung Kurs = comboVonFremdKurs.SelectedItem as Waehrung;
                // Without a rate DisplayKurs names the currency again instead of converting.
                if (Kurs.m_decEigenKurs == null && Kurs.m_decKurs == null)
                {
                    DisplayKurs();
                    return;
                }
                decimal decFaktor = 1.0m; // Faktor von Fremdwährung zur Basiswährung
              
                decimal decBasisBetrag = 0.0m;
                decimal decFremdBetrag = 0.0m;
                // Base amount = foreign amount / rate. Example: rate 1.25 gives factor 0.8, so a
                // foreign amount of 100 becomes 80.00.
                decFaktor = Decimal.Divide(1.0m, Kurs.m_decEigenKurs != null ? (decimal)Kurs.m_decEigenKurs : (decimal)Kurs.m_decKurs);
                decFremdBetrag = m_decEigenBetrag != null ? (decimal)m_decEigenBetrag : (decimal)m_hCurrentBuchung.GetBetrag();
                decBasisBetrag = Decimal.Round(Decimal.Multiply(decFaktor, m_decEigenBetrag != null ? (decimal)m_decEigenBetrag : (decimal)m_hCurrentBuchung.GetBetrag()), 2);

                bool bWährungsbetragGefunden = false;
                // Swiss ledger converting to EUR: the amounts are swapped so the booking keeps the
                // entered amount and the converted figure becomes the currency amount. Example:
                // 100 at rate 0.8 gives 125.00; after the swap Fremd is 125.00, Basis 100 and the
                // factor 1.25, stored as the EUR entry's rate.
                if (AppContext.Context.FibuIsCH() && (comboNachBasisKurs.SelectedItem as Objekte.Waehrung).m_strKürzel == "EUR")
                {
                    decimal nimm = decFremdBetrag;
                    decFremdBetrag = decBasisBetrag;
                    decBasisBetrag = nimm;
                    decFaktor = decFremdBetrag / decBasisBetrag;
                    // From here Kurs is the target EUR entry, so its code, rate and Verwendet call
                    // are the ones applied below.
                    Kurs = comboNachBasisKurs.SelectedItem as Objekte.Waehrung;

                    Kurs.m_decKurs = decFaktor;
                }



                    // Only the first Bewegung at Position 0 receives the original amount, currency
                    // and rate; the flag makes later Position 0 entries keep theirs.
                    foreach (Bewegung hBew in m_hCurrentBuchung.Bewegungen)
                    {
                        if (hBew.Position == 0 && bWährungsbetragGefunden == false)
                        {
                            hBew.OriginalBetrag = decFremdBetrag;
                            hBew.OriginalWaehrung = Kurs.m_strKürzel;
                            hBew.WaehrungKurs = Kurs.m_decEigenKurs != null ? Kurs.m_decEigenKurs : Kurs.m_decKurs;
                            bWährungsbetragGefunden = true;
                        }
                    }

                    // The booking amount becomes the base amount rounded to two decimals, while
                    // the foreign amount goes to WaehrungBetrag.
                    m_hCurrentBuchung.SetBetrag(decBasisBetrag);

                    m_hCurrentBuchung.Waehrung = Kurs.m_strKürzel;
                    m_hCurrentBuchung.WaehrungBetrag = decFremdBetrag;
                // Marks the currency as used, which moves it up in the pool's currency list.
                Kurs.Verwendet();

                this.DialogResult = DialogResult.OK;
			}
		}

	    /// <summary>
	    /// Last index each handler acted on; a SelectedIndexChanged that repeats it is ignored.
	    /// </summary>
	    int oldIndexVon = -2;
	    int oldIndexNach = -2;
		protected virtual void OnVonIndexChanged(object sender, System.EventArgs e)
		{
            if (comboVonFremdKurs.Items.Count > 0 && comboVonFremdKurs.SelectedItem != null && comboVonFremdKurs.SelectedIndex != oldIndexVon)
            {
                Waehrung Kurs = comboVonFremdKurs.SelectedItem as Waehrung;
                // A new source currency drops any rate the user typed, so the fetched rate
                // applies.
                Kurs.m_decEigenKurs = null;
                this.labelVonWährung.Text = Kurs.m_strKürzel;

                // Converting CHF in a Swiss ledger makes no sense against CHF, so the target
                // switches to EUR (index 1 in the list built by InitializeLists); that change runs
                // OnNachIndexChanged, which fetches the rate, so DisplayKurs is only called here
                // when EUR is already selected and no change event fires.
                if (AppContext.Context.FibuIsCH() && Kurs.m_strKürzel == "CHF")
                {
                    if (comboNachBasisKurs.SelectedIndex == 1)
                    {
                        DisplayKurs();
                    }
                    comboNachBasisKurs.SelectedIndex = 1; //EURO Wahl
                }
                else
                {
                    DisplayKurs();
                }
                oldIndexVon = comboVonFremdKurs.SelectedIndex;
            }
        }

		/// <summary>
		/// Hides and clears the month-rate box when EUR is chosen in a Swiss ledger; if it was
		/// checked, unchecking raises CheckMonthKurs_CheckedChanged and so one more DisplayKurs
		/// before the call below.
		/// </summary>
		protected virtual void OnNachIndexChanged(object sender, System.EventArgs e)
		{
            if (comboNachBasisKurs.SelectedItem != null && comboNachBasisKurs.SelectedIndex != oldIndexNach)
            {
                Waehrung waehrung = comboNachBasisKurs.SelectedItem as Waehrung;
                if (waehrung.m_strKürzel == "EUR" && AppContext.Context.FibuIsCH())
                {
                    checkMonthKurs.Visible = false;
                    checkMonthKurs.Checked = false;
                    checkMonthKurs.Enabled = false;
                }
                waehrung.m_decEigenKurs = null;
                DisplayKurs();

                labelNachWährung.Text = waehrung.m_strKürzel;
                oldIndexNach = comboNachBasisKurs.SelectedIndex;
            }
		}

        /// <summary>
        /// Fetches through AppContext the source currency's rate for kursDate, the month-rate flag
        /// and the target code, then reads the result back from the entry's m_decEigenKurs or
        /// m_decKurs. Nothing happens until both currencies are selected.
        /// </summary>
        protected virtual void DisplayKurs()
        {
            if (comboNachBasisKurs.SelectedItem != null)
            {
                if (comboVonFremdKurs.SelectedItem != null)
                {
                    Waehrung waehrung = comboVonFremdKurs.SelectedItem as Waehrung;
                    AppContext.Context.GetKursFromServer(waehrung, kursDate.Value, checkMonthKurs.Checked, (comboNachBasisKurs.SelectedItem as Objekte.Waehrung).m_strKürzel);
                    // A currency without a rate from the service nor one of the user's is named.
                    if (waehrung.m_decEigenKurs == null && waehrung.m_decKurs == null)
                    {
                        editKurs.Text = "";
                        Lanravan.UI.MessageBoxEx.Show(this, string.Format(Global.RES("IDS_FOREIGNCURR_NOT_AVAIL"), waehrung.m_strKürzel, kursDate.Value.ToShortDateString()), string.Format(Global.RES("IDS_FOREIGNCURR_NOT_AVAIL_HEAD"), waehrung.m_strKürzel, kursDate.Value.ToShortDateString()), MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    // The user's own rate is shown when set, otherwise the fetched one.
                    editKurs.Text = (waehrung.m_decEigenKurs != null ? (decimal)waehrung.m_decEigenKurs : (decimal)waehrung.m_decKurs).ToString();
                    BerechnungNachKurs();
                }
            }
        }


		/// <summary>
		/// Shows the converted amount without storing it; OnOK recomputes and rounds. An own rate
		/// of zero or below, which OnEditKursLeave sets for an empty or unreadable field, is
		/// replaced by the fetched rate and the display is refreshed. Example: the user clears the
		/// rate, it becomes 0, falls back to m_decKurs, and DisplayKurs shows that rate again.
		/// </summary>
		protected virtual void BerechnungNachKurs()
		{
			Waehrung Kurs = comboVonFremdKurs.SelectedItem as Waehrung;
            if (Kurs.m_decEigenKurs.HasValue && Kurs.m_decEigenKurs.Value <= 0)
            {
                Kurs.m_decEigenKurs = Kurs.m_decKurs;
                DisplayKurs();
                return;
            }
			decimal decFaktor = Decimal.Divide(1, Kurs.m_decEigenKurs != null ? (decimal)Kurs.m_decEigenKurs : (decimal)Kurs.m_decKurs);

            editBetrag.Text = Decimal.Multiply(decFaktor, m_decEigenBetrag != null ? (decimal)m_decEigenBetrag : m_hCurrentBuchung.GetBetrag().Value).ToString("0.00");
		}

		/// <summary>
		/// Stores the typed rate on the selected source entry as the user's own rate, then
		/// recomputes the amount.
		/// </summary>
		protected virtual void OnEditKursLeave(object sender, System.EventArgs e)
		{
			if(comboNachBasisKurs.SelectedItem != null && comboVonFremdKurs.SelectedItem != null)
			{
				Waehrung Kurs	= comboVonFremdKurs.SelectedItem as Waehrung;
				if(!string.IsNullOrWhiteSpace(editKurs.Text))
				{
					// decimal.TryParse uses the current culture; unreadable text is treated like an
					// emptied field.
					decimal decEigenKurs;
					Kurs.m_decEigenKurs = decimal.TryParse(editKurs.Text, out decEigenKurs) ? decEigenKurs : 0;
				}
                else
                {
                    Kurs.m_decEigenKurs = 0;
                }
                BerechnungNachKurs();
			}
		}

		/// <summary>
		/// Switches cent entry for the amount field and saves the choice to the current user's
		/// settings at once.
		/// </summary>
		private void OnEnterAmountInCentChanged(object sender, System.EventArgs e)
		{
			ToolStripMenuItem menuItem	= sender as ToolStripMenuItem;
			editOrigBetrag.EnteringCents = menuItem.Checked;

			Bearbeiter bearbeiter = AppContext.Context.CurrentBearbeiter;
			bearbeiter.ContextEnterAmountInCent = menuItem.Checked;
			AppContext.Context.DBContext.SaveBearbeiter(bearbeiter);
		}


        /// <summary>
        /// Convert.ToDecimal parses with the current culture. A changed amount triggers a new fetch
        /// and calculation; an empty field reverts to the booking amount and clears the own amount.
        /// </summary>
        private void OnLeaveEditOriginalBetrag(object sender, System.EventArgs e)
        {
            if (!string.IsNullOrEmpty(editOrigBetrag.Text))
            {
                if (m_decEigenBetrag != Convert.ToDecimal(editOrigBetrag.Text))
                {
                    m_decEigenBetrag = Convert.ToDecimal(editOrigBetrag.Text);
                    DisplayKurs();
                }
            }
            else
            {
                m_decEigenBetrag = null;
                editOrigBetrag.Text = m_hCurrentBuchung.GetBetrag().Value.ToString("0.00");
                DisplayKurs();
            }

        }

        /// <summary>
        /// Toggling the month rate fetches the rate again.
        /// </summary>
        private void CheckMonthKurs_CheckedChanged(object sender, System.EventArgs e)
        {
            DisplayKurs();
        }

        /// <summary>
        /// A new rate date fetches the rate again.
        /// </summary>
        private void OnValueChanged(object sender, System.EventArgs e)
        {
            DisplayKurs();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout and event wiring. buttonCancel closes with DialogResult.Cancel without
        /// running OnOK; buttonOK has no DialogResult of its own, so it closes the dialog only when
        /// OnOK sets one.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.comboVonFremdKurs = new Lanravan.UI.Controls.EnterToTabComboBox();
            this.editKurs = new Lanravan.UI.Controls.EnterToTabTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.comboNachBasisKurs = new Lanravan.UI.Controls.EnterToTabComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.editOrigBetrag = new Lanravan.UI.Controls.UnitTextBox();
            this.contextMenuBetrag = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuItemKommaautomatikBetrag = new System.Windows.Forms.ToolStripMenuItem();
            this.label5 = new System.Windows.Forms.Label();
            this.editBetrag = new Lanravan.UI.Controls.EnterToTabTextBox();
            this.labelKursStatus = new System.Windows.Forms.Label();
            this.borderColorPanel = new Lanravan.UI.Controls.BorderColorPanel();
            this.labelNachWährung = new System.Windows.Forms.Label();
            this.labelVonWährung = new System.Windows.Forms.Label();
            this.kursDate = new System.Windows.Forms.DateTimePicker();
            this.checkMonthKurs = new System.Windows.Forms.CheckBox();
            this.contextMenuBetrag.SuspendLayout();
            this.borderColorPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonCancel
            // 
            this.buttonCancel.BackColor = System.Drawing.Color.FromArgb(127, 146, 160);
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.FlatAppearance.BorderSize = 0;
            this.buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.buttonCancel.ForeColor = System.Drawing.Color.White;
            this.buttonCancel.Location = new System.Drawing.Point(425, 357);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(100, 25);
            this.buttonCancel.TabIndex = 21;
            this.buttonCancel.TabStop = false;
            this.buttonCancel.Text = "&Abbrechen";
            this.buttonCancel.UseVisualStyleBackColor = false;
            // 
            // buttonOK
            // 
            this.buttonOK.BackColor = System.Drawing.Color.FromArgb(127, 146, 160);
            this.buttonOK.FlatAppearance.BorderSize = 0;
            this.buttonOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.buttonOK.ForeColor = System.Drawing.Color.White;
            this.buttonOK.Location = new System.Drawing.Point(310, 357);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(100, 25);
            this.buttonOK.TabIndex = 2;
            this.buttonOK.Text = "&Übernehmen";
            this.buttonOK.UseVisualStyleBackColor = false;
            this.buttonOK.Click += new System.EventHandler(this.OnOK);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.label1.Location = new System.Drawing.Point(5, 39);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(81, 15);
            this.label1.TabIndex = 24;
            this.label1.Text = "Von Währung";
            // 
            // comboVonFremdKurs
            // 
            this.comboVonFremdKurs.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.comboVonFremdKurs.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.comboVonFremdKurs.EnterIsTab = true;
            this.comboVonFremdKurs.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboVonFremdKurs.FormattingEnabled = true;
            this.comboVonFremdKurs.Location = new System.Drawing.Point(167, 36);
            this.comboVonFremdKurs.Name = "comboVonFremdKurs";
            this.comboVonFremdKurs.Size = new System.Drawing.Size(340, 23);
            this.comboVonFremdKurs.TabIndex = 1;
            this.comboVonFremdKurs.SelectedIndexChanged += new System.EventHandler(this.OnVonIndexChanged);
            // 
            // editKurs
            // 
            this.editKurs.EnterIsTab = true;
            this.editKurs.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.editKurs.Location = new System.Drawing.Point(167, 116);
            this.editKurs.Name = "editKurs";
            this.editKurs.Size = new System.Drawing.Size(150, 21);
            this.editKurs.TabIndex = 0;
            this.editKurs.TabStop = false;
            this.editKurs.WantsDefault = false;
            this.editKurs.Leave += new System.EventHandler(this.OnEditKursLeave);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.label2.Location = new System.Drawing.Point(5, 89);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(130, 15);
            this.label2.TabIndex = 27;
            this.label2.Text = "zur Buchungswährung";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.label3.Location = new System.Drawing.Point(5, 119);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(32, 15);
            this.label3.TabIndex = 28;
            this.label3.Text = "Kurs";
            // 
            // comboNachBasisKurs
            // 
            this.comboNachBasisKurs.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.comboNachBasisKurs.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboNachBasisKurs.Enabled = false;
            this.comboNachBasisKurs.EnterIsTab = true;
            this.comboNachBasisKurs.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboNachBasisKurs.FormattingEnabled = true;
            this.comboNachBasisKurs.Location = new System.Drawing.Point(167, 86);
            this.comboNachBasisKurs.Name = "comboNachBasisKurs";
            this.comboNachBasisKurs.Size = new System.Drawing.Size(340, 23);
            this.comboNachBasisKurs.TabIndex = 14;
            this.comboNachBasisKurs.TabStop = false;
            this.comboNachBasisKurs.SelectedIndexChanged += new System.EventHandler(this.OnNachIndexChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.label4.Location = new System.Drawing.Point(5, 11);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(132, 15);
            this.label4.TabIndex = 31;
            this.label4.Text = "Fremdwährungsbetrag";
            // 
            // editOrigBetrag
            // 
            this.editOrigBetrag.AllowNegative = false;
            this.editOrigBetrag.ContextMenuStrip = this.contextMenuBetrag;
            this.editOrigBetrag.DecimalSeparator = ",";
            this.editOrigBetrag.DefaultAdd = 0;
            this.editOrigBetrag.EnteringCents = true;
            this.editOrigBetrag.EnterIsTab = true;
            this.editOrigBetrag.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.editOrigBetrag.GroupSeparator = ".";
            this.editOrigBetrag.IsCurrency = true;
            this.editOrigBetrag.Location = new System.Drawing.Point(167, 8);
            this.editOrigBetrag.MaxLength = 28;
            this.editOrigBetrag.Name = "editOrigBetrag";
            this.editOrigBetrag.Round = true;
            this.editOrigBetrag.Size = new System.Drawing.Size(150, 21);
            this.editOrigBetrag.TabIndex = 1;
            this.editOrigBetrag.TabStop = false;
            this.editOrigBetrag.Text = "0,00";
            this.editOrigBetrag.WantsDefault = false;
            this.editOrigBetrag.Leave += new System.EventHandler(this.OnLeaveEditOriginalBetrag);
            // 
            // contextMenuBetrag
            // 
            this.contextMenuBetrag.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemKommaautomatikBetrag});
            this.contextMenuBetrag.Name = "contextMenuBetrag";
            this.contextMenuBetrag.Size = new System.Drawing.Size(158, 26);
            // 
            // menuItemKommaautomatikBetrag
            // 
            this.menuItemKommaautomatikBetrag.CheckOnClick = true;
            this.menuItemKommaautomatikBetrag.Name = "menuItemKommaautomatikBetrag";
            this.menuItemKommaautomatikBetrag.Size = new System.Drawing.Size(157, 22);
            this.menuItemKommaautomatikBetrag.Text = "Eingabe in &Cent";
            this.menuItemKommaautomatikBetrag.Click += new System.EventHandler(this.OnEnterAmountInCentChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.label5.Location = new System.Drawing.Point(5, 186);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(97, 15);
            this.label5.TabIndex = 33;
            this.label5.Text = "Buchungsbetrag";
            // 
            // editBetrag
            // 
            this.editBetrag.EnterIsTab = true;
            this.editBetrag.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.editBetrag.Location = new System.Drawing.Point(167, 183);
            this.editBetrag.Name = "editBetrag";
            this.editBetrag.ReadOnly = true;
            this.editBetrag.Size = new System.Drawing.Size(150, 21);
            this.editBetrag.TabIndex = 0;
            this.editBetrag.TabStop = false;
            this.editBetrag.WantsDefault = false;
            // 
            // labelKursStatus
            // 
            this.labelKursStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.labelKursStatus.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.labelKursStatus.Location = new System.Drawing.Point(12, 54);
            this.labelKursStatus.Name = "labelKursStatus";
            this.labelKursStatus.Size = new System.Drawing.Size(133, 20);
            this.labelKursStatus.TabIndex = 34;
            this.labelKursStatus.Text = "Kurs vom";
            // 
            // borderColorPanel
            // 
            this.borderColorPanel.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.borderColorPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.borderColorPanel.Controls.Add(this.labelNachWährung);
            this.borderColorPanel.Controls.Add(this.labelVonWährung);
            this.borderColorPanel.Controls.Add(this.editOrigBetrag);
            this.borderColorPanel.Controls.Add(this.label1);
            this.borderColorPanel.Controls.Add(this.label5);
            this.borderColorPanel.Controls.Add(this.comboVonFremdKurs);
            this.borderColorPanel.Controls.Add(this.editBetrag);
            this.borderColorPanel.Controls.Add(this.editKurs);
            this.borderColorPanel.Controls.Add(this.label4);
            this.borderColorPanel.Controls.Add(this.label2);
            this.borderColorPanel.Controls.Add(this.label3);
            this.borderColorPanel.Controls.Add(this.comboNachBasisKurs);
            this.borderColorPanel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.borderColorPanel.Location = new System.Drawing.Point(12, 77);
            this.borderColorPanel.Name = "borderColorPanel";
            this.borderColorPanel.Size = new System.Drawing.Size(512, 274);
            this.borderColorPanel.TabIndex = 35;
            // 
            // labelNachWährung
            // 
            this.labelNachWährung.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.labelNachWährung.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.labelNachWährung.Location = new System.Drawing.Point(323, 186);
            this.labelNachWährung.Name = "labelNachWährung";
            this.labelNachWährung.Size = new System.Drawing.Size(74, 20);
            this.labelNachWährung.TabIndex = 36;
            this.labelNachWährung.Text = "EURO";
            // 
            // labelVonWährung
            // 
            this.labelVonWährung.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.labelVonWährung.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.labelVonWährung.Location = new System.Drawing.Point(323, 11);
            this.labelVonWährung.Name = "labelVonWährung";
            this.labelVonWährung.Size = new System.Drawing.Size(74, 20);
            this.labelVonWährung.TabIndex = 35;
            this.labelVonWährung.Text = "USD";
            // 
            // kursDate
            // 
            this.kursDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.kursDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.kursDate.Location = new System.Drawing.Point(180, 54);
            this.kursDate.Name = "kursDate";
            this.kursDate.Size = new System.Drawing.Size(150, 21);
            this.kursDate.TabIndex = 36;
            this.kursDate.Value = new System.DateTime(2013, 3, 1, 16, 7, 58, 922);
            this.kursDate.ValueChanged += new System.EventHandler(this.OnValueChanged);
            // 
            // checkMonthKurs
            // 
            this.checkMonthKurs.AutoSize = true;
            this.checkMonthKurs.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.checkMonthKurs.Location = new System.Drawing.Point(15, 357);
            this.checkMonthKurs.Name = "checkMonthKurs";
            this.checkMonthKurs.Size = new System.Drawing.Size(153, 19);
            this.checkMonthKurs.TabIndex = 37;
            this.checkMonthKurs.Text = "Monatskurs verwenden";
            this.checkMonthKurs.UseVisualStyleBackColor = true;
            this.checkMonthKurs.CheckedChanged += new System.EventHandler(this.CheckMonthKurs_CheckedChanged);
            // 
            // CurrencyExchangeDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(537, 394);
            this.Controls.Add(this.checkMonthKurs);
            this.Controls.Add(this.kursDate);
            this.Controls.Add(this.borderColorPanel);
            this.Controls.Add(this.labelKursStatus);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.Name = "CurrencyExchangeDialog";
            this.Padding = new System.Windows.Forms.Padding(0);
            this.Text = "Währung umrechnen";
            this.Controls.SetChildIndex(this.buttonCancel, 0);
            this.Controls.SetChildIndex(this.buttonOK, 0);
            this.Controls.SetChildIndex(this.labelKursStatus, 0);
            this.Controls.SetChildIndex(this.borderColorPanel, 0);
            this.Controls.SetChildIndex(this.kursDate, 0);
            this.Controls.SetChildIndex(this.checkMonthKurs, 0);
            this.contextMenuBetrag.ResumeLayout(false);
            this.borderColorPanel.ResumeLayout(false);
            this.borderColorPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
