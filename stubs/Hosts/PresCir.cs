// Stand-in for the prescription-circulation service DordaVik calls on POST /prescir/<trade code>, in the signed envelope of
// Envelope.cs with the keys of its app in SV_App. A request whose app is unknown, whose encData does not decrypt or whose
// signData does not verify is refused; so is a step out of order. Replies: {code, message} on refusal, else the sealed
// envelope with code 0 and encData of the trade's answer (its numbers decimal, the kind Envelope.SignText reads).
// The prescriptions it holds (PC_Rx) go prechecked (7101) → signed (7102) → uploaded (7103) → cancelled (7104); 7105 and
// 7106 read them, 7112 reads the drug catalogue (PC_Drug).
// Rules: 7101 takes a prescription of a valid visit (CT_Mdtrt) of that person whose every drug is in the catalogue;
// 7106 passes an uploaded prescription when no line is taken for more than 30 days (else 审核不通过 naming the lines).
using System.Globalization;
using System.Text;
using System.Text.Json.Nodes;
using Org.BouncyCastle.Crypto.Digests;
using Org.BouncyCastle.Utilities.Encoders;

namespace Hosts
{
    partial class PresCir
    {
        private const int MaxMedcDays = 30;

        private readonly Store db;

        /// <summary>
        /// trade code → handler of the decrypted data, returning the answer to encrypt.
        /// </summary>
        private readonly Dictionary<string, Func<JsonObject, JsonObject>> services = new Dictionary<string, Func<JsonObject, JsonObject>>();

        public PresCir(Store db)
        {
            this.db = db;
            ServiceAttribute.Register(this, services);
        }

        public JsonObject Handle(string code, JsonObject req)
        {
            Envelope app = Envelope.ForApp(db, "prescir", Iris.Str(req["appId"]));
            if (app == null)
                return new JsonObject { ["code"] = -1, ["message"] = "未知的appId：" + Iris.Str(req["appId"]) };
            if (!services.TryGetValue(code, out Func<JsonObject, JsonObject> service))
                return new JsonObject { ["code"] = -1, ["message"] = "unsupported trade " + code };
            try
            {
                JsonObject data = app.Open(req) as JsonObject ?? throw new InvalidOperationException("encData不是JSON对象");
                return app.Seal(service(data), new JsonObject { ["code"] = 0m, ["message"] = "成功" });
            }
            catch (Exception e)
            {
                return new JsonObject { ["code"] = -1, ["message"] = e.Message };
            }
        }

        private static string Sm3(string text)
        {
            SM3Digest sm3 = new SM3Digest();
            byte[] bytes = Encoding.UTF8.GetBytes(text);
            sm3.BlockUpdate(bytes, 0, bytes.Length);
            byte[] hash = new byte[sm3.GetDigestSize()];
            sm3.DoFinal(hash, 0);
            return Hex.ToHexString(hash).ToUpperInvariant();
        }

        /// <summary>
        /// The prescription hiRxno of that institution, which must be in one of the states.
        /// </summary>
        private JsonObject Rx(string hiRxno, string fixmedinsCode, params string[] states)
        {
            JsonArray rows = db.Query("SELECT * FROM PC_Rx WHERE hiRxno = @p0 AND fixmedinsCode = @p1", hiRxno, fixmedinsCode);
            if (rows.Count == 0)
                throw new InvalidOperationException("医保处方" + hiRxno + "不存在");
            JsonObject rx = (JsonObject)rows[0];
            string state = Iris.Str(rx["state"]);
            if (!states.Contains(state))
                throw new InvalidOperationException("医保处方" + hiRxno + "状态为" + StateName(state) + "，不能办理此业务");
            return rx;
        }

        private static string StateName(string state)
        {
            switch (state)
            {
                case "prechecked": return "已预核验";
                case "signed": return "已签名";
                case "uploaded": return "有效";
                case "cancelled": return "已撤销";
                default: return state;
            }
        }

        /// <summary>
        /// The prescription status the answers carry: 1 有效 once uploaded, 4 已撤销, 0 while not
        /// uploaded yet.
        /// </summary>
        private static JsonObject Status(JsonObject rx, JsonObject answer)
        {
            string state = Iris.Str(rx["state"]);
            answer["rxStasCodg"] = state == "uploaded" ? "1" : state == "cancelled" ? "4" : "0";
            answer["rxStasName"] = state == "uploaded" || state == "cancelled" ? StateName(state) : "未上传";
            return answer;
        }

        private void SetState(string hiRxno, string state)
        {
            db.Exec("UPDATE PC_Rx SET state = @p1, updtTime = @p2 WHERE hiRxno = @p0", hiRxno, state, Iris.Now());
        }

