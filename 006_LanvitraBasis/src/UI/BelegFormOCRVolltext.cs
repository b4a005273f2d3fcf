/*
 * Shows the full OCR text of one page of a booking's document in a read-only box and lets the user
 * run OCR on that page again. The booking-and-page constructor resolves the page to a file name
 * and prefills the box from the booking's stored text for that file, if there is any. A new OCR
 * run replaces the shown text and asks the shared context to update the booking, but only when the
 * result is non-empty.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Lanravan.Controls.UI;
using Lanvitra.Basis.Objekte.Buchungen;
using Lanvitra.Basis.EventArgs;

namespace Lanvitra.Basis.UI
{
	public class BelegFormOCRVolltext : Dialog
	{
		private Buchung hCurBuchung = null;
		private int iCurSeite = 0;
		private string strFileName = "";
		private System.Windows.Forms.Label label12;

		private System.ComponentModel.IContainer components = null;
		private TextBox editVolltext;
		private Button buttonOK;
		private Button buttonDoVolltext;

		public BelegFormOCRVolltext()
		{
			InitializeComponent();
		}

		public BelegFormOCRVolltext(Buchung hBuchung, int iSeite)
		{
			InitializeComponent();
			hCurBuchung = hBuchung;
			iCurSeite = iSeite;
			// The file name is the key into DictBelegAndVolltext, so a page with no stored entry
			// opens with an empty text box.
			strFileName = hCurBuchung.GetBelegFile(iCurSeite);
			if (hCurBuchung.DictBelegAndVolltext.ContainsKey(strFileName))
			{
				editVolltext.Text = hCurBuchung.DictBelegAndVolltext[strFileName];
			}
			buttonOK.Focus();
		}

		private void OnDoVolltextClick(object sender, System.EventArgs e)
		{
			using (new WaitCursor())
			{
				string strVolltext = AppContext.OCRErfassung.InstantOCRRead(hCurBuchung, iCurSeite);
				// An empty or null OCR result leaves the earlier text in place and raises no
				// update request.
				if (!string.IsNullOrEmpty(strVolltext))
				{
					editVolltext.Text = strVolltext;
					BuchungEventArg bea = new BuchungEventArg(hCurBuchung);
					AppContext.Context.BuchungUpdateRequestHandler(this, bea);
				}
				buttonOK.Focus();
			}
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Vom Windows Form-Designer generierter Code
		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung. 
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			this.editVolltext = new System.Windows.Forms.TextBox();
			this.buttonOK = new System.Windows.Forms.Button();
			this.label12 = new System.Windows.Forms.Label();
			this.buttonDoVolltext = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// editVolltext
			// 
			this.editVolltext.Location = new System.Drawing.Point(12, 54);
			this.editVolltext.Multiline = true;
			this.editVolltext.Name = "editVolltext";
			this.editVolltext.ReadOnly = true;
			this.editVolltext.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.editVolltext.Size = new System.Drawing.Size(513, 421);
			this.editVolltext.TabIndex = 13;
			// 
			// buttonOK
			// 
			this.buttonOK.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(146)))), ((int)(((byte)(160)))));
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.FlatAppearance.BorderSize = 0;
			this.buttonOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonOK.ForeColor = System.Drawing.Color.White;
			this.buttonOK.Location = new System.Drawing.Point(425, 487);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(100, 25);
			this.buttonOK.TabIndex = 21;
			this.buttonOK.Text = "OK";
			this.buttonOK.UseVisualStyleBackColor = false;
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point(9, 36);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(139, 13);
			this.label12.TabIndex = 36;
			this.label12.Text = "Text aus Volltexterkennung:";
			// 
			// buttonDoVolltext
			// 
			this.buttonDoVolltext.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(146)))), ((int)(((byte)(160)))));
			this.buttonDoVolltext.FlatAppearance.BorderSize = 0;
			this.buttonDoVolltext.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonDoVolltext.ForeColor = System.Drawing.Color.White;
			this.buttonDoVolltext.Location = new System.Drawing.Point(12, 487);
			this.buttonDoVolltext.Name = "buttonDoVolltext";
			this.buttonDoVolltext.Size = new System.Drawing.Size(193, 25);
			this.buttonDoVolltext.TabIndex = 37;
			this.buttonDoVolltext.Text = "erneute Volltexterkennung";
			this.buttonDoVolltext.UseVisualStyleBackColor = false;
			this.buttonDoVolltext.Click += new System.EventHandler(this.OnDoVolltextClick);
			// 
			// BelegFormOCRVolltext
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(537, 523);
			this.Controls.Add(this.buttonDoVolltext);
			this.Controls.Add(this.label12);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.editVolltext);
			this.Name = "BelegFormOCRVolltext";
			this.Padding = new System.Windows.Forms.Padding(0);
			this.Text = "Volltexterkennung für aktuelle Seite";
			this.Controls.SetChildIndex(this.editVolltext, 0);
			this.Controls.SetChildIndex(this.buttonOK, 0);
			this.Controls.SetChildIndex(this.label12, 0);
			this.Controls.SetChildIndex(this.buttonDoVolltext, 0);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
