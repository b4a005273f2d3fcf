/*
 * Collects the settings for a dunning run over a set of selected open items (OP). It validates
 * them, computes dunning interest on each item and builds a Crystal Reports document for the
 * caller. The constructor fills the controls from the last-used options. The Start handler
 * (OnStart) then writes the inputs back to those options, exposes them through the read-only
 * properties, and publishes the report through AppContext.Context.CurrentReport. The shared
 * selection dictionary is read twice: first to check due dates, then to write the temporary
 * interest fields on each OP. Two public helpers are also part of the class: one splits a PDF into
 * one file per page, and one mails a file over SMTP.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.Resources;
using System.Windows.Forms;
using System.Net.Http;
using System.Net;
using System.Net.Mail;


using Lanravan.Controls.UI;

using Lanvitra.Basis;
using Lanvitra.Basis.Enums;
using Lanvitra.Basis.Objekte.Konten;
using Lanvitra.Basis.Objekte.Mahnen;
using Lanvitra.Basis.Objekte.OPWesen;
using Lanvitra.Basis.Optionen;
using Lanvitra.Basis.Util;
using Lanravan.UI.Controls;
using Lanravan.UI;
using iTextSharp.text.pdf;

namespace Lanvitra.Basis.UI.Dialogs
{
	public class OPMahnDialog : Lanravan.Controls.UI.Dialog
	{
//_________________________________________________ PRIVATE MEMBERS ______________________________________________

    private System.Nullable<decimal> m_decMahn1;
    /// <summary>
    /// Together with m_decMahn1, holds the fee per dunning level. All three are null after a run
    /// with fee calculation switched off, and the report section reads that null as "leave the fee
    /// formula untouched".
    /// </summary>
    private System.Nullable<decimal> m_decMahn2;
    private System.Nullable<decimal> m_decMahn3;

    /// <summary>
    /// Interest rates per dunning level for commercial debtors (the non-private branch of the
    /// interest calculation). They are null when fees are off.
    /// </summary>
    private System.Nullable<decimal> m_decMahnZinsG1;
    private System.Nullable<decimal> m_decMahnZinsG2;
    private System.Nullable<decimal> m_decMahnZinsG3;

    /// <summary>
    /// Interest rates per dunning level for private debtors, chosen when the debtor's Privat flag
    /// is set.
    /// </summary>
    private System.Nullable<decimal> m_decMahnZinsP1;
    private System.Nullable<decimal> m_decMahnZinsP2;
    private System.Nullable<decimal> m_decMahnZinsP3;

    /// <summary>
    /// Reminder date taken from dateMahn on Start. It is used as the end of the interest period for
    /// every OP.
    /// </summary>
    private System.Nullable<DateTime> m_decExecutionDay;
    /// <summary>
    /// Payment deadline taken from dateFrist on Start. The caller reads it through PayFristDay.
    /// </summary>
    private System.Nullable<DateTime> m_decPayFristDay;
	/// <summary>
	/// Stays at the enum's default until Start sets it from the radio buttons.
	/// </summary>
	private MahnTypeSelectionEnum m_MahnTypeSelection;

	/// <summary>
	/// True only when both fee calculation and fee booking were checked at Start.
	/// </summary>
	private bool m_bBookFees;

	/// <summary>
	/// Selection to be dunned: account → string key → list of OPs. The dialog does not add or
	/// remove entries, but OnStart writes m_decTempInterest and m_decTempZinsBuchBetrag into the
	/// OPs themselves.
	/// </summary>
	private SortedDictionary<PersonenKonto, SortedDictionary<String, LinkedList<OP>>> m_hOPSelectionDict;

    private System.ComponentModel.IContainer components;
    private Lanravan.UI.Controls.BorderColorPanel borderColorPanel1;
    private System.Windows.Forms.Label label3;
    private Lanravan.UI.Controls.DateTextBox dateFrist;
    private Lanravan.UI.Controls.DateTextBox dateMahn;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.RadioButton radioButtonSammelmahnung;
    private System.Windows.Forms.RadioButton radioButtonStandard;
    private System.Windows.Forms.Label labelInfo;
    private System.Windows.Forms.Button buttonCancel;
    private System.Windows.Forms.Button buttonStart;
    private System.Windows.Forms.Label label2;
    private Lanravan.UI.Controls.DateTextBox dateRecognized;
    private Lanravan.UI.Controls.UnitTextBox editMahn3;
    private System.Windows.Forms.Label label7;
    private Lanravan.UI.Controls.UnitTextBox editMahn2;
    private System.Windows.Forms.Label label6;
    private Lanravan.UI.Controls.UnitTextBox editMahn1;
    private System.Windows.Forms.Label label5;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.CheckBox checkBookFees;
    private System.Windows.Forms.CheckBox checkFees;
    private System.Windows.Forms.Panel panelFees;
    private System.Windows.Forms.Panel panelSelection;
    private System.Windows.Forms.CheckBox checkBoxPaper;
    private System.Windows.Forms.Label label12;
    private System.Windows.Forms.Label label13;
    private Lanravan.UI.Controls.UnitTextBox editMahnZinsP1;
    private System.Windows.Forms.Label label14;
    private Lanravan.UI.Controls.UnitTextBox editMahnZinsP2;
    private System.Windows.Forms.Label label15;
    private Lanravan.UI.Controls.UnitTextBox editMahnZinsP3;
    private System.Windows.Forms.Label label8;
    private System.Windows.Forms.Label label9;
    private Lanravan.UI.Controls.UnitTextBox editMahnZinsG1;
    private System.Windows.Forms.Label label10;
    private Lanravan.UI.Controls.UnitTextBox editMahnZinsG2;
    private System.Windows.Forms.Label label11;
    private Lanravan.UI.Controls.UnitTextBox editMahnZinsG3;
    private System.Windows.Forms.CheckBox checkBoxPDFviaMail;

//_________________________________________________ PUBLIC PROPERTIES ____________________________________________

    /// <summary>
    /// Gibt den Wert der Eigenschaft Mahn1 zurück.
    /// </summary>
    public System.Nullable<decimal> Mahn1
    {
      get { return m_decMahn1; }
    }

    /// <summary>
    /// Gibt den Wert der Eigenschaft Mahn2 zurück.
    /// </summary>
    public System.Nullable<decimal> Mahn2
    {
      get { return m_decMahn2; }
    }

    /// <summary>
    /// Gibt den Wert der Eigenschaft Mahn3 zurück.
    /// </summary>
    public System.Nullable<decimal> Mahn3
    {
      get { return m_decMahn3; }
    }

    /// <summary>
    /// Gibt den Wert der Eigenschaft MahnZinsG1 zurück.
    /// </summary>
    public System.Nullable<decimal> MahnZinsG1
    {
      get { return m_decMahnZinsG1; }
    }

    /// <summary>
    /// Gibt den Wert der Eigenschaft MahnZinsG2 zurück.
    /// </summary>
    public System.Nullable<decimal> MahnZinsG2
    {
      get { return m_decMahnZinsG2; }
    }

    /// <summary>
    /// Gibt den Wert der Eigenschaft MahnZinsG3 zurück.
    /// </summary>
    public System.Nullable<decimal> MahnZinsG3
    {
      get { return m_decMahnZinsG3; }
    }

    /// <summary>
    /// Gibt den Wert der Eigenschaft MahnZinsP1 zurück.
    /// </summary>
    public System.Nullable<decimal> MahnZinsP1
    {
      get { return m_decMahnZinsP1; }
    }

    /// <summary>
    /// Gibt den Wert der Eigenschaft MahnZinsP2 zurück.
    /// </summary>
    public System.Nullable<decimal> MahnZinsP2
    {
      get { return m_decMahnZinsP2; }
    }

    /// <summary>
    /// Gibt den Wert der Eigenschaft MahnZinsP3 zurück.
    /// </summary>
    public System.Nullable<decimal> MahnZinsP3
    {
      get { return m_decMahnZinsP3; }
    }

    /// <summary>
    /// Gibt den Wert der Eigenschaft ExecutionDay zurück.
    /// </summary>
    public System.Nullable<DateTime> ExecutionDay
    {
      get { return m_decExecutionDay; }
    }

    /// <summary>
    /// Gibt den Wert der Eigenschaft PayFristDay zurück.
    /// </summary>
    public System.Nullable<DateTime> PayFristDay
    {
      get { return m_decPayFristDay; }
    }

	public MahnTypeSelectionEnum MahnTypeSelection
	{
		get { return m_MahnTypeSelection; }
	}

	public bool BookFees
	{
		get
		{
			return m_bBookFees;
		}
	}


//_________________________________________________ CONSTRUCTORS _________________________________________________

	public OPMahnDialog(SortedDictionary<PersonenKonto, SortedDictionary<String, LinkedList<OP>>> OPSelectionDict)
	{
		// The dictionary is stored before InitializeComponent. It is only read in OnStart, so no
		// control event can reach it earlier.
		m_hOPSelectionDict = OPSelectionDict;
		// Must run before any control is touched below, because every control field is still null
		// until the designer code creates it.
		InitializeComponent();

		// ToolTips einfügen...
		toolTip.SetToolTip(buttonStart, Global.RES("IDS_EXECUTE_TOOLTIP"));
		toolTip.SetToolTip(buttonCancel, Global.RES("IDS_CANCEL_TOOLTIP"));
		toolTip.SetToolTip(checkBoxPaper, Global.RES("IDS_PRINT_MAHN_PAPER_TOOLTIP"));

		// The reminder date is today, and it serves as the reference date for the other two date
		// fields.
		dateMahn.Value = System.DateTime.Now;
		dateMahn.ReferenceDate = System.DateTime.Now;

		dateRecognized.ReferenceDate = dateMahn.Value;
		// Payments are taken into account up to yesterday, and the payment deadline defaults to
		// one week from today.
		dateRecognized.Value = System.DateTime.Now.AddDays(-1);

		dateFrist.ReferenceDate = dateMahn.Value;
		dateFrist.Value = System.DateTime.Now.AddDays(7);

		// Stored fees and rates are clamped at zero, so a negative value saved in the options
		// shows up as 0.
		editMahn1.Value           = AppContext.Context.Options.LastMahnFees1 < Decimal.Zero ? Decimal.Zero : AppContext.Context.Options.LastMahnFees1;
		editMahn2.Value       	  = AppContext.Context.Options.LastMahnFees2 < Decimal.Zero ? Decimal.Zero : AppContext.Context.Options.LastMahnFees2;
		editMahn3.Value           = AppContext.Context.Options.LastMahnFees3 < Decimal.Zero ? Decimal.Zero : AppContext.Context.Options.LastMahnFees3;

		editMahnZinsG1.Value 			= AppContext.Context.Options.LastMahnInterestG1 < Decimal.Zero ? Decimal.Zero : AppContext.Context.Options.LastMahnInterestG1;
		editMahnZinsG2.Value 			= AppContext.Context.Options.LastMahnInterestG2 < Decimal.Zero ? Decimal.Zero : AppContext.Context.Options.LastMahnInterestG2;
		editMahnZinsG3.Value 			= AppContext.Context.Options.LastMahnInterestG3 < Decimal.Zero ? Decimal.Zero : AppContext.Context.Options.LastMahnInterestG3;

		editMahnZinsP1.Value 			= AppContext.Context.Options.LastMahnInterestP1 < Decimal.Zero ? Decimal.Zero : AppContext.Context.Options.LastMahnInterestP1;
		editMahnZinsP2.Value 			= AppContext.Context.Options.LastMahnInterestP2 < Decimal.Zero ? Decimal.Zero : AppContext.Context.Options.LastMahnInterestP2;
		editMahnZinsP3.Value 			= AppContext.Context.Options.LastMahnInterestP3 < Decimal.Zero ? Decimal.Zero : AppContext.Context.Options.LastMahnInterestP3;

		// OnCheckFee is called directly because the designer already sets checkFees to true. When
		// the stored option is also true, no CheckedChanged event fires, and the panel layout
		// would otherwise not be applied.
		checkBookFees.Checked		  = AppContext.Context.Options.BookMahnFees;
		checkFees.Checked = AppContext.Context.Options.UseMahnFees;
		OnCheckFee(checkFees, System.EventArgs.Empty);

		// A stored type of 1 selects the collective reminder. Any other value, including unset
		// ones, selects the standard reminder.
		radioButtonStandard.Checked  	  = AppContext.Context.Options.LastUsedMahnType != 1;
		radioButtonSammelmahnung.Checked  = AppContext.Context.Options.LastUsedMahnType == 1;

		// Eingabefelder das Einstellungsflag vom aktuellen Benutzer geben.
		editMahn1.EnteringCents        = AppContext.Context.CurrentBearbeiter.ContextEnterAmountInCent;
		// The amount fields follow the user's cent-entry setting for amounts. The six rate fields
		// below follow the separate setting for percentages.
		editMahn2.EnteringCents        = AppContext.Context.CurrentBearbeiter.ContextEnterAmountInCent;
		editMahn3.EnteringCents        = AppContext.Context.CurrentBearbeiter.ContextEnterAmountInCent;

		// The commercial and private rate fields both use the percentage flag.
		editMahnZinsG1.EnteringCents		 	 = AppContext.Context.CurrentBearbeiter.ContextEnterPercentInCent;
		editMahnZinsG2.EnteringCents		 	 = AppContext.Context.CurrentBearbeiter.ContextEnterPercentInCent;
		editMahnZinsG3.EnteringCents		 	 = AppContext.Context.CurrentBearbeiter.ContextEnterPercentInCent;

		editMahnZinsP1.EnteringCents		 	 = AppContext.Context.CurrentBearbeiter.ContextEnterPercentInCent;
		editMahnZinsP2.EnteringCents		 	 = AppContext.Context.CurrentBearbeiter.ContextEnterPercentInCent;
		editMahnZinsP3.EnteringCents		 	 = AppContext.Context.CurrentBearbeiter.ContextEnterPercentInCent;

		// The letterhead option can only start checked if Briefpapier.png exists in the client
		// folder. Otherwise the stored preference is ignored.
		if (!File.Exists(AppContext.Context.MandantPath + @"\Briefpapier.png"))
		{
			this.checkBoxPaper.Checked = false;
		}
		else
		{
		  this.checkBoxPaper.Checked = AppContext.Context.Options.LastMahnPrintPaper;
		}

  }

//_________________________________________________ EVENT HANDLERS _________________________________________________

	private void OnStart(object sender, System.EventArgs e)
	{
		// Booking fees needs a selected pool that is not a cash-register pool. Either failure
		// closes the dialog with Cancel and switches the main view to the pool list.
		if (this.checkFees.Checked && this.checkBookFees.Checked)
		{
			if (AppContext.Context.CurrentPool == null)
			{
				MessageBoxEx.Show(this, Global.RES("IDS_NO_POOL_SELECTED"), Global.RES("IDS_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
				AppContext.Context.MainForm.SetContent(Enums.ContentViewEnum.Pool);
				this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
				this.Close();
				return;

			}

			// A pool that has a KasseKonto is rejected just like a missing pool.
			if (AppContext.Context.CurrentPool.KasseKonto != null)
			{
				MessageBoxEx.Show(this, Global.RES("IDS_KASSE_POOL_NOT_SUPPORTED"), Global.RES("IDS_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
				AppContext.Context.MainForm.SetContent(Enums.ContentViewEnum.Pool);
				this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
				this.Close();
				return;
			}

		}

		// Cleared first, so any early return below leaves the caller with no report. The only
		// place that assigns a report is the end of the successful path.
		AppContext.Context.CurrentReport = null;

		// All three dates are required. The checks further down dereference dateMahn.Value,
		// dateFrist.Value and dateRecognized.Value without testing them again.
		if (dateMahn.Value == null || dateFrist.Value == null || dateRecognized.Value == null)
		{
			MessageBoxEx.Show(this, Global.RES("IDS_ENTER_MAHN_DATES"), Global.RES("IDS_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
			return;
		}

		// Every selected OP is checked before anything is saved or computed. One failing item
		// aborts the whole run, and the dialog stays open.
		foreach (KeyValuePair<PersonenKonto, SortedDictionary<String, LinkedList<OP>>> keyValue in m_hOPSelectionDict)
		{
			foreach (KeyValuePair<String, LinkedList<OP>> keyValueInner in keyValue.Value)
			{
				foreach (OP op in keyValueInner.Value)
				{
					// The gross due date is used, falling back to the document date. An OP with
					// neither date passes this check.
					DateTime? dtDate = op.m_dtFaelligBrutto;
					if (!dtDate.HasValue) dtDate = op.m_dtDate;
					if (dtDate.HasValue)
					{
						// Only dates are compared, so a due date on the reminder day itself is
						// accepted. A due date one day later shows the error.
						if (dtDate.Value.Date > this.dateMahn.Value.Value.Date)
						{
							MessageBoxEx.Show(this, string.Format(Global.RES("IDS_MAHN_DATE_SMALLER_FAELLIG_DATE"), this.dateMahn.Value.Value.Date, dtDate.Value.Date), Global.RES("IDS_INPUT_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
							return;
						}
					}
				}
			}
		}

		using (new WaitCursor())
		{
			// Values are taken from the edits only when fee calculation is on. Otherwise
			// everything is nulled, which turns off both the interest loop below and the fee
			// formula fields in the report.
			if (checkFees.Checked)
			{
				m_decMahn1  = this.editMahn1.Value;
				m_decMahn2  = this.editMahn2.Value;
				m_decMahn3  = this.editMahn3.Value;
	
				m_decMahnZinsG1 = this.editMahnZinsG1.Value;
				m_decMahnZinsG2 = this.editMahnZinsG2.Value;
				m_decMahnZinsG3 = this.editMahnZinsG3.Value;
				m_decMahnZinsP1 = this.editMahnZinsP1.Value;
				m_decMahnZinsP2 = this.editMahnZinsP2.Value;
				m_decMahnZinsP3 = this.editMahnZinsP3.Value;

				m_bBookFees = checkBookFees.Checked;
			}
			else
			{
				m_decMahn1 = null;
				m_decMahn2 = null;
				m_decMahn3 = null;

				m_decMahnZinsG1 = null;
				m_decMahnZinsG2 = null;
				m_decMahnZinsG3 = null;
				m_decMahnZinsP1 = null;
				m_decMahnZinsP2 = null;
				m_decMahnZinsP3 = null;

				m_bBookFees = false;
			}

			// EinstellungsValues in die Optionen speichern.
			AppContext.Context.Options.LastMahnFees1	= this.editMahn1.Value ?? 0;
			AppContext.Context.Options.LastMahnFees2	= this.editMahn2.Value ?? 0;
			AppContext.Context.Options.LastMahnFees3	= this.editMahn3.Value ?? 0;

			AppContext.Context.Options.LastMahnInterestG1 = this.editMahnZinsG1.Value ?? 0;
			AppContext.Context.Options.LastMahnInterestG2 = this.editMahnZinsG2.Value ?? 0;
			AppContext.Context.Options.LastMahnInterestG3 = this.editMahnZinsG3.Value ?? 0;

			AppContext.Context.Options.LastMahnInterestP1 = this.editMahnZinsP1.Value ?? 0;
			AppContext.Context.Options.LastMahnInterestP2 = this.editMahnZinsP2.Value ?? 0;
			AppContext.Context.Options.LastMahnInterestP3 = this.editMahnZinsP3.Value ?? 0;

			AppContext.Context.Options.BookMahnFees = checkBookFees.Checked;

			AppContext.Context.Options.UseMahnFees = checkFees.Checked;
			
			AppContext.Context.Options.LastMahnPrintPaper = this.checkBoxPaper.Checked;

			AppContext.Context.Options.LastUsedMahnType = this.radioButtonSammelmahnung.Checked ? 1 : 0;

			// Persists all option values assigned above in one call.
			AppContext.Context.Options.SaveRegistryOptions();

			m_decExecutionDay = this.dateMahn.Value.Value;
			m_decPayFristDay = this.dateFrist.Value.Value;

			// If neither radio button is checked, m_MahnTypeSelection keeps its previous value.
			if (this.radioButtonStandard.Checked)
			{
				m_MahnTypeSelection = MahnTypeSelectionEnum.Standard;
			}
			else if(this.radioButtonSammelmahnung.Checked)
			{
				m_MahnTypeSelection = MahnTypeSelectionEnum.Collective;
			}

			// Second pass over the selection, computing the interest that each OP receives at its
			// next dunning level.
			foreach (KeyValuePair<PersonenKonto, SortedDictionary<String, LinkedList<OP>>> keyValue in m_hOPSelectionDict)
			{
				foreach (KeyValuePair<String, LinkedList<OP>> keyValueInner in keyValue.Value)
				{
					foreach (OP op in keyValueInner.Value)
					{
						decimal? decMahnZins;
						int iMahnCounter = 0;
						// The cast requires every OP's account to be a Debitor. It sits outside
						// the try below, so another account type throws out of the handler.
						bool bPrivat = ((Debitor)op.m_hPersKonto).Privat;

						DateTime? dtMahn1 = op.m_dtMahn1;
						DateTime? dtMahn2 = op.m_dtMahn2;
						DateTime? dtMahn3 = op.m_dtMahn3;

						// The next level is the first missing reminder date: no first reminder
						// gives level 1 (counter 0), no second gives level 2 (counter 1), and
						// anything else gives level 3 (counter 2). The new level's date is set to
						// now only in the local copy, never on the OP.
						if (!op.m_dtMahn1.HasValue)
						{
							dtMahn1 = DateTime.Now;
							decMahnZins = (bPrivat ? m_decMahnZinsP1 : m_decMahnZinsG1);
						}
						else if (!op.m_dtMahn2.HasValue)
						{
							iMahnCounter = 1;
							dtMahn2 = DateTime.Now;
							decMahnZins = (bPrivat ? m_decMahnZinsP2 : m_decMahnZinsG2);
						}
						else
						{
							iMahnCounter = 2;
							dtMahn3 = DateTime.Now;
							decMahnZins = (bPrivat ? m_decMahnZinsP3 : m_decMahnZinsG3);
						}
						decimal decMahnZinsBetrag = 0;
						// Interest is computed only when fees are on and the rate for this level
						// and debtor type is not null. Otherwise the OP's temporary interest
						// fields are left as they were.
						if (checkFees.Checked && decMahnZins != null)
						{
							try
							{
								// Days run from the gross due date to the reminder date. If
								// m_dtFaelligBrutto is null, .Value throws, the catch below logs
								// it, and the OP keeps its old temporary values.
								double dTage = (this.ExecutionDay.Value - op.m_dtFaelligBrutto.Value).TotalDays;
								// Simple interest is amount × days / 360 × rate / 100, using the
								// credit amount if present and the debit amount otherwise. For
								// example, 1000 over 36 days at 5 gives 1000 × 36 / 360 × 5 / 100
								// = 5.00.
								if (op.m_decBetragHaben == null)
									decMahnZinsBetrag = new decimal(Convert.ToDouble(op.m_decBetragSoll) * dTage / 360 * Convert.ToDouble(decMahnZins) / 100);
								else
									decMahnZinsBetrag = new decimal(Convert.ToDouble(op.m_decBetragHaben) * dTage / 360 * Convert.ToDouble(decMahnZins) / 100);

								// Bei vorhandenen bereits berechneten Zinsen Mahnzins minimieren
								if (op.m_decInterest != null && op.m_decInterest > Decimal.Zero)
								{
									// Interest already recorded on the OP is deducted, so the
									// result is only the increase since then.
									decMahnZinsBetrag -= op.m_decInterest.Value;                                    
								}

								// Andernfalls Mahnzins auf bis Mahnung dann berechnen
								if (iMahnCounter > 0 && (op.m_decInterest == null || op.m_decInterest <= Decimal.Zero))
								{
									decimal? decMahnZinsTemp = null;
									double dTageTemp = 0;
									
									// Zins von letzter Mahnung berechnen
									if (iMahnCounter == 1)
									{
										// Level 2 deducts the level-1 rate up to the stored first
										// reminder date. For example, 1000 at 5 for 36 days
										// removes 5.00.
										decMahnZinsTemp = bPrivat ? m_decMahnZinsP1 : m_decMahnZinsG1;
										dTageTemp = (dtMahn1.Value - op.m_dtFaelligBrutto.Value).TotalDays;
									}

									// Zins von vorletzter Mahnung berechnen
									if (iMahnCounter == 2)
									{
										// Level 3 deducts the level-2 rate up to the stored second
										// reminder date. The level-1 share is not deducted
										// separately.
										decMahnZinsTemp = bPrivat ? m_decMahnZinsP2 : m_decMahnZinsG2;
										dTageTemp = (dtMahn2.Value - op.m_dtFaelligBrutto.Value).TotalDays;
									}

									// Skipped when the previous reminder falls on or before the
									// due date, so no negative deduction can arise.
									if (decMahnZinsTemp != null && dTageTemp > 0)
									{
										try
										{
											decimal? decMahnZinsBetragTemp;

											if (op.m_decBetragHaben == null)
												decMahnZinsBetragTemp = new decimal(Convert.ToDouble(op.m_decBetragSoll) * dTageTemp / 360 * Convert.ToDouble(decMahnZinsTemp) / 100);
											else
												decMahnZinsBetragTemp = new decimal(Convert.ToDouble(op.m_decBetragHaben) * dTageTemp / 360 * Convert.ToDouble(decMahnZinsTemp) / 100);

											if (decMahnZinsBetragTemp != null)
											{
												decMahnZinsBetrag -= decMahnZinsBetragTemp.Value;
											}
										}
										catch (Exception) { }
									}
								}

								// decimal.Round with two places uses banker's rounding, so 2.345
								// becomes 2.34 and 2.355 becomes 2.36.
								decMahnZinsBetrag = decimal.Round(decMahnZinsBetrag, 2);
								// m_decTempInterest holds the cumulative total, which is the new
								// share plus the recorded interest. m_decTempZinsBuchBetrag holds
								// only the new share to be booked.
								if (op.m_decInterest != null && op.m_decInterest > Decimal.Zero)
								{
									op.m_decTempInterest = decMahnZinsBetrag + op.m_decInterest.Value;
								}
								else
								{
									op.m_decTempInterest = decMahnZinsBetrag;
								}
                                op.m_decTempZinsBuchBetrag = decMahnZinsBetrag;
							}
							catch (Exception ex)
							{
								// Errors are only logged, and the loop continues with the next OP.
								UtilCol.Log.WriteMessage("Fehler beim Berechnen der Zinsen: " + ex.Message);
							}
						}
					}
				}
			}

			// The report is built only when one of the two types is selected. Otherwise the dialog
			// still closes with OK, but CurrentReport stays null.
			if (this.radioButtonStandard.Checked || this.radioButtonSammelmahnung.Checked)
			{
				CrystalReportsDocument	oReport = new CrystalReportsDocument();
				// The template is loaded from the Berichte folder under the application's startup
				// path.
				oReport.Load(Application.StartupPath + @"\Berichte\Mahnung.rpt");


				DataSet hOPHelpTableDataSet;
				DataSet hMahntextDataSet;


	#region Report Setzen

				// Both types request the same dataset here. The difference between them reaches
				// the report only through the Zusammenfassung formula set further down.
				if (this.radioButtonStandard.Checked)
				{
	 				hOPHelpTableDataSet = AppContext.Context.DBContext.GetOPHelpTableDataSet(m_hOPSelectionDict, null, true, false, false);
				}
				else
				{
					hOPHelpTableDataSet = AppContext.Context.DBContext.GetOPHelpTableDataSet(m_hOPSelectionDict, null, true, false, false);
				}

				hMahntextDataSet = AppContext.Context.DBContext.GetMahntextTableDataSet();

				// The table order matters: index 0 takes the OP helper table, index 1 the reminder
				// texts, and index 2 the background image. Both branches below fill index 2.
				oReport.Database.Tables[0].SetDataSource(hOPHelpTableDataSet.Tables["OPZahlungHilfstabelle"]);
				oReport.Database.Tables[1].SetDataSource(hMahntextDataSet.Tables["Mahntext"]);

                // Check for optional Backgroundpaper
                if (this.checkBoxPaper.Checked && File.Exists(AppContext.Context.MandantPath + @"\Briefpapier.png"))
                {
                    // Briefpapier mit mehr als 150 dpi auf 150 dpi reduzieren
                    String sFileName = AppContext.Context.MandantPath + @"\Briefpapier.png";
                    // The letterhead file is rewritten in place when either resolution is above
                    // 150 dpi. It is scaled so its physical size stays the same.
                    Bitmap objBitmapPaper = (Bitmap)Bitmap.FromStream(UtilCol.FileToStream(sFileName));
                    if (objBitmapPaper.HorizontalResolution > 150 || objBitmapPaper.VerticalResolution > 150)
                    {
                        // For example, 2480 pixels at 300 dpi becomes 2480 / 300 × 150 = 1240
                        // pixels.
                        Int32 iNewWidth  = Convert.ToInt32((objBitmapPaper.Width / objBitmapPaper.HorizontalResolution) * 150);
                        Int32 iNewHeight = Convert.ToInt32((objBitmapPaper.Height / objBitmapPaper.VerticalResolution) * 150);
                        Bitmap objNewBitmap = new Bitmap((Image)objBitmapPaper, iNewWidth, iNewHeight);
                        String sNewFileName = AppContext.Context.MandantPath + @"\Briefpapier_neu.png";

                        objNewBitmap.SetResolution(150, 150);
                        objNewBitmap.Save(sNewFileName, ImageFormat.Png);
                        objBitmapPaper.Dispose();
                        objBitmapPaper = null;

                        objNewBitmap.Dispose();
                        objNewBitmap = null;

                        // The original is deleted and replaced by the resized copy, so later runs
                        // find a 150 dpi file and skip this block.
                        UtilCol.DeleteFile(sFileName);
                        UtilCol.MoveOverwriteFile(sNewFileName, sFileName);
                        UtilCol.DeleteFile(sNewFileName);
                    }

                    // A one-column byte-array table named BackgroundImage carries the image for
                    // report table 2.
                    DataSet hBackgroundImageDataSet = new DataSet();
                    DataTable hBackgroundImageTable = new DataTable("BackgroundImage");
                    hBackgroundImageTable.Columns.Add("Bild", System.Type.GetType("System.Byte[]"));

                   
                    MemoryStream objMemoryStream = new MemoryStream();
                    try
                    {
                        // The file is read again here, so the resized version is used. Any load or
                        // save error is swallowed, which leaves the table empty.
                        System.Drawing.Image objImage = System.Drawing.Image.FromFile(Path.Combine(AppContext.Context.MandantPath, "Briefpapier.png"));
                        // Für Crystal ist nur Bitmap zulässig.
                        objImage.Save(objMemoryStream, ImageFormat.Bmp);
                        byte[] arrBuffer = objMemoryStream.ToArray();
                        hBackgroundImageTable.Rows.Add(arrBuffer);
                        objImage.Dispose();              
                        objImage = null;
                    }
                    catch (Exception)
                    {
                    }
                    finally
                    {

                        // The table is added in finally, so table 2 always gets a source, even
                        // when the image could not be read.
                        hBackgroundImageDataSet.Tables.Add(hBackgroundImageTable);
                        objMemoryStream.Close();
                    }

                  // Crystal Reports Report mit Daten laden
                  oReport.ReportDefinition.Areas["PageFooterArea1"].AreaFormat.EnableSuppress = true;
                  // Page-footer suppression and this fixed position and size for the Briefpapier
                  // object apply only when letterhead is printed.
                  oReport.ReportDefinition.ReportObjects["Briefpapier"].Left = 0;
                  oReport.ReportDefinition.ReportObjects["Briefpapier"].Top = 0;
                  oReport.ReportDefinition.ReportObjects["Briefpapier"].Width = 11848;
                  oReport.ReportDefinition.ReportObjects["Briefpapier"].Height = 16781;
                  oReport.DataDefinition.FormulaFields["BriefpapierPfad"].Text = Global.MAKE_CRYSTAL_TEXT(AppContext.Context.MandantPath + @"\Briefpapier.png");
                  oReport.Database.Tables[2].SetDataSource(hBackgroundImageDataSet.Tables["BackgroundImage"]);
                }
                else
				{
					// Without letterhead, an empty table with the same schema is bound so that
					// table 2 always has a source, and the path formula is set to empty text.
					DataSet hNullDataSet = new DataSet();
					DataTable hNullTable = new DataTable("BackgroundImage");

                    hNullTable.Columns.Add("Bild", System.Type.GetType("System.Byte[]"));

					hNullDataSet.Tables.Add(hNullTable);
					oReport.Database.Tables[2].SetDataSource(hNullDataSet.Tables["BackgroundImage"]);
					oReport.DataDefinition.FormulaFields["BriefpapierPfad"].Text = Global.MAKE_CRYSTAL_TEXT("");

				}

				// The admin flag is passed to the report as the literal formula text true or
				// false.
				if (AppContext.Context.AdminOptions.MahnOPGP)
				{
					oReport.DataDefinition.FormulaFields["DisplayOPGB"].Text = "true";
				}
				else
				{
					oReport.DataDefinition.FormulaFields["DisplayOPGB"].Text = "false";
				}


				#region Daten für Mahnung

				// Land: Schweiz
				if (AppContext.Context.FibuIsCH())
				{
					// Only set for Swiss accounting. Otherwise the subreport keeps the formula
					// defined in the template.
					oReport.Subreports["Details"].DataDefinition.FormulaFields["IsNotDE"].Text = "true";
				}


				// Mahndatum
				oReport.DataDefinition.FormulaFields["MahnDatum"].Text = "date(" + this.dateMahn.Value.Value.ToString("yyyy") + ", " + this.dateMahn.Value.Value.ToString("MM") + ", " + this.dateMahn.Value.Value.ToString("dd") + ")";
				// The reminder date is written as a Crystal date(yyyy, MM, dd) formula, so it does
				// not depend on the current culture. The main report and the Details subreport
				// receive the same value.
				oReport.Subreports["Details"].DataDefinition.FormulaFields["MahnDatum"].Text = "date(" + this.dateMahn.Value.Value.ToString("yyyy") + ", " + this.dateMahn.Value.Value.ToString("MM") + ", " + this.dateMahn.Value.Value.ToString("dd") + ")";

				// Berücksichtigt 
				oReport.DataDefinition.FormulaFields["ZahlungBeruecksichtigt"].Text = Global.MAKE_CRYSTAL_TEXT(this.dateRecognized.Value.Value.ToString("d")); ;
				// Unlike the reminder date, this date and the deadline below are passed as text in
				// the current culture's short date format.
				oReport.Subreports["Details"].DataDefinition.FormulaFields["ZahlungBeruecksichtigt"].Text = Global.MAKE_CRYSTAL_TEXT(this.dateRecognized.Value.Value.ToString("d")); ;
			

				// Zahlungsfrist
				oReport.DataDefinition.FormulaFields["Zahlungsfrist"].Text = Global.MAKE_CRYSTAL_TEXT(this.dateFrist.Value.Value.ToString("d")); ;
				oReport.Subreports["Details"].DataDefinition.FormulaFields["Zahlungsfrist"].Text = Global.MAKE_CRYSTAL_TEXT(this.dateFrist.Value.Value.ToString("d")); ;

				// Formats the fees with a decimal point so the formula reads them as numbers. For
				// example, 2.5 becomes "2.5" rather than "2,5" under a German culture.
				CultureInfo c1 = new CultureInfo("en-US");

				// Fee formulas are set only when fees were captured. Otherwise the template's own
				// formula text remains.
				if (m_decMahn1 != null)
				{
					oReport.DataDefinition.FormulaFields["Mahngebühren1"].Text = this.editMahn1.Value.Value.ToString(c1);
					oReport.Subreports["Details"].DataDefinition.FormulaFields["Mahngebühren1"].Text = this.editMahn1.Value.Value.ToString(c1);
				}

				if (m_decMahn2 != null)
				{
					oReport.DataDefinition.FormulaFields["Mahngebühren2"].Text = this.editMahn2.Value.Value.ToString(c1);
					oReport.Subreports["Details"].DataDefinition.FormulaFields["Mahngebühren2"].Text = this.editMahn2.Value.Value.ToString(c1);

				}

				if (m_decMahn3 != null)
				{
					oReport.DataDefinition.FormulaFields["Mahngebühren3"].Text = this.editMahn3.Value.Value.ToString(c1);
					oReport.Subreports["Details"].DataDefinition.FormulaFields["Mahngebühren3"].Text = this.editMahn3.Value.Value.ToString(c1);
				}

				// Zusammengefasste Mahnung
				if (this.radioButtonStandard.Checked)
				{
					oReport.DataDefinition.FormulaFields["Zusammenfassung"].Text = "false";
					oReport.Subreports["Details"].DataDefinition.FormulaFields["Zusammenfassung"].Text = "false";
				}
				else
				{
					oReport.DataDefinition.FormulaFields["Zusammenfassung"].Text = "true";
					oReport.Subreports["Details"].DataDefinition.FormulaFields["Zusammenfassung"].Text = "true";
				}
				// Mahntext lesen
				SortedList<string, Mahntext> lstMahntexte = AppContext.Context.DBContext.GetMahntexte();
				foreach (KeyValuePair<string, Mahntext> keyValue in lstMahntexte)
				{
					Mahntext mahn = keyValue.Value;
					if (mahn.LK == "(STANDARD)")
					{
						// Hauptbereich
						oReport.DataDefinition.FormulaFields["SeitenkopfStandard"].Text = Global.MAKE_CRYSTAL_TEXT(mahn.Seitenkopf);;
						oReport.DataDefinition.FormulaFields["SeitenfussStandard"].Text = Global.MAKE_CRYSTAL_TEXT(mahn.Seitenfuss);;
						oReport.DataDefinition.FormulaFields["KundennummerStandard"].Text = Global.MAKE_CRYSTAL_TEXT(mahn.Kundennummer);;

						// Subreport Details
						oReport.Subreports["Details"].DataDefinition.FormulaFields["Mahn1ObenStandard"].Text = Global.MAKE_CRYSTAL_TEXT(mahn.Mahn1Oben);;
						oReport.Subreports["Details"].DataDefinition.FormulaFields["Mahn2ObenStandard"].Text = Global.MAKE_CRYSTAL_TEXT(mahn.Mahn2Oben);;
						oReport.Subreports["Details"].DataDefinition.FormulaFields["Mahn3ObenStandard"].Text = Global.MAKE_CRYSTAL_TEXT(mahn.Mahn3Oben);;
						oReport.Subreports["Details"].DataDefinition.FormulaFields["Mahn1UntenStandard"].Text = Global.MAKE_CRYSTAL_TEXT(mahn.Mahn1Unten);;
						oReport.Subreports["Details"].DataDefinition.FormulaFields["Mahn2UntenStandard"].Text = Global.MAKE_CRYSTAL_TEXT(mahn.Mahn2Unten);;
						oReport.Subreports["Details"].DataDefinition.FormulaFields["Mahn3UntenStandard"].Text = Global.MAKE_CRYSTAL_TEXT(mahn.Mahn3Unten);;
						oReport.Subreports["Details"].DataDefinition.FormulaFields["MahnbetragStandard"].Text = Global.MAKE_CRYSTAL_TEXT(mahn.Mahnbetrag);;
						oReport.Subreports["Details"].DataDefinition.FormulaFields["MahngebührenStandard"].Text = Global.MAKE_CRYSTAL_TEXT(mahn.Mahngebuehren);;
						oReport.Subreports["Details"].DataDefinition.FormulaFields["ZahlbarBisZumStandard"].Text = Global.MAKE_CRYSTAL_TEXT(mahn.ZahlbarBisZum);;
						oReport.Subreports["Details"].DataDefinition.FormulaFields["ZahlungenBeruecksichtigtStandard"].Text = Global.MAKE_CRYSTAL_TEXT(mahn.ZahlungenBeruecksichtigt);;
						oReport.Subreports["Details"].DataDefinition.FormulaFields["RechnungsNrStandard"].Text = Global.MAKE_CRYSTAL_TEXT(mahn.RechnungsNr);;
						oReport.Subreports["Details"].DataDefinition.FormulaFields["RechnungsDatumStandard"].Text = Global.MAKE_CRYSTAL_TEXT(mahn.RechnungsDatum);;
						oReport.Subreports["Details"].DataDefinition.FormulaFields["FaelligStandard"].Text = Global.MAKE_CRYSTAL_TEXT(mahn.Faellig);;
						oReport.Subreports["Details"].DataDefinition.FormulaFields["RechngZahlgStandard"].Text = Global.MAKE_CRYSTAL_TEXT(mahn.RechngZahlg);;
						oReport.Subreports["Details"].DataDefinition.FormulaFields["TageStandard"].Text = Global.MAKE_CRYSTAL_TEXT(mahn.Tage);;
						oReport.Subreports["Details"].DataDefinition.FormulaFields["ZinsenStandard"].Text = Global.MAKE_CRYSTAL_TEXT(mahn.Zinsen);;
						oReport.Subreports["Details"].DataDefinition.FormulaFields["SaldoStandard"].Text = Global.MAKE_CRYSTAL_TEXT(mahn.Saldo);;
						oReport.Subreports["Details"].DataDefinition.FormulaFields["MStandard"].Text = Global.MAKE_CRYSTAL_TEXT(mahn.M);;
						oReport.Subreports["Details"].DataDefinition.FormulaFields["UnberechtSkontierungStandard"].Text = Global.MAKE_CRYSTAL_TEXT(mahn.UnberechtigteSkontierung);;

						// Rest
						oReport.DataDefinition.FormulaFields["KontoauszugObenStandard"].Text = Global.MAKE_CRYSTAL_TEXT(mahn.KontoauszugOben);;
						oReport.DataDefinition.FormulaFields["KontoauszugUntenStandard"].Text = Global.MAKE_CRYSTAL_TEXT(mahn.KontoauszugUnten);;

						oReport.DataDefinition.FormulaFields["FaelligerBetragStandard"].Text = Global.MAKE_CRYSTAL_TEXT(mahn.FaelligerBetrag);;
						break;
					}
				}
				// Mahntextpositionen lesen
				MahntextPosition mahnpos = AppContext.Context.DBContext.GetMahntextPosition();
				// Section 1 - Seitenkopf Formel Section
				oReport.ReportDefinition.ReportObjects["Kopfzeile1"].Left = mahnpos.SeitenkopfX;
				oReport.ReportDefinition.ReportObjects["Kopfzeile1"].Top = mahnpos.SeitenkopfY;
				// Section 2 - Kundenadresse Subreport
				oReport.ReportDefinition.ReportObjects["Adresse1"].Left = mahnpos.AdresseX;
				oReport.ReportDefinition.ReportObjects["Adresse1"].Top = mahnpos.AdresseY+1133;
				oReport.ReportDefinition.ReportObjects["Kundennummer1"].Left = mahnpos.KundennummerX;
				oReport.ReportDefinition.ReportObjects["Kundennummer1"].Top = mahnpos.KundennummerY+1133;
				oReport.ReportDefinition.ReportObjects["Mahndatum1"].Left = mahnpos.DatumX;
				oReport.ReportDefinition.ReportObjects["Mahndatum1"].Top = mahnpos.DatumY+1133;

				// Section 3 - Details Subreport "details.rpt"
				oReport.ReportDefinition.ReportObjects["Details1"].Left = mahnpos.BlockX;
				oReport.ReportDefinition.ReportObjects["Details1"].Top = mahnpos.BlockY+1133;

				// Section 4 - Seitenfuss Formelsection
				oReport.ReportDefinition.ReportObjects["Fusszeile1"].Left = mahnpos.SeitenfussX;
				oReport.ReportDefinition.ReportObjects["Fusszeile1"].Top = mahnpos.SeitenfussY;

				// bool.ToString yields "True" or "False" for the formula.
				oReport.DataDefinition.FormulaFields["UseFirmenpapier"].Text = mahnpos.Firmenpapier.ToString();
#endregion

				// The finished report is handed to the caller only here, after all formulas and
				// data sources are set.
				AppContext.Context.CurrentReport = oReport;
            }
#endregion

			// OK is returned even when no report was built.
			this.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.Close();
		}
	}

    /// <summary>
    /// Writes each page of the input PDF to its own file, Page_1.pdf, Page_2.pdf and so on, in the
    /// output folder. It returns the paths in page order. Existing files with those names are
    /// overwritten.
    /// </summary>
    public List<string> SplitPdfByPages(string inputPdfPath, string outputDirectory)
    {
        List<string> splitFilePaths = new List<string>();

        if (!Directory.Exists(outputDirectory))
        {
            Directory.CreateDirectory(outputDirectory);
        }

        using (PdfReader reader = new PdfReader(inputPdfPath))
        {
            int totalPages = reader.NumberOfPages;

            // PdfReader numbers pages from 1, so the loop runs from 1 up to and including
            // NumberOfPages.
            for (int i = 1; i <= totalPages; i++)
            {
                string outputPath = Path.Combine(outputDirectory, $"Page_{i}.pdf");

                using (FileStream fs = new FileStream(outputPath, FileMode.Create))
                using (iTextSharp.text.Document document = new iTextSharp.text.Document())
                {
                    // PdfCopy imports the page as it is, so each output file holds exactly one
                    // page of the input.
                    PdfCopy copy = new PdfCopy(document, fs);
                    document.Open();

                    PdfImportedPage importedPage = copy.GetImportedPage(reader, i);
                    copy.AddPage(importedPage);

                    splitFilePaths.Add(outputPath);

                    document.Close();
                    fs.Close();
                }
            }
        }

        return splitFilePaths;
    }


    /// <summary>
    /// Sends a plain-text mail with one file attachment. It uses SMTP on port 587 with SSL. Send is
    /// synchronous, and any failure surfaces as an exception to the caller.
    /// </summary>
    public static void SendEmailWithAttachment(string toEmail, string subject, string body, string attachmentPath)
    {
        using (MailMessage mail = new MailMessage())
        {
            mail.From = new MailAddress("sender@mail.example");
            mail.To.Add(toEmail);
            mail.Subject = subject;
            mail.Body = body;
            mail.IsBodyHtml = false;
            mail.Attachments.Add(new Attachment(attachmentPath));

            using (SmtpClient smtp = new SmtpClient("smtp.mail.example", 587))
            {
                // The account comes from the settings MahnMailUser and MahnMailPassword (appSettings).
                smtp.Credentials = new NetworkCredential(System.Configuration.ConfigurationManager.AppSettings["MahnMailUser"], System.Configuration.ConfigurationManager.AppSettings["MahnMailPassword"]);
                smtp.EnableSsl = true;
                smtp.Send(mail);
            }
        }
    }

    /// <summary>
    /// Enter on either radio button runs OnStart directly, bypassing the Start button's Click
    /// event.
    /// </summary>
    private void OnKeyDownRadio(object sender, System.Windows.Forms.KeyEventArgs e)
	{
		if (e.KeyCode == Keys.Return)
			OnStart(this, System.EventArgs.Empty);
	}

	/// <summary>
	/// F9 anywhere on the form clicks Start. Handled stops the key from going further.
	/// </summary>
	private void OnKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
	{
		if (e.KeyCode == Keys.F9)
		{
			this.buttonStart.PerformClick();
			e.Handled = true;
		}
	}

	/// <summary>
	/// Shows or hides the fee panel and moves the selection panel into the gap. The values 274 and
	/// 185 must stay in step with the designer layout; they are designer pixels (font height 13)
	/// and grow with the font as the designer layout does. This method is also called from the
	/// constructor so the initial layout matches the stored option.
	/// </summary>
	private void OnCheckFee(object sender, System.EventArgs e)
	{
		if (checkFees.Checked)
		{
			// At the designer's font height of 13 the value is 274. At a scaled height of 16 it
			// becomes (int)(274 × 16 / 13) = 337.
			panelSelection.Top = (int)(274 * CurrentAutoScaleDimensions.Height / 13);
			panelFees.Visible = true;
		}
		else
		{
			panelSelection.Top = (int)(185 * CurrentAutoScaleDimensions.Height / 13);
			panelFees.Visible = false;
		}
	}


	/// <summary>
	/// Unchecking inside the handler raises CheckedChanged again. That nested call sees Checked
	/// false and does nothing, so the message appears once.
	/// </summary>
	private void checkBoxPaper_CheckedChanged(object sender, System.EventArgs e)
	{
		if (this.checkBoxPaper.Checked)
		{
			if (!File.Exists(AppContext.Context.MandantPath + @"\Briefpapier.png"))
			{
				this.checkBoxPaper.Checked = false;
				MessageBoxEx.Show(this, Global.RES("IDS_NO_PAPER_TO_PRINT_FOUND"), Global.RES("IDS_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}
	}

//_________________________________________________ DISPOSE METHODS_______________________________________________

    /// <summary>
    /// Bereinigte alle Ressourcen, die von der <see cref="T:System.Windows.Forms.Form"/> verwendet wurden.
    /// </summary>
    /// <param name="disposing">true, um verwaltete und nicht verwaltete Ressourcen zu bereinigen; false, um nur nicht verwaltete Ressourcen zu bereinigen.</param>
    protected override void Dispose(bool disposing)
    {
      // Only the designer container is disposed here. The controls themselves are released by
      // base.Dispose.
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }


	#region Vom Windows Form-Designer generierter Code


	/// <summary>
	/// Erforderliche Methode zur Unterstützung des Designers - bearbeiten Sie nicht die 
	/// Inhalte dieser Methode im Codeeditor.
	/// </summary>
	private void InitializeComponent()
	{
      this.borderColorPanel1 = new Lanravan.UI.Controls.BorderColorPanel();
      this.panelSelection = new System.Windows.Forms.Panel();
      this.checkBoxPDFviaMail = new System.Windows.Forms.CheckBox();
      this.radioButtonSammelmahnung = new System.Windows.Forms.RadioButton();
      this.radioButtonStandard = new System.Windows.Forms.RadioButton();
      this.panelFees = new System.Windows.Forms.Panel();
      this.label12 = new System.Windows.Forms.Label();
      this.label13 = new System.Windows.Forms.Label();
      this.editMahnZinsP1 = new Lanravan.UI.Controls.UnitTextBox();
      this.label14 = new System.Windows.Forms.Label();
      this.editMahnZinsP2 = new Lanravan.UI.Controls.UnitTextBox();
      this.label15 = new System.Windows.Forms.Label();
      this.editMahnZinsP3 = new Lanravan.UI.Controls.UnitTextBox();
      this.label8 = new System.Windows.Forms.Label();
      this.label4 = new System.Windows.Forms.Label();
      this.label9 = new System.Windows.Forms.Label();
      this.checkBookFees = new System.Windows.Forms.CheckBox();
      this.label5 = new System.Windows.Forms.Label();
      this.editMahnZinsG1 = new Lanravan.UI.Controls.UnitTextBox();
      this.editMahn1 = new Lanravan.UI.Controls.UnitTextBox();
      this.label10 = new System.Windows.Forms.Label();
      this.label6 = new System.Windows.Forms.Label();
      this.editMahn2 = new Lanravan.UI.Controls.UnitTextBox();
      this.editMahnZinsG2 = new Lanravan.UI.Controls.UnitTextBox();
      this.label7 = new System.Windows.Forms.Label();
      this.editMahnZinsG3 = new Lanravan.UI.Controls.UnitTextBox();
      this.editMahn3 = new Lanravan.UI.Controls.UnitTextBox();
      this.label11 = new System.Windows.Forms.Label();
      this.checkFees = new System.Windows.Forms.CheckBox();
      this.label2 = new System.Windows.Forms.Label();
      this.dateRecognized = new Lanravan.UI.Controls.DateTextBox();
      this.label3 = new System.Windows.Forms.Label();
      this.dateFrist = new Lanravan.UI.Controls.DateTextBox();
      this.dateMahn = new Lanravan.UI.Controls.DateTextBox();
      this.label1 = new System.Windows.Forms.Label();
      this.labelInfo = new System.Windows.Forms.Label();
      this.buttonCancel = new System.Windows.Forms.Button();
      this.buttonStart = new System.Windows.Forms.Button();
      this.checkBoxPaper = new System.Windows.Forms.CheckBox();
      this.borderColorPanel1.SuspendLayout();
      this.panelSelection.SuspendLayout();
      this.panelFees.SuspendLayout();
      this.SuspendLayout();
      // 
      // borderColorPanel1
      // 
      this.borderColorPanel1.BorderColor = System.Drawing.SystemColors.ControlDark;
      this.borderColorPanel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.borderColorPanel1.Controls.Add(this.panelSelection);
      this.borderColorPanel1.Controls.Add(this.panelFees);
      this.borderColorPanel1.Controls.Add(this.checkFees);
      this.borderColorPanel1.Controls.Add(this.label2);
      this.borderColorPanel1.Controls.Add(this.dateRecognized);
      this.borderColorPanel1.Controls.Add(this.label3);
      this.borderColorPanel1.Controls.Add(this.dateFrist);
      this.borderColorPanel1.Controls.Add(this.dateMahn);
      this.borderColorPanel1.Controls.Add(this.label1);
      this.borderColorPanel1.Controls.Add(this.labelInfo);
      this.borderColorPanel1.Location = new System.Drawing.Point(13, 32);
      this.borderColorPanel1.Name = "borderColorPanel1";
      this.borderColorPanel1.Size = new System.Drawing.Size(513, 309);
      this.borderColorPanel1.TabIndex = 0;
      // 
      // panelSelection
      // 
      this.panelSelection.Controls.Add(this.checkBoxPDFviaMail);
      this.panelSelection.Controls.Add(this.radioButtonSammelmahnung);
      this.panelSelection.Controls.Add(this.radioButtonStandard);
      this.panelSelection.Location = new System.Drawing.Point(34, 274);
      this.panelSelection.Name = "panelSelection";
      this.panelSelection.Size = new System.Drawing.Size(458, 30);
      this.panelSelection.TabIndex = 50;
      // 
      // checkBoxPDFviaMail
      // 
      this.checkBoxPDFviaMail.AutoSize = true;
      this.checkBoxPDFviaMail.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
      this.checkBoxPDFviaMail.Location = new System.Drawing.Point(285, 5);
      this.checkBoxPDFviaMail.Name = "checkBoxPDFviaMail";
      this.checkBoxPDFviaMail.Size = new System.Drawing.Size(117, 19);
      this.checkBoxPDFviaMail.TabIndex = 52;
      this.checkBoxPDFviaMail.Text = "Als PDF per Mail";
      this.checkBoxPDFviaMail.UseVisualStyleBackColor = true;
      this.checkBoxPDFviaMail.Visible = false;
      // 
      // radioButtonSammelmahnung
      // 
      this.radioButtonSammelmahnung.AutoSize = true;
      this.radioButtonSammelmahnung.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
      this.radioButtonSammelmahnung.Location = new System.Drawing.Point(154, 4);
      this.radioButtonSammelmahnung.Name = "radioButtonSammelmahnung";
      this.radioButtonSammelmahnung.Size = new System.Drawing.Size(125, 19);
      this.radioButtonSammelmahnung.TabIndex = 8;
      this.radioButtonSammelmahnung.Text = "Sammelmahnung";
      this.radioButtonSammelmahnung.UseVisualStyleBackColor = true;
      this.radioButtonSammelmahnung.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnKeyDownRadio);
      // 
      // radioButtonStandard
      // 
      this.radioButtonStandard.AutoSize = true;
      this.radioButtonStandard.Checked = true;
      this.radioButtonStandard.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
      this.radioButtonStandard.Location = new System.Drawing.Point(3, 4);
      this.radioButtonStandard.Name = "radioButtonStandard";
      this.radioButtonStandard.Size = new System.Drawing.Size(145, 19);
      this.radioButtonStandard.TabIndex = 7;
      this.radioButtonStandard.TabStop = true;
      this.radioButtonStandard.Text = "Mahnungen Standard";
      this.radioButtonStandard.UseVisualStyleBackColor = true;
      this.radioButtonStandard.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnKeyDownRadio);
      // 
      // panelFees
      // 
      this.panelFees.Controls.Add(this.label12);
      this.panelFees.Controls.Add(this.label13);
      this.panelFees.Controls.Add(this.editMahnZinsP1);
      this.panelFees.Controls.Add(this.label14);
      this.panelFees.Controls.Add(this.editMahnZinsP2);
      this.panelFees.Controls.Add(this.label15);
      this.panelFees.Controls.Add(this.editMahnZinsP3);
      this.panelFees.Controls.Add(this.label8);
      this.panelFees.Controls.Add(this.label4);
      this.panelFees.Controls.Add(this.label9);
      this.panelFees.Controls.Add(this.checkBookFees);
      this.panelFees.Controls.Add(this.label5);
      this.panelFees.Controls.Add(this.editMahnZinsG1);
      this.panelFees.Controls.Add(this.editMahn1);
      this.panelFees.Controls.Add(this.label10);
      this.panelFees.Controls.Add(this.label6);
      this.panelFees.Controls.Add(this.editMahn2);
      this.panelFees.Controls.Add(this.editMahnZinsG2);
      this.panelFees.Controls.Add(this.label7);
      this.panelFees.Controls.Add(this.editMahnZinsG3);
      this.panelFees.Controls.Add(this.editMahn3);
      this.panelFees.Controls.Add(this.label11);
      this.panelFees.Location = new System.Drawing.Point(34, 152);
      this.panelFees.Name = "panelFees";
      this.panelFees.Size = new System.Drawing.Size(458, 120);
      this.panelFees.TabIndex = 49;
      // 
      // label12
      // 
      this.label12.AutoSize = true;
      this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
      this.label12.Location = new System.Drawing.Point(56, 73);
      this.label12.Name = "label12";
      this.label12.Size = new System.Drawing.Size(116, 15);
      this.label12.TabIndex = 59;
      this.label12.Text = "Verzugszinsen Priv.:";
      // 
      // label13
      // 
      this.label13.AutoSize = true;
      this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
      this.label13.Location = new System.Drawing.Point(180, 73);
      this.label13.Name = "label13";
      this.label13.Size = new System.Drawing.Size(17, 15);
      this.label13.TabIndex = 60;
      this.label13.Text = "1.";
      // 
      // editMahnZinsP1
      // 
      this.editMahnZinsP1.AllowNegative = false;
      this.editMahnZinsP1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(231)))));
      this.editMahnZinsP1.DecimalSeparator = ",";
      this.editMahnZinsP1.DefaultAdd = 0;
      this.editMahnZinsP1.EnteringCents = true;
      this.editMahnZinsP1.EnterIsTab = true;
      this.editMahnZinsP1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
      this.editMahnZinsP1.GroupSeparator = ".";
      this.editMahnZinsP1.IsCurrency = true;
      this.editMahnZinsP1.Location = new System.Drawing.Point(197, 70);
      this.editMahnZinsP1.MaxLength = 28;
      this.editMahnZinsP1.Name = "editMahnZinsP1";
      this.editMahnZinsP1.Round = true;
      this.editMahnZinsP1.Size = new System.Drawing.Size(40, 21);
      this.editMahnZinsP1.TabIndex = 56;
      this.editMahnZinsP1.WantsDefault = false;
      // 
      // label14
      // 
      this.label14.AutoSize = true;
      this.label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
      this.label14.Location = new System.Drawing.Point(248, 73);
      this.label14.Name = "label14";
      this.label14.Size = new System.Drawing.Size(17, 15);
      this.label14.TabIndex = 61;
      this.label14.Text = "2.";
      // 
      // editMahnZinsP2
      // 
      this.editMahnZinsP2.AllowNegative = false;
      this.editMahnZinsP2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(231)))));
      this.editMahnZinsP2.DecimalSeparator = ",";
      this.editMahnZinsP2.DefaultAdd = 0;
      this.editMahnZinsP2.EnteringCents = true;
      this.editMahnZinsP2.EnterIsTab = true;
      this.editMahnZinsP2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
      this.editMahnZinsP2.GroupSeparator = ".";
      this.editMahnZinsP2.IsCurrency = true;
      this.editMahnZinsP2.Location = new System.Drawing.Point(265, 70);
      this.editMahnZinsP2.MaxLength = 28;
      this.editMahnZinsP2.Name = "editMahnZinsP2";
      this.editMahnZinsP2.Round = true;
      this.editMahnZinsP2.Size = new System.Drawing.Size(40, 21);
      this.editMahnZinsP2.TabIndex = 57;
      this.editMahnZinsP2.WantsDefault = false;
      // 
      // label15
      // 
      this.label15.AutoSize = true;
      this.label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
      this.label15.Location = new System.Drawing.Point(308, 73);
      this.label15.Name = "label15";
      this.label15.Size = new System.Drawing.Size(17, 15);
      this.label15.TabIndex = 62;
      this.label15.Text = "3.";
      // 
      // editMahnZinsP3
      // 
      this.editMahnZinsP3.AllowNegative = false;
      this.editMahnZinsP3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(231)))));
      this.editMahnZinsP3.DecimalSeparator = ",";
      this.editMahnZinsP3.DefaultAdd = 0;
      this.editMahnZinsP3.EnteringCents = true;
      this.editMahnZinsP3.EnterIsTab = true;
      this.editMahnZinsP3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
      this.editMahnZinsP3.GroupSeparator = ".";
      this.editMahnZinsP3.IsCurrency = true;
      this.editMahnZinsP3.Location = new System.Drawing.Point(325, 70);
      this.editMahnZinsP3.MaxLength = 28;
      this.editMahnZinsP3.Name = "editMahnZinsP3";
      this.editMahnZinsP3.Round = true;
      this.editMahnZinsP3.Size = new System.Drawing.Size(40, 21);
      this.editMahnZinsP3.TabIndex = 58;
      this.editMahnZinsP3.WantsDefault = false;
      // 
      // label8
      // 
      this.label8.AutoSize = true;
      this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
      this.label8.Location = new System.Drawing.Point(33, 46);
      this.label8.Name = "label8";
      this.label8.Size = new System.Drawing.Size(139, 15);
      this.label8.TabIndex = 52;
      this.label8.Text = "Verzugszinsen Gewerb.:";
      // 
      // label4
      // 
      this.label4.AutoSize = true;
      this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
      this.label4.Location = new System.Drawing.Point(77, 6);
      this.label4.Name = "label4";
      this.label4.Size = new System.Drawing.Size(95, 15);
      this.label4.TabIndex = 36;
      this.label4.Text = "Mahngebühren:";
      // 
      // label9
      // 
      this.label9.AutoSize = true;
      this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
      this.label9.Location = new System.Drawing.Point(180, 46);
      this.label9.Name = "label9";
      this.label9.Size = new System.Drawing.Size(17, 15);
      this.label9.TabIndex = 53;
      this.label9.Text = "1.";
      // 
      // checkBookFees
      // 
      this.checkBookFees.AutoSize = true;
      this.checkBookFees.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.checkBookFees.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
      this.checkBookFees.Location = new System.Drawing.Point(60, 97);
      this.checkBookFees.Name = "checkBookFees";
      this.checkBookFees.Size = new System.Drawing.Size(305, 19);
      this.checkBookFees.TabIndex = 48;
      this.checkBookFees.Text = "Mahngebühren, Zinsen in Offene Posten eintragen:";
      this.checkBookFees.UseVisualStyleBackColor = true;
      // 
      // label5
      // 
      this.label5.AutoSize = true;
      this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
      this.label5.Location = new System.Drawing.Point(180, 6);
      this.label5.Name = "label5";
      this.label5.Size = new System.Drawing.Size(17, 15);
      this.label5.TabIndex = 37;
      this.label5.Text = "1.";
      // 
      // editMahnZinsG1
      // 
      this.editMahnZinsG1.AllowNegative = false;
      this.editMahnZinsG1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(231)))));
      this.editMahnZinsG1.DecimalSeparator = ",";
      this.editMahnZinsG1.DefaultAdd = 0;
      this.editMahnZinsG1.EnteringCents = true;
      this.editMahnZinsG1.EnterIsTab = true;
      this.editMahnZinsG1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
      this.editMahnZinsG1.GroupSeparator = ".";
      this.editMahnZinsG1.IsCurrency = true;
      this.editMahnZinsG1.Location = new System.Drawing.Point(197, 43);
      this.editMahnZinsG1.MaxLength = 28;
      this.editMahnZinsG1.Name = "editMahnZinsG1";
      this.editMahnZinsG1.Round = true;
      this.editMahnZinsG1.Size = new System.Drawing.Size(40, 21);
      this.editMahnZinsG1.TabIndex = 49;
      this.editMahnZinsG1.WantsDefault = false;
      // 
      // editMahn1
      // 
      this.editMahn1.AllowNegative = false;
      this.editMahn1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(231)))));
      this.editMahn1.DecimalSeparator = ",";
      this.editMahn1.DefaultAdd = 0;
      this.editMahn1.EnteringCents = true;
      this.editMahn1.EnterIsTab = true;
      this.editMahn1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
      this.editMahn1.GroupSeparator = ".";
      this.editMahn1.IsCurrency = true;
      this.editMahn1.Location = new System.Drawing.Point(197, 3);
      this.editMahn1.MaxLength = 28;
      this.editMahn1.Name = "editMahn1";
      this.editMahn1.Round = true;
      this.editMahn1.Size = new System.Drawing.Size(40, 21);
      this.editMahn1.TabIndex = 3;
      this.editMahn1.WantsDefault = false;
      // 
      // label10
      // 
      this.label10.AutoSize = true;
      this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
      this.label10.Location = new System.Drawing.Point(248, 46);
      this.label10.Name = "label10";
      this.label10.Size = new System.Drawing.Size(17, 15);
      this.label10.TabIndex = 54;
      this.label10.Text = "2.";
      // 
      // label6
      // 
      this.label6.AutoSize = true;
      this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
      this.label6.Location = new System.Drawing.Point(248, 6);
      this.label6.Name = "label6";
      this.label6.Size = new System.Drawing.Size(17, 15);
      this.label6.TabIndex = 39;
      this.label6.Text = "2.";
      // 
      // editMahn2
      // 
      this.editMahn2.AllowNegative = false;
      this.editMahn2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(231)))));
      this.editMahn2.DecimalSeparator = ",";
      this.editMahn2.DefaultAdd = 0;
      this.editMahn2.EnteringCents = true;
      this.editMahn2.EnterIsTab = true;
      this.editMahn2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
      this.editMahn2.GroupSeparator = ".";
      this.editMahn2.IsCurrency = true;
      this.editMahn2.Location = new System.Drawing.Point(265, 3);
      this.editMahn2.MaxLength = 28;
      this.editMahn2.Name = "editMahn2";
      this.editMahn2.Round = true;
      this.editMahn2.Size = new System.Drawing.Size(40, 21);
      this.editMahn2.TabIndex = 4;
      this.editMahn2.WantsDefault = false;
      // 
      // editMahnZinsG2
      // 
      this.editMahnZinsG2.AllowNegative = false;
      this.editMahnZinsG2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(231)))));
      this.editMahnZinsG2.DecimalSeparator = ",";
      this.editMahnZinsG2.DefaultAdd = 0;
      this.editMahnZinsG2.EnteringCents = true;
      this.editMahnZinsG2.EnterIsTab = true;
      this.editMahnZinsG2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
      this.editMahnZinsG2.GroupSeparator = ".";
      this.editMahnZinsG2.IsCurrency = true;
      this.editMahnZinsG2.Location = new System.Drawing.Point(265, 43);
      this.editMahnZinsG2.MaxLength = 28;
      this.editMahnZinsG2.Name = "editMahnZinsG2";
      this.editMahnZinsG2.Round = true;
      this.editMahnZinsG2.Size = new System.Drawing.Size(40, 21);
      this.editMahnZinsG2.TabIndex = 50;
      this.editMahnZinsG2.WantsDefault = false;
      // 
      // label7
      // 
      this.label7.AutoSize = true;
      this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
      this.label7.Location = new System.Drawing.Point(308, 6);
      this.label7.Name = "label7";
      this.label7.Size = new System.Drawing.Size(17, 15);
      this.label7.TabIndex = 41;
      this.label7.Text = "3.";
      // 
      // editMahnZinsG3
      // 
      this.editMahnZinsG3.AllowNegative = false;
      this.editMahnZinsG3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(231)))));
      this.editMahnZinsG3.DecimalSeparator = ",";
      this.editMahnZinsG3.DefaultAdd = 0;
      this.editMahnZinsG3.EnteringCents = true;
      this.editMahnZinsG3.EnterIsTab = true;
      this.editMahnZinsG3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
      this.editMahnZinsG3.GroupSeparator = ".";
      this.editMahnZinsG3.IsCurrency = true;
      this.editMahnZinsG3.Location = new System.Drawing.Point(325, 43);
      this.editMahnZinsG3.MaxLength = 28;
      this.editMahnZinsG3.Name = "editMahnZinsG3";
      this.editMahnZinsG3.Round = true;
      this.editMahnZinsG3.Size = new System.Drawing.Size(40, 21);
      this.editMahnZinsG3.TabIndex = 51;
      this.editMahnZinsG3.WantsDefault = false;
      // 
      // editMahn3
      // 
      this.editMahn3.AllowNegative = false;
      this.editMahn3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(231)))));
      this.editMahn3.DecimalSeparator = ",";
      this.editMahn3.DefaultAdd = 0;
      this.editMahn3.EnteringCents = true;
      this.editMahn3.EnterIsTab = true;
      this.editMahn3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
      this.editMahn3.GroupSeparator = ".";
      this.editMahn3.IsCurrency = true;
      this.editMahn3.Location = new System.Drawing.Point(325, 3);
      this.editMahn3.MaxLength = 28;
      this.editMahn3.Name = "editMahn3";
      this.editMahn3.Round = true;
      this.editMahn3.Size = new System.Drawing.Size(40, 21);
      this.editMahn3.TabIndex = 5;
      this.editMahn3.WantsDefault = false;
      // 
      // label11
      // 
      this.label11.AutoSize = true;
      this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
      this.label11.Location = new System.Drawing.Point(308, 46);
      this.label11.Name = "label11";
      this.label11.Size = new System.Drawing.Size(17, 15);
      this.label11.TabIndex = 55;
      this.label11.Text = "3.";
      // 
      // checkFees
      // 
      this.checkFees.AutoSize = true;
      this.checkFees.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.checkFees.Checked = true;
      this.checkFees.CheckState = System.Windows.Forms.CheckState.Checked;
      this.checkFees.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
      this.checkFees.Location = new System.Drawing.Point(94, 133);
      this.checkFees.Name = "checkFees";
      this.checkFees.Size = new System.Drawing.Size(219, 19);
      this.checkFees.TabIndex = 47;
      this.checkFees.Text = "Mahngebühren, Zinsen berechnen:";
      this.checkFees.UseVisualStyleBackColor = true;
      this.checkFees.CheckedChanged += new System.EventHandler(this.OnCheckFee);
      // 
      // label2
      // 
      this.label2.AutoSize = true;
      this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
      this.label2.Location = new System.Drawing.Point(127, 110);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(166, 15);
      this.label2.TabIndex = 35;
      this.label2.Text = "Zahlungen berücksichtigt bis:";
      // 
      // dateRecognized
      // 
      this.dateRecognized.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(231)))));
      this.dateRecognized.EnterIsTab = true;
      this.dateRecognized.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
      this.dateRecognized.Format = "d";
      this.dateRecognized.Location = new System.Drawing.Point(299, 107);
      this.dateRecognized.Name = "dateRecognized";
      this.dateRecognized.ReferenceDate = null;
      this.dateRecognized.Size = new System.Drawing.Size(100, 21);
      this.dateRecognized.TabIndex = 2;
      this.dateRecognized.Value = null;
      this.dateRecognized.WantsDefault = false;
      // 
      // label3
      // 
      this.label3.AutoSize = true;
      this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
      this.label3.Location = new System.Drawing.Point(213, 83);
      this.label3.Name = "label3";
      this.label3.Size = new System.Drawing.Size(80, 15);
      this.label3.TabIndex = 33;
      this.label3.Text = "Zahlungsfrist:";
      // 
      // dateFrist
      // 
      this.dateFrist.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(231)))));
      this.dateFrist.EnterIsTab = true;
      this.dateFrist.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
      this.dateFrist.Format = "d";
      this.dateFrist.Location = new System.Drawing.Point(299, 80);
      this.dateFrist.Name = "dateFrist";
      this.dateFrist.ReferenceDate = null;
      this.dateFrist.Size = new System.Drawing.Size(100, 21);
      this.dateFrist.TabIndex = 1;
      this.dateFrist.Value = null;
      this.dateFrist.WantsDefault = false;
      // 
      // dateMahn
      // 
      this.dateMahn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(231)))));
      this.dateMahn.EnterIsTab = true;
      this.dateMahn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
      this.dateMahn.Format = "d";
      this.dateMahn.Location = new System.Drawing.Point(299, 53);
      this.dateMahn.Name = "dateMahn";
      this.dateMahn.ReferenceDate = null;
      this.dateMahn.Size = new System.Drawing.Size(100, 21);
      this.dateMahn.TabIndex = 0;
      this.dateMahn.Value = null;
      this.dateMahn.WantsDefault = false;
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
      this.label1.Location = new System.Drawing.Point(215, 56);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(77, 15);
      this.label1.TabIndex = 15;
      this.label1.Text = "Mahndatum:";
      // 
      // labelInfo
      // 
      this.labelInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.labelInfo.Location = new System.Drawing.Point(4, 13);
      this.labelInfo.Name = "labelInfo";
      this.labelInfo.Size = new System.Drawing.Size(502, 23);
      this.labelInfo.TabIndex = 8;
      this.labelInfo.Text = "Bitte wählen Sie nun Ihre gewünschte Mahnungsart aus:";
      this.labelInfo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // buttonCancel
      // 
      this.buttonCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(146)))), ((int)(((byte)(160)))));
      this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.buttonCancel.FlatAppearance.BorderSize = 0;
      this.buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.buttonCancel.ForeColor = System.Drawing.Color.White;
      this.buttonCancel.Location = new System.Drawing.Point(426, 349);
      this.buttonCancel.Name = "buttonCancel";
      this.buttonCancel.Size = new System.Drawing.Size(100, 25);
      this.buttonCancel.TabIndex = 2;
      this.buttonCancel.Text = "&Abbrechen";
      this.buttonCancel.UseVisualStyleBackColor = false;
      // 
      // buttonStart
      // 
      this.buttonStart.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(146)))), ((int)(((byte)(160)))));
      this.buttonStart.FlatAppearance.BorderSize = 0;
      this.buttonStart.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.buttonStart.ForeColor = System.Drawing.Color.White;
      this.buttonStart.Location = new System.Drawing.Point(320, 349);
      this.buttonStart.Name = "buttonStart";
      this.buttonStart.Size = new System.Drawing.Size(100, 25);
      this.buttonStart.TabIndex = 1;
      this.buttonStart.Text = "&Start";
      this.buttonStart.UseVisualStyleBackColor = false;
      this.buttonStart.Click += new System.EventHandler(this.OnStart);
      // 
      // checkBoxPaper
      // 
      this.checkBoxPaper.AutoSize = true;
      this.checkBoxPaper.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
      this.checkBoxPaper.Location = new System.Drawing.Point(13, 352);
      this.checkBoxPaper.Name = "checkBoxPaper";
      this.checkBoxPaper.Size = new System.Drawing.Size(150, 19);
      this.checkBoxPaper.TabIndex = 51;
      this.checkBoxPaper.Text = "Briefpapier mitdrucken";
      this.checkBoxPaper.UseVisualStyleBackColor = true;
      this.checkBoxPaper.CheckedChanged += new System.EventHandler(this.checkBoxPaper_CheckedChanged);
      // 
      // OPMahnDialog
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(537, 385);
      this.Controls.Add(this.checkBoxPaper);
      this.Controls.Add(this.borderColorPanel1);
      this.Controls.Add(this.buttonCancel);
      this.Controls.Add(this.buttonStart);
      this.Name = "OPMahnDialog";
      this.Text = "Offene Posten mahnen";
      this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnKeyDown);
      this.Controls.SetChildIndex(this.buttonStart, 0);
      this.Controls.SetChildIndex(this.buttonCancel, 0);
      this.Controls.SetChildIndex(this.borderColorPanel1, 0);
      this.Controls.SetChildIndex(this.checkBoxPaper, 0);
      this.borderColorPanel1.ResumeLayout(false);
      this.borderColorPanel1.PerformLayout();
      this.panelSelection.ResumeLayout(false);
      this.panelSelection.PerformLayout();
      this.panelFees.ResumeLayout(false);
      this.panelFees.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();

	}
	#endregion

	}
}
