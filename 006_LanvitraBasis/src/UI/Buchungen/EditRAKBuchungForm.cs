/*
 * Form for customer-invoice bookings, built on the personal-account booking form. The short
 * overrides fix the booking type and the account kinds, look up a debitor for the entered number,
 * and supply the error text shown when none is found. Whether any Sachkonto may be used comes from
 * the application options. All other entry preferences come from RAK-specific fields of the
 * current Bearbeiter, and each setter saves that object straight away. The constructor builds the
 * designer layout inside a WaitCursor block and then sets the two field tooltips.
 */
using Lanvitra.Basis.Enums;
using Lanvitra.Basis.Objekte;
using Lanvitra.Basis.Objekte.Konten;
using Lanvitra.Basis.Objekte.Kassenbuch;
using System.Windows.Forms;
using System.Drawing;
using Lanravan.UI;
using System;
using System.Text;
using System.ComponentModel;
using System.Net.Mail;
using Lanvitra.Basis.EventArgs;
using System.Net.Mime;

//Encoding (cp1252)
namespace Lanvitra.Basis.UI.Buchungen
{
	/// <summary>
	/// NEU ab Vers. 5.400
	/// </summary>
	public class EditRAKBuchungForm : EditPersKontoBuchungForm
	{
		private System.ComponentModel.IContainer components;

		#region Constructor
		/// <summary>
		/// Constructor
		/// </summary>
		public EditRAKBuchungForm()
		{
			// The using block disposes the WaitCursor when the block ends, even if
			// InitializeComponent throws.
			using (var waitcursor = new WaitCursor()) 
			{
				// Dieser Aufruf ist für den Windows Form-Designer erforderlich.
				InitializeComponent();
				// The tooltips are set after InitializeComponent, once the designer layout has
				// been applied.
				toolTip.SetToolTip(editSachKonto, Global.RES("IDS_ERLOESKONTO_TOOLTIP"));
				toolTip.SetToolTip(editPersKonto, Global.RES("IDS_DEBITOR_TOOLTIP"));
			}
		}
		#endregion

		#region Implement PersKonto-Buchung Abstract and Virtual Functions
		protected override BuchungsType GetBuchungsType() => BuchungsType.RechnungAnKunde;
		
		/// <summary>
		/// Fixed to false for this form; the base form reads the value through this override.
		/// </summary>
		protected override bool GetPersKontoIstHabenNichtSoll() => false;

		/// <summary>
		/// Looks the number up as a debitor through DBContext; the base form works with the result
		/// as a PersonenKonto.
		/// </summary>
		protected override PersonenKonto GetPersonenKonto(int iKonto) => AppContext.Context.DBContext.GetDebitor(iKonto);
		
		protected override string GetErrorStringNoPersKonto() => Global.RES("IDS_NO_DEBITOR");
		
		protected override KontoType GetSachkontoType() => KontoType.Erloeskonto;
		
		/// <summary>
		/// Unlike the other preferences, this comes from the application options rather than the
		/// current Bearbeiter, so it does not change per user.
		/// </summary>
		protected override bool AllowAllSachkonten() => AppContext.Context.Options.AllowAllAsErloeskonto;
		
		protected override KontoType GetPersKontoType() => KontoType.Debitor;
		
		/// <summary>
		/// Each context getter returns the matching RAK-prefixed field of the current Bearbeiter,
		/// read fresh on every call.
		/// </summary>
		protected override int GetContextBelegNrOptions()
		{
			Bearbeiter b = AppContext.Context.CurrentBearbeiter;
			return b.ContextRAKBelegNrOptions;
		}

		protected override int GetContextAmountOptions()
		{
			Bearbeiter b = AppContext.Context.CurrentBearbeiter;
			return b.ContextRAKAmountOptions;
		}

		protected override int GetContextPersKontoOptions()
		{
			Bearbeiter b = AppContext.Context.CurrentBearbeiter;
			return b.ContextRAKPersKontoOptions;
		}

		protected override int GetContextSachKontoOptions()
		{
			Bearbeiter b = AppContext.Context.CurrentBearbeiter;
			return b.ContextRAKSachKontoOptions;
		}

		protected override int GetContextDateOptions()
		{
			Bearbeiter b = AppContext.Context.CurrentBearbeiter;
			return b.ContextRAKDateOptions;
		}

		protected override int GetContextFaelligOptions()
		{
			Bearbeiter b = AppContext.Context.CurrentBearbeiter;
			return b.ContextRAKFaelligOptions;
		}

		protected override int GetContextSkontoOptions()
		{
			Bearbeiter b = AppContext.Context.CurrentBearbeiter;
			return b.ContextRAKSkontoOptions;
		}

		/// <summary>
		/// Each context setter writes one RAK field and saves the whole Bearbeiter right away, so
		/// every change means a database write.
		/// </summary>
		protected override void SetContextDateOptions(int value)
		{
			Bearbeiter b = AppContext.Context.CurrentBearbeiter;
			b.ContextRAKDateOptions = value;
			AppContext.Context.DBContext.SaveBearbeiter(b);
		}

