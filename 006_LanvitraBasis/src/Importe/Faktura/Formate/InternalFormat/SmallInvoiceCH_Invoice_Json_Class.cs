/*
 * These classes receive one invoice of the service's invoice list as Json.NET deserializes it:
 * Item is the invoice, and Position is one of its lines. SmallInvoiceCH reads id, number,
 * client_id, client_name, date, due, esr_referencenumber, totalamount and positions, and of
 * Position only number and name. Fields typed object take whatever JSON value arrives, so number
 * is turned into text with ToString. date and due stay strings and are parsed by the importer with
 * the invariant culture.
 */
using System.Collections.Generic;

namespace Lanvitra.Basis.Importe.Faktura.Formate.InternalFormat
{
    public class Position
    {
        public int type;
        public object displaytype;
        public object number;
        public string name;
        public string description;
        public double cost;
        public int unit;
        public int amount;
        public int vat;
        public object discount;
        public int discount_type;
        public object onlytotal;
    }
    public class Item
    {
        /// <summary>
        /// id addresses the invoice at the service, for the PDF download and the imported marker,
        /// while number becomes the posting's receipt number and part of its text.
        /// </summary>
        public int id;
        public int number;
        public int client_id;
        public string client_name;
        public int client_address_id;
        public int client_contact_id;
        public string currency;
        public string period;
        public string date;
        public string due;
        public int account_id;
        public int esr;
        public int esr_id;
        public int esr_number;
        public string esr_referencenumber;
        public int esr_singlepage;
        public object esr_position;
        public int lsvplus;
        public int dd;
        public int discount;
        public int discount_type;
        public string language;
        public int paypal;
        public string paypal_url;
        public int vat_included;
        public double totalamount;
        public int status;
        public int pages;
        public List<Position> positions;

        public string title;
        public object conditions;
        public object introduction;
        public int acceptonline;
    }
}
