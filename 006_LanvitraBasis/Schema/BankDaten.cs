// Build step of the template empty.db3 (Schema.targets, LoadBankDaten): loads the Bundesbank
// bank-code file into the template's BankDaten through the program's own AdoNetDB.UpdateBankData.
// Only the template (ProgramPath\empty.db3) is opened, so the client constructor of AdoNetSQLite
// (client folder, options, pool copies) is not run.
// Usage: mono BankDaten.exe <template folder> <bank-code file>
using System.Runtime.Serialization;
using Lanvitra.Basis.Datenbank.Basis;

static class BankDaten
{
	static void Main(string[] args)
	{
		AdoNetFileDB.ProgramPath = args[0];
		AdoNetSQLite hDB = (AdoNetSQLite)FormatterServices.GetUninitializedObject(typeof(AdoNetSQLite));
		hDB.UpdateBankData(args[1]);
	}
}
