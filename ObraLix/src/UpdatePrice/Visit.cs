/*
 * Builds a fee list of visit types for one tariff year and price category, then writes those fees
 * into the Doctor table and, in clinic mode, the VisitGroup table. The constructor creates the
 * visit-type entries and prices each one from hard-coded per-year arrays through GetPrice.
 * GetVisitDataTable copies the priced list into rows. UpdatePrice maps each database row to one
 * entry through GetVisitCost and sends a batch of UPDATE statements. Prices live only in
 * lstVisitDetail, so UpdatePrice and GetVisitCost read values the constructor has already set.
 * ShowUpdateForm is a separate static entry point that runs two dialogs in sequence.
 */
using BralaTix;
using DordeRa;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace ObraLix.UpdatePrice
{
    class Visit
    {
        /// <summary>
        /// Price category fixed at construction. It selects which cost array GetPrice reads and,
        /// together with MedicalVars.isClinic, whether the full-time codes 7 to 10 exist.
        /// </summary>
        VisitPriceType PriceType;
        /// <summary>
        /// Entries are added in code order 0 to 10, so each DocorCode equals its position. Lookups
        /// still match on DocorCode rather than on the index.
        /// </summary>
        List<VisitDetail> lstVisitDetail;
        CalculateYear CalcYear;
        /// <summary>
        /// Chooses between the two InsShare arrays for Year98, Year99 and Year99Dey. Year97 does
        /// not read it.
        /// </summary>
        bool VisitOnly30Percent;
        bool CompleteContractForNiroo;

        public Visit(VisitPriceType priceType, CalculateYear calcYear,bool visitOnly30Percent,
            bool completeContractForNiroo = false)
        {
            PriceType = priceType;
            CalcYear = calcYear;
            VisitOnly30Percent = visitOnly30Percent;
            CompleteContractForNiroo = completeContractForNiroo;
            // The list must exist before the loop below prices it. Each entry holds zero cost
            // until its UpdatePrice runs.
            InitializeVisitDetail();
            foreach (VisitDetail item in lstVisitDetail)
            {
                int cost, insuranceShare;
                // Each entry's code doubles as the index into GetPrice's arrays.
                GetPrice(item.DocorCode, out cost, out insuranceShare, completeContractForNiroo);
                item.UpdatePrice(cost, insuranceShare);
            }
        }

        /// <summary>
        /// Produces one row per visit entry in list order. PatientShare is taken from the entry's
        /// Cost minus InsuranceShare at the moment of copying.
        /// </summary>
        internal DataTable GetVisitDataTable()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("DoctorCode", typeof(int));
            dt.Columns.Add("Title", typeof(string));
            dt.Columns.Add("Cost", typeof(int));
            dt.Columns.Add("InsuranceShare", typeof(int));
            dt.Columns.Add("PatientShare", typeof(int));
            foreach (VisitDetail item in lstVisitDetail)
            {
                DataRow row = dt.NewRow();
                row["DoctorCode"] = item.DocorCode;
                row["Title"] = item.Title;
                row["Cost"] = item.Cost;
                row["InsuranceShare"] = item.InsuranceShare;
                row["PatientShare"] = item.PatientShare;
                dt.Rows.Add(row);
            }
            return dt;
        }

        private void GetPrice(int doctorCode, out int cost, out int insuranceShare,
            bool completeContractForNiroo)
        {
            // Both outputs start at zero, so a PriceType not handled below leaves cost at 0.
            cost = insuranceShare = 0;
            // Every array has 11 slots indexed by doctor code 0 to 10. Slots 7 to 10 are nonzero
            // only in totalCost and InsShare, matching the full-time codes that exist only for
            // Government prices.
            int[] totalCost, InsShare, CostMemar, CostKhosoosi, CostKhairi;

            switch (CalcYear)
            {
                case CalculateYear.Year97:
                    totalCost = new int[] { 118000, 147000, 178000, 178000, 212000, 101000, 82000, 250000, 302000, 302000, 361000 };
                    InsShare = new int[] { 0, 0, 0, 0, 0, 0, 0, 206000, 249000, 249000, 297000 };
                    // For Year97 the first seven insurer shares are computed as 70% of totalCost;
                    // for example code 0 gives 118000 × 0.7 = 82600. Slots 7 to 10 keep their
                    // literal values.
                    for (int i = 0; i < 7; i++)
                    {
                        InsShare[i] = Convert.ToInt32(totalCost[i] * 0.7);
                    }
                    CostMemar = new int[] { 156000, 257000, 312000, 312000, 356000, 134000, 117000, 0, 0, 0, 0 };
                    CostKhosoosi = new int[] { 245000, 384000, 479000, 479000, 546000, 206000, 178000, 0, 0, 0, 0 };
                    CostKhairi = new int[] { 176000, 295000, 356000, 356000, 424000, 151000, 123000, 0, 0, 0, 0 };
                    break;
                case CalculateYear.Year98:
                    totalCost = new int[] { 127000, 159000, 192000, 192000, 229000, 109000, 89000, 271000, 327000, 327000, 390000 };
                    // The VisitOnly30Percent array holds exactly 70% of totalCost for codes 0 to 4
                    // (159000 × 0.7 = 111300). The other array rounds to whole thousands (111000).
                    // Codes 5 and 6 get no insurer share in either array.
                    if (VisitOnly30Percent)
                        InsShare = new int[] { 88900, 111300, 134400, 134400, 160300, 0, 0, 223000, 269000, 269000, 321000 };
                    else
                        InsShare = new int[] { 88900, 111000, 134000, 134000, 160000, 0, 0, 223000, 269000, 269000, 321000 };
                    CostMemar = new int[] { 168000, 278000, 337000, 337000, 384000, 145000, 126000, 0, 0, 0, 0 };
                    CostKhosoosi = new int[] { 270000, 410000, 520000, 520000, 590000, 220000, 190000, 0, 0, 0, 0 };
                    CostKhairi = new int[] { 168000, 278000, 337000, 337000, 384000, 145000, 126000, 0, 0, 0, 0 };
                    break;
                case CalculateYear.Year99:
                    totalCost = new int[] { 149000, 186000, 225000, 236000, 281000, 128000, 104000, 316000, 383000, 401000, 477000 };
                    if (VisitOnly30Percent)
                        InsShare = new int[] { 104300, 130200, 157500, 165200, 196700, 0, 0, 260000, 315000, 330000, 393000 };
                    else
                        InsShare = new int[] { 104300, 130000, 157000, 165000, 197000, 0, 0, 260000, 315000, 330000, 393000 };
                    CostMemar = new int[] { 197000, 325000, 394000, 414000, 472000, 170000, 147000, 0, 0, 0, 0 };
                    CostKhosoosi = new int[] { 324000, 492000, 624000, 655000, 743000, 264000, 228000, 0, 0, 0, 0 };
                    CostKhairi = new int[] { 228000, 383000, 461000, 484000, 577000, 196000, 148000, 0, 0, 0, 0 };
                    break;
                // Year99Dey repeats Year99 except for CostKhosoosi, which is higher; code 0, for
                // example, is 405000 against 324000.
                case CalculateYear.Year99Dey:
                    totalCost = new int[] { 149000, 186000, 225000, 236000, 281000, 128000, 104000, 316000, 383000, 401000, 477000 };
                    if (VisitOnly30Percent)
                        InsShare = new int[] { 104300, 130200, 157500, 165200, 196700, 0, 0, 260000, 315000, 330000, 393000 };
                    else
                        InsShare = new int[] { 104300, 130000, 157000, 165000, 197000, 0, 0, 260000, 315000, 330000, 393000 };
                    CostMemar = new int[] { 197000, 325000, 394000, 414000, 472000, 170000, 147000, 0, 0, 0, 0 };
                    CostKhosoosi = new int[] { 405000, 615000, 780000, 819000, 929000, 330000, 285000, 0, 0, 0, 0 };
                    CostKhairi = new int[] { 228000, 383000, 461000, 484000, 577000, 196000, 148000, 0, 0, 0, 0 };
                    break;
                default:
                    // Any other year throws before any price is chosen, so callers must pass one
                    // of the four listed years.
                    throw new Exception("Price not found!");
            }

            // Government reads totalCost, Public reads CostMemar, Private reads CostKhosoosi and
            // Charitable reads CostKhairi. A doctorCode outside 0 to 10 throws
            // IndexOutOfRangeException.
            switch (PriceType)
            {
                case VisitPriceType.Government:
                    cost = totalCost[doctorCode];
                    break;
                case VisitPriceType.Public:
                    cost = CostMemar[doctorCode];
                    break;
                case VisitPriceType.Private:
                    cost = CostKhosoosi[doctorCode];
                    break;
                case VisitPriceType.Charitable:
                    cost = CostKhairi[doctorCode];
                    break;
                default:
                    break;
            }

            // With completeContractForNiroo the insurer share is 70% of the selected cost; for
            // example Public Year98 code 0 gives 168000 × 0.7 = 117600. Otherwise the year's
            // InsShare slot is used, whatever the PriceType.
            if (completeContractForNiroo)
            {
                insuranceShare = Convert.ToInt32(cost * 0.7);
            }
            else
            {
                insuranceShare = InsShare[doctorCode];
            }
        }

        /// <summary>
        /// Codes 0 to 6 are added in every case. Codes 7 to 10 are added only for a clinic using
        /// Government prices, which is the same condition under which GetVisitCost can pick 7, 8 or
        /// 9.
        /// </summary>
        private void InitializeVisitDetail()
        {
            lstVisitDetail = new List<VisitDetail>();
            lstVisitDetail.Add(new VisitDetail(0, "پزشک عمومی"));
            lstVisitDetail.Add(new VisitDetail(1, "پزشک متخصص"));
            lstVisitDetail.Add(new VisitDetail(2, "پزشک فوق تخصص و فلوشیپ"));
            lstVisitDetail.Add(new VisitDetail(3, "پزشک متخصص روانپزشکی"));
            lstVisitDetail.Add(new VisitDetail(4, "پزشک فوق تخصص روانپزشکی"));
            lstVisitDetail.Add(new VisitDetail(5, "کارشناس ارشد پروانه دار"));
            lstVisitDetail.Add(new VisitDetail(6, "کارشناس پروانه دار"));

            if(MedicalVars.isClinic && PriceType == VisitPriceType.Government)
            {
                lstVisitDetail.Add(new VisitDetail(7, "پزشک متخصص تمام وقت"));
                lstVisitDetail.Add(new VisitDetail(8, "پزشک فوق تخصص و فوشیپ تمام وقت"));
                lstVisitDetail.Add(new VisitDetail(9, "پزشک متخصص روانپزشکی تمام وقت"));
                lstVisitDetail.Add(new VisitDetail(10, "پزشک فوق تخصص روانپزشکی تمام وقت"));
            }
        }

        /// <summary>
        /// Reads doctors with VisitGroup=0 and, in clinic mode, every VisitGroup row, then builds
        /// one UPDATE per row plus an optional Center update and sends them all in a single
        /// ExecuteNonQuery call. If either read fails, nothing is written. It returns false after
        /// showing a message on read failure (580), write failure (577) or an exception (578, which
        /// is also saved to file).
        /// </summary>
        internal bool UpdatePrice(bool completeContractForNiroo)
        {
            try
            {
                string Qry = "select * from Doctor WHERE VisitGroup=0";
                DataTable dtDocVisit;
                if (!MedicalVars.DataConnection.ExecuteQuery(Qry, out dtDocVisit))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 580", ParizMessageIcon.Error, "Error 580");
                    return false;
                }

                List<string> lstQry = new List<string>();
                foreach (DataRow dr in dtDocVisit.Rows)
                {
                    int cost, insuranceShare, docCode, specialty, fullTime;
                    // PC is both the doctor code read here and the key matched in the WHERE
                    // clause.
                    docCode = Convert.ToInt32(dr["PC"]);
                    specialty = Convert.ToInt32(dr["specialty"]);
                    // A null FullTime counts as 0 here, while VisitGroup rows below convert it
                    // without a null check.
                    fullTime = dr.IsNull("FullTime") ? 0 : Convert.ToInt32(dr["FullTime"]);
                    // The second output holds the entry's PatientShare, so the local named
                    // insuranceShare actually carries the patient's amount throughout this loop.
                    GetVisitCost(specialty, fullTime, out cost, out insuranceShare);
                    // This branch touches only four columns. Both Franshiz columns get the patient
                    // share, and both InsShare columns get cost minus patient share, which is the
                    // insurer's amount. For example, cost 168000 with patient share 50400 writes
                    // 50400 and 117600.
                    if (completeContractForNiroo)
                    {
                        Qry = string.Format(@"UPDATE Doctor SET 
                            NirooVisitFranshiz={0}, NirooSoldierVisitFranshiz={0}, NirooVisitInsShare={1}, SoldierVisitInsShare={1}
                                WHERE PC={2}", insuranceShare, cost - insuranceShare, docCode);
                    }
                    else
                    {
                        // Placeholders are {0} total cost, {1} patient share, {2} row key, {3}
                        // insurer share and {4} an optional fragment. JanbazVisitInsShare receives
                        // the full cost, and the Janbaz and Naft franchise columns are fixed at 0.
                        // The NaftRetired columns are written only when the selected table
                        // returned that column.
                        Qry = string.Format(@"UPDATE Doctor SET TaminVisitTotal={0}, TaminVisitFranshiz={1}, 
                            KhadamatVisitTotal={0}, KhadamatVisitFranshiz={1},
                            komitehVisitTotal={0}, komitehVisitFranshiz={1}, KomitehReferVisitTotal={0}, KomitehReferVisitFranshiz={1},
                            NirooVisitTotal={0}, NirooVisitFranshiz={1}, NirooSoldierVisitTotal={0}, NirooSoldierVisitFranshiz={1}, 
                            NirooJanbazVisitTotal={0}, NirooJanbazVisitFranshiz=0,
                            NaftVisitTotal={0}, NaftVisitFranshiz=0,
                            {4} 
                            SalamatVisitInsShare={3}, 
                            NirooVisitInsShare={3}, 
                            JanbazVisitInsShare={0}, 
                            SoldierVisitInsShare={3}
                                WHERE PC={2}", cost, insuranceShare, docCode, cost - insuranceShare,
                                dtDocVisit.Columns.Contains("NaftRetiredVisitTotal") ?
                                $"NaftRetiredVisitTotal={cost}, NaftRetiredVisitFranshiz=0," : "");
                    }
                    lstQry.Add(Qry);
                }

                // VisitGroup rows are keyed by ID and use the same specialty mapping and column
                // sets as the doctor rows.
                if (MedicalVars.isClinic)
                {
                    Qry = "select * from VisitGroup";
                    DataTable dtVisitGroup;
                    if (!MedicalVars.DataConnection.ExecuteQuery(Qry, out dtVisitGroup))
                    {
                        ParizMessage.ShowOkMessage("خطای شماره 580", ParizMessageIcon.Error, "Error 580");
                        return false;
                    }

                    foreach (DataRow dr in dtVisitGroup.Rows)
                    {
                        int cost, insuranceShare, docCode, specialty, fullTime;
                        docCode = Convert.ToInt32(dr["ID"]);
                        specialty = Convert.ToInt32(dr["specialty"]);
                        fullTime = Convert.ToInt32(dr["FullTime"]);
                        GetVisitCost(specialty, fullTime, out cost, out insuranceShare);
                        if (completeContractForNiroo)
                        {
                            Qry = string.Format(@"UPDATE VisitGroup SET 
                                NirooVisitFranshiz={0}, NirooSoldierVisitFranshiz={0}, NirooVisitInsShare={1}, SoldierVisitInsShare={1}
                                    WHERE ID={2}", insuranceShare, cost - insuranceShare, docCode);
                        }
                        else
                        {
                            Qry = string.Format(@"UPDATE VisitGroup SET TaminVisitTotal={0}, TaminVisitFranshiz={1}, 
                                KhadamatVisitTotal={0}, KhadamatVisitFranshiz={1},
                                komitehVisitTotal={0}, komitehVisitFranshiz={1}, KomitehReferVisitTotal={0}, KomitehReferVisitFranshiz={1},
                                NirooVisitTotal={0}, NirooVisitFranshiz={1}, NirooSoldierVisitTotal={0}, NirooSoldierVisitFranshiz={1}, 
                                NirooJanbazVisitTotal={0}, NirooJanbazVisitFranshiz=0,
                                NaftVisitTotal={0}, NaftVisitFranshiz=0,
                                {4}
                                SalamatVisitInsShare={3}, 
                                NirooVisitInsShare={3}, 
                                JanbazVisitInsShare={0}, 
                                SoldierVisitInsShare={3}
                                    WHERE ID={2}", cost, insuranceShare, docCode, cost - insuranceShare,
                                    dtVisitGroup.Columns.Contains("NaftRetiredVisitTotal") ?
                                    $"NaftRetiredVisitTotal={cost}, NaftRetiredVisitFranshiz=0," : "");
                        }
                        lstQry.Add(Qry);
                    }
                }

                // Center's PriceType is stored as the enum's integer only for a full update, so a
                // Niroo-only run leaves it unchanged.
                if (!completeContractForNiroo)
                {
                    Qry = $"UPDATE Center SET PriceType={((int)PriceType).ToString()}";
                    lstQry.Add(Qry);
                }

                if (!MedicalVars.DataConnection.ExecuteNonQuery(lstQry.ToArray()))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 577", ParizMessageIcon.Error, "Error 577");
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 578");
                ParizMessage.ShowOkMessage("خطای شماره 578", ParizMessageIcon.Error, "Error 578");
                return false;
            }
        }

        /// <summary>
        /// Maps a stored specialty and full-time flag to a visit code, then returns that entry's
        /// Cost and PatientShare. Codes 7, 8 and 9 are chosen only when the time is not PartTime,
        /// the app is a clinic and PriceType is Government; for example, a full-time psychiatrist
        /// there gets 9, otherwise 3. Specialties outside the switch keep code 0, the same entry as
        /// General. If the code is missing from the list, it returns false with zero outputs.
        /// </summary>
        private bool GetVisitCost(int groupSpecialty, int groupFullTime, out int totalCost, out int patientShare)
        {
            totalCost = patientShare = 0;
            ESpecialty groupSpc = (ESpecialty)groupSpecialty;
            EDoctorTime groupTime = (EDoctorTime)groupFullTime;
            int docCode = 0;
            switch (groupSpc)
            {
                case ESpecialty.General:
                    docCode = 0;
                    break;
                case ESpecialty.Specialist:
                    docCode = groupTime == EDoctorTime.PartTime || !MedicalVars.isClinic || PriceType != VisitPriceType.Government ?
                        1 : 7;
                    break;
                case ESpecialty.SuperSpecialist:
                case ESpecialty.Fellowship:
                    docCode = groupTime == EDoctorTime.PartTime || !MedicalVars.isClinic || PriceType != VisitPriceType.Government ?
                        2 : 8;
                    break;
                case ESpecialty.Psychiatrist:
                    docCode = groupTime == EDoctorTime.PartTime || !MedicalVars.isClinic || PriceType != VisitPriceType.Government ?
                        3 : 9;
                    break;
            }
            foreach (VisitDetail item in lstVisitDetail)
            {
                if (item.DocorCode == docCode)
                {
                    totalCost = item.Cost;
                    patientShare = item.PatientShare;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Shows frmUpdatePriceIndex for the given year. Only when it closes with OK are the center
        /// data reloaded and frmUpdatePresPrice opened for the same year.
        /// </summary>
        internal static void ShowUpdateForm(CalculateYear calcYear, bool closeRestrictions = false)
        {
            if (new frmUpdatePriceIndex(calcYear, closeRestrictions).ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                GlobalTasks.LoadCenterData();
                new frmUpdatePresPrice(null, calcYear).ShowDialog();
            }
        }
    }
}
