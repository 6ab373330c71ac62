/*
 * Upgrades the database schema to version 8 by building an ordered batch of SQL statements and
 * passing the whole batch to MedicalVars.DataConnection.ExecuteNonQuery in one call. The batch
 * creates and seeds Cover, DoctorType4Cover and VisitGroup, adds a VisitGroup column to Doctor,
 * and records version 8 in tblVersion. ChangeDatabase returns true only when the batch reports
 * success. A false result or any exception shows a numbered error and returns false.
 */
#region

using System;
using BralaTix;
using DordeRa;

#endregion

namespace ObraLix
{
    internal static class Update8
    {
        public static bool ChangeDatabase()
        {
            try
            {
                // The array holds exactly the 15 statements filled in below. Adding one more
                // without enlarging it throws IndexOutOfRangeException, which the catch reports as
                // Error 470.
                var l = new string[15];
                int i = 0;

                // Each CREATE TABLE comes before the inserts into that table, and i++ keeps the
                // statements in the order they are written here.
                l[i++] = @"CREATE TABLE Cover(ID Integer CONSTRAINT MyFieldConstraint PRIMARY KEY,
                    centername TEXT(50),
                    address TEXT(250),
                    tel TEXT(12),
                    mobile TEXT(11),
                    statename TEXT(50),

                    niroo_accountNo TEXT(50),
                    niroo_bankname TEXT(50),
                    khadamat_accountNo TEXT(50),
                    khadamat_bankname TEXT(50),
                    tamin_accountNo TEXT(50),
                    tamin_bankname TEXT(50),
                    
                    khadamat_doctortype INT
                    )";
                // Cover is seeded with the single row ID 1, and its other columns are left unset.
                l[i++] = @"insert into cover(id) values(1)";

                l[i++] = @"CREATE TABLE DoctorType4Cover(ID INT CONSTRAINT MyFieldConstraint PRIMARY KEY,
                    tname TEXT(50))";
                l[i++] = string.Format(@"insert into DoctorType4Cover(id,tname) values({0},'{1}')", 1, "پزشک عمومی");
                l[i++] = string.Format(@"insert into DoctorType4Cover(id,tname) values({0},'{1}')", 2, "متخصص");
                l[i++] = string.Format(@"insert into DoctorType4Cover(id,tname) values({0},'{1}')", 3, "فوق تخصص");
                l[i++] = string.Format(@"insert into DoctorType4Cover(id,tname) values({0},'{1}')", 4, "روانپزشک");
                l[i++] = string.Format(@"insert into DoctorType4Cover(id,tname) values({0},'{1}')", 6,
                                       "هیأت علمی تمام وقت جغرافیایی");

                l[i++] = @"CREATE TABLE VisitGroup(ID Integer CONSTRAINT MyFieldConstraint PRIMARY KEY,
                    groupname TEXT(50),
                    TaminVisitTotal INT,
                    TaminVisitFranshiz INT,
                    KhadamatVisitTotal INT,
                    KhadamatVisitFranshiz INT,
                    NirooVisitTotal INT,
                    NirooVisitFranshiz INT,
                    TaminVisitCode INT
                    )";
                // The three rows repeat the same total and franchise pair for Tamin, Khadamat and
                // Niroo. For example, row 1 stores 37000 and 11100 three times, with
                // TaminVisitCode 0.
                l[i++] = string.Format(@"insert into VisitGroup(id,groupname,TaminVisitTotal,TaminVisitFranshiz,
                    KhadamatVisitTotal,KhadamatVisitFranshiz,NirooVisitTotal,NirooVisitFranshiz,TaminVisitCode)
                    values({0},'{1}',{2},{3},
                    {4},{5},{6},{7},{8})", 1, "پزشک عمومی", 37000, 11100, 37000, 11100, 37000, 11100, 0);
                
                l[i++] = string.Format(@"insert into VisitGroup(id,groupname,TaminVisitTotal,TaminVisitFranshiz,
                    KhadamatVisitTotal,KhadamatVisitFranshiz,NirooVisitTotal,NirooVisitFranshiz,TaminVisitCode)
                    values({0},'{1}',{2},{3},
                    {4},{5},{6},{7},{8})", 2, "پزشک متخصص", 44500, 13350, 44500, 13350, 44500, 13350, 0);
                
                l[i++] = string.Format(@"insert into VisitGroup(id,groupname,TaminVisitTotal,TaminVisitFranshiz,
                    KhadamatVisitTotal,KhadamatVisitFranshiz,NirooVisitTotal,NirooVisitFranshiz,TaminVisitCode)
                    values({0},'{1}',{2},{3},
                    {4},{5},{6},{7},{8})", 3, "پزشک فوق تخصص", 54500, 16350, 54500, 16350, 54500, 16350, 0);


                // The column must exist before the next UPDATE fills it. That UPDATE sets every
                // existing Doctor row to 0, an ID that none of the three VisitGroup rows above
                // use.
                l[i++] = "ALTER TABLE Doctor ADD VisitGroup INT";
                l[i++] = "UPDATE Doctor SET VisitGroup=0";
                // The version number is written last in the batch, after all the schema changes.
                l[i++] = "UPDATE tblVersion SET Version=8 WHERE ID=1";

                if (!MedicalVars.DataConnection.ExecuteNonQuery(l))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 469", ParizMessageIcon.Error, "Error 469");
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                // The exception is logged to a file before the message is shown, and the caller
                // only receives false.
                Error.SaveToFile(ex, "Error 470");
                ParizMessage.ShowOkMessage("خطای شماره 470", ParizMessageIcon.Error, "Error 470");
                return false;
            }
        }
    }
}
