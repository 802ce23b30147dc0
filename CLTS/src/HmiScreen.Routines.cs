/*
 * Runs the crane HMI's timed control loop, zone checks and screen helpers, sharing state through
 * Common's static fields, the current job in jisi and the configuration in initIn. timer1_Tick is
 * the main cycle: it ages the DX, DY and DZ receive counters into link flags, sends gateway polls,
 * runs WorkBeep for pick/put guidance and automatic tong key edits, and every second tick sends
 * the position and runs CheckImpactZone. timer3_Tick reopens any socket whose flag is false, using
 * the endpoints that Req_Init_Info copied from the configuration. SeekMachineZone turns a load
 * location into an index into initIn's parallel zone arrays, which the zone, interlock and label
 * routines then read. Req_Init_Info has to succeed first, because it sets m_nYardZoneCount, the
 * endpoints and bCraneInitFlag, which gates position sending.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OracleClient;
using System.Net.Sockets;
using System.Threading;

namespace CLTS
{
    // ===============================================
    // * 클 래 스 :   HmiScreen()
    // * 설    명 :   C. Coil Tilting Crane Onboard HMI 
    // ===============================================
    public partial class HmiScreen : Form
    {
        #region 제어 루틴
        /// <summary>
        /// Called from timer1_Tick on each tick while the L2 server link is up. It drives the pick
        /// or put guidance display for the current job. In auto tong mode it issues KeyEdit once
        /// the hook has risen far enough above the height recorded at tong close. It stores the
        /// tong key at the end so the next call can detect a "0" to "1" change.
        /// </summary>
        public void WorkBeep()
        {
            // ===============================================
            // * 처리개요 : 
            // * Load Cell Weight Check
            intLoadErrorCnt++;
            // intLoadErrorCnt goes up by one on every call, so the weight is checked only once it
            // passes 4. It goes back to 0 only when every nested condition holds and the load cell
            // reading lies outside the tolerance window around jisi.intMAT_WGT.
            if (intLoadErrorCnt > 4)
            {
                if (Common.dblLoadCell > 5000)
                {
                    if (Common.bLoadCellUsed)
                    {
                        if (Common.strTongMode.Equals("A"))
                        {
                            if ((Common.strTongKey.Equals("0")))
                            {
                                if ((Common.strJobState == "up") || (Common.strJobState == "down"))
                                {
                                    // Example: intMAT_WGT 20000, dblLoadTolMinus 300 and
                                    // dblLoadTolPlus 500 give an accepted range of 19700 to 20500
                                    // inclusive. A reading of 21000 is above it, so the counter
                                    // resets.
                                    if ((Common.dblLoadCell < jisi.intMAT_WGT - Common.dblLoadTolMinus) ||
                                        (Common.dblLoadCell > jisi.intMAT_WGT + Common.dblLoadTolPlus))
                                    {
                                        // 공급자 중량 Check
                                        intLoadErrorCnt = 0;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // ===============================================
            // * 처리개요 : 
            // * 권상 수점, 적재취입 수점
            if (Common.strJobState == "up")
            {
                // A pick location of ten zeros is treated as no target, so the wait display is
                // shown. Returning here also skips the strPreTongKey update at the end of the
                // method.
                if (jisi.strUP_LOAD_LOC.Equals("0000000000"))
                {
                    targetCr.WaitDisp();
                    return;
                }

                // ----------------------------------------
                // 권상 수점
                if ((Common.intDX <= intPickTolDxPlus && Common.intDX >= intPickTolDxMinus) &&
                    (Common.intDY <= intPickTolDyPlus && Common.intDY >= intPickTolDyMinus))
                {
                    // Reached only when DX and DY both lie inside the inclusive pick tolerance
                    // box. Automatic handling also needs the DZ link enabled and healthy, tong
                    // mode "A" and bPickPutUsed false.
                    if (Common.bDzOnOff && Common.bDzStat && Common.strTongMode.Equals("A") && !Common.bPickPutUsed)
                    {
                        if (Common.bLoadCellUsed &&
                            (Common.intDZ - intTongOnOffDz) > intTongPickDz)
                        {
                            if ((Common.dblLoadCell < jisi.intMAT_WGT - Common.dblLoadTolMinus) ||
                                (Common.dblLoadCell > jisi.intMAT_WGT + Common.dblLoadTolPlus))
                            {
                                // 99999 marks a wrong-weight pick. The automatic test below needs
                                // intTongOnOffDz to differ from 99999, so no automatic KeyEdit
                                // happens until the put branch records a new height.
                                intTongOnOffDz = 99999;
                            }
                        }

                        // Example: intTongOnOffDz 1000, intTongPickDz 300 and DZ 1400 give a rise
                        // of 400, which is greater than 300, so the height is logged and
                        // KeyEdit("0", true) runs. The test is repeated on every later call while
                        // the key is still "0".
                        if (Common.strTongKey.Equals("0") && intTongOnOffDz != 99999 && (Common.intDZ - intTongOnOffDz) > intTongPickDz)
                        {
                            strLogMsg = "자동권상 처리 높이[" + Common.intDZ + "]";
                            log.LogWrite(TASK, strLogMsg);
                            KeyEdit("0", true);
                        }
                    }
                    // Inside the box the third PickDisp argument flips on each call, so the pick
                    // indicator alternates from tick to tick.
                    if (!bPickBlink)
                    {
                        targetCr.PickDisp(jisi.intUP_CVRING_ALW,
                                          jisi.intUP_CSW_ALW, true, 1);
                        bPickBlink = true;
                    }
                    else
                    {
                        targetCr.PickDisp(jisi.intUP_CVRING_ALW,
                                          jisi.intUP_CSW_ALW, false, 1);
                        bPickBlink = false;
                    }
                }
                else
                {
                    // Outside the pick box the indicator is drawn with a steady true instead of
                    // alternating.
                    targetCr.PickDisp(jisi.intUP_CVRING_ALW,
                                      jisi.intUP_CSW_ALW, true, 1);
                }
            }


            // ----------------------------------------

            // ----------------------------------------
            // 적재취입 수점
            else if (Common.strJobState == "down")
            {
                // Same ten-zero check as the pick branch, here for the put location.
                if (jisi.strDOWN_LOAD_LOC.Equals("0000000000"))
                {
                    targetCr.WaitDisp();
                    return;
                }
                if ((Common.intDX <= intPutTolDxPlus && Common.intDX >= intPutTolDxMinus) &&
                    (Common.intDY <= intPutTolDyPlus && Common.intDY >= intPutTolDyMinus))
                {
                    if (Common.bDzOnOff && Common.bDzStat && Common.strTongMode.Equals("A") && !Common.bPickPutUsed)    // Magnet Control Mode
                    {
                        // Edge detection: strPreTongKey holds the key from the previous call, so
                        // this runs only on the call where the key turns from "0" to "1". The DZ
                        // captured here becomes the reference for both the put and the pick rise
                        // tests.
                        if (strPreTongKey.Equals("0") && Common.strTongKey.Equals("1"))
                        {
                            NivigatorDisp();
                            intTongOnOffDz = Common.intDZ;
                            strLogMsg = "자동권하 통OFF->ON 높이[" + intTongOnOffDz + "]";
                            log.LogWrite(TASK, strLogMsg);
                        }
                        // Example: a captured height of 2000, intTongPutDz 500 and DZ 2600 give a
                        // rise of 600, which is greater than 500, so KeyEdit("1", true) runs.
                        if (Common.strTongKey.Equals("1") && intTongOnOffDz != 99999 && (Common.intDZ - intTongOnOffDz) > intTongPutDz)
                        {
                            strLogMsg = "자동권하 처리 높이[" + Common.intDZ + "]";
                            log.LogWrite(TASK, strLogMsg);
                            KeyEdit("1", true);
                        }
                    }

                    // Same alternating indicator as the pick branch, using the put target
                    // coordinates.
                    if (!bPutBlink)
                    {
                        targetCr.PutDisp(jisi.intDOWN_CVRING_ALW,
                                         jisi.intDOWN_CSW_ALW, true);
                        bPutBlink = true;
                    }
                    else
                    {
                        targetCr.PutDisp(jisi.intDOWN_CVRING_ALW,
                                         jisi.intDOWN_CSW_ALW, false);
                        bPutBlink = false;
                    }

                }
                else
                {
                    targetCr.PutDisp(jisi.intDOWN_CVRING_ALW,
                                     jisi.intDOWN_CSW_ALW, true);
                }
            }
            // ----------------------------------------
            else if (Common.strJobState == "R?")
            {
                // The "R?" job state shows the ready display with the pick target coordinates.
                targetCr.ReadyDisp(jisi.intUP_CVRING_ALW,
                                  jisi.intUP_CSW_ALW, true); 
            }
            else
            {
                targetCr.WaitDisp();
            }
            // Saved for the "0" to "1" edge test in the put branch on the next call.
            strPreTongKey = Common.strTongKey;
        }
        /// <summary>
        /// Called every second timer1 tick after initialisation. It finds the zone of the current
        /// job's load location and checks whether DX and DY lie inside that zone's box, widened by
        /// its offset. Inside, strPlcCD1 is held at "0" and a voice alarm repeats. Outside,
        /// strPlcCD1 is "1" and codes 2 to 5 are "0".
        /// </summary>
        public void CheckImpactZone()
        {
            string addr;
            int zone_check_yn=ZONE_OUT;
            if (Common.strJobState == "up")
            {
                addr = jisi.strUP_LOAD_LOC;
             
            }
            else if (Common.strJobState == "down")
            {
                addr = jisi.strDOWN_LOAD_LOC;
            }
            else
            {
                // Eight spaces stand in for no job and keep the Substring calls below in range. If
                // the zone lookup returns -1, zone_check_yn stays ZONE_OUT, so IL_STATUS is never
                // indexed with -1.
                addr = "        ";
            }

            int zone_sq = SeekMachineZone(addr);

            if (zone_sq != -1)
            {
                // Strict comparisons against START minus OFFSET and END plus OFFSET on each axis.
                // Example: a cross start of 10000, an end of 20000 and an offset of 500 need DX
                // above 9500 and below 20500, so exactly 9500 counts as outside. The bounds are
                // kept as strings and parsed on every call.
                if ((Common.intDX > Convert.ToInt32(initIn.CROSS_CRD_START[zone_sq]) - Convert.ToInt32(initIn.CROSS_CRD_OFFSET[zone_sq])) && (Common.intDX < Convert.ToInt32(initIn.CROSS_CRD_END[zone_sq]) + Convert.ToInt32(initIn.CROSS_CRD_OFFSET[zone_sq])) &&
                   (Common.intDY > Convert.ToInt32(initIn.FORWARD_CRD_START[zone_sq]) - Convert.ToInt32(initIn.FORWARD_CRD_OFFSET[zone_sq])) && (Common.intDY < Convert.ToInt32(initIn.FORWARD_CRD_END[zone_sq]) + Convert.ToInt32(initIn.FORWARD_CRD_OFFSET[zone_sq])))
                {
                    zone_check_yn = ZONE_IN;
                } 
            }

            if (zone_check_yn == ZONE_IN)//존 위에 있을때
            {
                // For a PUP location whose IL_STATUS is "L", all five codes are cleared with no
                // alarm. Any other status at a PUP, or any non-PUP zone, keeps strPlcCD1 at "0"
                // and sounds the alarm.
                if (addr.Substring(2, 3) == "PUP")
                {
                    if (initIn.IL_STATUS[zone_sq] != "L")
                    {
                        Common.strPlcCD1 = "0";
                        // intAlramCount cycles from 0 to 4, so the alarm plays on the first
                        // in-zone call and then every fifth call. Called every second tick, that
                        // is once every ten timer1 ticks.
                        if (intAlramCount == 0)
                        {
                            vs.VoiceOutPut((int)ConstDef.eSndMsg.ALARM);
                            //플렉스상차금지
                        }
                        intAlramCount++;
                        if (intAlramCount > 4)
                        {
                            intAlramCount = 0;
                        }
                    }
                    else
                    {
                        Common.strPlcCD1 = "0";
                        Common.strPlcCD2 = "0";
                        Common.strPlcCD3 = "0";
                        Common.strPlcCD4 = "0";
                        Common.strPlcCD5 = "0";
                    }
                }
                else
                {
                    Common.strPlcCD1 = "0";
                    if (intAlramCount == 0)
                    {
                        vs.VoiceOutPut((int)ConstDef.eSndMsg.ALARM);
                        //플렉스상차금지
                    }
                    intAlramCount++;
                    if (intAlramCount > 4)
                    {
                        intAlramCount = 0;
                    }
                }
            }
            else
            {
               
                // Leaving the zone resets intAlramCount, so the alarm sounds at once on the next
                // entry.
                Common.strPlcCD1 = "1";
                Common.strPlcCD2 = "0";
                Common.strPlcCD3 = "0";
                Common.strPlcCD4 = "0";
                Common.strPlcCD5 = "0";
                intAlramCount = 0;
            }
        }
        /// <summary>
        /// Sorts the load location into m_nIR_gbn, then asks OnOffTcEdit to lock the zone's
        /// interlock while the crane is inside and to unlock it when outside. Each direction is
        /// limited to three counted requests for each stay.
        /// </summary>
        private void CheckIrYardZone()
        {
            int zone_check_yn;
            string addr;
            int mach_sq;
            int ir_change = 0;
            if (Common.strJobState == "up")
            {
                addr = jisi.strUP_LOAD_LOC;
            }
            else if (Common.strJobState == "down")
            {
                addr = jisi.strDOWN_LOAD_LOC;
            }
            else
            {
                addr = "        ";
            }

            // The order of tests matters: "PUP" at characters 2 to 4 is checked first, then "TC"
            // at characters 2 to 3, then the "ABSB" prefix. Any other location gets 6 and returns
            // with no interlock handling.
            if (("PUP") == addr.Substring(2, 3))
            {
                m_nIR_gbn = 4;//PUP
            }
            else if ("TC" == addr.Substring(2, 2))
            {
                m_nIR_gbn = 5;//TTL
            }
            else if ("ABSB" == addr.Substring(0, 4))
            {
                m_nIR_gbn = 7;
            }
            else
            {
                m_nIR_gbn = 6;
                return;
            }
            mach_sq = SeekMachineZone(addr);
            if (mach_sq == -1)
            {
                return;
            }

            // Same widened-box test as CheckImpactZone, using the zone index found above.
            if ((Common.intDX > Convert.ToInt32(initIn.CROSS_CRD_START[mach_sq]) - Convert.ToInt32(initIn.CROSS_CRD_OFFSET[mach_sq])) && (Common.intDX < Convert.ToInt32(initIn.CROSS_CRD_END[mach_sq]) + Convert.ToInt32(initIn.CROSS_CRD_OFFSET[mach_sq])) &&
                (Common.intDY > Convert.ToInt32(initIn.FORWARD_CRD_START[mach_sq]) - Convert.ToInt32(initIn.FORWARD_CRD_OFFSET[mach_sq])) && (Common.intDY < Convert.ToInt32(initIn.FORWARD_CRD_END[mach_sq]) + Convert.ToInt32(initIn.FORWARD_CRD_OFFSET[mach_sq])))
            {
                /////////////////////////////////////////
                zone_check_yn = ZONE_IN; //IN 수점 구역..zone 안에 들어왔음
            }
            else
            {
                zone_check_yn = ZONE_OUT;  //OUT 수점 구역.
            }

            if (zone_check_yn == ZONE_IN)//zone 위에 있을때
            {
                // A lock is requested only while the zone's status is not already "L". The counter
                // goes up only when OnOffTcEdit returns 1, so after three such returns no more
                // calls are made until leaving resets intILSendIncount. When the call is skipped,
                // ir_change stays 0.
                if (initIn.IL_STATUS[mach_sq] != "L")
                {
                    if (intILSendIncount[mach_sq] < 3)
                    {
                        ir_change = OnOffTcEdit(mach_sq, LOCK);//ir IN
                    }

                    if (ir_change == 1)
                    {
                        intILSendIncount[mach_sq]++;
                    }
                }

                // Being inside clears the unlock counter, so the next exit can again send up to
                // three unlock requests.
                intILSendOutcount[mach_sq] = 0;
            }
            else if (zone_check_yn == ZONE_OUT)//zone 밖에 있을때
            {
                // Mirror of the lock case: unlock while the status is not "R", limited by
                // intILSendOutcount.
                if (initIn.IL_STATUS[mach_sq] != "R")
                {
                    if (intILSendOutcount[mach_sq] < 3)
                    {
                        ir_change = OnOffTcEdit(mach_sq, UNLOCK);//ir out
                    }

                    if (ir_change == 1)
                    {
                        intILSendOutcount[mach_sq]++;
                    }
                }

                intILSendIncount[mach_sq] = 0;
            }

        }
        /// <summary>
        /// Test actions chosen by the text in textBox1.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            string modstr;
            Form frm;

            string strModel = textBox1.Text;
            switch (strModel)
            {
                case "1":

                    break;
                case "2":
                    break;
                case "3":
                    // "3" moves the position in Common to the pick target and "4" to the put
                    // target, including height. Both return at once.
                    Common.intDX = jisi.intUP_CVRING_ALW;
                    Common.intDY = jisi.intUP_CSW_ALW;
                    Common.intDZ = jisi.intUP_HEIT;
                    return;
                case "4":
                    Common.intDX = jisi.intDOWN_CVRING_ALW;
                    Common.intDY = jisi.intDOWN_CSW_ALW;
                    Common.intDZ = jisi.intDOWN_HEIT;
                    return;
                case "5":
                    vs.VoiceOutPut((int)ConstDef.eSndWorkMsg.NEWJOB);
                    return;
                case "9":
                    // Opens RequestSch as a modal dialog owned by this form.
                    frm = new RequestSch(this);
                    frm.ShowDialog();
                    break;
                default:
                    // Example: -1234 formatted with "{0:0000#}" gives "-01234", and its last five
                    // characters are "01234". This branch also overwrites Common.intDZ.
                    Common.intDZ = -1234;
                    modstr = string.Format("{0:0000#}", Common.intDZ);
                    modstr = modstr.Substring(modstr.Length - 5, 5);
                    MessageBox.Show(modstr);
                    break;
            }
        }
        /// <summary>
        /// Loads this crane's configuration from the server named by DB_SERVER_IP and copies it
        /// into connection fields, Common and button states. It ends by setting bCraneInitFlag,
        /// which lets timer1 start sending the position.
        /// </summary>
        private void Req_Init_Info()
        {
            string inip;
            inip = System.Configuration.ConfigurationManager.AppSettings["DB_SERVER_IP"];
            // If the request fails, the button turns orange and the method returns with no fields
            // changed and bCraneInitFlag unchanged.
            if (initIn.Req_InitInfo(inip))
            {
                this.btnINIT_INFO.BackColor = Color.LawnGreen;
            }
            else
            {
                this.btnINIT_INFO.BackColor = Color.DarkOrange;
                return;
            }

            // CR_NAME must have at least six characters, because characters 4 and 5 are used in
            // the title and in strCraneName. An empty name returns early, leaving the endpoints
            // unset.
            if (initIn.CR_NAME != "")
            {
                lblTitle.Text = initIn.CR_NAME.Substring(4, 2) + " C열연코일 Crane 차상국 화면";
            }
            else
            {
                lblTitle.Text = "C열연코일 Crane 차상국 화면";
                return;
            }

            // timer3_Tick reconnects to these endpoints. A DZ or DIO port of 0 makes timer1_Tick
            // skip that poll.
            strServerIP = initIn.L2_IP;                     //L2서버 접속
            intServerPort = Convert.ToInt32(initIn.L2_PORT);//L2서버 접속
            strGateWayIP = initIn.GW_IP;                    //게이트웨이접속
            intDxPort = Convert.ToInt32(initIn.GW_DX_PORT); //DX전송
            intDyPort = Convert.ToInt32(initIn.GW_DY1_PORT); //DY전송

            intDzPort = Convert.ToInt32(initIn.GW_DZ1_PORT); //DZ전송

            intDioPort = Convert.ToInt32(initIn.GW_DIO_PORT);//DIO전송


            strPlcIP = initIn.GW_HEIGHT_PLC_IP;
            intPlcPort = Convert.ToInt32(initIn.GW_HEIGHT_PLC_PORT);

            strCraneNo = initIn.CR_NAME;
            strCraneName = strCraneNo.Substring(4, 2);

            // Passes the server's date and time strings to TimeSet.
            TimeSet(initIn.strDate, initIn.strTime);

            Common.strCraneDir = initIn.CRN_OP_DIR;
            Common.strCabinDir = initIn.CRN_OP_DIR;
            Common.strLaserXDir = initIn.CRN_CVRING_INDEC_TP;
            Common.strLaserYDir = initIn.CRN_CSW_INDEC_TP;
            Common.intMaxDX = Convert.ToInt32(initIn.MAX_CROSS_CRD);
            Common.intMaxDY = Convert.ToInt32(initIn.MAX_FORWARD_CRD);
            Common.intLaserXRevision = Convert.ToInt32(initIn.CVRING_REVISE);
            Common.intLaserYRevision = Convert.ToInt32(initIn.CSW_REVISE);
            Common.intLaserZRevision = Convert.ToInt32(initIn.HEIT_REVISE);
            // A height factor of zero leaves the previous dblDZcal in place.
            if (Convert.ToDouble(initIn.GW_HEIGHT_NUM) != 0)
            {
                Common.dblDZcal = Convert.ToDouble(initIn.GW_HEIGHT_NUM);
            }
            Common.strDxtype = initIn.GW_DX_TYPE;
            Common.strDyType = initIn.GW_DY1_TYPE;
            // ALARM_SOUND goes into strPlcCD0. "0" labels the button as collision prevention ON,
            // and any other value as OFF.
            Common.strPlcCD0 = initIn.ALARM_SOUND;


            // ------------------------------------------------
            // PLC명령 : 0->사용 1->사용안함
            if (Common.strPlcCD0 == "0")
            {
                btnModPLCCD.Text = "충돌방지ON";
            }
            else
            {
                btnModPLCCD.Text = "충돌방지OFF";
            }


            // m_nYardZoneCount limits SeekMachineZone's search. A value of 0 makes every lookup
            // return -1.
            m_nYardZoneCount = initIn.ILNum;

            // A status of "2" disables the force take-up button and greys it out. Any other value
            // enables it. The take-down button below works the same way.
            if (initIn.UP_REQ_STATUS == "2")
            {
                btn_FORCE_TAKE_UP.Enabled = false;
                btn_FORCE_TAKE_UP.BackColor = Color.LightGray;
            }
            else
            {
                btn_FORCE_TAKE_UP.Enabled = true;
                btn_FORCE_TAKE_UP.BackColor = Color.LightBlue;
            }
            if (initIn.RES_DOWN_STATUS == "2")
            {
                btn_FORCE_TAKE_DOWN.Enabled = false;
                btn_FORCE_TAKE_DOWN.BackColor = Color.LightGray;
            }
            else
            {
                btn_FORCE_TAKE_DOWN.Enabled = true;
                btn_FORCE_TAKE_DOWN.BackColor = Color.LightBlue;
            }
            // Invoke runs CraneInfoSet on the UI thread and waits for it. The flag is set last, so
            // position sending starts only after everything above is set.
            this.Invoke(new MethodInvoker(CraneInfoSet));
            log.EventMsg("1002");
            msgSet(Common.EventMsg1, "S");
            bCraneInitFlag = true;
        }
        #endregion

        #region 공통 루틴
        /// <summary>
        /// Local time as 14 digits from year to second, the same format SetCraneMoveTime stores.
        /// </summary>
        public string DateTimeToString()
        {
            return string.Format("{0:yyyyMMddHHmmss}", DateTime.Now);
        }
        /// <summary>
        /// Local date as yyyy/MM/dd, joined with literal slashes.
        /// </summary>
        public string DateToString()
        {
            return string.Format("{0:yyyy}", DateTime.Now) +
                        "/" + string.Format("{0:MM}", DateTime.Now) +
                        "/" + string.Format("{0:dd}", DateTime.Now);
        }
        /// <summary>
        /// Local time in 24-hour HH:mm:ss.
        /// </summary>
        public string TimeToString()
        {
            return string.Format("{0:HH:mm:ss}", DateTime.Now);
        }
        /// <summary>
        /// Invoke runs the update on the UI thread and blocks until it finishes, so other threads
        /// can call this. "L" writes the local message field, "S" the server field, and any other
        /// value changes nothing. Each message is prefixed with the time.
        /// </summary>
        private void msgSet(string msg, string setPlcae)
        {
            this.Invoke(new MethodInvoker(delegate
            {
                if (setPlcae == "L")
                {
                    this.Local_Msg.Text = "[" + string.Format("{0:HH:mm:ss}", DateTime.Now) + "] " + msg;
                }
                else if (setPlcae == "S")
                {
                    this.Sever_Msg.Text = "[" + string.Format("{0:HH:mm:ss}", DateTime.Now) + "] " + msg;
                }
            }));
        }
        /// <summary>
        /// Same as the other overload, but the text comes from Common.EventMsg1.
        /// </summary>
        private void msgSet(string setPlcae)
        {
            this.Invoke(new MethodInvoker(delegate
            {
                if (setPlcae == "L")
                {
                    this.Local_Msg.Text = "[" + string.Format("{0:HH:mm:ss}", DateTime.Now) + "] " + Common.EventMsg1;
                }
                else if (setPlcae == "S")
                {
                    this.Sever_Msg.Text = "[" + string.Format("{0:HH:mm:ss}", DateTime.Now) + "] " + Common.EventMsg1;
                }
            }));
        }
        #endregion

        #region Time마다 조회루틴
        /// <summary>
        /// Main periodic cycle: link health, gateway polls, guidance, position sending and log
        /// cleanup. Any exception is shown in the local message field, and the next tick runs
        /// normally.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            
            string strDXstat, strDYstat;
            try
            {

                // intDxRcvCnt goes up by one per tick here, and once it is above 4 the DX link is
                // flagged down. Starting from 0, ticks one to five take it to 5 and the sixth
                // flags the link down, unless something lowers it in between. A log line is
                // written only when the flag changes. DY below works the same way.
                if (Common.intDxRcvCnt > 4)
                {
                    if (Common.bDxStat)
                    {
                        strDXstat = "DX 통신 비정상: 계산좌표[" + string.Format("{0:000000}", Common.intDX) + ", " + string.Format("{0:000000}", Common.intDY) + "], 센서좌표[" + string.Format("{0:000000}", Common.intRecvDX) + ", " + string.Format("{0:000000}", Common.intRecvDY) + "]";
                        log.LogWrite(TASK, strDXstat);
                    }
                    Common.bDxStat = false;

                }
                else
                {
                    if (!Common.bDxStat)
                    {
                        strDXstat = "DX 통신   정상: 계산좌표[" + string.Format("{0:000000}", Common.intDX) + ", " + string.Format("{0:000000}", Common.intDY) + "], 센서좌표[" + string.Format("{0:000000}", Common.intRecvDX) + ", " + string.Format("{0:000000}", Common.intRecvDY) + "]";
                        log.LogWrite(TASK, strDXstat);
                    }
                    Common.intDxRcvCnt++;
                    Common.bDxStat = true;
                }

                if (Common.intDyRcvCnt > 4)
                {
                    if (Common.bDyStat)
                    {
                        strDYstat = "DY 통신 비정상: 계산좌표[" + string.Format("{0:000000}", Common.intDX) + ", " + string.Format("{0:000000}", Common.intDY) + "], 센서좌표[" + string.Format("{0:000000}", Common.intRecvDX) + ", " + string.Format("{0:000000}", Common.intRecvDY) + "]";
                        log.LogWrite(TASK, strDYstat);
                    }
                    Common.bDyStat = false;

                }
                else
                {
                    if (!Common.bDyStat)
                    {
                        strDYstat = "DY 통신   정상: 계산좌표[" + string.Format("{0:000000}", Common.intDX) + ", " + string.Format("{0:000000}", Common.intDY) + "], 센서좌표[" + string.Format("{0:000000}", Common.intRecvDX) + ", " + string.Format("{0:000000}", Common.intRecvDY) + "]";
                        log.LogWrite(TASK, strDYstat);
                    }
                    Common.intDyRcvCnt++;
                    Common.bDyStat = true;
                }

                // DZ is allowed up to 6 before it is flagged down, and its changes are not logged.
                if (Common.intDzRcvCnt > 6)
                {
                    Common.bDzStat = false;
                }
                else
                {
                    Common.bDzStat = true;
                    Common.intDzRcvCnt++;
                }


                // These polls go out even when the L2 server link is down.
                if (intDzPort != 0)
                {
                    DzSend(STX + "010000101C00002000001" + ETX + "B");//height request
                }
                if (intDioPort != 0)
                {
                    DioSend("$016\r"); 
                }
                // With no L2 server link the method returns here. That skips WorkBeep, position
                // sending, log cleanup and the final timer1.Enabled assignment.
                if (!Common.bTcpStat)
                {
                    return;
                }
                // Beep Send
                WorkBeep();
                // -------------------------------
                // Crane Info Send
                if (bCraneInitFlag)
                {
                    // Runs every second tick, and only once Req_Init_Info has set bCraneInitFlag.
                    intPosiCnt++;
                    if (intPosiCnt >= 2)
                    {
                        CranePosiSend();
                        CheckImpactZone();
                        intPosiCnt = 0;
                    }
                }
                // -------------------------------

                intLogDelCnt++;
                // LogDel runs once intLogDelCnt exceeds intLogDelMax, and then counting starts
                // again from 0.
                if (intLogDelCnt > intLogDelMax)
                {
                    log.LogDel(-30);
                    intLogDelCnt = 0;
                }
            }
            catch (Exception e1)
            {
             
                // Shows the full exception text in the local message field.
                msgSet(e1.ToString(), "L");
            }
            timer1.Enabled = true;
        }

        /// <summary>
        /// Stops the timer while the clock and the status displays are refreshed. If CrStatDisp or
        /// NivigatorDisp throws, the line that re-enables the timer is not reached.
        /// </summary>
        private void timer2_Tick(object sender, EventArgs e)
        {
            timer2.Enabled = false;
            lblTimer.Text = DateTime.Now.ToLongDateString() + " " + DateTime.Now.ToLongTimeString();
            CrStatDisp();
            NivigatorDisp();
            timer2.Enabled = true;
        }
        /// <summary>
        /// Reconnects each link whose status flag is false. Each one is closed, the thread pauses
        /// 100 ms, and it restarts with the stored endpoint, so five links down add 500 ms of
        /// sleeping. The DX, DY and DZ flags come from timer1's receive counters.
        /// </summary>
        private void timer3_Tick(object sender, EventArgs e)
        {
            timer3.Enabled = false;

            if (!Common.bTcpStat)
            {
                SerSs.SocketClose();

                Thread.Sleep(100);
                SerSs.Start(strServerIP, intServerPort);
            }

            if (!Common.bDxStat)
            {
                GxSs.SocketClose();
                Thread.Sleep(100);
                GxSs.Start(strGateWayIP, intDxPort);
            }
            if (!Common.bDyStat)
            {
                GySs.SocketClose();
                Thread.Sleep(100);
                GySs.Start(strGateWayIP, intDyPort);
            }
            if (!Common.bDzStat)
            {
                GzSs.SocketClose();
                Thread.Sleep(100);
                GzSs.Start(strGateWayIP, intDzPort);
            }
            if (!Common.bSbPlcStat)
            {
                PlcSs.SocketClose();
                Thread.Sleep(100);
                PlcSs.Start(strPlcIP, intPlcPort);
            }
            timer3.Enabled = true;

        }

        /// <summary>
        /// Highlights the label of the active job in yellow on the UI thread. Any state other than
        /// "up" or "down" leaves both labels white.
        /// </summary>
        private void Set_LogicAddress_Color()
        {
            this.Invoke(new MethodInvoker(delegate
            {
                if (Common.strJobState == "up")
                {
                    this.lbl_NOW_JOB_UP.BackColor = Color.Yellow;
                    this.lbl_NOW_JOB_DOWN.BackColor = Color.White;
                }
                else if (Common.strJobState == "down")
                {
                    this.lbl_NOW_JOB_UP.BackColor = Color.White;
                    this.lbl_NOW_JOB_DOWN.BackColor = Color.Yellow;
                }
                else
                {
                    this.lbl_NOW_JOB_UP.BackColor = Color.White;
                    this.lbl_NOW_JOB_DOWN.BackColor = Color.White;
                }
            }));
        }

        /// <summary>
        /// Shows the target coordinates divided by 1000 with two decimals. For example, 12340 is
        /// shown as "12.34". Other job states leave the labels as they are.
        /// </summary>
        private void DisplayCraneLocation()
        {
            if (Common.strJobState == "up")
            {
                this.lbl_CRANE_LOCATION_TARGET_DX.Text = string.Format("{0:#0.#0}", (Convert.ToDouble(jisi.intUP_CVRING_ALW) / 1000.00));
                this.lbl_CRANE_LOCATION_TARGET_DY.Text = string.Format("{0:#0.#0}", (Convert.ToDouble(jisi.intUP_CSW_ALW) / 1000.00));
                this.lbl_CRANE_LOCATION_TARGET_DZ.Text = string.Format("{0:#0.#0}", (Convert.ToDouble(jisi.intUP_HEIT) / 1000.00));
            }
            else if (Common.strJobState == "down")
            {
                this.lbl_CRANE_LOCATION_TARGET_DX.Text = string.Format("{0:#0.#0}", (Convert.ToDouble(jisi.intDOWN_CVRING_ALW) / 1000.00));
                this.lbl_CRANE_LOCATION_TARGET_DY.Text = string.Format("{0:#0.#0}", (Convert.ToDouble(jisi.intDOWN_CSW_ALW) / 1000.00));
                this.lbl_CRANE_LOCATION_TARGET_DZ.Text = string.Format("{0:#0.#0}", (Convert.ToDouble(jisi.intDOWN_HEIT) / 1000.00));
            }
        }
        /// <summary>
        /// Empties the four move timestamps. SetCraneMoveTime writes a start time only into an
        /// empty field, so clearing them lets the next job record its own start.
        /// </summary>
        private void ClearVarList()
        {
            this.OHC_UP_LOC_MOVE_ED_DT = "";
            this.OHC_UP_LOC_MOVE_ST_DT = "";
            this.OHC_DOWN_LOC_MOVE_ED_DT = "";
            this.OHC_DOWN_LOC_MOVE_ST_DT = "";
        }

        /// <summary>
        /// Records the start time once, the first time the crane is more than the tolerance away
        /// from intResultDx or intResultDy on either axis. Example: intResultDx 10000,
        /// intResultDxTol 200 and DX 10300 differ by 300, which is over 200, so the time is stored.
        /// </summary>
        private void SetCraneMoveTime()
        {
            switch (Common.strJobState)
            {
                case "up":
                    if (this.OHC_UP_LOC_MOVE_ST_DT == "" &&
                        (Math.Abs(intResultDx - Common.intDX) > intResultDxTol ||
                        Math.Abs(intResultDy - Common.intDY) > intResultDyTol))
                    {
                        this.OHC_UP_LOC_MOVE_ST_DT = string.Format("{0:yyyyMMddHHmmss}", DateTime.Now);
                    }
                    break;
                case "down":
                    if (this.OHC_DOWN_LOC_MOVE_ST_DT == "")
                    {
                        if (Math.Abs(intResultDx - Common.intDX) > intResultDxTol ||
                            Math.Abs(intResultDy - Common.intDY) > intResultDyTol)
                        {
                            this.OHC_DOWN_LOC_MOVE_ST_DT = string.Format("{0:yyyyMMddHHmmss}", DateTime.Now);

                        }
                    }
                    break;
                default:
                    break;
            }
        }


        /// <summary>
        /// Finds the job address in g_ir_gbn and maps its index to a label grid of two rows by five
        /// columns. That label then shows the interlock status of the matching zone.
        /// </summary>
        private void SetJobIrstate()
        {
            string addr;
            int zone_sq;
            int bb, cc;
            if (Common.strJobState == "up")
            {
                addr = jisi.strUP_LOAD_LOC;
            }
            else if (Common.strJobState == "down")
            {
                addr = jisi.strDOWN_LOAD_LOC;
            }
            else
            {
                // With no active job, the address of the last put job in BeforeDnJob is used.
                addr = BeforeDnJob; 
            }

            // TC addresses match on characters 2 to 5, and all others on their first four
            // characters. bb is left at the first match.
            for (bb = 0; bb < g_ir_gbn.Length; bb++)
            {
                if ("TC" == addr.Substring(2, 2))//26
                {
                    if (addr.Substring(2, 4) == g_ir_gbn[bb].Substring(2, 4))//26
                    {
                        break;
                    }
                }
                else
                {
                    if (addr.Substring(0, 4) == g_ir_gbn[bb].Substring(0, 4))//26
                    {
                        break;
                    }
                }
            }

            // Indexes 0–7 map to column 0, 8–11 to 1, 12–15 to 2, 16–18 to 3 and 19–21 to 4 of row
            // 0. Indexes 22–26 fill columns 0–4 of row 1. For example, index 24 gives cc 1 and bb
            // 2, which is lblIL[7]. Indexes above 26 return with no change.
            switch (bb)
            {
                //area_gbn 0:PUP 1:Y8U 2:Y30U 3:F8U 4:F30U

                case 0:
                case 1:
                case 2:
                case 3:
                case 4:
                case 5:
                case 6:
                case 7:
                    cc = 0;
                    bb = 0;
                    break; //PUP
                case 8:
                case 9:
                case 10:
                case 11:
                    cc = 0;
                    bb = 1;
                    break; //Y8U
                case 12:
                case 13:
                case 14:
                case 15:
                    cc = 0;
                    bb = 2;
                    break; //Y30U
                case 16:
                case 17:
                case 18:
                    cc = 0;
                    bb = 3;
                    break; //F8U
                case 19:
                case 20:
                case 21:
                    cc = 0;
                    bb = 4;
                    break; //F30U
                case 22:
                    cc = 1;   //TC
                    bb = 0;
                    break; //TTL_IR4
                case 23:
                    cc = 1;   //TC
                    bb = 1;
                    break; //TTL_IR5
                case 24:
                    cc = 1;   //TC
                    bb = 2;
                    break; //TTL_IR6
                case 25:
                    cc = 1;   //TC
                    bb = 3;
                    break; //TTL_IR7
                case 26:
                    cc = 1;   //TC
                    bb = 4;
                    break; //TTL_IR8
                default:
                    return;      //error   
            }


            zone_sq = SeekMachineZone(addr);

            if (zone_sq != -1)
            {
                // "L" turns the label orange and "R" turns it green. Any other status leaves the
                // label unchanged.
                switch (initIn.IL_STATUS[zone_sq])
                {
                    case "L":
                        lblIL[cc * 5 + bb].BackColor = Color.DarkOrange;
                        lblIL[cc * 5 + bb].Text = "설정";
                        break;
                    case "R":
                        lblIL[cc * 5 + bb].BackColor = Color.LawnGreen;
                        lblIL[cc * 5 + bb].Text = "해제";
                        break;
                }
            }
        }
        /// <summary>
        /// Returns the position in initIn.IL_EQP_CD of the zone matching addr, or -1. That index
        /// selects entries in the parallel arrays CROSS_CRD_*, FORWARD_CRD_*, IL_STATUS and
        /// intILSendIncount/intILSendOutcount. As a side effect it sets the mach_gbn field.
        /// </summary>
        private int SeekMachineZone(string addr)
        {
            int i, k;


            if (m_nYardZoneCount == 0)
            {
                return -1;
            }
            if (addr.Length == 0)
            {
                return -1;
            }

            // addr needs at least four characters, and six when characters 2 to 3 are "TC".
            // Shorter strings make Substring throw ArgumentOutOfRangeException.
            for (k = 0; k < g_ir_gbn.Length; k++)
            {
                if (("TC" == addr.Substring(2, 2)))//26
                {
                    if (addr.Substring(2, 4) == g_ir_gbn[k].Substring(2, 4))//26
                    {
                        break;
                    }
                }
                else
                {
                    if (addr.Substring(0, 4) == g_ir_gbn[k].Substring(0, 4))//26
                    {
                        break;
                    }
                }
            }

            // Groups the g_ir_gbn index into mach_gbn: 0–7 give 0, 8–11 and 16–18 give 1, 12–15
            // and 19–21 give 2, and 22–26 give 3. Any other index sets -1 and returns -1 before
            // the zone search.
            switch (k)
            {
                //mach_gbn =  0:PUP 1:Y8U,F8U 2:Y30U,F30U 3:TC

                case 0:
                case 1:
                case 2:
                case 3:
                case 4:
                case 5:
                case 6:
                case 7:
                    mach_gbn = 0;
                    break; //PUP
                case 8:
                case 9:
                case 10:
                case 11:
                case 16:
                case 17:
                case 18:
                    mach_gbn = 1;
                    break; //Y8U  F8U
                case 12:
                case 13:
                case 14:
                case 15:
                case 19:
                case 20:
                case 21:
                    mach_gbn = 2;
                    break; //Y30U F30U
                case 22:
                case 23:
                case 24:
                case 25:
                case 26:
                    mach_gbn = 3;
                    break; //권상적재ir
                default:
                    mach_gbn = -1;
                    return -1;      //error   
            }


            // Uses the same comparison rule against the first m_nYardZoneCount codes. The first
            // match wins.
            for (i = 0; i < m_nYardZoneCount; i++)
            {
                if (("TC" == addr.Substring(2, 2)))
                {
                    if (initIn.IL_EQP_CD[i].Substring(2, 4) == addr.Substring(2, 4))
                    {
                        break;
                    }
                }
                else
                {
                    if (initIn.IL_EQP_CD[i].Substring(0, 4) == addr.Substring(0, 4))
                    {
                        break;
                    }
                }
            }

            // i equals the count only when the loop ended without a match.
            if (i == m_nYardZoneCount)
            {
                return -1;
            }


            return i;

        }
        /// <summary>
        /// Applies the grid mapping of SetJobIrstate to an interlock code and status passed in,
        /// without a zone lookup. An empty code returns at once.
        /// </summary>
        private void SetIrState(string ir_no, string ir_state)
        {
            int i, j;

            if (ir_no == "")
            {
                return;
            }

            for (i = 0; i < g_ir_gbn.Length; i++)
            {
                if ("TC" == ir_no.Substring(2, 2))//26
                {
                    if (ir_no.Substring(2, 4) == g_ir_gbn[i].Substring(2, 4))//26
                    {
                        break;
                    }
                }
                else
                {
                    if (ir_no.Substring(0, 4) == g_ir_gbn[i].Substring(0, 4))//26
                    {
                        break;
                    }
                }
            }

            switch (i)
            {
                //             0:     PUP
                //             1:     야적 Y8U_IR1      2:    야적 Y30U_IR3     
                //            3:      완제품 F30U_IR4     4:  완제품 F8U_IR6  
                case 0:
                case 1:
                case 2:
                case 3:
                case 4:
                case 5:
                case 6:
                case 7:
                    j = 0;
                    i = 0;
                    break; //PUP
                case 8:
                case 9:
                case 10:
                case 11:
                    j = 0;
                    i = 1;
                    break; //Y8U
                case 12:
                case 13:
                case 14:
                case 15:
                    j = 0;
                    i = 2;
                    break; //Y30U
                case 16:
                case 17:
                case 18:
                    j = 0;
                    i = 3;
                    break; //F8U
                case 19:
                case 20:
                case 21:
                    j = 0;
                    i = 4;
                    break; //F30U
                 case 22:
                    j = 1;
                    i = 0;
                    break; //TTL
                 case 23:
                    j = 1;
                    i = 1;
                    break; //TTL
                 case 24:
                    j = 1;
                    i = 2;
                    break; //TTL
                 case 25:
                    j = 1;
                    i = 3;
                    break; //TTL
                 case 26:
                    j = 1;
                    i = 4;
                    break; //TTL
                default: return;      //error   
            }
            // Only "L" and "R" change the label. Any other state is ignored.
            switch (ir_state)
            {

                case "L":
                    lblIL[j * 5 + i].BackColor = Color.DarkOrange;
                    lblIL[j * 5 + i].Text = "설정";
                    break;
                case "R":
                    lblIL[j * 5 + i].BackColor = Color.LawnGreen;
                    lblIL[j * 5 + i].Text = "해제";
                    break;
            }
        }
        #endregion

        #region 화면인터페이스 루틴
        /// <summary>
        /// Writes a log line, then closes the form.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            log.LogWrite(TASK, "프로그램 종료");
            Close();
        }
        #endregion

        /// <summary>
        /// Numeric keypad 4 and 6 move DX, and 2 and 8 move DY, by 500 per key press. For example,
        /// DX 10000 becomes 10500 after pressing 6. All other keys are ignored.
        /// </summary>
        private void textBox1_KeyDown(object sender, KeyEventArgs e)
        {
            switch(e.KeyValue)
            {
                default: 
                    break;
                case (int)Keys.NumPad2:
                    Common.intDY = Common.intDY - 500;
                    break;
                case (int)Keys.NumPad4:
                    Common.intDX = Common.intDX - 500;
                    break;
                case (int)Keys.NumPad6:
                    Common.intDX = Common.intDX + 500;
                    break;
                case (int)Keys.NumPad8:
                    Common.intDY = Common.intDY + 500;
                    break;
            }
            

        }

        /// <summary>
        /// Opens a new non-modal CommStat window on each double-click, but only while EMER_STOP is
        /// "1".
        /// </summary>
        private void lblTimer_DoubleClick(object sender, EventArgs e)
        {

            if (initIn.EMER_STOP == "1")
            {

                Form frm = new CommStat(this);
                frm.Show();
            }
        }

        /// <summary>
        /// Asks for confirmation before resetting the height to 0, and does nothing while the
        /// button is orange. On Yes it sends the fixed DZ command.
        /// </summary>
        private void btnDZLASER_INFO_Click(object sender, EventArgs e)
        {
            if (btnDZLASER_INFO.BackColor != Color.DarkOrange)
            {
                DialogResult dialogResult = MessageBox.Show("높이값 '0'으로 리셋하겠습니까?", "높이값 초기화", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dialogResult == DialogResult.Yes)
                {
                    DzSend(STX + "0100030050100" + ETX + "5");
                }
            }
        }

        /// <summary>
        /// Keys '1' and '2' call KeyEdit with "0" and "1" and false. WorkBeep's automatic pick and
        /// put use the same key codes with true.
        /// </summary>
        private void HmiScreen_KeyPress(object sender, KeyPressEventArgs e)
        {
            
            
            if (e.KeyChar.ToString() == "1")
            {
                KeyEdit("0", false);
            }
            else if (e.KeyChar.ToString() == "2")
            {
                KeyEdit("1", false);
            }
        }
    }
}
