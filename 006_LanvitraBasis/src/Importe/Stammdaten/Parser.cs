using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System;
using System.Xml.Serialization;
using System.IO;
using Lanravan.UI;
using Lanvitra.Basis.Importe.Base;
using Lanvitra.Basis.Objekte.Konten;

namespace Lanvitra.Basis.Importe.Stammdaten
{
	/// <summary>
	/// Parser interface
	/// </summary>
	public abstract class Parser : ParserBase
	{
		protected LinkedList<Konto> m_listKonten;	//linked list of konto
		
		#region property
		/// <summary>
		/// list with konten
		/// </summary>
		[XmlIgnore]
		public LinkedList<Konto> Konten
		{
			get { return m_listKonten; }
			set { m_listKonten = value; }
		}
		#endregion

		#region constructor

		/// <summary>
		/// ctor
		/// </summary>
		public Parser():base()
		{
			m_listKonten = null;
		}
		#endregion
		
		#region public methods
		/// <summary>
		/// virtual public method to read a specified file
		/// </summary>
		/// <param name="strFilename">	filename </param>
		/// <returns>success state</returns>
		public virtual bool ReadFile(string strFilename)
		{
			string strHelp;
	
			// Each call starts a fresh list, so accounts from an earlier file are dropped even if
			// this read fails.
			m_listKonten = null;
			m_listKonten = new LinkedList<Konto>();
			//open the csv file readonly and read it line by line until eof and collect lines into a strCol-var
			System.Collections.Specialized.StringCollection sRows = null;
			try
			{
				// UTF-8 files are read as UTF-8, all others in the ANSI code page.
				TextReader sr = new StreamReader(strFilename, Lanvitra.Basis.Util.CheckUnicodeUTF8.Check(strFilename) ? Encoding.UTF8 : AnsiEncoding);				
				sRows = new System.Collections.Specialized.StringCollection();
				String input;
				// The whole file is buffered first so SkipLastXLines can be applied against the
				// total line count.
				while ((input = sr.ReadLine()) != null)
				{
					sRows.Add(input);
				}
				sr.Close();
			}
			catch (Exception e)
			{
				//process exception
				MessageBoxEx.Show(Global.RES("IDS_IMPORT_ERROR") + e.Message, Global.RES("IDS_ERROR"), MessageBoxIcon.Error);
				// A read error leaves Konten as an empty list, not null.
				return false;
			}

			//Each Line in strCol should be parsed
			for (int i = SkipFirstXLines; i < sRows.Count - SkipLastXLines; i++)
			{
				// Accounts without an ID above zero are parsed but silently not added, which lets
				// a derived parser skip lines without aborting.
				Konto hKonto = null;
				strHelp = sRows[i];
				try
				{
					//parse data handed over , whereby ParseLine creates data-objects
					if (ParseLine(strHelp, out hKonto))
					{
						//save the new object - inclusive onwership
						if (hKonto != null && hKonto.ID > 0)
							m_listKonten.AddLast(hKonto);
					}
					else
					{
						//abort because of error
						MessageBoxEx.Show(Global.RES("IDS_BANK_IMPORT_ERROR"), Global.RES("IDS_ERROR"), MessageBoxIcon.Error);
						// A single failing line aborts the import and returns false, but accounts
						// added before it stay in Konten.
						return false;
					}

				}
				catch (Exception e)
				{
					//process exception
					MessageBoxEx.Show(Global.RES("IDS_BANK_IMPORT_ERROR") + "\r\n\r\n" + e.Message, Global.RES("IDS_ERROR"), MessageBoxIcon.Error);
					return false;
				}
			}
			return true;
		}

		#endregion
		
		#region protected methods

		/// <summary>
		/// virtual protected method to Parse a line, implement in derived class
		/// </summary>
		/// <param name="strLine"></param>
		/// <returns>success state</returns>
		protected abstract bool ParseLine(string strLine, out Konto hKonto);

		#endregion
	}
}
