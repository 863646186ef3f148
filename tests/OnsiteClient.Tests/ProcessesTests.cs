// Tests of what talks to the main app over IPC: the IPC server started again, the device manager as the process
// that ExternalDeviceMonitor starts, and the external screen's form (ExternalScreen) with DisplayScreenTemplatePresenter;
// and the local Web API's remaining controllers.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Newtonsoft.Json;
using Velraren.OnsiteClient.AppInfrastructure;
using Velraren.OnsiteClient.AppInfrastructure.Enums;
using Velraren.OnsiteClient.AppInfrastructure.ExternalDevice;
using Velraren.OnsiteClient.AppInfrastructure.ExternalScreen;
using Velraren.OnsiteClient.AppInfrastructure.IPC;
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.BventAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.CheckinPointAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.DeviceAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.ExternalScreenAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.ExhibitorAggregate;
using Velraren.OnsiteClient.ExternalScreen;
using Velraren.OnsiteClient.LocalServicesCore.WebApiClient;
using Velraren.OnsiteClient.Model.Interfaces;
using Velraren.OnsiteClient.Model.WebApiClient;
using Velraren.OnsiteClient.Presenters;
using Velraren.OnsiteClient.Repository;
using Velraren.OnsiteClient.WinformApp.UserControls.Attendees;
using WebApiClient;
using Xunit;

namespace OnsiteClient.Tests
{
    [Collection("ModelContainer")]
    public class ProcessesTests
    {
        private static string NewId() => Guid.NewGuid().ToString("N");

        /// <summary>An event with one register point and one registered attendee with the given codes.</summary>
        private static async Task<(string BventId, CheckinPoint Point, Attendee Attendee)> SeedAsync(string checkinCode, string rfidCode)
        {
            var bventId = NewId();
            await new BventRepository().InsertAsync(new Bvent { Id = bventId });
            var point = new CheckinPoint { Id = NewId(), BventId = bventId, Name = "东门", Type = CheckinPointTypes.Register, Status = "Enable", CheckinRangeType = CheckinRangeType.All };
            await new CheckinPointRepository().InsertRangeAsync(new List<CheckinPoint> { point });
            var attendee = new Attendee
            {
                Id = NewId(), AttendeeId = NewId(), BventId = bventId, MainBventId = bventId, FullName = "王五", CheckinCode = checkinCode, RfidCode = rfidCode,
                Status = RegStatus.Registered.Code, CheckinStatus = CheckinStatus.UnSignedIn.Code
            };
            await new AttendeeRepository().BatchSaveAttendeeAsync(bventId, new List<Attendee> { attendee }, false);
            return (bventId, point, attendee);
        }

        /// <summary>Points the settings of a program beside the tests at this process's local Web API.</summary>
        private static void UseThisLocalApi(string exeName)
        {
            var config = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, exeName + ".config");
            File.WriteAllText(config, Regex.Replace(File.ReadAllText(config), "(\"LocalApiSiteUri\" value=\")[^\"]*", "${1}" + ConfigurationManager.AppSettings["LocalApiSiteUri"]));
        }

        /// <summary>A screen template of the event, stored as the pull stores it.</summary>
        private static async Task<ScreenStyleTemplate> SaveScreenTemplateAsync(string bventId, string screenType, string attendeePointId = null)
        {
            var template = new ScreenStyleTemplate { Id = NewId(), BventId = bventId, Name = ScreenTypes.GetName(screenType), ScreenType = screenType, Width = 1920, Height = 1080 };
            template.CheckinSetting = new ScreenCheckinSetting { Id = NewId(), ScreenTemplateId = template.Id, CheckinPointIdOfAttendee = attendeePointId };
            await new ExternalScreenRepository().BatchSaveAsync(new List<ScreenStyleTemplate> { template });
            return template;
        }

        private static async Task<List<CheckinRecord>> CheckinRecordsAsync(string bventId, string attendeeId)
        {
            var attendees = new AttendeeRepository();
            return (await new CheckinRecordRepository(attendees, null, new CheckinPointRepository()).GetListAsync(null))
                .Where(r => r.BventId == bventId && r.AttendeeId == attendeeId).ToList();
        }

