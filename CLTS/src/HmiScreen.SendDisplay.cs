/*
 * Fills shared outgoing message objects (pick, put, request, fault, mode and others) from the
 * instruction in jisi, the live coordinates and flags in Common, and the form's own settings. The
 * edit methods that fill a message all stamp the same header block: a per-message header from
 * Common, date and time strings, system code "I" and the crane number. Only some of them serialize
 * with TcEdit and send at once. Every send goes out through small wrappers that raise EventTrans
 * events, and several wrappers drop the message when a configured port or flag is off. The rest of
 * the class wires up labels and buttons, colours status indicators, and compares the current
 * coordinates with the instruction and tolerance windows. It also records arrival times that the
 * pick and put edits copy into their messages.
 */
using System;
using System.Drawing;
using System.ComponentModel.Design;
using System.Windows.Forms;
using System.Data.OracleClient;

namespace CLTS
{
	/// <summary>
	/// CLTS I/F 물류처리기
	/// </summary>
	public partial class HmiScreen : System.Windows.Forms.Form
	{
        #region public definition
        
        /// <summary>
        /// Returns true only when the job state is "up" and DX/DY lie inside the pick window, or
        /// the state is "down" and they lie inside the put window. Both bounds are inclusive. For
        /// example, with a DX window of 1000..1200, DX 1200 passes and DX 1201 fails. A failed
        /// check logs the instructed and actual positions and then returns false. Any other state
        /// returns false without logging.
        /// </summary>
        public bool PickPutCheck()
		{
			#region pick up 실적
			string strLogMsg = "";

			// The two state tests are separate ifs, but a state can equal only one string, so at
			// most one window check runs.
			if (Common.strJobState.Equals("up"))
			{
                if (Common.intDX <= intPickTolDxPlus && Common.intDX >= intPickTolDxMinus && Common.intDY <= intPickTolDyPlus && Common.intDY >= intPickTolDyMinus)
				{
					return true;
				}
				else
				{
                    // The logged instructed position comes from jisi, while the pass test uses the
                    // precomputed intPickTol bounds.
                    strLogMsg = "권상실적 위치오류!! 지시위치[" + jisi.intUP_CVRING_ALW + " , " + jisi.intUP_CSW_ALW + "] ";
                    strLogMsg = strLogMsg + "실적위치[" + Common.intDX + " , " + Common.intDY + "] ";
                    log.LogWrite(TASK, strLogMsg);
				}
			}

			if (Common.strJobState.Equals("down"))
			{
                if (Common.intDX <= intPutTolDxPlus && Common.intDX >= intPutTolDxMinus && Common.intDY <= intPutTolDyPlus && Common.intDY >= intPutTolDyMinus)
				{
					return true;
				}
				else
				{
                    strLogMsg = "권하실적 위치오류!! 지시위치[" + jisi.intDOWN_CVRING_ALW + " , " + jisi.intDOWN_CSW_ALW + "] ";
                    strLogMsg = strLogMsg + "실적위치[" + Common.intDX + " , " + Common.intDY + "] ";
                    log.LogWrite(TASK, strLogMsg);
				}
			}

			// Reached when the state is neither "up" nor "down", or when the active window check
			// failed.
			return false;

			#endregion
		}
		#endregion
        #region 권상실적

		/// <summary>
		/// Fills the pick message with jisi's schedule, instruction and load-location fields, the
		/// actual X/Y/Z and the recorded timestamps. It does not serialize or send the message.
		/// </summary>
		public void PickUpTcEdit(bool bAutoFlag)
		{
            pick.strHeader = Common.strSndHeader1;
			pick.strRiseDate	= DateToString();
            pick.strRiseTime = TimeToString();
            pick.strSystem = "I";
            pick.EQP_CD = strCraneNo;
            pick.HNDL_MODE = Common.strMode;			

            // The operation type is fixed at "2" here. Put uses "4" or "5", and the instruction
            // request uses "1", "3", "W" or "9".
            pick.OP_TP = "2";

			pick.SCHE_CD		= jisi.strSCHE_CD;
			pick.CR_OP_INDI_ID	= jisi.strCR_OP_INDI_ID; 
			pick.UP_LOAD_LOC	= jisi.strUP_LOAD_LOC;
			pick.UP_DAN			= jisi.strUP_DAN;
			pick.UP_CVRING_ALW = Common.intDX.ToString();
            pick.UP_CSW_ALW = Common.intDY.ToString();
            // The format pads the height to at least five digits, and the next line keeps only the
            // last five characters. So 1234 becomes "01234", 123456 becomes "23456", and -12
            // becomes "-00012" and then "00012".
            pick.UP_HEIT = string.Format("{0:0000#}", Common.intDZ);
		    pick.UP_HEIT		= pick.UP_HEIT.Substring(pick.UP_HEIT.Length-5, 5);
			pick.OHC_CR_INDI_DT = OHC_CR_INDI_DT;
			pick.OHC_INDI_CVRING_ALW = intJisiDx.ToString();
			pick.OHC_INDI_CSW_ALW = intJisiDy.ToString();
			// NivigatorDisp stamps the move end time on the first pass inside the pick window; the
			// start time is copied as it currently stands.
			pick.OHC_UP_LOC_MOVE_ST_DT = OHC_UP_LOC_MOVE_ST_DT;
			pick.OHC_UP_LOC_MOVE_ED_DT = OHC_UP_LOC_MOVE_ED_DT;
			// The operation timestamp is taken when this edit runs, not when the crane arrived.
			pick.OHC_UP_OP_DT = DateTimeToString();
		}
   
        #endregion

        #region 권하실적

