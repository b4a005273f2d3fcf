// Stand-in for Galvira.FinTS.Online (outside FinTS library): the FinTS dialog with the bank. Here
// the dialog runs against the stand-in bank folder the contact names (Bank.cs); no network.
using System;
using System.IO;
using System.Windows.Forms;
using Galvira.FinTS.Forms;

namespace Galvira.FinTS.Online
{
    public class FinDialogResult
    {
        internal FinDialogResult(FinStatusSegment aStatus, bool fRetry)
        {
            StatusSegment = aStatus;
            Retry = fRetry;
        }

        /// <summary>The bank's answer.</summary>
        public FinStatusSegment StatusSegment { get; private set; }

        /// <summary>True when no answer carries an error code (9000 and above).</summary>
        public bool IsSuccess
        {
            get { return StatusSegment.GetStatusCode(StatusSegment.FindMax()) < 9000 && StatusSegment.Count > 0; }
        }

        /// <summary>True when the message could not be handled for a passing reason and may be sent again.</summary>
        public bool Retry { get; private set; }

        public override string ToString()
        {
            return StatusSegment.ToString();
        }
    }

    public class FinDialog
    {
        /// <summary>The FinTS product registration number sent with every dialog.</summary>
        public static string ProductRegisterNo { get; set; }

        internal FinDialog(FinContact aContact)
        {
            Contact = aContact;
        }

        public FinContact Contact { get; private set; }
        public string CustID { get; protected set; }
        /// <summary>Set while a dialog is open.</summary>
        public string DialogID { get; protected set; }
    }

    public class FinBankingPinStore
    {
    }

    /// <summary>Hands the dialog the PIN and TAN forms that ask the user.</summary>
    public class FinCredentialManager
    {
        public FinCredentialManager(FinBankingPinStore aPinStore, FinCredentialForm aCredentialForm, FinTanProcForm aTanProcForm, FinTanProcForm aTanMediaForm)
        {
            PinStore = aPinStore;
            CredentialForm = aCredentialForm;
            TanProcForm = aTanProcForm;
        }

        internal FinBankingPinStore PinStore { get; private set; }
        internal FinCredentialForm CredentialForm { get; private set; }
        internal FinTanProcForm TanProcForm { get; private set; }
    }

    /// <summary>A dialog with the contact's bank: begin, send orders, end.</summary>
    public class FinBanking : FinDialog, IDisposable
    {
        private readonly FinCredentialManager m_aCredentialManager;
        private FinStandInBank m_aBank;
        private static int s_nDialogNo;

        public FinBanking(FinContact aContact, FinCredentialManager aCredentialManager, IWin32Window aOwner)
            : base(aContact)
        {
            m_aCredentialManager = aCredentialManager;
        }

        /// <summary>Opens the dialog: reaches the bank the contact names.</summary>
        public FinDialogResult BeginDialog(string sTanMedia)
        {
            FinStatusSegment aStatus = new FinStatusSegment();
            string sError;
            m_aBank = FinStandInBank.Open(Contact, out sError);
            if (m_aBank == null)
            {
                aStatus.Add(9800, "Dialog abgebrochen: " + sError);
                return new FinDialogResult(aStatus, false);
            }
            CustID = Contact.CustID;
            DialogID = "D" + System.Threading.Interlocked.Increment(ref s_nDialogNo).ToString("000000");
            aStatus.Add(20, "Dialoginitialisierung erfolgreich.");
            return new FinDialogResult(aStatus, false);
        }

        /// <summary>Sends an order in the open dialog; the order holds the bank's answer afterwards.</summary>
        public FinDialogResult SendOrder(FinOrder aOrder)
        {
            FinStatusSegment aStatus = new FinStatusSegment();
            if (DialogID == null)
            {
                aStatus.Add(9800, "Kein Dialog eröffnet.");
                return new FinDialogResult(aStatus, false);
            }
            try
            {
                aOrder.Execute(m_aBank);
            }
            catch (IOException ex)
            {
                // The bank's books were busy: the message may be sent again.
                aStatus.Add(9050, "Nachricht nicht verarbeitet: " + ex.Message);
                return new FinDialogResult(aStatus, true);
            }
            return new FinDialogResult(aOrder.StatusSegment, false);
        }

        public void TermDialog()
        {
            DialogID = null;
            m_aBank = null;
        }

        public void Dispose()
        {
            TermDialog();
        }
    }

    /// <summary>Sends one order in a dialog of its own and shows the bank's messages when it fails.</summary>
    public static class FinScriptSendOrder
    {
        public static void Execute(IWin32Window aOwner, FinContact aContact, FinOrder aOrder, string sTitle)
        {
            using (FinBanking aBanking = new FinBanking(aContact, null, aOwner))
            {
                FinDialogResult aResult = aBanking.BeginDialog(null);
                if (aResult.IsSuccess)
                    aResult = aBanking.SendOrder(aOrder);
                aBanking.TermDialog();
                if (!aResult.IsSuccess)
                    MessageBox.Show(aOwner, aResult.ToString(), sTitle ?? "FinTS");
            }
        }
    }
}
