using System;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Diagnostics;
using System.Data;
using System.Text.RegularExpressions;			// 정규식 사용

namespace CLTS
{
	/// <summary>
	/// Dx Laser 통신
	/// </summary>
	public class DxPort
	{
		private const string TASK = "Dx";		//파일로그시 파일명 지정

		// 명령어
		const int CONSTRCVSIZE		= 100;

		#region Private Member

		private Socket socket;

        private Thread m_Th;                                // 중계 Dyn port 스레드
        private bool m_isRunning;							// 통신 스레드 실행 여부	

		private bool m_Connecting;		// 연결 상태
		private bool m_Stopped;			// Stop 후에는 다시 접속하지 않는다 (Start 가 푼다)

		public TcpClient	m_Tcpc		= null;

		private NetworkStream m_Stream;     // 네트워크 스트림
		private string m_ServerIP;			// Dyn 서버 IP
		private int m_ServerPort;			// Dyn 서버 PORT

		private string strRcvBuf;

		private string strLogMsg = "";
		LogManage log = new LogManage();

        private int intRcvSize = 128;

		#endregion


        #region Constructor
		// 생성자
		public DxPort()	{}


		// 소멸자
		~DxPort() 
		{
			Stop();
		}

		public DxPort(Socket socket) 
		{
			this.socket = socket;
		}
        #endregion


        #region Dyn-port 통신처리
        public bool Start(string IPAddr, int PortNo)
		{
			try
			{
				if(m_isRunning)
					return false;

				m_Stopped    = false;
				m_ServerIP   = IPAddr;
				m_ServerPort = PortNo;
				
				m_Th = new Thread(new ThreadStart(SocketConn));
				m_Th.IsBackground = true;
				m_Th.Start();
				m_isRunning = true;
				return true;
			}
			catch (Exception ex)
			{
				strLogMsg = "Dx 통신 스레드 시작 Exception Message[" + ex.Message.ToString() + "] StackTrace[" + ex.StackTrace.ToString() + "]";
				log.LogErrorWrite(TASK, strLogMsg);
				return false;
			}
		}

		public bool Stop()
		{
			m_Stopped = true;
			if(socket != null) socket.Close();
			if(m_Stream != null)
			{
				m_Stream.Close();
				m_Stream	= null;
			}

			if(m_Tcpc != null)
			{
				m_Tcpc.Close();
				m_Tcpc = null;
			}

			if(m_Th != null)
			{
				m_Th.Abort();
				m_Connecting = false;	// 멈춘 접속 스레드가 풀지 못한 표시를 푼다
				m_Th = null;
			}

			if(!m_isRunning)
				return false;

			m_isRunning = false;
			return true;
		}

		#region SocketClose()- 소켓을 닫는다
		public bool SocketClose()
		{
			try
			{
				if(socket != null)		// 오류 뒤에는 Connected 가 이미 false 라도 닫는다
				{
					socket.Close();
				}				

				if(m_Tcpc != null)
				{
					m_Tcpc.Close();
					m_Tcpc = null;
				}

				if(m_Stream != null)
				{
					m_Stream.Close();
					m_Stream = null;
				}

				strLogMsg = "Dx 소켓 종료!!";
				log.LogWrite(TASK, strLogMsg);

				//화면연결 상태 체크
				Common.bDxStat = false;
				m_isRunning   = false;
				log.AlarmMsg("2010");			// DX 통신이 비정상 입니다.
			}
			catch (Exception ex)
			{
				strLogMsg = "Dx 통신 Socket 종료 Exception Message[" + ex.Message.ToString() + "] StackTrace[" + ex.StackTrace.ToString() + "]";
				log.LogErrorWrite(TASK, strLogMsg);
			}
			return true;
		}
		
