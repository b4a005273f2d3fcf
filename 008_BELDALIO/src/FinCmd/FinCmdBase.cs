using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using Galvira.FinTS;
using Galvira.FinTS.Online;

namespace FinCmd
{
    /// <summary>
    /// Abstract base class for various HBCI commands executable by DLLscript.
    /// </summary>
    public abstract class FinCmdBase : IFinCmd
    {
        #region Member variables

        private string m_sAcctBankCode;
        private string m_sAcctNo;
        private string m_sAcctCurrency;
        private FinOrder  m_aOrder;

        #endregion

        #region Construction

        /// <summary>
        /// Allows derived classes to initialize themselves with command line arguments.
        /// The account identification is copied from the argument process which processes
        /// arguments known for all commands.
        /// </summary>
        /// <param name="sAction">Short name of command</param>
        /// <param name="vsArgsDict">Dictionary of command line arguments</param>
        /// <returns>True on success or False if initializing fails</returns>
        public bool Parse(string sAction, StringDictionary vsArgsDict)
        {
            // An omitted -acctbankcode or -acctno stays null and is passed to ProduceOrderAcct as
            // is. Only values that are given get checked.
            m_sAcctBankCode = vsArgsDict["-acctbankcode"];

            if (m_sAcctBankCode != null)
            {
                // The bank code must be exactly 8 digits, e.g. "12345678". "1234567" or "1234567X"
                // is rejected.
                if (m_sAcctBankCode.Length != 8 || !FinUtil.IsDigits(m_sAcctBankCode))
                {
                    Console.Error.WriteLine("Bankleitzahl zu Konto ist ungültig!");
                    return false;
                }
            }

            m_sAcctNo = vsArgsDict["-acctno"];

            if (m_sAcctNo != null)
            {
                // The account number must be 2 to 30 characters long, both ends included. Its
                // characters are not checked.
                if (m_sAcctNo.Length < 2 || m_sAcctNo.Length > 30)
                {
                    Console.Error.WriteLine("Kontonummer ist ungültig!");
                    return false;
                }
            }

            m_sAcctCurrency = vsArgsDict["-acctcurrency"];

            // The currency defaults to EUR. A given value must be three upper-case ASCII letters,
            // so "eur" is rejected.
            if (m_sAcctCurrency == null)
            {
                m_sAcctCurrency = "EUR";
            }
            else
            {
                if (m_sAcctCurrency.Length != 3 || !FinUtil.IsUpperAscii(m_sAcctCurrency))
                {
                    Console.Error.WriteLine("Kontowährung ist ungültig!");
                    return false;
                }
            }

            // OnParse runs only when all shared account arguments are valid.
            return OnParse(sAction,vsArgsDict);
        }

        /// <summary>
        /// Allows derived classes to discover their initialization arguments.
        /// </summary>
        /// <param name="sAction">Short name of command</param>
        /// <param name="vsArgsDict">Dictionary of required command line arguments</param>
        /// <returns>True on success or False if initializing fails</returns>
        protected abstract bool OnParse(string sAction, StringDictionary vsArgsDict);

        #endregion

        #region IFinCmd Members

        /// <summary>
        /// This method creates an HBCI order,
        /// sends this orders to the HBCI server by using the given HBCI dialog
        /// and returns the status code of the HBCI job or, if the job wasn't
        /// executed, the status code of the HBCI dialog.
        /// </summary>
        /// <param name="aBanking">HBCI dialog object</param>
        /// <returns>Command return code</returns>
        public virtual int Execute(FinBanking aBanking)
        {
            // The account is produced before the order, so OnCreateOrder always receives one.
            FinAcct aAcct = aBanking.Contact.ProduceOrderAcct(FinAcctTypeClass.Default,
                m_sAcctBankCode, m_sAcctNo, m_sAcctCurrency);
            m_aOrder = OnCreateOrder(aBanking, aAcct);

            // -1 means no order was built, so nothing was sent to the bank.
            if (m_aOrder == null)
            {
                return -1;
            }

            // The order is sent at most 5 times. The loop stops as soon as Resolve reports no
            // retry, and the fifth result is used even if it still asks for one.
            for (int i = 0; i < 5; i++)
            {
                FinDialogResult ret = aBanking.SendOrder(m_aOrder);
                ret = FinCmdMain.Resolve(aBanking, ret);

                if (!ret.Retry)
                {
                    break;
                }
            }

            // 0 is returned when the order carries no status segment.
            int nStatusCode = 0;

            if (m_aOrder.StatusSegment != null)
            {
                // The status entry chosen by FindMax decides the return code; the other entries
                // are ignored.
                int iStatus = m_aOrder.StatusSegment.FindMax();
                nStatusCode = m_aOrder.StatusSegment.GetStatusCode(iStatus);
            }

            return nStatusCode;
        }

        /// <summary>
        /// Returns the response data of the command being performed.
        /// </summary>
        /// <param name="aBanking">HBCI dialog object</param>
        /// <returns>Command response data</returns>
        public virtual string GetResponseData(FinBanking aBanking)
        {
            return OnGetResponseData(aBanking,m_aOrder);
        }

        /// <summary>
        /// Returns the response data of the command being performed.
        /// May be overridden by derived classes in order to change output.
        /// </summary>
        /// <param name="aBanking">HBCI dialog object</param>
        /// <param name="aOrder">HBCI order being processed</param>
        /// <returns>Command response data</returns>
        protected virtual string OnGetResponseData(FinBanking aBanking, FinOrder aOrder)
        {
            // By default a command has no response data.
            return null;
        }

        /// <summary>
        /// Allows derived classes to produce the HBCI order representing a command.
        /// </summary>
        /// <param name="aBanking">HBCI dialog object</param>
        /// <param name="aAcct">Required account</param>
        /// <returns>HBCI order or null if order can't be created</returns>
        protected abstract FinOrder OnCreateOrder(FinBanking aBanking, FinAcct aAcct);

        #endregion
    }
}
