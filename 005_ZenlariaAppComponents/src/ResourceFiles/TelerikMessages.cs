/*
 * Holds a ResourceManager over this assembly's TelerikMessages resources, plus an optional culture
 * that callers may set for every lookup.
 */
namespace Zenlaria.App.Components.ResourceFiles {
    
    /// <summary>
    ///   The texts Telerik components ask for through ITelerikStringLocalizer (TelerikResxLocalizer),
    ///   kept in TelerikMessages.resx beside this class.
    /// </summary>
    public class TelerikMessages {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal TelerikMessages() {
        }
        
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                // The manager is built on the first read and reused after that.
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Zenlaria.App.Components.ResourceFiles.TelerikMessages", typeof(TelerikMessages).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        /// Left null, the culture defers to the current UI culture in lookups that pass it. Because
        /// the field is static, setting it changes the culture for every caller.
        /// </summary>
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
    }
}
