/*
 * Moves the database to version 79. It queues one UPDATE that sets the two 97Day prices on
 * matching ServiceDetail2 rows, then queues the version stamp, and sends both commands to
 * Database.NonQuery in a single call. Any failure is reported to the user and the method returns
 * false.
 */
using System.Collections.Generic;
using BralaTix;
using DordeRa;
 using static DordeRa.MedicalVars;

namespace Dentist
{
    /// <summary>
    /// ایجاد نسخه 79
    /// </summary>
    static class Update79
    {
        /// <summary>
        /// تغییرات بانک اطلاعات برای رسیدن به نسخه 79
        /// </summary>
        /// <returns></returns>
        public static bool ChangeDatabase()
        {
			try
			{
				List<string> cmdArray = new List<string>();
				// Runs before the version line is appended, so the price change comes ahead of the
				// version stamp in the command array.
				UpdateNirooPrice_Day97(ref cmdArray);

				cmdArray.Add("UPDATE tblVersion SET Version=79 WHERE ID=1");

				// A false result from NonQuery shows error 839. An exception is logged and then
				// shows error 840 in the catch.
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

        private static bool UpdateNirooPrice_Day97(ref List<string> cmdArray)
        {
			try
			{
				int gid;
				gid = 35;
				// Selects five-character scode values that start with 61 and whose fifth character
				// is 1, for example 61231, within gid 35.
				cmdArray.Add(GetUpdateCommandText(gid, 1853200, 2345200, "Mid(scode, 1, 2)='61' and Mid(scode, 5, 1)='1' and Len(scode)=5"));
				return true;
			}
			catch (System.Exception ex)
			{
				Error.SaveToFile(ex, "Error 840");
				ParizMessage.ShowOkMessage("خطای شماره 840", ParizMessageIcon.Warning, "Error 840");
				return false;
			}
		}

		private static string GetUpdateCommandText(int gid, int pricePublic, int priceSpecial, string where)
		{
			// For the call above this gives "...WHERE insurancetype=104 and gid=35 and" followed
			// by the where text, which is spliced in unchanged, so the caller must pass a valid
			// SQL condition.
			return string.Format("UPDATE ServiceDetail2 SET pricePublic97Day={0}, priceSpecial97Day={1} WHERE insurancetype=104 and gid={2} and {3} ",
                pricePublic, priceSpecial, gid, where);
		}
	}
}
