/*
 * Keeps a TCP client link to a PLC for collision-detection messages and relays traffic between it
 * and the HMI through EventTrans events. Start launches a background connect loop, and each
 * successful connection starts its own receive thread. A failed read or write closes the socket
 * and enters the same connect loop again; a lock plus m_Connecting keep it to one loop at a time.
 * Received text collects in strRcvBuf, is cut into 24-byte frames at the first header, and the
 * first 12 characters of each frame go to the HMI. Common.bCDPlcStat tells both directions whether
 * the link is up, and Stop sets m_Stopped so nothing reconnects until Start runs again.
 */
using System;
using System.Threading;
using System.Net.Sockets;
using System.Text;
using System.IO;
using System.Windows.Forms;

namespace CLTS
{
    public class PlcCollisionDetection : IChatPeer
    {
        #region 속 성

        /// <summary>
        /// Tag written with every log line from this class.
        /// </summary>
        private const string TASK = "PLC CD";
        /// <summary>
        /// Milliseconds paused after closing a failed socket and before the connect loop is entered
        /// again.
        /// </summary>
        private const int CONSTRECONNWAIT = 100;

        
        /// <summary>
        /// Either header starts a frame in RcvMsgEdit. HEADER1 is what TcpRecvLog labels as
        /// collision traffic, and a sent message starting with HEADER2 makes PlcSendLog set
        /// Common.bSystemOnOff.
        /// </summary>
        private const string HEADER1 = "YHRCD";
        private const string HEADER2 = "YHPCD";

        /// <summary>
        /// Connect thread started by Start and aborted by Stop. Receive threads and the reconnect
        /// threads started after a send failure are not kept here.
        /// </summary>
        private Thread m_Th;
        /// <summary>
        /// True from a successful Start until Stop, so a second Start returns false instead of
        /// starting another connect thread.
        /// </summary>
        private bool m_isRunning = false;
        /// <summary>
        /// Set while a connect loop runs, so a send failure and a receive failure at the same
        /// moment do not both reconnect.
        /// </summary>
        private bool m_Connecting = false;
        private bool m_Stopped = false;     // Stop 후에는 다시 접속하지 않는다 (Start 가 푼다)
        private TcpClient m_Tcpc;
        private NetworkStream m_Stream;

        private string m_ServerIP;
        private int m_ServerPort;
        /// <summary>
        /// Received text not yet used as a frame. It carries a partial frame, or the start of the
        /// next one, from one read to the next.
        /// </summary>
        string strRcvBuf;
        private System.Net.IPEndPoint iep;
        String strLogMsg = "";
        LogManage log = new LogManage();


        /// <summary>
        /// 리딩하고자 하는 데이터의 바이트 수
        /// </summary>
        int intRcvSize = 24;

        #endregion

        #region 생성자 / 소멸자



        /// <summary>
        /// PlcCollisionDetection() 생성자
        /// </summary>
        public PlcCollisionDetection()
        {
            // Messages the HMI raises on transHmiPlcCD go straight to SocketSend, so they are
            // dropped (SocketSend returns false) while the link is down.
            EventTrans.transHmiPlcCD += new TransEventHandler(HmiRecv);
        }
        /// <summary>
        /// ~PlcCollisionDetection() 소멸자
        /// </summary>
        ~PlcCollisionDetection()
        {
            // The finalizer runs the same teardown as an explicit Stop.
            Stop();
        }

        #endregion

        #region 체  곗구    믄

        // 업무  : 쓰레드 및 소켓 관련 메서드
        #region  Start()  쓰레드 시작
        public bool Start(string IPAddr, int PortNo)
        {
            try
            {
                if (m_isRunning)
                {
                    return false;
                }

                // Cleared before the thread starts, or SocketConn would see the flag from an
                // earlier Stop and return at once.
                m_Stopped = false;
                m_ServerIP = IPAddr;
                m_ServerPort = PortNo;
                m_Th = new Thread(new ThreadStart(SocketConn));
                m_Th.IsBackground = true;
                m_Th.Start();
                // Set only after the thread has started, so an exception above leaves it false and
                // Start can be called again.
                m_isRunning = true;
                return true;
            }
            catch (Exception e)
            {
                strLogMsg = "PLC CD 통신 스레드 시작 Exception Message["
                           + e.Message.ToString() + "] StackTrace["
                           + e.StackTrace.ToString() + "]";
                log.LogErrorWrite(TASK, strLogMsg);

                return false;
            }
        }
        #endregion

