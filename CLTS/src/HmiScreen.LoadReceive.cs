/*
 * Runs the crane operator screen. The constructor subscribes to the transport events, and the Load
 * handler reads the init information, opens the server, axis, DIO and PLC connections, builds the
 * displays, sends a first job request and starts the timers. Server messages reach TcpRecv, which
 * picks a branch from the seven-character message code, copies the raw bytes into a fixed-layout
 * record with CopyToStructure, parses it and updates shared Common state (job state, mode, fault)
 * together with the m_sReqGbn request code. Screen work for a message is wrapped in a delegate and
 * run on the form's thread through Invoke. The initial-information message ends in CraneInfoSet,
 * which validates the crane settings step by step and uses SetMachineName to map IL equipment
 * codes onto named groups through the g_ir_gbn table.
 */
using System;
using System.Drawing;
using System.Windows.Forms;


namespace CLTS
{
  public partial class HmiScreen : Form
  {
    #region 클래스 변수 선언부
    private Button[]    btnKey  = new Button[CONSTKEYCNT];        //button 배열 지정   버튼 15개
    private Button[] btnKeyIL = new Button[CONSTILCNT];        //button 배열 지정   버튼 10개 ILCRANE   
    private Label[]     lblJisi = new Label[CONSTJISICNT];         //label  배열 지정   지시 int 134~141  
    private Label[] lblIL = new Label[CONSTILCNT];               //IL crane no

    // 2010.06.01 위치정보
    private string oldMsg = "";                         //PREV 메세지
    private string newMsg = "";                         //NEXT 메세지  
    private DateTime oldTime = DateTime.Now;            //PREV 시간
    private TimeSpan ts = new TimeSpan();               //달력
    private int intResultDxTol = 300;                   //DX 토레런스 300mm
    private int intResultDyTol = 200;                   //DY 토레런스 200mm

    // 로케이션 어드레스 배열
    private string[] g_ir_gbn = {"HACVA1","HBCVB1","HCCVC1","HDCVD1","HECVE1","HFCVF1","HGCVG1","HHCVH1",
                                  "HBKD04","HCKD03","HEDDE1","HHKDH1",
                                  "HBKE04","HCKE03","HEDEE1","HHKEH1",
                                  "HBFD05","HCFD04","HGFDG1",
                                  "HBFE05","HCFE04","HGFEG1",
                                  "JXTC01","JXTC02","JXTC03","JXTC04","JXTC05"}; //TR 4,5 추가 
    
    // BEEP 소리 설정
    private int[] intJisiBeepSet    = {3000,200 };
    private int[] intPickPutBeepSet = {2000, 200 };
    private int[] intIpCrBeepSet    = {3200, 100 };

    /// <summary>
    /// TcpRecv keeps this in step with Common.strJobState: 'W' while waiting, 'U' for a pick-up job
    /// and 'D' for a put-down job.
    /// </summary>
    private char m_sReqGbn = 'W'; //요청 구분
    private string strLogMsg = "";                      //log 메세지
    private string strCraneNo = "";                     //CRANE NO
    private string strCraneName = "";                   //CRANE NO
    private string OHC_CR_INDI_DT = "";                 //OHC CR_INDI_DT 초기통신시 시스템에서 부여하는 일련번호
    private string OHC_UP_LOC_MOVE_ST_DT = "";           
    private string OHC_UP_LOC_MOVE_ED_DT = "";           
    private string OHC_DOWN_LOC_MOVE_ST_DT = "";         
    private string OHC_DOWN_LOC_MOVE_ED_DT = "";         
    /// <summary>
    /// Holds the last completed put-down location; an empty location is stored as six spaces,
    /// matching this initial value.
    /// </summary>
    private string BeforeDnJob = "      ";              // 이전 권하지시
    private string strPreTongKey = "0";                 // 이전 통위치정보
    /// <summary>
    /// 99999 is also the value TcpRecv writes back whenever a new job is accepted.
    /// </summary>
    private int intTongOnOffDz = 99999;                 // 이전 통높이 
    private int intTongPickDz = 200;                    // 통중량주의 높이
    private int intTongPutDz = 50;                      // 통중량 OFF 높이   

    BeepSound bs      = new BeepSound();                //비프음
    LogManage log     = new LogManage();                //로그
    VoiceSound vs     = new VoiceSound();               //음성
    TcRcvJisi tcJisi  = new TcRcvJisi();                //차상지시 수신
    TcRcvInit tcInit  = new TcRcvInit();                //차상국 초기정보 수신
    TcRcvInfo tcInfo  = new TcRcvInfo();                //Crane 정보 수신
    TcRcvStat tcStat  = new TcRcvStat();                //Crane상태 수신
    TcRcvStatCar tcStatCar  = new TcRcvStatCar();       //대차상태 수신
    public TcRcvSch tcSch = new TcRcvSch();                //스케쥴 수신

    TcRcvPlc tcSbPlc  = new TcRcvPlc();                 //SB 무선 PLC 수신

    //편집변수
    EditRcvJisi jisi     = new EditRcvJisi();           //차상지시 편집
    EditRcvInit Init     = new EditRcvInit();           //차상국 초기정보 편집
    EditRcvInfo info     = new EditRcvInfo();           //Crane정보 편집
    EditRcvStat stat     = new EditRcvStat();           //Crane상태 편집
    EditRcvStatCar StatCar = new EditRcvStatCar();      //대차상태 편집
    public EditRcvSch Sch = new EditRcvSch();           //스케쥴 편집
    private EditRcvPlc SbPlc  = new EditRcvPlc();        // 무선 PLC상태 편집

