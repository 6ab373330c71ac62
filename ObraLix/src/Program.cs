using BralaTix;
using DordeRa;
using System;
#if !TargetLess
using ObraLix;
#endif
namespace ObraLix
{
    public static class Program
    {
        //در یک کاربر چند کلاینتی
        [STAThread]
        public static void StartWithMultiCustomer(string Password, bool lock_state,string customer_id)
        {
            MedicalVars.multiCustomer = true;
            MedicalVars.lockStatus = lock_state;
            MedicalVars.generalCustomerID = customer_id;
            Main(Password);
        }


        [STAThread]
        public static void Main(string Password)
        {
            KianaTasks.Initialize(Password);
        }

    }



}
