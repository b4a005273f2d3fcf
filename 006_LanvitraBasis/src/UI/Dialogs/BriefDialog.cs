/*
 * Lets the user write a free-form letter to a person account and print it through a Crystal
 * Reports template. The account constructor stores the person, and the Load handler copies the
 * person's address into the recipient fields, sets the letter date to now and seeds the body with
 * a salutation, a closing and the Mandant's name and place. Toolbar handlers toggle bold, italic
 * or underline, or set the point size, on the current selection of the rich text body. The print
 * handler checks the date and address and joins the address fields into line-broken blocks. It
 * fills the report's formula fields, asks for a printer, prints, and closes the dialog with OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Lanravan;
using Lanravan.UI;
using Lanravan.UI.Controls;
using Lanravan.Controls.UI;

using Lanvitra.Basis.Util;
using Lanvitra.Basis.Objekte;
using Lanvitra.Basis.Objekte.Konten;

namespace Lanvitra.Basis.UI.Dialogs
{
	//*****************************************************************************
	//*****************************************************************************
	//
	//	class: BriefDialog
	//  description: Erstellt einen freien Brief für die angegebenen Person
	//
	//*****************************************************************************
	//*****************************************************************************
	public class BriefDialog : Dialog
	{
		/// <summary>
		/// Person whose address prefills the recipient fields; OnLoad reads every address property
		/// from it, so it must be set before the form loads.
		/// </summary>
		PersonenKonto m_hPers = null;
		
		#region Windows Designer
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Letter body; its whole Rtf string, formatting included, is handed to the report's Text
		/// formula when printing.
		/// </summary>
		private RichTextBox richTextBox;		
		private ToolStrip toolStrip;
		private ToolStripButton buttonBold;
		private ToolStripButton buttonUnderline;
		private ToolStripContainer toolStripContainer;
        private ToolStripButton buttonItalic;
        /// <summary>
        /// Split button whose drop-down items carry plain integer texts that OnSizeClicked parses
        /// as point sizes.
        /// </summary>
        private ToolStripSplitButton buttonSize;
        private ToolStripMenuItem menuFontSize6;
        private ToolStripMenuItem menuFontSize8;
        private ToolStripMenuItem menuFontSize10;
        private ToolStripMenuItem menuFontSize12;
        private ToolStripMenuItem menuFontSize14;
        private ToolStripMenuItem menuFontSize16;
        private ToolStripMenuItem menuFontSize18;
        private ToolStripMenuItem menuFontSize20;
        private ToolStripMenuItem menuFontSize24;
        private ToolStripMenuItem menuFontSize28;
        private ToolStripMenuItem menuFontSize32;
        private ToolStripMenuItem menuFontSize40;
        private FlatTabControl flatTab;
        private TabPage tab1;
        private Panel panel2;
        private EnterToTabTextBox editSubject;
        private Label label12;
        private TabPage tab2;
        private Panel panel1;
        protected EnterToTabTextBox editCountry;
        protected Label label6;
        /// <summary>
        /// Masked to five digits with prompt and literals excluded from Text, so an untouched field
        /// reads as an empty string and is skipped in the address block.
        /// </summary>
        private EnterToTabMaskedTextBox editZipCode;
        private EnterToTabTextBox editCity;
        private Label label8;
        private Label label7;
        private Label label5;
        private EnterToTabTextBox editStreet;
        private Label label4;
        private EnterToTabTextBox editName2;
        private Label label2;
        private EnterToTabTextBox editName1;
        /// <summary>
        /// When checked, OnPrint builds a sender block from the current Mandant; otherwise the
        /// Absender formula receives an empty string.
        /// </summary>
        private CheckBox checkAddressor;
        private Label label1;
        /// <summary>
        /// Holds a nullable date; OnPrint refuses to continue while it has no value.
        /// </summary>
        protected DateTextBox editDate;
        private Label label17;
        private Label label3;
        private Button buttonPrint;
        private Button buttonCancel;
        /// <summary>
        /// Only its chosen printer name is used, copied onto the report before printing.
        /// </summary>
        private PrintDialog printDialog;
		#endregion

        //*********************************************************************
        //*********************************************************************
        //* Function:	BriefDialog
        //*********************************************************************
        //*********************************************************************
        public BriefDialog()
		{
			// Leaves m_hPers unset; only the account constructor gives OnLoad a person to read
			// from.
			InitializeComponent();
		}

        //*********************************************************************
        //*********************************************************************
        //* Function:	BriefDialog
        //*********************************************************************
        //*********************************************************************
        public BriefDialog( PersonenKonto hPers )
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Stored after InitializeComponent and read later in OnLoad, when the form is first
			// shown.
			m_hPers = hPers;
		}


		#region UI-Change-Events
        //*********************************************************************
        //*********************************************************************
        //* Function:	OnBoldChanged
        //*********************************************************************
        //*********************************************************************
        private void OnBoldChanged(object sender, System.EventArgs e)
		{
			// RichTextBox returns a null SelectionFont when the selection mixes several fonts, so
			// the toggle is skipped for such selections instead of failing.
			if( richTextBox.SelectionFont == null ){
				return;
            }

			// Starts from the full current style so the other flags survive; e.g. Bold|Italic with
			// Bold already set becomes Italic only, while Italic alone becomes Bold|Italic.
			FontStyle nStyle = richTextBox.SelectionFont.Style;

			if( richTextBox.SelectionFont.Bold ){
				nStyle &= ~FontStyle.Bold;
			}else{
				nStyle |= FontStyle.Bold;
            }
			
			// The Font(prototype, style) constructor keeps the family and size of the selection
			// and changes only the style flags.
			richTextBox.SelectionFont = new Font( richTextBox.SelectionFont, nStyle );
		}

        //*********************************************************************
        //*********************************************************************
        //* Function:	OnItalicChanged
        //*********************************************************************
        //*********************************************************************
        private void OnItalicChanged(object sender, System.EventArgs e)
		{
			if( richTextBox.SelectionFont == null ){
				return;
            }

			FontStyle nStyle = richTextBox.SelectionFont.Style;

			// Same toggle as bold: the flag is cleared when the selection already has it and set
			// otherwise, with the remaining flags kept.
			if( richTextBox.SelectionFont.Italic ){
				nStyle &= ~FontStyle.Italic;
			}else{
				nStyle |= FontStyle.Italic;
			}
			
			richTextBox.SelectionFont = new Font( richTextBox.SelectionFont, nStyle );
		}

        //*********************************************************************
        //*********************************************************************
        //* Function:	OnUnderlineChanged
        //*********************************************************************
        //*********************************************************************
        private void OnUnderlineChanged(object sender, System.EventArgs e)
		{
			if( richTextBox.SelectionFont == null ){
				return;
            }

			FontStyle nStyle = richTextBox.SelectionFont.Style;

			// Same toggle as bold and italic, applied to the underline flag.
			if( richTextBox.SelectionFont.Underline ){
				nStyle &= ~FontStyle.Underline;
			}else{
				nStyle |= FontStyle.Underline;
			}
			
			richTextBox.SelectionFont = new Font( richTextBox.SelectionFont, nStyle );
		}

        //*********************************************************************
        //*********************************************************************
        //* Function:	OnSizeClicked
        //*********************************************************************
        //*********************************************************************
        private void OnSizeClicked(object sender, System.Windows.Forms.ToolStripItemClickedEventArgs e)
		{
			if( richTextBox.SelectionFont == null ){
				return;
            }

			// The clicked item's text is the size, e.g. "14" gives a 14-point font, while the
			// family and style of the selection are kept; a mixed-font selection was rejected
			// above.
			richTextBox.SelectionFont = new Font( richTextBox.SelectionFont.FontFamily,
												Convert.ToInt32( e.ClickedItem.Text ),
												richTextBox.SelectionFont.Style );
		}
		#endregion

        //*********************************************************************
        //*********************************************************************
        //* Function:	OnLoad
        //*********************************************************************
        //*********************************************************************
        private void OnLoad(object sender, System.EventArgs e)
		{
			// Recipient fields start as the person's stored address and may be edited before
			// printing.
			editName1.Text = m_hPers.Name1;
			editName2.Text = m_hPers.Name2; 
			editStreet.Text = m_hPers.Strasse;
			editCountry.Text = m_hPers.Laenderkennung;
			editZipCode.Text = m_hPers.PLZ;
			editCity.Text = m_hPers.Ort;

			// Letter date defaults to the current moment; OnPrint uses only its year, month and
			// day.
			editDate.Value = DateTime.Now;

			// Body template: salutation, empty lines for the letter text, the closing from
			// resource IDS_MFG, then the Mandant's display name and place as the signature.
			richTextBox.Text =	"Sehr geehrte Damen und Herren, \r\n\r\n" +
								"" + "\r\n" +
								"" + Global.RES( "IDS_MFG" ) + "\r\n\r\n" +
								"" + "\r\n" +
								"" + AppContext.Context.DBContext.GetMandant().DisplayName + "\r\n" +
								"" + AppContext.Context.DBContext.GetMandant().Ort;
		}

        //*********************************************************************
        //*********************************************************************
        //* Function:	OnPrint
        //*********************************************************************
        //*********************************************************************
        private void OnPrint(object sender, System.EventArgs e)
        {
            // Value is nullable; printing requires a date because the Datum formula is built from
            // it.
            if (!editDate.Value.HasValue)
            {
                MessageBoxEx.Show(Global.RES("IDS_ENTER_DATE"),
                                  Global.RES("IDS_INPUT_ERROR"),
                                  MessageBoxIcon.Stop);

                editDate.Focus();

                return;
            }

            // Recipient block: name lines, street, then a last line "Country - Zip City" with
            // empty parts left out. E.g. name1 "A", empty name2, street "S", country "D", zip
            // "12345", city "X" gives "A\r\nS\r\nD - 12345 X".
            string strRecipient = "";
            if (!String.IsNullOrEmpty(editName1.Text))
            {
                strRecipient = editName1.Text;
                // The break between the two name lines is added only when both exist, so a missing
                // second name leaves no empty line.
                if (!String.IsNullOrEmpty(editName2.Text))
                    strRecipient += "\r\n";
            }

            if (!String.IsNullOrEmpty(editName2.Text))
                strRecipient += editName2.Text;

            // Line breaks are appended only after some text, so an address with only a city has no
            // leading empty lines.
            if (!String.IsNullOrEmpty(strRecipient))
                strRecipient += "\r\n";

            if (!String.IsNullOrEmpty(editStreet.Text))
                strRecipient += editStreet.Text;

            if (!String.IsNullOrEmpty(strRecipient))
                strRecipient += "\r\n";

            if (!String.IsNullOrEmpty(editCountry.Text))
                strRecipient = strRecipient + editCountry.Text + " - ";

            if (!String.IsNullOrEmpty(editZipCode.Text))
                strRecipient = strRecipient + editZipCode.Text + " ";

            strRecipient += editCity.Text;

            // Empty only when every recipient field, city included, is empty.
            if (String.IsNullOrEmpty(strRecipient))
            {
                MessageBoxEx.Show(Global.RES("IDS_ENTER_ADRESS"),
                                  Global.RES("IDS_INPUT_ERROR"),
                                  MessageBoxIcon.Stop);
                return;
            }

            // Sender block follows the same layout rules as the recipient block, using the
            // Mandant's LK field for the country prefix.
            string strSender = "";
            if (checkAddressor.Checked)
            {
                Mandant track = AppContext.Context.DBContext.GetMandant();

                if (!String.IsNullOrEmpty(track.Name1))
                {
                    strSender = track.Name1;
                    if (!String.IsNullOrEmpty(track.Name2))
                        strSender += "\r\n";
                }

                if (!String.IsNullOrEmpty(track.Name2))
                    strSender += track.Name2;

                if (!String.IsNullOrEmpty(strSender))
                    strSender += "\r\n";

                if (!String.IsNullOrEmpty(track.Strasse))
                    strSender += track.Strasse;

                if (!String.IsNullOrEmpty(strSender))
                    strSender += "\r\n";

                if (!String.IsNullOrEmpty(track.LK))
                    strSender = strSender + track.LK + " - ";

                if (!String.IsNullOrEmpty(track.PLZ))
                    strSender = strSender + track.PLZ + " ";

                strSender += track.Ort;
            }

            // Subject is wrapped in a minimal RTF document: Arial, \fs20 (half-points, so 10 pt),
            // bold, followed by a paragraph break.
            string strSubject = "{\\rtf1 "+
                                "{\\fonttbl{"+
                                "\\f0\\fmodern\\fprq12\\fcharset0 Arial;}}\\fs20"+
                                "{\\b " + editSubject.Text + "}"+
                                "{\\par}"+
                                "}";

            try
            {
                CrystalReportsDocument print = new CrystalReportsDocument();

                // The wait cursor covers only loading and filling the report; the printer dialog
                // below opens with the normal cursor.
                using (new WaitCursor())
                {
                    // Template is loaded from the Berichte folder beside the executable.
                    print.Load(Application.StartupPath + @"\Berichte\Brief.rpt");

                    // Builds a Crystal formula date literal "date(yyyy, MM, dd)" with zero-padded
                    // month and day from the chosen letter date.
                    print.DataDefinition.FormulaFields["Datum"].Text =
                        "date(" + editDate.Value.Value.ToString("yyyy") + ", " +
                        editDate.Value.Value.ToString("MM") + ", " +
                        editDate.Value.Value.ToString("dd") + ")";

                    // Every text formula is passed through Global.MAKE_CRYSTAL_TEXT before being
                    // assigned.
                    print.DataDefinition.FormulaFields["Adresse"].Text =
                        Global.MAKE_CRYSTAL_TEXT(strRecipient);

                    print.DataDefinition.FormulaFields["Absender"].Text =
                        Global.MAKE_CRYSTAL_TEXT(strSender);

                    print.DataDefinition.FormulaFields["Betreff"].Text =
                        Global.MAKE_CRYSTAL_TEXT(strSubject);

                    print.DataDefinition.FormulaFields["Text"].Text =
                        Global.MAKE_CRYSTAL_TEXT(richTextBox.Rtf);
                }

                // The report is sent to the printer only when the user confirms the printer
                // choice.
                if (printDialog.ShowDialog(this) == DialogResult.OK)
                {
                    print.PrintOptions.PrinterName = printDialog.PrinterSettings.PrinterName;

                    try
                    {
                        // Drucke is "true" while printing and reset to "false" afterwards; if this
                        // block throws a COMException, the report is printed once more without
                        // touching Drucke.
                        print.DataDefinition.FormulaFields["Drucke"].Text = "true";
                        print.PrintToPrinter(1, false, 0, 0);
                        print.DataDefinition.FormulaFields["Drucke"].Text = "false";
                    }
                    catch( COMException )
                    {
                        print.PrintToPrinter(1, false, 0, 0);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure while loading, filling or printing is logged and reported to the
                // user, then turned into an IgnoreException, so the lines that set OK and close
                // the dialog are skipped.
                UtilCol.LogException(ex);
                MessageBoxEx.Show(Global.RES("IDS_NO_CRYSTAL_REPORTS_FOUND"),
                                  Global.RES("IDS_ERROR"),
                                  MessageBoxIcon.Stop);
                
                throw new IgnoreException();
            }

            // Reached only when no exception escaped, which closes the dialog with OK.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        //*********************************************************************
        //*********************************************************************
        //* Function:	Dispose
        //*********************************************************************
        //*********************************************************************
        protected override void Dispose( bool disposing )
		{
			// Managed cleanup runs only on an explicit Dispose; base.Dispose always runs so the
			// form and its child controls release their resources.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
        //*********************************************************************
        //*********************************************************************
        //* Function:	InitializeComponent
        //*********************************************************************
        //*********************************************************************
        private void InitializeComponent()
        {
            richTextBox = new RichTextBox();
            toolStrip = new ToolStrip();
            buttonBold = new ToolStripButton();
            buttonItalic = new ToolStripButton();
            buttonUnderline = new ToolStripButton();
            buttonSize = new ToolStripSplitButton();
            menuFontSize6 = new ToolStripMenuItem();
            menuFontSize8 = new ToolStripMenuItem();
            menuFontSize10 = new ToolStripMenuItem();
            menuFontSize12 = new ToolStripMenuItem();
            menuFontSize14 = new ToolStripMenuItem();
            menuFontSize16 = new ToolStripMenuItem();
            menuFontSize18 = new ToolStripMenuItem();
            menuFontSize20 = new ToolStripMenuItem();
            menuFontSize24 = new ToolStripMenuItem();
            menuFontSize28 = new ToolStripMenuItem();
            menuFontSize32 = new ToolStripMenuItem();
            menuFontSize40 = new ToolStripMenuItem();
            toolStripContainer = new ToolStripContainer();
            flatTab = new FlatTabControl();
            tab1 = new TabPage();
            panel2 = new Panel();
            editDate = new DateTextBox();
            label17 = new Label();
            label1 = new Label();
            editSubject = new EnterToTabTextBox();
            label12 = new Label();
            tab2 = new TabPage();
            panel1 = new Panel();
            label3 = new Label();
            editCountry = new EnterToTabTextBox();
            label6 = new Label();
            editZipCode = new EnterToTabMaskedTextBox();
            editCity = new EnterToTabTextBox();
            label8 = new Label();
            label7 = new Label();
            label5 = new Label();
            editStreet = new EnterToTabTextBox();
            label4 = new Label();
            editName2 = new EnterToTabTextBox();
            label2 = new Label();
            editName1 = new EnterToTabTextBox();
            checkAddressor = new CheckBox();
            buttonPrint = new Button();
            buttonCancel = new Button();
            printDialog = new PrintDialog();
            toolStrip.SuspendLayout();
            toolStripContainer.ContentPanel.SuspendLayout();
            toolStripContainer.TopToolStripPanel.SuspendLayout();
            toolStripContainer.SuspendLayout();
            flatTab.SuspendLayout();
            tab1.SuspendLayout();
            panel2.SuspendLayout();
            tab2.SuspendLayout();
            panel1.SuspendLayout();
            SuspendLayout();
            // 
            // richTextBox
            // 
            richTextBox.BackColor = Color.FromArgb(239, 243, 231);
            richTextBox.BorderStyle = BorderStyle.None;
            richTextBox.Dock = DockStyle.Fill;
            richTextBox.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            richTextBox.Location = new Point(0, 0);
            richTextBox.Name = "richTextBox";
            richTextBox.ShowSelectionMargin = true;
            richTextBox.Size = new Size(493, 172);
            richTextBox.TabIndex = 13;
            richTextBox.Text = "";
            // 
            // toolStrip
            // 
            toolStrip.AllowMerge = false;
            toolStrip.BackColor = Color.FromArgb(95, 116, 138);
            toolStrip.Dock = DockStyle.None;
            toolStrip.GripStyle = ToolStripGripStyle.Hidden;
            toolStrip.Items.AddRange(new ToolStripItem[] {
            buttonBold,
            buttonItalic,
            buttonUnderline,
            buttonSize});
            toolStrip.Location = new Point(0, 0);
            toolStrip.Name = "toolStrip";
            toolStrip.Size = new Size(493, 25);
            toolStrip.Stretch = true;
            toolStrip.TabIndex = 16;
            toolStrip.Text = "toolStrip1";
            // 
            // buttonBold
            // 
            buttonBold.DisplayStyle = ToolStripItemDisplayStyle.Text;
            buttonBold.ForeColor = Color.White;
            buttonBold.ImageTransparentColor = Color.Magenta;
            buttonBold.Name = "buttonBold";
            buttonBold.Size = new Size(31, 22);
            buttonBold.Text = "Fett";
            buttonBold.Click += new System.EventHandler(OnBoldChanged);
            // 
            // buttonItalic
            // 
            buttonItalic.DisplayStyle = ToolStripItemDisplayStyle.Text;
            buttonItalic.ForeColor = Color.White;
            buttonItalic.Image = global::Lanvitra.Basis.Properties.Resources.BriefDialogItalic_Image;
            buttonItalic.ImageTransparentColor = Color.Magenta;
            buttonItalic.Name = "buttonItalic";
            buttonItalic.Size = new Size(40, 22);
            buttonItalic.Text = "Kursiv";
            buttonItalic.Click += new System.EventHandler(OnItalicChanged);
            // 
            // buttonUnderline
            // 
            buttonUnderline.DisplayStyle = ToolStripItemDisplayStyle.Text;
            buttonUnderline.ForeColor = Color.White;
            buttonUnderline.Image = global::Lanvitra.Basis.Properties.Resources.BriefDialogUnderline_Image;
            buttonUnderline.ImageTransparentColor = Color.Magenta;
            buttonUnderline.Name = "buttonUnderline";
            buttonUnderline.Size = new Size(76, 22);
            buttonUnderline.Text = "Unterstrichen";
            buttonUnderline.Click += new System.EventHandler(OnUnderlineChanged);
            // 
            // buttonSize
            // 
            buttonSize.DisplayStyle = ToolStripItemDisplayStyle.Text;
            buttonSize.DropDownItems.AddRange(new ToolStripItem[] {
            menuFontSize6,
            menuFontSize8,
            menuFontSize10,
            menuFontSize12,
            menuFontSize14,
            menuFontSize16,
            menuFontSize18,
            menuFontSize20,
            menuFontSize24,
            menuFontSize28,
            menuFontSize32,
            menuFontSize40});
            buttonSize.ForeColor = Color.White;
            buttonSize.Image = global::Lanvitra.Basis.Properties.Resources.BriefDialogSize_Image;
            buttonSize.ImageTransparentColor = Color.Magenta;
            buttonSize.Name = "buttonSize";
            buttonSize.Size = new Size(82, 22);
            buttonSize.Text = "Schriftgröße";
            buttonSize.DropDownItemClicked += new ToolStripItemClickedEventHandler(OnSizeClicked);
            // 
            // menuFontSize6
            // 
            menuFontSize6.DisplayStyle = ToolStripItemDisplayStyle.Text;
            menuFontSize6.Name = "menuFontSize6";
            menuFontSize6.Size = new Size(152, 22);
            menuFontSize6.Text = "6";
            // 
            // menuFontSize8
            // 
            menuFontSize8.DisplayStyle = ToolStripItemDisplayStyle.Text;
            menuFontSize8.Name = "menuFontSize8";
            menuFontSize8.Size = new Size(152, 22);
            menuFontSize8.Text = "8";
            // 
            // menuFontSize10
            // 
            menuFontSize10.DisplayStyle = ToolStripItemDisplayStyle.Text;
            menuFontSize10.Name = "menuFontSize10";
            menuFontSize10.Size = new Size(152, 22);
            menuFontSize10.Text = "10";
            // 
            // menuFontSize12
            // 
            menuFontSize12.DisplayStyle = ToolStripItemDisplayStyle.Text;
            menuFontSize12.Name = "menuFontSize12";
            menuFontSize12.Size = new Size(152, 22);
            menuFontSize12.Text = "12";
            // 
            // menuFontSize14
            // 
            menuFontSize14.DisplayStyle = ToolStripItemDisplayStyle.Text;
            menuFontSize14.Name = "menuFontSize14";
            menuFontSize14.Size = new Size(152, 22);
            menuFontSize14.Text = "14";
            // 
            // menuFontSize16
            // 
            menuFontSize16.DisplayStyle = ToolStripItemDisplayStyle.Text;
            menuFontSize16.Name = "menuFontSize16";
            menuFontSize16.Size = new Size(152, 22);
            menuFontSize16.Text = "16";
            // 
            // menuFontSize18
            // 
            menuFontSize18.DisplayStyle = ToolStripItemDisplayStyle.Text;
            menuFontSize18.Name = "menuFontSize18";
            menuFontSize18.Size = new Size(152, 22);
            menuFontSize18.Text = "18";
            // 
            // menuFontSize20
            // 
            menuFontSize20.DisplayStyle = ToolStripItemDisplayStyle.Text;
            menuFontSize20.Name = "menuFontSize20";
            menuFontSize20.Size = new Size(152, 22);
            menuFontSize20.Text = "20";
            // 
            // menuFontSize24
            // 
            menuFontSize24.DisplayStyle = ToolStripItemDisplayStyle.Text;
            menuFontSize24.Name = "menuFontSize24";
            menuFontSize24.Size = new Size(152, 22);
            menuFontSize24.Text = "24";
            // 
            // menuFontSize28
            // 
            menuFontSize28.DisplayStyle = ToolStripItemDisplayStyle.Text;
            menuFontSize28.Name = "menuFontSize28";
            menuFontSize28.Size = new Size(152, 22);
            menuFontSize28.Text = "28";
            // 
            // menuFontSize32
            // 
            menuFontSize32.DisplayStyle = ToolStripItemDisplayStyle.Text;
            menuFontSize32.Name = "menuFontSize32";
            menuFontSize32.Size = new Size(152, 22);
            menuFontSize32.Text = "32";
            // 
            // menuFontSize40
            // 
            menuFontSize40.DisplayStyle = ToolStripItemDisplayStyle.Text;
            menuFontSize40.Name = "menuFontSize40";
            menuFontSize40.Size = new Size(152, 22);
            menuFontSize40.Text = "40";
            // 
            // toolStripContainer
            // 
            toolStripContainer.BottomToolStripPanelVisible = false;
            toolStripContainer.ContentPanel.Controls.Add(richTextBox);
            toolStripContainer.ContentPanel.Size = new Size(493, 172);
            toolStripContainer.LeftToolStripPanelVisible = false;
            toolStripContainer.Location = new Point(8, 75);
            toolStripContainer.Name = "toolStripContainer";
            toolStripContainer.RightToolStripPanelVisible = false;
            toolStripContainer.Size = new Size(493, 197);
            toolStripContainer.TabIndex = 17;
            toolStripContainer.Text = "toolStripContainer2";
            // 
            // toolStripContainer.TopToolStripPanel
            // 
            toolStripContainer.TopToolStripPanel.Controls.Add(toolStrip);
            // 
            // flatTab
            // 
            flatTab.BorderColor = SystemColors.ControlDark;
            flatTab.Controls.Add(tab1);
            flatTab.Controls.Add(tab2);
            flatTab.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            flatTab.HotTrack = true;
            flatTab.InactiveColor = Color.FromArgb(189, 207, 222);
            flatTab.Location = new Point(10, 27);
            flatTab.MouseOverColor = Color.FromArgb(230, 237, 242);
            flatTab.myBackColor = Color.FromArgb(189, 207, 222);
            flatTab.Name = "flatTab";
            flatTab.SelectedIndex = 0;
            flatTab.Size = new Size(515, 316);
            flatTab.TabBorderColor = Color.FromArgb(189, 207, 222);
            flatTab.TabIndex = 19;
            // 
            // tab1
            // 
            tab1.BackColor = Color.FromArgb(239, 243, 231);
            tab1.Controls.Add(panel2);
            tab1.Location = new Point(1, 24);
            tab1.Name = "tab1";
            tab1.Padding = new Padding(0, 3, 0, 0);
            tab1.Size = new Size(511, 289);
            tab1.TabIndex = 0;
            tab1.Text = "Text";
            tab1.UseVisualStyleBackColor = true;
            // 
            // panel2
            // 
            panel2.BackColor = Color.FromArgb(189, 207, 222);
            panel2.Controls.Add(editDate);
            panel2.Controls.Add(label17);
            panel2.Controls.Add(label1);
            panel2.Controls.Add(toolStripContainer);
            panel2.Controls.Add(editSubject);
            panel2.Controls.Add(label12);
            panel2.Dock = DockStyle.Fill;
            panel2.Location = new Point(0, 3);
            panel2.Margin = new Padding(0);
            panel2.Name = "panel2";
            panel2.Size = new Size(511, 286);
            panel2.TabIndex = 10;
            // 
            // editDate
            // 
            editDate.BackColor = Color.FromArgb(239, 243, 231);
            editDate.EnterIsTab = true;
            editDate.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            editDate.Format = "d";
            editDate.Location = new Point(391, 30);
            editDate.Margin = new Padding(1);
            editDate.Name = "editDate";
            editDate.ReferenceDate = null;
            editDate.Size = new Size(110, 21);
            editDate.TabIndex = 46;
            editDate.TextAlign = HorizontalAlignment.Right;
            editDate.Value = null;
            editDate.WantsDefault = false;
            // 
            // label17
            // 
            label17.AutoSize = true;
            label17.Location = new Point(388, 12);
            label17.Name = "label17";
            label17.Size = new Size(76, 15);
            label17.TabIndex = 47;
            label17.Text = "Brief-Datum:";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(5, 57);
            label1.Name = "label1";
            label1.Size = new Size(33, 15);
            label1.TabIndex = 36;
            label1.Text = "Text:";
            // 
            // editSubject
            // 
            editSubject.BackColor = Color.FromArgb(239, 243, 231);
            editSubject.EnterIsTab = true;
            editSubject.Font = new Font("Microsoft Sans Serif", 9F);
            editSubject.Location = new Point(8, 30);
            editSubject.MaxLength = 255;
            editSubject.Name = "editSubject";
            editSubject.Size = new Size(379, 21);
            editSubject.TabIndex = 13;
            editSubject.WantsDefault = false;
            // 
            // label12
            // 
            label12.AutoSize = true;
            label12.Location = new Point(5, 12);
            label12.Name = "label12";
            label12.Size = new Size(76, 15);
            label12.TabIndex = 35;
            label12.Text = "Betreff-Zeile:";
            // 
            // tab2
            // 
            tab2.BackColor = Color.FromArgb(239, 243, 231);
            tab2.Controls.Add(panel1);
            tab2.Location = new Point(1, 24);
            tab2.Name = "tab2";
            tab2.Padding = new Padding(0, 3, 0, 0);
            tab2.Size = new Size(511, 289);
            tab2.TabIndex = 1;
            tab2.Text = "Adressen";
            tab2.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            panel1.BackColor = Color.FromArgb(189, 207, 222);
            panel1.Controls.Add(label3);
            panel1.Controls.Add(editCountry);
            panel1.Controls.Add(label6);
            panel1.Controls.Add(editZipCode);
            panel1.Controls.Add(editCity);
            panel1.Controls.Add(label8);
            panel1.Controls.Add(label7);
            panel1.Controls.Add(label5);
            panel1.Controls.Add(editStreet);
            panel1.Controls.Add(label4);
            panel1.Controls.Add(editName2);
            panel1.Controls.Add(label2);
            panel1.Controls.Add(editName1);
            panel1.Controls.Add(checkAddressor);
            panel1.Dock = DockStyle.Fill;
            panel1.Location = new Point(0, 3);
            panel1.Name = "panel1";
            panel1.Size = new Size(511, 286);
            panel1.TabIndex = 15;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new Point(5, 11);
            label3.Name = "label3";
            label3.Size = new Size(119, 15);
            label3.TabIndex = 62;
            label3.Text = "Empfänger-Adresse:";
            // 
            // editCountry
            // 
            editCountry.BackColor = Color.FromArgb(239, 243, 231);
            editCountry.EnterIsTab = true;
            editCountry.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            editCountry.Location = new Point(49, 117);
            editCountry.MaxLength = 3;
            editCountry.Name = "editCountry";
            editCountry.Size = new Size(36, 21);
            editCountry.TabIndex = 53;
            editCountry.WantsDefault = false;
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Font = new Font("Microsoft Sans Serif", 9F);
            label6.Location = new Point(5, 120);
            label6.Name = "label6";
            label6.Size = new Size(38, 15);
            label6.TabIndex = 61;
            label6.Text = "Land:";
            // 
            // editZipCode
            // 
            editZipCode.BackColor = Color.FromArgb(239, 243, 231);
            editZipCode.CutCopyMaskFormat = MaskFormat.ExcludePromptAndLiterals;
            editZipCode.EnterIsTab = true;
            editZipCode.Font = new Font("Microsoft Sans Serif", 9F);
            editZipCode.HidePromptOnLeave = true;
            editZipCode.Location = new Point(129, 117);
            editZipCode.Mask = "00000";
            editZipCode.Name = "editZipCode";
            editZipCode.Size = new Size(43, 21);
            editZipCode.TabIndex = 54;
            editZipCode.TextMaskFormat = MaskFormat.ExcludePromptAndLiterals;
            editZipCode.WantsDefault = false;
            // 
            // editCity
            // 
            editCity.BackColor = Color.FromArgb(239, 243, 231);
            editCity.EnterIsTab = true;
            editCity.Font = new Font("Microsoft Sans Serif", 9F);
            editCity.Location = new Point(223, 117);
            editCity.MaxLength = 255;
            editCity.Name = "editCity";
            editCity.Size = new Size(278, 21);
            editCity.TabIndex = 55;
            editCity.WantsDefault = false;
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Location = new Point(191, 120);
            label8.Name = "label8";
            label8.Size = new Size(26, 15);
            label8.TabIndex = 60;
            label8.Text = "Ort:";
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Location = new Point(91, 120);
            label7.Name = "label7";
            label7.Size = new Size(32, 15);
            label7.TabIndex = 59;
            label7.Text = "PLZ:";
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new Point(5, 93);
            label5.Name = "label5";
            label5.Size = new Size(101, 15);
            label5.TabIndex = 58;
            label5.Text = "Strasse/Postfach:";
            // 
            // editStreet
            // 
            editStreet.BackColor = Color.FromArgb(239, 243, 231);
            editStreet.EnterIsTab = true;
            editStreet.Font = new Font("Microsoft Sans Serif", 9F);
            editStreet.Location = new Point(129, 90);
            editStreet.MaxLength = 255;
            editStreet.Name = "editStreet";
            editStreet.Size = new Size(372, 21);
            editStreet.TabIndex = 52;
            editStreet.WantsDefault = false;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new Point(5, 67);
            label4.Name = "label4";
            label4.Size = new Size(84, 15);
            label4.TabIndex = 57;
            label4.Text = "Name Zeile 2:";
            // 
            // editName2
            // 
            editName2.BackColor = Color.FromArgb(239, 243, 231);
            editName2.EnterIsTab = true;
            editName2.Font = new Font("Microsoft Sans Serif", 9F);
            editName2.Location = new Point(129, 64);
            editName2.MaxLength = 255;
            editName2.Name = "editName2";
            editName2.Size = new Size(372, 21);
            editName2.TabIndex = 51;
            editName2.WantsDefault = false;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point(5, 41);
            label2.Name = "label2";
            label2.Size = new Size(84, 15);
            label2.TabIndex = 56;
            label2.Text = "Name Zeile 1:";
            // 
            // editName1
            // 
            editName1.BackColor = Color.FromArgb(239, 243, 231);
            editName1.EnterIsTab = true;
            editName1.Font = new Font("Microsoft Sans Serif", 9F);
            editName1.Location = new Point(129, 38);
            editName1.MaxLength = 255;
            editName1.Name = "editName1";
            editName1.Size = new Size(372, 21);
            editName1.TabIndex = 50;
            editName1.WantsDefault = false;
            // 
            // checkAddressor
            // 
            checkAddressor.AutoSize = true;
            checkAddressor.Location = new Point(8, 243);
            checkAddressor.Name = "checkAddressor";
            checkAddressor.Size = new Size(221, 19);
            checkAddressor.TabIndex = 1;
            checkAddressor.Text = "mit Ausdruck der Absenderangaben";
            checkAddressor.UseVisualStyleBackColor = true;
            // 
            // buttonPrint
            // 
            buttonPrint.BackColor = Color.FromArgb(127, 146, 160);
            buttonPrint.FlatAppearance.BorderSize = 0;
            buttonPrint.FlatStyle = FlatStyle.Flat;
            buttonPrint.ForeColor = Color.White;
            buttonPrint.Location = new Point(319, 349);
            buttonPrint.Name = "buttonPrint";
            buttonPrint.Size = new Size(100, 25);
            buttonPrint.TabIndex = 20;
            buttonPrint.Text = "&Drucken";
            buttonPrint.UseVisualStyleBackColor = false;
            buttonPrint.Click += new EventHandler(OnPrint);
            // 
            // buttonCancel
            // 
            buttonCancel.BackColor = Color.FromArgb(127, 146, 160);
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.FlatAppearance.BorderSize = 0;
            buttonCancel.FlatStyle = FlatStyle.Flat;
            buttonCancel.ForeColor = Color.White;
            buttonCancel.Location = new Point(425, 349);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new Size(100, 25);
            buttonCancel.TabIndex = 21;
            buttonCancel.Text = "&Abbrechen";
            buttonCancel.UseVisualStyleBackColor = false;
            // 
            // BriefDialog
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(537, 385);
            Controls.Add(buttonPrint);
            Controls.Add(buttonCancel);
            Controls.Add(flatTab);
            Font = new Font("Microsoft Sans Serif", 9F);
            Name = "BriefDialog";
            Padding = new Padding(0);
            Text = "Freier Brief";
            Load += new System.EventHandler(OnLoad);
            Controls.SetChildIndex(flatTab, 0);
            Controls.SetChildIndex(buttonCancel, 0);
            Controls.SetChildIndex(buttonPrint, 0);
            toolStrip.ResumeLayout(false);
            toolStrip.PerformLayout();
            toolStripContainer.ContentPanel.ResumeLayout(false);
            toolStripContainer.TopToolStripPanel.ResumeLayout(false);
            toolStripContainer.TopToolStripPanel.PerformLayout();
            toolStripContainer.ResumeLayout(false);
            toolStripContainer.PerformLayout();
            flatTab.ResumeLayout(false);
            tab1.ResumeLayout(false);
            panel2.ResumeLayout(false);
            panel2.PerformLayout();
            tab2.ResumeLayout(false);
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ResumeLayout(false);

        }
        #endregion
    }
}