    private InitInfo initIn = new InitInfo();               //초기정보

    //DB 에 저장 변수
    TcSndPickUp pick              = new TcSndPickUp();      //크레인 쥬간정보 송신
    TcSndPut put                  = new TcSndPut();         //크레인 권하지시 응답
    TcSndJisi request             = new TcSndJisi();        //크레인 작업지시 요청
    TcSndFault fault              = new TcSndFault();       //크레인 고장지시
    TcSndMode mode                = new TcSndMode();        //크레인 운전모드 변경 송신
    TcSndCranePosi crposi         = new TcSndCranePosi();   //크레인 위치 정보 송신
    TcSndOnOff onoff              = new TcSndOnOff();       //크레인 전기 ON OFF ON/OFF 정보
    TcSndTcStop tcstop            = new TcSndTcStop();      //크레인 자동운전 중단
    TcSndPlc Plc                  = new TcSndPlc();         // PLC CRANE 작업정보 송신 
    TcSndAutoPickUp auto          = new TcSndAutoPickUp();  // PLC 자동모드 권상완료 
    TcSndPutTrouble trouble       = new TcSndPutTrouble();  // PLC 지시 에러 권하완료 
    TcSndStatRcv statRcv          = new TcSndStatRcv();     // PLC 스테이타스 수신완료 
    TcSndPickUpForce pickForce    = new TcSndPickUpForce(); // 권상 강제처리
    private TcSndSch SndSch        = new TcSndSch();         // 스케쥴 설정
    private TcSndSchJisi SndSchJisi= new TcSndSchJisi();     // 스케쥴 지정

    public string strAlramDirection = ""; //발생 위치 정보    
    /// <summary>
    /// These arrays are indexed by the zone number SeekMachineZone returns. TcpRecv sets intILBool
    /// to 1 for the zone of an active job, and CraneInfoSet zeroes both counters for each IL slot
    /// before the first empty one.
    /// </summary>
    private int[] intILBool        = new int[CONSTILCNT];          // IL 선행 여부
    private int[] intILSendIncount = new int[CONSTILCNT];          // IL 선행수 투입
    private int[] intILSendOutcount= new int[CONSTILCNT];          // IL 선행수 출고

    //======================================
    // ETHERNET MASTER SET
    //======================================
    public DxPort GxSs           = new DxPort();           //SOCKET DX    
    public DyPort GySs           = new DyPort();           //SOCKET DY
    public DzPort GzSs           = new DzPort();           //SOCKET DZ
    public DioPort GDioSs        = new DioPort();          //SOCKET DIO
    /// <summary>
    /// The server, PLC and collision-detection links are held through the IChatPeer interface, so
    /// Start and SocketClose are the calls made on them here.
    /// </summary>
    public IChatPeer SerSs       = new SocketClient();          //YARD 서버 통신 소켓
    public IChatPeer PlcSs       = new PlcPort();          //SB 무선 PLC 통신 port
    public IChatPeer PlcCDSs     = new PlcCollisionDetection();  //후육장시스템 반송용 충돌방지 감지용
    
    #endregion
    #region 초기화
    /// <summary>
    /// The four handlers are attached to static EventTrans events before any connection exists, so
    /// a message that arrives after Load opens the sockets already has a receiver.
    /// </summary>
    public HmiScreen()
    {
      InitializeComponent();

      // TCP 이벤트 Recieve
      EventTrans.transTcpHmi += new TransEventHandler(TcpRecv);
      // DX 포트 이벤트 Recieve
      EventTrans.transDxHmi += new TransEventHandler(DxRecv);
      // PLC 이벤트 Recieve
      EventTrans.transPlcHmi += new TransEventHandler(PlcRecv);
      // 코일 충돌방지용 PLC 이벤트 Recieve
      EventTrans.transPlcCDHmi += new TransEventHandler(PlcCDRecv);      
    }

    //============================================
    // 라벨 글자 색깔변경
    //============================================
    private void Text_Color(Color color)
    {
      // Each lblJisi slot must hold a Label by the time this runs; a null entry would throw
      // NullReferenceException.
      foreach (Label jisi in lblJisi)
      {
        jisi.ForeColor = color;
      }
    }

