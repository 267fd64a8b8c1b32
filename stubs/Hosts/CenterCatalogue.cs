// Stand-in for the insurance center's catalogue services: the catalogue files (1301-1303,
// 1305-1311: a zip of tab-separated rows, fetched with 9102), the paged catalogue queries (1304,
// 1312, 1316-1319), the institution query (1201), the dictionaries (1901) and the mappings an
// institution uploads (3301) and withdraws (3302). Everything is read from CT_Catalogue, CT_Dict,
// CT_Institution and CT_MedinsMapping.
using System.IO.Compression;
using System.Text;
using System.Text.Json.Nodes;

namespace Hosts
{
    partial class Center
    {
        /// <summary>
        /// Where each catalogue file carries the fields of an entry (CT_Catalogue column → field
        /// index of the tab-separated row); the other fields of the layout stay empty.
        /// </summary>
        private static readonly Dictionary<string, (string Column, int Index)[]> Layouts = new Dictionary<string, (string, int)[]>
        {
            ["1301"] = new[] { ("code", 0), ("name", 1), ("name", 7), ("drug_safety_code", 8), ("dosform_code", 9), ("dosform_name", 10), ("category_code", 11), ("category_name", 12), ("spec", 13), ("spec_code", 14), ("manl", 35), ("begndate", 36), ("enddate", 37), ("prcunt", 40), ("pacunt", 42), ("pinyin", 50), ("prodentp_name", 53), ("special_flag", 55), ("lmt_range", 56), ("lmt_flag", 57), ("aprvno", 61), ("memo", 77), ("vali_flag", 78), ("rid", 79), ("ver", 82), ("ver_name", 83), ("company", 85), ("chrgitm_lv_name", 91) },
            ["1302"] = new[] { ("code", 0), ("name", 1), ("vali_flag", 3), ("rid", 4), ("ver", 7), ("connotation", 8), ("memo", 9), ("ver_name", 10) },
            ["1303"] = new[] { ("code", 0), ("name", 1), ("connotation", 8), ("memo", 9), ("rid", 46), ("nat_code", 57), ("nat_name", 58), ("vali_flag", 64), ("ver", 70), ("ver_name", 71), ("manl", 77) },
            ["1305"] = new[] { ("code", 0), ("prcunt", 1), ("manl", 3), ("except_content", 4), ("connotation", 5), ("vali_flag", 6), ("memo", 7), ("chrgitm_lv", 8), ("name", 9), ("begndate", 11), ("enddate", 12), ("rid", 13), ("ver", 14), ("ver_name", 15) },
            ["1306"] = new[] { ("code", 0), ("name", 1), ("spec_code", 6), ("spec", 7), ("pacunt", 15), ("manl", 27), ("lmt_flag", 33), ("lmt_range", 34), ("prcunt", 35), ("chrgitm_lv_name", 37), ("begndate", 46), ("enddate", 47), ("aprvno", 50), ("prodentp_name", 59), ("except_content", 63), ("vali_flag", 67), ("rid", 68), ("ver", 69), ("ver_name", 70) },
            ["1307"] = new[] { ("code", 10), ("name", 11), ("memo", 17), ("vali_flag", 18), ("rid", 19), ("ver", 22), ("ver_name", 23) },
            ["1308"] = new[] { ("code", 10), ("name", 11), ("memo", 17), ("vali_flag", 18), ("rid", 19), ("ver", 22), ("ver_name", 23) },
            ["1309"] = new[] { ("code", 0), ("name", 1), ("memo", 4), ("vali_flag", 5), ("rid", 6), ("ver", 9), ("connotation", 10), ("ver_name", 11), ("category_code", 14), ("category_name", 15) },
            ["1310"] = new[] { ("code", 1), ("name", 2), ("manl", 3), ("except_content", 4), ("vali_flag", 5), ("rid", 6), ("ver", 9), ("connotation", 10), ("memo", 11), ("ver_name", 12) },
            ["1311"] = new[] { ("code", 1), ("name", 2), ("vali_flag", 3), ("rid", 4), ("ver", 7), ("connotation", 8), ("memo", 9), ("ver_name", 10) },
        };

