/*
 * Defines the data types used when reading DATEV import files. It holds a fixed lookup table from
 * numeric keys to tax flags, a rate and a BU value, and an exception type that carries an error
 * code and a position. It also has a byte reader that loads a whole file into memory, plus plain
 * field holders for header records, bookings, cost centres, payment methods, main banks and
 * personal accounts. DATEVStream reads the full file in its constructor, and Peek, Read and
 * ReadBlock then serve bytes from that buffer through one shared index. DV01 keeps a list of
 * DVSatz records and builds each record's file name from its file number and a format flag.
 */
using System.Collections.Generic;
using System.IO;
using System;
using System.Runtime.Serialization;
using System.Windows.Forms;

namespace Lanvitra.Basis.Importe.DATEV
{
    #region Map-Klassen
    /// <summary>
    /// One row of the tax map: four flags plus a rate and a BU value. The field initialisers are
    /// always overwritten, because the only constructor sets every field from its arguments.
    /// </summary>
    public class DATEVTAXMapEntry
    {
        public bool Vst = false;
        public bool Ust = false;
        public bool Eu = false;
        public bool Par13b = false;
        /// <summary>
        /// Map rows pass -1 here for keys whose entry gives no rate of its own, for example 201,
        /// 231 and 240.
        /// </summary>
        public int Steuersatz = -1;
        /// <summary>
        /// Map rows pass -1 here for keys without a BU value, for example 111, 241 and 309.
        /// </summary>
        public int BU = -1;
    	
        /// <summary>
        /// The map passes arguments by position in this order, so (false, true, false, false, 1900,
        /// 3) means Ust true, Steuersatz 1900 and BU 3. Reordering the parameters would silently
        /// change every row.
        /// </summary>
        public DATEVTAXMapEntry(bool vst, bool ust, bool eu, bool par13b, int steuersatz, int bu)
        {
            Vst = vst;
            Ust = ust;
            Eu = eu;
            Par13b = par13b;
            Steuersatz = steuersatz;
            BU = bu;
        }
    }
    /// <summary>
    /// The constructor fills Map, so a new instance can be used at once, and each instance owns its
    /// own dictionary and entry objects.
    /// </summary>
    public class DATEVTAXMap
    {
        /// <summary>
        /// Public and writable, so callers can replace or change it. Reading a missing key through
        /// the indexer throws KeyNotFoundException, while TryGetValue returns false instead.
        /// </summary>
        public Dictionary<long, DATEVTAXMapEntry> Map;