    //============================================
    // 폼 로드시
    //============================================
    private void HmiScreen_Load(object sender, EventArgs e)
    {
      // One try block covers the whole startup, so a failure at any step skips every later step,
      // including the connection and timer starts, and is only logged.
      try
      {
        // Only the last of these assignments stays in the title, and that text is the one written
        // to the start log below.
        this.Text = "C열연코일 차상국 Ver121121";
        this.Text = "C열연코일 차상국 Ver130109";
        this.Text = "C열연코일 차상국 Ver130114";
        this.Text = "C열연코일 차상국 Ver130115";
        this.Text = "C열연코일 차상국 Ver130116";       
        this.Text = "C열연코일 차상국 Ver130118";
        this.Text = "C열연코일 차상국 Ver130121";        

        // 컨트롤 부착
        ControlCreate();

        // INI에서 정보 읽어 오기
        Req_Init_Info();       

        // 서버 접속
        SerSs.Start(strServerIP, intServerPort); 
       
        //X축 접속
        GxSs.Start(strGateWayIP, intDxPort);       

        //Y축 접속
        GySs.Start(strGateWayIP, intDyPort);       

        //Z축 접속
        if (intDzPort != 0)
        {
          // A Z-axis port of 0 means no Z connection is opened; the DIO link below follows the
          // same rule.
          GzSs.Start(strGateWayIP, intDzPort);
        }

        //DIO 접속
        if (intDioPort != 0)
        {
          GDioSs.Start(strGateWayIP, intDioPort);
        }

        // The PLC link opens only when GW_HEIGHT_PLC is exactly the string "1".
        if (initIn.GW_HEIGHT_PLC == "1")
        {
          //무선 서버 접속
          PlcSs.Start(strPlcIP, intPlcPort);
        }

          
        //프로그램 시작시켰다는 정보
        string strStartMsg = this.Text + "프로그램 시작";
        log.LogWrite(TASK, strStartMsg);
                   
        //운 전 석 / 크래인No 
        Common.strCraneNo = initIn.CR_NAME;
        intMaxTong = 0;
        intMinTong = 245;
        intMaxwidth = 2090;
        intMinwidth  =  600;
        intVision = 225;

        //컨트롤 변수 초기화
        Iitialize();

        //로케이션 DISP 생성
        targetCr = new LocationDisp(pnlCrane, imageList2);

        //충돌 방지 DISP 생성
        iCr1 = new ImpactCrane(pnlCrane);
        // Both collision displays share pnlCrane; the first is created with 0 and the second with
        // 712, and both start hidden.
        iCr2 = new ImpactCrane(pnlCrane);               

        targetCr.CreateControl();
        iCr1.CraneCreate(0);
        iCr2.CraneCreate(712);   //매직값
        iCr1.CraneVisible(false);
        iCr2.CraneVisible(false);

        //지시정보 DISP 생성
        crDisp = new CraneDisp(pnlCrane, imageList2);
                
        //지시선택 화면 실행 인터럽트
        request.TcClear();
        // The request buffer is cleared, filled as a REQ_JOB request and sent, so the server
        // receives a job request as soon as the screen is up.
        JisiTcEdit((int)enumKeyStat.REQ_JOB);

        TcpSend(request.TcEdit());

        //시계 타이머
        timer1.Interval = 500;
        // Windows Forms timer intervals are in milliseconds: 500 ms for the clock, 200 ms for
        // events and 3000 ms for the put-down violation check.
        timer1.Enabled  = true;

        //이벤트 타이머
        timer2.Interval = 200;
        timer2.Enabled  = true;

        //권하 위반 타이머 시작
        timer3.Interval = 3000;          // 3초에 
        timer3.Enabled  = true;

      }
      catch (Exception ex)
      {
        strLogMsg = "메인 폼 로드()메서드 Exception Message[" + ex.Message.ToString() + "] ";
        log.LogErrorWrite(TASK, strLogMsg);
      }
    }

