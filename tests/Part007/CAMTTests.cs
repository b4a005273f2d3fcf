using System;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using ALVOTRO;
using Xunit;

namespace Lanvitra.Tests.Part007
{
    /// <summary>
    /// Reading bank statements through ALVOTROCreator.GetCAMTMessage, as the CAMT parsers of 006 do.
    /// </summary>
    public class CAMTTests
    {
        internal static string DataFile(string name, [CallerFilePath] string source = "")
        {
            return Path.Combine(Path.GetDirectoryName(source), "Data", name);
        }

        [Fact]
        public void Camt053V08_EntriesWithAmountsDatesAndParties()
        {
            CAMT53.Document doc = ALVOTROCreator.GetCAMTMessage(ALVOTROCreator.CAMTVersion.CAMT53, DataFile("camt.053.001.08.xml")) as CAMT53.Document;

            Assert.NotNull(doc);
            CAMT53.ReportEntry10[] ntry = doc.BkToCstmrStmt.Stmt.Single().Ntry.ToArray();
            Assert.Equal(2, ntry.Length);

            Assert.Equal(119.00m, ntry[0].Amt.Value);
            Assert.Equal(CAMT53.CreditDebitCode.CRDT, ntry[0].CdtDbtInd);
            Assert.Equal(new DateTime(2024, 3, 5), ntry[0].BookgDt.Dt);
            CAMT53.EntryTransaction10 tx = ntry[0].NtryDtls[0].TxDtls[0];
            Assert.Equal("RE-2024-001", tx.Refs.EndToEndId);
            Assert.Equal("M-7", tx.Refs.MndtId);
            Assert.Equal("Max Muster", tx.RltdPties.Dbtr.Pty.Nm);
            Assert.Equal("DE02120300000000202051", tx.RltdPties.DbtrAcct.Id.Iban);
            Assert.Equal("BYLADEM1001", tx.RltdAgts.DbtrAgt.FinInstnId.Bicfi);
            Assert.Equal("RE-2024-001 Danke", tx.RmtInf.Ustrd.Single());

            Assert.Equal(45.50m, ntry[1].Amt.Value);
            Assert.Equal(CAMT53.CreditDebitCode.DBIT, ntry[1].CdtDbtInd);
            Assert.Equal(new DateTime(2024, 3, 6), ntry[1].BookgDt.Dt);
            CAMT53.EntryTransaction10 tx2 = ntry[1].NtryDtls[0].TxDtls[0];
            Assert.Equal("Stadtwerke Beispiel", tx2.RltdPties.Cdtr.Pty.Nm);
            Assert.Equal("DE12500105170648489890", tx2.RltdPties.CdtrAcct.Id.Iban);
            Assert.Equal("INGDDEFFXXX", tx2.RltdAgts.CdtrAgt.FinInstnId.Bicfi);
        }

        [Fact]
        public void Camt052V08_ReportWithBalancesAndEntry()
        {
            CAMT52.Document doc = ALVOTROCreator.GetCAMTMessage(ALVOTROCreator.CAMTVersion.CAMT52, DataFile("camt.052.001.08.xml")) as CAMT52.Document;

            Assert.NotNull(doc);
            CAMT52.AccountReport25 report = doc.BkToCstmrAcctRpt.Rpt.Single();
            Assert.Equal(1000.00m, report.Bal.First().Amt.Value);
            Assert.Equal(980.00m, report.Bal.Last().Amt.Value);
            CAMT52.ReportEntry10 ntry = report.Ntry.Single();
            Assert.Equal(20.00m, ntry.Amt.Value);
            Assert.Equal(CAMT52.CreditDebitCode.DBIT, ntry.CdtDbtInd);
            Assert.Equal(new DateTime(2024, 3, 5), ntry.BookgDt.Dt);
            Assert.Equal("SEPA-Ueberweisung", ntry.AddtlNtryInf);
            CAMT52.EntryTransaction10 tx = ntry.NtryDtls[0].TxDtls[0];
            Assert.Equal("Buero Bedarf GmbH", tx.RltdPties.Cdtr.Pty.Nm);
            Assert.Equal("DE12500105170648489890", tx.RltdPties.CdtrAcct.Id.Iban);
            Assert.Equal("INGDDEFFXXX", tx.RltdAgts.CdtrAgt.FinInstnId.Bicfi);
            Assert.Equal("Rechnung 4711", tx.RmtInf.Ustrd.Single());
        }

