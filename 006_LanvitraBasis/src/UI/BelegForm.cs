using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Lanravan.UI;
using Lanravan.UI.Controls;
using Lanvitra.Basis.Enums;
using Lanvitra.Basis.EventArgs;
using Lanvitra.Basis.Objekte;
using Lanvitra.Basis.Objekte.Buchungen;
using Lanvitra.Basis.Objekte.Kassenbuch;
using Lanvitra.Basis.Util;
using VALVAREX;

namespace Lanvitra.Basis.UI
{
	/// <summary>
	/// The receipt viewer beside the bookings: shows the documents of the current booking
	/// (AppContext.CurrentBuchung, the shown one AppContext.CurrentBeleg), of the current cash book
	/// entry (AppContext.CurrentKassenbuchBuchung) or the pages of the current evaluation
	/// (AppContext.CurrentAuswertung, page AppContext.CurrentAuswertungPage). Images are shown in
	/// a zoomable picture box, PDF files in the PDF viewer of VALVAREX. A list beside the document
	/// shows the pre-scanned receipts (ShowPreScanList), the documents of the D-Box inbox
	/// (ShowCurrentDboxContent) or the pages of the booking (ShowPreview).
	/// </summary>
	public class BelegForm : ContentForm
	{
		/// <summary>
		/// What the viewer shows.
		/// </summary>
		private enum Anzeige
		{
			Buchung,
			Kassenbuch,
			Auswertung
		}

		/// <summary>
		/// What the list beside the document shows.
		/// </summary>
		private enum Liste
		{
			Keine,
			Seiten,
			Vorabscan,
			DBox
		}

		private readonly bool m_bEditable;
		private readonly bool m_bAuswertung;
		private Anzeige m_anzeige;
		private Liste m_liste = Liste.Keine;
		private bool m_bEditableNow;
		private bool m_bIsInFullscreen;
		private bool m_bUpdating;

		private List<string> m_listFiles = new List<string>();
		private int m_iFile = -1;
		private string m_strShownFile;
		private Image m_hImage;
		private int m_iImagePage;
		private int m_iImagePageCount;
		private VALVAREXClass m_hPdf;

		private System.ComponentModel.IContainer components = null;
		private FlowLayoutPanel panelButtons;
		private Button buttonFirst;
		private Button buttonPrevious;
		private Label labelPage;
		private Button buttonNext;
		private Button buttonLast;
		private Button buttonZoomPlus;
		private Button buttonZoomMinus;
		private Button buttonZoomFit;
		private Button buttonTurnLeft;
		private Button buttonTurnRight;
		private Button buttonFullscreen;
		private Button buttonPrint;
		private Button buttonOCRVolltext;
		private Button buttonDelete;
		private Button buttonReturnPreScan;
		private ListBox listDokumente;
		private Panel panelView;
		private ZoomPicBox zoomPicBox;
		private Label labelNoDoc;

		public BelegForm()
			: this(false, false)
		{
		}

		/// <summary>
		/// bEditable: the documents of the booking can be deleted here (the viewer of the entry
		/// screens); bAuswertung: the viewer shows the pages of the current evaluation.
		/// </summary>
		public BelegForm(bool bEditable, bool bAuswertung)
		{
			m_bEditable = bEditable;
			m_bEditableNow = bEditable;
			m_bAuswertung = bAuswertung;
			InitializeComponent();
			InitializeButtons();
			KeyPreview = true;
			KeyDown += new KeyEventHandler(OnKeyDown);
			KeyUp += new KeyEventHandler(OnKeyUp);
			KeyPress += new KeyPressEventHandler(OnKeyPress);

			if (bAuswertung)
				m_anzeige = Anzeige.Auswertung;
			else if (AppContext.Context.CurrentKassenbuchBuchung != null)
				m_anzeige = Anzeige.Kassenbuch;
			else
				m_anzeige = Anzeige.Buchung;

			AppContext.Context.OnCurrentBuchungChanged += OnCurrentBuchungChanged;
			AppContext.Context.OnBuchungSaved += OnBuchungSaved;
			AppContext.Context.OnBuchungReloaded += OnBuchungSaved;
			AppContext.Context.OnBelegChanged += OnBelegChanged;
			AppContext.Context.OnCurrentAuswertungChanged += OnCurrentAuswertungChanged;
			AppContext.Context.OnAuswertungPageChanged += OnAuswertungPageChanged;
			AppContext.Context.UpdateDboxContent += OnDboxContentChanged;
			AppContext.Context.DragAndDropVorabFinished += OnDragAndDropVorabFinished;

			LoadDocuments();
		}

		#region Properties

