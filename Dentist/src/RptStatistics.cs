/*
 * Builds a monthly summary of prescription counts and amounts for one insurer, grouped per doctor
 * and per service, and runs the query once inside the constructor. The constructor stores the
 * insurer code, year and month, then calls PrepareReport. PrepareReport picks one of two SQL
 * shapes, fills ReportDataTable and records success in LoadResult, so callers must check
 * LoadResult before using the table. Each failure path shows a message box and yields false
 * instead of throwing.
 */
using System;
using System.Data;
using BralaTix;
using DordeRa;

namespace Dentist
{
    class RptStatistics
    {
        int InsurerCode, Year, Month;
        /// <summary>
        /// False when the query failed, returned no rows or threw; it is set only by the
        /// constructor.
        /// </summary>
        bool _LoadResult;
        internal bool LoadResult { get { return _LoadResult; } }
        DataTable _ReportDataTable;
        internal DataTable ReportDataTable { get { return _ReportDataTable; } }

        public RptStatistics(int insurerCode, int year, int month)
        {
            InsurerCode = insurerCode;
            Year = year;
            Month = month;
            _LoadResult = PrepareReport();
        }

        bool PrepareReport()
        {
            try
            {
                // The month key is the last two digits of the year plus a zero-padded month, so
                // year 1402 and month 7 give "0207", which is compared with the first four
                // characters of RD. Insurer code 105 filters on PT>1000, and any other code
                // filters on PT equal to that code. A one-digit year makes Substring throw, which
                // lands in the catch.
                string sql = string.Format("SELECT Prescription.PC AS [شماره نظام پزشکی], Doctor.PF AS [نام پزشک], priceGroup.gname AS [عنوان خدمت],Count(1) AS [تعداد خدمات], Sum(PresDetail.MP) AS [جمع خدمات], Sum(PresDetail.MS) AS [جمع سهم بیمار], Sum(PresDetail.MP)-Sum(PresDetail.MS) AS [جمع سهم سازمان]\r\n" +
                    "FROM (priceGroup INNER JOIN ((PresDetail INNER JOIN Prescription ON PresDetail.id = Prescription.id) INNER JOIN ServiceDetail2 ON PresDetail.sid = ServiceDetail2.sid) ON priceGroup.gid = ServiceDetail2.fk_groupPrice) INNER JOIN Doctor ON Prescription.PC = Doctor.PC\r\n" +
                    "WHERE Prescription.PT{0} AND Mid(Prescription.RD,1,4)='{1}'\r\n" +
                    "GROUP BY ServiceDetail2.fk_groupPrice, priceGroup.gname, Prescription.PC, Doctor.PF                    \r\n" +
                    "ORDER BY Prescription.PC, ServiceDetail2.fk_groupPrice", InsurerCode == 105 ? ">1000" : string.Format("={0}", InsurerCode), string.Concat(Year.ToString().Substring(2), Month.ToString("D2")));
                // For code 104 the query built above is discarded and replaced by one that joins
                // Service through ServiceDetail2.gid and groups by service name rather than by
                // price group.
                if (InsurerCode == 104)
                    sql = string.Format("SELECT Prescription.PC AS [شماره نظام پزشکی], Doctor.PF AS [نام پزشک], service.name as [عنوان خدمت], Count(1) AS [تعداد خدمات], Sum(PresDetail.MP) AS [جمع خدمات], Sum(PresDetail.MS) AS [جمع سهم بیمار], Sum(PresDetail.MP)-Sum(PresDetail.MS) AS [جمع سهم سازمان]\r\n" +
                        "FROM Service INNER JOIN (((PresDetail INNER JOIN Prescription ON PresDetail.id = Prescription.id) INNER JOIN ServiceDetail2 ON PresDetail.sid = ServiceDetail2.sid) INNER JOIN Doctor ON Prescription.PC = Doctor.PC) ON Service.id = ServiceDetail2.gid\r\n" +
                        "WHERE (((Prescription.PT)=104) AND ((Mid([Prescription].[RD],1,4))='{0}'))\r\n" +
                        "GROUP BY Prescription.PC, Doctor.PF, service.name\r\n" +
                        "ORDER BY Prescription.PC, service.name", string.Concat(Year.ToString().Substring(2), Month.ToString("D2")));
                
                if (!Database.Query(MedicalVars.dataConnectionString, sql, out _ReportDataTable))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 474", ParizMessageIcon.ErrorWarning, "Error 474");
                    return false;
                }
                // An empty result counts as failure, so LoadResult is true only when the table has
                // at least one row.
                if (_ReportDataTable.Rows.Count == 0)
                {
                    ParizMessage.ShowOkMessage("برای شرایط انتخاب شده، نسخه ای ثبت نشده است", ParizMessageIcon.Information, "گزارش آماری");
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 342");
                ParizMessage.ShowOkMessage("خطای شماره 342", ParizMessageIcon.ErrorWarning, "Error 342");
                return false;
            }
        }
    }
}
