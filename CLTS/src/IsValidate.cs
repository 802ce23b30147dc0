using System;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace CLTS
{

    /// <summary>
    /// 유효성 체크 닷넷에 포함된 는 System::Convert 네임스페이스를 방법을 사용
    /// </summary>
    public class IsValidate
    {
        /// <summary>
        /// 인자의 문자열의 날짜 유효성 체크. - System::DateTime 형변환
        /// 출     력 : 변환 성공 여부
        /// </summary>
        /// <param name="strDate"></param>
        /// <returns></returns>
        public bool IsDateValidate(string strDate)
        {
            bool bRslt = false;
            try
            {
                // DateTime.Parse follows the current culture; any failure, including null, yields
                // false.
                DateTime.Parse(strDate);
                bRslt = true;
            }
            catch
            {
                //입력 날짜가 유효하지 않습니다.
            }  //end try

            return bRslt;
        }

        /// <summary>
        /// 인자의 문자열의 형식을 유효성 채크. - System::DataTime 형변환
        /// 출     력 : 변환된 날짜 ( 변환 오류등의 경우 현재 시각)
        /// </summary>
        /// <param name="strData"></param>
        /// <returns></returns>
        public DateTime IsDateTimeFormat(object strData)
        {
            // The fallback is the time of the call; it is returned for lengths other than 14, 16
            // or 19 and for any conversion failure.
            DateTime dateRslt = DateTime.Now;
            try
            {
                string strRslt = Convert.ToString(strData);

                // Lengths 16 and 19 go to Convert.ToDateTime as they are; 19 matches the
                // yyyy-mm-dd hh:mm:ss text that the 14-character case builds.
                switch (strRslt.Length)
                {
                    case 16:
                    case 19:
                        dateRslt = Convert.ToDateTime(strRslt);
                        break;

                    //yyyymmddhhmmss 형식을 yyyy-mm-dd hh:mm:ss 형식으로 변경
                    case 14:
                        // Splits the text 4-2-2-2-2-2 into year, month, day, hour, minute and
                        // second; non-digits here make the conversion fail and the fallback is
                        // kept.
                        dateRslt = Convert.ToDateTime(strRslt.Substring(0, 4) + "-" +
                                                   strRslt.Substring(4, 2) + "-" +
                                                   strRslt.Substring(6, 2) + " " +
                                                   strRslt.Substring(8, 2) + ":" +
                                                   strRslt.Substring(10, 2) + ":" +
                                                   strRslt.Substring(12, 2));
                        break;
                }
            }
            catch
            {
                //날짜 형식이 유효하지 않습니다.
            }  //end try

            return dateRslt;
        }

        //숫자 유효성 검사
        public bool IsNumericValidate(object strData)
        {
            bool bRslt = false;
            try
            {
                Regex rgx = new Regex(@"^[-,+,.,0-9]");
                if (rgx.IsMatch(Convert.ToString(strData)))
                {
                    Convert.ToDouble(strData);
                    bRslt = true;
                }
            }
            catch
            {
                // 숫자가 유효하지 않습니다.(FindDevData)
            }

            return bRslt;
        }

        /// <summary>
        /// 인자의 문자열의 형식을 유효성 채크. - System::Bool 형변환
        /// 출     력 : 변환된 Boolean ( 변환 오류등의 경우 False)
        /// </summary>
        /// <param name="strData"></param>
        /// <returns></returns>
        public bool IsBooleanFormat(object strData)
        {
            return IsBooleanValidate(Convert.ToString(strData), false);
        }

        /// <summary>
        /// 인자의 문자열의 형식을 유효성 채크. - System::Bool 형변환
        /// 출     력 : 변환된 Boolean ( 변환 오류등의 경우 False)
        /// </summary>
        /// <param name="strData"></param>
        /// <returns></returns>
        public bool IsBooleanFormat(object strData, bool bDefult)
        {
            return IsBooleanValidate(Convert.ToString(strData), bDefult);
        }

        /// <summary>
        /// 인자의 문자열의 형식을 유효성 체크. - System::Bool 형변환
        /// 출     력 : 변환된 Boolean ( 변환 오류등의 경우 False)
        /// </summary>
        /// <param name="strData"></param>
        /// <returns></returns>
        public bool IsBooleanValidate(string strData, bool bDefult)
        {
            // Empty text returns bDefult. Convert.ToBoolean accepts only "True" or "False",
            // ignoring case and surrounding spaces, so "1" or "Y" also return the default.
            bool bRslt = bDefult;
            try
            {
                if (strData.Equals(""))
                {
                    return bDefult;
                }

                bRslt = Convert.ToBoolean(strData);
            }
            catch
            {
                //숫자가 유효하지 않습니다.(FindDevData)
            }  //end try

            return bRslt;
        }

        /// <summary>
        /// 인자의 문자열의 형식을 유효성 채크. - System::Int32 형변환
        /// 출     력 : 변환된 Int ( 변환 오류등의 경우 0)
        /// </summary>
        /// <param name="strData"></param>
        /// <returns></returns>
        public int IsIntegerFormat(object strData)
        {
            // Convert.ToInt32 on a double rounds half to even, so "2.5" gives 2 and "3.5" gives 4.
            // A value outside the Int32 range throws OverflowException, because this conversion
            // sits outside any try.
            return Convert.ToInt32(IsNumericFormat(Convert.ToString(strData), 0.0));
        }

        /// <summary>
        /// 인자의 문자열의 형식을 유효성 채크. - System::Int32 형변환
        /// 출     력 : 변환된 Int ( 변환 오류등의 경우 intDefault)
        /// </summary>
        /// <param name="strData"></param>
        /// <returns></returns>
        public int IsIntegerFormat(object strData, int intDefault)
        {
            return Convert.ToInt32(IsNumericFormat(Convert.ToString(strData), intDefault));
        }

        /// <summary>
        /// 인자의 문자열의 형식을 유효성 채크. - System::Int32 형변환
        /// 출     력 : 변환된 Double ( 변환 오류등의 경우 - dblDefault)
        /// </summary>
        /// <param name="strData"></param>
        /// <returns></returns>
        public double IsDoubleFormat(object strData)
        {
            return IsNumericFormat(Convert.ToString(strData), 0.0);
        }

        /// <summary>
        ///  인자의 문자열의 형식을 유효성 채크. - System::Int32 형변환
        /// 출     력 : 변환된 Double ( 변환 오류등의 경우 - dblDefault)
        /// </summary>
        /// <param name="strData"></param>
        /// <returns></returns>
        public double IsDoubleFormat(object strData, double dblDefault)
        {
            return IsNumericFormat(Convert.ToString(strData), dblDefault);
        }

        /// <summary>
        /// 인자의 문자열의 형식을 유효성 채크. 형변환 (실수형)
        /// 출     력 : 변환된 Double ( 변환 오류등의 경우 intDefault)
        /// </summary>
        /// <param name="strData"></param>
        /// <returns></returns>
        public double IsNumericFormat(string strData, double dblDefault)
        {
            try
            {
                Regex rgx = new Regex(@"^[-,+,.,0-9]");

                // On a regex miss or a failed conversion the caller's default comes back
                // unchanged; for example, "abc" with default 5 gives 5.
                if (rgx.IsMatch(strData))
                {
                    dblDefault = Convert.ToDouble(strData);
                }
            }
            catch
            {
                // 숫자가 유효하지 않습니다.(FindDevData)
            }
            return dblDefault;
        }

        /// <summary>
        /// Returns an empty string for blank or non-numeric text, and otherwise the number as
        /// re-rendered by double.ToString, so "007" becomes "7". Null input throws inside the try
        /// and also yields an empty string.
        /// </summary>
        public string IsNumericNull(string strData)
        {
            string strRslt = "";

            try
            {
                if (!strData.Trim().Equals(""))
                {
                    Regex grx = new Regex(@"^[-,+,.,0-9]");

                    if (grx.IsMatch(strData))
                    {
                        strRslt = Convert.ToDouble(strData).ToString();
                    }
                }

            }
            catch
            {
                
            }
            return strRslt;
            
        }

        /// <summary>
        /// 인자의 문자열의 형식을 유효성 체크. 앞의 문자 intLen 만큼 잘라내고 정수형 형변환
        /// 출     력 : 변환된 Int
        /// </summary>
        /// <param name="strVal"></param>
        /// <returns></returns>
        public int StrToInt(string strVal, int intLen)
        {
            // When the text is shorter than intLen, the whole text is converted; otherwise the
            // first intLen characters are skipped, so StrToInt("AB0123", 2) reads "0123" and
            // returns 123. Convert.ToInt32 on a string throws FormatException for the empty result
            // of a blank or non-numeric remainder, and for fractional text such as "1.5".
            if (strVal.Length < intLen)
            {
                return Convert.ToInt32(IsNumericNull(strVal));
            }

            return Convert.ToInt32(IsNumericNull(strVal.Substring(intLen)));
        }
    }

}
