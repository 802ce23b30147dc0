/*
 * Connects to the DZ height sensor over TCP on a background thread, retrying once a second, and on
 * success starts a receive thread. That thread reads ETX-terminated frames one byte at a time,
 * takes the digits after STX and four header characters, and stores the scaled height in
 * Common.intDZ. Requests from the HMI arrive through EventTrans.transHmiDz, which the constructor
 * subscribes to, and are sent unchanged through SocketSend. The connect, receive and send paths
 * all share the socket field, and a lock on m_Connecting lets only one reconnect loop run at a
 * time. A send failure or a socket error while receiving closes the socket, waits 100 ms and
 * connects again.
 */
using System;
using System.Net.Sockets;
using System.Threading;
using System.Text;
using System.Text.RegularExpressions;

namespace CLTS
{
    // DZ 높이 센서 Socket 컨트롤 클래스
    // 요청(높이 요청, 리셋)은 HMI 가 EventTrans.transHmiDz 로 보내고, 응답 프레임은
    // STX + 국번/명령(4) + 높이 + ETX + BCC(1) 이다.
    public class DzPort
    {
        private const string TASK                    = "Dz";      // Dz 스레드 이름
        /// <summary>
        /// This 100 ms wait is only used after send or receive failures; a failed connect attempt
        /// waits 1000 ms instead.
        /// </summary>
        private const int    CONSTRECONNWAIT         = 100;       // 재접속 대기(ms)
        private const char   STX                     = (char)0x02;
        private const char   ETX                     = (char)0x03;

        /// <summary>
        /// A new Socket is stored here on every connect attempt, and DzRecv and SocketSend read the
        /// field, so both always work on the latest one.
        /// </summary>
        private Socket        socket;                   // Socket
        private Thread        m_Th = null;              // Thread
        private bool          m_isRunning   = false;    // Main Loop 실행중
        /// <summary>
        /// Set under the lock in SocketConn and cleared without it at the end of the connect loop.
        /// </summary>
        private bool          m_Connecting  = false;    // GW 접속 상태

        private string  m_ServerIP;                     // 게이트웨이 IP 어드레스
        private int     m_ServerPort = 0;               // DZ 포트

        private string strLogMsg = "";
        /// <summary>
        /// A frame has at most 127 bytes before ETX; once the buffer is full, later bytes overwrite
        /// the last slot.
        /// </summary>
        private int    intRcvSize = 128;                // 리드 버퍼 크기

        LogManage log = new LogManage();

        // 생성자
        public DzPort()
        {
            // The subscription happens at construction, so HMI requests are forwarded even before
            // Start; SocketSend returns false until a connection exists.
            EventTrans.transHmiDz += HmiRecv;
        }

        // 소멸자
        ~DzPort()
        {
            this.Stop();
        }

        /// <summary>
        /// m_isRunning is only set here and cleared in SocketClose, so Start refuses a second call
        /// until a close has happened.
        /// </summary>
        public bool Start(string IPAddr, int PortNo)
        {
            try
            {
                if (m_isRunning)
                {
                    return(false);
                }

                this.m_ServerIP   = IPAddr;
                this.m_ServerPort = PortNo;

                this.m_Th = new Thread(new ThreadStart(this.SocketConn));
                m_Th.IsBackground = true;
                this.m_Th.Start();

                this.m_isRunning = true;
                return(true);
            }
            catch(System.Exception Exp)
            {
                strLogMsg = "Dz 통신 스레드 시작 Exception Message[" + Exp.Message.ToString() + "] StackTrace[" + Exp.StackTrace.ToString() + "]";
                log.LogErrorWrite(TASK,strLogMsg);
                return(false);
            }
        }

        /// <summary>
        /// Stop neither clears m_isRunning nor m_Connecting; it returns true only if Start
        /// succeeded and SocketClose has not run since.
        /// </summary>
        public bool Stop()
        {
            if (this.socket != null)
            {
                this.socket.Close();
            }
            if (this.m_Th != null)
            {
                this.m_Th.Abort();
                this.m_Th = null;
            }
            return m_isRunning;
        }

