/*
 * Appends timestamped lines to text log files in a Log folder beside the executable, and turns
 * numeric codes into display text. Each Log…Write method builds a file name from a prefix, the
 * CLTS name, InitInfo's CR_NAME and the current day or hour, creates the folder when absent, then
 * opens, writes one line and closes the file on every call. The level-number LogWrite routes to
 * separate EVENT and ALARM files, and LogDel prunes files by last write time. EventMsg and
 * AlarmMsg push translated codes into three-slot histories kept in Common, while PlcCDMsgCode and
 * JobMessage build other display strings.
 */
using System;
using System.IO;

namespace CLTS
{
	/// <summary>
	/// 파일로그를 담당하는 클래스
	/// </summary>
	public class LogManage
	{
		/// <summary>
		/// Writers are created and closed inside each call, so none stays open between calls.
		/// Several methods reuse one field: sw4 serves PlcCDStat and TongIF, and sw5 serves
		/// PlcCDIF, Tong and LoadCell.
		/// </summary>
		StreamWriter sw1;
		StreamWriter sw2;
		StreamWriter sw3;
		StreamWriter sw4;
		StreamWriter sw5;
		StreamWriter sw6;
		StreamWriter sw7;

		/// <summary>
		/// Every writer and LogDel use this folder. The trailing separator lets a file name be
		/// appended directly.
		/// </summary>
		String strLogPath   = System.Windows.Forms.Application.StartupPath + "\\Log\\";
		private string strRFLogPath = System.Windows.Forms.Application.StartupPath + "\\Log\\RFID\\";
		private String LOGNAME = "CLTS";

		/// <summary>
		/// Supplies CR_NAME, which is embedded in most file names, so the same prefix yields a
		/// separate file per CR_NAME value.
		/// </summary>
		InitInfo initIn = new InitInfo();

		public LogManage()
        {
        }

		/// <summary>
		/// Writes to the daily general log. For task "A" and message "msg" the line is "[yyyy/MM/dd
		/// HH:mm:ss] -A  - msg", because PadRight(3) widens shorter task codes with spaces and
		/// leaves longer ones unchanged.
		/// </summary>
		public void LogWrite(string strTask, string strLogMsg)
		{
			try
			{
				// Checked on every call, so writing resumes even if the folder is removed while
				// the program runs.
				if(!Directory.Exists(strLogPath))
				{
					Directory.CreateDirectory(strLogPath);
				}

				// Only the date is in the name, so a new file starts at midnight and later calls
				// that day append to it.
				string strFile = LOGNAME + "_" + initIn.CR_NAME + " [" + string.Format("{0:yyyyMMdd}", DateTime.Now) + "].log";
				strFile = strLogPath + strFile;

				strTask = strTask.PadRight(3);
				strLogMsg = "[" + string.Format("{0:yyyy/MM/dd HH:mm:ss}", DateTime.Now) + "] -" + strTask + "- " + strLogMsg;
				// Append mode creates the file when it is absent. Encoding.Default is the platform
				// default encoding, so tools reading these files must use the same one.
				sw1 = new StreamWriter(strFile, true, System.Text.Encoding.Default);
				sw1.WriteLine(strLogMsg);
				sw1.Close();	
				
			}
			catch (Exception ex)
			{
				// Any failure, such as a null strTask or an unwritable path, ends here. Only the
				// stack trace reaches the console, and the caller cannot tell that the line was
				// lost.
				Console.WriteLine("Directory : " + ex.StackTrace);
			}
		}

		public void LogErrorWrite(string strTask, string strLogMsg)
		{
			try
			{
				if(!Directory.Exists(strLogPath))
				{
					Directory.CreateDirectory(strLogPath);
				}

				// Uses the same line format as LogWrite, but the Error prefix keeps these lines in
				// their own daily file.
				string strFile = "Error" + LOGNAME + "_" + initIn.CR_NAME + " [" + string.Format("{0:yyyyMMdd}", DateTime.Now) + "].log";
				strFile = strLogPath + strFile;

				strTask = strTask.PadRight(3);
				strLogMsg = "[" + string.Format("{0:yyyy/MM/dd HH:mm:ss}", DateTime.Now) + "] -" + strTask + "- " + strLogMsg;
				sw2 = new StreamWriter(strFile, true, System.Text.Encoding.Default);
				sw2.WriteLine(strLogMsg);
				sw2.Close();	
				
			}
			catch (Exception ex)
			{
				Console.WriteLine("Directory : " + ex.StackTrace);
			}
		}

