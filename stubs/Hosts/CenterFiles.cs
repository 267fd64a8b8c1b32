// Stand-in for the insurance center's file service: 9101 takes an upload (the bytes as signed
// integers), 9102 answers the bytes of a file it holds. Other transactions keep their own
// files here too (AddFile), to be fetched with 9102.
using System.Text.Json.Nodes;

namespace Hosts
{
    partial class Center
    {
        /// <summary>
        /// Stores a file and returns its new file_qury_no.
        /// </summary>
        public string AddFile(string filename, string fixmedinsCode, byte[] content)
        {
            string no = "F" + DateTime.Now.ToString("yyyyMMdd") + db.Next("file_qury_no").ToString("D8");
            db.Exec("INSERT INTO CT_File (file_qury_no, filename, fixmedins_code, content, upload_time) VALUES (@p0, @p1, @p2, @p3, @p4)",
                no, filename, fixmedinsCode, content, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            return no;
        }

        /// <summary>
        /// 9101: fsUploadIn{in:[signed bytes], filename, fixmedins_code} → {file_qury_no, filename}.
        /// </summary>
        [Service("9101")]
        private JsonObject UploadFile(JsonObject env)
        {
            JsonObject upload = (env["input"] as JsonObject)?["fsUploadIn"] as JsonObject;
            JsonArray bytes = upload?["in"] as JsonArray;
            string filename = Iris.Str(upload?["filename"]);
            if (bytes == null || bytes.Count == 0 || filename == "")
                throw new Refusal("文件上传失败：文件内容in与文件名filename不能为空");
            byte[] content = bytes.Select(b => (byte)(sbyte)(int)b).ToArray();
            string no = AddFile(filename, Iris.Str(upload["fixmedins_code"]), content);
            return new JsonObject { ["file_qury_no"] = no, ["filename"] = filename, ["dld_endtime"] = DateTime.Now.AddDays(1).ToString("yyyy-MM-dd HH:mm:ss") };
        }

        /// <summary>
        /// 9102: fsDownloadIn{file_qury_no, filename} → the file's bytes; null when the center
        /// holds no such file.
        /// </summary>
        public byte[] DownloadFile(JsonObject env)
        {
            JsonObject download = (env["input"] as JsonObject)?["fsDownloadIn"] as JsonObject;
            object content = db.Scalar("SELECT content FROM CT_File WHERE file_qury_no = @p0", Iris.Str(download?["file_qury_no"]));
            return content as byte[];
        }

        /// <summary>
        /// 9102 of a file the center does not hold (DownloadFile returned null): refused.
        /// </summary>
        [Service("9102")]
        private JsonObject FileNotHeld(JsonObject env)
        {
            JsonObject download = (env["input"] as JsonObject)?["fsDownloadIn"] as JsonObject;
            throw new Refusal("文件下载失败：文件[" + Iris.Str(download?["file_qury_no"]) + "]不存在");
        }
    }
}
