/*
 * Base account with an ID and a StammdatenPoolID. Ordering uses ID alone, while equality and
 * hashing use both.
 */
using System;

namespace Lanvitra.Basis.Objekte.Konten
{
    public class Konto : IComparable
    {
        public int ID { get; set; }
        public string BearbeitetVon;
        public DateTime? BearbeitetUm;
        public int StammdatenPoolID;
        public bool IsBebucht;

        public int CompareTo(object obj)
        {
            Konto hCompare = obj as Konto;

            // A null or non-Konto argument compares as equal (0).
            if (hCompare == null)
                return 0;

            // Two accounts with the same ID in different pools compare as 0 but are not Equal.
            return ID.CompareTo(hCompare.ID);
        }

        public override bool Equals(object obj)
        {
            Konto hCompare = obj as Konto;

            return hCompare == null ? false :
                ID == hCompare.ID && StammdatenPoolID == hCompare.StammdatenPoolID;
        }

        public override int GetHashCode()
        {
            // Uses the same fields as Equals, so equal accounts share a hash bucket.
            unchecked { return (ID * 397) ^ StammdatenPoolID; }
        }
    }
}
