/*
 * Runs the login screen. It picks automatic or manual login from the stored client token,
 * validates the view's input, logs in by verification code or by account and password, and on
 * success persists the token and the loaded user in ClientRuntimes.Settings. For clerks it also
 * refreshes and loads the user's active event and stores it as the selected event, clearing the
 * settings if that fails. For other users it switches the server run model. The remaining methods
 * pass calls through to the login, event and check-in point models or the system API.
 */
using Velraren.OnsiteClient.AppInfrastructure;
using static Velraren.OnsiteClient.AppInfrastructure.ClientRuntimes;
using Velraren.OnsiteClient.AppInfrastructure.Enums;
using Velraren.OnsiteClient.AppInfrastructure.Resource;
using Velraren.OnsiteClient.Entity;
using Velraren.OnsiteClient.Entity.Aggregates.AppAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.BventAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.CheckinPointAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.UserAggregate;
using Velraren.OnsiteClient.Infrastructure.Extensions;
using Velraren.OnsiteClient.Model;
using Velraren.OnsiteClient.Model.Interfaces;
using Velraren.OnsiteClient.Model.ResponseEntities;
using Velraren.OnsiteClient.Model.WebApiClient;
using Velraren.OnsiteClient.Presenters.Monitors;
using Velraren.OnsiteClient.Views;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using WebApiClient;

namespace Velraren.OnsiteClient.Presenters
{
	public class UserLoginPresenter : AbstractPresenterBase<LoginUser>
	{
		protected ILoginModel LoginModel { get; }
		protected IUserLoginView LoginView { get; }
		protected IBventModel BventModel { get; }
		protected IAttendeeModel AttendeeModel { get; }
		protected ICheckinPointModel CheckinPointModel { get; }

		/// <summary>
		/// The view passed in must implement IUserLoginView, since it is cast to it here; the other
		/// models come from the shared ModelContainer.
		/// </summary>
		public UserLoginPresenter(IViewBase view) : base(view, ModelContainer.GetComponent<ILoginModel>())
		{
			LoginModel = (ILoginModel)CurrentModel;
			LoginView = (IUserLoginView)CurrentView;
			BventModel = ModelContainer.GetComponent<IBventModel>();
			AttendeeModel = ModelContainer.GetComponent<IAttendeeModel>();
			CheckinPointModel = ModelContainer.GetComponent<ICheckinPointModel>();
		}

		protected override async void DoInitView(params string[] args)
		{
			// A stored non-blank client token switches the view to automatic login; otherwise the
			// view gets this workstation's past login records for autocompletion.
			if(ClientRuntimes.Settings != null && !string.IsNullOrWhiteSpace(ClientRuntimes.Settings.ClientToken))
			{
				LoginView.LoginMode = "Auto";
				LoginView.AutoLogin = true;
			}
			else
			{
				var loginRecords = (await LoginModel.GetLoginRecordsAsync(WorkStationInfo.Current.ClientId)).ToList();
				LoginView.AutoCompletedSource = loginRecords;
				//获取当前登录用户所在应用
				var currentAppServiceType = await LoadCurrentAppServiceType();
				LoginView.AppServiceType = currentAppServiceType;
			}
			// The data count monitor is started in both branches.
			DataCountChangeMonitor.DefaultMonitor.Start();
		}

		/// <summary>
		/// Checks run in order, and the first failure sets the view's error type and message and
		/// returns false. A login mode other than "Account" or "Code" passes once the tenant id and
		/// account checks pass.
		/// </summary>
		protected bool IsValid()
		{
			bool isValid = true;
			// An account starting with "#" is rejected when logging in by tenant id. This check
			// runs before the blank checks, so Account is expected to be non-null here.
			if (LoginView.Account.StartsWith("#") && LoginView.LoginByTenantId)
			{
				LoginView.ErrorType = LoginErrorType.UnknowErr;
				LoginView.ErrorMsg = "不需要主账号，请切换至签到员登录";
				return false;
			}
			if (string.IsNullOrWhiteSpace(LoginView.TenantId))
			{
				LoginView.ErrorType = LoginErrorType.UnknowErr;
				LoginView.ErrorMsg = ResourceVisitor.GetString("LoginView_Tips_TenanId", "请输入主账号ID");
				return false;
			}
			if (string.IsNullOrWhiteSpace(LoginView.Account))
			{
				LoginView.ErrorType = LoginErrorType.Account;
				LoginView.ErrorMsg = ResourceVisitor.GetString("LoginView_Tips_Error_Account", "账号不能为空");
				return false;
			}
			switch (LoginView.LoginMode)
			{
				case "Account":
					if (string.IsNullOrWhiteSpace(LoginView.Password))
					{
						LoginView.ErrorType = LoginErrorType.Password;
						LoginView.ErrorMsg = ResourceVisitor.GetString("LoginView_Tips_Password", "请输入密码");
						return false;
					}
					break;
				case "Code":
					if (string.IsNullOrWhiteSpace(LoginView.Code))
					{
						LoginView.ErrorType = LoginErrorType.MobileCode;
						LoginView.ErrorMsg = ResourceVisitor.GetString("LoginView_Tips_MobileCode", "清输入验证码");
						return false;
					}
					break;
			}
			return isValid;
		}

