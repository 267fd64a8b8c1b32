using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using Newtonsoft.Json.Linq;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DordaVik.Tests
{
    /// <summary>
    /// Starts stubs/Hosts (the platform, HIS and center stand-ins) on the port that
    /// INSUConfigure.ini names, with a fresh database, and stops it afterwards.
    /// </summary>
    public sealed class StandIns : IDisposable
    {
        private readonly Process process;

        public StandIns()
        {
            string bin = Path.Combine(Sample.Root, "stubs", "Hosts", "bin");
            string dll = Directory.GetFiles(bin, "Hosts.dll", SearchOption.AllDirectories).First(f => f.Contains("net10.0"));
            string db = Path.Combine(Path.GetTempPath(), "hosts-" + Guid.NewGuid().ToString("N") + ".db");
            process = Process.Start(new ProcessStartInfo("dotnet", "\"" + dll + "\" --port 18080 --print-port 18081 --db \"" + db + "\"")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            });
            string line;
            while ((line = process.StandardOutput.ReadLine()) != null && !line.StartsWith("listening on"))
            {
            }
            if (line == null)
                throw new InvalidOperationException("the stand-ins did not start: " + process.StandardError.ReadToEnd());
            new Thread(() => { while (process.StandardOutput.ReadLine() != null) { } }) { IsBackground = true }.Start();
        }

        public void Dispose()
        {
            process.Kill();
            process.WaitForExit();
        }
    }

    /// <summary>
    /// The example host's input and an STA thread to call the library on, as the HIS does.
    /// </summary>
    public static class Sample
    {
        public static readonly string Root = FindRoot();

        private static string FindRoot()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "DordaVik.sln")))
                dir = Path.GetDirectoryName(dir.TrimEnd(Path.DirectorySeparatorChar));
            return dir;
        }

        /// <summary>examples/init.json, changed by the caller.</summary>
        public static string Input(Action<JObject> change = null)
        {
            JObject jo = JObject.Parse(File.ReadAllText(Path.Combine(Root, "examples", "init.json")));
            change?.Invoke(jo);
            return jo.ToString();
        }

        public static JObject Call(Func<InsuBusiness, string> method)
        {
            return JObject.Parse(Run(method));
        }

        public static string Run(Func<InsuBusiness, string> method)
        {
            string reply = null;
            Thread sta = new Thread(() => reply = method(new InsuBusiness()));
            sta.SetApartmentState(ApartmentState.STA);
            sta.Start();
            sta.Join();
            return reply;
        }

        /// <summary>Closes the dialogs the call opens on this thread, as a user would.</summary>
        public static void CloseDialogsSoon()
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 500 };
            timer.Tick += (s, e) =>
            {
                foreach (System.Windows.Forms.Form form in System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().ToArray())
                    form.Close();
            };
            timer.Start();
        }
    }
}
