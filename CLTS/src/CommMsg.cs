/*
 * Builds the fixed-width text messages that the screen sends for equipment interlocks, status and
 * schedule requests, forced pick-up limits, manual cut approval and mill PLC setpoints. Each class
 * holds public string fields that the caller fills. TcEdit then pads every field to a fixed width
 * and puts a 70-character common header in front of the body; the header's length field is counted
 * from the body that was just built. TcClear sets every field back to "" so one instance can be
 * refilled and sent again. TcSndPlc is the exception: its message starts with only a 7-character
 * id. Padding never shortens a value, so a value longer than its width makes the message longer
 * and moves every later field.
 */
namespace CLTS
{
    /// <summary>
    /// 설비 제어신호 송신
    /// </summary>
    public class TcSndOnOff
    {
        #region Package 송신 Data
        //header 영역--------------------------------------------
        //전문 ID(7)
        public string strHeader         = "";

        //전송일자(10)
        public string strRiseDate       = "";

        //전송시간(8)
        public string strRiseTime       = "";

        //송신시스템(1)
        public string strSystem         = "";

        //전문데이터 길이(4)
        public string strLen            = "";

        //여유영역(40)
        public string strFiller         = "";

        //건너뜀 기능
        public string EQP_CD            = "";
        /// <summary>
        /// IL_EQP_CD and LOCK_CODE go into the body straight after EQP_CD, at widths 6 and 1.
        /// </summary>
        public string IL_EQP_CD         = "";
        public string LOCK_CODE         = "";
        #endregion Package 송신 Data

        /// <summary>
        /// Builds the body first, because the header's length field needs the body's length. The
        /// body is EQP_CD (6), IL_EQP_CD (6) and LOCK_CODE (1), 13 characters in all, so the
        /// finished message is 70 + 13 = 83 characters when every field fits its width.
        /// </summary>
        public string TcEdit()
        {
            string strPackage   = "";
            string strHeader    = "";

            #region 기능별 통신 Data 편집
            // PadRight left-aligns the value and fills with spaces, so "AB12" becomes "AB12  ". A
            // value of 7 or more characters is kept whole and widens the body.
            strPackage  += EQP_CD.PadRight(6);      // 전송대상기
            strPackage  += IL_EQP_CD.PadRight(6);
            strPackage  += LOCK_CODE.PadRight(1);
            #endregion 기능별 통신 Data 편집

            #region 공통 헤더 Data 편집
            strHeader   += this.strHeader.PadRight(7);  //전문ID
            strHeader   += strRiseDate.PadRight(10);    //송신일자
            strHeader   += strRiseTime.PadRight(8);     //송신시간
            strHeader   += strSystem.PadRight(1);       //송신시스템
            // The strLen field is overwritten from the body actually built, so any value the
            // caller set beforehand is ignored. After the call it still holds the unpadded length,
            // for example "13".
            strLen      =  strPackage.Length.ToString();
            // Zero-fills on the left to 4 digits, so "13" becomes "0013".
            strHeader   += strLen.PadLeft(4, '0');      //전문데이터 길이
            // PadLeft right-aligns the filler. An empty filler gives 40 spaces, which keeps the
            // header at 7+10+8+1+4+40 = 70 characters.
            strHeader   += strFiller.PadLeft(40);       //여유영역
            #endregion 공통 헤더 Data 편집

            // The header comes before the body, so a receiver finds the 4-digit length at offset
            // 26 and the body at offset 70.
            return strHeader+strPackage;
        }

        /// <summary>
        /// 속성값 초기화
        /// </summary>
        public void TcClear()
        {
            // Clears strLen as well. It is rebuilt on the next TcEdit anyway, but a reused
            // instance then shows no stale length in between.
            this.strHeader      = "";
            this.strRiseDate    = "";
            this.strRiseTime    = "";
            this.strSystem      = "";
            this.strLen         = "";
            this.strFiller      = "";

            this.EQP_CD     = "";
            this.IL_EQP_CD  = "";
            this.LOCK_CODE  = "";
        }
    }

