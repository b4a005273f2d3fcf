/*
 * Shows a year tree of UStVA entries and Auswertung records and pushes the selected one into the
 * shared AppContext. OnShown reads the quarterly flag into isQuartal and adds one collapsed node
 * per year, each holding a placeholder child. treeView_BeforeExpand swaps that placeholder for a
 * ZM group and one row per UStVA, using isQuartal to choose between quarters and months, so
 * OnShown must run before any year is expanded. OnDrawNode paints every row itself: striped
 * background, plus/minus image, status text and amounts lined up under the header labels.
 * Selection sets the current UStVA or Auswertung, and a status-change event from AppContext only
 * triggers a repaint.
 */
namespace Lanvitra.Basis.UI.USt
{
    using System;
    using AppContext = Lanvitra.Basis.AppContext;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;
    using Lanravan;
    using System.Linq;
    using EventArgs;
    using Objekte;

    public partial class UStVAListForm : ContentForm
    {
        /// <summary>
        /// Subscribes to the shared context's status event; Dispose removes the same handler,
        /// otherwise the context would keep a reference to this form after it is closed.
        /// </summary>
        public UStVAListForm()
        {
            InitializeComponent();

            AppContext.Context.OnUStVAStatusChanged += new Delegates.UStVAStatusChangedEventHandler(OnUStVAStatusChanged);
        }

        /// <summary>
        /// The tree uses OwnerDrawAll, so this handler paints each whole row. The columns are
        /// placed at the x positions of the header labels above the tree, so moving a label in the
        /// designer moves its column.
        /// </summary>
        private void OnDrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            // Nodes that are null or scrolled out of view are not painted.
            if (e.Node == null || e.Node.IsVisible == false)
                return;

            Brush backgroundColor;

            // A selected row gets the dark header colour. Other rows alternate by looking at the
            // BackColor stored on the previous visible node: after a white or missing node the row
            // is tinted, otherwise it is white. For example the first row is tinted, the second
            // white and the third tinted again.
            if (e.Node.IsSelected)
                backgroundColor = new SolidBrush(Color.FromArgb(127, 146, 160));
            else if (e.Node.PrevVisibleNode == null || e.Node.PrevVisibleNode.BackColor == Color.White)
            {
                // Set only on a change: under Mono each set repaints the tree, without end.
                if (e.Node.BackColor != Color.FromArgb(241, 245, 250))
                    e.Node.BackColor = Color.FromArgb(241, 245, 250);
                backgroundColor = new SolidBrush(e.Node.BackColor);
            }
            else
            {
                if (e.Node.BackColor != Color.White)
                    e.Node.BackColor = Color.White;
                backgroundColor = new SolidBrush(e.Node.BackColor);
            }

            // Spans x 0 to the full tree width, not just e.Bounds, so the stripe also covers the
            // indent area left of the node.
            Rectangle backgroundRectangle = new Rectangle
            {
                X = 0,
                Y = e.Bounds.Y,
                Width = treeView.Width,
                Height = e.Bounds.Height
            };

            e.Graphics.FillRectangle(backgroundColor, backgroundRectangle);

            // The minus image (index 0) is drawn for expanded nodes and the plus image (index 1)
            // for collapsed ones. It sits 13 px left of the node text and is centered vertically.
            if (e.Node.FirstNode != null)
            {
                // With ItemHeight 22 the image top is Y + 11 - 4 = Y + 7.
                if (e.Node.IsExpanded)
                    e.Graphics.DrawImage(imageListPlusMinus.Images[0], new PointF(e.Node.Bounds.X - 13, e.Node.Bounds.Y + (e.Node.Bounds.Height / 2) - 4));
                else
                    e.Graphics.DrawImage(imageListPlusMinus.Images[1], new PointF(e.Node.Bounds.X - 13, e.Node.Bounds.Y + (e.Node.Bounds.Height / 2) - 4));
            }

            Brush textColor;

            if (e.Node.IsSelected)
                textColor = new SolidBrush(Color.White);
            else
                textColor = new SolidBrush(Color.Black);

            e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;

            // This measured size is reused for vertical centring in the ZM group, Auswertung and
            // fallback branches; the UStVA branch measures each string again.
            Size size = TextRenderer.MeasureText(e.Graphics, e.Node.Text, treeView.Font);

