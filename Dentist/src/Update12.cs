/*
 * Moves the database to schema version 12 by reading service records from an embedded text
 * resource and inserting each into ServiceDetail2 under a new Service group 52. The resource is
 * parsed first into an ArrayList; only then is the command array sized and filled with the group
 * insert, one insert per record, and the tblVersion stamp. Everything runs in one
 * Database.NonQuery call, and a failure shows error 329 or, on an exception, 330.
 */
using System;
using System.Collections;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using MedicalResource;
using DordeRa;
using BralaTix;

namespace Dentist
{
    static class Update12
    {
        struct ServiceDetail
        {
            public string scode;
            public string sname;
            public int k;
        }
        
        public static bool ChangeDatabase()
        {
            try
            {
                ArrayList alist = new ArrayList();
                
                StreamReader sr = new StreamReader(typeof(Update12).Assembly.GetManifestResourceStream("Dentist.UpdateClasses.Files.janbaz.txt"));
                // Each record takes three lines: code, name, then an integer for k. If the file
                // ends right after a code line, ReadLine returns null and Trim throws, ending in
                // error 330; a missing k line instead converts null to 0.
                while (!sr.EndOfStream)
                {
                    ServiceDetail sd = new ServiceDetail();
                    sd.scode = sr.ReadLine().Trim();
                    sd.sname = sr.ReadLine().Trim();
                    sd.k = Convert.ToInt32(sr.ReadLine());

                    alist.Add(sd);
                }
                sr.Close();



                // Insert
                long sid = Database.MaxField(MedicalVars.dataConnectionString, "servicedetail2", "sid");
                
                // The sid used in each insert starts at the value MaxField returns and grows by
                // one per record. The slots are one for the group, one per record and one for the
                // version stamp.
                string[] cmd_list = new string[alist.Count + 2];
                int i = 0;
                
                //ایجاد گروه لوازم جانبازان
                cmd_list[i++] = "INSERT INTO Service(id,name,flag) VALUES(52,'لوازم مصرفی (جانبازان)','1')";
                
                foreach (ServiceDetail sd in alist)
                {
                    // Each record goes into group 52 with insuranceType 1, price 0, franshizP 30,
                    // franshizM 0 and its own k, and true is formatted as True for basedOnK and
                    // flag.
                    cmd_list[i++] = string.Format(@"Insert INTO ServiceDetail2(sid,gid,scode,insuranceType,sname,
                            sprice,franshizP,franshizM,
                            K,basedOnK,flag) 
                            VALUES({0},{1},'{2}',{3},'{4}',
                            {5},{6},{7},
                            {8},{9},{10})", sid++, 52, sd.scode, 1, sd.sname, 0, 30, 0, sd.k, true, true);
                }
                
                cmd_list[i++] = "UPDATE tblVersion SET Version=12 WHERE ID=1";


                if (!Database.NonQuery(MedicalVars.dataConnectionString, cmd_list))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 329", ParizMessageIcon.Error, "Error 329");
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 330");
                ParizMessage.ShowOkMessage("خطای شماره 330", ParizMessageIcon.Error, "Error 330");
                return false;
            }
        }
    }
}
