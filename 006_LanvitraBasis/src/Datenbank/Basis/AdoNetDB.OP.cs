using System;
using System.Collections.Generic;
using System.Data.Common;
using Lanvitra.Basis.Objekte.OPWesen;

namespace Lanvitra.Basis.Datenbank.Basis
{
    /// <summary>
    /// The changes of the open-item dialogs: a ledger item's changes are rows of MahnStufen in the
    /// master-data pool (the newest pool's row per item and split wins, see GetOPDict), a pool
    /// item's changes are rows of PoolOPSplit.
    /// </summary>
    public abstract partial class AdoNetDB : DatabaseBridge
    {
        public override void SaveOPUpdates(OP hOP)
        {
            using (DbConnection hConnection = this.OpenConnection("pool"))
            {
                // A part of a split item carries its own amount; an unsplit item keeps the amount
                // of its booking.
                WriteOPRow(hConnection, hOP, hOP.m_iSplitNr, hOP.m_iSplitNr != 0 ? (hOP.m_decBetragHaben ?? hOP.m_decBetragSoll) : null);
            }
        }

        public override void SaveOPSplits(OP hOP, List<OPSplit> listSplits)
        {
            using (DbConnection hConnection = this.OpenConnection("pool"))
            {
                int iNextNr = GetMaxOPSplitNr(hConnection, hOP) + 1;
                bool bFirst = true;
                foreach (OPSplit hSplit in listSplits)
                {
                    // The first part keeps the number of a split item; the others get new numbers.
                    hSplit.m_iSplitNr = (bFirst && hOP.m_iSplitNr != 0) ? hOP.m_iSplitNr : iNextNr++;
                    bFirst = false;

                    OP hPart = new OP
                    {
                        ID = hOP.ID,
                        m_bInPool = hOP.m_bInPool,
                        m_iSplitNr = hSplit.m_iSplitNr,
                        m_strBelegNumber = hOP.m_strBelegNumber,
                        m_strBuchungstext = hSplit.m_strBuchungstext,
                        m_strRefNr = hOP.m_strRefNr,
                        m_strOPMemo = hSplit.m_strOPMemo,
                        m_strWaehrung = hOP.m_strWaehrung,
                        m_decWaehrungBetrag = hSplit.m_decBetragWaehrung,
                        m_decBetragHaben = hSplit.m_decBetragHaben,
                        m_decBetragSoll = hSplit.m_decBetragSoll,
                        m_decSkonto = hOP.m_decSkonto,
                        m_decInterest = hOP.m_decInterest,
                        DecFees = hOP.DecFees,
                        m_dtDate = hOP.m_dtDate,
                        m_dtFaelligBrutto = hSplit.m_dtFaelligBrutto,
                        m_dtFaelligSkonto = hSplit.m_dtFaelligSkonto,
                        m_dtMahn1 = hOP.m_dtMahn1,
                        m_dtMahn2 = hOP.m_dtMahn2,
                        m_dtMahn3 = hOP.m_dtMahn3,
                        m_status = hOP.m_status,
                        m_bIsPayed = hOP.m_bIsPayed,
                        m_bUnberechtigteSkontierung = hOP.m_bUnberechtigteSkontierung
                    };
                    WriteOPRow(hConnection, hPart, hPart.m_iSplitNr, hSplit.m_decBetragHaben ?? hSplit.m_decBetragSoll);
                }
            }
        }

        /// <summary>
        /// The highest split number stored for the item.
        /// </summary>
        private int GetMaxOPSplitNr(DbConnection hConnection, OP hOP)
        {
            using (DbCommand hCommand = this.GetNewCommandObject())
            {
                hCommand.Connection = hConnection;
                if (hOP.m_bInPool)
                {
                    hCommand.CommandText = "SELECT MAX(SplitNr) FROM PoolOPSplit WHERE BuchungsID = @ID";
                    AddOPParameter(hCommand, "@ID", hOP.IntID);
                }
                else
                {
                    hCommand.CommandText = "SELECT MAX(SplitNr) FROM MahnStufen WHERE OPNR = @ID";
                    AddOPParameter(hCommand, "@ID", hOP.ID);
                }
                object hResult = hCommand.ExecuteScalar();
                return (hResult == null || hResult is DBNull) ? Math.Max(hOP.m_iSplitNr, 0) : Math.Max(Convert.ToInt32(hResult), hOP.m_iSplitNr);
            }
        }

