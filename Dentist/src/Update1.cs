/*
 * Brings an older dental database up to schema and data version 1 in three steps run in order, and
 * the chain stops at the first step that fails. The first step checks the column counts of
 * Service, Prescription and Doctor and adds whichever columns are missing. The second step
 * synchronises Service and ServiceDetail with two text resources embedded in the assembly; it uses
 * the uflag column that the first step creates to mark rows to keep, then deletes the rest. The
 * third step records version 1 in tblVersion. Each failure shows a numbered error message, and
 * caught exceptions are also logged with Error.SaveToFile.
 */
using BralaTix;
using System;
using System.Collections;
using System.Data;
using System.Data.OleDb;
using System.IO;
using DordeRa;

namespace Dentist
{
    public static class Update1
    {
        /// <summary>
        /// Runs the three steps left to right. Because || short-circuits, a step that returns false
        /// stops the rest, so the version row is written only after the schema and data changes
        /// succeed. UpdateDataBase2 depends on the uflag columns that UpdateDataBase1 adds.
        /// </summary>
        public static bool ChangeDatabase()
        {
            if (!UpdateDataBase1()  ||
                !UpdateDataBase2()  ||
                !UpdateDataBase3()) 
                return false;

            return true;
        }

        /// <summary>
        /// Synchronises by mark and sweep. Every existing Service and ServiceDetail row is first
        /// set to uflag=0. Each record from the resources is then updated or inserted with uflag=1.
        /// Finally, rows still at 0 are deleted, so rows whose id is absent from the resources are
        /// removed. Any exception, including a parse error in the resource text, is logged and
        /// reported as error 801.
        /// </summary>
        private static bool UpdateDataBase2()
        {
            try
            {
                //---  دریافت اطلاعات خدمات و جزییات خدمات از فایل های متنی ضمیمه شده در اسمبلی
                ArrayList services = new ArrayList();
                ArrayList serviceDetails = new ArrayList();

                // Both resources must be embedded in this assembly (MainDen.dll) under these
                // exact names; a missing resource yields a null stream, and the StreamReader
                // constructor then throws, which ends up as error 801.
                Stream s1 = typeof(Update1).Assembly.GetManifestResourceStream("Dentist.UpdateClasses.Files.Service1.txt");
                Stream s2 = typeof(Update1).Assembly.GetManifestResourceStream("Dentist.UpdateClasses.Files.ServiceDetail1.txt");
                StreamReader sr1 = new StreamReader(s1);
                StreamReader sr2 = new StreamReader(s2);

                // Service1.txt is read as pairs of lines: an id that must parse as a short,
                // followed by the name. A line that does not parse throws, and the step fails
                // before the database is touched, because parsing happens before the connection
                // opens.
                while (!sr1.EndOfStream)
                {
                    Service service;
                    service.id = short.Parse(sr1.ReadLine());
                    service.name = sr1.ReadLine();
                    services.Add(service);
                }
                sr1.Close();

                while (!sr2.EndOfStream)
                {
                    ServiceDetail serviceDetail;
                    serviceDetail.id = int.Parse(sr2.ReadLine());
                    serviceDetail.name = sr2.ReadLine();
                    serviceDetail.serviceid = short.Parse(sr2.ReadLine());
                    serviceDetail.k = short.Parse(sr2.ReadLine());
                    serviceDetails.Add(serviceDetail);
                }
                sr2.Close();



                //---- ایجاد اتصال به بانک
                OleDbConnection con = new OleDbConnection(MedicalVars.dataConnectionString);
                OleDbCommand com = new OleDbCommand();
                com.Connection = con;
                con.Open();


                //--- پر کردن جدول خدمات و جزییات خدمات
                DataTable dtService = new DataTable();
                DataTable dtServiceDetail = new DataTable();

                OleDbDataAdapter daService = new OleDbDataAdapter("SELECT * FROM Service", con);
                OleDbDataAdapter daServiceDetail = new OleDbDataAdapter("SELECT * FROM ServiceDetail", con);

                // The tables are loaded before anything is changed. CompareService and
                // CompareServiceDetail choose between insert and update against this snapshot, so
                // rows inserted earlier in the loop are not seen by later lookups.
                daService.Fill(dtService);
                daServiceDetail.Fill(dtServiceDetail);

                // Clearing uflag on every row must come before the loops. Only rows touched by a
                // resource record get uflag=1 back, and the deletes at the end remove whatever
                // stays at 0.
                com.CommandText = "UPDATE Service SET uflag=0";
                com.ExecuteNonQuery();

                com.CommandText = "UPDATE ServiceDetail SET uflag=0";
                com.ExecuteNonQuery();

                //--- مقایسه خدمات

                foreach (object obj1 in services)
                {
                    com.CommandText = CompareService(dtService, (Service)obj1);
                    com.ExecuteNonQuery();
                }

                foreach (object obj2 in serviceDetails)
                {
                    com.CommandText = CompareServiceDetail(dtServiceDetail, (ServiceDetail)obj2);
                    com.ExecuteNonQuery();
                }

                // Runs only after both loops, so any row whose id was absent from the resources is
                // deleted here. ServiceDetail rows are deleted by their own uflag, not by whether
                // their service survived.
                com.CommandText = "DELETE FROM Service WHERE uflag=0";
                com.ExecuteNonQuery();

                com.CommandText = "DELETE FROM ServiceDetail WHERE uflag=0";
                com.ExecuteNonQuery();

                con.Close();

                return true;
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 801");
                ParizMessage.ShowOkMessage("خطای شماره 801", ParizMessageIcon.Error, "Error 801");
                return false;
            }
        }

