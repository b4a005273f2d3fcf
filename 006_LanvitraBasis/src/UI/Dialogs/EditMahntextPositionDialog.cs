/*
 * Shows a scaled preview of a dunning letter page, split into a head strip, a main strip and a
 * footer strip, where the user drags the address, customer number, date, content block, header and
 * footer markers. The constructor loads the stored positions and converts them to preview pixels,
 * and OnSave converts them back and stores them. The mouse handlers share bMoving, iStartX,
 * iStartY and hMovingControl: a mouse-down handler fills them, OnMove moves the grabbed control
 * within its strip while showing centimetre coordinates, and OnUp ends the drag. A letterhead
 * image in the MandantPath folder can be scanned, imported or deleted, and ShowPaper slices it
 * into the three strip backgrounds.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Lanravan.UI;
using Lanvitra.Basis.Enums;
using Lanvitra.Basis.Objekte.Mahnen;
using Lanvitra.Basis.Util;

namespace Lanvitra.Basis.UI.Dialogs
{
	public class EditMahntextPositionDialog : Lanravan.Controls.UI.Dialog
	{
		/// <summary>
		/// True from a mouse-down on a draggable control until mouse-up; OnMove only repositions
		/// while it is set.
		/// </summary>
		protected bool bMoving;

		/// <summary>
		/// Mouse position inside the grabbed control at mouse-down, in that control's own
		/// coordinates, so the grab point stays under the cursor while dragging.
		/// </summary>
		protected int iStartX;

		protected int iStartY;

		/// <summary>
		/// Control being dragged; for any label inside panelBlock this is panelBlock itself, so the
		/// whole block moves together.
		/// </summary>
		protected Control hMovingControl;

		private System.ComponentModel.IContainer components;

		private ToolTip toolTip2;

		private Button buttonSave;

		private Button buttonCancel;

		private Lanravan.UI.Controls.BorderColorPanel borderColorPanel1;

		private Lanravan.UI.Controls.BorderColorPanel panelMainPaper;

		private Label labelDatum;

		private Label labelAdresse;

		private Label labelKundennummer;

		private Panel panelBlock;

		private Label labelReDatum;

		private Label labelRechnungsNr;

		private Label labelTextOben;

		private Label labelTage;

		private Label labelRechngZahlg;

		private Label labelFaellig;

		private Label label12;

		private Label label8;

		private Label label6;

		private Label label5;

		private Label labelM;

		private Label labelZinsen;

		private Label labelTextUnten;

		private Label labelBeruecksichtigt;

		private Label labelZahlbarBis;

		private Label labelMahngebühren;

		private Label labelMahnbetrag;

		private Label labelKopf;

		private Label label1;

		private Lanravan.UI.Controls.BorderColorPanel panelHeadPaper;

		private Lanravan.UI.Controls.BorderColorPanel panelFooterPaper;

		private Label labelFuss;

		private Label labelSaldo;

		private Label labelKoordinaten;

		private Button buttonScan;

		private Button buttonReset;

		private Button buttonImportBrief;

		private OpenFileDialog openFileDialog;

		private Button buttonDeletePaper;

		/// <summary>
		/// Checked state is stored as Firmenpapier; while checked, the header and footer markers
		/// are hidden and the three letterhead buttons are disabled.
		/// </summary>
		private CheckBox checkBox1;

		public EditMahntextPositionDialog()
		{
			InitializeComponent();
			bMoving = false;
			MahntextPosition mahntextPosition = AppContext.Context.DBContext.GetMahntextPosition();
			// Stored positions are divided by 27.043773 to get preview pixels, rounded to the
			// nearest pixel. For example, a stored 1352 gives 49.99, which becomes 50 px. OnSave
			// applies the inverse factor, so an open and save keeps the positions.
			labelAdresse.Location = new Point((int)Math.Round(mahntextPosition.AdresseX / 27.043773), (int)Math.Round(mahntextPosition.AdresseY / 27.043773));
			panelBlock.Location = new Point((int)Math.Round(mahntextPosition.BlockX / 27.043773), (int)Math.Round(mahntextPosition.BlockY / 27.043773));
			labelDatum.Location = new Point((int)Math.Round(mahntextPosition.DatumX / 27.043773), (int)Math.Round(mahntextPosition.DatumY / 27.043773));
			labelFuss.Location = new Point((int)Math.Round(mahntextPosition.SeitenfussX / 27.043773), (int)Math.Round(mahntextPosition.SeitenfussY / 27.043773));
			labelKundennummer.Location = new Point((int)Math.Round(mahntextPosition.KundennummerX / 27.043773), (int)Math.Round(mahntextPosition.KundennummerY / 27.043773));
			labelKopf.Location = new Point((int)Math.Round(mahntextPosition.SeitenkopfX / 27.043773), (int)Math.Round(mahntextPosition.SeitenkopfY / 27.043773));
			// Setting Checked raises CheckedChanged when the value differs, so the visibility and
			// button rules apply before the dialog is shown.
			checkBox1.Checked = mahntextPosition.Firmenpapier;
			ShowPaper();
			toolTip.SetToolTip(buttonScan, Global.RES("IDS_SCAN_MAHNPOS_TOOLTIP"));
			toolTip.SetToolTip(buttonReset, Global.RES("IDS_RESET_MAHNPOS_TOOLTIP"));
			toolTip.SetToolTip(buttonSave, Global.RES("IDS_SAVE_TOOLTIP"));
			toolTip.SetToolTip(buttonCancel, Global.RES("IDS_CANCEL_TOOLTIP"));
		}

		/// <summary>
		/// Locations are relative to each marker's parent strip: labelKopf to panelHeadPaper,
		/// labelFuss to panelFooterPaper, all others to panelMainPaper. buttonSave carries
		/// DialogResult.OK, so the dialog closes after this handler.
		/// </summary>
		private void OnSave(object sender, System.EventArgs e)
		{
			MahntextPosition position = new MahntextPosition();
			// Each preview pixel is multiplied by 27.043773 and rounded, so 50 px saves as 1352.
			// Keep this factor equal to the one in the constructor, or positions shift every time
			// the dialog is opened and saved.
			position.AdresseX = (int)Math.Round(labelAdresse.Location.X * 27.043773);
			position.AdresseY = (int)Math.Round(labelAdresse.Location.Y * 27.043773);
			position.BlockX = (int)Math.Round(panelBlock.Location.X * 27.043773);
			position.BlockY = (int)Math.Round(panelBlock.Location.Y * 27.043773);
			position.DatumX = (int)Math.Round(labelDatum.Location.X * 27.043773);
			position.DatumY = (int)Math.Round(labelDatum.Location.Y * 27.043773);
			position.SeitenfussX = (int)Math.Round(labelFuss.Location.X * 27.043773);
			position.SeitenfussY = (int)Math.Round(labelFuss.Location.Y * 27.043773);
			position.KundennummerX = (int)Math.Round(labelKundennummer.Location.X * 27.043773);
			position.KundennummerY = (int)Math.Round(labelKundennummer.Location.Y * 27.043773);
			position.SeitenkopfX = (int)Math.Round(labelKopf.Location.X * 27.043773);
			position.SeitenkopfY = (int)Math.Round(labelKopf.Location.Y * 27.043773);
			position.Firmenpapier = checkBox1.Checked;
			AppContext.Context.DBContext.SaveMahntextPosition(position);
			UtilCol.DeleteTempScans();
		}

		/// <summary>
		/// BringToFront keeps the dragged control drawn above its siblings in the same strip.
		/// </summary>
		private void OnDown(object sender, MouseEventArgs e)
		{
			((Control)sender).BringToFront();
			bMoving = true;
			iStartX = e.X;
			iStartY = e.Y;
			hMovingControl = (Control)sender;
		}

		private void OnUp(object sender, MouseEventArgs e)
		{
			bMoving = false;
		}

		private void OnMove(object sender, MouseEventArgs e)
		{
			if (bMoving)
			{
				// New location is the old one plus the mouse offset from the grab point; a label
				// at (50,54) grabbed at (10,5) with the mouse now at (14,5) moves to (54,54).
				int iNewX = hMovingControl.Location.X + e.X - iStartX;
				int iNewY = hMovingControl.Location.Y + e.Y - iStartY;
				if (iNewX < 0)
				{
					iNewX = 0;
				}
				if (iNewY < 0)
				{
					iNewY = 0;
				}
				// The head and footer strips are as wide as the main strip (444 px), so one width
				// limit serves all markers.
				iNewX = Math.Min(iNewX, panelMainPaper.Width - hMovingControl.Width);
				// Header and footer markers are limited by the 44 px strip height; the footer
				// strip has the same height, so the head panel's height is used for both. A 25 px
				// high label can reach Y 19 at most.
				if (hMovingControl == labelKopf || hMovingControl == labelFuss)
				{
					iNewY = Math.Min(iNewY, panelHeadPaper.Height - hMovingControl.Height);
				}
				else
				{
					iNewY = Math.Min(iNewY, panelMainPaper.Height - hMovingControl.Height);
				}
				hMovingControl.Location = new Point(iNewX, iNewY);
			}
			// Readout converts pixels to centimetres at 21.0476 px per cm; the main strip adds 2
			// cm and the footer strip adds 27.7 cm for their offsets on the page. For example,
			// mouse at (210,100) on the main strip shows X 9.98 cm, Y 6.75 cm.
			Control c = (Control)sender;
			// True for panelBlock and its child labels; while dragging, the block's top-left
			// corner is shown, and while hovering, the block and label offsets are added to the
			// mouse position.
			bool bInBlock = c == panelBlock || c.Parent == panelBlock;
			if (c == labelKopf)
			{
				labelKoordinaten.Text = "X: " + decimal.Round(new decimal((e.X + c.Location.X) / 21.0476), 2).ToString() + " cm \r\nY: " + decimal.Round(new decimal((e.Y + c.Location.Y) / 21.0476), 2).ToString() + " cm \r\n";
			}
			else if (c == labelFuss)
			{
				labelKoordinaten.Text = "X: " + decimal.Round(new decimal((e.X + c.Location.X) / 21.0476), 2).ToString() + " cm \r\nY: " + decimal.Round(new decimal((e.Y + c.Location.Y) / 21.0476 + 27.7), 2).ToString() + " cm \r\n";
			}
			else if (bInBlock && bMoving)
			{
				labelKoordinaten.Text = "X: " + decimal.Round(new decimal(panelBlock.Location.X / 21.0476), 2).ToString() + " cm \r\nY: " + decimal.Round(new decimal(panelBlock.Location.Y / 21.0476 + 2d), 2).ToString() + " cm \r\n";
			}
			else if (c.Parent == panelBlock)
			{
				labelKoordinaten.Text = "X: " + decimal.Round(new decimal((e.X + panelBlock.Location.X + c.Location.X) / 21.0476), 2).ToString() + " cm \r\nY: " + decimal.Round(new decimal((e.Y + panelBlock.Location.Y + c.Location.Y) / 21.0476 + 2d), 2).ToString() + " cm \r\n";
			}
			else if (bMoving)
			{
				labelKoordinaten.Text = "X: " + decimal.Round(new decimal(c.Location.X / 21.0476), 2).ToString() + " cm \r\nY: " + decimal.Round(new decimal(c.Location.Y / 21.0476 + 2d), 2).ToString() + " cm \r\n";
			}
			else
			{
				labelKoordinaten.Text = "X: " + decimal.Round(new decimal((e.X + c.Location.X) / 21.0476), 2).ToString() + " cm \r\nY: " + decimal.Round(new decimal((e.Y + c.Location.Y) / 21.0476 + 2d), 2).ToString() + " cm \r\n";
			}
			labelKoordinaten.Visible = true;
		}

		/// <summary>
		/// Child labels of panelBlock start a drag of the block. iStartX and iStartY come from the
		/// label, and the following MouseMove events come from the same label, which moves with the
		/// block, so their difference is still the real mouse movement.
		/// </summary>
		private void OnDownBlockLabel(object sender, MouseEventArgs e)
		{
			panelBlock.BringToFront();
			bMoving = true;
			iStartX = e.X;
			iStartY = e.Y;
			hMovingControl = panelBlock;
		}

		/// <summary>
		/// Mouse over an empty strip; e is already in strip coordinates, so only the 2 cm or 27.7
		/// cm strip offset is added.
		/// </summary>
		private void OnMoveOverPaper(object sender, MouseEventArgs e)
		{
			if (sender == panelHeadPaper)
			{
				labelKoordinaten.Text = "X: " + decimal.Round(new decimal(e.X / 21.0476), 2).ToString() + " cm \r\nY: " + decimal.Round(new decimal(e.Y / 21.0476), 2).ToString() + " cm \r\n";
			}
			else if (sender == panelFooterPaper)
			{
				labelKoordinaten.Text = "X: " + decimal.Round(new decimal(e.X / 21.0476), 2).ToString() + " cm \r\nY: " + decimal.Round(new decimal(e.Y / 21.0476 + 27.7), 2).ToString() + " cm \r\n";
			}
			else
			{
				labelKoordinaten.Text = "X: " + decimal.Round(new decimal(e.X / 21.0476), 2).ToString() + " cm \r\nY: " + decimal.Round(new decimal(e.Y / 21.0476 + 2d), 2).ToString() + " cm \r\n";
			}
			labelKoordinaten.Visible = true;
		}

		/// <summary>
		/// Hides the coordinate readout when the mouse leaves any of the three strips.
		/// </summary>
		private void OnLeave(object sender, System.EventArgs e)
		{
			labelKoordinaten.Visible = false;
		}

		/// <summary>
		/// Uses the image's own DPI to turn page centimetres into source pixels: 21 cm by 2 cm from
		/// the top for the head, 25.7 cm starting at 2 cm for the main strip, and 2 cm starting at
		/// 27.7 cm for the footer. At 300 dpi the head source is 2480 x 236 px, scaled into 444 x
		/// 44. If the file is missing, the backgrounds are left unchanged.
		/// </summary>
		private void ShowPaper()
		{
			string strPaperFile = AppContext.Context.MandantPath + "\\Briefpapier.png";
			if (System.IO.File.Exists(strPaperFile))
			{
				Image image = Image.FromStream(UtilCol.FileToStream(strPaperFile));
				float horizontalResolution = image.HorizontalResolution;
				float verticalResolution = image.VerticalResolution;
				Image imageHead = new Bitmap(image, 444, 44);
				Graphics graphics = Graphics.FromImage(imageHead);
				graphics.DrawImage(image, new Rectangle(0, 0, 444, 44), 0, 0, (int)(horizontalResolution * 8.26771654), (int)(verticalResolution * 0.787401575), GraphicsUnit.Pixel);
				Image imageMain = new Bitmap(image, 444, 541);
				graphics = Graphics.FromImage(imageMain);
				graphics.DrawImage(image, new Rectangle(0, 0, 444, 541), 0, (int)(verticalResolution * 0.787401575), (int)(horizontalResolution * 8.26771654), (int)(verticalResolution * 10.1181102), GraphicsUnit.Pixel);
				Image imageFooter = new Bitmap(image, 444, 44);
				graphics = Graphics.FromImage(imageFooter);
				graphics.DrawImage(image, new Rectangle(0, 0, 444, 44), 0, (int)(verticalResolution * 10.9055118), (int)(horizontalResolution * 8.26771654), (int)(verticalResolution * 0.787401575), GraphicsUnit.Pixel);
				panelHeadPaper.BackgroundImage = imageHead;
				panelMainPaper.BackgroundImage = imageMain;
				panelFooterPaper.BackgroundImage = imageFooter;
				// Transparent markers let the letterhead show through them.
				panelBlock.BackColor = Color.Transparent;
				labelKundennummer.BackColor = Color.Transparent;
				labelAdresse.BackColor = Color.Transparent;
				labelDatum.BackColor = Color.Transparent;
				labelKopf.BackColor = Color.Transparent;
				labelFuss.BackColor = Color.Transparent;
			}
		}

		/// <summary>
		/// The old letterhead is removed first, then the first temp file matching ~scan00.* is
		/// copied over. An empty match list throws at index 0 and ends up in the message box.
		/// ShowPaper runs in every case and shows whatever file is left.
		/// </summary>
		private void OnScan(object sender, System.EventArgs e)
		{
			ScanDialog scanDialog = new ScanDialog(ScanType.SimpleScan);
			if (scanDialog.ShowDialog() == DialogResult.OK)
			{
				string strPaperFile = AppContext.Context.MandantPath + "\\Briefpapier.png";
				try
				{
					buttonDeletePaper_Click(sender, e);
					string strScanFile = UtilCol.GetFiles(UtilCol.GetTempPath(), "~scan00.*")[0];
					UtilCol.CopyOverwriteFile(strScanFile, strPaperFile);
				}
				catch (Exception ex)
				{
					MessageBoxEx.Show("Das Briefpapier konnte nicht gespeichert werden, da die Datei nicht kopiert werden konnte:\n\r" + ex.Message);
				}
				ShowPaper();
			}
		}

		private void buttonImportBrief_Click(object sender, System.EventArgs e)
		{
			if (openFileDialog.ShowDialog() == DialogResult.OK)
			{
				string strPaperFile = AppContext.Context.MandantPath + "\\Briefpapier.png";
				try
				{
					// The check compares case-sensitively, so only names ending in lowercase .pdf
					// are refused; the return skips ShowPaper.
					if (openFileDialog.FileName.EndsWith(".pdf"))
					{
						MessageBoxEx.Show("Das Briefpapier konnte nicht gespeichert werden, da die Datei ein PDF-Dokument ist.");
						return;
					}
					buttonDeletePaper_Click(sender, e);
					UtilCol.CopyOverwriteFile(openFileDialog.FileName, strPaperFile);
				}
				catch (Exception ex)
				{
					MessageBoxEx.Show("Das Briefpapier konnte nicht gespeichert werden, da die Datei nicht kopiert werden konnte:\n\r" + ex.Message);
				}
				ShowPaper();
			}
		}

		/// <summary>
		/// buttonCancel carries DialogResult.Cancel, so positions are not stored; only the
		/// temporary scan files are removed.
		/// </summary>
		private void OnCancel(object sender, System.EventArgs e)
		{
			UtilCol.DeleteTempScans();
		}

		/// <summary>
		/// Moves only the preview markers to default pixel positions; nothing is stored until
		/// OnSave runs, and the Firmenpapier checkbox keeps its state.
		/// </summary>
		private void OnReset(object sender, System.EventArgs e)
		{
			labelAdresse.Location = new Point(50, 54);
			labelKundennummer.Location = new Point(50, 162);
			labelDatum.Location = new Point(363, 162);
			panelBlock.Location = new Point(50, 204);
			labelKopf.Location = new Point(10, 14);
			labelFuss.Location = new Point(10, 1);
		}

		/// <summary>
		/// Removes the tooltips added through toolTip in the constructor when the current user
		/// turned hints off; the toolTip2 hints set in InitializeComponent stay.
		/// </summary>
		private void OnShown(object sender, System.EventArgs e)
		{
			if (!AppContext.Context.CurrentBearbeiter.OptionShowTooltips)
			{
				toolTip.RemoveAll();
			}
		}

		/// <summary>
		/// Shortcuts go through PerformClick, so F9, F8 and F6 run the same handlers as the
		/// buttons, including the DialogResult of the save button.
		/// </summary>
		private void OnKeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.F9)
			{
				buttonSave.PerformClick();
				e.Handled = true;
			}
			if (e.KeyCode == Keys.F8)
			{
				buttonScan.PerformClick();
				e.Handled = true;
			}
			if (e.KeyCode == Keys.F6)
			{
				buttonReset.PerformClick();
				e.Handled = true;
			}
		}

		/// <summary>
		/// Strip backgrounds are cleared before the file is deleted; the later ShowPaper call
		/// reloads the image only if the file still exists. OnScan and the import handler also call
		/// this method before copying a new file.
		/// </summary>
		private void buttonDeletePaper_Click(object sender, System.EventArgs e)
		{
			string strPaperFile = AppContext.Context.MandantPath + "\\Briefpapier.png";
			try
			{
				if (System.IO.File.Exists(strPaperFile))
				{
					panelHeadPaper.BackgroundImage = null;
					panelMainPaper.BackgroundImage = null;
					panelFooterPaper.BackgroundImage = null;
					UtilCol.DeleteFile(strPaperFile);
				}
			}
			catch (Exception ex)
			{
				MessageBoxEx.Show("Das Briefpapier konnte nicht gespeichert werden, da die Datei nicht kopiert werden konnte:\n\r" + ex.Message);
			}
			ShowPaper();
		}

		private void checkBox1_CheckedChanged(object sender, System.EventArgs e)
		{
			// Unchecking Firmenpapier shows the header and footer markers again and re-enables
			// scanning, importing and deleting.
			bool visible = checkBox1.CheckState != CheckState.Checked;
			labelFuss.Visible = visible;
			labelKopf.Visible = visible;
			buttonDeletePaper.Enabled = visible;
			buttonImportBrief.Enabled = visible;
			buttonScan.Enabled = visible;
		}

		/// <summary>
		/// Disposes the designer-created components container, which owns toolTip2, before the base
		/// dialog is disposed.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditMahntextPositionDialog));
			this.labelSaldo = new System.Windows.Forms.Label();
			this.toolTip2 = new System.Windows.Forms.ToolTip(this.components);
			this.labelFuss = new System.Windows.Forms.Label();
			this.labelKopf = new System.Windows.Forms.Label();
			this.labelKundennummer = new System.Windows.Forms.Label();
			this.panelBlock = new System.Windows.Forms.Panel();
			this.label1 = new System.Windows.Forms.Label();
			this.labelTextUnten = new System.Windows.Forms.Label();
			this.labelBeruecksichtigt = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.labelZahlbarBis = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.labelM = new System.Windows.Forms.Label();
			this.labelTage = new System.Windows.Forms.Label();
			this.labelReDatum = new System.Windows.Forms.Label();
			this.labelZinsen = new System.Windows.Forms.Label();
			this.labelRechngZahlg = new System.Windows.Forms.Label();
			this.labelRechnungsNr = new System.Windows.Forms.Label();
			this.labelFaellig = new System.Windows.Forms.Label();
			this.labelTextOben = new System.Windows.Forms.Label();
			this.labelMahngebühren = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.labelMahnbetrag = new System.Windows.Forms.Label();
			this.labelDatum = new System.Windows.Forms.Label();
			this.labelAdresse = new System.Windows.Forms.Label();
			this.buttonSave = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.borderColorPanel1 = new Lanravan.UI.Controls.BorderColorPanel();
			this.labelKoordinaten = new System.Windows.Forms.Label();
			this.panelFooterPaper = new Lanravan.UI.Controls.BorderColorPanel();
			this.panelHeadPaper = new Lanravan.UI.Controls.BorderColorPanel();
			this.panelMainPaper = new Lanravan.UI.Controls.BorderColorPanel();
			this.buttonScan = new System.Windows.Forms.Button();
			this.buttonReset = new System.Windows.Forms.Button();
			this.buttonImportBrief = new System.Windows.Forms.Button();
			this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.buttonDeletePaper = new System.Windows.Forms.Button();
			this.checkBox1 = new System.Windows.Forms.CheckBox();
			this.panelBlock.SuspendLayout();
			((System.Windows.Forms.Control)(object)this.borderColorPanel1).SuspendLayout();
			((System.Windows.Forms.Control)(object)this.panelFooterPaper).SuspendLayout();
			((System.Windows.Forms.Control)(object)this.panelHeadPaper).SuspendLayout();
			((System.Windows.Forms.Control)(object)this.panelMainPaper).SuspendLayout();
			base.SuspendLayout();
			this.labelSaldo.AutoSize = true;
			this.labelSaldo.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.labelSaldo.Location = new System.Drawing.Point(323, 75);
			this.labelSaldo.Name = "labelSaldo";
			this.labelSaldo.Size = new System.Drawing.Size(28, 7);
			this.labelSaldo.TabIndex = 39;
			this.labelSaldo.Text = "Saldo";
			this.toolTip2.SetToolTip(this.labelSaldo, "Inhalt");
			this.labelSaldo.MouseDown += new System.Windows.Forms.MouseEventHandler(OnDownBlockLabel);
			this.labelSaldo.MouseMove += new System.Windows.Forms.MouseEventHandler(OnMove);
			this.labelSaldo.MouseUp += new System.Windows.Forms.MouseEventHandler(OnUp);
			this.toolTip2.AutoPopDelay = 20000;
			this.toolTip2.BackColor = System.Drawing.Color.FromArgb(140, 174, 207);
			this.toolTip2.ForeColor = System.Drawing.Color.White;
			this.toolTip2.InitialDelay = 100;
			this.toolTip2.IsBalloon = true;
			this.toolTip2.ReshowDelay = 0;
			this.toolTip2.ShowAlways = true;
			this.labelFuss.BackColor = System.Drawing.Color.FromArgb(239, 243, 231);
			this.labelFuss.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelFuss.Cursor = System.Windows.Forms.Cursors.SizeAll;
			this.labelFuss.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.labelFuss.Location = new System.Drawing.Point(10, 4);
			this.labelFuss.Name = "labelFuss";
			this.labelFuss.Size = new System.Drawing.Size(422, 25);
			this.labelFuss.TabIndex = 39;
			this.labelFuss.Text = "Seitenfuß";
			this.labelFuss.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.toolTip2.SetToolTip(this.labelFuss, "Seitenfuss");
			this.labelFuss.MouseDown += new System.Windows.Forms.MouseEventHandler(OnDown);
			this.labelFuss.MouseMove += new System.Windows.Forms.MouseEventHandler(OnMove);
			this.labelFuss.MouseUp += new System.Windows.Forms.MouseEventHandler(OnUp);
			this.labelKopf.BackColor = System.Drawing.Color.FromArgb(239, 243, 231);
			this.labelKopf.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelKopf.Cursor = System.Windows.Forms.Cursors.SizeAll;
			this.labelKopf.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.labelKopf.Location = new System.Drawing.Point(10, 12);
			this.labelKopf.Name = "labelKopf";
			this.labelKopf.Size = new System.Drawing.Size(422, 25);
			this.labelKopf.TabIndex = 39;
			this.labelKopf.Text = "Seitenkopf";
			this.labelKopf.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.toolTip2.SetToolTip(this.labelKopf, "Seitenkopf");
			this.labelKopf.MouseDown += new System.Windows.Forms.MouseEventHandler(OnDown);
			this.labelKopf.MouseMove += new System.Windows.Forms.MouseEventHandler(OnMove);
			this.labelKopf.MouseUp += new System.Windows.Forms.MouseEventHandler(OnUp);
			this.labelKundennummer.BackColor = System.Drawing.Color.FromArgb(239, 243, 231);
			this.labelKundennummer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelKundennummer.Cursor = System.Windows.Forms.Cursors.SizeAll;
			this.labelKundennummer.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.labelKundennummer.Location = new System.Drawing.Point(24, 144);
			this.labelKundennummer.Name = "labelKundennummer";
			this.labelKundennummer.Size = new System.Drawing.Size(142, 18);
			this.labelKundennummer.TabIndex = 6;
			this.labelKundennummer.Text = "Kundennummer: 1234567890";
			this.labelKundennummer.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.toolTip2.SetToolTip(this.labelKundennummer, "Kundennummer");
			this.labelKundennummer.MouseDown += new System.Windows.Forms.MouseEventHandler(OnDown);
			this.labelKundennummer.MouseMove += new System.Windows.Forms.MouseEventHandler(OnMove);
			this.labelKundennummer.MouseUp += new System.Windows.Forms.MouseEventHandler(OnUp);
			this.panelBlock.BackColor = System.Drawing.Color.FromArgb(239, 243, 231);
			this.panelBlock.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelBlock.Controls.Add(this.label1);
			this.panelBlock.Controls.Add(this.labelTextUnten);
			this.panelBlock.Controls.Add(this.labelBeruecksichtigt);
			this.panelBlock.Controls.Add(this.label12);
			this.panelBlock.Controls.Add(this.labelZahlbarBis);
			this.panelBlock.Controls.Add(this.label8);
			this.panelBlock.Controls.Add(this.label5);
			this.panelBlock.Controls.Add(this.labelM);
			this.panelBlock.Controls.Add(this.labelTage);
			this.panelBlock.Controls.Add(this.labelSaldo);
			this.panelBlock.Controls.Add(this.labelReDatum);
			this.panelBlock.Controls.Add(this.labelZinsen);
			this.panelBlock.Controls.Add(this.labelRechngZahlg);
			this.panelBlock.Controls.Add(this.labelRechnungsNr);
			this.panelBlock.Controls.Add(this.labelFaellig);
			this.panelBlock.Controls.Add(this.labelTextOben);
			this.panelBlock.Controls.Add(this.labelMahngebühren);
			this.panelBlock.Controls.Add(this.label6);
			this.panelBlock.Controls.Add(this.labelMahnbetrag);
			this.panelBlock.Cursor = System.Windows.Forms.Cursors.SizeAll;
			this.panelBlock.Location = new System.Drawing.Point(24, 166);
			this.panelBlock.Name = "panelBlock";
			this.panelBlock.Size = new System.Drawing.Size(375, 230);
			this.panelBlock.TabIndex = 38;
			this.toolTip2.SetToolTip(this.panelBlock, "Inhalt");
			this.panelBlock.MouseDown += new System.Windows.Forms.MouseEventHandler(OnDown);
			this.panelBlock.MouseMove += new System.Windows.Forms.MouseEventHandler(OnMove);
			this.panelBlock.MouseUp += new System.Windows.Forms.MouseEventHandler(OnUp);
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.label1.Location = new System.Drawing.Point(4, 100);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(354, 7);
			this.label1.TabIndex = 51;
			this.label1.Text = "12345                             01.01.2000        01.02.2000              100,00 €            14            0,38 €        100,38 €  1";
			this.toolTip2.SetToolTip(this.label1, "Inhalt");
			this.label1.MouseDown += new System.Windows.Forms.MouseEventHandler(OnDownBlockLabel);
			this.label1.MouseMove += new System.Windows.Forms.MouseEventHandler(OnMove);
			this.label1.MouseUp += new System.Windows.Forms.MouseEventHandler(OnUp);
			this.labelTextUnten.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.labelTextUnten.Location = new System.Drawing.Point(0, 173);
			this.labelTextUnten.Name = "labelTextUnten";
			this.labelTextUnten.Size = new System.Drawing.Size(366, 50);
			this.labelTextUnten.TabIndex = 39;
			this.labelTextUnten.Text = "Sollten Sie die Zahlung bereits veranlaßt haben, betrachten Sie bitte diesen Brief als gegenstandslos.";
			this.toolTip2.SetToolTip(this.labelTextUnten, "Inhalt");
			this.labelTextUnten.MouseDown += new System.Windows.Forms.MouseEventHandler(OnDownBlockLabel);
			this.labelTextUnten.MouseMove += new System.Windows.Forms.MouseEventHandler(OnMove);
			this.labelTextUnten.MouseUp += new System.Windows.Forms.MouseEventHandler(OnUp);
			this.labelBeruecksichtigt.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.labelBeruecksichtigt.Location = new System.Drawing.Point(3, 151);
			this.labelBeruecksichtigt.Name = "labelBeruecksichtigt";
			this.labelBeruecksichtigt.Size = new System.Drawing.Size(297, 18);
			this.labelBeruecksichtigt.TabIndex = 42;
			this.labelBeruecksichtigt.Text = "Zahlungen wurden berücksichtigt bis zum";
			this.labelBeruecksichtigt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.toolTip2.SetToolTip(this.labelBeruecksichtigt, "Inhalt");
			this.labelBeruecksichtigt.MouseDown += new System.Windows.Forms.MouseEventHandler(OnDownBlockLabel);
			this.labelBeruecksichtigt.MouseMove += new System.Windows.Forms.MouseEventHandler(OnMove);
			this.labelBeruecksichtigt.MouseUp += new System.Windows.Forms.MouseEventHandler(OnUp);
			this.label12.AutoSize = true;
			this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.label12.Location = new System.Drawing.Point(318, 138);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(32, 7);
			this.label12.TabIndex = 50;
			this.label12.Text = "202,76 €";
			this.toolTip2.SetToolTip(this.label12, "Inhalt");
			this.label12.MouseDown += new System.Windows.Forms.MouseEventHandler(OnDownBlockLabel);
			this.label12.MouseMove += new System.Windows.Forms.MouseEventHandler(OnMove);
			this.label12.MouseUp += new System.Windows.Forms.MouseEventHandler(OnUp);
			this.labelZahlbarBis.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.labelZahlbarBis.Location = new System.Drawing.Point(3, 132);
			this.labelZahlbarBis.Name = "labelZahlbarBis";
			this.labelZahlbarBis.Size = new System.Drawing.Size(297, 18);
			this.labelZahlbarBis.TabIndex = 41;
			this.labelZahlbarBis.Text = "Fälliger Betrag zahlbar bis zum";
			this.labelZahlbarBis.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.toolTip2.SetToolTip(this.labelZahlbarBis, "Inhalt");
			this.labelZahlbarBis.MouseDown += new System.Windows.Forms.MouseEventHandler(OnDownBlockLabel);
			this.labelZahlbarBis.MouseMove += new System.Windows.Forms.MouseEventHandler(OnMove);
			this.labelZahlbarBis.MouseUp += new System.Windows.Forms.MouseEventHandler(OnUp);
			this.label8.AutoSize = true;
			this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.label8.Location = new System.Drawing.Point(326, 125);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(24, 7);
			this.label8.TabIndex = 47;
			this.label8.Text = "2,00 €";
			this.toolTip2.SetToolTip(this.label8, "Inhalt");
			this.label8.MouseDown += new System.Windows.Forms.MouseEventHandler(OnDownBlockLabel);
			this.label8.MouseMove += new System.Windows.Forms.MouseEventHandler(OnMove);
			this.label8.MouseUp += new System.Windows.Forms.MouseEventHandler(OnUp);
			this.label5.AutoSize = true;
			this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.label5.Location = new System.Drawing.Point(4, 89);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(354, 7);
			this.label5.TabIndex = 42;
			this.label5.Text = "12345                             01.01.2000        01.02.2000              100,00 €            14            0,38 €        100,38 €  1";
			this.toolTip2.SetToolTip(this.label5, "Inhalt");
			this.label5.MouseDown += new System.Windows.Forms.MouseEventHandler(OnDownBlockLabel);
			this.label5.MouseMove += new System.Windows.Forms.MouseEventHandler(OnMove);
			this.label5.MouseUp += new System.Windows.Forms.MouseEventHandler(OnUp);
			this.labelM.AutoSize = true;
			this.labelM.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.labelM.Location = new System.Drawing.Point(350, 75);
			this.labelM.Name = "labelM";
			this.labelM.Size = new System.Drawing.Size(11, 7);
			this.labelM.TabIndex = 40;
			this.labelM.Text = "M";
			this.toolTip2.SetToolTip(this.labelM, "Inhalt");
			this.labelM.MouseDown += new System.Windows.Forms.MouseEventHandler(OnDownBlockLabel);
			this.labelM.MouseMove += new System.Windows.Forms.MouseEventHandler(OnMove);
			this.labelM.MouseUp += new System.Windows.Forms.MouseEventHandler(OnUp);
			this.labelTage.AutoSize = true;
			this.labelTage.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.labelTage.Location = new System.Drawing.Point(247, 75);
			this.labelTage.Name = "labelTage";
			this.labelTage.Size = new System.Drawing.Size(24, 7);
			this.labelTage.TabIndex = 41;
			this.labelTage.Text = "Tage";
			this.labelTage.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.toolTip2.SetToolTip(this.labelTage, "Inhalt");
			this.labelTage.MouseDown += new System.Windows.Forms.MouseEventHandler(OnDownBlockLabel);
			this.labelTage.MouseMove += new System.Windows.Forms.MouseEventHandler(OnMove);
			this.labelTage.MouseUp += new System.Windows.Forms.MouseEventHandler(OnUp);
			this.labelReDatum.AutoSize = true;
			this.labelReDatum.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.labelReDatum.Location = new System.Drawing.Point(91, 75);
			this.labelReDatum.Name = "labelReDatum";
			this.labelReDatum.Size = new System.Drawing.Size(44, 7);
			this.labelReDatum.TabIndex = 39;
			this.labelReDatum.Text = "Re-Datum";
			this.toolTip2.SetToolTip(this.labelReDatum, "Inhalt");
			this.labelReDatum.MouseDown += new System.Windows.Forms.MouseEventHandler(OnDownBlockLabel);
			this.labelReDatum.MouseMove += new System.Windows.Forms.MouseEventHandler(OnMove);
			this.labelReDatum.MouseUp += new System.Windows.Forms.MouseEventHandler(OnUp);
			this.labelZinsen.AutoSize = true;
			this.labelZinsen.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.labelZinsen.ForeColor = System.Drawing.SystemColors.ControlText;
			this.labelZinsen.Location = new System.Drawing.Point(280, 75);
			this.labelZinsen.Name = "labelZinsen";
			this.labelZinsen.Size = new System.Drawing.Size(32, 7);
			this.labelZinsen.TabIndex = 38;
			this.labelZinsen.Text = "Zinsen";
			this.toolTip2.SetToolTip(this.labelZinsen, "Inhalt");
			this.labelZinsen.MouseDown += new System.Windows.Forms.MouseEventHandler(OnDownBlockLabel);
			this.labelZinsen.MouseMove += new System.Windows.Forms.MouseEventHandler(OnMove);
			this.labelZinsen.MouseUp += new System.Windows.Forms.MouseEventHandler(OnUp);
			this.labelRechngZahlg.AutoSize = true;
			this.labelRechngZahlg.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.labelRechngZahlg.Location = new System.Drawing.Point(187, 75);
			this.labelRechngZahlg.Name = "labelRechngZahlg";
			this.labelRechngZahlg.Size = new System.Drawing.Size(61, 7);
			this.labelRechngZahlg.TabIndex = 40;
			this.labelRechngZahlg.Text = "Rechng/Zahlg";
			this.toolTip2.SetToolTip(this.labelRechngZahlg, "Inhalt");
			this.labelRechngZahlg.MouseDown += new System.Windows.Forms.MouseEventHandler(OnDownBlockLabel);
			this.labelRechngZahlg.MouseMove += new System.Windows.Forms.MouseEventHandler(OnMove);
			this.labelRechngZahlg.MouseUp += new System.Windows.Forms.MouseEventHandler(OnUp);
			this.labelRechnungsNr.AutoSize = true;
			this.labelRechnungsNr.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.labelRechnungsNr.Location = new System.Drawing.Point(3, 75);
			this.labelRechnungsNr.Name = "labelRechnungsNr";
			this.labelRechnungsNr.Size = new System.Drawing.Size(65, 7);
			this.labelRechnungsNr.TabIndex = 39;
			this.labelRechnungsNr.Text = "Rechnungs-Nr.";
			this.toolTip2.SetToolTip(this.labelRechnungsNr, "Inhalt");
			this.labelRechnungsNr.MouseDown += new System.Windows.Forms.MouseEventHandler(OnDownBlockLabel);
			this.labelRechnungsNr.MouseMove += new System.Windows.Forms.MouseEventHandler(OnMove);
			this.labelRechnungsNr.MouseUp += new System.Windows.Forms.MouseEventHandler(OnUp);
			this.labelFaellig.AutoSize = true;
			this.labelFaellig.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.labelFaellig.Location = new System.Drawing.Point(143, 75);
			this.labelFaellig.Name = "labelFaellig";
			this.labelFaellig.Size = new System.Drawing.Size(28, 7);
			this.labelFaellig.TabIndex = 39;
			this.labelFaellig.Text = "Fällig";
			this.toolTip2.SetToolTip(this.labelFaellig, "Inhalt");
			this.labelFaellig.MouseDown += new System.Windows.Forms.MouseEventHandler(OnDownBlockLabel);
			this.labelFaellig.MouseMove += new System.Windows.Forms.MouseEventHandler(OnMove);
			this.labelFaellig.MouseUp += new System.Windows.Forms.MouseEventHandler(OnUp);
			this.labelTextOben.Font = new System.Drawing.Font("Microsoft Sans Serif", 5f);
			this.labelTextOben.Location = new System.Drawing.Point(0, 4);
			this.labelTextOben.Name = "labelTextOben";
			this.labelTextOben.Size = new System.Drawing.Size(366, 71);
			this.labelTextOben.TabIndex = 39;
			this.labelTextOben.Text = resources.GetString("labelTextOben.Text");
			this.toolTip2.SetToolTip(this.labelTextOben, "Inhalt");
			this.labelTextOben.MouseDown += new System.Windows.Forms.MouseEventHandler(OnDownBlockLabel);
			this.labelTextOben.MouseMove += new System.Windows.Forms.MouseEventHandler(OnMove);
			this.labelTextOben.MouseUp += new System.Windows.Forms.MouseEventHandler(OnUp);
			this.labelMahngebühren.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.labelMahngebühren.Location = new System.Drawing.Point(3, 119);
			this.labelMahngebühren.Name = "labelMahngebühren";
			this.labelMahngebühren.Size = new System.Drawing.Size(322, 18);
			this.labelMahngebühren.TabIndex = 40;
			this.labelMahngebühren.Text = "Mahngebühren";
			this.labelMahngebühren.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.toolTip2.SetToolTip(this.labelMahngebühren, "Inhalt");
			this.labelMahngebühren.MouseDown += new System.Windows.Forms.MouseEventHandler(OnDownBlockLabel);
			this.labelMahngebühren.MouseMove += new System.Windows.Forms.MouseEventHandler(OnMove);
			this.labelMahngebühren.MouseUp += new System.Windows.Forms.MouseEventHandler(OnUp);
			this.label6.AutoSize = true;
			this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.label6.Location = new System.Drawing.Point(317, 113);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(32, 7);
			this.label6.TabIndex = 46;
			this.label6.Text = "200,76 €";
			this.toolTip2.SetToolTip(this.label6, "Inhalt");
			this.label6.MouseDown += new System.Windows.Forms.MouseEventHandler(OnDownBlockLabel);
			this.label6.MouseMove += new System.Windows.Forms.MouseEventHandler(OnMove);
			this.label6.MouseUp += new System.Windows.Forms.MouseEventHandler(OnUp);
			this.labelMahnbetrag.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.labelMahnbetrag.Location = new System.Drawing.Point(3, 107);
			this.labelMahnbetrag.Name = "labelMahnbetrag";
			this.labelMahnbetrag.Size = new System.Drawing.Size(322, 18);
			this.labelMahnbetrag.TabIndex = 39;
			this.labelMahnbetrag.Text = "Mahnbetrag";
			this.labelMahnbetrag.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.toolTip2.SetToolTip(this.labelMahnbetrag, "Inhalt");
			this.labelMahnbetrag.MouseDown += new System.Windows.Forms.MouseEventHandler(OnDownBlockLabel);
			this.labelMahnbetrag.MouseMove += new System.Windows.Forms.MouseEventHandler(OnMove);
			this.labelMahnbetrag.MouseUp += new System.Windows.Forms.MouseEventHandler(OnUp);
			this.labelDatum.BackColor = System.Drawing.Color.FromArgb(239, 243, 231);
			this.labelDatum.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelDatum.Cursor = System.Windows.Forms.Cursors.SizeAll;
			this.labelDatum.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.labelDatum.Location = new System.Drawing.Point(367, 144);
			this.labelDatum.Name = "labelDatum";
			this.labelDatum.Size = new System.Drawing.Size(52, 18);
			this.labelDatum.TabIndex = 8;
			this.labelDatum.Text = "14.02.2000";
			this.labelDatum.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.toolTip2.SetToolTip(this.labelDatum, "Datum");
			this.labelDatum.MouseDown += new System.Windows.Forms.MouseEventHandler(OnDown);
			this.labelDatum.MouseMove += new System.Windows.Forms.MouseEventHandler(OnMove);
			this.labelDatum.MouseUp += new System.Windows.Forms.MouseEventHandler(OnUp);
			this.labelAdresse.BackColor = System.Drawing.Color.FromArgb(239, 243, 231);
			this.labelAdresse.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelAdresse.Cursor = System.Windows.Forms.Cursors.SizeAll;
			this.labelAdresse.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.labelAdresse.Location = new System.Drawing.Point(51, 41);
			this.labelAdresse.Name = "labelAdresse";
			this.labelAdresse.Size = new System.Drawing.Size(149, 63);
			this.labelAdresse.TabIndex = 5;
			this.labelAdresse.Text = "Max Mustermann\r\nMusterstrasse 1\r\nD 12345 Musterstadt\r\n";
			this.toolTip2.SetToolTip(this.labelAdresse, "Adresse");
			this.labelAdresse.MouseDown += new System.Windows.Forms.MouseEventHandler(OnDown);
			this.labelAdresse.MouseMove += new System.Windows.Forms.MouseEventHandler(OnMove);
			this.labelAdresse.MouseUp += new System.Windows.Forms.MouseEventHandler(OnUp);
			this.buttonSave.BackColor = System.Drawing.Color.FromArgb(127, 146, 160);
			this.buttonSave.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonSave.FlatAppearance.BorderSize = 0;
			this.buttonSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonSave.ForeColor = System.Drawing.Color.White;
			this.buttonSave.Location = new System.Drawing.Point(427, 728);
			this.buttonSave.Name = "buttonSave";
			this.buttonSave.Size = new System.Drawing.Size(100, 25);
			this.buttonSave.TabIndex = 14;
			this.buttonSave.Text = "&Speichern";
			this.buttonSave.UseVisualStyleBackColor = false;
			this.buttonSave.Click += new System.EventHandler(OnSave);
			this.buttonCancel.BackColor = System.Drawing.Color.FromArgb(127, 146, 160);
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.FlatAppearance.BorderSize = 0;
			this.buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonCancel.ForeColor = System.Drawing.Color.White;
			this.buttonCancel.Location = new System.Drawing.Point(533, 728);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(100, 25);
			this.buttonCancel.TabIndex = 15;
			this.buttonCancel.Text = "&Abbrechen";
			this.buttonCancel.UseVisualStyleBackColor = false;
			this.buttonCancel.Click += new System.EventHandler(OnCancel);
			this.borderColorPanel1.BorderColor = System.Drawing.SystemColors.ControlDark;
			((System.Windows.Forms.Panel)(object)this.borderColorPanel1).BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			((System.Windows.Forms.Control)(object)this.borderColorPanel1).Controls.Add(this.labelKoordinaten);
			((System.Windows.Forms.Control)(object)this.borderColorPanel1).Controls.Add(this.panelFooterPaper);
			((System.Windows.Forms.Control)(object)this.borderColorPanel1).Controls.Add(this.panelHeadPaper);
			((System.Windows.Forms.Control)(object)this.borderColorPanel1).Controls.Add(this.panelMainPaper);
			((System.Windows.Forms.Control)(object)this.borderColorPanel1).Location = new System.Drawing.Point(7, 28);
			((System.Windows.Forms.Control)(object)this.borderColorPanel1).Name = "borderColorPanel1";
			((System.Windows.Forms.Control)(object)this.borderColorPanel1).Size = new System.Drawing.Size(626, 633);
			((System.Windows.Forms.Control)(object)this.borderColorPanel1).TabIndex = 13;
			this.labelKoordinaten.Location = new System.Drawing.Point(539, 598);
			this.labelKoordinaten.Name = "labelKoordinaten";
			this.labelKoordinaten.Size = new System.Drawing.Size(79, 30);
			this.labelKoordinaten.TabIndex = 43;
			this.labelKoordinaten.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			((System.Windows.Forms.Control)(object)this.panelFooterPaper).BackColor = System.Drawing.Color.White;
			((System.Windows.Forms.Control)(object)this.panelFooterPaper).BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.panelFooterPaper.BorderColor = System.Drawing.SystemColors.ControlDark;
			((System.Windows.Forms.Panel)(object)this.panelFooterPaper).BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			((System.Windows.Forms.Control)(object)this.panelFooterPaper).Controls.Add(this.labelFuss);
			((System.Windows.Forms.Control)(object)this.panelFooterPaper).Location = new System.Drawing.Point(90, 584);
			((System.Windows.Forms.Control)(object)this.panelFooterPaper).Name = "panelFooterPaper";
			((System.Windows.Forms.Control)(object)this.panelFooterPaper).Size = new System.Drawing.Size(444, 44);
			((System.Windows.Forms.Control)(object)this.panelFooterPaper).TabIndex = 42;
			((System.Windows.Forms.Control)(object)this.panelFooterPaper).MouseLeave += new System.EventHandler(OnLeave);
			((System.Windows.Forms.Control)(object)this.panelFooterPaper).MouseMove += new System.Windows.Forms.MouseEventHandler(OnMoveOverPaper);
			((System.Windows.Forms.Control)(object)this.panelHeadPaper).BackColor = System.Drawing.Color.White;
			((System.Windows.Forms.Control)(object)this.panelHeadPaper).BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.panelHeadPaper.BorderColor = System.Drawing.SystemColors.ControlDark;
			((System.Windows.Forms.Panel)(object)this.panelHeadPaper).BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			((System.Windows.Forms.Control)(object)this.panelHeadPaper).Controls.Add(this.labelKopf);
			((System.Windows.Forms.Control)(object)this.panelHeadPaper).Location = new System.Drawing.Point(90, 1);
			((System.Windows.Forms.Control)(object)this.panelHeadPaper).Name = "panelHeadPaper";
			((System.Windows.Forms.Control)(object)this.panelHeadPaper).Size = new System.Drawing.Size(444, 44);
			((System.Windows.Forms.Control)(object)this.panelHeadPaper).TabIndex = 41;
			((System.Windows.Forms.Control)(object)this.panelHeadPaper).MouseLeave += new System.EventHandler(OnLeave);
			((System.Windows.Forms.Control)(object)this.panelHeadPaper).MouseMove += new System.Windows.Forms.MouseEventHandler(OnMoveOverPaper);
			((System.Windows.Forms.Control)(object)this.panelMainPaper).BackColor = System.Drawing.Color.White;
			((System.Windows.Forms.Control)(object)this.panelMainPaper).BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.panelMainPaper.BorderColor = System.Drawing.SystemColors.ControlDark;
			((System.Windows.Forms.Panel)(object)this.panelMainPaper).BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			((System.Windows.Forms.Control)(object)this.panelMainPaper).Controls.Add(this.labelKundennummer);
			((System.Windows.Forms.Control)(object)this.panelMainPaper).Controls.Add(this.panelBlock);
			((System.Windows.Forms.Control)(object)this.panelMainPaper).Controls.Add(this.labelDatum);
			((System.Windows.Forms.Control)(object)this.panelMainPaper).Controls.Add(this.labelAdresse);
			((System.Windows.Forms.Control)(object)this.panelMainPaper).Location = new System.Drawing.Point(90, 44);
			((System.Windows.Forms.Control)(object)this.panelMainPaper).Name = "panelMainPaper";
			((System.Windows.Forms.Control)(object)this.panelMainPaper).Size = new System.Drawing.Size(444, 541);
			((System.Windows.Forms.Control)(object)this.panelMainPaper).TabIndex = 6;
			((System.Windows.Forms.Control)(object)this.panelMainPaper).MouseLeave += new System.EventHandler(OnLeave);
			((System.Windows.Forms.Control)(object)this.panelMainPaper).MouseMove += new System.Windows.Forms.MouseEventHandler(OnMoveOverPaper);
			this.buttonScan.BackColor = System.Drawing.Color.FromArgb(127, 146, 160);
			this.buttonScan.FlatAppearance.BorderSize = 0;
			this.buttonScan.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonScan.ForeColor = System.Drawing.Color.White;
			this.buttonScan.Location = new System.Drawing.Point(7, 667);
			this.buttonScan.Name = "buttonScan";
			this.buttonScan.Size = new System.Drawing.Size(130, 25);
			this.buttonScan.TabIndex = 16;
			this.buttonScan.Text = "Briefpapier &scannen";
			this.buttonScan.UseVisualStyleBackColor = false;
			this.buttonScan.Click += new System.EventHandler(OnScan);
			this.buttonReset.BackColor = System.Drawing.Color.FromArgb(127, 146, 160);
			this.buttonReset.FlatAppearance.BorderSize = 0;
			this.buttonReset.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonReset.ForeColor = System.Drawing.Color.White;
			this.buttonReset.Location = new System.Drawing.Point(291, 728);
			this.buttonReset.Name = "buttonReset";
			this.buttonReset.Size = new System.Drawing.Size(130, 25);
			this.buttonReset.TabIndex = 17;
			this.buttonReset.Text = "&Zurücksetzen";
			this.buttonReset.UseVisualStyleBackColor = false;
			this.buttonReset.Click += new System.EventHandler(OnReset);
			this.buttonImportBrief.BackColor = System.Drawing.Color.FromArgb(127, 146, 160);
			this.buttonImportBrief.FlatAppearance.BorderSize = 0;
			this.buttonImportBrief.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonImportBrief.ForeColor = System.Drawing.Color.White;
			this.buttonImportBrief.Location = new System.Drawing.Point(7, 698);
			this.buttonImportBrief.Name = "buttonImportBrief";
			this.buttonImportBrief.Size = new System.Drawing.Size(130, 25);
			this.buttonImportBrief.TabIndex = 18;
			this.buttonImportBrief.Text = "Briefpapier &importieren";
			this.buttonImportBrief.UseVisualStyleBackColor = false;
			this.buttonImportBrief.Click += new System.EventHandler(buttonImportBrief_Click);
			this.openFileDialog.AddExtension = false;
			this.openFileDialog.Filter = "Bilddateien (*.BMP;*.JPG;*.JPEG;*.PNG)|*.BMP;*.JPG;*.JPEG;*.PNG";
			this.openFileDialog.RestoreDirectory = true;
			this.openFileDialog.SupportMultiDottedExtensions = true;
			this.openFileDialog.Title = "Briefpapier importieren";
			this.buttonDeletePaper.BackColor = System.Drawing.Color.FromArgb(127, 146, 160);
			this.buttonDeletePaper.FlatAppearance.BorderSize = 0;
			this.buttonDeletePaper.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonDeletePaper.ForeColor = System.Drawing.Color.White;
			this.buttonDeletePaper.Location = new System.Drawing.Point(7, 728);
			this.buttonDeletePaper.Name = "buttonDeletePaper";
			this.buttonDeletePaper.Size = new System.Drawing.Size(130, 25);
			this.buttonDeletePaper.TabIndex = 19;
			this.buttonDeletePaper.Text = "Briefpapier &löschen";
			this.buttonDeletePaper.UseVisualStyleBackColor = false;
			this.buttonDeletePaper.Click += new System.EventHandler(buttonDeletePaper_Click);
			this.checkBox1.Appearance = System.Windows.Forms.Appearance.Button;
			this.checkBox1.BackColor = System.Drawing.Color.FromArgb(127, 146, 160);
			this.checkBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.checkBox1.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.checkBox1.FlatAppearance.BorderSize = 0;
			this.checkBox1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.checkBox1.ForeColor = System.Drawing.Color.White;
			this.checkBox1.Location = new System.Drawing.Point(150, 728);
			this.checkBox1.Margin = new System.Windows.Forms.Padding(0);
			this.checkBox1.Name = "checkBox1";
			this.checkBox1.Size = new System.Drawing.Size(130, 25);
			this.checkBox1.TabIndex = 21;
			this.checkBox1.Text = "Firmenpapier";
			this.checkBox1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.checkBox1.UseVisualStyleBackColor = false;
			this.checkBox1.CheckedChanged += new System.EventHandler(checkBox1_CheckedChanged);
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(647, 760);
			base.Controls.Add(this.checkBox1);
			base.Controls.Add(this.buttonDeletePaper);
			base.Controls.Add(this.buttonImportBrief);
			base.Controls.Add(this.buttonReset);
			base.Controls.Add(this.buttonScan);
			base.Controls.Add(this.buttonSave);
			base.Controls.Add(this.buttonCancel);
			base.Controls.Add(this.borderColorPanel1);
			base.Name = "EditMahntextPositionDialog";
			((System.Windows.Forms.Control)(object)this).Text = "Mahntexte bearbeiten";
			base.Shown += new System.EventHandler(OnShown);
			base.KeyDown += new System.Windows.Forms.KeyEventHandler(OnKeyDown);
			base.Controls.SetChildIndex(this.borderColorPanel1, 0);
			base.Controls.SetChildIndex(this.buttonCancel, 0);
			base.Controls.SetChildIndex(this.buttonSave, 0);
			base.Controls.SetChildIndex(this.buttonScan, 0);
			base.Controls.SetChildIndex(this.buttonReset, 0);
			base.Controls.SetChildIndex(this.buttonImportBrief, 0);
			base.Controls.SetChildIndex(this.buttonDeletePaper, 0);
			base.Controls.SetChildIndex(this.checkBox1, 0);
			this.panelBlock.ResumeLayout(false);
			this.panelBlock.PerformLayout();
			((System.Windows.Forms.Control)(object)this.borderColorPanel1).ResumeLayout(false);
			((System.Windows.Forms.Control)(object)this.panelFooterPaper).ResumeLayout(false);
			((System.Windows.Forms.Control)(object)this.panelHeadPaper).ResumeLayout(false);
			((System.Windows.Forms.Control)(object)this.panelMainPaper).ResumeLayout(false);
			base.ResumeLayout(false);
		}
	}
}
