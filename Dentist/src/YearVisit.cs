/*
 * Builds the visit price list for one price type and year, then writes it to the database or
 * exposes it as a table. The constructor creates the VisitDetail rows and prices each one through
 * GetPrice. GetPrice either queries a NirooYearVisit table or computes prices from per-year arrays
 * in GetOtherInsurerVisitPrice. UpdateVisitCost turns the priced list into SQL updates plus a
 * parameter row recording the price type. UpdateIndex separately sets two static factors on
 * Parameters from the year and price type.
 */
using System;
using System.Collections.Generic;
using System.Data;

using DordeRa;
using BralaTix;
using Dentist.UpdatePrice;


namespace Dentist
{
    class YearVisit
    {
        /// <summary>
        /// Fixed at construction. It picks the Niroo row or the non-Niroo cost array, and its
        /// integer value is saved by UpdateVisitCost.
        /// </summary>
        VisitPriceType PriceType;
        List<VisitDetail> lstVisitDetail;
        /// <summary>
        /// Selects the pricing path and the SQL form, and decides whether the patient-type rows are
        /// created.
        /// </summary>
        bool ForNiroo;
        /// <summary>
        /// Created only when ForNiroo is true; otherwise it stays null and GetPrice never reaches
        /// it.
        /// </summary>
        NirooYearVisit NirooVisit;
        CalculateYear CalcYear;

        /// <summary>
        /// Order matters. ForNiroo and CalcYear must be set before InitializeVisitDetail and the
        /// NirooYearVisit are built, and both must exist before the loop prices each row. An
        /// unsupported year throws from NirooYearVisit or from GetOtherInsurerVisitPrice.
        /// </summary>
        public YearVisit(VisitPriceType priceType, CalculateYear calcYear, bool forNiroo = false)
        {
            PriceType = priceType;
            ForNiroo = forNiroo;
            CalcYear = calcYear;
            InitializeVisitDetail();
            if (ForNiroo)
                NirooVisit = new NirooYearVisit(CalcYear);

            foreach (VisitDetail item in lstVisitDetail)
            {
                int cost;
                int insurancePaySick;
                int costGov;
                GetPrice(item.SpecialityType, item.PatientType, out cost, out insurancePaySick, out costGov);

                // Overwrites the zeros set by the VisitDetail constructor; on the Niroo path
                // costGov is always 0.
                item.UpdatePrice(cost, insurancePaySick, costGov);
            }
        }

        /// <summary>
        /// On the Niroo path the patient type is used and costGovernment stays 0. The other path
        /// ignores patientType, which matches the list, since rows without ForNiroo are Normal
        /// only.
        /// </summary>
        private void GetPrice(VisitSpecialityType specialityType, VisitPatientType patientType, out int cost, out int insuranceShare, out int costGovernment)
        {
            costGovernment = 0;

            if (ForNiroo)
            {
                NirooVisit.GetPrice(specialityType, PriceType, patientType, out cost, out insuranceShare);
                return;
            }

            GetOtherInsurerVisitPrice(specialityType, out cost, out insuranceShare, out costGovernment);
        }

        /// <summary>
        /// Each year has two-element arrays, where index 0 is speciality value 0 and index 1 is
        /// value 1, so (int)specialityType must be 0 or 1. Cost comes from the array chosen by
        /// PriceType and costGovernment always from priceGov. insuranceShare is 70% of priceGov
        /// whatever the price type. Example, Year97, speciality 0, Public: cost 156000,
        /// costGovernment 118000, share 82600.
        /// </summary>
        private void GetOtherInsurerVisitPrice(VisitSpecialityType specialityType, out int cost, out int insuranceShare, 
            out int costGovernment)
        {
            cost = insuranceShare = 0;
            int[] priceGov;
            int[] pricePublic;
            int[] pricePrivate;
            int[] priceCharity;
            switch (CalcYear)
            {
                case CalculateYear.Year97:
                // Year97 and Year97Dey share prices; Year99 and Year99Dey differ only in
                // pricePrivate.
                case CalculateYear.Year97Dey:
                    priceGov = new int[] { 118000, 147000 };
                    pricePublic = new int[] { 156000, 257000 };
                    pricePrivate = new int[] { 245000, 384000 };
                    priceCharity = new int[] { 176000, 295000 };
                    break;
                case CalculateYear.Year98:
                    priceGov = new int[] { 127000, 159000 };
                    pricePublic = new int[] { 168000, 278000 };
                    pricePrivate = new int[] { 270000, 410000 };
                    priceCharity = new int[] { 168000, 278000 };
                    break;
                case CalculateYear.Year99:
                    priceGov = new int[] { 149000, 186000 };
                    pricePublic = new int[] { 197000, 325000 };
                    pricePrivate = new int[] { 324000, 492000 };
                    priceCharity = new int[] { 228000, 383000 };
                    break;
                case CalculateYear.Year99Dey:
                    priceGov = new int[] { 149000, 186000 };
                    pricePublic = new int[] { 197000, 325000 };
                    pricePrivate = new int[] { 405000, 615000 };
                    priceCharity = new int[] { 228000, 383000 };
                    break;
                case CalculateYear.Year1400:
                    priceGov = new int[] { 164000, 205000 };
                    pricePublic = new int[] { 217000, 358000 };
                    pricePrivate = new int[] { 446000, 677000 };
                    priceCharity = new int[] { 251000, 421000 };
                    break;
                case CalculateYear.Year1401:
                    priceGov = new int[] { 233000, 290000 };
                    pricePublic = new int[] { 310000, 510000 };
                    pricePrivate = new int[] { 690000, 1040000 };
                    priceCharity = new int[] { 480000, 810000 };
                    break;
                default:
                    throw new Exception("Price not found!");
            }

            // Convert.ToInt32 rounds to the nearest integer rather than truncating. A
            // floating-point product such as 118000 * 0.7 therefore yields 82600 even if it lands
            // a hair below.
            int[] shareY = new int[2];
            for (int i = 0; i < 2; i++)
                shareY[i] = Convert.ToInt32(priceGov[i] * 0.7);

            // Only these four price types set the cost; for any other PriceType, cost stays at the
            // 0 set above.
            switch (PriceType)
            {
                case VisitPriceType.Government:
                    cost = priceGov[(int)specialityType];
                    break;
                case VisitPriceType.Public:
                    cost = pricePublic[(int)specialityType];
                    break;
                case VisitPriceType.Private:
                    cost = pricePrivate[(int)specialityType];
                    break;
                case VisitPriceType.Charity:
                    cost = priceCharity[(int)specialityType];
                    break;
            }
            // Set after the switch, so every price type also reports the government price.
            costGovernment = priceGov[(int)specialityType];
            insuranceShare = shareY[(int)specialityType];
        }