        /// <summary>
        /// Mirrors the pick edit for the put side. The operation type is "4" when bAutoFlag is
        /// false and "5" when it is true.
        /// </summary>
        public void PutTcEdit(bool bAutoFlag)
		{
            put.strHeader = Common.strSndHeader2;
            put.strRiseDate = DateToString();
            put.strRiseTime = TimeToString();
            put.strSystem = "I";
            put.EQP_CD = strCraneNo;
			put.HNDL_MODE		= Common.strMode;

            if (!bAutoFlag)
            {
                put.OP_TP = "4";
            }
            else
            {
                put.OP_TP = "5";
            }
			
			put.SCHE_CD			= jisi.strSCHE_CD;
			put.CR_OP_INDI_ID	= jisi.strCR_OP_INDI_ID;
			put.DOWN_LOAD_LOC	= jisi.strDOWN_LOAD_LOC;
			put.DOWN_DAN		= jisi.strDOWN_DAN;
			put.DOWN_CVRING_ALW = Common.intDX.ToString();
            put.DOWN_CSW_ALW = Common.intDY.ToString();
            // Same five-digit pad-then-truncate height formatting as the pick edit.
            put.DOWN_HEIT = string.Format("{0:0000#}", Common.intDZ);
            put.DOWN_HEIT		= put.DOWN_HEIT.Substring(put.DOWN_HEIT.Length-5, 5);
			// NivigatorDisp sets these: the start time on the first call in the "down" state, and
			// the end time on the first call inside the put window.
			put.OHC_DOWN_LOC_MOVE_ST_DT = OHC_DOWN_LOC_MOVE_ST_DT;
			put.OHC_DOWN_LOC_MOVE_ED_DT = OHC_DOWN_LOC_MOVE_ED_DT;
			put.OHC_DOWN_OP_DT = DateTimeToString();
		}

        #endregion

        #region !! 지시 !!

        /// <summary>
        /// Builds the instruction request. The initial-request button sends type "9". Any other
        /// button sends a type that follows the job state: "1" for up, "3" for down, "W" otherwise.
        /// Each path logs its event code and posts a line through msgSet; the message is not sent
        /// here.
        /// </summary>
        public void JisiTcEdit(int btnNum)
		{
            request.strHeader = Common.strSndHeader3;
            request.strRiseDate = DateToString();
            request.strRiseTime = TimeToString();
            request.strSystem = "I";
            request.EQP_CD = strCraneNo;
            request.HNDL_MODE = Common.strMode;

			if(btnNum == (int)enumKeyStat.REQ_INIT)
			{
                request.OP_TP = "9";
				log.EventMsg("1015");
			}
			else 
			{
                if (Common.strJobState == "up") request.OP_TP = "1";
                else if (Common.strJobState == "down") request.OP_TP = "3";
                else request.OP_TP = "W";

				log.EventMsg("1007");
			}
			
			// An empty schedule code or instruction id is replaced by a run of spaces (8 and 18
			// characters), so these fields never go out empty.
			if(jisi.strSCHE_CD.Length > 0) request.SCHE_CD = jisi.strSCHE_CD;
			else request.SCHE_CD = "        ";

			if(jisi.strCR_OP_INDI_ID.Length > 0) request.CR_OP_INDI_ID = jisi.strCR_OP_INDI_ID;
			else request.CR_OP_INDI_ID = "                  "; 

			// Current coordinates are sent as plain decimal strings with no padding, unlike the
			// heights in the pick and put messages.
			request.CUR_CROSS_CRD = Common.intDX.ToString();
			request.CUR_FORWARD_CRD = Common.intDY.ToString();

			msgSet(Common.EventMsg1, "L");
		}
        #endregion
       
        #region 고장실적

        /// <summary>
        /// Sends the opposite of the current fault state. When Common.strFault is "R" (shown as
        /// normal by CrStatDisp) the message carries "B"; otherwise it carries "R". Common.strFault
        /// itself is not changed here.
        /// </summary>
        public void FaultTcEdit()
		{
            fault.strHeader = Common.strSndHeader4;
            fault.strRiseDate = DateToString();
            fault.strRiseTime = TimeToString();
            fault.strSystem = "I";
            fault.EQP_CD = strCraneNo;
		
			if(Common.strFault.Equals("R"))
			{
				fault.PROB_STATUS = "B";
				log.EventMsg("1013");
			}
			else
			{
				fault.PROB_STATUS = "R";
				log.EventMsg("1014");
			}
		
			// The pause code is fixed at "0000", and the recovery timestamp is set to now in both
			// directions.
			fault.YD_EQP_PAUSE_CODE = "0000"; 
			fault.YD_EQP_TRBL_RCVR_DT = DateTimeToString();
		
			msgSet(Common.EventMsg1, "L");
		}

        #endregion

        #region onoff-실적

        /// <summary>
        /// Requests the opposite of the current mode: "1" (shown as ON LINE by CrStatDisp) sends
        /// "2", and anything else sends "1". Common.strMode is left unchanged.
        /// </summary>
        public void ModeTcEdit()
		{
            mode.strHeader = Common.strSndHeader6;
            mode.strRiseDate = DateToString();
            mode.strRiseTime = TimeToString();
            mode.strSystem = "I";
            mode.EQP_CD = strCraneNo;

			if(Common.strMode.Equals("1"))
			{
				mode.HNDL_MODE = "2";
                log.EventMsg("1017");
            }
			else
			{
				mode.HNDL_MODE = "1";
                log.EventMsg("1016");
            }

			msgSet(Common.EventMsg1, "L");
		}

        #endregion

        #region 크레인 위치 주기 송신 실적

