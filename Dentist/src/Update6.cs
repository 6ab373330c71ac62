/*
 * Moves the database to version 6 in two steps and shows a success message only when both succeed.
 * The first step synchronises Service and ServiceDetail with Service6.txt and ServiceDetail6.txt
 * using the same uflag mark and sweep as version 1, but with text ids and a service type for each
 * detail row. The second step pads short codes with leading zeros in ServiceDetail and PresDetail
 * and turns the p1 and p2 price groups back into plain 'K' rows. It then adds three DCenter
 * columns and records version 6.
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
    public static class Update6
    {
        /// <summary>
        /// || stops at the first false, so the version row in UpdateDataBase2 is written only after
        /// the resource sync has succeeded.
        /// </summary>
        public static bool ChangeDatabase()
        {
            if (!UpdateDataBase1() || !UpdateDataBase2())
                return false;

            ParizMessage.ShowOkMessage("تغییرات پایگاه داده با موفقیت انجام شد!", 
                ParizMessageIcon.Done, "تغییرات");

            return true;
        }

        /// <summary>
        /// Reads both resources fully before opening the connection. It then resets uflag on every
        /// row, updates or inserts each resource record with uflag=1 and deletes rows still at 0,
        /// which removes rows whose id is absent from the resources. Parse errors and database
        /// errors are both logged as error 823.
        /// </summary>
        private static bool UpdateDataBase1()
        {
            try
            {
                //---  دریافت اطلاعات خدمات و جزییات خدمات از فایل های متنی ضمیمه شده در اسمبلی
                ArrayList services = new ArrayList();
                ArrayList serviceDetails = new ArrayList();

                Stream s1 = typeof(Update6).Assembly.GetManifestResourceStream("Dentist.UpdateClasses.Files.Service6.txt");
                Stream s2 = typeof(Update6).Assembly.GetManifestResourceStream("Dentist.UpdateClasses.Files.ServiceDetail6.txt");
                StreamReader sr1 = new StreamReader(s1);
                StreamReader sr2 = new StreamReader(s2);

                while (!sr1.EndOfStream)
                {
                    Service service;
                    service.id = short.Parse(sr1.ReadLine());
                    service.name = sr1.ReadLine();
                    services.Add(service);
                }
                sr1.Close();

                // ServiceDetail6.txt holds five lines per record. The id is kept as text so
                // leading zeros survive, followed by the name, serviceid and k as shorts, and the
                // service type.
                while (!sr2.EndOfStream)
                {
                    ServiceDetail serviceDetail;
                    serviceDetail.id = sr2.ReadLine();
                    serviceDetail.name = sr2.ReadLine();
                    serviceDetail.serviceid = short.Parse(sr2.ReadLine());
                    serviceDetail.k = short.Parse(sr2.ReadLine());
                    serviceDetail.servicetype = sr2.ReadLine();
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

                // The snapshot is taken before any change, so lookups in CompareService and
                // CompareServiceDetail do not see rows inserted by the loops.
                daService.Fill(dtService);
                daServiceDetail.Fill(dtServiceDetail);

                // The reset must come before the loops and the deletes must follow them. Otherwise
                // rows from the resources would be deleted or stale rows would be kept.
                com.CommandText = "UPDATE [Service] SET uflag=0";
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

                com.CommandText = "DELETE FROM Service WHERE uflag=0";
                com.ExecuteNonQuery();

                com.CommandText = "DELETE FROM ServiceDetail WHERE uflag=0";
                com.ExecuteNonQuery();

                con.Close();

                return true;
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 823");
                ParizMessage.ShowOkMessage("خطای شماره 823", ParizMessageIcon.Error, "Error 823");
                return false;
            }
        }


        /// <summary>
        /// Runs after the sync, so the padding and regrouping apply to the rows the resources left
        /// in place. The 19 statements fill the array exactly and run as one batch; a failed batch
        /// shows error 821, and exceptions are logged as 822.
        /// </summary>
        private static bool UpdateDataBase2()
        {
            try
            {
                string centerAddress = Config.AccessConfig(System.Windows.Forms.Application.StartupPath + @"\Data\Center.mdb", "CENTER_DB_PASSWORD");

                string[] sql = new string[19];
                int i = 0;

                // Each padded code is changed in ServiceDetail.id and in PresDetail.MG alike, so
                // '70300' becomes '0070300' in both and prescription lines keep matching their
                // service row.
                sql[i++] = "UPDATE ServiceDetail SET id='0070300' WHERE id='70300'";
                sql[i++] = "UPDATE ServiceDetail SET id='0070310' WHERE id='70310'";
                sql[i++] = "UPDATE ServiceDetail SET id='0070320' WHERE id='70320'";
                sql[i++] = "UPDATE ServiceDetail SET id='0070350' WHERE id='70350'";
                sql[i++] = "UPDATE ServiceDetail SET id='0070355' WHERE id='70355'";
                sql[i++] = "UPDATE ServiceDetail SET id='0170320' WHERE id='170320'";

                sql[i++] = "UPDATE PresDetail SET MG='0070300' WHERE MG='70300'";
                sql[i++] = "UPDATE PresDetail SET MG='0070310' WHERE MG='70310'";
                sql[i++] = "UPDATE PresDetail SET MG='0070320' WHERE MG='70320'";
                sql[i++] = "UPDATE PresDetail SET MG='0070350' WHERE MG='70350'";
                sql[i++] = "UPDATE PresDetail SET MG='0070355' WHERE MG='70355'";
                sql[i++] = "UPDATE PresDetail SET MG='0170320' WHERE MG='170320'";

                // Rows tagged p1 and p2 become ordinary 'K' rows with k set to 28 and 33
                // respectively and prices cleared.
                sql[i++] = "UPDATE ServiceDetail SET K=28, price1=0, price2=0, servicetype='K' WHERE servicetype='p1'";
                sql[i++] = "UPDATE ServiceDetail SET K=33, price1=0, price2=0, servicetype='K' WHERE servicetype='p2'";

                // KI and KD are added without a value; only IsPrivate is initialised, to 0.
                sql[i++] = "ALTER TABLE DCenter ADD KI INT";
                sql[i++] = "ALTER TABLE DCenter ADD KD DOUBLE";
                sql[i++] = "ALTER TABLE DCenter ADD IsPrivate INT";
                sql[i++] = "UPDATE DCenter SET IsPrivate=0";

                sql[i++] = "UPDATE tblVersion SET Version=6 WHERE ID=1";


                if (!Database.NonQuery(MedicalVars.dataConnectionString, sql))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 821", ParizMessageIcon.Error, "Error 821");
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 822");
                ParizMessage.ShowOkMessage("خطای شماره 822", ParizMessageIcon.Error, "Error 822");
                return false;
            }
        }

        /// <summary>
        /// Doubles single quotes for SQL string literals; null stays null.
        /// </summary>
        private static string Quote(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Follows the version-1 rule: one matching numeric id gives an UPDATE that keeps flag,
        /// otherwise an INSERT with flag 1, and both set uflag=1.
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
        /// The DataTable filter wraps the id in quotes because ServiceDetail.id is text, so
        /// '0070300' is matched as written and not as the number 70300. An existing row keeps
        /// price1 and price2, while a new row starts with both at 0. For example, id '0070300' with
        /// serviceid 1, k 5 and type g and no match gives an INSERT with VALUES('0070300', the
        /// name, 1, 5, 0, 0, 'g', 1).
        /// </summary>
        private static string CompareServiceDetail(DataTable dt, ServiceDetail serviceDetail)
        {
            string id = "id='" + serviceDetail.id.ToString() + "'";

            if (dt.Select(id).Length == 1)
                return "UPDATE ServiceDetail SET name='" + Quote(serviceDetail.name) + "', serviceid=" + serviceDetail.serviceid + ", k=" + serviceDetail.k + ", servicetype='" + Quote(serviceDetail.servicetype) + "', uflag=1 " +
                        "WHERE id='" + Quote(serviceDetail.id) + "'";

            else return "INSERT INTO ServiceDetail(id,name,serviceid,k,price1,price2,servicetype,uflag) " +
                        "VALUES('" + Quote(serviceDetail.id) + "','" + Quote(serviceDetail.name) + "'," + serviceDetail.serviceid + "," + serviceDetail.k + ",0,0,'" + Quote(serviceDetail.servicetype) + "',1)";
        }

        private struct Service
        {
            public short id;
            public string name;
        }

        /// <summary>
        /// Unlike the version-1 record, id is a string and servicetype is added.
        /// </summary>
        private struct ServiceDetail
        {
            public string id;
            public string name;
            public short serviceid;
            public short k;
            public string servicetype;
        }
    }
}
