/*
 * Shows a rotating tip panel in a Windows Forms user control. The constructor builds a fixed list
 * of six tip items. On Load, a 25-second timer starts, and each tick picks a random item and fills
 * the title label, the text label and an optional link button. Clicking the button starts a
 * process on the link of the item last shown with a button. SetControlPositions sizes the control
 * from a parent control and from the wrapped height of the current text, which ShowRandomItem
 * stores in textToDraw. Building the list also reads the client options to compose a help URL with
 * a check digit, and it may write a browser emulation value into the current user's registry.
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Drawing.Text;
using System.Linq;
using System.Windows.Forms;
using Lanvitra.Basis.Properties;
using Lanvitra.Controls;

namespace Lanvitra.Basis.UI
{
    /// <summary>
    /// /// Klasse, die das "Sie wissen schon …" Control darstellt.
    /// /// </summary>
	public class KnowSomethingAboutD24 : UserControl
	{
		/// <summary>
		/// /// Interne Klasse für die anzuzeigenden Items.
		/// /// </summary>
		internal class ItemsToDisplay
		{
			public string Header { get; set; }

			public string Text { get; set; }

			/// <summary>
			/// When false, ShowRandomItem hides the button and does not read ButtonText or
			/// ButtonLink.
			/// </summary>
			public bool UseButton { get; set; }

			public string ButtonText { get; set; }

			public string ButtonLink { get; set; }
		}

		/// <summary>
		/// Static, so all instances share it; it stays at -1 until SetControlPositions runs.
		/// </summary>
		private static float heightOfControl = -1f;

		/// <summary>
		/// Assigned only in the constructor; ShowRandomItem picks from it by index.
		/// </summary>
		private List<ItemsToDisplay> list;

		private Random rnd;
		/// <summary>
		/// /// Timer control, um die Items zu wechseln.
		/// /// </summary>
		private Timer timer;

		/// <summary>
		/// Holds the link of the last shown item that had a button; an item without a button leaves
		/// it unchanged, but then the button is hidden.
		/// </summary>
		private string callButtonLink;

		/// <summary>
		/// Stays null until the first item is shown, and GetCurrentNeededHight returns -1 while it
		/// is empty.
		/// </summary>
		private string textToDraw;

		private IContainer components = null;

		private Label labelKnowText;

		private PictureBox pbKnowBox;

		private TableLayoutPanel tableLayoutPanel1;

		private Label labelKnowTitle;

		private Button buttonAction;

		private TableLayoutPanel tableLayoutPanel2;

        /// <summary>
        /// /// Konstruktor der Klasse
        /// /// </summary>
		public KnowSomethingAboutD24()
		{
			// Must run first, because ShowRandomItem and GetCurrentNeededHight use the labels and
			// the button it creates.
			this.InitializeComponent();
			this.rnd = new Random();
			// Building the list calls CreateURLForMoveHelp, so just constructing the control reads
			// AppContext.Context.Options and may write to the registry.
			this.list = this.PrepareItems();
			// Rotation starts only on Load, so before that no item is shown and textToDraw is
			// null.
			this.Load += this.KnowSomethingAboutD24_Load;
		}

		private void KnowSomethingAboutD24_Load(object sender, System.EventArgs e)
		{
			this.timer = new Timer();
			this.timer.Interval = 25000;
			this.timer.Tick += this.Timer_Tick;
			this.timer.Start();
			// Shows the first item at once rather than after the first 25 s tick.
			this.ShowRandomItem();
		}
		/// <summary>
		/// /// Methode für die OnTimerTick.
		/// /// </summary>
		private void Timer_Tick(object sender, System.EventArgs e)
		{
			this.ShowRandomItem();
		}
		/// <summary>
		/// /// Methode zum Anzeigen eines der Items.
		/// /// </summary>
		private void ShowRandomItem()
		{
			try
			{
				if (this.list == null || this.list.Count == 0)
				{
					// With no items, the shared flag is cleared, the panel is blanked and the
					// button is hidden.
					AppContext.UseKnowSometing = false;
					labelKnowTitle.Text = string.Empty;
					labelKnowText.Text = string.Empty;
					buttonAction.Visible = false;
					return;
				}
				// The upper bound is exclusive, so with six items the index is 0 to 5; the same
				// item can come up twice in a row.
				int index = this.rnd.Next(0, this.list.Count);
				ItemsToDisplay itemsToDisplay = this.list[index];
				this.labelKnowTitle.Visible = true;
				this.labelKnowText.Visible = true;
				this.labelKnowTitle.Text = itemsToDisplay.Header ?? string.Empty;
				this.labelKnowText.Text = itemsToDisplay.Text ?? string.Empty;
				this.textToDraw = (itemsToDisplay.Text ?? string.Empty);
				if (itemsToDisplay.UseButton)
				{
					this.buttonAction.Visible = true;
					this.callButtonLink = itemsToDisplay.ButtonLink;
					// None of the prepared items sets ButtonText, so the caption here is always
					// the default.
					this.buttonAction.Text = (string.IsNullOrEmpty(itemsToDisplay.ButtonText) ? "Mehr Information" : itemsToDisplay.ButtonText);
				}
				else
				{
					this.buttonAction.Visible = false;
				}
				// Refresh repaints synchronously instead of waiting for the next paint message.
				this.Refresh();
				this.labelKnowTitle.Refresh();
				this.labelKnowText.Refresh();
			}
			catch (Exception)
			{
				// Any failure stops the rotation and the last item stays shown; the null check
				// covers a call before Load has created the timer.
				this.timer?.Stop();
			}
		}
		/// <summary>
		/// Methode zur Setzung der Controlpositionen.
		/// /// </summary>
		/// <param name="basis"></param>
		public void SetControlPositions(Control basis)
		{
			this.Location = new Point(0, 0);
			// The parent-based value is replaced at once by the measured height, and that measured
			// value sets Size.
			KnowSomethingAboutD24.heightOfControl = basis.Height * 0.3f;
			KnowSomethingAboutD24.heightOfControl = this.GetCurrentNeededHight();
			this.Size = new Size(basis.Width, (int)KnowSomethingAboutD24.heightOfControl);
			this.pbKnowBox.Size = new Size(330, 251);
			// A maximum height of 0 means no height limit; the width leaves 350 px for the 330 px
			// picture.
			this.tableLayoutPanel1.MaximumSize = new Size(basis.Width - 350, 0);
		}

		public void Vanish()
		{
			this.SuspendLayout();
			// Alpha takes the values 255, 205, 155, 105, 55 and 5, giving six synchronous
			// repaints; the next step, -45, ends the loop.
			for (int i = 255; i > 0; i -= 50)
			{
				// Only the alpha changes; the child controls copy R, G and B from this control's
				// new BackColor.
				this.BackColor = Color.FromArgb(i, BackColor.R, BackColor.G, BackColor.B);
				this.labelKnowText.BackColor = Color.FromArgb(i, this.BackColor.R, this.BackColor.G, this.BackColor.B);
				this.labelKnowTitle.BackColor = Color.FromArgb(i, this.BackColor.R, this.BackColor.G, this.BackColor.B);
				this.buttonAction.BackColor = Color.FromArgb(i, this.BackColor.R, this.BackColor.G, this.BackColor.B);
				this.Refresh();
			}
			this.ResumeLayout();
		}
		/// <summary>
		/// /// Methode für den OnActionClick.
		/// /// </summary>
		private void OnActionClick(object sender, System.EventArgs e)
		{
			try
			{
				// An empty link does nothing, and any failure while starting the process is
				// swallowed, so a click never throws.
				if (!string.IsNullOrEmpty(this.callButtonLink))
				{
					Util.UtilCol.StartProcess(this.callButtonLink, null);
				}
			}
			catch (Exception)
			{
			}
		}
		/// <summary>
		/// /// Methode zum initialisieren der Items.
		/// /// </summary>
		private List<ItemsToDisplay> PrepareItems()
		{
			List<ItemsToDisplay> list = new List<ItemsToDisplay>();
			list.Add(new ItemsToDisplay
			{
				Header = "LANVITRA hat Lesen gelernt!",
				Text = "LANVITRA ist eines der innovativsten Arbeitsinstrumente eines Unternehmens, wenn die Buchführung außer Haus erledigt wird. Das ist neu: Sie stecken einen Beleg in den Scanner und schon hat LANVITRA selbst die Daten der Rechnung Ihres Lieferanten oder Kunden gelesen. Die Offenen Posten werden automatisch gebildet und schon stehen Ihnen die Zahlen für Zahlungsverkehr und Mahnwesen zur Verfügung. Noch bequemer und schneller geht es nicht. Für die Anwendung der in LANVITRA bereits enthaltenen Funktion benötigen Sie ein OCR-Programm. das Sie selbst preiswert im Internet downloaden können.",
				ButtonLink = "http://www.transym.com/index.htm",
				UseButton = true
			});
			list.Add(new ItemsToDisplay
			{
				Header = $"{DateTime.Now.Year} digital durchstarten!",
				Text = "Mit LANVITRA sind die Belege Ihrer Buchführung digital archiviert. Papierberge gehören der Vergangenheit an. Aber wussten Sie, dass Sie mit LANVITRA auch den ganzen großen Rest wie z.B. Korrespondenz, Lieferscheine, Prospektmaterial usw. digital archivieren können? Wenn Sie zusätzlich das Programm „LANRAVAN Archiv“ installieren, können Sie den Programmreiter „Sonstiges Archiv“ nutzen. Es steht Ihnen dann ein volles Archivierungsprogramm zur Verfügung. Die hier archivierten Dokumente und Unterlagen nehmen nicht am Datenaustausch mit Ihrem Buchführungsdienstleister teil, sondern befinden sich ausnahmslos bei Ihnen. Und das Wiederfinden von Unterlagen geht mit OCR Volltextsuche in Sekundenbruchteilen.",
				ButtonLink = "https://www.vendor.example/software/archiv/003",
				UseButton = true
			});
			list.Add(new ItemsToDisplay
			{
				Header = "Nutzen Sie LANVITRA richtig?",
				Text = "Mit LANVITRA steht Ihnen eines der modernsten Arbeitsmittel zur Verfügung, die Außerhaus-Buchführung am Markt anbieten kann. Richtig angewandt, können Sie tagaktuell die Offenen Posten Ihrer Kunden und Ihrer Lieferanten sehen. Sie können tagaktuell zahlen und mahnen. Sie können Kassenbuch führen, Bankdaten und Daten aus Fakturier- oder Kassensystemen importieren. Und, Sie haben ein leistungsfähiges digitales Archiv zur Verfügung, mit dem Sie Belege dank modernster OCR-Erkennung in Sekundenbruchteilen wiederfinden. Der Softwarehersteller LANRAVAN bietet laufend Kurzseminare (ca. 1 Std.) an, die Ihnen helfen, alle Vorteile von LANVITRA zu kennen und auszuschöpfen. Sie können sich die Seminare einfach am PC ansehen. Fragen Sie Ihren Buchführungsdienstleister nach den nächsten Terminen.",
				ButtonLink = "https://www.vendor.example/software/archiv/003",
				UseButton = false
			});
			list.Add(new ItemsToDisplay
			{
				Header = "Was macht Ihre Korrespondenz?",
				Text = "Und Ihre Lieferscheine, Ihre Angebote und und …? LANVITRA bietet in der Kopfleiste dieses Programms die Option des „Sonstigen Archiv“. Damit steht Ihnen ein vollständiges digitales Archiv zur Verfügung, frei gestaltbar. Was liegt näher, als nicht nur das Beleggut Ihrer Buchführung digital zu archivieren? Zum kleinen Preis bekommen Sie LANRAVAN Archiv, ein komplettes digitales Archivprogramm, für das Sie anderswo viel Geld ausgeben müssten. Natürlich ist auch hier bereits Volltexterkennung integriert. Damit wird sekundenschnelles Wiederfinden auch nach Textinhalten aus dem Dokument möglich. LANRAVAN Archiv ist hier in Ihrem LANRAVAN Archiv einfach freizuschalten.",
				ButtonLink = "https://www.vendor.example/software/archiv/003",
				UseButton = true
			});
			list.Add(new ItemsToDisplay
			{
				Header = "So preisgünstig kommen Sie nie wieder an eine professionelle digitale Archivierung",
				Text = "Als Anwender von LANVITRA, einem der modernsten Instrumente in der Zusammenarbeit zwischen Buchführungsdienstleister und Mandant, kennen Sie digitale Archivierung für Belege und Rechnungen der Buchführung bereits. Was aber tun mit dem vielen Papier außerhalb der Buchführung? Mit der lfd. Korrespondenz, den Angeboten, den Lieferscheinen und und und. LANVITRA hat die Funktion des „Sonstigen Archivs“ integriert. Kunden von Buchführungsdienstleistern mit LANRAVAN Programmen erhalten jetzt eine besonders preisgünstige Möglichkeit, ihr digitales Archiv auch auf diese Bereiche auszuweiten, Sehen Sie sich an, was LANRAVAN Archiv kann, wenn Sie es in LANVITRA freischalten. Übrigens: es gibt lfd. Online-Seminare, bei denen Sie die Funktionen live sehen können. Fragen Sie Ihren Buchführungsdienstleister nach Terminen.",
				ButtonLink = "https://www.vendor.example/software/archiv/003",
				UseButton = true
			});
			// The link is computed during construction from the current client options.
			list.Add(new ItemsToDisplay
			{
				Header = "Umzug / Wechsel des LANVITRA FIBU auf neuen PC",
				Text = "Wenn Sie dieses LANVITRA mit allen offenen Pools, Belegen und Einstellungen auf einem neuen Rechner transferieren wollen, dann folgen Sie bitte der Anleitung unter diesem Link.",
				ButtonLink = this.CreateURLForMoveHelp(),
				UseButton = true
			});
			return list;
		}

		/// <summary>
		/// Methode zum Generieren der URL für die Moveanleitung.
		/// </summary>
		/// <returns></returns>
		private string CreateURLForMoveHelp()
		{
			// The key is only opened, never created, and an existing value for Lanvitra.exe is
			// left untouched. Value 11000 makes the WebBrowser control in that executable use IE11
			// mode for the current user.
			RegistryKey registryKey = Registry.CurrentUser.OpenSubKey("Software\\Microsoft\\Internet Explorer\\Main\\FeatureControl\\FEATURE_BROWSER_EMULATION", writable: true);
			if (registryKey != null && registryKey.GetValue("Lanvitra.exe") == null)
			{
				registryKey.SetValue("Lanvitra.exe", 11000, RegistryValueKind.DWord);
			}
			// Example: MandantIntID 12 is padded to "0012", and MandantCode "345" gives
			// "0800012345".
			string text = "080" + AppContext.Context.Options.MandantIntID.ToString("0000") + AppContext.Context.Options.MandantCode;
			int num = 0;
			for (int i = 0; i < text.Length; i++)
			{
				// Subtracting 48 turns each digit character into its value; for "0800012345" the
				// sum is 23.
				num += text[i] - 48;
			}
			num %= 10;
			// Appends the last digit of the sum, so 23 gives 3 and the text becomes "08000123453".
			text += num;
			// Convert.ToInt64 throws unless every character is a digit and the value fits in a
			// long; for the example, 8000123453 times 2 is 16000246906.
			long num2 = Convert.ToInt64(text) * 2;
			// The X format writes uppercase hex with no prefix, so 16000246906 becomes 3B9B0647A.
			return $"http://hilfe.vendor.example/umzug-fibu-lohn-auf-neuen-pc/?helpid={num2:X}";
		}
		/// <summary>
		/// /// Methode zum Malen des Controls.
		/// /// </summary>
		private void LabelKnowText_Paint(object sender, PaintEventArgs e)
		{
			// Forwards the arguments to the UserControl base OnPaint, not to the label's.
			base.OnPaint(e);
		}
		/// <summary>
		/// Methode zur Berechnung der Höhe, die der angezeigte Text benötigt.
		/// </summary>
		/// <returns></returns>
		private float GetCurrentNeededHight()
		{
			if (string.IsNullOrWhiteSpace(textToDraw))
			{
				return -1;
			}
			// The measurement uses a 10.5 pt font and adds 5.5 px between lines; the brush is used
			// only by DrawString below.
			Font font = new Font("Microsoft Sans Serif", 10.5f);
			Brush brush = new SolidBrush(Color.FromArgb(118, 129, 143));
			float fLineSpacing = 5.5f;
			using (Graphics graphics = this.labelKnowText.CreateGraphics())
			{
				// The height of "A" serves as the height of one line.
				SizeF sizeF = graphics.MeasureString("A", font);
				float fAddedHeight = 0;
				float fLineWidth = 0f;
				string[] strWords = textToDraw.Split(' ');
				foreach (string strWord in strWords)
				{
					string strWordWithSpace = strWord + " ";
					// A new line starts only when the word does not fit either with or without its
					// trailing space. Example: with width 879, a line at 850 and a word of 40, 890
					// exceeds 879 and the line wraps. The first line adds nothing, because
					// fAddedHeight counts only the extra lines.
					if (labelKnowText.Size.Width < fLineWidth + graphics.MeasureString(strWordWithSpace, font).Width && this.labelKnowText.Size.Width < fLineWidth + graphics.MeasureString(strWordWithSpace.Trim(), font).Width)
					{
						fAddedHeight += sizeF.Height + fLineSpacing;
						fLineWidth = 0f;
						graphics.DrawString(strWordWithSpace, font, brush, fLineWidth, fAddedHeight);
					}
					// The width grows even after a wrap, so the word that opens a new line already
					// counts toward that line.
					fLineWidth += graphics.MeasureString(strWordWithSpace, font).Width;
				}
				// The extra height for the wrapped lines is added to the current size, minus the
				// label height, plus 30. For example, Height 453, label 359 and fAddedHeight = 60 give 184.
				return base.Height + fAddedHeight - this.labelKnowText.Height + 30f;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			// The base Dispose also disposes the child controls in the Controls collection.
			base.Dispose(disposing);
		}
		/// <summary>
		/// Methode für Überschreibung des Methode zur Initialisierung.
		/// </summary>
		private void InitializeComponent()
		{
			this.labelKnowText = new System.Windows.Forms.Label();
			this.pbKnowBox = new System.Windows.Forms.PictureBox();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.labelKnowTitle = new System.Windows.Forms.Label();
			this.buttonAction = new System.Windows.Forms.Button();
			this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
			((System.ComponentModel.ISupportInitialize)(this.pbKnowBox)).BeginInit();
			this.tableLayoutPanel1.SuspendLayout();
			this.tableLayoutPanel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// labelKnowText
			// 
			this.labelKnowText.AutoSize = true;
			this.labelKnowText.BackColor = System.Drawing.Color.Transparent;
			this.labelKnowText.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelKnowText.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
			this.labelKnowText.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(118)))), ((int)(((byte)(129)))), ((int)(((byte)(143)))));
			this.labelKnowText.Location = new System.Drawing.Point(15, 62);
			this.labelKnowText.Margin = new System.Windows.Forms.Padding(15, 0, 15, 0);
			this.labelKnowText.Name = "labelKnowText";
			this.labelKnowText.Size = new System.Drawing.Size(879, 359);
			this.labelKnowText.TabIndex = 0;
			this.labelKnowText.Text = "test";
			// 
			// pbKnowBox
			// 
			this.pbKnowBox.BackgroundImage = global::Lanvitra.Basis.Properties.Resources.KnowSomething_Image;
			this.pbKnowBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.pbKnowBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pbKnowBox.ErrorImage = null;
			this.pbKnowBox.InitialImage = null;
			this.pbKnowBox.Location = new System.Drawing.Point(915, 0);
			this.pbKnowBox.Margin = new System.Windows.Forms.Padding(0);
			this.pbKnowBox.Name = "pbKnowBox";
			this.pbKnowBox.Size = new System.Drawing.Size(391, 453);
			this.pbKnowBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.pbKnowBox.TabIndex = 1;
			this.pbKnowBox.TabStop = false;
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.AutoSize = true;
			this.tableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
			this.tableLayoutPanel1.ColumnCount = 1;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.Controls.Add(this.labelKnowTitle, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.buttonAction, 0, 2);
			this.tableLayoutPanel1.Controls.Add(this.labelKnowText, 0, 1);
			this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 3);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 3;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
			this.tableLayoutPanel1.Size = new System.Drawing.Size(909, 447);
			this.tableLayoutPanel1.TabIndex = 1;
			// 
			// labelKnowTitle
			// 
			this.labelKnowTitle.BackColor = System.Drawing.Color.Transparent;
			this.labelKnowTitle.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelKnowTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 13.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.labelKnowTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(118)))), ((int)(((byte)(129)))), ((int)(((byte)(143)))));
			this.labelKnowTitle.Location = new System.Drawing.Point(15, 0);
			this.labelKnowTitle.Margin = new System.Windows.Forms.Padding(15, 0, 15, 0);
			this.labelKnowTitle.Name = "labelKnowTitle";
			this.labelKnowTitle.Size = new System.Drawing.Size(879, 62);
			this.labelKnowTitle.TabIndex = 1;
			this.labelKnowTitle.Text = "LANVITRA";
			this.labelKnowTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// buttonAction
			// 
			this.buttonAction.BackColor = System.Drawing.Color.Transparent;
			this.buttonAction.BackgroundImage = global::Lanvitra.Basis.Properties.Resources.button_BackgroundImage;
			this.buttonAction.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.buttonAction.Dock = System.Windows.Forms.DockStyle.Left;
			this.buttonAction.FlatAppearance.BorderColor = System.Drawing.Color.White;
			this.buttonAction.FlatAppearance.BorderSize = 0;
			this.buttonAction.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.buttonAction.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.buttonAction.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonAction.Location = new System.Drawing.Point(14, 424);
			this.buttonAction.Margin = new System.Windows.Forms.Padding(14, 3, 3, 3);
			this.buttonAction.Name = "buttonAction";
			this.buttonAction.Size = new System.Drawing.Size(122, 20);
			this.buttonAction.TabIndex = 2;
			this.buttonAction.Text = "Mehr Information";
			this.buttonAction.UseVisualStyleBackColor = false;
			this.buttonAction.Click += new System.EventHandler(this.OnActionClick);
			// 
			// tableLayoutPanel2
			// 
			this.tableLayoutPanel2.AutoSize = true;
			this.tableLayoutPanel2.ColumnCount = 2;
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel1, 0, 0);
			this.tableLayoutPanel2.Controls.Add(this.pbKnowBox, 1, 0);
			this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
			this.tableLayoutPanel2.Name = "tableLayoutPanel2";
			this.tableLayoutPanel2.RowCount = 1;
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel2.Size = new System.Drawing.Size(1306, 453);
			this.tableLayoutPanel2.TabIndex = 3;
			// 
			// KnowSomethingAboutD24
			// 
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(202)))), ((int)(((byte)(204)))));
			this.Controls.Add(this.tableLayoutPanel2);
			this.Name = "KnowSomethingAboutD24";
			this.Size = new System.Drawing.Size(1306, 453);
			((System.ComponentModel.ISupportInitialize)(this.pbKnowBox)).EndInit();
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			this.tableLayoutPanel2.ResumeLayout(false);
			this.tableLayoutPanel2.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