        /// <summary>
        /// Replaces the stored row of the item's split by the item's data.
        /// </summary>
        private void WriteOPRow(DbConnection hConnection, OP hOP, int iSplitNr, decimal? decBetrag)
        {
            using (DbCommand hDelete = this.GetNewCommandObject())
            using (DbCommand hInsert = this.GetNewCommandObject())
            {
                hDelete.Connection = hConnection;
                hInsert.Connection = hConnection;
                if (hOP.m_bInPool)
                {
                    hDelete.CommandText = "DELETE FROM PoolOPSplit WHERE BuchungsID = @ID AND SplitNr = @SplitNr";
                    AddOPParameter(hDelete, "@ID", hOP.IntID);
                    AddOPParameter(hDelete, "@SplitNr", iSplitNr);

                    hInsert.CommandText = "INSERT INTO PoolOPSplit (BuchungsID, SplitNr, Faellig, FaelligSkonto, Gezahlt, Betrag, Ausgeziffert, Buchungstext, BelegNummer, Datum, Skontosatz, Status, UnberechtSkonto, Mahn1, Mahn2, Mahn3, RefNr, Währung, WährungBetrag, OPMemo) " +
                        "VALUES (@ID, @SplitNr, @Faellig, @FaelligSkonto, @Gezahlt, @Betrag, @Ausgeziffert, @Buchungstext, @BelegNummer, @Datum, @Skontosatz, @Status, @UnberechtSkonto, @Mahn1, @Mahn2, @Mahn3, @RefNr, @Waehrung, @WaehrungBetrag, @OPMemo)";
                    AddOPParameter(hInsert, "@ID", hOP.IntID);
                }
                else
                {
                    int iStammPool = GetStammdatenPoolIDForChange();
                    hDelete.CommandText = "DELETE FROM MahnStufen WHERE OPNR = @ID AND SplitNr = @SplitNr AND StammdatenPoolID = @Pool";
                    AddOPParameter(hDelete, "@ID", hOP.ID);
                    AddOPParameter(hDelete, "@SplitNr", iSplitNr);
                    AddOPParameter(hDelete, "@Pool", iStammPool);

                    hInsert.CommandText = "INSERT INTO MahnStufen (OPNR, StammdatenPoolID, SplitNr, Faellig, FaelligSkonto, Gezahlt, Betrag, Ausgeziffert, Buchungstext, BelegNummer, Datum, Skontosatz, Status, UnberechtigteSkontierung, Mahn1, Mahn2, Mahn3, RefNr, Währung, WährungBetrag, Zinsen, Gebuehren, OPMemo) " +
                        "VALUES (@ID, @Pool, @SplitNr, @Faellig, @FaelligSkonto, @Gezahlt, @Betrag, @Ausgeziffert, @Buchungstext, @BelegNummer, @Datum, @Skontosatz, @Status, @UnberechtSkonto, @Mahn1, @Mahn2, @Mahn3, @RefNr, @Waehrung, @WaehrungBetrag, @Zinsen, @Gebuehren, @OPMemo)";
                    AddOPParameter(hInsert, "@ID", hOP.ID);
                    AddOPParameter(hInsert, "@Pool", iStammPool);
                    AddOPParameter(hInsert, "@Zinsen", hOP.m_decInterest);
                    AddOPParameter(hInsert, "@Gebuehren", hOP.DecFees);
                }

                AddOPParameter(hInsert, "@SplitNr", iSplitNr);
                AddOPParameter(hInsert, "@Faellig", hOP.m_dtFaelligBrutto);
                AddOPParameter(hInsert, "@FaelligSkonto", hOP.m_dtFaelligSkonto);
                AddOPParameter(hInsert, "@Gezahlt", hOP.m_bIsPayed);
                AddOPParameter(hInsert, "@Betrag", decBetrag);
                AddOPParameter(hInsert, "@Ausgeziffert", false);
                AddOPParameter(hInsert, "@Buchungstext", hOP.m_strBuchungstext);
                AddOPParameter(hInsert, "@BelegNummer", hOP.m_strBelegNumber);
                AddOPParameter(hInsert, "@Datum", hOP.m_dtDate);
                AddOPParameter(hInsert, "@Skontosatz", hOP.m_decSkonto);
                AddOPParameter(hInsert, "@Status", (int)hOP.m_status);
                AddOPParameter(hInsert, "@UnberechtSkonto", hOP.m_bUnberechtigteSkontierung);
                AddOPParameter(hInsert, "@Mahn1", hOP.m_dtMahn1);
                AddOPParameter(hInsert, "@Mahn2", hOP.m_dtMahn2);
                AddOPParameter(hInsert, "@Mahn3", hOP.m_dtMahn3);
                AddOPParameter(hInsert, "@RefNr", hOP.m_strRefNr);
                // A foreign-currency part stores the currency amount as Betrag and the booking
                // amount beside the currency (as GetOPDict reads it back).
                AddOPParameter(hInsert, "@Waehrung", string.IsNullOrEmpty(hOP.m_strWaehrung) ? null : hOP.m_strWaehrung);
                AddOPParameter(hInsert, "@WaehrungBetrag", string.IsNullOrEmpty(hOP.m_strWaehrung) ? null : hOP.m_decWaehrungBetrag);
                AddOPParameter(hInsert, "@OPMemo", hOP.m_strOPMemo);

                using (DbTransaction hTransaction = hConnection.BeginTransaction())
                {
                    hDelete.Transaction = hTransaction;
                    hInsert.Transaction = hTransaction;
                    hDelete.ExecuteNonQuery();
                    hInsert.ExecuteNonQuery();
                    hTransaction.Commit();
                }
            }
        }

        private static void AddOPParameter(DbCommand hCommand, string strName, object hValue)
        {
            DbParameter hParameter = hCommand.CreateParameter();
            hParameter.ParameterName = strName;
            hParameter.Value = hValue ?? DBNull.Value;
            hCommand.Parameters.Add(hParameter);
        }
    }
}
