/*
 * A Windows Forms control that edits a Persian date in three digit-only text boxes for day, month
 * and year, kept one row high by the resize handler. Typing into a box runs its text-change
 * handler, which moves focus on once the value can take no more digits, widens a two-digit year to
 * 13xx or 14xx, and raises DateChanged. The properties parse each box to a short, giving 0 for
 * empty or unparsable text. The IsPersianDate, IsHijriDate and IsGregorianDate checks widen short
 * years and validate against a calendar. The SetDate overloads detach the text-change handlers
 * while filling the boxes so code-set values trigger no focus moves.
 */
using System;
using System.Globalization;
using System.Windows.Forms;

namespace BralaTix
{
    public partial class DateBox : UserControl
    {
        /// <summary>
        /// Static, so it applies to every instance. The constructor reads it to set the tab order,
        /// and the handlers read it on every change to choose where focus moves.
        /// </summary>
        public static bool FocusDayToYear = true;

        /// <summary>
        /// When set, any one- or two-digit year is read as 13xx. Otherwise years below 90 become
        /// 14xx and 90 to 99 become 13xx.
        /// </summary>
        public bool ForBirthDate = false;

        /// <summary>
        /// Raised after every change handled in any of the three boxes, with the text box as
        /// sender.
        /// </summary>
        public event EventHandler DateChanged;

        /// <summary>
        /// The day and year handlers check this before moving focus. The month handler does not
        /// read it.
        /// </summary>
        public bool GotoNextControlOnCompelete = true;

        public DateBox()
        {
            InitializeComponent();
            txtDay.TextChange += new System.EventHandler(DayTextChanged);
            txtMonth.TextChange += new System.EventHandler(MonthTextChanged);
            txtYear.TextChange += new System.EventHandler(YearTextChanged);

            if (FocusDayToYear)
            {
                txtDay.TabIndex = 0;
                txtMonth.TabIndex = 1;
                txtYear.TabIndex = 2;
            }
            else
            {
                txtDay.TabIndex = 2;
                txtMonth.TabIndex = 1;
                txtYear.TabIndex = 0;
            }
        }

        /// <summary>
        /// A day is complete at 4 to 31, since a single digit of 4 or more can take no second
        /// digit, or at 1 to 3 typed with two characters. So "2" waits, "25" advances, "5" advances
        /// at once and "03" advances.
        /// </summary>
        void DayTextChanged(object sender, System.EventArgs e)
        {
            int _class;
            if (int.TryParse(txtDay._Text, out _class))
            {
                if ((_class > 3 && _class <= 31) ||
                    (_class > 0 && _class <= 3 && txtDay._Text.Length == 2))
                {
                    if (GotoNextControlOnCompelete)
                    {
                        if (FocusDayToYear)
                            txtMonth.Focus();
                        else
                            ((Control)sender).FindForm().SelectNextControl((Control)sender, true, true, true, true);
                    }
                }
            }

            if (DateChanged != null) DateChanged(sender, e);
        }

        /// <summary>
        /// "1" waits because 10 to 12 may follow, "01" and 2 to 12 advance, and 0 or anything above
        /// 12 stays put.
        /// </summary>
        void MonthTextChanged(object sender, System.EventArgs e)
        {
            int _class;
            if (int.TryParse(txtMonth._Text, out _class))
            {
                if ((_class > 1 && _class <= 12) ||
                    (_class == 1 && txtMonth._Text.Length == 2))
                {
                    if (FocusDayToYear)
                        txtYear.Focus();
                    else
                        txtDay.Focus();
                }
            }

            if (DateChanged != null) DateChanged(sender, e);
        }

        /// <summary>
        /// A year is complete at four digits, or at two digits of 15 or more. The Year setter
        /// stores the widened value as four digits, so "45" becomes "1445", or "1345" with
        /// ForBirthDate, and "95" becomes "1395". Two-digit values below 15 are left as typed, so
        /// "14" can still grow into "1403".
        /// </summary>
        void YearTextChanged(object sender, System.EventArgs e)
        {
            int _class;
            if (int.TryParse(txtYear._Text, out _class))
            {
                if (txtYear._Text.Length == 4 ||
                    (txtYear._Text.Length == 2 && _class >= 15))
                {
                    if (txtYear._Text.Length == 2 && _class >= 15)
                    {
                        if (this.ForBirthDate)
                        {
                            this.Year += 1300;
                        }
                        else
                        {
                            if (Year < 90)
                                Year += 1400;
                            else
                                Year += 1300;
                        }
                    }

                    if (GotoNextControlOnCompelete)
                    {
                        if (FocusDayToYear)
                            ((Control)sender).FindForm().SelectNextControl((Control)sender, true, true, true, true);
                        else
                            txtMonth.Focus();
                    }
                }
            }

            if (DateChanged != null) DateChanged(sender, e);
        }

