namespace Velraren.OnsiteClient.WinformApp.Properties {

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
                    resourceMan = new global::System.Resources.ResourceManager("Velraren.OnsiteClient.WinformApp.Properties.Resources", typeof(Resources).Assembly);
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

        internal static global::System.Drawing.Bitmap Icon_close_white {
            get {
                object obj = ResourceManager.GetObject("Icon_close_white", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap SignIn_NotPhoto {
            get {
                object obj = ResourceManager.GetObject("SignIn_NotPhoto", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap bg_checkin_big {
            get {
                object obj = ResourceManager.GetObject("bg_checkin_big", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap bg_checkin_small {
            get {
                object obj = ResourceManager.GetObject("bg_checkin_small", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap bg_shadow_narrow {
            get {
                object obj = ResourceManager.GetObject("bg_shadow_narrow", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap downloading {
            get {
                object obj = ResourceManager.GetObject("downloading", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap gif_checkin_loading {
            get {
                object obj = ResourceManager.GetObject("gif_checkin_loading", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_Camera {
            get {
                object obj = ResourceManager.GetObject("icon_Camera", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_CollectImage_上传 {
            get {
                object obj = ResourceManager.GetObject("icon_CollectImage_上传", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_CollectImage_取消 {
            get {
                object obj = ResourceManager.GetObject("icon_CollectImage_取消", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_CollectImage_拍摄 {
            get {
                object obj = ResourceManager.GetObject("icon_CollectImage_拍摄", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_CollectImage_拍照 {
            get {
                object obj = ResourceManager.GetObject("icon_CollectImage_拍照", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_CollectImage_确定 {
            get {
                object obj = ResourceManager.GetObject("icon_CollectImage_确定", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_Gate {
            get {
                object obj = ResourceManager.GetObject("icon_Gate", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_IdCardReader {
            get {
                object obj = ResourceManager.GetObject("icon_IdCardReader", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_Printer {
            get {
                object obj = ResourceManager.GetObject("icon_Printer", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_batch_checkin {
            get {
                object obj = ResourceManager.GetObject("icon_batch_checkin", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_bind_rfid {
            get {
                object obj = ResourceManager.GetObject("icon_bind_rfid", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_bind_rfid_min {
            get {
                object obj = ResourceManager.GetObject("icon_bind_rfid_min", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_bindrfid {
            get {
                object obj = ResourceManager.GetObject("icon_bindrfid", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_boot_editcanvassize {
            get {
                object obj = ResourceManager.GetObject("icon_boot_editcanvassize", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_boot_editlayer {
            get {
                object obj = ResourceManager.GetObject("icon_boot_editlayer", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_boot_ikown {
            get {
                object obj = ResourceManager.GetObject("icon_boot_ikown", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_boot_save {
            get {
                object obj = ResourceManager.GetObject("icon_boot_save", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_boot_selecttemp {
            get {
                object obj = ResourceManager.GetObject("icon_boot_selecttemp", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_checkin {
            get {
                object obj = ResourceManager.GetObject("icon_checkin", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_checkin_cancel {
            get {
                object obj = ResourceManager.GetObject("icon_checkin_cancel", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_checkin_status_cancel {
            get {
                object obj = ResourceManager.GetObject("icon_checkin_status_cancel", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_checkin_status_foundmultiple {
            get {
                object obj = ResourceManager.GetObject("icon_checkin_status_foundmultiple", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_checkin_status_notallow {
            get {
                object obj = ResourceManager.GetObject("icon_checkin_status_notallow", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_checkin_status_repeat {
            get {
                object obj = ResourceManager.GetObject("icon_checkin_status_repeat", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_checkin_status_success {
            get {
                object obj = ResourceManager.GetObject("icon_checkin_status_success", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_clear {
            get {
                object obj = ResourceManager.GetObject("icon_clear", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_close {
            get {
                object obj = ResourceManager.GetObject("icon_close", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_close_14_14 {
            get {
                object obj = ResourceManager.GetObject("icon_close_14_14", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_close_20x20 {
            get {
                object obj = ResourceManager.GetObject("icon_close_20x20", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_copy {
            get {
                object obj = ResourceManager.GetObject("icon_copy", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_create {
            get {
                object obj = ResourceManager.GetObject("icon_create", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_create_white {
            get {
                object obj = ResourceManager.GetObject("icon_create_white", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_defaultavater {
            get {
                object obj = ResourceManager.GetObject("icon_defaultavater", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_delete {
            get {
                object obj = ResourceManager.GetObject("icon_delete", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_delete_checkinpoint {
            get {
                object obj = ResourceManager.GetObject("icon_delete_checkinpoint", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_delete_gray {
            get {
                object obj = ResourceManager.GetObject("icon_delete_gray", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_delete_white {
            get {
                object obj = ResourceManager.GetObject("icon_delete_white", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_download1 {
            get {
                object obj = ResourceManager.GetObject("icon_download1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_dropdown {
            get {
                object obj = ResourceManager.GetObject("icon_dropdown", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_dropdown_10x6 {
            get {
                object obj = ResourceManager.GetObject("icon_dropdown_10x6", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_edit {
            get {
                object obj = ResourceManager.GetObject("icon_edit", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_editBadgeTemplate {
            get {
                object obj = ResourceManager.GetObject("icon_editBadgeTemplate", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_edit_12x12 {
            get {
                object obj = ResourceManager.GetObject("icon_edit_12x12", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_emptybox {
            get {
                object obj = ResourceManager.GetObject("icon_emptybox", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_export_2 {
            get {
                object obj = ResourceManager.GetObject("icon_export_2", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_fold {
            get {
                object obj = ResourceManager.GetObject("icon_fold", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_goback {
            get {
                object obj = ResourceManager.GetObject("icon_goback", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_location_black {
            get {
                object obj = ResourceManager.GetObject("icon_location_black", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_login_user {
            get {
                object obj = ResourceManager.GetObject("icon_login_user", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_logo {
            get {
                object obj = ResourceManager.GetObject("icon_logo", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_logo_12x14 {
            get {
                object obj = ResourceManager.GetObject("icon_logo_12x14", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_max {
            get {
                object obj = ResourceManager.GetObject("icon_max", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_menu_access_black {
            get {
                object obj = ResourceManager.GetObject("icon_menu_access_black", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_menu_access_red {
            get {
                object obj = ResourceManager.GetObject("icon_menu_access_red", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_menu_badge_black {
            get {
                object obj = ResourceManager.GetObject("icon_menu_badge_black", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_menu_badge_red {
            get {
                object obj = ResourceManager.GetObject("icon_menu_badge_red", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_menu_checkin_black {
            get {
                object obj = ResourceManager.GetObject("icon_menu_checkin_black", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_menu_checkin_red {
            get {
                object obj = ResourceManager.GetObject("icon_menu_checkin_red", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_menu_data_black {
            get {
                object obj = ResourceManager.GetObject("icon_menu_data_black", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_menu_data_red {
            get {
                object obj = ResourceManager.GetObject("icon_menu_data_red", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_menu_exhibitor_black {
            get {
                object obj = ResourceManager.GetObject("icon_menu_exhibitor_black", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_menu_exhibitor_red {
            get {
                object obj = ResourceManager.GetObject("icon_menu_exhibitor_red", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_menu_record_black {
            get {
                object obj = ResourceManager.GetObject("icon_menu_record_black", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_menu_record_red {
            get {
                object obj = ResourceManager.GetObject("icon_menu_record_red", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_menu_screen_black {
            get {
                object obj = ResourceManager.GetObject("icon_menu_screen_black", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_menu_screen_red {
            get {
                object obj = ResourceManager.GetObject("icon_menu_screen_red", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_menu_statics_black {
            get {
                object obj = ResourceManager.GetObject("icon_menu_statics_black", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_menu_statics_red {
            get {
                object obj = ResourceManager.GetObject("icon_menu_statics_red", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_min {
            get {
                object obj = ResourceManager.GetObject("icon_min", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_net_error {
            get {
                object obj = ResourceManager.GetObject("icon_net_error", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_net_ok {
            get {
                object obj = ResourceManager.GetObject("icon_net_ok", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_normal {
            get {
                object obj = ResourceManager.GetObject("icon_normal", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_ok_green_80x80 {
            get {
                object obj = ResourceManager.GetObject("icon_ok_green_80x80", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_persons_green {
            get {
                object obj = ResourceManager.GetObject("icon_persons_green", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_print_badge {
            get {
                object obj = ResourceManager.GetObject("icon_print_badge", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_print_blue {
            get {
                object obj = ResourceManager.GetObject("icon_print_blue", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_print_certificate {
            get {
                object obj = ResourceManager.GetObject("icon_print_certificate", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_print_paused {
            get {
                object obj = ResourceManager.GetObject("icon_print_paused", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_print_rfid {
            get {
                object obj = ResourceManager.GetObject("icon_print_rfid", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_print_white {
            get {
                object obj = ResourceManager.GetObject("icon_print_white", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_printing_blue {
            get {
                object obj = ResourceManager.GetObject("icon_printing_blue", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_question {
            get {
                object obj = ResourceManager.GetObject("icon_question", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_receive_badge {
            get {
                object obj = ResourceManager.GetObject("icon_receive_badge", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_red_point {
            get {
                object obj = ResourceManager.GetObject("icon_red_point", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_refresh {
            get {
                object obj = ResourceManager.GetObject("icon_refresh", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_restore {
            get {
                object obj = ResourceManager.GetObject("icon_restore", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_rfid {
            get {
                object obj = ResourceManager.GetObject("icon_rfid", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_screen {
            get {
                object obj = ResourceManager.GetObject("icon_screen", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_search {
            get {
                object obj = ResourceManager.GetObject("icon_search", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_switch_bvent {
            get {
                object obj = ResourceManager.GetObject("icon_switch_bvent", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_switch_close {
            get {
                object obj = ResourceManager.GetObject("icon_switch_close", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_switch_open {
            get {
                object obj = ResourceManager.GetObject("icon_switch_open", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_system_setting {
            get {
                object obj = ResourceManager.GetObject("icon_system_setting", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_unfold {
            get {
                object obj = ResourceManager.GetObject("icon_unfold", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_view {
            get {
                object obj = ResourceManager.GetObject("icon_view", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_warn_yellow_14x14 {
            get {
                object obj = ResourceManager.GetObject("icon_warn_yellow_14x14", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_warn_yellow_24x24 {
            get {
                object obj = ResourceManager.GetObject("icon_warn_yellow_24x24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_账号互通 {
            get {
                object obj = ResourceManager.GetObject("icon_账号互通", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_预览 {
            get {
                object obj = ResourceManager.GetObject("icon_预览", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icon_默认头像 {
            get {
                object obj = ResourceManager.GetObject("icon_默认头像", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap loading {
            get {
                object obj = ResourceManager.GetObject("loading", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap 展开_2x {
            get {
                object obj = ResourceManager.GetObject("展开_2x", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
    }
}
