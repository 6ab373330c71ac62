/*
 * Adds an Under7Year column to TbVisitCostException, creates the InsuranceMethod table, fills it
 * with seven insurance entries and records version 94. It then reloads center data through
 * GlobalTasks.LoadCenterData. The reload runs only after the batch has reported success.
 */
using BralaTix;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ObraLix
{
    static class Update94
    {
        public static bool ChangeDatabase()
        {
            #region SQL Commands

            try
            {
                List<string> cmdArray = new List<string>();
                cmdArray.Add("ALTER TABLE TbVisitCostException ADD Under7Year INT");

                // SubInsCode is the primary key, so each insert below needs a distinct value, and
                // running these inserts a second time fails on the key. InsCode groups the
                // entries; for example 104, 1042 and 1043 all carry InsCode 104.
                cmdArray.Add(@"CREATE TABLE InsuranceMethod(SubInsCode INT CONSTRAINT PK_InsuranceMethod PRIMARY KEY,
                    InsCode INT,
                    InsName TEXT(50),
                    SubInsName TEXT(50),
                    FullName TEXT(100)
                    )");

                // The template quotes the three name arguments and leaves the two codes unquoted.
                // The strings are placed into the SQL text exactly as given.
                cmdArray.Add(string.Format("INSERT INTO InsuranceMethod(SubInsCode,InsCode,InsName,SubInsName,FullName) VALUES({0},{1},'{2}','{3}','{4}')", 103, 103, "تامین اجتماعی", "عادی", "تامین اجتماعی"));
                cmdArray.Add(string.Format("INSERT INTO InsuranceMethod(SubInsCode,InsCode,InsName,SubInsName,FullName) VALUES({0},{1},'{2}','{3}','{4}')", 105, 105, "سلامت", "عادی", "سلامت"));
                cmdArray.Add(string.Format("INSERT INTO InsuranceMethod(SubInsCode,InsCode,InsName,SubInsName,FullName) VALUES({0},{1},'{2}','{3}','{4}')", 104, 104, "نیروهای مسلح", "عادی", "نیروهای مسلح عادی"));
                cmdArray.Add(string.Format("INSERT INTO InsuranceMethod(SubInsCode,InsCode,InsName,SubInsName,FullName) VALUES({0},{1},'{2}','{3}','{4}')", 1042, 104, "نیروهای مسلح", "جانبازان", "نیروهای مسلح جانبازان"));
                cmdArray.Add(string.Format("INSERT INTO InsuranceMethod(SubInsCode,InsCode,InsName,SubInsName,FullName) VALUES({0},{1},'{2}','{3}','{4}')", 1043, 104, "نیروهای مسلح", "وظیفه", "نیروهای مسلح وظیفه"));
                cmdArray.Add(string.Format("INSERT INTO InsuranceMethod(SubInsCode,InsCode,InsName,SubInsName,FullName) VALUES({0},{1},'{2}','{3}','{4}')", 201, 201, "صنعت نفت", "کارمندی", "صنعت نفت کارمندی"));
                cmdArray.Add(string.Format("INSERT INTO InsuranceMethod(SubInsCode,InsCode,InsName,SubInsName,FullName) VALUES({0},{1},'{2}','{3}','{4}')", 2012, 201, "صنعت نفت", "بازنشسته", "صنعت نفت بازنشسته"));

                cmdArray.Add("UPDATE tblVersion SET Version=94");

                if (DordeRa.MedicalVars.DataConnection.ExecuteNonQuery(cmdArray.ToArray()) == false)
                {
                    ParizMessage.ShowOkMessage("خطای شماره 577", ParizMessageIcon.Error, "Error 577");
                    return false;
                }

                // An exception here reaches the catch below and returns false, even though the
                // batch has already reported success.
                GlobalTasks.LoadCenterData();
                return true;
            }
            catch (Exception err)
            {
                Error.SaveToFile(err, "Error 578");
                ParizMessage.ShowOkMessage("خطای شماره 578", ParizMessageIcon.Error, "Error 578");
                return false;
            }
            #endregion
        }
    }
}
