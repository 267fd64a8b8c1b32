/*
 * Runs one InsuBusiness method, named on the command line, with the text of a UTF-8 JSON file, and
 * prints the method's reply to standard output. Main checks the arguments and reads the file. It
 * then does all the work on a dedicated STA thread and waits for that thread to finish. That
 * thread makes the call and then keeps running any windows the call left open. The only state
 * shared between the two threads is `reply`. Call maps each method name to an InsuBusiness method
 * and returns null for a name it does not know.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using DordaVik;

namespace HisHost
{
    /// <summary>
    /// 示例宿主：代替 HIS 调用 DordaVik.InsuBusiness。用法：HisHost.exe 方法名 入参.json
    /// </summary>
    static class Program
    {
        static int Main(string[] args)
        {
            // Exactly two arguments are accepted: the method name and the input path. Any other
            // count prints the usage line and exits with code 2.
            if (args.Length != 2)
            {
                Console.Error.WriteLine("usage: HisHost.exe <Init|GetPatientInfo|Register|FeeUpload|Settlement|AgentFun|Download|PlatformDirectConnect|Tester.readCard> <input.json>");
                return 2;
            }
            string input = File.ReadAllText(args[1], Encoding.UTF8);
            // Written on the STA thread and read only after Join, so Main sees the final value.
            string reply = null;
            // 医保DLL会弹出模态窗口，须在 STA 线程上调用
            Thread sta = new Thread(() =>
            {
                // Only the AgentFun path installs the Mono auto-size timer.
                if (args[0] == "AgentFun")
                    KeepAutoSizedFormsWhole();
                // 如同 Windows 上的 .NET 宿主：窗口事件处理中未捕获的异常弹框显示，窗口继续可用
                Application.ThreadException += (s, e) =>
                {
                    Console.Error.WriteLine(e.Exception);
                    MessageBox.Show(e.Exception.GetType().FullName + ": " + e.Exception.Message, "未处理的异常");
                };
                // 调用打开过的窗体：退出前释放，免得其终结器在退出时出错（Mono 的 GDI+ 异常，退出码 255）
                HashSet<Form> shown = new HashSet<Form>();
                // Idle fires each time the message queue empties, so every form open at any idle
                // moment is recorded. Forms closed later stay in the set until they are disposed.
                Application.Idle += (s, e) => shown.UnionWith(Application.OpenForms.Cast<Form>());
                // Runs synchronously on this STA thread. Any modal dialogs the call shows run
                // their own message loops inside this call.
                reply = Call(new InsuBusiness(), args[0], input);
                // 如同 HIS 自己的消息循环：调用返回后仍开着的非模态窗口（如备案、备案撤销）继续可用，直到关闭
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToArray())
                    Application.Run(form);
                // Disposal runs only after every Application.Run loop above has returned.
                foreach (Form form in shown)
                    form.Dispose();
            });
            // The apartment state must be set before Start, because it cannot be changed once the
            // thread is running.
            sta.SetApartmentState(ApartmentState.STA);
            sta.Start();
            // Blocks until the call and every window it left open have finished.
            sta.Join();
            // A null reply is reported as an unknown method and gives exit code 2. Call returns
            // null for unknown names.
            if (reply == null)
            {
                Console.Error.WriteLine("unknown method: " + args[0]);
                return 2;
            }
            // UTF8Encoding(false) writes no byte-order mark, so the output begins directly with
            // the reply text.
            Console.OutputEncoding = new UTF8Encoding(false);
            Console.WriteLine(reply);
            return 0;
        }

        /// <summary>
        /// Mono 自动尺寸窗体（AutoSizeMode.GrowAndShrink）只按未停靠的控件计算大小，内容全部停靠的窗体
        /// 会缩成只剩边框、也无法保持最大化（Windows 下最大化优先）。在 Mono 下把这类窗体改为固定尺寸并最大化。
        /// </summary>
        static void KeepAutoSizedFormsWhole()
        {
            // The type Mono.Runtime exists only under Mono. On other runtimes the method returns
            // without starting a timer.
            if (Type.GetType("Mono.Runtime") == null)
                return;
            // A WinForms timer ticks on this thread's message loop, so its handler may touch
            // forms. Every 300 ms it rechecks all open forms, which catches forms opened after the
            // call starts.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 300 };
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
                    if (form.AutoSize && form.AutoSizeMode == AutoSizeMode.GrowAndShrink)
                    {
                        // After this change the form no longer matches the test above, so each
                        // form is changed at most once.
                        form.AutoSize = false;
                        form.WindowState = FormWindowState.Maximized;
                    }
            };
            timer.Start();
        }

        static string Call(InsuBusiness insu, string method, string input)
        {
            // Names are matched exactly and case-sensitively. For example, "init" falls through to
            // default and returns null.
            switch (method)
            {
                case "Init": return insu.Init(input);
                case "GetPatientInfo": return insu.GetPatientInfo(input);
                case "Register": return insu.Register(input);
                case "FeeUpload": return insu.FeeUpload(input);
                case "Settlement": return insu.Settlement(input);
                case "AgentFun": return insu.AgentFun(input);
                case "Download": return insu.Download(input);
                case "PlatformDirectConnect": return insu.PlatformDirectConnect(input);
                case "Tester.readCard": return readCard(insu, input);
                default: return null;
            }
        }

        /// <summary>
        /// 演示类 DordaVik.Demo.Tester 读卡：先以入参 Init，再 readCard；输出 Init 的返回、readCard 的返回值和出参
        /// </summary>
        static string readCard(InsuBusiness insu, string input)
        {
            // Init runs first with the same input. The result is three lines: the Init reply, then
            // "readCard" followed by the return code (for example "readCard 0"), then the out
            // parameter.
            string init = insu.Init(input);
            int ret = new DordaVik.Demo.Tester().readCard(out string outParam);
            return init + Environment.NewLine + "readCard " + ret + Environment.NewLine + outParam;
        }
    }
}
