/*
 * Plain holder of public string fields for a contact's names, postal address, phone, mail and bank
 * details, plus LSMandatFile. No defaults are set, so every field stays null until assigned.
 */
using Lanvitra.Basis.Enums;
using Lanvitra.Basis.Objekte.Konten;

namespace Lanvitra.Basis.Objekte
{
    public class HotlineInfo
    {
        public string Name1;
        public string Name2;
        public string Street;
        public string StreetNumber;
        public string City;
        public string Postcode;
        public string Phone;
        public string Mail;
        public string Bank;
        public string IBAN;
        public string BIC;
        public string AccountOwner;
        public string CustomerNumberHotline;
        public string LSMandatFile;
    }
}