    //============================================
    // 컨트롤변수 초기화
    //============================================
    private void Iitialize()
    {
      // Clears the parsed receive records and most send buffers, then calls DataClear; Load calls
      // it after the init information is read and before the location, collision and crane
      // displays are created.
      jisi.TcClear();
      Init.TcClear();
      info.TcClear();
      stat.TcClear();
      pick.TcClear();
      put.TcClear();
      request.TcClear();
      fault.TcClear();
      mode.TcClear();
      crposi.TcClear();
      onoff.TcClear();
      tcstop.TcClear();
      auto.TcClear();
      trouble.TcClear();
      DataClear();
    }
    #endregion
    #region 폼 닫힐때    
    private void HmiScreen_FormClosed(object sender, FormClosedEventArgs e)
    {
      // The server, X and Y sockets are closed unconditionally, while the Z, DIO, PLC and
      // collision-detection links close only when their Common status flag is true. An exception
      // from one close skips the rest and is only logged.
      try
      {
        //SERVER 와 소켓을 닫음
        SerSs.SocketClose();
        GxSs.SocketClose();     //X축 소켓 CLOSE        
        GySs.SocketClose();     //Y축 소켓 CLOSE        
        
        //Z축 접속
        if (Common.bDzStat == true)
        {
          GzSs.SocketClose();
        }

        //DIO 소켓 CLOSE
        if (Common.bDioStat == true)
        {
          GDioSs.SocketClose();
        }

        //무선 서버 접속상태 변수값 체크
        if (Common.bSbPlcStat == true)
        {
          PlcSs.SocketClose();
        }
        
        //충돌방지 서버 접속상태 변수값 체크
        if (Common.bCDPlcStat == true)
        {
          PlcCDSs.SocketClose();
        }
      }
      catch (Exception ex)
      {
        //로그폼을 띄우는 부분
        strLogMsg = "메인 폼 종료()메서드 Exception Message[" + ex.Message.ToString() + "] ";        
        log.LogErrorWrite(TASK, strLogMsg);
      }
    }
    #endregion
    #region ETHERNET POINT
    /// <summary>
    /// 서버 수신 처리
    /// </summary>
    /// <param name="args"></param>
    public void TcpRecv(TransEventArgs args)
    {
      // disp starts null on each call and at most one case of the switch assigns it, so each
      // branch builds its own delegate.
      MethodInvoker disp=null;
      string s_msg = null;
      string m_msg = null;

      try
      {
        // The first seven characters are the message code used by the switch; a message shorter
        // than seven characters makes Substring throw, and the catch below logs it.
        s_msg = args.TransMsg.Substring(0, 7).Trim();
        m_msg = "[" + String.Format("{0:yyyyMMdd HH:mm:ss}", DateTime.Now) + "] [" + args.TransMsg + "]";

        // The five-character prefix only decides the label put in front of m_msg; it does not
        // affect which branch runs.
        if (args.TransMsg.Substring(0, 5).Equals("YHPCS"))
        {
          m_msg = "TCP수신 [" + m_msg;
        }
        else if (args.TransMsg.Substring(0, 5).Equals("YHPCR"))
        {
          m_msg = "TCP송신 [" + m_msg;
        }
        else
        {
          m_msg = "정의되지않은 메세지 수신 [" + m_msg;
        }

        switch (s_msg)
        {
          case "YHPCS01":   //작업정보
            // A short byte buffer makes CopyToStructure throw ArgumentException, which ends this
            // call in the catch before anything is updated.
            CopyToStructure(args.TransByte, tcJisi);

            jisi.TcClear();
            // A system flag of "D" cancels the job outright: state returns to wait, data and
            // variables are cleared and the cancel voice plays, without the display delegate or
            // counter reset.
            jisi.TcEdit(tcJisi);

            //권상/권하 중지         
            if (jisi.strSystem == "D")      // D(강제 완) DB에서 변경
            {
              //2012-11-20 MC에서 받는 정보
              Common.strJobState = "wait";
              m_sReqGbn = 'W';

              DataClear();
              msgSet("요청(수신)받은 작업이 취소 되었습니다", "S");
              ClearVarList();
              vs.VoiceOutPut((int)ConstDef.eSndWorkMsg.CANCLE);
            }
            else
            {
              // "W" or "1" start a pick-up (state up, 'U'), and "2" or "3" start a put-down (state
              // down, 'D'). "4" and "C" reset to wait and return, and any other value only shows a
              // message and returns. Only the first two groups reach the display and counter reset
              // below.
              switch (jisi.strOP_TP)
              {
                case "W":
                case "1":   //1-> TP
                  
                  Common.strJobState = "up";
                  m_sReqGbn = 'U'; 

                  log.EventMsg("1000");
                  msgSet(Common.EventMsg1, "S");

                  // SeekMachineZone returns -1 when the pick-up location is not an IL zone;
                  // otherwise that zone is flagged as having an active job.
                  int up_zone_index = SeekMachineZone(jisi.strUP_LOAD_LOC);
                  if (up_zone_index != -1)
                  {
                    intILBool[up_zone_index] = 1;
                  }
                  break;

                //2012-11-20 MC에서 받는 정보
                case "2":   //2-> MC
                case "3":   //3-> MC

                  Common.strJobState = "down";
                  m_sReqGbn = 'D';
                  
                  log.EventMsg("1001");
                  msgSet(Common.EventMsg1, "S");

                  // Same as the pick-up case, but keyed on the put-down location.
                  int down_zone_index = SeekMachineZone(jisi.strDOWN_LOAD_LOC);
                  if (down_zone_index != -1)
                  {
                    intILBool[down_zone_index] = 1;
                  }
                  break;

                case "4":
                  Common.strJobState = "wait";
                  m_sReqGbn = 'W';

                  DataClear();
                  msgSet("권하 작업완료 수신 받았습니다", "S");
                  ClearVarList();
                  return;

                case "C":
                  Common.strJobState = "wait";
                  m_sReqGbn = 'W';

                  DataClear();
                  msgSet("작업정보 대기 수신 받았습니다", "S");
                  ClearVarList();
                  return;

                default:
                  msgSet("정의되지 않은 작업진행 상태입니다", "S");
                  return;
              }

              if (disp == null)
              {
                // DataClear runs first, then jisi is rebuilt from tcJisi so the display calls
                // after it read the job just received.
                disp = delegate
                {
                  DataClear();
                  jisi.TcEdit(tcJisi);
                  JisiDisp();
                  DisplayCraneLocation();
                  Set_LogicAddress_Color();
                  CrStatDisp();
                  SetJobIrstate();
                };
              }
              // Invoke waits for the delegate to finish on the form's thread, so the counters
              // below are reset only after the new job is on screen.
              this.Invoke(disp);

              // Clearing these resets position tracking for the new job; intTongOnOffDz returns to
              // its 99999 start value.
              intJisiCnt = 0;
              intResultDx = 0;
              intResultDy = 0;
              Common.intBeforeDX = 0;
              Common.intBeforeDY = 0;
              intTongOnOffDz = 99999;

            }
            break;

          //초기정보 수신
          case "YHPCS02":
            log.EventMsg("1002");
            msgSet(Common.EventMsg1, "S");

            CopyToStructure(args.TransByte, tcInit);

            Init.TcClear();
            Init.TcEdit(tcInit);

            if (disp == null)
            {
              disp = delegate
              {
                // CraneInfoSet runs on the form's thread because it changes button colors and
                // text.
                CraneInfoSet();
              };
            }
            this.Invoke(disp);

            // IL  CRANE 수량 JISI LED를 띄우게 해주는 노
            m_nYardZoneCount = initIn.ILNum;

            // The flag is set whether or not CraneInfoSet accepted the data, because CraneInfoSet
            // reports validation failures with a message and returns instead of throwing.
            bCraneInitFlag = true;

            break;

          //Crane응답 정보 수신
          case "YHPCS03":
            log.EventMsg("1003");
            msgSet(Common.EventMsg1, "S");

            CopyToStructure(args.TransByte, tcInfo);
            info.TcClear();
            info.TcEdit(tcInfo);
            // A result other than "0000" is shown and dropped before any state change, except for
            // class "J", whose forced cancel arrives as "9999". Example: class "U" with "0001"
            // shows info.strMSG and returns.
            if (info.strRESULT_CD != "0000" && info.strRESULT_CLS != "J")   // 지시 강제 취소는 9999 로 온다
            {
              msgSet(info.strMSG, "S");
              return;
            }

            if (disp == null)
            {
              disp = delegate
              {
                  // Each result class updates Common state and the screen inside this delegate, so
                  // all of it runs on the form's thread.
                  switch (info.strRESULT_CLS)
                  {
                    //권상 실적 처리
                    case "U":           //요청완료   
                      if (info.strRESULT_CD != "0000") { break; }
                      Common.strJobState = "down";  

                      Set_LogicAddress_Color();
                      DisplayCraneLocation();
                      msgSet("권상실적 처리 정상처리 되었습니다", "S");

                        // The put-down move start time is stamped as yyyyMMddHHmmss at the moment
                        // the pick-up is confirmed.
                        OHC_DOWN_LOC_MOVE_ST_DT = String.Format("{0:yyyyMMddHHmmss}", DateTime.Now);

                        ClearVarList();
                        intResultDx = Common.intDX;
                        vs.VoiceOutPut((int)ConstDef.eSndWorkMsg.UPOK);
                        // Flags the put-down zone as active once the pick-up result is confirmed.
                        int down_zone_index = SeekMachineZone(jisi.strDOWN_LOAD_LOC);
                        if (down_zone_index != -1)
                        {
                          intILBool[down_zone_index] = 1;
                        }
                    break;

                    //권하 실적 처리
                    case "D":           //Sync ESBOP01C
                      
                      if (info.strRESULT_CD != "0000")
                      {              
                        break;
                      }
                      else
                      {
                        Common.strJobState = "wait"; // 대기상태(다음 지시수신 대기상태로 이동)

                        DataClear();
                        msgSet("권하실적 처리 정상처리 되었습니다", "S");

                        ClearVarList();
                        // Records where this job put down; an empty location becomes six spaces,
                        // like the field's initial value.
                        BeforeDnJob = jisi.strDOWN_LOAD_LOC;
                        if (BeforeDnJob == "") BeforeDnJob = "      ";
                        intResultDx = Common.intDX;
                        vs.VoiceOutPut((int)ConstDef.eSndWorkMsg.DOWNOK);
                      }
                    break;

                    //강제 성공 실적처리
                    case "F":           //Sync ESBOP01C
                      if (info.strRESULT_CD != "0000")
                      {
                        msgSet(info.strMSG, "S");
                        break;
                      }
                      else
                      {
                        Common.strJobState = "wait"; // 대기상태(다음 지시수신 대기상태로 이동)

                        DataClear();
                        msgSet("강제 권하실적 처리 정상처리 되었습니다", "S");

                        ClearVarList();
                        intResultDx = Common.intDX;
                        vs.VoiceOutPut((int)ConstDef.eSndWorkMsg.DOWNOK);
                       }
                    break;

                    //크레인 고장
                    case "R":
                      // Each "R" response flips the fault flag. From "R" it goes to "B", with the
                      // job state set to wait and data cleared; from any other value it goes back
                      // to "R".
                      if (Common.strFault == "R")
                      {
                        Common.strFault = "B";
                        Common.strJobState = "wait"; // 대기상태(다음 지시수신 대기상태로 이동)

                        DataClear();
                        msgSet("크레인 고장 처리 되었습니다", "S");
                      }
                      else
                      {
                        Common.strFault = "R";
                        msgSet("크레인 고장복구 처리 되었습니다", "S");
                      }
                      break;

                    //OFF LINE
                    case "M":
                      // Each "M" response toggles the mode: "1" becomes "2" (off-line, job reset
                      // to wait), and any other value becomes "1".
                      if (Common.strMode == "1")
                      {
                        Common.strMode = "2";
                        Common.strJobState = "wait"; // 대기상태(다음 지시수신 대기상태로 이동)
                        DataClear();
                        msgSet("OFF-LINE 변경 처리 되었습니다", "S");
                      }
                      else
                      {
                        Common.strMode = "1";
                        msgSet("ON-LINE 변경 처리 되었습니다", "S");
                      }
                      break;

                    case "J":   //지시 강제 취소
                        // Only the "9999" code clears the job; other "J" results change nothing.
                        if (info.strRESULT_CD == "9999")
                        {
                          Common.strJobState = "wait"; // 대기상태(다음 지시수신 대기상태로 이동)

                          DataClear();
                          msgSet("크레인 작업정보 대기상태로 변경 되었습니다", "S");
                          ClearVarList();
                        }
                        break;

                    // Classes "B" and "E" are accepted without any action.
                    case "B":
                    case "E":
                        break;

                    default:
                      msgSet("정의되지 않은 응답 메세지를 수신 하였습니다", "S");
                      break;
                }
              };
            }
            this.Invoke(disp);
            break;

          //Crane상태 정보 수신
          case "YHPCS04":
            log.EventMsg("1004");
            msgSet(Common.EventMsg1, "S");

            CopyToStructure(args.TransByte, tcStat);
            stat.TcClear();
            stat.TcEdit(tcStat);

            if (disp == null)
            {
              disp = delegate
              {
                EqCrStatDisp();
              };
            }
            this.Invoke(disp);
            break;

          //대차상태 정보 수신
          case "YHPCS05":
            
            CopyToStructure(args.TransByte, tcStatCar);
            
            StatCar.TcClear();
            StatCar.TcEdit(tcStatCar);
            
            msgSet(StatCar.strTR_EQP_CD + " 대차 비상정지 해제 되었습니다", "L");
            break;

          //스케쥴 지정 송신
          case "YHPCS06":            

            CopyToStructure(args.TransByte, tcSch);

            Sch.TcClear();
            Sch.TcEdit(tcSch);

            if (disp == null)
            {
              disp = delegate
              {
                  SndSchJisi.TcClear();

                  // The schedule request is sent only when RequestSchEdit returns true; otherwise
                  // the received schedule gets no reply.
                  if(RequestSchEdit() == true)
                  {
                    TcpSend(SndSchJisi.TcEdit());
                    msgSet("크레인 스케쥴 지정(" + RequestSch.strSCH_MSG + ")을 요청 하였습니다", "L");  
                  }
              };
            }
            this.Invoke(disp);
            break;

          default:
            break;
        }
      }
      catch (Exception ex)
      {
        // Any exception in the handler is logged with its stack trace and not rethrown, so the
        // code that raised the event never sees the failure.
        strLogMsg = "화면수신이벤트 Exception Message[" + ex.Message.ToString() + "] StackTrace[" + ex.StackTrace.ToString() + "]";
        log.LogErrorWrite(TASK, strLogMsg);
      }
    }

