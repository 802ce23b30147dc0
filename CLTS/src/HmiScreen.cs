/*
 * Holds the state of the crane operator form. It declares the on-screen controls, the server,
 * laser-gateway and PLC connection settings, protocol framing characters, job and zone codes, pick
 * and put tolerances, and the counters and flags shared across the partial class. Dispose releases
 * the component container and then hands off to the base Form. Each setting starts unset here, so
 * code that opens a connection must fill in the endpoint fields first.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.IO.Ports;
using Microsoft.Win32;

namespace CLTS
{
	public partial class HmiScreen : System.Windows.Forms.Form
	{
		#region 멤버변수 선언

		/// <summary>
		/// Container for the form's non-visual components. It can stay null, so Dispose checks it
		/// before releasing it.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel backpanel4;
		private System.Windows.Forms.TextBox Local_Msg;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox Sever_Msg;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Panel backpanel3;
		private System.Windows.Forms.Button btn_FORCE_TAKE_DOWN;
		private System.Windows.Forms.Button btn_REQ_FAULT;
		private System.Windows.Forms.Button btn_REQ_ONOFFMODE;
		private System.Windows.Forms.Button btn_REQ_JOB;
		private System.Windows.Forms.Button btn_REQ_INIT;
		private System.Windows.Forms.Button btn_TAKE_DOWN;
		private System.Windows.Forms.Button btn_TAKE_UP;
		private System.Windows.Forms.Button btn_FORCE_TAKE_UP;
		private System.Windows.Forms.Panel backpanel1;

		/// <summary>
		/// Starts false each time the form is built, so no crane initialisation is assumed at
		/// start-up.
		/// </summary>
		private bool bCraneInitFlag = false;

		private System.Windows.Forms.Button btnModAuto;
		private System.Windows.Forms.Button btnFAULT_INFO;
		private System.Windows.Forms.Button btnINIT_INFO;
		private System.Windows.Forms.Button btnDZLASER_INFO;
		private System.Windows.Forms.Button btnDYLASER_INFO;
		private System.Windows.Forms.Button btnDXLASER_INFO;
		private System.Windows.Forms.Button btnSERVER_INFO;
		private System.Windows.Forms.Button btnONOFLINE_INFO;

		private int intPosiCnt = 0;

		private System.Windows.Forms.Panel backpanel2;
		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.Label lblTimer;

		/// <summary>
		/// Server endpoint as an IP string and a port. Both stay empty or zero until assigned.
		/// </summary>
		private string strServerIP = "";
		private int intServerPort = 0;

		private System.Windows.Forms.Label label3;

		/// <summary>
		/// One gateway host with separate ports for DX, DY, DZ and DIO, so the four devices share
		/// an address and differ only by port.
		/// </summary>
		private string strGateWayIP = "";
		private int intDxPort = 0;
		private int intDyPort = 0;
		private int intDzPort = 0;
		private int intDioPort = 0;

		/// <summary>
		/// Two PLC endpoints, each kept as its own IP and port pair so the two links can be set up
		/// separately.
		/// </summary>
		private string strPlcIP = "";
		private int intPlcPort = 0;
		private string strPlcCDIP = "";
		private int intPlcCDPort = 0;


		private System.Windows.Forms.Panel pnlCrane;
		private System.Windows.Forms.Button button2;
		private System.Windows.Forms.Label lbl_NOW_JOB_UP;
		private System.Windows.Forms.Label lbl_NOW_JOB_NAME;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label lbl_NOW_JOB_DOWN;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label lbl_COIL_NO;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label lbl_CRANE_LOCATION_GAP_DZ;
		private System.Windows.Forms.Label lbl_CRANE_LOCATION_GAP_DX;
		private System.Windows.Forms.Label label44;
		private System.Windows.Forms.Label lbl_CRANE_LOCATION_NOW_DX;
		private System.Windows.Forms.Label label46;
		private System.Windows.Forms.Label lbl_CRANE_LOCATION_TARGET_DX;
		private System.Windows.Forms.Label label48;
		private System.Windows.Forms.Label lbl_CRANE_LOCATION_GAP_DY;
		private System.Windows.Forms.Label label50;
		private System.Windows.Forms.Label lbl_CRANE_LOCATION_NOW_DY;
		private System.Windows.Forms.Label lbl_CRANE_LOCATION_TARGET_DY;
		private System.Windows.Forms.Label label38;
		private System.Windows.Forms.Label lbl_CRANE_LOCATION_NOW_DZ;
		private System.Windows.Forms.Label label40;
		private System.Windows.Forms.Label lbl_CRANE_LOCATION_TARGET_DZ;
		private System.Windows.Forms.Label label42;
		private System.Windows.Forms.Label lbl_IL_Sca;
		private System.Windows.Forms.Label lbl_IL_Car;
		private System.Windows.Forms.Label lbl_IL_Pick;
		private System.Windows.Forms.Label label75;
		private System.Windows.Forms.Button btn_IL_Car;
		private System.Windows.Forms.Button btn_IL_Sca;
		private System.Windows.Forms.Button btn_IL_Pick;
		private System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Button btnPLC;
		private System.Windows.Forms.Label label27;
		private System.Windows.Forms.Label lbl_CARJOB_JISI_DATA;
		private System.Windows.Forms.Label label29;
		private System.Windows.Forms.Label label30;
		private System.Windows.Forms.Label lbl_CARJOB_INFO_NUM;
		private System.Windows.Forms.Label label33;
		private System.Windows.Forms.Label lbl_CARJOB_INFO_TERM;
		private System.Windows.Forms.Label label82;
		private System.Windows.Forms.Label lbl_NEXT_JOB_DOWN;
		private System.Windows.Forms.Label label60;
		private System.Windows.Forms.Label lbl_NEXT_JOB_COIL;
		private System.Windows.Forms.Label label62;
		private System.Windows.Forms.Label lbl_NEXT_JOB_NAME;
		private System.Windows.Forms.Label label56;
		private System.Windows.Forms.Label lbl_NEXT_JOB_UP;
		private System.Windows.Forms.Label label58;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Button btnNO5_BGY_STOP;
		private System.Windows.Forms.Button btnNO4_BGY_STOP;
		private System.Windows.Forms.Button btnNO3_BGY_STOP;
		private System.Windows.Forms.Button btnNO2_BGY_STOP;
		private System.Windows.Forms.Button btnNO1_BGY_STOP;
		private System.Windows.Forms.Button btnModCha;
		private System.Windows.Forms.Timer timer1;
		private System.Windows.Forms.Timer timer2;
		private System.Windows.Forms.ImageList imageList2;
		private System.Windows.Forms.Timer timer3;
		private System.Windows.Forms.Button btnPLCCD;
		private System.Windows.Forms.Button btnModPLCCD;
		private System.Windows.Forms.Button btnPLCCDCommand;
		private System.Windows.Forms.Button btnPLCCDState;
		private System.Windows.Forms.Button btnLOAD_INFO;
		private System.Windows.Forms.Button btnGRIP_INFO;
		private System.Windows.Forms.Button btnDIO_INFO;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button btn_REQ_SCH;
		private System.Windows.Forms.Label lbl_COIL_WEIGHT;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label lbl_COIL_WIDTH;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label21;
		private System.Windows.Forms.Label lbl_COIL_OUT_DIA;
		private System.Windows.Forms.Label label23;
		private System.Windows.Forms.Label lbl_COIL_THICK;
		private System.Windows.Forms.Label label25;
		private System.Windows.Forms.Label label26;
		private System.Windows.Forms.Label lbl_CARJOB_INFO_GBN;
		private System.Windows.Forms.Label lblIL_CAR3;
		private System.Windows.Forms.Button btnIL_CAR5;
		private System.Windows.Forms.Button btnIL_CAR4;
		private System.Windows.Forms.Button btnIL_CAR3;
		private System.Windows.Forms.Button btnIL_CAR2;
		private System.Windows.Forms.Button btnIL_CAR1;
		private System.Windows.Forms.Label lblIL_CAR2;
		private System.Windows.Forms.Label lblIL_CAR1;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Label lblIL_HFL_IN;
		private System.Windows.Forms.Label lblIL_HFL_OUT;
		private System.Windows.Forms.Label lblIL_SPM_IN;
		private System.Windows.Forms.Label lblIL_SPM_OUT;
		private System.Windows.Forms.Label lblIL_CONV;
		private System.Windows.Forms.Label lblIL_CAR5;
		private System.Windows.Forms.Label lblIL_CAR4;

		/// <summary>
		/// Fixed tag string for this form. As a const it is compiled in and never changes at run
		/// time.
		/// </summary>
		private const string TASK = "HMI";
		private int intLogDelCnt;
		private int intLoadErrorCnt;
		private int intResultDx;
		private int intResultDy;

		private int intJisiCnt;
		private int intJisiDx;
		private int intJisiDy;
		private int intJisiBeepMax;

		private bool bPickBlink;
		private bool bPutBlink;

		/// <summary>
		/// ASCII control characters: start of text (0x02), end of text (0x03) and acknowledge
		/// (0x06), used for framing serial or socket messages.
		/// </summary>
		const char STX = (char) 0x02;
		const char ETX = (char) 0x03;
		const char ACK = (char) 0x06;

		/// <summary>
		/// ASCII line feed (0x0A), carriage return (0x0D), and the plus (0x2B) and minus (0x2D)
		/// signs, as characters for building or parsing text fields.
		/// </summary>
		const char LF = (char) 0x0A;
		const char CR = (char) 0x0D;
		const char PLUS = (char) 0x2B;
		const char MINUS = (char) 0x2D;

		/// <summary>
		/// Four distinct codes from 0 to 3. YARD_JOB is -1 so it can never collide with any of
		/// them.
		/// </summary>
		const int CHAIN_CONV = 0;
		const int OUT_CONV = 1;
		const int IN_CONV = 2;
		const int BUGGY = 3;
		const int YARD_JOB = -1;

		/// <summary>
		/// Zone direction codes, with in as 1 and out as 0.
		/// </summary>
		const int ZONE_IN = 1;
		const int ZONE_OUT = 0;


		const int FALSE = 0;
		const int TRUE = 1;

		/// <summary>
		/// Lock is 1 and unlock is 2, so a value of 0 matches neither state.
		/// </summary>
		const int LOCK = 1;
		const int UNLOCK = 2;

		const int CONSTJISICNT = 54;
		const int CONSTKEYCNT = 15;
		const int CONSTILCNT = 10;
		const int intLogDelMax = 7200;

		/// <summary>
		/// Two separate ImpactCrane references, held privately and not shared outside the form.
		/// </summary>
		private ImpactCrane iCr1;
		private ImpactCrane iCr2;
		/// <summary>
		/// Public message buffers, so code outside the form can read or set the last received and
		/// sent text.
		/// </summary>
		public string strRcvMsg;
		public string strSendMsg;

		private CraneDisp crDisp;

		private LocationDisp targetCr;

		/// <summary>
		/// Public per-axis message strings for X, Y and Z, kept apart from the general receive and
		/// send buffers.
		/// </summary>
		public string strGxMsg;
		public string strGyMsg;
		public string strGzMsg;

		/// <summary>
		/// Separate public receive and send buffers for PLC traffic, so PLC messages do not
		/// overwrite the server buffers.
		/// </summary>
		public string strRcvMsgPLC;
		public string strSendMsgPLC;

		/// <summary>
		/// Pick tolerances per axis, with the plus and minus sides held apart so the allowed window
		/// on each side can differ.
		/// </summary>
		private int intPickTolDxPlus;
		private int intPickTolDxMinus;
		private int intPickTolDyPlus;
		private int intPickTolDyMinus;
		private int intPickTolDzPlus;
		private int intPickTolDzMinus;

		/// <summary>
		/// Put tolerances, kept separate from the pick set so the two operations can use different
		/// windows.
		/// </summary>
		private int intPutTolDxPlus;
		private int intPutTolDxMinus;
		private int intPutTolDyPlus;
		private int intPutTolDyMinus;
		private int intPutTolDzPlus;
		private int intPutTolDzMinus;

		private int m_nIR_gbn;
		private int m_nYardZoneCount;
		private int m_nOldDio;
		private int mach_gbn;

		private System.Windows.Forms.Button btnIL_HFL_IN;
		private System.Windows.Forms.Button btnIL_HFL_OUT;
		private System.Windows.Forms.Button btnIL_SPM_IN;
		private System.Windows.Forms.Button btnIL_SPM_OUT;
		private System.Windows.Forms.Button btnIL_CONV;

		/// <summary>
		/// Public alarm counter that starts at zero.
		/// </summary>
		public int intAlramCount = 0;
		/// <summary>
		/// Upper and lower bounds for width. The tong fields below hold the same kind of pair.
		/// </summary>
		private int intMaxwidth;
		private int intMinwidth;

		private int intMaxTong;
		private int intMinTong;

		private int intVision;

		#endregion

		/// <summary>
		/// Standard Form dispose pattern. A true flag means the call came from Dispose(), and false
		/// means it came from the finalizer.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only on an explicit dispose, because they may
			// already have been finalized on the finalizer path.
			if( disposing )
			{
				// Guards the case where no component container was ever created.
				if (components != null) 
				{
					components.Dispose();
				}
			}
			// Always runs, whatever the flag, so the base Form can release its own resources.
			base.Dispose( disposing );
		}

	}
}
