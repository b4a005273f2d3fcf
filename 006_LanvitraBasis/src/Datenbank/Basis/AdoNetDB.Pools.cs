using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace Lanvitra.Basis.Datenbank.Basis
{
    public abstract partial class AdoNetDB : DatabaseBridge
    {
        public override void SaveOCRSettings(Dictionary<int, Dictionary<string, string>> dictSettings)
        {
            using (DbConnection conn = OpenConnection("pool"))
            using (DbTransaction trans = conn.BeginTransaction())
            using (DbCommand cmd = GetNewCommandObject())
            {
                cmd.Connection = conn;
                cmd.Transaction = trans;
                cmd.CommandText = "DELETE FROM OCRSettings";
                cmd.ExecuteNonQuery();

                cmd.CommandText = "INSERT INTO OCRSettings (Konto, Betrag, Beleg, Datum, Faellig, BelegEx) VALUES (@Konto, @Betrag, @Beleg, @Datum, @Faellig, @BelegEx)";
                foreach (KeyValuePair<int, Dictionary<string, string>> kv in dictSettings)
                {
                    cmd.Parameters.Clear();
                    AddParameter(cmd, "@Konto", DbType.Int32, kv.Key);
                    AddParameter(cmd, "@Betrag", DbType.String, Value(kv.Value, "BETRAG"));
                    AddParameter(cmd, "@Beleg", DbType.String, Value(kv.Value, "BELEG"));
                    AddParameter(cmd, "@Datum", DbType.String, Value(kv.Value, "DATUM"));
                    AddParameter(cmd, "@Faellig", DbType.String, Value(kv.Value, "FAELLIG"));
                    AddParameter(cmd, "@BelegEx", DbType.String, Value(kv.Value, "BELEGEX"));
                    cmd.ExecuteNonQuery();
                }
                trans.Commit();
            }
        }

        private static string Value(Dictionary<string, string> dict, string strKey)
        {
            string strValue;
            return dict.TryGetValue(strKey, out strValue) && strValue != null ? strValue : string.Empty;
        }

        private static void AddParameter(DbCommand cmd, string strName, DbType type, object value)
        {
            DbParameter p = cmd.CreateParameter();
            p.ParameterName = strName;
            p.DbType = type;
            p.Value = value;
            cmd.Parameters.Add(p);
        }
    }
}
