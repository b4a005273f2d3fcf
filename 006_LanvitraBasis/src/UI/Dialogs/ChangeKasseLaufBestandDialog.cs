/*
 * Lets the user view and change a cash account's last balance (Bestand) and running number for the
 * period of a given pool. The pool constructor loads both from the pool's KasseKonto, preferring a
 * number stored for the period's year over LastNumber. Save writes both back, records the number
 * under that year and persists the account. The re-read button refills both fields from the
 * database without saving anything.
 */
using System;
using System.Windows.Forms;

using Lanvitra.Basis.Objekte;

namespace Lanvitra.Basis.UI.Dialogs
{
	/// <summary>
	/// Summary description for ChangeKasseLaufBestandDialog.
	/// </summary>
	public class ChangeKasseLaufBestandDialog : Lanravan.Controls.UI.Dialog
	{
		/// <summary>
		/// The pool whose KasseKonto is edited; set only by the pool constructor and read by Year,
		/// Month and both click handlers.
		/// </summary>
		private Pool _currentPool;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		protected System.Windows.Forms.Button buttonCancel;
		protected System.Windows.Forms.Button buttonSave;
		protected Lanravan.UI.Controls.UnitTextBox editBestand;
		protected System.Windows.Forms.Label label31;
		protected Lanravan.UI.Controls.UnitTextBox editLaufendNr;
		protected System.Windows.Forms.Label label1;
		protected System.Windows.Forms.Label label2;
		protected System.Windows.Forms.Button buttonSEPAMandat;

		/// <summary>
		/// Monat packs year and month as one number, e.g. 202403 gives Year 2024 and Month 3.
		/// </summary>
		private int Year => _currentPool.Monat / 100;
        
		private int Month => _currentPool.Monat % 100;
        
