/*
 * Builds the JSON request body and its function number for one directory or facility query, chosen
 * by an index. Each case from 14 to 20 sets funNo to a fixed code and fills a fixed set of fields.
 * Some fields are copied from the form's text boxes and the rest are sent as empty strings. Cases
 * 14 to 19 all take updt_time, page_num and page_size from the same three boxes.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Windows.Forms;
using DordaVik.Common;
namespace DordaVik.Forms
{
	public partial class BasicData : Form
	{
		/// <summary>
		/// The caller gets two results: the returned body and the out funNo, which says which
		/// function the body belongs to.
		/// </summary>
		private JObject GetInput(int Index, out string funNo)
		{
			// This is set before the switch so funNo is still assigned when Index matches no case.
			funNo = "";
			// Typing the JObject as dynamic lets each case add a property just by assigning it;
			// every field assigned, even an empty one, ends up in the body.
			dynamic dynamic = new JObject();
			switch (Index)
			{
			case 14:
				funNo = "1304";
				dynamic.med_list_codg = tbDirectoryCode.Text;
				dynamic.genname_codg = "";
				dynamic.drug_genname = "";
				dynamic.drug_prodname = tbDircetoryName.Text;
				dynamic.reg_name = "";
				dynamic.tcmherb_name = "";
				dynamic.mlms_name = "";
				dynamic.vali_flag = "";
				dynamic.rid = "";
				dynamic.ver = "";
				dynamic.ver_name = "";
				dynamic.opt_begn_time = "";
				dynamic.opt_end_time = "";
				// The box text is copied as it is, with no parsing or check, so an empty box sends
				// an empty string.
				dynamic.updt_time = TexDate.Text;
				dynamic.page_num = TexDQYS.Text;
				dynamic.page_size = TexBYSJL.Text;
				break;
			case 15:
				funNo = "1312";
				dynamic.query_date = "";
				dynamic.hilist_code = tbDirectoryCode.Text;
				dynamic.insu_admdvs = "";
				dynamic.begndate = "";
				dynamic.hilist_name = tbDircetoryName.Text;
				dynamic.wubi = "";
				dynamic.pinyin = "";
				dynamic.med_chrgitm_type = "";
				dynamic.chrgitm_lv = "";
				dynamic.lmt_used_flag = "";
				dynamic.list_type = "";
				dynamic.med_use_flag = "";
				dynamic.matn_used_flag = "";
				dynamic.hilist_use_type = "";
				dynamic.lmt_cpnd_type = "";
				dynamic.vali_flag = "";
				dynamic.updt_time = TexDate.Text;
				dynamic.page_num = TexDQYS.Text;
				dynamic.page_size = TexBYSJL.Text;
				break;
			// Unlike cases 14 and 15, this query takes only the code box and not the name box.
			case 16:
				funNo = "1316";
				dynamic.query_date = "";
				dynamic.medins_list_codg = "";
				dynamic.hilist_code = tbDirectoryCode.Text;
				dynamic.list_type = "";
				dynamic.insu_admdvs = "";
				dynamic.begndate = "";
				dynamic.vali_flag = "";
				dynamic.updt_time = TexDate.Text;
				dynamic.page_num = TexDQYS.Text;
				dynamic.page_size = TexBYSJL.Text;
				break;
			case 17:
				funNo = "1317";
				dynamic.query_date = "";
				dynamic.fixmedins_code = "";
				dynamic.medins_list_codg = "";
				dynamic.medins_list_name = "";
				dynamic.insu_admdvs = "";
				dynamic.list_type = "";
				dynamic.med_list_codg = tbDirectoryCode.Text;
				dynamic.begndate = "";
				dynamic.vali_flag = "";
				dynamic.updt_time = TexDate.Text;
				dynamic.page_num = TexDQYS.Text;
				dynamic.page_size = TexBYSJL.Text;
				break;
			case 18:
				funNo = "1318";
				dynamic.query_date = "";
				dynamic.hilist_code = tbDirectoryCode.Text;
				dynamic.hilist_lmtpric_type = "";
				dynamic.overlmt_dspo_way = "";
				dynamic.insu_admdvs = "";
				dynamic.begndate = "";
				dynamic.enddate = "";
				dynamic.vali_flag = "";
				dynamic.rid = "";
				dynamic.tabname = "";
				dynamic.poolarea_no = "";
				dynamic.updt_time = TexDate.Text;
				dynamic.page_num = TexDQYS.Text;
				dynamic.page_size = TexBYSJL.Text;
				break;
			case 19:
				funNo = "1319";
				dynamic.query_date = "";
				dynamic.hilist_code = tbDirectoryCode.Text;
				dynamic.selfpay_prop_psn_type = "";
				dynamic.selfpay_prop_type = "";
				dynamic.insu_admdvs = "";
				dynamic.begndate = "";
				dynamic.enddate = "";
				dynamic.vali_flag = "";
				dynamic.rid = "";
				dynamic.tabname = "";
				dynamic.poolarea_no = "";
				dynamic.updt_time = TexDate.Text;
				dynamic.page_num = TexDQYS.Text;
				dynamic.page_size = TexBYSJL.Text;
				break;
			case 20:
				funNo = "1201";
				// This case has no date or paging fields; it sends a constant type and takes the
				// name from TexYYMC.
				dynamic.fixmedins_type = "1";
				dynamic.fixmedins_name = TexYYMC.Text;
				dynamic.fixmedins_code = "";
				break;
			}
			// For an Index outside 14 to 20 this returns an empty object and funNo stays "".
			return dynamic;
		}
	}
}
