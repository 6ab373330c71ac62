namespace GalviLor {
    
    
    /// <summary>
    /// A class to contain the reports used in this assembly.
    /// </summary>
    public class Reports {
        
        private static string ParentPath {
            get {
                return "GalviLor.StiReport";
            }
        }
        
        private static string ReportType {
            get {
                return "mrz";
            }
        }
        
        /// <summary>
        /// Obtains stream from Report file.
        /// </summary>
        private static System.IO.Stream GetReportStream(string categoryPath, string fileName) {
            return System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream(string.Format("{0}.{1}.{2}.{3}", ParentPath, categoryPath, fileName, ReportType));
        }
        
        public Reports() {
        }
        
        /// <summary>
        /// A class to contain the reports used in this assembly.
        /// </summary>
        public class Salamat {
            
            private static string CategoryPath {
                get {
                    return "Salamat";
                }
            }
            
            public static System.IO.Stream Cover {
                get {
                    return GetReportStream(CategoryPath, "cover_khadamat");
                }
            }
            
            public static System.IO.Stream CoverNew {
                get {
                    return GetReportStream(CategoryPath, "cover_khadamatNew");
                }
            }
            
            public static System.IO.Stream CoverNewMerge {
                get {
                    return GetReportStream(CategoryPath, "cover_khadamatNew_Merge");
                }
            }
            
            public static System.IO.Stream Cover03 {
                get {
                    return GetReportStream(CategoryPath, "cover_khadamat03");
                }
            }
            
            public static System.IO.Stream Cover03Merge {
                get {
                    return GetReportStream(CategoryPath, "cover_khadamat03_Merge");
                }
            }
            
            public static System.IO.Stream Service {
                get {
                    return GetReportStream(CategoryPath, "khadamat_service");
                }
            }
            
            public static System.IO.Stream ServiceNew {
                get {
                    return GetReportStream(CategoryPath, "khadamat_service_new");
                }
            }
            
            public static System.IO.Stream Visit {
                get {
                    return GetReportStream(CategoryPath, "khadamat_visit");
                }
            }

            public Salamat() {
            }
        }
        
        /// <summary>
        /// A class to contain the reports used in this assembly.
        /// </summary>
        public class Tamin {
            
            private static string CategoryPath {
                get {
                    return "Tamin";
                }
            }
            
            public static System.IO.Stream Cover {
                get {
                    return GetReportStream(CategoryPath, "Cover_Tamin_V0");
                }
            }
            
            public static System.IO.Stream CoverF1105 {
                get {
                    return GetReportStream(CategoryPath, "Cover_Tamin_F1105_V1");
                }
            }
            
            public static System.IO.Stream CoverF1105New {
                get {
                    return GetReportStream(CategoryPath, "Cover_Tamin_F1105_V3");
                }
            }
            
            public static System.IO.Stream CoverDetail {
                get {
                    return GetReportStream(CategoryPath, "Cover_Tamin_Detail");
                }
            }
            
            public static System.IO.Stream Visit {
                get {
                    return GetReportStream(CategoryPath, "tamin_visit");
                }
            }
            
            public static System.IO.Stream ClinicList {
                get {
                    return GetReportStream(CategoryPath, "tamin_clinic_list");
                }
            }
            
            public static System.IO.Stream DoctorList {
                get {
                    return GetReportStream(CategoryPath, "tamin_doctor_list");
                }
            }
            
            public static System.IO.Stream List1102 {
                get {
                    return GetReportStream(CategoryPath, "taminL1102_100");
                }
            }
            
            public static System.IO.Stream List30 {
                get {
                    return GetReportStream(CategoryPath, "taminList30");
                }
            }
            
            public static System.IO.Stream List1124 {
                get {
                    return GetReportStream(CategoryPath, "taminF1124");
                }
            }

            public Tamin() {
            }
        }
        
        /// <summary>
        /// A class to contain the reports used in this assembly.
        /// </summary>
        public class Special {
            
            private static string CategoryPath {
                get {
                    return "Special";
                }
            }
            
            public static System.IO.Stream VisitList {
                get {
                    return GetReportStream(CategoryPath, "VisitList");
                }
            }
            
            public static System.IO.Stream ServiceList {
                get {
                    return GetReportStream(CategoryPath, "ServiceList");
                }
            }
            
            public static System.IO.Stream DoctorCover {
                get {
                    return GetReportStream(CategoryPath, "DoctorCover");
                }
            }
            
            public static System.IO.Stream VisitAgentByDoctorDegree {
                get {
                    return GetReportStream(CategoryPath, "VisitAgentByDoctorDegree");
                }
            }
            
            public static System.IO.Stream Integrated {
                get {
                    return GetReportStream(CategoryPath, "Integrated");
                }
            }
            
            public static System.IO.Stream ServiceAgentByDoctor {
                get {
                    return GetReportStream(CategoryPath, "ServiceAgentByDoctor");
                }
            }

            public Special() {
            }
        }
        
        /// <summary>
        /// A class to contain the reports used in this assembly.
        /// </summary>
        public class Komiteh {
            
            private static string CategoryPath {
                get {
                    return "Komiteh";
                }
            }
            
            public static System.IO.Stream Cover {
                get {
                    return GetReportStream(CategoryPath, "cover_komiteh");
                }
            }
            
            public static System.IO.Stream CoverNew {
                get {
                    return GetReportStream(CategoryPath, "cover_komiteh7New");
                }
            }
            
            public static System.IO.Stream Summary {
                get {
                    return GetReportStream(CategoryPath, "cover_komitehSummary");
                }
            }
            
            public static System.IO.Stream List1 {
                get {
                    return GetReportStream(CategoryPath, "komiteh1");
                }
            }
            
            public static System.IO.Stream List2 {
                get {
                    return GetReportStream(CategoryPath, "komiteh2");
                }
            }

            public Komiteh() {
            }
        }
        
        /// <summary>
        /// A class to contain the reports used in this assembly.
        /// </summary>
        public class Niroo {
            
            private static string CategoryPath {
                get {
                    return "Niroo";
                }
            }
            
            public static System.IO.Stream Cover {
                get {
                    return GetReportStream(CategoryPath, "cover_niroo");
                }
            }
            
            public static System.IO.Stream CoverNew {
                get {
                    return GetReportStream(CategoryPath, "cover_nirooNew");
                }
            }
            
            public static System.IO.Stream CoverNirooV9809 {
                get {
                    return GetReportStream(CategoryPath, "CoverNirooV9809");
                }
            }

            public Niroo() {
            }
        }
        
        /// <summary>
        /// A class to contain the reports used in this assembly.
        /// </summary>
        public class Naft {
            
            private static string CategoryPath {
                get {
                    return "Naft";
                }
            }
            
            public static System.IO.Stream Cover {
                get {
                    return GetReportStream(CategoryPath, "cover_naft");
                }
            }

            public Naft() {
            }
        }
        
        /// <summary>
        /// A class to contain the reports used in this assembly.
        /// </summary>
        public class General {
            
            private static string CategoryPath {
                get {
                    return "General";
                }
            }
            
            public static System.IO.Stream ListLandscape {
                get {
                    return GetReportStream(CategoryPath, "pres_list_advanced_landscape");
                }
            }
            
            public static System.IO.Stream ListPortrait {
                get {
                    return GetReportStream(CategoryPath, "pres_list_advanced_portrait");
                }
            }
            
            public static System.IO.Stream ListTotal {
                get {
                    return GetReportStream(CategoryPath, "total_list");
                }
            }

            public General() {
            }
        }
    }
}
