/*
 * Marks the database as version 101, then reloads the parameter cache and recalculates visit
 * prices for Year99Dey in two passes, one for other insurers and one for Niroo. If either pass
 * returns true, the price refresh is shown for that year. The version write is committed before
 * the price work starts. An exception during reloading or repricing is logged and shown, but the
 * method still returns true, so the database stays at version 101.
 */
using System;
using System.Collections.Generic;
using BralaTix;
using DordeRa;

namespace Dentist
{
    static class Update101
    {
        public static bool ChangeDatabase()
        {
            try
            {
                List<string> sqlArr = new List<string>();
                // This statement has no WHERE clause, so it sets every row of tblVersion.
                sqlArr.Add("UPDATE tblVersion SET Version=101");

                if (Database.NonQuery(MedicalVars.dataConnectionString, sqlArr.ToArray()) == false)
                {
                    ParizMessage.ShowOkMessage("خطای شماره 577", ParizMessageIcon.Error, "Error 577");
                    return false;
                }
                // This inner try keeps a repricing failure from being reported as a failed
                // upgrade. Only the version write decides the return value.
                try
                {
                    // پارامترها را مجدداً بارگذاری کن
                    Dentist.Parameters.ReloadSystemParameters();
                    
                    // قیمت بازه رژیم بکنم غیر از نیروی انتظامی
                    bool ret1 = UpdatePrice.UpdateYearPrice.UpdateAllInsurerVisit(
                        UpdatePrice.EnterModeOfPriceForm.OtherInsurer,
                        UpdatePrice.DefaultTabForPriceForm.OtherInsurer,
                        UpdatePrice.CalculateYear.Year99Dey, false, true);

                    // قیمت بازه رژیم بکنم نیروی انتظامی
                    bool ret2 = UpdatePrice.UpdateYearPrice.UpdateAllInsurerVisit(
                        UpdatePrice.EnterModeOfPriceForm.Niroo,
                        UpdatePrice.DefaultTabForPriceForm.Niroo,
                        UpdatePrice.CalculateYear.Year99Dey, false, true);

                    // A refresh is shown when at least one of the two passes returns true.
                    if (ret1 || ret2)
                    {
                        UpdatePrice.UpdateYearPrice.ShowRefreshPrice(Dentist.UpdatePrice.CalculateYear.Year99Dey);
                    }
                }
                catch (Exception ex)
                {
                    Error.SaveToFile(ex, "Error 840");
                    ParizMessage.ShowOkMessage("خطای شماره 840", ParizMessageIcon.Error, "Error 840");
                }

                return true;
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 840");
                ParizMessage.ShowOkMessage("خطای شماره 840", ParizMessageIcon.Error, "Error 840");
                return false;
            }
        }
    }
}
