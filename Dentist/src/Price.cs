/*
 * Computes, as whole amounts, the price of a dental service and the patient's share of it, using
 * service and price tables in an OLE DB database. The update entry point reuses the caller's open
 * connection. The insert entry point opens and closes its own connection from
 * MedicalVars.dataConnectionString and also returns the service code. Both convert the
 * prescription date and call GetServicePrice, which picks one of four per-insurer calculators by
 * sub-insurance code. The Tamin and Salamat calculators read index values through GetKValueAdv,
 * and the Niroo calculator picks cost-table versions partly through CostVersionFroGhraphi. Results
 * also depend on the shared Parameters settings read during each call, and failures are logged
 * with Error.SaveToFile, shown through ParizMessage and reported as false.
 */
using System;
using System.Linq;
using DordeRa;
using BralaTix;
using System.Data;
using System.Data.OleDb;
using Dentist;

namespace Dentist
{
    /// <summary>
    /// Holds only static members and no fields, so each result depends on the arguments, the
    /// database rows and whatever the shared Parameters settings hold at the moment of the call.
    /// </summary>
    class Price
    {
        /// <summary>
        /// Picks the CostVersion key that the Niroo calculator uses for TbNirooCostGroup lookups,
        /// from Parameters.NirooGraphiCalcType and Parameters.CalcYear. The price type gives a base
        /// from 20 to 24, then the year adds an offset; for example Private (21) with Year1401
        /// gives 51, and Charity (23) with a year that reaches only the third year test gives 28.
        /// </summary>
        internal static int CostVersionFroGhraphi
        {
            get
            {
                // Price types outside the five listed cases keep this base of 20, the same as
                // Government.
                int costVersion = 20;
                switch (Parameters.NirooGraphiCalcType)
                {
                    case UpdatePrice.VisitPriceType.Government:
                        costVersion = 20;
                        break;
                    case UpdatePrice.VisitPriceType.Private:
                        costVersion = 21;
                        break;
                    case UpdatePrice.VisitPriceType.Public:
                        costVersion = 22;
                        break;
                    case UpdatePrice.VisitPriceType.Charity:
                        costVersion = 23;
                        break;
                    case UpdatePrice.VisitPriceType.MilitaryLow:
                        costVersion = 24;
                        break;
                }
                // The year tests run in order and only the first match adds its offset (+20, +30
                // or +5); any other year leaves the base unchanged. The last test depends on the
                // declared order of the CalculateYear values.
                if (Parameters.CalcYear == UpdatePrice.CalculateYear.Year1400)
                {
                    costVersion += 20;
                }
                else if (Parameters.CalcYear == UpdatePrice.CalculateYear.Year1401)
                {
                    costVersion += 30;
                }
                else if (Parameters.CalcYear >= UpdatePrice.CalculateYear.PreDetermine1402)
                {
                    costVersion += 5;
                }
                return costVersion;
            }
        }

        /// <summary>
        /// Prices a service for an existing record on a connection the caller has already opened
        /// and still owns; this method neither opens nor closes it. The prescription date is
        /// converted with DateAdv.Convert_YYMMDD_YYYYMMDD before pricing.
        /// </summary>
        internal static bool GetServicePriceForUpdate(OleDbConnection con, int subInsuranceCode, int doctorCode, bool isJanbaz, bool isSoldier,
            int serviceID, int serviceCount, string prescriptionDate, out int totalCost, out int patientShare)
        {
            string serviceCode;
            bool isInsertMode = false;
            // serviceCode is a local only because the shared calculator needs an out argument for
            // it; its value is dropped.
            return GetServicePrice(con, isInsertMode, subInsuranceCode, doctorCode, isJanbaz, isSoldier, serviceID, serviceCount,
            DateAdv.Convert_YYMMDD_YYYYMMDD(prescriptionDate), out totalCost, out patientShare, out serviceCode);
        }

        /// <summary>
        /// Prices a service for a new record: opens a private connection from
        /// MedicalVars.dataConnectionString, runs the shared calculation on it, closes it again and
        /// also hands back the service code. A false return follows an error message already shown
        /// through ParizMessage.
        /// </summary>
        internal static bool GetServicePriceForInsert(int subInsuranceCode, int doctorCode, bool isJanbaz, bool isSoldier,
            int serviceID, int serviceCount, string prescriptionDate, out int totalCost, out int patientShare, out string serviceCode)
        {
            bool isInsertMode = true;
            // The out values are set before the try because C# requires them to be assigned on
            // every exit, including the catch path that returns false.
            totalCost = patientShare = 0;
            serviceCode = "";
            OleDbConnection con = null;
            try
            {
                // Errors from creating or opening the connection land in the catch below, which
                // logs them as Error 586 and returns false with zero amounts and an empty service
                // code.
                con = new OleDbConnection(MedicalVars.dataConnectionString);
                con.Open();
                return GetServicePrice(con, isInsertMode, subInsuranceCode, doctorCode, isJanbaz, isSoldier,
                    serviceID, serviceCount, DateAdv.Convert_YYMMDD_YYYYMMDD(prescriptionDate), out totalCost, out patientShare, out serviceCode);
            }
            catch (Exception exp)
            {
                Error.SaveToFile(exp, "Error 586");
                ParizMessage.ShowOkMessage("خطای شماره 586", ParizMessageIcon.Error, "Error 586");
                return false;
            }
            finally
            {
                // Close has its own empty catch: if the constructor threw, con is still null and
                // the NullReferenceException is swallowed here, so the false already returned from
                // the catch stands.
                try { con.Close(); }
                catch { }
            }
        }

