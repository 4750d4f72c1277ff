using System;
using System.Text;

namespace QUADADEX.Utility.Tools
{
    public class Math
    {
        public static double Devide(object obj1, object obj2)
        {
            double ret1 = 0;
            double ret2 = 0;
            double result = 0;
            if (obj1 == null || obj2 == null)
            {
                return result;
            }
            if (obj1.ToString() == "" || obj2.ToString()=="")
            {
                return result;
            }
            try
            {
                ret1 = Convert.ToDouble(obj1.ToString());
                ret2 = Convert.ToDouble(obj2.ToString());
                if (ret2 != 0)
                {
                    result = ret1 / ret2;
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
            byte[] b = new byte[1];
            System.Security.Cryptography.RNGCryptoServiceProvider s = new System.Security.Cryptography.RNGCryptoServiceProvider();
            s.GetBytes(b);
            return b[0];
        }

        private static Random rnd = new Random();

        /// <summary>
        /// 获取两个数之间的随机数.
        /// </summary>
        /// <param name="StartNum"></param>
        /// <param name="EndNum"></param>
        /// <returns></returns>
        public static int GetRandomInt(int StartNum, int EndNum)
        {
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
            return System.Math.Round(decimalNum, decimals, MidpointRounding.AwayFromZero);
        }

        public static int RoundDecimalToInt(decimal decimalNum)
        {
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
            money = Math.FormatDecimal(money, 2);
            string number = money.ToString();
            string tmp1 = number.Substring(0, number.Length - 3);
            string tmp2 = number.Substring(number.Length - 2);
            int tmp3 = 0;
            int tmp4 = 0;
            string tmp5 = string.Empty;
            for (int i = tmp1.Length - 1; i >= 0; i--)
            {
                tmp5 = NumberToCHNChar(tmp1.Substring(i, 1));
                if (tmp3 == 0)
                {
                    if (tmp4 == 0)
                    {
                        str = "元" + str;
                    }
                    else if (tmp4 == 1)
                    {
                        str = "万" + str;
                    }
                    else if (tmp4 == 2)
                    {
                        str = "亿" + str;
                    }
                    else if (tmp4 == 3)
                    {
                        str = "万" + str;
                    }
                    str = tmp5 + str;
                }
                else if (tmp3 == 1)
                {
                    str = tmp5 + "拾" + str;
                }
                else if (tmp3 == 2)
                {
                    str = tmp5 + "佰" + str;
                }
                else if (tmp3 == 3)
                {
                    str = tmp5 + "仟" + str;
                }
                tmp3++;
                if (tmp3 >= 4)
                {
                    tmp4++;
                    tmp3 = 0;
                }
            }

            //替换不正确的数字
            if (tmp1.StartsWith("-"))
            {
                str = str.Remove(1, 1);
            }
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
            if (!str.StartsWith("零元"))
            {
                str = str.Replace("零元", "元");
            }
            str = str.Replace("零万", "万");
            str = str.Replace("亿万", "亿");
            str = str.Replace("零亿", "亿");
            if (string.Equals(tmp2, "00"))
            {
                str += "整";
            }
            else
            {
                str += NumberToCHNChar(tmp2.Substring(0, 1)) + "角";
                str += NumberToCHNChar(tmp2.Substring(1, 1)) + "分";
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
        public string GetEmployPree(decimal totalPrice, int num, int currentDay, DateTime startDate, DateTime EndDate)
        {
            DateTime start = new DateTime(Convert.ToInt32(startDate.Year), Convert.ToInt32(startDate.Month), Convert.ToInt32(startDate.Day));
            DateTime end = new DateTime(Convert.ToInt32(EndDate.Year), Convert.ToInt32(EndDate.Month), Convert.ToInt32(EndDate.Day));
            TimeSpan ts = new TimeSpan(end.Ticks - start.Ticks);

            int days = ts.Days;

            decimal pree = (totalPrice / (num * currentDay)) * days;

            return pree.ToString();
        }
    }
}
