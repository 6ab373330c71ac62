/*
 * Loads the whole Rule table into a static cache on first use and returns the rule texts matching
 * an insurer code and group code.
 */
using System.Data;
using BralaTix;
using DordeRa;
using System.Collections.Generic;

namespace Dentist
{
    class Rule
    {
        static DataTable dtRules;
        static bool ruleLoaded;

        static bool Initialize()
        {
            string sql = "SELECT InsurerCode, GroupCode, RuleText FROM Rule";
            dtRules = new DataTable();
            if (!Database.Query(MedicalVars.dataConnectionString, sql, out dtRules))
            {
                ParizMessage.ShowOkMessage("خطای شماره 577", ParizMessageIcon.ErrorWarning, "Error 577");
                return false;
            }

            ruleLoaded = true;
            return true;
        }

        internal static string[] LoadRule(int InsurerCode, int GroupCode)
        {
            List<string> ret = new List<string>();
            // If loading fails, ruleLoaded stays false, so every later call retries the query and
            // shows the error again, returning an empty array each time.
            if (!ruleLoaded)
                Initialize();
            if (ruleLoaded)
            {
                // DataTable.Select filters the cached rows in memory; when nothing matches, the
                // result is an empty array rather than null.
                foreach (DataRow dr in dtRules.Select(string.Format("InsurerCode={0} AND GroupCode={1}", InsurerCode, GroupCode)))
                    ret.Add((string)dr["RuleText"]);
            }
            return ret.ToArray();
        }
    }
}
