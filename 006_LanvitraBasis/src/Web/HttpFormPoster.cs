using System;
using System.IO;
using System.Net;
using System.Text;
using Lanvitra.Basis.Util;

namespace Lanvitra.Basis.Web
{
	/// <summary>
	/// Post to web servers. It requests header type multipart/form-data
	/// The parts are separated by the "boundary=" string, which is in a way the escape character for binary files
	/// </summary>
	public class HttpFormPoster : IDisposable
	{
		protected WebRequest m_hRequest;            //The WebServer Connection
		protected Stream m_hDataStream = null;   	//The output cannel, in our case send to WebServer
		protected string m_strURL;
		protected string m_strBoundary; 			//no need for escaping " \r\n\r\n etc. use the binary to check for boundary 
		protected string m_strPost;

		public string URL
		{
			get { return m_strURL; }
		}
		public string Boundary
		{
			get { return m_strBoundary; }
		}

		/// <summary>
		/// Constructor of this HttpFormPoster Object, starts the file encoding process which then goes
		/// through the addBinary and AddValue procedures.
		/// Ends by a call to GetResponse()
		/// </summary>
		/// <param name="strURL"></param>
		public HttpFormPoster(string strURL)
		{
			// Default boundary. No part is escaped, so the boundary must not occur in any value or
			// binary data.
			Init(strURL, "lSe(%ec5z#v4Y");
		}
		public HttpFormPoster(string strURL, string strBoundary)
		{
			Init(strURL, strBoundary);
		}
		public void Dispose()
		{
			Clear();
		}



		private void Init(string strURL, string strBoundary)
		{
			//Correct a typical error on local connections 
			if (strURL.Contains("https://localhost/"))
			{
				strURL = "http://" + strURL.Substring(8);
			}
			m_strURL = strURL;
			m_strBoundary = strBoundary;
			m_hRequest = HttpWebRequest.Create(m_strURL);

			// accept known hosts with SSL/TLS cert problems
			if (m_strURL.Contains("https:"))
			{
				System.Net.ServicePointManager.ServerCertificateValidationCallback = (obj, certificate, chain, errors) =>
				{
					if (errors == System.Net.Security.SslPolicyErrors.None)
					{
						return true;
					}

					var maclient = (HttpWebRequest)obj;

					string strHost = maclient.RequestUri.Host;
					strHost = strHost.ToLower();

					if (maclient.UserAgent != null && maclient.UserAgent.Contains("Galvira"))
					{
						return true;
					}
					if (string.Compare(strHost, "localhost", true) == 0)
					{
						return true;
					}
					if (string.Compare(strHost, "api.smallinvoice.com", true) == 0)
					{
						return true;
					}
					if (string.Compare(strHost, "demo-api.smallinvoice.com", true) == 0)
					{
						return true;
					}
					if (string.Compare(strHost, "test-server.example", true) == 0)
					{
						return true;
					}
					if (string.Compare(strHost, "api.getmyinvoices.com", true) == 0)
					{
						return true;
					}
					if (string.Compare(strHost, "api-3t.paypal.com", true) == 0) //sandbox cert CN=api-3t.paypal.com, O=PayPal, Inc., L=San Jose, ST=California, C=US
					{
						return true;
					}
					if (string.Compare(strHost, "api-m.paypal.com", true) == 0)
					{
						return true;
					}
					if (string.Compare(strHost, "api-m.sandbox.paypal.com", true) == 0)
					{
						return true;
					}
					if (strHost.Contains("execute-api.eu-central-1.amazonaws.com"))
					{
						return true;
					}

					string strSubject = certificate.Subject;
					bool bRet = errors == System.Net.Security.SslPolicyErrors.RemoteCertificateNameMismatch && strSubject.ToLower().Contains(strHost);
					return bRet;
				};
			}

			m_hRequest.Credentials = CredentialCache.DefaultCredentials;
			// The connection is closed after each response instead of being reused.
			if (m_hRequest is HttpWebRequest) //  KeepAlive is available for HttpWebRequest, only
			{
				(m_hRequest as HttpWebRequest).KeepAlive = false;
			}

			//Set Proxy
			if (!string.IsNullOrEmpty(AppContext.Context.Options.ProxyHost))
			{
				WebProxy hProxy = new WebProxy(AppContext.Context.Options.ProxyHost, AppContext.Context.Options.ProxyPort);
				if (!string.IsNullOrEmpty(AppContext.Context.Options.ProxyUser))
				{
					hProxy.Credentials = new NetworkCredential(AppContext.Context.Options.ProxyUser, AppContext.Context.Options.ProxyPassword);
				}
				m_hRequest.Proxy = hProxy;
			}

			//In case of a PHP script, then lets sepnd strings
			if (strURL.EndsWith(".php") || strURL.EndsWith(".PHP") || strURL.Contains(".php?") || strURL.Contains(".PHP?"))
			{
				m_hRequest.Method = "POST";
				m_hRequest.ContentType = "multipart/form-data; boundary=" + m_strBoundary;
				// Method and ContentType must be set before this call, since headers can no longer
				// be changed once the request stream is open. A connection failure therefore
				// throws from the constructor.
				m_hDataStream = m_hRequest.GetRequestStream();
			}
		}