        [Fact]
        public void Camt053V02Austria_EntryWithPartyAndCreditorReference()
        {
            CAMT53_AT.Document doc = ALVOTROCreator.GetCAMTMessage(ALVOTROCreator.CAMTVersion.CAMT53_Austria, DataFile("camt.053.001.02.AT.xml")) as CAMT53_AT.Document;

            Assert.NotNull(doc);
            CAMT53_AT.ReportEntry2 ntry = doc.BkToCstmrStmt.Stmt.Single().Ntry.Single();
            Assert.Equal(250.00m, ntry.Amt.Value);
            Assert.Equal(CAMT53_AT.CreditDebitCode.CRDT, ntry.CdtDbtInd);
            Assert.Equal(new DateTime(2024, 3, 5), Convert.ToDateTime(ntry.BookgDt.Item));
            Assert.Equal("AT-REF-1", ntry.AcctSvcrRef);
            CAMT53_AT.EntryTransaction2 tx = ntry.NtryDtls[0].TxDtls?[0];
            Assert.Equal("AT-E2E-1", tx.Refs.EndToEndId);
            Assert.Equal("TX-1", tx.Refs.TxId);
            Assert.Equal("Alpen Handel GmbH", tx.RltdPties.Dbtr.Nm);
            Assert.Equal("AT483200000012345864", tx.RltdPties.DbtrAcct.Id.Item);
            Assert.Equal("RLNWATWWXXX", tx.RltdAgts.DbtrAgt.FinInstnId.BIC);
            Assert.Equal("Rechnung 2024-17", tx.RmtInf.Ustrd.Single());
            Assert.Equal("RF18539007547034", tx.RmtInf.Strd.Single().CdtrRefInf.Ref);
        }

        [Fact]
        public void Camt053V02_EntryWithDateTimeAndEntryWithoutDetails()
        {
            CAMT53_V2.Document doc = ALVOTROCreator.GetCAMTMessage(ALVOTROCreator.CAMTVersion.camt_053_001_02, DataFile("camt.053.001.02.xml")) as CAMT53_V2.Document;

            Assert.NotNull(doc);
            CAMT53_V2.ReportEntry2[] ntry = doc.BkToCstmrStmt.Stmt.Single().Ntry;
            Assert.Equal(2, ntry.Length);
            Assert.Equal(75.25m, ntry[0].Amt.Value);
            Assert.Equal(CAMT53_V2.CreditDebitCode.DBIT, ntry[0].CdtDbtInd);
            Assert.Equal(new DateTime(2024, 3, 7, 9, 30, 0), Convert.ToDateTime(ntry[0].BookgDt.Item));
            CAMT53_V2.EntryTransaction2 tx = ntry[0].NtryDtls[0].TxDtls[0];
            Assert.Equal("MANDAT-9", tx.Refs.MndtId);
            Assert.Equal("Versicherung Beispiel AG", tx.RltdPties.Cdtr.Nm);
            Assert.Equal("DE12500105170648489890", tx.RltdPties.CdtrAcct.Id.Item);
            Assert.Equal("INGDDEFFXXX", tx.RltdAgts.CdtrAgt.FinInstnId.BIC);

            Assert.Equal(3.90m, ntry[1].Amt.Value);
            Assert.Null(ntry[1].NtryDtls);
            Assert.Equal("Kontofuehrung", ntry[1].AddtlNtryInf);
        }

        [Fact]
        public void Camt053V04Switzerland_BatchWithTransactionAndInstructedAmounts()
        {
            CAMT53_CHV2.Document doc = ALVOTROCreator.GetCAMTMessage(ALVOTROCreator.CAMTVersion.CAMT53_CH_V2, DataFile("camt.053.001.04.CH.xml")) as CAMT53_CHV2.Document;

            Assert.NotNull(doc);
            CAMT53_CHV2.ReportEntry4 ntry = doc.BkToCstmrStmt.Stmt[0].Ntry.Single();
            Assert.Equal("CH-NTRY-1", ntry.NtryRef);
            Assert.Equal(new DateTime(2024, 3, 5), Convert.ToDateTime(ntry.BookgDt.Item));
            CAMT53_CHV2.EntryDetails3 details = ntry.NtryDtls.Single();
            Assert.Equal(CAMT53_CHV2.CreditDebitCode.CRDT, details.Btch.CdtDbtInd);
            Assert.Equal(2, details.TxDtls.Length);

            CAMT53_CHV2.EntryTransaction4 tx = details.TxDtls[0];
            Assert.Equal(100.00m, tx.Amt.Value);
            Assert.Equal("Berg Kaese AG", tx.RltdPties.Dbtr.Nm);
            Assert.Equal("CH5604835012345678009", tx.RltdPties.DbtrAcct.Id.Item);
            Assert.Equal("CRESCHZZ80A", tx.RltdAgts.DbtrAgt.FinInstnId.BICFI);
            Assert.Equal("210000000003139471430009017", tx.RmtInf.Strd.Single().CdtrRefInf.Ref);

            CAMT53_CHV2.EntryTransaction4 tx2 = details.TxDtls[1];
            Assert.Null(tx2.Amt);
            Assert.Equal(200.00m, tx2.AmtDtls.InstdAmt.Amt.Value);
            Assert.Equal("Seeblick GmbH", tx2.RltdPties.Dbtr.Nm);
        }

        [Fact]
        public void FileOfAnotherSchema_GivesNull()
        {
            // The Austrian reader gets a standard camt.053.001.02 file: same element names, another
            // namespace, so the caller can fall back to the standard schema.
            Assert.Null(ALVOTROCreator.GetCAMTMessage(ALVOTROCreator.CAMTVersion.CAMT53_AT, DataFile("camt.053.001.02.xml")));
        }
    }
}