        /// <summary>
        /// 7101 upload pre-check: checks the visit and the drugs and keeps the prescription as
        /// prechecked under a new hiRxno and trace code.
        /// </summary>
        [Service("7101")]
        private JsonObject PreCheck(JsonObject data)
        {
            JsonObject mdtrt = data["mdtrtinfo"] as JsonObject ?? throw new InvalidOperationException("mdtrtinfo不能为空");
            string fixmedinsCode = Iris.Str(mdtrt["fixmedinsCode"]);
            string mdtrtId = Iris.Str(mdtrt["mdtrtId"]);
            string psnNo = Iris.Str(mdtrt["psnNo"]);
            string hospRxno = Iris.Str(data["hospRxno"]);
            object admdvs = db.Scalar("SELECT admdvs FROM CT_Institution WHERE fixmedins_code = @p0", fixmedinsCode);
            if (admdvs == null)
                throw new InvalidOperationException("定点医药机构[" + fixmedinsCode + "]不存在");
            if ((long)db.Scalar("SELECT count(*) FROM CT_Mdtrt WHERE mdtrt_id = @p0 AND psn_no = @p1 AND fixmedins_code = @p2 AND vali_flag = 1",
                    mdtrtId, psnNo, fixmedinsCode) == 0)
                throw new InvalidOperationException("就诊" + mdtrtId + "不存在或不属于人员" + psnNo);
            JsonArray lines = data["rxdrugdetail"] as JsonArray;
            if (lines == null || lines.Count == 0)
                throw new InvalidOperationException("处方明细不能为空");
            List<string> unknown = lines.Select(l => Iris.Str(l?["medListCodg"]))
                .Where(c => (long)db.Scalar("SELECT count(*) FROM PC_Drug WHERE medListCodg = @p0", c) == 0).ToList();
            if (unknown.Count > 0)
                throw new InvalidOperationException("预核验不通过：药品[" + string.Join(",", unknown) + "]不在处方流转药品目录内");
            if ((long)db.Scalar("SELECT count(*) FROM PC_Rx WHERE hospRxno = @p0 AND fixmedinsCode = @p1 AND state = 'uploaded'", hospRxno, fixmedinsCode) > 0)
                throw new InvalidOperationException("处方" + hospRxno + "已上传，请先撤销");

            string hiRxno = (string)admdvs + DateTime.Now.ToString("yyyyMMdd") + db.Next("hi_rxno").ToString("D8");
            string traceCode = Sm3(hiRxno + fixmedinsCode + hospRxno).Substring(0, 16);
            db.Exec(
                "INSERT INTO PC_Rx (hiRxno, rxTraceCode, fixmedinsCode, hospRxno, mdtrtId, psnNo, patnName, certno, state, input, prscTime, updtTime)" +
                " VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, 'prechecked', @p8, @p9, @p10)",
                hiRxno, traceCode, fixmedinsCode, hospRxno, mdtrtId, psnNo, Iris.Str(mdtrt["patnName"]), Iris.Str(mdtrt["certno"]),
                data.ToJsonString(Iris.Json), Iris.Str(data["prscTime"]), Iris.Now());
            return new JsonObject { ["rxTraceCode"] = traceCode, ["hiRxno"] = hiRxno };
        }

        /// <summary>
        /// 7102 electronic signature of a prechecked (or signed again) prescription: originalValue
        /// is the base64 of the prescription's JSON (hiRxno inside), originalRxFile its file; the
        /// digest is SM3 over both.
        /// </summary>
        [Service("7102")]
        private JsonObject Sign(JsonObject data)
        {
            string fixmedinsCode = Iris.Str(data["fixmedinsCode"]);
            JsonObject original;
            try
            {
                original = JsonNode.Parse(Encoding.UTF8.GetString(Convert.FromBase64String(Iris.Str(data["originalValue"])))) as JsonObject;
                Convert.FromBase64String(Iris.Str(data["originalRxFile"]));
            }
            catch (FormatException)
            {
                throw new InvalidOperationException("originalValue或originalRxFile不是base64");
            }
            if (Iris.Str(data["originalRxFile"]) == "")
                throw new InvalidOperationException("处方文件originalRxFile不能为空");
            string hiRxno = Iris.Str(original?["hiRxno"]);
            JsonObject rx = Rx(hiRxno, fixmedinsCode, "prechecked", "signed");
            if (Iris.Str(original["rxTraceCode"]) != Iris.Str(rx["rxTraceCode"]))
                throw new InvalidOperationException("处方追溯码与医保处方" + hiRxno + "不符");
            string digest = Sm3(Iris.Str(data["originalValue"]) + Iris.Str(data["originalRxFile"]));
            db.Exec("UPDATE PC_Rx SET state = 'signed', signDigest = @p1, updtTime = @p2 WHERE hiRxno = @p0", hiRxno, digest, Iris.Now());
            string institution = (string)db.Scalar("SELECT fixmedins_name FROM CT_Institution WHERE fixmedins_code = @p0", fixmedinsCode) ?? "";
            return new JsonObject
            {
                ["rxFile"] = Iris.Str(data["originalRxFile"]),
                ["signDigest"] = digest,
                ["signCertSn"] = Sm3(fixmedinsCode).Substring(0, 32),
                ["signCertDn"] = "CN=" + institution + ",OU=" + fixmedinsCode + ",C=CN"
            };
        }