        /// <summary>
        /// 1301-1311 (not 1304): data{ver} → the entries of that catalogue newer than ver (all of
        /// them for an empty ver) as a zip holding one text file, one entry a line, kept for 9102.
        /// Every row has all the fields of its layout. Nothing newer is refused.
        /// </summary>
        [Service("1301", "1302", "1303", "1305", "1306", "1307", "1308", "1309", "1310", "1311")]
        private JsonObject DownloadCatalogue(JsonObject env)
        {
            string infno = Iris.Str(env["infno"]);
            string ver = Field(env, "ver");
            JsonArray entries = db.Query("SELECT * FROM CT_Catalogue WHERE infno = @p0 AND ver > @p1 ORDER BY ver, ID", infno, ver);
            if (entries.Count == 0)
                throw new Refusal("目录" + infno + "在版本号[" + ver + "]之后无新的数据");
            StringBuilder text = new StringBuilder();
            foreach (JsonObject entry in entries.Cast<JsonObject>())
            {
                string[] fields = new string[Layouts[infno].Max(f => f.Index) + 1];
                foreach ((string column, int index) in Layouts[infno])
                    fields[index] = Iris.Str(entry[column]).Replace('\t', ' ');
                text.Append(string.Join("\t", fields)).Append("\r\n");
            }
            string lastVer = Iris.Str(entries[entries.Count - 1]["ver"]);
            string name = infno + "_" + lastVer + "_" + DateTime.Now.ToString("yyyyMMddHHmmssfff") + ".txt";
            using (MemoryStream zip = new MemoryStream())
            {
                using (ZipArchive archive = new ZipArchive(zip, ZipArchiveMode.Create, true))
                using (Stream file = archive.CreateEntry(name).Open())
                {
                    byte[] bytes = Encoding.UTF8.GetBytes(text.ToString());
                    file.Write(bytes, 0, bytes.Length);
                }
                string no = AddFile(name + ".zip", Iris.Str(env["fixmedins_code"]), zip.ToArray());
                return new JsonObject { ["file_qury_no"] = no, ["filename"] = name + ".zip", ["data_cnt"] = entries.Count };
            }
        }

        /// <summary>
        /// One page of the rows a catalogue query selects: input.data.page_num / page_size, the
        /// selection's count as recordCounts.
        /// </summary>
        private JsonObject Page(JsonObject env, string select, string where, params object[] args)
        {
            JsonObject data = Data(env);
            int pageNum = int.TryParse(Iris.Str(data["page_num"]), out int n) && n > 0 ? n : 1;
            int pageSize = int.TryParse(Iris.Str(data["page_size"]), out int s) && s > 0 ? s : 100;
            long count = (long)db.Scalar("SELECT count(*) FROM " + where, args);
            JsonArray rows = db.Query("SELECT " + select + " FROM " + where + " LIMIT " + pageSize + " OFFSET " + (pageNum - 1) * pageSize, args);
            return new JsonObject
            {
                ["recordCounts"] = count,
                ["pages"] = (count + pageSize - 1) / pageSize,
                ["pageNum"] = pageNum,
                ["pageSize"] = pageSize,
                ["size"] = rows.Count,
                ["data"] = rows
            };
        }

        private static string Field(JsonObject env, string name)
        {
            return Iris.Str(Data(env)[name]);
        }

