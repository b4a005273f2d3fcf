using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using Lanravan.UI;
using Lanvitra.Basis.Enums;
using Lanvitra.Basis.EventArgs;
using Lanvitra.Basis.Importe;
using Lanvitra.Basis.Importe.Bank;
using Lanvitra.Basis.Objekte.Buchungen;
using Lanvitra.Basis.Objekte.Konten;
using Lanvitra.Basis.UI.Dialogs;

namespace Lanvitra.Basis.UI.Buchungen
{
	/// <summary>
	/// Bank → Import: lists the bank formats (the built-in parsers, the automatic detection among
	/// them, and the user formats of Bankformate\), reads the chosen statement file (or downloads,
	/// for an online format) into preview bookings of the open bank pool and saves them into the
	/// pool.
	/// </summary>
	public class ImportBankForm : EditBuchungForm
	{
		#region Members

		private System.ComponentModel.IContainer components = null;
		protected Label labelFormat;
		protected ComboBox comboFormat;
		protected Label labelInfo;
		protected Button buttonNewFormat;
		protected Button buttonEditFormat;
		protected Button buttonDeleteFormat;
		protected Button buttonZugangsdaten;
		protected Label labelFile;
		protected TextBox editFile;
		protected Button buttonBrowse;
		protected Button buttonPreview;
		protected Button buttonStart;
		protected OpenFileDialog openFileDialog;

		/// <summary>
		/// The parser whose bookings are in the preview.
		/// </summary>
		protected Importe.Bank.Parser m_hPreviewParser;

		#endregion Members

		#region Constructor

