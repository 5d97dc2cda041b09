/*
 * Extension helpers for parsing, checking and formatting strings, sharing one log4net logger named
 * after the class. The parsing, currency and email helpers log the failure and fall back to 0,
 * false or an empty string instead of throwing, while ContainText, RemoveSpecialCharacters,
 * FirstCharToUpper and ToDate do no such catching.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;

namespace Components.Extensions
{
    public static class StringExtensions
    {
        public static readonly log4net.ILog log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name);

        public static double ToDouble(this string value)
        {
            double checkDouble = 0;
            // TryParse uses the current culture, so the same text can parse differently on another
            // machine; a failure gives 0 and a log entry, so a returned 0 is ambiguous.
            if(!Double.TryParse(value, out checkDouble))
            {
                checkDouble = 0;
                log.Error("Cannot convert from string value " + value + " to double");
            }

            return checkDouble;
        }

        public static int ToInt(this string value)
        {
            int checkInt = 0;
            if(!Int32.TryParse(value, out checkInt))
            {
                checkInt = 0;
                log.Error("Cannot convert from string value " + value + " to int");
            }    
            return checkInt;
        }

        public static bool ContainText(this string value, string searchText)
        {
            // Both sides are lowered with the current culture; a null value or searchText throws.
            return value.ToLower().Contains(searchText.ToLower()); 
        }

        public static string DisplayCurrencyFormat(this double value)
        {
            try
            {
                CultureInfo culture = new CultureInfo("en-US");
                return value.ToString("c", culture);
            }
            catch(Exception ex)
            {
                log.Error("Cannot display with currency format with value " + value.ToString() + ". Error: " + ex.Message);
                return "";
            }         
        }

        public static bool IsValidEmail(this string email)
        {
            try
            {
                var addr = new System.Net.Mail.MailAddress(email);
                // MailAddress can accept wider forms such as a display name with the address in
                // angle brackets, so only input that comes back unchanged counts as valid.
                return addr.Address == email;
            }
            catch
            {
                log.Error("Invalid email address " + email);
                return false;
            }
        }

        public static string EllipsisString(this string rawString, int maxLength = 30, char delimiter = '\\')
        {
            // Three characters are kept for the inserted "..."; with the default 30 the limit
            // becomes 27.
            maxLength -= 3;
            if (rawString.Length <= maxLength)
            {
                return rawString;
            }

            string result = rawString;

            int breakCounter = 0;
            // Pass k drops k segments just before the last one and puts "..." there: a\b\c\d gives
            // a\b\...\d, then a\...\d, then only d.
            while(breakCounter++ < 100)
            {
                var segments = rawString.Split(delimiter).ToList();
                if (segments.Count - 1 - breakCounter < 0)
                    return segments.Last();

                segments.RemoveRange(segments.Count - 1 - breakCounter, breakCounter);

                if (segments.Count == 1)
                    return segments.Last();

                segments.Insert(segments.Count - 1, "...");
                result = String.Join(delimiter.ToString(), segments);

                // The result must be strictly shorter than the reduced limit, otherwise the next
                // pass drops one more segment.
                if (result.Length < maxLength)
                    return result;
            }

            return rawString.Split(delimiter).ToList().Last();
        }

        public static string RemoveSpecialCharacters(this string str)
        {
            return Regex.Replace(str, "[^a-zA-Z0-9_.]+", "", RegexOptions.Compiled);
        }

        public static bool NonNullOrEmpty(this string str)
        {
            if (str == null)
                return false;
            if (str == "")
                return false;
            return true;
        }

        /// <summary>
        /// Makes the same checks as NonNullOrEmpty, so an empty string also returns false.
        /// </summary>
        public static bool NonNull(this string str)
        {
            if (str == null)
                return false;
            if (str == "")
                return false;
            return true;
        }

        public static bool IsNullOrEmpty(this string str)
        {
            if (str == null)
                return true;
            if (str == "")
                return true;
            return false;
        }

        public static string FirstCharToUpper(this string input)
        {
            // ToTitleCase capitalises every word, not only the first character: "hELLO world"
            // becomes "Hello World".
            return CultureInfo.CurrentCulture.TextInfo.ToTitleCase(input.ToLower());
        }

        public static DateTime ToDate(this string dateValue)
        {
            // Parses with the current culture and throws FormatException on text it cannot read.
            return Convert.ToDateTime(dateValue);
        }
    }
}