        /// <summary>
        /// Creates a new dictionary on each call, discarding whatever Map held before.
        /// Dictionary.Add throws ArgumentException for a key that is already present, so each key
        /// may be listed only once, or the constructor fails.
        /// </summary>
        private void InitMap()
        {
            //1, 2 Output Steuer
            Map = new Dictionary<long, DATEVTAXMapEntry>();
            // In most paired rows the key ending in 1 carries 1900 and the key ending in 2 carries
            // 700, for example 101/102, 221/222, 401/402 and 701/702.
            Map.Add(101, new DATEVTAXMapEntry(false, true, false, false, 1900, 3));
            Map.Add(102, new DATEVTAXMapEntry(false, true, false, false, 700, 2));
            //1, 2 Output Steuer, negiert
            Map.Add(111, new DATEVTAXMapEntry(false, true, false, false, 1900, -1));
            Map.Add(112, new DATEVTAXMapEntry(false, true, false, false, 700, -1));
            //1, 2 Output Steuer, storno, nicht klar ob -1 richtig wäre, ist in den gleichen entry mit 111 und 112 wie doku 
            Map.Add(121, new DATEVTAXMapEntry(false, true, false, false, 1900, -1));
            Map.Add(122, new DATEVTAXMapEntry(false, true, false, false, 700, -1));
            //1, 2 Output Steuer, negiert
            Map.Add(131, new DATEVTAXMapEntry(false, true, false, false, 1900, -1));
            Map.Add(132, new DATEVTAXMapEntry(false, true, false, false, 700, -1));
            //1, 2 Output Steuer, storno, nicht klar ob -1 richtig wäre, ist in den gleichen entry mit 131 und 132 wie doku 
            Map.Add(141, new DATEVTAXMapEntry(false, true, false, false, 1900, -1));
            Map.Add(142, new DATEVTAXMapEntry(false, true, false, false, 700, -1));
            //Westbalkan Gutschrift (nur OSS Abgabe), einzeilig
            Map.Add(171, new DATEVTAXMapEntry(false, false, false, false, 0, 1));
            //2, 3, 4 Input Steuer
            Map.Add(201, new DATEVTAXMapEntry(true, true, false, true, -1, 46));
            Map.Add(202, new DATEVTAXMapEntry(true, true, false, true, -1, 46));
            //5 Passive EU-Lieferung
            Map.Add(221, new DATEVTAXMapEntry(true, false, true, false, 1900, 13));
            Map.Add(222, new DATEVTAXMapEntry(true, false, true, false, 700, 12));
            //8b Innergemeinschaftlicher Erwerb
            Map.Add(231, new DATEVTAXMapEntry(true, true, true, false, -1, 11));
            //9a Innergemeinschaftliche Lieferung
            Map.Add(240, new DATEVTAXMapEntry(true, true, true, false, -1, 10));
            //Innergemeinschaftliche Dreiecksgeschaeft
            Map.Add(241, new DATEVTAXMapEntry(true, true, true, false, -1, -1));
            //Steuerpflichtige Umsaetze, die als im Inland steuerpflichtig, jedoch nach der 2-Bereichslehre im anderen EU-/EWR-Ausland anfallen
            Map.Add(250, new DATEVTAXMapEntry(true, true, true, false, -1, -1));
            //9b Innergemeinschaftlicher Erwerb neuer Fahrzeuge von Lieferanten ohne UST-ID
            Map.Add(270, new DATEVTAXMapEntry(true, true, true, false, -1, 47));
            //c_Innergemeinschaftlicher Erwerb sonstiger Gegenstaende
            Map.Add(280, new DATEVTAXMapEntry(true, true, true, false, -1, 44));
            //Zusatz
            //Innergemeinschaftliches Dreiecksgeschaeft den ersten Abnehmer ohne UST-ID
            Map.Add(285, new DATEVTAXMapEntry(true, true, true, false, -1, -1));
            //Passive EUr-Lieferung nach_108_Abs_4_Satz_1_Nummer_1_UStG_3a_Abs_2_UStG
            Map.Add(286, new DATEVTAXMapEntry(true, true, true, false, -1, -1));
            //17 Nicht steuerbare sonstige Leistung, fuer die der Spezialinhaber die Steuer schuldet
            Map.Add(309, new DATEVTAXMapEntry(false, true, false, false, 550, -1));
            //5 Aktive EU-Lieferung
            Map.Add(401, new DATEVTAXMapEntry(true, false, false, false, 1900, 9));
            Map.Add(402, new DATEVTAXMapEntry(true, false, false, false, 700, 8));
            //17 Nicht steuerbare sonstige Leistung, fuer die der Spezialinhaber die Steuer schuldet
            Map.Add(409, new DATEVTAXMapEntry(true, false, false, false, 550, -1));
            //18 Steuerpflichtige sonstige Leistung, fuer die der Leistungsempfaenger die Steuer schuldet
            Map.Add(506, new DATEVTAXMapEntry(true, true, false, true, 1900, 94));
            Map.Add(507, new DATEVTAXMapEntry(true, true, false, true, 700, 91));
            Map.Add(511, new DATEVTAXMapEntry(true, true, false, true, 1900, 94));
            Map.Add(512, new DATEVTAXMapEntry(true, true, false, true, 700, 91));
            Map.Add(516, new DATEVTAXMapEntry(true, true, false, true, 1900, 94));
            Map.Add(517, new DATEVTAXMapEntry(true, true, false, true, 700, 91));
            Map.Add(521, new DATEVTAXMapEntry(true, true, false, true, 1900, 94));
            Map.Add(522, new DATEVTAXMapEntry(true, true, false, true, 700, 91));
            Map.Add(526, new DATEVTAXMapEntry(true, true, false, true, 1900, 94));
            Map.Add(527, new DATEVTAXMapEntry(true, true, false, true, 700, 91));
            Map.Add(531, new DATEVTAXMapEntry(true, true, false, true, 1900, 94));
            Map.Add(532, new DATEVTAXMapEntry(true, true, false, true, 700, 91));
            Map.Add(536, new DATEVTAXMapEntry(true, true, false, true, 1900, 94));
            Map.Add(537, new DATEVTAXMapEntry(true, true, false, true, 700, 91));
            Map.Add(541, new DATEVTAXMapEntry(true, true, false, true, 1900, 94));
            Map.Add(542, new DATEVTAXMapEntry(true, true, false, true, 700, 91));
            Map.Add(546, new DATEVTAXMapEntry(true, true, false, true, 1900, 94));
            Map.Add(547, new DATEVTAXMapEntry(true, true, false, true, 700, 91));
            Map.Add(551, new DATEVTAXMapEntry(true, true, false, true, 1900, 94));
            Map.Add(552, new DATEVTAXMapEntry(true, true, false, true, 700, 91));
            Map.Add(556, new DATEVTAXMapEntry(true, true, false, true, 1900, 94));
            Map.Add(557, new DATEVTAXMapEntry(true, true, false, true, 700, 91));
            Map.Add(561, new DATEVTAXMapEntry(true, true, false, true, 1900, 94));
            Map.Add(562, new DATEVTAXMapEntry(true, true, false, true, 700, 91));
            Map.Add(566, new DATEVTAXMapEntry(true, true, false, true, 1900, 94));
            Map.Add(567, new DATEVTAXMapEntry(true, true, false, true, 700, 91));
            //21 Steuerpflichtige Einfuhr
            Map.Add(701, new DATEVTAXMapEntry(true, true, true, false, 1900, 19));
            Map.Add(702, new DATEVTAXMapEntry(true, true, true, false, 700, 18));
            //30, 31, 32, 33 Normale Buchung
            Map.Add(6501, new DATEVTAXMapEntry(false, true, false, true, 1900, 95));
            Map.Add(6502, new DATEVTAXMapEntry(false, true, false, true, 700, 92));
            Map.Add(6506, new DATEVTAXMapEntry(false, true, true, true, 1900, 95));
            Map.Add(6507, new DATEVTAXMapEntry(false, true, true, true, 700, 92));
            Map.Add(6511, new DATEVTAXMapEntry(false, true, true, true, 1900, 95));
            Map.Add(6512, new DATEVTAXMapEntry(false, true, true, true, 700, 92));
            Map.Add(6516, new DATEVTAXMapEntry(false, true, true, true, 1900, 95));
            Map.Add(6517, new DATEVTAXMapEntry(false, true, true, true, 700, 92));
            Map.Add(6521, new DATEVTAXMapEntry(false, true, true, true, 1900, 95));
            Map.Add(6522, new DATEVTAXMapEntry(false, true, true, true, 700, 92));
            Map.Add(6526, new DATEVTAXMapEntry(false, true, true, true, 1900, 95));
            Map.Add(6527, new DATEVTAXMapEntry(false, true, true, true, 700, 92));
            Map.Add(6531, new DATEVTAXMapEntry(false, true, true, true, 1900, 95));
            Map.Add(6532, new DATEVTAXMapEntry(false, true, true, true, 700, 92));
            Map.Add(6536, new DATEVTAXMapEntry(false, true, true, true, 1900, 95));
            Map.Add(6537, new DATEVTAXMapEntry(false, true, true, true, 700, 92));
            Map.Add(6541, new DATEVTAXMapEntry(false, true, true, true, 1900, 95));
            Map.Add(6542, new DATEVTAXMapEntry(false, true, true, true, 700, 92));
            Map.Add(6546, new DATEVTAXMapEntry(false, true, true, true, 1900, 95));
            Map.Add(6547, new DATEVTAXMapEntry(false, true, true, true, 700, 92));
            Map.Add(6551, new DATEVTAXMapEntry(false, true, true, true, 1900, 95));
            Map.Add(6552, new DATEVTAXMapEntry(false, true, true, true, 700, 92));
            Map.Add(6556, new DATEVTAXMapEntry(false, true, true, true, 1900, 95));
            Map.Add(6557, new DATEVTAXMapEntry(false, true, true, true, 700, 92));
            Map.Add(6561, new DATEVTAXMapEntry(false, true, true, true, 1900, 95));
            Map.Add(6562, new DATEVTAXMapEntry(false, true, true, true, 700, 92));
            Map.Add(6566, new DATEVTAXMapEntry(false, true, true, true, 1900, 95));
            Map.Add(6567, new DATEVTAXMapEntry(false, true, true, true, 700, 92));
            //22 Steuerpflichtige Einfuhr mit teilweisem Vorsteuerabzug
            Map.Add(9401, new DATEVTAXMapEntry(true, false, false, false, 1900, 99));
            Map.Add(9402, new DATEVTAXMapEntry(true, false, false, false, 700, 98));
            //19 Wechsel der Steuerschuld bei Grundstuecken 13b
            Map.Add(308, new DATEVTAXMapEntry(false, true, false, false, 950, -1));
            //19 Wechsel der Steuerschuld bei Gas, Strom, Fernwärme , etc 13b
            Map.Add(408, new DATEVTAXMapEntry(true, false, false, false, 950, -1));
        }

