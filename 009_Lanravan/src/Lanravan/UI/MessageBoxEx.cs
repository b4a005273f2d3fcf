using System.Windows.Forms;

namespace Lanravan.UI
{
	/// <summary>
	/// Static entry points for the message box; each call makes a new MessageBoxExForm and returns
	/// the DialogResult of the button pressed.
	/// </summary>
	public abstract class MessageBoxEx
	{
		#region 클래스 인스턴스 선언
		/// <summary>
		/// Holds only the last form created; each form is disposed once it has closed.
		/// </summary>
		private static Lanravan.UI.MessageBoxExForm m_hForm;
		#endregion


		#region 메시지 박스 보이기
		/// <summary>
		/// 메시지 박스 보이기
		/// </summary>
		/// <param name="hOwner">호출 폼</param>
		/// <param name="strText">입력 메시지</param>
		/// <param name="strCaption">입력 제목</param>
		/// <param name="buttons">표시 버튼</param>
		/// <param name="icon">표시 아이콘</param>
		/// <returns>누른 버튼의 DialogResult</returns>
		public static DialogResult ShowDuration(Form hOwner, 
													int closeDuration, 
		                                            string strText, 
		                                            string strCaption,
		                                            MessageBoxButtons buttons,
		                                            MessageBoxIcon icon)
		{
			// Setting the field to null only drops the reference; the new form is made on the next
			// line.
			if (m_hForm != null)
			{
				m_hForm = null;
			}

			m_hForm = new MessageBoxExForm(hOwner);

			m_hForm.Message = strText;
			m_hForm.Caption = strCaption;
			m_hForm.Buttons = buttons;
			m_hForm.Icon = icon;
			// The duration is set last, after the content and buttons are set.
			m_hForm.CloseTimerDuration = closeDuration;

			// Modal call; control comes back here only after the form closes by a button, Esc or
			// the close label, which the countdown holds back until it has run out.
			DialogResult dr = m_hForm.ShowDialog();
			m_hForm.Dispose();

			if (hOwner != null)
			{
				// Focus goes back to the owner; with no owner nothing is activated.
				hOwner.Activate();
			}

			return dr;
		}

		/// <summary>
		/// 메시지 박스 보이기
		/// </summary>
		/// <param name="hOwner">호출 폼</param>
		/// <param name="strText">입력 메시지</param>
		/// <param name="strCaption">입력 제목</param>
		/// <param name="buttons">표시 버튼</param>
		/// <param name="icon">표시 아이콘</param>
		/// <returns>누른 버튼의 DialogResult</returns>
		public static DialogResult Show(Form hOwner, 
		                                string strText, 
		                                string strCaption,
		                                MessageBoxButtons buttons,
		                                MessageBoxIcon icon)
		{
			if (m_hForm != null)
			{
				m_hForm = null;
			}

			m_hForm = new MessageBoxExForm(hOwner);

			m_hForm.Message = strText;
			m_hForm.Caption = strCaption;
			m_hForm.Buttons = buttons;
			m_hForm.Icon = icon;

			DialogResult dr = m_hForm.ShowDialog();
			m_hForm.Dispose();

			if (hOwner != null)
			{
				hOwner.Activate();
			}

			return dr;
		}


		/// <summary>
		/// 메시지 박스 보이기
		/// </summary>
		/// <param name="hOwner">호출 폼</param>
		/// <param name="strText">입력 메시지</param>
		/// <param name="strCaption">입력 제목</param>
		/// <param name="buttons">표시 버튼</param>
		/// <param name="icon">표시 아이콘</param>
		/// <returns>누른 버튼의 DialogResult</returns>
		public static DialogResult Show(Form hOwner, 
		                                string strText, 
		                                string strCaption,
		                                MessageBoxButtons buttons,
		                                MessageBoxIcon icon,
		                                MessageBoxDefaultButton Default)
		{
			if (m_hForm != null)
			{
				m_hForm = null;
			}

			m_hForm = new MessageBoxExForm(hOwner);

			m_hForm.Message = strText;
			m_hForm.Caption = strCaption;
			m_hForm.Buttons = buttons;
			m_hForm.Icon = icon;
			m_hForm.DefaultButton = Default;

			DialogResult dr = m_hForm.ShowDialog();
			m_hForm.Dispose();

			if (hOwner != null)
			{
				hOwner.Activate();
			}

			return dr;
		}