		protected override void SetContextAmountOptions(int value)
		{
			Bearbeiter b = AppContext.Context.CurrentBearbeiter;
			b.ContextRAKAmountOptions = value;
			AppContext.Context.DBContext.SaveBearbeiter(b);
		}

		protected override void SetContextBelegNrOptions(Int32 value)
		{
			Bearbeiter b = AppContext.Context.CurrentBearbeiter;
			b.ContextRAKBelegNrOptions = value;
			AppContext.Context.DBContext.SaveBearbeiter(b);
		}

		protected override void SetContextFaelligOptions(int value)
		{
			Bearbeiter b = AppContext.Context.CurrentBearbeiter;
			b.ContextRAKFaelligOptions = value;
			AppContext.Context.DBContext.SaveBearbeiter(b);
		}

		protected override void SetContextSkontoOptions(int value)
		{
			Bearbeiter b = AppContext.Context.CurrentBearbeiter;
			b.ContextRAKSkontoOptions = value;
			AppContext.Context.DBContext.SaveBearbeiter(b);
		}

		/// <summary>
		/// The ask-for-Skonto flag is stored in its own RAK field and saved at once, like the
		/// numeric options.
		/// </summary>
		protected override void SetContextAskForSkonto(Boolean value)
		{
			Bearbeiter b = AppContext.Context.CurrentBearbeiter;
			b.ContextRAKAskForSkonto = value;
			AppContext.Context.DBContext.SaveBearbeiter(b);
		}

		protected override void SetContextCheckDuplicates(Boolean value)
		{
			Bearbeiter b = AppContext.Context.CurrentBearbeiter;
			b.ContextRAKCheckDuplicates = value;
			AppContext.Context.DBContext.SaveBearbeiter(b);
		}

		protected override void SetContextPersKontoOptions(Int32 value)
		{
			Bearbeiter b = AppContext.Context.CurrentBearbeiter;
			b.ContextRAKPersKontoOptions = value;
			AppContext.Context.DBContext.SaveBearbeiter(b);
		}

		protected override void SetContextSachKontoOptions(Int32 value)
		{
			Bearbeiter b = AppContext.Context.CurrentBearbeiter;
			b.ContextRAKSachKontoOptions = value;
			AppContext.Context.DBContext.SaveBearbeiter(b);
		}

		/// <summary>
		/// The getters for the two Boolean preferences read the fields that the matching setters
		/// above write.
		/// </summary>
		protected override Boolean GetContextAskForSkonto()
		{
			Bearbeiter b = AppContext.Context.CurrentBearbeiter;
			return b.ContextRAKAskForSkonto;
		}

		protected override Boolean GetContextCheckDuplicates()
		{
			Bearbeiter b = AppContext.Context.CurrentBearbeiter;
			return b.ContextRAKCheckDuplicates;
		}

		/// <summary>
		/// Skip getters read the RAK skip flags, which the base form uses for its per-field skip
		/// settings.
		/// </summary>
		protected override Boolean GetSkipBetrag()
		{
			Bearbeiter b = AppContext.Context.CurrentBearbeiter;
			return b.SkipRAKBetrag;
		}

		protected override Boolean GetSkipDatum()
		{
			Bearbeiter b = AppContext.Context.CurrentBearbeiter;
			return b.SkipRAKDatum;
		}

		protected override Boolean GetSkipBelegNr()
		{
			Bearbeiter b = AppContext.Context.CurrentBearbeiter;
			return b.SkipRAKBelegNr;
		}

		/// <summary>
		/// The personal-account skip flag is stored in the field named SkipRAKKundenNr; the name
		/// differs, but it is the same setting.
		/// </summary>
		protected override Boolean GetSkipPersKonto()
		{
			Bearbeiter b = AppContext.Context.CurrentBearbeiter;
			return b.SkipRAKKundenNr;
		}

		protected override Boolean GetSkipFaellig()
		{
			Bearbeiter b = AppContext.Context.CurrentBearbeiter;
			return b.SkipRAKFaellig;
		}

		protected override Boolean GetSkipFaelligSkonto()
		{
			Bearbeiter b = AppContext.Context.CurrentBearbeiter;
			return b.SkipRAKFaelligSkonto;
		}

		/// <summary>
		/// The Sachkonto skip flag maps to SkipRAKErloeskonto, in line with GetSachkontoType
		/// returning Erloeskonto.
		/// </summary>
		protected override Boolean GetSkipSachkonto()
		{
			Bearbeiter b = AppContext.Context.CurrentBearbeiter;
			return b.SkipRAKErloeskonto;
		}

		protected override Boolean GetSkipSteuerProzent()
		{
			Bearbeiter b = AppContext.Context.CurrentBearbeiter;
			return b.SkipRAKSteuerProzent;
		}