        #region  Stop()  쓰레드 정지
        public bool Stop()
        {
            // Set first so that any receive or send path failing during the teardown below finds
            // it and does not reconnect.
            m_Stopped = true;
            if (m_Stream != null)
            {
                m_Stream.Close();
                m_Stream = null;
            }

            if (m_Tcpc != null)
            { 
                m_Tcpc.Close();
                m_Tcpc = null;
            }

            if (m_Th != null)
            {
                // Only the connect thread is aborted; a running receive thread ends when its read
                // fails on the closed stream.
                m_Th.Abort();
                m_Connecting = false;    // 멈춘 접속 스레드가 풀지 못한 표시를 푼다
                m_Th = null;
            }

            // The teardown above runs either way; the return value only reports whether Start had
            // been in effect.
            if (!m_isRunning)
            {
                return false;
            }
            m_isRunning = false;
            return true;
        } 
        #endregion


        #region  SocketClose() - 소켓 닫기
        public bool SocketClose()
        {
            try
            {
                if (m_Tcpc != null)
                {
                    m_Tcpc.Close();
                    m_Tcpc = null;
                }

                if (m_Stream != null)
                {
                    m_Stream.Close();
                    m_Stream = null;
                }


                strLogMsg = "PLC CD 소켓 종료!!";
                log.LogWrite(TASK, strLogMsg);

                // Clearing this makes SocketSend refuse messages until SocketConn connects again.
                Common.bCDPlcStat = false;

                log.AlarmMsg("2005");

            }
            catch (Exception e)
            {
                strLogMsg = "PLC CD 통신 Socket 종료 Exception Message["
                            + e.Message.ToString() + "] StackTrace["
                            + e.StackTrace.ToString() + "]";
                log.LogErrorWrite(TASK, strLogMsg);
            }

            return true;
        }
        #endregion

        #region  SocketConn() - Socket open
        public void SocketConn()
        {
            lock (this)     // 송신과 수신이 함께 실패해도 한 스레드만 접속한다 (접속 중 표시는 접속 루프만 푼다)
            {
                // A caller that finds a loop already running, or the instance stopped, returns at
                // once and leaves reconnecting to that loop.
                if (m_Connecting || m_Stopped) return;
                m_Connecting = true;
            }

            // Retries once a second until a connection succeeds or Stop sets m_Stopped.
            while (!m_Stopped)
            {
                try
                {
                    m_Tcpc = new TcpClient();
                    // A server address that IPAddress.Parse rejects throws here, lands in the
                    // catch and is retried every second like a refused connection.
                    iep = new System.Net.IPEndPoint(System.Net.IPAddress.Parse(m_ServerIP), m_ServerPort);
                    m_Tcpc.Connect(iep);
                    // A write that blocks longer than 5000 ms throws, which sends SocketSend down
                    // its close-and-reconnect path.
                    m_Tcpc.SendTimeout = 5000;
                    m_Stream = m_Tcpc.GetStream();

                    strLogMsg = "IP[" + m_ServerIP + "] PORT[" + m_ServerPort + "] 서버 접속 성공";
                    log.LogWrite(TASK, strLogMsg);

                    log.AlarmMsg("2016");

                    Common.bCDPlcStat = true;
                    // Each successful connection gets a new receive thread, and this connect
                    // thread then leaves the loop and clears m_Connecting.
                    Thread recvThread = new Thread(SocketRecv);
                    recvThread.IsBackground = true;
                    recvThread.Start();

                    break;


                }
                catch (Exception e)
                {
                    strLogMsg = "IP[" + m_ServerIP + "] PORT[" + m_ServerPort + "] 서버 접속 실패 "
                                + "Message[" + e.Message + "]";
                    log.LogErrorWrite(TASK, strLogMsg);

                    Common.bCDPlcStat = false;
                    if (m_Tcpc != null) m_Tcpc.Close();     // 실패한 소켓은 닫는다

                    Thread.Sleep(1000);
                }
            }

            m_Connecting = false;
        }
        #endregion

        #region  SocketConn() - Socket close후 open
        /// <summary>
        /// 문제발생시 소켓클로즈후 다시 접속할때 이 메서드를 사용한다.
        /// </summary>
        /// <param name="intFlag"></param>
        /// <returns></returns>
        public bool SocketConn(int intFlag)
        {
            return false;
        }
        #endregion