        /// <summary>
        /// The paged catalogue queries: infno → the columns answered, the selection, and the
        /// input.data fields that fill its parameters @p0, @p1, ...
        /// </summary>
        private static readonly Dictionary<string, (string Select, string From, string[] Fields)> Queries = new Dictionary<string, (string, string, string[])>
        {
            // the ethnic drug catalogue
            ["1304"] = ("code AS med_list_codg, name AS drug_prodname, name AS drug_genname, category_name AS ethdrug_type, dosform_name AS dosform," +
                " spec AS drug_spec, begndate, enddate, memo, vali_flag, rid, updt_time",
                "CT_Catalogue WHERE infno = '1304' AND (@p0 = '' OR code = @p0) AND name LIKE '%' || @p1 || '%' AND updt_time >= @p2 ORDER BY ID",
                new[] { "med_list_codg", "drug_prodname", "updt_time" }),
            // the insurance catalogue: the entries of the drug, herb, preparation, service and material catalogues
            ["1312"] = ("code AS hilist_code, name AS hilist_name, begndate, enddate, category_code AS med_chrgitm_type, chrgitm_lv, lmt_flag AS lmt_used_flag," +
                " list_type, pinyin, memo, vali_flag, rid, updt_time",
                "CT_Catalogue WHERE list_type <> '' AND (@p0 = '' OR code = @p0) AND name LIKE '%' || @p1 || '%' AND updt_time >= @p2 ORDER BY ID",
                new[] { "hilist_code", "hilist_name", "updt_time" }),
            // medical catalogue codes against insurance catalogue codes (one code serves both)
            ["1316"] = ("code AS med_list_codg, code AS hilist_code, list_type, begndate, enddate, memo, vali_flag, rid, updt_time",
                "CT_Catalogue WHERE list_type <> '' AND (@p0 = '' OR code = @p0) AND updt_time >= @p1 ORDER BY ID",
                new[] { "hilist_code", "updt_time" }),
            // the institutions' uploaded mappings (3301), withdrawn ones with vali_flag 0
            ["1317"] = ("fixmedins_code, medins_list_codg, medins_list_name, list_type, med_list_codg, begndate, enddate, aprvno, dosform, exct_cont," +
                " item_cont, prcunt, spec, pacspec, memo, vali_flag, rid, updt_time",
                "CT_MedinsMapping WHERE (@p0 = '' OR fixmedins_code = @p0) AND (@p1 = '' OR medins_list_codg = @p1) AND (@p2 = '' OR med_list_codg = @p2)" +
                " AND (@p3 = '' OR vali_flag = @p3) AND updt_time >= @p4 ORDER BY ID",
                new[] { "fixmedins_code", "medins_list_codg", "med_list_codg", "vali_flag", "updt_time" }),
            // the price caps of the entries that have one
            ["1318"] = ("code AS hilist_code, '1' AS hilist_lmtpric_type, '1' AS overlmt_dspo_way, begndate, enddate, hilist_pric_uplmt_amt, vali_flag, rid, updt_time",
                "CT_Catalogue WHERE hilist_pric_uplmt_amt IS NOT NULL AND (@p0 = '' OR code = @p0) AND updt_time >= @p1 ORDER BY ID",
                new[] { "hilist_code", "updt_time" }),
            // the self-pay shares of the entries that have one
            ["1319"] = ("code AS hilist_code, '1' AS selfpay_prop_psn_type, '1' AS selfpay_prop_type, begndate, enddate, selfpay_prop, vali_flag, rid, updt_time",
                "CT_Catalogue WHERE selfpay_prop IS NOT NULL AND (@p0 = '' OR code = @p0) AND updt_time >= @p1 ORDER BY ID",
                new[] { "hilist_code", "updt_time" }),
        };

        [Service("1304", "1312", "1316", "1317", "1318", "1319")]
        private JsonObject QueryCatalogue(JsonObject env)
        {
            (string select, string from, string[] fields) = Queries[Iris.Str(env["infno"])];
            return Page(env, select, from, fields.Select(f => (object)Field(env, f)).ToArray());
        }

        /// <summary>
        /// 1201: medinsinfo{fixmedins_type, fixmedins_name, fixmedins_code} → the institutions
        /// whose name contains the name given.
        /// </summary>
        [Service("1201")]
        private JsonObject QueryInstitutions(JsonObject env)
        {
            JsonObject q = (env["input"] as JsonObject)?["medinsinfo"] as JsonObject ?? new JsonObject();
            return new JsonObject
            {
                ["medinsinfo"] = db.Query(
                    "SELECT fixmedins_code, fixmedins_name, '' AS uscc, fixmedins_type, hosp_lv, '' AS exp_content FROM CT_Institution" +
                    " WHERE (@p0 = '' OR fixmedins_type = @p0) AND fixmedins_name LIKE '%' || @p1 || '%' AND (@p2 = '' OR fixmedins_code = @p2)",
                    Iris.Str(q["fixmedins_type"]), Iris.Str(q["fixmedins_name"]), Iris.Str(q["fixmedins_code"]))
            };
        }

