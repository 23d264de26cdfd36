using System;
using System.Text.RegularExpressions;
using System.Text;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using System.Globalization;
using Foton3.Properties;
using System.Linq.Expressions;
using System.Reflection;

namespace Foton3
{
    /// <summary>
    /// Static class containing auxiliary methods
    /// </summary>
    public static class KlasaPomocnicza
    {
        /// <summary>
        /// The method, empties a given string and sets its capacity to 0
        /// </summary>
        /// <param name="value">String to be cleared</param>
        public static void Clear_String(StringBuilder value)
        {
            // Length must be cleared first: Capacity cannot be set below the current Length.
            value.Length = 0;
            value.Capacity = 0;
        }

        /// <summary>
        /// The method, converts a number stored in a string to double
        /// </summary>
        /// <param name="value">String with number</param>
        /// <returns>A number in the form of a double</returns>
        public static double ConvertToDouble(string value)
        {
            // Every '.' and ',' becomes the current culture's decimal separator, so "3.5" and
            // "3,5" both give 3.5. Text that fails to parse, such as "1,234.5" with two
            // separators, gives 0.
            string x = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            double ds;
            double.TryParse(Regex.Replace(value, "[.,]", x), out ds);
            return ds;
        }

        /// <summary>
        /// The method "comma to a dot" e.g. changes the comma to a dot in the number, which is stored in the string
        /// </summary>
        /// <param name="value">a string with number</param>
        /// <returns>a string with a number in which there is no comma</returns>
        public static string AlwaysSaveNumberAsDot(string value)
        {
            // Only text containing a comma is changed, and then every ',' and '.' becomes '.',
            // e.g. "1,5" gives "1.5"; "1.5" is returned unchanged.
            if (value.IndexOf(',') >= 0)
                return Regex.Replace(value, @"[,.]", ".");
            else
                return value;
        }

        /// <summary>
        /// The method "dot to a comma" e.g. changes a dot to a comma in the number, which is stored in the string
        /// </summary>
        /// <param name="dotvalue">a string with number</param>
        /// <returns>a string with a number in which there is no dot</returns>
        public static string ChangeDotOnComma(string dotvalue)
        {
            // Text already holding a comma is returned unchanged even if it also has dots, e.g.
            // "1.234,5"; otherwise "1.5" gives "1,5".
            if (dotvalue.IndexOf(',') >= 0)
                return dotvalue;
            else
                return Regex.Replace(dotvalue, "[.,]", ",");
        }

        /// <summary>
        /// The method to convert a string of type decimal. If the string is empty or it is not possible to convert then value = 0
        /// </summary>
        /// <param name="value">String to be converted</param>
        /// <returns>Returns the converted value in the form of a decimal</returns>
        public static decimal StringCastDecimal(string value)
        {
            decimal ret;
            // Parses with the current culture; empty, null or invalid text gives 0.
            decimal.TryParse(value, out ret);
            return ret;
        }


        /// <summary>
        /// The method to convert an int value to the given enum if the value is defined
        /// </summary>
        /// <typeparam name="T">A given type</typeparam>
        /// <param name="value">a given value</param>
		public static T ToEnum<T>(int value)
        {
            // Enum.IsDefined throws ArgumentException when T is not an enum with an int underlying
            // type. An undefined value returns default(T), which cannot be told apart from the
            // member with value 0; IfCanToEnum reports this through its result.
            if (Enum.IsDefined(typeof(T), value))
                return (T)Enum.ToObject(typeof(T), value);
            else            
                return default(T);
        }

        

        public static bool IfCanToEnum<T>(int value, out T result)
        {
            // The out parameter must be assigned on every path; on false it stays default(T).
            result = default(T);
            bool valid =  Enum.IsDefined(typeof(T), value);
            if (valid)
                result = (T)Enum.ToObject(typeof(T), value);
            return valid;
        }

        /// <summary>
        /// The method of changing the type of a variable by converting the value
        /// </summary>
        /// <typeparam name="T">the type that the value will be converted to</typeparam>
        /// <param name="value">value to be converted</param>
        /// <returns>converted value to given type</returns>
        public static T ReturnType<T>(string value) where T : IConvertible
        {
            // Uses the current culture: "12" gives 12, while empty or non-numeric text throws
            // FormatException and an out-of-range number OverflowException.
            return (T)Convert.ChangeType(value, typeof(T));
        }

		/// <summary>
        /// The method of changing the type of a variable by converting the value that is of type object
        /// </summary>
        /// <typeparam name="T">the type that the value will be converted to</typeparam>
        /// <param name="value">value to be converted</param>
        /// <returns>converted value to given type</returns>
		public static T ConvertObjectTo<T>(object value) where T : IConvertible
        { 
			return (T)Convert.ChangeType(value, typeof(T)); 
		}

        /// <summary>
        /// The method of parsing enum form one to other specific type
        /// </summary>
        /// <param name="value">enum value to parse</param>
        /// <returns>enum value after parsing given type</returns>
        public static T EnumTo<T>(Enum value)  where T : IConvertible
        {
            try
            {
                return (T) Enum.Parse(value.GetType(), value.ToString());
            }
            catch (Exception ex)
            {
                // The error is shown to the user and still rethrown to the caller.
                KryptonMessageBox.Show(ex.ToString());
                throw ex;
            }
        }

        public static string[] DeletingSelectedCharsFromTextString(char sign, string textString)
        {
            // The last part is left untrimmed, e.g. "[3];[7]" gives "3" and "[7]"; with a trailing
            // separator, "[3];[7];" gives "3", "7" and "".
            string[] separated = textString.Split(sign);
            for (int i = 0; i < separated.Length - 1; i++)
                separated[i] = separated[i].Trim('[', ']');
            return separated;
        }
    }    
}
