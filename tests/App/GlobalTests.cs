using Lanvitra.Basis;
using Xunit;

namespace Lanvitra.Tests.App
{
	/// <summary>
	/// The program's strings: Global.RES reads them from strings.dll.
	/// </summary>
	public class GlobalTests
	{
		[Fact]
		public void ResGivesTheDesignerTextAndForAKeyWithoutTextTheKey()
		{
			Assert.Equal("Februar", Global.RES("IDS_FEBRUARY"));
			Assert.Equal("Format des FiBu-Imports nicht gültig!", Global.RES("IDS_FIBU_IMPORT_FORMAT_ERROR"));
			// declared in the designer without a text
			Assert.Equal("IDS_WRONG_PASSWORD", Global.RES("IDS_WRONG_PASSWORD"));
			// known nowhere
			Assert.Equal("IDS_NO_SUCH_KEY", Global.RES("IDS_NO_SUCH_KEY"));
		}
	}
}
