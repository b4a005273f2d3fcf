/*
 * Lists the payment files archived under the client path in a SEPA or DTA subfolder, newest first,
 * and lets the user show, restore or delete the selected one. The constructor picks the subfolder
 * from its flag, creates it, scans it for "*.zg" and "*.ls" files, and reads a timestamp out of
 * each name. It wraps each file in a PayArchivFile and fills the list box. Show and restore pass
 * the archive through UtilCol.DeCryptFileToTempFile and work on the temporary copy. Delete removes
 * the archive file itself and moves the selection. The SEPA flag is kept in a field so the restore
 * handler can adjust the save dialog.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using Lanravan.Controls.UI;
using Lanvitra.Basis.Util;

namespace Lanvitra.Basis.UI.Dialogs
{
	public class PayArchivDialog : Dialog
	{
	  /// <summary>
	  /// Set once in the constructor; OnSave reads it to switch the save dialog to the archive's
	  /// own name and an XML filter.
	  /// </summary>
	  private bool m_bUseSEPA;
	  private System.ComponentModel.IContainer components;
	  private Button buttonCancel;
	  private Lanravan.UI.Controls.BorderColorPanel borderColorPanel1;
	  private Button buttonSave;
	  private Button buttonShow;
	  private Label label2;
	  private ListBox listBox;
	  private Button buttonDelete;
	  private SaveFileDialog saveFileDialog;

	  /// <summary>
	  /// One list entry; the list box shows DisplayName because its DisplayMember is set to that
	  /// property in InitializeComponent.
	  /// </summary>
	  internal class PayArchivFile : IComparable
    {
      public string FileName
      {
        get;
        set;
      }
      public string DisplayName
      {
        get;
        set;
      }
      public DateTime Date
      {
        get;
        set;
      }

      // IComparable interface
      int IComparable.CompareTo(object obj)
      {
        // An argument that is null or not a PayArchivFile compares as equal (0) instead of
        // throwing; otherwise entries order by Date alone.
        PayArchivFile paf = obj as PayArchivFile;
        if (paf == null)
        {
          return 0;
        }
        return Date.CompareTo(paf.Date);
      }
    }

		public PayArchivDialog(bool useSEPA)
		{
			this.InitializeComponent();

			m_bUseSEPA = useSEPA;
		  // The leading backslash is needed because the subfolder is appended directly to
		  // MandantPath by string concatenation.
		  string archivSubFolder = useSEPA ? @"\SEPA-Archiv" : @"\DTA-Archiv";

      if (useSEPA)
      {
        this.Text = "SEPA-Archiv";
        saveFileDialog.FileName = "SEPA";
        label2.Text = string.Format(global::Basis.Resources.Global.RES("IDS_ARCHIV_DIALOG_ZAHLFILE"), "SEPA-Dateien");
      }
      else
      {
        this.Text = "DTA-Archiv";
        saveFileDialog.FileName = "DTAUS1";
        label2.Text = string.Format(global::Basis.Resources.Global.RES("IDS_ARCHIV_DIALOG_ZAHLFILE"), "DTA-Dateien");
      }
      // Only a collection buffer; the order shown in the list comes from the OrderByDescending
      // call after both scans.
      SortableBindingList<PayArchivFile> sblistPayArchivFiles = new SortableBindingList<PayArchivFile>();

      // Create Path if not exists
      UtilCol.CreateDirectory(AppContext.Context.MandantPath + archivSubFolder);

      string[] filesDTA = UtilCol.GetFiles(AppContext.Context.MandantPath + archivSubFolder, "*.zg");
      foreach (string fileName in filesDTA)
      {
        string name = Path.GetFileName(fileName);
        if (name.Length >= 22)
        {
          try
          {
            // The 13 characters after the prefix must be "yyyyMMdd_HHmm" (24-hour clock); SEPA
            // names start at index 5, others at 7, and the length check of 22 keeps Substring in
            // range. Any name that fails to parse is skipped silently.
            DateTime date = useSEPA ? DateTime.ParseExact(name.Substring(5, 13), "yyyyMMdd_HHmm", System.Windows.Forms.Application.CurrentCulture) : DateTime.ParseExact(name.Substring(7, 13), "yyyyMMdd_HHmm", System.Windows.Forms.Application.CurrentCulture);
            PayArchivFile paf = new PayArchivFile();
            paf.Date = date;
            paf.FileName = fileName;
            // The payment and LS resource texts differ, so ".zg" and ".ls" files with the same
            // timestamp can still be told apart in the list.
            paf.DisplayName = string.Format(global::Basis.Resources.Global.RES("IDS_DTA_ARCHIV_PAYMENT"), date);
            sblistPayArchivFiles.Add(paf);
          }
          catch (Exception)
          { }
        }
      }

      // Same name rules as the ".zg" loop: at least 22 characters and a parsable timestamp, else
      // the file is skipped.
      string[] filesDTALS = UtilCol.GetFiles(AppContext.Context.MandantPath + archivSubFolder, "*.ls");
      foreach (string fileName in filesDTALS)
      {
        string name = Path.GetFileName(fileName);
        if (name.Length >= 22)
        {
          try
          {
            DateTime date = useSEPA ? DateTime.ParseExact(name.Substring(5, 13), "yyyyMMdd_HHmm", System.Windows.Forms.Application.CurrentCulture) : DateTime.ParseExact(name.Substring(7, 13), "yyyyMMdd_HHmm", System.Windows.Forms.Application.CurrentCulture);
            PayArchivFile paf = new PayArchivFile();
            paf.Date = date;
            paf.FileName = fileName;
            paf.DisplayName = string.Format(global::Basis.Resources.Global.RES("IDS_DTA_ARCHIV_LS"), date);
            sblistPayArchivFiles.Add(paf);
          }
          catch (Exception)
          { }
        }
      }

      // Sorted by Date descending, so the newest archive appears at the top.
      this.listBox.Items.AddRange(sblistPayArchivFiles.OrderByDescending(paf => paf.Date).ToArray());
      if (this.listBox.Items.Count > 0)
      {
        // Preselecting the first item gives the buttons an item to act on as soon as the dialog
        // opens.
        this.listBox.SelectedIndex = 0;
      }
      // The handlers read SelectedItem directly, so the buttons stay disabled while the list is
      // empty.
      this.buttonShow.Enabled = (this.listBox.Items.Count > 0);
      this.buttonSave.Enabled = (this.listBox.Items.Count > 0);
      this.buttonDelete.Enabled = (this.listBox.Items.Count > 0);
		}

		private void OnShow(object sender, System.EventArgs e)
		{
			PayArchivFile paf = this.listBox.SelectedItem as PayArchivFile;
		  string tempFile = UtilCol.DeCryptFileToTempFile(paf.FileName);
		  // The temporary copy is opened with a ".txt" extension, so it is shown as text.
		  UtilCol.StartProcess(tempFile, ".txt");
		}

		private void OnSave(object sender, System.EventArgs e)
		{
			PayArchivFile paf = this.listBox.SelectedItem as PayArchivFile;
		  if (m_bUseSEPA)
		  {
        // For SEPA the suggested name is the archive name without its extension. DTA keeps
        // "DTAUS1" from the constructor, and AddExtension is false, so the name is saved as typed.
        saveFileDialog.FileName = Path.GetFileNameWithoutExtension(paf.FileName);
        saveFileDialog.Filter = "SEPA Datei(*.xml) | *.xml";
      }
      if (this.saveFileDialog.ShowDialog(this) == DialogResult.OK)
			{
        string tempFile = UtilCol.DeCryptFileToTempFile(paf.FileName);
        UtilCol.CopyOverwriteFile(tempFile, this.saveFileDialog.FileName);
			  // A failed cleanup of the temporary file is ignored, so the success message still
			  // appears after the copy.
			  try
			  {
			    UtilCol.DeleteFile(tempFile);
			  }
			  catch (Exception )
			  {}
        Lanravan.UI.MessageBoxEx.Show(this, global::Basis.Resources.Global.RES("IDS_DTA_RECREATED_SUCCEFULLY"), global::Basis.Resources.Global.RES("IDS_INFORMATION"), MessageBoxIcon.Asterisk);
      }
		}

		private void OnDelete(object sender, System.EventArgs e)
		{
			PayArchivFile paf = this.listBox.SelectedItem as PayArchivFile;
			// On failure the handler returns before touching the list, so the list still matches
			// the files on disk.
			try
			{
			  UtilCol.DeleteFile(paf.FileName);
			}
			catch (Exception ex)
			{
				Lanravan.UI.MessageBoxEx.Show(this, global::Basis.Resources.Global.RES("IDS_DELETION_FAILED") + "\r\n" + ex.Message, global::Basis.Resources.Global.RES("IDS_ERROR"), MessageBoxIcon.Hand);
				return;
			}

			int selectedIndex = this.listBox.SelectedIndex;
			this.listBox.Items.RemoveAt(selectedIndex);
			// Keeps the same position or moves up one. Example: with 3 items, deleting index 2
			// leaves 2 items, so index 1 is selected. Deleting the only item selects nothing, and
			// the buttons are disabled.
			if (selectedIndex < this.listBox.Items.Count)
			{
				this.listBox.SelectedIndex = selectedIndex;
			}
			else if (selectedIndex > 0)
			{
				this.listBox.SelectedIndex = selectedIndex - 1;
			}
			this.buttonShow.Enabled = (this.listBox.Items.Count > 0);
			this.buttonSave.Enabled = (this.listBox.Items.Count > 0);
			this.buttonDelete.Enabled = (this.listBox.Items.Count > 0);
		}

		private void OnMouseDoubleClickList(object sender, MouseEventArgs e)
		{
			int iIndex = this.listBox.IndexFromPoint(e.X, e.Y);
			// A double-click away from any item does nothing; on an item it acts like the Show
			// button.
			if (iIndex == -1 || iIndex == 65535)
			{
				return;
			}
			this.buttonShow.PerformClick();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.buttonCancel = new Button();
			this.borderColorPanel1 = new Lanravan.UI.Controls.BorderColorPanel();
			this.buttonDelete = new Button();
			this.listBox = new ListBox();
			this.buttonSave = new Button();
			this.buttonShow = new Button();
			this.label2 = new Label();
			this.saveFileDialog = new SaveFileDialog();
			this.borderColorPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// buttonCancel
			// 
			this.buttonCancel.BackColor = System.Drawing.Color.FromArgb(127, 146, 160);
			this.buttonCancel.DialogResult = DialogResult.Cancel;
			this.buttonCancel.FlatAppearance.BorderSize = 0;
			this.buttonCancel.FlatStyle = FlatStyle.Flat;
			this.buttonCancel.ForeColor = System.Drawing.Color.White;
			this.buttonCancel.Location = new System.Drawing.Point(425, 349);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(100, 25);
			this.buttonCancel.TabIndex = 1;
			this.buttonCancel.Text = "&Schließen";
			this.buttonCancel.UseVisualStyleBackColor = false;
			// 
			// borderColorPanel1
			// 
			this.borderColorPanel1.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.borderColorPanel1.BorderStyle = BorderStyle.FixedSingle;
			this.borderColorPanel1.Controls.Add(this.buttonDelete);
			this.borderColorPanel1.Controls.Add(this.listBox);
			this.borderColorPanel1.Controls.Add(this.buttonSave);
			this.borderColorPanel1.Controls.Add(this.buttonShow);
			this.borderColorPanel1.Location = new System.Drawing.Point(12, 108);
			this.borderColorPanel1.Name = "borderColorPanel1";
			this.borderColorPanel1.Size = new System.Drawing.Size(513, 235);
			this.borderColorPanel1.TabIndex = 0;
			// 
			// buttonDelete
			// 
			this.buttonDelete.BackColor = System.Drawing.Color.FromArgb(127, 146, 160);
			this.buttonDelete.Enabled = false;
			this.buttonDelete.FlatAppearance.BorderSize = 0;
			this.buttonDelete.FlatStyle = FlatStyle.Flat;
			this.buttonDelete.ForeColor = System.Drawing.Color.White;
			this.buttonDelete.Location = new System.Drawing.Point(402, 64);
			this.buttonDelete.Name = "buttonDelete";
			this.buttonDelete.Size = new System.Drawing.Size(100, 21);
			this.buttonDelete.TabIndex = 3;
			this.buttonDelete.Text = "&Löschen";
			this.buttonDelete.UseVisualStyleBackColor = false;
			this.buttonDelete.Click += new EventHandler(this.OnDelete);
			// 
			// listBox
			// 
			this.listBox.DisplayMember = "DisplayName";
			this.listBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.listBox.FormattingEnabled = true;
			this.listBox.ItemHeight = 15;
			this.listBox.Location = new System.Drawing.Point(9, 10);
			this.listBox.Name = "listBox";
			this.listBox.Size = new System.Drawing.Size(387, 214);
			this.listBox.TabIndex = 0;
			this.listBox.MouseDoubleClick += new MouseEventHandler(this.OnMouseDoubleClickList);
			// 
			// buttonSave
			// 
			this.buttonSave.BackColor = System.Drawing.Color.FromArgb(127, 146, 160);
			this.buttonSave.Enabled = false;
			this.buttonSave.FlatAppearance.BorderSize = 0;
			this.buttonSave.FlatStyle = FlatStyle.Flat;
			this.buttonSave.ForeColor = System.Drawing.Color.White;
			this.buttonSave.Location = new System.Drawing.Point(402, 37);
			this.buttonSave.Name = "buttonSave";
			this.buttonSave.Size = new System.Drawing.Size(100, 21);
			this.buttonSave.TabIndex = 2;
			this.buttonSave.Text = "&Wiederherstellen";
			this.buttonSave.UseVisualStyleBackColor = false;
			this.buttonSave.Click += new EventHandler(this.OnSave);
			// 
			// buttonShow
			// 
			this.buttonShow.BackColor = System.Drawing.Color.FromArgb(127, 146, 160);
			this.buttonShow.Enabled = false;
			this.buttonShow.FlatAppearance.BorderSize = 0;
			this.buttonShow.FlatStyle = FlatStyle.Flat;
			this.buttonShow.ForeColor = System.Drawing.Color.White;
			this.buttonShow.Location = new System.Drawing.Point(402, 10);
			this.buttonShow.Name = "buttonShow";
			this.buttonShow.Size = new System.Drawing.Size(100, 21);
			this.buttonShow.TabIndex = 1;
			this.buttonShow.Text = "&Anzeigen";
			this.buttonShow.UseVisualStyleBackColor = false;
			this.buttonShow.Click += new EventHandler(this.OnShow);
			// 
			// label2
			// 
			this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.label2.Location = new System.Drawing.Point(12, 31);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(513, 69);
			this.label2.TabIndex = 0;
			// 
			// saveFileDialog
			// 
			this.saveFileDialog.AddExtension = false;
			// 
			// PayArchivDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(537, 385);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.borderColorPanel1);
			this.Controls.Add(this.label2);
			this.Name = "PayArchivDialog";
			this.Padding = new Padding(0);
			this.Controls.SetChildIndex(this.label2, 0);
			this.Controls.SetChildIndex(this.borderColorPanel1, 0);
			this.Controls.SetChildIndex(this.buttonCancel, 0);
			this.borderColorPanel1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
