/*
 * 서버(YHPCS01~06) 수신 전문. SocketClient 가 넘긴 프레임 바이트를 CopyToStructure 가
 * Marshal.PtrToStructure 로 TcRcvX 에 채우고, EditRcvX.TcEdit 가 화면이 읽는 값으로 바꾼다.
 * 프레임은 공통 헤더 30자리(전문ID 7, 일자 10, 시간 8, 송신시스템 1, 본문길이 4) 뒤에 본문이 오며,
 * 본문의 첫 6자리는 크레인 설비코드(EQP_CD)다. strX 는 앞뒤 공백을 지운 문자, intX/dblX 는 숫자다.
 */
using System;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Text;

namespace CLTS
{
    #region 수신 전문 구조체
    /// <summary>
    /// 공통 헤더(30)와 설비코드(6)
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class TcRcvHead
    {
        /// <summary>
        /// With Pack=1 and sequential layout, the six header arrays take 7+10+8+1+4+6 = 36 bytes
        /// and sit one after another with no padding, so each derived message's own fields start at
        /// byte 36 of the frame.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)]  public byte[] MSG_ID;     //전문 ID
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)] public byte[] RISE_DATE;  //전송일자
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]  public byte[] RISE_TIME;  //전송시간
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]  public byte[] SYSTEM;     //송신시스템
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]  public byte[] LEN;        //전문데이터 길이
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]  public byte[] EQP_CD;     //설비코드
    }

    /// <summary>
    /// YHPCS01 작업지시
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class TcRcvJisi : TcRcvHead
    {
        /// <summary>
        /// The body fields from here to NEXT_DOWN_LOAD_LOC add up to 246 bytes, so the whole
        /// TcRcvJisi layout is 36 + 246 = 282 bytes; changing any SizeConst shifts every later
        /// field.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]  public byte[] OP_TP;              //작업구분 1:권상 2,3:권하 4:완료 C:대기
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]  public byte[] SCHE_CD;            //작업번호
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)] public byte[] SCHE_NAME;          //작업명
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 18)] public byte[] CR_OP_INDI_ID;      //작업지시 ID
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)] public byte[] MATL_NO;            //코일번호
        /// <summary>
        /// MAT_THK and MAT_WTH go through Dbl, so a decimal point is kept (" 1.20 " gives 1.2),
        /// while OUT_DIA and MAT_WGT go through Int, where the same text would give 0.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]  public byte[] MAT_THK;            //두께
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]  public byte[] MAT_WTH;            //폭
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]  public byte[] OUT_DIA;            //외경
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]  public byte[] MAT_WGT;            //중량
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]  public byte[] UP_LOAD_LOC;        //권상 위치
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]  public byte[] UP_DAN;             //권상 단
        /// <summary>
        /// Coordinates and tolerances are parsed with NumberStyles.Integer, so leading zeros and
        /// one leading sign are accepted: "0012345" gives 12345 and "-0012" gives -12.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)]  public byte[] UP_CVRING_ALW;      //권상 주행 좌표
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]  public byte[] UP_CSW_ALW;         //권상 횡행 좌표
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]  public byte[] UP_HEIT;            //권상 높이
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]  public byte[] UP_CVRING_ALW_MAX;  //권상 주행 허용 +
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]  public byte[] UP_CVRING_ALW_MIN;  //권상 주행 허용 -
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]  public byte[] UP_CSW_ALW_MAX;     //권상 횡행 허용 +
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]  public byte[] UP_CSW_ALW_MIN;     //권상 횡행 허용 -
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]  public byte[] UP_HEIT_ALW_MAX;    //권상 높이 허용 +
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]  public byte[] UP_HEIT_ALW_MIN;    //권상 높이 허용 -
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]  public byte[] DOWN_LOAD_LOC;      //권하 위치
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]  public byte[] DOWN_DAN;           //권하 단
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)]  public byte[] DOWN_CVRING_ALW;    //권하 주행 좌표
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]  public byte[] DOWN_CSW_ALW;       //권하 횡행 좌표
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]  public byte[] DOWN_HEIT;          //권하 높이
        /// <summary>
        /// These six unlabelled fields are the lowering-side tolerances, in the same MAX/MIN order
        /// as the hoist side above; EditRcvJisi reads them in this order.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]  public byte[] DOWN_CVRING_ALW_MAX;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]  public byte[] DOWN_CVRING_ALW_MIN;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]  public byte[] DOWN_CSW_ALW_MAX;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]  public byte[] DOWN_CSW_ALW_MIN;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]  public byte[] DOWN_HEIT_ALW_MAX;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]  public byte[] DOWN_HEIT_ALW_MIN;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]  public byte[] CAR_NO;             //대차번호
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]  public byte[] CAR_ORD_SHT;        //대차 지시매수
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]  public byte[] CAR_REM_SHT;        //대차 잔여매수
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)] public byte[] NEXT_SCHE_NAME;     //다음 작업명
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)] public byte[] NEXT_MATL_NO;       //다음 코일번호
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]  public byte[] NEXT_UP_LOAD_LOC;   //다음 권상 위치
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]  public byte[] NEXT_DOWN_LOAD_LOC; //다음 권하 위치
    }

    /// <summary>
    /// YHPCS02 초기정보 (설비코드만)
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class TcRcvInit : TcRcvHead
    {
    }

    /// <summary>
    /// YHPCS03 크레인 응답
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class TcRcvInfo : TcRcvHead
    {
        /// <summary>
        /// The three body fields make TcRcvInfo 36 + 65 = 101 bytes. RESULT_CD is kept as a string
        /// by EditRcvInfo, so a normal result compares as "0000", not as the number 0.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]  public byte[] RESULT_CLS;  //응답구분 U,D,F,R,M,J,B,E
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]  public byte[] RESULT_CD;   //결과코드 0000:정상
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 60)] public byte[] MSG;         //메세지
    }

    /// <summary>
    /// YHPCS04 설비 인터락 상태
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class TcRcvStat : TcRcvHead
    {
        /// <summary>
        /// The three body fields make TcRcvStat 44 bytes in total; all three are kept as trimmed
        /// strings.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]  public byte[] IL_EQP_CD;   //인터락 설비코드
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]  public byte[] LOCK_CODE;   //L:설정 R:해제
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]  public byte[] IL_STATUS;   //Y:처리 N:불가
    }

    /// <summary>
    /// YHPCS05 대차 상태
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class TcRcvStatCar : TcRcvHead
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]  public byte[] TR_EQP_CD;   //대차 설비코드
    }

    /// <summary>
    /// YHPCS06 스케쥴 목록: (작업구분 1 + 건수 3) x 12
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class TcRcvSch : TcRcvHead
    {
        /// <summary>
        /// The 48 bytes are 12 entries of 4 bytes: entry i has its flag at offset i*4 and its
        /// 3-digit count at i*4+1 to i*4+3. For example, entry 2 uses byte 8 for the flag and bytes
        /// 9 to 11 for the count.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 48)] public byte[] SCH_LIST;
    }

    /// <summary>
    /// SB 무선 PLC 수신 (아직 읽는 곳 없음)
    /// </summary>
    public class TcRcvPlc
    {
    }
    #endregion

    #region 수신 전문 편집
    /// <summary>
    /// 바이트 필드를 문자/숫자로 바꾼다. 숫자가 아닌 값은 0 이다.
    /// </summary>
    public class EditRcv
    {
        /// <summary>
        /// Every TcEdit overload refills this from the header's one-byte SYSTEM field, and TcClear
        /// resets it.
        /// </summary>
        public string strSystem = "";

        /// <summary>
        /// Decodes with Encoding.Default and trims surrounding whitespace, so an all-blank field
        /// becomes "". The array must be non-null, because GetString throws ArgumentNullException
        /// on null.
        /// </summary>
        protected static string Str(byte[] field)
        {
            return Encoding.Default.GetString(field).Trim();
        }

        /// <summary>
        /// The TryParse result is ignored: when parsing fails, the out value is 0. A blank field,
        /// "12A", "1.5" or a number above int.MaxValue therefore all give 0, the same as a real
        /// zero. "  0150" gives 150.
        /// </summary>
        protected static int Int(byte[] field)
        {
            int value;
            int.TryParse(Str(field), NumberStyles.Integer, CultureInfo.InvariantCulture, out value);
            return value;
        }

        /// <summary>
        /// Float style accepts a sign, a decimal point and an exponent. Invariant culture fixes '.'
        /// as the separator on any PC locale, so "12.5" gives 12.5 while "12,5" fails and gives 0.
        /// </summary>
        protected static double Dbl(byte[] field)
        {
            double value;
            double.TryParse(Str(field), NumberStyles.Float, CultureInfo.InvariantCulture, out value);
            return value;
        }

        /// <summary>
        /// Each derived editor's typed TcEdit overload calls this first, so strSystem always
        /// matches the same frame as the body fields.
        /// </summary>
        protected void TcEdit(TcRcvHead tc)
        {
            strSystem = Str(tc.SYSTEM);
        }

        /// <summary>
        /// Each override calls this base first and then resets its own fields.
        /// </summary>
        public virtual void TcClear()
        {
            strSystem = "";
        }
    }

    public class EditRcvJisi : EditRcv
    {
        /// <summary>
        /// Unlike the other editors, these fields have no initialisers, so the strings are null and
        /// the numbers are 0 until the first TcEdit or TcClear.
        /// </summary>
        public string strOP_TP, strSCHE_CD, strSCHE_NAME, strCR_OP_INDI_ID, strMATL_NO;
        public double dblMAT_THK, dblMAT_WTH;
        public int intOUT_DIA, intMAT_WGT;
        public string strUP_LOAD_LOC, strUP_DAN;
        public int intUP_CVRING_ALW, intUP_CSW_ALW, intUP_HEIT;
        public int intUP_CVRING_ALW_MAX, intUP_CVRING_ALW_MIN, intUP_CSW_ALW_MAX, intUP_CSW_ALW_MIN, intUP_HEIT_ALW_MAX, intUP_HEIT_ALW_MIN;
        public string strDOWN_LOAD_LOC, strDOWN_DAN;
        public int intDOWN_CVRING_ALW, intDOWN_CSW_ALW, intDOWN_HEIT;
        public int intDOWN_CVRING_ALW_MAX, intDOWN_CVRING_ALW_MIN, intDOWN_CSW_ALW_MAX, intDOWN_CSW_ALW_MIN, intDOWN_HEIT_ALW_MAX, intDOWN_HEIT_ALW_MIN;
        public string strCAR_NO;
        public int intCAR_ORD_SHT, intCAR_REM_SHT;
        public string strNEXT_SCHE_NAME, strNEXT_MATL_NO, strNEXT_UP_LOAD_LOC, strNEXT_DOWN_LOAD_LOC;

        /// <summary>
        /// Each field is converted on its own line, so a malformed numeric field becomes 0 without
        /// stopping the fields after it.
        /// </summary>
        public void TcEdit(TcRcvJisi tc)
        {
            base.TcEdit(tc);
            strOP_TP = Str(tc.OP_TP);
            strSCHE_CD = Str(tc.SCHE_CD);
            strSCHE_NAME = Str(tc.SCHE_NAME);
            strCR_OP_INDI_ID = Str(tc.CR_OP_INDI_ID);
            strMATL_NO = Str(tc.MATL_NO);
            dblMAT_THK = Dbl(tc.MAT_THK);
            dblMAT_WTH = Dbl(tc.MAT_WTH);
            intOUT_DIA = Int(tc.OUT_DIA);
            intMAT_WGT = Int(tc.MAT_WGT);
            strUP_LOAD_LOC = Str(tc.UP_LOAD_LOC);
            strUP_DAN = Str(tc.UP_DAN);
            intUP_CVRING_ALW = Int(tc.UP_CVRING_ALW);
            intUP_CSW_ALW = Int(tc.UP_CSW_ALW);
            intUP_HEIT = Int(tc.UP_HEIT);
            intUP_CVRING_ALW_MAX = Int(tc.UP_CVRING_ALW_MAX);
            intUP_CVRING_ALW_MIN = Int(tc.UP_CVRING_ALW_MIN);
            intUP_CSW_ALW_MAX = Int(tc.UP_CSW_ALW_MAX);
            intUP_CSW_ALW_MIN = Int(tc.UP_CSW_ALW_MIN);
            intUP_HEIT_ALW_MAX = Int(tc.UP_HEIT_ALW_MAX);
            intUP_HEIT_ALW_MIN = Int(tc.UP_HEIT_ALW_MIN);
            strDOWN_LOAD_LOC = Str(tc.DOWN_LOAD_LOC);
            strDOWN_DAN = Str(tc.DOWN_DAN);
            intDOWN_CVRING_ALW = Int(tc.DOWN_CVRING_ALW);
            intDOWN_CSW_ALW = Int(tc.DOWN_CSW_ALW);
            intDOWN_HEIT = Int(tc.DOWN_HEIT);
            intDOWN_CVRING_ALW_MAX = Int(tc.DOWN_CVRING_ALW_MAX);
            intDOWN_CVRING_ALW_MIN = Int(tc.DOWN_CVRING_ALW_MIN);
            intDOWN_CSW_ALW_MAX = Int(tc.DOWN_CSW_ALW_MAX);
            intDOWN_CSW_ALW_MIN = Int(tc.DOWN_CSW_ALW_MIN);
            intDOWN_HEIT_ALW_MAX = Int(tc.DOWN_HEIT_ALW_MAX);
            intDOWN_HEIT_ALW_MIN = Int(tc.DOWN_HEIT_ALW_MIN);
            strCAR_NO = Str(tc.CAR_NO);
            intCAR_ORD_SHT = Int(tc.CAR_ORD_SHT);
            intCAR_REM_SHT = Int(tc.CAR_REM_SHT);
            strNEXT_SCHE_NAME = Str(tc.NEXT_SCHE_NAME);
            strNEXT_MATL_NO = Str(tc.NEXT_MATL_NO);
            strNEXT_UP_LOAD_LOC = Str(tc.NEXT_UP_LOAD_LOC);
            strNEXT_DOWN_LOAD_LOC = Str(tc.NEXT_DOWN_LOAD_LOC);
        }

        /// <summary>
        /// Resets every field to "" or 0, so a reader sees blanks instead of the previous work
        /// order.
        /// </summary>
        public override void TcClear()
        {
            base.TcClear();
            strOP_TP = strSCHE_CD = strSCHE_NAME = strCR_OP_INDI_ID = strMATL_NO = "";
            dblMAT_THK = dblMAT_WTH = 0;
            intOUT_DIA = intMAT_WGT = 0;
            strUP_LOAD_LOC = strUP_DAN = strDOWN_LOAD_LOC = strDOWN_DAN = "";
            intUP_CVRING_ALW = intUP_CSW_ALW = intUP_HEIT = 0;
            intUP_CVRING_ALW_MAX = intUP_CVRING_ALW_MIN = intUP_CSW_ALW_MAX = intUP_CSW_ALW_MIN = intUP_HEIT_ALW_MAX = intUP_HEIT_ALW_MIN = 0;
            intDOWN_CVRING_ALW = intDOWN_CSW_ALW = intDOWN_HEIT = 0;
            intDOWN_CVRING_ALW_MAX = intDOWN_CVRING_ALW_MIN = intDOWN_CSW_ALW_MAX = intDOWN_CSW_ALW_MIN = intDOWN_HEIT_ALW_MAX = intDOWN_HEIT_ALW_MIN = 0;
            strCAR_NO = "";
            intCAR_ORD_SHT = intCAR_REM_SHT = 0;
            strNEXT_SCHE_NAME = strNEXT_MATL_NO = strNEXT_UP_LOAD_LOC = strNEXT_DOWN_LOAD_LOC = "";
        }
    }

    /// <summary>
    /// TcRcvInit adds no fields, so only strSystem is filled; with no TcClear override, the base
    /// method clears it.
    /// </summary>
    public class EditRcvInit : EditRcv
    {
        public void TcEdit(TcRcvInit tc)
        {
            base.TcEdit(tc);
        }
    }

    public class EditRcvInfo : EditRcv
    {
        /// <summary>
        /// These start as "" so they can be read before the first message arrives.
        /// </summary>
        public string strRESULT_CLS = "", strRESULT_CD = "", strMSG = "";

        public void TcEdit(TcRcvInfo tc)
        {
            base.TcEdit(tc);
            strRESULT_CLS = Str(tc.RESULT_CLS);
            strRESULT_CD = Str(tc.RESULT_CD);
            strMSG = Str(tc.MSG);
        }

        public override void TcClear()
        {
            base.TcClear();
            strRESULT_CLS = strRESULT_CD = strMSG = "";
        }
    }

    public class EditRcvStat : EditRcv
    {
        /// <summary>
        /// These start as "" so they can be read before the first message arrives; each holds the
        /// trimmed one- or six-character field.
        /// </summary>
        public string strIL_EQP_CD = "", strLOCK_CODE = "", strIL_STATUS = "";

        public void TcEdit(TcRcvStat tc)
        {
            base.TcEdit(tc);
            strIL_EQP_CD = Str(tc.IL_EQP_CD);
            strLOCK_CODE = Str(tc.LOCK_CODE);
            strIL_STATUS = Str(tc.IL_STATUS);
        }

        public override void TcClear()
        {
            base.TcClear();
            strIL_EQP_CD = strLOCK_CODE = strIL_STATUS = "";
        }
    }

    public class EditRcvStatCar : EditRcv
    {
        /// <summary>
        /// Starts as "" and is replaced by the trimmed six-byte field on every TcEdit.
        /// </summary>
        public string strTR_EQP_CD = "";

        public void TcEdit(TcRcvStatCar tc)
        {
            base.TcEdit(tc);
            strTR_EQP_CD = Str(tc.TR_EQP_CD);
        }

        public override void TcClear()
        {
            base.TcClear();
            strTR_EQP_CD = "";
        }
    }

    /// <summary>
    /// 작업구분은 공백을 지우지 않는다: 공백 한 자리(" ")가 목록의 끝이다.
    /// </summary>
    public class EditRcvSch : EditRcv
    {
        /// <summary>
        /// Both arrays have 12 slots, one per 4-byte entry of SCH_LIST; their elements are null
        /// until TcEdit or TcClear runs.
        /// </summary>
        public string[] strSCH_FLAG = new string[12];
        public string[] strSCH_CNT = new string[12];

        public void TcEdit(TcRcvSch tc)
        {
            base.TcEdit(tc);
            // The list is decoded once and then sliced by character index. This matches the byte
            // offsets only while each byte decodes to exactly one character.
            string strList = Encoding.Default.GetString(tc.SCH_LIST);
            for (int i = 0; i < 12; i++)
            {
                // The flag is deliberately not trimmed, so a blank entry stays " " instead of
                // becoming "".
                strSCH_FLAG[i] = strList.Substring(i * 4, 1);
                // The count is trimmed and kept as a string: "  5" becomes "5", and a blank count
                // becomes "".
                strSCH_CNT[i] = strList.Substring(i * 4 + 1, 3).Trim();
            }
        }

        public override void TcClear()
        {
            base.TcClear();
            for (int i = 0; i < 12; i++)
            {
                // Setting " " matches an untrimmed blank flag, so a cleared list reads as one that
                // ends at entry 0.
                strSCH_FLAG[i] = " ";
                strSCH_CNT[i] = "";
            }
        }
    }

    /// <summary>
    /// SB 무선 PLC 상태 편집 (아직 읽는 곳 없음)
    /// </summary>
    public class EditRcvPlc
    {
    }
    #endregion
}
