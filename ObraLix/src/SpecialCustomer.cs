/*
 * Exposes fixed feature switches: SpecialReport and IntegeratedReportForAllIns always return true,
 * and MultiClinic is true only when MedicalVars.customerID equals one of two hard-coded IDs.
 */
using DordeRa;

namespace ObraLix
{
    class SpecialCustomer
    {
        static internal bool SpecialReport
        {
            get
            {
                return true;
            }
        }

        static internal bool IntegeratedReportForAllIns
        {
            get
            {
                return true;
            }
        }

        static internal bool MultiClinic
        {
            get
            {
                return MedicalVars.customerID == "M40971" || MedicalVars.customerID == "M41394";
            }
        }
    }
}
