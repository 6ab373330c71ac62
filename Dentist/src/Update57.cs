/*
 * Builds one SQL batch and runs it with Database.NonQuery. The batch creates the Paramaters and
 * Rule tables, clears selected ServiceDetail2 and Service flags for insurancetype 104, fills Rule
 * through AddToRuleTable, and sets tblVersion to 57. True comes back only on success. A false
 * result shows error 839; an exception is saved to file and shows 840.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DordeRa;
using BralaTix;

namespace Dentist
{
    static class Update57
    {
        public static bool ChangeDatabase()
        {
            try
            {
                List<string> cmdArray = new List<string>();

                cmdArray.Add("CREATE TABLE Paramaters(ParamName TEXT(255) CONSTRAINT ParamatersParamNameConstraint PRIMARY KEY, ParamValue TEXT(255))");

                cmdArray.Add("CREATE TABLE Rule(InsurerCode int, GroupCode int, RuleText text(255))");

                // Mid is 1-based, so this tests the fourth scode character. In group 15 a code
                // such as 12245 is switched off, while 12265 or 12275 keep their flag. The next
                // statement applies the same test to group 36, keeping 1 and 2.
                cmdArray.Add("UPDATE ServiceDetail2 SET flag=False WHERE insurancetype=104 and gid=15 and Mid(scode, 4, 1)<>'6' and Mid(scode, 4, 1)<>'7'");
                cmdArray.Add("UPDATE ServiceDetail2 SET flag=False WHERE insurancetype=104 and gid=36 and Mid(scode, 4, 1)<>'1' and Mid(scode, 4, 1)<>'2'");
                cmdArray.Add("UPDATE Service SET b104=False WHERE id=21 or id=22 or id=37");

                // Rule has no key, so one InsurerCode and GroupCode pair may hold several rule
                // rows; groups 15 and 40 each get two here.
                cmdArray.Add(AddToRuleTable(104, 15, "صرفا فیشورسیلنت دندانهای 6 و 7 در تعهد سازمان می باشد."));
                cmdArray.Add(AddToRuleTable(104, 15, "در هر نسخه صرفا دو عدد فیشورسیلنت قابل پرداخت می باشد."));

                cmdArray.Add(AddToRuleTable(104, 36, "مریلند بریج صرفا برای دندانهای 1 و 2 در تعهد سازمان می باشد."));

                cmdArray.Add(AddToRuleTable(104, 39, "درمان پست ریختگی برای کارکنان وظیفه در تعهد سازمان نمی باشد."));

                cmdArray.Add(AddToRuleTable(104, 49, "جراحی برداشتن تومورهای نسج نرم جراحی مستقل بوده و همراه با جراحی دندان قابل پرداخت نمی باشد."));

                cmdArray.Add(AddToRuleTable(104, 5, "در هر نسخه صرفا سه عدد جراحی دندان به شرط انجام در یک سمت دهان قابل پرداخت می باشد."));
                cmdArray.Add(AddToRuleTable(104, 6, "در هر نسخه صرفا سه عدد جراحی دندان به شرط انجام در یک سمت دهان قابل پرداخت می باشد."));

                cmdArray.Add(AddToRuleTable(104, 40, "ارتودنسی ثابت و متحرک تا سن 25 سالگی در تعهد سازمان می باشد."));
                cmdArray.Add(AddToRuleTable(104, 41, "ارتودنسی ثابت و متحرک تا سن 25 سالگی در تعهد سازمان می باشد."));
                cmdArray.Add(AddToRuleTable(104, 40, "ارتودنسی متحرک بعد از ارتودنسی ثابت در تعهد سازمان نمی باشد."));

                // The version update is the last statement, after every change it records.
                cmdArray.Add("UPDATE tblVersion SET Version=57 WHERE ID=1");

                if (!Database.NonQuery(MedicalVars.dataConnectionString, cmdArray.ToArray()))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 839", ParizMessageIcon.Stop, "Error 839");
                    return false;
                }
                else
                    return true;
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 840");
                ParizMessage.ShowOkMessage("خطای شماره 840", ParizMessageIcon.Stop, "Error 840");
                return false;
            }
        }

        /// <summary>
        /// Only formats an INSERT and runs nothing: both codes become numeric literals and RuleText
        /// sits between single quotes.
        /// </summary>
        static string AddToRuleTable(int InsurerCode, int GroupCode, string RuleText)
        {
            return string.Format("INSERT INTO Rule(InsurerCode, GroupCode, RuleText) VALUES({0},{1},'{2}')", InsurerCode, GroupCode, RuleText);
        }
    }
}
