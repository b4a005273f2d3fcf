/*
 * Holds an identifier and a name as two settable string properties.
 */
using System.Xml.Serialization;
using System.Runtime.Serialization.Json;
using Lanvitra.Basis;

namespace Lanvitra.Basis.Sonstige
{
    public class D24Aktivierung {
		public string D24ID { get; set; }
		public string D24Name { get; set; }
	}
}