		/// <summary>
		/// The viewer is a window of its own over the whole screen (modal viewer).
		/// </summary>
		public bool IsInFullscreen
		{
			get { return m_bIsInFullscreen; }
			set
			{
				m_bIsInFullscreen = value;
				if (value)
				{
					TopLevel = true;
					FormBorderStyle = FormBorderStyle.Sizable;
					StartPosition = FormStartPosition.CenterParent;
					WindowState = FormWindowState.Maximized;
					ShowInTaskbar = false;
					Text = Global.RES("IDS_FULLSCREEN");
				}
				UpdateButtons();
			}
		}

		/// <summary>
		/// Documents of the booking may be deleted in the viewer.
		/// </summary>
		public bool Editable
		{
			get { return m_bEditableNow; }
			set
			{
				m_bEditableNow = value && m_bEditable;
				UpdateButtons();
			}
		}

		/// <summary>
		/// The list beside the document shows the pre-scanned receipts; a double click takes one
		/// into the current booking.
		/// </summary>
		public bool ShowPreScanList
		{
			get { return m_liste == Liste.Vorabscan; }
			set
			{
				if (value)
					SetListe(Liste.Vorabscan);
				else if (m_liste == Liste.Vorabscan)
					SetListe(Liste.Keine);
			}
		}

		/// <summary>
		/// The list beside the document shows the documents of the booking.
		/// </summary>
		public bool ShowPreview
		{
			get { return m_liste == Liste.Seiten; }
			set
			{
				if (value)
					SetListe(Liste.Seiten);
				else if (m_liste == Liste.Seiten)
					SetListe(Liste.Keine);
			}
		}

		#endregion

		#region D-Box, pre-scan

		/// <summary>
		/// The list beside the document shows (or no longer shows) the documents of the open D-Box
		/// pool; choosing one makes it the current booking.
		/// </summary>
		public void ShowCurrentDboxContent(bool bShow)
		{
			if (bShow)
				SetListe(Liste.DBox);
			else if (m_liste == Liste.DBox)
				SetListe(Liste.Keine);
		}

		/// <summary>
		/// Chooses the first document of the D-Box list (to distribute it next).
		/// </summary>
		public void SelectFirstVerteilEntry()
		{
			if (m_liste != Liste.DBox)
				return;
			FillListe();
			if (listDokumente.Items.Count > 0)
			{
				listDokumente.SelectedIndex = 0;
				AppContext.Context.SetCurrentBuchung((Buchung)listDokumente.Items[0], true);
			}
		}

		/// <summary>
		/// Gives the documents of the current booking back to the pre-scan pool: they become a
		/// pre-scanned receipt again and leave the booking.
		/// </summary>
		public void ReturnPreScanDoc(object sender, System.EventArgs e)
		{
			Buchung hBuchung = AppContext.Context.CurrentBuchung;
			Pool hPreScanPool = AppContext.Context.CurrentPreScanPool;
			if (hBuchung == null || hPreScanPool == null || hBuchung.GetBelegCount() == 0)
				return;

			Buchung hVorabscan = new Buchung();
			hVorabscan.PoolID = hPreScanPool.ID;
			hVorabscan.Type = BuchungsType.Vorabscan;
			for (int i = 0; i < hBuchung.GetBelegCount(); i++)
				hVorabscan.AddNewBelegFile(UtilCol.DeCryptFileToTempFile(hBuchung.GetBelegFile(i)));
			AppContext.Context.SaveBuchung(hVorabscan, false);

			while (hBuchung.GetBelegCount() > 0)
				hBuchung.RemoveBeleg(0);
			AppContext.Context.SaveBuchung(hBuchung, true);
			FillListe();
		}

		/// <summary>
		/// Takes the documents of the chosen pre-scanned receipt into the current booking; the
		/// pre-scanned receipt is deleted.
		/// </summary>
		private void TakePreScanDoc(Buchung hVorabscan)
		{
			Buchung hBuchung = AppContext.Context.CurrentBuchung;
			if (hBuchung == null || hVorabscan == null)
				return;

			for (int i = 0; i < hVorabscan.GetBelegCount(); i++)
				hBuchung.AddNewBelegFile(UtilCol.DeCryptFileToTempFile(hVorabscan.GetBelegFile(i)));
			AppContext.Context.CurrentBuchungChanged = true;
			AppContext.Context.DeleteBuchung(hVorabscan);
			FillListe();
			LoadDocuments();
		}

		private void SetListe(Liste liste)
		{
			m_liste = liste;
			listDokumente.Visible = liste != Liste.Keine;
			FillListe();
		}

