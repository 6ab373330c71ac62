using System.Drawing;
using System.Windows.Forms;

namespace DordeRa
{
    /// <summary>
    /// Places a plain control for the hand-written designer files of DordeRa's small forms.
    /// </summary>
    internal static class DesignerLayout
    {
        internal static T Place<T>(T control, string name, int x, int y, int width, string text) where T : Control
        {
            control.Name = name;
            control.Location = new Point(x, y);
            // Buttons are 27 high and every other control 21. A caller that needs another height,
            // like lblAccount, sets it after Place.
            control.Size = new Size(width, control is Button ? 27 : 21);
            control.Text = text;
            return control;
        }

        /// <summary>
        /// Controls are added in the given order, and the form becomes a fixed, centred,
        /// right-to-left dialog.
        /// </summary>
        internal static void Finish(Form form, string name, string text, int width, int height, params Control[] controls)
        {
            form.ClientSize = new Size(width, height);
            form.Controls.AddRange(controls);
            form.FormBorderStyle = FormBorderStyle.FixedDialog;
            form.MaximizeBox = form.MinimizeBox = false;
            form.Name = name;
            form.RightToLeft = RightToLeft.Yes;
            form.StartPosition = FormStartPosition.CenterScreen;
            form.Text = text;
            form.BackColor = MedicalVars.formBackColor;
        }
    }
}