    //외주사에서 받은 데이타
    public void DxRecv(TransEventArgs args)
    {
    }
    //PLC 에서 받은 데이타 
    public void PlcRecv(TransEventArgs args)
    {
    }
    //공급후육 코일충돌방지에서 받은 데이타 
    public void PlcCDRecv(TransEventArgs args)
    {
    }

    //수신 바이트를 전문 구조체로 복사 (길이가 구조체보다 짧으면 예외)
    private static void CopyToStructure(byte[] bytes, object target)
    {
      // Marshal.SizeOf gives the unmanaged size of the target's layout. A null buffer or one
      // shorter than that size is rejected, while a longer one is accepted and its extra bytes are
      // ignored. Example: a 100-byte buffer for a 120-byte layout throws with [100/120].
      int size = System.Runtime.InteropServices.Marshal.SizeOf(target);
      if (bytes == null || bytes.Length < size)
      {
        throw new ArgumentException("수신 메세지 길이 부족 [" + (bytes == null ? 0 : bytes.Length) + "/" + size + "]");
      }

      unsafe
      {
        // fixed pins the array so the garbage collector cannot move it while PtrToStructure copies
        // from its address into the existing target object. That object must be a class with
        // sequential or explicit layout, and the method needs unsafe compilation.
        fixed (byte* pinMsg = bytes)
        {
          System.Runtime.InteropServices.Marshal.PtrToStructure((IntPtr)pinMsg, target);
        }
      }
    }

