/*
 * Converts values between types and text. MyExtend adds extension methods that write objects as
 * indented JSON and read them back, and that coerce a value to a requested type, falling back to a
 * caller-supplied default when conversion fails. ObjectConvert holds static converters that mostly
 * turn null or blank input into a neutral result such as 0 or an empty string, plus a hand-built
 * JSON writer for a DataTable. ToValue and ConvertValue both run through a ChangeType that tests
 * enums, one-argument generic wrappers, Guid, Version and IConvertible in that order. The MyExtend
 * copy catches most failures, while the ObjectConvert copy lets them throw.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Xml.Serialization;
using QUADADEX.Utility.Text;
using Newtonsoft.Json;

namespace QUADADEX.Utility
{
    public static class MyExtend
    {
        /// <summary>
        /// 实体转换成json
        /// </summary>
        /// <typeparam name="T">类型</typeparam>
        /// <param name="obj">对象</param>
        /// <returns>返回json</returns>
        public static string ToJsonString<T>(this T obj)
        {
            // The converter overrides Json.NET's default ISO 8601 output, so every DateTime is
            // written as year-month-day hour:minute:second in 24-hour form, with no time zone and
            // no fractional seconds.
            Newtonsoft.Json.Converters.IsoDateTimeConverter timeConverter = new Newtonsoft.Json.Converters.IsoDateTimeConverter();
            //这里使用自定义日期格式，默认是ISO8601格式    
            timeConverter.DateTimeFormat = "yyyy-MM-dd HH:mm:ss";
            //序列化当前实体
            string jsonString = JsonConvert.SerializeObject(obj, Newtonsoft.Json.Formatting.Indented, timeConverter);
            return jsonString;
        }

        /// <summary>
        /// 获取Json转换成实体
        /// </summary>
        /// <typeparam name="T">类型</typeparam>
        /// <param name="src">字符串</param>
        /// <returns>返回实体</returns>
        public static T FromJson<T>(this string src)
        {
            // No settings or converters are passed, so Json.NET's defaults apply, and malformed
            // JSON throws instead of returning a default.
            return JsonConvert.DeserializeObject<T>(src);
        }

        /// <summary>
        /// 转换
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="src"></param>
        /// <param name="defaultVal"></param>
        /// <returns></returns>
        public static T ToValue<T>(this object src, T defaultVal = default(T))
        {
            // Passes typeof(T) as the target and defaultVal as the fallback, then unboxes the
            // returned object back to T.
            return (T)ChangeType<T>(src, typeof(T), defaultVal);
        }

        /// <summary>
        /// 值转换，无法转换时返回默认值
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="value"></param>
        /// <param name="type"></param>
        /// <param name="defaultVal"></param>
        /// <returns></returns>
        public static object ChangeType<T>(object value, System.Type type, T defaultVal)
        {
            // Null, and any value whose ToString() is empty such as an empty string, returns
            // defaultVal before any type test runs.
            if (value == null || string.IsNullOrEmpty(value.ToString()))
                return defaultVal;
            // An exact runtime-type match is returned unchanged, for example an int requested as
            // int.
            if (type == value.GetType())
                return value;
            if (type.IsEnum)
            {
                // Strings go through Enum.Parse, which accepts member names or numeric text, and
                // an unknown name falls back to defaultVal. Any other value is treated as the
                // underlying number through Enum.ToObject.
                if (value is string)
                {
                    try
                    {
                        return System.Enum.Parse(type, value as string);
                    }
                    catch (ArgumentException)
                    {
                        return defaultVal;
                    }
                }
                else
                    return System.Enum.ToObject(type, value);
            }
            else if (!type.IsInterface && type.IsGenericType)
            {
                // For a generic target such as int?, the value is first converted to the first
                // type argument and then passed to the generic type's one-argument constructor.
                // For example, "5" becomes 5, which then builds the int?.
                System.Type innerType = type.GetGenericArguments()[0];
                object innerValue = ChangeType<T>(value, innerType, defaultVal);
                return System.Activator.CreateInstance(type, new object[] { innerValue });
            }
            else if (type == typeof(bool))
            {
                // Only these exact spellings are recognised: true/false, True/False, on/off and
                // 1/0. Anything else, such as TRUE or yes, returns defaultVal.
                string text = value.ToString();
                if (text == "true" || text == "false")
                    return text == "true";
                if (text == "True" || text == "False")
                    return text == "True";
                if (text == "on" || text == "off")
                    return text == "on";
                if (text == "0" || text == "1")
                    return text == "1";
                return defaultVal;
            }
            else if (value is string && type == typeof(System.Guid))
            {
                System.Guid guid;
                // TryParse turns malformed GUID text into defaultVal instead of an exception.
                if (System.Guid.TryParse(value as string, out guid))
                    return guid;
                return defaultVal;
            }
            else if (value is string && type == typeof(System.Version))
                return new System.Version(value as string);
            else if (!(value is IConvertible))
                return value;
            else
            {
                try
                {
                    // Values that are not IConvertible were already returned unchanged above. The
                    // rest go through Convert.ChangeType under the current culture, and any
                    // failure, such as "abc" to int, returns defaultVal.
                    return System.Convert.ChangeType(value, type);
                }
                catch (Exception)
                {
                    return defaultVal;
                }
            }
        }

    }

    /// <summary>
    /// Static converters. Most of them return 0, an empty string or a fixed base date for null or
    /// blank input, but ConvertToDouble and ConvertToPecent let parse errors reach the caller.
    /// </summary>
    public class ObjectConvert
    {
        public static decimal ConvertToDecimal(Object obj)
        {
            decimal result;
            result = 0;
            if (obj == null)
            {
                return result;
            }
            else if (CheckValid.IsNumber(obj.ToString()))
            {
                if (obj.ToString().Length > 0)
                {
                    result = Convert.ToDecimal(obj);
                }
                return result;
            }
            else
            {//解决obj包含中文时的转换异常。
                // Text that IsNumber rejects is still tried, and any exception leaves the result
                // at 0, so "abc" gives 0.
                try
                {
                    result = Convert.ToDecimal(obj);
                }
                catch { }
                return result;
            }
        }

        public static Int32 ConvertToInt32(Object obj)
        {
            Int32 result = 0;

            if (obj == null)
            {
                return result;
            }
            else if (!(obj.ToString().Length > 0))
            {
                return result;
            }
            else if (CheckValid.IsNumber(obj.ToString()))
            {
                // Math.Round on a decimal uses banker's rounding, so 2.5 gives 2 and 3.5 gives 4.
                // The cast to Int32 throws OverflowException outside the Int32 range, and this
                // branch has no catch.
                return (Int32)Math.Round(Convert.ToDecimal(obj), 0);
            }
            else
            {
                try
                {
                    // Same rounding as above, but any parse or overflow failure is caught and
                    // leaves the result at 0.
                    result = (Int32)Math.Round(Convert.ToDecimal(obj), 0);
                }
                catch { }
                return result;
            }
        }
        public static string ConvertToString(Object obj)
        {
            string str = "";
            // Null and values whose text is empty both yield an empty string, never null.
            if (obj != null && obj.ToString().Length > 0)
            {
                return obj.ToString();
            }
            else
                return (str);

        }
        public static string ConvertToString(Object obj, string format)
        {
            String str = "";
            if (obj != null)
            {
                if (obj.ToString() != "")
                {
                    // Only values that parse to a double greater than zero are formatted. Zero,
                    // negatives and blanks give an empty string, while format "0.00" renders 3.5
                    // as 3.50 with the current culture's separator. Non-numeric text makes
                    // ConvertToDouble throw, and that exception passes through here.
                    if (ConvertToDouble(obj) > 0.00)
                    {
                        str = ConvertToDouble(obj).ToString(format);
                    }
                }
            }
            return str;
        }

        public static double ConvertToDouble(Object obj)
        {
            double result = 0;
            try
            {
                if (obj != null)
                {
                    if (obj.ToString() != "")
                    {
                        // Parses the ToString() text under the current culture. Null or empty
                        // input returns 0, and unparsable text throws FormatException, which the
                        // catch rethrows.
                        result = Convert.ToDouble(obj.ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return (result);
        }

        public static DateTime ConvertToDateTime(Object obj)
        {
            // This base value is returned unchanged whenever the input is null, empty or cannot be
            // parsed as a date.
            DateTime dTime = Convert.ToDateTime("1900-01-01");
            try
            {
                if (obj != null)
                {
                    if (obj.ToString() != "")
                    {
                        dTime = Convert.ToDateTime(obj);
                    }
                }
            }
            catch (Exception)
            {

            }
            return dTime;
        }

        /// <summary>
        /// Copies the strings in order into a new non-generic ArrayList. Iterating a null array
        /// throws.
        /// </summary>
        public static System.Collections.ArrayList ConvertToArrayList(String[] arr)
        {
            System.Collections.ArrayList arrayList = new System.Collections.ArrayList();
            foreach (string str in arr)
            {
                arrayList.Add(str);
            }
            return (arrayList);
        }

        public static String[] Split(String strSource, String separator)
        {
            string[] sp = new string[] { separator };
            string[] values = null;
            // Returns null, not a one-element array, when the separator is absent, and empty
            // entries are kept. For example, ("a,b", ",") gives [a, b], while ("ab", ",") gives
            // null.
            if (strSource.IndexOf(separator) > -1)
            {
                values = strSource.Split(sp, StringSplitOptions.None);
            }
            return values;
        }

        public static System.Collections.ArrayList ConvertToArrayList(String strSource, string separator)
        {
            string[] sp = new string[] { separator };
            string[] values = new string[] { strSource };
            // Unlike Split, text without the separator becomes a one-element list holding the
            // whole string, so ("ab", ",") gives [ab].
            if (strSource.IndexOf(separator) > -1)
            {
                values = strSource.Split(sp, StringSplitOptions.None);
            }
            return (ConvertToArrayList(values));
        }

        public static string ConvertToPecent(Object obj, int len)
        {
            // The P specifier multiplies by 100 and uses len decimals, so 0.1234 with len 1 gives
            // 12.3 %. Where the symbol and space go follows the current culture.
            return (Convert.ToSingle(obj).ToString("P" + len));
        }

        public static string ConvertToYN(Object IsYN)
        {
            // Only values that ConvertToInt32 turns into exactly 1 give 是, so 1.4 also counts.
            // Zero, blanks, other numbers and unconvertible text give 否.
            return (ConvertToInt32(IsYN) == 1) ? "是" : "否";
        }

        #region 将对象转换成布尔类型
        /// <summary>
        /// 将对象转换成布尔类型
        /// </summary>
        /// <param name="o"></param>
        /// <returns></returns>
        public static bool ConvertToBoolean(Object o)
        {
            return ConvertToBoolean(o, false);
        }

        /// <summary>
        /// 将对象转换成布尔类型
        /// </summary>
        /// <param name="o"></param>
        /// <param name="defVal"></param>
        /// <returns></returns>
        public static bool ConvertToBoolean(Object o, bool defVal)
        {
            try
            {
                // Convert.ToBoolean accepts bools, numbers (non-zero means true) and the text true
                // or false in any letter case, and null gives false. Other text such as "1"
                // throws, and the catch turns that into defVal.
                return Convert.ToBoolean(o);
            }
            catch
            {
                return defVal;
            }
        }
        #endregion

        #region DataTable2Json
        /// <summary>
        /// DataTable转换成Json
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static string DataTable2Json(System.Data.DataTable dt)
        {
            // Builds {"TableName":[{"Col":"value",...},...]} by hand. JsonConvert.ToString quotes
            // and escapes every name and value, and each cell is written through ToString(), so
            // numbers become quoted text and DBNull becomes "".
            System.Text.StringBuilder jsonBuilder = new System.Text.StringBuilder();
            jsonBuilder.Append("{");
            jsonBuilder.Append(JsonConvert.ToString(dt.TableName));
            jsonBuilder.Append(":[");
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                jsonBuilder.Append("{");
                for (int j = 0; j < dt.Columns.Count; j++)
                {
                    jsonBuilder.Append(JsonConvert.ToString(dt.Columns[j].ColumnName));
                    jsonBuilder.Append(":");
                    jsonBuilder.Append(JsonConvert.ToString(dt.Rows[i][j].ToString()));
                    jsonBuilder.Append(",");
                }
                // Removes the comma that follows the row's last column.
                jsonBuilder.Remove(jsonBuilder.Length - 1, 1);
                jsonBuilder.Append("},");
            }
            // The trailing comma after the last row is removed only when rows exist, so an empty
            // table gives {"name":[]}.
            if (dt.Rows.Count > 0)
                jsonBuilder.Remove(jsonBuilder.Length - 1, 1);
            jsonBuilder.Append("]");
            jsonBuilder.Append("}");
            return jsonBuilder.ToString();
        }
        #endregion

        /// <summary>
        ///  值转换
        /// </summary>
        /// <param name="value"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        protected static object ChangeType(object value, System.Type type)
        {
            // Follows the same order of tests as MyExtend.ChangeType, but blank input returns null
            // and nothing is caught. A bad enum name, malformed Guid text or failed
            // Convert.ChangeType throws to the caller. There is no bool branch, so bool targets go
            // through Convert.ChangeType, which accepts only true/false text.
            if (value == null || string.IsNullOrEmpty(value.ToString()))
            {
                return null; //应付数据库里面不允许null的字段
            }
            if (type == value.GetType())
                return value;
            if (type.IsEnum)
            {
                if (value is string)
                    return System.Enum.Parse(type, value as string);
                else
                    return System.Enum.ToObject(type, value);
            }
            else if (!type.IsInterface && type.IsGenericType)
            {
                System.Type innerType = type.GetGenericArguments()[0];
                object innerValue = ChangeType(value, innerType);
                return System.Activator.CreateInstance(type, new object[] { innerValue });
            }
            else if (value is string && type == typeof(System.Guid))
                return new System.Guid(value as string);
            else if (value is string && type == typeof(System.Version))
                return new System.Version(value as string);
            else if (!(value is IConvertible))
                return value;
            else
                return System.Convert.ChangeType(value, type);
        }

        /// <summary>
        /// 值转换
        /// </summary>
        /// <param name="src"></param>
        /// <param name="defaultVal"></param>
        /// <returns></returns>
        public static T ConvertValue<T>(string src, T defaultVal = default(T))
        {
            // Null or empty src returns defaultVal without calling ChangeType. Any other text is
            // converted and unboxed to T, and a conversion failure throws.
            return string.IsNullOrEmpty(src) ? defaultVal : (T)ChangeType(src, typeof(T));
        }
    }
}
