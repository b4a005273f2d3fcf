using System;
using System.IO;
using System.Text;
using System.Net;
using System.Windows.Forms;


namespace Lanravan
{
	/// <summary>
	/// Provides the ability to submit a form using a HttpWebRequest. Handles 
	/// both query string name/value pairs, file uploads, and binary data posts
	/// </summary>
	internal class HttpFormPoster : System.IDisposable
	{
		#region Constructors

		/// <summary>
		/// Default constructor
		/// </summary>
		/// <param name="strUrl">url to post the request to</param>
		public HttpFormPoster(string strURL, string strBoundary)
		{
			m_strURL = strURL;
			m_strBoundary = strBoundary;
			m_hRequest = WebRequest.Create(strURL);
			m_hRequest.Method = "POST";
			// The boundary in this header must match the delimiter lines that the Add methods and
			// GetResponse write into the body.
			m_hRequest.ContentType = "multipart/form-data; boundary=" + m_strBoundary;
			// The request stream is opened here, so Method and ContentType must be set before this
			// line. HttpWebRequest rejects header changes once the stream is open.
			m_hDataStream = m_hRequest.GetRequestStream();
		}

		/// <summary>
		/// Secondary default constructor
		/// </summary>
		/// <param name="strUrl">url to post the request to</param>
		public HttpFormPoster(string strURL)
		{
			m_strURL = strURL;
			m_strBoundary = DefaultBoundary;
			m_hRequest = WebRequest.Create(strURL);
			m_hRequest.Method = "POST";

			// check for an ssl request so we can specify our own cert policy
			if (strURL.Contains("https"))
			{
				// ServicePointManager is static, so this policy stays in effect for every later
				// request in the process, not just this one.
				ServicePointManager.CertificatePolicy = new Lanravan.CertPolicy();
			}

			m_hRequest.Credentials =
				CredentialCache.DefaultCredentials;

			m_hRequest.ContentType = "multipart/form-data; boundary=" + m_strBoundary;
			// Method, ContentType and Credentials must all be set before this line, because header
			// changes are rejected once the request stream is open.
			m_hDataStream = m_hRequest.GetRequestStream();
		}

		#endregion

		#region Destructors

		private void Release()
		{
			Clear();
		}

		#endregion

		#region Attributes

		/// <summary>
		/// url the request will be posted to
		/// </summary>
		public string URL
		{
			get { return m_strURL; }
		}

		/// <summary>
		/// boundary to use for delimiting vars. This must match the 
		/// one used server side
		/// </summary>
		public string Boundary
		{
			get { return m_strBoundary; }
		}

		#endregion

		#region Member Functions

		#region Add*

		/// <summary>
		/// Writes a block of binary data to the stream
		/// </summary>
		/// <param name="name">name of the param to appear server-side</param>
		/// <param name="value">data</param>
		public void AddBinary(byte[] bytes, string name, int iStart, int iCount)
		{
			// build a header

			string headerTemplate = 
				"--" + m_strBoundary + EndOfLine
				+ "Content-Disposition: file; name=\"" + name + "\"; filename=\"temp\"" + EndOfLine
				+ "Content-Type: application/octet-stream"
				+ EndOfLine + EndOfLine;

			// send the headers needed to post the binary data

			UTF8Encoding encoding = new System.Text.UTF8Encoding();

			byte[] headerData = encoding.GetBytes( headerTemplate );
			m_hDataStream.Write(headerData, 0, headerData.Length);

			// write out the binary data, taking special care to handle the
			// iStart/iCount param... if iCount is bigger than the remaining data
			// cap it.

			int iTotal = bytes.Length;
			// This caps the count at the bytes left after iStart. For example, with 10 bytes,
			// iStart 4 and iCount 8, only 6 bytes are written.
			if (iStart+iCount >= iTotal)
			{
				iCount = iTotal-iStart;
			}

			m_hDataStream.Write(bytes, iStart, iCount);

			// write out the footer for the binary data

			string strFooter = EndOfLine;
			byte[] footerData = encoding.GetBytes( strFooter );
			// The CRLF ends this part so the next "--boundary" starts on its own line.
			m_hDataStream.Write(footerData, 0, footerData.Length);
		}

