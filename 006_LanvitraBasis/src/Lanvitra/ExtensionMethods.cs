/*
 * Gathers independent extension helpers: DbDataReader reads that turn DBNull into null or an empty
 * string, optional two-place decimal rounding, substring helpers that pass blank strings through,
 * account classification against the settings in AppContext.Context, parsing Size and Point from
 * their ToString text, removing an OP from a two-level dictionary, and changing a Jet database
 * password over OleDb. The int overloads of the account checks convert via ToNullable, and all of
 * them end in GetKontoType(int?).
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.OleDb;
using Lanvitra.Basis;
using Lanvitra.Basis.Objekte.OPWesen;
using Lanvitra.Basis.Objekte.Konten;
using System.Windows.Forms;
using Lanvitra.Basis.Enums;
using AppContext = Lanvitra.Basis.AppContext;

namespace Lanvitra
{
    public static class ExtensionMethods
    {
        public static short? GetNInt16(this System.Data.Common.DbDataReader reader, int index)
        {
            if (reader.IsDBNull(index))
                return null;
            return reader.GetInt16(index);
        }
        public static int? GetNInt32(this System.Data.Common.DbDataReader reader, int index)
        {
            if (reader.IsDBNull(index))
                return null;
            // Also treats a non-null value whose text is empty or blank as null, so GetInt32 is
            // only reached for values with visible content.
            if (string.IsNullOrWhiteSpace(reader[index].ToString()))
                return null;
            return reader.GetInt32(index);
        }
        public static decimal? GetNDecimal(this System.Data.Common.DbDataReader reader, int index)
        {
            if (reader.IsDBNull(index))
                return null;
            return reader.GetDecimal(index);
        }
        /// <summary>
        /// With round set, a non-null value is rounded to two places by Decimal.Round's default
        /// midpoint-to-even rule, so 2.345 becomes 2.34 and 2.355 becomes 2.36.
        /// </summary>
        public static decimal? GetNDecimal(this System.Data.Common.DbDataReader reader, int index, bool round)
        {
            var tmp = GetNDecimal(reader, index);
            if (tmp != null && round)
            {
                return Decimal.Round((decimal)tmp, 2);
            }
            return tmp;
        }

        /// <summary>
        /// There is no DBNull check here, so the column must hold a value; rounding follows the
        /// same two-place rule.
        /// </summary>
        public static decimal GetDecimal(this System.Data.Common.DbDataReader reader, int index, bool round)
        {
            var tmp = reader.GetDecimal(index);
            if(round)
                return Decimal.Round(tmp, 2);
            return tmp;
        }
        public static double? GetNDouble(this System.Data.Common.DbDataReader reader, int index)
        {
            if (reader.IsDBNull(index))
                return null;
            return reader.GetDouble(index);
        }
        public static DateTime? GetNDateTime(this System.Data.Common.DbDataReader reader, int index)
        {
            if (reader.IsDBNull(index))
                return null;
            return reader.GetDateTime(index);
        }
        /// <summary>
        /// Unlike the other readers, DBNull maps to an empty string rather than null.
        /// </summary>
        public static String GetNString(this System.Data.Common.DbDataReader reader, int index)
        {
            if (reader.IsDBNull(index))
                return "";
            return reader.GetString(index);
        }

        /// <summary>
        /// Any exception from the command is discarded, so the caller learns neither of a failure
        /// nor of the affected row count.
        /// </summary>
        public static void ExecuteIgnoreError(this OleDbCommand cmd)
        {
            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Splits on toCount and subtracts one: "a;b;;c" with ";" gives four parts, so the result
        /// is 3.
        /// </summary>
        public static int CountString(this string value, string toCount)
        {
            return value.Split(new string[] { toCount }, StringSplitOptions.None).Length - 1;
        }

        public static string Mid(this string value, int nIndex)
        {
            if (string.IsNullOrWhiteSpace(value))
                return value;
            return value.Substring(nIndex);
        }

        public static string Mid(this string value, int nIndex, int nCount)
        {
            if (string.IsNullOrWhiteSpace(value))
                return value;
            return value.Substring(nIndex, nCount);
        }

        /// <summary>
        /// Truncates the string value at a provided maximum length.
        /// </summary>
        /// <param name="value">The string to truncate.</param>
        /// <param name="maxLength">The maximum amount of characters to retain.</param>
        /// <returns>The new truncated string.</returns>
        public static string Left(this string value, int maxLength)
        {
            // Blank input, including null, comes back unchanged, as does a string no longer than
            // maxLength.
            if (string.IsNullOrWhiteSpace(value))
                return value;
            if (value.Length > maxLength)
                return value.Substring(0, maxLength);
            return value;
        }

        /// <summary>
        /// Keeps the last maxLength characters: "ABCDEF" with 2 takes Substring(4, 2), giving "EF".
        /// </summary>
        public static string Right(this string value, int maxLength)
        {
            if (string.IsNullOrWhiteSpace(value))
                return value;
            if (value.Length > maxLength)
                return value.Substring(value.Length - maxLength, maxLength);
            return value;
        }

        /// <summary>
        /// Char.IsNumber also accepts non-ASCII numeric characters, while signs and separators
        /// fail, so "-5" and "1.5" are not numeric.
        /// </summary>
        public static bool IsNumeric(this string str)
        {
            if (string.IsNullOrWhiteSpace(str))
                return false;
            foreach (char c in str)
            {
                if (!Char.IsNumber(c))
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Classifies by digit count and leading digit; null, zero and negative numbers are
        /// Unknown.
        /// </summary>
        public static KontoType GetKontoType(this int? konto)
        {
            if (konto == null || konto <= 0)
                return KontoType.Unknown;

            // The number must have exactly m_iSachkontoLength digits; any other length falls
            // through to the personal-account check.
            if (konto > 0 &&
                konto < Math.Pow(10, AppContext.Context.KtoRahmen.m_iSachkontoLength) &&
                konto.ToString().Length == AppContext.Context.KtoRahmen.m_iSachkontoLength)
            {
                // Extracts the leading digit: with a length of 4, konto 1200 gives 1200 / 10^3 =
                // 1.2, truncated to 1.
                int tmp = (int)((double)konto / Math.Pow(10, (AppContext.Context.KtoRahmen.m_iSachkontoLength - 1)));
                // This check comes before the Erloes and Kosten classes, so a configured class
                // equal to the finance digit still yields Finanzkonto; FibuIsAT() selects digit 2
                // instead of 1.
                if ((AppContext.Context.FibuIsAT() && tmp == 2) ||
                   (!AppContext.Context.FibuIsAT() && tmp == 1))
                    return KontoType.Finanzkonto;
                if (tmp == AppContext.Context.KtoRahmen.m_iErloesKlasse)
                    return KontoType.Erloeskonto;
                if (tmp == 0
                    || tmp == AppContext.Context.KtoRahmen.m_iWarenKlasse
                    || tmp == AppContext.Context.KtoRahmen.m_iKostenKlasse1
                    || tmp == AppContext.Context.KtoRahmen.m_iKostenKlasse2
                    || tmp == AppContext.Context.KtoRahmen.m_iKostenKlasse3
                    || tmp == AppContext.Context.KtoRahmen.m_iKostenKlasse4
                    || tmp == AppContext.Context.KtoRahmen.m_iKostenKlasse5)
                    return KontoType.Kostenkonto;

                return KontoType.Unknown;
            }
            // The debitor limit is tested first, so numbers up to GetMaxDebitor() are Debitor, and
            // only those above it and up to GetMaxKreditor() are Kreditor.
            if (konto.ToString().Length == AppContext.Context.KtoRahmen.m_iPersonenkontoLength)
            {
                if (konto <= AppContext.Context.GetMaxDebitor())
                    return KontoType.Debitor;
                if (konto <= AppContext.Context.GetMaxKreditor())
                    return KontoType.Kreditor;

                return KontoType.Unknown;
            }
            return KontoType.Unknown;
        }

        public static KontoType GetKontoType(this int konto)
        {
            return GetKontoType(konto.ToNullable<int>());
        }

        public static bool IsPersonenKonto(this int? iID)
        {
            KontoType type = GetKontoType(iID);
            return type == KontoType.Debitor || type == KontoType.Kreditor;
        }

        public static bool IsPersonenKonto(this int iID)
        {
            return IsPersonenKonto(iID.ToNullable<int>());
        }

        public static bool IsSachkonto(this int? iID)
        {
            KontoType type = GetKontoType(iID);
            return type == KontoType.Finanzkonto || type == KontoType.Erloeskonto || type == KontoType.Kostenkonto;
        }

        public static bool IsSachkonto(this int iID)
        {
            return IsSachkonto(iID.ToNullable<int>());
        }

        /// <summary>
        /// Size is a struct, so sz is a copy: the parsed values exist only in the returned Size.
        /// </summary>
        public static Size Parse(this Size sz, string input)
        {
            if (!string.IsNullOrWhiteSpace(input))
            {
                // Expects text such as "{Width=100, Height=50}": after the braces are removed, the
                // split gives "Width=100" and " Height=50", and the text after each '=' is parsed.
                // Without '=' in the first part, sz is returned as passed.
                string[] szString = input.Replace("{", "").Replace("}", "").Split(',');
                if (szString[0].Contains("="))
                {
                    sz.Width = Int32.Parse(szString[0].Split('=')[1]);
                    sz.Height = Int32.Parse(szString[1].Split('=')[1]);
                }
            }
            return sz;
        }

        public static Point Parse(this Point pt, string input)
        {
            if (!string.IsNullOrWhiteSpace(input))
            {
                string[] ptString = input.Replace("{", "").Replace("}", "").Split(',');
                if (ptString[0].Contains("="))
                {
                    pt.X = Int32.Parse(ptString[0].Split('=')[1]);
                    pt.Y = Int32.Parse(ptString[1].Split('=')[1]);
                }
            }
            return pt;
        }

        /// <summary>
        /// A boxed Nullable&lt;T&gt; arrives as null or as a boxed T, so T values pass; any other
        /// runtime type, such as a long for int, throws InvalidCastException.
        /// </summary>
        public static Nullable<T> ToNullable<T>(this object input) where T : struct
        {
            if (input == null)
                return null;

            if (input is T || input is Nullable<T>)
                return (T?)input;

            throw new InvalidCastException();
        }

        public static decimal PosIfNeg(this decimal decValue)
        {
            if (decValue < decimal.Zero)
                return decValue * decimal.MinusOne;
            return decValue;
        }

        public static bool IsInDesignMode(this Form frm)
        {
            var name = Process.GetCurrentProcess().ProcessName;

            //Process with devenv name is Visual Studio
            if (name == "devenv")
                return true;

            return false;
        }

        /// <summary>
        /// The first OP equal to hOPtoRemove is removed from its Beleg list, then emptied levels
        /// are pruned so no key keeps an empty collection.
        /// </summary>
        public static void RemoveOPFromOPDict(this SortedDictionary<PersonenKonto, SortedDictionary<string, LinkedList<OP>>> dict, OP hOPtoRemove)
        {
            if (dict.Count > 0 && hOPtoRemove != null && hOPtoRemove.m_hPersKonto != null && dict.ContainsKey(hOPtoRemove.m_hPersKonto)) {
                if (hOPtoRemove.m_strBelegNumber != null && dict[hOPtoRemove.m_hPersKonto].ContainsKey(hOPtoRemove.m_strBelegNumber)) {
                    OP hOPtoRemoveMaybeSame = null;
                    foreach (OP op in dict[hOPtoRemove.m_hPersKonto][hOPtoRemove.m_strBelegNumber]) {
                        if (op.Equals(hOPtoRemove)) {
                            hOPtoRemoveMaybeSame = op;
                            break;
                        }
                    }
                    if (hOPtoRemoveMaybeSame != null)
                        dict[hOPtoRemove.m_hPersKonto][hOPtoRemove.m_strBelegNumber].Remove(hOPtoRemoveMaybeSame);
                    if (dict[hOPtoRemove.m_hPersKonto][hOPtoRemove.m_strBelegNumber].Count == 0)
                        dict[hOPtoRemove.m_hPersKonto].Remove(hOPtoRemove.m_strBelegNumber);
                }
                // Runs even when the Beleg number was absent, so an account whose inner dictionary
                // is already empty is dropped too.
                if (dict[hOPtoRemove.m_hPersKonto].Count == 0)
                    dict.Remove(hOPtoRemove.m_hPersKonto);
            }
        }

        /// <summary>
        /// Closes the given connection and opens a separate one in exclusive mode, which Jet
        /// requires for ALTER DATABASE PASSWORD.
        /// </summary>
        public static void ChangePassword(this OleDbConnection con, OleDbConnectionStringBuilder conStringBuilder, string oldPassword, string newPassword)
        {
            if (con.State == ConnectionState.Open)
            {
                con.Close();
            }

            // These entries are written into the caller's builder and remain there after the call.
            conStringBuilder["Mode"] = "Share Exclusive";
            if (!string.IsNullOrWhiteSpace(oldPassword))
                conStringBuilder["Jet OLEDB:Database Password"] = oldPassword;
            OleDbConnection con1 = null;
            using (con1 = new OleDbConnection(conStringBuilder.ConnectionString))
            {
                // Jet takes the new password first and the old one second; brackets let spaces and
                // punctuation stay part of each value.
                OleDbCommand cmd = new OleDbCommand("ALTER DATABASE PASSWORD " + BracketPassword(newPassword, nameof(newPassword)) + " " + BracketPassword(oldPassword, nameof(oldPassword)), con1);
                cmd.CommandType = CommandType.Text;
                con1.Open();
                cmd.ExecuteNonQuery();
                //Jetzt musste ich noch den Garbage Collector explizit zum Sammeln bewegen, damit wirklich auch alle ge`close`ten Objekte
                //wg der Memory-Ressourcenfreigabe abgeräumt werden
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
        }

        private static string BracketPassword(string password, string paramName)
        {
            // A ']' would end the bracketed value early, so it is rejected; null yields "[]".
            if (password != null && password.IndexOf(']') >= 0)
                throw new ArgumentException("Das Kennwort darf das Zeichen ']' nicht enthalten.", paramName);
            return "[" + password + "]";
        }
    }
}
