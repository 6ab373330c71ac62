/*
 * Prices two dental visit rows, general and specialist, for one price type fixed at construction,
 * and writes them into the priceGroup and servicedetail2 tables. The constructor builds the two
 * VisitDetail entries and fills each one with a cost and an insurer share from GetPrice, so every
 * later call sees those same values. GetVisitDataTable turns the list into rows. UpdateVisitCost
 * reads those rows back to build three update statements per speciality and sends them all in one
 * NonQuery call. It returns false after showing an error message if that call fails or throws.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Dentist.UpdatePrice;

using DordeRa;
using BralaTix;


namespace Dentist
{
    /// <summary>
    /// The single-tariff visit pricing, with fixed fees and no year choice.
    /// </summary>
    class Visit
    {
        /// <summary>
        /// Selects which fee array GetPrice reads, and it is set only in the constructor.
        /// </summary>
        VisitPriceType PriceType;
        /// <summary>
        /// Holds the general entry and then the specialist entry, and each entry's speciality value
        /// is used as an index into GetPrice's two-element arrays.
        /// </summary>
        List<VisitDetail> lstVisitDetail;

        public Visit(VisitPriceType priceType)
        {
            PriceType = priceType;
            // The list must exist before the loop below, which prices each entry in place.
            InitializeVisitDetail();

            foreach (VisitDetail item in lstVisitDetail)
            {
                int cost;
                int insuranceShare;
                GetPrice(item.SpecialityType, out cost, out insuranceShare);

                item.UpdatePrice(cost, insuranceShare);
            }
        }

        /// <summary>
        /// Builds a new table on each call, with one row per list entry in list order, so it
        /// reflects the prices set in the constructor.
        /// </summary>
        internal DataTable GetVisitDataTable()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("DoctorCode", typeof(int));
            dt.Columns.Add("Title");
            dt.Columns.Add("Cost", typeof(int));
            dt.Columns.Add("InsuranceShare", typeof(int));
            dt.Columns.Add("PatientShare", typeof(int));

            foreach (VisitDetail item in lstVisitDetail)
            {
                DataRow dr = dt.NewRow();
                dr["DoctorCode"] = (int)item.SpecialityType;
                dr["Title"] = item.Title;
                dr["Cost"] = item.Cost;
                dr["InsuranceShare"] = item.InsuranceShare;
                dr["PatientShare"] = item.PatientShare;
                dt.Rows.Add(dr);
            }
            return dt;
        }

        private void InitializeVisitDetail()
        {
            lstVisitDetail = new List<VisitDetail>();
            lstVisitDetail.Add(new VisitDetail("دندانپزشک عمومی", VisitSpecialityType.Normal));
            lstVisitDetail.Add(new VisitDetail("دندانپزشک متخصص", VisitSpecialityType.Specialist));
        }

        /// <summary>
        /// Uses the same 70%-of-government insurer share as YearVisit. Example: 111000 * 0.7 =
        /// 77700. Charity and other types leave cost at 0.
        /// </summary>
        private void GetPrice(VisitSpecialityType specialityType, out int cost, out int insuranceShare)
        {
            cost = insuranceShare = 0;

            int[] priceGov = new int[] { 111000, 139000 };
            int[] priceIncreaseGov = new int[] { 147000, 242000 };
            int[] priceIncreaseAll = new int[] { 231000, 362000 };

            int[] shareY = new int[2];
            // Convert.ToInt32 rounds to the nearest integer, so for index 1 the value 139000 * 0.7
            // gives 97300.
            for (int i = 0; i < 2; i++)
                shareY[i] = Convert.ToInt32(priceGov[i] * 0.7);

            switch (PriceType)
            {
                case VisitPriceType.Government:
                    // A speciality value other than 0 or 1 throws IndexOutOfRangeException here.
                    cost = priceGov[(int)specialityType];
                    break;
                case VisitPriceType.Public:
                    cost = priceIncreaseGov[(int)specialityType];
                    break;
                case VisitPriceType.Private:
                    cost = priceIncreaseAll[(int)specialityType];
                    break;
                default:
                    return;
            }
            // The share always comes from the government price, so with PriceType Private and
            // speciality value 1 the cost is 362000 and the share is 97300.
            insuranceShare = shareY[(int)specialityType];
        }

        internal bool UpdateVisitCost()
        {
            try
            {
                List<string> lstSqlCmd = new List<string>();
                string strSqlCmd;

                // Reads the values back from the DataTable, so DoctorCode holds the speciality
                // value.
                foreach (DataRow dr in GetVisitDataTable().Rows)
                {
                    int code = (int)dr["DoctorCode"];
                    int cost = (int)dr["Cost"];
                    int share = (int)dr["InsuranceShare"];
                    int patientShare = (int)dr["PatientShare"];

                    // Both price columns get the same fee, since {0} is used twice.
                    strSqlCmd = @"update priceGroup set governmentPrice={0}, privatePrice={0} where {1}";
                    // Speciality value 0 updates price groups 10 and 1010, and any other value
                    // updates 20 and 1020.
                    strSqlCmd = string.Format(strSqlCmd, cost, (code == 0) ? "(gid=10) or(gid=1010)" : "(gid=20) or(gid=1020)");
                    lstSqlCmd.Add(strSqlCmd);

                    strSqlCmd = @"update servicedetail2 set priceTotal={0}, priceSick={1} where insuranceType=104 and gid=51 and visitType={2} and janbazService=0";
                    // The same value maps to visitType 1 for 0 and to 2 otherwise, and the patient
                    // share here is the one the VisitDetail reports.
                    strSqlCmd = string.Format(strSqlCmd, cost, patientShare, (code == 0) ? 1 : 2);
                    lstSqlCmd.Add(strSqlCmd);

                    // Rows flagged janbazService get the full fee with the patient share forced to
                    // 0.
                    strSqlCmd = @"update servicedetail2 set priceTotal={0}, priceSick={1} where insuranceType=104 and gid=51 and visitType={2} and janbazService<>0";
                    strSqlCmd = string.Format(strSqlCmd, cost, 0, (code == 0) ? 1 : 2);
                    lstSqlCmd.Add(strSqlCmd);
                }

                // All six statements, three for each speciality, go to NonQuery in a single call.
                if (Database.NonQuery(MedicalVars.dataConnectionString, lstSqlCmd.ToArray()) == false)
                {
                    ParizMessage.ShowOkMessage("خطای شماره 577", default(ParizMessageIcon), "Error 577");
                    return false;
                }
                else
                    return true;
            }
            catch (Exception exp)
            {
                // Any exception while building or running the statements, such as a failed cast on
                // a row value, is logged and reported as error 578.
                Error.SaveToFile(exp, "Error 578");
                ParizMessage.ShowOkMessage("خطای شماره 578", default(ParizMessageIcon), "Error 578");
                return false;
            }
        }

        /// <summary>
        /// Nothing to set for this tariff, and it always succeeds.
        /// </summary>
        internal bool UpdateIndex()
        {
            return true;
        }
    }
}
