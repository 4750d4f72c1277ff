/*
 * Turns an array of SqlParameters into two comma-separated strings: the parameter names with every
 * @ removed, and their values in the same order. Int, Bit and Decimal values are written bare, and
 * every other type is wrapped in single quotes. For example, @id (Int, 5) and @name (VarChar, bob)
 * give id,name and 5,'bob'.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Windows.Forms;

namespace QUADADEX.Utility.Tools
{
    class DebugHelper
    {
        /// <summary>
        /// 获取参数列表值
        /// </summary>
        /// <param name="para_source">参数对象</param>
        /// <param name="allFieldName">out out 标识返回两个值</param>
        /// <param name="allFieldText"></param>
        public void GetSqlParameterValueList(SqlParameter[] para_source, out string allFieldName, out string allFieldText)
        {
            allFieldName = "";
            allFieldText = "";
            foreach (SqlParameter sp in para_source)
            {
                string fieldName = sp.ParameterName.Replace("@", "");
                // Compares the SqlDbType name as text. Only Int, Bit and Decimal stay unquoted, so
                // types such as BigInt or Float fall to the quoted branch.
                if (sp.SqlDbType.ToString() == "Int")
                {
                    allFieldName = allFieldName + fieldName + ",";
                    // Convert.ToString turns null and DBNull into an empty string, so a missing
                    // number leaves an empty slot, as in 1,,2.
                    allFieldText = allFieldText + Convert.ToString(sp.Value) + ",";
                }
                else if (sp.SqlDbType.ToString() == "Bit")
                {
                    allFieldName = allFieldName + fieldName + ",";
                    allFieldText = allFieldText + Convert.ToString(sp.Value) + ",";
                }
                else if (sp.SqlDbType.ToString() == "Decimal")
                {
                    allFieldName = allFieldName + fieldName + ",";
                    allFieldText = allFieldText + Convert.ToString(sp.Value) + ",";
                }
                else if (sp.SqlDbType.ToString() == "VarChar")
                {
                    allFieldName = allFieldName + fieldName + ",";
                    allFieldText = allFieldText + "'" + Convert.ToString(sp.Value) + "',";
                }
                else if (sp.SqlDbType.ToString() == "DateTime")
                {
                    allFieldName = allFieldName + fieldName + ",";
                    // The date text comes from Convert.ToString and so follows the current
                    // culture's date format.
                    allFieldText = allFieldText + "'" + Convert.ToString(sp.Value) + "',";
                }
                else
                {
                    allFieldName = allFieldName + fieldName + ",";
                    allFieldText = allFieldText + "'" + Convert.ToString(sp.Value) + "',";
                }
            }
            // Drops the trailing comma from both strings. An empty array leaves both as empty
            // strings, and the Length check keeps Substring from failing on them.
            if (para_source.Length > 0)
            {
                allFieldName = allFieldName.Substring(0, allFieldName.Length - 1);
                allFieldText = allFieldText.Substring(0, allFieldText.Length - 1);
            }
        }

    }
}
