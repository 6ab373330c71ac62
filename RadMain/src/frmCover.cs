using DordeRa;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RadMain
{
    /// <summary>
    /// Cover settings: the form of the Salamat cover letter.
    /// </summary>
    public class frmCover : Form
    {
        private readonly RadioButton[] rbCodes = new RadioButton[3];
        /// <summary>
        /// The order must match rbCodes and the captions in the constructor: index i ties a radio
        /// button to its code.
        /// </summary>
        private readonly SalamatCover[] codes = { SalamatCover.CODE_09FM00402, SalamatCover.CODE_09FM11303, SalamatCover.CODE_09FM11304 };

        public frmCover()
        {
            string[] texts = { "جلد سلامت 09FM00402", "جلد سلامت 09FM11303", "جلد سلامت 09FM11305" };
            for (int i = 0; i < 3; i++)
            {
                // The button for the current setting starts checked. If no code matches, none is
                // checked.
                rbCodes[i] = new RadioButton { Location = new Point(20, 20 + i * 30), Size = new Size(250, 22), Text = texts[i], Checked = Parameters.SalamatCoverCode == codes[i] };
                Controls.Add(rbCodes[i]);
            }
            BralaTix.ParizButton btnSave = new BralaTix.ParizButton { ButtonMode = BralaTix.ParizButton.Mode.Save, Location = new Point(20, 115), Size = new Size(100, 32), Text = "ثبت" };
            btnSave.Click += (s, e) => { SaveCover(); DialogResult = DialogResult.OK; };
            Controls.Add(btnSave);
            BackColor = MedicalVars.formBackColor;
            ClientSize = new Size(300, 160);
            RightToLeft = RightToLeft.Yes;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "تنظیمات جلد";
        }

        /// <summary>
        /// Writes the checked code as its int value, or writes nothing if none is checked. It then
        /// reloads the parameters so Parameters.SalamatCoverCode reflects the save.
        /// </summary>
        internal void SaveCover()
        {
            for (int i = 0; i < 3; i++)
                if (rbCodes[i].Checked)
                    MedicalSettings.SetSetting("SalamatCoverCode", ((int)codes[i]).ToString(), false);
            Parameters.ReloadSystemParameters();
        }
    }
}
