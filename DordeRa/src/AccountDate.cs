using System;
using DordeRa.Activation;

namespace DordeRa
{
    /// <summary>
    /// Expiry of an activated install. Both dates live in act.prz: ExpirationDate (support end, from the activation
    /// code or the online account check) and LastRunDate (the last date the online account check confirmed).
    /// </summary>
    public static class AccountDate
    {
        public static bool IsExpiredSoftware;
        public static int RemindDay;

        /// <summary>
        /// 1..10 = days left (reminder), 0 = nothing to say, -1 = expired, -2 = the system date lies before the
        /// last confirmed date.
        /// </summary>
        public static int CheckDate()
        {
            var result = ActivationModule.LastResult;
            if (result.LastRunDate != null && DateTime.Today < result.LastRunDate.Value.Date)
                return -2;
            if (result.ExpirationDate == null)
                return 0;
            var days = (int)result.ExpirationDate.Value.Date.Subtract(DateTime.Today).TotalDays;
            if (days <= 0)
                return -1;
            return days <= 10 ? days : 0;
        }

        public static void SaveCurrentDate()
        {
            ActivationModule.LastResult.LastRunDate = DateTime.Now;
            ActivationModule.SaveActivationDataToFile(ActivationModule.LastResult, false);
        }

        public static void SaveExpirationDate(DateTime expirationDate)
        {
            ActivationModule.LastResult.ExpirationDate = expirationDate;
            ActivationModule.SaveActivationDataToFile(ActivationModule.LastResult, false);
        }

        public static bool GetExpirationDate(out DateTime expirationDate)
        {
            expirationDate = DateTime.MinValue;
            if (ActivationModule.LastResult == null || ActivationModule.LastResult.ExpirationDate == null)
                return false;
            expirationDate = ActivationModule.LastResult.ExpirationDate.Value;
            return true;
        }
    }
}
