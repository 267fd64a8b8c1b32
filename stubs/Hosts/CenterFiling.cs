// Stand-in for the insurance center's filings (备案): 2501 transfer, 2503 chronic or special
// disease and 2505 designated institution, each recorded under a new trt_dcla_detl_sn, and their
// cancels 2502/2504/2506. The platform keeps its copy of every filing the center accepts
// (BS_MedInsuFiling, listed by 02030003/6/9 in PlatformFiling.cs).
using System.Text.Json.Nodes;

namespace Hosts
{
    partial class Center
    {
        /// <summary>
        /// 2501/2503/2505: data{psn_no, insutype, begndate, ...} → result{trt_dcla_detl_sn}.
        /// </summary>
        [Service("2501", "2503", "2505")]
        private JsonObject AddFiling(JsonObject env)
        {
            string infno = Iris.Str(env["infno"]);
            JsonObject data = Data(env);
            string psnNo = Iris.Str(data["psn_no"]);
            JsonArray people = db.Query("SELECT psn_name, certno FROM CT_Person WHERE psn_no = @p0", psnNo);
            if (people.Count == 0)
                throw new Refusal("备案失败：人员编号[" + psnNo + "]不存在");
            string insutype = Iris.Str(data["insutype"]);
            if (infno != "2505" && (long)db.Scalar("SELECT count(*) FROM CT_InsuInfo WHERE psn_no = @p0 AND insutype = @p1", psnNo, insutype) == 0)
                throw new Refusal("备案失败：人员[" + psnNo + "]未参加险种[" + insutype + "]");
            string required = infno == "2501" ? "reflin_medins_no" : infno == "2503" ? "opsp_dise_code" : "fixmedins_code";
            if (Iris.Str(data[required]) == "" || Iris.Str(data["begndate"]) == "")
                throw new Refusal("备案失败：" + required + "与begndate不能为空");

            DateTime now = DateTime.Now;
            string sn = "B" + now.ToString("yyyyMMdd") + db.Next("trt_dcla_detl_sn").ToString("D8");
            string fixmedinsCode = Iris.Str(env["fixmedins_code"]);
            db.Exec(
                "INSERT INTO CT_Filing (trt_dcla_detl_sn, infno, psn_no, fixmedins_code, begndate, enddate, dcla_time, input) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7)",
                sn, infno, psnNo, fixmedinsCode, Iris.Str(data["begndate"]), Iris.Str(data["enddate"]), now.ToString("yyyy-MM-dd HH:mm:ss"), data.ToJsonString(Iris.Json));

            JsonObject person = (JsonObject)people[0];
            string desc = infno == "2501" ? "转院备案" : infno == "2503" ? "人员慢特病备案" : "人员定点备案";
            string medinsCode = infno == "2503" ? Iris.Str(data["ide_fixmedins_no"]) : infno == "2505" ? Iris.Str(data["fixmedins_code"]) : fixmedinsCode;
            string medinsName = infno == "2503" ? Iris.Str(data["ide_fixmedins_name"]) : infno == "2505" ? Iris.Str(data["fixmedins_name"]) : Iris.Str(env["fixmedins_name"]);
            db.Exec(
                "INSERT INTO BS_MedInsuFiling (TransCode, TransDesc, CardID, Name, PsnNo, InsuType, Tel, DiseCodg, DiseName, DiagCode, DiagName, FixmedinsCode, FixmedinsName," +
                " ReflinMedinsNo, ReflinMedinsName, BegnDate, EndDate, CreateDate, CreateTime, CreateUserDr, InsuSerNo, FixSrtNo)" +
                " VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11, @p12, @p13, @p14, @p15, @p16, @p17, @p18, @p19, @p20, @p21)",
                infno, desc, Iris.Str(person["certno"]), Iris.Str(person["psn_name"]), psnNo, insutype, Iris.Str(data["tel"]),
                Iris.Str(data["opsp_dise_code"]), Iris.Str(data["opsp_dise_name"]), Iris.Str(data["diag_code"]), Iris.Str(data["diag_name"]), medinsCode, medinsName,
                Iris.Str(data["reflin_medins_no"]), Iris.Str(data["reflin_medins_name"]), Iris.Str(data["begndate"]), Iris.Str(data["enddate"]),
                now.ToString("yyyy-MM-dd"), now.ToString("HH:mm:ss"), Iris.Str(env["opter"]), sn, Iris.Str(data["fix_srt_no"]));
            return new JsonObject { ["result"] = new JsonObject { ["trt_dcla_detl_sn"] = sn } };
        }

        /// <summary>
        /// 2502/2504/2506: {psn_no, trt_dcla_detl_sn, memo} (under data, or as the input itself)
        /// cancels a valid filing of the matching kind; refused when the center holds none.
        /// </summary>
        [Service("2502", "2504", "2506")]
        private JsonObject CancelFiling(JsonObject env)
        {
            JsonObject input = env["input"] as JsonObject ?? new JsonObject();
            JsonObject data = input["data"] as JsonObject ?? input;
            string sn = Iris.Str(data["trt_dcla_detl_sn"]);
            string filedBy = (int.Parse(Iris.Str(env["infno"])) - 1).ToString();
            int n = db.Exec(
                "UPDATE CT_Filing SET vali_flag = 0, memo = @p0, undo_time = @p1" +
                " WHERE trt_dcla_detl_sn = @p2 AND psn_no = @p3 AND infno = @p4 AND fixmedins_code = @p5 AND vali_flag = 1",
                Iris.Str(data["memo"]), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), sn, Iris.Str(data["psn_no"]), filedBy, Iris.Str(env["fixmedins_code"]));
            if (n == 0)
                throw new Refusal("撤销失败：备案信息[" + sn + "]不存在或已撤销");
            return new JsonObject();
        }
    }
}
