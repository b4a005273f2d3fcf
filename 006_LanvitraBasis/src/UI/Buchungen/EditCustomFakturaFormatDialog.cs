/*
 * Lets the user create or edit a CSV import format for invoice bookings. The constructor copies
 * the parser's settings into two tab pages. A sample file can be loaded and is split live into a
 * preview grid whenever the format fields change. Saving writes the settings back and serializes
 * the parser to XML. All column combo boxes in panelAssignment are filled together, so their item
 * lists share one layout: index 0 is a "not available" entry in every combo except comboAmount.
 * That is why Amount indexes are stored unshifted and all others minus one.
 */
using System;
using System.Collections.Specialized;
using System.Windows.Forms;
using System.IO;
using System.Xml.Serialization;
using Lanvitra;
using Lanvitra.Basis.Importe.Faktura;
using Lanvitra.Basis.Util;

namespace Lanvitra.Basis.UI.Buchungen
{
	/// <summary>
	/// The save button first moves from the format tab to the assignment tab and only saves from
	/// there; Cancel closes through the DialogResult set on its button.
	/// </summary>
	public class EditCustomFakturaFormatDialog : Lanravan.Controls.UI.Dialog
	{
		/// <summary>
		/// The format being edited; its properties are read once in the constructor and overwritten
		/// in OnSave before it is serialized to its FileName.
		/// </summary>
		protected CustomCSVFakturaParser m_hParser;
		/// <summary>
		/// Raw lines of the sample file, null until a file is loaded; UpdateGrid does nothing while
		/// it is null or empty.
		/// </summary>
		protected StringCollection m_strLines;
		/// <summary>
		/// Lines of m_strLines kept by SplitRows, each split into fields; with a header the first
		/// entry holds the column titles that UpdateGrid and SearchForColumn read.
		/// </summary>
		protected System.Collections.Generic.List<string[]> m_arrayFields;
		/// <summary>
		/// Path of the loaded sample file, reused by OnSave for the optional test import.
		/// </summary>
		protected string m_strTestFile;

		/// <summary>
		/// Required Designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private Lanravan.UI.Controls.FlatTabControl flatTab;
		private System.Windows.Forms.TabPage tabPageFormat;
		private System.Windows.Forms.Panel panel1;
		private Lanravan.UI.Controls.UnitTextBox editSkipLastXLines;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label labelLoadInfo;
		private System.Windows.Forms.DataGridView dataGridPreview;
		private Lanravan.UI.Controls.EnterToTabTextBox editFileExtension;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.CheckBox checkHeader;
		private Lanravan.UI.Controls.UnitTextBox editSkipFirstXLines;
		private System.Windows.Forms.Label label5;
		private Lanravan.UI.Controls.EnterToTabTextBox editTextMarker;
		private System.Windows.Forms.Label label4;
		private Lanravan.UI.Controls.EnterToTabTextBox editSeperator;
		private System.Windows.Forms.Label label3;
		private Lanravan.UI.Controls.EnterToTabTextBox editInfo;
		private System.Windows.Forms.Label label2;
		private Lanravan.UI.Controls.EnterToTabTextBox editName;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TabPage tabPageAssignment;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Label labelThousends;
		private Lanravan.UI.Controls.EnterToTabTextBox editGroupSeparator;
		private System.Windows.Forms.Label labelDecChar;
		private Lanravan.UI.Controls.EnterToTabTextBox editDecimalSeparator;
		private System.Windows.Forms.Label labelAmount;
		private Lanravan.UI.Controls.EnterToTabComboBox comboDateFormat;
		private System.Windows.Forms.Label label12;
		private Lanravan.UI.Controls.BorderColorPanel panelAssignment;
		private System.Windows.Forms.Label labelT11;
		private System.Windows.Forms.Label labelT10;
		private System.Windows.Forms.Label labelT9;
		private System.Windows.Forms.Label labelT8;
		private System.Windows.Forms.Label labelT7;
		private System.Windows.Forms.Label labelT6;
		private System.Windows.Forms.Label labelT5;
		private Lanravan.UI.Controls.EnterToTabComboBox comboKontoSoll;
		private System.Windows.Forms.Label labelT4;
		private Lanravan.UI.Controls.EnterToTabComboBox comboDate;
		private System.Windows.Forms.Label labelT3;
		private Lanravan.UI.Controls.EnterToTabComboBox comboKontoHaben;
		private System.Windows.Forms.Label labelT2;
		private Lanravan.UI.Controls.EnterToTabComboBox comboBelegNr;
		private Lanravan.UI.Controls.EnterToTabComboBox comboMemo;
		private Lanravan.UI.Controls.EnterToTabComboBox comboFaellig;
		private Lanravan.UI.Controls.EnterToTabComboBox comboBuchungstext;
		private Lanravan.UI.Controls.EnterToTabComboBox comboFaelligSkonto;
		private Lanravan.UI.Controls.EnterToTabComboBox comboTax;
		private Lanravan.UI.Controls.EnterToTabComboBox comboSkonto;
		private System.Windows.Forms.Label labelT1;
		private System.Windows.Forms.Button buttonLoad;
		private System.Windows.Forms.Button buttonSave;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.OpenFileDialog openFileDialog;

		private Lanravan.UI.Controls.EnterToTabComboBox comboAmount;
		private System.Windows.Forms.Label label34;
		private System.Windows.Forms.CheckBox checkInCent;
		private System.Windows.Forms.CheckBox checkBoxTaxIsPercent;
		private System.Windows.Forms.Label labelT12;
		private Lanravan.UI.Controls.EnterToTabComboBox comboBelegName;
		private System.Windows.Forms.Label label10;
		private Lanravan.UI.Controls.EnterToTabComboBox comboKT;
		private System.Windows.Forms.Label label9;
		private Lanravan.UI.Controls.EnterToTabComboBox comboKS;
		private System.Windows.Forms.Label label11;
		private Lanravan.UI.Controls.EnterToTabComboBox comboSollHabenKennzeichen;

		/// <summary>
		/// Builds only the controls; the other constructor is the one that loads a format into
		/// them.
		/// </summary>
		public EditCustomFakturaFormatDialog()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		public EditCustomFakturaFormatDialog(CustomCSVFakturaParser hParser)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

            // The debit/credit flag combo is hidden and disabled but stays in panelAssignment, so
            // it still receives column items and index 0; OnSave never reads it.
            comboSollHabenKennzeichen.Enabled = false;
            comboSollHabenKennzeichen.Visible = false;
            label11.Visible = false;
            m_hParser			= hParser;

			editName.Text		= m_hParser.Name;
			editInfo.Text		= m_hParser.Info;
			editFileExtension.Text = m_hParser.FileExtension;
			// A tab separator is shown as the two characters backslash and t, since a real tab
			// can't be typed into the box; OnSave and SplitRows turn "\t" or "\T" back into a tab.
			if (m_hParser.Seperator == "\t")
			{
				editSeperator.Text	= "\\t";
			}
			else
			{
				editSeperator.Text	= m_hParser.Seperator;
			}
			editTextMarker.Text	= m_hParser.TextMarker;

			// The box shows the 1-based line where import starts, with a header counted as part of
			// the data, while the parser stores how many lines to skip including the header. E.g.
			// SkipFirstXLines 2 with a header shows 2+1-1 = 2; without a header, 0 shows 1. OnSave
			// reverses this.
			editSkipFirstXLines.Value = m_hParser.SkipFirstXLines + 1 - (m_hParser.HasHeader ? 1 : 0);
			editSkipLastXLines.Value	= m_hParser.SkipLastXLines;
			checkHeader.Checked		= m_hParser.HasHeader;

			// The box uses T for day and J for year, and H is shown as h, so "dd.MM.yyyy HH:mm"
			// shows as "TT.MM.JJJJ hh:mm"; OnSave maps them back and turns every h into H.
			string	strDateFormat	= m_hParser.DateFormat;
			strDateFormat			= strDateFormat.Replace('d', 'T');
			strDateFormat			= strDateFormat.Replace('y', 'J');
			strDateFormat			= strDateFormat.Replace('H', 'h');
			comboDateFormat.Text	= strDateFormat;

			editDecimalSeparator.Text = m_hParser.AmountDecimalSeparator;
			editGroupSeparator.Text= m_hParser.AmountGroupSeparator;
			checkInCent.Checked		= m_hParser.AmountInCent;
			checkBoxTaxIsPercent.Checked = m_hParser.TaxIsPercent;

			//
			// Overgive all collumncombos Controls so the selection can be conserved
			//
			foreach(object hCtrl in panelAssignment.Controls)
			{
				// BeginUpdate on every column combo stops repainting while all their item lists
				// are rebuilt; the matching EndUpdate runs after the loop below.
				if (hCtrl is Lanravan.UI.Controls.EnterToTabComboBox)
				{
					((Lanravan.UI.Controls.EnterToTabComboBox)hCtrl).BeginUpdate();
				}
			}


			// Without a sample file there are no real column names, so 50 generic entries (column
			// resource text plus 1-based number) are added, letting saved column indexes be
			// selected before any file is loaded.
			ResetColumnComboBoxes();
			for (int i = 0; i < 50; i++)
			{
				string	strColumnName;
				strColumnName = Global.RES("IDS_COLUMN") + " " + (i + 1).ToString() + "";
				AddCollumnToComboBox(strColumnName);
			}

			//
			// Overgive all collumncombos Controls so the selection can be conserved
			//
			foreach(object hCtrl in panelAssignment.Controls)
			{
				if (hCtrl is Lanravan.UI.Controls.EnterToTabComboBox)
				{
					((Lanravan.UI.Controls.EnterToTabComboBox)hCtrl).EndUpdate();
				}
			}

			// Must run after the items exist, because it sets SelectedIndex from the parser's
			// stored column indexes.
			SelectColumnInComboBox();

