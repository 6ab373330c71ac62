/*
 * Entry points that record optional multi-customer settings in shared MedicalVars state and then
 * hand startup to RadTasks.Initialize.
 */
using System;

namespace RadMain
{
    public static class Program
    {
        [STAThread]
        public static void StartWithMultiCustomer(string ps, bool lockStatus, string customerID, int softwareCode)
        {
            // These three values are written before Main runs, so every later step of startup sees
            // them.
            DordeRa.MedicalVars.multiCustomer = true;
            DordeRa.MedicalVars.lockStatus = lockStatus;
            DordeRa.MedicalVars.generalCustomerID = customerID;
            Main(ps, softwareCode);
        }

        [STAThread]
        public static void Main(string ps, int softwareCode)
        {
            RadTasks.Initialize(ps, softwareCode);
        }
    }
}
