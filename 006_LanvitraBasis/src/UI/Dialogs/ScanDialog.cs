/*
 * Runs a scan from a settings dialog and files the resulting pages into the application's current
 * booking data. The constructors load the scan options from AppContext.Context.Options into the
 * controls. They also show or hide the replace/append choices and the side-document button
 * depending on the scan type and the current pool, and the second constructor turns on a batch
 * mode that saves each scanned document as its own booking. The scan handlers first validate input
 * with CheckForInputErrors, then call DoScan, which clears old ~scan files from the temp folder,
 * drives either the WIA or the native scanner call, and waits for output. Callers then read the
 * pages back as ~scan00.*, ~scan01.* and so on, attaching them as main pages (OnSave), encrypted
 * side documents (OnScanAuszug) or per-document bookings (DoOCRStapelScan). Finally SaveSettings
 * offers to persist changed scan options, and its answer decides whether Close is called.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

using Lanvitra.Basis;
using Lanravan.Controls.UI;
using Lanravan.UI;
using Lanvitra.Basis.Enums;
using Lanvitra.Basis.Objekte;
using Lanvitra.Basis.Objekte.Buchungen;
using Lanvitra.Basis.Objekte.Konten;
using Lanvitra.Basis.Util;

namespace Lanvitra.Basis.UI.Dialogs
{
	public class ScanDialog : Dialog
	{
    /// <summary>
    /// Controls the side-document button, the replace/append choices and whether OnSave attaches
    /// pages. OnSave compares it by order (greater than SimpleScan), so the member order of
    /// ScanType matters.
    /// </summary>
    protected ScanType m_ScanType;

    /// <summary>
    /// Set by OnSave before its checks and cleared on each path that does not reach Close, so a
    /// repeated Start during a run returns at once. OnScanAuszug does not use it.
    /// </summary>
    protected bool m_bScanning;

    /// <summary>
    /// Batch flag, set only by the second constructor; OnSave takes the batch path only when it is
    /// set, TOCR is available and an OCR option is on.
    /// </summary>
    protected bool m_bOCRScanning;
    /// <summary>
    /// Type written onto every booking the batch scan fills.
    /// </summary>
    protected BuchungsType m_BuchType;
    /// <summary>
    /// When true, batch-scanned bookings whose ID is -1 get a SortID one above the highest among
    /// the open bookings.
    /// </summary>
    public bool IsDBoxMode = false;

		private System.ComponentModel.Container components = null;
    private System.Windows.Forms.Button buttonCancel;
    private System.Windows.Forms.Button buttonSave;
    private System.Windows.Forms.Button buttonSelect;
    private Lanravan.UI.Controls.BorderColorPanel borderColorPanel1;
    private Lanravan.UI.Controls.EnterToTabTextBox editPages;
    private System.Windows.Forms.Label labelDokInfo;
    private System.Windows.Forms.Label label5;
    private System.Windows.Forms.Label labelPagesInfo;
    private Lanravan.UI.Controls.EnterToTabComboBox comboType;
    private Lanravan.UI.Controls.EnterToTabComboBox comboResolution;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.RadioButton radioReplace;
    private System.Windows.Forms.RadioButton radioAppend;
    private System.Windows.Forms.CheckBox checkSoftware;
    private System.Windows.Forms.CheckBox checkDuplex;
    private System.Windows.Forms.CheckBox checkFeeder;
    private System.Windows.Forms.Label label6;
    private Lanravan.UI.Controls.BorderColorPanel borderColorPanel2;
    private System.Windows.Forms.Button buttonNebendok;
    private Lanravan.UI.Controls.EnterToTabTextBox editPageCount;
    private System.Windows.Forms.CheckBox checkBoxScanMultiPage;
        #region Public Methods

    /// <summary>
    /// Normal mode: the document-count box stays hidden and disabled, and all six scan options,
    /// including the multipage flag, are loaded into the controls.
    /// </summary>
    public ScanDialog(ScanType scanType)
    {
      m_ScanType = scanType;
      m_bScanning = false;
      using (new WaitCursor())
      {
        InitializeComponent();

        editPages.Text = string.Empty;
        editPageCount.Enabled = false;
        editPageCount.Visible = false;

        toolTip.SetToolTip(this.buttonSave, Global.RES("IDS_SCAN_TOOLTIP"));
        toolTip.SetToolTip(this.buttonCancel, Global.RES("IDS_CANCEL_TOOLTIP"));

        KasseKonto kasseKonto = null;
        if (AppContext.Context.CurrentPool != null && AppContext.Context.CurrentPool.KasseKonto != null)
        {
          kasseKonto = AppContext.Context.CurrentPool.KasseKonto;
        }

        // The side-document button appears for bank scans, and for cash scans only when the
        // current pool has no KasseKonto; it is enabled only while the current booking's ID is -1.
        // F7 in OnKeyDown checks both states.
        if (m_ScanType == ScanType.BankScan || ((m_ScanType == ScanType.KasseScan) && (kasseKonto == null)))
        {
          buttonNebendok.Visible = true;
          buttonNebendok.Enabled = (AppContext.Context.CurrentBuchung.ID == -1);
        }

        if (m_ScanType == ScanType.BankScan)
        {
          buttonNebendok.Text = Global.RES("IDS_SCAN_NEXT_BANK_AUSZUG");
          toolTip.SetToolTip(this.buttonNebendok, Global.RES("IDS_SCAN_NEXT_BANK_AUSZUG_TOOLTIP"));
        }
        else if (m_ScanType == ScanType.KasseScan)
        {
          buttonNebendok.Text = Global.RES("IDS_SCAN_NEXT_KASSE_PAGE");
          toolTip.SetToolTip(this.buttonNebendok, Global.RES("IDS_SCAN_NEXT_KASSE_PAGE_TOOLTIP"));
        }

        // A stored resolution of 100 is shown as 150, the lowest list entry; any other stored
        // value, e.g. 300, is shown as is. The combo is editable, so an unlisted value such as 250
        // also shows unchanged.
        comboResolution.Text = (AppContext.Context.Options.ScanResolution == 100 ? 150 : AppContext.Context.Options.ScanResolution).ToString();
        // The stored color depth is used directly as the index into black/white, 256 greys and
        // color (0 to 2).
        comboType.SelectedIndex = AppContext.Context.Options.ScanColorDepth;
        checkFeeder.Checked = AppContext.Context.Options.ScanFeeder;
        checkDuplex.Checked = AppContext.Context.Options.ScanDuplex;
        checkSoftware.Checked = AppContext.Context.Options.ScanSoftware;
        checkBoxScanMultiPage.Checked = AppContext.Context.Options.ScanUseMultipage;

        // Subscribed only after the stored resolution is placed, so loading the form never raises
        // the high-DPI warning.
        comboResolution.SelectedIndexChanged += OnDPIChanged;

        // Both choices show only when there is a current page (CurrentBeleg not -1) and the scan
        // type is not None.
        radioAppend.Visible = (AppContext.Context.CurrentBeleg != -1) && (m_ScanType != ScanType.None);
        radioReplace.Visible = (AppContext.Context.CurrentBeleg != -1) && (m_ScanType != ScanType.None);

        // CurrentBeleg is zero-based, so a current page 0 is shown as "from page 1".
        if (m_ScanType != ScanType.None)
          radioReplace.Text = string.Format(Global.RES("IDS_REPLACE_PAGES_FROM"), AppContext.Context.CurrentBeleg + 1);

        editPages.SelectAll();
      }
    }

    /// <summary>
    /// Batch mode: the same setup, except that the pages box now describes the pages of each
    /// document and the document-count box is shown, empty by default. The multipage checkbox is
    /// not loaded from the options here.
    /// </summary>
    public ScanDialog(ScanType scanType, bool bOCRStapel, BuchungsType buchType)
    {
      m_ScanType = scanType;
      m_bScanning = false;
      m_bOCRScanning = bOCRStapel;
      m_BuchType = buchType;

      using (new WaitCursor())
      {
        InitializeComponent();

        editPages.Text = string.Empty;
        // An empty document count later means automatic end detection in DoOCRStapelScan, so the
        // designer default of 1 is cleared below.
        if (bOCRStapel)
        {
          labelDokInfo.Text = "Dokument besteht aus Seite(n)   (z.B. 2 oder 1+, 1)";
          label5.Visible = false;
          labelPagesInfo.Text = "Anzahl Dokumente, wenn leer automatisch Enderkennung";
          editPages.EnterIsTab = true;
          editPageCount.EnterIsTab = false;
          editPageCount.Text = string.Empty;
        }
        else
        {
          editPageCount.Enabled = false;
          editPageCount.Visible = false;
        }

        toolTip.SetToolTip(this.buttonSave, Global.RES("IDS_SCAN_TOOLTIP"));
        toolTip.SetToolTip(this.buttonCancel, Global.RES("IDS_CANCEL_TOOLTIP"));

        KasseKonto kasseKonto = null;
        if (AppContext.Context.CurrentPool != null && AppContext.Context.CurrentPool.KasseKonto != null)
        {
          kasseKonto = AppContext.Context.CurrentPool.KasseKonto;
        }

        if (m_ScanType == ScanType.BankScan || ((m_ScanType == ScanType.KasseScan) && (kasseKonto == null)))
        {
          buttonNebendok.Visible = true;
          buttonNebendok.Enabled = (AppContext.Context.CurrentBuchung.ID == -1);
        }

        if (m_ScanType == ScanType.BankScan)
        {
          buttonNebendok.Text = Global.RES("IDS_SCAN_NEXT_BANK_AUSZUG");
          toolTip.SetToolTip(this.buttonNebendok, Global.RES("IDS_SCAN_NEXT_BANK_AUSZUG_TOOLTIP"));
        }
        else if (m_ScanType == ScanType.KasseScan)
        {
          buttonNebendok.Text = Global.RES("IDS_SCAN_NEXT_KASSE_PAGE");
          toolTip.SetToolTip(this.buttonNebendok, Global.RES("IDS_SCAN_NEXT_KASSE_PAGE_TOOLTIP"));
        }

        comboResolution.Text = (AppContext.Context.Options.ScanResolution == 100 ? 150 : AppContext.Context.Options.ScanResolution).ToString();
        comboType.SelectedIndex = AppContext.Context.Options.ScanColorDepth;
        checkFeeder.Checked = AppContext.Context.Options.ScanFeeder;
        checkDuplex.Checked = AppContext.Context.Options.ScanDuplex;
        checkSoftware.Checked = AppContext.Context.Options.ScanSoftware;

        comboResolution.SelectedIndexChanged += OnDPIChanged;

        radioAppend.Visible = (AppContext.Context.CurrentBeleg != -1) && (m_ScanType != ScanType.None);
        radioReplace.Visible = (AppContext.Context.CurrentBeleg != -1) && (m_ScanType != ScanType.None);

        if (m_ScanType != ScanType.None)
          radioReplace.Text = string.Format(Global.RES("IDS_REPLACE_PAGES_FROM"), AppContext.Context.CurrentBeleg + 1);

        editPages.SelectAll();
      }
    }

    #endregion Public Methods

    #region Protected Methods

    /// <summary>
    /// Wired to the form and most input controls. Enter and F8 both start the scan through
    /// buttonSave, and F7 triggers the side-document button only when it is both visible and
    /// enabled. Other keys pass through unhandled.
    /// </summary>
    private void OnKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
    {
      if (e.KeyCode == Keys.Enter)
      {
        buttonSave.PerformClick();
        e.Handled = true;
        return;
      }

      if (e.KeyCode == Keys.F8)
      {
        buttonSave.PerformClick();
        e.Handled = true;
        return;
      }

      if (e.KeyCode == Keys.F7)
      {
        if (buttonNebendok.Enabled && buttonNebendok.Visible)
        {
          buttonNebendok.PerformClick();
          e.Handled = true;
          return;
        }    
      }
    }

    /// <summary>
    /// Returns the scanner call's result, which callers treat as success only when it is 1. It
    /// returns 0 when the user cancels after a cleanup error, and -1000 when the output check finds
    /// no finished files.
    /// </summary>
    private int DoScan()
    {
      // Output base name in the temp folder; callers read the pages back as ~scan00.*, ~scan01.*
      // and so on.
      string scanFile = UtilCol.GetTempPath() + "~scan";
      string pages;

      // Removes every leftover ~scan file first, so later file counts and lookups see only this
      // scan's pages. The loop repeats only when the user picks Retry after an IO or access error.
      for (; ; )
      {
        try
        {
          string[] files = UtilCol.GetFiles(UtilCol.GetTempPath(), "~scan*");

          foreach (string filename in files)
          {
            // An exception from a single delete is swallowed; only errors from listing the folder
            // reach the Retry prompt.
            try
            {
              UtilCol.DeleteFile(filename);
            }
            catch (Exception) { }
          }
        }
        catch (System.IO.IOException exc)
        {
          UtilCol.LogException(exc);
          DialogResult dr = MessageBoxEx.Show(string.Format(Global.RES("IDS_IO_EXCEPTION"), Application.StartupPath, exc.Message), Global.RES("IDS_IO_ERROR_TITLE"), MessageBoxButtons.RetryCancel, MessageBoxIcon.Warning);

          if (dr == DialogResult.Retry)
          {
            continue;
          }

          return 0;
        }
        catch (System.UnauthorizedAccessException uexc)
        {
          UtilCol.LogException(uexc);
          DialogResult dr = MessageBoxEx.Show(string.Format(Global.RES("IDS_IO_EXCEPTION"), Application.StartupPath, uexc.Message), Global.RES("IDS_IO_ERROR_TITLE"), MessageBoxButtons.RetryCancel, MessageBoxIcon.Warning);

          if (dr == DialogResult.Retry)
          {
            continue;
          }

          return 0;
        }

        break;
      }

      // The pages text goes to the scanner unchanged, e.g. "1+, 1"; an empty box is passed as an
      // empty string.
      pages = editPages.Text;

      int nResult = 0;

      try
      {
        if (AppContext.Context.Options.UseWIAScan)
        {
          // Both scanner paths get the feeder as 1 or 0 and the software checkbox inverted
          // (checked gives 0). The resolution text is converted after CheckForInputErrors has
          // accepted it. Width and height are stored in hundredths, so a ScanWidth of 2100 becomes
          // 21.0.
          nResult = UtilCol.ScanDocWIA(scanFile, pages, 0, (checkFeeder.Checked) ? 1 :0, checkDuplex.Checked, comboType.SelectedIndex, AppContext.Context.Options.ScanForceDuplex,
                          AppContext.Context.Options.ScanDefaults, Convert.ToInt32(comboResolution.Text), AppContext.Context.Options.ScanDisableAutoFeed, (checkSoftware.Checked == true) ? 0 : 1,
                          AppContext.Context.Options.ScanNoMessages, AppContext.Context.Options.ScanUseInches, AppContext.Context.Options.ScannerName,
                          (float) (AppContext.Context.Options.ScanWidth / 100.0), (float) (AppContext.Context.Options.ScanHeight / 100.0));

        }
        else
        {
          StringBuilder strLog = new StringBuilder();
                  
          strLog.AppendLine(scanFile);
        
          nResult = NativeMethods.ScanDocProperty(scanFile, pages, 0, (checkFeeder.Checked) ? 1 :0, checkDuplex.Checked, comboType.SelectedIndex, AppContext.Context.Options.ScanForceDuplex,
                            AppContext.Context.Options.ScanDefaults, Convert.ToInt32(comboResolution.Text), AppContext.Context.Options.ScanDisableAutoFeed, (checkSoftware.Checked == true) ? 0 : 1,
                            AppContext.Context.Options.ScanNoMessages, AppContext.Context.Options.ScanUseInches, AppContext.Context.Options.ScanUseMultipage, "",
                            (float) (AppContext.Context.Options.ScanWidth / 100.0), (float) (AppContext.Context.Options.ScanHeight / 100.0));
        }
      }
      catch (DllNotFoundException)
      {
        // With the scan library missing, the user may start the update download. nResult stays 0,
        // but the output check below still runs.
        if (MessageBoxEx.Show(this, Global.RES("IDS_SCAN_DLL_NOT_FOUND"), Global.RES("IDS_ERROR"), MessageBoxIcon.Error) != DialogResult.Cancel)
        {
          try
          {
            UtilCol.StartProcess("https://downloads.updateserver.example/Update.exe", null);
          }
          catch (Exception)
          {
            MessageBoxEx.Show(this, Global.RES("IDS_SCAN_DLL_NOT_FOUND_START_ERROR"), Global.RES("IDS_ERROR"), MessageBoxIcon.Error);
          }
        }
      }
      catch (SEHException exc)
      {
        UtilCol.LogException(exc);
        MessageBoxEx.Show(this, Global.RES("IDS_SCAN_ERROR"), Global.RES("IDS_ERROR"), MessageBoxIcon.Error);
      }

      // Waits for output with up to three checks. Any .bmp counts as still converting and costs a
      // 1 s pause, a folder with other files returns the scanner result, and an empty folder costs
      // 2 s. With nothing arriving, the method gives up after about 6 s with -1000.
      int iTry = 1;
      while (iTry <= 3)
      {
        string[] files = UtilCol.GetFiles(UtilCol.GetTempPath(), "~scan*.*");
        bool bConverting = false;

        foreach (string filename in files)
        {
          if (filename.EndsWith(".bmp"))
          {
            bConverting = true;
            break;
          }
        }

        if (bConverting)
        {
          System.Threading.Thread.Sleep(1000);
          iTry++;
          continue;
        }

        if (files.Length != 0)
          return nResult;

        System.Threading.Thread.Sleep(2000);
        iTry++;
      }

      return -1000;
    }

    /// <summary>
    /// Returns true when input is bad, after showing the message and focusing the field at fault;
    /// false means the scan may start. An empty pages box is allowed and means the page count comes
    /// from the files.
    /// </summary>
    private bool CheckForInputErrors()
    {
      if (editPages.Text == "0")
      {
        MessageBoxEx.Show(this, Global.RES("IDS_ENTER_PAGES"), Global.RES("IDS_INPUT_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
        editPages.Focus();
        editPages.SelectAll();

        return true;
      }

      if (!String.IsNullOrWhiteSpace(editPages.Text))
      {
        try
        {
          // Only checks that the digits form a number: "1+, 1" becomes "11" and passes, while
          // "2-3" fails. Because the parts are joined first, a list like "99999,99999" becomes
          // 9999999999, overflows Int32 and is rejected too.
          Convert.ToInt32(editPages.Text.Replace("+","").Replace(",","").Replace(" ",""));
        }
        catch (Exception)
        {
          MessageBoxEx.Show(this, Global.RES("IDS_ENTER_PAGES"), Global.RES("IDS_INPUT_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
          editPages.Focus();
          editPages.SelectAll();

          return true;
        }
      }

      // Empty or "0" is rejected here, because the parse below would accept "0".
      if ((comboResolution.Text.Length == 0) || (comboResolution.Text == "0"))
      {
        MessageBoxEx.Show(this, Global.RES("IDS_ENTER_DPI"), Global.RES("IDS_INPUT_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
        comboResolution.Focus();
        comboResolution.SelectAll();

        return true;
      }

      try
      {
        Convert.ToInt32(comboResolution.Text);
      }
      catch (Exception)
      {
        MessageBoxEx.Show(this, Global.RES("IDS_ENTER_DPI"), Global.RES("IDS_INPUT_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
        comboResolution.Focus();
        comboResolution.SelectAll();

        return true;
      }

      return false;
    }

    // true wenn close, false wenn weitermachen
    private bool SaveSettings()
    {
      // feststellen, ob Einstellungen geändert wurde
      if ((comboResolution.Text != AppContext.Context.Options.ScanResolution.ToString() ||
          (comboType.SelectedIndex != AppContext.Context.Options.ScanColorDepth) ||
          (checkFeeder.Checked != AppContext.Context.Options.ScanFeeder) ||
          (checkDuplex.Checked != AppContext.Context.Options.ScanDuplex) ||
          (checkSoftware.Checked != AppContext.Context.Options.ScanSoftware))
          || (checkBoxScanMultiPage.Checked != AppContext.Context.Options.ScanUseMultipage)
        )
        {
          // A difference in any of the six controls from the stored options triggers the question.
          // Cancel returns false, so the caller skips Close. Yes writes all six and persists them
          // with SaveRegistryOptions, and No keeps the stored options and returns true.
          DialogResult dr = MessageBoxEx.Show(this, Global.RES("IDS_SAVE_SCAN_CHANGES_QUESTION"), Global.RES("IDS_QUESTION"), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
          if (dr == DialogResult.Cancel)
          {
            return false;
          }
          if (dr == DialogResult.Yes)
          {
            AppContext.Context.Options.ScanResolution = Convert.ToInt32(comboResolution.Text);
            AppContext.Context.Options.ScanColorDepth = comboType.SelectedIndex;
            AppContext.Context.Options.ScanFeeder = checkFeeder.Checked;
            AppContext.Context.Options.ScanDuplex = checkDuplex.Checked;
            AppContext.Context.Options.ScanSoftware = checkSoftware.Checked;
            AppContext.Context.Options.ScanUseMultipage = checkBoxScanMultiPage.Checked;
            AppContext.Context.Options.SaveRegistryOptions();
          }
        }
      return true;
    }

    /// <summary>
    /// Sums the comma-separated parts of the pages box, counting a part with "+" twice: "2, 1+"
    /// gives 2 + 1 + 1 = 4. Parts that do not parse add nothing, and an empty box gives 0.
    /// </summary>
    private int GetPageCount()
    {
      string seitenString = this.editPages.Text;
      int iCount = 0;

      string[] strSeiten = seitenString.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);
      foreach (string strSeite in strSeiten)
      {
        string strTemp = strSeite;
        bool bDoppelt = false;

        if (strTemp.Contains("+"))
        {
          strTemp = strTemp.Replace("+", "");
          bDoppelt = true;
        }

        strTemp = strTemp.Trim();

        try
        {
          iCount = iCount + Convert.ToInt32(strTemp);
          if (bDoppelt)
          {
            iCount = iCount + Convert.ToInt32(strTemp);
          }
        }
        catch (System.Exception)
        {
        }
      }

      return iCount;
    }

    private void OnSave(object sender, System.EventArgs e)
    {
      if (m_bScanning) return;
      if (UtilCol.Assert(AppContext.Context != null, "AppContext.Context == null")) return;

      // Only one of these checks applies per mode: batch mode needs Options, normal mode needs a
      // current booking, except a simple scan, whose pages its caller takes from the temp folder.
      if (UtilCol.Assert(!m_bOCRScanning || AppContext.Context.Options != null, "AppContext.Context.Options == null")) return;
      if (UtilCol.Assert(m_bOCRScanning || m_ScanType == ScanType.SimpleScan || AppContext.Context.CurrentBuchung != null, "AppContext.Context.CurrentBuchung == null")) return;

      // Set before validation; every early return below clears it again.
      m_bScanning = true;

      if (CheckForInputErrors())
      {
        m_bScanning = false;
        return;
      }

      // Replacing needs an explicit Yes; No clears the flag and returns without scanning.
      if (m_ScanType != ScanType.None && (radioReplace.Checked == true))
      {
        if (MessageBoxEx.Show(this, Global.RES("IDS_OVERWRITING_EXISTING_DOCUMENTS"), Global.RES("IDS_WARNING"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
        {
          m_bScanning = false;
          return;
        }
      }

      // Batch mode runs only when TOCR is available and an OCR option is on; otherwise a batch
      // dialog falls through to a normal scan. Any exception from the batch scan is swallowed and
      // the result is set to OK regardless.
      if (m_bOCRScanning && UtilCol.TOCRAvailable())
      {
        if (AppContext.Context.Options.OCRErkennung || AppContext.Context.Options.OCRPermanent)
        {
          try
          {
            DoOCRStapelScan();  
          }
          catch (System.Exception) 
          { }

          this.DialogResult = System.Windows.Forms.DialogResult.OK;

          if (SaveSettings())
          {
            this.Close();
            return;
          }
          
          m_bScanning = false;
          
          return;
        }
      }

      int nResult = DoScan();

      using (new WaitCursor())
      {
        string pathname = UtilCol.GetTempPath();
        // bei Erfolg wurde keine pdf Datei geöffnet

        if (nResult == 1 && m_ScanType > ScanType.SimpleScan)
        {
          int iPageAnzahl;

          // With an empty pages box, the page count is the number of files found; otherwise it
          // comes from GetPageCount, e.g. "1+, 1" gives 3, looked up as ~scan00 to ~scan02.
          if (String.IsNullOrWhiteSpace(editPages.Text))
          {
            iPageAnzahl = UtilCol.GetFiles(pathname, "~scan*.*").Length;
          }
          else
          {
            iPageAnzahl = GetPageCount();
          }

          for (int i = 0; i < iPageAnzahl; i++)
          {
            // bei Scan kann auch PDF kommen
            string filename = string.Format("~scan{0:D2}.*", i);
            string[] foundFiles = UtilCol.GetFiles(pathname, filename);

            if (foundFiles?.Length > 0)
            {
              filename = foundFiles[0];

              if (!string.IsNullOrWhiteSpace(filename) && File.Exists(filename))
              {

                if (AppContext.Context.CurrentBuchung.AddNewBelegFile(filename))
                {
                  // Flag fuer die OCR Erkennung den Status fuer die Hauptbelegezeigung mindestens auf geändert stehen zu lassen
                  AppContext.Context.CurrentBuchungChanged = true;
                }

                // The code treats the newly added page as the last main page, index
                // HauptdokumentAnzahl - 1, and swaps it into position CurrentBeleg + i before
                // removing the old page, which is now last. Example: with 5 pages, CurrentBeleg 1
                // and i 0, there are 6 pages after adding; since 1 < 5, pages 1 and 5 swap and the
                // old page 1 is dropped. When the target is already the last index, the new page
                // simply stays appended.
                if (radioReplace.Checked)
                {
                  if (i + AppContext.Context.CurrentBeleg < AppContext.Context.CurrentBuchung.HauptdokumentAnzahl - 1)
                  {
                    AppContext.Context.CurrentBuchung.SwitchBelege(i + AppContext.Context.CurrentBeleg, AppContext.Context.CurrentBuchung.HauptdokumentAnzahl - 1);
                    AppContext.Context.CurrentBuchung.RemoveBeleg(AppContext.Context.CurrentBuchung.HauptdokumentAnzahl - 1);
                  }
                }
              }
            }
          }

          // Afterwards the first page is selected, or -1 when the booking has none.
          AppContext.Context.CurrentBeleg = -1;
          if (AppContext.Context.CurrentBuchung.GetBelegCount() > 0)
            AppContext.Context.CurrentBeleg = 0;

          this.DialogResult = DialogResult.OK;
        }
        else if (nResult != 1)
        {
          // Any scanner result other than 1 ends as Abort.
          this.DialogResult = DialogResult.Abort;
        }
        else
        {
          this.DialogResult = DialogResult.OK;
        }
      }

      // Einstellungen speichern bzw. nachfragen
      if (SaveSettings())
      {
        this.Close();
      }
      else
      {
        m_bScanning = false;
      }
    }

    /// <summary>
    /// Scans side documents for the current booking and ends with DialogResult Ignore, which sets
    /// it apart from OnSave's OK. Unlike OnSave, it has no m_bScanning guard and no replace choice.
    /// </summary>
    private void OnScanAuszug(object sender, System.EventArgs e)
    {
      if (CheckForInputErrors())
      {
        return;
      }

      int nResult = DoScan();

      using (new WaitCursor())
      {
        string pathname = UtilCol.GetTempPath();

        if (nResult == 1)
        {
          // All existing side documents are removed only after a successful scan, so a failed scan
          // leaves them in place.
          AppContext.Context.CurrentBuchung.RemoveNebenBelege();

          // Each page is copied, encrypted, to this base name plus the page index and the
          // extension from GetExtensionWithDAT, then linked to the booking; an existing file of
          // that name is overwritten.
          string newname = AppContext.Context.GetNextFreeNebendokFileName(AppContext.Context.CurrentPool.ID);
          int iPageAnzahl = GetPageCount();

          // GetPageCount runs first, and an empty pages box then replaces its 0 with the number of
          // scan files.
          if (String.IsNullOrEmpty(editPages.Text))
          {
            iPageAnzahl = UtilCol.GetFiles(pathname, "~scan*.*").Length;
          }
          
          for (int i = 0; i < iPageAnzahl; i++)
          {
            // bei Scan kann auch PDF kommen
            string filename = string.Format("~scan{0:D2}.*", i);
            string[] foundFiles = UtilCol.GetFiles(pathname, filename);

            if (foundFiles.Length > 0)
            {
              filename = foundFiles[0];

              if (File.Exists(filename))
              {
                string extension = UtilCol.GetExtensionWithDAT(filename);
                UtilCol.CopyOverwriteFile(UtilCol.EnCryptFileToTempFile(filename), newname + i + extension);
                AppContext.Context.CurrentBuchung.AddNewNebenBelegLink(newname + i + extension);
              }
            }
          }

          if (AppContext.Context.CurrentBuchung.GetBelegCount() > 0)
            AppContext.Context.CurrentBeleg = 0;

          this.DialogResult = DialogResult.Ignore;
        }
        else if (nResult != 1)
        {
          this.DialogResult = DialogResult.Abort;
        }
        else
        {
          this.DialogResult = DialogResult.Ignore;
        }

        // Einstellungen speichern bzw. nachfragen
        if (!SaveSettings())
        {
          // Cancel in SaveSettings returns here without calling Close.
          return;
        }
      }

      this.Close();
    }
    
    /// <summary>
    /// Lets the user pick the scanner source through WIA or the native library, following
    /// UseWIAScan, the same switch DoScan uses; a missing library offers the update download.
    /// </summary>
    private void OnSelect(object sender, System.EventArgs e)
    {
      try
      {
        if (AppContext.Context.Options.UseWIAScan)
        {
          UtilCol.ScanSourceWIA();
        }
        else
        {
          NativeMethods.SelectScanSource();
        }
      }
      catch (DllNotFoundException)
      {
        if (MessageBoxEx.Show(this, Global.RES("IDS_SCAN_DLL_NOT_FOUND"), Global.RES("IDS_ERROR"), MessageBoxIcon.Error) != DialogResult.Cancel)
        {
          UtilCol.StartProcess("https://downloads.updateserver.example/Update.exe", null);
        }
      }
    }

    private void DoOCRStapelScan()
    {
      string pathname = UtilCol.GetTempPath();
      int iPageAnzahlDoppelt = 0;
      bool bEnderkennung = false;
      int iDokumentAnzahl;
      // An empty, non-numeric or 0 document count turns on end detection.
      int.TryParse(editPageCount.Text, out iDokumentAnzahl);
      if (iDokumentAnzahl == 0 || String.IsNullOrEmpty(editPageCount.Text))
      {
        bEnderkennung = true;
      }

      if (!string.IsNullOrWhiteSpace(editPages.Text))
      {
        string[] strPagesFormats = this.editPages.Text.Split(new char[] { ',' });
        foreach (string strPage in strPagesFormats)
        {
          if (strPage.Trim().Contains("+"))
          {
            iPageAnzahlDoppelt = iPageAnzahlDoppelt + (int.Parse(strPage.Trim().Replace("+", "")) * 2);
          }
          else
          {
            iPageAnzahlDoppelt = iPageAnzahlDoppelt + int.Parse(strPage.Trim());
          }
        }
      }

      bool bAbbruch = true;

      // Pages always go into the last open booking. After each save, the code takes
      // OpenBuchungen.Last again, so the next document goes to whichever booking is last at that
      // moment.
      Buchung buchung = AppContext.Context.OpenBuchungen.Last.Value;

      // With an empty pages box, a single scan is made and each resulting file goes into a booking
      // of its own, saved one after the other. A booking that ends up with no pages stops the run.
      if (String.IsNullOrEmpty(editPages.Text))
      {

        int iErgebnis = DoScan();

        if (iErgebnis != 1)
        {
          return;
        }

        string[] files = UtilCol.GetFiles(pathname, "~scan*.*");

        foreach (var filename in files)
        {
          buchung.Type = m_BuchType;
          if (File.Exists(filename) && buchung.AddNewBelegFile(filename))
          {
            if (buchung.BelegAnzahl <= 0)
            {
              return;
            }

            // In DBox wenn keine neue Buchung vorhanden ist
            if (this.IsDBoxMode == true && buchung.ID == -1)
            {
              // Uses one above the highest SortID among the open bookings, e.g. 3 and 7 give 8;
              // with no bookings, DefaultIfEmpty gives 0 + 1 = 1.
              int sortIndex = (AppContext.Context.OpenBuchungen.Select(b => b.SortID)).DefaultIfEmpty(0).Max() + 1;
              buchung.SortID = sortIndex;
            }
            try
            {
              buchung.OCRStatus = 0;
              AppContext.Context.SaveBuchung(buchung, false);
            }
            catch (System.Exception)
            {
              // die OCR Status Optionen gibts evtl (noch) nicht
            }

            buchung = AppContext.Context.OpenBuchungen.Last.Value;
          }
        }

        return;
      }

      // With a pages spec, each pass makes one scan, treated as one document. The loop runs while
      // bAbbruch is true and also ends as soon as a scan does not return 1.
      while (bAbbruch == true)
      {

        int iErgebnis = DoScan();

        if (iErgebnis != 1)
        {
          return;
        }

        buchung.Type = m_BuchType;
        int iPage = 0;

        while (true)
        {
          // Pages are collected in order ~scan00, ~scan01 and so on up to the first missing index,
          // so files after a gap are not added.
          string[] foundFiles = UtilCol.GetFiles(pathname, string.Format("~scan{0:D2}.*", iPage));

          if (foundFiles.Length == 0)
          {
            break;
          }

          string filename = foundFiles[0];

          if (!File.Exists(filename))
          {
            break;
          }

          buchung.AddNewBelegFile(filename);

          iPage++;
        }

        // A document with no pages ends the whole batch without being saved.
        if (buchung.BelegAnzahl <= 0)
        {
          return;
        }

        try
        {
          buchung.OCRStatus = 0;
          AppContext.Context.SaveBuchung(buchung, false);
        }
        catch (System.Exception)
        {
          // die OCR Status Optionen gibts evtl (noch) nicht
        }

        // Each pass scans one document, so iDokumentAnzahl counts down by one. With no count
        // given, or a count of 0, end detection is on and the loop only ends when a scan fails or
        // yields no pages.
        iDokumentAnzahl = iDokumentAnzahl - 1;

        buchung = AppContext.Context.OpenBuchungen.Last.Value;

        if (!bEnderkennung && iDokumentAnzahl <= 0)
        {
          bAbbruch = false;
        }
        
      }
    }

    /// <summary>
    /// Any resolution other than the first entry (150) asks for confirmation. No resets to index 0,
    /// which re-enters this handler with index 0 and does nothing.
    /// </summary>
    private void OnDPIChanged(object sender, System.EventArgs e)
    {
      if (comboResolution.SelectedIndex != 0)
      {
        if (MessageBoxEx.Show(this, Global.RES("IDS_HIGH_DPI_WARNING"), Global.RES("IDS_WARNING"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
        {
          comboResolution.SelectedIndex = 0;
        }

        // Unsubscribes after the first non-default choice, so the warning is shown at most once
        // per dialog, whatever the answer.
        comboResolution.SelectedIndexChanged -= OnDPIChanged;
      }
    }
    #endregion Protected Methods

    #region Windows Forms Designer Code

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
      // components is disposed only on an explicit Dispose, not when called from a finalizer;
      // base.Dispose runs in both cases.
      if( disposing )
      {
        if (components != null) 
        {
          components.Dispose();
        }
      }

      base.Dispose(disposing);
    }
        
    /// <summary>
    /// This method is required for Windows Forms designer support.
    /// Do not change the method contents inside the source code editor. The Forms designer might
    /// not be able to load this method if it was changed manually.
    /// </summary>
    private void InitializeComponent()
    {
      this.buttonCancel = new System.Windows.Forms.Button();
      this.buttonSave = new System.Windows.Forms.Button();
      this.buttonSelect = new System.Windows.Forms.Button();
      this.borderColorPanel1 = new Lanravan.UI.Controls.BorderColorPanel();
      this.editPageCount = new Lanravan.UI.Controls.EnterToTabTextBox();
      this.borderColorPanel2 = new Lanravan.UI.Controls.BorderColorPanel();
      this.checkBoxScanMultiPage = new System.Windows.Forms.CheckBox();
      this.label6 = new System.Windows.Forms.Label();
      this.checkFeeder = new System.Windows.Forms.CheckBox();
      this.checkDuplex = new System.Windows.Forms.CheckBox();
      this.checkSoftware = new System.Windows.Forms.CheckBox();
      this.radioReplace = new System.Windows.Forms.RadioButton();
      this.radioAppend = new System.Windows.Forms.RadioButton();
      this.label5 = new System.Windows.Forms.Label();
      this.labelPagesInfo = new System.Windows.Forms.Label();
      this.comboType = new Lanravan.UI.Controls.EnterToTabComboBox();
      this.comboResolution = new Lanravan.UI.Controls.EnterToTabComboBox();
      this.label3 = new System.Windows.Forms.Label();
      this.label2 = new System.Windows.Forms.Label();
      this.editPages = new Lanravan.UI.Controls.EnterToTabTextBox();
      this.labelDokInfo = new System.Windows.Forms.Label();
      this.buttonNebendok = new System.Windows.Forms.Button();
      this.borderColorPanel1.SuspendLayout();
      this.borderColorPanel2.SuspendLayout();
      this.SuspendLayout();
      // 
      // buttonCancel
      // 
      this.buttonCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(146)))), ((int)(((byte)(160)))));
      this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.buttonCancel.FlatAppearance.BorderSize = 0;
      this.buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.buttonCancel.ForeColor = System.Drawing.Color.White;
      this.buttonCancel.Location = new System.Drawing.Point(424, 350);
      this.buttonCancel.Name = "buttonCancel";
      this.buttonCancel.Size = new System.Drawing.Size(100, 25);
      this.buttonCancel.TabIndex = 5;
      this.buttonCancel.Text = "&Abbrechen";
      this.buttonCancel.UseVisualStyleBackColor = false;
      // 
      // buttonSave
      // 
      this.buttonSave.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(146)))), ((int)(((byte)(160)))));
      this.buttonSave.FlatAppearance.BorderSize = 0;
      this.buttonSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.buttonSave.ForeColor = System.Drawing.Color.White;
      this.buttonSave.Location = new System.Drawing.Point(318, 350);
      this.buttonSave.Name = "buttonSave";
      this.buttonSave.Size = new System.Drawing.Size(100, 25);
      this.buttonSave.TabIndex = 2;
      this.buttonSave.Text = "&Start";
      this.buttonSave.UseVisualStyleBackColor = false;
      this.buttonSave.Click += new System.EventHandler(this.OnSave);
      // 
      // buttonSelect
      // 
      this.buttonSelect.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(146)))), ((int)(((byte)(160)))));
      this.buttonSelect.FlatAppearance.BorderSize = 0;
      this.buttonSelect.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.buttonSelect.ForeColor = System.Drawing.Color.White;
      this.buttonSelect.Location = new System.Drawing.Point(12, 350);
      this.buttonSelect.Name = "buttonSelect";
      this.buttonSelect.Size = new System.Drawing.Size(100, 25);
      this.buttonSelect.TabIndex = 3;
      this.buttonSelect.Text = "S&canner";
      this.buttonSelect.UseVisualStyleBackColor = false;
      this.buttonSelect.Click += new System.EventHandler(this.OnSelect);
      // 
      // borderColorPanel1
      // 
      this.borderColorPanel1.BorderColor = System.Drawing.SystemColors.ControlDark;
      this.borderColorPanel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.borderColorPanel1.Controls.Add(this.editPageCount);
      this.borderColorPanel1.Controls.Add(this.borderColorPanel2);
      this.borderColorPanel1.Controls.Add(this.radioReplace);
      this.borderColorPanel1.Controls.Add(this.radioAppend);
      this.borderColorPanel1.Controls.Add(this.label5);
      this.borderColorPanel1.Controls.Add(this.labelPagesInfo);
      this.borderColorPanel1.Controls.Add(this.comboType);
      this.borderColorPanel1.Controls.Add(this.comboResolution);
      this.borderColorPanel1.Controls.Add(this.label3);
      this.borderColorPanel1.Controls.Add(this.label2);
      this.borderColorPanel1.Controls.Add(this.editPages);
      this.borderColorPanel1.Controls.Add(this.labelDokInfo);
      this.borderColorPanel1.Location = new System.Drawing.Point(13, 35);
      this.borderColorPanel1.Name = "borderColorPanel1";
      this.borderColorPanel1.Size = new System.Drawing.Size(511, 309);
      this.borderColorPanel1.TabIndex = 0;
      // 
      // editPageCount
      // 
      this.editPageCount.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(231)))));
      this.editPageCount.EnterIsTab = false;
      this.editPageCount.Location = new System.Drawing.Point(7, 63);
      this.editPageCount.Name = "editPageCount";
      this.editPageCount.Size = new System.Drawing.Size(282, 20);
      this.editPageCount.TabIndex = 1;
      this.editPageCount.Text = "1";
      this.editPageCount.WantsDefault = false;
      // 
      // borderColorPanel2
      // 
      this.borderColorPanel2.BorderColor = System.Drawing.SystemColors.ControlDark;
      this.borderColorPanel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.borderColorPanel2.Controls.Add(this.checkBoxScanMultiPage);
      this.borderColorPanel2.Controls.Add(this.label6);
      this.borderColorPanel2.Controls.Add(this.checkFeeder);
      this.borderColorPanel2.Controls.Add(this.checkDuplex);
      this.borderColorPanel2.Controls.Add(this.checkSoftware);
      this.borderColorPanel2.Location = new System.Drawing.Point(-1, 89);
      this.borderColorPanel2.Name = "borderColorPanel2";
      this.borderColorPanel2.Size = new System.Drawing.Size(511, 132);
      this.borderColorPanel2.TabIndex = 3;
      // 
      // checkBoxScanMultiPage
      // 
      this.checkBoxScanMultiPage.AutoSize = true;
      this.checkBoxScanMultiPage.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
      this.checkBoxScanMultiPage.Location = new System.Drawing.Point(192, 56);
      this.checkBoxScanMultiPage.Name = "checkBoxScanMultiPage";
      this.checkBoxScanMultiPage.Size = new System.Drawing.Size(204, 19);
      this.checkBoxScanMultiPage.TabIndex = 10;
      this.checkBoxScanMultiPage.Text = "Mehrseiten-Scan beschleunigen";
      this.checkBoxScanMultiPage.UseVisualStyleBackColor = true;
      // 
      // label6
      // 
      this.label6.AutoSize = true;
      this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
      this.label6.Location = new System.Drawing.Point(5, 9);
      this.label6.Name = "label6";
      this.label6.Size = new System.Drawing.Size(173, 15);
      this.label6.TabIndex = 8;
      this.label6.Text = "Einstellungen für diesen Scan:";
      // 
      // checkFeeder
      // 
      this.checkFeeder.AutoSize = true;
      this.checkFeeder.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
      this.checkFeeder.Location = new System.Drawing.Point(193, 8);
      this.checkFeeder.Name = "checkFeeder";
      this.checkFeeder.Size = new System.Drawing.Size(127, 19);
      this.checkFeeder.TabIndex = 7;
      this.checkFeeder.Text = "Einzug verwenden";
      this.checkFeeder.UseVisualStyleBackColor = true;
      this.checkFeeder.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnKeyDown);
      // 
      // checkDuplex
      // 
      this.checkDuplex.AutoSize = true;
      this.checkDuplex.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
      this.checkDuplex.Location = new System.Drawing.Point(386, 8);
      this.checkDuplex.Name = "checkDuplex";
      this.checkDuplex.Size = new System.Drawing.Size(115, 19);
      this.checkDuplex.TabIndex = 8;
      this.checkDuplex.Text = "Duplex scannen";
      this.checkDuplex.UseVisualStyleBackColor = true;
      this.checkDuplex.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnKeyDown);
      // 
      // checkSoftware
      // 
      this.checkSoftware.AutoSize = true;
      this.checkSoftware.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
      this.checkSoftware.Location = new System.Drawing.Point(193, 32);
      this.checkSoftware.Name = "checkSoftware";
      this.checkSoftware.Size = new System.Drawing.Size(187, 19);
      this.checkSoftware.TabIndex = 9;
      this.checkSoftware.Text = "Scanner-Software verwenden";
      this.checkSoftware.UseVisualStyleBackColor = true;
      this.checkSoftware.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnKeyDown);
      // 
      // radioReplace
      // 
      this.radioReplace.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
      this.radioReplace.Location = new System.Drawing.Point(7, 278);
      this.radioReplace.Name = "radioReplace";
      this.radioReplace.Size = new System.Drawing.Size(493, 19);
      this.radioReplace.TabIndex = 5;
      this.radioReplace.TabStop = true;
      this.radioReplace.Text = "Seite(n) ab Seite 1 ersetzen";
      this.radioReplace.UseVisualStyleBackColor = true;
      this.radioReplace.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnKeyDown);
      // 
      // radioAppend
      // 
      this.radioAppend.Checked = true;
      this.radioAppend.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
      this.radioAppend.Location = new System.Drawing.Point(7, 253);
      this.radioAppend.Name = "radioAppend";
      this.radioAppend.Size = new System.Drawing.Size(493, 19);
      this.radioAppend.TabIndex = 4;
      this.radioAppend.TabStop = true;
      this.radioAppend.Text = "Neue Seiten an vorhandene Dokumente anhängen";
      this.radioAppend.UseVisualStyleBackColor = true;
      this.radioAppend.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnKeyDown);
      // 
      // label5
      // 
      this.label5.AutoSize = true;
      this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
      this.label5.Location = new System.Drawing.Point(190, 45);
      this.label5.Name = "label5";
      this.label5.Size = new System.Drawing.Size(100, 15);
      this.label5.TabIndex = 7;
      this.label5.Text = "(z.B. 2 oder 1+,1)";
      // 
      // labelPagesInfo
      // 
      this.labelPagesInfo.AutoSize = true;
      this.labelPagesInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
      this.labelPagesInfo.Location = new System.Drawing.Point(4, 44);
      this.labelPagesInfo.Name = "labelPagesInfo";
      this.labelPagesInfo.Size = new System.Drawing.Size(50, 15);
      this.labelPagesInfo.TabIndex = 6;
      this.labelPagesInfo.Text = "Seite(n)";
      // 
      // comboType
      // 
      this.comboType.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(231)))));
      this.comboType.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(207)))), ((int)(((byte)(222)))));
      this.comboType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboType.EnterIsTab = false;
      this.comboType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.comboType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.comboType.FormattingEnabled = true;
      this.comboType.Items.AddRange(new object[] {
            "Schwarz/Weiß",
            "256 Graustufen",
            "Farbe"});
      this.comboType.Location = new System.Drawing.Point(385, 21);
      this.comboType.Name = "comboType";
      this.comboType.Size = new System.Drawing.Size(121, 23);
      this.comboType.TabIndex = 6;
      this.comboType.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnKeyDown);
      // 
      // comboResolution
      // 
      this.comboResolution.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(231)))));
      this.comboResolution.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(207)))), ((int)(((byte)(222)))));
      this.comboResolution.EnterIsTab = false;
      this.comboResolution.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.comboResolution.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.comboResolution.FormatString = "d";
      this.comboResolution.FormattingEnabled = true;
      this.comboResolution.Items.AddRange(new object[] {
            "150",
            "200",
            "300",
            "400"});
      this.comboResolution.Location = new System.Drawing.Point(295, 21);
      this.comboResolution.MaxLength = 6;
      this.comboResolution.Name = "comboResolution";
      this.comboResolution.Size = new System.Drawing.Size(84, 23);
      this.comboResolution.TabIndex = 6;
      this.comboResolution.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnKeyDown);
      // 
      // label3
      // 
      this.label3.AutoSize = true;
      this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
      this.label3.Location = new System.Drawing.Point(382, 4);
      this.label3.Name = "label3";
      this.label3.Size = new System.Drawing.Size(46, 15);
      this.label3.TabIndex = 3;
      this.label3.Text = "Bildtyp:";
      // 
      // label2
      // 
      this.label2.AutoSize = true;
      this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
      this.label2.Location = new System.Drawing.Point(292, 4);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(64, 15);
      this.label2.TabIndex = 2;
      this.label2.Text = "Auflösung:";
      // 
      // editPages
      // 
      this.editPages.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(231)))));
      this.editPages.EnterIsTab = false;
      this.editPages.Location = new System.Drawing.Point(7, 22);
      this.editPages.Name = "editPages";
      this.editPages.Size = new System.Drawing.Size(282, 20);
      this.editPages.TabIndex = 0;
      this.editPages.Text = "1";
      this.editPages.WantsDefault = false;
      this.editPages.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnKeyDown);
      // 
      // labelDokInfo
      // 
      this.labelDokInfo.AutoSize = true;
      this.labelDokInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
      this.labelDokInfo.Location = new System.Drawing.Point(4, 3);
      this.labelDokInfo.Name = "labelDokInfo";
      this.labelDokInfo.Size = new System.Drawing.Size(139, 15);
      this.labelDokInfo.TabIndex = 0;
      this.labelDokInfo.Text = "Dokument besteht aus...";
      // 
      // buttonNebendok
      // 
      this.buttonNebendok.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(146)))), ((int)(((byte)(160)))));
      this.buttonNebendok.FlatAppearance.BorderSize = 0;
      this.buttonNebendok.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.buttonNebendok.ForeColor = System.Drawing.Color.White;
      this.buttonNebendok.Location = new System.Drawing.Point(162, 350);
      this.buttonNebendok.Name = "buttonNebendok";
      this.buttonNebendok.Size = new System.Drawing.Size(150, 25);
      this.buttonNebendok.TabIndex = 13;
      this.buttonNebendok.Text = "&Kontoauszug scannen";
      this.buttonNebendok.UseVisualStyleBackColor = false;
      this.buttonNebendok.Visible = false;
      this.buttonNebendok.Click += new System.EventHandler(this.OnScanAuszug);
      // 
      // ScanDialog
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(537, 385);
      this.Controls.Add(this.buttonNebendok);
      this.Controls.Add(this.borderColorPanel1);
      this.Controls.Add(this.buttonSelect);
      this.Controls.Add(this.buttonCancel);
      this.Controls.Add(this.buttonSave);
      this.Name = "ScanDialog";
      this.Text = "Scan starten";
      this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnKeyDown);
      this.Controls.SetChildIndex(this.buttonSave, 0);
      this.Controls.SetChildIndex(this.buttonCancel, 0);
      this.Controls.SetChildIndex(this.buttonSelect, 0);
      this.Controls.SetChildIndex(this.borderColorPanel1, 0);
      this.Controls.SetChildIndex(this.buttonNebendok, 0);
      this.borderColorPanel1.ResumeLayout(false);
      this.borderColorPanel1.PerformLayout();
      this.borderColorPanel2.ResumeLayout(false);
      this.borderColorPanel2.PerformLayout();
      this.ResumeLayout(false);

    }
    #endregion Windows Forms Designer Code
  }
}
