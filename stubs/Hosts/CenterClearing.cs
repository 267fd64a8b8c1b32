// Stand-in for the insurance center's reversal (2601), sign-out (9002), reconciliation (3201
// summary, 3202 detail with a result file, S3501 other-province) and clearing (3203 / S3203
// and their cancels 3204 / S3204) transactions, checked against the settlements it holds
// (CT_Setl by Settlement.cs's rule). Each center call is also written to the platform's
// transaction log, as the platform keeps it for its reversal screen.
using System.Globalization;
using System.IO.Compression;
using System.Text;
using System.Text.Json.Nodes;

namespace Hosts
{
    partial class Center
    {
        /// <summary>
        /// The platform's record of a center call (BS_MedInsuTransactionLog), under the
        /// hospital and interface whose institution code sent it.
        /// </summary>
        private void LogOnPlatform(JsonObject env, int infcode, JsonObject reply)
        {
            JsonArray inf = db.Query("SELECT Hospital_Dr, ID FROM HB_MedInsuInterface WHERE HospitalNO = @p0 ORDER BY ID LIMIT 1", Iris.Str(env["fixmedins_code"]));
            JsonObject i = inf.Count > 0 ? (JsonObject)inf[0] : new JsonObject();
            string infTime = Iris.Str(env["inf_time"]);
            db.Exec(
                "INSERT INTO BS_MedInsuTransactionLog (Hospital_Dr, Interface_Dr, InfDate, Infno, msgid, PSNNO, inf_time, insuplc_admdvs, mdtrtarea_admvs," +
                " inparam, outparam, opter, validflag, recer_sys_code, dev_no, fixmedins_code, fixmedins_name)" +
                " VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11, @p12, @p13, @p14, @p15, @p16)",
                Iris.Str(i["Hospital_Dr"]), Iris.Str(i["ID"]), infTime.Length >= 10 ? infTime.Substring(0, 10) : DateTime.Now.ToString("yyyy-MM-dd"),
                Iris.Str(env["infno"]), Iris.Str(env["msgid"]), PsnNo(env["input"]), infTime, Iris.Str(env["insuplc_admdvs"]), Iris.Str(env["mdtrtarea_admvs"]),
                env.ToJsonString(Iris.Json), reply.ToJsonString(Iris.Json), Iris.Str(env["opter"]), infcode == 0 ? 1 : 0,
                Iris.Str(env["recer_sys_code"]), Iris.Str(env["dev_no"]), Iris.Str(env["fixmedins_code"]), Iris.Str(env["fixmedins_name"]));
        }

        /// <summary>
        /// The first psn_no anywhere in the node, or "".
        /// </summary>
        private static string PsnNo(JsonNode node)
        {
            if (node is JsonObject o)
            {
                if (o["psn_no"] is JsonValue v)
                    return Iris.Str(v);
                foreach (KeyValuePair<string, JsonNode> p in o)
                {
                    string s = PsnNo(p.Value);
                    if (s != "")
                        return s;
                }
            }
            else if (node is JsonArray a)
            {
                foreach (JsonNode n in a)
                {
                    string s = PsnNo(n);
                    if (s != "")
                        return s;
                }
            }
            return "";
        }

