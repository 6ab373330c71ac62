/*
 * Moves the database to version 87 by setting ServiceSpecial to '7-8' on ServiceDetail2 rows with
 * insurance type 104, gid 5 and a nonzero flag. It then adds eight Rule rows for insurer 104, one
 * per group code, all with the same rule text. InsertToRule only builds the statement text;
 * everything runs in one NonQuery batch with the version bump last.
 */
using System;
using System.Collections.Generic;

namespace Dentist
{
    static class Update87
    {
        public static bool ChangeDatabase()
        {
            try
            {
                List<string> cmdArray = new List<string>();
                // The flag<>0 condition leaves rows whose flag is 0 unchanged.
                cmdArray.Add("UPDATE ServiceDetail2 SET ServiceSpecial='7-8' WHERE insurancetype=104 and gid=5 and flag<>0");
                string ruleText = "نیاز به تایید سیستمیک دارد";
                // The group codes are not in numeric order, but each appears once, so eight
                // distinct rules are added.
                cmdArray.Add(InsertToRule(104, 34, ruleText));
                cmdArray.Add(InsertToRule(104, 35, ruleText));
                cmdArray.Add(InsertToRule(104, 36, ruleText));
                cmdArray.Add(InsertToRule(104, 38, ruleText));
                cmdArray.Add(InsertToRule(104, 18, ruleText));
                cmdArray.Add(InsertToRule(104, 44, ruleText));
                cmdArray.Add(InsertToRule(104, 43, ruleText));
                cmdArray.Add(InsertToRule(104, 42, ruleText));
                cmdArray.Add("UPDATE tblVersion SET Version=87");
                if (!BralaTix.Database.NonQuery(DordeRa.MedicalVars.dataConnectionString, cmdArray.ToArray()))
                {
                    BralaTix.ParizMessage.ShowOkMessage("خطای شماره 577", BralaTix.ParizMessageIcon.Error, "Error 577");
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                BralaTix.Error.SaveToFile(ex, "Error 840");
                BralaTix.ParizMessage.ShowOkMessage("خطای شماره 840", BralaTix.ParizMessageIcon.Error, "Error 840");
                return false;
            }
        }
        /// <summary>
        /// Builds SQL text only. The two codes go in as bare numbers and the rule text goes inside
        /// single quotes as given; for example, (104, 34, text) gives values(104,34,'text').
        /// </summary>
        private static string InsertToRule(int insurerCode, int groupCode, string ruleText)
        {
            return string.Format("insert into Rule(InsurerCode,GroupCode,RuleText) values({0},{1},'{2}')", insurerCode, groupCode, ruleText);
        }
    }
}
