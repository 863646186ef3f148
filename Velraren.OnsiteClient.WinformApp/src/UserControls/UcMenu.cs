/*
 * Builds and drives the left-hand menu from the item controls laid out by the designer.
 * ResetMenuItems is the entry point: it deselects every item and disposes the views they linked
 * to, then InitMenu wires each item's selection event. InitMenu also sets localized titles,
 * decides which items are visible from the event settings and the operator's role, and attaches a
 * newly built view to each item it keeps. When an item becomes selected, the menu raises
 * SelectedMenuChanged carrying that item, so the host can show the item's LinkControl. Fold and
 * unfold styling is passed on to the children, and IsMenuLinkControl tells the host whether a
 * given control is one of the menu's current views.
 */
using System;
using System.Windows.Forms;
using Velraren.OnsiteClient.AppInfrastructure;
using Velraren.OnsiteClient.BaseControls;
using Velraren.OnsiteClient.Views;
using Velraren.OnsiteClient.Views.EventArgs;
using Velraren.OnsiteClient.WinformApp.UserControls.Attendees;
using Velraren.OnsiteClient.WinformApp.UserControls.BadgeDesigner;
using Velraren.OnsiteClient.WinformApp.UserControls.CheckinPoints;
using Velraren.OnsiteClient.WinformApp.UserControls.ExternalScreen;
using Velraren.OnsiteClient.WinformApp.UserControls.Statistics;
using Velraren.OnsiteClient.WinformApp.Properties;
using Velraren.OnsiteClient.WinformApp.UserControls.Delivery;
using Velraren.OnsiteClient.AppInfrastructure.Resource;

namespace Velraren.OnsiteClient.WinformApp.UserControls
{
    /// <summary>
    /// 左侧菜单项
    /// </summary>
    public partial class UcMenu : UcBase, ISupportFoldControl
    {
        /// <summary>
        /// Only the designer layout is built here; every item's LinkControl is still null and no
        /// selection handler is attached until ResetMenuItems runs.
        /// </summary>
        public UcMenu()
        {
            InitializeComponent();

        }

        /// <summary>
        /// Menu content is not built on load; the owner must call ResetMenuItems to fill it.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

        }

        /// <summary>
        /// Rebuilds the menu for a role. With the defaults (not a clerk, empty checkpoint type)
        /// every management and report view is created. A clerk gets a single scan view chosen by
        /// checkPointType.
        /// </summary>
        public void ResetMenuItems(bool isClerk = false, string checkPointType = "")
        {
            // Clearing the selection first means InitMenu's later IsSelected = true leaves exactly
            // one item selected. On a first call no handler is attached yet; on later calls the
            // handler ignores deselection.
            foreach (Control control in flowLayoutPanel.Controls)
            {
                if (control is UcMenuItem)
                {
                    UcMenuItem ucMenuItem = (UcMenuItem)control;
                    ucMenuItem.IsSelected = false;
                    // Only UcBase views are disposed. This happens before InitMenu creates
                    // replacements, so each rebuild does not keep the previous round of views
                    // alive.
                    if (ucMenuItem.LinkControl is UcBase)
                    {
                        ((UcBase)ucMenuItem.LinkControl).Dispose();
                    }
                }

            }
            InitMenu(isClerk, checkPointType);
        }

