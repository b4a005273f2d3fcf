/*
 * A settings form reached through the booking editor that shows where documents can be sent by
 * mail or app. It also fetches uploaded documents online and stores the pool name for them. The
 * constructor builds an activation code from the organisation options and writes it into the
 * e-mail address and the app link. The Shown handler turns that link into a QR image. The
 * inherited booking overrides do nothing, and the designer hides the base buttons that would use
 * them.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Lanravan.UI;
using Lanravan.UI.Controls;
using Lanvitra.Basis;
using Lanvitra.Basis.Enums;
using Lanvitra.Basis.EventArgs;

namespace Lanvitra.Basis.UI.Buchungen
{
	public class ImportMailAppForm : EditBuchungForm
	{
		#region Fields (1) 

		private IContainer components;
		
		#endregion Fields 

		#region Constructors (1) 

		public ImportMailAppForm()
		{
			InitializeComponent();

			this.blockHeader1.TextRight = "Mail & App Import";

			// The same code feeds both links, and through linkApp also the QR image built in
			// ImportMailAppForm_Shown.
			string OrgaCode = GetAktivierungsCode();
			this.linkEMail.Text = OrgaCode+"@upload.example";
			this.linkApp.Text = "https://app.upload.example/index.php?code="+OrgaCode;
			this.editPoolName.Text = AppContext.Context.AdminOptions.PoolNameForOnlineDocs;
		}
		#endregion Constructors 

		public static string GetAktivierungsCode()
		{
			// The three IDs are packed into decimal places. For example, IDs 1, 2 and 3 give
			// 1000200003000, with the lowest three digits left zero for the check sum.
			long Code = long.Parse(AppContext.Context.Options.OfficeID)*1000000000000;
			Code += long.Parse(AppContext.Context.Options.MandantID)*100000000;
			Code += long.Parse(AppContext.Context.Options.MandantCode)*1000;
			int pruefZiffer = 0;
			// Adds each digit above the lowest three. For 1000200003000 that is 3+2+1=6. A long
			// has at most 19 digits, so the sum stays below 1000 and fits the free places.
			for(int i=0; i<Code.ToString().Length-3; i++)
			{
				pruefZiffer += (int)((Code/1000/Math.Pow(10,i))%10);
			}
			Code += pruefZiffer;
			// 1000200003006 doubled is 2000400006012, which is then written in uppercase hex.
			Code*=2;
			return Code.ToString("X");
		}

		private void buttonGetOnlineDocs_Click(object sender, System.EventArgs e)
		{
			AppContext.Context.ReceiveOnlineDocuments();
		}

		private void linkApp_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			try
			{
				// Any failure to open the link is swallowed, so the click then shows nothing.
				Lanvitra.Basis.Util.UtilCol.StartProcess(this.linkApp.Text, null);
			}
			catch(Exception)
			{
			}
		}

		private void linkEMail_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			Clipboard.SetText(this.linkEMail.Text);
			MessageBoxEx.Show(this,"E-Mail wurde in Zwischenablage kopiert!","In Zwischenablage",MessageBoxButtons.OK,MessageBoxIcon.Information);
		}

		private void buttonSave_Click(object sender, System.EventArgs e)
		{
			// Only the pool name is persisted here, since the Save override below returns true
			// without storing anything.
			AppContext.Context.AdminOptions.PoolNameForOnlineDocs = this.editPoolName.Text;
			AppContext.Context.SaveAdminOptions();
		}

		#region Methods (6) 

		protected override BuchungsType GetBuchungsType()
		{
			return BuchungsType.Sonstige;
		}

		protected override void OnCurrentBuchungChanged(object sender, BuchungEventArg e)
		{
		}
	
		public override bool CanClose()
		{
			return true;
		}

		protected override bool Save()
		{
			return true;
		}

		protected override void QuickSchleppen()
		{
		}

		protected override void IncreaseValue(KeyPressEventArgs e)
		{
		}

		#endregion Methods 

		#region Windows Forms Designer generated code 

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose( bool disposing )
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		private void ImportMailAppForm_Shown(object sender, System.EventArgs e)
		{
			try
			{
				// This runs on Shown, after the constructor has set the link text. On failure the
				// exception is only logged and the picture stays empty.
				this.pictureBox1.Image = global::Interface.CreateQRCode(this.linkApp.Text);
			}
			catch (Exception ex)
			{
				Lanvitra.Basis.Util.UtilCol.LogException(ex);
			}
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImportMailAppForm));
            this.label1 = new System.Windows.Forms.Label();
            this.linkEMail = new System.Windows.Forms.LinkLabel();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.linkApp = new System.Windows.Forms.LinkLabel();
            this.buttonGetOnlineDocs = new System.Windows.Forms.Button();
            this.editPoolName = new Lanravan.UI.Controls.EnterToTabTextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // blockHeader1
            // 
            this.blockHeader1.Size = new System.Drawing.Size(536, 21);
            this.blockHeader1.Text = "";
            this.blockHeader1.TextRight = "";
            // 
            // buttonImport
            // 
            this.buttonImport.Enabled = false;
            this.buttonImport.FlatAppearance.BorderSize = 0;
            this.buttonImport.Location = new System.Drawing.Point(85, 235);
            this.buttonImport.Visible = false;
            // 
            // buttonScan
            // 
            this.buttonScan.Enabled = false;
            this.buttonScan.FlatAppearance.BorderSize = 0;
            this.buttonScan.Location = new System.Drawing.Point(85, 235);
            this.buttonScan.Visible = false;
            // 
            // buttonTemplates
            // 
            this.buttonTemplates.Enabled = false;
            this.buttonTemplates.FlatAppearance.BorderSize = 0;
            this.buttonTemplates.Location = new System.Drawing.Point(86, 234);
            this.buttonTemplates.Visible = false;
            // 
            // buttonSave
            // 
            this.buttonSave.FlatAppearance.BorderSize = 0;
            this.buttonSave.Location = new System.Drawing.Point(328, 234);
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // buttonDelete
            // 
            this.buttonDelete.Enabled = false;
            this.buttonDelete.FlatAppearance.BorderSize = 0;
            this.buttonDelete.Location = new System.Drawing.Point(6, 234);
            this.buttonDelete.Visible = false;
            // 
            // labelEditor
            // 
            this.labelEditor.Enabled = false;
            this.labelEditor.Location = new System.Drawing.Point(4, 216);
            this.labelEditor.Visible = false;
            // 
            // labelWaehrung
            // 
            this.labelWaehrung.Enabled = false;
            // 
            // buttonWaehrung
            // 
            this.buttonWaehrung.FlatAppearance.BorderSize = 0;
            this.buttonWaehrung.Location = new System.Drawing.Point(86, 235);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.label1.Location = new System.Drawing.Point(12, 30);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(472, 60);
            this.label1.TabIndex = 138;
            this.label1.Text = resources.GetString("label1.Text");
            // 
            // linkEMail
            // 
            this.linkEMail.AutoSize = true;
            this.linkEMail.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.linkEMail.Location = new System.Drawing.Point(12, 111);
            this.linkEMail.Name = "linkEMail";
            this.linkEMail.Size = new System.Drawing.Size(205, 15);
            this.linkEMail.TabIndex = 139;
            this.linkEMail.TabStop = true;
            this.linkEMail.Text = "Aktivierungscode@upload.example";
            this.linkEMail.VisitedLinkColor = System.Drawing.Color.Blue;
            this.linkEMail.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkEMail_LinkClicked);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.label2.Location = new System.Drawing.Point(12, 96);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(94, 15);
            this.label2.TabIndex = 140;
            this.label2.Text = "E-Mail-Adresse:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.label3.Location = new System.Drawing.Point(12, 131);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(60, 15);
            this.label3.TabIndex = 141;
            this.label3.Text = "APP-Link:";
            // 
            // linkApp
            // 
            this.linkApp.AutoSize = true;
            this.linkApp.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.linkApp.Location = new System.Drawing.Point(12, 146);
            this.linkApp.Name = "linkApp";
            this.linkApp.Size = new System.Drawing.Size(350, 15);
            this.linkApp.TabIndex = 142;
            this.linkApp.TabStop = true;
            this.linkApp.Text = "https://app.upload.example/index.php?code=Aktivierungscode";
            this.linkApp.VisitedLinkColor = System.Drawing.Color.Blue;
            this.linkApp.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkApp_LinkClicked);
            // 
            // buttonGetOnlineDocs
            // 
            this.buttonGetOnlineDocs.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(146)))), ((int)(((byte)(160)))));
            this.buttonGetOnlineDocs.FlatAppearance.BorderSize = 0;
            this.buttonGetOnlineDocs.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonGetOnlineDocs.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonGetOnlineDocs.ForeColor = System.Drawing.Color.White;
            this.buttonGetOnlineDocs.Location = new System.Drawing.Point(430, 234);
            this.buttonGetOnlineDocs.Name = "buttonGetOnlineDocs";
            this.buttonGetOnlineDocs.Size = new System.Drawing.Size(100, 25);
            this.buttonGetOnlineDocs.TabIndex = 154;
            this.buttonGetOnlineDocs.Text = "O&nline abrufen";
            this.buttonGetOnlineDocs.UseVisualStyleBackColor = false;
            this.buttonGetOnlineDocs.Click += new System.EventHandler(this.buttonGetOnlineDocs_Click);
            // 
            // editPoolName
            // 
            this.editPoolName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(231)))));
            this.editPoolName.EnterIsTab = true;
            this.editPoolName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.editPoolName.Location = new System.Drawing.Point(114, 173);
            this.editPoolName.Name = "editPoolName";
            this.editPoolName.Size = new System.Drawing.Size(248, 21);
            this.editPoolName.TabIndex = 156;
            this.editPoolName.WantsDefault = false;
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(12, 174);
            this.label4.Margin = new System.Windows.Forms.Padding(0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(211, 20);
            this.label4.TabIndex = 155;
            this.label4.Text = "Poolname";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(424, 96);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(100, 100);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 157;
            this.pictureBox1.TabStop = false;
            // 
            // ImportMailAppForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(536, 270);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.editPoolName);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.buttonGetOnlineDocs);
            this.Controls.Add(this.linkApp);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.linkEMail);
            this.Controls.Add(this.label1);
            this.Name = "ImportMailAppForm";
            this.Text = "ImportMailAppForm";
            this.Shown += new System.EventHandler(this.ImportMailAppForm_Shown);
            this.Controls.SetChildIndex(this.buttonDelete, 0);
            this.Controls.SetChildIndex(this.buttonSave, 0);
            this.Controls.SetChildIndex(this.buttonTemplates, 0);
            this.Controls.SetChildIndex(this.buttonScan, 0);
            this.Controls.SetChildIndex(this.buttonImport, 0);
            this.Controls.SetChildIndex(this.labelEditor, 0);
            this.Controls.SetChildIndex(this.labelWaehrung, 0);
            this.Controls.SetChildIndex(this.buttonWaehrung, 0);
            this.Controls.SetChildIndex(this.blockHeader1, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.linkEMail, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.linkApp, 0);
            this.Controls.SetChildIndex(this.buttonGetOnlineDocs, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.editPoolName, 0);
            this.Controls.SetChildIndex(this.pictureBox1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

		#endregion Windows Forms Designer generated code 

        private Label label1;
        private LinkLabel linkEMail;
        private Label label2;
        private Label label3;
        private LinkLabel linkApp;
        protected Button buttonGetOnlineDocs;
        private EnterToTabTextBox editPoolName;
        protected Label label4;
        private PictureBox pictureBox1;
    }
}