			//
			// Bestimmen der Tooltip Texte
			//
			toolTip.SetToolTip(editSkipLastXLines, "Sind am Ende der Datei nach den Bewegungsdaten noch andere Zeilen\r\n" +
				"angehangen, z.B. Zusammenfassungen, geben Sie hier die Anzahl\r\n" +
				"dieser Zeilen an, damit dieser beim importieren übersprungen werden \r\n" +
				" (sonst wird es beim Import wahrscheinlich zu Fehlermeldungen kommen, da\r\n" +
				"die Daten nicht in das entsprechende Format umgewandelt  werden konnten).");

			toolTip.SetToolTip(editFileExtension, "In diesem optionalem Feld können Sie aus\r\n" +
				"Übersichtlichkeitsgründen die Dateiendung dieses Formates angeben.");

			toolTip.SetToolTip(checkHeader, "Beinhaltet die erste zu importierende Zeile Spaltenüberschriften,\r\n" +
				"setzen Sie hier bitte einen Haken.");

			toolTip.SetToolTip(editSkipFirstXLines, "Sind am Anfang der Datei vor den Buchungen noch andere Zeilen\r\n" +
				"angehangen, z.B. Zusammenfassungen, geben Sie hier die Anzahl\r\n" +
				"dieser Zeilen an, damit dieser beim importieren übersprungen werden \r\n" +
				" (sonst wird es beim Import wahrscheinlich zu Fehlermeldungen kommen, da\r\n" +
				"die Daten nicht in das entsprechende Format umgewandelt werden konnten).\r\n"+
				"Eine Spaltenüberschrift sollte hiermit nicht übersprungen werden!\r\n"+
				"Hat Ihre Datei eine Spaltenüberschrift, dann geben Sie dies durch die\r\n"+
				"Auswahlbox rechts an.");

			toolTip.SetToolTip(editTextMarker, "Enthält Ihre Datei einen Textmarker, um Spalteninhalte zusammenzuhalten,\r\n"+
				"dann geben Sie dieses Zeichen hier ein. \r\n" +
				"In der Regel ist dies nicht vorhanden oder es ist das Anführungszeichen \".");

			toolTip.SetToolTip(editSeperator, "Geben Sie hier das Zeichen an, mit dem die einzelnen Spalten\r\n "+
				"voneinander getrennt sind. In der Regel ist dies das Semikolon\r\n" +
				"oder seltener auch ein Tabulator, senkrechter Strich | oder Komma.\r\n" +
				"Für einen Tabulator geben Sie bitte \\t ein!");

			toolTip.SetToolTip(editInfo, "Hier können Sie optional einen erläuternden Info-Text zu diesem Format angeben.");
			toolTip.SetToolTip(editName,"Geben Sie hier den Namen des Formates,\r\n"+
				"z.B. den Namen des Faktura-Programmes ein."); 

			toolTip.SetToolTip(comboDateFormat, "Geben Sie hier das Format ein, in dem das Datumsfeld formatiert ist.\r\n" +
				"Zeichenerklärung:\r\n"+
				"T    - Tag ein- bis zweistellig\r\n" +
				"TT   - Tag immer zweistellig\r\n"+
				"M    - Monat ein- bis zweistellig\r\n"+
				"MM   - Monat immer zweistellig\r\n"+
				"JJ   - Jahr zweistellig\r\n"+
				"JJJJ - Jahr immer vierstellig\r\n"+
				"Für Zeitangaben:\r\n"+
				"s    - Sekunden ein- bis zweistellig\r\n"+
				"ss   - Sekunden immer zweistellig\r\n"+
				"m    - Minuten ein- bis zweistellig\r\n"+
				"mm   - Mintuen immer zweistellig\r\n"+
				"h    - Stunden ein- bis zweistellig\r\n"+
				"hh   - Stunden immer zweistellig\r\n");

			toolTip.SetToolTip(editDecimalSeparator, "Geben Sie hier das Zeichen an mit dem Bruchteile getrennt werden.\r\n" +
				"Z.B. in deutscher Notation \",\" und in englischer Notation \".\"");
			toolTip.SetToolTip(editGroupSeparator, "Sind Werte in Tausenderblöcken getrennt, geben Sie hier das Zeichen ein.\r\n" +
				"Werden die Werte nicht geblockt, lassen Sie dieses Feld leer.\r\n" +
				"Z.B.: in deutscher Notation \".\" und in englischer Notation \",\"");

			toolTip.SetToolTip(checkBoxTaxIsPercent, "Aktivieren Sie diese Option wenn der \r\n" +
				"Steuersatz als Prozentsatz angegeben \r\n" +
				"ist (also z.B. \"19\" anstatt \"0,19\").");

		}

