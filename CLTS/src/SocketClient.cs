/*
 * Keeps the TCP link to the yard server. Start launches a background thread that retries the
 * connection every second; once connected, a second thread reads the stream and reassembles framed
 * messages in strRcvBuf. Outgoing text arrives from the HMI through EventTrans.transHmiTcp and
 * leaves through SocketSend. Frames for this crane and status texts go back through OnTransTcpHmi,
 * and traffic lines go through OnTransTcpLog. A read failure closes the socket, waits 100 ms and
 * reconnects on the thread that failed; a write failure does the same on a new background thread,
 * so the sender is not held. After Stop no failure reconnects. Common.bTcpStat mirrors whether
 * the link is up.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.IO;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using System.Text;

namespace CLTS
{
	public class SocketClient : IChatPeer
	{
		#region 멤버변수 선언
		private const string TASK = "TCP";
		/// <summary>
		/// The 100 ms pause before reconnecting.
		/// </summary>
		private const int CONSTRECONNWAIT = 100;

        //Socket Receive Header
        private const string HEADER1 = "YHPCS";        //HMI 서버 Header
        private const string HEADER2 = "SSCRN";       //호기별 서버 Header

        private Thread m_Th;
		private bool m_isRunning;
		/// <summary>
		/// Set while SocketConn runs, so a second caller returns at once instead of opening a
		/// parallel connection.
		/// </summary>
		private bool m_Connecting;
		/// <summary>
		/// Set by Stop and cleared by Start; while set, SocketConn does not reconnect.
		/// </summary>
		private bool m_Stopped;
		private TcpClient m_Tcpc;
		private NetworkStream m_Stream;

		private string m_ServerIP;
		private int m_ServerPort;

        /// <summary>
        /// Received text that has not yet been consumed as a complete frame.
        /// </summary>
        private string strRcvBuf;
        /// <summary>
        /// Number of bytes the next Read asks for: 30, the header length, while waiting for a new
        /// frame, otherwise the bytes still missing from the current frame.
        /// </summary>
        private int intRcvSize = 30;
		private string strLogMsg = "";
		private LogManage log = new LogManage();
		private IPEndPoint iep;

		#endregion

		#region 생성자,소멸자
		public SocketClient()
		{
			// Every message the HMI raises on transHmiTcp is written to the socket through
			// HmiRecv.
			EventTrans.transHmiTcp +=new TransEventHandler(HmiRecv);

		}
		~SocketClient()
		{
            Stop();
		}
		#endregion
		#region 함수 정의
		public bool Start(string IPAddr, int PortNo)
		{
            try
            {
                // A second Start while m_isRunning is set returns false and leaves the existing
                // connection alone.
                if (m_isRunning == true)
                {
                    return false;
                }

                m_Stopped = false;
                m_ServerIP = IPAddr;
                m_ServerPort = PortNo;
                // The connect loop runs on a background thread, so Start returns at once and this
                // thread does not keep the process alive.
                m_Th = new Thread(new ThreadStart(SocketConn));
                m_Th.IsBackground = true;
                m_Th.Start();
                m_isRunning = true;
                return true;
            }
            catch (Exception e)
            {
                strLogMsg = "TCP 통신 스레드 시작 Exception Message[" + e.Message.ToString() + "] StackTrace[" + e.StackTrace.ToString() + "]";
                log.LogErrorWrite(SocketClient.TASK, strLogMsg);
                HmiSend(strLogMsg);
                return false;
            }
		}


		/// <summary>
		/// Closes the stream before the client, then aborts the connect thread; the receive thread
		/// that fails on the closed stream does not reconnect, and a later Start runs again. The
		/// return value reports only whether Start had run.
		/// </summary>
		public bool Stop()
		{
			m_Stopped = true;
			if(m_Stream!=null)
			{
				m_Stream.Close();
				m_Stream = null;
			}
			if(m_Tcpc!=null)
			{
				m_Tcpc.Close();
				m_Tcpc = null;
			}
			if(m_Th!=null)
			{
                m_Th.Abort();
                m_Connecting = false;    // the aborted connect loop cannot clear it itself
                m_Th = null;
			}

			if(m_isRunning == false)
			{
				return false;
			}
			m_isRunning = false;
			return true;
		}

        /// <summary>
        /// Marks the link down; m_Connecting is left to the connect loop that is running, so the
        /// SocketConn call that follows each use of this method does not start a second one. It
        /// always returns true.
        /// </summary>
        public bool SocketClose()
        {
            try
            {
                if(m_Tcpc!=null)
                {
                    m_Tcpc.Close();
                    m_Tcpc = null;
                }
                if(m_Stream!=null)
                {
                    m_Stream.Close();
                    m_Stream = null;
                }

                strLogMsg = "TCP 소켓 종료!!";
                log.LogWrite(SocketClient.TASK, strLogMsg);
                HmiSend(strLogMsg);
                Common.bTcpStat = false;

				log.AlarmMsg("2005");
            }
            catch (Exception e)
            {
                strLogMsg = "TCP 통신 Socket 종료 Exception Message[" + e.Message.ToString() + "] StackTrace[" + e.StackTrace.ToString() + "]";
                log.LogErrorWrite(SocketClient.TASK, strLogMsg);
                HmiSend(strLogMsg);
            }
            return true;
        }
		/// <summary>
		/// Tries every 1000 ms until it connects, so the calling thread is held here until the
		/// server answers. On success it starts a fresh receive thread and leaves the loop. The
		/// check and the setting of m_Connecting are one step, so two failing threads cannot both
		/// enter; after Stop it returns at once.
		/// </summary>
		public void SocketConn()
		{
			lock(this)
			{
				if(m_Connecting || m_Stopped)
				{
					return;
				}
				m_Connecting = true;
			}
			while(!m_Stopped)
			{
				try
				{
					m_Tcpc = new TcpClient();
					// An address that fails to parse lands in the catch like a refused connection
					// and is retried every second.
					iep = new IPEndPoint(IPAddress.Parse(m_ServerIP), m_ServerPort);
					m_Tcpc.Connect(iep);
					m_Tcpc.SendTimeout = 5000;
					m_Stream = m_Tcpc.GetStream();

                    strLogMsg = "IP[" + m_ServerIP + "] PORT[" + m_ServerPort + "] 서버 접속 성공";
                    log.LogWrite(SocketClient.TASK, strLogMsg);
                    log.AlarmMsg("2016");
                    HmiSend(strLogMsg);
                    Common.bTcpStat = true;

					// Reading starts only after m_Stream is set, because SocketRecv loops only
					// while it is non-null.
					new Thread(new ThreadStart(SocketRecv)){IsBackground = true}.Start();
					break;
				}
				catch(Exception e)
				{
                    strLogMsg = "IP[" + m_ServerIP + "] PORT[" + m_ServerPort + "] 서버 접속 실패 Message[" + e.Message + "]";
                    log.LogErrorWrite(SocketClient.TASK, strLogMsg);
					HmiSend(strLogMsg);
                    Common.bTcpStat = false;
					if(m_Tcpc!=null) m_Tcpc.Close();	// the failed client is closed before a new one is made
					Thread.Sleep(1000);
				}
			}	
			m_Connecting = false;
		}

		public bool SocketConn(int intFlag)
		{
			return false;
		}

		/// <summary>
		/// Socket 송신
		/// </summary>
		/// <param name="sndMsg"></param>
		/// <returns></returns>
		public bool SocketSend(string sndMsg)
		{
			int intSize = sndMsg.Length;
			byte[] sndByte = new byte[intSize];
            
			// While the link is down the message is dropped and false is returned; nothing is
			// queued.
			if (Common.bTcpStat == false) //Tcp접속 상태 확인
            {
                return false;
            }

            if (sndByte != null)
            {
                sndByte.Initialize();
            }

			if(m_Stream != null)
			{		
                // Encoding.Default is the system ANSI code page, so the byte count can exceed
                // sndMsg.Length for non-ASCII text; the log records the byte count.
                sndByte = Encoding.Default.GetBytes(sndMsg);

                try
                {
                    m_Stream.Write(sndByte, 0, sndByte.Length);
                    string strStat = TcpSendLog(sndByte.Length, sndMsg);
                    strLogMsg = strStat + " SIZE[" + sndByte.Length.ToString().PadLeft(3) + "] [" + sndMsg + "]";

                    // Messages starting with SRCRN01 go to the separate interface log, and all
                    // others go to the main log.
                    if (sndMsg.Substring(0, 7).Equals("SRCRN01"))
                    {
                        log.LogTcpIFWrite(TASK, strLogMsg);
                    }
                    else
                    {
                        log.LogWrite(TASK, strLogMsg);
                    }

					LogSend(strLogMsg);

                    return true;
                }
                catch (Exception e)
                {
					strLogMsg = "TCP송신 Exception Message[" + e.Message.ToString() + "] StackTrace[" + e.StackTrace.ToString() + "]";
                    log.LogErrorWrite(SocketClient.TASK, strLogMsg);
					HmiSend(strLogMsg);

					// After a write error the socket is closed and reconnected on a background
					// thread, so the caller is not held, then false is returned; the message is
					// not sent again.
					SocketClose();
					Thread.Sleep(CONSTRECONNWAIT);
					new Thread(new ThreadStart(SocketConn)){IsBackground = true}.Start();
                }
			}    
			return false;

		}

        /// <summary>
        /// Each read asks for intRcvSize bytes; the decoded chunk is logged and then handed to
        /// RcvMsgEdit for framing.
        /// </summary>
        public void SocketRecv()
		{	
			try
			{
				while(m_Stream!=null)
				{	
					Byte[] rcvByte = new Byte[intRcvSize];
					int intReadSize = m_Stream.Read(rcvByte, 0, rcvByte.Length);
                    // A read of 0 bytes means the server closed the connection: this thread
                    // reconnects, which starts a new receive thread, and then ends.
                    if (intReadSize <= 0)
                    {
                        strLogMsg="BYTE["+intReadSize+"]";
                        log.LogTcpIFWrite(TASK, strLogMsg);
                        TcpRecvLog(intReadSize, "".PadRight(7) );
                        SocketClose();
                        Thread.Sleep(CONSTRECONNWAIT);
                        SocketConn();
                        return;
                    }
                    // NUL bytes become spaces before decoding, so padded fields keep their length
                    // and stay printable in the log and in the frame text.
                    for (int i = 0; i < rcvByte.Length; i++)
                    {
                        if (rcvByte[i] == 0)
                            rcvByte[i] = 32;
                    }
					string strRcvMsg = Encoding.Default.GetString(rcvByte, 0, intReadSize);
					string strStat = TcpRecvLog(intReadSize, strRcvMsg);
					strLogMsg = strStat + " SIZE["+intReadSize.ToString().PadLeft(3) + "] [" + strRcvMsg + "]";
		
                    log.LogTcpIFWrite(TASK, strLogMsg);

					LogSend(strLogMsg);

                    RcvMsgEdit(intReadSize, strRcvMsg);
					
				}
				
			}
		    catch(SocketException se)
			{
				strLogMsg = "TCP수신 SocketException Message[" + se.Message.ToString() + "] StackTrace[" + se.StackTrace.ToString() + "]";
				log.LogErrorWrite(SocketClient.TASK, strLogMsg);
					HmiSend(strLogMsg);

				SocketClose();
				Thread.Sleep(CONSTRECONNWAIT);
				SocketConn();
			}
			catch(IOException ie)
			{
				strLogMsg = "TCP수신 IOException Message[" + ie.Message.ToString() + "] StackTrace[" + ie.StackTrace.ToString() + "]";
                log.LogErrorWrite(SocketClient.TASK, strLogMsg);
					HmiSend(strLogMsg);
                SocketClose();
                Thread.Sleep(CONSTRECONNWAIT);
                SocketConn();
			}
			catch(Exception e)
			{
				strLogMsg = "TCP수신 Exception Message[" + e.Message.ToString() + "] StackTrace[" + e.StackTrace.ToString() + "]";;
                log.LogErrorWrite(SocketClient.TASK, strLogMsg);
					HmiSend(strLogMsg);
			}		
		}

        public void SndMsg_Edit(string sndMsg)
        {
        }
        
        /// <summary>
        /// A frame starts with HEADER1 or HEADER2 and has a 30-character header whose characters 26
        /// to 29 give the body length; the whole frame is the header plus the body. For example, a
        /// header ending in "0070" means a 100-character frame, and if only 30 characters have
        /// arrived, intRcvSize becomes 70 for the next read.
        /// </summary>
        public void RcvMsgEdit(int intReadSize,string strRcvMsg)
        {
			int intBeforeSize = 0;
			int intRecvMsgSize = 0;		//Recv메시지 사이즈
			int intSize = 0;
			int intOffset = 0;
			string header="";

            try
            {
				// A read shorter than requested is kept in the buffer and the next read asks for
				// the rest, as TCP may hand a frame over in pieces.
				if(intReadSize < intRcvSize)
				{
                    strRcvBuf += strRcvMsg;
                    intRcvSize -= intReadSize;
					return;
				}

				strRcvBuf += strRcvMsg;
                byte[] message = new Byte[intReadSize];
				message = Encoding.Default.GetBytes(strRcvBuf);

				// The earlier of the two headers marks the frame start and any text before it is
				// dropped, so character and byte positions agree from there on; if neither header
				// is found the buffer is cleared.
				int intIdx1 = strRcvBuf.IndexOf(HEADER1, 0);
				int intIdx2 = strRcvBuf.IndexOf(HEADER2, 0);
				if(intIdx1>=0 && intIdx2>=0)
				{
					if(intIdx1<intIdx2)
					{
						intOffset = intIdx1;
					}
					else
					{
						intOffset = intIdx2;
					}
			    }
				else if(intIdx1>=0 && intIdx2<0)
				{
					intOffset = intIdx1;
				}
				else if(intIdx1<0 && intIdx2>=0)
				{
					intOffset = intIdx2;
				}
				else
				{
                    strRcvBuf = "";
					intRcvSize = 30;
					return;
				}
				strRcvBuf = strRcvBuf.Substring(intOffset);
				message = Encoding.Default.GetBytes(strRcvBuf);
				intOffset = 0;
	
				intBeforeSize =  message.Length -intOffset;
					
				// Fewer than 30 characters from the frame start cannot hold the length field yet,
				// so the buffer is kept and the next read asks for the rest of the header.
				if(intBeforeSize<30)		//Header 보다 받은 데이타가 적으면
				{
                    intRcvSize = 30 - intBeforeSize;
					return;
				}

				header = strRcvBuf.Substring(intOffset, 30);
				intSize = Convert.ToInt32(header.Substring(26, 4));
				intRecvMsgSize = intSize + 30;
				if(message.Length>=intRecvMsgSize)
				{	
					string strMsg = "";
					byte[] rcvMsg = new byte[intRecvMsgSize];
					strMsg = Encoding.Default.GetString(message, intOffset, intRecvMsgSize);
					rcvMsg = Encoding.Default.GetBytes(strMsg);
					// Only frames whose six characters after the header match Common.strCraneNo
					// reach the HMI; all others are consumed silently. SSCRN02 frames are
					// forwarded but not written to the main log.
					if (strMsg.Substring(30, 6).Equals(Common.strCraneNo))
					{
                        if (strMsg.Substring(0, 7).Equals("SSCRN02") == false)
                        {
                            string strStat = TcpRecvLog(7, strMsg.Substring(0, 7));
                            strLogMsg = strStat + " SIZE[" + rcvMsg.Length.ToString().PadLeft(3) + "] [" + strMsg + "]";
                            log.LogWrite(TASK, strLogMsg);
                        }
                        
						HmiSend(strMsg, rcvMsg);		//HMI로 전송
					}
        
					// Text after the frame stays in the buffer, and the next read asks for exactly
					// that many bytes.
					if(message.Length > intRecvMsgSize)
					{
						strRcvBuf = Encoding.Default.GetString(message, intOffset + intRecvMsgSize, message.Length - intOffset - intRecvMsgSize);
						intRcvSize = message.Length - intOffset - intRecvMsgSize;
					}
					else
					{
                        strRcvBuf = "";
                        intRcvSize = 30;
					}		
				}
				else
				{
                    // The frame is incomplete: the buffer is kept and the next read asks only for
                    // the missing bytes.
                    intRcvSize = intRecvMsgSize - message.Length;
				}
					
            }
			catch(Exception e)
			{
                // Any parse error, such as a non-numeric length field, empties the buffer;
                // intRcvSize keeps its last value.
                strRcvBuf = "";		
				strLogMsg = "TCP수신편집 Exception Message[" + e.Message.ToString() + "] StackTrace[" + e.StackTrace.ToString() + "]";
                log.LogErrorWrite(SocketClient.TASK, strLogMsg);
                
			}
        }

		/// <summary>
		/// Handler for transHmiTcp; it sends args.TransMsg and ignores whether the send succeeded.
		/// </summary>
		public void HmiRecv(TransEventArgs args)
		{
			string strSndMsg = args.TransMsg;
			SocketSend(strSndMsg);
		}

		/// <summary>
		/// A frame is handed off with both its text and its re-encoded bytes, while status texts
		/// use the overload without bytes.
		/// </summary>
		public void HmiSend(string strMsg, byte[] bytMsg)
		{
			EventTrans.OnTransTcpHmi(new TransEventArgs() { TransMsg = strMsg, TransByte = bytMsg });
		}

		public void HmiSend(string strMsg)
		{
			EventTrans.OnTransTcpHmi(new TransEventArgs() { TransMsg = strMsg });
		}

		public void LogSend(string strMsg)
		{
			EventTrans.OnTransTcpLog(new TransEventArgs() { TransMsg = strMsg });
		}

		/// <summary>
		/// Tcp메시지를 송신 로그상태를 표시
		/// </summary>
		/// <param name="intSize"></param>
		/// <param name="strMsg"></param>
		/// <returns></returns>
		public string TcpSendLog(int intSize, string strMsg)
		{
			// Labels an outgoing message by its first seven characters and pads the label to 10
			// for aligned log columns. Some headers also set shared flags: CM1PB01 sets
			// Common.bSystemOnOff, and CM1PB05 to 07 set Common.bPickPutUsed, which TcpRecvLog
			// clears on CM1BP01. Logging a send therefore changes state as well.
			string strStat = "송신 ";
            string strHeader = "";

            try
            {
                if (intSize >= 7)
                {
                    strHeader = strMsg.Substring(0, 7);
                }
                else
                {
                    strHeader = strMsg;
                }

                switch (strHeader)
                {
                    case "CM1PB01":
                        strStat += "시작정보";
                        Common.bSystemOnOff = true;
                        break;
                    case "CM1PB02":
                        strStat += "지시요구";
                        break;
                    case "CM1PB03":
                        strStat += "운전모드";
                        break;
                    case "CM1PB04":
                        strStat += "고장모드";
                        break;
                    case "CM1PB05":
                        strStat += "권상실적";
                        Common.bPickPutUsed = true;
                        break;
                    case "CM1PB06":
                        strStat += "권하실적";
                        Common.bPickPutUsed = true;
                        break;
                    case "CM1PB07":
                        strStat += "권하이상";
                        Common.bPickPutUsed = true;
                        break;
                    case "SRCRN01":
                        strStat += "위치정보";
                        break;
                    case "HMI1S03":
                        strStat += "대차정지";
                        break;
                    case "CM1PB12":
                        strStat += "수동이적";
                        break;
                    default:
                        strStat += "기타로그";
                        break;
                }
            }
            catch (Exception e)
            {
				strLogMsg = "송신 로그 기록 Exception Message[" + e.Message.ToString() + "] StackTrace[" + e.StackTrace.ToString() + "]";
                log.LogErrorWrite(SocketClient.TASK, strLogMsg);
				
            }
			return strStat.PadRight(10);
		}

		/// <summary>
		/// Tcp메시지를 수신 로그생태를 표시
		/// </summary>
		/// <param name="intSize"></param>
		/// <param name="strMsg"></param>
		/// <returns></returns>
		public string TcpRecvLog(int intSize, string strMsg)
		{
			// Labels received headers in the same way, and CM1BP01 clears Common.bPickPutUsed.
			// SocketRecv calls it on raw read chunks, so a chunk that begins mid-frame is labelled
			// by whatever text it starts with.
			string strStat = "수신 ";
            string strHeader = "";

            try
            {
                if (intSize >= 7)
                {
                    strHeader = strMsg.Substring(0, 7);
                }
                else
                {
                    strHeader = strMsg;
                }
                switch (strHeader)
                {
                    case "CM1BP01":
                        strStat += "작업지시";
                        Common.bPickPutUsed = false;
                        break;
                    case "SSCRN02":
                        strStat += "설비상태";
                        break;
                    case "SSCRN03":
                        strStat += "초기설정";
                        break;
                    default:
                        strStat += "기타로그";
                        break;
                }
               
            }
            catch (Exception e)
            {
				strLogMsg = "수신 로그 기록 Exception Message[" + e.Message.ToString() + "] StackTrace[" + e.StackTrace.ToString() + "]";
                log.LogErrorWrite(SocketClient.TASK, strLogMsg);
				
            }
			 return strStat.PadRight(10);
		}
		#endregion

	}
}
