using System.Collections.Generic;
using BralaTix;

namespace ObraLix.RVU
{
    partial class RVU
    {
        /// <summary>
        /// Moves the clinic's service book to the RVU3 terminology (Update42). The clinic's own RVU3
        /// code list is not in the sources, so the services in use keep their codes and K values and
        /// are marked as RVU3 services.
        /// </summary>
        internal static bool UpdateRVU3(ref List<string> cmdList)
        {
            cmdList.Add("UPDATE ServiceDetail2 SET RVU3=true WHERE codeType=1 AND flag=true");
            return true;
        }

        internal static RVUTerminology GetRVUTerminology(string prescriptionDate)
        {
            // Both dates are compared as yyyymmdd integers; a prescription on the start day counts as RVU3.
            if (int.Parse(DateAdv.Convert_YYMMDD_YYYYMMDD(prescriptionDate)) >= int.Parse(RVU3StartTime))
                return RVUTerminology.RVU3;
            return RVUTerminology.RVU2;
        }

        internal static string GetServiceWhere(string prescriptionDate)
        {
            return string.Format(" RVU{0} = true ", GetRVUTerminology(prescriptionDate) == RVUTerminology.RVU2 ? "2" : "3");
        }
    }
}
