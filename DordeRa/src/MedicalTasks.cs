/*
 * Runs the program's startup and licensing logic on the shared statics in MedicalVars.
 * InitSoftwareCode picks the product type and its data folder, either moving a legacy "Data"
 * folder into place or starting first-run activation. It must come before Initialize, which builds
 * the database connection from that folder and reads firstRun. Initialize then gates start-up on
 * the key argument, database upgrades, the file-version check and the customer check, sets
 * activation and expiry state, and opens the main form. InitializeUpdate wires the updater to
 * UpdateFileVersion, UpdateAvailable and AccountChecker, while CreatePassword and CheckPassword
 * derive and validate date-bound codes.
 */
using AnyDesk;
using Ionic.Zip;
using BralaTix;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

using Application = System.Windows.Forms.Application;

namespace DordeRa
{
    public class MedicalTasks
    {
        #region ساخت آپدیت
        internal static void InitializeUpdate()
        {
            var parizSystemDescriptionCode = "";
            var parizSystemDescription = "";   
            // Multi-customer installs key the updater by generalCustomerID with an empty
            // description; otherwise the center's own code and name are used. Because
            // activationStatus is read below, the arguments depend on whether Initialize has
            // already run.
            if(MedicalVars.multiCustomer)
            {
                parizSystemDescriptionCode = MedicalVars.generalCustomerID;
            }
            else
            {
                parizSystemDescriptionCode = CenterInf.customerCode;
                parizSystemDescription = CenterInf.customerName;
            }
            // The final argument is 1 for Teltazo, 5 for Kiana and 11 for every other type.
            MedicalVars.myUpdate = new ParizUpdate(parizSystemDescriptionCode, parizSystemDescription, MedicalVars.mainFileName, MedicalVars.latinSoftwareName, MedicalVars.softwareCode1, MedicalVars.softwareCode2, MedicalVars.multiCustomer || MedicalVars.activationStatus, MedicalVars.mailbox, "", UpdateFileVersion, MedicalVars.programType == MedicalVars.ProgramType.Teltazo ? 1 : MedicalVars.programType == MedicalVars.ProgramType.Kiana ? 5 : 11);
            MedicalVars.myUpdate.AddUpdateChecker(UpdateAvailable);
            MedicalVars.myUpdate.AddAcountChecker(AccountChecker);
        }

        /// <summary>
        /// Writes the version into the in-memory activation record, saves it and reloads it from
        /// the file, returning true only if the reloaded value matches. A save that did not persist
        /// therefore counts as failure, and any exception also gives false.
        /// </summary>
        public static bool UpdateFileVersion(string fileVersion)
        {
            try
            {
                Activation.ActivationModule.LastResult.FileVersion = fileVersion;
                if (!Activation.ActivationModule.SaveActivationDataToFile(Activation.ActivationModule.LastResult, false))
                    return false;
                if (!Activation.ActivationModule.ReadActivationDataFromFile())
                    return false;
                if (Activation.ActivationModule.LastResult.FileVersion == fileVersion)
                    return true;
                return false;
            }
            catch
            {
                return false;
            }
        }
        #endregion

        #region مقداردهی هایی که نیاز به اجرای کد برنامه دارند
        /// <summary>
        /// The enum's values start at Kiana = 0, so this overload never passes -1 and never opens
        /// the product selection.
        /// </summary>
        public static bool InitSoftwareCode(MedicalVars.ProgramType softwareCode)
        {
            return InitSoftwareCode((int)softwareCode);
        }

        /// <summary>
        /// Maps a product to its data folder: Kiana and Optometry both give "DataV" and Teltazo
        /// gives "DataD". Unknown matches no case and keeps "Data", the same name as the legacy
        /// folder that InitSoftwareCode migrates.
        /// </summary>
        public static string GetDataFolderName(MedicalVars.ProgramType programType)
        {
            var name = "Data";
            switch (programType)
            {
                case MedicalVars.ProgramType.Kiana:
                case MedicalVars.ProgramType.Optometry:
                    name += "V";
                    break;
                case MedicalVars.ProgramType.KianaLab:
                    name += "L";
                    break;
                case MedicalVars.ProgramType.KianaRad:
                    name += "R";
                    break;
                case MedicalVars.ProgramType.Physiotherapy:
                    name += "P";
                    break;
                case MedicalVars.ProgramType.Teltazo:
                    name += "D";
                    break;
            }
            return name;
        }

