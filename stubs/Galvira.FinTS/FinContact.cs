// Stand-in for Galvira.FinTS (outside FinTS library): contacts (bank access of one user), kept as
// one text file per contact ("<name>.contact") in a contact folder, with the accounts the bank
// granted (the user parameter data, UPD).
//
// Contact file, one "key=value" a line:
//   Name=Hausbank
//   BankCode=12030000
//   BankAddress=<address of the bank's FinTS server; here the folder of the stand-in bank>
//   UserID=..., CustID=..., SecurityMediaType=PinTanIndexed
//   Konto=<account no>;<bank code>;<IBAN>;<BIC>;<currency>     (one line per account)
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Galvira.Sepa;

namespace Galvira.FinTS
{
    public enum FinAcctTypeClass
    {
        Default,
        InternalAcctNbr,
        KTI
    }

    public enum FinSecurityMediaType
    {
        PinTanIndexed,
        PinTanMediaIndexed,
        HardwareToken,
        SoftwareToken
    }

    /// <summary>An account as an order names it.</summary>
    public class FinAcct
    {
        public string BankCode { get; internal set; }
        public string AcctNo { get; internal set; }
        public string Currency { get; internal set; }
        public string IBAN { get; internal set; }
        public string BIC { get; internal set; }

        public override string ToString()
        {
            return !string.IsNullOrEmpty(IBAN) ? IBAN : (BankCode + "/" + AcctNo);
        }
    }

    /// <summary>An account of the user parameter data.</summary>
    public class FinAcctInfo
    {
        public FinAcct Acct { get; internal set; }
        public string BIC { get { return Acct.BIC; } }
        public string IBAN { get { return Acct.IBAN; } }
    }

    /// <summary>User parameter data: the accounts the bank granted the user.</summary>
    public class FinUPD
    {
        private readonly List<FinAcctInfo> m_vAcctInfos = new List<FinAcctInfo>();

        internal void Add(FinAcctInfo aInfo)
        {
            m_vAcctInfos.Add(aInfo);
        }

        /// <summary>First account with this account number (leading zeros ignored); a null bank code matches any bank code.</summary>
        public FinAcctInfo FindAccount(string sBankCode, string sAcctNo)
        {
            if (string.IsNullOrEmpty(sAcctNo))
                return null;
            foreach (FinAcctInfo aInfo in m_vAcctInfos)
            {
                if (sBankCode != null && aInfo.Acct.BankCode != sBankCode)
                    continue;
                if (FinUtil.SameAcctNo(aInfo.Acct.AcctNo, sAcctNo))
                    return aInfo;
            }
            return null;
        }

        /// <summary>First account with this IBAN.</summary>
        public FinAcctInfo FindAccount(SepaIBAN aIBAN)
        {
            if (aIBAN.IsNull)
                return null;
            foreach (FinAcctInfo aInfo in m_vAcctInfos)
            {
                if (string.Equals(aInfo.Acct.IBAN, aIBAN.ToString(), StringComparison.OrdinalIgnoreCase))
                    return aInfo;
            }
            return null;
        }
    }

    public class FinContact
    {
        private string m_sName;

        internal FinContact()
        {
        }

        public string BankCode { get; private set; }
        public string UserID { get; private set; }
        internal string CustID { get; private set; }
        /// <summary>Address of the bank's FinTS server, here the folder of the stand-in bank.</summary>
        internal string BankAddress { get; private set; }
        internal string FilePath { get; private set; }
        public FinUPD UPD { get; private set; }
        public FinSecurityMediaType SecurityMediaType { get; private set; }

        /// <summary>The PIN for the next dialog; null lets the credential manager ask for it.</summary>
        public string PIN { get; set; }

        internal string Name
        {
            get { return m_sName; }
        }

        /// <summary>
        /// The account an order is given. The account number may also be an IBAN (class KTI and
        /// Default accept both); IBAN and BIC are completed from the user parameter data.
        /// </summary>
        public FinAcct ProduceOrderAcct(FinAcctTypeClass nClass, string sBankCode, string sAcctNo, string sCurrency)
        {
            FinAcct aAcct = new FinAcct { BankCode = sBankCode, AcctNo = sAcctNo, Currency = sCurrency ?? "EUR" };
            SepaIBAN aIBAN = SepaIBAN.TryCapture(sAcctNo);
            FinAcctInfo aInfo = null;
            if (!aIBAN.IsNull && nClass != FinAcctTypeClass.InternalAcctNbr)
            {
                aAcct.IBAN = aIBAN.ToString();
                aAcct.BankCode = aIBAN.BankCode ?? sBankCode;
                aAcct.AcctNo = aIBAN.AcctNo;
                if (UPD != null)
                    aInfo = UPD.FindAccount(aIBAN);
            }
            else if (UPD != null)
            {
                aInfo = UPD.FindAccount(sBankCode, sAcctNo);
            }
            if (aInfo != null)
            {
                aAcct.BankCode = aInfo.Acct.BankCode;
                aAcct.AcctNo = aInfo.Acct.AcctNo;
                aAcct.IBAN = aInfo.Acct.IBAN;
                aAcct.BIC = aInfo.Acct.BIC;
            }
            return aAcct;
        }

