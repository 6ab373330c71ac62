/*
 * Builds SQL command strings for the RVU3 service codes of the current program type and appends
 * them to the caller's list without running them. UpdateRVU3 reads the existing codetype 1 codes
 * once, then sends each code to InsertRVUCode, which adds insert commands for codes not yet
 * present and an update command for the rest. UpdateRVU3Index only refreshes the prfK and tecK
 * values. GetRVUTerminology and GetServiceWhere pick RVU2 or RVU3 from a prescription date and
 * turn that choice into a filter fragment.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BralaTix;
using System.Data;

namespace RadMain.RVU
{
    partial class RVU
    {
        internal static bool UpdateRVU3(ref List<string> cmdList)
        {
            List<RVU> codes = null;
            // The code list depends on the program type, so the same update routine serves
            // physiotherapy, radiology and lab installs.
            switch (DordeRa.MedicalVars.programType)
            {
                case DordeRa.MedicalVars.ProgramType.Physiotherapy:
                    codes = InitializePhyRVU3();
                    break;
                case DordeRa.MedicalVars.ProgramType.KianaRad:
                    codes = InitializeRadRVU3();
                    break;
                case DordeRa.MedicalVars.ProgramType.KianaLab:
                    codes = InitializeLabRVU3();
                    break;
            }

            DataTable table = new DataTable();

            // The existing codes are fetched once, so the loop below checks each code in memory
            // rather than sending one query per code.
            string query = "select distinct scode from " + DordeRa.MedicalVars.dbPrefix + "ServiceDetail where codetype=1";
            if (!Database.Query(DordeRa.MedicalVars.dataConnectionString, query, out table))
            {
                ParizMessage.ShowOkMessage("خطای شماره 127", ParizMessageIcon.Error, "Error 127");
                return false;
            }
            // The sid counter is passed by reference through every InsertRVUCode call, so rows
            // inserted for different codes keep counting upward and never reuse a value.
            long maxFieldValue = BralaTix.Database.MaxField(DordeRa.MedicalVars.dataConnectionString, DordeRa.MedicalVars.dbPrefix + "ServiceDetail", "sid");
            foreach (RVU code in codes)
            {
                // The code is quoted inside a DataTable filter expression, so a code such as a'b
                // becomes scode='a''b'. No match means the code is new and must be inserted.
                bool insert = (table.Select(string.Format("scode='{0}'", EscapeQuotes(code.Code))).Length == 0);
                InsertRVUCode(ref cmdList, code, insert, ref maxFieldValue);
            }
            return true;
        }

        internal static bool UpdateRVU3Index(ref List<string> cmdList)
        {
            List<RVU> codes = null;
            switch (DordeRa.MedicalVars.programType)
            {
                case DordeRa.MedicalVars.ProgramType.Physiotherapy:
                    codes = InitializePhyRVU3();
                    break;
                case DordeRa.MedicalVars.ProgramType.KianaRad:
                    codes = InitializeRadRVU3();
                    break;
                case DordeRa.MedicalVars.ProgramType.KianaLab:
                    codes = InitializeLabRVU3();
                    break;
            }
            // Unlike UpdateRVU3, no existence check is made, so codes missing from the table
            // produce updates that match no row.
            foreach (RVU code in codes)
            {
                UpdateRVUIndex(ref cmdList, code);
            }
            return true;
        }

        private static string EscapeQuotes(string value)
        {
            // Doubling each single quote keeps the value inside one quoted literal, and null is
            // passed through as null.
            return value == null ? null : value.Replace("'", "''");
        }

        private static void UpdateRVUIndex(ref List<string> cmdList, RVU newCode)
        {
            string query = "update " + DordeRa.MedicalVars.dbPrefix + "ServiceDetail set prfK={0}, tecK={1} where scode='{2}'";
            // The invariant culture writes the decimal separator as "." so SQL reads the
            // number as one literal and not as two values.
            cmdList.Add(string.Format(query, newCode.PrfK.ToString(System.Globalization.CultureInfo.InvariantCulture), newCode.TecK.ToString(System.Globalization.CultureInfo.InvariantCulture), EscapeQuotes(newCode.Code)));
          
        }

        private static void InsertRVUCode(ref List<string> cmdList, RVU newCode, bool isInsert, ref long sid)
        {
            string query;
            if (isInsert)
            {
                // The placeholders are filled out of order: {7} is the star flag, {5} is prfK and
                // {6} is tecK. Every new row gets codetype 1, which the existence query in
                // UpdateRVU3 looks for, and rvu3 true with rvu2 false.
                query = @"insert into " + DordeRa.MedicalVars.dbPrefix + @"ServiceDetail(sid,gid,scode,insuranceType,sname,flag,janbaz,codetype,price,franshiz,star,prfK,tecK,ansK,rvu2,rvu3) 
                    values({0},{1},'{2}',{3},'{4}',true,false,1,0,0,{7},{5},{6},0,false,true)";

                // Each new code gets one row per listed insurance type, so four rows and four
                // consecutive sid values.
                int[] insuranceTypes = new int[] { 103, 104, 105, 109 };
                foreach (int ins in insuranceTypes)
                {
                    // sid++ passes the current value and then advances it; MaxField gives the
                    // maximum plus one, so with a maximum of 500 the first code gets 501 through 504.
                    cmdList.Add(string.Format(query, sid++, newCode.GroupCode, EscapeQuotes(newCode.Code), ins, EscapeQuotes(newCode.Name), newCode.PrfK.ToString(System.Globalization.CultureInfo.InvariantCulture), newCode.TecK.ToString(System.Globalization.CultureInfo.InvariantCulture), newCode.IsStar));
                }
                return;
            }
            // The where clause matches by scode alone, so every row with that code is updated,
            // including all four insurance rows added earlier.
            query = "update " + DordeRa.MedicalVars.dbPrefix + "ServiceDetail set sname='{0}', prfK={1}, tecK={2}, rvu3=true where scode='{3}'";
            cmdList.Add(string.Format(query, EscapeQuotes(newCode.Name), newCode.PrfK.ToString(System.Globalization.CultureInfo.InvariantCulture), newCode.TecK.ToString(System.Globalization.CultureInfo.InvariantCulture), EscapeQuotes(newCode.Code)));
        }

        internal static RVUTerminology GetRVUTerminology(string prescriptionDate)
        {
            // Both sides are eight-digit YYYYMMDD numbers, so integer order is date order, and a
            // date equal to the start date already counts as RVU3.
            if (int.Parse(DateAdv.Convert_YYMMDD_YYYYMMDD(prescriptionDate)) >= int.Parse(RVU3StartTime))
                return RVUTerminology.RVU3;
            return RVUTerminology.RVU2;
        }
        internal static string GetServiceWhere(string PrescriptionDate)
        {
            RVUTerminology term = RVU.GetRVUTerminology(PrescriptionDate);
            // The result is padded with spaces so it can be joined into a larger query. An RVU2
            // date gives " RVU2 = true ".
            return string.Format(" RVU{0} = true ", term == RVUTerminology.RVU2 ? "2" : "3");
        }
    }
}
