/*
 * Turns a Button into one of a set of preset action buttons. Assigning ButtonMode runs the
 * matching To...Mode helper, which picks a resource image, a Persian caption, and the text and
 * image alignment. TextAdv, when not empty, replaces the caption as soon as it is set and again
 * after every mode change, so a preset's icon can be kept with different wording. A new button
 * starts in Blank mode, with no image and no text.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BralaTix {
    public class ParizButton : Button {
        /// <summary>
        /// The first nineteen members take the values 0 to 18 in order. Every name after them is an
        /// alias carrying its target's value, so ButtonMode's switch handles an alias under its
        /// target's case, and ToString on such a value may return any of the names that share it.
        /// </summary>
        public enum Mode {
            Cancel,
            Clear,
            Close,
            /// <summary>
            /// Blank has no helper method; ButtonMode clears the image and text itself.
            /// </summary>
            Blank,
            Delete,
            Edit,
            Enter,
            Excel,
            Exit,
            Insert,
            Left,
            New,
            Ok,
            Print,
            Refresh,
            Return,
            Right,
            Save,
            Search,
            // Other names the apps' designers use, each an alias of the preset with the same meaning.
            Add = Insert, Setting = Edit, Change = Edit, AcceptEdit = Edit, Update = Refresh, List = Search, Find = Search,
            /// <summary>
            /// Next-style names map to Left and back-style names to Right, except Back, which maps
            /// to Return.
            /// </summary>
            NextButton = Left, NavNext_Left = Left, NEXT = Left, BackButton = Right, NavBack_Right = Right, Back = Return,
            Confirm = Ok, Approve = Ok, AcceptButton = Ok, FinishButton = Ok, FINISH = Ok, RedX = Close,
            /// <summary>
            /// None, Button and Advanced are not blank: they show the Cancel preset.
            /// </summary>
            Abort = Cancel, Wrong = Cancel, None = Cancel, Button = Cancel, Advanced = Cancel,
            ButtonSave = Save, SaveData = Save, Record = Save, Write = Save, Report = Print
        }
        /// <summary>
        /// An empty string means there is no caption override.
        /// </summary>
        private string _TextAdv = "";
        private Mode _ButtonMode;
        private IContainer components;

        public ParizButton() {
            InitializeComponent();
            ButtonMode = Mode.Blank;
        }
        /// <summary>
        /// Every preset helper sets the same four properties. In all of them except ToRightMode,
        /// the text sits on the left and the image on the right.
        /// </summary>
        private void ToInsertMode() {
            this.Image = global::BralaTix.Properties.Resources.add;
            this.Text = "افزودن";
            this.TextAlign = ContentAlignment.MiddleLeft;
            this.ImageAlign = ContentAlignment.MiddleRight;
        }
        private void ToCancelMode() {
            this.Image = global::BralaTix.Properties.Resources.cancel;
            this.Text = "انصراف";
            this.TextAlign = ContentAlignment.MiddleLeft;
            this.ImageAlign = ContentAlignment.MiddleRight;
        }
        private void ToClearMode() {
            this.Image = global::BralaTix.Properties.Resources.Clear;
            this.Text = "پاک کردن";
            this.TextAlign = ContentAlignment.MiddleLeft;
            this.ImageAlign = ContentAlignment.MiddleRight;
        }
        /// <summary>
        /// Close uses the same image as Cancel and differs only in its caption.
        /// </summary>
        private void ToCloseMode() {
            this.Image = global::BralaTix.Properties.Resources.cancel;
            this.Text = "بستن";
            this.TextAlign = ContentAlignment.MiddleLeft;
            this.ImageAlign = ContentAlignment.MiddleRight;
        }
        private void ToDeleteMode() {
            this.Image = global::BralaTix.Properties.Resources.delete;
            this.Text = "حذف";
            this.TextAlign = ContentAlignment.MiddleLeft;
            this.ImageAlign = ContentAlignment.MiddleRight;
        }
        private void ToEditMode() {
            this.Image = global::BralaTix.Properties.Resources.pencil;
            this.Text = "تصحيح";
            this.TextAlign = ContentAlignment.MiddleLeft;
            this.ImageAlign = ContentAlignment.MiddleRight;
        }
        private void ToExitMode() {
            this.Image = global::BralaTix.Properties.Resources.Exit;
            this.Text = "خروج";
            this.TextAlign = ContentAlignment.MiddleLeft;
            this.ImageAlign = ContentAlignment.MiddleRight;
        }
        private void ToOkMode() {
            this.Image = global::BralaTix.Properties.Resources.ok;
            this.Text = "تاييد";
            this.TextAlign = ContentAlignment.MiddleLeft;
            this.ImageAlign = ContentAlignment.MiddleRight;
        }
        private void ToSaveMode() {
            this.Image = global::BralaTix.Properties.Resources.save;
            this.Text = "ثبت";
            this.TextAlign = ContentAlignment.MiddleLeft;
            this.ImageAlign = ContentAlignment.MiddleRight;
        }
        private void ToSearchMode() {
            this.Image = global::BralaTix.Properties.Resources.Search1;
            this.Text = "جستجو";
            this.TextAlign = ContentAlignment.MiddleLeft;
            this.ImageAlign = ContentAlignment.MiddleRight;
        }
        private void ToEnterMode() {
            this.Image = global::BralaTix.Properties.Resources.Key;
            this.Text = "ورود";
            this.TextAlign = ContentAlignment.MiddleLeft;
            this.ImageAlign = ContentAlignment.MiddleRight;
        }
        private void ToPrintMode() {
            this.Image = global::BralaTix.Properties.Resources.Printer;
            this.Text = "چاپ";
            this.TextAlign = ContentAlignment.MiddleLeft;
            this.ImageAlign = ContentAlignment.MiddleRight;
        }
        private void ToNewMode() {
            this.Image = global::BralaTix.Properties.Resources._new;
            this.Text = "جديد";
            this.TextAlign = ContentAlignment.MiddleLeft;
            this.ImageAlign = ContentAlignment.MiddleRight;
        }
        private void ToExcelMode() {
            this.Image = global::BralaTix.Properties.Resources.Excel;
            this.Text = "خروجي اكسل";
            this.TextAlign = ContentAlignment.MiddleLeft;
            this.ImageAlign = ContentAlignment.MiddleRight;
        }
        private void ToRefreshMode() {
            this.Image = global::BralaTix.Properties.Resources.Refresh;
            this.Text = "نوسازي";
            this.TextAlign = ContentAlignment.MiddleLeft;
            this.ImageAlign = ContentAlignment.MiddleRight;
        }
        private void ToReturnMode() {
            this.Image = global::BralaTix.Properties.Resources.Return;
            this.Text = "بازگشت";
            this.TextAlign = ContentAlignment.MiddleLeft;
            this.ImageAlign = ContentAlignment.MiddleRight;
        }
        /// <summary>
        /// The only preset with the alignment mirrored: text on the right, image on the left.
        /// </summary>
        private void ToRightMode() {
            this.Image = global::BralaTix.Properties.Resources.Right;
            this.Text = "قبل";
            this.TextAlign = ContentAlignment.MiddleRight;
            this.ImageAlign = ContentAlignment.MiddleLeft;
        }
        private void ToLeftMode() {
            this.Image = global::BralaTix.Properties.Resources.Left;
            this.Text = "بعد";
            this.TextAlign = ContentAlignment.MiddleLeft;
            this.ImageAlign = ContentAlignment.MiddleRight;
        }

        public string TextAdv {
            get {
                return _TextAdv;
            }
            set {
                // Setting an empty string stores it but does not bring back the preset caption.
                // The current text stays until ButtonMode is next assigned.
                _TextAdv = value;
                if(value != "")
                    this.Text = value;
            }
        }

        public Mode ButtonMode {
            get {
                return _ButtonMode;
            }
            set {
                try {
                    // The value is stored before the switch. A value that matches no case, such as
                    // an int cast outside the defined members, is therefore kept while the
                    // button's look stays unchanged.
                    _ButtonMode = value;
                    switch(value) {
                        // Abort, Wrong, None, Button and Advanced also land here, because they
                        // share Cancel's value.
                        case Mode.Cancel:
                            ToCancelMode();
                            break;
                        case Mode.Clear:
                            ToClearMode();
                            break;
                        case Mode.Close:
                            ToCloseMode();
                            break;
                        case Mode.Delete:
                            ToDeleteMode();
                            break;
                        case Mode.Edit:
                            ToEditMode();
                            break;
                        case Mode.Exit:
                            ToExitMode();
                            break;
                        case Mode.Insert:
                            ToInsertMode();
                            break;
                        case Mode.Ok:
                            ToOkMode();
                            break;
                        case Mode.Save:
                            ToSaveMode();
                            break;
                        case Mode.Search:
                            ToSearchMode();
                            break;
                        case Mode.Enter:
                            ToEnterMode();
                            break;
                        case Mode.Print:
                            ToPrintMode();
                            break;
                        case Mode.Excel:
                            ToExcelMode();
                            break;
                        case Mode.New:
                            ToNewMode();
                            break;
                        case Mode.Refresh:
                            ToRefreshMode();
                            break;
                        case Mode.Return:
                            ToReturnMode();
                            break;
                        case Mode.Right:
                            ToRightMode();
                            break;
                        case Mode.Left:
                            ToLeftMode();
                            break;
                        // ImageAlign stays as the previous mode set it; only the text alignment is
                        // reset to centered.
                        case Mode.Blank:
                            this.Image = null;
                            this.Text = "";
                            this.TextAlign = ContentAlignment.MiddleCenter;
                            break;
                    }
                }
                finally {
                    // Because this runs in finally, the TextAdv override is applied even when a
                    // preset helper throws. For example, ButtonMode = Mode.Save with TextAdv "x"
                    // ends with the save image and the caption "x".
                    if(TextAdv != "")
                        this.Text = TextAdv;
                }
            }
        }
        protected override void Dispose(bool disposing) {
            if(disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.SuspendLayout();
            this.Name = "ParizButton";
            this.ResumeLayout(false);
        }
    }
}
