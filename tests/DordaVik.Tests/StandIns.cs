using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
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

        /// <summary>A service of the stand-ins (POST /his or /insu), for what they stored.</summary>
        public static JObject Post(string path, string code, JObject param)
        {
            using (WebClient web = new WebClient { Encoding = Encoding.UTF8 })
            {
                web.Headers[HttpRequestHeader.ContentType] = "application/json";
                return JObject.Parse(web.UploadString("http://127.0.0.1:18080/" + path, new JObject { ["code"] = code, ["params"] = new JArray(param) }.ToString()));
            }
        }

        /// <summary>A transaction of the center stand-in (POST /center), asked directly.</summary>
        public static JObject Center(string infno, JObject input)
        {
            using (WebClient web = new WebClient { Encoding = Encoding.UTF8 })
                return JObject.Parse(web.UploadString("http://127.0.0.1:18080/center", new JObject { ["infno"] = infno, ["input"] = input }.ToString()));
        }

        /// <summary>Rows of the stand-in's tables through the platform's sqlStr query (09010059).</summary>
        public static JArray Query(string sql)
        {
            return (JArray)Post("insu", "09010059", new JObject { ["sqlStr"] = sql })["result"]["data"];
        }

        /// <summary>The first value of a SELECT on the stand-ins' database, through the platform's query service.</summary>
        public static string Scalar(string sql)
        {
            return ((JObject)Query(sql)[0]).Properties().First().Value.ToString();
        }
    }
}

namespace DordaVik.Tests
{
    using System.Collections.Generic;
    using System.Windows.Forms;

    /// <summary>
    /// Answers the dialogs a call opens on this thread, in order, as a user would: each answer
    /// acts on the next form shown whose type name it names; any other form is closed.
    /// </summary>
    public static class Dialogs
    {
        public static void AnswerSoon(params (string form, Action<Form> answer)[] answers)
        {
            int next = 0;
            HashSet<Form> done = new HashSet<Form>();
            Thread caller = Thread.CurrentThread;
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 300 };
            timer.Tick += (s, e) =>
            {
                // The timer outlives the call that started it (under Mono it ticks during later
                // calls too): it answers only that call's dialogs, and ends with its thread.
                if (!caller.IsAlive || Thread.CurrentThread != caller)
                {
                    if (!caller.IsAlive)
                        timer.Dispose();
                    return;
                }
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Visible && done.Add(f)).ToArray())
                {
                    if (next < answers.Length && form.GetType().Name == answers[next].form)
                        answers[next++].answer(form);
                    else
                        form.Close();
                }
            };
            timer.Start();
        }

        public static T Get<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        public static void Click(Form form, string name)
        {
            Get<Button>(form, name).PerformClick();
        }

        /// <summary>The form's field of that name (controls, menu items, ...).</summary>
        public static T Field<T>(Form form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        /// <summary>The text of a message box (under Mono in its msgbox_text field).</summary>
        public static string Text(Form box)
        {
            FieldInfo text = box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            return text == null ? box.Text : (string)text.GetValue(box);
        }

        /// <summary>ChooseCard: read the card the way the radio button names (rbEC voucher, rbID
        /// typed ID number, rbCard social-security card), then PatientInsuInfo: take the first rows.</summary>
        public static (string, Action<Form>)[] ReadCard(string way, string certNo = "", string name = "", string password = "")
        {
            return new (string, Action<Form>)[]
            {
                ("ChooseCard", f =>
                {
                    Get<RadioButton>(f, way).Checked = true;
                    Get<TextBox>(f, "tbID").Text = certNo;
                    Get<TextBox>(f, "tbName").Text = name;
                    Get<TextBox>(f, "tbPassword").Text = password;
                    Click(f, "btnOK");
                }),
                ("PatientInsuInfo", f => Click(f, "btnOK"))
            };
        }
    }
}
