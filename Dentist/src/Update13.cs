/*
 * Moves the database to schema version 13 by creating Service group 53 and inserting 32 fixed
 * ServiceDetail2 rows into it. The rows come from an in-code list built with CreateService. Each
 * row is written with insuranceType 1, price 0, franshizP 30, K fixed at 100 and basedOnK true.
 * The group insert, the row inserts and the tblVersion update run in one Database.NonQuery call,
 * and errors 331 and 332 report failure.
 */
using System;
using System.Windows.Forms;
using BralaTix;
using MedicalResource;
using DordeRa;
using System.Collections;

namespace Dentist
{
    static class Update13
    {
        struct ServiceDetail
        {
            public string scode;
            public string sname;
        }

        /// <summary>
        /// Wraps the struct initializer so that each list entry below stays a single call.
        /// </summary>
        private static ServiceDetail CreateService(string code, string name)
        {
            return new ServiceDetail { scode = code, sname = name };
        }

        public static bool ChangeDatabase()
        {
            try
            {

                // The codes follow the pattern 66QN0. Q runs from 1 to 4 and matches the four
                // blocks of eight, and N runs from 1 to 8 and matches the number at the start of
                // each name. For example, 66230 is entry 3 of block 2.
                ArrayList alist = new ArrayList() {
                    CreateService("66110", "1 بالا راست"),
                    CreateService("66120", "2 بالا راست"),
                    CreateService("66130", "3 بالا راست"),
                    CreateService("66140", "4 بالا راست"),
                    CreateService("66150", "5 بالا راست"),
                    CreateService("66160", "6 بالا راست"),
                    CreateService("66170", "7 بالا راست"),
                    CreateService("66180", "8 بالا راست"),

                    CreateService("66210", "1 بالا چپ"),
                    CreateService("66220", "2 بالا چپ"),
                    CreateService("66230", "3 بالا چپ"),
                    CreateService("66240", "4 بالا چپ"),
                    CreateService("66250", "5 بالا چپ"),
                    CreateService("66260", "6 بالا چپ"),
                    CreateService("66270", "7 بالا چپ"),
                    CreateService("66280", "8 بالا چپ"),

                    CreateService("66310", "1 پایین چپ"),
                    CreateService("66320", "2 پایین چپ"),
                    CreateService("66330", "3 پایین چپ"),
                    CreateService("66340", "4 پایین چپ"),
                    CreateService("66350", "5 پایین چپ"),
                    CreateService("66360", "6 پایین چپ"),
                    CreateService("66370", "7 پایین چپ"),
                    CreateService("66380", "8 پایین چپ"),

                    CreateService("66410", "1 پایین راست"),
                    CreateService("66420", "2 پایین راست"),
                    CreateService("66430", "3 پایین راست"),
                    CreateService("66440", "4 پایین راست"),
                    CreateService("66450", "5 پایین راست"),
                    CreateService("66460", "6 پایین راست"),
                    CreateService("66470", "7 پایین راست"),
                    CreateService("66480", "8 پایین راست") };


                // sid++ uses the current value before incrementing it, so the first row gets
                // exactly the value MaxField returns and each later row gets one more.
                long sid = Database.MaxField(MedicalVars.dataConnectionString, "servicedetail2", "sid");

                // 34 slots hold the group insert, the 32 rows and the version stamp. The size
                // follows alist.Count, so adding entries to the list needs no change here.
                string[] cmd_list = new string[alist.Count + 2];
                int i = 0;

                //ایجاد گروه فايبرپست
                cmd_list[i++] = string.Format("INSERT INTO Service(id,name,flag) VALUES(53,'{0}','1')", "فايبرپست");
                foreach (ServiceDetail sd in alist)
                {
                    // Names go into the SQL as they are, inside single quotes, so a name holding a
                    // single quote would break its statement. The list holds none.
                    cmd_list[i++] = string.Format(@"Insert INTO ServiceDetail2(sid,gid,scode,insuranceType,sname,
                            sprice,franshizP,franshizM,
                            K,basedOnK,flag) 
                            VALUES({0},{1},'{2}',{3},'{4}',
                            {5},{6},{7},
                            {8},{9},{10})", sid++, 53, sd.scode, 1, sd.sname, 0, 30, 0, 100, true, true);
                }

                cmd_list[i++] = "UPDATE tblVersion SET Version=13 WHERE ID=1";


                if (!Database.NonQuery(MedicalVars.dataConnectionString, cmd_list))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 331", ParizMessageIcon.Error, "Error 331");
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 332");
                ParizMessage.ShowOkMessage("خطای شماره 332", ParizMessageIcon.Error, "Error 332");
                return false;
            }
        }
    }
}
