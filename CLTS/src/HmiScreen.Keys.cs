/*
 * Handles the operator side of crane work on the main form: showing a received job instruction,
 * applying interlock replies and turning button presses into telegrams. JisiDisp reads the jisi
 * record, sets Common.strJobState to up, down or wait, and derives the tolerance windows. KeyEdit
 * then allows the pick-up and put-down reports only in the matching state and switches m_sReqGbn.
 * EqCrStatDisp stores accepted interlock replies in initIn.IL_STATUS, which MakerPickUpCRIL and
 * MakerBuggyIL read to decide whether the next request locks or unlocks. Telegrams are built by
 * clearing a message object, filling it with a matching edit method, then sending its TcEdit text.
 */
using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using System.Data.OleDb;
using System.Data.OracleClient;
using System.Media;

using CLTS;
using System.Drawing;
using System.Diagnostics;
using System.Data.SqlClient;
using System.Net.Sockets;
using System.Reflection;

namespace CLTS
{
    public partial class HmiScreen : Form
    {
        /// <summary>
        /// Maps the instruction type in jisi.strOP_TP to a job state. Label and tolerance updates
        /// after the branch run only for types 1, 2 and 3.
        /// </summary>
        public void JisiDisp()
        {
            try
            {
                if (jisi.strOP_TP == "1")               //Pick-Up
                {
                    Common.strJobState = "up";
                    log.EventMsg("1000");
                    msgSet(Common.EventMsg1, "S");

                    // Targets arrive in thousandths and are shown with two decimals, so 12340
                    // displays as 12.34.
                    lbl_CRANE_LOCATION_TARGET_DX.Text = string.Format("{0:#0.#0}", Convert.ToDouble(jisi.intUP_CVRING_ALW) / 1000);
                    lbl_CRANE_LOCATION_TARGET_DY.Text = string.Format("{0:#0.#0}", Convert.ToDouble(jisi.intUP_CSW_ALW) / 1000);
                    lbl_CRANE_LOCATION_TARGET_DZ.Text = string.Format("{0:#0.#0}", Convert.ToDouble(jisi.intUP_HEIT) / 1000);
                }
                else if (jisi.strOP_TP == "2" || jisi.strOP_TP == "3") //Put-Down, CHCT_특정상차대차이송
                {
                    Common.strJobState = "down";
                    log.EventMsg("1001");
                    msgSet(Common.EventMsg1, "S");

                    lbl_CRANE_LOCATION_TARGET_DX.Text = string.Format("{0:#0.#0}", Convert.ToDouble(jisi.intDOWN_CVRING_ALW) / 1000);
                    lbl_CRANE_LOCATION_TARGET_DY.Text = string.Format("{0:#0.#0}", Convert.ToDouble(jisi.intDOWN_CSW_ALW) / 1000);
                    lbl_CRANE_LOCATION_TARGET_DZ.Text = string.Format("{0:#0.#0}", Convert.ToDouble(jisi.intDOWN_HEIT) / 1000);
                }
                else if (jisi.strOP_TP == "4")          //대기위치
                {
                    Common.strJobState = "wait";
                    log.EventMsg("1021");
                    msgSet(Common.EventMsg1, "S");
                    // Wait-type instructions change only the state and the message, leaving the
                    // previous job labels and tolerances on screen.
                    return;
                }
                else if (jisi.strOP_TP == "C")          //인터락 구간설정
                {
                    Common.strJobState = "wait";
                    log.EventMsg("1022");
                    msgSet(Common.EventMsg1, "S");
                    return;
                }
                else                                    //오류 정보 발생
                {
                    // An unknown type shows the message but leaves Common.strJobState as it was.
                    log.EventMsg("1023");
                    msgSet(Common.EventMsg1, "S");
                    return;
                }

                lbl_NOW_JOB_NAME.Text = jisi.strSCHE_NAME.Trim();
                lbl_NEXT_JOB_NAME.Text = jisi.strNEXT_SCHE_NAME.Trim();

                lbl_NOW_JOB_UP.Text = jisi.strUP_LOAD_LOC;
                lbl_NOW_JOB_DOWN.Text = jisi.strDOWN_LOAD_LOC;
                // Regex removes non-digits, so an empty result means the character at index 2 is
                // not a digit. In that case ABCDEFGH is shown as B-CDEF-GH. Otherwise strUP_DAN
                // from index 2 on is inserted, so AB12EFGH becomes B-12-EF-(that text)-GH. The
                // location needs at least eight characters; a shorter one throws, and the catch
                // then skips every later step.
                if (Regex.Replace(jisi.strUP_LOAD_LOC.Substring(2, 1), @"\D", "") == "")
                {
                    lbl_NOW_JOB_UP.Text = jisi.strUP_LOAD_LOC.Substring(1, 1) + "-" + jisi.strUP_LOAD_LOC.Substring(2, 4) + "-" + jisi.strUP_LOAD_LOC.Substring(6, 2);
                }
                else
                {
                    lbl_NOW_JOB_UP.Text = jisi.strUP_LOAD_LOC.Substring(1, 1) + "-" + jisi.strUP_LOAD_LOC.Substring(2, 2) + "-" + jisi.strUP_LOAD_LOC.Substring(4, 2) + "-" + jisi.strUP_DAN.Substring(2) + "-" + jisi.strUP_LOAD_LOC.Substring(6, 2);
                }
                // The put-down location follows the same layout rules, using strDOWN_DAN for the
                // inserted part.
                if (Regex.Replace(jisi.strDOWN_LOAD_LOC.Substring(2, 1), @"\D", "") == "")
                {
                    lbl_NOW_JOB_DOWN.Text = jisi.strDOWN_LOAD_LOC.Substring(1, 1) + "-" + jisi.strDOWN_LOAD_LOC.Substring(2, 4) + "-" + jisi.strDOWN_LOAD_LOC.Substring(6, 2);
                }
                else
                {
                    lbl_NOW_JOB_DOWN.Text = jisi.strDOWN_LOAD_LOC.Substring(1, 1) + "-" + jisi.strDOWN_LOAD_LOC.Substring(2, 2) + "-" + jisi.strDOWN_LOAD_LOC.Substring(4, 2) + "-" + jisi.strDOWN_DAN.Substring(2) + "-" + jisi.strDOWN_LOAD_LOC.Substring(6, 2);
                }
                lbl_NEXT_JOB_UP.Text = jisi.strNEXT_UP_LOAD_LOC;
                lbl_NEXT_JOB_DOWN.Text = jisi.strNEXT_DOWN_LOAD_LOC;

                lbl_NEXT_JOB_COIL.Text = jisi.strNEXT_MATL_NO;

                lbl_COIL_NO.Text = jisi.strMATL_NO;
                // The custom format '##' prints an empty string for 0, so a zero diameter or
                // weight leaves its label blank.
                lbl_COIL_THICK.Text = string.Format("{0:#,###.##0}", jisi.dblMAT_THK);
                lbl_COIL_WIDTH.Text = string.Format("{0:#,###.0}", jisi.dblMAT_WTH);
                lbl_COIL_OUT_DIA.Text = string.Format("{0:##}", jisi.intOUT_DIA);
                lbl_COIL_WEIGHT.Text = string.Format("{0:##}", jisi.intMAT_WGT);

                lbl_CARJOB_INFO_NUM.Text = jisi.strCAR_NO;
                lbl_CARJOB_JISI_DATA.Text = jisi.intCAR_ORD_SHT.ToString();
                lbl_CARJOB_INFO_TERM.Text = jisi.intCAR_REM_SHT.ToString();

                //UP JOB 오차
                intPickTolDxPlus = jisi.intUP_CVRING_ALW + jisi.intUP_CVRING_ALW_MAX;
                // Each axis gets a window from target - MIN up to target + MAX. For example, a
                // target of 10000 with MAX 300 and MIN 200 gives 9800 to 10300.
                intPickTolDxMinus = jisi.intUP_CVRING_ALW - jisi.intUP_CVRING_ALW_MIN;
                intPickTolDyPlus = jisi.intUP_CSW_ALW + jisi.intUP_CSW_ALW_MAX;
                intPickTolDyMinus = jisi.intUP_CSW_ALW - jisi.intUP_CSW_ALW_MIN;
                intPickTolDzPlus = jisi.intUP_HEIT + jisi.intUP_HEIT_ALW_MAX;
                intPickTolDzMinus = jisi.intUP_HEIT - jisi.intUP_HEIT_ALW_MIN;
                //DOWN JOB 오차
                intPutTolDxPlus = jisi.intDOWN_CVRING_ALW + jisi.intDOWN_CVRING_ALW_MAX;
                // Put-down windows are built the same way from the DOWN fields, so both windows
                // exist before the state moves from up to down.
                intPutTolDxMinus = jisi.intDOWN_CVRING_ALW - jisi.intDOWN_CVRING_ALW_MIN;
                intPutTolDyPlus = jisi.intDOWN_CSW_ALW + jisi.intDOWN_CSW_ALW_MAX;
                intPutTolDyMinus = jisi.intDOWN_CSW_ALW - jisi.intDOWN_CSW_ALW_MIN;
                intPutTolDzPlus = jisi.intDOWN_HEIT + jisi.intDOWN_HEIT_ALW_MAX;
                intPutTolDzMinus = jisi.intDOWN_HEIT - jisi.intDOWN_HEIT_ALW_MIN;

                // Snapshots the crane position at the moment the instruction is shown.
                intJisiDx = Common.intDX;
                intJisiDy = Common.intDY;

                // Both timestamps are taken from the current clock in yyyyMMddHHmmss form.
                OHC_CR_INDI_DT = string.Format("{0:yyyyMMddHHmmss}", DateTime.Now);
                OHC_UP_LOC_MOVE_ST_DT = string.Format("{0:yyyyMMddHHmmss}", DateTime.Now);

                // A system code of U plays the change announcement instead of the new-job one.
                if (jisi.strSystem == "U") //OHC에 작업지시
                {
                    vs.VoiceOutPut((int)ConstDef.eSndWorkMsg.CHANGE);
                }
                else
                {
                    vs.VoiceOutPut((int)ConstDef.eSndWorkMsg.NEWJOB);
                }
            }
            catch (Exception ex)
            {
                // Any exception, such as a short location string, is logged with its stack trace,
                // and the rest of the display update is skipped.
                strLogMsg = "작업지시 표시 Exception Message[" + ex.Message.ToString() + "] StackTrace[" + ex.StackTrace.ToString() + "]";
                log.LogErrorWrite(TASK, strLogMsg);
            }
        }

