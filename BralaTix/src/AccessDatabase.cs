using System;
using System.Data;
using System.Data.OleDb;

namespace BralaTix
{
    /// <summary>
    /// کلاس مدیریت ارتباط با پایگاه داده اکسس
    /// </summary>
    public class AccessDatabase
    {
        /// <summary>
        /// دسترسی به پایگاه داده با فرمان های NonQuery
        /// </summary>
        /// <param name="cmdtxt">رشته دستور</param>
        /// <returns>نتیجه موفقیت دسترسی به پایگاه داده</returns>
        public static bool NonQuery(OleDbConnection OleDbCon, string cmdtxt)
        {
            try
            {
                OleDbCommand oleDbCom = new OleDbCommand(cmdtxt, OleDbCon);
                oleDbCom.ExecuteNonQuery();
                return (true);
            }
            catch (Exception error)
            {
                Error.SaveToFile(error, "NonQuery _ CommandText: " + cmdtxt);
                return (false);
            }
        }
        /// <summary>
        /// دسترسی به پایگاه داده با فرمان های NonQuery
        /// </summary>
        /// <param name="cmdtxt">رشته دستور</param>
        /// <param name="cnt">تعداد ردیف های اثر پذیرفته</param>
        /// <returns>نتیجه موفقیت دسترسی به پایگاه داده</returns>
        public static bool NonQuery(OleDbConnection OleDbCon, string cmdtxt, out int cnt)
        {
            // Set first so the out value is 0 when the command fails.
            cnt = 0;
            try
            {
                OleDbCommand oleDbCom = new OleDbCommand(cmdtxt, OleDbCon);
                cnt = oleDbCom.ExecuteNonQuery();
                return (true);
            }
            catch (Exception error)
            {
                Error.SaveToFile(error, "NonQuery _ CommandText: " + cmdtxt);
                return (false);
            }
        }
        /// <summary>
        /// دسترسی به پایگاه داده دسته ای با فرمان های NonQuery
        /// </summary>
        /// <param name="cmdtxt">رشته دستور</param>
        /// <returns>نتیجه موفقیت دسترسی به پایگاه داده</returns>
        public static bool NonQuery(OleDbConnection OleDbCon, string[] cmdtxt)
        {
            //عملیات ذخیره سازی را شروع می کنیم
            string cmd = "";
            // Declared outside the try so the catch can reach it; it stays null if
            // BeginTransaction throws, and the guarded Rollback then fails quietly.
            OleDbTransaction mySqlTrans = null;
            OleDbCommand sqlCom = new OleDbCommand();
            sqlCom.Connection = OleDbCon;
            cmd = "";
            try
            {
                // All commands run in one transaction, so either every statement is committed or
                // none is. An empty array commits nothing and returns true.
                mySqlTrans = OleDbCon.BeginTransaction();
                sqlCom.Transaction = mySqlTrans;
                foreach (var item in cmdtxt)
                {
                    // Holds the statement that was running, so the log names the one that failed
                    // rather than the whole batch.
                    cmd = item; //برای نمایش پیغام های خطا
                    sqlCom.CommandText = item;
                    sqlCom.ExecuteNonQuery();
                }
                mySqlTrans.Commit(); //تایید عملیات
                return true;
            }
            catch (Exception error)
            {
                // Rollback is wrapped so its own failure cannot hide the original error that is
                // logged below.
                try
                {
                    mySqlTrans.Rollback(); //بازگشت به حالت قبل
                }
                catch
                {
                }
                Error.SaveToFile(error, "NonQuery _ CommandText: " + cmd);
                return (false);
            }
        }
        /// <summary>
        ///  واکشی اطلاعات از بانک اطلاعاتی با استفاده از فرمانهای query
        /// </summary>
        /// <param name="cmdtxt">رشته دستور</param>
        /// <param name="dataSet">محتوای واکشی شده</param>
        /// <returns>نتیجه موفقیت واکشی</returns>
        public static bool Query(OleDbConnection OleDbCon, string cmdtxt, out DataSet dataSet)
        {
            dataSet = new DataSet();
            try
            {
                OleDbDataAdapter da = new OleDbDataAdapter(cmdtxt, OleDbCon);
                da.Fill(dataSet);
                return true;
            }
            catch (Exception error)
            {
                Error.SaveToFile(error, "Query(ds) _ CommandText: " + cmdtxt);
                // On failure the out value is null, not the empty set created above, so callers
                // must check the return value first.
                dataSet = null;
                return false;
            }
        }
        /// <summary>
        ///  واکشی اطلاعات از بانک اطلاعاتی با استفاده از فرمانهای query
        /// </summary>
        /// <param name="cmdtxt">رشته دستور</param>
        /// <param name="dataTable">محتوای واکشی شده</param>
        /// <returns>نتیجه موفقیت واکشی</returns>
        public static bool Query(OleDbConnection OleDbCon, string cmdtxt, out DataTable dataTable)
        {
            dataTable = new DataTable();
            try
            {
                OleDbDataAdapter da = new OleDbDataAdapter(cmdtxt, OleDbCon);
                da.Fill(dataTable);
                return true;
            }
            catch (Exception error)
            {
                Error.SaveToFile(error, "Query(dt) _ CommandText: " + cmdtxt);
                dataTable = null;
                return false;
            }
        }
        /// <summary>
        ///  واکشی اطلاعات از بانک اطلاعاتی با استفاده از فرمانهای query
        /// </summary>
        /// <param name="cmdtxt">رشته دستور</param>
        /// <param name="dataRow">محتوای واکشی شده</param>
        /// <returns>نتیجه موفقیت واکشی</returns>
        public static bool Query(OleDbConnection OleDbCon, string cmdtxt, out DataRow dataRow)
        {
            DataTable dataTable = new DataTable();
            try
            {
                OleDbDataAdapter da = new OleDbDataAdapter(cmdtxt, OleDbCon);
                da.Fill(dataTable);
                // Only the first row is returned. An empty result gives null but still returns
                // true, so null does not mean failure.
                if (dataTable.Rows.Count > 0)
                    dataRow = dataTable.Rows[0];
                else
                    dataRow = null;
                return true;
            }
            catch (Exception error)
            {
                Error.SaveToFile(error, "Query(dr) _ CommandText: " + cmdtxt);
                dataRow = null;
                return false;
            }
        }
        /// <summary>
        /// واکشی اولین مقدار از نتیجه پرس و جو
        /// </summary>
        /// <param name="cmdtxt">رشته دستور</param>
        /// <param name="output">مقدار بازگشتی</param>
        /// <returns>نتیجه موفقیت واکشی</returns>
        public static bool ExecuteScalar(OleDbConnection OleDbCon, string cmdtxt, out object output)
        {
            try
            {
                OleDbCommand oleDbCom = new OleDbCommand(cmdtxt, OleDbCon);
                output = oleDbCom.ExecuteScalar();
                return (true);
            }
            catch (Exception error)
            {
                // The log label reads NonQuery even though this is the scalar call, so search logs
                // for that label.
                Error.SaveToFile(error, "NonQuery _ CommandText: " + cmdtxt);
                output = null;
                return (false);
            }
        }
        /// <summary>
        /// به دست آوردن بزرگترین مقدار در جدول
        /// </summary>
        /// <param name="tableName">جدولی که می خواهید بزرگترین مقدار را در آن پیدا کنید</param>
        /// <param name="fieldName">فیلد مورد نظر</param>
        public static long MaxField(OleDbConnection OleDbCon, string tableName, string fieldName)
        {
            try
            {
                object obj;
                // The names go straight into the SQL text, so only fixed table and field names
                // should be passed.
                string qStr = "SELECT MAX(" + fieldName + ") FROM " + tableName;
                if (ExecuteScalar(OleDbCon, qStr, out obj))
                {
                    // An empty table gives DBNull rather than null, and Convert then throws, which
                    // the outer catch turns into 1. Any failure also gives 1, so an empty table
                    // and an error look the same.
                    if (obj == null)
                        return 1;
                    else
                        return Convert.ToInt64(obj.ToString()) + 1;
                }
                else
                    return 1;
            }
            catch
            {
                return 1;
            }
        }
    }
}
