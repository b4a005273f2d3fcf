/*
 * Saves and reloads the booking being edited in a personal-account booking form, and handles its
 * cost-centre, split and account-search dialogs and its field context menus. Save runs a duplicate
 * check, an optional cost-centre warning and an optional payment block on
 * AppContext.Context.CurrentBuchung. It then picks one of two SaveCurrentBuchung overloads from
 * the booking type, TOCR availability and the VALVAREXClass.IsERechnung result for the attached
 * document. ReloadCurrentBuchung copies m_hCurrentBuchung into the controls and, for a new
 * booking, fills empty fields from the user's last booking according to per-field option codes.
 * The menu-opening handlers show those codes as check marks, and the option-changed handlers store
 * new codes and apply the new default at once.
 */
using System;
using System.Text;
using System.Windows.Forms;
using Lanvitra.Basis;
using Lanvitra.Basis.Objekte;
using Lanvitra.Basis.Objekte.Buchungen;
using Lanvitra.Basis.Enums;
using Lanvitra.Basis.Objekte.Konten;
using Lanvitra.Basis.Util;
using Lanvitra.Basis.UI;
using Lanvitra.Basis.UI.Dialogs;
using Lanvitra.Basis.EventArgs;
using Lanravan.UI;
using Lanravan.UI.EventArgs;
using Lanravan.UI.Controls;
using VALVAREX;