        /// <summary>
        /// Routes a request to the calculator for its sub-insurance code. Each calculator zeroes
        /// its outputs first and catches its own exceptions, so this outer catch only reports
        /// exceptions raised outside those inner handlers.
        /// </summary>
        private static bool GetServicePrice(OleDbConnection con, bool isInsertMode, int subInsuranceCode, int doctorCode, bool isJanbaz, bool isSoldier,
            int serviceID, int serviceCount, string prescriptionDate, out int totalCost, out int patientShare, out string serviceCode)
        {
            totalCost = patientShare = 0;
            serviceCode = "";

            try
            {
                // The checks run in order. 104 goes to the Niroo rules, anything above 1050 goes
                // to Salamat, and 103 goes to Tamin. Any other code, for example 1050 or 105, goes
                // to the generic governmentPrice lookup.
                if (subInsuranceCode == 104)
                {
                    // A patient flagged as janbaz is never also passed on as a soldier, because
                    // the soldier flag is true only when isJanbaz is false and isSoldier is true.
                    // The non-short-circuit & makes no difference here because both operands are
                    // plain bools.
                    return GetServicePriceForNiroo(con, doctorCode, isJanbaz, !isJanbaz & isSoldier, serviceID, serviceCount,
                        prescriptionDate, out totalCost, out patientShare, out serviceCode);
                }
                else if (subInsuranceCode > 1050)
                {
                    return GetServicePriceForSalamat(con, doctorCode, serviceID, serviceCount, out totalCost, out patientShare, out serviceCode);
                }
                else if (subInsuranceCode == 103)
                {
                    return GetServicePriceForTamin(con, doctorCode, serviceID, serviceCount, out totalCost, out patientShare, out serviceCode);
                }
                else
                {
                    return GetServicePriceForOtherInsurers(con, doctorCode, serviceID, serviceCount, out totalCost, out patientShare, out serviceCode);
                }
            }
            catch (Exception exp)
            {
                // Every catch in this class shows the same code, 586, so the shown message alone
                // does not tell which method failed.
                Error.SaveToFile(exp, "Error 586");
                ParizMessage.ShowOkMessage("خطای شماره 586", ParizMessageIcon.Error, "Error 586");
                return false;
            }
        }

        /// <summary>
        /// Generic calculator: reads the service's price group and returns its governmentPrice as
        /// totalCost, or 0 when that column is null, while patientShare stays 0. Both queries go
        /// through Database.Query with MedicalVars.dataConnectionString rather than through the con
        /// argument.
        /// </summary>
        private static bool GetServicePriceForOtherInsurers(OleDbConnection con, int doctorCode, int serviceID, int serviceCount,
            out int totalCost, out int patientShare, out string serviceCode)
        {
            totalCost = patientShare = 0;
            serviceCode = "";

            DataRow serviceRow, priceRow;

            try
            {
                string sqlText = string.Format("select * from serviceDetail2 where sid = {0}", serviceID);
                if (!Database.Query(MedicalVars.dataConnectionString, sqlText, out serviceRow))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 252", ParizMessageIcon.Error, "Error 252");
                    return false;
                }

                // A DBNull in scode fails the string cast, and a DBNull in gid or fk_groupPrice
                // fails Convert.ToInt32. Either case throws InvalidCastException, which the catch
                // reports as Error 586.
                serviceCode = (string)serviceRow["scode"];
                int gid1 = Convert.ToInt32(serviceRow["gid"]);
                int gid2 = Convert.ToInt32(serviceRow["fk_groupPrice"]);

                // fk_groupPrice, not gid, selects the priceGroup row.
                sqlText = string.Format("select * from priceGroup where gid = {0}", gid2);
                if (!Database.Query(MedicalVars.dataConnectionString, sqlText, out priceRow))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 252", ParizMessageIcon.Error, "Error 252");
                    return false;
                }