		public async Task<ClientApiResponse<string>> DoLogin()
		{
			// The input is read before validation. A failed validation returns an unsuccessful
			// response with empty strings and zero, without calling the server.
			var account = LoginView.Account;
			var pwd = LoginView.Password;
			var tenantId = LoginView.TenantId;
			var code = LoginView.Code;

			if (!IsValid())
			{
				return new ClientApiResponse<string>(false, "", "", 0);
			}

			ClientApiResponse<string> loginResult;
			// Only "Code" mode uses verification code login; every other mode falls through to
			// account and password login. On failure, Body.Data holds the message shown in the
			// view.
			if (LoginView.LoginMode == "Code")
			{
				loginResult = await LoginModel.LoginByCodeAsync(tenantId, account, code, LoginView.IsMobile);
				if (loginResult.Body.IsSuccess)
				{
					// The token is saved before the current user is loaded.
					SaveCurrentClientToken(loginResult.Body.Data);
					await SaveCurrentLoginUser();
				}
				else
				{
					LoginView.ErrorType = LoginErrorType.MobileCode;
					LoginView.ErrorMsg = loginResult.Body.Data;
				}
				return loginResult;
			}

			loginResult = await LoginModel.LoginByAccountAsync(tenantId, account, pwd);
			if (loginResult.Body.IsSuccess)
			{
				SaveCurrentClientToken(loginResult.Body.Data);
				await SaveCurrentLoginUser();
			}
			else
			{
				LoginView.ErrorType = LoginErrorType.Password;
				LoginView.ErrorMsg = loginResult.Body.Data;
			}
			return loginResult;
		}

		public void SaveCurrentClientToken(string clientToken)
		{
			ClientRuntimes.Settings.ClientToken = clientToken;
			ClientRuntimes.SaveCurrentSettings();
		}

		private async Task SaveCurrentLoginUser()
		{
			// A null user leaves the settings untouched, and the device is not reported online.
			var res = await LoginModel.LoadCurrentLoginUser();
			var loginUser = res.Body.Data;
			if (loginUser != null)
			{
				ClientRuntimes.Settings.CurrentLoginUser = loginUser;
				if (loginUser.IsClerk)
				{
					ClientRuntimes.Settings.TopOrgId = loginUser.TopOrgId;
					// A false refresh, a missing event or any exception all end the same way: the
					// settings are cleared and a generic login failure exception reaches the
					// caller. The throws inside the try are caught and replaced by the catch
					// below.
					try
					{
						if (!await BventModel.RefreshAsync(loginUser.ActiveBventId))
						{
							ClientRuntimes.ClearCurrentSettings();
							throw new Exception("登录失败，获取会议信息失败");
						}
						var bvent = await GetBventAsync(loginUser.ActiveBventId);
						if (bvent == null)
						{
							ClientRuntimes.ClearCurrentSettings();
							throw new Exception("登录失败，获取会议信息失败");
						}
						ClientRuntimes.Settings.SelectedBventId = loginUser.ActiveBventId;
						ClientRuntimes.Settings.SelectedBvent = bvent;
					}
					catch (Exception)
					{
						ClientRuntimes.ClearCurrentSettings();
						throw new Exception("登录失败，获取会议信息失败");
					}
				}

				// Saved for clerks and non-clerks alike, after any clerk event fields have been
				// set.
				ClientRuntimes.SaveCurrentSettings();

				// Non-clerks switch the server run model to the one carried by the saved user.
				if (!loginUser.IsClerk)
				{
					await SwitchRunModel();
				}

				CheckinDeviceStatusMonitor.Online();
			}
		}