		public void LogTcpIFWrite(string strTask, string strLogMsg)
		{
			try
			{
				if(!Directory.Exists(strLogPath))
				{
					Directory.CreateDirectory(strLogPath);
				}

				// The HH in the name gives a new file every hour. For example, calls at 14:59 and
				// 15:00 land in files whose names end in " 14].log" and " 15].log".
				string strFile = "TcpIF" + LOGNAME + "_" + initIn.CR_NAME + " [" + string.Format("{0:yyyyMMdd HH}", DateTime.Now) + "].log";
				strFile = strLogPath + strFile;

				strTask = strTask.PadRight(3);
				strLogMsg = "[" + string.Format("{0:yyyy/MM/dd HH:mm:ss}", DateTime.Now) + "] -" + strTask + "- " + strLogMsg;
				sw3 = new StreamWriter(strFile, true, System.Text.Encoding.Default);
				sw3.WriteLine(strLogMsg);
				sw3.Close();	
				
			}
			catch (Exception ex)
			{
				Console.WriteLine("Directory : " + ex.StackTrace);
			}
		}

		public void LogPlcCDStatWrite(string strTask, string strLogMsg)
		{
			try
			{
				if(!Directory.Exists(strLogPath))
				{
					Directory.CreateDirectory(strLogPath);
				}

				// Hourly file like the TcpIF log, with the PlcCDStat prefix.
				string strFile = "PlcCDStat" + LOGNAME + "_" + initIn.CR_NAME + " [" + string.Format("{0:yyyyMMdd HH}", DateTime.Now) + "].log";
				strFile = strLogPath + strFile;

				strTask = strTask.PadRight(3);
				strLogMsg = "[" + string.Format("{0:yyyy/MM/dd HH:mm:ss}", DateTime.Now) + "] -" + strTask + "- " + strLogMsg;
				sw4 = new StreamWriter(strFile, true, System.Text.Encoding.Default);
				sw4.WriteLine(strLogMsg);
				sw4.Close();	
				
			}
			catch (Exception ex)
			{
				Console.WriteLine("Directory : " + ex.StackTrace);
			}
		}

		public void LogPlcCDIFWrite(string strTask, string strLogMsg)
		{
			try
			{
				if(!Directory.Exists(strLogPath))
				{
					Directory.CreateDirectory(strLogPath);
				}

				// Daily file, unlike the hourly PlcCDStat log.
				string strFile = "PlcCDIF" + LOGNAME + "_" + initIn.CR_NAME + " [" + string.Format("{0:yyyyMMdd}", DateTime.Now) + "].log";
				strFile = strLogPath + strFile;

				strTask = strTask.PadRight(3);
				strLogMsg = "[" + string.Format("{0:yyyy/MM/dd HH:mm:ss}", DateTime.Now) + "] -" + strTask + "- " + strLogMsg;
				sw5 = new StreamWriter(strFile, true, System.Text.Encoding.Default);
				sw5.WriteLine(strLogMsg);
				sw5.Close();	
				
			}
			catch (Exception ex)
			{
				Console.WriteLine("Directory : " + ex.StackTrace);
			}
		}

		public void LogPlcSBIFWrite(string strTask, string strLogMsg)
		{
			try
			{
				if(!Directory.Exists(strLogPath))
				{
					Directory.CreateDirectory(strLogPath);
				}

				string strFile = "PlcSBIF" + LOGNAME + "_" + initIn.CR_NAME + " [" + string.Format("{0:yyyyMMdd}", DateTime.Now) + "].log";
				strFile = strLogPath + strFile;

				strTask = strTask.PadRight(3);
				strLogMsg = "[" + string.Format("{0:yyyy/MM/dd HH:mm:ss}", DateTime.Now) + "] -" + strTask + "- " + strLogMsg;
				sw6 = new StreamWriter(strFile, true, System.Text.Encoding.Default);
				sw6.WriteLine(strLogMsg);
				sw6.Close();	
				
			}
			catch (Exception ex)
			{
				Console.WriteLine("Directory : " + ex.StackTrace);
			}
		}