        public DATEVTAXMap()
        {
            InitMap();
        }
    }
    #endregion
    #region Exception-Klasse
    /// <summary>
    /// The protected serialization constructor and GetObjectData use the same two keys, "m_iCode"
    /// and "m_iPos". This is what carries both custom fields through serialization, so a key
    /// renamed in one place must be renamed in the other.
    /// </summary>
    [Serializable]
    public class DATEVException : Exception
    {
        /// <summary>
        /// The explicit numbers are what GetObjectData writes, so renumbering members changes how
        /// previously serialized codes are read back.
        /// </summary>
        public enum Code
        {
            OutOfRange = 0,
            Memory = 1,
            Mismatch = 2,
            MapFile = 3,
            Separator = 4,
            Mussfeld = 5,
            NullFeld = 6,
            TypFehler = 7,
            ZuWenigFuell = 8,
            FuellZeichen = 9,
            FeldLaenge = 10
        }

        public Code m_iCode;
        /// <summary>
        /// Set only from the constructor argument; this class never computes or checks it.
        /// </summary>
        public long m_iPos;

        /// <summary>
        /// Calls the parameterless base constructor, so Message holds the default exception text
        /// and shows neither code nor position; callers must read m_iCode and m_iPos.
        /// </summary>
        public DATEVException(Code iCode, long iPos)
        {
            m_iCode = iCode;
            m_iPos = iPos;
        }

