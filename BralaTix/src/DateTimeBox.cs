/*
 * A right-to-left control for entering a date and time in the Persian calendar, built from five
 * digit-only boxes for day, month, year, hour and minute. As each box's text changes, its handler
 * moves focus to the next box once the value typed so far can no longer grow into another valid
 * entry. The last box hands focus on to the next control on the form. The integer properties
 * format values into the boxes' text and parse them back out: blank text reads as 0 for date parts
 * and -1 for time parts. IsPersianDate and Equal build a DateTime from those parts to validate and
 * compare them.
 */
namespace BralaTix
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class DateTimeBox : UserControl
    {
        private System.ComponentModel.IContainer components;

        private TableLayoutPanel table1;
        private Label label3;
        private DigitTextBox txtDay;
        private DigitTextBox txtYear;
        private DigitTextBox txtMonth;
        private Label label2;
        private DigitTextBox txtHour;
        private DigitTextBox txtMinute;
        private Label label1;
        private Label label4;

        public DateTimeBox()
        {
            this.InitializeComponent();

            // These handlers also fire when code writes a box's text, so setting a full date
            // through SetDate, Today or Now can move focus box by box.
            this.txtDay.TextChange += this.DayTextChanged;
            this.txtMonth.TextChange += this.MonthTextChanged;
            this.txtYear.TextChange += this.YearTextChanged;
            this.txtHour.TextChange += this.HourTextChanged;
            this.txtMinute.TextChange += this.MinuteTextChanged;
            // Clear writes empty text through the setters, which raises TextChange, but TryParse
            // fails on empty text, so focus does not move during construction.
            this.Clear();
        }

        private void DayTextChanged(object sender, EventArgs e)
        {
            int number;
            if (Int32.TryParse(this.txtDay._Text, out number))
            {
                // A day above 3 cannot take a second digit and stay within 31, so it advances at
                // once; 1 to 3 wait for a second digit. Example: typing 4 jumps to month, typing 2
                // waits, and 25 then jumps.
                if ((number > 3 && number <= 31) || (number > 0 && number <= 3 && this.txtDay._Text.Length == 2))
                    this.txtMonth.Focus();
            }
        }

        private void MonthTextChanged(object sender, EventArgs e)
        {
            int number;
            if (Int32.TryParse(this.txtMonth._Text, out number))
            {
                // Months 2 to 12 are complete as typed, but 1 could still become 10 to 12, so it
                // advances only as two digits (01, or 11 typed in full).
                if ((number > 1 && number <= 12) || (number == 1 && this.txtMonth._Text.Length == 2))
                    this.txtYear.Focus();
            }
        }

        private void YearTextChanged(object sender, EventArgs e)
        {
            int number;
            if (Int32.TryParse(this.txtYear._Text, out number))
            {
                // Advances only at four digits, which matches the year box's MaxLength of 4.
                if (this.txtYear._Text.Length == 4)
                    this.txtHour.Focus();
            }
        }

        private void HourTextChanged(object sender, EventArgs e)
        {
            int number;
            if (Int32.TryParse(this.txtHour._Text, out number))
            {
                // Hours 3 to 23 advance at once, while 0 to 2 wait for a second digit. Example: 2
                // waits and 21 advances; a two-digit value above 23, such as 25, stays put.
                if ((number > 2 && number <= 23) || (number <= 23 && this.txtHour._Text.Length == 2))
                    this.txtMinute.Focus();
            }
        }

        private void MinuteTextChanged(object sender, EventArgs e)
        {
            int number;
            if (Int32.TryParse(this.txtMinute._Text, out number))
            {
                // Minutes 6 to 59 advance at once, while 0 to 5 wait for a second digit, e.g. 4
                // waits and 45 advances.
                if ((number > 5 && number <= 59) || (number <= 59 && this.txtMinute._Text.Length == 2))
                {
                    // The sender is the inner TextBox relayed by DigitTextBox. SelectNextControl
                    // moves forward in tab order on the owning form, wrapping around. The empty
                    // catch absorbs the failure when the control sits on no form and FindForm
                    // returns null.
                    try
                    {
                        ((Control)sender).FindForm().SelectNextControl((Control)sender, true, true, true, true);
                    }
                    catch { }
                }
            }
        }

        /// <summary>
        /// Runs on this control's Resize and on the day box's Resize. It pins the control, its
        /// table and all four labels to the day box's height, so a parent cannot stretch the
        /// control vertically.
        /// </summary>
        private void DateBox_Resize(object sender, EventArgs e)
        {
            this.Height = this.txtDay.Height;
            this.table1.Height = this.Height;
            this.label1.Height = this.label2.Height = this.label3.Height = this.label4.Height = this.Height;
        }


        /// <summary>
        /// A blank or unparsable box reads as 0. The setter accepts 1 to 9999 and pads to four
        /// digits, e.g. 5 becomes 0005; anything else blanks the box.
        /// </summary>
        public int Year
        {
            get
            {
                int output;
                if (Int32.TryParse(this.txtYear._Text, out output))
                    return output;
                return 0;
            }
            set
            {
                if (value < 10000 && value > 0)
                    this.txtYear._Text = value.ToString("D4");
                else
                    this.txtYear._Text = "";
            }
        }
        /// <summary>
        /// Reads 0 when blank; values outside 1 to 12 blank the box.
        /// </summary>
        public int Month
        {
            get
            {
                int output;
                if (Int32.TryParse(this.txtMonth._Text, out output))
                    return output;
                return 0;
            }
            set
            {
                if (value <= 12 && value > 0)
                    this.txtMonth._Text = value.ToString("D2");
                else
                    this.txtMonth._Text = "";
            }
        }
        public int Day
        {
            get
            {
                int output;
                if (Int32.TryParse(this.txtDay._Text, out output))
                    return output;
                return 0;
            }
            set
            {
                if (value <= 31 && value > 0)
                    this.txtDay._Text = value.ToString("D2");
                else
                    this.txtDay._Text = "";
            }
        }
        /// <summary>
        /// Reads -1 when blank because 0 is a valid hour; the setter accepts 0 to 23.
        /// </summary>
        public int Hour
        {
            get
            {
                int output;
                if (Int32.TryParse(this.txtHour._Text, out output))
                    return output;
                return -1;
            }
            set
            {
                if (value <= 23 && value >= 0)
                    this.txtHour._Text = value.ToString("D2");
                else
                    this.txtHour._Text = "";
            }
        }
        public int Minute
        {
            get
            {
                int output;
                if (Int32.TryParse(this.txtMinute._Text, out output))
                    return output;
                return -1;
            }
            set
            {
                if (value <= 59 && value >= 0)
                    this.txtMinute._Text = value.ToString("D2");
                else
                    this.txtMinute._Text = "";
            }
        }

        /// <summary>
        /// True only when all five boxes are blank, so a partly filled control is not empty.
        /// </summary>
        public bool IsEmpty()
        {
            if (this.txtYear._Text == "" &&
                this.txtMonth._Text == "" &&
                this.txtDay._Text == "" &&
                this.txtHour._Text == "" &&
                this.txtMinute._Text == "")
                return true;
            return false;
        }

        /// <summary>
        /// Each assigned value lies outside its setter's accepted range (0 for the date parts, -1
        /// for the time parts), so every box ends up blank.
        /// </summary>
        public void Clear()
        {
            int zero;
            this.Month = this.Day = zero = 0;
            this.Year = zero;
            this.Hour = this.Minute = zero = -1;
        }

        /// <summary>
        /// Fills today's Persian date with the time 00:00. The text writes after the setters put
        /// the same padded values in again. Any exception from the calendar is swallowed, leaving
        /// whatever boxes were already assigned.
        /// </summary>
        public void Today()
        {
            System.Globalization.PersianCalendar persianCalendar = new System.Globalization.PersianCalendar();

            try
            {
                this.Year = persianCalendar.GetYear(DateTime.Today);
                this.Month = persianCalendar.GetMonth(DateTime.Today);
                this.Day = persianCalendar.GetDayOfMonth(DateTime.Today);
                this.Hour = this.Minute = 0;
                this.txtYear._Text = this.Year.ToString("D4");
                this.txtMonth._Text = this.Month.ToString("D2");
                this.txtDay._Text = this.Day.ToString("D2");
                this.txtHour._Text = this.Hour.ToString("D2");
                this.txtMinute._Text = this.Minute.ToString("D2");
            }
            catch { }
        }

        /// <summary>
        /// Same as Today, but the hour and minute come from the current time.
        /// </summary>
        public void Now()
        {
            System.Globalization.PersianCalendar persianCalendar = new System.Globalization.PersianCalendar();

            try
            {
                this.Year = persianCalendar.GetYear(DateTime.Today);
                this.Month = persianCalendar.GetMonth(DateTime.Today);
                this.Day = persianCalendar.GetDayOfMonth(DateTime.Today);
                this.Hour = DateTime.Now.Hour;
                this.Minute = DateTime.Now.Minute;
                this.txtYear._Text = this.Year.ToString("D4");
                this.txtMonth._Text = this.Month.ToString("D2");
                this.txtDay._Text = this.Day.ToString("D2");
                this.txtHour._Text = this.Hour.ToString("D2");
                this.txtMinute._Text = this.Minute.ToString("D2");
            }
            catch { }
        }

        /// <summary>
        /// Years below 10 and three-digit years are rejected. Two-digit years are read as 13xx and
        /// written back into the year box, e.g. 98 becomes 1398. Impossible parts make the
        /// constructor throw, which returns false and leaves output as today: a month of 0, a day
        /// beyond the month's length, or a blank hour or minute, which reads as -1.
        /// </summary>
        public bool IsPersianDate(out DateTime output)
        {
            output = DateTime.Today;
            try
            {
                if ((this.Year <= 999 && this.Year >= 100) || (this.Year < 10))
                    return false;
                if (this.Year < 100)
                    this.Year += 1300;
                output = new DateTime(this.Year, this.Month, this.Day, this.Hour, this.Minute, 0, new System.Globalization.PersianCalendar());
                return true;
            }
            catch { return false; }
        }

        /// <summary>
        /// When a part is out of range, its setter blanks the box, but the next lines write the
        /// getter's fallback back as text. An invalid month therefore shows 00 and an invalid year
        /// 0000. An invalid hour or minute writes -01, which the digit box clears when its text
        /// changes.
        /// </summary>
        public void SetDate(int year, int month, int day, int hour, int minute)
        {
            this.Year = year;
            this.Month = month;
            this.Day = day;
            this.Hour = hour;
            this.Minute = minute;
            this.txtYear._Text = this.Year.ToString("D4");
            this.txtMonth._Text = this.Month.ToString("D2");
            this.txtDay._Text = this.Day.ToString("D2");
            this.txtHour._Text = this.Hour.ToString("D2");
            this.txtMinute._Text = this.Minute.ToString("D2");
        }

        /// <summary>
        /// Converts a Gregorian DateTime into Persian parts. If the calendar throws, for example
        /// for a date outside its supported range, the catch blanks every box.
        /// </summary>
        public void SetDate(DateTime input)
        {
            try
            {
                System.Globalization.PersianCalendar persianCalendar = new System.Globalization.PersianCalendar();
                Year = persianCalendar.GetYear(input);
                Month = persianCalendar.GetMonth(input);
                Day = persianCalendar.GetDayOfMonth(input);
                Hour = input.Hour;
                Minute = input.Minute;
                this.txtYear._Text = this.Year.ToString("D4");
                this.txtMonth._Text = this.Month.ToString("D2");
                this.txtDay._Text = this.Day.ToString("D2");
                this.txtHour._Text = this.Hour.ToString("D2");
                this.txtMinute._Text = this.Minute.ToString("D2");
            }
            catch
            {
                this.Year = 0;
                this.Month = 0;
                this.Day = 0;
                this.Hour = -1;
                this.Minute = -1;
            }
        }

        /// <summary>
        /// Returns 1, 0 or -1 when this box's moment is later than, equal to or earlier than the
        /// other's, to the second. Returns -2 when either box fails IsPersianDate, which can also
        /// rewrite two-digit years in both boxes. Example: 1402/01/01 10:00 against 09:30 differs
        /// by +1800 seconds, giving 1.
        /// </summary>
        public int Equal(DateTimeBox dateBox2)
        {
            DateTime date1, date2;
            if (!this.IsPersianDate(out date1) || !dateBox2.IsPersianDate(out date2))
                return -2;
            double result = date1.Subtract(date2).TotalSeconds;
            if (result > 0)
                result = 1;
            else if (result < 0)
                result = -1;
            return (int)result;
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
                this.components.Dispose();

            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays the parts out in a nine-column right-to-left table reading day / month / year, a
        /// text label, then minute : hour. Tab order runs day, month, year, hour, minute, matching
        /// the focus jumps above.
        /// </summary>
        private void InitializeComponent()
        {
            this.table1 = new System.Windows.Forms.TableLayoutPanel();
            this.txtHour = new BralaTix.DigitTextBox();
            this.txtMinute = new BralaTix.DigitTextBox();
            this.txtYear = new BralaTix.DigitTextBox();
            this.txtMonth = new BralaTix.DigitTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtDay = new BralaTix.DigitTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.table1.SuspendLayout();
            this.SuspendLayout();
            // 
            // table1
            // 
            this.table1.ColumnCount = 9;
            this.table1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10.56894F));
            this.table1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5.729428F));
            this.table1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10.56894F));
            this.table1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5.729428F));
            this.table1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 17.41826F));
            this.table1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 24.0476F));
            this.table1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9.529048F));
            this.table1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 6.879313F));
            this.table1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9.529048F));
            this.table1.Controls.Add(this.txtHour, 8, 0);
            this.table1.Controls.Add(this.txtMinute, 6, 0);
            this.table1.Controls.Add(this.txtYear, 4, 0);
            this.table1.Controls.Add(this.txtMonth, 2, 0);
            this.table1.Controls.Add(this.label2, 3, 0);
            this.table1.Controls.Add(this.txtDay, 0, 0);
            this.table1.Controls.Add(this.label3, 1, 0);
            this.table1.Controls.Add(this.label1, 5, 0);
            this.table1.Controls.Add(this.label4, 7, 0);
            this.table1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.table1.Location = new System.Drawing.Point(0, 0);
            this.table1.Name = "table1";
            this.table1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.table1.RowCount = 1;
            this.table1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.table1.Size = new System.Drawing.Size(220, 24);
            this.table1.TabIndex = 0;
            // 
            // txtHour
            // 
            this.txtHour._BackColor = System.Drawing.SystemColors.Window;
            this.txtHour._ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtHour._RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtHour._Text = "";
            this.txtHour.BackColor = System.Drawing.SystemColors.Window;
            this.txtHour.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtHour.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtHour.HorizontalAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtHour.Location = new System.Drawing.Point(0, 0);
            this.txtHour.Margin = new System.Windows.Forms.Padding(0);
            this.txtHour.MaxLength = 2;
            this.txtHour.Name = "txtHour";
            this.txtHour.ReadOnly = false;
            this.txtHour.Size = new System.Drawing.Size(25, 23);
            this.txtHour.TabIndex = 3;
            // 
            // txtMinute
            // 
            this.txtMinute._BackColor = System.Drawing.SystemColors.Window;
            this.txtMinute._ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtMinute._RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtMinute._Text = "";
            this.txtMinute.BackColor = System.Drawing.SystemColors.Window;
            this.txtMinute.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtMinute.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtMinute.HorizontalAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtMinute.Location = new System.Drawing.Point(40, 0);
            this.txtMinute.Margin = new System.Windows.Forms.Padding(0);
            this.txtMinute.MaxLength = 2;
            this.txtMinute.Name = "txtMinute";
            this.txtMinute.ReadOnly = false;
            this.txtMinute.Size = new System.Drawing.Size(20, 23);
            this.txtMinute.TabIndex = 4;
            // 
            // txtYear
            // 
            this.txtYear._BackColor = System.Drawing.SystemColors.Window;
            this.txtYear._ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtYear._RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtYear._Text = "";
            this.txtYear.BackColor = System.Drawing.SystemColors.Window;
            this.txtYear.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtYear.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtYear.HorizontalAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtYear.Location = new System.Drawing.Point(112, 0);
            this.txtYear.Margin = new System.Windows.Forms.Padding(0);
            this.txtYear.MaxLength = 4;
            this.txtYear.Name = "txtYear";
            this.txtYear.ReadOnly = false;
            this.txtYear.Size = new System.Drawing.Size(38, 23);
            this.txtYear.TabIndex = 2;
            // 
            // txtMonth
            // 
            this.txtMonth._BackColor = System.Drawing.SystemColors.Window;
            this.txtMonth._ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtMonth._RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtMonth._Text = "";
            this.txtMonth.BackColor = System.Drawing.SystemColors.Window;
            this.txtMonth.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtMonth.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtMonth.HorizontalAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtMonth.Location = new System.Drawing.Point(162, 0);
            this.txtMonth.Margin = new System.Windows.Forms.Padding(0);
            this.txtMonth.MaxLength = 2;
            this.txtMonth.Name = "txtMonth";
            this.txtMonth.ReadOnly = false;
            this.txtMonth.Size = new System.Drawing.Size(23, 23);
            this.txtMonth.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label2.Location = new System.Drawing.Point(150, 2);
            this.label2.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(12, 22);
            this.label2.TabIndex = 3;
            this.label2.Text = "/";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtDay
            // 
            this.txtDay._BackColor = System.Drawing.SystemColors.Window;
            this.txtDay._ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtDay._RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtDay._Text = "";
            this.txtDay.BackColor = System.Drawing.SystemColors.Window;
            this.txtDay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtDay.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtDay.HorizontalAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDay.Location = new System.Drawing.Point(197, 0);
            this.txtDay.Margin = new System.Windows.Forms.Padding(0);
            this.txtDay.MaxLength = 2;
            this.txtDay.Name = "txtDay";
            this.txtDay.ReadOnly = false;
            this.txtDay.Size = new System.Drawing.Size(23, 23);
            this.txtDay.TabIndex = 0;
            this.txtDay.Resize += new System.EventHandler(this.DateBox_Resize);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label3.Location = new System.Drawing.Point(185, 2);
            this.label3.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(12, 22);
            this.label3.TabIndex = 4;
            this.label3.Text = "/";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Location = new System.Drawing.Point(63, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(46, 24);
            this.label1.TabIndex = 5;
            this.label1.Text = "زمان";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label4.Location = new System.Drawing.Point(28, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(9, 24);
            this.label4.TabIndex = 8;
            this.label4.Text = ":";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // DateTimeBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.table1);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "DateTimeBox";
            this.Size = new System.Drawing.Size(220, 24);
            this.Resize += new System.EventHandler(this.DateBox_Resize);
            this.table1.ResumeLayout(false);
            this.table1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
