// Stand-in for the outside servers DordaVik talks to: the insurance platform (POST /insu), the
// HIS services (POST /his) and the national insurance center (POST /center), on 127.0.0.1 only.
using System.Net;
using System.Text;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace Hosts
{
    class Program
    {
        static Store store;
        static Platform platform;
        static His his;
        static Center center;
        static MobilePay mobilePay;
        static PresCir presCir;
        static PrintService print;

        static void Main(string[] args)
        {
            int port = 18080;
            int printPort = 0;
            string dbPath = "hosts.db";
            for (int i = 0; i + 1 < args.Length; i++)
            {
                if (args[i] == "--port")
                    port = int.Parse(args[++i]);
                else if (args[i] == "--db")
                    dbPath = args[++i];
                else if (args[i] == "--print-port")
                    printPort = int.Parse(args[++i]);
            }

            store = new Store(dbPath);
            platform = new Platform(store);
            his = new His(store);
            center = new Center(store);
            mobilePay = new MobilePay(store);
            presCir = new PresCir(store);
            // The print service takes proxied requests on a port of its own (PrintService.cs).
            print = new PrintService(store);
            if (printPort != 0)
                print.Start(printPort);

            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            Console.WriteLine("listening on http://127.0.0.1:" + port + "/");
            while (true)
            {
                HttpListenerContext ctx = listener.GetContext();
                Task.Run(() => Serve(ctx));
            }
        }

        static void Serve(HttpListenerContext ctx)
        {
            string path = ctx.Request.Url.AbsolutePath.TrimEnd('/');
            JsonObject reply;
            string log;
            try
            {
                string body;
                using (StreamReader reader = new StreamReader(ctx.Request.InputStream, Encoding.UTF8))
                    body = reader.ReadToEnd();
                // Mobile pay and prescription circulation take the trade code as the last segment.
                string trade = "";
                if (path.StartsWith("/mobilepay/") || path.StartsWith("/prescir/"))
                {
                    trade = path.Substring(path.LastIndexOf('/') + 1);
                    path = path.Substring(0, path.LastIndexOf('/'));
                }
                else if (path != "/insu" && path != "/his" && path != "/center")
                {
                    Write(ctx, 404, "text/plain; charset=utf-8", "no service at " + path);
                    Console.WriteLine(ctx.Request.HttpMethod + " " + path + " -> 404");
                    return;
                }
                JsonObject req = null;
                try
                {
                    req = JsonNode.Parse(body) as JsonObject;
                    if (req == null)
                        throw new JsonException("body is not a JSON object");
                    // One endpoint at a time touches the database.
                    lock (store)
                    {
                        // 9102 answers the file itself; an unknown file gets the JSON refusal.
                        byte[] file = path == "/center" && Iris.Str(req["infno"]) == "9102" ? center.DownloadFile(req) : null;
                        if (file != null)
                        {
                            Write(ctx, 200, "application/octet-stream", file);
                            Console.WriteLine("POST " + path + " 9102 " + file.Length + " bytes");
                            return;
                        }
                        if (path == "/mobilepay")
                            reply = mobilePay.Handle(trade, req);
                        else if (path == "/prescir")
                            reply = presCir.Handle(trade, req);
                        else if (path == "/center")
                            reply = center.Handle(req);
                        else if (path == "/his")
                            reply = his.Handle(req);
                        else if (req.ContainsKey("infno"))
                            reply = Platform.Gateway(center.Handle(req));
                        else
                            reply = platform.Handle(req);
                    }
                    if (trade != "")
                        log = trade + " code " + Iris.Str(reply["code"]);
                    else if (path == "/center")
                        log = Iris.Str(req["infno"]) + " infcode " + Iris.Str(reply["infcode"]);
                    else
                        log = Iris.Str(req["code"]) + " errorCode " + Iris.Str(reply["errorCode"]);
                }
                catch (Exception e)
                {
                    if (path == "/center")
                        reply = new JsonObject { ["infcode"] = -1, ["err_msg"] = e.Message, ["refmsg_time"] = DateTime.Now.ToString("yyyyMMddHHmmssfff"), ["output"] = new JsonObject() };
                    else
                        reply = Iris.Reply(-1, e.Message, null);
                    log = (req == null ? "bad request: " : Iris.Str(req[path == "/center" ? "infno" : "code"]) + " failed: ") + e.Message;
                }
                Write(ctx, 200, "application/json; charset=utf-8", reply.ToJsonString(Iris.Json));
                Console.WriteLine("POST " + path + " " + log);
            }
            catch (Exception e)
            {
                Console.WriteLine("POST " + path + " failed: " + e.Message);
                try
                {
                    ctx.Response.Abort();
                }
                catch
                {
                }
            }
        }

        static void Write(HttpListenerContext ctx, int status, string contentType, string text)
        {
            Write(ctx, status, contentType, Encoding.UTF8.GetBytes(text));
        }

        static void Write(HttpListenerContext ctx, int status, string contentType, byte[] bytes)
        {
            ctx.Response.StatusCode = status;
            ctx.Response.ContentType = contentType;
            ctx.Response.ContentLength64 = bytes.Length;
            ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
            ctx.Response.OutputStream.Close();
        }
    }
}
