/*
 * Static helpers for Persian (Solar Hijri) dates built on PersianCalendar: formatting a DateTime
 * as a zero-padded "yyyy/MM/dd" string, naming Persian and Hijri months and weekdays, comparing
 * dates by day, reducing date strings to digits, widening two-digit years to the 13xx/14xx
 * century, and counting the days in a Persian month. Every method is static and keeps no state.
 * The instance constructor does nothing.
 */
using System;
using System.Globalization;

namespace BralaTix
{
    public class DateAdv
    {
        /// <summary>
        /// Selects whether GetYear returns a full or a two-digit year. Aliases share the underlying
        /// value, so a comparison with Digit2 or Digit4 also matches every alias of it.
        /// </summary>
        public enum YearFormat
        {
            Digit2,
            Digit4,
            // Other names the apps use: two-digit and four-digit years.
            Dim2 = Digit2, Long = Digit2, TWO_DIG = Digit2, Persian = Digit2,
            FourDigit = Digit4, FourDigits = Digit4, Length4 = Digit4, Short = Digit4, ShortYear = Digit4, YY = Digit4, LongYear = Digit4, YYYY = Digit4,
            sh4 = Digit4, LongNoZero = Digit4, Iran = Digit4, Latin = Digit4,
        }

        #region "Functions"

        public DateAdv()
        {
        }

        #endregion

        #region "Functions"

        /// <summary>
        /// Months 1 to 6 have 31 days and months 7 to 11 have 30. For month 12 it tries to build
        /// day 30 of that Persian year: the DateTime constructor throws outside a leap year, and
        /// the catch then returns 29.
        /// </summary>
        public static int DayCount(int year, int month)
        {
            if (month < 7) return 31;
            else if (month < 12) return 30;
            else
            {
                try
                {
                    new DateTime(year, month, 30, new PersianCalendar());

                    return 30;
                }
                catch
                {
                    return 29;
                }
            }
        }

        /// <summary>
        /// Formats the Persian year, month and day as "yyyy/MM/dd", for example 1403/2/7 as
        /// "1403/02/07". Month and day get a leading zero below 10, and the whole string is
        /// left-padded to 10 characters, which pads a short year.
        /// </summary>
        public static string ToString(DateTime date)
        {
            PersianCalendar pdate = new PersianCalendar();

            int year = pdate.GetYear(date);
            int month = pdate.GetMonth(date);
            int day = pdate.GetDayOfMonth(date);

            string retValue = year.ToString() + "/";
            if (month < 10)
            {
                retValue += "0";
            }

            retValue += month.ToString() + "/";

            if (day < 10)
            {
                retValue += "0";
            }

            retValue += day.ToString();

            while (retValue.Length < 10) retValue = "0" + retValue;

            return retValue;

        }

        /// <summary>
        /// Gives the Gregorian calendar the same "yyyy/MM/dd" layout and padding as ToString, for
        /// example 2024/4/26 as "2024/04/26".
        /// </summary>
        public static string ToGregorianString(DateTime date)
        {
            int year = date.Year;
            int month = date.Month;
            int day = date.Day;

            string retValue = year.ToString() + "/";
            if (month < 10)
            {
                retValue += "0";
            }

            retValue += month.ToString() + "/";

            if (day < 10)
            {
                retValue += "0";
            }

            retValue += day.ToString();

            while (retValue.Length < 10) retValue = "0" + retValue;

            return retValue;
        }

        /// <summary>
        /// Any value outside 1 to 11, including 0 or 13, falls to the default and returns the
        /// twelfth month's name.
        /// </summary>
        public static string PersianMonth(int month)
        {
            switch (month)
            {
                case 1:
                    return "فروردين";

                case 2:
                    return "ارديبهشت";

                case 3:
                    return "خرداد";

                case 4:
                    return "تير";

                case 5:
                    return "مرداد";

                case 6:
                    return "شهريور";

                case 7:
                    return "مهر";

                case 8:
                    return "آبان";

                case 9:
                    return "آذر";

                case 10:
                    return "دي";

                case 11:
                    return "بهمن";

                default:
                    return "اسفند";
            }
        }

        public static string PersianMonth(DateTime date)
        {
            return PersianMonth(new PersianCalendar().GetMonth(date));
        }

        /// <summary>
        /// Like PersianMonth, every value outside 1 to 11 returns the twelfth Hijri month's name.
        /// </summary>
        public static string HijriMonth(int month)
        {
            switch (month)
            {
                case 1:
                    return "محرم";
                case 2:
                    return "صفر";
                case 3:
                    return "ربيع الاول";
                case 4:
                    return "ربيع الثاني";
                case 5:
                    return "جمادي الاول";
                case 6:
                    return "جمادي الثاني";
                case 7:
                    return "رجب";
                case 8:
                    return "شعبان";
                case 9:
                    return "رمضان";
                case 10:
                    return "شوال";
                case 11:
                    return "ذي القعده";
                default:
                    return "ذي الحجه";
            }
        }

        public static string HijriMonth(DateTime date)
        {
            return HijriMonth(new HijriCalendar().GetMonth(date));
        }