        /// <summary>
        /// 7103 upload of a signed prescription with the digest its signature gave.
        /// </summary>
        [Service("7103")]
        private JsonObject Upload(JsonObject data)
        {
            string hiRxno = Iris.Str(data["hiRxno"]);
            JsonObject rx = Rx(hiRxno, Iris.Str(data["fixmedinsCode"]), "signed");
            if (Iris.Str(data["signDigest"]) != Iris.Str(rx["signDigest"]))
                throw new InvalidOperationException("签名摘要与医保处方" + hiRxno + "的电子签名不符");
            if (Iris.Str(data["rxTraceCode"]) != Iris.Str(rx["rxTraceCode"]) || Iris.Str(data["mdtrtId"]) != Iris.Str(rx["mdtrtId"]))
                throw new InvalidOperationException("处方追溯码或就诊ID与医保处方" + hiRxno + "不符");
            SetState(hiRxno, "uploaded");
            rx["state"] = "uploaded";
            return Status(rx, new JsonObject { ["hiRxno"] = hiRxno });
        }

        /// <summary>
        /// 7104 cancel of an uploaded prescription by a doctor, with a reason.
        /// </summary>
        [Service("7104")]
        private JsonObject Cancel(JsonObject data)
        {
            string hiRxno = Iris.Str(data["hiRxno"]);
            JsonObject rx = Rx(hiRxno, Iris.Str(data["fixmedinsCode"]), "uploaded");
            if (Iris.Str(data["drCode"]) == "" || Iris.Str(data["undoRea"]) == "")
                throw new InvalidOperationException("撤销医师drCode和撤销原因undoRea不能为空");
            db.Exec("UPDATE PC_Rx SET state = 'cancelled', undoDrCode = @p1, undoRea = @p2, undoTime = @p3, updtTime = @p3 WHERE hiRxno = @p0",
                hiRxno, Iris.Str(data["drCode"]), Iris.Str(data["undoRea"]), Iris.Now());
            rx["state"] = "cancelled";
            return Status(rx, new JsonObject { ["hiRxno"] = hiRxno });
        }

        /// <summary>
        /// The prescription that a query names, checked against the person the query gives.
        /// </summary>
        private JsonObject Queried(JsonObject data, params string[] states)
        {
            JsonObject rx = Rx(Iris.Str(data["hiRxno"]), Iris.Str(data["fixmedinsCode"]), states);
            if (Iris.Str(data["certno"]) != Iris.Str(rx["certno"]) || Iris.Str(data["psnName"]) != Iris.Str(rx["patnName"]))
                throw new InvalidOperationException("人员信息与医保处方" + Iris.Str(rx["hiRxno"]) + "不符");
            return rx;
        }

        /// <summary>
        /// 7105 prescription query: the head, the visit (rxOtpinfo), the lines and diagnoses as
        /// the pre-check took them.
        /// </summary>
        [Service("7105")]
        private JsonObject Query(JsonObject data)
        {
            JsonObject rx = Queried(data, "prechecked", "signed", "uploaded", "cancelled");
            JsonObject input = (JsonObject)JsonNode.Parse(Iris.Str(rx["input"]));
            JsonArray lines = new JsonArray();
            foreach (JsonObject line in (JsonArray)input["rxdrugdetail"])
            {
                JsonObject drug = (JsonObject)db.Query("SELECT drugProdname, drugGenname FROM PC_Drug WHERE medListCodg = @p0", Iris.Str(line["medListCodg"]))[0];
                JsonObject l = (JsonObject)line.DeepClone();
                l["drugProdname"] = drug["drugProdname"]?.DeepClone();
                l["gennameCodg"] = Iris.Str(line["medListCodg"]).Substring(0, 10);
                lines.Add(l);
            }
            string state = Iris.Str(rx["state"]);
            string rxTypeCode = Iris.Str(input["rxTypeCode"]);
            JsonObject answer = new JsonObject
            {
                ["hiRxno"] = Iris.Str(rx["hiRxno"]),
                ["fixmedinsCode"] = Iris.Str(rx["fixmedinsCode"]),
                ["fixmedinsName"] = (string)db.Scalar("SELECT fixmedins_name FROM CT_Institution WHERE fixmedins_code = @p0", Iris.Str(rx["fixmedinsCode"])),
                ["longRxFlag"] = Iris.Str(input["longRxFlag"]),
                ["prscTime"] = Iris.Str(input["prscTime"]),
                ["rxTypeCode"] = rxTypeCode,
                ["rxTypeName"] = rxTypeCode == "1" ? "西药中成药处方" : rxTypeCode == "2" ? "中药饮片处方" : "",
                ["rxUsedStasCodg"] = "0",
                ["rxUsedStasName"] = "未使用",
                ["valiDays"] = Iris.Str(input["valiDays"]),
                ["valiEndTime"] = Iris.Str(input["valiEndTime"]),
                ["rxOtpinfo"] = input["mdtrtinfo"].DeepClone(),
                ["rxDetlList"] = lines,
                ["rxDiseList"] = input["diseinfo"]?.DeepClone() ?? new JsonArray()
            };
            return Status(rx, answer);
        }

