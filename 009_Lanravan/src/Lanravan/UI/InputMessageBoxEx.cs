/*
 * Shows a modal input dialog built on InputMessageBoxExForm and hands the edited value back
 * through a ref parameter, either as a string or as a nullable int. Each short overload fills in a
 * default and forwards the call until one of four core methods runs: a text core and a number core
 * for standard MessageBoxButtons, and a text core and a number core for custom button texts. A
 * core method creates a new form in the shared static field, copies the value and display options
 * in, blocks on ShowDialog, reads the value back, disposes the form and reactivates the owner when
 * one was given. The number cores open the form with its digit-only key filter and convert the
 * value to text going in and back to int? coming out.
 */
using System;
using System.Windows.Forms;

namespace Lanravan.UI
{
	/// <summary>
	/// Abstract and made only of static members, so callers use it through the Show overloads
	/// without creating an instance.
	/// </summary>
	public abstract class InputMessageBoxEx
	{
		#region 클래스 인스턴스 선언
		/// <summary>
		/// Shared by all four core methods: it holds the form of the latest call, and once that
		/// call has returned it refers to a form that has already been disposed.
		/// </summary>
		private static Lanravan.UI.InputMessageBoxExForm m_hForm;
		#endregion

		#region 입력 메시지 박스 보이기
		/// <summary>
		/// 입력 메시지 박스 보이기
		/// </summary>
		/// <param name="hOwner">호출 폼</param>
		/// <param name="strInputValue">표시 문자열</param>
		/// <param name="strText">입력 메시지</param>
		/// <param name="strCaption">입력 제목</param>
		/// <param name="buttons">표시 버튼</param>
		/// <param name="icon">표시 아이콘</param>
		/// <returns>Button1 : OK(Yes) 버튼, Button2 : Cancel(No) 버튼</returns>
		public static DialogResult Show(Form hOwner, 
			                              ref string strInputValue, 
			                              string strText, 
			                              string strCaption,
			                              MessageBoxButtons buttons,
			                              MessageBoxIcon icon)
		{
			// The earlier form was disposed once it closed; clearing the reference only drops it,
			// the next line replaces it in any case.
			if (m_hForm != null)
			{
				m_hForm = null;
			}

			// The string cores leave numOnly at its default of false, so the text box accepts any
			// character; the owner is passed straight to the form's constructor.
			m_hForm = new InputMessageBoxExForm(hOwner);

			// The caller's current value goes into the text box before the dialog opens, and the
			// form's Shown handler then focuses the box and selects all of its text, so typing
			// replaces the value.
			m_hForm.InputValue = strInputValue;
			m_hForm.Message = strText;
			m_hForm.Caption = strCaption;
			// Buttons picks a standard button set here; the custom-text core sets ButtonText1 to
			// ButtonText3 instead and never sets Buttons.
			m_hForm.Buttons = buttons;
			m_hForm.Icon = icon;

			// Blocks until the form closes; its DialogResult is handed back to the caller
			// unchanged.
			DialogResult dr = m_hForm.ShowDialog();

			// The text is written back whichever button closed the dialog, so after Cancel the ref
			// variable still holds what was typed; callers decide from dr whether to use it.
			strInputValue = m_hForm.InputValue;
			// InputValue reads the text box directly, so the value is taken before Dispose
			// releases the form and its controls.
			m_hForm.Dispose();

			// With no owner, as in every ownerless overload below, the reactivation step is
			// skipped.
			if (hOwner != null)
			{
				// Brings the calling form back to the front once the modal dialog has gone.
				hOwner.Activate();
			}

			return dr;
		}


