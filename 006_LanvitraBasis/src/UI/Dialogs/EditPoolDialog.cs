/*
 * Runs a modal form that creates or edits an accounting pool: its period (stored as
 * year*100+month), running number, name, optional cash account and the users allowed to work on
 * it. Each of the three constructors fills the controls and calls InitializeLists, which builds
 * the period list and one checkbox per user into m_hDictBearbeiterCheck. One constructor edits an
 * existing Pool, one prepares a prefilled new pool and one a blank new pool. Leaving the period
 * box parses the text into m_iYear and m_iMonth, which the cash-account handlers and the save
 * handler read and may overwrite. OnButtonSave checks users, cash-account rights and locks and the
 * period, then fills m_hPool, saves it through the DB context and closes with DialogResult.OK.
 */
namespace Lanvitra.Basis.UI.Dialogs;

using Lanravan;
using Lanravan.UI;
using Lanravan.UI.Controls;
using Lanvitra.Basis;
using Lanvitra.Basis.Enums;
using Lanvitra.Basis.Objekte;
using Lanvitra.Basis.Objekte.Konten;
using Lanvitra.Basis.UI;
using Lanvitra.Basis.Util;
using System;
using AppContext = Lanvitra.Basis.AppContext;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

public class EditPoolDialog : Lanravan.Controls.UI.Dialog
{
	/// <summary>
	/// The pool being edited. It stays null while a new pool is entered until OnButtonSave creates
	/// it, so after OK the caller reads the saved pool here.
	/// </summary>
	public Pool m_hPool;

	private PoolInfoPanel poolInfo;

	/// <summary>
	/// Each user of AppContext.Context.BearbeiterList with its checkbox; filled by InitializeLists
	/// and read by the check-all handlers and by save.
	/// </summary>
	private Dictionary<Bearbeiter, CheckBox> m_hDictBearbeiterCheck;

	/// <summary>
	/// Month 1 to 12 once OnLeavePeriode has accepted the text; kept apart from the combo text,
	/// which may hold unparsed input.
	/// </summary>
	private int m_iMonth;

	/// <summary>
	/// Four-digit year after OnLeavePeriode; two-digit input is lifted into the 2000s there.
	/// </summary>
	private int m_iYear;

	private IContainer components;

	private Label label1;

	private BorderColorPanel borderColorPanel1;

	private EnterToTabTextBox editNumber;

	private Label label3;

	private Label label2;

	private Panel panel1;

	private Label label5;

	private EnterToTabTextBox editName;

	private Label label4;

	private TableLayoutPanel tableLayoutPanel;

	private CheckBox checkAll;

	private Button buttonCancel;

	private Button buttonSave;

	private EnterToTabComboBox comboPeriode;

	protected EnterToTabComboBox comboKasse;

	private CheckBox checkKasse;

	/// <summary>
	/// Edit mode: the period, cash box and account are locked, so only name and users can change.
	/// Monat is split into its parts, e.g. 202403 gives year 2024 and month 3, shown as "2024-03".
	/// </summary>
	public EditPoolDialog(Pool hPool)
	{
		// Must be set before InitializeLists, which reads m_hPool to preselect this pool's period
		// and users.
		this.m_hPool = hPool;
		UtilCol.Assert(hPool != null);
		using (new WaitCursor())
		{
			this.InitializeComponent();
			this.InitializeLists();
			this.toolTip.SetToolTip(this.buttonSave, Global.RES("IDS_SAVE_TOOLTIP"));
			this.toolTip.SetToolTip(this.buttonCancel, Global.RES("IDS_CANCEL_TOOLTIP"));
			this.editNumber.Text = hPool.Nummer.ToString();
			this.comboPeriode.Enabled = false;
			this.m_iMonth = hPool.Monat % 100;
			this.m_iYear = hPool.Monat / 100;
			this.comboPeriode.Text = $"{this.m_iYear:D4}-{this.m_iMonth:D2}";

			this.checkKasse.Enabled = false;
			this.comboKasse.Enabled = false;
			this.comboKasse.DisplayMember = "DisplayName";
			// The box is locked here, so its handler (combo enabled, cash pool name, version check)
			// is taken off before the box is ticked for the pool's cash account.
			this.checkKasse.CheckedChanged -= new System.EventHandler(this.OnKasseCheckChanged);
			// Only the pool's own account is put into the list, so it is the single item and the
			// selection.
			if (hPool.KasseKonto != null)
			{
				this.checkKasse.Checked = true;
				this.comboKasse.Items.Add(hPool.KasseKonto);
				this.comboKasse.SelectedIndex = 0;
			}
			this.editName.Text = hPool.Name;
		}
	}

	/// <summary>
	/// New pool with prefilled name, period and optional cash account. allowKasse only matters when
	/// no account is passed: false then locks the cash controls.
	/// </summary>
	public EditPoolDialog(string name, int year, int month, bool allowKasse, KasseKonto kasseKonto)
	{
		this.InitializeComponent();
		this.InitializeLists();
		this.toolTip.SetToolTip(this.buttonSave, Global.RES("IDS_SAVE_TOOLTIP"));
		this.toolTip.SetToolTip(this.buttonCancel, Global.RES("IDS_CANCEL_TOOLTIP"));
		var hKassen = AppContext.Context.DBContext.GetKasseKonten();
		this.comboKasse.DisplayMember = "DisplayName";
		foreach (KasseKonto hKas in hKassen)
		{
			this.comboKasse.Items.Add(hKas);
			// The passed account is swapped for the list's own object with the same ID, so the
			// SelectedItem assignment below finds an item that is in the list.
			if (kasseKonto != null && hKas.ID == kasseKonto.ID)
			{
				kasseKonto = hKas;
			}
		}
		if (kasseKonto != null)
		{
			// A passed account with no accounts in the database leaves only a placeholder text
			// item, selected and locked.
			if (hKassen.Count == 0)
			{
				this.checkKasse.Enabled = false;
				this.comboKasse.Enabled = false;
				this.comboKasse.Items.Add(Global.RES("IDS_NO_KASSE_FOUND"));
				this.comboKasse.SelectedIndex = 0;
			}
			else
			{
				// Ticking runs OnKasseCheckChanged, which selects the first account not bound to a
				// pool and sets a cash-pool name; the next line then restores the wanted account
				// and the name is overwritten further down.
				this.checkKasse.Checked = true;
				this.comboKasse.SelectedItem = kasseKonto;
				// OnKasseChanged is attached only after the selection is set, so the preselection
				// raises none of its lock or period messages.
				this.comboKasse.SelectedIndexChanged += new System.EventHandler(this.OnKasseChanged);
			}
		}
		else if (!allowKasse)
		{
			this.checkKasse.Enabled = false;
			this.comboKasse.Enabled = false;
		}
		this.editName.Text = name;
		this.m_iMonth = month;
		this.m_iYear = year;
		this.comboPeriode.Text = $"{year:D4}-{month:D2}";

		// Runs the same checks as leaving the period box: next running number, closed period,
		// far-period warning and pool info.
		this.OnLeavePeriode(this, EventArgs.Empty);
	}

