using System;
using System.IO;
using System.Text;
using System.Threading;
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
            if (args.Length != 2)
            {
                Console.Error.WriteLine("usage: HisHost.exe <Init|GetPatientInfo|Register|FeeUpload|Settlement|AgentFun|Download|PlatformDirectConnect|Tester.readCard> <input.json>");
                return 2;
            }
            string input = File.ReadAllText(args[1], Encoding.UTF8);
            string reply = null;
            // 医保DLL会弹出模态窗口，须在 STA 线程上调用
            Thread sta = new Thread(() => reply = Call(new InsuBusiness(), args[0], input));
            sta.SetApartmentState(ApartmentState.STA);
            sta.Start();
            sta.Join();
            if (reply == null)
            {
                Console.Error.WriteLine("unknown method: " + args[0]);
                return 2;
            }
            Console.OutputEncoding = new UTF8Encoding(false);
            Console.WriteLine(reply);
            return 0;
        }

        static string Call(InsuBusiness insu, string method, string input)
        {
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
            string init = insu.Init(input);
            int ret = new DordaVik.Demo.Tester().readCard(out string outParam);
            return init + Environment.NewLine + "readCard " + ret + Environment.NewLine + outParam;
        }
    }
}
