/*
 * Keeps a TCP client link to a configured server and turns its text readings into Common.intDY.
 * Start stores the address and runs SocketConn on a background thread, which retries once per
 * second until it connects and then starts DyRecv. DyRecv reads newline-terminated frames one byte
 * at a time and keeps only those matching one of two 14-byte layouts. It reduces each kept frame
 * to digits, applies direction mirroring and a revision offset, and stores the result. The class
 * itself sends nothing to the server. On any receive error the thread closes the link and calls
 * SocketConn again; lock-guarded m_Connecting turns away extra callers, and m_Stopped halts
 * reconnection after Stop until the next Start.
 */
using System;
using System.IO;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using System.Threading;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Text;

namespace CLTS
{
    // Socket 컨트롤 클래스
    public class DyPort
    {
        private const string TASK                    = "Dy";     // Dy 스레드 이름
        /// <summary>
        /// Pause in milliseconds that DyRecv's error handlers wait after SocketClose before calling
        /// SocketConn.
        /// </summary>
        private const int    CONSTRECONNWAIT         = 100;       // 재접속 대기(ms)

		/// <summary>
		/// The live connection, replaced by SocketConn on every attempt; Stop and SocketClose close
		/// it but leave the reference in place.
		/// </summary>
		private Socket socket;                          //Socket    0623 121        
        private Thread        m_Th = null;              // Thread
        private bool          m_isRunning   = false;    // Main Loop 실행중
        /// <summary>
        /// Claimed inside lock(this) in SocketConn so a second caller returns immediately. It is
        /// cleared by the loop when it ends, or by Stop after aborting the Start thread.
        /// </summary>
        private bool          m_Connecting  = false;    // GW 접속 상태
        /// <summary>
        /// Set by Stop and cleared by Start; SocketConn checks it both at entry and before every
        /// attempt.
        /// </summary>
        private bool          m_Stopped     = false;    // Stop 후에는 다시 접속하지 않는다 (Start 가 푼다)
        public TcpClient      m_Tcpc = null;            // TCP/IP Client
        private NetworkStream m_Stream = null;          // TCP(UDP) Stream  m_server.m_Tcpc.GetStream()

        private string  m_ServerIP;                     // 서버(메인 S/W) IP 어드레스
        private int     m_ServerPort = 0;             // 서버(메인 S/W)

        private string strLogMsg = "";

        /// <summary>
        /// Buffer length for each DyRecv frame; RcvMsgEdit may change it to 512, which takes effect
        /// on the next frame.
        /// </summary>
        private int           intRcvSize = 128;		// 리드 버퍼 크기
        private string        strRcvBuf;

        LogManage log = new LogManage();

		//////////////////////////////////////////////////////////////////////////////////
		// 서버 수신 처리 및 HMI 로 에코처리를 위한 스레드
		//////////////////////////////////////////////////////////////////////////////////
		// 생성자    
		public DyPort()
		{
        }

		// 소멸자
		~DyPort()
		{
            // Finalization runs the same teardown as an explicit Stop.
            this.Stop();
		}

        //----------------------------------------------------------------------------------------
        // 프로시저 명칭  :  DyPort
        // 프로시저 용도  :  DyPort를 Socket으로 선언
        // 작업 대상내역  :  Initialize
        // 수정     001  :  1.1.2
        //----------------------------------------------------------------------------------------
        public DyPort(Socket socket)
        {
            // Only stores the socket; the first SocketConn attempt after Start replaces it.
            this.socket = socket;
        }

        //////////////////////////////////////////////////////////////////////////////////
        // 멤버 함수
        //////////////////////////////////////////////////////////////////////////////////

        public bool Start(string IPAddr, int PortNo)
        {
            try
            {
                // A repeated Start while running returns false without changing the address.
                if (m_isRunning)
                {
                    return(false);
                }

                // Clearing m_Stopped re-enables SocketConn; the address fields are read on every
                // connection attempt, so they are set before the thread starts.
                this.m_Stopped = false;
                this.m_ServerIP = IPAddr;
                this.m_ServerPort   = PortNo;

                // SocketConn blocks until it connects, hence a separate background thread that
                // will not keep the process alive.
                this.m_Th = new Thread(new ThreadStart(this.SocketConn));                
                m_Th.IsBackground = true;   
                this.m_Th.Start();

                this.m_isRunning = true;
                return(true);
            }

            catch(System.Exception Exp)
            {
                strLogMsg = "Dy 통신 스레드 시작 Exception Message[" + Exp.Message.ToString() + "] StackTrace[" + Exp.StackTrace.ToString() + "]";
                log.LogErrorWrite(TASK,strLogMsg);

                return(false);
            }
        }

