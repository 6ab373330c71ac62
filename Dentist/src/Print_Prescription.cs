/*
 * Prints the prescription report for one prescription id. Print reads the prescription's service
 * lines and turns their prices and totals into two text blocks. It then reads print offsets from
 * the first printersetting row and the clinic name linked through the prescription's docid. These
 * values, with three component positions, go to JalbeLor together with the embedded .mrt template.
 * A failed query or any exception shows a numbered message and returns false; true is returned
 * only after report.Print runs.
 */
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using BralaTix;
using DordeRa;

namespace Dentist
{
    class Print_Prescription
    {
        /// <summary>
        /// Prescription id, used as PresDetail.id in the first query and as pres.id in the clinic
        /// subquery.
        /// </summary>
        int pid;
        public Print_Prescription(int pid)
        {
            this.pid = pid;            
        }

        internal bool Print()
        {
            try
            {
                string sql;
                DataTable dt;
                // Joins each PresDetail row to its ServiceDetail2 entry and that entry's Service
                // group, so one row per prescribed service carries MP, MS and MR.
                sql = string.Format(@"SELECT ServiceDetail2.scode, PresDetail.MP, PresDetail.MS, PresDetail.MR, 
                Service.name+' - '+ServiceDetail2.sname AS [sname] FROM Service INNER JOIN (ServiceDetail2 INNER JOIN PresDetail ON 
                ServiceDetail2.sid = PresDetail.sid) ON Service.id = ServiceDetail2.gid WHERE PresDetail.id = {0}", pid);
                if (!Database.Query(MedicalVars.dataConnectionString, sql, out dt))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 383", ParizMessageIcon.Warning, "Error 383");
                    return false;
                }

                string servicelist, pricelist;
                servicelist = "";
                pricelist = "";
                int sum_price = 0, sum_discount = 0;
                // Each row adds one line holding only its price in "N0" format, such as 150000
                // becoming "150,000" in a culture that uses commas; with no rows servicelist stays
                // empty and every total prints as 0.
                foreach (DataRow dr in dt.Rows)
                {
                    int priceOne = Convert.ToInt32(dr["mp"]);
                    int discountOne = Convert.ToInt32(dr["ms"]);
                    int description;
                    // MR may be null, so it is converted only when present.
                    if (!dr.IsNull("mr"))
                        description = Convert.ToInt32(dr["mr"]);
                    sum_price += priceOne;
                    sum_discount += discountOne;
                    string servicenameOne = (string)dr["scode"];
                    if (servicelist != "")
                        servicelist += Environment.NewLine;
                    servicelist += priceOne.ToString("N0");
                }
                // pricelist holds three lines: total price, total discount and their difference;
                // prices 100000 and 50000 with discounts 10000 and 0 give "150,000", "10,000" and
                // "140,000".
                pricelist = sum_price.ToString("N0");
                pricelist += Environment.NewLine + sum_discount.ToString("N0");
                pricelist += Environment.NewLine + (sum_price - sum_discount).ToString("N0");

                SortedList sl = new SortedList();
                sl.Add("service_list", servicelist);
                sl.Add("price_list", pricelist);
                Stream rport_stream = Assembly.GetExecutingAssembly().GetManifestResourceStream("Dentist.StiReport.prescription.mrt");
                string pageName = "چاپ نسخه";
                DataRow setting,clinic;
                sql = "select top 1* from printersetting";
                if (!Database.Query(MedicalVars.dataConnectionString, sql, out setting))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 397", ParizMessageIcon.Warning, "Error 397");
                    return false;
                }
                // Offsets are stored as whole numbers in tenths and scaled by 0.1, so a stored 125
                // becomes 12.5.
                double services_left = Convert.ToInt32(setting["services_left"]) * 0.1;
                double services_top = Convert.ToInt32(setting["services_top"])*0.1;
                double price_left = Convert.ToInt32(setting["sum_left"]) * 0.1;
                double price_top = Convert.ToInt32(setting["sum_top"]) * 0.1;
                // The clinic is found through the docid of the pres row with this id.
                sql = string.Format(@"SELECT * from clinic WHERE id = (SELECT docid FROM pres WHERE id = {0})", pid);
                if (!Database.Query(MedicalVars.dataConnectionString, sql, out clinic))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 396", ParizMessageIcon.Error, "Error 396");
                    return false;
                }
                // A dentist's office has no clinic row for the prescription: the name stays empty.
                string clinicName = clinic == null ? "" : clinic["clinicname"].ToString();
                // The two lists take their placement from printersetting at size 15, while the
                // clinic name sits at a fixed top 253, left 0 and size 11.
                StimulsoftComponentPosition pos;
                pos.componentName = "servicelist1"; pos.top = services_top; pos.left = services_left;
                pos.visible = true; pos.size = 15;
                StimulsoftComponentPosition pos2;
                pos2.componentName = "pricelist1"; pos2.top = price_top; pos2.left = price_left;
                pos2.visible = true; pos2.size = 15;
                StimulsoftComponentPosition pos3;
                pos3.componentName = "clinicName"; pos3.top = 253; pos3.left = 0;
                pos3.visible = true; pos3.size = 11;
                PersianText text = new PersianText(clinicName);
                clinicName = text.GetConvertedString();
                // Keys in sl match the componentName values in poslist, so report values and
                // positions refer to the same template components.
                sl.Add("clinicName", clinicName);
                var poslist = new System.Collections.Generic.List<StimulsoftComponentPosition>();
                poslist.Add(pos);
                poslist.Add(pos2);
                poslist.Add(pos3);
                // JalbeLor receives the template stream, the keyed values, the page title and the
                // positions, and prints the report.
                JalbeLor report = new JalbeLor(rport_stream, sl, pageName, poslist);
                report.Print(true);
                
                return true;
            }
            catch (Exception ex)
            {
                // Any exception in the steps above is saved to file under "Error 386" before the
                // user sees the message.
                Error.SaveToFile(ex, "Error 386");
                ParizMessage.ShowOkMessage("خطای شماره 386", ParizMessageIcon.Warning, "Error 386");
                return false;
            }
        }
    }
}
