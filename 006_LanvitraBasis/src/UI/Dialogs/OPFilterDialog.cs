/*
 * A modal dialog for editing an open-items filter in either debitor or kreditor mode, which is
 * fixed by the constructor flag. ApplyFilter copies an OPFilter into the controls, and
 * GetCurrentFilter builds a new OPFilter from them; the Filter property calls GetCurrentFilter on
 * every read. Stored filters for the mode are loaded into comboBoxFilter, and Save, Delete and
 * Reset change that list and the database context. The edit controls' change events set
 * m_bChangesMade, which ApplyFilter and Save clear; GetCurrentFilter reads it to decide whether
 * the result keeps the selected stored filter's name. OK validates the input before it closes the
 * dialog with DialogResult.OK.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Lanravan.Controls.UI;
using Lanravan.UI;
using Lanravan.UI.Controls;
using Lanravan.UI.EventArgs;
using Lanvitra.Basis.Objekte.Konten;
using Lanvitra.Basis.Objekte.OPWesen;
using Lanvitra.Basis.Enums;

namespace Lanvitra.Basis.UI.Dialogs
{
	/// <summary>
	/// Filterung der Debitorensicht:
	/// </summary>
	public class OPFilterDialog : Dialog
	{
		/// <summary>
		/// True selects debitor mode. It is set once in the constructor and chooses the account
		/// label, the account type check, whether the dunning level boxes are enabled and which
		/// stored filters are loaded.
		/// </summary>
		protected bool				m_bDebitorNotKreditor;
		/// <summary>
		/// Set by ChangeMade, cleared at the start of ApplyFilter and after a save, and read by
		/// GetCurrentFilter to decide whether the stored filter's name is carried over.
		/// </summary>
		protected bool				m_bChangesMade;
		/// <summary>
		/// Current Filter
		/// </summary>
		protected OPFilter			m_Filter;

		/// <summary>
		/// Disposed in Dispose only when non-null.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private BorderColorPanel borderColorPanel1;
		private System.Windows.Forms.Label labelKonto;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private SearchKontoTextBox textBoxKontoTo;
		private SearchKontoTextBox textBoxKontoFrom;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		private DateTextBox textBoxSkontoTo;
		private DateTextBox textBoxSkontoFrom;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label3;
		private DateTextBox textBoxBruttoTo;
		private DateTextBox textBoxBruttoFrom;
		private System.Windows.Forms.CheckBox checkBoxSums;
		private System.Windows.Forms.CheckBox checkBox3;
		private System.Windows.Forms.CheckBox checkBox2;
		private System.Windows.Forms.CheckBox checkBox1;
		private System.Windows.Forms.CheckBox checkBox0;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.CheckBox checkBoxDomicile;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.CheckBox checkBoxForeign;
		private UnitTextBox textBoxAmountTo;
		private UnitTextBox textBoxAmountFrom;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.CheckedListBox checkedListBoxBank;
		private System.Windows.Forms.CheckedListBox checkedListBoxPaymentType;
		private System.Windows.Forms.CheckBox checkBoxWithMSZS;
		private System.Windows.Forms.CheckBox checkBoxWithoutMSZS;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.Button buttonDelete;
		private System.Windows.Forms.Button buttonSave;
		private System.Windows.Forms.ComboBox comboBoxFilter;
		private System.Windows.Forms.Button buttonReset;

		/// <summary>
		/// Current Filter
		/// </summary>
		public OPFilter Filter
		{
			// A fresh OPFilter is built from the current control state on each read, so a later
			// read reflects any edits made since.
			get { return GetCurrentFilter();  }
		}

		/// <summary>
		/// The filter may be null; ApplyFilter then returns early and the controls keep the
		/// designer defaults, with every list entry checked.
		/// </summary>
		public OPFilterDialog(bool bDebitorNotKreditor, OPFilter filter)
		{
			m_bDebitorNotKreditor = bDebitorNotKreditor;

			// Must run first, because every following statement uses controls created here.
			InitializeComponent();

            toolTip.SetToolTip(buttonDelete, "Linke Auswahl löschen");
			toolTip.SetToolTip(buttonSave, "Aktuelle Einstellungen speichern");
			toolTip.SetToolTip(buttonReset, "Formular zurücksetzen");

			labelKonto.Text = (m_bDebitorNotKreditor ? Global.RES("IDS_DEBITOR") : Global.RES("IDS_KREDITOR")) + ":";

			// Combos auffüllen
			checkedListBoxPaymentType.Items.Add("(Nicht angegeben)");
			// The item order is a contract: index 0 to 9 maps to KEINE, DIFFERENZIERT, DTA,
			// LASTSCHRIFT, SCHECK, UEBERWEISUNG and ZENTRALREGULIERER1 to 4 in both
			// GetCurrentFilter and ApplyFilter, so inserting an item here shifts every mapping.
			checkedListBoxPaymentType.Items.Add("Differenziert");
			checkedListBoxPaymentType.Items.Add("DTA");
			checkedListBoxPaymentType.Items.Add("Lastschrift");
			checkedListBoxPaymentType.Items.Add("Scheck");
			checkedListBoxPaymentType.Items.Add("Überweisung");
			checkedListBoxPaymentType.Items.Add("Zentralregulierer 1");
			checkedListBoxPaymentType.Items.Add("Zentralregulierer 2");
			checkedListBoxPaymentType.Items.Add("Zentralregulierer 3");
			checkedListBoxPaymentType.Items.Add("Zentralregulierer 4");

			// Starts with every payment type checked.
			for (int i = 0; i < checkedListBoxPaymentType.Items.Count; i++)
			{
				checkedListBoxPaymentType.SetItemChecked(i, true);
			}

			// Index 0 stands for accounts with no bank given and is stored as bank ID 0; the house
			// banks follow from index 1 and are stored by their HausbankKonto.ID.
			checkedListBoxBank.Items.Add("(Nicht angegeben)");
			List<HausbankKonto> l = AppContext.Context.GetHausbanken();
			foreach (var HB in l)
			{
				checkedListBoxBank.Items.Add(HB);
			}
			for (int i = 0; i < checkedListBoxBank.Items.Count; i++)
			{
				checkedListBoxBank.SetItemChecked(i, true);
			}

			// Dunning level boxes are editable only in debitor mode. In kreditor mode they keep
			// the value written by ApplyFilter, or the designer default of checked.
			checkBox0.Enabled = m_bDebitorNotKreditor;
			checkBox1.Enabled = m_bDebitorNotKreditor;
			checkBox2.Enabled = m_bDebitorNotKreditor;
			checkBox3.Enabled = m_bDebitorNotKreditor;

			// filter list
			comboBoxFilter.BeginUpdate();
			// Setting SelectedItem raises SelectedIndexChanged, which already applies the stored
			// filter. The ApplyFilter(filter) call after the loop then overwrites the controls
			// with the passed filter. If several stored filters share the name, the last one is
			// selected.
			foreach (OPFilter f in AppContext.Context.DBContext.GetOPFilter(m_bDebitorNotKreditor))
			{
				comboBoxFilter.Items.Add(f);

				if (filter != null && f.Name == filter.Name)
				{
					comboBoxFilter.SelectedItem = f;
				}
			}
			comboBoxFilter.EndUpdate();

			// set window values
			ApplyFilter(filter);

		}

		#region Events

		/// <summary>
		/// Handles SearchEvent of both account boxes. It opens the account search with the typed
		/// text and the mode's account type, and writes the chosen account into the box that raised
		/// the event. Cancel, or a result of -1, clears that box to null.
		/// </summary>
		private void OnSearch(object sender, StringEventArg e)
		{
			KontoSearchDialog	dialog	= new KontoSearchDialog(e.text, m_bDebitorNotKreditor ? KontoType.Debitor : KontoType.Kreditor);

			if (dialog.ShowDialog() == DialogResult.OK && dialog.SelectedKonto != -1)
			{
				((SearchKontoTextBox) sender).Value	= dialog.SelectedKonto;
			}
			else
			{
				((SearchKontoTextBox) sender).Value	= null;
			}
		}

		#endregion


		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			// -1 marks an empty account box, as in ApplyFilter.
			int	fromKonto	= -1;
			int	toKonto		= -1;

			if (textBoxKontoFrom.Value != null)
				fromKonto = Convert.ToInt32(textBoxKontoFrom.Value);
			if (textBoxKontoTo.Value != null)
				toKonto = Convert.ToInt32(textBoxKontoTo.Value);
			// Each entered account must have the mode's type. For example, in debitor mode a
			// kreditor account in the "to" box shows the error and leaves the dialog open.
			if ((fromKonto != -1 && ExtensionMethods.GetKontoType(fromKonto) != (m_bDebitorNotKreditor ? KontoType.Debitor : KontoType.Kreditor)) ||
				(toKonto != -1 && ExtensionMethods.GetKontoType(toKonto) != (m_bDebitorNotKreditor ? KontoType.Debitor : KontoType.Kreditor)))
			{
				MessageBoxEx.Show(Global.RES(m_bDebitorNotKreditor ? "IDS_NO_DEBITOR_ENTERED" : "IDS_NO_KREDITOR_ENTERED"), Global.RES("IDS_INPUT_ERROR"), MessageBoxIcon.Error);
				return;
			}


			// zumindest inland oder ausland muss ausgewählt werden
			if (!checkBoxDomicile.Checked && !checkBoxForeign.Checked)
			{
				MessageBoxEx.Show(Global.RES("IDS_NOT_DOMICILE_NOT_FOREIGN"), Global.RES("IDS_INPUT_ERROR"), MessageBoxIcon.Error);
				return;
			}

			// zumindest mit oder ohne m/z muss ausgewählt werden
			if (!checkBoxWithoutMSZS.Checked && !checkBoxWithMSZS.Checked)
			{
				MessageBoxEx.Show(Global.RES("IDS_NOT_WITH_MSSZ_NOT_WITHOUT_MSZS"), Global.RES("IDS_INPUT_ERROR"), MessageBoxIcon.Error);
				return;
			}

			// buttonOK has no designer DialogResult, so the result is set here and only after
			// every check has passed; buttonCancel gets Cancel from the designer.
			DialogResult = DialogResult.OK;
			Close();
		}

		/// <summary>
		/// Builds a new OPFilter rather than changing the selected one. The name is copied only
		/// when nothing has changed since the last apply or save and the selected entry has an ID
		/// other than -1; otherwise the name keeps the OPFilter default.
		/// </summary>
		private OPFilter GetCurrentFilter()
		{
			OPFilter filter = new OPFilter();
			OPFilter prevFilter = (OPFilter)comboBoxFilter.SelectedItem;
			if (!m_bChangesMade && prevFilter != null && prevFilter.ID != -1)
			{
				filter.Name = prevFilter.Name;
			}

			filter.DebitorNotKreditor = m_bDebitorNotKreditor;
			// Empty account boxes leave FromKonto and ToKonto at the OPFilter defaults.
			if (textBoxKontoFrom.Value != null) filter.FromKonto = Convert.ToInt32(textBoxKontoFrom.Value);
			if (textBoxKontoTo.Value != null) filter.ToKonto = Convert.ToInt32(textBoxKontoTo.Value);
			// The date and amount values are copied unchanged, including null for empty boxes.
			filter.MinFaelligBrutto = textBoxBruttoFrom.Value;
			filter.MaxFaelligBrutto = textBoxBruttoTo.Value;
			filter.MinFaelligSkonto = textBoxSkontoFrom.Value;
			filter.MaxFaelligSkonto = textBoxSkontoTo.Value;
			filter.MinAmount = textBoxAmountFrom.Value;
			filter.MaxAmount = textBoxAmountTo.Value;
			filter.ShowMahnstufe0 = checkBox0.Checked;
			filter.ShowMahnstufe1 = checkBox1.Checked;
			filter.ShowMahnstufe2 = checkBox2.Checked;
			filter.ShowMahnstufe3 = checkBox3.Checked;
			filter.ShowDomicile = checkBoxDomicile.Checked;
			filter.ShowForeign = checkBoxForeign.Checked;
			filter.FilterNegativeSums = checkBoxSums.Checked;

			List<Zahlungsart> paymentTypes = new List<Zahlungsart>();
			// The indexes here must match the order in which the constructor fills the list.
			if (checkedListBoxPaymentType.GetItemChecked(0)) paymentTypes.Add(Zahlungsart.KEINE);
			if (checkedListBoxPaymentType.GetItemChecked(1)) paymentTypes.Add(Zahlungsart.DIFFERENZIERT);
			if (checkedListBoxPaymentType.GetItemChecked(2)) paymentTypes.Add(Zahlungsart.DTA);
			if (checkedListBoxPaymentType.GetItemChecked(3)) paymentTypes.Add(Zahlungsart.LASTSCHRIFT);
			if (checkedListBoxPaymentType.GetItemChecked(4)) paymentTypes.Add(Zahlungsart.SCHECK);
			if (checkedListBoxPaymentType.GetItemChecked(5)) paymentTypes.Add(Zahlungsart.UEBERWEISUNG);
			if (checkedListBoxPaymentType.GetItemChecked(6)) paymentTypes.Add(Zahlungsart.ZENTRALREGULIERER1);
			if (checkedListBoxPaymentType.GetItemChecked(7)) paymentTypes.Add(Zahlungsart.ZENTRALREGULIERER2);
			if (checkedListBoxPaymentType.GetItemChecked(8)) paymentTypes.Add(Zahlungsart.ZENTRALREGULIERER3);
			if (checkedListBoxPaymentType.GetItemChecked(9)) paymentTypes.Add(Zahlungsart.ZENTRALREGULIERER4);

			// When all ten entries are checked, UNKNOWN is appended as well, so the array holds 11
			// values; with nine checked it holds nine.
			if (paymentTypes.Count == checkedListBoxPaymentType.Items.Count)
				paymentTypes.Add(Zahlungsart.UNKNOWN);

			filter.Zahlungsarten = paymentTypes.ToArray();

			List<int> banken = new List<int>();
			// Index 0 is written as bank ID 0, and every other checked entry as its
			// HausbankKonto.ID.
			if (checkedListBoxBank.GetItemChecked(0)) banken.Add(0);
			for (int i = 1; i < checkedListBoxBank.Items.Count; i++)
			{
				if (checkedListBoxBank.GetItemChecked(i))
					banken.Add(((HausbankKonto)checkedListBoxBank.Items[i]).ID);
			}

			filter.Hausbanken = banken.ToArray();

			// if both are checked, do not filter status
			if (checkBoxWithoutMSZS.Checked && checkBoxWithMSZS.Checked)
			{
				// Null Status means the status is not filtered at all.
				filter.Status = null;
			}
			else
			{
				// 'not active' is assumed to be checked:
				// if without is checked, return all but mz
				// if with is checked, filter only m/z
				filter.Status = new OPStatusEnum[] { OPStatusEnum.None, OPStatusEnum.OP_KZ_MAHN1, OPStatusEnum.OP_KZ_MAHN2, OPStatusEnum.OP_KZ_MAHN3, OPStatusEnum.OP_EUBUCHUNG };
				// Both single-box cases use the same five statuses. Only the inclusive flag
				// differs: it is true when just "without" is checked and false when just "with" is
				// checked.
				filter.StatusFilterIsInclusive = checkBoxWithoutMSZS.Checked;

			}

			return filter;
		}
		
		/// <summary>
		/// The inverse of GetCurrentFilter, writing every filter field into its control. A null
		/// filter leaves the controls unchanged.
		/// </summary>
		private void ApplyFilter(OPFilter filter)
		{
			if (filter == null)
				return;

			m_bChangesMade = false;

			// A stored -1 becomes an empty box, and any other number is shown.
			textBoxKontoFrom.Value = filter.FromKonto != -1 ? filter.FromKonto : (int?)null; 
			textBoxKontoTo.Value = filter.ToKonto != -1 ? filter.ToKonto : (int?)null;

			textBoxBruttoFrom.Value = filter.MinFaelligBrutto;
			textBoxBruttoTo.Value = filter.MaxFaelligBrutto;
			textBoxSkontoFrom.Value = filter.MinFaelligSkonto;
			textBoxSkontoTo.Value = filter.MaxFaelligSkonto;
			textBoxAmountFrom.Value = filter.MinAmount;
			textBoxAmountTo.Value = filter.MaxAmount;

			checkBox0.Checked = filter.ShowMahnstufe0;
			checkBox1.Checked = filter.ShowMahnstufe1;
			checkBox2.Checked = filter.ShowMahnstufe2;
			checkBox3.Checked = filter.ShowMahnstufe3;

			checkBoxDomicile.Checked = filter.ShowDomicile;
			checkBoxForeign.Checked = filter.ShowForeign;
			checkBoxSums.Checked = filter.FilterNegativeSums;

			// Null Zahlungsarten checks every entry; otherwise each entry is checked according to
			// CheckZahlungsart for its enum value.
			if (filter.Zahlungsarten != null)
			{
				checkedListBoxPaymentType.SetItemChecked(0, filter.CheckZahlungsart(Zahlungsart.KEINE));
				checkedListBoxPaymentType.SetItemChecked(1, filter.CheckZahlungsart(Zahlungsart.DIFFERENZIERT));
				checkedListBoxPaymentType.SetItemChecked(2, filter.CheckZahlungsart(Zahlungsart.DTA));
				checkedListBoxPaymentType.SetItemChecked(3, filter.CheckZahlungsart(Zahlungsart.LASTSCHRIFT));
				checkedListBoxPaymentType.SetItemChecked(4, filter.CheckZahlungsart(Zahlungsart.SCHECK));
				checkedListBoxPaymentType.SetItemChecked(5, filter.CheckZahlungsart(Zahlungsart.UEBERWEISUNG));
				checkedListBoxPaymentType.SetItemChecked(6, filter.CheckZahlungsart(Zahlungsart.ZENTRALREGULIERER1));
				checkedListBoxPaymentType.SetItemChecked(7, filter.CheckZahlungsart(Zahlungsart.ZENTRALREGULIERER2));
				checkedListBoxPaymentType.SetItemChecked(8, filter.CheckZahlungsart(Zahlungsart.ZENTRALREGULIERER3));
				checkedListBoxPaymentType.SetItemChecked(9, filter.CheckZahlungsart(Zahlungsart.ZENTRALREGULIERER4));
			}
			else
			{
				for (int i = 0; i < checkedListBoxPaymentType.Items.Count; i++)
				{
					checkedListBoxPaymentType.SetItemChecked(i, true);
				}
			}

			// With a bank list, every entry is unchecked first and then only the listed IDs are
			// checked. ID 0 checks the first entry, and IDs with no matching bank are ignored. A
			// null list checks every entry.
			if (filter.Hausbanken != null)
			{
				for (int i = 0; i < checkedListBoxBank.Items.Count; i++)
				{
					checkedListBoxBank.SetItemChecked(i, false);
				}

				foreach (int bank in filter.Hausbanken)
				{
					if (bank == 0)
					{
						checkedListBoxBank.SetItemChecked(0, true);
						continue;
					}

					for (int i = 1; i < checkedListBoxBank.Items.Count; i++)
					{
						if (((HausbankKonto)checkedListBoxBank.Items[i]).ID == bank)
						{
							checkedListBoxBank.SetItemChecked(i, true);
						}
					}
				}
			}
			else
			{
				for (int i = 0; i < checkedListBoxBank.Items.Count; i++)
				{
					checkedListBoxBank.SetItemChecked(i, true);
				}
			}

			// Reverses the Status mapping: null checks both boxes, inclusive checks only
			// "without", and exclusive checks only "with".
			if (filter.Status == null)
			{
				checkBoxWithoutMSZS.Checked = true;
				checkBoxWithMSZS.Checked = true;
			}
			else
			{
				if (filter.StatusFilterIsInclusive)
				{
					checkBoxWithoutMSZS.Checked = true;
					checkBoxWithMSZS.Checked = false;
				}
				else
				{
					checkBoxWithoutMSZS.Checked = false;
					checkBoxWithMSZS.Checked = true;
				}
			}
		}

		/// <summary>
		/// Applies a blank OPFilter for the current mode and clears the selection.
		/// SelectedIndexChanged then returns early on the null item.
		/// </summary>
		private void buttonReset_Click(object sender, System.EventArgs e)
		{
			m_Filter = new OPFilter() { DebitorNotKreditor = m_bDebitorNotKreditor };
			ApplyFilter(m_Filter);
			comboBoxFilter.SelectedItem = null;
		}

		/// <summary>
		/// Suggests the selected stored filter's name when it has an ID other than -1, and asks
		/// again until a non-empty name is entered or the prompt is cancelled.
		/// </summary>
		private void buttonSave_Click(object sender, System.EventArgs e)
		{
			string filterName = "";
			OPFilter prevFilter = (OPFilter)comboBoxFilter.SelectedItem;
			if (prevFilter != null && prevFilter.ID != -1)
			{
				filterName = prevFilter.Name;
			}
			
			do
			{
				if (InputMessageBoxEx.Show(this, ref filterName, Global.RES("IDS_ENTER_FILTER_NAME"), Global.RES("IDS_FILTER_SAVE_TITLE"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
					return;

				if (string.IsNullOrEmpty(filterName))
					MessageBoxEx.Show(this, Global.RES("IDS_ENTER_FILTER_NAME_ERROR"), Global.RES("IDS_INPUT_ERROR"), MessageBoxIcon.Warning);

			} while (string.IsNullOrEmpty(filterName));

			bool existing = false;
			// Built before the combo selection changes. Selecting a matching entry raises
			// SelectedIndexChanged, which loads the old stored values into the controls.
			// ApplyFilter(newFilter) then restores the values being saved, and the copied ID makes
			// SaveOPFilter target that entry.
			OPFilter newFilter = GetCurrentFilter();

			foreach (object o in comboBoxFilter.Items)
			{
				OPFilter f = (OPFilter) o;
				if (f.Name == filterName)
				{
					newFilter.ID = f.ID;
					comboBoxFilter.SelectedItem = f;
					ApplyFilter(newFilter);
					existing = true;
					break;
				}
			}

			newFilter.Name = filterName;
			// A new name adds the filter to the combo and selects it; an existing name keeps the
			// matched entry selected.
			AppContext.Context.DBContext.SaveOPFilter(newFilter);
			if (!existing)
			{
				comboBoxFilter.Items.Add(newFilter);
				comboBoxFilter.SelectedItem = newFilter;
			}

			// Marks the controls as matching the saved filter, so GetCurrentFilter keeps the name
			// again.
			m_bChangesMade = false;

		}

		/// <summary>
		/// Asks for confirmation with the filter's name, deletes the filter from the database
		/// context, clears the selection and removes the entry. The controls keep their current
		/// values.
		/// </summary>
		private void buttonDelete_Click(object sender, System.EventArgs e)
		{
			if (comboBoxFilter.SelectedItem == null)
				return;

			OPFilter toDelete = (OPFilter)comboBoxFilter.SelectedItem;
			if (MessageBoxEx.Show(this, string.Format(Global.RES("IDS_DELETE_FILTER_QUESTION"), toDelete.Name), Global.RES("IDS_QUESTION"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
				return;

			AppContext.Context.DBContext.DeleteOPFilter(toDelete);
			comboBoxFilter.SelectedItem = null;
			comboBoxFilter.Items.Remove(toDelete);
		}

		/// <summary>
		/// Picking a stored filter loads it into the controls; a null selection, as after reset or
		/// delete, is ignored.
		/// </summary>
		private void comboBoxFilter_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (comboBoxFilter.SelectedItem == null)
				return;

			OPFilter filter = (OPFilter)comboBoxFilter.SelectedItem;
			ApplyFilter(filter);
		}


		#region Window Code

		/// <summary>
		/// Ressourcen nach Verwendung zurückgeben.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Wired to the TextChanged, CheckedChanged and SelectedIndexChanged events of the edit
		/// controls.
		/// </summary>
		private void ChangeMade(object sender, System.EventArgs e)
		{
			m_bChangesMade = true;
		}

		/// <summary>
		/// Builds the layout and wires the event handlers used above; the constructor relies on
		/// these controls existing.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OPFilterDialog));
			this.borderColorPanel1 = new Lanravan.UI.Controls.BorderColorPanel();
			this.checkBoxWithMSZS = new System.Windows.Forms.CheckBox();
			this.checkBoxWithoutMSZS = new System.Windows.Forms.CheckBox();
			this.label16 = new System.Windows.Forms.Label();
			this.checkedListBoxBank = new System.Windows.Forms.CheckedListBox();
			this.checkedListBoxPaymentType = new System.Windows.Forms.CheckedListBox();
			this.textBoxAmountTo = new Lanravan.UI.Controls.UnitTextBox();
			this.textBoxAmountFrom = new Lanravan.UI.Controls.UnitTextBox();
			this.checkBoxSums = new System.Windows.Forms.CheckBox();
			this.checkBoxForeign = new System.Windows.Forms.CheckBox();
			this.checkBoxDomicile = new System.Windows.Forms.CheckBox();
			this.label15 = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.checkBox3 = new System.Windows.Forms.CheckBox();
			this.checkBox2 = new System.Windows.Forms.CheckBox();
			this.checkBox1 = new System.Windows.Forms.CheckBox();
			this.checkBox0 = new System.Windows.Forms.CheckBox();
			this.label11 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.textBoxSkontoTo = new Lanravan.UI.Controls.DateTextBox();
			this.textBoxSkontoFrom = new Lanravan.UI.Controls.DateTextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.textBoxBruttoTo = new Lanravan.UI.Controls.DateTextBox();
			this.textBoxBruttoFrom = new Lanravan.UI.Controls.DateTextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.textBoxKontoTo = new Lanravan.UI.Controls.SearchKontoTextBox();
			this.textBoxKontoFrom = new Lanravan.UI.Controls.SearchKontoTextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.labelKonto = new System.Windows.Forms.Label();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonDelete = new System.Windows.Forms.Button();
			this.buttonSave = new System.Windows.Forms.Button();
			this.comboBoxFilter = new System.Windows.Forms.ComboBox();
			this.buttonReset = new System.Windows.Forms.Button();
			this.borderColorPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// borderColorPanel1
			// 
			this.borderColorPanel1.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.borderColorPanel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.borderColorPanel1.Controls.Add(this.checkBoxWithMSZS);
			this.borderColorPanel1.Controls.Add(this.checkBoxWithoutMSZS);
			this.borderColorPanel1.Controls.Add(this.label16);
			this.borderColorPanel1.Controls.Add(this.checkedListBoxBank);
			this.borderColorPanel1.Controls.Add(this.checkedListBoxPaymentType);
			this.borderColorPanel1.Controls.Add(this.textBoxAmountTo);
			this.borderColorPanel1.Controls.Add(this.textBoxAmountFrom);
			this.borderColorPanel1.Controls.Add(this.checkBoxSums);
			this.borderColorPanel1.Controls.Add(this.checkBoxForeign);
			this.borderColorPanel1.Controls.Add(this.checkBoxDomicile);
			this.borderColorPanel1.Controls.Add(this.label15);
			this.borderColorPanel1.Controls.Add(this.label14);
			this.borderColorPanel1.Controls.Add(this.label10);
			this.borderColorPanel1.Controls.Add(this.checkBox3);
			this.borderColorPanel1.Controls.Add(this.checkBox2);
			this.borderColorPanel1.Controls.Add(this.checkBox1);
			this.borderColorPanel1.Controls.Add(this.checkBox0);
			this.borderColorPanel1.Controls.Add(this.label11);
			this.borderColorPanel1.Controls.Add(this.label6);
			this.borderColorPanel1.Controls.Add(this.label12);
			this.borderColorPanel1.Controls.Add(this.label7);
			this.borderColorPanel1.Controls.Add(this.label9);
			this.borderColorPanel1.Controls.Add(this.label13);
			this.borderColorPanel1.Controls.Add(this.label8);
			this.borderColorPanel1.Controls.Add(this.textBoxSkontoTo);
			this.borderColorPanel1.Controls.Add(this.textBoxSkontoFrom);
			this.borderColorPanel1.Controls.Add(this.label4);
			this.borderColorPanel1.Controls.Add(this.label5);
			this.borderColorPanel1.Controls.Add(this.label3);
			this.borderColorPanel1.Controls.Add(this.textBoxBruttoTo);
			this.borderColorPanel1.Controls.Add(this.textBoxBruttoFrom);
			this.borderColorPanel1.Controls.Add(this.label2);
			this.borderColorPanel1.Controls.Add(this.textBoxKontoTo);
			this.borderColorPanel1.Controls.Add(this.textBoxKontoFrom);
			this.borderColorPanel1.Controls.Add(this.label1);
			this.borderColorPanel1.Controls.Add(this.labelKonto);
			this.borderColorPanel1.Location = new System.Drawing.Point(11, 30);
			this.borderColorPanel1.Name = "borderColorPanel1";
			this.borderColorPanel1.Padding = new System.Windows.Forms.Padding(3);
			this.borderColorPanel1.Size = new System.Drawing.Size(515, 316);
			this.borderColorPanel1.TabIndex = 0;
			// 
			// checkBoxWithMSZS
			// 
			this.checkBoxWithMSZS.AutoSize = true;
			this.checkBoxWithMSZS.Checked = true;
			this.checkBoxWithMSZS.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxWithMSZS.Location = new System.Drawing.Point(404, 166);
			this.checkBoxWithMSZS.Name = "checkBoxWithMSZS";
			this.checkBoxWithMSZS.Size = new System.Drawing.Size(109, 19);
			this.checkBoxWithMSZS.TabIndex = 37;
			this.checkBoxWithMSZS.Text = "OPs mit MS/ZS";
			this.checkBoxWithMSZS.UseVisualStyleBackColor = true;
			this.checkBoxWithMSZS.CheckedChanged += new System.EventHandler(this.ChangeMade);
			// 
			// checkBoxWithoutMSZS
			// 
			this.checkBoxWithoutMSZS.AutoSize = true;
			this.checkBoxWithoutMSZS.Checked = true;
			this.checkBoxWithoutMSZS.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxWithoutMSZS.Location = new System.Drawing.Point(268, 166);
			this.checkBoxWithoutMSZS.Name = "checkBoxWithoutMSZS";
			this.checkBoxWithoutMSZS.Size = new System.Drawing.Size(120, 19);
			this.checkBoxWithoutMSZS.TabIndex = 36;
			this.checkBoxWithoutMSZS.Text = "OPs ohne MS/ZS";
			this.checkBoxWithoutMSZS.UseVisualStyleBackColor = true;
			this.checkBoxWithoutMSZS.CheckedChanged += new System.EventHandler(this.ChangeMade);
			// 
			// label16
			// 
			this.label16.Location = new System.Drawing.Point(6, 164);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(256, 21);
			this.label16.TabIndex = 35;
			this.label16.Text = "Mahnsperre/Zahlungssperre:";
			this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// checkedListBoxBank
			// 
			this.checkedListBoxBank.CheckOnClick = true;
			this.checkedListBoxBank.FormattingEnabled = true;
			this.checkedListBoxBank.Location = new System.Drawing.Point(268, 251);
			this.checkedListBoxBank.Name = "checkedListBoxBank";
			this.checkedListBoxBank.Size = new System.Drawing.Size(239, 52);
			this.checkedListBoxBank.TabIndex = 15;
			this.checkedListBoxBank.SelectedIndexChanged += new System.EventHandler(this.ChangeMade);
			// 
			// checkedListBoxPaymentType
			// 
			this.checkedListBoxPaymentType.CheckOnClick = true;
			this.checkedListBoxPaymentType.FormattingEnabled = true;
			this.checkedListBoxPaymentType.Location = new System.Drawing.Point(268, 191);
			this.checkedListBoxPaymentType.Name = "checkedListBoxPaymentType";
			this.checkedListBoxPaymentType.Size = new System.Drawing.Size(239, 52);
			this.checkedListBoxPaymentType.TabIndex = 14;
			this.checkedListBoxPaymentType.SelectedIndexChanged += new System.EventHandler(this.ChangeMade);
			// 
			// textBoxAmountTo
			// 
			this.textBoxAmountTo.AllowNegative = false;
			this.textBoxAmountTo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(231)))));
			this.textBoxAmountTo.IsCurrency = true;
			this.textBoxAmountTo.DefaultAdd = 0;
			this.textBoxAmountTo.EnteringCents = true;
			this.textBoxAmountTo.EnterIsTab = true;
			this.textBoxAmountTo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textBoxAmountTo.Location = new System.Drawing.Point(407, 83);
			this.textBoxAmountTo.MaxLength = 28;
			this.textBoxAmountTo.Name = "textBoxAmountTo";
			this.textBoxAmountTo.Round = true;
			this.textBoxAmountTo.Size = new System.Drawing.Size(100, 21);
			this.textBoxAmountTo.TabIndex = 7;
			this.textBoxAmountTo.TextChanged += new System.EventHandler(this.ChangeMade);
			this.textBoxAmountTo.WantsDefault = false;
			// 
			// textBoxAmountFrom
			// 
			this.textBoxAmountFrom.AllowNegative = false;
			this.textBoxAmountFrom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(231)))));
			this.textBoxAmountFrom.IsCurrency = true;
			this.textBoxAmountFrom.DefaultAdd = 0;
			this.textBoxAmountFrom.EnteringCents = true;
			this.textBoxAmountFrom.EnterIsTab = true;
			this.textBoxAmountFrom.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textBoxAmountFrom.Location = new System.Drawing.Point(268, 83);
			this.textBoxAmountFrom.MaxLength = 28;
			this.textBoxAmountFrom.Name = "textBoxAmountFrom";
			this.textBoxAmountFrom.Round = true;
			this.textBoxAmountFrom.Size = new System.Drawing.Size(100, 21);
			this.textBoxAmountFrom.TabIndex = 6;
			this.textBoxAmountFrom.TextChanged += new System.EventHandler(this.ChangeMade);
			this.textBoxAmountFrom.WantsDefault = false;
			// 
			// checkBoxSums
			// 
			this.checkBoxSums.AutoSize = true;
			this.checkBoxSums.Location = new System.Drawing.Point(9, 284);
			this.checkBoxSums.Name = "checkBoxSums";
			this.checkBoxSums.Size = new System.Drawing.Size(246, 19);
			this.checkBoxSums.TabIndex = 16;
			this.checkBoxSums.Text = "Summen kleiner/gleich Null ausblenden";
			this.checkBoxSums.UseVisualStyleBackColor = true;
			this.checkBoxSums.CheckedChanged += new System.EventHandler(this.ChangeMade);
			// 
			// checkBoxForeign
			// 
			this.checkBoxForeign.AutoSize = true;
			this.checkBoxForeign.Checked = true;
			this.checkBoxForeign.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxForeign.Location = new System.Drawing.Point(404, 139);
			this.checkBoxForeign.Name = "checkBoxForeign";
			this.checkBoxForeign.Size = new System.Drawing.Size(81, 19);
			this.checkBoxForeign.TabIndex = 13;
			this.checkBoxForeign.Text = "Ausländer";
			this.checkBoxForeign.UseVisualStyleBackColor = true;
			this.checkBoxForeign.CheckedChanged += new System.EventHandler(this.ChangeMade);
			// 
			// checkBoxDomicile
			// 
			this.checkBoxDomicile.AutoSize = true;
			this.checkBoxDomicile.Checked = true;
			this.checkBoxDomicile.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxDomicile.Location = new System.Drawing.Point(268, 139);
			this.checkBoxDomicile.Name = "checkBoxDomicile";
			this.checkBoxDomicile.Size = new System.Drawing.Size(71, 19);
			this.checkBoxDomicile.TabIndex = 12;
			this.checkBoxDomicile.Text = "Inländer";
			this.checkBoxDomicile.UseVisualStyleBackColor = true;
			this.checkBoxDomicile.CheckedChanged += new System.EventHandler(this.ChangeMade);
			// 
			// label15
			// 
			this.label15.Location = new System.Drawing.Point(6, 251);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(256, 21);
			this.label15.TabIndex = 34;
			this.label15.Text = "Hausbanken:";
			this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label14
			// 
			this.label14.Location = new System.Drawing.Point(6, 191);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(256, 21);
			this.label14.TabIndex = 34;
			this.label14.Text = "Zahlungsarten:";
			this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label10
			// 
			this.label10.Location = new System.Drawing.Point(6, 137);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(256, 21);
			this.label10.TabIndex = 34;
			this.label10.Text = "Anzuzeigende Personen:";
			this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// checkBox3
			// 
			this.checkBox3.AutoSize = true;
			this.checkBox3.Checked = true;
			this.checkBox3.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBox3.Location = new System.Drawing.Point(472, 112);
			this.checkBox3.Name = "checkBox3";
			this.checkBox3.Size = new System.Drawing.Size(33, 19);
			this.checkBox3.TabIndex = 11;
			this.checkBox3.Text = "3";
			this.checkBox3.UseVisualStyleBackColor = true;
			this.checkBox3.CheckedChanged += new System.EventHandler(this.ChangeMade);
			// 
			// checkBox2
			// 
			this.checkBox2.AutoSize = true;
			this.checkBox2.Checked = true;
			this.checkBox2.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBox2.Location = new System.Drawing.Point(404, 112);
			this.checkBox2.Name = "checkBox2";
			this.checkBox2.Size = new System.Drawing.Size(33, 19);
			this.checkBox2.TabIndex = 10;
			this.checkBox2.Text = "2";
			this.checkBox2.UseVisualStyleBackColor = true;
			this.checkBox2.CheckedChanged += new System.EventHandler(this.ChangeMade);
			// 
			// checkBox1
			// 
			this.checkBox1.AutoSize = true;
			this.checkBox1.Checked = true;
			this.checkBox1.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBox1.Location = new System.Drawing.Point(336, 112);
			this.checkBox1.Name = "checkBox1";
			this.checkBox1.Size = new System.Drawing.Size(33, 19);
			this.checkBox1.TabIndex = 9;
			this.checkBox1.Text = "1";
			this.checkBox1.UseVisualStyleBackColor = true;
			this.checkBox1.CheckedChanged += new System.EventHandler(this.ChangeMade);
			// 
			// checkBox0
			// 
			this.checkBox0.AutoSize = true;
			this.checkBox0.Checked = true;
			this.checkBox0.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBox0.Location = new System.Drawing.Point(268, 112);
			this.checkBox0.Name = "checkBox0";
			this.checkBox0.Size = new System.Drawing.Size(33, 19);
			this.checkBox0.TabIndex = 8;
			this.checkBox0.Text = "0";
			this.checkBox0.UseVisualStyleBackColor = true;
			this.checkBox0.CheckedChanged += new System.EventHandler(this.ChangeMade);
			// 
			// label11
			// 
			this.label11.Location = new System.Drawing.Point(374, 83);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(27, 21);
			this.label11.TabIndex = 28;
			this.label11.Text = "bis";
			this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(374, 56);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(27, 21);
			this.label6.TabIndex = 28;
			this.label6.Text = "bis";
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label12
			// 
			this.label12.Location = new System.Drawing.Point(234, 83);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(28, 21);
			this.label12.TabIndex = 27;
			this.label12.Text = "von";
			this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(234, 56);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(28, 21);
			this.label7.TabIndex = 27;
			this.label7.Text = "von";
			this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label9
			// 
			this.label9.Location = new System.Drawing.Point(6, 110);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(256, 21);
			this.label9.TabIndex = 26;
			this.label9.Text = "OPs mit folgenden Mahnstufen anzeigen:";
			this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label13
			// 
			this.label13.Location = new System.Drawing.Point(6, 83);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(222, 21);
			this.label13.TabIndex = 26;
			this.label13.Text = "Betrag:";
			this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(6, 56);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(222, 21);
			this.label8.TabIndex = 26;
			this.label8.Text = "Fällig Skonto:";
			this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textBoxSkontoTo
			// 
			this.textBoxSkontoTo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(231)))));
			this.textBoxSkontoTo.EnterIsTab = true;
			this.textBoxSkontoTo.Format = "d";
			this.textBoxSkontoTo.Location = new System.Drawing.Point(407, 56);
			this.textBoxSkontoTo.Name = "textBoxSkontoTo";
			this.textBoxSkontoTo.ReferenceDate = new System.DateTime?();
			this.textBoxSkontoTo.Size = new System.Drawing.Size(100, 21);
			this.textBoxSkontoTo.TabIndex = 5;
			this.textBoxSkontoTo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.textBoxSkontoTo.TextChanged += new System.EventHandler(this.ChangeMade);
			this.textBoxSkontoTo.Value = new System.DateTime?();
			this.textBoxSkontoTo.WantsDefault = false;
			// 
			// textBoxSkontoFrom
			// 
			this.textBoxSkontoFrom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(231)))));
			this.textBoxSkontoFrom.EnterIsTab = true;
			this.textBoxSkontoFrom.Format = "d";
			this.textBoxSkontoFrom.Location = new System.Drawing.Point(268, 56);
			this.textBoxSkontoFrom.Name = "textBoxSkontoFrom";
			this.textBoxSkontoFrom.ReferenceDate = new System.DateTime?();
			this.textBoxSkontoFrom.Size = new System.Drawing.Size(100, 21);
			this.textBoxSkontoFrom.TabIndex = 4;
			this.textBoxSkontoFrom.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.textBoxSkontoFrom.TextChanged += new System.EventHandler(this.ChangeMade);
			this.textBoxSkontoFrom.Value = new System.DateTime?();
			this.textBoxSkontoFrom.WantsDefault = false;
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(374, 29);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(27, 21);
			this.label4.TabIndex = 23;
			this.label4.Text = "bis";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(234, 29);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(28, 21);
			this.label5.TabIndex = 22;
			this.label5.Text = "von";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(6, 29);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(222, 21);
			this.label3.TabIndex = 21;
			this.label3.Text = "Fällig Brutto:";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textBoxBruttoTo
			// 
			this.textBoxBruttoTo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(231)))));
			this.textBoxBruttoTo.EnterIsTab = true;
			this.textBoxBruttoTo.Format = "d";
			this.textBoxBruttoTo.Location = new System.Drawing.Point(407, 29);
			this.textBoxBruttoTo.Name = "textBoxBruttoTo";
			this.textBoxBruttoTo.ReferenceDate = new System.DateTime?();
			this.textBoxBruttoTo.Size = new System.Drawing.Size(100, 21);
			this.textBoxBruttoTo.TabIndex = 3;
			this.textBoxBruttoTo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.textBoxBruttoTo.TextChanged += new System.EventHandler(this.ChangeMade);
			this.textBoxBruttoTo.Value = new System.DateTime?();
			this.textBoxBruttoTo.WantsDefault = false;
			// 
			// textBoxBruttoFrom
			// 
			this.textBoxBruttoFrom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(231)))));
			this.textBoxBruttoFrom.EnterIsTab = true;
			this.textBoxBruttoFrom.Format = "d";
			this.textBoxBruttoFrom.Location = new System.Drawing.Point(268, 29);
			this.textBoxBruttoFrom.Name = "textBoxBruttoFrom";
			this.textBoxBruttoFrom.ReferenceDate = new System.DateTime?();
			this.textBoxBruttoFrom.Size = new System.Drawing.Size(100, 21);
			this.textBoxBruttoFrom.TabIndex = 2;
			this.textBoxBruttoFrom.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.textBoxBruttoFrom.TextChanged += new System.EventHandler(this.ChangeMade);
			this.textBoxBruttoFrom.Value = new System.DateTime?();
			this.textBoxBruttoFrom.WantsDefault = false;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(374, 2);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(27, 21);
			this.label2.TabIndex = 18;
			this.label2.Text = "bis";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textBoxKontoTo
			// 
			this.textBoxKontoTo.AlwaysInSearchMode = false;
			this.textBoxKontoTo.AppendText = null;
			this.textBoxKontoTo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(231)))));
			this.textBoxKontoTo.EnterIsTab = true;
			this.textBoxKontoTo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textBoxKontoTo.Location = new System.Drawing.Point(407, 2);
			this.textBoxKontoTo.Name = "textBoxKontoTo";
			this.textBoxKontoTo.SearchMode = false;
			this.textBoxKontoTo.Size = new System.Drawing.Size(100, 21);
			this.textBoxKontoTo.TabIndex = 1;
			this.textBoxKontoTo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.textBoxKontoTo.TextChanged += new System.EventHandler(this.ChangeMade);
			this.textBoxKontoTo.SearchEvent += new Lanravan.UI.Controls.SearchEventHandler(this.OnSearch);
			this.textBoxKontoTo.Value = new int?();
			this.textBoxKontoTo.WantsDefault = false;
			// 
			// textBoxKontoFrom
			// 
			this.textBoxKontoFrom.AlwaysInSearchMode = false;
			this.textBoxKontoFrom.AppendText = null;
			this.textBoxKontoFrom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(231)))));
			this.textBoxKontoFrom.EnterIsTab = true;
			this.textBoxKontoFrom.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textBoxKontoFrom.Location = new System.Drawing.Point(268, 2);
			this.textBoxKontoFrom.Name = "textBoxKontoFrom";
			this.textBoxKontoFrom.SearchMode = false;
			this.textBoxKontoFrom.Size = new System.Drawing.Size(100, 21);
			this.textBoxKontoFrom.TabIndex = 0;
			this.textBoxKontoFrom.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.textBoxKontoFrom.TextChanged += new System.EventHandler(this.ChangeMade);
			this.textBoxKontoFrom.SearchEvent += new Lanravan.UI.Controls.SearchEventHandler(this.OnSearch);
			this.textBoxKontoFrom.Value = new int?();
			this.textBoxKontoFrom.WantsDefault = false;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(234, 2);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(28, 21);
			this.label1.TabIndex = 15;
			this.label1.Text = "von";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelKonto
			// 
			this.labelKonto.Location = new System.Drawing.Point(6, 2);
			this.labelKonto.Name = "labelKonto";
			this.labelKonto.Size = new System.Drawing.Size(222, 21);
			this.labelKonto.TabIndex = 14;
			this.labelKonto.Text = "Kundenkonto:";
			this.labelKonto.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// buttonCancel
			// 
			this.buttonCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(146)))), ((int)(((byte)(160)))));
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.FlatAppearance.BorderSize = 0;
			this.buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonCancel.ForeColor = System.Drawing.Color.White;
			this.buttonCancel.Location = new System.Drawing.Point(426, 352);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(100, 25);
			this.buttonCancel.TabIndex = 2;
			this.buttonCancel.Text = "&Abbrechen";
			this.buttonCancel.UseVisualStyleBackColor = false;
			// 
			// buttonOK
			// 
			this.buttonOK.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(146)))), ((int)(((byte)(160)))));
			this.buttonOK.FlatAppearance.BorderSize = 0;
			this.buttonOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonOK.ForeColor = System.Drawing.Color.White;
			this.buttonOK.Location = new System.Drawing.Point(320, 352);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(100, 25);
			this.buttonOK.TabIndex = 1;
			this.buttonOK.Text = "&Anwenden";
			this.buttonOK.UseVisualStyleBackColor = false;
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonDelete
			// 
			this.buttonDelete.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(146)))), ((int)(((byte)(160)))));
			this.buttonDelete.FlatAppearance.BorderSize = 0;
			this.buttonDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonDelete.ForeColor = System.Drawing.Color.White;
			this.buttonDelete.Image = resources.GetObject("buttonDelete.Image") as System.Drawing.Image;
			this.buttonDelete.Location = new System.Drawing.Point(214, 352);
			this.buttonDelete.Name = "buttonDelete";
			this.buttonDelete.Size = new System.Drawing.Size(29, 25);
			this.buttonDelete.TabIndex = 13;
			this.buttonDelete.UseVisualStyleBackColor = false;
			this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
			// 
			// buttonSave
			// 
			this.buttonSave.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(146)))), ((int)(((byte)(160)))));
			this.buttonSave.FlatAppearance.BorderSize = 0;
			this.buttonSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonSave.ForeColor = System.Drawing.Color.White;
			this.buttonSave.Image = resources.GetObject("buttonSave.Image") as System.Drawing.Image;
			this.buttonSave.Location = new System.Drawing.Point(249, 352);
			this.buttonSave.Name = "buttonSave";
			this.buttonSave.Size = new System.Drawing.Size(29, 25);
			this.buttonSave.TabIndex = 14;
			this.buttonSave.UseVisualStyleBackColor = false;
			this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
			// 
			// comboBoxFilter
			// 
			this.comboBoxFilter.DisplayMember = "Name";
			this.comboBoxFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxFilter.FormattingEnabled = true;
			this.comboBoxFilter.Location = new System.Drawing.Point(21, 352);
			this.comboBoxFilter.Name = "comboBoxFilter";
			this.comboBoxFilter.Size = new System.Drawing.Size(187, 23);
			this.comboBoxFilter.TabIndex = 15;
			this.comboBoxFilter.SelectedIndexChanged += new System.EventHandler(this.comboBoxFilter_SelectedIndexChanged);
			// 
			// buttonReset
			// 
			this.buttonReset.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(146)))), ((int)(((byte)(160)))));
			this.buttonReset.FlatAppearance.BorderSize = 0;
			this.buttonReset.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonReset.ForeColor = System.Drawing.Color.White;
			this.buttonReset.Image = resources.GetObject("buttonReset.Image") as System.Drawing.Image;
			this.buttonReset.Location = new System.Drawing.Point(284, 352);
			this.buttonReset.Name = "buttonReset";
			this.buttonReset.Size = new System.Drawing.Size(29, 25);
			this.buttonReset.TabIndex = 16;
			this.buttonReset.UseVisualStyleBackColor = false;
			this.buttonReset.Click += new System.EventHandler(this.buttonReset_Click);
			// 
			// OPFilterDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(537, 385);
			this.Controls.Add(this.buttonReset);
			this.Controls.Add(this.comboBoxFilter);
			this.Controls.Add(this.buttonSave);
			this.Controls.Add(this.buttonDelete);
			this.Controls.Add(this.borderColorPanel1);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOK);
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "OPFilterDialog";
			this.Padding = new System.Windows.Forms.Padding(0);
			this.Text = "Offene Posten filtern";
			this.Controls.SetChildIndex(this.buttonOK, 0);
			this.Controls.SetChildIndex(this.buttonCancel, 0);
			this.Controls.SetChildIndex(this.borderColorPanel1, 0);
			this.Controls.SetChildIndex(this.buttonDelete, 0);
			this.Controls.SetChildIndex(this.buttonSave, 0);
			this.Controls.SetChildIndex(this.comboBoxFilter, 0);
			this.Controls.SetChildIndex(this.buttonReset, 0);
			this.borderColorPanel1.ResumeLayout(false);
			this.borderColorPanel1.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
