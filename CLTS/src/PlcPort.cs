/*
 * Keeps a TCP client link to a PLC and relays messages between it and the HMI through EventTrans.
 * Start launches a background connect loop that retries each second until it connects or Stop is
 * called, and a successful connect starts a receive thread. Received bytes build up in strRcvBuf,
 * where RcvMsgEdit cuts out 36-byte frames starting with HEADER1 or HEADER2 and raises them to the
 * HMI, while HMI messages are written out by SocketSend. A send or receive failure closes the
 * socket and reconnects; m_Connecting, set under a lock, keeps a single connect loop, and
 * m_Stopped blocks reconnecting after Stop.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;

namespace CLTS
{
	/// <summary>
	/// PLC 통신 포트를 처리하는 클래스
	/// </summary>
	public class PlcPort : IChatPeer
	{     
		
        #region [ PLC  필드 선언부 ]
        private   const string TASK  = "PLC SB";
        /// <summary>
        /// This is the pause in milliseconds between closing a failed socket and starting to
        /// reconnect.
        /// </summary>
        private   const int CONSTRECONNWAIT = 100;
        /// <summary>
        /// These are the frame start markers searched for in the received text; RcvMsgEdit starts a
        /// frame at whichever one appears first.
        /// </summary>
        private   const string HEADER1 = "YHRTC01";
        private   const string HEADER2 = "YHPCS01";
        #endregion

        #region [ PLC  멤버 선언부 ]
        private System.Threading.Thread m_Th = null;
        /// <summary>
        /// m_isRunning stops Start from launching twice; m_Connecting is true while a connect loop
        /// is running.
        /// </summary>
        private bool                    m_isRunning = false;
        private bool                    m_Connecting = false;
        private bool                    m_Stopped = false;    // Stop 후에는 다시 접속하지 않는다 (Start 가 푼다)
        private System.Net.Sockets.TcpClient m_Tcpc = null;
        private System.Net.Sockets.NetworkStream m_Stream = null;
        private string m_ServerIP;
        private int m_ServerPort;
        private string strLogMsg = "";
        private LogManage log = new LogManage();
        /// <summary>
        /// This is the byte count asked for by the next Read. RcvMsgEdit lowers it to the bytes
        /// still missing from a frame and sets it back to 30 once the buffer is empty.
        /// </summary>
        private int intRcvSize = 30;   //수신 데이타 크기
        /// <summary>
        /// Holds text received but not yet handed on as a frame. It starts as null, and appending
        /// to null in C# simply gives the appended string.
        /// </summary>
        private string strRcvBuf;

        IPEndPoint iep;
        
				
        
#endregion
  
        
		public PlcPort()
		{
            // Subscribes to messages coming from the HMI so that HmiRecv forwards them to the PLC.
            EventTrans.transHmiPlc += new TransEventHandler(HmiRecv); //Hmi 에서 보낸 Msg를 Port 로 보내준다.
		}
		
        ~PlcPort()
        {
            Stop();
        }
		#region [ PLC Class 제어부 ]
        /// <summary>
        /// Returns false when the port is already running. Clearing m_Stopped lets a port that was
        /// stopped earlier connect again. Because the connect runs on a background thread, true
        /// only means the loop has started; Common.bSbPlcStat reports whether a connection actually
        /// exists.
        /// </summary>
        public bool Start( string IPAddr, int PortNo )
		{
			try
			{
				if( m_isRunning == true )
				{
					return false;
				}

				m_Stopped = false;
				m_ServerIP = IPAddr;
                m_ServerPort = PortNo;

                
                m_Th = new Thread(new ThreadStart(this.SocketConn));
                m_Th.IsBackground = true;
                m_Th.Start();
				                
                m_isRunning = true;
				return true;
			}
			catch(Exception e)
			{
                strLogMsg = "PLC 통신 스레드 시작 Exception Message[" + e.Message.ToString() + "] StackTrace[" + e.StackTrace.ToString() + "]";
                log.LogErrorWrite(TASK, strLogMsg);
                return false;
			}			
		}
		
        
        /// <summary>
        /// m_Stopped is set first so the connect loop and any reconnect attempt exit. Closing the
        /// stream makes a pending Read in the receive thread fail, so that thread leaves through a
        /// catch block and its SocketConn call returns at once. The teardown runs even when the
        /// port is not running; the return value only reports whether it was running.
        /// </summary>
        public bool Stop()
        {
            m_Stopped = true;
            if( m_Stream != null )
            {                
                m_Stream.Close();
                m_Stream = null;
            }

            if ( m_Tcpc != null )
            {                              
                m_Tcpc.Close();
                m_Tcpc = null;
            }

            if( m_Th != null )
            {
                m_Th.Abort();
                m_Connecting = false;    // 멈춘 접속 스레드가 풀지 못한 표시를 푼다
                m_Th = null;
            }

            if( m_isRunning == false )
            {
                return false;
            }

            m_isRunning = false;
            return true;
        }
		
        #endregion
        
        #region [ PLC  소켓 Class ]

        /// <summary>
        /// Closes the client and the stream and clears Common.bSbPlcStat, which makes SocketSend
        /// refuse to write until a new connection is made. It returns true even after an exception.
        /// </summary>
        public bool SocketClose()
        {
            try
            {
                if( m_Tcpc != null )
                {
                    m_Tcpc.Close();
                    m_Tcpc = null;
                }
                if( m_Stream != null )
                {
                    m_Stream.Close();
                    m_Stream = null;
                }

                strLogMsg = "PLC 소켓 종료!!";
                log.LogWrite(TASK, strLogMsg);                
                Common.bSbPlcStat = false;
                log.AlarmMsg("2005");
            }
            catch(Exception e)
            {
                strLogMsg = "PLC 통신 Socket 종료 Exception Message[" + e.Message.ToString() + "] StackTrace[" + e.StackTrace.ToString() + "]";
                log.LogErrorWrite(TASK, strLogMsg);                
            }

            return true;
        }
            
        
        /// <summary>
        /// This is entered from Start, from the receive thread after a failure, and on a new thread
        /// after a send failure. Only the check and set of m_Connecting are locked; the loop runs
        /// unlocked and clears the flag at the end, whether it connected or was stopped.
        /// </summary>
        public void SocketConn()
        {            
            lock( this )    // 송신과 수신이 함께 실패해도 한 스레드만 접속한다 (접속 중 표시는 접속 루프만 푼다)
            {
                if( m_Connecting == true || m_Stopped == true )
                {
                    return;
                }

                m_Connecting = true;
            }

            while( m_Stopped == false )
            {
                try
                {
                    // A new TcpClient is made on each attempt because the catch block closes the
                    // failed one. An unparsable m_ServerIP throws here on every attempt, so the
                    // loop keeps retrying once a second until Stop.
                    m_Tcpc = new TcpClient();

                    iep = new IPEndPoint( IPAddress.Parse(m_ServerIP), m_ServerPort );

                    m_Tcpc.Connect( iep );
                    
                    // A Write that stalls for more than 5000 ms throws, which sends SocketSend
                    // into its reconnect path.
                    m_Tcpc.SendTimeout = 5000;

                    m_Stream = m_Tcpc.GetStream();

                    strLogMsg = "IP[" + m_ServerIP + "] PORT[" + m_ServerPort + "] 서버 접속 성공";
                    log.LogWrite(TASK, strLogMsg);
                    log.AlarmMsg("2016");
                    Common.bSbPlcStat = true;
                    // Each successful connection starts its own receive thread; a receive thread
                    // that called this method returns after the call.
                    Thread thRecv = new Thread( new ThreadStart( this.SocketRecv) );
                    thRecv.IsBackground = true;
                    thRecv.Start();
                    break;
                }
                catch(Exception e)
                {
                    strLogMsg = "IP[" + m_ServerIP + "] PORT[" + m_ServerPort + "] 서버 접속 실패 Message[" + e.Message + "]";
                    log.LogErrorWrite(TASK, strLogMsg);
                    Common.bSbPlcStat = false;
                    if( m_Tcpc != null ) m_Tcpc.Close();    // 실패한 소켓은 닫는다
                    System.Threading.Thread.Sleep(1000);                    
                    continue;
                }
                              
            }

            m_Connecting = false;
        }

        public bool SocketConn( int intFlag )
        {
            return false;
        }
        
        

        /// <summary>
        /// Returns true only when the whole message was written. Encoding.Default uses the system
        /// ANSI code page, so the byte length can differ from sndMsg.Length for non-ASCII text; the
        /// SIZE in the log is the byte count.
        /// </summary>
        public bool SocketSend( string sndMsg )
        {
            int intSndSize = sndMsg.Length;

            byte[] bytSndBuf = new byte[intSndSize];
            
            if( Common.bSbPlcStat == false )
            {
                return false;
            }            

            bytSndBuf.Initialize();
            
            if( m_Stream != null )
            {
                bytSndBuf = System.Text.Encoding.Default.GetBytes(sndMsg);

                    try
                    {
                        m_Stream.Write(bytSndBuf, 0, bytSndBuf.Length);                        

                        strLogMsg = this.PlcSendLog( bytSndBuf.Length, sndMsg ) + " SIZE[" + bytSndBuf.Length.ToString().PadLeft(3) + "] [" + sndMsg +"]";

                        log.LogPlcSBIFWrite(TASK, strLogMsg);

                        LogSend(strLogMsg);       
                          

                        return true;
                    }
                    catch(Exception e)
                    {
                        strLogMsg = "PLC송신 Exception Message[" + e.Message.ToString() + "] StackTrace[" + e.StackTrace.ToString() + "]";
                        log.LogErrorWrite(TASK, strLogMsg);

                        SocketClose();
                        System.Threading.Thread.Sleep(CONSTRECONNWAIT);                        
                        // The reconnect runs on its own background thread so the caller, which may
                        // be the HMI event path, is not held in the retry loop. If a connect loop
                        // is already running, this new one returns at once.
                        new Thread( new ThreadStart( this.SocketConn ) ){ IsBackground = true }.Start();    // 보낸 쪽을 붙잡지 않게 재접속은 따로
                    }                              
            }

            return false;
        }


        /// <summary>
        /// Runs until m_Stream becomes null or an exception ends it. Each Read asks for intRcvSize
        /// bytes, so it fetches just what RcvMsgEdit still needs to finish a frame.
        /// </summary>
        public void SocketRecv()
        {
            try
            {          
                while(m_Stream != null)
                {                                              
                    byte[] bytRcvBuf = new byte[intRcvSize];
                    
                    int intReadSize = m_Stream.Read( bytRcvBuf, 0, bytRcvBuf.Length);

                    // Zero bytes means the PLC closed the link. This thread then reconnects by
                    // itself, blocking in SocketConn until it is connected or stopped, and then
                    // ends.
                    if(intReadSize <= 0 )
                    {
                        strLogMsg = "BYTE[" + intReadSize + "]";
                        log.LogPlcSBIFWrite(TASK, strLogMsg);

                        this.TcpRecvLog( intReadSize, "".PadRight(7) );

                        SocketClose();
                        System.Threading.Thread.Sleep(CONSTRECONNWAIT);                        
                        SocketConn();                        

                        return;            
                    }
                    
                    // Zero bytes become spaces (32) so the decoded text holds no NUL characters.
                    for(int i=0; i<bytRcvBuf.Length; i++)
                    {
                        if( bytRcvBuf[i] == 0 )
                            bytRcvBuf[i] = 32;
                    }

                    string strRcvMsg = System.Text.Encoding.Default.GetString( bytRcvBuf, 0, intReadSize );

                    string strMsgType = this.TcpRecvLog( intReadSize, strRcvMsg );

                    strLogMsg = strMsgType + " SIZE[" + intReadSize.ToString().PadLeft(3) + "] [" + strRcvMsg +"]";

                    LogSend(strLogMsg);
                                                                                                
                    this.RcvMsgEdit( intReadSize, strRcvMsg );

                }
            }//try
            catch(SocketException e)
            {
                strLogMsg = "PLC수신 SocketException Message[" + e.Message.ToString() + "] StackTrace[" + e.StackTrace.ToString() + "]";
                log.LogErrorWrite(TASK, strLogMsg);
    
                SocketClose();
                System.Threading.Thread.Sleep(CONSTRECONNWAIT);                
                SocketConn();                
            }
            catch(System.IO.IOException e)
            {
                strLogMsg = "PLC수신 IOException Message[" + e.Message.ToString() + "] StackTrace[" + e.StackTrace.ToString() + "]";
                log.LogErrorWrite(TASK, strLogMsg);

                SocketClose();
                System.Threading.Thread.Sleep(CONSTRECONNWAIT);                
                SocketConn();                
            }            
            catch(Exception e)
            {
                // Exception types other than the two above are only logged; the thread then ends
                // without starting a reconnect.
                strLogMsg = "PLC수신 Exception Message[" + e.Message.ToString() + "] StackTrace[" + e.StackTrace.ToString() + "]";
                log.LogErrorWrite(TASK, strLogMsg);                                
            }            
        }

        public void SndMsg_Edit( string sndMsg )
        {            
            
        }

        /// <summary>
        /// Works on the whole buffered text, not just the latest chunk. Example: a 30-byte read
        /// starting with YHRTC01 leaves 30 bytes buffered, which is at least 30 but short of 36, so
        /// intRcvSize becomes 6. The next 6-byte read completes 36 bytes, which are handed to the
        /// HMI, and the buffer and read size go back to empty and 30.
        /// </summary>
        public void RcvMsgEdit( int intReadSize, string strRcvMsg )
        {
            int intTempSize = 0;
            int intHeaderSize = 0;
            int intStartIdx = 0;

            try
            {
                strRcvBuf += strRcvMsg;

                byte[] bytRcvBuf = new byte[intReadSize];

                bytRcvBuf = System.Text.Encoding.Default.GetBytes(strRcvBuf);

                int intTempIdx1 = strRcvBuf.IndexOf( HEADER1, 0 );

                int intTempIdx2 = strRcvBuf.IndexOf( HEADER2, 0 );

                // When both headers are present, the earlier one is chosen.
                if( intTempIdx1 >= 0 && intTempIdx2 >= 0 )
                {
                    if( intTempIdx1 < intTempIdx2 )
                    {
                        intStartIdx = intTempIdx1;
                    }
                    else
                    {
                        intStartIdx = intTempIdx2;
                    }
                }
                else if( intTempIdx1 >= 0 && intTempIdx2 < 0 )
                {
                    intStartIdx = intTempIdx1;
                }
                else if( intTempIdx1 < 0 && intTempIdx2 >= 0 )
                {
                    intStartIdx = intTempIdx2;
                }
                else    //1,2 Index 음수
                {
                    // With no header anywhere, all buffered text is dropped, since it cannot be
                    // lined up with a frame.
                    strRcvBuf = "";
                    intRcvSize = 30;
                    return;
                }

                // 헤더 앞의 글은 버린다: 글자 위치와 바이트 위치가 같은 곳을 가리키게
                strRcvBuf = strRcvBuf.Substring( intStartIdx );
                bytRcvBuf = System.Text.Encoding.Default.GetBytes( strRcvBuf );
                intStartIdx = 0;
                
                intTempSize = bytRcvBuf.Length - intStartIdx;
                
                if( intTempSize < 30 )    // 나머지는 다음 수신에서 받는다
                {
                    // For example, 12 bytes buffered asks for 18 more, which tops the next read up
                    // to 30.
                    intRcvSize = 30 - intTempSize;

                    return;
                }

                // Every frame is 36 bytes: the first 30 are collected before the remaining 6 are
                // requested.
                intHeaderSize = 36;

                if(bytRcvBuf.Length >= intHeaderSize)
                {
                    string strTemp = "";
                    byte[] bytTemp = new byte[intHeaderSize];                    

                    strTemp = System.Text.Encoding.Default.GetString( bytRcvBuf, intStartIdx, intHeaderSize );
                    bytTemp = System.Text.Encoding.Default.GetBytes( strTemp );

                    string strMsgType = this.TcpRecvLog( 7, strTemp.Substring( 0, 7 ) );

                    strLogMsg = strMsgType + " SIZE[" + bytTemp.Length.ToString().PadLeft(3) + "] [" + strTemp +"]";
                    log.LogPlcSBIFWrite(TASK, strLogMsg);
                    strRcvBuf = "";

                    // Only the first frame is passed on per call; a second complete frame in the
                    // leftover bytes is handled after the next read appends to it.
                    HmiSend( strTemp , bytTemp );

                    if( bytRcvBuf.Length > intHeaderSize )
                    {                         
                        strRcvBuf = System.Text.Encoding.Default.GetString( bytRcvBuf, intStartIdx+intHeaderSize, bytRcvBuf.Length - intStartIdx - intHeaderSize );

                        // Leftover bytes stay in the buffer, and their count becomes the next read
                        // size: 40 bytes buffered leaves 4 and a next read of 4.
                        intRcvSize = bytRcvBuf.Length - intStartIdx - intHeaderSize;                                        
                    }
                    else
                    {
                        strRcvBuf = "";
                        intRcvSize = 30;                        
                    }
                }            
                else
                {
                    // With 30 to 35 bytes buffered, exactly the missing part is requested; for
                    // example, 33 bytes asks for 3.
                    intRcvSize = intHeaderSize - bytRcvBuf.Length;
                }
            }
            catch(Exception e)
            {
                // A failure drops the buffer so that later frames are not lined up against corrupt
                // text.
                strRcvBuf = "";

                strLogMsg = "PLC수신편집 Exception Message[" + e.Message.ToString() + "] StackTrace[" + e.StackTrace.ToString() + "]";
                log.LogErrorWrite(TASK, strLogMsg);
            }
        }

		
        #endregion

        #region [ HMI ( Server ) 와 통신 ]

        /// <summary>
        /// Called through EventTrans.transHmiPlc. The result of SocketSend is not passed back, so a
        /// message that arrives while disconnected is dropped.
        /// </summary>
        public void HmiRecv( TransEventArgs args )
        {
            string strMsg = args.TransMsg;

            SocketSend( strMsg );
        }
        

        /// <summary>
        /// Sends both the frame text and its encoded bytes to the HMI.
        /// </summary>
        public void HmiSend( string strMsg, byte[] bytMsg )
        {
            EventTrans.OnTransPlcHmi( new TransEventArgs(){ TransMsg = strMsg, TransByte = bytMsg } );
        }

        public void HmiSend( string strMsg )
        {
            EventTrans.OnTransPlcHmi( new TransEventArgs(){ TransMsg = strMsg } );
        }

        /// <summary>
        /// Raised for each sent message and each raw received chunk so a log view can show the
        /// traffic.
        /// </summary>
        public void LogSend( string strMsg )
        {
            EventTrans.OnTransPlcLog( new TransEventArgs(){ TransMsg = strMsg } );
        }
        #endregion


        /// <summary>
        /// Takes the first 7 characters, or the whole message if it is shorter, and gives the three
        /// known send headers their own label; anything else gets the generic label. The result is
        /// padded to 10 characters so the logged columns line up.
        /// </summary>
        public string PlcSendLog( int intSize, string strMsg )
        {
            string strMsgType = "송신 ";
            string strTemp = "";
               
            try
            {
                if( intSize >= 7 )
                {
                    strTemp = strMsg.Substring( 0, 7 );
                }
                else
                {
                    strTemp = strMsg;
                }


                switch( strTemp )
                {
                    case "YHPCT01":
                        strMsgType +=  "S/B 송신" ;
                        break;
                    
                    case "YHPCT02":
                        strMsgType +=  "S/B 차상국모드";
                        break;

                    case "YHPCT03":
                        strMsgType +=  "S/B AUTO 모드";
                        break;
                    
                    default:
                        strMsgType +=  "기타로그" ;
                        break;
                }

                

                       
                
            }
            catch(Exception e)
            {
                this.strLogMsg = "S/B 송신 로그 기록 Exception Message[" + e.Message.ToString() + "] StackTrace[" + e.StackTrace.ToString() + "]";
                log.LogErrorWrite(TASK, strLogMsg);
            }

            return strMsgType.PadRight(10);
        }

        /// <summary>
        /// Only HEADER1 has its own label; frames starting with HEADER2 get the generic label. For
        /// example, a chunk starting with YHRTC01 gets the 9-character receive label, padded to 10.
        /// </summary>
        public string TcpRecvLog( int intSize, string strMsg )
        {
            string strMsgType = "수신 ";
            string strTemp = "";

            try
            {
                
                if( intSize >= 7 )
                {
                    strTemp = strMsg.Substring( 0, 7 );
                }
                else
                {
                    strTemp = strMsg;
                }

                switch( strTemp )
                {
                    case HEADER1:
                        strMsgType += "S/B 정보";
                        break;                    
                    
                    default:
                        strMsgType +=  "기타로그" ;
                        break;
                }

                                             
            }
            catch(Exception e)
            {
                this.strLogMsg = "S/B 수신 로그 기록 Exception Message[" + e.Message.ToString() + "] StackTrace[" + e.StackTrace.ToString() + "]";
                log.LogErrorWrite(TASK, strLogMsg);
            }

            return strMsgType.PadRight(10);
        }
	}
}