        /// <summary>
        /// 2601: reverses an earlier successful transaction of this institution (omsgid, oinfno)
        /// of the same person. A settlement (2207 / 2304) is cancelled, a registration (2201 /
        /// 2401) without a valid settlement is voided; other transactions are only marked
        /// reversed (this 2601 itself, recorded in CT_Transaction).
        /// </summary>
        [Service("2601")]
        private JsonObject Reverse(JsonObject env)
        {
            JsonObject data = Data(env);
            string omsgid = Iris.Str(data["omsgid"]), oinfno = Iris.Str(data["oinfno"]);
            JsonArray rows = db.Query("SELECT input, reply FROM CT_Transaction WHERE msgid = @p0 AND infno = @p1 AND infcode = 0 AND fixmedins_code = @p2",
                omsgid, oinfno, Iris.Str(env["fixmedins_code"]));
            if (rows.Count == 0)
                throw new Refusal("冲正失败：原交易[" + oinfno + "/" + omsgid + "]不存在");
            JsonObject original = (JsonObject)rows[0];
            if (PsnNo(JsonNode.Parse(Iris.Str(original["input"]))) != Iris.Str(data["psn_no"]))
                throw new Refusal("冲正失败：人员编号[" + Iris.Str(data["psn_no"]) + "]与原交易不符");
            if ((long)db.Scalar("SELECT count(*) FROM CT_Transaction WHERE infno = '2601' AND infcode = 0 AND json_extract(input, '$.data.omsgid') = @p0", omsgid) > 0)
                throw new Refusal("冲正失败：原交易[" + omsgid + "]已冲正");
            JsonObject output = JsonNode.Parse(Iris.Str(original["reply"]))?["output"] as JsonObject ?? new JsonObject();
            if (oinfno == "2207" || oinfno == "2304")
            {
                JsonObject setlinfo = output["setlinfo"] as JsonObject ?? new JsonObject();
                Settlement.Cancel(db, Iris.Str(setlinfo["mdtrt_id"]), Iris.Str(setlinfo["setl_id"]));
            }
            else if (oinfno == "2201" || oinfno == "2401")
            {
                string mdtrtId = Iris.Str((output[oinfno == "2201" ? "data" : "result"] as JsonObject)?["mdtrt_id"]);
                if ((long)db.Scalar("SELECT count(*) FROM CT_Setl WHERE mdtrt_id = @p0 AND vali_flag = 1", mdtrtId) > 0)
                    throw new Refusal("冲正失败：就诊[" + mdtrtId + "]已结算");
                db.Exec("UPDATE CT_Mdtrt SET vali_flag = 0 WHERE mdtrt_id = @p0", mdtrtId);
            }
            return new JsonObject();
        }

        /// <summary>
        /// 9002: signs out a sign-in of this institution's operator that is still open.
        /// </summary>
        [Service("9002")]
        private JsonObject SignOut(JsonObject env)
        {
            JsonObject signOut = (env["input"] as JsonObject)?["signOut"] as JsonObject;
            string signNo = Iris.Str(signOut?["sign_no"]);
            string now = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            if (db.Exec("UPDATE CT_SignIn SET signout_time = @p0 WHERE sign_no = @p1 AND upper(opter_no) = upper(@p2) AND fixmedins_code = @p3 AND signout_time IS NULL",
                now, signNo, Iris.Str(signOut?["opter_no"]), Iris.Str(env["fixmedins_code"])) == 0)
                throw new Refusal("签退失败：签到编号[" + signNo + "]不存在或已签退");
            return new JsonObject { ["signoutoutb"] = new JsonObject { ["sign_time"] = now } };
        }

        /// <summary>
        /// The institution's settlements in [begin, end] (setl_time), filtered by the non-empty
        /// arguments; otherProvince picks those of persons insured outside the institution's
        /// province.
        /// </summary>
        private JsonArray Settlements(JsonObject env, string begin, string end, string insutype, string clrType, string clrOptins, bool otherProvince = false)
        {
            return db.Query(
                "SELECT s.setl_id, s.mdtrt_id, s.psn_no, s.medfee_sumamt, s.fund_pay_sumamt, s.acct_pay, s.psn_cash_pay, s.vali_flag," +
                " (SELECT t.msgid FROM CT_Transaction t WHERE t.infno = s.infno AND t.infcode = 0 AND json_extract(t.reply, '$.output.setlinfo.setl_id') = s.setl_id) AS msgid" +
                " FROM CT_Setl s JOIN CT_Mdtrt m ON m.mdtrt_id = s.mdtrt_id JOIN CT_Institution i ON i.fixmedins_code = m.fixmedins_code" +
                " WHERE m.fixmedins_code = @p0 AND s.setl_time >= @p1 AND s.setl_time <= @p2 AND (@p3 = '' OR s.insutype = @p3)" +
                " AND (@p4 = '' OR s.med_type = @p4) AND (@p5 = '' OR s.insuplc_admdvs = @p5)" +
                " AND (@p6 = 0 OR substr(s.insuplc_admdvs, 1, 2) <> substr(i.admdvs, 1, 2)) ORDER BY s.setl_time",
                Iris.Str(env["fixmedins_code"]), begin, end, insutype, clrType, clrOptins, otherProvince ? 1 : 0);
        }