		protected override Boolean GetSkipSteuer()
		{
			Bearbeiter b = AppContext.Context.CurrentBearbeiter;
			return b.SkipRAKSteuer;
		}

		protected override Boolean GetSkipBuchungstext()
		{
			Bearbeiter b = AppContext.Context.CurrentBearbeiter;
			return b.SkipRAKBuchungstext;
		}

		protected override Boolean GetSkipErlaeuterung()
		{
			Bearbeiter b = AppContext.Context.CurrentBearbeiter;
			return b.SkipRAKErlaeuterung;
		}

		/// <summary>
		/// Each skip setter updates one field and saves the Bearbeiter at once, mirroring the
		/// context setters.
		/// </summary>
		protected override void SetSkipBetrag(Boolean value)
		{
			Bearbeiter b = AppContext.Context.CurrentBearbeiter;
			b.SkipRAKBetrag = value;
			AppContext.Context.DBContext.SaveBearbeiter(b);
		}

		protected override void SetSkipDatum(Boolean value)
		{
			Bearbeiter b = AppContext.Context.CurrentBearbeiter;
			b.SkipRAKDatum = value;
			AppContext.Context.DBContext.SaveBearbeiter(b);
		}

		protected override void SetSkipBelegNr(Boolean value)
		{
			Bearbeiter b = AppContext.Context.CurrentBearbeiter;
			b.SkipRAKBelegNr = value;
			AppContext.Context.DBContext.SaveBearbeiter(b);
		}

		/// <summary>
		/// Writes the same SkipRAKKundenNr field that GetSkipPersKonto reads, so the two stay
		/// paired under different names.
		/// </summary>
		protected override void SetSkipPersKonto(Boolean value)
		{
			Bearbeiter b = AppContext.Context.CurrentBearbeiter;
			b.SkipRAKKundenNr = value;
			AppContext.Context.DBContext.SaveBearbeiter(b);
		}

		protected override void SetSkipFaellig(Boolean value)
		{
			Bearbeiter b = AppContext.Context.CurrentBearbeiter;
			b.SkipRAKFaellig = value;
			AppContext.Context.DBContext.SaveBearbeiter(b);
		}

		protected override void SetSkipFaelligSkonto(Boolean value)
		{
			Bearbeiter b = AppContext.Context.CurrentBearbeiter;
			b.SkipRAKFaelligSkonto = value;
			AppContext.Context.DBContext.SaveBearbeiter(b);
		}

		/// <summary>
		/// Writes SkipRAKErloeskonto, the field read by GetSkipSachkonto.
		/// </summary>
		protected override void SetSkipSachkonto(Boolean value)
		{
			Bearbeiter b = AppContext.Context.CurrentBearbeiter;
			b.SkipRAKErloeskonto = value;
			AppContext.Context.DBContext.SaveBearbeiter(b);
		}

		protected override void SetSkipSteuerProzent(Boolean value)
		{
			Bearbeiter b = AppContext.Context.CurrentBearbeiter;
			b.SkipRAKSteuerProzent = value;
			AppContext.Context.DBContext.SaveBearbeiter(b);
		}

		protected override void SetSkipSteuer(Boolean value)
		{
			Bearbeiter b = AppContext.Context.CurrentBearbeiter;
			b.SkipRAKSteuer = value;
			AppContext.Context.DBContext.SaveBearbeiter(b);
		}

		protected override void SetSkipBuchungstext(Boolean value)
		{
			Bearbeiter b = AppContext.Context.CurrentBearbeiter;
			b.SkipRAKBuchungstext = value;
			AppContext.Context.DBContext.SaveBearbeiter(b);
		}

		protected override void SetSkipErlaeuterung(Boolean value)
		{
			Bearbeiter b = AppContext.Context.CurrentBearbeiter;
			b.SkipRAKErlaeuterung = value;
			AppContext.Context.DBContext.SaveBearbeiter(b);
		}
		#endregion
		
		#region Dispose
		/// <summary>
		/// Benutzte Ressourcen bereinigen.
		/// </summary>
		/// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
		protected override void Dispose( bool disposing )
		{
			// components is disposed only on an explicit Dispose call, before the base class
			// releases its resources.
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Code generated by the Windows Form Designer
		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung. Der Inhalt der Methode
		/// darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// buttonKS
			// 
			this.buttonKS.FlatAppearance.BorderSize = 0;
			this.buttonKS.Size = new System.Drawing.Size(100, 25);
			this.buttonKS.Text = "&Kostenstellen";
			//
			// buttonSplit
			//
			this.buttonSplit.FlatAppearance.BorderSize = 0;
			// 
			// blockHeader1
			// 
			this.blockHeader1.Size = new System.Drawing.Size(534, 21);
			this.blockHeader1.TextRight = "Rechnung an Kunde";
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
			// EditRAKBuchungForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(534, 260);
			this.Name = "EditRAKBuchungForm";
			this.Text = "EditRAKBuchungForm";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
