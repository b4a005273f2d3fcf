/*
 * Extends the message box form with a single text box below the message, optionally restricted by
 * a key filter to digits, and exposes that box's text as InputValue.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Lanravan.UI.Controls;

namespace Lanravan.UI
{
	public class InputMessageBoxExForm : Lanravan.UI.MessageBoxExForm
	{
		#region Member Variables
		private EnterToTabTextBox textBox;
		#endregion


		#region Constructor
		public InputMessageBoxExForm(Form hOwner, bool numOnly = false) : base(hOwner)
		{
			InitializeComponent();

			if (numOnly)
			{
				textBox.KeyPress += TextBox_KeyPress;
			}
		}

		private void TextBox_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Control characters such as Backspace still pass, so a digit-only box stays editable.
			if (!Char.IsControl(e.KeyChar) &&
				!Char.IsDigit(e.KeyChar))
			{
				e.Handled = true;
			}
		}
		#endregion

		#region 내부 컨트롤 표시 모양 정렬
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Lanravan.UI.InputMessageBoxExForm));
			this.textBox = new Lanravan.UI.Controls.EnterToTabTextBox();
			this.SuspendLayout();
			// 
			// panelIcon
			// 
			this.panelIcon.Location = new System.Drawing.Point(12, 33);
			this.panelIcon.Size = new System.Drawing.Size(0, 0);
			// 
			// rtbMessage
			// 
			this.rtbMessage.Location = new System.Drawing.Point(12, 33);
			this.rtbMessage.Size = new System.Drawing.Size(0, 0);
			// 
			// textBox
			// 
			this.textBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(231)))));
			this.textBox.EnterIsTab = true;
			this.textBox.Location = new System.Drawing.Point(60, 173);
			this.textBox.Name = "textBox";
			this.textBox.Size = new System.Drawing.Size(100, 20);
			this.textBox.TabIndex = 101;
			this.textBox.WantsDefault = false;
			// 
			// InputMessageBoxExForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(98, 78);
			this.Controls.Add(this.textBox);
			this.Name = "InputMessageBoxExForm";
			this.Text = "InputMessageBoxExForm";
			this.Shown += new System.EventHandler(this.InputMessageBoxExForm_Shown);
			this.Controls.SetChildIndex(this.panelIcon, 0);
			this.Controls.SetChildIndex(this.rtbMessage, 0);
			this.Controls.SetChildIndex(this.textBox, 0);
			this.ResumeLayout(false);
			this.PerformLayout();
		}


		protected override void LayoutControls()
		{
			base.LayoutControls();
			textBox.Location = new Point(rtbMessage.Left, rtbMessage.Bottom + 5);
			textBox.Width = rtbMessage.Width;
		}


		protected override void SetOptimumSize()
		{
			base.SetOptimumSize();

			// Adds the text box's height plus the same 5-pixel gap that LayoutControls leaves
			// above it.
			this.Height += textBox.Height + 5;
		}

		private void InputMessageBoxExForm_Shown(object sender, System.EventArgs e)
		{
			textBox.Focus();
			textBox.SelectAll();
		}
		#endregion


		#region 내보내기 형태의 속성값 정의
		public string InputValue
		{ 
			get { return textBox.Text;  }
			set { textBox.Text = value; }
		}
		#endregion
	}
}