		/// <summary>
		/// Core for custom captions: the same create, show, read back and dispose sequence as
		/// above, but the buttons come from up to three texts rather than from a MessageBoxButtons
		/// value.
		/// </summary>
		public static DialogResult Show(Form hOwner,
																		ref string strInputValue, 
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

			m_hForm = new InputMessageBoxExForm(hOwner);

			m_hForm.InputValue = strInputValue;
			m_hForm.Message = strText;
			m_hForm.Caption = strCaption;
			// Texts are passed on exactly as given, including null; the shorter overloads supply
			// null for each button they leave out, and the form decides how a null text is shown.
			m_hForm.ButtonText1 = strButtonText1;
			m_hForm.ButtonText2 = strButtonText2;
			m_hForm.ButtonText3 = strButtonText3;
			m_hForm.Icon = icon;

			DialogResult dr = m_hForm.ShowDialog();

			strInputValue = m_hForm.InputValue;
			m_hForm.Dispose();

			if (hOwner != null)
			{
				hOwner.Activate();
			}

			return dr;
		}


		public static DialogResult Show(Form hOwner, 
		                                ref string strInputValue, 
		                                string strText, 
		                                string strCaption,
		                                string strButtonText1,
		                                string strButtonText2,
		                                string strButtonText3)
		{
			// Without an icon argument, the icon defaults to MessageBoxIcon.None.
			return Show(hOwner, ref strInputValue, strText, strCaption, strButtonText1, strButtonText2, strButtonText3, MessageBoxIcon.None);
		}


		public static DialogResult Show(Form hOwner, 
		                                ref string strInputValue, 
		                                string strText, 
		                                string strCaption,
		                                string strButtonText1,
		                                string strButtonText2,
		                                MessageBoxIcon icon)
		{
			// Two button texts: the third is passed as null.
			return Show(hOwner, ref strInputValue, strText, strCaption, strButtonText1, strButtonText2, null, icon);
		}


		public static DialogResult Show(Form hOwner, 
		                                ref string strInputValue, 
		                                string strText, 
		                                string strCaption,
		                                string strButtonText1,
		                                MessageBoxIcon icon)
		{
			// One button text: the second and third are both passed as null.
			return Show(hOwner, ref strInputValue, strText, strCaption, strButtonText1, null, null, icon);
		}


		public static DialogResult Show(Form hOwner, 
		                                ref string strInputValue, 
		                                string strText, 
		                                string strCaption,
		                                string strButtonText1,
		                                string strButtonText2)
		{
			// No icon: the call goes through the three-text overload with a null third text, and
			// that overload then adds MessageBoxIcon.None.
			return Show(hOwner, ref strInputValue, strText, strCaption, strButtonText1, strButtonText2, null);
		}


		public static DialogResult Show(Form hOwner, 
		                                ref string strInputValue, 
		                                string strText, 
		                                string strCaption,
		                                string strButtonText1)
		{
			// A null cannot convert to MessageBoxIcon, so this call resolves to the three-text
			// overload above, which then supplies the icon.
			return Show(hOwner, ref strInputValue, strText, strCaption, strButtonText1, null, null);
		}


		public static DialogResult Show(Form hOwner, 
		                                ref string strInputValue, 
		                                string strText, 
		                                string strCaption,
		                                MessageBoxButtons buttons)
		{
			// Standard buttons without an icon use MessageBoxIcon.None.
			return Show(hOwner, ref strInputValue, strText, strCaption, buttons, MessageBoxIcon.None);
		}


		public static DialogResult Show(Form hOwner, 
		                                ref string strInputValue, 
		                                string strText, 
		                                string strCaption,
		                                MessageBoxIcon icon)
		{
			// An icon with no buttons argument gets a single OK button.
			return Show(hOwner, ref strInputValue, strText, strCaption, MessageBoxButtons.OK, icon);
		}


		public static DialogResult Show(Form hOwner, 
		                                ref string strInputValue, 
		                                string strText, 
		                                string strCaption)
		{
			return Show(hOwner, ref strInputValue, strText, strCaption, MessageBoxIcon.None);
		}


		public static DialogResult Show(Form hOwner, 
		                                ref string strInputValue, 
		                                string strText)
		{
			// For example, Show(owner, ref s, "Name?") runs with caption "", then icon None, then
			// buttons OK, and reaches the first core with those defaults.
			return Show(hOwner, ref strInputValue, strText, "");
		}



