/*
 * Applies a chain of database migrations, one static class per target version, each with a
 * ChangeDatabase method that builds a list of SQL statements and passes the whole list to
 * MedicalVars.DataConnection.ExecuteNonQuery in one call. Every migration ends its list with an
 * update of tblVersion to its own number, so the recorded version is written in the same call as
 * the changes it stands for. Each method returns true on success and false otherwise: it shows
 * message 577 when the batch call reports failure, and when anything throws it saves the exception
 * to a file and shows message 578. Later steps depend on earlier ones: Update70 sets a FileName on
 * Insurance row 1058, which Update67 inserts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DordeRa;
using BralaTix;
using System.Windows.Forms;
using Ionic.Zip;

namespace ObraLix
{
    /// <summary>
    /// Migrates to version 70 by reassigning OutputCode for a set of ServiceDetail2 rows, then
    /// adding a FileName column to Insurance and filling it for rows 1051 through 1058.
    /// </summary>
    internal static class Update70
    {
        public static bool ChangeDatabase()
        {
            try
            {
                // Statements are collected first so they can be passed together in a single
                // ExecuteNonQuery call instead of being run one at a time.
                List<string> updateList = new List<string>();
                // Each statement targets one scode within insuranceType 103 and gid 14, and
                // several scodes share an OutputCode; for example, 0000099197, 0000099199,
                // 0000099200 and 0000099201 all get 970015. The run jumps from 0000099208 to
                // 0000099211, so nothing here touches 0000099209 or 0000099210.
                updateList.Add("update ServiceDetail2 set OutputCode='970000' where insuranceType=103 and gid=14 and scode='0000099196'");
                updateList.Add("update ServiceDetail2 set OutputCode='970015' where insuranceType=103 and gid=14 and scode='0000099197'");
                updateList.Add("update ServiceDetail2 set OutputCode='970030' where insuranceType=103 and gid=14 and scode='0000099198'");
                updateList.Add("update ServiceDetail2 set OutputCode='970015' where insuranceType=103 and gid=14 and scode='0000099199'");
                updateList.Add("update ServiceDetail2 set OutputCode='970015' where insuranceType=103 and gid=14 and scode='0000099200'");
                updateList.Add("update ServiceDetail2 set OutputCode='970015' where insuranceType=103 and gid=14 and scode='0000099201'");
                updateList.Add("update ServiceDetail2 set OutputCode='970030' where insuranceType=103 and gid=14 and scode='0000099202'");
                updateList.Add("update ServiceDetail2 set OutputCode='970030' where insuranceType=103 and gid=14 and scode='0000099203'");
                updateList.Add("update ServiceDetail2 set OutputCode='970030' where insuranceType=103 and gid=14 and scode='0000099204'");
                updateList.Add("update ServiceDetail2 set OutputCode='970040' where insuranceType=103 and gid=14 and scode='0000099205'");
                updateList.Add("update ServiceDetail2 set OutputCode='970040' where insuranceType=103 and gid=14 and scode='0000099206'");
                updateList.Add("update ServiceDetail2 set OutputCode='970040' where insuranceType=103 and gid=14 and scode='0000099207'");
                updateList.Add("update ServiceDetail2 set OutputCode='970040' where insuranceType=103 and gid=14 and scode='0000099208'");
                updateList.Add("update ServiceDetail2 set OutputCode='970000' where insuranceType=103 and gid=14 and scode='0000099211'");
                updateList.Add("update ServiceDetail2 set OutputCode='970055' where insuranceType=103 and gid=14 and scode='0000099212'");
                updateList.Add("update ServiceDetail2 set OutputCode='970045' where insuranceType=103 and gid=14 and scode='0000099213'");
                updateList.Add("update ServiceDetail2 set OutputCode='970045' where insuranceType=103 and gid=14 and scode='0000099214'");
                updateList.Add("update ServiceDetail2 set OutputCode='970045' where insuranceType=103 and gid=14 and scode='0000099215'");
                updateList.Add("update ServiceDetail2 set OutputCode='970045' where insuranceType=103 and gid=14 and scode='0000099216'");

                // The column is added ahead of the updates that write FileName, so that, run in
                // list order, the column exists when they execute.
                updateList.Add("alter table Insurance add FileName NVARCHAR(50)");
                updateList.Add("update Insurance set FileName='NOS1.TXT' where ID=1051");
                updateList.Add("update Insurance set FileName='NOS15.TXT' where ID=1052");
                updateList.Add("update Insurance set FileName='NOS3.TXT' where ID=1053");
                updateList.Add("update Insurance set FileName='NOS4.TXT' where ID=1054");
                updateList.Add("update Insurance set FileName='NOS5.TXT' where ID=1055");
                updateList.Add("update Insurance set FileName='NOS9.TXT' where ID=1056");
                updateList.Add("update Insurance set FileName='NOS10.TXT' where ID=1057");
                // Row 1058 is the Insurance row inserted by Update67, so this statement relies on
                // that migration having already run.
                updateList.Add("update Insurance set FileName='NOS18.TXT' where ID=1058");


                // The version bump is appended last, after every data and schema statement of this
                // step.
                updateList.Add("UPDATE tblVersion SET Version=70");
                // A false return from the batch call is a failure that throws no exception; it is
                // reported as 577 and the method returns false.
                if (!MedicalVars.DataConnection.ExecuteNonQuery(updateList.ToArray()))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 577", default(ParizMessageIcon), "Error 577");
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                // Exceptions from building or running the batch are saved under the 578 label
                // before that label is shown, which separates a thrown error from the 577 reported
                // failure.
                ex.SaveToFile("Error 578");
                ParizMessage.ShowOkMessage("خطای شماره 578", default(ParizMessageIcon), "Error 578");
                return false;
            }

        }
    }
    /// <summary>
    /// Migrates to version 69 by adding a NaftVisitCode column to both visitgroup and Doctor;
    /// nothing here fills the new columns, so existing rows get no value.
    /// </summary>
    internal static class Update69
    {
        public static bool ChangeDatabase()
        {
            try
            {
                List<string> updateList = new List<string>();
                updateList.Add("ALTER TABLE visitgroup ADD NaftVisitCode Long Integer");
                updateList.Add("ALTER TABLE Doctor ADD NaftVisitCode Long Integer");
                updateList.Add("UPDATE tblVersion SET Version=69");
                // Error handling matches Update70: 577 for a false return, and 578 with a saved
                // exception for a throw.
                if (!MedicalVars.DataConnection.ExecuteNonQuery(updateList.ToArray()))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 577", default(ParizMessageIcon), "Error 577");
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                ex.SaveToFile("Error 578");
                ParizMessage.ShowOkMessage("خطای شماره 578", default(ParizMessageIcon), "Error 578");
                return false;
            }

        }
    }
    /// <summary>
    /// Migrates to version 68 by adding an IsMainParam bit column to Paramaters.
    /// </summary>
    internal static class Update68
    {
        public static bool ChangeDatabase()
        {
            try
            {
                List<string> updateList = new List<string>();
                updateList.Add("ALTER TABLE Paramaters ADD IsMainParam bit");
                // Sets every existing row to 0 right after the column is created, so rows present
                // before the migration hold an explicit value instead of an empty one.
                updateList.Add("UPDATE Paramaters SET IsMainParam=0");
                updateList.Add("UPDATE tblVersion SET Version=68");
                if (!MedicalVars.DataConnection.ExecuteNonQuery(updateList.ToArray()))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 577", default(ParizMessageIcon), "Error 577");
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                ex.SaveToFile("Error 578");
                ParizMessage.ShowOkMessage("خطای شماره 578", default(ParizMessageIcon), "Error 578");
                return false;
            }

        }
    }
    /// <summary>
    /// Migrates to version 67 by inserting Insurance row 1058 and moving two existing rows so they
    /// sort after it.
    /// </summary>
    internal static class Update67
    {
        public static bool ChangeDatabase()
        {
            try
            {
                List<string> updateList = new List<string>();

                // string.Format places the two names into the quoted bname and SubInsurerName
                // slots. The other values are fixed: InsurerCode 105, PatientPercent 30 and
                // K2InsurerPercent 70, which add up to 100, and SortIndex 10.
                updateList.Add(string.Format(@"insert into Insurance(ID,bname,fordoctor,flag,InsurerCode,SubInsurerName,PatientPercent,K2InsurerPercent,SortIndex)
                    values(1058,'{0}',1,1,105,'{1}',30,70,10)",
                    "سلامت - سایر اقشار نظام ارجاع1", "سایر اقشار نظام ارجاع1"));

                // Moving rows 1055 and 1056 to SortIndex 11 and 12 puts them after the new row at
                // 10, so sorting by SortIndex gives 1058, 1055, 1056.
                updateList.Add("update Insurance set SortIndex=11 where ID=1055");
                updateList.Add("update Insurance set SortIndex=12 where ID=1056");

                updateList.Add("UPDATE tblVersion SET Version=67");
                if (!MedicalVars.DataConnection.ExecuteNonQuery(updateList.ToArray()))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 577", default(ParizMessageIcon), "Error 577");
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                ex.SaveToFile("Error 578");
                ParizMessage.ShowOkMessage("خطای شماره 578", default(ParizMessageIcon), "Error 578");
                return false;
            }

        }
    }
    /// <summary>
    /// Migrates to version 66 with no schema or data change: the list holds only the tblVersion
    /// update, so this step just records the new version number.
    /// </summary>
    internal static class Update66
    {
        public static bool ChangeDatabase()
        {
            try
            {
                List<string> updateList = new List<string>();
                updateList.Add("UPDATE tblVersion SET Version=66");
                if (!MedicalVars.DataConnection.ExecuteNonQuery(updateList.ToArray()))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 577", default(ParizMessageIcon), "Error 577");
                    return false;
                }


                return true;
            }
            catch (Exception ex)
            {
                ex.SaveToFile("Error 578");
                ParizMessage.ShowOkMessage("خطای شماره 578", default(ParizMessageIcon), "Error 578");
                return false;
            }

        }
    }
}