        /// <summary>
        /// The controllers that the other tests through the started local Web API leave out: a call through the
        /// models (the devices' interface has no model) reaching each one's service, the last two the cloud's stand-in.
        /// </summary>
        [Fact]
        public async Task Statistics_exhibitor_print_users_devices_and_system_controllers_answer_the_models_from_their_services()
        {
            var (bventId, point, attendee) = await SeedAsync("4" + DateTime.Now.Ticks.ToString().Substring(7), null);
            var exhibitor = new Exhibitor { Id = NewId(), BventId = bventId, Name = "展商乙" };
            await new ExhibitorRepository(new AttendeeRepository()).BatchSaveExhibitorsAsync(bventId, new List<Exhibitor> { exhibitor });
            ClientRuntimes.Settings.SelectedBventId = bventId;
            CloudAtSiteUri.EnsureStarted();
            RemoteApiFactory.Initialize();

            var statistics = await ModelContainer.GetComponent<ICheckinPointCheckinStatisticsModel>().GetCategStatsOfAttendeeAsync(bventId, null, null);
            Assert.Equal(point.Id, statistics.CheckinStatisticsList.Single().CheckinPointId);
            Assert.Equal("展商乙", (await ModelContainer.GetComponent<IExhibitorModel>().GetExhibitorByIdAsync(bventId, exhibitor.Id)).Name);
            var print = ModelContainer.GetComponent<IPrintModel>();
            Assert.True(await print.SavePrintRecordAsync(new PrintRecordDetail { Id = NewId(), BventId = bventId, AttendeeId = attendee.AttendeeId, CheckinCode = attendee.CheckinCode }));
            Assert.Equal(attendee.CheckinCode, (await print.GetAttendeePrintRecordsAsync(attendee.AttendeeId)).Single().CheckinCode);
            var login = ModelContainer.GetComponent<ILoginModel>();
            Assert.Equal(ClientRuntimes.Settings.ClientToken, (await login.LoadCurrentLoginUser()).Body.Data.Id);
            Assert.InRange(await HttpApi.Resolve<IDeviceClientApi>().GetServerTimeAsync(), DateTime.Now.AddMinutes(-1), DateTime.Now.AddMinutes(1));
            Assert.Contains(await login.GetPlannerOrgsAsync(), o => o.Name == "演示主办方");
        }

        /// <summary>The main app starts a monitor's IPC server again when a closed screen or an ended device manager exits.</summary>
        [Fact]
        public void Ipc_server_started_again_after_a_stop_takes_messages()
        {
            var options = new IpcServerOptions { Name = "IpcRestart", PortName = "OnsiteTestIpc" + NewId(), Route = "Test" };
            var server = new IpcMessageServer(options);
            var received = new BlockingCollection<string>();
            server.RecivedRemoteMessage += (s, e) => received.Add(e.Message);
            server.Start();
            server.Stop();
            server.Start();
            var domain = AppDomain.CreateDomain("ipc-client", null, AppDomain.CurrentDomain.SetupInformation);
            try
            {
                var client = (IpcMessageTests.ClientSide)domain.CreateInstanceAndUnwrap(typeof(IpcMessageTests.ClientSide).Assembly.FullName, typeof(IpcMessageTests.ClientSide).FullName);
                client.Send(options.Name, options.PortName, options.Route, "again");
                Assert.True(received.TryTake(out var message, TimeSpan.FromSeconds(10)));
                Assert.Equal("again", message);
            }
            finally
            {
                AppDomain.Unload(domain);
                server.Stop();
            }
        }

