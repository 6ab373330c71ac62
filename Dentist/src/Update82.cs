/*
 * Moves the database to version 82 by only setting the version number. It shows error 577 when
 * NonQuery returns false and error 840 when an exception is thrown.
 */
using System.Collections.Generic;
using BralaTix;
using DordeRa;
using static DordeRa.MedicalVars;

namespace Dentist
{
	/// <summary>
	/// ایجاد نسخه 82
	/// </summary>
    static class Update82
    {
        /// <summary>
        /// تغییرات بانک اطلاعات برای رسیدن به نسخه 82
        /// </summary>
        /// <returns></returns>
        public static bool ChangeDatabase()
        {
			try
			{
				List<string> cmdArray = new List<string>();
				// Has no WHERE clause, so every row of tblVersion is set to 82.
				cmdArray.Add("UPDATE tblVersion SET Version=82");

				if (!Database.NonQuery(dataConnectionString, cmdArray.ToArray()))
				{
					ParizMessage.ShowOkMessage("خطای شماره 577", ParizMessageIcon.Warning, "Error 577");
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
