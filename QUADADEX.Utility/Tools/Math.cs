/*
 * Numeric helpers: a division that yields 0 on missing or zero input, random numbers, decimal
 * trimming and rounding, prorating a price by days, and spelling an amount in Chinese uppercase
 * money text. GetNumberCapital relies on FormatDecimal(decimal, int) producing exactly two
 * fraction digits, spells the integer digits in groups of four, and maps each digit through
 * NumberToCHNChar. Random numbers come from one shared Random behind a lock. Because this class is
 * named Math, framework rounding is called as System.Math.
 */
using System;
using System.Text;

namespace QUADADEX.Utility.Tools
{
    public class Math
    {
        public static double Devide(object dividend, object divisor)
        {
            double dividendValue = 0;
            double divisorValue = 0;
            double result = 0;
            if (dividend == null || divisor == null)
            {
                return result;
            }
            if (dividend.ToString() == "" || divisor.ToString()=="")
            {
                return result;
            }
            try
            {
                dividendValue = Convert.ToDouble(dividend.ToString());
                divisorValue = Convert.ToDouble(divisor.ToString());
                if (divisorValue != 0)
                {
                    result = dividendValue / divisorValue;
                }
            }
            catch (Exception e)
            {
                throw e;
            }
            return result;
        }

        /// <summary>
        /// 产生一个密码安全的随机数。
        /// 不能指定随机数的范围。
        /// </summary>
        private static int GetRandom()
        {
            // A single byte, so the result is always 0 to 255.
            byte[] b = new byte[1];
            System.Security.Cryptography.RNGCryptoServiceProvider s = new System.Security.Cryptography.RNGCryptoServiceProvider();
            s.GetBytes(b);
            return b[0];
        }

        /// <summary>
        /// Random's instance methods must not run concurrently, so GetRandomInt locks on this
        /// shared instance.
        /// </summary>
        private static Random rnd = new Random();

        /// <summary>
        /// 获取两个数之间的随机数.
        /// </summary>
        /// <param name="StartNum"></param>
        /// <param name="EndNum"></param>
        /// <returns></returns>
        public static int GetRandomInt(int StartNum, int EndNum)
        {
            // EndNum is exclusive: (1, 10) yields 1 to 9. Equal bounds return StartNum, and
            // StartNum greater than EndNum throws ArgumentOutOfRangeException.
            lock (rnd)
                return rnd.Next(StartNum, EndNum);
        }

        /// <summary>
        /// 格式化decimal类型转换的结果。去尾取整。
        /// 例如：
        /// decimal:37.1
        /// float:37.1
        /// double:37.1
        /// decimal系列转换后为37.1，float和double基本不变。
        /// decimal:37.0
        /// float:37.099995
        /// double:37.099999999999994
        /// decimal系列转换后为37，float和double基本不变。
        /// </summary>
        /// <param name="decimalNum"></param>
        /// <returns></returns>
        public static decimal FormatDecimal(decimal decimalNum)
        {
            // Works on the ToString text and parses it back, so trailing zeros leave the scale:
            // 37.100 becomes 37.1 and 37.0 becomes 37. The '.' check keeps whole numbers such as
            // 100 intact.
            string str = decimalNum.ToString();
            while (true)
            {
                if (str.IndexOf(".") != -1 && str.EndsWith("0"))
                {
                    //如果字符串含有小数点并且小数点后末尾为0，去掉结尾的0
                    str = str.Remove(str.Length - 1);
                }
                else
                {
                    break;
                }
            }
            if (str.EndsWith("."))
            {
                //如果已经是小数点结尾，去掉小数点
                str = str.Remove(str.Length - 1);
            }
            return decimal.Parse(str);
        }

        /// <summary>
        /// <para>使用这个方法可以四舍五入某个decimal类型的数字。</para>
        /// <para>四舍五入例如：Decimals为2：</para>
        /// <para>33.333 --> 33.33</para>
        /// <para>33.334 --> 33.33</para>
        /// <para>33.335 --> 33.34</para>
        /// <para>33.336 --> 33.34</para>
        /// <para>33.2 --> 33.20</para>
        /// <para>33 --> 33.00</para>
        /// </summary>
        /// <param name="decimalNum">要格式化的decimal数</param>
        /// <param name="decimals">保留几位小数</param>
        /// <returns></returns>
        public static decimal FormatDecimal(decimal decimalNum, int decimals)
        {
            // Pads the text with zeros until the fraction has at least decimals digits, then
            // rounds half away from zero. Trace with decimals 2: 33 becomes "33.0" and then
            // "33.00"; 33.335 needs no padding and rounds to 33.34.
            string str = decimalNum.ToString();
            int index = str.IndexOf(".");
            if (index == -1 && decimals > 0)
            {
                str += ".0";
                index = str.Length - 2;
            }
            while (str.Length - index <= decimals)
            {
                str += "0";
            }
            decimalNum = decimal.Parse(str);
            // Decimal keeps the scale parsed from the padded text, so 33.2 comes back as 33.20.
            // GetNumberCapital depends on this when it reads the last two characters.
            return System.Math.Round(decimalNum, decimals, MidpointRounding.AwayFromZero);
        }