		public ImportBankForm()
		{
			InitializeComponent();
			blockHeader1.TextRight = Global.RES("IDS_MENU_BANK_IMPORT");
			AppContext.Context.OnCurrentBuchungChanged += new Delegates.CurrentBuchungChangedEventHandler(OnCurrentBuchungChanged);

			editFile.Text = AppContext.Context.Options.CSVImportPath;
			FillFormate(null);
			buttonDelete.Enabled = false;
			buttonStart.Enabled = AppContext.Context.BankImportBuchungen != null && AppContext.Context.BankImportBuchungen.Count > 0;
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
		/// The folder of the user bank formats (written by EditCustomBankFormatDialog).
		/// </summary>
		public static string FormatFolder
		{
			get { return Path.Combine(Application.StartupPath, "Bankformate"); }
		}

		/// <summary>
		/// Every bank format: the automatic detection first, then the built-in parsers of
		/// Importe.Bank.Formate by name, then the user formats.
		/// </summary>
		public static List<Importe.Bank.Parser> GetFormate()
		{
			List<Importe.Bank.Parser> listFormate = new List<Importe.Bank.Parser>();
			foreach (Type t in typeof(Importe.Bank.Parser).Assembly.GetTypes())
			{
				if (t.IsAbstract || !t.IsSubclassOf(typeof(Importe.Bank.Parser)) || t == typeof(CustomCSVBankParser) || t.GetConstructor(Type.EmptyTypes) == null)
					continue;
				try
				{
					listFormate.Add((Importe.Bank.Parser)Activator.CreateInstance(t));
				}
				catch (Exception exc)
				{
					Util.UtilCol.Log.WriteMessage("Bankformat " + t.Name + " nicht verfügbar: " + (exc.InnerException ?? exc).Message);
				}
			}
			listFormate = listFormate.OrderBy(p => p is Importe.Bank.Formate.AutomatischeErkennung ? 0 : 1).ThenBy(p => p.Name).ToList();
			listFormate.AddRange(GetUserFormate());
			return listFormate;
		}

		/// <summary>
		/// The user formats saved under Bankformate\ (one XML file each).
		/// </summary>
		public static List<Importe.Bank.Parser> GetUserFormate()
		{
			List<Importe.Bank.Parser> listFormate = new List<Importe.Bank.Parser>();
			if (!Directory.Exists(FormatFolder))
				return listFormate;
			XmlSerializer ser = new XmlSerializer(typeof(CustomCSVBankParser));
			foreach (string strFile in Directory.GetFiles(FormatFolder, "*.xml").OrderBy(f => f))
			{
				try
				{
					using (Stream s = new FileStream(strFile, FileMode.Open, FileAccess.Read))
					{
						CustomCSVBankParser hParser = (CustomCSVBankParser)ser.Deserialize(s);
						hParser.FileName = strFile;
						hParser.IsFixFormat = false;
						listFormate.Add(hParser);
					}
				}
				catch (Exception exc)
				{
					Util.UtilCol.Log.WriteMessage("Bankformat " + strFile + " nicht lesbar: " + exc.Message);
				}
			}
			return listFormate;
		}

		private void FillFormate(string strSelect)
		{
			comboFormat.Items.Clear();
			foreach (Importe.Bank.Parser hParser in GetFormate())
				comboFormat.Items.Add(hParser);
			comboFormat.DisplayMember = "DisplayName";
			int iIndex = 0;
			for (int i = 0; i < comboFormat.Items.Count; i++)
			{
				if (((Importe.Bank.Parser)comboFormat.Items[i]).DisplayName == strSelect)
					iIndex = i;
			}
			if (comboFormat.Items.Count > 0)
				comboFormat.SelectedIndex = iIndex;
		}

		protected Importe.Bank.Parser SelectedParser
		{
			get { return comboFormat.SelectedItem as Importe.Bank.Parser; }
		}

		private void OnFormatChanged(object sender, System.EventArgs e)
		{
			Importe.Bank.Parser hParser = SelectedParser;
			bool bUser = hParser is CustomCSVBankParser && !hParser.IsFixFormat && hParser.GetType() == typeof(CustomCSVBankParser);
			labelInfo.Text = hParser != null ? hParser.Info : "";
			buttonEditFormat.Enabled = bUser;
			buttonDeleteFormat.Enabled = bUser;
			buttonZugangsdaten.Visible = hParser is APIBankParser;
			editFile.Enabled = hParser != null && !hParser.IsOnline;
			buttonBrowse.Enabled = editFile.Enabled;
		}

		private void OnNewFormat(object sender, System.EventArgs e)
		{
			CustomCSVBankParser hParser = new CustomCSVBankParser();
			if (new EditCustomBankFormatDialog(hParser).ShowDialog(this) == DialogResult.OK)
				FillFormate(hParser.DisplayName);
		}

		private void OnEditFormat(object sender, System.EventArgs e)
		{
			CustomCSVBankParser hParser = SelectedParser as CustomCSVBankParser;
			if (hParser != null && new EditCustomBankFormatDialog(hParser).ShowDialog(this) == DialogResult.OK)
				FillFormate(hParser.DisplayName);
		}

		private void OnDeleteFormat(object sender, System.EventArgs e)
		{
			CustomCSVBankParser hParser = SelectedParser as CustomCSVBankParser;
			if (hParser == null || string.IsNullOrEmpty(hParser.FileName))
				return;
			if (MessageBoxEx.Show(this, Global.RES("IDS_DELETE_QUESTION_TITLE") + ": " + hParser.DisplayName, Global.RES("IDS_QUESTION"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				Util.UtilCol.DeleteFile(hParser.FileName);
				FillFormate(null);
			}
		}

		private void OnZugangsdaten(object sender, System.EventArgs e)
		{
			APIBankParser hParser = SelectedParser as APIBankParser;
			if (hParser != null)
				hParser.EditZugangsdaten();
		}

		#endregion Formats

		#region Import

		private void OnBrowse(object sender, System.EventArgs e)
		{
			Importe.Bank.Parser hParser = SelectedParser;
			if (File.Exists(editFile.Text))
				openFileDialog.InitialDirectory = Path.GetDirectoryName(editFile.Text);
			else if (Directory.Exists(editFile.Text))
				openFileDialog.InitialDirectory = editFile.Text;
			openFileDialog.Filter = GetFilter(hParser);
			if (openFileDialog.ShowDialog(this) == DialogResult.OK)
			{
				editFile.Text = openFileDialog.FileName;
				OnPreview(sender, e);
			}
		}

		/// <summary>
		/// The file filter of a format: its extensions (".txt | .csv"), all files besides.
		/// </summary>
		private static string GetFilter(Importe.Base.ParserBase hParser)
		{
			string strAll = "*.*|*.*";
			if (hParser == null || string.IsNullOrWhiteSpace(hParser.FileExtension) || hParser.FileExtension.Contains("*"))
				return strAll;
			string[] aExt = hParser.FileExtension.Split(new[] { '|', ';', ',', ' ', '/' }, StringSplitOptions.RemoveEmptyEntries)
				.Select(x => "*" + (x.StartsWith(".") ? x : "." + x).ToLower()).ToArray();
			return hParser.Name + " (" + string.Join(";", aExt) + ")|" + string.Join(";", aExt) + "|" + strAll;
		}

		private void OnPreview(object sender, System.EventArgs e)
		{
			Importe.Bank.Parser hParser = SelectedParser;
			if (hParser == null)
				return;
			if (!hParser.IsOnline && !File.Exists(editFile.Text))
			{
				MessageBoxEx.Show(this, Global.RES("IDS_SELECT_IMPORT_FILE"), Global.RES("IDS_INPUT_ERROR"), MessageBoxIcon.Error);
				return;
			}
			if (!hParser.IsOnline)
			{
				AppContext.Context.Options.CSVImportPath = editFile.Text;
				AppContext.Context.Options.SaveRegistryOptions();
			}

			int iCount = Vorschau(hParser, editFile.Text);
			if (!string.IsNullOrWhiteSpace(hParser.ErrorLog) && iCount >= 0)
				MessageBoxEx.Show(this, hParser.ErrorLog, Global.RES("IDS_INFORMATION"), MessageBoxIcon.Warning);
			if (iCount == 0)
				MessageBoxEx.Show(this, Global.RES("IDS_DATEV_IMPORT_NOTHING_FOUND_FOUND"), Global.RES("IDS_INFORMATION"), MessageBoxIcon.Information);
		}

		/// <summary>
		/// The bank account the bookings go to: the house bank of the open bank pool.
		/// </summary>
		public static HausbankKonto GetImportBank()
		{
			int iSachkonto = AppContext.Context.CurrentBankKonto;
			HausbankKonto hBank = null;
			try
			{
				hBank = AppContext.Context.GetHausbank(iSachkonto);
			}
			catch (Exception exc)
			{
				Util.UtilCol.Log.WriteMessage("Hausbank " + iSachkonto + ": " + exc.Message);
			}
			return hBank ?? new HausbankKonto { Sachkonto = iSachkonto };
		}

		/// <summary>
		/// Reads the file (or downloads, for an online format) with the format into the preview
		/// of the pool; the number of preview bookings, -1 when the import failed.
		/// </summary>
		public int Vorschau(Importe.Bank.Parser hParser, string strFile)
		{
			AppContext.Context.BankImportBuchungen = null;
			m_hPreviewParser = null;
			buttonStart.Enabled = false;

			bool bOK;
			using (new WaitCursor())
			{
				bOK = hParser.ReadFile(strFile, GetImportBank());
			}
			if (!bOK || hParser.Buchungen == null)
				return -1;

			int iTempID = 1;
			foreach (Buchung hBuchung in hParser.Buchungen)
				hBuchung.TempIDPreview = iTempID++;
			m_hPreviewParser = hParser;
			AppContext.Context.BankImportBuchungen = hParser.Buchungen;
			buttonStart.Enabled = hParser.Buchungen.Count > 0;
			return hParser.Buchungen.Count;
		}

		private void OnStart(object sender, System.EventArgs e)
		{
			if (AppContext.Context.BankImportBuchungen == null || AppContext.Context.BankImportBuchungen.Count == 0)
				return;
			int iCount = AppContext.Context.BankImportBuchungen.Count;
			if (MessageBoxEx.Show(this, string.Format(Global.RES("IDS_IMPORT_X_BUCHUNGEN_QUESTION"), iCount), Global.RES("IDS_QUESTION"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
				return;

			using (new WaitCursor())
			{
				Speichern();
			}
		}

		/// <summary>
		/// Saves the preview bookings as bank bookings into the open pool; an online format notes
		/// what it has imported. The number of saved bookings.
		/// </summary>
		public int Speichern()
		{
			LinkedList<Buchung> listBuchungen = AppContext.Context.BankImportBuchungen;
			if (listBuchungen == null || listBuchungen.Count == 0)
				return 0;

			foreach (Buchung hBuchung in listBuchungen)
			{
				hBuchung.Type = BuchungsType.Bank;
				hBuchung.PoolID = AppContext.Context.CurrentPool.ID;
				hBuchung.TempIDPreview = 0;
			}
			AppContext.Context.SaveBuchungen(new List<Buchung>(listBuchungen), false, true, false);

			APIBankParser hAPIParser = m_hPreviewParser as APIBankParser;
			if (hAPIParser != null)
				hAPIParser.SaveImportedBuchungen();

			int iCount = listBuchungen.Count;
			AppContext.Context.BankImportBuchungen = null;
			m_hPreviewParser = null;
			buttonStart.Enabled = false;
			return iCount;
		}

		#endregion Import

		#region EditBuchungForm

		public override void SetStartFocus()
		{
			comboFormat.Focus();
		}

		protected override BuchungsType GetBuchungsType()
		{
			return BuchungsType.ImportBankPreview;
		}

		protected override void OnCurrentBuchungChanged(object sender, BuchungEventArg e)
		{
			if (e.hBuchung != null && e.hBuchung.Type == BuchungsType.ImportBankPreview)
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
			LinkedList<Buchung> listBuchungen = AppContext.Context.BankImportBuchungen;
			if (m_hCurrentBuchung == null || listBuchungen == null || !listBuchungen.Contains(m_hCurrentBuchung))
				return;
			listBuchungen.Remove(m_hCurrentBuchung);
			m_hCurrentBuchung = null;
			buttonDelete.Enabled = false;
			AppContext.Context.BankImportBuchungen = listBuchungen;
			AppContext.Context.SetCurrentBuchung(listBuchungen.Count > 0 ? listBuchungen.First.Value : null, false);
			buttonStart.Enabled = listBuchungen.Count > 0;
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
			this.buttonZugangsdaten = new Button();
			this.labelFile = new Label();
			this.editFile = new TextBox();
			this.buttonBrowse = new Button();
			this.buttonPreview = new Button();
			this.buttonStart = new Button();
			this.openFileDialog = new OpenFileDialog();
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
			//
			// labelFormat, comboFormat
			//
			this.labelFormat.Location = new System.Drawing.Point(4, 28);
			this.labelFormat.Size = new System.Drawing.Size(150, 20);
			this.labelFormat.Text = "Format:";
			this.comboFormat.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboFormat.Location = new System.Drawing.Point(160, 26);
			this.comboFormat.Size = new System.Drawing.Size(290, 21);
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
			this.buttonZugangsdaten.Location = new System.Drawing.Point(455, 52);
			this.buttonZugangsdaten.Size = new System.Drawing.Size(75, 23);
			this.buttonZugangsdaten.Text = "Zugang";
			this.buttonZugangsdaten.Visible = false;
			this.buttonZugangsdaten.Click += new System.EventHandler(this.OnZugangsdaten);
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
			// buttonPreview, buttonStart
			//
			this.buttonPreview.Location = new System.Drawing.Point(324, 200);
			this.buttonPreview.Size = new System.Drawing.Size(100, 25);
			this.buttonPreview.TabIndex = 3;
			this.buttonPreview.Text = "Vorschau";
			this.buttonPreview.Click += new System.EventHandler(this.OnPreview);
			this.buttonStart.Location = new System.Drawing.Point(430, 200);
			this.buttonStart.Size = new System.Drawing.Size(100, 25);
			this.buttonStart.TabIndex = 4;
			this.buttonStart.Text = "Importieren";
			this.buttonStart.Click += new System.EventHandler(this.OnStart);
			//
			// ImportBankForm
			//
			this.ClientSize = new System.Drawing.Size(536, 240);
			this.Controls.Add(this.labelFormat);
			this.Controls.Add(this.comboFormat);
			this.Controls.Add(this.buttonNewFormat);
			this.Controls.Add(this.buttonEditFormat);
			this.Controls.Add(this.buttonDeleteFormat);
			this.Controls.Add(this.buttonZugangsdaten);
			this.Controls.Add(this.labelInfo);
			this.Controls.Add(this.labelFile);
			this.Controls.Add(this.editFile);
			this.Controls.Add(this.buttonBrowse);
			this.Controls.Add(this.buttonPreview);
			this.Controls.Add(this.buttonStart);
			this.Name = "ImportBankForm";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
