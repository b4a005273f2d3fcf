using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.IO;
using System.Linq;
using Lanvitra.Basis.Enums;
using Lanvitra.Basis.Objekte;
using Lanvitra.Basis.Objekte.Buchungen;
using Lanvitra.Basis.Objekte.Finanzen;
using Lanvitra.Basis.Objekte.Kassenbuch;
using Lanvitra.Basis.Objekte.Konten;
using Lanvitra.Basis.Objekte.OPWesen;
using Lanvitra.Basis.Optionen;
using Lanvitra.Basis.Util;

namespace Lanvitra.Basis.Datenbank.Basis
{
    /// <summary>
    /// The members the screens and the other AdoNetDB pieces call and none of the pieces holds:
    /// bookings with their lines, receipts and cost-centre shares, accounts and master data, cash
    /// accounts and the cash book, open items, options of the online interfaces. New SQL takes its
    /// values as parameters (AddParameter keeps the value conventions of the given SQL: dates as
    /// 'yyyy-MM-ddTHH:mm:ss', booleans 0/1, decimals as invariant text).
    /// </summary>
    public abstract partial class AdoNetDB : DatabaseBridge
    {
        #region Helpers

        /// <summary>
        /// Suppliers per ledger year and the time of their last load (as GetDebitors).
        /// </summary>
        protected Dictionary<int, List<Kreditor>> m_cachedKreditors;
        protected DateTime? m_KreditorCacheTimestamp;

        /// <summary>
        /// General ledger accounts per ledger year.
        /// </summary>
        protected Dictionary<int, Dictionary<int, Sachkonto>> m_cachedSachkonten;

        /// <summary>
        /// Adds a parameter; null becomes NULL, dates the sortable text, booleans 0/1, decimals
        /// invariant text, enums their number.
        /// </summary>
        protected DbParameter AddParameter(DbCommand cmd, string strName, object value)
        {
            DbParameter p = cmd.CreateParameter();
            p.ParameterName = strName;
            p.Value = GetDbValue(value);
            cmd.Parameters.Add(p);
            return p;
        }

        protected static object GetDbValue(object value)
        {
            if (value == null)
                return DBNull.Value;
            if (value is DateTime)
                return ((DateTime)value).ToString("s", DateTimeFormatInfo.InvariantInfo);
            if (value is bool)
                return ((bool)value) ? 1 : 0;
            if (value is decimal)
                return ((decimal)value).ToString(CultureInfo.InvariantCulture);
            if (value is Enum)
                return Convert.ToInt64(value);
            if (value is char)
                return value.ToString();
            return value;
        }

        /// <summary>
        /// Sets the command text and its parameters (name, value pairs) in place of the old ones.
        /// </summary>
        private void SetCommand(DbCommand cmd, string strSQL, object[] aParameters)
        {
            cmd.Parameters.Clear();
            cmd.CommandText = strSQL;
            for (int i = 0; i + 1 < aParameters.Length; i += 2)
                AddParameter(cmd, (string)aParameters[i], aParameters[i + 1]);
        }

        /// <summary>
        /// Runs the command text with the given parameters (name, value pairs) and returns the
        /// rows touched.
        /// </summary>
        protected int ExecuteNonQuery(DbCommand cmd, string strSQL, params object[] aParameters)
        {
            SetCommand(cmd, strSQL, aParameters);
            return cmd.ExecuteNonQuery();
        }

        protected DbDataReader ExecuteReader(DbCommand cmd, string strSQL, params object[] aParameters)
        {
            SetCommand(cmd, strSQL, aParameters);
            return cmd.ExecuteReader();
        }

        protected object ExecuteScalar(DbCommand cmd, string strSQL, params object[] aParameters)
        {
            SetCommand(cmd, strSQL, aParameters);
            object o = cmd.ExecuteScalar();
            return o == DBNull.Value ? null : o;
        }

        /// <summary>
        /// The ordinal of a column of the reader, -1 when the reader has none of that name.
        /// </summary>
        protected static int GetOrdinalOrNone(DbDataReader reader, string strColumn)
        {
            for (int i = 0; i < reader.FieldCount; i++)
                if (string.Equals(reader.GetName(i), strColumn, StringComparison.OrdinalIgnoreCase))
                    return i;
            return -1;
        }

        protected static bool IsLedgerTrue(object value)
        {
            return value != null && value != DBNull.Value && value.ToString() == "T";
        }

        /// <summary>
        /// A ledger date (ddMMyy, yyMMdd, yyyyMMdd, ddMMyyyy as named) as date; null when empty or
        /// not a date. Two-digit years below 30 are 20xx.
        /// </summary>
        protected static DateTime? ParseLedgerDate(object value, string strFormat)
        {
            if (value == null || value == DBNull.Value)
                return null;
            string str = value.ToString().Trim();
            if (str.Length == 0)
                return null;
            if (strFormat == "ddMMyy" && str.Length == 6)
            {
                int iYear = Convert.ToInt32(str.Substring(4, 2));
                str = str.Substring(0, 4) + (iYear < 30 ? "20" : "19") + str.Substring(4, 2);
                strFormat = "ddMMyyyy";
            }
            else if (strFormat == "yyMMdd" && str.Length == 6)
            {
                int iYear = Convert.ToInt32(str.Substring(0, 2));
                str = (iYear < 30 ? "20" : "19") + str;
                strFormat = "yyyyMMdd";
            }
            DateTime dt;
            if (DateTime.TryParseExact(str, strFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out dt))
                return dt;
            return null;
        }

        /// <summary>
        /// The open master-data pool changes go to; one is created when none is open.
        /// </summary>
        protected int GetStammdatenPoolIDForChange()
        {
            int iID = AppContext.Context.CurrentStammdatenPoolID;
            if (iID > 0)
                return iID;
            iID = GetCurrentStammdatenPoolID();
            if (iID == -1)
                iID = CreateStammdatenPool();
            AppContext.Context.CurrentStammdatenPoolID = iID;
            return iID;
        }

        /// <summary>
        /// The short name of the user at work, empty without one.
        /// </summary>
        protected static string GetCurrentKuerzel()
        {
            return AppContext.Context.CurrentBearbeiter != null ? AppContext.Context.CurrentBearbeiter.Kuerzel : string.Empty;
        }

