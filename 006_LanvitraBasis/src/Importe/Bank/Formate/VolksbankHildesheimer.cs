/*
 * Reuses the Volksbank Berlin import unchanged, dropping 3 trailing records instead of 2.
 */
namespace Lanvitra.Basis.Importe.Bank.Formate
{
	public class VolksbankHildesheimer : VolksbankBerlinParser
	{
		#region Constructors

		public VolksbankHildesheimer()
		{
			Name = "Volksbank Hildesheimer Börde eG";
			FileExtension = ".csv";
			SkipFirstXLines = 12;
			SkipLastXLines = 3;
			IsFixFormat = true; ;
		}

		#endregion Constructors
	}
}