		public void LogTongIFWrite(string strTask, string strLogMsg)
		{
			try
			{
				if(!Directory.Exists(strLogPath))
				{
					Directory.CreateDirectory(strLogPath);
				}

				// Hourly file with the TongIF prefix, written through sw4, the same field
				// LogPlcCDStatWrite uses.
				string strFile = "TongIF" + LOGNAME + "_" + initIn.CR_NAME + " [" + string.Format("{0:yyyyMMdd HH}", DateTime.Now) + "].log";
				strFile = strLogPath + strFile;

				strTask = strTask.PadRight(3);
				strLogMsg = "[" + string.Format("{0:yyyy/MM/dd HH:mm:ss}", DateTime.Now) + "] -" + strTask + "- " + strLogMsg;
				sw4 = new StreamWriter(strFile, true, System.Text.Encoding.Default);
				sw4.WriteLine(strLogMsg);
				sw4.Close();	
				
			}
			catch (Exception ex)
			{
				Console.WriteLine("Directory : " + ex.StackTrace);
			}
		}

		public void LogTongWrite(string strTask, string strLogMsg)
		{
			try
			{
				if(!Directory.Exists(strLogPath))
				{
					Directory.CreateDirectory(strLogPath);
				}

				// Daily Tong file, written through sw5, which is shared with the PlcCDIF and
				// LoadCell logs.
				string strFile = "Tong" + LOGNAME + "_" + initIn.CR_NAME + " [" + string.Format("{0:yyyyMMdd}", DateTime.Now) + "].log";
				strFile = strLogPath + strFile;

				strTask = strTask.PadRight(3);
				strLogMsg = "[" + string.Format("{0:yyyy/MM/dd HH:mm:ss}", DateTime.Now) + "] -" + strTask + "- " + strLogMsg;
				sw5 = new StreamWriter(strFile, true, System.Text.Encoding.Default);
				sw5.WriteLine(strLogMsg);
				sw5.Close();	
				
			}
			catch (Exception ex)
			{
				Console.WriteLine("Directory : " + ex.StackTrace);
			}
		}

		public void LogLoadCellWrite(string strTask, string strLogMsg)
		{
			try
			{
				if(!Directory.Exists(strLogPath))
				{
					Directory.CreateDirectory(strLogPath);
				}

				// Hourly file with the Load prefix.
				string strFile = "Load" + LOGNAME + "_" + initIn.CR_NAME + " [" + string.Format("{0:yyyyMMdd HH}", DateTime.Now) + "].log";
				strFile = strLogPath + strFile;

				strTask = strTask.PadRight(3);
				strLogMsg = "[" + string.Format("{0:yyyy/MM/dd HH:mm:ss}", DateTime.Now) + "] -" + strTask + "- " + strLogMsg;
				sw5 = new StreamWriter(strFile, true, System.Text.Encoding.Default);
				sw5.WriteLine(strLogMsg);
				sw5.Close();	
				
			}
			catch (Exception ex)
			{
				Console.WriteLine("Directory : " + ex.StackTrace);
			}
		}

        
        #region 로그 LOG Write 처리 메소드
		/// <summary>
		/// Level 1 goes to the EVENT file. Every other value, including 0 and negatives, goes to
		/// the ALARM file.
		/// </summary>
		public void LogWrite(int intLogGu, String strTask, String strLogMsg)
		{
			if(intLogGu == 1)
				EventLog(strTask, strLogMsg);
			else
				AlarmLog(strTask, strLogMsg);
		}

		
		//일반로그남기기
		private void EventLog(String strTask, String strLogMsg)
		{
			// This local writer hides the sw1 field, so this path never touches the writer used by
			// the two-argument LogWrite.
			StreamWriter sw1;
			try
			{
				if(!Directory.Exists(strLogPath))
				{
					Directory.CreateDirectory(strLogPath);
				}

				// Unlike the other files, this name carries neither LOGNAME nor CR_NAME, so it
				// depends only on the date.
				String strFile = "EVENT[" + string.Format("{0:yyyyMMdd}", DateTime.Now) + "].log";
				strFile= strLogPath + strFile;

				strTask = strTask.PadRight(3);
				strLogMsg = "[" + string.Format("{0:yyyy/MM/dd HH:mm:ss}", DateTime.Now) + "] -" + strTask + "- " + strLogMsg;
				sw1 = new StreamWriter(strFile, true,System.Text.Encoding.Default);
				sw1.WriteLine(strLogMsg);
				sw1.Close();	
			}
			catch (Exception ex)
			{
				Console.WriteLine("Directory : " + ex.StackTrace);
			}
		}

