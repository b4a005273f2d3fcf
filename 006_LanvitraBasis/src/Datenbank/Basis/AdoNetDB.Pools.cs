using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using Lanvitra.Basis.Objekte;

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

        public override List<EMailAccount> GetEMailAccounts()
        {
            List<EMailAccount> listAccounts = new List<EMailAccount>();
            using (DbConnection conn = OpenConnection("pool"))
            using (DbCommand cmd = GetNewCommandObject())
            {
                cmd.Connection = conn;
                cmd.CommandText = "SELECT ID, AccountName, Username, Password, ServerIMAPAddress, ServerPort FROM EMailAccount ORDER BY AccountName";
                using (DbDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        listAccounts.Add(new EMailAccount
                        {
                            ID = System.Convert.ToInt32(reader[0]),
                            AccountName = reader[1].ToString(),
                            Username = reader[2].ToString(),
                            Password = reader[3].ToString(),
                            ServerIMAPAddress = reader[4].ToString(),
                            ServerPort = reader.IsDBNull(5) ? 993 : System.Convert.ToInt32(reader[5])
                        });
                    }
                }
            }
            return listAccounts;
        }

        public override void SaveEMailAccount(EMailAccount hAccount)
        {
            using (DbConnection conn = OpenConnection("pool"))
            using (DbCommand cmd = GetNewCommandObject())
            {
                cmd.Connection = conn;
                if (hAccount.ID == -1)
                    cmd.CommandText = "INSERT INTO EMailAccount (AccountName, Username, Password, ServerIMAPAddress, ServerPort) VALUES (@Name, @User, @Password, @Server, @Port)";
                else
                    cmd.CommandText = "UPDATE EMailAccount SET AccountName = @Name, Username = @User, Password = @Password, ServerIMAPAddress = @Server, ServerPort = @Port WHERE ID = @ID";
                AddParameter(cmd, "@Name", DbType.String, hAccount.AccountName ?? string.Empty);
                AddParameter(cmd, "@User", DbType.String, hAccount.Username ?? string.Empty);
                AddParameter(cmd, "@Password", DbType.String, hAccount.Password ?? string.Empty);
                AddParameter(cmd, "@Server", DbType.String, hAccount.ServerIMAPAddress ?? string.Empty);
                AddParameter(cmd, "@Port", DbType.Int32, hAccount.ServerPort);
                if (hAccount.ID != -1)
                    AddParameter(cmd, "@ID", DbType.Int32, hAccount.ID);
                cmd.ExecuteNonQuery();

                if (hAccount.ID == -1)
                {
                    cmd.Parameters.Clear();
                    cmd.CommandText = "SELECT MAX(ID) FROM EMailAccount";
                    hAccount.ID = System.Convert.ToInt32(cmd.ExecuteScalar());
                }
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
