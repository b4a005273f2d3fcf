using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Lanravan.UI;
using Lanvitra.Basis.Objekte;
using Lanvitra.Basis.Util;
using MailKit;
using MailKit.Net.Imap;
using MailKit.Security;
using MimeKit;

namespace Lanvitra.Basis.UI.Dialogs.D_Box.EMail
{
    /// <summary>
    /// D-Box mail import: fetches the recent mails of a mail account (IMAP; the accounts are kept
    /// in the pool table EMailAccount and can be created and changed here) and lists their
    /// attachments; the checked ones are saved to the temp folder and handed over as ToSaveFiles.
    /// </summary>
    public class DBoxSelectMailImport : Lanravan.Controls.UI.Dialog
    {
        /// <summary>How many of the newest mails are read.</summary>
        private const int MaxMails = 50;

        private class Anhang
        {
            public string Text;
            public string FileName;
            public byte[] Data;

            public override string ToString()
            {
                return Text;
            }
        }

        private ComboBox comboAccount;
        private TextBox editName;
        private TextBox editServer;
        private TextBox editPort;
        private TextBox editUser;
        private TextBox editPassword;
        private Button buttonSaveAccount;
        private Button buttonFetch;
        private CheckedListBox listAttachments;
        private Button buttonOK;
        private Button buttonCancel;

        public DBoxSelectMailImport()
        {
            InitializeComponent();
            Text = "E-Mail-Anhänge importieren";
            ToSaveFiles = new List<string>();
            FillAccounts(null);
        }

        /// <summary>The saved attachments to import (after OK).</summary>
        public List<string> ToSaveFiles { get; private set; }

        private void FillAccounts(EMailAccount hSelect)
        {
            comboAccount.Items.Clear();
            foreach (EMailAccount hAccount in AppContext.Context.DBContext.GetEMailAccounts())
            {
                comboAccount.Items.Add(hAccount);
                if (hSelect != null && hAccount.ID == hSelect.ID)
                    comboAccount.SelectedItem = hAccount;
            }
            comboAccount.Items.Add("(Neues Konto)");
            if (comboAccount.SelectedIndex == -1)
                comboAccount.SelectedIndex = 0;
        }

        private EMailAccount SelectedAccount
        {
            get { return comboAccount.SelectedItem as EMailAccount; }
        }

        private void OnAccountChanged(object sender, System.EventArgs e)
        {
            EMailAccount hAccount = SelectedAccount ?? new EMailAccount();
            editName.Text = hAccount.AccountName;
            editServer.Text = hAccount.ServerIMAPAddress;
            editPort.Text = hAccount.ServerPort.ToString();
            editUser.Text = hAccount.Username;
            editPassword.Text = hAccount.Password;
        }