        /// <summary>
        /// Totals of the settlements as the institution counts them: a cancelled settlement is
        /// two rows (the settlement and its refund) whose amounts cancel out.
        /// </summary>
        private static (int cnt, decimal medfee, decimal fund, decimal acct, decimal cash) Totals(JsonArray setls)
        {
            (int cnt, decimal medfee, decimal fund, decimal acct, decimal cash) t = (0, 0, 0, 0, 0);
            foreach (JsonObject s in setls.Cast<JsonObject>())
            {
                bool valid = Iris.Str(s["vali_flag"]) == "1";
                t.cnt += valid ? 1 : 2;
                if (valid)
                    t = (t.cnt, t.medfee + Iris.Dec(s["medfee_sumamt"]), t.fund + Iris.Dec(s["fund_pay_sumamt"]), t.acct + Iris.Dec(s["acct_pay"]), t.cash + Iris.Dec(s["psn_cash_pay"]));
            }
            return t;
        }

        /// <summary>
        /// "name: sent ≠ held" for each pair that differs.
        /// </summary>
        private static List<string> Differences(params (string name, decimal sent, decimal held)[] pairs)
        {
            return pairs.Where(p => Math.Round(p.sent, 2) != Math.Round(p.held, 2)).Select(p => p.name + "：医药机构" + p.sent.ToString(CultureInfo.InvariantCulture) + "，中心" + p.held.ToString(CultureInfo.InvariantCulture)).ToList();
        }

        /// <summary>
        /// 3201: checks the institution's totals of one insurance type, clearing type and
        /// clearing institution in the period against the settlements held; stmt_rslt 0 when
        /// they agree, 1 with the differences otherwise.
        /// </summary>
        [Service("3201")]
        private JsonObject CheckSummary(JsonObject env)
        {
            JsonObject d = Data(env);
            var t = Totals(Settlements(env, Iris.Str(d["stmt_begndate"]), Iris.Str(d["stmt_enddate"]), Iris.Str(d["insutype"]), Iris.Str(d["clr_type"]), Iris.Str(d["setl_optins"])));
            List<string> diff = Differences(("结算笔数", Iris.Dec(d["fixmedins_setl_cnt"]), t.cnt), ("医疗费总额", Iris.Dec(d["medfee_sumamt"]), t.medfee),
                ("基金支付总额", Iris.Dec(d["fund_pay_sumamt"]), t.fund), ("个人账户支付金额", Iris.Dec(d["acct_pay"]), t.acct));
            return new JsonObject
            {
                ["stmtinfo"] = new JsonObject
                {
                    ["setl_optins"] = Iris.Str(d["setl_optins"]),
                    ["stmt_rslt"] = diff.Count == 0 ? "0" : "1",
                    ["stmt_rslt_dscr"] = diff.Count == 0 ? "对账平" : "对账不平：" + string.Join("；", diff)
                }
            };
        }

