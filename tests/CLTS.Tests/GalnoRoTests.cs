/*
 * Tests the GalnoRo helpers: required-field and numeric checks, conversions that fall back to a
 * default, the logger event, and registry round trips under the current user. Warnings are modal,
 * so calls that raise one run inside Modal.Answer, and the list it returns holds the box texts the
 * test checks.
 */
using System.Windows.Forms;
using Microsoft.Win32;
using GalnoRo;
using Xunit;

namespace CLTS.Tests
{
	public class GalnoRoTests
	{
		[Fact]
		public void RequiredFieldPassesFilledInputAndWarnsOnBlank()
		{
			TextBox txt = new TextBox();
			txt.Text = "HC1234";
			Assert.True(DataValidate.IsNullValidate(txt, "입력", "CLTS"));

			bool result = true;
			// A text of only spaces counts as empty, so the check fails and raises exactly this
			// one warning.
			var seen = Modal.Answer(DialogResult.OK, () => result = DataValidate.IsNullValidate("   ", "코일번호를 입력하세요", "CLTS"));
			Assert.False(result);
			Assert.Equal(new[] { "코일번호를 입력하세요" }, seen);
		}

		[Fact]
		public void RequiredComboBoxAndNumericUpDown()
		{
			ComboBox cbo = new ComboBox();
			cbo.Text = "A";
			Assert.True(DataValidate.IsNullValidate(cbo, "선택", "CLTS"));

			NumericUpDown nud = new NumericUpDown();
			bool result = true;
			// A new NumericUpDown is expected to fail the check and raise one warning.
			var seen = Modal.Answer(DialogResult.OK, () => result = DataValidate.IsNullValidate(nud, "수량", "CLTS"));
			Assert.False(result);
			Assert.Single(seen);
		}

		[Fact]
		public void NumericCheckFollowsBlankRuleAndFirstCharacterRule()
		{
			Assert.True(DataValidate.IsNumericValidate("-12.5", false, "숫자", "CLTS"));
			// When the second argument is true, a lone space passes; the empty string with false
			// fails.
			Assert.True(DataValidate.IsNumericValidate(" ", true, "숫자", "CLTS"));

			bool blank = true, letter = true, tail = true;
			var seen = Modal.Answer(DialogResult.OK, () =>
			{
				blank = DataValidate.IsNumericValidate("", false, "숫자", "CLTS");
				// x12 fails on its first character and 12x on a later one. seen[1] is the warning
				// from the x12 call, the second of the three.
				letter = DataValidate.IsNumericValidate("x12", true, "숫자", "CLTS");
				tail = DataValidate.IsNumericValidate("12x", true, "숫자", "CLTS");
			});
			Assert.False(blank);
			Assert.False(letter);
			Assert.False(tail);
			Assert.Equal(3, seen.Count);
			Assert.Equal("숫자", seen[1]);
		}

		[Fact]
		public void ConversionsKeepDefaultsOnBadText()
		{
			DataValidate dv = new DataValidate();
			Assert.Equal(1500, dv.IsIntegerFormat("1500"));
			// 2.5 gives 2, while unparsable text gives the default: 0 when none is passed, 9 here.
			Assert.Equal(2, dv.IsIntegerFormat("2.5"));
			Assert.Equal(0, dv.IsIntegerFormat("abc"));
			Assert.Equal(9, dv.IsIntegerFormat("12x", 9));
			Assert.Equal(7.5, dv.IsDoubleFormat(null, 7.5));
			Assert.Equal(-3.25, dv.IsDoubleFormat("-3.25"));
		}

		[Fact]
		public void LoggerHandsMessageToSubscriber()
		{
			Logger logger = new Logger();
			logger.Write(this, "구독자 없음");

			object sender = null;
			string received = null;
			logger.OnLoggableEvent += delegate(object o, LogInfoEventArgs e) { sender = o; received = e.Message; };
			logger.Write(this, "크레인 작업 시작");
			Assert.Same(this, sender);
			Assert.Equal("크레인 작업 시작", received);
		}

		[Fact]
		public void RegistryValueWrittenAndReadBackAndMissingPathGivesDefault()
		{
			// A fresh GUID in the path keeps each run from reading values left by an earlier one.
			// A value name missing from an existing key also gives the default.
			string path = "Software\\GalnoRoTests\\" + System.Guid.NewGuid().ToString("N") + "\\Crane";
			Assert.Equal("없음", RegistryInfo.RegistryRead(Registry.CurrentUser, path, "CraneNo", "없음"));

			RegistryInfo.RegistryWrite(Registry.CurrentUser, path, "CraneNo", "HFCRF2");
			Assert.Equal("HFCRF2", RegistryInfo.RegistryRead(Registry.CurrentUser, path, "CraneNo", "없음"));
			Assert.Equal("기본", RegistryInfo.RegistryRead(Registry.CurrentUser, path, "Other", "기본"));
		}
	}
}
