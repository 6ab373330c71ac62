namespace GalviLor {
    
    
    public class Images {

        public Images() {
        }

        /// <summary>
        ///    A class to contain the resources used in assembly '"Elmevex_Report"'.
        /// </summary>
        public class Salamat {
            
            public static System.Drawing.Image C09FM00102 {
                get {
                    return GalviLor.Properties.Resources.C09FM00102;
                }
            }
            
            public static System.Drawing.Image C09FM00103 {
                get {
                    return GalviLor.Properties.Resources.C09FM00103;
                }
            }

            public Salamat() {
            }
        }

        /// <summary>
        ///    A class to contain the resources used in assembly '"Elmevex_Report"'.
        /// </summary>
        public class Tamin {
        
            public static System.Drawing.Image TaminClinic25 {
                get {
                    return GalviLor.Properties.Resources.TaminClinic25;
                }
            }
            
            public static System.Drawing.Image TaminCover {
                get {
                    return GalviLor.Properties.Resources.TaminCover;
                }
            }
            
            public static System.Drawing.Image TaminCover1105 {
                get {
                    return GalviLor.Properties.Resources.TaminCover1105;
                }
            }
            
            public static System.Drawing.Image TaminCover1105New {
                get {
                    return GalviLor.Properties.Resources.TaminCover1105New;
                }
            }
            
            public static System.Drawing.Image TaminCoverDetail {
                get {
                    return GalviLor.Properties.Resources.TaminCoverDetail;
                }
            }
            
            public static System.Drawing.Image TaminDoctor20 {
                get {
                    return GalviLor.Properties.Resources.TaminDoctor20;
                }
            }
            
            public static System.Drawing.Image TaminReport1102 {
                get {
                    return GalviLor.Properties.Resources.TaminReport1102;
                }
            }
            
            public static System.Drawing.Image TaminList30 {
                get {
                    return GalviLor.Properties.Resources.TaminList30;
                }
            }
            
            public static System.Drawing.Image TaminReport1124 {
                get {
                    return GalviLor.Properties.Resources.TaminF1124;
                }
            }

            public Tamin() {
            }
        }
    }
}