        private void InitMenu(bool isClerk, string checkPointType = "")
        {
            foreach (Control control in flowLayoutPanel.Controls)
            {
                if (control is UcMenuItem)
                {
                    UcMenuItem ucMenuItem = (UcMenuItem)control;
                    // Removing before adding keeps exactly one subscription per item across
                    // repeated resets. Without the removal, each reset would add another handler
                    // and SelectedMenuChanged would fire once per subscription.
                    ucMenuItem.SelectStateChanged -= UcMenuItem_SelectStateChanged;
                    ucMenuItem.SelectStateChanged += UcMenuItem_SelectStateChanged;
                    // Each reset starts from every item shown, so what an earlier login hid does
                    // not carry over; the rules below hide what this role and event lack.
                    ucMenuItem.Visible = true;
                }
            }
            ucMenuItemStatistics.Title = ResourceVisitor.GetString("LeftMenu_Report", "统计报表");
            // These visibility rules apply to every role. The clerk branch below can only hide
            // more items, never show one again.
            ucMenuItemExhibitorCheckin.Visible = ClientRuntimes.Settings.IsExhibitionBvent;
            ucMenuItemStatisticsExhibitor.Visible = ClientRuntimes.Settings.IsExhibitionBvent;      
            ucMenuItemAccess.Visible = !ClientRuntimes.Settings.IsLightBvent;
            // The external screen item gets a fresh container in every role, and the clerk branch
            // never hides it, so staff operators keep it next to their scan view.
            ucMenuItemExternalScreen.LinkControl = new UcScreenTemplateContainer()
            {
                Dock = DockStyle.Fill,
                Margin = new Padding(0),
                Title = "我的扩展屏"
            };
            ucMenuItemExternalScreen.Title = ResourceVisitor.GetString("LeftMenu_ExtendedDisplay", "扩展屏");
            // Full menu: each entry gets its own list or container view, and attendee check-in is
            // selected by default at the end.
            if (!isClerk)
            {
                ucMenuItemBadgePrint.LinkControl = new UcCheckinPointBadgePrintList()
                {
                    Dock = DockStyle.Fill,
                    Margin = new Padding(0),
                    Title = ResourceVisitor.GetString("LeftMenu_BadgePrintControl", "预制证件")
                };
                ucMenuItemBadgePrint.Title = ResourceVisitor.GetString("LeftMenu_BadgePrintControl", "预制证件");
                ucMenuItemCheckin.LinkControl = new UcCheckinPointList()
                {
                    Dock = DockStyle.Fill,
                    Margin = new Padding(0),
                    Title = ResourceVisitor.GetString("LeftMenu_AttendeeCheckin", "现场签到")
                };
                ucMenuItemCheckin.Title = ResourceVisitor.GetString("LeftMenu_AttendeeCheckin", "现场签到");
                ucMenuItemAccess.LinkControl = new UcCheckinPointAccessList()
                {
                    Dock = DockStyle.Fill,
                    Margin = new Padding(0),
                    Title = ResourceVisitor.GetString("LeftMenu_AccessControl", "门禁管理")
                };
                ucMenuItemAccess.Title = ResourceVisitor.GetString("LeftMenu_AccessControl", "门禁管理");
                ucMenuItemExhibitorCheckin.LinkControl = new UcCheckinPointExhibitorList()
                {
                    Dock = DockStyle.Fill,
                    Margin = new Padding(0),
                    Title = ResourceVisitor.GetString("LeftMenu_ExhibitorCheckin", "展商签到")
                };
                ucMenuItemExhibitorCheckin.Title = ResourceVisitor.GetString("LeftMenu_ExhibitorCheckin", "展商签到");
                // Both branches build the same "attendee" statistics container and differ only in
                // titles. For example, an exhibition event labels the entry with the visitor
                // string ("观众") instead of the attendee one ("参会人").
                if (ClientRuntimes.Settings.IsExhibitionBvent)
                {
                    ucMenuItemAttendeeStatistics.Title = ResourceVisitor.GetString("LeftMenu_Report_Visitor", "观众");
                    ucMenuItemAttendeeStatistics.LinkControl = new UcStatisticsContainer("attendee")
                    {
                        Dock = DockStyle.Fill,
                        Margin = new Padding(0),
                        Title = ResourceVisitor.GetString("ReportView_Visitor_Title", "观众现场统计")
                    };
                }
                else
                {
                    ucMenuItemAttendeeStatistics.Title = ResourceVisitor.GetString("LeftMenu_Report_Attendee", "参会人");
                    ucMenuItemAttendeeStatistics.LinkControl = new UcStatisticsContainer("attendee")
                    {
                        Dock = DockStyle.Fill,
                        Margin = new Padding(0),
                        Title = ResourceVisitor.GetString("ReportView_Attendee_Title", "参会人现场统计")
                    };
                }
                // The exhibitor statistics view is built even when the item is hidden by the
                // exhibition setting above.
                ucMenuItemStatisticsExhibitor.LinkControl = new UcStatisticsContainer("exhibitor")
                {
                    Dock = DockStyle.Fill,
                    Margin = new Padding(0),
                    Title = ResourceVisitor.GetString("ReportView_Exhibitor_Title", "展商现场统计")
                };
                ucMenuItemStatisticsExhibitor.Title = ResourceVisitor.GetString("LeftMenu_Report_Exhibitor", "展商");
                ucMenuItemAttendee.LinkControl = new UcAttendeeList()
                {
                    Dock = DockStyle.Fill,
                    Margin = new Padding(0),
                    Title = ResourceVisitor.GetString("LeftMenu_DataManagement", "数据管理")
                };
                ucMenuItemAttendee.Title = ResourceVisitor.GetString("LeftMenu_DataManagement", "数据管理");
                ucMenuItemDesign.LinkControl = new UcBadgeTemplateContainer()
                {
                    Dock = DockStyle.Fill,
                    Margin = new Padding(0),
                    Title = ResourceVisitor.GetString("LeftMenu_BadgeTemplate", "胸卡模板")
                };
                ucMenuItemDesign.Title = ResourceVisitor.GetString("LeftMenu_BadgeTemplate", "胸卡模板");
                ucMenuItemRecord.LinkControl = new UcRecordsContainer()
                {
                    Dock = DockStyle.Fill,
                    Margin = new Padding(0),
                    Title = ResourceVisitor.GetString("LeftMenu_DataRecord", "数据记录")
                };
                ucMenuItemRecord.Title = ResourceVisitor.GetString("LeftMenu_DataRecord", "数据记录");
                // Selection comes last, after every LinkControl is assigned. If selecting raises
                // SelectStateChanged, the handler then reports an item whose view already exists.
                ucMenuItemCheckin.IsSelected = true;
            }
            else
            {
                // Clerks never see reports, badge templates, records or data management; only the
                // checkpoint entry chosen below stays.
                ucMenuItemStatistics.Visible = false;
                ucMenuItemAttendeeStatistics.Visible = false;
                ucMenuItemStatisticsExhibitor.Visible = false;
                ucMenuItemDesign.Visible = false;
                ucMenuItemRecord.Visible = false;
                ucMenuItemAttendee.Visible = false;
                // Exact, case-sensitive match on the type string. Any other value, including the
                // empty default or "access" in lower case, falls through to attendee check-in.
                switch (checkPointType)
                {
                    // Access checkpoints keep only the access item, now linked to a scan view
                    // instead of the access list.
                    case "Access":
                        ucMenuItemCheckin.Visible = false;
                        ucMenuItemExhibitorCheckin.Visible = false;
                        ucMenuItemBadgePrint.Visible = false;
                        ucMenuItemAccess.LinkControl = new UcScanViewContainer()
                        {
                            Dock = DockStyle.Fill,
                            Margin = new Padding(0),
                            Title = ResourceVisitor.GetString("LeftMenu_AccessControl", "门禁管理")
                        };
                        ucMenuItemAccess.Title = ResourceVisitor.GetString("LeftMenu_AccessControl", "门禁管理");
                        ucMenuItemAccess.IsSelected = true;
                        break;
                    // An "Organization" checkpoint maps to the exhibitor check-in item, which gets
                    // the scan view.
                    case "Organization":
                        ucMenuItemCheckin.Visible = false;
                        ucMenuItemAccess.Visible = false;
                        ucMenuItemBadgePrint.Visible = false;
                        ucMenuItemExhibitorCheckin.LinkControl = new UcScanViewContainer()
                        {
                            Dock = DockStyle.Fill,
                            Margin = new Padding(0),
                            Title = ResourceVisitor.GetString("LeftMenu_ExhibitorCheckin", "展商签到")
                        };
                        ucMenuItemExhibitorCheckin.Title = ResourceVisitor.GetString("LeftMenu_ExhibitorCheckin", "展商签到");
                        ucMenuItemExhibitorCheckin.IsSelected = true;
                        break;
                    // Badge print checkpoints reuse the badge print item for their scan view.
                    case "BadgePrint":
                        ucMenuItemCheckin.Visible = false;
                        ucMenuItemAccess.Visible = false;
                        ucMenuItemExhibitorCheckin.Visible = false;
                        ucMenuItemBadgePrint.LinkControl = new UcScanViewContainer()
                        {
                            Dock = DockStyle.Fill,
                            Margin = new Padding(0),
                            Title = ResourceVisitor.GetString("LeftMenu_BadgePrintControl", "预制证件")
                        };
                        ucMenuItemBadgePrint.Title = ResourceVisitor.GetString("LeftMenu_BadgePrintControl", "预制证件");
                        ucMenuItemBadgePrint.IsSelected = true;
                        break;
                    // Attendee check-in is the fallback scan view for any unrecognized checkpoint
                    // type.
                    default:
                        ucMenuItemAccess.Visible = false;
                        ucMenuItemExhibitorCheckin.Visible = false;
                        ucMenuItemBadgePrint.Visible = false;
                        ucMenuItemCheckin.LinkControl = new UcScanViewContainer()
                        {
                            Dock = DockStyle.Fill,
                            Margin = new Padding(0),
                            Title = ResourceVisitor.GetString("LeftMenu_AttendeeCheckin", "现场签到")
                        };
                        ucMenuItemCheckin.Title = ResourceVisitor.GetString("LeftMenu_AttendeeCheckin", "现场签到");
                        ucMenuItemCheckin.IsSelected = true;
                        break;
                }
            }
        }



