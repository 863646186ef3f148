/*
 * Reads hardware and OS facts through WMI and trims process memory. The processor, disk and
 * adapter queries each return one list entry per matching WMI instance. GetMachineCode joins those
 * three lists into one identifying string, so its output changes whenever any of them does.
 * Detect3264 feeds Is64BitOs, while ClearMemory stands apart: it forces a collection before asking
 * Windows to trim the working set.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Management;
using System.Runtime.InteropServices;
using System.Text;

namespace Velraren.OnsiteClient.AppInfrastructure.Utilities
{
    /// <summary>
    /// 系统 协助
    /// </summary>
    public static class SystemHelper
    {
        public static string Detect3264()
        {
            // System.Management's WMI query is Windows-only (Mono throws NotImplementedException)
            if (Environment.OSVersion.Platform != PlatformID.Win32NT) return Environment.Is64BitOperatingSystem ? "64" : "32";
            // On Windows, each processor's AddressWidth overwrites the previous one, so the last
            // instance wins. With no instances the method returns null.
            string detect = null;

            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher())
            {
                searcher.Query.QueryString = "select AddressWidth from Win32_Processor";

                using (ManagementObjectCollection moc = searcher.Get())
                {
                    foreach (ManagementObject item in moc)
                    {
                        detect = item["AddressWidth"].ToString();
                        item.Dispose();
                    }
                }
            }

            return detect;
        }

        /// <summary>
        /// Any answer other than "64", including null, counts as not 64-bit.
        /// </summary>
        public static bool Is64BitOs()
        {
            return Detect3264() == "64";
        }

        /// <summary>
        /// Called only from ClearMemory. Passing -1 for both sizes asks Windows to remove as many
        /// pages as possible from the working set.
        /// </summary>
        [DllImport("kernel32.dll")]
        private static extern int SetProcessWorkingSetSize(IntPtr process, int minSize, int maxSize);

        public static List<string> GetCpuIds()
        {
            List<string> cpuIds = new List<string>();
            using (ManagementClass cimobject = new ManagementClass("Win32_Processor"))
            {
                using (var objectCollection = cimobject.GetInstances())
                {
                    foreach (ManagementObject mo in objectCollection)
                    {
                        // A processor without a ProcessorId still adds an empty string, keeping
                        // one entry per processor.
                        cpuIds.Add(mo.Properties["ProcessorId"].Value?.ToString() ?? "");
                        mo.Dispose();
                    }
                }
            }

            return cpuIds;
        }

        public static List<string> GetHardDiskIds()
        {
            List<string> hardDiskIds = new List<string>();
            using (ManagementClass hardDiskCn = new ManagementClass("Win32_DiskDrive"))
            {
                using (var drivers = hardDiskCn.GetInstances())
                {
                    foreach (ManagementObject hardDiskMo in drivers)
                    {
                        // The disk's Model text is collected, so two drives of the same model give
                        // identical entries.
                        hardDiskIds.Add(hardDiskMo.Properties["Model"].Value?.ToString() ?? "");
                        hardDiskMo.Dispose();
                    }
                }
            }

            return hardDiskIds;
        }

        public static List<string> GetMacAddress()
        {
            List<string> macs = new List<string>();

            using (ManagementClass adActivity = new ManagementClass("Win32_NetworkAdapterConfiguration"))
            {
                using (var adCollection = adActivity.GetInstances())
                {
                    foreach (ManagementObject adMo in adCollection)
                    {
                        // Only adapters with IP enabled are included, in the order WMI enumerates
                        // them.
                        if ((bool)adMo["IPEnabled"] == true)
                        {
                            macs.Add(adMo["MacAddress"]?.ToString() ?? "");
                        }

                        adMo.Dispose();
                    }
                }
            }

            return macs;
        }

        public static string GetMachineCode()
        {
            var cpu = GetCpuIds();

            var harddisk = GetHardDiskIds();

            var mac = GetMacAddress();

            StringBuilder sDriveSerial = new StringBuilder();

            // Sections are concatenated with no separator between them: CPU "A", disks "D1" and
            // "D2" and MAC "M" give "CPU:AHD:D1;D2MAC:M". The MAC list is joined with "; " rather
            // than ";".
            sDriveSerial.Append("CPU:" + string.Join(";", cpu.ToArray()));

            sDriveSerial.Append("HD:" + string.Join(";", harddisk.ToArray()));

            sDriveSerial.Append("MAC:" + string.Join("; ", mac.ToArray()));

            return sDriveSerial.ToString();
        }

        /// <summary>
        /// 手动GC回收和释放内存
        /// </summary>
        public static void ClearMemory()
        {
            try
            {
                GC.Collect();

                GC.WaitForPendingFinalizers();

                // The trim call is made only on Windows NT platforms; the collection and finalizer
                // wait above run everywhere.
                if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                {
                    SetProcessWorkingSetSize(Process.GetCurrentProcess().Handle, -1, -1);
                }
            }
            catch (Exception exception)
            {

                // Errors are written to the console and rethrown unchanged, so callers still see
                // them.
                Console.WriteLine(exception);

                throw;
            }
        }
    }
}