		private void OnLoad(object sender, System.EventArgs e)
		{

			// If the file dialog is cancelled, only the hint label visibility at the end is
			// refreshed.
			if(openFileDialog.ShowDialog(this) == DialogResult.OK)
			{
				try
				{
					m_strTestFile				= openFileDialog.FileName;

					TextReader				hFile;
					string					strLine;

					// Every line is read with Encoding.Default into a fresh collection that
					// replaces any earlier sample; ReadLine strips the line endings.
					hFile					    = new StreamReader(m_strTestFile, System.Text.Encoding.Default);
					m_strLines				= new StringCollection();
					strLine					= hFile.ReadLine();
					while (strLine != null)
					{
						m_strLines.Add(strLine);
						strLine				= hFile.ReadLine();
					}
					hFile.Close();
					// Re-splits the lines and rebuilds the preview and the combo items with the
					// current format settings.
					UpdateGrid();
				}
				catch(Exception ex)
				{
					// On a read error the message is shown and the method returns before the hint
					// label is updated.
					Lanravan.UI.MessageBoxEx.Show(this, Global.RES("IDS_FILE_COPY_ERROR")+ ex.Message, Global.RES("IDS_IO_ERROR_TITLE"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}
			}

			// The hint label sits at the same position and size as the grid; it stays visible
			// until a file with at least one line has been loaded.
			labelLoadInfo.Visible		= (m_strLines == null || m_strLines.Count == 0);
		}

		private void UpdateGrid()
		{
			// Without sample lines the combos keep their current items, e.g. the 50 generic
			// columns from the constructor.
			if (m_strLines == null || m_strLines.Count == 0)
			{
				return;
			}

			using (new WaitCursor())
			{
				// Splitting comes first because both the grid columns and the combo items are
				// taken from the first split row.
				SplitRows();
				dataGridPreview.SuspendLayout();
				dataGridPreview.Rows.Clear();
				dataGridPreview.Columns.Clear();

				//
				// Overgive all collumncombos Controls so the selection can be conserved
				//
				foreach(object hCtrl in panelAssignment.Controls)
				{
					if (hCtrl is Lanravan.UI.Controls.EnterToTabComboBox)
					{
						((Lanravan.UI.Controls.EnterToTabComboBox)hCtrl).BeginUpdate();
					}
				}

				// Clearing the combos loses their selection, which SelectColumnInComboBox restores
				// from the parser at the end.
				ResetColumnComboBoxes();

				if (m_arrayFields != null && m_arrayFields.Count > 0)
				{
					// The first split row sets the column count: with a header its fields become
					// the column titles, otherwise generic numbered names are used.
					for (int i = 0; i < m_arrayFields[0].Length; i++)
					{
						if (checkHeader.Checked)
						{
							string[] strColumns = m_arrayFields[0];
							dataGridPreview.Columns.Add(strColumns[i], strColumns[i]);
							AddCollumnToComboBox(strColumns[i]);
						}
						else
						{
							string	strColumnName;
							strColumnName = Global.RES("IDS_COLUMN") + " " + (i + 1).ToString() + "";
							dataGridPreview.Columns.Add(strColumnName, strColumnName);
							AddCollumnToComboBox(strColumnName);
						}
					}

					// With a header the first row already serves as titles, so data rows start at
					// index 1.
					int j = (checkHeader.Checked ? 1 : 0);
					for (; j < m_arrayFields.Count; j++)
					{
						// The string array is passed as the object[] of cell values, so each field
						// fills one cell in order.
						dataGridPreview.Rows.Add((Object[])(m_arrayFields[j]));
					}
				}
				//
				// Overgive all collumncombos Controls so the selection can be conserved
				//
				foreach(object hCtrl in panelAssignment.Controls)
				{
					if (hCtrl is Lanravan.UI.Controls.EnterToTabComboBox)
					{
						((Lanravan.UI.Controls.EnterToTabComboBox)hCtrl).EndUpdate();
					}
				}

				dataGridPreview.ResumeLayout();
				// Reselects from the parser's saved indexes, or by header name where none is
				// saved.
				SelectColumnInComboBox();
			}
		}

		/// <summary>
		/// Adds the same entry to every combo in panelAssignment, including comboAmount and the
		/// hidden debit/credit combo, so all lists stay aligned by index.
		/// </summary>
		private void AddCollumnToComboBox(string strItem)
		{
			foreach(object hCtrl in panelAssignment.Controls)
			{
				if (hCtrl is Lanravan.UI.Controls.EnterToTabComboBox)
				{
					((Lanravan.UI.Controls.EnterToTabComboBox)hCtrl).Items.Add(strItem);
				}
			}
		}

		/// <summary>
		/// Fills m_arrayFields from the sample lines, dropping the lines before the start line and
		/// the given number of lines at the end.
		/// </summary>
		private void SplitRows()
		{
			//
			// Empty the array
			//
			if (m_arrayFields != null)
			{
				m_arrayFields.Clear();
			}
			else
			{
				//
				// Create an array to fit all lines
				//
				m_arrayFields = new System.Collections.Generic.List<string[]>();
			}
			//
			// Calculate the first line
			//
			int		iFirstLine	= editSkipFirstXLines.Value.HasValue ? Convert.ToInt32(editSkipFirstXLines.Value) : 1;
			if (iFirstLine < 1)
			{
				iFirstLine = 1;
			}
			//
			// Calculate the last line
			//
			int		iLastLine	= editSkipLastXLines.Value.HasValue ? Convert.ToInt32(editSkipLastXLines.Value) : 0;
			string	strSep;

			if (editSeperator.Text == "\\t" || editSeperator.Text == "\\T")
			{
				strSep	= "\t";
			}
			else
			{
				strSep	= editSeperator.Text;
			}
			for (int i = iFirstLine - 1; i < m_strLines.Count - iLastLine; i++)
			{
				string					strLine		= (string) m_strLines[i];
			 	StringCollection		hObjects	= new StringCollection();
				SplitLine(strLine, strSep,editTextMarker.Text, hObjects);
				//
				// Now create an arry of objects to display
				//
				 string[]		objects		= new string[hObjects.Count];

				for (int j = 0; j < hObjects.Count; j++)
				{
					objects[j]	= hObjects[j];
				}
				m_arrayFields.Add(objects);
			}
		}


		/// <summary>
		/// Splits one line into aFields at each separator outside a text marker. Marker and
		/// separator are compared against single characters, so a two-character separator or marker
		/// never matches.
		/// </summary>
		private void SplitLine(string strLine, string strSep, string strTextMarker, StringCollection aFields)
		{
			int		iStart		= 0;
			bool	fInTextMarker	= false;

			for (int i = 0; i < strLine.Length; i++)
			{
				if (strLine.Substring(i, 1) == strTextMarker)
				{
					// Each marker toggles the quoted state, so a separator between two markers
					// stays inside the field; the marker characters stay in the field until the
					// cleanup below.
					fInTextMarker	= !fInTextMarker;
				}
				else if (!fInTextMarker && strLine.Substring(i, 1) == strSep)
				{
					aFields.Add(strLine.Substring(iStart, i - iStart));
					iStart			= i + 1;
				}
			}
			// The rest after the last separator is always added, as an empty field when the line
			// ends with a separator or is empty, so n separators give n+1 fields.
			if (strLine.Length > iStart)
			{
				aFields.Add(strLine.Substring(iStart));
			}
			else
			{
				aFields.Add("");
			}

			// Every double quote is removed from all fields, whatever marker was chosen. Example:
			// a;"b;c"; with separator ; and marker " gives a, b;c and an empty field.
			for (int i = 0; i < aFields.Count; i++)
			{
				aFields[i]			= aFields[i].Replace("\"", "");
			}
		}

		/// <summary>
		/// Wired to the separator, marker, skip-line and header controls, so the preview and the
		/// column lists follow every change.
		/// </summary>
		private void OnValueChanged(object sender, System.EventArgs e)
		{
			UpdateGrid();
		}

		private void OnTabChanged(object sender, System.EventArgs e)
		{
			// The save button reads as next on the first tab and as save on the second.
			if (flatTab.SelectedIndex == 0)
			{
				buttonSave.Text		= Global.RES("IDS_NEXT");
			}
			else
			{
				buttonSave.Text		= Global.RES("IDS_SAVE");
			}
		}

		private void OnSave(object sender, System.EventArgs e)
		{
			// A name is required; without one the first tab is shown and the name box gets focus.
			if (string.IsNullOrEmpty(editName.Text))
			{
				Lanravan.UI.MessageBoxEx.Show(this,Global.RES("IDS_ENTER_FORMAT_NAME"), Global.RES("IDS_INPUT_ERROR"), MessageBoxIcon.Hand);
				flatTab.SelectedIndex	= 0;
				editName.Focus();
				return;
			}

			// On the first tab the button only moves on to the assignment tab.
			if (flatTab.SelectedIndex == 0)
			{
				flatTab.SelectedIndex	= 1;
				return;
			}

			m_hParser.Name				= editName.Text;
			m_hParser.Info				= editInfo.Text;
			m_hParser.FileExtension		= editFileExtension.Text;

			if (editSeperator.Text == "\\t" || editSeperator.Text == "\\T")
			{
				m_hParser.Seperator		= "\t";
			}
			else
			{
				m_hParser.Seperator		= editSeperator.Text;
			}
			m_hParser.TextMarker		= editTextMarker.Text;

			// Reverses the constructor's mapping: skipped lines = start line - 1, plus one for a
			// header. E.g. start 1 with a header gives 2 - 1 = 1, so only the header line is
			// skipped.
			int		iSkipFirstXLines	= editSkipFirstXLines.Value.HasValue ? Convert.ToInt32(editSkipFirstXLines.Value) : 1;
			if (iSkipFirstXLines <1)
			{
				iSkipFirstXLines		= 1;
			}
			if (checkHeader.Checked)
			{
				iSkipFirstXLines++;
			}
			m_hParser.SkipFirstXLines	= iSkipFirstXLines - 1;
			m_hParser.SkipLastXLines	= editSkipLastXLines.Value.HasValue ? Convert.ToInt32(editSkipLastXLines.Value) : 0;
			m_hParser.HasHeader			= checkHeader.Checked;

			string	strDateFormat		= comboDateFormat.Text;
			strDateFormat				= strDateFormat.Replace('T', 'd');
			strDateFormat				= strDateFormat.Replace('J', 'y');
			strDateFormat				= strDateFormat.Replace('h', 'H');
			m_hParser.DateFormat		= strDateFormat;

			m_hParser.AmountDecimalSeparator = editDecimalSeparator.Text;
			m_hParser.AmountGroupSeparator = editGroupSeparator.Text;
			m_hParser.AmountInCent		= checkInCent.Checked;
			m_hParser.TaxIsPercent		= checkBoxTaxIsPercent.Checked;

			// comboAmount has no not-available entry, so its index is already the 0-based column;
			// every other combo has that entry at index 0, so subtracting 1 gives the 0-based
			// column, or -1 for not available.
			m_hParser.Amount			= comboAmount.SelectedIndex;
			m_hParser.KontoHaben		= comboKontoHaben.SelectedIndex - 1;
			m_hParser.KontoSoll			= comboKontoSoll.SelectedIndex - 1;
			m_hParser.Date				= comboDate.SelectedIndex - 1;
			m_hParser.Faellig			= comboFaellig.SelectedIndex - 1;
			m_hParser.FaelligSkonto		= comboFaelligSkonto.SelectedIndex - 1;
			m_hParser.Buchungstext		= comboBuchungstext.SelectedIndex - 1;
			m_hParser.Tax				= comboTax.SelectedIndex - 1;
			m_hParser.BelegNr			= comboBelegNr.SelectedIndex - 1;
			m_hParser.Skonto			= comboSkonto.SelectedIndex - 1;
			m_hParser.Memo				= comboMemo.SelectedIndex - 1;
			m_hParser.KS				= comboKS.SelectedIndex - 1;
			m_hParser.KT			    = comboKT.SelectedIndex - 1;
			m_hParser.BelegName			= comboBelegName.SelectedIndex - 1;
			//
			//	Try to import the test file
			//
			if (!string.IsNullOrEmpty(m_strTestFile))
			{
				// The test import runs only when a sample file was loaded and the user agrees; on
				// success the number of read bookings is shown.
				if (Lanravan.UI.MessageBoxEx.Show(this, Global.RES("IDS_START_TEST_IMPORT"), Global.RES("IDS_QUESTION"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
				{
					if (m_hParser.ReadFile(m_strTestFile))
					{
						if (Lanravan.UI.MessageBoxEx.Show(this, string.Format(Global.RES("IDS_SUCCESSFULL_TEST_FAKTURA_IMPORT"), m_hParser.Buchungen.Count), Global.RES("IDS_QUESTION"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
						{
							// Returning keeps the dialog open and writes no file, though the
							// parser's properties already hold the edited values.
							return;
						}
					}
					else if (Lanravan.UI.MessageBoxEx.Show(this, Global.RES("IDS_FAILED_TEST_IMPORT")
							, Global.RES("IDS_QUESTION"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
					{
						return;
					}
				}
			}

			//
			// Does the FileName exists, could be in case of a new format
			//
			if (string.IsNullOrEmpty(m_hParser.FileName))
			{
				// A new format gets the first number N for which N.xml doesn't exist in the
				// Fakturaformate folder under the startup path; e.g. with 0.xml and 1.xml present,
				// 2.xml is used.
				UtilCol.CreateDirectory(Application.StartupPath + "\\Fakturaformate");
				int	iFormatNmr = 0;
				while (File.Exists(Application.StartupPath + "\\Fakturaformate\\" + iFormatNmr.ToString() + ".xml"))
				{
					iFormatNmr++;
				}
				m_hParser.FileName	= Application.StartupPath + "\\Fakturaformate\\" + iFormatNmr.ToString() + ".xml";
			}

			XmlSerializer serializer = new XmlSerializer(typeof(CustomCSVFakturaParser));
			// FileMode.Create overwrites an existing file for this format.
			using (Stream myStream = new FileStream(m_hParser.FileName, FileMode.Create))
			{
				serializer.Serialize(myStream, m_hParser);
			}

			DialogResult		= DialogResult.OK;
			Close();
		}

		/// <summary>
		/// Clicking the hint label does the same as the load button.
		/// </summary>
		private void OnClickLoad(object sender, System.EventArgs e)
		{
			buttonLoad.PerformClick();
		}

		private void SelectColumnInComboBox()
		{
			// Ensures the combos have entries up to the highest column the parser uses.
			// comboAmount lacks the not-available entry, so its count equals the column count;
			// with 5 columns and a maximum of 7, entries for columns 6 to 8 are added.
			int	iMaxColumn		= m_hParser.GetMaxColumn();
			for (int i = comboAmount.Items.Count; i <= iMaxColumn; i++)
			{
				string	strColumnName;

				strColumnName	= Global.RES("IDS_COLUMN") + " " + (i + 1).ToString() + "";
				AddCollumnToComboBox(strColumnName);
			}

			// Starts every combo at index 0, which is not available for most combos and the first
			// column for comboAmount.
			foreach (Control hCtrl in panelAssignment.Controls)
			{
				if (hCtrl is Lanravan.UI.Controls.EnterToTabComboBox)
				{
					((Lanravan.UI.Controls.EnterToTabComboBox)hCtrl).SelectedIndex	= 0;
				}
			}

			// A stored -1 means unassigned, and then the header is searched for a fixed column
			// name. SearchForColumn returns a 1-based position, which is the combo index for every
			// combo but comboAmount, which takes it minus one; 0 means not found and leaves index
			// 0.
			comboAmount.SelectedIndex		= (m_hParser.Amount == -1 ? (SearchForColumn("Betrag") > 0 ? SearchForColumn("Betrag") - 1 : 0) : m_hParser.Amount);
			comboKontoHaben.SelectedIndex	= (m_hParser.KontoHaben == -1 ? (SearchForColumn("Haben") > 0 ? SearchForColumn("Haben") : 0) : m_hParser.KontoHaben + 1);
			comboKontoSoll.SelectedIndex	= (m_hParser.KontoSoll == -1 ? (SearchForColumn("Soll") > 0 ? SearchForColumn("Soll") : 0) : m_hParser.KontoSoll + 1);
			comboDate.SelectedIndex			= (m_hParser.Date == -1 ? (SearchForColumn("Datum") > 0 ? SearchForColumn("Datum") : 0) : m_hParser.Date + 1);
			comboFaellig.SelectedIndex		= (m_hParser.Faellig == -1 ? SearchForColumn("Faellig") : m_hParser.Faellig + 1);
			comboFaelligSkonto.SelectedIndex= (m_hParser.FaelligSkonto == -1 ? SearchForColumn("FaelligSkonto") : m_hParser.FaelligSkonto + 1);
			comboBuchungstext.SelectedIndex	= (m_hParser.Buchungstext == -1 ? SearchForColumn("Buchungstext") : m_hParser.Buchungstext + 1);
			comboTax.SelectedIndex			= (m_hParser.Tax == -1 ? SearchForColumn("Steuer") : m_hParser.Tax + 1);
			comboBelegNr.SelectedIndex		= (m_hParser.BelegNr == -1 ? SearchForColumn("Belegnummer")  : m_hParser.BelegNr + 1);
			comboSkonto.SelectedIndex		= (m_hParser.Skonto == -1 ? SearchForColumn("Skonto") : m_hParser.Skonto + 1);
			comboMemo.SelectedIndex			= (m_hParser.Memo == -1 ? SearchForColumn("Notiz") : m_hParser.Memo + 1);
			comboKS.SelectedIndex			= (m_hParser.KS == -1 ? SearchForColumn("KS") : m_hParser.KS + 1);
			comboKT.SelectedIndex			= (m_hParser.KT == -1 ? SearchForColumn("KT") : m_hParser.KT + 1);
			comboBelegName.SelectedIndex	= (m_hParser.BelegName == -1 ? SearchForColumn("Belegname")  : m_hParser.BelegName + 1);
		}

		/// <summary>
		/// Returns the 1-based position of the first header field equal to strName ignoring case,
		/// or 0 without a header, without split rows, or when nothing matches.
		/// </summary>
		private int SearchForColumn(string strName)
		{
			if (!checkHeader.Checked)
			{
				return 0;
			}

			if (m_arrayFields != null && m_arrayFields.Count > 0)
			{
				for(int i = 0; i < m_arrayFields[0].Length; i++)
				{
					string[] strColumns = m_arrayFields[0];
					if (string.Compare(strColumns[i],strName, true) == 0)
					{
						return i + 1;
					}
				}
			}
			return 0;
		}

		/// <summary>
		/// Clears all combos and gives each the not-available entry at index 0, then empties
		/// comboAmount again so it holds only real columns.
		/// </summary>
		private void ResetColumnComboBoxes()
		{
			foreach (Control hCtrl in panelAssignment.Controls)
			{
				if (hCtrl is Lanravan.UI.Controls.EnterToTabComboBox)
				{
					((Lanravan.UI.Controls.EnterToTabComboBox)hCtrl).Items.Clear();
				}
			}

			AddCollumnToComboBox("(" + Global.RES("IDS_NOT_AVAILABLE") + ")");
			comboAmount.Items.Clear();
		}

		private void OnShown(object sender, System.EventArgs e)
		{
			editName.Focus();
		}

		#region Von Windows Form Designer generierter Code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The designer's component container is disposed only on explicit disposal; the base
			// class handles the controls.
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			this.flatTab = new Lanravan.UI.Controls.FlatTabControl();
			this.tabPageFormat = new System.Windows.Forms.TabPage();
			this.panel1 = new System.Windows.Forms.Panel();
			this.editSkipLastXLines = new Lanravan.UI.Controls.UnitTextBox();
			this.label8 = new System.Windows.Forms.Label();
			this.labelLoadInfo = new System.Windows.Forms.Label();
			this.dataGridPreview = new System.Windows.Forms.DataGridView();
			this.editFileExtension = new Lanravan.UI.Controls.EnterToTabTextBox();
			this.label7 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.checkHeader = new System.Windows.Forms.CheckBox();
			this.editSkipFirstXLines = new Lanravan.UI.Controls.UnitTextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.editTextMarker = new Lanravan.UI.Controls.EnterToTabTextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.editSeperator = new Lanravan.UI.Controls.EnterToTabTextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.editInfo = new Lanravan.UI.Controls.EnterToTabTextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.editName = new Lanravan.UI.Controls.EnterToTabTextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.tabPageAssignment = new System.Windows.Forms.TabPage();
			this.panel2 = new System.Windows.Forms.Panel();
			this.checkBoxTaxIsPercent = new System.Windows.Forms.CheckBox();
			this.checkInCent = new System.Windows.Forms.CheckBox();
			this.labelThousends = new System.Windows.Forms.Label();
			this.editGroupSeparator = new Lanravan.UI.Controls.EnterToTabTextBox();
			this.labelDecChar = new System.Windows.Forms.Label();
			this.editDecimalSeparator = new Lanravan.UI.Controls.EnterToTabTextBox();
			this.labelAmount = new System.Windows.Forms.Label();
			this.comboDateFormat = new Lanravan.UI.Controls.EnterToTabComboBox();
			this.label12 = new System.Windows.Forms.Label();
			this.panelAssignment = new Lanravan.UI.Controls.BorderColorPanel();
			this.label11 = new System.Windows.Forms.Label();
			this.comboSollHabenKennzeichen = new Lanravan.UI.Controls.EnterToTabComboBox();
			this.label10 = new System.Windows.Forms.Label();
			this.comboKT = new Lanravan.UI.Controls.EnterToTabComboBox();
			this.comboAmount = new Lanravan.UI.Controls.EnterToTabComboBox();
			this.label34 = new System.Windows.Forms.Label();
			this.labelT12 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.labelT11 = new System.Windows.Forms.Label();
			this.labelT10 = new System.Windows.Forms.Label();
			this.labelT9 = new System.Windows.Forms.Label();
			this.labelT8 = new System.Windows.Forms.Label();
			this.labelT7 = new System.Windows.Forms.Label();
			this.labelT6 = new System.Windows.Forms.Label();
			this.labelT5 = new System.Windows.Forms.Label();
			this.comboKontoSoll = new Lanravan.UI.Controls.EnterToTabComboBox();
			this.labelT4 = new System.Windows.Forms.Label();
			this.comboDate = new Lanravan.UI.Controls.EnterToTabComboBox();
			this.labelT3 = new System.Windows.Forms.Label();
			this.comboKontoHaben = new Lanravan.UI.Controls.EnterToTabComboBox();
			this.labelT2 = new System.Windows.Forms.Label();
			this.comboBelegNr = new Lanravan.UI.Controls.EnterToTabComboBox();
			this.comboBelegName = new Lanravan.UI.Controls.EnterToTabComboBox();
			this.comboKS = new Lanravan.UI.Controls.EnterToTabComboBox();
			this.comboMemo = new Lanravan.UI.Controls.EnterToTabComboBox();
			this.comboFaellig = new Lanravan.UI.Controls.EnterToTabComboBox();
			this.comboBuchungstext = new Lanravan.UI.Controls.EnterToTabComboBox();
			this.comboFaelligSkonto = new Lanravan.UI.Controls.EnterToTabComboBox();
			this.comboTax = new Lanravan.UI.Controls.EnterToTabComboBox();
			this.comboSkonto = new Lanravan.UI.Controls.EnterToTabComboBox();
			this.labelT1 = new System.Windows.Forms.Label();
			this.buttonLoad = new System.Windows.Forms.Button();
			this.buttonSave = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.flatTab.SuspendLayout();
			this.tabPageFormat.SuspendLayout();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridPreview)).BeginInit();
			this.tabPageAssignment.SuspendLayout();
			this.panel2.SuspendLayout();
			this.panelAssignment.SuspendLayout();
			this.SuspendLayout();
			// 
			// flatTab
			// 
			this.flatTab.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.flatTab.Controls.Add(this.tabPageFormat);
			this.flatTab.Controls.Add(this.tabPageAssignment);
			this.flatTab.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.flatTab.HotTrack = true;
			this.flatTab.InactiveColor = System.Drawing.Color.FromArgb(((System.Byte)(189)), ((System.Byte)(207)), ((System.Byte)(222)));
			this.flatTab.Location = new System.Drawing.Point(12, 27);
			this.flatTab.MouseOverColor = System.Drawing.Color.FromArgb(((System.Byte)(230)), ((System.Byte)(237)), ((System.Byte)(242)));
			this.flatTab.myBackColor = System.Drawing.Color.FromArgb(((System.Byte)(189)), ((System.Byte)(207)), ((System.Byte)(222)));
			this.flatTab.Name = "flatTab";
			this.flatTab.SelectedIndex = 0;
			this.flatTab.Size = new System.Drawing.Size(513, 317);
			this.flatTab.TabBorderColor = System.Drawing.Color.FromArgb(((System.Byte)(189)), ((System.Byte)(207)), ((System.Byte)(222)));
			this.flatTab.TabIndex = 13;
			this.flatTab.TabIndexChanged += new System.EventHandler(this.OnTabChanged);
			// 
			// tabPageFormat
			// 
			this.tabPageFormat.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(239)), ((System.Byte)(243)), ((System.Byte)(231)));
			this.tabPageFormat.Controls.Add(this.panel1);
			this.tabPageFormat.Location = new System.Drawing.Point(4, 25);
			this.tabPageFormat.Name = "tabPageFormat";
			this.tabPageFormat.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
			this.tabPageFormat.Size = new System.Drawing.Size(505, 288);
			this.tabPageFormat.TabIndex = 0;
			this.tabPageFormat.Text = "Format";
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(189)), ((System.Byte)(207)), ((System.Byte)(222)));
			this.panel1.Controls.Add(this.editSkipLastXLines);
			this.panel1.Controls.Add(this.label8);
			this.panel1.Controls.Add(this.labelLoadInfo);
			this.panel1.Controls.Add(this.dataGridPreview);
			this.panel1.Controls.Add(this.editFileExtension);
			this.panel1.Controls.Add(this.label7);
			this.panel1.Controls.Add(this.label6);
			this.panel1.Controls.Add(this.checkHeader);
			this.panel1.Controls.Add(this.editSkipFirstXLines);
			this.panel1.Controls.Add(this.label5);
			this.panel1.Controls.Add(this.editTextMarker);
			this.panel1.Controls.Add(this.label4);
			this.panel1.Controls.Add(this.editSeperator);
			this.panel1.Controls.Add(this.label3);
			this.panel1.Controls.Add(this.editInfo);
			this.panel1.Controls.Add(this.label2);
			this.panel1.Controls.Add(this.editName);
			this.panel1.Controls.Add(this.label1);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.panel1.Location = new System.Drawing.Point(0, 3);
			this.panel1.Margin = new System.Windows.Forms.Padding(0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(505, 285);
			this.panel1.TabIndex = 0;
			// 
			// editSkipLastXLines
			// 
			this.editSkipLastXLines.AllowNegative = false;
			this.editSkipLastXLines.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(239)), ((System.Byte)(243)), ((System.Byte)(231)));
			this.editSkipLastXLines.DecimalSeparator = ",";
			this.editSkipLastXLines.DefaultAdd = ((int)(0));
			this.editSkipLastXLines.EnteringCents = false;
			this.editSkipLastXLines.EnterIsTab = true;
			this.editSkipLastXLines.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.editSkipLastXLines.GroupSeparator = ".";
			this.editSkipLastXLines.IsCurrency = false;
			this.editSkipLastXLines.Location = new System.Drawing.Point(332, 83);
			this.editSkipLastXLines.MaxLength = 28;
			this.editSkipLastXLines.Name = "editSkipLastXLines";
			this.editSkipLastXLines.NummericsOnly = true;
			this.editSkipLastXLines.Round = false;
			this.editSkipLastXLines.Size = new System.Drawing.Size(31, 21);
			this.editSkipLastXLines.TabIndex = 6;
			this.editSkipLastXLines.Text = "0";
			this.editSkipLastXLines.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.editSkipLastXLines.WantsDefault = false;
			this.editSkipLastXLines.TextChanged += new System.EventHandler(this.OnValueChanged);
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(170, 86);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(156, 15);
			this.label8.TabIndex = 17;
			this.label8.Text = "Zeilen am Ende ignorieren:";
			// 
			// labelLoadInfo
			// 
			this.labelLoadInfo.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(239)), ((System.Byte)(243)), ((System.Byte)(231)));
			this.labelLoadInfo.Location = new System.Drawing.Point(4, 138);
			this.labelLoadInfo.Name = "labelLoadInfo";
			this.labelLoadInfo.Size = new System.Drawing.Size(501, 145);
			this.labelLoadInfo.TabIndex = 16;
			this.labelLoadInfo.Text = "Klicken Sie unten links auf \"Beispieldatei laden\" um eine Vorschau mit Ihren Daten" +
				" zu sehen.";
			this.labelLoadInfo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.labelLoadInfo.Click += new System.EventHandler(this.OnClickLoad);
			// 
			// dataGridPreview
			// 
			this.dataGridPreview.AllowUserToAddRows = false;
			this.dataGridPreview.AllowUserToDeleteRows = false;
			this.dataGridPreview.AllowUserToResizeColumns = false;
			this.dataGridPreview.AllowUserToResizeRows = false;
			dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(241)), ((System.Byte)(245)), ((System.Byte)(250)));
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(((System.Byte)(241)), ((System.Byte)(245)), ((System.Byte)(250)));
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.WindowText;
			this.dataGridPreview.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
			this.dataGridPreview.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
			this.dataGridPreview.BackgroundColor = System.Drawing.Color.FromArgb(((System.Byte)(239)), ((System.Byte)(243)), ((System.Byte)(231)));
			this.dataGridPreview.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleVertical;
			this.dataGridPreview.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(189)), ((System.Byte)(207)), ((System.Byte)(222)));
			dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle2.Padding = new System.Windows.Forms.Padding(0, 1, 0, 3);
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.dataGridPreview.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
			this.dataGridPreview.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridPreview.EnableHeadersVisualStyles = false;
			this.dataGridPreview.GridColor = System.Drawing.Color.FromArgb(((System.Byte)(189)), ((System.Byte)(207)), ((System.Byte)(222)));
			this.dataGridPreview.Location = new System.Drawing.Point(4, 138);
			this.dataGridPreview.MultiSelect = false;
			this.dataGridPreview.Name = "dataGridPreview";
			this.dataGridPreview.ReadOnly = true;
			this.dataGridPreview.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
			this.dataGridPreview.RowHeadersVisible = false;
			dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.White;
			dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.WindowText;
			this.dataGridPreview.RowsDefaultCellStyle = dataGridViewCellStyle3;
			this.dataGridPreview.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dataGridPreview.Size = new System.Drawing.Size(501, 145);
			this.dataGridPreview.StandardTab = true;
			this.dataGridPreview.TabIndex = 8;
			// 
			// editFileExtension
			// 
			this.editFileExtension.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(239)), ((System.Byte)(243)), ((System.Byte)(231)));
			this.editFileExtension.EnterIsTab = true;
			this.editFileExtension.Location = new System.Drawing.Point(478, 56);
			this.editFileExtension.Name = "editFileExtension";
			this.editFileExtension.Size = new System.Drawing.Size(27, 21);
			this.editFileExtension.TabIndex = 4;
			this.editFileExtension.Text = "csv";
			this.editFileExtension.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.editFileExtension.WantsDefault = false;
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(368, 59);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(104, 15);
			this.label7.TabIndex = 13;
			this.label7.Text = "Dateierweiterung:";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(1, 119);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(181, 15);
			this.label6.TabIndex = 11;
			this.label6.Text = "Vorschau der Spaltenaufteilung:";
			// 
			// checkHeader
			// 
			this.checkHeader.AutoSize = true;
			this.checkHeader.Checked = true;
			this.checkHeader.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkHeader.Location = new System.Drawing.Point(371, 85);
			this.checkHeader.Name = "checkHeader";
			this.checkHeader.Size = new System.Drawing.Size(126, 19);
			this.checkHeader.TabIndex = 7;
			this.checkHeader.Text = "Enthält Überschrift";
			this.checkHeader.UseVisualStyleBackColor = true;
			this.checkHeader.CheckedChanged += new System.EventHandler(this.OnValueChanged);
			// 
			// editSkipFirstXLines
			// 
			this.editSkipFirstXLines.AllowNegative = false;
			this.editSkipFirstXLines.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(239)), ((System.Byte)(243)), ((System.Byte)(231)));
			this.editSkipFirstXLines.DecimalSeparator = ",";
			this.editSkipFirstXLines.DefaultAdd = ((int)(0));
			this.editSkipFirstXLines.EnteringCents = false;
			this.editSkipFirstXLines.EnterIsTab = true;
			this.editSkipFirstXLines.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.editSkipFirstXLines.GroupSeparator = ".";
			this.editSkipFirstXLines.IsCurrency = false;
			this.editSkipFirstXLines.Location = new System.Drawing.Point(135, 83);
			this.editSkipFirstXLines.MaxLength = 28;
			this.editSkipFirstXLines.Name = "editSkipFirstXLines";
			this.editSkipFirstXLines.NummericsOnly = true;
			this.editSkipFirstXLines.Round = false;
			this.editSkipFirstXLines.Size = new System.Drawing.Size(31, 21);
			this.editSkipFirstXLines.TabIndex = 5;
			this.editSkipFirstXLines.Text = "1";
			this.editSkipFirstXLines.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.editSkipFirstXLines.WantsDefault = false;
			this.editSkipFirstXLines.TextChanged += new System.EventHandler(this.OnValueChanged);
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(1, 86);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(106, 15);
			this.label5.TabIndex = 8;
			this.label5.Text = "Beginnen in Zeile:";
			// 
			// editTextMarker
			// 
			this.editTextMarker.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(239)), ((System.Byte)(243)), ((System.Byte)(231)));
			this.editTextMarker.EnterIsTab = true;
			this.editTextMarker.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.editTextMarker.Location = new System.Drawing.Point(332, 56);
			this.editTextMarker.MaxLength = 2;
			this.editTextMarker.Name = "editTextMarker";
			this.editTextMarker.Size = new System.Drawing.Size(31, 23);
			this.editTextMarker.TabIndex = 3;
			this.editTextMarker.Text = "\"";
			this.editTextMarker.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.editTextMarker.WantsDefault = false;
			this.editTextMarker.TextChanged += new System.EventHandler(this.OnValueChanged);
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(185, 59);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(141, 15);
			this.label4.TabIndex = 6;
			this.label4.Text = "Texterkennungszeichen:";
			// 
			// editSeperator
			// 
			this.editSeperator.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(239)), ((System.Byte)(243)), ((System.Byte)(231)));
			this.editSeperator.EnterIsTab = true;
			this.editSeperator.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.editSeperator.Location = new System.Drawing.Point(135, 56);
			this.editSeperator.MaxLength = 2;
			this.editSeperator.Name = "editSeperator";
			this.editSeperator.Size = new System.Drawing.Size(31, 23);
			this.editSeperator.TabIndex = 2;
			this.editSeperator.Text = ";";
			this.editSeperator.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.editSeperator.WantsDefault = false;
			this.editSeperator.TextChanged += new System.EventHandler(this.OnValueChanged);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(1, 59);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(127, 15);
			this.label3.TabIndex = 4;
			this.label3.Text = "Spalten-Trennsymbol:";
			// 
			// editInfo
			// 
			this.editInfo.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(239)), ((System.Byte)(243)), ((System.Byte)(231)));
			this.editInfo.EnterIsTab = true;
			this.editInfo.Location = new System.Drawing.Point(135, 30);
			this.editInfo.Name = "editInfo";
			this.editInfo.Size = new System.Drawing.Size(370, 21);
			this.editInfo.TabIndex = 1;
			this.editInfo.WantsDefault = false;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(1, 33);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(87, 15);
			this.label2.TabIndex = 2;
			this.label2.Text = "Anmerkungen:";
			// 
			// editName
			// 
			this.editName.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(239)), ((System.Byte)(243)), ((System.Byte)(231)));
			this.editName.EnterIsTab = true;
			this.editName.Location = new System.Drawing.Point(135, 4);
			this.editName.Name = "editName";
			this.editName.Size = new System.Drawing.Size(370, 21);
			this.editName.TabIndex = 0;
			this.editName.WantsDefault = false;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(1, 7);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(44, 15);
			this.label1.TabIndex = 0;
			this.label1.Text = "Name:";
			// 
			// tabPageAssignment
			// 
			this.tabPageAssignment.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(239)), ((System.Byte)(243)), ((System.Byte)(231)));
			this.tabPageAssignment.Controls.Add(this.panel2);
			this.tabPageAssignment.Location = new System.Drawing.Point(4, 25);
			this.tabPageAssignment.Name = "tabPageAssignment";
			this.tabPageAssignment.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
			this.tabPageAssignment.Size = new System.Drawing.Size(505, 288);
			this.tabPageAssignment.TabIndex = 1;
			this.tabPageAssignment.Text = "Zuordnung";
			// 
			// panel2
			// 
			this.panel2.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(189)), ((System.Byte)(207)), ((System.Byte)(222)));
			this.panel2.Controls.Add(this.checkBoxTaxIsPercent);
			this.panel2.Controls.Add(this.checkInCent);
			this.panel2.Controls.Add(this.labelThousends);
			this.panel2.Controls.Add(this.editGroupSeparator);
			this.panel2.Controls.Add(this.labelDecChar);
			this.panel2.Controls.Add(this.editDecimalSeparator);
			this.panel2.Controls.Add(this.labelAmount);
			this.panel2.Controls.Add(this.comboDateFormat);
			this.panel2.Controls.Add(this.label12);
			this.panel2.Controls.Add(this.panelAssignment);
			this.panel2.Controls.Add(this.labelT1);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.panel2.Location = new System.Drawing.Point(0, 3);
			this.panel2.Margin = new System.Windows.Forms.Padding(0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(505, 285);
			this.panel2.TabIndex = 0;
			// 
			// checkBoxTaxIsPercent
			// 
			this.checkBoxTaxIsPercent.AutoSize = true;
			this.checkBoxTaxIsPercent.Location = new System.Drawing.Point(127, 218);
			this.checkBoxTaxIsPercent.Name = "checkBoxTaxIsPercent";
			this.checkBoxTaxIsPercent.Size = new System.Drawing.Size(226, 19);
			this.checkBoxTaxIsPercent.TabIndex = 16;
			this.checkBoxTaxIsPercent.Text = "Steuersatz ist in Prozent angegeben.";
			this.checkBoxTaxIsPercent.UseVisualStyleBackColor = true;
			// 
			// checkInCent
			// 
			this.checkInCent.AutoSize = true;
			this.checkInCent.Location = new System.Drawing.Point(127, 193);
			this.checkInCent.Name = "checkInCent";
			this.checkInCent.Size = new System.Drawing.Size(205, 19);
			this.checkInCent.TabIndex = 15;
			this.checkInCent.Text = "Beträge sind in Cent angegeben.";
			this.checkInCent.UseVisualStyleBackColor = true;
			// 
			// labelThousends
			// 
			this.labelThousends.AutoSize = true;
			this.labelThousends.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.labelThousends.Location = new System.Drawing.Point(312, 169);
			this.labelThousends.Name = "labelThousends";
			this.labelThousends.Size = new System.Drawing.Size(140, 15);
			this.labelThousends.TabIndex = 2;
			this.labelThousends.Text = "Tausendertrennzeichen:";
			// 
			// editGroupSeparator
			// 
			this.editGroupSeparator.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(239)), ((System.Byte)(243)), ((System.Byte)(231)));
			this.editGroupSeparator.EnterIsTab = true;
			this.editGroupSeparator.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.editGroupSeparator.Location = new System.Drawing.Point(458, 166);
			this.editGroupSeparator.MaxLength = 1;
			this.editGroupSeparator.Name = "editGroupSeparator";
			this.editGroupSeparator.Size = new System.Drawing.Size(28, 21);
			this.editGroupSeparator.TabIndex = 2;
			this.editGroupSeparator.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.editGroupSeparator.WantsDefault = false;
			// 
			// labelDecChar
			// 
			this.labelDecChar.AutoSize = true;
			this.labelDecChar.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.labelDecChar.Location = new System.Drawing.Point(124, 169);
			this.labelDecChar.Name = "labelDecChar";
			this.labelDecChar.Size = new System.Drawing.Size(127, 15);
			this.labelDecChar.TabIndex = 1;
			this.labelDecChar.Text = "Dezimaltrennzeichen:";
			// 
			// editDecimalSeparator
			// 
			this.editDecimalSeparator.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(239)), ((System.Byte)(243)), ((System.Byte)(231)));
			this.editDecimalSeparator.EnterIsTab = true;
			this.editDecimalSeparator.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.editDecimalSeparator.Location = new System.Drawing.Point(257, 166);
			this.editDecimalSeparator.MaxLength = 1;
			this.editDecimalSeparator.Name = "editDecimalSeparator";
			this.editDecimalSeparator.Size = new System.Drawing.Size(28, 21);
			this.editDecimalSeparator.TabIndex = 1;
			this.editDecimalSeparator.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.editDecimalSeparator.WantsDefault = false;
			// 
			// labelAmount
			// 
			this.labelAmount.AutoSize = true;
			this.labelAmount.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.labelAmount.Location = new System.Drawing.Point(3, 169);
			this.labelAmount.Name = "labelAmount";
			this.labelAmount.Size = new System.Drawing.Size(91, 15);
			this.labelAmount.TabIndex = 14;
			this.labelAmount.Text = "Dezimalformat:";
			// 
			// comboDateFormat
			// 
			this.comboDateFormat.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(239)), ((System.Byte)(243)), ((System.Byte)(231)));
			this.comboDateFormat.BorderColor = System.Drawing.Color.FromArgb(((System.Byte)(189)), ((System.Byte)(207)), ((System.Byte)(222)));
			this.comboDateFormat.EnterIsTab = true;
			this.comboDateFormat.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.comboDateFormat.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.comboDateFormat.FormattingEnabled = true;
			this.comboDateFormat.Items.AddRange(new object[] {
            "T.M.JJ",
            "TT.MM.JJJJ",
            "TTMMJJJJ",
            "JJ.MM.TT",
            "JJJJ.MM.TT",
            "JJJJMMTT"});
			this.comboDateFormat.Location = new System.Drawing.Point(175, 255);
			this.comboDateFormat.Name = "comboDateFormat";
			this.comboDateFormat.Size = new System.Drawing.Size(121, 23);
			this.comboDateFormat.TabIndex = 3;
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point(3, 258);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(88, 15);
			this.label12.TabIndex = 11;
			this.label12.Text = "Datumsformat:";
			// 
			// panelAssignment
			// 
			this.panelAssignment.AutoScroll = true;
			this.panelAssignment.BorderColor = System.Drawing.Color.FromArgb(((System.Byte)(239)), ((System.Byte)(243)), ((System.Byte)(231)));
			this.panelAssignment.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelAssignment.Controls.Add(this.label11);
			this.panelAssignment.Controls.Add(this.comboSollHabenKennzeichen);
			this.panelAssignment.Controls.Add(this.label10);
			this.panelAssignment.Controls.Add(this.comboKT);
			this.panelAssignment.Controls.Add(this.comboAmount);
			this.panelAssignment.Controls.Add(this.label34);
			this.panelAssignment.Controls.Add(this.labelT12);
			this.panelAssignment.Controls.Add(this.label9);
			this.panelAssignment.Controls.Add(this.labelT11);
			this.panelAssignment.Controls.Add(this.labelT10);
			this.panelAssignment.Controls.Add(this.labelT9);
			this.panelAssignment.Controls.Add(this.labelT8);
			this.panelAssignment.Controls.Add(this.labelT7);
			this.panelAssignment.Controls.Add(this.labelT6);
			this.panelAssignment.Controls.Add(this.labelT5);
			this.panelAssignment.Controls.Add(this.comboKontoSoll);
			this.panelAssignment.Controls.Add(this.labelT4);
			this.panelAssignment.Controls.Add(this.comboDate);
			this.panelAssignment.Controls.Add(this.labelT3);
			this.panelAssignment.Controls.Add(this.comboKontoHaben);
			this.panelAssignment.Controls.Add(this.labelT2);
			this.panelAssignment.Controls.Add(this.comboBelegNr);
			this.panelAssignment.Controls.Add(this.comboBelegName);
			this.panelAssignment.Controls.Add(this.comboKS);
			this.panelAssignment.Controls.Add(this.comboMemo);
			this.panelAssignment.Controls.Add(this.comboFaellig);
			this.panelAssignment.Controls.Add(this.comboBuchungstext);
			this.panelAssignment.Controls.Add(this.comboFaelligSkonto);
			this.panelAssignment.Controls.Add(this.comboTax);
			this.panelAssignment.Controls.Add(this.comboSkonto);
			this.panelAssignment.Location = new System.Drawing.Point(6, 26);
			this.panelAssignment.Name = "panelAssignment";
			this.panelAssignment.Size = new System.Drawing.Size(501, 123);
			this.panelAssignment.TabIndex = 0;
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(7, 413);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(111, 15);
			this.label11.TabIndex = 108;
			this.label11.Text = "Soll-/Haben-Kenn.:";
			// 
			// comboSollHabenKennzeichen
			// 
			this.comboSollHabenKennzeichen.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(239)), ((System.Byte)(243)), ((System.Byte)(231)));
			this.comboSollHabenKennzeichen.BorderColor = System.Drawing.Color.FromArgb(((System.Byte)(189)), ((System.Byte)(207)), ((System.Byte)(222)));
			this.comboSollHabenKennzeichen.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboSollHabenKennzeichen.EnterIsTab = true;
			this.comboSollHabenKennzeichen.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.comboSollHabenKennzeichen.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.comboSollHabenKennzeichen.FormattingEnabled = true;
			this.comboSollHabenKennzeichen.Location = new System.Drawing.Point(168, 408);
			this.comboSollHabenKennzeichen.Name = "comboSollHabenKennzeichen";
			this.comboSollHabenKennzeichen.Size = new System.Drawing.Size(311, 23);
			this.comboSollHabenKennzeichen.TabIndex = 109;
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(7, 356);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(80, 15);
			this.label10.TabIndex = 107;
			this.label10.Text = "Kostenträger:";
			// 
			// comboKT
			// 
			this.comboKT.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(239)), ((System.Byte)(243)), ((System.Byte)(231)));
			this.comboKT.BorderColor = System.Drawing.Color.FromArgb(((System.Byte)(189)), ((System.Byte)(207)), ((System.Byte)(222)));
			this.comboKT.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboKT.EnterIsTab = true;
			this.comboKT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.comboKT.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.comboKT.FormattingEnabled = true;
			this.comboKT.Location = new System.Drawing.Point(168, 351);
			this.comboKT.Name = "comboKT";
			this.comboKT.Size = new System.Drawing.Size(311, 23);
			this.comboKT.TabIndex = 106;
			// 
			// comboAmount
			// 
			this.comboAmount.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(239)), ((System.Byte)(243)), ((System.Byte)(231)));
			this.comboAmount.BorderColor = System.Drawing.Color.FromArgb(((System.Byte)(189)), ((System.Byte)(207)), ((System.Byte)(222)));
			this.comboAmount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboAmount.EnterIsTab = true;
			this.comboAmount.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.comboAmount.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.comboAmount.FormattingEnabled = true;
            this.comboAmount.Location = new System.Drawing.Point(168, 5);
			this.comboAmount.Name = "comboAmount";
			this.comboAmount.Size = new System.Drawing.Size(311, 23);
			this.comboAmount.TabIndex = 104;
			// 
			// label34
			// 
			this.label34.AutoSize = true;
			this.label34.Location = new System.Drawing.Point(7, 10);
			this.label34.Name = "label34";
			this.label34.Size = new System.Drawing.Size(46, 15);
			this.label34.TabIndex = 105;
			this.label34.Text = "Betrag:";
			// 
			// labelT12
			// 
			this.labelT12.AutoSize = true;
			this.labelT12.Location = new System.Drawing.Point(7, 382);
			this.labelT12.Name = "labelT12";
			this.labelT12.Size = new System.Drawing.Size(107, 15);
			this.labelT12.TabIndex = 33;
			this.labelT12.Text = "Beleg-Dateiname:";
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(7, 328);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(77, 15);
			this.label9.TabIndex = 33;
			this.label9.Text = "Kostenstelle:";
			// 
			// labelT11
			// 
			this.labelT11.AutoSize = true;
			this.labelT11.Location = new System.Drawing.Point(7, 300);
			this.labelT11.Name = "labelT11";
			this.labelT11.Size = new System.Drawing.Size(74, 15);
			this.labelT11.TabIndex = 33;
			this.labelT11.Text = "Erläuterung:";
			// 
			// labelT10
			// 
			this.labelT10.AutoSize = true;
			this.labelT10.Location = new System.Drawing.Point(7, 271);
			this.labelT10.Name = "labelT10";
			this.labelT10.Size = new System.Drawing.Size(84, 15);
			this.labelT10.TabIndex = 32;
			this.labelT10.Text = "Buchungstext:";
			// 
			// labelT9
			// 
			this.labelT9.AutoSize = true;
			this.labelT9.Location = new System.Drawing.Point(7, 242);
			this.labelT9.Name = "labelT9";
			this.labelT9.Size = new System.Drawing.Size(68, 15);
			this.labelT9.TabIndex = 31;
			this.labelT9.Text = "Steuersatz:";
			// 
			// labelT8
			// 
			this.labelT8.AutoSize = true;
			this.labelT8.Location = new System.Drawing.Point(7, 213);
			this.labelT8.Name = "labelT8";
			this.labelT8.Size = new System.Drawing.Size(70, 15);
			this.labelT8.TabIndex = 30;
			this.labelT8.Text = "Skontosatz:";
			// 
			// labelT7
			// 
			this.labelT7.AutoSize = true;
			this.labelT7.Location = new System.Drawing.Point(7, 184);
			this.labelT7.Name = "labelT7";
			this.labelT7.Size = new System.Drawing.Size(90, 15);
			this.labelT7.TabIndex = 29;
			this.labelT7.Text = "Skontofälligkeit";
			// 
			// labelT6
			// 
			this.labelT6.AutoSize = true;
			this.labelT6.Location = new System.Drawing.Point(7, 155);
			this.labelT6.Name = "labelT6";
			this.labelT6.Size = new System.Drawing.Size(100, 15);
			this.labelT6.TabIndex = 28;
			this.labelT6.Text = "Fälligkeitsdatum:";
			// 
			// labelT5
			// 
			this.labelT5.AutoSize = true;
			this.labelT5.Location = new System.Drawing.Point(7, 126);
			this.labelT5.Name = "labelT5";
			this.labelT5.Size = new System.Drawing.Size(89, 15);
			this.labelT5.TabIndex = 27;
			this.labelT5.Text = "Belegnummer:";
			// 
			// comboKontoSoll
			// 
			this.comboKontoSoll.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(239)), ((System.Byte)(243)), ((System.Byte)(231)));
			this.comboKontoSoll.BorderColor = System.Drawing.Color.FromArgb(((System.Byte)(189)), ((System.Byte)(207)), ((System.Byte)(222)));
			this.comboKontoSoll.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboKontoSoll.EnterIsTab = true;
			this.comboKontoSoll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.comboKontoSoll.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.comboKontoSoll.FormattingEnabled = true;
			this.comboKontoSoll.Location = new System.Drawing.Point(168, 34);
			this.comboKontoSoll.Name = "comboKontoSoll";
			this.comboKontoSoll.Size = new System.Drawing.Size(311, 23);
			this.comboKontoSoll.TabIndex = 0;
			// 
			// labelT4
			// 
			this.labelT4.AutoSize = true;
			this.labelT4.Location = new System.Drawing.Point(7, 97);
			this.labelT4.Name = "labelT4";
			this.labelT4.Size = new System.Drawing.Size(47, 15);
			this.labelT4.TabIndex = 16;
			this.labelT4.Text = "Datum:";
			// 
			// comboDate
			// 
			this.comboDate.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(239)), ((System.Byte)(243)), ((System.Byte)(231)));
			this.comboDate.BorderColor = System.Drawing.Color.FromArgb(((System.Byte)(189)), ((System.Byte)(207)), ((System.Byte)(222)));
			this.comboDate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboDate.EnterIsTab = true;
			this.comboDate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.comboDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.comboDate.FormattingEnabled = true;
			this.comboDate.Location = new System.Drawing.Point(168, 92);
			this.comboDate.Name = "comboDate";
			this.comboDate.Size = new System.Drawing.Size(311, 23);
			this.comboDate.TabIndex = 2;
			// 
			// labelT3
			// 
			this.labelT3.AutoSize = true;
			this.labelT3.Location = new System.Drawing.Point(7, 68);
			this.labelT3.Name = "labelT3";
			this.labelT3.Size = new System.Drawing.Size(82, 15);
			this.labelT3.TabIndex = 15;
			this.labelT3.Text = "Konto Haben:";
			// 
			// comboKontoHaben
			// 
			this.comboKontoHaben.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(239)), ((System.Byte)(243)), ((System.Byte)(231)));
			this.comboKontoHaben.BorderColor = System.Drawing.Color.FromArgb(((System.Byte)(189)), ((System.Byte)(207)), ((System.Byte)(222)));
			this.comboKontoHaben.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboKontoHaben.EnterIsTab = true;
			this.comboKontoHaben.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.comboKontoHaben.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.comboKontoHaben.FormattingEnabled = true;
			this.comboKontoHaben.Location = new System.Drawing.Point(168, 63);
			this.comboKontoHaben.Name = "comboKontoHaben";
			this.comboKontoHaben.Size = new System.Drawing.Size(311, 23);
			this.comboKontoHaben.TabIndex = 1;
			// 
			// labelT2
			// 
			this.labelT2.AutoSize = true;
			this.labelT2.Location = new System.Drawing.Point(7, 39);
			this.labelT2.Name = "labelT2";
			this.labelT2.Size = new System.Drawing.Size(66, 15);
			this.labelT2.TabIndex = 14;
			this.labelT2.Text = "Konto Soll:";
			// 
			// comboBelegNr
			// 
			this.comboBelegNr.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(239)), ((System.Byte)(243)), ((System.Byte)(231)));
			this.comboBelegNr.BorderColor = System.Drawing.Color.FromArgb(((System.Byte)(189)), ((System.Byte)(207)), ((System.Byte)(222)));
			this.comboBelegNr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBelegNr.EnterIsTab = true;
			this.comboBelegNr.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.comboBelegNr.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.comboBelegNr.FormattingEnabled = true;
			this.comboBelegNr.Location = new System.Drawing.Point(168, 121);
			this.comboBelegNr.Name = "comboBelegNr";
			this.comboBelegNr.Size = new System.Drawing.Size(311, 23);
			this.comboBelegNr.TabIndex = 3;
			// 
			// comboBelegName
			// 
			this.comboBelegName.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(239)), ((System.Byte)(243)), ((System.Byte)(231)));
			this.comboBelegName.BorderColor = System.Drawing.Color.FromArgb(((System.Byte)(189)), ((System.Byte)(207)), ((System.Byte)(222)));
			this.comboBelegName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBelegName.EnterIsTab = true;
			this.comboBelegName.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.comboBelegName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.comboBelegName.FormattingEnabled = true;
			this.comboBelegName.Location = new System.Drawing.Point(168, 379);
			this.comboBelegName.Name = "comboBelegName";
			this.comboBelegName.Size = new System.Drawing.Size(311, 23);
			this.comboBelegName.TabIndex = 9;
			// 
			// comboKS
			// 
			this.comboKS.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(239)), ((System.Byte)(243)), ((System.Byte)(231)));
			this.comboKS.BorderColor = System.Drawing.Color.FromArgb(((System.Byte)(189)), ((System.Byte)(207)), ((System.Byte)(222)));
			this.comboKS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboKS.EnterIsTab = true;
			this.comboKS.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.comboKS.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.comboKS.FormattingEnabled = true;
			this.comboKS.Location = new System.Drawing.Point(168, 323);
			this.comboKS.Name = "comboKS";
			this.comboKS.Size = new System.Drawing.Size(311, 23);
			this.comboKS.TabIndex = 9;
			// 
			// comboMemo
			// 
			this.comboMemo.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(239)), ((System.Byte)(243)), ((System.Byte)(231)));
			this.comboMemo.BorderColor = System.Drawing.Color.FromArgb(((System.Byte)(189)), ((System.Byte)(207)), ((System.Byte)(222)));
			this.comboMemo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboMemo.EnterIsTab = true;
			this.comboMemo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.comboMemo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.comboMemo.FormattingEnabled = true;
			this.comboMemo.Location = new System.Drawing.Point(168, 295);
			this.comboMemo.Name = "comboMemo";
			this.comboMemo.Size = new System.Drawing.Size(311, 23);
			this.comboMemo.TabIndex = 9;
			// 
			// comboFaellig
			// 
			this.comboFaellig.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(239)), ((System.Byte)(243)), ((System.Byte)(231)));
			this.comboFaellig.BorderColor = System.Drawing.Color.FromArgb(((System.Byte)(189)), ((System.Byte)(207)), ((System.Byte)(222)));
			this.comboFaellig.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboFaellig.EnterIsTab = true;
			this.comboFaellig.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.comboFaellig.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.comboFaellig.FormattingEnabled = true;
			this.comboFaellig.Location = new System.Drawing.Point(168, 150);
			this.comboFaellig.Name = "comboFaellig";
			this.comboFaellig.Size = new System.Drawing.Size(311, 23);
			this.comboFaellig.TabIndex = 4;
			// 
			// comboBuchungstext
			// 
			this.comboBuchungstext.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(239)), ((System.Byte)(243)), ((System.Byte)(231)));
			this.comboBuchungstext.BorderColor = System.Drawing.Color.FromArgb(((System.Byte)(189)), ((System.Byte)(207)), ((System.Byte)(222)));
			this.comboBuchungstext.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBuchungstext.EnterIsTab = true;
			this.comboBuchungstext.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.comboBuchungstext.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.comboBuchungstext.FormattingEnabled = true;
			this.comboBuchungstext.Location = new System.Drawing.Point(168, 266);
			this.comboBuchungstext.Name = "comboBuchungstext";
			this.comboBuchungstext.Size = new System.Drawing.Size(311, 23);
			this.comboBuchungstext.TabIndex = 8;
			// 
			// comboFaelligSkonto
			// 
			this.comboFaelligSkonto.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(239)), ((System.Byte)(243)), ((System.Byte)(231)));
			this.comboFaelligSkonto.BorderColor = System.Drawing.Color.FromArgb(((System.Byte)(189)), ((System.Byte)(207)), ((System.Byte)(222)));
			this.comboFaelligSkonto.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboFaelligSkonto.EnterIsTab = true;
			this.comboFaelligSkonto.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.comboFaelligSkonto.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.comboFaelligSkonto.FormattingEnabled = true;
			this.comboFaelligSkonto.Location = new System.Drawing.Point(168, 179);
			this.comboFaelligSkonto.Name = "comboFaelligSkonto";
			this.comboFaelligSkonto.Size = new System.Drawing.Size(311, 23);
			this.comboFaelligSkonto.TabIndex = 5;
			// 
			// comboTax
			// 
			this.comboTax.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(239)), ((System.Byte)(243)), ((System.Byte)(231)));
			this.comboTax.BorderColor = System.Drawing.Color.FromArgb(((System.Byte)(189)), ((System.Byte)(207)), ((System.Byte)(222)));
			this.comboTax.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboTax.EnterIsTab = true;
			this.comboTax.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.comboTax.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.comboTax.FormattingEnabled = true;
			this.comboTax.Location = new System.Drawing.Point(168, 237);
			this.comboTax.Name = "comboTax";
			this.comboTax.Size = new System.Drawing.Size(311, 23);
			this.comboTax.TabIndex = 7;
			// 
			// comboSkonto
			// 
			this.comboSkonto.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(239)), ((System.Byte)(243)), ((System.Byte)(231)));
			this.comboSkonto.BorderColor = System.Drawing.Color.FromArgb(((System.Byte)(189)), ((System.Byte)(207)), ((System.Byte)(222)));
			this.comboSkonto.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboSkonto.EnterIsTab = true;
			this.comboSkonto.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.comboSkonto.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.comboSkonto.FormattingEnabled = true;
			this.comboSkonto.Location = new System.Drawing.Point(168, 208);
			this.comboSkonto.Name = "comboSkonto";
			this.comboSkonto.Size = new System.Drawing.Size(311, 23);
			this.comboSkonto.TabIndex = 6;
			// 
			// labelT1
			// 
			this.labelT1.AutoSize = true;
			this.labelT1.Location = new System.Drawing.Point(3, 7);
			this.labelT1.Name = "labelT1";
			this.labelT1.Size = new System.Drawing.Size(111, 15);
			this.labelT1.TabIndex = 13;
			this.labelT1.Text = "Spaltenzuordnung:";
			// 
			// buttonLoad
			// 
            this.buttonLoad.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(127)), ((System.Byte)(146)), ((System.Byte)(160)));
            this.buttonLoad.FlatAppearance.BorderSize = 0;
			this.buttonLoad.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonLoad.ForeColor = System.Drawing.Color.White;
			this.buttonLoad.Location = new System.Drawing.Point(13, 350);
			this.buttonLoad.Name = "buttonLoad";
			this.buttonLoad.Size = new System.Drawing.Size(150, 25);
			this.buttonLoad.TabIndex = 14;
			this.buttonLoad.Text = "Beispieldatei &laden";
			this.buttonLoad.UseVisualStyleBackColor = false;
			this.buttonLoad.Click += new System.EventHandler(this.OnLoad);
			// 
			// buttonSave
			// 
            this.buttonSave.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(127)), ((System.Byte)(146)), ((System.Byte)(160)));
            this.buttonSave.FlatAppearance.BorderSize = 0;
			this.buttonSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonSave.ForeColor = System.Drawing.Color.White;
			this.buttonSave.Location = new System.Drawing.Point(319, 350);
			this.buttonSave.Name = "buttonSave";
			this.buttonSave.Size = new System.Drawing.Size(100, 25);
			this.buttonSave.TabIndex = 15;
			this.buttonSave.Text = "&Weiter";
			this.buttonSave.UseVisualStyleBackColor = false;
			this.buttonSave.Click += new System.EventHandler(this.OnSave);
			// 
			// buttonCancel
			// 
            this.buttonCancel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(127)), ((System.Byte)(146)), ((System.Byte)(160)));
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.FlatAppearance.BorderSize = 0;
			this.buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonCancel.ForeColor = System.Drawing.Color.White;
			this.buttonCancel.Location = new System.Drawing.Point(425, 350);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(100, 25);
			this.buttonCancel.TabIndex = 16;
			this.buttonCancel.Text = "&Abbrechen";
			this.buttonCancel.UseVisualStyleBackColor = false;
			// 
			// openFileDialog
			// 
			this.openFileDialog.Filter = "Textdatei (*.csv;*.txt)|*.csv;*.txt|Alle Dateien (*.*)|*.*";
			this.openFileDialog.RestoreDirectory = true;
			// 
			// EditCustomFakturaFormatDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(537, 385);
			this.Controls.Add(this.flatTab);
			this.Controls.Add(this.buttonLoad);
			this.Controls.Add(this.buttonSave);
			this.Controls.Add(this.buttonCancel);
			this.Name = "EditCustomFakturaFormatDialog";
			this.Padding = new System.Windows.Forms.Padding(0);
			this.Text = "Format bearbeiten";
			this.Controls.SetChildIndex(this.buttonCancel, 0);
			this.Controls.SetChildIndex(this.buttonSave, 0);
			this.Controls.SetChildIndex(this.buttonLoad, 0);
			this.Controls.SetChildIndex(this.flatTab, 0);
			this.flatTab.ResumeLayout(false);
			this.tabPageFormat.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridPreview)).EndInit();
			this.tabPageAssignment.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			this.panelAssignment.ResumeLayout(false);
			this.panelAssignment.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

    }
}
