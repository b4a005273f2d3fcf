using System;
using System.Windows.Forms;
using Lanravan.UI;
using Lanvitra.Basis.Delegates;
using Lanvitra.Basis.Enums;
using Lanvitra.Basis.EventArgs;
using Lanvitra.Basis.Objekte.Buchungen;
using Lanvitra.Basis.UI.Dialogs;

namespace Lanvitra.Basis.UI.Buchungen
{
	/// <summary>
	/// Batch scan of other receipts (menu 2/1): every scanned document, or every imported file,
	/// becomes a Sonstige booking of its own in the current pool,
	/// to be completed later (by hand or by the text recognition). Nothing is typed in here, so
	/// the save and template buttons are hidden.
	/// </summary>
	public class StapelscanForm : EditBuchungForm
	{
		private System.ComponentModel.IContainer components;
		protected Label labelInfo;

		public StapelscanForm()
		{
			InitializeComponent();

			buttonSave.Visible = false;
			buttonTemplates.Visible = false;
			buttonScan.Text = "&Stapelscan";
			buttonImport.Text = "&Importieren";

			AppContext.Context.OnCurrentBuchungChanged += new CurrentBuchungChangedEventHandler(OnCurrentBuchungChanged);
			OnCurrentBuchungChanged(this, new BuchungEventArg(AppContext.Context.CurrentBuchung));
		}

		protected override void Dispose(bool disposing)
		{
			AppContext.Context.OnCurrentBuchungChanged -= new CurrentBuchungChangedEventHandler(OnCurrentBuchungChanged);
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		protected override BuchungsType GetBuchungsType()
		{
			return BuchungsType.Sonstige;
		}

		public override void SetStartFocus()
		{
			buttonScan.Focus();
		}

		public override bool CanClose()
		{
			return true;
		}

		/// <summary>
		/// Scans a batch into new bookings (ScanDialog in batch mode). Without the text
		/// recognition the dialog scans into the last open booking, which is then stored as one
		/// booking of the batch.
		/// </summary>
		protected override void Scan()
		{
			ScanDialog hDialog = new ScanDialog(ScanType.BelegScan, true, GetBuchungsType());
			if (hDialog.ShowDialog() != DialogResult.OK)
			{
				return;
			}

			Buchung hBuchung = AppContext.Context.OpenBuchungen.Last.Value;
			if (hBuchung.ID == -1 && hBuchung.BelegAnzahl > 0)
			{
				hBuchung.Type = GetBuchungsType();
				try
				{
					AppContext.Context.SaveBuchung(hBuchung, true);
				}
				catch (InputException)
				{
					return;
				}
			}
			AppContext.Context.SetCurrentBuchung(AppContext.Context.OpenBuchungen.Last.Value, false);
		}

		protected override void Import()
		{
			ImportStapel();
		}

		protected override void OnCurrentBuchungChanged(object sender, BuchungEventArg e)
		{
			m_hCurrentBuchung = AppContext.Context.CurrentBuchung;
			buttonDelete.Enabled = m_hCurrentBuchung != null && m_hCurrentBuchung.ID != -1;
			if (m_hCurrentBuchung == null || !m_hCurrentBuchung.BearbeitetUm.HasValue)
			{
				labelEditor.Text = "";
			}
			else
			{
				labelEditor.Text = String.Format(Global.RES("IDS_EDITOR"), m_hCurrentBuchung.BearbeitetVon, m_hCurrentBuchung.BearbeitetUm.Value.ToString("dd.MM.yy"));
			}
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.labelInfo = new System.Windows.Forms.Label();
			this.SuspendLayout();
			//
			// blockHeader1
			//
			this.blockHeader1.TextRight = "Stapelscan";
			//
			// labelInfo
			//
			this.labelInfo.Location = new System.Drawing.Point(8, 40);
			this.labelInfo.Name = "labelInfo";
			this.labelInfo.Size = new System.Drawing.Size(520, 60);
			this.labelInfo.Text = "Jedes gescannte Dokument und jede importierte Datei wird als eigener Beleg (Sonstige) im Pool abgelegt.";
			//
			// StapelscanForm
			//
			this.Controls.Add(this.labelInfo);
			this.Name = "StapelscanForm";
			this.Text = "StapelscanForm";
			this.ResumeLayout(false);
		}

		#endregion
	}
}