        /// <summary>
        /// Only the header and the current X/Y are set; CranePosiSend serializes and sends the
        /// result.
        /// </summary>
        public void CraneXYTcEdit()
		{
            crposi.strHeader = Common.strSndHeader7;
            crposi.strRiseDate = DateToString();
            crposi.strRiseTime = TimeToString();
            crposi.strSystem = "I";
            crposi.EQP_CD = strCraneNo;
		
			crposi.CUR_CROSS_CRD = Common.intDX.ToString();
			crposi.CUR_FORWARD_CRD = Common.intDY.ToString();
		}

		/// <summary>
		/// The order matters: edit, serialize with TcEdit, hand the string to TcpSend, then clear.
		/// The clear runs only after the string has been produced, so the next cycle starts from an
		/// empty message.
		/// </summary>
		private void CranePosiSend()
		{
            string strSendMsg = "";

            CraneXYTcEdit();

			strSendMsg = crposi.TcEdit();
                    
            TcpSend(strSendMsg);

            crposi.TcClear();
		}

        #endregion

        #region on/off_실적

        /// <summary>
        /// Sends an interlock set or release for one machine at once. index selects entries in both
        /// initIn.IL_EQP_CD and initIn.mach_name, so it must be valid for both arrays. Any req_gbn
        /// other than LOCK is treated as a release ("R"). The method returns 1 on every path that
        /// completes.
        /// </summary>
        public int OnOffTcEdit(int index, int req_gbn)
		{
            onoff.strHeader = Common.strSndHeader8;
            onoff.strRiseDate = DateToString();
            onoff.strRiseTime = TimeToString();
            onoff.strSystem = "I";
            onoff.EQP_CD = strCraneNo;
            onoff.IL_EQP_CD = initIn.IL_EQP_CD[index];
            
			if(req_gbn == LOCK)
			{
				onoff.LOCK_CODE = "L";
                msgSet(initIn.mach_name[index] + " 인터락설정 요청하였습니다", "L");
			}
			else
			{
				onoff.LOCK_CODE = "R";
                msgSet(initIn.mach_name[index] + " 인터락해제 요청하였습니다", "L");
			}

           string strSendMsg = onoff.TcEdit();

            TcpSend(strSendMsg);

			return 1;
		}
		#endregion

        #region TC 요청 (TCSTOP)

        /// <summary>
        /// Fills only the header and the target equipment code from bgy_no; nothing is sent here.
        /// </summary>
        public void TcStopTcEdit(string bgy_no)
		{
            tcstop.strHeader = Common.strSndHeader9;
            tcstop.strRiseDate = DateToString();
            tcstop.strRiseTime = TimeToString();
            tcstop.strSystem = "I";
            tcstop.EQP_CD = strCraneNo;

			tcstop.TR_EQP_CD = bgy_no;
		}

        #endregion

        #region 상태 수신(STRCV)

        public void StatRcvTcEdit(string strMsg)
		{
		}

        #endregion

        #region PLC 조건 전송(TCSND)

        public void TcSndPlcTcEdit()
		{
		}

        #endregion

        #region 강제 권상

        /// <summary>
        /// Forced pick carries the current X/Y but a fixed height of "00000", and it has no
        /// schedule or instruction ids.
        /// </summary>
        public void PickUpForceTcEdit(bool bAutoFlag)
		{
            pickForce.strHeader = Common.strSndHeader10;
            pickForce.strRiseDate = DateToString();
            pickForce.strRiseTime = TimeToString();
            pickForce.strSystem = "I";
            pickForce.EQP_CD = strCraneNo;

			pickForce.UP_CVRING_ALW = Common.intDX.ToString();
            pickForce.UP_CSW_ALW = Common.intDY.ToString();
            pickForce.UP_HEIT = "00000";
		}

        #endregion

        #region 스케줄 요청 어댑터 생성자		
        /// <summary>
        /// Sets only the common header fields of SndSch.
        /// </summary>
        public void MakerReqSch()
		{
            SndSch.strHeader = Common.strSndHeader11;
		    SndSch.strRiseDate		= DateToString();
            SndSch.strRiseTime = TimeToString();
            SndSch.strSystem = "I";
            SndSch.EQP_CD = strCraneNo;
        }

		/// <summary>
		/// Fills SndSchJisi, with the same space placeholders as the instruction request, and then
		/// asks the user through the modal RequestSch dialog. It returns false, leaving
		/// REQ_SCH_FLAG untouched, when the dialog's flag is a single space. Otherwise it copies
		/// the flag and returns true.
		/// </summary>
		public bool RequestSchEdit()
		{
            SndSchJisi.strHeader = Common.strSndHeader12;
            SndSchJisi.strRiseDate = DateToString();
            SndSchJisi.strRiseTime = TimeToString();
            SndSchJisi.strSystem = "I";
            SndSchJisi.EQP_CD = strCraneNo;

            if (jisi.strSCHE_CD == "") SndSchJisi.SCHE_CD = "        ";
			else SndSchJisi.SCHE_CD = jisi.strSCHE_CD;

            if (jisi.strCR_OP_INDI_ID == "") SndSchJisi.CR_OP_INDI_ID = "                  ";
			else SndSchJisi.CR_OP_INDI_ID = jisi.strCR_OP_INDI_ID; 

            // ShowDialog blocks until the dialog closes. A form shown modally is not disposed when
            // it closes, so Dispose is called explicitly afterwards.
            System.Windows.Forms.Form frmRequestSch = new RequestSch(this);
            frmRequestSch.ShowDialog();
            frmRequestSch.Dispose();
			
            // strSCH_FLAG is a static member of RequestSch, which is why it can still be read
            // after the dialog instance has been disposed.
            if (RequestSch.strSCH_FLAG == " ") return false;

            SndSchJisi.REQ_SCH_FLAG = RequestSch.strSCH_FLAG;

            return true;
		}

