/*
 * Takes a snapshot of the current date and time and of tomorrow's date, and exposes their parts as
 * read-only properties. These cover day, month and year numbers, day and month names, weekday
 * numbers, and the time both as text and as an HHmm integer. GetDayAndTimeValues fills every
 * field; until it runs, the properties return null, 0 or DateTime.MinValue, and the values stay
 * fixed until it is called again. Weekday numbers run from Monday as 1 to Sunday as 7. They are
 * set last by GetDayValueForTodayAndTomorrow, which overwrites the earlier weekday fields.
 * ConvertStandardTimeToMilitaryTime, GetWeekDayFromNumber and GetWeekDayInteger read no fields and
 * can be used on their own.
 */
using System;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace SELVETIA
{
    /// <summary>
    /// Fields are written only inside this class, through GetDayAndTimeValues and its private
    /// helpers; every property has a getter only.
    /// </summary>
    public class DateTimes
    {
        #region "SETUP CLASS VARIABLES"
        private string _NameOfDayToday;

        public string NameOfDayToday
        {
            get
            {
                return _NameOfDayToday;
            }
        }

        private string _NameOfMonthToday;

        public string NameOfMonthToday
        {
            get
            {
                return _NameOfMonthToday;
            }
        }

        /// <summary>
        /// After GetDayAndTimeValues this is 1 for Monday through 7 for Sunday.
        /// </summary>
        private int _DayNumberToday;

        public int DayNumberToday
        {
            get
            {
                return _DayNumberToday;
            }
        }

        private DateTime _DateToday;

        public DateTime DateToday
        {
            get
            {
                return _DateToday;
            }
        }

        private int _TodayDatePartDay;

        public int TodayDatePartDay
        {
            get
            {
                return _TodayDatePartDay;
            }
        }

        private int _TodayDatePartMonth;

        public int TodayDatePartMonth
        {
            get
            {
                return _TodayDatePartMonth;
            }
        }

        private int _TodayDatePartYear;

        public int TodayDatePartYear
        {
            get
            {
                return _TodayDatePartYear;
            }
        }

        private string _NameOfDayTomorrow;

        public string NameOfDayTomorrow
        {
            get
            {
                return _NameOfDayTomorrow;
            }
        }

        private string _NameOfMonthTomorrow;

        public string NameOfMonthTomorrow
        {
            get
            {
                return _NameOfMonthTomorrow;
            }
        }

        /// <summary>
        /// Set only by GetDayValueForTodayAndTomorrow, using the same Monday-1 to Sunday-7 scheme.
        /// </summary>
        private int _DayNumberTomorrow;

        public int DayNumberTomorrow
        {
            get
            {
                return _DayNumberTomorrow;
            }
        }

        private DateTime _DateTomorrow;

        public DateTime DateTomorrow
        {
            get
            {
                return _DateTomorrow;
            }
        }

        private int _TomorrowDatePartDay;

        public int TomorrowDatePartDay
        {
            get
            {
                return _TomorrowDatePartDay;
            }
        }

        private int _TomorrowDatePartMonth;

        public int TomorrowDatePartMonth
        {
            get
            {
                return _TomorrowDatePartMonth;
            }
        }

        private int _TomorrowDatePartYear;

        public int TomorrowDatePartYear
        {
            get
            {
                return _TomorrowDatePartYear;
            }
        }

        /// <summary>
        /// Holds the output of ToShortTimeString, so its format follows the current culture.
        /// </summary>
        private string _CurrentTimeAsString;

        public string CurrentTimeAsString
        {
            get
            {
                return _CurrentTimeAsString;
            }
        }

        /// <summary>
        /// HHmm with leading zeros lost in the integer, e.g. 13:30 gives 1330 and 00:05 gives 5.
        /// </summary>
        private int _CurrentMilitaryTimeAsInteger;

        public int CurrentMilitaryTimeAsInteger
        {
            get
            {
                return _CurrentMilitaryTimeAsInteger;
            }
        }

        /// <summary>
        /// The parsed time in HH:mm:ss form, with seconds taken from the parsed short time string.
        /// </summary>
        private string _CurrentMilitaryTimeAsString;

        public string CurrentMilitaryTimeAsString
        {
            get
            {
                return _CurrentMilitaryTimeAsString;
            }
        }
        #endregion

        #region "GET THE DAY AND TIME VALUES FOR NOW AND TOMORROW"
        /// <summary>
        /// Order matters. The today and tomorrow date fields are set first and the time fields
        /// next. GetDayValueForTodayAndTomorrow runs last because it replaces the weekday names and
        /// numbers set earlier.
        /// </summary>
        public void GetDayAndTimeValues()
        {
            // Today keeps the current time of day, while tomorrow is built from DateTime.Today and
            // so falls at midnight.
            _DateToday = DateAndTime.Now;
            _TodayDatePartDay = DateAndTime.DatePart(DateInterval.Day, _DateToday, FirstDayOfWeek.Sunday, FirstWeekOfYear.Jan1);
            _TodayDatePartMonth = DateAndTime.DatePart(DateInterval.Month, _DateToday, FirstDayOfWeek.Sunday, FirstWeekOfYear.Jan1);
            _TodayDatePartYear = DateAndTime.DatePart(DateInterval.Year, _DateToday, FirstDayOfWeek.Sunday, FirstWeekOfYear.Jan1);
            _NameOfMonthToday = DateAndTime.MonthName(_TodayDatePartMonth, false);
            // DayOfWeek counts Sunday as 0, so on a Sunday GetWeekDayFromNumber returns an empty
            // string, while Monday to Saturday (1 to 6) map to their names. The last call in this
            // method resets both fields.
            _DayNumberToday = (int)_DateToday.DayOfWeek;
            _NameOfDayToday = GetWeekDayFromNumber(_DayNumberToday);

            _DateTomorrow = DateTime.Today.AddDays(1);
            _TomorrowDatePartDay = DateAndTime.DatePart(DateInterval.Day, _DateTomorrow, FirstDayOfWeek.Sunday, FirstWeekOfYear.Jan1);
            _TomorrowDatePartMonth = DateAndTime.DatePart(DateInterval.Month, _DateTomorrow, FirstDayOfWeek.Sunday, FirstWeekOfYear.Jan1);
            _TomorrowDatePartYear = DateAndTime.DatePart(DateInterval.Year, _DateTomorrow, FirstDayOfWeek.Sunday, FirstWeekOfYear.Jan1);
            // The same Sunday-is-0 mapping applies, so on a Saturday tomorrow's name is empty
            // until the last call overwrites it.
            _NameOfDayTomorrow = GetWeekDayFromNumber((int)_DateTomorrow.DayOfWeek);
            _NameOfMonthTomorrow = DateAndTime.MonthName(_TomorrowDatePartMonth, false);

            _CurrentTimeAsString = DateTime.Now.ToShortTimeString();
            // Takes the time string from modClassInitization.oDateTimes rather than from this
            // instance's field, so the military-time fields reflect that instance's
            // CurrentTimeAsString.
            SetStandardTimeToMilitaryTime(modClassInitization.oDateTimes.CurrentTimeAsString);
            GetDayValueForTodayAndTomorrow();
        }
        #endregion

        #region "CONVERT TIME"
        /// <summary>
        /// Turns a time string into an HHmm integer; with WithColon set, midnight hours stay 00. With WithColon
        /// false, midnight hours become 24; for example "12:05 AM" becomes 2405 and "1:30 PM"
        /// becomes 1330.
        /// </summary>
        public int ConvertStandardTimeToMilitaryTime(string StandardTime, bool WithColon)
        {
            string Result = "";
            string NewTimeAsString = "";
            string TempStandardTime = "";
            // Conversions.ToDate turns a time-only string into a value on the minimum date, and
            // that date's formatted prefix is removed on the next line.
            Result = Strings.Format(Conversions.ToDate(StandardTime), "yyyy/MM/dd HH:mm:ss");
            Result = Strings.Replace(Result, "0001/01/01 ", "", 1, -1, Microsoft.VisualBasic.CompareMethod.Binary);
            // Keeps the first five characters, "HH:mm". This relies on the input holding no date,
            // since a real date would leave its year at the front.
            Result = Strings.Mid(Result, 1, 5);
            if (WithColon == false)
            {
                Result = Strings.Replace(Result, ":", "", 1, -1, Microsoft.VisualBasic.CompareMethod.Binary);
                // "0000" becomes "2400", and the following check then sees "24" and leaves it
                // alone.
                if (Operators.CompareString(Result, "0000", false) == 0)
                {
                    Result = "2400";
                }
                // Any other 00 hour becomes 24 and keeps its minutes, so "0045" becomes "2445";
                // Mid from position 3 simply takes the remaining two characters.
                if (Operators.CompareString(Strings.Mid(Result, 1, 2), "00", false) == 0)
                {
                    Result = "24" + Strings.Mid(Result, 3, 4);
                }
            }
            // With WithColon true the value still holds a colon, which is dropped for the integer
            // conversion.
            int tc = Conversions.ToInteger(Strings.Replace(Result, ":", "", 1, -1, Microsoft.VisualBasic.CompareMethod.Binary));
            // With WithColon true, "00:05" arrives here as "0005" and returns 5.
            return tc;
        }
        #endregion

        #region "GET DAYS FROM NAME"
        /// <summary>
        /// Maps 1 to 7 onto Monday to Sunday; any other number, including 0, returns an empty
        /// string.
        /// </summary>
        public string GetWeekDayFromNumber(int DayNumber)
        {
            var WeekDayFromNumber = "";
            switch (DayNumber)
            {
                case 1:
                    {
                        WeekDayFromNumber = "Monday";
                        break;
                    }

                case 2:
                    {
                        WeekDayFromNumber = "Tuesday";
                        break;
                    }

                case 3:
                    {
                        WeekDayFromNumber = "Wednesday";
                        break;
                    }

                case 4:
                    {
                        WeekDayFromNumber = "Thursday";
                        break;
                    }

                case 5:
                    {
                        WeekDayFromNumber = "Friday";
                        break;
                    }

                case 6:
                    {
                        WeekDayFromNumber = "Saturday";
                        break;
                    }

                case 7:
                    {
                        WeekDayFromNumber = "Sunday";
                        break;
                    }
            }
            return WeekDayFromNumber;
        }

        /// <summary>
        /// Inverse of GetWeekDayFromNumber. Exact, case-sensitive English names give 1 to 7, while
        /// null, "monday" or any other text gives 0.
        /// </summary>
        public int GetWeekDayInteger(string WeekDay)
        {
            int GetWeekDayInteger = 0;
            switch (WeekDay ?? "")
            {
                case "Monday":
                    {
                        GetWeekDayInteger = 1;
                        break;
                    }

                case "Tuesday":
                    {
                        GetWeekDayInteger = 2;
                        break;
                    }

                case "Wednesday":
                    {
                        GetWeekDayInteger = 3;
                        break;
                    }

                case "Thursday":
                    {
                        GetWeekDayInteger = 4;
                        break;
                    }

                case "Friday":
                    {
                        GetWeekDayInteger = 5;
                        break;
                    }

                case "Saturday":
                    {
                        GetWeekDayInteger = 6;
                        break;
                    }

                case "Sunday":
                    {
                        GetWeekDayInteger = 7;
                        break;
                    }
                default:
                    break;
            }

            return GetWeekDayInteger;
        }
        #endregion

        #region "SET CURRENT TIME TO MILITARY TIME"
        /// <summary>
        /// Stores the parsed time as "HH:mm:ss" in CurrentMilitaryTimeAsString, then cuts it to
        /// "HH:mm" and, with the default WithColon false, removes the colon for
        /// CurrentMilitaryTimeAsInteger. Unlike ConvertStandardTimeToMilitaryTime it keeps a 00
        /// hour, so 12:05 AM gives 5, not 2405.
        /// </summary>
        private void SetStandardTimeToMilitaryTime(string StandardTime, bool WithColon = false)
        {
            string Result = "";
            string TempStandardTime = "";
            Result = Strings.Format(Conversions.ToDate(StandardTime), "yyyy/MM/dd HH:mm:ss");
            Result = Strings.Replace(Result, "0001/01/01 ", "", 1, -1, Microsoft.VisualBasic.CompareMethod.Binary);
            _CurrentMilitaryTimeAsString = Result;
            Result = Strings.Mid(Result, 1, 5);
            if (WithColon == false)
            {
                Result = Strings.Replace(Result, ":", "", 1, -1, Microsoft.VisualBasic.CompareMethod.Binary);
            }
            _CurrentMilitaryTimeAsInteger = Conversions.ToInteger(Result);
        }
        #endregion

        #region "GET TODAY AND TOMORROW"
        /// <summary>
        /// Rebuilds the weekday fields from the enum name of today's DayOfWeek, which is always one
        /// of the seven English names, so exactly one case matches. Tomorrow's name and number come
        /// from the table rather than from _DateTomorrow; for example, Sunday gives today 7 and
        /// tomorrow Monday 1.
        /// </summary>
        private void GetDayValueForTodayAndTomorrow()
        {
            _NameOfDayToday = DateAndTime.Now.Date.DayOfWeek.ToString();
            switch (_NameOfDayToday ?? "")
            {
                case "Monday":
                    {
                        _DayNumberToday = 1;
                        _NameOfDayTomorrow = "Tuesday";
                        _DayNumberTomorrow = 2;
                        break;
                    }

                case "Tuesday":
                    {
                        _DayNumberToday = 2;
                        _NameOfDayTomorrow = "Wednesday";
                        _DayNumberTomorrow = 3;
                        break;
                    }

                case "Wednesday":
                    {
                        _DayNumberToday = 3;
                        _NameOfDayTomorrow = "Thursday";
                        _DayNumberTomorrow = 4;
                        break;
                    }

                case "Thursday":
                    {
                        _DayNumberToday = 4;
                        _NameOfDayTomorrow = "Friday";
                        _DayNumberTomorrow = 5;
                        break;
                    }

                case "Friday":
                    {
                        _DayNumberToday = 5;
                        _NameOfDayTomorrow = "Saturday";
                        _DayNumberTomorrow = 6;
                        break;
                    }

                case "Saturday":
                    {
                        _DayNumberToday = 6;
                        _NameOfDayTomorrow = "Sunday";
                        _DayNumberTomorrow = 7;
                        break;
                    }

                case "Sunday":
                    {
                        _DayNumberToday = 7;
                        _NameOfDayTomorrow = "Monday";
                        _DayNumberTomorrow = 1;
                        break;
                    }
            }
        }
        #endregion
    }
}
