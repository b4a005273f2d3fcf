/*
 * These classes hold the outer JSON answer of the service's list calls: an error flag with its
 * code and message, paging fields, and the items, which are invoices in RootObject and clients in
 * RootObjectDeb.
 */
using System.Collections.Generic;

namespace Lanvitra.Basis.Importe.Faktura.Formate.InternalFormat
{
    public class RootObject
    {
        public bool error;
        public int errorcode;
        public string errormessage;
        public int page;
        public int pages;
        public int count;
        public List<Item> items;
    }
    public class RootObjectDeb
    {
        public bool error;
        public int errorcode;
        public string errormessage;
        public int page;
        public int pages;
        public int count;
        public List<Client> items;
    }
}
