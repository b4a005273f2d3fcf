/*
 * Reuses MLPVoBaParser's parsing, changing only its name and setting SkipLastXLines to 2.
 */
namespace Lanvitra.Basis.Importe.Bank.Formate
{
	public class VB012018Parser : MLPVoBaParser
	{
		public VB012018Parser()
		{
			this.Name = "Volksbank (01.2018)";
			this.FileExtension = ".csv";

			this.SkipLastXLines = 2;
		}
	}
}
