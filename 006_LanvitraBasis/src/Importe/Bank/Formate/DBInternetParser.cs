/*
 * Turns rows of a CSV bank export, with either German or English column headers, into bookings on
 * the bank's ledger account. The constructor fixes the layout: five leading lines and one trailing
 * line are skipped. Splitting, column lookup and date conversion come from the CustomCSVParser
 * base. ParseLine returns false only when splitting fails; rows it cannot use return true and
 * leave hBuchung unset.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Windows.Forms;
using Lanravan.UI;
using System.Collections.Specialized;
using Lanvitra.Basis.Objekte.Konten;
using Lanvitra.Basis.Objekte.Buchungen;

namespace Lanvitra.Basis.Importe.Bank.Formate
{
    public class DBInternetParser: CustomCSVParser
    {

        public DBInternetParser()
        {
            Name = "DB-Internet";
            FileExtension = ".csv";
            SkipFirstXLines = 5;
            SkipLastXLines = 1;
            IsFixFormat = true;
        }

        protected override bool ParseLine(string strLine, Buchung hBuchung)
        {

            if (strLine.Length == 0)
            {
                return true;
            }


            // Rows whose first character is not a digit, such as header or note lines, are passed
            // over with true.
            int b;
            if (!int.TryParse(strLine.Substring(0, 1), out b))
            {
                return true;
            }

            StringCollection hColumns = new StringCollection();
            if (!SplitLine(strLine, Seperator, TextMarker, hColumns))
            {
                MessageBoxEx.Show(Global.RES("IDS_SPLIT_LINE_ERROR"), Global.RES("IDS_ERROR"), MessageBoxIcon.Error);
                return false;
            }

            // Rows with 14 or fewer columns are treated as too short for this layout and are
            // skipped the same way.
            if (hColumns.Count <= 14)
            {
                return true;
            }

            // A blank "Transaction Type" column selects the German headers. The amount comes from
            // Soll when it has text, else from Haben, and is parsed with de-DE, so "1.234,56"
            // gives 1234.56. The counterparty line appears in the memo only when that column is
            // non-empty.
            if (string.IsNullOrWhiteSpace(GetColumnValue("Transaction Type", hColumns)))
            {
                hBuchung.SetValues(
                    GetDatum(
                        GetColumnValue("Buchungstag", hColumns)),
                    decimal.Parse(
                        (GetColumnValue("Soll", hColumns).Length > 0)
                            ? GetColumnValue("Soll", hColumns)
                            : GetColumnValue("Haben", hColumns),
                        new System.Globalization.CultureInfo("de-DE", false)),
                    m_hBank.Sachkonto,
                    null,
                    GetColumnValue("Verwendungszweck", hColumns),
                    (string.IsNullOrEmpty(GetColumnValue("Begünstigter / Auftraggeber", hColumns))
                        ? ""
                        : m_strMemoSenderRecipientPrefix + GetColumnValue("Begünstigter / Auftraggeber", hColumns).Trim() + "\r\n") +
                    m_strMemoVerwendungszwPrefix + GetColumnValue("Verwendungszweck", hColumns));
            }
            else
            {
                // English rows read Debit, else Credit, with en-US, so "1,234.56" gives 1234.56,
                // and pass "mdy" to GetDatum.
                hBuchung.SetValues(GetDatum(GetColumnValue("Booking date", hColumns), "mdy"),
                    decimal.Parse((GetColumnValue("Debit", hColumns).Length > 0) ? GetColumnValue("Debit", hColumns) : GetColumnValue("Credit", hColumns), new System.Globalization.CultureInfo("en-US", false)),
                    m_hBank.Sachkonto,
                    null,
                    GetColumnValue("Payment Details", hColumns),
                    (string.IsNullOrEmpty(GetColumnValue("Beneficiary / Originator", hColumns)) ? "" : m_strMemoSenderRecipientPrefix + GetColumnValue("Beneficiary / Originator", hColumns).Trim() + "\r\n") +
                        m_strMemoVerwendungszwPrefix + GetColumnValue("Payment Details", hColumns));
            }                                    

            return true;
        }
            
    }
}