        /// <summary>
        /// Applies one interlock reply held in stat. The lock code selects set or release, and the
        /// status says whether the equipment accepted it.
        /// </summary>
        public void EqCrStatDisp()
        {
            try
            {
                string strWarn = "";
                int nIndex = -1;

                // SeekMachineZone gives -1 when the equipment code is not among the configured
                // zones; the reply is then only reported.
                nIndex = SeekMachineZone(stat.strIL_EQP_CD);

                if (nIndex == -1)
                {
                    strWarn = string.Format("초기정보에 인터락설비 번호가 없습니다 [" + stat.strIL_EQP_CD + "]");
                    msgSet(strWarn, "S");
                    return;
                }

                if (stat.strLOCK_CODE == "L")  //인터락 명령이면
                {
                    if (stat.strIL_STATUS == "Y")
                    {
                        strWarn = string.Format("[" + stat.strIL_EQP_CD + "]  인터락 설정되었습니다");
                        SetIrState(stat.strIL_EQP_CD, stat.strLOCK_CODE);
                    }
                    else if (stat.strIL_STATUS == "N")
                    {
                        // A refusal still falls through to reset the send counters below, but it
                        // leaves initIn.IL_STATUS unchanged.
                        strWarn = string.Format("[" + stat.strIL_EQP_CD + "]  인터락 설정 불가 상태입니다");
                    }
                    else
                    {
                        strWarn = string.Format("설비 인터락 OK/NG 오류입니다 [" + stat.strIL_STATUS + "]");
                        msgSet(strWarn, "S");
                        return;
                    }
                }
                else if (stat.strLOCK_CODE == "R") //인터락 해제명령이면
                {
                    if (stat.strIL_STATUS == "Y")
                    {
                        strWarn = string.Format("[" + stat.strIL_EQP_CD + "]  인터락 해제되었습니다");
                        SetIrState(stat.strIL_EQP_CD, stat.strLOCK_CODE);
                        vs.VoiceOutPut((int)ConstDef.eSndMsg.BUGGYUNLOCK);

                        //# 이전 작업과 같은 구역의 크레인 인터락 상태를 계산함 이전 작업-> 설정값-구역정보
                        if (BeforeDnJob.Substring(0, 6) == stat.strIL_EQP_CD.Substring(0, 6) || BeforeDnJob.Substring(2, 4) == stat.strIL_EQP_CD.Substring(2, 4))
                        {
                            // After an accepted release, the zone flag is cleared when the zone
                            // matches the previous put-down location in its first six characters
                            // or in zero-based characters 2 to 5. Both strings need at least six
                            // characters.
                            intILBool[nIndex] = 0;
                        }

                        //#금일 작업지시인 픽업위치와 같은 구역이고 다운작업(현재 픽업중) 이면 동작 구역 제어 진행
                        if (Common.strJobState == "down" && (jisi.strUP_LOAD_LOC.Substring(0, 6) == stat.strIL_EQP_CD.Substring(0, 6) || jisi.strUP_LOAD_LOC.Substring(2, 4) == stat.strIL_EQP_CD.Substring(2, 4)))
                        {
                            // The flag is also cleared during a put-down when the zone matches the
                            // current pick-up location in the same way.
                            intILBool[nIndex] = 0;
                        }
                    }
                    else if (stat.strIL_STATUS == "N")
                    {
                        strWarn = string.Format("[" + stat.strIL_EQP_CD + "]  인터락 해제 불가 상태입니다");
                    }
                    else
                    {
                        strWarn = string.Format("설비 인터락 OK/NG 오류입니다 [" + stat.strIL_STATUS + "]");
                        msgSet(strWarn, "S");
                        return;
                    }
                }
                else
                {
                    strWarn = string.Format("설비 인터락 설정/해제 구분 오류입니다 [" + stat.strLOCK_CODE + "]");
                    msgSet(strWarn, "S");
                    return;
                }

                if (stat.strIL_STATUS == "Y")
                {
                    // Only accepted replies change the stored status, and that stored status is
                    // what MakerPickUpCRIL and MakerBuggyIL toggle against.
                    initIn.IL_STATUS[nIndex] = stat.strLOCK_CODE;
                }

                if (stat.strLOCK_CODE == "L")
                {
                    // Loads 4 into the counter for the command's direction and zeroes the other
                    // one for this zone.
                    intILSendIncount[nIndex] = 4;
                    intILSendOutcount[nIndex] = 0;
                }
                else
                {
                    intILSendIncount[nIndex] = 0;
                    intILSendOutcount[nIndex] = 4;
                }

                msgSet(strWarn, "S");
            }
            catch (Exception ex)
            {
                strLogMsg = "설비상태 표시 Exception Message[" + ex.Message.ToString() + "] StackTrace[" + ex.StackTrace.ToString() + "]";
                log.LogErrorWrite(TASK, strLogMsg);
            }
        }

