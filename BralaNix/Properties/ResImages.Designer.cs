namespace BralaNix.Properties {
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    // Images and the icon of the windows (Properties/ResImages.resx).
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class ResImages {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ResImages() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("BralaNix.Properties.ResImages", typeof(ResImages).Assembly);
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
        
        internal static global::System.Drawing.Bitmap action {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("action", resourceCulture)));
            }
        }
        
        internal static global::System.Drawing.Bitmap action_over {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("action_over", resourceCulture)));
            }
        }
        
        internal static global::System.Drawing.Bitmap ignore {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("ignore", resourceCulture)));
            }
        }
        
        internal static global::System.Drawing.Bitmap ignore_over {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("ignore_over", resourceCulture)));
            }
        }
        
        internal static global::System.Drawing.Bitmap status_green {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("status_green", resourceCulture)));
            }
        }
        
        internal static global::System.Drawing.Bitmap status_green_over {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("status_green_over", resourceCulture)));
            }
        }
        
        internal static global::System.Drawing.Bitmap status_green_sm {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("status_green_sm", resourceCulture)));
            }
        }
        
        internal static global::System.Drawing.Bitmap status_red {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("status_red", resourceCulture)));
            }
        }
        
        internal static global::System.Drawing.Bitmap status_red_over {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("status_red_over", resourceCulture)));
            }
        }
        
        internal static global::System.Drawing.Bitmap status_red_sm {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("status_red_sm", resourceCulture)));
            }
        }
        
        internal static global::System.Drawing.Bitmap status_yellow {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("status_yellow", resourceCulture)));
            }
        }
        
        internal static global::System.Drawing.Bitmap status_yellow_over {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("status_yellow_over", resourceCulture)));
            }
        }
        
        internal static global::System.Drawing.Bitmap status_yellow_sm {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("status_yellow_sm", resourceCulture)));
            }
        }
        
        internal static global::System.Drawing.Bitmap scan_png {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("scan_png", resourceCulture)));
            }
        }
        
        internal static global::System.Drawing.Bitmap report {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("report", resourceCulture)));
            }
        }
        
        internal static global::System.Drawing.Bitmap hp_logo_bleed {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("hp_logo_bleed", resourceCulture)));
            }
        }
        
        internal static global::System.Drawing.Bitmap hc_header_bleed {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("hc_header_bleed", resourceCulture)));
            }
        }
        
        internal static global::System.Drawing.Icon Health_Check {
            get {
                return ((global::System.Drawing.Icon)(ResourceManager.GetObject("Health_Check", resourceCulture)));
            }
        }
    }
}
