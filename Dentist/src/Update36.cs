/*
 * Adds twelve gid 28, type 104 services built from a three-by-four grid of tooth number and
 * quadrant. It raises the version to 36, with every insert queued and sent in one NonQuery call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BralaTix;
using DordeRa;

namespace Dentist
{
    static class Update36
    {
        /// <summary>
        /// تغییر دادن پایگاه داده
        /// </summary>
        /// <returns></returns>
        public static bool ChangeDatabase()
        {
            try
            {
                List<string> cmdArray = new List<string>();
                // اضافه کردن ترمیم های 5 کاناله
                int sid = (int)Database.MaxField(MedicalVars.dataConnectionString, "servicedetail2", "sid");
                string[] group1 = new string[] { "بالا راست", "بالا چپ", "پایین چپ", "پایین راست" };
                int[] group2 = new int[] { 2057600, 2201600, 2345600 };
                int[] group3 = new int[] { 2780800, 2995200, 3212800 };
                // Outer i runs 6 to 8 and selects the price pair at index i - 6; inner j runs 1 to
                // 4 and selects the name part at index j - 1. For i = 6, j = 1 the code is "50" +
                // "1" + "6" + "5" = "50165", with pricepublic 2057600 and pricespecial 2780800.
                for (int i = 6; i <= 8; i++)
                    for (int j = 1; j <= 4; j++)
                    {
                        string newScode = "50" + j.ToString() + i.ToString() + "5";
                        string newSname = i.ToString() + " " + group1[j - 1] + " 5 کاناله";
                        int pricepublic = group2[i - 6];
                        int pricespecial = group3[i - 6];
                        AddService(ref cmdArray, sid++, newScode, newSname, pricepublic, pricespecial);
                    }
                cmdArray.Add("UPDATE tblVersion SET Version=36");
                if (!Database.NonQuery(MedicalVars.dataConnectionString, cmdArray.ToArray()))
                {
                    // خطا در به روز رسانی برنامه
                    ParizMessage.ShowOkMessage("خطای شماره 839", ParizMessageIcon.nok, "Error 839");
                    return false;
                }
                return true;
            }
            catch (Exception ee)
            {
                Error.SaveToFile(ee, "Error 840");
                ParizMessage.ShowOkMessage("خطای شماره 840", ParizMessageIcon.nok, "Error 840");
                return false;
            }
        }
        /// <summary>
        /// اضافه کردن خدمت
        /// </summary>
        /// <param name="cmdArray">لیست دستورات پایگاه داده</param>
        /// <param name="sid">شناسه خدمت</param>
        /// <param name="scode">کد خدمت</param>
        /// <param name="sname">نام خدمت</param>
        /// <param name="pricepublic">هزینه دولتی</param>
        /// <param name="pricespecial">هزینه خصوصی</param>
        private static void AddService(ref List<string> cmdArray, int sid, string scode, string sname, int pricepublic, int pricespecial)
        {
            // Every row is fixed to gid 28, type 104, franshizP 30, k 0, basedonk False and
            // servicespecial '3'. Only sid, code, name and the two prices vary, and priceTotal and
            // priceSick stay null.
            cmdArray.Add(String.Format(@"insert into servicedetail2(sid,gid,scode,insuranceType,sname,sprice,franshizP,franshizM,k,basedonk,
                        flag,consumable,oldk,k9205,pricepublic,pricespecial,servicespecial,priceTotal,priceSick,janbazService)
                            values({0},28,'{1}',104,'{2}',0,30,0,0,False,True,0,0,0,{3},{4},'3',null,null,False)", sid, scode, sname, pricepublic, pricespecial));
        }
    }
}
