/*
 * Computes what one medical service costs on a prescription: the total, the patient's share, the
 * insurer's share and the service code. GetServicePriceForInsert and GetServicePriceForUpdate both
 * call GetServicePrice. For prescription dates on or after the Price1400StartDate parameter,
 * GetServicePrice hands off to GetServicePriceAdv with a year selector. Otherwise it prices the
 * service itself, using the static KValue rates. Both paths read the service from ServiceDetail2
 * and price group-14 services from doctor-level tables. Other services are priced from exception
 * tables, flat prices or relative-value coefficients times K rates. The result is then scaled by
 * calcPercent and multiplied by serviceCount. A failed query or a thrown exception shows a message
 * box and returns false.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using BralaTix;
using DordeRa;

namespace ObraLix
{
    /// <summary>
    /// Static helpers with no fields. Every input arrives as a parameter and every result leaves
    /// through out parameters. Database reads go through MedicalVars.DataConnection.
    /// </summary>
    internal class Price
    {
        /// <summary>
        /// Pricing for prescription dates before Price1400StartDate, and the dispatcher for later
        /// dates. The three amounts are built in a fixed order: base amounts, then the flag
        /// overrides, then calcPercent scaling, then serviceCount, then the KomitehDual reset. A
        /// step moved earlier or later changes the numbers.
        /// </summary>
        private static bool GetServicePrice(ref DatabaseConnection con, bool isInsertMode, int subInsuranceCode,
            int doctorCode, List<EPriceCondition> lstPriceCondition,
            int serviceID, int serviceCount, List<int> lstDoctor2K,
            out int totalCost, out int patientShare, out int insuranceShare, out string serviceCode,
            string prescriptionDate, int calcPercent)
        {
            // calcYear holds the whole converted date as one integer, so the comparisons below are
            // plain integer comparisons against the Parameters start dates. This line sits outside
            // the try block. A date that does not parse throws straight to the caller instead of
            // showing Error 586.
            var calcYear = int.Parse(DateAdv.Convert_YYMMDD_YYYYMMDD(prescriptionDate));
            // The later start date is checked first, so a date past both the 1401 and 1402 starts
            // gets Year1402. A date at or after Price1401StartDate but before Price1402StartDate
            // gets Year1401. Anything else at or after Price1400StartDate keeps Year1400.
            if (calcYear >= Parameters.Price1400StartDate)
            {
                var year = UpdatePrice.CalculateYear.Year1400;
                if (calcYear >= Parameters.Price1402StartDate) year = UpdatePrice.CalculateYear.Year1402;
                else if (calcYear >= Parameters.Price1401StartDate) year = UpdatePrice.CalculateYear.Year1401;

                return GetServicePriceAdv(ref con, isInsertMode, subInsuranceCode,
                            doctorCode, lstPriceCondition,
                            serviceID, serviceCount, lstDoctor2K,
                            out totalCost, out patientShare, out insuranceShare, out serviceCode,
                            prescriptionDate, calcPercent, year);
            }

            // Out values must be set before any return. These zeros and the empty code are what
            // the caller receives when the service row is missing or a query fails part way.
            totalCost = patientShare = insuranceShare = 0;
            serviceCode = "";
            try
            {
                // A calcPercent of 0 means full price. Any other value scales all three amounts at
                // the end; for example, 50 halves each of them.
                if (calcPercent == 0) calcPercent = 100;
                // Each flag is a Contains test, so the order of lstPriceCondition and any
                // duplicates in it make no difference. A null list throws inside the try and is
                // reported as Error 586.
                var isJanbaz = lstPriceCondition.Contains(EPriceCondition.NirooJanbaz);
                var isSoldier = lstPriceCondition.Contains(EPriceCondition.NirooSoldier);
                var isRefer = lstPriceCondition.Contains(EPriceCondition.KomitehRefer);
                var isSpecial = lstPriceCondition.Contains(EPriceCondition.TaminSpecial);
                var isDual = lstPriceCondition.Contains(EPriceCondition.KomitehDual);
                var isNirooStaffMedicalPlan = lstPriceCondition.Contains(EPriceCondition.NirooStaffMedicalPlan);

                // Rows with gid 14 pass whatever RVU filter GetServiceWhere returns for the date.
                // Every other row must match that filter. ExecuteQuery returning false means the
                // query failed; a null row means no matching service.
                var query = string.Format(
                    @"select * from ServiceDetail2 where sid={0} and (gid=14 or {1})", serviceID,
                    RVU.RVU.GetServiceWhere(prescriptionDate));
                if (!(MedicalVars.DataConnection.ExecuteQuery(query, out DataRow serviceRow)))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 164", ParizMessageIcon.Error, "Error 164");
                    return false;
                }

                // An unknown service still returns true, with all amounts zero and an empty
                // serviceCode. Callers cannot tell this case from a free service by the result
                // alone.
                if (serviceRow == null)
                    return true;

                // The cast expects a string. A DBNull in scode throws here, and the catch reports
                // it as Error 586.
                serviceCode = (string) serviceRow["scode"];
                int typeGroup = Convert.ToInt32(serviceRow["gid"]);
                // The insurer group is the first three digits of subInsuranceCode. For example,
                // 1058 becomes "105" and then 105, and 104 stays 104. A code with fewer than three
                // digits makes Substring throw, which is caught as Error 586.
                int insuranceCode = int.Parse(subInsuranceCode.ToString().Substring(0, 3));

                // This value is only filled on the non-visit path. On the gid 14 path it stays 0,
                // so the rule at 346 clears the patient share for every NirooJanbaz visit.
                int janbazPatientShare = 0;
                // gid 14 services are priced from per-doctor visit amounts. The insurer group then
                // picks which set of columns to read.
                if (typeGroup == 14)
                {
                    // For each amount the IIF takes the VisitGroup column when the doctor's
                    // VisitGroup key finds a row (V.ID not null). Otherwise it falls back to the
                    // Doctor row's own column, so a visit group overrides every listed amount at
                    // once.
                    query = string.Format(
                        @"SELECT D.PC,
	                    IIF(V.ID IS NULL,D.NirooVisitTotal,V.NirooVisitTotal) AS NirooVisitTotal,
	                    IIF(V.ID IS NULL,D.NirooVisitFranshiz,V.NirooVisitFranshiz) AS NirooVisitFranshiz,
	                    IIF(V.ID IS NULL,D.NirooVisitInsShare,V.NirooVisitInsShare) AS NirooVisitInsShare,

	                    IIF(V.ID IS NULL,D.NirooSoldierVisitTotal,V.NirooSoldierVisitTotal) AS NirooSoldierVisitTotal,
	                    IIF(V.ID IS NULL,D.NirooSoldierVisitFranshiz,V.NirooSoldierVisitFranshiz) AS NirooSoldierVisitFranshiz,
	                    IIF(V.ID IS NULL,D.SoldierVisitInsShare,V.SoldierVisitInsShare) AS SoldierVisitInsShare,

	                    IIF(V.ID IS NULL,D.NirooJanbazVisitTotal,V.NirooJanbazVisitTotal) AS NirooJanbazVisitTotal,
	                    IIF(V.ID IS NULL,D.NirooJanbazVisitFranshiz,V.NirooJanbazVisitFranshiz) AS NirooJanbazVisitFranshiz,
	                    IIF(V.ID IS NULL,D.JanbazVisitInsShare,V.JanbazVisitInsShare) AS JanbazVisitInsShare,

	                    IIF(V.ID IS NULL,D.TaminVisitTotal,V.TaminVisitTotal) AS TaminVisitTotal,
	                    IIF(V.ID IS NULL,D.TaminVisitFranshiz,V.TaminVisitFranshiz) AS TaminVisitFranshiz,

	                    IIF(V.ID IS NULL,D.KhadamatVisitTotal,V.KhadamatVisitTotal) AS KhadamatVisitTotal,
	                    IIF(V.ID IS NULL,D.KhadamatVisitFranshiz,V.KhadamatVisitFranshiz) AS KhadamatVisitFranshiz,
	                    IIF(V.ID IS NULL,D.SalamatVisitInsShare,V.SalamatVisitInsShare) AS SalamatVisitInsShare,

	                    IIF(V.ID IS NULL,D.KomitehVisitTotal,V.KomitehVisitTotal) AS KomitehVisitTotal,
	                    IIF(V.ID IS NULL,D.KomitehVisitFranshiz,V.KomitehVisitFranshiz) AS KomitehVisitFranshiz,
	                    
	                    IIF(V.ID IS NULL,D.KomitehReferVisitTotal,V.KomitehReferVisitTotal) AS KomitehReferVisitTotal,
	                    IIF(V.ID IS NULL,D.KomitehReferVisitFranshiz,V.KomitehReferVisitFranshiz) AS KomitehReferVisitFranshiz,

	                    IIF(V.ID IS NULL,D.NaftVisitTotal,V.NaftVisitTotal) AS NaftVisitTotal,
	                    IIF(V.ID IS NULL,D.NaftVisitFranshiz,V.NaftVisitFranshiz) AS NaftVisitFranshiz,

                        IIF(V.ID IS NULL,D.NaftRetiredVisitTotal,V.NaftRetiredVisitTotal) AS NaftRetiredVisitTotal,
	                    IIF(V.ID IS NULL,D.NaftRetiredVisitFranshiz,V.NaftRetiredVisitFranshiz) AS NaftRetiredVisitFranshiz
                    FROM Doctor AS D LEFT JOIN VisitGroup V ON D.VisitGroup = V.ID WHERE D.PC={0}", doctorCode);
                    if (!MedicalVars.DataConnection.ExecuteQuery(query, out DataRow priceRow))
                    {
                        ParizMessage.ShowOkMessage("خطای شماره 325", ParizMessageIcon.Error, "Error 325");
                        return false;
                    }

                    // When no Doctor row matches doctorCode, insuranceShare stays 0 rather than
                    // -1. All three amounts come out zero and the method still returns true.
                    if (priceRow != null)
                    {
                        insuranceShare = -1;
                        // CheckFieldPrice and the lookups below prepend this value to every column
                        // name. Because it is empty, the names are used exactly as written.
                        string fieldPrefix = "";
                        switch (insuranceCode)
                        {
                            case 106:
                            case 107:
                            case 108:
                                break;
                            case 104:
                                if(isNirooStaffMedicalPlan)
                                {
                                    if(serviceCode == "90000" ||  // ویزیت عمومی پزشک عمومی کارکنان
                                       serviceCode == "90001" ||  // ویزیت عمومی پزشک متخصص کارکنان
                                       serviceCode == "90002")    // ویزیت عمومی پزشک فوق تخصص کارکنان
                                    {
                                        totalCost = 118000;
                                        patientShare = 35400;
                                    }
                                    else  // جراحی با هر تخصص
                                    {
                                        totalCost = 111000;
                                        patientShare = 33300;
                                    }
                                    break;
                                }

                                // Only the total and franchise columns are checked for null. The
                                // InsShare column read at 138 is not in the list, and a null there
                                // makes the int cast throw into the outer catch.
                                if (!CheckFieldPrice(priceRow, fieldPrefix, new[]
                                    {"NirooJanbazVisitTotal", "NirooSoldierVisitTotal", "NirooVisitTotal", 
                                    "NirooJanbazVisitFranshiz", "NirooSoldierVisitFranshiz", "NirooVisitFranshiz"})) return false;
                                // NirooJanbaz takes precedence over NirooSoldier, which takes
                                // precedence over the plain Niroo columns. The (int) casts unbox
                                // directly, so these columns must come back as Int32 values.
                                totalCost = (int) priceRow[fieldPrefix +
                                                           (isJanbaz ? "NirooJanbazVisitTotal" : isSoldier ? "NirooSoldierVisitTotal" : "NirooVisitTotal" )];
                                patientShare = (int) priceRow[fieldPrefix +
                                                              (isJanbaz ? "NirooJanbazVisitFranshiz" : isSoldier ? "NirooSoldierVisitFranshiz" : "NirooVisitFranshiz" )];
                                insuranceShare = (int)priceRow[fieldPrefix +
                                                          (isJanbaz ? "JanbazVisitInsShare" : isSoldier ? "SoldierVisitInsShare" : "NirooVisitInsShare")];
                                break;
                            case 105:
                                // Sub-insurer 1058 reads the Komiteh columns and leaves the
                                // insurer share to be derived. Every other 105 code reads the
                                // Khadamat amounts together with SalamatVisitInsShare.
                                if (subInsuranceCode == 1058)  // نهاجا
                                {
                                    if (!CheckFieldPrice(priceRow, fieldPrefix, new[] {"KomitehReferVisitTotal", 
                                        "KomitehVisitTotal",
                                        "KomitehReferVisitFranshiz", "KomitehVisitFranshiz"})) return false;
                                    totalCost = (int)priceRow[fieldPrefix +
                                                              (isRefer ? "KomitehReferVisitTotal" : "KomitehVisitTotal")];
                                    patientShare = (int)priceRow[fieldPrefix +
                                                                 (isRefer ? "KomitehReferVisitFranshiz" : "KomitehVisitFranshiz")];
                                }
                                else
                                {
                                    if (!CheckFieldPrice(priceRow, fieldPrefix, new[] { "KhadamatVisitTotal", "KhadamatVisitFranshiz" })) return false;
                                    totalCost = (int) priceRow[fieldPrefix + "KhadamatVisitTotal"];
                                    patientShare = (int) priceRow[fieldPrefix + "KhadamatVisitFranshiz"];
                                    insuranceShare = (int)priceRow[fieldPrefix + "SalamatVisitInsShare"];
                                }

                                break;
                            case 103:
                                if (!CheckFieldPrice(priceRow, fieldPrefix,
                                    new[] {"TaminVisitTotal", "TaminVisitFranshiz"}))
                                    return false;
                                totalCost = (int) priceRow[fieldPrefix + "TaminVisitTotal"];
                                patientShare = (int) priceRow[fieldPrefix + "TaminVisitFranshiz"];
                                break;
                            // Group 109 chooses the refer or the normal Komiteh amounts using the
                            // KomitehRefer flag.
                            case 109:
                                if (!CheckFieldPrice(priceRow, fieldPrefix, new[]
                                        {"KomitehReferVisitTotal", "KomitehVisitTotal",
                                            "KomitehReferVisitFranshiz", "KomitehVisitFranshiz"}))
                                    return false;
                                totalCost = (int) priceRow[fieldPrefix +
                                                           (isRefer ? "KomitehReferVisitTotal" : "KomitehVisitTotal")];
                                patientShare = (int) priceRow[fieldPrefix +
                                                              (isRefer ? "KomitehReferVisitFranshiz" : "KomitehVisitFranshiz")];
                                break;
                            // Sub-insurer 2012 reads the NaftRetired columns. Every other 201 code
                            // reads the Naft columns.
                            case 201:
                                if (subInsuranceCode == 2012) // بازنشسته نفت
                                {
                                    if (!CheckFieldPrice(priceRow, fieldPrefix, new[] { "NaftRetiredVisitTotal", "NaftRetiredVisitFranshiz" })) return false;
                                    totalCost = (int)priceRow[fieldPrefix +
                                                    (isRefer ? "NaftRetiredVisitTotal" : "NaftRetiredVisitTotal")];
                                    patientShare = (int)priceRow[fieldPrefix +
                                                                    (isRefer ? "NaftRetiredVisitFranshiz" : "NaftRetiredVisitFranshiz")];
                                }
                                else
                                {
                                    if (!CheckFieldPrice(priceRow, fieldPrefix, new[] { "NaftVisitTotal", "NaftVisitFranshiz" })) return false;
                                    totalCost = (int)priceRow[fieldPrefix +
                                                                (isRefer ? "NaftVisitTotal" : "NaftVisitTotal")];
                                    patientShare = (int)priceRow[fieldPrefix +
                                                                    (isRefer ? "NaftVisitFranshiz" : "NaftVisitFranshiz")];
                                }
                                break;
                        }
                    }

                    // Worked example: with total 500000 and patient share 150000 still at the -1
                    // sentinel, the insurer share becomes 350000.
                    if (insuranceShare < 0)
                        insuranceShare = totalCost - patientShare;
                }
                else
                {
                    // Null Janbaz columns count as 0. A JanbazTotalCost of 0 therefore never
                    // triggers the override below.
                    int janbazTotalCost = serviceRow.IsNull("JanbazTotalCost") ? 0 : Convert.ToInt32(serviceRow["JanbazTotalCost"]);
                    janbazPatientShare = serviceRow.IsNull("JanbazPatientShare") ? 0 : Convert.ToInt32(serviceRow["JanbazPatientShare"]);
                    // The override applies only for group 104 with NirooJanbaz and a positive
                    // Janbaz total. For example, a JanbazTotalCost of 400000 and a
                    // JanbazPatientShare of 40000 give an insurer share of 360000. This Janbaz
                    // patient share is also what keeps the final rule at 346 from clearing the
                    // patient share.
                    if (insuranceCode == 104 & isJanbaz && janbazTotalCost > 0)
                    {
                        totalCost = janbazTotalCost;
                        insuranceShare = janbazTotalCost - janbazPatientShare;
                        patientShare = janbazPatientShare;
                    }
                    else
                    {
                        // Group 201 ignores the flat sprice and franshizM columns and takes only
                        // TbInsurerExceptions. A missing row, or null columns, leave the amounts
                        // at 0, which sends the service into the coefficient calculation at 237.
                        if (insuranceCode == 201)
                        {
                            // Single quotes in the service code are doubled so the value stays
                            // inside the SQL string literal.
                            query = string.Format("select TotalCost, PatientShare from TbInsurerExceptions where InsCode=201 AND ServiceCode='{0}'", serviceCode.Replace("'", "''"));
                            DataRow exceptionRow;
                            if (!MedicalVars.DataConnection.ExecuteQuery(query, out exceptionRow))
                            {
                                ParizMessage.ShowOkMessage("خطای شماره 244", ParizMessageIcon.Error, "Error 244");
                                return false;
                            }
                            if (exceptionRow != null)
                            {
                                if (!exceptionRow.IsNull("TotalCost"))
                                    totalCost = Convert.ToInt32(exceptionRow["TotalCost"]);
                                if (!exceptionRow.IsNull("PatientShare"))
                                    patientShare = Convert.ToInt32(exceptionRow["PatientShare"]);
                            }
                        }
                        else
                        {
                            // Other groups take the service's flat price and franchise, with nulls
                            // read as 0.
                            totalCost = serviceRow.IsNull("sprice") ? 0 : Convert.ToInt32(serviceRow["sprice"]);
                            patientShare = serviceRow.IsNull("franshizM") ? 0 : Convert.ToInt32(serviceRow["franshizM"]);
                        }

                        // The coefficient calculation runs only when both amounts are 0. If only
                        // one of them is non-zero, the flat values are kept and the else branch at
                        // 334 splits them.
                        if (totalCost == 0 && patientShare == 0)
                        {
                            // The RVU terminology for the prescription date decides which
                            // coefficient columns are read. RVU3 reads prfK and tecK; any other
                            // terminology reads the RVU2 columns.
                            string prf = RVU.RVU.GetRVUTerminology(prescriptionDate) == RVU.RVUTerminology.RVU3
                                ? "prfK"
                                : "prfKRVU2";
                            string tec = RVU.RVU.GetRVUTerminology(prescriptionDate) == RVU.RVUTerminology.RVU3
                                ? "tecK"
                                : "tecKRVU2";
                            double prfK = serviceRow.IsNull(prf) ? 0 : Convert.ToDouble(serviceRow[prf]);
                            double tecK = serviceRow.IsNull(tec) ? 0 : Convert.ToDouble(serviceRow[tec]);
                            // -1 means "no specific rate chosen yet". For group 104, the Niroo
                            // rates apply only when positive. The Janbaz or Soldier rates then
                            // replace them, again only when positive, so a zero configured rate
                            // falls through to a lower level.
                            int prfKValue = -1;
                            int tecKValue = -1;
                            if (insuranceCode == 104)
                            {
                                if (KValue.NirooProfessionalK > 0) prfKValue = KValue.NirooProfessionalK;
                                if (KValue.NirooTechnicalK > 0) tecKValue = KValue.NirooTechnicalK;
                                if (isJanbaz)
                                {
                                    if (KValue.JanbazProfessionalK > 0) prfKValue = KValue.JanbazProfessionalK;
                                    if (KValue.JanbazTechnicalK > 0) tecKValue = KValue.JanbazTechnicalK;
                                }
                                else if (isSoldier)
                                {
                                    if (KValue.SoldierProfessionalK > 0) prfKValue = KValue.SoldierProfessionalK;
                                    if (KValue.SoldierTechnicalK > 0) tecKValue = KValue.SoldierTechnicalK;
                                }
                            }

                            // The Charp rates apply only when neither rate was set by the 104
                            // rules above. Whatever is still -1 then takes the general
                            // ProfessionalK or TechnicalK.
                            bool isCharp = !serviceRow.IsNull("sharp") && Convert.ToBoolean(serviceRow["sharp"]);
                            if (isCharp && prfKValue == -1 && tecKValue == -1)
                            {
                                prfKValue = KValue.CharpProfessionalK;
                                tecKValue = KValue.CharpTechnicalK;
                            }

                            if (prfKValue == -1) prfKValue = KValue.ProfessionalK;
                            if (tecKValue == -1) tecKValue = KValue.TechnicalK;

                            // For groups other than 104, totalCost is first priced at the
                            // government rates. The complement is the chosen rates' price minus
                            // that government price. It is added to both the patient share and the
                            // total, so the patient pays the whole difference. Example with prfK
                            // 2, tecK 3, government rates 100 and 50, and chosen rates 150 and 60:
                            // the government price is 350, the chosen price is 480 and the
                            // complement is 130. At 30% the patient share is 105 + 130 = 235, the
                            // total is 480 and the insurer share is 245.
                            int patientShareComplement = 0;
                            if (insuranceCode == 104)
                            {
                                totalCost = (int) Math.Round(prfK * prfKValue + tecK * tecKValue, 0);
                            }
                            else
                            // در قرارداد بیمه شخص ثالث قیمتهای دولتی ملاک عمل قرار می گیرد و در صورتی که قرارداد باشد قیمت قرارداد ملاک است
                            {
                                totalCost = (int) Math.Round(prfK * KValue.GovernmentProfessionalK + tecK * KValue.GovernmentTechnicalK, 0);
                                patientShareComplement = (int) Math.Round(prfK * prfKValue + tecK * tecKValue, 0) -
                                                         totalCost;
                            }

                            // تعرفه هزینه برائت در صورت زيکن کردن خدمت بصورت قبل محاسبه می شود.
                            if (insuranceCode == 104 && Parameters.NirooLowWeakCalc)
                            {
                                // Under NirooLowWeakCalc, group 104 bases the patient percent on
                                // the government-rate price, while totalCost stays at the Niroo
                                // rates. For 104 the complement is always 0. For example, a
                                // government price of 350 at 30% gives a patient share of 105,
                                // even if totalCost is 480.
                                int governmentTotalCost = (int)Math.Round(prfK * KValue.GovernmentProfessionalK + tecK * KValue.GovernmentTechnicalK, 0);
                                patientShare = (int) Math.Round(governmentTotalCost * 0.01 *
                                                                GlobalTasks.GetPatientPercent(subInsuranceCode, typeGroup),
                                                    0) + patientShareComplement;
                            }
                            else
                            {
                                // Otherwise the percent applies to totalCost, which for groups
                                // other than 104 is the government-rate price. The complement is
                                // then added on top.
                                patientShare = (int) Math.Round(totalCost * 0.01 *
                                                                GlobalTasks.GetPatientPercent(subInsuranceCode, typeGroup),
                                                    0) + patientShareComplement;
                            }

                            // هزینه تکمیلی برائت پس از محاسبه هزینه برائت این مورد اضافه می شود
                            totalCost = totalCost + patientShareComplement;
                            // The patient share is cleared before the insurer share is derived, so
                            // a NirooJanbaz insurer covers the full total.
                            if (isJanbaz)
                                patientShare = 0;
                            insuranceShare = totalCost - patientShare;


                            // Doctors in lstDoctor2K get an extra K2 amount, except for gid 25
                            // services. This amount is the professional part priced a second time.
                            // Example: prfK 2 at rate 150 gives k2InsuranceValue 300. A K2 insurer
                            // percent of 80 gives k2PatientValue 240, and when the insurer group's
                            // flag is set, the difference of 60 is added to the patient share.
                            int k2InsuranceValue = 0;
                            if (typeGroup != 25 &&
                                lstDoctor2K.Contains(doctorCode))
                            {
                                k2InsuranceValue = (int)Math.Round(prfK * prfKValue, 0);
                                int k2PatientValue = (int) Math.Round(GlobalTasks.GetK2InsurancePercent(subInsuranceCode, typeGroup) * 0.01 * prfK * prfKValue, 0);

                                if ((insuranceCode == 105 && Parameters.SalamatCalcK2PatientShare) ||
                                    ((insuranceCode == 103 && Parameters.TaminCalcK2PatientShare) ||
                                    (insuranceCode == 104 && Parameters.NirooCalcK2PatientShare)))
                                    patientShare = patientShare + (k2InsuranceValue - k2PatientValue);

                                // For NirooJanbaz under CalcReductionK2OnSum, any patient share
                                // left over is moved into k2PatientValue. The insurer then absorbs
                                // it, and the patient pays nothing.
                                if (insuranceCode == 104 && Parameters.NirooCalcK2PatientShare &&
                                    isJanbaz && Parameters.CalcReductionK2OnSum && patientShare > 0)
                                {
                                    k2PatientValue = k2PatientValue + patientShare;
                                    patientShare = 0;
                                }

                                // Under CalcReductionK2OnSum the total grows by the full K2
                                // amount; otherwise it grows by the insurer portion. The insurer
                                // share always grows by k2PatientValue. With the numbers above and
                                // CalcReductionK2OnSum set, the total rises by 300, the insurer
                                // share by 240 and the patient share by 60.
                                totalCost = totalCost +
                                    (Parameters.CalcReductionK2OnSum ? k2InsuranceValue : k2PatientValue);
                                insuranceShare = insuranceShare + k2PatientValue;
                            }
                        }
                        else
                        {
                            // This is the flat-price split. TaminSpecial or NirooJanbaz make the
                            // insurer pay the full total.
                            insuranceShare = totalCost - patientShare;
                            if (isSpecial || isJanbaz)
                            {
                                insuranceShare = totalCost;
                                patientShare = 0;
                            }
                        }
                    }
                }

                // These are final overrides on the patient share alone. TaminSpecial always clears
                // it. NirooJanbaz clears it unless a positive JanbazPatientShare was read on the
                // non-visit path.
                if (isSpecial || (isJanbaz && janbazPatientShare == 0))
                    patientShare = 0;

                // Each amount is scaled on its own, and the int cast truncates toward zero.
                // Scaling happens before the count multiply, so truncation is per unit. For
                // example, 235 at 50% becomes 117, and with serviceCount 3 the result is 351, not
                // 352.
                totalCost = (int) (totalCost * (calcPercent / 100.0));
                patientShare = (int) (patientShare * (calcPercent / 100.0));
                insuranceShare = (int) (insuranceShare * (calcPercent / 100.0));

                // Add service counts
                totalCost = totalCost * serviceCount;
                patientShare = patientShare * serviceCount;
                insuranceShare = insuranceShare * serviceCount;

                // KomitehDual zeroes all amounts after the whole calculation but still returns
                // true, with serviceCode set.
                if (isDual)
                {
                    totalCost = patientShare = insuranceShare = 0;
                }

                return true;
            }
            catch (Exception ex)
            {
                // Any exception inside the try is logged and shown as Error 586, and the method
                // returns false. The out values keep whatever was assigned before the throw.
                Error.SaveToFile(ex, "Error 586");
                ParizMessage.ShowOkMessage("خطای شماره 586", ParizMessageIcon.Error, "Error 586");
                return false;
            }
        }

        //کد اختصاصی سال 1400 - بعد از تصمیم کارگروه در تهران
        private static bool GetServicePriceAdv(ref DatabaseConnection con, bool isInsertMode, int subInsuranceCode,
            int doctorCode, List<EPriceCondition> lstPriceCondition,
            int serviceID, int serviceCount, List<int> lstDoctor2K,
            out int totalCost, out int patientShare, out int insuranceShare, out string serviceCode,
            string prescriptionDate, int calcPercent, UpdatePrice.CalculateYear calcYear)
        {
            totalCost = patientShare = insuranceShare = 0;
            serviceCode = "";
            string calcYearVersion;
            // The year text is the CalcYear value used in every table query. Any other enum value
            // throws here, outside the try. That exception reaches whoever called GetServicePrice,
            // not the Error 586 handler.
            switch (calcYear)
            {
                case UpdatePrice.CalculateYear.Year1400:
                    calcYearVersion = "1400";
                    break;
                case UpdatePrice.CalculateYear.Year1401:
                    calcYearVersion = "1401";
                    break;
                case UpdatePrice.CalculateYear.Year1402:
                    calcYearVersion = "1402";
                    break;
                default:
                    throw new Exception("Price not found!");
            }

            // The EPresc filter in the base-cost queries follows KValue.EPresc, but Year1402 and
            // any later enum value force it on. The check compares the enums' integer values, so
            // it depends on their declared order.
            bool isPrescriptionActive = KValue.EPresc;
            if((int)calcYear >= (int)UpdatePrice.CalculateYear.Year1402)
            {
                isPrescriptionActive = true;
            }
            try
            {
                if (calcPercent == 0) calcPercent = 100;
                var isJanbaz = lstPriceCondition.Contains(EPriceCondition.NirooJanbaz);
                var isSoldier = lstPriceCondition.Contains(EPriceCondition.NirooSoldier);
                var isRefer = lstPriceCondition.Contains(EPriceCondition.KomitehRefer);
                var isSpecial = lstPriceCondition.Contains(EPriceCondition.TaminSpecial);
                var isDual = lstPriceCondition.Contains(EPriceCondition.KomitehDual);
                var isNirooStaffMedicalPlan = lstPriceCondition.Contains(EPriceCondition.NirooStaffMedicalPlan);
                // Under7Year picks visit-cost rows marked 1 when set and rows marked 0 otherwise.
                // Rows marked -1 match either way.
                var isUnder7Year = lstPriceCondition.Contains(EPriceCondition.Under7Year);

                // Sub-insurer 2013 is handled as NirooJanbaz for the rest of the method. That
                // changes the condition codes, the zeroed patient shares and the final override at
                // 864.
                if (subInsuranceCode == 2013) // شرکت سهامی نفت
                {
                    isJanbaz = true;
                }

                var query = string.Format(
                    @"select * from ServiceDetail2 where sid={0} and (gid=14 or {1})", serviceID,
                    RVU.RVU.GetServiceWhere(prescriptionDate));
                // When optometry is set, the gid and RVU filter is dropped, so any ServiceDetail2
                // row with this sid is priced.
                if (MedicalVars.optometry)
                    query = string.Format(
                    @"select * from ServiceDetail2 where sid={0}", serviceID);
                if (!(MedicalVars.DataConnection.ExecuteQuery(query, out DataRow serviceRow)))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 164", ParizMessageIcon.Error, "Error 164");
                    return false;
                }

                if (serviceRow == null)
                    return true;

                serviceCode = (string) serviceRow["scode"];
                int typeGroup = Convert.ToInt32(serviceRow["gid"]);
                int insuranceCode = int.Parse(subInsuranceCode.ToString().Substring(0, 3));

                int janbazPatientShare = 0;
                // The price type selects the TbBaseVisitCost and TbKValueAdv rows. Group 104 with
                // NirooJanbaz switches to the Private rows when CalcJanbazWithPrivateContract is
                // set.
                UpdatePrice.VisitPriceType priceType = KValue.PriceType;
                if(insuranceCode == 104 && isJanbaz && Parameters.CalcJanbazWithPrivateContract)
                {
                    priceType = UpdatePrice.VisitPriceType.Private;
                }

                // For visit services, a per-degree exception price is tried first, then the base
                // visit cost, and then uplift and share adjustments are applied to base prices
                // only.
                if (typeGroup == 14)
                {
                    // The condition code keys the exception tables. An exact code of 104 becomes
                    // 1042 for NirooJanbaz or 1043 for NirooSoldier. Any 105x code collapses to
                    // 105, so 1051 becomes 105. Every other code, including 1041, is used as it
                    // is.
                    int prescriptionConditionCode = subInsuranceCode;
                    if(subInsuranceCode == 104)
                    {
                        if (isJanbaz)
                        {
                            prescriptionConditionCode = 1042;
                        }
                        else if (isSoldier)
                        {
                            prescriptionConditionCode = 1043;
                        }
                    }
                    else if(subInsuranceCode.ToString().Substring(0,3) == "105")
                    {
                        prescriptionConditionCode = int.Parse(subInsuranceCode.ToString().Substring(0, 3));
                    }

                    // Exception rows match on the doctor's DegreeCode and the condition code. When
                    // several rows match, the first row returned is used.
                    query = string.Format(@"select E.TotalCost,E.InsShare,E.PatientShare from Doctor AS D inner join TbVisitCostException AS E on D.DegreeCode=E.DegreeCode 
                    where D.PC={0} and E.SubInsCode={1} and Under7Year in (-1,{2})", doctorCode, prescriptionConditionCode,isUnder7Year?1:0);
                    if (!MedicalVars.DataConnection.ExecuteQuery(query, out DataTable priceRow))
                    {
                        ParizMessage.ShowOkMessage("خطای شماره 325", ParizMessageIcon.Error, "Error 325");
                        return false;
                    }

                    // baseDegree stays 0 unless the base-cost row sets it. Only a value of 10
                    // triggers the 15% uplifts below.
                    int baseDegree = 0;
                    bool isExceptionPrice = false;
                    int patientPercent = GlobalTasks.GetPatientPercent(subInsuranceCode, typeGroup);
                    // An exception row supplies all three amounts as final values.
                    // isExceptionPrice makes the adjustments at 530 skip them.
                    if (priceRow.Rows.Count > 0)
                    {
                        DataRow dataRow = priceRow.Rows[0];
                        totalCost = Convert.ToInt32(dataRow["TotalCost"]);
                        insuranceShare = Convert.ToInt32(dataRow["InsShare"]);
                        patientShare = Convert.ToInt32(dataRow["PatientShare"]);
                        isExceptionPrice = true;
                    }
                    else
                    {
                        // The IIF makes base degree 10 read the degree-1 cost row while keeping 10
                        // in BaseDegreeCode, and the 1.15 factors below apply the uplift. For
                        // example, a degree-1 cost of 1000000 becomes 1150000. Rows with K2 = -1
                        // match any doctor; other rows must equal the degree's K2.
                        query = string.Format(@"select C.TotalCost,C.InsShare,C.PatientShare,Deg.BaseDegreeCode,C.TotalCostMilitaryPrivate from (Doctor AS D inner join TbDegree AS Deg on D.DegreeCode=Deg.DegreeCode) 
                        inner join TbBaseVisitCost C on C.BaseDegreeCode=IIF(Deg.BaseDegreeCode=10,1,Deg.BaseDegreeCode)
                        where C.CalcYear={4} AND D.PC={0} AND C.PriceTypeCode={1} and (Deg.K2=C.K2 OR C.K2=-1) and C.Under7Year in (-1,{2}) and C.EPresc={3}",
                        doctorCode, (int)priceType, isUnder7Year?1:0, isPrescriptionActive?1:0, calcYearVersion);
                        if (!MedicalVars.DataConnection.ExecuteQuery(query, out priceRow))
                        {
                            ParizMessage.ShowOkMessage("خطای شماره 325", ParizMessageIcon.Error, "Error 325");
                            return false;
                        }
                        if (priceRow.Rows.Count > 0)
                        {
                            DataRow dataRow = priceRow.Rows[0];
                            totalCost = Convert.ToInt32(dataRow["TotalCost"]);
                            insuranceShare = Convert.ToInt32(dataRow["InsShare"]);
                            patientShare = Convert.ToInt32(dataRow["PatientShare"]);
                            baseDegree = Convert.ToInt32(dataRow["BaseDegreeCode"]);
                            // For group 104 on Private rows with VisitNirooDoc13 set, a non-null
                            // TotalCostMilitaryPrivate replaces the total, with a fixed 30%
                            // patient share or 0 for NirooJanbaz. For example, 1200000 gives a
                            // patient share of 360000 and an insurer share of 840000. Marking it
                            // as an exception price skips the 1.15 uplift.
                            if (insuranceCode == 104 && priceType == UpdatePrice.VisitPriceType.Private && Parameters.VisitNirooDoc13 && !dataRow.IsNull("TotalCostMilitaryPrivate"))
                            {
                                totalCost = Convert.ToInt32(dataRow["TotalCostMilitaryPrivate"]);
                                if (isJanbaz)
                                {
                                    patientShare = 0;
                                }
                                else
                                {
                                    patientShare = (int)Math.Round(totalCost * 0.30);
                                }
                                insuranceShare = totalCost - patientShare;
                                isExceptionPrice = true;
                            }
                            else if(insuranceCode >= 201)
                            {
                                // Groups 201 and above recompute the patient share from their
                                // percent and skip the adjustments below. For example, 800000 at
                                // 10% gives 80000 to the patient and 720000 to the insurer.
                                patientShare = (int) Math.Round(totalCost * patientPercent * 0.01);
                                insuranceShare = totalCost - patientShare;
                                isExceptionPrice = true;
                            }
                        }
                        else
                        {
                            // When no base cost row exists, a message is shown and the Year1401
                            // price-list form is opened modally. The method then returns false, so
                            // no price is produced even after the form is edited.
                            ParizMessage.ShowOkMessage("رده علمی پزشک مشخص نشده است", ParizMessageIcon.Error, "Error 218");
                            (new OtherForms.frmPriceListAdv(UpdatePrice.CalculateYear.Year1401)).ShowDialog();
                            return false;
                        }
                    }

                    // From here on, only base visit costs are changed. The main case is the 15%
                    // uplift for base degree 10 and how it is split between patient and insurer.
                    if (!isExceptionPrice)
                    {
                        if (insuranceCode == 104)
                        {
                            // A NirooJanbaz visit gets the uplift first, and then the insurer pays
                            // the whole total.
                            if (isJanbaz)
                            {
                                if(baseDegree == 10)
                                {
                                    totalCost = (int)Math.Round(totalCost * 1.15);
                                }
                                insuranceShare = totalCost;
                                patientShare = 0;
                            }
                            else
                            {
                                // With CompleteContractForNiroo on non-government rows, the
                                // patient pays 30% of the pre-uplift cost, and the uplift falls
                                // entirely to the insurer. For example, 1000000 gives a patient
                                // share of 300000; at base degree 10 the total is 1150000 and the
                                // insurer share is 850000.
                                if (Parameters.CompleteContractForNiroo && (int)priceType != (int)UpdatePrice.VisitPriceType.Government)
                                {
                                    patientShare = (int)Math.Round(totalCost * 0.30);
                                    if (baseDegree == 10)
                                    {
                                        totalCost = (int)Math.Round(totalCost * 1.15);
                                    }
                                    insuranceShare = totalCost - patientShare;
                                }
                                else
                                {
                                    // Under NirooLowWeakCalc, the table's patient share is kept
                                    // when the percent is exactly 30. Otherwise the patient share
                                    // is the percent of the government-row cost.
                                    if (Parameters.NirooLowWeakCalc)
                                    {
                                        if(patientPercent != 30)
                                        {
                                            // On non-government rows, the government cost is
                                            // queried again by the doctor's degree. If no row is
                                            // found, the current row's cost serves as the
                                            // government cost.
                                            int governmentTotalCost = totalCost;
                                            if ((int)priceType != (int)UpdatePrice.VisitPriceType.Government)
                                            {

                                                query = string.Format(@"select C.TotalCost,C.InsShare,C.PatientShare from (Doctor AS D inner join TbDegree AS Deg on D.DegreeCode=Deg.DegreeCode) 
                                inner join TbBaseVisitCost C on Deg.BaseDegreeCode=C.BaseDegreeCode
                                where C.CalcYear={4} AND D.PC={0} AND C.PriceTypeCode={1} and (Deg.K2=C.K2 OR C.K2=-1) and C.Under7Year in (-1,{2}) and C.EPresc={3}",
                                                doctorCode, (int)UpdatePrice.VisitPriceType.Government, isUnder7Year ? 1 : 0, isPrescriptionActive ? 1 : 0, calcYearVersion);
                                                if (!MedicalVars.DataConnection.ExecuteQuery(query, out priceRow))
                                                {
                                                    ParizMessage.ShowOkMessage("خطای شماره 325", ParizMessageIcon.Error, "Error 325");
                                                    return false;
                                                }
                                                if (priceRow.Rows.Count > 0)
                                                {
                                                    governmentTotalCost = Convert.ToInt32(priceRow.Rows[0]["TotalCost"]);
                                                }
                                            }
                                            // For example, a government cost of 900000 at a
                                            // percent of 10 gives a patient share of 90000, even
                                            // when the private total is higher.
                                            patientShare = (int)Math.Round(governmentTotalCost * patientPercent * 0.01);
                                        }
                                        if (baseDegree == 10)
                                        {
                                            totalCost = (int)Math.Round(totalCost * 1.15);
                                        }
                                        insuranceShare = totalCost - patientShare;
                                    }
                                    else
                                    {
                                        // Without NirooLowWeakCalc, the table's patient share
                                        // stands, and any uplift is added to the insurer share
                                        // alone.
                                        if (baseDegree == 10)
                                        {
                                            totalCost = (int)Math.Round(totalCost * 1.15);
                                            insuranceShare = totalCost - patientShare;
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Other insurers scale all three amounts by 1.15, each rounded
                            // separately. For example, 1000000, 700000 and 300000 become 1150000,
                            // 805000 and 345000.
                            if (baseDegree == 10)
                            {
                                totalCost = (int)Math.Round(totalCost * 1.15);
                                insuranceShare = (int)Math.Round(insuranceShare * 1.15);
                                patientShare = (int)Math.Round(patientShare * 1.15);
                            }
                        }
                    }

                }
                else
                {


                    // Non-visit services use the same condition-code mapping as visits, in order
                    // to key TbMedicalCostException.
                    int prescriptionConditionCode = subInsuranceCode;
                    if(subInsuranceCode == 104)
                    {
                        if (isJanbaz)
                        {
                            prescriptionConditionCode = 1042;
                        }
                        else if (isSoldier)
                        {
                            prescriptionConditionCode = 1043;
                        }
                    }
                    else if(subInsuranceCode.ToString().Substring(0,3) == "105")
                    {
                        prescriptionConditionCode = int.Parse(subInsuranceCode.ToString().Substring(0, 3));
                    }

                    // An exception row with a null column reads that column as 0. When such a row
                    // has no total and no patient share, the service falls back to the calculation
                    // at 646.
                    query = string.Format(@"select TotalCost, PatientShare, InsShare from TbMedicalCostException where SubInsCode={0} AND ServiceCode='{1}'",
                        prescriptionConditionCode, serviceCode.Replace("'", "''"));
                    // Rows with K2 = 0 always match. Beyond those, rows with K2 = 2 match for
                    // doctors in lstDoctor2K on services other than gid 25, and rows with K2 = 1
                    // match otherwise.
                    query += string.Format(" AND K2 IN (0,{0})", typeGroup != 25 && lstDoctor2K.Contains(doctorCode) ? 2 : 1);
                    if (!MedicalVars.DataConnection.ExecuteQuery(query, out DataTable exceptionPriceTable))
                    {
                        ParizMessage.ShowOkMessage("خطای شماره 244", ParizMessageIcon.Error, "Error 244");
                        return false;
                    }
                    if (exceptionPriceTable.Rows.Count > 0)
                    {
                        DataRow exceptionPriceRow = exceptionPriceTable.Rows[0];
                        totalCost = exceptionPriceRow.IsNull("TotalCost") ? 0 : Convert.ToInt32(exceptionPriceRow["TotalCost"]);
                        patientShare = exceptionPriceRow.IsNull("PatientShare") ? 0 : Convert.ToInt32(exceptionPriceRow["PatientShare"]);
                        insuranceShare = exceptionPriceRow.IsNull("InsShare") ? 0 : Convert.ToInt32(exceptionPriceRow["InsShare"]);
                    }

                    // This fallback mirrors the pre-1400 order: Janbaz override, group 201
                    // exceptions, then flat prices, with coefficients last.
                    if (totalCost == 0 && patientShare == 0)
                    {
                        int janbazTotalCost = serviceRow.IsNull("JanbazTotalCost") ? 0 : Convert.ToInt32(serviceRow["JanbazTotalCost"]);
                        janbazPatientShare = serviceRow.IsNull("JanbazPatientShare") ? 0 : Convert.ToInt32(serviceRow["JanbazPatientShare"]);
                        // This is the same Janbaz override as in GetServicePrice, based on the
                        // ServiceDetail2 Janbaz columns.
                        if (insuranceCode == 104 & isJanbaz && janbazTotalCost > 0)
                        {
                            totalCost = janbazTotalCost;
                            insuranceShare = janbazTotalCost - janbazPatientShare;
                            patientShare = janbazPatientShare;
                        }
                        else
                        {
                            // Group 201 reads TbInsurerExceptions only. Null columns or a missing
                            // row leave zeros, which lead on to the coefficient calculation.
                            if (insuranceCode == 201)
                            {
                                query = string.Format("select TotalCost, PatientShare from TbInsurerExceptions where InsCode=201 AND ServiceCode='{0}'", serviceCode.Replace("'", "''"));
                                if (!MedicalVars.DataConnection.ExecuteQuery(query, out DataRow exceptionRow))
                                {
                                    ParizMessage.ShowOkMessage("خطای شماره 244", ParizMessageIcon.Error, "Error 244");
                                    return false;
                                }
                                if (exceptionRow != null)
                                {
                                    if (!exceptionRow.IsNull("TotalCost"))
                                        totalCost = Convert.ToInt32(exceptionRow["TotalCost"]);
                                    if (!exceptionRow.IsNull("PatientShare"))
                                        patientShare = Convert.ToInt32(exceptionRow["PatientShare"]);
                                }
                            }
                            else
                            {
                                totalCost = serviceRow.IsNull("sprice") ? 0 : Convert.ToInt32(serviceRow["sprice"]);
                                patientShare = serviceRow.IsNull("franshizM") ? 0 : Convert.ToInt32(serviceRow["franshizM"]);
                            }

                            if (totalCost > 0)
                            {
                                int insurerPercentToCalcPatientShare = GlobalTasks.GetPatientPercent(subInsuranceCode, typeGroup);
                                patientShare = (int)Math.Round(totalCost * 0.01 *
                                                                insurerPercentToCalcPatientShare, 0);

                            }

                            // The coefficients are priced with TbKValueAdv rates. Each lookup
                            // yields a total rate, an insurer rate and a patient rate. The "13"
                            // set always holds government-type rates, which the patient-share
                            // rules below use as their base.
                            if (totalCost == 0 && patientShare == 0)
                            {
                                string prf = RVU.RVU.GetRVUTerminology(prescriptionDate) == RVU.RVUTerminology.RVU3
                                    ? "prfK"
                                    : "prfKRVU2";
                                string tec = RVU.RVU.GetRVUTerminology(prescriptionDate) == RVU.RVUTerminology.RVU3
                                    ? "tecK"
                                    : "tecKRVU2";
                                double prfK = serviceRow.IsNull(prf) ? 0 : Convert.ToDouble(serviceRow[prf]);
                                double tecK = serviceRow.IsNull(tec) ? 0 : Convert.ToDouble(serviceRow[tec]);

                                // The professional triple is chosen with K2 argument 0 and the
                                // technical one with -1. The technical lookup therefore matches
                                // only rows marked K2 = -1.
                                int totalCostProfessional, insProfessional, patientProfessional;
                                int totalCostCalculable, insCalculable, patientCalculable;
                                int totalCostProfessional13, insProfessional13, patientProfessional13;
                                int totalCostCalculable13, insCalculable13, patientCalculable13;
                                bool isCharp = !serviceRow.IsNull("sharp") && Convert.ToBoolean(serviceRow["sharp"]);
                                // A missing or duplicate K row makes GetKValueAdv return false, and
                                // the price fails instead of pricing that component at zero.
                                if (insuranceCode == 104 && Parameters.CalcPrfGovernment_TecPublicPara)
                                {
                                    // For group 104 under CalcPrfGovernment_TecPublicPara, the
                                    // professional rate comes from government code 1 and the
                                    // technical rate from the Public type. A service code starting
                                    // at '8' or higher uses technical code 5; otherwise it uses 4,
                                    // so "90001" uses 5. An empty service code throws here and is
                                    // caught as Error 586.
                                    if (!GetKValueAdv(calcYearVersion, UpdatePrice.VisitPriceType.Government, 1, 0, out totalCostProfessional, out insProfessional, out patientProfessional))
                                        return false;
                                    int kCode = serviceCode[0] >= '8' ? 5 : 4;
                                    if (!GetKValueAdv(calcYearVersion, UpdatePrice.VisitPriceType.Public, kCode, -1, out totalCostCalculable, out insCalculable, out patientCalculable))
                                        return false;
                                }
                                else if (isCharp)
                                {
                                    // Charp services use professional code 3 and the same 4-or-5
                                    // technical code, all at the current price type.
                                    if (!GetKValueAdv(calcYearVersion, priceType, 3, 0, out totalCostProfessional, out insProfessional, out patientProfessional))
                                        return false;

                                    int kCode = serviceCode[0] >= '8' ? 5 : 4;
                                    if (!GetKValueAdv(calcYearVersion, priceType, kCode, -1, out totalCostCalculable, out insCalculable, out patientCalculable))
                                        return false;
                                }
                                else
                                {
                                    // All other services use codes 1 and 2 at the current price
                                    // type.
                                    if (!GetKValueAdv(calcYearVersion, priceType, 1, 0, out totalCostProfessional, out insProfessional, out patientProfessional))
                                        return false;
                                    if (!GetKValueAdv(calcYearVersion, priceType, 2, -1, out totalCostCalculable, out insCalculable, out patientCalculable))
                                        return false;
                                }

                                // On government rows the government set is simply a copy.
                                // Otherwise the government rows are fetched with the same Charp or
                                // default code choice, which the patient-share rules need.
                                if (priceType == UpdatePrice.VisitPriceType.Government)
                                {
                                    totalCostProfessional13 = totalCostProfessional;
                                    insProfessional13 = insProfessional;
                                    patientProfessional13 = patientProfessional;
                                    totalCostCalculable13 = totalCostCalculable;
                                    insCalculable13 = insCalculable;
                                    patientCalculable13 = patientCalculable;
                                }
                                else
                                {
                                    if (!GetKValueAdv(calcYearVersion, UpdatePrice.VisitPriceType.Government, isCharp ? 3 : 1, 0, out totalCostProfessional13, out insProfessional13, out patientProfessional13))
                                        return false;

                                    int kCode = serviceCode[0] >= '8' ? 5 : 4;
                                    if (!GetKValueAdv(calcYearVersion, UpdatePrice.VisitPriceType.Government, isCharp ? kCode : 2, -1, out totalCostCalculable13, out insCalculable13, out patientCalculable13))
                                        return false;
                                }


                                // در قرارداد بیمه شخص ثالث قیمتهای دولتی ملاک عمل قرار می گیرد و در صورتی که قرارداد باشد قیمت قرارداد ملاک است
                                int patientShareComplement = 0;
                                // For group 104, or on government rows, the total uses the fetched
                                // rates and there is no complement. Otherwise the total is priced
                                // at government rates and the complement holds the contract
                                // surcharge. For example, government 350 against contract 480
                                // gives a complement of 130.
                                if (insuranceCode == 104 || priceType == UpdatePrice.VisitPriceType.Government)
                                {
                                    totalCost = (int)Math.Round(prfK * totalCostProfessional + tecK * totalCostCalculable, 0);
                                }
                                else
                                {
                                    totalCost = (int)Math.Round(prfK * totalCostProfessional13 + tecK * totalCostCalculable13, 0);
                                    patientShareComplement = (int)Math.Round(prfK * totalCostProfessional + tecK * totalCostCalculable, 0) - totalCost;
                                }

                                // تعرفه هزینه برائت در صورت زيکن کردن خدمت بصورت قبل محاسبه می شود.
                                int insurerPercentToCalcPatientShare = GlobalTasks.GetPatientPercent(subInsuranceCode, typeGroup);
                                // در بیمه های شخص ثالث روش محاسبه هزینه برائت روش هزینه های دولتی معتبر است.
                                if (insuranceCode >= 201)
                                {
                                    // Groups 201 and above take the percent of the full contract
                                    // price, complement included. For example, (350 + 130) at 10%
                                    // gives 48.
                                    patientShare = (int)Math.Round((totalCost + patientShareComplement) * 0.01 * insurerPercentToCalcPatientShare, 0);
                                }
                                else if (insuranceCode == 104 && Parameters.NirooLowWeakCalc || insuranceCode != 104)
                                {
                                    // This branch covers every group other than 104, plus 104
                                    // under NirooLowWeakCalc; && binds tighter than || in the
                                    // condition. At exactly 30%, a table patient rate other than
                                    // -1 replaces the percent for that part. The professional and
                                    // technical parts are each rounded. Example: prfK 2 with
                                    // patient rate 30 gives 60, and tecK 3 with rate 50 and
                                    // patient rate -1 gives round(45) = 45, for a total of 105.
                                    if (insurerPercentToCalcPatientShare == 30 && patientProfessional13 != -1)
                                    {
                                        patientShare = (int)Math.Round(prfK * patientProfessional13, 0);
                                    }
                                    else
                                    {
                                        patientShare = (int)Math.Round(prfK * totalCostProfessional13 * 0.01 * insurerPercentToCalcPatientShare, 0);
                                    }

                                    if (insurerPercentToCalcPatientShare == 30 && patientCalculable13 != -1)
                                    {
                                        patientShare = patientShare + (int)Math.Round(tecK * patientCalculable13, 0);
                                    }
                                    else
                                    {
                                        patientShare = patientShare + (int)Math.Round(tecK * totalCostCalculable13 * 0.01 * insurerPercentToCalcPatientShare, 0);
                                    }

                                    // Groups other than 104 pay the whole contract surcharge on
                                    // top. For 104 the complement is always 0 here.
                                    if (insuranceCode != 104)
                                    {
                                        patientShare = patientShare + patientShareComplement;
                                    }
                                }
                                else
                                {
                                    // Group 104 without NirooLowWeakCalc applies the same per-part
                                    // rule to the rates of the current price type instead of the
                                    // government rates.
                                    if(insurerPercentToCalcPatientShare == 30 && patientProfessional != -1)
                                    {
                                        patientShare = (int)Math.Round(prfK * patientProfessional, 0);
                                    }
                                    else
                                    {
                                        patientShare = (int)Math.Round(prfK * totalCostProfessional * 0.01 * insurerPercentToCalcPatientShare, 0);
                                    }

                                    if(insurerPercentToCalcPatientShare == 30 && patientCalculable != -1)
                                    {
                                        patientShare = patientShare + (int)Math.Round(tecK * patientCalculable, 0);
                                    }
                                    else
                                    {
                                        patientShare = patientShare + (int)Math.Round(tecK * totalCostCalculable * 0.01 * insurerPercentToCalcPatientShare, 0);
                                    }
                                }

                                // هزینه تکمیلی برائت پس از محاسبه هزینه برائت این مورد اضافه می شود
                                totalCost = totalCost + patientShareComplement;
                                // The total now includes the complement. For NirooJanbaz the
                                // patient share is cleared first, so the insurer share equals the
                                // total.
                                if (isJanbaz)
                                    patientShare = 0;
                                insuranceShare = totalCost - patientShare;


                                // The K2 extra uses the professional row fetched with K2 argument
                                // 1, code 3 for Charp and 1 otherwise.
                                int k2InsuranceValue = 0;
                                if (typeGroup != 25 &&
                                    lstDoctor2K.Contains(doctorCode))
                                {
                                    int k2TotalCostProfessional, k2InsProfessional, k2PatientProfessional;
                                    // A missing or ambiguous K2 row fails the whole price rather
                                    // than skipping the extra.
                                    if (!GetKValueAdv(calcYearVersion, priceType, isCharp ? 3 : 1, 1, out k2TotalCostProfessional, out k2InsProfessional, out k2PatientProfessional))
                                        return false;

                                    // k2PatientValue is built from the row's InsShare rate. For
                                    // example, prfK 2 with a total rate of 150 and an insurer rate
                                    // of 120 gives 300 and 240, and the patient then owes the
                                    // difference of 60 where the group's flag is set.
                                    k2InsuranceValue = (int)Math.Round(prfK * k2TotalCostProfessional, 0);
                                    int k2PatientValue = (int)Math.Round(prfK * k2InsProfessional, 0);

                                    if ((insuranceCode == 105 && Parameters.SalamatCalcK2PatientShare) ||
                                        ((insuranceCode == 103 && Parameters.TaminCalcK2PatientShare) ||
                                        (insuranceCode == 104 && Parameters.NirooCalcK2PatientShare)))
                                        patientShare = patientShare + (k2InsuranceValue - k2PatientValue);

                                    // Under CalcReductionK2OnSum, a NirooJanbaz patient share left
                                    // over is moved into the insurer's K2 portion.
                                    if (insuranceCode == 104 && Parameters.NirooCalcK2PatientShare &&
                                        isJanbaz && Parameters.CalcReductionK2OnSum && patientShare > 0)
                                    {
                                        k2PatientValue = k2PatientValue + patientShare;
                                        patientShare = 0;
                                    }

                                    // Under CalcReductionK2OnSum the total gains the whole K2
                                    // amount; otherwise it gains the insurer portion. The insurer
                                    // share gains the insurer portion either way.
                                    totalCost = totalCost +
                                        (Parameters.CalcReductionK2OnSum ? k2InsuranceValue : k2PatientValue);
                                    insuranceShare = insuranceShare + k2PatientValue;
                                }
                            }
                            else
                            {
                                // This is the flat-price or exception split. TaminSpecial or
                                // NirooJanbaz make the insurer pay the entire total.
                                insuranceShare = totalCost - patientShare;
                                if (isSpecial || isJanbaz)
                                {
                                    insuranceShare = totalCost;
                                    patientShare = 0;
                                }
                            }
                        }
                    }
                }

                // The remaining steps match GetServicePrice: patient-share overrides, calcPercent
                // truncation per unit, multiplication by count, and the KomitehDual reset.
                if (isSpecial || (isJanbaz && janbazPatientShare == 0))
                    patientShare = 0;

                // For example, a patient share of 105 at calcPercent 50 truncates to 52, and with
                // serviceCount 2 the result is 104.
                totalCost = (int) (totalCost * (calcPercent / 100.0));
                patientShare = (int) (patientShare * (calcPercent / 100.0));
                insuranceShare = (int) (insuranceShare * (calcPercent / 100.0));


                // Add service counts
                totalCost = totalCost * serviceCount;
                patientShare = patientShare * serviceCount;
                insuranceShare = insuranceShare * serviceCount;

                // KomitehDual clears all amounts but still returns true, with serviceCode filled.
                if (isDual)
                {
                    totalCost = patientShare = insuranceShare = 0;
                }

                return true;
            }
            catch (Exception ex)
            {
                // Exceptions from the database reads or conversions inside the try end here. The
                // out values keep whatever was assigned before the throw.
                Error.SaveToFile(ex, "Error 586");
                ParizMessage.ShowOkMessage("خطای شماره 586", ParizMessageIcon.Error, "Error 586");
                return false;
            }
        }

        /// <summary>
        /// Returns one rate triple from TbKValueAdv for a year, price type and rate code. A K2
        /// argument of -1 matches only rows marked -1. Any other value also matches rows carrying
        /// that value, so 0 matches the -1 and 0 rows.
        /// </summary>
        private static bool GetKValueAdv(string calcYearVersion, UpdatePrice.VisitPriceType priceType, int kTypeCode, int k2,
            out int kTotalCost, out int kInsShare, out int kPatientShare)
        {
            kTotalCost = kInsShare = kPatientShare = 0;
            try
            {
                // The year text fills placeholder {3} and the codes fill {0} to {2}. Rate codes
                // and price types are compared as integers.
                var query = string.Format("select TotalCost, InsShare, PatientShare from TbKValueAdv where CalcYear={3} and kTypeCode={0} AND priceTypeCode={1} AND K2 in (-1,{2})",
                    kTypeCode, (int)priceType, k2, calcYearVersion);
                if (!MedicalVars.DataConnection.ExecuteQuery(query, out DataTable dataTable))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 244", ParizMessageIcon.Error, "Error 244");
                    return false;
                }

                // Zero or several matching rows return false without showing a message, unlike a
                // failed query. Callers fail the price silently in that case.
                if(dataTable.Rows.Count == 1)
                {
                    DataRow row = dataTable.Rows[0];
                    kTotalCost = Convert.ToInt32(row["TotalCost"]);
                    kInsShare = Convert.ToInt32(row["InsShare"]);
                    kPatientShare = Convert.ToInt32(row["PatientShare"]);
                    return true;
                }

                return false;
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 586");
                ParizMessage.ShowOkMessage("خطای شماره 586", ParizMessageIcon.Error, "Error 586");
                return false;
            }
        }

        /// <summary>
        /// Returns false at the first listed column that is null, after showing the doctor's PC in
        /// a critical message. The tableName value is prepended to each field name. A name that is
        /// not a column of the row, or a null PC, throws an exception that is caught as Error 586.
        /// </summary>
        private static bool CheckFieldPrice(DataRow row, string tableName, string[] fields)
        {
            try
            {
                foreach (string field in fields)
                {
                    // The check stops at the first null column, so the message names the doctor
                    // but not the column.
                    if (row.IsNull(tableName + field))
                    {
                        string pc = Convert.ToInt32(row["PC"]).ToString();
                        ParizMessage.ShowOkMessage(
                            "تعاریف مبالغ ویزیت پزشک به درستی انجام نشده است. لطفا در فرم تغییر تعرفه بررسی نمایید" + Environment.NewLine + "شماره نظام پزشکی : " + pc,
                            ParizMessageIcon.Critical, pc);
                        return false;
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 586");
                ParizMessage.ShowOkMessage("خطای شماره 586", ParizMessageIcon.Error, "Error 586");
                return false;
            }
        }

        #region پروسه های عمومی

        /// <summary>
        /// Prices a single unit for a new entry. It builds the K2 doctor list for this doctor alone
        /// and opens a connection that the finally block closes. The try block also catches
        /// exceptions thrown outside GetServicePrice's own try, such as an unparsable date or an
        /// unknown year.
        /// </summary>
        internal static bool GetServicePriceForInsert(int subInsuranceCode, int doctorCode, List<EPriceCondition> lstPriceCondition,
            int serviceID, out int totalCost, out int patientShare, out int insuranceShare, out string serviceCode,
            string prescriptionDate, int calcPercent)
        {
            bool isInsertMode = true;
            int serviceCount = 1;
            totalCost = patientShare = insuranceShare = 0;
            serviceCode = "";
            DatabaseConnection con = null;

            // The K2 list is filled before the connection is opened, so a failure here returns
            // false with nothing to close.
            if (!FillDoctor2KList(out List<int> lstDoctor2K, doctorCode))
                return false;
            try
            {
                // The connection stays open for the whole pricing call and is closed however the
                // call ends.
                con = MedicalVars.DataConnection.GetOpenConnection();
                var result = GetServicePrice(ref con, isInsertMode, subInsuranceCode, doctorCode,
                    lstPriceCondition,
                    serviceID, serviceCount, lstDoctor2K,
                    out totalCost, out patientShare, out insuranceShare, out serviceCode,
                    prescriptionDate, calcPercent);

                return result;
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 586");
                ParizMessage.ShowOkMessage("خطای شماره 586", ParizMessageIcon.Error, "Error 586");
                return false;
            }
            finally
            {
                // Errors while closing are swallowed, so they cannot replace the result or the
                // earlier error message.
                try
                {
                    if (con != null)
                    {
                        con.Close();
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Prices one service for an existing entry. The caller supplies the connection, the count
        /// and a prepared K2 doctor list, and the service code is discarded. There is no try here,
        /// so a date that fails to parse, or an unknown year, throws to the caller.
        /// </summary>
        internal static bool GetServicePriceForUpdate(ref DatabaseConnection con, int subInsuranceCode, int doctorCode,
            List<EPriceCondition> lstPriceCondition,
            int serviceID, int serviceCount, List<int> lstDoctor2K,
            out int totalCost, out int patientShare, out int insuranceShare,
            string prescriptionDate, int calcPercent)
        {
            bool isInsertMode = false;
            string serviceCode;
            return GetServicePrice(ref con, isInsertMode, subInsuranceCode, doctorCode, lstPriceCondition, serviceID,
                serviceCount, lstDoctor2K,
                out totalCost, out patientShare, out insuranceShare, out serviceCode, prescriptionDate, calcPercent);
        }


        /// <summary>
        /// Loads the PCs of doctors whose [2k] column equals 2. A doctorCode of 0 loads all of
        /// them. Any other doctorCode limits the query to that doctor, so the list ends up empty or
        /// holding only that code.
        /// </summary>
        private static bool FillDoctor2KList(out List<int> lstDoctor2K, int doctorCode)
        {
            lstDoctor2K = new List<int>();
            try
            {
                // doctorCode is an int written straight into the text, so no quoting is needed
                // around it.
                string query = "select pc from doctor where [2k]=2" +
                               (doctorCode == 0 ? "" : $" and PC={doctorCode} ");
                if (!MedicalVars.DataConnection.ExecuteQuery(query, out DataTable dataTable))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 158", ParizMessageIcon.Error, "Error 158");
                    return false;
                }

                lstDoctor2K.Clear();
                // The first column, PC, is converted for each row. A null PC throws and is
                // reported as Error 586, and the list then holds the PCs added before that row.
                foreach (DataRow row in dataTable.Rows)
                    lstDoctor2K.Add(Convert.ToInt32(row[0]));
                return true;
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 586");
                ParizMessage.ShowOkMessage("خطای شماره 586", ParizMessageIcon.Error, "Error 586");
                return false;
            }
        }

        #endregion
    }
}
