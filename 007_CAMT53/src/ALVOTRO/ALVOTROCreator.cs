using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace ALVOTRO
{
    /// <summary>
    /// Reads CAMT bank statements into the classes of this part and writes SEPA payment files.
    /// </summary>
    public static partial class ALVOTROCreator
    {
        /// <summary>
        /// The CAMT schemas the bank import reads. Several names stand for the same schema, as the
        /// parsers spell them differently.
        /// </summary>
        public enum CAMTVersion
        {
            /// <summary>camt.052.001.08, read into <see cref="CAMT52.Document"/>.</summary>
            CAMT52,
            /// <summary>camt.053.001.08, read into <see cref="CAMT53.Document"/>.</summary>
            CAMT53,
            /// <summary>Austrian camt.053.001.02 (STUZZA), read into <see cref="CAMT53_AT.Document"/>.</summary>
            CAMT53_AT,
            /// <summary>Same as <see cref="CAMT53_AT"/>.</summary>
            CAMT53_Austria = CAMT53_AT,
            /// <summary>Same as <see cref="CAMT53_AT"/>.</summary>
            camt_053_001_02_Austria = CAMT53_AT,
            /// <summary>Swiss camt.053.001.04, read into <see cref="CAMT53_CHV2.Document"/>.</summary>
            CAMT53_CH_v2,
            /// <summary>Same as <see cref="CAMT53_CH_v2"/>.</summary>
            CAMT53_CH_V2 = CAMT53_CH_v2,
            /// <summary>Same as <see cref="CAMT53_CH_v2"/>.</summary>
            camt_053_001_02_Switzerland = CAMT53_CH_v2,
            /// <summary>camt.053.001.02, read into <see cref="CAMT53_V2.Document"/>.</summary>
            camt_053_001_02,
        }

        /// <summary>
        /// SEPA file versions of the payment runs (the option SEPAVersion chooses one). No caller
        /// treats them differently: both write credit transfers as pain.001.001.03 and direct debits
        /// as pain.008.001.02, with instant transfers and express (COR1) direct debits.
        /// </summary>
        public enum SEPAVersion
        {
            SepaV30,
            pain008v23g0219,
        }

        /// <summary>
        /// XmlSerializer per document type; building one is slow, so each is built once.
        /// </summary>
        private static readonly Dictionary<Type, XmlSerializer> m_dictSerializer = new Dictionary<Type, XmlSerializer>();

        /// <summary>
        /// Reads a CAMT file into the Document class of the given schema. Returns null when the
        /// file's root element is not the Document of that schema (a file of another version or
        /// country); a file that is no well-formed XML throws.
        /// </summary>
        public static object GetCAMTMessage(CAMTVersion version, string path)
        {
            XmlSerializer serializer = GetSerializer(GetDocumentType(version));
            using (XmlReader reader = XmlReader.Create(path))
            {
                if (!serializer.CanDeserialize(reader))
                {
                    return null;
                }
                return serializer.Deserialize(reader);
            }
        }

        private static Type GetDocumentType(CAMTVersion version)
        {
            switch (version)
            {
                case CAMTVersion.CAMT52:
                    return typeof(CAMT52.Document);
                case CAMTVersion.CAMT53:
                    return typeof(CAMT53.Document);
                case CAMTVersion.CAMT53_AT:
                    return typeof(CAMT53_AT.Document);
                case CAMTVersion.CAMT53_CH_v2:
                    return typeof(CAMT53_CHV2.Document);
                case CAMTVersion.camt_053_001_02:
                    return typeof(CAMT53_V2.Document);
                default:
                    throw new ArgumentOutOfRangeException("version");
            }
        }

        private static XmlSerializer GetSerializer(Type type)
        {
            lock (m_dictSerializer)
            {
                XmlSerializer serializer;
                if (!m_dictSerializer.TryGetValue(type, out serializer))
                {
                    serializer = new XmlSerializer(type);
                    m_dictSerializer[type] = serializer;
                }
                return serializer;
            }
        }
    }
}