namespace Lanvitra.Basis.UI.Buchungen
{
	public abstract partial class EditPersKontoBuchungForm : EditBuchungForm
	{
		/// <summary>
		/// Returns false when a check stops the save or when an InputException is thrown, and true
		/// otherwise. The steps run in order: duplicate check, cost-centre warning, payment block,
		/// document inspection, then the save itself. Only InputException is caught, so any other
		/// exception, including one from the document file handling before the try, reaches the
		/// caller.
		/// </summary>
		protected override bool Save()
		{
            // Hides any account tooltip on this form before the checks below can show message
            // boxes or move focus.
            toolTipKonto.Hide(this);

            #region Duplicate check
            // When the duplicate-check option is on and CheckForDuplicates returns false, the
            // document number is selected and focused so it can be overwritten, and nothing is
            // saved.
            if (GetContextCheckDuplicates())
            {
                if (!CheckForDuplicates())
                {
                    editBelegNumber.SelectAll();
                    editBelegNumber.Focus();
                    return false;
                }
            }
            #endregion

            #region Kost Check
            // Warns only when the option is set, the cost-centre button is enabled and the booking
            // holds no cost-centre distribution; this file enables that button for split bookings
            // and for Sachkonten with HatKostenstellen. Yes saves without a distribution. No
            // clicks the cost-centre button, moves focus to the save button and aborts this save.
            if (AppContext.Context.Options.WarnMissingKSKT && buttonKS.Enabled && !AppContext.Context.CurrentBuchung.KSKTVerteilungHinterlegt())
            {
                if (MessageBoxEx.Show(this, Global.RES("IDS_NO_KS_KT_WARNING"), Global.RES("IDS_WARNING"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                {
                    buttonKS.PerformClick();
                    buttonSave.Focus();
                    return false;
                }
            }
            #endregion

            #region Auto Payment Block
            // The payment-block status is set before saving and stays on the booking even if the
            // save then fails with an InputException.
            if (AppContext.Context.Options.AutoPaymentBlock)
            {
                AppContext.Context.CurrentBuchung.Status = OPStatusEnum.OP_KZ_ZSPERRE;
            }
            #endregion 

            // pdfOCR stays false when the booking has no document; otherwise it holds the
            // IsERechnung result for the current document and later selects
            // SaveCurrentBuchung(false).
            bool pdfOCR = false;
            if (AppContext.Context.CurrentBuchung.BelegAnzahl > 0)
            {
                StringBuilder info = new StringBuilder();
                IntPtr cii = IntPtr.Zero;
                // The file for AppContext.Context.CurrentBeleg is inspected through a temporary
                // copy. Encrypted files are decrypted to a temp file with the extension from
                // GetOriginalExtension; plain files are copied over tempDokOCR plus that extension
                // in the temp folder, so each such save overwrites the previous copy with the same
                // extension.
                string filename = AppContext.Context.CurrentBuchung.GetBelegFile(AppContext.Context.CurrentBeleg);
                string filenameToUse = String.Empty;
                string extension = UtilCol.GetOriginalExtension(filename);
                if (UtilCol.IsFileCrypted(filename))
                    filenameToUse = UtilCol.DeCryptFileToTempFile(filename, extension);
                else
                {
                    string tempPath = UtilCol.GetTempPath();
                    string tempDokOCR = tempPath + "tempDokOCR" + extension;
                    UtilCol.CopyOverwriteFile(filename, tempDokOCR);
                    filenameToUse = tempDokOCR;
                }
                // Only the boolean result of this call is kept; it decides the save overload
                // below.
                pdfOCR = VALVAREXClass.IsERechnung(filenameToUse, info, ref cii);
            }

            try
            {
                // SetBuchungsType runs inside the try and before the type is read, so the type
                // tests below see what it sets and an InputException from it also ends in a false
                // return.
                SetBuchungsType();

                // SaveCurrentBuchung(false) is used when pdfOCR is true, or when the type is
                // GutschriftAnKunde, GutschriftVonLieferant, RechnungAnKunde or
                // RechnungVonLieferant and either this TOCR branch (TOCR available, OCR option on,
                // at least one main document) or the PDF branch below applies; every other case
                // uses the parameterless overload. Example: a RechnungVonLieferant with a main
                // document and TOCR on saves with false, while the same type with TOCR off, a
                // non-PDF main document and pdfOCR false uses the parameterless call.
                if (UtilCol.TOCRAvailable() && AppContext.Context.Options.OCRErkennung && AppContext.Context.CurrentBuchung.HauptdokumentAnzahl > 0)
                {
                    if (AppContext.Context.CurrentBuchung.Type == BuchungsType.GutschriftAnKunde ||
                        AppContext.Context.CurrentBuchung.Type == BuchungsType.GutschriftVonLieferant ||
                        AppContext.Context.CurrentBuchung.Type == BuchungsType.RechnungAnKunde ||
                        AppContext.Context.CurrentBuchung.Type == BuchungsType.RechnungVonLieferant)
                    {
                        AppContext.Context.SaveCurrentBuchung(false);
                    }
                    else if (pdfOCR)
                    {
                        AppContext.Context.SaveCurrentBuchung(false);
                    }
                    else
                    {
                        AppContext.Context.SaveCurrentBuchung();
                    }
                }
                else
                {
                    // Reached when TOCR is missing, the OCR option is off or there is no main
                    // document; the type test applies only when TOCR itself is unavailable and the
                    // main document is a PDF.
                    if (!UtilCol.TOCRAvailable() && AppContext.Context.CurrentBuchung.HauptdokumentPDF)
                    {
                        if (AppContext.Context.CurrentBuchung.Type == BuchungsType.GutschriftAnKunde ||
                            AppContext.Context.CurrentBuchung.Type == BuchungsType.GutschriftVonLieferant ||
                            AppContext.Context.CurrentBuchung.Type == BuchungsType.RechnungAnKunde ||
                            AppContext.Context.CurrentBuchung.Type == BuchungsType.RechnungVonLieferant)
                        {
                            AppContext.Context.SaveCurrentBuchung(false);
                        }
                        else if (pdfOCR)
                        {
                            AppContext.Context.SaveCurrentBuchung(false);
                        }
                        else
                        {
                            AppContext.Context.SaveCurrentBuchung();
                        }
                    }
                    else
                    {

                        // In this branch the booking type plays no part; only the document result
                        // from above decides.
                        if (pdfOCR)
                        {
                            AppContext.Context.SaveCurrentBuchung(false);
                        }
                        else
                        {
                            AppContext.Context.SaveCurrentBuchung();
                        }
                    }
                }
                // Cleared only after a save that did not throw; after an InputException the flag
                // keeps its value.
                m_bKsKtDialogAlreadyShown = false;
            }
            catch (InputException)
			{
				return false;
			}
			return true;
		}

        /// <summary>
        /// Moves focus to the control named in the input-error event; fields other than Betrag and
        /// BelegDatum leave focus where it is.
        /// </summary>
        private void OnInputError(object sender, InputErrorEventArg e)
        {
            switch (e.field)
            {
                case InputErrorEventArg.Field.Betrag:
                    editBetrag.Focus();
                    break;

                case InputErrorEventArg.Field.BelegDatum:
                    dateBeleg.Focus();
                    break;
            }
        }

        /// <summary>
        /// Opens the cost-centre dialog only if the user has the KSt right, an amount is entered
        /// and non-zero, and no split remainder is left; each failed check shows its own message
        /// and returns without opening the dialog.
        /// </summary>
        private void OnKS(object sender, System.EventArgs e)
        {
            if (!AppContext.Context.CurrentBearbeiter.RightKSt)
            {
                MessageBoxEx.Show(this, Global.RES("IDS_NO_RIGHT_TO_KST"), Global.RES("IDS_RIGHTS_ERROR"),
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            Buchung buchung = AppContext.Context.CurrentBuchung;

            // A zero amount is refused exactly like a missing one, with the enter-amount message;
            // the conversion runs only after HasValue has been checked.
            if (!buchung.Betrag.HasValue || Convert.ToDecimal(buchung.Betrag) == 0m)
            {
                MessageBoxEx.Show(this, Global.RES("IDS_ENTER_BETRAG"), Global.RES("IDS_INPUT_ERROR"),
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // GetRemainingPartsInSplit must be exactly zero; any remainder, positive or negative,
            // blocks the dialog.
            if (buchung.GetRemainingPartsInSplit() != 0m)
            {
                MessageBoxEx.Show(this, Global.RES("IDS_SPLIT_NOT_NULL"), Global.RES("IDS_INPUT_ERROR"),
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;

            }

            // The dialog gets the negation of GetPersKontoIstHabenNichtSoll, the same flag
            // SplitDialog gets in OnSplit. CurrentBuchungChanged is set only when the dialog ends
            // with OK; cancelling leaves the change flag as it was.
            KostenstellenDialog dialog = new KostenstellenDialog(AppContext.Context.CurrentBuchung, !GetPersKontoIstHabenNichtSoll());
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                AppContext.Context.CurrentBuchungChanged = true;
            }
        }

        /// <summary>
        /// Derives the tax rate in percent from the amount and tax fields, using the gross or net
        /// formula according to the chosen Sachkonto's IstBruttoNichtNetto. Returns null without a
        /// Sachkonto, without a tax value or without an amount, for a net account with amount zero,
        /// and for a gross account whose tax equals the amount, where the divisor would be zero.
        /// Results are rounded to one decimal.
        /// </summary>
        private Decimal? CalculateTaxPercentage()
        {
            if (!editSachKonto.Value.HasValue)
                return null;

            Sachkonto sachkonto = AppContext.Context.DBContext.GetSachkonto(Convert.ToInt32(editSachKonto.Value));
            if (sachkonto.IstBruttoNichtNetto)
            {
                if (editTax.Value != null)
                {
                    if (editBetrag.Value != null && Convert.ToDecimal(editBetrag.Value) != Convert.ToDecimal(editTax.Value))
                    {
                        // Gross account: the amount includes the tax, so rate = (gross / (gross -
                        // tax) - 1) * 100. Example: amount 119, tax 19 gives 119/100 - 1 = 0.19,
                        // so 19.0, returned as 19. A tax equal to the amount gives no rate.
                        Decimal percentage = Decimal.Round(((Convert.ToDecimal(editBetrag.Value) / (Convert.ToDecimal(editBetrag.Value) - Convert.ToDecimal(editTax.Value))) - 1) * 100, 1, MidpointRounding.AwayFromZero);
                        // Only whole results pass through Decimal.Floor; a rate with a fraction is
                        // returned as rounded. Example: amount 107.50 and tax 7.50 give 107.5 /
                        // 100 - 1 = 0.075, so 7.5.
                        if (Decimal.Floor(Convert.ToDecimal(percentage)) == Convert.ToDecimal(percentage))
                            return Decimal.Floor(Convert.ToDecimal(percentage));
                        else
                            return percentage;
                    }
                }
                return null;
            }
            else
            {
                if (editTax.Value != null)
                {
                    if (editBetrag.Value != null && Convert.ToDecimal(editBetrag.Value) != 0)
                    {
                        // Net account: rate = tax / amount * 100, rounded to one decimal with
                        // midpoints away from zero. Example: amount 100, tax 19 gives 19.0,
                        // returned as 19.
                        Decimal percentage = Decimal.Round((Convert.ToDecimal(editTax.Value) / Convert.ToDecimal(editBetrag.Value)) * 100, 1, MidpointRounding.AwayFromZero);
                        // Example with a fraction: amount 3 and tax 1 give 33.333…, rounded to
                        // 33.3 and returned unchanged because it is not whole.
                        if (Decimal.Floor(Convert.ToDecimal(percentage)) == Convert.ToDecimal(percentage))
                            return Decimal.Floor(Convert.ToDecimal(percentage));
                        else
                            return percentage;
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// Fills the personal-account field from the search dialog, searching the type from
        /// GetPersKontoType. A cancelled dialog or a SelectedKonto of -1 clears the field instead
        /// of keeping the old value.
        /// </summary>
        private void OnSearchPersKonto(object sender, StringEventArg e)
        {
            KontoSearchDialog dialog = new KontoSearchDialog(e.text, GetPersKontoType());
            if (dialog.ShowDialog() == DialogResult.OK && dialog.SelectedKonto != -1)
                editPersKonto.Value = dialog.SelectedKonto;
            else
                editPersKonto.Value = null;
        }

        /// <summary>
        /// When AllowAllSachkonten is true the search covers every Sachkonto and also receives
        /// FibuIsCH; otherwise it is limited to GetSachkontoType. Cancelling clears the field.
        /// </summary>
        private void OnSearchSachKonto(object sender, StringEventArg e)
        {
            KontoSearchDialog dialog;
            if (AllowAllSachkonten())
                dialog = new KontoSearchDialog(e.text, KontoType.Sachkonto, AppContext.Context.FibuIsCH());
            else
                dialog = new KontoSearchDialog(e.text, GetSachkontoType());
            if (dialog.ShowDialog() == DialogResult.OK)
                editSachKonto.Value = dialog.SelectedKonto;
            else
                editSachKonto.Value = null;
        }

        /// <summary>
        /// A text search in the booking-text field is routed to the templates button and behaves
        /// like clicking it.
        /// </summary>
        private void OnSearchBuchungstext(object sender, StringEventArg e)
        {
            buttonTemplates.PerformClick();
        }

        /// <summary>
        /// Opens the split dialog and then switches the form between split and single-account
        /// display. Requires the split right; the Assert states that an amount is already entered
        /// when this runs.
        /// </summary>
        private void OnSplit(object sender, System.EventArgs e)
        {
            if (!AppContext.Context.CurrentBearbeiter.RightSplit)
            {
                MessageBoxEx.Show(this, Global.RES("IDS_NO_RIGHT_TO_SPLIT"), Global.RES("IDS_RIGHTS_ERROR"),
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            UtilCol.Assert(editBetrag.Value != null);

            SplitDialog dialog;
            // The Sachkonto type offered in the dialog follows the same AllowAllSachkonten rule as
            // OnSearchSachKonto.
            if (AllowAllSachkonten())
                dialog = new SplitDialog(AppContext.Context.CurrentBuchung, !GetPersKontoIstHabenNichtSoll(), KontoType.Sachkonto);
            else
                dialog = new SplitDialog(AppContext.Context.CurrentBuchung, !GetPersKontoIstHabenNichtSoll(), GetSachkontoType());
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                // For a split booking the Sachkonto and tax fields show the literal text Split
                // instead of a value, the booking text is taken from the booking, and cost centres
                // become available.
                if (AppContext.Context.CurrentBuchung.IstSplit)
                {
                    editSachKonto.Text = "Split";
                    editTaxPercent.Text = "Split";
                    editTax.Text = "Split";
                    editBuchungstext.Text = AppContext.Context.CurrentBuchung.Buchungstext;
                    buttonKS.Enabled = true;
                }
                else
                {
                    // When the booking is not split after the dialog, the Sachkonto is cleared and
                    // its leave handler runs as if the user had left the field; then the tax
                    // fields are emptied and cost centres disabled.
                    editSachKonto.Value = null;
                    OnLeaveSachkonto(this, System.EventArgs.Empty);
                    editTaxPercent.Value = null;
                    editTax.Value = null;
                    buttonKS.Enabled = false;
                }

                // These four fields are editable only for a non-split booking;
                // ReloadCurrentBuchung applies the same rule.
                editSachKonto.Enabled = !AppContext.Context.CurrentBuchung.IstSplit;
                editTaxPercent.Enabled = !AppContext.Context.CurrentBuchung.IstSplit;
                editTax.Enabled = !AppContext.Context.CurrentBuchung.IstSplit;
                editBuchungstext.Enabled = !AppContext.Context.CurrentBuchung.IstSplit;

                AppContext.Context.CurrentBuchungChanged = true;
            }
        }

        /// <summary>
        /// Copies m_hCurrentBuchung into the controls. Then, for a new booking (ID -1) when
        /// GetMyLastBuchung returns one, it fills fields that are still empty according to the
        /// per-field option codes. Each filled field runs its leave handler, as if the user had
        /// typed the value and left the field.
        /// </summary>
        private void ReloadCurrentBuchung()
        {
            
            // The editor line is blank when BearbeitetUm is null; otherwise it shows BearbeitetVon
            // and the date in dd.MM.yy format.
            if (m_hCurrentBuchung.BearbeitetUm == null)
                labelEditor.Text = "";
            else
                labelEditor.Text = String.Format(Global.RES("IDS_EDITOR"), m_hCurrentBuchung.BearbeitetVon, m_hCurrentBuchung.BearbeitetUm.Value.ToString("dd.MM.yy"));

            // The currency label is cleared here and set again after the loop only when the
            // booking has a Waehrung.
            labelWaehrung.Text = "";
            editBelegNumber.Text = m_hCurrentBuchung.BelegNummer;
            // This amount is only a first value; the loop below overwrites it with the Betrag of
            // the personal-account movement, if there is one.
            editBetrag.Value = m_hCurrentBuchung.GetBetrag();
            editBuchungstext.Text = m_hCurrentBuchung.GetBuchungstext();
            dateBeleg.Value = m_hCurrentBuchung.Datum;
            dateFaellig.Value = m_hCurrentBuchung.Faellig;
            dateFaelligSkonto.Value = m_hCurrentBuchung.FaelligSkonto;

            // The due-date pickers take the document date as reference, so this comes after
            // dateBeleg has received its value.
            dateFaellig.ReferenceDate = dateBeleg.Value;
            dateFaelligSkonto.ReferenceDate = dateBeleg.Value;

            editSkontoPercent.Value = m_hCurrentBuchung.Skontosatz;
            editMemo.Text = m_hCurrentBuchung.Memo;
            editRefNr.Text = m_hCurrentBuchung.ReferenzNummer;

            // Split bookings keep the Sachkonto, tax and booking-text fields disabled; the loop
            // may disable the tax fields further.
            editSachKonto.Enabled = !m_hCurrentBuchung.IstSplit;
            editTaxPercent.Enabled = !m_hCurrentBuchung.IstSplit;
            editTax.Enabled = !m_hCurrentBuchung.IstSplit;
            editBuchungstext.Enabled = !m_hCurrentBuchung.IstSplit;

            toolTipKonto.SetToolTip(editPersKonto, null);
            // The tooltip is reset first, so a booking without a matching movement shows none. The
            // movement at Position 0 on the personal account's side fills the personal-account
            // field; every other movement fills the Sachkonto side, so with several such movements
            // the last one's values remain.
            foreach (Bewegung teil in m_hCurrentBuchung.Bewegungen)
            {
                if (teil.IstHabenNichtSoll == GetPersKontoIstHabenNichtSoll() && teil.Position == 0)
                {
                    editPersKonto.Value = teil.Konto;  // immer vor amount wg. auto fill with multiline people
                    editBetrag.Value = teil.Betrag;
                    // Splitting is offered only when this movement carries an amount.
                    buttonSplit.Enabled = teil.Betrag.HasValue;
                    // set tooltip
                    if (teil.Konto.HasValue)
                    {
                        // GetPersonenKonto may return null; the tooltip then stays empty.
                        PersonenKonto pk = GetPersonenKonto(Convert.ToInt32(teil.Konto));
                        if (pk != null)
                        {
                            string pktooltip = UtilCol.Tooltip(pk);
                            toolTipKonto.SetToolTip(editPersKonto, pktooltip);
                        }
                    }
                }
                else
                {
                    // For a split booking the other movements only set the Split placeholder text
                    // and enable cost centres.
                    if (m_hCurrentBuchung.IstSplit)
                    {
                        editSachKonto.Text = "Split";
                        editTaxPercent.Text = "Split";
                        editTax.Text = "Split";
                        buttonKS.Enabled = true;
                    }
                    else
                    {
                        // Without an account the tax fields and cost centres are disabled. With
                        // one, the tax fields stay enabled only if the Sachkonto exists and
                        // SteuerEditierbar is true, and the cost-centre button follows
                        // HatKostenstellen.
                        editSachKonto.Value = teil.Konto;
                        editTaxPercent.Value = teil.USt;
                        editTax.Value = teil.SteuerBetrag;
                        if (!teil.Konto.HasValue)
                        {
                            editTaxPercent.Enabled = false;
                            editTax.Enabled = false;
                            buttonKS.Enabled = false;
                            toolTipKonto.SetToolTip(editSachKonto, null);
                        }
                        else
                        {
                            Sachkonto sachkonto = AppContext.Context.DBContext.GetSachkonto(Convert.ToInt32(teil.Konto));
                            if (sachkonto == null || sachkonto.SteuerEditierbar == false)
                            {
                                editTaxPercent.Enabled = false;
                                editTax.Enabled = false;
                            }

                            if (sachkonto != null)
                            {
                                buttonKS.Enabled = sachkonto.HatKostenstellen;
                                // m_bKsKtDialogAlreadyShown is cleared only when the booking has
                                // no cost-centre entries; otherwise it keeps its earlier value.
                                if (!m_hCurrentBuchung.HasKS())
                                    m_bKsKtDialogAlreadyShown = false;
                                toolTipKonto.SetToolTip(editSachKonto, sachkonto.Name);
                            }
                            else
                            {
                                toolTipKonto.SetToolTip(editSachKonto, null);
                            }
                        }
                    }
                }
            }
            // WaehrungBetrag.Value is read whenever Waehrung is non-empty and shown with two
            // decimals, e.g. a Waehrung of USD and 12.5 give "USD 12.50".
            if (!String.IsNullOrEmpty(m_hCurrentBuchung.Waehrung))
            {
                labelWaehrung.Text = m_hCurrentBuchung.Waehrung + " " + m_hCurrentBuchung.WaehrungBetrag.Value.ToString("0.00");
            }
            // Check ob autom. Kosten- oder Belegnummern eingesetzt werden sollten
            Buchung lastBuchung = GetMyLastBuchung();
            // Defaults apply only to an unsaved booking, and only when there is a last booking to
            // take values from.
            if (m_hCurrentBuchung.ID == -1 && lastBuchung != null)
            {
                // Amount code 1 copies the last booking's amount into an empty amount field.
                if (GetContextAmountOptions() == 1)
                {
                    if (!editBetrag.Value.HasValue)
                    {
                        editBetrag.Value = lastBuchung.GetBetrag();
                        OnLeaveBetrag(this, System.EventArgs.Empty);
                    }
                }
                // Any positive code fills an empty document number from the last one: code 2
                // passes it through IncreaseString, code 3 through DecreaseString, every other
                // positive code copies it unchanged. An empty last number leaves the field empty.
                if (GetContextBelegNrOptions() > 0)
                {
                    if (editBelegNumber.Text == null || editBelegNumber.Text.Length == 0)
                    {
                        string belegnuummerString = lastBuchung.BelegNummer;
                        if (!String.IsNullOrEmpty(belegnuummerString))
                        {
                            if (GetContextBelegNrOptions() == 2)
                            {
                                belegnuummerString = UtilCol.IncreaseString(belegnuummerString);
                            }
                            else if (GetContextBelegNrOptions() == 3)
                            {
                                belegnuummerString = UtilCol.DecreaseString(belegnuummerString);
                            }
                            editBelegNumber.Text = belegnuummerString;
                            OnLeaveBelegNummer(this, System.EventArgs.Empty);
                        }
                    }
                }
                if (GetContextPersKontoOptions() == 1)
                {
                    if (!editPersKonto.Value.HasValue)
                    {
                        // The personal account comes from the side of the last booking this form
                        // posts it on (HabenKonto when GetPersKontoIstHabenNichtSoll is true), and
                        // the Sachkonto below from the opposite side.
                        if (GetPersKontoIstHabenNichtSoll())
                            editPersKonto.Value = lastBuchung.HabenKonto;
                        else
                            editPersKonto.Value = lastBuchung.SollKonto;
                        OnLeavePersKonto(this, System.EventArgs.Empty);
                    }
                }
                if (GetContextSachKontoOptions() == 1)
                {
                    if (!editSachKonto.Value.HasValue)
                    {
                        if (GetPersKontoIstHabenNichtSoll())
                            editSachKonto.Value = lastBuchung.SollKonto;
                        else
                            editSachKonto.Value = lastBuchung.HabenKonto;
                        OnLeaveSachkonto(this, System.EventArgs.Empty);
                    }
                }
                // The date is filled only when empty: code 1 takes the last booking's date, code 2
                // the current date and time.
                if (!dateBeleg.Value.HasValue)
                {
                    if (GetContextDateOptions() == 1)
                    {
                        dateBeleg.Value = lastBuchung.Datum;
                        OnLeaveBelegDate(this, System.EventArgs.Empty);
                    }
                    if (GetContextDateOptions() == 2)
                    {
                        dateBeleg.Value = System.DateTime.Now;
                        OnLeaveBelegDate(this, System.EventArgs.Empty);
                    }
                }
                // Due date and discount due date are copied from the last booking only for code 1;
                // the other codes shown in their menus leave the field as it is here.
                if (GetContextFaelligOptions() == 1)
                {
                    if (!dateFaellig.Value.HasValue)
                    {
                        dateFaellig.Value = lastBuchung.Faellig;
                        OnLeaveFaellig(this, System.EventArgs.Empty);
                    }

                }

                if (GetContextSkontoOptions() == 1)
                {
                    if (!dateFaelligSkonto.Value.HasValue)
                    {
                        dateFaelligSkonto.Value = lastBuchung.FaelligSkonto;
                        OnLeaveFaelligSkonto(this, System.EventArgs.Empty);
                    }
                }
                // Resetting CurrentBuchungChanged after the defaults means pre-filled values alone
                // do not count as a change of the new booking.
                AppContext.Context.CurrentBuchungChanged = false;
            }
        }

        /// <summary>
        /// The Opening handlers set the check marks from the stored options each time a context
        /// menu opens, instead of tracking clicks.
        /// </summary>
        private void OnOpeningMenuTaxPercent(object sender, System.ComponentModel.CancelEventArgs e)
        {
            Bearbeiter bearbeiter = AppContext.Context.CurrentBearbeiter;
            menuItemKommaautomatikTaxPercent.Checked = bearbeiter.ContextEnterPercentInCent;
            menuItemSkipTaxPercent.Checked = GetSkipSteuerProzent();
        }

        private void OnOpeningMenuTax(object sender, System.ComponentModel.CancelEventArgs e)
        {
            Bearbeiter bearbeiter = AppContext.Context.CurrentBearbeiter;
            menuItemKommaautomatikTax.Checked = bearbeiter.ContextEnterAmountInCent;
            menuItemSkipTax.Checked = GetSkipSteuer();
        }

        private void OnOpeningMenuBetrag(object sender, System.ComponentModel.CancelEventArgs e)
        {
            Bearbeiter bearbeiter = AppContext.Context.CurrentBearbeiter;
            menuItemKommaautomatikBetrag.Checked = bearbeiter.ContextEnterAmountInCent;
            menuItemUseDefaultBetrag.Checked = GetContextAmountOptions() == 1;
            menuItemSkipBetrag.Checked = GetSkipBetrag();
        }

        /// <summary>
        /// Date codes and period codes drive separate pairs of items; code 0 leaves both items of a
        /// pair unchecked.
        /// </summary>
        private void OnOpeningMenuDatum(object sender, System.ComponentModel.CancelEventArgs e)
        {
            Bearbeiter bearbeiter = AppContext.Context.CurrentBearbeiter;
            menuItemUseDefaultDatum.Checked = GetContextDateOptions() == 1;
            menuItemUseNowDatum.Checked = GetContextDateOptions() == 2;
            menuItemPeriodeOnlyDatum.Checked = bearbeiter.ContextPeriodeOptions == 1;
            menuItemToPeriodeOnlyDatum.Checked = bearbeiter.ContextPeriodeOptions == 2;
            menuItemSkipDatum.Checked = GetSkipDatum();
        }

        /// <summary>
        /// Codes 1 to 7 each check one item; any other code, such as 0, checks none.
        /// </summary>
        private void OnOpeningMenuFaellig(object sender, System.ComponentModel.CancelEventArgs e)
        {
            int currentState = GetContextFaelligOptions();
            menuItemUseDefaultFaellig.Checked = currentState == 1;
            menuItemUseDefaultFaelligFromKonto.Checked = currentState == 2;
            menuItemUseDefault1TFaellig.Checked = currentState == 3;
            menuItemUseDefault1WFaellig.Checked = currentState == 4;
            menuItemUseDefault2WFaellig.Checked = currentState == 5;
            menuItemUseDefault30TFaellig.Checked = currentState == 6;
            menuItemUseDefault1MFaellig.Checked = currentState == 7;
            menuItemSkipFaellig.Checked = GetSkipFaellig();
        }


        private void OnOpeningMenuFaelligSkonto(object sender, System.ComponentModel.CancelEventArgs e)
        {
            int currentState = GetContextSkontoOptions();
            menuItemUseDefaultFaelligSkonto.Checked = currentState == 1;
            menuItemUseDefaultSkontoFromKonto.Checked = currentState == 2;
            menuItemUseDefault1TFaelligSkonto.Checked = currentState == 3;
            menuItemUseDefault1WFaelligSkonto.Checked = currentState == 4;
            menuItemUseDefault2WFaelligSkonto.Checked = currentState == 5;
            menuItemUseDefault30TFaelligSkonto.Checked = currentState == 6;
            menuItemUseDefault1MFaelligSkonto.Checked = currentState == 7;
            menuItemSkipFaelligSkonto.Checked = GetSkipFaelligSkonto();
            menuItemUseSkontosatzFaelligSkonto.Checked = GetContextAskForSkonto();
        }


        /// <summary>
        /// Codes 1 to 3 map to the three default items; code 0 checks none of them.
        /// </summary>
        private void OnOpeningMenuBeleg(object sender, System.ComponentModel.CancelEventArgs e)
        {
            int currentState = GetContextBelegNrOptions();
            menuItemUseDefaultBeleg1.Checked = currentState == 1;
            menuItemUseDefaultBeleg2.Checked = currentState == 2;
            menuItemUseDefaultBeleg3.Checked = currentState == 3;
            menuItemCheckDuplicates.Checked = GetContextCheckDuplicates();
            menuItemSkipBelegNr.Checked = GetSkipBelegNr();
        }

        /// <summary>
        /// One context menu serves both account fields; SourceControl tells which one opened it.
        /// Editing the account is offered only for the personal account and only when it has a
        /// value, with its separator shown or hidden alongside.
        /// </summary>
        private void OnOpeningMenuKonto(object sender, System.ComponentModel.CancelEventArgs e)
        {
            Bearbeiter bearbeiter = AppContext.Context.CurrentBearbeiter;
            ContextMenuStrip contextMenu = (ContextMenuStrip)sender;
            SearchKontoTextBox edit = (SearchKontoTextBox)contextMenu.SourceControl;
            if (edit == editPersKonto)
            {
                menuItemUseDefaultKonto.Checked = GetContextPersKontoOptions() == 1;
                menuItemEditKonto.Visible = editPersKonto.Value.HasValue;
                toolStripSeparatorKonto.Visible = editPersKonto.Value.HasValue;
                menuItemSkipKonto.Checked = GetSkipPersKonto();
            }
            else
            {
                menuItemUseDefaultKonto.Checked = GetContextSachKontoOptions() == 1;
                menuItemEditKonto.Visible = false;
                toolStripSeparatorKonto.Visible = false;
                menuItemSkipKonto.Checked = GetSkipSachkonto();
            }
            menuItemAlwaysInSearchModeKonto.Checked = bearbeiter.ContextAlwaysInSearchMode;
        }

        private void OnOpeningMenuErlaeuterung(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Setting Cancel to false lets the menu open. MemoType 0, 1 and 2 check menuItemNotiz,
            // menuItemWarnung and menuItemSteuerwarnung; other values check none.
            e.Cancel = false;
            Buchung buchung = AppContext.Context.CurrentBuchung;
            menuItemNotiz.Checked = buchung.MemoType == 0;
            menuItemWarnung.Checked = buchung.MemoType == 1;
            menuItemSteuerwarnung.Checked = buchung.MemoType == 2;
            menuItemSkipErlaeuterung.Checked = GetSkipErlaeuterung();
        }


        #region Auto comma

        /// <summary>
        /// One menu setting drives both the amount and the tax field; it is stored on the current
        /// Bearbeiter and saved to the database at once.
        /// </summary>
        private void OnEnterAmountInCentChanged(object sender, System.EventArgs e)
        {
            ToolStripMenuItem item = (ToolStripMenuItem)sender;
            editBetrag.EnteringCents = item.Checked;
            editTax.EnteringCents = item.Checked;
            Bearbeiter bearbeiter = AppContext.Context.CurrentBearbeiter;
            bearbeiter.ContextEnterAmountInCent = item.Checked;
            AppContext.Context.DBContext.SaveBearbeiter(bearbeiter);
        }


        /// <summary>
        /// Works like the amount setting, but only for the tax-percent field and its own Bearbeiter
        /// property.
        /// </summary>
        private void OnEnterPercentInCentChanged(object sender, System.EventArgs e)
        {
            ToolStripMenuItem item = (ToolStripMenuItem)sender;
            editTaxPercent.EnteringCents = item.Checked;
            Bearbeiter bearbeiter = AppContext.Context.CurrentBearbeiter;
            bearbeiter.ContextEnterPercentInCent = item.Checked;
            AppContext.Context.DBContext.SaveBearbeiter(bearbeiter);
        }

        #endregion

        /// <summary>
        /// Reads the check marks to pick the new date code. A checked item whose code is not yet
        /// active switches to it and fills the date at once; otherwise the code becomes 0. Example:
        /// with code 1 active and its item still checked, the first test fails, and unless the now
        /// item is checked the code falls to 0.
        /// </summary>
        private void OnDateOptionsChanged(object sender, System.EventArgs e)
        {
            if (menuItemUseDefaultDatum.Checked && GetContextDateOptions() != 1)
            {
                SetContextDateOptions(1);
                // WantsDefault is true only for code 1; code 2 fills the current time once but
                // leaves WantsDefault false.
                dateBeleg.WantsDefault = true;
                Buchung buchung = GetMyLastBuchung();
                if (buchung != null)
                {
                    dateBeleg.Value = buchung.Datum;
                    OnLeaveBelegDate(dateBeleg, System.EventArgs.Empty);
                }

            }
            else if (menuItemUseNowDatum.Checked && GetContextDateOptions() != 2)
            {
                SetContextDateOptions(2);
                dateBeleg.WantsDefault = false;
                dateBeleg.Value = System.DateTime.Now;
                OnLeaveBelegDate(dateBeleg, System.EventArgs.Empty);
            }
            else
            {
                SetContextDateOptions(0);
                dateBeleg.WantsDefault = false;
            }
            // UpdateFaelligkeiten runs after every change here, including the reset to 0.
            UpdateFaelligkeiten();
        }


        /// <summary>
        /// Uses the same selection pattern as the date options, but the code is stored on the
        /// Bearbeiter and saved to the database.
        /// </summary>
        private void OnPeriodeChanged(object sender, System.EventArgs e)
        {
            Bearbeiter bearbeiter = AppContext.Context.CurrentBearbeiter;

            if (menuItemPeriodeOnlyDatum.Checked && bearbeiter.ContextPeriodeOptions != 1)
            {
                bearbeiter.ContextPeriodeOptions = 1;
            }
            else if (menuItemToPeriodeOnlyDatum.Checked && bearbeiter.ContextPeriodeOptions != 2)
            {
                bearbeiter.ContextPeriodeOptions = 2;
            }
            else
            {
                bearbeiter.ContextPeriodeOptions = 0;
            }
            AppContext.Context.DBContext.SaveBearbeiter(bearbeiter);
        }


        /// <summary>
        /// Code 1 sets WantsDefault and, when there is a last booking, copies its amount and runs
        /// the amount leave handler; anything else resets the code to 0.
        /// </summary>
        private void OnAmountOptionsChanged(object sender, System.EventArgs e)
        {
            if (menuItemUseDefaultBetrag.Checked && GetContextAmountOptions() != 1)
            {
                SetContextAmountOptions(1);
                editBetrag.WantsDefault = true;
                Buchung buchung = GetMyLastBuchung();
                if (buchung != null)
                {
                    editBetrag.Value = buchung.GetBetrag();
                    OnLeaveBetrag(editBetrag, System.EventArgs.Empty);
                }
            }
            else
            {
                SetContextAmountOptions(0);
                editBetrag.WantsDefault = false;
            }
        }

        /// <summary>
        /// Uses the same selection pattern for document-number codes 1 to 3. Code 1 copies the last
        /// number even when it is empty, while codes 2 and 3 skip an empty number; all three set
        /// WantsDefault, and code 0 clears it.
        /// </summary>
        private void OnBelegNrOptionsChanged(object sender, System.EventArgs e)
        {
            if (menuItemUseDefaultBeleg1.Checked && GetContextBelegNrOptions() != 1)
            {
                SetContextBelegNrOptions(1);
                editBelegNumber.WantsDefault = true;
                Buchung buchung = GetMyLastBuchung();
                if (buchung != null)
                {
                    editBelegNumber.Text = buchung.BelegNummer;
                    OnLeaveBelegNummer(editBelegNumber, System.EventArgs.Empty);
                }
            }
            else if (menuItemUseDefaultBeleg2.Checked && GetContextBelegNrOptions() != 2)
            {
                SetContextBelegNrOptions(2);
                editBelegNumber.WantsDefault = true;
                Buchung buchung = GetMyLastBuchung();
                if (buchung != null)
                {
                    string belegnuummerString = buchung.BelegNummer;
                    if (!String.IsNullOrEmpty(belegnuummerString))
                    {
                        editBelegNumber.Text = UtilCol.IncreaseString(belegnuummerString);
                        OnLeaveBelegNummer(editBelegNumber, System.EventArgs.Empty);
                    }
                }
            }
            else if (menuItemUseDefaultBeleg3.Checked && GetContextBelegNrOptions() != 3)
            {
                SetContextBelegNrOptions(3);
                editBelegNumber.WantsDefault = true;
                Buchung buchung = GetMyLastBuchung();
                if (buchung != null)
                {
                    string belegnuummerString = buchung.BelegNummer;
                    if (!String.IsNullOrEmpty(belegnuummerString))
                    {
                        editBelegNumber.Text = UtilCol.DecreaseString(belegnuummerString);
                        OnLeaveBelegNummer(editBelegNumber, System.EventArgs.Empty);
                    }
                }
            }
            else
            {
                SetContextBelegNrOptions(0);
                editBelegNumber.WantsDefault = false;
            }
        }
    }
}