    #region [ 설비 상태정보 요청 ]
    /// <summary>
    /// Same layout as TcSndOnOff: a 13-character body of two 6-character codes and a 1-character
    /// flag behind the 70-character header, 83 characters in total.
    /// </summary>
    public class TcSndStatRcv
    {
        #region Package 송신 Data
        //header 영역--------------------------------------------
        //전문 ID(7)
        public string strHeader         = "";

        //전송일자(10)
        public string strRiseDate       = "";

        //전송시간(8)
        public string strRiseTime       = "";

        //송신시스템(1)
        public string strSystem         = "";

        //전문데이터 길이(4)
        public string strLen            = "";

        //여유영역(40)
        public string strFiller         = "";

        public string strEQP_CD    = "";
        public string strIL_EQP_CD = "";
        public string strLOCK_CODE = "";
        #endregion Package 송신 Data

        /// <summary>
        /// The header fields are padded exactly as in the other message classes, so only the body
        /// layout differs between them.
        /// </summary>
        public string TcEdit()
        {
            string strPackage   = "";
            string strHeader    = "";

            #region 기능별 통신 Data 편집
            strPackage  += strEQP_CD.PadRight(6); 
            strPackage  += strIL_EQP_CD.PadRight(6);    //반제품 설비코드
            strPackage  += strLOCK_CODE.PadRight(1);
            #endregion 기능별 통신 Data 편집

            #region 공통 헤더 Data 편집
            strHeader   += this.strHeader.PadRight(7);  //전문ID
            strHeader   += strRiseDate.PadRight(10);    //송신일자
            strHeader   += strRiseTime.PadRight(8);     //송신시간
            strHeader   += strSystem.PadRight(1);       //송신시스템
            strLen      =  strPackage.Length.ToString();
            strHeader   += strLen.PadLeft(4, '0');      //전문데이터 길이
            strHeader   += strFiller.PadLeft(40);       //여유영역
            #endregion 공통 헤더 Data 편집

            return strHeader+strPackage;
        }

        /// <summary>
        /// 속성값 초기화
        /// </summary>
        public void TcClear()
        {
            this.strHeader      = "";
            this.strRiseDate    = "";
            this.strRiseTime    = "";
            this.strSystem      = "";
            this.strLen         = "";
            this.strFiller      = "";

            this.strEQP_CD      = "";
            this.strIL_EQP_CD   = "";
            this.strLOCK_CODE   = "";
        }
    }
    #endregion

    /// <summary>
    /// Same header rules as the other classes, with a 12-character body made of EQP_CD and
    /// TR_EQP_CD at 6 characters each, 82 characters in total.
    /// </summary>
    public class TcSndTcStop
    {
        public string strHeader = "";

        public string strRiseDate = "";

        public string strRiseTime = "";

        public string strSystem = "";

        public string strLen = "";

        public string strFiller = "";

        public string EQP_CD = "";

        public string TR_EQP_CD = "";

        public string TcEdit()
        {
            string strPackage = "";
            string strHeader = "";
            strPackage += EQP_CD.PadRight(6);
            strPackage += TR_EQP_CD.PadRight(6);
            strHeader += this.strHeader.PadRight(7);
            strHeader += this.strRiseDate.PadRight(10);
            strHeader += this.strRiseTime.PadRight(8);
            strHeader += this.strSystem.PadRight(1);
            // The length is taken from the body after both codes are added, so a longer TR_EQP_CD
            // also changes this count.
            this.strLen = strPackage.Length.ToString();
            strHeader += this.strLen.PadLeft(4, '0');
            strHeader += this.strFiller.PadLeft(40);
            return strHeader + strPackage;
        }

        public void TcClear()
        {
            this.strHeader = "";
            this.strRiseDate = "";
            this.strRiseTime = "";
            this.strSystem = "";
            this.strLen = "";
            this.strFiller = "";
            this.EQP_CD = "";
            this.TR_EQP_CD = "";
        }
    }

