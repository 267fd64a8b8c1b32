/*
 * Uploads a patient's fees on a background worker. It gets the HIS fees for Global.pat, converts
 * them with insurance codes, then walks the converted items. Items are sent to the center in
 * batches of singleCount, and each accepted batch is inserted and updated through mIS. Every step
 * sends a userState through ReportProgress, and bgWorker1_ProgressChanged turns it into a log line
 * and bar positions on the UI thread. The worker starts on Load and can be restarted by Upload
 * while idle. Pause blocks it at the top of each item through manualReset, and Stop requests
 * cancellation, which is checked right after that block.
 */
using Newtonsoft.Json.Linq;
using DordaVik.Business;
using DordaVik.Helper;
using DordaVik.Variables;
using System;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace DordaVik.Forms
{
	public partial class FeeUpload : Form
	{
        /// <summary>
        /// Payload carried as ReportProgress UserState. childProgress drives pbDetail, whose
        /// designer Maximum of 3 covers stages 0 (fetch/convert), 1 (center reply), 2 (insert) and
        /// 3 (update).
        /// </summary>
        public struct userState
        {
            public int childProgress;
            public string description;
            public string error;
            public string detailHisCode;
            public string detailHisName;
            public string detailInsuCode;
        }

        /// <summary>
        /// When jt is non-null, reads the item's medins_list_codg and med_list_codg as the HIS and
        /// insurance codes. With null the codes stay null and appear empty in the log line.
        /// </summary>
        private userState getUserState(int progress, string desc, string err, JToken jt)
        {
            userState ut = new userState();
            ut.childProgress = progress;
            ut.description = desc;
            ut.error = err;
            JObject currentDetail = (JObject)jt;
            if (jt != null)
            {
                ut.detailHisCode = currentDetail["medins_list_codg"].ToString();
                ut.detailInsuCode = currentDetail["med_list_codg"].ToString();
            }
            return ut;
        }

        private string funNO;
        /// <summary>
        /// Batch size used as a modulo divisor below. A zero throws there, and the catch turns that
        /// into an outParam message.
        /// </summary>
        private int singleCount;
        /// <summary>
        /// Used only to preset pbFee.Maximum. DoWork resets Maximum from the converted list.
        /// </summary>
        private JArray jaFeeDetail;
        /// <summary>
        /// Result text for the caller. Failed batch steps append their messages one per line, while
        /// a fetch/convert failure or an exception overwrites it.
        /// </summary>
        public string outParam;
        InvokeHelper invoker = new InvokeHelper();
        MIIrisServices mIS = new MIIrisServices();
        /// <summary>
        /// Created signaled so the worker runs. Reset makes WaitOne block at the next item until
        /// Set.
        /// </summary>
        ManualResetEvent manualReset = new ManualResetEvent(true);
        HisIrisServices hIS = new HisIrisServices();

        public FeeUpload(string funNO, int singleCount, JArray jaFeeDetail)
		{
			InitializeComponent();
            this.funNO = funNO;
            this.jaFeeDetail = jaFeeDetail;
            this.singleCount = singleCount;
            pbFee.Maximum = jaFeeDetail.Count;
        }

        /// <summary>
        /// Leaves pbFee.Maximum at its default until DoWork sets it from the converted list.
        /// </summary>
        public FeeUpload(string funNO,int singleCount)
        {
            InitializeComponent();
            this.funNO = funNO;
            this.singleCount = singleCount;
        }

        private void btExit_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            this.Close();
        }

        public void setPos(int pos)
        {
            pbFee.Value = pos;
        }

        public void writeError(String error)
        {
            rtbRecord.AppendText(error + Environment.NewLine);
        }

        private void ProgressBar_Load(object sender, EventArgs e)
        {
            // Both flags must be set before starting, since BackgroundWorker throws on
            // ReportProgress or CancelAsync without them.
            bgWorker1.WorkerReportsProgress = true;

            //设置可以取消  
            bgWorker1.WorkerSupportsCancellation = true;
            bgWorker1.RunWorkerAsync();
        }

        private void bgWorker1_DoWork(object sender, DoWorkEventArgs e)
		{
			BackgroundWorker worker = sender as BackgroundWorker;
            String outParam = "";
            int ret = 0;
            userState ud = new userState();
            try
            {
                //HIS接口
                ud = getUserState(0, "获取HIS费用", "......", null);
                worker.ReportProgress(0, ud);
                // A failure ends the work early with the reason copied to the field. DialogResult
                // is not set to OK in this case.
                if (hIS.getHisFee(Global.pat, out outParam) != 0)
                {
                    ud = getUserState(0, "获取HIS费用", "失败", null);
                    worker.ReportProgress(0, ud);
                    this.outParam = outParam;
                    return;
                }
                else
                {
                    ud = getUserState(0, "获取HIS费用", "成功", null);
                    worker.ReportProgress(0, ud);
                }

                //执行
                JObject feeInfo = JObject.Parse(outParam);

                //转换
                ud = getUserState(0, "转换HIS费用", "......", null);
                worker.ReportProgress(0, ud);
                if (mIS.convertHisFeeWithInsuCode(feeInfo, out outParam) != 0)
                {
                    ud = getUserState(0, "转换HIS费用", "失败", null);
                    worker.ReportProgress(0, ud);
                    this.outParam = outParam;
                    return;
                }
                else
                {
                    ud = getUserState(0, "转换HIS费用", "成功", null);
                    worker.ReportProgress(0, ud);
                }
                //得到转换后的费用明细
                JArray ja = JArray.Parse(JsonHelper.getDestValue(JObject.Parse(outParam), "data"));
                int allCount = ja.Count();
                // pbFee belongs to the UI thread, so Maximum is set through Invoke.
                this.Invoke((MethodInvoker)(() => pbFee.Maximum = ja.Count));

                JArray qm = new JArray();

                for (int i = 0; i < allCount; i++)
                {
                    manualReset.WaitOne();//线程暂停点

                    // 如果触发了停止按钮 CancellationPending值为true
                    if (worker.CancellationPending)
                    {
                        e.Cancel = true;
                        break;
                    }

                    //参数调整
                    decimal cnt = Decimal.Parse(ja[i]["cnt"].ToString());
                    decimal price = Decimal.Parse(ja[i]["pric"].ToString());
                    ja[i]["cnt"] = cnt.ToString("#0.0000");
                    ja[i]["pric"] = price.ToString("#0.000000");
                    ja[i]["chrg_bchno"] = Global.pat.adm_Dr.ToString();
                    ja[i]["med_type"] = Global.pat.medType;

                    // Items flagged N are never queued. Unless one is the last item with a batch
                    // pending, it skips the flush check. Example with singleCount 2 and items A,
                    // B(N), C: A is queued, B continues without flushing, and C is last, so [A, C]
                    // goes out as one batch.
                    if (ja[i]["validFlag"].ToString() == "N")//可以忽略的费用，直接更新到医保表，不用上传
                    {
                        worker.ReportProgress(i, null);
                        if (i + 1 < ja.Count || qm.Count == 0) continue;
                    }

                    if (ja[i]["validFlag"].ToString() != "N") qm.Add(ja[i]);

                    //批量上传
                    if ((i + 1) % singleCount == 0 || i+1 == ja.Count)//费用上传
                    {
                        //访问中心
                        JObject tmp = new JObject();
                        tmp.Add("feedetail", qm);
                        // Wraps the batch as feedetail and calls the center with funNO. Log lines
                        // use ja[i], the item that triggered the flush.
                        JObject retVal = invoker.invokeCenterService(funNO, JsonHelper.setCenterInpar(funNO, tmp));
                        if(JsonHelper.parseCenterRtnValue(retVal,out outParam) != 0)
                        {
                            this.outParam += outParam + Environment.NewLine;
                            ud = getUserState(1, "解析中心返回值", "失败。原因：" + outParam, ja[i]);
                            worker.ReportProgress(i, ud);
                            // ret counts failed steps across all batches and decides the final
                            // outcome.
                            ret++;
                        }
                        else
                        {
                            ud = getUserState(1, "解析中心返回值", "成功", ja[i]);
                            worker.ReportProgress(i, ud);

                            //将上传后的费用结果解析出来
                            JArray tmpJa = new JArray();
                            tmpJa = JArray.Parse(JsonHelper.getDestValue(retVal, "output.result"));

                            //调用插入函数
                            if (mIS.insertFee(qm,out outParam) != 0)
                            {
                                this.outParam += outParam + Environment.NewLine;
                                ud = getUserState(2, "插入医保平台", "失败。原因：" + outParam, ja[i]);
                                ret++;
                            }
                            else ud = getUserState(2, "插入医保平台", "成功", ja[i]);
                            worker.ReportProgress(i, ud);

                            //更新自增序列
                            if (mIS.updateFee(JArray.Parse(JsonHelper.getDestValue(retVal, "output.result")), out outParam) != 0)
                            {
                                this.outParam += outParam + Environment.NewLine;
                                ud = getUserState(3, "根据中心返回数据更新费用明细", "失败。原因：" + outParam, ja[i]);
                                ret++;
                            }
                            else ud = getUserState(3, "根据中心返回数据更新费用明细", "成功", ja[i]);
                            worker.ReportProgress(i, ud);
                        }

                        //对json数组进行替换
                        qm = new JArray();
                    }


                    // Moves pbFee to the count of items processed so far.
                    worker.ReportProgress(i + 1, null);
                }
                if (ret == 0 && !e.Cancel)
                {
                    // One-second pause keeps the final log visible before DialogResult is set on
                    // the UI thread.
                    Thread.Sleep(1000);
                    this.Invoke((MethodInvoker)(() => this.DialogResult = DialogResult.OK));
                }
                else
                {
                    Global.writeLog("outParam:" + this.outParam);
                }
            }
            catch(Exception e1)
            {
                // An exception discards the accumulated step messages in favor of this single
                // message.
                this.outParam = "费用上传异常:" + e1.Message;
            }
		}

        private void bgWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {

            // Negative positions are clamped to 0.
            if (e.ProgressPercentage < 0)
            {
                setPos(0);
            }
            else
            {
                setPos(e.ProgressPercentage);
            }
            if (e.UserState != null)
            {
                // Formats one bracketed log line from the record and moves pbDetail to its stage.
                userState ut = (userState)e.UserState;
                String s = "";
                s = "【His名称：" + ut.detailHisName + ";";
                s += "His编码：" + ut.detailHisCode + "; ";
                s += "医保编码：" + ut.detailInsuCode + ";";
                s += "当前节点：" + ut.description + "】";
                s += ut.error + Environment.NewLine;
                rtbRecord.AppendText(s);

                pbDetail.Value = ut.childProgress;
            }
        }

        private void rtbRecord_TextChanged(object sender, EventArgs e)
        {
            //重新将焦点定位到文本框的最后一行，让其自动滚动
            rtbRecord.SelectionStart = rtbRecord.Text.Length;
            rtbRecord.ScrollToCaret();
        }

        private void btUpload_Click(object sender, EventArgs e)
        {
            if (!bgWorker1.IsBusy)
            {
                // Restarts only when idle, clearing the previous log first.
                rtbRecord.Clear();
                bgWorker1.RunWorkerAsync();
            }
            else
            {
                MessageBox.Show("请点击停止按钮！");
            }
        }

        private void btPause_Click(object sender, EventArgs e)
        {
            // The button caption is the pause state: "暂停" means running.
            if (btPause.Text == "暂停")
            {
                manualReset.Reset();
                btPause.Text = "继续";
            }
            else
            {
                manualReset.Set();
                btPause.Text = "暂停";
            }
        }

        private void btStop_Click(object sender, EventArgs e)
        {
            // Only requests cancellation. The worker stops at the next item's check, not in the
            // middle of a batch.
            if (bgWorker1.IsBusy) bgWorker1.CancelAsync();
        }

        private void bgWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Cancelled) //判断是否取消 
            {
                
            }
            if (e.Error != null) //判断是否出错
            {
                // Copies the worker's unhandled exception text into outParam.
                this.outParam = e.Error.ToString();
            }
        }
    }
}
