/*
 * Shows a rate-only version of the currency exchange dialog for one foreign currency on one date,
 * with the amount fields and currency labels hidden. The two-argument constructor puts that
 * currency in the source list and sets the date. It then calls InitializeLists, which adds the
 * base currency (CHF for a Swiss ledger, EUR otherwise) and calls DisplayKurs to fetch the rate
 * from the server into the rate box. OnOK and OnCancel leave the chosen rate in the public Kurs
 * field for the caller.
 */
using Lanvitra.Basis.Objekte;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Lanvitra.Basis.UI.Dialogs
{
  public class CurrencyExchangeImportDialog : CurrencyExchangeDialog
  {
    /// <summary>
    /// Stays null until OK or Cancel runs, so callers read it only after the dialog has closed.
    /// </summary>
    public decimal? Kurs = null;

    private System.ComponentModel.Container components = null;

    public CurrencyExchangeImportDialog()
    {
      InitializeComponent();
      label4.Visible = false;
      editOrigBetrag.Visible = false;
      editOrigBetrag.Enabled = false;
      label5.Visible = false;
      editBetrag.Visible = false;
      editBetrag.Enabled = false;
      labelVonWährung.Visible = false;
      labelNachWährung.Visible = false;
      labelKursStatus.Visible = true;
    }

    public CurrencyExchangeImportDialog(String strWaehrung, DateTime dtDate)
    {
      InitializeComponent();

      comboVonFremdKurs.Items.Clear();
      comboNachBasisKurs.Items.Clear();
      this.Text = this.Text + " vom " + dtDate.ToString("dd.MM.yyyy");
      kursDate.Value = dtDate;
      Waehrung einEintrag = new Waehrung();
      // The currency code is used as both the key and the description, so the combo shows the raw
      // code.
      einEintrag.SetValue(strWaehrung, strWaehrung, 0);
      comboVonFremdKurs.Items.Add(einEintrag);

      comboVonFremdKurs.DisplayMember = nameof(einEintrag.Waehrungsbeschreibung);
      comboVonFremdKurs.SelectedIndex = 0;

      label4.Visible = false;
      editOrigBetrag.Visible = false;
      editOrigBetrag.Enabled = false;
      label5.Visible = false;
      editBetrag.Visible = false;
      editBetrag.Enabled = false;
      labelVonWährung.Visible = false;
      labelNachWährung.Visible = false;
      labelKursStatus.Visible = true;
      editKurs.TabIndex = 0;
      buttonOK.TabIndex = 1;
      buttonCancel.TabIndex = 2;
      // Outside a Swiss ledger the monthly-rate option is hidden and unchecked, so DisplayKurs
      // always asks the server for the rate with false.
      if (!AppContext.Context.FibuIsCH())
      {
        checkMonthKurs.Visible = false;
        checkMonthKurs.Checked = false;
        checkMonthKurs.Enabled = false;
      }
      // Must run last, because DisplayKurs reads the source entry and kursDate set above.
      InitializeLists();
    }

    private void OnCancel(object sender, System.EventArgs e)
    {
      // Cancel yields a neutral rate of 1 instead of leaving Kurs null.
      this.Kurs = 1;
    }


    protected override void InitializeLists()
    {
      m_listNachBasis = new List<Waehrung>();
      if (AppContext.Context.FibuIsCH())
      {
        Waehrung einEintrag = new Waehrung();
        einEintrag.SetValue("CHF", "Schweizer Franken", 0);
        this.m_listNachBasis.Add(einEintrag);
      }
      else
      {
        Waehrung einEintrag  = new Waehrung();
        einEintrag.SetValue("EUR", "Euro", 0);
        this.m_listNachBasis.Add(einEintrag);
      }
      comboNachBasisKurs.Items.AddRange(this.m_listNachBasis.ToArray());

      comboNachBasisKurs.DisplayMember = nameof(Lanvitra.Basis.Objekte.Waehrung.Waehrungsbeschreibung);

      try
      {
        // Any exception from selecting or fetching is swallowed, leaving the rate box as it was.
        comboNachBasisKurs.SelectedIndex = 0;
        DisplayKurs();
      }
      catch (Exception )
      {
        // i.d.R dann, wenn ein Eintrag in den entsprechenden EW-Auswahlwerten
        // ein ungültiger Wert ist bzw. Werte fehlen
      }

    }

    protected override void OnOK(object sender, System.EventArgs e)
    {
      // An empty box with no earlier value gives 1. Text such as "abc" fails TryParse with the
      // current culture, so DialogResult becomes None and focus returns to the box, which keeps
      // the dialog open.
      if(!Kurs.HasValue && string.IsNullOrEmpty(editKurs.Text))
        Kurs = 1;
      else
      {
        decimal decKurs;
        if (!decimal.TryParse(editKurs.Text, out decKurs))
        {
          this.DialogResult = DialogResult.None;
          editKurs.Focus();
          return;
        }
        Kurs = decKurs;
      }

      this.DialogResult = DialogResult.OK;
      Close();

    }


    /// <summary>
    /// Only a change of source currency fetches the rate again. Changing the target or leaving the
    /// rate box does nothing, so a typed rate is never overwritten there.
    /// </summary>
    protected override void OnVonIndexChanged(object sender, System.EventArgs e)
    {
      DisplayKurs();
    }

    protected override void OnNachIndexChanged(object sender, System.EventArgs e)
    { 
    }

    protected override void OnEditKursLeave(object sender, System.EventArgs e)
    {
    }


    /// <summary>
    /// No amount is converted, since both amount fields are hidden and disabled.
    /// </summary>
    protected override void BerechnungNachKurs()
    {
      // Hier nix tun 
      return;
    }

    protected override void DisplayKurs()
    {
      //selectedItem kann null sein, wenn keine Fremdwaehrungen angelegt wurden
      if ((comboNachBasisKurs.SelectedItem != null) && (comboVonFremdKurs.SelectedItem != null))
      {
        Lanvitra.Basis.Objekte.Waehrung einVonEintrag = comboVonFremdKurs.SelectedItem as Lanvitra.Basis.Objekte.Waehrung;
        
        //Spezialfall hier: Immer der selektierte Wert in das Objekt holen!! Bei einem normalen Doppelklick geht mit einem mal
        //einVonEintrag nicht mehr
        AppContext.Context.GetKursFromServer(einVonEintrag, kursDate.Value, checkMonthKurs.Checked, (comboNachBasisKurs.SelectedItem as Lanvitra.Basis.Objekte.Waehrung).m_strKürzel);

        // GetKursFromServer fills the selected object in place, and a non-null m_decEigenKurs
        // takes priority over m_decKurs.
        this.editKurs.Text = (einVonEintrag.m_decEigenKurs != null ? einVonEintrag.m_decEigenKurs : einVonEintrag.m_decKurs).ToString();

      }
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        if (components != null)
        {
          components.Dispose();
        }// if (components != null) 
      }// if (disposing) 
      base.Dispose(disposing);
    }

    #region Vom Windows Form Designer generierter Code
    private void InitializeComponent()
    {
      this.SuspendLayout();
      // 
      // buttonCancel
      // 
      this.buttonCancel.FlatAppearance.BorderSize = 0;
      this.buttonCancel.Click += new System.EventHandler(this.OnCancel);
      // 
      // buttonOK
      // 
      this.buttonOK.FlatAppearance.BorderSize = 0;
      // 
      // CurrencyExchangeImportDialog
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(537, 394);
      this.Name = "CurrencyExchangeImportDialog";
      this.Text = "Währungskurs";
      this.ResumeLayout(false);
      this.PerformLayout();

    }
    #endregion

  }//public class CurrencyExchangeImportDialog : CurrencyExchangeDialog 
}// namespace Lanvitra.Basis.UI.Dialogs 
