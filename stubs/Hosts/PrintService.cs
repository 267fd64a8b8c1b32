// Stand-in for the center's settlement-list print service (POST .../fsiPrintBase64): DordaVik
// posts to a fixed address, so this listens on a port of its own on 127.0.0.1 and takes the
// requests as an HTTP proxy gets them (Mono's web requests go there when http_proxy names it).
// {fixmedinsCode, businesstype "1", psnno, setlid} in; {code "0", message, data: the PDF in
// base64} out, the PDF drawn by PDFsharp from the settlement the center holds (CT_Setl), or
// {code "-1", message} when it holds no such settlement of that institution.
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.Json.Nodes;
using PdfSharp.Drawing;
using PdfSharp.Fonts;
using PdfSharp.Pdf;

namespace Hosts
{
    class PrintService
    {
        /// <summary>
        /// The Chinese TrueType font the lists are printed in (Debian's fonts-arphic-gbsn00lp).
        /// </summary>
        const string FontFile = "/usr/share/fonts/truetype/arphic-gbsn00lp/gbsn00lp.ttf";

        class FontResolver : IFontResolver
        {
            public FontResolverInfo ResolveTypeface(string familyName, bool bold, bool italic)
            {
                return new FontResolverInfo("song");
            }

            public byte[] GetFont(string faceName)
            {
                return File.ReadAllBytes(FontFile);
            }
        }

        private readonly Store db;

        public PrintService(Store db)
        {
            this.db = db;
            GlobalFontSettings.FontResolver = new FontResolver();
        }

        /// <summary>
        /// Listens on 127.0.0.1:port and serves each connection on its own task.
        /// </summary>
        public void Start(int port)
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Task.Run(() =>
            {
                while (true)
                {
                    TcpClient client = listener.AcceptTcpClient();
                    Task.Run(() => Serve(client));
                }
            });
        }

        private void Serve(TcpClient client)
        {
            using (client)
            using (NetworkStream stream = client.GetStream())
            {
                try
                {
                    // The head, up to the empty line; then Content-Length bytes of body.
                    List<byte> head = new List<byte>();
                    while (head.Count < 4 || Encoding.ASCII.GetString(head.GetRange(head.Count - 4, 4).ToArray()) != "\r\n\r\n")
                    {
                        int b = stream.ReadByte();
                        if (b < 0)
                            return;
                        head.Add((byte)b);
                    }
                    string[] lines = Encoding.ASCII.GetString(head.ToArray()).Split("\r\n");
                    string target = lines[0].Split(' ')[1];
                    string header(string name) => lines.Skip(1).Where(l => l.StartsWith(name + ":", StringComparison.OrdinalIgnoreCase))
                        .Select(l => l.Substring(name.Length + 1).Trim()).FirstOrDefault() ?? "";
                    if (header("Expect").Equals("100-continue", StringComparison.OrdinalIgnoreCase))
                        stream.Write(Encoding.ASCII.GetBytes("HTTP/1.1 100 Continue\r\n\r\n"));
                    byte[] body = new byte[int.Parse(header("Content-Length") == "" ? "0" : header("Content-Length"))];
                    for (int read = 0; read < body.Length;)
                    {
                        int n = stream.Read(body, read, body.Length - read);
                        if (n <= 0)
                            return;
                        read += n;
                    }
                    if (!new Uri(new Uri("http://127.0.0.1/"), target).AbsolutePath.EndsWith("/fsiPrintBase64"))
                    {
                        Respond(stream, "404 Not Found", "text/plain; charset=utf-8", "no service at " + target);
                        Console.WriteLine("POST " + target + " -> 404");
                        return;
                    }
                    JsonObject reply;
                    try
                    {
                        JsonObject req = JsonNode.Parse(Encoding.UTF8.GetString(body)) as JsonObject;
                        lock (db)
                            reply = new JsonObject { ["code"] = "0", ["message"] = "成功", ["data"] = Convert.ToBase64String(Print(req)) };
                    }
                    catch (Exception e)
                    {
                        reply = new JsonObject { ["code"] = "-1", ["message"] = e.Message };
                    }
                    Respond(stream, "200 OK", "application/json; charset=utf-8", reply.ToJsonString(Iris.Json));
                    Console.WriteLine("POST " + target + " code " + Iris.Str(reply["code"]));
                }
                catch (Exception e)
                {
                    Console.WriteLine("print service failed: " + e.Message);
                }
            }
        }

