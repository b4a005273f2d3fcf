/*
 * Shows the pools from AppContext.Context.Pools whose GesendetUm is set, and offers actions on
 * them. Three buttons check online, load a pool file from disk, or import a document archive. The
 * import walks a chosen folder tree for archive folders, asks the user to pick one when several
 * match, and copies its files per year into ArchivPath\Belege\<year>. After each action that can
 * change the pool set, InitializeList rebuilds the grid, and labelNothing tracks whether the list
 * is empty.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using Lanravan;
using Lanravan.UI;

namespace Lanvitra.Basis.UI.PoolForms
{
	public class PoolReceiveListForm : PoolListForm
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button buttonCheck;
		private System.Windows.Forms.Button buttonImport;
		private System.Windows.Forms.FolderBrowserDialog folderBrowser;
		private System.Windows.Forms.Label labelNothing;
		private System.Windows.Forms.ContextMenuStrip contextMenu;
		private System.Windows.Forms.ToolStripMenuItem menuItemShowContent;
		private System.Windows.Forms.Button buttonFromDisk;
		private System.Windows.Forms.OpenFileDialog openFileDialog;
		private System.Windows.Forms.ToolStripMenuItem menuItemPrint;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem menuItemDelete;
		private System.Windows.Forms.ToolStripMenuItem menuItemReSend;

		public PoolReceiveListForm()
		{
			InitializeComponent();
			this.dataGridPools.SelectionChanged += new EventHandler(this.OnSelectionChanged);
			this.RowContextMenuStripNeeded += new DataGridViewRowContextMenuStripNeededEventHandler(this.OnRowContextMenuStripNeeded);

			this.blockHeader.Text = Global.RES("IDS_MENU_POOL_GET");

			// Resending a pool is offered only when the current user has IsDayPasswort set;
			// otherwise the menu item is hidden and disabled.
			if (AppContext.Context.CurrentBearbeiter.IsDayPasswort == false)
			{
				this.menuItemReSend.Enabled = false;
				this.menuItemReSend.Visible = false;
			}

			this.InitializeList();
		}

		protected override void Dispose(bool disposing)
		{
			// Removing with a new delegate instance works because delegates compare equal by
			// target and method.
			dataGridPools.SelectionChanged -= new EventHandler(OnSelectionChanged);

			if (disposing && (components != null))
				components.Dispose();
			base.Dispose(disposing);
		}

		private void OnSizeChanged(object sender, System.EventArgs e)
		{
			// Keeps the empty-list notice as wide as the form when it is resized.
			this.labelNothing.Width = this.Width;
		}

		private void InitializeList()
		{
			// The list is rebuilt from scratch each time, so pools that were added or removed
			// elsewhere are picked up and none appear twice.
			this.poolBindingSource.Clear();

			foreach (Objekte.Pool current in AppContext.Context.Pools)
			{
				if (current.GesendetUm != null)
				{
					this.poolBindingSource.Add(current);
				}
			}

			if (this.poolBindingSource.Count > 0)
			{
				// Selects the last pool added, which is the last matching entry in
				// AppContext.Context.Pools.
				this.poolBindingSource.Position = this.poolBindingSource.Count - 1;
			}

			this.labelNothing.Visible = (this.poolBindingSource.Count == 0);
		}
		private void OnSelectionChanged(object sender, System.EventArgs e)
		{
			
		}
		private void OnCheck(object sender, System.EventArgs e)
		{
			AppContext.Context.CheckForDataOnline();
			// Rebuilds the list so that pools fetched by the online check appear.
			this.InitializeList();
		}
		private void OnFromDisk(object sender, System.EventArgs e)
		{
			// Cancel leaves the list as it is; otherwise the chosen file is handed to
			// ReceivePoolData and the list is rebuilt.
			if (openFileDialog.ShowDialog() == DialogResult.Cancel)
			{
				return;
			}
			AppContext.Context.ReceivePoolData(false, true, openFileDialog.FileName);
			this.InitializeList();

		}

		private void OnShown(object sender, System.EventArgs e)
		{
			if (this.poolBindingSource.Count == 0)
			{
				// if the list is empty, then whow the load form
				Util.UtilCol.InvokeEventHandler(this.PoolChanged, this, new Lanvitra.Basis.EventArgs.PoolEventArg(null));
			}
		}

		/// <summary>
		/// Two layouts count as a match. First, &lt;mandant&gt;\&lt;2 digits&gt;\ARCHIV holding
		/// files named "*-*.*"; for mandant "0042", C:\X\0042\23\ARCHIV adds C:\X\0042. Second, a
		/// 4-digit year folder above 1900 with no subfolders, no *.dbf files and at least one
		/// "*-*.*" file; D:\B\2019 adds D:\B. The second layout does not check the mandant ID.
		/// </summary>
		private void CheckForArchivFolder(string strMandantID, string strFolder, List<string> results)
		{
			if (string.Compare(Path.GetFileName(strFolder), "ARCHIV", true) == 0)
			{
				// check folder higher ups
				string folderUp = Path.GetDirectoryName(strFolder);
				if (Path.GetFileName(folderUp).Length == 2)
				{
					try
					{
						// Used only as a number test: a name that does not parse throws, and the
						// catch below skips the folder.
						Convert.ToInt32(Path.GetFileName(folderUp));
						string folderUpUp = Path.GetDirectoryName(folderUp);
						if (Path.GetFileName(folderUpUp).Length == 4)
						{
							if (Path.GetFileName(folderUpUp) == strMandantID)
							{
								// we found the mandant id, now search for documents 
								if (Util.UtilCol.GetFiles(strFolder, "*-*.*").Length > 0)
								{
									// Several year folders under one mandant folder lead to the
									// same entry, so it is added only once.
									if (results.Contains(folderUpUp) == false)
									{
										results.Add(folderUpUp);
									}
								}
							}
						}
					}
					catch (Exception)
					{ }
				}
				// An ARCHIV folder is never also tested as a year folder.
				return;
			}
			// check for a folder which contains year numbers
			string lastPath = Path.GetFileName(strFolder);
			if (lastPath.Length == 4)
			{
				try
				{
					int year = Convert.ToInt32(lastPath);
					if (year > 1900)
					{	// is there at least one sub directory?
						// Only leaf year folders qualify; a year folder with subfolders is left to
						// the recursive walk.
						if (Directory.GetDirectories(strFolder).Length == 0)
						{	// not allowed to have *.dbf in this folder
							if (Util.UtilCol.GetFiles(strFolder, "*.dbf").Length == 0)
							{
								if (Util.UtilCol.GetFiles(strFolder, "*-*.*").Length > 0)
								{
									string folderUp = Path.GetDirectoryName(strFolder);
									if (results.Contains(folderUp) == false)
									{
										results.Add(folderUp);
									}
								}
							}
						}
					}
				}
				catch (Exception)
				{ }
			}
		}

		/// <summary>
		/// Depth-first walk used below the top level. Each folder is tested and then descended
		/// into, sharing one results list. Folders whose path plus a trailing backslash equals
		/// ArchivPath or PoolArchivPath (ignoring case) are skipped along with everything below
		/// them. A folder that throws, for example on access denied, is skipped without ending the
		/// walk.
		/// </summary>
		private List<string> GetArchivFolders(string strMandantID, string strRootFolder, List<string> results)
		{
			// Lets the UI process messages during a walk that can be long.
			Application.DoEvents();
			if (results == null)
				results = new List<string>();

			foreach (var dir in Directory.GetDirectories(strRootFolder))
			{
				if (string.Compare(dir + @"\", AppContext.Context.Options.ArchivPath, true) != 0)
				{
					if (string.Compare(dir + @"\", AppContext.Context.Options.PoolArchivPath, true) != 0)
					{
						try
						{
							CheckForArchivFolder(strMandantID, dir, results);

							results = GetArchivFolders(strMandantID, dir, results);
						}
						catch (Exception)
						{ }
					}
				}
			}

			return results;

		}
		/// <summary>
		/// Top-level walk with progress. Both bars count the direct subfolders, and each non-hidden
		/// one advances them by one. Hidden top-level folders are skipped without advancing the
		/// bars. Below the top level the walk goes on in the overload without progress, which skips
		/// the program's own archive folders.
		/// </summary>
		private List<string> GetArchivFolders(string strMandantID, string strRootFolder, List<string> results, Lanvitra.Basis.UI.Dialogs.ProgressDialog pd)
		{
			using (new WaitCursor())
			{
				Application.DoEvents();
				if (results == null)
					results = new List<string>();
				{
					// first of all show progress
					pd.SubTaskProgressMaximum = Directory.GetDirectories(strRootFolder).Length;
					pd.TaskProgressMaximum = Directory.GetDirectories(strRootFolder).Length;

					foreach (string dir in Directory.GetDirectories(strRootFolder))
					{
						// A folder that cannot be read (access denied) is skipped; the search goes
						// on with the next one, as in the walk below it.
						try
						{
							DirectoryInfo info = new DirectoryInfo(dir);
							if ((info.Attributes & FileAttributes.Hidden) != FileAttributes.Hidden)
							{
								pd.SubTask = Global.RES("IDS_SEARCHING_BELEG_ARCHIV") + @" in: " + dir;

								CheckForArchivFolder(strMandantID, dir, results);

								results = GetArchivFolders(strMandantID, dir, results);
								pd.TaskProgress++;
								pd.SubTaskProgress++;
								Application.DoEvents();
							}
						}
						catch (Exception)
						{ }
					}
				}
				return results;
			}
		}
		private void OnImport(object sender, System.EventArgs e)
		{
			if (MessageBoxEx.Show(this, Global.RES("IDS_SELECT_ARCHIV_IMPORT_FOLDER"), Global.RES("IDS_INFORMATION"), MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.Cancel)
			{
				return;
			}
			if (folderBrowser.ShowDialog() == DialogResult.Cancel)
			{
				return;
			}

			Lanvitra.Basis.UI.Dialogs.ProgressDialog pd = new Lanvitra.Basis.UI.Dialogs.ProgressDialog();
			pd.Task = Global.RES("IDS_SEARCHING_BELEG_ARCHIV");
			pd.SubTask = Global.RES("IDS_SEARCHING_BELEG_ARCHIV");
			pd.Show(this);

			List<string> foldersFound = new List<string>();
			Objekte.Mandant actMandant = AppContext.Context.Mandant;
			// Formats FiBuID as four digits with leading zeros; 42 becomes "0042", which fits the
			// 4-character mandant folder test.
			foldersFound = this.GetArchivFolders(string.Format("{0:D4}", actMandant.FiBuID), folderBrowser.SelectedPath, foldersFound, pd);
			if (foldersFound.Count == 0)
			{
				MessageBoxEx.Show(this, Global.RES("IDS_NO_BELEG_ARCHIV_FOUND"), Global.RES("IDS_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
				pd.Close();
				return;
			}

			string sourceFolderSelected;
			// With several candidates the user picks one, and the chosen index maps back into
			// foldersFound.
			if (foldersFound.Count > 1)
			{
				var selector = new Lanvitra.Basis.UI.Dialogs.StringSelectorDialog(foldersFound);
				selector.Text = Global.RES("IDS_SELECT_ARCHIV_PATH");
				if (selector.ShowDialog(this) == DialogResult.Cancel)
				{
					pd.Close();
					return;
				}
				sourceFolderSelected = foldersFound[selector.SelectedIndex];
			}
			else
			{
				sourceFolderSelected = foldersFound[0];
			}

			int copyCount = 0;

			using (new WaitCursor())
			{
				var foldersToSearch = new LinkedList<string>();

				// A 2-digit child queues its ARCHIV subfolder, which may not exist; that is
				// checked at copy time. A 4-digit child above 1900 is queued as it is.
				foreach (var yearFolder in Directory.GetDirectories(sourceFolderSelected))
				{
					string yearFolderName = Path.GetFileName(yearFolder);
					if (yearFolderName.Length == 2)
					{   // maybe found a folder with the year (23)
						try
						{
							Convert.ToInt32(yearFolderName); // check for a year
							foldersToSearch.AddLast(yearFolder + @"\ARCHIV");
						}
						catch (Exception)
						{ }
					}
					else if (yearFolderName.Length == 4)
					{
						try
						{
							int year = Convert.ToInt32(yearFolderName); // check for a year
							if (year > 1900)
							{
								foldersToSearch.AddLast(yearFolder);
							}
						}
						catch (Exception)
						{ }
					}
				}

				if (foldersToSearch.Count == 0)
				{
					MessageBoxEx.Show(this, Global.RES("IDS_NO_BELEG_ARCHIV_FOUND"), Global.RES("IDS_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					pd.Close();
					return;
				}

				pd.Task = Global.RES("IDS_IMPORTING_BELEG_ARCHIV");
				pd.TaskProgressMaximum = foldersToSearch.Count;
				int index = 0;

				foreach (string folder in foldersToSearch)
				{
					// index advances only for folders that exist, so the bar shows how many
					// folders have been processed.
					pd.TaskProgress = index;
					if (Directory.Exists(folder))
					{	// check for documents
						string[] found = Lanvitra.Basis.Util.UtilCol.GetFiles(folder, "*-*.*");
						string year = Path.GetFileName(folder);
						if (string.Compare(year, "ARCHIV", true) == 0)
						{	// last folder was ARCHIV so documents are withmy year folder
							// Documents in <yy>\ARCHIV take their year from the parent folder.
							year = Path.GetFileName(Path.GetDirectoryName(folder));
						}
						if (year.Length == 2)
						{	// change year to 4 digits
							int yyear = Convert.ToInt32(year);
							// Two-digit years use 30 as the pivot: 23 becomes 2023, 30 becomes
							// 1930 and 95 becomes 1995.
							if (yyear < 30) // < 1930 or >= 2030
							{	// 2 Digits and < 30 then 20
								year = "20" + year;
							}
							else
							{
								year = "19" + year;
							}
						}
						pd.SubTask = string.Format(Global.RES("IDS_COPY_BELEGE_FROM_YEAR"), year);

						pd.SubTaskProgressMaximum = found.Length;

						Application.DoEvents();

						// ArchivPath is joined without a separator, so it must end with a
						// backslash; with "C:\A\" and year 2023 the target is C:\A\Belege\2023.
						string destinationFolder = AppContext.Context.Options.ArchivPath + @"Belege\" + year;
						Util.UtilCol.CreateDirectory(destinationFolder);
						int yearCount = 0;

						foreach (string file in found)
						{
							pd.SubTaskProgress = yearCount;
							Application.DoEvents();

							// Files of the same name already in the target are overwritten.
							Util.UtilCol.CopyOverwriteFile(file, destinationFolder + @"\" + Path.GetFileName(file));

							// delete the read only attribut
							File.SetAttributes(destinationFolder + @"\" + Path.GetFileName(file), FileAttributes.Normal);

							yearCount++;
						}
						// Totals the copies across all years for the message at the end.
						copyCount += yearCount;
						index++;
					}
				}
				Application.DoEvents();
				pd.Close();
			}
			MessageBoxEx.Show(this, string.Format(Global.RES("IDS_X_BELEGE_COPIED"), copyCount), Global.RES("IDS_INFORMATION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
		}
		private void OnRowContextMenuStripNeeded(object sender, DataGridViewRowContextMenuStripNeededEventArgs e)
		{
			// Every row gets the same menu; the actions then work on poolBindingSource.Current.
			e.ContextMenuStrip = this.contextMenu;
		}
		private void OnClickShowContent(object sender, System.EventArgs e)
		{
			// Raises PoolChanged with the selected pool so that its content is shown.
			Objekte.Pool currentPool = (Objekte.Pool)this.poolBindingSource.Current;
			Util.UtilCol.InvokeEventHandler(this.PoolChanged, this, new Lanvitra.Basis.EventArgs.PoolEventArg(currentPool));
		}
		private void OnClickPrint(object sender, System.EventArgs e)
		{
			try
			{
				// Both caught exceptions produce the same IDS_NO_CRYSTAL_REPORTS_FOUND message;
				// any other exception propagates.
				this.PrintPool((Objekte.Pool)this.poolBindingSource.Current);
			}
			catch (FileNotFoundException)
			{
				MessageBoxEx.Show(Global.RES("IDS_NO_CRYSTAL_REPORTS_FOUND"), Global.RES("IDS_ERROR"), MessageBoxIcon.Error);
			}
			catch (TypeInitializationException)
			{
				MessageBoxEx.Show(Global.RES("IDS_NO_CRYSTAL_REPORTS_FOUND"), Global.RES("IDS_ERROR"), MessageBoxIcon.Error);
			}
		}
		private void OnClickDelete(object sender, System.EventArgs e)
		{
			// The warning only informs; DeleteCurrentPool then asks whether to delete, and "No"
			// keeps the pool.
			MessageBoxEx.Show(Global.RES("IDS_DELETE_SEND_POOL_WARNING"), Global.RES("IDS_WARNING"), MessageBoxIcon.Warning);

			this.DeleteCurrentPool();
			// The grid is not rebuilt here, but the notice is refreshed because the deletion may
			// have emptied the list.
			this.labelNothing.Visible = (this.poolBindingSource.Count == 0);
		}
		private void OnClickReSend(object sender, System.EventArgs e)
		{
			// Passes the selected pool with null as the second argument.
			AppContext.Context.ReSendPool((Objekte.Pool)this.poolBindingSource.Current, null);
		}

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.buttonCheck = new System.Windows.Forms.Button();
			this.buttonImport = new System.Windows.Forms.Button();
			this.folderBrowser = new System.Windows.Forms.FolderBrowserDialog();
			this.labelNothing = new System.Windows.Forms.Label();
			this.contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.menuItemShowContent = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemPrint = new System.Windows.Forms.ToolStripMenuItem();
			this.buttonFromDisk = new System.Windows.Forms.Button();
			this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.menuItemDelete = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemReSend = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.contextMenu.SuspendLayout();
			this.SuspendLayout();
			// 
			// buttonCheck
			// 
			this.buttonCheck.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(146)))), ((int)(((byte)(160)))));
			this.buttonCheck.FlatAppearance.BorderSize = 0;
			this.buttonCheck.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonCheck.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.buttonCheck.ForeColor = System.Drawing.Color.White;
			this.buttonCheck.Location = new System.Drawing.Point(429, 232);
			this.buttonCheck.Margin = new System.Windows.Forms.Padding(1, 1, 8, 8);
			this.buttonCheck.Name = "buttonCheck";
			this.buttonCheck.Size = new System.Drawing.Size(100, 25);
			this.buttonCheck.TabIndex = 13;
			this.buttonCheck.Text = "&Online prüfen";
			this.buttonCheck.UseVisualStyleBackColor = false;
			this.buttonCheck.Click += new System.EventHandler(this.OnCheck);
			// 
			// buttonImport
			// 
			this.buttonImport.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(146)))), ((int)(((byte)(160)))));
			this.buttonImport.FlatAppearance.BorderSize = 0;
			this.buttonImport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonImport.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.buttonImport.ForeColor = System.Drawing.Color.White;
			this.buttonImport.Location = new System.Drawing.Point(10, 232);
			this.buttonImport.Margin = new System.Windows.Forms.Padding(1, 1, 8, 8);
			this.buttonImport.Name = "buttonImport";
			this.buttonImport.Size = new System.Drawing.Size(150, 25);
			this.buttonImport.TabIndex = 15;
			this.buttonImport.Text = "&Belegarchiv importieren";
			this.buttonImport.UseVisualStyleBackColor = false;
			this.buttonImport.Click += new System.EventHandler(this.OnImport);
			// 
			// folderBrowser
			// 
			this.folderBrowser.RootFolder = System.Environment.SpecialFolder.MyComputer;
			this.folderBrowser.ShowNewFolderButton = false;
			// 
			// labelNothing
			// 
			this.labelNothing.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(231)))));
			this.labelNothing.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelNothing.ForeColor = System.Drawing.Color.Red;
			this.labelNothing.Location = new System.Drawing.Point(-1, 41);
			this.labelNothing.Name = "labelNothing";
			this.labelNothing.Padding = new System.Windows.Forms.Padding(6, 0, 0, 0);
			this.labelNothing.Size = new System.Drawing.Size(544, 21);
			this.labelNothing.TabIndex = 16;
			this.labelNothing.Text = "Es befinden sich derzeit keine Pools bei Ihrer Buchführung.";
			this.labelNothing.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// contextMenu
			// 
			this.contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemShowContent,
            this.menuItemPrint,
            this.toolStripSeparator1,
            this.menuItemDelete,
            this.menuItemReSend});
			this.contextMenu.Name = "contextMenuStrip1";
			this.contextMenu.Size = new System.Drawing.Size(179, 98);
			// 
			// menuItemShowContent
			// 
			this.menuItemShowContent.Name = "menuItemShowContent";
			this.menuItemShowContent.Size = new System.Drawing.Size(178, 22);
			this.menuItemShowContent.Text = "Pool&inhalt anzeigen";
			this.menuItemShowContent.Click += new System.EventHandler(this.OnClickShowContent);
			// 
			// menuItemPrint
			// 
			this.menuItemPrint.Name = "menuItemPrint";
			this.menuItemPrint.Size = new System.Drawing.Size(178, 22);
			this.menuItemPrint.Text = "Poolinhalt aus&drucken";
			this.menuItemPrint.Click += new System.EventHandler(this.OnClickPrint);
			// 
			// buttonFromDisk
			// 
			this.buttonFromDisk.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(146)))), ((int)(((byte)(160)))));
			this.buttonFromDisk.FlatAppearance.BorderSize = 0;
			this.buttonFromDisk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonFromDisk.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.buttonFromDisk.ForeColor = System.Drawing.Color.White;
			this.buttonFromDisk.Location = new System.Drawing.Point(169, 232);
			this.buttonFromDisk.Margin = new System.Windows.Forms.Padding(1, 1, 8, 8);
			this.buttonFromDisk.Name = "buttonFromDisk";
			this.buttonFromDisk.Size = new System.Drawing.Size(150, 25);
			this.buttonFromDisk.TabIndex = 17;
			this.buttonFromDisk.Text = "&von &Datenträger";
			this.buttonFromDisk.UseVisualStyleBackColor = false;
			this.buttonFromDisk.Click += new System.EventHandler(this.OnFromDisk);
			// 
			// openFileDialog
			// 
			this.openFileDialog.DefaultExt = "dat";
			this.openFileDialog.FileName = "fibu.dat";
			this.openFileDialog.RestoreDirectory = true;
			// 
			// menuItemDelete
			// 
			this.menuItemDelete.Name = "menuItemDelete";
			this.menuItemDelete.Size = new System.Drawing.Size(178, 22);
			this.menuItemDelete.Text = "Pool &löschen";
			this.menuItemDelete.Click += new System.EventHandler(this.OnClickDelete);
			// 
			// menuItemReSend
			// 
			this.menuItemReSend.Name = "menuItemReSend";
			this.menuItemReSend.Size = new System.Drawing.Size(178, 22);
			this.menuItemReSend.Text = "Pool erneut versenden";
			this.menuItemReSend.Click += new System.EventHandler(this.OnClickReSend);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(175, 6);
			// 
			// PoolReceiveListForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(537, 266);
			this.Controls.Add(this.buttonFromDisk);
			this.Controls.Add(this.labelNothing);
			this.Controls.Add(this.buttonImport);
			this.Controls.Add(this.buttonCheck);
			this.Margin = new System.Windows.Forms.Padding(5);
			this.Name = "PoolReceiveListForm";
			this.Text = "PoolReceiveListForm";
			this.Shown += new System.EventHandler(this.OnShown);
			this.SizeChanged += new System.EventHandler(this.OnSizeChanged);
			this.Controls.SetChildIndex(this.buttonCheck, 0);
			this.Controls.SetChildIndex(this.buttonImport, 0);
			this.Controls.SetChildIndex(this.labelNothing, 0);
			this.Controls.SetChildIndex(this.buttonFromDisk, 0);
			this.contextMenu.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