		#endregion
        #region 공통부

        #region Plc Put 고장 실적 데이터 편집

        public void PutTroubleTcEdit()
        {

        }

        #endregion

        #region 강제 권상

        public void AutoPickUpTcEdit()
        {
  
        }

        #endregion
        #region 시스템 온/오프 강제 처리

        public void SystemOnOffTcEdit(bool bSystemOnOff)
        {

        }
        #endregion

        #region TCP/IP 버퍼에 송신 메세지를 넣는다.

        /// <summary>
        /// Unlike the other send wrappers, this one has no enable check and always raises the
        /// event.
        /// </summary>
        public void TcpSend(string strMsg)
        {
            EventTrans.OnTransHmiTcp(new TransEventArgs { TransMsg = strMsg });
        }
		#endregion
		
		/// <summary>
		/// A DZ port of 0 disables sending, and the message is silently dropped.
		/// </summary>
		public void DzSend(string strMsg)
		{
			if (intDzPort == 0) return;
      
			EventTrans.OnTransHmiDz(new TransEventArgs { TransMsg = strMsg });
		}
		
		
		#region PLC로 송신 보냄

		/// <summary>
		/// Sending to the height PLC happens only when GW_HEIGHT_PLC is exactly the string "1"; any
		/// other value drops the message.
		/// </summary>
		public void PlcSend(string strMsg)
		{
			if(initIn.GW_HEIGHT_PLC != "1")
				return;
      
			EventTrans.OnTransHmiPlc(new TransEventArgs { TransMsg = strMsg });
		}

		/// <summary>
		/// As with DZ, a port number of 0 turns this channel off.
		/// </summary>
		public void PlcCDSend(string strMsg)
		{
			if(intPlcCDPort == 0) return;
      
			EventTrans.OnTransHmiPlcCD(new TransEventArgs { TransMsg = strMsg });
		}
        #endregion
		
        #region DIO에 송신 보냄

        /// <summary>
        /// This check has the opposite sense to PlcSend: only the string "0" disables DIO, so any
        /// other value, including an empty one, lets the message through.
        /// </summary>
        public void DioSend(string strMsg)
        {
            if (initIn.GW_DIO_PORT == "0")
                return;

            EventTrans.OnTransHmiDio(new TransEventArgs { TransMsg = strMsg });
        }