    #region [ 반송 압착 강제전송 ]
    /// <summary>
    /// Same header rules, with a 23-character body: a 6-character code and three zero-filled
    /// numbers of widths 7, 5 and 5. That makes 93 characters in total.
    /// </summary>
    public class TcSndPickUpForce
    {
        #region Package 송신 Data
        //header 영역--------------------------------------------
        //전문 ID(7)
        public string strHeader         = "";

        //전송일자(10)
        public string strRiseDate       = "";

        //전송시간(8)
        public string strRiseTime       = "";

        //송신시스템(1)
        public string strSystem         = "";

        //전문데이터 길이(4)
        public string strLen            = "";

        //여유영역(40)
        public string strFiller         = "";

        /// <summary>
        /// These four fields have no initializer, so they are null until they are assigned or
        /// TcClear runs. TcEdit calls Pad methods on them, so all four must be set before it is
        /// called.
        /// </summary>
        public string EQP_CD;
        public string UP_CVRING_ALW;
        public string UP_CSW_ALW;
        public string UP_HEIT;
        #endregion Package 송신 Data

        public string TcEdit()
        {
            string strPackage   = "";
            string strHeader    = "";

            #region 기능별 통신 Data 편집
            strPackage  += EQP_CD.PadRight(6);                      // 전송대상기
            // Numbers are right-aligned and zero-filled, so a weight of "1500" becomes "0001500"
            // and a width of "980" becomes "00980". Only digits keep the field numeric, because
            // the value is not checked.
            strPackage  += UP_CVRING_ALW.PadLeft(7, '0');           // 반송 허용 Coil 중량
            strPackage  += UP_CSW_ALW.PadLeft(5, '0');              // 반송 허용 Coil 폭
            strPackage  += UP_HEIT.PadLeft(5, '0');                 // 반송 허용 Coil 높이
            #endregion 기능별 통신 Data 편집

            #region 공통 헤더 Data 편집
            strHeader   += this.strHeader.PadRight(7);  //전문ID
            strHeader   += strRiseDate.PadRight(10);    //송신일자
            strHeader   += strRiseTime.PadRight(8);     //송신시간
            strHeader   += strSystem.PadRight(1);       //송신시스템
            // The count is 23 when every numeric value fits its width, which gives a length field
            // of "0023".
            strLen      =  strPackage.Length.ToString();
            strHeader   += strLen.PadLeft(4, '0');      //전문데이터 길이
            strHeader   += strFiller.PadLeft(40);       //여유영역
            #endregion 공통 헤더 Data 편집

            return strHeader+strPackage;
        }

        /// <summary>
        /// 속성값 초기화
        /// </summary>
        public void TcClear()
        {
            this.strHeader  = "";
            this.strRiseDate= "";
            this.strRiseTime= "";
            this.strSystem  = "";
            this.strLen     = "";
            this.strFiller  = "";

            this.EQP_CD     = "";
            this.UP_CVRING_ALW      = "";
            this.UP_CSW_ALW         = "";
            this.UP_HEIT            = "";

        }
    }
    #endregion

    #region [ 스케줄 정보 요청 ]
    /// <summary>
    /// A single-field request: a 6-character EQP_CD body behind the 70-character header, 76
    /// characters in total.
    /// </summary>
    public class TcSndSch
    {
        #region Package 송신 Data
        //header 영역--------------------------------------------
        //전문 ID(7)
        public string strHeader         = "";

        //전송일자(10)
        public string strRiseDate       = "";

        //전송시간(8)
        public string strRiseTime       = "";

        //송신시스템(1)
        public string strSystem         = "";

        //전문데이터 길이(4)
        public string strLen            = "";

        //여유영역(40)
        public string strFiller         = "";

        /// <summary>
        /// Null until assigned or cleared, and TcEdit calls PadRight on it, so it must be set
        /// before TcEdit.
        /// </summary>
        public string EQP_CD;