        //----------------------------------------------------------------------------------------
        // 프로시저 명칭  :  Stop
        // 프로시저 용도  :  Dy 중지
        // 작업 대상내역  :  Stop
        // 수정     001  :  1.1.2
        //----------------------------------------------------------------------------------------
        public bool Stop()
        {
            // Set before closing so the receive thread, which fails once the socket is closed,
            // finds m_Stopped in SocketConn and returns instead of reconnecting.
            this.m_Stopped = true;
            if(this.socket != null)
            {
                this.socket.Close();
            }  


            if(this.m_Stream != null)
            {
                this.m_Stream.Close();
                this.m_Stream = null;
            }


            if(this.m_Tcpc != null)
            {
                this.m_Tcpc.Close();
                this.m_Tcpc = null;
            }


            if (this.m_Th != null)
            {
                // Only the Start thread is aborted; receive threads end through the closed socket
                // and the m_Stopped check.
                this.m_Th.Abort();
                this.m_Connecting = false;    // 멈춘 접속 스레드가 풀지 못한 표시를 푼다
                this.m_Th = null;
            }


            // Returns false if the class was not running, after the cleanup above has still been
            // done.
            if(this.m_isRunning == false)
            {
                return(false);
            }

            this.m_isRunning = false;
            return(true);
        }

    
        //----------------------------------------------------------------------------------------
        // 프로시저 명칭  : SocketClose()
        // 프로시저 용도  : Dy Socket통신 연결 종료
        // 작업 대상내역  : SocketClose()
        // 수정     001  : 0623 121
        //----------------------------------------------------------------------------------------
        public bool SocketClose ()
        {
            try
            {
                if(socket != null)      // 오류 뒤에는 Connected 가 이미 false 라도 닫는다
                {
                    socket.Close();
                }
                if(this.m_Tcpc != null)
                {
                    m_Tcpc.Close();
                    this.m_Tcpc = null;
                }

                if(this.m_Stream != null)
                {
                    this.m_Stream.Close();
                    this.m_Stream = null;
                }

                strLogMsg = "Dy 소켓 종료!!";
                log.LogWrite(TASK,strLogMsg);

                // Clears the shared link flag and m_isRunning, so after a receive failure Start
                // would accept a new call.
                Common.bDyStat = false;
                this.m_isRunning = false;
                
                log.AlarmMsg("2010");
            }

            catch (System.Exception Exp)
            {
                strLogMsg = "Dy 통신 Socket 종료 Exception Message[" + Exp.Message.ToString()
                    + "] StackTrace[" + Exp.StackTrace.ToString() + "]";
                log.LogErrorWrite(TASK,strLogMsg);
            }
            // Returns true even if closing threw; the exception is only logged.
            return true;
        }

        //----------------------------------------------------------------------------------------
        // 프로시저 명칭  : SocketConn()
        // 프로시저 용도  : Dy Socket통신 재연결
        // 작업 대상내역  : Socket통신을 재연결
        // 수정     001  : 0623 121
        //----------------------------------------------------------------------------------------
        public void SocketConn()
        {
            lock (this)     // 두 스레드가 함께 실패해도 한 스레드만 접속한다 (접속 중 표시는 접속 루프만 푼다)
            {
                // Returns if another loop is already connecting or Stop has run, so repeated
                // failures from receive threads do not stack retry loops.
                if(m_Connecting || m_Stopped)
                {
                    return;
                }

                m_Connecting = true;
            }

            // Re-checked before each attempt, so Stop during the 1 s wait ends the loop right
            // after that Sleep.
            while (!m_Stopped)
            {
                try
                {
                    strLogMsg = "IP[" + m_ServerIP + "] PORT[" + m_ServerPort + "] 서버 접속 시도";
                    log.LogWrite(TASK,strLogMsg);
                    HmiSend(strLogMsg);


                    // A fresh Socket per attempt, because the catch closes the one whose Connect
                    // failed.
                    socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                    socket.Connect(m_ServerIP, m_ServerPort);

                    strLogMsg = "IP[" + m_ServerIP + "] PORT[" + m_ServerPort + "] 서버 접속 성공";
                    log.LogWrite(TASK,strLogMsg);
                    log.AlarmMsg("2016");

                    Common.bDyStat = true;

                    // The receive loop gets its own background thread so this method can finish
                    // and clear m_Connecting.
                    Thread m_Thread = new Thread(new ThreadStart(DyRecv));
                    m_Thread.IsBackground = true;                    
                    m_Thread.Start();

                    break;
                }
                catch (System.Exception Exp)
                {
                    strLogMsg = "IP[" + m_ServerIP + "] PORT[" + m_ServerPort + "] 서버 접속 실패 Message[" + Exp.Message + "]";
                    log.LogErrorWrite(TASK,strLogMsg);
                    Common.bDyStat = false;
                    socket.Close();     // 실패한 소켓은 닫는다
                    // Retries roughly once per second plus the time Connect takes to fail, logging
                    // each failure.
                    Thread.Sleep(1000);
                    continue;
                }
            }

            // Written outside the lock; apart from Stop, this is what lets a later SocketConn call
            // run.
            m_Connecting = false;
        }
        