		#endregion
        #endregion	
        #region 소켓연결(Dx-Laser와 연결)처리 메소드
		/// <summary>
		/// Dx-Laser 서버에 연결한다
		/// 연결이 끊겨있다면 1초 간격으로 계속 시도한다.
		/// 처리 흐름
		/// 1. 소켓접속 처리 - SocketConn()
		/// 2. DX수신처리		- DxRecv()
		/// </summary>
		public void SocketConn()
		{
			lock(this)		// 두 스레드가 함께 실패해도 한 스레드만 접속한다 (접속 중 표시는 접속 루프만 푼다)
			{
				if(m_Connecting || m_Stopped) return;
				m_Connecting = true;
			}
			
			while(!m_Stopped)
			{
				try    // 접속처리
				{
					strLogMsg = "IP[" + m_ServerIP + "] PORT[" + m_ServerPort + "] 서버 접속 시도";
					log.LogWrite(TASK, strLogMsg);
					HmiSend(strLogMsg);
					socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
					socket.Connect(m_ServerIP, m_ServerPort);

					strLogMsg = "IP[" + m_ServerIP + "] PORT[" + m_ServerPort + "] 서버 접속 성공";
					log.LogWrite(TASK, strLogMsg);

					log.AlarmMsg("2016");	// "TCP 통신이 정상 입니다.";

					//화면연결 상태 체크
					Common.bDxStat = true;
						
					new Thread(new ThreadStart(DxRecv)){IsBackground=true}.Start();
				}
				catch(Exception ex)	// 실패했을 겨우
				{
					strLogMsg = "IP[" + m_ServerIP + "] PORT[" + m_ServerPort + "] 서버 접속 실패 Message[" + ex.Message + "]";
					log.LogErrorWrite(TASK, strLogMsg);

					Common.bDxStat = false;
					socket.Close();		// 실패한 소켓은 닫는다
					Thread.Sleep(1000);	// 1초동안 쉰다
					continue;
				}
				break;	// while 루프 종료
			}			
			m_Connecting = false;
		}


		public bool SocketConn(int intFlag)
		{
			return false;
		}

		#endregion

		#region DX Laser 서버로 부터 데이터를 수신(Receive)하기 위한 메소드

		//DX Recv는 데이터 수신을 전담하며 버퍼에 데이타가 있으면 CHECK, 아니면 BREAK
		public void DxRecv()
		{            
			try
			{
				while (socket.Connected)
				{
					Byte[] abyBuffer = new Byte[intRcvSize];

					//한글자씩 짤라서 패킷처리
					int nRecv = 0;
					int nTotal = 0;
					byte[] bytTemp = new byte[intRcvSize];

					while(true)
					{
						nRecv = socket.Receive(bytTemp, 1, SocketFlags.None);
						if(nRecv == 0)
							throw new SocketException((int)SocketError.ConnectionReset);
						System.Buffer.BlockCopy(bytTemp, 0, abyBuffer, nTotal, nRecv);
						if('\n' == Convert.ToChar(abyBuffer[nTotal])) 
							break;

						nTotal += nRecv;
					}

					string sRtnMessage	= string.Empty;
					sRtnMessage = System.Text.Encoding.Default.GetString(abyBuffer, 0, nTotal);
					
					LogSend(nTotal.ToString() + " : " + sRtnMessage);

					if ( sRtnMessage.IndexOf(".") < 1 )
					{
						strLogMsg = "Dx수신 포멧 에러 Message [ Size(" + nTotal.ToString() + "):(" + sRtnMessage + ") ] ";
						log.LogErrorWrite(TASK, strLogMsg);
						log.LogWrite(TASK, strLogMsg);
						continue;
					}
					else
					{
						sRtnMessage = Regex.Replace(sRtnMessage, @"\D",""); //숫자로변환

						lock(this)
						{
							Common.intDX = Convert.ToInt32(sRtnMessage);

							/* Dx정방향 */
							if(Common.strLaserXDir.Equals("-"))
							{
								Common.intDX = (Common.intMaxDX - Common.intDX);
								Common.intDX += Common.intLaserXRevision;
							}
							else
							{
								Common.intDX += Common.intLaserXRevision;
							}
						}

						Common.intDxRcvCnt = 0;	// 수신 카운터 Clear
					}
				}
			}
			catch (SocketException se)
			{
				strLogMsg = "Dx수신 SocketException Message[" + se.Message.ToString() + "] StackTrace[" + se.StackTrace.ToString() + "]";
				log.LogErrorWrite(TASK, strLogMsg);

				SocketClose();

				Thread.Sleep(CONSTRCVSIZE);
				SocketConn();
			}
			catch (System.IO.IOException ioe)
			{
				strLogMsg = "Dx수신 IOException Message[" + ioe.Message.ToString() + "] StackTrace[" + ioe.StackTrace.ToString() + "]";
				log.LogErrorWrite(TASK, strLogMsg);

				SocketClose();

				Thread.Sleep(CONSTRCVSIZE);
				SocketConn();
			}
			catch(Exception exp)
			{
				strLogMsg = "Dx수신 Exception Message[" + exp.Message.ToString() + "] StackTrace[" + exp.StackTrace.ToString() + "]";
				log.LogErrorWrite(TASK, strLogMsg);
				SocketClose();		// 수신 스레드가 끝나므로 다시 접속한다
				Thread.Sleep(CONSTRCVSIZE);
				SocketConn();
			}
		}

