/*
 * Plain record pairing a file string with a document name and a date.
 */
using System;

namespace Lanvitra.Basis.Objekte
{
    public class ExtraDokumente
    {
        public string File { get; set; }
        public string DocumentName { get; set; }  
        public DateTime FileValidDate { get; set; }
    }
}