        //----------------------------------------------------------------------------------------
        // 프로시저 명칭  : SocketConn
        // 프로시저 용도  : Dy Socket통신 재연결
        // 작업 대상내역  : Socket통신을 재연결
        // 수정     001  : 0623 121
        //----------------------------------------------------------------------------------------
        public bool SocketConn(int intFlag)
        {   
            return false;
        }
        
        public void DyRecv()
        {
            try
            {
                // Connected only reflects the last operation, so a lost link is noticed when
                // Receive throws or returns 0.
                while (socket.Connected)
                {
                    // New zero-filled buffers per frame, so bytes beyond a short frame read as 0
                    // and fail the layout checks below.
                    byte[] recvBytes = new byte[intRcvSize];
                    Int32 bytes;
                    Int32 recvSumByte = 0;

                    byte[] temp = new byte[intRcvSize];

                    while (true)
                    {

                        // One byte per call, so the '\n' delimiter is found without reading into
                        // the next frame.
                        bytes = socket.Receive(temp, 1, SocketFlags.None);
                        if (bytes == 0)     // 상대가 접속을 끊었다
                            throw new SocketException((int)SocketError.ConnectionReset);
                        // A frame longer than the buffer with no '\n' makes BlockCopy throw once
                        // recvSumByte reaches the buffer length; the general catch then
                        // reconnects.
                        Buffer.BlockCopy(temp, 0, recvBytes, recvSumByte, bytes);

                        // The newline is stored at recvSumByte but not counted, which is why the
                        // second layout below can find it at index 13.
                        if (Convert.ToChar(recvBytes[recvSumByte]) == '\n')
                            break;
                        else
                        {
                            recvSumByte = recvSumByte + bytes;
                        }
                    }

                    string strRecvMsg = string.Empty;

                    // First layout: '.' at index 8 and 'm' at index 13, as in "    1234.5678m";
                    // the newline follows after index 13.
                    if (Convert.ToChar(recvBytes[8]) == '.' && Convert.ToChar(recvBytes[13]) == 'm')
                    {
                        strRecvMsg = Encoding.Default.GetString(recvBytes, 0, 14);
                    }
                    else if (Convert.ToChar(recvBytes[11]) == '.' && Convert.ToChar(recvBytes[13]) == '\n')
                    {
                        // Second layout: '.' at index 11 and the terminating newline itself at
                        // index 13. The 14 bytes include that newline, which the digit filter
                        // below removes.
                        strRecvMsg = Encoding.Default.GetString(recvBytes, 0, 14);
                    }
                    else
                        continue;

                    // The raw 14-character text is published on the Dy log event before any digits
                    // are stripped.
                    this.LogSend(strRecvMsg);

                    strRecvMsg = Regex.Replace(strRecvMsg, @"\D", "");      //숫자 이외의 문자는 모두 삭제

                    // Common.intDY passes through intermediate values across these statements, so
                    // code locking this same object never sees the raw or half-adjusted reading.
                    lock (this)
                    {
                        // Decimal parse of the remaining digits: "    1234.5678m" leaves
                        // "12345678", which gives 12345678. More digits than an Int32 holds throw
                        // OverflowException into the general catch.
                        Common.intDY = Convert.ToInt32(strRecvMsg);
                        
                        // With direction "-" the reading is mirrored against Common.intMaxDY
                        // before the revision is added. With intMaxDY 20000000, reading 12345678
                        // and revision 100, the result is 7654422; otherwise it would be 12345778.
                        if (Common.strLaserYDir.Equals("-"))
                        {
                            Common.intDY = Common.intMaxDY - Common.intDY;
                            Common.intDY += Common.intLaserYRevision;
                        }
                        else
                            Common.intDY += Common.intLaserYRevision;
                    }
                    
                    // Reset to zero only for accepted frames; frames skipped by the layout check
                    // leave it unchanged.
                    Common.intDyRcvCnt = 0;
                }
            }

            catch (SocketException Exp)
            {
                // Unlike DioPort, each Dy handler also shows the error on the HMI before closing,
                // waiting and calling SocketConn on this same thread.
                strLogMsg = "Dy수신 SocketException Message[" + Exp.Message.ToString() + "] StackTrace[" + Exp.StackTrace.ToString() + "]";
                log.LogErrorWrite(TASK,strLogMsg);
                this.HmiSend(strLogMsg);
                // Clears Common.bDyStat; the following SocketConn retries until connected, starts
                // a new receive thread and lets this one end.
                this.SocketClose();
                Thread.Sleep(CONSTRECONNWAIT);
                this.SocketConn();
            }
            catch (System.IO.IOException Exp)
            {
                strLogMsg = "Dy수신 IOException Message[" + Exp.Message.ToString() + "] StackTrace[" + Exp.StackTrace.ToString() + "]";
                log.LogErrorWrite(TASK,strLogMsg);
                this.HmiSend(strLogMsg);
                this.SocketClose();
                Thread.Sleep(CONSTRECONNWAIT);
                this.SocketConn();
            }
            catch (System.Exception Exp)
            {
                strLogMsg = "Dy수신 Exception Message[" + Exp.Message.ToString() + "] StackTrace[" + Exp.StackTrace.ToString() + "]";
                log.LogErrorWrite(TASK,strLogMsg);
                this.HmiSend(strLogMsg);
                this.SocketClose();     // 수신 스레드가 끝나므로 다시 접속한다
                Thread.Sleep(CONSTRECONNWAIT);
                this.SocketConn();
            }
        }

