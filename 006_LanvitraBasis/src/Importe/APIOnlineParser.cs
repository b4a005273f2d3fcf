using System.Collections.Generic;
using System.Windows.Forms;
using Lanravan.UI;
using Lanvitra.Basis.Enums;
using Lanvitra.Basis.Objekte.Buchungen;
using Lanvitra.Basis.Objekte.Konten;
using Lanvitra.Basis.Optionen;
using Lanvitra.Basis.Util;
using Newtonsoft.Json;

namespace Lanvitra.Basis.Importe
{
	/// <summary>
	/// Abstract class for parser to get data over http/https from online API 
	/// </summary>
	public abstract class APIOnlineParser 
	{
		/// <summary>
		/// advoweb instance of settings to access online API
		/// </summary>
		protected OnlineAPISettings m_setting;

		/// <summary>
		/// ctor
		/// </summary>
		public APIOnlineParser()
		{
		}

		/// <summary>
		/// init the parser with the saved settings
		/// </summary>
		/// <param name="type"></param>
		protected void InitSettings(APIType type)
		{
			// Load the stored settings first; the derived class then fills its defaults into
			// m_setting, so it must not be null at that point.
			m_setting = AppContext.Context.DBContext.GetOnlineAPISettings((int)type);
			GetDefaultAPISetting(type);
		}

		/// <summary>
		/// returns the saved or asks the user to enter the personal token for the online API 
		/// </summary>
		/// <param name="forceNewOne">update instanciated online settings</param>
		/// <returns></returns>
		protected string GetSetAPIToken(bool forceNewOne)
		{
			// Clearing the token here forces the input dialog below, which is how stored access
			// data gets replaced.
			if (forceNewOne)
			{
				m_setting.APIToken = string.Empty;
			}
			// A token made only of white space counts as missing and triggers the dialog.
			if (!string.IsNullOrWhiteSpace(m_setting.APIToken))
			{
				return m_setting.APIToken;
			}

			string strToken = string.Empty;
			// The token is taken as entered by the user; an empty input confirmed with OK is
			// stored as an empty token.
			if (InputMessageBoxEx.Show(ref strToken, Global.RES("IDS_ONLINE_API_TOKEN"), "API Token", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
			{
				m_setting.APIToken = strToken;
				AppContext.Context.DBContext.SaveOnlineAPISettings(m_setting);
			}
			else
			{
				// On cancel the token is cleared, so the next call asks again instead of reusing
				// an old value; the stored token stays.
				m_setting.APIToken = string.Empty;
			}

			return m_setting.APIToken;
		}

		/// <summary>
		/// does the json request to the online api and returns the json object that contains the response from the api 
		/// </summary>
		/// <param name="apiWebCall">the specific sub path of online api</param>
		/// <param name="json">the json that the online api must accept</param>
		/// <returns>deserialized object of api respons</returns>
		protected dynamic GetJSONfromOnlineAPI(string apiWebCall, string json)
		{
			string strResult = string.Empty;
			dynamic jsonResponse = null;
			try
			{
				// The sub path is appended directly to APISite, so one of them must carry the
				// separating slash.
				if (UtilCol.GetResponseFromURLandJSON(m_setting.APISite + apiWebCall, json, out strResult))
				{
					// Only a successful call is deserialized; on failure jsonResponse stays null.
					jsonResponse = JsonConvert.DeserializeObject(strResult);
				}
			}
			catch (System.Exception)
			{
            }
			// Any request or parse exception is swallowed above, so HandelErrors also receives
			// null and decides the result; callers get null whenever it reports errors.
			if (!HandelErrors(jsonResponse))
			{
				return null;
			}
			return jsonResponse;
		}

		/// <summary>
		/// list with all imported and to buchung equal objects from the import process with the id of the server
		/// </summary>
		protected List<string> ImportedBuchungenIDs;

        /// <summary>
        /// sets the default settinbg for the type 
        /// </summary>
        /// <param name="type">the type of the online api</param>
        protected abstract void GetDefaultAPISetting(APIType type);

		#region public abstract

		/// <summary>
		/// Lets the user replace the stored access data for the online API.
		/// </summary>
		public abstract void ZugangsdatenNeuEingeben();

        /// <summary>
        /// Json representation of buchung to buchung as AdvoWEB representation an the specific online API (could be other online api than it is in AdvoWEB - so the conversion neddto be specific to online api)
        /// </summary>
        /// <param name="buchFromAPI">Json representation of buchung from online api</param>
        /// <returns>the AdvoWeb representation of to buchung</returns>
        public abstract Buchung GetBuchungFromAPI(dynamic buchFromAPI, Dictionary<int, int> KontoMerge);
		
        /// <summary>
		/// Json representation of a person to the buchung as AdvoWEB representation an the specific online API (could be other online api than it is in AdvoWEB - so the conversion neddto be specific to online api)
		/// </summary>
		/// <param name="persFromAPI">Json representation of person from online api</param>
		/// <returns>the AdvoWeb representation of to person</returns>
		public abstract PersonenKonto GetPersKontoFromAPI(dynamic persFromAPI);

		/// <summary>
		/// extracts the meaningfull error from the online API
		/// </summary>
		/// <param name="jsonResponse">Json representation of the response send from th API</param>
		/// <returns>false if there were errors</returns>
		protected abstract bool HandelErrors(dynamic jsonResponse);

		/// <summary>
		/// implementation to save all imported buchungen
		/// </summary>
		public abstract void SaveImportedBuch();

		#endregion
	}
}
