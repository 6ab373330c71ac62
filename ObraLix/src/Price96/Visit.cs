/*
 * Recalculates visit tariffs for a chosen price type and writes them to the Doctor, VisitGroup and
 * Center tables. The constructor first builds the list of visit rows, then fills each row's price
 * from GetPrice's fixed tables. GetVisitDataTable exposes those rows as a DataTable. UpdatePrice
 * maps each doctor's or group's specialty and full-time flag to one of the rows through
 * GetVisitCost. It then sends all updates in a single batch and, only on success, sets the
 * in-memory K values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ObraLix.UpdatePrice;
using DordeRa;
using System.Data;
using BralaTix;

namespace ObraLix.Price96
{
    class Visit
    {
        /// <summary>
        /// Set once in the constructor and read by InitializeVisitDetail, GetPrice and
        /// GetVisitCost; UpdatePrice also stores its integer value in the Center table.
        /// </summary>
        private VisitPriceType PriceType;
        /// <summary>
        /// Holds rows with codes 0–5, plus 6–8 in a government-priced clinic; GetVisitCost searches
        /// it by code, so it must be filled before any price lookup.
        /// </summary>
        private List<VisitDetail> lstVisitDetail;

        public Visit(VisitPriceType priceType)
        {
            // PriceType must be set before InitializeVisitDetail runs, because that method reads
            // it to decide whether the full-time rows 6–8 are added.
            PriceType = priceType;
            InitializeVisitDetail();

            foreach (var item in lstVisitDetail)
            {
                int price;
                int haqVizitHeyat;

                // Each row's code doubles as the index into GetPrice's tables, so codes must stay
                // within 0–8.
                GetPrice(item.DocorCode, out price, out haqVizitHeyat);

                item.UpdatePrice(price, haqVizitHeyat);
            }
        }
       
        /// <summary>
        /// Builds one table row per visit row, in list order, with the code, title and the three
        /// amounts set by the constructor.
        /// </summary>
        internal DataTable GetVisitDataTable()
        {
            DataTable tbl = new DataTable();
            tbl.Columns.Add("DoctorCode",typeof(int));
            tbl.Columns.Add("Title", typeof(string));
            tbl.Columns.Add("Cost", typeof(int));
            tbl.Columns.Add("InsuranceShare", typeof(int));
            tbl.Columns.Add("PatientShare", typeof(int));
            foreach (var item in lstVisitDetail)
            {
                DataRow row = tbl.NewRow();
                row["DoctorCode"] = item.DocorCode;
                row["Title"] = item.Title;
                row["Cost"] = item.Cost;
                row["InsuranceShare"] = item.InsuranceShare;
                row["PatientShare"] = item.PatientShare;
                tbl.Rows.Add(row);
            }
            return tbl;
        }
        /// <summary>
        /// Looks up the cost and the insurance share for one doctor code under the current
        /// PriceType; a code outside 0–8 throws an index exception.
        /// </summary>
        private void GetPrice(int doctorCode, out int cost, out int insuranceShare)
        {
            cost = insuranceShare = 0;
            // Both tables are indexed by doctor code; entries 6–8 are used only by the full-time
            // rows.
            int[] governmentCost =    { 111000, 139000, 168000, 200000, 95000, 77000, 236000, 285000, 340000 };
            int[] govInsuranceShare = { 0, 0, 0, 0, 0, 0, 194000, 235000, 280000 };
            // Only the first six insurance shares are derived, each as 70% of the government cost,
            // e.g. 111000 × .70 = 77700 for code 0; entries 6–8 keep their literal values.
            for (int i = 0; i < 6; i++)
            {
                govInsuranceShare[i] = Convert.ToInt32(governmentCost[i] * .70);
            }

            // عمومی                    متخصص                       فلوشیپ           فوق تخصص             پروانه دار-ارشد  بهیاری 
            int[] publicCost = {      147000, 242000, 294000, 336000, 126000, 110000, 0, 0, 0 };
            // Codes 6–8 cost 0 here, but those rows exist only under Government pricing, so these
            // zeros are not reached through the constructor.
            int[] privateCost = {     231000, 362000, 452000, 515000, 194000, 168000, 0, 0, 0 };

            // PriceType selects which cost table is read; an unlisted value leaves cost at 0.
            switch (PriceType)
            {
                case VisitPriceType.Government:
                    cost = governmentCost[doctorCode];
                    break;
                case VisitPriceType.Public:
                    cost = publicCost[doctorCode];
                    break;
                case VisitPriceType.Private:
                    cost = privateCost[doctorCode];
                    break;
                default:
                    break;
            }
            // The share always comes from the government table, whatever PriceType is. For
            // example, a Public code-1 visit gets cost 242000 and share 97300 (139000 × .70).
            insuranceShare = govInsuranceShare[doctorCode];
        }
        private void InitializeVisitDetail()
        {
            lstVisitDetail = new List<VisitDetail>();
            // These codes must match the indexes of GetPrice's tables and the codes produced by
            // GetVisitCost.
            lstVisitDetail.Add(new VisitDetail(0, "پزشک عمومی"));
            lstVisitDetail.Add(new VisitDetail(1, "پزشک متخصص"));
            lstVisitDetail.Add(new VisitDetail(2, "پزشک فوق تخصص، فلوشیپ و متخصص روانپزشکی"));
            lstVisitDetail.Add(new VisitDetail(3, "پزشک فوق تخصص روانپزشکی"));
            lstVisitDetail.Add(new VisitDetail(4, "کارشناس ارشد پروانه دار"));
            lstVisitDetail.Add(new VisitDetail(5, "کارشناس پروانه دار"));
            
            // The full-time rows are added only for a clinic with Government pricing, which are
            // the same conditions GetVisitCost checks before choosing codes 6 or 7.
            if (MedicalVars.isClinic  && PriceType == VisitPriceType.Government)
            {
                lstVisitDetail.Add(new VisitDetail(6, "پزشک متخصص تمام وقت"));
                lstVisitDetail.Add(new VisitDetail(7, "پزشک فوق تخصص، فوشیپ و متخصص روانپزشکی تمام وقت"));
                lstVisitDetail.Add(new VisitDetail(8, "پزشک فوق تخصص روانپزشکی تمام وقت"));
            }
        }
        /// <summary>
        /// Returns true only if all reads and the final batch succeed; any failure shows a numbered
        /// error message and returns false.
        /// </summary>
        internal bool UpdatePrice(int kValue)
        {
            try
            {
                // Doctors with a nonzero VisitGroup are not updated by this loop; in a clinic, the
                // VisitGroup rows themselves are updated below.
                string sql = "select * from Doctor WHERE VisitGroup=0";
                DataTable tbl;
                if (!MedicalVars.DataConnection.ExecuteQuery(sql, out tbl))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 580", error: "Error 580");
                    return false;
                }
                // Statements are only collected here and sent together in one ExecuteNonQuery
                // call, so a failed read returns before anything is written.
                List<string> cmdArray = new List<string>();
                int cost, insuranceShare;
                int doctorPC;
                int specialty, fullTime;
                foreach (DataRow row in tbl.Rows)
                {
                    doctorPC = Convert.ToInt32(row["PC"]);
                    specialty = Convert.ToInt32(row["specialty"]);
                    // A null FullTime counts as 0.
                    fullTime = row.IsNull("FullTime") ? 0 : Convert.ToInt32(row["FullTime"]);
                    // The boolean result is ignored; when no row matches, cost and share stay 0
                    // and are written as 0.
                    GetVisitCost(specialty, fullTime, out cost, out insuranceShare);
                    // The cost goes to every VisitTotal column and the second value from
                    // GetVisitCost goes to the Franshiz columns, except NirooJanbaz and Naft,
                    // whose Franshiz is fixed at 0.
                    sql = string.Format(@"UPDATE Doctor SET TaminVisitTotal={0}, TaminVisitFranshiz={1}, 
                        KhadamatVisitTotal={0}, KhadamatVisitFranshiz={1},
                        komitehVisitTotal={0}, komitehVisitFranshiz={1}, KomitehReferVisitTotal={0}, KomitehReferVisitFranshiz={1},
                        NirooVisitTotal={0}, NirooVisitFranshiz={1}, NirooSoldierVisitTotal={0}, NirooSoldierVisitFranshiz={1}, NirooJanbazVisitTotal={0}, NirooJanbazVisitFranshiz=0,
                        NaftVisitTotal={0}, NaftVisitFranshiz=0
                            WHERE PC={2}", cost, insuranceShare, doctorPC);
                    cmdArray.Add(sql);
                }

                if (MedicalVars.isClinic)
                {
                    sql = "select * from VisitGroup";
                    DataTable tbl2;
                    if (!MedicalVars.DataConnection.ExecuteQuery(sql, out tbl2))
                    {
                        ParizMessage.ShowOkMessage("خطای شماره 580", error: "Error 580");
                        return false;
                    }
                    foreach (DataRow row in tbl2.Rows)
                    {
                        // VisitGroup rows are keyed by ID rather than PC, but they use the same
                        // specialty-to-cost mapping as doctors.
                        doctorPC = Convert.ToInt32(row["ID"]);
                        specialty = Convert.ToInt32(row["specialty"]);
                        // As in the Doctor loop, a null FullTime counts as 0.
                        fullTime = row.IsNull("FullTime") ? 0 : Convert.ToInt32(row["FullTime"]);
                        GetVisitCost(specialty, fullTime, out cost, out insuranceShare);
                        sql = string.Format(@"UPDATE VisitGroup SET TaminVisitTotal={0}, TaminVisitFranshiz={1}, 
                        KhadamatVisitTotal={0}, KhadamatVisitFranshiz={1},
                        komitehVisitTotal={0}, komitehVisitFranshiz={1}, KomitehReferVisitTotal={0}, KomitehReferVisitFranshiz={1},
                        NirooVisitTotal={0}, NirooVisitFranshiz={1}, NirooSoldierVisitTotal={0}, NirooSoldierVisitFranshiz={1}, NirooJanbazVisitTotal={0}, NirooJanbazVisitFranshiz=0,
                        NaftVisitTotal={0}, NaftVisitFranshiz=0
                            WHERE ID={2}", cost, insuranceShare, doctorPC);
                        cmdArray.Add(sql);
                    }
                }
                // This statement has no WHERE clause, so every Center row gets the new K value and
                // the integer value of PriceType.
                sql = string.Format("UPDATE Center SET KValue={0}, PriceType={1}", kValue, (int)PriceType);
                cmdArray.Add(sql);
                if (!MedicalVars.DataConnection.ExecuteNonQuery(cmdArray.ToArray()))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 577", error: "Error 577");
                    return false;
                }
                // The in-memory K values change only after the batch succeeds, so a failed write
                // leaves them as they were.
                KValue.ProfessionalK = kValue;
                KValue.TechnicalK = kValue;
                return true;
            }
            catch (Exception ex)
            {
                // Any exception, such as a non-numeric PC or specialty, is logged to file and
                // reported as error 578.
                Error.SaveToFile(ex, "Error 578");
                ParizMessage.ShowOkMessage("خطای شماره 578", error: "Error 578");
                return false;
            }
        }

        /// <summary>
        /// Maps a specialty and full-time value to a visit row code and returns that row's Cost and
        /// PatientShare. It returns false, with both outputs left at 0, if no row has the code.
        /// </summary>
        private bool GetVisitCost(int groupSpecialty, int groupFullTime, out int totalCost, out int patientShare)
        {
            totalCost = patientShare = 0;
            ESpecialty specialty = (ESpecialty)groupSpecialty;
            EDoctorTime FullTime = (EDoctorTime)groupFullTime;
            int specialtyCode = 0;
            switch (specialty)
            {
                case ESpecialty.General:
                    specialtyCode = 0;
                    break;
                case ESpecialty.Specialist:
                    // Full-time row 6 is chosen only when the doctor is not part-time, the program
                    // runs as a clinic and pricing is Government; otherwise the regular specialist
                    // row 1 is used.
                    specialtyCode = (FullTime == EDoctorTime.PartTime || MedicalVars.isClinic == false || PriceType != VisitPriceType.Government) ? 1 : 6;
                    break;
                case ESpecialty.SuperSpecialist:
                case ESpecialty.Fellowship:
                case ESpecialty.Psychiatrist:
                    // This uses the same rule as the specialist case, choosing between row 2 and
                    // full-time row 7.
                    specialtyCode = (FullTime == EDoctorTime.PartTime || MedicalVars.isClinic == false || PriceType != VisitPriceType.Government) ? 2 : 7;
                    break;
                // Any other specialty keeps code 0, the general-doctor row.
                default:
                    break;
            }
            // The first row with a matching code wins.
            foreach (var item in lstVisitDetail)
            {
                if (item.DocorCode == specialtyCode)
                {
                    totalCost = item.Cost;
                    patientShare = item.PatientShare;
                    return true;
                }
            }
            return false;
        }

        
    }
}
