namespace Excavator.Properties {
    using System;
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal Resources() {
        }
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Excavator.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static System.Drawing.Bitmap bury_image {
            get {
                object obj = ResourceManager.GetObject("bury_image", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap dig_image {
            get {
                object obj = ResourceManager.GetObject("dig_image", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap close {
            get {
                object obj = ResourceManager.GetObject("close", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap preferences {
            get {
                object obj = ResourceManager.GetObject("preferences", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap icon_website {
            get {
                object obj = ResourceManager.GetObject("icon_website", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap help {
            get {
                object obj = ResourceManager.GetObject("help", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap paypal {
            get {
                object obj = ResourceManager.GetObject("paypal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap log16 {
            get {
                object obj = ResourceManager.GetObject("log16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap WebUpdates {
            get {
                object obj = ResourceManager.GetObject("WebUpdates", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap i_about {
            get {
                object obj = ResourceManager.GetObject("i_about", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string DialogDescription_BrowseBuryFolder {
            get {
                return ResourceManager.GetString("DialogDescription_BrowseBuryFolder", resourceCulture);
            }
        }
        
        internal static string Tooltip_DigupDropArea {
            get {
                return ResourceManager.GetString("Tooltip_DigupDropArea", resourceCulture);
            }
        }
        
        internal static string Tooltip_BuryDropArea {
            get {
                return ResourceManager.GetString("Tooltip_BuryDropArea", resourceCulture);
            }
        }
        
        internal static string Prompt_GotoOnlineGuide_Message {
            get {
                return ResourceManager.GetString("Prompt_GotoOnlineGuide_Message", resourceCulture);
            }
        }
        
        internal static string Prompt_GotoExcavatorSite_Message {
            get {
                return ResourceManager.GetString("Prompt_GotoExcavatorSite_Message", resourceCulture);
            }
        }
        
        internal static string Prompt_GenericTitle {
            get {
                return ResourceManager.GetString("Prompt_GenericTitle", resourceCulture);
            }
        }
        
        internal static string Link_Excavator_OnlineGuide {
            get {
                return ResourceManager.GetString("Link_Excavator_OnlineGuide", resourceCulture);
            }
        }
        
        internal static string Link_Excavator_PaypalDonate {
            get {
                return ResourceManager.GetString("Link_Excavator_PaypalDonate", resourceCulture);
            }
        }
    }
}
