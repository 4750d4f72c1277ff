/*
 * Turns arbitrary objects into strings, numbers and booleans without throwing, and fills null
 * SqlParameter values with fixed defaults chosen by SQL type. Each converter calls ToString on a
 * non-null input and lets the matching TryParse decide, so null input and unparsable text both end
 * up as the type's zero or false. ReSetSqlParameter edits the given parameters in place.
 */
using System;

namespace QUADADEX.Utility.ObjConvert
{
    public class NULLConvert
    {
        //------------安全转化null类型---
        /// <summary>
        /// 安全转化为字符串
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static string NullToStr(object obj)
        {
            if (obj == null)
            {
                // Null becomes the empty string rather than null, so callers can use string
                // methods on the result directly.
                return "";
            }
            else
            {
                return obj.ToString();
            }
        }
        /// <summary>
        /// 安全转化为整型
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static int NullToInt(object obj)
        {
            int result = 0;
            if (obj != null)
            {
                // A failed parse sets result to 0, so "12.5" or "abc" both give 0.
                int.TryParse(obj.ToString(), out result);
            }
            return result;
        }
        /// <summary>
        ///  安全转化为长整型
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static long NullToLong(object obj)
        {
            long result = 0;
            if (obj != null)
            {
                // As in the int version, a failed parse leaves 0; an out-of-range value such as
                // "99999999999999999999" also fails and gives 0.
                long.TryParse(obj.ToString(), out result);

            }
            return result;
        }
        /// <summary>
        /// 安全转换为double类型
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static double NullToDouble(object obj)
        {
            double result = 0;
            if (obj != null)
            {
                // double.TryParse here uses the current culture, so the decimal separator it
                // accepts depends on the thread's culture settings.
                double.TryParse(obj.ToString(), out result);

            }
            return result;
        }
        /// <summary>
        /// 安全转换为float类型
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static float NullToFloat(object obj)
        {
            float result = 0;
            if (obj != null)
            {
                float.TryParse(obj.ToString(), out result);

            }
            return result;
        }
        /// <summary>
        ///  安全转换为bool类型
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static bool NullToBool(object obj)
        {
            bool result = false;
            if (obj != null)
            {
                // Only "true" or "false", in any letter case, parse; inputs such as "1" or "yes"
                // give false.
                bool.TryParse(obj.ToString(), out result);
            }
            return result;
        }
        //------------安全转化null类型---

        #region sqlpara
        public static void ReSetSqlParameter(ref System.Data.SqlClient.SqlParameter[] parameters)
        {
            // The loop sits outside the try, so a null array throws, while each parameter's own
            // errors are caught and the loop moves on to the next one.
            foreach (System.Data.SqlClient.SqlParameter parameter in parameters)
            {
                try
                {
                    // A null value or DateTime.MinValue is replaced by 1900-01-01. A value that is
                    // not a DateTime makes the cast throw; the catch swallows this and leaves that
                    // value unchanged.
                    if (parameter.SqlDbType == System.Data.SqlDbType.DateTime)
                    {
                        if (parameter.Value == null)
                            parameter.Value = Convert.ToDateTime("1900-01-01");
                        else if ((DateTime)parameter.Value == DateTime.MinValue)
                            parameter.Value = Convert.ToDateTime("1900-01-01");
                    }
                    if (parameter.SqlDbType == System.Data.SqlDbType.VarChar || parameter.SqlDbType == System.Data.SqlDbType.NVarChar)
                    {
                        // Only a C# null is replaced; DBNull.Value is a non-null object and passes
                        // every check unchanged.
                        if (parameter.Value == null)
                            parameter.Value = "";

                    }
                    if (parameter.SqlDbType == System.Data.SqlDbType.Image)
                    {
                        // A null image value becomes a new zero-filled array of ten bytes.
                        if (parameter.Value == null)
                            parameter.Value = new byte[10];
                    }
                    if (parameter.SqlDbType == System.Data.SqlDbType.Int || parameter.SqlDbType == System.Data.SqlDbType.Bit)
                    {
                        if (parameter.Value == null)
                            parameter.Value = 0;
                    }
                    if(parameter.SqlDbType ==System.Data.SqlDbType.Decimal)
                    {
                        if(parameter.Value ==null)
                        {
                            // A boxed int 0 is assigned even though the parameter type is Decimal.
                            parameter.Value =0;
                        }
                    }
                }
                catch (Exception)
                {
                    
                }
            }
        }
        #endregion sqlpara
    }
}