		/// <summary>
		/// Add a binary Image or whatever to the message that is sent to a web server
		/// Do it before caling GetResponse()
		/// </summary>
		public void AddBinary(byte[] bytes, string name)
		{
			AddBinary(bytes, name, 0, bytes.Length);
		}
		/// <summary>
		/// Add a binary Image or whatever to the message that is sent to a web server
		/// Only a part of the data is to be sent using start offset and count
		/// Do it before caling GetResponse()
		/// </summary>
		public void AddBinary(byte[] bytes, string name, int iStart, int iCount)
		{
			UtilCol.Assert(m_hDataStream != null);
			if (m_hDataStream == null)
				return;
			//Read the image
			string first = "--" + m_strBoundary
				+ "\r\nContent-Disposition: file; name=\"" + name + "\"; filename=\"temp\""
				+ "\r\nContent-Type: application/octet-stream\r\n\r\n";


			UTF8Encoding encoding = new UTF8Encoding();
			byte[] data = encoding.GetBytes(first);
			m_hDataStream.Write(data, 0, data.Length);

			// Clamps the count to the end of the array: with 10 bytes, start 4 and count 8, only 6
			// bytes are sent.
			if ((iStart + iCount) >= bytes.Length)
			{
				iCount = bytes.Length - iStart;
			}

			m_hDataStream.Write(bytes, iStart, iCount);
			//the line end that closes the binary part
			first = "\r\n";
			data = encoding.GetBytes(first);
			m_hDataStream.Write(data, 0, data.Length);
		}

		/// <summary>
		/// Add a string value to the message that is sent to a web server
		/// Do it before caling GetResponse()
		/// </summary>
		public void AddValue(string name, int value)
		{
			AddValue(name, value.ToString());
		}

		public void AddValue(string name, long value)
		{
			AddValue(name, value.ToString());
		}

		/// <summary>
		/// Add a string value to the message that is sent to a web server
		/// Do it before caling GetResponse()
		/// </summary>
		public void AddValue(string name, string value)
		{
			UtilCol.Assert(m_hDataStream != null);
			if (m_hDataStream == null)
				return;

			string strFirst = "--" + m_strBoundary
									+ "\r\nContent-Disposition: form-data; name=\"" + name
									+ "\"\r\n\r\n" + value
									+ "\r\n";
			UTF8Encoding encoding = new UTF8Encoding();
			byte[] bytes = encoding.GetBytes(strFirst);
			m_hDataStream.Write(bytes, 0, bytes.Length);

		}

		/// <summary>
		/// Closes the data stream and returns the HTTP-WEB Response of the web server
		/// </summary>
		/// <returns></returns>
		public HttpWebResponse GetResponse()
		{
			if (m_hDataStream != null)
			{
				// The closing delimiter "--boundary--" has to be written before Close ends the
				// body. With no parts added, the body is just this line.
				byte[] data = new UTF8Encoding().GetBytes("--" + m_strBoundary + "--\r\n");
				m_hDataStream.Write(data, 0, data.Length);
				m_hDataStream.Close();
			}
			return m_hRequest.GetResponse() as HttpWebResponse;
		}

