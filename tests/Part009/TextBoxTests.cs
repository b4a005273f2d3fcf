using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Lanravan.UI.Controls;
using Xunit;

namespace Lanvitra.Tests.Part009
{
	[Collection("Part009 WinForms")]
	public class TextBoxTests
	{
		[Fact]
		public void DateTypedAs_1_2_26_BecomesThatDate()
		{
			Ui.Sta(() =>
			{
				DateTextBox box = new DateTextBox();
				TextBox next = new TextBox();
				Ui.Show(box, next);

				Ui.Type(box, "1.2.26x");
				Assert.Equal("1.2.26", box.Text);
				next.Select();

				Assert.Equal(new DateTime(2026, 2, 1), box.Value);
				Assert.Equal("01.02.2026", box.Text);
			});
		}

		[Theory]
		[InlineData("5", "05.06.2024")]
		[InlineData("0503", "05.03.2024")]
		[InlineData("050325", "05.03.2025")]
		[InlineData("5.3", "05.03.2024")]
		[InlineData("+3", "13.06.2024")]
		[InlineData("-10", "31.05.2024")]
		public void DateShortFormsAreReadAgainstTheReferenceDate(string typed, string expected)
		{
			Ui.Sta(() =>
			{
				DateTextBox box = new DateTextBox { ReferenceDate = new DateTime(2024, 6, 10) };
				TextBox next = new TextBox();
				Ui.Show(box, next);

				Ui.Type(box, typed);
				next.Select();

				Assert.Equal(DateTime.ParseExact(expected, "dd.MM.yyyy", null), box.Value);
			});
		}

		[Fact]
		public void DateBefore2000KeepsItsCenturyWhenTheBoxIsEnteredAndLeft()
		{
			Ui.Sta(() =>
			{
				DateTextBox box = new DateTextBox { Value = new DateTime(1999, 12, 13) };
				TextBox next = new TextBox();
				Ui.Show(box, next);

				next.Select();

				Assert.Equal(new DateTime(1999, 12, 13), box.Value);
			});
		}

		[Fact]
		public void AmountTypedInCentsModeIsReadAsCentsAndShownAsMoney()
		{
			Ui.Sta(() =>
			{
				UnitTextBox box = new UnitTextBox { EnteringCents = true, IsCurrency = true, Round = true, DecimalSeparator = ",", GroupSeparator = "." };
				TextBox next = new TextBox();
				Ui.Show(box, next);

				Ui.Type(box, "123456a");
				next.Select();
				Assert.Equal(1234.56m, box.Value);
				Assert.Equal("1.234,56", box.Text);

				// Back in the box, the amount is shown for typing over in cents.
				box.Select();
				Assert.Equal("123456", box.Text);
			});
		}

		[Theory]
		[InlineData(true, false, "5", "0.05")]
		[InlineData(true, false, "1,5", "1.5")]
		[InlineData(false, false, "12", "12")]
		[InlineData(false, false, "12,345", "12.345")]
		[InlineData(false, true, "12,345", "12.35")]
		public void AmountRules(bool enteringCents, bool round, string typed, string expected)
		{
			Ui.Sta(() =>
			{
				UnitTextBox box = new UnitTextBox { EnteringCents = enteringCents, Round = round, DecimalSeparator = ",", GroupSeparator = "." };
				TextBox next = new TextBox();
				Ui.Show(box, next);

				Ui.Type(box, typed);
				next.Select();

				Assert.Equal(Decimal.Parse(expected, System.Globalization.CultureInfo.InvariantCulture), box.Value);
			});
		}

		[Fact]
		public void AmountKeysFollowNummericsOnlyAllowNegativeAndUnit()
		{
			Ui.Sta(() =>
			{
				UnitTextBox whole = new UnitTextBox { EnteringCents = false, NummericsOnly = true, AllowNegative = true, DecimalSeparator = ",", GroupSeparator = "." };
				UnitTextBox negative = new UnitTextBox { EnteringCents = true, AllowNegative = true, IsCurrency = true, Round = true, DecimalSeparator = ",", GroupSeparator = "." };
				UnitTextBox positive = new UnitTextBox { EnteringCents = true, AllowNegative = false, DecimalSeparator = ",", GroupSeparator = "." };
				UnitTextBox percent = new UnitTextBox { EnteringCents = false, IsCurrency = true, Round = false, Unit = "%", DecimalSeparator = ",", GroupSeparator = "." };
				TextBox next = new TextBox();
				Ui.Show(whole, negative, positive, percent, next);

				Ui.Type(whole, "-1,5");
				negative.Select();
				Ui.Type(negative, "-1250");
				positive.Select();
				Ui.Type(positive, "-1250");
				percent.Select();
				Ui.Type(percent, "19");
				next.Select();

				Assert.Equal(15m, whole.Value);
				Assert.Equal(-12.50m, negative.Value);
				Assert.Equal("-12,50", negative.Text);
				Assert.Equal(12.50m, positive.Value);
				Assert.Equal("19,00 %", percent.Text);

				// The shown text, unit included, reads back as the same value.
				percent.Select();
				next.Select();
				Assert.Equal(19m, percent.Value);
			});
		}

		[Fact]
		public void AccountNumberIsShownWithItsNameAndSearchTextGoesToTheSearch()
		{
			Ui.Sta(() =>
			{
				SearchKontoTextBox box = new SearchKontoTextBox();
				TextBox next = new TextBox();
				List<string> searches = new List<string>();
				box.SearchEvent += (s, e) => searches.Add(e.text);
				Ui.Show(box, next);

				Ui.Type(box, "1000");
				next.Select();
				box.AppendText = "Kasse";
				Assert.Equal(1000, box.Value);
				Assert.Equal("1000: Kasse", box.Text);

				// Space over the whole text switches to search mode, where letters may be typed;
				// leaving hands the text to the search.
				box.Select();
				box.SelectAll();
				Ui.Key(box, Keys.Space);
				Assert.True(box.SearchMode);
				Ui.Type(box, "Bank");
				next.Select();

				Assert.Equal(new[] { "Bank" }, searches);
				Assert.False(box.SearchMode);

				// F2 searches for what is typed.
				box.Select();
				Ui.Type(box, "12");
				Ui.Key(box, Keys.F2);
				Assert.Equal(new[] { "Bank", "12" }, searches);
			});
		}

		[Fact]
		public void OverwriteAccountBoxMarksTheOldValueDeletedOnlyByDelete()
		{
			Ui.Sta(() =>
			{
				SearchKontoOverwriteTextBox box = new SearchKontoOverwriteTextBox { OldValue = "1200" };
				TextBox next = new TextBox();
				Ui.Show(box, next);

				// Entering and leaving the empty box leaves the old value unchanged (null).
				next.Select();
				Assert.Null(box.Text);
				Assert.Null(box.Value);

				// Delete on the empty box marks it deleted (""), and leaving keeps the mark.
				box.Select();
				Ui.Key(box, Keys.Delete);
				next.Select();
				Assert.Equal("", box.Text);

				// A new number replaces the old one.
				box.Select();
				Ui.Type(box, "1300");
				next.Select();
				Assert.Equal("1300", box.Text);
				Assert.Equal(1300, box.Value);
			});
		}
	}
}