        /// <summary>
        /// 3202: checks the uploaded detail file (a zip of tab-separated lines: setl_id, mdtrt_id,
        /// psn_no, medfee_sumamt, fund_pay_sumamt, acct_pay, refund flag) against the settlements
        /// of the clearing type and institution in the period; answers a zip whose result.txt
        /// lists the settlements that differ (psn_no, mdtrt_id, setl_id, msgid, stmt_rslt 1,
        /// refd_setl_flag, memo, amounts).
        /// </summary>
        [Service("3202")]
        private JsonObject CheckDetail(JsonObject env)
        {
            JsonObject d = Data(env);
            string fileQuryNo = Iris.Str(d["file_qury_no"]);
            byte[] zip = db.Scalar("SELECT content FROM CT_File WHERE file_qury_no = @p0 AND fixmedins_code = @p1", fileQuryNo, Iris.Str(env["fixmedins_code"])) as byte[];
            if (zip == null)
                throw new Refusal("明细对账失败：文件[" + fileQuryNo + "]不存在");
            // setl_id → the institution's lines of it (a refunded settlement has two)
            Dictionary<string, List<string[]>> sent = new Dictionary<string, List<string[]>>();
            using (ZipArchive archive = new ZipArchive(new MemoryStream(zip)))
                foreach (ZipArchiveEntry entry in archive.Entries.Where(e => e.Length > 0))
                    using (StreamReader reader = new StreamReader(entry.Open(), Encoding.UTF8))
                        foreach (string line in reader.ReadToEnd().Split('\n').Select(l => l.TrimEnd('\r')).Where(l => l.Trim() != ""))
                        {
                            string[] f = line.Split('\t');
                            if (f.Length < 7)
                                throw new Refusal("明细对账失败：文件行[" + line + "]应有7列");
                            if (!sent.ContainsKey(f[0]))
                                sent[f[0]] = new List<string[]>();
                            sent[f[0]].Add(f);
                        }
            StringBuilder result = new StringBuilder();
            JsonArray held = Settlements(env, Iris.Str(d["stmt_begndate"]), Iris.Str(d["stmt_enddate"]), "", Iris.Str(d["clr_type"]), Iris.Str(d["setl_optins"]));
            foreach (JsonObject s in held.Cast<JsonObject>())
            {
                string setlId = Iris.Str(s["setl_id"]);
                bool refunded = Iris.Str(s["vali_flag"]) != "1";
                string memo = "";
                if (!sent.TryGetValue(setlId, out List<string[]> lines))
                    memo = "医药机构无此结算";
                else if (refunded != (lines.Count > 1 || lines.Any(l => l[6] == "1")))
                    memo = refunded ? "中心已退费，医药机构未退费" : "医药机构已退费，中心未退费";
                else if (Differences(("", Iris.Dec(lines[0][3]), Iris.Dec(s["medfee_sumamt"])), ("", Iris.Dec(lines[0][4]), Iris.Dec(s["fund_pay_sumamt"])), ("", Iris.Dec(lines[0][5]), Iris.Dec(s["acct_pay"]))).Count > 0)
                    memo = "金额不符";
                sent.Remove(setlId);
                if (memo != "")
                    result.Append(string.Join("\t", Iris.Str(s["psn_no"]), Iris.Str(s["mdtrt_id"]), setlId, Iris.Str(s["msgid"]), "1", refunded ? "1" : "0", memo,
                        Iris.Dec(s["medfee_sumamt"]).ToString(CultureInfo.InvariantCulture), Iris.Dec(s["fund_pay_sumamt"]).ToString(CultureInfo.InvariantCulture),
                        Iris.Dec(s["acct_pay"]).ToString(CultureInfo.InvariantCulture)) + "\r\n");
            }
            foreach (string[] f in sent.Values.Select(l => l[0]))
                result.Append(string.Join("\t", f[2], f[1], f[0], "", "1", f[6], "中心无此结算", f[3], f[4], f[5]) + "\r\n");

            MemoryStream answer = new MemoryStream();
            using (ZipArchive archive = new ZipArchive(answer, ZipArchiveMode.Create, true))
            using (StreamWriter writer = new StreamWriter(archive.CreateEntry("result.txt").Open(), new UTF8Encoding(false)))
                writer.Write(result.ToString());
            string filename = "R" + DateTime.Now.ToString("yyyyMMddHHmmssfff") + ".zip";
            string no = AddFile(filename, Iris.Str(env["fixmedins_code"]), answer.ToArray());
            return new JsonObject { ["fileinfo"] = new JsonObject { ["file_qury_no"] = no, ["filename"] = filename, ["dld_endtime"] = DateTime.Now.AddDays(1).ToString("yyyy-MM-dd HH:mm:ss") } };
        }