		/// <summary>
		/// Writes a block of binary data to the stream
		/// </summary>
		/// <param name="name">name of the param to appear server-side</param>
		/// <param name="value">data</param>
		public void AddBinary(byte[] bytes, string name)
		{
			// This posts the whole array from index 0.
			AddBinary(bytes, name, 0, bytes.Length);
		}

		/// <summary>
		/// adds an int value to be posted
		/// </summary>
		/// <param name="name">name of the var to appear server-side</param>
		/// <param name="value">value of the variable</param>
		public void AddValue(string name, int value)
		{
			int nValue = value;
			AddValue(name, nValue.ToString());
		}

		/// <summary>
		/// adds a string value to be posted
		/// </summary>
		/// <param name="name">name of the var to appear server-side</param>
		/// <param name="value">value of the variable</param>
		public void AddValue(string name, string value)
		{
			// append values in the specialized msdos format, described in the rfc
			// that governs this mess

			string strPostTemplate = 
				"--" 
				+ m_strBoundary 
				+ EndOfLine 
				+ "Content-Disposition: form-data; name=\"" + name + "\"" 
				+ EndOfLine 
				+ EndOfLine 
				+ value + EndOfLine;

			// now encode the data as a utf-8 buffer & stick it into the stream

			UTF8Encoding encoding = new System.Text.UTF8Encoding();
			byte[] postData = encoding.GetBytes( strPostTemplate );
			m_hDataStream.Write(postData, 0, postData.Length);

		}

		#endregion

		/// <summary>
		/// gets a response from the webserver if the post was successful... will return 
		/// null if it's not successful
		/// </summary>
		/// <returns></returns>
		public HttpWebResponse GetResponse()
		{
			// close the data stream & submit the request to the server

			byte[] closeData = new System.Text.UTF8Encoding().GetBytes("--" + m_strBoundary + "--" + EndOfLine);
			// The closing delimiter "--boundary--" ends the multipart body, so every Add call must
			// come before GetResponse. After the Close below, any further write to the stream
			// throws.
			m_hDataStream.Write(closeData, 0, closeData.Length);

			m_hDataStream.Close();

			m_hRequest.Credentials = CredentialCache.DefaultCredentials;

			// GetResponse throws a WebException on HTTP error statuses. This returns null only
			// when the response isn't an HttpWebResponse.
			HttpWebResponse response =
				m_hRequest.GetResponse() as HttpWebResponse;

			return response; 
		}

		#region IDisposable Members

		/// <summary>
		/// Clears the members
		/// </summary>
		public void Clear()
		{
			// The request is aborted before the stream is closed, so an unsent body is not
			// submitted.
			m_hRequest.Abort();
			if (m_hRequest is System.IDisposable)
			{
				(m_hRequest as System.IDisposable).Dispose();
			}
			m_hDataStream.Close();
			if (m_hDataStream != null)
			{
				(m_hDataStream as System.IDisposable).Dispose();
			}
		}

		/// <summary>
		/// Clears the members
		/// </summary>
		protected virtual void Dispose(bool bDisposing)
		{
			if (bDisposing)
			{
				Clear();
			}
		}

		/// <summary>
		/// Clears the members
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		#endregion

		#endregion

		#region Members

		/// <summary>
		/// line terminator used in the post body
		/// </summary>
		private const string EndOfLine = "\r\n";

		/// <summary>
		/// boundary used when none is given
		/// </summary>
		private const string DefaultBoundary = "lSe(%ec5z#v4Y";

		/// <summary>
		/// underlying request that we write to
		/// </summary>
		protected WebRequest m_hRequest;

		/// <summary>
		/// stream we use to write the request
		/// </summary>
		protected Stream m_hDataStream;

		/// <summary>
		/// url of the request
		/// </summary>
		protected string m_strURL;

		/// <summary>
		/// no-duh boundary
		/// </summary>
		protected string m_strBoundary;

		protected string m_strPost;

		#endregion
	}
}