        /// <summary>
        /// The device manager as the main app starts it, from this folder through this process's ExternalDeviceMonitor,
        /// with the add-attendee page listening for its data.
        /// </summary>
        [Fact]
        public async Task Device_manager_process_checks_in_a_tag_at_the_gate_and_sends_a_card_to_the_add_attendee_page_over_IPC()
        {
            // the page, with no WinForms context put on this thread (Mono's would post the awaits below to another thread)
            WindowsFormsSynchronizationContext.AutoInstall = false;
            var page = new UcAddAttendeeWebView((UcAttendeeList)null);
            WindowsFormsSynchronizationContext.AutoInstall = true;
            var epc = Guid.NewGuid().ToString("N").Substring(0, 24).ToUpper();
            var (bventId, point, attendee) = await SeedAsync(null, epc);
            var gate = new Gate
            {
                Id = NewId(), GateName = "东门闸机", DeviceType = "G302", CommunicationMode = "TCP/IP", Ip = "127.0.0.1", Port = "6000",
                IsDirectionCheck = true, IsCheckIn = true, WarnInterval = "5", WarnContinue = "5"
            };
            await new DeviceGateRepository().InsertAsync(gate);
            LocalApiAtSiteUri.EnsureStarted();

            // beside the tests: the ID card reader's library (built into bin/), the device manager's settings pointing at
            // this process's local Web API, and the files the RFID reader's and the card reader's stand-ins read
            var dir = AppDomain.CurrentDomain.BaseDirectory;
            if (!File.Exists(Path.Combine(dir, "libsdtapi.so")))
                File.Copy(Path.Combine(dir, "..", "libsdtapi.so"), Path.Combine(dir, "libsdtapi.so"));
            UseThisLocalApi("OnsiteClient.ExternalDeviceManager.exe");
            var tagFile = Path.Combine(Path.GetTempPath(), "tags-" + NewId());
            var cardFile = Path.Combine(Path.GetTempPath(), "idcard-" + NewId());
            Environment.SetEnvironmentVariable("AERFID_TAG_FILE", tagFile);
            Environment.SetEnvironmentVariable("SDTAPI_CARD_FILE", cardFile);
            // the device manager reads the selected event from the settings; the point is chosen once it runs
            ClientRuntimes.Settings.SelectedBventId = bventId;
            ClientRuntimes.Settings.SelectedCheckPointId = "";
            ClientRuntimes.SaveCurrentSettings();

            var monitor = ExternalDeviceMonitor.Instance;
            monitor.StopExternalDeviceManager(); // one that a main window of another test started
            var data = new BlockingCollection<DeviceDataMessage>();
            EventHandler<ReciveDeviceDataEventArgs> received = (s, e) => data.Add(e.DeviceData);
            monitor.ReciveDeviceData += received;
            string Next(DeviceType type)
            {
                while (data.TryTake(out var next, TimeSpan.FromSeconds(30)))
                {
                    if (next.DeviceType == type)
                        return next.Source;
                }
                return null;
            }
            try
            {
                // as the main window starts it: with the ID card reader
                monitor.StartExternalDevice(new DeviceStartArgument { DeviceType = DeviceType.IdCardReader, DeviceName = "身份证读卡器" });
                // its gate reader reports the gate connected once the device manager runs (and its IPC client is up)
                for (int i = 0; i < 150 && (await new DeviceGateRepository().GetAsync(gate.Id)).Status != "已连接"; i++)
                    await Task.Delay(200);
                // as 立即签到 stores it: the point reaches the running device manager
                ClientRuntimes.Settings.SelectedCheckPointId = point.Id;
                await Task.Delay(1000);

                File.AppendAllText(tagFile, epc + " 1\n");
                var gateInfo = JsonConvert.DeserializeObject<GateCheckinInfo>(Next(DeviceType.Gate) ?? "{}");
                Assert.Equal(attendee.AttendeeId, gateInfo.Attendee?.AttendeeId);
                Assert.Equal(MatchStatus.Success, gateInfo.CheckinMatchStatus);
                Assert.Equal(point.Id, (await CheckinRecordsAsync(bventId, attendee.AttendeeId)).Single().CheckinPointId);

                File.WriteAllText(cardFile, "Name=赵六\nGender=男\nCode=110101199001011234\n");
                Assert.NotNull(Next(DeviceType.IdCardReader));
                Assert.Contains("that.WebSetFullInfo({name:'赵六',id:'110101199001011234'})", page.Browser.ExecutedScripts.ToArray());
            }
            finally
            {
                monitor.ReciveDeviceData -= received;
                monitor.StopExternalDeviceManager();
                page.Dispose();
                Environment.SetEnvironmentVariable("AERFID_TAG_FILE", null);
                Environment.SetEnvironmentVariable("SDTAPI_CARD_FILE", null);
                await new DeviceGateRepository().DeleteAsync(gate.Id);
            }
        }

