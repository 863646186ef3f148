/*
 * A UcCheckinPointAccessList whose CheckinPointType always reads "Organization"; assigned values
 * still reach the base property but never change what this getter returns.
 */
namespace Velraren.OnsiteClient.WinformApp.UserControls.CheckinPoints
{
    /// <summary>
    /// 展商签到: 与门禁列表相同, 只列单位(Organization)签到点
    /// </summary>
    public class UcCheckinPointExhibitorList : UcCheckinPointAccessList
    {
        public override string CheckinPointType
        {
            get { return "Organization"; }
            set
            {
                base.CheckinPointType = value;
            }
        }
    }
}
