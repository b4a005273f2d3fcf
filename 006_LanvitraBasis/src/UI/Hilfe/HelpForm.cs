using System;
using Microsoft.Web.WebView2.WinForms;
using Lanravan;
using Lanravan.UI;
using Lanravan.UI.Controls;
using Lanvitra.Basis;
using Lanvitra.Basis.Delegates;
using Lanvitra.Basis.Objekte;
using Lanvitra.Basis.UI.Extras;
using Lanvitra.Basis.Util;
using Lanvitra.Controls;
using Microsoft.Win32;
using System.Windows.Forms;

namespace Lanvitra.Basis.UI.Hilfe
{
	/// <summary>
	/// Zeigt die Hilfe im Webbrowser an
	/// </summary>
	public class HelpForm : ContentForm
	{
		#region Objektattribute ----------------------------
		WebView2 webView;
		#endregion

		#region Konstruktoren ------------------------------

		public HelpForm()
		{
			// webView is created in InitializeComponent, so this call must come before Source is
			// set.
			InitializeComponent();

			//IE-Emulation für das Help-Webrowser-Control
			//auf den Wert 11000 setzen (11000=IE11 Edge) um auch Nunjucks, moderne, Formatierte JavaScript Funktionen, ... zu nutzen.
			//Standardmässig läuft das WebControl im IE9-Modus und kann so keine modernen Funktionen korrekt ausführen.
			//https://docs.microsoft.com/en-us/internet-explorer/ie11-deploy-guide/change-the-browser-emulation-mode-with-the-feature-control-d

			RegistryKey rkey = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Internet Explorer\Main\FeatureControl\" +
												"FEATURE_BROWSER_EMULATION", true);

			// The value is written only when Lanvitra.exe has none yet, so an existing value is
			// kept. A missing key is skipped.
			if (rkey != null && rkey.GetValue("Lanvitra.exe") == null)
				rkey.SetValue("Lanvitra.exe", 11000, RegistryValueKind.DWord);

			// Help ID: "080", the tenant number padded to at least four digits, the tenant code,
			// then a check digit. The code must contain digits only, or the digit sum and
			// Convert.ToInt64 fail.
			string URL = "080" + AppContext.Context.Options.MandantIntID.ToString("0000") +
				 AppContext.Context.Options.MandantCode;

			int Total = 0;

			// Example: tenant 12 and code "34" give "080001234". The digit sum is 18, so the check
			// digit is 8 and the result is "0800012348".
			for (int i = 0; i < URL.Length; i++)
				Total += URL[i] - 48;

			Total %= 10;
			URL += Total.ToString();

			// The leading zero is lost here: 800012348 * 2 = 1600024696, which goes into the URL
			// as hex 5F5E7078.
			Int64 ID = Convert.ToInt64(URL) * 2;

			//Versuch die Url im internen WebView2-Control zu öffnen
			webView.Source = new Uri(
				String.Format(
					"http://help.example?helpid={0:X}",
					ID
					),
				UriKind.Absolute
				);
		}
		#endregion Konstruktoren

		#region ContentForm --------------------------------

		#region Methoden -----------------------------------

		/// <summary>
		/// Überprüft, ob das Formular geschlossen werden kann.
		/// </summary>
		public override bool CanClose()
		{
			return true;
		}
		#endregion Methoden

		#endregion ContentForm

		#region Windows Form Designer Code

		private System.ComponentModel.IContainer components;

		#region Dispose

		protected override void Dispose( bool disposing )
		{
			if ( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}
		#endregion Dispose

		private void InitializeComponent()
		{
            this.webView = new Microsoft.Web.WebView2.WinForms.WebView2();
            ((System.ComponentModel.ISupportInitialize)(this.webView)).BeginInit();
            this.SuspendLayout();
            // 
            // webView
            // 
            this.webView.AllowExternalDrop = true;
            this.webView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webView.Location = new System.Drawing.Point(1, 1);
            this.webView.MinimumSize = new System.Drawing.Size(20, 20);
            this.webView.Name = "webBrowser";
            this.webView.Size = new System.Drawing.Size(709, 508);
            this.webView.TabIndex = 0;
            // 
            // HelpForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlDark;
            this.ClientSize = new System.Drawing.Size(711, 510);
            this.Controls.Add(this.webView);
            this.Name = "HelpForm";
            this.Padding = new System.Windows.Forms.Padding(1);
            this.Text = "Hilfe";
            this.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.webView)).EndInit();
		}
		#endregion Windows Form Designer Code
	}
}