        /// <summary>
        /// A self-help screen as the main app starts it, in its own process: an ID card that the main app hands on to it
        /// checks its holder in at the screen's point.
        /// </summary>
        [Fact]
        public async Task Self_help_screen_process_checks_in_the_holder_of_an_id_card_that_the_main_app_hands_on()
        {
            var code = "110101" + DateTime.Now.Ticks.ToString().Substring(6);
            var (bventId, point, attendee) = await SeedAsync(code, null);
            var template = await SaveScreenTemplateAsync(bventId, ScreenTypes.SelfHelpCheckin, point.Id);
            LocalApiAtSiteUri.EnsureStarted();
            UseThisLocalApi("OnsiteClient.ExternalScreen.exe");
            ClientRuntimes.Settings.SelectedBventId = bventId;
            ClientRuntimes.SaveCurrentSettings();

            var monitor = ScreenMonitor();
            monitor.DisplayScreen(template, point.Id);
            try
            {
                var card = new DeviceDataMessage { DeviceType = DeviceType.IdCardReader, Source = JsonConvert.SerializeObject(new IdCardInfo { Name = "王五", Code = code }) };
                // handed on again until the screen's IPC client is up and has checked them in
                for (int i = 0; i < 60 && !(await CheckinRecordsAsync(bventId, attendee.AttendeeId)).Any(); i++)
                {
                    monitor.SendIdCardReaderDataMessage(card);
                    await Task.Delay(1000);
                }
                Assert.Equal(point.Id, (await CheckinRecordsAsync(bventId, attendee.AttendeeId)).First().CheckinPointId);
            }
            finally
            {
                monitor.CloseScreen();
                // the monitor's IPC server starts again once the screen's process has exited
                for (int i = 0; i < 50 && monitor.HasScreenActived; i++)
                    await Task.Delay(100);
            }
        }

        /// <summary>
        /// A screen whose page asks to close (its CloseScreen message, sent over IPC as the screen sends it) ends, and
        /// the monitor's IPC server takes the next screen's messages.
        /// </summary>
        [Fact]
        public async Task Screen_closed_by_its_page_ends_and_the_monitor_serves_the_next_screen()
        {
            var (bventId, point, _) = await SeedAsync(null, null);
            var template = await SaveScreenTemplateAsync(bventId, ScreenTypes.GeneralCheckin);
            LocalApiAtSiteUri.EnsureStarted();
            UseThisLocalApi("OnsiteClient.ExternalScreen.exe");
            ClientRuntimes.Settings.SelectedBventId = bventId;
            ClientRuntimes.SaveCurrentSettings();
            var monitor = ScreenMonitor();
            async Task PageClosesScreen()
            {
                var domain = AppDomain.CreateDomain("screen-page", null, AppDomain.CurrentDomain.SetupInformation);
                try
                {
                    var page = (IpcMessageTests.ClientSide)domain.CreateInstanceAndUnwrap(typeof(IpcMessageTests.ClientSide).Assembly.FullName, typeof(IpcMessageTests.ClientSide).FullName);
                    var options = IpcServerOptions.ExternalScreenOptions;
                    page.Send(options.Name, options.PortName, options.Route, "{\"Type\":\"CloseScreen\",\"Body\":{\"TemplateId\":\"" + template.Id + "\",\"State\":0}}");
                }
                finally
                {
                    AppDomain.Unload(domain);
                }
                for (int i = 0; i < 100 && monitor.HasScreenActived; i++)
                    await Task.Delay(100);
            }
            try
            {
                monitor.DisplayScreen(template, point.Id);
                await PageClosesScreen();
                Assert.False(monitor.HasScreenActived);

                monitor.DisplayScreen(template, point.Id);
                await PageClosesScreen();
                Assert.False(monitor.HasScreenActived);
            }
            finally
            {
                monitor.CloseScreen();
            }
        }

        /// <summary>The external screen's process side: its form, in an AppDomain of its own as in its own process.</summary>
        public class ScreenSide : MarshalByRefObject
        {
            private FrmCheckinScreen _form;

            public void Open(string argumentJson, string token)
            {
                ClientRuntimes.LoadCurrentSettings();
                ClientRuntimes.Settings.ClientToken = token;
                var argument = JsonConvert.DeserializeObject<ExternalScreenStartArgument>(argumentJson);
                _form = new FrmCheckinScreen(argument, new ScreenMessageClient(argument));
                _form.Show();
                for (int i = 0; i < 150 && _form.DataContext == null; i++)
                {
                    Application.DoEvents();
                    Thread.Sleep(100);
                }
            }

