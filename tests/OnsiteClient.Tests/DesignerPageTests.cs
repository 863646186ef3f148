// The main app's badge template page driven as the user drives it: 下一步 opens the designer (FrmDesigner) modally,
// a field added there and Save store the template and give the main window back.
using System;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Velraren.OnsiteClient.AppInfrastructure;
using Velraren.OnsiteClient.AppInfrastructure.Extensions;
using Velraren.OnsiteClient.BadgeDesigner.Layers;
using Velraren.OnsiteClient.BaseControls;
using Velraren.OnsiteClient.Entity.Aggregates.BventAggregate;
using Velraren.OnsiteClient.LocalServicesCore.WebApiClient;
using Velraren.OnsiteClient.Repository;
using Velraren.OnsiteClient.Views;
using Velraren.OnsiteClient.WinformApp.UserControls.BadgeDesigner;
using Xunit;

namespace OnsiteClient.Tests
{
    [Collection("ModelContainer")]
    public class DesignerPageTests
    {
        /// <summary>The main window as the pages see it; it counts GoBack and lends its tooltip.</summary>
        internal class MainWindow : Form, IMainContainerView
        {
            /// <summary>
            /// Counts GoBack calls. The test expects exactly one once the designer has saved.
            /// </summary>
            public int GoBacks;
            public void GoBack(bool disposeLast = true) => GoBacks++;
            public Bvent DataContext { get; set; }
            public void ShowView(IViewBase view) { }
            public void SaveRuntimeSettings() { }
            public void ShowMinState() { }
            public void ShowMaxState() { }
            public void ShowLoginUserInfo() { }
            public void SetNavSubTitle(string subTitle) { }
            public void SetRefreshBtnVisible(bool visible) { }
            public void ShowSetting() { }
            public void ShowLoginView() { }
            public void CloseApp() { }
            public void ShowMessage(string message, string title = "提示") { }
            public void ShowWarning(string warning, string title = "警告") { }
            public void ShowError(string error, string title = "错误") { }
            public DialogResult ShowQuestion(string question, string title = "提示", MessageBoxDefaultButton defaultButton = MessageBoxDefaultButton.Button1) => DialogResult.OK;
            /// <summary>
            /// Rethrows, so an error the page reports makes the test fail instead of being shown in
            /// a dialog.
            /// </summary>
            public void HandleException(Exception ex) => throw ex;
            public void ShowWaiting() { }
            public bool HasWaitLayer() => false;
            public void ShowProgress(int progress, string useState = "", bool showInWaitingLayer = true) { }
            public void HideProgress() { }
            public void HideWaiting() { }
            /// <summary>
            /// Runs the action at once on the calling thread.
            /// </summary>
            public Action<Action> UiInvoke => a => a();
            public ToolTip DefaultToolTip { get; } = new ToolTip();
            public string Title { get; set; }
            public bool Loaded => true;
        }


        /// <summary>
        /// Calls a private instance event handler by name through reflection, passing the given
        /// sender and EventArgs.Empty, the way a real click would reach it.
        /// </summary>
        private static void Click(object o, string handler, object sender) =>
            o.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(o, new[] { sender, EventArgs.Empty });

