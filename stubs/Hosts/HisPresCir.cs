// Stand-in for the HIS services of prescription circulation (POST /his): the hospital's doctors
// and pharmacists (01040297), a patient's prescriptions (09030048), their lines (09030049), the
// pre-check data of one (09030050), its PDF (09030055) and the status written back (09030033).
using System.Globalization;
using System.Text;
using System.Text.Json.Nodes;

namespace Hosts
{
    partial class His
    {
        /// <summary>
        /// 01040297: the hospital's care providers as result.rows{Code,descripts,insuUserCode,credNo}.
        /// </summary>
        [Service("01040297")]
        private JsonObject HospitalUsers(JsonObject req)
        {
            JsonObject p = Param0(req);
            JsonArray rows = db.Query(
                "SELECT Code, Name AS descripts, InsuCode AS insuUserCode, CredNo AS credNo FROM HIS_CareProv" +
                " WHERE (@p0 = '' OR Hosp_Dr = @p0) AND (@p1 = '' OR Code = @p1) ORDER BY Code",
                Str(p["hospID"]), Str(p["userID"]));
            return Reply(0, "成功", new JsonObject { ["rows"] = rows });
        }

        /// <summary>
        /// 09030048: the prescriptions of the patient with that ID number written between stDate
        /// and endDate, one row per prescription with its visit and its status.
        /// </summary>
        [Service("09030048")]
        private JsonObject PrescVisits(JsonObject req)
        {
            JsonObject p = Param0(req);
            JsonArray rows = db.Query(
                "SELECT r.rowid AS id, a.Patient_Dr AS patID, a.AdmID AS admID, t.Name AS patName," +
                " CASE t.Gender WHEN '1' THEN '男' WHEN '2' THEN '女' ELSE '' END AS patSex," +
                " a.DepName AS loc, a.DocName AS doc, r.PrescTime AS dateTime, r.PrescNo AS prescNo, r.Status AS status, r.InsuRxNo AS insuRxNo" +
                " FROM HIS_Presc r JOIN HIS_Adm a ON a.AdmID = r.Adm_Dr JOIN HIS_Patient t ON t.PatientID = a.Patient_Dr" +
                " WHERE t.CertNO = @p0 AND r.PrescTime >= @p1 AND r.PrescTime <= @p2 ORDER BY r.PrescTime DESC",
                Str(p["patInfo"]), Str(p["stDate"]), Str(p["endDate"]));
            return Reply(0, "成功", new JsonObject { ["rows"] = rows });
        }

        /// <summary>
        /// 09030049: the lines of one prescription.
        /// </summary>
        [Service("09030049")]
        private JsonObject PrescLines(JsonObject req)
        {
            JsonArray rows = db.Query(
                "SELECT ItemName AS medDesc, MedCat AS medCat, Genname AS drugGenname, Dosform AS drugDosform, Spec AS drugSpec," +
                " MedcWayCodg AS medcWayCodg, MedcWayDscr AS medcWayDscr, Qty AS drugCnt, QtyUnit AS drugDosunt," +
                " Qty AS drugTotlcnt, QtyUnit AS drugTotlcntEmp, SinDoscnt AS sinDoscnt, SinDosunt AS sinDosunt," +
                " UsedFrquCodg AS usedFrquCodg, UsedFrquName AS usedFrquName, HospApprFlag AS hospApprFlag" +
                " FROM HIS_PrescItem WHERE PrescNo = @p0 ORDER BY ID",
                Str(Param0(req)["prescNo"]));
            return Reply(0, "成功", new JsonObject { ["rows"] = rows });
        }