        /// <summary>
        /// The default branch returns an empty string only for a value that is not a defined
        /// DayOfWeek.
        /// </summary>
        public static string PersianDay(DayOfWeek day)
        {
            switch (day)
            {
                case DayOfWeek.Saturday:
                    return "شنبه";
                case DayOfWeek.Sunday:
                    return "يكشنبه";
                case DayOfWeek.Monday:
                    return "دوشنبه";
                case DayOfWeek.Tuesday:
                    return "سه شنبه";
                case DayOfWeek.Wednesday:
                    return "چهارشنبه";
                case DayOfWeek.Thursday:
                    return "پنجشنبه";
                case DayOfWeek.Friday:
                    return "جمعه";
                default:
                    return "";
            }
        }

        public static string PersianDay(DateTime input)
        {
            return PersianDay(input.DayOfWeek);
        }

        #endregion

        #region "Compare"

        /// <summary>
        /// Compares only year, month and day and ignores the time of day. It returns 0 when they
        /// are equal, 1 when date1 is later and -1 when it is earlier, so 2024-05-01 against
        /// 2024-04-30 gives 1 on the month test.
        /// </summary>
        public static short Equal(DateTime date1, DateTime date2)
        {
            int year1 = date1.Year, month1 = date1.Month, day1 = date1.Day;
            int year2 = date2.Year, month2 = date2.Month, day2 = date2.Day;

            if (year1 == year2 && month1 == month2 && day1 == day2)
            {
                return 0;
            }
            else if (year1 > year2 || (year1 == year2 && month1 > month2) || (year1 == year2 && month1 == month2 && day1 > day2))
            {
                return 1;
            }
            else return -1;
        }

        #endregion

        #region "Convert"

        /// <summary>
        /// Writes the Persian date as "yyyy/MM/dd" with the year padded to four digits. " - HH:mm"
        /// is appended only when the hour or minute is nonzero, so 14:05 gives "1403/02/07 -
        /// 14:05", midnight gives the date alone, and seconds are never shown.
        /// </summary>
        public static string PersinaDateTimeToString(DateTime time)
        {
            PersianCalendar pc = new PersianCalendar();

            string strYear = pc.GetYear(time).ToString();
            string strMonth = pc.GetMonth(time).ToString();
            string strDay = pc.GetDayOfMonth(time).ToString();

            while (strYear.Length < 4) strYear = "0" + strYear;

            if (strMonth.Length == 1) strMonth = "0" + strMonth;
            if (strDay.Length == 1) strDay = "0" + strDay;

            string output = strYear + "/" + strMonth + "/" + strDay;

            if (time.Hour != 0 || time.Minute != 0)
            {
                string showDelivery = time.Hour.ToString();
                string showPost = time.Minute.ToString();

                if (showDelivery.Length == 1) showDelivery = "0" + showDelivery;
                if (showPost.Length == 1) showPost = "0" + showPost;


                output += " - " + showDelivery + ":" + showPost;
            }

            return output;
        }

        /// <summary>
        /// Expects at least eight leading digits laid out yyyyMMdd. Shorter input makes Substring
        /// throw, and non-digits make int.Parse throw. The day goes through
        /// BrireriaConvert.NumberToString and the month number through PersianMonth.
        /// </summary>
        public static string NumberDateToLongString(string input)
        {
            int year = int.Parse(input.Substring(0, 4));
            int month = int.Parse(input.Substring(4, 2));
            int day = int.Parse(input.Substring(6, 2));

            return BrireriaConvert.NumberToString(day) + "م " + PersianMonth(month) + " ماه " + year;
        }

        /// <summary>
        /// Keeps only the characters char.IsDigit accepts, so "1403/02/07" becomes "14030207". A
        /// null input throws inside the try and returns an empty string.
        /// </summary>
        public static string RemoveSeparatorFromDate(string date)
        {
            try
            {
                string output = "";

                for (int i = 0; i < date.Length; i++)
                {
                    if (char.IsDigit(date[i]))
                        output += date[i].ToString();
                }
                return output;
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Only a six-character input is widened: first two digits below 10 get the prefix "14",
        /// others "13". So "030207" becomes "14030207" and "990207" becomes "13990207". Any other
        /// length comes back unchanged.
        /// </summary>
        public static string Convert_YYMMDD_YYYYMMDD(string date)
        {
            string output = date;
            if (output.Length == 6)
                output = (int.Parse(output.Substring(0, 2)) < 10 ? "14" : "13") + output;

            return output;
        }

        #endregion

        #region "GetYear"

        /// <summary>
        /// Uses Digit2 as the format.
        /// </summary>
        public static int GetYear(int year)
        {
            return GetYear(year, YearFormat.Digit2);
        }

        /// <summary>
        /// Years 1 to 9 get 1400 added and 10 to 99 get 1300, so 5 becomes 1405 and 45 becomes
        /// 1345. The format is applied only when the input itself is 1300 to 1499: 1403 stays 1403
        /// with Digit4 and becomes 3 with Digit2, the last two characters of "1403" parsed.
        /// </summary>
        public static int GetYear(int year, YearFormat format)
        {
            int retValue = year;
            if (retValue < 10)
            {
                //1~9
                retValue += 1400;
            }
            else if (retValue < 100)
            {
                retValue += 1300;
            }

            if (year >= 1300 && year < 1500)
            {
                if (format == YearFormat.Digit4)
                    return retValue;
                else if (format == YearFormat.Digit2)
                    return int.Parse(retValue.ToString().Substring(2));
            }

            return retValue;
        }

        #endregion
    }
}