        private EMailAccount AccountFromFields()
        {
            int iPort;
            if (editName.Text.Trim().Length == 0 || editServer.Text.Trim().Length == 0 || !int.TryParse(editPort.Text.Trim(), out iPort))
            {
                MessageBoxEx.Show(this, "Bitte geben Sie Name, IMAP-Server und Port des Kontos an.", Global.RES("IDS_INFORMATION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return null;
            }
            EMailAccount hAccount = SelectedAccount ?? new EMailAccount();
            hAccount.AccountName = editName.Text.Trim();
            hAccount.ServerIMAPAddress = editServer.Text.Trim();
            hAccount.ServerPort = iPort;
            hAccount.Username = editUser.Text.Trim();
            hAccount.Password = editPassword.Text;
            return hAccount;
        }

        private void OnSaveAccount(object sender, System.EventArgs e)
        {
            EMailAccount hAccount = AccountFromFields();
            if (hAccount == null)
                return;
            AppContext.Context.DBContext.SaveEMailAccount(hAccount);
            FillAccounts(hAccount);
        }

        private void OnFetch(object sender, System.EventArgs e)
        {
            EMailAccount hAccount = AccountFromFields();
            if (hAccount == null)
                return;

            listAttachments.Items.Clear();
            try
            {
                using (new WaitCursor())
                using (ImapClient hClient = new ImapClient())
                {
                    hClient.Connect(hAccount.ServerIMAPAddress, hAccount.ServerPort,
                        hAccount.ServerPort == 993 ? SecureSocketOptions.SslOnConnect : SecureSocketOptions.StartTlsWhenAvailable);
                    hClient.Authenticate(hAccount.Username, hAccount.Password);
                    IMailFolder hInbox = hClient.Inbox;
                    hInbox.Open(FolderAccess.ReadOnly);
                    for (int i = hInbox.Count - 1; i >= Math.Max(0, hInbox.Count - MaxMails); i--)
                    {
                        MimeMessage hMessage = hInbox.GetMessage(i);
                        foreach (MimeEntity hEntity in hMessage.Attachments)
                        {
                            MimePart hPart = hEntity as MimePart;
                            if (hPart == null || string.IsNullOrEmpty(hPart.FileName))
                                continue;
                            using (MemoryStream hStream = new MemoryStream())
                            {
                                hPart.Content.DecodeTo(hStream);
                                listAttachments.Items.Add(new Anhang
                                {
                                    Text = hMessage.Date.ToString("dd.MM.yyyy") + "  " + hMessage.From + "  " + hMessage.Subject + "  –  " + hPart.FileName,
                                    FileName = hPart.FileName,
                                    Data = hStream.ToArray()
                                });
                            }
                        }
                    }
                    hClient.Disconnect(true);
                }
            }
            catch (Exception exc)
            {
                UtilCol.LogException(exc);
                MessageBoxEx.Show(this, "Die E-Mails konnten nicht abgerufen werden:\n" + exc.Message, Global.RES("IDS_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (listAttachments.Items.Count == 0)
                MessageBoxEx.Show(this, "Die E-Mails des Kontos haben keine Anhänge.", Global.RES("IDS_INFORMATION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void OnOK(object sender, System.EventArgs e)
        {
            ToSaveFiles.Clear();
            foreach (Anhang hAnhang in listAttachments.CheckedItems)
            {
                string strName = Path.GetFileName(hAnhang.FileName);
                foreach (char c in Path.GetInvalidFileNameChars())
                    strName = strName.Replace(c, '_');
                string strFile = UtilCol.TempPathMandU + Guid.NewGuid().ToString("N").Substring(0, 8) + "_" + strName;
                File.WriteAllBytes(strFile, hAnhang.Data);
                ToSaveFiles.Add(strFile);
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        private void InitializeComponent()
        {
            Font font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            comboAccount = new ComboBox();
            editName = new TextBox();
            editServer = new TextBox();
            editPort = new TextBox();
            editUser = new TextBox();
            editPassword = new TextBox();
            buttonSaveAccount = new Button();
            buttonFetch = new Button();
            listAttachments = new CheckedListBox();
            buttonOK = new Button();
            buttonCancel = new Button();
            SuspendLayout();

            int y = 36;
            Controls.Add(new Label { Font = font, Location = new Point(12, y + 3), Size = new Size(100, 20), Text = "Konto:" });
            comboAccount.DropDownStyle = ComboBoxStyle.DropDownList;
            comboAccount.Font = font;
            comboAccount.Location = new Point(120, y);
            comboAccount.Name = "comboAccount";
            comboAccount.Size = new Size(300, 21);
            comboAccount.SelectedIndexChanged += new EventHandler(OnAccountChanged);
            Controls.Add(comboAccount);

            string[] arrayLabels = { "Name:", "IMAP-Server:", "Port:", "Benutzer:", "Kennwort:" };
            TextBox[] arrayEdits = { editName, editServer, editPort, editUser, editPassword };
            for (int i = 0; i < arrayEdits.Length; i++)
            {
                y += 28;
                Controls.Add(new Label { Font = font, Location = new Point(12, y + 3), Size = new Size(100, 20), Text = arrayLabels[i] });
                arrayEdits[i].Font = font;
                arrayEdits[i].Location = new Point(120, y);
                arrayEdits[i].Size = new Size(300, 21);
                Controls.Add(arrayEdits[i]);
            }
            editName.Name = "editName";
            editServer.Name = "editServer";
            editPort.Name = "editPort";
            editUser.Name = "editUser";
            editPassword.Name = "editPassword";
            editPassword.UseSystemPasswordChar = true;

            y += 32;
            foreach (Button b in new[] { buttonSaveAccount, buttonFetch, buttonOK, buttonCancel })
            {
                b.BackColor = Color.FromArgb(127, 146, 160);
                b.FlatAppearance.BorderSize = 0;
                b.FlatStyle = FlatStyle.Flat;
                b.Font = font;
                b.ForeColor = Color.White;
                b.Size = new Size(140, 24);
                b.UseVisualStyleBackColor = false;
                Controls.Add(b);
            }
            buttonSaveAccount.Location = new Point(120, y);
            buttonSaveAccount.Name = "buttonSaveAccount";
            buttonSaveAccount.Text = "Konto &speichern";
            buttonSaveAccount.Click += new EventHandler(OnSaveAccount);
            buttonFetch.Location = new Point(280, y);
            buttonFetch.Name = "buttonFetch";
            buttonFetch.Text = "E-Mails &abrufen";
            buttonFetch.Click += new EventHandler(OnFetch);

            y += 34;
            listAttachments.CheckOnClick = true;
            listAttachments.Font = font;
            listAttachments.HorizontalScrollbar = true;
            listAttachments.Location = new Point(12, y);
            listAttachments.Name = "listAttachments";
            listAttachments.Size = new Size(560, 200);
            Controls.Add(listAttachments);

            y += 210;
            buttonOK.Location = new Point(286, y);
            buttonOK.Name = "buttonOK";
            buttonOK.Text = "&Importieren";
            buttonOK.Click += new EventHandler(OnOK);
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.Location = new Point(432, y);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Text = "Abbrechen";

            CancelButton = buttonCancel;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(584, y + 36);
            Name = "DBoxSelectMailImport";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
