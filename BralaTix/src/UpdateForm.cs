using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Net;
using System.Windows.Forms;

namespace BralaTix
{
    /// <summary>
    /// به روز رسانی: وضعیت پشتیبانی را می پرسد، فایل های تغییر کرده را در پوشه Temp می گیرد و
    /// Temp\finish.prz (جفت سطر: نام فایل، مسیر مقصد) را برای ReplaceDownloadedFiles می نویسد.
    /// </summary>
    public partial class UpdateForm : ParizForm
    {
        /// <summary>
        /// Kept for the worker: the customer code picks the file lists, and the main file name
        /// picks whose version goes to UpdateFileVersion.
        /// </summary>
        private string CustomerCode, MainFileName;
        private Func<string, bool> UpdateFileVersion;
        private bool formCloseMessage = true;
        private string resultMessage = "";

        /// <summary>
        /// Result of the support check: -2 connection/clock error, -1 unknown customer, 0 expired,
        /// 1 valid; -3 until the check has run.
        /// </summary>
        public int PaymentType = -3;

        public UpdateForm(string customerCode, string customerName, string mainFileName, string fileListConnectionString, string softwareName,
            int softwareCode1, int softwareCode2, string mailBox, Func<string, bool> updateFileVersion)
        {
            InitializeComponent();
            CustomerCode = customerCode;
            MainFileName = mainFileName;
            UpdateFileVersion = updateFileVersion;
            Text = "به روز رسانی " + softwareName;
        }

        private void UpdateForm_Shown(object sender, EventArgs e)
        {
            DateTime expdate;
            int paymenttype;
            // formCloseMessage is passed by ref, so this call may change whether closing asks for
            // confirmation.
            bool supported = ParizUpdate.SupportStatus(this, CustomerCode, out expdate, ref formCloseMessage, out paymenttype);
            PaymentType = paymenttype;
            if (!supported)
            {
                // Only the expired case (0) gets a message here. Other failures close the form
                // without one from this method.
                if (paymenttype == 0)
                    ParizMessage.ShowOkMessage("اعتبار پشتیبانی نرم افزار شما به پایان رسیده است، برای به روز رسانی ابتدا اعتبار خود را تمدید نمایید!", ParizMessageIcon.Warning, "به روز رسانی");
                Close();
                return;
            }
            lblStatus.Text = "در حال دریافت فایل ها...";
            worker.RunWorkerAsync();
        }

        private static List<ParizUpdate.FileDetails> ReadList(string request)
        {
            DataTable dt;
            if (!MySQL.FillDataTableFromRequest(request, out dt))
                throw new WebException("خطا در اتصال به اینترنت!");
            List<ParizUpdate.FileDetails> list = new List<ParizUpdate.FileDetails>();
            foreach (DataRow r in dt.Rows)
            {
                ParizUpdate.FileDetails f = new ParizUpdate.FileDetails();
                f.name = (string)r["column1"];
                // The size arrives as text. A non-numeric value throws here, and inside DoWork
                // that reaches RunWorkerCompleted as e.Error.
                f.fileSize = Convert.ToInt32((string)r["column2"]);
                f.version = (string)r["column3"];
                f.localAddress = (string)r["column4"];
                f.hostAddress = (string)r["column5"];
                // An empty version always downloads the file. Otherwise the file is kept only when
                // CheckFileVersion returns true.
                if (f.version == "" || UpdateChecker.CheckFileVersion(f.name, f.version, f.localAddress))
                    list.Add(f);
            }
            return list;
        }

        private void worker_DoWork(object sender, DoWorkEventArgs e)
        {
            // LevelID 0 asks list 8 by customer code, any other level asks list 20 by level. List
            // 9 for the customer is always appended, so a file in both lists is downloaded twice.
            List<ParizUpdate.FileDetails> files = ReadList("?p=" + (ParizUpdate.LevelID == 0 ? "8" : "20") + "&p1=" + (ParizUpdate.LevelID == 0 ? CustomerCode : ParizUpdate.LevelID.ToString()));
            files.AddRange(ReadList("?p=9&p1=" + CustomerCode));
            if (files.Count == 0)
            {
                resultMessage = "شما از آخرين نسخه نرم افزار استفاده مي نماييد. نرم افزار نياز به بروزرساني ندارد!";
                return;
            }
            string temp = Application.StartupPath + "\\Temp";
            Directory.CreateDirectory(temp);
            List<string> finish = new List<string>();
            string mainVersion = null;
            using (WebClient client = new WebClient())
                for (int i = 0; i < files.Count; i++)
                {
                    ParizUpdate.FileDetails f = files[i];
                    client.DownloadFile(f.hostAddress, temp + "\\" + f.name);
                    finish.Add(f.name);
                    // finish.prz holds two lines per file: the name, then its target. An empty
                    // localAddress leaves the bare name.
                    finish.Add(f.localAddress == "" ? f.name : f.localAddress + "\\" + f.name);
                    if (f.name == MainFileName) mainVersion = f.version;
                    // Multiplying before dividing gives 33, 66, 100 for three files, so the last
                    // step is exactly 100.
                    worker.ReportProgress((i + 1) * 100 / files.Count);
                }
            // finish.prz is written only after every download and the version update succeed.
            // Files already fetched stay in Temp either way.
            if (mainVersion != null && UpdateFileVersion != null && !UpdateFileVersion(mainVersion))
                throw new InvalidDataException("UpdateFileVersion " + mainVersion);
            File.WriteAllLines(temp + "\\finish.prz", finish.ToArray());
            resultMessage = "به روز رسانی با موفقیت دریافت شد، برنامه را مجددا اجرا نمایید!";
        }

        private void worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            progressBar1.Value = e.ProgressPercentage;
        }

        private void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Turned off before Close so that FormClosing never asks for confirmation once the
            // work has ended.
            formCloseMessage = false;
            if (e.Error != null)
            {
                Error.SaveToFile(e.Error, "UpdateForm");
                ParizMessage.ShowOkMessage("خطا در دریافت به روز رسانی، لطفا مجددا تلاش نمایید!", ParizMessageIcon.Error, "به روز رسانی");
            }
            else
                ParizMessage.ShowOkMessage(resultMessage, ParizMessageIcon.Information, "به روز رسانی");
            Close();
        }

        private void UpdateForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing is cancelled only while the worker runs, confirmation is on, and the answer
            // is not Yes.
            if (worker.IsBusy && formCloseMessage
                && ParizMessage.ShowYesNoMessage("آيا شما مي خواهيد " + this.Text + " را متوقف نماييد؟", ParizMessageIcon.Warning, "خروج از " + this.Text) != DialogResult.Yes)
                e.Cancel = true;
        }
    }
}