        /// <summary>
        /// A new table is built on every read from the current list, in list order, so edits to it
        /// do not reach lstVisitDetail.
        /// </summary>
        internal DataTable VisitDataTable
        {
            get
            {
                DataTable dt = new DataTable();
                dt.Columns.Add("SpecialityType", typeof(int));
                dt.Columns.Add("PatientType", typeof(int));
                dt.Columns.Add("Title");
                dt.Columns.Add("Cost", typeof(int));
                dt.Columns.Add("InsuranceShare", typeof(int));
                // Holds a computed value: Cost minus InsuranceShare at the moment of reading.
                dt.Columns.Add("PatientShare", typeof(int));

                foreach (VisitDetail item in lstVisitDetail)
                {
                    DataRow dr = dt.NewRow();
                    dr["SpecialityType"] = (int)item.SpecialityType;
                    dr["PatientType"] = (int)item.PatientType;
                    dr["Title"] = item.Title;
                    dr["Cost"] = item.Cost;
                    dr["InsuranceShare"] = item.InsuranceShare;
                    dr["PatientShare"] = item.PatientShare;
                    dt.Rows.Add(dr);
                }
                return dt;
            }
        }

        /// <summary>
        /// Fixed order: the speciality-0 row and its two Niroo variants, then the speciality-1 row
        /// and its variants. This gives two rows, or six with ForNiroo.
        /// </summary>
        private void InitializeVisitDetail()
        {
            lstVisitDetail = new List<VisitDetail>();
            lstVisitDetail.Add(new VisitDetail("ويزيت دندانپزشك عمومی", VisitSpecialityType.Normal));
            // Patient-type variants are added only for Niroo, since only NirooYearVisit prices by
            // patient type.
            if (ForNiroo)
            {
                lstVisitDetail.Add(new VisitDetail("ویزیت دندانپزشک عمومی (جانباز)", VisitSpecialityType.Normal, VisitPatientType.Janbaz));
                lstVisitDetail.Add(new VisitDetail("ويزيت دندانپزشك عمومی (وظیفه)", VisitSpecialityType.Normal, VisitPatientType.Soldier));
            }
            lstVisitDetail.Add(new VisitDetail("ویزیت دندانپزشک متخصص", VisitSpecialityType.Specialist));
            if (ForNiroo)
            {
                lstVisitDetail.Add(new VisitDetail("ویزیت دندانپزشک متخصص (جانباز)", VisitSpecialityType.Specialist, VisitPatientType.Janbaz));
                lstVisitDetail.Add(new VisitDetail("ويزيت دندانپزشک متخصص (وظیفه)", VisitSpecialityType.Specialist, VisitPatientType.Soldier));
            }
        }

