namespace Velraren.OnsiteClient.BaseControls.Properties {

    /// <summary>
    ///   强类型资源类，用于查找图片资源（Resources.resx）。
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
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
                    resourceMan = new global::System.Resources.ResourceManager("Velraren.OnsiteClient.BaseControls.Properties.Resources", typeof(Resources).Assembly);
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

        internal static global::System.Drawing.Bitmap bg_shadow_big {
            get {
                object obj = ResourceManager.GetObject("bg_shadow_big", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap bg_shadow_narrow {
            get {
                object obj = ResourceManager.GetObject("bg_shadow_narrow", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap gif_checkin_loading {
            get {
                object obj = ResourceManager.GetObject("gif_checkin_loading", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_checkall {
            get {
                object obj = ResourceManager.GetObject("icon_checkall", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_checkin_cancel {
            get {
                object obj = ResourceManager.GetObject("icon_checkin_cancel", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_checkpage {
            get {
                object obj = ResourceManager.GetObject("icon_checkpage", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_close {
            get {
                object obj = ResourceManager.GetObject("icon_close", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_warn_yellow_24x24 {
            get {
                object obj = ResourceManager.GetObject("icon_warn_yellow_24x24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_uncheck {
            get {
                object obj = ResourceManager.GetObject("icon_uncheck", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
    }
}
