using System;
using System.Collections.Generic;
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
                ExecuteNonQuery(cmd, "DELETE FROM OCRSettings");
                foreach (KeyValuePair<int, Dictionary<string, string>> kv in dictSettings)
                {
                    ExecuteNonQuery(cmd, "INSERT INTO OCRSettings (Konto, Betrag, Beleg, Datum, Faellig, BelegEx) VALUES (@Konto, @Betrag, @Beleg, @Datum, @Faellig, @BelegEx)",
                        "@Konto", kv.Key, "@Betrag", OCRValue(kv.Value, "BETRAG"), "@Beleg", OCRValue(kv.Value, "BELEG"),
                        "@Datum", OCRValue(kv.Value, "DATUM"), "@Faellig", OCRValue(kv.Value, "FAELLIG"), "@BelegEx", OCRValue(kv.Value, "BELEGEX"));
                }
                trans.Commit();
            }
        }

        private static string OCRValue(Dictionary<string, string> dict, string strKey)
        {
            string strValue;
            return dict.TryGetValue(strKey, out strValue) && strValue != null ? strValue : string.Empty;
        }

        public override List<EMailAccount> GetEMailAccounts()
        {
            List<EMailAccount> listAccounts = new List<EMailAccount>();
            using (DbConnection conn = OpenConnection("pool"))
            using (DbCommand cmd = GetNewCommandObject())
            {
                cmd.Connection = conn;
                using (DbDataReader reader = ExecuteReader(cmd, "SELECT ID, AccountName, Username, Password, ServerIMAPAddress, ServerPort FROM EMailAccount ORDER BY AccountName"))
                {
                    while (reader.Read())
                    {
                        listAccounts.Add(new EMailAccount
                        {
                            ID = Convert.ToInt32(reader[0]),
                            AccountName = reader[1].ToString(),
                            Username = reader[2].ToString(),
                            Password = reader[3].ToString(),
                            ServerIMAPAddress = reader[4].ToString(),
                            ServerPort = reader.IsDBNull(5) ? 993 : Convert.ToInt32(reader[5])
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
                object[] aParameters =
                {
                    "@Name", hAccount.AccountName ?? string.Empty, "@User", hAccount.Username ?? string.Empty,
                    "@Password", hAccount.Password ?? string.Empty, "@Server", hAccount.ServerIMAPAddress ?? string.Empty,
                    "@Port", hAccount.ServerPort, "@ID", hAccount.ID
                };
                if (hAccount.ID != -1)
                {
                    ExecuteNonQuery(cmd, "UPDATE EMailAccount SET AccountName = @Name, Username = @User, Password = @Password, ServerIMAPAddress = @Server, ServerPort = @Port WHERE ID = @ID", aParameters);
                    return;
                }
                ExecuteNonQuery(cmd, "INSERT INTO EMailAccount (AccountName, Username, Password, ServerIMAPAddress, ServerPort) VALUES (@Name, @User, @Password, @Server, @Port)", aParameters);
                cmd.Parameters.Clear();
                hAccount.ID = GetSqlLastInsertedRowID(cmd);
            }
        }
    }
}