        /// <summary>
        /// Builds one UPDATE per VisitDetail, then the parameter statements, and sends them all in
        /// one Database.NonQuery call. It returns false after showing error 577 if that call fails,
        /// or logs and shows error 578 on an exception.
        /// </summary>
        internal bool UpdateVisitCost()
        {
            try
            {
                List<string> lstSqlCmd = new List<string>();
                string strSqlCmd;
                foreach (VisitDetail item in lstVisitDetail)
                {
                    if (ForNiroo)
                    {
                        // Splits the rows by patient type: Normal needs both flags zero, and
                        // Janbaz or Soldier needs its own flag non-zero.
                        string strWhere = "";
                        switch (item.PatientType)
                        {
                            case VisitPatientType.Normal:
                                strWhere = " janbazService=0 AND Soldier=0 ";
                                break;
                            case VisitPatientType.Janbaz:
                                strWhere = " janbazService<>0 ";
                                break;
                            case VisitPatientType.Soldier:
                                strWhere = " Soldier<>0 ";
                                break;
                        }

                        strSqlCmd =
                            @"update servicedetail2 set priceTotal={0}, priceSick={1} where insuranceType=104 and gid=51 and visitType={2} and {3}";

                        // visitType is the speciality value plus one, so speciality 0 updates
                        // visitType 1. priceSick receives PatientShare: Cost 118000 with share
                        // 82600 stores 35400.
                        strSqlCmd = string.Format(strSqlCmd, item.Cost, item.PatientShare, (int)item.SpecialityType + 1, strWhere);
                        lstSqlCmd.Add(strSqlCmd);
                    }
                    else
                    {
                        strSqlCmd = @"update priceGroup set governmentPrice={0}, privatePrice={1} where {2}";
                        // Speciality value 0 updates groups 10 and 1010, and any other value
                        // updates groups 20 and 1020. governmentPrice gets CostGovernment and
                        // privatePrice gets the price-type cost.
                        strSqlCmd = string.Format(strSqlCmd, item.CostGovernment, item.Cost, (item.SpecialityType == 0) ? "(gid=10) or(gid=1010)" : "(gid=20) or(gid=1020)");
                        lstSqlCmd.Add(strSqlCmd);
                    }
                }

                // Deleting before inserting leaves a single parameter row holding the current
                // PriceType value.
                if (ForNiroo)
                {
                    lstSqlCmd.Add("DELETE FROM Paramaters WHERE ParamName='NirooVisitCalcType'");
                    lstSqlCmd.Add(string.Format("Insert into Paramaters(ParamName,ParamValue,IsMainParam) values('NirooVisitCalcType','{0}',1)",
                        (int)PriceType));
                }
                else
                {
                    lstSqlCmd.Add("DELETE FROM Paramaters WHERE ParamName='SalamatCalcType'");
                    lstSqlCmd.Add(string.Format("Insert into Paramaters(ParamName,ParamValue,IsMainParam) values('SalamatCalcType','{0}',1)",
                        (int)PriceType));
                }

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
                Error.SaveToFile(exp, "Error 578");
                ParizMessage.ShowOkMessage("خطای شماره 578", default(ParizMessageIcon), "Error 578");
                return false;
            }
        }

        /// <summary>
        /// Sets Parameters.SalamatGovernmentK and SalamatPrivateK from CalcYear and PriceType.
        /// Year1400 and Year1401 return without touching them, an unknown year throws, and every
        /// path that returns gives true.
        /// </summary>
        internal bool UpdateIndex()
        {
            switch (CalcYear)
            {
                case CalculateYear.Year97:
                case CalculateYear.Year97Dey:
                    Parameters.SalamatGovernmentK = 5650;
                    // This default is overridden below for Public (8600) and Charity (9850); every
                    // other price type keeps 13300.
                    Parameters.SalamatPrivateK = 13300;
                    switch (PriceType)
                    {
                        case VisitPriceType.Public:
                            Parameters.SalamatPrivateK = 8600;
                            break;
                        case VisitPriceType.Charity:
                            Parameters.SalamatPrivateK = 9850;
                            break;
                    }
                    break;
                case CalculateYear.Year98:
                    Parameters.SalamatGovernmentK = 6200;
                    switch (PriceType)
                    {
                        case VisitPriceType.Public:
                            Parameters.SalamatPrivateK = 9500;
                            break;
                        case VisitPriceType.Charity:
                            Parameters.SalamatPrivateK = 9500;
                            break;
                        // Any other price type, Government included, gets the highest private
                        // factor for the year.
                        default:
                            Parameters.SalamatPrivateK = 14600;
                            break;
                    }
                    break;
                case CalculateYear.Year99:
                case CalculateYear.Year99Dey:
                    Parameters.SalamatGovernmentK = 7100;
                    switch (PriceType)
                    {
                        case VisitPriceType.Public:
                            Parameters.SalamatPrivateK = 10900;
                            break;
                        case VisitPriceType.Charity:
                            Parameters.SalamatPrivateK = 12700;
                            break;
                        default:
                            Parameters.SalamatPrivateK = 17500;
                            break;
                    }
                    break;
                case CalculateYear.Year1400:
                case CalculateYear.Year1401:
                    // Both factors keep whatever values they already had.
                    return true;
                default:
                    throw new Exception("Price not found!");
            }

            return true;
        }
    }
}
