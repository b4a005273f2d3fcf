using System;
using System.Collections.Generic;
using System.Data.Common;

namespace Lanvitra.Basis.Datenbank.Basis
{
    /// <summary>
    /// The booking screens' account locks and the bookings waiting for the text recognition (pool
    /// database). Values go in as parameters.
    /// </summary>
    public abstract partial class AdoNetDB
    {
        public override void InsertKontoLock(int iPoolID, int iMonat, int iKonto)
        {
            using (DbCommand hCommand = this.GetNewCommandObject())
            using (DbConnection hConnection = this.OpenConnection("pool"))
            {
                hCommand.Connection = hConnection;
                hCommand.CommandText = "SELECT COUNT(*) FROM KontoLocks WHERE PoolID = @PoolID AND Monat = @Monat AND KontoID = @KontoID";
                AddParameter(hCommand, "@PoolID", iPoolID);
                AddParameter(hCommand, "@Monat", iMonat);
                AddParameter(hCommand, "@KontoID", iKonto);
                if (Convert.ToInt32(hCommand.ExecuteScalar()) > 0)
                {
                    return;
                }
                hCommand.CommandText = "INSERT INTO KontoLocks (PoolID, Monat, KontoID) VALUES (@PoolID, @Monat, @KontoID)";
                hCommand.ExecuteNonQuery();
            }
        }

        public override List<int> GetOCRWartendeBuchungen()
        {
            List<int> listIDs = new List<int>();
            using (DbCommand cmd = GetNewCommandObject())
            using (DbConnection con = OpenConnection("pool"))
            {
                cmd.Connection = con;
                using (DbDataReader reader = ExecuteReader(cmd, "SELECT ID FROM PoolBuchung WHERE OCRStatus = @Status AND HauptdokumentAnzahl > 0 " +
                    "AND PoolID IN (SELECT ID FROM Pool WHERE GesendetUm IS NULL) ORDER BY ID", "@Status", 0))
                {
                    while (reader.Read())
                        listIDs.Add(Convert.ToInt32(reader[0]));
                }
            }
            return listIDs;
        }
    }
}