        #endregion Package 송신 Data

        public string TcEdit()
        {
            string strPackage   = "";
            string strHeader    = "";

            #region 기능별 통신 Data 편집
            strPackage  += EQP_CD.PadRight(6);       // 전송대상기
            #endregion 기능별 통신 Data 편집

            #region 공통 헤더 Data 편집
            strHeader   += this.strHeader.PadRight(7);  //전문ID
            strHeader   += strRiseDate.PadRight(10);    //송신일자
            strHeader   += strRiseTime.PadRight(8);     //송신시간
            strHeader   += strSystem.PadRight(1);       //송신시스템
            strLen      =  strPackage.Length.ToString();
            strHeader   += strLen.PadLeft(4, '0');      //전문데이터 길이
            strHeader   += strFiller.PadLeft(40);       //여유영역
            #endregion 공통 헤더 Data 편집

            return strHeader+strPackage;
        }

        /// <summary>
        /// 속성값 초기화
        /// </summary>
        public void TcClear()
        {
            this.strHeader  = "";
            this.strRiseDate= "";
            this.strRiseTime= "";
            this.strSystem  = "";
            this.strLen     = "";
            this.strFiller  = "";

            this.EQP_CD     = "";
        }
    }
    #endregion

    #region [ 수동 재단 승인 ]
    /// <summary>
    /// Same header rules, with a 33-character body of widths 6, 8, 18 and 1, giving 103 characters
    /// in total and a length field of "0033".
    /// </summary>
    public class TcSndSchJisi
    {
        #region Package 송신 Data
        //header 영역--------------------------------------------
        //전문 ID(7)
        public string strHeader         = "";

        //전송일자(10)
        public string strRiseDate       = "";

        //전송시간(8)
        public string strRiseTime       = "";

        //송신시스템(1)
        public string strSystem         = "";

        //전문데이터 길이(4)
        public string strLen            = "";

        //여유영역(40)
        public string strFiller         = "";

        public string EQP_CD            = "";
        public string SCHE_CD           = "";
        public string CR_OP_INDI_ID     = "";
        public string REQ_SCH_FLAG      = "";

        #endregion Package 송신 Data

        public string TcEdit()
        {
            string strPackage   = "";
            string strHeader    = "";

            #region 기능별 통신 Data 편집
            strPackage  += EQP_CD.PadRight(6);      // 전송대상기
            strPackage  += SCHE_CD.PadRight(8);     // 작업 번호
            // The operator id takes 18 characters and is space-filled on the right. A longer id
            // pushes REQ_SCH_FLAG further along the message.
            strPackage  += CR_OP_INDI_ID.PadRight(18); // 작업자
            strPackage  += REQ_SCH_FLAG.PadRight(1);   // 작업 구분
            #endregion 기능별 통신 Data 편집

            #region 공통 헤더 Data 편집
            strHeader   += this.strHeader.PadRight(7);  //전문ID
            strHeader   += strRiseDate.PadRight(10);    //송신일자
            strHeader   += strRiseTime.PadRight(8);     //송신시간
            strHeader   += strSystem.PadRight(1);       //송신시스템
            strLen      =  strPackage.Length.ToString();
            // The length is counted after all four fields are added, so any field that runs over
            // its width shows up in this count.
            strHeader   += strLen.PadLeft(4, '0');      //전문데이터 길이
            strHeader   += strFiller.PadLeft(40);       //여유영역
            #endregion 공통 헤더 Data 편집

            return strHeader+strPackage;
        }

        /// <summary>
        /// 속성값 초기화
        /// </summary>
        public void TcClear()
        {
            this.strHeader          = "";
            this.strRiseDate        = "";
            this.strRiseTime        = "";
            this.strSystem          = "";
            this.strLen             = "";
            this.strFiller          = "";

            this.EQP_CD             = "";
            this.SCHE_CD            = "";
            this.CR_OP_INDI_ID      = "";
            this.REQ_SCH_FLAG       = "";
        }
    }
    #endregion

