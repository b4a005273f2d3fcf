/*
 * Turns a SEPA XML file into an order for the base class to send. OnParse runs after the base has
 * checked the account arguments; it loads the document and picks a segment code, taken from
 * -segment or, if that is missing or empty, from the document itself. OnCreateOrder maps that code
 * to an order builder, checks that the bank supports both the order type and the document's pain
 * format, and builds the order. OnParse must succeed before OnCreateOrder, because it sets both
 * fields that OnCreateOrder reads.
 */
using System;
using System.Collections.Specialized;
using Galvira.FinTS;
using Galvira.FinTS.Online;
using Galvira.Sepa;

namespace FinCmd
{
    public class FinCmdSepa : FinCmdBase
    {
        #region Member variables

        /// <summary>
        /// Set only by OnParse; OnCreateOrder reads its pain identifier and hands it to the
        /// builder.
        /// </summary>
        private SepaDocument m_aSepaDoc;
        /// <summary>
        /// Case-sensitive key for the switch in OnCreateOrder; a code not listed there ends the
        /// command without sending anything.
        /// </summary>
        private string m_sSegType;

        #endregion

        #region FinCmdBase Members

        protected override bool OnParse(string sAction, StringDictionary vsArgsDict)
        {
            //
            // The Path to the SEPA-document XML-file has to be given.
            //

            string sXmlFile = vsArgsDict["-xmlfile"];

            // The base Parse returns this result directly, so a missing file path fails the whole
            // command line.
            if (sXmlFile == null)
            {
                Console.Error.WriteLine("Argument -xmlfile muss angegeben werden!");
                return false;
            }
            else
            {
                //
                // Does the transfer file exist ?
                //

                if (!System.IO.File.Exists(sXmlFile))
                {
                    Console.Error.WriteLine("SEPA Datei {0} nicht gefunden!", sXmlFile);
                    return false;
                }

                //
                // Guess the Sepa-Document format and parse the xml-file.
                //

                m_aSepaDoc = SepaDocument.NewDocument(sXmlFile);

                //
                // Parameter "segment" has to be interpreted to find out which
                // segment is to be used for transmission.
                //

                m_sSegType = vsArgsDict["-segment"];

                //
                // If argument -segment is missing: get default from xml-file.
                //

                if (string.IsNullOrEmpty(m_sSegType))
                {
                    // For example, with no -segment argument and a document whose HbciSegmentType
                    // is "HKCCS", the single remittance builder is chosen later.
                    m_sSegType = m_aSepaDoc.HbciSegmentType;
                }
            }

            return true;
        }

        /// <summary>
        /// Each null returned here makes the base Execute return -1 without contacting the bank.
        /// </summary>
        protected override FinOrder OnCreateOrder(FinBanking aBanking, FinAcct aAcct)
        {
            //
            // Switch on Segment type mentioned in sepa xml-document.
            //

            FinSepaOrderBuilder aBuilder = null;
            FinContact aContact = aBanking.Contact;

            // There is no default branch, so an unknown code, or a null one, leaves aBuilder null.
            switch (m_sSegType)
            {
                case "HKCUM": 
                    aBuilder = new FinSepaReclassBuilder(aContact); 
                    break;

                case "HKCCS": 
                    aBuilder = new FinSepaSingRemittBuilder(aContact); 
                    break;

                case "HKCSE": 
                    aBuilder = new FinSepaSubmitPostdatedSingRemittBuilder(aContact); 
                    break;

                case "HKCSL": 
                    aBuilder = new FinSepaCancelPostdatedSingRemittBuilder(aContact); 
                    break;

                case "HKCCM": 
                    aBuilder = new FinSepaMultRemittBuilder(aContact); 
                    break;

                case "HKCME": 
                    aBuilder = new FinSepaSubmitPostdatedMultRemittBuilder(aContact); 
                    break;

                case "HKDSE": 
                    aBuilder = new FinSepaSubmitPostdatedSingDirDebBuilder(aContact); 
                    break;

                case "HKDSC": 
                    aBuilder = new FinSepaSubmitPostdatedCor1SingDirDebBuilder(aContact); 
                    break;

                case "HKDSL": 
                    aBuilder = new FinSepaCancelPostdatedSingDirDebBuilder(aContact); 
                    break;

                case "HKBSE": 
                    aBuilder = new FinSepaSubmitPostdatedBusinessSingDirDebBuilder(aContact); 
                    break;

                case "HKBSL": 
                    aBuilder = new FinSepaCancelPostdatedBusinessSingDirDebBuilder(aContact); 
                    break;

                case "HKDME": 
                    aBuilder = new FinSepaSubmitPostdatedMultDirDebBuilder(aContact); 
                    break;

                case "HKDMC": 
                    aBuilder = new FinSepaSubmitPostdatedCor1MultDirDebBuilder(aContact); 
                    break;

                case "HKBME": 
                    aBuilder = new FinSepaSubmitPostdatedBusinessMultDirDebBuilder(aContact); 
                    break;

                case "HKIPZ":
                    aBuilder = new FinSepaInstPaymtBuilder(aContact);
                    break;
            }

            // Reached when the segment code matched no case above.
            if (aBuilder == null)
            {
                Console.Error.WriteLine("Keine HBCI-Auftragsart für SEPA-Dokument bekannt!");
                return null;
            }

            // Checked before the format check, so an order type the bank lacks is reported even if
            // the pain format would fit.
            if (!aBuilder.IsSupported)
            {
                Console.Error.WriteLine("HBCI-Auftragsart " + m_sSegType + " von Bank nicht unterstützt!");
                return null;
            }

            // The pain identifier comes from the document, not from the arguments, so the same
            // file can be accepted by one order type and rejected by another.
            if (aBuilder.FindSepaFormat(m_aSepaDoc.MessageInfo.PainIdentifier) == null)
            {
                Console.Error.WriteLine("SEPA-Format " + m_aSepaDoc.MessageInfo.PainIdentifier +
                    " von Bank nicht unterstützt!");
                return null;
            }

            // The built order is stored by the base Execute, which sends it up to five times while
            // the result asks for a retry.
            return aBuilder.Build(aAcct, m_aSepaDoc);
        }

        #endregion
    }
}
