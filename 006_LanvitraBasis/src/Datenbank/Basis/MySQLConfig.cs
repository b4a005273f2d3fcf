using System;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using Lanvitra.Basis.Util;

namespace Lanvitra.Basis.Datenbank.Basis
{
	/// <summary>
	/// MySQLConfig's Class configuration file IO
	/// </summary>
	[Serializable]
	public class MySQLConfig
	{
		// Variables
		public string Server;
		public string Port;
		public string UID;
		public string Password;

		#region XML Serialization Methodes
		/// <summary>
		/// Serializes this instance of MySQLConfig as an XML file
		/// </summary>
		public void Save() 
		{
			XmlSerializer serializer = new XmlSerializer(typeof(MySQLConfig));
			using (XmlWriter writer = new XmlTextWriter(new System.IO.FileStream(Application.StartupPath + @"\mysql.cfg", FileMode.Create), Encoding.UTF8))
			{
				serializer.Serialize(writer,this);
			}
		}
		
		/// <summary>
		/// Loads the MySQLConfig file from mysql.cfg file in aplications dir.
		/// </summary>
		/// <returns></returns>
		public static MySQLConfig Load() 
		{
			XmlSerializer serializer = new XmlSerializer(typeof(MySQLConfig));
			MySQLConfig content;
			using (XmlReader reader = new XmlTextReader(new System.IO.FileStream(Application.StartupPath + @"\mysql.cfg", FileMode.Open)))
			{
				content = (MySQLConfig) serializer.Deserialize(reader);
			}
			return content;
		}
	
		#endregion
	}
}