        /// <summary>
        /// Doubles single quotes so that text can sit inside a SQL string literal; for example,
        /// it's becomes it''s. Null passes through and adds nothing when concatenated.
        /// </summary>
        private static string Quote(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Builds one SQL statement for a resource record. When the snapshot holds exactly one row
        /// with that id, the result is an UPDATE of the name; otherwise it is an INSERT with flag
        /// 1. For example, id 5 named X with no match gives INSERT INTO Service(id,name,flag,uflag)
        /// VALUES(5,'X',1,1). Both forms set uflag=1, so the row survives the final delete.
        /// </summary>
        private static string CompareService(DataTable dt, Service service)
        {
            if (dt.Select("id=" + service.id.ToString()).Length == 1)
                return "UPDATE Service SET name='" + Quote(service.name) + "', uflag=1 " +
                        "WHERE id=" + service.id.ToString();

            else return "INSERT INTO Service(id,name,flag,uflag) " +
                        "VALUES(" + service.id + ",'" + Quote(service.name) + "',1,1)";
        }

        /// <summary>
        /// Makes the same choice for ServiceDetail. An existing row has its name, serviceid and k
        /// replaced but keeps price1 and price2, while a new row starts with both prices at 0.
        /// </summary>
        private static string CompareServiceDetail(DataTable dt, ServiceDetail serviceDetail)
        {
            if (dt.Select("id=" + serviceDetail.id.ToString()).Length == 1)
                return "UPDATE ServiceDetail SET name='" + Quote(serviceDetail.name) + "', serviceid=" + serviceDetail.serviceid + ", k=" + serviceDetail.k + ", uflag=1 " +
                        "WHERE id=" + serviceDetail.id;

            else return "INSERT INTO ServiceDetail(id,name,serviceid,k,price1,price2,uflag) " +
                        "VALUES(" + serviceDetail.id + ",'" + Quote(serviceDetail.name) + "'," + serviceDetail.serviceid + "," + serviceDetail.k + ",0,0,1)";
        }

        /// <summary>
        /// Works out which schema changes are still needed from the column count of each table,
        /// collects the statements and runs them as one batch. Each probe query filters on a value
        /// of 0 only to read the column list; the row content is not used. A failed probe stops the
        /// step before any change is made.
        /// </summary>
        private static bool UpdateDataBase1()
        {
            try
            {
                ArrayList sql = new ArrayList();
                string s = "SELECT * FROM Service WHERE id=0";

                //چک کردن وضعیت اتصال به بانک
                DataTable dt = new DataTable();
                if (!Database.Query(MedicalVars.dataConnectionString, s, out dt))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 802", ParizMessageIcon.Error, "Error 802");
                    return false;
                }

                // Two columns means Flag and the ServiceDetail prices are still missing. Such a
                // table also meets the next test, so it gets the uflag block too. A three-column
                // table gets only the uflag block, and a table with four or more columns gets
                // neither.
                if (dt.Columns.Count == 2)
                {
                    sql.Add("ALTER TABLE Service ADD Flag CHAR(1)");
                    sql.Add("UPDATE Service SET flag='1'");
                    sql.Add("ALTER TABLE ServiceDetail ADD Price1 INT");
                    sql.Add("ALTER TABLE ServiceDetail ADD Price2 INT");
                    sql.Add("UPDATE ServiceDetail SET price1=0 , price2=0");
                }

                if (dt.Columns.Count < 4)
                {
                    sql.Add("ALTER TABLE Service ADD uflag Bit");
                    sql.Add("ALTER TABLE ServiceDetail ADD uflag Bit");
                    sql.Add("ALTER TABLE Prescription ALTER COLUMN id INT");
                }

                s = "SELECT * FROM Prescription WHERE id=0";

                //چک کردن وضعیت اتصال به بانک
                dt = new DataTable();
                if (!Database.Query(MedicalVars.dataConnectionString, s, out dt))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 803", ParizMessageIcon.Error, "Error 803");
                    return false;
                }

                // Nine Prescription columns means Flag is not there yet; existing rows are then
                // backfilled with '1'.
                if (dt.Columns.Count == 9)
                {
                    sql.Add("ALTER TABLE Prescription ADD Flag CHAR(1)");
                    sql.Add("UPDATE Prescription SET flag='1'");
                }

                s = "SELECT * FROM Doctor WHERE pc=0";

                //چک کردن وضعیت اتصال به بانک
                dt = new DataTable();
                if (!Database.Query(MedicalVars.dataConnectionString, s, out dt))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 804", ParizMessageIcon.Error, "Error 804");
                    return false;
                }