        /// <summary>
        /// 7106 audit result of an uploaded prescription, decided at the first query by the rule
        /// at the top and kept.
        /// </summary>
        [Service("7106")]
        private JsonObject AuditResult(JsonObject data)
        {
            JsonObject rx = Queried(data, "uploaded");
            string hiRxno = Iris.Str(rx["hiRxno"]);
            JsonObject input = (JsonObject)JsonNode.Parse(Iris.Str(rx["input"]));
            if (Iris.Str(rx["chkStasCodg"]) == "")
            {
                List<string> tooLong = ((JsonArray)input["rxdrugdetail"])
                    .Where(l => int.Parse(Iris.Str(l["medcDays"]) is string d && d != "" ? d : "0", CultureInfo.InvariantCulture) > MaxMedcDays)
                    .Select(l => Iris.Str(l["medListCodg"])).ToList();
                string opinion = tooLong.Count == 0 ? "处方合理" : "药品[" + string.Join(",", tooLong) + "]用药天数超过" + MaxMedcDays + "天";
                db.Exec("UPDATE PC_Rx SET chkStasCodg = @p1, chkOpnn = @p2, chkTime = @p3 WHERE hiRxno = @p0",
                    hiRxno, tooLong.Count == 0 ? "1" : "2", opinion, Iris.Now());
                rx = Rx(hiRxno, Iris.Str(rx["fixmedinsCode"]), "uploaded");
            }
            bool passed = Iris.Str(rx["chkStasCodg"]) == "1";
            return Status(rx, new JsonObject
            {
                ["hiRxno"] = hiRxno,
                ["rxChkStasCodg"] = Iris.Str(rx["chkStasCodg"]),
                ["rxChkStasName"] = passed ? "审核通过" : "审核不通过",
                ["rxChkOpnn"] = Iris.Str(rx["chkOpnn"]),
                ["rxChkTime"] = Iris.Str(rx["chkTime"]),
                ["pharName"] = Iris.Str(input["mdtrtinfo"]?["pharName"]),
                ["pharCode"] = Iris.Str(input["mdtrtinfo"]?["pharCode"])
            });
        }

        /// <summary>
        /// 7112 drug catalogue: by code prefix (medListCodg), by a comma list (medListCodgs) and
        /// by update time, one page of it.
        /// </summary>
        [Service("7112")]
        private JsonObject DrugList(JsonObject data)
        {
            int pageNum = Math.Max(1, int.TryParse(Iris.Str(data["pageNum"]), out int n) ? n : 1);
            int pageSize = Math.Max(1, int.TryParse(Iris.Str(data["pageSize"]), out int s) ? s : 100);
            string codes = "," + Iris.Str(data["medListCodgs"]) + ",";
            string where = " WHERE medListCodg LIKE @p0 || '%' AND (@p1 = ',,' OR instr(@p1, ',' || medListCodg || ',') > 0)" +
                " AND (@p2 = '' OR updtTime >= @p2) AND (@p3 = '' OR updtTime <= @p3)";
            object[] args = { Iris.Str(data["medListCodg"]), codes, Iris.Str(data["begntime"]), Iris.Str(data["endtime"]), pageSize, (pageNum - 1) * pageSize };
            long total = (long)db.Scalar("SELECT count(*) FROM PC_Drug" + where, args);
            JsonArray list = db.Query("SELECT * FROM PC_Drug" + where + " ORDER BY medListCodg LIMIT @p4 OFFSET @p5", args);
            foreach (JsonObject d in list)
            {
                d["extras"] = new JsonObject { ["otcFlag"] = Iris.Str(d["otcFlag"]), ["basMednFlag"] = Iris.Str(d["basMednFlag"]) };
                d.Remove("otcFlag");
                d.Remove("basMednFlag");
            }
            return new JsonObject { ["pageNum"] = (decimal)pageNum, ["pageSize"] = (decimal)pageSize, ["total"] = (decimal)total, ["list"] = list };
        }
    }
}
