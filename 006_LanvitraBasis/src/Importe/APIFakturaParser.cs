namespace Lanvitra.Basis.Importe
{
    /// <summary>
    /// Faktura parser for API-based imports. Subclasses provide saving of the imported bookings.
    /// </summary>
    public abstract class APIFakturaParser : Faktura.Parser
    {
        //override it with api-supporting codes
        public abstract void SaveImportedBuchungen();
    }
}
