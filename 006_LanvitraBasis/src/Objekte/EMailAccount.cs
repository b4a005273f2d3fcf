namespace Lanvitra.Basis.Objekte
{
    /// <summary>
    /// A mail account (IMAP) from which the D-Box mail import fetches attachments; stored in the
    /// pool table EMailAccount.
    /// </summary>
    public class EMailAccount
    {
        public int ID { get; set; }
        public string AccountName { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
        public string ServerIMAPAddress { get; set; }
        public int ServerPort { get; set; }

        public EMailAccount()
        {
            ID = -1;
            ServerPort = 993;
        }

        public override string ToString()
        {
            return AccountName;
        }
    }
}
