namespace BralaNix.Properties {
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    // Texts of the windows (Properties/Resources.resx); the forms read them through Culture.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("BralaNix.Properties.Resources", typeof(Resources).Assembly);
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
        
        internal static string strBalloonEnable {
            get {
                return ResourceManager.GetString("strBalloonEnable", resourceCulture);
            }
        }
        
        internal static string strBalloonText {
            get {
                return ResourceManager.GetString("strBalloonText", resourceCulture);
            }
        }
        
        internal static string strBalloonTitle {
            get {
                return ResourceManager.GetString("strBalloonTitle", resourceCulture);
            }
        }
        
        internal static string strCatCol {
            get {
                return ResourceManager.GetString("strCatCol", resourceCulture);
            }
        }
        
        internal static string strCategory {
            get {
                return ResourceManager.GetString("strCategory", resourceCulture);
            }
        }
        
        internal static string strChecking {
            get {
                return ResourceManager.GetString("strChecking", resourceCulture);
            }
        }
        
        internal static string strCritical {
            get {
                return ResourceManager.GetString("strCritical", resourceCulture);
            }
        }
        
        internal static string strDescription {
            get {
                return ResourceManager.GetString("strDescription", resourceCulture);
            }
        }
        
        internal static string strElapsed {
            get {
                return ResourceManager.GetString("strElapsed", resourceCulture);
            }
        }
        
        internal static string strFilterBy {
            get {
                return ResourceManager.GetString("strFilterBy", resourceCulture);
            }
        }
        
        internal static string strFinished {
            get {
                return ResourceManager.GetString("strFinished", resourceCulture);
            }
        }
        
        internal static string strFormText {
            get {
                return ResourceManager.GetString("strFormText", resourceCulture);
            }
        }
        
        internal static string strFullReport {
            get {
                return ResourceManager.GetString("strFullReport", resourceCulture);
            }
        }
        
        internal static string strIgnore {
            get {
                return ResourceManager.GetString("strIgnore", resourceCulture);
            }
        }
        
        internal static string strInitializing {
            get {
                return ResourceManager.GetString("strInitializing", resourceCulture);
            }
        }
        
        internal static string strItems {
            get {
                return ResourceManager.GetString("strItems", resourceCulture);
            }
        }
        
        internal static string strNoAction {
            get {
                return ResourceManager.GetString("strNoAction", resourceCulture);
            }
        }
        
        internal static string strNoScan {
            get {
                return ResourceManager.GetString("strNoScan", resourceCulture);
            }
        }
        
        internal static string strPreScan {
            get {
                return ResourceManager.GetString("strPreScan", resourceCulture);
            }
        }
        
        internal static string strPrint {
            get {
                return ResourceManager.GetString("strPrint", resourceCulture);
            }
        }
        
        internal static string strRecommended {
            get {
                return ResourceManager.GetString("strRecommended", resourceCulture);
            }
        }
        
        internal static string strRepair {
            get {
                return ResourceManager.GetString("strRepair", resourceCulture);
            }
        }
        
        internal static string strScanning {
            get {
                return ResourceManager.GetString("strScanning", resourceCulture);
            }
        }
        
        internal static string strScheduleList {
            get {
                return ResourceManager.GetString("strScheduleList", resourceCulture);
            }
        }
        
        internal static string strScheduleTime {
            get {
                return ResourceManager.GetString("strScheduleTime", resourceCulture);
            }
        }
        
        internal static string strShowAll {
            get {
                return ResourceManager.GetString("strShowAll", resourceCulture);
            }
        }
        
        internal static string strStartTime {
            get {
                return ResourceManager.GetString("strStartTime", resourceCulture);
            }
        }
        
        internal static string strStatusFair {
            get {
                return ResourceManager.GetString("strStatusFair", resourceCulture);
            }
        }
        
        internal static string strStatusGood {
            get {
                return ResourceManager.GetString("strStatusGood", resourceCulture);
            }
        }
        
        internal static string strStatusPoor {
            get {
                return ResourceManager.GetString("strStatusPoor", resourceCulture);
            }
        }
        
        internal static string strStatusUnknown {
            get {
                return ResourceManager.GetString("strStatusUnknown", resourceCulture);
            }
        }
        
        internal static string strStop {
            get {
                return ResourceManager.GetString("strStop", resourceCulture);
            }
        }
        
        internal static string strStopScan {
            get {
                return ResourceManager.GetString("strStopScan", resourceCulture);
            }
        }
        
        internal static string strTitle {
            get {
                return ResourceManager.GetString("strTitle", resourceCulture);
            }
        }
        
        internal static string strVersion {
            get {
                return ResourceManager.GetString("strVersion", resourceCulture);
            }
        }
        
        internal static string HealthCheckCategories {
            get {
                return ResourceManager.GetString("HealthCheckCategories", resourceCulture);
            }
        }
        
        internal static global::System.Drawing.Bitmap button_back {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("button_back", resourceCulture)));
            }
        }
    }
}