		/// <summary>
		/// Designer constructor; it leaves _currentPool unset.
		/// </summary>
		public ChangeKasseLaufBestandDialog()
		{
			// 
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		public ChangeKasseLaufBestandDialog(Pool hPool)
		{
			_currentPool = hPool;

			InitializeComponent();

			// label2's resource text serves as a format string, and the account's display name
			// fills placeholder {0}.
			label2.Text = string.Format(label2.Text, hPool.KasseKonto.DisplayName);

			// A running number stored for the period's (fiscal) year wins over the account's
			// LastNumber; the year is keyed as on save.
			int iYear = AppContext.Context.GetAbwYearForPeriode(hPool.Monat.ToString()) / 100;
			if(hPool.KasseKonto.KassenbuchLaufNrYears.ContainsKey(iYear))
			{
				editLaufendNr.Value = hPool.KasseKonto.KassenbuchLaufNrYears[iYear];
			}
			else
				editLaufendNr.Value = hPool.KasseKonto.LastNumber;

			// The balance always comes from LastBestand; only the running number has a per-year
			// override.
			editBestand.Value = hPool.KasseKonto.LastBestand;
		}

		private void buttonSave_Click(object sender, System.EventArgs e)
		{
			_currentPool.KasseKonto.LastBestand = editBestand.Value;
			// An empty box counts as 0, as an empty Bestand is stored empty; NummericsOnly limits
			// the characters the box accepts.
			_currentPool.KasseKonto.LastNumber = editLaufendNr.Text.Length == 0 ? 0 : int.Parse(editLaufendNr.Text);

			// The year map is keyed by GetAbwYearForPeriode(...) / 100, as in the constructor.
			int iYear = AppContext.Context.GetAbwYearForPeriode(_currentPool.Monat.ToString()) / 100;
			// An existing year entry is overwritten through the indexer; Add is taken only when
			// the account reports no entry for this period.
			if(!_currentPool.KasseKonto.ContainsKassenBuchLaufNrYear(_currentPool.Monat.ToString()))
			{
				_currentPool.KasseKonto.KassenbuchLaufNrYears.Add(iYear, _currentPool.KasseKonto.LastNumber);
			}
			else
			{
				_currentPool.KasseKonto.KassenbuchLaufNrYears[iYear] = _currentPool.KasseKonto.LastNumber;
			}
			// buttonSave carries DialogResult.OK, so the dialog closes once this handler returns.
			AppContext.Context.DBContext.SaveKasseKonto(_currentPool.KasseKonto);
		}

		private void buttonSEPAMandat_Click(object sender, System.EventArgs e)
		{
			var year = AppContext.Context.GetAbwYearForPeriode(_currentPool.Monat.ToString()) / 100;
			// Both values fetched here only replace what the fields show; nothing reaches the
			// account until Save is pressed.
			editLaufendNr.Value = AppContext.Context.DBContext.UpdateKassenLastNumbersReturn(year.ToString(), _currentPool.KasseKonto.ID);

			// The opening balance is looked up for the pool's own month and year, e.g. Month 3 and
			// Year 2024 for Monat 202403.
			editBestand.Value = AppContext.Context.DBContext.GetFinanzkontoSaldoStart(_currentPool.KasseKonto.Sachkonto, Month, Year);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChangeKasseLaufBestandDialog));
			this.buttonCancel = new System.Windows.Forms.Button();
			this.buttonSave = new System.Windows.Forms.Button();
			this.editBestand = new Lanravan.UI.Controls.UnitTextBox();
			this.label31 = new System.Windows.Forms.Label();
			this.editLaufendNr = new Lanravan.UI.Controls.UnitTextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.buttonSEPAMandat = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// buttonCancel
			// 
			this.buttonCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(146)))), ((int)(((byte)(160)))));
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.FlatAppearance.BorderSize = 0;
			this.buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonCancel.ForeColor = System.Drawing.Color.White;
			this.buttonCancel.Location = new System.Drawing.Point(428, 176);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(100, 25);
			this.buttonCancel.TabIndex = 43;
			this.buttonCancel.Text = "&Schließen";
			this.buttonCancel.UseVisualStyleBackColor = false;
			// 
			// buttonSave
			// 
			this.buttonSave.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(146)))), ((int)(((byte)(160)))));
			this.buttonSave.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonSave.FlatAppearance.BorderSize = 0;
			this.buttonSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonSave.ForeColor = System.Drawing.Color.White;
			this.buttonSave.Location = new System.Drawing.Point(322, 176);
			this.buttonSave.Name = "buttonSave";
			this.buttonSave.Size = new System.Drawing.Size(100, 25);
			this.buttonSave.TabIndex = 42;
			this.buttonSave.Text = "&Speichern";
			this.buttonSave.UseVisualStyleBackColor = false;
			this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
			// 
			// editBestand
			// 
			this.editBestand.AllowNegative = false;
			this.editBestand.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(231)))));
			this.editBestand.DecimalSeparator = ",";
			this.editBestand.DefaultAdd = 0;
			this.editBestand.EnteringCents = true;
			this.editBestand.EnterIsTab = true;
			this.editBestand.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.editBestand.GroupSeparator = ".";
			this.editBestand.IsCurrency = true;
			this.editBestand.Location = new System.Drawing.Point(98, 115);
			this.editBestand.MaxLength = 28;
			this.editBestand.Name = "editBestand";
			this.editBestand.Round = true;
			this.editBestand.Size = new System.Drawing.Size(120, 21);
			this.editBestand.TabIndex = 101;
			this.editBestand.WantsDefault = false;
			// 
			// label31
			// 
			this.label31.AutoSize = true;
			this.label31.Location = new System.Drawing.Point(12, 120);
			this.label31.Name = "label31";
			this.label31.Size = new System.Drawing.Size(49, 13);
			this.label31.TabIndex = 102;
			this.label31.Text = "Bestand:";
			// 
			// editLaufendNr
			// 
			this.editLaufendNr.AllowNegative = false;
			this.editLaufendNr.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(231)))));
			this.editLaufendNr.DefaultAdd = 0;
			this.editLaufendNr.EnteringCents = false;
			this.editLaufendNr.EnterIsTab = true;
			this.editLaufendNr.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.editLaufendNr.GroupSeparator = "";
			this.editLaufendNr.IsCurrency = false;
			this.editLaufendNr.Location = new System.Drawing.Point(98, 142);
			this.editLaufendNr.MaxLength = 28;
			this.editLaufendNr.Name = "editLaufendNr";
			this.editLaufendNr.NummericsOnly = true;
			this.editLaufendNr.Round = false;
			this.editLaufendNr.Size = new System.Drawing.Size(120, 21);
			this.editLaufendNr.TabIndex = 103;
			this.editLaufendNr.WantsDefault = false;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 147);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(72, 13);
			this.label1.TabIndex = 104;
			this.label1.Text = "Laufende Nr.:";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(10, 36);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(445, 65);
			this.label2.TabIndex = 105;
			this.label2.Text = resources.GetString("label2.Text");
			// 
			// buttonSEPAMandat
			// 
			this.buttonSEPAMandat.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(146)))), ((int)(((byte)(160)))));
			this.buttonSEPAMandat.FlatAppearance.BorderSize = 0;
			this.buttonSEPAMandat.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonSEPAMandat.ForeColor = System.Drawing.Color.White;
			this.buttonSEPAMandat.Location = new System.Drawing.Point(327, 114);
			this.buttonSEPAMandat.Name = "buttonSEPAMandat";
			this.buttonSEPAMandat.Size = new System.Drawing.Size(95, 25);
			this.buttonSEPAMandat.TabIndex = 106;
			this.buttonSEPAMandat.Text = "Erneut auslesen";
			this.buttonSEPAMandat.UseVisualStyleBackColor = false;
			this.buttonSEPAMandat.Click += new System.EventHandler(this.buttonSEPAMandat_Click);
			// 
			// ChangeKasseLaufBestandDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(537, 209);
			this.Controls.Add(this.buttonSEPAMandat);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.editLaufendNr);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.editBestand);
			this.Controls.Add(this.label31);
			this.Controls.Add(this.buttonSave);
			this.Controls.Add(this.buttonCancel);
			this.Name = "ChangeKasseLaufBestandDialog";
			this.Text = "Bestand und Laufende Nr. ändern";
			this.Controls.SetChildIndex(this.buttonCancel, 0);
			this.Controls.SetChildIndex(this.buttonSave, 0);
			this.Controls.SetChildIndex(this.label31, 0);
			this.Controls.SetChildIndex(this.editBestand, 0);
			this.Controls.SetChildIndex(this.label1, 0);
			this.Controls.SetChildIndex(this.editLaufendNr, 0);
			this.Controls.SetChildIndex(this.label2, 0);
			this.Controls.SetChildIndex(this.buttonSEPAMandat, 0);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
