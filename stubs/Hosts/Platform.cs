// Stand-in for the insurance platform services DordaVik calls on POST /insu (codes 0901xxxx).
using System.Text.Json.Nodes;

namespace Hosts
{
    partial class Platform : Iris
    {
        public Platform(Store db) : base(db)
        {
        }

        /// <summary>
        /// 09010003: the hospital's insurance interfaces, one of them when InterfaceID (or
        /// InterfaceDr) is given. An empty HospitalDr means any hospital.
        /// </summary>
        [Service("09010003")]
        private JsonObject GetInterface(JsonObject req)
        {
            JsonObject p = Param0(req);
            string hospitalDr = Str(p["HospitalDr"]);
            string interfaceID = Str(p["InterfaceID"]);
            if (interfaceID == "")
                interfaceID = Str(p["InterfaceDr"]);
            JsonArray rows = db.Query(
                "SELECT i.ID, i.Hospital_Dr AS HospitalDr, i.HospitalDr_TY, i.HospitalNO, h.Descripts AS HospitalName," +
                " i.HospitalLevel, i.InterfaceNO, i.InterfaceName, i.InterfaceName_TY, i.CenterURL, i.CenterURL2, i.DLLName," +
                " i.AreaCode, i.UseFlag, i.InsuRegionDr, i.InsuRegionFlag, i.InsuCurrencyCataLogue" +
                " FROM HB_MedInsuInterface i JOIN HB_Hospital h ON h.ID = i.Hospital_Dr" +
                " WHERE (@p0 = '' OR i.Hospital_Dr = @p0) AND (@p1 = '' OR i.ID = @p1) ORDER BY i.ID",
                hospitalDr, interfaceID);
            if (rows.Count == 0 && interfaceID != "")
                return Reply(-1, "医保接口" + interfaceID + "不存在", null);
            return Rows(rows);
        }

        /// <summary>
        /// 09010105: the interface whose catalogue the given interface uses.
        /// </summary>
        [Service("09010105")]
        private JsonObject GetMainInterface(JsonObject req)
        {
            JsonObject p = Param0(req);
            string hospitalDr = Str(p["HospitalDr"]);
            string interfaceID = Str(p["InterfaceID"]);
            JsonArray rows = db.Query(
                "SELECT MainInterface_Dr AS MainInterfaceDr FROM HB_MedInsuInterface" +
                " WHERE ID = @p1 AND (@p0 = '' OR Hospital_Dr = @p0)",
                hospitalDr, interfaceID);
            if (rows.Count == 0)
                return Reply(-1, "医保接口" + interfaceID + "不存在", null);
            return Rows(rows);
        }

        /// <summary>
        /// 09010064: has this operator signed in on this machine, hospital and interface on the
        /// given date? With params[0].sqlStr it runs that query on the sign records instead.
        /// </summary>
        [Service("09010064")]
        private JsonObject QuerySignRecord(JsonObject req)
        {
            JsonObject p = Param0(req);
            if (p.ContainsKey("sqlStr"))
                return Rows(db.ClientSelect(Str(p["sqlStr"])));
            object signNo = db.Scalar(
                "SELECT SignNo FROM HB_MedInsuSignRecord WHERE upper(OperatorNO) = upper(@p0) AND Mac = @p1 AND IP = @p2" +
                " AND Hospital_Dr = @p3 AND Interface_Dr = @p4 AND SignDate = @p5 ORDER BY ID DESC LIMIT 1",
                Str(p["operatorNO"]), Str(p["mac"]), Str(p["ip"]), Str(p["hospitalDr"]), Str(p["interfaceDr"]), Str(p["date"]));
            if (signNo == null)
                return Reply(1, "未签到", null);
            return Reply(0, "已签到", new JsonObject { ["SignNo"] = (string)signNo });
        }

        /// <summary>
        /// 09010065: stores a sign-in in HB_MedInsuSignRecord.
        /// </summary>
        [Service("09010065")]
        private JsonObject SaveSignRecord(JsonObject req)
        {
            JsonObject p = Param0(req);
            string signNo = Str(p["signNo"]);
            if (signNo == "")
                return Reply(-1, "signNo不能为空", null);
            long id = db.Insert(
                "INSERT INTO HB_MedInsuSignRecord (Hospital_Dr, Interface_Dr, OperatorNO, OperatorName, SignDate, Mac, IP, SignNo, Division, CreateTime)" +
                " VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9)",
                Str(p["hospitalDr"]), Str(p["interfaceDr"]), Str(p["operatorNO"]), Str(p["operatorName"]), Str(p["date"]),
                Str(p["mac"]), Str(p["ip"]), signNo, Str(p["division"]), Str(p["createTime"]));
            return Reply(0, "保存成功", new JsonObject { ["ID"] = id });
        }
    }
}