        /// <summary>
        /// Fold state is forwarded only to direct children of flowLayoutPanel that implement
        /// ISupportFoldControl; other children are left as they are.
        /// </summary>
        public void ShowFoldStyle()
        {
            foreach (Control control in flowLayoutPanel.Controls)
            {
                if (control is ISupportFoldControl)
                {
                    ((ISupportFoldControl)control).ShowFoldStyle();
                }
            }

        }

        /// <summary>
        /// Mirror of ShowFoldStyle, forwarding the unfolded style to the same children.
        /// </summary>
        public void ShowUnfoldStyle()
        {
            foreach (Control control in flowLayoutPanel.Controls)
            {
                if (control is ISupportFoldControl)
                {
                    ((ISupportFoldControl)control).ShowUnfoldStyle();
                }
            }

        }

        public bool IsMenuLinkControl(Control control)
        {
            // This early return is needed because items whose LinkControl is still null, as before
            // ResetMenuItems, would otherwise match a null argument.
            if (control == null)
            {
                return false;
            }
            foreach (Control itemControl in flowLayoutPanel.Controls)
            {
                if (itemControl is UcMenuItem)
                {
                    UcMenuItem ucMenuItem = itemControl as UcMenuItem;
                    // Control does not overload ==, so this is an identity check: a separately
                    // built view of the same type does not count.
                    if (ucMenuItem.LinkControl == control)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Raised once per item that becomes selected; the args carry the item, whose LinkControl
        /// is the view to display.
        /// </summary>
        public event EventHandler<SelectedMenuChangedEventArgs> SelectedMenuChanged;

        /// <summary>
        /// Public and virtual, so a subclass or the host can raise the notification directly.
        /// </summary>
        public virtual void OnSelectedMenuChanged(SelectedMenuChangedEventArgs args)
        {
            SelectedMenuChanged?.Invoke(this, args);
        }

        private void UcMenuItem_SelectStateChanged(object sender, SelectStateChangedEventArgs e)
        {
            // Deselection is not reported; in a shared select group, every change surfaces as the
            // selection of some other item.
            if (e.Selected == true)
            {
                UcMenuItem ucMenuItem = sender as UcMenuItem;
                if (ucMenuItem != null)
                {
                    // Each time the badge template item is selected it gets a new container,
                    // titled with the badge design string instead of the menu's own title. As a
                    // result, the view passed on is never the one from a previous visit.
                    if (ucMenuItem.LinkControl is UcBadgeTemplateContainer)
                    {
                        ucMenuItem.LinkControl = new UcBadgeTemplateContainer()
                        {
                            Dock = DockStyle.Fill,
                            Margin = new Padding(0),
                            Title = ResourceVisitor.GetString("Badge_Design_Management", "胸卡制作")
                        };
                    }
                    OnSelectedMenuChanged(new SelectedMenuChangedEventArgs(ucMenuItem));
                }
            }
        }

    }
}