        /// <summary>
        /// 09030050: the prescription of that visit as the HIS sends it for the pre-check, under
        /// dllinput.params[0]: the head, rxdrugdetail (HIS drug codes), mdtrtinfo with the
        /// prescriber and the checking pharmacist, and diseinfo.
        /// </summary>
        [Service("09030050")]
        private JsonObject PreCheckData(JsonObject req)
        {
            JsonObject p = Param0(req);
            JsonArray heads = db.Query(
                "SELECT r.*, a.DepCode, a.DepName, a.AdmDate, t.Name, t.Gender, t.BirthDate, t.CertType, t.CertNO," +
                " d.InsuCode AS DrInsu, d.Name AS DrName, d.CredNo AS DrCred, d.ProfttlCodg AS DrTtl, d.ProfttlName AS DrTtlName," +
                " f.InsuCode AS PharInsu, f.Name AS PharName, f.DeptCode AS PharDept, f.DeptName AS PharDeptName" +
                " FROM HIS_Presc r JOIN HIS_Adm a ON a.AdmID = r.Adm_Dr JOIN HIS_Patient t ON t.PatientID = a.Patient_Dr" +
                " LEFT JOIN HIS_CareProv d ON d.Code = r.DocCode LEFT JOIN HIS_CareProv f ON f.Code = r.PharCode" +
                " WHERE r.PrescNo = @p0 AND r.Adm_Dr = @p1",
                Str(p["prescNo"]), Str(p["admID"]));
            if (heads.Count == 0)
                return Reply(-1, "处方" + Str(p["prescNo"]) + "不属于就诊" + Str(p["admID"]), null);
            JsonObject h = (JsonObject)heads[0];
            DateTime prscTime = DateTime.Parse(Str(h["PrescTime"]), CultureInfo.InvariantCulture);
            int valiDays = int.Parse(Str(h["ValiDays"]));

            JsonArray lines = new JsonArray();
            foreach (JsonObject i in db.Query("SELECT * FROM HIS_PrescItem WHERE PrescNo = @p0 ORDER BY ID", Str(h["PrescNo"])))
            {
                lines.Add(new JsonObject
                {
                    ["fixmedinsHilistId"] = Str(i["ItemCode"]),
                    ["fixmedinsHilistName"] = Str(i["ItemName"]),
                    ["hospPrepFlag"] = "0",
                    ["rxItemTypeCode"] = "11",
                    ["rxItemTypeName"] = "西药",
                    ["mainMedcFlag"] = lines.Count == 0 ? "1" : "0",
                    ["drugGenname"] = Str(i["Genname"]),
                    ["drugDosform"] = Str(i["Dosform"]),
                    ["drugSpec"] = Str(i["Spec"]),
                    ["medcWayCodg"] = Str(i["MedcWayCodg"]),
                    ["medcWayDscr"] = Str(i["MedcWayDscr"]),
                    ["medcBegntime"] = prscTime.ToString("yyyy-MM-dd HH:mm:ss"),
                    ["medcEndtime"] = prscTime.AddDays(int.Parse(Str(i["MedcDays"]))).ToString("yyyy-MM-dd HH:mm:ss"),
                    ["medcDays"] = Str(i["MedcDays"]),
                    ["drugCnt"] = Str(i["Qty"]),
                    ["drugDosunt"] = Str(i["QtyUnit"]),
                    ["drugTotlcnt"] = Str(i["Qty"]),
                    ["drugTotlcntEmp"] = Str(i["QtyUnit"]),
                    ["sinDoscnt"] = Str(i["SinDoscnt"]),
                    ["sinDosunt"] = Str(i["SinDosunt"]),
                    ["usedFrquCodg"] = Str(i["UsedFrquCodg"]),
                    ["usedFrquName"] = Str(i["UsedFrquName"]),
                    ["drugPric"] = Str(i["Price"]),
                    ["drugSumamt"] = (decimal.Parse(Str(i["Price"]), CultureInfo.InvariantCulture) * decimal.Parse(Str(i["Qty"]), CultureInfo.InvariantCulture)).ToString(CultureInfo.InvariantCulture),
                    ["hospApprFlag"] = Str(i["HospApprFlag"])
                });
            }
            JsonArray dise = db.Query(
                "SELECT DiagType AS diagType, CASE MainFlag WHEN 'Y' THEN '1' ELSE '0' END AS maindiagFlag, ID AS diagSrtNo," +
                " Code AS diagCode, Name AS diagName, DiagDate AS diagTime FROM HIS_Diagnosis WHERE Adm_Dr = @p0 ORDER BY ID",
                Str(h["Adm_Dr"]));
            JsonObject main = dise.Cast<JsonObject>().FirstOrDefault(d => Str(d["maindiagFlag"]) == "1") ?? new JsonObject();
            foreach (JsonObject d in dise)
            {
                d["diagDept"] = Str(h["DepName"]);
                d["diagDeptCode"] = Str(h["DepCode"]);
                d["diagDrNo"] = Str(h["DrInsu"]);
                d["diagDrName"] = Str(h["DrName"]);
            }
            DateTime birth = DateTime.Parse(Str(h["BirthDate"]), CultureInfo.InvariantCulture);
            int age = prscTime.Year - birth.Year - (prscTime.DayOfYear < birth.DayOfYear ? 1 : 0);
            JsonObject data = new JsonObject
            {
                ["hospRxno"] = Str(h["PrescNo"]),
                ["initRxno"] = "",
                ["rxTypeCode"] = Str(h["RxTypeCode"]),
                ["prscTime"] = prscTime.ToString("yyyy-MM-dd HH:mm:ss"),
                ["rxDrugCnt"] = lines.Count.ToString(),
                ["longRxFlag"] = "0",
                ["valiDays"] = valiDays.ToString(),
                ["valiEndTime"] = prscTime.AddDays(valiDays).ToString("yyyy-MM-dd HH:mm:ss"),
                ["mdtrtCertType"] = "02",
                ["mdtrtCertNo"] = Str(h["CertNO"]),
                ["rxdrugdetail"] = lines,
                ["mdtrtinfo"] = new JsonObject
                {
                    ["iptOtpNo"] = Str(h["Adm_Dr"]),
                    ["otpIptFlag"] = "1",
                    ["patnName"] = Str(h["Name"]),
                    ["psnCertType"] = Str(h["CertType"]),
                    ["certno"] = Str(h["CertNO"]),
                    ["patnAge"] = age.ToString(),
                    ["gend"] = Str(h["Gender"]),
                    ["prscDeptName"] = Str(h["DepName"]),
                    ["prscDeptCode"] = Str(h["DepCode"]),
                    ["drCode"] = Str(h["DrInsu"]),
                    ["prscDrName"] = Str(h["DrName"]),
                    ["prscDrCertType"] = "01",
                    ["prscDrCertno"] = Str(h["DrCred"]),
                    ["drProfttlCodg"] = Str(h["DrTtl"]),
                    ["drProfttlName"] = Str(h["DrTtlName"]),
                    ["mdtrtTime"] = Str(h["AdmDate"]),
                    ["diseCodg"] = Str(main["diagCode"]),
                    ["diseName"] = Str(main["diagName"]),
                    ["spDiseFlag"] = "0",
                    ["maindiagCode"] = Str(main["diagCode"]),
                    ["maindiagName"] = Str(main["diagName"]),
                    ["pharCode"] = Str(h["PharInsu"]),
                    ["pharName"] = Str(h["PharName"]),
                    ["pharChkTime"] = Str(h["PharChkTime"]),
                    ["pharDeptCode"] = Str(h["PharDept"]),
                    ["pharDeptName"] = Str(h["PharDeptName"])
                },
                ["diseinfo"] = dise
            };
            JsonObject reply = Reply(0, "成功", null);
            reply["dllinput"] = new JsonObject { ["params"] = new JsonArray(data) };
            return reply;
        }