            /// <summary>Calls the form's JS object as the screen's page does, from a thread of the browser's.</summary>
            public void CallPage(string method, params object[] args) => Task.Run(() => _form.Browser.InvokeJsObjectMethod("extScreen", method, args)).Wait();

            public string[] PageScripts() => _form.Browser.ExecutedScripts.ToArray();

            public void Close() => _form?.Dispose();
        }

        /// <summary>
        /// ExternalScreenMonitor starts its IPC server when its type is first touched, which Mono does when it compiles
        /// a method that reads Instance: a method of its own, compiled after the port name is set.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static ExternalScreenMonitor ScreenMonitor() => ExternalScreenMonitor.Instance;

        [Fact]
        public async Task Screen_form_checks_in_a_scanned_code_and_a_face_and_each_reaches_the_main_app_as_ScreenCheckinSuccess()
        {
            var scanned = await SeedAsync("6" + DateTime.Now.Ticks.ToString().Substring(7), null);
            var template = await SaveScreenTemplateAsync(scanned.BventId, ScreenTypes.GeneralCheckin);
            var face = new Attendee
            {
                Id = NewId(), AttendeeId = NewId(), BventId = scanned.BventId, MainBventId = scanned.BventId, FullName = "孙七", CheckinCode = "5" + DateTime.Now.Ticks.ToString().Substring(7),
                Status = RegStatus.Registered.Code, CheckinStatus = CheckinStatus.UnSignedIn.Code
            };
            await new AttendeeRepository().BatchSaveAttendeeAsync(scanned.BventId, new List<Attendee> { face }, false);

            // the main app's side: its monitor's IPC server (started once per process, under the name the screen is given)
            var successes = new BlockingCollection<ExScreenCheckinResultMessage>();
            EventHandler<ExScreenCheckinResultEventArgs> received = (s, e) => successes.Add(e.Message);
            ScreenMonitor().ExtScreenCheckinSuccessMessage += received;
            var argument = new ExternalScreenStartArgument
            {
                BventId = scanned.BventId, CheckinPointId = scanned.Point.Id, State = ScreenState.Displaying, ScreenTemplateId = template.Id, ScreenType = template.ScreenType,
                IpcPortName = IpcServerOptions.ExternalScreenOptions.PortName, IpcRoute = IpcServerOptions.ExternalScreenOptions.Route
            };
            var xErrorHandler = LauncherUpgradeTests.XSetErrorHandler(IntPtr.Zero);
            LauncherUpgradeTests.XSetErrorHandler(xErrorHandler);
            var domain = AppDomain.CreateDomain("screen", null, AppDomain.CurrentDomain.SetupInformation);
            var screen = (ScreenSide)domain.CreateInstanceAndUnwrap(typeof(ScreenSide).Assembly.FullName, typeof(ScreenSide).FullName);
            try
            {
                screen.Open(JsonConvert.SerializeObject(argument), ClientRuntimes.Settings.ClientToken);

                screen.CallPage("Checkin", scanned.Attendee.CheckinCode, "扫码");
                Assert.Equal(scanned.Point.Id, (await CheckinRecordsAsync(scanned.BventId, scanned.Attendee.AttendeeId)).Single().CheckinPointId);
                Assert.Contains(screen.PageScripts(), s => s.StartsWith("util.checkinSucceed('" + scanned.Attendee.AttendeeId + "'"));
                Assert.True(successes.TryTake(out var scannedSuccess, TimeSpan.FromSeconds(10)));
                Assert.Equal(scanned.Attendee.AttendeeId, scannedSuccess.Attendee.AttendeeId);

                screen.CallPage("DoFaceCheckin", face.CheckinCode);
                Assert.True(successes.TryTake(out var success, TimeSpan.FromSeconds(10)));
                Assert.Equal(face.AttendeeId, success.Attendee.AttendeeId);
                Assert.Equal(MatchStatus.Success, success.CheckInStatus);
            }
            finally
            {
                ScreenMonitor().ExtScreenCheckinSuccessMessage -= received;
                screen.Close();
                // the domain is left loaded: Mono's unload of it now and then waits for ever on one of its threads
                LauncherUpgradeTests.XSetErrorHandler(xErrorHandler);
            }
        }
    }
}
