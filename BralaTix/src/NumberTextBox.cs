/*
 * Keeps its text box holding a plain non-negative integer with no separators. Every text change
 * either rewrites the parsed number in canonical form or clears the box, then raises TextChange.
 * Value and _Text convert to and from long, with long.MinValue meaning an empty box.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace BralaTix {
    public class NumberTextBox : DigitTextBox {
        private IContainer components;
        public NumberTextBox() {
            InitializeComponent();
        }
        private void textBox1_TextChanged(object sender, EventArgs e) {
            if((sender as TextBox).Text.Length > 0) {
                long result;
                if(long.TryParse(((TextBox)sender).Text, out result) && result >= 0) {
                    ((TextBox)sender).Text = result.ToString();
                    if(result < 10)
                        ((TextBox)sender).SelectionStart = 1;
                }
                else
                    (sender as TextBox).Clear();
            }
            if(TextChange != null)
                TextChange.Invoke(sender, e);
        }
        public long Value {
            get {
                long num;
                if(long.TryParse(textBox1.Text, out num))
                    return num;
                return Int64.MinValue;
            }
            set {
                // Negative values clear the box. _Text does the same for any string that is not a
                // non-negative long.
                if(value < 0)
                    value = Int64.MinValue;
                if(value == long.MinValue)
                    textBox1.Clear();
                else
                    textBox1.Text = value.ToString();
            }
        }
        public bool IsEmpty() {
            if(Value == Int64.MinValue)
                return true;
            else
                return false;
        }
        public int MaxLength {
            get {
                return this.textBox1.MaxLength;
            }
            set {
                // Lengths above 0x12 are cut to 0x12; smaller values pass through unchanged.
                if(value > 0x12)
                    this.textBox1.MaxLength = 0x12;
                else
                    this.textBox1.MaxLength = value;
            }
        }
        public string _Text {
            get {
                return textBox1.Text;
            }
            set {
                long number;
                if(long.TryParse(value, out number) && number >= 0)
                    Value = number;
                else
                    Value = Int64.MinValue;
            }
        }
        private void NumberTextBox_Resize(object sender, EventArgs e) {
            this.Height = textBox1.Height;
        }
        public event EventHandler TextChange;
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            SuspendLayout();

            textBox1.TextChanged += textBox1_TextChanged;

            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Name = "NumberTextBox";
            TextChanged += textBox1_TextChanged;
            Resize += NumberTextBox_Resize;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
