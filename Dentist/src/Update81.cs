/*
 * Moves the database to version 81 by rewriting the scode values of the gid 77 and 78 rows that
 * Update80 inserts. The first three characters of each code are replaced with a new prefix, and
 * characters 4 and 5 are kept. The eight UPDATEs and the version stamp are sent together in one
 * Database.NonQuery call.
 */
using System.Collections.Generic;
using BralaTix;
using DordeRa;
using static DordeRa.MedicalVars;

namespace Dentist
{
    /// <summary>
    /// ایجاد نسخه 81
    /// </summary>
    static class Update81
    {
        /// <summary>
        /// تغییرات بانک اطلاعات برای رسیدن به نسخه 81
        /// </summary>
        /// <returns></returns>
        public static bool ChangeDatabase()
        {
			try
			{
				List<string> cmdArray = new List<string>();
				// Only rows with insuranceType 104 and a nonzero flag are changed. For example,
				// "45634" matches prefix 456 and becomes "402" plus mid("45634",4,2), which gives
				// "40234".
				cmdArray.Add("update servicedetail2 set scode='401'+mid(scode,4,2) where gid=77 and left(scode,3)='455' and insuranceType=104 and flag<>0");
				cmdArray.Add("update servicedetail2 set scode='402'+mid(scode,4,2) where gid=77 and left(scode,3)='456' and insuranceType=104 and flag<>0");
				cmdArray.Add("update servicedetail2 set scode='403'+mid(scode,4,2) where gid=77 and left(scode,3)='457' and insuranceType=104 and flag<>0");
				cmdArray.Add("update servicedetail2 set scode='404'+mid(scode,4,2) where gid=77 and left(scode,3)='458' and insuranceType=104 and flag<>0");

				// The same mapping applies to gid 78, where prefixes 415 to 418 become 441 to 444.
				// For example, "41634" becomes "44234".
				cmdArray.Add("update servicedetail2 set scode='441'+mid(scode,4,2) where gid=78 and left(scode,3)='415' and insuranceType=104 and flag<>0");
				cmdArray.Add("update servicedetail2 set scode='442'+mid(scode,4,2) where gid=78 and left(scode,3)='416' and insuranceType=104 and flag<>0");
				cmdArray.Add("update servicedetail2 set scode='443'+mid(scode,4,2) where gid=78 and left(scode,3)='417' and insuranceType=104 and flag<>0");
				cmdArray.Add("update servicedetail2 set scode='444'+mid(scode,4,2) where gid=78 and left(scode,3)='418' and insuranceType=104 and flag<>0");

				// Queued after all eight code rewrites.
				cmdArray.Add("UPDATE tblVersion SET Version=81 WHERE ID=1");

				if (!Database.NonQuery(dataConnectionString, cmdArray.ToArray()))
				{
					ParizMessage.ShowOkMessage("خطای شماره 839", ParizMessageIcon.Warning, "Error 839");
					return false;
				}
				return true;
			}
			catch (System.Exception ex)
			{
				Error.SaveToFile(ex, "Error 840");
				ParizMessage.ShowOkMessage("خطای شماره 840", ParizMessageIcon.Warning, "Error 840");
				return false;
			}
		}
	}
}