		//알람로그남기기
		private void AlarmLog(String strTask, String strLogMsg)
		{
			StreamWriter sw1;
			try
			{
				if(!Directory.Exists(strLogPath))
				{
					Directory.CreateDirectory(strLogPath);
				}

				// Daily ALARM file, named only by date like the EVENT file.
				String strFile = "ALARM[" + string.Format("{0:yyyyMMdd}", DateTime.Now) + "].log";
				strFile= strLogPath + strFile;

				strTask = strTask.PadRight(3);
				strLogMsg = "[" + string.Format("{0:yyyy/MM/dd HH:mm:ss}", DateTime.Now) + "] -" + strTask + "- " + strLogMsg;
				sw1 = new StreamWriter(strFile, true,System.Text.Encoding.Default);
				sw1.WriteLine(strLogMsg);
				sw1.Close();	
			}
			catch (Exception ex)
			{
				Console.WriteLine("Directory : " + ex.StackTrace);
			}
		}

		/// <summary>
		/// delDay is added to the current time, so it must be negative to keep recent files. With
		/// -30, every file last written more than 30 days ago is deleted; with 0, every file
		/// written before now is deleted.
		/// </summary>
		public void LogDel(int delDay)
		{
			DateTime DelDate = DateTime.Now.AddDays(delDay);
			DirectoryInfo RootLog = null;
			try
			{
				// Only files directly in the Log folder are checked, because GetFiles without
				// options does not descend into subfolders. A missing folder throws and is caught
				// below.
				RootLog = new DirectoryInfo(strLogPath); //로그디렉토리
				FileInfo[]   RootFile = RootLog.GetFiles(); //로그파일
				foreach(FileInfo tmpFile in RootFile)
				{
					DateTime wFileTime = tmpFile.LastWriteTime;//로그파일 마지막 저장시간
					// A delete that throws, for example on a file still in use, leaves the loop,
					// so files after it in the list stay until the next call.
					if(wFileTime < DelDate)
						tmpFile.Delete();
				}
			}
			catch (Exception ex)
			{
				System.Console.WriteLine(ex.StackTrace);
			}
		}
        #endregion

		#region 메시지표출 처리하는 메소드
		public void EventMsg(string strNo)
		{
			string strMsg = EventMsgCode(strNo);

			// Shifts from the oldest slot downward: slot 3 takes slot 2, slot 2 takes slot 1, and
			// the old slot 3 is dropped. Starting with slot 1 would overwrite it before it is
			// copied.
			Common.EventMsg3 = Common.EventMsg2;
			Common.EventMsg2 = Common.EventMsg1;
			Common.EventMsg1 = strMsg;
		}

		public void AlarmMsg(string strNo)
		{
			// An unknown code yields empty text, which is still pushed into slot 1 and drops the
			// oldest alarm.
			string strMsg = AlarmMsgCode(strNo);

			Common.AlarmMsg3 = Common.AlarmMsg2;
			Common.AlarmMsg2 = Common.AlarmMsg1;
			Common.AlarmMsg1 = strMsg;
		}
		#endregion

