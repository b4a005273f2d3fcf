// Stand-in for Galvira.FinTS.Forms (outside FinTS library): the library's windows. The PIN/TAN
// forms are plain windows (the stand-in bank asks for no PIN or TAN); the contact administration
// lists the contacts of the folder with their bank.
using System.Windows.Forms;
using Galvira.FinTS.Banks;

namespace Galvira.FinTS.Forms
{
    /// <summary>Owner window of the PIN and TAN forms.</summary>
    public class FinDocketForm : Form
    {
    }

    public class FinCredentialForm : Form
    {
        public FinCredentialForm(FinDocketForm aDocket)
        {
            Text = "PIN-Eingabe";
            Docket = aDocket;
        }

        internal FinDocketForm Docket { get; private set; }
    }

    public class FinTanProcForm : Form
    {
        public FinTanProcForm(FinDocketForm aDocket)
        {
            Text = "TAN-Eingabe";
            Docket = aDocket;
        }

        internal FinDocketForm Docket { get; private set; }
    }

    public class FinAdmin
    {
        public FinAdmin(FinContactFolder aFolder, FinBanksFile aBanksFile)
        {
            ContactFolder = aFolder;
            BanksFile = aBanksFile;
        }

        internal FinContactFolder ContactFolder { get; private set; }
        internal FinBanksFile BanksFile { get; private set; }
    }

    /// <summary>Contact administration: the contacts of the folder, their bank and accounts.</summary>
    public class FinAdminMainForm : Form
    {
        public FinAdminMainForm(FinAdmin aAdmin)
        {
            Text = "FinTS-Kontakte";
            Width = 600;
            Height = 400;
            ListView lv = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true };
            lv.Columns.Add("Kontakt", 150);
            lv.Columns.Add("BLZ", 90);
            lv.Columns.Add("Bank", 180);
            lv.Columns.Add("Benutzer", 120);
            foreach (FinContact aContact in aAdmin.ContactFolder)
            {
                string sBank = aAdmin.BanksFile != null ? aAdmin.BanksFile.FindBankName(aContact.BankCode) : null;
                lv.Items.Add(new ListViewItem(new[] { aContact.ToString(), aContact.BankCode, sBank ?? "", aContact.UserID }));
            }
            Controls.Add(lv);
        }
    }
}