		private void FillListe()
		{
			m_bUpdating = true;
			try
			{
				listDokumente.BeginUpdate();
				listDokumente.Items.Clear();
				switch (m_liste)
				{
					case Liste.Seiten:
						for (int i = 0; i < m_listFiles.Count; i++)
							listDokumente.Items.Add(Global.RES("IDS_PAGE") + " " + (i + 1) + " " + UtilCol.GetOriginalExtension(m_listFiles[i]));
						if (m_iFile >= 0 && m_iFile < listDokumente.Items.Count)
							listDokumente.SelectedIndex = m_iFile;
						break;
					case Liste.Vorabscan:
						if (AppContext.Context.CurrentPreScanPool != null)
						{
							foreach (Buchung hBuchung in AppContext.Context.GetBuchungenWithoutNew(AppContext.Context.CurrentPreScanPool))
								listDokumente.Items.Add(hBuchung);
						}
						break;
					case Liste.DBox:
						if (AppContext.Context.CurrentPool != null)
						{
							foreach (Buchung hBuchung in AppContext.Context.GetBuchungenWithoutNew(AppContext.Context.CurrentPool).OrderBy(b => b.SortID))
								listDokumente.Items.Add(hBuchung);
							int iIndex = listDokumente.Items.IndexOf(AppContext.Context.CurrentBuchung);
							if (iIndex >= 0)
								listDokumente.SelectedIndex = iIndex;
						}
						break;
				}
			}
			finally
			{
				listDokumente.EndUpdate();
				m_bUpdating = false;
			}
		}

		private void OnListFormat(object sender, ListControlConvertEventArgs e)
		{
			Buchung hBuchung = e.ListItem as Buchung;
			if (hBuchung == null)
				return;
			string strText = hBuchung.Datum.HasValue ? hBuchung.Datum.Value.ToString("dd.MM.yyyy") : string.Empty;
			strText = UtilCol.Concat(strText, " ", hBuchung.Buchungstext);
			e.Value = UtilCol.Concat(strText, " ", "(" + hBuchung.GetBelegCount() + ")");
		}

		private void OnListSelected(object sender, System.EventArgs e)
		{
			if (m_bUpdating || listDokumente.SelectedIndex < 0)
				return;
			if (m_liste == Liste.Seiten)
				ShowFile(listDokumente.SelectedIndex);
			else if (m_liste == Liste.DBox)
				AppContext.Context.SetCurrentBuchung((Buchung)listDokumente.SelectedItem, true);
		}

		private void OnListDoubleClick(object sender, System.EventArgs e)
		{
			if (m_liste == Liste.Vorabscan && listDokumente.SelectedItem is Buchung)
				TakePreScanDoc((Buchung)listDokumente.SelectedItem);
		}

		#endregion

		#region Showing documents

		/// <summary>
		/// Reads the document list of what the viewer shows and shows the current one.
		/// </summary>
		private void LoadDocuments()
		{
			int iShow = 0;
			m_listFiles = new List<string>();
			switch (m_anzeige)
			{
				case Anzeige.Buchung:
					Buchung hBuchung = AppContext.Context.CurrentBuchung;
					if (hBuchung != null)
					{
						for (int i = 0; i < hBuchung.GetBelegCount(); i++)
							m_listFiles.Add(hBuchung.GetBelegFile(i));
					}
					iShow = AppContext.Context.CurrentBeleg;
					break;
				case Anzeige.Kassenbuch:
					KassenbuchBuchung hKasse = AppContext.Context.CurrentKassenbuchBuchung;
					if (hKasse != null && hKasse.Belege != null)
						m_listFiles.AddRange(hKasse.Belege);
					break;
				case Anzeige.Auswertung:
					Auswertung hAuswertung = AppContext.Context.CurrentAuswertung;
					if (hAuswertung != null)
					{
						for (int i = 0; i < hAuswertung.PageCount; i++)
							m_listFiles.Add(hAuswertung.GetPageFile(i));
					}
					iShow = AppContext.Context.CurrentAuswertungPage;
					break;
			}

			m_strShownFile = null;
			if (m_liste == Liste.Seiten)
				FillListe();
			ShowFile(iShow < 0 || iShow >= m_listFiles.Count ? 0 : iShow);
		}

		/// <summary>
		/// Shows the document with the index (in a PDF or multi-page image its first page).
		/// </summary>
		private void ShowFile(int iFile)
		{
			if (m_listFiles.Count == 0)
			{
				m_iFile = -1;
				ClearView();
				labelNoDoc.Visible = true;
				UpdateButtons();
				return;
			}

			m_iFile = Math.Max(0, Math.Min(iFile, m_listFiles.Count - 1));
			string strFile = m_listFiles[m_iFile];
			if (strFile == m_strShownFile)
			{
				UpdateButtons();
				return;
			}

			ClearView();
			m_strShownFile = strFile;
			labelNoDoc.Visible = false;
			try
			{
				if (!File.Exists(strFile))
				{
					labelNoDoc.Text = string.Format(Global.RES("IDS_FILE_NOT_FOUND"), strFile);
					labelNoDoc.Visible = true;
				}
				else
				{
					string strShow = UtilCol.IsFileCrypted(strFile) ? UtilCol.DeCryptFileToTempFile(strFile) : strFile;
					if (string.Equals(UtilCol.GetOriginalExtension(strFile), ".pdf", StringComparison.OrdinalIgnoreCase))
						ShowPdf(strShow);
					else
						ShowImage(strShow);
				}
			}
			catch (Exception exc)
			{
				UtilCol.LogException(exc);
				ClearView();
				labelNoDoc.Text = Global.RES("IDS_UNKNOWN_FILE_FORMAT");
				labelNoDoc.Visible = true;
			}

			if (m_liste == Liste.Seiten && listDokumente.Items.Count > m_iFile)
			{
				m_bUpdating = true;
				listDokumente.SelectedIndex = m_iFile;
				m_bUpdating = false;
			}
			UpdateButtons();
		}

