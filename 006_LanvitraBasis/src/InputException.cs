using System;

namespace Lanvitra.Basis
{
    /// <summary>
    /// A booking was refused on saving because of a wrong or missing input. The field has already
    /// been reported to the user (AppContext.OnInputError); the edit forms catch it and keep the
    /// booking open.
    /// </summary>
    public class InputException : Exception
    {
        public InputException()
        {
        }

        public InputException(string strMessage) : base(strMessage)
        {
        }
    }
}