        public void ImpactCrane()
        {
        }

        /// <summary>
        /// Parses yyyyMMdd and HHmmss text, moves the result back 9 hours and passes it to
        /// TimeSet.SetTime. Non-numeric or out-of-range parts throw, and nothing here catches them.
        /// </summary>
        public void TimeSet(string strDate, string strTime)
        {
            SystemTime st = new SystemTime();

            int nYY = Convert.ToInt32(strDate.Substring(0, 4));
            int nMM = Convert.ToInt32(strDate.Substring(4, 2));
            int nDD = Convert.ToInt32(strDate.Substring(6, 2));
            int nHH = Convert.ToInt32(strTime.Substring(0, 2));
            int nMI = Convert.ToInt32(strTime.Substring(2, 2));
            int nSS = Convert.ToInt32(strTime.Substring(4, 2));

            DateTime dt = new DateTime(nYY, nMM, nDD, nHH, nMI, nSS);
            // AddHours rolls the date when needed, so a time of 013000 becomes 16:30:00 on the
            // previous day.
            dt = dt.AddHours(-9);

            st.year = Convert.ToUInt16(dt.Year);
            st.month = Convert.ToUInt16(dt.Month);
            st.day = Convert.ToUInt16(dt.Day);
            st.hour = Convert.ToUInt16(dt.Hour);
            st.minute = Convert.ToUInt16(dt.Minute);
            st.second = Convert.ToUInt16(dt.Second);

            TimeSet ts = new TimeSet();
            ts.SetTime(st);
        }

