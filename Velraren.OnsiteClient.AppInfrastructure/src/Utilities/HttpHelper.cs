/*
 * Builds and opens web addresses for the client: opening a URL in the browser, the password-reset
 * page, and auto-login links for several web sites. Each Build*RedirectUrl method picks the
 * domestic or overseas base from the current login user's service type. It then wraps a target
 * path in an autoLogin link on the event site that carries the code, user id and device id. Site
 * bases come from Builtin.Application and the session from ClientRuntimes.Settings, so these
 * methods read global state at call time.
 */
using Velraren.OnsiteClient.Entity.Aggregates.AppAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.UserAggregate;
using Velraren.OnsiteClient.Infrastructure;
using Velraren.OnsiteClient.Infrastructure.Extensions;
using Microsoft.Win32; // 注册表操作等
using System; // Uri类
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Diagnostics;
using System.Web;

namespace Velraren.OnsiteClient.AppInfrastructure.Utilities
{
  /// <summary>
  /// http帮助类
  /// </summary>
  public static class HttpHelper
  {
    /// <summary>
    /// url编码
    /// </summary>
    /// <param name="url"></param>
    /// <returns></returns>
    public static string UrlEncode(string url)
    {
      // HttpUtility.UrlEncode turns spaces into '+', writes lowercase hex escapes such as %2f, and
      // returns null for null.
      return HttpUtility.UrlEncode(url);
    }
    /// <summary>
    /// 打开网址
    /// </summary>
    /// <param name="url"></param>
    /// <returns></returns>
    public static bool OpenUrl(string url)
    {
      try
      {
        // Opens the address through the shell, so its default handler receives it.
        Process.Start(url);
      }
      catch (Exception)
      {
        try
        {
          RegistryKey retKey = Registry.ClassesRoot.OpenSubKey("http\\shell\\open\\command", false);
          if (retKey != null)
          {
            // As a fallback, reads the registered http open command and takes the text between its
            // first pair of double quotes as the browser executable. A null or unquoted value
            // throws here, and the method then returns false.
            Process.Start((retKey.GetValue(null, null) as string).Split('"')[1], url);
          }
          return true;
        }
        catch (Exception)
        {
          return false;
        }
      }
      return true;
    }
    public static void OpenForgotPasswordUrl(string appServiceType)
    {
      string ownerServerSsoSiteUrl = Builtin.Application.SsoSiteUri;
      // Compares the raw service type code, and any other value keeps the domestic sign-on site.
      if (appServiceType == AppServiceTypeEnum.Overseas.Code)
      {
        ownerServerSsoSiteUrl = Builtin.Application.Overseas_SsoSiteUri;
      }
      // ReturnUrl is already percent-encoded ('%3F' is '?', '%3D' is '='), but the language
      // setting is appended unencoded. The page route follows the '#'.
      string retpwd_url = ownerServerSsoSiteUrl + "/evos.html?ReturnUrl=%3Flanguage%3D" + ClientRuntimes.Settings.Language + "&cache=cache#/pages/forgotpwd/index";
      OpenUrl(retpwd_url);
    }

    /// <summary>
    /// Expo 关联 userId deviceId [eventId args] 验证通过后 携带 args跳转回系统
    /// </summary>
    /// <returns></returns>
    public static string BuildSsoRedirectUrl(string loginUserId, string autoCode, string deviceId, string orgId, string gotoUrl)
    {
      gotoUrl = UrlEncode(gotoUrl);
      // Only the return address is encoded, while code, user id and device id are inserted as
      // given. This builder always uses the domestic event site.
      return Builtin.Application.EventSiteUri + "/home/autoLogin?code=" + autoCode + "&uid=" + loginUserId + "&did=" + deviceId + "&returl=" + gotoUrl;
    }

