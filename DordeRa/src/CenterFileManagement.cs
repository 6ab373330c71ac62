/*
 * Keeps the customer list and per-file version strings in an encrypted lock file beside the
 * executable. LoadFromFile decrypts and parses "C;" lines, each followed by a customer-name line,
 * and "F;" name-to-version lines. The update methods change the in-memory entries and rewrite the
 * whole file. After each of these steps, RefreshCustomerData copies the chosen customer into
 * static fields, so the static properties reflect only what the last instance loaded or saved.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using BralaTix;
using Ionic.Zlib;

namespace DordeRa
{
    class CenterFileManagement
    {
        /// <summary>
        /// File name to version string from the "F;" lines, read by GetVersionFromFile.
        /// </summary>
        Dictionary<string, string> FileList;
        /// <summary>
        /// Keyed by the CustomerID read at load time. After UpdateCustomerData the key keeps the
        /// old ID while the object holds the new one. SaveToFile writes the field, so a reload keys
        /// by the new ID.
        /// </summary>
        Dictionary<string, CustomerData> CustomerList;
        string LockFilePath;
        string EncryptPassword;

        /// <summary>
        /// These statics are shared by all instances and set only by RefreshCustomerData.
        /// </summary>
        static bool _IsClinic;
        internal static bool IsClinic
        {
            get { return CenterFileManagement._IsClinic; }
        }
        static string _CustomerID;
        internal static string CustomerID
        {
            get { return CenterFileManagement._CustomerID; }
        }
        static string _CustomerName;
        internal static string CustomerName
        {
            get { return CenterFileManagement._CustomerName; }
        }

        static long _ExpireDate;

        public CenterFileManagement()
        {
            FileList = new Dictionary<string, string>();
            CustomerList = new Dictionary<string, CustomerData>();
            LockFilePath = System.Windows.Forms.Application.StartupPath + "\\RalbelioStartLck";
            EncryptPassword = "ENCRYPTION_PASSWORD_PLACEHOLDER";
        }
        /// <summary>
        /// Returns false on any failure, such as a missing file, failed decryption, a malformed
        /// line or a duplicate key in Add. The lists are cleared only after decryption succeeds, so
        /// a failure during parsing leaves them partly filled. The statics are refreshed only on
        /// success.
        /// </summary>
        internal bool LoadFromFile()
        {
            try
            {
                string myText = "";
                using (System.IO.StreamReader reader = new System.IO.StreamReader(LockFilePath))
                {
                    myText = reader.ReadToEnd();
                }
                myText = StringCipher.Decrypt(myText, EncryptPassword);
                // Splits on Environment.NewLine, the separator SaveToFile writes.
                string[] lines = myText.Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
                CustomerList.Clear();
                FileList.Clear();
                for (int i = 0; i < lines.Length; i++)
                {
                    myText = lines[i];
                    // Lines starting with any other character are ignored.
                    switch (myText[0])
                    {
                        case 'C':
                            // "C;123;1;0;2;0;" splits to C,123,1,0,2,0, since the trailing ';'
                            // adds no empty entry. That gives ID 123, a clinic, inactive,
                            // DataFileCode 2 and ExpireDate 0.
                            string[] parts = myText.Split(new string[] { ";" }, StringSplitOptions.RemoveEmptyEntries);
                            CustomerData myCustomer = new CustomerData();
                            myCustomer.CustomerID = parts[1];
                            myCustomer.IsClinic = parts[2] == "1";
                            myCustomer.IsActive = parts[3] == "1";
                            myCustomer.DataFileCode = int.Parse(parts[4]);
                            myCustomer.ExpireDate = long.Parse(parts[5]);
                            // The pre-increment consumes the next line as the name, so the loop
                            // does not parse it as a record.
                            myCustomer.CustomerName = lines[++i];
                            CustomerList.Add(myCustomer.CustomerID, myCustomer);
                            break;
                        case 'F':
                            string[] parts2 = myText.Split(new string[] { ";" }, StringSplitOptions.RemoveEmptyEntries);
                            FileList.Add(parts2[1], parts2[2]);
                            break;
                    }
                }
                RefreshCustomerData();
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// With exactly one customer, that customer is changed whatever IsActive says. Otherwise
        /// only the first active one is changed. If none is active, nothing changes but the file is
        /// still rewritten. Errors from SaveToFile propagate as exceptions.
        /// </summary>
        internal bool UpdateCustomerData(string CustomerCode, string CustomerName, bool IsClinic)
        {
            if (CustomerList.Count == 1)
            {
                foreach (CustomerData myCustomer in CustomerList.Values)
                {
                    myCustomer.CustomerID = CustomerCode;
                    myCustomer.CustomerName = CustomerName;
                    myCustomer.IsClinic = IsClinic;
                    break;
                }
            }
            else
            {
                foreach (CustomerData myCustomer in CustomerList.Values)
                {
                    if (myCustomer.IsActive)
                    {
                        myCustomer.CustomerID = CustomerCode;
                        myCustomer.CustomerName = CustomerName;
                        myCustomer.IsClinic = IsClinic;
                        break;
                    }
                }
            }
            RefreshCustomerData();
            return SaveToFile();
        }
        /// <summary>
        /// Picks the customer the same way as UpdateCustomerData.
        /// </summary>
        internal bool UpdateExpirationDate(long ExpirationDate)
        {
            if (CustomerList.Count == 1)
            {
                foreach (CustomerData myCustomer in CustomerList.Values)
                {
                    myCustomer.ExpireDate = ExpirationDate;
                    break;
                }
            }
            else
            {
                foreach (CustomerData myCustomer in CustomerList.Values)
                {
                    if (myCustomer.IsActive)
                    {
                        myCustomer.ExpireDate = ExpirationDate;
                        break;
                    }
                }
            }
            RefreshCustomerData();
            return SaveToFile();
        }
        /// <summary>
        /// For one customer the text is "C;id;clinic;active;code;expire;", a newline and the name,
        /// then each file as a newline plus "F;name;version;". This is the layout LoadFromFile
        /// parses. The file is overwritten, not appended. It always returns true; write or
        /// encryption errors throw.
        /// </summary>
        internal bool SaveToFile()
        {
            string myText = "";
            foreach (CustomerData myCustomer in CustomerList.Values)
            {
                myText += string.Format("C;{0};{1};{2};{3};{4};", myCustomer.CustomerID, myCustomer.IsClinic ? 1 : 0, myCustomer.IsActive ? 1 : 0, myCustomer.DataFileCode, myCustomer.ExpireDate);
                myText += Environment.NewLine + myCustomer.CustomerName;
            }
            foreach (KeyValuePair<string, string> keypair in FileList)
            {
                myText += Environment.NewLine + string.Format("F;{0};{1};", keypair.Key, keypair.Value);
            }
            using (System.IO.StreamWriter sr = new System.IO.StreamWriter(LockFilePath, false))
            {
                myText = StringCipher.Encrypt(myText, EncryptPassword);
                sr.Write(myText);
            }
            RefreshCustomerData();
            return true;
        }
        /// <summary>
        /// Returns "" for a file that is not listed.
        /// </summary>
        internal string GetVersionFromFile(string fname)
        {
            string myVersion = "";
            if (FileList.TryGetValue(fname, out myVersion))
                return myVersion;
            else
                return "";
        }
        /// <summary>
        /// With 0 customers it sets ID "0", a fixed name, clinic true and expiry 0. With 1, it uses
        /// that customer even if inactive. With more, it uses the first active one in enumeration
        /// order. If none is active it returns false and leaves the statics unchanged.
        /// </summary>
        private bool RefreshCustomerData()
        {
            switch (CustomerList.Count)
            {
                case 0:
                    _CustomerID = "0";
                    _CustomerName = "نسخه فعال نشده";
                    _IsClinic = true;
                    _ExpireDate = 0;
                    return true;
                case 1:
                    foreach (CustomerData myCustomer in CustomerList.Values)
                    {
                        _CustomerID = myCustomer.CustomerID;
                        _CustomerName = myCustomer.CustomerName;
                        _IsClinic = myCustomer.IsClinic;
                        _ExpireDate = myCustomer.ExpireDate;
                        return true;
                    }
                    break;
                default:
                    foreach (CustomerData myCustomer in CustomerList.Values)
                    {
                        if (myCustomer.IsActive)
                        {
                            _CustomerID = myCustomer.CustomerID;
                            _CustomerName = myCustomer.CustomerName;
                            _IsClinic = myCustomer.IsClinic;
                            _ExpireDate = myCustomer.ExpireDate;
                            return true;
                        }
                    }
                    break;
            }
            return false;
        }
        /// <summary>
        /// With CheckActiveField it returns the first active customer's ID, or "" if none. Without
        /// it, an empty list first gets a default active customer "0" that is saved to the file.
        /// Otherwise it returns the first customer in enumeration order, active or not.
        /// </summary>
        internal string GetActiveCustomerID(bool CheckActiveField)
        {
            if (CheckActiveField)
            {
                foreach (CustomerData myCustomer in CustomerList.Values)
                {
                    if (myCustomer.IsActive)
                        return myCustomer.CustomerID;
                }
            }
            else
            {
                if (CustomerList.Count == 0)
                {
                    CustomerData myCustomer = new CustomerData();
                    myCustomer.CustomerID = "0";
                    myCustomer.CustomerName = "نسخه فعال نشده";
                    myCustomer.IsActive = true;
                    myCustomer.IsClinic = true;
                    myCustomer.DataFileCode = 1;
                    myCustomer.ExpireDate = 0;
                    CustomerList.Add(myCustomer.CustomerID, myCustomer);
                    if (SaveToFile())
                        return "0";
                }
                foreach (CustomerData myCustomer in CustomerList.Values)
                {
                    return myCustomer.CustomerID;
                }
            }
            return "";
        }
    }
    /// <summary>
    /// One "C;" record: the flags are stored as 1/0, and DataFileCode and ExpireDate are parsed as
    /// int and long.
    /// </summary>
    class CustomerData
    {
        internal string CustomerID;
        internal string CustomerName;
        internal bool IsClinic;
        internal bool IsActive;
        internal int DataFileCode;
        internal long ExpireDate;

        public CustomerData()
        {
        }
    }
}
