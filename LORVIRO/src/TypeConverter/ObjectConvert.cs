using System;

namespace LORVIRO.TypeConverter
{
    /// <summary>
    /// 类型转换类
    /// </summary>
    public class ObjectConvert
    {

        /// <summary>
        /// Only static members, so no instances are needed.
        /// </summary>
        private ObjectConvert() { }

        /// <summary>
        /// 根据传入的 <see cref="object"/> 获取 <see cref="System.String"/> 类型的值
        /// </summary>
        /// <param name="obj">传入的值</param>
        /// <returns>转换后的值</returns>
        public static string GetString(object obj)
        {
            // A null reference is handled the same as DBNull.
            if (DBNull.Value == obj || obj == null)
            {
                return string.Empty;
            }
            else
            {
                return obj.ToString();
            }
        }

        /// <summary>
        /// 根据传入的 <see cref="object"/> 获取 <see cref="System.DateTime"/>  类型的值
        /// </summary>
        /// <param name="obj">传入的值</param>
        /// <returns>转换后的值</returns>
        public static DateTime GetDateTime(object obj)
        {
            if (DBNull.Value == obj)
            {
                // DBNull gives the current time, so repeated calls return different values.
                return DateTime.Now;
            }
            else
            {
                // The text is parsed with the current culture's date format.
                return Convert.ToDateTime(obj.ToString());
            }
        }

        /// <summary>
        /// Keeps only numeric characters, such as "a1b2" giving "12", or empty if there are none.
        /// </summary>
        public static string IsNum(string str)
        {
            string strReplace = string.Empty;
            for (int i = 0; i < str.Length; i++)
            {
                if (Char.IsNumber(str, i))
                {
                    strReplace += str.Substring(i, 1);
                }
            }
            return strReplace;
        }
    }
}