        public void DataClear()
        {
            // Invoke runs the clearing on the UI thread and blocks the caller until it finishes,
            // so this can be called from a worker thread.
            this.Invoke((MethodInvoker)delegate
            {
                // Null entries in lblJisi are skipped; every other label is emptied and reset to a
                // white background.
                foreach (Label item in lblJisi)
                {
                    if (item != null)
                    {
                        item.Text = "";
                        item.BackColor = Color.White;
                    }
                }

                // Clearing jisi inside the same delegate keeps it in step with the labels on the
                // UI thread.
                jisi.TcClear();
            }
            );
        }

        private void Key_Click(object sender, EventArgs e)
        {
            // Every button wired to this handler must carry its key number in Tag; a blank Tag is
            // ignored.
            string strNo = ((Button)sender).Tag.ToString();

            if (!strNo.Trim().Equals(""))
            {
                KeyEdit(strNo, false);
            }
        }

        private void KeyIL_Click(object sender, EventArgs e)
        {
            string strNo = ((Button)sender).Tag.ToString();

            if (!strNo.Trim().Equals(""))
            {
                KeyEditIL(strNo, false);
            }
        }

        private void btnNO1_BGY_STOP_Click(object sender, EventArgs e)
        {
            string tcMsg = "";
            // The stop buttons below run the same steps and differ only in this logic code.
            string LogicCode = "JXTC01";
            // The object is cleared before filling so that fields from an earlier stop do not
            // carry over.
            tcstop.TcClear();
            TcStopTcEdit(LogicCode);
            tcMsg = tcstop.TcEdit();
            TcpSend(tcMsg);

            log.EventMsg("1012");
            msgSet(Common.EventMsg1, "L");
        }

        private void btnNO2_BGY_STOP_Click(object sender, EventArgs e)
        {
            string tcMsg = "";
            string LogicCode = "JXTC02";
            tcstop.TcClear();
            TcStopTcEdit(LogicCode);
            tcMsg = tcstop.TcEdit();
            TcpSend(tcMsg);

            log.EventMsg("1012");
            msgSet(Common.EventMsg1, "L");
        }

        private void btnNO3_BGY_STOP_Click(object sender, EventArgs e)
        {
            string tcMsg = "";
            string LogicCode = "JXTC03";
            tcstop.TcClear();
            TcStopTcEdit(LogicCode);
            tcMsg = tcstop.TcEdit();
            TcpSend(tcMsg);

            log.EventMsg("1012");
            msgSet(Common.EventMsg1, "L");
        }

        private void btnNO4_BGY_STOP_Click(object sender, EventArgs e)
        {
            string tcMsg = "";
            string LogicCode = "JXTC04";
            tcstop.TcClear();
            TcStopTcEdit(LogicCode);
            tcMsg = tcstop.TcEdit();
            TcpSend(tcMsg);

            log.EventMsg("1012");
            msgSet(Common.EventMsg1, "L");
        }

        private void btnNO5_BGY_STOP_Click(object sender, EventArgs e)
        {
            string tcMsg = "";
            string LogicCode = "JXTC05";
            tcstop.TcClear();
            TcStopTcEdit(LogicCode);
            tcMsg = tcstop.TcEdit();
            TcpSend(tcMsg);

            log.EventMsg("1012");
            msgSet(Common.EventMsg1, "L");
        }

