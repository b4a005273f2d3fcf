/*
 * Shows a tree of accounting periods with the number of entries each period holds: years at the
 * top level, with month or quarter children. OnShown picks one of three count dictionaries from
 * AppContext by the Type given to the constructor, builds the nodes and preselects a period.
 * OnDrawNode paints every row itself because the tree is owner-drawn. The mouse handlers select
 * and toggle nodes, and OnAfterSelect publishes the chosen period to
 * AppContext.Context.CurrentAuswertungenPeriode as the year node's name followed by the child's
 * two-digit name.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Lanvitra.Basis.UI.Auswertungen
{
    public partial class MonthListForm : ContentForm
    {
        /// <summary>
        /// Decides in OnShown which dictionary supplies the counts and which column title the
        /// header shows; with Kassen the children stay monthly even in quarter mode.
        /// </summary>
        protected Lanvitra.Basis.Enums.AuswertungenType Type;

        /// <summary>
        /// Type is only stored here; the tree stays empty until the form is shown, because OnShown
        /// does all the filling.
        /// </summary>
        public MonthListForm(Lanvitra.Basis.Enums.AuswertungenType Type):base()
        {
            InitializeComponent();

            this.Type = Type;
        }

        /// <summary>
        /// Nothing on this form holds unsaved state, so closing is never refused.
        /// </summary>
        public override bool CanClose()
        {
            return true;
        }

        /// <summary>
        /// Puts keyboard focus on the tree when the host asks for a start focus.
        /// </summary>
        public override void SetStartFocus()
        {
            this.treeView.Focus();
        }

        /// <summary>
        /// Paints the whole row because DrawMode is OwnerDrawAll: background, expand glyph, text,
        /// count column, connector lines and white edge lines. Child text and count use fixed pixel
        /// positions (text at x 65, count ending at x 460) rather than values taken from the node
        /// bounds.
        /// </summary>
        private void OnDrawNode(object sender, System.Windows.Forms.DrawTreeNodeEventArgs e)
        {
            // Skips nodes that are not visible, so the children of a collapsed year draw nothing.
            if (e.Node == null || e.Node.IsVisible == false)
            {
                return;
            }
            Brush brushBackground;
            // A selected row uses the same colour as blockHeader's SurfaceColor; other rows use
            // the node's own BackColor, which OnShown sets for the alternating shading.
            if (e.Node.IsSelected == true)
            {
                brushBackground = new SolidBrush(Color.FromArgb(127, 146, 160));
            }
            else
            {
                brushBackground = new SolidBrush(e.Node.BackColor);
            }
            // The fill runs from x 0 across the full tree width rather than only over e.Bounds, so
            // the indent and the glyph area share the row colour.
            Rectangle rectTmp = new Rectangle();
            rectTmp.X = 0;
            rectTmp.Y = e.Bounds.Y;
            rectTmp.Width = this.treeView.Width;
            rectTmp.Height = e.Bounds.Height;
            e.Graphics.FillRectangle(brushBackground, rectTmp);

            // Only nodes with children get a glyph: image 0 when expanded and image 1 when
            // collapsed, placed 13 px left of the text and roughly centred vertically. Grey empty
            // years have no children, so they get no glyph.
            if (e.Node.FirstNode != null)
            {
                if (e.Node.IsExpanded == true)
                {
                    e.Graphics.DrawImage(imageListPlusMinus.Images[0], new PointF(e.Node.Bounds.X - 13, e.Node.Bounds.Y + e.Node.Bounds.Height / 2 - 4));
                }
                else
                {
                    e.Graphics.DrawImage(imageListPlusMinus.Images[1], new PointF(e.Node.Bounds.X - 13, e.Node.Bounds.Y + e.Node.Bounds.Height / 2 - 4));
                }
            }
            Brush brushFont;
            // White text on the selection fill and black text otherwise; the node's own ForeColor
            // is not used here.
            if (e.Node.IsSelected == true)
            {
                brushFont = new SolidBrush(Color.White);
            }
            else
            {
                brushFont = new SolidBrush(Color.Black);
            }
            // Every node that OnShown creates carries a MonthValues tag; a node without one still
            // gets its background and edges but no text.
            Lanvitra.Basis.Objekte.MonthValues mv = e.Node.Tag as Lanvitra.Basis.Objekte.MonthValues;
            if (mv != null)
            {
                e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;

                // The measured height centres the text: with ItemHeight 22 and a measured height
                // of 15, the text starts (22 - 15) / 2 = 3 px below the row top, using integer
                // division.
                Size szText = System.Windows.Forms.TextRenderer.MeasureText(e.Graphics, e.Node.Text, this.treeView.Font);

                // Years are drawn at their indented position and show no count. Children are drawn
                // at x 65, with their count right-aligned so that it ends at x 460.
                if (mv.bIsYear)
                {
                    e.Graphics.DrawString(e.Node.Text, this.treeView.Font, brushFont, e.Node.Bounds.X, e.Node.Bounds.Y + (e.Node.Bounds.Height - szText.Height) / 2, System.Drawing.StringFormat.GenericTypographic);
                }
                else
                {
                    e.Graphics.DrawString(e.Node.Text, this.treeView.Font, brushFont, 65, e.Node.Bounds.Y + (e.Node.Bounds.Height - szText.Height) / 2, System.Drawing.StringFormat.GenericTypographic);

                    // Measures the count separately so that subtracting its width right-aligns it:
                    // a number 20 px wide starts at x 440.
                    szText = System.Windows.Forms.TextRenderer.MeasureText(e.Graphics, mv.iAuswertungen.ToString(), this.treeView.Font);
                    e.Graphics.DrawString(mv.iAuswertungen.ToString(), this.treeView.Font, brushFont, 460 - szText.Width, e.Node.Bounds.Y + (e.Node.Bounds.Height - szText.Height) / 2, System.Drawing.StringFormat.GenericTypographic);

                    // Draws dotted connectors by hand, since an OwnerDrawAll tree paints none
                    // itself. A vertical line at Indent - 5 spans the full row when a sibling
                    // follows and stops at mid-row for the last child. A horizontal line then runs
                    // from there to x 60.
                    if (this.treeView.ShowLines == true)
                    {
                        System.Drawing.Pen penLines = new System.Drawing.Pen(this.treeView.LineColor, 1);
                        penLines.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                        if (e.Node.NextNode != null)
                        {
                            e.Graphics.DrawLine(penLines, this.treeView.Indent - 5, e.Node.Bounds.Y, this.treeView.Indent - 5, e.Node.Bounds.Bottom);
                        }
                        else
                        {
                            e.Graphics.DrawLine(penLines, this.treeView.Indent - 5, e.Node.Bounds.Y, this.treeView.Indent - 5, e.Node.Bounds.Y + e.Node.Bounds.Height / 2);
                        }
                        e.Graphics.DrawLine(penLines, this.treeView.Indent - 4, e.Node.Bounds.Y + e.Node.Bounds.Height / 2, 60, e.Node.Bounds.Y + e.Node.Bounds.Height / 2);
                    }
                }
            }

            // Draws a white one-pixel line on the left and right edge of every row, including year
            // rows and rows without a tag.
            e.Graphics.DrawLine(new System.Drawing.Pen(Color.White), e.Bounds.Left, e.Bounds.Top, e.Bounds.Left, e.Bounds.Bottom);
            e.Graphics.DrawLine(new System.Drawing.Pen(Color.White), e.Bounds.Right - 1, e.Bounds.Top, e.Bounds.Right - 1, e.Bounds.Bottom);
        }

        /// <summary>
        /// Builds the tag for a child node: not a year, holding the given entry count. Only iCount
        /// reaches the result.
        /// </summary>
        private Lanvitra.Basis.Objekte.MonthValues GetMonthValues(int iYear, int iMonth, int iCount)
        {
            Lanvitra.Basis.Objekte.MonthValues mv = new Lanvitra.Basis.Objekte.MonthValues();
            mv.bIsYear = false;
            mv.iAuswertungen = iCount;
            return mv;
        }

        /// <summary>
        /// Turns a selection into a period key. Year nodes have no Parent and are ignored, so the
        /// period published earlier stays in force when a year row is clicked.
        /// </summary>
        private void OnAfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            if (treeView.SelectedNode != null && treeView.SelectedNode.Parent == null)
            {
                return;
            }
            if (treeView.SelectedNode != null)
            {
                // The key is the year name plus the child name: year "2024" with March "03" gives
                // "202403". In quarter mode the children are named "01" to "04", so the third
                // quarter also yields "202403".
                AppContext.Context.CurrentAuswertungenPeriode = treeView.SelectedNode.Parent.Name + treeView.SelectedNode.Name;
            }
            else
            {
                AppContext.Context.CurrentAuswertungenPeriode = null;
            }
            // A current KassenAuswertung is cleared whenever a child is selected or the selection
            // is cleared; current Auswertung objects of other types stay.
            if (AppContext.Context.CurrentAuswertung is Lanvitra.Basis.Objekte.KassenAuswertung)
            {
                AppContext.Context.CurrentAuswertung = null;
            }
        }

        /// <summary>
        /// Selects the node under the cursor on a single click; with FullRowSelect any point in the
        /// row counts. GetNodeAt gives null below the last row, and that null is assigned as the
        /// selection.
        /// </summary>
        private void OnMouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            treeView.SelectedNode = treeView.GetNodeAt(e.Location);
        }

        private void OnMouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            TreeNode node = treeView.GetNodeAt(e.Location);
            // Double-clicks left of x 60, the band where the glyphs and connector lines are drawn,
            // are ignored; elsewhere in a row they toggle a year between expanded and collapsed.
            if (e.Location.X < 60)
            {
                return;
            }
            if (node == null)
            {
                return;
            }
            if (node.IsExpanded)
            {
                node.Collapse();
            }
            else
            {
                node.Expand();
            }
        }

        /// <summary>
        /// Builds the whole tree when the form appears. It picks the count dictionary and header
        /// text by Type, walks the years, counts entries per period, adds the nodes and selects a
        /// starting period. BeginUpdate and EndUpdate wrap the work so the tree repaints once
        /// instead of once per added node.
        /// </summary>
        private void OnShown(object sender, System.EventArgs e)
        {
            treeView.BeginUpdate();

            System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<Lanvitra.Basis.Objekte.Auswertung>> dict = null;

            // Quarter mode comes from the database setting. It shapes the header, the number of
            // children per year and the starting selection, except for Kassen, which stay monthly.
            bool bQuartal = AppContext.Context.DBContext.FiBuBuchtQuartal();
			
            switch (this.Type)
            {
                case Lanvitra.Basis.Enums.AuswertungenType.Auswertungen:
                    dict = AppContext.Context.Auswertungen;
                    if (bQuartal == true)
                    {
                        // The runs of spaces place the column titles over the year, period and
                        // count columns that OnDrawNode draws; only the count title changes with
                        // Type.
                        labelHeader.Text = "       Jahr       Quartal                                                                                                   Auswertungen";
                    }
                    else
                    {
                        labelHeader.Text = "       Jahr       Monat                                                                                                      Auswertungen";
                    }
                    break;
                case Lanvitra.Basis.Enums.AuswertungenType.Listen:
                    dict = AppContext.Context.AuswertungenListen;
                    if (bQuartal == true)
                    {
                        labelHeader.Text = "       Jahr       Quartal                                                                                                            Listen";
                    }
                    else
                    {
                        labelHeader.Text = "       Jahr       Monat                                                                                                             Listen";
                    }
                    break;
                case Lanvitra.Basis.Enums.AuswertungenType.Kassen:
                    dict = AppContext.Context.AuswertungenKassen;
                    if (bQuartal == true)
                    {
                        labelHeader.Text = "       Jahr       Quartal                                                                                                 Kassenbücher";
                    }
                    else
                    {
                        labelHeader.Text = "       Jahr       Monat                                                                                                   Kassenbücher";
                    }
                    break;
            }

            // After the loop, gotoSelect points at the last period with entries across all years;
            // if no period has entries, it points at the current period of the current year.
            TreeNode nodeYear = null;
            TreeNode gotoExpand = null;
            TreeNode gotoSelect = null;

            // Flips once per year, so year rows alternate between shaded and plain.
            bool blMagenta = true;

            int iFirstAvailableFibuPeriodeYear = AppContext.Context.DBContext.GetFirstAvailableFibuPeriodeYear();
            int iLastAvailableFibuPeriodeYear = AppContext.Context.DBContext.GetLastAvailableFibuPeriodeYear();

            // Runs from the first period year up to whichever is later, the last period year or
            // the current year: first 2019, last 2021 and current 2024 give 2019 to 2024.
            for (int iYear = iFirstAvailableFibuPeriodeYear; iYear <= iLastAvailableFibuPeriodeYear || iYear <= DateTime.Now.Year; iYear++)
            {
                string strYear = iYear.ToString();

                System.Collections.Generic.List<Lanvitra.Basis.Objekte.Auswertung> lstAuswertung = null;

                int[] iCount;
                // Four quarter slots or twelve month slots, matching the children built further
                // down.
                if (bQuartal == true && Type != Lanvitra.Basis.Enums.AuswertungenType.Kassen)
                {
                    iCount = new int[4];
                }
                else
                {
                    iCount = new int[12];
                }
                int iCountYear = 0;

                if (bQuartal == true && Type != Lanvitra.Basis.Enums.AuswertungenType.Kassen)
                {
                    // Each quarter adds up three month keys of the form year plus two-digit month:
                    // quarter index 1 reads months 04, 05 and 06. Missing keys count as zero.
                    for (int i = 0; i < 4; i++)
                    {
                        for (int j = 1; j < 4; j++)
                        {
                            iCount[i] += (dict.TryGetValue(strYear + (i * 3 + j).ToString("D2"), out lstAuswertung)) ? lstAuswertung.Count : 0;
                        }
                        iCountYear += iCount[i];
                    }
                }
                else
                {
                    for (int i = 0; i < iCount.Length; i++)
                    {
                        // The key is the year plus the zero-padded month, e.g. "2024" and index 0
                        // give "202401"; a missing key counts as zero.
                        iCount[i] = (dict.TryGetValue(strYear + string.Format("{0:D2}", i + 1), out lstAuswertung)) ? lstAuswertung.Count : 0;
                        iCountYear += iCount[i];
                    }
                }

                //Nur Jahr mit Buchung und lfd. Jahr anzeigen
                if (iCountYear > 0 || iYear == DateTime.Now.Year)
                {
                    // Quarter labels put a Roman numeral before the resource text; month labels
                    // come entirely from resources.
                    TreeNode[] nodeMon = null;

                    if (bQuartal == true && Type != Lanvitra.Basis.Enums.AuswertungenType.Kassen)
                    {
                        nodeMon = new TreeNode[4];
                        nodeMon[0] = new TreeNode("I.   " + Global.RES("IDS_QUARTER"));
                        nodeMon[1] = new TreeNode("II.  " + Global.RES("IDS_QUARTER"));
                        nodeMon[2] = new TreeNode("III. " + Global.RES("IDS_QUARTER"));
                        nodeMon[3] = new TreeNode("IV. " + Global.RES("IDS_QUARTER"));
                    }
                    else
                    {
                        nodeMon = new TreeNode[12];
                        nodeMon[0] = new TreeNode(Global.RES("IDS_JANUARY"));
                        nodeMon[1] = new TreeNode(Global.RES("IDS_FEBRUARY"));
                        nodeMon[2] = new TreeNode(Global.RES("IDS_MARCH"));
                        nodeMon[3] = new TreeNode(Global.RES("IDS_APRIL"));
                        nodeMon[4] = new TreeNode(Global.RES("IDS_MAY"));
                        nodeMon[5] = new TreeNode(Global.RES("IDS_JUNE"));
                        nodeMon[6] = new TreeNode(Global.RES("IDS_JULY"));
                        nodeMon[7] = new TreeNode(Global.RES("IDS_AUGUST"));
                        nodeMon[8] = new TreeNode(Global.RES("IDS_SEPTEMBER"));
                        nodeMon[9] = new TreeNode(Global.RES("IDS_OCTOBER"));
                        nodeMon[10] = new TreeNode(Global.RES("IDS_NOVEMBER"));
                        nodeMon[11] = new TreeNode(Global.RES("IDS_DECEMBER"));
                    }

                    // Passing the array adds the children to the year node before their tags and
                    // names are set.
                    nodeYear = new TreeNode(strYear, nodeMon);
                    for (int i = 0; i < nodeMon.Length; i++)
                    {
                        nodeMon[i].Tag = GetMonthValues(iYear, i + 1, iCount[i]);
                        nodeMon[i].Name = string.Format("{0:D2}", i + 1);

                        // Under a shaded year the odd indices are shaded, and under a plain year
                        // the even ones, so the first child never shares its year's colour.
                        if (i % 2 == (blMagenta == true ? 1 : 0))
                        {
                            nodeMon[i].BackColor = System.Drawing.Color.FromArgb(241, 245, 250);
                        }
                        // Overwritten for every period with entries, so after the loop it holds
                        // the latest one.
                        if (iCount[i] > 0)
                        {
                            gotoExpand = nodeYear;
                            gotoSelect = nodeMon[i];
                        }
                    }
                    Lanvitra.Basis.Objekte.MonthValues mv = new Lanvitra.Basis.Objekte.MonthValues();
                    mv.bIsYear = true;
                    mv.iAuswertungen = iCountYear;
                    // The year tag holds the yearly total, although OnDrawNode draws no count for
                    // years.
                    nodeYear.Tag = mv;
                    nodeYear.Name = strYear;

                    if (blMagenta == true)
                    {
                        nodeYear.BackColor = System.Drawing.Color.FromArgb(241, 245, 250);
                    }

                    treeView.Nodes.Add(nodeYear);

                    // Fallback start point, used only when no period up to and including this year
                    // has entries. It picks the current month or quarter: May gives quarter index
                    // (5 - 1) / 3 = 1.
                    if (gotoSelect == null && iYear == DateTime.Now.Year)
                    {
                        gotoExpand = nodeYear;
                        if (bQuartal == true && Type != Lanvitra.Basis.Enums.AuswertungenType.Kassen)
                        {
                            gotoSelect = nodeMon[((DateTime.Now.Month - 1) / 3)];
                        }
                        else
                        {
                            gotoSelect = nodeMon[DateTime.Now.Month - 1];
                        }
                    }
                }
                else
                {
                    // Empty years get no children and no Name; OnAfterSelect ignores a click on
                    // them because they have no Parent.
                    nodeYear = new TreeNode(strYear);
                    nodeYear.ForeColor = System.Drawing.Color.DarkGray;
                    if (blMagenta == true)
                    {
                        nodeYear.BackColor = System.Drawing.Color.FromArgb(241, 245, 250);
                    }
                    Lanvitra.Basis.Objekte.MonthValues mv = new Lanvitra.Basis.Objekte.MonthValues();
                    mv.bIsYear = true;
                    mv.iAuswertungen = iCountYear;
                    nodeYear.Tag = mv;

                    treeView.Nodes.Add(nodeYear);
                }
                blMagenta = !blMagenta;
            }

            // The year is expanded first so the chosen child is visible before it becomes the
            // selection and is scrolled into view.
            if (gotoExpand != null && gotoSelect != null)
            {
                gotoExpand.Expand();
                treeView.SelectedNode = gotoSelect;
                treeView.SelectedNode.EnsureVisible();
            }

            treeView.EndUpdate();
        }
    }
}
