/*
 * Lets the user define a custom CSV bank statement format. The dialog copies a
 * CustomCSVBankParser's settings into its controls, previews a sample file split with the current
 * separator, text marker and skip counts, and maps file columns to booking fields through combo
 * boxes. Loading a sample fills m_strLines, and every change to the format fields reruns
 * UpdateGrid. UpdateGrid splits those lines into m_arrayFields, rebuilds the grid and the column
 * combos, and reselects columns from the parser's stored indexes or by matching header names.
 * Saving first moves from the format tab to the assignment tab, then writes the controls back into
 * the parser, can test-import the sample, and serializes the parser as XML in a numbered file
 * under the Bankformate folder.
 */
using System;
using System.Collections.Specialized;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Data.Common;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.IO;

using Lanravan.UI;
using Lanravan.UI.Controls;

using Lanvitra.Basis.Util;
using Lanvitra.Basis.Objekte.Konten;
using Lanvitra.Basis.Importe.Bank;

namespace Lanvitra.Basis.UI.Buchungen
{
	/// <summary>
	/// Modal editor for one CustomCSVBankParser. DialogResult.OK is set only after the XML file is
	/// written, but the parser object is already changed once OnSave gets past validation, even if
	/// the dialog is later cancelled.
	/// </summary>
	public class EditCustomBankFormatDialog : Lanravan.Controls.UI.Dialog
	{
		private System.ComponentModel.IContainer components;
		private Button buttonSave;
		private Button buttonCancel;
		private EnterToTabTextBox editName;
		private Label label1;
		private OpenFileDialog openFileDialog;
		private Button buttonLoad;
		/// <summary>
		/// Parser being edited. The constructor and SelectColumnInComboBox read it, and OnSave
		/// overwrites it field by field.
		/// </summary>
		protected Lanvitra.Basis.Importe.Bank.CustomCSVBankParser m_hParser;
		private EnterToTabTextBox editTextMarker;
		private Label label4;
		private EnterToTabTextBox editSeperator;
		private Label label3;
		private EnterToTabTextBox editInfo;
		private Label label2;
		private Label label5;
		private Label label6;
		private CheckBox checkHeader;
		private UnitTextBox editSkipFirstXLines;
		private EnterToTabTextBox editFileExtension;
		private Label label7;
		private DataGridView dataGridPreview;
		/// <summary>
		/// Logical lines of the loaded sample, with quoted line breaks already joined. It stays
		/// null until a sample is loaded, and while it is null UpdateGrid does nothing.
		/// </summary>
		protected StringCollection m_strLines;
		/// <summary>
		/// Fields of each previewed line after the skips. When checkHeader is set, entry 0 is the
		/// header row that names the grid columns and feeds the Search methods.
		/// </summary>
		protected List<string[]> m_arrayFields;
		private Label labelLoadInfo;
		private UnitTextBox editSkipLastXLines;
		private Label label8;
		/// <summary>
		/// Path of the last sample file; OnSave offers a test import only when it is set.
		/// </summary>
		protected string m_strTestFile;
        private FlatTabControl flatTab;
        private TabPage tabPageFormat;
        private TabPage tabPageAssignment;
        private Panel panel1;
        private Panel panel2;
        private Label label12;
        private EnterToTabComboBox comboDateFormat;
        private Label labelT1;
        private Label labelT2;
        private Label labelT3;
        private Label labelT4;
        private EnterToTabComboBox comboText1;
        private EnterToTabComboBox comboSender1;
        private EnterToTabComboBox comboText2;
        private EnterToTabComboBox comboText3;
        private EnterToTabComboBox comboText4;
        private EnterToTabComboBox comboText5;
        private EnterToTabComboBox comboText6;
        private EnterToTabComboBox comboText7;
        private EnterToTabComboBox comboDate;
        private EnterToTabComboBox comboAmount;
        /// <summary>
        /// Holds every column-mapping combo box. AddCollumnToComboBox and ResetColumnComboBoxes
        /// find the combos by walking this panel's controls, so a combo placed elsewhere, such as
        /// comboDateFormat, keeps its own fixed items.
        /// </summary>
        private BorderColorPanel panelAssignment;
        private Label labelT20;
        private Label labelT21;
        private Label labelT22;
        private Label labelT23;
        private EnterToTabComboBox comboText14;
        private EnterToTabComboBox comboText15;
        private EnterToTabComboBox comboSender3;
        private EnterToTabComboBox comboSender2;
        private Label labelT12;
        private Label labelT13;
        private Label labelT14;
        private Label labelT15;
        private Label labelT16;
        private Label labelT17;
        private EnterToTabComboBox comboText13;
        private EnterToTabComboBox comboText8;
        private EnterToTabComboBox comboText12;
        private EnterToTabComboBox comboText9;
        private EnterToTabComboBox comboText11;
        private EnterToTabComboBox comboText10;
        private Label labelT11;
        private Label labelT10;
        private Label labelT9;
        private Label labelT8;
        private Label labelT7;
        private Label labelT6;
        private Label labelT5;
        private Label labelAmount;
        private EnterToTabTextBox editDecimalSeparator;
        private Label labelDecChar;
        private Label labelThousends;
        private EnterToTabTextBox editGroupSeparator;
        private EnterToTabComboBox comboAmountSoll;
        private Label labelT19;
        private EnterToTabComboBox comboAmountHaben;
        private Label labelT18;
        private CheckBox checkBetragHoS;
        private Label labelAmountHoS;
        private Label labelT24;
        private Label labelT25;
        private EnterToTabComboBox comboText24;
        private EnterToTabComboBox comboText25;
        private Label labelT26;
        private EnterToTabComboBox comboText26;
        private Label label9;
        private EnterToTabComboBox comboSollHabenKennzeichen;
        private TabPage tabSonstiges;
        private Panel panel3;
        private CheckBox cbKontoNoSHDecide;
        private Label label10;
        private Label label11;
        private EnterToTabComboBox comboBelegnummer;

		/// <summary>
		/// Designer constructor: it only builds the controls and leaves m_hParser unset, so the
		/// methods that read the parser need the other constructor.
		/// </summary>
		public EditCustomBankFormatDialog()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Loads every setting of hParser into the controls. The order of steps matters, because
		/// setting some controls fires handlers that read other controls or the parser.
		/// </summary>
		public EditCustomBankFormatDialog(CustomCSVBankParser hParser)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Must be assigned before anything below, because setting checkBetragHoS fires a
			// handler and SelectColumnInComboBox reads the parser.
			m_hParser = hParser;

			editName.Text = m_hParser.Name;
			editInfo.Text = m_hParser.Info;
			editFileExtension.Text = m_hParser.FileExtension;
			// A tab cannot be typed into the two-character separator box, so it is shown as
			// backslash-t text. SplitRows and OnSave turn that text back into a real tab.
			if (m_hParser.Seperator == "\t")
				editSeperator.Text = "\\t";
			else
				editSeperator.Text = m_hParser.Seperator;
			editTextMarker.Text = m_hParser.TextMarker;
			// The box shows the 1-based line where reading starts, while the stored count also
			// covers the header line. Example: a stored 3 with a header shows 3, and a stored 2
			// without a header also shows 3. OnSave reverses this, and values below 1 are raised
			// to 1.
			int nStartLine = m_hParser.HasHeader ? m_hParser.SkipFirstXLines : m_hParser.SkipFirstXLines + 1;
			editSkipFirstXLines.Value = nStartLine < 1 ? 1 : nStartLine;
			editSkipLastXLines.Value = m_hParser.SkipLastXLines;
			checkHeader.Checked = m_hParser.HasHeader;

			// The parser keeps a .NET date pattern (d, y, H), while the box uses the German
			// letters T and J and a lowercase h; OnSave maps them back. Example: dd.MM.yyyy is
			// shown as TT.MM.JJJJ.
			string strDateFormat = m_hParser.DateFormat;
			strDateFormat = strDateFormat.Replace('d', 'T');
			strDateFormat = strDateFormat.Replace('y', 'J');
			strDateFormat = strDateFormat.Replace('H', 'h');
			comboDateFormat.Text = strDateFormat;

			editDecimalSeparator.Text = m_hParser.AmountDecimalSeparator;
			editGroupSeparator.Text = m_hParser.AmountGroupSeparator;

			cbKontoNoSHDecide.Checked = m_hParser.KontoNoHSDecide;

			// Wegen der Fehlermeldungen die immer auftauchen, wenn mehr als 25 Spalten eingetragen sind
			AddCollumnToComboBox("(" + Global.RES("IDS_NOT_AVAILABLE") + ")");
            // The not-available entry has just gone into every mapping combo, and these two are
            // emptied again. So in the amount and date combos the index equals the column index.
            // In all other combos index 0 means not available and column n sits at index n+1.
            comboAmount.Items.Clear();
            comboDate.Items.Clear();
			// Pre-fills 30 generic column names so that saved indexes can be shown before any
			// sample is loaded. SelectColumnInComboBox adds more entries if the parser refers to a
			// higher column.
			for(int no=0; no<30; no++)
			{
				string strColumn = Global.RES("IDS_COLUMN") + " " + (no+1).ToString();
				AddCollumnToComboBox(strColumn);
			}

			// Set only after the combos have items, because a change fires
			// checkBetragHoS_CheckedChanged, which selects index 0 in the Soll/Haben combos.
			checkBetragHoS.Checked = m_hParser.BetragHabenSoll;

			// With no sample loaded, m_arrayFields is null, so each unassigned field falls back to
			// index 0 here.
			SelectColumnInComboBox();

			toolTip.SetToolTip(editSkipLastXLines, 
				"Sind am Ende der Datei nach den Bewegungsdaten noch andere Zeilen\r\nangehangen, z.B. Saldeninformationen, geben Sie hier die Anzahl\r\ndieser Zeilen an, damit dieser beim importieren übersprungen werden \r\n (sonst wird es beim Import wahrscheinlich zu Fehlermeldungen kommen, da\r\ndie Daten nicht in das entsprechende Format umgewandeltwerden konnten).");
			toolTip.SetToolTip(editFileExtension, 
				"In diesem optionalem Feld können Sie aus\r\nÜbersichtlichkeitsgründen die Dateiendung dieses Formates angeben." );
			toolTip.SetToolTip(checkHeader, 
				"Beinhaltet die erste zu importierende Zeile Spaltenüberschriften,\r\nsetzen Sie hier bitte einen Haken.");
			toolTip.SetToolTip(editSkipFirstXLines, 
				"Sind am Anfang der Datei vor den Bewegungsdaten noch andere Zeilen\r\nangehangen, z.B. Saldeninformationen, geben Sie hier die Anzahl\r\ndieser Zeilen an, damit dieser beim importieren übersprungen werden \r\n (sonst wird es beim Import wahrscheinlich zu Fehlermeldungen kommen, da\r\ndie Daten nicht in das entsprechende Format umgewandeltwerden konnten).\r\nEine Spaltenüberschrift sollte hiermit nicht übersprungen werden!\r\nHat Ihre Datei eine Spaltenüberschrift, dann geben Sie dies durch die\r\nAuswahlbox rechts an.");
			toolTip.SetToolTip(editTextMarker, 
				"Enthält Ihre Datei einen Textmarker, um Spalteninhalte zusammenzuhalten,\r\ndann geben Sie dieses Zeichen hier ein. \r\nIn der Regel ist dies nicht vorhanden oder es ist das Anführungszeichen \".");
			toolTip.SetToolTip(editSeperator, 
				"Geben Sie hier das Zeichen an, mit dem die einzelnen Spalten\r\nvoneinander getrennt sind. In der Regel ist dies das Semikolon\r\noder seltener auch ein Tabulator, senkrechter Strich | oder Komma.\r\nFür einen Tabulator geben Sie bitte \\t ein!");
			toolTip.SetToolTip(editInfo, 
				"Hier können Sie optional einen erläuternden Info-Text zu diesem Format angeben." );
			toolTip.SetToolTip(editName, 
				"Geben Sie hier den Namen des Formates,\r\n z.B. den Namen der Bank ein.");
            toolTip.SetToolTip(comboDateFormat,
                "Geben Sie hier das Format ein, in dem das Datumsfeld formatiert ist.\r\n" +
                "Zeichenerklärung:\r\n" +
                "T    - Tag ein- bis zweistellig\r\n" +
                "TT   - Tag immer zweistellig\r\n" +
                "M    - Monat ein- bis zweistellig\r\n" +
                "MM   - Monat immer zweistellig\r\n" +
                "JJ   - Jahr zweistellig\r\n" +
                "JJJJ - Jahr immer vierstellig\r\n" +
                "Für Zeitangaben:\r\n" +
                "s    - Sekunden ein- bis zweistellig\r\n" +
                "ss   - Sekunden immer zweistellig\r\n" +
                "m    - Minuten ein- bis zweistellig\r\n" +
                "mm   - Mintuen immer zweistellig\r\n" +
                "h    - Stunden ein- bis zweistellig\r\n" +
                "hh   - Stunden immer zweistellig\r\n");
			toolTip.SetToolTip(editDecimalSeparator, 
				"Geben Sie hier das Zeichen an mit dem Bruchteile getrennt werden.\r\nZ.B. in deutscher Notation \",\" und in englischer Notation \".\"" );
			toolTip.SetToolTip(editGroupSeparator, 
				"Sind Werte in Tausenderblöcken getrennt, geben Sie hier das Zeichen ein.\r\nWerden die Werte nicht geblockt, lassen Sie dieses Feld leer.\r\nZ.B.: in deutscher Notation \".\" und in englischer Notation \",\"");
		}

