/*
 * Presents a dialog for editing dunning letter texts (Mahntext objects), one entry per LK value,
 * with a preview-style layout of a reminder letter. The constructor loads the entries from the
 * database context into the list box. Selecting an entry or a dunning stage calls LoadValues,
 * which copies that entry's texts into the edit boxes. Leaving any edit box calls
 * OnLeaveEditField, which writes the boxes back into the selected object, so the list box items
 * are the working copy. OnSave rebuilds m_list from those items and hands it to SaveMahntexte; the
 * entries "(STANDARD)" and "(NEU)" get special handling throughout.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Lanravan.UI;
using Lanravan.UI.Controls;
using Lanvitra.Basis.Objekte.Mahnen;

namespace Lanvitra.Basis.UI.Dialogs
{
	/// <summary>
	/// Summary description for EditMahntexteDialog.
	/// </summary>
	public class EditMahntexteDialog : Lanravan.Controls.UI.Dialog
	{
        /// <summary>
        /// Holds the entries read at construction. OnSave clears it and refills it from the list
        /// box, keyed by each item's LK, so between those two points the list box items, not this
        /// list, carry the edits.
        /// </summary>
        protected System.Collections.Generic.SortedList<string, Lanvitra.Basis.Objekte.Mahnen.Mahntext> m_list;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Button buttonSave;
		private System.Windows.Forms.Button buttonCancel;
		private Lanravan.UI.Controls.BorderColorPanel borderColorPanel1;
		private System.Windows.Forms.ListBox listBox;
		private System.Windows.Forms.Label label4;
		private Lanravan.UI.Controls.BorderColorPanel borderColorPanel2;
		private System.Windows.Forms.Label label3;
		private Lanravan.UI.Controls.EnterToTabTextBox editKundenummer;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.RadioButton radioMahn3;
		private Lanravan.UI.Controls.EnterToTabTextBox editSaldo;
		private Lanravan.UI.Controls.EnterToTabTextBox editZinsen;
		private Lanravan.UI.Controls.EnterToTabTextBox editTage;
		private Lanravan.UI.Controls.EnterToTabTextBox editRechnung;
		private Lanravan.UI.Controls.EnterToTabTextBox editFaellig;
		private Lanravan.UI.Controls.EnterToTabTextBox editReDatum;
		private Lanravan.UI.Controls.EnterToTabTextBox editRechnungsNr;
		private System.Windows.Forms.Label labelLK;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.RadioButton radioMahn2;
		private System.Windows.Forms.RadioButton radioMahn1;
		private Lanravan.UI.Controls.EnterToTabTextBox editMahnbetrag;
		private System.Windows.Forms.Label labelM1;
		private Lanravan.UI.Controls.EnterToTabTextBox editM;
		private Lanravan.UI.Controls.EnterToTabTextBox editMahngebuehren;
		private System.Windows.Forms.Label label10;
		private Lanravan.UI.Controls.EnterToTabTextBox editBeruecksichtigtBis;
		private System.Windows.Forms.Label label9;
		private Lanravan.UI.Controls.EnterToTabTextBox editZahlbarBis;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label labelM2;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Button buttonNew;
		private System.Windows.Forms.Label label11;
		private Lanravan.UI.Controls.EnterToTabTextBox editLK;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Button buttonDelete;
		private Lanravan.UI.Controls.BorderlessTextBox editTextOben;
		private Lanravan.UI.Controls.BorderlessTextBox editTextUnten;
		private Lanravan.UI.Controls.BorderlessTextBox editFuss;
		private Lanravan.UI.Controls.BorderlessTextBox editKopf;
		private System.Windows.Forms.Label label13;
		private Lanravan.UI.Controls.EnterToTabTextBox editUnberechtigteSkontierung;

		public EditMahntexteDialog()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Set before any item is added so each entry is listed by its LK property rather than
			// by its ToString text.
			listBox.DisplayMember = "LK";
            m_list = AppContext.Context.DBContext.GetMahntexte();

            // Only the values are added, in the sorted list's key order; the keys themselves are
            // not used by the dialog.
            foreach (KeyValuePair<string, Mahntext> kvp in m_list)
            {
                listBox.Items.Add(kvp.Value);
            }

			// Selects the first entry, which raises SelectedIndexChanged and so loads the fields.
			if (listBox.Items.Count > 0)
				listBox.SelectedIndex = 0;

			toolTip.SetToolTip(buttonSave, Global.RES("IDS_SAVE_TOOLTIP"));
			toolTip.SetToolTip(buttonCancel, Global.RES("IDS_CANCEL_TOOLTIP"));
			toolTip.SetToolTip(buttonNew, Global.RES("IDS_ADD_TOOLTIP"));
			toolTip.SetToolTip(buttonDelete, Global.RES("IDS_DELETE_TOOLTIP"));
		}

		/// <summary>
		/// Shows the selected entry in the edit boxes and refreshes the preview labels. It only
		/// reads the entry, so it can run repeatedly, as it does on every selection or stage
		/// change.
		/// </summary>
		private void LoadValues()
		{
			// An empty list or a cleared selection leaves the boxes as they are.
			if (listBox.SelectedItem == null)
				return;

			Mahntext mahntext = (Mahntext)listBox.SelectedItem;

			// The two placeholder LKs are not real codes, so the preview address gets no prefix;
			// for LK "A" the label reads "A 12345 Musterstadt".
			if(mahntext.LK == "(STANDARD)" || mahntext.LK == "(NEU)")
				labelLK.Text = "12345 Musterstadt";
			else
				labelLK.Text = mahntext.LK + " 12345 Musterstadt";

			// The default entry can be neither renamed nor deleted.
			editLK.Enabled = mahntext.LK != "(STANDARD)";
			buttonDelete.Enabled = mahntext.LK != "(STANDARD)";

			editLK.Text = mahntext.LK;
			editKundenummer.Text = mahntext.Kundennummer;
			editRechnungsNr.Text = mahntext.RechnungsNr;
			editReDatum.Text = mahntext.RechnungsDatum;
			editFaellig.Text = mahntext.Faellig;
			editRechnung.Text = mahntext.RechngZahlg;
			editTage.Text = mahntext.Tage;
			editZinsen.Text = mahntext.Zinsen;
			editSaldo.Text = mahntext.Saldo;
			editM.Text = mahntext.M;
			editMahnbetrag.Text = mahntext.Mahnbetrag;
			editMahngebuehren.Text = mahntext.Mahngebuehren;
			editZahlbarBis.Text = mahntext.ZahlbarBisZum;
			editBeruecksichtigtBis.Text = mahntext.ZahlungenBeruecksichtigt;
			editKopf.Text = mahntext.Seitenkopf;
			editFuss.Text = mahntext.Seitenfuss;
			editUnberechtigteSkontierung.Text = mahntext.UnberechtigteSkontierung;

			if (AppContext.Context.CurrentBearbeiter.OptionShowTooltips)
			{
				toolTip.SetToolTip(editKundenummer, mahntext.Kundennummer);
				toolTip.SetToolTip(editRechnungsNr, mahntext.RechnungsNr);
				toolTip.SetToolTip(editReDatum, mahntext.RechnungsDatum);
				toolTip.SetToolTip(editFaellig, mahntext.Faellig);
				toolTip.SetToolTip(editRechnung, mahntext.RechngZahlg);
				toolTip.SetToolTip(editTage, mahntext.Tage);
				toolTip.SetToolTip(editZinsen, mahntext.Zinsen);
				toolTip.SetToolTip(editSaldo, mahntext.Saldo);
				toolTip.SetToolTip(editM, mahntext.M);
				toolTip.SetToolTip(editMahnbetrag, mahntext.Mahnbetrag);
				toolTip.SetToolTip(editMahngebuehren, mahntext.Mahngebuehren);
				toolTip.SetToolTip(editZahlbarBis, mahntext.ZahlbarBisZum);
				toolTip.SetToolTip(editBeruecksichtigtBis, mahntext.ZahlungenBeruecksichtigt);
				toolTip.SetToolTip(editKopf, mahntext.Seitenkopf);
				toolTip.SetToolTip(editFuss, mahntext.Seitenfuss);
				toolTip.SetToolTip(editUnberechtigteSkontierung, mahntext.UnberechtigteSkontierung);
			}

			// The shared fields can be edited only at stage 1, matching OnLeaveEditField, which
			// writes them back only when stage 1 is selected.
			editKundenummer.Enabled = radioMahn1.Checked;
			editRechnungsNr.Enabled = radioMahn1.Checked;
			editReDatum.Enabled = radioMahn1.Checked;
			editFaellig.Enabled = radioMahn1.Checked;
			editRechnung.Enabled = radioMahn1.Checked;
			editTage.Enabled = radioMahn1.Checked;
			editZinsen.Enabled = radioMahn1.Checked;
			editSaldo.Enabled = radioMahn1.Checked;
			editM.Enabled = radioMahn1.Checked;
			editMahnbetrag.Enabled = radioMahn1.Checked;
			editMahngebuehren.Enabled = radioMahn1.Checked;
			editZahlbarBis.Enabled = radioMahn1.Checked;
			editBeruecksichtigtBis.Enabled = radioMahn1.Checked;
			editKopf.Enabled = radioMahn1.Checked;
			editFuss.Enabled = radioMahn1.Checked;
			editUnberechtigteSkontierung.Enabled = radioMahn1.Checked;

			// Each stage has its own pair of upper and lower texts; the final branch covers stage
			// 3, the only case where neither of the first two radios is checked.
			if (radioMahn1.Checked)
			{
				editTextOben.Text = mahntext.Mahn1Oben;
				editTextUnten.Text = mahntext.Mahn1Unten;
				labelM1.Text = "1";
				labelM2.Text = "1";
			}
			else if (radioMahn2.Checked)
			{
				editTextOben.Text = mahntext.Mahn2Oben;
				editTextUnten.Text = mahntext.Mahn2Unten;
				labelM1.Text = "2";
				labelM2.Text = "2";
			}
			else
			{
				editTextOben.Text = mahntext.Mahn3Oben;
				editTextUnten.Text = mahntext.Mahn3Unten;
				labelM1.Text = "3";
				labelM2.Text = "3";
			}
		}

		/// <summary>
		/// CheckedChanged fires on both the radio being unchecked and the one being checked, so one
		/// stage switch runs LoadValues twice; the first run already sees the new radio state.
		/// </summary>
		private void OnMahnstufeChanged(object sender, System.EventArgs e)
		{
			LoadValues();
		}

		private void OnSelectionChanged(object sender, System.EventArgs e)
		{
			LoadValues();
		}

		/// <summary>
		/// Writes into the list box item itself, so edits survive switching to another entry and
		/// are only persisted by OnSave. At stages 2 and 3 only that stage's two texts are copied
		/// back, since the other boxes are disabled there.
		/// </summary>
		private void OnLeaveEditField(object sender, System.EventArgs e)
		{
			Mahntext mahntext = (Mahntext)listBox.SelectedItem;

			if (radioMahn1.Checked)
			{
				mahntext.Mahn1Oben = editTextOben.Text;
				mahntext.Mahn1Unten = editTextUnten.Text;
				mahntext.Kundennummer = editKundenummer.Text;
				mahntext.RechnungsNr = editRechnungsNr.Text;
				mahntext.RechnungsDatum = editReDatum.Text;
				mahntext.Faellig = editFaellig.Text;
				mahntext.RechngZahlg = editRechnung.Text;
				mahntext.Tage = editTage.Text;
				mahntext.Zinsen = editZinsen.Text;
				mahntext.Saldo = editSaldo.Text;
				mahntext.M = editM.Text;
				mahntext.Mahnbetrag = editMahnbetrag.Text;
				mahntext.Mahngebuehren = editMahngebuehren.Text;
				mahntext.ZahlbarBisZum = editZahlbarBis.Text;
				mahntext.ZahlungenBeruecksichtigt = editBeruecksichtigtBis.Text;
				mahntext.Seitenkopf = editKopf.Text;
				mahntext.Seitenfuss = editFuss.Text;
				mahntext.UnberechtigteSkontierung = editUnberechtigteSkontierung.Text;
			}
			else if (radioMahn2.Checked)
			{
				mahntext.Mahn2Oben = editTextOben.Text;
				mahntext.Mahn2Unten = editTextUnten.Text;
			}
			else
			{
				mahntext.Mahn3Oben = editTextOben.Text;
				mahntext.Mahn3Unten = editTextUnten.Text;
			}
		}

		/// <summary>
		/// Rebuilding from the list box picks up deleted, renamed and new entries. SortedList.Add
		/// throws on a duplicate key, so this depends on OnLeaveLK and OnNew keeping every LK
		/// distinct; buttonSave's DialogResult of OK then closes the dialog.
		/// </summary>
		private void OnSave(object sender, System.EventArgs e)
		{
			m_list.Clear();

			foreach(object item in listBox.Items)
			{
				Mahntext mt = (Mahntext)item;
				m_list.Add(mt.LK, mt);
			}

            AppContext.Context.DBContext.SaveMahntexte(m_list);
		}

		/// <summary>
		/// After removal the previous entry is selected, or the new first entry when the first was
		/// removed: deleting index 2 selects index 1, deleting index 0 selects index 0.
		/// </summary>
		private void OnDelete(object sender, System.EventArgs e)
		{
			if (listBox.SelectedIndex < 0)
				return;

			int index = listBox.SelectedIndex;
			listBox.Items.RemoveAt(listBox.SelectedIndex);

			if (index - 1 >= 0)
				index--;

			listBox.SelectedIndex = index;
		}

		/// <summary>
		/// Only one "(NEU)" entry may exist; a second request just reselects it and puts focus on
		/// the LK box.
		/// </summary>
		private void OnNew(object sender, System.EventArgs e)
		{
			foreach(object item in listBox.Items)
			{
				if (((Mahntext)item).LK == "(NEU)")
				{
					listBox.SelectedItem = item;
					editLK.Focus();
					return;
				}
			}

			// The new entry starts as a copy of "(STANDARD)" when that entry exists, otherwise
			// with whatever Mahntext sets by default.
			Mahntext newMt = new Mahntext();
			newMt.LK = "(NEU)";

			foreach(object item in listBox.Items)
			{
				Mahntext mt = (Mahntext)item;

				if (mt.LK == "(STANDARD)")
				{
					// copy the values from (STANDARD) to new translation
					newMt.Mahn1Oben = mt.Mahn1Oben;
					newMt.Mahn2Oben = mt.Mahn2Oben;
					newMt.Mahn3Oben = mt.Mahn3Oben;
					newMt.Mahn1Unten = mt.Mahn1Unten;
					newMt.Mahn2Unten = mt.Mahn2Unten;
					newMt.Mahn3Unten = mt.Mahn3Unten;
					newMt.KontoauszugOben = mt.KontoauszugOben;
					newMt.KontoauszugUnten = mt.KontoauszugUnten;
					newMt.Kundennummer = mt.Kundennummer;
					newMt.Mahnbetrag = mt.Mahnbetrag;
					newMt.Mahngebuehren = mt.Mahngebuehren;
					newMt.FaelligerBetrag = mt.FaelligerBetrag;
					newMt.ZahlbarBisZum = mt.ZahlbarBisZum;
					newMt.ZahlungenBeruecksichtigt = mt.ZahlungenBeruecksichtigt;
					newMt.UnberechtigteSkontierung = mt.UnberechtigteSkontierung;
					newMt.RechnungsNr = mt.RechnungsNr;
					newMt.RechnungsDatum = mt.RechnungsDatum;
					newMt.Faellig = mt.Faellig;
					newMt.RechngZahlg = mt.RechngZahlg;
					newMt.Tage = mt.Tage;
					newMt.Zinsen = mt.Zinsen;
					newMt.Saldo = mt.Saldo;
					newMt.M = mt.M;
					newMt.Seitenkopf = mt.Seitenkopf;
					newMt.Seitenfuss = mt.Seitenfuss;

					break;
				}
			}

			// Selecting the added item raises SelectedIndexChanged, which loads it into the boxes;
			// focusing the LK box then makes OnLeaveLK demand a real code before focus can leave.
			listBox.Items.Add(newMt); 
			listBox.SelectedItem = newMt;

			editLK.Focus();
		}

		/// <summary>
		/// Validates and applies the LK typed for the selected entry when focus leaves the box.
		/// </summary>
		private void OnLeaveLK(object sender, System.EventArgs e)
		{
			// Moving to Cancel or Delete skips validation so the user can abandon an unfinished
			// entry without the error prompt.
			if (ActiveControl == buttonCancel || ActiveControl == buttonDelete)
				return;

			// A rejected value keeps focus in the box and leaves the entry's LK unchanged.
			if (editLK.Text == "(NEU)")
			{
				Lanravan.UI.MessageBoxEx.Show(this, Global.RES("IDS_ENTER_NEW_LK"),
					Global.RES("IDS_INPUT_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Stop);

				editLK.Focus();
				return;
			}
			
			if (editLK.Text == "" || editLK.Text == "(STANDARD)")
			{
				Lanravan.UI.MessageBoxEx.Show(this, Global.RES("IDS_ENTER_NEW_LK"),
					Global.RES("IDS_INPUT_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Stop);

				editLK.Focus();
				return;
			}

			// MaxLength only limits typed input, so longer text put in by code is cut here, "ABCD"
			// becoming "ABC".
			if (editLK.Text.Length > 3)
				editLK.Text = editLK.Text.Substring(0, 3);

			// no double LKs allowed
			object current = listBox.SelectedItem;

			// Compares against every other item by reference, so keeping the entry's own current
			// LK passes.
			foreach(object item in listBox.Items)
			{
				if ((item != current) && ((Mahntext)item).LK == editLK.Text)
				{
					Lanravan.UI.MessageBoxEx.Show(this, Global.RES("IDS_MAHNTEXT_ALREADY_EXISTS"),
						Global.RES("IDS_INPUT_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Stop);

					editLK.Focus();
					return;
				}
			}

			// gut so, update!
			Mahntext mtCurrent = (Mahntext)listBox.SelectedItem;
			// A ListBox does not notice a changed property of an item, so removing and re-adding
			// makes it show the new LK; the entry moves to the end of the list.
			mtCurrent.LK = editLK.Text;
			listBox.Items.Remove(mtCurrent);
			listBox.Items.Add(mtCurrent);
			listBox.SelectedItem = mtCurrent;

			// Refreshes the preview address label for the new LK.
			LoadValues();
		}

		/// <summary>
		/// Selecting all on entry lets typing replace the whole field.
		/// </summary>
		private void OnEnter(object sender, System.EventArgs e)
		{
			((TextBox)sender).SelectAll();
		}

		/// <summary>
		/// F8 adds, F9 saves and F6 deletes, each through the button so the button's own handler
		/// runs.
		/// </summary>
		private void OnKeyDown(object sender, KeyEventArgs e)
		{
			if(e.KeyCode == Keys.F8)
			{
				buttonNew.PerformClick();
				e.Handled = true;
			}

			if(e.KeyCode == Keys.F9)
			{
				// Focus is still in the edit box when F9 is pressed, so its Leave has not fired;
				// copying back first keeps the last typed text from being lost on save.
				OnLeaveEditField(this, System.EventArgs.Empty);
				buttonSave.PerformClick();	
				e.Handled = true;
			}

			if(e.KeyCode == Keys.F6)
			{
				buttonDelete.PerformClick();	
				e.Handled = true;
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only when called from Dispose() are the designer components released; the base class
			// then does its own cleanup.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditMahntexteDialog));
			this.buttonSave = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.borderColorPanel1 = new Lanravan.UI.Controls.BorderColorPanel();
			this.buttonDelete = new System.Windows.Forms.Button();
			this.buttonNew = new System.Windows.Forms.Button();
			this.label11 = new System.Windows.Forms.Label();
			this.editLK = new Lanravan.UI.Controls.EnterToTabTextBox();
			this.radioMahn3 = new System.Windows.Forms.RadioButton();
			this.borderColorPanel2 = new Lanravan.UI.Controls.BorderColorPanel();
			this.label13 = new System.Windows.Forms.Label();
			this.editUnberechtigteSkontierung = new Lanravan.UI.Controls.EnterToTabTextBox();
			this.editFuss = new Lanravan.UI.Controls.BorderlessTextBox();
			this.editKopf = new Lanravan.UI.Controls.BorderlessTextBox();
			this.editTextUnten = new Lanravan.UI.Controls.BorderlessTextBox();
			this.editTextOben = new Lanravan.UI.Controls.BorderlessTextBox();
			this.label12 = new System.Windows.Forms.Label();
			this.editBeruecksichtigtBis = new Lanravan.UI.Controls.EnterToTabTextBox();
			this.editZahlbarBis = new Lanravan.UI.Controls.EnterToTabTextBox();
			this.label8 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.labelM2 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.editMahngebuehren = new Lanravan.UI.Controls.EnterToTabTextBox();
			this.editMahnbetrag = new Lanravan.UI.Controls.EnterToTabTextBox();
			this.labelM1 = new System.Windows.Forms.Label();
			this.editM = new Lanravan.UI.Controls.EnterToTabTextBox();
			this.editSaldo = new Lanravan.UI.Controls.EnterToTabTextBox();
			this.editZinsen = new Lanravan.UI.Controls.EnterToTabTextBox();
			this.editTage = new Lanravan.UI.Controls.EnterToTabTextBox();
			this.editRechnung = new Lanravan.UI.Controls.EnterToTabTextBox();
			this.editFaellig = new Lanravan.UI.Controls.EnterToTabTextBox();
			this.editReDatum = new Lanravan.UI.Controls.EnterToTabTextBox();
			this.editRechnungsNr = new Lanravan.UI.Controls.EnterToTabTextBox();
			this.labelLK = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.editKundenummer = new Lanravan.UI.Controls.EnterToTabTextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.radioMahn2 = new System.Windows.Forms.RadioButton();
			this.listBox = new System.Windows.Forms.ListBox();
			this.radioMahn1 = new System.Windows.Forms.RadioButton();
			this.label4 = new System.Windows.Forms.Label();
			this.borderColorPanel1.SuspendLayout();
			this.borderColorPanel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// buttonSave
			// 
			this.buttonSave.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(146)))), ((int)(((byte)(160)))));
            this.buttonSave.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonSave.FlatAppearance.BorderSize = 0;
			this.buttonSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonSave.ForeColor = System.Drawing.Color.White;
			this.buttonSave.Location = new System.Drawing.Point(432, 668);
			this.buttonSave.Name = "buttonSave";
			this.buttonSave.Size = new System.Drawing.Size(100, 25);
			this.buttonSave.TabIndex = 1;
			this.buttonSave.Text = "&Speichern";
			this.buttonSave.UseVisualStyleBackColor = false;
			this.buttonSave.Click += new System.EventHandler(this.OnSave);
			// 
			// buttonCancel
			// 
			this.buttonCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(146)))), ((int)(((byte)(160)))));
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.FlatAppearance.BorderSize = 0;
			this.buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonCancel.ForeColor = System.Drawing.Color.White;
			this.buttonCancel.Location = new System.Drawing.Point(538, 668);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(100, 25);
			this.buttonCancel.TabIndex = 2;
			this.buttonCancel.Text = "&Abbrechen";
			this.buttonCancel.UseVisualStyleBackColor = false;
			// 
			// borderColorPanel1
			// 
			this.borderColorPanel1.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.borderColorPanel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.borderColorPanel1.Controls.Add(this.buttonDelete);
			this.borderColorPanel1.Controls.Add(this.buttonNew);
			this.borderColorPanel1.Controls.Add(this.label11);
			this.borderColorPanel1.Controls.Add(this.editLK);
			this.borderColorPanel1.Controls.Add(this.radioMahn3);
			this.borderColorPanel1.Controls.Add(this.borderColorPanel2);
			this.borderColorPanel1.Controls.Add(this.radioMahn2);
			this.borderColorPanel1.Controls.Add(this.listBox);
			this.borderColorPanel1.Controls.Add(this.radioMahn1);
			this.borderColorPanel1.Controls.Add(this.label4);
			this.borderColorPanel1.Location = new System.Drawing.Point(12, 28);
			this.borderColorPanel1.Name = "borderColorPanel1";
			this.borderColorPanel1.Size = new System.Drawing.Size(626, 633);
			this.borderColorPanel1.TabIndex = 0;
			// 
			// buttonDelete
			// 
			this.buttonDelete.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(146)))), ((int)(((byte)(160)))));
			this.buttonDelete.FlatAppearance.BorderSize = 0;
			this.buttonDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonDelete.ForeColor = System.Drawing.Color.White;
			this.buttonDelete.Location = new System.Drawing.Point(6, 492);
			this.buttonDelete.Name = "buttonDelete";
			this.buttonDelete.Size = new System.Drawing.Size(105, 25);
			this.buttonDelete.TabIndex = 2;
			this.buttonDelete.Text = "&Löschen";
			this.buttonDelete.UseVisualStyleBackColor = false;
			this.buttonDelete.Click += new System.EventHandler(this.OnDelete);
			// 
			// buttonNew
			// 
			this.buttonNew.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(146)))), ((int)(((byte)(160)))));
			this.buttonNew.FlatAppearance.BorderSize = 0;
			this.buttonNew.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonNew.ForeColor = System.Drawing.Color.White;
			this.buttonNew.Location = new System.Drawing.Point(6, 523);
			this.buttonNew.Name = "buttonNew";
			this.buttonNew.Size = new System.Drawing.Size(105, 25);
			this.buttonNew.TabIndex = 3;
			this.buttonNew.Text = "&Neu";
			this.buttonNew.UseVisualStyleBackColor = false;
			this.buttonNew.Click += new System.EventHandler(this.OnNew);
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(3, 570);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(85, 26);
			this.label11.TabIndex = 34;
			this.label11.Text = "zugeordnete\r\nLänderkennung:";
			// 
			// editLK
			// 
			this.editLK.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(231)))));
			this.editLK.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.editLK.EnterIsTab = true;
			this.editLK.Location = new System.Drawing.Point(6, 603);
			this.editLK.MaxLength = 3;
			this.editLK.Name = "editLK";
			this.editLK.Size = new System.Drawing.Size(105, 20);
			this.editLK.TabIndex = 4;
			this.editLK.Text = "(STANDARD)";
			this.editLK.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.editLK.WantsDefault = false;
			this.editLK.Enter += new System.EventHandler(this.OnEnter);
			this.editLK.Leave += new System.EventHandler(this.OnLeaveLK);
			// 
			// radioMahn3
			// 
			this.radioMahn3.AutoSize = true;
			this.radioMahn3.Location = new System.Drawing.Point(423, 8);
			this.radioMahn3.Name = "radioMahn3";
			this.radioMahn3.Size = new System.Drawing.Size(84, 17);
			this.radioMahn3.TabIndex = 7;
			this.radioMahn3.TabStop = true;
			this.radioMahn3.Text = "Mahnstufe 3";
			this.radioMahn3.UseVisualStyleBackColor = true;
			this.radioMahn3.CheckedChanged += new System.EventHandler(this.OnMahnstufeChanged);
			// 
			// borderColorPanel2
			// 
			this.borderColorPanel2.BackColor = System.Drawing.Color.White;
			this.borderColorPanel2.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.borderColorPanel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.borderColorPanel2.Controls.Add(this.label13);
			this.borderColorPanel2.Controls.Add(this.editUnberechtigteSkontierung);
			this.borderColorPanel2.Controls.Add(this.editFuss);
			this.borderColorPanel2.Controls.Add(this.editKopf);
			this.borderColorPanel2.Controls.Add(this.editTextUnten);
			this.borderColorPanel2.Controls.Add(this.editTextOben);
			this.borderColorPanel2.Controls.Add(this.label12);
			this.borderColorPanel2.Controls.Add(this.editBeruecksichtigtBis);
			this.borderColorPanel2.Controls.Add(this.editZahlbarBis);
			this.borderColorPanel2.Controls.Add(this.label8);
			this.borderColorPanel2.Controls.Add(this.label6);
			this.borderColorPanel2.Controls.Add(this.labelM2);
			this.borderColorPanel2.Controls.Add(this.label7);
			this.borderColorPanel2.Controls.Add(this.editMahngebuehren);
			this.borderColorPanel2.Controls.Add(this.editMahnbetrag);
			this.borderColorPanel2.Controls.Add(this.labelM1);
			this.borderColorPanel2.Controls.Add(this.editM);
			this.borderColorPanel2.Controls.Add(this.editSaldo);
			this.borderColorPanel2.Controls.Add(this.editZinsen);
			this.borderColorPanel2.Controls.Add(this.editTage);
			this.borderColorPanel2.Controls.Add(this.editRechnung);
			this.borderColorPanel2.Controls.Add(this.editFaellig);
			this.borderColorPanel2.Controls.Add(this.editReDatum);
			this.borderColorPanel2.Controls.Add(this.editRechnungsNr);
			this.borderColorPanel2.Controls.Add(this.labelLK);
			this.borderColorPanel2.Controls.Add(this.label5);
			this.borderColorPanel2.Controls.Add(this.label3);
			this.borderColorPanel2.Controls.Add(this.editKundenummer);
			this.borderColorPanel2.Controls.Add(this.label1);
			this.borderColorPanel2.Controls.Add(this.label10);
			this.borderColorPanel2.Controls.Add(this.label9);
			this.borderColorPanel2.Controls.Add(this.label2);
			this.borderColorPanel2.Location = new System.Drawing.Point(117, 27);
			this.borderColorPanel2.Name = "borderColorPanel2";
			this.borderColorPanel2.Size = new System.Drawing.Size(497, 596);
			this.borderColorPanel2.TabIndex = 1;
			// 
			// label13
			// 
			this.label13.Location = new System.Drawing.Point(15, 565);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(10, 13);
			this.label13.TabIndex = 39;
			this.label13.Text = "*";
			this.label13.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// editUnberechtigteSkontierung
			// 
			this.editUnberechtigteSkontierung.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(231)))));
			this.editUnberechtigteSkontierung.EnterIsTab = true;
			this.editUnberechtigteSkontierung.Location = new System.Drawing.Point(27, 562);
			this.editUnberechtigteSkontierung.Name = "editUnberechtigteSkontierung";
			this.editUnberechtigteSkontierung.Size = new System.Drawing.Size(323, 20);
			this.editUnberechtigteSkontierung.TabIndex = 16;
			this.editUnberechtigteSkontierung.Text = "unberechtigte oder zu hohe Skontierung";
			this.editUnberechtigteSkontierung.WantsDefault = false;
			this.editUnberechtigteSkontierung.Enter += new System.EventHandler(this.OnEnter);
			this.editUnberechtigteSkontierung.Leave += new System.EventHandler(this.OnLeaveEditField);
			// 
			// editFuss
			// 
			this.editFuss.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(231)))));
			this.editFuss.Location = new System.Drawing.Point(15, 547);
			this.editFuss.Multiline = true;
			this.editFuss.Name = "editFuss";
			this.editFuss.Size = new System.Drawing.Size(467, 35);
			this.editFuss.TabIndex = 17;
			this.editFuss.Enter += new System.EventHandler(this.OnEnter);
			this.editFuss.Leave += new System.EventHandler(this.OnLeaveEditField);
			// 
			// editKopf
			// 
			this.editKopf.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(231)))));
			this.editKopf.Location = new System.Drawing.Point(15, 12);
			this.editKopf.Multiline = true;
			this.editKopf.Name = "editKopf";
			this.editKopf.Size = new System.Drawing.Size(467, 35);
			this.editKopf.TabIndex = 0;
			this.editKopf.Enter += new System.EventHandler(this.OnEnter);
			this.editKopf.Leave += new System.EventHandler(this.OnLeaveEditField);
			// 
			// editTextUnten
			// 
			this.editTextUnten.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(231)))));
			this.editTextUnten.Location = new System.Drawing.Point(15, 480);
			this.editTextUnten.Multiline = true;
			this.editTextUnten.Name = "editTextUnten";
			this.editTextUnten.Size = new System.Drawing.Size(467, 76);
			this.editTextUnten.TabIndex = 15;
			this.editTextUnten.Text = "Sollten Sie die Zahlung bereits veranlaßt haben, betrachten Sie bitte diesen Brie" +
    "f als gegenstandslos.\r\n";
			this.editTextUnten.Enter += new System.EventHandler(this.OnEnter);
			this.editTextUnten.Leave += new System.EventHandler(this.OnLeaveEditField);
			// 
			// editTextOben
			// 
			this.editTextOben.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(231)))));
			this.editTextOben.Location = new System.Drawing.Point(15, 168);
			this.editTextOben.Multiline = true;
			this.editTextOben.Name = "editTextOben";
			this.editTextOben.Size = new System.Drawing.Size(467, 108);
			this.editTextOben.TabIndex = 2;
			this.editTextOben.Text = resources.GetString("editTextOben.Text");
			this.editTextOben.Enter += new System.EventHandler(this.OnEnter);
			this.editTextOben.Leave += new System.EventHandler(this.OnLeaveEditField);
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label12.Location = new System.Drawing.Point(402, 417);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(57, 13);
			this.label12.TabIndex = 33;
			this.label12.Text = "202,76 €";
			// 
			// editBeruecksichtigtBis
			// 
			this.editBeruecksichtigtBis.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(231)))));
			this.editBeruecksichtigtBis.EnterIsTab = true;
			this.editBeruecksichtigtBis.Location = new System.Drawing.Point(15, 454);
			this.editBeruecksichtigtBis.Name = "editBeruecksichtigtBis";
			this.editBeruecksichtigtBis.Size = new System.Drawing.Size(262, 20);
			this.editBeruecksichtigtBis.TabIndex = 14;
			this.editBeruecksichtigtBis.Text = "Zahlungen wurden berücksichtigt bis zum";
			this.editBeruecksichtigtBis.WantsDefault = false;
			this.editBeruecksichtigtBis.Enter += new System.EventHandler(this.OnEnter);
			this.editBeruecksichtigtBis.Leave += new System.EventHandler(this.OnLeaveEditField);
			// 
			// editZahlbarBis
			// 
			this.editZahlbarBis.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(231)))));
			this.editZahlbarBis.EnterIsTab = true;
			this.editZahlbarBis.Location = new System.Drawing.Point(15, 414);
			this.editZahlbarBis.Name = "editZahlbarBis";
			this.editZahlbarBis.Size = new System.Drawing.Size(262, 20);
			this.editZahlbarBis.TabIndex = 13;
			this.editZahlbarBis.Text = "Fälliger Betrag zahlbar bis zum";
			this.editZahlbarBis.WantsDefault = false;
			this.editZahlbarBis.Enter += new System.EventHandler(this.OnEnter);
			this.editZahlbarBis.Leave += new System.EventHandler(this.OnLeaveEditField);
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(422, 391);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(37, 13);
			this.label8.TabIndex = 26;
			this.label8.Text = "2,00 €";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(410, 365);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(49, 13);
			this.label6.TabIndex = 25;
			this.label6.Text = "200,76 €";
			// 
			// labelM2
			// 
			this.labelM2.Location = new System.Drawing.Point(462, 334);
			this.labelM2.Name = "labelM2";
			this.labelM2.Size = new System.Drawing.Size(20, 13);
			this.labelM2.TabIndex = 24;
			this.labelM2.Text = "1";
			this.labelM2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(14, 334);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(445, 13);
			this.label7.TabIndex = 23;
			this.label7.Text = "12346                   01.01.2000  01.02.2000             100,00€        " +
    "14             0,38 €     100,38€";
			// 
			// editMahngebuehren
			// 
			this.editMahngebuehren.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(231)))));
			this.editMahngebuehren.EnterIsTab = true;
			this.editMahngebuehren.Location = new System.Drawing.Point(15, 388);
			this.editMahngebuehren.Name = "editMahngebuehren";
			this.editMahngebuehren.Size = new System.Drawing.Size(335, 20);
			this.editMahngebuehren.TabIndex = 12;
			this.editMahngebuehren.Text = "Mahngebühren";
			this.editMahngebuehren.WantsDefault = false;
			this.editMahngebuehren.Enter += new System.EventHandler(this.OnEnter);
			this.editMahngebuehren.Leave += new System.EventHandler(this.OnLeaveEditField);
			// 
			// editMahnbetrag
			// 
			this.editMahnbetrag.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(231)))));
			this.editMahnbetrag.EnterIsTab = true;
			this.editMahnbetrag.Location = new System.Drawing.Point(15, 362);
			this.editMahnbetrag.Name = "editMahnbetrag";
			this.editMahnbetrag.Size = new System.Drawing.Size(335, 20);
			this.editMahnbetrag.TabIndex = 11;
			this.editMahnbetrag.Text = "Mahnbetrag";
			this.editMahnbetrag.WantsDefault = false;
			this.editMahnbetrag.Enter += new System.EventHandler(this.OnEnter);
			this.editMahnbetrag.Leave += new System.EventHandler(this.OnLeaveEditField);
			// 
			// labelM1
			// 
			this.labelM1.Location = new System.Drawing.Point(462, 317);
			this.labelM1.Name = "labelM1";
			this.labelM1.Size = new System.Drawing.Size(20, 13);
			this.labelM1.TabIndex = 20;
			this.labelM1.Text = "1";
			this.labelM1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// editM
			// 
			this.editM.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(231)))));
			this.editM.EnterIsTab = true;
			this.editM.Location = new System.Drawing.Point(462, 281);
			this.editM.Name = "editM";
			this.editM.Size = new System.Drawing.Size(20, 20);
			this.editM.TabIndex = 10;
			this.editM.Text = "M";
			this.editM.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.editM.WantsDefault = false;
			this.editM.Enter += new System.EventHandler(this.OnEnter);
			this.editM.Leave += new System.EventHandler(this.OnLeaveEditField);
			// 
			// editSaldo
			// 
			this.editSaldo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(231)))));
			this.editSaldo.EnterIsTab = true;
			this.editSaldo.Location = new System.Drawing.Point(404, 281);
			this.editSaldo.Name = "editSaldo";
			this.editSaldo.Size = new System.Drawing.Size(56, 20);
			this.editSaldo.TabIndex = 9;
			this.editSaldo.Text = "Saldo";
			this.editSaldo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.editSaldo.WantsDefault = false;
			this.editSaldo.Enter += new System.EventHandler(this.OnEnter);
			this.editSaldo.Leave += new System.EventHandler(this.OnLeaveEditField);
			// 
			// editZinsen
			// 
			this.editZinsen.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(231)))));
			this.editZinsen.EnterIsTab = true;
			this.editZinsen.Location = new System.Drawing.Point(352, 281);
			this.editZinsen.Name = "editZinsen";
			this.editZinsen.Size = new System.Drawing.Size(50, 20);
			this.editZinsen.TabIndex = 8;
			this.editZinsen.Text = "Zinsen";
			this.editZinsen.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.editZinsen.WantsDefault = false;
			this.editZinsen.Enter += new System.EventHandler(this.OnEnter);
			this.editZinsen.Leave += new System.EventHandler(this.OnLeaveEditField);
			// 
			// editTage
			// 
			this.editTage.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(231)))));
			this.editTage.EnterIsTab = true;
			this.editTage.Location = new System.Drawing.Point(300, 281);
			this.editTage.Name = "editTage";
			this.editTage.Size = new System.Drawing.Size(50, 20);
			this.editTage.TabIndex = 7;
			this.editTage.Text = "Tage";
			this.editTage.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.editTage.WantsDefault = false;
			this.editTage.Enter += new System.EventHandler(this.OnEnter);
			this.editTage.Leave += new System.EventHandler(this.OnLeaveEditField);
			// 
			// editRechnung
			// 
			this.editRechnung.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(231)))));
			this.editRechnung.EnterIsTab = true;
			this.editRechnung.Location = new System.Drawing.Point(218, 281);
			this.editRechnung.Name = "editRechnung";
			this.editRechnung.Size = new System.Drawing.Size(80, 20);
			this.editRechnung.TabIndex = 6;
			this.editRechnung.Text = "Rechng/Zahlg";
			this.editRechnung.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.editRechnung.WantsDefault = false;
			this.editRechnung.Enter += new System.EventHandler(this.OnEnter);
			this.editRechnung.Leave += new System.EventHandler(this.OnLeaveEditField);
			// 
			// editFaellig
			// 
			this.editFaellig.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(231)))));
			this.editFaellig.EnterIsTab = true;
			this.editFaellig.Location = new System.Drawing.Point(166, 281);
			this.editFaellig.Name = "editFaellig";
			this.editFaellig.Size = new System.Drawing.Size(50, 20);
			this.editFaellig.TabIndex = 5;
			this.editFaellig.Text = "Fällig";
			this.editFaellig.WantsDefault = false;
			this.editFaellig.Enter += new System.EventHandler(this.OnEnter);
			this.editFaellig.Leave += new System.EventHandler(this.OnLeaveEditField);
			// 
			// editReDatum
			// 
			this.editReDatum.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(231)))));
			this.editReDatum.EnterIsTab = true;
			this.editReDatum.Location = new System.Drawing.Point(104, 281);
			this.editReDatum.Name = "editReDatum";
			this.editReDatum.Size = new System.Drawing.Size(60, 20);
			this.editReDatum.TabIndex = 4;
			this.editReDatum.Text = "Re-Datum";
			this.editReDatum.WantsDefault = false;
			this.editReDatum.Enter += new System.EventHandler(this.OnEnter);
			this.editReDatum.Leave += new System.EventHandler(this.OnLeaveEditField);
			// 
			// editRechnungsNr
			// 
			this.editRechnungsNr.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(231)))));
			this.editRechnungsNr.EnterIsTab = true;
			this.editRechnungsNr.Location = new System.Drawing.Point(15, 281);
			this.editRechnungsNr.Name = "editRechnungsNr";
			this.editRechnungsNr.Size = new System.Drawing.Size(87, 20);
			this.editRechnungsNr.TabIndex = 3;
			this.editRechnungsNr.Text = "Rechnungs-Nr.";
			this.editRechnungsNr.WantsDefault = false;
			this.editRechnungsNr.Enter += new System.EventHandler(this.OnEnter);
			this.editRechnungsNr.Leave += new System.EventHandler(this.OnLeaveEditField);
			// 
			// labelLK
			// 
			this.labelLK.AutoSize = true;
			this.labelLK.Location = new System.Drawing.Point(12, 84);
			this.labelLK.Name = "labelLK";
			this.labelLK.Size = new System.Drawing.Size(106, 13);
			this.labelLK.TabIndex = 10;
			this.labelLK.Text = "D 12345 Musterstadt";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(14, 317);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(445, 13);
			this.label5.TabIndex = 9;
			this.label5.Text = "12345                   01.01.2000  01.02.2000             100,00€        " +
    "14             0,38 €     100,38€";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(384, 144);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(61, 13);
			this.label3.TabIndex = 8;
			this.label3.Text = "14.02.2000";
			// 
			// editKundenummer
			// 
			this.editKundenummer.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(231)))));
			this.editKundenummer.EnterIsTab = true;
			this.editKundenummer.Location = new System.Drawing.Point(15, 141);
			this.editKundenummer.Name = "editKundenummer";
			this.editKundenummer.Size = new System.Drawing.Size(100, 20);
			this.editKundenummer.TabIndex = 1;
			this.editKundenummer.Text = "Kundennummer";
			this.editKundenummer.WantsDefault = false;
			this.editKundenummer.Enter += new System.EventHandler(this.OnEnter);
			this.editKundenummer.Leave += new System.EventHandler(this.OnLeaveEditField);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 57);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(88, 26);
			this.label1.TabIndex = 5;
			this.label1.Text = "Max Mustermann\r\nMusterstrasse 1";
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(276, 457);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(67, 13);
			this.label10.TabIndex = 30;
			this.label10.Text = ": 21.02.2000";
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(276, 417);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(67, 13);
			this.label9.TabIndex = 28;
			this.label9.Text = ": 21.02.2000";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(114, 144);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(73, 13);
			this.label2.TabIndex = 6;
			this.label2.Text = ": 1234567890";
			// 
			// radioMahn2
			// 
			this.radioMahn2.AutoSize = true;
			this.radioMahn2.Location = new System.Drawing.Point(333, 8);
			this.radioMahn2.Name = "radioMahn2";
			this.radioMahn2.Size = new System.Drawing.Size(84, 17);
			this.radioMahn2.TabIndex = 6;
			this.radioMahn2.TabStop = true;
			this.radioMahn2.Text = "Mahnstufe 2";
			this.radioMahn2.UseVisualStyleBackColor = true;
			this.radioMahn2.CheckedChanged += new System.EventHandler(this.OnMahnstufeChanged);
			// 
			// listBox
			// 
			this.listBox.FormattingEnabled = true;
			this.listBox.Location = new System.Drawing.Point(6, 27);
			this.listBox.Name = "listBox";
			this.listBox.Size = new System.Drawing.Size(105, 459);
			this.listBox.TabIndex = 0;
			this.listBox.SelectedIndexChanged += new System.EventHandler(this.OnSelectionChanged);
			// 
			// radioMahn1
			// 
			this.radioMahn1.AutoSize = true;
			this.radioMahn1.Checked = true;
			this.radioMahn1.Location = new System.Drawing.Point(238, 8);
			this.radioMahn1.Name = "radioMahn1";
			this.radioMahn1.Size = new System.Drawing.Size(84, 17);
			this.radioMahn1.TabIndex = 5;
			this.radioMahn1.TabStop = true;
			this.radioMahn1.Text = "Mahnstufe 1";
			this.radioMahn1.UseVisualStyleBackColor = true;
			this.radioMahn1.CheckedChanged += new System.EventHandler(this.OnMahnstufeChanged);
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(3, 10);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(108, 13);
			this.label4.TabIndex = 3;
			this.label4.Text = "Mahntext auswählen:";
			// 
			// EditMahntexteDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(647, 700);
			this.Controls.Add(this.buttonSave);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.borderColorPanel1);
			this.Name = "EditMahntexteDialog";
			this.Text = "Mahntexte bearbeiten";
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnKeyDown);
			this.Controls.SetChildIndex(this.borderColorPanel1, 0);
			this.Controls.SetChildIndex(this.buttonCancel, 0);
			this.Controls.SetChildIndex(this.buttonSave, 0);
			this.borderColorPanel1.ResumeLayout(false);
			this.borderColorPanel1.PerformLayout();
			this.borderColorPanel2.ResumeLayout(false);
			this.borderColorPanel2.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
