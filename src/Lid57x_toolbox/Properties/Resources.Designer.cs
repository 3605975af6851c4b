// The toolbox's images, read from Resources.resx (written in the form of a generated strongly typed class).
namespace Lid57x_toolbox.Properties {
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {

        private static global::System.Resources.ResourceManager resourceMan;

        internal Resources() {
        }

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Lid57x_toolbox.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static System.Drawing.Bitmap HistoryExtractor {
            get {
                object obj = ResourceManager.GetObject("HistoryExtractor");
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap HistoryExtractor_small {
            get {
                object obj = ResourceManager.GetObject("HistoryExtractor_small");
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap WizSettings57x_small {
            get {
                object obj = ResourceManager.GetObject("WizSettings57x_small");
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap UNDER_CONSTRUCTION {
            get {
                object obj = ResourceManager.GetObject("UNDER_CONSTRUCTION");
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap MenuCreatorIcon_small {
            get {
                object obj = ResourceManager.GetObject("MenuCreatorIcon_small");
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap soft57xIcon {
            get {
                object obj = ResourceManager.GetObject("soft57xIcon");
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap soft57xIcon_small {
            get {
                object obj = ResourceManager.GetObject("soft57xIcon_small");
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap check_updatesupdate {
            get {
                object obj = ResourceManager.GetObject("check_updatesupdate");
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
