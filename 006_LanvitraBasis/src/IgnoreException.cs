using System;

namespace Lanvitra.Basis
{
    /// <summary>
    /// Ends a handler after the error has already been reported to the user; callers catch it
    /// and do nothing more.
    /// </summary>
    public class IgnoreException : Exception
    {
        public IgnoreException()
        {
        }

        public IgnoreException(string strMessage) : base(strMessage)
        {
        }
    }
}
