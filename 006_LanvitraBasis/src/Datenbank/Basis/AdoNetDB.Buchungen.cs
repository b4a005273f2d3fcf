using System;
using System.Data.Common;

namespace Lanvitra.Basis.Datenbank.Basis
{
    /// <summary>
    /// The booking screens' account locks (pool database). Values go in as parameters.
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
    }
}
