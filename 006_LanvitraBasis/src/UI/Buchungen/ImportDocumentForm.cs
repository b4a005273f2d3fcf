/*
 * Imports selected documents as bookings in two steps. OnBrowse collects the chosen files and
 * calls OnPreview, which creates one preview Buchung per file and publishes the list through
 * AppContext.Context.FakturaImportBuchungen. OnStart then gives every entry in that shared list
 * the type picked by the radio buttons, saves them all, and offers to delete the source files.
 * buttonStart is enabled only after a preview produced entries and is disabled again by Delete
 * once the list is empty and by Reset after an import, so OnStart runs only while the list is set.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;
using Lanravan.UI.Controls;
using Lanvitra.Basis.Enums;
using Lanvitra.Basis.EventArgs;
using Lanvitra.Basis.Objekte.Buchungen;
using Lanvitra.Basis.UI.Dialogs;
using Lanvitra.Basis.Util;
using Lanravan.UI;
using Lanvitra.Basis.UI;

namespace Lanvitra.Basis.UI.Buchungen
{
  public partial class ImportDocumentForm : EditBuchungForm
  {
    /// <summary>
    /// Set to a new list by each OnPreview with every file of that preview, and read by OnStart as
    /// the list of files to delete.
    /// </summary>
    protected List<string> FilesUsed;
    /// <summary>
    /// Cleared and refilled each time the file dialog returns OK, so only the last selection is
    /// previewed.
    /// </summary>
    private List<string> FilesToImport;
    private System.ComponentModel.IContainer components;

    #region LifeCycle

    public ImportDocumentForm()
		{
			InitializeComponent();
      blockHeader1.TextRight = "Dokumente importieren";
      this.radioSonst.Checked = true;
      this.editFile.Text = AppContext.Context.Options.DirectoryImportPath;
      // The handler is removed in Dispose; a new delegate with the same target and method matches
      // this one, so the unsubscribe takes effect.
      AppContext.Context.OnCurrentBuchungChanged += new Lanvitra.Basis.Delegates.CurrentBuchungChangedEventHandler(this.OnCurrentBuchungChanged);
      this.FilesToImport = new List<string>();
      this.buttonDelete.Enabled = false;
    }

    protected override void Dispose(bool disposing)
    {
      AppContext.Context.OnCurrentBuchungChanged -= new Lanvitra.Basis.Delegates.CurrentBuchungChangedEventHandler(this.OnCurrentBuchungChanged);
      if (disposing && components != null)
        components.Dispose();

      base.Dispose(disposing);
    }

    public override void SetStartFocus()
    {
      this.editFile.Focus();
    }

    /// <summary>
    /// Only the type of preview entries; OnStart overwrites it with the type chosen by the radio
    /// buttons.
    /// </summary>
    protected override BuchungsType GetBuchungsType()
    {
      return BuchungsType.ImportFakturaPreview;
    }

    #endregion LifeCycle

    #region Events

    protected override void OnCurrentBuchungChanged(object sender, BuchungEventArg e)
    {
      // A null or Unknown booking disables deleting but leaves m_hCurrentBuchung as it was.
      if (e.hBuchung != null && e.hBuchung.Type != BuchungsType.Unknown)
      {
        this.m_hCurrentBuchung = e.hBuchung;
        this.buttonDelete.Enabled = true;
      }
      else
        this.buttonDelete.Enabled = false;
    }

    /// <summary>
    /// Reports success without storing anything, because the bookings are saved in OnStart.
    /// </summary>
    protected override bool Save()
    {
      return true;
    }

    protected override void QuickSchleppen()
    {
    }

    protected override void IncreaseValue(KeyPressEventArgs e)
    {
      //nothing to do
    }

    #endregion Events

    #region Methods

    protected void OnBrowse(object sender, System.EventArgs e)
    {
      OpenFileDialog dlg = new OpenFileDialog();
      dlg.Multiselect = true;
      dlg.InitialDirectory = this.editFile.Text;

      if (dlg.ShowDialog() == DialogResult.OK)
      {
        if (dlg.FileName.Length > 0)
        {
          FilesToImport.Clear();
          // The folder of the first selected file becomes the import folder, e.g. C:\Scan\a.pdf
          // gives C:\Scan, which OnPreview checks and stores.
          this.editFile.Text = Path.GetDirectoryName(dlg.FileNames[0]);
          FilesToImport.AddRange(dlg.FileNames);
          OnPreview(sender, e);
        }
      }
    }

    protected override void Delete()
    {
      base.Delete();

      if (AppContext.Context.CurrentBuchung == null)
      {
        m_hCurrentBuchung = null;
        buttonDelete.Enabled = false;
      }

      // With no entries left there is nothing to import, so the start button is turned off.
      if (AppContext.Context.FakturaImportBuchungen.Count == 0)
        buttonStart.Enabled = false;
    }

    protected void OnPreview(object sender, System.EventArgs e)
    {
      // Checked before the shared lists are cleared, so a bad folder leaves the previous preview
      // in place.
      if (Directory.Exists(this.editFile.Text) == false)
      {
        MessageBoxEx.Show(this, Global.RES("IDS_FOLDER_NOT_FOUND"), Global.RES("IDS_INPUT_ERROR"), MessageBoxIcon.Error);
        return;
      }


      // The folder is saved to the registry options before the import, so it is kept even when no
      // entries are created.
      AppContext.Context.Options.DirectoryImportPath = this.editFile.Text;
      AppContext.Context.Options.SaveRegistryOptions();
      AppContext.Context.FakturaImportBuchungen = null;
      AppContext.Context.FakturaImportNonKassenbuchugen = null;
      LinkedList<Buchung> importBuchungen = new LinkedList<Buchung>();
      this.FilesUsed = new List<string>();




      using (new WaitCursor())
      {
        // Preview IDs count from 1 in selection order: three files get 1, 2 and 3.
        int tempID = 1;
        foreach (string sFile in FilesToImport)
        {
          FilesUsed.Add(sFile);
          Buchung hBuchung = new Buchung();
          hBuchung.Reset();
          hBuchung.TempIDPreview = tempID++;
          hBuchung.Type = this.GetBuchungsType();
          hBuchung.PoolID = AppContext.Context.CurrentPool.ID; // aktueller Pool
          hBuchung.AddNewBelegFile(sFile);
          importBuchungen.AddLast(hBuchung);
        }
      }

      // The list is published only when it has entries; otherwise FakturaImportBuchungen stays
      // null from the reset above.
      if (importBuchungen.Count > 0)
      {
        this.buttonStart.Enabled = true;
        using (new WaitCursor())
        {
          AppContext.Context.FakturaImportBuchungen = importBuchungen;
        }
      }

      if (importBuchungen.Count == 0)
      {
        MessageBoxEx.Show(this, Global.RES("IDS_DATEV_IMPORT_NOTHING_FOUND_FOUND"), Global.RES("IDS_INFORMATION"), MessageBoxIcon.Information);
      }

    }
		
		
    protected void OnStart(object sender, System.EventArgs e)
    {
      // Relies on the list being set, which holds while buttonStart is enabled.
      int cnt = AppContext.Context.FakturaImportBuchungen.Count;
      if (MessageBoxEx.Show(this, string.Format(Global.RES("IDS_IMPORT_X_BUCHUNGEN_QUESTION"), cnt), Global.RES("IDS_QUESTION"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
        return;

      ProgressDialog hProgress = new ProgressDialog();
      hProgress.Show(this);

      AppContext.Context.RaiseOnTaskChanged(Global.RES("IDS_IMPORTING_FAKTURA_TASK"));
      // The main task has two steps; progress goes from 0 straight to 2 once saving is done.
      AppContext.Context.RaiseOnTaskProgressMaximumChanged(2);
      AppContext.Context.RaiseOnTaskProgressChanged(0);

      AppContext.Context.RaiseOnSubTaskChanged(Global.RES("IDS_SAVING_FAKTURA_IMPORT_FILE_TASK"));
      AppContext.Context.RaiseOnSubTaskProgressMaximumChanged(cnt);
      AppContext.Context.RaiseOnSubTaskProgressChanged(0);

      // Lets the progress dialog paint before the blocking save work starts.
      System.Windows.Forms.Application.DoEvents();

      int anzERFaktura = 0;
      int anzARFaktura = 0;
      int anzSonstRechnung = 0;

      using (new WaitCursor())
      {
        List<Buchung> buchungenToSave = new List<Buchung>();
        foreach (Buchung hB in AppContext.Context.FakturaImportBuchungen)
        {
          // The one selected radio button applies to every entry; radioSonst is checked by default
          // in the constructor.
          if (this.radioAR.Checked == true)
          {
            hB.Type = BuchungsType.RechnungAnKunde;
            anzARFaktura++;
          }
          else if (this.radioER.Checked == true)
          {
            hB.Type = BuchungsType.RechnungVonLieferant;
            anzERFaktura++;
          }
          else if (this.radioSonst.Checked == true)
          {
            hB.Type = BuchungsType.Sonstige;
            anzSonstRechnung++;
          }

          // The OCR status of every entry is reset to 0 before saving.
          hB.OCRStatus = 0;
        }
        // Speichern der Rechnungen
        AppContext.Context.SaveBuchungen(new List<Buchung>(AppContext.Context.FakturaImportBuchungen), false, true, false);
        System.Windows.Forms.Application.DoEvents();

        AppContext.Context.RaiseOnTaskProgressChanged(2);
        System.Windows.Forms.Application.DoEvents();
      }




      // Only the categories with a non-zero count are listed, followed by the closing question
      // whether to delete the files.
      string msg = "";
      if (anzARFaktura > 0)
        msg += string.Format(Global.RES("IDS_X_RECH_AN_KUNDE_IMPORTED"), anzARFaktura) + "\r\n";
      if (anzERFaktura > 0)
        msg += string.Format(Global.RES("IDS_X_RECH_VON_LIEF_IMPORTED"), anzERFaktura) + "\r\n";
      if (anzSonstRechnung > 0)
        msg += string.Format(Global.RES("IDS_X_SONSTIGE_IMPORTED"), anzSonstRechnung) + "\r\n";
      msg += Global.RES("IDS_FAKTURA_IMPORT_DONE_INFO");
      if (MessageBoxEx.Show(this, msg, Global.RES("IDS_QUESTION"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
      {
        // FilesUsed holds every file from the last preview, not just the saved entries; a file
        // that cannot be deleted is reported and the others are still deleted.
        foreach (string sFile in FilesUsed)
        {
          try
          {
            UtilCol.DeleteFile(sFile);
          }
          catch (Exception exc)
          {
            MessageBoxEx.Show(this, Global.RES("IDS_DELETION_OF_FILE_FAILED") + exc.Message, Global.RES("IDS_ERROR"), MessageBoxIcon.Error);
          }
        }
      }

      // Closed only after the delete question has been answered, so it stays open during that
      // dialog.
      hProgress.Close();

      // Clears the shared list so the next import needs a new preview; FilesUsed is kept until the
      // next OnPreview.
      Reset();
    }

    protected void Reset()
    {
      AppContext.Context.FakturaImportBuchungen = null;
      this.buttonStart.Enabled = false;
    }

    #endregion Methods

    #region IBaseForm Members

    /// <summary>
    /// The form can always be closed, even with an unsaved preview.
    /// </summary>
    public override bool CanClose()
    {
      return true;
    }

    #endregion
  }
}