        /// <summary>
        /// 1901: data{type, parentValue, vali_flag} → list[{value, label, ...}] of that dictionary.
        /// </summary>
        [Service("1901")]
        private JsonObject QueryDictionary(JsonObject env)
        {
            return new JsonObject
            {
                ["list"] = db.Query(
                    "SELECT value, label, type, parent_value AS parentValue, sort, vali_flag FROM CT_Dict" +
                    " WHERE type = @p0 AND (@p1 = '' OR parent_value = @p1) AND (@p2 = '' OR vali_flag = @p2) ORDER BY sort",
                    Field(env, "type"), Field(env, "parentValue"), Field(env, "vali_flag"))
            };
        }

        /// <summary>
        /// 3301: data[{fixmedins_hilist_id, fixmedins_hilist_name, list_type, med_list_codg, ...}]
        /// → each becomes (or replaces) the institution's valid mapping of that item. A code the
        /// catalogues lack is refused.
        /// </summary>
        [Service("3301")]
        private JsonObject UploadMappings(JsonObject env)
        {
            string fixmedinsCode = Iris.Str(env["fixmedins_code"]);
            string now = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            foreach (JsonObject m in ((env["input"] as JsonObject)?["data"] as JsonArray ?? new JsonArray()).Cast<JsonObject>())
            {
                string code = Iris.Str(m["med_list_codg"]);
                if ((long)db.Scalar("SELECT count(*) FROM CT_Catalogue WHERE code = @p0 AND vali_flag = '1'", code) == 0)
                    throw new Refusal("目录对照上传失败：医保目录编码[" + code + "]不存在");
                db.Exec("UPDATE CT_MedinsMapping SET vali_flag = '0', updt_time = @p3 WHERE fixmedins_code = @p0 AND medins_list_codg = @p1 AND list_type = @p2 AND vali_flag = '1'",
                    fixmedinsCode, Iris.Str(m["fixmedins_hilist_id"]), Iris.Str(m["list_type"]), now);
                long id = db.Insert(
                    "INSERT INTO CT_MedinsMapping (fixmedins_code, medins_list_codg, medins_list_name, list_type, med_list_codg, begndate, enddate, aprvno, dosform," +
                    " exct_cont, item_cont, prcunt, spec, pacspec, memo, vali_flag, updt_time) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11, @p12, @p13, @p14, '1', @p15)",
                    fixmedinsCode, Iris.Str(m["fixmedins_hilist_id"]), Iris.Str(m["fixmedins_hilist_name"]), Iris.Str(m["list_type"]), code, Iris.Str(m["begndate"]),
                    Iris.Str(m["enddate"]), Iris.Str(m["aprvno"]), Iris.Str(m["dosform"]), Iris.Str(m["exct_cont"]), Iris.Str(m["item_cont"]), Iris.Str(m["prcunt"]),
                    Iris.Str(m["spec"]), Iris.Str(m["pacspec"]), Iris.Str(m["memo"]), now);
                db.Exec("UPDATE CT_MedinsMapping SET rid = @p1 WHERE ID = @p0", id, "3301" + id.ToString("D12"));
            }
            return new JsonObject();
        }

        /// <summary>
        /// 3302: data{fixmedins_code, fixmedins_hilist_id, list_type, med_list_codg} → that valid
        /// mapping is withdrawn; one the center does not hold is refused.
        /// </summary>
        [Service("3302")]
        private JsonObject WithdrawMapping(JsonObject env)
        {
            string fixmedinsCode = Field(env, "fixmedins_code");
            int n = db.Exec(
                "UPDATE CT_MedinsMapping SET vali_flag = '0', updt_time = @p4 WHERE fixmedins_code = @p0 AND medins_list_codg = @p1 AND list_type = @p2" +
                " AND med_list_codg = @p3 AND vali_flag = '1'",
                fixmedinsCode == "" ? Iris.Str(env["fixmedins_code"]) : fixmedinsCode, Field(env, "fixmedins_hilist_id"), Field(env, "list_type"),
                Field(env, "med_list_codg"), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            if (n == 0)
                throw new Refusal("目录对照撤销失败：未找到[" + Field(env, "fixmedins_hilist_id") + "]与[" + Field(env, "med_list_codg") + "]的有效对照关系");
            return new JsonObject();
        }
    }
}