        //----------------------------------------------------------------------------------------
        // 프로시저 명칭  : SocketClose()
        // 프로시저 용도  : Dz Socket통신 연결 종료
        //----------------------------------------------------------------------------------------
        public bool SocketClose()
        {
            try
            {
                if (socket != null && socket.Connected)
                {
                    socket.Close();
                }

                strLogMsg = "Dz 소켓 종료!!";
                log.LogWrite(TASK,strLogMsg);

                // Marks the sensor as disconnected for the screen, lets Start run again, and
                // raises alarm code 2010.
                Common.bDzStat = false;
                this.m_isRunning = false;

                log.AlarmMsg("2010");
            }
            catch (System.Exception Exp)
            {
                strLogMsg = "Dz 통신 Socket 종료 Exception Message[" + Exp.Message.ToString() + "] StackTrace[" + Exp.StackTrace.ToString() + "]";
                log.LogErrorWrite(TASK,strLogMsg);
            }
            return true;
        }

        //----------------------------------------------------------------------------------------
        // 프로시저 명칭  : SocketConn()
        // 프로시저 용도  : Dz Socket통신 연결, 실패하면 1초마다 재시도
        //----------------------------------------------------------------------------------------
        public void SocketConn()
        {
            // A second caller, such as a send failure racing a receive failure, returns at once
            // while the first loop is still connecting.
            lock (this)     // 두 스레드가 함께 실패해도 한 스레드만 접속한다 (접속 중 표시는 접속 루프만 푼다)
            {
                if (m_Connecting)
                {
                    return;
                }
                m_Connecting = true;
            }

            // The loop has no stop condition other than a successful Connect; each failure logs,
            // clears bDzStat and sleeps 1000 ms.
            while (true)
            {
                try
                {
                    strLogMsg = "IP[" + m_ServerIP + "] PORT[" + m_ServerPort + "] 서버 접속 시도";
                    log.LogWrite(TASK,strLogMsg);

                    socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                    socket.Connect(m_ServerIP, m_ServerPort);

                    strLogMsg = "IP[" + m_ServerIP + "] PORT[" + m_ServerPort + "] 서버 접속 성공";
                    log.LogWrite(TASK,strLogMsg);
                    log.AlarmMsg("2016");

                    Common.bDzStat = true;

                    // The receive thread is started only after Connect succeeds; the break then
                    // leaves the retry loop.
                    Thread m_Thread = new Thread(new ThreadStart(DzRecv));
                    m_Thread.IsBackground = true;
                    m_Thread.Start();
                    break;
                }
                catch (System.Exception Exp)
                {
                    strLogMsg = "IP[" + m_ServerIP + "] PORT[" + m_ServerPort + "] 서버 접속 실패 Message[" + Exp.Message + "]";
                    log.LogErrorWrite(TASK,strLogMsg);
                    Common.bDzStat = false;
                    Thread.Sleep(1000);
                }
            }
            // Cleared after the loop so that a later failure can start a new connect loop.
            m_Connecting = false;
        }

        public bool SocketConn(int intFlag)
        {
            return false;
        }

        /// <summary>
        /// A missing or disconnected socket returns false without trying to reconnect; only an
        /// exception from Send triggers a reconnect.
        /// </summary>
        public bool SocketSend(string sndMsg)
        {
            if (socket == null || !socket.Connected)
            {
                return false;
            }
            try
            {
                // The HMI string is encoded with Encoding.Default and sent as it is; no STX, ETX
                // or BCC is added here.
                socket.Send(Encoding.Default.GetBytes(sndMsg));
                return true;
            }
            catch (System.Exception Exp)
            {
                strLogMsg = "Dz송신 Exception Message[" + Exp.Message.ToString() + "] StackTrace[" + Exp.StackTrace.ToString() + "]";
                log.LogErrorWrite(TASK,strLogMsg);
                this.SocketClose();
                Thread.Sleep(CONSTRECONNWAIT);
                // Reconnecting on a separate thread lets the caller that raised the HMI event
                // return at once; SocketConn's lock drops this attempt if the receive thread is
                // already reconnecting.
                new Thread(new ThreadStart(this.SocketConn)) { IsBackground = true }.Start();     // 보낸 쪽을 붙잡지 않게 재접속은 따로
            }
            return false;
        }