        #endregion
        #region Control 선언
        /// <summary>
        /// Maps the designer controls into index-addressed arrays (lblJisi, lblIL, btnKey,
        /// btnKeyIL) keyed by the enums, clears the displayed texts, and attaches the click
        /// handlers. It must run before any code that indexes these arrays.
        /// </summary>
        public void ControlCreate()
        {
            lbl_CRANE_LOCATION_TARGET_DX.Text = "";
            lbl_CRANE_LOCATION_TARGET_DY.Text = "";
            lbl_CRANE_LOCATION_TARGET_DZ.Text = "";
            lbl_CRANE_LOCATION_NOW_DX.Text = "";
            lbl_CRANE_LOCATION_NOW_DY.Text = "";
            lbl_CRANE_LOCATION_NOW_DZ.Text = "";

			lblJisi[(int)enumJisi.NOW_JOB_UP] = lbl_NOW_JOB_UP;
            lblJisi[(int)enumJisi.NOW_JOB_DOWN] = lbl_NOW_JOB_DOWN;
			lblJisi[(int)enumJisi.NOW_COIL_NO] = lbl_COIL_NO;
			lblJisi[(int)enumJisi.NOW_JOB_NAME] = lbl_NOW_JOB_NAME;
			
			// Null slots mark instruction fields that have no label on this screen; the clear loop
			// below skips them.
			lblJisi[(int)enumJisi.UP_LOC] = null;
			lblJisi[(int)enumJisi.UP_BAY] = null;
			lblJisi[(int)enumJisi.UP_OUTDIA] = null;
			lblJisi[(int)enumJisi.UP_WIDTH] = null;
			lblJisi[(int)enumJisi.UP_THICK] = null;
			lblJisi[(int)enumJisi.UP_HEIT] = null;
			lblJisi[(int)enumJisi.UP_STACKDAN] = null;
			lblJisi[(int)enumJisi.UP_UNIT] = null;
			lblJisi[(int)enumJisi.UP_TI] = null;
			
			lblJisi[(int)enumJisi.CAR_JOB_GBN] = lbl_CARJOB_INFO_GBN;
            lblJisi[(int)enumJisi.CAR_JOB_NUM] = lbl_CARJOB_INFO_NUM;
			lblJisi[(int)enumJisi.CAR_DX] = lbl_CARJOB_JISI_DATA;
			lblJisi[(int)enumJisi.CAR_DY] = lbl_CARJOB_INFO_TERM;
			lblJisi[(int)enumJisi.CAR_WEIGHT] = null;
			lblJisi[(int)enumJisi.ALT_THICK] = lbl_COIL_THICK;
			lblJisi[(int)enumJisi.ALT_WIDTH] = lbl_COIL_WIDTH;
			lblJisi[(int)enumJisi.ALT_OUT_DIA] = lbl_COIL_OUT_DIA;
			lblJisi[(int)enumJisi.ALT_WEIGHT] = lbl_COIL_WEIGHT;
			
			lblJisi[(int)enumJisi.DOWN_LOC] = null;
			lblJisi[(int)enumJisi.DOWN_BAY] = null;
			lblJisi[(int)enumJisi.DOWN_OUTDIA] = null;
			lblJisi[(int)enumJisi.DOWN_WIDTH] = null;
			lblJisi[(int)enumJisi.DOWN_THICK] = null;
			lblJisi[(int)enumJisi.DOWN_HEIT] = null;
			lblJisi[(int)enumJisi.DOWN_STACKDAN] = null;
			lblJisi[(int)enumJisi.DOWN_UNIT] = null;
			lblJisi[(int)enumJisi.DOWN_TI] = null;

            lblJisi[(int)enumJisi.NEXT_JOB_NAME] = lbl_NEXT_JOB_NAME;
            lblJisi[(int)enumJisi.NEXT_JOB_COIL] = lbl_NEXT_JOB_COIL;
            lblJisi[(int)enumJisi.NEXT_JOB_UP] = lbl_NEXT_JOB_UP;
            lblJisi[(int)enumJisi.NEXT_JOB_DOWN] = lbl_NEXT_JOB_DOWN;

            lblJisi[(int)enumJisi.CRANE_LOCATION_TARGET_DX] = lbl_CRANE_LOCATION_TARGET_DX;
            lblJisi[(int)enumJisi.CRANE_LOCATION_TARGET_DY] = lbl_CRANE_LOCATION_TARGET_DY;
            lblJisi[(int)enumJisi.CRANE_LOCATION_TARGET_DZ] = lbl_CRANE_LOCATION_TARGET_DZ;
            lblJisi[(int)enumJisi.CRANE_LOCATION_NOW_DX] = lbl_CRANE_LOCATION_NOW_DX;
            lblJisi[(int)enumJisi.CRANE_LOCATION_NOW_DY] = lbl_CRANE_LOCATION_NOW_DY;
            lblJisi[(int)enumJisi.CRANE_LOCATION_NOW_DZ] = lbl_CRANE_LOCATION_NOW_DZ;
            lblJisi[(int)enumJisi.CRANE_LOCATION_GAP_DX] = lbl_CRANE_LOCATION_GAP_DX;
            lblJisi[(int)enumJisi.CRANE_LOCATION_GAP_DY] = lbl_CRANE_LOCATION_GAP_DY;
            lblJisi[(int)enumJisi.CRANE_LOCATION_GAP_DZ] = lbl_CRANE_LOCATION_GAP_DZ;			
						
            // Blanks every mapped instruction label; the null check is required because of the
            // slots set to null above.
            foreach (Label objLBL in lblJisi)
            {
                if (objLBL != null)
                {
                    objLBL.Text = "";
                }
            }

			// 인터락 Lable
            lblIL[0] = lblIL_CONV;
            lblIL[1] = lblIL_SPM_OUT;
            lblIL[2] = lblIL_SPM_IN;
            lblIL[3] = lblIL_HFL_OUT;
            lblIL[4] = lblIL_HFL_IN;
            lblIL[5] = lblIL_CAR1;
            lblIL[6] = lblIL_CAR2;
            lblIL[7] = lblIL_CAR3;
            lblIL[8] = lblIL_CAR4;
            lblIL[9] = lblIL_CAR5;
			
            // 키패드의 버튼 등록
            btnKey[(int)enumKeyStat.TAKE_UP] = btn_TAKE_UP;
            btnKey[(int)enumKeyStat.TAKE_DOWN] = btn_TAKE_DOWN;
            btnKey[(int)enumKeyStat.REQ_INIT] = btn_REQ_INIT;
            btnKey[(int)enumKeyStat.REQ_ONOFF] = btn_REQ_ONOFFMODE;
            btnKey[(int)enumKeyStat.REQ_FAULT] = btn_REQ_FAULT;
            btnKey[(int)enumKeyStat.REQ_JOB] = btn_REQ_JOB;

            btnKey[(int)enumKeyStat.MODE_CHANGE] = btnModCha;
            btnKey[(int)enumKeyStat.MODE_AUTO] = btnModAuto;

            btnKey[(int)enumKeyStat.IL_PICK] = btn_IL_Pick;
            btnKey[(int)enumKeyStat.IL_CAR] = btn_IL_Car;
            btnKey[(int)enumKeyStat.IL_SCA] = btn_IL_Sca;
            btnKey[(int)enumKeyStat.MODE_PLCCD] = btnModPLCCD;
			
			btnKey[(int)enumKeyStat.TAKE_FORCE_UP] = btn_FORCE_TAKE_UP;
			btnKey[(int)enumKeyStat.TAKE_FORCE_DOWN] = btn_FORCE_TAKE_DOWN;

			btnKey[(int)enumKeyStat.REQ_SCH] = btn_REQ_SCH;

            // Each button's Tag becomes its array position as a string. For example, btn_REQ_INIT
            // gets the string form of (int)enumKeyStat.REQ_INIT. There is no null check, so every
            // btnKey slot must have been assigned above.
            int iCnt = 0;
            foreach (Button objBTN in btnKey)
            {
                objBTN.Click += new EventHandler(Key_Click);
                objBTN.Tag = iCnt.ToString();
                iCnt++;
            }
            // The interlock buttons use positions 0 to 9 in the same order as the lblIL labels
            // above.
            btnKeyIL[0] = btnIL_CONV;
            btnKeyIL[1] = btnIL_SPM_OUT;
            btnKeyIL[2] = btnIL_SPM_IN;
            btnKeyIL[3] = btnIL_HFL_OUT;
            btnKeyIL[4] = btnIL_HFL_IN;
            btnKeyIL[5] = btnIL_CAR1;
            btnKeyIL[6] = btnIL_CAR2;
            btnKeyIL[7] = btnIL_CAR3;
            btnKeyIL[8] = btnIL_CAR4;
            btnKeyIL[9] = btnIL_CAR5;

            iCnt = 0;
            foreach (Button objBTN in btnKeyIL)
            {
                objBTN.Click += new EventHandler(KeyIL_Click);
                objBTN.Tag = iCnt.ToString();
                iCnt++;
            }
        }
        #endregion