		private void ShowImage(string strFile)
		{
			m_iImagePage = 0;
			m_iImagePageCount = 1;
			using (Stream stream = UtilCol.FileToStream(strFile))
			using (Image hAll = Image.FromStream(stream))
			{
				m_hImage = new Bitmap(hAll);
				try
				{
					if (hAll.FrameDimensionsList.Contains(FrameDimension.Page.Guid))
						m_iImagePageCount = Math.Max(1, hAll.GetFrameCount(FrameDimension.Page));
				}
				catch (Exception)
				{
					m_iImagePageCount = 1;
				}
			}
			zoomPicBox.Picture = m_hImage;
			zoomPicBox.Visible = true;
			zoomPicBox.ZoomToFit();
		}

		/// <summary>
		/// Shows frame iPage of the shown multi-page image.
		/// </summary>
		private void ShowImagePage(int iPage)
		{
			using (Stream stream = UtilCol.FileToStream(m_strShownFile))
			using (Image hAll = Image.FromStream(stream))
			{
				hAll.SelectActiveFrame(FrameDimension.Page, iPage);
				Image hOld = m_hImage;
				m_hImage = new Bitmap(hAll);
				zoomPicBox.Picture = m_hImage;
				if (hOld != null)
					hOld.Dispose();
			}
			m_iImagePage = iPage;
			zoomPicBox.ZoomToFit();
			UpdateButtons();
		}

		private void ShowPdf(string strFile)
		{
			m_hPdf = new VALVAREXClass();
			m_hPdf.CreatePDFControl(false);
			Control hControl = m_hPdf.GetPDFControl();
			hControl.Dock = DockStyle.Fill;
			panelView.Controls.Add(hControl);
			hControl.BringToFront();
			m_hPdf.LoadPDFDocument(strFile);
		}

		private void ClearView()
		{
			m_strShownFile = null;
			zoomPicBox.Picture = null;
			zoomPicBox.Visible = false;
			if (m_hImage != null)
			{
				m_hImage.Dispose();
				m_hImage = null;
			}
			m_iImagePageCount = 0;
			if (m_hPdf != null)
			{
				Control hControl = m_hPdf.GetPDFControl();
				if (hControl != null)
					panelView.Controls.Remove(hControl);
				m_hPdf.Destroy();
				m_hPdf = null;
			}
			labelNoDoc.Text = "Kein Beleg vorhanden";
		}

		private bool IsPdfShown
		{
			get { return m_hPdf != null; }
		}

		private void UpdateButtons()
		{
			bool bDoc = m_iFile >= 0;
			int iSubPage = IsPdfShown ? m_hPdf.GetCurrentPage() : m_iImagePage + 1;
			int iSubCount = IsPdfShown ? m_hPdf.GetPageCount() : m_iImagePageCount;

			buttonFirst.Enabled = bDoc && (m_iFile > 0 || iSubPage > 1);
			buttonPrevious.Enabled = buttonFirst.Enabled;
			buttonNext.Enabled = bDoc && (m_iFile < m_listFiles.Count - 1 || iSubPage < iSubCount);
			buttonLast.Enabled = buttonNext.Enabled;
			buttonZoomPlus.Enabled = bDoc;
			buttonZoomMinus.Enabled = bDoc;
			buttonZoomFit.Enabled = bDoc;
			buttonTurnLeft.Enabled = bDoc;
			buttonTurnRight.Enabled = bDoc;
			buttonPrint.Enabled = bDoc;
			buttonFullscreen.Enabled = bDoc || m_bIsInFullscreen;
			buttonOCRVolltext.Visible = m_anzeige == Anzeige.Buchung && AppContext.OCRErfassung != null;
			buttonOCRVolltext.Enabled = bDoc;
			buttonDelete.Visible = m_bEditableNow && m_anzeige == Anzeige.Buchung;
			buttonDelete.Enabled = bDoc;
			buttonReturnPreScan.Visible = m_liste == Liste.Vorabscan;
			buttonReturnPreScan.Enabled = AppContext.Context.CurrentBuchung != null && bDoc;

			labelPage.Text = bDoc
				? (m_iFile + 1) + " / " + m_listFiles.Count + (iSubCount > 1 ? " (" + iSubPage + " / " + iSubCount + ")" : string.Empty)
				: string.Empty;
		}

		#endregion

		#region Buttons

