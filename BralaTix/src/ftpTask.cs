using System;
using System.Windows.Forms;
using System.IO;
using System.Net;
using System.Threading;

namespace BralaTix
{
    public static class ftpTask
    {
        /// <summary>
        /// دانلود يك فايل از سرور ، اگر اين متد را استفاده ميكنيد، نام فايل محلي و سرور بايد يكسان باشند
        /// </summary>
        /// <param name="hostPath">مسير روي سرور، پس از / بايد قرار بگيرد</param>
        /// <param name="localPath">مسير محلي...بدون / در انتها</param>
        /// <param name="fileName">نام فايل مورد انتظار</param>
        /// <param name="ftpServerIP">آدرس سرور</param>
        /// <param name="ftpUserID">نام كاربري</param>
        /// <param name="ftpPassword">رمز عبور</param>
        /// <returns></returns>
        public static bool Download(string hostPath, string localPath, string fileName, string ftpServerIP, string ftpUserID, string ftpPassword)
        {
            bool param = false;
            return PerformDownload(hostPath, localPath, fileName, fileName
                , ftpServerIP, ftpUserID, ftpPassword, null, null, "", ref param);
        }
        /// <summary>
        /// دانلود يك فايل از سرور ، اگر اين متد را استفاده ميكنيد، نام فايل محلي و سرور بايد يكسان باشند
        /// </summary>
        /// <param name="hostPath">مسير روي سرور، پس از / بايد قرار بگيرد</param>
        /// <param name="localPath">مسير محلي...بدون / در انتها</param>
        /// <param name="fileName">نام فايل مورد انتظار</param>
        /// <param name="ftpServerIP">آدرس سرور</param>
        /// <param name="ftpUserID">نام كاربري</param>
        /// <param name="ftpPassword">رمز عبور</param>
        /// <returns></returns>
        public static bool Download(string hostPath, string localPath, string fileName, string ftpServerIP, string ftpUserID, string ftpPassword,
            ProgressBar pb, Form frm, string title)
        {
            bool param = false;
            return PerformDownload(hostPath, localPath, fileName, fileName, ftpServerIP, ftpUserID, ftpPassword,
                pb, frm, title, ref param);
        }
        public static bool Download(string hostPath, string localPath, string fileName, string ftpServerIP, string ftpUserID, string ftpPassword,
            ProgressBar pb, Form frm)
        {
            bool param = false;
            return PerformDownload(hostPath, localPath, fileName, fileName, ftpServerIP, ftpUserID, ftpPassword,
                pb, frm, "", ref param);
        }
        /// <summary>
        /// دانلود يك فايل از سرور ، اگر اين متد را استفاده ميكنيد، نام فايل محلي و سرور جدا هستند
        /// </summary>
        /// <param name="hostPath">مسير روي سرور، پس از / بايد قرار بگيرد</param>
        /// <param name="localPath">مسير محلي...بدون / در انتها</param>
        /// <param name="hostFileName">نام فايل مورد انتظار روي سرور</param>
        /// <param name="localFileName">نام فايل محلي براي ذخيره سازي</param>
        /// <param name="ftpServerIP">آدرس سرور</param>
        /// <param name="ftpUserID">نام كاربري</param>
        /// <param name="ftpPassword">رمز عبور</param>
        /// <returns></returns>
        public static bool Download(string hostPath, string localPath, string hostFileName, string localFileName, string ftpServerIP, string ftpUserID, string ftpPassword)
        {
            bool param = false;
            return PerformDownload(hostPath, localPath, hostFileName, localFileName, ftpServerIP, ftpUserID, ftpPassword,
            null, null, "", ref param);
        }
        /// <summary>
        /// دانلود يك فايل از سرور ، اگر اين متد را استفاده ميكنيد، نام فايل محلي و سرور جدا هستند
        /// </summary>
        /// <param name="hostPath">مسير روي سرور، پس از / بايد قرار بگيرد</param>
        /// <param name="localPath">مسير محلي...بدون / در انتها</param>
        /// <param name="hostFileName">نام فايل مورد انتظار روي سرور</param>
        /// <param name="localFileName">نام فايل محلي براي ذخيره سازي</param>
        /// <param name="ftpServerIP">آدرس سرور</param>
        /// <param name="ftpUserID">نام كاربري</param>
        /// <param name="ftpPassword">رمز عبور</param>
        /// <returns></returns>
        public static bool Download(string hostPath, string localPath, string hostFileName, string localFileName, string ftpServerIP, string ftpUserID, string ftpPassword, ref bool cancel_thread)
        {
            return PerformDownload(hostPath, localPath, hostFileName, localFileName, ftpServerIP, ftpUserID, ftpPassword,
            null, null, "", ref cancel_thread);
        }
        public static bool Download(string hostPath, string localPath, string hostFileName, string localFileName, string ftpServerIP, string ftpUserID, string ftpPassword,
            ProgressBar pb, Form frm, string title)
        {
            bool param = false;
            return PerformDownload(hostPath, localPath, hostFileName, localFileName, ftpServerIP, ftpUserID, ftpPassword,
            pb, frm, title, ref param);
        }
        public static bool Download(string hostPath, string localPath, string hostFileName, string localFileName, string ftpServerIP, string ftpUserID, string ftpPassword,
            ProgressBar pb, Form frm)
        {
            bool param = false;
            return PerformDownload(hostPath, localPath, hostFileName,localFileName , ftpServerIP, ftpUserID, ftpPassword,
            pb, frm, "", ref param);
        }
        private static bool PerformDownload(string hostPath, string localPath, string hostFileName, string localFileName, string ftpServerIP, string ftpUserID, string ftpPassword,
            ProgressBar pb, Form frm, string title, ref bool cancel_thread)
        {
            if (hostPath != "")
                hostPath += "/";
            string tmp_file_path = "";
            FtpWebResponse ftpResponse;
            Stream ftpStream;
            FileStream outputStream;
            try
            {
                FtpWebRequest ftpRequest =(FtpWebRequest) WebRequest.Create(
                    new Uri("ftp://" + ftpServerIP + "/" + hostPath + hostFileName));
                ftpRequest.Method = WebRequestMethods.Ftp.DownloadFile;
                ftpRequest.UseBinary = true;
                ftpRequest.Credentials =
                    new NetworkCredential(ftpUserID, ftpPassword);

                ftpResponse = ( FtpWebResponse)ftpRequest.GetResponse();
                ftpStream = ftpResponse.GetResponseStream();
                outputStream = null;
                if (cancel_thread)
                    return Cancel_Download(ref ftpResponse, ref ftpStream, ref outputStream);
                long cl = ftpResponse.ContentLength;
                int bufferSize = 2048;
                int readCount;
                byte[] buffer = new byte[bufferSize];

                string tmp_dir = Application.StartupPath + "\\ftp_temp";
                try
                {
                    if (Directory.Exists(tmp_dir))
                        Directory.Delete(tmp_dir, true);
                }
                catch { }
                Thread.Sleep(200);
                if (!Directory.Exists(tmp_dir))
                    Directory.CreateDirectory(tmp_dir);

                long key = Math.Abs(DateTime.Now.ToBinary());
                while (true)
                {
                    if (File.Exists(tmp_dir + "\\tmpFile" + key.ToString() + ".tmp") == false)
                    {
                        tmp_file_path = tmp_dir + "\\tmpFile" + key.ToString() + ".tmp";
                        break;
                    }
                    key++;
                }

                outputStream = new
                FileStream(tmp_file_path, FileMode.Create);

                long totalBytes = 0;
                if (cancel_thread)
                    return Cancel_Download(ref ftpResponse, ref ftpStream, ref outputStream);
                readCount = ftpStream.Read(buffer, 0, bufferSize);
                if (cancel_thread)
                    return Cancel_Download(ref ftpResponse, ref ftpStream, ref outputStream);
                if (frm != null)
                {
                    ThreadFunction.SetProgressBarValue
                    (frm, pb, pb.Value + readCount);
                    if (title != "")
                    {
                        string s = ((pb.Value * 100) / pb.Maximum).ToString()
                            + "%  " + title;
                        ThreadFunction.SetControlText(frm, frm, s);
                    }
                }
                while (readCount > 0)
                {
                    totalBytes += readCount;
                    if (cancel_thread)
                        return Cancel_Download(ref ftpResponse, ref ftpStream, ref outputStream);
                    outputStream.Write(buffer, 0, readCount);
                    if (cancel_thread)
                        return Cancel_Download(ref ftpResponse, ref ftpStream, ref outputStream);
                    readCount = ftpStream.Read(buffer, 0, bufferSize);
                    if (cancel_thread)
                        return Cancel_Download(ref ftpResponse, ref ftpStream, ref outputStream);
                    if (frm != null)
                    {
                        ThreadFunction.SetProgressBarValue
                            (frm, pb, pb.Value + readCount);
                        if (title !="")
                        {
                            string s = ((pb.Value * 100) / pb.Maximum).ToString()
                                + "%  " + title;
                            ThreadFunction.SetControlText(frm, frm, s);
                        }
                    }
                }

                try
                { ftpStream.Close(); }
                catch { }
                try
                { outputStream.Close(); }
                catch { }
                try
                { ftpResponse.Close(); }
                catch { }

                File.Copy(tmp_file_path, localPath + "\\" + localFileName, true);
                try
                {
                    File.Delete(tmp_file_path);
                }
                catch { }
                return true;

            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "ftpTask.Download");
                try
                {
                    File.Delete(tmp_file_path);
                }
                catch { }

                return false;
            }


        }
        private static bool Cancel_Download(ref FtpWebResponse response, ref Stream ftpStream, ref FileStream outputStream)
        {
            try
            { ftpStream.Close(); }
            catch { }
            try
            { outputStream.Close(); }
            catch { }
            try
            { response.Close(); }
            catch { }
            return false;
        }
        
