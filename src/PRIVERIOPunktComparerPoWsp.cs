using System.Collections.Generic;

namespace SELLAZO
{
    //interfejs klasy sluzacy do porownywania punktow wg wspolrzednych
    public class PRIVERIOPunktComparerPoWsp : IEqualityComparer<PRIVERIOPunkt>
    {
        //porownanie
        public bool Equals(PRIVERIOPunkt p1, PRIVERIOPunkt p2)
        {
            // Coordinates are compared exactly, with no rounding, so this comparer can disagree
            // with the == operator on PRIVERIOPunkt, which rounds to 8 places.
            if (object.Equals(p1.X, p2.X) && object.Equals(p1.Y, p2.Y) && object.Equals(p1.Z, p2.Z))
            {
                return true;
            }
            return false;
        }

        //hash
        public int GetHashCode(PRIVERIOPunkt obj)
        {
            // Equal coordinates give equal double hashes, so the sum stays consistent with Equals;
            // summing means points with swapped coordinates share a bucket.
            return (obj.X.GetHashCode() + obj.Y.GetHashCode() + obj.Z.GetHashCode());
        }
        
    }
}