		#region 메시지 처리하는 메소드
		/// <summary>
		/// 이벤트 메시지코드
		/// </summary>
		public string EventMsgCode(string strNo)
		{
			string strTmp = "";

			// Unlisted codes fall to default and come back unchanged, so the raw code is what gets
			// shown. Codes 1012 and 1018 return the same text.
			switch(strNo)
			{
				case "1000":
					strTmp = "권상 작업정보를 수신 받았습니다."; 
					break;
				case "1001":
					strTmp = "권하 작업정보를 수신 받았습니다."; 
					break;
				case "1002":
					strTmp = "크레인 초기정보를 수신하였습니다."; 
					break;
				case "1003":
					strTmp = "크레인 응답정보를 수신하였습니다."; 
					break;
				case "1004":
					strTmp = "설비 인터락 응답정보를 수신하였습니다."; 
					break;
				case "1005":
					strTmp = "권상실적을 요청 하였습니다."; 
					break;
				case "1006":
					strTmp = "권하실적을 요청 하였습니다."; 
					break;
				case "1007":
					strTmp = "크레인 작업지시를 요청하였습니다."; 
					break;
				case "1008":
					strTmp = "설비 고장/복구 실적 송신하였습니다."; 
					break;
				case "1009":
					strTmp = "크레인 운전모드변경을 송신하였습니다."; 
					break;
				case "1010":
					strTmp = "크레인 위치정보를 송신하였습니다."; 
					break;
				case "1011":
					strTmp = "설비 인터락 요구/해제 송신하였습니다."; 
					break;
				case "1012":
					strTmp = "대차 비상정지 요청을 하였습니다."; 
					break;
				case "1013":
					strTmp = "크레인 고장등록 요청 하였습니다."; 
					break;
				case "1014":
					strTmp = "크레인 고장복구 요청 하였습니다."; 
					break;
				case "1015":
					strTmp = "크레인 초기정보를 요청하였습니다."; 
					break;
				case "1016":
					strTmp = "크레인 ON LINE MODE 변경으로 요청하였습니다."; 
					break;
				case "1017":
					strTmp = "크레인 OFF LINE MODE 변경으로 요청하였습니다."; 
					break;
				case "1018":
					strTmp = "대차 비상정지 요청을 하였습니다."; 
					break;
				case "1019":
					strTmp = "TONG 차상국모드 전환 요청을 하였습니다."; 
					break;
				case "1020":
					strTmp = "TONG AUTO 모드 전환 요청을 하였습니다."; 
					break;
				case "1021":
					strTmp = "권하 작업완료 수신 받았습니다."; 
					break;
				case "1022":
					strTmp = "작업정보 대기 수신 받았습니다."; 
					break;
				case "1023":
					strTmp = "정의되지 않은 작업진행 상태입니다."; 
					break;
                default:
					strTmp = strNo; 
					break;
			}
			return strTmp;
		}

		/// <summary>
		/// 알람메시지코드
		/// </summary>
		public string AlarmMsgCode(string strNo)
		{
			string strTmp = "";

			// Unlisted codes return an empty string rather than the code itself.
			switch(strNo)
			{
				case "2001":
					strTmp = "권상작업 상태가 아닙니다. (권상실적처리 불가)"; 
					break;
				case "2002":
					strTmp = "권하작업 상태가 아닙니다. (권하실적처리 불가)"; 
					break;
				case "2003":
					strTmp = "권상위치가 아닙니다. (권상실적처리 불가)"; 
					break;
				case "2004":
					strTmp = "권하위치가 아닙니다. (권하실적처리 불가)"; 
					break;
				case "2005":
					strTmp = "TCP 통신이 비정상 입니다."; 
					break;
				case "2006":
					strTmp = "TCP 통신이 비정상 입니다. (운전모드 변경 불가)"; 
					break;
				case "2007":
					strTmp = "작업이 진행중 입니다. (운전모드 변경 불가)"; 
					break;
				case "2008":
					strTmp = "TCP 통신이 비정상 입니다. (고장/복구 변경 불가)"; 
					break;
				case "2009":
					strTmp = "작업이 진행중 입니다. (고장/복구 변경 불가)"; 
					break;
				case "2010":
					strTmp = "DX 통신이 비정상 입니다."; 
					break;
				case "2011":
					strTmp = "DY 통신이 비정상 입니다."; 
					break;
				case "2012":
					strTmp = "권하작업 상태가 아닙니다. (권하이상 실적처리 불가)"; 
					break;
				case "2013":
					strTmp = "권하위치가 아닙니다. (권하이상 실적처리 불가)"; 
					break;
				case "2014":
					strTmp = "고장코드를 잘못 입력하셨습니다."; 
					break;
				case "2015":
					strTmp = "TCP 통신이 비정상 입니다. (실적 처리 불가)"; 
					break;
				case "2016":
					strTmp = "TCP 통신이 정상 입니다."; 
					break;
                case "2017":
                    strTmp = "권상실적 재처리 불가.";
                    break;
                case "2018":
                    strTmp = "권하실적 재처리 불가.";
                    break;
                case "2019":
                    strTmp = "asdsdasdasdasd.";
                    break;
                case "2020":
                    strTmp = "ㅁㄴㅇㅁㄴㅇㅁㄴㅇㅁㄴㅇㅁㄴㅇ.";
                    break;
                case "2021":
                    strTmp = "ㅁㄴㅇㅁㄴㅁㄴㅇㅁㄴㅇㅁㄴㅇㅁㅇ.";
                    break;
                default:
                    strTmp = "";
					break;
			}
			return strTmp;
		}