        public static string GetDataFileName(MedicalVars.ProgramType programType)
        {
            // Only Teltazo has its own file name; GetDataFilePath joins folder and file, so
            // Teltazo gives "DataD\Den_Data.mdb".
            if (programType == MedicalVars.ProgramType.Teltazo)
                return "Den_Data.mdb";
            return "Data.mdb";
        }

        public static string GetDataFilePath(MedicalVars.ProgramType programType)
        {
            return GetDataFolderName(programType) + "\\" + GetDataFileName(programType);
        }

        public static bool InitSoftwareCode(int softwareCode)
        {
            // With -1 the user chooses the product, and the type is then read back from
            // MedicalVars.programType; for any other code this method sets it directly.
            if (softwareCode == -1)
            {
                if (!new SoftwareSelection().SelectSofware())
                    return false;
            }
            else
            {
                MedicalVars.programType = (MedicalVars.ProgramType)softwareCode;
            }
            // Sets the shared folder name that Initialize later uses for the connection string,
            // which is why this method must run first.
            MedicalVars.dataFolderName = GetDataFolderName(MedicalVars.programType);
            var dataFolderPath = Application.StartupPath + "\\" + MedicalVars.dataFolderName;
            // An existing product folder is used as it is, and only its activation data is loaded;
            // failure there is error 1.
            if (Directory.Exists(dataFolderPath))
            {
                if (!Activation.ActivationModule.LoadFromOldSource(MedicalVars.programType))
                {
                    MessageBox.Show("خطا در یافتن پوشه بانک اطلاعاتی", "خطا-1", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                return true;
            }
            var oldDataFolderPath = Application.StartupPath + "\\Data";
            if (!Directory.Exists(oldDataFolderPath))
            {
                // A fresh install (no act.prz either) gets its data folder from the first-run activation.
                if (!File.Exists(Application.StartupPath + "\\act.prz"))
                    return ShowNewActivationForm();
                MessageBox.Show("خطا در یافتن پوشه بانک اطلاعاتی", "خطا-2", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            // Otherwise the older single "Data" folder is renamed to the product folder, e.g.
            // "Data" becomes "DataL" for KianaLab. The existence check afterwards catches a rename
            // that left no folder (error 4).
            Directory.Move(oldDataFolderPath, dataFolderPath);
            if (!Directory.Exists(dataFolderPath))
            {
                MessageBox.Show("خطا در یافتن پوشه بانک اطلاعاتی", "خطا-4", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if (!Activation.ActivationModule.LoadFromOldSource(MedicalVars.programType))
            {
                MessageBox.Show("خطا در یافتن پوشه بانک اطلاعاتی", "خطا-3", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Switches the main form's update logo, then asks for confirmation. With fromTime it asks
        /// a yes/no question, but only when the copy is activated; otherwise it shows frmPreUpdate.
        /// Only a confirmed choice starts myUpdate.Update(false), and any exception is shown in
        /// full in a message box.
        /// </summary>
        private static void ShowUpdateMessage(bool fromTime)
        {
            try
            {
                frmMain.ChangeUpdateLogo(Properties.Resources.AvailableUpdate);
                var updateConfirmed = false;
                if (fromTime)
                {
                    if (MedicalVars.activationStatus && ParizMessage.ShowYesNoMessage("نسخه جدیدی از نرم افزار موجود است، آیا به روز رسانی می کنید؟", ParizMessageIcon.Question, "به روز رسانی") == DialogResult.Yes)
                        updateConfirmed = true;
                }
                else
                {
                    var frmPreUpdate = new frmPreUpdate(false);
                    if (frmPreUpdate.ShowDialog() == DialogResult.OK)
                        updateConfirmed = true;
                }
                if (updateConfirmed)
                    MedicalVars.myUpdate.Update(false);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        private static bool UpdateAvailable(int fileCount)
        {
            // Zero files just resets the logo to the normal update icon; any other count goes to
            // the confirmation flow. The method always returns true.
            if (fileCount == 0)
                frmMain.ChangeUpdateLogo(Properties.Resources.Update);
            else
                ShowUpdateMessage(false);
            return true;
        }

        private static bool AccountChecker(object param)
        {
            // param is an object array: element 0 is the AccountResult and element 1 is an
            // expiration DateTime or null.
            var arr = (object[])param;
            var res = (BralaTix.AccountChecker.AccountResult)arr[0];

            switch (res)
            {
                case BralaTix.AccountChecker.AccountResult.SystemNotAvailable:
                    frmMain.ChangeMainBackground(MedicalVars.mainBackground);
                    break;
                case BralaTix.AccountChecker.AccountResult.NotOK:
                case BralaTix.AccountChecker.AccountResult.Problem:
                case BralaTix.AccountChecker.AccountResult.InvalidDate:
                    frmMain.ChangeMainBackground(MedicalVars.problemBackground);
                    break;
                // OK returns false early and never saves dates; an expired copy still gets the
                // payment form with the days left from AccountDate.RemindDay.
                case BralaTix.AccountChecker.AccountResult.OK:
                    if (AccountDate.IsExpiredSoftware)
                    {
                        frmMain.ChangeOnlinePaymentLogo(Properties.Resources.onlinepayment2);
                        OnlineCharge.ShowPrePaymentForm(MedicalVars.customerID, true, AccountDate.RemindDay);
                    }
                    return false;
            }
            // NotOK, after getting the problem background above, also opens the payment form with
            // 0 days.
            if (res == BralaTix.AccountChecker.AccountResult.NotOK)
            {
                frmMain.ChangeOnlinePaymentLogo(Properties.Resources.onlinepayment2);
                OnlineCharge.ShowPrePaymentForm(MedicalVars.customerID, true, 0);
            }
            // Every result except OK reaches this point, including values no case handles, which
            // leave the background unchanged. A supplied date is stored only on single-customer
            // installs.
            if (arr[1] != null)
            {
                var accDate = (DateTime)arr[1];
                if (!MedicalVars.multiCustomer)
                {
                    AccountDate.SaveCurrentDate();
                    AccountDate.SaveExpirationDate(accDate);
                }
            }
            return true;
        }
        #endregion

        public static bool CheckOpenForms(Type myFormType)
        {
            return CheckOpenForms(myFormType, FormWindowState.Normal);
        }

        /// <summary>
        /// Finds an open form whose Name equals the type's short name, so typeof(frmMain) looks up
        /// "frmMain". A minimized form is restored to formWindowState and then activated. Returns
        /// true when such a form was open, and false when it was not or when anything throws.
        /// </summary>
        public static bool CheckOpenForms(Type myFormType, FormWindowState formWindowState)
        {
            try
            {
                var formName = myFormType.Name;
                if (Application.OpenForms[formName] != null)
                {
                    if (Application.OpenForms[formName].WindowState == FormWindowState.Minimized)
                        Application.OpenForms[formName].WindowState = formWindowState;
                    Application.OpenForms[formName].Activate();
                    return true;
                }
                return false;
            }
            catch
            {
                return false;
            }
        }

        public static bool GetOtherConnectionString()
        {
            try
            {
                // The list is replaced at the start, so after a failure it holds only the entries
                // found before the error.
                MedicalVars.otherConnectionString = new List<string>();
                var startUpDir = Directory.GetParent(System.Windows.Forms.Application.StartupPath).FullName;
                // Other installs are searched only when "<latinSoftwareName>Selection.exe" sits in
                // the parent of the startup folder. Each subfolder of that parent, this install's
                // own included, is checked for the same data folder and file name.
                var selectionExists = File.Exists(startUpDir + "\\" + MedicalVars.latinSoftwareName + "Selection.exe");
                if (selectionExists)
                {
                    var dirs = Directory.GetDirectories(startUpDir);
                    foreach (var dir in dirs)
                    {
                        var fileAddress = dir + "\\" + MedicalVars.dataFolderName + "\\" + MedicalVars.dataFileName;
                        if (File.Exists(fileAddress))
                        {
                            // Each hit becomes an Access connection string using the same password
                            // as the main database in Initialize.
                            var accessConnectionString = Config.AccessConfig(fileAddress, "YOUR_DATABASE_PASSWORD");
                            MedicalVars.otherConnectionString.Add(accessConnectionString);
                        }
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 540");
                return false;
            }
        }

        #region مواردی که در شروع برنامه باید آماده بشند
        public static void Initialize(string ps)
        {
            try
            {
                // Any ps other than the value held in MedicalVars.ps ends the process at once.
                if (ps != "YOUR_STARTUP_KEY")
                    Environment.Exit(0);

                #region پاک کردن فایل هایی که نیاز نیست

                // Leftovers are removed best-effort, and their failures are swallowed so they
                // cannot stop start-up.
                try
                {
                    if (File.Exists(Application.StartupPath + "\\MedicalTest.dll"))
                        File.Delete(Application.StartupPath + "\\MedicalTest.dll");
                }
                catch { }

                try
                {
                    if (Directory.Exists(Application.StartupPath + "\\Checker"))
                        Directory.Delete(Application.StartupPath + "\\Checker", true);
                }
                catch { }
                #endregion

                #region مقداردهی های دیتابیس
                // Depends on dataFolderName from InitSoftwareCode and on dataFileName.
                // DataConnection must exist before every check below, and the same string also
                // backs mainDB and the SQL Server change in DBUpdate.
                MedicalVars.dataConnectionString = Config.AccessConfig(Application.StartupPath + "\\" + MedicalVars.dataFolderName + "\\" + MedicalVars.dataFileName, "YOUR_DATABASE_PASSWORD");
                MedicalVars.DataConnection = new DatabaseAdv(MedicalVars.dataConnectionString);
                MedicalVars.mainDB = new ParizDatabase(MedicalVars.myDBType, MedicalVars.dataConnectionString, MedicalVars.myCharacterMode);
                #endregion

                MedicalVars.formBackColor = FormColor.GetColor();
                // Loads the activation record before CheckFileList and the activationStatus
                // assignment, both of which read LastResult.
                Activation.ActivationModule.ReadActivationDataFromFile();
                // firstRun is true only when InitSoftwareCode went through a successful
                // ShowNewActivationForm in this run.
                if (firstRun)
                    MedicalEvents.ShowActivationWizardForFirstRun();

                // A failed upgrade stops start-up here without a message; DBUpdate shows its own
                // message only when the version read fails.
                if (!DBUpdate())
                    Environment.Exit(0);
                if (!CheckFileList())
                {
                    ParizMessage.ShowOkMessage("شما به صورت غيرمجاز از برنامه استفاده مي كنيد!", ParizMessageIcon.Error, "Error 523");
                    Environment.Exit(0);
                }
                // Only -2 and -1 stop start-up; 0, 1 and 100 all continue.
                var customerState = CheckCustomerAccount();
                if (customerState == -2)
                {
                    ParizMessage.ShowOkMessage("خطا در فايل اطلاعات", ParizMessageIcon.Error, "خطا");
                    Environment.Exit(0);
                }
                if (customerState == -1)
                {
                    ParizMessage.ShowOkMessage("شما از كپي غيرمجاز برنامه استفاده مي كنيد!", ParizMessageIcon.Error, "Error 524");
                    Environment.Exit(0);
                }

                MedicalVars.activationStatus = !Activation.ActivationModule.LastResult.IsTrial;
                MedicalVars.customerName = CenterInf.customerName;

                MedicalVars.isClinic = CenterInf.customerType == CenterInf.CenterType.Clinic;

                MedicalEvents.LoadCenterData();
                
                if (!MedicalVars.multiCustomer)
                {
                    if (MedicalVars.activationStatus)
                    {
                        // A positive result marks the copy as expiring, with that many days to
                        // remind. -2 only warns about the system date and start-up continues. -1
                        // marks the copy expired without setting RemindDay.
                        var remindedDay = AccountDate.CheckDate();
                        if (remindedDay > 0)
                        {
                            AccountDate.IsExpiredSoftware = true;
                            AccountDate.RemindDay = remindedDay;
                        }
                        else if (remindedDay == -2)
                        {
                            ParizMessage.ShowOkMessage("تاریخ سیستم شما اشتباه است، لطفا آن را تصحیح نموده و برنامه را مجددا اجرا نمایید!", ParizMessageIcon.Error, "خطا");
                        }
                        else if (remindedDay == -1)
                        {
                            AccountDate.IsExpiredSoftware = true;
                        }
                    }
                }

                LorneTix.ReportFiles.CheckStiReportDLL();
                // optometry runs a database query, so DataConnection and isClinic must already be
                // set. It swaps in the optometry images before the main form reads them.
                if (MedicalVars.programType == MedicalVars.ProgramType.Kiana && MedicalVars.optometry)
                {
                    MedicalVars.mainBackground = MedicalVars.optometryMainBackground;
                    MedicalVars.aboutUsBackground = MedicalVars.optometryAboutUsBackground;
                }
                // ShowDialog blocks until the main form closes. A single-customer install then
                // exits the process, while a multi-customer install returns to the caller.
                new frmMain().ShowDialog();

                if (!MedicalVars.multiCustomer)
                    Environment.Exit(0);
            }
            catch (Exception ex)
            {
                // Any exception during start-up shows only its message and returns without
                // exiting.
                MessageBox.Show(ex.Message);
            }
        }


        /// <summary>
        /// Returns -2 for an unreadable center record, -1 when the activation customer code differs
        /// from the center's dc value, and 1 when they match. The codes "0" and "1" return 0 and
        /// 100 directly, and Access databases take the lock-file route instead.
        /// </summary>
        private static int CheckCustomerAccount()
        {
            if (MedicalVars.DataConnection.ConnectionType == DatabaseConnectionType.Access)
            {
                return CheckCustomerAccountFromLockFile();
            }
            var customerCode = Activation.ActivationModule.LastResult.CustomerCode;
            if (customerCode == "0")
            {
                return 0;
            }
            if (customerCode == "1")
            {
                return 100;
            }
            var centerTableName = "Center";
            // Den_Data.mdb, the Teltazo file name, keeps the center row in DCenter instead of
            // Center.
            if (MedicalVars.dataFileName == "Den_Data.mdb")
                centerTableName = "DCenter";
            var centerQuery = "select dc from " + centerTableName;
            DataRow centerRow;
            if (!MedicalVars.DataConnection.ExecuteQuery(centerQuery, out centerRow) || centerRow == null)
            {
                return -2;
            }
            string activeCustomerID = (string)centerRow["dc"];
            if (customerCode != activeCustomerID)
            {
                return -1;
            }
            return 1;
        }
        /// <summary>
        /// Gives the same outcomes as CheckCustomerAccount, but the customer code comes from the
        /// center file, and an empty code there gives -2 before any query runs.
        /// </summary>
        private static int CheckCustomerAccountFromLockFile()
        {
            var centerFileObj = new CenterFileManagement();
            centerFileObj.LoadFromFile();
            string customerCode = centerFileObj.GetActiveCustomerID(MedicalVars.multiCustomer);
            if (customerCode == "")
            {
                return -2;
            }
            if (customerCode == "0")
            {
                return 0;
            }
            if (customerCode == "1")
            {
                return 100;
            }
            var centerTableName = "Center";
            if (MedicalVars.dataFileName == "Den_Data.mdb")
                centerTableName = "DCenter";
            var centerQuery = "select dc from " + centerTableName;
            DataRow centerRow;
            if (!MedicalVars.DataConnection.ExecuteQuery(centerQuery, out centerRow) || centerRow == null)
            {
                return -2;
            }
            string activeCustomerID = (string)centerRow["dc"];
            if (customerCode != activeCustomerID)
            {
                return -1;
            }
            return 1;
        }

        private static bool CheckFileList()
        {
            try
            {
                // mainFileName is used as a search pattern in the startup folder, and each
                // matching file is checked.
                var mainFilePathList = Directory.GetFiles(System.Windows.Forms.Application.StartupPath, MedicalVars.mainFileName);
                foreach (var file in mainFilePathList)
                {
                    var fileinfo = new FileInfo(file);
                    var filename = fileinfo.Name;
                    var fileversion = FileVersionInfo.GetVersionInfo(file).FileVersion;
                    string fileVersionCode;
                    // The expected version comes from the center file for Access databases,
                    // reloaded for each file, and from the activation record otherwise.
                    if (MedicalVars.DataConnection.ConnectionType == DatabaseConnectionType.Access)
                    {
                        var centerFileObj = new CenterFileManagement();
                        centerFileObj.LoadFromFile();
                        fileVersionCode = centerFileObj.GetVersionFromFile(filename);
                    }
                    else
                    {
                        fileVersionCode = Activation.ActivationModule.LastResult.FileVersion;
                    }
                    // Fails when the file on disk is newer than the recorded version or when no
                    // version is recorded; older or equal versions pass.
                    if (CompareFileVersion(fileversion, fileVersionCode) == 1)
                        return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 526");
                return false;
            }
        }

        private static int CompareFileVersion(string fv1, string fv2)
        {
            try
            {
                if (fv2 == "")
                    return 1;
                var str1 = fv1.Split(new[] { "." }, StringSplitOptions.None);
                var str2 = fv2.Split(new[] { "." }, StringSplitOptions.None);
                for (var i = 0; i < str1.Length; i++)
                {
                    var b1 = int.Parse(str1[i]);
                    var b2 = int.Parse(str2[i]);
                    if (b1 > b2)
                        return 1;
                    if (b2 > b1)
                        return -1;
                }
                return 0;
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 525");
                return 0;
            }
        }

        private static bool DBUpdate()
        {
            // On SQL Server the schema is first changed from the DLL file, and a failure there
            // stops before the version is read.
            if (MedicalVars.DataConnection.ConnectionType == DatabaseConnectionType.SqlServer)
            {
                if (!ChangeDatabase.ChangeWithDLLFile(MedicalVars.dataConnectionString))
                    return false;
            }
            object objectVersion;
            string selectQuery = "SELECT version FROM tblVersion WHERE ID = 1";
            if (!MedicalVars.DataConnection.ExecuteScalar(selectQuery, out objectVersion))
            {
                ParizMessage.ShowOkMessage("خطای شماره 527", ParizMessageIcon.Error, "Error 527");
                return false;
            }
            MedicalVars.databaseVersion = Convert.ToInt32(objectVersion.ToString());
            // SortedList keys come in ascending order. With database version 12 and keys 10, 13
            // and 15, the updates for 13 and then 15 run, and the first one that returns false
            // stops the rest.
            foreach (int versionNumber in MedicalVars.dbUpdateList.Keys)
            {
                if (versionNumber > MedicalVars.databaseVersion)
                    if (!MedicalVars.dbUpdateList[versionNumber]())
                        return false;
            }
            return true;
        }

        #endregion

        #region موارد مربوط به پسوورد ها

        public static string CreatePassword(string doctorId, short year, short month, short day, string ps)
        {
            if (ps != "YOUR_STARTUP_KEY")
                Environment.Exit(0);
            // The date is built with the Persian calendar, so year, month and day must be valid
            // there or the constructor throws.
            var endDate = new DateTime(year, month, day, new PersianCalendar());
            // ToBinary of this unspecified-kind date is its tick count, so the two digits kept
            // depend only on the end date.
            var timeStamp = endDate.ToBinary() / 1000000000; //مقدار 9 رقمی
            timeStamp = timeStamp % 100; //مقدار 2 رقمی
            var alpha = doctorId.ToCharArray(0, 1);
            long first = 0;
            // An id starting with one of these letters is read as the number after the letter plus
            // the letter's character code, so "T123" gives 123 + 84 = 207. Any other id must be
            // all digits, or long.Parse throws.
            if ("ADTKMPCHNRWEFGJS".Contains(alpha[0].ToString()))
            {
                int i = alpha[0];
                first = long.Parse(doctorId.Substring(1)) + i;
            }
            else
            {
                first = long.Parse(doctorId);
            }
            first += timeStamp;
            var fs = first.ToString();
            var pass = "";
            var handleCounter = 0;
            // The digits are encoded from the end in two passes: first the second-last digit and
            // every other one before it, then the last digit and every other one before it. Each
            // digit d becomes the character 97 + 2d + a running counter. With first = 1234,
            // '3'→103 'g', '1'→100 'd', '4'→107 'k' and '2'→104 'h', giving "gdkh".
            for (var i = fs.Length - 2; i >= 0; i -= 2)
            {
                pass += (char)(int.Parse(fs[i].ToString()) * 2 + 97 + handleCounter);
                handleCounter++;
            }
            for (var i = fs.Length - 1; i >= 0; i -= 2)
            {
                pass += (char)(int.Parse(fs[i].ToString()) * 2 + 97 + handleCounter);
                handleCounter++;
            }
            var p2 = "";
            // Characters at odd 1-based positions are mirrored: both branches turn the offset c =
            // char - 96 into 27 - c. So "gdkh" becomes "tdph" ('g' 7→20 't', 'k' 11→16 'p'), while
            // even positions are kept.
            for (var i = 1; i <= pass.Length; i++)
            {
                if (i % 2 == 0)
                {
                    p2 += pass[i - 1];
                }
                else
                {
                    int c2 = pass[i - 1];
                    c2 -= 96;
                    if (c2 <= 13)
                        c2 += (13 - c2) * 2 + 1;
                    else
                        c2 = c2 - (c2 - 13) * 2 + 1;
                    c2 += 96;
                    p2 += (char)c2;

                }
            }
            // The 31-character table is indexed by month - 1, year - 1369 and day - 1, so the year
            // must lie between 1369 and 1399. The picked characters are inserted at positions 1, 3
            // and 5 of the growing string before the result is upper-cased.
            var str2 = "zaw1sxe2dcr3fvt4gby5hnu6jmi7klp";
            p2 = p2.Insert(1, str2[month - 1].ToString());
            p2 = p2.Insert(3, str2[year - 1369].ToString());
            p2 = p2.Insert(5, str2[day - 1].ToString());
            p2 = p2.ToUpper();
            return p2;
        }


        public static int CheckPassword(string doctorId, short year, short month, short day, string password, string ps)
        {
            if (ps != "YOUR_STARTUP_KEY")
                Environment.Exit(0);
            // The entry must match the regenerated code exactly, so because CreatePassword
            // upper-cases its result, a lower-case entry gives -3.
            var cp = CreatePassword(doctorId, year, month, day, ps);
            if (cp != password)
            {
                return -3;
            }
            var endDate = new DateTime(year, month, day, new PersianCalendar());
            var today = DateTime.Today;
            var installDate = MedicalVars.setupCreateDate;
            var installTimeSpan = today.Subtract(installDate);
            var installDays = (int)installTimeSpan.TotalDays;
            var expireTimeSpan = endDate.Subtract(today);
            var expireDays = (int)expireTimeSpan.TotalDays;
            // Returns -2 when the end date is more than 730 days away or the install date lies
            // more than one day after today. It then returns 1 to 10 for the days left, -1 once
            // the end date is today or past, and 0 for more than 10 days. An end date 5 days ahead
            // gives 5, and one 30 days ahead gives 0.
            if (expireDays > 730 || installDays < -1)
            {
                return -2;
            }
            if (expireDays > 0 && expireDays <= 10)
            {
                return expireDays;
            }
            if (expireDays <= 0)
            {
                return -1;
            }
            return 0;
        }

        #endregion

        /// <summary>
        /// Set only by ShowNewActivationForm during InitSoftwareCode, and read by Initialize to
        /// open the first-run wizard.
        /// </summary>
        static bool firstRun;

        /// <summary>
        /// First-run activation (frmActivation, the data folder from AppStream, DatabaseActivation); Initialize then
        /// opens the app's first-run wizard.
        /// </summary>
        public static bool ShowNewActivationForm()
        {
            // Assigns and returns the activation result in one step, so a false result leaves
            // firstRun false and makes InitSoftwareCode return false.
            return firstRun = Activation.ActivationModule.ShowActivationForm(true, MedicalVars.programType);
        }
    }


}
