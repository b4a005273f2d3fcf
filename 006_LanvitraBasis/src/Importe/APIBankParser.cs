namespace Lanvitra.Basis.Importe
{
    /// <summary>
    /// Bank parser for API-based imports. Subclasses provide saving of the imported bookings and
    /// EditZugangsdaten.
    /// </summary>
    public abstract class APIBankParser : Bank.Parser
    {
        //override it with api-supporting codes
        public abstract void SaveImportedBuchungen();
        public abstract void EditZugangsdaten();
    }
}
