using System.Linq;
using System.Windows.Forms;
using Lanravan.Controls.UI;
using Lanravan.UI;
using Lanravan.UI.Controls;
using Xunit;

namespace Lanvitra.Tests.Part009
{
	[Collection("Part009 WinForms")]
	public class MessageBoxTests
	{
		private static Button ButtonOf(Form form, string text)
		{
			return Ui.Find<Button>(form, b => b.Text == text);
		}

		private static Label CloseLabel(Form form)
		{
			return form.Controls.OfType<TableLayoutPanel>().SelectMany(p => p.Controls.OfType<Label>()).Single(l => l.Name == "labelClose");
		}

		[Fact]
		public void MessageBoxReturnsTheButtonPressed()
		{
			Ui.Sta(() =>
			{
				Ui.WhenShown<MessageBoxExForm>(form => ButtonOf(form, "&Nein").PerformClick());

				DialogResult result = MessageBoxEx.Show("Buchung speichern?", "Frage", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

				Assert.Equal(DialogResult.No, result);
			});
		}

		[Fact]
		public void DefaultButtonHasTheFocusAndCustomButtonsAnswerOkYesNo()
		{
			Ui.Sta(() =>
			{
				bool bSecondFocused = false;
				Ui.WhenShown<MessageBoxExForm>(form =>
				{
					bSecondFocused = ButtonOf(form, "&Nein").Focused;
					ButtonOf(form, "A&bbrechen").PerformClick();
				});
				DialogResult result = MessageBoxEx.Show(null, "Weiter?", "Frage", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
				Assert.True(bSecondFocused);
				Assert.Equal(DialogResult.Cancel, result);

				Ui.WhenShown<MessageBoxExForm>(form => ButtonOf(form, "Verwerfen").PerformClick());
				result = MessageBoxEx.Show(null, "Änderungen?", "Frage", "Speichern", "Verwerfen", null);
				Assert.Equal(DialogResult.Yes, result);
			});
		}

		[Fact]
		public void EscapeAndTheCloseLabelCancel()
		{
			Ui.Sta(() =>
			{
				Ui.WhenShown<MessageBoxExForm>(form => Ui.Key(ButtonOf(form, "&OK"), Keys.Escape));
				Assert.Equal(DialogResult.Cancel, MessageBoxEx.Show("Text", "Titel", MessageBoxButtons.OKCancel, MessageBoxIcon.Information));

				Ui.WhenShown<MessageBoxExForm>(form => Ui.Click(CloseLabel(form)));
				Assert.Equal(DialogResult.Cancel, MessageBoxEx.Show("Text", "Titel", MessageBoxButtons.OKCancel, MessageBoxIcon.Information));
			});
		}

		[Fact]
		public void CountdownHoldsTheBoxOpenUntilItHasRunOut()
		{
			Ui.Sta(() =>
			{
				string strCaption = null;
				bool bEnabled = true;
				bool bOpenAfterEscape = false;
				Ui.WhenShown<MessageBoxExForm>(form =>
				{
					Button ok = ButtonOf(form, "2");
					strCaption = ok.Text;
					bEnabled = ok.Enabled;
					Ui.Key(ok, Keys.Escape);
					Ui.Click(CloseLabel(form));
					bOpenAfterEscape = form.Visible;

					// Once the countdown has run out the caption comes back and OK closes.
					Timer wait = new Timer { Interval = 100 };
					wait.Tick += (s, e) =>
					{
						Button button = form.Controls.OfType<Button>().Single();
						if (button.Enabled)
						{
							wait.Stop();
							button.PerformClick();
						}
					};
					wait.Start();
				});

				DialogResult result = MessageBoxEx.ShowDuration(2, "Bitte lesen", "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

				Assert.Equal("2", strCaption);
				Assert.False(bEnabled);
				Assert.True(bOpenAfterEscape);
				Assert.Equal(DialogResult.OK, result);
			});
		}

		[Fact]
		public void InputBoxReturnsTheTextTyped()
		{
			Ui.Sta(() =>
			{
				Ui.WhenShown<InputMessageBoxExForm>(form =>
				{
					EnterToTabTextBox box = form.Controls.OfType<EnterToTabTextBox>().Single();
					Ui.Type(box, "Sommer 2026");
					ButtonOf(form, "&OK").PerformClick();
				});

				string strName = "alt";
				DialogResult result = InputMessageBoxEx.Show(null, ref strName, "Name des Filters:", "Filter speichern", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);

				Assert.Equal(DialogResult.OK, result);
				Assert.Equal("Sommer 2026", strName);
			});
		}

		[Fact]
		public void NumberBoxGivesNoNumberForDigitsBeyondTheIntRange()
		{
			Ui.Sta(() =>
			{
				Ui.WhenShown<InputMessageBoxExForm>(form =>
				{
					Ui.Type(form.Controls.OfType<EnterToTabTextBox>().Single(), "99999999999");
					ButtonOf(form, "A&bbrechen").PerformClick();
				});

				int? iAnzahl = 2;
				DialogResult result = InputMessageBoxEx.Show(null, ref iAnzahl, "Anzahl der Kopien:", "Drucken", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);

				Assert.Equal(DialogResult.Cancel, result);
				Assert.Null(iAnzahl);

				// The same with the button texts of the caller.
				Ui.WhenShown<InputMessageBoxExForm>(form =>
				{
					Ui.Type(form.Controls.OfType<EnterToTabTextBox>().Single(), "99999999999");
					ButtonOf(form, "Verwerfen").PerformClick();
				});

				iAnzahl = 2;
				result = InputMessageBoxEx.Show(null, ref iAnzahl, "Anzahl der Kopien:", "Drucken", "Drucken", "Verwerfen", null);

				Assert.Equal(DialogResult.Yes, result);
				Assert.Null(iAnzahl);
			});
		}

		[Fact]
		public void DialogClosesOnEscapeOnlyWhenClosingIsAllowed()
		{
			Ui.Sta(() =>
			{
				Dialog dialog = new Dialog { Text = "Konten" };
				Assert.Equal("Konten", dialog.Controls.OfType<TableLayoutPanel>().SelectMany(p => p.Controls.OfType<Label>()).Single(l => l.Name == "labelTitle").Text);

				bool bOpenWhileNotAllowed = false;
				Ui.WhenShown<Dialog>(form =>
				{
					form.CloseAllowed = false;
					Ui.Key(form, Keys.Escape);
					Ui.Click(form.CloseButton);
					bOpenWhileNotAllowed = form.Visible;

					form.CloseAllowed = true;
					Ui.Key(form, Keys.Escape);
				});

				Assert.Equal(DialogResult.Cancel, dialog.ShowDialog());
				Assert.True(bOpenWhileNotAllowed);
			});
		}
	}
}