		private void OnFirst(object sender, System.EventArgs e)
		{
			GoTo(0, true);
		}

		private void OnPrevious(object sender, System.EventArgs e)
		{
			if (IsPdfShown && m_hPdf.GetCurrentPage() > 1)
			{
				m_hPdf.SetCurrentPage(m_hPdf.GetCurrentPage() - 1);
				UpdateButtons();
			}
			else if (!IsPdfShown && m_iImagePage > 0)
				ShowImagePage(m_iImagePage - 1);
			else
				GoTo(m_iFile - 1, false);
		}

		private void OnNext(object sender, System.EventArgs e)
		{
			if (IsPdfShown && m_hPdf.GetCurrentPage() < m_hPdf.GetPageCount())
			{
				m_hPdf.SetCurrentPage(m_hPdf.GetCurrentPage() + 1);
				UpdateButtons();
			}
			else if (!IsPdfShown && m_iImagePage < m_iImagePageCount - 1)
				ShowImagePage(m_iImagePage + 1);
			else
				GoTo(m_iFile + 1, true);
		}

		private void OnLast(object sender, System.EventArgs e)
		{
			GoTo(m_listFiles.Count - 1, false);
		}

		/// <summary>
		/// Goes to the document with the index (on its first or its last page) and tells the
		/// screens which document of the booking or page of the evaluation is shown.
		/// </summary>
		private void GoTo(int iFile, bool bFirstPage)
		{
			if (iFile < 0 || iFile >= m_listFiles.Count)
				return;

			m_strShownFile = null;
			ShowFile(iFile);
			if (!bFirstPage)
			{
				if (IsPdfShown)
					m_hPdf.SetCurrentPage(m_hPdf.GetPageCount());
				else if (m_iImagePageCount > 1)
					ShowImagePage(m_iImagePageCount - 1);
				UpdateButtons();
			}

			m_bUpdating = true;
			try
			{
				if (m_anzeige == Anzeige.Buchung)
					AppContext.Context.CurrentBeleg = m_iFile;
				else if (m_anzeige == Anzeige.Auswertung)
					AppContext.Context.CurrentAuswertungPage = m_iFile;
			}
			finally
			{
				m_bUpdating = false;
			}
		}

		private void OnZoomPlus(object sender, System.EventArgs e)
		{
			if (IsPdfShown)
				m_hPdf.ZoomIn();
			else if (m_hImage != null)
				zoomPicBox.Zoom = zoomPicBox.Zoom * 1.25;
		}

		private void OnZoomMinus(object sender, System.EventArgs e)
		{
			if (IsPdfShown)
				m_hPdf.ZoomOut();
			else if (m_hImage != null)
				zoomPicBox.Zoom = zoomPicBox.Zoom / 1.25;
		}

		private void OnZoomFit(object sender, System.EventArgs e)
		{
			if (IsPdfShown)
				m_hPdf.ZoomFit();
			else if (m_hImage != null)
				zoomPicBox.ZoomToFit();
		}

		private void OnTurnLeft(object sender, System.EventArgs e)
		{
			Turn(RotateFlipType.Rotate270FlipNone);
		}

		private void OnTurnRight(object sender, System.EventArgs e)
		{
			Turn(RotateFlipType.Rotate90FlipNone);
		}

		/// <summary>
		/// Turns the shown page in the view (the stored document stays as it is).
		/// </summary>
		private void Turn(RotateFlipType type)
		{
			if (IsPdfShown)
			{
				if (type == RotateFlipType.Rotate270FlipNone)
					m_hPdf.RotateLeft();
				else
					m_hPdf.RotateRight();
			}
			else if (m_hImage != null)
			{
				m_hImage.RotateFlip(type);
				zoomPicBox.Picture = m_hImage;
				zoomPicBox.ZoomToFit();
			}
		}

		/// <summary>
		/// Full screen: a viewer window of its own over the screen; in it the button closes it.
		/// </summary>
		private void OnFullscreen(object sender, System.EventArgs e)
		{
			if (m_bIsInFullscreen)
			{
				Close();
				return;
			}

			using (BelegForm hFull = new BelegForm(false, m_anzeige == Anzeige.Auswertung))
			{
				hFull.IsInFullscreen = true;
				hFull.ShowDialog(FindForm());
			}
		}

