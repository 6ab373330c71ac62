/*
 * A base form that closes on Escape and turns Enter into Tab, unless the Tab delegate is set and
 * returns false.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BralaTix
{
    public class ParizForm : Form
    {
        public Func<bool> Tab;

        public ParizForm()
        {
            Icon = Icon.ExtractAssociatedIcon(Application.ExecutablePath);
            this.KeyDown += new KeyEventHandler(ParizForm_KeyDown);
            // KeyPreview lets the form see keys before the focused control does.
            this.KeyPreview = true;
        }

        private void ParizForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
                e.Handled = true;
                e.SuppressKeyPress = true;
                return;
            }

            // KeyData includes modifiers, so Shift+Enter or Ctrl+Enter are not turned into Tab.
            if (e.KeyData == Keys.Enter)
            {
                if (Tab == null || Tab())
                {
                    SendKeys.Send("{TAB}");
                    e.Handled = true;
                    e.SuppressKeyPress = true;
                }
            }
        }
    }
}
