/*
 * Loads this station's settings from an Oracle database. Req_InitInfo first picks the host address
 * whose first three characters match the PC_IP_PART app setting, and uses it as the key into
 * TB_CLTS. The CR_NAME read there keys the equipment, IL-range and bay queries, and the EQP_CD
 * from the equipment query keys the car-rail query. Results land in public string fields and
 * 10-slot arrays; ILNum and ILCarNum say how many slots were filled. Each failure path shows a
 * message box, sets state false and returns it, and an exception skips the queries that have not
 * yet run.
 */
using System;
using System.Windows.Forms;
using System.Net;
using System.Net.NetworkInformation;
using System.Data.OracleClient;

namespace CLTS
{
    /// <summary>
    /// Req_InitInfo fills these public fields; their initial values are what callers see for any
    /// column whose row was not found.
    /// </summary>
    public class InitInfo
    {
        public string CR_IP = "";
        public string CR_ID = "";
        public string CR_NAME = "";
        public string L2_IP = "";
        /// <summary>
        /// Ports are kept as text and stay "0" when no TB_CLTS row matched.
        /// </summary>
        public string L2_PORT = "0";
        
        public string GW_TYPE = "";
        public string GW_NAME = "";
        public string GW_IP = "";
        public string GW_DX_PORT = "0";
        public string GW_DY1_PORT = "0";
        public string GW_DY2_PORT = "0";
        public string GW_DZ1_PORT = "0";
        public string GW_DZ2_PORT = "0";
        public string GW_DIO_PORT = "0";
        public string GW_HEIGHT_NUM = "";
        public string GW_HEIGHT_PLC = "";
        public string GW_HEIGHT_PLC_IP = "";
        public string GW_HEIGHT_PLC_PORT = "0";
        public string GW_DX_TYPE = "";
        public string GW_DY1_TYPE = "";
        public string GW_DY2_TYPE = "";
        public string GW_GRAB_NUM = "";
        public string ALARM_SOUND = "";
        public string AUTO_DOWN = "";
        public string EMER_STOP = "";
        public string VER_CHEK = "";

        public string strErrMsg = "";
        private string strDbCmd = "";

        public string EQP_CD = "";         // 설비코드     
        public string PROB_STATUS = "";     //설비상태      
        public string HNDL_MODE = "";       //핸들링모드 
        public string CRN_CVRING_INDEC_TP = "";        //원둘레검지모드 코일방출시 C/RING (A : CONTACT, I : INERTIA)
        public string CRN_CSW_INDEC_TP = "";           //센터홀검지모드 코일방출시 CSW (A : CONTACT, I : INERTIA)
        /// <summary>
        /// Revision values default to "0" and the request and mode fields to "2" or "M", so a
        /// missing TB_EQP_INFO row leaves these defaults rather than empty strings.
        /// </summary>
        public string CVRING_REVISE = "0"; //C/Ring 보정값
        public string CSW_REVISE = "0";    //CSW 보정값
        public string HEIT_REVISE = "0";   //Height 보정값
        public string CRN_OP_DIR = "";    //작업방향   A : ALL     T : TOP    B : BOTTOM
        public string UP_REQ_STATUS = "2"; //코일상차요청상태 0 : NOMAL 2 : DONE
        public string RES_DOWN_STATUS = "2"; //코일하차요청상태 0 : NOMAL 2 : DONE
        public string CR_UP_DN_MODE = "M"; //작업모드    A : AUTO M : MANUAL 

        /// <summary>
        /// Fixed at 10 slots: an eleventh row from the IL query or the car query throws
        /// IndexOutOfRangeException, which the catch in Req_InitInfo reports as a failed DB
        /// connection.
        /// </summary>
        public string[] IL_EQP_CD = new string[10];
        public string[] IL_STATUS = new string[10];
        public string[] CROSS_CRD_START = new string[10];
        public string[] CROSS_CRD_END = new string[10];
        public string[] CROSS_CRD_OFFSET = new string[10];
        public string[] FORWARD_CRD_START = new string[10];
        public string[] FORWARD_CRD_END = new string[10];
        public string[] FORWARD_CRD_OFFSET = new string[10];
        public string[] mach_name = new string[10];
        public string[] btnMach_name = new string[10];

