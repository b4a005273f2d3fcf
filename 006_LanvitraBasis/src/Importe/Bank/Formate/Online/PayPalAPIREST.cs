/*
 * Gets a PayPal account statement as raw text through BELDALIO's REST download, using the API user
 * name, password and signature held in m_setting. Missing credentials are requested in a dialog
 * and saved to the database, and a second dialog asks for the date range. The download is called
 * twice: once without a buffer to learn the length, then with a StringBuilder of that length.
 * Converting the text into bookings is not done here: GetBuchungFromAPI returns null,
 * GetPersKontoFromAPI throws and SaveImportedBuch does nothing.
 */
using System;
using System.Collections.Generic;
using Lanvitra.Basis.Objekte.Buchungen;
using Lanvitra.Basis.Objekte.Konten;
using Lanvitra.Basis.Enums;
using System.Windows.Forms;
using Lanravan.UI;
using System.Runtime.InteropServices;
using System.Text;

namespace Lanvitra.Basis.Importe.Bank.Formate.Online
{
	/// <summary>
	/// Fetches the account statement through BELDALIO's PayPal REST download, using the stored
	/// API user name, password and signature.
	/// </summary>
	public class PayPalAPIREST : APIOnlineParser
	{
		#region Constructors

		public PayPalAPIREST() : base()
		{
			// Ties this parser to the PayPalREST API type before any download is attempted.
			InitSettings(APIType.PayPalREST);
		}

		#endregion Constructors

		#region Methods

		/// <summary>
		/// Returns the statement text, or null if the credentials stay incomplete, the date dialog
		/// is cancelled, the reported length is not positive, or any exception is thrown.
		/// ImportedBuchungenIDs is reset on every call.
		/// </summary>
		public string GetPayPalFile()
		{
			ImportedBuchungenIDs = new List<string>();
			List<Buchung> newBuchungList = new List<Buchung>();
			StringBuilder result = null;

			IntPtr total;
			total = (new IntPtr(0));

			if (string.IsNullOrWhiteSpace(m_setting.APIUserName) ||
				string.IsNullOrWhiteSpace(m_setting.APIPassword) ||
				string.IsNullOrWhiteSpace(m_setting.APIToken))
				ZugangsdatenNeuEingeben();

			// The check is repeated because the user may cancel the credential dialog or leave a
			// field empty.
			if (string.IsNullOrWhiteSpace(m_setting.APIUserName) ||
				string.IsNullOrWhiteSpace(m_setting.APIPassword) ||
				string.IsNullOrWhiteSpace(m_setting.APIToken))
				return null;

			Lanvitra.Basis.UI.Dialogs.Bank.Online_Import.ImportDatumOption f = new Lanvitra.Basis.UI.Dialogs.Bank.Online_Import.ImportDatumOption();
			DateTime dFrom = DateTime.Now;
			DateTime dTo = DateTime.Now;
			// Only OK continues; a date left empty becomes DateTime's default value through
			// GetValueOrDefault.
			if (f.ShowDialog() == DialogResult.OK)
			{
				dFrom = f.DateFrom.GetValueOrDefault();
				dTo = f.DateTo.GetValueOrDefault();
			}
			else
				return null;


			try
			{
				// BELDALIO (008) is a managed library: its download is called directly, as a
				// native export cannot be loaded under Mono.
				BELDALIO.Paypal.PaypalDownloadStatementsREST(m_setting.APIUserName, m_setting.APIPassword, m_setting.APIToken, dFrom.ToString("dd.MM.yyyy"), dTo.ToString("dd.MM.yyyy"), null, ref total);

				if (total.ToInt32() > 0)
				{

					// Capacity and maximum capacity are both the reported length, so the second
					// call cannot grow the buffer past it.
					result = new StringBuilder(total.ToInt32(), total.ToInt32());

					BELDALIO.Paypal.PaypalDownloadStatementsREST(m_setting.APIUserName, m_setting.APIPassword, m_setting.APIToken, dFrom.ToString("dd.MM.yyyy"), dTo.ToString("dd.MM.yyyy"), result, ref total);

					// The text stays tab-separated, as names and purposes may hold commas.
					return result.ToString();
				}
				else
					return null;
			}
			catch (Exception)
			{

				return null;
			}
		}

		/// <summary>
		/// Prefills the dialog with the stored values; only on OK are the edited values copied back
		/// and written through SaveOnlineAPISettings, and cancelling leaves m_setting unchanged.
		/// </summary>
		public override void ZugangsdatenNeuEingeben()
		{

			Lanvitra.Basis.UI.Dialogs.Bank.Online_Import.PayPalZugangREST z = new Basis.UI.Dialogs.Bank.Online_Import.PayPalZugangREST();
			z.APIBenutzer = m_setting.APIUserName;
			z.APIPasswort = m_setting.APIPassword;
			z.APISignatur = m_setting.APIToken;
			if (z.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				m_setting.APIUserName = z.APIBenutzer;
				m_setting.APIPassword = z.APIPasswort;
				m_setting.APIToken = z.APISignatur;
				AppContext.Context.DBContext.SaveOnlineAPISettings(m_setting);
			}
		}

		public override Buchung GetBuchungFromAPI(object buchFromAPI, Dictionary<int, int> KontoMerge)
		{
			Buchung hBuch = null;
			return hBuch;
		}

		public override PersonenKonto GetPersKontoFromAPI(object persFromAPI)
		{
			throw new NotSupportedException();
		}

		public override void SaveImportedBuch()
		{
		}

		protected override void GetDefaultAPISetting(APIType type)
		{
			// A default setting is created only when none exists yet, with the enum type stored as
			// its int value.
			if (m_setting == null)
				m_setting = new Optionen.OnlineAPISettings() { APIType = (int)type };
		}

		protected override bool HandelErrors(object jsonResponse)
		{
			// Every response is accepted, since no JSON is evaluated on this path.
			return true;
		}

		#endregion Methods
	}
}
