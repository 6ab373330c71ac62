/*
 * Converts text between two character forms set by a CharacterChangeMode fixed at construction,
 * either in a string or across a whole SQL Server database. SafeString swaps two characters in
 * memory, and MyControl_TextChanged applies it to a control as its text changes. ReplaceAll picks
 * NCHAR substitutions for the mode, and ExecReplaceAll, after a yes/no prompt, runs one batch that
 * rewrites every text-typed column of every user table.
 */
using System;
using System.Windows.Forms;

namespace BralaTix
{
    public class BrireriaSafeString
    {
        private CharacterChangeMode ChangeMode;

        public BrireriaSafeString(CharacterChangeMode character_change_mode)
        {
            ChangeMode = character_change_mode;
        }

        /// <summary>
        /// Returns true without touching the database when the mode is neither ArabicToPersian nor
        /// PersianToArabic, because the || short-circuits on its first operand; otherwise
        /// ExecReplaceAll's result is returned.
        /// </summary>
        public bool ReplaceAll(string constr)
        {
            if (this.ChangeMode == CharacterChangeMode.ArabicToPersian)
            {
                // The argument is spliced into the query's "REPLACE(REPLACE(CAST(col ...) , {0} )"
                // text, so its own closing parenthesis ends the inner REPLACE, giving
                // REPLACE(REPLACE(x, NCHAR(1610), NCHAR(1740)), NCHAR(1603), NCHAR(1705)), two
                // swaps in sequence.
                return this.ExecReplaceAll(constr, "NCHAR(1610), NCHAR(1740)),NCHAR(1603),NCHAR(1705)");
            }
            return ((this.ChangeMode != CharacterChangeMode.PersianToArabic) || this.ExecReplaceAll(constr, "NCHAR(1740), NCHAR(1610)),NCHAR(1705),NCHAR(1603)"));
        }

        private bool ExecReplaceAll(string constr, string replace_code)
        {
            try
            {
                // Declining the prompt returns true with nothing changed, so callers cannot tell a
                // cancel from a success.
                if (ParizMessage.ShowYesNoMessage("توصیه می شود قبل از شروع این کار، از بانک اطلاعاتی پشتیبان تهیه نمایید. آیا ادامه می دهید؟", ParizMessageIcon.Question, "جایگزینی حروف") == DialogResult.Yes)
                {
                    // The cursor walks each user-table column whose xtype is one of the six text
                    // types, and the CAST to nvarchar(max) lets REPLACE also work on text and
                    // ntext columns.
                    string query = string.Format("DECLARE @Table NVARCHAR(MAX),\r\n                           @Col NVARCHAR(MAX)\r\n \r\n                    DECLARE Table_Cursor CURSOR\r\n                    FOR\r\n                       SELECT a.name, --table\r\n                              b.name --col\r\n                       FROM   sysobjects a,\r\n                              syscolumns b\r\n                       WHERE  a.id = b.id\r\n                              AND a.xtype = 'u' --User table\r\n                              AND (\r\n                                      b.xtype = 99 --ntext\r\n                                      OR b.xtype = 35 -- text\r\n                                      OR b.xtype = 231 --nvarchar\r\n                                      OR b.xtype = 167 --varchar\r\n                                      OR b.xtype = 175 --char\r\n                                      OR b.xtype = 239 --nchar\r\n                                  )\r\n \r\n                    OPEN Table_Cursor FETCH NEXT FROM  Table_Cursor INTO @Table,@Col\r\n                    WHILE (@@FETCH_STATUS = 0)\r\n                    BEGIN\r\n                       EXEC (\r\n                                'update [' + @Table + '] set [' + @Col +\r\n                                ']= REPLACE(REPLACE(CAST([' + @Col +\r\n                                \r\n\t\t\t                    '] as nvarchar(max)) , {0} ) '\r\n                            )\r\n   \r\n                       FETCH NEXT FROM Table_Cursor INTO @Table,@Col\r\n                    END CLOSE Table_Cursor DEALLOCATE Table_Cursor", replace_code);
                    if (!Database.NonQuery(constr, query))
                    {
                        ParizMessage.ShowOkMessage("عملیات جایگزینی حروف با شکست روبرو شد!", ParizMessageIcon.Error, "جایگزینی حروف");
                        return false;
                    }
                    ParizMessage.ShowOkMessage("همه حروف با موفقیت اصلاح گردید!", ParizMessageIcon.Information, "جایگزینی حروف");
                    return true;
                }
                return true;
            }
            catch (Exception exception)
            {
                Error.SaveToFile(exception, "BralaTix:SQLSafePersianString:ReplaceAll");
                ParizMessage.ShowOkMessage("عملیات جایگزینی حروف با شکست روبرو شد!", ParizMessageIcon.Error, "جایگزینی حروف");
                return false;
            }
        }

        /// <summary>
        /// Returns a new string with the mode's two source characters swapped; any other mode
        /// returns the input unchanged, and a null input throws in the two swapping modes.
        /// </summary>
        public string SafeString(string input)
        {
            if (this.ChangeMode == CharacterChangeMode.ArabicToPersian)
            {
                return input.Replace('ي', 'ی').Replace('ك', 'ک');
            }
            else if (this.ChangeMode == CharacterChangeMode.PersianToArabic)
            {
                return input.Replace('ی', 'ي').Replace('ک', 'ك');
            }

            return input;
        }

        public void MyControl_TextChanged(object sender, EventArgs e)
        {
            string inputText = ((Control)sender).Text;
            string outputText = SafeString(((Control)sender).Text);
            // Text is written back only when the swap changed something, since setting Text raises
            // TextChanged again; that second call finds no change and stops.
            if (outputText != inputText)
            {
                ((Control)sender).Text = outputText;
                // The caret is placed after the last character; the exact type test leaves
                // subclasses of TextBox and ComboBox as the reassignment left them.
                if (sender.GetType() == typeof(TextBox))
                {
                    ((TextBox)sender).SelectionStart = outputText.Length;
                }
                else if (sender.GetType() == typeof(ComboBox))
                {
                    ((ComboBox)sender).SelectionStart = outputText.Length;
                }
            }
        }
    }
}
