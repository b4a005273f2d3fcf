using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Lanvitra.Basis.Enums;
using Lanvitra.Basis.Objekte.Buchungen;

namespace Lanvitra.Basis.UI.Dialogs
{
	/// <summary>
	/// Lets the user pick a booking template (Extras → templates) of the given booking type, or of
	/// every type for BuchungsType.Unknown. A search text given by the caller is put into the
	/// filter field; the list shows the templates whose name or text contains the filter.
	/// </summary>
	public class TemplateSelectionDialog : Lanravan.Controls.UI.Dialog
	{
		private System.ComponentModel.IContainer components = null;
		private readonly BuchungsType m_type;
		private readonly List<Template> m_listTemplates = new List<Template>();
		private Template m_hSelectedTemplate;

		protected System.Windows.Forms.Label labelFilter;
		protected Lanravan.UI.Controls.EnterToTabTextBox editFilter;
		protected System.Windows.Forms.ListBox listTemplates;
		protected System.Windows.Forms.Button buttonOK;
		protected System.Windows.Forms.Button buttonCancel;

		public TemplateSelectionDialog(BuchungsType type)
			: this(type, null)
		{
		}

		public TemplateSelectionDialog(BuchungsType type, string strSearch)
		{
			m_type = type;
			InitializeComponent();

			foreach (Template hTemplate in AppContext.Context.DBContext.GetTemplates())
			{
				if (m_type == BuchungsType.Unknown || hTemplate.Type == m_type)
				{
					m_listTemplates.Add(hTemplate);
				}
			}
			m_listTemplates.Sort((a, b) => string.Compare(a.DisplayName, b.DisplayName, StringComparison.CurrentCultureIgnoreCase));

			editFilter.Text = strSearch ?? string.Empty;
			FillList();
		}

		/// <summary>The chosen template; null when the dialog was cancelled.</summary>
		public Template SelectedTemplate
		{
			get { return m_hSelectedTemplate; }
		}

		private void FillList()
		{
			string strFilter = editFilter.Text.Trim().ToLower();
			listTemplates.BeginUpdate();
			listTemplates.Items.Clear();
			foreach (Template hTemplate in m_listTemplates)
			{
				if (strFilter.Length == 0 ||
					(hTemplate.Name != null && hTemplate.Name.ToLower().Contains(strFilter)) ||
					(hTemplate.Buchungstext != null && hTemplate.Buchungstext.ToLower().Contains(strFilter)))
				{
					listTemplates.Items.Add(new TemplateItem(hTemplate));
				}
			}
			listTemplates.EndUpdate();
			if (listTemplates.Items.Count > 0)
			{
				listTemplates.SelectedIndex = 0;
			}
		}

		private void OnFilterChanged(object sender, System.EventArgs e)
		{
			FillList();
		}

		private void OnOK(object sender, System.EventArgs e)
		{
			TemplateItem hItem = listTemplates.SelectedItem as TemplateItem;
			if (hItem == null)
			{
				return;
			}
			m_hSelectedTemplate = hItem.Template;
			DialogResult = DialogResult.OK;
			Close();
		}

		private void OnKeyDownFilter(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Down && listTemplates.Items.Count > 0)
			{
				e.Handled = true;
				listTemplates.Focus();
			}
			else if (e.KeyCode == Keys.Enter)
			{
				e.Handled = true;
				OnOK(sender, e);
			}
		}

		private void OnKeyDownList(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
			{
				e.Handled = true;
				OnOK(sender, e);
			}
		}

		private class TemplateItem
		{
			public readonly Template Template;

			public TemplateItem(Template hTemplate)
			{
				Template = hTemplate;
			}

			public override string ToString()
			{
				string strText = Template.DisplayName;
				if (Template.Amount.HasValue)
				{
					strText += "   " + Template.Amount.Value.ToString("#,##0.00");
				}
				if (!string.IsNullOrEmpty(Template.Buchungstext))
				{
					strText += "   " + Template.Buchungstext;
				}
				return strText;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.labelFilter = new System.Windows.Forms.Label();
			this.editFilter = new Lanravan.UI.Controls.EnterToTabTextBox();
			this.listTemplates = new System.Windows.Forms.ListBox();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			//
			// labelFilter
			//
			this.labelFilter.AutoSize = true;
			this.labelFilter.Location = new System.Drawing.Point(12, 36);
			this.labelFilter.Name = "labelFilter";
			this.labelFilter.Size = new System.Drawing.Size(40, 13);
			this.labelFilter.TabIndex = 0;
			this.labelFilter.Text = "Suche:";
			//
			// editFilter
			//
			this.editFilter.BackColor = System.Drawing.Color.FromArgb(239, 243, 231);
			this.editFilter.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.editFilter.Location = new System.Drawing.Point(70, 32);
			this.editFilter.Name = "editFilter";
			this.editFilter.Size = new System.Drawing.Size(452, 21);
			this.editFilter.TabIndex = 1;
			this.editFilter.TextChanged += new System.EventHandler(this.OnFilterChanged);
			this.editFilter.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnKeyDownFilter);
			//
			// listTemplates
			//
			this.listTemplates.BackColor = System.Drawing.Color.FromArgb(239, 243, 231);
			this.listTemplates.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.listTemplates.IntegralHeight = false;
			this.listTemplates.Location = new System.Drawing.Point(12, 60);
			this.listTemplates.Name = "listTemplates";
			this.listTemplates.Size = new System.Drawing.Size(510, 220);
			this.listTemplates.TabIndex = 2;
			this.listTemplates.DoubleClick += new System.EventHandler(this.OnOK);
			this.listTemplates.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnKeyDownList);
			//
			// buttonOK
			//
			this.buttonOK.BackColor = System.Drawing.Color.FromArgb(127, 146, 160);
			this.buttonOK.FlatAppearance.BorderSize = 0;
			this.buttonOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonOK.ForeColor = System.Drawing.Color.White;
			this.buttonOK.Location = new System.Drawing.Point(316, 290);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(100, 25);
			this.buttonOK.TabIndex = 3;
			this.buttonOK.Text = "&Übernehmen";
			this.buttonOK.UseVisualStyleBackColor = false;
			this.buttonOK.Click += new System.EventHandler(this.OnOK);
			//
			// buttonCancel
			//
			this.buttonCancel.BackColor = System.Drawing.Color.FromArgb(127, 146, 160);
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.FlatAppearance.BorderSize = 0;
			this.buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonCancel.ForeColor = System.Drawing.Color.White;
			this.buttonCancel.Location = new System.Drawing.Point(422, 290);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(100, 25);
			this.buttonCancel.TabIndex = 4;
			this.buttonCancel.Text = "&Abbrechen";
			this.buttonCancel.UseVisualStyleBackColor = false;
			//
			// TemplateSelectionDialog
			//
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(537, 326);
			this.Controls.Add(this.labelFilter);
			this.Controls.Add(this.editFilter);
			this.Controls.Add(this.listTemplates);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.buttonCancel);
			this.Name = "TemplateSelectionDialog";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Vorlagen";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
