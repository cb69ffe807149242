/*
 * Static helpers that turn loosely typed editor and data values into strings, numbers, booleans
 * and dates without throwing. Each ObjectTo method starts from a fallback (null, -1, false or
 * DateTime.MinValue) and keeps it when the input is null or Convert fails. Callers therefore test
 * for the fallback instead of catching exceptions. GetObjectValue and FieldToInt go through the
 * private parsers, FieldToNumberString left-pads with zeros, and GetMonthName maps 1 to 12 through
 * Enumerators.MonthText.
 */
using System;
using DevExpress.Skins;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.Data;

namespace Zalriren
{
    static class Utils
    {

        public static void MessageBox(string Message, string Title, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            XtraMessageBox.Show(Message,Title, buttons, icon);
        }

        /// <summary>
        /// Null and values whose ToString is empty both give null, so callers see a single no-value
        /// case.
        /// </summary>
        public static string ObjectToString(object editValue)
        {
            if (editValue != null && !string.IsNullOrEmpty(editValue.ToString()))
            {
                return editValue.ToString();
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// -1 is also the failure result, so a stored -1 looks like bad input; ObjectToIntNullable
        /// keeps the two apart. Doubles are rounded to even: 2.5 gives 2, while the string "2.5"
        /// fails and gives -1.
        /// </summary>
        public static int ObjectToInt(object editValue)
        {
            int result = -1;
            if (editValue != null)
            {
                try
                {
                    result = Convert.ToInt32(editValue);
                }
                catch (Exception) { }

            }
            return result;
        }
        public static bool ObjectToBool(object editValue)
        {
            return ObjectToBool(editValue, false);
        }
        /// <summary>
        /// Convert.ToBoolean accepts "True" or "false" in any case, and treats nonzero numbers as
        /// true. Anything else, such as "yes", keeps DefaultValue.
        /// </summary>
        public static bool ObjectToBool(object editValue, bool DefaultValue)
        {
            bool result = DefaultValue;
            if (editValue != null)
            {
                try
                {
                    result = Convert.ToBoolean(editValue);
                }
                catch (Exception) { }

            }
            return result;
        }
        public static int? ObjectToIntNullable(object editValue)
        {
            int? result = null;
            if (editValue != null)
            {
                try
                {
                    result = Convert.ToInt32(editValue);
                }
                catch (Exception) { }

            }
            return result;
        }
        public static double ObjectToDouble(object editValue)
        {
            double result = -1;
            if (editValue != null)
            {
                try
                {
                    result = Convert.ToDouble(editValue);
                }
                catch (Exception) { }

            }
            return result;
        }
        public static DateTime? ObjectToDateTime(object editValue)
        {
            DateTime? result = null;
            if (editValue != null)
            {
                try
                {
                    result = Convert.ToDateTime(editValue);
                }
                catch (Exception) { }

            }
            return result;
        }
        /// <summary>
        /// Same as ObjectToDateTime, but falls back to DateTime.MinValue for callers that need a
        /// non-nullable value.
        /// </summary>
        public static DateTime ObjectToDateTime_Min(object editValue)
        {
            DateTime result = DateTime.MinValue;
            if (editValue != null)
            {
                try
                {
                    result = Convert.ToDateTime(editValue);
                }
                catch (Exception) { }

            }
            return result;
        }
        public static string StringToNullableString(string text)
        {
            if (!string.IsNullOrEmpty(text))
            {
                return text;
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// The cast runs outside the try, so a sender that is not a BaseEdit throws. A null
        /// EditValue fails inside the try and gives -1.
        /// </summary>
        public static int GetObjectValue(object sender)
        {
            int value;
            int intNullVal = -1;
            BaseEdit edit = (BaseEdit)sender;
            try
            {
                value = stringToInt(edit.EditValue.ToString(), intNullVal);
            }
            catch (System.Exception)
            {
                value = intNullVal;
            }
            return value;
        }

        private static int stringToInt(string strVal, int nullVal)
        {
            try
            {
                return Convert.ToInt32(strVal);
            }
            catch (Exception)
            {
                return nullVal;
            }
        }

        /// <summary>
        /// The indexer throws if the column is missing. Example: "42" returns 42, while DBNull or
        /// "abc" returns nullValue.
        /// </summary>
        public static int FieldToInt(DataRow row, string fieldName, int nullValue)
        {
            if (row[fieldName] != DBNull.Value)
            {
                return fieldToInt(row[fieldName], nullValue);
            }
            return nullValue;
        }

        private static int fieldToInt(object obVal, int nullVal)
        {
            string val = nullVal.ToString();
            if (obVal != null && obVal != DBNull.Value)
            {
                val = obVal.ToString();
            }
            return stringToInt(val, nullVal);
        }

        /// <summary>
        /// Only the length of numFormat is used. Example: 7 with "000" becomes "007", 1234 stays
        /// "1234", and null or DBNull gives null.
        /// </summary>
        public static string FieldToNumberString(object obVal, string numFormat)
        {
            string val = null;
            if (obVal != null && obVal != DBNull.Value)
            {
                val = obVal.ToString();
                for (int i = val.Length; i < numFormat.Length; i++)
                {
                    val = "0" + val;
                }
            }
            return val;
        }

        /// <summary>
        /// Example: 3 casts to MonthText.Mar and returns "Mar". 0 or 13 matches no member and falls
        /// through to default, returning "0" or "13".
        /// </summary>
        public static string GetMonthName(int i)
        {
            switch ((Enumerators.MonthText)i)
            {
                case Enumerators.MonthText.Apr:
                return "Apr";
                case Enumerators.MonthText.Aug:
                return "Aug";
                case Enumerators.MonthText.Dec:
                return "Dec";
                case Enumerators.MonthText.Feb:
                return "Feb";
                case Enumerators.MonthText.Jan:
                return "Jan";
                case Enumerators.MonthText.Jul:
                return "Jul";
                case Enumerators.MonthText.Jun:
                return "Jun";
                case Enumerators.MonthText.Mar:
                return "Mar";
                case Enumerators.MonthText.May:
                return "May";
                case Enumerators.MonthText.Nov:
                return "Nov";
                case Enumerators.MonthText.Oct:
                return "Oct";
                case Enumerators.MonthText.Sep:
                return "Sep";
                default:
                return i.ToString();
            }
        }

        
    }
}