            if (e.Node.Tag is UStVA)
            {
                UStVA ustva = (UStVA)e.Node.Tag;

				// The period title is drawn at the fixed x 65, just right of the year column
				// (labelYear is 63 wide). It is centred as Y + (22 - text height) / 2.
				e.Graphics.DrawString(e.Node.Text, treeView.Font, textColor, 
                                      65, e.Node.Bounds.Y + ((e.Node.Bounds.Height - size.Height) / 2), StringFormat.GenericTypographic);

                // Status
                if (ustva.GezahltUm.HasValue == true)
                {
                    // The status is chosen in priority order, and a set GezahltUm beats every
                    // other flag. The text starts at labelStatus's x.
                    size = TextRenderer.MeasureText(e.Graphics, Global.RES("IDS_PAYED"), treeView.Font);

                    e.Graphics.DrawString(Global.RES("IDS_PAYED"), treeView.Font, new SolidBrush(Color.Green), 
                                          labelStatus.Location.X, e.Node.Bounds.Y + ((e.Node.Bounds.Height - size.Height) / 2), StringFormat.GenericTypographic);
                }

				else if (ustva.InOP == true)
				{
					// InOP is only shown when GezahltUm is not set.
					size = TextRenderer.MeasureText(e.Graphics, Global.RES("IDS_IN_OP"), treeView.Font);

					e.Graphics.DrawString(Global.RES("IDS_IN_OP"), treeView.Font, new SolidBrush(Color.Orange), 
                                          labelStatus.Location.X, e.Node.Bounds.Y + ((e.Node.Bounds.Height - size.Height) / 2), StringFormat.GenericTypographic);
				}

				else
				{
					// Sent with a release time shows the send text in orange. Sent without a
					// release time shows the same text in red, so only the colour tells these two
					// cases apart.
					if ((ustva.GesendetUm.HasValue == true) && (ustva.FreigabeUm.HasValue == true))
					{
						size = TextRenderer.MeasureText(e.Graphics, Global.RES("IDS_SEND_TO_FA"), treeView.Font);

						e.Graphics.DrawString(Global.RES("IDS_SEND_TO_FA"), treeView.Font, new SolidBrush(Color.Orange), 
                                              labelStatus.Location.X, e.Node.Bounds.Y + ((e.Node.Bounds.Height - size.Height) / 2), StringFormat.GenericTypographic);
					}
					else if ((ustva.GesendetUm.HasValue == true) && (ustva.FreigabeUm.HasValue == false))
					{
						size = TextRenderer.MeasureText(e.Graphics, Global.RES("IDS_SEND_TO_FA"), treeView.Font);

						e.Graphics.DrawString(Global.RES("IDS_SEND_TO_FA"), treeView.Font, new SolidBrush(Color.Red), 
                                              labelStatus.Location.X, e.Node.Bounds.Y + ((e.Node.Bounds.Height - size.Height) / 2), StringFormat.GenericTypographic);
					}
					else if (ustva.FreigabeUm.HasValue == true)
					{
						// Released but not yet sent.
						size = TextRenderer.MeasureText(e.Graphics, Global.RES("IDS_CLEARED"), treeView.Font);

						e.Graphics.DrawString(Global.RES("IDS_CLEARED"), treeView.Font, textColor, 
                                              labelStatus.Location.X, e.Node.Bounds.Y + ((e.Node.Bounds.Height - size.Height) / 2), StringFormat.GenericTypographic);
					}
					else if (ustva.Month != 0)
					{
						// If none of the dates or flags is set, only period rows (Month not 0)
						// show the new status; the Month 0 row stays blank.
						size = TextRenderer.MeasureText(e.Graphics, Global.RES("IDS_NEW"), treeView.Font);

						e.Graphics.DrawString(Global.RES("IDS_NEW"), treeView.Font, new SolidBrush(Color.Red), 
                                              labelStatus.Location.X, e.Node.Bounds.Y + ((e.Node.Bounds.Height - size.Height) / 2), StringFormat.GenericTypographic);
					}
				}

	            // Betrag
	            if (ustva.Betrag != null)
	            {
	                // Formatted with two decimals in the current culture and right-aligned to the
	                // middle of labelAmount. Its right edge is 260 + 120 / 2 = 320, so text 40 px
	                // wide starts at x 280.
	                string sBetrag = String.Format("{0:F2}", ustva.Betrag);
		            size = TextRenderer.MeasureText(e.Graphics, sBetrag, treeView.Font);

		            e.Graphics.DrawString(sBetrag, treeView.Font, textColor, 
                                          labelAmount.Location.X + labelAmount.Width / 2 - size.Width, e.Node.Bounds.Y + ((e.Node.Bounds.Height - size.Height) / 2), StringFormat.GenericTypographic);
	            }

	            // Zahlbetrag
	            if (ustva.ZahlBetrag != null)
	            {
	                // ZahlBetrag is converted to decimal before formatting. The right edge is the
	                // middle of labelPayAmount: 380 + 164 / 2 = 462.
	                string sBetrag = String.Format("{0:F2}", Convert.ToDecimal(ustva.ZahlBetrag));
		            size = TextRenderer.MeasureText(e.Graphics, sBetrag, treeView.Font);

		            e.Graphics.DrawString(sBetrag, treeView.Font, textColor, 
                                          labelPayAmount.Location.X + labelPayAmount.Width / 2 - size.Width, e.Node.Bounds.Y + ((e.Node.Bounds.Height - size.Height) / 2), StringFormat.GenericTypographic);
	            }

				// Owner drawing also hides the built-in tree lines, so they are drawn here with
				// dots. The vertical line at Indent - 5 fills the whole row when a sibling follows
				// and stops at mid-row on the last sibling, which makes an end corner. The
				// horizontal line ends at x 60, just before the text at 65.
				if (treeView.ShowLines)
				{
					Pen pen = new Pen(treeView.LineColor, 1);
					pen.DashStyle = DashStyle.Dot;

					if (e.Node.NextNode != null)
						e.Graphics.DrawLine(pen, treeView.Indent - 5, e.Node.Bounds.Y, treeView.Indent - 5, e.Node.Bounds.Bottom);
					else
						e.Graphics.DrawLine(pen, treeView.Indent - 5, e.Node.Bounds.Y, treeView.Indent - 5, e.Node.Bounds.Y + e.Node.Bounds.Height / 2);

					e.Graphics.DrawLine(pen, treeView.Indent - 4, e.Node.Bounds.Y + e.Node.Bounds.Height / 2, 60, e.Node.Bounds.Y + e.Node.Bounds.Height / 2);
				}
            }
            else if (e.Node.Tag != null && e.Node.Tag.ToString() == "ZMGroup")
            {
                // AddZMTreeNodes tags the group node with the plain string "ZMGroup", and this
                // branch matches that string.
                e.Graphics.DrawString(e.Node.Text, treeView.Font, textColor, 
                                     65, e.Node.Bounds.Y + ((e.Node.Bounds.Height - size.Height) / 2), StringFormat.GenericTypographic);

				if (treeView.ShowLines)
				{
					Pen pen = new Pen(treeView.LineColor, 1);
					pen.DashStyle = DashStyle.Dot;

					if (e.Node.NextNode != null)
						e.Graphics.DrawLine(pen, treeView.Indent - 5, e.Node.Bounds.Y, treeView.Indent - 5, e.Node.Bounds.Bottom);
					else
						e.Graphics.DrawLine(pen, treeView.Indent - 5, e.Node.Bounds.Y, treeView.Indent - 5, e.Node.Bounds.Y + e.Node.Bounds.Height / 2);

					// The horizontal line stops 13 px left of the node, where the plus/minus image
					// for the group's children is drawn.
					e.Graphics.DrawLine(pen, treeView.Indent - 4, e.Node.Bounds.Y + e.Node.Bounds.Height / 2, e.Node.Bounds.X - 13f, e.Node.Bounds.Y + e.Node.Bounds.Height / 2);
				}
            }
            else if (e.Node.Tag is Auswertung)
            {
                // ZM entries sit one level deeper at x 85 and show the Auswertung's Name, not the
                // node text. They are still centred with the size measured from the node text.
                Auswertung auswertung = (Auswertung)e.Node.Tag;
                e.Graphics.DrawString(auswertung.Name, treeView.Font, textColor, 
                                     85, e.Node.Bounds.Y + ((e.Node.Bounds.Height - size.Height) / 2), StringFormat.GenericTypographic);

                if (treeView.ShowLines)
                {
                    Pen pen = new Pen(treeView.LineColor, 1);
                    pen.DashStyle = DashStyle.Dot;

                    // For any non-root node
                    if (e.Node.NextNode != null)
                        e.Graphics.DrawLine(pen, treeView.Indent + 15, e.Node.Bounds.Y, treeView.Indent + 15, e.Node.Bounds.Bottom);
                    else
                        e.Graphics.DrawLine(pen, treeView.Indent + 15, e.Node.Bounds.Y, treeView.Indent + 15, e.Node.Bounds.Y + e.Node.Bounds.Height / 2);

                    // Continues the outer level's vertical line through each child row, next to
                    // the inner line at Indent + 15.
                    e.Graphics.DrawLine(pen, treeView.Indent - 5, e.Node.Bounds.Y, treeView.Indent - 5, e.Node.Bounds.Bottom);
                    e.Graphics.DrawLine(pen, treeView.Indent + 16, e.Node.Bounds.Y + e.Node.Bounds.Height / 2, 60, e.Node.Bounds.Y + e.Node.Bounds.Height / 2);
                }
            }
            else
            {
                // Year nodes and the placeholder are drawn at their own bounds without columns.
                e.Graphics.DrawString(e.Node.Text, treeView.Font, textColor, 
                                      e.Node.Bounds.X, e.Node.Bounds.Y + ((e.Node.Bounds.Height - size.Height) / 2), StringFormat.GenericTypographic);
            }

