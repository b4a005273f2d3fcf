/*
 * Lists the pools that are unsent and not of type Vorabscan in a grid, and lets the user create,
 * open, edit, close or reopen, print, export and delete them. The list is filled from
 * AppContext.Context.Pools and rebuilt whenever the shared context raises ReloadPools. Every
 * button, menu entry and shortcut acts on poolBindingSource.Current, so the context-menu handler
 * first moves that position to the clicked row. Opening a pool writes it into
 * AppContext.Context.CurrentPool and switches the main form's content. Closing stamps
 * GeschlossenUm, may finalize cash bookings and saves the pool through the database context. The
 * current Bearbeiter's rights decide who may create, edit, open and close.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using Lanravan;
using Lanravan.UI;

using Lanvitra.Basis.Objekte;
using Lanvitra.Basis.Util;
using Lanvitra.Basis.Objekte.Buchungen;
using Lanvitra.Basis.Enums;
using Lanvitra.Basis.EventArgs;
using Lanvitra.Basis.UI.Dialogs;

namespace Lanvitra.Basis.UI.PoolForms
{
    /// <summary>
    /// The grid dataGridPools, poolBindingSource, blockHeader, toolTip, the PoolChanged event,
    /// m_bAPoolForTheUserExists and the status-text and pool helpers are not declared here and come
    /// from PoolListForm.
    /// </summary>
    public class PoolManagementListForm : PoolListForm
    {      
        /// <summary>
        /// Owns the context menu, so disposing it in Dispose also releases the menu.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button buttonOpen;
        private System.Windows.Forms.Button buttonClose;
        private System.Windows.Forms.Button buttonCreate;
        private System.Windows.Forms.ContextMenuStrip contextMenu;
        private System.Windows.Forms.ToolStripMenuItem menuItemOpen;
        private System.Windows.Forms.ToolStripMenuItem menuItemDelete;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem menuItemClose;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem menuItemEdit;
        private Label labelNothing;
        private ToolStripMenuItem menuItemShowContent;
        private ToolStripMenuItem menuItemPrint;
        /// <summary>
        /// Shown only for cash pools under the German Fibu that meet the conditions checked in
        /// OnRowContextMenuStripNeeded.
        /// </summary>
        private ToolStripMenuItem menuItemChangeKasseLastNumber;
        /// <summary>
        /// Context-menu entry that exports the receipt files of the selected pool through
        /// OnClickSaveReceipts.
        /// </summary>
        private ToolStripMenuItem tstToolStripMenuItem;

        public PoolManagementListForm() : base()
        {
            InitializeComponent();

            // The grid's Return key and double click both lead to OpenCurrentPool, just like the
            // open button.
            dataGridPools.KeyDown += new KeyEventHandler(OnKeyDown);
            dataGridPools.CellDoubleClick += new DataGridViewCellEventHandler(OnCellDoubleClick);
            RowContextMenuStripNeeded += new DataGridViewRowContextMenuStripNeededEventHandler(OnRowContextMenuStripNeeded);
            dataGridPools.SelectionChanged += new EventHandler(OnSelectionChanged);

            blockHeader.Text = Global.RES("IDS_MENU_POOL_SELECT");

            toolTip.SetToolTip(buttonOpen, Global.RES("IDS_OPEN_POOL_TOOLTIP"));
            toolTip.SetToolTip(buttonClose, Global.RES("IDS_CLOSE_POOL_TOOLTIP"));
            toolTip.SetToolTip(buttonCreate, Global.RES("IDS_CREATE_POOL_TOOLTIP"));

            // Runs after InitializeComponent, because it sets the enabled state of buttons and the
            // label that the designer code creates.
            InitializeList();

            // The shared context keeps a reference to this form through the handler, which is why
            // Dispose removes it again.
            AppContext.Context.ReloadPools += new EventHandler(ReloadPools);
        }

        protected override void Dispose(bool disposing)
        {     
            // A new delegate over the same method compares equal to the one added in the
            // constructor, so this removes that subscription.
            AppContext.Context.ReloadPools -= new EventHandler(ReloadPools);
            if (disposing && (components != null))
                components.Dispose();

            base.Dispose(disposing);
        }
      

        private void ReloadPools(object sender, System.EventArgs args)
        {
            // InitializeList only adds pools, so without clearing first every reload would list
            // each pool a second time.
            poolBindingSource.Clear();

            InitializeList();
        }

        /// <summary>
        /// Überschreibung um Sonderverhalten umzusetzen, wenn die Maske hinten liegt.
        /// </summary>
        /// <param name="sender">Das Event, über das die Überschreibung erfolgt</param>
        /// <param name="e">Wird nicht verwendet</param>
        public override void OnKeyDownParent(object sender, KeyEventArgs e)
        {
            base.OnKeyDownParent(sender, e);

            // Button.PerformClick does nothing while a button is disabled, so these shortcuts
            // respect the enabled state set in OnSelectionChanged.
            if (e.KeyCode == Keys.F6)
                buttonCreate.PerformClick();

            if (e.KeyCode == Keys.F7)
                buttonOpen.PerformClick();

            if (e.KeyCode == Keys.F8)
                buttonClose.PerformClick();
        }


        /// <summary>
        /// Only adds to poolBindingSource and picks the starting selection; callers that reload
        /// must clear the binding source first.
        /// </summary>
        private void InitializeList()
        {
            foreach (Pool pool in AppContext.Context.Pools)
            {
                // Sent pools and Vorabscan pools are never listed, so every later GesendetUm check
                // in this form sees null for listed pools.
                if (pool.GesendetUm == null && pool.PoolType != PoolType.Vorabscan)
                    poolBindingSource.Add(pool);
            }

            if (AppContext.Context.CurrentPool != null)
            {
                int index = 0;
                // If the current pool is not in the list, the loop ends with index equal to Count.
                for (; index < poolBindingSource.Count; index++)
                {
                    Pool pool = (Pool)poolBindingSource[index];
                    if (pool == AppContext.Context.CurrentPool)
                        break;
                }

                poolBindingSource.Position = index;
            }
            else
            {
                // Nur unversendete anzeigen
                int poolIndexForUser = -1;

                // Keeps the last matching pool, not the first: with matches at positions 1 and 3
                // the selection ends on 3.
                for (int i = 0; i < poolBindingSource.Count; i++)
                {
                    Pool pool = (Pool)poolBindingSource[i];
                    if (pool.GesendetUm == null && pool.GeschlossenUm == null)
                    {
                        // An empty Bearbeiter list counts as open to every user; otherwise the
                        // user's Kuerzel must be listed.
                        if (pool.Bearbeiter.Count == 0 || pool.Bearbeiter.Contains(AppContext.Context.CurrentBearbeiter.Kuerzel))
                            poolIndexForUser = i;
                    }
                }

                m_bAPoolForTheUserExists = poolIndexForUser != -1;

                if (m_bAPoolForTheUserExists)
                {
                    poolBindingSource.Position = poolIndexForUser;
                }
                else
                {
                    // Falls back to the last row; on an empty list this sets Position to -1.
                    poolBindingSource.Position = poolBindingSource.Count - 1;
                }
            }

            // Without a current pool there is nothing to open or close, so both buttons start
            // disabled.
            buttonClose.Enabled = poolBindingSource.Current != null;
            buttonOpen.Enabled = poolBindingSource.Current != null;

            labelNothing.Visible = (poolBindingSource.Count == 0);
        }

        private void OnShown(object sender, System.EventArgs e)
        {
            // Skipped in the designer, where AppContext.Context and the current Bearbeiter are not
            // used.
            if (this.DesignMode)
                return;

            if (!AppContext.Context.CurrentBearbeiter.OptionShowTooltips)
            {
                toolTip.RemoveAll();
            }

            // The pushed text is later popped and replaced by OnCreate once a pool has been
            // created.
            if (poolBindingSource != null && poolBindingSource.Count > 0)
                PushStatusText(Global.RES("IDS_CHOOSE_POOL"));
            else
                PushStatusText(Global.RES("IDS_CREATE_POOL"));
        }

        void OnClickEdit(object sender, System.EventArgs e)
        {
            EditCurrentPool();
        }

        void OnClickOpen(object sender, System.EventArgs e)
        {
            OpenCurrentPool();
        }

        void OnClickDelete(object sender, System.EventArgs e)
        {
            // DeleteCurrentPool comes from the base form; the label is refreshed afterwards
            // because deleting may empty the list.
            DeleteCurrentPool();

            labelNothing.Visible = (poolBindingSource.Count == 0);
        }

        void OnClickClose(object sender, System.EventArgs e)
        {
            CloseCurrentPool();
        }


        private void OnRowContextMenuStripNeeded(object sender, DataGridViewRowContextMenuStripNeededEventArgs e)
        {
            // Moves the selection to the right-clicked row first, because every menu action reads
            // poolBindingSource.Current.
            poolBindingSource.Position = e.RowIndex;
            Pool pool = (Pool)poolBindingSource.Current;

            // Actions that change a pool are offered only while it has not been sent.
            menuItemDelete.Enabled = (pool.GesendetUm == null);
            menuItemOpen.Enabled = (pool.GesendetUm == null);
            menuItemClose.Enabled = (pool.GesendetUm == null);
            menuItemEdit.Enabled = (pool.GesendetUm == null);

            menuItemDelete.Enabled = (pool.GesendetUm == null);

            // The same menu entry toggles the state, so its text names the state the pool would
            // change to.
            if (pool.GeschlossenUm != null)
            {
                menuItemClose.Text = Global.RES("IDS_SET_STATUS_OPEN");
            }
            else
            {
                menuItemClose.Text = Global.RES("IDS_SET_STATUS_CLOSED");
            }

            // Wenn der Pool einen Kassennamen hat, darf keine einzige Kassebuchung vorhanden sein
            if (AppContext.Context.FibuIsDE())
            {
                // The cash number dialog is offered only for cash pools without bookings whose
                // cash account ID is in KasseKontoValidatedByUser.
                if (pool.KasseKonto != null && pool.BuchungsAnzahl == 0)
                {
                    menuItemChangeKasseLastNumber.Enabled = true;
                    if (AppContext.Context.AdminOptions.KasseKontoValidatedByUser.ContainsKey(pool.KasseKonto.ID))
                    {
                        // A user logged in with IsDayPasswort may still change the numbers after
                        // Kassenbuch bookings exist for the account's Sachkonto.
                        if (!AppContext.Context.DBContext.ExistingKassenbuchBuchungenForKasse(pool.KasseKonto.Sachkonto) || AppContext.Context.CurrentBearbeiter.IsDayPasswort)
                        {
                            menuItemChangeKasseLastNumber.Visible = true;
                        }
                        else
                        {
                            menuItemChangeKasseLastNumber.Visible = false;
                        }
                    }
                    else
                    {
                        menuItemChangeKasseLastNumber.Visible = false;
                    }
                }
                else
                {
                    menuItemChangeKasseLastNumber.Visible = false;
                }
            }
            else
            {
                menuItemChangeKasseLastNumber.Enabled = false;
                menuItemChangeKasseLastNumber.Visible = false;
            }

            // Assigning the strip here is what makes the grid show it for this row.
            e.ContextMenuStrip = contextMenu;
        }

        void OnClosePool(object sender, System.EventArgs e)
        {
            CloseCurrentPool();
        }


        /// <summary>
        /// Selection, version check and navigation happen in that order; on failure the context is
        /// left without a current pool or booking.
        /// </summary>
        private void OpenCurrentPool()
        {
            if (poolBindingSource.Current == null)
                return;

            // The second comparison below goes on only if the context holds the selected pool
            // after this assignment.
            if (AppContext.Context.CurrentPool != (Pool)poolBindingSource.Current)
            {
                AppContext.Context.CurrentPool = (Pool)poolBindingSource.Current;
            }

            if (AppContext.Context.CurrentPool == (Pool)poolBindingSource.Current)
            {
                // Cash pools go to the Kassenbuch view only for users with RightKassenbuch; other
                // users fall through to the general rights check.
                if (AppContext.Context.CurrentPool.KasseKonto != null && AppContext.Context.CurrentBearbeiter.RightKassenbuch)
                {
                    // Mindestversion prüfen
                    int currentVersion = Convert.ToInt32(AppContext.Context.GetCurrentVersion().Split('.')[0]);
                    // Integer division drops the last two digits: a Monat of 201803 gives 2018,
                    // and with a version string "2017.12" the major part 2017 fails the check.
                    int isMonat = AppContext.Context.CurrentPool.Monat / 100;
                    if (isMonat >= 2018 && currentVersion < 2018)
                    {
                        MessageBoxEx.Show("Es kann kein Kassenpool erstellt oder bearbeitet werden.\nSie benötigen hierzu mindestens die LANVITRA Fibu Version \"2018.01\".Sie müssen den Pool bitte löschen und auf das Update von LANVITRA Fibu installieren!", "Mindestversion erforderlich für GoBD Kasse", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        AppContext.Context.CurrentPool = null;
                        AppContext.Context.CurrentBuchung = null;
                        return;
                    }

                    AppContext.Context.CurrentBuchung = null;
                    AppContext.Context.MainForm.SetContent(3, 0); // Kassenbuch
                }
                else if (AppContext.Context.CurrentPool.Bearbeiter.Contains(AppContext.Context.CurrentBearbeiter.Kuerzel) || AppContext.Context.CurrentBearbeiter.RightPoolsBearbeiten || AppContext.Context.CurrentBearbeiter.RightCreateBearbeiter)
                {
                    AppContext.Context.CurrentBuchung = null;
                    // Restores the menu and submenu the Bearbeiter last used.
                    AppContext.Context.MainForm.SetContent(AppContext.Context.CurrentBearbeiter.LastMenuID, AppContext.Context.CurrentBearbeiter.LastSubMenuID);
                }
            }
        }


        private void EditCurrentPool()
        {
            Pool pool = (Pool)poolBindingSource.Current;

            // Users with RightPoolsBearbeiten may edit any pool; others only pools that are open
            // to all or list their Kuerzel.
            if (!AppContext.Context.CurrentBearbeiter.RightPoolsBearbeiten)
            {
                if (pool.Bearbeiter.Count != 0 && !pool.Bearbeiter.Contains(AppContext.Context.CurrentBearbeiter.Kuerzel))
                {
                    MessageBoxEx.Show(this, Global.RES("IDS_CANT_EDIT_FOREIGN_POOL"), Global.RES("IDS_RIGHTS_ERROR"));
                    return;
                }
            }

            // The dialog receives the selected pool object itself.
            EditPoolDialog dialog = new EditPoolDialog(pool);
            dialog.ShowDialog();
        }


        /// <summary>
        /// Toggles the selected pool between closed and open; only closing runs the warnings and
        /// cash checks, and both ways end by saving the pool.
        /// </summary>
        private void CloseCurrentPool()
        {
            // Any one of the three rights is enough to close or reopen.
            if (!(AppContext.Context.CurrentBearbeiter.RightPoolsSchliessen ||
                  AppContext.Context.CurrentBearbeiter.RightPoolsBearbeiten ||
                  AppContext.Context.CurrentBearbeiter.RightCreateBearbeiter))
            {
                MessageBoxEx.Show(this, Global.RES("IDS_NO_RIGHT_TO_CLOSE_POOL"), Global.RES("IDS_RIGHTS_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            Pool pool = (Pool)poolBindingSource.Current;

            // Only an empty pool that is about to be closed asks for confirmation; reopening never
            // does.
            if (pool.GeschlossenUm == null && pool.BuchungsAnzahl == 0)
            {
                if (MessageBoxEx.Show(this, Global.RES("IDS_POOL_IS_EMPTY_WARNING"), Global.RES("IDS_INFORMATION"), MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.No)
                    return;
            }

            if (pool.GeschlossenUm == null)
            {
                // A pool locked by another user cannot be closed, but reopening does not check the
                // lock.
                if (AppContext.Context.IsPoolLocked(pool.ID))
                {
                    MessageBoxEx.Show(this, Global.RES("IDS_CANT_CLOSE_POOL_OPENED_BY_OTHER_USER"), Global.RES("IDS_INFORMATION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                if (pool.KasseKonto != null)
                {
                    // Prüfungen auf Kassebuchungen

                    LinkedList<Buchung> buchungen = AppContext.Context.GetBuchungen(pool);
                    // The last entry of the list is compared, so a daily cash pool should end with
                    // a daily closing booking.
                    if (buchungen != null && buchungen.Count > 0)
                    {
                        Buchung lastBuchung = buchungen.Last.Value;
                        if (pool.KasseKonto.IsTageskasse(pool.Monat) && !lastBuchung.IstKasseTagesAbschluss)
                        {
                            if (MessageBoxEx.Show(Global.RES("IDS_CLOSE_TAGESKASSE_WITHOUT_ABSCHLUSS_WARNING"), Global.RES("IDS_WARNING"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                                return;
                        }

                        if (AppContext.Context.FibuIsDE())
                        {
                            // Nicht fest geschriebene Buchungen im Kassenmonat
                            bool alwaysyes = false;
                            // Bookings with ID -1 are skipped.
                            foreach (Buchung buchung in buchungen)
                            {
                                if (buchung.ID != -1 && !buchung.IstKassebuchungFest)
                                {
                                    // One "Yes" applies to all remaining unfinalized bookings, so
                                    // the warning is asked only once, at the first of them. A "No"
                                    // there returns before any booking is finalized and before the
                                    // pool is marked closed.
                                    if (alwaysyes || MessageBoxEx.Show(Global.RES("IDS_CLOSE_KASSE_WITHOUT_FESTSCHREIBUNG_WARNING"), Global.RES("IDS_WARNING"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                                    {
                                        alwaysyes = true;
                                        buchung.IstKassebuchungFest = true;
                                        AppContext.Context.SaveBuchung(buchung, false);
                                    }
                                    else
                                        return;
                                }
                            }
                        }
                    }
                }

                // Both stamps use the moment of closing; reopening below clears only
                // GeschlossenUm.
                pool.GeschlossenUm = DateTime.Now;
                pool.BearbeitetUm = DateTime.Now;

                buttonClose.Text = Global.RES("IDS_BUTTON_REOPEN_POOL");

                // A closed pool must not stay the working pool, so the context's current pool is
                // cleared when it is this one.
                if (AppContext.Context.CurrentPool != null && AppContext.Context.CurrentPool.ID == pool.ID)
                {
                    AppContext.Context.CurrentPool = null;
                }
            }
            else
            {
                pool.GeschlossenUm = null;
                buttonClose.Text = Global.RES("IDS_BUTTON_CLOSE_POOL");
            }

            AppContext.Context.DBContext.SavePool(pool);
            // Records a pool change in the database context after saving.
            AppContext.Context.DBContext.SetLastChangeMade(DbWatchType.Pool);
        }

        private void OnCreate(object sender, System.EventArgs e)
        {
            // Without RightCreatePool no dialog opens and the list stays unchanged.
            if (!AppContext.Context.CurrentBearbeiter.RightCreatePool)
            {
                MessageBoxEx.Show(this, Global.RES("IDS_NO_RIGHT_TO_CREATE_POOL"), Global.RES("IDS_RIGHTS_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            EditPoolDialog dialog = new EditPoolDialog();

            if (dialog.ShowDialog() == DialogResult.OK)
            {
                // The new pool is appended and MoveLast makes it the current row.
                poolBindingSource.Add(dialog.m_hPool);
                poolBindingSource.MoveLast();
                // Mono's grid has no current row yet when the first pool joins an empty list.
                if (dataGridPools.CurrentRow != null)
                    dataGridPools.FirstDisplayedScrollingRowIndex = dataGridPools.CurrentRow.Index;

                dataGridPools.Focus();
                // Brings the grid in front of the other controls and keeps the header directly
                // behind it.
                Controls.SetChildIndex(dataGridPools, 0);
                Controls.SetChildIndex(blockHeader, 1);

                labelNothing.Visible = (poolBindingSource.Count == 0);
                // A newly created pool counts as available to the user.
                m_bAPoolForTheUserExists = true;

                // Replaces the "create a pool" status text pushed in OnShown with the prompt to
                // choose one.
                PopStatusText();
                PushStatusText(Global.RES("IDS_CHOOSE_POOL"));
            }

            // Runs even when the dialog was cancelled.
            this.SetColumnWidths();
        }

        private void OnSelectionChanged(object sender, System.EventArgs e)
        {
            Pool currentPool = null;

            if (poolBindingSource.Current != null)
            {
                currentPool = (Pool)poolBindingSource.Current;
            }

            buttonClose.Enabled = (currentPool != null);
            buttonOpen.Enabled = (currentPool != null);

            // Listeners always receive a null pool on a selection change; the selected pool is
            // only sent by OnClickShowContent.
            UtilCol.InvokeEventHandler(PoolChanged, new object[] { this, new PoolEventArg(null) });

            if (currentPool == null)
            {
                buttonClose.Enabled = false;
                buttonOpen.Enabled = false;
                return;
            }

            // Sent pools cannot be closed or opened, even though they stay selected.
            buttonClose.Enabled = (currentPool.GesendetUm == null);

            if (currentPool.GeschlossenUm == null)
                buttonClose.Text = Global.RES("IDS_BUTTON_CLOSE_POOL");
            else
                buttonClose.Text = Global.RES("IDS_BUTTON_REOPEN_POOL");

            buttonOpen.Enabled = (currentPool.GesendetUm == null); ;
        }
        
        private void OnCellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Row index -1 is the column header, which must not open a pool.
            if (e.RowIndex != -1)
                OpenCurrentPool();
        }

        private void OnKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                OpenCurrentPool();
        }
 
        private void OnClickShowContent(object sender, System.EventArgs e)
        {
            Pool currentPool = (Pool)poolBindingSource.Current;
            // Passes the selected pool to PoolChanged listeners, unlike OnSelectionChanged, which
            // passes null.
            UtilCol.InvokeEventHandler(PoolChanged, new object[] { this, new PoolEventArg(currentPool) });
        }

        private void OnClickPrint(object sender, System.EventArgs e)
        {
            try
            {
                // Both exception types below lead to the same error message.
                PrintPool((Pool)poolBindingSource.Current);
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

        private void OnClickChangeKasseLastNumber(object sender, System.EventArgs e)
        {
            // The dialog is opened for the selected pool.
            ChangeKasseLaufBestandDialog dialog = new ChangeKasseLaufBestandDialog((Pool)poolBindingSource.Current);
            dialog.ShowDialog();
        }

        private void OnSizeChanged(object sender, System.EventArgs e)
        {
            // Keeps the notice label as wide as the form.
            labelNothing.Width = this.Width;
        }
        /// <summary>
        /// Writes every receipt file of the selected pool's bookings into a folder chosen by the
        /// user and reports how many files were written.
        /// </summary>
        private void OnClickSaveReceipts(object sender, System.EventArgs e)
        {
            Pool currentPool = (Pool)poolBindingSource.Current;
            LinkedList<Buchung> buchungen = AppContext.Context.GetBuchungen(currentPool);

            using (FolderBrowserDialog saveDialog = new FolderBrowserDialog())
            {
                saveDialog.Description = "Bitte wählen Sie den Zielordner für die Belegdateien aus.";

                if (saveDialog.ShowDialog() == DialogResult.OK)
                {
                    string targetDirectory = saveDialog.SelectedPath;
                    int totalSavedFiles = 0;

                    foreach (Buchung buchung in buchungen)
                    {
                        // The counter starts again for each booking, so suffixes run _001, _002
                        // and so on within one booking.
                        int i = 1;
                        foreach (string belegFile in buchung.BelegFiles)
                        {
                            // Dateiname basierend auf Buchungstext und ID
                            string text = buchung.Buchungstext.Length <= 45 ? buchung.Buchungstext + "_" + buchung.ID : buchung.Buchungstext.Substring(0, 45) + "_" + buchung.ID;

                            // Dateinamen säubern
                            bool isInValidText = (text.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0);
                            if (isInValidText)
                            {
                                // Removes every invalid character rather than replacing it, so
                                // "A/B_5" becomes "AB_5".
                                text = new String(text.Where(c => !Path.GetInvalidFileNameChars().Contains(c)).ToArray());
                            }

                            if (text == string.Empty)
                                text = (buchung.Datum != null ? ((DateTime)buchung.Datum).ToString("ddMMyyyy") + "_" + buchung.ID : DateTime.Now.ToString("ddMMyyyy") + "_" + buchung.ID);

                            string saveFile = string.Empty;
                            // Only bookings with several files get the three-digit counter suffix;
                            // a single file keeps the plain name.
                            if(buchung.BelegFiles.Count > 1)
                            {
                                saveFile = Path.Combine(targetDirectory, (text + "_" + (i++).ToString("000")));
                            }
                            else
                            {
                                saveFile = Path.Combine(targetDirectory, (text));
                            }

                            // Original-Endung extrahieren (z. B. ".pdf")
                            string extension = UtilCol.GetOriginalExtension(belegFile);
                            // The extension is taken from the stored file, so the exported name
                            // keeps its file type.
                            saveFile += extension;

                            // Each stored file is decrypted into a temporary file first, and that
                            // copy is written to the target, overwriting any file of the same
                            // name.
                            string f = UtilCol.DeCryptFileToTempFile(belegFile);
                            UtilCol.CopyOverwriteFile(f, saveFile);

                            totalSavedFiles++;
                        }
                    }

                    MessageBox.Show(totalSavedFiles.ToString() + " Belege wurden erfolgreich gespeichert.", "Belege gespeichert", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }
        /// <summary>
        /// Builds the controls, wires their Click handlers and sets the order of the context menu
        /// entries; the buttons and label are placed in front of the inherited grid and header.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            buttonOpen = new System.Windows.Forms.Button();
            buttonClose = new System.Windows.Forms.Button();
            buttonCreate = new System.Windows.Forms.Button();
            contextMenu = new System.Windows.Forms.ContextMenuStrip(components);
            menuItemOpen = new System.Windows.Forms.ToolStripMenuItem();
            menuItemDelete = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            menuItemClose = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            menuItemShowContent = new System.Windows.Forms.ToolStripMenuItem();
            menuItemPrint = new System.Windows.Forms.ToolStripMenuItem();
            menuItemEdit = new System.Windows.Forms.ToolStripMenuItem();
            menuItemChangeKasseLastNumber = new System.Windows.Forms.ToolStripMenuItem();
            labelNothing = new System.Windows.Forms.Label();
            tstToolStripMenuItem = new ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(poolBindingSource)).BeginInit();
            contextMenu.SuspendLayout();
            SuspendLayout();
            // 
            // buttonOpen
            // 
            buttonOpen.BackColor = System.Drawing.Color.FromArgb(127, 146, 160);
            buttonOpen.FlatAppearance.BorderSize = 0;
            buttonOpen.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            buttonOpen.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            buttonOpen.ForeColor = System.Drawing.Color.White;
            buttonOpen.Location = new System.Drawing.Point(270, 232);
            buttonOpen.Margin = new System.Windows.Forms.Padding(8, 1, 1, 8);
            buttonOpen.Name = "buttonOpen";
            buttonOpen.Size = new System.Drawing.Size(100, 25);
            buttonOpen.TabIndex = 2;
            buttonOpen.Text = "&Bearbeiten";
            buttonOpen.UseVisualStyleBackColor = false;
            buttonOpen.Click += new System.EventHandler(OnClickOpen);
            // 
            // buttonClose
            // 
            buttonClose.BackColor = System.Drawing.Color.FromArgb(127, 146, 160);
            buttonClose.FlatAppearance.BorderSize = 0;
            buttonClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            buttonClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            buttonClose.ForeColor = System.Drawing.Color.White;
            buttonClose.Location = new System.Drawing.Point(379, 232);
            buttonClose.Margin = new System.Windows.Forms.Padding(8, 1, 1, 8);
            buttonClose.Name = "buttonClose";
            buttonClose.Size = new System.Drawing.Size(150, 25);
            buttonClose.TabIndex = 3;
            buttonClose.Text = "&Versandfertig markieren";
            buttonClose.UseVisualStyleBackColor = false;
            buttonClose.Click += new System.EventHandler(this.OnClickClose);
            // 
            // buttonCreate
            // 
            buttonCreate.BackColor = System.Drawing.Color.FromArgb(127, 146, 160);
            buttonCreate.FlatAppearance.BorderSize = 0;
            buttonCreate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            buttonCreate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            buttonCreate.ForeColor = System.Drawing.Color.White;
            buttonCreate.Location = new System.Drawing.Point(161, 232);
            buttonCreate.Margin = new System.Windows.Forms.Padding(8, 1, 1, 8);
            buttonCreate.Name = "buttonCreate";
            buttonCreate.Size = new System.Drawing.Size(100, 25);
            buttonCreate.TabIndex = 1;
            buttonCreate.Text = "&Anlegen";
            buttonCreate.UseVisualStyleBackColor = false;
            buttonCreate.Click += new System.EventHandler(this.OnCreate);
            // 
            // contextMenu
            // 
            contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { menuItemOpen, menuItemDelete, toolStripSeparator1, menuItemClose, toolStripSeparator2, menuItemShowContent, menuItemPrint, tstToolStripMenuItem, menuItemEdit, menuItemChangeKasseLastNumber });
            contextMenu.Name = "contextMenuStrip1";
            contextMenu.Size = new System.Drawing.Size(285, 214);
            // 
            // menuItemOpen
            // 
            menuItemOpen.Name = "menuItemOpen";
            menuItemOpen.Size = new System.Drawing.Size(284, 22);
            menuItemOpen.Text = "Pool &bearbeiten";
            menuItemOpen.Click += new System.EventHandler(this.OnClickOpen);
            // 
            // menuItemDelete
            // 
            menuItemDelete.Name = "menuItemDelete";
            menuItemDelete.Size = new System.Drawing.Size(284, 22);
            menuItemDelete.Text = "Pool &löschen";
            menuItemDelete.Click += new System.EventHandler(this.OnClickDelete);
            // 
            // toolStripSeparator1
            // 
            toolStripSeparator1.Name = "toolStripSeparator1";
            toolStripSeparator1.Size = new System.Drawing.Size(281, 6);
            // 
            // menuItemClose
            // 
            menuItemClose.Name = "menuItemClose";
            menuItemClose.Size = new System.Drawing.Size(284, 22);
            menuItemClose.Text = "Status \"&übertragbar\"";
            menuItemClose.Click += new System.EventHandler(this.OnClickClose);
            // 
            // toolStripSeparator2
            // 
            toolStripSeparator2.Name = "toolStripSeparator2";
            toolStripSeparator2.Size = new System.Drawing.Size(281, 6);
            // 
            // menuItemShowContent
            // 
            menuItemShowContent.Name = "menuItemShowContent";
            menuItemShowContent.Size = new System.Drawing.Size(284, 22);
            menuItemShowContent.Text = "Pool&inhalt anzeigen";
            menuItemShowContent.Click += new System.EventHandler(this.OnClickShowContent);
            // 
            // menuItemPrint
            // 
            menuItemPrint.Name = "menuItemPrint";
            menuItemPrint.Size = new System.Drawing.Size(284, 22);
            menuItemPrint.Text = "Poolinhalt aus&drucken";
            menuItemPrint.Click += new System.EventHandler(OnClickPrint);
            // 
            // menuItemEdit
            // 
            menuItemEdit.Name = "menuItemEdit";
            menuItemEdit.Size = new System.Drawing.Size(284, 22);
            menuItemEdit.Text = "&Eigenschaften";
            menuItemEdit.Click += new System.EventHandler(this.OnClickEdit);
            // 
            // menuItemChangeKasseLastNumber
            // 
            menuItemChangeKasseLastNumber.Name = "menuItemChangeKasseLastNumber";
            menuItemChangeKasseLastNumber.Size = new System.Drawing.Size(284, 22);
            menuItemChangeKasseLastNumber.Text = "Kassenbestand und laufende Nr. ändern";
            menuItemChangeKasseLastNumber.Click += new System.EventHandler(OnClickChangeKasseLastNumber);
            // 
            // labelNothing
            // 
            labelNothing.BackColor = System.Drawing.Color.FromArgb(239, 243, 231);
            labelNothing.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            labelNothing.ForeColor = System.Drawing.Color.Red;
            labelNothing.Location = new System.Drawing.Point(-1, 41);
            labelNothing.Name = "labelNothing";
            labelNothing.Padding = new System.Windows.Forms.Padding(6, 0, 0, 0);
            labelNothing.Size = new System.Drawing.Size(544, 21);
            labelNothing.TabIndex = 15;
            labelNothing.Text = "Kein Pool zum Bearbeiten verfügbar. Taste \"Anlegen\" erstellt einen neuen Pool.";
            labelNothing.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tstToolStripMenuItem
            // 
            tstToolStripMenuItem.Name = "tstToolStripMenuItem";
            tstToolStripMenuItem.Size = new System.Drawing.Size(284, 22);
            tstToolStripMenuItem.Text = "Poolinhalt speichern";
            tstToolStripMenuItem.Click += new EventHandler(OnClickSaveReceipts);
            // 
            // PoolManagementListForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(537, 266);
            Controls.Add(labelNothing);
            Controls.Add(buttonOpen);
            Controls.Add(buttonClose);
            Controls.Add(buttonCreate);
            Margin = new System.Windows.Forms.Padding(5);
            Name = "PoolManagementListForm";
            Text = "PoolManagementListForm";
            Shown += new System.EventHandler(OnShown);
            SizeChanged += new System.EventHandler(OnSizeChanged);
            Controls.SetChildIndex(blockHeader, 1);
            Controls.SetChildIndex(buttonCreate, 0);
            Controls.SetChildIndex(buttonClose, 0);
            Controls.SetChildIndex(buttonOpen, 0);
            Controls.SetChildIndex(labelNothing, 0);
            ((System.ComponentModel.ISupportInitialize)(poolBindingSource)).EndInit();
            contextMenu.ResumeLayout(false);
            ResumeLayout(false);

        }
    }
}