        #region 크레인 상태 표시

        /// <summary>
        /// Colours each link indicator LawnGreen when its Common flag is true and DarkOrange when
        /// it is false. It also sets the mode and fault captions.
        /// </summary>
        public void CrStatDisp()
        {
            if (Common.bTcpStat)
                btnSERVER_INFO.BackColor = System.Drawing.Color.LawnGreen;
            else
                btnSERVER_INFO.BackColor = System.Drawing.Color.DarkOrange;

            if (Common.bDxStat)
                btnDXLASER_INFO.BackColor = System.Drawing.Color.LawnGreen;
            else
                btnDXLASER_INFO.BackColor = System.Drawing.Color.DarkOrange;

            if (Common.bDyStat)
                btnDYLASER_INFO.BackColor = System.Drawing.Color.LawnGreen;
            else
                btnDYLASER_INFO.BackColor = System.Drawing.Color.DarkOrange;

            if (Common.bDzStat)
                btnDZLASER_INFO.BackColor = System.Drawing.Color.LawnGreen;
            else
                btnDZLASER_INFO.BackColor = System.Drawing.Color.DarkOrange;
			
			if (Common.bDioStat)
			{
			   	btnDIO_INFO.BackColor = System.Drawing.Color.LawnGreen; 
				
			  	// SetLoadGrip runs only when the DIO value differs from the last one seen. When
			  	// DIO is down, the grip and load indicators turn orange, but m_nOldDio keeps its
			  	// old value. After reconnection SetLoadGrip therefore runs only if intDio has
			  	// changed from that value.
			  	if( m_nOldDio != Common.intDio)
				{
				   m_nOldDio = Common.intDio;
				   SetLoadGrip(m_nOldDio);
				}
			}
			else
			{
			   btnDIO_INFO.BackColor = System.Drawing.Color.DarkOrange;
			   btnGRIP_INFO.BackColor = System.Drawing.Color.DarkOrange;
			   btnLOAD_INFO.BackColor = System.Drawing.Color.DarkOrange;       
			}

			if (Common.bSbPlcStat)          
			    btnPLC.BackColor = System.Drawing.Color.LawnGreen;
            else
                btnPLC.BackColor = System.Drawing.Color.DarkOrange;

            if (Common.bCDPlcStat)
                btnPLCCD.BackColor = System.Drawing.Color.LawnGreen;
            else
                btnPLCCD.BackColor = System.Drawing.Color.DarkOrange;
			
            if (Common.strMode.Equals("1"))
            {
                btnONOFLINE_INFO.BackColor = System.Drawing.Color.LawnGreen;
                btnONOFLINE_INFO.Text = "ON LINE";
            }
            else
            {
                btnONOFLINE_INFO.BackColor = System.Drawing.Color.DarkOrange;
                btnONOFLINE_INFO.Text = "OFF LINE";
            }

            // The fault button text offers the opposite action to the current state, matching
            // FaultTcEdit's toggle.
            if (Common.strFault.Equals("R"))
            {
                btnFAULT_INFO.BackColor = System.Drawing.Color.LawnGreen;
                btnFAULT_INFO.Text = "정상";
                btn_REQ_FAULT.Text = "고장 등록";
            }
            else
            {
                btnFAULT_INFO.BackColor = System.Drawing.Color.DarkOrange;
                btnFAULT_INFO.Text = "고장";
                btn_REQ_FAULT.Text = "고장 복구";
            }                        
        }

        #endregion

        #region 위치측정 SENSOR 체크

        /// <summary>
        /// Returns false when DX or DY has moved more than its tolerance since the last accepted
        /// reading. For example, with a previous DX of 10000 and a tolerance of 500, a reading of
        /// 10600 differs by 600, so the method logs and returns false. The previous value is not
        /// updated on failure, so the next reading is still compared with 10000.
        /// </summary>
        public bool SensorCheck()
        {
            int dx, dy;

            dx = Common.intDX;
            dy = Common.intDY;

            System.Console.WriteLine("Dx[" + Common.intBeforeDX + ", " + dx + "] Dy[" + Common.intBeforeDY + ", " + dy + "]");

            // A stored previous value of 0 is treated as unseeded and takes the current reading,
            // so the first call always passes. A genuine reading of 0 is handled the same way.
            if (Common.intBeforeDX == 0)
                Common.intBeforeDX = dx;

            if (Common.intBeforeDY == 0)
                Common.intBeforeDY = dy;

            if (System.Math.Abs(Common.intBeforeDX - dx) > intResultDxTol || System.Math.Abs(Common.intBeforeDY - dy) > intResultDyTol)
            {
                strLogMsg = "좌표 변동 주행[" + Common.intBeforeDX + ", " + dx + "] 횡행[" + Common.intBeforeDY + ", " + dy + "]";
                log.LogWrite(TASK, strLogMsg);
                return false;
            }

            Common.intBeforeDX = dx;
            Common.intBeforeDY = dy;    
            
			return true;
        }

        #endregion

        #region PICK / PUT 보냄
        public void PickPutSend()
		{
		}

		#endregion
        #region 지시 BEEP