		public async Task<Bvent> GetBventAsync(string bventId)
		{
			return await BventModel.GetDetailAsync(bventId);
		}

		public async Task SwitchRunModel()
		{
			await HttpApi.Resolve<ISystemClientApi>().SwitchRunModelAsync(ClientRuntimes.Settings.CurrentLoginUser.RunModel);
		}

		public async Task SwitchOrganizationAsync(string orgId)
		{
			await HttpApi.Resolve<ISystemClientApi>().SwitchOrganizationAsync(orgId);
		}

		public async Task<ClientApiResponse<bool>> AutoLogin()
		{
			// On success the attendee cache is refreshed before the user is loaded and saved.
			var loginResult = await LoginModel.AutoLogin();
			if (loginResult.Body.IsSuccess)
			{
				await AttendeeModel.RefreshAttendeeMemoryAsync();
				await SaveCurrentLoginUser();
			}
			return loginResult;
		}

		public async Task<bool> SetCurrentAppServiceType(string appServiceType)
		{
			ClientApiResponse<bool> resp = await LoginModel.SetCurrentAppServiceType(appServiceType);
			// A null response or body counts as failure.
			return resp != null && resp.Body != null && resp.Body.IsSuccess;
		}

		public async Task<bool> SetCurrentAppCulture(string cultureName)
		{
			ClientApiResponse<bool> resp = await LoginModel.SetCurrentAppCultureName(cultureName);
			return resp != null && resp.Body != null && resp.Body.IsSuccess;
		}


		public async Task<string> LoadCurrentAppServiceType()
		{
			var resp = await LoginModel.LoadCurrentAppServiceType();
			// A null response, a null body or blank data falls back to the default service type
			// code.
			if (resp != null && resp.Body != null && !string.IsNullOrWhiteSpace(resp.Body.Data))
			{
				return resp.Body.Data;
			}
			else
			{
				return AppServiceTypeEnum.Default.Code;
			}
		}

		public string LoadCurrentAppCultureName()
		{
			// Falls back to "zh-CN" when no settings exist or the stored language is blank.
			string currentCultureName = "zh-CN";
			if (ClientRuntimes.Settings != null && !string.IsNullOrWhiteSpace(ClientRuntimes.Settings.Language))
			{
				currentCultureName = ClientRuntimes.Settings.Language;
			}
			return currentCultureName;
		}

		public async Task<AuthCodeResponse<AuthCode>> GeAuthCode()
		{
			return await LoginModel.GeAuthCode();
		}

		public async Task<AuthCodeResponse<bool>> SendVerificationCode(AuthCodeRequest authCode, string account)
		{
			return await LoginModel.SendVerificationCode(authCode, account, LoginView.IsMobile);
		}

		public async Task<bool> ExecuteActivedBventDataSyncAsync()
		{
			return await BventModel.ExecuteDataSyncAsync(ClientRuntimes.Settings.SelectedBventId);
		}

		public async Task<CheckinPoint> GetCheckinPointById(string checkinPointId)
		{
			return await CheckinPointModel.GetDetailAsync(checkinPointId);
		}

		public async Task<List<CheckinPoint>> GetClerkCheckinList()
		{
			PaginatedItemsBody <CheckinPoint> paginatedItemsBody = null;
			var bventId = ClientRuntimes.Settings.SelectedBventId;
			// Page 1 with a page size of int.MaxValue asks for all check-in points in one page,
			// filtered by the selected event and the user's check-in point id.
			paginatedItemsBody = await CheckinPointModel.GetPaginatedClerkCheckinPointsAsync(1, int.MaxValue, bventId, ClientRuntimes.Settings.CurrentLoginUser.CheckinPointId, "");
			// Returns an empty list rather than null when nothing comes back.
			if (paginatedItemsBody != null && !paginatedItemsBody.List.IsEmpty()) {
				return paginatedItemsBody.List.ToList();
			}
			return new List<CheckinPoint>();
		}

		
		public async Task<List<Organization>> GetPlannerOrgsAsync()
		{
			return await LoginModel.GetPlannerOrgsAsync();
		}

	}
}