                totalCost = priceRow.IsNull("governmentPrice") ? 0 : Convert.ToInt32(priceRow["governmentPrice"]);
                return true;
            }
            catch (Exception exp)
            {
                Error.SaveToFile(exp, "Error 586");
                ParizMessage.ShowOkMessage("خطای شماره 586", ParizMessageIcon.Error, "Error 586");
                return false;
            }
        }

        /// <summary>
        /// Tamin calculator. It builds a per-unit total and a per-unit amount equal to 70% of a
        /// government-based price, then returns totalCost = total × serviceCount and patientShare =
        /// (total − that amount) × serviceCount. The price row chooses one of three formulas: the
        /// newer K formula (basedOnK with Version1400), the single-K formula (basedOnK alone), or
        /// fixed government and private prices. The price type comes from
        /// Parameters.SalamatCalcType, the same setting the Salamat path reads.
        /// </summary>
        private static bool GetServicePriceForTamin(OleDbConnection con, int doctorCode, int serviceID, int serviceCount,
            out int totalCost, out int patientShare, out string serviceCode)
        {
            totalCost = patientShare = 0;
            serviceCode = "";

            DataRow serviceRow, priceRow;

            try
            {
                // Both queries in this method go through Database.Query with
                // MedicalVars.dataConnectionString, not through the con argument.
                string sqlText = string.Format("select * from serviceDetail2 where sid = {0}", serviceID);
                if (!Database.Query(MedicalVars.dataConnectionString, sqlText, out serviceRow))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 252", ParizMessageIcon.Error, "Error 252");
                    return false;
                }

                serviceCode = (string)serviceRow["scode"];
                int gid1 = Convert.ToInt32(serviceRow["gid"]);
                int gid2 = Convert.ToInt32(serviceRow["fk_groupPrice"]);
                // A plain visit by a specialist is priced from group 1020 instead of the service's
                // own fk_groupPrice; the increment lookup below still uses the original gid.
                if (gid1 == (int)GlobalConstants.GroupCode.OnlyVisit && DoctorSpecial.GetDoctorType(doctorCode) == DoctorType.SPECIALIST)
                {
                    gid2 = 1020;
                }

                sqlText = string.Format("select * from priceGroup where gid = {0}", gid2);
                if (!Database.Query(MedicalVars.dataConnectionString, sqlText, out priceRow))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 252", ParizMessageIcon.Error, "Error 252");
                    return false;
                }

                double tmp_totalCost, tmp_patientCost, tmp_specialCost;
                if (Convert.ToBoolean(priceRow["basedOnK"]))
                {
                    if (Convert.ToBoolean(priceRow["Version1400"]))
                    {
                        // Null K columns count as 0, so a missing professional or technical K
                        // removes that part of the price without failing.
                        double kPrf = priceRow.IsNull("kPrf") ? 0d : Convert.ToDouble(priceRow["kPrf"]);
                        double kTec = priceRow.IsNull("kTec") ? 0d : Convert.ToDouble(priceRow["kTec"]);
                        double kMat = 0;
                        int kPrfIndex, kTecIndex;
                        int kMatIndex = 0;
                        // The bool result of GetKValueAdv is ignored; when no single matching row
                        // exists it leaves the index at 0, and that component then adds nothing.
                        // Code 5 pairs with kPrf, 6 with kTec and 7 with kMat.
                        GetKValueAdv(Parameters.SalamatCalcType, 5, out kPrfIndex);
                        GetKValueAdv(Parameters.SalamatCalcType, 6, out kTecIndex);
                        int kPrfIndex98, kTecIndex98;
                        // The 98 indexes are always the Government ones, so the 70% amount below
                        // is government-based even when the total uses another price type. When
                        // the type is already Government, the same two values are reused instead
                        // of queried again.
                        if (Parameters.SalamatCalcType == UpdatePrice.VisitPriceType.Government)
                        {
                            kPrfIndex98 = kPrfIndex;
                            kTecIndex98 = kTecIndex;
                        }
                        else
                        {
                            GetKValueAdv(UpdatePrice.VisitPriceType.Government, 5, out kPrfIndex98);
                            GetKValueAdv(UpdatePrice.VisitPriceType.Government, 6, out kTecIndex98);
                        }
                        // With materials enabled, kMat and its index join the formula, and
                        // KTec_For_Mat, when present, replaces kTec. With materials disabled, kMat
                        // and kMatIndex stay 0.
                        if (Parameters.CalcSalamatTaminMaterials)
                        {
                            GetKValueAdv(Parameters.SalamatCalcType, 7, out kMatIndex);
                            kMat = priceRow.IsNull("kMat") ? 0d : Convert.ToDouble(priceRow["kMat"]);
                            if (!priceRow.IsNull("KTec_For_Mat"))
                            {
                                kTec = Convert.ToDouble(priceRow["KTec_For_Mat"]);
                            }
                        }
                        // GetIncrementPercent returns a whole percent for this group, doctor and
                        // insurer code 103, so 15 becomes a factor of 1.15. The factor scales all
                        // three K values but not the indexes.
                        double percentIncrement = 1.0;
                        int percent = GlobalTasks.GetIncrementPercent(gid1, doctorCode, 103);
                        percentIncrement += percent * 0.01;
                        double kPrfPercent = kPrf * percentIncrement;
                        kTec = kTec * percentIncrement;
                        kMat = kMat * percentIncrement;
                        // Worked example with materials off: kPrf 2, kTec 1, increment 10%,
                        // indexes 1000 and 500, Government indexes 800 and 400. Total = 2.2×1000 +
                        // 1.1×500 = 2750, the undiscounted government price = 2.2×800 + 1.1×400 =
                        // 2200, and 70% of it = 1540. With serviceCount 2 the results are
                        // totalCost 5500 and patientShare (2750 − 1540) × 2 = 2420.
                        tmp_totalCost = (int)Math.Round(kPrfPercent * kPrfIndex + kTec * kTecIndex + kMat * kMatIndex, 0);
                        int specialPriceNotCut = (int)Math.Round(kPrfPercent * kPrfIndex98 + kTec * kTecIndex98 + kMat * kMatIndex, 0);
                        tmp_specialCost = (int)Math.Round(0.7 * specialPriceNotCut, 0);
                    }
                    else
                    {
                        // Single-K formula: the row's k is scaled by the increment and multiplied
                        // by Parameters.SalamatGovernmentK or SalamatPrivateK. The values are left
                        // unrounded here, so the rounding flag below decides when they are
                        // rounded.
                        double k = priceRow.IsNull("k") ? 0 : Convert.ToInt32(priceRow["k"]);
                        double percentIncrement = 1.0;
                        int percent = GlobalTasks.GetIncrementPercent(gid1, doctorCode, 103);
                        percentIncrement += percent * 0.01;
                        k = k * percentIncrement;
                        if (Parameters.SalamatCalcType == UpdatePrice.VisitPriceType.Government)
                        {
                            tmp_totalCost = Parameters.SalamatGovernmentK * k;
                        }
                        else
                        {
                            tmp_totalCost = Parameters.SalamatPrivateK * k;
                        }
                        // The 70% amount always uses SalamatGovernmentK, whichever K the total
                        // used.
                        tmp_specialCost = 0.7 * Parameters.SalamatGovernmentK * k;
                    }
                }
                else
                {
                    // Fixed prices: null columns count as 0. The total follows the price type,
                    // while the 70% amount is always taken from governmentPrice.
                    int governmentPrice = priceRow.IsNull("governmentPrice") ? 0 : Convert.ToInt32(priceRow["governmentPrice"]);
                    int privatePrice = priceRow.IsNull("privatePrice") ? 0 : Convert.ToInt32(priceRow["privatePrice"]);

                    if (Parameters.SalamatCalcType == UpdatePrice.VisitPriceType.Government)
                    {
                        tmp_totalCost = governmentPrice;
                    }
                    else
                    {
                        tmp_totalCost = privatePrice;
                    }
                    tmp_specialCost = 0.7 * governmentPrice;
                }
                // With TaminRoundAfterCalcQuantity off, each per-unit value is rounded before it
                // is multiplied by serviceCount; with it on, rounding happens once afterwards. A
                // per-unit total of 100.4 and a count of 3 give 300 when rounded first and 301
                // when rounded after. The newer K formula already yields whole numbers, so the
                // flag only changes results from the other two formulas.
                if (!Parameters.TaminRoundAfterCalcQuantity)
                {
                    tmp_totalCost = Math.Round(tmp_totalCost, 0);
                    tmp_specialCost = Math.Round(tmp_specialCost, 0);
                }

                // The per-unit patient value is the total minus the 70% amount. Math.Round uses
                // banker's rounding here, so 2.5 becomes 2 and 3.5 becomes 4.
                tmp_patientCost = tmp_totalCost - tmp_specialCost;
                totalCost = (int)Math.Round(tmp_totalCost * serviceCount, 0);
                patientShare = (int)Math.Round(tmp_patientCost * serviceCount, 0);

                return true;
            }
            catch (Exception exp)
            {
                Error.SaveToFile(exp, "Error 586");
                ParizMessage.ShowOkMessage("خطای شماره 586", ParizMessageIcon.Error, "Error 586");
                return false;
            }
        }

        /// <summary>
        /// Salamat calculator with the same three formulas as the Tamin path, but with these
        /// differences. The specialist visit override uses price group 20, and the increment lookup
        /// uses insurer code 105. Each per-unit value is rounded to a whole number at once, and
        /// some nurse-performed services are halved before the count is applied.
        /// </summary>
        private static bool GetServicePriceForSalamat(OleDbConnection con, int doctorCode, int serviceID, int serviceCount,
            out int totalCost, out int patientShare, out string serviceCode)
        {
            totalCost = patientShare = 0;
            serviceCode = "";

            DataRow serviceRow, priceRow;

            try
            {
                string sqlText = string.Format("select * from serviceDetail2 where sid = {0}", serviceID);
                // The service row is read on the passed connection, but the priceGroup row below
                // is read through Database.Query with MedicalVars.dataConnectionString.
                if (!AccessDatabase.Query(con, sqlText, out serviceRow))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 252", ParizMessageIcon.Error, "Error 252");
                    return false;
                }

                serviceCode = (string)serviceRow["scode"];
                int gid1 = Convert.ToInt32(serviceRow["gid"]);
                int gid2 = Convert.ToInt32(serviceRow["fk_groupPrice"]);
                if (gid1 == (int)GlobalConstants.GroupCode.OnlyVisit && DoctorSpecial.GetDoctorType(doctorCode) == DoctorType.SPECIALIST)
                {
                    gid2 = 20;
                }

                sqlText = string.Format("select * from priceGroup where gid = {0}", gid2);
                if (!Database.Query(MedicalVars.dataConnectionString, sqlText, out priceRow))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 252", ParizMessageIcon.Error, "Error 252");
                    return false;
                }

                // Per-unit values are integers and there is no rounding flag, so each formula
                // rounds immediately.
                int tmp_totalCost = 0, tmp_patientCost = 0;
                if (Convert.ToBoolean(priceRow["basedOnK"]))
                {
                    if (Convert.ToBoolean(priceRow["Version1400"]))
                    {
                        double kPrf = priceRow.IsNull("kPrf") ? 0d : Convert.ToDouble(priceRow["kPrf"]);
                        double kTec = priceRow.IsNull("kTec") ? 0d : Convert.ToDouble(priceRow["kTec"]);
                        double kMat = 0;
                        int kPrfIndex, kTecIndex;
                        int kMatIndex = 0;
                        GetKValueAdv(Parameters.SalamatCalcType, 5, out kPrfIndex);
                        GetKValueAdv(Parameters.SalamatCalcType, 6, out kTecIndex);
                        int kPrfIndex98, kTecIndex98;
                        if (Parameters.SalamatCalcType == UpdatePrice.VisitPriceType.Government)
                        {
                            kPrfIndex98 = kPrfIndex;
                            kTecIndex98 = kTecIndex;
                        }
                        else
                        {
                            GetKValueAdv(UpdatePrice.VisitPriceType.Government, 5, out kPrfIndex98);
                            GetKValueAdv(UpdatePrice.VisitPriceType.Government, 6, out kTecIndex98);
                        }
                        if (Parameters.CalcSalamatTaminMaterials)
                        {
                            GetKValueAdv(Parameters.SalamatCalcType, 7, out kMatIndex);
                            kMat = priceRow.IsNull("kMat") ? 0d : Convert.ToDouble(priceRow["kMat"]);
                            if (!priceRow.IsNull("KTec_For_Mat"))
                            {
                                kTec = Convert.ToDouble(priceRow["KTec_For_Mat"]);
                            }
                        }
                        double percentIncrement = 1.0;
                        int percent = GlobalTasks.GetIncrementPercent(gid1, doctorCode, 105);
                        percentIncrement += percent * 0.01;
                        double kPrfPercent = kPrf * percentIncrement;
                        kTec = kTec * percentIncrement;
                        kMat = kMat * percentIncrement;
                        tmp_totalCost = (int)Math.Round(kPrfPercent * kPrfIndex + kTec * kTecIndex + kMat * kMatIndex, 0);
                        int specialPriceNotCut = (int)Math.Round(kPrfPercent * kPrfIndex98 + kTec * kTecIndex98 + kMat * kMatIndex, 0);
                        // tmp_patientCost carries 70% of the government-index price and is
                        // subtracted from the total below; the patient share is what remains.
                        tmp_patientCost = (int)Math.Round(0.7 * specialPriceNotCut, 0);
                    }
                    else
                    {
                        double k = priceRow.IsNull("k") ? 0 : Convert.ToInt32(priceRow["k"]);
                        double percentIncrement = 1.0;
                        int percent = GlobalTasks.GetIncrementPercent(gid1, doctorCode, 105);
                        percentIncrement += percent * 0.01;
                        k = k * percentIncrement;
                        if (Parameters.SalamatCalcType == UpdatePrice.VisitPriceType.Government)
                        {
                            tmp_totalCost = (int)Math.Round(Parameters.SalamatGovernmentK * k, 0);
                        }
                        else
                        {
                            tmp_totalCost = (int)Math.Round(Parameters.SalamatPrivateK * k, 0);
                        }
                        tmp_patientCost = (int)Math.Round(0.7 * Parameters.SalamatGovernmentK * k, 0);
                    }
                }
                else
                {
                    int governmentPrice = priceRow.IsNull("governmentPrice") ? 0 : Convert.ToInt32(priceRow["governmentPrice"]);
                    int privatePrice = priceRow.IsNull("privatePrice") ? 0 : Convert.ToInt32(priceRow["privatePrice"]);
                    if (Parameters.SalamatCalcType == UpdatePrice.VisitPriceType.Government)
                    {
                        tmp_totalCost = governmentPrice;
                    }
                    else
                    {
                        tmp_totalCost = privatePrice;
                    }
                    // Math.Round without a digit count rounds to a whole number using banker's
                    // rounding; for example governmentPrice 15 gives 10.5, which rounds to 10.
                    tmp_patientCost = (int)Math.Round(0.7 * governmentPrice);
                }

                // Applies to NotFixed-group services and to service code D1330, and only when the
                // doctor type is NURSE. The total and the 70% amount are halved and rounded
                // separately, so 1001 and 701 become 500 and 350 (both .5 cases round to even),
                // leaving a per-unit patient value of 150.
                if (gid1 == (int)GlobalConstants.GroupCode.NotFixed || serviceCode == "D1330")
                {
                    //  هزینه اقدامات کمک جراحی در صورت انجام توسط پرستار دندانپزشکی، در محاسبات فانکشنال صورتحساب نصف شود
                    if (DoctorSpecial.GetDoctorType(doctorCode) == DoctorType.NURSE)
                    {
                        tmp_totalCost = (int)Math.Round(tmp_totalCost * 0.5, 0);
                        tmp_patientCost = (int)Math.Round(tmp_patientCost * 0.5, 0);
                    }
                }

                // Multiplying by serviceCount happens after all rounding and in integer
                // arithmetic, so the outputs are exact multiples of the per-unit values.
                int patientCost = tmp_totalCost - tmp_patientCost;
                totalCost = tmp_totalCost * serviceCount;
                patientShare = patientCost * serviceCount;

                return true;
            }
            catch (Exception exp)
            {
                Error.SaveToFile(exp, "Error 586");
                ParizMessage.ShowOkMessage("خطای شماره 586", ParizMessageIcon.Error, "Error 586");
                return false;
            }
        }

        /// <summary>
        /// Reads one index value from TbKValueAdv for a price type, a K type code and the
        /// calculation year, through MedicalVars.DataConnection rather than any passed connection.
        /// It returns true with the value only when exactly one row matches; no rows or several
        /// rows return false silently with kTotalCost 0, while a failed query shows Error 244.
        /// </summary>
        private static bool GetKValueAdv(UpdatePrice.VisitPriceType priceType, int kTypeCode, out int kTotalCost)
        {
            kTotalCost = 0;
            string sqlText;
            DataTable table;

            try
            {
                // Only two year values are ever queried: Year1401 maps to 1401, and every other
                // CalcYear, including the PreDetermine and 1402 settings, maps to 1400.
                sqlText = string.Format("select TotalCost from TbKValueAdv where kTypeCode={0} AND priceTypeCode={1} AND CalcYear={2}",
                    kTypeCode, (int)priceType, Parameters.CalcYear == UpdatePrice.CalculateYear.Year1401 ? 1401 : 1400);
                if (!MedicalVars.DataConnection.ExecuteQuery(sqlText, out table))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 244", ParizMessageIcon.Error, "Error 244");
                    return false;
                }
                if (table.Rows.Count == 1)
                {
                    DataRow row = table.Rows[0];
                    // A DBNull TotalCost makes Convert.ToInt32 throw, which the catch reports as
                    // Error 586.
                    kTotalCost = Convert.ToInt32(row["TotalCost"]);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception exp)
            {
                Error.SaveToFile(exp, "Error 586");
                ParizMessage.ShowOkMessage("خطای شماره 586", ParizMessageIcon.Error, "Error 586");
                return false;
            }
        }

        /// <summary>
        /// Niroo calculator. Plain visits other than imaging are priced from a matching visit row.
        /// Other services use their own priceTotal and priceSick when priceTotal is positive, and
        /// otherwise fall back to cost-table lookups chosen by group, Parameters.CalcYear,
        /// price-type settings and prescription date. On the computed paths the patient share is a
        /// fixed fraction of a price, and janbaz patients get 0. Both results are finally
        /// multiplied by serviceCount.
        /// </summary>
        private static bool GetServicePriceForNiroo(OleDbConnection con, int doctorCode, bool isJanbaz, bool isSoldier, int serviceID, int serviceCount,
            string prescriptionDate, out int totalCost, out int patientShare, out string serviceCode)
        {
            totalCost = patientShare = 0;
            serviceCode = "";

            DataRow serviceRow;

            try
            {
                string sqlText = string.Format("select * from serviceDetail2 where sid = {0}", serviceID);
                // Unlike the Tamin and generic paths, every query written in this method runs on
                // the passed connection.
                if (!AccessDatabase.Query(con, sqlText, out serviceRow))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 252", ParizMessageIcon.Error, "Error 252");
                    return false;
                }

                serviceCode = (string)serviceRow["scode"];
                int gid = Convert.ToInt32(serviceRow["gid"]);
                int nirooTotalCost = 0, nirooPatientCost = 0;
                if (gid == (int)GlobalConstants.GroupCode.OnlyVisit)
                {
                    // A null visitType counts as 1. Imaging visits keep the service's own row and
                    // its priceTotal and priceSick.
                    int nirooVisitType = serviceRow.IsNull("visitType") ? 1 : Convert.ToInt32(serviceRow["visitType"]);
                    if (nirooVisitType != (int)GlobalConstants.VisitTypeCode.Imaging)
                    {
                        // For other visits serviceRow is replaced by the visit price row for
                        // insurance 104 that matches the doctor level (2 for a specialist,
                        // otherwise 1) and the janbaz and soldier flags. That row holds only
                        // priceTotal and priceSick, which are the only columns read afterwards for
                        // a visit.
                        sqlText = string.Format("select priceTotal,priceSick from servicedetail2 where insuranceType=104 " +
                            "and gid={0} and visitType={1} and janbazService={2} and Soldier={3}",
                            (int)GlobalConstants.GroupCode.OnlyVisit, DoctorSpecial.GetDoctorType(doctorCode) == DoctorType.SPECIALIST ? 2 : 1,
                            isJanbaz ? "True" : "False", isSoldier ? "True" : "False");
                        if (!AccessDatabase.Query(con, sqlText, out serviceRow))
                        {
                            ParizMessage.ShowOkMessage("خطای شماره 252", ParizMessageIcon.Error, "Error 252");
                            return false;
                        }
                    }
                }
                // A price counts only when priceTotal is above 0. A zero or negative value is
                // still copied into nirooTotalCost but leaves isPriced false, and priceSick is
                // then ignored.
                bool isPriced = false;
                if (!serviceRow.IsNull("priceTotal"))
                {
                    nirooTotalCost = Convert.ToInt32(serviceRow["priceTotal"]);
                    if (nirooTotalCost > 0)
                    {
                        isPriced = true;
                        if (!serviceRow.IsNull("priceSick"))
                        {
                            nirooPatientCost = Convert.ToInt32(serviceRow["priceSick"]);
                        }
                    }
                }

                // For a visit nothing further is computed: the priceTotal and priceSick values
                // read, or zeros, are the per-unit results.
                if (gid != (int)GlobalConstants.GroupCode.OnlyVisit)
                {
                    // MedicalDiagnosis services without a positive priceTotal are priced from
                    // TbNirooCostGroup using fk_groupPrice and CostVersionFroGhraphi. When that
                    // group is null or 0, or the lookup fails, the values read from the service
                    // row remain.
                    if (gid == (int)GlobalConstants.GroupCode.MedicalDiagnosis)
                    {
                        if (!isPriced)
                        {
                            int nirooGraphiGroup2 = 0;
                            if (!serviceRow.IsNull("fk_groupPrice"))
                            {
                                nirooGraphiGroup2 = Convert.ToInt32(serviceRow["fk_groupPrice"]);
                            }
                            if (nirooGraphiGroup2 != 0)
                            {
                                sqlText = string.Format("select PublicCost from TbNirooCostGroup where CostGroupCode={0} and CostVersion={1}",
                                    nirooGraphiGroup2, Price.CostVersionFroGhraphi);
                                object nirooTotalCostObj;
                                if (AccessDatabase.ExecuteScalar(con, sqlText, out nirooTotalCostObj))
                                {
                                    nirooTotalCost = Convert.ToInt32(nirooTotalCostObj);
                                    if (!isJanbaz)
                                    {
                                        // Non-janbaz patients pay a fraction of the looked-up
                                        // PublicCost, 30% by default; for example 1,000,000 gives
                                        // 300,000. Janbaz patients keep a share of 0.
                                        double nirooIndex = 0.30;
                                        int priceTotal = nirooTotalCost;
                                        // From PreDetermine1402 onward the fraction drops to 10%
                                        // for the Government and MilitaryLow price types.
                                        // MilitaryLow also re-reads the cost from version 25, or
                                        // from CostVersionFroGhraphi at 5% once CalcYear reaches
                                        // Year1402. That re-read price is only the base of the
                                        // patient share, totalCost keeps the first lookup, and a
                                        // failed re-read leaves the first cost as the base.
                                        if (Parameters.CalcYear >= UpdatePrice.CalculateYear.PreDetermine1402)
                                        {
                                            if (Parameters.NirooGraphiCalcType == UpdatePrice.VisitPriceType.MilitaryLow ||
                                                Parameters.NirooGraphiCalcType == UpdatePrice.VisitPriceType.Government)
                                            {
                                                nirooIndex = 0.10;
                                                if (Parameters.NirooGraphiCalcType == UpdatePrice.VisitPriceType.MilitaryLow)
                                                {
                                                    int nirooCostVersion = 25;
                                                    if (Parameters.CalcYear >= UpdatePrice.CalculateYear.Year1402)
                                                    {
                                                        nirooCostVersion = Price.CostVersionFroGhraphi;
                                                        nirooIndex = 0.05;
                                                    }
                                                    sqlText = string.Format("select PublicCost from TbNirooCostGroup where CostGroupCode={0} and CostVersion={1}",
                                                        nirooGraphiGroup2, nirooCostVersion);
                                                    if (AccessDatabase.ExecuteScalar(con, sqlText, out nirooTotalCostObj))
                                                    {
                                                        priceTotal = Convert.ToInt32(nirooTotalCostObj);
                                                    }
                                                }
                                            }
                                        }
                                        nirooPatientCost = (int)Math.Round(priceTotal * nirooIndex, 0);
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // Other non-visit groups without a positive priceTotal: the total comes
                        // from a cost source chosen by calculation year and prescription date, and
                        // the patient share is then a group-dependent fraction of it.
                        if (!isPriced)
                        {
                            string serviceSpecial = "";
                            if (!serviceRow.IsNull("ServiceSpecial"))
                            {
                                serviceSpecial = (string)serviceRow["ServiceSpecial"];
                            }
                            bool isSpecial = false;
                            double kValue99;
                            // From PreDetermine1401 onward the price group from fk_groupPrice
                            // drives a table lookup, and a null or 0 group leaves the total as
                            // read from priceTotal. Earlier years read a per-type price column
                            // from the service row instead.
                            if (Parameters.CalcYear >= UpdatePrice.CalculateYear.PreDetermine1401)
                            {
                                int nirooGraphiGroup2 = 0;
                                if (!serviceRow.IsNull("fk_groupPrice"))
                                {
                                    nirooGraphiGroup2 = Convert.ToInt32(serviceRow["fk_groupPrice"]);
                                }
                                if (nirooGraphiGroup2 != 0)
                                {
                                    // The prescription date, parsed as an integer, is compared
                                    // with 13990401. A value that is not a whole number makes
                                    // Convert.ToInt32 throw, and the catch returns false with
                                    // Error 586.
                                    if (Convert.ToInt32(prescriptionDate) >= 13990401)
                                    {
                                        // costVersion stays 30 unless CalcYear reaches Year1402.
                                        // In that case the branch below replaces it and reads
                                        // TbNirooCostGroup; otherwise the TbNirooCostGroupAdv
                                        // query further down uses 30.
                                        int costVersion = 30;
                                        if (Parameters.CalcYear >= UpdatePrice.CalculateYear.Year1402)
                                        {
                                            // isSpecial comes from DoctorSpecial.IsSpecial with
                                            // the service's ServiceSpecial value (empty when null)
                                            // and picks SpecialCost over PublicCost.
                                            isSpecial = DoctorSpecial.IsSpecial(serviceSpecial, doctorCode);
                                            if (Parameters.CalcYear == UpdatePrice.CalculateYear.Year1400)
                                            {
                                                costVersion = 40;
                                                // Types not listed in each switch keep the plain
                                                // value just set, 40 or 50. In this first switch
                                                // that includes Government and Charity; in the
                                                // second it includes Government.
                                                switch (Parameters.NirooGraphiCalcType)
                                                {
                                                    case UpdatePrice.VisitPriceType.Private:
                                                    case UpdatePrice.VisitPriceType.PrivateWithComplete:
                                                        costVersion = (int)GraphiCostVersion.Year1400Private;
                                                        break;
                                                    case UpdatePrice.VisitPriceType.Public:
                                                    case UpdatePrice.VisitPriceType.MilitaryLow:
                                                    case UpdatePrice.VisitPriceType.MilitaryWealthy:
                                                    case UpdatePrice.VisitPriceType.PublicWithComplete:
                                                        costVersion = (int)GraphiCostVersion.Year1400Public;
                                                        break;
                                                }
                                            }
                                            else
                                            {
                                                costVersion = 50;
                                                switch (Parameters.NirooGraphiCalcType)
                                                {
                                                    case UpdatePrice.VisitPriceType.Private:
                                                    case UpdatePrice.VisitPriceType.PrivateWithComplete:
                                                        costVersion = (int)GraphiCostVersion.Year1402Private;
                                                        break;
                                                    case UpdatePrice.VisitPriceType.Public:
                                                    case UpdatePrice.VisitPriceType.MilitaryLow:
                                                    case UpdatePrice.VisitPriceType.MilitaryWealthy:
                                                    case UpdatePrice.VisitPriceType.PublicWithComplete:
                                                        costVersion = (int)GraphiCostVersion.Year1402Public;
                                                        break;
                                                    case UpdatePrice.VisitPriceType.Charity:
                                                        costVersion = (int)GraphiCostVersion.Year1402Charity;
                                                        break;
                                                }
                                            }
                                            sqlText = string.Format("select {0} from TbNirooCostGroup where CostGroupCode={1} and CostVersion={2}",
                                                isSpecial ? "SpecialCost" : "PublicCost", nirooGraphiGroup2, costVersion);
                                            object nirooTotalCostObj;
                                            if (AccessDatabase.ExecuteScalar(con, sqlText, out nirooTotalCostObj))
                                            {
                                                nirooTotalCost = Convert.ToInt32(nirooTotalCostObj);
                                                // The degree ratio scales the table cost by
                                                // coefficient / 1.4. CenterDegreeForNiroo values 1
                                                // to 5 map to 1.4 down to 1.0, and any other value
                                                // keeps 1.4. Ortho services always keep 1.4, so
                                                // their ratio is 1.
                                                double degreeCoefficient = 1.4;
                                                if (gid != (int)GlobalConstants.GroupCode.Ortho)
                                                {
                                                    switch (Parameters.CenterDegreeForNiroo)
                                                    {
                                                        case 1:
                                                            degreeCoefficient = 1.4;
                                                            break;
                                                        case 2:
                                                            degreeCoefficient = 1.3;
                                                            break;
                                                        case 3:
                                                            degreeCoefficient = 1.2;
                                                            break;
                                                        case 4:
                                                            degreeCoefficient = 1.1;
                                                            break;
                                                        case 5:
                                                            degreeCoefficient = 1.0;
                                                            break;
                                                    }
                                                }
                                                // With RoundNirooIndex the ratio is first rounded to
                                                // two places. For degree 3 and a cost of 1,000,000,
                                                // the ratio 1.2 / 1.4 = 0.857142… gives 857,143
                                                // unrounded, or 0.86 and so 860,000 when rounded.
                                                nirooTotalCost = (int)Math.Round(nirooTotalCost * (Parameters.RoundNirooIndex ? 
                                                    Math.Round(degreeCoefficient / 1.4, 2) : degreeCoefficient / 1.4), 0);
                                            }
                                        }
                                        else
                                        {
                                            // Before Year1402 the cost is built from the row's
                                            // parts rather than read whole. Only the first
                                            // returned row is used, and with no rows or a failed
                                            // query the total read from priceTotal remains.
                                            sqlText = string.Format("select KValue,MatCost,LabCost,SpecialIndex,ServiceSpecial,CenterDegreeCalc,Cost from TbNirooCostGroupAdv " +
                                                "where CostGroupCode={0} and CostVersion={1}", nirooGraphiGroup2, costVersion);
                                            DataTable priceInfoTable;
                                            if (AccessDatabase.Query(con, sqlText, out priceInfoTable) && priceInfoTable.Rows.Count > 0)
                                            {
                                                DataRow row99 = priceInfoTable.Rows[0];
                                                double kValue = Convert.ToDouble(row99["KValue"]);
                                                long MatCost = Convert.ToInt64(row99["MatCost"]);
                                                long LabCost = Convert.ToInt64(row99["LabCost"]);
                                                long Cost = Convert.ToInt64(row99["Cost"]);
                                                double specialIndex = Convert.ToDouble(row99["SpecialIndex"]);
                                                // ServiceSpecial from this row overrides the value
                                                // read from the service row for the specialist test.
                                                serviceSpecial = Convert.ToString(row99["ServiceSpecial"]);
                                                isSpecial = DoctorSpecial.IsSpecial(serviceSpecial, doctorCode);
                                                bool centerDegreeCalc = Convert.ToBoolean(row99["CenterDegreeCalc"]);
                                                double degreeCoefficient = 1.4;
                                                // The degree ratio applies only when the row's
                                                // CenterDegreeCalc is set; otherwise it stays 1.4 /
                                                // 1.4 = 1.
                                                if (centerDegreeCalc)
                                                {
                                                    switch (Parameters.CenterDegreeForNiroo)
                                                    {
                                                        case 1:
                                                            degreeCoefficient = 1.4;
                                                            break;
                                                        case 2:
                                                            degreeCoefficient = 1.3;
                                                            break;
                                                        case 3:
                                                            degreeCoefficient = 1.2;
                                                            break;
                                                        case 4:
                                                            degreeCoefficient = 1.1;
                                                            break;
                                                        case 5:
                                                            degreeCoefficient = 1.0;
                                                            break;
                                                    }
                                                }
                                                // Per-unit total = ((KValue × NirooKValue99 + Cost)
                                                // × SpecialIndex when IsSpecial is true, or × 1
                                                // otherwise, + MatCost + LabCost) × degree ratio.
                                                // Example: KValue 2, NirooKValue99 100,000, Cost
                                                // 50,000, SpecialIndex 1.5 for a specialist, MatCost
                                                // 20,000, LabCost 10,000 and ratio 1 give 250,000 ×
                                                // 1.5 + 30,000 = 405,000.
                                                nirooTotalCost = (int)Math.Round(((kValue * Parameters.NirooKValue99 + Cost) * 
                                                    (isSpecial ? specialIndex : 1.0) + MatCost + LabCost) * 
                                                    (Parameters.RoundNirooIndex ? Math.Round(degreeCoefficient / 1.4, 2) : degreeCoefficient / 1.4), 0);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Prescriptions before 13990401 use TbNirooCostGroup with
                                        // the Year1398Public version, or 21 for the private types,
                                        // plus 5 from PreDetermine1402 onward. A failed lookup
                                        // leaves the total as read.
                                        isSpecial = DoctorSpecial.IsSpecial(serviceSpecial, doctorCode);
                                        int costVersion = (int)GraphiCostVersion.Year1398Public;
                                        if (Parameters.NirooGraphiCalcType == UpdatePrice.VisitPriceType.Private ||
                                            Parameters.NirooGraphiCalcType == UpdatePrice.VisitPriceType.PrivateWithComplete)
                                        {
                                            costVersion = 21;
                                        }
                                        if (Parameters.CalcYear >= UpdatePrice.CalculateYear.PreDetermine1402)
                                        {
                                            costVersion += 5;
                                        }
                                        sqlText = string.Format("select {0} from TbNirooCostGroup where CostGroupCode={1} and CostVersion={2}",
                                            isSpecial ? "SpecialCost" : "PublicCost", nirooGraphiGroup2, costVersion);
                                        object nirooTotalCostObj;
                                        if (AccessDatabase.ExecuteScalar(con, sqlText, out nirooTotalCostObj))
                                        {
                                            nirooTotalCost = Convert.ToInt32(nirooTotalCostObj);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Before PreDetermine1401 the price is a column of the service row
                                // itself, named from Parameters.NirooVisitCalcType and the
                                // specialist test. Charity types use the charity columns,
                                // Government uses its Day columns and every other type uses the
                                // private Day columns. A null column leaves the total as read from
                                // priceTotal.
                                isSpecial = DoctorSpecial.IsSpecial(serviceSpecial, doctorCode);
                                string strField;
                                if (Parameters.NirooVisitCalcType == UpdatePrice.VisitPriceType.Charity ||
                                    Parameters.NirooVisitCalcType == UpdatePrice.VisitPriceType.CharityWithComplete)
                                {
                                    strField = isSpecial ? "priceCharitySpecial97" : "priceCharityPublic97";
                                }
                                else if (Parameters.NirooVisitCalcType == UpdatePrice.VisitPriceType.Government)
                                {
                                    strField = isSpecial ? "priceSpecial97" : "pricePublic97";
                                    strField += "Day";
                                }
                                else // private
                                {
                                    strField = isSpecial ? "pricePrivateSpecial97" : "pricePrivate97";
                                    strField += "Day";
                                }
                                if (!serviceRow.IsNull(strField))
                                {
                                    nirooTotalCost = Convert.ToInt32(serviceRow[strField]);
                                }
                            }

                            // Patient fraction by group: 10% for Implant and Posterior, 0 for
                            // Ortho, 30% otherwise.
                            if (gid == (int)GlobalConstants.GroupCode.Implant || gid == (int)GlobalConstants.GroupCode.Posterior)
                            {
                                kValue99 = 0.10;
                            }
                            else if (gid == (int)GlobalConstants.GroupCode.Ortho)
                            {
                                kValue99 = 0;
                            }
                            else
                            {
                                kValue99 = 0.3;
                            }

                            // For prescriptions before 13990401, janbaz patients have their total
                            // scaled by NirooJanbazIndex. Other patients are scaled by
                            // NirooNormalIndex unless they are soldiers and CalcIndexForSoldier is
                            // off. Later prescriptions are not scaled.
                            if (isJanbaz)
                            {
                                if (Convert.ToInt32(prescriptionDate) < 13990401)
                                {
                                    double janbazIndex = Parameters.NirooJanbazIndex;
                                    nirooTotalCost = (int)Math.Round(nirooTotalCost * janbazIndex, 0);
                                }
                            }
                            else if (!isSoldier || Parameters.CalcIndexForSoldier)
                            {
                                if (Convert.ToInt32(prescriptionDate) < 13990401)
                                {
                                    double normalIndex = Parameters.NirooNormalIndex;
                                    nirooTotalCost = (int)Math.Round(nirooTotalCost * normalIndex, 0);
                                }
                            }
                            // The patient share is taken from the scaled total, so for a
                            // non-janbaz patient an ordinary group total of 500,000 gives 150,000;
                            // janbaz patients keep 0.
                            if (!isJanbaz)
                            {
                                nirooPatientCost = (int)Math.Round(nirooTotalCost * kValue99, 0);
                            }
                        }
                    }
                }

                // Whole per-unit amounts are multiplied by serviceCount without further rounding;
                // a serviceCount of 0 yields zero amounts with a true result.
                totalCost = nirooTotalCost * serviceCount;
                patientShare = nirooPatientCost * serviceCount;
                return true;
            }
            catch (Exception exp)
            {
                // Returning false here can leave serviceCode already set from the service row
                // while both amounts are still 0.
                Error.SaveToFile(exp, "Error 586");
                ParizMessage.ShowOkMessage("خطای شماره 586", ParizMessageIcon.Error, "Error 586");
                return false;
            }
        }
    }
}
