using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using Lanravan.UI;
using Lanvitra.Basis.Enums;
using Lanvitra.Basis.EventArgs;
using Lanvitra.Basis.Importe.Base;
using Lanvitra.Basis.Importe.DATEV;
using Lanvitra.Basis.Importe.Faktura;
using Lanvitra.Basis.Importe.Faktura.Formate.InternalFormat;
using Lanvitra.Basis.Objekte.Buchungen;
using Lanvitra.Basis.Objekte.Konten;

namespace Lanvitra.Basis.UI.Buchungen
{
	/// <summary>
	/// Kasse → Import and Import → Faktura: lists the invoice formats (the built-in DATEV formats,
	/// the master data formats, SmallInvoice where the service is used, and the user formats of
	/// Fakturaformate\), reads the chosen file (a folder for DATEV DAMO) into preview bookings of
	/// the open pool, or person accounts, and saves them.
	/// </summary>
	public class ImportFakturaForm : EditBuchungForm
	{
		#region Members

		/// <summary>
		/// The entry of the SmallInvoice service in the format list (it saves straight away).
		/// </summary>
		public const string SmallInvoiceFormat = "SmallInvoice (Online)";

		private System.ComponentModel.IContainer components = null;
		protected Label labelFormat;
		protected ComboBox comboFormat;
		protected Label labelInfo;
		protected Button buttonNewFormat;
		protected Button buttonEditFormat;
		protected Button buttonDeleteFormat;
		protected Label labelFile;
		protected TextBox editFile;
		protected Button buttonBrowse;
		protected Label labelFaellig;
		protected ComboBox comboFaellig;
		protected Label labelFaelligSkonto;
		protected ComboBox comboFaelligSkonto;
		protected Button buttonPreview;
		protected Button buttonStart;
		protected OpenFileDialog openFileDialog;
		protected FolderBrowserDialog folderBrowserDialog;

		/// <summary>
		/// The parser whose bookings or accounts are in the preview.
		/// </summary>
		protected ParserBase m_hPreviewParser;

		/// <summary>
		/// Person accounts read by a master data format, saved by Speichern.
		/// </summary>
		protected List<PersonenKonto> m_listKonten;

		#endregion Members

		#region Constructor

		public ImportFakturaForm()
		{
			InitializeComponent();
			AppContext.Context.OnCurrentBuchungChanged += new Delegates.CurrentBuchungChangedEventHandler(OnCurrentBuchungChanged);

			foreach (FaelligOption eOption in Enum.GetValues(typeof(FaelligOption)))
			{
				comboFaellig.Items.Add(eOption);
				comboFaelligSkonto.Items.Add(eOption);
			}
			comboFaellig.SelectedIndex = Math.Min(Math.Max(AppContext.Context.Options.FakturaFaelligOption, 0), comboFaellig.Items.Count - 1);
			comboFaelligSkonto.SelectedIndex = Math.Min(Math.Max(AppContext.Context.Options.FakturaSkontoOption, 0), comboFaelligSkonto.Items.Count - 1);

			FillFormate(AppContext.Context.Options.LastFakturaImportParser);
			buttonDelete.Enabled = false;
			buttonStart.Enabled = AppContext.Context.FakturaImportBuchungen != null && AppContext.Context.FakturaImportBuchungen.Count > 0;
		}

		protected override void Dispose(bool disposing)
		{
			AppContext.Context.OnCurrentBuchungChanged -= new Delegates.CurrentBuchungChangedEventHandler(OnCurrentBuchungChanged);
			if (disposing && (components != null))
				components.Dispose();
			base.Dispose(disposing);
		}

		#endregion Constructor

		#region Formats

		/// <summary>
		/// The folder of the user invoice formats (written by EditCustomFakturaFormatDialog).
		/// </summary>
		public static string FormatFolder
		{
			get { return Path.Combine(Application.StartupPath, "Fakturaformate"); }
		}

