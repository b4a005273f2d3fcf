/*
 * Maintains booking templates across six tab pages: customers, suppliers, other entries, full
 * entry, cash and bank. Each page pairs a sorted grid with an edit area. When the dialog is first
 * shown, InitializeLists loads every template from the database context, files each one into one
 * of eight lists by its BuchungsType, and appends a blank placeholder row that stands for a new
 * template. Selecting a row copies it into the edit fields, and committing writes the fields back
 * into that row. Every add and delete ends in OnSave, which gathers the named templates of all
 * eight lists and passes them to SaveTemplates in one call. Account boxes are checked against the
 * database when they are left or after a search, and paired boxes are also checked against each
 * other.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Lanvitra.Basis.Enums;
using Lanvitra.Basis.Objekte.Buchungen;
using Lanvitra.Basis.Objekte.Konten;
using Lanravan.UI;
using Lanravan.UI.EventArgs;
using Lanvitra.Basis.Util;

namespace Lanvitra.Basis.UI.Dialogs
{
    public partial class EditTemplatesDialog : Lanravan.Controls.UI.Dialog
    {
        /// <summary>
        /// OnSave sets this to true every time it runs, and only the constructor sets it back to
        /// false. It is public, so the code that opened the dialog can read it after the dialog
        /// closes to see whether templates were written.
        /// </summary>
        public bool SomethingChanged;

        /// <summary>
        /// Holds templates of type RechnungAnKunde. Like the seven lists below it, it is null until
        /// InitializeLists runs from the Shown event. After that, its last entry is kept as the
        /// placeholder row. OnSave, both paint handlers, the selection handlers and the add
        /// handlers all treat position Count - 1 as that placeholder.
        /// </summary>
        protected SortableBindingList<Template> m_listRAK;
        /// <summary>
        /// Holds credit notes to customers. It shares the customer grid with m_listRAK, and
        /// OnKundenChanged decides which of the two is bound at a given moment.
        /// </summary>
        protected SortableBindingList<Template> m_listGAK;
        /// <summary>
        /// Holds supplier invoices. InitializeLists binds this list to the supplier grid when the
        /// dialog opens.
        /// </summary>
        protected SortableBindingList<Template> m_listRVL;
        /// <summary>
        /// Holds supplier credit notes. It is bound only when OnLieferantenChanged swaps it in.
        /// </summary>
        protected SortableBindingList<Template> m_listGVL;
        /// <summary>
        /// The remaining lists each have a grid of their own, bound once in InitializeLists and
        /// never swapped.
        /// </summary>
        protected SortableBindingList<Template> m_listSonstige;
        protected SortableBindingList<Template> m_listKasse;
        protected SortableBindingList<Template> m_listBank;
        /// <summary>
        /// Holds full-entry templates. If AllowVollerfassung is false, the full-entry page is
        /// removed, but this list is still filled and still written by OnSave.
        /// </summary>
        protected SortableBindingList<Template> m_listVoll;

        /// <summary>
        /// Builds the controls and applies per-user settings. The template lists stay null here and
        /// are created only when the dialog is shown.
        /// </summary>
        public EditTemplatesDialog()
        {
            // The WaitCursor object lives exactly as long as this block. It is disposed when the
            // block ends, even if InitializeComponent throws.
            using (new WaitCursor())
            {
                SomethingChanged = false;
                InitializeComponent();

                toolTip.SetToolTip(buttonAdd, Global.RES("IDS_ADD_TOOLTIP"));
                toolTip.SetToolTip(buttonDelete, Global.RES("IDS_DELETE_TOOLTIP"));

                // Each amount box except editAmountVoll takes the current user's cents-entry
                // setting, replacing the value set in InitializeComponent. This only works because
                // it runs after InitializeComponent, which would otherwise overwrite it.
                editAmountBank.EnteringCents = AppContext.Context.CurrentBearbeiter.ContextEnterAmountInCent;
                editAmountKasse.EnteringCents = AppContext.Context.CurrentBearbeiter.ContextEnterAmountInCent;
                editAmountKunden.EnteringCents = AppContext.Context.CurrentBearbeiter.ContextEnterAmountInCent;
                editAmountLieferanten.EnteringCents = AppContext.Context.CurrentBearbeiter.ContextEnterAmountInCent;
                editAmountSonstige.EnteringCents = AppContext.Context.CurrentBearbeiter.ContextEnterAmountInCent;
                
                // The customer, supplier, cash and bank account boxes are limited to the
                // m_iPersonenkontoLength of KtoRahmen. The counter-account boxes and the two
                // full-entry boxes keep their designer settings.
                editKontoKunden.MaxLength = AppContext.Context.KtoRahmen.m_iPersonenkontoLength;
                editKontoLieferanten.MaxLength = AppContext.Context.KtoRahmen.m_iPersonenkontoLength;
                editKontoKasse.MaxLength = AppContext.Context.KtoRahmen.m_iPersonenkontoLength;
                editKontoBank.MaxLength = AppContext.Context.KtoRahmen.m_iPersonenkontoLength;
            }
        }

        #region Event Handler

        /// <summary>
        /// Writes the complete template set to the database. This needs InitializeLists to have run
        /// first, because it walks all eight lists. OnSave is called after every add and every
        /// delete. On the page that is showing, a name typed into the edit area is committed first
        /// so that the half-entered template goes into the set.
        /// </summary>
        private void OnSave(object sender, System.EventArgs e)
        {
            using (new WaitCursor())
            {
                LinkedList<Template> templates = new LinkedList<Template>();
                // The postfix check is repeated here so that the save can be abandoned and focus
                // returned to the text box before anything is written. The same check and commit
                // follow for each of the other five pages.
                if (flatTab.SelectedTab == tabPageBank && editNameBank.Text.Length > 0)
                {
                    if (editTextBank.Text.EndsWith(Global.RES("IDS_TEMPLATE_POSTFIX")))
                    {
                        string friendlyMessage = string.Format(Global.RES("IDS_TEMPLATE_TEXT_HAS_POSTFIX"), Global.RES("IDS_TEMPLATE_POSTFIX"));
                        MessageBoxEx.Show(this, friendlyMessage, Global.RES("IDS_INPUT_ERROR"), MessageBoxIcon.Error);
                        editTextBank.Focus();
                        return;
                    }
                    // PerformClick runs OnAddTemplate, which dispatches to the add handler of this
                    // page. That handler validates the input, writes the row and calls OnSave
                    // itself before control returns here. If its validation fails it only shows a
                    // message, and the loops below still collect the lists as they stand.
                    buttonAdd.PerformClick();
                }
                else if (flatTab.SelectedTab == tabPageKasse && editNameKasse.Text.Length > 0)
                {
                    if (editTextKasse.Text.EndsWith(Global.RES("IDS_TEMPLATE_POSTFIX")))
                    {
                        string friendlyMessage = string.Format(Global.RES("IDS_TEMPLATE_TEXT_HAS_POSTFIX"), Global.RES("IDS_TEMPLATE_POSTFIX"));
                        MessageBoxEx.Show(this, friendlyMessage, Global.RES("IDS_INPUT_ERROR"), MessageBoxIcon.Error);
                        editTextKasse.Focus();
                        return;
                    }
                    buttonAdd.PerformClick();
                }
                else if (flatTab.SelectedTab == tabPageKunden && editNameKunden.Text.Length > 0)
                {
                    if (editTextKunden.Text.EndsWith(Global.RES("IDS_TEMPLATE_POSTFIX")))
                    {
                        string friendlyMessage = string.Format(Global.RES("IDS_TEMPLATE_TEXT_HAS_POSTFIX"), Global.RES("IDS_TEMPLATE_POSTFIX"));
                        MessageBoxEx.Show(this, friendlyMessage, Global.RES("IDS_INPUT_ERROR"), MessageBoxIcon.Error);
                        editTextKunden.Focus();
                        return;
                    }
                    buttonAdd.PerformClick();
                }
                else if (flatTab.SelectedTab == tabPageLieferanten && editNameLieferanten.Text.Length > 0)
                {
                    if (editTextLieferanten.Text.EndsWith(Global.RES("IDS_TEMPLATE_POSTFIX")))
                    {
                        string friendlyMessage = string.Format(Global.RES("IDS_TEMPLATE_TEXT_HAS_POSTFIX"), Global.RES("IDS_TEMPLATE_POSTFIX"));
                        MessageBoxEx.Show(this, friendlyMessage, Global.RES("IDS_INPUT_ERROR"), MessageBoxIcon.Error);
                        editTextLieferanten.Focus();
                        return;
                    }
                    buttonAdd.PerformClick();
                }
                else if (flatTab.SelectedTab == tabPageSonstige && editNameSonstige.Text.Length > 0)
                {
                    if (editTextSonstige.Text.EndsWith(Global.RES("IDS_TEMPLATE_POSTFIX")))
                    {
                        string friendlyMessage = string.Format(Global.RES("IDS_TEMPLATE_TEXT_HAS_POSTFIX"), Global.RES("IDS_TEMPLATE_POSTFIX"));
                        MessageBoxEx.Show(this, friendlyMessage, Global.RES("IDS_INPUT_ERROR"), MessageBoxIcon.Error);
                        editTextSonstige.Focus();
                        return;
                    }
                    buttonAdd.PerformClick();
                }
                else if (flatTab.SelectedTab == tabPageVoll && editNameVoll.Text.Length > 0)
                {
                    if (editTextVoll.Text.EndsWith(Global.RES("IDS_TEMPLATE_POSTFIX")))
                    {
                        string friendlyMessage = string.Format(Global.RES("IDS_TEMPLATE_TEXT_HAS_POSTFIX"), Global.RES("IDS_TEMPLATE_POSTFIX"));
                        MessageBoxEx.Show(this, friendlyMessage, Global.RES("IDS_INPUT_ERROR"), MessageBoxIcon.Error);
                        editTextVoll.Focus();
                        return;
                    }
                    buttonAdd.PerformClick();
                }

                // Only templates with a non-null Name are collected, so a placeholder that has
                // never been given a name is left out. All eight lists are walked, including the
                // customer or supplier list that is not bound right now. Switching the radio
                // buttons therefore does not drop the other list's templates from the save.
                foreach (Template rakTemplate in m_listRAK)
                    if (rakTemplate.Name != null)
                        templates.AddLast(rakTemplate);

                foreach (Template gakTemplate in m_listGAK)
                    if (gakTemplate.Name != null)
                        templates.AddLast(gakTemplate);

                foreach (Template gakTemplate in m_listRVL)
                    if (gakTemplate.Name != null)
                        templates.AddLast(gakTemplate);

                foreach (Template gakTemplate in m_listGVL)
                    if (gakTemplate.Name != null)
                        templates.AddLast(gakTemplate);
                
                foreach (Template gakTemplate in m_listSonstige)
                    if (gakTemplate.Name != null)
                        templates.AddLast(gakTemplate);

                foreach (Template gakTemplate in m_listKasse)
                    if (gakTemplate.Name != null)
                        templates.AddLast(gakTemplate);

                foreach (Template gakTemplate in m_listBank)
                    if (gakTemplate.Name != null)
                        templates.AddLast(gakTemplate);

                foreach (Template gakTemplate in m_listVoll)
                    if (gakTemplate.Name != null)
                        templates.AddLast(gakTemplate);

                // SaveTemplates receives every named template of every list, not only the changed
                // ones. A deleted row reaches it only by being absent from this set.
                AppContext.Context.DBContext.SaveTemplates(templates);
                // This is set after every save, whether or not any template actually differs from
                // what was loaded.
                SomethingChanged = true;
            }
        }

        /// <summary>
        /// Runs while the user is leaving a page. If a name has been typed there, the pending edit
        /// is committed before the switch. e.TabPage is the page being left. During Deselecting,
        /// flatTab.SelectedTab still points at that same page, so buttonAdd dispatches to the right
        /// add handler.
        /// </summary>
        private void OnTabDeSelecting(object sender, TabControlCancelEventArgs e)
        {
            if (e.TabPage == tabPageBank && editNameBank.Text.Length > 0)
            {
                if (editTextBank.Text.EndsWith(Global.RES("IDS_TEMPLATE_POSTFIX")))
                {
                    string friendlyMessage = string.Format(Global.RES("IDS_TEMPLATE_TEXT_HAS_POSTFIX"), Global.RES("IDS_TEMPLATE_POSTFIX"));
                    MessageBoxEx.Show(this, friendlyMessage, Global.RES("IDS_INPUT_ERROR"), MessageBoxIcon.Error);
                    editTextBank.Focus();
                    // Cancelling keeps the user on the page being left, with focus in the
                    // offending text box, instead of switching away with the invalid text still
                    // entered.
                    e.Cancel = true;
                    return;
                }
                buttonAdd.PerformClick();
            }
            else if (e.TabPage == tabPageKasse && editNameKasse.Text.Length > 0)
            {
                if (editTextKasse.Text.EndsWith(Global.RES("IDS_TEMPLATE_POSTFIX")))
                {
                    string friendlyMessage = string.Format(Global.RES("IDS_TEMPLATE_TEXT_HAS_POSTFIX"), Global.RES("IDS_TEMPLATE_POSTFIX"));
                    MessageBoxEx.Show(this, friendlyMessage, Global.RES("IDS_INPUT_ERROR"), MessageBoxIcon.Error);
                    editTextKasse.Focus();
                    e.Cancel = true;
                    return;
                }
                buttonAdd.PerformClick();
            }
            else if (e.TabPage == tabPageKunden && editNameKunden.Text.Length > 0)
            {
                if (editTextKunden.Text.EndsWith(Global.RES("IDS_TEMPLATE_POSTFIX")))
                {
                    string friendlyMessage = string.Format(Global.RES("IDS_TEMPLATE_TEXT_HAS_POSTFIX"), Global.RES("IDS_TEMPLATE_POSTFIX"));
                    MessageBoxEx.Show(this, friendlyMessage, Global.RES("IDS_INPUT_ERROR"), MessageBoxIcon.Error);
                    editTextKunden.Focus();
                    e.Cancel = true;
                    return;
                }
                buttonAdd.PerformClick();
            }
            else if (e.TabPage == tabPageLieferanten && editNameLieferanten.Text.Length > 0)
            {
                if (editTextLieferanten.Text.EndsWith(Global.RES("IDS_TEMPLATE_POSTFIX")))
                {
                    string friendlyMessage = string.Format(Global.RES("IDS_TEMPLATE_TEXT_HAS_POSTFIX"), Global.RES("IDS_TEMPLATE_POSTFIX"));
                    MessageBoxEx.Show(this, friendlyMessage, Global.RES("IDS_INPUT_ERROR"), MessageBoxIcon.Error);
                    editTextLieferanten.Focus();
                    e.Cancel = true;
                    return;
                }
                buttonAdd.PerformClick();
            }
            else if (e.TabPage == tabPageSonstige && editNameSonstige.Text.Length > 0)
            {
                if (editTextSonstige.Text.EndsWith(Global.RES("IDS_TEMPLATE_POSTFIX")))
                {
                    string friendlyMessage = string.Format(Global.RES("IDS_TEMPLATE_TEXT_HAS_POSTFIX"), Global.RES("IDS_TEMPLATE_POSTFIX"));
                    MessageBoxEx.Show(this, friendlyMessage, Global.RES("IDS_INPUT_ERROR"), MessageBoxIcon.Error);
                    editTextSonstige.Focus();
                    e.Cancel = true;
                    return;
                }
                buttonAdd.PerformClick();
            }
            else if (e.TabPage == tabPageVoll && editNameVoll.Text.Length > 0)
            {
                if (editTextVoll.Text.EndsWith(Global.RES("IDS_TEMPLATE_POSTFIX")))
                {
                    string friendlyMessage = string.Format(Global.RES("IDS_TEMPLATE_TEXT_HAS_POSTFIX"), Global.RES("IDS_TEMPLATE_POSTFIX"));
                    MessageBoxEx.Show(this, friendlyMessage, Global.RES("IDS_INPUT_ERROR"), MessageBoxIcon.Error);
                    editTextVoll.Focus();
                    e.Cancel = true;
                    return;
                }
                buttonAdd.PerformClick();
            }  
        }

        /// <summary>
        /// Routes the shared add button to the add handler of the selected page. User clicks, Enter
        /// in a booking-text box, F8/F9, OnSave and OnTabDeSelecting all arrive here. If no known
        /// page is selected, nothing happens.
        /// </summary>
        private void OnAddTemplate(object sender, System.EventArgs e)
        {
            if (flatTab.SelectedTab == tabPageKunden)
                OnAddKunden(sender, e);
            else if (flatTab.SelectedTab == tabPageLieferanten)
                OnAddLieferanten(sender, e);
            else if (flatTab.SelectedTab == tabPageBank)
                OnAddBank(sender, e);
            else if (flatTab.SelectedTab == tabPageKasse)
                OnAddKasse(sender, e);
            else if (flatTab.SelectedTab == tabPageSonstige)
                OnAddSonstige(sender, e);
            else if (flatTab.SelectedTab == tabPageVoll)
                OnAddVoll(sender, e);
        }

        /// <summary>
        /// Routes the shared delete button to the selected page. buttonDelete is disabled while the
        /// placeholder row is selected, and PerformClick does not click a disabled button, so
        /// neither F6 nor the mouse can remove the placeholder through this path.
        /// </summary>
        private void OnDeleteTemplate(object sender, System.EventArgs e)
        {
            if (flatTab.SelectedTab == tabPageKunden)
                OnDeleteKunden(sender, e);
            else if (flatTab.SelectedTab == tabPageLieferanten)
                OnDeleteLieferanten(sender, e);
            else if (flatTab.SelectedTab == tabPageBank)
                OnDeleteBank(sender, e);
            else if (flatTab.SelectedTab == tabPageKasse)
                OnDeleteKasse(sender, e);
            else if (flatTab.SelectedTab == tabPageSonstige)
                OnDeleteSonstige(sender, e);
            else if (flatTab.SelectedTab == tabPageVoll)
                OnDeleteVoll(sender, e);
        }

        /// <summary>
        /// Shared by all six grids. It styles the placeholder row differently from the rest before
        /// each row is painted.
        /// </summary>
        private void OnRowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            // Taking Focus out of the paint parts suppresses the dotted focus rectangle on every
            // row, while all other parts are painted as requested.
            DataGridViewPaintParts p = DataGridViewPaintParts.All;
            p &= ~DataGridViewPaintParts.Focus;

            e.PaintParts = e.PaintParts & p;

            DataGridView dataGrid = (DataGridView)sender;
            BindingSource source = (BindingSource)dataGrid.DataSource;
            // The last row of the bound source is the placeholder. Its text colour equals its
            // background colour, so any text in it stays invisible and OnRowPostPaint can draw its
            // own caption on top. The padding of 20 moves cell content in from every edge.
            if (e.RowIndex == source.Count - 1)
            {
                dataGrid.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.FromArgb(236, 255, 236);
                dataGrid.Rows[e.RowIndex].DefaultCellStyle.ForeColor = Color.FromArgb(236, 255, 236);
                dataGrid.Rows[e.RowIndex].DefaultCellStyle.SelectionBackColor = Color.FromArgb(236, 255, 236);
                dataGrid.Rows[e.RowIndex].DefaultCellStyle.SelectionForeColor = Color.FromArgb(236, 255, 236);
                dataGrid.Rows[e.RowIndex].DefaultCellStyle.Padding = new Padding(20);
            }
            else
            {
                // A per-row DefaultCellStyle stays on the row. Resetting it to Empty makes the row
                // fall back to the grid's alternating and selection styles. Without this, a row
                // that was once styled as the placeholder would keep the green look after it stops
                // being last.
                dataGrid.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.Empty;
                dataGrid.Rows[e.RowIndex].DefaultCellStyle.ForeColor = Color.Empty;
                dataGrid.Rows[e.RowIndex].DefaultCellStyle.SelectionBackColor = Color.Empty;
                dataGrid.Rows[e.RowIndex].DefaultCellStyle.SelectionForeColor = Color.Empty;
                dataGrid.Rows[e.RowIndex].DefaultCellStyle.Padding = new Padding(0);
            }
        }

        /// <summary>
        /// Copies the current row of the customer grid into the edit area. Any row before the last
        /// is an existing template: it is loaded and can be deleted. The last row is the
        /// placeholder, so the fields are cleared and Delete is disabled. Example: with three
        /// templates plus the placeholder, Count is 4. Positions 0 to 2 load a template, and
        /// position 3 clears the fields.
        /// </summary>
        private void OnKundenSelectionChanged(object sender, System.EventArgs e)
        {
            if (templateBindingSourceKunden.Position != templateBindingSourceKunden.Count - 1)
            {
                buttonDelete.Enabled = true;
                Template myTemplate = (Template)templateBindingSourceKunden.Current;
                editNameKunden.Text = myTemplate.Name;
                editAmountKunden.Value = myTemplate.Amount;
                editKontoKunden.Value = myTemplate.Konto;
                editKontoKundeGegen.Value = myTemplate.KontoHaben;
                editTextKunden.Text = myTemplate.Buchungstext;
            }
            else
            {
                buttonDelete.Enabled = false;
                editNameKunden.Text = "";
                editAmountKunden.Value = null;
                editKontoKunden.Value = null;
                editKontoKundeGegen.Value = null;
                editTextKunden.Text = "";
            }

            // Both account boxes are revalidated after loading. This refreshes their tooltips, and
            // a stored account that no longer exists raises its message as soon as the row is
            // selected.
            OnLeaveKontoKunden(editKontoKunden, System.EventArgs.Empty);
            OnLeaveKonto(editKontoKundeGegen, System.EventArgs.Empty);
        }

        /// <summary>
        /// Does the same as the customer handler for the supplier grid. The supplier number is
        /// checked against creditors, and the counter account goes through the shared pair check.
        /// </summary>
        private void OnLieferantenSelectionChanged(object sender, System.EventArgs e)
        {
            if (templateBindingSourceLieferanten.Position != templateBindingSourceLieferanten.Count - 1)
            {
                buttonDelete.Enabled = true;
                Template myTemplate = (Template)templateBindingSourceLieferanten.Current;
                editNameLieferanten.Text = myTemplate.Name;
                editAmountLieferanten.Value = myTemplate.Amount;
                editKontoLieferanten.Value = myTemplate.Konto;
                editKontoLieferGegen.Value = myTemplate.KontoHaben;
                editTextLieferanten.Text = myTemplate.Buchungstext;
            }
            else
            {
                buttonDelete.Enabled = false;
                editNameLieferanten.Text = "";
                editAmountLieferanten.Value = null;
                editKontoLieferanten.Value = null;
                editKontoLieferGegen.Value = null;
                editTextLieferanten.Text = "";
            }

            OnLeaveKontoLieferanten(editKontoLieferanten, System.EventArgs.Empty);
            OnLeaveKonto(editKontoLieferGegen, System.EventArgs.Empty);
        }

        /// <summary>
        /// Cash templates store their direction in the sign of Amount, so loading a row also sets
        /// the Zugang/Abgang radio buttons.
        /// </summary>
        private void OnKasseSelectionChanged(object sender, System.EventArgs e)
        {
            if (templateBindingSourceKasse.Position != templateBindingSourceKasse.Count - 1)
            {
                buttonDelete.Enabled = true;
                Template myTemplate = (Template)templateBindingSourceKasse.Current;
                editNameKasse.Text = myTemplate.Name;
                // A negative stored amount means an outflow. The Abgang radio is checked and the
                // box shows the magnitude, because the amount box is set not to accept negatives.
                // Example: -12.50 checks Abgang and shows 12.50, while 30.00 checks Zugang. For a
                // null amount the radio buttons keep their previous state.
                if (myTemplate.Amount != null)
                {
                    if (myTemplate.Amount < 0)
                    {
                        radioAbgangKasse.Checked = true;
                        editAmountKasse.Value = Decimal.Negate((decimal)myTemplate.Amount);
                    }
                    else
                    {
                        radioZugangKasse.Checked = true;
                        editAmountKasse.Value = myTemplate.Amount;
                    }
                }
                else
                    editAmountKasse.Value = null;
                editKontoKasse.Value = myTemplate.Konto;
                editTextKasse.Text = myTemplate.Buchungstext;
            }
            else
            {
                buttonDelete.Enabled = false;
                editNameKasse.Text = "";
                editAmountKasse.Value = null;
                editKontoKasse.Value = null;
                editTextKasse.Text = "";
            }
            // Revalidates the loaded account. On this page the number may be a debtor, a creditor
            // or a ledger account.
            OnLeaveKontoKasse(editKontoKasse, System.EventArgs.Empty);
        }

        /// <summary>
        /// Does the same as OnKasseSelectionChanged for the bank page, with the same sign
        /// convention for Amount.
        /// </summary>
        private void OnBankSelectionChanged(object sender, System.EventArgs e)
        {
            if (templateBindingSourceBank.Position != templateBindingSourceBank.Count - 1)
            {
                buttonDelete.Enabled = true;
                Template myTemplate = (Template)templateBindingSourceBank.Current;
                editNameBank.Text = myTemplate.Name;
                if (myTemplate.Amount != null)
                {
                    if (myTemplate.Amount < 0)
                    {
                        radioAbgangBank.Checked = true;
                        editAmountBank.Value = Decimal.Negate((decimal)myTemplate.Amount);
                    }
                    else
                    {
                        radioZugangBank.Checked = true;
                        editAmountBank.Value = myTemplate.Amount;
                    }
                }
                else
                    editAmountBank.Value = null;
                editKontoBank.Value = myTemplate.Konto;
                editTextBank.Text = myTemplate.Buchungstext;
            }
            else
            {
                buttonDelete.Enabled = false;
                editNameBank.Text = "";
                editAmountBank.Value = null;
                editKontoBank.Value = null;
                editTextBank.Text = "";
            }
            OnLeaveKontoBank(editKontoBank, System.EventArgs.Empty);
        }

        /// <summary>
        /// The lists are built only when the dialog is first displayed. Every handler that reads
        /// m_list fields or the binding sources' contents depends on this having run.
        /// </summary>
        private void OnShown(object sender, System.EventArgs e)
        {
            InitializeLists();
        }

        /// <summary>
        /// Loads all templates and sorts them into the eight lists by type. It then appends a
        /// placeholder to each list, binds six lists to their grids, sorts each grid by name and
        /// selects each placeholder. Finally it picks the starting page from the main window's
        /// current content and removes the full-entry page when that feature is not allowed.
        /// </summary>
        private void InitializeLists()
        {
            LinkedList<Template> templates = AppContext.Context.DBContext.GetTemplates();
            m_listRAK = new SortableBindingList<Template>();
            m_listGAK = new SortableBindingList<Template>();
            m_listRVL = new SortableBindingList<Template>();
            m_listGVL = new SortableBindingList<Template>();
            m_listSonstige = new SortableBindingList<Template>();
            m_listKasse = new SortableBindingList<Template>();
            m_listBank = new SortableBindingList<Template>();
            m_listVoll = new SortableBindingList<Template>();

            // Each template goes into the list for its BuchungsType. A type with no case here is
            // not put into any list.
            foreach (Template template in templates)
            {
                switch (template.Type)
                {
                    case BuchungsType.RechnungAnKunde:
                        m_listRAK.Add(template);
                        break;
                    case BuchungsType.GutschriftAnKunde:
                        m_listGAK.Add(template);
                        break;
                    case BuchungsType.RechnungVonLieferant:
                        m_listRVL.Add(template);
                        break;
                    case BuchungsType.GutschriftVonLieferant:
                        m_listGVL.Add(template);
                        break;
                    case BuchungsType.Sonstige:
                        m_listSonstige.Add(template);
                        break;
                    case BuchungsType.Kassenbuch:
                        m_listKasse.Add(template);
                        break;
                    case BuchungsType.Bank:
                        m_listBank.Add(template);
                        break;
                    case BuchungsType.Vollerfassung:
                        m_listVoll.Add(template);
                        break;
                }
            }

            // A blank Template is appended to each list as its new-template row.
            // IgnoreLastEntryOnSort is set on each list right after its placeholder is added. The
            // grids, selection handlers and OnRowPostPaint all take the last row to be that
            // placeholder.
            m_listRAK.Add(new Template());
            m_listRAK.IgnoreLastEntryOnSort = true;
            m_listGAK.Add(new Template());
            m_listGAK.IgnoreLastEntryOnSort = true;
            m_listRVL.Add(new Template());
            m_listRVL.IgnoreLastEntryOnSort = true;
            m_listGVL.Add(new Template());
            m_listGVL.IgnoreLastEntryOnSort = true;
            m_listSonstige.Add(new Template());
            m_listSonstige.IgnoreLastEntryOnSort = true;
            m_listKasse.Add(new Template());
            m_listKasse.IgnoreLastEntryOnSort = true;
            m_listBank.Add(new Template());
            m_listBank.IgnoreLastEntryOnSort = true;
            m_listVoll.Add(new Template());
            m_listVoll.IgnoreLastEntryOnSort = true;

            // There are eight lists but only six binding sources. m_listGAK and m_listGVL are
            // bound later, by OnKundenChanged and OnLieferantenChanged, when their radio button is
            // chosen.
            templateBindingSourceKunden.DataSource = m_listRAK;
            templateBindingSourceLieferanten.DataSource = m_listRVL;
            templateBindingSourceSonstige.DataSource = m_listSonstige;
            templateBindingSourceKasse.DataSource = m_listKasse;
            templateBindingSourceBank.DataSource = m_listBank;
            templateBindingSourceVoll.DataSource = m_listVoll;

            // Each grid is sorted ascending on its name column, which shows DisplayName.
            dataGridKunden.Sort(nameColumnKunden, ListSortDirection.Ascending);
            dataGridLieferanten.Sort(nameColumnLieferanten, ListSortDirection.Ascending);
            dataGridSonstige.Sort(nameColumnSonstige, ListSortDirection.Ascending);
            dataGridKasse.Sort(nameColumnKasse, ListSortDirection.Ascending);
            dataGridBank.Sort(nameColumnBank, ListSortDirection.Ascending);
            dataGridVoll.Sort(nameColumnVoll, ListSortDirection.Ascending);

            // Moving each source to its last row selects the placeholder. Every edit area
            // therefore opens empty and ready for a new template, and Delete starts disabled.
            templateBindingSourceKunden.MoveLast();
            templateBindingSourceLieferanten.MoveLast();
            templateBindingSourceSonstige.MoveLast();
            templateBindingSourceKasse.MoveLast();
            templateBindingSourceBank.MoveLast();
            templateBindingSourceVoll.MoveLast();

            // The starting page follows the main window's current content. 0 selects customers, 1
            // suppliers, 3 cash and 4 bank. 2 selects full entry when the sub content is above 1
            // and full entry is allowed, and other entries otherwise. Any other value keeps the
            // designer's selected index 0, the customer page.
            switch (AppContext.Context.MainForm.CurrentContentID)
            {
                case 0:
                    flatTab.SelectedTab = tabPageKunden;
                    // Sub content 0 selects invoices and any other value selects credit notes.
                    // Checking radioGAK unchecks radioRAK, and radioRAK's CheckedChanged handler
                    // then rebinds the customer grid to m_listGAK. Checking radioRAK when it is
                    // already checked changes nothing.
                    if (AppContext.Context.MainForm.CurrentSubContentID == 0)
                        radioRAK.Checked = true;
                    else
                        radioGAK.Checked = true;
                    break;
                case 1:
                    flatTab.SelectedTab = tabPageLieferanten;
                    // Works the same way for suppliers. Checking radioGVL unchecks radioRVL, and
                    // OnLieferantenChanged rebinds the grid to m_listGVL.
                    if (AppContext.Context.MainForm.CurrentSubContentID == 0)
                        radioRVL.Checked = true;
                    else
                        radioGVL.Checked = true;
                    break;
                case 2:
                    if (AppContext.Context.MainForm.CurrentSubContentID > 1 && AppContext.Context.DBContext.AllowVollerfassung())
                        flatTab.SelectedTab = tabPageVoll;
                    else
                        flatTab.SelectedTab = tabPageSonstige;
                    break;
                case 3:
                    flatTab.SelectedTab = tabPageKasse;
                    break;
                case 4:
                    flatTab.SelectedTab = tabPageBank;
                    break;
            }

            // The page choice above only picks full entry when it is allowed, so removing the page
            // afterwards never removes the selected page. Its list is still loaded and still
            // saved.
            if (!AppContext.Context.DBContext.AllowVollerfassung())
            {
                flatTab.Controls.Remove(tabPageVoll);
            }
        }

        /// <summary>
        /// Only radioRAK.CheckedChanged is wired here. That event fires both when RAK is checked
        /// and when it is unchecked by choosing GAK, so one handler covers both directions. Besides
        /// rebinding, it swaps the screen columns of the customer-number box and the
        /// counter-account box. The data roles stay the same: editKontoKunden still feeds Konto and
        /// editKontoKundeGegen feeds KontoHaben.
        /// </summary>
        private void OnKundenChanged(object sender, System.EventArgs e)
        {
            if (radioRAK.Checked)
            {
                templateBindingSourceKunden.DataSource = m_listRAK;
                // The old selection is dropped and the placeholder of the newly bound list is
                // selected, so the edit area clears for that list.
                dataGridKunden.ClearSelection();
                templateBindingSourceKunden.MoveLast();
                label14.Location = new Point(111, 70);//KundenNr
                label22.Location = new Point(217, 70);//Gegenkonto
                editKontoKunden.Location = new Point(114, 88);//KundenNr
                editKontoKundeGegen.Location = new Point(220, 88); //Gegenkonto
            }
            else
            {
                templateBindingSourceKunden.DataSource = m_listGAK;
                dataGridKunden.ClearSelection();
                templateBindingSourceKunden.MoveLast();
                label14.Location = new Point(217, 70);//Gegenkonto
                label22.Location = new Point(111, 70);//KundenNr
                editKontoKunden.Location = new Point(220, 88); //Gegenkonto
                editKontoKundeGegen.Location = new Point(114, 88); //KundenNr
            }
        }

        /// <summary>
        /// For supplier invoices, the supplier number sits in the right-hand column at x 220 and
        /// the counter account on the left at x 114. Credit notes reverse this. The designer layout
        /// matches the credit-note arrangement, so the invoice arrangement appears only once this
        /// handler has run, for example from flatTab_Selecting.
        /// </summary>
        private void OnLieferantenChanged(object sender, System.EventArgs e)
        {
            if (radioRVL.Checked)
            {
                templateBindingSourceLieferanten.DataSource = m_listRVL;
                dataGridLieferanten.ClearSelection();
                templateBindingSourceLieferanten.MoveLast();
                label2.Location = new Point(217, 70);//Gegenkonto
                label23.Location = new Point(111, 70);//LieferantenNr
                editKontoLieferanten.Location = new Point(220, 88);//Gegenkonto
                editKontoLieferGegen.Location = new Point(114, 88);//LieferantenNr
            }
            else
            {
                templateBindingSourceLieferanten.DataSource = m_listGVL;
                dataGridLieferanten.ClearSelection();
                templateBindingSourceLieferanten.MoveLast();
                label2.Location = new Point(111, 70);//LieferantenNr
                label23.Location = new Point(217, 70);//Gegenkonto
                editKontoLieferanten.Location = new Point(114, 88);//LieferantenNr
                editKontoLieferGegen.Location = new Point(220, 88);//Gegenkonto
            }
        }

        /// <summary>
        /// Commits the customer edit area into the current row. That row is either an existing
        /// template being changed or the placeholder becoming a new template. The checks run in
        /// order, and the first failure shows a message, focuses the offending box and returns
        /// without changing the row: missing name, booking text ending in the reserved postfix,
        /// completely empty template, or a name already used in the bound list.
        /// </summary>
        private void OnAddKunden(object sender, System.EventArgs e)
        {
            if (editNameKunden.Text.Length == 0)
            {
                MessageBoxEx.Show(this, Global.RES("IDS_ENTER_TEMPLATE_NAME"), Global.RES("IDS_INPUT_ERROR"), MessageBoxIcon.Error);
                editNameKunden.Focus();
                return;
            }

            if (editTextKunden.Text.EndsWith(Global.RES("IDS_TEMPLATE_POSTFIX")))
            {
                string friendlyMessage = string.Format(Global.RES("IDS_TEMPLATE_TEXT_HAS_POSTFIX"), Global.RES("IDS_TEMPLATE_POSTFIX"));
                MessageBoxEx.Show(this, friendlyMessage, Global.RES("IDS_INPUT_ERROR"), MessageBoxIcon.Error);
                editTextKunden.Focus();
                return;
            }

            // A template counts as empty only when amount, booking text and customer number are
            // all missing. A counter account on its own does not make it non-empty. A text of only
            // spaces counts as filled, because the test compares with the empty string.
            if (editAmountKunden.Value == null && editTextKunden.Text == "")
            {
                if (editKontoKunden.Value == null)
                {
                    MessageBoxEx.Show(this, Global.RES("IDS_TEMPLATE_IS_EMPTY"), Global.RES("IDS_INPUT_ERROR"), MessageBoxIcon.Error);
                    editAmountKunden.Focus();
                    return;
                }
            }

            // Names need to be unique only within the list bound right now, so an invoice template
            // and a credit-note template may share a name. The current row is skipped, so saving
            // an existing template under its own name passes. The placeholder's null name never
            // equals the non-empty typed name.
            Template myCurrent = (Template)templateBindingSourceKunden.Current;
            foreach (Template temp in templateBindingSourceKunden)
            {
                if (editNameKunden.Text == temp.Name && temp != myCurrent)
                {
                    MessageBoxEx.Show(this, Global.RES("IDS_TEMPLATE_NAME_ALREADY_EXISTS"), Global.RES("IDS_INPUT_ERROR"), MessageBoxIcon.Error);
                    editNameKunden.Focus();
                    return;
                }
            }

            // The values are written straight into the bound object, so grid and list see the
            // change at once. The Type follows the radio button, which also decides the bound
            // list, so the type matches the list the row lives in.
            myCurrent.Amount = editAmountKunden.Value;
            myCurrent.Buchungstext = editTextKunden.Text;
            myCurrent.Konto = editKontoKunden.Value;
            myCurrent.KontoHaben = editKontoKundeGegen.Value;
            myCurrent.Name = editNameKunden.Text;
            if (radioRAK.Checked)
                myCurrent.Type = BuchungsType.RechnungAnKunde;
            else
                myCurrent.Type = BuchungsType.GutschriftAnKunde;

            // ResetCurrentItem repaints the changed row. If the committed row sits at the last
            // position, it was the placeholder, so a new blank Template is appended to the list
            // that matches the radio button to keep a placeholder at the end. Example: with two
            // templates and the placeholder, Count is 3 and Position is 2. After the add, Count is
            // 4 and the new placeholder is at index 3.
            templateBindingSourceKunden.ResetCurrentItem();
            if (templateBindingSourceKunden.Position == templateBindingSourceKunden.Count - 1)
            {
                if (radioRAK.Checked)
                    m_listRAK.Add(new Template());
                else
                    m_listGAK.Add(new Template());
            }
            // Sorting puts the new name in order. MoveLast then reselects the placeholder so the
            // fields clear for the next entry, and the name box gets focus before the full set is
            // saved.
            dataGridKunden.Sort(nameColumnKunden, ListSortDirection.Ascending);
            templateBindingSourceKunden.MoveLast();
            editNameKunden.Focus();
            OnSave(null, System.EventArgs.Empty);
        }

        /// <summary>
        /// Removes the selected row from whichever customer list is bound and saves at once,
        /// without asking for confirmation.
        /// </summary>
        private void OnDeleteKunden(object sender, System.EventArgs e)
        {
            templateBindingSourceKunden.RemoveCurrent();
            OnSave(null, System.EventArgs.Empty);
        }

        /// <summary>
        /// Follows the same sequence as OnAddKunden for the supplier page. The emptiness test looks
        /// at the supplier-number box, and both the Type and the list that receives a new
        /// placeholder follow radioRVL.
        /// </summary>
        private void OnAddLieferanten(object sender, System.EventArgs e)
        {
            if (editNameLieferanten.Text.Length == 0)
            {
                MessageBoxEx.Show(this, Global.RES("IDS_ENTER_TEMPLATE_NAME"), Global.RES("IDS_INPUT_ERROR"), MessageBoxIcon.Error);
                editNameLieferanten.Focus();
                return;
            }

            if (editTextLieferanten.Text.EndsWith(Global.RES("IDS_TEMPLATE_POSTFIX")))
            {
                string friendlyMessage = string.Format(Global.RES("IDS_TEMPLATE_TEXT_HAS_POSTFIX"), Global.RES("IDS_TEMPLATE_POSTFIX"));
                MessageBoxEx.Show(this, friendlyMessage, Global.RES("IDS_INPUT_ERROR"), MessageBoxIcon.Error);
                editTextLieferanten.Focus();
                return;
            }

            if (editAmountLieferanten.Value == null && editTextLieferanten.Text == "")
            {
                if (editKontoLieferanten.Value == null)
                {
                    MessageBoxEx.Show(this, Global.RES("IDS_TEMPLATE_IS_EMPTY"), Global.RES("IDS_INPUT_ERROR"), MessageBoxIcon.Error);
                    editAmountLieferanten.Focus();
                    return;
                }
            }

            Template myCurrent = (Template)templateBindingSourceLieferanten.Current;
            foreach (Template temp in templateBindingSourceLieferanten)
            {
                if (editNameLieferanten.Text == temp.Name && temp != myCurrent)
                {
                    MessageBoxEx.Show(this, Global.RES("IDS_TEMPLATE_NAME_ALREADY_EXISTS"), Global.RES("IDS_INPUT_ERROR"), MessageBoxIcon.Error);
                    editNameLieferanten.Focus();
                    return;
                }
            }

            myCurrent.Amount = editAmountLieferanten.Value;
            myCurrent.Buchungstext = editTextLieferanten.Text;
            myCurrent.Konto = editKontoLieferanten.Value;
            myCurrent.KontoHaben = editKontoLieferGegen.Value;
            myCurrent.Name = editNameLieferanten.Text;
            if (radioRVL.Checked)
                myCurrent.Type = BuchungsType.RechnungVonLieferant;
            else
                myCurrent.Type = BuchungsType.GutschriftVonLieferant;

            templateBindingSourceLieferanten.ResetCurrentItem();
            if (templateBindingSourceLieferanten.Position == templateBindingSourceLieferanten.Count - 1)
            {
                if (radioRVL.Checked)
                    m_listRVL.Add(new Template());
                else
                    m_listGVL.Add(new Template());
            }
            dataGridLieferanten.Sort(nameColumnLieferanten, ListSortDirection.Ascending);
            templateBindingSourceLieferanten.MoveLast();
            editNameLieferanten.Focus();
            OnSave(null, System.EventArgs.Empty);
        }

        /// <summary>
        /// Removes the selected supplier row and saves immediately.
        /// </summary>
        private void OnDeleteLieferanten(object sender, System.EventArgs e)
        {
            templateBindingSourceLieferanten.RemoveCurrent();
            OnSave(null, System.EventArgs.Empty);
        }

        /// <summary>
        /// Uses the same order of checks as the customer handler, but this page has a single
        /// account box. Type is always set to Kassenbuch, and the direction radio decides the
        /// stored sign.
        /// </summary>
        private void OnAddKasse(object sender, System.EventArgs e)
        {
            if (editNameKasse.Text.Length == 0)
            {
                MessageBoxEx.Show(this, Global.RES("IDS_ENTER_TEMPLATE_NAME"), Global.RES("IDS_INPUT_ERROR"), MessageBoxIcon.Error);
                editNameKasse.Focus();
                return;
            }

            if (editTextKasse.Text.EndsWith(Global.RES("IDS_TEMPLATE_POSTFIX")))
            {
                string friendlyMessage = string.Format(Global.RES("IDS_TEMPLATE_TEXT_HAS_POSTFIX"), Global.RES("IDS_TEMPLATE_POSTFIX"));
                MessageBoxEx.Show(this, friendlyMessage, Global.RES("IDS_INPUT_ERROR"), MessageBoxIcon.Error);
                editTextKasse.Focus();
                return;
            }

            // A cash template is empty only when amount, text and account are all missing.
            if (editAmountKasse.Value == null && editTextKasse.Text == "")
            {
                if (editKontoKasse.Value == null)
                {
                    MessageBoxEx.Show(this, Global.RES("IDS_TEMPLATE_IS_EMPTY"), Global.RES("IDS_INPUT_ERROR"), MessageBoxIcon.Error);
                    editAmountKasse.Focus();
                    return;
                }
            }

            Template myCurrent = (Template)templateBindingSourceKasse.Current;
            foreach (Template temp in templateBindingSourceKasse)
            {
                if (editNameKasse.Text == temp.Name && temp != myCurrent)
                {
                    MessageBoxEx.Show(this, Global.RES("IDS_TEMPLATE_NAME_ALREADY_EXISTS"), Global.RES("IDS_INPUT_ERROR"), MessageBoxIcon.Error);
                    editNameKasse.Focus();
                    return;
                }
            }

            // The sign follows the direction radio button. With outflow checked, an entry of 12.50
            // is stored as -12.50. An empty amount is stored as null.
            if (radioZugangKasse.Checked)
                myCurrent.Amount = editAmountKasse.Value;
            else if (editAmountKasse.Value != null)
                myCurrent.Amount = Decimal.Negate((decimal)editAmountKasse.Value);
            else
                myCurrent.Amount = null;
            myCurrent.Buchungstext = editTextKasse.Text;
            myCurrent.Konto = editKontoKasse.Value;
            myCurrent.Name = editNameKasse.Text;
            myCurrent.Type = BuchungsType.Kassenbuch;

            templateBindingSourceKasse.ResetCurrentItem();
            // Committing the placeholder appends a new blank row, keeping the placeholder
            // invariant for the cash list.
            if (templateBindingSourceKasse.Position == templateBindingSourceKasse.Count - 1)
                m_listKasse.Add(new Template());
            dataGridKasse.Sort(nameColumnKasse, ListSortDirection.Ascending);
            templateBindingSourceKasse.MoveLast();
            editNameKasse.Focus();
            OnSave(null, System.EventArgs.Empty);
        }

        /// <summary>
        /// Removes the selected cash row and saves immediately.
        /// </summary>
        private void OnDeleteKasse(object sender, System.EventArgs e)
        {
            templateBindingSourceKasse.RemoveCurrent();
            OnSave(null, System.EventArgs.Empty);
        }

        /// <summary>
        /// Mirrors OnAddKasse for the bank page and sets Type to Bank.
        /// </summary>
        private void OnAddBank(object sender, System.EventArgs e)
        {
            if (editNameBank.Text.Length == 0)
            {
                MessageBoxEx.Show(this, Global.RES("IDS_ENTER_TEMPLATE_NAME"), Global.RES("IDS_INPUT_ERROR"), MessageBoxIcon.Error);
                editNameBank.Focus();
                return;
            }

            if (editTextBank.Text.EndsWith(Global.RES("IDS_TEMPLATE_POSTFIX")))
            {
                string friendlyMessage = string.Format(Global.RES("IDS_TEMPLATE_TEXT_HAS_POSTFIX"), Global.RES("IDS_TEMPLATE_POSTFIX"));
                MessageBoxEx.Show(this, friendlyMessage, Global.RES("IDS_INPUT_ERROR"), MessageBoxIcon.Error);
                editTextBank.Focus();
                return;
            }

            if (editAmountBank.Value == null && editTextBank.Text == "")
            {
                if (editKontoBank.Value == null)
                {
                    MessageBoxEx.Show(this, Global.RES("IDS_TEMPLATE_IS_EMPTY"), Global.RES("IDS_INPUT_ERROR"), MessageBoxIcon.Error);
                    editAmountBank.Focus();
                    return;
                }
            }

            Template myCurrent = (Template)templateBindingSourceBank.Current;
            foreach (Template temp in templateBindingSourceBank)
            {
                if (editNameBank.Text == temp.Name && temp != myCurrent)
                {
                    MessageBoxEx.Show(this, Global.RES("IDS_TEMPLATE_NAME_ALREADY_EXISTS"), Global.RES("IDS_INPUT_ERROR"), MessageBoxIcon.Error);
                    editNameBank.Focus();
                    return;
                }
            }

            // As on the cash page, with Zugang checked the entered amount is stored as is. With
            // Abgang checked it is stored negated, and an empty amount is stored as null.
            if (radioZugangBank.Checked)
                myCurrent.Amount = editAmountBank.Value;
            else if (editAmountBank.Value != null)
                myCurrent.Amount = Decimal.Negate((decimal)editAmountBank.Value);
            else
                myCurrent.Amount = null;
            myCurrent.Buchungstext = editTextBank.Text;
            myCurrent.Konto = editKontoBank.Value;
            myCurrent.Name = editNameBank.Text;
            myCurrent.Type = BuchungsType.Bank;

            templateBindingSourceBank.ResetCurrentItem();
            if (templateBindingSourceBank.Position == templateBindingSourceBank.Count - 1)
                m_listBank.Add(new Template());
            dataGridBank.Sort(nameColumnBank, ListSortDirection.Ascending);
            templateBindingSourceBank.MoveLast();
            editNameBank.Focus();
            OnSave(null, System.EventArgs.Empty);
        }

        /// <summary>
        /// Removes the selected bank row and saves immediately.
        /// </summary>
        private void OnDeleteBank(object sender, System.EventArgs e)
        {
            templateBindingSourceBank.RemoveCurrent();
            OnSave(null, System.EventArgs.Empty);
        }

        /// <summary>
        /// Runs when the customer-number box asks for a search. The typed text seeds the search
        /// dialog, which is limited to debtors. A cancelled dialog or a result of -1 clears the
        /// box, and the leave handler then refreshes or clears the tooltip.
        /// </summary>
        private void OnSearchKunden(object sender, StringEventArg e)
        {
            KontoSearchDialog dlg = new KontoSearchDialog(e.text, KontoType.Debitor);
            if ((dlg.ShowDialog() == DialogResult.OK) && dlg.SelectedKonto != -1)
                editKontoKunden.Value = dlg.SelectedKonto;
            else
                editKontoKunden.Value = null;

            OnLeaveKontoKunden(editKontoKunden, System.EventArgs.Empty);
        }

        /// <summary>
        /// Works like OnSearchKunden, but the search is limited to creditors, matching the creditor
        /// lookup in OnLeaveKontoLieferanten.
        /// </summary>
        private void OnSearchLieferanten(object sender, StringEventArg e)
        {
            KontoSearchDialog dlg = new KontoSearchDialog(e.text, KontoType.Kreditor);
            if ((dlg.ShowDialog() == DialogResult.OK) && dlg.SelectedKonto != -1)
                editKontoLieferanten.Value = dlg.SelectedKonto;
            else
                editKontoLieferanten.Value = null;
            OnLeaveKontoLieferanten(editKontoLieferanten, System.EventArgs.Empty);
        }

        /// <summary>
        /// Cash templates accept any account, so the search is not filtered by type.
        /// </summary>
        private void OnSearchKasse(object sender, StringEventArg e)
        {
            KontoSearchDialog dlg = new KontoSearchDialog(e.text, KontoType.Alle);
            if ((dlg.ShowDialog() == DialogResult.OK) && dlg.SelectedKonto != -1)
                editKontoKasse.Value = dlg.SelectedKonto;
            else
                editKontoKasse.Value = null;
            OnLeaveKontoKasse(editKontoKasse, System.EventArgs.Empty);
        }

        private void OnSearchBank(object sender, StringEventArg e)
        {
            KontoSearchDialog dlg = new KontoSearchDialog(e.text, KontoType.Alle);
            if ((dlg.ShowDialog() == DialogResult.OK) && dlg.SelectedKonto != -1)
                editKontoBank.Value = dlg.SelectedKonto;
            else
                editKontoBank.Value = null;
            OnLeaveKontoBank(editKontoBank, System.EventArgs.Empty);
        }

        /// <summary>
        /// Checks that the customer-number box holds an existing debtor. A found debtor supplies
        /// the tooltip through UtilCol.Tooltip. An unknown number shows an error and puts focus and
        /// selection back on the box, leaving the value in place. An empty box just has its tooltip
        /// removed. A NullReferenceException thrown inside is caught and ignored.
        /// </summary>
        private void OnLeaveKontoKunden(object sender, System.EventArgs e)
        {
            try
            {
                if (editKontoKunden.Value != null)
                {
                    PersonenKonto konto = AppContext.Context.DBContext.GetDebitor(Convert.ToInt32(editKontoKunden.Value));
                    if (konto != null)
                    {
                        toolTip.SetToolTip(editKontoKunden, UtilCol.Tooltip(konto));
                    }
                    else
                    {
                        MessageBoxEx.Show(this, Global.RES("IDS_NO_CORRECT_KONTO"), Global.RES("IDS_INPUT_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        editKontoKunden.Focus();
                        editKontoKunden.SelectAll();
                    }
                }
                else
                {
                    toolTip.SetToolTip(editKontoKunden, null);
                }
            }
            catch (System.NullReferenceException) { }
        }

        /// <summary>
        /// Does the same as OnLeaveKontoKunden, but looks the number up among creditors.
        /// </summary>
        private void OnLeaveKontoLieferanten(object sender, System.EventArgs e)
        {
            try
            {
                if (editKontoLieferanten.Value != null)
                {
                    PersonenKonto konto = AppContext.Context.DBContext.GetKreditor(Convert.ToInt32(editKontoLieferanten.Value));
                    if (konto != null)
                    {
                        toolTip.SetToolTip(editKontoLieferanten, UtilCol.Tooltip(konto));
                    }
                    else
                    {
                        MessageBoxEx.Show(this, Global.RES("IDS_NO_CORRECT_KONTO"), Global.RES("IDS_INPUT_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        editKontoLieferanten.Focus();
                        editKontoLieferanten.SelectAll();
                    }
                }
                else
                {
                    toolTip.SetToolTip(editKontoLieferanten, null);
                }
            }
            catch (System.NullReferenceException) { }
        }

        /// <summary>
        /// Any account is allowed for cash, so the number is tried as a debtor, then a creditor,
        /// then a ledger account, in that order. The first hit supplies the tooltip:
        /// UtilCol.Tooltip for a person account, the plain name for a ledger account. The error
        /// appears only when all three lookups return null.
        /// </summary>
        private void OnLeaveKontoKasse(object sender, System.EventArgs e)
        {
            try
            {
                if (editKontoKasse.Value != null)
                {
                    PersonenKonto konto = AppContext.Context.DBContext.GetDebitor(Convert.ToInt32(editKontoKasse.Value));
                    if (konto == null)
                        konto = AppContext.Context.DBContext.GetKreditor(Convert.ToInt32(editKontoKasse.Value));
                    if (konto != null)
                    {
                        toolTip.SetToolTip(editKontoKasse, UtilCol.Tooltip(konto));
                    }
                    else
                    {
                        Sachkonto sactKonto = AppContext.Context.DBContext.GetSachkonto(Convert.ToInt32(editKontoKasse.Value));
                        if (sactKonto != null)
                        {
                            toolTip.SetToolTip(editKontoKasse, sactKonto.Name);
                        }
                        else
                        {
                            MessageBoxEx.Show(this, Global.RES("IDS_NO_CORRECT_KONTO"), Global.RES("IDS_INPUT_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                            editKontoKasse.Focus();
                            editKontoKasse.SelectAll();
                        }
                    }
                }
                else
                {
                    toolTip.SetToolTip(editKontoKasse, null);
                }
            }
            catch (System.NullReferenceException) { }
        }

        /// <summary>
        /// Uses the same three-step lookup as OnLeaveKontoKasse for the bank account box.
        /// </summary>
        private void OnLeaveKontoBank(object sender, System.EventArgs e)
        {
            try
            {
                if (editKontoBank.Value != null)
                {
                    PersonenKonto konto = AppContext.Context.DBContext.GetDebitor(Convert.ToInt32(editKontoBank.Value));
                    if (konto == null)
                        konto = AppContext.Context.DBContext.GetKreditor(Convert.ToInt32(editKontoBank.Value));
                    if (konto != null)
                    {
                        toolTip.SetToolTip(editKontoBank, UtilCol.Tooltip(konto));
                    }
                    else
                    {
                        Sachkonto sactKonto = AppContext.Context.DBContext.GetSachkonto(Convert.ToInt32(editKontoBank.Value));
                        if (sactKonto != null)
                        {
                            toolTip.SetToolTip(editKontoBank, sactKonto.Name);
                        }
                        else
                        {
                            MessageBoxEx.Show(this, Global.RES("IDS_NO_CORRECT_KONTO"), Global.RES("IDS_INPUT_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                            editKontoBank.Focus();
                            editKontoBank.SelectAll();
                        }
                    }
                }
                else
                {
                    toolTip.SetToolTip(editKontoBank, null);
                }
            }
            catch (System.NullReferenceException) { }
        }

        /// <summary>
        /// Removes the selected row of the other-entries page and saves immediately.
        /// </summary>
        private void OnDeleteSonstige(object sender, System.EventArgs e)
        {
            templateBindingSourceSonstige.RemoveCurrent();
            OnSave(null, System.EventArgs.Empty);
        }

        /// <summary>
        /// This page has no account box, so a template passes the emptiness test as soon as it has
        /// an amount or a text. Apart from that, the checks and the commit steps match the other
        /// add handlers.
        /// </summary>
        private void OnAddSonstige(object sender, System.EventArgs e)
        {
            if (editNameSonstige.Text.Length == 0)
            {
                MessageBoxEx.Show(this, Global.RES("IDS_ENTER_TEMPLATE_NAME"), Global.RES("IDS_INPUT_ERROR"), MessageBoxIcon.Error);
                editNameSonstige.Focus();
                return;
            }

            if (editTextSonstige.Text.EndsWith(Global.RES("IDS_TEMPLATE_POSTFIX")))
            {
                string friendlyMessage = string.Format(Global.RES("IDS_TEMPLATE_TEXT_HAS_POSTFIX"), Global.RES("IDS_TEMPLATE_POSTFIX"));
                MessageBoxEx.Show(this, friendlyMessage, Global.RES("IDS_INPUT_ERROR"), MessageBoxIcon.Error);
                editTextSonstige.Focus();
                return;
            }

            if (editAmountSonstige.Value == null && editTextSonstige.Text == "")
            {
                MessageBoxEx.Show(this, Global.RES("IDS_TEMPLATE_IS_EMPTY"), Global.RES("IDS_INPUT_ERROR"), MessageBoxIcon.Error);
                editAmountSonstige.Focus();
                return;
            }

            Template myCurrent = (Template)templateBindingSourceSonstige.Current;
            foreach (Template temp in templateBindingSourceSonstige)
            {
                if (editNameSonstige.Text == temp.Name && temp != myCurrent)
                {
                    MessageBoxEx.Show(this, Global.RES("IDS_TEMPLATE_NAME_ALREADY_EXISTS"), Global.RES("IDS_INPUT_ERROR"), MessageBoxIcon.Error);
                    editNameSonstige.Focus();
                    return;
                }
            }

            myCurrent.Amount = editAmountSonstige.Value;
            myCurrent.Buchungstext = editTextSonstige.Text;
            myCurrent.Name = editNameSonstige.Text;
            myCurrent.Type = BuchungsType.Sonstige;

            templateBindingSourceSonstige.ResetCurrentItem();
            if (templateBindingSourceSonstige.Position == templateBindingSourceSonstige.Count - 1)
                m_listSonstige.Add(new Template());
            dataGridSonstige.Sort(nameColumnSonstige, ListSortDirection.Ascending);
            templateBindingSourceSonstige.MoveLast();
            editNameSonstige.Focus();
            OnSave(null, System.EventArgs.Empty);
        }

        /// <summary>
        /// Loads or clears the other-entries fields in the same way as the customer handler. There
        /// is no account box here, so no revalidation follows.
        /// </summary>
        private void OnSonstigeSelectionChanged(object sender, System.EventArgs e)
        {
            if (templateBindingSourceSonstige.Position != templateBindingSourceSonstige.Count - 1)
            {
                buttonDelete.Enabled = true;
                Template myTemplate = (Template)templateBindingSourceSonstige.Current;
                editNameSonstige.Text = myTemplate.Name;
                editAmountSonstige.Value = myTemplate.Amount;
                editTextSonstige.Text = myTemplate.Buchungstext;
            }
            else
            {
                buttonDelete.Enabled = false;
                editNameSonstige.Text = "";
                editAmountSonstige.Value = null;
                editTextSonstige.Text = "";
            }
        }

        /// <summary>
        /// F8 and F9 commit and F6 deletes, through the same buttons as the mouse, so the buttons'
        /// enabled state still applies. Every branch does the same thing for its page. When no
        /// known page is selected nothing is clicked, but the key is still marked as handled.
        /// </summary>
        private void OnKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F8 || e.KeyCode == Keys.F9)
            {
                if (flatTab.SelectedTab == tabPageBank)
                    buttonAdd.PerformClick();
                else if (flatTab.SelectedTab == tabPageKasse)
                    buttonAdd.PerformClick();
                else if (flatTab.SelectedTab == tabPageKunden)
                    buttonAdd.PerformClick();
                else if (flatTab.SelectedTab == tabPageLieferanten)
                    buttonAdd.PerformClick();
                else if (flatTab.SelectedTab == tabPageSonstige)
                    buttonAdd.PerformClick();
                else if (flatTab.SelectedTab == tabPageVoll)
                    buttonAdd.PerformClick();
                e.Handled = true;
            }
            if (e.KeyCode == Keys.F6)
            {
                if (flatTab.SelectedTab == tabPageBank)
                    buttonDelete.PerformClick();
                else if (flatTab.SelectedTab == tabPageKasse)
                    buttonDelete.PerformClick();
                else if (flatTab.SelectedTab == tabPageKunden)
                    buttonDelete.PerformClick();
                else if (flatTab.SelectedTab == tabPageLieferanten)
                    buttonDelete.PerformClick();
                else if (flatTab.SelectedTab == tabPageSonstige)
                    buttonDelete.PerformClick();
                else if (flatTab.SelectedTab == tabPageVoll)
                    buttonDelete.PerformClick();
                e.Handled = true;
            }
        }

        
        /// <summary>
        /// After a row is painted, the placeholder row gets the localized new-template caption
        /// drawn in green over its invisible text. The position comes from the measured text size,
        /// using integer division. Example: a row 490 wide and 22 high with text 96 by 15 puts the
        /// caption at x (490 - 96) / 2 = 197 and y Top + (22 - 15) / 2 = Top + 3.
        /// </summary>
        private void OnRowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            DataGridView dataGrid = (DataGridView)sender;
            BindingSource source = (BindingSource)dataGrid.DataSource;
            if (e.RowIndex == source.Count - 1)
            {
                Size s = TextRenderer.MeasureText(e.Graphics, Global.RES("IDS_NEW_TEMPLATE"), dataGrid.Font);
                e.Graphics.DrawString(Global.RES("IDS_NEW_TEMPLATE"), dataGrid.Font, new SolidBrush(Color.FromArgb(10, 140, 10)), (e.RowBounds.Width - s.Width) / 2, e.RowBounds.Top + (e.RowBounds.Height - s.Height) / 2);
            }
        }

        /// <summary>
        /// Loads or clears the full-entry fields. Both account boxes then go through the shared
        /// pair check, which tests each one against the other.
        /// </summary>
        private void OnVollSelectionChanged(object sender, System.EventArgs e)
        {
            if (templateBindingSourceVoll.Position != templateBindingSourceVoll.Count - 1)
            {
                buttonDelete.Enabled = true;
                Template myTemplate = (Template)templateBindingSourceVoll.Current;
                editNameVoll.Text = myTemplate.Name;
                editAmountVoll.Value = myTemplate.Amount;
                editKontoVoll.Value = myTemplate.Konto;
                editKontoHabenVoll.Value = myTemplate.KontoHaben;
                editTextVoll.Text = myTemplate.Buchungstext;
            }
            else
            {
                buttonDelete.Enabled = false;
                editNameVoll.Text = "";
                editAmountVoll.Value = null;
                editKontoVoll.Value = null;
                editKontoHabenVoll.Value = null;
                editTextVoll.Text = "";
            }

            OnLeaveKonto(editKontoVoll, System.EventArgs.Empty);
            OnLeaveKonto(editKontoHabenVoll, System.EventArgs.Empty);
        }

        /// <summary>
        /// A full-entry template counts as empty only when amount, text and both accounts are all
        /// missing, so a single account is enough. Otherwise it follows the same steps as the other
        /// add handlers, with Type Vollerfassung.
        /// </summary>
        private void OnAddVoll(object sender, System.EventArgs e)
        {
            if (editNameVoll.Text.Length == 0)
            {
                MessageBoxEx.Show(this, Global.RES("IDS_ENTER_TEMPLATE_NAME"), Global.RES("IDS_INPUT_ERROR"), MessageBoxIcon.Error);
                editNameVoll.Focus();
                return;
            }

            if (editTextVoll.Text.EndsWith(Global.RES("IDS_TEMPLATE_POSTFIX")))
            {
                string friendlyMessage = string.Format(Global.RES("IDS_TEMPLATE_TEXT_HAS_POSTFIX"), Global.RES("IDS_TEMPLATE_POSTFIX"));
                MessageBoxEx.Show(this, friendlyMessage, Global.RES("IDS_INPUT_ERROR"), MessageBoxIcon.Error);
                editTextVoll.Focus();
                return;
            }

            if (editAmountVoll.Value == null && editTextVoll.Text == "")
            {
                if (editKontoVoll.Value == null && editKontoHabenVoll.Value == null)
                {
                    MessageBoxEx.Show(this, Global.RES("IDS_TEMPLATE_IS_EMPTY"), Global.RES("IDS_INPUT_ERROR"), MessageBoxIcon.Error);
                    editAmountVoll.Focus();
                    return;
                }
            }

            Template myCurrent = (Template)templateBindingSourceVoll.Current;
            foreach (Template temp in templateBindingSourceVoll)
            {
                if (editNameVoll.Text == temp.Name && temp != myCurrent)
                {
                    MessageBoxEx.Show(this, Global.RES("IDS_TEMPLATE_NAME_ALREADY_EXISTS"), Global.RES("IDS_INPUT_ERROR"), MessageBoxIcon.Error);
                    editNameVoll.Focus();
                    return;
                }
            }

            myCurrent.Amount = editAmountVoll.Value;
            myCurrent.Buchungstext = editTextVoll.Text;
            myCurrent.Konto = editKontoVoll.Value;
            myCurrent.KontoHaben = editKontoHabenVoll.Value;
            myCurrent.Name = editNameVoll.Text;
            myCurrent.Type = BuchungsType.Vollerfassung;

            templateBindingSourceVoll.ResetCurrentItem();
            if (templateBindingSourceVoll.Position == templateBindingSourceVoll.Count - 1)
                m_listVoll.Add(new Template());
            dataGridVoll.Sort(nameColumnVoll, ListSortDirection.Ascending);
            templateBindingSourceVoll.MoveLast();
            editNameVoll.Focus();
            OnSave(null, System.EventArgs.Empty);
        }

        /// <summary>
        /// Removes the selected full-entry row and saves immediately.
        /// </summary>
        private void OnDeleteVoll(object sender, System.EventArgs e)
        {
            templateBindingSourceVoll.RemoveCurrent();
            OnSave(null, System.EventArgs.Empty);
        }

        /// <summary>
        /// Handles the search for the counter-account boxes and both full-entry boxes. The type
        /// filter is chosen by comparing page names. The customer page searches revenue accounts
        /// and the supplier page cost accounts; with the AllowAllAsKostenkonto option on, both
        /// search ledger accounts instead. Every other page searches all accounts. The chosen
        /// number goes into whichever box raised the search, and then the pair check runs for that
        /// box.
        /// </summary>
        private void OnSearch(object sender, StringEventArg e)
        {
            KontoType kontoType = KontoType.Alle;
            if (flatTab.SelectedTab.Name == tabPageKunden.Name)
            {
                if (radioRAK.Checked)
                    kontoType = KontoType.Erloeskonto;
                else
                    kontoType = KontoType.Erloeskonto;
                if (AppContext.Context.Options.AllowAllAsKostenkonto)
                    kontoType = KontoType.Sachkonto; 
            }
            if (flatTab.SelectedTab.Name == tabPageLieferanten.Name)
            {
                if (radioRVL.Checked)
                    kontoType = KontoType.Kostenkonto;
                else
                    kontoType = KontoType.Kostenkonto;
                if (AppContext.Context.Options.AllowAllAsKostenkonto)
                    kontoType = KontoType.Sachkonto; 
            }
              
            KontoSearchDialog dlg = new KontoSearchDialog(e.text, kontoType);
            if ((dlg.ShowDialog() == DialogResult.OK) && dlg.SelectedKonto != -1)
                ((Lanravan.UI.Controls.SearchKontoTextBox)sender).Value = dlg.SelectedKonto;
            else
                ((Lanravan.UI.Controls.SearchKontoTextBox)sender).Value = null;
            OnLeaveKonto(sender, System.EventArgs.Empty);
        }

        /// <summary>
        /// The bool result is discarded. A failed check has already shown its message and moved
        /// focus back to the box.
        /// </summary>
        private void OnLeaveKonto(object sender, System.EventArgs e)
        {
            CheckKontoAndUpdateTooltip((Lanravan.UI.Controls.SearchKontoTextBox)sender);
        }

        /// <summary>
        /// Validates one account box of a two-account page and, if it passes, shows the account's
        /// name as a tooltip for five seconds. It returns false at the first rule that fails, each
        /// time with a warning and the box refocused and selected. The rules are checked in this
        /// order: same number on both sides, both sides ledger accounts with cost centres, both
        /// sides ledger accounts with tax above zero, both sides person accounts, number found
        /// nowhere. An empty box returns true with its tooltip cleared.
        /// </summary>
        private bool CheckKontoAndUpdateTooltip(Lanravan.UI.Controls.SearchKontoTextBox textBoxKonto)
        {
            try
            {
                toolTip.SetToolTip(textBoxKonto, null);
            }
            catch (System.NullReferenceException) { }

            //Check the second Konto in Dialog
            Lanravan.UI.Controls.SearchKontoTextBox textBoxOther = null;
            // The pair is taken from the selected page, not from the box passed in, and the page
            // must be one of these three because textBoxOther is dereferenced right after. Below,
            // the box is compared by reference with both members of the pair. If it matches
            // neither, it has no partner, so only the lookup and the tooltip apply.
            Lanravan.UI.Controls.SearchKontoTextBox textBoxOtherOS = null;
            if (flatTab.SelectedTab.Name == tabPageKunden.Name)
            {
                textBoxOther = editKontoKunden;
                textBoxOtherOS = editKontoKundeGegen;
            }
            if (flatTab.SelectedTab.Name == tabPageLieferanten.Name)
            {
                textBoxOther = editKontoLieferanten;
                textBoxOtherOS = editKontoLieferGegen;
            }
            if (flatTab.SelectedTab.Name == tabPageVoll.Name)
            {
                textBoxOther = editKontoVoll;
                textBoxOtherOS = editKontoHabenVoll;
            }

            // This runs first, whichever box was left. Example: 1200 as both Soll and Haben is
            // refused.
            if (textBoxOther.Value != null)
            {
                if (textBoxOtherOS.Value != null)
                {
                    if (textBoxOther.Value.Value == textBoxOtherOS.Value.Value)
                    {
                        MessageBoxEx.Show(this, Global.RES("IDS_NO_TWO_SAME_KONTEN_ALLOWED"), Global.RES("IDS_INPUT_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        textBoxKonto.Focus();
                        textBoxKonto.SelectAll();
                        return false;
                    }
                }
            }

            //Load konto
            PersonenKonto personenKonto = null;
            Sachkonto sactKonto = null;
            if (textBoxKonto.Value != null)
            {
                // The number is tried as a ledger account first. Only if that lookup returns null
                // is it treated as a person account.
                sactKonto = AppContext.Context.DBContext.GetSachkonto(textBoxKonto.Value.Value);
                if (sactKonto != null)
                {
                    // Only one side of a booking may be a ledger account with cost centres. The
                    // partner is found by checking which member of the pair this box is and then
                    // looking up the other one.
                    if (sactKonto.HatKostenstellen)
                    {
                        Sachkonto sactKontoOnTrans = null;
                        if (textBoxKonto == textBoxOtherOS)
                        {
                            if (textBoxOther.Value != null)
                                sactKontoOnTrans = AppContext.Context.DBContext.GetSachkonto(textBoxOther.Value.Value);
                        }
                        else if (textBoxKonto == textBoxOther)
                        {
                            if (textBoxOtherOS.Value != null)
                                sactKontoOnTrans = AppContext.Context.DBContext.GetSachkonto(textBoxOtherOS.Value.Value);
                        }
                        if (sactKontoOnTrans != null)
                        {
                            if (sactKontoOnTrans.HatKostenstellen)
                            {
                                MessageBoxEx.Show(this, Global.RES("IDS_NO_TWO_KSKT_KONTEN_ALLOWED"), Global.RES("IDS_INPUT_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                textBoxKonto.Focus();
                                textBoxKonto.SelectAll();
                                return false;
                            }
                        }
                    }

                    // In the same way, only one side may be a ledger account carrying tax. A null
                    // or zero percentage counts as no tax, on either side.
                    decimal? sactTax = AppContext.Context.DBContext.GetTaxPercentage(sactKonto);
                    if (sactTax != null && sactTax > 0)
                    {
                        Sachkonto sactKontoOnTrans = null;
                        if (textBoxKonto == textBoxOtherOS)
                        {
                            if (textBoxOther.Value != null)
                                sactKontoOnTrans = AppContext.Context.DBContext.GetSachkonto(textBoxOther.Value.Value);
                        }
                        else if (textBoxKonto == textBoxOther)
                        {
                            if (textBoxOtherOS.Value != null)
                                sactKontoOnTrans = AppContext.Context.DBContext.GetSachkonto(textBoxOtherOS.Value.Value);
                        }
                        if (sactKontoOnTrans != null)
                        {
                            decimal? otherSactTax = AppContext.Context.DBContext.GetTaxPercentage(sactKontoOnTrans);
                            if (otherSactTax != null && otherSactTax > 0)
                            {
                                MessageBoxEx.Show(this, Global.RES("IDS_NO_TWO_TAX_KONTEN_ALLOWED"), Global.RES("IDS_INPUT_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                textBoxKonto.Focus();
                                textBoxKonto.SelectAll();
                                return false;
                            }
                        }
                    }

                    // The name is set as the hover tooltip and then shown right away. It is shown
                    // first with empty text and duration 0, then at offset Width - 8, Height - 8
                    // inside the box for 5000 ms.
                    try
                    {
                        toolTip.SetToolTip(textBoxKonto, sactKonto.Name);
                        toolTip.Show(string.Empty, textBoxKonto, 0);
                        toolTip.Show(sactKonto.Name, textBoxKonto, textBoxKonto.Width - 8, textBoxKonto.Height - 8, 5000);
                    }
                    catch (System.NullReferenceException) { }
                }
                else
                {
                    // GetKontoType on the number decides whether to search creditors or debtors. A
                    // number that maps to any other type leaves personenKonto null and ends in the
                    // not-found warning.
                    if (textBoxKonto.Value.Value.GetKontoType() == KontoType.Kreditor)
                        personenKonto = AppContext.Context.DBContext.GetKreditor(textBoxKonto.Value.Value);
                    else if (textBoxKonto.Value.Value.GetKontoType() == KontoType.Debitor)
                        personenKonto = AppContext.Context.DBContext.GetDebitor(textBoxKonto.Value.Value);
                    if (personenKonto != null)
                    {
                        // Two person accounts on one booking are refused. The partner counts as a
                        // person account when its type has any bit in common with the
                        // Personenkonto flag, which is why the test uses a bitwise AND.
                        if ((textBoxKonto == textBoxOther && textBoxOtherOS.Value != null && (textBoxOtherOS.Value.Value.GetKontoType() & KontoType.Personenkonto) != 0) ||
                            (textBoxKonto == textBoxOtherOS && textBoxOther.Value != null && (textBoxOther.Value.Value.GetKontoType() & KontoType.Personenkonto) != 0))
                        {
                            MessageBoxEx.Show(this, Global.RES("IDS_NO_TWO_PERS_KONTEN_ALLOWED"), Global.RES("IDS_INPUT_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            textBoxKonto.Focus();
                            textBoxKonto.SelectAll();
                            return false;
                        }
                        
                        try
                        {
                            string tooltipText = UtilCol.Tooltip(personenKonto);
                            toolTip.SetToolTip(textBoxKonto, tooltipText);
                            toolTip.Show(string.Empty, textBoxKonto, 0);
                            toolTip.Show(tooltipText, textBoxKonto, textBoxKonto.Width - 8, textBoxKonto.Height - 8, 5000);
                        }
                        catch (System.NullReferenceException) { } 
                    }
                    else
                    {
                        MessageBoxEx.Show(this, Global.RES("IDS_KONTO_NOT_FOUND"), Global.RES("IDS_INPUT_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        textBoxKonto.Focus();
                        textBoxKonto.SelectAll();
                        return false;
                    }
                }
            }
            // This point is reached when the box is empty or when the account was found and passed
            // every pair rule.
            return true;
        }

        /// <summary>
        /// While a new template is being typed, meaning the placeholder is current, the grid
        /// scrolls so that the first existing name starting with the typed text is the top row.
        /// Editing the name of an existing template does not scroll.
        /// </summary>
        private void editNameKunden_TextChanged(object sender, System.EventArgs e)
        {
            if (templateBindingSourceKunden.Position == templateBindingSourceKunden.Count - 1)
                dataGridKunden.FirstDisplayedScrollingRowIndex = GetMatchingRowIndes(editNameKunden.Text, templateBindingSourceKunden);
        }

        private void editNameLieferanten_TextChanged(object sender, System.EventArgs e)
        {
            if (templateBindingSourceLieferanten.Position == templateBindingSourceLieferanten.Count - 1)
                dataGridLieferanten.FirstDisplayedScrollingRowIndex = GetMatchingRowIndes(editNameLieferanten.Text, templateBindingSourceLieferanten);
        }

        private void editNameSonstige_TextChanged(object sender, System.EventArgs e)
        {
            if (templateBindingSourceSonstige.Position == templateBindingSourceSonstige.Count - 1)
                dataGridSonstige.FirstDisplayedScrollingRowIndex = GetMatchingRowIndes(editNameSonstige.Text, templateBindingSourceSonstige);
        }

        private void editNameVoll_TextChanged(object sender, System.EventArgs e)
        {
            if (templateBindingSourceVoll.Position == templateBindingSourceVoll.Count - 1)
                dataGridVoll.FirstDisplayedScrollingRowIndex = GetMatchingRowIndes(editNameVoll.Text, templateBindingSourceVoll);
        }

        private void editNameKasse_TextChanged(object sender, System.EventArgs e)
        {
            if (templateBindingSourceKasse.Position == templateBindingSourceKasse.Count - 1)
                dataGridKasse.FirstDisplayedScrollingRowIndex = GetMatchingRowIndes(editNameKasse.Text, templateBindingSourceKasse);
        }

        private void editNameBank_TextChanged(object sender, System.EventArgs e)
        {
            if (templateBindingSourceBank.Position == templateBindingSourceBank.Count - 1)
                dataGridBank.FirstDisplayedScrollingRowIndex = GetMatchingRowIndes(editNameBank.Text, templateBindingSourceBank);
        }

        /// <summary>
        /// Returns the index, in the source's current sorted order, of the first template whose
        /// name starts with str, ignoring case under the current culture. Rows with a null name,
        /// such as the placeholder, are skipped but still counted. No match gives 0, the top row.
        /// Example: names Bank, Miete, Porto, then the placeholder. "mi" gives 1, "x" gives 0, and
        /// an empty string matches Bank at 0.
        /// </summary>
        private int GetMatchingRowIndes(string str, BindingSource list)
        {
            int i = 0;
            foreach (object temp in list)
            {
                Template myTemp = (Template)temp;
                if (myTemp.Name != null)
                    if (myTemp.Name.StartsWith(str, StringComparison.CurrentCultureIgnoreCase))
                        return i;
                i++;
            }
            return 0;
        }

        /// <summary>
        /// When the supplier page is flatTab.SelectedTab at the moment Selecting fires, the
        /// supplier layout and binding are reapplied from the current radio state.
        /// </summary>
        private void flatTab_Selecting(object sender, TabControlCancelEventArgs e)
        {
            if (flatTab.SelectedTab.Name == tabPageLieferanten.Name)
                OnLieferantenChanged(null, System.EventArgs.Empty);
        }

        /// <summary>
        /// This is attached to the booking-text boxes, which have EnterIsTab set to false. Pressing
        /// Enter there commits the page instead of moving to the next control.
        /// </summary>
        private void OnKeyEnter(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)//Enter
                buttonAdd.PerformClick();
        }

        /// <summary>
        /// When the name box is left with a name in it and the booking text is blank or whitespace,
        /// the name is copied into the text as a default. Example: name "Miete" with an empty text
        /// leaves both as "Miete". A text that is already filled is not overwritten.
        /// </summary>
        private void editNameKunden_OnLeave(object sender, System.EventArgs e)
        {
            if (!string.IsNullOrWhiteSpace(editNameKunden.Text))
                if (string.IsNullOrWhiteSpace(editTextKunden.Text))
                    editTextKunden.Text = editNameKunden.Text;
        }

        private void editNameLieferanten_OnLeave(object sender, System.EventArgs e)
        {
            if (!string.IsNullOrWhiteSpace(editNameLieferanten.Text))
                if (string.IsNullOrWhiteSpace(editTextLieferanten.Text))
                    editTextLieferanten.Text = editNameLieferanten.Text;
        }

        private void editNameSonstige_OnLeave(object sender, System.EventArgs e)
        {
            if (!string.IsNullOrWhiteSpace(editNameSonstige.Text))
                if (string.IsNullOrWhiteSpace(editTextSonstige.Text))
                    editTextSonstige.Text = editNameSonstige.Text;
        }

        private void editNameVoll_OnLeave(object sender, System.EventArgs e)
        {
            if (!string.IsNullOrWhiteSpace(editNameVoll.Text))
                if (string.IsNullOrWhiteSpace(editTextVoll.Text))
                    editTextVoll.Text = editNameVoll.Text;
        }

        private void editNameKasse_OnLeave(object sender, System.EventArgs e)
        {
            if (!string.IsNullOrWhiteSpace(editNameKasse.Text))
                if (string.IsNullOrWhiteSpace(editTextKasse.Text))
                    editTextKasse.Text = editNameKasse.Text;
        }

        /// <summary>
        /// Applies the same name-to-text default on the bank page.
        /// </summary>
        private void editNameBank_OnLeave(object sender, System.EventArgs e)
        {
            if (!string.IsNullOrWhiteSpace(editNameBank.Text))
                if (string.IsNullOrWhiteSpace(editTextBank.Text))
                    editTextBank.Text = editNameBank.Text;
        } 

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The six binding sources are created with this container, so disposing it also
                // disposes them along with the dialog.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the six pages with their grids, edit boxes and radio buttons, and wires the
        /// handlers of this class to their controls. Each grid binds to its own binding source, is
        /// read-only with single full-row selection and shows DisplayName; the cash and bank grids
        /// also show Amount. The amount boxes refuse negatives. Only radioRAK and radioRVL have
        /// CheckedChanged handlers. The dialog's Shown event starts OnShown, and buttonDelete
        /// starts disabled.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.flatTab = new Lanravan.UI.Controls.FlatTabControl();
            this.tabPageKunden = new System.Windows.Forms.TabPage();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label22 = new System.Windows.Forms.Label();
            this.editKontoKundeGegen = new Lanravan.UI.Controls.SearchKontoTextBox();
            this.editAmountKunden = new Lanravan.UI.Controls.UnitTextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.editKontoKunden = new Lanravan.UI.Controls.SearchKontoTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.editNameKunden = new Lanravan.UI.Controls.EnterToTabTextBox();
            this.radioGAK = new System.Windows.Forms.RadioButton();
            this.radioRAK = new System.Windows.Forms.RadioButton();
            this.dataGridKunden = new System.Windows.Forms.DataGridView();
            this.nameColumnKunden = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.templateBindingSourceKunden = new System.Windows.Forms.BindingSource(this.components);
            this.label7 = new System.Windows.Forms.Label();
            this.editTextKunden = new Lanravan.UI.Controls.EnterToTabTextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.tabPageLieferanten = new System.Windows.Forms.TabPage();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label23 = new System.Windows.Forms.Label();
            this.editKontoLieferGegen = new Lanravan.UI.Controls.SearchKontoTextBox();
            this.editAmountLieferanten = new Lanravan.UI.Controls.UnitTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.editKontoLieferanten = new Lanravan.UI.Controls.SearchKontoTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.editNameLieferanten = new Lanravan.UI.Controls.EnterToTabTextBox();
            this.dataGridLieferanten = new System.Windows.Forms.DataGridView();
            this.nameColumnLieferanten = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.templateBindingSourceLieferanten = new System.Windows.Forms.BindingSource(this.components);
            this.label4 = new System.Windows.Forms.Label();
            this.editTextLieferanten = new Lanravan.UI.Controls.EnterToTabTextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.radioGVL = new System.Windows.Forms.RadioButton();
            this.radioRVL = new System.Windows.Forms.RadioButton();
            this.tabPageSonstige = new System.Windows.Forms.TabPage();
            this.panel10 = new System.Windows.Forms.Panel();
            this.editAmountSonstige = new Lanravan.UI.Controls.UnitTextBox();
            this.label38 = new System.Windows.Forms.Label();
            this.editNameSonstige = new Lanravan.UI.Controls.EnterToTabTextBox();
            this.dataGridSonstige = new System.Windows.Forms.DataGridView();
            this.nameColumnSonstige = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.templateBindingSourceSonstige = new System.Windows.Forms.BindingSource(this.components);
            this.label39 = new System.Windows.Forms.Label();
            this.editTextSonstige = new Lanravan.UI.Controls.EnterToTabTextBox();
            this.label40 = new System.Windows.Forms.Label();
            this.tabPageVoll = new System.Windows.Forms.TabPage();
            this.panel3 = new System.Windows.Forms.Panel();
            this.editKontoHabenVoll = new Lanravan.UI.Controls.SearchKontoTextBox();
            this.editKontoVoll = new Lanravan.UI.Controls.SearchKontoTextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.editAmountVoll = new Lanravan.UI.Controls.UnitTextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.editNameVoll = new Lanravan.UI.Controls.EnterToTabTextBox();
            this.dataGridVoll = new System.Windows.Forms.DataGridView();
            this.nameColumnVoll = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.templateBindingSourceVoll = new System.Windows.Forms.BindingSource(this.components);
            this.label8 = new System.Windows.Forms.Label();
            this.editTextVoll = new Lanravan.UI.Controls.EnterToTabTextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.tabPageKasse = new System.Windows.Forms.TabPage();
            this.panel4 = new System.Windows.Forms.Panel();
            this.editAmountKasse = new Lanravan.UI.Controls.UnitTextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.editKontoKasse = new Lanravan.UI.Controls.SearchKontoTextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.editNameKasse = new Lanravan.UI.Controls.EnterToTabTextBox();
            this.dataGridKasse = new System.Windows.Forms.DataGridView();
            this.nameColumnKasse = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AmountKasse = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.templateBindingSourceKasse = new System.Windows.Forms.BindingSource(this.components);
            this.label13 = new System.Windows.Forms.Label();
            this.editTextKasse = new Lanravan.UI.Controls.EnterToTabTextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.radioAbgangKasse = new System.Windows.Forms.RadioButton();
            this.radioZugangKasse = new System.Windows.Forms.RadioButton();
            this.tabPageBank = new System.Windows.Forms.TabPage();
            this.panel5 = new System.Windows.Forms.Panel();
            this.editAmountBank = new Lanravan.UI.Controls.UnitTextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.editKontoBank = new Lanravan.UI.Controls.SearchKontoTextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.editNameBank = new Lanravan.UI.Controls.EnterToTabTextBox();
            this.dataGridBank = new System.Windows.Forms.DataGridView();
            this.nameColumnBank = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AmountBank = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.templateBindingSourceBank = new System.Windows.Forms.BindingSource(this.components);
            this.label17 = new System.Windows.Forms.Label();
            this.editTextBank = new Lanravan.UI.Controls.EnterToTabTextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.radioAbgangBank = new System.Windows.Forms.RadioButton();
            this.radioZugangBank = new System.Windows.Forms.RadioButton();
            this.buttonDelete = new System.Windows.Forms.Button();
            this.buttonAdd = new System.Windows.Forms.Button();
            this.flatTab.SuspendLayout();
            this.tabPageKunden.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridKunden)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.templateBindingSourceKunden)).BeginInit();
            this.tabPageLieferanten.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridLieferanten)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.templateBindingSourceLieferanten)).BeginInit();
            this.tabPageSonstige.SuspendLayout();
            this.panel10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridSonstige)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.templateBindingSourceSonstige)).BeginInit();
            this.tabPageVoll.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridVoll)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.templateBindingSourceVoll)).BeginInit();
            this.tabPageKasse.SuspendLayout();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridKasse)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.templateBindingSourceKasse)).BeginInit();
            this.tabPageBank.SuspendLayout();
            this.panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridBank)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.templateBindingSourceBank)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonCancel
            // 
            this.buttonCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(146)))), ((int)(((byte)(160)))));
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.FlatAppearance.BorderSize = 0;
            this.buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonCancel.ForeColor = System.Drawing.Color.White;
            this.buttonCancel.Location = new System.Drawing.Point(425, 350);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(100, 25);
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.Text = "&Schließen";
            this.buttonCancel.UseVisualStyleBackColor = false;
            // 
            // flatTab
            // 
            this.flatTab.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.flatTab.Controls.Add(this.tabPageKunden);
            this.flatTab.Controls.Add(this.tabPageLieferanten);
            this.flatTab.Controls.Add(this.tabPageSonstige);
            this.flatTab.Controls.Add(this.tabPageVoll);
            this.flatTab.Controls.Add(this.tabPageKasse);
            this.flatTab.Controls.Add(this.tabPageBank);
            this.flatTab.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.flatTab.HotTrack = true;
            this.flatTab.InactiveColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(207)))), ((int)(((byte)(222)))));
            this.flatTab.Location = new System.Drawing.Point(13, 28);
            this.flatTab.MouseOverColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(237)))), ((int)(((byte)(242)))));
            this.flatTab.myBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(207)))), ((int)(((byte)(222)))));
            this.flatTab.Name = "flatTab";
            this.flatTab.SelectedIndex = 0;
            this.flatTab.Size = new System.Drawing.Size(515, 316);
            this.flatTab.TabBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(207)))), ((int)(((byte)(222)))));
            this.flatTab.TabIndex = 0;
            this.flatTab.Deselecting += new TabControlCancelEventHandler(this.OnTabDeSelecting);
            this.flatTab.Selecting += new TabControlCancelEventHandler(this.flatTab_Selecting);
            // 
            // tabPageKunden
            // 
            this.tabPageKunden.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(231)))));
            this.tabPageKunden.Controls.Add(this.panel2);
            this.tabPageKunden.Location = new System.Drawing.Point(4, 25);
            this.tabPageKunden.Name = "tabPageKunden";
            this.tabPageKunden.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.tabPageKunden.Size = new System.Drawing.Size(507, 287);
            this.tabPageKunden.TabIndex = 0;
            this.tabPageKunden.Text = "Kunden";
            this.tabPageKunden.UseVisualStyleBackColor = true;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(207)))), ((int)(((byte)(222)))));
            this.panel2.Controls.Add(this.label22);
            this.panel2.Controls.Add(this.editKontoKundeGegen);
            this.panel2.Controls.Add(this.editAmountKunden);
            this.panel2.Controls.Add(this.label14);
            this.panel2.Controls.Add(this.editKontoKunden);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.editNameKunden);
            this.panel2.Controls.Add(this.radioGAK);
            this.panel2.Controls.Add(this.radioRAK);
            this.panel2.Controls.Add(this.dataGridKunden);
            this.panel2.Controls.Add(this.label7);
            this.panel2.Controls.Add(this.editTextKunden);
            this.panel2.Controls.Add(this.label5);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 3);
            this.panel2.Margin = new System.Windows.Forms.Padding(0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(507, 284);
            this.panel2.TabIndex = 0;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(217, 70);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(77, 15);
            this.label22.TabIndex = 21;
            this.label22.Text = "Gegenkonto:";
            // 
            // editKontoKundeGegen
            // 
            this.editKontoKundeGegen.AlwaysInSearchMode = false;
            this.editKontoKundeGegen.AppendText = null;
            this.editKontoKundeGegen.EnterIsTab = true;
            this.editKontoKundeGegen.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editKontoKundeGegen.Location = new System.Drawing.Point(220, 88);
            this.editKontoKundeGegen.Name = "editKontoKundeGegen";
            this.editKontoKundeGegen.SearchMode = false;
            this.editKontoKundeGegen.Size = new System.Drawing.Size(100, 21);
            this.editKontoKundeGegen.TabIndex = 5;
            this.editKontoKundeGegen.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.editKontoKundeGegen.Value = null;
            this.editKontoKundeGegen.WantsDefault = false;
            this.editKontoKundeGegen.SearchEvent += new Lanravan.UI.Controls.SearchEventHandler(this.OnSearch);
            this.editKontoKundeGegen.Leave += new System.EventHandler(this.OnLeaveKonto);
            // 
            // editAmountKunden
            // 
            this.editAmountKunden.AllowNegative = false;
            this.editAmountKunden.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(231)))));
            this.editAmountKunden.DecimalSeparator = ",";
            this.editAmountKunden.DefaultAdd = 0;
            this.editAmountKunden.EnteringCents = true;
            this.editAmountKunden.EnterIsTab = true;
            this.editAmountKunden.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editAmountKunden.GroupSeparator = ".";
            this.editAmountKunden.IsCurrency = true;
            this.editAmountKunden.Location = new System.Drawing.Point(8, 88);
            this.editAmountKunden.MaxLength = 28;
            this.editAmountKunden.Name = "editAmountKunden";
            this.editAmountKunden.Round = true;
            this.editAmountKunden.Size = new System.Drawing.Size(100, 21);
            this.editAmountKunden.TabIndex = 3;
            this.editAmountKunden.WantsDefault = false;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(111, 70);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(66, 15);
            this.label14.TabIndex = 19;
            this.label14.Text = "KundenNr:";
            // 
            // editKontoKunden
            // 
            this.editKontoKunden.AlwaysInSearchMode = false;
            this.editKontoKunden.AppendText = null;
            this.editKontoKunden.EnterIsTab = true;
            this.editKontoKunden.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editKontoKunden.Location = new System.Drawing.Point(114, 88);
            this.editKontoKunden.Name = "editKontoKunden";
            this.editKontoKunden.SearchMode = false;
            this.editKontoKunden.Size = new System.Drawing.Size(100, 21);
            this.editKontoKunden.TabIndex = 4;
            this.editKontoKunden.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.editKontoKunden.Value = null;
            this.editKontoKunden.WantsDefault = false;
            this.editKontoKunden.SearchEvent += new Lanravan.UI.Controls.SearchEventHandler(this.OnSearchKunden);
            this.editKontoKunden.Leave += new System.EventHandler(this.OnLeaveKontoKunden);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(5, 28);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(110, 15);
            this.label1.TabIndex = 17;
            this.label1.Text = "Name der Vorlage:";
            // 
            // editNameKunden
            // 
            this.editNameKunden.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(231)))));
            this.editNameKunden.EnterIsTab = true;
            this.editNameKunden.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.editNameKunden.Location = new System.Drawing.Point(8, 46);
            this.editNameKunden.MaxLength = 255;
            this.editNameKunden.Name = "editNameKunden";
            this.editNameKunden.Size = new System.Drawing.Size(493, 21);
            this.editNameKunden.TabIndex = 2;
            this.editNameKunden.WantsDefault = false;
            this.editNameKunden.TextChanged += new System.EventHandler(this.editNameKunden_TextChanged);
            this.editNameKunden.Leave += new System.EventHandler(this.editNameKunden_OnLeave);
            // 
            // radioGAK
            // 
            this.radioGAK.AutoSize = true;
            this.radioGAK.Location = new System.Drawing.Point(261, 7);
            this.radioGAK.Name = "radioGAK";
            this.radioGAK.Size = new System.Drawing.Size(139, 19);
            this.radioGAK.TabIndex = 1;
            this.radioGAK.Text = "Gutschrift an Kunden";
            this.radioGAK.UseVisualStyleBackColor = true;
            // 
            // radioRAK
            // 
            this.radioRAK.AutoSize = true;
            this.radioRAK.Checked = true;
            this.radioRAK.Location = new System.Drawing.Point(100, 7);
            this.radioRAK.Name = "radioRAK";
            this.radioRAK.Size = new System.Drawing.Size(138, 19);
            this.radioRAK.TabIndex = 0;
            this.radioRAK.TabStop = true;
            this.radioRAK.Text = "Rechnung an Kunde";
            this.radioRAK.UseVisualStyleBackColor = true;
            this.radioRAK.CheckedChanged += new System.EventHandler(this.OnKundenChanged);
            // 
            // dataGridKunden
            // 
            this.dataGridKunden.AllowUserToAddRows = false;
            this.dataGridKunden.AllowUserToDeleteRows = false;
            this.dataGridKunden.AllowUserToResizeColumns = false;
            this.dataGridKunden.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(245)))), ((int)(((byte)(250)))));
            this.dataGridKunden.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridKunden.AutoGenerateColumns = false;
            this.dataGridKunden.BackgroundColor = System.Drawing.Color.White;
            this.dataGridKunden.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridKunden.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dataGridKunden.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridKunden.ColumnHeadersVisible = false;
            this.dataGridKunden.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.nameColumnKunden});
            this.dataGridKunden.Cursor = System.Windows.Forms.Cursors.Hand;
            this.dataGridKunden.DataSource = this.templateBindingSourceKunden;
            this.dataGridKunden.Location = new System.Drawing.Point(8, 116);
            this.dataGridKunden.MultiSelect = false;
            this.dataGridKunden.Name = "dataGridKunden";
            this.dataGridKunden.ReadOnly = true;
            this.dataGridKunden.RowHeadersVisible = false;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(146)))), ((int)(((byte)(160)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.White;
            this.dataGridKunden.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridKunden.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dataGridKunden.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridKunden.Size = new System.Drawing.Size(490, 160);
            this.dataGridKunden.StandardTab = true;
            this.dataGridKunden.TabIndex = 7;
            this.dataGridKunden.RowPrePaint += new System.Windows.Forms.DataGridViewRowPrePaintEventHandler(this.OnRowPrePaint);
            this.dataGridKunden.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.OnRowPostPaint);
            this.dataGridKunden.SelectionChanged += new System.EventHandler(this.OnKundenSelectionChanged);
            // 
            // nameColumnKunden
            // 
            this.nameColumnKunden.DataPropertyName = "DisplayName";
            this.nameColumnKunden.HeaderText = "Name";
            this.nameColumnKunden.Name = "nameColumnKunden";
            this.nameColumnKunden.ReadOnly = true;
            this.nameColumnKunden.Width = 490;
            // 
            // templateBindingSourceKunden
            // 
            this.templateBindingSourceKunden.DataSource = typeof(Lanvitra.Basis.Objekte.Buchungen.Template);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(323, 70);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(84, 15);
            this.label7.TabIndex = 9;
            this.label7.Text = "Buchungstext:";
            // 
            // editTextKunden
            // 
            this.editTextKunden.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(231)))));
            this.editTextKunden.EnterIsTab = false;
            this.editTextKunden.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.editTextKunden.Location = new System.Drawing.Point(326, 88);
            this.editTextKunden.MaxLength = 255;
            this.editTextKunden.Name = "editTextKunden";
            this.editTextKunden.Size = new System.Drawing.Size(172, 21);
            this.editTextKunden.TabIndex = 6;
            this.editTextKunden.WantsDefault = false;
            this.editTextKunden.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnKeyEnter);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(5, 70);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(46, 15);
            this.label5.TabIndex = 7;
            this.label5.Text = "Betrag:";
            // 
            // tabPageLieferanten
            // 
            this.tabPageLieferanten.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(231)))));
            this.tabPageLieferanten.Controls.Add(this.panel1);
            this.tabPageLieferanten.Location = new System.Drawing.Point(4, 25);
            this.tabPageLieferanten.Name = "tabPageLieferanten";
            this.tabPageLieferanten.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.tabPageLieferanten.Size = new System.Drawing.Size(507, 287);
            this.tabPageLieferanten.TabIndex = 1;
            this.tabPageLieferanten.Text = "Lieferanten";
            this.tabPageLieferanten.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(207)))), ((int)(((byte)(222)))));
            this.panel1.Controls.Add(this.label23);
            this.panel1.Controls.Add(this.editKontoLieferGegen);
            this.panel1.Controls.Add(this.editAmountLieferanten);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.editKontoLieferanten);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.editNameLieferanten);
            this.panel1.Controls.Add(this.dataGridLieferanten);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.editTextLieferanten);
            this.panel1.Controls.Add(this.label18);
            this.panel1.Controls.Add(this.radioGVL);
            this.panel1.Controls.Add(this.radioRVL);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(507, 284);
            this.panel1.TabIndex = 0;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(217, 70);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(77, 15);
            this.label23.TabIndex = 34;
            this.label23.Text = "Gegenkonto:";
            // 
            // editKontoLieferGegen
            // 
            this.editKontoLieferGegen.AlwaysInSearchMode = false;
            this.editKontoLieferGegen.AppendText = null;
            this.editKontoLieferGegen.EnterIsTab = true;
            this.editKontoLieferGegen.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editKontoLieferGegen.Location = new System.Drawing.Point(220, 88);
            this.editKontoLieferGegen.Name = "editKontoLieferGegen";
            this.editKontoLieferGegen.SearchMode = false;
            this.editKontoLieferGegen.Size = new System.Drawing.Size(100, 21);
            this.editKontoLieferGegen.TabIndex = 5;
            this.editKontoLieferGegen.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.editKontoLieferGegen.Value = null;
            this.editKontoLieferGegen.WantsDefault = false;
            this.editKontoLieferGegen.SearchEvent += new Lanravan.UI.Controls.SearchEventHandler(this.OnSearch);
            this.editKontoLieferGegen.Leave += new System.EventHandler(this.OnLeaveKonto);
            // 
            // editAmountLieferanten
            // 
            this.editAmountLieferanten.AllowNegative = false;
            this.editAmountLieferanten.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(231)))));
            this.editAmountLieferanten.DecimalSeparator = ",";
            this.editAmountLieferanten.DefaultAdd = 0;
            this.editAmountLieferanten.EnteringCents = true;
            this.editAmountLieferanten.EnterIsTab = true;
            this.editAmountLieferanten.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editAmountLieferanten.GroupSeparator = ".";
            this.editAmountLieferanten.IsCurrency = true;
            this.editAmountLieferanten.Location = new System.Drawing.Point(8, 88);
            this.editAmountLieferanten.MaxLength = 28;
            this.editAmountLieferanten.Name = "editAmountLieferanten";
            this.editAmountLieferanten.Round = true;
            this.editAmountLieferanten.Size = new System.Drawing.Size(100, 21);
            this.editAmountLieferanten.TabIndex = 3;
            this.editAmountLieferanten.WantsDefault = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(111, 70);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(85, 15);
            this.label2.TabIndex = 32;
            this.label2.Text = "LieferantenNr:";
            // 
            // editKontoLieferanten
            // 
            this.editKontoLieferanten.AlwaysInSearchMode = false;
            this.editKontoLieferanten.AppendText = null;
            this.editKontoLieferanten.EnterIsTab = true;
            this.editKontoLieferanten.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editKontoLieferanten.Location = new System.Drawing.Point(114, 88);
            this.editKontoLieferanten.Name = "editKontoLieferanten";
            this.editKontoLieferanten.SearchMode = false;
            this.editKontoLieferanten.Size = new System.Drawing.Size(100, 21);
            this.editKontoLieferanten.TabIndex = 4;
            this.editKontoLieferanten.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.editKontoLieferanten.Value = null;
            this.editKontoLieferanten.WantsDefault = false;
            this.editKontoLieferanten.SearchEvent += new Lanravan.UI.Controls.SearchEventHandler(this.OnSearchLieferanten);
            this.editKontoLieferanten.Leave += new System.EventHandler(this.OnLeaveKontoLieferanten);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(5, 28);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(110, 15);
            this.label3.TabIndex = 30;
            this.label3.Text = "Name der Vorlage:";
            // 
            // editNameLieferanten
            // 
            this.editNameLieferanten.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(231)))));
            this.editNameLieferanten.EnterIsTab = true;
            this.editNameLieferanten.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.editNameLieferanten.Location = new System.Drawing.Point(8, 46);
            this.editNameLieferanten.MaxLength = 255;
            this.editNameLieferanten.Name = "editNameLieferanten";
            this.editNameLieferanten.Size = new System.Drawing.Size(493, 21);
            this.editNameLieferanten.TabIndex = 2;
            this.editNameLieferanten.WantsDefault = false;
            this.editNameLieferanten.TextChanged += new System.EventHandler(this.editNameLieferanten_TextChanged);
            this.editNameLieferanten.Leave += new System.EventHandler(this.editNameLieferanten_OnLeave);
            // 
            // dataGridLieferanten
            // 
            this.dataGridLieferanten.AllowUserToAddRows = false;
            this.dataGridLieferanten.AllowUserToDeleteRows = false;
            this.dataGridLieferanten.AllowUserToResizeColumns = false;
            this.dataGridLieferanten.AllowUserToResizeRows = false;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(245)))), ((int)(((byte)(250)))));
            this.dataGridLieferanten.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridLieferanten.AutoGenerateColumns = false;
            this.dataGridLieferanten.BackgroundColor = System.Drawing.Color.White;
            this.dataGridLieferanten.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridLieferanten.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dataGridLieferanten.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridLieferanten.ColumnHeadersVisible = false;
            this.dataGridLieferanten.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.nameColumnLieferanten});
            this.dataGridLieferanten.Cursor = System.Windows.Forms.Cursors.Hand;
            this.dataGridLieferanten.DataSource = this.templateBindingSourceLieferanten;
            this.dataGridLieferanten.Location = new System.Drawing.Point(8, 116);
            this.dataGridLieferanten.MultiSelect = false;
            this.dataGridLieferanten.Name = "dataGridLieferanten";
            this.dataGridLieferanten.ReadOnly = true;
            this.dataGridLieferanten.RowHeadersVisible = false;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(146)))), ((int)(((byte)(160)))));
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.White;
            this.dataGridLieferanten.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridLieferanten.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dataGridLieferanten.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridLieferanten.Size = new System.Drawing.Size(490, 160);
            this.dataGridLieferanten.StandardTab = true;
            this.dataGridLieferanten.TabIndex = 8;
            this.dataGridLieferanten.RowPrePaint += new System.Windows.Forms.DataGridViewRowPrePaintEventHandler(this.OnRowPrePaint);
            this.dataGridLieferanten.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.OnRowPostPaint);
            this.dataGridLieferanten.SelectionChanged += new System.EventHandler(this.OnLieferantenSelectionChanged);
            // 
            // nameColumnLieferanten
            // 
            this.nameColumnLieferanten.DataPropertyName = "DisplayName";
            this.nameColumnLieferanten.HeaderText = "Name";
            this.nameColumnLieferanten.Name = "nameColumnLieferanten";
            this.nameColumnLieferanten.ReadOnly = true;
            this.nameColumnLieferanten.Width = 490;
            // 
            // templateBindingSourceLieferanten
            // 
            this.templateBindingSourceLieferanten.DataSource = typeof(Lanvitra.Basis.Objekte.Buchungen.Template);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(323, 70);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(84, 15);
            this.label4.TabIndex = 28;
            this.label4.Text = "Buchungstext:";
            // 
            // editTextLieferanten
            // 
            this.editTextLieferanten.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(231)))));
            this.editTextLieferanten.EnterIsTab = false;
            this.editTextLieferanten.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.editTextLieferanten.Location = new System.Drawing.Point(326, 88);
            this.editTextLieferanten.MaxLength = 255;
            this.editTextLieferanten.Name = "editTextLieferanten";
            this.editTextLieferanten.Size = new System.Drawing.Size(172, 21);
            this.editTextLieferanten.TabIndex = 6;
            this.editTextLieferanten.WantsDefault = false;
            this.editTextLieferanten.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnKeyEnter);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(5, 70);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(46, 15);
            this.label18.TabIndex = 27;
            this.label18.Text = "Betrag:";
            // 
            // radioGVL
            // 
            this.radioGVL.AutoSize = true;
            this.radioGVL.Location = new System.Drawing.Point(261, 7);
            this.radioGVL.Name = "radioGV";
            this.radioGVL.Size = new System.Drawing.Size(149, 19);
            this.radioGVL.TabIndex = 1;
            this.radioGVL.Text = "Gutschrift von Lieferant";
            this.radioGVL.UseVisualStyleBackColor = true;
            // 
            // radioRVL
            // 
            this.radioRVL.AutoSize = true;
            this.radioRVL.Checked = true;
            this.radioRVL.Location = new System.Drawing.Point(100, 7);
            this.radioRVL.Name = "radioRV";
            this.radioRVL.Size = new System.Drawing.Size(155, 19);
            this.radioRVL.TabIndex = 0;
            this.radioRVL.TabStop = true;
            this.radioRVL.Text = "Rechnung von Lieferant";
            this.radioRVL.UseVisualStyleBackColor = true;
            this.radioRVL.CheckedChanged += new System.EventHandler(this.OnLieferantenChanged);
            // 
            // tabPageSonstige
            // 
            this.tabPageSonstige.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(231)))));
            this.tabPageSonstige.Controls.Add(this.panel10);
            this.tabPageSonstige.Location = new System.Drawing.Point(4, 25);
            this.tabPageSonstige.Name = "tabPageSonstige";
            this.tabPageSonstige.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.tabPageSonstige.Size = new System.Drawing.Size(507, 287);
            this.tabPageSonstige.TabIndex = 4;
            this.tabPageSonstige.Text = "Sonstige";
            this.tabPageSonstige.UseVisualStyleBackColor = true;
            // 
            // panel10
            // 
            this.panel10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(207)))), ((int)(((byte)(222)))));
            this.panel10.Controls.Add(this.editAmountSonstige);
            this.panel10.Controls.Add(this.label38);
            this.panel10.Controls.Add(this.editNameSonstige);
            this.panel10.Controls.Add(this.dataGridSonstige);
            this.panel10.Controls.Add(this.label39);
            this.panel10.Controls.Add(this.editTextSonstige);
            this.panel10.Controls.Add(this.label40);
            this.panel10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel10.Location = new System.Drawing.Point(0, 3);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(507, 284);
            this.panel10.TabIndex = 15;
            // 
            // editAmountSonstige
            // 
            this.editAmountSonstige.AllowNegative = false;
            this.editAmountSonstige.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(231)))));
            this.editAmountSonstige.DecimalSeparator = ",";
            this.editAmountSonstige.DefaultAdd = 0;
            this.editAmountSonstige.EnteringCents = true;
            this.editAmountSonstige.EnterIsTab = true;
            this.editAmountSonstige.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editAmountSonstige.GroupSeparator = ".";
            this.editAmountSonstige.IsCurrency = true;
            this.editAmountSonstige.Location = new System.Drawing.Point(8, 88);
            this.editAmountSonstige.MaxLength = 28;
            this.editAmountSonstige.Name = "editAmountSonstige";
            this.editAmountSonstige.Round = true;
            this.editAmountSonstige.Size = new System.Drawing.Size(100, 21);
            this.editAmountSonstige.TabIndex = 3;
            this.editAmountSonstige.WantsDefault = false;
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(5, 28);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(110, 15);
            this.label38.TabIndex = 30;
            this.label38.Text = "Name der Vorlage:";
            // 
            // editNameSonstige
            // 
            this.editNameSonstige.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(231)))));
            this.editNameSonstige.EnterIsTab = true;
            this.editNameSonstige.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.editNameSonstige.Location = new System.Drawing.Point(8, 46);
            this.editNameSonstige.MaxLength = 255;
            this.editNameSonstige.Name = "editNameSonstige";
            this.editNameSonstige.Size = new System.Drawing.Size(493, 21);
            this.editNameSonstige.TabIndex = 2;
            this.editNameSonstige.WantsDefault = false;
            this.editNameSonstige.TextChanged += new System.EventHandler(this.editNameSonstige_TextChanged);
            this.editNameSonstige.Leave += new System.EventHandler(this.editNameSonstige_OnLeave);
            // 
            // dataGridSonstige
            // 
            this.dataGridSonstige.AllowUserToAddRows = false;
            this.dataGridSonstige.AllowUserToDeleteRows = false;
            this.dataGridSonstige.AllowUserToResizeColumns = false;
            this.dataGridSonstige.AllowUserToResizeRows = false;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(245)))), ((int)(((byte)(250)))));
            this.dataGridSonstige.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle5;
            this.dataGridSonstige.AutoGenerateColumns = false;
            this.dataGridSonstige.BackgroundColor = System.Drawing.Color.White;
            this.dataGridSonstige.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridSonstige.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dataGridSonstige.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridSonstige.ColumnHeadersVisible = false;
            this.dataGridSonstige.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.nameColumnSonstige});
            this.dataGridSonstige.Cursor = System.Windows.Forms.Cursors.Hand;
            this.dataGridSonstige.DataSource = this.templateBindingSourceSonstige;
            this.dataGridSonstige.Location = new System.Drawing.Point(8, 116);
            this.dataGridSonstige.MultiSelect = false;
            this.dataGridSonstige.Name = "dataGridSonstige";
            this.dataGridSonstige.ReadOnly = true;
            this.dataGridSonstige.RowHeadersVisible = false;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(146)))), ((int)(((byte)(160)))));
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.Color.White;
            this.dataGridSonstige.RowsDefaultCellStyle = dataGridViewCellStyle6;
            this.dataGridSonstige.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dataGridSonstige.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridSonstige.Size = new System.Drawing.Size(490, 160);
            this.dataGridSonstige.StandardTab = true;
            this.dataGridSonstige.TabIndex = 8;
            this.dataGridSonstige.RowPrePaint += new System.Windows.Forms.DataGridViewRowPrePaintEventHandler(this.OnRowPrePaint);
            this.dataGridSonstige.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.OnRowPostPaint);
            this.dataGridSonstige.SelectionChanged += new System.EventHandler(this.OnSonstigeSelectionChanged);
            // 
            // nameColumnSonstige
            // 
            this.nameColumnSonstige.DataPropertyName = "DisplayName";
            this.nameColumnSonstige.HeaderText = "Name";
            this.nameColumnSonstige.Name = "nameColumnSonstige";
            this.nameColumnSonstige.ReadOnly = true;
            this.nameColumnSonstige.Width = 420;
            // 
            // templateBindingSourceSonstige
            // 
            this.templateBindingSourceSonstige.DataSource = typeof(Lanvitra.Basis.Objekte.Buchungen.Template);
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(111, 70);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(84, 15);
            this.label39.TabIndex = 28;
            this.label39.Text = "Buchungstext:";
            // 
            // editTextSonstige
            // 
            this.editTextSonstige.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(231)))));
            this.editTextSonstige.EnterIsTab = false;
            this.editTextSonstige.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.editTextSonstige.Location = new System.Drawing.Point(114, 88);
            this.editTextSonstige.MaxLength = 255;
            this.editTextSonstige.Name = "editTextSonstige";
            this.editTextSonstige.Size = new System.Drawing.Size(291, 21);
            this.editTextSonstige.TabIndex = 5;
            this.editTextSonstige.WantsDefault = false;
            this.editTextSonstige.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnKeyEnter);
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(5, 70);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(46, 15);
            this.label40.TabIndex = 27;
            this.label40.Text = "Betrag:";
            // 
            // tabPageVoll
            // 
            this.tabPageVoll.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(231)))));
            this.tabPageVoll.Controls.Add(this.panel3);
            this.tabPageVoll.Location = new System.Drawing.Point(4, 25);
            this.tabPageVoll.Name = "tabPageVol";
            this.tabPageVoll.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.tabPageVoll.Size = new System.Drawing.Size(507, 287);
            this.tabPageVoll.TabIndex = 5;
            this.tabPageVoll.Text = "Vollerfassung";
            this.tabPageVoll.UseVisualStyleBackColor = true;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(207)))), ((int)(((byte)(222)))));
            this.panel3.Controls.Add(this.editKontoHabenVoll);
            this.panel3.Controls.Add(this.editKontoVoll);
            this.panel3.Controls.Add(this.label21);
            this.panel3.Controls.Add(this.label10);
            this.panel3.Controls.Add(this.editAmountVoll);
            this.panel3.Controls.Add(this.label6);
            this.panel3.Controls.Add(this.editNameVoll);
            this.panel3.Controls.Add(this.dataGridVoll);
            this.panel3.Controls.Add(this.label8);
            this.panel3.Controls.Add(this.editTextVoll);
            this.panel3.Controls.Add(this.label9);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 3);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(507, 284);
            this.panel3.TabIndex = 16;
            // 
            // editKontoHabenVoll
            // 
            this.editKontoHabenVoll.AlwaysInSearchMode = false;
            this.editKontoHabenVoll.AppendText = null;
            this.editKontoHabenVoll.EnterIsTab = true;
            this.editKontoHabenVoll.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editKontoHabenVoll.Location = new System.Drawing.Point(160, 88);
            this.editKontoHabenVoll.Name = "editKontoHabenVol";
            this.editKontoHabenVoll.SearchMode = false;
            this.editKontoHabenVoll.Size = new System.Drawing.Size(70, 21);
            this.editKontoHabenVoll.TabIndex = 5;
            this.editKontoHabenVoll.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.editKontoHabenVoll.Value = null;
            this.editKontoHabenVoll.WantsDefault = false;
            this.editKontoHabenVoll.SearchEvent += new Lanravan.UI.Controls.SearchEventHandler(this.OnSearch);
            this.editKontoHabenVoll.Leave += new System.EventHandler(this.OnLeaveKonto);
            // 
            // editKontoVoll
            // 
            this.editKontoVoll.AlwaysInSearchMode = false;
            this.editKontoVoll.AppendText = null;
            this.editKontoVoll.EnterIsTab = true;
            this.editKontoVoll.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editKontoVoll.Location = new System.Drawing.Point(84, 88);
            this.editKontoVoll.Name = "editKontoVol";
            this.editKontoVoll.SearchMode = false;
            this.editKontoVoll.Size = new System.Drawing.Size(70, 21);
            this.editKontoVoll.TabIndex = 4;
            this.editKontoVoll.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.editKontoVoll.Value = null;
            this.editKontoVoll.WantsDefault = false;
            this.editKontoVoll.SearchEvent += new Lanravan.UI.Controls.SearchEventHandler(this.OnSearch);
            this.editKontoVoll.Leave += new System.EventHandler(this.OnLeaveKonto);
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(157, 70);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(68, 15);
            this.label21.TabIndex = 34;
            this.label21.Text = "Kto Haben:";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(81, 70);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(52, 15);
            this.label10.TabIndex = 32;
            this.label10.Text = "Kto Soll:";
            // 
            // editAmountVoll
            // 
            this.editAmountVoll.AllowNegative = false;
            this.editAmountVoll.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(231)))));
            this.editAmountVoll.DecimalSeparator = ",";
            this.editAmountVoll.DefaultAdd = 0;
            this.editAmountVoll.EnteringCents = true;
            this.editAmountVoll.EnterIsTab = true;
            this.editAmountVoll.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editAmountVoll.GroupSeparator = ".";
            this.editAmountVoll.IsCurrency = true;
            this.editAmountVoll.Location = new System.Drawing.Point(8, 88);
            this.editAmountVoll.MaxLength = 28;
            this.editAmountVoll.Name = "editAmountVol";
            this.editAmountVoll.Round = true;
            this.editAmountVoll.Size = new System.Drawing.Size(70, 21);
            this.editAmountVoll.TabIndex = 3;
            this.editAmountVoll.WantsDefault = false;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(5, 28);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(110, 15);
            this.label6.TabIndex = 30;
            this.label6.Text = "Name der Vorlage:";
            // 
            // editNameVoll
            // 
            this.editNameVoll.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(231)))));
            this.editNameVoll.EnterIsTab = true;
            this.editNameVoll.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.editNameVoll.Location = new System.Drawing.Point(8, 46);
            this.editNameVoll.MaxLength = 255;
            this.editNameVoll.Name = "editNameVol";
            this.editNameVoll.Size = new System.Drawing.Size(493, 21);
            this.editNameVoll.TabIndex = 2;
            this.editNameVoll.WantsDefault = false;
            this.editNameVoll.TextChanged += new System.EventHandler(this.editNameVoll_TextChanged);
            this.editNameVoll.Leave += new System.EventHandler(this.editNameVoll_OnLeave);
            // 
            // dataGridVoll
            // 
            this.dataGridVoll.AllowUserToAddRows = false;
            this.dataGridVoll.AllowUserToDeleteRows = false;
            this.dataGridVoll.AllowUserToResizeColumns = false;
            this.dataGridVoll.AllowUserToResizeRows = false;
            dataGridViewCellStyle7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(245)))), ((int)(((byte)(250)))));
            this.dataGridVoll.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle7;
            this.dataGridVoll.AutoGenerateColumns = false;
            this.dataGridVoll.BackgroundColor = System.Drawing.Color.White;
            this.dataGridVoll.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridVoll.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dataGridVoll.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridVoll.ColumnHeadersVisible = false;
            this.dataGridVoll.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.nameColumnVoll});
            this.dataGridVoll.Cursor = System.Windows.Forms.Cursors.Hand;
            this.dataGridVoll.DataSource = this.templateBindingSourceVoll;
            this.dataGridVoll.Location = new System.Drawing.Point(8, 116);
            this.dataGridVoll.MultiSelect = false;
            this.dataGridVoll.Name = "dataGridVol";
            this.dataGridVoll.ReadOnly = true;
            this.dataGridVoll.RowHeadersVisible = false;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(146)))), ((int)(((byte)(160)))));
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.Color.White;
            this.dataGridVoll.RowsDefaultCellStyle = dataGridViewCellStyle8;
            this.dataGridVoll.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dataGridVoll.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridVoll.Size = new System.Drawing.Size(490, 160);
            this.dataGridVoll.StandardTab = true;
            this.dataGridVoll.TabIndex = 9;
            this.dataGridVoll.RowPrePaint += new System.Windows.Forms.DataGridViewRowPrePaintEventHandler(this.OnRowPrePaint);
            this.dataGridVoll.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.OnRowPostPaint);
            this.dataGridVoll.SelectionChanged += new System.EventHandler(this.OnVollSelectionChanged);
            // 
            // nameColumnVoll
            // 
            this.nameColumnVoll.DataPropertyName = "DisplayName";
            this.nameColumnVoll.HeaderText = "Name";
            this.nameColumnVoll.Name = "nameColumnVol";
            this.nameColumnVoll.ReadOnly = true;
            this.nameColumnVoll.Width = 420;
            // 
            // templateBindingSourceVoll
            // 
            this.templateBindingSourceVoll.DataSource = typeof(Lanvitra.Basis.Objekte.Buchungen.Template);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(233, 70);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(84, 15);
            this.label8.TabIndex = 28;
            this.label8.Text = "Buchungstext:";
            // 
            // editTextVoll
            // 
            this.editTextVoll.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(231)))));
            this.editTextVoll.EnterIsTab = false;
            this.editTextVoll.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.editTextVoll.Location = new System.Drawing.Point(236, 88);
            this.editTextVoll.MaxLength = 255;
            this.editTextVoll.Name = "editTextVol";
            this.editTextVoll.Size = new System.Drawing.Size(169, 21);
            this.editTextVoll.TabIndex = 6;
            this.editTextVoll.WantsDefault = false;
            this.editTextVoll.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnKeyEnter);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(5, 70);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(46, 15);
            this.label9.TabIndex = 27;
            this.label9.Text = "Betrag:";
            // 
            // tabPageKasse
            // 
            this.tabPageKasse.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(231)))));
            this.tabPageKasse.Controls.Add(this.panel4);
            this.tabPageKasse.Location = new System.Drawing.Point(4, 25);
            this.tabPageKasse.Name = "tabPageKasse";
            this.tabPageKasse.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.tabPageKasse.Size = new System.Drawing.Size(507, 287);
            this.tabPageKasse.TabIndex = 2;
            this.tabPageKasse.Text = "Kasse";
            this.tabPageKasse.UseVisualStyleBackColor = true;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(207)))), ((int)(((byte)(222)))));
            this.panel4.Controls.Add(this.editAmountKasse);
            this.panel4.Controls.Add(this.label11);
            this.panel4.Controls.Add(this.editKontoKasse);
            this.panel4.Controls.Add(this.label12);
            this.panel4.Controls.Add(this.editNameKasse);
            this.panel4.Controls.Add(this.dataGridKasse);
            this.panel4.Controls.Add(this.label13);
            this.panel4.Controls.Add(this.editTextKasse);
            this.panel4.Controls.Add(this.label19);
            this.panel4.Controls.Add(this.radioAbgangKasse);
            this.panel4.Controls.Add(this.radioZugangKasse);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(0, 3);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(507, 284);
            this.panel4.TabIndex = 15;
            // 
            // editAmountKasse
            // 
            this.editAmountKasse.AllowNegative = false;
            this.editAmountKasse.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(231)))));
            this.editAmountKasse.DecimalSeparator = ",";
            this.editAmountKasse.DefaultAdd = 0;
            this.editAmountKasse.EnteringCents = true;
            this.editAmountKasse.EnterIsTab = true;
            this.editAmountKasse.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editAmountKasse.GroupSeparator = ".";
            this.editAmountKasse.IsCurrency = true;
            this.editAmountKasse.Location = new System.Drawing.Point(8, 88);
            this.editAmountKasse.MaxLength = 28;
            this.editAmountKasse.Name = "editAmountKasse";
            this.editAmountKasse.Round = true;
            this.editAmountKasse.Size = new System.Drawing.Size(100, 21);
            this.editAmountKasse.TabIndex = 3;
            this.editAmountKasse.WantsDefault = false;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(111, 70);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(77, 15);
            this.label11.TabIndex = 45;
            this.label11.Text = "Gegenkonto:";
            // 
            // editKontoKasse
            // 
            this.editKontoKasse.AlwaysInSearchMode = false;
            this.editKontoKasse.AppendText = null;
            this.editKontoKasse.EnterIsTab = true;
            this.editKontoKasse.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editKontoKasse.Location = new System.Drawing.Point(114, 88);
            this.editKontoKasse.Name = "editKontoKasse";
            this.editKontoKasse.SearchMode = false;
            this.editKontoKasse.Size = new System.Drawing.Size(100, 21);
            this.editKontoKasse.TabIndex = 4;
            this.editKontoKasse.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.editKontoKasse.Value = null;
            this.editKontoKasse.WantsDefault = false;
            this.editKontoKasse.SearchEvent += new Lanravan.UI.Controls.SearchEventHandler(this.OnSearchKasse);
            this.editKontoKasse.Leave += new System.EventHandler(this.OnLeaveKontoKasse);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(5, 28);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(110, 15);
            this.label12.TabIndex = 43;
            this.label12.Text = "Name der Vorlage:";
            // 
            // editNameKasse
            // 
            this.editNameKasse.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(231)))));
            this.editNameKasse.EnterIsTab = true;
            this.editNameKasse.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.editNameKasse.Location = new System.Drawing.Point(8, 46);
            this.editNameKasse.MaxLength = 255;
            this.editNameKasse.Name = "editNameKasse";
            this.editNameKasse.Size = new System.Drawing.Size(493, 21);
            this.editNameKasse.TabIndex = 2;
            this.editNameKasse.WantsDefault = false;
            this.editNameKasse.TextChanged += new System.EventHandler(this.editNameKasse_TextChanged);
            this.editNameKasse.Leave += new System.EventHandler(this.editNameKasse_OnLeave);
            // 
            // dataGridKasse
            // 
            this.dataGridKasse.AllowUserToAddRows = false;
            this.dataGridKasse.AllowUserToDeleteRows = false;
            this.dataGridKasse.AllowUserToResizeColumns = false;
            this.dataGridKasse.AllowUserToResizeRows = false;
            dataGridViewCellStyle9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(245)))), ((int)(((byte)(250)))));
            this.dataGridKasse.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle9;
            this.dataGridKasse.AutoGenerateColumns = false;
            this.dataGridKasse.BackgroundColor = System.Drawing.Color.White;
            this.dataGridKasse.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridKasse.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dataGridKasse.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridKasse.ColumnHeadersVisible = false;
            this.dataGridKasse.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.nameColumnKasse,
            this.AmountKasse});
            this.dataGridKasse.Cursor = System.Windows.Forms.Cursors.Hand;
            this.dataGridKasse.DataSource = this.templateBindingSourceKasse;
            this.dataGridKasse.Location = new System.Drawing.Point(8, 116);
            this.dataGridKasse.MultiSelect = false;
            this.dataGridKasse.Name = "dataGridKasse";
            this.dataGridKasse.ReadOnly = true;
            this.dataGridKasse.RowHeadersVisible = false;
            dataGridViewCellStyle10.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(146)))), ((int)(((byte)(160)))));
            dataGridViewCellStyle10.SelectionForeColor = System.Drawing.Color.White;
            this.dataGridKasse.RowsDefaultCellStyle = dataGridViewCellStyle10;
            this.dataGridKasse.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dataGridKasse.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridKasse.Size = new System.Drawing.Size(490, 160);
            this.dataGridKasse.StandardTab = true;
            this.dataGridKasse.TabIndex = 8;
            this.dataGridKasse.RowPrePaint += new System.Windows.Forms.DataGridViewRowPrePaintEventHandler(this.OnRowPrePaint);
            this.dataGridKasse.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.OnRowPostPaint);
            this.dataGridKasse.SelectionChanged += new System.EventHandler(this.OnKasseSelectionChanged);
            // 
            // nameColumnKasse
            // 
            this.nameColumnKasse.DataPropertyName = "DisplayName";
            this.nameColumnKasse.HeaderText = "Name";
            this.nameColumnKasse.Name = "nameColumnKasse";
            this.nameColumnKasse.ReadOnly = true;
            this.nameColumnKasse.Width = 420;
            // 
            // AmountKasse
            // 
            this.AmountKasse.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.AmountKasse.DataPropertyName = "Amount";
            this.AmountKasse.HeaderText = "Ab-/Zugang";
            this.AmountKasse.Name = "AmountKasse";
            this.AmountKasse.ReadOnly = true;
            // 
            // templateBindingSourceKasse
            // 
            this.templateBindingSourceKasse.DataSource = typeof(Lanvitra.Basis.Objekte.Buchungen.Template);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(217, 70);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(84, 15);
            this.label13.TabIndex = 41;
            this.label13.Text = "Buchungstext:";
            // 
            // editTextKasse
            // 
            this.editTextKasse.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(231)))));
            this.editTextKasse.EnterIsTab = false;
            this.editTextKasse.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.editTextKasse.Location = new System.Drawing.Point(220, 88);
            this.editTextKasse.MaxLength = 255;
            this.editTextKasse.Name = "editTextKasse";
            this.editTextKasse.Size = new System.Drawing.Size(185, 21);
            this.editTextKasse.TabIndex = 5;
            this.editTextKasse.WantsDefault = false;
            this.editTextKasse.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnKeyEnter);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(5, 70);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(46, 15);
            this.label19.TabIndex = 40;
            this.label19.Text = "Betrag:";
            // 
            // radioAbgangKasse
            // 
            this.radioAbgangKasse.AutoSize = true;
            this.radioAbgangKasse.Location = new System.Drawing.Point(258, 7);
            this.radioAbgangKasse.Name = "radioAbgangKasse";
            this.radioAbgangKasse.Size = new System.Drawing.Size(121, 19);
            this.radioAbgangKasse.TabIndex = 1;
            this.radioAbgangKasse.Text = "Betrag ist Abgang";
            this.radioAbgangKasse.UseVisualStyleBackColor = true;
            // 
            // radioZugangKasse
            // 
            this.radioZugangKasse.AutoSize = true;
            this.radioZugangKasse.Checked = true;
            this.radioZugangKasse.Location = new System.Drawing.Point(131, 7);
            this.radioZugangKasse.Name = "radioZugangKasse";
            this.radioZugangKasse.Size = new System.Drawing.Size(121, 19);
            this.radioZugangKasse.TabIndex = 0;
            this.radioZugangKasse.TabStop = true;
            this.radioZugangKasse.Text = "Betrag ist Zugang";
            this.radioZugangKasse.UseVisualStyleBackColor = true;
            // 
            // tabPageBank
            // 
            this.tabPageBank.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(231)))));
            this.tabPageBank.Controls.Add(this.panel5);
            this.tabPageBank.Location = new System.Drawing.Point(4, 25);
            this.tabPageBank.Name = "tabPageBank";
            this.tabPageBank.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.tabPageBank.Size = new System.Drawing.Size(507, 287);
            this.tabPageBank.TabIndex = 3;
            this.tabPageBank.Text = "Bank";
            this.tabPageBank.UseVisualStyleBackColor = true;
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(207)))), ((int)(((byte)(222)))));
            this.panel5.Controls.Add(this.editAmountBank);
            this.panel5.Controls.Add(this.label15);
            this.panel5.Controls.Add(this.editKontoBank);
            this.panel5.Controls.Add(this.label16);
            this.panel5.Controls.Add(this.editNameBank);
            this.panel5.Controls.Add(this.dataGridBank);
            this.panel5.Controls.Add(this.label17);
            this.panel5.Controls.Add(this.editTextBank);
            this.panel5.Controls.Add(this.label20);
            this.panel5.Controls.Add(this.radioAbgangBank);
            this.panel5.Controls.Add(this.radioZugangBank);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel5.Location = new System.Drawing.Point(0, 3);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(507, 284);
            this.panel5.TabIndex = 15;
            // 
            // editAmountBank
            // 
            this.editAmountBank.AllowNegative = false;
            this.editAmountBank.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(231)))));
            this.editAmountBank.DecimalSeparator = ",";
            this.editAmountBank.DefaultAdd = 0;
            this.editAmountBank.EnteringCents = true;
            this.editAmountBank.EnterIsTab = true;
            this.editAmountBank.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editAmountBank.GroupSeparator = ".";
            this.editAmountBank.IsCurrency = true;
            this.editAmountBank.Location = new System.Drawing.Point(8, 88);
            this.editAmountBank.MaxLength = 28;
            this.editAmountBank.Name = "editAmountBank";
            this.editAmountBank.Round = true;
            this.editAmountBank.Size = new System.Drawing.Size(100, 21);
            this.editAmountBank.TabIndex = 3;
            this.editAmountBank.WantsDefault = false;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(111, 70);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(77, 15);
            this.label15.TabIndex = 45;
            this.label15.Text = "Gegenkonto:";
            // 
            // editKontoBank
            // 
            this.editKontoBank.AlwaysInSearchMode = false;
            this.editKontoBank.AppendText = null;
            this.editKontoBank.EnterIsTab = true;
            this.editKontoBank.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editKontoBank.Location = new System.Drawing.Point(114, 88);
            this.editKontoBank.Name = "editKontoBank";
            this.editKontoBank.SearchMode = false;
            this.editKontoBank.Size = new System.Drawing.Size(100, 21);
            this.editKontoBank.TabIndex = 4;
            this.editKontoBank.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.editKontoBank.Value = null;
            this.editKontoBank.WantsDefault = false;
            this.editKontoBank.SearchEvent += new Lanravan.UI.Controls.SearchEventHandler(this.OnSearchBank);
            this.editKontoBank.Leave += new System.EventHandler(this.OnLeaveKontoBank);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(5, 28);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(110, 15);
            this.label16.TabIndex = 43;
            this.label16.Text = "Name der Vorlage:";
            // 
            // editNameBank
            // 
            this.editNameBank.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(231)))));
            this.editNameBank.EnterIsTab = true;
            this.editNameBank.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.editNameBank.Location = new System.Drawing.Point(8, 46);
            this.editNameBank.MaxLength = 255;
            this.editNameBank.Name = "editNameBank";
            this.editNameBank.Size = new System.Drawing.Size(493, 21);
            this.editNameBank.TabIndex = 2;
            this.editNameBank.WantsDefault = false;
            this.editNameBank.TextChanged += new System.EventHandler(this.editNameBank_TextChanged);
            this.editNameBank.Leave += new System.EventHandler(this.editNameBank_OnLeave);
            // 
            // dataGridBank
            // 
            this.dataGridBank.AllowUserToAddRows = false;
            this.dataGridBank.AllowUserToDeleteRows = false;
            this.dataGridBank.AllowUserToResizeColumns = false;
            this.dataGridBank.AllowUserToResizeRows = false;
            dataGridViewCellStyle11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(245)))), ((int)(((byte)(250)))));
            this.dataGridBank.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle11;
            this.dataGridBank.AutoGenerateColumns = false;
            this.dataGridBank.BackgroundColor = System.Drawing.Color.White;
            this.dataGridBank.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridBank.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dataGridBank.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridBank.ColumnHeadersVisible = false;
            this.dataGridBank.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.nameColumnBank,
            this.AmountBank});
            this.dataGridBank.Cursor = System.Windows.Forms.Cursors.Hand;
            this.dataGridBank.DataSource = this.templateBindingSourceBank;
            this.dataGridBank.Location = new System.Drawing.Point(8, 116);
            this.dataGridBank.MultiSelect = false;
            this.dataGridBank.Name = "dataGridBank";
            this.dataGridBank.ReadOnly = true;
            this.dataGridBank.RowHeadersVisible = false;
            dataGridViewCellStyle12.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(146)))), ((int)(((byte)(160)))));
            dataGridViewCellStyle12.SelectionForeColor = System.Drawing.Color.White;
            this.dataGridBank.RowsDefaultCellStyle = dataGridViewCellStyle12;
            this.dataGridBank.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dataGridBank.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridBank.Size = new System.Drawing.Size(490, 160);
            this.dataGridBank.StandardTab = true;
            this.dataGridBank.TabIndex = 8;
            this.dataGridBank.RowPrePaint += new System.Windows.Forms.DataGridViewRowPrePaintEventHandler(this.OnRowPrePaint);
            this.dataGridBank.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.OnRowPostPaint);
            this.dataGridBank.SelectionChanged += new System.EventHandler(this.OnBankSelectionChanged);
            // 
            // nameColumnBank
            // 
            this.nameColumnBank.DataPropertyName = "DisplayName";
            this.nameColumnBank.HeaderText = "Name";
            this.nameColumnBank.Name = "nameColumnBank";
            this.nameColumnBank.ReadOnly = true;
            this.nameColumnBank.Width = 420;
            // 
            // AmountBank
            // 
            this.AmountBank.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.AmountBank.DataPropertyName = "Amount";
            this.AmountBank.HeaderText = "Ab-/Zugang";
            this.AmountBank.Name = "AmountBank";
            this.AmountBank.ReadOnly = true;
            // 
            // templateBindingSourceBank
            // 
            this.templateBindingSourceBank.DataSource = typeof(Lanvitra.Basis.Objekte.Buchungen.Template);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(217, 70);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(84, 15);
            this.label17.TabIndex = 41;
            this.label17.Text = "Buchungstext:";
            // 
            // editTextBank
            // 
            this.editTextBank.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(231)))));
            this.editTextBank.EnterIsTab = false;
            this.editTextBank.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.editTextBank.Location = new System.Drawing.Point(220, 88);
            this.editTextBank.MaxLength = 255;
            this.editTextBank.Name = "editTextBank";
            this.editTextBank.Size = new System.Drawing.Size(185, 21);
            this.editTextBank.TabIndex = 5;
            this.editTextBank.WantsDefault = false;
            this.editTextBank.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnKeyEnter);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(5, 70);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(46, 15);
            this.label20.TabIndex = 40;
            this.label20.Text = "Betrag:";
            // 
            // radioAbgangBank
            // 
            this.radioAbgangBank.AutoSize = true;
            this.radioAbgangBank.Location = new System.Drawing.Point(258, 7);
            this.radioAbgangBank.Name = "radioAbgangBank";
            this.radioAbgangBank.Size = new System.Drawing.Size(121, 19);
            this.radioAbgangBank.TabIndex = 1;
            this.radioAbgangBank.Text = "Betrag ist Abgang";
            this.radioAbgangBank.UseVisualStyleBackColor = true;
            // 
            // radioZugangBank
            // 
            this.radioZugangBank.AutoSize = true;
            this.radioZugangBank.Checked = true;
            this.radioZugangBank.Location = new System.Drawing.Point(131, 7);
            this.radioZugangBank.Name = "radioZugangBank";
            this.radioZugangBank.Size = new System.Drawing.Size(121, 19);
            this.radioZugangBank.TabIndex = 0;
            this.radioZugangBank.TabStop = true;
            this.radioZugangBank.Text = "Betrag ist Zugang";
            this.radioZugangBank.UseVisualStyleBackColor = true;
            // 
            // buttonDelete
            // 
            this.buttonDelete.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(146)))), ((int)(((byte)(160)))));
            this.buttonDelete.Enabled = false;
            this.buttonDelete.FlatAppearance.BorderSize = 0;
            this.buttonDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonDelete.ForeColor = System.Drawing.Color.White;
            this.buttonDelete.Location = new System.Drawing.Point(25, 350);
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.Size = new System.Drawing.Size(100, 25);
            this.buttonDelete.TabIndex = 7;
            this.buttonDelete.Text = "&Löschen";
            this.buttonDelete.UseVisualStyleBackColor = false;
            this.buttonDelete.Click += new System.EventHandler(this.OnDeleteTemplate);
            // 
            // buttonAdd
            // 
            this.buttonAdd.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(146)))), ((int)(((byte)(160)))));
            this.buttonAdd.FlatAppearance.BorderSize = 0;
            this.buttonAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonAdd.ForeColor = System.Drawing.Color.White;
            this.buttonAdd.Location = new System.Drawing.Point(317, 350);
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.Size = new System.Drawing.Size(100, 25);
            this.buttonAdd.TabIndex = 0;
            this.buttonAdd.Text = "&Übernehmen";
            this.buttonAdd.UseVisualStyleBackColor = false;
            this.buttonAdd.Click += new System.EventHandler(this.OnAddTemplate);
            // 
            // EditTemplatesDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(537, 385);
            this.Controls.Add(this.buttonAdd);
            this.Controls.Add(this.flatTab);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonDelete);
            this.Name = "EditTemplatesDialog";
            this.Text = "Erfassungsvorlagen bearbeiten";
            this.Shown += new System.EventHandler(this.OnShown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnKeyDown);
            this.Controls.SetChildIndex(this.buttonDelete, 0);
            this.Controls.SetChildIndex(this.buttonCancel, 0);
            this.Controls.SetChildIndex(this.flatTab, 0);
            this.Controls.SetChildIndex(this.buttonAdd, 0);
            this.flatTab.ResumeLayout(false);
            this.tabPageKunden.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridKunden)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.templateBindingSourceKunden)).EndInit();
            this.tabPageLieferanten.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridLieferanten)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.templateBindingSourceLieferanten)).EndInit();
            this.tabPageSonstige.ResumeLayout(false);
            this.panel10.ResumeLayout(false);
            this.panel10.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridSonstige)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.templateBindingSourceSonstige)).EndInit();
            this.tabPageVoll.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridVoll)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.templateBindingSourceVoll)).EndInit();
            this.tabPageKasse.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridKasse)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.templateBindingSourceKasse)).EndInit();
            this.tabPageBank.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridBank)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.templateBindingSourceBank)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// The binding sources are registered in this container, and Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Button buttonCancel;
        /// <summary>
        /// The page container. Its Deselecting event commits pending edits and its Selecting event
        /// reapplies the supplier layout. Handlers compare its pages sometimes by reference and
        /// sometimes by Name.
        /// </summary>
        private Lanravan.UI.Controls.FlatTabControl flatTab;
        private TabPage tabPageKunden;
        private TabPage tabPageLieferanten;
        private DataGridView dataGridKunden;
        /// <summary>
        /// Shared by all pages. The selection handlers enable it only while an existing template is
        /// selected.
        /// </summary>
        private Button buttonDelete;
        private Label label5;
        private Lanravan.UI.Controls.EnterToTabTextBox editTextKunden;
        private Label label7;
        private Panel panel2;
        private Panel panel1;
        private TabPage tabPageKasse;
        private Panel panel4;
        private TabPage tabPageBank;
        private Panel panel5;
        private RadioButton radioGAK;
        private RadioButton radioRAK;
        private RadioButton radioGVL;
        private RadioButton radioRVL;
        private Label label14;
        /// <summary>
        /// The customer number, stored as Konto and checked against debtors when the box is left.
        /// </summary>
        private Lanravan.UI.Controls.SearchKontoTextBox editKontoKunden;
        private Label label1;
        private Lanravan.UI.Controls.EnterToTabTextBox editNameKunden;
        /// <summary>
        /// Together with radioZugangKasse, it decides the sign stored for a cash amount. Neither
        /// radio button has a change handler.
        /// </summary>
        private RadioButton radioAbgangKasse;
        private RadioButton radioZugangKasse;
        private RadioButton radioAbgangBank;
        private RadioButton radioZugangBank;
        private Lanravan.UI.Controls.UnitTextBox editAmountKunden;
        private Lanravan.UI.Controls.UnitTextBox editAmountLieferanten;
        private Label label2;
        /// <summary>
        /// The supplier number, stored as Konto and checked against creditors when the box is left.
        /// </summary>
        private Lanravan.UI.Controls.SearchKontoTextBox editKontoLieferanten;
        private Label label3;
        private Lanravan.UI.Controls.EnterToTabTextBox editNameLieferanten;
        private DataGridView dataGridLieferanten;
        private Label label4;
        private Lanravan.UI.Controls.EnterToTabTextBox editTextLieferanten;
        private Label label18;
        private Lanravan.UI.Controls.UnitTextBox editAmountKasse;
        private Label label11;
        private Lanravan.UI.Controls.SearchKontoTextBox editKontoKasse;
        private Label label12;
        private Lanravan.UI.Controls.EnterToTabTextBox editNameKasse;
        private DataGridView dataGridKasse;
        private Label label13;
        private Lanravan.UI.Controls.EnterToTabTextBox editTextKasse;
        private Label label19;
        private Lanravan.UI.Controls.UnitTextBox editAmountBank;
        private Label label15;
        private Lanravan.UI.Controls.SearchKontoTextBox editKontoBank;
        private Label label16;
        private Lanravan.UI.Controls.EnterToTabTextBox editNameBank;
        private DataGridView dataGridBank;
        private Label label17;
        private Lanravan.UI.Controls.EnterToTabTextBox editTextBank;
        private Label label20;
        /// <summary>
        /// Each binding source is its grid's DataSource. The handlers read its Current, Position
        /// and Count, and the placeholder is the row at Count - 1.
        /// </summary>
        private BindingSource templateBindingSourceBank;
        private BindingSource templateBindingSourceKasse;
        private BindingSource templateBindingSourceKunden;
        private BindingSource templateBindingSourceLieferanten;
        private TabPage tabPageSonstige;
        private Panel panel10;
        private Lanravan.UI.Controls.UnitTextBox editAmountSonstige;
        private Label label38;
        private Lanravan.UI.Controls.EnterToTabTextBox editNameSonstige;
        private DataGridView dataGridSonstige;
        private Label label39;
        private Lanravan.UI.Controls.EnterToTabTextBox editTextSonstige;
        private Label label40;
        private BindingSource templateBindingSourceSonstige;
        private DataGridViewTextBoxColumn nameColumnSonstige;
        private TabPage tabPageVoll;
        private Panel panel3;
        private Lanravan.UI.Controls.UnitTextBox editAmountVoll;
        private Label label6;
        private Lanravan.UI.Controls.EnterToTabTextBox editNameVoll;
        private DataGridView dataGridVoll;
        private Label label8;
        private Lanravan.UI.Controls.EnterToTabTextBox editTextVoll;
        private Label label9;
        /// <summary>
        /// The credit-side account on the full-entry page, stored as KontoHaben, while
        /// editKontoVoll is stored as Konto.
        /// </summary>
        private Lanravan.UI.Controls.SearchKontoTextBox editKontoHabenVoll;
        private Lanravan.UI.Controls.SearchKontoTextBox editKontoVoll;
        private Label label21;
        private Label label10;
        private BindingSource templateBindingSourceVoll;
        private DataGridViewTextBoxColumn nameColumnVoll;
        private DataGridViewTextBoxColumn nameColumnKasse;
        /// <summary>
        /// Shows the signed Amount, so an outflow appears negative in the cash grid while the edit
        /// box shows it as positive.
        /// </summary>
        private DataGridViewTextBoxColumn AmountKasse;
        private DataGridViewTextBoxColumn nameColumnBank;
        private DataGridViewTextBoxColumn AmountBank;
        /// <summary>
        /// Shared add button. Besides user clicks, OnSave, OnTabDeSelecting, OnKeyDown and
        /// OnKeyEnter click it in code.
        /// </summary>
        private Button buttonAdd;
        private Label label22;
        /// <summary>
        /// The counter account on the customer page, stored as KontoHaben. It is validated through
        /// the shared pair check rather than a debtor lookup.
        /// </summary>
        private Lanravan.UI.Controls.SearchKontoTextBox editKontoKundeGegen;
        private Label label23;
        private Lanravan.UI.Controls.SearchKontoTextBox editKontoLieferGegen;
        private DataGridViewTextBoxColumn nameColumnKunden;
        private DataGridViewTextBoxColumn nameColumnLieferanten;
    }
}
