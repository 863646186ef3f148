// Stands in for the cloud platform that can't be had here (its sign-in site, its API, its file site and
// its event site's auto-login):
// a small HTTP server on 127.0.0.1. It reads its data (account, organisations, events, fields, attendee
// types, check-in points, attendees, ...) from a seed file at start, keeps every record clients push
// (in memory and in a state file, so a restart keeps them) and answers only from what it holds.
// Sign-in is a plain stand-in: the seeded account with its password gets a token; a seeded clerk account
// (with its check-in point) gets a user code for the clerk's token; a login code sent (after a picture code) to a
// seeded account's mobile or e-mail, printed on the console and kept in the state file, gets a token once;
// the event site's auto-login takes a user code once and redirects (302) to its return address.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Web;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Encodings;
using Org.BouncyCastle.Crypto.Engines;
using Org.BouncyCastle.Crypto.Generators;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.X509;

namespace OnsiteClient.CloudPlatform
{
    public sealed class CloudServer : IDisposable
    {
        // 参会人文本格式的分隔符（与客户端 AttendeePuller 一致）
        private const string LineSplit = "+x@(hhf)*\n";
        private const string FieldSplit = "+x@*\t";
        private const string Api = "/api/mobilehttpaggregator/";

        // 实体属性名与云端参会人列名不是首字母大小写关系的几个
        private static readonly Dictionary<string, string> AttendeeColumnOf = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            { "Id", "attendeeId" }, { "LatestUpdatedDate", "updateTime" }, { "EvosUpdateTime", "latestUpdatedDate" },
            { "ApplyCardRecipientInfoStr", "applyCardRecipientInfo" }, { "Bvent", "belongs" },
        };

        private readonly object _lock = new object();
        private readonly Dictionary<string, List<JObject>> _data = new Dictionary<string, List<JObject>>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<string, List<JObject>> _written = new Dictionary<string, List<JObject>>(StringComparer.OrdinalIgnoreCase);
        private readonly List<KeyValuePair<string, Func<Request, object>>> _routes = new List<KeyValuePair<string, Func<Request, object>>>();
        private readonly HashSet<string> _attendeeColumns;
        private readonly string _statePath;
        private readonly string _filesDir;
        private readonly AsymmetricCipherKeyPair _rsa;
        private HttpListener _listener;

        public CloudServer(string seedPath, string statePath, string filesDir)
        {
            _statePath = statePath;
            _filesDir = filesDir;
            foreach (var p in ReadJson(File.ReadAllText(seedPath, Encoding.UTF8)).Properties())
                _data[p.Name] = p.Value.Children<JObject>().ToList();
            // 云端参会人的字段就是种子参会人带的字段
            _attendeeColumns = new HashSet<string>(Col("attendees").SelectMany(a => a.Properties().Select(p => p.Name)), StringComparer.OrdinalIgnoreCase);
            if (File.Exists(statePath))
            {
                foreach (var p in ReadJson(File.ReadAllText(statePath, Encoding.UTF8)).Properties())
                    foreach (var rec in p.Value.Children<JObject>())
                    {
                        PutIn(_data, p.Name, rec);
                        PutIn(_written, p.Name, rec);
                    }
            }

            var gen = new RsaKeyPairGenerator();
            gen.Init(new KeyGenerationParameters(new SecureRandom(), 1024));
            _rsa = gen.GenerateKeyPair();
            MapRoutes();
        }

        public void Start(int port)
        {
            _listener = new HttpListener();
            _listener.Prefixes.Add($"http://127.0.0.1:{port}/");
            _listener.Start();
            new Thread(() =>
            {
                while (_listener.IsListening)
                {
                    HttpListenerContext ctx;
                    try { ctx = _listener.GetContext(); }
                    catch (Exception) { break; }
                    ThreadPool.QueueUserWorkItem(_ => Handle(ctx));
                }
            }) { IsBackground = true }.Start();
        }

        public void Dispose()
        {
            _listener?.Close();
        }

        #region 路由