		public void Clear()
		{
			m_hRequest.Abort(); //Free sooner, this speeds up the application, although the performance issues are solves
			if (m_hDataStream != null)
				m_hDataStream.Close();
			GC.Collect();
			// GC.WaitForFullGCComplete() is not implemented in Mono (it throws); without a registered
			// full-GC notification it returns at once in .NET, so the collection above is all it did.
		}

		/// <summary>
		/// Get the response of the Webserver for the given URL, using GET or POST
		/// </summary>
		/// <returns></returns>
		public static HttpWebResponse GetResponseFromURL(string url, bool GETnPost)
		{
			WebRequest hRequest = WebRequest.Create(url);
			if ((HttpWebRequest)hRequest != null)
			{
				((HttpWebRequest)hRequest).KeepAlive = false;
			}


			if (!string.IsNullOrEmpty(AppContext.Context.Options.ProxyHost))
			{
				WebProxy hProxy = new WebProxy(AppContext.Context.Options.ProxyHost, AppContext.Context.Options.ProxyPort);
				if (!string.IsNullOrEmpty(AppContext.Context.Options.ProxyUser))
				{
					hProxy.Credentials = new NetworkCredential(AppContext.Context.Options.ProxyUser, AppContext.Context.Options.ProxyPassword);
				}
				hRequest.Proxy = hProxy;
			}
			// True selects GET, false selects POST; no body is written either way.
			if (GETnPost)
			{
				hRequest.Method = "GET";
			}
			else
			{
				hRequest.Method = "POST";
			}
			return (HttpWebResponse)hRequest.GetResponse();
		}
	}


	/// <summary>
	/// Simple Class for making JSON http "POST" requests.
	/// </summary>
	public class JSONFormPoster : IDisposable
	{
		private HttpWebRequest m_hRequest;
		private string m_hJSONString;

		public JSONFormPoster(string m_URL, string m_json)
		{
			m_hRequest = WebRequest.Create(m_URL) as HttpWebRequest;
			m_hRequest.ContentType = "application/json";
			// ContentLength counts UTF-8 bytes, not characters, to match the StreamWriter below,
			// which writes UTF-8 without a byte order mark; "ä" is one character but two bytes.
			m_hRequest.ContentLength = Encoding.UTF8.GetByteCount(m_json);
			m_hRequest.Method = "POST";
			// Sends directly, ignoring the proxy options that HttpFormPoster applies.
			m_hRequest.Proxy = null;
			m_hJSONString = m_json;
		}

		public string GetJSONResponseObject()
		{
			string strReturnObject = null;

			try
			{
				using (Stream stream = m_hRequest.GetRequestStream())
				{
					// Disposing the writer flushes it and closes the request stream, which must
					// happen before GetResponse.
					using (StreamWriter writer = new StreamWriter(stream))
					{
						writer.Write(m_hJSONString);
					}

					WebResponse hResponse = m_hRequest.GetResponse();
					Stream hWebResponseStream = hResponse.GetResponseStream();

					using (StreamReader hWebResponseReader = new StreamReader(hWebResponseStream))
					{
						strReturnObject = hWebResponseReader.ReadToEnd();
					}
				}
			}
			catch (WebException ex)
			{
				if (ex.Response != null)
				{
					using (StreamReader hWebResponseReader = new StreamReader(ex.Response.GetResponseStream()))
					{
                        strReturnObject = hWebResponseReader.ReadToEnd();
					}

				}
			}
			
			return strReturnObject;
		}
		

		public void Clear()
		{
			m_hRequest.Abort(); //Free sooner, this speeds up the application, although the performance issues are solves
			GC.Collect();
			GC.WaitForFullGCComplete();
		}
		public void Dispose()
		{
			Clear();
		}

	}
}
