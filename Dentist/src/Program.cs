/*
 * Starts the application: StartWithMultiCustomer sets three MedicalVars values and then calls
 * Main, so they are already in place when Main passes the password to TeltazoTasks.Initialize.
 */
using BralaTix;
using System;

namespace Dentist
{
    public static class Program
    {
        [STAThread]
        public static void StartWithMultiCustomer(string Password, bool lock_state, string customer_id)
        {
            DordeRa.MedicalVars.multiCustomer = true;
            DordeRa.MedicalVars.lockStatus = lock_state;
            DordeRa.MedicalVars.generalCustomerID = customer_id;
            Program.Main(Password);
        }

        [STAThread]
        public static void Main(string Password)
        {
            TeltazoTasks.Initialize(Password);
        }
    }
}