            // White one-pixel lines at the row's left and right edges.
            e.Graphics.DrawLine(new Pen(Color.White), e.Bounds.Left, e.Bounds.Top, e.Bounds.Left, e.Bounds.Bottom);
            e.Graphics.DrawLine(new Pen(Color.White), e.Bounds.Right - 1, e.Bounds.Top, e.Bounds.Right - 1, e.Bounds.Bottom);
		}

        private void OnAfterSelect(object sender, TreeViewEventArgs e)
        {
            // Year nodes have no parent and do not change the current selection in the context.
            if (treeView.SelectedNode.Parent == null)
                return;
            
            if (treeView.SelectedNode != null && treeView.SelectedNode.Tag != null)
            {
                if (treeView.SelectedNode.Tag is UStVA)
                {
                    UStVA ustva = (UStVA)treeView.SelectedNode.Tag;
                    // The UStVA's document is loaded through the context before the UStVA becomes
                    // current.
                    AppContext.Context.GetUstVADocument(ustva);
                    AppContext.Context.CurrentUStVA = ustva;
                }
                else if (treeView.SelectedNode.Tag is Auswertung)
                {
                    Auswertung auswertung = (Auswertung)treeView.SelectedNode.Tag;
                    // Choosing an Auswertung clears the current UStVA. It then sets the Auswertung
                    // and opens it at page 0.
                    AppContext.Context.CurrentUStVA = null;
                    AppContext.Context.CurrentAuswertung = auswertung;
                    AppContext.Context.CurrentAuswertungPage = 0;
                }
            }
        }