    #region [ 압연 PLC 송신 ]
    /// <summary>
    /// Builds a PLC message with no common header, length field or date: a 7-character msg_id
    /// followed by a 53-character body, 60 characters in total when every value fits.
    /// </summary>
    public class TcSndPlc
    {           
            public string msg_id = "";                // Message Identify
            public string sheet = "";                 // sheet 수량


            public string slab_width = "";            // slab 폭
            public string slab_thk = "";              // slab 두께
            public string no1_thk = "";               // No1 재단전 두께
            public string no2_thk = "";               // No2 재단전 두께
            public string no3_thk = "";               // No3 재단전 두께
            public string no4_thk = "";               // No4 재단전 두께
            public string no5_thk = "";               // No5 재단전 두께
            public string sb_hit_offset = "";         // sb 절단 타이밍 offset
            public string op_mode = "";               // mode  = 1 : 정기준, 2 : 부기준
            public string spare = "";                 


        /// <summary>
        /// The numeric fields are zero-filled on the right-aligned side, and the op_mode and spare
        /// fields are space-filled on the left-aligned side.
        /// </summary>
        public string TcEdit()
        {
            string strPackage   = "";
            string strHeader    = "";
            // msg_id alone makes up the header and is space-filled to 7 characters, matching the
            // width of the id in the other messages.
            strHeader = this.msg_id.PadRight(7);       

            // Two-digit count, so "3" becomes "03". The eight thickness, width and offset fields
            // that follow are 5 zero-filled digits each, for example "250" becomes "00250".
            strPackage += this.sheet.PadLeft(2, '0');
            strPackage += this.slab_width.PadLeft(5, '0');
            strPackage += this.slab_thk.PadLeft(5, '0');
            strPackage += this.no1_thk.PadLeft(5, '0');
            strPackage += this.no2_thk.PadLeft(5, '0');
            strPackage += this.no3_thk.PadLeft(5, '0');
            strPackage += this.no4_thk.PadLeft(5, '0');
            strPackage += this.no5_thk.PadLeft(5, '0');
            strPackage += this.sb_hit_offset.PadLeft(5, '0');
            // op_mode is 1 character and spare is 10 characters, both space-filled, so an empty
            // spare gives 10 spaces at the end.
            strPackage += this.op_mode.PadRight(1);
            strPackage += this.spare.PadRight(10);  

            return strHeader+strPackage;
        }

        /// <summary>
        /// 속성값 초기화
        /// </summary>
        public void TcClear()
        {
            // Resets every field, including msg_id, so a reused instance needs its id set again
            // before the next TcEdit.
            this.msg_id         = "";
            this.sheet          = "";
            this.slab_width     = "";
            this.slab_thk       = "";
            this.no1_thk        = "";
            this.no2_thk        = "";
            this.no3_thk        = "";
            this.no4_thk        = "";
            this.no5_thk        = "";
            this.sb_hit_offset  = "";
            this.op_mode        = "";
            this.spare          = "";
        }
    }
    #endregion
    #region [ 크레인 실적 송신 공통 헤더 ]
    /// <summary>
    /// 권상/권하 실적, 지시 요청, 고장, 모드, 위치 송신 전문의 공통 헤더(70): 전문ID(7), 전송일자(10),
    /// 전송시간(8), 송신시스템(1), 전문데이터 길이(4, 본문 길이를 0으로 채움), 여유영역(40).
    /// </summary>
    public class TcSndHead
    {
        public string strHeader         = "";
        public string strRiseDate       = "";
        public string strRiseTime       = "";
        public string strSystem         = "";
        public string strLen            = "";
        public string strFiller         = "";

        public string EQP_CD            = "";