        /// <summary>
        /// 09030055: the prescription printed as a one-page PDF (its number, patient, prescriber
        /// and lines), base64 under result.base64Str.
        /// </summary>
        [Service("09030055")]
        private JsonObject PrescPdf(JsonObject req)
        {
            string prescNo = Str(Param0(req)["ordPrescNo"]);
            JsonArray heads = db.Query(
                "SELECT r.PrescNo, r.PrescTime, t.CertNO, r.DocCode FROM HIS_Presc r JOIN HIS_Adm a ON a.AdmID = r.Adm_Dr" +
                " JOIN HIS_Patient t ON t.PatientID = a.Patient_Dr WHERE r.PrescNo = @p0", prescNo);
            if (heads.Count == 0)
                return Reply(-1, "处方" + prescNo + "不存在", null);
            JsonObject h = (JsonObject)heads[0];
            List<string> text = new List<string>
            {
                "Rx " + prescNo + "  " + Str(h["PrescTime"]),
                "Patient ID " + Str(h["CertNO"]) + "  Doctor " + Str(h["DocCode"])
            };
            foreach (JsonObject i in db.Query("SELECT ItemCode, Spec, Qty, UsedFrquCodg, MedcDays FROM HIS_PrescItem WHERE PrescNo = @p0 ORDER BY ID", prescNo))
                text.Add(Str(i["ItemCode"]) + "  x" + Str(i["Qty"]) + "  " + Str(i["UsedFrquCodg"]) + "  " + Str(i["MedcDays"]) + " days");
            return Reply(0, "成功", new JsonObject { ["base64Str"] = Convert.ToBase64String(Pdf(text)) });
        }