        private void MapRoutes()
        {
            // 登录
            Map("GET /api/security/keys/v1/publickey", r => Biz(Convert.ToBase64String(
                SubjectPublicKeyInfoFactory.CreateSubjectPublicKeyInfo(_rsa.Public).GetDerEncoded())));
            Map("POST /connect/token", Token);
            // 签到员登录：签到员账号（# 开头，带所负责的签到点）与密码换一个用户码，再以 custom_user_code 换令牌
            Map("POST " + Api + "checkinpoints/checkinclerklogin", r =>
            {
                var a = Col("accounts").FirstOrDefault(x => !string.IsNullOrEmpty(Str(x, "CheckinPointId"))
                    && Str(x, "AccountName") == Str(r.Json, "Account") && Str(x, "Password") == Str(r.Json, "Password"));
                var point = a == null ? null : Col("checkinPoints").FirstOrDefault(p => Str(p, "Id") == Str(a, "CheckinPointId"));
                if (point == null) return BizFail("账号或密码错误");
                var code = IssueUserCode(Str(a, "AccountId"));
                return Biz(new JObject
                {
                    ["UserCode"] = code["Id"], ["AccountId"] = Str(a, "AccountId"), ["BventId"] = Str(point, "BventId"),
                    ["CheckinPointId"] = Str(point, "Id"), ["TopOrgId"] = Str(point, "TopOrgId"),
                });
            });
            // 验证码登录：图片验证码（图上的数字由人读出填回），对了才给账号的手机/邮箱发登录验证码（SendLoginCode），以它换令牌
            Map("GET /api/authcode/image/code", r =>
            {
                var image = new JObject
                {
                    ["Id"] = Guid.NewGuid().ToString("N"), ["RandStr"] = Guid.NewGuid().ToString("N"),
                    ["Text"] = new Random().Next(1000, 10000).ToString(CultureInfo.InvariantCulture), ["LatestUpdatedDate"] = Now(),
                };
                Put("imageCodes", image);
                using (var bmp = new Bitmap(94, 30))
                using (var g = Graphics.FromImage(bmp))
                using (var font = new Font(FontFamily.GenericSansSerif, 16, FontStyle.Bold))
                using (var png = new MemoryStream())
                {
                    g.Clear(Color.White);
                    g.DrawString(Str(image, "Text"), font, Brushes.DarkBlue, 16, 2);
                    bmp.Save(png, ImageFormat.Png);
                    return Biz(new JObject { ["Url"] = "data:image/png;base64," + Convert.ToBase64String(png.ToArray()), ["Ticket"] = image["Id"], ["RandStr"] = image["RandStr"] });
                }
            });
            Map("POST /api/authcode/mobile/image-policy-send", r => SendLoginCode(r, "Mobile"));
            Map("POST /api/authcode/email/image-policy-send", r => SendLoginCode(r, "Email"));
            Map("GET /connect/userinfo", r =>
            {
                var account = AccountOfToken(r);
                // A bearer-token server that rejects a token answers 401 with a WWW-Authenticate
                // header naming the error. This stub sends only the 401 status and the JSON body,
                // and sets no such header, so a client that reads the error from that header finds
                // nothing here.
                if (account == null) return new Reply(401, new JObject { ["error"] = "invalid_token" });
                return new JObject
                {
                    ["x-accountId"] = Str(account, "AccountId"), ["x-accountName"] = Str(account, "AccountName"),
                    ["x-orgIds"] = Str(account, "OrgIds"), ["x-name"] = Str(account, "Name"),
                };
            });
            Map("GET /api/userresource/accountuser/v1/info", r =>
            {
                var a = Col("accounts").FirstOrDefault(x => Str(x, "AccountId") == r.Query["accountId"]);
                if (a == null) return BizFail("账号不存在");
                return Biz(new JObject
                {
                    ["AccountId"] = Str(a, "AccountId"), ["TenantId"] = Str(a, "TenantId"), ["UserId"] = Str(a, "UserId"),
                    ["FullName"] = Str(a, "Name"), ["ProfileImage"] = Str(a, "ProfileImage"),
                    ["Emails"] = new JArray(new JObject { ["Email"] = Str(a, "Email") }),
                    ["Mobiles"] = new JArray(new JObject { ["Mobile"] = Str(a, "Mobile") }),
                });
            });
            Map("GET " + Api + "users/getplannerorgs", r =>
            {
                var account = AccountOfToken(r);
                var ids = (account == null ? "" : Str(account, "OrgIds") ?? "").Split(',');
                return new JArray(Col("organizations").Where(o => account == null || ids.Contains(Str(o, "Id"))));
            });

            // 会议、字段、参会人类型、签到点
            Map("POST " + Api + "bvent/getbventlist", r =>
            {
                var q = r.Json;
                string top = Str(q, "TopOrgId"), id = Str(q, "BventId");
                var withChildren = q.GetValue("ContainsChildren", StringComparison.OrdinalIgnoreCase)?.Value<bool>() ?? true;
                var items = Newer(Col("bvents"), TicksOf(q, "LatestUpdatedDate")).Where(b =>
                    (string.IsNullOrEmpty(top) || Str(b, "TopOrgId") == top) &&
                    (string.IsNullOrEmpty(id) || Str(b, "Id") == id || Str(b, "MainBventId") == id) &&
                    (withChildren || string.IsNullOrEmpty(Str(b, "MainBventId")) || Str(b, "MainBventId") == Str(b, "Id")));
                return Page(items, Int(q, "PageNo"), Int(q, "PageSize"));
            });
            Map("POST " + Api + "bvent/pullbventfieldsforonsitepc", r =>
            {
                var q = r.Json;
                var types = Strings(q, "ProcessTypes");
                var items = OfBvent("fields", r.Arg(0), TicksOf(q, "LatestUpdatedDate"))
                    .Where(f => types == null || types.Count == 0 || types.Contains(Str(f, "ProcessType")));
                return Page(items, Int(q, "PageNo"), Int(q, "PageSize"));
            });
            Map("POST " + Api + "bvent/getbventfieldsrelationbybventid", r => FieldsPage("fields", r.Json));
            Map("POST " + Api + "bvent/registrationpathfieldsrelationbybventid", r => FieldsPage("regPathFields", r.Json));
            Map("POST " + Api + "bvent/getbventattendeetypesasync", r =>
            {
                var q = r.Json;
                var ticks = q.GetValue("LastUpdateTimeTicks", StringComparison.OrdinalIgnoreCase)?.ToObject<long?>();
                var keyword = Str(q, "Keyword");
                var items = OfBvent("attendeeTypes", Str(q, "BventId"), ticks)
                    .Where(t => string.IsNullOrEmpty(keyword) || (Str(t, "Name") ?? "").Contains(keyword));
                return Page(items, Int(q, "PageNo"), Int(q, "PageSize"));
            });
            Map("POST " + Api + "checkinpoints/createcheckinpointoforganization", SaveCheckinPoint);
            Map("POST " + Api + "checkinpoints/editorganizationcheckinpoint", SaveCheckinPoint);
            // 签到点归档、恢复、删除（正文为签到点 Id 列表）：改状态（Filing/Enable）或删除标记与更新时间，下次差量拉取带回
            foreach (var action in new[] { "archive", "restore", "delete" })
                Map("POST " + Api + "checkinpoints/" + action, r =>
                {
                    var ids = r.JsonArray.Values<string>().ToList();
                    lock (_lock)
                    {
                        foreach (var old in OfBvent("checkinPoints", r.Query["bventId"], null).Where(p => ids.Contains(Str(p, "Id"))))
                        {
                            var point = (JObject)old.DeepClone();
                            if (action == "delete") point["IsDeleted"] = true; else point["Status"] = action == "archive" ? "Filing" : "Enable";
                            point["LatestUpdatedDate"] = Now();
                            Put("checkinPoints", point);
                        }
                    }
                    return true;
                });
            // 网页登录授权码：为令牌的账号发一个用户码，网页以 custom_user_code 凭它与账号 Id 换令牌
            Map("GET " + Api + "users/authcode", r =>
            {
                var account = AccountOfToken(r);
                if (account == null) return BizFail("未登录");
                return Biz(IssueUserCode(Str(account, "AccountId"))["Id"]);
            });
            // 会议站点自动登录：凭 Users/AuthCode 发给该账号的用户码登录（码只用一次），重定向到 returl
            Map("GET /home/autologin", r =>
            {
                Func<JObject, bool> issued = c => IsUserCode(c, r.Query["code"], r.Query["uid"]);
                lock (_lock)
                {
                    if (!Col("userCodes").Any(issued)) return Error(401, "用户码无效");
                    Remove("userCodes", issued);
                }
                return new Reply(302, new Uri(r.Query["returl"]));
            });
            // 签到点授权二维码：请求的页面与签到点编成二维码图片存入文件站点，返回其文件名
            Map("POST " + Api + "users/getauthqrcode", r =>
            {
                var q = r.Json;
                var point = Col("checkinPoints").FirstOrDefault(p => Str(p, "Id") == Str(q, "CheckinPointId"));
                if (point == null) return Error(400, "签到点不存在");
                var width = Int(q, "Width");
                var writer = new ZXing.BarcodeWriter { Format = ZXing.BarcodeFormat.QR_CODE, Options = new ZXing.Common.EncodingOptions { Width = width, Height = width } };
                var name = Guid.NewGuid().ToString("N") + ".png";
                Directory.CreateDirectory(_filesDir);
                using (var image = writer.Write($"{Str(q, "Page")}?checkinPointId={Str(point, "Id")}"))
                    image.Save(Path.Combine(_filesDir, name), System.Drawing.Imaging.ImageFormat.Png);
                return new JObject { ["Id"] = name };
            });

            // 参会人
            Map("GET " + Api + "attendee/getattendeecsvbyupdatetime", AttendeeText);
            Map("POST " + Api + "attendee/getattendeebyid", r =>
            {
                var a = Col("attendees").FirstOrDefault(x => Str(x, "attendeeId") == Str(r.Json, "AttendeeId"));
                return a == null ? (object)JValue.CreateNull() : ToEntity(a);
            });
            // 展商成员：该会议里属于该展商（AttendeeOrganizationId 为 OrgId）的参会人
            Map("POST " + Api + "checkin/searchexhibitormember", r => new JArray(OfBvent("attendees", Str(r.Json, "BventId"), null)
                .Where(a => Str(a, "AttendeeOrganizationId") == Str(r.Json, "OrgId")).Select(ToEntity)));
            Map("GET " + Api + "attendee/getattendeeitems", r => new JArray(Col("skuItems").Where(s => Str(s, "BventId") == r.Arg(0))));
            Map("POST " + Api + "attendee/addattendeesbyonsite", AddAttendees);
            Map("POST " + Api + "attendee/batchupdateattendees", UpdateAttendees);

            // 订单（现场收费）：某会议（BusinessId）的订单，可按参会人筛选，isReturnAll 时不分页
            Map("POST /api/webaggregator/registration/admin/order/getorders", r =>
            {
                var q = r.Json;
                var attendeeId = Str(q, "attendeeId");
                var items = OfBvent("orders", Str(q, "BusinessId"), null)
                    .Where(o => string.IsNullOrEmpty(attendeeId) || Str(o, "AttendeeId") == attendeeId)
                    .Select(o =>
                    {
                        var order = (JObject)o.DeepClone();
                        order["OrderId"] = Str(o, "Id");
                        return order;
                    }).ToList();
                return Bool(q, "isReturnAll") ? Page(items, 1, Math.Max(items.Count, 1)) : Page(items, Int(q, "PageNo"), Int(q, "PageSize"));
            });
            // 线下支付：该参会人的待付款订单改为已付款；参会人没有待付款订单后为已支付，审核已通过的随之报名成功
            Map("POST /api/webaggregator/registration/admin/order/batchchangeordertoofflinepay", OfflinePay);

            // 客户端推送的记录：保存，并由下面的差量分页接口返回
            Map("POST " + Api + "deliveries/batchsaveorupdatecheckinrecord", r => Store("checkinRecords", r.Json, "CheckInRecords"));
            Map("POST " + Api + "deliveries/batchsaveorupdatescanrecord", r => Store("scanRecords", r.Json, "ScanRecords"));
            Map("POST " + Api + "deliveries/batchsavescanlog", r => Store("scanLogs", r.Json, "ScanLogs"));
            // 取消签到：删去该参会人在该签到点的签到记录
            Map("POST " + Api + "checkin/cancelcheckin", r => Remove("checkinRecords",
                x => Str(x, "AttendeeId") == Str(r.Json, "AttendeeId") && Str(x, "CheckinPointId") == Str(r.Json, "CheckinPointId")));
            // 打印记录：存下，新的每条使其参会人的打印次数（printCount 列）加一，下次拉取参会人带回
            Map("POST " + Api + "print/batchsaveorupdateprintrecorddetail", r =>
            {
                lock (_lock)
                {
                    var fresh = Children(r.Json, "PrintRecords").Where(p => !Col("printRecords").Any(x => Str(x, "Id") == Str(p, "Id"))).ToList();
                    foreach (var p in fresh) ChangeAttendee(Str(p, "AttendeeId"), a => a["printCount"] = Int(a, "printCount") + 1);
                    return Store("printRecords", r.Json, "PrintRecords");
                }
            });
            Map("POST " + Api + "print/batchuploadprinttasks", r => Store("printTasks", r.Json, "PrintTasks"));
            // 胸卡模板：设计器保存的模板按 Id 存下，删除、一证一码开关改它
            Map("POST " + Api + "badge/saveorupdatebadgetemplate", r =>
            {
                var template = r.Json;
                template["LatestUpdatedDate"] = Now();
                Put("badgeTemplates", template);
                return true;
            });
            Map("GET " + Api + "badge/deletebadgetemplate", r => Remove("badgeTemplates", x => Str(x, "Id") == r.Query["templateId"]));
            Map("POST " + Api + "badge/updatebadgetemplateispersoncode", r =>
            {
                var template = Col("badgeTemplates").FirstOrDefault(x => Str(x, "Id") == Str(r.Json, "Id"));
                if (template == null) return false;
                template = (JObject)template.DeepClone();
                template["IsPersonCode"] = r.Json.GetValue("IsPersonCode", StringComparison.OrdinalIgnoreCase);
                template["LatestUpdatedDate"] = Now();
                Put("badgeTemplates", template);
                return true;
            });

            // 差量分页拉取：{bventId}/{pageNo}/{pageSize}/{latestUpdateTimeTicks}
            DiffPage("checkinpoints/getallcheckinpointsdiffpage", "checkinPoints");
            DiffPage("checkinpoints/getcheckinpointgroupdiffpage", "checkinPointGroups");
            DiffPage("checkinrecords/getdiffpage", "checkinRecords");
            DiffPage("deliveries/getscanlogdiffpage", "scanLogs");
            DiffPage("deliveries/gettemperaturemeasurementrecorddiffpage", "temperatureRecords");
            DiffPage("deliveries/getofflinescanrecordgroupdiffpage", "offlineScanRecordGroups");
            DiffPage("print/getdiffdetailpage", "printRecords");
            DiffPage("badge/getbadgetemplatedetaildiffpage", "badgeTemplates");
            DiffPage("attendee/getpurchaseintentionsdiffpage", "purchaseIntentions");
            // externalscreen/{bventId}/GetDetailDiffPage/{pageNo}/{pageSize}/{updateTimeTicks}；{bventId}/Delete/{templateId} 删去该模板；
            // POST {bventId}/CreateOrUpdate 按 Id 存下模板并返回
            Map("POST " + Api + "externalscreen", r => r.Arg(1)?.ToLowerInvariant() != "createorupdate" ? NotFound(r) : Save("screenTemplates", r.Json));
            Map("GET " + Api + "externalscreen", r => r.Arg(1)?.ToLowerInvariant() == "delete" ? Remove("screenTemplates", x => Str(x, "Id") == r.Arg(2))
                : r.Arg(1)?.ToLowerInvariant() != "getdetaildiffpage" ? NotFound(r)
                : Page(OfBvent("screenTemplates", r.Arg(0), Long(r.Arg(4))), Int(r.Arg(2)), Int(r.Arg(3))));
            // 核销记录查询：deliveries/{bventId}/SearchDeliveryRecords/{pageNo}/{pageSize}，存有的核销记录分页；
            // 核销：deliveries/DeliveryAttendeeItems，存为一条核销记录
            Map("POST " + Api + "deliveries", r =>
            {
                if (r.Arg(0)?.ToLowerInvariant() == "deliveryattendeeitems") return DeliverItems(r.Json);
                return r.Arg(1)?.ToLowerInvariant() != "searchdeliveryrecords" ? NotFound(r)
                    : Page(OfBvent("deliveryRecords", r.Arg(0), null), Int(r.Arg(2)), Int(r.Arg(3)));
            });
            // deliveries/{bventId}/GetAttendeeSkuItems/{attendeeId}：参会人的商品与已核销数；deliveries/{bventId}/DeliveryRecords/{attendeeId}：参会人的核销记录
            Map("GET " + Api + "deliveries", r =>
            {
                switch (r.Arg(1)?.ToLowerInvariant())
                {
                    case "getattendeeskuitems": return AttendeeSkuItems(r.Arg(0), r.Arg(2));
                    case "deliveryrecords": return new JArray(OfBvent("deliveryRecords", r.Arg(0), null).Where(d => Str(d, "AttendeeId") == r.Arg(2)));
                    default: return NotFound(r);
                }
            });

            // 展商（ES 查询）：该会议存有的展商按请求的条件筛选后分页，每个展商以字段名、值成对返回
            Map("POST /api/atteapi/attendee/organization/es/search", r =>
            {
                var q = r.Json;
                var conditions = Children(q, "conditionGroups").SelectMany(g => Children(g, "conditions")).ToList();
                var fields = Strings(q, "returnFields");
                var page = Page(OfBvent("exhibitors", Str(q, "bventId"), null).Where(e => conditions.All(c => Matches(e, c))),
                    Int(q, "pageIndex"), Int(q, "pageSize"));
                var reply = Biz(new JArray(page["List"].Children<JObject>().Select(e => new JObject
                {
                    ["Fields"] = new JArray(e.Properties().Where(p => fields == null || fields.Contains(p.Name))
                        .Select(p => new JObject { ["FieldName"] = p.Name, ["FieldValue"] = p.Value })),
                })));
                reply["Pager"] = new JObject { ["PageIndex"] = page["PageNo"], ["PageSize"] = page["PageSize"], ["TotalCount"] = page["TotalCount"] };
                return reply;
            });
            // 证件领取记录：该会议存有的记录，latestUpdatedDateStart（含）之后更新的，分页
            Map("POST " + Api + "exhibitor/querycertificaterecords", r =>
            {
                var q = r.Json;
                var items = OfBvent("certificateReceiveRecords", Str(q, "bventId"), TicksOf(q, "latestUpdatedDateStart") - 1);
                return Biz(Page(items, Int(q, "pageIndex"), Int(q, "pageSize"))["List"]);
            });

            // 现场统计：参会人数为该会议存有的参会人，已签到人数为推送上来的签到记录里不同的参会人，已打印为打印次数大于零的，证件数取证件状态
            Map("POST " + Api + "statistics/onsiteattendeestatistics", r =>
            {
                var bventId = Str(r.Json, "BventId");
                var signedIn = SignedIn(bventId, null);
                var attendees = OfBvent("attendees", bventId, null).ToList();
                return new JObject
                {
                    ["LatestUpdateTime"] = Now(),
                    ["AttendeeCount"] = attendees.Count,
                    ["AttendeeCountOfSignedIn"] = signedIn,
                    ["AttendeeCountOfPrinted"] = attendees.Count(a => Int(a, "printCount") > 0),
                    ["AttendeeCountOfCertificate"] = attendees.Count(HasCertificate),
                    ["AttendeeCountOfReceivedCertificate"] = attendees.Count(HasReceivedCertificate),
                };
            });
            // 会议签到统计：应签为该会议存有的参会人，已签为签到记录里不同的参会人
            Map("POST " + Api + "statistics/bventcheckinstatistics", r =>
            {
                var bventId = Str(r.Json, "BventId");
                int all = OfBvent("attendees", bventId, null).Count(), signedIn = SignedIn(bventId, null);
                return new JObject { ["BventId"] = bventId, ["AttendeeCount"] = all, ["CheckInedAttendeeCount"] = signedIn, ["UnCheckInedAttendeeCount"] = Math.Max(0, all - signedIn) };
            });
            // {bventId}/CheckinPointCheckinProgressStatistics：各签到点（或请求中的签到点）的签到进度
            Map("POST " + Api + "statistics", r =>
            {
                if (r.Arg(1)?.ToLowerInvariant() != "checkinpointcheckinprogressstatistics") return NotFound(r);
                var ids = Strings(r.Json, "CheckinPointIds");
                var all = OfBvent("attendees", r.Arg(0), null).Count();
                var items = OfBvent("checkinPoints", r.Arg(0), null).Where(p => ids == null || ids.Contains(Str(p, "Id"))).Select(p =>
                {
                    var signedIn = SignedIn(r.Arg(0), Str(p, "Id"));
                    return new JObject
                    {
                        ["BventId"] = r.Arg(0), ["BindBventId"] = Str(p, "BindBventId"), ["CheckinPointId"] = Str(p, "Id"),
                        ["CheckinPointName"] = Str(p, "Name"), ["CheckinPointType"] = Str(p, "Type"), ["Status"] = Str(p, "Status"),
                        ["ShouldCheckinAttendeeCount"] = all, ["CheckinAttendeeCount"] = signedIn, ["NotCheckinAttendeeCount"] = Math.Max(0, all - signedIn),
                        ["CheckinRecordCount"] = OfBvent("checkinRecords", r.Arg(0), null).Count(c => Str(c, "CheckinPointId") == Str(p, "Id")),
                    };
                });
                return Page(items, Int(r.Json, "PageNo"), Int(r.Json, "PageSize"));
            });

            // 新增参会人：小轻会快捷创建（客户端给出参会人Id与签到码）与报名创建（返回Id与签到码）
            Map("POST /api/lightevent/attendee/create", r => CreateAttendee(r.Json, null, Str(r.Json, "TicketId")) != null);
            Map("POST /api/webaggregator/registration/attendees/create", r =>
            {
                var skus = Children(r.Json, "Skus").Select(x => Str(x, "SkuId")).ToList();
                var a = CreateAttendee(r.Json, Str(r.Json, "AttendeeTypeId"), skus.FirstOrDefault());
                return a == null ? Error(400, "会议不存在") : (object)new JObject { ["Id"] = a["attendeeId"], ["CheckinCode"] = a["checkinCode"] };
            });
            // 生成规则码（应急证签到码）：前缀后按该前缀已生成的个数依次编号，存下并返回
            Map("POST " + Api + "bvent/generaterulecode", r =>
            {
                lock (_lock)
                {
                    var prefix = Str(r.Json, "CodePrefix") ?? "";
                    var made = Col("ruleCodes").Count(c => Str(c, "Id").StartsWith(prefix));
                    var codes = Enumerable.Range(made + 1, Math.Max(Int(r.Json, "Count"), 0)).Select(i => prefix + i.ToString("D8")).ToList();
                    foreach (var code in codes)
                        Put("ruleCodes", new JObject { ["Id"] = code, ["BventId"] = r.Arg(0), ["BusinessCode"] = Str(r.Json, "BusinessCode"), ["LatestUpdatedDate"] = Now() });
                    return Biz(codes);
                }
            });
            Map("POST " + Api + "attendee/getattendeebyrfidcode", r =>
            {
                var rfid = Str(r.Json, "RfidCode");
                var a = Col("attendees").FirstOrDefault(x => Str(x, "mainBventId") == Str(r.Json, "BventId") && !string.IsNullOrEmpty(rfid) && Str(x, "rfidCode") == rfid);
                return a == null ? (object)JValue.CreateNull() : ToEntity(a);
            });
            // 短信发送参数：存下所选参会人，返回批次号
            Map("POST " + Api + "attendee/savesmssendparam", r => (string)Save("smsSendParams", new JObject { ["AttendeeIds"] = r.JsonArray })["Id"]);
            // 文件信息：上传时存下的文件
            Map("GET " + Api + "resourcemanagement/getfileinfo", r =>
            {
                var f = Col("files").FirstOrDefault(x => Str(x, "Id") == r.Arg(0));
                return f == null ? (object)JValue.CreateNull() : new JObject
                {
                    ["Id"] = Str(f, "id"), ["FileName"] = Path.GetFileNameWithoutExtension(Str(f, "fullName")), ["Extension"] = Path.GetExtension(Str(f, "fullName")),
                };
            });
            // 证件领取：每条存为一条领取记录（QueryCertificateRecords 返回它），参会人证件状态为已领取（4）
            Map("POST " + Api + "exhibitor/batchcreatecertificaterecord", r => Biz(new JArray(r.JsonArray.Children<JObject>().Select(c =>
            {
                var record = Save("certificateReceiveRecords", new JObject
                {
                    ["BventId"] = Str(c, "BventId"), ["AttendeeId"] = Str(c, "certificateId"), ["CertificateNo"] = Str(c, "certificateNo"), ["ReceiveName"] = Str(c, "receiveName"),
                    ["ReceiveMobile"] = Str(c, "receiveMobile"), ["ReceiveEmail"] = Str(c, "receiveEmail"), ["ReceiveTime"] = Now(), ["Deleted"] = "0", ["Instead"] = Str(c, "isInstead"),
                });
                SetCertificateStatus(Str(c, "AttendeeId"), "4");
                return new JObject { ["certificateId"] = Str(c, "certificateId"), ["certificateReceiveRecordId"] = record["Id"] };
            }))));
            // 证件状态：改为所给的状态，未给时（打印后）为已制证（3）
            Map("POST " + Api + "exhibitor/changecertificatestatus", r =>
                SetCertificateStatus(Str(r.Json, "AttendeeId"), Str(r.Json, "status") ?? "3") ? Biz(true) : BizFail("参会人不存在"));
            // 展商现场统计：该会议存有的展商与展商成员（AttendeeRole 256），签到数取推送上来的签到记录，证件数取成员的证件状态
            Map("POST " + Api + "statistics/onsiteexhibitorstatistics", r =>
            {
                var bventId = Str(r.Json, "BventId");
                var members = OfBvent("attendees", bventId, null).Where(a => Str(a, "AttendeeRole") == "256").ToList();
                var records = OfBvent("checkinRecords", bventId, null).Where(c => Str(c, "Direction") != "Out").ToList();
                return new JObject
                {
                    ["LatestUpdateTime"] = Now(), ["ExhibitorCount"] = OfBvent("exhibitors", bventId, null).Count(), ["ExhibitorMemberCount"] = members.Count,
                    ["ExhibitorCountOfSignedIn"] = records.Where(c => Str(c, "CheckinObjectType") == "Organization").Select(c => Str(c, "OrganizationId")).Distinct().Count(),
                    ["ExhibitorMemberCountOfAttended"] = members.Count(m => records.Any(c => Str(c, "AttendeeId") == Str(m, "attendeeId"))),
                    ["ExhibitorMemberCountOfCertificate"] = members.Count(HasCertificate),
                    ["ExhibitorMemberCountOfReceivedCertificate"] = members.Count(HasReceivedCertificate),
                };
            });
            // 筛选条件按 Id 存下；按离线扫码分组签到：deliveries/CheckInByOfflineGroup/{bventId}
            Map("POST " + Api + "attendeecondition/saveattendeecondition", r => Save("attendeeConditions", r.Json) != null);
            Map("POST " + Api + "deliveries/checkinbyofflinegroup", r => CheckInByOfflineGroup(r.Arg(0), Children(r.Json, "GroupIds").Select(g => Str(g, "GroupId")).ToList()));
            // 打印记录：推送上来的打印记录中该证件号的
            Map("GET " + Api + "print/getprintrecorddetialbycertificationno", r =>
                (object)OfBvent("printRecords", r.Arg(0), null).FirstOrDefault(p => Str(p, "CertificateNo") == r.Arg(1)) ?? JValue.CreateNull());

            // 设备：升级包、服务器时间
            Map("GET " + Api + "devices/getappserverdiffversioninfo", r =>
            {
                Version.TryParse(r.Arg(1), out var current);
                var newest = Col("appVersions").Where(v => Str(v, "Type") == r.Arg(0))
                    .Select(v => new { v, n = Version.TryParse(Str(v, "Version"), out var n) ? n : null })
                    .Where(x => x.n != null && (current == null || x.n > current)).OrderByDescending(x => x.n).FirstOrDefault();
                return newest == null ? (object)JValue.CreateNull() : newest.v;
            });
            Map("GET " + Api + "devices/timeservice", r => new JValue(DateTime.Now));
            // 签到设备上报（上线/离线）：按 Id 保存，没有 Id 的分配一个，返回保存后的设备
            Map("POST " + Api + "devices/savecheckindevice", r =>
            {
                var device = r.Json;
                if (string.IsNullOrEmpty(Str(device, "Id"))) device["Id"] = Guid.NewGuid().ToString();
                Put("checkinDevices", device);
                return device;
            });

            // 文件站点：上传（multipart）与下载（{path} 或 {width}x0/crop_true/{path}，原图返回）
            Map("POST /files", UploadFile);
            Map("GET /files", DownloadFile);
        }

