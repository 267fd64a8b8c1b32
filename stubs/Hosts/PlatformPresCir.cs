// Stand-in for the insurance platform's prescription-circulation services (POST /insu): it turns a
// HIS prescription into the pre-check input (09010106), keeps the pre-checks, signatures and
// uploads in the BS_MedInsuPresCiru* tables (09010096, 09010097, 09010098, 09010099) and answers
// the client's queries on them (09010101, 09010102).
using System.Text.Json.Nodes;

namespace Hosts
{
    partial class Platform
    {
        /// <summary>
        /// 09010106: the HIS prescription with each drug line given the insurance code its HIS
        /// code maps to (medListCodg); refused when a line has no mapping.
        /// </summary>
        [Service("09010106")]
        private JsonObject ConvertPrescription(JsonObject req)
        {
            JsonObject rx = (JsonObject)Param0(req).DeepClone();
            foreach (JsonObject line in rx["rxdrugdetail"] as JsonArray ?? new JsonArray())
            {
                string hisCode = Str(line["fixmedinsHilistId"]);
                object insuCode = db.Scalar("SELECT InsuCode FROM HB_MedInsuMapping WHERE HisCode = @p0", hisCode);
                if (insuCode == null)
                    return Reply(-1, "HIS项目[" + hisCode + "]" + Str(line["fixmedinsHilistName"]) + "未对照医保目录", null);
                line["medListCodg"] = (string)insuCode;
            }
            return Reply(0, "成功", rx);
        }

        [Service("09010096")]
        private JsonObject SavePreCheck(JsonObject req)
        {
            return Reply(0, "保存成功", new JsonObject { ["ID"] = Keep("BS_MedInsuPresCiruUploadPreCheck", Param0(req)) });
        }

        [Service("09010097")]
        private JsonObject SaveSignature(JsonObject req)
        {
            return Reply(0, "保存成功", new JsonObject { ["ID"] = Keep("BS_MedInsuPresCiruElectronicSignature", Param0(req)) });
        }

        [Service("09010098")]
        private JsonObject SaveUpload(JsonObject req)
        {
            return Reply(0, "保存成功", new JsonObject { ["ID"] = Keep("BS_MedInsuPresCiruUploadRecord", Param0(req)) });
        }

        /// <summary>
        /// 09010099: changes the upload record ID: Type "Cancel" stores the undo and Upload N,
        /// Type "Update" the audit result; both the prescription's status.
        /// </summary>
        [Service("09010099")]
        private JsonObject UpdateUpload(JsonObject req)
        {
            JsonObject p = Param0(req);
            string[] columns;
            if (Str(p["Type"]) == "Cancel")
                columns = new[] { "UndoDrCertType", "UndoDrCertno", "UndoRea", "UndoTime", "Upload" };
            else if (Str(p["Type"]) == "Update")
                columns = new[] { "RxChkStasCodg", "RxChkStasName", "RxChkOpnn", "RxChkTime" };
            else
                return Reply(-1, "Type须为Cancel或Update", null);
            columns = columns.Concat(new[] { "RxStasCodg", "RxStasName", "UpdateUserID" }).ToArray();
            List<object> values = columns.Select(c => (object)Str(p[c] ?? p[char.ToLower(c[0]) + c.Substring(1)])).ToList();
            values.Add(Str(p["ID"]));
            values.Add(Str(p["HiRxno"]));
            int n = db.Exec(
                "UPDATE BS_MedInsuPresCiruUploadRecord SET " + string.Join(", ", columns.Select((c, i) => c + " = @p" + i)) +
                " WHERE ID = @p" + columns.Length + " AND HiRxno = @p" + (columns.Length + 1), values.ToArray());
            if (n == 0)
                return Reply(-1, "处方上传记录" + Str(p["ID"]) + "(" + Str(p["HiRxno"]) + ")不存在", null);
            return Reply(0, "更新成功", new JsonObject { ["ID"] = Str(p["ID"]) });
        }

        /// <summary>
        /// 09010101: the pre-checks the client's sqlStr selects, under data, and the latest of
        /// them alone under dataSingle ({} when none).
        /// </summary>
        [Service("09010101")]
        private JsonObject QueryPreCheck(JsonObject req)
        {
            JsonArray rows = db.ClientSelect(Str(Param0(req)["sqlStr"]));
            JsonNode last = rows.Count == 0 ? new JsonObject() : rows[rows.Count - 1].DeepClone();
            return Reply(0, "成功", new JsonObject { ["data"] = rows, ["dataSingle"] = last });
        }

        /// <summary>
        /// 09010102: the latest signature the client's sqlStr selects, as one object under data
        /// ({} when none).
        /// </summary>
        [Service("09010102")]
        private JsonObject QuerySignature(JsonObject req)
        {
            JsonArray rows = db.ClientSelect(Str(Param0(req)["sqlStr"]));
            return Reply(0, "成功", new JsonObject { ["data"] = rows.Count == 0 ? new JsonObject() : rows[rows.Count - 1].DeepClone() });
        }

        /// <summary>
        /// Inserts the fields of p that are columns of the table; returns the new ID.
        /// </summary>
        private long Keep(string table, JsonObject p)
        {
            HashSet<string> columns = new HashSet<string>(
                db.Query("SELECT name FROM pragma_table_info(@p0)", table).Select(r => Str(r["name"])), StringComparer.OrdinalIgnoreCase);
            return InsertRow(db, table, p.Where(f => f.Key != "ID" && columns.Contains(f.Key)).ToDictionary(f => f.Key, f => (object)Str(f.Value)));
        }
    }
}