		/// <summary>
		/// The ownerless overloads pass null as the owner, so the form constructor receives null
		/// and the Activate step in the core is skipped.
		/// </summary>
		public static DialogResult Show(ref string strInputValue, 
		                                string strText, 
		                                string strCaption,
		                                string strButtonText1,
		                                string strButtonText2,
		                                string strButtonText3,
																		MessageBoxIcon icon)
		{
			return Show(null, ref strInputValue, strText, strCaption, strButtonText1, strButtonText2, strButtonText3, icon);
		}


		public static DialogResult Show(ref string strInputValue, 
		                                string strText, 
		                                string strCaption,
		                                string strButtonText1,
		                                string strButtonText2,
		                                MessageBoxIcon icon)
		{
			return Show(null, ref strInputValue, strText, strCaption, strButtonText1, strButtonText2, null, icon);
		}


		public static DialogResult Show(ref string strInputValue, 
		                                string strText, 
		                                string strCaption,
		                                string strButtonText1,
		                                string strButtonText2,
		                                string strButtonText3)
		{
			// The leading null fills the owner parameter and not the value, so this call resolves
			// to the owner-taking three-text overload.
			return Show(null, ref strInputValue, strText, strCaption, strButtonText1, strButtonText2, strButtonText3);
		}


		public static DialogResult Show(ref string strInputValue, 
		                                string strText, 
		                                string strCaption,
		                                string strButtonText1,
		                                string strButtonText2)
		{
			return Show(null, ref strInputValue, strText, strCaption, strButtonText1, strButtonText2, null);
		}


		public static DialogResult Show(ref string strInputValue, 
		                                string strText, 
		                                string strCaption,
		                                string strButtonText1,
		                                MessageBoxIcon icon)
		{
			return Show(null, ref strInputValue, strText, strCaption, strButtonText1, null, null, icon);
		}


		public static DialogResult Show(ref string strInputValue, 
		                                string strText, 
		                                string strCaption,
		                                string strButtonText1)
		{
			return Show(null, ref strInputValue, strText, strCaption, strButtonText1, null, null);
		}


		public static DialogResult Show(ref string strInputValue, 
		                                string strText, 
		                                string strCaption,
		                                MessageBoxButtons buttons,
		                                MessageBoxIcon icon)
		{
			return Show(null, ref strInputValue, strText, strCaption, buttons, icon);
		}


		public static DialogResult Show(ref string strInputValue, 
		                                string strText, 
		                                string strCaption,
		                                MessageBoxButtons buttons)
		{
			return Show(null, ref strInputValue, strText, strCaption, buttons);
		}


		public static DialogResult Show(ref string strInputValue, 
		                                string strText, 
		                                string strCaption,
		                                MessageBoxIcon icon)
		{
			return Show(null, ref strInputValue, strText, strCaption, icon);
		}


		public static DialogResult Show(ref string strInputValue, 
		                                string strText, 
		                                string strCaption)
		{
			return Show(null, ref strInputValue, strText, strCaption);
		}


		public static DialogResult Show(ref string strInputValue, 
		                                string strText)
		{
			// Shortest string form: no owner, caption "", no icon and a single OK button.
			return Show(null, ref strInputValue, strText);
		}