		/// <summary>
		/// Recieve 데이터 처리
		/// </summary>
		public void RcvMsgEdit(int intReadSize, string strRcvMsg)
		{
			int Len				= 0;	// 수신 받아야할 데이터 크기
			int sindex			= 0;    // header를 찾아 메세지를 분리하기 위한 index
			try
			{
				if(	(intReadSize < intRcvSize) )
				{
					strRcvBuf		= "";
					intRcvSize		= CONSTRCVSIZE;
					return;
				}
					
				//받지 못한 나머지 데이터 적재하는 처리
				if(strRcvMsg.IndexOf("m") == -1)
				{
					strRcvMsg = strRcvMsg.Substring(strRcvMsg.IndexOf("."), strRcvMsg.IndexOf(".")+12);
				}
				else
				{
					strRcvMsg = strRcvMsg.Substring(strRcvMsg.IndexOf("m"), strRcvMsg.IndexOf("m")+12);
				}

				strRcvMsg = Regex.Replace(strRcvMsg, @"\D",""); //숫자로변환
				lock(this)
				{
					Common.intDX = Convert.ToInt32(strRcvMsg);
				}

				Common.intDxRcvCnt = 0;	// 수신 카운터 Clear

				strRcvBuf += strRcvMsg;
				byte[] abyteArray = new byte[intReadSize];

				abyteArray = Encoding.Default.GetBytes(strRcvBuf);

				if(abyteArray.Length >= Len)    // 실 데이터 >= Recv 하려는 데이터
				{
					string strTmp = "";
					byte[] byteTmp = new byte[Len];

					strTmp = Encoding.Default.GetString(abyteArray, sindex, Len);
					byteTmp = Encoding.Default.GetBytes(strTmp);

					HmiSend(strTmp, byteTmp);
                }
				else
				{
					intRcvSize = Len-abyteArray.Length;	// 받지 못한 나머지 데이터 수신
				}

				// 대기 처리
				Thread.Sleep(300);
			}
			catch (Exception exp)
			{
				strRcvBuf = "";

				strLogMsg = "Dx수신편집 Exception Message[" + exp.Message.ToString() + "] StackTrace[" + exp.StackTrace.ToString() + "]";
				log.LogErrorWrite(TASK, strLogMsg);

			}
		}

		#endregion


		#region 처리 메소드
		/// <summary>
		/// 메인화면에 메시지표시
		/// </summary>
		/// <param name="strMsg"></param>
		/// <param name="bytMsg"></param>
		public void HmiSend(string strMsg, byte[] bytMsg)
		{
			EventTrans.OnTransDxHmi(new TransEventArgs() { TransMsg=strMsg , TransByte=bytMsg });
		}

		public void HmiSend(string strMsg)
		{
			EventTrans.OnTransDxHmi(new TransEventArgs() { TransMsg=strMsg});
		}

		public void LogSend(string strMsg)
		{
			EventTrans.OnTransDxLog(new TransEventArgs() { TransMsg=strMsg});
		}

		#endregion
	}
}
