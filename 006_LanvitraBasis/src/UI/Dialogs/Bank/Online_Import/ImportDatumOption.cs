using System;
using System.Windows.Forms;

namespace Lanvitra.Basis.UI.Dialogs.Bank.Online_Import
{
	/// <summary>
	/// Asks for the period an online bank import fetches; it starts with the month of the open
	/// pool.
	/// </summary>
	public class ImportDatumOption : Lanravan.Controls.UI.Dialog
	{
		private System.ComponentModel.IContainer components = null;
		protected Label labelVon;
		protected Label labelBis;
		protected DateTimePicker dateVon;
		protected DateTimePicker dateBis;
		protected Button buttonOK;
		protected Button buttonCancel;

		public DateTime? DateFrom { get; set; }
		public DateTime? DateTo { get; set; }

		public ImportDatumOption()
		{
			InitializeComponent();

			DateTime dtStart = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
			if (AppContext.Context.CurrentPool != null && AppContext.Context.CurrentPool.Monat > 0)
				dtStart = new DateTime(AppContext.Context.CurrentPool.Monat / 100, AppContext.Context.CurrentPool.Monat % 100, 1);
			dateVon.Value = dtStart;
			dateBis.Value = dtStart.AddMonths(1).AddDays(-1);
		}

		private void OnOK(object sender, System.EventArgs e)
		{
			if (dateBis.Value.Date < dateVon.Value.Date)
			{
				Lanravan.UI.MessageBoxEx.Show(this, Global.RES("IDS_INPUT_ERROR"), Global.RES("IDS_ERROR"), MessageBoxIcon.Error);
				return;
			}
			DateFrom = dateVon.Value.Date;
			DateTo = dateBis.Value.Date;
			DialogResult = DialogResult.OK;
			Close();
		}

		private void OnCancel(object sender, System.EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			Close();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.labelVon = new Label();
			this.labelBis = new Label();
			this.dateVon = new DateTimePicker();
			this.dateBis = new DateTimePicker();
			this.buttonOK = new Button();
			this.buttonCancel = new Button();
			this.SuspendLayout();
			this.labelVon.Location = new System.Drawing.Point(20, 50);
			this.labelVon.Size = new System.Drawing.Size(80, 20);
			this.labelVon.Text = "Von:";
			this.dateVon.Format = DateTimePickerFormat.Short;
			this.dateVon.Location = new System.Drawing.Point(110, 47);
			this.dateVon.Size = new System.Drawing.Size(120, 20);
			this.dateVon.TabIndex = 0;
			this.labelBis.Location = new System.Drawing.Point(20, 80);
			this.labelBis.Size = new System.Drawing.Size(80, 20);
			this.labelBis.Text = "Bis:";
			this.dateBis.Format = DateTimePickerFormat.Short;
			this.dateBis.Location = new System.Drawing.Point(110, 77);
			this.dateBis.Size = new System.Drawing.Size(120, 20);
			this.dateBis.TabIndex = 1;
			this.buttonOK.Location = new System.Drawing.Point(70, 120);
			this.buttonOK.Size = new System.Drawing.Size(80, 25);
			this.buttonOK.TabIndex = 2;
			this.buttonOK.Text = "OK";
			this.buttonOK.Click += new System.EventHandler(this.OnOK);
			this.buttonCancel.Location = new System.Drawing.Point(160, 120);
			this.buttonCancel.Size = new System.Drawing.Size(80, 25);
			this.buttonCancel.TabIndex = 3;
			this.buttonCancel.Text = "Abbrechen";
			this.buttonCancel.Click += new System.EventHandler(this.OnCancel);
			this.AcceptButton = this.buttonOK;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(260, 160);
			this.Controls.Add(this.labelVon);
			this.Controls.Add(this.dateVon);
			this.Controls.Add(this.labelBis);
			this.Controls.Add(this.dateBis);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.buttonCancel);
			this.Name = "ImportDatumOption";
			this.Text = "Zeitraum";
			this.ResumeLayout(false);
		}
	}
}
