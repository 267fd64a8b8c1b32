// Stand-in for the insurance platform's catalogue and mapping services: imported or hand-made
// catalogue entries (09010035, HB_MedInsuDirectory), their highest version (09010037), paged
// catalogue and dictionary queries (09010042 / 09010043), dictionaries (09010073 / 09010074),
// HIS-to-insurance mappings (09010040 / 09010041, HB_MedInsuMapping), the mapping state of a HIS
// catalogue page (09010057 / 09010058 / 09010088) and the upload state (09010103).
using System.Text.Json.Nodes;

namespace Hosts
{
    partial class Platform
    {
        /// <summary>
        /// The HIS catalogue kinds the mapping tab sends, by the HisType the mappings keep.
        /// </summary>
        private static string HisTypeOf(string hisType)
        {
            return hisType == "drugs" ? "1" : hisType == "diagnosi" ? "2" : hisType == "consumables" ? "3" : hisType;
        }

        private static JsonObject Pagination(JsonObject req)
        {
            return (req["pagination"] as JsonArray)?.FirstOrDefault() as JsonObject ?? new JsonObject();
        }

        /// <summary>
        /// LIMIT/OFFSET of the request's pagination (currentPage from 1).
        /// </summary>
        private static string Limit(JsonObject req)
        {
            JsonObject p = Pagination(req);
            int size = int.TryParse(Str(p["pageSize"]), out int s) && s > 0 ? s : 50;
            int page = int.TryParse(Str(p["currentPage"]), out int c) && c > 0 ? c : 1;
            return " LIMIT " + size + " OFFSET " + (page - 1) * size;
        }

