using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BralaTix;
using DordeRa;

namespace Dentist.OutputForms
{
    class OutputSort
    {
        /// <summary>
        /// جدول مربوط به حالت های مرتب سازی
        /// </summary>
        internal static Dictionary<string, OutputSort> lstOuputSort;

        /// <summary>
        /// جدول مربوط به حالت های مرتب سازی
        /// </summary>
        private static Dictionary<string, string> lstAllSortMode;
        /// <summary>
        /// Clinics also sort by treating doctor between date and entry order, giving "RD,PC,ID";
        /// otherwise "RD,ID".
        /// </summary>
        private  static string DefaultSortMode { get { return string.Format("RD,{0}ID", MedicalVars.isClinic ? "PC,": ""); } }
        private static string SortMode
        {
            get
            {
                string res = Parameters.OutputSortMode;
                // An empty stored setting falls back to the default order.
                if (res == "")
                    res = DefaultSortMode;
                return res;
            }
        }

        /// <summary>
        /// متن در لیست مرتب سازی
        /// </summary>
        internal string text;

        /// <summary>
        /// معین میکند که آیا مورد مقابل را موقع خروجی به عنوان مقدار مرتب سازی استفاده شود یا نه
        /// </summary>
        internal bool selected;

        /// <summary>
        /// ایجاد یک مقدار درون جدول لیست مرتب سازی
        /// </summary>
        private OutputSort(string text, bool selected)
        {
            this.text = text;
            this.selected = selected;
        }

        /// <summary>
        /// مقدار دهی اولیه به جدول لیست مرتب سازی
        /// </summary>
        internal static void Initialize()
        {
            // LoadAllSortModeList must run first, because LoadOuputSortList reads its keys and
            // texts.
            lstAllSortMode = new Dictionary<string, string>();
            LoadAllSortModeList();

            lstOuputSort = new Dictionary<string, OutputSort>();
            LoadOuputSortList();
        }

        /// <summary>
        /// پر کردن لیست مقدیر قابل استفاده
        /// </summary>
        private static void LoadAllSortModeList()
        {
            lstAllSortMode.Clear();
            if (MedicalVars.isClinic)
                lstAllSortMode.Add("PC", "پزشک معالج");
            lstAllSortMode.Add("RD", "تاریخ نسخه");
            lstAllSortMode.Add("ID", "ترتیب ورود نسخ");
        }

        /// <summary>
        /// پر کردن لیست مرتب سازی بر حسب مقادیر مرتب سازی خوانده شده
        /// </summary>
        internal static void LoadOuputSortList(bool isDefault = false)
        {
            // Empty entries are dropped, so a trailing or doubled comma in the setting does no
            // harm.
            string[] d = (isDefault ? DefaultSortMode : SortMode).Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);

            lstOuputSort.Clear();

            foreach (string item in d)
            {
                // Saved keys missing from lstAllSortMode, such as "PC" saved under a clinic setup
                // once isClinic is false, and keys repeated in the setting are skipped.
                if (lstAllSortMode.ContainsKey(item) && !lstOuputSort.ContainsKey(item))
                    AddToList(item, lstAllSortMode[item], true);
            }

            // Keys left out of the saved order are added unselected after the selected ones, so
            // every mode appears once.
            foreach (var item in lstAllSortMode)
            {
                if (!lstOuputSort.ContainsKey(item.Key))
                    AddToList(item.Key, item.Value, false);
            }
        }

        /// <summary>
        /// ایجاد یک گره و اضافه کردن به جدول خروجی مرتب سازی
        /// </summary>
        private static void AddToList(string key, string text, bool selected)
        {
            OutputSort os = new OutputSort(text, selected);
            lstOuputSort.Add(key, os);
        }

        /// <summary>
        /// گرفتن مقدار یک آیتم با توجه به متن نمایشی
        /// </summary>
        internal static string GetKeyByValue(string sortText)
        {
            foreach (var item in lstAllSortMode)
            {
                if (item.Value == sortText)
                    return item.Key;
            }
            // An empty string means no mode has this display text.
            return "";
        }

        /// <summary>
        /// شماره گذاری نسخ درون فایل های خروجی با توجه به بیمه
        /// </summary>
        internal static string GetSortFields(GlobalVars.InsuranceType insurer)
        {
            string res = "";
            switch (insurer)
            {
                case GlobalVars.InsuranceType.Niroo:
                    // The trailing comma lets SortMode follow; when the setting is off the
                    // direction is blank, which leaves the default ascending order.
                    res = string.Format("clConfirm, janbaz {0},", Parameters.JanbazFirstInOutput ? "DESC" : "");
                    break;
                case GlobalVars.InsuranceType.Salamat:
                    res = Parameters.SalamatVisitFirstInOutput ? "visit desc," : "";
                    break;
                case GlobalVars.InsuranceType.Tamin:
                case GlobalVars.InsuranceType.Naft:
                    res = "";
                    break;
            }
            // The insurer-specific fields always come first, and the saved order always follows
            // them.
            res += SortMode;

            // Removes a trailing comma left when SortMode ends with one.
            if (res.EndsWith(","))
                res = res.Substring(0, res.Length - 1);
            return res;
        }
    }
}