		/// <summary>
		/// 메시지 박스 보이기
		/// </summary>
		/// <param name="hOwner">호출 폼</param>
		/// <param name="strText">입력 메시지</param>
		/// <param name="strCaption">입력 제목</param>
		/// <param name="icon">표시 아이콘</param>
		/// <returns>누른 버튼의 DialogResult</returns>
		public static DialogResult Show(Form hOwner, 
			string strText, 
			string strCaption,
			string strButtonText1,
			string strButtonText2,
			string strButtonText3,
			MessageBoxIcon icon)
		{
			if (m_hForm != null)
			{
				m_hForm = null;
			}

			m_hForm = new MessageBoxExForm(hOwner);

			m_hForm.Message = strText;
			m_hForm.Caption = strCaption;
			m_hForm.ButtonText1 = strButtonText1;
			m_hForm.ButtonText2 = strButtonText2;
			m_hForm.ButtonText3 = strButtonText3;
			m_hForm.Icon = icon;

			DialogResult dr = m_hForm.ShowDialog();
			m_hForm.Dispose();

			if (hOwner != null)
			{
				hOwner.Activate();
			}

			return dr;
		}

		/// <summary>
		/// 메시지 박스 보이기
		/// </summary>
		/// <param name="hOwner">호출 폼</param>
		/// <param name="strText">입력 메시지</param>
		/// <param name="strCaption">입력 제목</param>
		/// <returns>누른 버튼의 DialogResult</returns>
		public static DialogResult Show(Form hOwner, 
			string strText, 
			string strCaption,
			string strButtonText1,
			string strButtonText2,
			string strButtonText3)
		{
			return Show(hOwner, strText, strCaption, strButtonText1, strButtonText2, strButtonText3, MessageBoxIcon.None);
		}


		/// <summary>
		/// 메시지 박스 보이기
		/// </summary>
		/// <param name="hOwner">호출 폼</param>
		/// <param name="strText">입력 메시지</param>
		/// <param name="strCaption">입력 제목</param>
		/// <param name="icon">표시 아이콘</param>
		/// <returns>누른 버튼의 DialogResult</returns>
		public static DialogResult Show(Form hOwner, 
			string strText, 
			string strCaption,
			string strButtonText1,
			string strButtonText2,
			MessageBoxIcon icon)
		{
			return Show(hOwner, strText, strCaption, strButtonText1, strButtonText2, null, icon);
		}


		/// <summary>
		/// 메시지 박스 보이기
		/// </summary>
		/// <param name="hOwner">호출 폼</param>
		/// <param name="strText">입력 메시지</param>
		/// <param name="strCaption">입력 제목</param>
		/// <param name="icon">표시 아이콘</param>
		/// <returns>누른 버튼의 DialogResult</returns>
		public static DialogResult Show(Form hOwner, 
			string strText, 
			string strCaption,
			string strButtonText1,
			MessageBoxIcon icon)
		{
			return Show(hOwner, strText, strCaption, strButtonText1, null, null, icon);
		}


		/// <summary>
		/// 메시지 박스 보이기
		/// </summary>
		/// <param name="hOwner">호출 폼</param>
		/// <param name="strText">입력 메시지</param>
		/// <param name="strCaption">입력 제목</param>
		/// <returns>누른 버튼의 DialogResult</returns>
		public static DialogResult Show(Form hOwner, 
			string strText, 
			string strCaption,
			string strButtonText1,
			string strButtonText2)
		{
			return Show(hOwner, strText, strCaption, strButtonText1, strButtonText2, null);
		}


		/// <summary>
		/// 메시지 박스 보이기
		/// </summary>
		/// <param name="hOwner">호출 폼</param>
		/// <param name="strText">입력 메시지</param>
		/// <param name="strCaption">입력 제목</param>
		/// <returns>누른 버튼의 DialogResult</returns>
		public static DialogResult Show(Form hOwner, 
			string strText, 
			string strCaption,
			string strButtonText1)
		{
			return Show(hOwner, strText, strCaption, strButtonText1, null, null);
		}