		/// <summary>
		/// Every invoice format: the built-in parsers of Importe (invoice and master data, by
		/// name; DATEV ASCII reads bookings unless its header says person accounts), then the
		/// user formats.
		/// </summary>
		public static List<ParserBase> GetFormate()
		{
			List<ParserBase> listFormate = new List<ParserBase>();
			foreach (Type t in typeof(Importe.Faktura.Parser).Assembly.GetTypes())
			{
				if (t.IsAbstract || t == typeof(CustomCSVFakturaParser)
					|| !(t.IsSubclassOf(typeof(Importe.Faktura.Parser)) || t.IsSubclassOf(typeof(Importe.Stammdaten.Parser))))
					continue;
				try
				{
					if (t.GetConstructor(Type.EmptyTypes) != null)
						listFormate.Add((ParserBase)Activator.CreateInstance(t));
					else if (t.GetConstructor(new[] { typeof(bool) }) != null)
						listFormate.Add((ParserBase)Activator.CreateInstance(t, new object[] { true }));
				}
				catch (Exception exc)
				{
					Util.UtilCol.Log.WriteMessage("Fakturaformat " + t.Name + " nicht verfügbar: " + (exc.InnerException ?? exc).Message);
				}
			}
			listFormate = listFormate.OrderBy(p => p.Name).ToList();
			listFormate.AddRange(GetUserFormate());
			return listFormate;
		}

		/// <summary>
		/// The user formats saved under Fakturaformate\ (one XML file each).
		/// </summary>
		public static List<ParserBase> GetUserFormate()
		{
			List<ParserBase> listFormate = new List<ParserBase>();
			if (!Directory.Exists(FormatFolder))
				return listFormate;
			XmlSerializer ser = new XmlSerializer(typeof(CustomCSVFakturaParser));
			foreach (string strFile in Directory.GetFiles(FormatFolder, "*.xml").OrderBy(f => f))
			{
				try
				{
					using (Stream s = new FileStream(strFile, FileMode.Open, FileAccess.Read))
					{
						CustomCSVFakturaParser hParser = (CustomCSVFakturaParser)ser.Deserialize(s);
						hParser.FileName = strFile;
						listFormate.Add(hParser);
					}
				}
				catch (Exception exc)
				{
					Util.UtilCol.Log.WriteMessage("Fakturaformat " + strFile + " nicht lesbar: " + exc.Message);
				}
			}
			return listFormate;
		}

		private void FillFormate(string strSelect)
		{
			comboFormat.Items.Clear();
			foreach (ParserBase hParser in GetFormate())
				comboFormat.Items.Add(hParser);
			if (AppContext.Context.Options.UseSmallInvoiceService)
				comboFormat.Items.Add(SmallInvoiceFormat);
			comboFormat.DisplayMember = "DisplayName";
			int iIndex = 0;
			for (int i = 0; i < comboFormat.Items.Count; i++)
			{
				if (FormatName(comboFormat.Items[i]) == strSelect)
					iIndex = i;
			}
			if (comboFormat.Items.Count > 0)
				comboFormat.SelectedIndex = iIndex;
		}

		private static string FormatName(object hFormat)
		{
			ParserBase hParser = hFormat as ParserBase;
			return hParser != null ? hParser.DisplayName : hFormat as string;
		}

		protected object SelectedFormat
		{
			get { return comboFormat.SelectedItem; }
		}

		private void OnFormatChanged(object sender, System.EventArgs e)
		{
			ParserBase hParser = SelectedFormat as ParserBase;
			bool bUser = hParser is CustomCSVFakturaParser;
			bool bOnline = SelectedFormat is string;
			labelInfo.Text = hParser != null ? hParser.Info : "";
			buttonEditFormat.Enabled = bUser;
			buttonDeleteFormat.Enabled = bUser;
			editFile.Enabled = !bOnline;
			buttonBrowse.Enabled = !bOnline;
			comboFaellig.Enabled = hParser is DATEVParser;
			comboFaelligSkonto.Enabled = hParser is DATEVParser;
			editFile.Text = GetImportPath(hParser);
		}

		/// <summary>
		/// The file (or folder) used last with formats of this kind.
		/// </summary>
		private static string GetImportPath(ParserBase hParser)
		{
			if (hParser is DATEVParser)
				return AppContext.Context.Options.DATEVImportPath;
			if (hParser is Importe.Stammdaten.Parser)
				return AppContext.Context.Options.StammdatenImportPath;
			return AppContext.Context.Options.CSVImportPath;
		}

