/*
 * Shows archived open items (OPs) of personal accounts in an owner-drawn list box, either as an
 * overview of account headers or as the items of one account with document, account and
 * grand-total rows. Data comes from m_hOPList, a map from account to document-keyed groups of OPs.
 * SetOPList and FilterOPList rebuild the list. Mouse, key and search handlers move between the
 * overview and an account view, and push the chosen account to the archive OP form through
 * AppContext. OnDrawItem picks the layout for each row from the runtime type of the list entry,
 * since accounts, OPs and the several sum objects share one list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Lanvitra.Basis.Comparer;
using Lanvitra.Basis.Enums;
using Lanvitra.Basis.Objekte;
using Lanvitra.Basis.Objekte.Konten;
using Lanvitra.Basis.Objekte.OPWesen;
using Lanvitra.Basis.Util;


namespace Lanvitra.Basis.UI.OffenePosten
{
  /// <summary>
  /// A list form whose rows mix PersonenKonto, OP and sum objects, so every handler checks the type
  /// of the selected or drawn item before using it.
  /// </summary>
  public class ArchivOPListForm : OPListForm
  {
    /// <summary>
    /// 1, 2 and 3 pick the comparer in SortOPs; any value above zero shows the OPs of an account as
    /// one flat sorted list, and zero or less keeps them grouped by document with a sum row per
    /// group.
    /// </summary>
    private int iSortOrder;
    /// <summary>
    /// The ID of the account whose OPs are shown, or -1 after InitializeList has built the
    /// overview; FilterOPList and OnKeyDown branch on it being above, below or equal to zero.
    /// </summary>
    private int iCurrentKontoOPsDisplayed;
    /// <summary>
    /// True while the overview is current; InitializeList only rebuilds when a SetOPList or
    /// FilterOPList call has set it to false.
    /// </summary>
    private bool bInitialList;
    public bool FromOPToKto { get; set; }
    /// <summary>
    /// The account last opened by double click, kept so SetOldSelectionPersKonto can reselect it
    /// once the overview has been rebuilt.
    /// </summary>
    private PersonenKonto lastSelectedPersKonto;

    public ArchivOPListForm(OPListLocation myLocation) : base(myLocation)
    {
      // Starts sorted by the first comparer, so an account opens as a flat list and not grouped by
      // document.
      this.iSortOrder = 1;
      this.iLastFoundIndex = 0;
      FromOPToKto = false;
      // Starting as true makes InitializeList do nothing until a list has been built by SetOPList
      // or FilterOPList.
      this.bInitialList = true;

      InitializeComponent();

      listBox.SelectionMode = SelectionMode.One;
    }

    /// <summary>
    /// Takes effect only on the next SetOPList or FilterOPList call; the current rows are not
    /// reordered.
    /// </summary>
    public void SetSorting(int iSorting)
    {
      this.iSortOrder = iSorting;
    }

    /// <summary>
    /// Returns true if a selection was cleared and false if none existed; OnKeyDown uses false to
    /// mean that Escape should leave the account view.
    /// </summary>
    public bool UnSelectItemInListBox()
    {
      if (listBox.SelectedItem != null)
      {
        listBox.SelectedIndex = -1;
        return true;
      }
      return false;

    }

    /// <summary>
    /// Matches by account ID instead of by reference, so the account is found again even if the
    /// list holds a different object for it. The remembered account is cleared whenever one was
    /// set, even without a match, so a later overview does not select it again.
    /// </summary>
    public bool SetOldSelectionPersKonto()
    {

      if (this.lastSelectedPersKonto != null)
      {
        for (int i = 0; i < listBox.Items.Count; i++)
        {
          if (listBox.Items[i] is PersonenKonto)
          {
            PersonenKonto item = listBox.Items[i] as PersonenKonto;
            if (item.ID == this.lastSelectedPersKonto.ID)
            {
              listBox.SelectedIndex = i;
              break;
            }
          }
        }
        this.lastSelectedPersKonto = null;
        return true;

      }
      return false;
    }

	/// <summary>
	/// Rebuilds the overview with one header row per account and no OPs or sums. It returns without
	/// changes when there is no data or when the overview is already shown.
	/// </summary>
	public override void InitializeList()
	{
	  if (m_hOPList == null)
	  {
		return;
	  }
	  if (this.bInitialList)
	  {
		return;
	  }

	  // -1 marks the overview, which FilterOPList and OnKeyDown test for.
	  iCurrentKontoOPsDisplayed = -1;
	  listBox.BeginUpdate();

	  listBox.Items.Clear();
	  foreach (KeyValuePair<PersonenKonto, SortedDictionary<string, LinkedList<OP>>> item in m_hOPList)
	  {
		listBox.Items.Add(item.Key);
	  }

	  listBox.EndUpdate();

	  blockHeader.TextRight = "";

	  this.bInitialList = true;

      // Runs after bInitialList is set, so reselecting an account here changes the selection only
      // and does not rebuild the list.
      SetOldSelectionPersKonto();

	}

    /// <summary>
    /// If the ID is not in m_hOPList, SetOPList(iKonto) leaves the list and
    /// iCurrentKontoOPsDisplayed as they were, and the account sent below comes from that earlier
    /// view.
    /// </summary>
    public void SetOPList(int iKonto, bool bFromForm)
    {
      this.SetOPList(iKonto);

      if (bFromForm && this.iCurrentKontoOPsDisplayed > 0)
      {
        PersonenKonto hSelKtoToSend = null;
        // The account header is the first PersonenKonto in the list, since SetOPList adds it
        // before the OPs.
        foreach (object item in listBox.Items)
        {
          if (item is PersonenKonto)
          {
            hSelKtoToSend = item as PersonenKonto;
            break;
          }
        }
        ((ArchivOPForm)AppContext.Context.GetArchivOPForm()).CurrentKonto = hSelKtoToSend;

      }
    }


  /// <summary>
  /// Replaces the list with one account: a header row, its OPs, then an account sum and a
  /// grand-total row. The ID is checked first so that an unknown ID leaves the current list on
  /// screen. With iSortOrder 0 and groups "R1" with two OPs and "R2" with one OP, the rows are
  /// Konto, OP, OP, SummeBeleg(R1, 2), OP, SummeBeleg(R2, 1), SummeKonto, SummeAll.
  /// </summary>
  public void SetOPList(int iKonto)
    {
      if (m_hOPList == null)
      {
        return;
      }

      bool bFound = false;
      foreach (KeyValuePair<PersonenKonto, SortedDictionary<string, LinkedList<OP>>> item in m_hOPList)
      {
        if (item.Key.ID == iKonto)
        {
          bFound = true;
          break;
        }
      }
      if (!bFound)
      {
        return;
      }

      listBox.BeginUpdate();
      listBox.Items.Clear();

      // Alternates from OP to OP and is stored on each OP as bBackColor, so neighbouring items get
      // different values.
      bool bFirst = true;
      SummeAll hSumAll = new SummeAll();

      foreach (KeyValuePair<PersonenKonto, SortedDictionary<string, LinkedList<OP>>> item in m_hOPList)
      {
        if (item.Key.ID != iKonto)
        {
          continue;
        }
        decimal decSumAll = 0;
        listBox.Items.Add(item.Key);

        // A flat sorted list has no per-document sums, only the account sum.
        if (this.iSortOrder > 0)
        {
          List<OP> lstSorted = SortOPs(item.Value);
          foreach (OP hOP in lstSorted)
          {
            listBox.Items.Add(hOP);
            hOP.bBackColor = bFirst;
            bFirst = !bFirst;

            decSumAll += GetOPBetrag(hOP);

            hSumAll.m_iOPCount++;
          }
          SummeKonto hSumKonto = new SummeKonto()
          {
            m_decSumme = decSumAll,
            m_hKonto = item.Key
          };
          listBox.Items.Add(hSumKonto);

          hSumAll.m_decSumme += decSumAll;
        }
        else
        {
          // The dictionary is keyed by document, so groups come in key order and each ends with a
          // SummeBeleg. OnDrawItem writes text only for groups of two or more OPs.
          foreach (KeyValuePair<string, LinkedList<OP>> subitem in item.Value)
          {
            decimal decSumBel = 0;
            foreach (OP hOP in subitem.Value)
            {
              listBox.Items.Add(hOP);
              hOP.bBackColor = bFirst;
              bFirst = !bFirst;

              decSumBel += GetOPBetrag(hOP);
              hSumAll.m_iOPCount++;
            }

            SummeBeleg hSumBel = new SummeBeleg()
            {
              m_decSumme = decSumBel,
              m_strBeleg = subitem.Key,
              m_hKonto = item.Key,
              m_iOPCount = subitem.Value.Count
            };
            listBox.Items.Add(hSumBel);

            decSumAll += decSumBel;
          }
          SummeKonto hSumKonto = new SummeKonto()
          {
            m_decSumme = decSumAll,
            m_hKonto = item.Key
          };
          listBox.Items.Add(hSumKonto);

          hSumAll.m_decSumme += decSumAll;
        }
      }
      // The account was found above, so the map is not empty here and the grand-total row is
      // always added.
      if (this.m_hOPList.Count > 0)
      {
        listBox.Items.Add(hSumAll);
      }

      listBox.EndUpdate();

      this.iCurrentKontoOPsDisplayed = iKonto;
      // With five OPs shown, the header reads "5 OPs".
      this.blockHeader.TextRight = String.Format(hSumAll.m_iOPCount.ToString() + " OPs");

      // Clearing the flag lets a later InitializeList rebuild the overview.
      this.bInitialList = false;
    }

    /// <summary>
    /// Filters by account text and OP text. Within an open account only its own OPs are searched,
    /// and from the overview the OPs of every account are searched. With both texts empty it simply
    /// restores the current view.
    /// </summary>
    public void FilterOPList(string strKtoSearchText, string strOPSearchText)
    {
      if (this.iCurrentKontoOPsDisplayed > 0 && string.IsNullOrEmpty(strKtoSearchText) && string.IsNullOrEmpty(strOPSearchText))
      {
        SetOPList(this.iCurrentKontoOPsDisplayed);
        return;
      }

      // When iCurrentKontoOPsDisplayed is 0, as before any list was built, neither shortcut
      // applies and the method goes on to filter with empty texts.
      if (this.iCurrentKontoOPsDisplayed < 0 && string.IsNullOrEmpty(strKtoSearchText) && string.IsNullOrEmpty(strOPSearchText))
      {
        InitializeList();
        return;
      }

      if (m_hOPList == null)
      {
        return;
      }

      listBox.BeginUpdate();
      listBox.Items.Clear();
      bool bFirst = true;
      SummeAll hSumAll = new SummeAll();

      foreach (KeyValuePair<PersonenKonto, SortedDictionary<string, LinkedList<OP>>> item in m_hOPList)
      {
        decimal decSumAll = 0;
        bool bValidatedKonto = false;
        bool bValidatedOP = false;
        // The open account keeps its header whatever the account text, so filtering OPs does not
        // hide the account being viewed.
        if (this.iCurrentKontoOPsDisplayed > 0 && item.Key.ID == this.iCurrentKontoOPsDisplayed)
        {
          listBox.Items.Add(item.Key);
          bValidatedKonto = true;
        }
        else if (item.Key.ContainsSearchterm(strKtoSearchText))
        {
          listBox.Items.Add(item.Key);
          bValidatedKonto = true;
        }

        // In the overview this runs for every account, so matching OPs are listed even under
        // accounts whose header was not added.
        if (this.iCurrentKontoOPsDisplayed <= 0 || (this.iCurrentKontoOPsDisplayed > 0 && item.Key.ID == this.iCurrentKontoOPsDisplayed))
        {
          // The flat sorted variant adds no document sums, only OPs.
          if (this.iSortOrder > 0)
          {
            List<OP> lstSorted = SortOPs(item.Value);
            foreach (OP hOP in lstSorted)
            {
              if (hOP.ContainsSearchterm(strOPSearchText))
              {
                listBox.Items.Add(hOP);
                hOP.bBackColor = bFirst;
                bFirst = !bFirst;

                decSumAll += GetOPBetrag(hOP);
                hSumAll.m_iOPCount++;
                bValidatedOP = true;
              }
            }
          }
          else
          {
            foreach (KeyValuePair<string, LinkedList<OP>> subitem in item.Value)
            {
              int iWritten = 0;
              decimal decSumBel = 0;
              foreach (OP hOP in subitem.Value)
              {
                if (hOP.ContainsSearchterm(strOPSearchText))
                {
                  listBox.Items.Add(hOP);
                  hOP.bBackColor = bFirst;
                  bFirst = !bFirst;

                  decSumBel += GetOPBetrag(hOP);
                  hSumAll.m_iOPCount++;
                  iWritten++;
                  bValidatedOP = true;
                }
              }
              // A document sum appears only with two or more hits; amount and count are those of
              // the matching items.
              if (iWritten > 1)
              {
                SummeBeleg hSumBel = new SummeBeleg()
                {
                  m_decSumme = decSumBel,
                  m_strBeleg = subitem.Key,
                  m_hKonto = item.Key,
                  m_iOPCount = iWritten
                };
                listBox.Items.Add(hSumBel);
              }
              // Groups with no hits add zero, so the account sum covers matching OPs only.
              decSumAll += decSumBel;
            }
          }
        }

        // An account sum needs both a header and at least one matching OP, so a header alone or
        // OPs alone get no sum row.
        if (bValidatedKonto && bValidatedOP)
        {
          SummeKonto hSumKonto = new SummeKonto()
          {
            m_decSumme = decSumAll,
            m_hKonto = item.Key
          };
          listBox.Items.Add(hSumKonto);
        }

        // Added for every account, so the grand total also includes OPs listed without a header.
        hSumAll.m_decSumme += decSumAll;
      }

      if (hSumAll.m_iOPCount > 0)
      {
        listBox.Items.Add(hSumAll);
      }
      listBox.EndUpdate();
      if (hSumAll.m_iOPCount > 0)
      {
        this.blockHeader.TextRight = String.Format(hSumAll.m_iOPCount.ToString() + " OPs");
      }
      else
      {
        this.blockHeader.TextRight = "";
      }
      // A lone account header means its account matched and no OP did; that account is then opened
      // in full and passed to the form.
      if (listBox.Items.Count == 1 && listBox.Items[0] is PersonenKonto)
      {
        PersonenKonto hSelKtoToSend = listBox.Items[0] as PersonenKonto;
        this.SetOPList(hSelKtoToSend.ID);
        ((ArchivOPForm)AppContext.Context.GetArchivOPForm()).CurrentKonto = hSelKtoToSend;
      }
      this.bInitialList = false;
    }

    /// <summary>
    /// Passes the selected account to the archive OP form, then finds the clicked row. A click
    /// below the last row counts as a click on no row, which clears the selection.
    /// </summary>
    protected override void OnMouseDown(object sender, MouseEventArgs e)
    {
      if (listBox.SelectedItem is PersonenKonto)
      {
        PersonenKonto hSelKtoToSend = listBox.SelectedItem as PersonenKonto;
        ((ArchivOPForm)AppContext.Context.GetArchivOPForm()).CurrentKonto = hSelKtoToSend;
      }
      if (listBox.Items.Count == 0)
      {
        return;
      }
      int iIndex = listBox.IndexFromPoint(e.X, e.Y);

      // IndexFromPoint gives the last index for points below the list's items, so the click is
      // compared with the bottom of that row.
      if (iIndex == listBox.Items.Count - 1)
      {
        Rectangle r = listBox.GetItemRectangle(listBox.Items.Count - 1);
        if (e.Y > r.Bottom)
        {
          iIndex = -1;
        }
      }

      // 65535 is handled like -1, as no row hit.
      if (iIndex == -1 || iIndex == 65535)
      {
        if (listBox.SelectionMode != SelectionMode.None)
        {
          listBox.SelectedIndex = -1;
          SelectionChange();
        }
        return;
      }

      if (e.Button == MouseButtons.Left)
      {
        // The clicked row is only acted on when it is already selected; a left click on any other
        // row clears the current Buchung through AppContext.
        if (listBox.SelectedIndices.Contains(iIndex))
        {
          DisplayBeleg(iIndex, true);
        }
        else
        {
          AppContext.Context.SetCurrentBuchung(null, false);
        }
      }
    }

    /// <summary>
    /// Double-clicking an account or an OP narrows the list to that account. SetOPList rebuilds the
    /// rows, so an OP is looked up again by Equals and reselected at its new index.
    /// </summary>
    protected override void OnMouseDoubleClick(object sender, MouseEventArgs e)
    {
      if (listBox.SelectedItem is PersonenKonto)
      {
        PersonenKonto hSelKto = listBox.SelectedItem as PersonenKonto;
        this.SetOPList(hSelKto.ID);
        ((ArchivOPForm)AppContext.Context.GetArchivOPForm()).CurrentKonto = hSelKto;

        // Remembered so that leaving with Escape reselects this account in the overview.
        this.lastSelectedPersKonto = hSelKto;
      }
      if (listBox.SelectedItem is OP)
      {
        OP hOP = listBox.SelectedItem as OP;
        this.SetOPList(hOP.m_hPersKonto.ID);
        ((ArchivOPForm)AppContext.Context.GetArchivOPForm()).CurrentKonto = hOP.m_hPersKonto;

        for (int i = 0; i < listBox.Items.Count; i++)
        {
          if (listBox.Items[i] is OP)
          {
            OP item = listBox.Items[i] as OP;
            if (item.Equals(hOP))
            {
              listBox.SelectedIndex = i;
              break;
            }
          }
        }
      }
    }

	/// <summary>
	/// Each key press first closes an open Buchung, then an open report, and only when neither is
	/// open does Escape act on the list.
	/// </summary>
	protected override void OnKeyDown(object sender, KeyEventArgs e)
	{
	  if (AppContext.Context.CurrentBuchung != null)
	  {
		AppContext.Context.SetCurrentBuchung(null, true);
		return;
	  }
	  if (AppContext.Context.CurrentReport != null)
	  {
		AppContext.Context.CurrentReport = null;
		return;
	  }
	  if (e.KeyCode == Keys.Escape)
	  {
		if (listBox.SelectionMode != SelectionMode.None)
		{
		  // A first Escape clears the selection. A second one, with nothing selected, goes back to
		  // the overview and resets the form's account and filter. InitializeList still does
		  // nothing if the overview is already shown.
		  if (!this.UnSelectItemInListBox())
		  {
			InitializeList();
			((ArchivOPForm)AppContext.Context.GetArchivOPForm()).CurrentKonto = null;
			((ArchivOPForm)AppContext.Context.GetArchivOPForm()).ResetFilter();
		  }
		}
	  }
	}

    /// <summary>
    /// Left empty so that selection changes, including the call from OnMouseDown, trigger nothing
    /// on this form.
    /// </summary>
    protected override void SelectionChange()
    {
    }

    /// <summary>
    /// Flattens all document groups in key order into one new list, then sorts it by the comparer
    /// for iSortOrder. Any other value returns the items in key order.
    /// </summary>
    public List<OP> SortOPs(SortedDictionary<string, LinkedList<OP>> hOPs)
    {
      List<OP> lstUnsorted = new List<OP>();
      foreach (KeyValuePair<string, LinkedList<OP>> item in hOPs)
      {
        foreach (OP subitem in item.Value)
        {
          lstUnsorted.Add(subitem);
        }
      }

      if (this.iSortOrder == 1)
      {
        lstUnsorted.Sort(new OPRechComparer());
      }
      else if (this.iSortOrder == 2)
      {
        lstUnsorted.Sort(new OPDatumComparer());
      }
      else if (this.iSortOrder == 3)
      {
        lstUnsorted.Sort(new OPAusgeziffertComparer());
      }

      return lstUnsorted;
    }

    /// <summary>
    /// Selects the first account or OP, from the top, whose search test matches, and records its
    /// index for JumpToNextEntry. An empty search returns true without moving.
    /// </summary>
    public bool JumpToEntry(string strSearch, bool isKto)
    {
      if (string.IsNullOrEmpty(strSearch))
      {
        return true;
      }

      if (listBox.Items.Count > 0)
      {
        if (isKto)
        {
          for (int i = 0; i < listBox.Items.Count; i++)
          {
            if (listBox.Items[i] is PersonenKonto)
            {
              PersonenKonto item = listBox.Items[i] as PersonenKonto;
              if (item.ContainsSearchterm(strSearch))
              {
                listBox.SelectedIndex = i;
                this.iLastFoundIndex = i;
                return true;
              }
            }
          }
        }
        else
        {
          for (int i = 0; i < listBox.Items.Count; i++)
          {
            if (listBox.Items[i] is OP)
            {
              OP item = listBox.Items[i] as OP;
              if (item.ContainsSearchterm(strSearch))
              {
                listBox.SelectedIndex = i;
                this.iLastFoundIndex = i;
                return true;
              }
            }
          }
        }
      }
      return false;
    }

    /// <summary>
    /// Continues after the last hit and, when nothing lies below it, starts again from the top
    /// through JumpToEntry, so repeated calls cycle through all hits.
    /// </summary>
    public bool JumpToNextEntry(string strSearch, bool isKto)
    {
      if (string.IsNullOrEmpty(strSearch))
      {
        return true;
      }

      if (listBox.Items.Count > 0)
      {
        if (isKto)
        {
          for (int i = this.iLastFoundIndex + 1; i < listBox.Items.Count; i++)
          {
            if (listBox.Items[i] is PersonenKonto)
            {
              PersonenKonto item = listBox.Items[i] as PersonenKonto;
              if (item.ContainsSearchterm(strSearch))
              {
                listBox.SelectedIndex = i;
                this.iLastFoundIndex = i;
                return true;
              }
            }
          }
        }
        else
        {
          for (int i = this.iLastFoundIndex + 1; i < listBox.Items.Count; i++)
          {
            if (listBox.Items[i] is OP)
            {
              OP item = listBox.Items[i] as OP;
              if (item.ContainsSearchterm(strSearch))
              {
                listBox.SelectedIndex = i;
                this.iLastFoundIndex = i;
                return true;
              }
            }
          }
        }
      }
      return JumpToEntry(strSearch, isKto);
    }

    /// <summary>
    /// Draws one row according to the type of its item. Amounts are right-aligned to the right edge
    /// of their column label: with labelSoll at x 300, width 80, and text 45 pixels wide, drawing
    /// starts at 335.
    /// </summary>
    protected override void OnDrawItem(object sender, DrawItemEventArgs e)
    {
      if (e.Index == -1)
      {
        return;
      }
      // The fill starts at x 0 and covers the visible width plus HorizontalExtent, so the
      // background still spans the row after horizontal scrolling.
      Rectangle r = e.Bounds;
      r.X = 0;
      r.Width = listBox.Width + listBox.HorizontalExtent; ;

      e.Graphics.DrawString(".", listBox.Font, Brushes.White, 0, 0);

      try
      {
        if (listBox.Items[e.Index] is OP)
        {

          OP hOP = listBox.Items[e.Index] as OP;
          // True when the status is none of the eight listed; it adds "-" to the dunning mark in
          // the debtor view and gives "Z" in the creditor view.
          bool bIsZahlung = !(hOP.m_status == OPStatusEnum.OP_KZ_ZAHLUNG ||
                            hOP.m_status == OPStatusEnum.OP_KZ_MAHN1 ||
                            hOP.m_status == OPStatusEnum.OP_KZ_MAHN2 ||
                            hOP.m_status == OPStatusEnum.OP_KZ_MAHN3 ||
                            hOP.m_status == OPStatusEnum.OP_EUBUCHUNG ||
                            hOP.m_status == OPStatusEnum.OP_STORNO ||
                            hOP.m_status == OPStatusEnum.OP_SOLLSTELLUNG ||
                            hOP.m_status == OPStatusEnum.OP_KZ_VERRECHNET);
          if ((e.State & DrawItemState.Selected) == DrawItemState.Selected && listBox.SelectionMode != SelectionMode.None)
          {
            e.Graphics.FillRectangle(new SolidBrush(m_SelectionColor), r);
          }
          else
          {
            e.Graphics.FillRectangle(new SolidBrush(Color.White), r);
          }

          e.Graphics.DrawString(hOP.m_strBelegNumber, listBox.Font, Brushes.Black, 8, r.Y + 1);

                    decimal? decSoll = hOP.m_decBetragSoll != null ? (decimal)hOP.m_decBetragSoll : (decimal?)null;
                    decimal? decHaben = hOP.m_decBetragHaben != null ? (decimal)hOP.m_decBetragHaben : (decimal?)null;
                    if (decSoll != null)
                    {
                        Size size = TextRenderer.MeasureText(e.Graphics, string.Format("{0:F2}", decSoll), listBox.Font);
                        e.Graphics.DrawString(String.Format("{0:F2}", decSoll), listBox.Font, Brushes.Black, labelSoll.Location.X + labelSoll.Width - size.Width, r.Y + 1);
                    }
                    if (decHaben != null)
                    {
                        Size size = TextRenderer.MeasureText(e.Graphics, string.Format("{0:F2}", decHaben), listBox.Font);
                        e.Graphics.DrawString(String.Format("{0:F2}", decHaben), listBox.Font, Brushes.Black, labelHaben.Location.X + labelHaben.Width - size.Width, r.Y + 1);
                    }
                    if (hOP.m_dtDate != null)
                    {
                        Size size = TextRenderer.MeasureText(e.Graphics, hOP.m_dtDate.Value.ToString("dd.MM.yy"), listBox.Font);
                        e.Graphics.DrawString(hOP.m_dtDate.Value.ToString("dd.MM.yy"), listBox.Font, Brushes.Black, labelDate.Location.X + labelDate.Width - size.Width, r.Y + 1);
                    }
                    if (hOP.m_dtFaelligBrutto != null)
                    {
                        Size size = TextRenderer.MeasureText(e.Graphics, hOP.m_dtFaelligBrutto.Value.ToString("dd.MM.yy"), listBox.Font);
                        e.Graphics.DrawString(hOP.m_dtFaelligBrutto.Value.ToString("dd.MM.yy"), listBox.Font, Brushes.Black, labelFaellig.Location.X + labelFaellig.Width - size.Width, r.Y + 1);
                    }
                    if (hOP.m_dtFaelligSkonto != null)
                    {
                        Size size = TextRenderer.MeasureText(e.Graphics, hOP.m_dtFaelligSkonto.Value.ToString("dd.MM.yy"), listBox.Font);
                        e.Graphics.DrawString(hOP.m_dtFaelligSkonto.Value.ToString("dd.MM.yy"), listBox.Font, Brushes.Black, labelFaelligSkonto.Location.X + labelFaelligSkonto.Width - size.Width, r.Y + 1);
                    }
                    if (hOP.m_bInPool != false)
                    {
                        e.Graphics.DrawString("P", listBox.Font, Brushes.Black, labelPool.Location.X, r.Y + 1);
                    }


                    // The debtor view shows the highest dunning level set, as "[2]", or "[2-]"
                    // when bIsZahlung is true; no dunning date gives an empty mark.
                    string strMahn;
                    if (this.m_bShowDebitorNotKreditor)
                    {
                        if (hOP.m_dtMahn3 != null)
                        {
                            strMahn = "3";
                        }
                        else if (hOP.m_dtMahn2 != null)
                        {
                            strMahn = "2";
                        }
                        else if (hOP.m_dtMahn1 != null)
                        {
                            strMahn = "1";
                        }
                        else
                        {
                            strMahn = "0";
                        }
                        if (strMahn.Equals("0"))
                        {
                            strMahn = "";
                        }
                        else
                        {
                            strMahn = "[" + strMahn + (bIsZahlung ? "-" : "") + "]";
                        }
                    }
                    else
                    {
                        strMahn = bIsZahlung ? "Z" : "";
                    }
                    e.Graphics.DrawString(strMahn, listBox.Font, Brushes.Black, labelMahn.Location.X, r.Y + 1);

          Size size1 = TextRenderer.MeasureText(e.Graphics, hOP.m_strBuchungstext, listBox.Font);
          e.Graphics.DrawString(hOP.m_strBuchungstext, listBox.Font, Brushes.Black, labelText.Location.X, r.Y + 1);
          // Widens the horizontal scroll range when the booking text runs past it, so long texts
          // can be scrolled to.
          if (listBox.HorizontalExtent < labelText.Location.X + size1.Width)
          {
            listBox.HorizontalExtent = labelText.Location.X + size1.Width;
          }

          if (hOP.SkontoBetrag != null)
          {
            Size size = TextRenderer.MeasureText(e.Graphics, String.Format("{0:F2}", hOP.SkontoBetrag * (-1)), listBox.Font);
            if (hOP.m_decBetragHaben != null)
            {
              e.Graphics.DrawString(String.Format("{0:F2}", hOP.SkontoBetrag * (-1)), listBox.Font, Brushes.Black, labelHaben.Location.X + labelHaben.Width - size.Width, r.Y + 24);
            }
            else
            {
              e.Graphics.DrawString(String.Format("{0:F2}", hOP.SkontoBetrag * (-1)), listBox.Font, Brushes.Black, labelSoll.Location.X + labelSoll.Width - size.Width, r.Y + 24);
            }
            e.Graphics.DrawString(hOP.m_decSkonto.ToString() + "% Skonto", listBox.Font, Brushes.Black, labelText.Location.X, r.Y + 24);
          }

          if (hOP.m_decPartPayment != 0)
          {
            Size size = TextRenderer.MeasureText(e.Graphics, String.Format("{0:F2}", hOP.m_decPartPayment), listBox.Font);
            e.Graphics.DrawString(String.Format("{0:F2}", hOP.m_decPartPayment), listBox.Font, Brushes.Black, labelHaben.Location.X + labelHaben.Width - size.Width, r.Y + 24);
            // Picks which of the two payment amounts is shown in the part-payment text, based on
            // the view and whether ZahlBetragHaben is set.
            if (this.m_bShowDebitorNotKreditor && hOP.ZahlBetragHaben != null || !this.m_bShowDebitorNotKreditor && hOP.ZahlBetragHaben == null)
            {
              e.Graphics.DrawString(String.Format("Teilzahlung {0:F2}", hOP.ZahlBetragSoll), listBox.Font, Brushes.Black, labelText.Location.X, r.Y + 24);
            }
            else
            {
              e.Graphics.DrawString(String.Format("Teilzahlung {0:F2}", hOP.ZahlBetragHaben), listBox.Font, Brushes.Black, labelText.Location.X, r.Y + 24);
            }
          }

          Pen p = new Pen(Color.LightGray);
          p.Width = 1;
          e.Graphics.DrawLine(p, 0, r.Bottom - 1, r.Right, r.Bottom - 1);
        }
        else if (listBox.Items[e.Index] is SummeBeleg)
        {
          SummeBeleg hSumBel = listBox.Items[e.Index] as SummeBeleg;

          // Groups with one OP get only the yellow separator line and no sum text.
          if (hSumBel.m_iOPCount > 1)
          {
            if ((e.State & DrawItemState.Selected) == DrawItemState.Selected && listBox.SelectionMode != SelectionMode.None)
            {
              e.Graphics.FillRectangle(new SolidBrush(m_SelectionColor), r);
            }
            else
            {
              e.Graphics.FillRectangle(new SolidBrush(Color.White), r);
            }

            e.Graphics.DrawString(hSumBel.m_strBeleg, listBox.Font, Brushes.Black, 8, r.Y + 2);

            Size size = TextRenderer.MeasureText(e.Graphics, String.Format("{0:F2}", hSumBel.m_decSumme), listBox.Font);
            // Debtor view: values of zero or more go to Soll and negative ones to Haben; the
            // creditor view reverses this, so -120.00 there is shown under Soll.
            if (this.m_bShowDebitorNotKreditor && hSumBel.m_decSumme >= 0 || (!this.m_bShowDebitorNotKreditor && hSumBel.m_decSumme < 0))
            {
              e.Graphics.DrawString(String.Format("{0:F2}", hSumBel.m_decSumme), listBox.Font, Brushes.Black, labelSoll.Location.X + labelSoll.Width - size.Width, r.Y + 2);
            }
            else
            {
              e.Graphics.DrawString(String.Format("{0:F2}", hSumBel.m_decSumme), listBox.Font, Brushes.Black, labelHaben.Location.X + labelHaben.Width - size.Width, r.Y + 2);
            }

                        e.Graphics.DrawString(Global.RES("IDS_SUM_BELEG"), listBox.Font, Brushes.Black, labelDate.Location.X, r.Y + 2);
          }

          Pen p = new Pen(Color.Yellow);
          p.Width = 2;
          e.Graphics.DrawLine(p, 0, r.Bottom - 1, r.Right, r.Bottom - 1);
        }
        else if (listBox.Items[e.Index] is PersonenKonto)
        {
          PersonenKonto hPersKonto = listBox.Items[e.Index] as PersonenKonto;

          if ((e.State & DrawItemState.Selected) == DrawItemState.Selected && listBox.SelectionMode != SelectionMode.None)
          {
            e.Graphics.FillRectangle(new SolidBrush(m_SelectionColor), r);
          }
          else
          {
            e.Graphics.FillRectangle(new SolidBrush(Color.FromArgb(236, 255, 236)), r);
          }

          Font hBold = new Font(listBox.Font, FontStyle.Regular);
          e.Graphics.DrawString(hPersKonto.ID.ToString(), hBold, Brushes.Black, 8, r.Y + 1);
          // Joins name, postal code with place, and street into one header line, drawn from the
          // right edge of the document column.
          string strPersKonto = UtilCol.Concat(hPersKonto.DisplayName, new string[] { ", ", UtilCol.Concat(hPersKonto.PLZ, " ", hPersKonto.Ort), ", ", hPersKonto.Strasse });
          e.Graphics.DrawString(strPersKonto, hBold, Brushes.Black, labelBeleg.Width, r.Y + 1);
        }
        else if (listBox.Items[e.Index] is SummeKonto)
        {
          SummeKonto hSumKonto = listBox.Items[e.Index] as SummeKonto;

          if ((e.State & DrawItemState.Selected) == DrawItemState.Selected && listBox.SelectionMode != SelectionMode.None)
          {
            e.Graphics.FillRectangle(new SolidBrush(m_SelectionColor), r);
          }
          else
          {
            e.Graphics.FillRectangle(new SolidBrush(Color.White), r);
          }

          Font hBold = new Font(listBox.Font, FontStyle.Regular);
          Size size = TextRenderer.MeasureText(e.Graphics, String.Format("{0:F2}", hSumKonto.m_decSumme), hBold);
          if (this.m_bShowDebitorNotKreditor && hSumKonto.m_decSumme >= 0 || (!this.m_bShowDebitorNotKreditor && hSumKonto.m_decSumme < 0))
          {
            e.Graphics.DrawString(String.Format("{0:F2}", hSumKonto.m_decSumme), hBold, Brushes.Black, labelSoll.Location.X + labelSoll.Width - size.Width, r.Y + 2);
          }
          else
          {
            e.Graphics.DrawString(String.Format("{0:F2}", hSumKonto.m_decSumme), hBold, Brushes.Black, labelHaben.Location.X + labelHaben.Width - size.Width, r.Y + 2);
          }
          string strHSD = UtilCol.Concat(Global.RES("IDS_SUM") + " " + hSumKonto.m_hKonto.DisplayName, ", ", UtilCol.Concat(hSumKonto.m_hKonto.PLZ, " ", hSumKonto.m_hKonto.Ort));
          e.Graphics.DrawString(strHSD, listBox.Font, Brushes.Black, labelDate.Location.X, r.Y + 2);

          Pen p = new Pen(Color.FromArgb(127, 146, 160));
          p.Width = 2;
          e.Graphics.DrawLine(p, 0, r.Bottom - 1, r.Right, r.Bottom - 1);
        }
        else if (listBox.Items[e.Index] is SummeAll)
        {
          SummeAll hSumAll = listBox.Items[e.Index] as SummeAll;

          if ((e.State & DrawItemState.Selected) == DrawItemState.Selected && listBox.SelectionMode != SelectionMode.None)
          {
            e.Graphics.FillRectangle(new SolidBrush(m_SelectionColor), r);
          }
          else
          {
            e.Graphics.FillRectangle(new SolidBrush(Color.FromArgb(236, 255, 236)), r);
          }

          Font hBold = new Font(listBox.Font, FontStyle.Regular);
          Size size = TextRenderer.MeasureText(e.Graphics, String.Format("{0:F2}", hSumAll.m_decSumme), hBold);
          if (this.m_bShowDebitorNotKreditor && hSumAll.m_decSumme >= 0 || (!this.m_bShowDebitorNotKreditor && hSumAll.m_decSumme < 0))
          {
            e.Graphics.DrawString(String.Format("{0:F2}", hSumAll.m_decSumme), hBold, Brushes.Black, labelSoll.Location.X + labelSoll.Width - size.Width, r.Y + 2);
          }
          else
          {
            e.Graphics.DrawString(String.Format("{0:F2}", hSumAll.m_decSumme), hBold, Brushes.Black, labelHaben.Location.X + labelHaben.Width - size.Width, r.Y + 2);
          }
          string strSum = Global.RES("IDS_SUM_ALL_OP");
          e.Graphics.DrawString(strSum, listBox.Font, Brushes.Black, labelDate.Location.X, r.Y + 2);

          Pen p = new Pen(Color.FromArgb(127, 146, 160));
          p.Width = 2;
          e.Graphics.DrawLine(p, 0, r.Bottom - 1, r.Right, r.Bottom - 1);
        }
        else if (listBox.Items[e.Index] is UStVA)
        {
          UStVA hUStVA = listBox.Items[e.Index] as UStVA;

          if ((e.State & DrawItemState.Selected) == DrawItemState.Selected && listBox.SelectionMode != SelectionMode.None)
          {
            e.Graphics.FillRectangle(new SolidBrush(m_SelectionColor), r);
          }
          else
          {
            if (hUStVA.bBackColor)
            {
              e.Graphics.FillRectangle(new SolidBrush(Color.FromArgb(241, 245, 250)), r);
            }
            else
            {
              e.Graphics.FillRectangle(new SolidBrush(Color.White), r);
            }
          }
          
          // The returned value is split by 100 into quotient and remainder, so 2403 with ID 7 is
          // drawn as "UStVA 24/03-7".
          int iMonthYear = AppContext.Context.DBContext.GetMonthYearFromPeriode(hUStVA.Year, hUStVA.Month);
          e.Graphics.DrawString(String.Format("UStVA {0}/{1:D2}-{2}", iMonthYear/100, iMonthYear%100, hUStVA.ID), listBox.Font, Brushes.Black, 8, r.Y + 1);

          if (hUStVA.Betrag != null)
          {
            Size size = TextRenderer.MeasureText(e.Graphics, String.Format("{0:F2}", hUStVA.ZahlBetrag), listBox.Font);
            e.Graphics.DrawString(String.Format("{0:F2}", Convert.ToDecimal(hUStVA.ZahlBetrag)), listBox.Font, Brushes.Black, labelHaben.Location.X + labelHaben.Width - size.Width, r.Y + 1);
          }
          if (hUStVA.ZahlDatum != null)
          {
            Size size = TextRenderer.MeasureText(e.Graphics, hUStVA.ZahlDatum.Value.ToString("dd.MM.yy"), listBox.Font);
            e.Graphics.DrawString(hUStVA.ZahlDatum.Value.ToString("dd.MM.yy"), listBox.Font, Brushes.Black, labelFaellig.Location.X + labelFaellig.Width - size.Width, r.Y + 1);
          }
        }
        else if (listBox.Items[e.Index] is Objekte.Finanzen.Finanzamt)
        {
          Objekte.Finanzen.Finanzamt hFA = listBox.Items[e.Index] as Objekte.Finanzen.Finanzamt;

          if ((e.State & DrawItemState.Selected) == DrawItemState.Selected && listBox.SelectionMode != SelectionMode.None)
          {
            e.Graphics.FillRectangle(new SolidBrush(m_SelectionColor), r);
          }
          else
          {
            e.Graphics.FillRectangle(new SolidBrush(Color.FromArgb(236, 255, 236)), r);
          }

          Font hBold = new Font(listBox.Font, FontStyle.Regular);
          e.Graphics.DrawString("Finanzamt " + hFA.m_strName + " - " + hFA.m_strAddress + " - " + hFA.m_strZipCode + " " + hFA.m_strCity, hBold, Brushes.Black, 8, r.Y + 1);
        }
        else if (listBox.Items[e.Index] is SummeUStVA)
        {
          SummeUStVA hUStVA = listBox.Items[e.Index] as SummeUStVA;

          if ((e.State & DrawItemState.Selected) == DrawItemState.Selected && listBox.SelectionMode != SelectionMode.None)
          {
            e.Graphics.FillRectangle(new SolidBrush(m_SelectionColor), r);
          }
          else
          {
            e.Graphics.FillRectangle(new SolidBrush(Color.White), r);
          }

          Font hBold = new Font(listBox.Font, FontStyle.Regular);
          Size size = TextRenderer.MeasureText(e.Graphics, String.Format("{0:F2}", hUStVA.m_decSumme), hBold);
          
          e.Graphics.DrawString(String.Format("{0:F2}", hUStVA.m_decSumme), hBold, Brushes.Black, labelHaben.Location.X + labelHaben.Width - size.Width, r.Y + 2);

          string strSum = Global.RES("IDS_SUM_USTVA");
          e.Graphics.DrawString(strSum, hBold, Brushes.Black, labelDate.Location.X, r.Y + 2);

          Pen p = new Pen(Color.Black);
          p.Width = 2;
          e.Graphics.DrawLine(p, 0, r.Bottom - 1, r.Right, r.Bottom - 1);
        }
      }
      catch (Exception)
      {
      }
    }

    private IContainer components = null;
    /// <summary>
    /// Disposes the designer container only when called from Dispose, not from a finalizer, then
    /// lets the base form release the rest.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Designer setup: creates the component container and sets size, title, padding and font-based
    /// scaling.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.Size = new System.Drawing.Size(300,300);
      this.Text = "ArchivOPListForm";
      this.Padding = new System.Windows.Forms.Padding(0);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
    }

    #endregion
  }
}
