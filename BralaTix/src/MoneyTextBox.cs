/*
 * Wraps one TextBox for entering a non-negative whole amount and shows it with the culture's group
 * separators while it is typed. KeyPress lets through only digits and backspace. TextChanged
 * reformats the text as "N0" and shifts the caret to make up for separators that were added or
 * removed. Value strips the separators again to parse a long. Empty or unreadable text comes back
 * as long.MinValue, the marker that IsEmpty tests for and that the Value setter turns into an
 * empty box.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace BralaTix {
    public class MoneyTextBox : UserControl {
        private char numberGroupSeparator;

        private IContainer components;
        private TextBox textBox1;

        public MoneyTextBox() {
            this.InitializeComponent();
            // Only the first character of the current culture's group separator is kept, and it is
            // read once, here. The parsing and caret logic below assume a one-character separator.
            this.numberGroupSeparator = NumberFormatInfo.CurrentInfo.NumberGroupSeparator.ToCharArray()[0];
            textBox1.Enter += Local_textBox1_Enter;
        }

        void Local_textBox1_Enter(object sender, EventArgs e) {
            textBox1.Select(0, textBox1.Text.Length);
        }

        /// <summary>
        /// Wired to both this control's Resize and the text box's Resize, so the control's height
        /// follows the text box.
        /// </summary>
        private void UserControl1_Resize(object sender, EventArgs e) {
            this.Height = this.textBox1.Height;
        }

        public Color _BackColor {
            get {
                return this.textBox1.BackColor;
            }
            set {
                this.textBox1.BackColor = value;
            }
        }

        public Color _ForeColor {
            get {
                return this.textBox1.ForeColor;
            }
            set {
                this.textBox1.ForeColor = value;
            }
        }

        public int MaxLength {
            get {
                return this.textBox1.MaxLength;
            }
            set {
                if(value > 0x17)
                    this.textBox1.MaxLength = 0x17;
                else
                    this.textBox1.MaxLength = value;
            }
        }

        public bool ReadOnly {
            get {
                return this.textBox1.ReadOnly;
            }
            set {
                // Toggling ReadOnly on a TextBox can change the color it paints its background
                // with. Writing the saved color back keeps the same look in both states.
                Color backColor = this._BackColor;
                this.textBox1.ReadOnly = value;
                this._BackColor = backColor;
            }
        }

        public RightToLeft _RightToLeft {
            get {
                return this.textBox1.RightToLeft;
            }
            set {
                this.textBox1.RightToLeft = value;
            }
        }

        public HorizontalAlignment HorizontalAlignment {
            get {
                return this.textBox1.TextAlign;
            }
            set {
                this.textBox1.TextAlign = value;
            }
        }

        public event EventHandler TextChange;

        public long Value {
            get {
                string text = this.textBox1.Text;
                // Every separator is removed before parsing, so "1,234,567" becomes "1234567" and
                // yields 1234567. An empty box fails TryParse and gives long.MinValue.
                while(text.Contains(numberGroupSeparator.ToString()))
                    text = text.Remove(text.LastIndexOf(numberGroupSeparator), 1);
                long result;
                if(long.TryParse(text, out result))
                    return result;
                return long.MinValue;
            }
            set {
                if(value < 0)
                    value = long.MinValue;
                if(value == long.MinValue)
                    this.textBox1.Text = "";
                else
                    this.textBox1.Text = value.ToString();
            }
        }

        public bool IsEmpty() {
            if(this.Value == long.MinValue)
                return true;
            return false;
        }

        public void Clear() {
            this.textBox1.Clear();
        }

        private void NumericTextBox_KeyPress(object sender, KeyPressEventArgs e) {
            // '*' appends "000" at the end of the text wherever the caret is, so "12" becomes
            // "12000" and is then shown as "12,000". The '*' itself is swallowed by the check
            // below.
            if(e.KeyChar == '*')
                (sender as TextBox).Text += "000";
            if(!(char.IsDigit(e.KeyChar) || e.KeyChar == '\b'))
                e.Handled = true;
        }

        private void NumericTextBox_TextChanged(object sender, EventArgs e) {
            if((sender as TextBox).Text.Length > 0) {
                // A leading separator appears when the first digit is deleted, for example "1,234"
                // becomes ",234". It is dropped before parsing.
                if((sender as TextBox).Text[0] == numberGroupSeparator)
                    (sender as TextBox).Text = (sender as TextBox).Text.Substring(1);
                int selectionStart = (sender as TextBox).SelectionStart;
                int length = (sender as TextBox).Text.Length;
                decimal d;
                // decimal.TryParse accepts the group separators that earlier formatting put in.
                // Negative or unparsable text clears the box.
                if(decimal.TryParse((sender as TextBox).Text, out d) && d >= 0) {
                    (sender as TextBox).Text = d.ToString("N0");
                    int num3 = (sender as TextBox).Text.Length;
                    // For example, typing a fourth 9 into "999" gives length 4 with the caret at
                    // 4. Formatting turns it into "9,999", length 5, so the caret moves to 5.
                    if(num3 > length)
                        selectionStart++;
                    else if(num3 < length)
                        selectionStart--;
                    // Decrementing from 0 gives -1, which SelectionStart rejects by throwing. The
                    // exception is ignored, and the caret stays where the Text assignment left it.
                    try {
                        (sender as TextBox).SelectionStart = selectionStart;
                    }
                    catch {
                    }
                    int num4 = (sender as TextBox).SelectionStart;
                    // Separators sit every four characters counting from the right. Starting at
                    // length - 3 and stepping back by 4 lands just after each separator: for
                    // "1,234,567" it checks 6 and then 2. A caret found at one of those places
                    // moves one step left, in front of the separator.
                    for(num3 -= 3; num3 > 0; num3 -= 4) {
                        if(num4 == num3) {
                            (sender as TextBox).SelectionStart = num4 - 1;
                            break;
                        }
                    }
                }
                else
                    (sender as TextBox).Clear();
            }
            // TextChange is raised after the reformatting, including when the box was cleared.
            if(TextChange != null)
                TextChange.Invoke(sender, e);
        }

        protected override void Dispose(bool disposing) {
            if(disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.textBox1 = new TextBox();
            SuspendLayout();

            textBox1.Dock = DockStyle.Fill;
            textBox1.Location = new Point(0, 0);
            textBox1.MaxLength = 14;
            textBox1.Name = "textBox1";
            textBox1.RightToLeft = RightToLeft.Yes;
            textBox1.Size = new Size(0x55, 20);
            textBox1.TabIndex = 0;
            textBox1.TextAlign = HorizontalAlignment.Right;
            textBox1.TextChanged += NumericTextBox_TextChanged;
            textBox1.Resize += UserControl1_Resize;
            textBox1.KeyPress += NumericTextBox_KeyPress;
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            AutoSize = true;
            Controls.Add(this.textBox1);
            Name = "MoneyTextBox";
            Size = new Size(0x55, 20);
            this.Resize += UserControl1_Resize;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