    //2013-01-09 CRANE 초기 정보 화면에 보이게 하기
    public void CraneInfoSet()
    {
      // Checks run in a fixed order. The first bad value shows a message and returns, leaving
      // every later setting, the button labels and the wait state unchanged.
      try
      {
        string strMsg;                           //메세지
            
        //CRANE 번호가 일치하지 않을 때
        if (initIn.EQP_CD != strCraneNo)
        {
          strMsg = String.Format("초기정보 수신 -> CRANE 번호 에러 [" + initIn.EQP_CD + "]");
          msgSet(strMsg, "S");
          return;
        }

        // 고장상태이면
        if (initIn.PROB_STATUS == "B")
        {
          // Fault status must be "B" or "R"; any other value stops setup with an error message.
          Common.strFault = "B";
          strMsg = String.Format("초기정보 수신 -> 현재 고장 상태 입니다");
          msgSet(strMsg, "S");
          btnFAULT_INFO.BackColor = Color.DarkOrange;
          btnFAULT_INFO.Text = "고장";
        }
        // 고장상태가 아니면
        else if (initIn.PROB_STATUS == "R")
        {
          Common.strFault = "R";
          btnFAULT_INFO.BackColor = Color.LawnGreen;
          btnFAULT_INFO.Text = "정상";
        }
        // 이상한 데이타이면
        else
        {
          strMsg = String.Format("초기정보 수신 -> 고장 유무정보 에러 [" + initIn.PROB_STATUS + "]");
          msgSet(strMsg, "S");
          return;
        }

        //2012-11-21 수정
        if (initIn.HNDL_MODE == "2")
        {
          // Mode has no error branch: only "2" selects off-line, and every other value selects
          // on-line.
          Common.strMode = "2";
          btnONOFLINE_INFO.BackColor = Color.DarkOrange;
          btnONOFLINE_INFO.Text = "OFF LINE";
        }
        else
        {
          Common.strMode = "1";
          btnONOFLINE_INFO.BackColor = Color.LawnGreen;
          btnONOFLINE_INFO.Text = "ON LINE";
        }

        // The travel and cross directions map "0" to "+" and "1" to "-"; any other code stops
        // setup.
        if ("0" == initIn.CRN_CVRING_INDEC_TP)
        {
          Common.strLaserXDir = "+";
        }
        else if ("1" == initIn.CRN_CVRING_INDEC_TP)
        {
          Common.strLaserXDir = "-";
        }
        else
        {
          strMsg = String.Format("초기정보 수신 -> 주행방향 에러 [" + initIn.CRN_CVRING_INDEC_TP + "]");
          msgSet(strMsg, "S");
          return;
        }

        if ("0" == initIn.CRN_CSW_INDEC_TP)
        {
          Common.strLaserYDir = "+";
        }
        else if ("1" == initIn.CRN_CSW_INDEC_TP)
        {
          Common.strLaserYDir = "-";
        }
        else
        {
          strMsg = String.Format("초기정보 수신 -> 횡행방향 에러 [" + initIn.CRN_CSW_INDEC_TP + "]");
          msgSet(strMsg, "S");
          return;
        }

        // Convert.ToInt32 throws FormatException on non-numeric text, which ends setup in the
        // catch; a null string gives 0.
        Common.intLaserXRevision = Convert.ToInt32(initIn.CVRING_REVISE);
        Common.intLaserYRevision = Convert.ToInt32(initIn.CSW_REVISE);

        //====================================
        // 운전석 방향 처리            
        //====================================
        if ("R" == initIn.CRN_OP_DIR)
        {
          // Cab side "R" sets both direction flags to "-", and "L" sets them to "+".
          Common.strCraneDir = "-";
          Common.strCabinDir = "-";
        }
        else if ("L" == initIn.CRN_OP_DIR)
        {
          Common.strCraneDir = "+";
          Common.strCabinDir = "+";
        }
        else
        {
          strMsg = String.Format("초기정보 수신 -> 운전석 방향 에러 [" + initIn.CRN_OP_DIR + "]");
          msgSet(strMsg, "S");
          return;
        }

        //============================================
        // 길이, 폭 계산            
        //============================================
        Common.intMaxDX = Convert.ToInt32(initIn.MAX_CROSS_CRD);
        Common.intMaxDY = Convert.ToInt32(initIn.MAX_FORWARD_CRD);

        // A yard dimension below 10000 stops setup; for example, 9500 is rejected and its raw text
        // appears in the message.
        if (Common.intMaxDX < 10000)
        {
          strMsg = String.Format("초기 설정정보 수신->YARD 길이 이상 [" + initIn.MAX_CROSS_CRD + "]");
          msgSet(strMsg, "S");
          return;
        }

        if (Common.intMaxDY < 10000)
        {
          strMsg = String.Format("초기 설정정보 수신->YARD 폭 이상 [" + initIn.MAX_FORWARD_CRD + "]");
          msgSet(strMsg, "S");
          return;
        }

        // IL CRANE 상태 및 기계명 표시줄 get
        for (int i = 0; i < CONSTILCNT; i++)
        {
          // The loop stops at the first null code, and each filled slot gets its in and out
          // counters zeroed. SetMachineName walks the whole IL_EQP_CD list on every call, so
          // repeated calls give the same names.
          if (initIn.IL_EQP_CD[i] == null)
          {
            break;
          }
          // 기계명 셋팅
          SetMachineName();
          intILSendIncount[i] = 0;
          intILSendOutcount[i] = 0;
        }

        // All five stop buttons are hidden first. Each is then shown only if some TR code among
        // the first ILCarNum entries has that digit as its sixth character.
        btnNO1_BGY_STOP.Visible = false;
        btnNO2_BGY_STOP.Visible = false;
        btnNO3_BGY_STOP.Visible = false;
        btnNO4_BGY_STOP.Visible = false;
        btnNO5_BGY_STOP.Visible = false;

        // tr 1번이 있으면 버튼 보이게 하기
        for (int i = 0; i < initIn.ILCarNum; i++)
        {         
          // Substring(5, 1) takes the sixth character; a null entry or a code shorter than six
          // characters throws and ends setup in the catch.
          if (initIn.TR_EQP_CD[i].Substring(5, 1) == "1")
          {
            btnNO1_BGY_STOP.Visible = true;
            break;
          }
        }
        // tr 2번이 있으면 버튼 보이게 하기
        for (int i = 0; i < initIn.ILCarNum; i++)
        {
          if (initIn.TR_EQP_CD[i].Substring(5, 1) == "2")
          {
            btnNO2_BGY_STOP.Visible = true;
            break;
          }
        }
        // tr 3번이 있으면 버튼 보이게 하기
        for (int i = 0; i < initIn.ILCarNum; i++)
        {
          if (initIn.TR_EQP_CD[i].Substring(5, 1) == "3")
          {
            btnNO3_BGY_STOP.Visible = true;
            break;
          }
        }
        // tr 4번이 있으면 버튼 보이게 하기
        for (int i = 0; i < initIn.ILCarNum; i++)
        {
          if (initIn.TR_EQP_CD[i].Substring(5, 1) == "4")
          {
            btnNO4_BGY_STOP.Visible = true;
            break;
          }
        }
        // tr 5번이 있으면 버튼 보이게 하기
        for (int i = 0; i < initIn.ILCarNum; i++)
        {
          if (initIn.TR_EQP_CD[i].Substring(5, 1) == "5")
          {
            btnNO5_BGY_STOP.Visible = true;
            break;
          }
        }

        // 권상/하 버튼 모드
        if (initIn.CR_UP_DN_MODE == "M")
        {
          // Only mode "M" relabels the take-up and take-down buttons; other modes keep the
          // existing text.
          btn_TAKE_UP.Text = "권상 실적";
          btn_TAKE_DOWN.Text = "권하 실적";
        }

        // Reaching this point means all checks passed, so the crane enters wait and intJisiDx
        // starts from the current Common.intDX.
        Common.strJobState = "wait"; // 대기상태(다음 지시수신 대기상태로 이동)

        log.EventMsg("1002");    // 초기 설정정보 수신
        msgSet(Common.EventMsg1, "S");

        ClearVarList();
        intJisiDx = Common.intDX;
      }
      catch (Exception ex)
      {       
        //log폼을 띄우는 부분
        strLogMsg = "초기정보설정 표시 Exception Message[" + ex.Message.ToString() + "] StackTrace[" + ex.StackTrace.ToString() + "]";
        log.LogErrorWrite(TASK, strLogMsg);
      }
    }