        public string[] TR_EQP_CD = new string[10];

        /// <summary>
        /// Result of the last Req_InitInfo call, also returned by it.
        /// </summary>
        public bool state;

        public string svrDateTime = "";
        public string strDate = "";
        public string strTime = "";

        public string MAX_CROSS_CRD = "";
        public string MAX_FORWARD_CRD = "";

        /// <summary>
        /// Number of filled slots in the IL arrays and in TR_EQP_CD; entries at or beyond these
        /// counts hold whatever was there before.
        /// </summary>
        public int ILNum;
        public int ILCarNum;
               
        
        
        #region 초기정보 읽기를 위한 DB 접속 bool Req_InitInfo(string strServerIp)
        //*********************************************************************************
        // 메소드명 :  Req_InitInfo()
        // 매개변수 :   
        // 내        용 :  DB Server에 접속
        // 작 업 자 : 
        // 작업부문 : CLTS
        // 생 성 일 : 
        // 갱 신 일 : 
        //*********************************************************************************
        /// <summary>
        /// 초기정보 읽기를 위한 DB 접속
        /// </summary>
        /// <returns></returns>
        public bool Req_InitInfo(string strServerIp)
        {        
           string  ip_address;
           // Compared with the first three characters of each address, so it must be exactly three
           // characters long to match. A null setting never matches and ends in the catch below.
           string  ip_part = System.Configuration.ConfigurationManager.AppSettings["PC_IP_PART"];
           int     i = 0;


            #region ip_address를 추출한다.
            //------------------------------------------------------
            // ip_address를 추출한다.
            //------------------------------------------------------

            ip_address = System.Net.Dns.Resolve(System.Net.Dns.GetHostName()).AddressList[0].ToString();

            try
            {
                // Walks AddressList from index 1 onward until an address starts with ip_part.
                // Running past the end throws IndexOutOfRangeException, which the catch turns into
                // the not-registered message and a false result.
                while (ip_address.Substring(0, 3) != ip_part)
                {
                    i = i + 1;
                    ip_address = System.Net.Dns.Resolve(System.Net.Dns.GetHostName()).AddressList[i].ToString();
                }
            }
            catch
            {
                MessageBox.Show("컴퓨터 IP가 등록되 있지 않습니다");
                state = false;
                return state;
            }
            #endregion


            #region DB server에 접속
            //------------------------------------------------------
            // DB server에 접속
            //------------------------------------------------------

            string w_constr = "User ID="
                                + "CLTS"
                                + ";Password="
                                + "YOUR_DB_PASSWORD"
                                + ";Data Source="
                                + "(DESCRIPTION =(ADDRESS = (PROTOCOL = TCP)(HOST = " + strServerIp + ")(PORT = 1521))(CONNECT_DATA =(SERVER = DEDICATED)(SERVICE_NAME = ORA10G)))";

            // Only the host comes from strServerIp; port 1521 and the service name are fixed in
            // the connection string.
            OracleConnection con = new OracleConnection(w_constr);
            OracleCommand cmd;
            OracleDataReader dr;

            try
            {
                // If Open fails, control also lands in the outer catch, which shows two message
                // boxes and returns false.
                con.Open();

                cmd = new OracleCommand();
                cmd.Connection = con;
                
                #region TB_CLTS
                //----------------------------------------------------------
                //  1. 장비에 대한 초기 정보
                //----------------------------------------------------------
                
                cmd.CommandText = "Select * from COIL.TB_CLTS where CR_IP = :CR_IP";
                cmd.Parameters.Clear();
                // Bound by name and keyed by the local address chosen above.
                cmd.Parameters.AddWithValue("CR_IP", ip_address);

                dr = cmd.ExecuteReader();

                // If several rows match, each overwrites the fields, so the last row read wins.
                while (dr.Read())
                {
                    CR_IP = dr["CR_IP"].ToString();                         // CR IP
                    CR_ID = dr["CR_ID"].ToString();                         // CR CRD
                    CR_NAME = dr["CR_NAME"].ToString();                     // CR 설비코드
                    L2_IP = dr["L2_IP"].ToString();                         // L2 IP
                    L2_PORT = dr["L2_PORT"].ToString();                     // L2 PORT

                    GW_TYPE = dr["GW_TYPE"].ToString();                     // GW_TYPE
                    GW_NAME = dr["GW_NAME"].ToString();                     // GW name
                    GW_IP = dr["GW_IP"].ToString();                         // GW IP
                    GW_DX_PORT = dr["GW_DX_PORT"].ToString();               // GW DX PORT
                    GW_DY1_PORT = dr["GW_DY1_PORT"].ToString();             // GW DY1 PORT
                    GW_DY2_PORT = dr["GW_DY2_PORT"].ToString();             // GW DY2 PORT
                    GW_DZ1_PORT = dr["GW_DZ1_PORT"].ToString();             // GW DZ1 PORT
                    GW_DZ2_PORT = dr["GW_DZ2_PORT"].ToString();             // GW DZ2 PORT
                    GW_DIO_PORT = dr["GW_DIO_PORT"].ToString();             // GW DIO PORT
                    GW_HEIGHT_NUM = dr["GW_HEIGHT_NUM"].ToString();         // Height 센서 접속 PLC 개수
                    GW_HEIGHT_PLC = dr["GW_HEIGHT_PLC"].ToString();         // SICK LASER(HSH/DYH/DYL) or MITSUBISH PLC(HSC/DYC)
                    GW_HEIGHT_PLC_IP = dr["GW_HEIGHT_PLC_IP"].ToString();   // Height 센서 PLC IP
                    GW_HEIGHT_PLC_PORT = dr["GW_HEIGHT_PLC_PORT"].ToString();// Height 센서 PLC PORT
                    GW_DX_TYPE = dr["GW_DX_TYPE"].ToString();               // GW_DX_TYPE 
                    GW_DY1_TYPE = dr["GW_DY1_TYPE"].ToString();             // GW_DY1_TYPE
                    GW_DY2_TYPE = dr["GW_DY2_TYPE"].ToString();             // GW_DY2_TYPE
                    GW_GRAB_NUM = dr["GW_GRAB_NUM"].ToString();             // RTVS Grabber number
                    ALARM_SOUND = dr["ALARM_SOUND"].ToString();             // Alarm 발생할 경우 사운드 켬-1, 끔-0
                    AUTO_DOWN = dr["AUTO_DOWN"].ToString();                 // Auto 하강 모드 켬-a, 끔-m
                    EMER_STOP = dr["EMER_STOP"].ToString();                 // Emer 발생으로 통신 파싱할 경우 정지 켬-1, 끔-0
                    VER_CHEK = dr["VER_CHEK"].ToString();                   // Version Check '-' Start - Manual - Auto - end
                } //while
                dr.Close();

                // An empty CR_NAME means no row matched; the connection is closed before the
                // message box so it is not held open while the dialog waits.
                if (CR_NAME.Length == 0) // 데이터가 없는 경우
                {
                    state = false;
                    con.Close();
                    MessageBox.Show("TB_CLTS에 초기정보가 없습니다.");
                    return state;
                }

                // One particular crane address is mapped to a fixed CR_NAME, overriding the table
                // value; every later query is keyed by this name.
                if (CR_IP == "172.29.72.51")
                {
                    CR_NAME = "HFCRF2";
                }
                #endregion

                //----------------------------------------------------------
                //  설비 Position 정보 Set
                //----------------------------------------------------------

                #region TB_EQP_INFO

                strDbCmd = "Select * from COIL.TB_EQP_INFO where EQP_CD = :CR_NAME";

                cmd.CommandText = strDbCmd;
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("CR_NAME", CR_NAME);
                dr = cmd.ExecuteReader();
                // Same last-row-wins rule. With no row, EQP_CD stays empty and the car-rail query
                // below is keyed by an empty code.
                while (dr.Read())
                {
                    EQP_CD = dr["EQP_CD"].ToString();        // 설비코드                           
                    PROB_STATUS = dr["PROB_STATUS"].ToString();        // 설비상태                     
                    HNDL_MODE = dr["HNDL_MODE"].ToString();         // 핸들링모드                       
                    CRN_CVRING_INDEC_TP = dr["CRN_CVRING_INDEC_TP"].ToString();   // 원둘레검지모드 코일방출시 C/RING (A : CONTACT, I : INERTIA)
                    CRN_CSW_INDEC_TP = dr["CRN_CSW_INDEC_TP"].ToString();        // 센터홀검지모드 코일방출시 CSW (A : CONTACT, I : INERTIA)
                    CVRING_REVISE = dr["CVRING_REVISE"].ToString();        // C/Ring 보정값       
                    CSW_REVISE = dr["CSW_REVISE"].ToString();        // CSW 보정값      
                    HEIT_REVISE = dr["HEIT_REVISE"].ToString();        // Height 보정값      
                    CRN_OP_DIR = dr["CRN_OP_DIR"].ToString();        // 작업방향   A : ALL     T : TOP    B : BOTTOM            
                    UP_REQ_STATUS = dr["UP_REQ_STATUS"].ToString();        // 코일상차요청상태 0 : NOMAL 2 : DONE    
                    RES_DOWN_STATUS = dr["RES_DOWN_STATUS"].ToString();        // 코일하차요청상태 0 : NOMAL 2 : DONE 
                    CR_UP_DN_MODE = dr["CR_UP_DN_MODE"].ToString();        // 작업모드    A : AUTO M : MANUAL
                }//while
                dr.Close();

                // DECODE returns EQUP.IL_STATUS when TC_CURR_LOC equals the second character of
                // OHC_EQP_CD, or when TC_CURR_LOC is null, because NVL then substitutes that
                // character; any other location yields 'R'. For example, a code with second
                // character 'B' and a current location of 'C' gives 'R'.
                strDbCmd = " SELECT"
                          + "	INIT.OHC_EQP_CD, INIT.IL_EQP_CD, INIT.CROSS_CRD_START, INIT.CROSS_CRD_END "
                          + "	, INIT.CROSS_CRD_OFFSET, INIT.FORWARD_CRD_START, INIT.FORWARD_CRD_END, INIT.FORWARD_CRD_OFFSET"
                          + "	, DECODE(NVL(EQUP.TC_CURR_LOC,SUBSTR(INIT.OHC_EQP_CD,2,1)),SUBSTR(INIT.OHC_EQP_CD,2,1),EQUP.IL_STATUS,'R') IL_STATUS"
                          + " FROM"
                          + "	COIL.TB_EQP_INFO       EQUP"
                          + "	, COIL.TB_OHC_INIT_INFO  INIT"
                          + " WHERE"
                          + "	EQUP.EQP_CD     = INIT.IL_EQP_CD "
                          + "	AND INIT.OHC_EQP_CD = :CR_NAME"
                          + "	AND EQUP.DATA_END_F = 'N' AND INIT.DATA_END_F = 'N' "
                          + " ORDER BY"
                          + "	INIT.OHC_EQP_CD , INIT.IL_EQP_CD ";

                cmd.CommandText = strDbCmd;
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("CR_NAME", CR_NAME);
                dr = cmd.ExecuteReader();
                // ILNum is both the write index and the row count. It is reset so a repeated call
                // overwrites from slot 0; slots past the new count keep earlier values.
                ILNum = 0;
                while (dr.Read())
                {
                    IL_EQP_CD[ILNum] = dr["IL_EQP_CD"].ToString();
                    IL_STATUS[ILNum] = dr["IL_STATUS"].ToString();
                    CROSS_CRD_START[ILNum] = dr["CROSS_CRD_START"].ToString();
                    CROSS_CRD_END[ILNum] = dr["CROSS_CRD_END"].ToString();
                    CROSS_CRD_OFFSET[ILNum] = dr["CROSS_CRD_OFFSET"].ToString();
                    FORWARD_CRD_START[ILNum] = dr["FORWARD_CRD_START"].ToString();
                    FORWARD_CRD_END[ILNum] = dr["FORWARD_CRD_END"].ToString();
                    FORWARD_CRD_OFFSET[ILNum] = dr["FORWARD_CRD_OFFSET"].ToString();
                    ILNum++;
                }//while
                dr.Close();

                #endregion                

                //----------------------------------------------------------
                //  CAR 레일 설비 Position 정보 Set
                //----------------------------------------------------------

                #region TB_EMG_TR_INFO

                cmd.CommandText =
                    "Select TR_EQP_CD from COIL.TB_EMG_TR_INFO where OHC_EQP_CD = :EQP_CD";
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("EQP_CD", EQP_CD);

                dr = cmd.ExecuteReader();

                // Counts car-rail rows the same way ILNum counts IL rows, sharing the 10-slot
                // limit.
                ILCarNum = 0;

                while (dr.Read())
                {
                    TR_EQP_CD[ILCarNum] = dr["TR_EQP_CD"].ToString();   // 이동대차 설비코드
                    ILCarNum++;
                }//while
                dr.Close();
                #endregion

                #region TB_BAY_INFO
                cmd.CommandText = "Select * from COIL.TB_BAY_INFO where BAY_GP = :BAY_GP";
                cmd.Parameters.Clear();
                // The bay group is the second character of CR_NAME, so "ABCD" gives "B"; a
                // one-character CR_NAME throws ArgumentOutOfRangeException into the catch.
                cmd.Parameters.AddWithValue("BAY_GP", CR_NAME.Substring(1, 1));
                dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    MAX_CROSS_CRD = dr["MAX_CROSS_CRD"].ToString();
                    MAX_FORWARD_CRD = dr["MAX_FORWARD_CRD"].ToString();
                }
                dr.Close();
                #endregion

                #region TB_SYS_CONTS_MST
                //----------------------------------------------------------
                //  서버 일시 조회
                //----------------------------------------------------------
                cmd.CommandText = "Select TO_CHAR(SYSDATE, 'YYYYMMDDHH24MISS') from DUAL";
                cmd.Parameters.Clear();

                // The server's clock comes back as a 14-character YYYYMMDDHH24MISS string.
                dr = cmd.ExecuteReader();

                while (dr.Read())
                {
                    svrDateTime = dr[0].ToString();
                }
                dr.Close();

                // strDate is the first 8 characters (YYYYMMDD) and strTime the last 6 (HH24MISS).
                // If no row came back, svrDateTime keeps its earlier value; when that is empty,
                // Substring throws into the catch.
                strDate = svrDateTime.Substring(0, 8);
                strTime = svrDateTime.Remove(0, svrDateTime.Length - 6);

                #endregion

                // The connection is closed on success here and in the catch on failure; the early
                // return for a missing TB_CLTS row closes it itself.
                con.Close();

                state = true;
            }
            catch (Exception ex)
            {
                // Any failure above ends here, including array overflows and Substring errors. The
                // remaining queries are skipped, and fields already set keep their new values.
                strErrMsg = ex.ToString();
                state = false;
                con.Close();
                MessageBox.Show("서버 db 접속 실패");
                MessageBox.Show(strErrMsg);
            }
            #endregion

            // true only when every query completed, with any rows they returned already copied
            // into the fields.
            return (state);
        }        
        #endregion
    }
}