        /// <summary>
        /// S3501: checks each settlement of a person insured in another province (trns_type 1 a
        /// settlement, -1 its refund) against the one held: succ_flag 0 when it agrees.
        /// </summary>
        [Service("S3501")]
        private JsonObject CheckOtherProvince(JsonObject env)
        {
            JsonArray data = (env["input"] as JsonObject)?["data"] as JsonArray ?? throw new Refusal("入参data不能为空");
            JsonArray result = new JsonArray();
            foreach (JsonObject d in data.Cast<JsonObject>())
            {
                string setlId = Iris.Str(d["setl_id"]);
                JsonArray rows = db.Query(
                    "SELECT s.medfee_sumamt, s.fund_pay_sumamt, s.acct_pay, s.vali_flag FROM CT_Setl s JOIN CT_Mdtrt m ON m.mdtrt_id = s.mdtrt_id" +
                    " WHERE s.setl_id = @p0 AND s.mdtrt_id = @p1 AND s.psn_no = @p2 AND m.fixmedins_code = @p3",
                    setlId, Iris.Str(d["mdtrt_id"]), Iris.Str(d["psn_no"]), Iris.Str(env["fixmedins_code"]));
                string msg = "";
                if (rows.Count == 0)
                    msg = "中心无此结算";
                else
                {
                    JsonObject s = (JsonObject)rows[0];
                    decimal sign = Iris.Str(d["trns_type"]) == "-1" ? -1 : 1;
                    if (sign < 0 && Iris.Str(s["vali_flag"]) == "1")
                        msg = "中心未退费";
                    else
                        msg = string.Join("；", Differences(("医疗费总额", Iris.Dec(d["medfee_sumamt"]), sign * Iris.Dec(s["medfee_sumamt"])),
                            ("经办机构支付总额", Iris.Dec(d["optins_pay_sumamt"]), sign * (Iris.Dec(s["fund_pay_sumamt"]) + Iris.Dec(s["acct_pay"])))));
                }
                result.Add(new JsonObject { ["setl_id"] = setlId, ["succ_flag"] = msg == "" ? "0" : "1", ["prmmsg"] = msg == "" ? "对账一致" : msg });
            }
            return new JsonObject { ["result"] = result };
        }