    private void SetMachineName()
    {      
      // Maps each IL equipment code to a group by finding its first six characters in g_ir_gbn.
      // The index found picks the group name, and the group's btnMach_name slot receives the code.
      // Each processed slot then gets its name in mach_name, blank if unmatched, and its status is
      // passed to SetIrState.
      int i_num,i_loop;           //no -> 번호       //for문 
      string strName = "";        //호기명
      
      //10 번만 돌림
      for (i_num = 0; i_num < CONSTILCNT; i_num++)
      {
        //번호가 NULL 로 들어 왔을때 
        if (initIn.IL_EQP_CD[i_num] == null)
        {
          // Slots after the first null code are left unprocessed.
          return;
        }
       
        // 라인 구분  27(g_ir_gbn) 개
        for (i_loop = 0; i_loop < g_ir_gbn.Length; i_loop++)
        {
          // Substring(0, 6) throws on codes shorter than six characters, and the exception reaches
          // the caller's catch. When nothing matches, i_loop ends at g_ir_gbn.Length and the
          // default case applies.
          if (initIn.IL_EQP_CD[i_num].Substring(0, 6) == g_ir_gbn[i_loop].Substring(0, 6))
          {
            break;
          }
        }

        // Index ranges follow the order of g_ir_gbn: 0-7, 8-11, 12-15, 16-18 and 19-21 are groups,
        // and 22-26 are one vehicle each. Example: a code starting "HCKD03" matches index 9, so it
        // is named "SPM 출측" and stored in btnMach_name[1]; a later code in the same group
        // overwrites that slot.
        switch (i_loop)
        {
          // 분기CONV
          case 0: case 1: case 2: case 3: case 4: case 5: case 6: case 7:         
            strName = "분기CONV";
            initIn.btnMach_name[0] = initIn.IL_EQP_CD[i_num];  
            break;
          // SPM 출측
          case 8: case 9: case 10: case 11:               
            strName = "SPM 출측";
            initIn.btnMach_name[1] = initIn.IL_EQP_CD[i_num];  
            break;
          // SPM 입측
          case 12: case 13: case 14: case 15:             
            strName = "SPM 입측";
            initIn.btnMach_name[2] = initIn.IL_EQP_CD[i_num];  
            break;
          // HFL 출측
          case 16: case 17: case 18:                      
            strName = "HFL 출측";
            initIn.btnMach_name[3] = initIn.IL_EQP_CD[i_num]; 
            break;  
          // HFL 입측
          case 19: case 20: case 21:                      
            strName = "HFL 입측";
            initIn.btnMach_name[4] = initIn.IL_EQP_CD[i_num];  
            break;
          // 1번차
          case 22:                                        
            strName = "1번 대차";
            initIn.btnMach_name[5] = initIn.IL_EQP_CD[i_num]; 
            break;
          // 2번차
          case 23:                                        
            strName = "2번 대차";
            initIn.btnMach_name[6] = initIn.IL_EQP_CD[i_num]; 
            break;
          // 3번차
          case 24:                                        
            strName = "3번 대차";
            initIn.btnMach_name[7] = initIn.IL_EQP_CD[i_num]; 
            break;
          // 4번차
          case 25:                                        
            strName = "4번 대차";
            initIn.btnMach_name[8] = initIn.IL_EQP_CD[i_num];
            break;
          // 5번차
          case 26:                                       
            strName = "5번 대차";
            initIn.btnMach_name[9] = initIn.IL_EQP_CD[i_num]; 
            break;
          default:
            strName = "";     // 앞 설비의 이름이 남지 않게
            break;
        }

        //기계명 변수에 대입
        initIn.mach_name[i_num] = strName;
        //기계명 IL STATUS심어주기
        SetIrState(initIn.IL_EQP_CD[i_num], initIn.IL_STATUS[i_num]);
      }
    }   
    #endregion
  }
}