		/// <summary>
		/// 입력 메시지 박스 보이기
		/// </summary>
		/// <param name="hOwner">호출 폼</param>
		/// <param name="iInputValue">표시 숫자</param>
		/// <param name="strText">입력 메시지</param>
		/// <param name="strCaption">입력 제목</param>
		/// <param name="buttons">표시 버튼</param>
		/// <param name="icon">표시 아이콘</param>
		/// <returns>Button1 : OK(Yes) 버튼, Button2 : Cancel(No) 버튼</returns>
		public static DialogResult Show(Form hOwner, 
			ref int? iInputValue, 
			string strText, 
			string strCaption,
			MessageBoxButtons buttons,
			MessageBoxIcon icon)
		{
			if (m_hForm != null)
			{
				m_hForm = null;
			}

			// Passing true installs the form's key filter, which lets only digits and control keys
			// such as Backspace through, so a minus sign or a decimal point cannot be typed.
			m_hForm = new InputMessageBoxExForm(hOwner, true);

			// Convert.ToString turns null into "" and 42 into "42", so a missing number shows as
			// an empty box.
			m_hForm.InputValue = Convert.ToString(iInputValue);
			m_hForm.Message = strText;
			m_hForm.Caption = strCaption;
			m_hForm.Buttons = buttons;
			m_hForm.Icon = icon;

			// Blocks until the form closes; the number is converted back below whichever button
			// was pressed.
			DialogResult dr = m_hForm.ShowDialog();

			// Blank or whitespace-only text gives null; otherwise the text is parsed, so "123"
			// gives 123. Text outside the int range, which the typing filter cannot stop, gives
			// null as well.
			iInputValue = int.TryParse(m_hForm.InputValue, out int iValue) ? iValue : (int?)null;
			m_hForm.Dispose();
			if (hOwner != null)
			{
				hOwner.Activate();
			}

			return dr;
		}


		/// <summary>
		/// Number version of the custom-text core: the form gets the digit filter, and the value
		/// travels as text in both directions, as in the number core above.
		/// </summary>
		public static DialogResult Show(Form hOwner,
			ref int? iInputValue, 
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

			m_hForm = new InputMessageBoxExForm(hOwner, true);

			// A null value leaves the box empty, so the user starts from a blank entry.
			m_hForm.InputValue = Convert.ToString(iInputValue);
			m_hForm.Message = strText;
			m_hForm.Caption = strCaption;
			m_hForm.ButtonText1 = strButtonText1;
			m_hForm.ButtonText2 = strButtonText2;
			m_hForm.ButtonText3 = strButtonText3;
			m_hForm.Icon = icon;

			DialogResult dr = m_hForm.ShowDialog();

			// Parsed back whichever button was pressed, so the ref value can change even when the
			// dialog was cancelled; any text TryParse rejects leaves it null.
			iInputValue = int.TryParse(m_hForm.InputValue, out int iValue) ? iValue : (int?)null;
			m_hForm.Dispose();

			if (hOwner != null)
			{
				hOwner.Activate();
			}

			return dr;
		}


		public static DialogResult Show(Form hOwner, 
			ref int? iInputValue, 
			string strText, 
			string strCaption,
			string strButtonText1,
			string strButtonText2,
			string strButtonText3)
		{
			// Without an icon argument, the icon defaults to MessageBoxIcon.None.
			return Show(hOwner, ref iInputValue, strText, strCaption, strButtonText1, strButtonText2, strButtonText3, MessageBoxIcon.None);
		}


		public static DialogResult Show(Form hOwner, 
			ref int? iInputValue, 
			string strText, 
			string strCaption,
			string strButtonText1,
			string strButtonText2,
			MessageBoxIcon icon)
		{
			return Show(hOwner, ref iInputValue, strText, strCaption, strButtonText1, strButtonText2, null, icon);
		}


		public static DialogResult Show(Form hOwner, 
			ref int? iInputValue, 
			string strText, 
			string strCaption,
			string strButtonText1,
			MessageBoxIcon icon)
		{
			return Show(hOwner, ref iInputValue, strText, strCaption, strButtonText1, null, null, icon);
		}


		public static DialogResult Show(Form hOwner, 
			ref int? iInputValue, 
			string strText, 
			string strCaption,
			string strButtonText1,
			string strButtonText2)
		{
			// No icon: the null third text selects the three-text int overload, which then adds
			// MessageBoxIcon.None.
			return Show(hOwner, ref iInputValue, strText, strCaption, strButtonText1, strButtonText2, null);
		}


		public static DialogResult Show(Form hOwner, 
			ref int? iInputValue, 
			string strText, 
			string strCaption,
			string strButtonText1)
		{
			return Show(hOwner, ref iInputValue, strText, strCaption, strButtonText1, null, null);
		}