        /// <summary>
        /// Runs once per call, counting calls in intJisiCnt. In the "up", "down" or "R?" state it
        /// calls BeepStart with the two intJisiBeepSet values on every second call while
        /// Common.bJisiBeep is set.
        /// </summary>
        public void JisiBeep()
        {
			// The flag is cleared when DX is more than 200 from the instructed DX, whatever the
			// job state. This method never sets it back to true.
			if(System.Math.Abs(intJisiDx - Common.intDX) > 200)
			{
				Common.bJisiBeep = false;
			}

            intJisiCnt++;

            if (Common.strJobState == "up" || Common.strJobState == "down" || Common.strJobState == "R?")
            {
                if (intJisiCnt % 2 == 0)
                {
                    if (Common.bJisiBeep)
                    {
                        bs.BeepStart(intJisiBeepSet[0], intJisiBeepSet[1]);

                        // With intJisiBeepMax at 0, the counter restarts after each beep, so the
                        // even-count cycle begins again.
                        if (intJisiBeepMax == 0)
                            intJisiCnt = 0;
                    }
                }
            }
        }
		#endregion
        #region MainForm 네비게이터 표시

        /// <summary>
        /// Refreshes the coordinate labels, the per-axis gaps to the target, the in-window colours
        /// and the crane drawing. It also stamps the arrival times and can trigger the automatic
        /// pick or put key.
        /// </summary>
        public void NivigatorDisp()
        {
            try
            {
                #region 현재 X, Y, Z좌표 표시 및 진단기 계산
                // Raw values are divided by 1000 and shown with two decimals, so 12340 is shown as
                // "12.34" and 500 as "0.50".
                lbl_CRANE_LOCATION_NOW_DX.Text = string.Format("{0:#0.#0}", Convert.ToDouble(Common.intDX) / 1000);
                lbl_CRANE_LOCATION_NOW_DY.Text = string.Format("{0:#0.#0}", Convert.ToDouble(Common.intDY) / 1000);
                lbl_CRANE_LOCATION_NOW_DZ.Text = string.Format("{0:#0.#0}", Convert.ToDouble(Common.intDZ) / 1000);
                #endregion

                #region 권상좌표, 권하좌표에 대한 진단기 표시 
                if (Common.strJobState == "up")
                {
                    // Each gap is the instructed value minus the current value, so a positive gap
                    // means the target is ahead on that axis.
                    lbl_CRANE_LOCATION_GAP_DX.Text = string.Format("{0:#0.#0}", Convert.ToDouble(jisi.intUP_CVRING_ALW - Common.intDX) / 1000);
                    lbl_CRANE_LOCATION_GAP_DY.Text = string.Format("{0:#0.#0}", Convert.ToDouble(jisi.intUP_CSW_ALW - Common.intDY) / 1000);
                    lbl_CRANE_LOCATION_GAP_DZ.Text = string.Format("{0:#0.#0}", Convert.ToDouble(jisi.intUP_HEIT - Common.intDZ) / 1000);

                    Common.intGapDx = jisi.intUP_CVRING_ALW - Common.intDX;

                    // A DX gap below 9000 in absolute value sets the approach flag, which switches
                    // the drawing at the end of the method to use the gap.
                    if (System.Math.Abs(Common.intGapDx) < 9000)
                    {
                        Common.m_bApproach = true;
                    }
                    else
                    {
                        Common.m_bApproach = false;
                    }

                    if (Common.intDX <= intPickTolDxPlus && Common.intDX >= intPickTolDxMinus)
                        lbl_CRANE_LOCATION_TARGET_DX.BackColor = System.Drawing.Color.LightGreen;
                    else
                        lbl_CRANE_LOCATION_TARGET_DX.BackColor = System.Drawing.Color.White;

                    if (Common.intDY <= intPickTolDyPlus && Common.intDY >= intPickTolDyMinus)
                        lbl_CRANE_LOCATION_TARGET_DY.BackColor = System.Drawing.Color.LightGreen;
                    else
                        lbl_CRANE_LOCATION_TARGET_DY.BackColor = System.Drawing.Color.White;

					if (Common.intDX <= intPickTolDxPlus && Common.intDX >= intPickTolDxMinus && Common.intDY <= intPickTolDyPlus && Common.intDY >= intPickTolDyMinus)
					{
					    // The empty check keeps only the first arrival time inside the window.
					    if(OHC_UP_LOC_MOVE_ED_DT == "")
						    OHC_UP_LOC_MOVE_ED_DT = DateTimeToString();

	                    // The automatic pick fires only when intDio equals 124, the up/down mode
	                    // is "A" and m_sReqGbn is 'U'. It calls KeyEdit with "0".
	                    if (Common.intDio == 124 && initIn.CR_UP_DN_MODE == "A")
	                    {
			                if(m_sReqGbn == 'U')    // 요청 중이 아니어도 아래 표시는 계속한다
			                {
							   	KeyEdit("0", true);
			                }
	                    }
					}                    

                    // The Z target turns green once the current height is at or below the
                    // instructed height.
                    if (Common.intDZ <= jisi.intUP_HEIT )
                        lbl_CRANE_LOCATION_TARGET_DZ.BackColor = System.Drawing.Color.LightGreen;
                    else
                        lbl_CRANE_LOCATION_TARGET_DZ.BackColor = System.Drawing.Color.White;
                }
                #endregion

                #region 권하좌표에 대한 진단기 표시
                else if (Common.strJobState == "down")
                {
                    if(OHC_DOWN_LOC_MOVE_ST_DT == "")
                        OHC_DOWN_LOC_MOVE_ST_DT = DateTimeToString();

                    lbl_CRANE_LOCATION_GAP_DX.Text = string.Format("{0:#0.#0}", Convert.ToDouble(jisi.intDOWN_CVRING_ALW - Common.intDX) / 1000);
                    lbl_CRANE_LOCATION_GAP_DY.Text = string.Format("{0:#0.#0}", Convert.ToDouble(jisi.intDOWN_CSW_ALW - Common.intDY) / 1000);
                    lbl_CRANE_LOCATION_GAP_DZ.Text = string.Format("{0:#0.#0}", Convert.ToDouble(jisi.intDOWN_HEIT - Common.intDZ) / 1000);

                    Common.intGapDx = jisi.intDOWN_CVRING_ALW - Common.intDX;

                    if (System.Math.Abs(Common.intGapDx) < 9000)
                    {
                        Common.m_bApproach = true;
                    }
                    else
                    {
                        Common.m_bApproach = false;
                    }

                    if (Common.intDX <= intPutTolDxPlus && Common.intDX >= intPutTolDxMinus)
                        lbl_CRANE_LOCATION_TARGET_DX.BackColor = System.Drawing.Color.LightGreen;
                    else
                        lbl_CRANE_LOCATION_TARGET_DX.BackColor = System.Drawing.Color.White;

                    if (Common.intDY <= intPutTolDyPlus && Common.intDY >= intPutTolDyMinus)
                        lbl_CRANE_LOCATION_TARGET_DY.BackColor = System.Drawing.Color.LightGreen;
                    else
                        lbl_CRANE_LOCATION_TARGET_DY.BackColor = System.Drawing.Color.White;

					if (Common.intDX <= intPutTolDxPlus && Common.intDX >= intPutTolDxMinus && Common.intDY <= intPutTolDyPlus && Common.intDY >= intPutTolDyMinus)
					{
					    if(OHC_DOWN_LOC_MOVE_ED_DT == "")
						    OHC_DOWN_LOC_MOVE_ED_DT = DateTimeToString();

	                    // The automatic put needs intDio to equal 127 and m_sReqGbn to be 'D'. It
	                    // calls KeyEdit with "1".
	                    if (Common.intDio == 127 && initIn.CR_UP_DN_MODE == "A")
	                    {
							if(m_sReqGbn == 'D')    // 요청 중이 아니어도 아래 표시는 계속한다
							{
							   KeyEdit("1", true);
							}
	                    }
					}
					
                    if (Common.intDZ <= jisi.intDOWN_HEIT )
                        lbl_CRANE_LOCATION_TARGET_DZ.BackColor = System.Drawing.Color.LightGreen;
                    else
                        lbl_CRANE_LOCATION_TARGET_DZ.BackColor = System.Drawing.Color.White;
                }
                #endregion

                #region 크레인 T / PIT 용 나머지 좌표값 계산
                else if (Common.strJobState == "R?")
                {
                    // In the "R?" state only the gaps are refreshed, measured against the up
                    // instruction. m_bApproach, intGapDx and the target colours keep their
                    // previous values.
                    lbl_CRANE_LOCATION_GAP_DX.Text = string.Format("{0:#0.#0}", Convert.ToDouble(jisi.intUP_CVRING_ALW - Common.intDX) / 1000);
                    lbl_CRANE_LOCATION_GAP_DY.Text = string.Format("{0:#0.#0}", Convert.ToDouble(jisi.intUP_CSW_ALW - Common.intDY) / 1000);
                    lbl_CRANE_LOCATION_GAP_DZ.Text = string.Format("{0:#0.#0}", Convert.ToDouble(jisi.intUP_HEIT - Common.intDZ) / 1000);
                }
                else
                {
                    // Any other state clears the gaps and the approach flag, so the drawing falls
                    // back to absolute coordinates.
                    Common.m_bApproach = false;
                    lbl_CRANE_LOCATION_GAP_DX.Text = "";
                    lbl_CRANE_LOCATION_GAP_DY.Text = "";
                    lbl_CRANE_LOCATION_GAP_DZ.Text = "";
                }
                #endregion

                // While approaching, the drawing receives the signed DX gap in place of the
                // absolute DX; Y is always absolute.
                if (!Common.m_bApproach)
                {
                    crDisp.CraneMove(Common.intDX, Common.intDY, false);
                }
                else
                {
                    crDisp.CraneMove(Common.intGapDx, Common.intDY, false);
                }                
            }
            catch (Exception e)
            {
                // Any exception is logged and the refresh is abandoned, so labels set before the
                // failure keep their new values.
                strLogMsg = "NivigatorDisp()메서드 Exception Message[" + e.Message.ToString() + "] ";
                log.LogErrorWrite(TASK, strLogMsg);
            }
        }

        #endregion
        #region 크레인 상부 DRUM 높이

        /// <summary>
        /// Linearly interpolates the tong height from the material width. A width equal to
        /// intMaxwidth gives intMaxTong, and a width equal to intMinwidth gives intMinTong. For
        /// example, with tong heights 2000 (min) and 1000 (max) and widths 900 (min) and 1800
        /// (max), a width of 1350 gives 1000 * (-450) / (-900) + 1000 = 1500.
        /// </summary>
        private int TongHeight()
        {
            int intResult = 0;
            try
            {
                // dblMAT_WTH makes the arithmetic double. Equal min and max widths give a
                // non-finite result, which Convert.ToInt32 rejects; the exception is caught and
                // logged, and the method returns 0.
                intResult = Convert.ToInt32((intMinTong - intMaxTong) * (jisi.dblMAT_WTH - intMaxwidth) / (intMinwidth - intMaxwidth) + intMaxTong);
            }
            catch (Exception e)
            {
                strLogMsg = "TongHeight()메서드 Exception Message[" + e.Message.ToString() + "] ";
                log.LogErrorWrite(TASK, strLogMsg);
            }

            return intResult;
        }
        #endregion
		#endregion
    }
}
