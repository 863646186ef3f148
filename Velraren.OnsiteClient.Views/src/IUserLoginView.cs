/*
 * Login view contract that adds to the login error message view the login mode, tenant settings,
 * service type, culture, account, password, code, mobile and auto-login flags, and a LoginRecord
 * list for auto-complete.
 */
using Velraren.OnsiteClient.Entity.Aggregates.UserAggregate;
using System.Collections.Generic;

namespace Velraren.OnsiteClient.Views
{
    public interface IUserLoginView : ILoginErrorMsgView
    {
        string LoginMode { set; get; }
        bool LoginByTenantId { set; get; }
        string TenantId { set; get; }
        string AppServiceType { set; get; }
        string AppCultureName { set; get; }
        string Account { set; get; }
        string Password { set; get; }

        string Code { set; get; }

        bool IsMobile { set; get; }
        bool AutoLogin { set; get; }

        List<LoginRecord> AutoCompletedSource { set; get; }


    }
}