		public string PlcCDMsgCode(string strNo)
		{
			// Reads strNo as single-character flags, where only "1" counts as set. Position 0
			// chooses the On/Off prefix, and a set position 1 ends the text at once. Otherwise
			// Common.strPlcCDPlace is appended and positions 2 to 5 are tested in order; the first
			// set one wins and the rest are never read. For example, "101000" gives the On prefix,
			// the place text and the right-deceleration label. strNo needs 2 characters, or 6 when
			// position 1 is unset, or Substring throws to the caller.
			string strTmp = "";

			//n1: 크레인간 최소거리 확보
			if(strNo.Substring(0,1) == "1")
				strTmp += "충돌방지On ";
			else
				strTmp += "충돌방지Off ";

			//n2: 정상구간
			if(strNo.Substring(1,1) == "1")
			{
				strTmp += "정상구간 제어없음";
				return strTmp;
			}

			//PLC에서 보내는 구간거리
			strTmp += Common.strPlcCDPlace;

			//n3: 우 감속정지 설정
			if(strNo.Substring(2,1) == "1")
				strTmp += " R감속설정";
			//n4: 좌 감속정지 설정
			else if(strNo.Substring(3,1) == "1")
				strTmp += " L감속설정";
			//n5: 우 정지 설정
			else if(strNo.Substring(4,1) == "1")
				strTmp += " R정지설정";
			//n6: 좌 정지 설정
			else if(strNo.Substring(5,1) == "1")
				strTmp += " L정지설정";
			//n7~n15: 제어해제
			else 
				strTmp += " 제어해제";

			return strTmp;
		}

		/// <summary>
		/// 별도로 상단에 표시하는 메시지코드 처리
		/// </summary>
		public string JobMessage(string strNo)
		{
			string strTmp = "";

			// Codes 0014 and 0015 share one text. Code 9999 and any unlisted code return an empty
			// string.
			switch(strNo)
			{
				case "0001":
                    strTmp = "권상후 권상완료 처리를 하세요.";
                    break;
				case "0002":
                    strTmp = "권하후 권하완료 처리를 하세요.";
                    break;
                case "0003":
                    strTmp = "권상실적 처리중 입니다.";
                    break;
                case "0004":
                    strTmp = "권하실적 처리중 입니다.";
                    break;
                case "0005":
                    strTmp = "자동 권상처리 입니다.";
                    break;
                case "0006":
                    strTmp = "자동 권하처리 입니다.";
                    break;
                case "0011":
                    strTmp = "[작업지시]요구 후 [권상실적] 처리를 하십시요.";
                    break;
                case "0012":
                    strTmp = "[작업지시]요구 후 [권하실적] 처리를 하십시요.";
                    break;
                case "0013":
                    strTmp = "[작업지시]요구 후 [권하이상] 처리를 하십시요.";
                    break;
                case "0014":
                    strTmp = "주행300 또는 횡행200을 이동하여 위험지역을 벗어나세요.";
                    break;
                case "0015":
                    strTmp = "주행300 또는 횡행200을 이동하여 위험지역을 벗어나세요.";
                    break;
                case "0016":
                    strTmp = "다음 예정 작업지시입니다.(권상/권하처리 불가)";
                    break;
                case "9999":
                    strTmp = "";
                    break;
                default:
					strTmp = "";
					break;
			}
			return strTmp;
		}
		#endregion
	}
}