        //----------------------------------------------------------------------------------------
        // 프로시저 명칭  : DzRecv()
        // 프로시저 용도  : ETX 와 BCC 까지 읽어 높이를 Common.intDZ 에 넣는다
        //----------------------------------------------------------------------------------------
        public void DzRecv()
        {
            try
            {
                while (socket.Connected)
                {
                    byte[] recvBytes = new byte[intRcvSize];
                    int recvSumByte = 0;

                    while (true)
                    {
                        // Reads one byte at a time into slot recvSumByte. A return of 0 means the
                        // peer closed the connection and is turned into a SocketException so that
                        // the reconnect path runs.
                        if (socket.Receive(recvBytes, recvSumByte, 1, SocketFlags.None) == 0)
                            throw new SocketException((int)SocketError.ConnectionReset);
                        // The ETX byte is not counted, so recvSumByte ends up as the number of
                        // bytes before ETX.
                        if (recvBytes[recvSumByte] == (byte)ETX)
                            break;
                        if (recvSumByte < intRcvSize - 1)
                            recvSumByte++;
                    }
                    // The byte after ETX is read only to take it off the stream; its value is not
                    // checked.
                    socket.Receive(new byte[1], 1, SocketFlags.None);     // BCC

                    string strRecvMsg = Encoding.Default.GetString(recvBytes, 0, recvSumByte);
                    int intStx = strRecvMsg.IndexOf(STX);
                    // Requires at least five characters after STX: four header characters and one
                    // for the height. With STX at 0, "\x02" + "01RD" + "5" has length 6 and
                    // passes.
                    if (intStx < 0 || strRecvMsg.Length < intStx + 6)
                        continue;

                    // The logged text starts after STX and excludes ETX and BCC.
                    this.LogSend(strRecvMsg.Substring(intStx + 1));

                    // Skips STX and the four header characters, then removes every non-digit, so a
                    // sign and a decimal point are dropped: "+0123.4" becomes "01234", which is
                    // 1234.
                    string strHeight = Regex.Replace(strRecvMsg.Substring(intStx + 5), @"\D", "");   //숫자 이외의 문자는 모두 삭제
                    // A frame with no digits is skipped, and the previous intDZ stays in place.
                    if (strHeight == "")
                        continue;

                    lock (this)
                    {
                        Common.intRecvDZ = Convert.ToInt32(strHeight);
                        // Convert.ToInt32 rounds halves to even: with a raw value of 1235,
                        // dblDZcal 0.5 and revision 10, 617.5 becomes 618 and intDZ is 628. A
                        // digit string longer than int range throws OverflowException.
                        Common.intDZ = Convert.ToInt32(Common.intRecvDZ * Common.dblDZcal) + Common.intLaserZRevision;
                    }

                    // Resetting the counter marks that fresh height data arrived.
                    Common.intDzRcvCnt = 0;
                }
            }
            catch (SocketException Exp)
            {
                strLogMsg = "Dz수신 SocketException Message[" + Exp.Message.ToString() + "] StackTrace[" + Exp.StackTrace.ToString() + "]";
                log.LogErrorWrite(TASK,strLogMsg);
                // Reconnects on this same thread after a 100 ms wait; the new loop then starts a
                // fresh DzRecv thread.
                this.SocketClose();
                Thread.Sleep(CONSTRECONNWAIT);
                this.SocketConn();
            }
            catch (System.Exception Exp)
            {
                // Other exceptions, such as an overflowing height, are only logged: this receive
                // thread ends and nothing here reconnects.
                strLogMsg = "Dz수신 Exception Message[" + Exp.Message.ToString() + "] StackTrace[" + Exp.StackTrace.ToString() + "]";
                log.LogErrorWrite(TASK,strLogMsg);
            }
        }

        //----------------------------------------------------------------------------------------
        // 프로시저 명칭  :  HmiRecv
        // 프로시저 용도  :  HMI에서 수신한 내역(높이 요청, 리셋)을 Socket으로 전달
        //----------------------------------------------------------------------------------------
        public void HmiRecv(TransEventArgs args)
        {
            // SocketSend's result is ignored, so a request made while disconnected is dropped.
            SocketSend(args.TransMsg);
        }

        public void LogSend(string strMsg)
        {
            // Raw frame text goes to the log listeners through EventTrans, not to a file.
            EventTrans.OnTransDzLog(new TransEventArgs() { TransMsg = strMsg });
        }
    }
}
