/*
 * Tests the launcher's upgrade pass on a temporary copy of its folder. The constructor builds that
 * folder with a compiled test app and a settings.txt holding old text. WritePackage adds an update
 * zip and an upgrade.flag, and RunLauncher runs the launcher's entry point in an AppDomain rooted
 * there, where LauncherDriver answers the upgrade dialog. Each test then reads the folder to see
 * whether the package was applied or left the files unchanged, and whether the app was started.
 */
using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.Zip;
using Microsoft.CSharp;
using Newtonsoft.Json;
using Velraren.OnsiteClient.Launcher;
using Velraren.OnsiteClient.Launcher.Upgrader;
using Xunit;

namespace OnsiteClient.Tests
{
    /// <summary>
    /// Runs the launcher (FrmLauncher and its upgrade dialog) in an AppDomain whose base folder is a
    /// temp copy of the launcher, so the upgrade pass works on that folder. A tiny stand-in main app,
    /// made only here, records the argument it was started with.
    /// </summary>
    public class LauncherUpgradeTests : IDisposable
    {
        private const string AppFileName = "31会议助手.exe";
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "launcher-" + Guid.NewGuid().ToString("N"));

        public LauncherUpgradeTests()
        {
            Directory.CreateDirectory(Path.Combine(_dir, "Logs"));
            var testDir = AppDomain.CurrentDomain.BaseDirectory;
            // Each assembly and config beside the tests is copied, so the launcher and what it
            // loads resolve from the temp folder.
            foreach (var file in Directory.GetFiles(testDir).Where(f => f.EndsWith(".dll") || f.EndsWith(".exe") || f.EndsWith(".config")))
                File.Copy(file, Path.Combine(_dir, Path.GetFileName(file)));
            // The compiled app writes its arguments, joined by spaces, to started.txt in its own
            // folder, which shows whether it was started and with what.
            var compiled = new CSharpCodeProvider().CompileAssemblyFromSource(
                new CompilerParameters { GenerateExecutable = true, OutputAssembly = Path.Combine(_dir, AppFileName) },
                "class App { static void Main(string[] a) { System.IO.File.WriteAllText(System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, \"started.txt\"), string.Join(\" \", a)); } }");
            Assert.False(compiled.Errors.HasErrors);
            // The packages overwrite this old text with new, and an upgrade that is undone must
            // leave it in place.
            File.WriteAllText(Path.Combine(_dir, "settings.txt"), "old");
        }

        public void Dispose()
        {
            // Cleanup errors are swallowed, so a file left behind cannot fail the test.
            try { Directory.Delete(_dir, true); } catch { }
        }

        /// <summary>
        /// nameAndText holds pairs: an entry name at each even index and its UTF-8 text after it.
        /// sizeDelta is added to the zip's real length in the flag, so 0 makes the sizes agree and
        /// 1 makes them differ by one byte.
        /// </summary>
        private void WritePackage(long sizeDelta, bool dbDelete, params string[] nameAndText)
        {
            var zip = Path.Combine(_dir, "update_file.zip");
            using (var stream = new ZipOutputStream(File.Create(zip)))
            {
                for (int i = 0; i < nameAndText.Length; i += 2)
                {
                    stream.PutNextEntry(new ZipEntry(nameAndText[i]));
                    var data = Encoding.UTF8.GetBytes(nameAndText[i + 1]);
                    stream.Write(data, 0, data.Length);
                }
            }
            var flag = new AppUpgradeVersion { Version = "2.0", IsRequired = true, IsDbRequireDelete = dbDelete, UpgradeFileSize = new FileInfo(zip).Length + sizeDelta };
            File.WriteAllText(Path.Combine(_dir, "upgrade.flag"), JsonConvert.SerializeObject(flag), Encoding.UTF8);
        }

        // Xlib's error handler is one for the process: Mono's WinForms in the launcher's domain sets it to a delegate of
        // that domain, which an X error in this domain would call after the unload (the thread is then left broken).
        [DllImport("libX11")]
        internal static extern IntPtr XSetErrorHandler(IntPtr handler);

        private void RunLauncher()
        {
            // Setting a null handler returns the one in place, and it is put straight back, so
            // this pair of calls only reads the current handler.
            var xErrorHandler = XSetErrorHandler(IntPtr.Zero);
            XSetErrorHandler(xErrorHandler);
            var domain = AppDomain.CreateDomain("launcher", null, new AppDomainSetup { ApplicationBase = _dir + Path.DirectorySeparatorChar });
            try
            {
                // DoCallBack runs the static LauncherDriver.Run inside the new domain and returns
                // once the launcher's Main has returned.
                domain.DoCallBack(LauncherDriver.Run);
            }
            finally
            {
                AppDomain.Unload(domain);
                // Puts back the handler read above, replacing whatever the launcher's domain set.
                XSetErrorHandler(xErrorHandler);
            }
        }

