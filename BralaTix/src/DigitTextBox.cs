/*
 * Wraps a single TextBox so it holds only a non-negative whole number, passing colors, alignment,
 * length limit, read-only state and text through to it. Keystrokes are filtered on KeyPress. Text
 * that still fails to parse, such as pasted letters or a minus sign, is wiped on TextChanged
 * before the TextChange event is relayed with the inner TextBox as sender. The control's height
 * follows the TextBox's height.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

namespace BralaTix
{
    public class DigitTextBox : UserControl
    {
        private System.ComponentModel.IContainer components;
        protected TextBox textBox1;

        public DigitTextBox()
        {
            this.InitializeComponent();
            this.textBox1.Enter += this.textBox1_Enter;
        }

        /// <summary>
        /// Selecting everything on entry means typing into a filled box replaces its value instead
        /// of running into MaxLength.
        /// </summary>
        private void textBox1_Enter(object sender, EventArgs e)
        {
            this.textBox1.Select(0, this.textBox1.Text.Length);
        }

        public Color _BackColor
        {
            get
            {
                return this.textBox1.BackColor;
            }
            set
            {
                this.textBox1.BackColor = value;
            }
        }
        public Color _ForeColor
        {
            get
            {
                return this.textBox1.ForeColor;
            }
            set
            {
                this.textBox1.ForeColor = value;
            }
        }
        public int MaxLength
        {
            get
            {
                return this.textBox1.MaxLength;
            }
            set
            {
                this.textBox1.MaxLength = value;
            }
        }
        public bool ReadOnly
        {
            get
            {
                return this.textBox1.ReadOnly;
            }
            set
            {
                // Keeps this control's own BackColor as it was before the ReadOnly change.
                Color backColor = this.BackColor;
                this.textBox1.ReadOnly = value;
                this.BackColor = backColor;
            }
        }
        public RightToLeft _RightToLeft
        {
            get
            {
                return this.textBox1.RightToLeft;
            }
            set
            {
                this.textBox1.RightToLeft = value;
            }
        }
        public string _Text
        {
            get
            {
                return textBox1.Text;
            }
            set
            {
                textBox1.Text = value;
            }
        }
        public HorizontalAlignment HorizontalAlignment
        {
            get
            {
                return this.textBox1.TextAlign;
            }
            set
            {
                this.textBox1.TextAlign = value;
            }
        }

        public event EventHandler TextChange;

        public void Clear()
        {
            this.textBox1.Clear();
        }

        /// <summary>
        /// Setting Handled drops the character. char.IsDigit also accepts digits from other
        /// scripts; they get typed in, but Int64.TryParse in the TextChanged handler rejects them
        /// and clears the box.
        /// </summary>
        private void textBox1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Allow digits, backspace and Ctrl+C, Ctrl+V, Ctrl+X, Ctrl+Z
            if (!char.IsDigit(e.KeyChar) &&
                e.KeyChar != (int)Keys.Back &&
                e.KeyChar != '\u0003' &&
                e.KeyChar != '\u0016' &&
                e.KeyChar != '\u0018' &&
                e.KeyChar != '\u001A')
                e.Handled = true;
        }

        /// <summary>
        /// Together with the next handler, this keeps the control exactly as tall as its TextBox.
        /// </summary>
        private void textBox1_Resize(object sender, EventArgs e)
        {
            this.Height = textBox1.Height;
        }

        private void DigitTextBox_Resize(object sender, EventArgs e)
        {
            this.Height = textBox1.Height;
        }

        /// <summary>
        /// Text that is not an Int64, or is negative, is cleared, e.g. a pasted 12a or -3. Clear
        /// re-enters this handler with empty text, so subscribers get TextChange for the empty text
        /// and then once more when the outer call resumes.
        /// </summary>
        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            if (((TextBox)sender).Text.Length > 0)
            {
                Int64 number;
                if ((Int64.TryParse(((TextBox)sender).Text, out number) && number < 0) || !Int64.TryParse(((TextBox)sender).Text, out number))
                    ((TextBox)sender).Clear();
            }
            if (TextChange != null)
                TextChange(sender, e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
                this.components.Dispose();

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // textBox1
            // 
            this.textBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox1.Location = new System.Drawing.Point(0, 0);
            this.textBox1.MaxLength = 14;
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(85, 20);
            this.textBox1.TabIndex = 1;
            this.textBox1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBox1.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
            this.textBox1.Resize += new System.EventHandler(this.textBox1_Resize);
            this.textBox1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox1_KeyPress);
            // 
            // DigitTextBox
            // 
            this.Controls.Add(this.textBox1);
            this.Name = "DigitTextBox";
            this.Size = new System.Drawing.Size(85, 20);
            this.Resize += new System.EventHandler(this.DigitTextBox_Resize);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
