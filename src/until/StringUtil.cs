/*
 * Offers three static helpers. One tests whether a string is blank, one checks an 11-character
 * phone number against three regular expressions, and one converts a millisecond count since 1970
 * into a local DateTime.
 */
using System;
using System.Text.RegularExpressions;

namespace until
{
    public class StringUtil
    {
       /// <summary>
        /// 判断一个字符串是否不为空(null或仅含空白时返回false)
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static bool IsNotNull(string str)
        {
            if (str == null)
                return false;
           if("".Equals(str.Trim()))
              return false;
            return true;
        }

/// <summary>
        /// 验证方法手机号码
        /// </summary>
        /// <param name="phone"></param>
        /// <returns></returns>
        public static bool checkPhone(string phone)
        {
            // A null phone throws here. The length test alone rejects anything that is not exactly
            // 11 characters.
            if (phone.Length < 11 ||phone.Length > 11)
            {
                return false;
            }
            else
            {
                string regex1 = @"^1[3578][01379]\d{8}$";
                Regex regextest1 = new Regex(regex1);
                string regex2 = @"^1[34578][01256]\d{8}";
                Regex regextest2 = new Regex(regex2);
                string regex3 = @"^(1[012345678]\d{8}|1[345678][012356789]\d{8})$";
                Regex regextest3 = new Regex(regex3);
                // The number is accepted if any pattern matches. For "13812345678", the first two
                // patterns fail on the third digit 8, but regex3's second alternative accepts it.
                // "12345678901" fails all three.
                if (regextest1.IsMatch(phone) || regextest2.IsMatch(phone) || regextest3.IsMatch(phone))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }

        }


        /// <summary>
        /// 长整型转DateTime
        /// </summary>
        /// <param name="d"></param>
        /// <returns></returns>
        public static DateTime ConvertLongToDateTime(long d)
        {
            DateTime time = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));

            // Appending four zeros multiplies by 10,000, turning milliseconds into 100-nanosecond
            // ticks. For example, 1500 becomes 15000000 ticks, which is 1.5 seconds. Values beyond
            // long's range make long.Parse throw OverflowException.
            d = long.Parse(d+ "0000");

            TimeSpan toNow = new TimeSpan(d);

            DateTime dt = time.Add(toNow);

            return dt;

        }
    }
}
