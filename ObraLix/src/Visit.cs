/*
 * Adds one of a doctor's most used services to a prescription, supplies a fixed table of visit
 * codes, exposes per-user settings and embedded bitmaps, and caches price settings. UsefulService
 * reads the ten services the doctor has prescribed most, lets the user pick one in
 * frmUsefulService, finds its sid for the patient's insurer, prices it with
 * Price.GetServicePriceForInsert and appends it to the given Prescription_Service. PriceSettings
 * keeps static copies of the Settings table's franshiz and insuranceQuota columns and two index
 * values, refreshed by LoadPrice, which SaveToDatabase also calls after writing. Settings and
 * Resources are generated wrappers over application settings and the resource file.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Windows.Forms;
using ObraLix.Test;
using Ionic.Zip;
using ObraLix.OtherForms;
using MedicalResource;


using Environment = System.Environment;
using BralaTix;
using DordeRa;

namespace ObraLix
{
    #region DynamicAmounts

    /// <summary>
    /// Stateless helper; each step shows its own message and returns false on failure, so callers
    /// only need the final bool.
    /// </summary>
    internal class UsefulService
    {
        /// <summary>
        /// Returns true only when the dialog closed with OK and the chosen service was priced and
        /// added; cancelling or any failed lookup leaves patientService unchanged.
        /// </summary>
        internal static bool LoadUsefulService(int subInsuranceCode, int doctorCode, Prescription_Service patientService,
            List<EPriceCondition> lstPriceCondition, string prescriptionDate)
        {
            DataTable dt;
            if (!LoadData(doctorCode, out dt))
            {
                return false;
            }
            // The dialog lists the rows LoadData returned and exposes the user's pick as
            // SelectedCode.
            OtherForms.frmUsefulService frm = new OtherForms.frmUsefulService(dt);
            if (frm.ShowDialog() != DialogResult.OK)
            {
                return false;
            }
            // The insurer code is the first three digits of the sub-insurance code, so 104123
            // gives 104; a code with fewer than three digits makes Substring throw, and nothing
            // here catches it.
            int insurerCode = int.Parse(subInsuranceCode.ToString().Substring(0, 3));
            if (!AddServiceToPatient(patientService, frm.SelectedCode, insurerCode, subInsuranceCode, doctorCode, lstPriceCondition, prescriptionDate))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Resolves serviceCode to a sid and name for the mapped insurer, prices it and appends it;
        /// returns false with a message when the code is not defined for that insurer or pricing
        /// fails.
        /// </summary>
        static bool AddServiceToPatient(Prescription_Service patientService, string serviceCode, int insurerCode, int subInsuranceCode, int doctorCode, List<EPriceCondition> lstPriceCondition, string prescriptionDate)
        {
            // A null serviceCode is treated as empty, and single quotes are doubled so the code
            // stays one SQL string literal; the insurer code passes through
            // Insurer.GetMappedInsurer before it is matched against InsuranceType.
            string cmd = string.Format("SELECT sid,sname FROM ServiceDetail2 WHERE InsuranceType={0} AND scode='{1}' AND CodeType=1", Insurer.GetMappedInsurer(insurerCode), (serviceCode ?? "").Replace("'", "''"));
            DataTable dt;
            if (!MedicalVars.DataConnection.ExecuteQuery(cmd, out dt))
            {
                ParizMessage.ShowOkMessage("خطای شماره 233", ParizMessageIcon.Exclamation, "Error 233");
                return false;
            }
            if (dt.Rows.Count == 0)
            {
                ParizMessage.ShowOkMessage("این کد برای این بیمه تعریف نشده است", ParizMessageIcon.Warning, "خدمات پرکاربرد");
                return false;
            }
            // When several rows match, only the first is used.
            DataRow row = dt.Rows[0];
            int sid = Convert.ToInt32(row["sid"]);
            string sname = Convert.ToString(row["sname"]);
            int price, sickPrice, insurancePrice;
            string modifierCode;
            // Fills price, patient share and insurer share for this sid; a false result ends the
            // add without touching patientService.
            if (!Price.GetServicePriceForInsert(subInsuranceCode, doctorCode, lstPriceCondition, sid, out price, out sickPrice, out insurancePrice, out modifierCode, prescriptionDate, 100))
            {
                return false;
            }
            // Fields not set below, such as calcPercent, keep their default value, and
            // SetCommandText later writes a zero calcPercent as 100; mr is fixed at 1.
            Service_Struct service = default(Service_Struct);
            service.sid = sid;
            service.code = serviceCode;
            service.name = sname;
            service.price = price;
            service.sick_price = sickPrice;
            service.insuranceShare = insurancePrice;
            service.mr = 1;
            // AddService keys the new entry at the largest id plus one, so it is listed last.
            patientService.AddService(service);
            return true;
        }

        /// <summary>
        /// Fills dt with up to ten scode and sname pairs from this doctor's prescriptions
        /// (Prescription.PC equal to doctorCode), most frequent first, counting one per PresDetail
        /// row and leaving out services whose gid is 14; a failed query or an empty result returns
        /// false after a message.
        /// </summary>
        private static bool LoadData(int doctorCode, out DataTable dt)
        {
            string cmd = string.Format(@"SELECT TOP 10 ServiceDetail2.scode, ServiceDetail2.sname
                FROM (PresDetail INNER JOIN ServiceDetail2 ON PresDetail.SID = ServiceDetail2.sid) INNER JOIN Prescription ON PresDetail.PID = Prescription.PID
                WHERE ServiceDetail2.gid <> 14 AND Prescription.PC = {0}
                GROUP BY ServiceDetail2.scode, ServiceDetail2.sname
                ORDER BY Count(1) DESC", doctorCode);
            if (!MedicalVars.DataConnection.ExecuteQuery(cmd, out dt))
            {
                ParizMessage.ShowOkMessage("خطای شماره 233", ParizMessageIcon.Exclamation, "Error 233");
                return false;
            }
            if (dt.Rows.Count == 0)
            {
                ParizMessage.ShowOkMessage("برای این پزشک هیچ خدمتی ثبت نشده است", ParizMessageIcon.Warning, "خدمات پرکاربرد");
                return false;
            }
            return true;
        }
    }

    #endregion

    #region SpecialVisit

    internal class Visits
    {
        /// <summary>
        /// Builds a new table on every read, so callers can change the returned rows without
        /// affecting later reads; it has Code and Description string columns and five fixed rows.
        /// </summary>
        internal static DataTable SalamatVisits
        {
            get
            {
                DataTable dt = new DataTable();
                dt.Columns.Add("Code", typeof (string));
                dt.Columns.Add("Description", typeof (string));

                dt.Rows.Add("000999", "ویزیت عادی");
                dt.Rows.Add("000995", "ویزیت خدمت");
                dt.Rows.Add("000996", "ویزیت تصویربرداری");
                dt.Rows.Add("000997", "ویزیت آزمایش");
                dt.Rows.Add("000998", "ویزیت دارو");
                return dt;
            }
        }
    }

    #endregion
}

namespace ObraLix.Properties
{
	// This class allows you to handle specific events on the settings class:
	//  The SettingChanging event is raised before a setting's value is changed.
	//  The PropertyChanged event is raised after a setting's value is changed.
	//  The SettingsLoaded event is raised after the setting values are loaded.
	//  The SettingsSaving event is raised before the setting values are saved.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "14.0.0.0")]
	internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase
	{

        /// <summary>
        /// ApplicationSettingsBase.Synchronized wraps the single shared instance so concurrent
        /// access goes through a locked wrapper; Default returns this instance.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public Settings()
        {
        }
		
		private void SettingChangingEventHandler(object sender, System.Configuration.SettingChangingEventArgs e) {
		}
		
		private void SettingsSavingEventHandler(object sender, System.ComponentModel.CancelEventArgs e) {
		}

        public static Settings Default
        {
            get
            {
                return defaultInstance;
            }
        }

        /// <summary>
        /// User-scoped, so each user has a stored value that starts from the DefaultSettingValue
        /// above and persists only after Save is called on the settings object.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool CheckPrice
        {
            get
            {
                // The indexer returns the stored value as object; the cast matches the type given
                // by the property and its default.
                return ((bool)(this["CheckPrice"]));
            }
            set
            {
                this["CheckPrice"] = value;
            }
        }

        /// <summary>
        /// output_sort1 to output_sort3 default to 1, 2 and 0, and report_sort1 to report_sort3
        /// below use the same defaults; the output_ and report_ groups mirror each other setting
        /// for setting.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int output_sort1
        {
            get
            {
                return ((int)(this["output_sort1"]));
            }
            set
            {
                this["output_sort1"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2")]
        public int output_sort2
        {
            get
            {
                return ((int)(this["output_sort2"]));
            }
            set
            {
                this["output_sort2"] = value;
            }
        }


        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int output_sort3
        {
            get
            {
                return ((int)(this["output_sort3"]));
            }
            set
            {
                this["output_sort3"] = value;
            }
        }

        /// <summary>
        /// Defaults to 104, the same as report_bid.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("104")]
        public int output_bid
        {
            get
            {
                return ((int)(this["output_bid"]));
            }
            set
            {
                this["output_bid"] = value;
            }
        }

        /// <summary>
        /// Defaults to an empty string, not null, so a path that was never set reads as "".
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string output_path
        {
            get
            {
                return ((string)(this["output_path"]));
            }
            set
            {
                this["output_path"] = value;
            }
        }
        
        /// <summary>
        /// Defaults to False; unlike the sort and path settings it has no report_ counterpart.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool output_multivis
        {
            get
            {
                return ((bool)(this["output_multivis"]));
            }
            set
            {
                this["output_multivis"] = value;
            }
        }

        /// <summary>
        /// Defaults to False, matching report_sort_selection_mode.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool output_sort_selection_mode
        {
            get
            {
                return ((bool)(this["output_sort_selection_mode"]));
            }
            set
            {
                this["output_sort_selection_mode"] = value;
            }
        }

        /// <summary>
        /// Same default as output_sort1.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int report_sort1
        {
            get
            {
                return ((int)(this["report_sort1"]));
            }
            set
            {
                this["report_sort1"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2")]
        public int report_sort2
        {
            get
            {
                return ((int)(this["report_sort2"]));
            }
            set
            {
                this["report_sort2"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int report_sort3
        {
            get
            {
                return ((int)(this["report_sort3"]));
            }
            set
            {
                this["report_sort3"] = value;
            }
        }

        /// <summary>
        /// Same default as output_bid.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("104")]
        public int report_bid
        {
            get
            {
                return ((int)(this["report_bid"]));
            }
            set
            {
                this["report_bid"] = value;
            }
        }

        /// <summary>
        /// Like output_path, starts as an empty string.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string report_path
        {
            get
            {
                return ((string)(this["report_path"]));
            }
            set
            {
                this["report_path"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool report_sort_selection_mode
        {
            get
            {
                return ((bool)(this["report_sort_selection_mode"]));
            }
            set
            {
                this["report_sort_selection_mode"] = value;
            }
        }
    }
}

namespace ObraLix.Properties {
    using System;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    // This class was auto-generated by the StronglyTypedResourceBuilder
    // class via a tool like ResGen or Visual Studio.
    // To add or remove a member, edit your .ResX file then rerun ResGen
    // with the /str option, or rebuild your VS project.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        /// <summary>
        /// Created lazily by the ResourceManager property on first use and then reused for every
        /// lookup.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;
        
        /// <summary>
        /// Null means lookups fall back to the current thread's UI culture.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    // Built from the assembly that holds this class under the manifest name
                    // ObraLix.Properties.Resources, then cached in resourceMan.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ObraLix.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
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
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap aboutus {
            get {
                // GetObject returns null for a missing name, and the cast then gives a null Bitmap
                // rather than throwing; each bitmap property below repeats this with its own
                // resource name.
                object obj = ResourceManager.GetObject("aboutus", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap b1 {
            get {
                object obj = ResourceManager.GetObject("b1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap b2 {
            get {
                object obj = ResourceManager.GetObject("b2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }


        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap GridDelete {
            get {
                object obj = ResourceManager.GetObject("GridDelete", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap gridEdit {
            get {
                object obj = ResourceManager.GetObject("gridEdit", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MessageInfo {
            get {
                object obj = ResourceManager.GetObject("MessageInfo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MyDocuments {
            get {
                object obj = ResourceManager.GetObject("MyDocuments", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap openHS {
            get {
                object obj = ResourceManager.GetObject("openHS", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap tamin_new {
            get {
                object obj = ResourceManager.GetObject("tamin_new", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
namespace ObraLix.Test
{
    /// <summary>
    /// Process-wide cache of price settings; PriceIndexList and the two index fields hold database
    /// values only after LoadPrice has succeeded.
    /// </summary>
    internal static class PriceSettings
    {
        internal static int indexOfOutpatients;
        internal static int indexOfOtherServices;
        /// <summary>
        /// Keyed by 103, 104, 105 and 109, each holding the franshiz and insuranceQuota columns
        /// with the same suffix.
        /// </summary>
        internal static SortedList<int, PriceStruct> PriceIndexList = new SortedList<int, PriceStruct>();

        /// <summary>
        /// The parameters share their names with the static fields and shadow them; the statics
        /// change only through the LoadPrice call at the end.
        /// </summary>
        internal static bool SaveToDatabase(int indexOfOutpatients, int indexOfOtherServices, int franshiz103, int franshiz104, int franshiz105, int franshiz109,
           int insuranceQuota103, int insuranceQuota104, int insuranceQuota105, int insuranceQuota109)
        {
            // The update has no WHERE clause, so it applies to every row of Settings; the integers
            // are formatted straight into the text.
            string cmd = string.Format(@"update Settings set 
                    franshiz103={0}, franshiz104={1}, franshiz105={2}, franshiz109={3}, 
                    insuranceQuota103={4}, insuranceQuota104={5}, insuranceQuota105={6}, insuranceQuota109={7},
                    indexOfOutpatients={8}, indexOfOtherServices={9}",
                    franshiz103, franshiz104, franshiz105, franshiz109, insuranceQuota103, insuranceQuota104,
                    insuranceQuota105, insuranceQuota109, indexOfOutpatients, indexOfOtherServices);
            if (!MedicalVars.DataConnection.ExecuteNonQuery(cmd))
            {
                ParizMessage.ShowOkMessage("خطای شماره 577", ParizMessageIcon.Exclamation, "Error 577");
                return false;
            }
            // The result reflects the reload: true only if both the write and the re-read succeed.
            return LoadPrice();
        }

        internal static bool LoadPrice()
        {
            // Cleared before the query, so a failed read leaves the list empty while
            // indexOfOutpatients and indexOfOtherServices keep their previous values.
            PriceIndexList.Clear();
            DataRow row;
            // A DBNull in any column read below makes Convert.ToInt32 throw; nothing here catches
            // it, and the list is left partly filled.
            if (!MedicalVars.DataConnection.ExecuteQuery("select * from Settings", out row))
            {
                ParizMessage.ShowOkMessage("خطای شماره 577", ParizMessageIcon.Exclamation, "Error 577");
                return false;
            }
            // Add throws on a duplicate key, which the Clear above rules out.
            PriceIndexList.Add(103, new PriceStruct(
                Convert.ToInt32(row["franshiz103"]),
                Convert.ToInt32(row["insuranceQuota103"])));
            PriceIndexList.Add(104, new PriceStruct(
                Convert.ToInt32(row["franshiz104"]),
                Convert.ToInt32(row["insuranceQuota104"])));
            PriceIndexList.Add(105, new PriceStruct(
                Convert.ToInt32(row["franshiz105"]),
                Convert.ToInt32(row["insuranceQuota105"])));
            PriceIndexList.Add(109, new PriceStruct(
                Convert.ToInt32(row["franshiz109"]),
                Convert.ToInt32(row["insuranceQuota109"])));
            indexOfOutpatients = Convert.ToInt32(row["indexOfOutpatients"]);
            indexOfOtherServices = Convert.ToInt32(row["indexOfOtherServices"]);
            return true;
        }
    }

    /// <summary>
    /// A reference type, so the object read from PriceIndexList is the cached one itself, and
    /// changing its fields changes the cache until the next LoadPrice.
    /// </summary>
    internal class PriceStruct
    {
        public int franchiz;
        public int insuranceQuota;

        public PriceStruct(int franchiz, int insuranceQuota)
        {
            this.franchiz = franchiz;
            this.insuranceQuota = insuranceQuota;
        }
    }
}
