/*
 * Turns one semicolon-separated line of a VR-Bank Coburg CSV export into a booking on the bank's
 * ledger account, finding fields through the inherited header-based column lookup.
 */
using System;
using System.Collections.Specialized;
using System.Globalization;
using System.Windows.Forms;
using Lanravan;
using Lanravan.UI;

using Lanvitra.Basis.Objekte.Konten;
using Lanvitra.Basis.Objekte.Buchungen;

namespace Lanvitra.Basis.Importe.Bank.Formate
{
	public class VRBankCoburg : GenoBankParser
	{
		#region Constructors

		public VRBankCoburg()
		{
			Name = "VR-Bank Coburg";
			FileExtension = ".csv";
		}

		#endregion Constructors

		#region Methods

		protected override bool ParseLine(string strLine, Buchung hBuchung)
		{
			StringCollection split = new StringCollection();
			CultureInfo v1Provider = new CultureInfo("de-DE", false);

			// Zeile aufsplitten
			if (!SplitLine(strLine, ";", "\"", split))
			{
				MessageBoxEx.Show(Global.RES("IDS_SPLIT_LINE_ERROR"), Global.RES("IDS_ERROR"), MessageBoxIcon.Error);
				return false;
			}

			// Wenn leer, dann nichts einlesen
			if (GetColumnValue("Valuta", split) == "")
			{
				return true;
			}

			// Haben/Soll
			int idx = GetColumnIndex("Umsatz");
			// Without an Umsatz header column the amount cannot be located; the row is skipped
			// rather than failing the import.
			if (idx == -1)
			{
				return true;
			}
			// Betrag
			Decimal Betrag = decimal.Parse(GetColumnValue("Umsatz", split), v1Provider);
			// The marker is taken from the field right after the amount; "S" counts as a debit
			// and negates the amount.
			if (idx + 1 < split.Count && split[idx + 1] == "S")
				Betrag = decimal.Negate(Betrag);

			string strRecipientMemo = GetColumnValue("Empfänger/Zahlungspflichtiger", split);
			// If the recipient is empty, the purpose text becomes the booking text.
			if (string.IsNullOrEmpty(strRecipientMemo))
				strRecipientMemo = GetColumnValue("Vorgang/Verwendungszweck", split);

			// The memo always has both lines, even when the recipient field is empty.
			hBuchung.SetValues(GetDatum(GetColumnValue("Buchungstag", split)), Betrag, m_hBank.Sachkonto, null,
				strRecipientMemo,
				m_strMemoSenderRecipientPrefix + GetColumnValue("Empfänger/Zahlungspflichtiger", split) + "\r\n" +
				this.m_strMemoVerwendungszwPrefix + GetColumnValue("Vorgang/Verwendungszweck", split));

			return true;
		}

		#endregion Methods
	}
}
