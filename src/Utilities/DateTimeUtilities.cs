/*
 * Computes the first and last moments of a calendar month, through one shared instance that is
 * created lazily.
 */
using System;

namespace Components.Utilities
{
    public class DateTimeUtilities
    {
        private static DateTimeUtilities _instance;
        /// <summary>
        /// The instance is built on the first read and reused after that.
        /// </summary>
        public static DateTimeUtilities Default {
            get {
                if (_instance == null) {
                    _instance = new DateTimeUtilities();
                }
                return _instance;
            }
        }

        /// <summary>
        /// Get the first date in of <param name="month"/> and <param name="year"/>
        /// </summary>
        public DateTime BeginingDayInDate(int month, int year) {
            // A month outside 1 to 12, or a year outside the range DateTime accepts, makes the
            // constructor throw ArgumentOutOfRangeException.
            return new DateTime(year, month, 1);
        }

        /// <summary>
        /// Get the last date in of <param name="month"/> and <param name="year"/>
        /// </summary>
        public DateTime LastDayInDate(int month, int year) {
            // DaysInMonth accounts for leap years, so February gives day 29 in a leap year and day
            // 28 otherwise. The time is set to 23:59:59 with zero milliseconds.
            return new DateTime(year, month, DateTime.DaysInMonth(year, month), 23, 59, 59);
        }
    }
}