        public static int RoundDecimalToInt(decimal decimalNum)
        {
            // System.Math.Round(decimal) rounds halves to even, so 2.5 gives 2 and 3.5 gives 4.
            // Values outside the int range throw OverflowException.
            return Convert.ToInt32(System.Math.Round(decimalNum));
        }

        /// <summary>
        /// 把数值转换为中文大写方式。
        /// </summary>
        /// <param name="money"></param>
        /// <returns></returns>
        public static string GetNumberCapital(decimal money)
        {
            string str = string.Empty;
            // After this call the text ends in '.' plus two digits, so the integer part is
            // everything before the last three characters and the fraction is the last two.
            money = Math.FormatDecimal(money, 2);
            string number = money.ToString();
            string integerPart = number.Substring(0, number.Length - 3);
            string fractionPart = number.Substring(number.Length - 2);
            int digitInGroup = 0;
            int groupIndex = 0;
            string digitText = string.Empty;
            // Walks the integer digits right to left. digitInGroup is the position 0-3 inside a
            // four-digit group, and at the start of each group groupIndex picks the unit 元, 万, 亿
            // or a second 万.
            for (int i = integerPart.Length - 1; i >= 0; i--)
            {
                digitText = NumberToCHNChar(integerPart.Substring(i, 1));
                if (digitInGroup == 0)
                {
                    if (groupIndex == 0)
                    {
                        str = "元" + str;
                    }
                    else if (groupIndex == 1)
                    {
                        str = "万" + str;
                    }
                    else if (groupIndex == 2)
                    {
                        str = "亿" + str;
                    }
                    else if (groupIndex == 3)
                    {
                        str = "万" + str;
                    }
                    str = digitText + str;
                }
                else if (digitInGroup == 1)
                {
                    str = digitText + "拾" + str;
                }
                else if (digitInGroup == 2)
                {
                    str = digitText + "佰" + str;
                }
                else if (digitInGroup == 3)
                {
                    str = digitText + "仟" + str;
                }
                digitInGroup++;
                if (digitInGroup >= 4)
                {
                    groupIndex++;
                    digitInGroup = 0;
                }
            }

            //替换不正确的数字
            if (integerPart.StartsWith("-"))
            {
                // For a negative amount the '-' takes a digit slot and gets a unit after it;
                // removing index 1 drops that unit, so -5 builds 负拾伍元 and becomes 负伍元.
                str = str.Remove(1, 1);
            }
            // Units after a zero are dropped and zero runs collapse. Trace for 100000: the loop
            // builds 壹拾零万零仟零佰零拾零元, these steps give 壹拾零万零元, and the 零元 and 零万 replacements below
            // reach 壹拾万元 before 整 is added.
            str = str.Replace("零仟", "零");
            str = str.Replace("零佰", "零");
            str = str.Replace("零拾", "零");
            while (true)
            {
                if (str.IndexOf("零零") == -1)
                {
                    break;
                }
                str = str.Replace("零零", "零");
            }
            // A leading 零元 is kept, so amounts under one read like 0.25 giving 零元贰角伍分.
            if (!str.StartsWith("零元"))
            {
                str = str.Replace("零元", "元");
            }
            str = str.Replace("零万", "万");
            str = str.Replace("亿万", "亿");
            str = str.Replace("零亿", "亿");
            // Both fraction digits are always spelled when not 00, so 1005.50 gives 壹仟零伍元伍角零分.
            if (string.Equals(fractionPart, "00"))
            {
                str += "整";
            }
            else
            {
                str += NumberToCHNChar(fractionPart.Substring(0, 1)) + "角";
                str += NumberToCHNChar(fractionPart.Substring(1, 1)) + "分";
            }
            return str;
        }

        private static string NumberToCHNChar(string numStr)
        {
            switch (numStr)
            {
                case "-":
                    return "负";
                case "0":
                    return "零";
                case "1":
                    return "壹";
                case "2":
                    return "贰";
                case "3":
                    return "叁";
                case "4":
                    return "肆";
                case "5":
                    return "伍";
                case "6":
                    return "陆";
                case "7":
                    return "柒";
                case "8":
                    return "捌";
                case "9":
                    return "玖";
                default:
                    return numStr;
            }
        }
        /// <summary>
        /// Prorates totalPrice over num units of currentDay days each for the whole days between
        /// the two dates, ignoring time of day. For example, 300 for 1 unit of 30 days over 10 days
        /// gives 100. num or currentDay of 0 throws DivideByZeroException.
        /// </summary>
        public string GetEmployPree(decimal totalPrice, int num, int currentDay, DateTime startDate, DateTime EndDate)
        {
            DateTime start = new DateTime(startDate.Year, startDate.Month, startDate.Day);
            DateTime end = new DateTime(EndDate.Year, EndDate.Month, EndDate.Day);
            TimeSpan ts = new TimeSpan(end.Ticks - start.Ticks);

            int days = ts.Days;

            decimal pree = (totalPrice / (num * currentDay)) * days;

            return pree.ToString();
        }
    }
}