		private static void SetImportPath(ParserBase hParser, string strPath)
		{
			if (hParser is DATEVParser)
				AppContext.Context.Options.DATEVImportPath = strPath;
			else if (hParser is Importe.Stammdaten.Parser)
				AppContext.Context.Options.StammdatenImportPath = strPath;
			else
				AppContext.Context.Options.CSVImportPath = strPath;
		}

		private void OnNewFormat(object sender, System.EventArgs e)
		{
			CustomCSVFakturaParser hParser = new CustomCSVFakturaParser();
			if (new EditCustomFakturaFormatDialog(hParser).ShowDialog(this) == DialogResult.OK)
				FillFormate(hParser.DisplayName);
		}

		private void OnEditFormat(object sender, System.EventArgs e)
		{
			CustomCSVFakturaParser hParser = SelectedFormat as CustomCSVFakturaParser;
			if (hParser != null && new EditCustomFakturaFormatDialog(hParser).ShowDialog(this) == DialogResult.OK)
				FillFormate(hParser.DisplayName);
		}

		private void OnDeleteFormat(object sender, System.EventArgs e)
		{
			CustomCSVFakturaParser hParser = SelectedFormat as CustomCSVFakturaParser;
			if (hParser == null || string.IsNullOrEmpty(hParser.FileName))
				return;
			if (MessageBoxEx.Show(this, Global.RES("IDS_DELETE_QUESTION_TITLE") + ": " + hParser.DisplayName, Global.RES("IDS_QUESTION"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				Util.UtilCol.DeleteFile(hParser.FileName);
				FillFormate(null);
			}
		}

		#endregion Formats

		#region Import

		private void OnBrowse(object sender, System.EventArgs e)
		{
			ParserBase hParser = SelectedFormat as ParserBase;
			if (hParser is DATEVDAMOParser)
			{
				// DAMO reads a folder (CSV and INI, or a ZIP of both)
				folderBrowserDialog.SelectedPath = Directory.Exists(editFile.Text) ? editFile.Text : "";
				if (folderBrowserDialog.ShowDialog(this) == DialogResult.OK)
				{
					editFile.Text = folderBrowserDialog.SelectedPath;
					OnPreview(sender, e);
				}
				return;
			}
			if (File.Exists(editFile.Text))
				openFileDialog.InitialDirectory = Path.GetDirectoryName(editFile.Text);
			else if (Directory.Exists(editFile.Text))
				openFileDialog.InitialDirectory = editFile.Text;
			if (openFileDialog.ShowDialog(this) == DialogResult.OK)
			{
				editFile.Text = openFileDialog.FileName;
				OnPreview(sender, e);
			}
		}

		private void OnPreview(object sender, System.EventArgs e)
		{
			if (SelectedFormat is string)
			{
				// SmallInvoice has no preview: the import saves straight into the pool
				OnStart(sender, e);
				return;
			}
			ParserBase hParser = SelectedFormat as ParserBase;
			if (hParser == null)
				return;
			bool bDir = hParser is DATEVDAMOParser;
			if (bDir ? !Directory.Exists(editFile.Text) : !File.Exists(editFile.Text))
			{
				MessageBoxEx.Show(this, Global.RES("IDS_SELECT_IMPORT_FILE"), Global.RES("IDS_INPUT_ERROR"), MessageBoxIcon.Error);
				return;
			}

			SetImportPath(hParser, editFile.Text);
			AppContext.Context.Options.LastFakturaImportParser = hParser.DisplayName;
			AppContext.Context.Options.FakturaFaelligOption = comboFaellig.SelectedIndex;
			AppContext.Context.Options.FakturaSkontoOption = comboFaelligSkonto.SelectedIndex;
			AppContext.Context.Options.SaveRegistryOptions();

			int iCount = Vorschau(hParser, editFile.Text);
			if (!string.IsNullOrWhiteSpace(hParser.ErrorLog) && iCount >= 0)
				MessageBoxEx.Show(this, hParser.ErrorLog, Global.RES("IDS_INFORMATION"), MessageBoxIcon.Warning);
			Importe.Faktura.Parser hFaktura = hParser as Importe.Faktura.Parser;
			if (iCount > 0 && hFaktura != null && hFaktura.UnknownKonten != null && hFaktura.UnknownKonten.Count > 0)
				MessageBoxEx.Show(this, Global.RES("IDS_UNKNOWN_KONTEN") + "\r\n" + string.Join(", ", hFaktura.UnknownKonten.Distinct()), Global.RES("IDS_INFORMATION"), MessageBoxIcon.Information);
			if (iCount == 0)
				MessageBoxEx.Show(this, Global.RES("IDS_DATEV_IMPORT_NOTHING_FOUND_FOUND"), Global.RES("IDS_INFORMATION"), MessageBoxIcon.Information);
		}

		/// <summary>
		/// Reads the file (a folder for DATEV DAMO) with the format: invoice formats fill the
		/// preview of the pool (bookings touching the cash account of a cash pool, and the others
		/// apart), master data formats the list of person accounts. The number read, -1 when the
		/// import failed.
		/// </summary>
		public int Vorschau(ParserBase hParser, string strFile)
		{
			AppContext.Context.FakturaImportBuchungen = null;
			AppContext.Context.FakturaImportNonKassenbuchugen = null;
			m_hPreviewParser = null;
			m_listKonten = null;
			buttonStart.Enabled = false;

			bool bOK = false;
			int iCount = 0;
			using (new WaitCursor())
			{
				Importe.Faktura.Parser hFaktura = hParser as Importe.Faktura.Parser;
				Importe.Stammdaten.Parser hStamm = hParser as Importe.Stammdaten.Parser;
				if (hFaktura != null)
				{
					hFaktura.FaelligBruttoOption = comboFaellig.SelectedItem is FaelligOption ? (FaelligOption)comboFaellig.SelectedItem : FaelligOption.None;
					hFaktura.FaelligSkontoOption = comboFaelligSkonto.SelectedItem is FaelligOption ? (FaelligOption)comboFaelligSkonto.SelectedItem : FaelligOption.None;
					bOK = hFaktura.ReadFile(strFile);
					DATEVParser hDATEV = hParser as DATEVParser;
					if (bOK && hDATEV != null && hDATEV.ListPersonenKonten != null && hDATEV.ListPersonenKonten.Count > 0)
					{
						m_listKonten = new List<PersonenKonto>(hDATEV.ListPersonenKonten);
						iCount = m_listKonten.Count;
					}
					else if (bOK && hFaktura.Buchungen != null)
					{
						int iTempID = 1;
						foreach (Buchung hBuchung in hFaktura.Buchungen.Concat(hFaktura.NoKassenBuchungen ?? new LinkedList<Buchung>()))
							hBuchung.TempIDPreview = iTempID++;
						AppContext.Context.FakturaImportBuchungen = hFaktura.Buchungen;
						AppContext.Context.FakturaImportNonKassenbuchugen = hFaktura.NoKassenBuchungen;
						iCount = hFaktura.Buchungen.Count + (hFaktura.NoKassenBuchungen != null ? hFaktura.NoKassenBuchungen.Count : 0);
					}
				}
				else if (hStamm != null)
				{
					bOK = hStamm.ReadFile(strFile);
					if (hStamm.Konten != null)
					{
						m_listKonten = hStamm.Konten.OfType<PersonenKonto>().ToList();
						iCount = m_listKonten.Count;
					}
					// an empty result is no failure: the error log tells why
					bOK = bOK || hStamm.Konten != null;
				}
			}
			if (!bOK)
				return -1;
			m_hPreviewParser = hParser;
			buttonStart.Enabled = iCount > 0;
			return iCount;
		}

		private void OnStart(object sender, System.EventArgs e)
		{
			if (SelectedFormat is string)
			{
				if (MessageBoxEx.Show(this, Global.RES("IDS_IMPORT") + ": " + SmallInvoiceFormat + "?", Global.RES("IDS_QUESTION"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
					return;
				int iSmall;
				using (new WaitCursor())
				{
					iSmall = ImportSmallInvoice();
				}
				if (iSmall >= 0)
					MessageBoxEx.Show(this, string.Format(Global.RES("IDS_X_RECH_AN_KUNDE_IMPORTED"), iSmall), Global.RES("IDS_INFORMATION"), MessageBoxIcon.Information);
				return;
			}

			int iCount = (m_listKonten != null ? m_listKonten.Count : 0)
				+ (AppContext.Context.FakturaImportBuchungen != null ? AppContext.Context.FakturaImportBuchungen.Count : 0)
				+ (AppContext.Context.FakturaImportNonKassenbuchugen != null ? AppContext.Context.FakturaImportNonKassenbuchugen.Count : 0);
			if (iCount == 0)
				return;
			if (MessageBoxEx.Show(this, string.Format(Global.RES("IDS_IMPORT_X_BUCHUNGEN_QUESTION"), iCount), Global.RES("IDS_QUESTION"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
				return;

			Dictionary<BuchungsType, int> dictAnzahl;
			List<string> listFiles = m_hPreviewParser is Importe.Faktura.Parser ? new List<string>(((Importe.Faktura.Parser)m_hPreviewParser).FilesUsed) : new List<string>();
			using (new WaitCursor())
			{
				dictAnzahl = Speichern();
			}

			string strMsg = "";
			AddCount(ref strMsg, dictAnzahl, BuchungsType.Kassenbuch, "IDS_X_KASSE_IMPORTED");
			AddCount(ref strMsg, dictAnzahl, BuchungsType.RechnungAnKunde, "IDS_X_RECH_AN_KUNDE_IMPORTED");
			AddCount(ref strMsg, dictAnzahl, BuchungsType.GutschriftAnKunde, "IDS_X_GUT_AN_KUNDE_IMPORTED");
			AddCount(ref strMsg, dictAnzahl, BuchungsType.RechnungVonLieferant, "IDS_X_RECH_VON_LIEF_IMPORTED");
			AddCount(ref strMsg, dictAnzahl, BuchungsType.GutschriftVonLieferant, "IDS_X_GUT_VON_LIEF_IMPORTED");
			AddCount(ref strMsg, dictAnzahl, BuchungsType.Sonstige, "IDS_X_SONSTIGE_IMPORTED");
			AddCount(ref strMsg, dictAnzahl, BuchungsType.Unknown, "IDS_SUCCESSFULL_IMPORTED");
			MessageBoxEx.Show(this, strMsg, Global.RES("IDS_INFORMATION"), MessageBoxIcon.Information);

			// The imported files go as the options say: 1 deletes them, 2 asks
			bool bDelete = AppContext.Context.Options.ImportBelegSettings == 1;
			if (AppContext.Context.Options.ImportBelegSettings == 2 && listFiles.Count > 0)
				bDelete = MessageBoxEx.Show(this, Global.RES("IDS_FAKTURA_IMPORT_DONE_INFO"), Global.RES("IDS_QUESTION"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
			if (bDelete)
			{
				foreach (string strFile in listFiles)
					Util.UtilCol.DeleteFile(strFile, true);
			}
		}

		private static void AddCount(ref string strMsg, Dictionary<BuchungsType, int> dictAnzahl, BuchungsType eType, string strResID)
		{
			int iAnzahl;
			if (dictAnzahl.TryGetValue(eType, out iAnzahl) && iAnzahl > 0)
				strMsg += string.Format(Global.RES(strResID), iAnzahl) + "\r\n";
		}

		/// <summary>
		/// Saves the preview: person accounts of a master data format as Debitor/Kreditor;
		/// bookings into the open pool, those on the cash account of a cash pool as cash book
		/// bookings, the others by their person account (invoice or credit note to a customer or
		/// from a supplier, else other booking). Person accounts the bookings name that do not
		/// exist yet are created. The number saved per booking type (person accounts under
		/// Unknown).
		/// </summary>
		public Dictionary<BuchungsType, int> Speichern()
		{
			Dictionary<BuchungsType, int> dictAnzahl = new Dictionary<BuchungsType, int>();

			if (m_listKonten != null)
			{
				foreach (PersonenKonto hKonto in m_listKonten)
				{
					if (SavePersKonto(hKonto))
						Count(dictAnzahl, BuchungsType.Unknown);
				}
				m_listKonten = null;
			}

			List<Buchung> listBuchungen = new List<Buchung>();
			if (AppContext.Context.FakturaImportBuchungen != null)
				listBuchungen.AddRange(AppContext.Context.FakturaImportBuchungen);
			if (AppContext.Context.FakturaImportNonKassenbuchugen != null)
				listBuchungen.AddRange(AppContext.Context.FakturaImportNonKassenbuchugen);

			if (listBuchungen.Count > 0)
			{
				Importe.Faktura.Parser hFaktura = m_hPreviewParser as Importe.Faktura.Parser;
				if (hFaktura != null && hFaktura.UnknownKonten != null)
				{
					foreach (int iKonto in hFaktura.UnknownKonten.Distinct())
						CreatePersKonto(iKonto);
				}

				bool bKasse = AppContext.Context.CurrentPool.KasseKonto != null;
				foreach (Buchung hBuchung in listBuchungen)
				{
					hBuchung.Type = (bKasse && !hBuchung.m_bIsNoKassenImport) ? BuchungsType.Kassenbuch : GetFakturaType(hBuchung);
					hBuchung.PoolID = AppContext.Context.CurrentPool.ID;
					hBuchung.TempIDPreview = 0;
					Count(dictAnzahl, hBuchung.Type);
				}
				AppContext.Context.SaveBuchungen(listBuchungen, false, true, bKasse);
			}

			AppContext.Context.FakturaImportBuchungen = null;
			AppContext.Context.FakturaImportNonKassenbuchugen = null;
			m_hPreviewParser = null;
			buttonStart.Enabled = false;
			return dictAnzahl;
		}

		private static void Count(Dictionary<BuchungsType, int> dictAnzahl, BuchungsType eType)
		{
			int iAnzahl;
			dictAnzahl.TryGetValue(eType, out iAnzahl);
			dictAnzahl[eType] = iAnzahl + 1;
		}

		/// <summary>
		/// The type of an invoice booking by its person account: a customer on the debit side is
		/// an invoice to the customer, on the credit side a credit note; a supplier on the credit
		/// side an invoice from the supplier, on the debit side a credit note.
		/// </summary>
		public static BuchungsType GetFakturaType(Buchung hBuchung)
		{
			int? iSoll = hBuchung.SollKonto;
			int? iHaben = hBuchung.HabenKonto;
			if (iSoll.GetKontoType() == KontoType.Debitor)
				return BuchungsType.RechnungAnKunde;
			if (iHaben.GetKontoType() == KontoType.Debitor)
				return BuchungsType.GutschriftAnKunde;
			if (iHaben.GetKontoType() == KontoType.Kreditor)
				return BuchungsType.RechnungVonLieferant;
			if (iSoll.GetKontoType() == KontoType.Kreditor)
				return BuchungsType.GutschriftVonLieferant;
			return BuchungsType.Sonstige;
		}

		private static bool SavePersKonto(PersonenKonto hKonto)
		{
			if (hKonto is Debitor)
			{
				AppContext.Context.SaveDebitor((Debitor)hKonto);
				return true;
			}
			if (hKonto is Kreditor)
			{
				AppContext.Context.DBContext.SaveKreditor((Kreditor)hKonto);
				return true;
			}
			Util.UtilCol.Log.WriteMessage("Stammdatenimport: Konto " + hKonto.ID + " ist weder Debitor noch Kreditor");
			return false;
		}

		/// <summary>
		/// A person account an imported booking names and that does not exist yet, created with
		/// the name the import gives it.
		/// </summary>
		private static void CreatePersKonto(int iKonto)
		{
			KontoType eType = iKonto.GetKontoType();
			if (eType == KontoType.Debitor && AppContext.Context.DBContext.GetDebitor(iKonto) == null)
				AppContext.Context.SaveDebitor(new Debitor { ID = iKonto, Name1 = Global.RES("IDS_NAME_FROM_IMPORT") });
			else if (eType == KontoType.Kreditor && AppContext.Context.DBContext.GetKreditor(iKonto) == null)
				AppContext.Context.DBContext.SaveKreditor(new Kreditor { ID = iKonto, Name1 = Global.RES("IDS_NAME_FROM_IMPORT") });
		}

		/// <summary>
		/// SmallInvoice: new clients become Debitors, new invoices customer invoices in the open
		/// pool, saved straight away. The number of invoices, -1 when the import failed.
		/// </summary>
		public int ImportSmallInvoice()
		{
			SmallInvoiceCH hSmallInvoice = new SmallInvoiceCH();
			if (!hSmallInvoice.StartImport(AppContext.Context.CurrentPool))
				return -1;
			AppContext.Context.Options.SmallinvoiceLastPool = AppContext.Context.CurrentPool.ID;
			AppContext.Context.Options.SaveApplicationOptions();
			return hSmallInvoice.m_listBuchungen.Count;
		}

		#endregion Import

		#region EditBuchungForm

		public override void SetStartFocus()
		{
			comboFormat.Focus();
		}

		protected override BuchungsType GetBuchungsType()
		{
			return BuchungsType.ImportFakturaPreview;
		}

		protected override void OnCurrentBuchungChanged(object sender, BuchungEventArg e)
		{
			if (e.hBuchung != null && e.hBuchung.Type == BuchungsType.ImportFakturaPreview)
			{
				m_hCurrentBuchung = e.hBuchung;
				buttonDelete.Enabled = true;
			}
			else
			{
				buttonDelete.Enabled = false;
			}
		}

		/// <summary>
		/// Takes the current preview booking out of the preview.
		/// </summary>
		protected override void Delete()
		{
			if (m_hCurrentBuchung == null)
				return;
			LinkedList<Buchung> listBuchungen = AppContext.Context.FakturaImportBuchungen;
			LinkedList<Buchung> listNoKasse = AppContext.Context.FakturaImportNonKassenbuchugen;
			bool bRemoved = (listBuchungen != null && listBuchungen.Remove(m_hCurrentBuchung))
				|| (listNoKasse != null && listNoKasse.Remove(m_hCurrentBuchung));
			if (!bRemoved)
				return;
			m_hCurrentBuchung = null;
			buttonDelete.Enabled = false;
			AppContext.Context.FakturaImportBuchungen = listBuchungen;
			AppContext.Context.SetCurrentBuchung(listBuchungen != null && listBuchungen.Count > 0 ? listBuchungen.First.Value : null, false);
			buttonStart.Enabled = (listBuchungen != null && listBuchungen.Count > 0) || (listNoKasse != null && listNoKasse.Count > 0);
		}

		public override bool CanClose()
		{
			return true;
		}

		protected override bool Save()
		{
			return true;
		}

		protected override void QuickSchleppen()
		{
		}

		protected override void IncreaseValue(KeyPressEventArgs e)
		{
		}

		#endregion EditBuchungForm

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.labelFormat = new Label();
			this.comboFormat = new ComboBox();
			this.labelInfo = new Label();
			this.buttonNewFormat = new Button();
			this.buttonEditFormat = new Button();
			this.buttonDeleteFormat = new Button();
			this.labelFile = new Label();
			this.editFile = new TextBox();
			this.buttonBrowse = new Button();
			this.labelFaellig = new Label();
			this.comboFaellig = new ComboBox();
			this.labelFaelligSkonto = new Label();
			this.comboFaelligSkonto = new ComboBox();
			this.buttonPreview = new Button();
			this.buttonStart = new Button();
			this.openFileDialog = new OpenFileDialog();
			this.folderBrowserDialog = new FolderBrowserDialog();
			this.SuspendLayout();
			//
			// buttons of the edit form that an import does not use
			//
			this.buttonSave.Visible = false;
			this.buttonSave.Enabled = false;
			this.buttonScan.Visible = false;
			this.buttonScan.Enabled = false;
			this.buttonImport.Visible = false;
			this.buttonTemplates.Visible = false;
			this.buttonWaehrung.Visible = false;
			this.labelEditor.Visible = false;
			// Löschen (takes a preview row out) stands in the row of Vorschau and Importieren
			this.buttonDelete.Location = new System.Drawing.Point(218, 245);
			//
			// labelFormat, comboFormat, format buttons, labelInfo
			//
			this.labelFormat.Location = new System.Drawing.Point(4, 28);
			this.labelFormat.Size = new System.Drawing.Size(150, 20);
			this.labelFormat.Text = "Format:";
			this.comboFormat.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboFormat.Location = new System.Drawing.Point(160, 26);
			this.comboFormat.Size = new System.Drawing.Size(370, 21);
			this.comboFormat.TabIndex = 0;
			this.comboFormat.SelectedIndexChanged += new System.EventHandler(this.OnFormatChanged);
			this.buttonNewFormat.Location = new System.Drawing.Point(160, 52);
			this.buttonNewFormat.Size = new System.Drawing.Size(90, 23);
			this.buttonNewFormat.Text = "Neu";
			this.buttonNewFormat.Click += new System.EventHandler(this.OnNewFormat);
			this.buttonEditFormat.Location = new System.Drawing.Point(255, 52);
			this.buttonEditFormat.Size = new System.Drawing.Size(90, 23);
			this.buttonEditFormat.Text = "Bearbeiten";
			this.buttonEditFormat.Click += new System.EventHandler(this.OnEditFormat);
			this.buttonDeleteFormat.Location = new System.Drawing.Point(350, 52);
			this.buttonDeleteFormat.Size = new System.Drawing.Size(100, 23);
			this.buttonDeleteFormat.Text = "Löschen";
			this.buttonDeleteFormat.Click += new System.EventHandler(this.OnDeleteFormat);
			this.labelInfo.Location = new System.Drawing.Point(8, 80);
			this.labelInfo.Size = new System.Drawing.Size(522, 70);
			//
			// labelFile, editFile, buttonBrowse
			//
			this.labelFile.Location = new System.Drawing.Point(4, 158);
			this.labelFile.Size = new System.Drawing.Size(150, 20);
			this.labelFile.Text = "Datei:";
			this.editFile.Location = new System.Drawing.Point(160, 156);
			this.editFile.Size = new System.Drawing.Size(340, 21);
			this.editFile.TabIndex = 1;
			this.buttonBrowse.Location = new System.Drawing.Point(505, 156);
			this.buttonBrowse.Size = new System.Drawing.Size(25, 21);
			this.buttonBrowse.Text = "...";
			this.buttonBrowse.TabIndex = 2;
			this.buttonBrowse.Click += new System.EventHandler(this.OnBrowse);
			//
			// Fälligkeit
			//
			this.labelFaellig.Location = new System.Drawing.Point(4, 186);
			this.labelFaellig.Size = new System.Drawing.Size(150, 20);
			this.labelFaellig.Text = "Fälligkeit netto:";
			this.comboFaellig.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboFaellig.Location = new System.Drawing.Point(160, 184);
			this.comboFaellig.Size = new System.Drawing.Size(150, 21);
			this.comboFaellig.TabIndex = 3;
			this.labelFaelligSkonto.Location = new System.Drawing.Point(4, 212);
			this.labelFaelligSkonto.Size = new System.Drawing.Size(150, 20);
			this.labelFaelligSkonto.Text = "Fälligkeit Skonto:";
			this.comboFaelligSkonto.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboFaelligSkonto.Location = new System.Drawing.Point(160, 210);
			this.comboFaelligSkonto.Size = new System.Drawing.Size(150, 21);
			this.comboFaelligSkonto.TabIndex = 4;
			//
			// buttonPreview, buttonStart
			//
			this.buttonPreview.Location = new System.Drawing.Point(324, 245);
			this.buttonPreview.Size = new System.Drawing.Size(100, 25);
			this.buttonPreview.TabIndex = 5;
			this.buttonPreview.Text = "Vorschau";
			this.buttonPreview.Click += new System.EventHandler(this.OnPreview);
			this.buttonStart.Location = new System.Drawing.Point(430, 245);
			this.buttonStart.Size = new System.Drawing.Size(100, 25);
			this.buttonStart.TabIndex = 6;
			this.buttonStart.Text = "Importieren";
			this.buttonStart.Click += new System.EventHandler(this.OnStart);
			//
			// ImportFakturaForm
			//
			this.ClientSize = new System.Drawing.Size(536, 285);
			this.Controls.Add(this.labelFormat);
			this.Controls.Add(this.comboFormat);
			this.Controls.Add(this.buttonNewFormat);
			this.Controls.Add(this.buttonEditFormat);
			this.Controls.Add(this.buttonDeleteFormat);
			this.Controls.Add(this.labelInfo);
			this.Controls.Add(this.labelFile);
			this.Controls.Add(this.editFile);
			this.Controls.Add(this.buttonBrowse);
			this.Controls.Add(this.labelFaellig);
			this.Controls.Add(this.comboFaellig);
			this.Controls.Add(this.labelFaelligSkonto);
			this.Controls.Add(this.comboFaelligSkonto);
			this.Controls.Add(this.buttonPreview);
			this.Controls.Add(this.buttonStart);
			this.Name = "ImportFakturaForm";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
