using System;
using System.Collections.Generic;
using System.Data.Common;
using Lanvitra.Basis.Objekte.OPWesen;

namespace Lanvitra.Basis.Datenbank.Basis
{
    /// <summary>
    /// The changes of the open-item dialogs: a ledger item's changes are rows of MahnStufen in the
    /// master-data pool (the newest pool's row per item and split wins, see GetOPDict), a pool
    /// item's changes are rows of PoolOPSplit, a merged item's its row of (Pool)OPZusammen.
    /// </summary>
    public abstract partial class AdoNetDB : DatabaseBridge
    {
        public override void SaveOPUpdates(OP hOP)
        {
            using (DbConnection hConnection = this.OpenConnection("pool"))
            {
                // A merged item is its own row of (Pool)OPZusammen.
                if (hOP.m_bIsMerged)
                {
                    WriteMergedOPRow(hConnection, hOP, null);
                    return;
                }
                // A part of a split item carries its own amount; an unsplit item keeps the amount
                // of its booking.
                WriteOPRow(hConnection, hOP, hOP.m_iSplitNr, hOP.m_iSplitNr != 0 ? (hOP.m_decBetragHaben ?? hOP.m_decBetragSoll) : null);
            }
        }

        public override void SaveOPSplits(OP hOP, List<OPSplit> listSplits)
        {
            using (DbConnection hConnection = this.OpenConnection("pool"))
            {
                // A merged item: the first part stays its row, each further part becomes a merged
                // item of its own.
                if (hOP.m_bIsMerged)
                {
                    for (int i = 0; i < listSplits.Count; i++)
                        WriteMergedOPRow(hConnection, hOP, listSplits[i], i > 0);
                    return;
                }
                // A pool item read with its stored changes (split 0) is replaced by its parts.
                if (hOP.m_bInPool && hOP.m_iSplitNr == 0)
                {
                    using (DbCommand hCommand = this.GetNewCommandObject())
                    {
                        hCommand.Connection = hConnection;
                        ExecuteNonQuery(hCommand, "DELETE FROM PoolOPSplit WHERE BuchungsID = @ID AND SplitNr = 0", "@ID", hOP.IntID);
                    }
                }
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
        /// Stores the data of a merged item in its row of OPZusammen (PoolOPZusammen for pool
        /// items); with a part of a split its amount, due dates, text and memo, with bNew as a new
        /// merged item copied from the item's row (the part gets the new item's ID).
        /// </summary>
        private void WriteMergedOPRow(DbConnection hConnection, OP hOP, OPSplit hSplit, bool bNew = false)
        {
            string strTable = hOP.m_bInPool ? "PoolOPZusammen" : "OPZusammen";
            using (DbCommand hCommand = this.GetNewCommandObject())
            {
                hCommand.Connection = hConnection;
                object[] aValues = new object[]
                {
                    "@ID", hOP.IntID, "@Beleg", hOP.m_strBelegNumber, "@Datum", hOP.m_dtDate, "@Skonto", hOP.m_decSkonto, "@Status", (int)hOP.m_status,
                    "@Unberecht", hOP.m_bUnberechtigteSkontierung, "@Gezahlt", hOP.m_bIsPayed, "@Mahn1", hOP.m_dtMahn1, "@Mahn2", hOP.m_dtMahn2, "@Mahn3", hOP.m_dtMahn3,
                    "@RefNr", hOP.m_strRefNr,
                    "@Haben", hSplit == null ? hOP.m_decBetragHaben : hSplit.m_decBetragHaben, "@Soll", hSplit == null ? hOP.m_decBetragSoll : hSplit.m_decBetragSoll,
                    "@Faellig", (hSplit == null ? hOP.m_dtFaelligBrutto : hSplit.m_dtFaelligBrutto) ?? DateTime.Today,
                    "@FSkonto", (hSplit == null ? hOP.m_dtFaelligSkonto : hSplit.m_dtFaelligSkonto) ?? (hSplit == null ? hOP.m_dtFaelligBrutto : hSplit.m_dtFaelligBrutto) ?? DateTime.Today,
                    "@Text", hSplit == null ? hOP.m_strBuchungstext : hSplit.m_strBuchungstext, "@Memo", hSplit == null ? hOP.m_strOPMemo : hSplit.m_strOPMemo
                };
                if (!bNew)
                {
                    ExecuteNonQuery(hCommand, "UPDATE " + strTable + " SET BetragHaben = @Haben, BetragSoll = @Soll, Faellig = @Faellig, FaelligSkonto = @FSkonto, Buchungstext = @Text, " +
                        "Gezahlt = @Gezahlt, BelegNummer = @Beleg, Datum = @Datum, Skontosatz = @Skonto, Status = @Status, UnberechtSkonto = @Unberecht, Mahn1 = @Mahn1, Mahn2 = @Mahn2, " +
                        "Mahn3 = @Mahn3, RefNr = @RefNr, OPMemo = @Memo WHERE ID = @ID", aValues);
                    return;
                }
                string strKeep = hOP.m_bInPool ? "PoolID" : "StammdatenPoolID";
                ExecuteNonQuery(hCommand, "INSERT INTO " + strTable + " (" + strKeep + ", Konto, BetragHaben, BetragSoll, Faellig, FaelligSkonto, Buchungstext, Gezahlt, Ausgeziffert, " +
                    "BelegNummer, Datum, Skontosatz, Status, UnberechtSkonto, Mahn1, Mahn2, Mahn3, MwSt, RefNr, Währung, WährungBetrag, WährungsKurs, OPMemo) SELECT " + strKeep + ", Konto, " +
                    "@Haben, @Soll, @Faellig, @FSkonto, @Text, @Gezahlt, 0, @Beleg, @Datum, @Skonto, @Status, @Unberecht, @Mahn1, @Mahn2, @Mahn3, MwSt, @RefNr, Währung, WährungBetrag, " +
                    "WährungsKurs, @Memo FROM " + strTable + " WHERE ID = @ID", aValues);
                hCommand.Parameters.Clear();
                hSplit.m_strID = GetSqlLastInsertedRowID(hCommand).ToString();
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
                    AddParameter(hCommand, "@ID", hOP.IntID);
                }
                else
                {
                    hCommand.CommandText = "SELECT MAX(SplitNr) FROM MahnStufen WHERE OPNR = @ID";
                    AddParameter(hCommand, "@ID", hOP.ID);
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
                    AddParameter(hDelete, "@ID", hOP.IntID);
                    AddParameter(hDelete, "@SplitNr", iSplitNr);

                    hInsert.CommandText = "INSERT INTO PoolOPSplit (BuchungsID, SplitNr, Faellig, FaelligSkonto, Gezahlt, Betrag, Ausgeziffert, Buchungstext, BelegNummer, Datum, Skontosatz, Status, UnberechtSkonto, Mahn1, Mahn2, Mahn3, RefNr, Währung, WährungBetrag, OPMemo) " +
                        "VALUES (@ID, @SplitNr, @Faellig, @FaelligSkonto, @Gezahlt, @Betrag, @Ausgeziffert, @Buchungstext, @BelegNummer, @Datum, @Skontosatz, @Status, @UnberechtSkonto, @Mahn1, @Mahn2, @Mahn3, @RefNr, @Waehrung, @WaehrungBetrag, @OPMemo)";
                    AddParameter(hInsert, "@ID", hOP.IntID);
                }
                else
                {
                    int iStammPool = GetStammdatenPoolIDForChange();
                    hDelete.CommandText = "DELETE FROM MahnStufen WHERE OPNR = @ID AND SplitNr = @SplitNr AND StammdatenPoolID = @Pool";
                    AddParameter(hDelete, "@ID", hOP.ID);
                    AddParameter(hDelete, "@SplitNr", iSplitNr);
                    AddParameter(hDelete, "@Pool", iStammPool);

                    hInsert.CommandText = "INSERT INTO MahnStufen (OPNR, StammdatenPoolID, SplitNr, Faellig, FaelligSkonto, Gezahlt, Betrag, Ausgeziffert, Buchungstext, BelegNummer, Datum, Skontosatz, Status, UnberechtigteSkontierung, Mahn1, Mahn2, Mahn3, RefNr, Währung, WährungBetrag, Zinsen, Gebuehren, OPMemo) " +
                        "VALUES (@ID, @Pool, @SplitNr, @Faellig, @FaelligSkonto, @Gezahlt, @Betrag, @Ausgeziffert, @Buchungstext, @BelegNummer, @Datum, @Skontosatz, @Status, @UnberechtSkonto, @Mahn1, @Mahn2, @Mahn3, @RefNr, @Waehrung, @WaehrungBetrag, @Zinsen, @Gebuehren, @OPMemo)";
                    AddParameter(hInsert, "@ID", hOP.ID);
                    AddParameter(hInsert, "@Pool", iStammPool);
                    AddParameter(hInsert, "@Zinsen", hOP.m_decInterest);
                    AddParameter(hInsert, "@Gebuehren", hOP.DecFees);
                }

                AddParameter(hInsert, "@SplitNr", iSplitNr);
                AddParameter(hInsert, "@Faellig", hOP.m_dtFaelligBrutto);
                AddParameter(hInsert, "@FaelligSkonto", hOP.m_dtFaelligSkonto);
                AddParameter(hInsert, "@Gezahlt", hOP.m_bIsPayed);
                AddParameter(hInsert, "@Betrag", decBetrag);
                AddParameter(hInsert, "@Ausgeziffert", false);
                AddParameter(hInsert, "@Buchungstext", hOP.m_strBuchungstext);
                AddParameter(hInsert, "@BelegNummer", hOP.m_strBelegNumber);
                AddParameter(hInsert, "@Datum", hOP.m_dtDate);
                AddParameter(hInsert, "@Skontosatz", hOP.m_decSkonto);
                AddParameter(hInsert, "@Status", (int)hOP.m_status);
                AddParameter(hInsert, "@UnberechtSkonto", hOP.m_bUnberechtigteSkontierung);
                AddParameter(hInsert, "@Mahn1", hOP.m_dtMahn1);
                AddParameter(hInsert, "@Mahn2", hOP.m_dtMahn2);
                AddParameter(hInsert, "@Mahn3", hOP.m_dtMahn3);
                AddParameter(hInsert, "@RefNr", hOP.m_strRefNr);
                // A foreign-currency part stores the currency amount as Betrag and the booking
                // amount beside the currency (as GetOPDict reads it back).
                AddParameter(hInsert, "@Waehrung", string.IsNullOrEmpty(hOP.m_strWaehrung) ? null : hOP.m_strWaehrung);
                AddParameter(hInsert, "@WaehrungBetrag", string.IsNullOrEmpty(hOP.m_strWaehrung) ? null : hOP.m_decWaehrungBetrag);
                AddParameter(hInsert, "@OPMemo", hOP.m_strOPMemo);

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
    }
}