        private static void Respond(NetworkStream stream, string status, string contentType, string text)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(text);
            stream.Write(Encoding.ASCII.GetBytes("HTTP/1.1 " + status + "\r\nContent-Type: " + contentType + "\r\nContent-Length: " + bytes.Length + "\r\nConnection: close\r\n\r\n"));
            stream.Write(bytes);
        }

        /// <summary>
        /// The settlement list of the settlement as a PDF; throws when the center holds no such
        /// settlement of that person at that institution.
        /// </summary>
        private byte[] Print(JsonObject req)
        {
            string setlId = Iris.Str(req?["setlid"]);
            if (Iris.Str(req?["businesstype"]) != "1")
                throw new InvalidOperationException("不支持的打印业务类型[" + Iris.Str(req?["businesstype"]) + "]");
            JsonArray rows = db.Query(
                "SELECT s.setl_id, s.mdtrt_id, s.psn_no, s.insutype, s.med_type, s.insuplc_admdvs, s.setl_time, s.medfee_sumamt, s.hifp_pay, s.fund_pay_sumamt," +
                " s.acct_pay, s.psn_cash_pay, s.balc, s.vali_flag, m.fixmedins_code, m.dept_name, m.dise_codg, m.dise_name, i.fixmedins_name, p.psn_name, p.certno, p.gend" +
                " FROM CT_Setl s JOIN CT_Mdtrt m ON m.mdtrt_id = s.mdtrt_id JOIN CT_Person p ON p.psn_no = s.psn_no" +
                " LEFT JOIN CT_Institution i ON i.fixmedins_code = m.fixmedins_code WHERE s.setl_id = @p0 AND s.psn_no = @p1 AND m.fixmedins_code = @p2",
                setlId, Iris.Str(req["psnno"]), Iris.Str(req["fixmedinsCode"]));
            if (rows.Count == 0)
                throw new InvalidOperationException("结算信息[" + setlId + "]不存在");
            JsonObject s = (JsonObject)rows[0];
            string v(string name) => Iris.Str(s[name]);
            string amount(string name) => Convert.ToDecimal(v(name), CultureInfo.InvariantCulture).ToString("0.00");
            string[][] cells =
            {
                new[] { "人员编号", v("psn_no"), "姓名", v("psn_name") },
                new[] { "证件号码", v("certno"), "性别", v("gend") == "1" ? "男" : v("gend") == "2" ? "女" : v("gend") },
                new[] { "险种类型", v("insutype"), "医疗类别", v("med_type") },
                new[] { "参保地", v("insuplc_admdvs"), "就诊科室", v("dept_name") },
                new[] { "就诊ID", v("mdtrt_id"), "结算ID", v("setl_id") },
                new[] { "诊断", (v("dise_codg") + " " + v("dise_name")).Trim(), "结算时间", v("setl_time") },
                new[] { "医疗费总额", amount("medfee_sumamt"), "基金支付总额", amount("fund_pay_sumamt") },
                new[] { "统筹基金支出", amount("hifp_pay"), "个人账户支出", amount("acct_pay") },
                new[] { "个人现金支出", amount("psn_cash_pay"), "账户余额", amount("balc") },
            };

            PdfDocument doc = new PdfDocument();
            doc.Info.Title = "医保结算单 " + setlId;
            // PDFsharp's deflated streams come out cut short on this runtime, so none is compressed.
            doc.Options.NoCompression = true;
            doc.Options.CompressContentStreams = false;
            PdfPage page = doc.AddPage();
            using (XGraphics g = XGraphics.FromPdfPage(page))
            {
                XFont title = new XFont("song", 18);
                XFont font = new XFont("song", 10);
                double left = 40, top = 90, width = page.Width.Point - 80, rowHeight = 24;
                double[] columns = { 0, 0.15, 0.5, 0.65, 1 };
                g.DrawString("医保结算单" + (v("vali_flag") == "0" ? "（已撤销）" : ""), title, XBrushes.Black, new XRect(left, 40, width, 30), XStringFormats.Center);
                g.DrawString("定点医药机构：" + v("fixmedins_name") + "（" + v("fixmedins_code") + "）", font, XBrushes.Black, new XPoint(left, top - 8));
                for (int r = 0; r < cells.Length; r++)
                    for (int c = 0; c < 4; c++)
                    {
                        XRect cell = new XRect(left + width * columns[c], top + r * rowHeight, width * (columns[c + 1] - columns[c]), rowHeight);
                        g.DrawRectangle(XPens.Black, cell);
                        cell.Inflate(-4, 0);
                        g.DrawString(cells[r][c], font, XBrushes.Black, cell, XStringFormats.CenterLeft);
                    }
                g.DrawString("打印时间：" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), font, XBrushes.Black, new XPoint(left, top + cells.Length * rowHeight + 20));
            }
            using (MemoryStream ms = new MemoryStream())
            {
                doc.Save(ms);
                return ms.ToArray();
            }
        }
    }
}