        [Fact]
        public async Task A_new_template_saved_from_the_designer_is_stored_with_its_layer_and_the_main_window_works_again()
        {
            CloudAtSiteUri.EnsureStarted();
            RemoteApiFactory.Initialize();
            // Sets the painter the badge templates draw with before any template is created.
            BadgeTemplateExt.CanvasPainter = new BadgeCanvasPainter();
            var bvent = new Bvent { Id = Guid.NewGuid().ToString("N"), Title = "设计器" };
            // The new event is stored locally and set as the selected event, so the page works on
            // it.
            await new BventRepository().InsertAsync(bvent);
            ClientRuntimes.Settings.SelectedBventId = bvent.Id;
            ClientRuntimes.Settings.SelectedBvent = bvent;
            ClientRuntimes.Settings.IsShowedCardDesignNoviceBoot = true;
            // A unique title lets the stored template be found among the event's templates at the
            // end.
            var title = "胸卡" + Guid.NewGuid().ToString("N").Substring(0, 6);

            // the page's awaits come back through the WinForms context, run by PumpUntil on this thread; Mono's context
            // posts through one static control, made on the first thread of the process that used WinForms
            var testContext = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            // Reads a private static field of the WinForms context by reflection. Where no such
            // field exists, marshal is null and the ?. calls skip the swap.
            var marshal = typeof(WindowsFormsSynchronizationContext).GetField("invoke_control", BindingFlags.Static | BindingFlags.NonPublic);
            // Kept so the finally block can put the first control back.
            var firstMarshal = marshal?.GetValue(null);
            var here = new Control();
            // CreateControl gives the control its handle on this thread, so work posted through it
            // runs here while PumpUntil pumps messages.
            here.CreateControl();
            marshal?.SetValue(null, here);
            try
            {
                using (var main = new MainWindow())
                {
                    var page = new UcAddOrUpdateBadgeTemplate("") { Dock = DockStyle.Fill };
                    main.Controls.Add(page);
                    main.Show();
                    // Pumps messages until the page has loaded its DataContext.
                    Assert.True(WinformAppDialogsTests.PumpUntil(() => page.DataContext != null));
                    WinformAppDialogsTests.Field<TipTextBox>(page, "tbName").Text = title;
                    WinformAppDialogsTests.Field<PanelSelectSize>(page, "ucSelectSizePanel95x130").Selected = true;
                    // Selecting the 95x130 panel updates the size label.
                    Assert.Equal("当前选择尺寸：宽95mm 高130mm", WinformAppDialogsTests.Field<Label>(page, "lblSize").Text);
                    // The later 95x120 selection replaces it. The stored template must therefore
                    // be 95 by 120.
                    WinformAppDialogsTests.Field<PanelSelectSize>(page, "ucSelectSizePanel95x120").Selected = true;
                    var saved = false;
                    page.SaveSucceed += (s, e) => saved = true;

                    // inside the designer's modal loop: add a field as its button does, then Save; close it if the save never ends
                    var watch = Stopwatch.StartNew();
                    var acted = false;
                    // A WinForms timer ticks on this thread even inside the designer's modal loop,
                    // because ShowDialog keeps pumping messages.
                    var timer = new System.Windows.Forms.Timer { Interval = 200 };
                    timer.Tick += (s, e) =>
                    {
                        var frm = Application.OpenForms.OfType<FrmDesigner>().FirstOrDefault();
                        // Nothing happens until the designer form is open.
                        if (frm == null) return;
                        var designer = WinformAppDialogsTests.Field<object>(frm, "_ucDesigner");
                        if (!acted)
                        {
                            acted = true;
                            // The button's Tag carries the field to add, as the designer's own
                            // field buttons do.
                            Click(designer, "btnAddField_Click", new Button { Tag = new BventField { FieldName = "FullName", DisplayName = "姓名" } });
                            Click(designer, "btnSave_Click", null);
                        }
                        else if (watch.ElapsedMilliseconds > 20000)
                        {
                            // After 20 s, Abort closes the modal designer so the test cannot hang.
                            frm.DialogResult = DialogResult.Abort;
                        }
                    };
                    timer.Start();
                    // Opens the designer modally. The timer then acts inside its loop.
                    Click(page, "btnEnter_ClickAsync", null);

                    // Pumps for up to 30 s until the timer has acted and no designer form is left
                    // open.
                    var closed = WinformAppDialogsTests.PumpUntil(() => acted && !Application.OpenForms.OfType<FrmDesigner>().Any(), 30000);
                    // Disposed before the assertions, so it stops ticking whether they pass or
                    // fail.
                    timer.Dispose();
                    Assert.True(closed, $"designer opened: {acted}, still open: {Application.OpenForms.OfType<FrmDesigner>().Any()}");
                    Assert.True(saved, "the designer's save did not finish");
                    Assert.Equal(1, main.GoBacks);
                    Assert.True(main.Enabled, "the main window stays disabled after the designer closed");
                }
            }
            finally
            {
                // Restores the first control, disposes this one, and puts back the test's own
                // context, in reverse order of the setup.
                marshal?.SetValue(null, firstMarshal);
                here.Dispose();
                SynchronizationContext.SetSynchronizationContext(testContext);
            }
            // Read after the context is restored. The title picks the template this test saved.
            var stored = (await new BadgeRepository().GetBventBadgetTemplatesAsync(bvent.Id)).Single(t => t.Title == title);
            Assert.Equal(new[] { "FullName" }, stored.FrontStyle.Layers.Select(l => l.Name));
            // Width and height are those of the last size chosen, 95 by 120.
            Assert.Equal(new[] { 95m, 120m }, new[] { stored.FrontStyle.Width, stored.FrontStyle.Height });
        }
    }
}
