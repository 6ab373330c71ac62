/*
 * Checks a server file list against the installed files, reports a customer's support expiry, and
 * opens the update window, all through ParizUpdate, whose settings are kept in static fields. Each
 * constructor call overwrites those statics, so the latest instance's values are what every
 * instance method and helper reads. IsAvailableUpdate can also replace the customer code. Server
 * rows arrive from MySQL.FillDataTableFromRequest as string columns column1 to column5 and are
 * copied into FileDetails. A file is pending when its server version is empty or
 * UpdateChecker.CheckFileVersion returns true. The rest declares a lazily built bitmap resource
 * accessor, several enums and a position struct.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.IO;
using System.Diagnostics;
using System.Reflection;
using System.Security.Cryptography;
using System.Net.NetworkInformation;
using Stimulsoft.Report;
using Stimulsoft.Report.Components;
using Stimulsoft.Report.Dictionary;
using Ionic.Zip;
using System.Resources;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Net.Mail;
using System.Globalization;
using System.Threading;
using Stimulsoft.Report.Units;

namespace BralaTix
{
    /// <summary>
    /// Instances hold no state of their own, so constructing a second ParizUpdate changes what the
    /// first one sees.
    /// </summary>
    public class ParizUpdate
    {
        /// <summary>
        /// Used as the p1 value of the panel-list request and of the per-customer file-list
        /// request, and passed to UpdateForm and the pre-payment form.
        /// </summary>
        internal static string CustomerCode;
        private static string CustomerName;
        /// <summary>
        /// File name relative to Application.StartupPath; the server row with this exact name gets
        /// its version cut to major.minor form.
        /// </summary>
        internal static string NameOfMainFile;
        private static string ConnectionStringOfFileList;
        private static string SoftwareName;
        /// <summary>
        /// Comes either from an int argument or from the PlatformType cast in the second
        /// constructor, and is passed to UpdateForm unchanged.
        /// </summary>
        private static int SoftwareCode1;
        /// <summary>
        /// Comes either from an int argument or from the ProductType cast in the second
        /// constructor.
        /// </summary>
        private static int SoftwareCode2;
        /// <summary>
        /// When false, the instance Update shows an information message and opens nothing.
        /// </summary>
        private static bool IsActivated;
        private static string MailBox;
        /// <summary>
        /// Name of an open form, used as a key into Application.OpenForms. An empty string means no
        /// MDI parent, and the form then runs on its own thread.
        /// </summary>
        private static string MdiParent;
        /// <summary>
        /// Zero selects the per-customer request p=8 in IsAvailableUpdate. Any other value selects
        /// p=20, with this number as p1.
        /// </summary>
        internal static int LevelID;

        /// <summary>
        /// Copies every argument into the static fields, including the version callback. The
        /// default levelID of 0 keeps IsAvailableUpdate on the per-customer request.
        /// </summary>
        public ParizUpdate(string customerCode,string customerName,string nameOfMainFile, string softwareName,int softwareCode1, int softwareCode2,bool isActivated,string mailBox,string mdiParent,Func<string,bool> UpdateFileVersion,int levelID=0)
        {
            CustomerCode = customerCode;
            CustomerName = customerName;
            NameOfMainFile = nameOfMainFile;
            SoftwareName = softwareName;
            SoftwareCode1 = softwareCode1;
            SoftwareCode2 = softwareCode2;
            IsActivated = isActivated;
            MailBox = mailBox;
            MdiParent = mdiParent;
            LevelID = levelID;
            ParizUpdate.UpdateFileVersion = UpdateFileVersion;
        }

        /// <summary>
        /// Same as the int overload, with the platform and product enum values cast to their
        /// underlying ints for SoftwareCode1 and SoftwareCode2.
        /// </summary>
        public ParizUpdate(string customerCode, string customerName, string nameOfMainFile, string softwareName, PlatformType platform, ProductType product, bool isActivated, string mailBox, string mdiParent, Func<string, bool> UpdateFileVersion, int levelID = 0)
            : this(customerCode, customerName, nameOfMainFile, softwareName, (int)platform, (int)product, isActivated, mailBox, mdiParent, UpdateFileVersion, levelID)
        {
        }

        /// <summary>
        /// One server row: name, size, version, local address and host address, read from column1
        /// to column5 in that order.
        /// </summary>
        internal struct FileDetails
        {
            public string name, version, hostAddress, localAddress;
            /// <summary>
            /// Parsed from a string column with Convert.ToInt32, so a non-numeric value throws and
            /// is handled by the caller's catch.
            /// </summary>
            public Int32 fileSize;
        }

        
        /// <summary>
        /// Fetches the file list for p=20/p1=20 and, if any file is pending, calls Update(true),
        /// which still applies the IsActivated check before showing UpdateForm modally. Every path
        /// returns false: a failed request, no pending files, after the dialog closes, and any
        /// exception.
        /// </summary>
        public bool CheckUpdateBeforeActivation()
        {
            try
            {
                List<FileDetails> filesDetails = new List<FileDetails>();

                DataTable dt;
                // A failed request ends here without showing a message, unlike IsAvailableUpdate.
                if (!MySQL.FillDataTableFromRequest("?p=20&p1=20", out dt))
                    return false;
                foreach (DataRow r in dt.Rows)
                {
                    FileDetails f = new FileDetails();
                    // The string cast throws on DBNull or a non-string column, and the outer catch
                    // turns that into false.
                    f.name = (string)r["column1"];
                    f.fileSize = Convert.ToInt32((string)r["column2"]);
                    f.version = (string)r["column3"];
                    f.localAddress = (string)r["column4"];
                    f.hostAddress = (string)r["column5"];
                    if (f.name == NameOfMainFile)
                    {
                        String[] version = f.version.Split('.');
                        String svRevision = version.Length > 1 ? version[0] + "." + version[1] : f.version;

                        string file = Application.StartupPath + "\\" + NameOfMainFile;
                        if (File.Exists(file))
                        {
                            // A local file version with fewer than two dot-separated parts, or
                            // none at all, throws here and ends the method through the catch.
                            version = FileVersionInfo.GetVersionInfo(file).FileVersion.Split('.');
                            String fileRevision = version[0] + "." + version[1];
                        }
                    }
                    filesDetails.Add(f);
                }


                List<FileDetails> filesInformation = new List<FileDetails>();

                Int32 totalFileSize = 0;

                foreach (FileDetails fd in filesDetails)
                {
                    string localAddress = fd.localAddress;
                    string fileName = fd.name;
                    string svVersion = fd.version;
                    Int32 fileSize = fd.fileSize;

                    // Because of the short-circuit, a blank server version counts as pending
                    // without consulting CheckFileVersion.
                    if (svVersion == "" || UpdateChecker.CheckFileVersion(fileName, svVersion, localAddress))
                    {
                        filesInformation.Add(fd);

                        totalFileSize += fileSize;
                    }
                }

                // A single pending file is enough to open the update form.
                if (filesInformation.Count > 0)
                {
                    Update(true);
                }
                return false;
            }
            catch { return false; }
        }

        /// <summary>
        /// Order matters. The activation check comes first. Then an UpdateForm that is already open
        /// is restored and focused instead of creating a second one. Only after that is a new form
        /// built from the static settings, shown modally, as an MDI child, or on its own thread.
        /// </summary>
        public void Update(bool beforeActivation = false)
        {
            if (!IsActivated)
            {
                ParizMessage.ShowOkMessage("شما از نسخه آزمايشي استفاده مي كنيد، براي استفاده از به روز رساني نرم افزار خود را فعال نماييد!", ParizMessageIcon.Information, "به روز رساني");
                return;
            }

            // Matching is by exact type, so a form derived from UpdateForm would not be found and
            // reused.
            foreach (Form frm in Application.OpenForms)
                if (frm.GetType() == typeof(UpdateForm))
                {
                    if (frm.WindowState == FormWindowState.Minimized)
                        frm.WindowState = FormWindowState.Normal;
                    frm.Activate();
                    return;
                }
            
            UpdateForm u= new UpdateForm(CustomerCode, CustomerName, NameOfMainFile, ConnectionStringOfFileList, SoftwareName, SoftwareCode1, SoftwareCode2, MailBox,UpdateFileVersion);
            // beforeActivation wins over MdiParent: the form is modal, and nothing runs after it
            // closes.
            if (beforeActivation)
            {
                u.ShowDialog();
                return;
            }
            if (MdiParent!="")
            {
                // The string indexer of Application.OpenForms looks the parent up by its Name
                // property. The form then opens modeless as an MDI child.
                u.MdiParent = Application.OpenForms[MdiParent];
                // PaymentType is read only once the form has closed. A value of 0 opens the
                // pre-payment form for the stored customer code, the same rule ShowUpdateForm
                // applies on the thread path.
                u.FormClosed += (s, e) => { if (u.PaymentType == 0) OnlineCharge.ShowPrePaymentForm(CustomerCode, false, 0); };
                u.Show();
                return;
            }
            // Without an MDI parent, the update form runs modally on its own thread, so its message
            // loop does not block the caller. Code that follows on that thread runs only after the
            // form is closed.
            Thread t = new Thread(ShowUpdateForm);
            // Windows Forms needs a single-threaded apartment for its UI, and the apartment state
            // must be set before Start; setting it afterwards throws.
            t.SetApartmentState(ApartmentState.STA);
            // The form is passed as the thread's start argument and cast back in ShowUpdateForm.
            t.Start(u);
        }

        /// <summary>
        /// Runs on the thread started by Update. ShowDialog blocks only this thread. When it
        /// returns, a PaymentType of 0 shows the pre-payment form from this same thread.
        /// </summary>
        private  void ShowUpdateForm(object frm)
        {
            ((Form)frm).ShowDialog();
            if (((UpdateForm)frm).PaymentType == 0)
            {
                OnlineCharge.ShowPrePaymentForm(CustomerCode, false, 0);
            }
        }

        /// <summary>
        /// Kept statically, so the latest AddAcountChecker call replaces any earlier callback for
        /// all instances.
        /// </summary>
        internal static Func<object, bool> CheckAccountMethod;
        /// <summary>
        /// The callback is stored before AccountChecker.CheckAccount is called, so the field
        /// already holds it when that call starts.
        /// </summary>
        public void AddAcountChecker(Func<object,bool> checkAccountMethod)
        {
            CheckAccountMethod = checkAccountMethod;
            AccountChecker.CheckAccount();
        }

        /// <summary>
        /// Kept statically; the latest AddUpdateChecker call replaces any earlier callback.
        /// </summary>
        internal static Func<int, bool> UpdateAvailableMethod;
        /// <summary>
        /// Stores the callback before calling UpdateChecker.CheckAvailableUpdate, so the field is
        /// set when that call begins.
        /// </summary>
        public void AddUpdateChecker(Func<int, bool> updateAvailableMethod)
        {
            UpdateAvailableMethod = updateAvailableMethod;
            UpdateChecker.CheckAvailableUpdate();
        }

        #region UpdateFromForm

        /// <summary>
        /// Passes an empty MDI parent name, so the form opens without a parent.
        /// </summary>
        public static void Update(string customer_id,string customer_name, string main_file_name,string file_list_constr, string software_name, int software_id1, int software_id2, bool is_actived,string mailBox, Func<string, bool> UpdateFileVersion)
        {
            Update(customer_id, customer_name, main_file_name, file_list_constr, software_name, software_id1, software_id2, is_actived, mailBox, "", UpdateFileVersion);
        }

        /// <summary>
        /// Works only from its arguments and leaves the static fields untouched. It keeps the
        /// activation check and the single-window rule of the instance Update. It never starts a
        /// thread and shows no pre-payment form after closing.
        /// </summary>
        public static void Update(string customer_id,string customer_name, string main_file_name,string file_list_constr, string software_name, int software_id1, int software_id2,  bool is_actived,string mailBox,string mdiParent, Func<string, bool> UpdateFileVersion)
        {
            if (!is_actived)
            {
                ParizMessage.ShowOkMessage("شما از نسخه آزمايشي استفاده مي كنيد، براي استفاده از به روز رساني نرم افزار خود را فعال نماييد!", ParizMessageIcon.Information, "به روز رساني");
                return;
            }

            foreach (Form frm in Application.OpenForms)
                if (frm.GetType() == typeof(UpdateForm))
                {
                    if (frm.WindowState == FormWindowState.Minimized)
                        frm.WindowState = FormWindowState.Normal;
                    frm.Activate();
                    return;
                }

           
            UpdateForm u = new UpdateForm(customer_id, customer_name,  main_file_name, file_list_constr, software_name, software_id1, software_id2, mailBox, UpdateFileVersion);
            if (mdiParent!="")
            {
                // The form's MdiParent is set from whatever the name lookup in
                // Application.OpenForms returns.
                u.MdiParent = Application.OpenForms[mdiParent];
            }
            // Only this exact customer id gets a modal dialog; every other id, including an empty
            // one, opens the form modeless.
            if (customer_id == "SolmeroSetup")
                u.ShowDialog();
            else
                u.Show();
           
        }

        #endregion UpdateFromForm

        #region SuppertStatus

        /// <summary>
        /// Asks the server (p=4) for the customer's expiry date and server date and reports the
        /// outcome in paymenttype: -2 for a failed request or a local clock more than two days off,
        /// -1 for an unknown customer, 0 for expired support, 1 for active support. Only the 1 case
        /// returns true. formclosemessage is set to false on each failing path and left unchanged
        /// on success. Date parsing is not caught here, so bad dates reach the caller as
        /// exceptions.
        /// </summary>
        private static bool SupportStatus(Form parentForm, string customerid, out DateTime expdate, out DateTime currentdate, out int paymenttype, ref bool formclosemessage, bool silent)
        {
            // Both dates default to today, so the out parameters are assigned on the early
            // returns.
            expdate = DateTime.Today;
            currentdate = DateTime.Today;

            DataTable dt;

            // silent does not apply here: the error message is shown even in silent mode. silent
            // only hides the unknown-customer message.
            if (!MySQL.FillDataTableFromRequest("?p=4&p1=" + customerid, out dt))
            {
                formclosemessage = false;
                ParizMessage.ShowOkMessage("خطا در اتصال به اینترنت!", ParizMessageIcon.Error, "خطا");
                paymenttype = -2;
                // Only this failure hides the parent form; the other failures leave it as it is.
                if (parentForm != null)
                    ThreadFunction.SetControlVisible(parentForm, parentForm, false);
                return false;
            }

            if (dt.Rows.Count == 0)
            {
                formclosemessage = false;
                if (!silent)
                    ParizMessage.ShowOkMessage("اطلاعات شما در سیستم موجود نمی باشد، برای خرید نرم افزار با واحد پشتیبانی تماس بگیرید!", ParizMessageIcon.Information, "عدم خرید نرم افزار");
                paymenttype = -1;
                return false;           
            }

            // column2 holds the server's date. It is parsed with the invariant culture, so the
            // local date format cannot change the result.
            currentdate = DateTime.Parse((string)dt.Rows[0]["column2"], CultureInfo.InvariantCulture);

            // Example: local date the 10th and server date the 7th gives 3 days, which fails. A
            // gap of 2 days either way still passes. This runs before the expiry date is read.
            if (Math.Abs((long)DateTime.Today.Subtract(currentdate).TotalDays) > 2)
            {
                formclosemessage = false;
                ParizMessage.ShowOkMessage("تاریخ سیستم شما اشتباه است, لطفا تاریخ سیستم را تصحیح نمایید !", ParizMessageIcon.Error, "خطا");
                paymenttype = -2;
                return false;
            }

            expdate = DateTime.Parse((string)dt.Rows[0]["column1"], CultureInfo.InvariantCulture);

            TimeSpan dDate = expdate.Subtract(currentdate);
            
            // The day count is truncated toward zero. An expiry half a day after the server date
            // gives 0 and counts as expired; an expiry one full day later gives 1 and counts as
            // active.
            if ((int)dDate.TotalDays <= 0)
            {
                formclosemessage = false;
                paymenttype = 0;

                return false;
            }

            paymenttype = 1;

            return true;
            
        }

        /// <summary>
        /// Non-silent variant that returns formclosemessage and paymenttype to the caller and drops
        /// the server date.
        /// </summary>
        internal static bool SupportStatus(Form parentForm, string customerid, out DateTime expdate, ref bool formclosemessage, out int paymenttype)
        {
            DateTime mydate;
            bool silent = false;
            return SupportStatus(parentForm, customerid, out expdate, out mydate, out paymenttype, ref formclosemessage, silent);
        }

        /// <summary>
        /// Non-silent variant that discards the payment type, the server date and the close-message
        /// flag.
        /// </summary>
        public static bool SupportStatus(Form parentForm, string customerid, out DateTime expdate)
        {
            DateTime mydate;
            bool silent = false;
            int paymenttype;
            bool formclosemessage = false;

            return SupportStatus(parentForm, customerid, out expdate, out mydate, out paymenttype, ref formclosemessage, silent);
        }

        
        /// <summary>
        /// No parent form is passed, so a failed request hides nothing.
        /// </summary>
        public static bool SupportStatus(string customerid, out DateTime expdate)
        {
            return SupportStatus((Form)null, customerid, out expdate);
        }  

        /// <summary>
        /// Silent variant: the unknown-customer message is suppressed, but request and clock errors
        /// still show messages.
        /// </summary>
        public static bool SupportStatus(Form parentForm, string customerid, out DateTime expdate, out int paymenttype)
        {
            DateTime mydate;
            bool silent = true;
            bool formclosemessage = false;

            return SupportStatus(parentForm, customerid, out expdate, out mydate, out paymenttype, ref formclosemessage, silent);
        }

        /// <summary>
        /// Silent variant without a parent form that still reports the payment type.
        /// </summary>
        public static bool SupportStatus(string customerid, out DateTime expdate, out int paymenttype)
        {
            return SupportStatus((Form)null, customerid, out expdate, out paymenttype);
        }

        #endregion SuppertStatus

        #region UpdateMethods

        /// <summary>
        /// Returns true when at least one file from the main list or the panel list is pending. The
        /// first request is chosen by LevelID; the second is always p=9 for the customer code. If
        /// either request fails it shows an error message and returns false. With nothing pending
        /// it returns false, showing an information message only when lastVersionMessage is true.
        /// </summary>
        public static bool IsAvailableUpdate(bool lastVersionMessage, string customerCode = "")
        {
            try
            {
                List<FileDetails> filesDetails = new List<FileDetails>();
                List<FileDetails> panelFilesDetails = new List<FileDetails>();

                // A non-empty customerCode overwrites the shared static, so later instance Update
                // calls and checks use it too.
                if (customerCode != "")
                    CustomerCode = customerCode;

                DataTable dt;
                // With LevelID 0 and customer code ABC the request is ?p=8&p1=ABC; with LevelID 5
                // it is ?p=20&p1=5.
                if (!MySQL.FillDataTableFromRequest("?p=" + (LevelID == 0 ? "8" : "20") + "&p1=" + (LevelID == 0 ? CustomerCode : LevelID.ToString()), out dt))
                {
                    ParizMessage.ShowOkMessage("خطا در اتصال به اینترنت!", ParizMessageIcon.Error, "خطا");
                    return false;
                }

                DataTable dt2;
                // Both requests complete before any comparison, so the panel list is fetched even
                // when the main list already has pending files.
                if (!MySQL.FillDataTableFromRequest("?p=9&p1=" + CustomerCode, out dt2))
                {
                    ParizMessage.ShowOkMessage("خطا در اتصال به اینترنت!", ParizMessageIcon.Error, "خطا");
                    return false;
                }
                foreach (DataRow r in dt.Rows)
                {
                    FileDetails f = new FileDetails();
                    f.name = (string)r["column1"];
                    f.fileSize = Convert.ToInt32((string)r["column2"]);
                    f.version = (string)r["column3"];
                    f.localAddress = (string)r["column4"];
                    f.hostAddress = (string)r["column5"];
                    if (f.name == NameOfMainFile)
                    {
                        // Takes the first two dot-separated parts; a version with no dot is kept
                        // whole.
                        String[] version = f.version.Split('.');
                        String svRevision = version.Length > 1 ? version[0] + "." + version[1] : f.version;

                        string file = Application.StartupPath + "\\" + NameOfMainFile;
                        if (File.Exists(file))
                        {
                            version = FileVersionInfo.GetVersionInfo(file).FileVersion.Split('.');
                            String fileRevision = version[0] + "." + version[1];
                        }
                    }
                    filesDetails.Add(f);
                }

                // Panel rows are parsed the same way as main rows but skip the main-file version
                // handling.
                foreach (DataRow r in dt2.Rows)
                {
                    FileDetails f = new FileDetails();
                    f.name = (string)r["column1"];
                    f.fileSize = Convert.ToInt32((string)r["column2"]);
                    f.version = (string)r["column3"];
                    f.localAddress = (string)r["column4"];
                    f.hostAddress = (string)r["column5"];
                    panelFilesDetails.Add(f);
                }

                List<FileDetails> filesInformation = new List<FileDetails>();
                Int32 totalFileSize = 0;

                foreach (FileDetails fd in filesDetails)
                {
                    string localAddress = fd.localAddress;
                    string fileName = fd.name;
                    string svVersion = fd.version;
                    Int32 fileSize = fd.fileSize;

                    if (svVersion == "" || UpdateChecker.CheckFileVersion(fileName, svVersion, localAddress))
                    {
                        filesInformation.Add(fd);

                        totalFileSize += fileSize;
                    }
                }
                // Panel files use the same pending test and go into the same list, so one outdated
                // panel file is enough to return true.
                foreach (FileDetails fd in panelFilesDetails)
                {
                    string localAddress = fd.localAddress;
                    string fileName = fd.name;
                    string svVersion = fd.version;
                    Int32 fileSize = fd.fileSize;

                    if (svVersion == "" || UpdateChecker.CheckFileVersion(fileName, svVersion, localAddress))
                    {
                        filesInformation.Add(fd);

                        totalFileSize += fileSize;
                    }
                }
                if (filesInformation.Count > 0)
                    return true;
                if (lastVersionMessage)
                    ParizMessage.ShowOkMessage("شما از آخرين نسخه نرم افزار استفاده مي نماييد. نرم افزار نياز به بروزرساني ندارد!", ParizMessageIcon.Information, "به روز رساني");
                return false;
            }
            catch { ParizMessage.ShowOkMessage("خطا در اتصال به اینترنت!", ParizMessageIcon.Error, "خطا"); return false; }
        }

        /// <summary>
        /// Set by the constructors and passed to each UpdateForm that the instance Update builds;
        /// the static Update overloads pass their own callback instead.
        /// </summary>
        internal static Func<string, bool> UpdateFileVersion;

        #endregion UpdateMEthods
    }
}
namespace BralaTix.Properties {
    using System;
    
    
    /// <summary>
    /// Serves bitmap resources from the BralaTix.Properties.Resources resource set of this
    /// assembly. It creates its ResourceManager on first use and applies Culture to every lookup.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        /// <summary>
        /// Null until the ResourceManager getter first runs; the same manager is reused for every
        /// lookup after that.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;

        /// <summary>
        /// Null by default, in which case lookups use the current thread's UI culture.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    // Reads resources embedded in the same assembly as this class.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("BralaTix.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        /// <summary>
        /// Each image property asks the manager for the object on every read and casts it to
        /// Bitmap; a name with no matching resource gives null. The key here is the literal "_new".
        /// </summary>
        internal static System.Drawing.Bitmap _new {
            get {
                object obj = ResourceManager.GetObject("_new", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap add {
            get {
                object obj = ResourceManager.GetObject("add", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap bgOnlinePayment2 {
            get {
                object obj = ResourceManager.GetObject("bgOnlinePayment2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap browser {
            get {
                object obj = ResourceManager.GetObject("browser", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap cancel {
            get {
                object obj = ResourceManager.GetObject("cancel", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Clear {
            get {
                object obj = ResourceManager.GetObject("Clear", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap config {
            get {
                object obj = ResourceManager.GetObject("config", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap delete {
            get {
                object obj = ResourceManager.GetObject("delete", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap downloaded {
            get {
                object obj = ResourceManager.GetObject("downloaded", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap downloading {
            get {
                object obj = ResourceManager.GetObject("downloading", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Excel {
            get {
                object obj = ResourceManager.GetObject("Excel", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Exit {
            get {
                object obj = ResourceManager.GetObject("Exit", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Floppy {
            get {
                object obj = ResourceManager.GetObject("Floppy", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Folder1 {
            get {
                object obj = ResourceManager.GetObject("Folder1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap GridDelete {
            get {
                object obj = ResourceManager.GetObject("GridDelete", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap gridEdit {
            get {
                object obj = ResourceManager.GetObject("gridEdit", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap HardDrive {
            get {
                object obj = ResourceManager.GetObject("HardDrive", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Help {
            get {
                object obj = ResourceManager.GetObject("Help", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Key {
            get {
                object obj = ResourceManager.GetObject("Key", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Left {
            get {
                object obj = ResourceManager.GetObject("Left", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap MessageError {
            get {
                object obj = ResourceManager.GetObject("MessageError", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap MessageExit {
            get {
                object obj = ResourceManager.GetObject("MessageExit", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap MessageInfo {
            get {
                object obj = ResourceManager.GetObject("MessageInfo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap MessageQs {
            get {
                object obj = ResourceManager.GetObject("MessageQs", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap MessageWarning {
            get {
                object obj = ResourceManager.GetObject("MessageWarning", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ok {
            get {
                object obj = ResourceManager.GetObject("ok", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap pencil {
            get {
                object obj = ResourceManager.GetObject("pencil", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Printer {
            get {
                object obj = ResourceManager.GetObject("Printer", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Refresh {
            get {
                object obj = ResourceManager.GetObject("Refresh", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Return {
            get {
                object obj = ResourceManager.GetObject("Return", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Right {
            get {
                object obj = ResourceManager.GetObject("Right", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap save {
            get {
                object obj = ResourceManager.GetObject("save", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Search1 {
            get {
                object obj = ResourceManager.GetObject("Search1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap setting {
            get {
                object obj = ResourceManager.GetObject("setting", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Warning {
            get {
                object obj = ResourceManager.GetObject("Warning", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
namespace BralaTix {
    /// <summary>
    /// Values run from 0 to 2 in declaration order, so default(BackupModeForExit) is None.
    /// </summary>
    public enum BackupModeForExit {
        None,
        BackupWithExit,
        CheckForAutoBackup,
    }
    
    
    /// <summary>
    /// Declaration order gives INPROGRESS the value 0, so an unset BackupResult reads as in
    /// progress.
    /// </summary>
    internal enum BackupResult {
        INPROGRESS,
        SUCCESSFUL,
        FAIL,
    }
    
    
    /// <summary>
    /// ArabicToPersian is 0 and is therefore the default value; None is 2.
    /// </summary>
    public enum CharacterChangeMode {
        ArabicToPersian,
        PersianToArabic,
        None,
        Both,
    }
    
    
    /// <summary>
    /// SqlServer is 0 and Access is 1.
    /// </summary>
    public enum DatabaseConnectionType {
        
        
        SqlServer,
        
        
        Access,
    }
    
    
    /// <summary>
    /// The aliases share numbers: MSSql equals SqlServer (0) and SqlServerCompact equals SqlCe (1).
    /// Using both names of a pair as case labels in one switch does not compile.
    /// </summary>
    public enum DatabaseType {
        
        
        SqlServer,
        
        
        SqlCe,
        
        
        MSAccess,
        MSSql = SqlServer,
        SqlServerCompact = SqlCe,
    }
    
    
    /// <summary>
    /// Persian and Farsi are other names for FA and compare equal to it.
    /// </summary>
    public enum LanguageType {
        
        
        FA,
        
        
        EN,
        Persian = FA, Farsi = FA,
        Both,
    }
    
    
    /// <summary>
    /// The first five members have distinct values 0 to 4, and every alias compares equal to one of
    /// them, so ParizMessageIcon.Stop == ParizMessageIcon.Error.
    /// </summary>
    public enum ParizMessageIcon {
        Error,
        Exit,
        Information,
        Question,
        Warning,
        // Other names the apps use, each an alias of one of the five icons above.
        ERROR = Error, error = Error, Stop = Error, Hand = Error, Critical = Error, nok = Error, ninja = Error,
        Actions = Error, None = Error, Close = Error,
        Info = Information, information = Information, Message = Warning, OK = Information, Ok = Information,
        Done = Information, Success = Information,
        qustion = Question,
        Exclamation = Warning, ErrorWarning = Warning, Alert = Warning,
    }
    
    
    /// <summary>
    /// OKPrint is 0 and so is the default value.
    /// </summary>
    public enum ParizMessageButtons {
        OKPrint,
        OK,
    }
    
    
    /// <summary>
    /// A value type: assigning or passing it copies all five fields. A new instance starts with a
    /// null name, zeros, and visible set to false.
    /// </summary>
    public struct StimulsoftComponentPosition {
        
        public string componentName;
        
        public double left;
        
        public double top;

        public bool visible;

        public double size;
    }
}
