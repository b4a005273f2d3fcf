/*
 * Mutable holder of seven public string fields that other code fills in and reads back; it has no
 * behaviour beyond its constructor.
 */
namespace Lanvitra.Basis.Objekte
{
    public class HeaderStruct
    {
        public string strPools;
        public string strPoolsDatum;
        public string strStammdatenPools;
        public string strOpenPerioden;
        public string strOpenPools;
        public string strOpenKassen;
        public string strChangeCustomerID;

        /// <summary>
        /// Every string field except strPoolsDatum starts empty here, so only strPoolsDatum is null
        /// until a caller assigns it.
        /// </summary>
        public HeaderStruct()
        {
            strPools = "";
            strStammdatenPools = "";
            strOpenPerioden = "";
            strOpenPools = "";
            strOpenKassen = "";
            strChangeCustomerID = "";
        }
    }

}