        #region SocketSend() - 소켓송신
        public bool SocketSend(string sndMsg)
        {
            int intSize = sndMsg.Length;
            byte[] bytSndMsg = new byte[intSize];
            bytSndMsg.Initialize();

            // When either check fails the message is not queued; it is simply lost.
            if (!Common.bCDPlcStat) return false;
            if (m_Stream == null) return false;

            bytSndMsg = System.Text.Encoding.Default.GetBytes(sndMsg);

            try
            {
                m_Stream.Write(bytSndMsg, 0, bytSndMsg.Length);

                // The log head is built from the byte count and the text. It can also set
                // Common.bSystemOnOff for a HEADER2 message.
                string strLogHead = PlcSendLog(bytSndMsg.Length, sndMsg);
                strLogMsg = strLogHead + " SIZE[" + bytSndMsg.Length.ToString().PadLeft(2) + "] [" + sndMsg + "]";

                log.LogPlcCDStatWrite(TASK, strLogMsg + log.PlcCDMsgCode(sndMsg));
                LogSend(strLogMsg);
            
                return true;
            }
            catch (Exception e)
            {
                strLogMsg = "PLC CD 송신 Exception Message["
                            + e.Message.ToString() + "] StackTrace["
                            + e.StackTrace.ToString() + "]";
                log.LogErrorWrite(TASK, strLogMsg);

                // SocketClose clears m_Stream and Common.bCDPlcStat, so sends made before the
                // reconnect return false at once.
                SocketClose();
                Thread.Sleep(CONSTRECONNWAIT);
                new Thread(SocketConn) { IsBackground = true }.Start();     // 보낸 쪽을 붙잡지 않게 재접속은 따로
            }

            return false;
        }

        #endregion

        #region  SocketRecv() - 소켓 수신
        public void SocketRecv()
        {
            try
            {
                // The loop stops when another thread has cleared m_Stream through SocketClose or
                // Stop.
                while (m_Stream != null)
                {
                    byte[] bytRecv = new byte[intRcvSize];

                    // Blocks until data arrives. One read returns at most intRcvSize bytes, which
                    // can be part of a frame or parts of two.
                    int intRBytes = m_Stream.Read(bytRecv, 0, bytRecv.Length);

                    // A zero-byte read means the PLC closed the connection.
                    if (intRBytes <= 0)
                    {
                        strLogMsg = "BYTE[" + intRBytes + "]";
                        log.LogPlcCDStatWrite(TASK, strLogMsg);

                        TcpRecvLog(intRBytes, "".PadRight(7));

                        SocketClose();
                        Thread.Sleep(CONSTRECONNWAIT);
                        // This receive thread runs the reconnect itself. On success SocketConn
                        // starts a fresh receive thread and this one returns.
                        SocketConn();

                        return;
                    }

                    
                    // NUL padding becomes a space here and is then removed along with real spaces
                    // by the Replace below.
                    for (int i = 0; i < bytRecv.Length; i++)
                    {
                        if (bytRecv[i] == 0)
                        {
                            bytRecv[i] = 32;
                        }
                    }

                    string strRcvMsg = System.Text.Encoding.Default.GetString(bytRecv, 0, intRBytes).Replace(" ", "");

                    // strRcvMsg can be shorter than intRBytes once spaces are removed. For
                    // example, 8 bytes of which 4 are NUL leave 4 characters, so TcpRecvLog's
                    // Substring(0, 5) throws, is logged, and the head stays plain "수신 ".
                    string strLogHead = TcpRecvLog(intRBytes, strRcvMsg);
                    strLogMsg = strLogHead + " SIZE[" + intRBytes.ToString().PadLeft(3) + "] [" + strRcvMsg + "]";
                    LogSend(strLogMsg);

                    // Framing is done on the space-stripped text, so a frame's 24 bytes are
                    // counted after that stripping.
                    RcvMsgEdit(intRBytes, strRcvMsg);
                }

            }
            catch (SocketException e)
            {
                strLogMsg = "PLC CD 수신 SocketException Message["
                            + e.Message.ToString() + "] StackTrace["
                            + e.StackTrace.ToString() + "]";
                log.LogErrorWrite(TASK, strLogMsg);
                SocketClose();
                Thread.Sleep(CONSTRECONNWAIT);
                SocketConn();

            }
            catch (IOException e)
            {
                strLogMsg = "PLC CD 수신 IOException Message["
                            + e.Message.ToString() + "] StackTrace["
                            + e.StackTrace.ToString() + "]";
                log.LogErrorWrite(TASK, strLogMsg);
                SocketClose();
                Thread.Sleep(CONSTRECONNWAIT);
                SocketConn();

            }
            catch (Exception e)
            {
                // Any other exception is only logged: the thread ends without closing the socket
                // or reconnecting.
                strLogMsg = "PLC CD수신 Exception Message["
                            + e.Message.ToString() + "] StackTrace["
                            + e.StackTrace.ToString() + "]";
                log.LogErrorWrite(TASK, strLogMsg);
            }
        }
        #endregion