        /// <summary>
        /// 본문 앞에 공통 헤더를 붙인다
        /// </summary>
        protected string TcEdit(string strPackage)
        {
            string strHead = "";
            strHead += this.strHeader.PadRight(7);     //전문ID
            strHead += strRiseDate.PadRight(10);       //송신일자
            strHead += strRiseTime.PadRight(8);        //송신시간
            strHead += strSystem.PadRight(1);          //송신시스템
            strLen   = strPackage.Length.ToString();
            strHead += strLen.PadLeft(4, '0');         //전문데이터 길이
            strHead += strFiller.PadLeft(40);          //여유영역
            return strHead + strPackage;
        }

        public virtual void TcClear()
        {
            this.strHeader      = "";
            this.strRiseDate    = "";
            this.strRiseTime    = "";
            this.strSystem      = "";
            this.strLen         = "";
            this.strFiller      = "";
            this.EQP_CD         = "";
        }
    }
    #endregion

    #region [ 작업 실적/요청 공통 ]
    /// <summary>
    /// 권상/권하 실적과 작업지시 요청의 본문 앞부분: EQP_CD(6) HNDL_MODE(1) OP_TP(1) SCHE_CD(8) CR_OP_INDI_ID(18)
    /// </summary>
    public class TcSndWork : TcSndHead
    {
        public string HNDL_MODE         = "";
        public string OP_TP             = "";
        public string SCHE_CD           = "";
        public string CR_OP_INDI_ID     = "";

        protected string WorkEdit()
        {
            string strPackage = "";
            strPackage += EQP_CD.PadRight(6);               // 전송대상기
            strPackage += HNDL_MODE.PadRight(1);            // 핸들링모드
            strPackage += OP_TP.PadRight(1);                // 작업구분
            strPackage += SCHE_CD.PadRight(8);              // 작업 번호
            strPackage += CR_OP_INDI_ID.PadRight(18);       // 작업지시 ID
            return strPackage;
        }

        public override void TcClear()
        {
            base.TcClear();
            this.HNDL_MODE = this.OP_TP = this.SCHE_CD = this.CR_OP_INDI_ID = "";
        }
    }
    #endregion

    #region [ 권상 실적 ]
    /// <summary>
    /// 본문 130: EQP_CD(6) HNDL_MODE(1) OP_TP(1) SCHE_CD(8) CR_OP_INDI_ID(18) UP_LOAD_LOC(8) UP_DAN(3)
    /// UP_CVRING_ALW(7) UP_CSW_ALW(5) UP_HEIT(5) OHC_CR_INDI_DT(14) OHC_INDI_CVRING_ALW(7)
    /// OHC_INDI_CSW_ALW(5) OHC_UP_LOC_MOVE_ST_DT(14) OHC_UP_LOC_MOVE_ED_DT(14) OHC_UP_OP_DT(14)
    /// </summary>
    public class TcSndPickUp : TcSndWork
    {
        public string UP_LOAD_LOC           = "";
        public string UP_DAN                = "";
        public string UP_CVRING_ALW         = "";
        public string UP_CSW_ALW            = "";
        public string UP_HEIT               = "";
        public string OHC_CR_INDI_DT        = "";
        public string OHC_INDI_CVRING_ALW   = "";
        public string OHC_INDI_CSW_ALW      = "";
        public string OHC_UP_LOC_MOVE_ST_DT = "";
        public string OHC_UP_LOC_MOVE_ED_DT = "";
        public string OHC_UP_OP_DT          = "";

        public string TcEdit()
        {
            string strPackage = WorkEdit();
            strPackage += UP_LOAD_LOC.PadRight(8);              // 권상 위치
            strPackage += UP_DAN.PadRight(3);                   // 권상 단
            strPackage += UP_CVRING_ALW.PadLeft(7, '0');        // 권상 주행 좌표
            strPackage += UP_CSW_ALW.PadLeft(5, '0');           // 권상 횡행 좌표
            strPackage += UP_HEIT.PadLeft(5, '0');              // 권상 높이
            strPackage += OHC_CR_INDI_DT.PadRight(14);          // 지시 수신 일시
            strPackage += OHC_INDI_CVRING_ALW.PadLeft(7, '0');  // 지시 수신 주행 좌표
            strPackage += OHC_INDI_CSW_ALW.PadLeft(5, '0');     // 지시 수신 횡행 좌표
            strPackage += OHC_UP_LOC_MOVE_ST_DT.PadRight(14);   // 권상 이동 시작 일시
            strPackage += OHC_UP_LOC_MOVE_ED_DT.PadRight(14);   // 권상 이동 종료 일시
            strPackage += OHC_UP_OP_DT.PadRight(14);            // 권상 일시
            return TcEdit(strPackage);
        }