                // A three-column Doctor table lacks Exist, and every existing doctor is then set
                // to 1.
                if (dt.Columns.Count == 3)
                {
                    sql.Add("ALTER TABLE Doctor ADD Exist SMALLINT");
                    sql.Add("UPDATE Doctor SET Exist=1");
                }

                //ایجاد و به روز رسانی جدول ها

                string[] arrsql = new string[sql.Count];
                int i = -1;

                foreach (Object obj in sql)
                {
                    arrsql[++i] = (string)obj;
                }

                if (!Database.NonQuery(MedicalVars.dataConnectionString, arrsql))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 805", ParizMessageIcon.Error, "Error 805");
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 806");
                ParizMessage.ShowOkMessage("خطای شماره 806", ParizMessageIcon.Error, "Error 806");
                return false;
            }
        }

        /// <summary>
        /// Writes version 1 into the tblVersion row with ID 1. This method has no try block, so an
        /// exception raised here is not caught in this class.
        /// </summary>
        private static bool UpdateDataBase3()
        {
            string sql = "UPDATE tblVersion SET Version=1 WHERE ID=1";
            if (!Database.NonQuery(MedicalVars.dataConnectionString, sql))
            {
                ParizMessage.ShowOkMessage("خطای شماره 807", ParizMessageIcon.Error, "Error 807");
                return false;
            }
            return true;
        }

        private struct Service
        {
            public short id;
            public string name;
        }

        /// <summary>
        /// One four-line record from ServiceDetail1.txt; here the id is numeric.
        /// </summary>
        private struct ServiceDetail
        {
            public int id;
            public string name;
            public short serviceid;
            public short k;
        }
    }
}