        #endregion

        #region 핸 들 러  메벌     드
        // 업무  : 핸들러 및 메서드
        #region IChatPeer 멤버들
       
        /// <summary>
        /// 
        /// </summary>
        /// <param name="sndMsg"></param>
        public void SndMsg_Edit(string sndMsg)
        {
        }



        /// <summary>
        /// 
        /// </summary>
        /// <param name="intReadSize"></param>
        /// <param name="strRcvMsg"></param>
        public void RcvMsgEdit(int intReadSize, string strRcvMsg)
        {
            int intBufLength = 0;
            int intReadBufLength = 0;
            int intHeadIndex = 0;

            try
            {
                // New text is appended so a frame split across two reads is joined before framing.
                strRcvBuf += strRcvMsg;
                byte[] byRcvMsg = new byte[intReadSize];
                byRcvMsg = System.Text.Encoding.Default.GetBytes(strRcvBuf);

                // Both headers are searched from the start of the buffer, and the one found
                // earlier wins. With "xxYHPCD...YHRCD..." that is HEADER2 at index 2.
                int intHeadIndex1 = strRcvBuf.IndexOf(HEADER1, 0);
                int intHeadIndex2 = strRcvBuf.IndexOf(HEADER2, 0);

                if (intHeadIndex1 >= 0 && intHeadIndex2 >= 0)
                {
                    if (intHeadIndex1 < intHeadIndex2)
                    {
                        intHeadIndex = intHeadIndex1;
                    }
                    else
                    {
                        intHeadIndex = intHeadIndex2;
                    }
                }
                else if (intHeadIndex1 >= 0 && intHeadIndex2 < 0)
                {
                    intHeadIndex = intHeadIndex1;
                }
                else if (intHeadIndex1 < 0 && intHeadIndex2 >= 0)
                {
                    intHeadIndex = intHeadIndex2;
                }
                else
                {
                    // With no header anywhere, the whole buffer is discarded, including any
                    // partial header at its end.
                    strRcvBuf = "";
                    intRcvSize = 24;
                    return;
                }

                // 헤더 앞의 글은 버린다: 글자 위치와 바이트 위치가 같은 곳을 가리키게
                strRcvBuf = strRcvBuf.Substring(intHeadIndex);
                byRcvMsg = System.Text.Encoding.Default.GetBytes(strRcvBuf);
                intHeadIndex = 0;

                // 헤더만 있는 버퍼 사이즈
                intBufLength = byRcvMsg.Length - intHeadIndex;
                // Fewer than 24 bytes from the header onward: the buffer is kept and completed by
                // later reads.
                if (intBufLength < 24)
                {
                    return;
                }

                // Example: with 30 bytes from the header on, bytes 0-23 form this frame and the
                // remaining 6 are kept in strRcvBuf for the next call.
                intReadBufLength = 24;
                if (byRcvMsg.Length >= intReadBufLength)
                {
                    byte[] byReadBuf = new byte[intReadBufLength];
                    string strRcvEdit = "";
                    // 완료 Msg
                    // 해더부터 개수까지 읽어서
                    strRcvEdit = System.Text.Encoding.Default.GetString(byRcvMsg, intHeadIndex, intReadBufLength);
                    // 조각은 헤더(HEADER1 또는 HEADER2)에서 시작한다: 헤더부터 12자
                    strRcvEdit = strRcvEdit.Substring(0, 12);

                    byReadBuf = System.Text.Encoding.Default.GetBytes(strRcvEdit);

                    string strLogHead = TcpRecvLog(byReadBuf.Length, strRcvEdit);
                    strLogMsg = strLogHead + " SIZE[" + byReadBuf.Length.ToString().PadLeft(2) + "] [" + strRcvEdit + "]";
                    // The message code is looked up from characters 5-11, the seven characters
                    // after the five-character header.
                    log.LogPlcCDStatWrite(TASK, strLogMsg + log.PlcCDMsgCode(strRcvEdit.Substring(5,7)));

                    // The HMI receives only the 12-character text and its bytes, not the full
                    // 24-byte frame.
                    HmiSend(strRcvEdit, byReadBuf);
                    // 같이 받은 다음 전문의 앞부분은 남긴다
                    strRcvBuf = System.Text.Encoding.Default.GetString(byRcvMsg, intReadBufLength, byRcvMsg.Length - intReadBufLength);
                    // The next read asks for a full 24 bytes again.
                    intRcvSize = 24;
                }
                else
                {
                    //  다음 수신받을 사이즈
                    intRcvSize = intReadBufLength - byRcvMsg.Length;
                }
            }
            catch (Exception E)
            {
                // On any framing error the buffered text is dropped, and framing starts over at
                // the next header received.
                strRcvBuf = "";
                strLogMsg = "PLC CD 수신편집 Exception Message["
                            + intReadSize + strRcvMsg
                            + E.Message.ToString() + "] StackTrace["
                            + E.StackTrace.ToString() + "]";
                log.LogErrorWrite(TASK, strLogMsg);
            }

        }