        /// <summary>
        /// 09010035: catalogue entries (params[]) saved for their hospital and interface: the entry
        /// with the given ID, else the one of the same kind and code, else a new one.
        /// </summary>
        [Service("09010035")]
        private JsonObject SaveDirectory(JsonObject req)
        {
            HashSet<string> columns = db.Query("SELECT name FROM pragma_table_info('HB_MedInsuDirectory')").Select(c => Str(c["name"])).ToHashSet();
            columns.Remove("ID");
            int saved = 0;
            foreach (JsonObject entry in (req["params"] as JsonArray ?? new JsonArray()).OfType<JsonObject>())
            {
                if (Str(entry["Code"]) == "" || Str(entry["HisType"]) == "")
                    return Reply(-1, "第" + (saved + 1) + "条目录的编码Code与类别HisType不能为空", null);
                List<string> names = entry.Select(kv => kv.Key).Where(columns.Contains).ToList();
                List<object> values = names.Select(n => (object)Str(entry[n])).ToList();
                names.Add("UpdateUserID");
                values.Add(Str(entry["updateUserID"] ?? req["updateUserID"]));
                if (!entry.ContainsKey("UpdateTime"))
                {
                    names.Add("UpdateTime");
                    values.Add(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                }
                object id = Str(entry["ID"]) != "" ? Str(entry["ID"]) : db.Scalar(
                    "SELECT ID FROM HB_MedInsuDirectory WHERE HospitalDr = @p0 AND InterfaceDr = @p1 AND HisType = @p2 AND Code = @p3",
                    Str(entry["HospitalDr"]), Str(entry["InterfaceDr"]), Str(entry["HisType"]), Str(entry["Code"]));
                if (id == null)
                    db.Exec("INSERT INTO HB_MedInsuDirectory (" + string.Join(", ", names) + ") VALUES (" + string.Join(", ", names.Select((n, i) => "@p" + i)) + ")", values.ToArray());
                else if (db.Exec("UPDATE HB_MedInsuDirectory SET " + string.Join(", ", names.Select((n, i) => n + " = @p" + i)) + " WHERE ID = @p" + names.Count, values.Append(id).ToArray()) == 0)
                    return Reply(-1, "医保目录ID[" + id + "]不存在", null);
                saved++;
            }
            return Reply(0, "保存成功" + saved + "条", null);
        }

        /// <summary>
        /// 09010037: the highest catalogue version held for the interface and kind ("" for none).
        /// </summary>
        [Service("09010037")]
        private JsonObject MaxVersion(JsonObject req)
        {
            JsonObject p = Param0(req);
            object max = db.Scalar("SELECT max(VersionNO) FROM HB_MedInsuDirectory WHERE HospitalDr = @p0 AND InterfaceDr = @p1 AND HisType = @p2",
                Str(p["HospitalDr"]), Str(p["InterfaceDr"]), Str(p["HisType"]));
            return Reply(0, "成功", new JsonObject { ["MaxVersionNO"] = max as string ?? "" });
        }

        /// <summary>
        /// 09010042: one page of the interface's catalogue entries of pagination.hisType, filtered
        /// by the params' code, name, approval number, maker, dosage form and specification.
        /// </summary>
        [Service("09010042")]
        private JsonObject QueryDirectory(JsonObject req)
        {
            JsonObject p = Param0(req);
            string where = " FROM HB_MedInsuDirectory WHERE HospitalDr = @p0 AND InterfaceDr = @p1 AND HisType = @p2 AND ifnull(Code, '') LIKE '%' || @p3 || '%'" +
                " AND ifnull(Name, '') LIKE '%' || @p4 || '%' AND ifnull(ApprovalNO, '') LIKE '%' || @p5 || '%' AND ifnull(Manufacturers, '') LIKE '%' || @p6 || '%'" +
                " AND ifnull(DosageFormName, '') LIKE '%' || @p7 || '%' AND ifnull(Specification, '') LIKE '%' || @p8 || '%'";
            object[] args = { Str(p["HospitalDr"]), Str(p["InterfaceDr"]), Str(Pagination(req)["hisType"]), Str(p["Code"]), Str(p["Name"]),
                Str(p["ApprovalNO"]), Str(p["Manufacturer"]), Str(p["DosageForm"]), Str(p["Specifications"]) };
            JsonArray rows = db.Query("SELECT ID AS medInsuDirectoryID, *" + where + " ORDER BY Code" + Limit(req), args);
            // The grids show UseFlag as a check box.
            foreach (JsonObject row in rows.Cast<JsonObject>())
                row["UseFlag"] = Str(row["UseFlag"]) == "1" ? 1 : 0;
            return Reply(0, "成功", new JsonObject { ["rows"] = rows, ["total"] = (long)db.Scalar("SELECT count(*)" + where, args) });
        }

        /// <summary>
        /// 09010043: one page of the interface's dictionary entries; the code filter matches the
        /// dictionary or the entry code, the name filter the entry name.
        /// </summary>
        [Service("09010043")]
        private JsonObject QueryDictionaryEntries(JsonObject req)
        {
            JsonObject p = Param0(req);
            string where = " FROM HB_DictionaryDataDetail x JOIN HB_Dictionary d ON d.ID = x.HBDictionary_Dr WHERE d.Hospital_Dr = @p0 AND d.Interface_Dr = @p1" +
                " AND (@p2 = '' OR d.InsuCode = @p2 OR x.Code = @p2) AND ifnull(x.Descripts, '') LIKE '%' || @p3 || '%'";
            object[] args = { Str(p["HospitalDr"]), Str(p["InterfaceDr"]), Str(p["Code"]), Str(p["Name"]) };
            JsonArray rows = db.Query("SELECT d.InsuCode AS insuCode, x.Code AS code, x.Descripts AS descripts, x.PinyinSearchCode AS pinyinSearchCode, x.CreateDate, x.CreateTime" +
                where + " ORDER BY d.InsuCode, x.ID" + Limit(req), args);
            return Reply(0, "成功", new JsonObject { ["rows"] = rows, ["total"] = (long)db.Scalar("SELECT count(*)" + where, args) });
        }

        /// <summary>
        /// 09010073: the dictionary of InsuCode for the hospital and interface, made if new; its ID
        /// comes back as data.HBDictionaryDr.
        /// </summary>
        [Service("09010073")]
        private JsonObject SaveDictionary(JsonObject req)
        {
            JsonObject p = Param0(req);
            if (Str(p["InsuCode"]) == "")
                return Reply(-1, "字典类别InsuCode不能为空", null);
            object id = db.Scalar("SELECT ID FROM HB_Dictionary WHERE Hospital_Dr = @p0 AND Interface_Dr = @p1 AND InsuCode = @p2",
                Str(p["HospitalDr"]), Str(p["InterfaceDr"]), Str(p["InsuCode"]));
            DateTime now = DateTime.Now;
            id ??= db.Insert("INSERT INTO HB_Dictionary (Hospital_Dr, Interface_Dr, InsuCode, UpdateUserID, CreateDate, CreateTime) VALUES (@p0, @p1, @p2, @p3, @p4, @p5)",
                Str(p["HospitalDr"]), Str(p["InterfaceDr"]), Str(p["InsuCode"]), Str(p["updateUserID"]), now.ToString("yyyy-MM-dd"), now.ToString("HH:mm:ss"));
            JsonObject reply = Reply(0, "成功", null);
            reply["data"] = new JsonObject { ["HBDictionaryDr"] = (long)id };
            return reply;
        }

        /// <summary>
        /// 09010074: dictionary entries (params[]) saved under their HBDictionaryDr, replacing an
        /// entry of the same code.
        /// </summary>
        [Service("09010074")]
        private JsonObject SaveDictionaryEntries(JsonObject req)
        {
            DateTime now = DateTime.Now;
            foreach (JsonObject e in (req["params"] as JsonArray ?? new JsonArray()).OfType<JsonObject>())
            {
                if ((long)db.Scalar("SELECT count(*) FROM HB_Dictionary WHERE ID = @p0", Str(e["HBDictionaryDr"])) == 0)
                    return Reply(-1, "字典HBDictionaryDr[" + Str(e["HBDictionaryDr"]) + "]不存在", null);
                db.Exec("DELETE FROM HB_DictionaryDataDetail WHERE HBDictionary_Dr = @p0 AND Code = @p1", Str(e["HBDictionaryDr"]), Str(e["Code"]));
                db.Exec("INSERT INTO HB_DictionaryDataDetail (HBDictionary_Dr, Hospital_Dr, Interface_Dr, Code, Descripts, UpdateUserID, CreateDate, CreateTime)" +
                    " VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7)",
                    Str(e["HBDictionaryDr"]), Str(e["HospitalDr"]), Str(e["InterfaceDr"]), Str(e["Code"]), Str(e["Descripts"]), Str(e["updateUserID"]),
                    now.ToString("yyyy-MM-dd"), now.ToString("HH:mm:ss"));
            }
            return Reply(0, "成功", null);
        }

        /// <summary>
        /// 09010040: maps a HIS item to a catalogue entry of the interface (State 1): the mapping
        /// with the given ID, else the item's mapping, else a new one.
        /// </summary>
        [Service("09010040")]
        private JsonObject SaveMapping(JsonObject req)
        {
            JsonObject p = Param0(req);
            if ((long)db.Scalar("SELECT count(*) FROM HB_MedInsuDirectory WHERE ID = @p0", Str(p["DiretoryDr"])) == 0)
                return Reply(-1, "医保目录[" + Str(p["DiretoryDr"]) + "]不存在", null);
            object id = Str(p["ID"]) != "" ? Str(p["ID"]) : db.Scalar("SELECT ID FROM HB_MedInsuMapping WHERE InterfaceDr = @p0 AND HisCode = @p1",
                Str(p["InterfaceDr"]), Str(p["HISCode"]));
            object[] values = { Str(p["HospitalDr"]), Str(p["InterfaceDr"]), Str(p["HISCode"]), Str(p["HISName"]), Str(p["ChargeItemDr"]), Str(p["DiretoryDr"]),
                Str(p["HisType"]), Str(p["HisTypeName"]), Str(p["InsuCode"]), Str(p["InsuName"]), Str(p["State"]), Str(p["updateUserID"]), Str(p["UpdateDate"]), id };
            if (id == null)
                id = db.Insert("INSERT INTO HB_MedInsuMapping (HospitalDr, InterfaceDr, HisCode, HisName, ChargeItemDr, DirectoryDr, HisType, HisTypeName, InsuCode," +
                    " InsuName, State, UpdateUserID, UpdateDate) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11, @p12)", values);
            else if (db.Exec("UPDATE HB_MedInsuMapping SET HospitalDr = @p0, InterfaceDr = @p1, HisCode = @p2, HisName = @p3, ChargeItemDr = @p4, DirectoryDr = @p5," +
                " HisType = @p6, HisTypeName = @p7, InsuCode = @p8, InsuName = @p9, State = @p10, UpdateUserID = @p11, UpdateDate = @p12 WHERE ID = @p13", values) == 0)
                return Reply(-1, "对照关系[" + id + "]不存在", null);
            return Reply(0, "对照成功", new JsonObject { ["ID"] = Convert.ToString(id) });
        }

        /// <summary>
        /// 09010041: removes the mapping with the given ID, else the HIS item's mapping.
        /// </summary>
        [Service("09010041")]
        private JsonObject RemoveMapping(JsonObject req)
        {
            JsonObject p = Param0(req);
            int n = Str(p["ID"]) != ""
                ? db.Exec("DELETE FROM HB_MedInsuMapping WHERE ID = @p0", Str(p["ID"]))
                : db.Exec("DELETE FROM HB_MedInsuMapping WHERE InterfaceDr = @p0 AND HisCode = @p1", Str(p["InterfaceDr"]), Str(p["HISCode"]));
            return n == 0 ? Reply(-1, "未找到[" + Str(p["HISCode"]) + "]的对照关系", null) : Reply(0, "取消对照成功", null);
        }

        /// <summary>
        /// The HIS catalogue rows (Data) with their mapping of the interface: MapID, HisCode,
        /// insuCode, insuName, flag and state; only the unmapped ones when unmappedOnly.
        /// </summary>
        private JsonObject WithMappings(JsonObject req, bool unmappedOnly)
        {
            JsonObject p = Param0(req);
            JsonArray data = new JsonArray();
            foreach (JsonObject row in (p["Data"] as JsonArray ?? new JsonArray()).OfType<JsonObject>())
            {
                JsonObject m = db.Query("SELECT ID, InsuCode, InsuName, State FROM HB_MedInsuMapping WHERE InterfaceDr = @p0 AND HisCode = @p1",
                    Str(p["InterfaceDr"]), Str(row["itemCode"])).FirstOrDefault() as JsonObject;
                if (unmappedOnly && m != null)
                    continue;
                JsonObject r = (JsonObject)row.DeepClone();
                r["MapID"] = m == null ? "" : Str(m["ID"]);
                r["HisCode"] = Str(row["itemCode"]);
                r["insuCode"] = Str(m?["InsuCode"]);
                r["insuName"] = Str(m?["InsuName"]);
                r["flag"] = m == null ? "未对照" : "已对照";
                r["state"] = Str(m?["State"]);
                r["listType"] = "";
                data.Add(r);
            }
            return Reply(0, "成功", new JsonObject { ["Data"] = data, ["TotalCount"] = unmappedOnly ? data.Count.ToString() : Str(p["TotalCount"]) });
        }

        [Service("09010057")]
        private JsonObject MarkMappings(JsonObject req)
        {
            return WithMappings(req, false);
        }

        [Service("09010088")]
        private JsonObject UnmappedOnly(JsonObject req)
        {
            return WithMappings(req, true);
        }

        /// <summary>
        /// 09010058: one page of the interface's mappings of a HIS kind, filtered by the HIS
        /// (alias) and insurance (InsuAlias) names.
        /// </summary>
        [Service("09010058")]
        private JsonObject QueryMappings(JsonObject req)
        {
            JsonObject p = Param0(req);
            string where = " FROM HB_MedInsuMapping WHERE InterfaceDr = @p0 AND HisType = @p1 AND ifnull(HisName, '') LIKE '%' || @p2 || '%'" +
                " AND ifnull(InsuName, '') LIKE '%' || @p3 || '%'";
            object[] args = { Str(p["InterfaceDr"]), HisTypeOf(Str(p["hisType"])), Str(p["alias"]), Str(p["InsuAlias"]) };
            JsonArray rows = db.Query("SELECT CAST(ID AS TEXT) AS MapID, HisCode, HisName, ChargeItemDr, InsuCode AS insuCode, InsuName AS insuName," +
                " CAST(State AS TEXT) AS state, '' AS listType" + where + " ORDER BY HisCode" + Limit(req), args);
            return Reply(0, "成功", new JsonObject { ["Data"] = rows, ["TotalCount"] = ((long)db.Scalar("SELECT count(*)" + where, args)).ToString() });
        }

        /// <summary>
        /// 09010103: a mapping's upload state (3 uploaded, 2 withdrawn).
        /// </summary>
        [Service("09010103")]
        private JsonObject SetUploadState(JsonObject req)
        {
            JsonObject p = Param0(req);
            if (db.Exec("UPDATE HB_MedInsuMapping SET State = @p1 WHERE ID = @p0", Str(p["ID"]), Str(p["state"])) == 0)
                return Reply(-1, "对照关系[" + Str(p["ID"]) + "]不存在", null);
            return Reply(0, "成功", null);
        }
    }
}
