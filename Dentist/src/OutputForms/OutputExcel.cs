/*
 * Builds an Excel workbook of one month's prescriptions for one insurance type. CreateExcel
 * fetches the rows through GetData, copies the embedded workbook template to a temporary .xlsx
 * file, and passes both to Export.SaveToExcel, which writes NOS.xlsx into the destination folder.
 * Any failure, including a failed query, is shown to the user and logged under the same error
 * code.
 */
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Ionic.Zip;
using BralaTix;
using DordeRa;

namespace Dentist.OutputForms
{
    /// <summary>
    /// خروجی اکسل از نسخ
    /// </summary>
    class OutputExcel
    {
        /// <summary>
        /// ایجاد خروجی اکسل از نسخ
        /// </summary>
        internal static void CreateExcel(int year, int month, string destinationPath)
        {
            try
            {
                //گرفتن اطلاعات مورد نیاز از پایگاه داده
                DataTable data = GetData(year, month);
                //ذخیره سازی فایل اکسل در مسیر مقصد
                Export.SaveToExcel(CopyEmbededTemplate(), destinationPath + "\\NOS.xlsx", true, data, new ArrayList(), 2, 1, false);
            }
            catch (Exception ex)
            {
                ParizMessage.ShowOkMessage("خطا در ایجاد فایل اکسل از نسخ", ParizMessageIcon.Information, "Error 675");
                Error.SaveToFile(ex, "Error 675");
            }
        }
        /// <summary>
        /// گرفتن اطلاعات مورد نیاز از پایگاه داده
        /// </summary>
        private static DataTable GetData(int year, int month)
        {
            // RD keeps only two year digits, so 1402 and month 5 give "02" + "05" = "0205", which
            // is matched against the first four characters of RD.
            string yearMonth = year.ToString().Substring(2) + month.ToString("D2");
            // The century prefix ("14" for 1402) is put back on RD. Rows in service group 51 get
            // one of two codes, depending on whether the doctor has a speciality. NN is
            // zero-padded to two digits, and a null NN becomes "00".
            string query = string.Format(@"SELECT Left(Prescription.SN,10) AS SN, '{1}'+Prescription.RD AS RD, IIf(ServiceDetail2.gid=51,'0','1') AS IsService, 
                '0000'+IIf(ServiceDetail2.gid=51,IIF(IIF(IsNull(Doctor.DoctorSpecial),'',Doctor.DoctorSpecial)='','970005','970020'),ServiceDetail2.scode) AS ServiceCode, 
                CStr(PresDetail.MR) AS MR, IIf(Prescription.CK=2,'1','0') AS IsSpecial, IIf(IsNull(Prescription.NN),'00',IIf(Prescription.NN<10,'0','')+CStr(Prescription.NN)) AS NN
                FROM ((Prescription INNER JOIN PresDetail ON Prescription.id = PresDetail.id) INNER JOIN ServiceDetail2 ON PresDetail.sid = ServiceDetail2.sid) LEFT JOIN Doctor ON Prescription.PC = Doctor.PC
                WHERE(((Prescription.PT) = {2}) AND((Left([Prescription].[RD], 4)) = '{0}'))
                    ORDER BY Prescription.RD, Prescription.ID", yearMonth, year.ToString().Substring(0, 2), (int)GlobalVars.InsuranceType.Janbazan);
            DataTable data;
            // A false result becomes an exception so that CreateExcel's catch shows and logs it.
            if (!MedicalVars.DataConnection.ExecuteQuery(query, out data))
                throw new Exception(string.Format("Error in OutputExcel.GetData year={0}, month={1}", year, month));
            return data;
        }
        /// <summary>
        /// کپی فایل تمپلت درون پروژه در مسیر موقت
        /// </summary>
        private static string CopyEmbededTemplate()
        {
            Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream("Dentist.OutputForms.SampleFile.xlsx");
            string tempFileName = Path.GetTempFileName();
            // Changing the extension lets the copied template be treated as .xlsx; OpenWrite
            // creates the file under this new name.
            tempFileName = tempFileName.Replace(".tmp", ".xlsx");
            using (Stream tempStream = File.OpenWrite(tempFileName))
            {
                CopyStream(stream, tempStream);
            }
            return tempFileName;
        }
        private static void CopyStream(Stream input, Stream output)
        {
            byte[] buffer = new byte[8 * 1024];
            int len;
            // Read returns 0 only at the end of the stream, so the template is copied in 8 KB
            // chunks until it is used up.
            while ((len = input.Read(buffer, 0, buffer.Length)) > 0)
            {
                output.Write(buffer, 0, len);
            }
        }
    }
}
