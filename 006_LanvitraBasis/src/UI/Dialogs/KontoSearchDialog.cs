/*
 * Shows a modal account picker with one tab and grid per account kind (Debitoren, Kreditoren,
 * Erlös-, Kosten-, Finanz- and other Sachkonten), filtered by comma-separated terms typed into a
 * search box. The constructor removes each tab whose KontoType flag is absent. Setting the initial
 * text, toggling either checkbox and the Shown event all lead to UpdateList. UpdateList either
 * loads a list from AppContext.Context.DBContext into tempAllLists and its BindingSource, or
 * narrows an already cached list in memory through FilterList. Tab titles show row counts, and an
 * empty selected tab gives way to one that has rows. Double-click, Return or the apply button
 * closes the dialog with OK, and the caller then reads SelectedKonto.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Lanravan.Controls.UI;
using Lanravan.UI;
using Lanravan.UI.Controls;
using Lanvitra.Basis.Enums;
using Lanvitra.Basis.Objekte.Konten;

using Lanvitra.Basis.Util;


namespace Lanvitra.Basis.UI.Dialogs
{
    /// <summary>
    /// Dialog that lists accounts by kind and returns the ID of the row the user confirms. Each tab
    /// owns one DataGridView bound to one BindingSource, and every method that acts on "the current
    /// tab" finds its grid or source by comparing tabKonten.SelectedTab against the tab fields.
    /// </summary>
    public class KontoSearchDialog : Dialog
    {
        /// <summary>
        /// When true, the Sonstige tab survives in the constructor even if the type is not Alle,
        /// and UpdateList loads the Sonstige list. The two-argument constructor always sets it to
        /// false.
        /// </summary>
        public bool SwitzerlandUnkownAsSako;

        /// <summary>
        /// Flags passed to the constructor. UpdateList tests each flag to decide which lists to
        /// load, and the value KontoType.Alle also enables the Sonstige list.
        /// </summary>
        private KontoType m_type;

        /// <summary>
        /// Per-list cache of the last rows loaded from the database, keyed by a fixed int per list
        /// (31 Sonstige, 16 Finanz, 4 Kosten, 8 Erlös, 2 Kreditor, 1 Debitor); UpdateList and
        /// FilterList must use the same keys. Each entry is a separate list, so replacing a
        /// BindingSource's DataSource with a filtered list leaves the cached rows intact for the
        /// next keystroke.
        /// </summary>
        private Dictionary<int, SortableBindingList<Konto>> tempAllLists;

        private IContainer components;

        private FlatTabControl tabKonten;

        private TabPage tabDebitor;

        private TabPage tabKreditor;

        private Button buttonCancel;

        private Button buttonSave;

        private TabPage tabErloeskonto;

        private TabPage tabKostenkonto;

        private DataGridView dataGridDebitor;

        private TabPage tabFinanzkonto;

        private Button buttonNew;

        private EnterToTabTextBox textFilter;

        private DataGridView dataGridKreditor;

        private DataGridView dataGridKostenkonto;

        private DataGridView dataGridErloeskonto;

        private DataGridView dataGridFinanzkonto;

        private Button buttonEdit;

        private BorderColorPanel borderColorPanel1;

        private CheckBox checkHideUnused;

        private TabPage tabSonstige;

        private DataGridView dataGridSonstige;

        private CheckBox checkVorjahrSako;

        private BindingSource bindingSourceSonstige;

        private BindingSource bindingSourceFinanzkonto;

        private BindingSource bindingSourceErloeskonto;

        private BindingSource bindingSourceKostenkonto;

        private BindingSource bindingSourceKreditor;

        private BindingSource bindingSourceDebitor;

        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn86;

        private DataGridViewTextBoxColumn nameDataGridViewTextBoxColumn;

        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn90;

        private DataGridViewTextBoxColumn nameDataGridViewTextBoxColumn1;

        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn20;

        private DataGridViewTextBoxColumn nameDataGridViewTextBoxColumn2;

        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn21;

        private DataGridViewTextBoxColumn nameDataGridViewTextBoxColumn3;

        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn82;

        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn77;

        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn78;

        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn79;

        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn80;

        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn81;

        private DataGridViewTextBoxColumn ID;

        private DataGridViewTextBoxColumn Name1;

        private DataGridViewTextBoxColumn Name2;

        private DataGridViewTextBoxColumn Strasse;

        private DataGridViewTextBoxColumn PLZ;

        private DataGridViewTextBoxColumn Ort;

        /// <summary>
        /// ID of the current row on the selected tab, or -1 when that tab's BindingSource has no
        /// current item, for example because the list is empty. Debitor and Kreditor rows are cast
        /// to their own types, and every other tab's rows are cast to Sachkonto.
        /// </summary>
        public int SelectedKonto
        {
            get
            {
                if (tabKonten.SelectedTab == tabDebitor)
                {
                    if (bindingSourceDebitor.Current != null)
                    {
                        return ((Debitor)bindingSourceDebitor.Current).ID;
                    }
                    return -1;
                }
                if (tabKonten.SelectedTab == tabKreditor)
                {
                    if (bindingSourceKreditor.Current != null)
                    {
                        return ((Kreditor)bindingSourceKreditor.Current).ID;
                    }
                    return -1;
                }
                if (tabKonten.SelectedTab == tabErloeskonto)
                {
                    if (bindingSourceErloeskonto.Current != null)
                    {
                        return ((Sachkonto)bindingSourceErloeskonto.Current).ID;
                    }
                    return -1;
                }
                if (tabKonten.SelectedTab == tabKostenkonto)
                {
                    if (bindingSourceKostenkonto.Current != null)
                    {
                        return ((Sachkonto)bindingSourceKostenkonto.Current).ID;
                    }
                    return -1;
                }
                if (tabKonten.SelectedTab == tabFinanzkonto)
                {
                    if (bindingSourceFinanzkonto.Current != null)
                    {
                        return ((Sachkonto)bindingSourceFinanzkonto.Current).ID;
                    }
                    return -1;
                }
                // Any tab not matched above is treated as the Sonstige tab, so this branch also
                // answers when Sonstige is the selected tab.
                if (bindingSourceSonstige.Current != null)
                {
                    return ((Sachkonto)bindingSourceSonstige.Current).ID;
                }
                return -1;
            }
        }

        /// <summary>
        /// Builds the dialog for the given type flags with an optional start text; CH_UnknownAsSako
        /// additionally keeps the Sonstige tab for types other than Alle. The whole setup runs
        /// under a wait cursor because setting the filter text or the hide-unused box can already
        /// trigger database loads.
        /// </summary>
        public KontoSearchDialog(string strText, KontoType type, bool CH_UnknownAsSako)
        {
            // Must be set before InitializeComponent, because the filter text and checkbox
            // assignments below can reach UpdateList, which reads this flag.
            SwitzerlandUnkownAsSako = CH_UnknownAsSako;
            using (new WaitCursor())
            {
                // The cache must exist before any UpdateList call, since the first one can run
                // from inside this constructor.
                tempAllLists = new Dictionary<int, SortableBindingList<Konto>>();
                InitializeComponent();
                // The grids are bound to their sources again here after InitializeComponent, and
                // OnShown relies on each grid's DataSource being a BindingSource when it casts it.
                dataGridDebitor.DataSource = bindingSourceDebitor;
                dataGridKreditor.DataSource = bindingSourceKreditor;
                dataGridErloeskonto.DataSource = bindingSourceErloeskonto;
                dataGridFinanzkonto.DataSource = bindingSourceFinanzkonto;
                dataGridKostenkonto.DataSource = bindingSourceKostenkonto;
                dataGridSonstige.DataSource = bindingSourceSonstige;
                toolTip.SetToolTip(buttonNew, Global.RES("IDS_NEW_KONTO_TOOLTIP"));
                toolTip.SetToolTip(buttonEdit, Global.RES("IDS_EDIT_KONTO_TOOLTIP"));
                toolTip.SetToolTip(buttonSave, Global.RES("IDS_APPLY_TOOLTIP"));
                toolTip.SetToolTip(buttonCancel, Global.RES("IDS_CANCEL_TOOLTIP"));
                // Stored before the tabs are pruned; UpdateList uses the same flags later, so a
                // removed tab's list is never loaded.
                m_type = type;
                // Each flag is tested on its own, so a combined value keeps several tabs. For
                // example, Debitor | Kreditor keeps only the two person tabs, and Sonstige goes
                // too unless the type is Alle or the Switzerland flag is set.
                if ((type & KontoType.Debitor) != KontoType.Debitor)
                {
                    tabKonten.TabPages.Remove(tabDebitor);
                }
                if ((type & KontoType.Kreditor) != KontoType.Kreditor)
                {
                    tabKonten.TabPages.Remove(tabKreditor);
                }
                if ((type & KontoType.Erloeskonto) != KontoType.Erloeskonto)
                {
                    tabKonten.TabPages.Remove(tabErloeskonto);
                }
                if ((type & KontoType.Kostenkonto) != KontoType.Kostenkonto)
                {
                    tabKonten.TabPages.Remove(tabKostenkonto);
                }
                if ((type & KontoType.Finanzkonto) != KontoType.Finanzkonto)
                {
                    tabKonten.TabPages.Remove(tabFinanzkonto);
                }
                if (type != KontoType.Alle && !SwitzerlandUnkownAsSako)
                {
                    tabKonten.TabPages.Remove(tabSonstige);
                }
                // With no Sachkonto kind requested, the checkboxes have no effect and are hidden,
                // and the tab control grows from its designed height of 254 to 275 to take their
                // space.
                if ((type & KontoType.Erloeskonto) != KontoType.Erloeskonto && (type & KontoType.Kostenkonto) != KontoType.Kostenkonto && (type & KontoType.Finanzkonto) != KontoType.Finanzkonto)
                {
                    checkHideUnused.Visible = false;
                    checkVorjahrSako.Visible = false;
                    tabKonten.Height = 275;
                    // The handler is detached before unchecking, so this neither writes
                    // ShowUnusedKonten back to the user record nor triggers a forced reload.
                    checkHideUnused.CheckedChanged -= OnHideUnusedChanged;
                    checkHideUnused.Checked = false;
                }
                else
                {
                    // The designer starts the box checked, so if the stored ShowUnusedKonten is
                    // true the value changes here. That fires OnHideUnusedChanged, which saves the
                    // setting and forces a reload before the filter text is set.
                    checkHideUnused.Checked = !AppContext.Context.CurrentBearbeiter.ShowUnusedKonten;
                }
                // Assigning a non-empty start text raises TextChanged, which runs UpdateList
                // without force. With empty sources and an empty cache, that run loads every
                // wanted list from the database using this text.
                if (strText != "")
                {
                    textFilter.Text = strText;
                }
                // The search box gets focus so the user can keep typing straight away.
                textFilter.Focus();
            }
        }

        /// <summary>
        /// Same setup as the three-argument constructor but without the Switzerland option, so the
        /// Sonstige tab is kept only for KontoType.Alle.
        /// </summary>
        public KontoSearchDialog(string strText, KontoType type)
        {
            using (new WaitCursor())
            {
                // Set inside the wait-cursor block but still before InitializeComponent, so the
                // event handlers that run during setup see false.
                SwitzerlandUnkownAsSako = false;
                tempAllLists = new Dictionary<int, SortableBindingList<Konto>>();
                InitializeComponent();
                dataGridDebitor.DataSource = bindingSourceDebitor;
                dataGridKreditor.DataSource = bindingSourceKreditor;
                dataGridErloeskonto.DataSource = bindingSourceErloeskonto;
                dataGridFinanzkonto.DataSource = bindingSourceFinanzkonto;
                dataGridKostenkonto.DataSource = bindingSourceKostenkonto;
                dataGridSonstige.DataSource = bindingSourceSonstige;
                toolTip.SetToolTip(buttonNew, Global.RES("IDS_NEW_KONTO_TOOLTIP"));
                toolTip.SetToolTip(buttonEdit, Global.RES("IDS_EDIT_KONTO_TOOLTIP"));
                toolTip.SetToolTip(buttonSave, Global.RES("IDS_APPLY_TOOLTIP"));
                toolTip.SetToolTip(buttonCancel, Global.RES("IDS_CANCEL_TOOLTIP"));
                m_type = type;
                if ((type & KontoType.Debitor) != KontoType.Debitor)
                {
                    tabKonten.TabPages.Remove(tabDebitor);
                }
                if ((type & KontoType.Kreditor) != KontoType.Kreditor)
                {
                    tabKonten.TabPages.Remove(tabKreditor);
                }
                if ((type & KontoType.Erloeskonto) != KontoType.Erloeskonto)
                {
                    tabKonten.TabPages.Remove(tabErloeskonto);
                }
                if ((type & KontoType.Kostenkonto) != KontoType.Kostenkonto)
                {
                    tabKonten.TabPages.Remove(tabKostenkonto);
                }
                if ((type & KontoType.Finanzkonto) != KontoType.Finanzkonto)
                {
                    tabKonten.TabPages.Remove(tabFinanzkonto);
                }
                // Unlike the other constructor, only the exact value Alle keeps Sonstige here.
                if (type != KontoType.Alle)
                {
                    tabKonten.TabPages.Remove(tabSonstige);
                }
                if ((type & KontoType.Erloeskonto) != KontoType.Erloeskonto && (type & KontoType.Kostenkonto) != KontoType.Kostenkonto && (type & KontoType.Finanzkonto) != KontoType.Finanzkonto)
                {
                    checkHideUnused.Visible = false;
                    checkVorjahrSako.Visible = false;
                    tabKonten.Height = 275;
                    checkHideUnused.CheckedChanged -= OnHideUnusedChanged;
                    checkHideUnused.Checked = false;
                }
                else
                {
                    // As in the other constructor, a change from the designer default runs
                    // OnHideUnusedChanged at once, which saves the setting and forces a reload.
                    checkHideUnused.Checked = !AppContext.Context.CurrentBearbeiter.ShowUnusedKonten;
                }
                if (strText != "")
                {
                    textFilter.Text = strText;
                }
                textFilter.Focus();
            }
        }

        /// <summary>
        /// Refreshes every list that m_type asks for, in a fixed order. With bForce, or when a list
        /// is still empty and has no cache entry, it queries the database with the filter text (or
        /// with null when bWithoutText) and stores the result in tempAllLists. Otherwise it narrows
        /// the cached rows in memory through FilterList. After the lists it updates tab titles with
        /// counts and may switch away from an emptied tab.
        /// </summary>
        private void UpdateList(bool bForce, bool bWithoutText)
        {
            using (new WaitCursor())
            {
                // iTabWithRows records the last section below that still has rows. The blocks run Sonstige,
                // Finanz, Kosten, Erlös, Kreditor, Debitor, so a later block overwrites an earlier
                // one. When several tabs have rows, the Debitor tab wins and Sonstige has the
                // lowest priority. If every list is empty, iTabWithRows stays 0 and the switch below
                // changes nothing.
                int iTabWithRows = 0;
                // bSelectedTabEmpty is set only when the tab that is currently selected ends up empty. Only
                // then does the dialog jump to another tab, so a tab the user chose and that still
                // has rows is never switched away from.
                bool bSelectedTabEmpty = false;
                SortableBindingList<Konto> cachedList;
                // The Sonstige block runs for Alle or when the Switzerland flag is set, and it
                // asks GetSachkonten for KontoType.Unknown.
                if (m_type == KontoType.Alle || SwitzerlandUnkownAsSako)
                {
                    // A reload happens only when forced, or when nothing is shown and nothing is
                    // cached. An empty list that does have a cache entry is filtered from the
                    // cache instead, so typing never hits the database again until a forced
                    // refresh.
                    if (bForce || (bindingSourceSonstige.Count <= 0 && !tempAllLists.ContainsKey(31)))
                    {
                        cachedList = new SortableBindingList<Konto>();
                        // The old entry is removed first because Dictionary.Add throws on a
                        // duplicate key, and a forced reload always finds the key already present.
                        tempAllLists.Remove(31);
                        // Passing null instead of the text loads the whole list; the text is then
                        // applied in memory by the bWithoutText step below. The checkVorjahrSako
                        // state selects the previous-year Sachkonten.
                        SortableBindingList<Sachkonto> sachkonten = AppContext.Context.DBContext.GetSachkonten(KontoType.Unknown, (bWithoutText ? null : textFilter.Text), checkVorjahrSako.Checked);
                        // With hide-unused checked, only rows whose IsBebucht is true reach both
                        // the grid and the cache. Unchecking the box therefore needs a forced
                        // reload, which OnHideUnusedChanged does.
                        if (checkHideUnused.Checked)
                        {
                            SortableBindingList<Sachkonto> usedList = new SortableBindingList<Sachkonto>();
                            foreach (Sachkonto sachkonto in sachkonten)
                            {
                                if (sachkonto.IsBebucht)
                                {
                                    usedList.Add(sachkonto);
                                    cachedList.Add(sachkonto);
                                }
                            }
                            bindingSourceSonstige.DataSource = usedList;
                            tempAllLists.Add(31, cachedList);
                        }
                        else
                        {
                            // The grid binds the database list itself, while the cache gets a
                            // separate list holding the same items.
                            bindingSourceSonstige.DataSource = sachkonten;
                            foreach (Sachkonto sachkonto in sachkonten)
                            {
                                cachedList.Add(sachkonto);
                            }
                            tempAllLists.Add(31, cachedList);
                        }
                    }
                    else
                    {
                        // Cached path: the current text is matched in memory against the rows that
                        // were loaded last.
                        FilterList(31);
                    }
                    // After a load without text, the cache holds the full list and this narrows
                    // the grid to the current text. On the cached path it runs FilterList a second
                    // time with the same result.
                    if (bWithoutText)
                    {
                        FilterList(31);
                    }
                    // Widths are recomputed after every data change, since the row count decides
                    // whether the vertical scroll bar is visible.
                    SetColumnWidths(dataGridSonstige);
                    // Sonstige records 6 as the tab with rows; every later block that has rows
                    // overwrites it.
                    if (bindingSourceSonstige.Count > 0)
                    {
                        iTabWithRows = 6;
                    }
                    else if (tabKonten.SelectedTab == tabSonstige)
                    {
                        bSelectedTabEmpty = true;
                    }
                    // The title becomes the resource text followed by the count, for example
                    // "(12)" for twelve visible rows, so it reflects the filtered list rather than
                    // the cache.
                    tabSonstige.Text = Global.RES("IDS_TAB_SONSTIGE") + "(" + bindingSourceSonstige.Count + ")";
                }
                // Finanzkonto list, loaded through GetSachkonten with KontoType.Finanzkonto and
                // cached under key 16; otherwise it follows the same steps as the Sonstige block.
                if ((m_type & KontoType.Finanzkonto) == KontoType.Finanzkonto)
                {
                    if (bForce || (bindingSourceFinanzkonto.Count <= 0 && !tempAllLists.ContainsKey(16)))
                    {
                        cachedList = new SortableBindingList<Konto>();
                        tempAllLists.Remove(16);
                        SortableBindingList<Sachkonto> sachkonten = AppContext.Context.DBContext.GetSachkonten(KontoType.Finanzkonto, (bWithoutText ? null : textFilter.Text), checkVorjahrSako.Checked);
                        if (checkHideUnused.Checked)
                        {
                            SortableBindingList<Sachkonto> usedList = new SortableBindingList<Sachkonto>();
                            foreach (Sachkonto sachkonto in sachkonten)
                            {
                                if (sachkonto.IsBebucht)
                                {
                                    usedList.Add(sachkonto);
                                    cachedList.Add(sachkonto);
                                }
                            }
                            bindingSourceFinanzkonto.DataSource = usedList;
                            tempAllLists.Add(16, cachedList);
                        }
                        else
                        {
                            bindingSourceFinanzkonto.DataSource = sachkonten;
                            foreach (Sachkonto sachkonto in sachkonten)
                            {
                                cachedList.Add(sachkonto);
                            }
                            tempAllLists.Add(16, cachedList);
                        }
                    }
                    else
                    {
                        FilterList(16);
                    }
                    if (bWithoutText)
                    {
                        FilterList(16);
                    }
                    SetColumnWidths(dataGridFinanzkonto);
                    if (bindingSourceFinanzkonto.Count > 0)
                    {
                        iTabWithRows = 1;
                    }
                    else if (tabKonten.SelectedTab == tabFinanzkonto)
                    {
                        bSelectedTabEmpty = true;
                    }
                    tabFinanzkonto.Text = Global.RES("IDS_TAB_FINANZKONTEN") + "(" + bindingSourceFinanzkonto.Count + ")";
                }
                // Kostenkonto list, cached under key 4, with the same load, cache and filter steps
                // as the Sonstige block.
                if ((m_type & KontoType.Kostenkonto) == KontoType.Kostenkonto)
                {
                    if (bForce || (bindingSourceKostenkonto.Count <= 0 && !tempAllLists.ContainsKey(4)))
                    {
                        cachedList = new SortableBindingList<Konto>();
                        tempAllLists.Remove(4);
                        SortableBindingList<Sachkonto> sachkonten = AppContext.Context.DBContext.GetSachkonten(KontoType.Kostenkonto, (bWithoutText ? null : textFilter.Text), checkVorjahrSako.Checked);
                        if (checkHideUnused.Checked)
                        {
                            SortableBindingList<Sachkonto> usedList = new SortableBindingList<Sachkonto>();
                            foreach (Sachkonto sachkonto in sachkonten)
                            {
                                if (sachkonto.IsBebucht)
                                {
                                    usedList.Add(sachkonto);
                                    cachedList.Add(sachkonto);
                                }
                            }
                            bindingSourceKostenkonto.DataSource = usedList;
                            tempAllLists.Add(4, cachedList);
                        }
                        else
                        {
                            bindingSourceKostenkonto.DataSource = sachkonten;
                            foreach (Sachkonto sachkonto in sachkonten)
                            {
                                cachedList.Add(sachkonto);
                            }
                            tempAllLists.Add(4, cachedList);
                        }
                    }
                    else
                    {
                        FilterList(4);
                    }
                    if (bWithoutText)
                    {
                        FilterList(4);
                    }
                    SetColumnWidths(dataGridKostenkonto);
                    if (bindingSourceKostenkonto.Count > 0)
                    {
                        iTabWithRows = 2;
                    }
                    else if (tabKonten.SelectedTab == tabKostenkonto)
                    {
                        bSelectedTabEmpty = true;
                    }
                    tabKostenkonto.Text = Global.RES("IDS_TAB_KOSTENKONTEN") + "(" + bindingSourceKostenkonto.Count + ")";
                }
                // Erlöskonto list, cached under key 8, with the same load, cache and filter steps
                // as the Sonstige block.
                if ((m_type & KontoType.Erloeskonto) == KontoType.Erloeskonto)
                {
                    if (bForce || (bindingSourceErloeskonto.Count <= 0 && !tempAllLists.ContainsKey(8)))
                    {
                        cachedList = new SortableBindingList<Konto>();
                        tempAllLists.Remove(8);
                        SortableBindingList<Sachkonto> sachkonten = AppContext.Context.DBContext.GetSachkonten(KontoType.Erloeskonto, (bWithoutText ? null : textFilter.Text), checkVorjahrSako.Checked);
                        if (checkHideUnused.Checked)
                        {
                            SortableBindingList<Sachkonto> usedList = new SortableBindingList<Sachkonto>();
                            foreach (Sachkonto sachkonto in sachkonten)
                            {
                                if (sachkonto.IsBebucht)
                                {
                                    usedList.Add(sachkonto);
                                    cachedList.Add(sachkonto);
                                }
                            }
                            bindingSourceErloeskonto.DataSource = usedList;
                            tempAllLists.Add(8, cachedList);
                        }
                        else
                        {
                            bindingSourceErloeskonto.DataSource = sachkonten;
                            foreach (Sachkonto sachkonto in sachkonten)
                            {
                                cachedList.Add(sachkonto);
                            }
                            tempAllLists.Add(8, cachedList);
                        }
                    }
                    else
                    {
                        FilterList(8);
                    }
                    if (bWithoutText)
                    {
                        FilterList(8);
                    }
                    SetColumnWidths(dataGridErloeskonto);
                    if (bindingSourceErloeskonto.Count > 0)
                    {
                        iTabWithRows = 3;
                    }
                    else if (tabKonten.SelectedTab == tabErloeskonto)
                    {
                        bSelectedTabEmpty = true;
                    }
                    tabErloeskonto.Text = Global.RES("IDS_TAB_ERLOESKONTEN") + "(" + bindingSourceErloeskonto.Count + ")";
                }
                // Kreditor list, cached under key 2. GetKreditoren takes only the filter text, so
                // the previous-year box does not affect this list.
                if ((m_type & KontoType.Kreditor) == KontoType.Kreditor)
                {
                    if (bForce || (bindingSourceKreditor.Count <= 0 && !tempAllLists.ContainsKey(2)))
                    {
                        cachedList = new SortableBindingList<Konto>();
                        tempAllLists.Remove(2);
                        // A null text asks for all Kreditoren, as with the Sachkonten above.
                        SortableBindingList<Kreditor> kreditoren = AppContext.Context.DBContext.GetKreditoren(bWithoutText ? null : textFilter.Text);
                        // The IsBebucht filter applies to persons as well, even though the
                        // checkbox label names only Sachkonten.
                        if (checkHideUnused.Checked)
                        {
                            SortableBindingList<Kreditor> usedList = new SortableBindingList<Kreditor>();
                            foreach (Kreditor kreditor in kreditoren)
                            {
                                if (kreditor.IsBebucht)
                                {
                                    usedList.Add(kreditor);
                                    cachedList.Add(kreditor);
                                }
                            }
                            bindingSourceKreditor.DataSource = usedList;
                            tempAllLists.Add(2, cachedList);
                        }
                        else
                        {
                            bindingSourceKreditor.DataSource = kreditoren;
                            foreach (Kreditor kreditor in kreditoren)
                            {
                                cachedList.Add(kreditor);
                            }
                            tempAllLists.Add(2, cachedList);
                        }
                    }
                    else
                    {
                        FilterList(2);
                    }
                    if (bWithoutText)
                    {
                        FilterList(2);
                    }
                    SetColumnWidths(dataGridKreditor);
                    if (bindingSourceKreditor.Count > 0)
                    {
                        iTabWithRows = 4;
                    }
                    else if (tabKonten.SelectedTab == tabKreditor)
                    {
                        bSelectedTabEmpty = true;
                    }
                    tabKreditor.Text = Global.RES("IDS_TAB_LIEFERANTEN") + "(" + bindingSourceKreditor.Count + ")";
                }
                if ((m_type & KontoType.Debitor) == KontoType.Debitor)
                {
                    // Debitoren are fetched without the last-year flag. This is the last block, so
                    // iTabWithRows = 5 here overrides any earlier tab.
                    if (bForce || (bindingSourceDebitor.Count <= 0 && !tempAllLists.ContainsKey(1)))
                    {
                        cachedList = new SortableBindingList<Konto>();
                        tempAllLists.Remove(1);
                        SortableBindingList<Debitor> debitoren = AppContext.Context.DBContext.GetDebitoren(bWithoutText ? null : textFilter.Text);
                        if (checkHideUnused.Checked)
                        {
                            SortableBindingList<Debitor> usedList = new SortableBindingList<Debitor>();
                            foreach (Debitor debitor in debitoren)
                            {
                                if (debitor.IsBebucht)
                                {
                                    usedList.Add(debitor);
                                    cachedList.Add(debitor);
                                }
                            }
                            bindingSourceDebitor.DataSource = usedList;
                            tempAllLists.Add(1, cachedList);
                        }
                        else
                        {
                            bindingSourceDebitor.DataSource = debitoren;
                            foreach (Debitor debitor in debitoren)
                            {
                                cachedList.Add(debitor);
                            }
                            tempAllLists.Add(1, cachedList);
                        }
                    }
                    else
                    {
                        FilterList(1);
                    }
                    if (bWithoutText)
                    {
                        FilterList(1);
                    }
                    SetColumnWidths(dataGridDebitor);
                    if (bindingSourceDebitor.Count > 0)
                    {
                        iTabWithRows = 5;
                    }
                    else if (tabKonten.SelectedTab == tabDebitor)
                    {
                        bSelectedTabEmpty = true;
                    }
                    tabDebitor.Text = Global.RES("IDS_TAB_KUNDEN") + "(" + bindingSourceDebitor.Count + ")";
                }
                // Switching happens only when the previously selected tab ended up empty. If all
                // lists are empty, iTabWithRows is 0, no case matches and the selection stays.
                if (bSelectedTabEmpty)
                {
                    switch (iTabWithRows)
                    {
                        case 1:
                            tabKonten.SelectedTab = tabFinanzkonto;
                            break;
                        case 2:
                            tabKonten.SelectedTab = tabKostenkonto;
                            break;
                        case 3:
                            tabKonten.SelectedTab = tabErloeskonto;
                            break;
                        case 4:
                            tabKonten.SelectedTab = tabKreditor;
                            break;
                        case 5:
                            tabKonten.SelectedTab = tabDebitor;
                            break;
                        case 6:
                            tabKonten.SelectedTab = tabSonstige;
                            break;
                    }
                    // Changing SelectedTab can move focus, so focus is put back on the search box.
                    textFilter.Focus();
                }
            }
        }

        /// <summary>
        /// Rebuilds the visible list for one cache key from tempAllLists and binds it to that key's
        /// BindingSource. The key must already be cached, because the dictionary indexer throws
        /// otherwise; UpdateList calls this only after a load or when the entry exists. Unknown
        /// keys change nothing.
        /// </summary>
        private void FilterList(int typeToFilter)
        {
            // Terms are comma-separated, and RemoveEmptyEntries drops empty pieces but does not
            // trim. For example, "bank, 12" gives "bank" and " 12", and the second term keeps its
            // leading space when matched.
            string[] strTerms = textFilter.Text.Split(new char[1] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            if (typeToFilter == 31)
            {
                SortableBindingList<Sachkonto> filteredSachkonten = new SortableBindingList<Sachkonto>();
                foreach (Konto konto in tempAllLists[31])
                {
                    Sachkonto sachkonto = (Sachkonto)konto;
                    // With no terms, for example an empty box or one holding only commas, every
                    // cached row is shown.
                    if (strTerms.Length == 0)
                    {
                        filteredSachkonten.Add(sachkonto);
                        continue;
                    }
                    foreach (string strTerm in strTerms)
                    {
                        // A row matches when any term is a case-insensitive substring of Name or
                        // of the ID's text. The Contains check keeps a row from being added twice
                        // when several terms match it.
                        if (!filteredSachkonten.Contains(sachkonto) && (sachkonto.Name.ToLower().Contains(strTerm.ToLower()) || sachkonto.ID.ToString().ToLower().Contains(strTerm.ToLower())))
                        {
                            filteredSachkonten.Add(sachkonto);
                        }
                    }
                }
                // Binding a new list replaces the previous filtered result, while tempAllLists
                // keeps the full cached rows.
                bindingSourceSonstige.DataSource = filteredSachkonten;
            }
            if (typeToFilter == 16)
            {
                SortableBindingList<Sachkonto> filteredSachkonten = new SortableBindingList<Sachkonto>();
                foreach (Konto konto in tempAllLists[16])
                {
                    Sachkonto sachkonto = (Sachkonto)konto;
                    if (strTerms.Length == 0)
                    {
                        filteredSachkonten.Add(sachkonto);
                        continue;
                    }
                    foreach (string strTerm in strTerms)
                    {
                        if (!filteredSachkonten.Contains(sachkonto) && (sachkonto.Name.ToLower().Contains(strTerm.ToLower()) || sachkonto.ID.ToString().ToLower().Contains(strTerm.ToLower())))
                        {
                            filteredSachkonten.Add(sachkonto);
                        }
                    }
                }
                bindingSourceFinanzkonto.DataSource = filteredSachkonten;
            }
            if (typeToFilter == 4)
            {
                SortableBindingList<Sachkonto> filteredSachkonten = new SortableBindingList<Sachkonto>();
                foreach (Konto konto in tempAllLists[4])
                {
                    Sachkonto sachkonto = (Sachkonto)konto;
                    if (strTerms.Length == 0)
                    {
                        filteredSachkonten.Add(sachkonto);
                        continue;
                    }
                    foreach (string strTerm in strTerms)
                    {
                        if (!filteredSachkonten.Contains(sachkonto) && (sachkonto.Name.ToLower().Contains(strTerm.ToLower()) || sachkonto.ID.ToString().ToLower().Contains(strTerm.ToLower())))
                        {
                            filteredSachkonten.Add(sachkonto);
                        }
                    }
                }
                bindingSourceKostenkonto.DataSource = filteredSachkonten;
            }
            if (typeToFilter == 8)
            {
                SortableBindingList<Sachkonto> filteredSachkonten = new SortableBindingList<Sachkonto>();
                foreach (Konto konto in tempAllLists[8])
                {
                    Sachkonto sachkonto = (Sachkonto)konto;
                    if (strTerms.Length == 0)
                    {
                        filteredSachkonten.Add(sachkonto);
                        continue;
                    }
                    foreach (string strTerm in strTerms)
                    {
                        if (!filteredSachkonten.Contains(sachkonto) && (sachkonto.Name.ToLower().Contains(strTerm.ToLower()) || sachkonto.ID.ToString().ToLower().Contains(strTerm.ToLower())))
                        {
                            filteredSachkonten.Add(sachkonto);
                        }
                    }
                }
                bindingSourceErloeskonto.DataSource = filteredSachkonten;
            }
            if (typeToFilter == 2)
            {
                SortableBindingList<Kreditor> filteredKreditoren = new SortableBindingList<Kreditor>();
                foreach (Konto konto in tempAllLists[2])
                {
                    Kreditor kreditor = (Kreditor)konto;
                    if (strTerms.Length == 0)
                    {
                        filteredKreditoren.Add(kreditor);
                        continue;
                    }
                    foreach (string strTerm in strTerms)
                    {
                        // For Kreditoren, a term is matched against Name1, Name2, Strasse, Ort,
                        // Alpha and the ID; PLZ is shown in the grid but is not searched.
                        if (!filteredKreditoren.Contains(kreditor) && (kreditor.Name1.ToLower().Contains(strTerm.ToLower()) || kreditor.Name2.ToLower().Contains(strTerm.ToLower()) || kreditor.Strasse.ToLower().Contains(strTerm.ToLower()) || kreditor.Ort.ToLower().Contains(strTerm.ToLower()) || kreditor.Alpha.ToLower().Contains(strTerm.ToLower()) || kreditor.ID.ToString().ToLower().Contains(strTerm.ToLower())))
                        {
                            filteredKreditoren.Add(kreditor);
                        }
                    }
                }
                bindingSourceKreditor.DataSource = filteredKreditoren;
            }
            // The Debitor case is last and has no enclosing block, so every other key returns
            // here.
            if (typeToFilter != 1)
            {
                return;
            }
            SortableBindingList<Debitor> filteredDebitoren = new SortableBindingList<Debitor>();
            foreach (Konto konto in tempAllLists[1])
            {
                Debitor debitor = (Debitor)konto;
                if (strTerms.Length == 0)
                {
                    filteredDebitoren.Add(debitor);
                    continue;
                }
                foreach (string strTerm in strTerms)
                {
                    // Debitoren are matched on the same fields as Kreditoren.
                    if (!filteredDebitoren.Contains(debitor) && (debitor.Name1.ToLower().Contains(strTerm.ToLower()) || debitor.Name2.ToLower().Contains(strTerm.ToLower()) || debitor.Strasse.ToLower().Contains(strTerm.ToLower()) || debitor.Ort.ToLower().Contains(strTerm.ToLower()) || debitor.Alpha.ToLower().Contains(strTerm.ToLower()) || debitor.ID.ToString().ToLower().Contains(strTerm.ToLower())))
                    {
                        filteredDebitoren.Add(debitor);
                    }
                }
            }
            bindingSourceDebitor.DataSource = filteredDebitoren;
        }

        /// <summary>
        /// Opens the create dialog for a Debitor or Kreditor, depending on the selected tab, after
        /// checking the user's matching create right. A missing right shows a message and returns
        /// without reloading.
        /// </summary>
        private void OnNewKonto(object sender, System.EventArgs e)
        {
            EditPersKontoDialog editPersKontoDialog = null;
            if (tabKonten.SelectedTab == tabDebitor)
            {
                if (!AppContext.Context.CurrentBearbeiter.RightCreateKunden)
                {
                    MessageBoxEx.Show(this, Global.RES("IDS_NO_RIGHT_TO_CREATE_DEBITOR"), Global.RES("IDS_RIGHTS_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                editPersKontoDialog = new EditDebitorDialog();
            }
            else if (tabKonten.SelectedTab == tabKreditor)
            {
                if (!AppContext.Context.CurrentBearbeiter.RightCreateLieferanten)
                {
                    MessageBoxEx.Show(this, Global.RES("IDS_NO_RIGHT_TO_CREATE_KREDITOR"), Global.RES("IDS_RIGHTS_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                editPersKontoDialog = new EditKreditorDialog();
            }
            // The dialog result is not checked. The lists are always reloaded from the database
            // without text, and UpdateList then reapplies the current filter text so a new account
            // can appear if it matches.
            editPersKontoDialog.ShowDialog();
            UpdateList(bForce: true, bWithoutText: true);
        }

        /// <summary>
        /// Opens the edit dialog for the current Debitor or Kreditor row, checking the same create
        /// rights as OnNewKonto. When the selected tab has no current row, it opens an empty dialog
        /// instead.
        /// </summary>
        private void OnEditKonto(object sender, System.EventArgs e)
        {
            EditPersKontoDialog editPersKontoDialog = null;
            if (tabKonten.SelectedTab == tabDebitor)
            {
                if (!AppContext.Context.CurrentBearbeiter.RightCreateKunden)
                {
                    MessageBoxEx.Show(this, Global.RES("IDS_NO_RIGHT_TO_CREATE_DEBITOR"), Global.RES("IDS_RIGHTS_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                // Debitor and Kreditor rows are both read as PersonenKonto here; only the ID is
                // passed to the edit dialog.
                PersonenKonto personenKonto = (PersonenKonto)bindingSourceDebitor.Current;
                editPersKontoDialog = ((personenKonto != null) ? new EditDebitorDialog(personenKonto.ID) : new EditDebitorDialog());
            }
            else if (tabKonten.SelectedTab == tabKreditor)
            {
                if (!AppContext.Context.CurrentBearbeiter.RightCreateLieferanten)
                {
                    MessageBoxEx.Show(this, Global.RES("IDS_NO_RIGHT_TO_CREATE_KREDITOR"), Global.RES("IDS_RIGHTS_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                PersonenKonto personenKonto = (PersonenKonto)bindingSourceKreditor.Current;
                editPersKontoDialog = ((personenKonto != null) ? new EditKreditorDialog(personenKonto.ID) : new EditKreditorDialog());
            }
            editPersKontoDialog.ShowDialog();
            // A forced reload picks up any changes saved in the edit dialog and keeps the current
            // filter text applied.
            UpdateList(bForce: true, bWithoutText: true);
        }

        /// <summary>
        /// Removes the focus rectangle from row painting; InitializeComponent attaches this only to
        /// the Debitor grid.
        /// </summary>
        private void OnRowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            e.PaintParts &= ~DataGridViewPaintParts.Focus;
        }

        /// <summary>
        /// Each keystroke in the search box runs an unforced UpdateList, which filters cached lists
        /// in memory and loads only lists that are empty and not yet cached.
        /// </summary>
        private void OnTextChanged(object sender, System.EventArgs e)
        {
            UpdateList(bForce: false, bWithoutText: false);
        }

        /// <summary>
        /// A double-click anywhere in a grid accepts the dialog. The caller then reads
        /// SelectedKonto, which uses the current row of the selected tab.
        /// </summary>
        private void OnCellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            base.DialogResult = DialogResult.OK;
            Close();
        }

        private void OnGridKeyDown(object sender, KeyEventArgs e)
        {
            // Return in a grid is marked handled and accepts the dialog, just like a double-click.
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                base.DialogResult = DialogResult.OK;
                Close();
            }
        }

        /// <summary>
        /// Hides Form.ShowDialog, so this check applies only when the caller holds the dialog as
        /// KontoSearchDialog. If the constructor's start text already left exactly one row across
        /// all sources, it returns OK without showing anything. When the selected tab was empty,
        /// UpdateList has already switched to the tab holding that row, so SelectedKonto finds it.
        /// Without start text all counts are still 0 and the dialog is shown.
        /// </summary>
        public new DialogResult ShowDialog()
        {
            if (bindingSourceDebitor.Count + bindingSourceKreditor.Count + bindingSourceErloeskonto.Count + bindingSourceKostenkonto.Count + bindingSourceFinanzkonto.Count + bindingSourceSonstige.Count == 1)
            {
                return DialogResult.OK;
            }
            return base.ShowDialog();
        }

        /// <summary>
        /// Moves a label's image back by one when the mouse leaves; it undoes OnMouseEnterClose,
        /// and sender must be a Label.
        /// </summary>
        private void OnMouseLeaveClose(object sender, System.EventArgs e)
        {
            Label label = (Label)sender;
            label.ImageIndex--;
        }

        /// <summary>
        /// Moves a label's image forward by one when the mouse enters; OnMouseLeaveClose reverses
        /// it.
        /// </summary>
        private void OnMouseEnterClose(object sender, System.EventArgs e)
        {
            Label label = (Label)sender;
            label.ImageIndex++;
        }

        /// <summary>
        /// Closes the dialog with Cancel, so the caller should ignore SelectedKonto.
        /// </summary>
        private void OnClose(object sender, System.EventArgs e)
        {
            base.DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Stretches the column headed exactly "Name" to fill the width left by the other visible
        /// columns, taking away a visible vertical scroll bar. For example, with a client width of
        /// 498, a scroll bar of 17 and one other column of 100, Name gets 381. On the Debitor grid,
        /// five other columns of 100 leave 498 - 17 - 500 = -19, so the width is not changed.
        /// Widths of 100 or less are never applied.
        /// </summary>
        private void SetColumnWidths(DataGridView hDGView)
        {
            bool bScrollBarVisible = false;
            // The scroll bar is found among the grid's child controls, and only the first
            // VScrollBar found is checked.
            foreach (Control control in hDGView.Controls)
            {
                if (control is VScrollBar)
                {
                    bScrollBarVisible = control.Visible;
                    break;
                }
            }
            int iNameWidth = hDGView.ClientSize.Width - (bScrollBarVisible ? SystemInformation.VerticalScrollBarWidth : 0);
            int count = hDGView.Columns.Count;
            for (int i = 0; i < count; i++)
            {
                // The match is on header text, not column name, so on the Kreditor grid only Name1
                // (headed "Name") stretches, while Name2 counts as a fixed column.
                if (hDGView.Columns[i].Visible && hDGView.Columns[i].HeaderText != "Name")
                {
                    iNameWidth -= hDGView.Columns[i].Width;
                }
            }
            for (int j = 0; j < count; j++)
            {
                if (hDGView.Columns[j].Visible && hDGView.Columns[j].HeaderText == "Name" && iNameWidth > 100)
                {
                    hDGView.Columns[j].Width = iNameWidth;
                }
            }
        }

        /// <summary>
        /// Re-fits the Name column when another column is resized. A change to Name itself is
        /// skipped, because SetColumnWidths resizes Name and would otherwise raise this event again
        /// in a loop.
        /// </summary>
        private void OnColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            if (e.Column.HeaderText != "Name")
            {
                SetColumnWidths((DataGridView)sender);
            }
        }

        /// <summary>
        /// Runs once the dialog is visible: it forces a fresh load of all wanted lists, with the
        /// filter text applied in memory afterwards. It then sorts each grid ascending by its first
        /// column, which is the ID column, wherever the source supports sorting.
        /// checkBox1_CheckedChanged also calls this method to reload.
        /// </summary>
        private void OnShown(object sender, System.EventArgs e)
        {
            UpdateList(bForce: true, bWithoutText: true);
            // Each grid's DataSource was set to a BindingSource in the constructor, so this cast
            // holds for every grid.
            if (((BindingSource)dataGridDebitor.DataSource).SupportsSorting)
            {
                dataGridDebitor.Sort(dataGridDebitor.Columns[0], ListSortDirection.Ascending);
            }
            if (((BindingSource)dataGridKreditor.DataSource).SupportsSorting)
            {
                dataGridKreditor.Sort(dataGridKreditor.Columns[0], ListSortDirection.Ascending);
            }
            if (((BindingSource)dataGridErloeskonto.DataSource).SupportsSorting)
            {
                dataGridErloeskonto.Sort(dataGridErloeskonto.Columns[0], ListSortDirection.Ascending);
            }
            if (((BindingSource)dataGridKostenkonto.DataSource).SupportsSorting)
            {
                dataGridKostenkonto.Sort(dataGridKostenkonto.Columns[0], ListSortDirection.Ascending);
            }
            if (((BindingSource)dataGridFinanzkonto.DataSource).SupportsSorting)
            {
                dataGridFinanzkonto.Sort(dataGridFinanzkonto.Columns[0], ListSortDirection.Ascending);
            }
            if (((BindingSource)dataGridSonstige.DataSource).SupportsSorting)
            {
                dataGridSonstige.Sort(dataGridSonstige.Columns[0], ListSortDirection.Ascending);
            }
            // Focus returns to the search box after sorting, so typing continues without a click.
            textFilter.Focus();
            // New and edit are offered only on the Debitor and Kreditor tabs; OnTabChanged keeps
            // this rule on every later tab change.
            buttonEdit.Visible = tabKonten.SelectedTab == tabDebitor || tabKonten.SelectedTab == tabKreditor;
            buttonNew.Visible = tabKonten.SelectedTab == tabDebitor || tabKonten.SelectedTab == tabKreditor;
        }

        /// <summary>
        /// Re-fits the Name column of the newly selected tab's grid and shows the new and edit
        /// buttons only on the two person tabs. Layout done while a tab was hidden can differ from
        /// its visible size, which is why widths are recomputed here.
        /// </summary>
        private void OnTabChanged(object sender, System.EventArgs e)
        {
            if (tabKonten.SelectedTab == tabDebitor)
            {
                SetColumnWidths(dataGridDebitor);
                buttonEdit.Visible = true;
                buttonNew.Visible = true;
            }
            else if (tabKonten.SelectedTab == tabKreditor)
            {
                SetColumnWidths(dataGridKreditor);
                buttonEdit.Visible = true;
                buttonNew.Visible = true;
            }
            else if (tabKonten.SelectedTab == tabKostenkonto)
            {
                SetColumnWidths(dataGridKostenkonto);
                buttonEdit.Visible = false;
                buttonNew.Visible = false;
            }
            else if (tabKonten.SelectedTab == tabErloeskonto)
            {
                SetColumnWidths(dataGridErloeskonto);
                buttonEdit.Visible = false;
                buttonNew.Visible = false;
            }
            else if (tabKonten.SelectedTab == tabFinanzkonto)
            {
                SetColumnWidths(dataGridFinanzkonto);
                buttonEdit.Visible = false;
                buttonNew.Visible = false;
            }
            else if (tabKonten.SelectedTab == tabSonstige)
            {
                SetColumnWidths(dataGridSonstige);
                buttonEdit.Visible = false;
                buttonNew.Visible = false;
            }
        }

        /// <summary>
        /// Function-key shortcuts: F6 clicks new, F7 clicks edit and F9 clicks apply, which closes
        /// with OK through that button's DialogResult.
        /// </summary>
        private void OnKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F6)
            {
                buttonNew.PerformClick();
                e.Handled = true;
            }
            if (e.KeyCode == Keys.F7)
            {
                buttonEdit.PerformClick();
                e.Handled = true;
            }
            if (e.KeyCode == Keys.F9)
            {
                buttonSave.PerformClick();
                e.Handled = true;
            }
        }

        /// <summary>
        /// Lets the user move through the grid while typing: Up and Down move the current row of
        /// the selected tab's grid and hand focus back to the search box. Return clicks the apply
        /// button when it is enabled.
        /// </summary>
        private void OnKeyDownFilter(object sender, KeyEventArgs e)
        {
            // The grid is focused first so its selection is drawn as active, before focus goes
            // back to the search box below.
            if (e.KeyCode == Keys.Up)
            {
                if (tabKonten.SelectedTab == tabDebitor)
                {
                    dataGridDebitor.Focus();
                }
                else if (tabKonten.SelectedTab == tabKreditor)
                {
                    dataGridKreditor.Focus();
                }
                else if (tabKonten.SelectedTab == tabKostenkonto)
                {
                    dataGridKostenkonto.Focus();
                }
                else if (tabKonten.SelectedTab == tabErloeskonto)
                {
                    dataGridErloeskonto.Focus();
                }
                else if (tabKonten.SelectedTab == tabFinanzkonto)
                {
                    dataGridFinanzkonto.Focus();
                }
                else if (tabKonten.SelectedTab == tabSonstige)
                {
                    dataGridSonstige.Focus();
                }
                // The grid's current row moves directly; a sent arrow key does not reach the grid
                // under every windowing system.
                MoveCurrentRow(tabKonten.SelectedTab.Controls.OfType<DataGridView>().FirstOrDefault(), -1);
                // Focus goes back to the search box so typing continues after the row move.
                textFilter.Focus();
            }
            else if (e.KeyCode == Keys.Down)
            {
                if (tabKonten.SelectedTab == tabDebitor)
                {
                    dataGridDebitor.Focus();
                }
                else if (tabKonten.SelectedTab == tabKreditor)
                {
                    dataGridKreditor.Focus();
                }
                else if (tabKonten.SelectedTab == tabKostenkonto)
                {
                    dataGridKostenkonto.Focus();
                }
                else if (tabKonten.SelectedTab == tabErloeskonto)
                {
                    dataGridErloeskonto.Focus();
                }
                else if (tabKonten.SelectedTab == tabFinanzkonto)
                {
                    dataGridFinanzkonto.Focus();
                }
                else if (tabKonten.SelectedTab == tabSonstige)
                {
                    dataGridSonstige.Focus();
                }
                // Down works like Up, moving the current row one step forward instead of back.
                MoveCurrentRow(tabKonten.SelectedTab.Controls.OfType<DataGridView>().FirstOrDefault(), 1);
                textFilter.Focus();
            }
            else if (e.KeyCode == Keys.Return && buttonSave.Enabled)
            {
                // buttonSave has DialogResult OK, so this closes the dialog with the row just
                // chosen by Up or Down.
                buttonSave.PerformClick();
            }
        }

        /// <summary>
        /// Moves the grid's current row by iStep (what an arrow key does in the grid), within the
        /// rows; without a current row the first row becomes current.
        /// </summary>
        internal static void MoveCurrentRow(DataGridView grid, int iStep)
        {
            // An empty or missing grid is left as it is, so arrow keys on an empty tab do nothing.
            if (grid == null || grid.Rows.Count == 0)
            {
                return;
            }
            // The target row is clamped to the existing rows. For example, with 5 rows, current
            // row 4 and step +1, Min(4, 5) keeps row 4; with current row 0 and step -1, Max gives
            // 0.
            int iRow = grid.CurrentCell == null ? 0 : Math.Max(0, Math.Min(grid.Rows.Count - 1, grid.CurrentCell.RowIndex + iStep));
            // The current column is kept so only the row changes; without a current cell, the
            // first visible column is used.
            int iColumn = grid.CurrentCell != null ? grid.CurrentCell.ColumnIndex : grid.Columns.GetFirstColumn(DataGridViewElementStates.Visible).Index;
            grid.CurrentCell = grid.Rows[iRow].Cells[iColumn];
        }

        /// <summary>
        /// Stores the inverted checkbox state as the user's ShowUnusedKonten, saves it, then forces
        /// a reload. The reload is needed because the cache holds only the rows the previous state
        /// let through, so in-memory filtering cannot bring unused accounts back.
        /// </summary>
        private void OnHideUnusedChanged(object sender, System.EventArgs e)
        {
            AppContext.Context.CurrentBearbeiter.ShowUnusedKonten = !checkHideUnused.Checked;
            AppContext.Context.SaveCurrentBearbeiter();
            UpdateList(bForce: true, bWithoutText: true);
        }

        /// <summary>
        /// Handles the previous-year checkbox: clears the search text, then runs the OnShown logic
        /// to force a reload, because the flag changes which Sachkonten the database returns.
        /// Clearing the text raises TextChanged first when the box was not already empty.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, System.EventArgs e)
        {
            textFilter.Text = string.Empty;
            OnShown(this, System.EventArgs.Empty);
        }

        /// <summary>
        /// Disposes the designer container, which owns the six BindingSources created in
        /// InitializeComponent, and then the base dialog.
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
        /// Designer-built layout: creates the buttons, search box, tab control with six tabs, each
        /// holding one read-only, full-row-select grid bound to a typed BindingSource, and the two
        /// checkboxes inside a bordered panel. It also wires the text, key, tab, grid, checkbox and
        /// Shown handlers. Columns get no explicit width, so each keeps the
        /// DataGridViewTextBoxColumn default of 100 that SetColumnWidths subtracts. checkHideUnused
        /// starts checked, which is why the constructors' assignment can raise its change event.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle8 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle9 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle10 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle11 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle12 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle13 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle14 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle15 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle16 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle17 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle18 = new DataGridViewCellStyle();
            buttonCancel = new Button();
            buttonSave = new Button();
            buttonNew = new Button();
            textFilter = new EnterToTabTextBox();
            tabKonten = new FlatTabControl();
            tabDebitor = new TabPage();
            dataGridDebitor = new DataGridView();
            dataGridViewTextBoxColumn82 = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn77 = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn78 = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn79 = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn80 = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn81 = new DataGridViewTextBoxColumn();
            bindingSourceDebitor = new BindingSource(components);
            tabKreditor = new TabPage();
            dataGridKreditor = new DataGridView();
            bindingSourceKreditor = new BindingSource(components);
            tabKostenkonto = new TabPage();
            dataGridKostenkonto = new DataGridView();
            dataGridViewTextBoxColumn86 = new DataGridViewTextBoxColumn();
            nameDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            bindingSourceKostenkonto = new BindingSource(components);
            tabErloeskonto = new TabPage();
            dataGridErloeskonto = new DataGridView();
            dataGridViewTextBoxColumn90 = new DataGridViewTextBoxColumn();
            nameDataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
            bindingSourceErloeskonto = new BindingSource(components);
            tabFinanzkonto = new TabPage();
            dataGridFinanzkonto = new DataGridView();
            dataGridViewTextBoxColumn20 = new DataGridViewTextBoxColumn();
            nameDataGridViewTextBoxColumn2 = new DataGridViewTextBoxColumn();
            bindingSourceFinanzkonto = new BindingSource(components);
            tabSonstige = new TabPage();
            dataGridSonstige = new DataGridView();
            dataGridViewTextBoxColumn21 = new DataGridViewTextBoxColumn();
            nameDataGridViewTextBoxColumn3 = new DataGridViewTextBoxColumn();
            bindingSourceSonstige = new BindingSource(components);
            buttonEdit = new Button();
            borderColorPanel1 = new BorderColorPanel();
            checkVorjahrSako = new CheckBox();
            checkHideUnused = new CheckBox();
            ID = new DataGridViewTextBoxColumn();
            Name1 = new DataGridViewTextBoxColumn();
            Name2 = new DataGridViewTextBoxColumn();
            Strasse = new DataGridViewTextBoxColumn();
            PLZ = new DataGridViewTextBoxColumn();
            Ort = new DataGridViewTextBoxColumn();
            tabKonten.SuspendLayout();
            tabDebitor.SuspendLayout();
            ((ISupportInitialize)dataGridDebitor).BeginInit();
            ((ISupportInitialize)bindingSourceDebitor).BeginInit();
            tabKreditor.SuspendLayout();
            ((ISupportInitialize)dataGridKreditor).BeginInit();
            ((ISupportInitialize)bindingSourceKreditor).BeginInit();
            tabKostenkonto.SuspendLayout();
            ((ISupportInitialize)dataGridKostenkonto).BeginInit();
            ((ISupportInitialize)bindingSourceKostenkonto).BeginInit();
            tabErloeskonto.SuspendLayout();
            ((ISupportInitialize)dataGridErloeskonto).BeginInit();
            ((ISupportInitialize)bindingSourceErloeskonto).BeginInit();
            tabFinanzkonto.SuspendLayout();
            ((ISupportInitialize)dataGridFinanzkonto).BeginInit();
            ((ISupportInitialize)bindingSourceFinanzkonto).BeginInit();
            tabSonstige.SuspendLayout();
            ((ISupportInitialize)dataGridSonstige).BeginInit();
            ((ISupportInitialize)bindingSourceSonstige).BeginInit();
            borderColorPanel1.SuspendLayout();
            SuspendLayout();
            buttonCancel.BackColor = Color.FromArgb(127, 146, 160);
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.FlatAppearance.BorderSize = 0;
            buttonCancel.FlatStyle = FlatStyle.Flat;
            buttonCancel.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            buttonCancel.ForeColor = Color.White;
            buttonCancel.Location = new Point(424, 349);
            buttonCancel.Margin = new Padding(3, 4, 3, 4);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new Size(100, 24);
            buttonCancel.TabIndex = 3;
            buttonCancel.Text = "&Abbrechen";
            buttonCancel.UseVisualStyleBackColor = false;
            buttonSave.BackColor = Color.FromArgb(127, 146, 160);
            buttonSave.DialogResult = DialogResult.OK;
            buttonSave.FlatAppearance.BorderSize = 0;
            buttonSave.FlatStyle = FlatStyle.Flat;
            buttonSave.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            buttonSave.ForeColor = Color.White;
            buttonSave.Location = new Point(320, 349);
            buttonSave.Margin = new Padding(3, 4, 3, 4);
            buttonSave.Name = "buttonSave";
            buttonSave.Size = new Size(100, 24);
            buttonSave.TabIndex = 2;
            buttonSave.Text = "&Übernehmen";
            buttonSave.UseVisualStyleBackColor = false;
            buttonNew.BackColor = Color.FromArgb(127, 146, 160);
            buttonNew.FlatAppearance.BorderSize = 0;
            buttonNew.FlatStyle = FlatStyle.Flat;
            buttonNew.ForeColor = Color.White;
            buttonNew.Location = new Point(14, 349);
            buttonNew.Margin = new Padding(3, 4, 3, 4);
            buttonNew.Name = "buttonNew";
            buttonNew.Size = new Size(120, 24);
            buttonNew.TabIndex = 5;
            buttonNew.Text = "&Neues Konto anlegen";
            buttonNew.UseVisualStyleBackColor = false;
            buttonNew.Click += OnNewKonto;
            textFilter.BackColor = Color.FromArgb(239, 243, 231);
            textFilter.EnterIsTab = false;
            textFilter.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            textFilter.Location = new Point(3, 4);
            textFilter.Margin = new Padding(3, 4, 3, 4);
            textFilter.Name = "textFilter";
            textFilter.Size = new Size(504, 21);
            textFilter.TabIndex = 0;
            textFilter.WantsDefault = false;
            textFilter.TextChanged += OnTextChanged;
            textFilter.KeyDown += OnKeyDownFilter;
            tabKonten.BorderColor = SystemColors.ControlDark;
            tabKonten.Controls.Add(tabDebitor);
            tabKonten.Controls.Add(tabKreditor);
            tabKonten.Controls.Add(tabKostenkonto);
            tabKonten.Controls.Add(tabErloeskonto);
            tabKonten.Controls.Add(tabFinanzkonto);
            tabKonten.Controls.Add(tabSonstige);
            tabKonten.Font = new Font("Microsoft Sans Serif", 9f);
            tabKonten.InactiveColor = Color.FromArgb(189, 207, 222);
            tabKonten.ItemSize = new Size(83, 21);
            tabKonten.Location = new Point(2, 30);
            tabKonten.Margin = new Padding(0);
            tabKonten.MouseOverColor = Color.FromArgb(230, 237, 242);
            tabKonten.myBackColor = Color.FromArgb(189, 207, 222);
            tabKonten.Name = "tabKonten";
            tabKonten.Padding = new Point(0, 0);
            tabKonten.SelectedIndex = 0;
            tabKonten.Size = new Size(506, 254);
            tabKonten.TabBorderColor = Color.FromArgb(189, 207, 222);
            tabKonten.TabIndex = 1;
            tabKonten.TabStop = false;
            tabKonten.SelectedIndexChanged += OnTabChanged;
            tabDebitor.BackColor = Color.FromArgb(239, 243, 231);
            tabDebitor.Controls.Add(dataGridDebitor);
            tabDebitor.Font = new Font("Microsoft Sans Serif", 9f);
            tabDebitor.Location = new Point(4, 25);
            tabDebitor.Margin = new Padding(0);
            tabDebitor.Name = "tabDebitor";
            tabDebitor.Padding = new Padding(0, 4, 0, 0);
            tabDebitor.Size = new Size(498, 225);
            tabDebitor.TabIndex = 0;
            tabDebitor.Text = "Kunden";
            tabDebitor.UseVisualStyleBackColor = true;
            dataGridDebitor.AllowUserToAddRows = false;
            dataGridDebitor.AllowUserToDeleteRows = false;
            dataGridDebitor.AllowUserToOrderColumns = true;
            dataGridDebitor.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = Color.FromArgb(241, 245, 250);
            dataGridDebitor.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            dataGridDebitor.AutoGenerateColumns = false;
            dataGridDebitor.BackgroundColor = Color.White;
            dataGridDebitor.BorderStyle = BorderStyle.None;
            dataGridDebitor.CellBorderStyle = DataGridViewCellBorderStyle.None;
            dataGridDebitor.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = Color.FromArgb(189, 207, 222);
            dataGridViewCellStyle2.Font = new Font("Microsoft Sans Serif", 9f);
            dataGridViewCellStyle2.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle2.Padding = new Padding(0, 1, 0, 3);
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
            dataGridDebitor.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            dataGridDebitor.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridDebitor.Columns.AddRange(new DataGridViewColumn[] { dataGridViewTextBoxColumn82, dataGridViewTextBoxColumn77, dataGridViewTextBoxColumn78, dataGridViewTextBoxColumn79, dataGridViewTextBoxColumn80, dataGridViewTextBoxColumn81 });
            dataGridDebitor.Cursor = Cursors.Hand;
            dataGridDebitor.DataSource = bindingSourceDebitor;
            dataGridDebitor.Dock = DockStyle.Fill;
            dataGridDebitor.EnableHeadersVisualStyles = false;
            dataGridDebitor.Location = new Point(0, 4);
            dataGridDebitor.Margin = new Padding(0);
            dataGridDebitor.MultiSelect = false;
            dataGridDebitor.Name = "dataGridDebitor";
            dataGridDebitor.ReadOnly = true;
            dataGridDebitor.RowHeadersVisible = false;
            dataGridViewCellStyle3.SelectionBackColor = Color.FromArgb(127, 146, 160);
            dataGridViewCellStyle3.SelectionForeColor = Color.White;
            dataGridDebitor.RowsDefaultCellStyle = dataGridViewCellStyle3;
            dataGridDebitor.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGridDebitor.ShowEditingIcon = false;
            dataGridDebitor.Size = new Size(498, 221);
            dataGridDebitor.StandardTab = true;
            dataGridDebitor.TabIndex = 0;
            dataGridDebitor.CellDoubleClick += OnCellDoubleClick;
            dataGridDebitor.ColumnWidthChanged += OnColumnWidthChanged;
            dataGridDebitor.RowPrePaint += OnRowPrePaint;
            dataGridDebitor.KeyDown += OnGridKeyDown;
            dataGridViewTextBoxColumn82.DataPropertyName = "ID";
            dataGridViewTextBoxColumn82.HeaderText = "Kundennr.";
            dataGridViewTextBoxColumn82.Name = "dataGridViewTextBoxColumn82";
            dataGridViewTextBoxColumn82.ReadOnly = true;
            dataGridViewTextBoxColumn77.DataPropertyName = "Name1";
            dataGridViewTextBoxColumn77.HeaderText = "Name";
            dataGridViewTextBoxColumn77.Name = "dataGridViewTextBoxColumn77";
            dataGridViewTextBoxColumn77.ReadOnly = true;
            dataGridViewTextBoxColumn78.DataPropertyName = "Name2";
            dataGridViewTextBoxColumn78.HeaderText = "Name2";
            dataGridViewTextBoxColumn78.Name = "dataGridViewTextBoxColumn78";
            dataGridViewTextBoxColumn78.ReadOnly = true;
            dataGridViewTextBoxColumn79.DataPropertyName = "Strasse";
            dataGridViewTextBoxColumn79.HeaderText = "Strasse";
            dataGridViewTextBoxColumn79.Name = "dataGridViewTextBoxColumn79";
            dataGridViewTextBoxColumn79.ReadOnly = true;
            dataGridViewTextBoxColumn80.DataPropertyName = "PLZ";
            dataGridViewTextBoxColumn80.HeaderText = "PLZ";
            dataGridViewTextBoxColumn80.Name = "dataGridViewTextBoxColumn80";
            dataGridViewTextBoxColumn80.ReadOnly = true;
            dataGridViewTextBoxColumn81.DataPropertyName = "Ort";
            dataGridViewTextBoxColumn81.HeaderText = "Ort";
            dataGridViewTextBoxColumn81.Name = "dataGridViewTextBoxColumn81";
            dataGridViewTextBoxColumn81.ReadOnly = true;
            bindingSourceDebitor.DataSource = typeof(Debitor);
            tabKreditor.BackColor = Color.FromArgb(239, 243, 231);
            tabKreditor.Controls.Add(dataGridKreditor);
            tabKreditor.Font = new Font("Microsoft Sans Serif", 9f);
            tabKreditor.Location = new Point(4, 25);
            tabKreditor.Margin = new Padding(3, 4, 3, 4);
            tabKreditor.Name = "tabKreditor";
            tabKreditor.Padding = new Padding(0, 4, 0, 0);
            tabKreditor.Size = new Size(498, 225);
            tabKreditor.TabIndex = 1;
            tabKreditor.Text = "Lieferanten";
            tabKreditor.UseVisualStyleBackColor = true;
            dataGridKreditor.AllowUserToAddRows = false;
            dataGridKreditor.AllowUserToDeleteRows = false;
            dataGridKreditor.AllowUserToOrderColumns = true;
            dataGridKreditor.AllowUserToResizeRows = false;
            dataGridViewCellStyle4.BackColor = Color.FromArgb(241, 245, 250);
            dataGridKreditor.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle4;
            dataGridKreditor.AutoGenerateColumns = false;
            dataGridKreditor.BackgroundColor = Color.White;
            dataGridKreditor.BorderStyle = BorderStyle.None;
            dataGridKreditor.CellBorderStyle = DataGridViewCellBorderStyle.None;
            dataGridKreditor.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = Color.FromArgb(189, 207, 222);
            dataGridViewCellStyle5.Font = new Font("Microsoft Sans Serif", 9f);
            dataGridViewCellStyle5.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle5.Padding = new Padding(0, 1, 0, 3);
            dataGridViewCellStyle5.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = DataGridViewTriState.True;
            dataGridKreditor.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
            dataGridKreditor.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridKreditor.Columns.AddRange(new DataGridViewColumn[] { ID, Name1, Name2, Strasse, PLZ, Ort });
            dataGridKreditor.Cursor = Cursors.Hand;
            dataGridKreditor.DataSource = bindingSourceKreditor;
            dataGridKreditor.Dock = DockStyle.Fill;
            dataGridKreditor.EnableHeadersVisualStyles = false;
            dataGridKreditor.Location = new Point(0, 4);
            dataGridKreditor.Margin = new Padding(3, 4, 3, 4);
            dataGridKreditor.MultiSelect = false;
            dataGridKreditor.Name = "dataGridKreditor";
            dataGridKreditor.ReadOnly = true;
            dataGridKreditor.RowHeadersVisible = false;
            dataGridViewCellStyle6.SelectionBackColor = Color.FromArgb(127, 146, 160);
            dataGridViewCellStyle6.SelectionForeColor = Color.White;
            dataGridKreditor.RowsDefaultCellStyle = dataGridViewCellStyle6;
            dataGridKreditor.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGridKreditor.ShowEditingIcon = false;
            dataGridKreditor.Size = new Size(498, 221);
            dataGridKreditor.TabIndex = 1;
            dataGridKreditor.CellDoubleClick += OnCellDoubleClick;
            dataGridKreditor.ColumnWidthChanged += OnColumnWidthChanged;
            dataGridKreditor.KeyDown += OnGridKeyDown;
            bindingSourceKreditor.DataSource = typeof(Kreditor);
            tabKostenkonto.BackColor = Color.FromArgb(239, 243, 231);
            tabKostenkonto.Controls.Add(dataGridKostenkonto);
            tabKostenkonto.Font = new Font("Microsoft Sans Serif", 9f);
            tabKostenkonto.Location = new Point(4, 25);
            tabKostenkonto.Margin = new Padding(3, 4, 3, 4);
            tabKostenkonto.Name = "tabKostenkonto";
            tabKostenkonto.Padding = new Padding(0, 4, 0, 0);
            tabKostenkonto.Size = new Size(498, 225);
            tabKostenkonto.TabIndex = 3;
            tabKostenkonto.Text = "Kostenkonten";
            tabKostenkonto.UseVisualStyleBackColor = true;
            dataGridKostenkonto.AllowUserToAddRows = false;
            dataGridKostenkonto.AllowUserToDeleteRows = false;
            dataGridKostenkonto.AllowUserToOrderColumns = true;
            dataGridKostenkonto.AllowUserToResizeRows = false;
            dataGridViewCellStyle7.BackColor = Color.FromArgb(241, 245, 250);
            dataGridKostenkonto.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle7;
            dataGridKostenkonto.AutoGenerateColumns = false;
            dataGridKostenkonto.BackgroundColor = Color.White;
            dataGridKostenkonto.BorderStyle = BorderStyle.None;
            dataGridKostenkonto.CellBorderStyle = DataGridViewCellBorderStyle.None;
            dataGridKostenkonto.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle8.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = Color.FromArgb(189, 207, 222);
            dataGridViewCellStyle8.Font = new Font("Microsoft Sans Serif", 9f);
            dataGridViewCellStyle8.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle8.Padding = new Padding(0, 1, 0, 3);
            dataGridViewCellStyle8.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle8.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle8.WrapMode = DataGridViewTriState.True;
            dataGridKostenkonto.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle8;
            dataGridKostenkonto.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridKostenkonto.Columns.AddRange(new DataGridViewColumn[] { dataGridViewTextBoxColumn86, nameDataGridViewTextBoxColumn });
            dataGridKostenkonto.Cursor = Cursors.Hand;
            dataGridKostenkonto.DataSource = bindingSourceKostenkonto;
            dataGridKostenkonto.Dock = DockStyle.Fill;
            dataGridKostenkonto.EnableHeadersVisualStyles = false;
            dataGridKostenkonto.Location = new Point(0, 4);
            dataGridKostenkonto.Margin = new Padding(3, 4, 3, 4);
            dataGridKostenkonto.MultiSelect = false;
            dataGridKostenkonto.Name = "dataGridKostenkonto";
            dataGridKostenkonto.ReadOnly = true;
            dataGridKostenkonto.RowHeadersVisible = false;
            dataGridViewCellStyle9.Format = "D4";
            dataGridViewCellStyle9.SelectionBackColor = Color.FromArgb(127, 146, 160);
            dataGridViewCellStyle9.SelectionForeColor = Color.White;
            dataGridKostenkonto.RowsDefaultCellStyle = dataGridViewCellStyle9;
            dataGridKostenkonto.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGridKostenkonto.ShowEditingIcon = false;
            dataGridKostenkonto.Size = new Size(498, 221);
            dataGridKostenkonto.TabIndex = 2;
            dataGridKostenkonto.CellDoubleClick += OnCellDoubleClick;
            dataGridKostenkonto.ColumnWidthChanged += OnColumnWidthChanged;
            dataGridKostenkonto.KeyDown += OnGridKeyDown;
            dataGridViewTextBoxColumn86.DataPropertyName = "ID";
            dataGridViewTextBoxColumn86.HeaderText = "Konto";
            dataGridViewTextBoxColumn86.Name = "dataGridViewTextBoxColumn86";
            dataGridViewTextBoxColumn86.ReadOnly = true;
            nameDataGridViewTextBoxColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            nameDataGridViewTextBoxColumn.DataPropertyName = "Name";
            nameDataGridViewTextBoxColumn.HeaderText = "Name";
            nameDataGridViewTextBoxColumn.Name = "nameDataGridViewTextBoxColumn";
            nameDataGridViewTextBoxColumn.ReadOnly = true;
            bindingSourceKostenkonto.DataSource = typeof(Sachkonto);
            tabErloeskonto.BackColor = Color.FromArgb(239, 243, 231);
            tabErloeskonto.Controls.Add(dataGridErloeskonto);
            tabErloeskonto.Font = new Font("Microsoft Sans Serif", 9f);
            tabErloeskonto.Location = new Point(4, 25);
            tabErloeskonto.Margin = new Padding(3, 4, 3, 4);
            tabErloeskonto.Name = "tabErloeskonto";
            tabErloeskonto.Padding = new Padding(0, 4, 0, 0);
            tabErloeskonto.Size = new Size(498, 225);
            tabErloeskonto.TabIndex = 2;
            tabErloeskonto.Text = "Erlöskonten";
            tabErloeskonto.UseVisualStyleBackColor = true;
            dataGridErloeskonto.AllowUserToAddRows = false;
            dataGridErloeskonto.AllowUserToDeleteRows = false;
            dataGridErloeskonto.AllowUserToOrderColumns = true;
            dataGridErloeskonto.AllowUserToResizeRows = false;
            dataGridViewCellStyle10.BackColor = Color.FromArgb(241, 245, 250);
            dataGridErloeskonto.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle10;
            dataGridErloeskonto.AutoGenerateColumns = false;
            dataGridErloeskonto.BackgroundColor = Color.White;
            dataGridErloeskonto.BorderStyle = BorderStyle.None;
            dataGridErloeskonto.CellBorderStyle = DataGridViewCellBorderStyle.None;
            dataGridErloeskonto.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle11.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle11.BackColor = Color.FromArgb(189, 207, 222);
            dataGridViewCellStyle11.Font = new Font("Microsoft Sans Serif", 9f);
            dataGridViewCellStyle11.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle11.Padding = new Padding(0, 1, 0, 3);
            dataGridViewCellStyle11.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle11.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle11.WrapMode = DataGridViewTriState.True;
            dataGridErloeskonto.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle11;
            dataGridErloeskonto.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridErloeskonto.Columns.AddRange(new DataGridViewColumn[] { dataGridViewTextBoxColumn90, nameDataGridViewTextBoxColumn1 });
            dataGridErloeskonto.Cursor = Cursors.Hand;
            dataGridErloeskonto.DataSource = bindingSourceErloeskonto;
            dataGridErloeskonto.Dock = DockStyle.Fill;
            dataGridErloeskonto.EnableHeadersVisualStyles = false;
            dataGridErloeskonto.Location = new Point(0, 4);
            dataGridErloeskonto.Margin = new Padding(3, 4, 3, 4);
            dataGridErloeskonto.MultiSelect = false;
            dataGridErloeskonto.Name = "dataGridErloeskonto";
            dataGridErloeskonto.ReadOnly = true;
            dataGridErloeskonto.RowHeadersVisible = false;
            dataGridViewCellStyle12.SelectionBackColor = Color.FromArgb(127, 146, 160);
            dataGridViewCellStyle12.SelectionForeColor = Color.White;
            dataGridErloeskonto.RowsDefaultCellStyle = dataGridViewCellStyle12;
            dataGridErloeskonto.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGridErloeskonto.ShowEditingIcon = false;
            dataGridErloeskonto.Size = new Size(498, 221);
            dataGridErloeskonto.TabIndex = 3;
            dataGridErloeskonto.CellDoubleClick += OnCellDoubleClick;
            dataGridErloeskonto.ColumnWidthChanged += OnColumnWidthChanged;
            dataGridErloeskonto.KeyDown += OnGridKeyDown;
            dataGridViewTextBoxColumn90.DataPropertyName = "ID";
            dataGridViewTextBoxColumn90.HeaderText = "Konto";
            dataGridViewTextBoxColumn90.Name = "dataGridViewTextBoxColumn90";
            dataGridViewTextBoxColumn90.ReadOnly = true;
            nameDataGridViewTextBoxColumn1.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            nameDataGridViewTextBoxColumn1.DataPropertyName = "Name";
            nameDataGridViewTextBoxColumn1.HeaderText = "Name";
            nameDataGridViewTextBoxColumn1.Name = "nameDataGridViewTextBoxColumn1";
            nameDataGridViewTextBoxColumn1.ReadOnly = true;
            bindingSourceErloeskonto.DataSource = typeof(Sachkonto);
            tabFinanzkonto.BackColor = Color.FromArgb(239, 243, 231);
            tabFinanzkonto.Controls.Add(dataGridFinanzkonto);
            tabFinanzkonto.Font = new Font("Microsoft Sans Serif", 9f);
            tabFinanzkonto.Location = new Point(4, 25);
            tabFinanzkonto.Margin = new Padding(3, 4, 3, 4);
            tabFinanzkonto.Name = "tabFinanzkonto";
            tabFinanzkonto.Padding = new Padding(0, 4, 0, 0);
            tabFinanzkonto.Size = new Size(498, 225);
            tabFinanzkonto.TabIndex = 4;
            tabFinanzkonto.Text = "Finanzkonten";
            tabFinanzkonto.UseVisualStyleBackColor = true;
            dataGridFinanzkonto.AllowUserToAddRows = false;
            dataGridFinanzkonto.AllowUserToDeleteRows = false;
            dataGridFinanzkonto.AllowUserToOrderColumns = true;
            dataGridFinanzkonto.AllowUserToResizeRows = false;
            dataGridViewCellStyle13.BackColor = Color.FromArgb(241, 245, 250);
            dataGridViewCellStyle13.Format = "D4";
            dataGridFinanzkonto.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle13;
            dataGridFinanzkonto.AutoGenerateColumns = false;
            dataGridFinanzkonto.BackgroundColor = Color.White;
            dataGridFinanzkonto.BorderStyle = BorderStyle.None;
            dataGridFinanzkonto.CellBorderStyle = DataGridViewCellBorderStyle.None;
            dataGridFinanzkonto.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle14.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle14.BackColor = Color.FromArgb(189, 207, 222);
            dataGridViewCellStyle14.Font = new Font("Microsoft Sans Serif", 9f);
            dataGridViewCellStyle14.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle14.Padding = new Padding(0, 1, 0, 3);
            dataGridViewCellStyle14.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle14.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle14.WrapMode = DataGridViewTriState.True;
            dataGridFinanzkonto.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle14;
            dataGridFinanzkonto.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridFinanzkonto.Columns.AddRange(new DataGridViewColumn[] { dataGridViewTextBoxColumn20, nameDataGridViewTextBoxColumn2 });
            dataGridFinanzkonto.Cursor = Cursors.Hand;
            dataGridFinanzkonto.DataSource = bindingSourceFinanzkonto;
            dataGridFinanzkonto.Dock = DockStyle.Fill;
            dataGridFinanzkonto.EnableHeadersVisualStyles = false;
            dataGridFinanzkonto.Location = new Point(0, 4);
            dataGridFinanzkonto.Margin = new Padding(3, 4, 3, 4);
            dataGridFinanzkonto.MultiSelect = false;
            dataGridFinanzkonto.Name = "dataGridFinanzkonto";
            dataGridFinanzkonto.ReadOnly = true;
            dataGridFinanzkonto.RowHeadersVisible = false;
            dataGridViewCellStyle15.SelectionBackColor = Color.FromArgb(127, 146, 160);
            dataGridViewCellStyle15.SelectionForeColor = Color.White;
            dataGridFinanzkonto.RowsDefaultCellStyle = dataGridViewCellStyle15;
            dataGridFinanzkonto.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGridFinanzkonto.ShowEditingIcon = false;
            dataGridFinanzkonto.Size = new Size(498, 221);
            dataGridFinanzkonto.TabIndex = 4;
            dataGridFinanzkonto.CellDoubleClick += OnCellDoubleClick;
            dataGridFinanzkonto.ColumnWidthChanged += OnColumnWidthChanged;
            dataGridFinanzkonto.KeyDown += OnGridKeyDown;
            dataGridViewTextBoxColumn20.DataPropertyName = "ID";
            dataGridViewTextBoxColumn20.HeaderText = "Konto";
            dataGridViewTextBoxColumn20.Name = "dataGridViewTextBoxColumn20";
            dataGridViewTextBoxColumn20.ReadOnly = true;
            nameDataGridViewTextBoxColumn2.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            nameDataGridViewTextBoxColumn2.DataPropertyName = "Name";
            nameDataGridViewTextBoxColumn2.HeaderText = "Name";
            nameDataGridViewTextBoxColumn2.Name = "nameDataGridViewTextBoxColumn2";
            nameDataGridViewTextBoxColumn2.ReadOnly = true;
            bindingSourceFinanzkonto.DataSource = typeof(Sachkonto);
            tabSonstige.BackColor = Color.FromArgb(239, 243, 231);
            tabSonstige.Controls.Add(dataGridSonstige);
            tabSonstige.Font = new Font("Microsoft Sans Serif", 9f);
            tabSonstige.Location = new Point(4, 25);
            tabSonstige.Margin = new Padding(3, 4, 3, 4);
            tabSonstige.Name = "tabSonstige";
            tabSonstige.Padding = new Padding(0, 4, 0, 0);
            tabSonstige.Size = new Size(498, 225);
            tabSonstige.TabIndex = 5;
            tabSonstige.Text = "Sonstige";
            tabSonstige.UseVisualStyleBackColor = true;
            dataGridSonstige.AllowUserToAddRows = false;
            dataGridSonstige.AllowUserToDeleteRows = false;
            dataGridSonstige.AllowUserToOrderColumns = true;
            dataGridSonstige.AllowUserToResizeRows = false;
            dataGridViewCellStyle16.BackColor = Color.FromArgb(241, 245, 250);
            dataGridSonstige.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle16;
            dataGridSonstige.AutoGenerateColumns = false;
            dataGridSonstige.BackgroundColor = Color.White;
            dataGridSonstige.BorderStyle = BorderStyle.None;
            dataGridSonstige.CellBorderStyle = DataGridViewCellBorderStyle.None;
            dataGridSonstige.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle17.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle17.BackColor = Color.FromArgb(189, 207, 222);
            dataGridViewCellStyle17.Font = new Font("Microsoft Sans Serif", 9f);
            dataGridViewCellStyle17.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle17.Format = "D4";
            dataGridViewCellStyle17.Padding = new Padding(0, 1, 0, 3);
            dataGridViewCellStyle17.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle17.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle17.WrapMode = DataGridViewTriState.True;
            dataGridSonstige.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle17;
            dataGridSonstige.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridSonstige.Columns.AddRange(new DataGridViewColumn[] { dataGridViewTextBoxColumn21, nameDataGridViewTextBoxColumn3 });
            dataGridSonstige.Cursor = Cursors.Hand;
            dataGridSonstige.DataSource = bindingSourceSonstige;
            dataGridSonstige.Dock = DockStyle.Fill;
            dataGridSonstige.EnableHeadersVisualStyles = false;
            dataGridSonstige.Location = new Point(0, 4);
            dataGridSonstige.Margin = new Padding(3, 4, 3, 4);
            dataGridSonstige.MultiSelect = false;
            dataGridSonstige.Name = "dataGridSonstige";
            dataGridSonstige.ReadOnly = true;
            dataGridSonstige.RowHeadersVisible = false;
            dataGridViewCellStyle18.SelectionBackColor = Color.FromArgb(127, 146, 160);
            dataGridViewCellStyle18.SelectionForeColor = Color.White;
            dataGridSonstige.RowsDefaultCellStyle = dataGridViewCellStyle18;
            dataGridSonstige.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGridSonstige.ShowEditingIcon = false;
            dataGridSonstige.Size = new Size(498, 221);
            dataGridSonstige.TabIndex = 5;
            dataGridSonstige.CellDoubleClick += OnCellDoubleClick;
            dataGridSonstige.ColumnWidthChanged += OnColumnWidthChanged;
            dataGridSonstige.KeyDown += OnGridKeyDown;
            dataGridViewTextBoxColumn21.DataPropertyName = "ID";
            dataGridViewTextBoxColumn21.HeaderText = "Konto";
            dataGridViewTextBoxColumn21.Name = "dataGridViewTextBoxColumn21";
            dataGridViewTextBoxColumn21.ReadOnly = true;
            nameDataGridViewTextBoxColumn3.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            nameDataGridViewTextBoxColumn3.DataPropertyName = "Name";
            nameDataGridViewTextBoxColumn3.HeaderText = "Name";
            nameDataGridViewTextBoxColumn3.Name = "nameDataGridViewTextBoxColumn3";
            nameDataGridViewTextBoxColumn3.ReadOnly = true;
            bindingSourceSonstige.DataSource = typeof(Sachkonto);
            buttonEdit.BackColor = Color.FromArgb(127, 146, 160);
            buttonEdit.FlatAppearance.BorderSize = 0;
            buttonEdit.FlatStyle = FlatStyle.Flat;
            buttonEdit.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            buttonEdit.ForeColor = Color.White;
            buttonEdit.Location = new Point(140, 349);
            buttonEdit.Margin = new Padding(3, 4, 3, 4);
            buttonEdit.Name = "buttonEdit";
            buttonEdit.Size = new Size(120, 24);
            buttonEdit.TabIndex = 4;
            buttonEdit.Text = "&Konto bearbeiten";
            buttonEdit.UseVisualStyleBackColor = false;
            buttonEdit.Click += OnEditKonto;
            borderColorPanel1.BorderColor = SystemColors.ControlDark;
            borderColorPanel1.BorderStyle = BorderStyle.FixedSingle;
            borderColorPanel1.Controls.Add(checkVorjahrSako);
            borderColorPanel1.Controls.Add(checkHideUnused);
            borderColorPanel1.Controls.Add(textFilter);
            borderColorPanel1.Controls.Add(tabKonten);
            borderColorPanel1.Location = new Point(14, 32);
            borderColorPanel1.Margin = new Padding(3, 4, 3, 4);
            borderColorPanel1.Name = "borderColorPanel1";
            borderColorPanel1.Size = new Size(512, 308);
            borderColorPanel1.TabIndex = 27;
            checkVorjahrSako.AutoSize = true;
            checkVorjahrSako.Location = new Point(210, 288);
            checkVorjahrSako.Margin = new Padding(3, 4, 3, 4);
            checkVorjahrSako.Name = "checkVorjahrSako";
            checkVorjahrSako.Size = new Size(163, 17);
            checkVorjahrSako.TabIndex = 3;
            checkVorjahrSako.Text = "Sachkonten aus dem Vorjahr";
            checkVorjahrSako.UseVisualStyleBackColor = true;
            checkVorjahrSako.CheckedChanged += checkBox1_CheckedChanged;
            checkHideUnused.AutoSize = true;
            checkHideUnused.Checked = true;
            checkHideUnused.CheckState = CheckState.Checked;
            checkHideUnused.Location = new Point(4, 288);
            checkHideUnused.Margin = new Padding(3, 4, 3, 4);
            checkHideUnused.Name = "checkHideUnused";
            checkHideUnused.Size = new Size(200, 17);
            checkHideUnused.TabIndex = 2;
            checkHideUnused.Text = "Unbenutzte Sachkonten ausblenden";
            checkHideUnused.UseVisualStyleBackColor = true;
            checkHideUnused.CheckedChanged += OnHideUnusedChanged;
            ID.DataPropertyName = "ID";
            ID.HeaderText = "Liefernatennr.";
            ID.Name = "ID";
            ID.ReadOnly = true;
            Name1.DataPropertyName = "Name1";
            Name1.HeaderText = "Name";
            Name1.Name = "Name1";
            Name1.ReadOnly = true;
            Name2.DataPropertyName = "Name2";
            Name2.HeaderText = "Name2";
            Name2.Name = "Name2";
            Name2.ReadOnly = true;
            Strasse.DataPropertyName = "Strasse";
            Strasse.HeaderText = "Strasse";
            Strasse.Name = "Strasse";
            Strasse.ReadOnly = true;
            PLZ.DataPropertyName = "PLZ";
            PLZ.HeaderText = "PLZ";
            PLZ.Name = "PLZ";
            PLZ.ReadOnly = true;
            Ort.DataPropertyName = "Ort";
            Ort.HeaderText = "Ort";
            Ort.Name = "Ort";
            Ort.ReadOnly = true;
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.FromArgb(189, 207, 222);
            ClientSize = new Size(537, 384);
            Controls.Add(borderColorPanel1);
            Controls.Add(buttonEdit);
            Controls.Add(buttonNew);
            Controls.Add(buttonCancel);
            Controls.Add(buttonSave);
            Margin = new Padding(3, 4, 3, 4);
            Name = "KontoSearchDialog";
            Padding = new Padding(2);
            Text = "Konto suchen";
            Shown += OnShown;
            KeyDown += OnKeyDown;
            Controls.SetChildIndex(buttonSave, 0);
            Controls.SetChildIndex(buttonCancel, 0);
            Controls.SetChildIndex(buttonNew, 0);
            Controls.SetChildIndex(buttonEdit, 0);
            Controls.SetChildIndex(borderColorPanel1, 0);
            tabKonten.ResumeLayout(false);
            tabDebitor.ResumeLayout(false);
            ((ISupportInitialize)dataGridDebitor).EndInit();
            ((ISupportInitialize)bindingSourceDebitor).EndInit();
            tabKreditor.ResumeLayout(false);
            ((ISupportInitialize)dataGridKreditor).EndInit();
            ((ISupportInitialize)bindingSourceKreditor).EndInit();
            tabKostenkonto.ResumeLayout(false);
            ((ISupportInitialize)dataGridKostenkonto).EndInit();
            ((ISupportInitialize)bindingSourceKostenkonto).EndInit();
            tabErloeskonto.ResumeLayout(false);
            ((ISupportInitialize)dataGridErloeskonto).EndInit();
            ((ISupportInitialize)bindingSourceErloeskonto).EndInit();
            tabFinanzkonto.ResumeLayout(false);
            ((ISupportInitialize)dataGridFinanzkonto).EndInit();
            ((ISupportInitialize)bindingSourceFinanzkonto).EndInit();
            tabSonstige.ResumeLayout(false);
            ((ISupportInitialize)dataGridSonstige).EndInit();
            ((ISupportInitialize)bindingSourceSonstige).EndInit();
            borderColorPanel1.ResumeLayout(false);
            borderColorPanel1.PerformLayout();
            ResumeLayout(false);
        }
    }
}