		private void OnPrint(object sender, System.EventArgs e)
		{
			if (IsPdfShown)
			{
				m_hPdf.PrintPDFDocument();
				return;
			}
			if (m_hImage == null)
				return;

			using (PrintDocument hDoc = new PrintDocument())
			using (PrintDialog hDialog = new PrintDialog())
			{
				hDoc.DocumentName = Global.RES("IDS_BELEGE_PRINT_TITLE");
				hDoc.PrintPage += OnPrintPage;
				hDialog.Document = hDoc;
				hDialog.UseEXDialog = true;
				if (hDialog.ShowDialog(this) != DialogResult.OK)
					return;
				try
				{
					hDoc.Print();
				}
				catch (Exception exc)
				{
					UtilCol.LogException(exc);
					MessageBoxEx.Show(FindForm(), Global.RES("IDS_PRINT_ERROR"), Global.RES("IDS_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		/// <summary>
		/// Prints the shown image fitted into the margins, keeping its proportions.
		/// </summary>
		private void OnPrintPage(object sender, PrintPageEventArgs e)
		{
			Rectangle rectMargin = e.MarginBounds;
			float fScale = Math.Min((float)rectMargin.Width / m_hImage.Width, (float)rectMargin.Height / m_hImage.Height);
			e.Graphics.DrawImage(m_hImage, rectMargin.X, rectMargin.Y, m_hImage.Width * fScale, m_hImage.Height * fScale);
			e.HasMorePages = false;
		}

		private void OnOCRVolltext(object sender, System.EventArgs e)
		{
			if (AppContext.Context.CurrentBuchung == null || m_iFile < 0)
				return;
			using (BelegFormOCRVolltext hDlg = new BelegFormOCRVolltext(AppContext.Context.CurrentBuchung, m_iFile))
				hDlg.ShowDialog(FindForm());
		}

		/// <summary>
		/// Takes the shown document out of the current booking (stored when the booking is saved).
		/// </summary>
		private void OnDelete(object sender, System.EventArgs e)
		{
			Buchung hBuchung = AppContext.Context.CurrentBuchung;
			if (hBuchung == null || m_iFile < 0)
				return;
			if (MessageBoxEx.Show(FindForm(), "Soll das angezeigte Dokument aus der Buchung entfernt werden?", Global.RES("IDS_QUESTION"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
				return;

			int iFile = m_iFile;
			hBuchung.RemoveBeleg(iFile);
			AppContext.Context.CurrentBuchungChanged = true;
			AppContext.Context.CurrentBeleg = Math.Min(iFile, hBuchung.GetBelegCount() - 1);
			LoadDocuments();
		}

		private void OnReturnPreScan(object sender, System.EventArgs e)
		{
			ReturnPreScanDoc(sender, e);
		}

		#endregion

		#region Events of the context

		private void OnCurrentBuchungChanged(object sender, BuchungEventArg e)
		{
			if (InvokeRequired)
			{
				BeginInvoke(new Delegates.CurrentBuchungChangedEventHandler(OnCurrentBuchungChanged), sender, e);
				return;
			}
			if (m_bAuswertung)
				return;
			m_anzeige = Anzeige.Buchung;
			LoadDocuments();
			if (m_liste == Liste.DBox)
				FillListe();
		}

		private void OnBuchungSaved(object sender, BuchungEventArg e)
		{
			if (InvokeRequired)
			{
				BeginInvoke(new Delegates.BuchungSavedEventHandler(OnBuchungSaved), sender, e);
				return;
			}
			if (m_anzeige == Anzeige.Buchung && e.hBuchung == AppContext.Context.CurrentBuchung)
				LoadDocuments();
			if (m_liste == Liste.DBox || m_liste == Liste.Vorabscan)
				FillListe();
		}

		private void OnBelegChanged(object sender, System.EventArgs e)
		{
			if (InvokeRequired)
			{
				BeginInvoke(new EventHandler(OnBelegChanged), sender, e);
				return;
			}
			if (m_bUpdating || m_bAuswertung)
				return;
			m_anzeige = Anzeige.Buchung;
			LoadDocuments();
		}

		private void OnCurrentAuswertungChanged(object sender, AuswertungEventArg e)
		{
			if (InvokeRequired)
			{
				BeginInvoke(new Delegates.CurrentAuswertungChangedEventHandler(OnCurrentAuswertungChanged), sender, e);
				return;
			}
			m_anzeige = Anzeige.Auswertung;
			LoadDocuments();
		}

		private void OnAuswertungPageChanged(object sender, System.EventArgs e)
		{
			if (InvokeRequired)
			{
				BeginInvoke(new EventHandler(OnAuswertungPageChanged), sender, e);
				return;
			}
			if (m_bUpdating)
				return;
			m_anzeige = Anzeige.Auswertung;
			LoadDocuments();
		}

		private void OnDboxContentChanged(object sender, System.EventArgs e)
		{
			if (InvokeRequired)
			{
				BeginInvoke(new EventHandler(OnDboxContentChanged), sender, e);
				return;
			}
			if (m_liste == Liste.DBox)
				FillListe();
		}

		private void OnDragAndDropVorabFinished(object sender, DragEventArgs e)
		{
			OnDboxContentChanged(sender, e);
		}

		#endregion

		#region Keys

		/// <summary>
		/// Page up / page down leaf through the documents; Escape closes the full screen viewer.
		/// </summary>
		public override void OnKeyDownParent(object sender, KeyEventArgs e)
		{
			base.OnKeyDownParent(sender, e);
			if (e.KeyCode == Keys.PageDown && e.Control)
				OnNext(this, System.EventArgs.Empty);
			else if (e.KeyCode == Keys.PageUp && e.Control)
				OnPrevious(this, System.EventArgs.Empty);
		}

		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			if (m_bIsInFullscreen && keyData == Keys.Escape)
			{
				Close();
				return true;
			}
			return base.ProcessCmdKey(ref msg, keyData);
		}

		#endregion

		public override bool CanClose()
		{
			return true;
		}

		protected override void Dispose(bool disposing)
		{
			AppContext.Context.OnCurrentBuchungChanged -= OnCurrentBuchungChanged;
			AppContext.Context.OnBuchungSaved -= OnBuchungSaved;
			AppContext.Context.OnBuchungReloaded -= OnBuchungSaved;
			AppContext.Context.OnBelegChanged -= OnBelegChanged;
			AppContext.Context.OnCurrentAuswertungChanged -= OnCurrentAuswertungChanged;
			AppContext.Context.OnAuswertungPageChanged -= OnAuswertungPageChanged;
			AppContext.Context.UpdateDboxContent -= OnDboxContentChanged;
			AppContext.Context.DragAndDropVorabFinished -= OnDragAndDropVorabFinished;
			if (disposing)
			{
				ClearView();
				if (components != null)
					components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Designer

		/// <summary>
		/// The toolbar buttons: image, tooltip and a short text (the images are placeholders).
		/// </summary>
		private void InitializeButtons()
		{
			SetButton(buttonFirst, Properties.Resources.buttonFirst_Image, "|<", "Erstes Dokument", OnFirst);
			SetButton(buttonPrevious, Properties.Resources.buttonPrevious_Image, "<", "Vorherige Seite", OnPrevious);
			SetButton(buttonNext, Properties.Resources.buttonNext_Image, ">", "Nächste Seite", OnNext);
			SetButton(buttonLast, Properties.Resources.buttonLast_Image, ">|", "Letztes Dokument", OnLast);
			SetButton(buttonZoomPlus, Properties.Resources.buttonZoomPlus_Image, "+", "Vergrößern", OnZoomPlus);
			SetButton(buttonZoomMinus, Properties.Resources.buttonZoomMinus_Image, "-", "Verkleinern", OnZoomMinus);
			SetButton(buttonZoomFit, Properties.Resources.buttonZoomFit_Image, "[ ]", "Ganze Seite", OnZoomFit);
			SetButton(buttonTurnLeft, Properties.Resources.buttonTurnLeft_Image, "↺", "Nach links drehen", OnTurnLeft);
			SetButton(buttonTurnRight, Properties.Resources.buttonTurnRight_Image, "↻", "Nach rechts drehen", OnTurnRight);
			SetButton(buttonFullscreen, Properties.Resources.buttonFullscreen_Image, Global.RES("IDS_FULLSCREEN"), Global.RES("IDS_FULLSCREEN"), OnFullscreen);
			SetButton(buttonPrint, Properties.Resources.buttonPrint_Image, "Drucken", "Dokument drucken", OnPrint);
			SetButton(buttonOCRVolltext, Properties.Resources.buttonOCRVolltext_Image, "Volltext", "Volltexterkennung für aktuelle Seite", OnOCRVolltext);
			SetButton(buttonDelete, Properties.Resources.buttonDelete_Image, "Entfernen", "Dokument aus der Buchung entfernen", OnDelete);
			SetButton(buttonReturnPreScan, Properties.Resources.buttonReturnPreScan_Image, "Zurück", "Dokumente zurück in den Vorabscan", OnReturnPreScan);
		}

		private void SetButton(Button hButton, Image hImage, string strText, string strTooltip, EventHandler hClick)
		{
			hButton.Image = hImage;
			hButton.ImageAlign = ContentAlignment.MiddleLeft;
			hButton.TextImageRelation = TextImageRelation.ImageBeforeText;
			hButton.Text = strText;
			hButton.AutoSize = true;
			hButton.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			hButton.FlatStyle = FlatStyle.Flat;
			hButton.FlatAppearance.BorderSize = 0;
			hButton.Margin = new Padding(1);
			hButton.Click += hClick;
			toolTip.SetToolTip(hButton, strTooltip);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.panelButtons = new System.Windows.Forms.FlowLayoutPanel();
			this.buttonFirst = new System.Windows.Forms.Button();
			this.buttonPrevious = new System.Windows.Forms.Button();
			this.labelPage = new System.Windows.Forms.Label();
			this.buttonNext = new System.Windows.Forms.Button();
			this.buttonLast = new System.Windows.Forms.Button();
			this.buttonZoomPlus = new System.Windows.Forms.Button();
			this.buttonZoomMinus = new System.Windows.Forms.Button();
			this.buttonZoomFit = new System.Windows.Forms.Button();
			this.buttonTurnLeft = new System.Windows.Forms.Button();
			this.buttonTurnRight = new System.Windows.Forms.Button();
			this.buttonFullscreen = new System.Windows.Forms.Button();
			this.buttonPrint = new System.Windows.Forms.Button();
			this.buttonOCRVolltext = new System.Windows.Forms.Button();
			this.buttonDelete = new System.Windows.Forms.Button();
			this.buttonReturnPreScan = new System.Windows.Forms.Button();
			this.listDokumente = new System.Windows.Forms.ListBox();
			this.panelView = new System.Windows.Forms.Panel();
			this.zoomPicBox = new Lanravan.UI.Controls.ZoomPicBox();
			this.labelNoDoc = new System.Windows.Forms.Label();
			this.panelButtons.SuspendLayout();
			this.panelView.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelButtons
			// 
			this.panelButtons.AutoSize = true;
			this.panelButtons.Controls.Add(this.buttonFirst);
			this.panelButtons.Controls.Add(this.buttonPrevious);
			this.panelButtons.Controls.Add(this.labelPage);
			this.panelButtons.Controls.Add(this.buttonNext);
			this.panelButtons.Controls.Add(this.buttonLast);
			this.panelButtons.Controls.Add(this.buttonZoomPlus);
			this.panelButtons.Controls.Add(this.buttonZoomMinus);
			this.panelButtons.Controls.Add(this.buttonZoomFit);
			this.panelButtons.Controls.Add(this.buttonTurnLeft);
			this.panelButtons.Controls.Add(this.buttonTurnRight);
			this.panelButtons.Controls.Add(this.buttonFullscreen);
			this.panelButtons.Controls.Add(this.buttonPrint);
			this.panelButtons.Controls.Add(this.buttonOCRVolltext);
			this.panelButtons.Controls.Add(this.buttonDelete);
			this.panelButtons.Controls.Add(this.buttonReturnPreScan);
			this.panelButtons.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelButtons.Name = "panelButtons";
			this.panelButtons.TabIndex = 0;
			// 
			// buttons (image, text and click in InitializeButtons)
			// 
			this.buttonFirst.Name = "buttonFirst";
			this.buttonPrevious.Name = "buttonPrevious";
			this.buttonNext.Name = "buttonNext";
			this.buttonLast.Name = "buttonLast";
			this.buttonZoomPlus.Name = "buttonZoomPlus";
			this.buttonZoomMinus.Name = "buttonZoomMinus";
			this.buttonZoomFit.Name = "buttonZoomFit";
			this.buttonTurnLeft.Name = "buttonTurnLeft";
			this.buttonTurnRight.Name = "buttonTurnRight";
			this.buttonFullscreen.Name = "buttonFullscreen";
			this.buttonPrint.Name = "buttonPrint";
			this.buttonOCRVolltext.Name = "buttonOCRVolltext";
			this.buttonDelete.Name = "buttonDelete";
			this.buttonReturnPreScan.Name = "buttonReturnPreScan";
			// 
			// labelPage
			// 
			this.labelPage.AutoSize = true;
			this.labelPage.Margin = new System.Windows.Forms.Padding(3, 8, 3, 0);
			this.labelPage.Name = "labelPage";
			// 
			// listDokumente
			// 
			this.listDokumente.Dock = System.Windows.Forms.DockStyle.Left;
			this.listDokumente.FormattingEnabled = true;
			this.listDokumente.IntegralHeight = false;
			this.listDokumente.Name = "listDokumente";
			this.listDokumente.Size = new System.Drawing.Size(180, 400);
			this.listDokumente.TabIndex = 1;
			this.listDokumente.Visible = false;
			this.listDokumente.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.OnListFormat);
			this.listDokumente.SelectedIndexChanged += new System.EventHandler(this.OnListSelected);
			this.listDokumente.DoubleClick += new System.EventHandler(this.OnListDoubleClick);
			// 
			// panelView
			// 
			this.panelView.BackColor = System.Drawing.SystemColors.AppWorkspace;
			this.panelView.Controls.Add(this.zoomPicBox);
			this.panelView.Controls.Add(this.labelNoDoc);
			this.panelView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelView.Name = "panelView";
			this.panelView.TabIndex = 2;
			// 
			// zoomPicBox
			// 
			this.zoomPicBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.zoomPicBox.Name = "zoomPicBox";
			this.zoomPicBox.Visible = false;
			// 
			// labelNoDoc
			// 
			this.labelNoDoc.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelNoDoc.Name = "labelNoDoc";
			this.labelNoDoc.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// BelegForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(600, 700);
			this.Controls.Add(this.panelView);
			this.Controls.Add(this.listDokumente);
			this.Controls.Add(this.panelButtons);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "BelegForm";
			this.Text = "BelegForm";
			this.panelButtons.ResumeLayout(false);
			this.panelButtons.PerformLayout();
			this.panelView.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
