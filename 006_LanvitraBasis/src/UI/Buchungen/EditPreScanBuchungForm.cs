/*
 * Edits a pre-scan booking, where the only input is an amount. The constructor subscribes to the
 * context's current-booking change event and Dispose removes that subscription; each non-null
 * change reloads the amount field from the booking's first movement. Leaving the amount field
 * writes the value into position-0 movements and sets the context's changed flag, which CanClose
 * checks to ask whether to save. Save refuses bookings without documents. Import and Scan use
 * batch import and the scan dialog when OCR acquisition is enabled.
 */
using Lanvitra.Basis;
using Lanravan.UI;
using Lanvitra.Basis.Objekte.Buchungen;
using Lanvitra.Basis.EventArgs;
using Lanvitra.Basis.Enums;
using Lanvitra.Basis.Delegates;
using Lanvitra.Basis.Util;
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Lanvitra.Basis.UI.Buchungen
{
	/// <summary>
	/// Summary description for EditBuchung.
	/// </summary>
	public class EditPreScanBuchungForm : EditBuchungForm
	{
		protected System.Windows.Forms.Label label8;
		protected System.Windows.Forms.Label labelBetrag;
		protected Lanravan.UI.Controls.UnitTextBox editBetrag;

		#region Windows Form Designer generated code

		private System.ComponentModel.IContainer components;
		#endregion

		#region ctor/dctor
		public EditPreScanBuchungForm()
		{
			InitializeComponent();
			AppContext.Context.OnCurrentBuchungChanged += new CurrentBuchungChangedEventHandler(OnCurrentBuchungChanged);
		}

		protected override void Dispose( bool disposing )
		{
			// Removal matches handlers by target and method, so a new delegate instance removes
			// the one added in the constructor; without this the context would keep calling
			// handlers on a disposed form.
			AppContext.Context.OnCurrentBuchungChanged -= new CurrentBuchungChangedEventHandler(OnCurrentBuchungChanged);
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region overr.

		protected override bool Save() 
		{
			try 
			{        
				// A zero or negative document count blocks saving, and returning false tells
				// CanClose to keep the form open.
				if (m_hCurrentBuchung.BelegAnzahl <= 0)
				{
					MessageBoxEx.Show(Global.RES("IDS_PRESCAN_ENTER_DOC"),Global.RES("IDS_CANNOT_SAVE"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					return false;
				}
				// The type is set just before saving; GetBuchungsType here always yields
				// Vorabscan.
				SetBuchungsType();
				AppContext.Context.SaveCurrentBuchung(false);
			} 
			catch (InputException) 
			{
				return false;
			}
			return true;
		}
        
		public override bool CanClose()
		{
			// Moving focus to the save button makes the amount field raise Leave first, so
			// OnLeaveBetrag commits typed input and sets the changed flag before it is read.
			buttonSave.Focus();						
			if (AppContext.Context.CurrentBuchungChanged)
			{
				DialogResult dr = MessageBoxEx.Show(this,Global.RES("IDS_SAVE_CHANGES"),Global.RES("IDS_SAVE"), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

				if(dr == DialogResult.Yes)
				{
					try
					{
						if (!Save())
						{
							return false;
						}
					}
					catch (InputException) 
					{
						return false;
					}
				}

				if(dr == DialogResult.No)
				{
					// Choosing No discards the edits by reloading the booking from the context.
					AppContext.Context.ReloadBuchung(AppContext.Context.CurrentBuchung);
				}

				if(dr == DialogResult.Cancel)
				{
					return false;
				}
			} 
			else if (AppContext.Context.CurrentBuchung != null && AppContext.Context.CurrentBuchung.ID == -1)
			{
				// Falls die letzte Buchung, von einer anderen Maske aus, gedeletet worden ist wird hier der current = -1 gesetzt
				// DANN kann es sein, das durch canCLose() der CurrentBuchungChanged = false ist
				// reset current
				AppContext.Context.ReloadBuchung(AppContext.Context.CurrentBuchung);
			}			
			return true;
		}

		protected override void IncreaseValue(KeyPressEventArgs e)
		{	
			// Marking the key as handled keeps the base form from acting on this keypress.
			e.Handled = true;
		}
		protected override void QuickSchleppen()
		{
			// 	niemals geben!! 
		}

		/// <summary>
		/// Buchungstyp ermitteln 
		/// </summary>
		/// <returns>BuchungsType</returns>
		protected override BuchungsType GetBuchungsType()
		{
			return BuchungsType.Vorabscan;
		}

		#endregion

		#region eventhandler

		protected override void OnCurrentBuchungChanged(object sender, Lanvitra.Basis.EventArgs.BuchungEventArg e)
		{
			m_hCurrentBuchung = AppContext.Context.CurrentBuchung;
			if (m_hCurrentBuchung == null)
			{
				return; 
			}
			// After reloading, the amount is focused and selected so typing replaces it.
			ReloadCurrentBuchung();
			this.Focus();

			editBetrag.Focus();
			editBetrag.SelectAll();
		}

		private void OnLeaveBetrag(object sender, System.EventArgs e)
		{
			PopStatusText();
			if (AppContext.Context.CurrentBuchung == null) { return; }
			// update ersten Buchungsanteil
			Buchung buchung = AppContext.Context.CurrentBuchung; 
			foreach (Bewegung item in buchung.Bewegungen)
			{
				if (item.Position == 0) 
				{
					// Both empty or equal as decimals, e.g. 12.50 and 12.5, counts as unchanged,
					// so a mere focus change does not mark the booking dirty.
					if (!item.Betrag.HasValue && !editBetrag.Value.HasValue) { continue; }
					if (item.Betrag.HasValue && editBetrag.Value.HasValue && 
					    Convert.ToDecimal(item.Betrag) == Convert.ToDecimal(editBetrag.Value)) { continue; }
					item.Betrag = editBetrag.Value;
					SetBuchungsType();

					// Setting this flag is what later makes CanClose prompt to save.
					AppContext.Context.CurrentBuchungChanged = true;
				}
			}
		}
		#endregion

		public void ReloadCurrentBuchung()
		{	
			if(!m_hCurrentBuchung.BearbeitetUm.HasValue)
			{
				labelEditor.Text = "";
			}
			else
			{
				labelEditor.Text = String.Format(Global.RES("IDS_EDITOR"),m_hCurrentBuchung.BearbeitetVon,m_hCurrentBuchung.BearbeitetUm.Value.ToString("dd.MM.yy")); //$NON-NLS-0$
			}						
			// GetBetrag gives the first value, which is replaced by the first movement's amount
			// whenever any movement exists.
			editBetrag.Value = m_hCurrentBuchung.GetBetrag();
			UtilCol.Assert(m_hCurrentBuchung.Bewegungen != null && m_hCurrentBuchung.Bewegungen.First != null && m_hCurrentBuchung.Bewegungen.First.Value != null);
			if (m_hCurrentBuchung.Bewegungen.Count > 0) 
			{
				editBetrag.Value = m_hCurrentBuchung.Bewegungen.First.Value.Betrag;
			}
		}
		#region IRelativeComponent Member

		public override void OnKeyDownParent(object sender, KeyEventArgs e) 
		{
			if(UtilCol.TOCRAvailable() && AppContext.OCRErfassung != null) 
			{
				// When the key toggled the acquisition mode, focus goes to the amount field for
				// manual entry or to the scan button in OCR mode.
				if (SwitchAcquisitionMode(e.KeyData) == true) 
				{
					if (!AppContext.Context.Options.OCRAcquisition) 
					{                    
						editBetrag.Focus();
					}
					if (AppContext.Context.Options.OCRAcquisition) 
					{
						// button holen, da so ist focus im buchungsvokabular - das will ich nicht
						this.buttonScan.Focus();
					}
				}
			}
		}

		#endregion

		private void InitializeComponent()
		{
			this.label8 = new System.Windows.Forms.Label();
			this.labelBetrag = new System.Windows.Forms.Label();
			this.editBetrag = new Lanravan.UI.Controls.UnitTextBox();
			this.SuspendLayout();
			// 
			// blockHeader1
			// 
			this.blockHeader1.Text = "Scan für späteren Bankanhang";
			this.blockHeader1.TextRight = "Bankanhang";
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
			this.buttonTemplates.Visible = false;
			// 
			// buttonSave
			// 
			this.buttonSave.FlatAppearance.BorderSize = 0;
			// 
			// buttonDelete
			// 
			this.buttonDelete.FlatAppearance.BorderSize = 0;
			// 
			// labelEditor
			// 
			this.labelEditor.Visible = false;
			// 
			// buttonWaehrung
			// 
			this.buttonWaehrung.FlatAppearance.BorderSize = 0;
			// 
			// label8
			// 
			this.label8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(146)))), ((int)(((byte)(160)))));
			this.label8.Location = new System.Drawing.Point(8, 48);
			this.label8.Margin = new System.Windows.Forms.Padding(9, 0, 9, 0);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(211, 1);
			this.label8.TabIndex = 140;
			// 
			// labelBetrag
			// 
			this.labelBetrag.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelBetrag.Location = new System.Drawing.Point(4, 28);
			this.labelBetrag.Margin = new System.Windows.Forms.Padding(0);
			this.labelBetrag.Name = "labelBetrag";
			this.labelBetrag.Size = new System.Drawing.Size(82, 20);
			this.labelBetrag.TabIndex = 139;
			this.labelBetrag.Text = "Betrag";
			this.labelBetrag.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// editBetrag
			// 
			this.editBetrag.AllowNegative = false;
			this.editBetrag.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(231)))));
			this.editBetrag.DecimalSeparator = ",";
			this.editBetrag.DefaultAdd = 0;
			this.editBetrag.EnteringCents = true;
			this.editBetrag.EnterIsTab = true;
			this.editBetrag.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.editBetrag.GroupSeparator = ".";
			this.editBetrag.IsCurrency = true;
			this.editBetrag.Location = new System.Drawing.Point(226, 28);
			this.editBetrag.Margin = new System.Windows.Forms.Padding(1);
			this.editBetrag.MaxLength = 28;
			this.editBetrag.Name = "editBetrag";
			this.editBetrag.Round = true;
			this.editBetrag.Size = new System.Drawing.Size(100, 21);
			this.editBetrag.TabIndex = 141;
			this.editBetrag.Text = "0,00";
			this.editBetrag.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.editBetrag.WantsDefault = false;
			this.editBetrag.Leave += new System.EventHandler(this.OnLeaveBetrag);
			// 
			// EditPreScanBuchungForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(537, 266);
			this.Controls.Add(this.editBetrag);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.labelBetrag);
			this.Name = "EditPreScanBuchungForm";
			this.Text = "EditPreScanBuchungForm";
			this.Controls.SetChildIndex(this.buttonDelete, 0);
			this.Controls.SetChildIndex(this.buttonSave, 0);
			this.Controls.SetChildIndex(this.buttonTemplates, 0);
			this.Controls.SetChildIndex(this.buttonScan, 0);
			this.Controls.SetChildIndex(this.buttonImport, 0);
			this.Controls.SetChildIndex(this.labelEditor, 0);
			this.Controls.SetChildIndex(this.labelWaehrung, 0);
			this.Controls.SetChildIndex(this.buttonWaehrung, 0);
			this.Controls.SetChildIndex(this.blockHeader1, 0);
			this.Controls.SetChildIndex(this.labelBetrag, 0);
			this.Controls.SetChildIndex(this.label8, 0);
			this.Controls.SetChildIndex(this.editBetrag, 0);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#region TOCR

		protected override void Import()
		{
            // With OCR acquisition enabled, importing takes a batch through ImportStapel instead
            // of the base import.
            if (AppContext.Context.Options.OCRAcquisition)
            {
                ImportStapel();
            }
            else
            {
                base.Import();
            }
        }

        protected override void Scan()
        {
            if (AppContext.Context.Options.OCRAcquisition)
            {
                // The dialog gets this form's booking type, so scanned documents belong to a
                // pre-scan booking.
                Lanvitra.Basis.UI.Dialogs.ScanDialog dialog = new Lanvitra.Basis.UI.Dialogs.ScanDialog(Lanvitra.Basis.Enums.ScanType.BelegScan, true, GetBuchungsType());
                dialog.ShowDialog();
            }
            else
            {
                base.Scan();
            }
        }
		#endregion
	}
}