        private void Map(string route, Func<Request, object> handler)
        {
            _routes.Add(new KeyValuePair<string, Func<Request, object>>(route.ToLowerInvariant(), handler));
        }

        private void DiffPage(string path, string collection)
        {
            Map("GET " + Api + path, r =>
            {
                var items = OfBvent(collection, r.Arg(0), Long(r.Arg(3)));
                var point = r.Query["checkinPointId"];
                if (!string.IsNullOrEmpty(point)) items = items.Where(x => Str(x, "CheckinPointId") == point);
                return Page(items, Int(r.Arg(1)), Int(r.Arg(2)));
            });
        }

        private void Handle(HttpListenerContext ctx)
        {
            object result;
            try
            {
                var path = "/" + string.Join("/", ctx.Request.Url.AbsolutePath.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries));
                var key = (ctx.Request.HttpMethod + " " + path).ToLowerInvariant();
                var route = _routes.Where(p => key == p.Key || key.StartsWith(p.Key + "/")).OrderByDescending(p => p.Key.Length).FirstOrDefault();
                var args = route.Key == null ? new string[0] : key.Length > route.Key.Length
                    ? path.Substring(route.Key.Length - route.Key.IndexOf(' ')).Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries).Select(Uri.UnescapeDataString).ToArray()
                    : new string[0];
                var request = new Request(ctx.Request, args);
                result = route.Value == null ? NotFound(request) : route.Value(request);
            }
            catch (Exception ex)
            {
                result = new Reply(500, new JObject { ["error"] = new JObject { ["code"] = "500", ["message"] = ex.Message } });
            }

            var reply = result as Reply ?? new Reply(200, result);
            try
            {
                byte[] bytes;
                if (reply.Body is byte[] raw) { bytes = raw; ctx.Response.ContentType = "application/octet-stream"; }
                else if (reply.Body is Uri to) { bytes = new byte[0]; ctx.Response.RedirectLocation = to.AbsoluteUri; }
                else if (reply.Body is string text) { bytes = Encoding.UTF8.GetBytes(text); ctx.Response.ContentType = "text/plain; charset=utf-8"; }
                else
                {
                    bytes = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(reply.Body ?? JValue.CreateNull()));
                    ctx.Response.ContentType = "application/json; charset=utf-8";
                }
                ctx.Response.StatusCode = reply.Status;
                ctx.Response.ContentLength64 = bytes.Length;
                ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                ctx.Response.Close();
            }
            catch (Exception)
            {
                // 客户端已断开
            }
        }

        private static Reply NotFound(Request r)
        {
            return Error(404, "云平台替身没有这个接口：" + r.Path);
        }

        private static Reply Error(int status, string message)
        {
            return new Reply(status, new JObject { ["error"] = new JObject { ["code"] = status.ToString(CultureInfo.InvariantCulture), ["message"] = message } });
        }

        #endregion

        #region 登录

        private object Token(Request r)
        {
            var form = r.Form;
            JObject account = null;
            switch (form["grant_type"])
            {
                case "password":
                    var password = form["password"] ?? "";
                    if (r.Header("x-encrypt") == "1")
                    {
                        var engine = new Pkcs1Encoding(new RsaEngine());
                        engine.Init(false, _rsa.Private);
                        var cipher = Convert.FromBase64String(password);
                        password = Encoding.UTF8.GetString(engine.ProcessBlock(cipher, 0, cipher.Length));
                    }
                    var name = form["username"] ?? "";
                    account = Col("accounts").FirstOrDefault(a => new[] { "AccountName", "Mobile", "Email" }
                        .Any(k => string.Equals(Str(a, k), name, StringComparison.OrdinalIgnoreCase)) && Str(a, "Password") == password);
                    if (account == null) return TokenError("invalid_grant", "用户名或密码错误");
                    break;
                case "refresh_token":
                    var old = Col("tokens").FirstOrDefault(t => Str(t, "RefreshToken") == form["refresh_token"]);
                    account = old == null ? null : Col("accounts").FirstOrDefault(a => Str(a, "AccountId") == Str(old, "AccountId"));
                    if (account == null) return TokenError("invalid_grant", "刷新令牌无效");
                    break;
                case "custom_user_code":
                    var code = Col("userCodes").FirstOrDefault(c => IsUserCode(c, form["authCode"], form["loginUserId"]));
                    account = code == null ? null : Col("accounts").FirstOrDefault(a => Str(a, "AccountId") == Str(code, "AccountId"));
                    if (account == null) return TokenError("invalid_grant", "用户码无效");
                    break;
                case "custom_verification_code":
                    var to = string.IsNullOrEmpty(form["mobile"]) ? form["email"] : form["mobile"];
                    var sent = Col("loginCodes").FirstOrDefault(c => Str(c, "Code") == form["code"] && string.Equals(Str(c, "To"), to, StringComparison.OrdinalIgnoreCase));
                    account = sent == null ? null : Col("accounts").FirstOrDefault(a => Str(a, "AccountId") == Str(sent, "AccountId"));
                    if (account == null) return TokenError("invalid_grant", "验证码错误");
                    Remove("loginCodes", c => Str(c, "Id") == Str(sent, "Id"));
                    break;
                default:
                    return TokenError("unsupported_grant_type", "云平台替身不支持此登录方式：" + form["grant_type"]);
            }

            var token = new JObject
            {
                ["Id"] = Guid.NewGuid().ToString("N"), ["RefreshToken"] = Guid.NewGuid().ToString("N"),
                ["AccountId"] = Str(account, "AccountId"), ["LatestUpdatedDate"] = Now(),
            };
            Put("tokens", token);
            // The reply says the access token lasts 7200 seconds, as an OAuth token reply's
            // expires_in does, but nothing in this stub ever checks a token's age. AccountOfToken
            // accepts any token in the tokens collection, and that collection is kept in the state
            // file. So a token issued hours ago, or before a restart, still signs in here, where a
            // server honouring expires_in would refuse it after 7200 seconds.
            return new JObject
            {
                ["access_token"] = token["Id"], ["expires_in"] = 7200, ["token_type"] = "Bearer",
                ["refresh_token"] = token["RefreshToken"], ["scope"] = form["scope"] ?? "",
            };
        }

        private static Reply TokenError(string error, string description)
        {
            return new Reply(400, new JObject { ["error"] = error, ["error_description"] = description });
        }

        /// <summary>图片验证码（Ticket、RandStr 与图上的数字，用一次即作废）对了，给该手机/邮箱（by）的账号发一个登录验证码：控制台与状态文件代替短信/邮件</summary>
        private object SendLoginCode(Request r, string by)
        {
            var image = Col("imageCodes").FirstOrDefault(c => Str(c, "Id") == Str(r.Json, "ticket") && Str(c, "RandStr") == Str(r.Json, "randStr"));
            if (image != null) Remove("imageCodes", c => Str(c, "Id") == Str(image, "Id"));
            if (image == null || Str(image, "Text") != Str(r.Json, "code")) return BizFail("图片验证码错误");
            var to = Str(r.Json, by);
            var account = Col("accounts").FirstOrDefault(a => !string.IsNullOrEmpty(to) && string.Equals(Str(a, by), to, StringComparison.OrdinalIgnoreCase));
            if (account == null) return BizFail("账号不存在：" + to);
            var code = new JObject
            {
                ["Id"] = Guid.NewGuid().ToString("N"), ["AccountId"] = Str(account, "AccountId"), ["To"] = to,
                ["Code"] = new Random().Next(100000, 1000000).ToString(CultureInfo.InvariantCulture), ["LatestUpdatedDate"] = Now(),
            };
            Put("loginCodes", code);
            Console.WriteLine($"登录验证码 {code["Code"]} 已发往 {to}");
            return Biz(true);
        }

        private JObject AccountOfToken(Request r)
        {
            var auth = r.Header("Authorization") ?? "";
            var value = auth.StartsWith("Bearer ", StringComparison.OrdinalIgnoreCase) ? auth.Substring(7).Trim() : "";
            var token = Col("tokens").FirstOrDefault(t => Str(t, "Id") == value);
            return token == null ? null : Col("accounts").FirstOrDefault(a => Str(a, "AccountId") == Str(token, "AccountId"));
        }

        #endregion

        #region 业务

        private object FieldsPage(string collection, JObject q)
        {
            var processType = Str(q, "ProcessType");
            var includeDeleted = q.GetValue("IncludeDeleted", StringComparison.OrdinalIgnoreCase)?.Value<bool>() ?? false;
            var items = OfBvent(collection, Str(q, "BventId"), TicksOf(q, "LatestUpdatedDate"))
                .Where(f => (includeDeleted || !Bool(f, "IsDeleted")) && (string.IsNullOrEmpty(processType) || Str(f, "ProcessType") == processType));
            return Page(items, Int(q, "PageNo"), Int(q, "PageSize"));
        }

        private object SaveCheckinPoint(Request r)
        {
            var point = r.Json;
            lock (_lock)
            {
                var old = Col("checkinPoints").FirstOrDefault(p => Str(p, "Id") == Str(point, "Id"));
                if (old != null)
                {
                    var merged = (JObject)old.DeepClone();
                    merged.Merge(point, new JsonMergeSettings { MergeArrayHandling = MergeArrayHandling.Replace });
                    point = merged;
                }
                else if (string.IsNullOrEmpty(Str(point, "Id")))
                {
                    point["Id"] = Guid.NewGuid().ToString();
                    point["CreatedDate"] = Now();
                }
                point["IsDeleted"] = false;
                point["LatestUpdatedDate"] = Now();
                Put("checkinPoints", point);
            }
            return true;
        }

        private object Store(string collection, JObject body, string listName)
        {
            lock (_lock)
            {
                foreach (var rec in Children(body, listName))
                {
                    rec["NeedUpload"] = false;
                    rec["UploadTime"] = Now();
                    rec["LatestUpdatedDate"] = Now();
                    Put(collection, rec);
                }
            }
            return true;
        }

        /// <summary>参会人：首行为列名，其后每行一人，只在第 1 页返回全部比时间戳新的参会人</summary>
        private object AttendeeText(Request r)
        {
            var ticks = Long(r.Arg(2)) ?? 0;
            var rows = Col("attendees").Where(a => Str(a, "mainBventId") == r.Arg(0) && Ticks(Str(a, "updateTime")) > ticks)
                .OrderBy(a => Ticks(Str(a, "updateTime"))).ToList();
            if (Int(r.Arg(1)) > 1 || rows.Count == 0) return "";
            var columns = rows.SelectMany(a => a.Properties().Select(p => p.Name)).Distinct().ToList();
            var lines = new List<string> { string.Join(FieldSplit, columns) };
            lines.AddRange(rows.Select(a => string.Join(FieldSplit, columns.Select(c => Cell(a[c])))));
            return string.Join(LineSplit, lines);
        }

        private object AddAttendees(Request r)
        {
            var results = new JArray();
            lock (_lock)
            {
                foreach (var entity in Children(r.Json, "Attendees"))
                {
                    var attendee = new JObject();
                    foreach (var p in entity.Properties())
                    {
                        var column = ColumnOf(p.Name);
                        if (_attendeeColumns.TryGetValue(column, out var seeded)) attendee[seeded] = p.Value;
                    }
                    if (string.IsNullOrEmpty(Str(attendee, "attendeeId"))) attendee["attendeeId"] = Guid.NewGuid().ToString();
                    attendee["updateTime"] = Now();
                    Put("attendees", attendee);
                    results.Add(new JObject { ["IsSuccess"] = true, ["AttendeeId"] = attendee["attendeeId"] });
                }
            }
            return Biz(results);
        }

        private object UpdateAttendees(Request r)
        {
            lock (_lock)
            {
                foreach (var change in Children(r.Json, "Attendees"))
                {
                    var id = Str(change, "AttendeeId");
                    var old = Col("attendees").FirstOrDefault(a => Str(a, "attendeeId") == id);
                    if (old == null) return BizFail("参会人不存在：" + id);
                    var attendee = (JObject)old.DeepClone();
                    foreach (var log in Children(change, "Fields"))
                    {
                        var column = ColumnOf(Str(log, "FieldName"));
                        Set(attendee, column, Str(log, "Value"));
                        log["NeedUpload"] = false;
                        log["LatestUpdatedDate"] = Now();
                        if (string.IsNullOrEmpty(Str(log, "Id"))) log["Id"] = Guid.NewGuid().ToString();
                        Put("attendeeModifyLogs", log);
                    }
                    attendee["updateTime"] = Now();
                    Put("attendees", attendee);
                }
            }
            return Biz("");
        }

        private object OfflinePay(Request r)
        {
            lock (_lock)
            {
                var attendeeId = Str(r.Json, "AttendeeId");
                var ids = Strings(r.Json, "OrderIds") ?? new List<string>();
                var orders = Col("orders").Where(o => ids.Contains(Str(o, "Id"))).ToList();
                if (ids.Count == 0 || orders.Count != ids.Distinct().Count() || orders.Any(o => Str(o, "AttendeeId") != attendeeId)) return BizFail("订单不存在");
                if (orders.Any(o => Str(o, "OrderStatus") != "UnPaid")) return BizFail("只有待付款的订单可以线下支付");
                foreach (var old in orders)
                {
                    var order = (JObject)old.DeepClone();
                    order["OrderStatus"] = "Paid";
                    order["PayType"] = "Offline";
                    order["OperationUserInformation"] = Str(r.Json, "OperationUserInformation");
                    order["LatestUpdatedDate"] = Now();
                    Put("orders", order);
                }

                var found = Col("attendees").FirstOrDefault(a => Str(a, "attendeeId") == attendeeId);
                if (found != null && !Col("orders").Any(o => Str(o, "AttendeeId") == attendeeId && Str(o, "OrderStatus") == "UnPaid"))
                {
                    var attendee = (JObject)found.DeepClone();
                    Set(attendee, "PayStatus", "Paid");
                    Set(attendee, "OrderStatus", "Paid");
                    if (Str(attendee, "Status") == "Unregistered" && new[] { null, "", "Approved" }.Contains(Str(attendee, "AuditStatus"))) Set(attendee, "Status", "Registered");
                    attendee["updateTime"] = Now();
                    Put("attendees", attendee);
                }
            }
            return Biz(true);
        }

        /// <summary>参会人的商品：已付款订单里的数量按 Sku 合计，已核销数为该参会人核销记录里的数量，Orders 为含该商品的各订单</summary>
        private JArray AttendeeSkuItems(string bventId, string attendeeId)
        {
            var delivered = OfBvent("deliveryRecords", bventId, null).Where(d => Str(d, "AttendeeId") == attendeeId)
                .SelectMany(d => Children(d, "Details")).ToList();
            var lines = OfBvent("orders", bventId, null).Where(o => Str(o, "AttendeeId") == attendeeId)
                .SelectMany(o => Children(o, "Items").Select(i => new { Order = o, Item = i }));
            return new JArray(lines.GroupBy(x => Str(x.Item, "ItemSkuId")).Select(g => new JObject
            {
                ["SkuId"] = g.Key, ["SkuName"] = Str(g.First().Item, "ItemSkuName"),
                ["Quantity"] = g.Where(x => new[] { "Paid", "Completed" }.Contains(Str(x.Order, "OrderStatus"))).Sum(x => Dec(x.Item, "ItemQuantity")),
                ["WriteOffTotal"] = delivered.Where(d => Str(d, "ItemId") == g.Key).Sum(d => Dec(d, "Quantity")),
                ["Orders"] = new JArray(g.Select(x => new JObject
                {
                    ["OrderId"] = Str(x.Order, "Id"), ["ItemType"] = Str(x.Item, "ItemType"), ["ItemSkuId"] = g.Key,
                    ["ItemSkuName"] = Str(x.Item, "ItemSkuName"), ["ItemQuantity"] = Dec(x.Item, "ItemQuantity"), ["Status"] = Str(x.Order, "OrderStatus"),
                })),
            }));
        }

        /// <summary>核销：每件商品不超过未核销数，存为一条核销记录（含明细）并返回它</summary>
        private object DeliverItems(JObject command)
        {
            lock (_lock)
            {
                string bventId = Str(command, "BventId"), attendeeId = Str(command, "AttendeeId");
                var owned = AttendeeSkuItems(bventId, attendeeId).Children<JObject>().ToList();
                var items = Children(command, "AttendeeItems").ToList();
                foreach (var item in items)
                {
                    var sku = owned.FirstOrDefault(s => Str(s, "SkuId") == Str(item, "ItemId"));
                    var left = sku == null ? 0 : Dec(sku, "Quantity") - Dec(sku, "WriteOffTotal");
                    if (Dec(item, "Quantity") <= 0 || Dec(item, "Quantity") > left)
                        return Error(400, $"{Str(item, "ItemName")} 可核销数量为 {left}");
                }
                if (items.Count == 0) return Error(400, "没有要核销的商品");

                var id = Guid.NewGuid().ToString();
                var record = new JObject { ["Id"] = id };
                foreach (var k in new[] { "BventId", "AttendeeId", "DeliveryMode", "DeviceId", "CheckinPointId", "CheckinRecordId", "CheckinCode", "Remark" })
                    record[k] = Str(command, k);
                record["ItemSpeciesCount"] = items.Select(i => Str(i, "ItemId")).Distinct().Count();
                record["ItemQuantity"] = items.Sum(i => Dec(i, "Quantity"));
                record["Details"] = new JArray(items.Select(i => new JObject
                {
                    ["Id"] = Guid.NewGuid().ToString(), ["BventId"] = bventId, ["RecordId"] = id, ["ItemId"] = Str(i, "ItemId"),
                    ["ItemName"] = Str(i, "ItemName"), ["Quantity"] = Dec(i, "Quantity"), ["Remark"] = Str(i, "Remark"),
                }));
                record["CreatedDate"] = record["LatestUpdatedDate"] = Now();
                Put("deliveryRecords", record);
                return record;
            }
        }

        /// <summary>给账号发一个用户码（签到员登录、网页登录授权码），custom_user_code 与会议站点自动登录凭它与账号 Id 登录</summary>
        private JObject IssueUserCode(string accountId)
        {
            var code = new JObject { ["Id"] = Guid.NewGuid().ToString("N"), ["AccountId"] = accountId, ["LatestUpdatedDate"] = Now() };
            Put("userCodes", code);
            return code;
        }

        private static bool IsUserCode(JObject issued, string code, string accountId) => Str(issued, "Id") == code && Str(issued, "AccountId") == accountId;

        /// <summary>按 Id 存下记录（没有 Id 的分配一个）并返回它</summary>
        private JObject Save(string collection, JObject rec)
        {
            if (string.IsNullOrEmpty(Str(rec, "Id"))) Set(rec, "Id", Guid.NewGuid().ToString());
            Set(rec, "LatestUpdatedDate", Now());
            Put(collection, rec);
            return rec;
        }

        /// <summary>
        /// 新建参会人：表单字段中云端参会人有的列存下，人群类别为所给的或含所选门票的，签到码未给时为已有签到码中最大的加一；
        /// 会议不存在时为 null
        /// </summary>
        private JObject CreateAttendee(JObject request, string attendeeTypeId, string ticketId)
        {
            var bventId = Str(request, "BventId");
            var bvent = Col("bvents").FirstOrDefault(b => Str(b, "Id") == bventId);
            if (bvent == null) return null;
            var type = Col("attendeeTypes").FirstOrDefault(t => attendeeTypeId == null ? Children(t, "Tickets").Any(i => Str(i, "ItemId") == ticketId) : Str(t, "Id") == attendeeTypeId);
            var attendee = new JObject();
            foreach (var p in (request.GetValue("FieldValues", StringComparison.OrdinalIgnoreCase) as JObject ?? new JObject()).Properties())
            {
                if (_attendeeColumns.TryGetValue(ColumnOf(p.Name), out var column) && p.Value.Type != JTokenType.Null) attendee[column] = p.Value;
            }
            lock (_lock)
            {
                if (string.IsNullOrEmpty(Str(attendee, "attendeeId"))) attendee["attendeeId"] = Guid.NewGuid().ToString();
                if (string.IsNullOrEmpty(Str(attendee, "checkinCode")))
                    attendee["checkinCode"] = (Col("attendees").Select(a => Long(Str(a, "checkinCode")) ?? 0).DefaultIfEmpty(0).Max() + 1).ToString(CultureInfo.InvariantCulture);
                attendee["mainBventId"] = Str(bvent, "MainBventId") ?? bventId;
                attendee["tenantId"] = Str(bvent, "TenantId");
                attendee["topOrgId"] = Str(bvent, "TopOrgId");
                attendee["AttendeeTypeId"] = Str(type, "Id");
                attendee["AttendeeTypeName"] = Str(type, "Name");
                attendee["AttendeeRole"] = 1;
                attendee["Status"] = "Registered";
                attendee["isDeleted"] = false;
                attendee["createdDate"] = attendee["updateTime"] = Now();
                Put("attendees", attendee);
            }
            return attendee;
        }

        /// <summary>参会人已制证：证件状态（certificateStatus 列）为已制证（3）或已领取（4）</summary>
        private static bool HasCertificate(JObject attendee) => new[] { "3", "4" }.Contains(Str(attendee, "certificateStatus"));

        /// <summary>参会人已领证：证件状态为已领取（4）</summary>
        private static bool HasReceivedCertificate(JObject attendee) => Str(attendee, "certificateStatus") == "4";

        /// <summary>参会人的证件状态（certificateStatus 列）改为 status，参会人不存在时为 false</summary>
        private bool SetCertificateStatus(string attendeeId, string status)
        {
            return ChangeAttendee(attendeeId, a => Set(a, "certificateStatus", status));
        }

        /// <summary>改参会人并存下，更新时间为现在（下次拉取带回），参会人不存在时为 false</summary>
        private bool ChangeAttendee(string attendeeId, Action<JObject> change)
        {
            lock (_lock)
            {
                var found = Col("attendees").FirstOrDefault(a => Str(a, "attendeeId") == attendeeId);
                if (found == null) return false;
                var attendee = (JObject)found.DeepClone();
                change(attendee);
                attendee["updateTime"] = Now();
                Put("attendees", attendee);
                return true;
            }
        }

        /// <summary>
        /// 按离线扫码分组签到：分组即该签到点、该设备、该日期推送上来的离线扫码记录，签到码对上参会人的各存为一条签到记录；
        /// 有分组不存在时为 false
        /// </summary>
        private bool CheckInByOfflineGroup(string bventId, List<string> groupIds)
        {
            var groups = Col("offlineScanRecordGroups").Where(g => groupIds.Contains(Str(g, "Id"))).ToList();
            var attendees = OfBvent("attendees", bventId, null).ToList();
            foreach (var g in groups)
            {
                var scans = OfBvent("scanRecords", bventId, null).Where(x => !Bool(x, "IsOnline") && Str(x, "CheckinPointId") == Str(g, "CheckinPointId")
                    && Str(x, "DeviceName") == Str(g, "DeviceName") && (Str(x, "ScanTime") ?? "").StartsWith(Str(g, "ScanDate") ?? ""));
                foreach (var scan in scans)
                {
                    var a = attendees.FirstOrDefault(x => Str(x, "checkinCode") == Str(scan, "ScanCode"));
                    if (a == null) continue;
                    Save("checkinRecords", new JObject
                    {
                        ["Id"] = Str(scan, "Id"), ["BventId"] = bventId, ["AttendeeId"] = Str(a, "attendeeId"), ["CheckinObjectType"] = "Attendee", ["CheckinPointId"] = Str(scan, "CheckinPointId"),
                        ["CheckinCode"] = Str(scan, "ScanCode"), ["InputCode"] = Str(scan, "ScanCode"), ["Direction"] = Str(scan, "Direction") ?? "In", ["CheckinTime"] = Str(scan, "ScanTime"),
                        ["ScanRecordId"] = Str(scan, "Id"), ["DeviceName"] = Str(scan, "DeviceName"),
                    });
                }
            }
            return groups.Count == groupIds.Distinct().Count();
        }

        private static string ColumnOf(string entityName)
        {
            if (string.IsNullOrEmpty(entityName)) return "";
            return AttendeeColumnOf.TryGetValue(entityName, out var c) ? c : char.ToLowerInvariant(entityName[0]) + entityName.Substring(1);
        }

        // 参会人实体：attendeeId 既是 Id 也是 AttendeeId（调用方读 AttendeeId）
        private static JObject ToEntity(JObject attendee)
        {
            var entity = new JObject { ["AttendeeId"] = Str(attendee, "attendeeId") };
            foreach (var p in attendee.Properties())
            {
                var name = AttendeeColumnOf.FirstOrDefault(x => x.Value == p.Name).Key ?? char.ToUpperInvariant(p.Name[0]) + p.Name.Substring(1);
                entity[name] = p.Value.Type == JTokenType.Object || p.Value.Type == JTokenType.Array ? p.Value.ToString(Formatting.None) : p.Value;
            }
            return entity;
        }

        private object UploadFile(Request r)
        {
            var parts = r.Multipart();
            if (!parts.TryGetValue("file", out var file) || file.Value == null) return Error(400, "没有文件");
            var id = parts.TryGetValue("id", out var given) && given.Value != null && Encoding.UTF8.GetString(given.Value).Trim().Length > 0
                ? Encoding.UTF8.GetString(given.Value).Trim() : Guid.NewGuid().ToString("N");
            var relative = id + Path.GetExtension(file.Key ?? "");
            Directory.CreateDirectory(_filesDir);
            File.WriteAllBytes(Path.Combine(_filesDir, relative), file.Value);
            var info = new JObject
            {
                ["id"] = id, ["relativeUrl"] = relative, ["absoluteUrl"] = $"{r.BaseUri}/files/{relative}",
                ["length"] = file.Value.Length, ["fullName"] = file.Key, ["mime"] = MimeMapping.GetMimeMapping(relative),
            };
            foreach (var k in new[] { "refId", "refType", "bventId", "remarks" })
                info[k] = parts.TryGetValue(k, out var v) && v.Value != null ? Encoding.UTF8.GetString(v.Value) : "";
            Put("files", info);
            return info;
        }

        private object DownloadFile(Request r)
        {
            var segments = r.Args.ToList();
            if (segments.Count > 2 && segments[0].EndsWith("x0") && segments[1] == "crop_true") segments.RemoveRange(0, 2);
            var name = Path.GetFileName(string.Join("/", segments));
            var path = Path.Combine(_filesDir, name);
            return name.Length > 0 && File.Exists(path) ? (object)File.ReadAllBytes(path) : NotFound(r);
        }

        #endregion

        #region 存储与工具

        private List<JObject> Col(string name)
        {
            lock (_lock)
            {
                return _data.TryGetValue(name, out var list) ? list.ToList() : new List<JObject>();
            }
        }

        private void Put(string collection, JObject rec)
        {
            lock (_lock)
            {
                PutIn(_data, collection, rec);
                PutIn(_written, collection, rec);
                var state = new JObject();
                foreach (var c in _written) state[c.Key] = new JArray(c.Value);
                File.WriteAllText(_statePath, state.ToString(), Encoding.UTF8);
            }
        }

        private object Remove(string collection, Func<JObject, bool> match)
        {
            lock (_lock)
            {
                foreach (var store in new[] { _data, _written })
                {
                    if (store.TryGetValue(collection, out var list)) list.RemoveAll(x => match(x));
                }
                var state = new JObject();
                foreach (var c in _written) state[c.Key] = new JArray(c.Value);
                File.WriteAllText(_statePath, state.ToString(), Encoding.UTF8);
            }
            return true;
        }

        private static void PutIn(Dictionary<string, List<JObject>> store, string collection, JObject rec)
        {
            var key = string.Equals(collection, "attendees", StringComparison.OrdinalIgnoreCase) ? "attendeeId" : "Id";
            if (!store.TryGetValue(collection, out var list)) store[collection] = list = new List<JObject>();
            var i = list.FindIndex(x => Str(x, key) == Str(rec, key));
            if (i >= 0) list[i] = rec; else list.Add(rec);
        }

        private IEnumerable<JObject> OfBvent(string collection, string bventId, long? ticks)
        {
            return Newer(Col(collection), ticks).Where(x => Str(x, "BventId") == bventId || Str(x, "MainBventId") == bventId);
        }

        /// <summary>推送上来的签到记录（不含签出）里不同参会人的数目，checkinPointId 为空时不分签到点</summary>
        private int SignedIn(string bventId, string checkinPointId)
        {
            return OfBvent("checkinRecords", bventId, null).Where(c => Str(c, "Direction") != "Out" && (checkinPointId == null || Str(c, "CheckinPointId") == checkinPointId))
                .Select(c => Str(c, "AttendeeId")).Distinct().Count();
        }

        private static IEnumerable<JObject> Newer(IEnumerable<JObject> items, long? ticks)
        {
            return ticks == null ? items : items.Where(x => Ticks(Str(x, "LatestUpdatedDate")) > ticks);
        }

        /// <summary>PaginatedItemsBody：按更新时间排序后分页</summary>
        private static JObject Page(IEnumerable<JObject> items, int pageNo, int pageSize)
        {
            pageNo = Math.Max(pageNo, 1);
            if (pageSize <= 0) pageSize = 500;
            var all = items.OrderBy(x => Ticks(Str(x, "LatestUpdatedDate"))).ToList();
            var list = all.Skip((pageNo - 1) * pageSize).Take(pageSize).ToList();
            return new JObject
            {
                ["PageNo"] = pageNo, ["PageSize"] = pageSize, ["TotalCount"] = all.Count, ["RecordCount"] = list.Count,
                ["TotalPage"] = (all.Count + pageSize - 1) / pageSize, ["List"] = new JArray(list),
            };
        }

        /// <summary>ES 查询条件：fieldAction 1 为等于，13 为不早于（时间）</summary>
        private static bool Matches(JObject rec, JObject condition)
        {
            var value = Str(rec, Str(condition, "fieldName"));
            var wanted = Str(condition, "fieldValue");
            switch (Str(condition, "fieldAction"))
            {
                case "1": return value == wanted;
                case "13": return Ticks(value) >= Ticks(wanted);
                default: throw new NotSupportedException("云平台替身不支持此查询条件：" + Str(condition, "fieldAction"));
            }
        }

        private static JObject Biz(object returnObj)
        {
            return new JObject { ["SysCode"] = 1000, ["IsSuccess"] = true, ["BusinessCode"] = 0, ["ReturnObj"] = JToken.FromObject(returnObj) };
        }

        private static JObject BizFail(string message)
        {
            return new JObject { ["SysCode"] = 1000, ["IsSuccess"] = false, ["BusinessCode"] = 1, ["BusinessMessage"] = message };
        }

        private static JObject ReadJson(string text)
        {
            using (var reader = new JsonTextReader(new StringReader(text)) { DateParseHandling = DateParseHandling.None })
            {
                return JObject.Load(reader);
            }
        }

        private static string Now()
        {
            return DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss.fffffff", CultureInfo.InvariantCulture);
        }

        private static string Str(JObject o, string name)
        {
            var t = o?.GetValue(name, StringComparison.OrdinalIgnoreCase);
            if (t == null || t.Type == JTokenType.Null) return null;
            return t is JValue v ? Convert.ToString(v.Value, CultureInfo.InvariantCulture) : t.ToString(Formatting.None);
        }

        private static string Cell(JToken t)
        {
            if (t == null || t.Type == JTokenType.Null) return "";
            return t is JValue v ? Convert.ToString(v.Value, CultureInfo.InvariantCulture) : t.ToString(Formatting.None);
        }

        private static IEnumerable<JObject> Children(JObject o, string name)
        {
            return (o.GetValue(name, StringComparison.OrdinalIgnoreCase) as JArray ?? new JArray()).Children<JObject>();
        }

        /// <summary>字符串数组属性的各项，没有该属性时为 null</summary>
        private static List<string> Strings(JObject o, string name)
        {
            return (o.GetValue(name, StringComparison.OrdinalIgnoreCase) as JArray)?.Select(t => (string)t).ToList();
        }

        /// <summary>设置属性，已有（不论大小写）的沿用其名</summary>
        private static void Set(JObject o, string name, string value)
        {
            var existing = o.Properties().FirstOrDefault(p => string.Equals(p.Name, name, StringComparison.OrdinalIgnoreCase));
            o[existing?.Name ?? name] = value;
        }

        private static decimal Dec(JObject o, string name)
        {
            return decimal.TryParse(Str(o, name), NumberStyles.Number, CultureInfo.InvariantCulture, out var d) ? d : 0;
        }

        private static bool Bool(JObject o, string name)
        {
            return bool.TryParse(Str(o, name), out var b) && b;
        }

        private static int Int(JObject o, string name)
        {
            return Int(Str(o, name));
        }

        private static int Int(string s)
        {
            return int.TryParse(s, out var i) ? i : 0;
        }

        private static long? Long(string s)
        {
            return long.TryParse(s, out var l) ? l : (long?)null;
        }

        private static long Ticks(string s)
        {
            return DateTime.TryParse(s, CultureInfo.InvariantCulture, DateTimeStyles.None, out var d) ? d.Ticks : 0;
        }

        private static long? TicksOf(JObject o, string name)
        {
            var s = Str(o, name);
            return string.IsNullOrEmpty(s) ? (long?)null : Ticks(s);
        }

        private sealed class Reply
        {
            public Reply(int status, object body)
            {
                Status = status;
                Body = body;
            }

            public int Status { get; }

            public object Body { get; }
        }

        private sealed class Request
        {
            private readonly HttpListenerRequest _request;
            private readonly byte[] _body;
            private JObject _json;

            public Request(HttpListenerRequest request, string[] args)
            {
                _request = request;
                Args = args;
                using (var ms = new MemoryStream())
                {
                    request.InputStream.CopyTo(ms);
                    _body = ms.ToArray();
                }
            }

            public string[] Args { get; }

            public string Path => _request.Url.AbsolutePath;

            public string BaseUri => _request.Url.GetLeftPart(UriPartial.Authority);

            public NameValueCollection Query => _request.QueryString;

            public JObject Json => _json ?? (_json = _body.Length == 0 ? new JObject() : ReadJson(Encoding.UTF8.GetString(_body)));

            public JArray JsonArray => _body.Length == 0 ? new JArray() : JArray.Parse(Encoding.UTF8.GetString(_body));

            public NameValueCollection Form => HttpUtility.ParseQueryString(Encoding.UTF8.GetString(_body));

            public string Arg(int i)
            {
                return i < Args.Length ? Args[i] : null;
            }

            public string Header(string name)
            {
                return _request.Headers[name];
            }

            /// <summary>multipart/form-data：名字 -> (文件名, 内容)</summary>
            public Dictionary<string, KeyValuePair<string, byte[]>> Multipart()
            {
                var parts = new Dictionary<string, KeyValuePair<string, byte[]>>(StringComparer.OrdinalIgnoreCase);
                var type = _request.ContentType ?? "";
                var at = type.IndexOf("boundary=", StringComparison.OrdinalIgnoreCase);
                if (at < 0) return parts;
                var boundary = Encoding.ASCII.GetBytes("--" + type.Substring(at + 9).Trim('"'));
                var latin = Encoding.GetEncoding("ISO-8859-1");
                var text = latin.GetString(_body);
                var marker = latin.GetString(boundary);
                foreach (var section in text.Split(new[] { marker }, StringSplitOptions.None))
                {
                    var headEnd = section.IndexOf("\r\n\r\n", StringComparison.Ordinal);
                    if (headEnd < 0) continue;
                    var head = section.Substring(0, headEnd);
                    var content = section.Substring(headEnd + 4);
                    if (content.EndsWith("\r\n")) content = content.Substring(0, content.Length - 2);
                    var name = HeadValue(head, "name");
                    if (name != null) parts[name] = new KeyValuePair<string, byte[]>(HeadValue(head, "filename"), latin.GetBytes(content));
                }
                return parts;
            }

            private static string HeadValue(string head, string key)
            {
                foreach (var piece in head.Split(';', '\r', '\n'))
                {
                    var kv = piece.Trim().Split(new[] { '=' }, 2);
                    if (kv.Length == 2 && kv[0].Trim().Equals(key, StringComparison.OrdinalIgnoreCase)) return kv[1].Trim().Trim('"');
                }
                return null;
            }
        }

        #endregion
    }
}