		public static DialogResult Show(Form hOwner, 
			ref int? iInputValue, 
			string strText, 
			string strCaption,
			MessageBoxButtons buttons)
		{
			return Show(hOwner, ref iInputValue, strText, strCaption, buttons, MessageBoxIcon.None);
		}


		public static DialogResult Show(Form hOwner, 
			ref int? iInputValue, 
			string strText, 
			string strCaption,
			MessageBoxIcon icon)
		{
			// An icon with no buttons argument gets a single OK button.
			return Show(hOwner, ref iInputValue, strText, strCaption, MessageBoxButtons.OK, icon);
		}


		public static DialogResult Show(Form hOwner, 
			ref int? iInputValue, 
			string strText, 
			string strCaption)
		{
			return Show(hOwner, ref iInputValue, strText, strCaption, MessageBoxIcon.None);
		}


		public static DialogResult Show(Form hOwner, 
			ref int? iInputValue, 
			string strText)
		{
			// Show(owner, ref n, "Count?") with n = 5 goes through caption "", icon None and
			// buttons OK, opens with "5" in the box, and sets n to null if the box is left empty.
			return Show(hOwner, ref iInputValue, strText, "");
		}



		/// <summary>
		/// The ownerless int overloads pass null as the owner, so no form is reactivated
		/// afterwards.
		/// </summary>
		public static DialogResult Show(ref int? iInputValue, 
			string strText, 
			string strCaption,
			string strButtonText1,
			string strButtonText2,
			string strButtonText3,
			MessageBoxIcon icon)
		{
			return Show(null, ref iInputValue, strText, strCaption, strButtonText1, strButtonText2, strButtonText3, icon);
		}


		public static DialogResult Show(ref int? iInputValue, 
			string strText, 
			string strCaption,
			string strButtonText1,
			string strButtonText2,
			MessageBoxIcon icon)
		{
			return Show(null, ref iInputValue, strText, strCaption, strButtonText1, strButtonText2, null, icon);
		}


		public static DialogResult Show(ref int? iInputValue, 
			string strText, 
			string strCaption,
			string strButtonText1,
			string strButtonText2,
			string strButtonText3)
		{
			return Show(null, ref iInputValue, strText, strCaption, strButtonText1, strButtonText2, strButtonText3);
		}


		public static DialogResult Show(ref int? iInputValue, 
			string strText, 
			string strCaption,
			string strButtonText1,
			string strButtonText2)
		{
			return Show(null, ref iInputValue, strText, strCaption, strButtonText1, strButtonText2, null);
		}


		public static DialogResult Show(ref int? iInputValue, 
			string strText, 
			string strCaption,
			string strButtonText1,
			MessageBoxIcon icon)
		{
			return Show(null, ref iInputValue, strText, strCaption, strButtonText1, null, null, icon);
		}


		public static DialogResult Show(ref int? iInputValue, 
			string strText, 
			string strCaption,
			string strButtonText1)
		{
			return Show(null, ref iInputValue, strText, strCaption, strButtonText1, null, null);
		}


		public static DialogResult Show(ref int? iInputValue, 
			string strText, 
			string strCaption,
			MessageBoxButtons buttons,
			MessageBoxIcon icon)
		{
			return Show(null, ref iInputValue, strText, strCaption, buttons, icon);
		}


		public static DialogResult Show(ref int? iInputValue, 
			string strText, 
			string strCaption,
			MessageBoxButtons buttons)
		{
			return Show(null, ref iInputValue, strText, strCaption, buttons);
		}


		public static DialogResult Show(ref int? iInputValue, 
			string strText, 
			string strCaption,
			MessageBoxIcon icon)
		{
			return Show(null, ref iInputValue, strText, strCaption, icon);
		}


		public static DialogResult Show(ref int? iInputValue, 
			string strText, 
			string strCaption)
		{
			return Show(null, ref iInputValue, strText, strCaption);
		}


		public static DialogResult Show(ref int? iInputValue, 
			string strText)
		{
			// Shortest number form: no owner, caption "", no icon and a single OK button.
			return Show(null, ref iInputValue, strText);
		}
		#endregion
	}
}
