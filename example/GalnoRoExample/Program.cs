/*
 * Runs the GalnoRo helpers once from a console program and prints each result instead of asserting
 * it. The helpers are a required-field check on a filled TextBox, a numeric check with two
 * conversions, a logger with one subscriber, and a registry value written under the current user
 * and read back.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;
using GalnoRo;

namespace GalnoRoExample
{
	/// <summary>
	/// GalnoRo 라이브러리 사용 예제
	/// </summary>
	class Program
	{
		static void Main()
		{
			// 필수 입력 확인 (값이 있으므로 경고창 없음)
			TextBox txtCoil = new TextBox();
			txtCoil.Text = "HC1234";
			Console.WriteLine("필수 입력 [" + txtCoil.Text + "] : " + DataValidate.IsNullValidate(txtCoil, "코일번호를 입력하세요", "CLTS"));

			// 숫자 확인과 변환
			DataValidate dv = new DataValidate();
			Console.WriteLine("숫자 확인 [12.5] : " + DataValidate.IsNumericValidate("12.5", false, "숫자를 입력하세요", "CLTS"));
			Console.WriteLine("정수 변환 [1500] : " + dv.IsIntegerFormat("1500"));
			Console.WriteLine("실수 변환 [abc], 기본값 7.5 : " + dv.IsDoubleFormat("abc", 7.5));

			// 로그 구독
			Logger logger = new Logger();
			// The handler has to be attached before Write, or the message below is not printed.
			logger.OnLoggableEvent += delegate(object o, LogInfoEventArgs e)
			{
				Console.WriteLine("로그 수신 : " + e.Message);
			};
			logger.Write(null, "크레인 작업 시작");

			// 레지스트리 쓰기, 읽기
			RegistryInfo.RegistryWrite(Registry.CurrentUser, "Software\\GalnoRo\\Example", "CraneNo", "HFCRF2");
			Console.WriteLine("레지스트리 읽기 : " + RegistryInfo.RegistryRead(Registry.CurrentUser, "Software\\GalnoRo\\Example", "CraneNo", "없음"));
		}
	}
}