	/// <summary>
	/// Blank new pool: InitializeLists preselects the current month and the current user; the
	/// running number is filled when the period box is left and computed again on save.
	/// </summary>
	public EditPoolDialog()
	{
		this.InitializeComponent();
		this.InitializeLists();
		this.toolTip.SetToolTip(this.buttonSave, Global.RES("IDS_SAVE_TOOLTIP"));
		this.toolTip.SetToolTip(this.buttonCancel, Global.RES("IDS_CANCEL_TOOLTIP"));
		var hKassen = AppContext.Context.DBContext.GetKasseKonten();
		this.comboKasse.DisplayMember = "DisplayName";
		foreach (KasseKonto hKas in hKassen)
		{
			this.comboKasse.Items.Add(hKas);
		}
		if (hKassen.Count == 0)
		{
			this.checkKasse.Enabled = false;
			this.comboKasse.Enabled = false;
			this.comboKasse.Items.Add(Global.RES("IDS_NO_KASSE_FOUND"));
			this.comboKasse.SelectedIndex = 0;
		}
		else
		{
			// Attached after the list is filled, so adding accounts raises no selection checks.
			this.comboKasse.SelectedIndexChanged += new System.EventHandler(this.OnKasseChanged);
		}
	}

	public void InitializeLists()
	{
		int m = DateTime.Now.Month;
		int y = DateTime.Now.Year - 1;
		// Lists 25 months, starting with this month one year ago and ending with this month one
		// year ahead. For a new pool, i == 12 selects the 13th entry, which is this month; an
		// existing pool selects its own period.
		for (int i = 0; i < 25; i++)
		{
			// Entries read "yyyy-MM", the same form OnLeavePeriode writes back.
			int iIndex = this.comboPeriode.Items.Add(y + "-" + ((m < 10) ? ("0" + m) : m.ToString()));
			if ((this.m_hPool == null && i == 12) || (this.m_hPool != null && m == this.m_hPool.Monat % 100 && y == this.m_hPool.Monat / 100))
			{
				this.comboPeriode.SelectedIndex = iIndex;
			}
			// Moves one month on and wraps, e.g. m 12 in y 2023 becomes m 1 in y 2024.
			m = (m % 12) + 1;
			if (m == 1) ++y;
		}

		this.m_hDictBearbeiterCheck = new Dictionary<Bearbeiter, CheckBox>();
		// Layout is held while rows are added one by one and resumed once after the loop.
		this.tableLayoutPanel.SuspendLayout();
		foreach (Bearbeiter hBearbeiter in AppContext.Context.BearbeiterList)
		{
			// Row 0 holds checkAll, so users fill rows 1 onward; the new row index also serves as
			// TabIndex.
			this.tableLayoutPanel.RowCount++;
			this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 23f));
			CheckBox checkBox = new CheckBox
			{
				Text = hBearbeiter.Name + " (" + hBearbeiter.Kuerzel + ")",
				Font = new System.Drawing.Font("Microsoft Sans Serif", 9f),
				TabIndex = this.tableLayoutPanel.RowCount - 1,
				Dock = DockStyle.Fill,
				UseVisualStyleBackColor = true,
				TextAlign = System.Drawing.ContentAlignment.TopLeft,
				Margin = new Padding(20, 0, 0, 0),
			};
			// A new pool ticks only the current user; an existing pool ticks the users whose
			// Kuerzel it stores.
			if ((this.m_hPool == null && hBearbeiter.Kuerzel == AppContext.Context.CurrentBearbeiter.Kuerzel) || (this.m_hPool != null && this.m_hPool.Bearbeiter.Contains(hBearbeiter.Kuerzel)))
			{
				checkBox.Checked = true;
			}
			// Attached after the initial tick, so preselection does not run OnCheckChanged.
			checkBox.CheckedChanged += new EventHandler(this.OnCheckChanged);
			checkBox.KeyDown += this.OnCheckUserKeyDown;
			this.tableLayoutPanel.Controls.Add(checkBox, 0, this.tableLayoutPanel.RowCount - 1);
			this.m_hDictBearbeiterCheck.Add(hBearbeiter, checkBox);
		}
		// One 23-pixel row per user plus the checkAll row; panel1 scrolls when this exceeds its
		// height.
		this.tableLayoutPanel.Height = (AppContext.Context.BearbeiterList.Count + 1) * 23;
		this.tableLayoutPanel.ResumeLayout(false);
		this.tableLayoutPanel.PerformLayout();

		// An existing pool with no stored users stands for all users; ticking checkAll ticks every
		// user box through OnCheckAllChanged.
		if (this.m_hPool != null && this.m_hPool.Bearbeiter.Count == 0)
		{
			this.checkAll.Checked = true;
		}

		// Added after the designer controls; OnLeavePeriode shows it and OnLeaveName hides it.
		this.poolInfo = new PoolInfoPanel(new System.Drawing.Point(33, 33), false);
		this.Controls.Add(this.poolInfo);
	}

	/// <summary>
	/// Only ticking spreads to the user boxes; unticking checkAll leaves them as they are.
	/// </summary>
	private void OnCheckAllChanged(object sender, EventArgs e)
	{
		if (this.checkAll.Checked)
		{
			foreach (KeyValuePair<Bearbeiter, CheckBox> hP in this.m_hDictBearbeiterCheck)
			{
				hP.Value.Checked = true;
			}
		}
	}

	/// <summary>
	/// Keeps checkAll in step: unticking any user clears it, and ticking the last unticked user
	/// sets it. Clearing checkAll from here unticks no other box, because OnCheckAllChanged acts
	/// only on ticking.
	/// </summary>
	private void OnCheckChanged(object sender, EventArgs e)
	{
		if (!(sender as CheckBox).Checked)
		{
			this.checkAll.Checked = false;
		}
		else
		{
			foreach (KeyValuePair<Bearbeiter, CheckBox> hP in this.m_hDictBearbeiterCheck)
			{
				if (!hP.Value.Checked)
				{
					return;
				}
			}
			this.checkAll.Checked = true;
		}
	}

	/// <summary>
	/// Lets through digits, backspace and one separator out of - / . :, where an existing separator
	/// counts as gone if it lies in the selection being replaced. E.g. "2024" accepts '-', while
	/// "2024-0" beeps on '/'.
	/// </summary>
	private void OnKeyPressPeriode(object sender, KeyPressEventArgs e)
	{
		if (!char.IsDigit(e.KeyChar) && e.KeyChar != '\b' && ((this.comboPeriode.Text.Contains("-") && !this.comboPeriode.SelectedText.Contains("-")) || (this.comboPeriode.Text.Contains("/") && !this.comboPeriode.SelectedText.Contains("/")) || (this.comboPeriode.Text.Contains(".") && !this.comboPeriode.SelectedText.Contains(".")) || (this.comboPeriode.Text.Contains(":") && !this.comboPeriode.SelectedText.Contains(":")) || (e.KeyChar != '-' && e.KeyChar != '/' && e.KeyChar != ':' && e.KeyChar != '.')))
		{
			System.Console.Beep();
			e.Handled = true;
		}
	}

	/// <summary>
	/// Turns the period text into m_iYear and m_iMonth, writes it back as "yyyy-MM" and then checks
	/// it against closed periods, the version, existing pools and today.
	/// </summary>
	private void OnLeavePeriode(object sender, EventArgs e)
	{
		char[] trenner = new char[]
		{
			'/',
			'.',
			'-',
			':'
		};
		// Empty parts are dropped, so "2024--3" has two parts and empty text has none.
		string[] str = this.comboPeriode.Text.Split(trenner, StringSplitOptions.RemoveEmptyEntries);
		try
		{
			// Without a separator the length decides: "3" is month 3 of this year, "243" or "2403"
			// are year 24 with month 3 or 03, and "202403" is year 2024 with month 3.
			if (str.Length == 1)
			{
				if (this.comboPeriode.Text.Length < 3)
				{
					this.m_iMonth = Convert.ToInt16(this.comboPeriode.Text);
					this.m_iYear = DateTime.Now.Year;
				}
				else if (this.comboPeriode.Text.Length < 5)
				{
					this.m_iYear = Convert.ToInt16(this.comboPeriode.Text.Substring(0, 2));
					this.m_iMonth = Convert.ToInt16(this.comboPeriode.Text.Substring(2));
				}
				else
				{
					this.m_iYear = Convert.ToInt16(this.comboPeriode.Text.Substring(0, 4));
					this.m_iMonth = Convert.ToInt16(this.comboPeriode.Text.Substring(4));
				}
			}
			else if (str.Length == 2)
			{
				// The first part is the year when it has more than two digits or exceeds 12:
				// "2024-3" is 2024/3, "3/24" is month 3 of 2024, "13.5" is month 5 of 2013.
				if (str[0].Length > 2 || Convert.ToInt32(str[0]) > 12)
				{
					this.m_iYear = Convert.ToInt16(str[0]);
					this.m_iMonth = Convert.ToInt16(str[1]);
				}
				else
				{
					this.m_iMonth = Convert.ToInt16(str[0]);
					this.m_iYear = Convert.ToInt16(str[1]);
				}
			}
			else
			{
				// No part or more than two parts resets to the pool's period, or to this month for
				// a new pool.
				MessageBoxEx.Show(this, Global.RES("IDS_ERROR_INVALID_PERIODE"), Global.RES("IDS_INPUT_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
				if (this.m_hPool != null)
				{
					this.m_iMonth = this.m_hPool.Monat % 100;
					this.m_iYear = this.m_hPool.Monat / 100;
				}
				else
				{
					this.m_iMonth = DateTime.Now.Month;
					this.m_iYear = DateTime.Now.Year;
				}
				this.comboPeriode.Text = this.m_iYear + "-" + ((this.m_iMonth < 10) ? ("0" + this.m_iMonth.ToString()) : this.m_iMonth.ToString());
				this.comboPeriode.Focus();
				this.comboPeriode.SelectAll();
				return;
			}
		}
		catch (Exception)
		{
			// Non-digit parts or numbers too large for Int16 end here; the text stays as typed,
			// with focus back on the box.
			MessageBoxEx.Show(this, Global.RES("IDS_ERROR_INVALID_PERIODE"), Global.RES("IDS_INPUT_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
			this.comboPeriode.Focus();
			this.comboPeriode.SelectAll();
			return;
		}
		// Two-digit years 0 to 99 become 2000 to 2099.
		if (this.m_iYear < 100)
		{
			this.m_iYear += 2000;
		}
		if (this.m_iMonth < 1 || this.m_iMonth > 12)
		{
			MessageBoxEx.Show(this, Global.RES("IDS_ERROR_INVALID_PERIODE"), Global.RES("IDS_INPUT_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
			if (this.m_hPool != null)
			{
				this.m_iMonth = this.m_hPool.Monat % 100;
				this.m_iYear = this.m_hPool.Monat / 100;
			}
			else
			{
				this.m_iMonth = DateTime.Now.Month;
				this.m_iYear = DateTime.Now.Year;
			}
			this.comboPeriode.Text = this.m_iYear.ToString() + "-" + ((this.m_iMonth < 10) ? ("0" + this.m_iMonth.ToString()) : this.m_iMonth.ToString());
			this.comboPeriode.Focus();
			this.comboPeriode.SelectAll();
		}
		else
		{
			this.comboPeriode.Text = this.m_iYear.ToString() + "-" + ((this.m_iMonth < 10) ? ("0" + this.m_iMonth.ToString()) : this.m_iMonth.ToString());
			// A closed period only raises a message and focus; the checks go on and OnButtonSave
			// refuses to save it.
			if (AppContext.Context.DBContext.IsPeriodeClosed(this.m_iYear * 100 + this.m_iMonth))
			{
				MessageBoxEx.Show(this, Global.RES("IDS_PERIODE_IS_CLOSED"), Global.RES("IDS_INPUT_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
				this.comboPeriode.Focus();
				this.comboPeriode.SelectAll();
			}
			// The major version is the text before the first dot, e.g. "2018.01" gives 2018.
			int iCurrentVersionInt = Convert.ToInt32(AppContext.Context.GetCurrentVersion().Split(new char[] { '.' })[0]);
			// Unticking checkKasse here runs OnKasseCheckChanged, which resets the name to the
			// standard pool name.
			if (this.checkKasse.Checked && this.m_iYear >= 2018 && iCurrentVersionInt < 2018)
			{
				MessageBoxEx.Show("Es kann kein Kassenpool erstellt werden.\nSie benötigen hierzu mindestens die LANVITRA Fibu Version \"2018.01\".", "Mindestversion erforderlich für Kasse", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				this.checkKasse.Checked = false;
				this.comboPeriode.Focus();
				this.comboPeriode.SelectAll();
				return;
			}
			// Next number is one above the highest Nummer among loaded pools of this period, 1 if
			// none: numbers 1 and 3 give 4.
			int iNextNumber = 1;
			foreach (Pool pP in AppContext.Context.Pools)
			{
				if (pP.Monat == this.m_iYear * 100 + this.m_iMonth && pP.Nummer >= iNextNumber)
				{
					iNextNumber = pP.Nummer + 1;
				}
			}
			this.editNumber.Text = iNextNumber.ToString();
			// Periods as month counts: with now at 2024-03 (24291), 2023-11 (24287) is 4 months
			// away and warns, 2023-12 does not.
			int iVPeriode = this.m_iMonth + this.m_iYear * 12;
			int iNPeriode = DateTime.Now.Month + DateTime.Now.Year * 12;
			if (iVPeriode < iNPeriode - 3 || iVPeriode > iNPeriode + 3)
			{
				var result = MessageBoxEx.Show(this, Global.RES("IDS_TOO_FAR_PERIODE"), Global.RES("IDS_WARNING"), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
				// Answering No only puts focus back; the period is kept.
				if (result == DialogResult.No)
				{
					this.comboPeriode.Focus();
				}
			}
			if (AppContext.Context.Options.ShowPoolInfo)
			{
				this.poolInfo.SetInfoText(this.m_iYear, this.m_iMonth);
				this.poolInfo.Display();
				this.poolInfo.BringToFront();
			}
		}
	}

	/// <summary>
	/// Checks run in order and each failure shows a message and keeps the dialog open: users, then
	/// cash account, then closed period; only then is the pool written and saved.
	/// </summary>
	private void OnButtonSave(object sender, EventArgs e)
	{
		if (this.editName.Text.Length == 0)
		{
			// An empty name gets the standard name from OnLeaveName.
			this.OnLeaveName(this, EventArgs.Empty);
		}
		bool bUserChecked = false;
		foreach (KeyValuePair<Bearbeiter, CheckBox> hP in this.m_hDictBearbeiterCheck)
		{
			if (hP.Value.Checked)
			{
				bUserChecked = true;
				break;
			}
		}
		if (!bUserChecked)
		{
			MessageBoxEx.Show(this, Global.RES("IDS_ERROR_CHECK_USER"), Global.RES("IDS_INPUT_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
			return;
		}
		// Stays null unless a cash pool is wanted; the new-pool branch below uses it only when
		// checkKasse is ticked.
		KasseKonto hK = null;
		if (this.checkKasse.Checked)
		{
			hK = (this.comboKasse.SelectedItem as KasseKonto);
			if (hK == null)
			{
				MessageBoxEx.Show(this, Global.RES("IDS_SELECT_KASSE_ERROR"), Global.RES("IDS_INPUT_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return;
			}
			if (!AppContext.Context.CurrentBearbeiter.RightAllKassen && !AppContext.Context.CurrentBearbeiter.RightAllowedKassen.Contains(hK.Sachkonto))
			{
				MessageBoxEx.Show(this, Global.RES("IDS_NO_RIGHT_TO_THIS_KASSE"), Global.RES("IDS_RIGHTS_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return;
			}
			// A cash account whose KassenPoolID is set to another pool than the edited one is held
			// by that pool and cannot be chosen ({0} of the text is the line break).
			if (hK.KassenPoolID.HasValue && hK.KassenPoolID != this.m_hPool?.ID)
			{
				MessageBoxEx.Show(this, string.Format(Global.RES("IDS_KASSE_LOCKED_BY_POOL"), "\n", hK.KassenPoolNumber, hK.KassenPoolName, hK.LastDate?.ToShortDateString()), Global.RES("IDS_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				this.comboKasse.Focus();
				return;
			}
			// An account last used in a later period pushes the period up to it and stops the
			// save, e.g. LastPeriode 202405 with 2024-03 chosen sets "2024-05"; the user must
			// press save again.
			if (hK.LastPeriode.HasValue && hK.LastPeriode > this.m_iYear * 100 + this.m_iMonth)
			{
				MessageBoxEx.Show(this, Global.RES("IDS_KASSE_POOL_PERIODE_TOO_SMALL"), Global.RES("IDS_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				this.m_iYear = hK.LastPeriode.Value / 100;
				this.m_iMonth = hK.LastPeriode.Value % 100;
				this.comboPeriode.Text = this.m_iYear + "-" + ((this.m_iMonth < 10) ? ("0" + this.m_iMonth.ToString()) : this.m_iMonth.ToString());
				return;
			}
			// For a German ledger, an account not yet in KasseKontoValidatedByUser must first pass
			// a one-time check: required version, no loaded pool using the account, then two
			// confirmations of balance and last cash-book number.
			if (AppContext.Context.FibuIsDE())
			{
				if (!AppContext.Context.IsFibuNeededVersion())
				{
					MessageBoxEx.Show("Für die neue Kasse nach GoBD muss der Dienstleister die Hauptbuchhaltungs-Version 2018.01 verwenden.\nBitte teilen Sie Ihrem Dienstleister dies mit, damit dieser einen Datenexport mit einer aktuellen Version durchführt.", "Dienstleister verwendet alte Version", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					return;
				}
				if (!AppContext.Context.AdminOptions.KasseKontoValidatedByUser.ContainsKey(hK.ID))
				{
					foreach (var item in AppContext.Context.Pools)
					{
						if (item.KasseKonto != null && item.KasseKonto.ID == hK.ID)
						{
							MessageBoxEx.ShowDuration(5, "Es müssen zuerst alle Kassenpools der Kasse \"(" + hK.ID + ") " + hK.Sachkonto + "\" verarbeitet werden vom Dienstleister!\nIst dies bereits der Fall löschen Sie den jeweiligen Kassenpool unter \"Daten empfangen\" heraus.\nErst wenn kein Kassenpool mehr für die ausgewählt Kasse im LANVITRA Fibu vorhanden ist, kann ein Kassenpool nach GoBD erstellt werden!", "Voraussetzung Kassenpool nach GoBD", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
							return;
						}
					}
					// The period as text, e.g. "202403", and the accounting year
					// GetAbwYearForPeriode returns for it, divided by 100.
					string poolperiode = (this.m_iYear * 100 + this.m_iMonth).ToString();
					decimal lastbestand = AppContext.Context.GetLastBestand(hK.Sachkonto, this.m_iYear * 100 + this.m_iMonth);
					int abwyear = AppContext.Context.GetAbwYearForPeriode(poolperiode) / 100;
					// The fetched number is shown in both prompts; the account object is saved
					// only after both are confirmed.
					hK.LastNumber = AppContext.Context.DBContext.UpdateKassenLastNumbersReturn(abwyear.ToString(), hK.ID);
					if (!hK.ContainsKassenBuchLaufNrYear(poolperiode))
					{
						hK.KassenbuchLaufNrYears.Add(abwyear, hK.LastNumber);
					}
					if (MessageBoxEx.ShowDuration(15, "Bitte stellen Sie nun sicher, dass der Bestand und die laufende Kassenbuchnummer für die Kasse \"(" + hK.ID + ") " + hK.Sachkonto + "\" aktuell sind!\nDurch die Umstellung der Kasse nach GoBD wird LANVITRA Fibu nun selbst Bestand und die laufende Nummer verwalten.\nPrüfen Sie daher den Bestand der Kasse sowie die laufende Kassenbuchnummerierung noch einmal!\nIm Programm wurde für die Kasse ein Bestand von " + lastbestand.ToString("C") + " festgestellt!\nZudem wurde die laufende Kassenbuchnummer " + hK.LastNumber.ToString() + " zuletzt vergeben!\n\nWenn diese beiden Werte nicht korrekt sein sollten, halten Sie bitte nochmals Rücksprache mit Ihrem Dienstleister!\nDieser kann durch einen Datenexport die laufende Kassenbuchnummerierung sowie den Bestand einmalig korrigieren!\nSollten Sie die Richtigkeit dieser Werte festgestellt haben, können Sie mit \"OK\" die neue Kasse (GoBD) verwenden!", "Prüfung Bestand und laufende Kassenbuchnummer", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) == DialogResult.OK)
					{
						// If the user answers No here, nothing is stored as validated and no pool is
						// created, as when the check above is cancelled; it comes again on the next
						// save.
						if (MessageBoxEx.Show("Ist der Bestand und die letzte Kassenbuchnummer wirklich korrekt?\nBestand: " + lastbestand.ToString("C") + "\nlaufende Kassenbuchnummer: " + hK.LastNumber.ToString(), "Prüfung Bestand und laufende Kassenbuchnummer", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
						{
							hK.LastBestand = lastbestand;
							AppContext.Context.AdminOptions.KasseKontoValidatedByUser.Add(hK.ID, true);
							AppContext.Context.DBContext.SaveKasseKonto(hK);
							AppContext.Context.SaveAdminOptions();
						}
						else
						{
							return;
						}
					}
					else
					{
						return;
					}
				}
			}
		}
		// Checked again here because a closed period found on leaving the box does not block.
		if (AppContext.Context.DBContext.IsPeriodeClosed(this.m_iYear * 100 + this.m_iMonth))
		{
			MessageBoxEx.Show(this, Global.RES("IDS_PERIODE_IS_CLOSED"), Global.RES("IDS_INPUT_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
			this.comboPeriode.Focus();
			this.comboPeriode.SelectAll();
		}
		else
		{
			// The Pool object is created only now, so a failed check above leaves m_hPool null.
			if (this.m_hPool == null)
			{
				this.m_hPool = new Pool
				{
					AngelegtUm = DateTime.Now,
					AngelegtVon = AppContext.Context.CurrentBearbeiter.Kuerzel,
					Monat = this.m_iYear * 100 + this.m_iMonth
				};
				if (this.checkKasse.Checked)
				{
					if (AppContext.Context.FibuIsDE())
					{
						// The account gets a running-number entry for the pool's accounting year,
						// if it lacks one, before it is linked to the pool.
						if (!hK.ContainsKassenBuchLaufNrYear(this.m_hPool.Monat.ToString()))
						{
							int abwyear = AppContext.Context.GetAbwYearForPeriode(this.m_hPool.Monat.ToString()) / 100;
							int lastNumber = AppContext.Context.DBContext.UpdateKassenLastNumbersReturn(abwyear.ToString(), hK.ID);
							hK.KassenbuchLaufNrYears.Add(abwyear, lastNumber);
							hK.LastNumber = hK.KassenbuchLaufNrYears[abwyear];
							AppContext.Context.DBContext.SaveKasseKonto(hK);
						}
					}
					this.m_hPool.KasseKonto = hK;
				}
			}
			this.m_hPool.BearbeitetUm = DateTime.Now;
			this.m_hPool.BearbeitetVon = AppContext.Context.CurrentBearbeiter.Kuerzel;
			this.m_hPool.Name = this.editName.Text;
			// The stored user list is rebuilt; it stays empty when checkAll is ticked, which means
			// all users, as InitializeLists reads it.
			this.m_hPool.Bearbeiter.Clear();
			if (!this.checkAll.Checked)
			{
				foreach (KeyValuePair<Bearbeiter, CheckBox> hP in this.m_hDictBearbeiterCheck)
				{
					if (hP.Value.Checked)
					{
						this.m_hPool.Bearbeiter.AddLast(hP.Key.Kuerzel);
					}
				}
			}
			// A pool with ID -1 gets its number now, counted as in OnLeavePeriode from the loaded
			// pools; an edited pool keeps its number.
			if (this.m_hPool.ID == -1)
			{
				int nr = 1;
				foreach (Pool pP in AppContext.Context.Pools)
				{
					if (pP.Monat == this.m_iYear * 100 + this.m_iMonth && pP.Nummer >= nr)
					{
						nr = pP.Nummer + 1;
					}
				}
				this.editNumber.Text = nr.ToString();
				// The number goes through the text box, so the shown and stored numbers match.
				this.m_hPool.Nummer = Convert.ToInt32(this.editNumber.Text);
			}
			AppContext.Context.DBContext.SavePool(this.m_hPool);
			AppContext.Context.DBContext.SetLastChangeMade(DbWatchType.Pool);
			// For a German ledger, pools in months 7 to 12 of 2020 show an extra info dialog after
			// saving.
			if (AppContext.Context.FibuIsDE() && this.m_hPool.PoolYear == 2020 && this.m_hPool.PoolMonth >= 7 && this.m_hPool.PoolMonth <= 12)
			{
				CoronaKonjunktur2020Info coronaKonjunktur2020Info = new CoronaKonjunktur2020Info();
				coronaKonjunktur2020Info.ShowDialog();
			}
			// OK tells the caller that m_hPool now holds the saved pool.
			this.DialogResult = DialogResult.OK;
			this.Close();
		}
	}

	/// <summary>
	/// F9 acts as a click on the save button.
	/// </summary>
	private void OnKeyDown(object sender, KeyEventArgs e)
	{
		if (e.KeyCode == Keys.F9)
		{
			this.buttonSave.PerformClick();
			e.Handled = true;
		}
	}

	/// <summary>
	/// An empty name becomes the standard name built from the current user's Kuerzel and the
	/// current time; leaving the name box also hides the pool info panel.
	/// </summary>
	private void OnLeaveName(object sender, EventArgs e)
	{
		if (this.editName.Text == "")
		{
			this.editName.Text = string.Format(Global.RES("IDS_STANDARD_POOL_NAME"), AppContext.Context.CurrentBearbeiter.Kuerzel, DateTime.Now);
		}
		this.poolInfo.Vanish();
	}

	/// <summary>
	/// Wired only in the new-pool constructors. An account held by a pool gets a warning but stays
	/// selected, as save refuses it later; a later last period moves the period up as in
	/// OnButtonSave; then the name is set to the cash-pool name.
	/// </summary>
	private void OnKasseChanged(object sender, EventArgs e)
	{
		KasseKonto hList = this.comboKasse.SelectedItem as KasseKonto;
		if (hList == null)
		{
			return;
		}
		if (hList.KassenPoolID.HasValue)
		{
			MessageBoxEx.Show(this, string.Format(Global.RES("IDS_KASSE_LOCKED_BY_POOL"), "\n", hList.KassenPoolNumber, hList.KassenPoolName, hList.LastDate?.ToShortDateString()), Global.RES("IDS_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			this.comboKasse.Focus();
		}
		if (hList.LastPeriode.HasValue && hList.LastPeriode > this.m_iYear * 100 + this.m_iMonth)
		{
			MessageBoxEx.Show(this, Global.RES("IDS_KASSE_POOL_PERIODE_TOO_SMALL"), Global.RES("IDS_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			this.m_iYear = hList.LastPeriode.Value / 100;
			this.m_iMonth = hList.LastPeriode.Value % 100;
			this.comboPeriode.Text = this.m_iYear + "-" + ((this.m_iMonth < 10) ? ("0" + this.m_iMonth.ToString()) : this.m_iMonth.ToString());
		}
		this.editName.Text = string.Format(Global.RES("IDS_KASSEPOOL_NAME"), hList == null ? "" : hList.DisplayName);
	}

	/// <summary>
	/// Ticking enables the account list, checks the version and names the pool after the selected
	/// account; unticking gives the standard name. Both then select the first account not held by a
	/// pool, which fires OnKasseChanged where it is wired.
	/// </summary>
	private void OnKasseCheckChanged(object sender, EventArgs e)
	{
		this.comboKasse.Enabled = this.checkKasse.Checked;
		if (this.checkKasse.Checked)
		{
			int iCurrentVersionInt = Convert.ToInt32(AppContext.Context.GetCurrentVersion().Split(new char[] { '.' })[0]);
			if (this.m_iYear >= 2018 && iCurrentVersionInt < 2018)
			{
				MessageBoxEx.Show("Es kann kein Kassenpool erstellt werden.\nSie benötigen hierzu mindestens die LANVITRA Fibu Version \"2018.01\".", "Mindestversion erforderlich für Kasse", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				this.checkKasse.Checked = false;
				return;
			}
			KasseKonto hList = this.comboKasse.SelectedItem as KasseKonto;
			this.editName.Text = string.Format(Global.RES("IDS_KASSEPOOL_NAME"), hList == null ? "" : hList.DisplayName);
		}
		else
		{
			this.editName.Text = string.Format(Global.RES("IDS_STANDARD_POOL_NAME"), AppContext.Context.CurrentBearbeiter.Kuerzel, DateTime.Now);
		}
		foreach (KasseKonto hKas in this.comboKasse.Items)
		{
			if (!hKas.KassenPoolID.HasValue)
			{
				this.comboKasse.SelectedItem = hKas;
				break;
			}
		}
	}

	/// <summary>
	/// Enter on the cash box saves when it is unticked and moves to the account list when ticked,
	/// so an account can be picked first.
	/// </summary>
	private void OnCheckKasseKeyDown(object sender, KeyEventArgs e)
	{
		if (e.KeyCode == Keys.Return)
		{
			if (!this.checkKasse.Checked)
			{
				this.buttonSave.PerformClick();
			}
			else
			{
				this.comboKasse.Focus();
			}
		}
	}

	/// <summary>
	/// Shared Enter handler of the user boxes, checkAll and the account list: Enter saves.
	/// </summary>
	private void OnCheckUserKeyDown(object sender, KeyEventArgs e)
	{
		if (e.KeyCode == Keys.Return)
		{
			this.buttonSave.PerformClick();
		}
	}

	/// <summary>
	/// Releases the designer's component container before the base dialog is disposed.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		if (disposing && this.components != null)
		{
			this.components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Designer layout. Handlers wired here are those of the period box (KeyPress, Leave), name box
	/// (Leave), cash box, checkAll, save button and form KeyDown; the account list's selection
	/// handler is wired only in the new-pool constructors. Cancel closes through its DialogResult.
	/// </summary>
	private void InitializeComponent()
	{
		this.label1 = new System.Windows.Forms.Label();
		this.borderColorPanel1 = new Lanravan.UI.Controls.BorderColorPanel();
		this.comboKasse = new Lanravan.UI.Controls.EnterToTabComboBox();
		this.checkKasse = new System.Windows.Forms.CheckBox();
		this.comboPeriode = new Lanravan.UI.Controls.EnterToTabComboBox();
		this.panel1 = new System.Windows.Forms.Panel();
		this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
		this.checkAll = new System.Windows.Forms.CheckBox();
		this.label5 = new System.Windows.Forms.Label();
		this.editName = new Lanravan.UI.Controls.EnterToTabTextBox();
		this.label4 = new System.Windows.Forms.Label();
		this.editNumber = new Lanravan.UI.Controls.EnterToTabTextBox();
		this.label3 = new System.Windows.Forms.Label();
		this.label2 = new System.Windows.Forms.Label();
		this.buttonCancel = new System.Windows.Forms.Button();
		this.buttonSave = new System.Windows.Forms.Button();
		this.borderColorPanel1.SuspendLayout();
		this.panel1.SuspendLayout();
		this.tableLayoutPanel.SuspendLayout();
		base.SuspendLayout();
		this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		this.label1.Location = new System.Drawing.Point(12, 33);
		this.label1.Name = "label1";
		this.label1.Size = new System.Drawing.Size(517, 56);
		this.label1.TabIndex = 13;
		this.label1.Text = "Bestimmen Sie, für welche Periode der Pool gelten soll und wer ihn bearbeiten darf.\r\nDie Vergabe der fortlaufenden Nummer innerhalb einer Periode erfolgt automatisch und kann nicht beeinflusst werden.";
		this.borderColorPanel1.BorderColor = System.Drawing.SystemColors.ControlDark;
		this.borderColorPanel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.borderColorPanel1.Controls.Add(this.comboKasse);
		this.borderColorPanel1.Controls.Add(this.checkKasse);
		this.borderColorPanel1.Controls.Add(this.comboPeriode);
		this.borderColorPanel1.Controls.Add(this.panel1);
		this.borderColorPanel1.Controls.Add(this.label5);
		this.borderColorPanel1.Controls.Add(this.editName);
		this.borderColorPanel1.Controls.Add(this.label4);
		this.borderColorPanel1.Controls.Add(this.editNumber);
		this.borderColorPanel1.Controls.Add(this.label3);
		this.borderColorPanel1.Controls.Add(this.label2);
		this.borderColorPanel1.Location = new System.Drawing.Point(13, 87);
		this.borderColorPanel1.Name = "borderColorPanel1";
		this.borderColorPanel1.Size = new System.Drawing.Size(511, 257);
		this.borderColorPanel1.TabIndex = 0;
		this.comboKasse.BackColor = System.Drawing.Color.FromArgb(239, 243, 231);
		this.comboKasse.BorderColor = System.Drawing.Color.FromArgb(239, 243, 231);
		this.comboKasse.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.comboKasse.Enabled = false;
		this.comboKasse.EnterIsTab = false;
		this.comboKasse.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
		this.comboKasse.Font = new System.Drawing.Font("Microsoft Sans Serif", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		this.comboKasse.FormattingEnabled = true;
		this.comboKasse.Location = new System.Drawing.Point(141, 54);
		this.comboKasse.Name = "comboKasse";
		this.comboKasse.Size = new System.Drawing.Size(351, 23);
		this.comboKasse.TabIndex = 4;
		this.comboKasse.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnCheckUserKeyDown);
		this.checkKasse.AutoSize = true;
		this.checkKasse.Location = new System.Drawing.Point(18, 58);
		this.checkKasse.Name = "checkKasse";
		this.checkKasse.Size = new System.Drawing.Size(124, 17);
		this.checkKasse.TabIndex = 3;
		this.checkKasse.Text = "Pool für Kassenbuch";
		this.checkKasse.UseVisualStyleBackColor = true;
		this.checkKasse.CheckedChanged += new System.EventHandler(OnKasseCheckChanged);
		this.checkKasse.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnCheckKasseKeyDown);
		this.comboPeriode.BackColor = System.Drawing.Color.FromArgb(239, 243, 231);
		this.comboPeriode.BorderColor = System.Drawing.Color.FromArgb(189, 207, 222);
		this.comboPeriode.EnterIsTab = true;
		this.comboPeriode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
		this.comboPeriode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		this.comboPeriode.FormattingEnabled = true;
		this.comboPeriode.Location = new System.Drawing.Point(18, 26);
		this.comboPeriode.MaxLength = 7;
		this.comboPeriode.Name = "comboPeriode";
		this.comboPeriode.Size = new System.Drawing.Size(69, 23);
		this.comboPeriode.TabIndex = 0;
		this.comboPeriode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnKeyPressPeriode);
		this.comboPeriode.Leave += new System.EventHandler(this.OnLeavePeriode);
		this.panel1.AutoScroll = true;
		this.panel1.BackColor = System.Drawing.Color.White;
		this.panel1.Controls.Add(this.tableLayoutPanel);
		this.panel1.Location = new System.Drawing.Point(18, 103);
		this.panel1.Name = "panel1";
		this.panel1.Size = new System.Drawing.Size(475, 134);
		this.panel1.TabIndex = 5;
		this.tableLayoutPanel.ColumnCount = 1;
		this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 475f));
		this.tableLayoutPanel.Controls.Add(this.checkAll, 0, 0);
		this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Top;
		this.tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
		this.tableLayoutPanel.Name = "tableLayoutPanel";
		this.tableLayoutPanel.RowCount = 1;
		this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100f));
		this.tableLayoutPanel.Size = new System.Drawing.Size(475, 24);
		this.tableLayoutPanel.TabIndex = 0;
		this.checkAll.AutoSize = true;
		this.checkAll.Font = new System.Drawing.Font("Microsoft Sans Serif", 9f);
		this.checkAll.Location = new System.Drawing.Point(3, 3);
		this.checkAll.Name = "checkAll";
		this.checkAll.Size = new System.Drawing.Size(46, 18);
		this.checkAll.TabIndex = 0;
		this.checkAll.Text = "Alle";
		this.checkAll.TextAlign = System.Drawing.ContentAlignment.TopLeft;
		this.checkAll.UseVisualStyleBackColor = true;
		this.checkAll.CheckedChanged += new System.EventHandler(OnCheckAllChanged);
		this.checkAll.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnCheckUserKeyDown);
		this.label5.AutoSize = true;
		this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9f);
		this.label5.Location = new System.Drawing.Point(15, 85);
		this.label5.Name = "label5";
		this.label5.Size = new System.Drawing.Size(124, 15);
		this.label5.TabIndex = 7;
		this.label5.Text = "Berechtigte Benutzer:";
		this.editName.BackColor = System.Drawing.Color.FromArgb(239, 243, 231);
		this.editName.EnterIsTab = true;
		this.editName.Location = new System.Drawing.Point(141, 27);
		this.editName.MaxLength = 255;
		this.editName.Multiline = true;
		this.editName.Name = "editName";
		this.editName.Size = new System.Drawing.Size(352, 21);
		this.editName.TabIndex = 2;
		this.editName.WantsDefault = false;
		this.editName.Leave += new System.EventHandler(this.OnLeaveName);
		this.label4.AutoSize = true;
		this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9f);
		this.label4.Location = new System.Drawing.Point(138, 9);
		this.label4.Name = "label4";
		this.label4.Size = new System.Drawing.Size(73, 15);
		this.label4.TabIndex = 5;
		this.label4.Text = "Pool-Name:";
		this.editNumber.BackColor = System.Drawing.Color.FromArgb(239, 243, 231);
		this.editNumber.Enabled = false;
		this.editNumber.EnterIsTab = true;
		this.editNumber.Location = new System.Drawing.Point(93, 27);
		this.editNumber.Multiline = true;
		this.editNumber.Name = "editNumber";
		this.editNumber.Size = new System.Drawing.Size(42, 21);
		this.editNumber.TabIndex = 1;
		this.editNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
		this.editNumber.WantsDefault = false;
		this.label3.AutoSize = true;
		this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9f);
		this.label3.Location = new System.Drawing.Point(90, 9);
		this.label3.Name = "label3";
		this.label3.Size = new System.Drawing.Size(45, 15);
		this.label3.TabIndex = 3;
		this.label3.Text = "lfd. Nr.:";
		this.label2.AutoSize = true;
		this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9f);
		this.label2.Location = new System.Drawing.Point(15, 9);
		this.label2.Name = "label2";
		this.label2.Size = new System.Drawing.Size(53, 15);
		this.label2.TabIndex = 0;
		this.label2.Text = "Periode:";
		this.buttonCancel.BackColor = System.Drawing.Color.FromArgb(127, 146, 160);
		this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		this.buttonCancel.FlatAppearance.BorderSize = 0;
		this.buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
		this.buttonCancel.ForeColor = System.Drawing.Color.White;
		this.buttonCancel.Location = new System.Drawing.Point(424, 350);
		this.buttonCancel.Name = "buttonCancel";
		this.buttonCancel.Size = new System.Drawing.Size(100, 25);
		this.buttonCancel.TabIndex = 2;
		this.buttonCancel.Text = "&Abbrechen";
		this.buttonCancel.UseVisualStyleBackColor = false;
		this.buttonSave.BackColor = System.Drawing.Color.FromArgb(127, 146, 160);
		this.buttonSave.FlatAppearance.BorderSize = 0;
		this.buttonSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
		this.buttonSave.ForeColor = System.Drawing.Color.White;
		this.buttonSave.Location = new System.Drawing.Point(318, 350);
		this.buttonSave.Name = "buttonSave";
		this.buttonSave.Size = new System.Drawing.Size(100, 25);
		this.buttonSave.TabIndex = 1;
		this.buttonSave.Text = "&Übernehmen";
		this.buttonSave.UseVisualStyleBackColor = false;
		this.buttonSave.Click += new System.EventHandler(OnButtonSave);
		base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
		base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		base.ClientSize = new System.Drawing.Size(537, 385);
		base.Controls.Add(this.buttonCancel);
		base.Controls.Add(this.buttonSave);
		base.Controls.Add(this.borderColorPanel1);
		base.Controls.Add(this.label1);
		base.Name = "EditPoolDialog";
		this.Text = "Pool anlegen/bearbeiten";
		this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnKeyDown);
		base.Controls.SetChildIndex(this.label1, 0);
		base.Controls.SetChildIndex(this.borderColorPanel1, 0);
		base.Controls.SetChildIndex(this.buttonSave, 0);
		base.Controls.SetChildIndex(this.buttonCancel, 0);
		this.borderColorPanel1.ResumeLayout(false);
		this.borderColorPanel1.PerformLayout();
		this.panel1.ResumeLayout(false);
		this.tableLayoutPanel.ResumeLayout(false);
		this.tableLayoutPanel.PerformLayout();
		base.ResumeLayout(false);
	}
}
