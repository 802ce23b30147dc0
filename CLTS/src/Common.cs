using System.Windows.Forms;
using C1.Win.C1FlexGrid;

namespace CLTS
{
	public class Common
	{
		public Common()
		{
		}

		#region ========== 전역변수 선언부 ==========
        public static string  strCraneName = "";
        public static string  strCraneNo   = "";

        public static string  strDxtype    = "600";
        public static string  strDyType    = "600";

        public static int     intDX        = 0;
        public static int     intDY        = 0;
        public static int     intDZ        = 0;   

        public static int     intDio       = 0;  
        public static int     intTong      = 0;
        
        public static bool    bRfFlag      = false; 
        public static bool    bRFUsed      = false;

        public static string  strDySensorType = "A"; 

        public static int     intBeforeDX  = 0;
        public static int     intBeforeDY  = 0;  
        public static int     intRecvDX    = 0;    //현재 DX
        public static int     intRecvDY    = 0;    //현재 DY
        public static int     intRecvDZ    = 0;    //현재DZ

        public static int     intMaxDX     = 34210;
        public static int     intMaxDY     = 3000;

        public static bool    m_bApproach  = false;

        public static int     intGapDx = 0;

        public static string  strCraneDir     = "+";
        public static string  strCabinDir     = "+";
        public static string  strLaserXDir    = "+";
        public static string  strLaserYDir    = "+";


        public static int     intLaserXRevision     = 0;
        public static int     intLaserYRevision     = 0;
        public static int     intLaserZRevision     = 0;

        public static double  dblDZcal      = 1; 

        public static bool    bDxClose      = false;
        public static bool    bDyClose      = false;    //0242
        ////////////LoadCell///////////////////        
        public static bool    bLoadCellUsed     = false;
        public static double  dblLoadCell       = 0;
        public static double  dblLoadTolPlus    = 0;
        public static double  dblLoadTolMinus   = 0;
        ///////////////////////////////////////////        
        ////////RF Auto Resolution///////////////
        public static int     intRfSeq      = 0;
        public static int     intRfSpan     = 0;
        public static int     intRfYul      = 0;
        public static int     intRf         = 0;

        public static string  strRfSeq      = "";
        public static string  strRfSpan     = "";
        public static string  strRfYul      = "";

        public static string  strPlcCD0     = "1";      //통신전원
        public static string  strPlcCD1     = "1";      //동력전원
        public static string  strPlcCD2     = "0";      //화재경보
        public static string  strPlcCD3     = "0";      //침수경보
        public static string  strPlcCD4     = "0";      //지진경보
        public static string  strPlcCD5     = "0";      //기타경보
        public static string  strPlcCD6     = "1";      //도어상태
        public static string  strPlcCDPlace = "정상구간";  //크레인 위치
        public static string  strPlcCDLog   = "";
       
        public static string EventMsg1  = "";  //Cld Port 오른쪽 Event 창에 Display 되는 정보
        public static string EventMsg2  = "";  //Fault_Port 오른쪽 Event 창에 Display 되는 Event 정보
        public static string EventMsg3  = "";  //Fault_Port 에 경고 Event 정보
        public static string AlarmMsg1  = "";  //Cld_Port 의 위치정보동작Display
        public static string AlarmMsg2  = "";  //Cld_Port 의 통신채널,상태동작Display
        public static string AlarmMsg3  = "";  //Fault_Port 고장Alarm list
        

                
        public static bool   bTcpStat  = false;  //TcpUsed 통신 연결 상태.
        public static bool   bDxStat   = false;  
        public static bool   bRfStat   = false;  
        public static bool   bDyStat   = false; 
        public static bool   bDzStat   = false;
        public static bool   bDioStat  = false;
        public static bool   bDzOnOff  = false;  //Dz 센서 Trolley Sensing여부
        public static bool   bKeyStat  = false;
        public static bool   bLoadStat = false;  //LoadCell 사용, 미사용 : 0.
        public static bool   bSbPlcStat = false; //Plc Port Open 여부
        public static bool   bCDPlcStat = false; //CD Plc Port Open 여부
        public static int    intDxRcvCnt  = 0;
        public static int    intDyRcvCnt  = 0;
        public static int    intDzRcvCnt  = 0;
        public static int    intDioRcvCnt = 0;
        public static int    intLoadRcvCnt= 0;
        public static int    intRfRcvCnt  = 0;

		public static string strMode = "1";     //모드 : 정지(Park):0
                                                //                  자동(Auto) : 1 / 반자동(Semi_auto) : 2,
                                                //                  수동(Manual) : 3 / 차상국 Manual : 4

        public static string strFault = "B";    //Fault : A(ERROR) / B(정상)

		public static string strJobState = "wait";
        
            
        public static bool bPickPutUsed = false;   //0135 PIC, Put 사용시에만 경대 인식 가능하도록 설정(사용가능하면 : 1, pic,put 동작하지 않으면 : 0         
		public static bool bJisiBeep = false;

        public static string strTongMode = "0";  
        public static string strTongKey  = "2";

        
        public static string strRcvHeader1 = "YHPCS01";   //inform (크레인 정보)
        public static string strRcvHeader2 = "YHPCS02";   //key
        public static string strRcvHeader3 = "YHPCS03";   //Move
        public static string strRcvHeader4 = "YHPCS04";   //Pick Put
        public static string strRcvHeader5 = "YHPCS05";   //명령응답        
        public static string strRcvHeader6 = "YHPCS06";   //Door Control

        public static string strSndHeader1 = "YHPCR01";   //Sc-port => S/B-port
        public static string strSndHeader2 = "YHPCR02";   //
        public static string strSndHeader3 = "YHPCR03";   //PLC => S/G-port
        public static string strSndHeader4 = "YHPCR04";   //S/G-port => PLC
        public static string strSndHeader6 = "YHPCR06";   //Door Open/Close
        public static string strSndHeader7 = "YHPCR07";   //전원 On/Off Control
        public static string strSndHeader8 = "YHPCR08";   //화재,침수,지진,긴급정지Alarm Reset
        public static string strSndHeader9 = "YHPCR09";   //Communication Power Control
        public static string strSndHeader10 = "YHPCR10";   //Set Crane No.
        public static string strSndHeader11 = "YHPCR11";   //Plc Reconnect
        public static string strSndHeader12 = "YHPCR12";   //Bsy Reset
        #endregion



        #region ======================== System On/Off 제어 ========================
        public static bool bSystemOnOff = false;     // false Off / true On
        #endregion
	}
}