    /// <summary>
    /// 构建 DbmsSiteRedirectUrl
    /// </summary>
    /// <returns></returns>
    public static string BuildDbmsSiteRedirectUrl(WebAuthCode webAuthCode, string gotoUrl)
    {
      if (webAuthCode == null || ClientRuntimes.Settings.SelectedBvent == null || ClientRuntimes.Settings.CurrentLoginUser == null)
      {
        // Returns an empty string when the auth code, the selected event or the logged-in user is
        // missing, so callers get "" instead of a link.
        return "";
      }
      string eventSiteUrl = Builtin.Application.EventSiteUri;
      string dbmsSiteUrl = Builtin.Application.DbmsSiteUri;
      if (ClientRuntimes.Settings.CurrentLoginUser.ServiceType == AppServiceTypeEnum.Overseas.Code)
      {
        eventSiteUrl = Builtin.Application.Overseas_EventSiteUri;
        dbmsSiteUrl = Builtin.Application.Overseas_DbmsSiteUri;
      }
      // The target path is joined to the site base and the whole absolute address is encoded, so
      // its ':' and '/' appear as %3a and %2f inside returl. A gotoUrl that starts with '/' ends
      // up with a double slash.
      gotoUrl = UrlEncode(dbmsSiteUrl + "/" + gotoUrl);
      return eventSiteUrl + "/home/autoLogin?code=" + webAuthCode.Code + "&uid=" + webAuthCode.LoginUserId + "&did=" + webAuthCode.ClientId + "&returl=" + gotoUrl;
    }

    /// <summary>
    /// 构建 EventExpoSiteRedirectUrl
    /// </summary>
    /// <returns></returns>
    public static string BuildEventExpoSiteRedirectUrl(WebAuthCode webAuthCode, string gotoUrl)
    {
      if (webAuthCode == null || ClientRuntimes.Settings.SelectedBvent == null || ClientRuntimes.Settings.CurrentLoginUser == null)
      {
        // Uses the same guard and link shape as the DBMS builder, and only the target site
        // differs.
        return "";
      }
      //根据用户账户类型获取系统跳转地址
      string eventSiteUrl = Builtin.Application.EventSiteUri;
      string expoSiteUrl = Builtin.Application.EventExpoSiteUri;
      if (ClientRuntimes.Settings.CurrentLoginUser.ServiceType == AppServiceTypeEnum.Overseas.Code)
      {
        eventSiteUrl = Builtin.Application.Overseas_EventSiteUri;
        expoSiteUrl = Builtin.Application.Overseas_EventExpoSiteUri;
      }
      gotoUrl = UrlEncode(expoSiteUrl + "/" + gotoUrl);
      return eventSiteUrl + "/home/autoLogin?code=" + webAuthCode.Code + "&uid=" + webAuthCode.LoginUserId + "&did=" + webAuthCode.ClientId + "&returl=" + gotoUrl;
    }

    /// <summary>
    /// 构建 给展台负责增加成员的EVOS注册链接
    /// </summary>
    /// <param name="exhibitorId"></param>
    /// <returns></returns>
    public static string BuildExpoAddExhibitorMemberUrl(string exhibitorId)
    {
      string myboothSiteUrl = Builtin.Application.EventMyboothSiteUri;
      // Requires a logged-in user, because CurrentLoginUser is read directly here.
      if (ClientRuntimes.Settings.CurrentLoginUser.ServiceType == AppServiceTypeEnum.Overseas.Code)
      {
        myboothSiteUrl = Builtin.Application.Overseas_EventMyboothSiteUri;
      }
      // The enc parameter is the lowercased ToMd5 result of the exhibitor id with a fixed suffix
      // appended. exhibitorId itself goes into the query unencoded.
      string enc = exhibitorId + "<EXHIBITOR_ENC_SALT>";
      return myboothSiteUrl + "/mobile/" + ClientRuntimes.Settings.SelectedBventId + "/notLoginAdd?exhibitorId=" + exhibitorId + "&enc=" + enc.ToMd5().ToLower()+"&from=onsitepc";
    }