        /// <summary>
        /// Wired to both this control's and the day box's Resize, so the control stays exactly one
        /// text box high.
        /// </summary>
        void DateBox_Resize(object sender, System.EventArgs e)
        {
            Height = txtDay.Height;
        }

        #region "Properties & Functions"

        /// <summary>
        /// Empty or unparsable text reads as 0. The setter writes 1 to 9999 as four digits, so 5
        /// becomes "0005", and clears the box for any other value.
        /// </summary>
        public short Year
        {
            get
            {
                short year;

                if (short.TryParse(txtYear._Text, out year))
                {
                    return year;
                }

                return 0;
            }
            set
            {
                if (value < 10000 && value > 0)
                {
                    txtYear._Text = value.ToString("D4");
                }
                else
                {
                    txtYear._Text = "";
                }
            }
        }

        /// <summary>
        /// Empty text reads as 0. The setter writes 1 to 12 as two digits and clears the box for
        /// anything else.
        /// </summary>
        public short Month
        {
            get
            {
                short month;

                if (short.TryParse(txtMonth._Text, out month))
                {
                    return month;
                }

                return 0;
            }
            set
            {
                if (value <= 12 && value > 0)
                {
                    txtMonth._Text = value.ToString("D2");
                }
                else
                {
                    txtMonth._Text = "";
                }
            }
        }

        /// <summary>
        /// The setter accepts 1 to 31 whatever the month and clears the box otherwise.
        /// </summary>
        public short Day
        {
            get
            {
                short day;

                if (short.TryParse(txtDay._Text, out day))
                {
                    return day;
                }

                return 0;
            }
            set
            {
                if (value <= 31 && value > 0)
                {
                    txtDay._Text = value.ToString("D2");
                }
                else
                {
                    txtDay._Text = "";
                }
            }
        }

        public bool IsEmpty()
        {
            if (txtYear._Text == "" && txtMonth._Text == "" && txtDay._Text == "")
                return true;
            else
                return false;
        }

        /// <summary>
        /// Assigning 0 through each setter empties all three boxes.
        /// </summary>
        public void Clear()
        {
            Day = Month = Year = 0;
        }

        /// <summary>
        /// Unlike SetDate, the handlers stay attached while the setters fill the boxes.
        /// </summary>
        public void Today()
        {
            System.Globalization.PersianCalendar pCal = new System.Globalization.PersianCalendar();
            try
            {
                Year = (short)pCal.GetYear(DateTime.Today);
                Month = (short)pCal.GetMonth(DateTime.Today);
                Day = (short)pCal.GetDayOfMonth(DateTime.Today);
            }
            catch { }
        }

