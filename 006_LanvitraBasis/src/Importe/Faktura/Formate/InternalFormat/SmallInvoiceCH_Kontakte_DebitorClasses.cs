/*
 * These classes receive the service's client list as Json.NET deserializes it: Client is one
 * client, with nested lists of Address, Contact and Assign. The importer turns a Client into a
 * debtor from its id, name, street, streetno, code, city and country, splitting a long name over
 * two name fields. Fields map to the JSON keys by name, so renaming a field stops it from being
 * filled.
 */
using System.Collections.Generic;

namespace Lanvitra.Basis.Importe.Faktura.Formate.InternalFormat
{
    /// <summary>
    /// Client address as returned by the service. code is text, so leading zeros and letters of
    /// a postal code stay.
    /// </summary>
    public class Address
    {
        public int id;
        public string street;
        public string streetno;
        public string street2;
        public string code;
        public string city;
        public string country;
    }

    public class Contact
    {
        public int id;
        public string surname;
        public string name;
        public string email;
        public string phone;
        public int gender;
    }

    public class Assign
    {
        public int id;
        public string employee;
        public string comment;
        public int hours;
        public int year;
        public int month;
        public int day;
        public int billed;
    }

    public class Client
    {
        /// <summary>
        /// id is the key that is stored with the debtor link; a client whose id already has a
        /// linked account gets no new debtor.
        /// </summary>
        public int id;
        public int type;
        public int gender;
        public int number;
        public string name;
        public string addition;
        public string vat_id;
        public string language;
        public string phone;
        public string fax;
        public string email;
        public string website;
        public string notes;
        public int main_contact_id;
        public int main_address_id;
        public string street;
        public string streetno;
        public string street2;
        public string code;
        public string city;
        public string country;
        public List<Address> addresses;
        public List<Contact> contacts;
        public List<Assign> assigns;
    }
}
