/*
 * Activates the installed program and keeps its activation record in an encrypted key/value file,
 * act.prz, in the startup folder. A record is built as an ActivationResult, either from the
 * activation dialog or from the center table of an older database. EncodedContent serializes it,
 * SaveActivationDataToFile writes it, and ReadActivationDataFromFile parses it back into the
 * shared static LastResult, which ActivationFromMainForm and the two properties read. On a first
 * run the data folder is rebuilt from an embedded archive before the database update. Helper
 * methods map customer-code prefix letters to insurers and back, supply lookup tables, request a
 * password over the network and unscramble online and offline activation messages.
 */
using Ionic.Zip;
using MedicalDatabase;
using MedicalResource;
using BralaTix;
using System;
using System.Collections.Specialized;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace DordeRa.Activation
{
    /// <summary>
    /// Every member is static. LastResult is the shared state and is set only by
    /// ReadActivationDataFromFile, so the properties and ActivationFromMainForm assume that read
    /// has already succeeded.
    /// </summary>
    public class ActivationModule
    {
        //Local variables
        internal static ActivationResult LastResult;
        //Show activation dialog form
        internal static bool ShowActivationForm(bool firstRun, MedicalVars.ProgramType programType)
        {
            // On a first run an update check runs before the dialog opens, with UpdateFileVersion
            // passed to it as a callback.
            if (firstRun)
            {
                var pu = new ParizUpdate("MideLix", "MideLix","", "MideLix", PlatformType.Win, ProductType.Activation, true, "", "", UpdateFileVersion, 20);
                pu.CheckUpdateBeforeActivation();
            }
            // FinalResult is read only after OK; a cancelled dialog returns false and nothing is
            // written.
            var frmActivation = new frmActivation(firstRun, programType);
            if (frmActivation.ShowDialog() == DialogResult.OK)
            {
                // The record is written first because UpdateDatabaseForActivation reads act.prz
                // back to fill LastResult before it touches any folder or database.
                if (SaveActivationDataToFile(frmActivation.FinalResult, false) == false)
                   return false;
                else
                    return UpdateDatabaseForActivation(firstRun);
            }
            else
                return false;
        }
        //Update file version From BralaTix
        private static bool UpdateFileVersion(string fileVersion)
        {
            // Returns true for any version string, so this callback never rejects a version.
            return true;
        }
        //Update Database
        private static bool UpdateDatabaseForActivation(bool firstRun)
        {
            //================================ Read Activation dataa from file
            if (ReadActivationDataFromFile() == false)
            {
                // A failed read stops here, before any folder is moved or created.
                return false;
            }
            //================================ First Run: Copy database and something...
            if (firstRun)
            {
                // The folder name comes from the program type stored in the file just read, not
                // from the type passed to the dialog.
                string foldername = MedicalTasks.GetDataFolderName(LastResult.ProgramType);

                //Rename the folder if exists
                if (Directory.Exists(Application.StartupPath + "\\" + foldername))
                {
                    // An existing data folder is moved to a new GUID-named folder in the startup
                    // directory rather than deleted, so the old data stays on disk and the
                    // recreated folder starts empty.
                    System.IO.Directory.Move(Application.StartupPath + "\\" + foldername, Application.StartupPath + "\\"+Guid.NewGuid().ToString());
                    // The one-second pauses follow each directory change before the next step uses
                    // that path.
                    Thread.Sleep(1000);
                }


                Directory.CreateDirectory(Application.StartupPath + "\\" + foldername);
                Thread.Sleep(1000);
                Stream FS = null;
                // Each program type selects its own embedded archive stream, and Physiotherapy
                // uses the KianaPhy stream. A type with no case leaves FS null.
                switch (LastResult.ProgramType)
                {
                    case MedicalVars.ProgramType.Kiana:
                        FS = AppStream.Kiana;
                        break;
                    case MedicalVars.ProgramType.Optometry:
                        FS = AppStream.Optometry;
                        break;
                    case MedicalVars.ProgramType.Teltazo:
                        FS = AppStream.Teltazo;
                        break;
                    case MedicalVars.ProgramType.KianaRad:
                        FS = AppStream.KianaRad;
                        break;
                    case MedicalVars.ProgramType.KianaLab:
                        FS = AppStream.KianaLab;
                        break;
                    case MedicalVars.ProgramType.Physiotherapy:
                        FS = AppStream.KianaPhy;
                        break;
                }
                //====================================== Copy files
                //Open Temp File
                var fileName = Path.GetTempPath() + Guid.NewGuid().ToString();
                // The using block disposes the output stream before the unzip opens the same file,
                // so every byte is flushed first.
                using (Stream output = File.OpenWrite(fileName))
                {
                    CopyStream(FS, output);
                }

                //UnZip File
                var isunzip = ParizZip.UnzipFile(fileName, (Application.StartupPath + "\\" + foldername), "ZIP_PASSWORD");
                if (isunzip == false)
                {
                    return false;
                }

            }
            //================================ Update Database
            return DatabaseActivation.UpdateDatabase(firstRun);
        }
        //Copy Stream for first run
        internal static void CopyStream(Stream input, Stream output)
        {
            // Copies in 8192-byte chunks, so the whole archive is never held in memory at once.
            var buffer = new byte[8192];

            int bytesRead;
            // Read returns 0 only at the end of the input. Each pass writes only bytesRead bytes,
            // so a short final chunk carries no stale buffer data. Neither stream is closed here
            // because the caller owns both.
            while ((bytesRead = input.Read(buffer, 0, buffer.Length)) > 0)
            {
                output.Write(buffer, 0, bytesRead);
            }
        }
        //Write activation file
        internal static bool SaveActivationDataToFile(ActivationResult finalResult,bool showMessage=true)
        {
            // EncodedContent builds and encrypts the full record again on each access.
            var FileContent = finalResult.EncodedContent;
            // With append set to false, any existing act.prz is overwritten, so the file always
            // holds exactly one record.
            using (StreamWriter writer = new StreamWriter(Application.StartupPath + ("\\act.prz"), false))
            {
                writer.Write(FileContent);
                writer.Close();
            }
            // The message appears only when showMessage is true, and both callers in this class
            // pass false.
            if(showMessage) MessageBox.Show("فعالسازی نرم افزار با موفقیت انجام شد", "فعالسازی", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            // Returns true whenever the write did not throw. An IO exception propagates to the
            // caller instead of becoming false.
            return true;
        }
        //Get insurer From Customer Code
        internal static ActivationInsurer GetInsurerFromCustomerCode(MedicalVars.ProgramType programType, String customerCode)
        {
            // Only the first character of the customer code is examined, and an empty code throws.
            // The letters are the same ones GetPreCode returns for clinics, so the two methods map
            // in opposite directions.
            switch (programType)
            {
                case MedicalVars.ProgramType.Teltazo:
                    // For Teltazo, any first character other than A or D counts as Niroo, which
                    // matches the empty Niroo prefix GetPreCode gives Teltazo. For example,
                    // "D4411" gives Salamat and "9012" gives Niroo.
                    switch (customerCode[0].ToString())
                    {
                        case "A":
                            return ActivationInsurer.Tamin;
                        case "D":
                            return ActivationInsurer.Salamat;
                        default:
                            return ActivationInsurer.Niroo;
                    }
                case MedicalVars.ProgramType.Kiana:
                    // For example, a Kiana code "K123" gives Salamat. An unlisted letter breaks
                    // out to the fallback at the end.
                    switch (customerCode[0].ToString())
                    {
                        case "T":
                            return ActivationInsurer.Tamin;
                        case "K":
                            return ActivationInsurer.Salamat;
                        case "M":
                            return ActivationInsurer.Niroo;
                    }
                    break;
                case MedicalVars.ProgramType.KianaLab:
                    switch (customerCode[0].ToString())
                    {
                        case "H":
                            return ActivationInsurer.Tamin;
                            case "N":
                            return ActivationInsurer.Salamat;
                            case "R":
                            return ActivationInsurer.Niroo;
                    }
                    break;
                case MedicalVars.ProgramType.KianaRad:
                    switch (customerCode[0].ToString())
                    {
                        case "W":
                            return ActivationInsurer.Tamin;
                            case "E":
                            return ActivationInsurer.Salamat;
                            case "F":
                            return ActivationInsurer.Niroo;
                    }
                    break;
                case MedicalVars.ProgramType.Physiotherapy:
                    switch (customerCode[0].ToString())
                    {
                        case "G":
                            return ActivationInsurer.Tamin;
                        case "J":
                            return ActivationInsurer.Salamat;
                        case "S":
                            return ActivationInsurer.Niroo;
                    }
                    break;
            }
            // This fallback covers unmatched letters and program types with no case here, such as
            // Optometry.
            return ActivationInsurer.Niroo;
        }
        //GetPreCode
        internal static string GetPreCode(MedicalVars.ProgramType programType, ActivationInsurer? insurer, bool isClinic)
        {
            // Non-clinic installs get a prefix chosen by program type alone, and the insurer is
            // ignored.
            if (isClinic == false)
            {
                switch (programType)
                {
                    case MedicalVars.ProgramType.Teltazo:
                        return "";
                    case MedicalVars.ProgramType.Kiana:
                        return "P";
                    case MedicalVars.ProgramType.Optometry:
                        return "C";
                    case MedicalVars.ProgramType.KianaRad:
                        return "P";
                    case MedicalVars.ProgramType.KianaLab:
                        return "P";
                    case MedicalVars.ProgramType.Physiotherapy:
                        return "P";
                    default:
                        return "";
                }
            }
            else
            {
                // For clinics the insurer and program type together pick the letter. A null
                // insurer matches no case and falls through to the final empty string.
                switch (insurer)
                {
                    case ActivationInsurer.Tamin:
                        switch (programType)
                        {
                            case MedicalVars.ProgramType.Teltazo:
                                return "A";
                            case MedicalVars.ProgramType.Kiana:
                                return "T";
                            case MedicalVars.ProgramType.KianaRad:
                                return "W";
                            case MedicalVars.ProgramType.KianaLab:
                                return "H";
                            case MedicalVars.ProgramType.Physiotherapy:
                                return "G";
                            default:
                                return "";
                        }
                    case ActivationInsurer.Salamat:
                        switch (programType)
                        {
                            case MedicalVars.ProgramType.Teltazo:
                                return "D";
                            case MedicalVars.ProgramType.Kiana:
                                return "K";
                            case MedicalVars.ProgramType.KianaRad:
                                return "E";
                            case MedicalVars.ProgramType.KianaLab:
                                return "N";
                            case MedicalVars.ProgramType.Physiotherapy:
                                return "J";
                            default:
                                return "";
                        }
                    // Teltazo with Niroo has an empty prefix. ActivationContractCode relies on
                    // this and skips stripping a first character in that case.
                    case ActivationInsurer.Niroo:
                        switch (programType)
                        {
                            case MedicalVars.ProgramType.Teltazo:
                                return "";
                            case MedicalVars.ProgramType.Kiana:
                                return "M";
                            case MedicalVars.ProgramType.KianaRad:
                                return "F";
                            case MedicalVars.ProgramType.KianaLab:
                                return "R";
                            case MedicalVars.ProgramType.Physiotherapy:
                                return "S";
                            default:
                                return "";
                        }
                }
            }
            // Reached for a clinic whose insurer is null or unlisted.
            return "";
        }
        //Activation From Main Form
        internal static void ActivationFromMainForm()
        {
            //Activation Trial from new to active
            if (MedicalVars.activationStatus == false && LastResult.IsTrial)
            {
                string accMessage = "جهت فعالسازی برنامه، اطلاعات نسخ آزمایشی به صورت کامل حذف می شود. آیا ادامه می دهید؟";
                // Any answer other than Yes leaves the record and the process untouched.
                if (ParizMessage.ShowYesNoMessage(accMessage, ParizMessageIcon.Warning, "فعال سازی") != DialogResult.Yes) return;
                else
                {
                    // Deleting act.prz removes the trial record, and the process then exits, so
                    // the record is gone when the program next starts.
                    File.Delete(Application.StartupPath + "\\act.prz");
                    accMessage = "اطلاعات نسخه آزمایشی حذف شد. لطفا برنامه را مجددا اجرا نمایید.";
                    ParizMessage.ShowOkMessage(accMessage, ParizMessageIcon.Information, "فعال سازی");
                    Environment.Exit(0);
                }


            }
            //Activation from another activation
            if (MedicalVars.activationStatus && LastResult.IsTrial == false)
            {
                // Re-activation passes firstRun as false, so there is no update check and no
                // data-folder rebuild, only the record write and the database update. On success
                // the process exits after the message.
                if (ShowActivationForm(false, MedicalVars.programType))
                {
                    MessageBox.Show("فعالسازی برنامه انجام شد، لطفا برنامه را مجددا اجرا نمایید", "فعالسازی", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    Environment.Exit(0);
                }
            }

        }
        //Load settings from old source
        internal static bool LoadFromOldSource(MedicalVars.ProgramType programType)
        {
            // An existing act.prz makes this return true at once without reading it, so this path
            // does not set LastResult.
            if (File.Exists(Application.StartupPath + "\\act.prz")) return true;
            //================================================================Get Database
            string mdbAddress = Config.AccessConfig(Application.StartupPath + "\\" + MedicalVars.dataFolderName + "\\center.mdb", "DATABASE_PASSWORD");
            string cmd1 = "select * from center";
            DatabaseAdv access = new DatabaseAdv(mdbAddress);
            DataTable dt;
            // The error titles -1 to -4 tell the failure points apart: query failed, table empty,
            // save failed, read-back failed.
            if (!(access.ExecuteQuery(cmd1, out dt)))
            {
                System.Windows.Forms.MessageBox.Show("خطا در خواندن اطلاعات مربوط به فعالسازی برنامه", "خطا-1", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            else if (dt.Rows.Count == 0)
            {
                System.Windows.Forms.MessageBox.Show("خطا در خواندن اطلاعات مربوط به فعالسازی برنامه", "خطا-2", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            else
            {
                //================================================================Get Content
                DataRow row = dt.Rows[0];
                // The record takes IsClinic, ID as the customer code and cname from the row, and
                // the insurer comes from the first letter of ID. Mobile is empty, both dates are
                // null, IsTrial is false and the method is FromOldSource.
                var result = new ActivationResult(programType, System.Convert.ToBoolean(row["IsClinic"]), row["ID"].ToString(), row["cname"].ToString(), "",
                    GetInsurerFromCustomerCode(programType, row["ID"].ToString()), null,null, false, ActivationMethod.FromOldSource);
                // Saving and then reading back fills LastResult through the same parser used for
                // any stored record, so the loaded values are exactly what the file holds.
                if (!SaveActivationDataToFile(result,false))
                {
                    System.Windows.Forms.MessageBox.Show("خطا در خواندن اطلاعات مربوط به فعالسازی برنامه", "خطا-3", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                else if (!ReadActivationDataFromFile())
                {
                    System.Windows.Forms.MessageBox.Show("خطا در خواندن اطلاعات مربوط به فعالسازی برنامه", "خطا-4", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                else
                    return true;
            }
        }

        //GetSoftwareList
        internal static dynamic GetSoftwareList()
        {
            // Returns a two-column table meant for list binding by the ValueMember and
            // DisplayMember names. The -1 row is the placeholder entry.
            var programNames = new DataTable();
            programNames.Columns.Add("ValueMember", typeof(int));
            programNames.Columns.Add("DisplayMember", typeof(string));
            programNames.Rows.Add(new object[] { -1, "انتخاب کنید..." });
            programNames.Rows.Add(new object[] { 0, "کیانا-ویزیت و خدمات سرپایی" });
            programNames.Rows.Add(new object[] { 1, "کیمیا-دندانپزشکی" });
            programNames.Rows.Add(new object[] { 2, "کیانا-رادیولوژی" });
            programNames.Rows.Add(new object[] { 3, "کیانا-آزمایشگاه" });
            programNames.Rows.Add(new object[] { 4, "کیانا-فیزیوتراپی" });
            programNames.Rows.Add(new object[] { 5, "کیانا-بینایی سنجی" });
            return programNames;
        }
        //GetInsurerList
        internal static dynamic GetInsurerList()
        {
            // Has the same shape as the software list, but the placeholder uses 0 and the other
            // rows carry the numeric codes as listed.
            var insurerList = new DataTable();
            insurerList.Columns.Add("ValueMember", typeof(int));
            insurerList.Columns.Add("DisplayMember", typeof(string));
            insurerList.Rows.Add(new object[] { 0, "انتخاب کنید..." });
            insurerList.Rows.Add(new object[] { 104, "نیروهای مسلح" });
            insurerList.Rows.Add(new object[] { 105, "سلامت" });
            insurerList.Rows.Add(new object[] { 103, "تأمین اجتماعی" });
            return insurerList;
        }
        //GetPasswordFromMobile
        internal static bool GetPasswordFromMobile(MedicalVars.ProgramType programType, bool isClinic, String customerName, String customerCode, String mobile, out String smsPasswordResult, out String customerNameResult, out int errorCode, out String errorMessage, out bool smsSentResult, out DateTime expirationDate)
        {
            // Every out parameter gets a value first, so every return path, including the catch,
            // leaves them assigned. expirationDate starts as the current time.
            errorMessage = smsPasswordResult = customerNameResult = "";
            smsSentResult = false;
            errorCode = 0;
            expirationDate = DateTime.Now;
            try
            {
                //=============================================== Send and get sms password
                NameValueCollection col = new System.Collections.Specialized.NameValueCollection();
                // The request carries the program type as a number, the clinic flag as "1" or "0",
                // and the machine name, user name and startup path. Backslashes in the path become
                // '?', as in ActivationResult.
                col["programType"] = ((int)programType).ToString();
                col["isClinic"] = (isClinic ? "1" : "0");
                col["customerCode"] = customerCode;
                col["customerName"] = customerName;
                col["mobile"] = mobile;
                col["computerName"] = System.Environment.MachineName;
                col["userName"] = System.Environment.UserName;
                col["activationPath"] = Application.StartupPath.Replace("\\", "?");
                DataTable dt;
                // A false result from the request is reported as a connection problem, with no
                // server detail.
                if (!MySQL.FillDataTableFromRequest("", out dt, "activation.php", true, col))
                {
                    errorMessage = "خطا در اتصال به اینترنت، امکان ارسال رمز به شماره موبایل وجود ندارد";
                    return false;
                }
                // Expects a first row with six columns in this order: scrambled password, customer
                // name, error code, error message, sent flag ("1" means sent) and expiration date.
                // An empty table or a non-numeric error code throws and is caught below.
                DataRow row = dt.Rows[0];
                smsPasswordResult = row[0].ToString();
                customerNameResult = row[1].ToString();
                errorCode = Convert.ToInt32(row[2].ToString());
                errorMessage = row[3].ToString();
                smsSentResult = row[4].ToString() == "1";
                // If parsing fails, TryParse sets expirationDate to DateTime.MinValue rather than
                // keeping the current time.
                DateTime.TryParse(row[5].ToString(), out expirationDate);
                // The scrambled value is replaced by its decoded form, with the same variable used
                // as input and output.
                if (!DecodeOnlineMessage(smsPasswordResult, out smsPasswordResult))
                    return false;
                // Success needs all three: a non-empty decoded password, an empty error message
                // and error code 0. The outputs are still filled when the result is false.
                return smsPasswordResult != "" && errorMessage == "" && errorCode == 0;
            }
            catch (Exception e)
            {
                // Any exception becomes the error message and a false result.
                errorMessage = e.Message;
                return false;
            }
        }
        //Read Activation Data From File
        internal static bool ReadActivationDataFromFile()
        {
            try
            {
                string FileContent;
                // A missing file throws into the catch, so it returns false exactly like a
                // decryption or parse failure.
                if (!File.Exists(Application.StartupPath + "\\act.prz")) throw new Exception("File not found");
                using (StreamReader reader = new StreamReader(Application.StartupPath + "\\act.prz"))
                {
                    FileContent = reader.ReadToEnd();
                    reader.Close();
                }

                // Decrypts with the same key string that EncodedContent uses. Any exception from
                // the decryption lands in the catch.
                var regResult = StringCipher.Decrypt(FileContent, "ACTIVATION_KEY");
                var result = new ActivationResult();
                // Items are separated by "||", and key and value by "|". Empty entries are
                // removed, so an empty value leaves a one-part item that is skipped, and that
                // field keeps its default. For example, "CustomerName|" becomes just
                // ["CustomerName"].
                foreach (var item in regResult.Split(new string[] { "||" }, StringSplitOptions.RemoveEmptyEntries))
                {
                    string[] itemResult = item.Split(new string[] { "|" }, StringSplitOptions.RemoveEmptyEntries);
                    // Any item that is not exactly a key and a value is skipped, including a value
                    // that itself contains "|".
                    if (itemResult.Length != 2) continue;
                    // Unknown keys are ignored, and a field whose key never appears stays at its
                    // default.
                    switch (itemResult[0])
                    {
                        case "ProgramType":
                            result.ProgramType = (MedicalVars.ProgramType)int.Parse(itemResult[1]);
                            break;
                        case "IsClinic":
                            result.IsClinic = itemResult[1] == "1";
                            break;
                        case "CustomerCode":
                            result.CustomerCode = itemResult[1];
                            break;
                        case "CustomerName":
                            result.CustomerName = itemResult[1];
                            break;
                        case "CustomerMobile":
                            // "0" is the marker EncodedContent writes for an empty mobile, so a
                            // round trip gives back "".
                            result.CustomerMobile = (itemResult[1] == "0" ? "" : itemResult[1]);
                            break;
                        case "InsurerCode":
                            // An insurer code of 0 means no insurer and reads back as null.
                            result.InsurerCode = (itemResult[1] == "0" ? default(ActivationInsurer?) : (ActivationInsurer)int.Parse(itemResult[1]));
                            break;
                        case "ExpirationDate":
                        // Both spellings are accepted, and EncodedContent writes the second one.
                        case "ExpritionDate":
                            // Dates are stored as DateTime.ToBinary values, and 0 reads back as
                            // null. A non-numeric value throws and fails the whole read.
                            result.ExpirationDate = ((long.Parse(itemResult[1]) == 0l) ? default(DateTime?) : (DateTime.FromBinary(long.Parse(itemResult[1]))));
                            break;
                        case "LastRunDate":
                            result.LastRunDate = ((long.Parse(itemResult[1]) == 0l) ? default(DateTime?) : (DateTime.FromBinary(long.Parse(itemResult[1]))));
                            break;
                        case "ComputerName":
                            result.ComputerName = itemResult[1];
                            break;
                        case "UserName":
                            result.UserName = itemResult[1];
                            break;
                        case "ActivationPath":
                            result.ActivationPath = itemResult[1];
                            break;
                        case "IsTrial":
                            result.IsTrial = itemResult[1] == "1";
                            break;
                        case "FileVersion":
                            result.FileVersion = (itemResult[1] == "0" ? "" : itemResult[1]);
                            break;
                        case "Method":
                            result.Method = (ActivationMethod)int.Parse(itemResult[1]);
                            break;
                        case "ActivationExpirationDate":
                            result.ActivationExpirationDate = ((long.Parse(itemResult[1]) == 0l) ? default(DateTime?) : (DateTime.FromBinary(long.Parse(itemResult[1]))));
                            break;
                    }
                }

                // LastResult is replaced only after the whole parse succeeds, so a failure leaves
                // the previous record in place.
                LastResult = result;
                return true;
            }
            catch
            {
                // The caller gets false with no reason attached.
                return false;
            }
        }
        //Decode Ofline Type Message
        internal static bool DecodeOfflineMessage(String message, out String customerCode, out DateTime currentData, out DateTime expritionDate, out MedicalVars.ProgramType programType)
        {
            // These defaults are what the caller sees when the method returns false.
            customerCode = "";
            programType = MedicalVars.ProgramType.Unknown;
            currentData = expritionDate = DateTime.Today;
            try
            {
                // The message is cut into three consecutive parts of utb1, utb2 and the remaining
                // characters, so the last part is never shorter than the others. Length 10 gives
                // 3/3/4 and length 11 gives 3/4/4.
                int utb1 = (message.Length / 3);
                int utb2 = (message.Length / 3) + (((message.Length % 3) == 2) ? 1 : 0);
                int utb3 = (message.Length / 3) + (((message.Length % 3) >= 1) ? 1 : 0);

                //============================================= Separate
                String strtg3 = "";
                String strtg2 = "";
                String strtg1 = "";
                for (int i = (utb1 + utb2); i < message.Length; i++)
                    strtg3 += message[i];
                for (int i = (utb1); i < (utb1 + utb2); i++)
                    strtg2 += message[i];
                for (int i = 0; i < utb1; i++)
                    strtg1 += message[i];
                //============================================
                String final1 = "";
                // Interleaving takes, for each position of the last part, its character, then the
                // second part's, then the first part's, skipping parts that have run out. Length
                // 10 gives three rounds of three characters and one of one, 10 characters in all.
                for (int i = 0; i < strtg3.Length; i++)
                {
                    final1 += strtg3[i];
                    if (i < strtg2.Length)
                        final1 += strtg2[i];
                    if (i < strtg1.Length)
                        final1 += strtg1[i];
                }
                //============================================= Remove 4
                String final2 = "";
                // Drops every fourth character, at positions 3, 7, 11 and so on, so 10 characters
                // become 8.
                for (int i = 0; i < final1.Length; i++)
                    if (((i + 1) % 4) != 0)
                        final2 += final1[i];
                //============================================ Decode
                String final3 = "";
                // Each digit is mapped through a fixed substitution. A non-digit matches no case
                // and is dropped, so final3 can be shorter than final2.
                for (int i = 0; i < final2.Length; i++)
                {
                    switch (final2[i])
                    {
                        case '7':
                            final3 += "0"; break;
                        case '3':
                            final3 += "1"; break;
                        case '5':
                            final3 += "2"; break;
                        case '0':
                            final3 += "3"; break;
                        case '1':
                            final3 += "4"; break;
                        case '9':
                            final3 += "5"; break;
                        case '2':
                            final3 += "6"; break;
                        case '4':
                            final3 += "7"; break;
                        case '6':
                            final3 += "8"; break;
                        case '8':
                            final3 += "9"; break;
                    }
                }
                //=============================================== Validate
                int t1 = 0;
                // The sum of every digit except the last two, reduced mod 100, must equal the
                // number formed by the last two digits. For example, leading digits summing to 123
                // need a final "23".
                for (int i = 0; i < final3.Length - 2; i++)
                    t1 += int.Parse(final3[i].ToString());
                if (t1 >= 100)
                    t1 = t1 % 100;
                int t2 = int.Parse(final3.Substring(final3.Length - 2));
                if (t1 != t2)
                    return false;
                //=============================================== Customercode
                switch (final3.Substring(0, 2))
                {
                    case "10":
                        customerCode = "P"; break;
                    case "29":
                        customerCode = "C"; break;
                    case "65":
                        customerCode = "A"; break;
                    case "71":
                        customerCode = "T"; break;
                    case "55":
                        customerCode = "W"; break;
                    case "76":
                        customerCode = "H"; break;
                    case "47":
                        customerCode = "G"; break;
                    case "21":
                        customerCode = "D"; break;
                    case "94":
                        customerCode = "K"; break;
                    case "86":
                        customerCode = "E"; break;
                    case "40":
                        customerCode = "N"; break;
                    case "57":
                        customerCode = "J"; break;
                    case "88":
                        customerCode = "M"; break;
                    case "75":
                        customerCode = "F"; break;
                    case "43":
                        customerCode = "R"; break;
                    case "13":
                        customerCode = "S"; break;
                    case "12":
                        customerCode = "1"; break;
                    case "66":
                        customerCode = "2"; break;
                    case "96":
                        customerCode = "3"; break;
                    case "19":
                        customerCode = "4"; break;
                    case "72":
                        customerCode = "5"; break;
                    case "93":
                        customerCode = "6"; break;
                    case "32":
                        customerCode = "7"; break;
                    case "78":
                        customerCode = "8"; break;
                    case "48":
                        customerCode = "9"; break;
                    case "61":
                        customerCode = "0"; break;

                }
                // The customer digits start at index 2 and take all but the last 12 digits of the
                // total, leaving 2 prefix digits plus 10 for the dates and checksum. Fewer than 12
                // digits make Substring throw, and the method returns false.
                customerCode = customerCode + final3.Substring(2, (final3.Length - 12));
                //=============================================== C-Date-Exp-Date
                int tryDateInt = int.Parse(final3.Substring(final3.Length - 10, 4));
                int tryDateInt_year = (tryDateInt / 366) + 2020;
                int tryDateInt_month = ((tryDateInt % 366) / 31) + 1;
                int tryDateInt_day = ((tryDateInt % 366) % 31);
                expritionDate = new DateTime(tryDateInt_year, tryDateInt_month, tryDateInt_day);
                // The second 4-digit group, just before the checksum, is the current date, decoded
                // with the same formula.
                tryDateInt = int.Parse(final3.Substring(final3.Length - 6, 4));
                tryDateInt_year = (tryDateInt / 366) + 2020;
                tryDateInt_month = ((tryDateInt % 366) / 31) + 1;
                tryDateInt_day = ((tryDateInt % 366) % 31);
                currentData = new DateTime(tryDateInt_year, tryDateInt_month, tryDateInt_day);
                // The last character of the customer part is parsed as the program type and then
                // removed from the code. A non-digit there throws, and the method returns false.
                programType = (MedicalVars.ProgramType)int.Parse(customerCode.Substring((customerCode.Length - 1)));
                customerCode = customerCode.Substring(0, (customerCode.Length - 1));
                return true;
            }
            catch
            {
                return false;
            }
        }
        //Decode Online Type Message
        internal static bool DecodeOnlineMessage(string message, out string password)
        {
            // Uses the same three-part split and interleave as DecodeOfflineMessage, but drops
            // every second character instead of every fourth and has no checksum.
            password = "";
            try
            {
                int utb1 = (message.Length / 3);
                int utb2 = (message.Length / 3) + (((message.Length % 3) == 2) ? 1 : 0);
                int utb3 = (message.Length / 3) + (((message.Length % 3) >= 1) ? 1 : 0);

                //============================================= Separate
                String strtg3 = "";
                String strtg2 = "";
                String strtg1 = "";
                for (int i = (utb1 + utb2); i < message.Length; i++)
                    strtg3 += message[i];
                for (int i = (utb1); i < (utb1 + utb2); i++)
                    strtg2 += message[i];
                for (int i = 0; i < utb1; i++)
                    strtg1 += message[i];
                //============================================
                String final1 = "";
                for (int i = 0; i < strtg3.Length; i++)
                {
                    final1 += strtg3[i];
                    if (i < strtg2.Length)
                        final1 += strtg2[i];
                    if (i < strtg1.Length)
                        final1 += strtg1[i];
                }
                //============================================= Remove 2
                String final2 = "";
                // Keeps only the even positions (0, 2, 4 and so on), so 10 characters become 5.
                for (int i = 0; i < final1.Length; i++)
                    if (((i + 1) % 2) != 0)
                        final2 += final1[i];
                //============================================ Decode
                for (int i = 0; i < final2.Length; i++)
                {
                    switch (final2[i])
                    {
                        case '7':
                            password += "0"; break;
                        case '3':
                            password += "1"; break;
                        case '5':
                            password += "2"; break;
                        case '0':
                            password += "3"; break;
                        case '1':
                            password += "4"; break;
                        case '9':
                            password += "5"; break;
                        case '2':
                            password += "6"; break;
                        case '4':
                            password += "7"; break;
                        case '6':
                            password += "8"; break;
                        case '8':
                            password += "9"; break;
                    }
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
        //Active Insurer
        public static ActivationInsurer? ActiveInsurer
        {
            get
            {
                // Returns the stored insurer only for clinic records and null for any other
                // record. LastResult must be loaded.
                return (LastResult.IsClinic ? LastResult.InsurerCode : default(ActivationInsurer?));
            }
        }
        //Get Activation Contract Code
        public static string ActivationContractCode
        {
            get
            {
                // Non-clinic records give "". Clinic codes lose their one-letter GetPreCode
                // prefix, except Teltazo with Niroo, whose prefix is empty. For example, "T12345"
                // gives "12345", and a Teltazo Niroo "12345" stays unchanged.
                string result = "";
                if (LastResult.IsClinic)
                {
                    result = LastResult.CustomerCode;
                    if (!(LastResult.ProgramType == MedicalVars.ProgramType.Teltazo && LastResult.InsurerCode == ActivationInsurer.Niroo))
                        result = result.Substring(1);
                }
                return result;
            }
        }
    }
    /// <summary>
    /// Holds one activation record. The full constructor builds it for writing, and
    /// ReadActivationDataFromFile fills it through the empty constructor.
    /// </summary>
    internal class ActivationResult
    {
        public MedicalVars.ProgramType ProgramType;
        public bool IsClinic;
        public string CustomerCode;
        public string CustomerName;
        public string CustomerMobile;
        public ActivationInsurer? InsurerCode;
        public DateTime? ExpirationDate;
        public DateTime? ActivationExpirationDate;
        public string ComputerName;
        public string UserName;
        public string ActivationPath;
        public DateTime? LastRunDate;
        public string FileVersion;
        public bool IsTrial;
        public ActivationMethod Method;
        /// <summary>
        /// Leaves every field at its default. The parser sets only the keys present in the file.
        /// </summary>
        public ActivationResult() { }
        public ActivationResult(MedicalVars.ProgramType ProgramType, bool IsClinic, string CustomerCode, string CustomerName, string CustomerMobile,
            ActivationInsurer? InsurerCode, DateTime? ExpirationDate,DateTime? ActivationExpirationDate, bool IsTrial, ActivationMethod Method)
        {
            this.ProgramType = ProgramType;
            this.IsClinic = IsClinic;
            this.CustomerCode = CustomerCode;
            this.CustomerName = CustomerName;
            this.CustomerMobile = CustomerMobile;
            this.InsurerCode = InsurerCode;
            this.ExpirationDate = ExpirationDate;
            this.ActivationExpirationDate = ActivationExpirationDate;
            this.IsTrial = IsTrial;
            this.Method = Method;
            // Machine name, user name, path and file version are captured at construction.
            // LastRunDate is left null, so EncodedContent stamps the current time when it
            // serializes.
            this.ComputerName = Environment.MachineName;
            this.UserName = Environment.UserName;
            this.ActivationPath = Application.StartupPath.Replace("\\", "?");
            this.FileVersion = GetFileVersion();

        }
        //Get file version
        private string GetFileVersion()
        {
            try
            {
                string file = "";
                switch (ProgramType)
                {
                    case MedicalVars.ProgramType.Kiana:
                    case MedicalVars.ProgramType.Optometry:
                        file = "Kiana1.dll";
                        break;
                    case MedicalVars.ProgramType.KianaRad:
                    case MedicalVars.ProgramType.KianaLab:
                    case MedicalVars.ProgramType.Physiotherapy:
                        file = "ElmeRix.dll";
                        break;
                    case MedicalVars.ProgramType.Teltazo:
                        file = "MainDen.dll";
                        break;
                }
                file = Application.StartupPath + "\\" + file;
                return FileVersionInfo.GetVersionInfo(file).FileVersion;
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Writes exactly the layout ReadActivationDataFromFile parses: key|value items joined by
        /// "||". Empty mobile and version become "0", a null insurer and null dates become 0, dates
        /// become ToBinary longs and booleans become 1 or 0. The whole string is then encrypted
        /// with the same key string the reader uses.
        /// </summary>
        public string EncodedContent
        {
            get
            {
                var finalString = String.Format("ProgramType|{0}||IsClinic|{1}||CustomerCode|{2}||CustomerName|{3}||CustomerMobile|{4}||InsurerCode|{5}||ExpritionDate|{6}||ComputerName|{7}||UserName|{8}||ActivationPath|{9}||LastRunDate|{10}||FileVersion|{11}||IsTrial|{12}||Method|{13}||ActivationExpirationDate|{14}",
                (int)ProgramType, (IsClinic == true ? 1 : 0), CustomerCode, CustomerName, CustomerMobile == "" ? "0" : CustomerMobile, (int)(InsurerCode == null ? 0 : InsurerCode.Value), (ExpirationDate == null ? 0l : ExpirationDate.Value.ToBinary()),
                ComputerName, UserName, ActivationPath, (LastRunDate == null ? DateTime.Now.ToBinary() : LastRunDate.Value.ToBinary()), FileVersion == "" ? "0" : FileVersion,
                (IsTrial == true ? 1 : 0), (int)Method, (ActivationExpirationDate == null ? 0 : ActivationExpirationDate.Value.ToBinary()));
                return StringCipher.Encrypt(finalString, "ACTIVATION_KEY");
            }
        }
    }
        
}
