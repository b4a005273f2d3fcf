using System;
using System.Data.Common;
using Lanvitra.Basis.Objekte.Kassenbuch;

namespace Lanvitra.Basis.Datenbank.Basis
{
    /// <summary>
    /// The booking screens' writes: account locks (pool database) and cash-book entries
    /// (Kassenbuch\Kassenbuch). Values go in as parameters.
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

        public override void WriteKassenbuchBuchung(KassenbuchBuchung hEntry)
        {
            using (DbCommand hCommand = this.GetNewCommandObject())
            using (DbConnection hConnection = this.OpenConnection("Kassenbuch\\Kassenbuch"))
            {
                hCommand.Connection = hConnection;
                AddParameter(hCommand, "@PoolBuchungID", hEntry.PoolBuchungID);
                AddParameter(hCommand, "@Kasse", hEntry.Kasse);
                AddParameter(hCommand, "@KassenLfdNr", hEntry.KassenLfdNr);
                AddParameter(hCommand, "@Datum", hEntry.Datum);
                AddParameter(hCommand, "@Betrag", hEntry.Betrag);
                AddParameter(hCommand, "@Bestand", hEntry.Bestand);
                AddParameter(hCommand, "@Buchungstext", hEntry.Buchungstext);
                AddParameter(hCommand, "@AngelegtVon", hEntry.AngelegtVon);
                AddParameter(hCommand, "@AngelegtUm", hEntry.AngelegtUm);
                if (hEntry.ID == 0)
                {
                    hCommand.CommandText = "INSERT INTO KassenbuchBuchung (PoolBuchungID, Kasse, KassenLfdNr, Datum, Betrag, Bestand, Buchungstext, AngelegtVon, AngelegtUm) " +
                        "VALUES (@PoolBuchungID, @Kasse, @KassenLfdNr, @Datum, @Betrag, @Bestand, @Buchungstext, @AngelegtVon, @AngelegtUm)";
                    hCommand.ExecuteNonQuery();

                    hCommand.Parameters.Clear();
                    hCommand.CommandText = "SELECT MAX(ID) FROM KassenbuchBuchung";
                    hEntry.ID = Convert.ToInt32(hCommand.ExecuteScalar());
                }
                else
                {
                    AddParameter(hCommand, "@ID", hEntry.ID);
                    hCommand.CommandText = "UPDATE KassenbuchBuchung SET PoolBuchungID = @PoolBuchungID, Kasse = @Kasse, KassenLfdNr = @KassenLfdNr, Datum = @Datum, " +
                        "Betrag = @Betrag, Bestand = @Bestand, Buchungstext = @Buchungstext, AngelegtVon = @AngelegtVon, AngelegtUm = @AngelegtUm WHERE ID = @ID";
                    hCommand.ExecuteNonQuery();
                }

                hCommand.Parameters.Clear();
                AddParameter(hCommand, "@ID", hEntry.ID);
                hCommand.CommandText = "DELETE FROM KassenbuchBeleg WHERE KassenbuchungID = @ID";
                hCommand.ExecuteNonQuery();
                hCommand.CommandText = "INSERT INTO KassenbuchBeleg (KassenbuchungID, Nr, Datei) VALUES (@ID, @Nr, @Datei)";
                for (int i = 0; i < hEntry.Belege.Count; i++)
                {
                    hCommand.Parameters.Clear();
                    AddParameter(hCommand, "@ID", hEntry.ID);
                    AddParameter(hCommand, "@Nr", i);
                    AddParameter(hCommand, "@Datei", hEntry.Belege[i]);
                    hCommand.ExecuteNonQuery();
                }
            }
        }

        public override void MarkKassenbuchBuchungGeloescht(int iPoolBuchungID, DateTime dtGeloeschtUm, string strGeloeschtVon)
        {
            using (DbCommand hCommand = this.GetNewCommandObject())
            using (DbConnection hConnection = this.OpenConnection("Kassenbuch\\Kassenbuch"))
            {
                hCommand.Connection = hConnection;
                hCommand.CommandText = "UPDATE KassenbuchBuchung SET GeloeschtUm = @GeloeschtUm, GeloeschtVon = @GeloeschtVon WHERE PoolBuchungID = @PoolBuchungID AND GeloeschtUm IS NULL";
                AddParameter(hCommand, "@GeloeschtUm", dtGeloeschtUm);
                AddParameter(hCommand, "@GeloeschtVon", strGeloeschtVon);
                AddParameter(hCommand, "@PoolBuchungID", iPoolBuchungID);
                hCommand.ExecuteNonQuery();
            }
        }
    }
}
