using System;
using System.Net;
using System.Windows.Forms;
using BitFactory.Logging;
using System.IO;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace SELVETIA
{
    [StandardModule]
    internal sealed class modCommon
    {
        internal const int TrialMaxRecords = 1000;
        internal static int MajorVersionNumber = 4;
        internal static int MinorVersionNumber = 7;
        /// <summary>
        /// Built once from the two fields above, so they must stay declared before it. Static
        /// initializers run in textual order, and moving this line up would read both as 0 and give
        /// "0.0". With 4 and 7 it reads "4.7", and later changes to the version fields do not
        /// refresh it.
        /// </summary>
        internal static string VersionNumber = Conversions.ToString(MajorVersionNumber) + "." + Conversions.ToString(MinorVersionNumber);
        internal const string militaryTimeFormat = "HH:mm";
        internal static string _ApplicationName = "SELVETIA";
        internal static string _Edition = "";
        /// <summary>
        /// The year comes from the clock once, when the type initializes, and stays fixed for the
        /// life of the process.
        /// </summary>
        internal static string _CopyRight = string.Format("© Copyright 2015-{0} Example Software LLC", DateAndTime.DatePart(DateInterval.Year, DateAndTime.Now, FirstDayOfWeek.Sunday, FirstWeekOfYear.Jan1));
        internal static string _CopyRightHTML = "<html><color=Black><font=Lucida Sans><size=20>© Copyright 2015-" + Conversions.ToString(DateAndTime.DatePart(DateInterval.Year, DateAndTime.Now, FirstDayOfWeek.Sunday, FirstWeekOfYear.Jan1)) + " Example Software LLC</html>";
        /// <summary>
        /// Banner for a 32-bit process. _Edition is still empty at initialization, so the italic
        /// edition slot stays blank unless GetVersionInfo rebuilds the text after _Edition is set,
        /// and it does that only in a 64-bit process.
        /// </summary>
        internal static string _EditionAndVersion = string.Format("<html><span><color=White><font=Lucida Sans><size=50><b>SELVETIA {0} {1} 32 Bit</b></span><span><color=White><font=Lucida Sans><size=20><i>  {2}</i></span></html>", MajorVersionNumber, MinorVersionNumber, _Edition);
        internal static string _VersionNumber = string.Format("<html><color=Black><font=Lucida Sans><size=16>Version {0}</html>", VersionNumber);
        internal static string _LicensedTo = "";
        internal static string _ComputerName = "";
        internal static bool _IsTrial = true;
        internal static string _ComputerID = "";
        internal static bool _ARSExecuted = false;
        /// <summary>
        /// Taken from the executable's folder when the type initializes, so it points beside the
        /// program rather than at the working directory.
        /// </summary>
        internal static string _licenseFile = Application.StartupPath + @"\SELVETIA.lic";

        /// <summary>
        /// A 32-bit process keeps the banner from the initializer. A 64-bit process sets the
        /// version numbers to the values they start with and swaps in the 64-bit banner. Call it
        /// after _Edition is set so the edition appears in the new text.
        /// </summary>
        internal static void GetVersionInfo()
        {
            bool is64Bit = Environment.Is64BitProcess;
            if (is64Bit)
            {
                MajorVersionNumber = 4;
                MinorVersionNumber = 7;
                // The 64-bit text shows only the major number, so version 4.7 reads "SELVETIA 4 (64
                // Bit)".
                _EditionAndVersion = string.Format("<html><span><color=White><font=Lucida Sans><size=50><b>SELVETIA {0} (64 Bit)</b></span><span><color=White><font=Lucida Sans><size=20><i>  {1}</i></span></html>", MajorVersionNumber, _Edition);
            }
        }

        /// <summary>
        /// Opens the file with the caller's mode and access, so FileMode.Append adds at the end and
        /// FileMode.Create truncates. The access must allow writing, or the writer cannot be built.
        /// An exception from File.Open escapes before the try. A write failure is rethrown, and the
        /// finally block still closes the writer and the stream under it.
        /// </summary>
        internal static void WriteTextToFile(string pstrFilePath, string pstrText, FileMode pintMode, FileAccess pAccess)
        {
            StreamWriter streamWriter = new StreamWriter(File.Open(pstrFilePath, pintMode, pAccess));
            try
            {
                streamWriter.Write(pstrText);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                Exception exception = ex;
                throw exception;
            }
            finally
            {
                bool hasWriter = streamWriter != null;
                if (hasWriter)
                {
                    streamWriter.Close();
                }
            }
        }

        /// <summary>
        /// Returns only the host name. The address lookup still runs, but a failure there is
        /// ignored because the address is never used.
        /// </summary>
        internal static string GetComputerName()
        {
            string result = "";
            // Resolving the host name sits outside the try, so a failure here reaches the caller.
            string hostName = Dns.GetHostName();
            try
            {
                string address = Dns.GetHostEntry(hostName).AddressList[0].ToString();
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
            result = hostName;
            return result;
        }

        /// <summary>
        /// Replaces each of ten characters with an underscore. The comma and the period are
        /// included, so "report.v1:final" becomes "report_v1_final" and any extension dot is lost.
        /// </summary>
        internal static string RemoveIllegalCharsFromFileName(string sText)
        {
            string result = "";
            string cleaned = sText;
            cleaned = Strings.Replace(cleaned, "\\", "_", 1, -1, CompareMethod.Binary);
            cleaned = Strings.Replace(cleaned, "/", "_", 1, -1, CompareMethod.Binary);
            cleaned = Strings.Replace(cleaned, ":", "_", 1, -1, CompareMethod.Binary);
            cleaned = Strings.Replace(cleaned, "*", "_", 1, -1, CompareMethod.Binary);
            cleaned = Strings.Replace(cleaned, "?", "_", 1, -1, CompareMethod.Binary);
            cleaned = Strings.Replace(cleaned, "<", "_", 1, -1, CompareMethod.Binary);
            cleaned = Strings.Replace(cleaned, ">", "_", 1, -1, CompareMethod.Binary);
            cleaned = Strings.Replace(cleaned, "|", "_", 1, -1, CompareMethod.Binary);
            cleaned = Strings.Replace(cleaned, ",", "_", 1, -1, CompareMethod.Binary);
            cleaned = Strings.Replace(cleaned, ".", "_", 1, -1, CompareMethod.Binary);
            result = cleaned;
            return result;
        }

        /// <summary>
        /// Builds year, month, day, hour and minute digits, with month, day, hour and minute padded
        /// to two digits. For example, year 2021, month 3, day 9 at 14:05 gives "202103091405". Any
        /// exception leaves the empty string as the result.
        /// </summary>
        public static string ConvertSQLDateToIntegerWithHoursAndMinutes(DateTime vDate)
        {
            string result = "";
            string day = "";
            string time = "";
            string hour = "";
            string minute = "";
            string month = "";
            string year = "";
            string dateText = "";
            try
            {
                bool isEmpty = Strings.Len(vDate) == 0;
                if (isEmpty)
                {
                    result = dateText;
                    return result;
                }
                else
                {
                    int part = DateAndTime.Year(vDate);
                    year = part.ToString();
                    part = DateAndTime.Month(vDate);
                    month = part.ToString();
                    part = DateAndTime.Day(vDate);
                    day = part.ToString();
                    part = DateAndTime.Hour(vDate);
                    hour = part.ToString();
                    bool padHour = Strings.Len(hour) == 1;
                    if (padHour)
                    {
                        hour = "0" + hour;
                    }
                    part = DateAndTime.Minute(vDate);
                    minute = part.ToString();
                    bool padMinute = Strings.Len(minute) == 1;
                    if (padMinute)
                    {
                        minute = "0" + minute;
                    }
                    // The branch depends on the current culture's text for the value, which
                    // contains "PM" only where that designator is used. The hour is already padded
                    // in 24-hour form, so an afternoon time such as 14:05 gives "1405" on either
                    // path.
                    bool isPM = Strings.InStr(vDate.ToString(), "PM", CompareMethod.Binary) > 0;
                    if (isPM)
                    {
                        // The conversion returns an int, so leading zeros are dropped: "12:05"
                        // becomes 1205, but a value like "00:30" would lose digits. Date and time
                        // concatenation relies on these lengths.
                        time = Conversions.ToString(modCommon.ConvertStandardTimeToMilitaryTime(hour + ":" + minute, false));
                    }
                    else
                    {
                        time = hour + minute;
                    }
                    bool padDay = Strings.Len(day) == 1;
                    if (padDay)
                    {
                        day = "0" + day;
                    }
                    bool padMonth = Strings.Len(month) == 1;
                    if (padMonth)
                    {
                        month = "0" + month;
                    }
                    dateText = year + month + day + time;
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
            result = dateText;
            return result;
        }

        /// <summary>
        /// Parses the text as a date, formats it with a four-digit year and a 24-hour clock, and
        /// removes the year-one date that a time-only string parses to. It then keeps the first
        /// five characters and converts them to an integer. For "2:30 PM" with WithColon false,
        /// "0001/01/01 14:30:00" becomes "14:30:00", then "14:30", then "1430", and the result is
        /// 1430. Parse and conversion errors are not caught.
        /// </summary>
        public static int ConvertStandardTimeToMilitaryTime(string StandardTime, bool WithColon)
        {
            string timeText = "";
            timeText = Strings.Format(Conversions.ToDate(StandardTime), "yyyy/MM/dd HH:mm:ss");
            timeText = Strings.Replace(timeText, "0001/01/01 ", "", 1, -1, CompareMethod.Binary);
            timeText = Strings.Mid(timeText, 1, 5);
            bool removeColon = !WithColon;
            if (removeColon)
            {
                timeText = Strings.Replace(timeText, ":", "", 1, -1, CompareMethod.Binary);
            }
            int result = Conversions.ToInteger(timeText);
            return result;
        }

        /// <summary>
        /// Returns the date as year-month-day digits, so year 2021, month 3, day 9 gives 20210309.
        /// Padding month and day keeps four-digit years at eight digits, so numeric order matches
        /// date order. Any exception returns 0.
        /// </summary>
        internal static int ConvertSQLDateToIntegerDate(DateTime vDate)
        {
            string day = "";
            string month = "";
            string year = "";
            int dateValue = 0;
            int result;
            try
            {
                bool isEmpty = Strings.Len(vDate) == 0;
                if (isEmpty)
                {
                    result = dateValue;
                }
                else
                {
                    int part = DateAndTime.Year(vDate);
                    year = part.ToString();
                    part = DateAndTime.Month(vDate);
                    month = part.ToString();
                    part = DateAndTime.Day(vDate);
                    day = part.ToString();
                    bool padDay = Strings.Len(day) == 1;
                    if (padDay)
                    {
                        day = "0" + day;
                    }
                    bool padMonth = Strings.Len(month) == 1;
                    if (padMonth)
                    {
                        month = "0" + month;
                    }
                    dateValue = Conversions.ToInteger(year + month + day);
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
            result = dateValue;
            return result;
        }

        /// <summary>
        /// Creates or overwrites the file with the text and returns true only when the write and
        /// the close both succeed. Any error is swallowed and returns false.
        /// </summary>
        public static bool SaveTextToFile(string FullPath, string strData, string ErrInfo = "")
        {
            bool result = false;
            try
            {
                StreamWriter streamWriter = new StreamWriter(FullPath);
                streamWriter.Write(strData);
                streamWriter.Close();
                result = true;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
            return result;
        }
    }
}
