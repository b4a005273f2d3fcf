/*
 * Declares an internal enum with three members numbered 0, 1 and 2.
 */
namespace Lanvitra.Basis
{
    internal enum FibuLand
    {
        DE = 0,
        AT = 1,
        CH = 2,
    }
}