        #endregion
        /// <summary>
        /// 
        /// </summary>
        /// <param name="args"></param>
        public void HmiRecv(TransEventArgs args)
        {
            string strMsg = args.TransMsg;

            // The send result is ignored, so the HMI is not told when a message was not sent.
            SocketSend(strMsg);
        }
        /// <summary>
        /// Event를 발생시킨다.
        /// </summary>
        /// <param name="strMsg"></param>
        /// <param name="bytMsg"></param>
        public void HmiSend(string strMsg, byte[] bytMsg)
        {
            // Raised on the receive thread, so handlers run there and not on the UI thread.
            EventTrans.OnTransPlcCDHmi(new TransEventArgs { TransMsg = strMsg, TransByte = bytMsg });
        }
        /// <summary>
        /// Event를 발생시킨다.
        /// </summary>
        /// <param name="strMsg"></param>
        public void HmiSend(string strMsg)
        {
            EventTrans.OnTransPlcCDHmi(new TransEventArgs { TransMsg = strMsg });
        }
        /// <summary>
        /// 로그폼으로 로그메시지 전송
        /// </summary>
        /// <param name="strMsg"></param>
        public void LogSend(string strMsg)
        {
            // Sends the formatted log line to the log form through its own event, apart from the
            // file logs.
            EventTrans.OnTransPlcCDLog(new TransEventArgs { TransMsg = strMsg });

        }
        /// <summary>
        /// 송신로그 문자열 조립
        /// </summary>
        /// <param name="intSize"></param>
        /// <param name="strMsg"></param>
        /// <returns></returns>
        public string PlcSendLog(int intSize, string strMsg)
        {
            string strLogHead = "송신 ";
            string strMsgIndex = "";


            try
            {
                //-- 수신으로그에서 필요한것만 추출
                if (intSize >= 5)
                {
                    // intSize is a byte count, so a message of 5 bytes but fewer than 5 characters
                    // makes Substring throw. The catch logs this and returns the bare "송신 " head.
                    strMsgIndex = strMsg.Substring(0, 5);
                }
                else
                {
                    strMsgIndex = strMsg;
                }



                switch (strMsgIndex)
                {
                    case HEADER2:
                        strLogHead += "충돌방지";
                        // A message starting with HEADER2 marks the system as on before the log
                        // head is returned; both branches give the same label.
                        Common.bSystemOnOff = true;
                        break;
              
                    default:
                        strLogHead += "충돌방지";
                        break;
                }

            }
            catch (Exception E)
            {
                strLogMsg = "송신 로그 기록 Exception Message["
                            + E.Message.ToString() + "] StackTrace["
                            + E.StackTrace.ToString() + "]";
                log.LogErrorWrite(TASK, strLogMsg);
            }

            // Padded to 10 characters so that the SIZE fields line up in the log.
            return strLogHead.PadRight(10);
        }
        /// <summary>
        /// 수신 로그폼으로 로그메시지 전송 - 로그폼에 출력용으로 실질적으로 표출되는 것
        /// </summary>
        /// <param name="strMsg"></param>
        public string TcpRecvLog(int intSize, string strMsg)
        {
            string strLogHead = "수신 ";
            string strMsgIndex = "";


            try
            {
                //-- 수신으로그에서 필요한것만 추출
                if (intSize >= 5)
                {
                    // When a zero-byte read is logged, the seven-space argument is shorter than 5
                    // bytes, so it falls to the else branch and gets the "기타로그" label.
                    strMsgIndex = strMsg.Substring(0, 5);
                }
                else
                {
                    strMsgIndex = strMsg;
                }



                switch (strMsgIndex)
                {
                    case HEADER1:
                        strLogHead += "충돌방지";
                        break;

                    default:
                        strLogHead += "기타로그";
                        break;
                }

            }
            catch (Exception E)
            {
                strLogMsg = "충돌방지 수신 로그 기록 Exception Message["
                            + E.Message.ToString() + "] StackTrace["
                            + E.StackTrace.ToString() + "]";
                log.LogErrorWrite(TASK, strLogMsg);
            }

            // Returns just "수신 " plus padding when the Substring above threw.
            return strLogHead.PadRight(10);
        }


        #endregion
    }

}