        protected static List<int> ParseIntList(string str)
        {
            List<int> list = new List<int>();
            if (string.IsNullOrWhiteSpace(str))
                return list;
            foreach (string s in str.Split(new char[] { ',', ';', ' ' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int i;
                if (int.TryParse(s.Trim(), out i))
                    list.Add(i);
            }
            return list;
        }

        protected static string JoinIntList(IEnumerable<int> list)
        {
            return list == null ? null : string.Join(",", list.Select(i => i.ToString(CultureInfo.InvariantCulture)));
        }

        #endregion

        #region Client, users

        /// <summary>
        /// The client's id in the ledger (Optionen.MandantID of the pool database); empty when
        /// none is set.
        /// </summary>
        public string GetD24ID()
        {
            using (DbCommand cmd = GetNewCommandObject())
            using (DbConnection con = OpenConnection("pool"))
            {
                cmd.Connection = con;
                cmd.CommandText = "SELECT MandantID FROM Optionen";
                using (DbDataReader reader = cmd.ExecuteReader())
                {
                    if (reader.Read() && !reader.IsDBNull(0))
                        return reader[0].ToString();
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// The chart of accounts of the ledger: INI keys mandant.kontenrahmen.sachkontolaenge,
        /// .personenkontolaenge, .erloesklasse, .kostenklasse1-5, .warenklasse and
        /// .konjunkturpaketwaren (1 = goods accounts switched for the 2020 VAT cut).
        /// </summary>
        public override Kontenrahmen GetKontenrahmen()
        {
            Kontenrahmen hRahmen = new Kontenrahmen();
            hRahmen.m_iSachkontoLength = GetIniInt("mandant.kontenrahmen.sachkontolaenge");
            hRahmen.m_iPersonenkontoLength = GetIniInt("mandant.kontenrahmen.personenkontolaenge");
            hRahmen.m_iErloesKlasse = GetIniInt("mandant.kontenrahmen.erloesklasse");
            hRahmen.m_iKostenKlasse1 = GetIniInt("mandant.kontenrahmen.kostenklasse1");
            hRahmen.m_iKostenKlasse2 = GetIniInt("mandant.kontenrahmen.kostenklasse2");
            hRahmen.m_iKostenKlasse3 = GetIniInt("mandant.kontenrahmen.kostenklasse3");
            hRahmen.m_iKostenKlasse4 = GetIniInt("mandant.kontenrahmen.kostenklasse4");
            hRahmen.m_iKostenKlasse5 = GetIniInt("mandant.kontenrahmen.kostenklasse5");
            hRahmen.m_iWarenKlasse = GetIniInt("mandant.kontenrahmen.warenklasse");
            hRahmen.KonjunkturPaketUmstellungWaren = GetINI("mandant.kontenrahmen.konjunkturpaketwaren") == "1";
            return hRahmen;
        }

        private int GetIniInt(string strKey)
        {
            int i;
            return int.TryParse(GetINI(strKey), NumberStyles.Integer, CultureInfo.InvariantCulture, out i) ? i : 0;
        }

        /// <summary>
        /// Sets the user's allowed cash accounts and banks from the ledger's rights (KASSEN and
        /// BANKEN of D24USER, lists of general ledger accounts).
        /// </summary>
        protected virtual void UpdateKasseBankKontoRights(Bearbeiter hBearbeiter, string strMandantID)
        {
            using (DbCommand cmd = GetNewCommandObject())
            using (DbConnection con = OpenConnection("fibu" + m_iLastFibuDbYear.ToString()))
            {
                // An export without these columns leaves the user's lists as they are.
                if (!CheckIfColumnExists("D24USER", "KASSEN", con) || !CheckIfColumnExists("D24USER", "BANKEN", con))
                    return;
                cmd.Connection = con;
                using (DbDataReader reader = ExecuteReader(cmd, "SELECT KASSEN, BANKEN FROM D24USER WHERE D24ID = @D24ID AND KRZ = @KRZ",
                    "@D24ID", Convert.ToInt32(strMandantID), "@KRZ", hBearbeiter.Kuerzel))
                {
                    if (reader.Read())
                    {
                        hBearbeiter.RightAllowedKassen = new LinkedList<int>(ParseIntList(reader.IsDBNull(0) ? null : reader[0].ToString()));
                        hBearbeiter.RightAllowedBanken = new LinkedList<int>(ParseIntList(reader.IsDBNull(1) ? null : reader[1].ToString()));
                    }
                }
            }
        }

        /// <summary>
        /// Marks that something of the kind changed (time and user), for the other work places.
        /// </summary>
        public override void SetLastChangeMade(DbWatchType type)
        {
            using (DbCommand cmd = GetNewCommandObject())
            using (DbConnection con = OpenConnection("pool"))
            {
                cmd.Connection = con;
                if (ExecuteNonQuery(cmd, "UPDATE LastChange SET GeaendertUm = @Um, GeaendertVon = @Von WHERE WatchType = @Type",
                    "@Um", DateTime.Now, "@Von", GetCurrentKuerzel(), "@Type", (int)type) == 0)
                {
                    ExecuteNonQuery(cmd, "INSERT INTO LastChange (WatchType, GeaendertUm, GeaendertVon) VALUES (@Type, @Um, @Von)",
                        "@Um", DateTime.Now, "@Von", GetCurrentKuerzel(), "@Type", (int)type);
                }
            }
        }

        #endregion

        #region Bank codes, hotline, online interfaces

        /// <summary>
        /// Banks of the bank-code table whose code, name, short name, town or BIC contain the
        /// filter (all without one).
        /// </summary>
        public override List<BankData> GetBankData(string strFilter)
        {
            List<BankData> list = new List<BankData>();
            using (DbCommand cmd = GetNewCommandObject())
            using (DbConnection con = OpenEmptyDbConnection())
            {
                cmd.Connection = con;
                string strSQL = "SELECT BLZ, Name, Kurzname, PLZ, Ort, BIC FROM BankDaten";
                if (!string.IsNullOrWhiteSpace(strFilter))
                    strSQL += " WHERE CAST(BLZ AS TEXT) LIKE @F OR Name LIKE @F OR Kurzname LIKE @F OR Ort LIKE @F OR BIC LIKE @F";
                strSQL += " ORDER BY BLZ, Merkmal";
                using (DbDataReader reader = string.IsNullOrWhiteSpace(strFilter) ? ExecuteReader(cmd, strSQL) : ExecuteReader(cmd, strSQL, "@F", "%" + strFilter.Trim() + "%"))
                {
                    while (reader.Read())
                    {
                        list.Add(new BankData
                        {
                            BLZ = reader[0].ToString(),
                            Name = reader[1].ToString(),
                            Kurzname = reader[2].ToString(),
                            PLZ = reader[3].ToString(),
                            Ort = reader[4].ToString(),
                            BIC = reader[5].ToString()
                        });
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// The stored hotline registration; null when none is stored.
        /// </summary>
        public override HotlineInfo GetHotlineInfo()
        {
            HotlineInfo hInfo = null;
            using (DbCommand cmd = GetNewCommandObject())
            using (DbConnection con = OpenConnection("pool"))
            {
                cmd.Connection = con;
                using (DbDataReader reader = ExecuteReader(cmd, "SELECT Name1, Name2, Street, StreetNumber, City, Postcode, Phone, Mail, Bank, IBAN, BIC, AccountOwner, CustomerNumberHotline, LSMandatFile FROM HotlineInfo"))
                {
                    if (reader.Read())
                    {
                        hInfo = new HotlineInfo();
                        hInfo.Name1 = GetString(reader, 0);
                        hInfo.Name2 = GetString(reader, 1);
                        hInfo.Street = GetString(reader, 2);
                        hInfo.StreetNumber = GetString(reader, 3);
                        hInfo.City = GetString(reader, 4);
                        hInfo.Postcode = GetString(reader, 5);
                        hInfo.Phone = GetString(reader, 6);
                        hInfo.Mail = GetString(reader, 7);
                        hInfo.Bank = GetString(reader, 8);
                        hInfo.IBAN = GetString(reader, 9);
                        hInfo.BIC = GetString(reader, 10);
                        hInfo.AccountOwner = GetString(reader, 11);
                        hInfo.CustomerNumberHotline = GetString(reader, 12);
                        hInfo.LSMandatFile = GetString(reader, 13);
                    }
                }
            }
            return hInfo;
        }

        public override void SaveHotlineInfo(HotlineInfo hInfo)
        {
            using (DbCommand cmd = GetNewCommandObject())
            using (DbConnection con = OpenConnection("pool"))
            using (DbTransaction trans = con.BeginTransaction())
            {
                cmd.Connection = con;
                cmd.Transaction = trans;
                ExecuteNonQuery(cmd, "DELETE FROM HotlineInfo");
                ExecuteNonQuery(cmd, "INSERT INTO HotlineInfo (Name1, Name2, Street, StreetNumber, City, Postcode, Phone, Mail, Bank, IBAN, BIC, AccountOwner, CustomerNumberHotline, LSMandatFile) " +
                    "VALUES (@Name1, @Name2, @Street, @StreetNumber, @City, @Postcode, @Phone, @Mail, @Bank, @IBAN, @BIC, @AccountOwner, @CustomerNumberHotline, @LSMandatFile)",
                    "@Name1", hInfo.Name1, "@Name2", hInfo.Name2, "@Street", hInfo.Street, "@StreetNumber", hInfo.StreetNumber,
                    "@City", hInfo.City, "@Postcode", hInfo.Postcode, "@Phone", hInfo.Phone, "@Mail", hInfo.Mail, "@Bank", hInfo.Bank,
                    "@IBAN", hInfo.IBAN, "@BIC", hInfo.BIC, "@AccountOwner", hInfo.AccountOwner,
                    "@CustomerNumberHotline", hInfo.CustomerNumberHotline, "@LSMandatFile", hInfo.LSMandatFile);
                trans.Commit();
            }
        }

        /// <summary>
        /// The settings of an online interface; a new, empty one when none are stored.
        /// </summary>
        public override OnlineAPISettings GetOnlineAPISettings(int iAPIType)
        {
            OnlineAPISettings settings = new OnlineAPISettings { APIType = iAPIType };
            using (DbCommand cmd = GetNewCommandObject())
            using (DbConnection con = OpenConnection("pool"))
            {
                cmd.Connection = con;
                using (DbDataReader reader = ExecuteReader(cmd, "SELECT APISite, APISiteDebug, APIUserName, APIPassword, APIToken, APIPool, APIAuto, APILastTransfer FROM OnlineAPISettings WHERE APIType = @Type", "@Type", iAPIType))
                {
                    if (reader.Read())
                    {
                        settings.APISite = GetString(reader, 0);
                        settings.APISiteDebug = GetString(reader, 1);
                        settings.APIUserName = GetString(reader, 2);
                        settings.APIPassword = GetString(reader, 3);
                        settings.APIToken = GetString(reader, 4);
                        settings.APIPool = GetString(reader, 5);
                        settings.APIAuto = !reader.IsDBNull(6) && reader.GetBoolean(6);
                        settings.APILastTransfer = reader.GetNDateTime(7) ?? DateTime.MinValue;
                    }
                }
            }
            return settings;
        }

        public override void SaveOnlineAPISettings(OnlineAPISettings settings)
        {
            using (DbCommand cmd = GetNewCommandObject())
            using (DbConnection con = OpenConnection("pool"))
            using (DbTransaction trans = con.BeginTransaction())
            {
                cmd.Connection = con;
                cmd.Transaction = trans;
                ExecuteNonQuery(cmd, "DELETE FROM OnlineAPISettings WHERE APIType = @Type", "@Type", settings.APIType);
                ExecuteNonQuery(cmd, "INSERT INTO OnlineAPISettings (APIType, APISite, APISiteDebug, APIUserName, APIPassword, APIToken, APIPool, APIAuto, APILastTransfer) " +
                    "VALUES (@Type, @Site, @SiteDebug, @User, @Password, @Token, @Pool, @Auto, @LastTransfer)",
                    "@Type", settings.APIType, "@Site", settings.APISite, "@SiteDebug", settings.APISiteDebug, "@User", settings.APIUserName,
                    "@Password", settings.APIPassword, "@Token", settings.APIToken, "@Pool", settings.APIPool, "@Auto", settings.APIAuto,
                    "@LastTransfer", settings.APILastTransfer == DateTime.MinValue ? (object)null : settings.APILastTransfer);
                trans.Commit();
            }
        }

        public override bool IsOnlineAPIRechnungImp(string strID, int iAPIType)
        {
            using (DbCommand cmd = GetNewCommandObject())
            using (DbConnection con = OpenConnection("pool"))
            {
                cmd.Connection = con;
                return Convert.ToInt32(ExecuteScalar(cmd, "SELECT COUNT(*) FROM OnlineAPIRechnung WHERE RechnungsID = @ID AND APIType = @Type", "@ID", strID, "@Type", iAPIType)) > 0;
            }
        }

        public override void SaveOnlineAPIRechnung(string strID, int iAPIType)
        {
            if (IsOnlineAPIRechnungImp(strID, iAPIType))
                return;
            using (DbCommand cmd = GetNewCommandObject())
            using (DbConnection con = OpenConnection("pool"))
            {
                cmd.Connection = con;
                ExecuteNonQuery(cmd, "INSERT INTO OnlineAPIRechnung (RechnungsID, APIType) VALUES (@ID, @Type)", "@ID", strID, "@Type", iAPIType);
            }
        }

        public override bool IsSmallInvoiceRechImported(int iID)
        {
            using (DbCommand cmd = GetNewCommandObject())
            using (DbConnection con = OpenConnection("pool"))
            {
                cmd.Connection = con;
                return Convert.ToInt32(ExecuteScalar(cmd, "SELECT COUNT(*) FROM SmallInvoiceRechnung WHERE ID = @ID", "@ID", iID)) > 0;
            }
        }

        public override void SaveSmallInvoiceRechImport(int iID)
        {
            if (IsSmallInvoiceRechImported(iID))
                return;
            using (DbCommand cmd = GetNewCommandObject())
            using (DbConnection con = OpenConnection("pool"))
            {
                cmd.Connection = con;
                ExecuteNonQuery(cmd, "INSERT INTO SmallInvoiceRechnung (ID) VALUES (@ID)", "@ID", iID);
            }
        }

        /// <summary>
        /// The customer account linked to a SmallInvoice customer, -1 when none is.
        /// </summary>
        public override int? GetD24DebForSmallInvoice(int iSmallInvoiceID)
        {
            using (DbCommand cmd = GetNewCommandObject())
            using (DbConnection con = OpenConnection("pool"))
            {
                cmd.Connection = con;
                object o = ExecuteScalar(cmd, "SELECT Debitor FROM SmallInvoiceDebitor WHERE SmallInvoiceID = @ID", "@ID", iSmallInvoiceID);
                return o == null ? -1 : Convert.ToInt32(o);
            }
        }

        public override void SetD24DebForSmallInvoice(int iSmallInvoiceID, int iDebitor)
        {
            using (DbCommand cmd = GetNewCommandObject())
            using (DbConnection con = OpenConnection("pool"))
            {
                cmd.Connection = con;
                if (ExecuteNonQuery(cmd, "UPDATE SmallInvoiceDebitor SET Debitor = @Deb WHERE SmallInvoiceID = @ID", "@Deb", iDebitor, "@ID", iSmallInvoiceID) == 0)
                    ExecuteNonQuery(cmd, "INSERT INTO SmallInvoiceDebitor (SmallInvoiceID, Debitor) VALUES (@ID, @Deb)", "@Deb", iDebitor, "@ID", iSmallInvoiceID);
            }
        }

        #endregion

        #region Ledger periods, taxes, balances

        /// <summary>
        /// The business year of the oldest ledger export (from the first period's end date); the
        /// current year without one.
        /// </summary>
        public override int GetFirstAvailableFibuPeriodeYear()
        {
            List<int> listYears = GetAvailableFibuYears();
            if (listYears.Count == 0)
                return DateTime.Now.Year;

            using (DbCommand cmd = GetNewCommandObject())
            using (DbConnection con = OpenConnection("fibu" + listYears.Min().ToString()))
            {
                if (!CheckIfTableExists("PERIODE", con))
                    return listYears.Min();
                cmd.Connection = con;
                cmd.CommandText = GetSqlLimit("BIS FROM PERIODE WHERE PERIODE IS NOT NULL AND BIS IS NOT NULL ORDER BY PERIODE");
                using (DbDataReader reader = cmd.ExecuteReader())
                {
                    if (reader.Read() && reader[0].ToString().Length == 6)
                        return UtilCol.MakeFullYear(Convert.ToInt32(reader[0].ToString().Substring(4)));
                }
            }
            return listYears.Min();
        }

        /// <summary>
        /// The VAT rate of the account's tax key (STEUER of the ledger) in percent; null for an
        /// account without tax.
        /// </summary>
        public override decimal? GetTaxPercentage(Sachkonto hKonto)
        {
            if (hKonto == null || hKonto.Steuerendung == '\0' || char.IsWhiteSpace(hKonto.Steuerendung))
                return null;

            using (DbCommand cmd = GetNewCommandObject())
            using (DbConnection con = OpenConnection("fibu" + m_iLastFibuDbYear.ToString()))
            {
                cmd.Connection = con;
                object o = ExecuteScalar(cmd, "SELECT PROZENT FROM STEUER WHERE SCHLUESSEL = @Key", "@Key", hKonto.Steuerendung.ToString());
                if (o == null)
                    return null;
                return Convert.ToDecimal(o, CultureInfo.InvariantCulture) / 100m;
            }
        }

        /// <summary>
        /// The interim account of the income/expense capture (Optionen.EAKonto), -1 without one.
        /// </summary>
        public override int GetEAInterimsKonto()
        {
            using (DbCommand cmd = GetNewCommandObject())
            using (DbConnection con = OpenConnection("pool"))
            {
                cmd.Connection = con;
                object o = ExecuteScalar(cmd, "SELECT EAKonto FROM Optionen");
                int iKonto = o == null ? 0 : Convert.ToInt32(o);
                return iKonto > 0 ? iKonto : -1;
            }
        }

        /// <summary>
        /// The account the ledger books opening balances against (INI
        /// mandant.mandant.ebwertkonto), -1 without one.
        /// </summary>
        public override int GetEBWertKonto()
        {
            int iKonto;
            if (int.TryParse(GetINI("mandant.mandant.ebwertkonto"), out iKonto) && iKonto > 0)
                return iKonto;
            return -1;
        }

        /// <summary>
        /// Balance (debit less credit) of the account in the ledger of the date's year before that
        /// date, with its opening balances (booked against the EB account) whatever their date; 0
        /// without a date or a ledger of that year. A collective account counts its range.
        /// </summary>
        public override decimal GetFibuStartSaldo(int iKonto, DateTime? dtFrom)
        {
            if (!dtFrom.HasValue || !GetAvailableFibuYears().Contains(dtFrom.Value.Year))
                return 0;

            int iVon = iKonto, iBis = iKonto;
            SammelKonto hSammel;
            if (GetSammelkonto(true).TryGetValue(iKonto, out hSammel) || GetSammelkonto(false).TryGetValue(iKonto, out hSammel))
            {
                iVon = hSammel.KontoVon;
                iBis = hSammel.KontoBis;
            }

            int iEBKonto = GetEBWertKonto();
            decimal decSaldo = 0;
            using (DbCommand cmd = GetNewCommandObject())
            using (DbConnection con = OpenConnection("fibu" + dtFrom.Value.Year.ToString()))
            {
                cmd.Connection = con;
                List<string> listPerioden = new List<string>();
                using (DbDataReader reader = ExecuteReader(cmd, "SELECT PERIODE FROM PERIODE WHERE PERIODE IS NOT NULL ORDER BY PERIODE"))
                    while (reader.Read())
                        listPerioden.Add(reader[0].ToString());

                foreach (string strPeriode in listPerioden)
                {
                    string strH = "H" + strPeriode, strB = "B" + strPeriode;
                    if (!CheckIfTableExists(strH, con) || !CheckIfTableExists(strB, con))
                        continue;
                    using (DbDataReader reader = ExecuteReader(cmd, "SELECT " + strH + ".DATUM, " + strB + ".BETRAG, " + strB + ".SH, (SELECT COUNT(*) FROM " + strB + " EB WHERE EB.BUCHNR = " + strB + ".BUCHNR AND EB.KONTO = @EB) FROM " + strH +
                        " INNER JOIN " + strB + " ON " + strH + ".BUCHNR = " + strB + ".BUCHNR WHERE " + strB + ".KONTO >= @Von AND " + strB + ".KONTO <= @Bis",
                        "@Von", iVon, "@Bis", iBis, "@EB", iEBKonto))
                    {
                        while (reader.Read())
                        {
                            DateTime? dt = ParseLedgerDate(reader[0], "ddMMyy");
                            if (!dt.HasValue || (dt.Value >= dtFrom.Value && Convert.ToInt32(reader[3]) == 0))
                                continue;
                            decimal decBetrag = Convert.ToDecimal(reader[1], CultureInfo.InvariantCulture) / 100m;
                            decSaldo += reader[2].ToString() == "H" ? -decBetrag : decBetrag;
                        }
                    }
                }
            }
            return decSaldo;
        }

        /// <summary>
        /// Balance (debit less credit) of the account in the open pools from the start of the
        /// date's year up to that date; 0 without a date.
        /// </summary>
        public override decimal GetPoolStartSaldo(int iKonto, DateTime? dtFrom)
        {
            if (!dtFrom.HasValue)
                return 0;

            decimal decSaldo = 0;
            using (DbCommand cmd = GetNewCommandObject())
            using (DbConnection con = OpenConnection("pool"))
            {
                cmd.Connection = con;
                using (DbDataReader reader = ExecuteReader(cmd, "SELECT PoolBewegung.Betrag, PoolBewegung.IstHabenNichtSoll FROM (PoolBewegung INNER JOIN PoolBuchung ON PoolBewegung.BuchungsID = PoolBuchung.ID) " +
                    "INNER JOIN Pool ON PoolBuchung.PoolID = Pool.ID WHERE Pool.ID > 0 AND Pool.EmpfangenUm IS NULL AND PoolBewegung.Konto = @Konto " +
                    "AND PoolBuchung.Datum >= @Start AND PoolBuchung.Datum < @From",
                    "@Konto", iKonto, "@Start", new DateTime(dtFrom.Value.Year, 1, 1), "@From", dtFrom.Value))
                {
                    while (reader.Read())
                    {
                        decimal decBetrag = reader.GetNDecimal(0) ?? 0;
                        decSaldo += reader.GetBoolean(1) ? -decBetrag : decBetrag;
                    }
                }
            }
            return decSaldo;
        }

        /// <summary>
        /// Balance of a cash or bank account at the start of the month: the ledger's bookings and
        /// those of the open pools before that day.
        /// </summary>
        public override decimal GetFinanzkontoSaldoStart(int iKonto, int iMonth, int iYear)
        {
            DateTime dtStart = new DateTime(iYear, iMonth, 1);
            return GetFibuStartSaldo(iKonto, dtStart) + GetPoolStartSaldo(iKonto, dtStart);
        }

        #endregion

        #region Pools

        public override int GetBuchungsAnzahl(int iPoolID)
        {
            using (DbCommand cmd = GetNewCommandObject())
            using (DbConnection con = OpenConnection("pool"))
            {
                cmd.Connection = con;
                return Convert.ToInt32(ExecuteScalar(cmd, "SELECT COUNT(*) FROM PoolBuchung WHERE PoolID = @Pool", "@Pool", iPoolID));
            }
        }

        /// <summary>
        /// The number of bookings of the pool and of those whose receipts were read (OCRStatus
        /// above 0).
        /// </summary>
        public override Tuple<int, int> GetOCRStatusBuchungsAnzahl(int iPoolID)
        {
            using (DbCommand cmd = GetNewCommandObject())
            using (DbConnection con = OpenConnection("pool"))
            {
                cmd.Connection = con;
                int iCount = Convert.ToInt32(ExecuteScalar(cmd, "SELECT COUNT(*) FROM PoolBuchung WHERE PoolID = @Pool", "@Pool", iPoolID));
                int iOCR = Convert.ToInt32(ExecuteScalar(cmd, "SELECT COUNT(*) FROM PoolBuchung WHERE PoolID = @Pool AND OCRStatus > 0", "@Pool", iPoolID));
                return new Tuple<int, int>(iCount, iOCR);
            }
        }

        /// <summary>
        /// True when a booking of the pool has a line on the account.
        /// </summary>
        public override bool IsFinanzkontoUsedInPool(int iKonto, int iPoolID)
        {
            using (DbCommand cmd = GetNewCommandObject())
            using (DbConnection con = OpenConnection("pool"))
            {
                cmd.Connection = con;
                return Convert.ToInt32(ExecuteScalar(cmd, "SELECT COUNT(*) FROM PoolBewegung INNER JOIN PoolBuchung ON PoolBewegung.BuchungsID = PoolBuchung.ID " +
                    "WHERE PoolBuchung.PoolID = @Pool AND PoolBewegung.Konto = @Konto", "@Pool", iPoolID, "@Konto", iKonto)) > 0;
            }
        }

        /// <summary>
        /// Releases the pool's lock of the (bank) account for the month.
        /// </summary>
        public override void FreeKonto(int iKonto, int iPoolID, int iMonat)
        {
            using (DbCommand cmd = GetNewCommandObject())
            using (DbConnection con = OpenConnection("pool"))
            {
                cmd.Connection = con;
                ExecuteNonQuery(cmd, "DELETE FROM KontoLocks WHERE KontoID = @Konto AND PoolID = @Pool AND Monat = @Monat", "@Konto", iKonto, "@Pool", iPoolID, "@Monat", iMonat);
            }
        }

        /// <summary>
        /// Drops open-item changes that belong to pool bookings no longer there: the splits of the
        /// bookings and the merged items made of them.
        /// </summary>
        protected virtual void CheckIfOPChangesStillValidAfterPoolChange()
        {
            using (DbCommand cmd = GetNewCommandObject())
            using (DbConnection con = OpenConnection("pool"))
            {
                cmd.Connection = con;
                ExecuteNonQuery(cmd, "DELETE FROM PoolOPSplit WHERE BuchungsID NOT IN (SELECT ID FROM PoolBuchung)");
                ExecuteNonQuery(cmd, "DELETE FROM PoolOPZusammen WHERE ID IN (SELECT ZusammenID FROM OPZusammenPosten WHERE Pool = 1 AND InPool = 1 AND CAST(OPNR AS INTEGER) NOT IN (SELECT ID FROM PoolBuchung))");
                ExecuteNonQuery(cmd, "DELETE FROM OPZusammenPosten WHERE Pool = 1 AND ZusammenID NOT IN (SELECT ID FROM PoolOPZusammen)");
                ExecuteNonQuery(cmd, "DELETE FROM OPZusammenMwSt WHERE Pool = 1 AND ZusammenID NOT IN (SELECT ID FROM PoolOPZusammen)");
            }
        }

        #endregion

        #region Bookings of the pools

        private const string c_strBuchungColumns = "PoolID, Type, Status, AngelegtVon, AngelegtUm, BearbeitetVon, BearbeitetUm, BelegNummer, Datum, Faellig, FaelligSkonto, Skontosatz, " +
            "InfoType, Memo, MemoType, Doku, IstSplit, IstEU, Waehrung, WaehrungBetrag, Position, IstGeneralumkehr, IstKasseTagesAbschluss, IstKassebuchungFest, RefNr, " +
            "HauptdokumentAnzahl, OCRStatus, ManuelleOCRErfassung, OCRQRCode, OCRKoordinaten, SortID";

        /// <summary>
        /// The values of the booking's own columns, in the order of c_strBuchungColumns.
        /// </summary>
        private object[] GetBuchungValues(Buchung hBuchung)
        {
            int? iOCRStatus = hBuchung.OCRStatus;
            return new object[]
            {
                hBuchung.PoolID, (int)hBuchung.Type, (int)hBuchung.Status, hBuchung.AngelegtVon, hBuchung.AngelegtUm, hBuchung.BearbeitetVon, hBuchung.BearbeitetUm,
                hBuchung.BelegNummer, hBuchung.Datum, hBuchung.Faellig, hBuchung.FaelligSkonto, hBuchung.Skontosatz,
                (int)hBuchung.InfoType, hBuchung.Memo, (int)hBuchung.MemoType, hBuchung.Doku, hBuchung.IstSplit, hBuchung.IstEU, hBuchung.Waehrung, hBuchung.WaehrungBetrag,
                hBuchung.Position, hBuchung.IstGeneralumkehr, hBuchung.IstKasseTagesAbschluss, hBuchung.IstKassebuchungFest, hBuchung.ReferenzNummer,
                hBuchung.HauptdokumentAnzahl, (iOCRStatus.HasValue && iOCRStatus.Value != -1) ? iOCRStatus : null, hBuchung.ManuelleOCRErfassung,
                hBuchung.OCRQRCodeHelper, hBuchung.OCRKoordianten, hBuchung.SortID
            };
        }

        /// <summary>
        /// Stores the booking in its pool: the booking, its movement lines with their cost-centre
        /// shares, and its receipts (moved into the pool archive, PoolBeleg/PoolNebenBeleg). A new
        /// booking (ID -1) gets its ID. A booking of a pool in a closed period is refused.
        /// </summary>
        public override void SaveBuchung(Buchung hBuchung)
        {
            using (DbConnection con = OpenConnection("pool"))
            {
                using (DbCommand cmd = GetNewCommandObject())
                {
                    cmd.Connection = con;
                    object oMonat = ExecuteScalar(cmd, "SELECT Monat FROM Pool WHERE ID = @Pool", "@Pool", hBuchung.PoolID);
                    if (oMonat != null && IsPeriodeClosed(Convert.ToInt32(oMonat)))
                        throw new InvalidOperationException(Global.RES("IDS_PERIODE_IS_CLOSED"));
                }

                string[] aColumns = c_strBuchungColumns.Split(',').Select(s => s.Trim()).ToArray();
                // Read once before the transaction: reading the lines may repair the header pair.
                LinkedList<Bewegung> listBewegungen = hBuchung.Bewegungen;
                do
                {
                    using (DbTransaction trans = con.BeginTransaction())
                    using (DbCommand cmd = GetNewCommandObject())
                    {
                        cmd.Connection = con;
                        cmd.Transaction = trans;
                        int iID = hBuchung.ID;
                        try
                        {
                            object[] aValues = GetBuchungValues(hBuchung);
                            cmd.Parameters.Clear();
                            for (int i = 0; i < aColumns.Length; i++)
                                AddParameter(cmd, "@" + aColumns[i], aValues[i]);

                            if (iID == -1)
                            {
                                cmd.CommandText = "INSERT INTO PoolBuchung (" + c_strBuchungColumns + ") VALUES (" + string.Join(", ", aColumns.Select(c => "@" + c)) + ")";
                                cmd.ExecuteNonQuery();
                                cmd.Parameters.Clear();
                                iID = GetSqlLastInsertedRowID(cmd);
                            }
                            else
                            {
                                AddParameter(cmd, "@ID", iID);
                                cmd.CommandText = "UPDATE PoolBuchung SET " + string.Join(", ", aColumns.Select(c => c + " = @" + c)) + " WHERE ID = @ID";
                                if (cmd.ExecuteNonQuery() == 0)
                                {
                                    // The row is gone (deleted elsewhere): it is written again under its ID.
                                    cmd.CommandText = "INSERT INTO PoolBuchung (ID, " + c_strBuchungColumns + ") VALUES (@ID, " + string.Join(", ", aColumns.Select(c => "@" + c)) + ")";
                                    cmd.ExecuteNonQuery();
                                }
                            }

                            ExecuteNonQuery(cmd, "DELETE FROM PoolBewegung WHERE BuchungsID = @ID", "@ID", iID);
                            ExecuteNonQuery(cmd, "DELETE FROM PoolKostenstellenBewegung WHERE BuchungsID = @ID", "@ID", iID);

                            int iNr = 0;
                            foreach (Bewegung hBewegung in listBewegungen)
                            {
                                ExecuteNonQuery(cmd, "INSERT INTO PoolBewegung (BuchungsID, Pos, Konto, Betrag, IstHabenNichtSoll, USt, Buchungstext, KSt, OriginalBetrag, OriginalWaehrung, WaehrungKurs) " +
                                    "VALUES (@ID, @Pos, @Konto, @Betrag, @Haben, @USt, @Text, @KSt, @OrigBetrag, @OrigWaehrung, @Kurs)",
                                    "@ID", iID, "@Pos", hBewegung.Position, "@Konto", hBewegung.Konto, "@Betrag", hBewegung.Betrag, "@Haben", hBewegung.IstHabenNichtSoll,
                                    "@USt", hBewegung.USt, "@Text", hBewegung.Buchungstext, "@KSt", hBewegung.KSt, "@OrigBetrag", hBewegung.OriginalBetrag,
                                    "@OrigWaehrung", hBewegung.OriginalWaehrung, "@Kurs", hBewegung.WaehrungKurs);

                                if (hBewegung.Kostenverteilungen != null)
                                {
                                    foreach (object o in hBewegung.Kostenverteilungen)
                                    {
                                        Kostenverteilung kv = o as Kostenverteilung;
                                        if (kv == null)
                                            continue;
                                        ExecuteNonQuery(cmd, "INSERT INTO PoolKostenstellenBewegung (BuchungsID, BewegungNr, Betrag, Kostenstelle, Kostentraeger) VALUES (@ID, @Nr, @Betrag, @KS, @KT)",
                                            "@ID", iID, "@Nr", iNr, "@Betrag", kv.Betrag, "@KS", kv.Kostenstelle, "@KT", kv.Kostentraeger);
                                    }
                                }
                                iNr++;
                            }

                            trans.Commit();
                        }
                        catch (Exception ex)
                        {
                            trans.Rollback();
                            if (RetryAfterSQLFailed(ex))
                                continue;
                            throw;
                        }
                        hBuchung.ID = iID;
                    }
                    break;
                } while (true);

                SaveBuchungBelege(hBuchung, con);
            }
        }

        /// <summary>
        /// Moves the main receipts into the pool archive (Buchung.SaveBelegFiles) and records the
        /// receipts of the booking with their recognised text.
        /// </summary>
        private void SaveBuchungBelege(Buchung hBuchung, DbConnection con)
        {
            // The recognised texts follow their pages to the archive names.
            List<string> listTexte = new List<string>();
            for (int i = 0; i < hBuchung.GetBelegCount(); i++)
            {
                string strText;
                listTexte.Add(hBuchung.DictBelegAndVolltext != null && hBuchung.DictBelegAndVolltext.TryGetValue(hBuchung.BelegFiles[i], out strText) ? strText : null);
            }

            if (AppContext.Context.Options != null)
                hBuchung.SaveBelegFiles();

            if (hBuchung.DictBelegAndVolltext == null)
                hBuchung.DictBelegAndVolltext = new Dictionary<string, string>();
            hBuchung.DictBelegAndVolltext.Clear();

            using (DbTransaction trans = con.BeginTransaction())
            using (DbCommand cmd = GetNewCommandObject())
            {
                cmd.Connection = con;
                cmd.Transaction = trans;
                ExecuteNonQuery(cmd, "DELETE FROM PoolBeleg WHERE BuchungsID = @ID", "@ID", hBuchung.ID);
                ExecuteNonQuery(cmd, "DELETE FROM PoolNebenBeleg WHERE BuchungsID = @ID", "@ID", hBuchung.ID);

                List<string> listNeben = new List<string>();
                for (int i = 0; i < hBuchung.GetBelegCount(); i++)
                {
                    string strFile = hBuchung.BelegFiles[i];
                    if (i < hBuchung.HauptdokumentAnzahl)
                    {
                        string strText = i < listTexte.Count ? listTexte[i] : null;
                        ExecuteNonQuery(cmd, "INSERT INTO PoolBeleg (BuchungsID, Nr, Datei, Volltext) VALUES (@ID, @Nr, @Datei, @Text)",
                            "@ID", hBuchung.ID, "@Nr", i, "@Datei", strFile, "@Text", strText);
                        if (strText != null && !hBuchung.DictBelegAndVolltext.ContainsKey(strFile))
                            hBuchung.DictBelegAndVolltext.Add(strFile, strText);
                    }
                    else
                    {
                        ExecuteNonQuery(cmd, "INSERT INTO PoolNebenBeleg (BuchungsID, Nr, Datei) VALUES (@ID, @Nr, @Datei)",
                            "@ID", hBuchung.ID, "@Nr", i - hBuchung.HauptdokumentAnzahl, "@Datei", strFile);
                        listNeben.Add(strFile);
                    }
                }
                trans.Commit();
                hBuchung.PoolNebenBelegFiles = listNeben;
            }
        }

        /// <summary>
        /// Fills the booking with the pool booking of that id (lines, cost-centre shares, receipts)
        /// over the connection; RowNotInTableException when there is none.
        /// </summary>
        protected virtual void GetBuchung(Buchung hBuchung, int iID, DbConnection hCon)
        {
            using (DbCommand cmd = GetNewCommandObject())
            {
                cmd.Connection = hCon;

                LinkedList<Bewegung> listBewegungen = new LinkedList<Bewegung>();
                using (DbDataReader reader = ExecuteReader(cmd, "SELECT Pos, Konto, Betrag, IstHabenNichtSoll, USt, Buchungstext, KSt, OriginalBetrag, OriginalWaehrung, WaehrungKurs " +
                    "FROM PoolBewegung WHERE BuchungsID = @ID ORDER BY ID", "@ID", iID))
                {
                    while (reader.Read())
                    {
                        Bewegung hBewegung = new Bewegung(hBuchung)
                        {
                            Position = reader.GetInt32(0),
                            Konto = reader.GetNInt32(1),
                            Betrag = reader.GetNDecimal(2),
                            IstHabenNichtSoll = reader.GetBoolean(3),
                            USt = reader.GetNDecimal(4),
                            Buchungstext = GetString(reader, 5),
                            KSt = reader.GetBoolean(6),
                            OriginalBetrag = reader.GetNDecimal(7),
                            OriginalWaehrung = GetString(reader, 8),
                            WaehrungKurs = reader.GetNDecimal(9)
                        };
                        listBewegungen.AddLast(hBewegung);
                    }
                }

                Bewegung[] aBewegungen = listBewegungen.ToArray();
                using (DbDataReader reader = ExecuteReader(cmd, "SELECT BewegungNr, Betrag, Kostenstelle, Kostentraeger FROM PoolKostenstellenBewegung WHERE BuchungsID = @ID ORDER BY rowid", "@ID", iID))
                {
                    while (reader.Read())
                    {
                        int iNr = reader.GetInt32(0);
                        if (iNr < 0 || iNr >= aBewegungen.Length)
                            continue;
                        if (aBewegungen[iNr].Kostenverteilungen == null)
                            aBewegungen[iNr].Kostenverteilungen = new ArrayList();
                        aBewegungen[iNr].Kostenverteilungen.Add(new Kostenverteilung
                        {
                            Betrag = reader.GetNDecimal(1),
                            Kostenstelle = Convert.ToInt64(reader[2]),
                            Kostentraeger = Convert.ToInt64(reader[3])
                        });
                    }
                }

                List<string> listBelege = new List<string>();
                Dictionary<string, string> dictVolltext = new Dictionary<string, string>();
                using (DbDataReader reader = ExecuteReader(cmd, "SELECT Datei, Volltext FROM PoolBeleg WHERE BuchungsID = @ID ORDER BY Nr", "@ID", iID))
                {
                    while (reader.Read())
                    {
                        string strFile = reader[0].ToString();
                        listBelege.Add(strFile);
                        if (!reader.IsDBNull(1) && !dictVolltext.ContainsKey(strFile))
                            dictVolltext.Add(strFile, reader[1].ToString());
                    }
                }
                int iHauptdokumente = listBelege.Count;
                List<string> listNeben = new List<string>();
                using (DbDataReader reader = ExecuteReader(cmd, "SELECT Datei FROM PoolNebenBeleg WHERE BuchungsID = @ID ORDER BY Nr", "@ID", iID))
                {
                    while (reader.Read())
                        listNeben.Add(reader[0].ToString());
                }
                listBelege.AddRange(listNeben);

                using (DbDataReader reader = ExecuteReader(cmd, "SELECT " + c_strBuchungColumns + " FROM PoolBuchung WHERE ID = @ID", "@ID", iID))
                {
                    if (!reader.Read())
                        throw new RowNotInTableException("PoolBuchung " + iID.ToString());

                    // The lines first: with the ID set, reading Bewegungen checks the header pair.
                    hBuchung.Bewegungen = listBewegungen;
                    hBuchung.PoolID = reader.GetInt32(0);
                    hBuchung.Type = (BuchungsType)reader.GetByte(1);
                    hBuchung.Status = reader.IsDBNull(2) ? OPStatusEnum.OP_OFFEN : (OPStatusEnum)reader.GetInt32(2);
                    hBuchung.AngelegtVon = GetString(reader, 3);
                    hBuchung.AngelegtUm = reader.GetNDateTime(4);
                    hBuchung.BearbeitetVon = GetString(reader, 5);
                    hBuchung.BearbeitetUm = reader.GetNDateTime(6);
                    hBuchung.BelegNummer = GetString(reader, 7);
                    hBuchung.Datum = reader.GetNDateTime(8);
                    hBuchung.Faellig = reader.GetNDateTime(9);
                    hBuchung.FaelligSkonto = reader.GetNDateTime(10);
                    hBuchung.Skontosatz = reader.GetNDecimal(11);
                    hBuchung.InfoType = reader.GetByte(12);
                    hBuchung.Memo = GetString(reader, 13);
                    hBuchung.MemoType = reader.GetByte(14);
                    hBuchung.Doku = GetString(reader, 15);
                    hBuchung.IstSplit = reader.GetBoolean(16);
                    hBuchung.IstEU = reader.GetBoolean(17);
                    hBuchung.Waehrung = GetString(reader, 18);
                    hBuchung.WaehrungBetrag = reader.GetNDecimal(19);
                    hBuchung.Position = reader.GetNInt32(20);
                    hBuchung.IstGeneralumkehr = reader.GetBoolean(21);
                    hBuchung.IstKasseTagesAbschluss = reader.GetBoolean(22);
                    hBuchung.IstKassebuchungFest = reader.GetBoolean(23);
                    hBuchung.ReferenzNummer = GetString(reader, 24);
                    hBuchung.OCRStatus = reader.GetNInt32(26);
                    hBuchung.ManuelleOCRErfassung = reader.GetBoolean(27);
                    hBuchung.OCRQRCodeHelper = GetString(reader, 28) ?? string.Empty;
                    hBuchung.OCRKoordianten = GetString(reader, 29) ?? string.Empty;
                    hBuchung.SortID = reader.GetInt32(30);
                }

                hBuchung.BelegFiles = listBelege;
                hBuchung.HauptdokumentAnzahl = iHauptdokumente;
                hBuchung.PoolNebenBelegFiles = listNeben;
                hBuchung.DictBelegAndVolltext = dictVolltext;
                hBuchung.ID = iID;
            }
        }

        public override Buchung GetBuchung(int iID)
        {
            using (DbConnection con = OpenConnection("pool"))
            {
                try
                {
                    Buchung hBuchung = new Buchung();
                    GetBuchung(hBuchung, iID, con);
                    return hBuchung;
                }
                catch (RowNotInTableException)
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Reads the stored booking into the object again (nothing for a booking not stored).
        /// </summary>
        public override void ReloadBuchung(Buchung hBuchung)
        {
            if (hBuchung == null || hBuchung.ID == -1)
                return;
            using (DbConnection con = OpenConnection("pool"))
                GetBuchung(hBuchung, hBuchung.ID, con);
        }

        /// <summary>
        /// Removes the booking with its lines, shares, receipts and splits, and its archive files.
        /// </summary>
        public override void DeleteBuchung(Buchung hBuchung)
        {
            if (hBuchung == null || hBuchung.ID == -1)
                return;

            using (DbConnection con = OpenConnection("pool"))
            using (DbTransaction trans = con.BeginTransaction())
            using (DbCommand cmd = GetNewCommandObject())
            {
                cmd.Connection = con;
                cmd.Transaction = trans;
                foreach (string strTable in new string[] { "PoolBewegung", "PoolKostenstellenBewegung", "PoolBeleg", "PoolNebenBeleg", "PoolOPSplit" })
                    ExecuteNonQuery(cmd, "DELETE FROM " + strTable + " WHERE BuchungsID = @ID", "@ID", hBuchung.ID);
                ExecuteNonQuery(cmd, "DELETE FROM PoolBuchung WHERE ID = @ID", "@ID", hBuchung.ID);
                trans.Commit();
            }
            UtilCol.Log.WriteMessage("DELETE FROM PoolBuchung WHERE ID=" + hBuchung.ID.ToString());

            if (AppContext.Context.Options != null)
            {
                string strFolder = AppContext.Context.Options.PoolArchivPath + hBuchung.PoolID.ToString();
                foreach (string strFile in UtilCol.GetFiles(strFolder, hBuchung.ID.ToString() + "_*"))
                    UtilCol.DeleteFile(strFile, true);
            }
        }

        /// <summary>
        /// The bookings of the pool with their memo, in which imports keep the link of the
        /// document they came from (DATEV-BELEGLINK "...").
        /// </summary>
        public override Dictionary<int, string> GetBuchungAndImportGUID(int iPoolID)
        {
            Dictionary<int, string> dict = new Dictionary<int, string>();
            using (DbCommand cmd = GetNewCommandObject())
            using (DbConnection con = OpenConnection("pool"))
            {
                cmd.Connection = con;
                using (DbDataReader reader = ExecuteReader(cmd, "SELECT ID, Memo FROM PoolBuchung WHERE PoolID = @Pool AND Memo IS NOT NULL ORDER BY ID", "@Pool", iPoolID))
                    while (reader.Read())
                        dict.Add(reader.GetInt32(0), reader[1].ToString());
            }
            return dict;
        }

        /// <summary>
        /// True when another booking on the account and side already has this receipt number:
        /// a booking of an open pool, or an open item of the ledger.
        /// </summary>
        public override bool CheckDuplicateBelegNumber(int iBuchungsID, int iKonto, bool bIstHabenNichtSoll, string strBelegNummer)
        {
            if (string.IsNullOrWhiteSpace(strBelegNummer))
                return false;
            string strBeleg = strBelegNummer.Trim().ToUpper();

            using (DbCommand cmd = GetNewCommandObject())
            using (DbConnection con = OpenConnection("pool"))
            {
                cmd.Connection = con;
                int iCount = Convert.ToInt32(ExecuteScalar(cmd, "SELECT COUNT(*) FROM (PoolBuchung INNER JOIN PoolBewegung ON PoolBuchung.ID = PoolBewegung.BuchungsID) " +
                    "INNER JOIN Pool ON PoolBuchung.PoolID = Pool.ID WHERE Pool.EmpfangenUm IS NULL AND PoolBuchung.ID <> @ID AND UPPER(TRIM(PoolBuchung.BelegNummer)) = @Beleg " +
                    "AND PoolBewegung.Konto = @Konto AND PoolBewegung.IstHabenNichtSoll = @Haben AND PoolBewegung.Pos = 0",
                    "@ID", iBuchungsID, "@Beleg", strBeleg, "@Konto", iKonto, "@Haben", bIstHabenNichtSoll));
                if (iCount > 0)
                    return true;
            }

            if (m_iLastFibuDbYear == 0)
                return false;
            using (DbCommand cmd = GetNewCommandObject())
            using (DbConnection con = OpenConnection("fibu" + m_iLastFibuDbYear.ToString()))
            {
                cmd.Connection = con;
                foreach (string strTable in new string[] { "OPDEB", "OPKRED" })
                {
                    if (!CheckIfTableExists(strTable, con))
                        continue;
                    if (Convert.ToInt32(ExecuteScalar(cmd, "SELECT COUNT(*) FROM " + strTable + " WHERE KONTO = @Konto AND UPPER(TRIM(BELEG)) = @Beleg AND SH = @SH",
                        "@Konto", iKonto, "@Beleg", strBeleg, "@SH", bIstHabenNichtSoll ? "H" : "S")) > 0)
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// A pool booking as seen from one account: with a collective account the side of that
        /// kind of account is the reference.
        /// </summary>
        protected virtual KontoBuchung GetKontoBuchung(int iBuchNr, int? iKonto, bool bSammelDebitor, bool bSammelKreditor, DbConnection hCon)
        {
            KontoBuchung hBuchung = new KontoBuchung();
            GetBuchung(hBuchung, iBuchNr, hCon);
            hBuchung.BuchNr = iBuchNr;
            hBuchung.volltext = hBuchung.DictBelegAndVolltext == null ? null : string.Join(", ", hBuchung.DictBelegAndVolltext.Values);

            if (bSammelDebitor || bSammelKreditor)
            {
                KontoType type = bSammelDebitor ? KontoType.Debitor : KontoType.Kreditor;
                hBuchung.ReferenceKonto = hBuchung.SollKonto.GetKontoType() == type ? hBuchung.SollKonto : hBuchung.HabenKonto;
            }
            else
            {
                hBuchung.ReferenceKonto = iKonto;
            }
            return hBuchung;
        }

        #endregion

        #region Bookings of the ledger (month tables H<yymm>/B<yymm>)

        /// <summary>
        /// A ledger booking from the current row of a month-table reader (BUCHNR, BEARBEITER,
        /// BEDATUM, BELEG, DATUM, FAELLIG, MEM, DOKU, EG, INFO, and REFNR and TXT where selected);
        /// null without a booking date. The discount terms come from the open items of the year.
        /// </summary>
        protected virtual KontoBuchung CreateBuchungFromReader(DbConnection hCon, DbDataReader hReader, string strPeriode, int iYear, bool bHasRefNr)
        {
            if (hReader.IsDBNull(0))
                return null;
            DateTime? dtDatum = ParseLedgerDate(hReader[4], "ddMMyy");
            if (!dtDatum.HasValue)
                return null;

            KontoBuchung hBuchung = new KontoBuchung();
            hBuchung.BuchNr = Convert.ToInt32(hReader[0]);
            hBuchung.AngelegtVon = hReader[1].ToString();
            hBuchung.AngelegtUm = ParseLedgerDate(hReader[2], "ddMMyy");
            hBuchung.BelegNummer = hReader[3].ToString();
            hBuchung.Datum = dtDatum;
            hBuchung.Faellig = ParseLedgerDate(hReader[5], "ddMMyy");
            hBuchung.Memo = GetString(hReader, 6);
            hBuchung.Doku = hReader[7].ToString();
            hBuchung.IstEU = IsLedgerTrue(hReader[8]);
            byte cInfo;
            if (byte.TryParse(hReader[9].ToString(), out cInfo))
                hBuchung.InfoType = cInfo;

            int iRefNr = bHasRefNr ? GetOrdinalOrNone(hReader, "REFNR") : -1;
            if (iRefNr != -1 && !hReader.IsDBNull(iRefNr))
                hBuchung.ReferenzNummer = hReader[iRefNr].ToString();
            int iTxt = GetOrdinalOrNone(hReader, "TXT");
            if (iTxt != -1 && !hReader.IsDBNull(iTxt))
                hBuchung.volltext = hReader[iTxt].ToString();

            // Open item of the booking (OPNR = period and 5-digit booking number).
            string strOPNR = strPeriode + hBuchung.BuchNr.ToString("D5");
            string[] aOP = null;
            if (m_htOPDEBFibuBuchung != null && m_htOPDEBFibuBuchung.ContainsKey(strOPNR))
                aOP = m_htOPDEBFibuBuchung[strOPNR];
            else if (m_htOPKREDFibuBuchung != null && m_htOPKREDFibuBuchung.ContainsKey(strOPNR))
                aOP = m_htOPKREDFibuBuchung[strOPNR];
            if (aOP != null)
            {
                hBuchung.FaelligSkonto = ParseLedgerDate(aOP[0], "yyMMdd");
                int iSkonto;
                if (int.TryParse(aOP[1], out iSkonto))
                    hBuchung.Skontosatz = iSkonto / 100m;
            }
            return hBuchung;
        }

        /// <summary>
        /// Reads the movement lines of a ledger booking; its receipts come from the archive of
        /// the year (Belege\&lt;year&gt;\&lt;yymm&gt;-&lt;booking number&gt;-&lt;n&gt;.&lt;ext&gt; in the archive folder).
        /// </summary>
        protected virtual void CreateBewegungenFromBuchung(DbConnection hCon, KontoBuchung hBuchung, string strPeriode, int iYear)
        {
            Dictionary<string, List<string>> dictBelege = new Dictionary<string, List<string>>();
            if (AppContext.Context.Options != null)
                dictBelege = GetDictBelege(AppContext.Context.Options.ArchivPath + "Belege\\" + iYear.ToString());
            CreateBewegungenFromBuchung(hCon, hBuchung, strPeriode, dictBelege);
        }

        /// <summary>
        /// Reads the movement lines of a ledger booking (B&lt;yymm&gt;: amounts in hundredths on side
        /// SH, VAT in hundredths of a percent) and takes its receipts from the given index.
        /// </summary>
        protected virtual void CreateBewegungenFromBuchung(DbConnection hCon, KontoBuchung hBuchung, string strPeriode, Dictionary<string, List<string>> dictBelege)
        {
            LinkedList<Bewegung> listBewegungen = new LinkedList<Bewegung>();
            using (DbCommand cmd = GetNewCommandObject())
            {
                cmd.Connection = hCon;
                using (DbDataReader reader = ExecuteReader(cmd, "SELECT POS, KONTO, BETRAG, SH, BUCHTEXT, MWST FROM B" + strPeriode + " WHERE BUCHNR = @Nr ORDER BY POS, rowid", "@Nr", hBuchung.BuchNr))
                {
                    while (reader.Read())
                    {
                        Bewegung hBewegung = new Bewegung(hBuchung);
                        hBewegung.Position = reader.IsDBNull(0) ? 0 : Convert.ToInt32(reader[0]);
                        hBewegung.Konto = reader.GetNInt32(1);
                        hBewegung.Betrag = Math.Abs(Convert.ToDecimal(reader[2], CultureInfo.InvariantCulture)) / 100m;
                        hBewegung.IstHabenNichtSoll = reader[3].ToString() == "H";
                        hBewegung.Buchungstext = GetString(reader, 4);
                        if (!reader.IsDBNull(5) && Convert.ToInt32(reader[5]) > 0)
                            hBewegung.USt = Convert.ToDecimal(reader[5], CultureInfo.InvariantCulture) / 100m;
                        listBewegungen.AddLast(hBewegung);
                    }
                }
            }
            if (listBewegungen.Count > 0)
                hBuchung.Bewegungen = listBewegungen;
            if (listBewegungen.Any(b => b.Position != 0))
                hBuchung.IstSplit = true;

            List<string> listBelege;
            if (dictBelege != null && dictBelege.TryGetValue(strPeriode + "-" + hBuchung.BuchNr.ToString(), out listBelege))
            {
                List<string> listSorted = listBelege.OrderBy(f => f, StringComparer.Ordinal).ToList();
                hBuchung.BelegFiles = listSorted;
                hBuchung.HauptdokumentAnzahl = listSorted.Count;
            }
        }

        /// <summary>
        /// The ledger booking of the period (yymm) and number of the year's ledger export; null
        /// when there is none.
        /// </summary>
        public override Buchung GetFiBuBuchung(string strPeriode, int iYear, int iBuchNr)
        {
            if (!GetAvailableFibuYears().Contains(iYear))
                return null;

            using (DbConnection con = OpenConnection("fibu" + iYear.ToString()))
            {
                string strH = "H" + strPeriode;
                if (!CheckIfTableExists(strH, con) || !CheckIfTableExists("B" + strPeriode, con))
                    return null;
                bool bHasRefNr = CheckIfColumnExists(strH, "REFNR", con);

                KontoBuchung hBuchung = null;
                using (DbCommand cmd = GetNewCommandObject())
                {
                    cmd.Connection = con;
                    using (DbDataReader reader = ExecuteReader(cmd, "SELECT BUCHNR, BEARBEITER, BEDATUM, BELEG, DATUM, FAELLIG, MEM, DOKU, EG, INFO" + (bHasRefNr ? ", REFNR" : "") +
                        " FROM " + strH + " WHERE BUCHNR = @Nr", "@Nr", iBuchNr))
                    {
                        if (reader.Read())
                            hBuchung = CreateBuchungFromReader(con, reader, strPeriode, iYear, bHasRefNr);
                    }
                }
                if (hBuchung != null)
                    CreateBewegungenFromBuchung(con, hBuchung, strPeriode, iYear);
                return hBuchung;
            }
        }

        #endregion

        #region General ledger accounts

        /// <summary>
        /// The general ledger accounts of a ledger year, read once (SACHKONTO).
        /// </summary>
        protected virtual Dictionary<int, Sachkonto> GetSachkontenOfYear(int iYear)
        {
            if (m_cachedSachkonten == null)
                m_cachedSachkonten = new Dictionary<int, Dictionary<int, Sachkonto>>();

            Dictionary<int, Sachkonto> dict;
            if (m_cachedSachkonten.TryGetValue(iYear, out dict))
                return dict;

            dict = new Dictionary<int, Sachkonto>();
            if (GetAvailableFibuYears().Contains(iYear))
            {
                using (DbCommand cmd = GetNewCommandObject())
                using (DbConnection con = OpenConnection("fibu" + iYear.ToString()))
                {
                    cmd.Connection = con;
                    if (CheckIfTableExists("SACHKONTO", con))
                    {
                        using (DbDataReader reader = ExecuteReader(cmd, "SELECT KONTO, NAME, ANLAGE, STEUER, MWST, BRUTTO, STEUEREDIT, KOSTSTELLE, EU, P13B, P19, VAZEILE, BEBUCHT FROM SACHKONTO ORDER BY KONTO"))
                        {
                            while (reader.Read())
                            {
                                string strSteuer = reader[3].ToString().Trim();
                                Sachkonto hKonto = new Sachkonto
                                {
                                    ID = Convert.ToInt32(reader[0]),
                                    Name = reader[1].ToString(),
                                    IstAnlagenkonto = IsLedgerTrue(reader[2]),
                                    Steuerendung = strSteuer.Length > 0 ? strSteuer[0] : '\0',
                                    IstMwStNichtVorsteuer = IsLedgerTrue(reader[4]),
                                    IstBruttoNichtNetto = IsLedgerTrue(reader[5]),
                                    SteuerEditierbar = IsLedgerTrue(reader[6]),
                                    HatKostenstellen = IsLedgerTrue(reader[7]),
                                    IstEUKonto = IsLedgerTrue(reader[8]),
                                    Ist13b = IsLedgerTrue(reader[9]),
                                    IstPara19 = IsLedgerTrue(reader[10]),
                                    VAZeile = reader.IsDBNull(11) ? 0 : Convert.ToInt32(reader[11]),
                                    IsBebucht = IsLedgerTrue(reader[12]),
                                    StammdatenPoolID = -1
                                };
                                dict[hKonto.ID] = hKonto;
                            }
                        }
                    }
                }
            }
            m_cachedSachkonten[iYear] = dict;
            return dict;
        }

        /// <summary>
        /// The general ledger account of the newest ledger year; null when there is none.
        /// </summary>
        public override Sachkonto GetSachkonto(int iKonto)
        {
            Sachkonto hKonto;
            return GetSachkontenOfYear(m_iLastFibuDbYear).TryGetValue(iKonto, out hKonto) ? hKonto : null;
        }

        /// <summary>
        /// The general ledger accounts of the kind (KontoType.Unknown: those of no kind) whose
        /// number or name contains the filter; with bVorjahr also the accounts only the older
        /// ledger years have.
        /// </summary>
        public override SortableBindingList<Sachkonto> GetSachkonten(KontoType type, string strFilter, bool bVorjahr)
        {
            Dictionary<int, Sachkonto> dict = new Dictionary<int, Sachkonto>(GetSachkontenOfYear(m_iLastFibuDbYear));
            if (bVorjahr)
            {
                foreach (int iYear in GetAvailableFibuYears().Where(y => y != m_iLastFibuDbYear).OrderByDescending(y => y))
                    foreach (KeyValuePair<int, Sachkonto> kv in GetSachkontenOfYear(iYear))
                        if (!dict.ContainsKey(kv.Key))
                            dict.Add(kv.Key, kv.Value);
            }

            string strLower = string.IsNullOrWhiteSpace(strFilter) ? null : strFilter.Trim().ToLower();
            SortableBindingList<Sachkonto> list = new SortableBindingList<Sachkonto>();
            foreach (Sachkonto hKonto in dict.Values.OrderBy(k => k.ID))
            {
                if (hKonto.ID.GetKontoType() != type)
                    continue;
                if (strLower != null && !hKonto.ID.ToString().Contains(strLower) && !(hKonto.Name ?? string.Empty).ToLower().Contains(strLower))
                    continue;
                list.Add(hKonto);
            }
            return list;
        }

        /// <summary>
        /// The booking texts the ledger offers for the account on the side (SKAUTOTX; texts
        /// without a side count for both), by position.
        /// </summary>
        public override SortableBindingList<SachkontoAutotext> GetSachkontoAutotexte(int iKonto, bool bHabenNichtSoll)
        {
            SortableBindingList<SachkontoAutotext> list = new SortableBindingList<SachkontoAutotext>();
            using (DbCommand cmd = GetNewCommandObject())
            using (DbConnection con = OpenConnection("fibu" + m_iLastFibuDbYear.ToString()))
            {
                if (!CheckIfTableExists("SKAUTOTX", con))
                    return list;
                cmd.Connection = con;
                using (DbDataReader reader = ExecuteReader(cmd, "SELECT POS, TEXT, SH FROM SKAUTOTX WHERE KONTO = @Konto AND (SH IS NULL OR SH = '' OR SH = @SH) ORDER BY POS",
                    "@Konto", iKonto, "@SH", bHabenNichtSoll ? "H" : "S"))
                {
                    while (reader.Read())
                    {
                        string strSH = reader[2].ToString();
                        list.Add(new SachkontoAutotext
                        {
                            Sachkonto = iKonto,
                            Position = Convert.ToInt32(reader[0]),
                            Buchungstext = reader[1].ToString(),
                            Haben = strSH != "S",
                            Soll = strSH != "H"
                        });
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// The accounts in use: booked general ledger accounts, customers and suppliers.
        /// </summary>
        private List<Konto> GetUsedKonten()
        {
            List<Konto> list = new List<Konto>();
            list.AddRange(GetSachkontenOfYear(m_iLastFibuDbYear).Values.Where(k => k.IsBebucht).Cast<Konto>());
            list.AddRange(GetDebitors(m_iLastFibuDbYear, true).Where(d => d.IsBebucht).Cast<Konto>());
            list.AddRange(GetKreditors(m_iLastFibuDbYear, true).Where(k => k.IsBebucht).Cast<Konto>());
            return list;
        }

        public override Konto GetNextUsedKonto(int iKonto)
        {
            return GetUsedKonten().Where(k => k.ID > iKonto).OrderBy(k => k.ID).FirstOrDefault();
        }

        public override Konto GetPreviousUsedKonto(int iKonto)
        {
            return GetUsedKonten().Where(k => k.ID < iKonto).OrderByDescending(k => k.ID).FirstOrDefault();
        }

        /// <summary>
        /// The lowest customer or supplier number in its range that no account has yet; -1 for
        /// other kinds or a full range.
        /// </summary>
        public override int GetNextFreeKonto(KontoType type)
        {
            HashSet<int> setUsed;
            int iMin, iMax;
            if (type == KontoType.Debitor)
            {
                setUsed = new HashSet<int>(GetDebitors(m_iLastFibuDbYear, true).Select(d => d.ID));
                iMin = AppContext.Context.GetMinDebitor();
                iMax = AppContext.Context.GetMaxDebitor();
            }
            else if (type == KontoType.Kreditor)
            {
                setUsed = new HashSet<int>(GetKreditors(m_iLastFibuDbYear, true).Select(k => k.ID));
                iMin = AppContext.Context.GetMinKreditor();
                iMax = AppContext.Context.GetMaxKreditor();
            }
            else
            {
                return -1;
            }

            for (int i = iMin; i <= iMax; i++)
                if (!setUsed.Contains(i))
                    return i;
            return -1;
        }

        /// <summary>
        /// The collective accounts of customers (bDebitor) or suppliers, by account number.
        /// </summary>
        protected virtual Dictionary<Int32, SammelKonto> GetSammelkonto(bool bDebitor)
        {
            Dictionary<int, SammelKonto> dict = new Dictionary<int, SammelKonto>();
            if (m_iLastFibuDbYear == 0)
                return dict;
            using (DbCommand cmd = GetNewCommandObject())
            using (DbConnection con = OpenConnection("fibu" + m_iLastFibuDbYear.ToString()))
            {
                if (con == null || !CheckIfTableExists("SAMMELKTO", con))
                    return dict;
                cmd.Connection = con;
                using (DbDataReader reader = ExecuteReader(cmd, "SELECT KONTO, VON, BIS FROM SAMMELKTO WHERE ART = @Art", "@Art", bDebitor ? "D" : "K"))
                {
                    while (reader.Read())
                    {
                        SammelKonto hKonto = new SammelKonto { Konto = Convert.ToInt32(reader[0]), KontoVon = Convert.ToInt32(reader[1]), KontoBis = Convert.ToInt32(reader[2]) };
                        dict[hKonto.Konto] = hKonto;
                    }
                }
            }
            return dict;
        }

        #endregion

        #region Customers and suppliers

        public override Debitor GetDebitor(int iID)
        {
            // Like GetKreditor: the customers of the last opened ledger year, null when not found.
            List<Debitor> debitors = this.GetDebitors(m_iLastFibuDbYear, true);
            return debitors.Where(d => d.ID == iID).FirstOrDefault();
        }

        public override List<Debitor> GetDebitorList(List<int> listiID)
        {
            List<Debitor> listFoundDebitor = new List<Debitor>();
            if (listiID.Count == 0)
                return listFoundDebitor;
            List<Debitor> debitors = this.GetDebitors(m_iLastFibuDbYear, true);
            return debitors.Where(d => listiID.Contains(d.ID)).ToList();
        }

        protected virtual Dictionary<Int32, SammelKonto> GetSammelkontoKreditor()
        {
            return this.GetSammelkonto(false);
        }

        public override SortableBindingList<Debitor> GetDebitoren(string strFilter = null)
        {
            SortableBindingList<Debitor> list = new SortableBindingList<Debitor>();
            foreach (Debitor hDebitor in GetDebitors(m_iLastFibuDbYear, true).OrderBy(d => d.ID))
                if (string.IsNullOrWhiteSpace(strFilter) || hDebitor.ContainsSearchterm(strFilter.Trim()))
                    list.Add(hDebitor);
            return list;
        }

        public override SortableBindingList<Kreditor> GetKreditoren(string strFilter = null)
        {
            SortableBindingList<Kreditor> list = new SortableBindingList<Kreditor>();
            foreach (Kreditor hKreditor in GetKreditors(m_iLastFibuDbYear, true).OrderBy(k => k.ID))
                if (string.IsNullOrWhiteSpace(strFilter) || hKreditor.ContainsSearchterm(strFilter.Trim()))
                    list.Add(hKreditor);
            return list;
        }

        /// <summary>
        /// The customer with the next higher number; null after the last.
        /// </summary>
        public override Konto GetNextDebitor(int iKonto)
        {
            return GetDebitors(m_iLastFibuDbYear, true).Where(d => d.ID > iKonto).OrderBy(d => d.ID).FirstOrDefault();
        }

        public override Konto GetPreviousDebitor(int iKonto)
        {
            return GetDebitors(m_iLastFibuDbYear, true).Where(d => d.ID < iKonto).OrderByDescending(d => d.ID).FirstOrDefault();
        }

        /// <summary>
        /// Writes a customer to the pool (updated when the number is there, else inserted) in the
        /// open master-data pool, and into the customers already read.
        /// </summary>
        public override void SaveDebitor(Debitor hDebitor)
        {
            int iPoolID = GetStammdatenPoolIDForChange();
            hDebitor.StammdatenPoolID = iPoolID;
            hDebitor.IsBebucht = true; // as CreatePoolDebitor reads a pool customer back
            object[] aValues = new object[]
            {
                "@ID", hDebitor.ID, "@Pool", iPoolID, "@BearbeitetVon", hDebitor.BearbeitetVon, "@BearbeitetUm", hDebitor.BearbeitetUm,
                "@Name1", hDebitor.Name1, "@Name2", hDebitor.Name2, "@Strasse", hDebitor.Strasse, "@PLZ", hDebitor.PLZ, "@Ort", hDebitor.Ort,
                "@LK", hDebitor.Laenderkennung, "@BLZ", hDebitor.BLZ, "@Bank", hDebitor.Bank, "@Konto", hDebitor.Konto, "@IBAN", hDebitor.IBAN,
                "@BIC", hDebitor.BIC, "@Inhaber", hDebitor.Kontoinhaber, "@Tel", hDebitor.Telefon, "@Tel1", hDebitor.Telefon1, "@Tel2", hDebitor.Telefon2,
                "@Tel3", hDebitor.Telefon3, "@SB1", hDebitor.SachbearbeiterName1, "@SB2", hDebitor.SachbearbeiterName2, "@SB3", hDebitor.SachbearbeiterName3,
                "@Mobil1", hDebitor.Mobil1, "@Mobil2", hDebitor.Mobil2, "@Fax", hDebitor.Fax, "@EMail", hDebitor.EMail, "@Homepage", hDebitor.Homepage,
                "@MAnrede", hDebitor.MahnAnrede, "@MName1", hDebitor.MahnName1, "@MName2", hDebitor.MahnName2, "@MStrasse", hDebitor.MahnStrasse,
                "@MPLZ", hDebitor.MahnPLZ, "@MOrt", hDebitor.MahnOrt, "@MLK", hDebitor.MahnLaenderKennung, "@Alpha", hDebitor.Alpha,
                "@ST1", hDebitor.SkontoTage1, "@ST2", hDebitor.SkontoTage2, "@ST3", hDebitor.SkontoTage3,
                "@SP1", hDebitor.SkontoProzent1, "@SP2", hDebitor.SkontoProzent2, "@SP3", hDebitor.SkontoProzent3,
                "@Frist", hDebitor.ZahlungsfristTage, "@Art", (int)hDebitor.Zahlungsart, "@UStID", hDebitor.UStID, "@ZV", hDebitor.ZVBankkonto,
                "@MT1", hDebitor.MahnTage1, "@MT2", hDebitor.MahnTage2, "@MT3", hDebitor.MahnTage3, "@Limit", hDebitor.Limit,
                "@Einmal", hDebitor.EinmalDebitor, "@Privat", hDebitor.Privat, "@OPGB", hDebitor.OPGroupBy
            };

            using (DbCommand cmd = GetNewCommandObject())
            using (DbConnection con = OpenConnection("pool"))
            {
                cmd.Connection = con;
                int iRows = ExecuteNonQuery(cmd, "UPDATE PoolDebitor SET StammdatenPoolID = @Pool, BearbeitetVon = @BearbeitetVon, BearbeitetUm = @BearbeitetUm, Name1 = @Name1, Name2 = @Name2, " +
                    "Strasse = @Strasse, PLZ = @PLZ, Ort = @Ort, Laenderkennung = @LK, BLZ = @BLZ, Bank = @Bank, Konto = @Konto, IBAN = @IBAN, BIC = @BIC, Kontoinhaber = @Inhaber, " +
                    "Telefon = @Tel, Telefon1 = @Tel1, Telefon2 = @Tel2, Telefon3 = @Tel3, Sachbearb1Name = @SB1, Sachbearb2Name = @SB2, Sachbearb3Name = @SB3, Mobil1 = @Mobil1, " +
                    "Mobil2 = @Mobil2, Fax = @Fax, EMail = @EMail, Homepage = @Homepage, MahnAnrede = @MAnrede, MahnName1 = @MName1, MahnName2 = @MName2, MahnStrasse = @MStrasse, " +
                    "MahnPLZ = @MPLZ, MahnOrt = @MOrt, MahnLaenderKennung = @MLK, Alpha = @Alpha, Skonto1Tage = @ST1, Skonto2Tage = @ST2, Skonto3Tage = @ST3, " +
                    "Skonto1Prozent = @SP1, Skonto2Prozent = @SP2, Skonto3Prozent = @SP3, ZahlungsfristTage = @Frist, Zahlungsart = @Art, UStID = @UStID, ZVBankkonto = @ZV, " +
                    "MahnTage1 = @MT1, MahnTage2 = @MT2, MahnTage3 = @MT3, " + GetSqlMaskReservedWord("Limit") + " = @Limit, Einmal = @Einmal, Privat = @Privat, OPGB = @OPGB WHERE ID = @ID", aValues);
                if (iRows == 0)
                {
                    ExecuteNonQuery(cmd, "INSERT INTO PoolDebitor (ID, StammdatenPoolID, BearbeitetVon, BearbeitetUm, Name1, Name2, Strasse, PLZ, Ort, Laenderkennung, BLZ, Bank, Konto, IBAN, BIC, " +
                        "Kontoinhaber, Telefon, Telefon1, Telefon2, Telefon3, Sachbearb1Name, Sachbearb2Name, Sachbearb3Name, Mobil1, Mobil2, Fax, EMail, Homepage, MahnAnrede, MahnName1, " +
                        "MahnName2, MahnStrasse, MahnPLZ, MahnOrt, MahnLaenderKennung, Alpha, Skonto1Tage, Skonto2Tage, Skonto3Tage, Skonto1Prozent, Skonto2Prozent, Skonto3Prozent, " +
                        "ZahlungsfristTage, Zahlungsart, UStID, ZVBankkonto, MahnTage1, MahnTage2, MahnTage3, " + GetSqlMaskReservedWord("Limit") + ", Einmal, Privat, OPGB) VALUES (" +
                        "@ID, @Pool, @BearbeitetVon, @BearbeitetUm, @Name1, @Name2, @Strasse, @PLZ, @Ort, @LK, @BLZ, @Bank, @Konto, @IBAN, @BIC, @Inhaber, @Tel, @Tel1, @Tel2, @Tel3, " +
                        "@SB1, @SB2, @SB3, @Mobil1, @Mobil2, @Fax, @EMail, @Homepage, @MAnrede, @MName1, @MName2, @MStrasse, @MPLZ, @MOrt, @MLK, @Alpha, @ST1, @ST2, @ST3, " +
                        "@SP1, @SP2, @SP3, @Frist, @Art, @UStID, @ZV, @MT1, @MT2, @MT3, @Limit, @Einmal, @Privat, @OPGB)", aValues);
                }
            }

            // The customers already read see the change at once.
            if (m_cachedDebitors != null)
            {
                foreach (List<Debitor> list in m_cachedDebitors.Values)
                {
                    int i = list.FindIndex(d => d.ID == hDebitor.ID);
                    if (i >= 0)
                        list[i] = hDebitor;
                    else
                        list.Add(hDebitor);
                }
            }
        }

        /// <summary>
        /// A SEPA mandate: by reference of the customer (iDebitorKonto -1: of any customer), or
        /// without a reference the customer's active one; null when there is none.
        /// </summary>
        public override DebitorSEPAMandat GetDebitorSEPAMandat(string strMandatReferenz, int iDebitorKonto)
        {
            string strSQL = "SELECT DebitorKonto, MandatReferenz, ErzeugtAm, Unterschrieben, FirmenLS, LSTyp, Aktiv, LetzteVerwendung FROM DebitorSEPAMandat WHERE ";
            List<object> listParameter = new List<object>();
            if (strMandatReferenz == null)
            {
                strSQL += "DebitorKonto = @Konto AND Aktiv = 1";
                listParameter.AddRange(new object[] { "@Konto", iDebitorKonto });
            }
            else
            {
                strSQL += "MandatReferenz = @Ref";
                listParameter.AddRange(new object[] { "@Ref", strMandatReferenz });
                if (iDebitorKonto != -1)
                {
                    strSQL += " AND DebitorKonto = @Konto";
                    listParameter.AddRange(new object[] { "@Konto", iDebitorKonto });
                }
            }
            strSQL += " ORDER BY rowid DESC";

            using (DbCommand cmd = GetNewCommandObject())
            using (DbConnection con = OpenConnection("pool"))
            {
                cmd.Connection = con;
                using (DbDataReader reader = ExecuteReader(cmd, strSQL, listParameter.ToArray()))
                {
                    if (!reader.Read())
                        return null;
                    return new DebitorSEPAMandat
                    {
                        DebitorKonto = reader.GetInt32(0),
                        MandatReferenz = reader[1].ToString(),
                        ErzeugtAm = reader.GetNDateTime(2),
                        Unterschrieben = reader.GetNDateTime(3),
                        FirmenLS = reader.GetBoolean(4),
                        LSTyp = reader.GetInt32(5),
                        Aktiv = reader.GetBoolean(6),
                        LetzteVerwendung = reader.GetNDateTime(7)
                    };
                }
            }
        }

        /// <summary>
        /// Writes the customer's mandate (by customer and reference) in the open master-data pool.
        /// </summary>
        public override void SaveDebitorSEPAMandat(Debitor hDebitor, bool bNew)
        {
            DebitorSEPAMandat hMandat = hDebitor.SEPAMandat;
            if (hMandat == null)
                return;
            hMandat.DebitorKonto = hDebitor.ID;
            int iPoolID = GetStammdatenPoolIDForChange();

            object[] aValues = new object[]
            {
                "@Konto", hMandat.DebitorKonto, "@Ref", hMandat.MandatReferenz ?? string.Empty, "@Erzeugt", hMandat.ErzeugtAm, "@Unterschrieben", hMandat.Unterschrieben,
                "@Firmen", hMandat.FirmenLS, "@Typ", hMandat.LSTyp, "@Aktiv", hMandat.Aktiv, "@Letzte", hMandat.LetzteVerwendung, "@Pool", iPoolID
            };
            using (DbCommand cmd = GetNewCommandObject())
            using (DbConnection con = OpenConnection("pool"))
            {
                cmd.Connection = con;
                int iRows = bNew ? 0 : ExecuteNonQuery(cmd, "UPDATE DebitorSEPAMandat SET ErzeugtAm = @Erzeugt, Unterschrieben = @Unterschrieben, FirmenLS = @Firmen, LSTyp = @Typ, " +
                    "Aktiv = @Aktiv, LetzteVerwendung = @Letzte, StammdatenPoolID = @Pool WHERE DebitorKonto = @Konto AND MandatReferenz = @Ref", aValues);
                if (iRows == 0)
                {
                    ExecuteNonQuery(cmd, "INSERT INTO DebitorSEPAMandat (DebitorKonto, MandatReferenz, ErzeugtAm, Unterschrieben, FirmenLS, LSTyp, Aktiv, LetzteVerwendung, StammdatenPoolID) " +
                        "VALUES (@Konto, @Ref, @Erzeugt, @Unterschrieben, @Firmen, @Typ, @Aktiv, @Letzte, @Pool)", aValues);
                }
            }
        }

        /// <summary>
        /// Puts each changed account into every cached year: it replaces the entry with its ID, or
        /// is appended when the year has none.
        /// </summary>
        private static void MergeIntoCachedYears<T>(Dictionary<int, List<T>> cache, IEnumerable<T> changed) where T : Konto
        {
            foreach (List<T> list in cache.Values)
            {
                foreach (T hKonto in changed)
                {
                    int i = list.FindIndex(k => k.ID == hKonto.ID);
                    if (i >= 0)
                        list[i] = hKonto;
                    else
                        list.Add(hKonto);
                }
            }
        }

        /// <summary>
        /// The suppliers of the ledger year and the pool; pool rows win (cached like GetDebitors,
        /// with update the pool rows changed since the last load are read again).
        /// </summary>
        protected virtual List<Kreditor> GetKreditors(int year, bool update)
        {
            if (m_cachedKreditors == null)
                m_cachedKreditors = new Dictionary<int, List<Kreditor>>();

            Dictionary<int, Kreditor> dicKreditors = new Dictionary<int, Kreditor>();
            if (update)
            {
                using (DbCommand cmd = GetNewCommandObject())
                using (DbConnection con = OpenConnection("pool"))
                {
                    cmd.Connection = con;
                    string strSQL = "SELECT ID, BearbeitetVon, BearbeitetUm, Name1, Name2, Strasse, PLZ, Ort, Laenderkennung, BLZ, Bank, Konto, IBAN, BIC, Telefon, Telefon1, Telefon2, Telefon3, " +
                        "Sachbearb1Name, Sachbearb2Name, Sachbearb3Name, Mobil1, Mobil2, Fax, EMail, Homepage, MahnAnrede, MahnName1, MahnName2, MahnStrasse, MahnPLZ, MahnOrt, MahnLaenderKennung, " +
                        "Alpha, Skonto1Tage, Skonto2Tage, Skonto3Tage, Skonto1Prozent, Skonto2Prozent, Skonto3Prozent, ZahlungsfristTage, Zahlungsart, UStID, ZVBankkonto, KundenNummer, " +
                        "Prioritaet, StammdatenPoolID, Kontoinhaber FROM PoolKreditor";
                    bool bDelta = m_KreditorCacheTimestamp != null && m_cachedKreditors.ContainsKey(year);
                    if (bDelta)
                        strSQL += " WHERE BearbeitetUm > @Stamp";
                    strSQL += " ORDER BY StammdatenPoolID";
                    using (DbDataReader reader = bDelta ? ExecuteReader(cmd, strSQL, "@Stamp", m_KreditorCacheTimestamp) : ExecuteReader(cmd, strSQL))
                    {
                        while (reader.Read())
                        {
                            Kreditor hKreditor = CreatePoolKreditor(reader);
                            dicKreditors[hKreditor.ID] = hKreditor;
                        }
                    }
                }
            }

            MergeIntoCachedYears(m_cachedKreditors, dicKreditors.Values);
            if (!m_cachedKreditors.ContainsKey(year))
            {
                List<Kreditor> list = new List<Kreditor>(dicKreditors.Values);
                if (GetAvailableFibuYears().Contains(year))
                {
                    using (DbCommand cmd = GetNewCommandObject())
                    using (DbConnection con = OpenConnection("fibu" + year.ToString()))
                    {
                        cmd.Connection = con;
                        if (CheckIfTableExists("Kreditor", con))
                        {
                            cmd.CommandText = "SELECT konto, Bearbeiter, Datum, Kreditor.Name1, Kreditor.Name2, Strasse, PLZ, Ort, LK, BLZ, BANKNAME, KONTONR, IBAN, BIC, INHABER, " +
                                "Telefon, Telefon1, Telefon2, Telefon3, Kontakte.Name1, Kontakte.Name2, Kontakte.Name3, Mobil1, Mobil2, Fax, EMail, Homepage, MAnrede, MName1, MName2, " +
                                "MStrasse, MPLZ, MOrt, MLK, Alpha, ZIELSKONTO, SKONTO, SKONTO2, SKONTO3, ZIELBRUTTO, ART, UST, ZVBANK, KUNDENNR, PRIORITAET FROM " +
                                GetSqlLeftJoin(GetSqlLeftJoin(GetSqlLeftJoin("Kreditor", "Adressen", "Kreditor.Konto = Adressen.ID"), "Kontakte", "Kreditor.Konto = Kontakte.ID"), "Bank", "Kreditor.Konto = Bank.ID");
                            using (DbDataReader reader = cmd.ExecuteReader())
                            {
                                while (reader.Read())
                                {
                                    int iID = GetInt(reader, 0);
                                    if (!dicKreditors.ContainsKey(iID))
                                        list.Add(CreateFiBuKreditor(reader));
                                }
                            }
                        }
                    }
                }
                m_cachedKreditors.Add(year, list);
            }
            m_KreditorCacheTimestamp = DateTime.Now;
            return m_cachedKreditors[year];
        }

        /// <summary>
        /// One row of the PoolKreditor query of GetKreditors.
        /// </summary>
        protected virtual Kreditor CreatePoolKreditor(DbDataReader reader)
        {
            return new Kreditor
            {
                ID = reader.GetInt32(0),
                BearbeitetVon = reader[1].ToString(),
                BearbeitetUm = reader.GetNDateTime(2),
                Name1 = reader[3].ToString(),
                Name2 = reader[4].ToString(),
                Strasse = reader[5].ToString(),
                PLZ = reader[6].ToString(),
                Ort = reader[7].ToString(),
                Laenderkennung = reader[8].ToString(),
                BLZ = reader[9].ToString(),
                Bank = reader[10].ToString(),
                Konto = reader[11].ToString(),
                IBAN = reader[12].ToString(),
                BIC = reader[13].ToString(),
                Telefon = reader[14].ToString(),
                Telefon1 = reader[15].ToString(),
                Telefon2 = reader[16].ToString(),
                Telefon3 = reader[17].ToString(),
                SachbearbeiterName1 = reader[18].ToString(),
                SachbearbeiterName2 = reader[19].ToString(),
                SachbearbeiterName3 = reader[20].ToString(),
                Mobil1 = reader[21].ToString(),
                Mobil2 = reader[22].ToString(),
                Fax = reader[23].ToString(),
                EMail = reader[24].ToString(),
                Homepage = reader[25].ToString(),
                MahnAnrede = reader[26].ToString(),
                MahnName1 = reader[27].ToString(),
                MahnName2 = reader[28].ToString(),
                MahnStrasse = reader[29].ToString(),
                MahnPLZ = reader[30].ToString(),
                MahnOrt = reader[31].ToString(),
                MahnLaenderKennung = reader[32].ToString(),
                Alpha = reader[33].ToString(),
                SkontoTage1 = reader.GetInt16(34),
                SkontoTage2 = reader.GetInt16(35),
                SkontoTage3 = reader.GetInt16(36),
                SkontoProzent1 = reader.GetNDecimal(37),
                SkontoProzent2 = reader.GetNDecimal(38),
                SkontoProzent3 = reader.GetNDecimal(39),
                ZahlungsfristTage = reader.GetInt16(40),
                Zahlungsart = reader.GetByte(41),
                UStID = reader[42].ToString(),
                ZVBankkonto = reader.GetInt32(43),
                KundenNummer = reader[44].ToString(),
                Prioritaet = reader.GetNInt32(45),
                StammdatenPoolID = reader.GetInt32(46),
                Kontoinhaber = reader[47].ToString(),
                IsBebucht = true
            };
        }

        /// <summary>
        /// One row of the ledger's supplier query of GetKreditors (amounts and percentages in
        /// hundredths, the date as yyyyMMdd).
        /// </summary>
        protected virtual Kreditor CreateFiBuKreditor(DbDataReader reader)
        {
            Kreditor hKreditor = new Kreditor
            {
                ID = reader.GetInt32(0),
                BearbeitetVon = reader[1].ToString(),
                BearbeitetUm = ParseLedgerDate(reader[2], "yyyyMMdd"),
                Name1 = reader[3].ToString(),
                Name2 = reader[4].ToString(),
                Strasse = reader[5].ToString(),
                PLZ = reader[6].ToString(),
                Ort = reader[7].ToString(),
                Laenderkennung = reader[8].ToString(),
                BLZ = reader[9].ToString(),
                Bank = reader[10].ToString(),
                Konto = reader[11].ToString(),
                IBAN = reader[12].ToString(),
                BIC = reader[13].ToString(),
                Kontoinhaber = reader[14].ToString(),
                Telefon = reader[15].ToString(),
                Telefon1 = reader[16].ToString(),
                Telefon2 = reader[17].ToString(),
                Telefon3 = reader[18].ToString(),
                SachbearbeiterName1 = reader[19].ToString(),
                SachbearbeiterName2 = reader[20].ToString(),
                SachbearbeiterName3 = reader[21].ToString(),
                Mobil1 = reader[22].ToString(),
                Mobil2 = reader[23].ToString(),
                Fax = reader[24].ToString(),
                EMail = reader[25].ToString(),
                Homepage = reader[26].ToString(),
                MahnAnrede = reader[27].ToString(),
                MahnName1 = reader[28].ToString(),
                MahnName2 = reader[29].ToString(),
                MahnStrasse = reader[30].ToString(),
                MahnPLZ = reader[31].ToString(),
                MahnOrt = reader[32].ToString(),
                MahnLaenderKennung = reader[33].ToString(),
                Alpha = reader[34].ToString(),
                SkontoTage1 = GetInt(reader, 35),
                SkontoProzent1 = GetInt(reader, 36) / 100m,
                SkontoProzent2 = GetInt(reader, 37) / 100m,
                SkontoProzent3 = GetInt(reader, 38) / 100m,
                ZahlungsfristTage = GetInt(reader, 39),
                Zahlungsart = (byte)GetInt(reader, 40),
                UStID = reader[41].ToString(),
                KundenNummer = reader[43].ToString(),
                Prioritaet = reader.GetNInt32(44),
                StammdatenPoolID = -1,
                IsBebucht = true
            };
            int iZV;
            if (int.TryParse(reader[42].ToString(), out iZV))
                hKreditor.ZVBankkonto = iZV;
            return hKreditor;
        }

        public override SortableBindingList<Kontiervorschlag> GetKontiervorschlaege(int iKonto)
        {
            SortableBindingList<Kontiervorschlag> list = new SortableBindingList<Kontiervorschlag>();
            using (DbCommand cmd = GetNewCommandObject())
            using (DbConnection con = OpenConnection("pool"))
            {
                cmd.Connection = con;
                using (DbDataReader reader = ExecuteReader(cmd, "SELECT Position, Konto, Buchungstext FROM Kontiervorschlag WHERE PersKonto = @Konto ORDER BY Position", "@Konto", iKonto))
                {
                    while (reader.Read())
                    {
                        list.Add(new Kontiervorschlag
                        {
                            PersKonto = iKonto,
                            Position = reader.GetInt32(0),
                            Konto = reader.GetInt32(1),
                            Buchungstext = GetString(reader, 2)
                        });
                    }
                }
            }
            foreach (Kontiervorschlag hVorschlag in list)
            {
                Sachkonto hKonto = GetSachkonto(hVorschlag.Konto);
                hVorschlag.KontoName = hKonto == null ? string.Empty : hKonto.Name;
            }
            return list;
        }

        public override void SaveKontiervorschlaege(int iKonto, SortableBindingList<Kontiervorschlag> listVorschlaege)
        {
            using (DbConnection con = OpenConnection("pool"))
            using (DbTransaction trans = con.BeginTransaction())
            using (DbCommand cmd = GetNewCommandObject())
            {
                cmd.Connection = con;
                cmd.Transaction = trans;
                ExecuteNonQuery(cmd, "DELETE FROM Kontiervorschlag WHERE PersKonto = @Konto", "@Konto", iKonto);
                foreach (Kontiervorschlag hVorschlag in listVorschlaege)
                {
                    ExecuteNonQuery(cmd, "INSERT INTO Kontiervorschlag (PersKonto, Position, Konto, Buchungstext) VALUES (@PersKonto, @Pos, @Konto, @Text)",
                        "@PersKonto", iKonto, "@Pos", hVorschlag.Position, "@Konto", hVorschlag.Konto, "@Text", hVorschlag.Buchungstext);
                }
                trans.Commit();
            }
        }

        #endregion

        #region Cost centres and cost units

        /// <summary>
        /// The cost units of the pool and the newest ledger year (KTR); the pool's win.
        /// </summary>
        public override List<Kostenstelle> GetKostentraeger(bool bNoGroups)
        {
            List<Kostenstelle> list = new List<Kostenstelle>();
            using (DbCommand cmd = GetNewCommandObject())
            using (DbConnection con = OpenConnection("pool"))
            {
                cmd.Connection = con;
                using (DbDataReader reader = ExecuteReader(cmd, "SELECT ID, Bezeichnung FROM PoolKostentraeger"))
                {
                    while (reader.Read())
                    {
                        long lID = Convert.ToInt64(reader[0].ToString());
                        if (!bNoGroups || (lID % 10000L) != 0L)
                            list.Add(new Kostenstelle { ID = lID, Name = reader[1].ToString() });
                    }
                }
            }
            using (DbCommand cmd = GetNewCommandObject())
            using (DbConnection con = OpenConnection("fibu" + m_iLastFibuDbYear.ToString()))
            {
                if (con != null && CheckIfTableExists("KTR", con))
                {
                    cmd.Connection = con;
                    using (DbDataReader reader = ExecuteReader(cmd, "SELECT NUMMER, NAME FROM KTR"))
                    {
                        while (reader.Read())
                        {
                            long lID = Convert.ToInt64(reader[0].ToString());
                            if ((!bNoGroups || (lID % 10000L) != 0L) && !list.Any(k => k.ID == lID))
                                list.Add(new Kostenstelle { ID = lID, Name = reader[1].ToString() });
                        }
                    }
                }
            }
            list.Sort(new Lanvitra.Basis.Comparer.KostenstellenComparer());
            return list;
        }

        public override void SaveKostenstellen(SortableBindingList<Kostenstelle> list)
        {
            SaveKostenstellenTable("PoolKostenstellen", list);
        }

        public override void SaveKostentraeger(SortableBindingList<Kostenstelle> list)
        {
            SaveKostenstellenTable("PoolKostentraeger", list);
        }

        /// <summary>
        /// Replaces the pool's cost centres (or cost units) by the list.
        /// </summary>
        private void SaveKostenstellenTable(string strTable, IEnumerable<Kostenstelle> list)
        {
            using (DbConnection con = OpenConnection("pool"))
            using (DbTransaction trans = con.BeginTransaction())
            using (DbCommand cmd = GetNewCommandObject())
            {
                cmd.Connection = con;
                cmd.Transaction = trans;
                ExecuteNonQuery(cmd, "DELETE FROM " + strTable);
                foreach (Kostenstelle hKST in list)
                    ExecuteNonQuery(cmd, "INSERT INTO " + strTable + " (ID, Bezeichnung) VALUES (@ID, @Name)", "@ID", hKST.ID, "@Name", hKST.Name);
                trans.Commit();
            }
        }

        #endregion

        #region House banks and cash accounts

        /// <summary>
        /// The house banks of the newest ledger year (HAUSBANK) with the last cheque number kept
        /// here.
        /// </summary>
        public override List<HausbankKonto> GetHausbanken()
        {
            List<HausbankKonto> list = new List<HausbankKonto>();
            if (m_iLastFibuDbYear == 0)
                return list;
            using (DbCommand cmd = GetNewCommandObject())
            using (DbConnection con = OpenConnection("fibu" + m_iLastFibuDbYear.ToString()))
            {
                if (con == null || !CheckIfTableExists("HAUSBANK", con))
                    return list;
                cmd.Connection = con;
                using (DbDataReader reader = ExecuteReader(cmd, "SELECT ID, KONTO, INTERIM, BANKNAME, BLZ, KONTONR, IBAN, BIC FROM HAUSBANK ORDER BY KONTO"))
                {
                    while (reader.Read())
                    {
                        list.Add(new HausbankKonto
                        {
                            ID = Convert.ToInt32(reader[0]),
                            Sachkonto = Convert.ToInt32(reader[1]),
                            Interimskonto = GetInt(reader, 2),
                            Bankname = reader[3].ToString(),
                            BLZ = reader[4].ToString(),
                            Kontonummer = reader[5].ToString(),
                            IBAN = reader[6].ToString(),
                            BIC = reader[7].ToString()
                        });
                    }
                }
            }
            using (DbCommand cmd = GetNewCommandObject())
            using (DbConnection con = OpenConnection("pool"))
            {
                cmd.Connection = con;
                using (DbDataReader reader = ExecuteReader(cmd, "SELECT BankID, ScheckNummer FROM Hausbank"))
                {
                    while (reader.Read())
                    {
                        HausbankKonto hBank = list.FirstOrDefault(b => b.ID == reader.GetInt32(0));
                        if (hBank != null)
                            hBank.LastCheckNumber = reader.GetInt32(1);
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// The general ledger accounts of the house banks.
        /// </summary>
        public override LinkedList<int> GetBankkonten()
        {
            return new LinkedList<int>(GetHausbanken().Select(b => b.Sachkonto));
        }

        /// <summary>
        /// The cash accounts: those of the newest ledger year (KASSE, with the ledger's balance
        /// and last running number) with the state kept here (KasseKonto, KasseLaufNr), and the
        /// open pool that holds each.
        /// </summary>
        public override List<KasseKonto> GetKasseKonten()
        {
            Dictionary<int, KasseKonto> dict = new Dictionary<int, KasseKonto>();
            if (m_iLastFibuDbYear != 0)
            {
                using (DbCommand cmd = GetNewCommandObject())
                using (DbConnection con = OpenConnection("fibu" + m_iLastFibuDbYear.ToString()))
                {
                    if (con != null && CheckIfTableExists("KASSE", con))
                    {
                        cmd.Connection = con;
                        using (DbDataReader reader = ExecuteReader(cmd, "SELECT ID, KONTO, NAME, BESTAND, LFDNR, TAGESKASSEAB, TAGESTEXT, TAGESGEGENKTO FROM KASSE ORDER BY KONTO"))
                        {
                            while (reader.Read())
                            {
                                KasseKonto hKasse = new KasseKonto
                                {
                                    ID = Convert.ToInt32(reader[0]),
                                    Sachkonto = Convert.ToInt32(reader[1]),
                                    Name = reader[2].ToString(),
                                    LastBestand = GetInt(reader, 3) / 100m,
                                    LastNumber = GetInt(reader, 4),
                                    TageskasseAbPeriode = reader.GetNInt32(5),
                                    TageskasseBuchText = GetString(reader, 6),
                                    TageskasseGegenkonto = reader.GetNInt32(7)
                                };
                                dict[hKasse.ID] = hKasse;
                            }
                        }
                    }
                }
            }

            using (DbCommand cmd = GetNewCommandObject())
            using (DbConnection con = OpenConnection("pool"))
            {
                cmd.Connection = con;
                using (DbDataReader reader = ExecuteReader(cmd, "SELECT ID, Sachkonto, Name, LastBestand, LastNumber, LastDate, LastPeriode, TageskasseAbPeriode, TageskasseBuchText, TageskasseGegenkonto FROM KasseKonto"))
                {
                    while (reader.Read())
                    {
                        KasseKonto hKasse;
                        if (!dict.TryGetValue(reader.GetInt32(0), out hKasse))
                        {
                            hKasse = new KasseKonto { ID = reader.GetInt32(0) };
                            dict.Add(hKasse.ID, hKasse);
                        }
                        hKasse.Sachkonto = reader.GetInt32(1);
                        if (!reader.IsDBNull(2))
                            hKasse.Name = reader[2].ToString();
                        if (!reader.IsDBNull(3))
                            hKasse.LastBestand = reader.GetNDecimal(3);
                        hKasse.LastNumber = reader.GetInt32(4);
                        hKasse.LastDate = reader.GetNDateTime(5);
                        hKasse.LastPeriode = reader.GetNInt32(6);
                        if (!reader.IsDBNull(7))
                            hKasse.TageskasseAbPeriode = reader.GetNInt32(7);
                        if (!reader.IsDBNull(8))
                            hKasse.TageskasseBuchText = reader[8].ToString();
                        if (!reader.IsDBNull(9))
                            hKasse.TageskasseGegenkonto = reader.GetNInt32(9);
                    }
                }

                using (DbDataReader reader = ExecuteReader(cmd, "SELECT KasseID, Jahr, LaufNr FROM KasseLaufNr"))
                {
                    while (reader.Read())
                    {
                        KasseKonto hKasse;
                        if (dict.TryGetValue(reader.GetInt32(0), out hKasse))
                            hKasse.KassenbuchLaufNrYears[reader.GetInt32(1)] = reader.GetInt32(2);
                    }
                }

                // The pools of each cash account, newest first: an open one holds the account.
                using (DbDataReader reader = ExecuteReader(cmd, "SELECT ID, Name, Nummer, Monat, KasseKonto, GesendetUm, EmpfangenUm FROM Pool WHERE KasseKonto IS NOT NULL ORDER BY Monat DESC, Nummer DESC"))
                {
                    while (reader.Read())
                    {
                        int iSachkonto = reader.GetInt32(4);
                        foreach (KasseKonto hKasse in dict.Values.Where(k => k.Sachkonto == iSachkonto))
                        {
                            if (!hKasse.LastPeriode.HasValue || hKasse.LastPeriode < reader.GetInt32(3))
                                hKasse.LastPeriode = reader.GetInt32(3);
                            if (!hKasse.KassenPoolID.HasValue && reader.IsDBNull(5) && reader.IsDBNull(6))
                            {
                                hKasse.KassenPoolID = reader.GetInt32(0);
                                hKasse.KassenPoolName = reader[1].ToString();
                                hKasse.KassenPoolNumber = reader.GetInt32(2);
                            }
                        }
                    }
                }
            }
            return dict.Values.OrderBy(k => k.Sachkonto).ToList();
        }

        /// <summary>
        /// The general ledger accounts of the cash accounts.
        /// </summary>
        public override LinkedList<int> GetKassekonten()
        {
            return new LinkedList<int>(GetKasseKonten().Select(k => k.Sachkonto));
        }

        /// <summary>
        /// The cash account of the general ledger account; null when it is none.
        /// </summary>
        public override KasseKonto GetKasseKonto(int iSachkonto)
        {
            return GetKasseKonten().FirstOrDefault(k => k.Sachkonto == iSachkonto);
        }

        /// <summary>
        /// Keeps the state of the cash account (balance, running numbers per year, daily cash).
        /// </summary>
        public override void SaveKasseKonto(KasseKonto hKasse)
        {
            object[] aValues = new object[]
            {
                "@ID", hKasse.ID, "@Sachkonto", hKasse.Sachkonto, "@Name", hKasse.Name, "@Bestand", hKasse.LastBestand, "@Nummer", hKasse.LastNumber,
                "@Datum", hKasse.LastDate, "@Periode", hKasse.LastPeriode, "@TagAb", hKasse.TageskasseAbPeriode, "@TagText", hKasse.TageskasseBuchText,
                "@TagKonto", hKasse.TageskasseGegenkonto
            };
            using (DbConnection con = OpenConnection("pool"))
            using (DbTransaction trans = con.BeginTransaction())
            using (DbCommand cmd = GetNewCommandObject())
            {
                cmd.Connection = con;
                cmd.Transaction = trans;
                if (ExecuteNonQuery(cmd, "UPDATE KasseKonto SET Sachkonto = @Sachkonto, Name = @Name, LastBestand = @Bestand, LastNumber = @Nummer, LastDate = @Datum, LastPeriode = @Periode, " +
                    "TageskasseAbPeriode = @TagAb, TageskasseBuchText = @TagText, TageskasseGegenkonto = @TagKonto WHERE ID = @ID", aValues) == 0)
                {
                    ExecuteNonQuery(cmd, "INSERT INTO KasseKonto (ID, Sachkonto, Name, LastBestand, LastNumber, LastDate, LastPeriode, TageskasseAbPeriode, TageskasseBuchText, TageskasseGegenkonto) " +
                        "VALUES (@ID, @Sachkonto, @Name, @Bestand, @Nummer, @Datum, @Periode, @TagAb, @TagText, @TagKonto)", aValues);
                }
                ExecuteNonQuery(cmd, "DELETE FROM KasseLaufNr WHERE KasseID = @ID", "@ID", hKasse.ID);
                foreach (KeyValuePair<int, int> kv in hKasse.KassenbuchLaufNrYears)
                    ExecuteNonQuery(cmd, "INSERT INTO KasseLaufNr (KasseID, Jahr, LaufNr) VALUES (@ID, @Jahr, @Nr)", "@ID", hKasse.ID, "@Jahr", kv.Key, "@Nr", kv.Value);
                trans.Commit();
            }
        }

        /// <summary>
        /// The last running cash-book number of the cash account in the year (yyyy, or yyyymm):
        /// the highest number given in that year (deleted entries keep theirs), else the number kept for the year,
        /// else the ledger's number when the ledger is of that year, else 0. Nothing is stored.
        /// </summary>
        public override int UpdateKassenLastNumbersReturn(string strYear, int iKasseID)
        {
            int iYear = Convert.ToInt32(strYear);
            if (iYear > 9999)
                iYear /= 100;

            KasseKonto hKasse = GetKasseKonten().FirstOrDefault(k => k.ID == iKasseID);
            if (hKasse == null)
                return 0;

            using (DbCommand cmd = GetNewCommandObject())
            using (DbConnection con = OpenConnection("Kassenbuch\\Kassenbuch"))
            {
                cmd.Connection = con;
                object o = ExecuteScalar(cmd, "SELECT MAX(KassenLfdNr) FROM KassenbuchBuchung WHERE Kasse = @Kasse AND Datum >= @Von AND Datum < @Bis",
                    "@Kasse", hKasse.Sachkonto, "@Von", new DateTime(iYear, 1, 1), "@Bis", new DateTime(iYear + 1, 1, 1));
                if (o != null)
                    return Convert.ToInt32(o);
            }

            int iNr;
            if (hKasse.KassenbuchLaufNrYears.TryGetValue(iYear, out iNr))
                return iNr;

            if (m_iLastFibuDbYear == iYear)
            {
                using (DbCommand cmd = GetNewCommandObject())
                using (DbConnection con = OpenConnection("fibu" + m_iLastFibuDbYear.ToString()))
                {
                    if (con != null && CheckIfTableExists("KASSE", con))
                    {
                        cmd.Connection = con;
                        object o = ExecuteScalar(cmd, "SELECT LFDNR FROM KASSE WHERE ID = @ID", "@ID", iKasseID);
                        if (o != null)
                            return Convert.ToInt32(o);
                    }
                }
            }
            return 0;
        }

        #endregion

        #region Cash book

        private const string c_strKassenbuchColumns = "ID, PoolBuchungID, Kasse, KassenLfdNr, Datum, Betrag, Bestand, Buchungstext, AngelegtVon, AngelegtUm, GeloeschtVon, GeloeschtUm";

        /// <summary>
        /// Reads the entries of the query (columns c_strKassenbuchColumns) with their receipts
        /// and changes.
        /// </summary>
        private LinkedList<KassenbuchBuchung> ReadKassenbuchBuchungen(string strWhere, params object[] aParameters)
        {
            LinkedList<KassenbuchBuchung> list = new LinkedList<KassenbuchBuchung>();
            using (DbCommand cmd = GetNewCommandObject())
            using (DbConnection con = OpenConnection("Kassenbuch\\Kassenbuch"))
            {
                cmd.Connection = con;
                using (DbDataReader reader = ExecuteReader(cmd, "SELECT " + c_strKassenbuchColumns + " FROM KassenbuchBuchung " + strWhere, aParameters))
                {
                    while (reader.Read())
                    {
                        list.AddLast(new KassenbuchBuchung
                        {
                            ID = reader.GetInt32(0),
                            PoolBuchungID = reader.GetInt32(1),
                            Kasse = reader.GetInt32(2),
                            KassenLfdNr = reader.GetInt32(3),
                            Datum = reader.GetDateTime(4),
                            Betrag = reader.GetDecimal(5),
                            Bestand = reader.GetDecimal(6),
                            Buchungstext = GetString(reader, 7),
                            AngelegtVon = GetString(reader, 8),
                            AngelegtUm = reader.GetDateTime(9),
                            GeloeschtVon = GetString(reader, 10),
                            GeloeschtUm = reader.GetNDateTime(11)
                        });
                    }
                }
                foreach (KassenbuchBuchung hBuchung in list)
                {
                    using (DbDataReader reader = ExecuteReader(cmd, "SELECT Datei FROM KassenbuchBeleg WHERE KassenbuchungID = @ID ORDER BY Nr", "@ID", hBuchung.ID))
                        while (reader.Read())
                            hBuchung.Belege.Add(reader[0].ToString());
                }
            }
            foreach (KassenbuchBuchung hBuchung in list)
                hBuchung.History = GetKassenbuchHistoryList(hBuchung.ID);
            return list;
        }

        /// <summary>
        /// The (not deleted) cash-book entry of the pool booking; null when there is none.
        /// </summary>
        public override KassenbuchBuchung GetKassenbuchBuchung(int iPoolBuchungID)
        {
            return ReadKassenbuchBuchungen("WHERE PoolBuchungID = @ID AND GeloeschtUm IS NULL ORDER BY AngelegtUm DESC, ID DESC", "@ID", iPoolBuchungID).FirstOrDefault();
        }

        /// <summary>
        /// The entries of the cash account (general ledger account) in the month, by running
        /// number.
        /// </summary>
        public override LinkedList<KassenbuchBuchung> GetKassenbuchBuchungen(int iYear, int iMonth, int iKasse)
        {
            DateTime dtVon = new DateTime(iYear, iMonth, 1);
            return ReadKassenbuchBuchungen("WHERE Kasse = @Kasse AND GeloeschtUm IS NULL AND Datum >= @Von AND Datum < @Bis ORDER BY KassenLfdNr, ID",
                "@Kasse", iKasse, "@Von", dtVon, "@Bis", dtVon.AddMonths(1));
        }

        /// <summary>
        /// The deleted entries of the month.
        /// </summary>
        public override LinkedList<KassenbuchBuchung> GetDeletedKassenbuchBuchungen(int iYear, int iMonth)
        {
            DateTime dtVon = new DateTime(iYear, iMonth, 1);
            return ReadKassenbuchBuchungen("WHERE GeloeschtUm IS NOT NULL AND Datum >= @Von AND Datum < @Bis ORDER BY Kasse, KassenLfdNr, ID",
                "@Von", dtVon, "@Bis", dtVon.AddMonths(1));
        }

        /// <summary>
        /// True when the cash account (general ledger account) has entries in the cash book.
        /// </summary>
        public override bool ExistingKassenbuchBuchungenForKasse(int iSachkonto)
        {
            using (DbCommand cmd = GetNewCommandObject())
            using (DbConnection con = OpenConnection("Kassenbuch\\Kassenbuch"))
            {
                cmd.Connection = con;
                return Convert.ToInt32(ExecuteScalar(cmd, "SELECT COUNT(*) FROM KassenbuchBuchung WHERE Kasse = @Kasse AND GeloeschtUm IS NULL", "@Kasse", iSachkonto)) > 0;
            }
        }

        /// <summary>
        /// The balance of the cash account (general ledger account) before the day: the balance
        /// after its last entry before it, else the balance the cash account started with.
        /// </summary>
        public override decimal GetKassenbuchBestand(int iKasse, DateTime dtVor)
        {
            using (DbCommand cmd = GetNewCommandObject())
            using (DbConnection con = OpenConnection("Kassenbuch\\Kassenbuch"))
            {
                cmd.Connection = con;
                cmd.CommandText = GetSqlLimit("Bestand FROM KassenbuchBuchung WHERE Kasse = @Kasse AND GeloeschtUm IS NULL AND Datum < @Vor ORDER BY " + GetSqlLeft("Datum", 4) + " DESC, KassenLfdNr DESC, ID DESC");
                AddParameter(cmd, "@Kasse", iKasse);
                AddParameter(cmd, "@Vor", dtVor);
                object o = cmd.ExecuteScalar();
                if (o != null && o != DBNull.Value)
                    return Convert.ToDecimal(o, CultureInfo.InvariantCulture);
            }
            return GetKassenbuchStartBestand(iKasse);
        }

        /// <summary>
        /// The balance before the first entry of the cash account: from its first entry (also a
        /// deleted one keeps the balance it had), else
        /// the balance kept for the cash account (or the ledger's), else 0.
        /// </summary>
        private decimal GetKassenbuchStartBestand(int iKasse)
        {
            using (DbCommand cmd = GetNewCommandObject())
            using (DbConnection con = OpenConnection("Kassenbuch\\Kassenbuch"))
            {
                cmd.Connection = con;
                cmd.CommandText = GetSqlLimit("Bestand, Betrag FROM KassenbuchBuchung WHERE Kasse = @Kasse ORDER BY " + GetSqlLeft("Datum", 4) + ", KassenLfdNr, ID");
                AddParameter(cmd, "@Kasse", iKasse);
                using (DbDataReader reader = cmd.ExecuteReader())
                    if (reader.Read())
                        return reader.GetDecimal(0) - reader.GetDecimal(1);
            }
            KasseKonto hKasse = GetKasseKonto(iKasse);
            return hKasse != null && hKasse.LastBestand.HasValue ? hKasse.LastBestand.Value : 0;
        }

        /// <summary>
        /// Stores a cash-book entry. A new entry (ID 0) gets the next running number of its cash
        /// account in the year (unless it has one) and the balance after it (the balance before
        /// it plus the amount); a changed entry and the entries after it get their balances again.
        /// The cash account keeps its last balance, number and date.
        /// </summary>
        public override void SaveKassenbuchBuchung(KassenbuchBuchung hBuchung)
        {
            decimal decStart = GetKassenbuchStartBestand(hBuchung.Kasse);
            if (hBuchung.ID <= 0 && hBuchung.KassenLfdNr <= 0)
            {
                KasseKonto hKasse = GetKasseKonto(hBuchung.Kasse);
                hBuchung.KassenLfdNr = (hKasse == null ? 0 : UpdateKassenLastNumbersReturn(hBuchung.Datum.Year.ToString(), hKasse.ID)) + 1;
            }
            using (DbConnection con = OpenConnection("Kassenbuch\\Kassenbuch"))
            {
                using (DbTransaction trans = con.BeginTransaction())
                using (DbCommand cmd = GetNewCommandObject())
                {
                    cmd.Connection = con;
                    cmd.Transaction = trans;
                    if (hBuchung.ID <= 0)
                    {
                        if (hBuchung.AngelegtUm == DateTime.MinValue)
                            hBuchung.AngelegtUm = DateTime.Now;

                        ExecuteNonQuery(cmd, "INSERT INTO KassenbuchBuchung (PoolBuchungID, Kasse, KassenLfdNr, Datum, Betrag, Bestand, Buchungstext, AngelegtVon, AngelegtUm, GeloeschtVon, GeloeschtUm) " +
                            "VALUES (@Pool, @Kasse, @Nr, @Datum, @Betrag, @Bestand, @Text, @Von, @Um, @GelVon, @GelUm)",
                            "@Pool", hBuchung.PoolBuchungID, "@Kasse", hBuchung.Kasse, "@Nr", hBuchung.KassenLfdNr, "@Datum", hBuchung.Datum,
                            "@Betrag", hBuchung.Betrag, "@Bestand", hBuchung.Bestand, "@Text", hBuchung.Buchungstext, "@Von", hBuchung.AngelegtVon,
                            "@Um", hBuchung.AngelegtUm, "@GelVon", hBuchung.GeloeschtVon, "@GelUm", hBuchung.GeloeschtUm);
                        cmd.Parameters.Clear();
                        hBuchung.ID = GetSqlLastInsertedRowID(cmd);
                    }
                    else
                    {
                        ExecuteNonQuery(cmd, "UPDATE KassenbuchBuchung SET PoolBuchungID = @Pool, Kasse = @Kasse, KassenLfdNr = @Nr, Datum = @Datum, Betrag = @Betrag, Buchungstext = @Text, " +
                            "GeloeschtVon = @GelVon, GeloeschtUm = @GelUm WHERE ID = @ID",
                            "@Pool", hBuchung.PoolBuchungID, "@Kasse", hBuchung.Kasse, "@Nr", hBuchung.KassenLfdNr, "@Datum", hBuchung.Datum,
                            "@Betrag", hBuchung.Betrag, "@Text", hBuchung.Buchungstext, "@GelVon", hBuchung.GeloeschtVon, "@GelUm", hBuchung.GeloeschtUm, "@ID", hBuchung.ID);
                    }

                    ExecuteNonQuery(cmd, "DELETE FROM KassenbuchBeleg WHERE KassenbuchungID = @ID", "@ID", hBuchung.ID);
                    for (int i = 0; i < hBuchung.Belege.Count; i++)
                        ExecuteNonQuery(cmd, "INSERT INTO KassenbuchBeleg (KassenbuchungID, Nr, Datei) VALUES (@ID, @Nr, @Datei)", "@ID", hBuchung.ID, "@Nr", i, "@Datei", hBuchung.Belege[i]);

                    RecalcKassenbuchBestand(cmd, hBuchung.Kasse, decStart);
                    // The entry takes the balance the recalculation gave it.
                    object oBestand = ExecuteScalar(cmd, "SELECT Bestand FROM KassenbuchBuchung WHERE ID = @ID", "@ID", hBuchung.ID);
                    if (oBestand != null)
                        hBuchung.Bestand = Convert.ToDecimal(oBestand, CultureInfo.InvariantCulture);
                    trans.Commit();
                }
            }

            UpdateKasseKontoFromKassenbuch(hBuchung.Kasse);
        }

        /// <summary>
        /// Marks the entry deleted (who, when); the balances after it follow.
        /// </summary>
        public override void DeleteKassenbuchBuchung(KassenbuchBuchung hBuchung, string strGeloeschtVon, DateTime dtGeloeschtUm)
        {
            decimal decStart = GetKassenbuchStartBestand(hBuchung.Kasse);
            using (DbConnection con = OpenConnection("Kassenbuch\\Kassenbuch"))
            using (DbTransaction trans = con.BeginTransaction())
            using (DbCommand cmd = GetNewCommandObject())
            {
                cmd.Connection = con;
                cmd.Transaction = trans;
                ExecuteNonQuery(cmd, "UPDATE KassenbuchBuchung SET GeloeschtVon = @Von, GeloeschtUm = @Um WHERE ID = @ID", "@Von", strGeloeschtVon, "@Um", dtGeloeschtUm, "@ID", hBuchung.ID);
                RecalcKassenbuchBestand(cmd, hBuchung.Kasse, decStart);
                trans.Commit();
            }
            hBuchung.GeloeschtVon = strGeloeschtVon;
            hBuchung.GeloeschtUm = dtGeloeschtUm;
            UpdateKasseKontoFromKassenbuch(hBuchung.Kasse);
        }

        /// <summary>
        /// Sets the running balance of the cash account's entries from the start balance on, in
        /// the order of their running numbers (deleted entries do not count).
        /// </summary>
        private void RecalcKassenbuchBestand(DbCommand cmd, int iKasse, decimal decStart)
        {
            List<Tuple<int, decimal, decimal>> list = new List<Tuple<int, decimal, decimal>>();
            using (DbDataReader reader = ExecuteReader(cmd, "SELECT ID, Betrag, Bestand FROM KassenbuchBuchung WHERE Kasse = @Kasse AND GeloeschtUm IS NULL ORDER BY " + GetSqlLeft("Datum", 4) + ", KassenLfdNr, ID", "@Kasse", iKasse))
                while (reader.Read())
                    list.Add(new Tuple<int, decimal, decimal>(reader.GetInt32(0), reader.GetDecimal(1), reader.GetDecimal(2)));

            decimal decBestand = decStart;
            foreach (Tuple<int, decimal, decimal> t in list)
            {
                decBestand += t.Item2;
                if (decBestand != t.Item3)
                    ExecuteNonQuery(cmd, "UPDATE KassenbuchBuchung SET Bestand = @Bestand WHERE ID = @ID", "@Bestand", decBestand, "@ID", t.Item1);
            }
        }

        /// <summary>
        /// The cash account keeps the balance, running number and date of its last entry.
        /// </summary>
        private void UpdateKasseKontoFromKassenbuch(int iKasse)
        {
            KasseKonto hKasse = GetKasseKonto(iKasse);
            if (hKasse == null)
                return;
            // Only the last entry is read (not all entries with their receipts and changes).
            using (DbCommand cmd = GetNewCommandObject())
            using (DbConnection con = OpenConnection("Kassenbuch\\Kassenbuch"))
            {
                cmd.Connection = con;
                using (DbDataReader reader = ExecuteReader(cmd, GetSqlLimit("Bestand, KassenLfdNr, Datum FROM KassenbuchBuchung WHERE Kasse = @Kasse AND GeloeschtUm IS NULL ORDER BY " +
                    GetSqlLeft("Datum", 4) + " DESC, KassenLfdNr DESC, ID DESC"), "@Kasse", iKasse))
                {
                    if (!reader.Read())
                        return;
                    hKasse.LastBestand = reader.GetDecimal(0);
                    hKasse.LastNumber = reader.GetInt32(1);
                    hKasse.LastDate = reader.GetDateTime(2);
                }
            }
            SaveKasseKonto(hKasse);
        }

        #endregion

        #region Open items

        /// <summary>
        /// An open item of the ledger from a row with OPNR, KONTO, GGKONTO, BELEG, BETRAG, SH,
        /// RDATUM, FDATUM_SK, FDATUM_BR, BUCHTEXT, SKONTO, MWST, STATUS, TEXT2, TEXT4, MEM.
        /// </summary>
        private OP CreateFibuOP(DbDataReader reader)
        {
            OP hOP = new OP { m_bInPool = false, m_bIsMerged = false, m_iSplitNr = 0, m_dtExecutionDay = DateTime.Today };
            hOP.ID = reader[0].ToString();
            hOP.m_iKonto = Convert.ToInt32(reader[1]);
            hOP.m_iGegenKonto = GetInt(reader, 2);
            hOP.m_strBelegNumber = reader[3].ToString();
            decimal decBetrag = Convert.ToDecimal(reader[4], CultureInfo.InvariantCulture) / 100m;
            if (reader[5].ToString() == "H")
                hOP.m_decBetragHaben = decBetrag;
            else
                hOP.m_decBetragSoll = decBetrag;
            hOP.m_dtDate = ParseLedgerDate(reader[6], "ddMMyy");
            hOP.m_dtFaelligSkonto = ParseLedgerDate(reader[7], "yyMMdd") ?? hOP.m_dtDate;
            hOP.m_dtFaelligBrutto = ParseLedgerDate(reader[8], "yyMMdd");
            hOP.m_strBuchungstext = reader[9].ToString();
            if (!reader.IsDBNull(10))
                hOP.m_decSkonto = GetInt(reader, 10) / 100m;
            int iMwSt = GetInt(reader, 11);
            hOP.m_decMwSt = iMwSt == -1 ? decimal.MinusOne : iMwSt / 100m;
            if (!reader.IsDBNull(12) && reader[12].ToString().Length > 0)
                hOP.m_status = (OPStatusEnum)int.Parse(reader[12].ToString(), NumberStyles.HexNumber);
            hOP.m_bUnberechtigteSkontierung = reader[13].ToString() == "1";
            hOP.m_bIsPayed = reader[14].ToString() == "1";
            hOP.m_strOPMemo = GetString(reader, 15);
            hOP.m_strVerwendungszweck = ((hOP.m_decBetragHaben.HasValue && hOP.m_iKonto <= AppContext.Context.GetMaxDebitor()) ||
                (hOP.m_decBetragSoll.HasValue && hOP.m_iKonto > AppContext.Context.GetMaxDebitor()) ? "GU:" : "RE:") + hOP.m_strBelegNumber;
            return hOP;
        }

        private const string c_strFibuOPColumns = "OPNR, KONTO, GGKONTO, BELEG, BETRAG, SH, RDATUM, FDATUM_SK, FDATUM_BR, BUCHTEXT, SKONTO, MWST, STATUS, TEXT2, TEXT4, MEM";

        /// <summary>
        /// The changes of an item read by GetArchivOPDict: OPNR or BuchungsID first, then these
        /// columns (Mahnstufen and PoolOPSplit name the unjustified discount differently).
        /// </summary>
        private const string c_strArchivOPUpdateColumns = "SplitNr, Ausgeziffert, Betrag, Faellig, FaelligSkonto, Gezahlt, Buchungstext, BelegNummer, Datum, Skontosatz, Status, {0}, Mahn1, Mahn2, Mahn3, RefNr, OPMemo";

        private void ReadArchivOPUpdates(DbDataReader reader, Dictionary<string, List<OPUpdates>> dict)
        {
            while (reader.Read())
            {
                OPUpdates hUpdates = new OPUpdates
                {
                    m_iSplitNr = reader.IsDBNull(1) ? 0 : reader.GetInt32(1),
                    m_bAusgeziffert = !reader.IsDBNull(2) && reader.GetBoolean(2),
                    m_decBetrag = reader.GetNDecimal(3),
                    m_dtFaellig = reader.GetNDateTime(4),
                    m_dtFaelligSkonto = reader.GetNDateTime(5),
                    m_bGezahlt = !reader.IsDBNull(6) && reader.GetBoolean(6),
                    m_strBuchungstext = reader[7].ToString(),
                    m_strBelegNumber = reader[8].ToString(),
                    m_dtDate = reader.GetNDateTime(9),
                    m_decSkontosatz = reader.GetNDecimal(10),
                    m_bUnberechtigteSkontierung = !reader.IsDBNull(12) && reader.GetBoolean(12),
                    m_dtMahn1 = reader.GetNDateTime(13),
                    m_dtMahn2 = reader.GetNDateTime(14),
                    m_dtMahn3 = reader.GetNDateTime(15),
                    m_strRefNr = GetString(reader, 16),
                    m_strOPMemo = GetString(reader, 17)
                };
                if (!reader.IsDBNull(11))
                    hUpdates.m_status = (OPStatusEnum)reader.GetInt32(11);
                string strID = reader[0].ToString();
                if (!dict.ContainsKey(strID))
                    dict.Add(strID, new List<OPUpdates>());
                dict[strID].Add(hUpdates);
            }
        }

        /// <summary>
        /// A part of a split item as GetOPDict builds it: the part's own data, its amount on the
        /// item's side (a negative amount on the other side), the rest from the item.
        /// </summary>
        private static OP CreateArchivSplitOP(OP hOP, OPUpdates hUpdates)
        {
            OP subOP = new OP
            {
                m_bIsMerged = false, m_bInPool = hOP.m_bInPool, m_bIsPayed = hUpdates.m_bGezahlt, m_iSplitNr = hUpdates.m_iSplitNr, ID = hOP.ID,
                m_iKonto = hOP.m_iKonto, m_iGegenKonto = hOP.m_iGegenKonto, m_strBelegNumber = hUpdates.m_strBelegNumber, m_strRefNr = hUpdates.m_strRefNr,
                m_dtDate = hUpdates.m_dtDate, m_dtFaelligSkonto = hUpdates.m_dtFaelligSkonto, m_dtFaelligBrutto = hUpdates.m_dtFaellig,
                m_strBuchungstext = hUpdates.m_strBuchungstext, m_strVerwendungszweck = hOP.m_strVerwendungszweck, m_decSkonto = hUpdates.m_decSkontosatz ?? 0,
                m_dtMahn1 = hUpdates.m_dtMahn1, m_dtMahn2 = hUpdates.m_dtMahn2, m_dtMahn3 = hUpdates.m_dtMahn3, m_decInterest = hOP.m_decInterest, DecFees = hOP.DecFees,
                m_decPartPayment = hOP.m_decPartPayment, m_decMwSt = hOP.m_decMwSt, m_status = hUpdates.m_status,
                m_bUnberechtigteSkontierung = hUpdates.m_bUnberechtigteSkontierung, m_dtExecutionDay = hOP.m_dtExecutionDay, m_strOPMemo = hUpdates.m_strOPMemo
            };
            if (!hUpdates.m_decBetrag.HasValue)
            {
                subOP.m_decBetragHaben = hOP.m_decBetragHaben;
                subOP.m_decBetragSoll = hOP.m_decBetragSoll;
            }
            else if ((hUpdates.m_decBetrag.Value >= 0) == hOP.m_decBetragHaben.HasValue)
                subOP.m_decBetragHaben = Math.Abs(hUpdates.m_decBetrag.Value);
            else
                subOP.m_decBetragSoll = Math.Abs(hUpdates.m_decBetrag.Value);
            return subOP;
        }

        /// <summary>
        /// The settled open items of customers or suppliers: the ledger's archive (OPDEBARCH,
        /// OPKREDARCH), the ledger's items settled here, the settled pool bookings, and the
        /// settled parts of split items and settled merged items, each as GetOPDict shows it
        /// while open (a split item as its parts, never as a whole beside them).
        /// </summary>
        public override SortedDictionary<PersonenKonto, SortedDictionary<string, LinkedList<OP>>> GetArchivOPDict(bool bDebitorNotKreditor)
        {
            int iFrom = bDebitorNotKreditor ? AppContext.Context.GetMinDebitor() : AppContext.Context.GetMinKreditor();
            int iTo = bDebitorNotKreditor ? AppContext.Context.GetMaxDebitor() : AppContext.Context.GetMaxKreditor();
            SortedDictionary<int, SortedDictionary<string, LinkedList<OP>>> hDict = new SortedDictionary<int, SortedDictionary<string, LinkedList<OP>>>();

            // The changes of the ledger items (the newest per item number and split) and the parts
            // of the pool bookings.
            Dictionary<string, List<OPUpdates>> dictMahn = new Dictionary<string, List<OPUpdates>>();
            Dictionary<string, List<OPUpdates>> dictPoolSplit = new Dictionary<string, List<OPUpdates>>();
            using (DbCommand cmd = GetNewCommandObject())
            using (DbConnection con = OpenConnection("pool"))
            {
                cmd.Connection = con;
                using (DbDataReader reader = ExecuteReader(cmd, "SELECT Mahnstufen.OPNR, " + string.Format(c_strArchivOPUpdateColumns, "UnberechtigteSkontierung").Replace("SplitNr", "Mahnstufen.SplitNr") +
                    " FROM Mahnstufen INNER JOIN (SELECT MAX(StammdatenPoolID) AS StammdatenPoolID, OPNR, SplitNr FROM Mahnstufen GROUP BY OPNR, SplitNr) AS MAHNTOP " +
                    "ON Mahnstufen.StammdatenPoolID = MAHNTOP.StammdatenPoolID AND Mahnstufen.OPNR = MAHNTOP.OPNR AND Mahnstufen.SplitNr = MAHNTOP.SplitNr ORDER BY Mahnstufen.SplitNr"))
                    ReadArchivOPUpdates(reader, dictMahn);
                using (DbDataReader reader = ExecuteReader(cmd, "SELECT BuchungsID, " + string.Format(c_strArchivOPUpdateColumns, "UnberechtSkonto") + " FROM PoolOPSplit ORDER BY BuchungsID, SplitNr"))
                    ReadArchivOPUpdates(reader, dictPoolSplit);

                // A settled pool booking is listed whole; of a split one its settled parts.
                using (DbDataReader reader = ExecuteReader(cmd, "SELECT PoolBuchung.ID, PoolBewegung.Konto, PoolBuchung.BelegNummer, PoolBewegung.Betrag, PoolBewegung.IstHabenNichtSoll, " +
                    "PoolBuchung.Datum, PoolBuchung.FaelligSkonto, PoolBuchung.Faellig, PoolBewegung.Buchungstext, PoolBuchung.Skontosatz, PoolBuchung.Status, PoolBuchung.RefNr, PoolBuchung.OPMemo, PoolBuchung.Ausgeziffert " +
                    "FROM (PoolBewegung INNER JOIN PoolBuchung ON PoolBewegung.BuchungsID = PoolBuchung.ID) INNER JOIN Pool ON PoolBuchung.PoolID = Pool.ID " +
                    "WHERE PoolBewegung.Pos = 0 AND (PoolBuchung.Ausgeziffert = 1 OR PoolBuchung.ID IN (SELECT BuchungsID FROM PoolOPSplit WHERE Ausgeziffert = 1)) " +
                    "AND PoolBewegung.Konto >= @From AND PoolBewegung.Konto <= @To AND Pool.EmpfangenUm IS NULL",
                    "@From", iFrom, "@To", iTo))
                {
                    while (reader.Read())
                    {
                        if (reader.IsDBNull(3))
                            continue;
                        OP hOP = new OP { m_bInPool = true, m_bIsMerged = false, m_bIsPayed = true, m_dtExecutionDay = DateTime.Today };
                        hOP.ID = reader.GetInt32(0).ToString();
                        hOP.m_iKonto = reader.GetInt32(1);
                        hOP.m_strBelegNumber = reader[2].ToString();
                        if (reader.GetBoolean(4))
                            hOP.m_decBetragHaben = reader.GetDecimal(3);
                        else
                            hOP.m_decBetragSoll = reader.GetDecimal(3);
                        hOP.m_dtDate = reader.GetNDateTime(5);
                        hOP.m_dtFaelligSkonto = reader.GetNDateTime(6);
                        hOP.m_dtFaelligBrutto = reader.GetNDateTime(7);
                        hOP.m_strBuchungstext = reader[8].ToString();
                        hOP.m_decSkonto = reader.GetNDecimal(9) ?? 0;
                        if (!reader.IsDBNull(10))
                            hOP.m_status = (OPStatusEnum)reader.GetInt32(10);
                        hOP.m_strRefNr = GetString(reader, 11);
                        hOP.m_strOPMemo = GetString(reader, 12);
                        hOP.m_iGegenKonto = -1;
                        if (!reader.IsDBNull(13) && reader.GetBoolean(13))
                            AddOPToDict(hDict, hOP);
                        else
                            foreach (OPUpdates hUpdates in dictPoolSplit[hOP.ID].Where(u => u.m_bAusgeziffert))
                                AddOPToDict(hDict, CreateArchivSplitOP(hOP, hUpdates));
                    }
                }

                AddMergedOPs("OPZusammen", hDict, bDebitorNotKreditor, con, true);
                AddMergedOPs("PoolOPZusammen", hDict, bDebitorNotKreditor, con, true);
            }

            if (m_iLastFibuDbYear != 0)
            {
                string strOPTable = bDebitorNotKreditor ? "OPDEB" : "OPKRED";
                using (DbCommand cmd = GetNewCommandObject())
                using (DbConnection con = OpenConnection("fibu" + m_iLastFibuDbYear.ToString()))
                {
                    cmd.Connection = con;
                    if (CheckIfTableExists(strOPTable + "ARCH", con))
                    {
                        using (DbDataReader reader = ExecuteReader(cmd, "SELECT " + c_strFibuOPColumns + " FROM " + strOPTable + "ARCH WHERE KONTO >= @From AND KONTO <= @To ORDER BY KONTO, BELEG",
                            "@From", iFrom, "@To", iTo))
                        {
                            while (reader.Read())
                                AddOPToDict(hDict, CreateFibuOP(reader));
                        }
                    }
                    // A ledger item with one change is settled whole; with several it is split, and
                    // its settled parts (not split 0) are listed.
                    if (dictMahn.Values.Any(l => l.Any(u => u.m_bAusgeziffert)) && CheckIfTableExists(strOPTable, con))
                    {
                        using (DbDataReader reader = ExecuteReader(cmd, "SELECT " + c_strFibuOPColumns + " FROM " + strOPTable + " WHERE KONTO >= @From AND KONTO <= @To ORDER BY KONTO, BELEG",
                            "@From", iFrom, "@To", iTo))
                        {
                            while (reader.Read())
                            {
                                List<OPUpdates> listUpdates;
                                if (!dictMahn.TryGetValue(reader[0].ToString(), out listUpdates))
                                    continue;
                                if (listUpdates.Count == 1)
                                {
                                    if (listUpdates[0].m_bAusgeziffert)
                                        AddOPToDict(hDict, CreateFibuOP(reader));
                                    continue;
                                }
                                OP hOP = CreateFibuOP(reader);
                                foreach (OPUpdates hUpdates in listUpdates.Where(u => u.m_bAusgeziffert && u.m_iSplitNr != 0))
                                    AddOPToDict(hDict, CreateArchivSplitOP(hOP, hUpdates));
                            }
                        }
                    }
                }
            }

            SortedDictionary<PersonenKonto, SortedDictionary<string, LinkedList<OP>>> hResult = new SortedDictionary<PersonenKonto, SortedDictionary<string, LinkedList<OP>>>();
            List<int> listIDs = hDict.Keys.ToList();
            List<PersonenKonto> listKonten = bDebitorNotKreditor ? GetDebitorList(listIDs).Cast<PersonenKonto>().ToList() : GetKreditorList(listIDs).Cast<PersonenKonto>().ToList();
            foreach (KeyValuePair<int, SortedDictionary<string, LinkedList<OP>>> kv in hDict)
            {
                PersonenKonto hKonto = listKonten.FirstOrDefault(k => k.ID == kv.Key);
                if (UtilCol.Assert(hKonto != null, "no account for open items of " + kv.Key.ToString()))
                    continue;
                foreach (LinkedList<OP> list in kv.Value.Values)
                    foreach (OP hOP in list)
                        hOP.m_hPersKonto = hKonto;
                hResult.Add(hKonto, kv.Value);
            }
            return hResult;
        }

        /// <summary>
        /// The report table OPZahlungHilfstabelle of the selected items (payments, cheques,
        /// dunning letters): one row per item, with bSummiert one row per account; with bZahlung
        /// the amount to pay is less part payment and discount. VAT returns to pay are rows for
        /// the tax office.
        /// </summary>
        public override DataSet GetOPHelpTableDataSet(SortedDictionary<PersonenKonto, SortedDictionary<string, LinkedList<OP>>> dictOP, LinkedList<UStVA> listUStVA, bool bDebitorNotKreditor, bool bSummiert, bool bZahlung)
        {
            using (DbConnection con = OpenConnection("pool"))
            {
                using (DbCommand cmd = GetNewCommandObject())
                {
                    cmd.Connection = con;
                    ExecuteNonQuery(cmd, "DELETE FROM OPZahlungHilfstabelle");
                }

                using (DbTransaction trans = con.BeginTransaction())
                using (DbCommand cmd = GetNewCommandObject())
                {
                    cmd.Connection = con;
                    cmd.Transaction = trans;
                    if (dictOP != null)
                    {
                        foreach (KeyValuePair<PersonenKonto, SortedDictionary<string, LinkedList<OP>>> kv in dictOP)
                        {
                            PersonenKonto hKonto = kv.Key;
                            Debitor hDebitor = hKonto as Debitor;
                            DebitorSEPAMandat hMandat = hDebitor != null ? GetDebitorSEPAMandat(null, hDebitor.ID) : null;
                            List<OP> listOPs = kv.Value.Values.SelectMany(l => l).ToList();
                            List<List<OP>> listRows = bSummiert ? new List<List<OP>> { listOPs } : listOPs.Select(o => new List<OP> { o }).ToList();
                            foreach (List<OP> listRow in listRows)
                            {
                                if (listRow.Count == 0)
                                    continue;
                                OP hFirst = listRow[0];
                                decimal decSoll = listRow.Sum(o => o.m_decBetragSoll ?? 0);
                                decimal decHaben = listRow.Sum(o => o.m_decBetragHaben ?? 0);
                                decimal decSkonto = listRow.Sum(o => o.SkontoBetrag ?? 0);
                                decimal decZahl = bZahlung
                                    ? Math.Abs(listRow.Sum(o => (o.ZahlBetragHaben ?? 0) - (o.ZahlBetragSoll ?? 0)))
                                    : Math.Abs(decHaben - decSoll);
                                int iMahnstufe = hFirst.m_dtMahn3.HasValue ? 3 : hFirst.m_dtMahn2.HasValue ? 2 : hFirst.m_dtMahn1.HasValue ? 1 : 0;
                                ExecuteNonQuery(cmd, "INSERT INTO OPZahlungHilfstabelle (Konto, Name1, Name2, Strasse, PLZ, Ort, LK, Bank, BLZ, KontoNr, IBAN, BIC, MandatReferenz, BelegNummer, Datum, " +
                                    "FaelligSkonto, FaelligBrutto, Buchungstext, Verwendungszweck, BetragSoll, BetragHaben, Skonto, Zahlbetrag, Mahnstufe, Zinsen, Gebuehren, RefNr, Waehrung) VALUES (" +
                                    "@Konto, @Name1, @Name2, @Strasse, @PLZ, @Ort, @LK, @Bank, @BLZ, @KontoNr, @IBAN, @BIC, @Mandat, @Beleg, @Datum, @FSkonto, @FBrutto, @Text, @Zweck, " +
                                    "@Soll, @Haben, @Skonto, @Zahl, @Mahn, @Zinsen, @Gebuehren, @RefNr, @Waehrung)",
                                    "@Konto", hKonto.ID, "@Name1", hKonto.Name1, "@Name2", hKonto.Name2, "@Strasse", hKonto.Strasse, "@PLZ", hKonto.PLZ, "@Ort", hKonto.Ort,
                                    "@LK", hKonto.Laenderkennung, "@Bank", hKonto.Bank, "@BLZ", hKonto.BLZ, "@KontoNr", hKonto.Konto, "@IBAN", hKonto.IBAN, "@BIC", hKonto.BIC,
                                    "@Mandat", hMandat == null ? null : hMandat.MandatReferenz,
                                    "@Beleg", string.Join(", ", listRow.Select(o => o.m_strBelegNumber)), "@Datum", hFirst.m_dtDate, "@FSkonto", hFirst.m_dtFaelligSkonto,
                                    "@FBrutto", hFirst.m_dtFaelligBrutto, "@Text", hFirst.m_strBuchungstext,
                                    "@Zweck", string.Join(", ", listRow.Select(o => o.m_strVerwendungszweck).Where(s => !string.IsNullOrEmpty(s))),
                                    "@Soll", decSoll, "@Haben", decHaben, "@Skonto", decSkonto, "@Zahl", decZahl, "@Mahn", iMahnstufe,
                                    "@Zinsen", listRow.Sum(o => bDebitorNotKreditor ? o.m_decTempInterest : o.m_decInterest ?? 0), "@Gebuehren", listRow.Sum(o => o.DecFees),
                                    "@RefNr", hFirst.m_strRefNr, "@Waehrung", hFirst.m_strWaehrung);
                            }
                        }
                    }

                    if (listUStVA != null && listUStVA.Count > 0)
                    {
                        Finanzamt hFinanzamt = GetFinanzamt();
                        foreach (UStVA hUStVA in listUStVA)
                        {
                            ExecuteNonQuery(cmd, "INSERT INTO OPZahlungHilfstabelle (Konto, Name1, Strasse, PLZ, Ort, LK, Bank, BLZ, KontoNr, IBAN, BIC, Datum, Buchungstext, Verwendungszweck, " +
                                "BetragHaben, Zahlbetrag) VALUES (0, @Name1, @Strasse, @PLZ, @Ort, @LK, @Bank, @BLZ, @KontoNr, @IBAN, @BIC, @Datum, @Text, @Zweck, @Betrag, @Betrag)",
                                "@Name1", hFinanzamt.m_strName, "@Strasse", hFinanzamt.m_strAddress, "@PLZ", hFinanzamt.m_strZipCode, "@Ort", hFinanzamt.m_strCity,
                                "@LK", hFinanzamt.m_strCountry, "@Bank", hFinanzamt.m_strBankName, "@BLZ", hFinanzamt.m_iBLZ.ToString(), "@KontoNr", hFinanzamt.m_strKontonummer,
                                "@IBAN", hFinanzamt.m_strIBAN, "@BIC", hFinanzamt.m_strBIC, "@Datum", hUStVA.ZahlDatum, "@Text", hUStVA.Name,
                                "@Zweck", hFinanzamt.m_strTaxID + " UStVA " + hUStVA.Month.ToString("D2") + "/" + hUStVA.Year.ToString(), "@Betrag", hUStVA.ZahlBetrag);
                        }
                    }
                    trans.Commit();
                }
            }

            DataSet ds = new DataSet();
            using (DbConnection con = OpenConnection("pool"))
                GetDbDataAdapter("SELECT * FROM OPZahlungHilfstabelle ORDER BY ID", con).Fill(ds, "OPZahlungHilfstabelle");
            return ds;
        }

        /// <summary>
        /// The amount of a merged item per VAT rate.
        /// </summary>
        public override Dictionary<decimal, decimal> GetOPZusammenSplit(OP hOP)
        {
            Dictionary<decimal, decimal> dict = new Dictionary<decimal, decimal>();
            using (DbCommand cmd = GetNewCommandObject())
            using (DbConnection con = OpenConnection("pool"))
            {
                cmd.Connection = con;
                using (DbDataReader reader = ExecuteReader(cmd, "SELECT MwSt, Betrag FROM OPZusammenMwSt WHERE ZusammenID = @ID AND Pool = @Pool",
                    "@ID", hOP.IntID, "@Pool", hOP.m_bInPool))
                {
                    while (reader.Read())
                    {
                        decimal decMwSt = reader.GetDecimal(0);
                        dict[decMwSt] = (dict.ContainsKey(decMwSt) ? dict[decMwSt] : 0) + reader.GetDecimal(1);
                    }
                }
            }
            return dict;
        }

        /// <summary>
        /// The pool an item belongs to: the pool of a pool booking (or merged pool item), else
        /// the master-data pool that holds the latest change of a ledger item (0 without one).
        /// </summary>
        public override int GetPoolIDofOP(OP hOP)
        {
            using (DbCommand cmd = GetNewCommandObject())
            using (DbConnection con = OpenConnection("pool"))
            {
                cmd.Connection = con;
                object o;
                if (hOP.m_bIsMerged)
                    o = ExecuteScalar(cmd, hOP.m_bInPool ? "SELECT PoolID FROM PoolOPZusammen WHERE ID = @ID" : "SELECT StammdatenPoolID FROM OPZusammen WHERE ID = @ID", "@ID", hOP.IntID);
                else if (hOP.m_bInPool)
                    o = ExecuteScalar(cmd, "SELECT PoolID FROM PoolBuchung WHERE ID = @ID", "@ID", hOP.IntID);
                else
                    o = ExecuteScalar(cmd, "SELECT MAX(StammdatenPoolID) FROM Mahnstufen WHERE OPNR = @ID", "@ID", hOP.ID);
                return o == null ? (hOP.m_bInPool && !hOP.m_bIsMerged ? -1 : 0) : Convert.ToInt32(o);
            }
        }

        /// <summary>
        /// Sets a flag (Ausgeziffert, Gezahlt) of an item: on the merged item, the pool booking
        /// or its split, or for a ledger item in its change row of the open master-data pool.
        /// </summary>
        private void SetOPFlag(OP hOP, string strColumn, bool bValue)
        {
            using (DbCommand cmd = GetNewCommandObject())
            using (DbConnection con = OpenConnection("pool"))
            {
                cmd.Connection = con;
                if (hOP.m_bIsMerged)
                {
                    ExecuteNonQuery(cmd, "UPDATE " + (hOP.m_bInPool ? "PoolOPZusammen" : "OPZusammen") + " SET " + strColumn + " = @Value WHERE ID = @ID", "@Value", bValue, "@ID", hOP.IntID);
                }
                else if (hOP.m_bInPool)
                {
                    if (Convert.ToInt32(ExecuteScalar(cmd, "SELECT COUNT(*) FROM PoolOPSplit WHERE BuchungsID = @ID", "@ID", hOP.IntID)) > 0)
                        ExecuteNonQuery(cmd, "UPDATE PoolOPSplit SET " + strColumn + " = @Value WHERE BuchungsID = @ID AND SplitNr = @Split", "@Value", bValue, "@ID", hOP.IntID, "@Split", hOP.m_iSplitNr);
                    else
                        ExecuteNonQuery(cmd, "UPDATE PoolBuchung SET " + strColumn + " = @Value WHERE ID = @ID", "@Value", bValue, "@ID", hOP.IntID);
                }
                else
                {
                    int iPoolID = GetStammdatenPoolIDForChange();
                    if (ExecuteNonQuery(cmd, "UPDATE Mahnstufen SET " + strColumn + " = @Value WHERE OPNR = @OPNR AND SplitNr = @Split AND StammdatenPoolID = @Pool",
                        "@Value", bValue, "@OPNR", hOP.ID, "@Split", hOP.m_iSplitNr, "@Pool", iPoolID) == 0)
                    {
                        // The row carries the item as it stands, so that it keeps its state.
                        ExecuteNonQuery(cmd, "INSERT INTO Mahnstufen (OPNR, SplitNr, StammdatenPoolID, Mahn1, Mahn2, Mahn3, Status, BelegNummer, Datum, Faellig, FaelligSkonto, Skontosatz, " +
                            "UnberechtigteSkontierung, Gezahlt, Betrag, Ausgeziffert, Buchungstext, RefNr, Währung, WährungBetrag, Zinsen, Gebuehren, OPMemo) VALUES (" +
                            "@OPNR, @Split, @Pool, @Mahn1, @Mahn2, @Mahn3, @Status, @Beleg, @Datum, @Faellig, @FSkonto, @Skonto, @Unberecht, @Gezahlt, @Betrag, @Ausgeziffert, " +
                            "@Text, @RefNr, @Waehrung, @WBetrag, @Zinsen, @Gebuehren, @Memo)",
                            "@OPNR", hOP.ID, "@Split", hOP.m_iSplitNr, "@Pool", iPoolID, "@Mahn1", hOP.m_dtMahn1, "@Mahn2", hOP.m_dtMahn2, "@Mahn3", hOP.m_dtMahn3,
                            "@Status", (int)hOP.m_status, "@Beleg", hOP.m_strBelegNumber, "@Datum", hOP.m_dtDate, "@Faellig", hOP.m_dtFaelligBrutto,
                            "@FSkonto", hOP.m_dtFaelligSkonto, "@Skonto", hOP.m_decSkonto, "@Unberecht", hOP.m_bUnberechtigteSkontierung,
                            "@Gezahlt", strColumn == "Gezahlt" ? bValue : hOP.m_bIsPayed,
                            "@Betrag", hOP.m_iSplitNr == 0 ? null : (hOP.m_decBetragHaben ?? hOP.m_decBetragSoll),
                            "@Ausgeziffert", strColumn == "Ausgeziffert" && bValue, "@Text", hOP.m_strBuchungstext, "@RefNr", hOP.m_strRefNr,
                            "@Waehrung", hOP.m_strWaehrung, "@WBetrag", hOP.m_decWaehrungBetrag, "@Zinsen", hOP.m_decInterest, "@Gebuehren", hOP.DecFees, "@Memo", hOP.m_strOPMemo);
                    }
                }
            }
        }

        /// <summary>
        /// The item is settled (it leaves the open items).
        /// </summary>
        public override void MarkAsAusgeziffert(OP hOP)
        {
            SetOPFlag(hOP, "Ausgeziffert", true);
        }

        /// <summary>
        /// Settles the items and the balancing booking against each other; a balancing booking not
        /// yet stored is stored in the pool first (the given one, else the current pool).
        /// </summary>
        public override void MarkAsAusgeziffert(LinkedList<OP> listOPs, Buchung hBuchung, int iPoolID)
        {
            if (hBuchung != null && hBuchung.ID == -1)
            {
                if (iPoolID != -1)
                    hBuchung.PoolID = iPoolID;
                else if (hBuchung.PoolID == -1 && AppContext.Context.CurrentPool != null)
                    hBuchung.PoolID = AppContext.Context.CurrentPool.ID;
                SaveBuchung(hBuchung);
            }
            if (hBuchung != null)
                MarkAsAusgeziffert(new OP { ID = hBuchung.ID.ToString(), m_bInPool = true });
            foreach (OP hOP in listOPs)
                MarkAsAusgeziffert(hOP);
        }

        public override void MarkAsPayed(OP hOP)
        {
            SetOPFlag(hOP, "Gezahlt", true);
            hOP.m_bIsPayed = true;
        }

        public override void UnMarkAsPayed(OP hOP)
        {
            SetOPFlag(hOP, "Gezahlt", false);
            hOP.m_bIsPayed = false;
        }

        /// <summary>
        /// Stores the merged item (made of the items of the list): in the pool of the items when
        /// they are pool bookings, else with the open master-data pool; the items it replaces and
        /// its amount per VAT rate. The item gets its ID. Without amounts the sum of the items is
        /// taken (credit less debit).
        /// </summary>
        public override void SaveOPMerge(OP hOP, LinkedList<OP> listOPs, Dictionary<decimal, decimal> dictSplit)
        {
            bool bPool = listOPs.Count > 0 && listOPs.All(o => o.m_bInPool);
            if (!hOP.m_decBetragHaben.HasValue && !hOP.m_decBetragSoll.HasValue)
            {
                decimal decSum = listOPs.Sum(o => (o.m_decBetragHaben ?? 0) - (o.m_decBetragSoll ?? 0));
                if (decSum >= 0)
                    hOP.m_decBetragHaben = decSum;
                else
                    hOP.m_decBetragSoll = -decSum;
            }
            if (dictSplit != null && dictSplit.Count > 1)
                hOP.m_decMwSt = decimal.MinusOne;

            int iPoolID = bPool ? GetPoolIDofOP(listOPs.First.Value) : GetStammdatenPoolIDForChange();
            using (DbConnection con = OpenConnection("pool"))
            using (DbTransaction trans = con.BeginTransaction())
            using (DbCommand cmd = GetNewCommandObject())
            {
                cmd.Connection = con;
                cmd.Transaction = trans;
                ExecuteNonQuery(cmd, "INSERT INTO " + (bPool ? "PoolOPZusammen (PoolID" : "OPZusammen (StammdatenPoolID") + ", Konto, BetragHaben, BetragSoll, Faellig, FaelligSkonto, Buchungstext, Gezahlt, " +
                    "Ausgeziffert, BelegNummer, Datum, Skontosatz, Status, UnberechtSkonto, Mahn1, Mahn2, Mahn3, MwSt, RefNr, Währung, WährungBetrag, OPMemo) VALUES (@Pool, @Konto, @Haben, " +
                    "@Soll, @Faellig, @FSkonto, @Text, @Gezahlt, 0, @Beleg, @Datum, @Skonto, @Status, @Unberecht, @Mahn1, @Mahn2, @Mahn3, @MwSt, @RefNr, @Waehrung, @WBetrag, @Memo)",
                    "@Pool", iPoolID, "@Konto", hOP.m_iKonto, "@Haben", hOP.m_decBetragHaben, "@Soll", hOP.m_decBetragSoll,
                    "@Faellig", hOP.m_dtFaelligBrutto ?? DateTime.Today, "@FSkonto", hOP.m_dtFaelligSkonto ?? hOP.m_dtFaelligBrutto ?? DateTime.Today,
                    "@Text", hOP.m_strBuchungstext, "@Gezahlt", hOP.m_bIsPayed, "@Beleg", hOP.m_strBelegNumber, "@Datum", hOP.m_dtDate, "@Skonto", hOP.m_decSkonto,
                    "@Status", (int)hOP.m_status, "@Unberecht", hOP.m_bUnberechtigteSkontierung, "@Mahn1", hOP.m_dtMahn1, "@Mahn2", hOP.m_dtMahn2, "@Mahn3", hOP.m_dtMahn3,
                    "@MwSt", hOP.m_decMwSt, "@RefNr", hOP.m_strRefNr, "@Waehrung", hOP.m_strWaehrung, "@WBetrag", hOP.m_decWaehrungBetrag, "@Memo", hOP.m_strOPMemo);
                cmd.Parameters.Clear();
                int iID = GetSqlLastInsertedRowID(cmd);

                foreach (OP hPart in listOPs)
                {
                    ExecuteNonQuery(cmd, "INSERT INTO OPZusammenPosten (ZusammenID, Pool, OPNR, SplitNr, InPool) VALUES (@ID, @Pool, @OPNR, @Split, @InPool)",
                        "@ID", iID, "@Pool", bPool, "@OPNR", hPart.ID, "@Split", hPart.m_iSplitNr, "@InPool", hPart.m_bInPool);
                }
                if (dictSplit != null)
                {
                    foreach (KeyValuePair<decimal, decimal> kv in dictSplit)
                        ExecuteNonQuery(cmd, "INSERT INTO OPZusammenMwSt (ZusammenID, Pool, MwSt, Betrag) VALUES (@ID, @Pool, @MwSt, @Betrag)",
                            "@ID", iID, "@Pool", bPool, "@MwSt", kv.Key, "@Betrag", kv.Value);
                }
                trans.Commit();

                hOP.ID = iID.ToString();
                hOP.m_bIsMerged = true;
                hOP.m_bInPool = bPool;
            }
        }

        /// <summary>
        /// The saved filters of the customer or supplier items.
        /// </summary>
        public override List<OPFilter> GetOPFilter(bool bDebitorNotKreditor)
        {
            List<OPFilter> list = new List<OPFilter>();
            using (DbCommand cmd = GetNewCommandObject())
            using (DbConnection con = OpenConnection("pool"))
            {
                cmd.Connection = con;
                using (DbDataReader reader = ExecuteReader(cmd, "SELECT ID, Name, DebitorNotKreditor, FromKonto, ToKonto, MinAmount, MaxAmount, MinFaelligBrutto, MaxFaelligBrutto, " +
                    "MinFaelligSkonto, MaxFaelligSkonto, ShowDomicile, ShowForeign, ShowMahnstufe0, ShowMahnstufe1, ShowMahnstufe2, ShowMahnstufe3, FilterNegativeSums, Status, " +
                    "StatusFilterIsInclusive, Zahlungsarten, Hausbanken FROM OPFilter WHERE DebitorNotKreditor = @Deb ORDER BY Name", "@Deb", bDebitorNotKreditor))
                {
                    while (reader.Read())
                    {
                        OPFilter filter = new OPFilter
                        {
                            ID = reader.GetInt32(0),
                            Name = reader[1].ToString(),
                            DebitorNotKreditor = reader.GetBoolean(2),
                            FromKonto = reader.GetNInt32(3),
                            ToKonto = reader.GetNInt32(4),
                            MinAmount = reader.GetNDecimal(5),
                            MaxAmount = reader.GetNDecimal(6),
                            MinFaelligBrutto = reader.GetNDateTime(7),
                            MaxFaelligBrutto = reader.GetNDateTime(8),
                            MinFaelligSkonto = reader.GetNDateTime(9),
                            MaxFaelligSkonto = reader.GetNDateTime(10),
                            ShowDomicile = reader.GetBoolean(11),
                            ShowForeign = reader.GetBoolean(12),
                            ShowMahnstufe0 = reader.GetBoolean(13),
                            ShowMahnstufe1 = reader.GetBoolean(14),
                            ShowMahnstufe2 = reader.GetBoolean(15),
                            ShowMahnstufe3 = reader.GetBoolean(16),
                            FilterNegativeSums = reader.GetBoolean(17),
                            StatusFilterIsInclusive = reader.GetBoolean(19)
                        };
                        filter.Status = reader.IsDBNull(18) ? null : ParseIntList(reader[18].ToString()).Select(i => (OPStatusEnum)i).ToArray();
                        filter.Zahlungsarten = reader.IsDBNull(20) ? null : ParseIntList(reader[20].ToString()).Select(i => (Zahlungsart)i).ToArray();
                        filter.Hausbanken = reader.IsDBNull(21) ? null : ParseIntList(reader[21].ToString()).ToArray();
                        list.Add(filter);
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// Stores the filter (a new one gets its ID).
        /// </summary>
        public override void SaveOPFilter(OPFilter filter)
        {
            object[] aValues = new object[]
            {
                "@ID", filter.ID, "@Name", filter.Name ?? string.Empty, "@Deb", filter.DebitorNotKreditor, "@From", filter.FromKonto, "@To", filter.ToKonto,
                "@MinAmount", filter.MinAmount, "@MaxAmount", filter.MaxAmount, "@MinFB", filter.MinFaelligBrutto, "@MaxFB", filter.MaxFaelligBrutto,
                "@MinFS", filter.MinFaelligSkonto, "@MaxFS", filter.MaxFaelligSkonto, "@Domicile", filter.ShowDomicile, "@Foreign", filter.ShowForeign,
                "@M0", filter.ShowMahnstufe0, "@M1", filter.ShowMahnstufe1, "@M2", filter.ShowMahnstufe2, "@M3", filter.ShowMahnstufe3, "@Neg", filter.FilterNegativeSums,
                "@Status", filter.Status == null ? null : JoinIntList(filter.Status.Select(s => (int)s)), "@Inclusive", filter.StatusFilterIsInclusive,
                "@Arten", filter.Zahlungsarten == null ? null : JoinIntList(filter.Zahlungsarten.Select(z => (int)z)), "@Banken", JoinIntList(filter.Hausbanken)
            };
            using (DbCommand cmd = GetNewCommandObject())
            using (DbConnection con = OpenConnection("pool"))
            {
                cmd.Connection = con;
                if (filter.ID.HasValue && ExecuteNonQuery(cmd, "UPDATE OPFilter SET Name = @Name, DebitorNotKreditor = @Deb, FromKonto = @From, ToKonto = @To, MinAmount = @MinAmount, " +
                    "MaxAmount = @MaxAmount, MinFaelligBrutto = @MinFB, MaxFaelligBrutto = @MaxFB, MinFaelligSkonto = @MinFS, MaxFaelligSkonto = @MaxFS, ShowDomicile = @Domicile, " +
                    "ShowForeign = @Foreign, ShowMahnstufe0 = @M0, ShowMahnstufe1 = @M1, ShowMahnstufe2 = @M2, ShowMahnstufe3 = @M3, FilterNegativeSums = @Neg, Status = @Status, " +
                    "StatusFilterIsInclusive = @Inclusive, Zahlungsarten = @Arten, Hausbanken = @Banken WHERE ID = @ID", aValues) > 0)
                    return;

                ExecuteNonQuery(cmd, "INSERT INTO OPFilter (Name, DebitorNotKreditor, FromKonto, ToKonto, MinAmount, MaxAmount, MinFaelligBrutto, MaxFaelligBrutto, MinFaelligSkonto, " +
                    "MaxFaelligSkonto, ShowDomicile, ShowForeign, ShowMahnstufe0, ShowMahnstufe1, ShowMahnstufe2, ShowMahnstufe3, FilterNegativeSums, Status, StatusFilterIsInclusive, " +
                    "Zahlungsarten, Hausbanken) VALUES (@Name, @Deb, @From, @To, @MinAmount, @MaxAmount, @MinFB, @MaxFB, @MinFS, @MaxFS, @Domicile, @Foreign, @M0, @M1, @M2, @M3, " +
                    "@Neg, @Status, @Inclusive, @Arten, @Banken)", aValues);
                cmd.Parameters.Clear();
                filter.ID = GetSqlLastInsertedRowID(cmd);
            }
        }

        public override void DeleteOPFilter(OPFilter filter)
        {
            if (!filter.ID.HasValue)
                return;
            using (DbCommand cmd = GetNewCommandObject())
            using (DbConnection con = OpenConnection("pool"))
            {
                cmd.Connection = con;
                ExecuteNonQuery(cmd, "DELETE FROM OPFilter WHERE ID = @ID", "@ID", filter.ID);
            }
        }

        /// <summary>
        /// The VAT returns put into the payments (UStVAOP).
        /// </summary>
        public override LinkedList<UStVA> GetUStVAOPs()
        {
            LinkedList<UStVA> list = new LinkedList<UStVA>();
            using (DbCommand cmd = GetNewCommandObject())
            using (DbConnection con = OpenConnection("pool"))
            {
                cmd.Connection = con;
                using (DbDataReader reader = ExecuteReader(cmd, "SELECT Monat, Jahr, ID, Betrag, ZahlBetrag, ZahlDatum, ScheckDatum, Berichtigt FROM UStVAOP ORDER BY Jahr, Monat, ID"))
                {
                    while (reader.Read())
                    {
                        list.AddLast(new UStVA
                        {
                            Type = AuswertungenType.Umsatzsteuer,
                            Name = "Umsatzsteuervoranmeldung",
                            Month = reader.GetInt32(0),
                            Year = reader.GetInt32(1),
                            ID = reader.GetInt32(2),
                            Betrag = reader.GetNDecimal(3),
                            ZahlBetrag = reader.GetNDecimal(4),
                            ZahlDatum = reader.GetNDateTime(5),
                            ScheckDatum = reader.GetNDateTime(6),
                            Berichtigt = reader.GetBoolean(7),
                            InOP = true
                        });
                    }
                }
            }
            return list;
        }

        #endregion
    }
}
