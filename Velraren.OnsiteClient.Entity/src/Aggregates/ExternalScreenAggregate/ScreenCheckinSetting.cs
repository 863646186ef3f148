using Velraren.OnsiteClient.Entity.Attributes;

namespace Velraren.OnsiteClient.Entity.Aggregates.ExternalScreenAggregate
{
    public class ScreenCheckinSetting : BaseBventEntity
    {
        public ScreenCheckinSetting() { }

        [Index()]
        public string ScreenTemplateId { get; set; }


        /// <summary>
        /// 开启自助机签到
        /// </summary>
        public bool OpenSelfCheckIn { get; set; }

        /// <summary>
        /// 打开扫码签到
        /// </summary>
        public bool OpenScanCheckIn { get; set; }

        /// <summary>
        /// 来宾签到后的签到点
        /// </summary>
        public string CheckinPointIdOfAttendee { get; set; }

        /// <summary>
        /// 展商签到后的签到点
        /// </summary>
        public string CheckinPointIdOfExhibitor { get; set; }

        /// <summary>
        /// 需要展商先签到
        /// </summary>
        public bool OrgMustCheckedIn { get; set; }

        /// <summary>
        /// 开启人脸识别
        /// </summary>
        public bool FaceIdentify { get; set; }

        /// <summary>
        /// 等待人脸提示文本
        /// </summary>
        public string WaitFaceIdentifyMessage { get; set; } = "露个脸呗";

        /// <summary>
        /// 正在识别人脸文本
        /// </summary>
        public string FaceIdentifyingMessage { get; set; } = "人脸识别中...";

        /// <summary>
        /// 识别失败次数过多时
        /// </summary>
        public string FaceIdentifyTooManyFailedMessage { get; set; } = "请联系会务组或稍后重试";

        /// <summary>
        /// 签到成功文本
        /// </summary>
        public string CheckinSucceedMessage { get; set; } = "签到成功";

        /// <summary>
        /// 签到成功后操作提示
        /// </summary>
        public string AfterCheckinSucceedOperatingMessage { get; set; } = "业务处理中，请耐心等待";

        /// <summary>
        /// 重复签到文本
        /// </summary>
        public string CheckinRepeatMessage { get; set; } = "重复签到";

        /// <summary>
        /// 无匹配用户文本
        /// </summary>
        public string CheckinNotFoundMessage { get; set; } = "无匹配用户";

        /// <summary>
        /// 无用签到点签到权限文本
        /// </summary>
        public string CheckinNotAllowMessage { get; set; } = "无该签到点签到权限";

        /// <summary>
        /// 扫码签到-找到多个候选人
        /// </summary>
        public string CheckinFoundMultipleMessage { get; set; } = "找到多个候选人信息，请提供更多凭证";

        /// <summary>
        /// 提示：需要提供个人信息
        /// </summary>
        public string CheckinNeedPersonalCredentialsMessage { get; set; } = "请提供相关个人证件信息";

        /// <summary>
        /// 打印机没纸
        /// </summary>
        public string PrinterOutOfPaperMessage { get; set; } = "打印机没有纸，请联系会务组";

        /// <summary>
        /// 超过限制次数
        /// </summary>
        public string ExceededTimesMessage { get; set; } = "您已超过签到次数限制";

        /// <summary>
        /// 需要先签出才能再次签入
        /// </summary>
        public string CheckinLimitMessage { get; set; } = "您需要先签出才能再次签入";

        /// <summary>
        /// 需要先签入才能再次签出
        /// </summary>
        public string CheckoutLimitMessage { get; set; } = "您需要先签入才能再次签出";

        /// <summary>
        /// 电子票错误
        /// </summary>
        public string EticketErrorMessage { get; set; } = "电子票二维码验证失败";

        /// <summary>
        /// 电子票超时
        /// </summary>
        public string EticketTimeOutMessage { get; set; } = "电子票二维码已过期";

        /// <summary>
        /// 电子票/证件已作废
        /// </summary>
        public string VercodeInvalidatedMessage { get; set; } = "您的证件已作废";

        /// <summary>
        /// 电子票/证件未找到
        /// </summary>
        public string NotFoundVercodeMessage { get; set; } = "未找到证件";

        /// <summary>
        /// 购票订单为待支付
        /// </summary>
        public string OrderUnpaidMessage { get; set; } = "您的门票订单未支付";


        /// <summary>
        /// 人脸识别（签到）成功后等待再次识别的时间（秒）
        /// </summary>
        public double FaceCheckinSucceedWaitSeconds { get; set; } = 2.5;



        /// <summary>
        /// 人脸识别置信度阀值  取值0-100
        /// </summary>
        [Ignore]
        public int FaceIdentifyConfidence { get; set; } = 60;


        /// <summary>
        /// 人脸识别(签到）失败后等待再次识别的时间（秒）
        /// </summary>
        public double FaceCheckinFailedWaitSeconds { get; set; } = 2.5;


        /// <summary>
        /// 每次签到最大连续失败多少后提示“请联系会务组或稍后重试”
        /// 
        /// 人脸识别(签到) 失败次数累计重置 每日七点
        /// </summary>
        public int FaceIdentifyMaxFailedCount { get; set; } = 5;



        /// <summary>
        /// 签到成功/失败，大屏上的信息等待多久后返回至识别界面（秒）
        /// </summary>
        public double CheckinSucceedWaitGobackSeconds { get; set; } = 8.0;


        /// <summary>
        /// 自签到信息
        /// </summary>
        public string SelfCheckInMessage { get; set; } = "请输入手机号或者签到码完成签到";


    }
}