		/// <summary>
		/// The short ShowDuration overloads fall back to no icon or the OK button, as the matching
		/// Show overloads do.
		/// </summary>
		public static DialogResult ShowDuration(Form hOwner, 
		                                        int closeDuration, 
		                                        string strText, 
		                                        string strCaption,
		                                        MessageBoxButtons buttons)
		{
			return ShowDuration(hOwner, closeDuration, strText, strCaption, buttons, MessageBoxIcon.None);
		}

		public static DialogResult Show(Form hOwner, 
		                                string strText, 
		                                string strCaption,
		                                MessageBoxButtons buttons)
		{
			return Show(hOwner, strText, strCaption, buttons, MessageBoxIcon.None);
		}

		public static DialogResult Show(Form hOwner, 
		                                string strText, 
		                                string strCaption,
		                                MessageBoxButtons buttons,
		                                MessageBoxDefaultButton Default)
		{
			return Show(hOwner, strText, strCaption, buttons, MessageBoxIcon.None, Default);

		}


		public static DialogResult ShowDuration(Form hOwner, 
		                                        int closeDuration, 
		                                        string strText, 
		                                        string strCaption,
		                                        MessageBoxIcon icon)
		{
			return ShowDuration(hOwner, closeDuration, strText, strCaption, MessageBoxButtons.OK, icon);
		}

		public static DialogResult Show(Form hOwner, 
		                                string strText, 
		                                string strCaption,
		                                MessageBoxIcon icon)
		{
			return Show(hOwner, strText, strCaption, MessageBoxButtons.OK, icon);
		}

		public static DialogResult Show(Form hOwner, 
		                                string strText, 
		                                string strCaption)
		{
			return Show(hOwner, strText, strCaption, MessageBoxIcon.None);
		}

		/// <summary>
		/// A missing caption becomes an empty string, not null.
		/// </summary>
		public static DialogResult Show(Form hOwner, 
		                                string strText)
		{
			return Show(hOwner, strText, "");
		}


		/// <summary>
		/// 메시지 박스 보이기
		/// </summary>
		/// <param name="strText">입력 메시지</param>
		/// <param name="strCaption">입력 제목</param>
		/// <param name="icon">표시 아이콘</param>
		/// <returns>누른 버튼의 DialogResult</returns>
		public static DialogResult Show(string strText, 
			string strCaption,
			string strButtonText1,
			string strButtonText2,
			string strButtonText3,
			MessageBoxIcon icon)
		{
			return Show(null, strText, strCaption, strButtonText1, strButtonText2, strButtonText3, icon);
		}


		/// <summary>
		/// 메시지 박스 보이기
		/// </summary>
		/// <param name="strText">입력 메시지</param>
		/// <param name="strCaption">입력 제목</param>
		/// <param name="icon">표시 아이콘</param>
		/// <returns>누른 버튼의 DialogResult</returns>
		public static DialogResult Show(string strText, 
			string strCaption,
			string strButtonText1,
			string strButtonText2,
			MessageBoxIcon icon)
		{
			return Show(null, strText, strCaption, strButtonText1, strButtonText2, null, icon);
		}


		/// <summary>
		/// 메시지 박스 보이기
		/// </summary>
		/// <param name="strText">입력 메시지</param>
		/// <param name="strCaption">입력 제목</param>
		/// <returns>누른 버튼의 DialogResult</returns>
		public static DialogResult Show(string strText, 
			string strCaption,
			string strButtonText1,
			string strButtonText2,
			string strButtonText3)
		{
			return Show(null, strText, strCaption, strButtonText1, strButtonText2, strButtonText3);
		}


		/// <summary>
		/// 메시지 박스 보이기
		/// </summary>
		/// <param name="strText">입력 메시지</param>
		/// <param name="strCaption">입력 제목</param>
		/// <returns>누른 버튼의 DialogResult</returns>
		public static DialogResult Show(string strText, 
			string strCaption,
			string strButtonText1,
			string strButtonText2)
		{
			return Show(null, strText, strCaption, strButtonText1, strButtonText2, null);
		}


		/// <summary>
		/// 메시지 박스 보이기
		/// </summary>
		/// <param name="strText">입력 메시지</param>
		/// <param name="strCaption">입력 제목</param>
		/// <param name="icon">표시 아이콘</param>
		/// <returns>누른 버튼의 DialogResult</returns>
		public static DialogResult Show(string strText, 
			string strCaption,
			string strButtonText1,
			MessageBoxIcon icon)
		{
			return Show(null, strText, strCaption, strButtonText1, null, null, icon);
		}