        /// <summary>
        /// 3203 / S3203: a clearing application over the period's settlements of one clearing
        /// type; refused when the figures differ from those held or a valid application already
        /// covers the same settlements.
        /// </summary>
        private JsonObject Apply(JsonObject env, bool otherProvince)
        {
            JsonObject d = Data(env);
            string begin = Iris.Str(d["begndate"]), end = Iris.Str(d["enddate"]);
            string clrType = Iris.Str(d["clr_type"]), optins = otherProvince ? "" : Iris.Str(env["insuplc_admdvs"]);
            if (begin.Length < 10 || end.Length < 10)
                throw new Refusal("清算申请失败：起止日期不能为空");
            var t = Totals(Settlements(env, begin.Substring(0, 10) + " 00:00:00", end.Substring(0, 10) + " 23:59:59", "", clrType, optins, otherProvince));
            List<string> diff = otherProvince
                ? Differences(("结算笔数", Iris.Dec(d["mon_setl_cnt"]), t.cnt), ("医疗费总额", Iris.Dec(d["medfee_sumamt"]), t.medfee), ("经办机构支付总额", Iris.Dec(d["optins_pay_sumamt"]), t.fund + t.acct))
                : Differences(("人次", Iris.Dec(d["psntime"]), t.cnt), ("医疗费总额", Iris.Dec(d["medfee_sumamt"]), t.medfee), ("申请基金总额", Iris.Dec(d["fund_appy_sum"]), t.fund + t.acct),
                    ("个人账户支付", Iris.Dec(d["acct_pay"]), t.acct), ("现金支付", Iris.Dec(d["cash_payamt"]), t.cash));
            if (diff.Count > 0)
                throw new Refusal("清算申请失败，与中心结算数据不符：" + string.Join("；", diff));
            if ((long)db.Scalar("SELECT count(*) FROM CT_Clearing WHERE fixmedins_code = @p0 AND clr_optins = @p1 AND clr_type = @p2 AND oth_plc_flag = @p3" +
                " AND vali_flag = 1 AND begndate <= @p5 AND enddate >= @p4", Iris.Str(env["fixmedins_code"]), optins, clrType, otherProvince ? 1 : 0, begin, end) > 0)
                throw new Refusal("清算申请失败：该期间已有有效的清算申请");
            string id = (otherProvince ? "YD" : "QS") + DateTime.Now.ToString("yyyyMMdd") + db.Next("clr_appy_evt_id").ToString("D8");
            string setlym = otherProvince ? begin.Substring(0, 7).Replace("-", "") : Iris.Str(d["setlym"]);
            db.Exec("INSERT INTO CT_Clearing (clr_appy_evt_id, fixmedins_code, clr_optins, clr_type, clr_way, setlym, psntime, medfee_sumamt, fund_appy_sum, acct_pay," +
                " cash_payamt, begndate, enddate, oth_plc_flag, appy_time) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11, @p12, @p13, @p14)",
                id, Iris.Str(env["fixmedins_code"]), optins, clrType, Iris.Str(d["clr_way"]), setlym, t.cnt, t.medfee, t.fund + t.acct, t.acct, t.cash,
                begin, end, otherProvince ? 1 : 0, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            return new JsonObject
            {
                ["result"] = otherProvince ? new JsonObject { ["mon_setl_eid"] = id, ["data_ym"] = setlym } : new JsonObject { ["clr_appy_evt_id"] = id }
            };
        }

        [Service("3203")]
        private JsonObject ApplyClearing(JsonObject env)
        {
            return Apply(env, false);
        }

        [Service("S3203")]
        private JsonObject ApplyOtherProvinceClearing(JsonObject env)
        {
            return Apply(env, true);
        }

        /// <summary>
        /// 3204 / S3204: cancels a valid clearing application of this institution (S3204 also
        /// names its month, data_ym).
        /// </summary>
        private JsonObject CancelApplication(JsonObject env, bool otherProvince)
        {
            JsonObject d = Data(env);
            string id = Iris.Str(d["clr_appy_evt_id"]);
            if (db.Exec("UPDATE CT_Clearing SET vali_flag = 0 WHERE clr_appy_evt_id = @p0 AND fixmedins_code = @p1 AND oth_plc_flag = @p2 AND vali_flag = 1 AND (@p3 = '' OR setlym = @p3)",
                id, Iris.Str(env["fixmedins_code"]), otherProvince ? 1 : 0, otherProvince ? Iris.Str(d["data_ym"]) : "") == 0)
                throw new Refusal("清算撤销失败：清算申请[" + id + "]不存在或已撤销");
            return new JsonObject();
        }

        [Service("3204")]
        private JsonObject CancelClearing(JsonObject env)
        {
            return CancelApplication(env, false);
        }

        [Service("S3204")]
        private JsonObject CancelOtherProvinceClearing(JsonObject env)
        {
            return CancelApplication(env, true);
        }
    }
}