        public override string ToString()
        {
            return m_sName;
        }

        internal static FinContact Load(string sFilePath)
        {
            FinContact aContact = new FinContact();
            aContact.FilePath = sFilePath;
            aContact.m_sName = Path.GetFileNameWithoutExtension(sFilePath);
            foreach (string sLine in File.ReadAllLines(sFilePath, Encoding.UTF8))
            {
                int iEq = sLine.IndexOf('=');
                if (sLine.TrimStart().StartsWith("#") || iEq <= 0)
                    continue;
                string sKey = sLine.Substring(0, iEq).Trim();
                string sValue = sLine.Substring(iEq + 1).Trim();
                switch (sKey)
                {
                    case "Name": aContact.m_sName = sValue; break;
                    case "BankCode": aContact.BankCode = sValue; break;
                    case "BankAddress": aContact.BankAddress = sValue; break;
                    case "UserID": aContact.UserID = sValue; break;
                    case "CustID": aContact.CustID = sValue; break;
                    case "SecurityMediaType":
                        aContact.SecurityMediaType = (FinSecurityMediaType)Enum.Parse(typeof(FinSecurityMediaType), sValue, true);
                        break;
                    case "Konto":
                        string[] v = sValue.Split(';');
                        FinAcct aAcct = new FinAcct
                        {
                            AcctNo = v[0].Trim(),
                            BankCode = (v.Length > 1 && v[1].Trim().Length > 0) ? v[1].Trim() : aContact.BankCode,
                            IBAN = (v.Length > 2 && v[2].Trim().Length > 0) ? v[2].Trim() : null,
                            BIC = (v.Length > 3 && v[3].Trim().Length > 0) ? v[3].Trim() : null,
                            Currency = (v.Length > 4 && v[4].Trim().Length > 0) ? v[4].Trim() : "EUR"
                        };
                        if (aContact.UPD == null)
                            aContact.UPD = new FinUPD();
                        aContact.UPD.Add(new FinAcctInfo { Acct = aAcct });
                        break;
                }
            }
            if (aContact.CustID == null)
                aContact.CustID = aContact.UserID;
            return aContact;
        }
    }

    /// <summary>
    /// The contacts kept in one folder, one "*.contact" file each, in file name order. A folder
    /// that does not exist holds no contacts.
    /// </summary>
    public class FinContactFolder : IEnumerable<FinContact>
    {
        private readonly string m_sPath;

        public FinContactFolder(string sPath, string sPassword)
        {
            m_sPath = sPath;
        }

        internal string FolderPath
        {
            get { return m_sPath; }
        }

        /// <summary>The contact with this name (case ignored), or null.</summary>
        public FinContact FindContact(string sName)
        {
            if (string.IsNullOrEmpty(sName))
                return null;
            foreach (FinContact aContact in this)
            {
                if (string.Equals(aContact.Name, sName, StringComparison.OrdinalIgnoreCase))
                    return aContact;
            }
            return null;
        }

        public IEnumerator<FinContact> GetEnumerator()
        {
            if (string.IsNullOrEmpty(m_sPath) || !Directory.Exists(m_sPath))
                yield break;
            string[] vsFiles = Directory.GetFiles(m_sPath, "*.contact");
            Array.Sort(vsFiles, StringComparer.Ordinal);
            foreach (string sFile in vsFiles)
                yield return FinContact.Load(sFile);
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public static class FinUtil
    {
        public static bool IsDigits(string s)
        {
            if (string.IsNullOrEmpty(s))
                return false;
            foreach (char ch in s)
                if (ch < '0' || ch > '9')
                    return false;
            return true;
        }

        public static bool IsUpperAscii(string s)
        {
            if (string.IsNullOrEmpty(s))
                return false;
            foreach (char ch in s)
                if (ch < 'A' || ch > 'Z')
                    return false;
            return true;
        }

        internal static bool SameAcctNo(string a, string b)
        {
            if (a == null || b == null)
                return false;
            return a.Trim().TrimStart('0') == b.Trim().TrimStart('0');
        }
    }
}