        private void KeyEdit(string strNo, bool bAutoFlag)
        {
            // Convert.ToInt32 throws on non-numeric text; numbers with no matching case fall to
            // default and do nothing.
            int nKeyNo = Convert.ToInt32(strNo);
            string strRsv = null;

            if (!Common.bTcpStat)
            {
                // While TCP is down, keys 0, 1, 3, 4, 5 and anything above 11 are refused. Key 2
                // and keys 6 to 11 still run; for example, key 7 uses PlcSend and key 11 uses
                // PlcCDSend.
                if ((nKeyNo >= 0 && nKeyNo < 6 && nKeyNo != 2) || nKeyNo > 11)
                {
                    log.AlarmMsg("2015");
                    msgSet(Common.AlarmMsg1, "L");
                    return;
                }
            }

            switch (strNo)
            {
                case "0":
                    // A pick-up report needs the up state set by JisiDisp, and PickPutCheck must
                    // pass.
                    if (!Common.strJobState.Equals("up"))
                    {
                        log.AlarmMsg("2001");
                        msgSet(Common.AlarmMsg1, "L");
                        return;
                    }
                    if (!PickPutCheck())
                    {
                        log.AlarmMsg("2003");
                        msgSet(Common.AlarmMsg1, "L");
                        return;
                    }

                    pick.TcClear();
                    PickUpTcEdit(bAutoFlag);
                    strRsv = pick.TcEdit();
                    try
                    {
                        // A send failure shows a box, logs the error and returns before the event
                        // message, the colour refresh and the m_sReqGbn change, so m_sReqGbn keeps
                        // its previous value.
                        TcpSend(strRsv);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("권상실적에러");
                        strLogMsg = "권상실적()메서드 Exception Message[" + ex.Message.ToString() + "] ";
                        log.LogErrorWrite(TASK, strLogMsg);
                        return;
                    }
                    log.EventMsg("1005");
                    msgSet(Common.EventMsg1, "L");

                    Set_LogicAddress_Color(); //# 인터락 제어 버튼 색상 재계산

                    // Set to D after a successful pick-up; the put-down branch sets W.
                    m_sReqGbn = 'D';

                    break;
                case "1":
                    if (!Common.strJobState.Equals("down"))
                    {
                        log.AlarmMsg("2002");
                        msgSet(Common.AlarmMsg1, "L");
                        return;
                    }
                    if (!PickPutCheck())
                    {
                        log.AlarmMsg("2004");
                        msgSet(Common.AlarmMsg1, "L");
                        return;
                    }

                    // Unlike the pick-up branch, put is cleared only after a successful send, so
                    // after a failure it still holds the last edit.
                    PutTcEdit(false);
                    try
                    {
                        strRsv = put.TcEdit();
                        TcpSend(strRsv);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("권하실적에러");
                        strLogMsg = "권하실적()메서드 Exception Message[" + ex.Message.ToString() + "] ";
                        log.LogErrorWrite(TASK, strLogMsg);
                        return;
                    }

                    Set_LogicAddress_Color(); //# 인터락 제어 버튼 색상 재계산

                    log.EventMsg("1006");
                    put.TcClear();
                    msgSet(Common.EventMsg1, "L");

                    m_sReqGbn = 'W';
                    intTongOnOffDz = 99999;
                    break;
                case "2":
                    Req_Init_Info();
                    break;
                case "3":
                    mode.TcClear();
                    ModeTcEdit();
                    strRsv = mode.TcEdit();
                    TcpSend(strRsv);
                    break;
                case "4":
                    fault.TcClear();
                    FaultTcEdit();
                    strRsv = fault.TcEdit();
                    TcpSend(strRsv);
                    break;
                case "5":
                    request.TcClear();
                    JisiTcEdit((int)enumKeyStat.REQ_JOB);
                    strRsv = request.TcEdit();
                    TcpSend(strRsv);
                    break;
                case "6":
                    // On this path, the telegram is the command code padded with spaces to 60
                    // characters.
                    strRsv = "YHPCT02".PadRight(60);
                    PlcSend(strRsv);
                    log.EventMsg("1019"); //# 해지
                    msgSet(Common.EventMsg1, "L");
                    break;
                case "7":
                    strRsv = "YHPCT03".PadRight(60);
                    PlcSend(strRsv);
                    log.EventMsg("1020"); //# 해지 취소
                    msgSet(Common.EventMsg1, "L");
                    break;
                case "8":  //# 픽크업 크레인 인터락 요청
                    if (lbl_IL_Pick.BackColor == System.Drawing.Color.DarkOrange)
                    {
                        if (MessageBox.Show(btn_IL_Pick.Text + " 인터락 설정하시겠습니까?", "픽업 I/L 설정", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                        {
                            return;
                        }
                    }
                    else if (lbl_IL_Pick.BackColor == System.Drawing.Color.LawnGreen)
                    {
                        if (MessageBox.Show(btn_IL_Pick.Text + " 인터락 해제하시겠습니까?", "픽업 I/L 해제", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                        {
                            return;
                        }
                    }
                    MakerPickUpCRIL();
                    break;
                case "9":  //# 대차 인터락 요청
                    if (lbl_IL_Car.BackColor == System.Drawing.Color.DarkOrange)
                    {
                        if (MessageBox.Show(btn_IL_Car.Text + " 인터락 설정하시겠습니까?", "대차 I/L 설정", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                        {
                            return;
                        }
                    }
                    else if (lbl_IL_Car.BackColor == System.Drawing.Color.LawnGreen)
                    {
                        if (MessageBox.Show(btn_IL_Car.Text + " 인터락 해제하시겠습니까?", "대차 I/L 해제", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                        {
                            return;
                        }
                    }
                    MakerBuggyIL();
                    break;
                case "10":  //# 핸드스카핑 인터락 요청
                    if (lbl_IL_Sca.BackColor == System.Drawing.Color.DarkOrange)
                    {
                        if (MessageBox.Show(btn_IL_Sca.Text + " 인터락 설정하시겠습니까?", "스카핑 I/L 설정", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                        {
                            return;
                        }
                    }
                    else if (lbl_IL_Sca.BackColor == System.Drawing.Color.LawnGreen)
                    {
                        if (MessageBox.Show(btn_IL_Sca.Text + " 인터락 해제하시겠습니까?", "스카핑 I/L 해제", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                        {
                            return;
                        }
                    }
                    MakerScarfingIL();
                    break;
                case "11":  //# 인터락 기능 on/off
                    // Toggles the first of seven flag characters: 0 becomes 1, and any other value
                    // becomes 0.
                    if (Common.strPlcCD0 == "0")
                    {
                        Common.strPlcCD0 = "1";
                        msgSet("충돌방지 기능을 사용합니다", "L");
                        log.LogPlcCDIFWrite(TASK, "충돌방지 기능을 사용합니다");
                    }
                    else
                    {
                        Common.strPlcCD0 = "0";
                        msgSet("충돌방지 기능을 중지합니다", "L");
                        log.LogPlcCDIFWrite(TASK, "충돌방지 기능을 중지합니다");
                    }
                    // The whole flag string is resent each time; for example, flags 1,0,0,0,0,0,0
                    // give 1000000.
                    strRsv = Common.strPlcCD0 + Common.strPlcCD1 + Common.strPlcCD2 + Common.strPlcCD3 + Common.strPlcCD4 + Common.strPlcCD5 + Common.strPlcCD6;
                    PlcCDSend(strRsv);
                    break;
                case "12": //강제 권상위치 요청, 직전 요청 후 3초가 지나야 실행
                    // ts and oldTime are form fields, and key 13 also stamps oldTime, so the
                    // 3-second gate is shared. A press inside the gate does nothing and shows no
                    // message.
                    ts = DateTime.Now - oldTime;
                    if (ts.TotalSeconds >= 3)
                    {
                        pickForce.TcClear();
                        PickUpForceTcEdit(bAutoFlag);
                        strRsv = pickForce.TcEdit();
                        try
                        {
                            TcpSend(strRsv);
                            oldTime = DateTime.Now; //바로누를수없도록 시간기록
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show("강제 권상실적에러");
                            strLogMsg = "강제 권상실적()메서드 Exception Message[" + ex.Message.ToString() + "] ";
                            log.LogErrorWrite(TASK, strLogMsg);
                            return;
                        }
                        msgSet("강제 권상위치를 요청하였습니다", "L");
                        Set_LogicAddress_Color(); //# 인터락 제어 버튼 색상 재계산
                    }
                    break;
                case "13": //강제 권하위치 요청
                    // A forced put-down skips PickPutCheck but still requires the down state.
                    if (Common.strJobState.Equals("down"))
                    {
                        PutTcEdit(true);
                        try
                        {
                            strRsv = put.TcEdit();
                            TcpSend(strRsv);
                            oldTime = DateTime.Now; //바로누를수없도록 시간기록
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show("강제권하실적에러");
                            strLogMsg = "강제권하실적()메서드 Exception Message[" + ex.Message.ToString() + "] ";
                            log.LogErrorWrite(TASK, strLogMsg);
                            return;
                        }

                        Set_LogicAddress_Color(); //# 인터락 제어 버튼 색상 재계산

                        put.TcClear();
                        msgSet("강제권하 실적을 요청하였습니다", "L");
                        m_sReqGbn = 'W'; //#검지좌표위치갱신용
                        intTongOnOffDz = 99999;
                    }
                    else
                    {
                        log.AlarmMsg("2002");
                        msgSet(Common.AlarmMsg1, "L");
                        return;
                    }
                    break;
                case "14": //# 크레인 작업현황 요청
                    if (Common.strJobState != "up")
                    {
                        msgSet("현재 작업정보 상태가 아닙니다", "L");
                        return;
                    }
                    if (jisi.strUP_LOAD_LOC.Substring(0, 1) != "H") //필요없는항목조회방지
                    {
                        msgSet("소재 작업이 아닙니다", "L");
                        return;
                    }
                    SndSch.TcClear();
                    MakerReqSch();
                    TcpSend(SndSch.TcEdit());
                    msgSet("크레인 작업 현황을 요청하였습니다", "L");
                    break;
                default:
                    return;
            }
        }

        /// <summary>
        /// Interlock keys index lblIL and btnKeyIL. The switch lets only 0 to 9 through, so other
        /// numbers return before any array access.
        /// </summary>
        private void KeyEditIL(string strNo, bool bAutoFlag)
        {
            int nKeyNo = Convert.ToInt32(strNo);

            // Unlike KeyEdit, every interlock key is refused while TCP is down.
            if (!Common.bTcpStat)
            {
                log.AlarmMsg("2015");
                msgSet(Common.AlarmMsg1, "L");
                return;
            }

            switch (strNo)
            {
                case "0":
                    break;
                case "1":
                    break;
                case "2":
                    break;
                case "3":
                    break;
                case "4":
                    break;
                case "5":
                    break;
                case "6":
                    break;
                case "7":
                    break;
                case "8":
                    break;
                case "9":
                    break;
                default:
                    return;
            }

            // Here green prompts a set and orange a release, which is the reverse of the pick-up,
            // buggy and scarfing keys in KeyEdit. Any other colour does nothing.
            if (lblIL[nKeyNo].BackColor == System.Drawing.Color.LawnGreen)
            {
                if (MessageBox.Show(btnKeyIL[nKeyNo].Text + " 인터락 설정하시겠습니까?", "I/L 설정", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // The zone index comes from matching the button's machine name in
                    // initIn.IL_EQP_CD. Array.IndexOf yields -1 when the name is absent, and that
                    // value is passed on as it is.
                    OnOffTcEdit(Array.IndexOf(initIn.IL_EQP_CD, initIn.btnMach_name[nKeyNo]), LOCK);
                }
            }
            else if (lblIL[nKeyNo].BackColor == System.Drawing.Color.DarkOrange)
            {
                if (MessageBox.Show(btnKeyIL[nKeyNo].Text + " 인터락 해제하시겠습니까?", "I/L 해제", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    OnOffTcEdit(Array.IndexOf(initIn.IL_EQP_CD, initIn.btnMach_name[nKeyNo]), UNLOCK);
                }
            }
        }

        private void MakerPickUpCRIL()
        {
            // Eight spaces let the Substring tests below run when the state is wait and no
            // location has been chosen.
            string strLoc = "        ";
            int nIdx;

            if (Common.strJobState == "up") //권상
            {
                strLoc = jisi.strUP_LOAD_LOC;
            }
            else if (Common.strJobState == "down") //권하
            {
                strLoc = jisi.strDOWN_LOAD_LOC;
            }

            //# 이전 작업구간 픽업 인터락 해제
            if (BeforeDnJob.Substring(2, 3) == "PUP" && strLoc.Substring(2, 3) != "PUP")
            {
                // Checks run in priority order, and m_nIR_gbn records which case applied. A
                // previous put-down in a PUP zone, while the current location is not one, comes
                // first and targets BeforeDnJob.
                m_nIR_gbn = 0;
                strLoc = BeforeDnJob;
            }
            //# 금일 작업 중 해제된 픽업 인터락 설정
            else if (jisi.strUP_LOAD_LOC != "" && jisi.strUP_LOAD_LOC.Substring(2, 3) == "PUP" && Common.strJobState == "down")
            {
                // During a put-down whose pick-up was in a PUP zone, that pick-up zone is
                // targeted.
                m_nIR_gbn = 2;
                strLoc = jisi.strUP_LOAD_LOC;
            }
            //# 현재 픽업 인터락 해제
            else if (strLoc.Substring(2, 3) == "PUP")
            {
                m_nIR_gbn = 4;
            }
            else
            {
                m_nIR_gbn = 6;
                // This case sends nothing.
                log.EventMsg("현재 픽업크레인 작업이 아닙니다");
                msgSet(Common.EventMsg1, "L");
                return;
            }

            nIdx = SeekMachineZone(strLoc);
            if (nIdx == -1)
            {
                log.EventMsg("초기정보에 픽업크레인 인터락 구간이 없습니다");
                msgSet(Common.EventMsg1, "L");
                return;
            }

            // The request is the opposite of the stored status: a stored L sends UNLOCK and a
            // stored R sends LOCK. The stored value changes only when EqCrStatDisp receives an
            // accepted reply.
            if (initIn.IL_STATUS[nIdx] == "L")  /// 픽업 I/L 설정
            {
                OnOffTcEdit(nIdx, UNLOCK);
                log.EventMsg(btn_IL_Pick.Text + " 픽업 크레인 인터락 해제 요청되었습니다");
                msgSet(Common.EventMsg1, "L");
            }
            else if (initIn.IL_STATUS[nIdx] == "R")  // 픽업 I/L 해제
            {
                OnOffTcEdit(nIdx, LOCK);
                log.EventMsg(btn_IL_Pick.Text + " 픽업 크레인 인터락 설정 요청되었습니다");
                msgSet(Common.EventMsg1, "L");
            }
            else
            {
                log.EventMsg("인터락 설정/해제구분 오류입니다");
                msgSet(Common.EventMsg1, "L");
            }
        }

        /// <summary>
        /// Same selection and toggle as MakerPickUpCRIL, testing zero-based characters 2 and 3 for
        /// TC and recording 1, 3, 5 or 6 in m_nIR_gbn.
        /// </summary>
        private void MakerBuggyIL()
        {
            string strLoc = "        ";
            int nIdx;

            if (Common.strJobState == "up") //권상
            {
                strLoc = jisi.strUP_LOAD_LOC;
            }
            else if (Common.strJobState == "down") //권하
            {
                strLoc = jisi.strDOWN_LOAD_LOC;
            }

            //# 이전 작업구간 대차 인터락 해제
            if (BeforeDnJob.Substring(2, 2) == "TC" && strLoc.Substring(2, 2) != "TC")
            {
                m_nIR_gbn = 1;
                strLoc = BeforeDnJob;
            }
            //# 금일 작업 중 해제된 대차 인터락 설정
            else if (jisi.strUP_LOAD_LOC != "" && jisi.strUP_LOAD_LOC.Substring(2, 2) == "TC" && Common.strJobState == "down")
            {
                m_nIR_gbn = 3;
                strLoc = jisi.strUP_LOAD_LOC;
            }
            //# 현재 대차 인터락 해제
            else if (strLoc.Substring(2, 2) == "TC")
            {
                m_nIR_gbn = 5;
            }
            else
            {
                m_nIR_gbn = 6;
                log.EventMsg("현재 대차 작업이 아닙니다");
                msgSet(Common.EventMsg1, "L");
                return;
            }

            nIdx = SeekMachineZone(strLoc);
            if (nIdx == -1)
            {
                log.EventMsg("초기정보에 대차인터락 구간이 없습니다");
                msgSet(Common.EventMsg1, "L");
                return;
            }
            
            if (initIn.IL_STATUS[nIdx] == "L")  /// 대차 I/L 설정
            {
                OnOffTcEdit(nIdx, UNLOCK);
                log.EventMsg(btn_IL_Car.Text + " 대차 인터락 해제 요청되었습니다");
                msgSet(Common.EventMsg1, "L");
            }
            else if (initIn.IL_STATUS[nIdx] == "R")  // 대차 I/L 해제
            {
                OnOffTcEdit(nIdx, LOCK);
                log.EventMsg(btn_IL_Car.Text + " 대차 인터락 설정 요청되었습니다");
                msgSet(Common.EventMsg1, "L");
            }
            else
            {
                log.EventMsg("인터락 설정/해제구분 오류입니다");
                msgSet(Common.EventMsg1, "L");
            }
        }

        private void MakerScarfingIL()
        {
            int nIdx, nLock=0;

            // The zone code is fixed here rather than taken from the job.
            nIdx = SeekMachineZone("ABSB01");
            if (nIdx == -1)
            {
                log.EventMsg("초기정보에 핸드스카핑 인터락 구간이 없습니다");
                msgSet(Common.EventMsg1, "L");
                return;
            }

            // The test accepts positions inside the zone widened by its offsets on both axes, with
            // exclusive bounds. For example, start 10000, end 20000 and offset 500 accept DX 9501
            // to 20499. The configured values are strings and must parse as integers.
            if (Common.intDX > Convert.ToInt32(initIn.CROSS_CRD_START[nIdx]) - Convert.ToInt32(initIn.CROSS_CRD_OFFSET[nIdx])
                && Common.intDX < Convert.ToInt32(initIn.CROSS_CRD_END[nIdx]) + Convert.ToInt32(initIn.CROSS_CRD_OFFSET[nIdx])
                && Common.intDY > Convert.ToInt32(initIn.FORWARD_CRD_START[nIdx]) - Convert.ToInt32(initIn.FORWARD_CRD_OFFSET[nIdx])
                && Common.intDY < Convert.ToInt32(initIn.FORWARD_CRD_END[nIdx]) + Convert.ToInt32(initIn.FORWARD_CRD_OFFSET[nIdx])
                )
            {
                nLock = 1;
            }
            else
            {
                nLock = 0;
            }

            // Unlike the other interlock keys, the choice comes from the crane position alone, not
            // from initIn.IL_STATUS: inside sends LOCK and outside sends UNLOCK.
            if (nLock == 1)  /// 해지 I/L 설정
            {
                OnOffTcEdit(nIdx, LOCK);
                log.EventMsg(btn_IL_Sca.Text + " 핸드스카핑장 인터락 설정 요청되었습니다");
                msgSet(Common.EventMsg1, "L");
            }
            else  // 해지 I/L 해제
            {
                OnOffTcEdit(nIdx, UNLOCK);
                log.EventMsg(btn_IL_Sca.Text + " 핸드스카핑장 인터락 해제 요청되었습니다");
                msgSet(Common.EventMsg1, "L");
            }
        }

        public void JisiButtonColor()
        {
        }

        public void ButtonColor(Button button, bool bClick)
        {
        }
    }
}
