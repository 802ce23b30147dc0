namespace CLTS
{
	#region 화면 배열 인덱스
	/// <summary>
	/// lblJisi(54) 배열의 인덱스 (ControlCreate)
	/// </summary>
	public enum enumJisi
	{
		NOW_JOB_UP, NOW_JOB_DOWN, NOW_COIL_NO, NOW_JOB_NAME,
		UP_LOC, UP_BAY, UP_OUTDIA, UP_WIDTH, UP_THICK, UP_HEIT, UP_STACKDAN, UP_UNIT, UP_TI,
		CAR_JOB_GBN, CAR_JOB_NUM, CAR_DX, CAR_DY, CAR_WEIGHT,
		ALT_THICK, ALT_WIDTH, ALT_OUT_DIA, ALT_WEIGHT,
		DOWN_LOC, DOWN_BAY, DOWN_OUTDIA, DOWN_WIDTH, DOWN_THICK, DOWN_HEIT, DOWN_STACKDAN, DOWN_UNIT, DOWN_TI,
		NEXT_JOB_NAME, NEXT_JOB_COIL, NEXT_JOB_UP, NEXT_JOB_DOWN,
		CRANE_LOCATION_TARGET_DX, CRANE_LOCATION_TARGET_DY, CRANE_LOCATION_TARGET_DZ,
		CRANE_LOCATION_NOW_DX, CRANE_LOCATION_NOW_DY, CRANE_LOCATION_NOW_DZ,
		CRANE_LOCATION_GAP_DX, CRANE_LOCATION_GAP_DY, CRANE_LOCATION_GAP_DZ
	}

	/// <summary>
	/// btnKey(15) 배열의 인덱스. 버튼의 Tag 가 되어 KeyEdit 의 case 번호와 같다.
	/// </summary>
	public enum enumKeyStat
	{
		TAKE_UP,            // 0 권상실적
		TAKE_DOWN,          // 1 권하실적
		REQ_INIT,           // 2 초기정보
		REQ_ONOFF,          // 3 ON/OFF LINE
		REQ_FAULT,          // 4 고장 등록/복구
		REQ_JOB,            // 5 작업요청
		MODE_CHANGE,        // 6 PLC 해지
		MODE_AUTO,          // 7 PLC 해지 취소
		IL_PICK,            // 8 픽업크레인 인터락
		IL_CAR,             // 9 대차 인터락
		IL_SCA,             // 10 핸드스카핑 인터락
		MODE_PLCCD,         // 11 충돌방지 ON/OFF
		TAKE_FORCE_UP,      // 12 강제 권상
		TAKE_FORCE_DOWN,    // 13 강제 권하
		REQ_SCH             // 14 작업현황 요청
	}
	#endregion

	#region 음성 안내 코드
	public class ConstDef
	{
		/// <summary>
		/// 작업 안내 (VoiceSound.VoiceOutPut)
		/// </summary>
		public enum eSndWorkMsg
		{
			NEWJOB = 1,         // 신규 작업
			UPOK,               // 권상 완료
			DOWNOK,             // 권하 완료
			CANCLE,             // 작업 취소
			CHANGE,             // 서버 작업지시
			NOTJOB,             // 작업 없음
			IMPACT              // 설비 충돌
		}

		/// <summary>
		/// 인터락, 경보 안내. eSndWorkMsg 와 값이 겹치지 않는다.
		/// </summary>
		public enum eSndMsg
		{
			PICKUPLOCK = 8,     // 픽업 인터락 설정
			PICKUPUNLOCK,       // 픽업 인터락 해제
			BUGGYLOCK,          // 대차 인터락 설정
			BUGGYUNLOCK,        // 11 인터락 해제
			ALARM,              // 12 구역 경보
			AUTO_CONNECT_ALARM,
			TR_END_POSITION
		}
	}
	#endregion
}
