using System.Data;
using System.Windows.Forms;

namespace BralaTix
{
    public static class Login
    {
        /// <summary>
        /// فرم ورود به سيستم-خروجي يك ز-ردهبايد به عنوان خروجي ذخيره شود-جدول نام كاربري بايد در دسترس باشد
        /// </summary>
        /// <param name="constr">رشته اتصال</param>
        /// <param name="cmdtxt">دستور لازم براي پر کردن يك جدول</param>
        /// <param name="encode">آيا رمز عبور رمزنگاري شود</param>
        /// <param name="dr">خروجي يك رديف</param>
        /// <returns>درصورتي که دکمه ورود زده شود برابر با درست خواهد بود</returns>
        public static bool ShowFrom(string constr, string cmdtxt, bool encode, out DataRow dr)
        {
            frmLogin frm = new frmLogin(constr, cmdtxt, encode);
            // The dialog is used on the English layout. Both outcomes switch to Persian
            // afterwards, whatever layout was active before the call.
            Language.SetLanguage(LanguageType.EN);
            // Only a Yes result counts as a login. Any other result, including closing the dialog,
            // returns false.
            if (frm.ShowDialog() == DialogResult.Yes)
            {
                dr =  frm.GetDataRow();
                Language.SetLanguage(LanguageType.FA);
                return true;
            }
            else
            {
                // The out row is null whenever the login is not confirmed.
                dr = null;
                Language.SetLanguage(LanguageType.FA);
                return false;
            }
        }
        /// <summary>
        /// فرم ورود به سيستم-خروجي يك رشته اتصال مي باشد -نام كاربري بايد به صورت عادي در پايگاه داده وجود داشته باشد
        /// </summary>
        /// <param name="datasource">نام سرور يا آي پي آن</param>
        /// <param name="database">نام پایگاه داده</param>
        /// <param name="constr">خروجي رشته اتصال</param>
        /// <returns>درصورتي که دکمه ورود زده شود برابر با درست خواهد بود</returns>
        public static bool ShowFrom(string datasource, string database, out string constr)
        {
            // This is assigned first so the out value is an empty string on every path that is not
            // Yes.
            constr = "";
            frmLogin frm = new frmLogin(datasource, database);
            Language.SetLanguage(LanguageType.EN);
            if (frm.ShowDialog() == DialogResult.Yes)
            {
                Language.SetLanguage(LanguageType.FA);
                constr = frm.GetConnectionString();
                return true;
            }
            else
            {
                Language.SetLanguage(LanguageType.FA);
                return false;
            }
        }
    }
}
