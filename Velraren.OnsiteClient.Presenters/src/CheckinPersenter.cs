/*
 * Drives the check-in screen: it turns raw scan or search input into scan records and sends them
 * to the delivery model for check-in, search or offline check-in, and it also loads check-in
 * points, events and attendees. SearchCheckinAsync runs the input through three steps in a fixed
 * order before building the record. The first step verifies a dynamic e-ticket signature and
 * unwraps it; the second swaps an "AcCode" verification code for the stored check-in code; the
 * third pulls the "code" query value out of a URL. Event, device and clerk details are read from
 * the shared Settings and WorkStationInfo state, and the active check-in point and direction come
 * from the view. The gate and quick-search paths build their records straight from the input and
 * skip these steps.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Velraren.OnsiteClient.Entity.Aggregates;
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.BventAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.CheckinPointAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.ExhibitorAggregate;
using Velraren.OnsiteClient.Model.Interfaces;
using Velraren.OnsiteClient.Views;
using Velraren.OnsiteClient.Presenters;
using Velraren.OnsiteClient.AppInfrastructure.Utilities;
using Velraren.OnsiteClient.AppInfrastructure.Extensions;
using static Velraren.OnsiteClient.AppInfrastructure.ClientRuntimes;
using Velraren.OnsiteClient.Infrastructure.Extensions;
using Velraren.OnsiteClient.Entity;
using Newtonsoft.Json.Linq;
using System;
using Velraren.OnsiteClient.AppInfrastructure;
using Velraren.OnsiteClient.FaceIdentify;

namespace Velraren.OnsiteClient.Presenters
{
    public class CheckinPersenter : AbstractPresenterBase<CheckinPoint>
    {
        protected IScanView CheckinView { get; }
        protected ICheckinPointModel CheckinPointModel { get; }
        protected IDeliveryModel DeliveryModel { get; }
        protected IBventModel BventModel { get; }
        protected IPrintModel PrintModel { get; }
        protected IAttendeeModel AttendeeModel { get; }

        /// <summary>
        /// Left unset until DoInitView's second await completes. It then holds the fields the
        /// delivery model returns for quick-search display of the loaded point's event.
        /// </summary>
        public List<BventField> CheckinFieldSettings { get; set; }

        // Controller
        public CheckinPersenter(IScanView checkinView) : base(checkinView, ModelContainer.GetComponent<IDeliveryModel>())
        {
            CheckinView = checkinView;
            // The base class was given the IDeliveryModel component, so CurrentModel already is
            // that instance and the cast only gives it a typed handle.
            DeliveryModel = (IDeliveryModel)CurrentModel;
            CheckinPointModel = ModelContainer.GetComponent<ICheckinPointModel>();
            BventModel = ModelContainer.GetComponent<IBventModel>();
            PrintModel = ModelContainer.GetComponent<IPrintModel>();
            AttendeeModel = ModelContainer.GetComponent<IAttendeeModel>();
        }
        protected override async void DoInitView(params string[] args)
        {
            // args[0] is the id used to load the point's detail. The second call reads BventId
            // from this result, so the two awaits must stay in this order.
            CheckinView.DataContext = await ((ICheckinPointModel)DeliveryModel).GetDetailAsync(args[0]);
            CheckinFieldSettings = await DeliveryModel.GetQuickSearchShowFieldsAsync(CheckinView.DataContext.BventId, CheckinView.DataContext);
        }
        /// <summary>
        /// 使用缓存数据的报名记录验证签到
        /// </summary>
        /// <param name="inputType"></param>
        /// <returns></returns>
        public async Task<SearchCheckinResult> SearchCheckinAsync(string inputType)
        {
            // Null input becomes an empty string, so the blank check below returns "InvalidInput"
            // rather than throwing.
            string input = ProcessCheckinInput(CheckinView.CheckinInput);
            if (!input.IsNullOrWhiteSpace())
            {
                // On a failed check the result still gets one-element Attendee and Exhibitor lists
                // and an empty CheckinRecord. Callers can index into them without null checks, and
                // CheckinMatchStatus carries the reason.
                if (!CheckEticket(ref input, out string message))
                {
                    return new SearchCheckinResult()
                    {
                        CheckinMatchStatus = message,
                        SearchResult = new List<Attendee>() { new Attendee() },
                        CheckinResult = new CheckinRecord(),
                        SearchResultOfOrganization = new List<Exhibitor>() { new Exhibitor() }
                    };
                }

                // This runs after the e-ticket step, so it sees the user code that step unwrapped.
                // A plain "AcCode" scan passes the first step unchanged.
                if (!CheckVerCode(ref input, out message))
                {
                    return new SearchCheckinResult()
                    {
                        CheckinMatchStatus = message,
                        SearchResult = new List<Attendee>() { new Attendee() },
                        CheckinResult = new CheckinRecord(),
                        SearchResultOfOrganization = new List<Exhibitor>() { new Exhibitor() }
                    };
                }

                // The return value is ignored. If the input is an http URL carrying a non-blank
                // "code" query value, only that value continues; any other input passes through as
                // it is.
                CheckExtendUrl(ref input, out message);

                // The limit is checked after unwrapping. A long ticket URL can therefore pass if
                // its extracted code is 280 characters or fewer.
                if (input.Length > 280)
                {
                    throw new Exception("输入长度不能超过280");
                }

                bool isClerk = Settings.CurrentLoginUser.IsClerk;
                var scanRecord = new ScanRecord()
                {
                    BventId = Settings.SelectedBventId,
                    CheckinPointId = CheckinView.ActivedCheckinPoint.Id,
                    Direction = CheckinView.Direction,
                    InputType = inputType,
                    FromType = "pc",
                    DeviceId = WorkStationInfo.Current.ClientId,
                    DeviceName = WorkStationInfo.Current.ComputerName,
                    ScanCode = input.Trim(),
                    ScanTime = DateTime.Now,
                    ClerkName = isClerk ? Settings.CurrentClerkUser.Name : Settings.CurrentLoginUser.LoginUserName,
                    ClerkMobile = isClerk ? Settings.CurrentClerkUser.Mobile : "",
                    ClerkCompany = isClerk ? Settings.CurrentClerkUser.Company : "",
                    SearchOnly = CheckinView.ActivedCheckinPoint.UseBatchCheckin
                };

                return await DeliveryModel.SearchCheckinAsync(scanRecord);
            }

            return new SearchCheckinResult { CheckinMatchStatus = "InvalidInput" };
        }

        /// <summary>
        /// 离线报名记录签到
        /// </summary>
        /// <param name="inputType"></param>
        /// <returns></returns>
        public async Task<SearchCheckinResult> OffLineCheckinAsync(string inputType)
        {
            string input = ProcessCheckinInput(CheckinView.CheckinInput);
            if (!input.IsNullOrWhiteSpace())
            {
                // The event validates the code and may rewrite it through the ref parameter. Any
                // failure throws instead of returning a status, unlike the online path.
                if (!Settings.SelectedBvent.IsValidCheckInCode(ref input))
                {
                    throw new Exception("签到码校验失败，请使用正确的签到码");
                }
                var scanRecord = new OffLineScanRecord
                {
                    CheckinPointId = CheckinView.ActivedCheckinPoint.Id,
                    DeviceCode = Settings.ClientId,
                    ScanDate = DateTime.Now.ToString("yyyy-MM-dd"),
                    ScanCode = input.Trim(),
                    ScanTime = DateTime.Now,
                    Direction = CheckinView.Direction,
                    DeviceName = WorkStationInfo.Current.ComputerName,
                    FromType = "pc",
                    NeedUpload = true,
                    BventId = Settings.SelectedBventId
                };

                return await DeliveryModel.OffLineCheckInAsync(scanRecord);
            }

            return new SearchCheckinResult { CheckinMatchStatus = "InvalidInput" };
        }

        private bool CheckEticket(ref string input, out string message)
        {
            message = "";
            // Only events whose ticket type is "Dynamic" are checked. For all others, and for
            // input that does not match EticketRegex, the input passes on unchanged.
            if (Settings.SelectedBvent.EtticketType != "Dynamic")
            {
                return true;
            }

            Match matchValue = Infrastructure.Regexs.EticketRegex.Match(input);
            if (!matchValue.Success)
            {
                return true;
            }
            try
            {
                // The split is on "?u=", "&ts=" and "&s=". For example, "x?u=ABC&ts=5000&s=ff"
                // gives ["x","ABC","5000","ff"], so the input becomes "ABC", with ts "5000" and
                // signature "ff". A match with fewer parts throws IndexOutOfRange, which the catch
                // turns into "EticketError".
                string[] values = matchValue.Value.Split(new string[] { "?u=", "&ts=", "&s=" }, StringSplitOptions.None);
                input = values[1];
                string ts = values[2];
                string sign = values[3];

                // ts is read as Unix milliseconds in UTC and turned into local time as the expiry.
                // In the example, 5000 gives 5 seconds after the epoch, which is already past, so
                // the result is "EticketTimeOut".
                DateTime start = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
                start = start.AddMilliseconds(Convert.ToInt64(ts));
                var timeout = start.ToLocalTime();

                if (DateTime.Now > timeout)
                {
                    message = "EticketTimeOut";
                    return false;
                }

                // The object holds the user code, the raw ts string and the event's secret key.
                // Sign orders them by name, so changing these keys changes the signed string.
                var codeInfo = new JObject();
                codeInfo.Add("u", input);
                codeInfo.Add("ts", ts);
                codeInfo.Add("secret", Settings.SelectedBvent.EtticketSecretKey);

                // The signature comparison is exact and case-sensitive. If the hash extension's
                // output case differs from the ticket's, the check fails.
                var signCode = Sign(codeInfo, (int)Settings.SelectedBvent.EtticketAlgorithm);

                if (signCode != sign)
                {
                    message = "EticketError";
                    return false;
                }
            }
            catch (Exception e)
            {
                // A non-numeric ts, a missing part or a signing failure all end here and are
                // reported as "EticketError".
                Infrastructure.Logger.Error<CheckinPersenter>(nameof(CheckEticket), e);
                message = "EticketError";
                return false;
            }
            return true;
        }

        private bool CheckVerCode(ref string input, out string message)
        {
            message = "";
            // "AcCode" is 6 characters, so the length of 38 leaves a 32-character certification
            // number. Any other input passes on untouched with a true result.
            if (input.StartsWith("AcCode") && input.Length == 38)
            {
                try
                {
                    // Replace removes every occurrence of "AcCode", not just the prefix.
                    string certificationNo = input.Replace("AcCode", "");

                    // This blocks on the async lookup until it finishes, because the method has to
                    // return through ref and out parameters.
                    PrintRecordDetail printRecord = this.PrintModel.GetPrintRecordDetialByCertificationNoAsync(certificationNo).ConfigureAwait(false).GetAwaiter().GetResult();
                    if (printRecord == null)
                    {
                        message = "NotFoundVercode";
                        return false;
                    }
                    if (!printRecord.ActiveStatus)
                    {
                        message = "VercodeInvalidated";
                        return false;
                    }

                    // On success the scanned verification code is replaced by the record's
                    // check-in code, and that code is what gets checked in.
                    input = printRecord.CheckinCode;
                    return true;
                }
                catch (Exception e)
                {
                    Infrastructure.Logger.Error<CheckinPersenter>(nameof(CheckVerCode), e);
                    message = "NotFoundVercode";
                    return false;
                }
            }

            return true;
        }

        private bool CheckExtendUrl(ref string input, out string message)
        {
            message = "";
            // Only input that starts with "http" and parses as an absolute URI is considered.
            // Relative or malformed URLs return false and leave the input as it is.
            if (string.IsNullOrWhiteSpace(input) || !input.StartsWith("http"))
            {
                return false;
            }

            if (Uri.TryCreate(input, UriKind.Absolute, out Uri uri))
            {
                var queryParamers = HttpHelper.GetQueryParametersFromUrl(uri);
                if (queryParamers != null && queryParamers.ContainsKey("code"))
                {
                    var code = queryParamers["code"];
                    if (!string.IsNullOrWhiteSpace(code))
                    {
                        input = code;
                        return true;
                    }
                }
            }

            return false;
        }

        public string Sign(JObject codeInfo, int algorithm)
        {
            // Values are joined in ordinal order of property name with no separator. For the
            // e-ticket object the order is secret, ts, u, so secret "K", ts "5000" and u "ABC"
            // give "K5000ABC".
            var value = codeInfo.Properties().OrderBy(x => x.Name).Select(x => x.Value);
            string sourceValue = string.Join(string.Empty, value);
            // Only algorithm 1 selects MD5. Every other value, including 0, falls through to
            // SHA-256.
            if (algorithm == 1)
            {
                return sourceValue.ToMd5();
            }
            else
            {
                return sourceValue.ToSHA256();
            }
        }

        /// <summary>
        /// 访问通道准备用到的验证方法 在CheckinPresenter中简化而来
        /// </summary>
        /// <param name="bventId"></param>
        /// <param name="checkinPointId"></param>
        /// <param name="input"></param>
        /// <param name="direction"></param>
        /// <param name="inputType"></param>
        /// <param name="searchOnly"></param>
        /// <returns></returns>
        public async Task<SearchCheckinResult> GateCheckinAsync(string bventId, string checkinPointId, string input, string direction, string inputType, bool searchOnly)
        {
            // Unlike SearchCheckinAsync, this path runs no e-ticket, verification-code or URL
            // unwrapping and no length limit. The event, point, direction and search flag come
            // from the parameters, not from Settings or the view, and the clerk fields are blank.
            input = ProcessCheckinInput(input);
            if (!string.IsNullOrWhiteSpace(input))
            {
                var scanRecord = new ScanRecord()
                {
                    BventId = bventId,
                    CheckinPointId = checkinPointId,
                    Direction = direction,
                    InputType = inputType,
                    FromType = "pc",
                    DeviceId = WorkStationInfo.Current.ClientId,
                    DeviceName = WorkStationInfo.Current.ComputerName,
                    ScanCode = input.Trim(),
                    ScanTime = DateTime.Now,
                    ClerkName = "",
                    ClerkMobile = "",
                    ClerkCompany = "",
                    SearchOnly = searchOnly
                };

                return await DeliveryModel.SearchCheckinAsync(scanRecord);
            }

            return new SearchCheckinResult { CheckinMatchStatus = "InvalidInput" };
        }

        /// <summary>
        /// 快捷搜索用到的验证方法
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public async Task<SearchCheckinResult> QuickSearchAsync(string input)
        {
            input = ProcessCheckinInput(input);
            if (!string.IsNullOrWhiteSpace(input))
            {
                // SearchOnly is always true here, so a quick search never checks anyone in. A
                // chosen result is checked in later through SingleCheckinAsync or
                // SingleOrganizationCheckinAsync.
                var scanRecord = new ScanRecord()
                {
                    BventId = Settings.SelectedBventId,
                    CheckinPointId = CheckinView.ActivedCheckinPoint.Id,
                    Direction = CheckinView.Direction,
                    InputType = "搜索",
                    FromType = "pc",
                    DeviceId = Settings.ClientId,
                    DeviceName = WorkStationInfo.Current.ComputerName,
                    ScanCode = input.Trim(),
                    ScanTime = DateTime.Now,
                    SearchOnly = true
                };
                // The local quick search passes false as the second argument.
                // QuickSearchOnlineAsync passes true with a record the caller builds.
                return await this.DeliveryModel.CheckinQuickSearchAsync(scanRecord, false);
            }

            return new SearchCheckinResult { CheckinMatchStatus = "InvalidInput" };
        }

        public async Task<SearchCheckinResult> QuickSearchOnlineAsync(ScanRecord scacnRecord)
        {
            return await this.DeliveryModel.CheckinQuickSearchAsync(scacnRecord, true);
        }

        private string ProcessCheckinInput(string input)
        {
            // Only null is normalised. The value is not trimmed here; callers trim when they fill
            // ScanCode.
            return input ?? "";
        }

        /// <summary>
        /// 人工签到
        /// </summary>
        /// <param name="attendee"></param>
        /// <param name="scanRecordId"></param>
        /// <returns></returns>
        public async Task<CheckinResult> SingleCheckinAsync(Attendee attendee, string scanRecordId)
        {
            bool isClerk = Settings.CurrentLoginUser.IsClerk;
            // scanRecordId links the manual check-in back to the search scan that found the
            // attendee. Clerk details follow the same rule as SearchCheckinAsync.
            var command = new SingleCheckinCommand
            {
                CheckinPointId = CheckinView.ActivedCheckinPoint.Id,
                AttendeeId = attendee.AttendeeId,
                ScanRecordId = scanRecordId,
                Direction = CheckinView.Direction,

                ClerkName = isClerk ? Settings.CurrentClerkUser.Name : Settings.CurrentLoginUser.LoginUserName,
                ClerkMobole = isClerk ? Settings.CurrentClerkUser.Mobile : "",
                ClerkCompany = isClerk ? Settings.CurrentClerkUser.Company : "",
                InputType = "搜索",
                DeviceId = Settings.ClientId,
                DeviceName = WorkStationInfo.Current.ComputerName
            };

            return await DeliveryModel.SingleCheckinAsync(command);
        }
        /// <summary>
        /// 单位人工签到
        /// </summary>
        /// <param name="exhibitor"></param>
        /// <param name="scanRecord"></param>
        /// <returns></returns>
        public async Task<CheckinResult> SingleOrganizationCheckinAsync(Exhibitor exhibitor, ScanRecord scanRecord)
        {
            bool isClerk = Settings.CurrentLoginUser.IsClerk;
            // This sets OrganizationId instead of AttendeeId. It takes the scan record's Id and
            // its check-in name and phone, so the whole ScanRecord from the search is needed, not
            // just an id.
            var command = new SingleCheckinCommand
            {
                CheckinPointId = CheckinView.ActivedCheckinPoint.Id,
                OrganizationId = exhibitor.Id,
                ScanRecordId = scanRecord.Id,
                Direction = CheckinView.Direction,

                ClerkName = isClerk ? Settings.CurrentClerkUser.Name : Settings.CurrentLoginUser.LoginUserName,
                ClerkMobole = isClerk ? Settings.CurrentClerkUser.Mobile : "",
                ClerkCompany = isClerk ? Settings.CurrentClerkUser.Company : "",
                InputType = "搜索",
                DeviceId = Settings.ClientId,
                DeviceName = WorkStationInfo.Current.ComputerName,

                CheckinName = scanRecord.CheckinName,
                CheckinPhone = scanRecord.CheckinPhone
            }; return await DeliveryModel.SingleCheckinAsync(command);
        }
        /// <summary>
        /// 获取通道列表
        /// </summary>
        /// <param name="isClerk"></param>
        /// <param name="checkinPoint"></param>
        /// <returns></returns>
        public async Task<List<CheckinPoint>> GetCheckinList(bool isClerk, CheckinPoint checkinPoint)
        {
            PaginatedItemsBody<CheckinPoint> checkinPoints;
            var bventId = Settings.SelectedBventId;
            string type = "";
            // The type filter is only applied for these three point types. Any other type sends an
            // empty filter.
            if (new string[] { "Organization", "Access", "BadgePrint" }.Contains(checkinPoint.Type))
            {
                type = checkinPoint.Type;
            }
            if (!isClerk)
            {
                // Page 1 with a page size of int.MaxValue asks for every enabled point in one
                // page.
                checkinPoints = await CheckinPointModel.GetPaginatedCheckinPointsAsync(1, int.MaxValue,
                bventId, type, "Enable", "", "");
            }
            else
            {
                // Clerks get only the points tied to their login's CheckinPointId, with no type
                // filter.
                checkinPoints = await CheckinPointModel.GetPaginatedClerkCheckinPointsAsync(1,
                    int.MaxValue, bventId, Settings.CurrentLoginUser.CheckinPointId,
                    "");
            }

            // A null response or an empty list both give a new empty list, so callers never
            // receive null.
            if (checkinPoints != null && checkinPoints.List.Any())
            {
                return checkinPoints.List.ToList();
            }

            return new List<CheckinPoint>();
        }
        /// <summary>
        /// 根据通道ID获取通道实体
        /// </summary>
        /// <param name="checkinPointId"></param>
        /// <returns></returns>
        public async Task<CheckinPoint> GetCheckinPointById(string checkinPointId)
        {
            return await this.CheckinPointModel.GetDetailAsync(checkinPointId);
        }
        /// <summary>
        /// 检查通道是否需要检查权限
        /// </summary>
        /// <param name="checkCheckinPointId"></param>
        /// <returns></returns>
        public async Task<bool> ClerkHasCheckinPrevilegeAsync(string checkCheckinPointId)
        {
            // Compares the login user's assigned point with the point being checked, within the
            // selected event.
            return await this.CheckinPointModel.ClerkHasCheckinPrevilegeAsync(Settings.SelectedBventId, Settings.CurrentLoginUser.CheckinPointId, checkCheckinPointId);
        }
        /// <summary>
        /// 获取当前会事信息
        /// </summary>
        /// <returns></returns>
        public async Task<Bvent> GetCurrentBventInfo()
        {
            return await this.BventModel.GetDetailAsync(Settings.SelectedBventId);
        }
        /// <summary>
        /// 通过ID获取与会者
        /// </summary>
        /// <param name="attendeeId"></param>
        /// <returns></returns>
        public async Task<Attendee> GetAttendeeAsync(string attendeeId)
        {
            return await this.AttendeeModel.GetAttendeeByIdAsync(Settings.SelectedBventId, attendeeId);
        }
    }
}