        /// <summary>
        /// آپلود يك فايل به سرور ، نام فايل بر روي سرور و كالاينت يكسان مي باشد 
        /// </summary>
        /// <param name="hostPath">مسير روي سرور، پس از / بايد قرار بگيرد</param>
        /// <param name="fullLocalPath">مسير محلي...بدون / در انتها</param>
        /// <param name="hostFileName">نام فايل مورد انتظار روي سرور</param>
        /// <param name="ftpServerIP">آدرس سرور</param>
        /// <param name="ftpUserID">نام كاربري</param>
        /// <param name="ftpPassword">رمز عبور</param>
        /// <returns></returns>
        public static bool Upload(string hostPath, string fullLocalPath, string hostFileName,
            string ftpServerIP, string ftpUserID, string ftpPassword)
        {
            bool param = false;
            return PerformUpload(hostPath, fullLocalPath, hostFileName,
            ftpServerIP, ftpUserID, ftpPassword, null, null, "", ref param);
        }
        /// <summary>
        /// آپلود يك فايل به سرور ،نام فايل بر روي سرور و كالاينت يكسان مي باشد
        /// </summary>
        /// <param name="hostPath">مسير روي سرور، پس از / بايد قرار بگيرد</param>
        /// <param name="fullLocalPath">مسير محلي...بدون / در انتها</param>
        /// <param name="hostFileName">نام فايل مورد انتظار روي سرور</param>
        /// <param name="ftpServerIP">آدرس سرور</param>
        /// <param name="ftpUserID">نام كاربري</param>
        /// <param name="ftpPassword">رمز عبور</param>
        /// <returns></returns>
        public static bool Upload(string hostPath, string fullLocalPath, string hostFileName,
            string ftpServerIP, string ftpUserID, string ftpPassword, ProgressBar pb, Form frm, string title)
        {
            bool param = false;
            return PerformUpload(hostPath, fullLocalPath, hostFileName,
            ftpServerIP, ftpUserID, ftpPassword, pb, frm, title, ref param);
        }
        public static bool Upload(string hostPath, string fullLocalPath, string hostFileName,
            string ftpServerIP, string ftpUserID, string ftpPassword, ProgressBar pb, Form frm)
        {
            bool param = false;
            return PerformUpload(hostPath, fullLocalPath, hostFileName,
            ftpServerIP, ftpUserID, ftpPassword, pb, frm, "", ref param);
        }
        public static bool Upload(string hostPath, string fullLocalPath, string hostFileName,
            string ftpServerIP, string ftpUserID, string ftpPassword, ProgressBar pb, Form frm, ref bool cancel_thread)
        {
            return PerformUpload(hostPath, fullLocalPath, hostFileName,
            ftpServerIP, ftpUserID, ftpPassword, pb, frm, "", ref cancel_thread);
        }
        private static bool PerformUpload(string hostPath, string fullLocalPath, string hostFileName,
            string ftpServerIP, string ftpUserID, string ftpPassword, ProgressBar pb, Form frm, string title,
            ref  bool cancel_thread)
        {
            try
            {

                FileInfo fileInfo = new FileInfo(fullLocalPath);
                if (hostPath != "")
                    hostPath += "/";
                FtpWebRequest ftpWebRequest =(FtpWebRequest) WebRequest.Create(new
                    Uri("ftp://" + ftpServerIP + "/" + hostPath + hostFileName));
                ftpWebRequest.Credentials = new NetworkCredential(ftpUserID, ftpPassword);
                ftpWebRequest.KeepAlive = false;
                ftpWebRequest.Method = WebRequestMethods.Ftp.UploadFile;
                ftpWebRequest.UseBinary = true;
                ftpWebRequest.ContentLength = fileInfo.Length;
                int bufferSize = 2048;
                byte[] content = new byte[bufferSize];
                int readCount;
                FileStream fs = fileInfo.OpenRead();
                Stream strm = null;
                if (cancel_thread)
                    return Cancel_Upload(ref fs, ref strm);
                strm = ftpWebRequest.GetRequestStream();
                if (cancel_thread)
                    return Cancel_Upload(ref fs, ref strm);
                long fl = 0;
                readCount = fs.Read(content, 0, bufferSize);              
                if (cancel_thread)
                    return Cancel_Upload(ref fs, ref strm);
                if (frm != null)
                {
                    ThreadFunction.SetProgressBarValue
                    (frm, pb, pb.Value + readCount);
                    if (title != "")
                    {
                        string s = ((pb.Value*100)/pb.Maximum).ToString()
                            + "%  " + title  ;
                        ThreadFunction.SetControlText(frm,frm , s);
                    }
                }
                while (readCount != 0)
                {
                    fl += readCount;
                    if (cancel_thread)
                        return Cancel_Upload(ref fs, ref strm);
                    strm.Write(content, 0, readCount);
                    if (cancel_thread)
                        return Cancel_Upload(ref fs, ref strm);
                    readCount = fs.Read(content, 0, bufferSize);
                    if (cancel_thread)
                        return Cancel_Upload(ref fs, ref strm);
                    if (frm != null)
                    {
                        ThreadFunction.SetProgressBarValue
                            (frm, pb, pb.Value + readCount);
                        if (title != "")
                        {
                            string s = ((pb.Value * 100) / pb.Maximum).ToString()
                                + "%  " + title;
                            ThreadFunction.SetControlText(frm, frm, s);
                        }
                    }
                }
                //---------Close Stream
                try
                { fs.Close(); }
                catch { }
                strm.Close();
                ((FtpWebResponse)ftpWebRequest.GetResponse()).Close();

                return true;
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "ftpTask.Upload");
                return false;
            }


        }
        private static bool Cancel_Upload(ref FileStream fs, ref Stream strm)
        {
            try
            { fs.Close(); }
            catch { }
            try
            { strm.Close(); }
            catch { }
            return false;

        }
    }

}