        /// <summary>
        /// A one-page PDF showing the lines (ASCII) in Helvetica.
        /// </summary>
        private static byte[] Pdf(List<string> lines)
        {
            StringBuilder content = new StringBuilder("BT /F1 12 Tf 50 780 Td 16 TL\n");
            foreach (string line in lines)
                content.Append("(" + line.Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)") + ") Tj T*\n");
            content.Append("ET");
            string[] objects =
            {
                "<< /Type /Catalog /Pages 2 0 R >>",
                "<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
                "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /Font << /F1 4 0 R >> >> /Contents 5 0 R >>",
                "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica >>",
                "<< /Length " + content.Length + " >>\nstream\n" + content + "\nendstream"
            };
            StringBuilder pdf = new StringBuilder("%PDF-1.4\n");
            List<int> offsets = new List<int>();
            for (int i = 0; i < objects.Length; i++)
            {
                offsets.Add(pdf.Length);
                pdf.Append(i + 1).Append(" 0 obj\n").Append(objects[i]).Append("\nendobj\n");
            }
            int xref = pdf.Length;
            pdf.Append("xref\n0 ").Append(objects.Length + 1).Append("\n0000000000 65535 f \n");
            foreach (int offset in offsets)
                pdf.Append(offset.ToString("D10")).Append(" 00000 n \n");
            pdf.Append("trailer\n<< /Size ").Append(objects.Length + 1).Append(" /Root 1 0 R >>\nstartxref\n").Append(xref).Append("\n%%EOF\n");
            return Encoding.ASCII.GetBytes(pdf.ToString());
        }

        /// <summary>
        /// 09030033: records the insurance number and status (B uploaded, C cancelled) of a HIS
        /// prescription.
        /// </summary>
        [Service("09030033")]
        private JsonObject PrescStatus(JsonObject req)
        {
            JsonObject p = Param0(req);
            string status = Str(p["status"]);
            if (status != "B" && status != "C")
                return Reply(-1, "处方状态" + status + "无效", null);
            int n = db.Exec("UPDATE HIS_Presc SET Status = @p1, InsuRxNo = @p2, StatusTime = @p3 WHERE PrescNo = @p0",
                Str(p["HISPrecNo"]), status, Str(p["INSUPrecNo"]), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            if (n == 0)
                return Reply(-1, "处方" + Str(p["HISPrecNo"]) + "不存在", null);
            return Reply(0, "成功", new JsonObject { ["HISPrecNo"] = Str(p["HISPrecNo"]), ["status"] = status });
        }
    }
}
