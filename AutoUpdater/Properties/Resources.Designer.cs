namespace AutoUpdater.Properties {
    using System.Reflection;

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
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
                if ((resourceMan == null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("AutoUpdater.Properties.Resources", typeof(Resources).Assembly);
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

        internal static global::System.Drawing.Bitmap account {
            get {
                object obj = ResourceManager.GetObject("account", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap account_default {
            get {
                object obj = ResourceManager.GetObject("account_default", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap account_selected {
            get {
                object obj = ResourceManager.GetObject("account_selected", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap BJ_Scripts_Logo__Dark_ {
            get {
                object obj = ResourceManager.GetObject("NORDEREN Scripts Logo (Dark)", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap BJ_Scripts_Logo__Dark___320_x_120_px_ {
            get {
                object obj = ResourceManager.GetObject("NORDEREN Scripts Logo (Dark) (320 x 120 px)", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap BJ_Scripts_Logo__Dark___320_x_120_px___1_ {
            get {
                object obj = ResourceManager.GetObject("NORDEREN Scripts Logo (Dark) (320 x 120 px) (1)", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap BJ_Scripts_Logo__Dark___320_x_120_px___2_ {
            get {
                object obj = ResourceManager.GetObject("NORDEREN Scripts Logo (Dark) (320 x 120 px) (2)", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap BJ_Scripts_Logo__Dark___320_x_120_px___3_ {
            get {
                object obj = ResourceManager.GetObject("NORDEREN Scripts Logo (Dark) (320 x 120 px) (3)", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap BJ_Scripts_Logo__Dark___320_x_120_px___4_ {
            get {
                object obj = ResourceManager.GetObject("NORDEREN Scripts Logo (Dark) (320 x 120 px) (4)", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap BJ_Scripts_Logo__Light_ {
            get {
                object obj = ResourceManager.GetObject("NORDEREN Scripts Logo (Light)", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap FENRIMEX_Splash_Screen {
            get {
                object obj = ResourceManager.GetObject("FENRIMEX Splash Screen", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap FENRIMEX_Splash_Screen1 {
            get {
                object obj = ResourceManager.GetObject("FENRIMEX Splash Screen1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap FENRIMEX_Splash_Screen11 {
            get {
                object obj = ResourceManager.GetObject("FENRIMEX Splash Screen11", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap FENRIMEX_Splash_Screen2 {
            get {
                object obj = ResourceManager.GetObject("FENRIMEX Splash Screen2", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap checkbox_checked {
            get {
                object obj = ResourceManager.GetObject("checkbox_checked", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap checkbox_checked__1_ {
            get {
                object obj = ResourceManager.GetObject("checkbox_checked__1_", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap checkbox_unchecked {
            get {
                object obj = ResourceManager.GetObject("checkbox_unchecked", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap files_default {
            get {
                object obj = ResourceManager.GetObject("files_default", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap files_selected {
            get {
                object obj = ResourceManager.GetObject("files_selected", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_email {
            get {
                object obj = ResourceManager.GetObject("icon_email", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_key {
            get {
                object obj = ResourceManager.GetObject("icon_key", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_mail {
            get {
                object obj = ResourceManager.GetObject("icon_mail", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Loading___ {
            get {
                object obj = ResourceManager.GetObject("Loading...", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap login {
            get {
                object obj = ResourceManager.GetObject("login", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap login__1_ {
            get {
                object obj = ResourceManager.GetObject("login (1)", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap login__2_ {
            get {
                object obj = ResourceManager.GetObject("login (2)", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap login__3_ {
            get {
                object obj = ResourceManager.GetObject("login (3)", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap login__5_ {
            get {
                object obj = ResourceManager.GetObject("login (5)", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Login_Button_1__1_ {
            get {
                object obj = ResourceManager.GetObject("Login Button 1 (1)", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Login_Button_1__2_ {
            get {
                object obj = ResourceManager.GetObject("Login Button 1 (2)", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Login_Button_1__3_ {
            get {
                object obj = ResourceManager.GetObject("Login Button 1 (3)", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Login_Button_1__4_ {
            get {
                object obj = ResourceManager.GetObject("Login Button 1 (4)", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Login_Button_1__5_ {
            get {
                object obj = ResourceManager.GetObject("Login Button 1 (5)", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap login_default {
            get {
                object obj = ResourceManager.GetObject("login_default", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap login_selected {
            get {
                object obj = ResourceManager.GetObject("login_selected", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Logout_Button {
            get {
                object obj = ResourceManager.GetObject("Logout Button", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Logout_Button__1_ {
            get {
                object obj = ResourceManager.GetObject("Logout Button (1)", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap manifest_default {
            get {
                object obj = ResourceManager.GetObject("manifest_default", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap manifest_default__1_ {
            get {
                object obj = ResourceManager.GetObject("manifest_default (1)", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap manifest_selected {
            get {
                object obj = ResourceManager.GetObject("manifest_selected", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap recentactivity_default {
            get {
                object obj = ResourceManager.GetObject("recentactivity_default", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap recentactivity_selected {
            get {
                object obj = ResourceManager.GetObject("recentactivity_selected", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap settings {
            get {
                object obj = ResourceManager.GetObject("settings", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap settings_default {
            get {
                object obj = ResourceManager.GetObject("settings_default", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap settings_selected {
            get {
                object obj = ResourceManager.GetObject("settings_selected", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Untitled_design__1_ {
            get {
                object obj = ResourceManager.GetObject("Untitled design (1)", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
    }
}
