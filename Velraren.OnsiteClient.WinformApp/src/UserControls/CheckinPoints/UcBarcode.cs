/*
 * Shows one check-in point's account, password and a scannable code built from it. The constructor
 * stores the point and only Load reads it, so a null point throws when the control loads, not when
 * it is created.
 */
using Velraren.OnsiteClient.AppInfrastructure.Resource;
using Velraren.OnsiteClient.AppInfrastructure.Utilities;
using Velraren.OnsiteClient.Entity.Aggregates.CheckinPointAggregate;
using System;

namespace Velraren.OnsiteClient.WinformApp.UserControls.CheckinPoints
{
    /// <summary>
    /// 签到点账号: 账号、密码和扫码登录的二维码
    /// </summary>
    public partial class UcBarcode : BaseControls.UcBase
    {
        private readonly CheckinPoint _checkinPoint;

        public UcBarcode(CheckinPoint checkinPoint)
        {
            _checkinPoint = checkinPoint;
            InitializeComponent();
        }

        private void UcBarcode_Load(object sender, EventArgs e)
        {
            lblAccount.Text = ResourceVisitor.GetString("CheckinPointListView_Lable_Account", "账号") + "：" + _checkinPoint.Account;
            lblPassword.Text = ResourceVisitor.GetString("CheckinPointListView_Lable_Password", "密码") + "：" + _checkinPoint.Password;
            // The image is generated at the picture box's width, 160 pixels in the designer, and
            // Zoom mode fits it to the box.
            picQRCode.Image = BarcodeHelper.CreateCheckinPointCode(_checkinPoint, picQRCode.Width);
        }
    }
}