        private void OnMouseClick(object sender, MouseEventArgs e)
        {
            // Lets a click anywhere on the row, such as in the status or amount columns, select
            // the node under the pointer.
            treeView.SelectedNode = treeView.GetNodeAt(e.Location);
        }

        private void OnMouseDoubleClick(object sender, MouseEventArgs e)
        {
            TreeNode selectedNode = treeView.GetNodeAt(e.Location);
            if (selectedNode == null)
                return;

            // Toggles the row; expanding a year for the first time loads it through
            // treeView_BeforeExpand.
            if (selectedNode.IsExpanded)
                selectedNode.Collapse();
            else
                selectedNode.Expand();
        }

        private void OnShown(object sender, EventArgs e)
        {
            // Stored in isQuartal because treeView_BeforeExpand reads it later to build quarter
            // rows or month rows.
            isQuartal = AppContext.Context.DBContext.FiBuBuchtQuartal();
            if (isQuartal == true)
                labelPeriode.Text = Global.RES("IDS_QUARTER");
            else
                labelPeriode.Text = Global.RES("IDS_MONTH");

            LinkedList<TreeNode> linkedYearsList = new LinkedList<TreeNode>();
            IEnumerable<int> years = AppContext.Context.GetAvailableUStVAYears();
            foreach (int year in years)
            {
                TreeNode yearNode = new TreeNode(year.ToString());
                yearNode.Name = year.ToString();
                // The placeholder gives each unloaded year a plus sign. treeView_BeforeExpand
                // recognises it by the Name "emptyYear".
                yearNode.Nodes.Add(new TreeNode("leeres Jahr") { Name = "emptyYear" });
                // AddFirst reverses the order returned by GetAvailableUStVAYears: years a, b, c
                // appear as c, b, a.
                linkedYearsList.AddFirst(yearNode);
            }
            treeView.Nodes.AddRange(linkedYearsList.ToArray());
        }

        private void AddUStVATreeNodes(TreeNode yearNode, int month, string title, List<UStVA> ustVAList)
        {
            // Takes only the entries of this period, ordered by ID.
            IOrderedEnumerable<UStVA> ustvas = ustVAList.Where(u => u.Month == month).OrderBy(us => us.ID);

            foreach (UStVA ustVA in ustvas)
            {
                TreeNode ustVANode;
                // The entry with ID 1, and every Month 0 entry, gets the plain title. Later
                // entries show ID - 1 in brackets, so ID 3 becomes "title (2)".
                if ((ustVA.ID == 1) || (ustVA.Month == 0))
                {
                    ustVANode = new TreeNode(title);
                }
                else
                {
                    ustVANode = new TreeNode(title + " (" + ((int)(ustVA.ID - 1)).ToString() + ")");
                }
                ustVANode.Tag = ustVA;
                yearNode.Nodes.Add(ustVANode);
            }
        }