        public override void TcClear()
        {
            base.TcClear();
            this.UP_LOAD_LOC = this.UP_DAN = this.UP_CVRING_ALW = this.UP_CSW_ALW = this.UP_HEIT = "";
            this.OHC_CR_INDI_DT = this.OHC_INDI_CVRING_ALW = this.OHC_INDI_CSW_ALW = "";
            this.OHC_UP_LOC_MOVE_ST_DT = this.OHC_UP_LOC_MOVE_ED_DT = this.OHC_UP_OP_DT = "";
        }
    }
    #endregion

    #region [ 권하 실적 ]
    /// <summary>
    /// 본문 104: EQP_CD(6) HNDL_MODE(1) OP_TP(1) SCHE_CD(8) CR_OP_INDI_ID(18) DOWN_LOAD_LOC(8) DOWN_DAN(3)
    /// DOWN_CVRING_ALW(7) DOWN_CSW_ALW(5) DOWN_HEIT(5) OHC_DOWN_LOC_MOVE_ST_DT(14)
    /// OHC_DOWN_LOC_MOVE_ED_DT(14) OHC_DOWN_OP_DT(14)
    /// </summary>
    public class TcSndPut : TcSndWork
    {
        public string DOWN_LOAD_LOC             = "";
        public string DOWN_DAN                  = "";
        public string DOWN_CVRING_ALW           = "";
        public string DOWN_CSW_ALW              = "";
        public string DOWN_HEIT                 = "";
        public string OHC_DOWN_LOC_MOVE_ST_DT   = "";
        public string OHC_DOWN_LOC_MOVE_ED_DT   = "";
        public string OHC_DOWN_OP_DT            = "";

        public string TcEdit()
        {
            string strPackage = WorkEdit();                     // 작업구분 4:권하 5:강제권하
            strPackage += DOWN_LOAD_LOC.PadRight(8);            // 권하 위치
            strPackage += DOWN_DAN.PadRight(3);                 // 권하 단
            strPackage += DOWN_CVRING_ALW.PadLeft(7, '0');      // 권하 주행 좌표
            strPackage += DOWN_CSW_ALW.PadLeft(5, '0');         // 권하 횡행 좌표
            strPackage += DOWN_HEIT.PadLeft(5, '0');            // 권하 높이
            strPackage += OHC_DOWN_LOC_MOVE_ST_DT.PadRight(14); // 권하 이동 시작 일시
            strPackage += OHC_DOWN_LOC_MOVE_ED_DT.PadRight(14); // 권하 이동 종료 일시
            strPackage += OHC_DOWN_OP_DT.PadRight(14);          // 권하 일시
            return TcEdit(strPackage);
        }

        public override void TcClear()
        {
            base.TcClear();
            this.DOWN_LOAD_LOC = this.DOWN_DAN = this.DOWN_CVRING_ALW = this.DOWN_CSW_ALW = this.DOWN_HEIT = "";
            this.OHC_DOWN_LOC_MOVE_ST_DT = this.OHC_DOWN_LOC_MOVE_ED_DT = this.OHC_DOWN_OP_DT = "";
        }
    }
    #endregion

