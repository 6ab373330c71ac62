using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace BralaTix
{
    /// <summary>
    /// Text box for a decimal number; double.MinValue means empty or not a number.
    /// </summary>
    public class DoubleTextBox : UserControl
    {
        private TextBox textBox1;

        public DoubleTextBox()
        {
            textBox1 = new TextBox();
            textBox1.Dock = DockStyle.Fill;
            Controls.Add(textBox1);
            // The control takes the inner box's height, so it sizes like a plain TextBox.
            Height = textBox1.Height;
        }

        public HorizontalAlignment Align { get { return textBox1.TextAlign; } set { textBox1.TextAlign = value; } }
        public Color BColor { get { return textBox1.BackColor; } set { textBox1.BackColor = value; } }
        public Color TextColor { get { return textBox1.ForeColor; } set { textBox1.ForeColor = value; } }
        public RightToLeft Right2Left { get { return textBox1.RightToLeft; } set { textBox1.RightToLeft = value; } }
        public int MaxLength { get { return textBox1.MaxLength; } set { textBox1.MaxLength = value; } }
        public bool ReadOnly { get { return textBox1.ReadOnly; } set { textBox1.ReadOnly = value; } }

        public double Value
        {
            get
            {
                double d;
                // Invariant culture with NumberStyles.Float: "1.5" parses, but "1,5", empty text
                // and non-numbers give double.MinValue.
                return double.TryParse(textBox1.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out d) ? d : double.MinValue;
            }
            // double.MinValue writes an empty box, which reads back as double.MinValue. Other
            // values use invariant format so they round-trip.
            set { textBox1.Text = value == double.MinValue ? "" : value.ToString(CultureInfo.InvariantCulture); }
        }
    }
}
