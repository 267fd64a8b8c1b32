// Stand-in for the insurance center's person information (1101): the insured persons it holds in
// CT_Person, CT_InsuInfo and CT_IdetInfo.
using System.Text.Json.Nodes;

namespace Hosts
{
    partial class Center
    {
        /// <summary>
        /// 1101 person info: the person of input.data.psn_no, or of the certificate type and number
        /// (psn_cert_type 90, the social-security card, carries the person's certificate number;
        /// with no certno the medical certificate 02/03 stands for it); baseinfo, insuinfo rows
        /// and idetinfo rows.
        /// </summary>
        [Service("1101")]
        private JsonObject PersonInfo(JsonObject env)
        {
            JsonObject data = Data(env);
            string psnNo = Iris.Str(data["psn_no"]);
            string certType = Iris.Str(data["psn_cert_type"]);
            string certNo = Iris.Str(data["certno"]);
            string mdtrtCertType = Iris.Str(data["mdtrt_cert_type"]);
            if (certNo == "" && (mdtrtCertType == "02" || mdtrtCertType == "03"))
            {
                certNo = Iris.Str(data["mdtrt_cert_no"]);
                certType = mdtrtCertType == "02" ? "01" : "90";
            }
            if (psnNo == "" && certNo == "")
                throw new Refusal("人员编号psn_no与证件号码certno不能同时为空");

            JsonArray persons = db.Query(
                "SELECT psn_no, psn_cert_type, certno, psn_name, gend, naty, brdy FROM CT_Person" +
                " WHERE (@p0 <> '' AND psn_no = @p0) OR (@p0 = '' AND certno = @p2 AND (psn_cert_type = @p1 OR @p1 = '90'))",
                psnNo, certType, certNo);
            if (persons.Count == 0)
                throw new Refusal("未查询到参保人员信息：" + (psnNo != "" ? "人员编号[" + psnNo + "]" : "证件号码[" + certNo + "]"));

            JsonObject baseinfo = (JsonObject)persons[0];
            persons.Clear();
            psnNo = Iris.Str(baseinfo["psn_no"]);
            DateTime brdy = DateTime.Parse(Iris.Str(baseinfo["brdy"]));
            int age = DateTime.Today.Year - brdy.Year;
            baseinfo["age"] = brdy.AddYears(age) > DateTime.Today ? age - 1 : age;
            return new JsonObject
            {
                ["baseinfo"] = baseinfo,
                ["insuinfo"] = db.Query(
                    "SELECT balc, insutype, psn_type, psn_insu_stas, psn_insu_date, paus_insu_date, cvlserv_flag, insuplc_admdvs, emp_name" +
                    " FROM CT_InsuInfo WHERE psn_no = @p0 ORDER BY ID", psnNo),
                ["idetinfo"] = db.Query(
                    "SELECT psn_idet_type, psn_type_lv, memo, begntime, endtime FROM CT_IdetInfo WHERE psn_no = @p0 ORDER BY ID", psnNo)
            };
        }
    }
}