        //----------------------------------------------------------------------------------------
        // 프로시저 명칭  : RcvMsgEdit()
        // 프로시저 용도  : Dy Socket통신중 수신사용자 편집
        // 작업 대상내역  : 수신사용자 편집
        // 수정     001  : 0623 121
        //----------------------------------------------------------------------------------------
        public void RcvMsgEdit(int intReadSize, string strRcvMsg)    // 읽은 바이트, 읽은 문자
        {
            int count = 0;
            int offset = 0;

            try
            {
                // A read shorter than intRcvSize clears the partial text and sets intRcvSize to
                // 512, which DyRecv then uses as its buffer length.
                if (intReadSize < intRcvSize)
                {
                    strRcvBuf = "";
                    intRcvSize = 512;

                    return;
                }

                // The value starts at the first 'm', or at the first '.' when there is no 'm'. The
                // length argument is index+12, so an 'm' at index 3 takes 15 characters and needs
                // a string of at least 18; shorter input throws into the catch.
                if (strRcvMsg.IndexOf("m") == -1)
                {
                    strRcvMsg = strRcvMsg.Substring(strRcvMsg.IndexOf("."), strRcvMsg.IndexOf(".") + 12);
                }
                else
                {
                    strRcvMsg = strRcvMsg.Substring(strRcvMsg.IndexOf("m"), strRcvMsg.IndexOf("m") + 12);
                }

                // Removes every non-digit, so "m0012.5" becomes "00125".
                strRcvMsg = Regex.Replace(strRcvMsg, @"\D", "");

                lock (this)
                {
                    // Decimal parse without the mirroring and revision applied in DyRecv: "00125"
                    // gives 125.
                    Common.intDY = Convert.ToInt32(strRcvMsg);
                }
                
                Common.intDyRcvCnt = 0;

                strRcvBuf = strRcvBuf + strRcvMsg;

                byte[] byteMsg;
                byteMsg = new byte[intReadSize];
                byteMsg = Encoding.Default.GetBytes(strRcvBuf);

                if (byteMsg.Length >= count)
                {
                    string strMsg;
                    strMsg = "";

                    byte[] byteResult;
                    byteResult = new byte[count];

                    strMsg = Encoding.Default.GetString(byteMsg, offset, count);
                    byteResult = Encoding.Default.GetBytes(strMsg);

                    this.HmiSend(strMsg, byteResult);
                }
                else
                {
                    intRcvSize = count - byteMsg.Length;
                }

                Thread.Sleep(300);
            }
            catch (System.Exception Exp)
            {
                // Any failure drops the partial buffer so the next call starts empty.
                strRcvBuf = "";
                strLogMsg = "Dy수신편집 Exception Message[" + Exp.Message.ToString() + "] StackTrace[" + Exp.StackTrace.ToString() + "]";
                log.LogErrorWrite(TASK,strLogMsg);
						}
        }
        
        public void HmiSend(string strMsg, byte[] bytMsg)
        {
            // Publishes on the Dy-to-HMI event with both text and bytes.
            EventTrans.OnTransDyHmi(new TransEventArgs() { TransMsg = strMsg, TransByte = bytMsg });
        }

        public void HmiSend(string strMsg)
        {
            // Text-only variant, used for the connection attempts and the error lines from DyRecv.
            EventTrans.OnTransDyHmi(new TransEventArgs() { TransMsg = strMsg });
        }

        public void LogSend(string strMsg)
        {
            // Publishes each accepted raw frame on the Dy log event.
            EventTrans.OnTransDyLog(new TransEventArgs() { TransMsg = strMsg });
        }
    }
}