        protected DATEVException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
            // Casts the int written by GetObjectData back to Code. An int with no matching member
            // still casts without an error.
            m_iCode = (Code)info.GetInt32("m_iCode");
            m_iPos = info.GetInt64("m_iPos");
        }

        /// <summary>
        /// The base exception data plus m_iCode and m_iPos.
        /// </summary>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("m_iCode", (int)m_iCode);
            info.AddValue("m_iPos", m_iPos);
        }
    }
    #endregion
    #region Stream-Klasse
    /// <summary>
    /// Reads the whole file into memory once and serves every byte from that buffer, so changes
    /// made to the file afterwards are not seen. Peek, Read and ReadBlock share iIndex; Read and
    /// ReadBlock move it forward.
    /// </summary>
    public class DATEVStream : IDisposable
    {
        /// <summary>
        /// The last byte Read returned, or -1 after Peek or Read reached the end. Read returns this
        /// value.
        /// </summary>
        private int iByte;
        private long iIndex;
        private Stream _stream;
        private byte[] buffer;
        /// <summary>
        /// Set from the file length at open time. EndOfStream compares Index with this value, while
        /// Peek and Read compare with buffer.Length.
        /// </summary>
        private readonly long length;

        public bool EndOfStream
        {
            get
            {
                return Index >= Length;
            }
        }

        public long Length
        {
            get { return length; }
        }

        /// <summary>
        /// Position and Index return the same value, iIndex.
        /// </summary>
        public long Position
        {
            get { return Index; }
        }

        public long Index
        {
            get { return iIndex; }
        }

        public DATEVStream(string fileName)
        {
            // FileShare.ReadWrite lets other processes keep the file open for reading or writing
            // while it is loaded here.
            _stream = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            iByte = 0;
            // The whole file is allocated at once. Convert.ToInt32 below throws OverflowException
            // for a length above int.MaxValue.
            buffer = new byte[_stream.Length];
            iIndex = 0;
            _stream.Read(buffer, 0, Convert.ToInt32(_stream.Length));
            length = _stream.Length;
            // Closed right after reading; from here on the class works on buffer alone.
            _stream.Close();
        }

        /// <summary>
        /// Only drops the buffer. Any later Peek, Read or ReadBlock throws NullReferenceException,
        /// while Length, Index and Position still return their values.
        /// </summary>
        public void Dispose()
        {
            buffer = null;
        }

        /// <summary>
        /// Returns the byte at Index as 0 to 255 without moving Index. Once Index is at or past the
        /// end of the buffer, it returns -1.
        /// </summary>
        public int Peek()
        {
            if (iIndex >= buffer.Length)
            {
                iByte = -1;
                return -1;
            }
            return buffer[iIndex];
        }

        /// <summary>
        /// Returns the byte at Index and advances by one. For example, with Index 3 it returns
        /// buffer[3] and Index becomes 4. At the end it returns -1 and leaves Index unchanged.
        /// </summary>
        public int Read()
        {
            if (iIndex >= buffer.Length)
            {
                iByte = -1;
                return -1;
            }
            try
            {
                iByte = buffer[iIndex];
                iIndex++;
            }
            catch (Exception)
            {
            }
            return iByte;
        }

        /// <summary>
        /// Does nothing: the constructor has already closed the file, and only Dispose releases the
        /// buffer.
        /// </summary>
        public void Close()
        {
        }

        /// <summary>
        /// Copies bytes that start at Index + index into buf, beginning at buf[0]. It stops after
        /// count bytes or after copying a zero byte, and that zero byte is included in the returned
        /// count. Index moves past the bytes read. For example, with Index 10, index 2 and bytes
        /// 'A', 0 at 12..13, it copies 2 bytes and Index becomes 14.
        /// </summary>
        public int ReadBlock(byte[] buf, int index, int count)
        {
            int b = 0;
            int c = 0;
            // The do-while body always runs once, so even a count of 0 copies and consumes one
            // byte.
            do
            {
                b = buffer[iIndex + index + c];
                buf[c] = buffer[iIndex + index + c];
                c++;
            }
            while (b > 0 && c < count);
            // The bytes skipped through index are consumed too, so Index moves by index + c. If
            // the loop runs past the buffer or past buf, it throws IndexOutOfRangeException before
            // Index changes.
            iIndex += index + c;
            return c;
        }
    }
    #endregion
    #region DVSatz-Klasse
    /// <summary>
    /// Plain holder for the fields of one DV record; this class neither fills nor checks them.
    /// </summary>
    public class DVSatz
    {
        public string m_strVKZ;
        public int m_iAnwNr;
        public int m_iDateiNr;
        public string m_strKuerzel;
        public string m_strBerater_Nr;
        public string m_strMandant;
        public string m_strAbr_Nr;
        public string m_strDatumVon;
        public string m_strDatumBis;
        public string m_strPrimaNota;
        public string m_strPasswort;
        public int m_iLetzteBlockNr;
        public int m_iLetzteBlockPos;
        public int m_iLetztePrimaNotaSeite;
        public string m_strKorrektur;
        public string m_strSonder;
        public string m_strVersion;
    }
    #endregion
    #region DV01-Klasse
    /// <summary>
    /// Holds header fields and a linked list of DVSatz records, and derives a record's file name
    /// from its number.
    /// </summary>
    public class DV01
    {
        public string m_strDT_Nr;
        public string m_strBerater_Nr;
        public string m_strBeraterName;
        public int m_iAnzDateien;
        public int m_iLastNr;

        public bool m_bIsDV_Not_EVFormat; // true = DXF, false = MetaBuchhalter EV Format

        public System.Collections.Generic.LinkedList<DVSatz> m_DVSatzList;

        /// <summary>
        /// Returns "" for a null record. With m_iDateiNr 7, a true flag gives "DE007" and a false
        /// flag gives "ED00007". The d3 and d5 formats pad to at least that many digits, so 1234
        /// with a true flag gives "DE1234".
        /// </summary>
        public string GetDVSatzFileName(DVSatz dvSatz)
        {
            if (dvSatz == null)
            {
                return "";
            }
            else
            {
                return (string.Format(m_bIsDV_Not_EVFormat ? "DE{0:d3}" : "ED{0:d5}", dvSatz.m_iDateiNr));
            }
        }
    }
    #endregion
    #region Online-Klassen
    /// <summary>
    /// Four string fields with no defaults, so each is null until a caller sets it.
    /// </summary>
    public class OnlineDocumentPart
    {
        public string fileBuch;
        public string fileDoc;
        public string fileGuid;
        public string Type; // "Regular", "Composed", "" allowed
    }
    /// <summary>
    /// Adds a list of OnlineDocumentPart entries to Header. The list is null until a caller assigns
    /// it.
    /// </summary>
    public class HeaderOnline : Header
    {
        public List<OnlineDocumentPart> m_documentParts;
    }
    #endregion
    #region DATEV Buchungs-Klasse
    /// <summary>
    /// Holds one booking: the two accounts are int, the amount is decimal?, and every other value
    /// is kept as a string.
    /// </summary>
    public class DATEVBuchung
    {
        /// <summary>
        /// Nullable, so a booking can carry no amount at all, which is different from an amount of
        /// 0.
        /// </summary>
        public decimal? m_decAmount;
        public int m_iGegenKonto;
        public int m_iKonto;
        public string m_strWKZ;
        public string m_strWaehrungskurs;
        public string m_strWaehrung;
        public string m_strBU;
        public string m_strBeleg1;
        public string m_strBeleg2;
        public string m_strBelegFile;
        public string m_strDate;
        public string m_strPerformanceDate;
        public string m_strFaellDate;
        public string m_strKost1;
        public string m_strKost2;
        public string m_strKOSTMenge;
        public string m_strSkonto;
        public string m_strText;
        public string m_strEG_UST_ID; // HEADER_EG-ID Feld 126
        public string m_strSteuersatz; // Header_Steuersatz 134
        public string m_strBelegLink;
        public string m_strGeneralumkehr;
    }
    #endregion
    #region Kostenstelle (im DATEV-Datensatz) Klasse
    public class DATEVKostenstelle
    {
        /// <summary>
        /// Leaves both numbers at 0.
        /// </summary>
        public DATEVKostenstelle()
        {
        }
        /// <summary>
        /// The DATEV number comes first and the LANRAVAN number second, which is the reverse of the
        /// property order below.
        /// </summary>
        public DATEVKostenstelle(int DATEV, int LANRAVAN)
        {
            LanravanKst = LANRAVAN;
            DatevKst = DATEV;
        }
        public int LanravanKst
        {
            get;
            set;
        }
        public int DatevKst
        {
            get;
            set;
        }
    }
    #endregion
    #region Zahlungsart (im DATEV-Datensatz) Klasse
    /// <summary>
    /// Pairs a LANRAVAN payment method with its DATEV code.
    /// </summary>
    public class DATEVZahlungsart
    {
        // LANRAVAN Zahlungsart Enum wird als int abgespeichert
        public Lanvitra.Basis.Enums.Zahlungsart LanravanZahlart;
        /// <summary>
        /// Kept as a string, while the LANRAVAN side is the enum, so the DATEV code is stored as
        /// given without conversion.
        /// </summary>
        public string DatevZahlart;
    }
    #endregion
    #region Hauptbank (im DATEV-Datensatz) Klasse
    /// <summary>
    /// Pairs a LANRAVAN main-bank ID with its DATEV value.
    /// </summary>
    public class DATEVHauptbank
    {
        // LANRAVAN Hauptbank ID als int abgespeichert
        public int LanravanHauptbank;
        /// <summary>
        /// Kept as a string, while the LANRAVAN side is an int ID.
        /// </summary>
        public string DatevHauptbank;
    }
    #endregion
    #region DATEV PersKonto Klasse
    // Überweisung hat diese Klasse von der entsprechenden C24-Person1undPerskonto1 Klasse
    // den Rest von der DATEV Auswertung C24-LIBs Importe DATEV
    public class DATEVPersKonto
    {
        //												Person1  Perskonto1                              
        public string m_strID;           		//			x
        public string m_strName1;        		//	x
        public string m_strName2;        		//	x
        public string m_strKdNr;        		//		 	x
        public string m_strStrasse;       		//	x
        public string m_strPLZ;     	  	 	//	x
        public string m_strOrt;         		//	x
        public string m_strLaenderkennung;          // Pers_Country 4500            //			Perskonto1
        public string m_strUStID;       	  	//			x
        public string m_strBLZ;         		//			x
        public string m_strBank;        		//			x
        public string m_strKonto;       		//			x
        public string m_strIBAN;        		//			x
        public string m_strBIC;         		//			x
        public string m_strTelefon;      		//	x
        public string m_strTelefon1;      		//	x
        public string m_strTelefon2;      		//	x
        public string m_strTelefon3;      		//	x
        // Anlage PersKon DVSatz
        public string m_strSachbearbeiterName1;                                 //	x   
        public string m_strSachbearbeiterName2;                                 //	x  
        public string m_strSachbearbeiterName3;                                 //	x 
        public string m_strMobil1;      		//	x
        public string m_strMobil2;      		//	x
        public string m_strFax;         		//	x
        public string m_strEMail;       		//	x
        public string m_strHomepage;            //  x
        public string m_strAlpha;       		//	x
        /// <summary>
        /// The int and decimal fields default to 0 when not set, unlike the string fields, which
        /// stay null, so 0 here cannot be told apart from a missing value.
        /// </summary>
        public int m_iSkontoTage1;				//			x
        public int m_iSkontoTage2;				//			x
        public int m_iSkontoTage3;				//			x
        public decimal m_decSkontoProzent1;				//			x
        public decimal m_decSkontoProzent2;				//			x
        public decimal m_decSkontoProzent3;				//			x
        public int m_iZahlungsfristTage;			//			x
        /// <summary>
        /// Like the other string fields, this stays null until a caller fills it.
        /// </summary>
        public string m_strLastschrift;				//			x
        public string m_strLastschriftVerfahren;	//			x
        public string m_strLastschriftBank;			//			x
        public string m_strUeberweisung;			//			x, Name wiederholt sich auch in Personalvermittlung -> Datenbankbefehle anpassen
    }
    #endregion
}
