/*
 * Prints a saved prescription. It reads the prescription's PresDetail rows joined to the service
 * table and builds one text block listing each service's code, count and name, followed by the
 * totals. That text becomes the only parameter of a portrait list report, which is then printed.
 * The prescription ID is fixed by the constructor, and Print returns false after showing a
 * numbered error when the query fails or an exception is caught.
 */
using System;
using System.Collections.Generic;
using System.IO;
using BralaTix;
using System.Collections;
using DordeRa;
using Microsoft.Win32;
using System.Data;

namespace RadMain
{
    class PrintPrescription
    {
        private int PresID;

        public PrintPrescription(int presID)
        {
            PresID = presID;
        }

        internal bool Print()
        {
            try
            {
                // dbPrefix is placed before every ServiceDetail reference, matching the table name
                // the pricing code queries.
                string cmd = string.Format("SELECT {0}ServiceDetail.scode, {0}ServiceDetail.sname, PresDetail.MR, PresDetail.MP, PresDetail.MS" +
                    "\r\n" +
                    "                    FROM {0}ServiceDetail INNER JOIN PresDetail ON {0}ServiceDetail.sid = PresDetail.SID WHERE PresDetail.PID = {1}",
                    MedicalVars.dbPrefix, PresID);

                DataTable dt = null;
                if (!BralaTix.Database.Query(DordeRa.MedicalVars.dataConnectionString, cmd, out dt))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 383", ParizMessageIcon.ERROR, "Error 383");
                    return false;
                }

                string txt = "";
                long totalPrice = 0;
                long totalSickPrice = 0;
                foreach (DataRow dr in dt.Rows)
                {
                    string code = (string)dr["scode"];
                    string title = (string)dr["sname"];
                    // MR is printed as the count beside each code, while MP and MS are only
                    // summed.
                    int count = Convert.ToInt32(dr["MR"]);
                    int price = Convert.ToInt32(dr["MP"]);
                    int sick_price = Convert.ToInt32(dr["MS"]);

                    txt += "کد " + code + " تعداد " + count + Environment.NewLine + title + Environment.NewLine;

                    totalPrice += price;
                    totalSickPrice += sick_price;
                }

                // The insurance line is the difference of the two sums, so MP totalling 1000 and
                // MS totalling 300 print 700. The N0 format adds group separators and no decimals.
                txt += " جمع کل " + totalPrice.ToString("N0") + " ریال " + Environment.NewLine;
                txt += " سهم بیمار " + totalSickPrice.ToString("N0") + " ریال " + Environment.NewLine;
                txt += " سهم سازمان بیمه " + (totalPrice - totalSickPrice).ToString("N0") + " ریال " + Environment.NewLine;

                SortedList par = new SortedList();
                par.Add("PrescriptinData", txt);

                Stream file = global::GalviLor.Reports.General.ListPortrait;
                string docTitle = "چاپ نسخه";

                JalbeLor stiRep = new JalbeLor(file, par, docTitle, "");
                stiRep.Print(true);

                return true;
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 386");
                ParizMessage.ShowOkMessage("خطای شماره 386", ParizMessageIcon.ERROR, "Error 386");
                return false;
            }
        }
    }
}