        /// <summary>
        /// With &amp;&amp; binding tighter than ||, years 100 to 999 and years below 10, including
        /// an empty box read as 0, are rejected. Two-digit years are widened as by the year
        /// handler. Building the DateTime with PersianCalendar throws for an impossible day such as
        /// 1403/12/31, which returns false. On success the output is "yyyy/MM/dd", for example
        /// "1403/02/07".
        /// </summary>
        public bool IsPersianDate(out string output)
        {
            output = "";
            try
            {
                int _year = Year, _month = Month, _day = Day;

                if ((_year <= 999) &&
                    (_year >= 100) ||
                    (_year < 10))
                    return false;

                if (ForBirthDate)
                {
                    if (_year < 100)
                        _year += 1300;
                }
                else
                {
                    if (_year < 90)
                        _year += 1400;
                    else
                        if (_year < 100)
                        _year += 1300;
                }

                new System.DateTime(_year, _month, _day, new System.Globalization.PersianCalendar());

                output = _year.ToString() + "/";
                if (_month < 10)
                {
                    output += "0";
                }

                output += _month.ToString() + "/";

                if (_day < 10)
                {
                    output += "0";
                }

                output += _day.ToString();

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Runs the same year checks and widening as the string overload but returns the built
        /// DateTime. On failure the output stays DateTime.Today.
        /// </summary>
        public bool IsPersianDate(out DateTime output)
        {
            output = DateTime.Today;
            try
            {
                int _year = Year, _month = Month, _day = Day;

                if ((_year <= 999) &&
                    (_year >= 100) ||
                    (_year < 10))
                    return false;

                if (ForBirthDate)
                {
                    if (_year < 100)
                        _year += 1300;
                }
                else
                {
                    if (_year < 90)
                        _year += 1400;
                    else
                        if (_year < 100)
                        _year += 1300;
                }

                output = new System.DateTime(_year, _month, _day, new System.Globalization.PersianCalendar());

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Years 100 to 999 are rejected and years up to 99 get 1400 added, so 45 gives 1445. No
        /// calendar is consulted: only the upper bounds of month (12) and day (30) are checked.
        /// </summary>
        public bool IsHijriDate(out string output)
        {
            output = "";
            try
            {
                int _year = Year, _month = Month, _day = Day;

                if ((_year <= 999) &&
                    (_year >= 100))
                    return false;

                if (_year < 100)
                    _year += 1400;

                if (_month > 12)
                    return false;

                if (_day > 30)
                    return false;

                output = _year.ToString() + "/";
                if (_month < 10)
                {
                    output += "0";
                }

                output += _month.ToString() + "/";

                if (_day < 10)
                {
                    output += "0";
                }

                output += _day.ToString();

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Years 100 to 999 are rejected and years up to 99 get 2000 added, so 24 gives 2024. The
        /// DateTime constructor throws for an invalid Gregorian date, which returns false.
        /// </summary>
        public bool IsGregorianDate(out string output)
        {
            output = "";
            try
            {
                int _year = Year, _month = Month, _day = Day;

                if ((_year <= 999) &&
                    (_year >= 100))
                    return false;

                if (_year < 100)
                    _year += 2000;

                new DateTime(_year, _month, _day);

                output = _year.ToString() + "/";
                if (_month < 10)
                {
                    output += "0";
                }

                output += _month.ToString() + "/";

                if (_day < 10)
                {
                    output += "0";
                }

                output += _day.ToString();

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// The setters apply their ranges, so an out-of-range part clears its box. The finally
        /// block reattaches the handlers even if a setter throws. Removing a fresh delegate works
        /// because delegates for the same target and method compare equal.
        /// </summary>
        public void SetDate(short year, short month, short day)
        {
            try
            {
                txtDay.TextChange -= new System.EventHandler(DayTextChanged);
                txtMonth.TextChange -= new System.EventHandler(MonthTextChanged);
                txtYear.TextChange -= new System.EventHandler(YearTextChanged);

                Year = year;
                Month = month;
                Day = day;
            }
            finally
            {
                txtDay.TextChange += new System.EventHandler(DayTextChanged);
                txtMonth.TextChange += new System.EventHandler(MonthTextChanged);
                txtYear.TextChange += new System.EventHandler(YearTextChanged);
            }
        }

        /// <summary>
        /// Accepts "yyyy/MM/dd", "yy/MM/dd" with the slash at index 2, "yyyyMMdd" or "yyMMdd".
        /// Two-digit years above 10 get "13" and others "14", so "03/02/07" becomes "1403/02/07"
        /// and "990207" becomes "1399/02/07". The parts are then copied unpadded. Any exception,
        /// such as from too short a string, clears all three boxes while the handlers are still
        /// detached.
        /// </summary>
        public void SetDate(string input)
        {
            try
            {
                txtDay.TextChange -= new System.EventHandler(DayTextChanged);
                txtMonth.TextChange -= new System.EventHandler(MonthTextChanged);
                txtYear.TextChange -= new System.EventHandler(YearTextChanged);

                string newInput = input;

                if (newInput.Contains("/"))
                {
                    if (newInput.Length == 8 && newInput.IndexOf('/') == 2)
                        newInput = (int.Parse(newInput.Substring(0, 2)) > 10 ? "13" : "14") + newInput;
                }
                else
                {
                    if (newInput.Length == 6)
                        newInput = (int.Parse(newInput.Substring(0, 2)) > 10 ? "13" : "14") + newInput;

                    newInput = newInput.Substring(0, 4) + "/" + newInput.Substring(4, 2) + "/" + newInput.Substring(6, 2);
                }

                int indexFind = newInput.IndexOf('/');

                string year = newInput.Substring(0, indexFind);

                txtYear._Text = year;

                newInput = newInput.Substring(indexFind + 1);
                indexFind = newInput.IndexOf('/');

                string month = newInput.Substring(0, indexFind);

                txtMonth._Text = month;

                newInput = newInput.Substring(indexFind + 1);

                txtDay._Text = newInput;
            }
            catch
            {
                Year = 0;
                Month = 0;
                Day = 0;
            }
            finally
            {
                txtDay.TextChange += new System.EventHandler(DayTextChanged);
                txtMonth.TextChange += new System.EventHandler(MonthTextChanged);
                txtYear.TextChange += new System.EventHandler(YearTextChanged);
            }
        }

        /// <summary>
        /// Fills the boxes with the Persian parts of the DateTime, padded to four and two digits.
        /// </summary>
        public void SetDate(DateTime input)
        {
            try
            {
                txtDay.TextChange -= new System.EventHandler(DayTextChanged);
                txtMonth.TextChange -= new System.EventHandler(MonthTextChanged);
                txtYear.TextChange -= new System.EventHandler(YearTextChanged);

                PersianCalendar pc = new PersianCalendar();

                txtYear._Text = pc.GetYear(input).ToString("D4");
                txtMonth._Text = pc.GetMonth(input).ToString("D2");
                txtDay._Text = pc.GetDayOfMonth(input).ToString("D2");
            }
            catch
            {
                Year = 0;
                Month = 0;
                Day = 0;
            }
            finally
            {
                txtDay.TextChange += new System.EventHandler(DayTextChanged);
                txtMonth.TextChange += new System.EventHandler(MonthTextChanged);
                txtYear.TextChange += new System.EventHandler(YearTextChanged);
            }
        }

        /// <summary>
        /// Returns -2 if either control fails IsPersianDate, and otherwise 0, 1 or -1 as in
        /// DateAdv.Equal. Both controls are first rewritten with their normalized dates, so "45" in
        /// a box becomes "1445" and "2" in a month box becomes "02" as a side effect.
        /// </summary>
        public short Equal(DateBox date2)
        {
            string date1_string, date2_string;
            if (!IsPersianDate(out date1_string) || !date2.IsPersianDate(out date2_string))
                return (short)-2;

            SetDate(date1_string);
            date2.SetDate(date2_string);

            short year1 = Year, month1 = Month, day1 = Day;
            short year2 = date2.Year, month2 = date2.Month, day2 = date2.Day;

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

        /// <summary>
        /// One- or two-digit years are widened as in the year handler, so "5" becomes 1405 and "00"
        /// becomes 1400. Any remaining length other than four, such as "140", is rewritten with
        /// four digits as "0140".
        /// </summary>
        private void txtYear_Leave(object sender, EventArgs e)
        {
            if (txtYear._Text.Length > 0)
            {
                if (txtYear._Text.Length <= 2)
                {
                    if (this.ForBirthDate)
                    {
                        this.Year += 1300;
                    }
                    else
                    {
                        if (Year < 90)
                            Year += 1400;
                        else
                            Year += 1300;
                    }
                }

                if (txtYear._Text.Length != 4)
                    txtYear._Text = this.Year.ToString("D4");
            }
        }

        /// <summary>
        /// Pads a single-digit day such as "7" to "07" when focus leaves.
        /// </summary>
        private void txtDay_Leave(object sender, EventArgs e)
        {
            if (txtDay._Text.Length == 1)
                txtDay._Text = this.Day.ToString("D2");
        }

        /// <summary>
        /// Pads a single-digit month such as "2" to "02" when focus leaves.
        /// </summary>
        private void txtMonth_Leave(object sender, EventArgs e)
        {
            if (txtMonth._Text.Length == 1)
                txtMonth._Text = this.Month.ToString("D2");
        }
    }
}