        private void AddZMTreeNodes(TreeNode yearNode, string title, List<Auswertung> zmList)
        {
            // The group node is added even when zmList is empty. Every child gets the same title,
            // and OnDrawNode shows the Auswertung's Name instead.
            TreeNode ustVANode = new TreeNode("Zusammenfassende Meldungen");
            ustVANode.Tag = "ZMGroup";
            foreach (Auswertung auswertung in zmList)
            {
                TreeNode zmNode = new TreeNode(title);
                zmNode.Tag = auswertung;

                ustVANode.Nodes.Add(zmNode);
            }
            yearNode.Nodes.Add(ustVANode);
        }

        private void OnUStVAStatusChanged(object sender, UStVAEventArg e)
        {
            // Only repaints, so new status values appear on the existing rows; no nodes are
            // reloaded.
            treeView.Refresh();
        }

        private void OnClientSizeChanged(object sender, System.EventArgs e)
        {
			// The tree fills the form's full width and its height below the tree's top edge.
			treeView.Height = Height - treeView.Top;
			treeView.Width = Width;
        }

        public override void SetStartFocus()
        {
            treeView.Focus();
        }

        public override bool CanClose()
        {
            // The form never blocks closing.
            return true;
        }

        private void treeView_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            // Only year nodes have a four-digit Name. Period and ZM nodes have no Name, and the
            // placeholder's is "emptyYear".
            if (e.Node.Name.Length == 4)
            {
                // A year whose first child is no longer the placeholder is already loaded, so each
                // year is fetched only once while the form is open.
                if (e.Node.FirstNode.Name != "emptyYear")
                    return;

                // The year being expanded is filled (also when another node is selected).
                treeView.SelectedNode = e.Node;
                // Removes the placeholder before the real children are added.
                e.Node.Nodes.Clear();

                int year = int.Parse(e.Node.Name);
                List<UStVA> ustvas = AppContext.Context.GetUStVAForYear(year);
                List<Auswertung> auswertungen = AppContext.Context.GetZMForYear(year);

				// Child order is: ZM group, then the Month 0 row, then periods 1 to 4 as quarters
				// or 1 to 12 as months.
				if (isQuartal == true)
				{
					AddZMTreeNodes(e.Node, "ZM", auswertungen);
					AddUStVATreeNodes(e.Node, 0, "Dauerfristver.", ustvas);
					AddUStVATreeNodes(e.Node, 1, "I.   " + Global.RES("IDS_QUARTER"), ustvas);
					AddUStVATreeNodes(e.Node, 2, "II.  " + Global.RES("IDS_QUARTER"), ustvas);
					AddUStVATreeNodes(e.Node, 3, "III. " + Global.RES("IDS_QUARTER"), ustvas);
					AddUStVATreeNodes(e.Node, 4, "IV. " + Global.RES("IDS_QUARTER"), ustvas);
				}
				else
				{
					AddZMTreeNodes(e.Node, "ZM", auswertungen);
					AddUStVATreeNodes(e.Node, 0, "Dauerfristver.", ustvas);
					AddUStVATreeNodes(e.Node, 1, Global.RES("IDS_JANUARY"), ustvas);
					AddUStVATreeNodes(e.Node, 2, Global.RES("IDS_FEBRUARY"), ustvas);
					AddUStVATreeNodes(e.Node, 3, Global.RES("IDS_MARCH"), ustvas);
					AddUStVATreeNodes(e.Node, 4, Global.RES("IDS_APRIL"), ustvas);
					AddUStVATreeNodes(e.Node, 5, Global.RES("IDS_MAY"), ustvas);
					AddUStVATreeNodes(e.Node, 6, Global.RES("IDS_JUNE"), ustvas);
					AddUStVATreeNodes(e.Node, 7, Global.RES("IDS_JULY"), ustvas);
					AddUStVATreeNodes(e.Node, 8, Global.RES("IDS_AUGUST"), ustvas);
					AddUStVATreeNodes(e.Node, 9, Global.RES("IDS_SEPTEMBER"), ustvas);
					AddUStVATreeNodes(e.Node, 10, Global.RES("IDS_OCTOBER"), ustvas);
					AddUStVATreeNodes(e.Node, 11, Global.RES("IDS_NOVEMBER"), ustvas);
					AddUStVATreeNodes(e.Node, 12, Global.RES("IDS_DECEMBER"), ustvas);
				}
            }
        }
    }
}