		/// <summary>
		/// Reads a sample file chosen by the user into m_strLines and refreshes the preview.
		/// Cancelling the file dialog keeps the lines loaded before.
		/// </summary>
		private void OnLoad(object sender, System.EventArgs e)
		{
			if(openFileDialog.ShowDialog(this)==DialogResult.OK)
			{
				try
				{
                    m_strTestFile = openFileDialog.FileName;

                    // The UTF-8 check runs first, and UTF-16 LE is checked only when it fails;
                    // otherwise Encoding.Default is used.
                    bool bUTF8 = CheckUnicodeUTF8.Check(m_strTestFile);
                    bool bUTF16LE = false;
                    if (bUTF8 == false)
                        bUTF16LE = CheckUnicodeUTF16LE.Check(m_strTestFile);

					TextReader reader = new StreamReader(
						m_strTestFile, 
                        bUTF8 ? Encoding.UTF8 : bUTF16LE ? System.Text.Encoding.Unicode : Encoding.Default);

					// A fresh collection replaces the old one before reading, so if reading fails
					// after this point, the partly filled collection stays.
					m_strLines = new StringCollection();
					string strLine = reader.ReadLine();
					while(strLine != null)
					{
						// Splitting on the double quote gives one piece more than there are
						// quotes. An odd quote count means a quoted field goes on in the next
						// physical line, so that line is appended without the line break and the
						// test is repeated. Example: a;"b followed by c";d becomes a;"bc";d, which
						// has two quotes and is stored.
						string[] pieces = strLine.Split('"');
						if((pieces.Length-1)%2 != 0)
						{
							string strNext = reader.ReadLine();
							// At the end of the file an unbalanced line is stored as it is, and
							// the null next line ends the loop.
							if(strNext == null)
								m_strLines.Add(strLine);
							strLine = (strNext == null) ? null : strLine + strNext;
						}
						else
						{
							m_strLines.Add(strLine);
							strLine = reader.ReadLine();
						}
					}
					reader.Close();

					// Splits and shows the new lines with the current format settings.
					UpdateGrid();
				}
				catch(Exception ex)
				{
					// Shows the file-copy error text with the exception message appended.
					// Returning here leaves labelLoadInfo as it was.
					MessageBoxEx.Show(this, Global.RES("IDS_FILE_COPY_ERROR") + ex.Message, Global.RES("IDS_IO_ERROR_TITLE"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}
			}

			// The hint label lies at the grid's position and is shown only while no lines are
			// loaded. Clicking it opens the file dialog through OnClickLoad.
			labelLoadInfo.Visible = (m_strLines == null || m_strLines.Count == 0);
		}

		/// <summary>
		/// Rebuilds the preview and mapping combos from m_strLines. It splits the rows, clears the
		/// grid and combos, adds one grid column and combo entry per field of the first row, adds
		/// the data rows, then reselects the mappings from the parser. Because it runs on every
		/// format change, it replaces unsaved combo choices with the parser's stored indexes or the
		/// header search results.
		/// </summary>
		private void UpdateGrid()
		{
			// There is nothing to show before a sample is loaded, and the combos keep their
			// current items.
			if(m_strLines == null || m_strLines.Count == 0)
				return;

			using(new WaitCursor())
			{
				SplitRows();
		
				dataGridPreview.SuspendLayout();
				dataGridPreview.Rows.Clear();
				dataGridPreview.Columns.Clear();

				// Must run before the columns are added, because the loop below appends each
				// column name after the not-available entry.
				ResetColumnComboBoxes();

				if(m_arrayFields!=null && m_arrayFields.Count > 0)
				{
					// The column count comes from the first row only. With a header, those names
					// label the grid columns and combo entries; without one, generic numbered
					// names are used.
					for(int nFields = 0; nFields < m_arrayFields[0].Length; nFields++)
					{
						if(checkHeader.Checked)
						{
							string[] strFields = m_arrayFields[0];
							dataGridPreview.Columns.Add(strFields[nFields], strFields[nFields]);
							AddCollumnToComboBox(strFields[nFields]);
						}
						else
						{
							string strColumn = Global.RES("IDS_COLUMN") + " ";
							strColumn += (nFields+1).ToString();
							dataGridPreview.Columns.Add(strColumn, strColumn);
							AddCollumnToComboBox(strColumn);
						}
					}
					// Row 0 is skipped when it is the header, so only data rows appear in the
					// grid.
					for(int nLine = (checkHeader.Checked)?1:0; nLine < m_arrayFields.Count; nLine++)
					{
						dataGridPreview.Rows.Add(m_arrayFields[nLine]);
					}
				}
		
				dataGridPreview.ResumeLayout();

				// Runs after the combos are refilled, because it sets SelectedIndex values that
				// must already exist.
				SelectColumnInComboBox();
			}
		}

		/// <summary>
		/// Appends the same text to every mapping combo in panelAssignment, which keeps all their
		/// item lists in step. comboAmount and comboDate differ from the others only by the missing
		/// not-available entry.
		/// </summary>
		private void AddCollumnToComboBox(string strItem)
		{
			foreach(Control ctrl in panelAssignment.Controls)
			{
				if(ctrl is EnterToTabComboBox)
				{
					((EnterToTabComboBox)ctrl).Items.Add(strItem);
				}
			}
		}

		/// <summary>
		/// Turns the window of m_strLines between the start line and the lines skipped at the end
		/// into field arrays in m_arrayFields, reusing the list if it exists.
		/// </summary>
		private void SplitRows()
		{
			if(m_arrayFields != null)
			{
				m_arrayFields.Clear();
			}
			else
			{
				m_arrayFields = new List<string[]>();
			}

			int nStart = String.IsNullOrEmpty(editSkipFirstXLines.Text) ? 1 : Convert.ToInt32(editSkipFirstXLines.Text);
			if(nStart<1)
				nStart = 1;
			int nEnd = String.IsNullOrEmpty(editSkipLastXLines.Text) ? 0 : Convert.ToInt32(editSkipLastXLines.Text);

			string strSep;
			// Uses the same backslash-t convention as the constructor and OnSave, and here also
			// accepts an uppercase T.
			if(editSeperator.Text == "\\t" || editSeperator.Text == "\\T")
				strSep = "\t";
			else
				strSep = editSeperator.Text;

			for(int i=nStart-1; i<m_strLines.Count-nEnd; i++)
			{
				string strLine = m_strLines[i];
				StringCollection aFields = new StringCollection();
				SplitLine(strLine, strSep, editTextMarker.Text, aFields);

				// Copied into a string array so that each row can be passed straight to
				// DataGridView.Rows.Add.
				string[] abFields = new string[aFields.Count];
				for(int j=0; j<aFields.Count; j++)
				{
					abFields[j] = aFields[j];
				}

				m_arrayFields.Add(abFields);					
			}
		}

		/// <summary>
		/// Splits one line at separator characters that lie outside text-marker pairs. Separator
		/// and marker are each compared as single characters, so a longer string never matches and
		/// an empty marker turns quoting off. Example with ; and ": a;"b;c"; gives a, b;c and an
		/// empty last field.
		/// </summary>
		private void SplitLine(string strLine, string strSep, string strTextMarker, StringCollection aFields)
		{
			int nLineStartSplit = 0;
			bool bInTextMarker = false;
			for(int i=0; i<strLine.Length; i++)
			{
				if(strLine.Substring(i, 1) == strTextMarker)
					bInTextMarker = !bInTextMarker;
				else if(!bInTextMarker && strLine.Substring(i, 1) == strSep)
				{
					aFields.Add(strLine.Substring(nLineStartSplit, i-nLineStartSplit));
					nLineStartSplit = i+1;
				}
			}
			// A trailing separator gives an empty last field, and an empty line gives one empty
			// field.
			if(strLine.Length > nLineStartSplit)
				aFields.Add(strLine.Substring(nLineStartSplit));
			else
				aFields.Add("");

			// Only double-quote characters are removed from the fields, whatever marker was
			// entered.
			for(int i=0; i<aFields.Count; i++)
			{
				aFields[i] = aFields[i].Replace("\"", "");
			}
		}

		/// <summary>
		/// Shared handler for the separator, text marker, both skip boxes and the header checkbox.
		/// Each change splits and shows the sample again.
		/// </summary>
		private void OnValueChanged(object sender, System.EventArgs e)
		{
			UpdateGrid();
		}

        /// <summary>
        /// OnSave uses the selected tab to decide between moving on and saving, so the button
        /// caption follows it: Next on the format tab, Save on the others.
        /// </summary>
        private void OnTabChanged(object sender, System.EventArgs e)
        {
			if(flatTab.SelectedIndex==0)
				buttonSave.Text = Global.RES("IDS_NEXT");
			else
			{
				buttonSave.Text = Global.RES("IDS_SAVE");
			}	
		}

		/// <summary>
		/// Validates the input, moves on from the format tab, copies all controls into m_hParser,
		/// can test-import the sample, then writes the parser to XML and closes with OK.
		/// </summary>
		private void OnSave(object sender, System.EventArgs e)
		{
			// A name is required; the error sends the user back to the format tab.
			if(string.IsNullOrEmpty(editName.Text))
			{
				MessageBoxEx.Show(this, Global.RES("IDS_ENTER_FORMAT_NAME"), Global.RES("IDS_INPUT_ERROR"), MessageBoxIcon.Error);
				flatTab.SelectedIndex = 0;
				editName.Focus();
				return;
			}

			// In split amount mode both the Soll and the Haben column must be chosen. Index 0 is
			// the not-available entry, and -1 means nothing is selected.
			if(checkBetragHoS.Checked)
			{
				if(comboAmountHaben.SelectedIndex<=0 || comboAmountSoll.SelectedIndex<=0)
				{
					MessageBoxEx.Show(this, Global.RES("IDS_EDIT_CUSTOM_BANK_SH"), Global.RES("IDS_INPUT_ERROR"), MessageBoxIcon.Error);
					flatTab.SelectedIndex = 1;
					return;
				}
			}

			// On the format tab, input that passes validation only moves the user to the
			// assignment tab, without saving.
			if(flatTab.SelectedIndex==0)
			{
				flatTab.SelectedIndex = 1;
				return;
			}

			//----------------------------------
            // HabenSollKenn-Dialog
            //----------------------------------
            if (comboSollHabenKennzeichen.SelectedIndex > 0)
            {
                // A chosen debit/credit marker column opens EditCustomBankFormatHabenSoll on the
                // same parser. Cancelling that dialog clears the selection before it is stored
                // below.
                EditCustomBankFormatHabenSoll hHuaben = new EditCustomBankFormatHabenSoll(m_hParser);
                if (hHuaben.ShowDialog() == DialogResult.Cancel)
                {
                    comboSollHabenKennzeichen.SelectedIndex = -1;
                }
            }

            //----------------------------------
            // UI-Values to Class-Values
            //----------------------------------
			m_hParser.Name = editName.Text;
			m_hParser.Info = editInfo.Text;
			m_hParser.FileExtension = editFileExtension.Text;
			// Turns the backslash-t text back into a real tab character for the parser.
			if(editSeperator.Text=="\\t" || editSeperator.Text=="\\T")
				m_hParser.Seperator = "\t";
			else
				m_hParser.Seperator = editSeperator.Text;
			m_hParser.TextMarker = editTextMarker.Text;
			int nSkipFirstXLines = (editSkipFirstXLines.Value==null) ? 1 : Convert.ToInt32(editSkipFirstXLines.Value);
			if(nSkipFirstXLines<1)
				nSkipFirstXLines = 1;
			if(checkHeader.Checked)
				nSkipFirstXLines = nSkipFirstXLines + 1;
			m_hParser.SkipFirstXLines = nSkipFirstXLines - 1;
			m_hParser.SkipLastXLines = (editSkipLastXLines.Value==null) ? 0 : Convert.ToInt32(editSkipLastXLines.Value);
			m_hParser.HasHeader = checkHeader.Checked;

			// Maps the German date letters back to .NET pattern letters. Every h becomes H, so
			// hours are stored in 24-hour form. Example: TT.MM.JJJJ becomes dd.MM.yyyy.
			string strDateFormat = comboDateFormat.Text;
			strDateFormat = strDateFormat.Replace('T', 'd');
			strDateFormat = strDateFormat.Replace('J', 'y');
			strDateFormat = strDateFormat.Replace('h', 'H');
			m_hParser.DateFormat = strDateFormat;

			m_hParser.AmountDecimalSeparator = editDecimalSeparator.Text;
			m_hParser.AmountGroupSeparator = editGroupSeparator.Text;
			// Only the active amount mode is written; the other mode's indexes keep their previous
			// values. Amount takes comboAmount's index directly, while the Soll/Haben combos
			// subtract 1 for their not-available entry.
			if(!checkBetragHoS.Checked)
				m_hParser.Amount = comboAmount.SelectedIndex;
			else
			{
				m_hParser.AmountHaben = comboAmountHaben.SelectedIndex - 1;
				m_hParser.AmountSoll = comboAmountSoll.SelectedIndex - 1;
			}
			m_hParser.BetragHabenSoll = checkBetragHoS.Checked;
			m_hParser.KontoNoHSDecide = cbKontoNoSHDecide.Checked;
			// Date has no not-available entry either, so its index is taken as it is. Every other
			// mapping subtracts 1: not-available stores -1, and Column 3 at index 3 stores 2.
			m_hParser.Date = comboDate.SelectedIndex;
			m_hParser.Belegnummer = comboBelegnummer.SelectedIndex - 1;
			m_hParser.Buchungstext1 = comboText1.SelectedIndex - 1;
			m_hParser.Buchungstext2 = comboText2.SelectedIndex - 1;
			m_hParser.Buchungstext3 = comboText3.SelectedIndex - 1;
			m_hParser.Buchungstext4 = comboText4.SelectedIndex - 1;
			m_hParser.Buchungstext5 = comboText5.SelectedIndex - 1;
			m_hParser.Buchungstext6 = comboText6.SelectedIndex - 1;
			m_hParser.Buchungstext7 = comboText7.SelectedIndex - 1;
			m_hParser.Buchungstext8 = comboText8.SelectedIndex - 1;
			m_hParser.Buchungstext9 = comboText9.SelectedIndex - 1;
			m_hParser.Buchungstext10 = comboText10.SelectedIndex - 1;
			m_hParser.Buchungstext11 = comboText11.SelectedIndex - 1;
			m_hParser.Buchungstext12 = comboText12.SelectedIndex - 1;
			m_hParser.Buchungstext13 = comboText13.SelectedIndex - 1;
			m_hParser.Buchungstext14 = comboText14.SelectedIndex - 1;
			m_hParser.Buchungstext15 = comboText15.SelectedIndex - 1;
			m_hParser.SenderRecipient1 = comboSender1.SelectedIndex - 1;
			m_hParser.SenderRecipient2 = comboSender2.SelectedIndex - 1;
			m_hParser.SenderRecipient3 = comboSender3.SelectedIndex - 1;
			m_hParser.KontoSoll = comboText24.SelectedIndex - 1;
			m_hParser.KontoHaben = comboText25.SelectedIndex - 1;
			m_hParser.BelegName = comboText26.SelectedIndex - 1;
			m_hParser.HabenSollKenn = comboSollHabenKennzeichen.SelectedIndex - 1;


            //----------------------------------
            // TEST
            //----------------------------------
            if (String.IsNullOrEmpty(m_strTestFile) == false &&
				MessageBoxEx.Show(this, Global.RES("IDS_START_TEST_IMPORT"), Global.RES("IDS_QUESTION"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				// Runs the parser on the sample with a new HausbankKonto. The parser already holds
				// the edited values, so answering No below returns with those values kept but no
				// file written.
				if(m_hParser.ReadFile(m_strTestFile, new HausbankKonto()) == true)
				{
					// The success message includes the number of bookings that were read.
					if(MessageBoxEx.Show(this, String.Format(Global.RES("IDS_SUCCESSFULL_TEST_IMPORT"), m_hParser.Buchungen.Count), Global.RES("IDS_QUESTION"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
					{
						return;
					}
				}
				else
				{
					if(MessageBoxEx.Show(this, Global.RES("IDS_FAILED_TEST_IMPORT"), Global.RES("IDS_QUESTION"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
					{
						return;
					}
				}
			}

            //----------------------------------
            // Format in XML speichern
            //----------------------------------
			if(String.IsNullOrEmpty(m_hParser.FileName))
			{
				// A new format gets the first free name 0.xml, 1.xml and so on, in the Bankformate
				// folder under the program directory. A format that already has a FileName is
				// overwritten in place.
				UtilCol.CreateDirectory(Application.StartupPath + "\\Bankformate");

				int nNr = 0;
				while(File.Exists(Application.StartupPath + "\\Bankformate\\" + nNr.ToString() + ".xml"))
					nNr++;
				m_hParser.FileName = Application.StartupPath + "\\Bankformate\\" + nNr.ToString() + ".xml";
			}
            // FileMode.Create truncates an existing file, so the whole parser is written anew on
            // each save.
            XmlSerializer ser = new XmlSerializer(typeof(CustomCSVBankParser));
            Stream s = new FileStream(m_hParser.FileName, FileMode.Create);
            ser.Serialize(s, m_hParser);
            s.Close();
			DialogResult = DialogResult.OK;
			Close();
		}

		/// <summary>
		/// Makes a click on the hint label act like the load button.
		/// </summary>
		private void OnClickLoad(object sender, System.EventArgs e)
		{
			buttonLoad.PerformClick();
		}

		/// <summary>
		/// Fills every mapping combo from the parser. It first makes sure the combos list enough
		/// columns for the highest stored index, then selects each field, searching the header
		/// names when the stored index is -1.
		/// </summary>
		private void SelectColumnInComboBox()
		{
			// a lot of work...
			int nMaxPosition = Math.Max(m_hParser.Amount, m_hParser.AmountSoll);
			nMaxPosition = Math.Max(nMaxPosition, m_hParser.AmountHaben);
			nMaxPosition = Math.Max(nMaxPosition, m_hParser.Date);
			nMaxPosition = Math.Max(nMaxPosition, m_hParser.Belegnummer);
			nMaxPosition = Math.Max(nMaxPosition, m_hParser.Buchungstext1);
			nMaxPosition = Math.Max(nMaxPosition, m_hParser.Buchungstext2);
			nMaxPosition = Math.Max(nMaxPosition, m_hParser.Buchungstext3);
			nMaxPosition = Math.Max(nMaxPosition, m_hParser.Buchungstext4);
			nMaxPosition = Math.Max(nMaxPosition, m_hParser.Buchungstext5);
			nMaxPosition = Math.Max(nMaxPosition, m_hParser.Buchungstext6);
			nMaxPosition = Math.Max(nMaxPosition, m_hParser.Buchungstext7);
			nMaxPosition = Math.Max(nMaxPosition, m_hParser.Buchungstext8);
			nMaxPosition = Math.Max(nMaxPosition, m_hParser.Buchungstext9);
			nMaxPosition = Math.Max(nMaxPosition, m_hParser.Buchungstext10);
			nMaxPosition = Math.Max(nMaxPosition, m_hParser.Buchungstext11);
			nMaxPosition = Math.Max(nMaxPosition, m_hParser.Buchungstext12);
			nMaxPosition = Math.Max(nMaxPosition, m_hParser.Buchungstext13);
			nMaxPosition = Math.Max(nMaxPosition, m_hParser.Buchungstext14);
			nMaxPosition = Math.Max(nMaxPosition, m_hParser.Buchungstext15);
			nMaxPosition = Math.Max(nMaxPosition, m_hParser.SenderRecipient1);
			nMaxPosition = Math.Max(nMaxPosition, m_hParser.SenderRecipient2);
			nMaxPosition = Math.Max(nMaxPosition, m_hParser.SenderRecipient3);
			nMaxPosition = Math.Max(nMaxPosition, m_hParser.KontoSoll);
			nMaxPosition = Math.Max(nMaxPosition, m_hParser.KontoHaben);
			nMaxPosition = Math.Max(nMaxPosition, m_hParser.BelegName);
			// comboAmount holds exactly one entry per column, so its count is the first column
			// index still missing. Example: 30 entries and a highest stored index of 33 add Column
			// 31 to Column 34 to every combo.
			nMaxPosition = Math.Max(nMaxPosition, m_hParser.HabenSollKenn);
			// If a columnname is in comboColumn which is actually bigger than m_hParser says can:
			for(int i=comboAmount.Items.Count; i <= nMaxPosition; i++)
			{
				string strColumn = Global.RES("IDS_COLUMN") + " " + (i+1).ToString();
				AddCollumnToComboBox(strColumn);
			}

			// Enables only the combos of the active amount mode. An unset Amount (-1) falls back
			// to SearchForAmountColumn.
			if(!checkBetragHoS.Checked)
			{
				comboAmount.Enabled = true;
				comboAmount.SelectedIndex =  (m_hParser.Amount==-1) ? SearchForAmountColumn() : m_hParser.Amount;
				comboAmountSoll.Enabled = false;
				comboAmountHaben.Enabled = false;
			}
			else
			{
				comboAmount.Enabled = false;
				comboAmountSoll.Enabled = true;
				// Soll/Haben indexes are shifted by 1 past the not-available entry. A stored -1
				// leaves nothing selected and is not searched.
				comboAmountSoll.SelectedIndex = (m_hParser.AmountSoll==-1) ? -1 : m_hParser.AmountSoll + 1;
				comboAmountHaben.Enabled = true;
				comboAmountHaben.SelectedIndex = (m_hParser.AmountHaben==-1) ? -1 : m_hParser.AmountHaben + 1;
			}
			// Date is used unshifted, like Amount. All fields below shift by 1 and search the
			// headers when unset.
			comboDate.SelectedIndex =  (m_hParser.Date==-1) ? SearchForDateColumn() : m_hParser.Date;
			comboBelegnummer.SelectedIndex = (m_hParser.Belegnummer == -1) ? SearchForBelegnumColumn() :  m_hParser.Belegnummer+1;
			comboText1.SelectedIndex =  (m_hParser.Buchungstext1==-1) ? SearchForTextColumn(1) : m_hParser.Buchungstext1+1;
			comboText2.SelectedIndex =  (m_hParser.Buchungstext2==-1) ? SearchForTextColumn(2) : m_hParser.Buchungstext2+1;
			comboText3.SelectedIndex =  (m_hParser.Buchungstext3==-1) ? SearchForTextColumn(3) : m_hParser.Buchungstext3+1;
			comboText4.SelectedIndex =  (m_hParser.Buchungstext4==-1) ? SearchForTextColumn(4) : m_hParser.Buchungstext4+1;
			comboText5.SelectedIndex =  (m_hParser.Buchungstext5==-1) ? SearchForTextColumn(5) : m_hParser.Buchungstext5+1;
			comboText6.SelectedIndex =  (m_hParser.Buchungstext6==-1) ? SearchForTextColumn(6) : m_hParser.Buchungstext6+1;
			comboText7.SelectedIndex =  (m_hParser.Buchungstext7==-1) ? SearchForTextColumn(7) : m_hParser.Buchungstext7+1;
			comboText8.SelectedIndex =  (m_hParser.Buchungstext8==-1) ? SearchForTextColumn(8) : m_hParser.Buchungstext8+1;
			comboText9.SelectedIndex =  (m_hParser.Buchungstext9==-1) ? SearchForTextColumn(9) : m_hParser.Buchungstext9+1;
			comboText10.SelectedIndex = (m_hParser.Buchungstext10==-1) ? SearchForTextColumn(10) : m_hParser.Buchungstext10+1;
			comboText11.SelectedIndex = (m_hParser.Buchungstext11==-1) ? SearchForTextColumn(11) : m_hParser.Buchungstext11+1;
			comboText12.SelectedIndex = (m_hParser.Buchungstext12==-1) ? SearchForTextColumn(12) : m_hParser.Buchungstext12+1;
			comboText13.SelectedIndex = (m_hParser.Buchungstext13==-1) ? SearchForTextColumn(13) : m_hParser.Buchungstext13+1;
			comboText14.SelectedIndex = (m_hParser.Buchungstext14==-1) ? SearchForTextColumn(14) : m_hParser.Buchungstext14+1;
			comboText15.SelectedIndex = (m_hParser.Buchungstext15==-1) ? SearchForTextColumn(15) : m_hParser.Buchungstext15+1;
			comboSender1.SelectedIndex = (m_hParser.SenderRecipient1==-1) ? SearchForSenderColumn(1) : m_hParser.SenderRecipient1+1;
			comboSender2.SelectedIndex = (m_hParser.SenderRecipient2==-1) ? SearchForSenderColumn(2) : m_hParser.SenderRecipient2+1;
			comboSender3.SelectedIndex = (m_hParser.SenderRecipient3==-1) ? SearchForSenderColumn(3) : m_hParser.SenderRecipient3+1;
			// Account, contra account and document file name reuse SearchForTextColumn with the
			// numbers 16 to 18, so only headings such as Text16, Soll17 or Belegdatei18 can match.
			comboText24.SelectedIndex = (m_hParser.KontoSoll==-1) ? SearchForTextColumn(16) : m_hParser.KontoSoll+1;
			comboText25.SelectedIndex = (m_hParser.KontoHaben==-1) ? SearchForTextColumn(17) : m_hParser.KontoHaben+1;
			comboText26.SelectedIndex = (m_hParser.BelegName==-1) ? SearchForTextColumn(18) : m_hParser.BelegName+1;
			// The debit/credit marker is never searched; when unset it selects the not-available
			// entry.
			comboSollHabenKennzeichen.SelectedIndex = (m_hParser.HabenSollKenn==-1) ? 0 : m_hParser.HabenSollKenn+1;
		}

		/// <summary>
		/// Returns a comboAmount index, which equals the column index because that combo has no
		/// not-available entry. Without a header, or when no header cell matches, column 0 is
		/// returned.
		/// </summary>
		private int SearchForAmountColumn()
		{
			if(checkHeader.Checked == false)
				return 0;

			if(m_arrayFields != null && m_arrayFields.Count>0)
			{
				// Columns are scanned in order and each one is tested against all the names,
				// ignoring case, so the leftmost matching column wins rather than the first name
				// in the list.
				for(int nFields = 0; nFields < m_arrayFields[0].Length; nFields++)
				{
					String[] strFields = m_arrayFields[0];
					if(string.Compare(strFields[nFields],"Betrag", true)==0)
						return nFields;
					if(string.Compare(strFields[nFields],"Wert", true)==0)
						return nFields;
					if(string.Compare(strFields[nFields],"Amount", true)==0)
						return nFields;
					if(string.Compare(strFields[nFields],"Euro", true)==0)
						return nFields;
				}
			}
			return 0;
		}

		/// <summary>
		/// Works like SearchForAmountColumn, for comboDate and with German and English date
		/// headings.
		/// </summary>
		private int SearchForDateColumn()
		{
			if(checkHeader.Checked == false)
				return 0;

			if(m_arrayFields != null && m_arrayFields.Count>0)
			{
				for(int nFields=0; nFields < m_arrayFields[0].Length; nFields++)
				{
					string[] strFields = m_arrayFields[0];
					if(string.Compare(strFields[nFields], "Datum", true)==0)
						return nFields;
					if(string.Compare(strFields[nFields], "Buchungsdatum", true)==0)
						return nFields;
					if(string.Compare(strFields[nFields], "Buchungstag", true)==0)
						return nFields;
					if(string.Compare(strFields[nFields], "Valuta", true)==0)
						return nFields;
					if(string.Compare(strFields[nFields], "Valutadatum", true)==0)
						return nFields;
					if(string.Compare(strFields[nFields], "Date", true)==0)
						return nFields;
					if(string.Compare(strFields[nFields], "Datum der Zahlung", true)==0)
						return nFields;
					if(string.Compare(strFields[nFields], "Buchdatum", true)==0)
						return nFields;
				}
			}
			return 0;
		}

		/// <summary>
		/// Returns an index for a combo that has the not-available entry, hence nFields+1; 0 means
		/// not available.
		/// </summary>
		private int SearchForBelegnumColumn()
		{
			if(checkHeader.Checked == false)
				return 0;

			if(m_arrayFields != null && m_arrayFields.Count>0)
			{
				for(int nFields=0; nFields < m_arrayFields[0].Length; nFields++)
				{
					string[] strFields = m_arrayFields[0];
					if(string.Compare(strFields[nFields], "Belegnummer", true)==0)
						return nFields+1;
				}
			}
			return 0;
		}

		/// <summary>
		/// Finds the column for text field iNr and returns its combo index (column+1), or 0 for not
		/// available. Number 1 also matches the bare headings. Every number matches a heading
		/// followed by the number, with or without a space, but Soll, Haben and Belegdatei only
		/// with the number attached.
		/// </summary>
		private int SearchForTextColumn(int iNr)
		{
			if(checkHeader.Checked == false)
				return 0;

			if(m_arrayFields != null && m_arrayFields.Count>0)
			{
				for(int nFields=0; nFields < m_arrayFields[0].Length; nFields++)
				{
					string[] strFields = m_arrayFields[0];
					if(iNr == 1)
					{
						if(string.Compare(strFields[nFields], "Verwendungszweck", true)==0)
							return nFields+1;
						if(string.Compare(strFields[nFields], "Buchungstext", true)==0)
							return nFields+1;
						if(string.Compare(strFields[nFields], "Text", true)==0)
							return nFields+1;
						if(string.Compare(strFields[nFields], "Zweck", true)==0)
							return nFields+1;
						if(string.Compare(strFields[nFields], "VWZ", true)==0)
							return nFields+1;
						if(string.Compare(strFields[nFields], "Betreff", true)==0)
							return nFields+1;
						if(string.Compare(strFields[nFields], "Buchtext", true)==0)
							return nFields+1;
					}
					if(string.Compare(strFields[nFields], "Verwendungszweck " + iNr, true)==0)
						return nFields+1;
					if(string.Compare(strFields[nFields], "Verwendungszweck" + iNr, true)==0)
						return nFields+1;
					if(string.Compare(strFields[nFields], "Buchungstext " + iNr, true)==0)
						return nFields+1;
					if(string.Compare(strFields[nFields], "Buchungstext" + iNr, true)==0)
						return nFields+1;
					if(string.Compare(strFields[nFields], "Text " + iNr, true)==0)
						return nFields+1;
					if(string.Compare(strFields[nFields], "Text" + iNr, true)==0)
						return nFields+1;
					if(string.Compare(strFields[nFields], "Zweck " + iNr, true)==0)
						return nFields+1;
					if(string.Compare(strFields[nFields], "Zweck" + iNr, true)==0)
						return nFields+1;
					if(string.Compare(strFields[nFields], "VWZ " + iNr, true)==0)
						return nFields+1;
					if(string.Compare(strFields[nFields], "VWZ" + iNr, true)==0)
						return nFields+1;
					if(string.Compare(strFields[nFields], "Betreff " + iNr, true)==0)
						return nFields+1;
					if(string.Compare(strFields[nFields], "Betreff" + iNr, true)==0)
						return nFields+1;
					if(string.Compare(strFields[nFields], "Buchtext " + iNr, true)==0)
						return nFields+1;
					if(string.Compare(strFields[nFields], "Buchtext" + iNr, true)==0)
						return nFields+1;
					if(string.Compare(strFields[nFields], "Soll" + iNr, true)==0)
						return nFields+1;
					if(string.Compare(strFields[nFields], "Haben" + iNr, true)==0)
						return nFields+1;
					if(string.Compare(strFields[nFields], "Belegdatei" + iNr, true)==0)
						return nFields+1;
				}
			}
			return 0;
		}

		/// <summary>
		/// Works the same way for sender/recipient field iNr: bare headings match only for number
		/// 1, and numbered headings match with or without a space for all numbers.
		/// </summary>
		private int SearchForSenderColumn(int iNr)
		{
			if(checkHeader.Checked == false)
				return 0;

			if(m_arrayFields != null && m_arrayFields.Count>0)
			{
				for(int nFields=0; nFields < m_arrayFields[0].Length; nFields++)
				{
					string[] strFields = m_arrayFields[0];
					if(iNr==1)
					{
						if(string.Compare(strFields[nFields], "Auftraggeber/Empfänger", true)==0)
							return nFields+1;
						if(string.Compare(strFields[nFields], "Empfängername", true)==0)
							return nFields+1;
						if(string.Compare(strFields[nFields], "Empfänger", true)==0)
							return nFields+1;
						if(string.Compare(strFields[nFields], "Empfaenger", true)==0)
							return nFields+1;
						if(string.Compare(strFields[nFields], "Sendername", true)==0)
							return nFields+1;
						if(string.Compare(strFields[nFields], "Sender", true)==0)
							return nFields+1;
						if(string.Compare(strFields[nFields], "Empfänger / Auftraggeber", true)==0)
							return nFields+1;
						if(string.Compare(strFields[nFields], "Empfänger/Auftraggeber", true)==0)
							return nFields+1;
						if(string.Compare(strFields[nFields], "Zahlungspflichtiger/-empfänger", true)==0)
							return nFields+1;
						if(string.Compare(strFields[nFields], "Begünstigter/Zahlungspflichtiger", true)==0)
							return nFields+1;
						if(string.Compare(strFields[nFields], "AgName", true)==0)
							return nFields+1;
					}
					if(string.Compare(strFields[nFields], "Auftraggeber/Empfänger " + iNr, true)==0)
						return nFields+1;
					if(string.Compare(strFields[nFields], "Auftraggeber/Empfänger" + iNr, true)==0)
						return nFields+1;
					if(string.Compare(strFields[nFields], "Empfängername " + iNr, true)==0)
						return nFields+1;
					if(string.Compare(strFields[nFields], "Empfängername" + iNr, true)==0)
						return nFields+1;
					if(string.Compare(strFields[nFields], "Empfänger " + iNr, true)==0)
						return nFields+1;
					if(string.Compare(strFields[nFields], "Empfänger" + iNr, true)==0)
						return nFields+1;
					if(string.Compare(strFields[nFields], "Empfaenger " + iNr, true)==0)
						return nFields+1;
					if(string.Compare(strFields[nFields], "Empfaenger" + iNr, true)==0)
						return nFields+1;
					if(string.Compare(strFields[nFields], "Sendername " + iNr, true)==0)
						return nFields+1;
					if(string.Compare(strFields[nFields], "Sendername" + iNr, true)==0)
						return nFields+1;
					if(string.Compare(strFields[nFields], "Sender " + iNr, true)==0)
						return nFields+1;
					if(string.Compare(strFields[nFields], "Sender" + iNr, true)==0)
						return nFields+1;
					if(string.Compare(strFields[nFields], "Empfänger / Auftraggeber " + iNr, true)==0)
						return nFields+1;
					if(string.Compare(strFields[nFields], "Empfänger / Auftraggeber" + iNr, true)==0)
						return nFields+1;
					if(string.Compare(strFields[nFields], "Empfänger/Auftraggeber " + iNr, true)==0)
						return nFields+1;
					if(string.Compare(strFields[nFields], "Empfänger/Auftraggeber" + iNr, true)==0)
						return nFields+1;
					if(string.Compare(strFields[nFields], "Zahlungspflichtiger/-empfänger " + iNr, true)==0)
						return nFields+1;
					if(string.Compare(strFields[nFields], "Zahlungspflichtiger/-empfänger" + iNr, true)==0)
						return nFields+1;
					if(string.Compare(strFields[nFields], "Begünstigter/Zahlungspflichtiger " + iNr, true)==0)
						return nFields+1;
					if(string.Compare(strFields[nFields], "Begünstigter/Zahlungspflichtiger" + iNr, true)==0)
						return nFields+1;
					if(string.Compare(strFields[nFields], "AgName " + iNr, true)==0)
						return nFields+1;
					if(string.Compare(strFields[nFields], "AgName" + iNr, true)==0)
						return nFields+1;
				}
			}
			return 0;
		}

		/// <summary>
		/// Empties all mapping combos and puts back the not-available entry. It then empties
		/// comboAmount and comboDate again so that they keep column-only indexes, as in the
		/// constructor.
		/// </summary>
		private void ResetColumnComboBoxes()
		{
			// Clear Column Description Comboboxes
			foreach(Control ctrl in panelAssignment.Controls)
			{
				if(ctrl is EnterToTabComboBox)
					((EnterToTabComboBox)ctrl).Items.Clear();
			}
			AddCollumnToComboBox("(" + Global.RES("IDS_NOT_AVAILABLE") + ")");
            comboAmount.Items.Clear();
            comboDate.Items.Clear();
		}

        /// <summary>
        /// Puts the cursor in the name field once the dialog is visible.
        /// </summary>
        private void OnShown(object sender, System.EventArgs e)
        {
			editName.Focus();
        }

		/// <summary>
		/// Switches between one amount column and separate Soll/Haben columns. The selections set
		/// here last only while no sample is loaded. Otherwise UpdateGrid rebuilds the combos, and
		/// SelectColumnInComboBox reselects from the parser's stored indexes for the newly chosen
		/// mode.
		/// </summary>
		private void checkBetragHoS_CheckedChanged(object sender, System.EventArgs e)
		{
			if(checkBetragHoS.Checked)
			{
				comboAmount.SelectedIndex = -1;
				comboAmount.Enabled = false;
				comboAmountSoll.SelectedIndex = 0;
				comboAmountSoll.Enabled = true;
				comboAmountHaben.SelectedIndex = 0;
				comboAmountHaben.Enabled = true;
			}
			else
			{
				comboAmount.SelectedIndex = 0;
				comboAmount.Enabled = true;
				comboAmountSoll.SelectedIndex = -1;
				comboAmountSoll.Enabled = false;
				comboAmountHaben.SelectedIndex = -1;
				comboAmountHaben.Enabled = false;
			}
			UpdateGrid();
		}

		/// <summary>
		/// Disposes the designer-held components before the base dialog.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			DataGridViewCellStyle alternatingCellStyle = new DataGridViewCellStyle();
			DataGridViewCellStyle headerCellStyle = new DataGridViewCellStyle();
			DataGridViewCellStyle rowsCellStyle = new DataGridViewCellStyle();
			buttonSave = new Button();
			buttonCancel = new Button();
			editSkipLastXLines = new UnitTextBox();
			label8 = new Label();
			labelLoadInfo = new Label();
			dataGridPreview = new DataGridView();
			editFileExtension = new EnterToTabTextBox();
			label7 = new Label();
			label6 = new Label();
			checkHeader = new CheckBox();
			editSkipFirstXLines = new UnitTextBox();
			label5 = new Label();
			editTextMarker = new EnterToTabTextBox();
			label4 = new Label();
			editSeperator = new EnterToTabTextBox();
			label3 = new Label();
			editInfo = new EnterToTabTextBox();
			label2 = new Label();
			editName = new EnterToTabTextBox();
			label1 = new Label();
			openFileDialog = new OpenFileDialog();
			buttonLoad = new Button();
			flatTab = new FlatTabControl();
			tabPageFormat = new TabPage();
			panel1 = new Panel();
			tabPageAssignment = new TabPage();
			panel2 = new Panel();
			checkBetragHoS = new CheckBox();
			labelAmountHoS = new Label();
			labelThousends = new Label();
			editGroupSeparator = new EnterToTabTextBox();
			labelDecChar = new Label();
			editDecimalSeparator = new EnterToTabTextBox();
			labelAmount = new Label();
			comboDateFormat = new EnterToTabComboBox();
			label12 = new Label();
			panelAssignment = new BorderColorPanel();
			label9 = new Label();
			labelT26 = new Label();
			comboText26 = new EnterToTabComboBox();
			comboSollHabenKennzeichen = new EnterToTabComboBox();
			comboAmountSoll = new EnterToTabComboBox();
			labelT19 = new Label();
			comboAmountHaben = new EnterToTabComboBox();
			labelT18 = new Label();
			labelT20 = new Label();
			labelT21 = new Label();
			labelT22 = new Label();
			labelT23 = new Label();
			comboText14 = new EnterToTabComboBox();
			comboText15 = new EnterToTabComboBox();
			comboSender3 = new EnterToTabComboBox();
			comboSender2 = new EnterToTabComboBox();
			labelT12 = new Label();
			labelT13 = new Label();
			labelT14 = new Label();
			labelT15 = new Label();
			labelT16 = new Label();
			labelT17 = new Label();
			comboText13 = new EnterToTabComboBox();
			comboText8 = new EnterToTabComboBox();
			comboText12 = new EnterToTabComboBox();
			comboText9 = new EnterToTabComboBox();
			comboText11 = new EnterToTabComboBox();
			comboText10 = new EnterToTabComboBox();
			labelT11 = new Label();
			labelT10 = new Label();
			labelT9 = new Label();
			labelT8 = new Label();
			labelT7 = new Label();
			labelT6 = new Label();
			labelT5 = new Label();
			comboAmount = new EnterToTabComboBox();
			labelT4 = new Label();
			comboText1 = new EnterToTabComboBox();
			labelT3 = new Label();
			comboDate = new EnterToTabComboBox();
			labelT2 = new Label();
			comboSender1 = new EnterToTabComboBox();
			comboText7 = new EnterToTabComboBox();
			comboText2 = new EnterToTabComboBox();
			comboText6 = new EnterToTabComboBox();
			comboText3 = new EnterToTabComboBox();
			comboText5 = new EnterToTabComboBox();
			comboText4 = new EnterToTabComboBox();
			labelT24 = new Label();
			comboText24 = new EnterToTabComboBox();
			labelT25 = new Label();
			comboText25 = new EnterToTabComboBox();
			labelT1 = new Label();
			tabSonstiges = new TabPage();
			panel3 = new Panel();
			cbKontoNoSHDecide = new CheckBox();
			label10 = new Label();
			label11 = new Label();
			comboBelegnummer = new EnterToTabComboBox();
			((System.ComponentModel.ISupportInitialize)dataGridPreview).BeginInit();
			flatTab.SuspendLayout();
			tabPageFormat.SuspendLayout();
			panel1.SuspendLayout();
			tabPageAssignment.SuspendLayout();
			panel2.SuspendLayout();
			panelAssignment.SuspendLayout();
			tabSonstiges.SuspendLayout();
			panel3.SuspendLayout();
			SuspendLayout();
			// 
			// buttonSave
			// 
			buttonSave.BackColor = Color.FromArgb(127, 146, 160);
			buttonSave.FlatAppearance.BorderSize = 0;
			buttonSave.FlatStyle = FlatStyle.Flat;
			buttonSave.ForeColor = Color.White;
			buttonSave.Location = new Point(319, 350);
			buttonSave.Name = "buttonSave";
			buttonSave.Size = new Size(100, 25);
			buttonSave.TabIndex = 2;
			buttonSave.Text = "&Weiter";
			buttonSave.UseVisualStyleBackColor = false;
			buttonSave.Click += new EventHandler(OnSave);
			// 
			// buttonCancel
			// 
			buttonCancel.BackColor = Color.FromArgb(127, 146, 160);
			buttonCancel.DialogResult = DialogResult.Cancel;
			buttonCancel.FlatAppearance.BorderSize = 0;
			buttonCancel.FlatStyle = FlatStyle.Flat;
			buttonCancel.ForeColor = Color.White;
			buttonCancel.Location = new Point(425, 350);
			buttonCancel.Name = "buttonCancel";
			buttonCancel.Size = new Size(100, 25);
			buttonCancel.TabIndex = 3;
			buttonCancel.Text = "&Abbrechen";
			buttonCancel.UseVisualStyleBackColor = false;
			// 
			// editSkipLastXLines
			// 
			editSkipLastXLines.AllowNegative = false;
			editSkipLastXLines.BackColor = Color.FromArgb(239, 243, 231);
			editSkipLastXLines.DecimalSeparator = ",";
			editSkipLastXLines.DefaultAdd = 0;
			editSkipLastXLines.EnteringCents = false;
			editSkipLastXLines.EnterIsTab = true;
			editSkipLastXLines.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			editSkipLastXLines.GroupSeparator = ".";
			editSkipLastXLines.IsCurrency = false;
			editSkipLastXLines.Location = new Point(332, 83);
			editSkipLastXLines.MaxLength = 28;
			editSkipLastXLines.Name = "editSkipLastXLines";
			editSkipLastXLines.NummericsOnly = true;
			editSkipLastXLines.Round = false;
			editSkipLastXLines.Size = new Size(31, 21);
			editSkipLastXLines.TabIndex = 6;
			editSkipLastXLines.Text = "0";
			editSkipLastXLines.TextAlign = HorizontalAlignment.Center;
			editSkipLastXLines.WantsDefault = false;
			editSkipLastXLines.TextChanged += new EventHandler(OnValueChanged);
			// 
			// label8
			// 
			label8.AutoSize = true;
			label8.Location = new Point(170, 86);
			label8.Name = "label8";
			label8.Size = new Size(156, 15);
			label8.TabIndex = 17;
			label8.Text = "Zeilen am Ende ignorieren:";
			// 
			// labelLoadInfo
			// 
			labelLoadInfo.BackColor = Color.FromArgb(239, 243, 231);
			labelLoadInfo.Location = new Point(4, 138);
			labelLoadInfo.Name = "labelLoadInfo";
			labelLoadInfo.Size = new Size(501, 145);
			labelLoadInfo.TabIndex = 16;
			labelLoadInfo.Text = "Klicken Sie unten links auf \"Beispieldatei laden\" um eine Vorschau mit Ihren Daten zu sehen.";
			labelLoadInfo.TextAlign = ContentAlignment.MiddleCenter;
			labelLoadInfo.Click += new EventHandler(OnClickLoad);
			// 
			// dataGridPreview
			// 
			dataGridPreview.AllowUserToAddRows = false;
			dataGridPreview.AllowUserToDeleteRows = false;
			dataGridPreview.AllowUserToResizeColumns = false;
			dataGridPreview.AllowUserToResizeRows = false;
			alternatingCellStyle.BackColor = Color.FromArgb(241, 245, 250);
			alternatingCellStyle.SelectionBackColor = Color.FromArgb(241, 245, 250);
			alternatingCellStyle.SelectionForeColor = SystemColors.WindowText;
			dataGridPreview.AlternatingRowsDefaultCellStyle = alternatingCellStyle;
			dataGridPreview.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
			dataGridPreview.BackgroundColor = Color.FromArgb(239, 243, 231);
			dataGridPreview.CellBorderStyle = DataGridViewCellBorderStyle.SingleVertical;
			dataGridPreview.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
			headerCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
			headerCellStyle.BackColor = Color.FromArgb(189, 207, 222);
			headerCellStyle.Font = new Font("Microsoft Sans Serif", 9F);
			headerCellStyle.ForeColor = SystemColors.WindowText;
			headerCellStyle.Padding = new Padding(0, 1, 0, 3);
			headerCellStyle.SelectionBackColor = SystemColors.Highlight;
			headerCellStyle.SelectionForeColor = SystemColors.HighlightText;
			headerCellStyle.WrapMode = DataGridViewTriState.False;
			dataGridPreview.ColumnHeadersDefaultCellStyle = headerCellStyle;
			dataGridPreview.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			dataGridPreview.EnableHeadersVisualStyles = false;
			dataGridPreview.GridColor = Color.FromArgb(189, 207, 222);
			dataGridPreview.Location = new Point(4, 138);
			dataGridPreview.MultiSelect = false;
			dataGridPreview.Name = "dataGridPreview";
			dataGridPreview.ReadOnly = true;
			dataGridPreview.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
			dataGridPreview.RowHeadersVisible = false;
			rowsCellStyle.SelectionBackColor = Color.White;
			rowsCellStyle.SelectionForeColor = SystemColors.WindowText;
			dataGridPreview.RowsDefaultCellStyle = rowsCellStyle;
			dataGridPreview.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			dataGridPreview.Size = new Size(501, 145);
			dataGridPreview.StandardTab = true;
			dataGridPreview.TabIndex = 8;
			// 
			// editFileExtension
			// 
			editFileExtension.BackColor = Color.FromArgb(239, 243, 231);
			editFileExtension.EnterIsTab = true;
			editFileExtension.Location = new Point(478, 56);
			editFileExtension.Name = "editFileExtension";
			editFileExtension.Size = new Size(27, 21);
			editFileExtension.TabIndex = 4;
			editFileExtension.Text = "csv";
			editFileExtension.TextAlign = HorizontalAlignment.Center;
			editFileExtension.WantsDefault = false;
			// 
			// label7
			// 
			label7.AutoSize = true;
			label7.Location = new Point(368, 59);
			label7.Name = "label7";
			label7.Size = new Size(104, 15);
			label7.TabIndex = 13;
			label7.Text = "Dateierweiterung:";
			// 
			// label6
			// 
			label6.AutoSize = true;
			label6.Location = new Point(1, 119);
			label6.Name = "label6";
			label6.Size = new Size(181, 15);
			label6.TabIndex = 11;
			label6.Text = "Vorschau der Spaltenaufteilung:";
			// 
			// checkHeader
			// 
			checkHeader.AutoSize = true;
			checkHeader.Checked = true;
			checkHeader.CheckState = CheckState.Checked;
			checkHeader.Location = new Point(371, 85);
			checkHeader.Name = "checkHeader";
			checkHeader.Size = new Size(126, 19);
			checkHeader.TabIndex = 7;
			checkHeader.Text = "Enthält Überschrift";
			checkHeader.UseVisualStyleBackColor = true;
			checkHeader.CheckedChanged += new EventHandler(OnValueChanged);
			// 
			// editSkipFirstXLines
			// 
			editSkipFirstXLines.AllowNegative = false;
			editSkipFirstXLines.BackColor = Color.FromArgb(239, 243, 231);
			editSkipFirstXLines.DecimalSeparator = ",";
			editSkipFirstXLines.DefaultAdd = 0;
			editSkipFirstXLines.EnteringCents = false;
			editSkipFirstXLines.EnterIsTab = true;
			editSkipFirstXLines.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			editSkipFirstXLines.GroupSeparator = ".";
			editSkipFirstXLines.IsCurrency = false;
			editSkipFirstXLines.Location = new Point(135, 83);
			editSkipFirstXLines.MaxLength = 28;
			editSkipFirstXLines.Name = "editSkipFirstXLines";
			editSkipFirstXLines.NummericsOnly = true;
			editSkipFirstXLines.Round = false;
			editSkipFirstXLines.Size = new Size(31, 21);
			editSkipFirstXLines.TabIndex = 5;
			editSkipFirstXLines.Text = "1";
			editSkipFirstXLines.TextAlign = HorizontalAlignment.Center;
			editSkipFirstXLines.WantsDefault = false;
			editSkipFirstXLines.TextChanged += new EventHandler(OnValueChanged);
			// 
			// label5
			// 
			label5.AutoSize = true;
			label5.Location = new Point(1, 86);
			label5.Name = "label5";
			label5.Size = new Size(106, 15);
			label5.TabIndex = 8;
			label5.Text = "Beginnen in Zeile:";
			// 
			// editTextMarker
			// 
			editTextMarker.BackColor = Color.FromArgb(239, 243, 231);
			editTextMarker.EnterIsTab = true;
			editTextMarker.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			editTextMarker.Location = new Point(332, 56);
			editTextMarker.MaxLength = 2;
			editTextMarker.Name = "editTextMarker";
			editTextMarker.Size = new Size(31, 23);
			editTextMarker.TabIndex = 3;
			editTextMarker.Text = "\"";
			editTextMarker.TextAlign = HorizontalAlignment.Center;
			editTextMarker.WantsDefault = false;
			editTextMarker.TextChanged += new EventHandler(OnValueChanged);
			// 
			// label4
			// 
			label4.AutoSize = true;
			label4.Location = new Point(185, 59);
			label4.Name = "label4";
			label4.Size = new Size(141, 15);
			label4.TabIndex = 6;
			label4.Text = "Texterkennungszeichen:";
			// 
			// editSeperator
			// 
			editSeperator.BackColor = Color.FromArgb(239, 243, 231);
			editSeperator.EnterIsTab = true;
			editSeperator.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			editSeperator.Location = new Point(135, 56);
			editSeperator.MaxLength = 2;
			editSeperator.Name = "editSeperator";
			editSeperator.Size = new Size(31, 23);
			editSeperator.TabIndex = 2;
			editSeperator.Text = ";";
			editSeperator.TextAlign = HorizontalAlignment.Center;
			editSeperator.WantsDefault = false;
			editSeperator.TextChanged += new EventHandler(OnValueChanged);
			// 
			// label3
			// 
			label3.AutoSize = true;
			label3.Location = new Point(1, 59);
			label3.Name = "label3";
			label3.Size = new Size(127, 15);
			label3.TabIndex = 4;
			label3.Text = "Spalten-Trennsymbol:";
			// 
			// editInfo
			// 
			editInfo.BackColor = Color.FromArgb(239, 243, 231);
			editInfo.EnterIsTab = true;
			editInfo.Location = new Point(135, 30);
			editInfo.Name = "editInfo";
			editInfo.Size = new Size(370, 21);
			editInfo.TabIndex = 1;
			editInfo.WantsDefault = false;
			// 
			// label2
			// 
			label2.AutoSize = true;
			label2.Location = new Point(1, 33);
			label2.Name = "label2";
			label2.Size = new Size(87, 15);
			label2.TabIndex = 2;
			label2.Text = "Anmerkungen:";
			// 
			// editName
			// 
			editName.BackColor = Color.FromArgb(239, 243, 231);
			editName.EnterIsTab = true;
			editName.Location = new Point(135, 4);
			editName.Name = "editName";
			editName.Size = new Size(370, 21);
			editName.TabIndex = 0;
			editName.WantsDefault = false;
			// 
			// label1
			// 
			label1.AutoSize = true;
			label1.Location = new Point(1, 7);
			label1.Name = "label1";
			label1.Size = new Size(44, 15);
			label1.TabIndex = 0;
			label1.Text = "Name:";
			// 
			// openFileDialog
			// 
			openFileDialog.Filter = "Textdatei (*.csv;*.txt)|*.csv;*.txt|Alle Dateien (*.*)|*.*";
			openFileDialog.RestoreDirectory = true;
			// 
			// buttonLoad
			// 
			buttonLoad.BackColor = Color.FromArgb(127, 146, 160);
			buttonLoad.FlatAppearance.BorderSize = 0;
			buttonLoad.FlatStyle = FlatStyle.Flat;
			buttonLoad.ForeColor = Color.White;
			buttonLoad.Location = new Point(13, 350);
			buttonLoad.Name = "buttonLoad";
			buttonLoad.Size = new Size(152, 25);
			buttonLoad.TabIndex = 1;
			buttonLoad.Text = "Beispieldatei &laden";
			buttonLoad.UseVisualStyleBackColor = false;
			buttonLoad.Click += new EventHandler(OnLoad);
			// 
			// flatTab
			// 
			flatTab.BorderColor = SystemColors.ControlDark;
			flatTab.Controls.Add(tabPageFormat);
			flatTab.Controls.Add(tabPageAssignment);
			flatTab.Controls.Add(tabSonstiges);
			flatTab.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			flatTab.HotTrack = true;
			flatTab.InactiveColor = Color.FromArgb(189, 207, 222);
			flatTab.Location = new Point(11, 27);
			flatTab.MouseOverColor = Color.FromArgb(230, 237, 242);
			flatTab.myBackColor = Color.FromArgb(189, 207, 222);
			flatTab.Name = "flatTab";
			flatTab.SelectedIndex = 0;
			flatTab.Size = new Size(513, 317);
			flatTab.TabBorderColor = Color.FromArgb(189, 207, 222);
			flatTab.TabIndex = 0;
			flatTab.SelectedIndexChanged += new EventHandler(OnTabChanged);
			// 
			// tabPageFormat
			// 
			tabPageFormat.BackColor = Color.FromArgb(239, 243, 231);
			tabPageFormat.Controls.Add(panel1);
			tabPageFormat.Location = new Point(4, 25);
			tabPageFormat.Name = "tabPageFormat";
			tabPageFormat.Padding = new Padding(0, 3, 0, 0);
			tabPageFormat.Size = new Size(505, 288);
			tabPageFormat.TabIndex = 0;
			tabPageFormat.Text = "Format";
			// 
			// panel1
			// 
			panel1.BackColor = Color.FromArgb(189, 207, 222);
			panel1.Controls.Add(editSkipLastXLines);
			panel1.Controls.Add(label8);
			panel1.Controls.Add(labelLoadInfo);
			panel1.Controls.Add(dataGridPreview);
			panel1.Controls.Add(editFileExtension);
			panel1.Controls.Add(label7);
			panel1.Controls.Add(label6);
			panel1.Controls.Add(checkHeader);
			panel1.Controls.Add(editSkipFirstXLines);
			panel1.Controls.Add(label5);
			panel1.Controls.Add(editTextMarker);
			panel1.Controls.Add(label4);
			panel1.Controls.Add(editSeperator);
			panel1.Controls.Add(label3);
			panel1.Controls.Add(editInfo);
			panel1.Controls.Add(label2);
			panel1.Controls.Add(editName);
			panel1.Controls.Add(label1);
			panel1.Dock = DockStyle.Fill;
			panel1.Font = new Font("Microsoft Sans Serif", 9F);
			panel1.Location = new Point(0, 3);
			panel1.Margin = new Padding(0);
			panel1.Name = "panel1";
			panel1.Size = new Size(505, 285);
			panel1.TabIndex = 0;
			// 
			// tabPageAssignment
			// 
			tabPageAssignment.BackColor = Color.FromArgb(239, 243, 231);
			tabPageAssignment.Controls.Add(panel2);
			tabPageAssignment.Location = new Point(4, 25);
			tabPageAssignment.Name = "tabPageAssignment";
			tabPageAssignment.Padding = new Padding(0, 3, 0, 0);
			tabPageAssignment.Size = new Size(505, 288);
			tabPageAssignment.TabIndex = 1;
			tabPageAssignment.Text = "Zuordnung";
			// 
			// panel2
			// 
			panel2.BackColor = Color.FromArgb(189, 207, 222);
			panel2.Controls.Add(checkBetragHoS);
			panel2.Controls.Add(labelAmountHoS);
			panel2.Controls.Add(labelThousends);
			panel2.Controls.Add(editGroupSeparator);
			panel2.Controls.Add(labelDecChar);
			panel2.Controls.Add(editDecimalSeparator);
			panel2.Controls.Add(labelAmount);
			panel2.Controls.Add(comboDateFormat);
			panel2.Controls.Add(label12);
			panel2.Controls.Add(panelAssignment);
			panel2.Controls.Add(labelT1);
			panel2.Font = new Font("Microsoft Sans Serif", 9F);
			panel2.Location = new Point(0, 3);
			panel2.Margin = new Padding(0);
			panel2.Name = "panel2";
			panel2.Size = new Size(505, 285);
			panel2.TabIndex = 0;
			// 
			// checkBetragHoS
			// 
			checkBetragHoS.AutoSize = true;
			checkBetragHoS.Location = new Point(484, 258);
			checkBetragHoS.Name = "checkBetragHoS";
			checkBetragHoS.Size = new Size(15, 14);
			checkBetragHoS.TabIndex = 18;
			checkBetragHoS.UseVisualStyleBackColor = true;
			checkBetragHoS.CheckedChanged += new EventHandler(checkBetragHoS_CheckedChanged);
			// 
			// labelAmountHoS
			// 
			labelAmountHoS.AutoSize = true;
			labelAmountHoS.Font = new Font("Microsoft Sans Serif", 9F);
			labelAmountHoS.Location = new Point(312, 257);
			labelAmountHoS.Name = "labelAmountHoS";
			labelAmountHoS.Size = new Size(166, 15);
			labelAmountHoS.TabIndex = 17;
			labelAmountHoS.Text = "Betrag getrennt (Soll/Haben):";
			// 
			// labelThousends
			// 
			labelThousends.AutoSize = true;
			labelThousends.Font = new Font("Microsoft Sans Serif", 9F);
			labelThousends.Location = new Point(312, 220);
			labelThousends.Name = "labelThousends";
			labelThousends.Size = new Size(140, 15);
			labelThousends.TabIndex = 2;
			labelThousends.Text = "Tausendertrennzeichen:";
			// 
			// editGroupSeparator
			// 
			editGroupSeparator.BackColor = Color.FromArgb(239, 243, 231);
			editGroupSeparator.EnterIsTab = true;
			editGroupSeparator.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			editGroupSeparator.Location = new Point(458, 217);
			editGroupSeparator.MaxLength = 1;
			editGroupSeparator.Name = "editGroupSeparator";
			editGroupSeparator.Size = new Size(28, 21);
			editGroupSeparator.TabIndex = 2;
			editGroupSeparator.TextAlign = HorizontalAlignment.Center;
			editGroupSeparator.WantsDefault = false;
			// 
			// labelDecChar
			// 
			labelDecChar.AutoSize = true;
			labelDecChar.Font = new Font("Microsoft Sans Serif", 9F);
			labelDecChar.Location = new Point(124, 220);
			labelDecChar.Name = "labelDecChar";
			labelDecChar.Size = new Size(127, 15);
			labelDecChar.TabIndex = 1;
			labelDecChar.Text = "Dezimaltrennzeichen:";
			// 
			// editDecimalSeparator
			// 
			editDecimalSeparator.BackColor = Color.FromArgb(239, 243, 231);
			editDecimalSeparator.EnterIsTab = true;
			editDecimalSeparator.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			editDecimalSeparator.Location = new Point(257, 217);
			editDecimalSeparator.MaxLength = 1;
			editDecimalSeparator.Name = "editDecimalSeparator";
			editDecimalSeparator.Size = new Size(28, 21);
			editDecimalSeparator.TabIndex = 1;
			editDecimalSeparator.TextAlign = HorizontalAlignment.Center;
			editDecimalSeparator.WantsDefault = false;
			// 
			// labelAmount
			// 
			labelAmount.AutoSize = true;
			labelAmount.Font = new Font("Microsoft Sans Serif", 9F);
			labelAmount.Location = new Point(3, 220);
			labelAmount.Name = "labelAmount";
			labelAmount.Size = new Size(87, 15);
			labelAmount.TabIndex = 14;
			labelAmount.Text = "Betragsformat:";
			// 
			// comboDateFormat
			// 
			comboDateFormat.BackColor = Color.FromArgb(239, 243, 231);
			comboDateFormat.BorderColor = Color.FromArgb(189, 207, 222);
			comboDateFormat.EnterIsTab = true;
			comboDateFormat.FlatStyle = FlatStyle.Flat;
			comboDateFormat.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			comboDateFormat.FormattingEnabled = true;
			comboDateFormat.Items.AddRange(new object[] {
				"T.M.JJ",
				"TT.MM.JJJJ",
				"TTMMJJJJ",
				"JJ.MM.TT",
				"JJJJ.MM.TT",
				"JJJJMMTT"});
			comboDateFormat.Location = new Point(165, 251);
			comboDateFormat.Name = "comboDateFormat";
			comboDateFormat.Size = new Size(121, 23);
			comboDateFormat.TabIndex = 3;
			// 
			// label12
			// 
			label12.AutoSize = true;
			label12.Location = new Point(3, 258);
			label12.Name = "label12";
			label12.Size = new Size(88, 15);
			label12.TabIndex = 11;
			label12.Text = "Datumsformat:";
			// 
			// panelAssignment
			// 
			panelAssignment.AutoScroll = true;
			panelAssignment.BorderColor = Color.FromArgb(239, 243, 231);
			panelAssignment.BorderStyle = BorderStyle.FixedSingle;
			panelAssignment.Controls.Add(label11);
			panelAssignment.Controls.Add(comboBelegnummer);
			panelAssignment.Controls.Add(label9);
			panelAssignment.Controls.Add(labelT26);
			panelAssignment.Controls.Add(comboText26);
			panelAssignment.Controls.Add(comboSollHabenKennzeichen);
			panelAssignment.Controls.Add(comboAmountSoll);
			panelAssignment.Controls.Add(labelT19);
			panelAssignment.Controls.Add(comboAmountHaben);
			panelAssignment.Controls.Add(labelT18);
			panelAssignment.Controls.Add(labelT20);
			panelAssignment.Controls.Add(labelT21);
			panelAssignment.Controls.Add(labelT22);
			panelAssignment.Controls.Add(labelT23);
			panelAssignment.Controls.Add(comboText14);
			panelAssignment.Controls.Add(comboText15);
			panelAssignment.Controls.Add(comboSender3);
			panelAssignment.Controls.Add(comboSender2);
			panelAssignment.Controls.Add(labelT12);
			panelAssignment.Controls.Add(labelT13);
			panelAssignment.Controls.Add(labelT14);
			panelAssignment.Controls.Add(labelT15);
			panelAssignment.Controls.Add(labelT16);
			panelAssignment.Controls.Add(labelT17);
			panelAssignment.Controls.Add(comboText13);
			panelAssignment.Controls.Add(comboText8);
			panelAssignment.Controls.Add(comboText12);
			panelAssignment.Controls.Add(comboText9);
			panelAssignment.Controls.Add(comboText11);
			panelAssignment.Controls.Add(comboText10);
			panelAssignment.Controls.Add(labelT11);
			panelAssignment.Controls.Add(labelT10);
			panelAssignment.Controls.Add(labelT9);
			panelAssignment.Controls.Add(labelT8);
			panelAssignment.Controls.Add(labelT7);
			panelAssignment.Controls.Add(labelT6);
			panelAssignment.Controls.Add(labelT5);
			panelAssignment.Controls.Add(comboAmount);
			panelAssignment.Controls.Add(labelT4);
			panelAssignment.Controls.Add(comboText1);
			panelAssignment.Controls.Add(labelT3);
			panelAssignment.Controls.Add(comboDate);
			panelAssignment.Controls.Add(labelT2);
			panelAssignment.Controls.Add(comboSender1);
			panelAssignment.Controls.Add(comboText7);
			panelAssignment.Controls.Add(comboText2);
			panelAssignment.Controls.Add(comboText6);
			panelAssignment.Controls.Add(comboText3);
			panelAssignment.Controls.Add(comboText5);
			panelAssignment.Controls.Add(comboText4);
			panelAssignment.Controls.Add(labelT24);
			panelAssignment.Controls.Add(comboText24);
			panelAssignment.Controls.Add(labelT25);
			panelAssignment.Controls.Add(comboText25);
			panelAssignment.Location = new Point(6, 26);
			panelAssignment.Name = "panelAssignment";
			panelAssignment.Size = new Size(501, 168);
			panelAssignment.TabIndex = 0;
			// 
			// label9
			// 
			label9.AutoSize = true;
			label9.Location = new Point(7, 764);
			label9.Name = "label9";
			label9.Size = new Size(111, 15);
			label9.TabIndex = 62;
			label9.Text = "Soll-/Haben-Kenn.:";
			// 
			// labelT26
			// 
			labelT26.AutoSize = true;
			labelT26.Location = new Point(7, 735);
			labelT26.Name = "labelT26";
			labelT26.Size = new Size(107, 15);
			labelT26.TabIndex = 60;
			labelT26.Text = "Beleg-Dateiname:";
			// 
			// comboText26
			// 
			comboText26.BackColor = Color.FromArgb(239, 243, 231);
			comboText26.BorderColor = Color.FromArgb(189, 207, 222);
			comboText26.DropDownStyle = ComboBoxStyle.DropDownList;
			comboText26.EnterIsTab = true;
			comboText26.FlatStyle = FlatStyle.Flat;
			comboText26.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			comboText26.FormattingEnabled = true;
			comboText26.Location = new Point(158, 730);
			comboText26.Name = "comboText26";
			comboText26.Size = new Size(321, 23);
			comboText26.TabIndex = 61;
			// 
			// comboSollHabenKennzeichen
			// 
			comboSollHabenKennzeichen.BackColor = Color.FromArgb(239, 243, 231);
			comboSollHabenKennzeichen.BorderColor = Color.FromArgb(189, 207, 222);
			comboSollHabenKennzeichen.DropDownStyle = ComboBoxStyle.DropDownList;
			comboSollHabenKennzeichen.EnterIsTab = true;
			comboSollHabenKennzeichen.FlatStyle = FlatStyle.Flat;
			comboSollHabenKennzeichen.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			comboSollHabenKennzeichen.FormattingEnabled = true;
			comboSollHabenKennzeichen.Location = new Point(158, 759);
			comboSollHabenKennzeichen.Name = "comboSollHabenKennzeichen";
			comboSollHabenKennzeichen.Size = new Size(321, 23);
			comboSollHabenKennzeichen.TabIndex = 63;
			// 
			// comboAmountSoll
			// 
			comboAmountSoll.BackColor = Color.FromArgb(239, 243, 231);
			comboAmountSoll.BorderColor = Color.FromArgb(189, 207, 222);
			comboAmountSoll.DropDownStyle = ComboBoxStyle.DropDownList;
			comboAmountSoll.EnterIsTab = true;
			comboAmountSoll.FlatStyle = FlatStyle.Flat;
			comboAmountSoll.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			comboAmountSoll.FormattingEnabled = true;
			comboAmountSoll.Location = new Point(158, 34);
			comboAmountSoll.Name = "comboAmountSoll";
			comboAmountSoll.Size = new Size(321, 23);
			comboAmountSoll.TabIndex = 58;
			// 
			// labelT19
			// 
			labelT19.AutoSize = true;
			labelT19.Location = new Point(7, 68);
			labelT19.Name = "labelT19";
			labelT19.Size = new Size(86, 15);
			labelT19.TabIndex = 59;
			labelT19.Text = "Betrag Haben:";
			// 
			// comboAmountHaben
			// 
			comboAmountHaben.BackColor = Color.FromArgb(239, 243, 231);
			comboAmountHaben.BorderColor = Color.FromArgb(189, 207, 222);
			comboAmountHaben.DropDownStyle = ComboBoxStyle.DropDownList;
			comboAmountHaben.EnterIsTab = true;
			comboAmountHaben.FlatStyle = FlatStyle.Flat;
			comboAmountHaben.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			comboAmountHaben.FormattingEnabled = true;
			comboAmountHaben.Location = new Point(158, 63);
			comboAmountHaben.Name = "comboAmountHaben";
			comboAmountHaben.Size = new Size(321, 23);
			comboAmountHaben.TabIndex = 56;
			// 
			// labelT18
			// 
			labelT18.AutoSize = true;
			labelT18.Location = new Point(7, 39);
			labelT18.Name = "labelT18";
			labelT18.Size = new Size(70, 15);
			labelT18.TabIndex = 57;
			labelT18.Text = "Betrag Soll:";
			// 
			// labelT20
			// 
			labelT20.AutoSize = true;
			labelT20.Location = new Point(7, 648);
			labelT20.Name = "labelT20";
			labelT20.Size = new Size(124, 15);
			labelT20.TabIndex = 55;
			labelT20.Text = "Empfänger/Sender 3:";
			// 
			// labelT21
			// 
			labelT21.AutoSize = true;
			labelT21.Location = new Point(7, 619);
			labelT21.Name = "labelT21";
			labelT21.Size = new Size(124, 15);
			labelT21.TabIndex = 54;
			labelT21.Text = "Empfänger/Sender 2:";
			// 
			// labelT22
			// 
			labelT22.AutoSize = true;
			labelT22.Location = new Point(7, 590);
			labelT22.Name = "labelT22";
			labelT22.Size = new Size(136, 15);
			labelT22.TabIndex = 53;
			labelT22.Text = "Verwendungszweck 15:";
			// 
			// labelT23
			// 
			labelT23.AutoSize = true;
			labelT23.Location = new Point(7, 561);
			labelT23.Name = "labelT23";
			labelT23.Size = new Size(136, 15);
			labelT23.TabIndex = 52;
			labelT23.Text = "Verwendungszweck 14:";
			// 
			// comboText14
			// 
			comboText14.BackColor = Color.FromArgb(239, 243, 231);
			comboText14.BorderColor = Color.FromArgb(189, 207, 222);
			comboText14.DropDownStyle = ComboBoxStyle.DropDownList;
			comboText14.EnterIsTab = true;
			comboText14.FlatStyle = FlatStyle.Flat;
			comboText14.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			comboText14.FormattingEnabled = true;
			comboText14.Location = new Point(158, 556);
			comboText14.Name = "comboText14";
			comboText14.Size = new Size(321, 23);
			comboText14.TabIndex = 16;
			// 
			// comboText15
			// 
			comboText15.BackColor = Color.FromArgb(239, 243, 231);
			comboText15.BorderColor = Color.FromArgb(189, 207, 222);
			comboText15.DropDownStyle = ComboBoxStyle.DropDownList;
			comboText15.EnterIsTab = true;
			comboText15.FlatStyle = FlatStyle.Flat;
			comboText15.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			comboText15.FormattingEnabled = true;
			comboText15.Location = new Point(158, 585);
			comboText15.Name = "comboText15";
			comboText15.Size = new Size(321, 23);
			comboText15.TabIndex = 17;
			// 
			// comboSender3
			// 
			comboSender3.BackColor = Color.FromArgb(239, 243, 231);
			comboSender3.BorderColor = Color.FromArgb(189, 207, 222);
			comboSender3.DropDownStyle = ComboBoxStyle.DropDownList;
			comboSender3.EnterIsTab = true;
			comboSender3.FlatStyle = FlatStyle.Flat;
			comboSender3.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			comboSender3.FormattingEnabled = true;
			comboSender3.Location = new Point(158, 643);
			comboSender3.Name = "comboSender3";
			comboSender3.Size = new Size(321, 23);
			comboSender3.TabIndex = 19;
			// 
			// comboSender2
			// 
			comboSender2.BackColor = Color.FromArgb(239, 243, 231);
			comboSender2.BorderColor = Color.FromArgb(189, 207, 222);
			comboSender2.DropDownStyle = ComboBoxStyle.DropDownList;
			comboSender2.EnterIsTab = true;
			comboSender2.FlatStyle = FlatStyle.Flat;
			comboSender2.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			comboSender2.FormattingEnabled = true;
			comboSender2.Location = new Point(158, 614);
			comboSender2.Name = "comboSender2";
			comboSender2.Size = new Size(321, 23);
			comboSender2.TabIndex = 18;
			// 
			// labelT12
			// 
			labelT12.AutoSize = true;
			labelT12.Location = new Point(7, 532);
			labelT12.Name = "labelT12";
			labelT12.Size = new Size(136, 15);
			labelT12.TabIndex = 45;
			labelT12.Text = "Verwendungszweck 13:";
			// 
			// labelT13
			// 
			labelT13.AutoSize = true;
			labelT13.Location = new Point(7, 503);
			labelT13.Name = "labelT13";
			labelT13.Size = new Size(136, 15);
			labelT13.TabIndex = 44;
			labelT13.Text = "Verwendungszweck 12:";
			// 
			// labelT14
			// 
			labelT14.AutoSize = true;
			labelT14.Location = new Point(7, 474);
			labelT14.Name = "labelT14";
			labelT14.Size = new Size(136, 15);
			labelT14.TabIndex = 43;
			labelT14.Text = "Verwendungszweck 11:";
			// 
			// labelT15
			// 
			labelT15.AutoSize = true;
			labelT15.Location = new Point(7, 445);
			labelT15.Name = "labelT15";
			labelT15.Size = new Size(136, 15);
			labelT15.TabIndex = 42;
			labelT15.Text = "Verwendungszweck 10:";
			// 
			// labelT16
			// 
			labelT16.AutoSize = true;
			labelT16.Location = new Point(7, 416);
			labelT16.Name = "labelT16";
			labelT16.Size = new Size(129, 15);
			labelT16.TabIndex = 41;
			labelT16.Text = "Verwendungszweck 9:";
			// 
			// labelT17
			// 
			labelT17.AutoSize = true;
			labelT17.Location = new Point(7, 387);
			labelT17.Name = "labelT17";
			labelT17.Size = new Size(129, 15);
			labelT17.TabIndex = 40;
			labelT17.Text = "Verwendungszweck 8:";
			// 
			// comboText13
			// 
			comboText13.BackColor = Color.FromArgb(239, 243, 231);
			comboText13.BorderColor = Color.FromArgb(189, 207, 222);
			comboText13.DropDownStyle = ComboBoxStyle.DropDownList;
			comboText13.EnterIsTab = true;
			comboText13.FlatStyle = FlatStyle.Flat;
			comboText13.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			comboText13.FormattingEnabled = true;
			comboText13.Location = new Point(158, 527);
			comboText13.Name = "comboText13";
			comboText13.Size = new Size(321, 23);
			comboText13.TabIndex = 15;
			// 
			// comboText8
			// 
			comboText8.BackColor = Color.FromArgb(239, 243, 231);
			comboText8.BorderColor = Color.FromArgb(189, 207, 222);
			comboText8.DropDownStyle = ComboBoxStyle.DropDownList;
			comboText8.EnterIsTab = true;
			comboText8.FlatStyle = FlatStyle.Flat;
			comboText8.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			comboText8.FormattingEnabled = true;
			comboText8.Location = new Point(158, 382);
			comboText8.Name = "comboText8";
			comboText8.Size = new Size(321, 23);
			comboText8.TabIndex = 10;
			// 
			// comboText12
			// 
			comboText12.BackColor = Color.FromArgb(239, 243, 231);
			comboText12.BorderColor = Color.FromArgb(189, 207, 222);
			comboText12.DropDownStyle = ComboBoxStyle.DropDownList;
			comboText12.EnterIsTab = true;
			comboText12.FlatStyle = FlatStyle.Flat;
			comboText12.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			comboText12.FormattingEnabled = true;
			comboText12.Location = new Point(158, 498);
			comboText12.Name = "comboText12";
			comboText12.Size = new Size(321, 23);
			comboText12.TabIndex = 14;
			// 
			// comboText9
			// 
			comboText9.BackColor = Color.FromArgb(239, 243, 231);
			comboText9.BorderColor = Color.FromArgb(189, 207, 222);
			comboText9.DropDownStyle = ComboBoxStyle.DropDownList;
			comboText9.EnterIsTab = true;
			comboText9.FlatStyle = FlatStyle.Flat;
			comboText9.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			comboText9.FormattingEnabled = true;
			comboText9.Location = new Point(158, 411);
			comboText9.Name = "comboText9";
			comboText9.Size = new Size(321, 23);
			comboText9.TabIndex = 11;
			// 
			// comboText11
			// 
			comboText11.BackColor = Color.FromArgb(239, 243, 231);
			comboText11.BorderColor = Color.FromArgb(189, 207, 222);
			comboText11.DropDownStyle = ComboBoxStyle.DropDownList;
			comboText11.EnterIsTab = true;
			comboText11.FlatStyle = FlatStyle.Flat;
			comboText11.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			comboText11.FormattingEnabled = true;
			comboText11.Location = new Point(158, 469);
			comboText11.Name = "comboText11";
			comboText11.Size = new Size(321, 23);
			comboText11.TabIndex = 13;
			// 
			// comboText10
			// 
			comboText10.BackColor = Color.FromArgb(239, 243, 231);
			comboText10.BorderColor = Color.FromArgb(189, 207, 222);
			comboText10.DropDownStyle = ComboBoxStyle.DropDownList;
			comboText10.EnterIsTab = true;
			comboText10.FlatStyle = FlatStyle.Flat;
			comboText10.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			comboText10.FormattingEnabled = true;
			comboText10.Location = new Point(158, 440);
			comboText10.Name = "comboText10";
			comboText10.Size = new Size(321, 23);
			comboText10.TabIndex = 12;
			// 
			// labelT11
			// 
			labelT11.AutoSize = true;
			labelT11.Location = new Point(7, 358);
			labelT11.Name = "labelT11";
			labelT11.Size = new Size(129, 15);
			labelT11.TabIndex = 33;
			labelT11.Text = "Verwendungszweck 7:";
			// 
			// labelT10
			// 
			labelT10.AutoSize = true;
			labelT10.Location = new Point(7, 329);
			labelT10.Name = "labelT10";
			labelT10.Size = new Size(129, 15);
			labelT10.TabIndex = 32;
			labelT10.Text = "Verwendungszweck 6:";
			// 
			// labelT9
			// 
			labelT9.AutoSize = true;
			labelT9.Location = new Point(7, 300);
			labelT9.Name = "labelT9";
			labelT9.Size = new Size(129, 15);
			labelT9.TabIndex = 31;
			labelT9.Text = "Verwendungszweck 5:";
			// 
			// labelT8
			// 
			labelT8.AutoSize = true;
			labelT8.Location = new Point(7, 271);
			labelT8.Name = "labelT8";
			labelT8.Size = new Size(129, 15);
			labelT8.TabIndex = 30;
			labelT8.Text = "Verwendungszweck 4:";
			// 
			// labelT7
			// 
			labelT7.AutoSize = true;
			labelT7.Location = new Point(7, 242);
			labelT7.Name = "labelT7";
			labelT7.Size = new Size(129, 15);
			labelT7.TabIndex = 29;
			labelT7.Text = "Verwendungszweck 3:";
			// 
			// labelT6
			// 
			labelT6.AutoSize = true;
			labelT6.Location = new Point(7, 213);
			labelT6.Name = "labelT6";
			labelT6.Size = new Size(129, 15);
			labelT6.TabIndex = 28;
			labelT6.Text = "Verwendungszweck 2:";
			// 
			// labelT5
			// 
			labelT5.AutoSize = true;
			labelT5.Location = new Point(7, 184);
			labelT5.Name = "labelT5";
			labelT5.Size = new Size(114, 15);
			labelT5.TabIndex = 27;
			labelT5.Text = "Empfänger/Sender:";
			// 
			// comboAmount
			// 
			comboAmount.BackColor = Color.FromArgb(239, 243, 231);
			comboAmount.BorderColor = Color.FromArgb(189, 207, 222);
			comboAmount.DropDownStyle = ComboBoxStyle.DropDownList;
			comboAmount.EnterIsTab = true;
			comboAmount.FlatStyle = FlatStyle.Flat;
			comboAmount.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			comboAmount.FormattingEnabled = true;
			comboAmount.Location = new Point(158, 5);
			comboAmount.Name = "comboAmount";
			comboAmount.Size = new Size(321, 23);
			comboAmount.TabIndex = 0;
			// 
			// labelT4
			// 
			labelT4.AutoSize = true;
			labelT4.Location = new Point(7, 155);
			labelT4.Name = "labelT4";
			labelT4.Size = new Size(119, 15);
			labelT4.TabIndex = 16;
			labelT4.Text = "Verwendungszweck:";
			// 
			// comboText1
			// 
			comboText1.BackColor = Color.FromArgb(239, 243, 231);
			comboText1.BorderColor = Color.FromArgb(189, 207, 222);
			comboText1.DropDownStyle = ComboBoxStyle.DropDownList;
			comboText1.EnterIsTab = true;
			comboText1.FlatStyle = FlatStyle.Flat;
			comboText1.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			comboText1.FormattingEnabled = true;
			comboText1.Location = new Point(158, 150);
			comboText1.Name = "comboText1";
			comboText1.Size = new Size(321, 23);
			comboText1.TabIndex = 2;
			// 
			// labelT3
			// 
			labelT3.AutoSize = true;
			labelT3.Location = new Point(7, 97);
			labelT3.Name = "labelT3";
			labelT3.Size = new Size(47, 15);
			labelT3.TabIndex = 15;
			labelT3.Text = "Datum:";
			// 
			// comboDate
			// 
			comboDate.BackColor = Color.FromArgb(239, 243, 231);
			comboDate.BorderColor = Color.FromArgb(189, 207, 222);
			comboDate.DropDownStyle = ComboBoxStyle.DropDownList;
			comboDate.EnterIsTab = true;
			comboDate.FlatStyle = FlatStyle.Flat;
			comboDate.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			comboDate.FormattingEnabled = true;
			comboDate.Location = new Point(158, 92);
			comboDate.Name = "comboDate";
			comboDate.Size = new Size(321, 23);
			comboDate.TabIndex = 1;
			// 
			// labelT2
			// 
			labelT2.AutoSize = true;
			labelT2.Location = new Point(7, 10);
			labelT2.Name = "labelT2";
			labelT2.Size = new Size(46, 15);
			labelT2.TabIndex = 14;
			labelT2.Text = "Betrag:";
			// 
			// comboSender1
			// 
			comboSender1.BackColor = Color.FromArgb(239, 243, 231);
			comboSender1.BorderColor = Color.FromArgb(189, 207, 222);
			comboSender1.DropDownStyle = ComboBoxStyle.DropDownList;
			comboSender1.EnterIsTab = true;
			comboSender1.FlatStyle = FlatStyle.Flat;
			comboSender1.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			comboSender1.FormattingEnabled = true;
			comboSender1.Location = new Point(158, 179);
			comboSender1.Name = "comboSender1";
			comboSender1.Size = new Size(321, 23);
			comboSender1.TabIndex = 3;
			// 
			// comboText7
			// 
			comboText7.BackColor = Color.FromArgb(239, 243, 231);
			comboText7.BorderColor = Color.FromArgb(189, 207, 222);
			comboText7.DropDownStyle = ComboBoxStyle.DropDownList;
			comboText7.EnterIsTab = true;
			comboText7.FlatStyle = FlatStyle.Flat;
			comboText7.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			comboText7.FormattingEnabled = true;
			comboText7.Location = new Point(158, 353);
			comboText7.Name = "comboText7";
			comboText7.Size = new Size(321, 23);
			comboText7.TabIndex = 9;
			// 
			// comboText2
			// 
			comboText2.BackColor = Color.FromArgb(239, 243, 231);
			comboText2.BorderColor = Color.FromArgb(189, 207, 222);
			comboText2.DropDownStyle = ComboBoxStyle.DropDownList;
			comboText2.EnterIsTab = true;
			comboText2.FlatStyle = FlatStyle.Flat;
			comboText2.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			comboText2.FormattingEnabled = true;
			comboText2.Location = new Point(158, 208);
			comboText2.Name = "comboText2";
			comboText2.Size = new Size(321, 23);
			comboText2.TabIndex = 4;
			// 
			// comboText6
			// 
			comboText6.BackColor = Color.FromArgb(239, 243, 231);
			comboText6.BorderColor = Color.FromArgb(189, 207, 222);
			comboText6.DropDownStyle = ComboBoxStyle.DropDownList;
			comboText6.EnterIsTab = true;
			comboText6.FlatStyle = FlatStyle.Flat;
			comboText6.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			comboText6.FormattingEnabled = true;
			comboText6.Location = new Point(158, 324);
			comboText6.Name = "comboText6";
			comboText6.Size = new Size(321, 23);
			comboText6.TabIndex = 8;
			// 
			// comboText3
			// 
			comboText3.BackColor = Color.FromArgb(239, 243, 231);
			comboText3.BorderColor = Color.FromArgb(189, 207, 222);
			comboText3.DropDownStyle = ComboBoxStyle.DropDownList;
			comboText3.EnterIsTab = true;
			comboText3.FlatStyle = FlatStyle.Flat;
			comboText3.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			comboText3.FormattingEnabled = true;
			comboText3.Location = new Point(158, 237);
			comboText3.Name = "comboText3";
			comboText3.Size = new Size(321, 23);
			comboText3.TabIndex = 5;
			// 
			// comboText5
			// 
			comboText5.BackColor = Color.FromArgb(239, 243, 231);
			comboText5.BorderColor = Color.FromArgb(189, 207, 222);
			comboText5.DropDownStyle = ComboBoxStyle.DropDownList;
			comboText5.EnterIsTab = true;
			comboText5.FlatStyle = FlatStyle.Flat;
			comboText5.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			comboText5.FormattingEnabled = true;
			comboText5.Location = new Point(158, 295);
			comboText5.Name = "comboText5";
			comboText5.Size = new Size(321, 23);
			comboText5.TabIndex = 7;
			// 
			// comboText4
			// 
			comboText4.BackColor = Color.FromArgb(239, 243, 231);
			comboText4.BorderColor = Color.FromArgb(189, 207, 222);
			comboText4.DropDownStyle = ComboBoxStyle.DropDownList;
			comboText4.EnterIsTab = true;
			comboText4.FlatStyle = FlatStyle.Flat;
			comboText4.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			comboText4.FormattingEnabled = true;
			comboText4.Location = new Point(158, 266);
			comboText4.Name = "comboText4";
			comboText4.Size = new Size(321, 23);
			comboText4.TabIndex = 6;
			// 
			// labelT24
			// 
			labelT24.AutoSize = true;
			labelT24.Location = new Point(7, 677);
			labelT24.Name = "labelT24";
			labelT24.Size = new Size(42, 15);
			labelT24.TabIndex = 59;
			labelT24.Text = "Konto:";
			// 
			// comboText24
			// 
			comboText24.BackColor = Color.FromArgb(239, 243, 231);
			comboText24.BorderColor = Color.FromArgb(189, 207, 222);
			comboText24.DropDownStyle = ComboBoxStyle.DropDownList;
			comboText24.EnterIsTab = true;
			comboText24.FlatStyle = FlatStyle.Flat;
			comboText24.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			comboText24.FormattingEnabled = true;
			comboText24.Location = new Point(158, 672);
			comboText24.Name = "comboText24";
			comboText24.Size = new Size(321, 23);
			comboText24.TabIndex = 56;
			// 
			// labelT25
			// 
			labelT25.AutoSize = true;
			labelT25.Location = new Point(7, 706);
			labelT25.Name = "labelT25";
			labelT25.Size = new Size(77, 15);
			labelT25.TabIndex = 0;
			labelT25.Text = "Gegenkonto:";
			// 
			// comboText25
			// 
			comboText25.BackColor = Color.FromArgb(239, 243, 231);
			comboText25.BorderColor = Color.FromArgb(189, 207, 222);
			comboText25.DropDownStyle = ComboBoxStyle.DropDownList;
			comboText25.EnterIsTab = true;
			comboText25.FlatStyle = FlatStyle.Flat;
			comboText25.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			comboText25.FormattingEnabled = true;
			comboText25.Location = new Point(158, 701);
			comboText25.Name = "comboText25";
			comboText25.Size = new Size(321, 23);
			comboText25.TabIndex = 56;
			// 
			// labelT1
			// 
			labelT1.AutoSize = true;
			labelT1.Location = new Point(3, 7);
			labelT1.Name = "labelT1";
			labelT1.Size = new Size(111, 15);
			labelT1.TabIndex = 13;
			labelT1.Text = "Spaltenzuordnung:";
			// 
			// tabSonstiges
			// 
			tabSonstiges.BackColor = Color.FromArgb(239, 243, 231);
			tabSonstiges.Controls.Add(panel3);
			tabSonstiges.Location = new Point(4, 25);
			tabSonstiges.Name = "tabSonstiges";
			tabSonstiges.Padding = new Padding(0, 3, 0, 0);
			tabSonstiges.Size = new Size(505, 288);
			tabSonstiges.TabIndex = 2;
			tabSonstiges.Text = "Sonstiges";
			// 
			// panel3
			// 
			panel3.BackColor = Color.FromArgb(189, 207, 222);
			panel3.Controls.Add(cbKontoNoSHDecide);
			panel3.Controls.Add(label10);
			panel3.Dock = DockStyle.Fill;
			panel3.Font = new Font("Microsoft Sans Serif", 9F);
			panel3.Location = new Point(0, 3);
			panel3.Margin = new Padding(0);
			panel3.Name = "panel3";
			panel3.Size = new Size(505, 285);
			panel3.TabIndex = 1;
			// 
			// cbKontoNoSHDecide
			// 
			cbKontoNoSHDecide.AutoSize = true;
			cbKontoNoSHDecide.Location = new Point(269, 10);
			cbKontoNoSHDecide.Name = "cbKontoNoSHDecide";
			cbKontoNoSHDecide.Size = new Size(15, 14);
			cbKontoNoSHDecide.TabIndex = 18;
			cbKontoNoSHDecide.UseVisualStyleBackColor = true;
			// 
			// label10
			// 
			label10.AutoSize = true;
			label10.Font = new Font("Microsoft Sans Serif", 9F);
			label10.Location = new Point(3, 9);
			label10.Name = "label10";
			label10.Size = new Size(248, 15);
			label10.TabIndex = 17;
			label10.Text = "Nur Betrag entscheidet über Soll und Haben";
			// 
			// label11
			// 
			label11.AutoSize = true;
			label11.Location = new Point(7, 126);
			label11.Name = "label11";
			label11.Size = new Size(89, 15);
			label11.TabIndex = 65;
			label11.Text = "Belegnummer:";
			// 
			// comboBelegnummer
			// 
			comboBelegnummer.BackColor = Color.FromArgb(239, 243, 231);
			comboBelegnummer.BorderColor = Color.FromArgb(189, 207, 222);
			comboBelegnummer.DropDownStyle = ComboBoxStyle.DropDownList;
			comboBelegnummer.EnterIsTab = true;
			comboBelegnummer.FlatStyle = FlatStyle.Flat;
			comboBelegnummer.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			comboBelegnummer.FormattingEnabled = true;
			comboBelegnummer.Location = new Point(158, 121);
			comboBelegnummer.Name = "comboBelegnummer";
			comboBelegnummer.Size = new Size(321, 23);
			comboBelegnummer.TabIndex = 64;
			// 
			// EditCustomBankFormatDialog
			// 
			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(537, 385);
			Controls.Add(flatTab);
			Controls.Add(buttonLoad);
			Controls.Add(buttonSave);
			Controls.Add(buttonCancel);
			Name = "EditCustomBankFormatDialog";
			Padding = new Padding(0);
			Text = "Bankformat bearbeiten";
			Shown += new EventHandler(OnShown);
			Controls.SetChildIndex(buttonCancel, 0);
			Controls.SetChildIndex(buttonSave, 0);
			Controls.SetChildIndex(buttonLoad, 0);
			Controls.SetChildIndex(flatTab, 0);
			((System.ComponentModel.ISupportInitialize)dataGridPreview).EndInit();
			flatTab.ResumeLayout(false);
			tabPageFormat.ResumeLayout(false);
			panel1.ResumeLayout(false);
			panel1.PerformLayout();
			tabPageAssignment.ResumeLayout(false);
			panel2.ResumeLayout(false);
			panel2.PerformLayout();
			panelAssignment.ResumeLayout(false);
			panelAssignment.PerformLayout();
			tabSonstiges.ResumeLayout(false);
			panel3.ResumeLayout(false);
			panel3.PerformLayout();
			ResumeLayout(false);
		}
    }

}