    /// <summary>
    /// 构建 BventSiteRedirectUrl
    /// </summary>
    /// <returns></returns>
    public static string BuildBventSiteRedirectUrl(WebAuthCode webAuthCode, string gotoUrl)
    {
      if (webAuthCode == null || ClientRuntimes.Settings.SelectedBvent == null || ClientRuntimes.Settings.CurrentLoginUser == null)
      {
        return "";
      }
      //根据用户账户类型获取系统跳转地址
      string eventSiteUrl = Builtin.Application.EventSiteUri;
      if (ClientRuntimes.Settings.CurrentLoginUser.ServiceType == AppServiceTypeEnum.Overseas.Code)
      {
        eventSiteUrl = Builtin.Application.Overseas_EventSiteUri;
      }
      // The target is on the event site itself, so the same base appears both before autoLogin and
      // inside returl.
      gotoUrl = UrlEncode(eventSiteUrl + "/" + gotoUrl);
      return eventSiteUrl + "/home/autoLogin?code=" + webAuthCode.Code + "&uid=" + webAuthCode.LoginUserId + "&did=" + webAuthCode.ClientId + "&returl=" + gotoUrl;
    }

    /// <summary>
    /// 构建 EventSiteRedirectUrl Light
    /// </summary>
    /// <returns></returns>
    public static string BuildEventLightSiteRedirectUrl(WebAuthCode webAuthCode, string gotoUrl)
    {
      if (webAuthCode == null || ClientRuntimes.Settings.SelectedBvent == null || ClientRuntimes.Settings.CurrentLoginUser == null)
      {
        return "";
      }
      // The light event site serves both as the autoLogin page and as the target base.
      string eventSiteUrl = Builtin.Application.EventLightSiteUri;
      if (ClientRuntimes.Settings.CurrentLoginUser.ServiceType == AppServiceTypeEnum.Overseas.Code)
      {
        eventSiteUrl = Builtin.Application.Overseas_EventLightSiteUri;
      }
      gotoUrl = UrlEncode(eventSiteUrl + "/" + gotoUrl);
      return eventSiteUrl + "/home/autoLogin?code=" + webAuthCode.Code + "&uid=" + webAuthCode.LoginUserId + "&did=" + webAuthCode.ClientId + "&returl=" + gotoUrl;
    }

    /// <summary>
    /// 1970-01-01 8点
    /// </summary>
    public static readonly DateTime TimestampStartTime = new DateTime(1970, 1, 1, 8, 0, 0);

    /// <summary>
    /// 获取时间戳 传入DateTime 返回string类型的时间戳
    /// </summary>
    /// <param name="dateTime"></param>
    /// <returns></returns>
    public static string GetTimestamp(this DateTime dateTime)
    {
      // Gives milliseconds since 1970-01-01 08:00, rounded to a whole number. Subtract ignores
      // DateTime.Kind, so 1970-01-01 08:00:01 gives "1000" and earlier times give negative values.
      // For a local time at UTC+8 this equals Unix milliseconds.
      return Convert.ToInt64(dateTime.Subtract(TimestampStartTime).TotalMilliseconds).ToString();
    }
    /// <summary>
    /// 从URL获取查询参数
    /// </summary>
    /// <param name="uri"></param>
    /// <returns></returns>
    public static Dictionary<string, string> GetQueryParametersFromUrl(Uri uri)
    {
      Dictionary<string, string> result = new Dictionary<string, string>();
      if (uri != null)
      {
        // Only http and https addresses are parsed, and other schemes or null give an empty
        // dictionary.
        if (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps)
        {
          // ParseQueryString decodes names and values, and a repeated key comes back as one entry
          // with its values joined by commas, so ?a=1&a=2 gives a = "1,2".
          NameValueCollection nameValues = HttpUtility.ParseQueryString(uri.Query);
          foreach (var key in nameValues.AllKeys)
          {
            result[key] = nameValues[key];
          }
          return result;
        }
      }
      return result;
    }

  }
}