    #region [ 작업지시 요청 ]
    /// <summary>
    /// 본문 46: EQP_CD(6) HNDL_MODE(1) OP_TP(1) SCHE_CD(8) CR_OP_INDI_ID(18) CUR_CROSS_CRD(7) CUR_FORWARD_CRD(5)
    /// </summary>
    public class TcSndJisi : TcSndWork
    {
        public string CUR_CROSS_CRD     = "";
        public string CUR_FORWARD_CRD   = "";

        public string TcEdit()
        {
            string strPackage = WorkEdit();                 // 요청구분 1:권상 3:권하 W:대기 9:초기
            strPackage += CUR_CROSS_CRD.PadLeft(7, '0');    // 현재 주행 좌표
            strPackage += CUR_FORWARD_CRD.PadLeft(5, '0');  // 현재 횡행 좌표
            return TcEdit(strPackage);
        }

        public override void TcClear()
        {
            base.TcClear();
            this.CUR_CROSS_CRD = this.CUR_FORWARD_CRD = "";
        }
    }
    #endregion

    #region [ 고장 등록/복구 ]
    /// <summary>
    /// 본문 25: EQP_CD(6) PROB_STATUS(1) YD_EQP_PAUSE_CODE(4) YD_EQP_TRBL_RCVR_DT(14)
    /// </summary>
    public class TcSndFault : TcSndHead
    {
        public string PROB_STATUS           = "";
        public string YD_EQP_PAUSE_CODE     = "";
        public string YD_EQP_TRBL_RCVR_DT   = "";

        public string TcEdit()
        {
            string strPackage = "";
            strPackage += EQP_CD.PadRight(6);               // 전송대상기
            strPackage += PROB_STATUS.PadRight(1);          // 설비상태 B:고장 R:정상
            strPackage += YD_EQP_PAUSE_CODE.PadRight(4);    // 정지 코드
            strPackage += YD_EQP_TRBL_RCVR_DT.PadRight(14); // 고장/복구 일시
            return TcEdit(strPackage);
        }

        public override void TcClear()
        {
            base.TcClear();
            this.PROB_STATUS = this.YD_EQP_PAUSE_CODE = this.YD_EQP_TRBL_RCVR_DT = "";
        }
    }
    #endregion

    #region [ ON/OFF LINE 모드 ]
    /// <summary>
    /// 본문 7: EQP_CD(6) HNDL_MODE(1)
    /// </summary>
    public class TcSndMode : TcSndHead
    {
        public string HNDL_MODE = "";

        public string TcEdit()
        {
            return TcEdit(EQP_CD.PadRight(6) + HNDL_MODE.PadRight(1));   // 전송대상기, 1:ON 2:OFF
        }

        public override void TcClear()
        {
            base.TcClear();
            this.HNDL_MODE = "";
        }
    }
    #endregion

    #region [ 크레인 위치 ]
    /// <summary>
    /// 본문 18: EQP_CD(6) CUR_CROSS_CRD(7) CUR_FORWARD_CRD(5)
    /// </summary>
    public class TcSndCranePosi : TcSndHead
    {
        public string CUR_CROSS_CRD     = "";
        public string CUR_FORWARD_CRD   = "";

        public string TcEdit()
        {
            return TcEdit(EQP_CD.PadRight(6) + CUR_CROSS_CRD.PadLeft(7, '0') + CUR_FORWARD_CRD.PadLeft(5, '0'));
        }

        public override void TcClear()
        {
            base.TcClear();
            this.CUR_CROSS_CRD = this.CUR_FORWARD_CRD = "";
        }
    }
    #endregion

    #region [ PLC 자동모드 권상완료, 지시 에러 권하완료 ]
    /// <summary>
    /// 본문 6: EQP_CD(6). 화면은 초기화(TcClear)만 한다.
    /// </summary>
    public class TcSndAutoPickUp : TcSndHead
    {
        public string TcEdit()
        {
            return TcEdit(EQP_CD.PadRight(6));
        }
    }

    public class TcSndPutTrouble : TcSndHead
    {
        public string TcEdit()
        {
            return TcEdit(EQP_CD.PadRight(6));
        }
    }
    #endregion
}
