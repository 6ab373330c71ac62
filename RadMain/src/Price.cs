/*
 * Computes, for one service on a prescription, a total cost and two share amounts. The inputs are
 * the service's ServiceDetail row, the K values that price its professional and technical units,
 * the insurer derived from the sub-insurance code, the janbaz and soldier flags, and whether the
 * doctor is in the 2K list. Callers use GetServicePriceForInsert, which loads the 2K list for one
 * doctor and fixes organCount at 1, or GetServicePriceForUpdate, which takes the list and organ
 * count from the caller. Both reach GetServicePrice, which sends dates from
 * Parameters.Price1400StartDate onward to GetServicePriceAdv with a calculation year and prices
 * older dates itself from KValue settings. GetServicePriceAdv reads its K values from TbKValueAdv
 * through GetKValueAdv, and failures are logged, shown as numbered messages and returned as false.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Data;
using BralaTix;
using DordeRa;

namespace RadMain
{
    class Price
    {
        /// <summary>
        /// Returns true with all outputs zero when no ServiceDetail row matches, and false only
        /// when a query fails or an exception is caught. The amount built up in serviceFranshize is
        /// returned as patientShareResult, and the amount built up in patientShare is returned as
        /// insuranceShareResult.
        /// </summary>
        private static bool GetServicePrice(OleDbConnection con, bool isInsertMode, int subInsuranceCode, int doctorCode,
            bool isJanbaz, bool isSoldier, int serviceID, int serviceCount, List<int> lstDoctor2K,
            out int totalCostResult, out int patientShareResult, out int insuranceShareResult,
            out string serviceCode, int organCount, string prescriptionDate)
        {
            DataRow dr = null;

            // The date text is converted to an integer so it can be compared numerically with the
            // start-date parameters.
            int presDate = int.Parse(DateAdv.Convert_YYMMDD_YYYYMMDD(prescriptionDate));
            if (presDate >= Parameters.Price1400StartDate)
            {
                //سال محاسبه قیمت
                CalculateYear calcYear = CalculateYear.Year1400;
                // The 1402 threshold is tested before the 1401 one, so a date past both gets
                // Year1402. A date before the 1401 start stays on Year1400.
                if (presDate >= Parameters.Price1402StartDate)
                    calcYear = CalculateYear.Year1402;
                else if (presDate >= Parameters.Price1401StartDate)
                    calcYear = CalculateYear.Year1401;

                return GetServicePriceAdv(con, isInsertMode, subInsuranceCode, doctorCode, isJanbaz, isSoldier,
                    serviceID, serviceCount, lstDoctor2K, out totalCostResult, out patientShareResult,
                    out insuranceShareResult, out serviceCode, organCount, prescriptionDate, calcYear);
            }

            // The outputs are set before the try so that every return below, including the early
            // true for a missing row, leaves them defined.
            totalCostResult = patientShareResult = insuranceShareResult = 0;
            double servicePrice = 0, serviceFranshize = 0, patientShare = 0;
            serviceCode = "";

            try
            {
                // The extra condition comes from RVU.GetServiceWhere for the prescription date, so
                // which row matches can depend on the date.
                string cmd = string.Format("select * from " + MedicalVars.dbPrefix +
                    "ServiceDetail where sid = {0} and {1}", serviceID, RadMain.RVU.RVU.GetServiceWhere(prescriptionDate));
                if (!Database.Query(DordeRa.MedicalVars.dataConnectionString, cmd, out dr))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 164", ParizMessageIcon.ERROR, "Error 164");
                    return false;
                }

                if (dr == null)
                    return true;

                serviceCode = (string)dr["scode"];
                int groupID = Convert.ToInt32(dr["gid"]);
                // The insurer is the first three digits of the sub-insurance code, so 1234567
                // gives 123. A code with fewer than three digits makes Substring throw, which is
                // reported as error 586.
                int insuranceCode = int.Parse(subInsuranceCode.ToString().Substring(0, 3));

                servicePrice = dr.IsNull("price") ? 0 : Convert.ToInt32(dr["price"]);
                serviceFranshize = dr.IsNull("franshiz") ? 0 : Convert.ToInt32(dr["franshiz"]);

                // A row with a stored price or franchise is used as it is and goes to the final
                // else. Units and K values are priced only when both are zero or null.
                if (servicePrice == 0 && serviceFranshize == 0)
                {
                    // RVU3 dates read prfK and tecK; any other terminology reads the RVU2 columns.
                    string PRF_Column = RadMain.RVU.RVU.GetRVUTerminology(prescriptionDate) == RadMain.RVU.RVUTerminology.RVU3 ?
                                    "prfK" : "prfKRVU2";
                    string TEC_Column = RadMain.RVU.RVU.GetRVUTerminology(prescriptionDate) == RadMain.RVU.RVUTerminology.RVU3 ?
                                    "tecK" : "tecKRVU2";

                    double PRF_Unit = dr.IsNull(PRF_Column) ? 0 : Convert.ToDouble(dr[PRF_Column]);
                    double TEC_Unit = dr.IsNull(TEC_Column) ? 0 : Convert.ToDouble(dr[TEC_Column]);

                    //SetInsurerKValue
                    int PRF_K = -1, TEC_K = -1;
                    if (insuranceCode == (int)DordeRa.Activation.ActivationInsurer.Niroo)
                    {
                        if (KValue.NirooProfessionalK > 0)
                            PRF_K = KValue.NirooProfessionalK;
                        if (KValue.NirooTechnicalK > 0)
                            TEC_K = KValue.NirooTechnicalK;

                        if (isJanbaz)
                        {
                            if (KValue.JanbazProfessionalK > 0)
                                PRF_K = KValue.JanbazProfessionalK;
                            if (KValue.JanbazTechnicalK > 0)
                                TEC_K = KValue.JanbazTechnicalK;
                        }
                        else if (isSoldier)
                        {
                            if (KValue.SoldierProfessionalK > 0)
                                PRF_K = KValue.SoldierProfessionalK;
                            if (KValue.SoldierTechnicalK > 0)
                                TEC_K = KValue.SoldierTechnicalK;
                        }
                    }

                    if (PRF_K == -1)
                        PRF_K = KValue.PrivateProfessionalK;
                    if (TEC_K == -1)
                        TEC_K = KValue.PrivateTechnicalK;

                    // Example: PRF_Unit 2.5 at PRF_K 100 plus TEC_Unit 1 at TEC_K 50 gives 250 +
                    // 50 = 300.
                    servicePrice = (int)Math.Round(((PRF_Unit * PRF_K) + (TEC_Unit * TEC_K)), 0);

                    // Under non-government methods, Niroo computes the franchise and takes
                    // patientShare as the rest of the price. Other insurers do the reverse:
                    // patientShare is computed and the franchise is the rest.
                    if (KValue.CalcMethod != CalcPriceType.Government)
                    {
                        if (insuranceCode == (int)DordeRa.Activation.ActivationInsurer.Niroo)
                        {
                            if (MedicalVars.programType == MedicalVars.ProgramType.Physiotherapy &&
                                KValue.PhyNirooKDegree > 0)
                            {
                                int franPrfK = KValue.PhyNirooProfessionalKFranchise;
                                int franTecK = KValue.PhyNirooTechnicalKFranchise;

                                if (isSoldier)
                                {
                                    if (KValue.PhySoldierProfessionalKFranchise > 0)
                                        franPrfK = KValue.PhySoldierProfessionalKFranchise;
                                    if (KValue.PhySoldierTechnicalKFranchise > 0)
                                        franTecK = KValue.PhySoldierTechnicalKFranchise;
                                }

                                // The franchise here is priced directly from the physiotherapy
                                // franchise K values, not as a percentage of the price. The
                                // soldier values win when they are positive.
                                serviceFranshize = (int)Math.Round(((PRF_Unit * franPrfK) + (TEC_Unit * franTecK)), 0);
                            }
                            else
                            {
                                // With NirooLowWeakCalc and an Unknown program type, the patient
                                // percent applies to a price at the base ProfessionalK and
                                // TechnicalK rather than to servicePrice.
                                if (KValue.NirooLowWeakCalc &&
                                    (MedicalVars.programType == MedicalVars.ProgramType.Unknown))
                                    serviceFranshize = (int)Math.Round(((int)Math.Round(((PRF_Unit * KValue.ProfessionalK) +
                                        (TEC_Unit * KValue.TechnicalK)), 0) * 0.01 *
                                        GlobalTasks.GetPatientPercent(subInsuranceCode, groupID)), 0);
                                else
                                    serviceFranshize = (int)Math.Round((servicePrice * 0.01 *
                                        GlobalTasks.GetPatientPercent(subInsuranceCode, groupID)), 0);
                            }


                            patientShare = servicePrice - serviceFranshize;
                        }
                        else
                        {
                            // Example: a base-K price of 1000 and a patient percent of 30 give
                            // patientShare 700. With servicePrice 1200 the franchise is 1200 - 700
                            // = 500, so the gap between the two K sets lands in the franchise.
                            patientShare = (int)Math.Round(((int)Math.Round(((PRF_Unit * KValue.ProfessionalK) +
                                (TEC_Unit * KValue.TechnicalK)), 0) * 0.01 *
                                (100 - GlobalTasks.GetPatientPercent(subInsuranceCode, groupID))), 0);
                            serviceFranshize = servicePrice - patientShare;
                        }
                    }
                    else
                    {
                        // Under the government method, the franchise is either the physiotherapy
                        // Niroo franchise-K price or the patient percent of servicePrice.
                        if (insuranceCode == (int)DordeRa.Activation.ActivationInsurer.Niroo &&
                            MedicalVars.programType == MedicalVars.ProgramType.Physiotherapy &&
                            KValue.PhyNirooKDegree > 0)
                        {
                            int franPrfK = KValue.PhyNirooProfessionalKFranchise;
                            int franTecK = KValue.PhyNirooTechnicalKFranchise;

                            if (isSoldier)
                            {
                                if (KValue.PhySoldierProfessionalKFranchise > 0)
                                    franPrfK = KValue.PhySoldierProfessionalKFranchise;
                                if (KValue.PhySoldierTechnicalKFranchise > 0)
                                    franTecK = KValue.PhySoldierTechnicalKFranchise;
                            }

                            serviceFranshize = (int)Math.Round(((PRF_Unit * franPrfK) + (TEC_Unit * franTecK)), 0);
                        }
                        else if (insuranceCode == (int)DordeRa.Activation.ActivationInsurer.Tamin &&
                            Parameters.TaminRoundAfterCalcQuantity)
                            serviceFranshize = (servicePrice * 0.01 * GlobalTasks.GetPatientPercent(subInsuranceCode, groupID));
                        else
                            serviceFranshize = (int)Math.Round((servicePrice * 0.01 * GlobalTasks.GetPatientPercent(subInsuranceCode, groupID)), 0);

                        patientShare = servicePrice - serviceFranshize;

                        //Dr_2K
                        if (lstDoctor2K.Contains(doctorCode))
                        {
                            // The 2K amount covers only the professional part: PRF_Unit 2 at PRF_K
                            // 100 gives 200.
                            int price2K = (int)Math.Round((PRF_Unit * PRF_K), 0);
                            int franchize2K;

                            if (insuranceCode == (int)DordeRa.Activation.ActivationInsurer.Niroo &&
                                MedicalVars.programType == MedicalVars.ProgramType.Physiotherapy &&
                                KValue.PhyNirooKDegree > 0)
                            {
                                int franPrfK = KValue.PhyNirooProfessionalKFranchise;

                                if (isSoldier)
                                {
                                    if (KValue.PhySoldierProfessionalKFranchise > 0)
                                        franPrfK = KValue.PhySoldierProfessionalKFranchise;
                                }

                                franchize2K = (int)Math.Round((PRF_Unit * (PRF_K - franPrfK)), 0);
                            }
                            else
                                franchize2K = (int)Math.Round((GlobalTasks.GetK2InsurancePercent(subInsuranceCode,
                                    groupID) * 0.01 * PRF_Unit * PRF_K), 0);

                            //ستاره ۵۰
                            bool calcPatientShare2K = false;
                            if (insuranceCode == (int)DordeRa.Activation.ActivationInsurer.Niroo)
                            {
                                //نیرو مسلح
                                if (Parameters.NirooCalcK2PatientShare)
                                    calcPatientShare2K = true;
                            }
                            else if (insuranceCode == (int)DordeRa.Activation.ActivationInsurer.Salamat &&
                                Parameters.SalamatCalcK2PatientShare)
                                calcPatientShare2K = true;

                            // When the insurer's setting asks for it, the part of price2K not in
                            // franchize2K (20 in the example) is added to the franchise.
                            if (calcPatientShare2K)
                                serviceFranshize += (price2K - franchize2K);

                            // CalcReductionK2OnSum decides whether the full 2K amount or only
                            // franchize2K is added to the price. patientShare gains franchize2K
                            // either way.
                            if (Parameters.CalcReductionK2OnSum)
                                servicePrice += price2K;
                            else
                                servicePrice += franchize2K;

                            patientShare += franchize2K;
                        }
                    }
                }
                else
                    patientShare = servicePrice - serviceFranshize;

                // For a janbaz the whole franchise amount moves into patientShare, on the
                // stored-price path as well.
                if (isJanbaz)
                {
                    patientShare += serviceFranshize;
                    serviceFranshize = 0;
                }

                // Amounts are per unit up to here. Each is multiplied by serviceCount and
                // organCount and rounded once, using Math.Round's default of rounding halves to
                // even.
                totalCostResult = (int)Math.Round((servicePrice * serviceCount * organCount), 0);
                patientShareResult = (int)Math.Round((serviceFranshize * serviceCount * organCount), 0);
                insuranceShareResult = (int)Math.Round((patientShare * serviceCount * organCount), 0);
                return true;
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 586");
                ParizMessage.ShowOkMessage("خطای شماره 586", ParizMessageIcon.ERROR, "Error 586");
                return false;
            }
        }

        /// <summary>
        /// Takes the same inputs and follows the same output and return rules as GetServicePrice.
        /// The difference is that the K values for the chosen year come from TbKValueAdv, split
        /// into the calculation method's own values and the government values used for the insurer
        /// side.
        /// </summary>
        private static bool GetServicePriceAdv(OleDbConnection con, bool isInsertMode, int subInsuranceCode,
            int doctorCode, bool isJanbaz, bool isSoldier, int serviceID, int serviceCount, List<int> lstDoctor2K,
            out int totalCostResult, out int patientShareResult, out int insuranceShareResult, out string serviceCode,
            int organCount, string prescriptionDate, CalculateYear calcYear)
        {
            DataRow dr = null;

            totalCostResult = patientShareResult = insuranceShareResult = 0;
            double servicePrice = 0, serviceFranshize = 0, patientShare = 0;

            string calcYearVersion;
            // The year becomes the text matched against the CalcYear column. An unknown value
            // throws here, before the try, so the exception reaches the caller instead of being
            // logged in this method.
            switch (calcYear)
            {
                case CalculateYear.Year1400:
                    calcYearVersion = "1400";
                    break;
                case CalculateYear.Year1401:
                    calcYearVersion = "1401";
                    break;
                case CalculateYear.Year1402:
                    calcYearVersion = "1402";
                    break;
                default:
                    throw new Exception("Price not found!");
            }

            serviceCode = "";

            try
            {
                string cmd = string.Format("select * from " + MedicalVars.dbPrefix +
                    "ServiceDetail where sid = {0} and {1}", serviceID, RadMain.RVU.RVU.GetServiceWhere(prescriptionDate));
                if (!Database.Query(DordeRa.MedicalVars.dataConnectionString, cmd, out dr))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 164", ParizMessageIcon.ERROR, "Error 164");
                    return false;
                }

                if (dr == null)
                    return true;

                serviceCode = (string)dr["scode"];
                int groupID = Convert.ToInt32(dr["gid"]);
                // Unlike the older path, the insurer code comes from GlobalTasks.GetInsurerCode
                // rather than from the leading digits.
                int insuranceCode = GlobalTasks.GetInsurerCode(subInsuranceCode);

                servicePrice = dr.IsNull("price") ? 0 : Convert.ToInt32(dr["price"]);
                serviceFranshize = dr.IsNull("franshiz") ? 0 : Convert.ToInt32(dr["franshiz"]);

                if (servicePrice == 0 && serviceFranshize == 0)
                {
                    string PRF_Column = RadMain.RVU.RVU.GetRVUTerminology(prescriptionDate) == RadMain.RVU.RVUTerminology.RVU3 ?
                                    "prfK" : "prfKRVU2";
                    string TEC_Column = RadMain.RVU.RVU.GetRVUTerminology(prescriptionDate) == RadMain.RVU.RVUTerminology.RVU3 ?
                                    "tecK" : "tecKRVU2";

                    double PRF_Unit = dr.IsNull(PRF_Column) ? 0 : Convert.ToDouble(dr[PRF_Column]);
                    double TEC_Unit = dr.IsNull(TEC_Column) ? 0 : Convert.ToDouble(dr[TEC_Column]);

                    int PRF_K, PRF_N, PRF_P, TEC_K, TEC_N, TEC_P;
                    int insProfK, insProfN, insProfP, insTecK, insTecN, insTecP;
                    // For NIROO the calculation method can be forced to Private (janbaz with
                    // private contract, or the physiotherapy private setting) or to Public (the
                    // physiotherapy military setting).
                    CalcPriceType calcMethod = KValue.CalcMethod;
                    if (insuranceCode == (int)DordeRa.Activation.ActivationInsurer.Niroo)
                    {
                        if (isJanbaz && Parameters.CalcJanbazWithPrivateContract)
                            calcMethod = CalcPriceType.Private;
                        else if (MedicalVars.programType == MedicalVars.ProgramType.Physiotherapy)
                        {
                            if (Parameters.CalcNirooPrivatePhy)
                                calcMethod = CalcPriceType.Private;
                            else if (Parameters.CalcNirooMilitaryPhy)
                                calcMethod = CalcPriceType.Public;
                        }
                    }

                    // The professional K is requested with K2 0 and the technical one with K2 -1,
                    // so the technical request matches only rows whose K2 is -1. The boolean
                    // result is not checked: when no single row matches, the three values come
                    // back 0.
                    GetKValueAdv(calcYearVersion, calcMethod, (int)PriceKampCode.Professional, 0,
                        out PRF_K, out PRF_N, out PRF_P);

                    // A service code whose first character is '8' or above takes the nursing
                    // professional K for its technical units. An empty code throws here and is
                    // reported as error 586.
                    int kType = (serviceCode[0] >= '8') ? (int)PriceKampCode.NursingProfessional :
                                                          (int)PriceKampCode.Technical;
                    GetKValueAdv(calcYearVersion, calcMethod, kType, -1,
                        out TEC_K, out TEC_N, out TEC_P);

                    // The ins values always hold the government figures: they are copied when the
                    // method is already government and read separately otherwise.
                    if (calcMethod == CalcPriceType.Government)
                    {
                        insProfK = PRF_K;
                        insProfN = PRF_N;
                        insProfP = PRF_P;
                        insTecK = TEC_K;
                        insTecN = TEC_N;
                        insTecP = TEC_P;
                    }
                    else
                    {
                        GetKValueAdv(calcYearVersion, CalcPriceType.Government, (int)PriceKampCode.Professional, 0,
                            out insProfK, out insProfN, out insProfP);
                        GetKValueAdv(calcYearVersion, CalcPriceType.Government, kType, -1,
                            out insTecK, out insTecN, out insTecP);
                    }

                    //SetInsurerKValue
                    if (insuranceCode == (int)DordeRa.Activation.ActivationInsurer.Niroo &&
                        MedicalVars.programType != MedicalVars.ProgramType.Physiotherapy)
                    {
                        if (KValue.NirooProfessionalK > 0)
                            PRF_K = KValue.NirooProfessionalK;
                        if (KValue.NirooTechnicalK > 0)
                            TEC_K = KValue.NirooTechnicalK;

                        if (isJanbaz)
                        {
                            if (KValue.JanbazProfessionalK > 0)
                                PRF_K = KValue.JanbazProfessionalK;
                            if (KValue.JanbazTechnicalK > 0)
                                TEC_K = KValue.JanbazTechnicalK;
                        }
                        else if (isSoldier)
                        {
                            if (KValue.SoldierProfessionalK > 0)
                                PRF_K = KValue.SoldierProfessionalK;
                            if (KValue.SoldierTechnicalK > 0)
                                TEC_K = KValue.SoldierTechnicalK;
                        }
                    }

                    // For other insurers under a non-government method, the price is set at the
                    // government K and PRF_N_Franchise holds the difference to the method's own K.
                    // Example: 800 at the government K and 1000 at the private K give servicePrice
                    // 800 and PRF_N_Franchise 200.
                    double PRF_N_Franchise = 0;
                    if (insuranceCode == (int)DordeRa.Activation.ActivationInsurer.Niroo ||
                        calcMethod == CalcPriceType.Government)
                    {
                        servicePrice = (int)Math.Round(((PRF_Unit * PRF_K) + (TEC_Unit * TEC_K)), 0);
                    }
                    else
                    {
                        servicePrice = (int)Math.Round(((PRF_Unit * insProfK) + (TEC_Unit * insTecK)), 0);
                        PRF_N_Franchise = (int)Math.Round(((PRF_Unit * PRF_K) + (TEC_Unit * TEC_K)), 0) - servicePrice;
                    }

                    // Three franchise rules follow. Niroo with NirooLowWeakCalc uses the
                    // government values; Niroo otherwise, and insurer 201, use the method's own
                    // values; every other insurer uses the government values plus PRF_N_Franchise.
                    // Example for the last rule: 30% of 800 is 240, plus 200 gives 440.
                    int patientPercent = GlobalTasks.GetPatientPercent(subInsuranceCode, groupID);
                    if (insuranceCode == (int)DordeRa.Activation.ActivationInsurer.Niroo &&
                        KValue.NirooLowWeakCalc)
                    {
                        // A P value of -1 means not set, and then the percentage formula is used
                        // instead of the fixed per-unit amount.
                        if (patientPercent == 30 && insProfP != -1)
                            serviceFranshize = PRF_Unit * insProfP;
                        else
                            serviceFranshize = PRF_Unit * insProfK * 0.01 * patientPercent;

                        if (patientPercent == 30 && insTecP != -1)
                            serviceFranshize += TEC_Unit * insTecP;
                        else
                            serviceFranshize += TEC_Unit * insTecK * 0.01 * patientPercent;

                        serviceFranshize += PRF_N_Franchise;

                    }
                    else if (insuranceCode == (int)DordeRa.Activation.ActivationInsurer.Niroo ||
                             insuranceCode == 201)
                    {
                        if (patientPercent == 30 && PRF_P != -1)
                            serviceFranshize = PRF_Unit * PRF_P;
                        else
                            serviceFranshize = PRF_Unit * PRF_K * 0.01 * patientPercent;

                        if (patientPercent == 30 && TEC_P != -1)
                            serviceFranshize += TEC_Unit * TEC_P;
                        else
                            serviceFranshize += TEC_Unit * TEC_K * 0.01 * patientPercent;
                    }
                    else
                    {
                        if (patientPercent == 30 && insProfP != -1)
                            serviceFranshize = PRF_Unit * insProfP;
                        else
                            serviceFranshize = PRF_Unit * insProfK * 0.01 * patientPercent;

                        if (patientPercent == 30 && insTecP != -1)
                            serviceFranshize += TEC_Unit * insTecP;
                        else
                            serviceFranshize += TEC_Unit * insTecK * 0.01 * patientPercent;

                        serviceFranshize += PRF_N_Franchise;
                    }

                    // As in the older path, Tamin with TaminRoundAfterCalcQuantity keeps the
                    // fraction until after the count multiplication.
                    if (insuranceCode != (int)DordeRa.Activation.ActivationInsurer.Tamin ||
                        !Parameters.TaminRoundAfterCalcQuantity)
                        serviceFranshize = (int)Math.Round(serviceFranshize, 0);

                    // Brings the price back to the method's full amount after the franchise was
                    // taken against the government price: 800 + 200 = 1000 in the example.
                    servicePrice += PRF_N_Franchise;

                    // The franchise is cleared before patientShare is taken, so a janbaz gets
                    // patientShare equal to the whole price. The later janbaz block then adds
                    // nothing on this path.
                    if (isJanbaz)
                        serviceFranshize = 0;

                    patientShare = servicePrice - serviceFranshize;

                    int pateintFranchise2K = 0;
                    // For a 2K doctor the professional row with K2 1 is read. Its first value
                    // times PRF_Unit is added to the price and its second value times PRF_Unit to
                    // patientShare, leaving the franchise unchanged.
                    if (lstDoctor2K.Contains(doctorCode))
                    {
                        int PRF_Franchise_K, PRF_Franchise_N, insProf_Franchise_K;
                        GetKValueAdv(calcYearVersion, calcMethod,
                            (int)PriceKampCode.Professional, 1, out PRF_Franchise_K, out PRF_Franchise_N, out insProf_Franchise_K);
                        pateintFranchise2K = (int)Math.Round((PRF_Unit * PRF_Franchise_K), 0);
                        int pateintLessFranchise2K = (int)Math.Round((PRF_Unit * PRF_Franchise_N), 0);

                        servicePrice += pateintFranchise2K;
                        patientShare += pateintLessFranchise2K;
                    }
                }
                else
                    patientShare = servicePrice - serviceFranshize;

                if (isJanbaz)
                {
                    patientShare += serviceFranshize;
                    serviceFranshize = 0;
                }

                // Same final scaling and output mapping as in GetServicePrice.
                totalCostResult = (int)Math.Round((servicePrice * serviceCount * organCount), 0);
                patientShareResult = (int)Math.Round((serviceFranshize * serviceCount * organCount), 0);
                insuranceShareResult = (int)Math.Round((patientShare * serviceCount * organCount), 0);
                return true;
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 586");
                ParizMessage.ShowOkMessage("خطای شماره 586", ParizMessageIcon.ERROR, "Error 586");
                return false;
            }
        }

        /// <summary>
        /// Returns TotalCost, InsShare and PatientShare from the single matching TbKValueAdv row,
        /// which callers bind to their K, N and P. Zero or several matching rows return false with
        /// all three at 0, and a failed query shows error 244.
        /// </summary>
        private static bool GetKValueAdv(string calcYearVersion, CalcPriceType priceType, int kTypeCode, int k2,
                out int kTotalCost, out int kInsShare, out int kPatientShare)
        {
            kTotalCost = kInsShare = kPatientShare = 0;
            DataTable dt = null;
            string qry;

            try
            {
                // K2 in (-1, k2) lets rows stored with K2 -1 serve any request, and a request for
                // 1 also picks up rows stored with 1. If both kinds exist, the row count is not
                // one and false is returned.
                qry = string.Format("select TotalCost, InsShare, PatientShare,TotalCostNirooPrivatePhy from " +
                    "TbKValueAdv where CalcYear={3} and kTypeCode={0} AND priceTypeCode={1} AND K2 in (-1,{2})",
                    kTypeCode, (int)priceType, k2, calcYearVersion);
                if (!MedicalVars.DataConnection.ExecuteQuery(qry, out dt))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 244", ParizMessageIcon.ERROR, "Error 244");
                    return false;
                }

                if (dt.Rows.Count == 1)
                {
                    DataRow dr = dt.Rows[0];
                    kTotalCost = Convert.ToInt32(dr["TotalCost"]);
                    // A null share column comes back as -1, the value callers test for "not set".
                    kInsShare = dr.IsNull("InsShare") ? -1 : Convert.ToInt32(dr["InsShare"]);
                    kPatientShare = dr.IsNull("PatientShare") ? -1 : Convert.ToInt32(dr["PatientShare"]);
                    // Under physiotherapy with the NIROO private setting, a non-null
                    // TotalCostNirooPrivatePhy replaces TotalCost.
                    if (MedicalVars.programType == MedicalVars.ProgramType.Physiotherapy &&
                        Parameters.CalcNirooPrivatePhy &&
                        !dr.IsNull("TotalCostNirooPrivatePhy"))
                        kTotalCost = Convert.ToInt32(dr["TotalCostNirooPrivatePhy"]);

                    return true;
                }

                return false;
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 586");
                ParizMessage.ShowOkMessage("خطای شماره 586", ParizMessageIcon.ERROR, "Error 586");
                return false;
            }
        }

        /// <summary>
        /// The caller supplies the 2K list, for example every 2K doctor from FillDoctor2KList(out),
        /// and the organ count. The service code that is found is discarded.
        /// </summary>
        internal static bool GetServicePriceForUpdate(OleDbConnection con, int subInsuranceCode, int doctorCode,
            bool isJanbaz, bool isSoldier, int serviceID, int serviceCount, List<int> lstDoctor2K,
            out int totalCost, out int patientShare, out int insuranceShare, int organCount, string prescriptionDate)
        {
            bool isInsertMode = false;
            string serviceCode;
            return GetServicePrice(con, isInsertMode, subInsuranceCode, doctorCode, isJanbaz, isSoldier, serviceID,
                serviceCount, lstDoctor2K, out totalCost, out patientShare, out insuranceShare, out serviceCode,
                organCount, prescriptionDate);
        }

        /// <summary>
        /// Builds a 2K list holding at most this doctor, fixes organCount at 1, and keeps a
        /// connection open during the calculation.
        /// </summary>
        internal static bool GetServicePriceForInsert(int subInsuranceCode, int doctorCode, bool isJanbaz, bool isSoldier,
            int serviceID, int serviceCount, out int totalCost, out int patientShare, out int insuranceShare,
            out string serviceCode, string prescriptionDate)
        {
            bool isInsertMode = true;
            int organCount = 1;

            totalCost = patientShare = insuranceShare = 0;
            serviceCode = "";

            OleDbConnection con = null;
            List<int> lstDoctor2K;

            // If the 2K query fails, the outputs stay at the zeros set above and false is returned
            // without opening a connection.
            if (!FillDoctor2KList(out lstDoctor2K, doctorCode))
                return false;

            try
            {
                con = new OleDbConnection(DordeRa.MedicalVars.dataConnectionString);
                con.Open();

                return GetServicePrice(con, isInsertMode, subInsuranceCode, doctorCode, isJanbaz, isSoldier,
                    serviceID, serviceCount, lstDoctor2K, out totalCost, out patientShare, out insuranceShare,
                    out serviceCode, organCount, prescriptionDate);
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 586");
                ParizMessage.ShowOkMessage("خطای شماره 586", ParizMessageIcon.ERROR, "Error 586");
                return false;
            }
            finally
            {
                // Any exception from Close is swallowed, including the one raised when the
                // connection was never created.
                try
                {
                    con.Close();
                }
                catch { }
            }
        }

        /// <summary>
        /// Passing 0 drops the doctor filter, so every doctor whose [2k] column is 2 is listed.
        /// </summary>
        internal static bool FillDoctor2KList(out List<int> lstDoctor2K)
        {
            return FillDoctor2KList(out lstDoctor2K, 0);
        }

        private static bool FillDoctor2KList(out List<int> lstDoctor2K, int doctorCode)
        {
            // The list is created before the try, so the out value is never null, even when false
            // is returned.
            lstDoctor2K = new List<int>();
            string qry;
            DataTable dt = null;

            try
            {
                // A non-zero code adds a PC filter, so the list holds that one doctor when its
                // [2k] value is 2 and is empty otherwise.
                qry = "select pc from doctor where [2k]=2" + ((doctorCode == 0) ? "" : string.Format(" and PC={0} ", doctorCode));
                if (!Database.Query(DordeRa.MedicalVars.dataConnectionString, qry, out dt))
                {
                    BralaTix.ParizMessage.ShowOkMessage("خطای شماره 158", ParizMessageIcon.ERROR, "Error 158");
                    return false;
                }

                lstDoctor2K.Clear();
                foreach (DataRow dr in dt.Rows)
                    lstDoctor2K.Add(Convert.ToInt32(dr[0]));

                return true;
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 586");
                ParizMessage.ShowOkMessage("خطای شماره 586", ParizMessageIcon.ERROR, "Error 586");
                return false;
            }
        }
    }
}