        private string Read(string name)
        {
            var path = Path.Combine(_dir, name);
            // Returns null when the file is absent, which lets Assert.Null show that the app was
            // never started.
            return File.Exists(path) ? File.ReadAllText(path) : null;
        }

        [Fact]
        public void Package_of_the_flagged_size_is_unpacked_over_the_folder_and_the_app_started_with_the_launcher_pid()
        {
            // The Data folder exists beforehand, so its removal under IsDbRequireDelete can be
            // seen.
            Directory.CreateDirectory(Path.Combine(_dir, "Data"));
            WritePackage(0, true, "settings.txt", "new", "Data10/added.txt", "added");

            RunLauncher();

            Assert.False(Directory.Exists(Path.Combine(_dir, "Data")));
            Assert.Equal("new", Read("settings.txt"));
            Assert.Equal("added", Read("Data10/added.txt"));
            // The launcher runs in this same process, so the argument it passes should be this
            // process's id.
            Assert.Equal(Process.GetCurrentProcess().Id.ToString(), Read("started.txt"));
            Assert.False(File.Exists(Path.Combine(_dir, "update_file.zip")));
            Assert.False(File.Exists(Path.Combine(_dir, "upgrade.flag")));
            Assert.Empty(Directory.GetDirectories(_dir, "backup*"));
        }

        [Fact]
        public void Package_whose_size_differs_from_the_flag_leaves_the_folder_unchanged()
        {
            // The flag claims one byte more than the zip has.
            WritePackage(1, false, "settings.txt", "new", "Data10/added.txt", "added");

            RunLauncher();

            Assert.Equal("old", Read("settings.txt"));
            Assert.False(Directory.Exists(Path.Combine(_dir, "Data10")));
            Assert.Null(Read("started.txt"));
            Assert.False(File.Exists(Path.Combine(_dir, "update_file.zip")));
        }

        [Fact]
        public void Package_that_fails_part_way_restores_the_files_it_had_overwritten()
        {
            // The second entry's path leads out of the folder, so unpacking fails after
            // settings.txt has been overwritten.
            WritePackage(0, false, "settings.txt", "new", "../outside.txt", "x");

            RunLauncher();

            Assert.Equal("old", Read("settings.txt"));
            Assert.Null(Read("started.txt"));
        }

        [Fact]
        public void Package_whose_file_fails_while_being_written_restores_that_file()
        {
            WritePackage(0, false, "settings.txt", "new");
            // a wrong CRC in the entry's local header: reading its data fails once the file has been emptied
            var zip = Path.Combine(_dir, "update_file.zip");
            var bytes = File.ReadAllBytes(zip);
            bytes[14] ^= 0xFF;
            File.WriteAllBytes(zip, bytes);

            RunLauncher();

            Assert.Equal("old", Read("settings.txt"));
            Assert.Null(Read("started.txt"));
        }
    }

    /// <summary>
    /// Runs inside the launcher's AppDomain: runs the launcher's Main and, once the upgrade dialog
    /// has finished, presses its restart button or its close label as a user would.
    /// </summary>
    internal static class LauncherDriver
    {
        public static void Run()
        {
            var started = DateTime.Now;
            // A Windows Forms timer ticks on the thread running the launcher's message loop, so it
            // can touch the dialog's controls directly.
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                var dialog = Application.OpenForms.OfType<FrmUpgrader>().FirstOrDefault();
                // A hidden progress bar is taken to mean the upgrade has finished, whether or not
                // it succeeded.
                if (dialog != null && !dialog.Controls["progressBar"].Visible)
                {
                    var restart = (Button)dialog.Controls["btnRestart"];
                    var close = dialog.Controls["lblClose"];
                    // The close label has no PerformClick, so its protected OnClick is called
                    // through reflection.
                    if (restart.Visible)
                        restart.PerformClick();
                    else if (close.Visible)
                        typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(close, new object[] { EventArgs.Empty });
                }
                // After 60 s the message loop is ended whatever the dialog shows, so a stuck
                // upgrade cannot hang the test.
                if (DateTime.Now - started > TimeSpan.FromSeconds(60))
                    Application.Exit();
            };
            timer.Start();
            // Runs the launcher's Main with no arguments, and it returns when its message loop
            // ends.
            typeof(FrmLauncher).Assembly.EntryPoint.Invoke(null, new object[] { new string[0] });
            timer.Dispose();
        }
    }
}