		/// <summary>
		/// 메시지 박스 보이기
		/// </summary>
		/// <param name="strText">입력 메시지</param>
		/// <param name="strCaption">입력 제목</param>
		/// <returns>누른 버튼의 DialogResult</returns>
		public static DialogResult Show(string strText, 
			string strCaption,
			string strButtonText1)
		{
			return Show(null, strText, strCaption, strButtonText1, null, null);
		}


		/// <summary>
		/// 메시지 박스 보이기
		/// </summary>
		/// <param name="strText">입력 메시지</param>
		/// <param name="strCaption">입력 제목</param>
		/// <param name="buttons">표시 버튼</param>
		/// <param name="icon">표시 아이콘</param>
		/// <returns>누른 버튼의 DialogResult</returns>
		public static DialogResult ShowDuration(int closeDuration, 
		                                        string strText, 
		                                        string strCaption,
		                                        MessageBoxButtons buttons,
		                                        MessageBoxIcon icon)
		{
			return ShowDuration(null, closeDuration, strText, strCaption, buttons, icon);
		}
		/// <summary>
		/// 메시지 박스 보이기
		/// </summary>
		/// <param name="strText">입력 메시지</param>
		/// <param name="strCaption">입력 제목</param>
		/// <param name="buttons">표시 버튼</param>
		/// <param name="icon">표시 아이콘</param>
		/// <returns>누른 버튼의 DialogResult</returns>
		public static DialogResult Show(string strText, 
		                                string strCaption,
		                                MessageBoxButtons buttons,
		                                MessageBoxIcon icon)
		{
			return Show(null, strText, strCaption, buttons, icon);
		}


		/// <summary>
		/// 메시지 박스 보이기
		/// </summary>
		/// <param name="strText">입력 메시지</param>
		/// <param name="strCaption">입력 제목</param>
		/// <param name="buttons">표시 버튼</param>
		/// <returns>누른 버튼의 DialogResult</returns>
		public static DialogResult Show(string strText, 
		                                string strCaption,
		                                MessageBoxButtons buttons)
		{
			return Show(null, strText, strCaption, buttons);
		}


		/// <summary>
		/// 메시지 박스 보이기
		/// </summary>
		/// <param name="strText">입력 메시지</param>
		/// <param name="strCaption">입력 제목</param>
		/// <param name="buttons">표시 버튼</param>
		/// <param name="icon">표시 아이콘</param>
		/// <returns>누른 버튼의 DialogResult</returns>
		public static DialogResult Show(string strText, 
		                                string strCaption,
		                                MessageBoxButtons buttons,
		                                MessageBoxIcon icon,
		                                MessageBoxDefaultButton Default)
		{
			return Show(null, strText, strCaption, buttons, icon, Default);
		}


		/// <summary>
		/// 메시지 박스 보이기
		/// </summary>
		/// <param name="strText">입력 메시지</param>
		/// <param name="strCaption">입력 제목</param>
		/// <param name="buttons">표시 버튼</param>
		/// <returns>누른 버튼의 DialogResult</returns>
		public static DialogResult Show(string strText, 
		                                string strCaption,
		                                MessageBoxButtons buttons,
		                                MessageBoxDefaultButton Default)
		{
			return Show(null, strText, strCaption, buttons, MessageBoxIcon.None, Default);
		}


		public static DialogResult ShowDuration(int closeDuration, 
		                                        string strText, 
		                                        string strCaption,
		                                        MessageBoxIcon icon)
		{
			return ShowDuration(null, closeDuration, strText, strCaption, MessageBoxButtons.OK, icon);
		}


		public static DialogResult Show(string strText, 
		                                string strCaption,
		                                MessageBoxIcon icon)
		{
			return Show(null, strText, strCaption, MessageBoxButtons.OK, icon);
		}


		public static DialogResult Show(string strText, 
		                                string strCaption)
		{
			// The cast to Form picks the owner overload; null alone would be ambiguous between the
			// string overloads.
			return Show((Form)null, strText, strCaption);
		}


		public static DialogResult Show(string strText)
		{
			return Show((Form)null, strText);
		}
		#endregion
	}
}
