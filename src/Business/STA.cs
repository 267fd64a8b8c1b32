/*
 * Holds entry points marked [STAThread]; each takes a single object argument, the shape
 * ParameterizedThreadStart expects. ReadCard lets the user pick a card business type in a modal
 * dialog owned by the prBrowser window, then calls the center interface and copies card and person
 * data from the reply into Global.pat. It reports its outcome by writing a status code and text
 * into elements 0 and 1 of the object[] it receives. The other entry points each open one form
 * modally and route exception text to a message box through CallBack.
 */
using System;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using DordaVik.Common;
using DordaVik.Entity;
using DordaVik.Helper;
using DordaVik.Variables;
using DordaVik.Forms;

namespace DordaVik.Business
{
    class STA
    {
        /// <summary>
        /// Delegate type with the same signature as CallBack.
        /// </summary>
        public delegate void callBack(string errMsg);
        private CenterBusiness cBus = new CenterBusiness();
        private HisMainBusiness hBus = new HisMainBusiness();
        private HisIrisServices hIS = new HisIrisServices();
        private MIIrisServices mIS = new MIIrisServices();
        private InvokeHelper invoker = new InvokeHelper();
        private XmlHelper xmler = new XmlHelper();

        /// <summary>
        /// o must be an object[] with at least two slots. Slot 0 receives 0 or -1, and slot 1
        /// receives the reply JSON or an error text. Cancelling the dialog stores -1 with a cancel
        /// message before any interface call is made.
        /// </summary>
        [STAThread] //必须声明这个
        public void ReadCard(object o)
        {
            
            string exBuzInfo = "";
            ChooseCard objForm = new ChooseCard();
            try
            {
                #region 窗口设置
                // Looks up the prBrowser window handle and wraps it so the dialog is modal to that
                // window.
                IntPtr hwnd = WinApi.GetWindowsHandle("prBrowser");
                if (objForm.ShowDialog(new WindowWrapper(hwnd)) == DialogResult.OK)
                {
                    Global.pat.card.ecBizType = objForm.businessType;
                }
                else
                {
                    ((object[])o)[0] = -1;
                    ((object[])o)[1] = "收款员取消结算！";
                    return;
                }
                #endregion
                InvokeComCenter invokeCom = new InvokeComCenter();
                JObject inpar = new JObject();
                // The request body is built from fixed literals, not from the chosen card type or
                // from Global state.
                inpar.Add("akb020", "H65010200152");
                inpar.Add("psnNo", "111111");
                string indata = inpar.ToString();
                // On a nonzero return, exBuzInfo is passed through unchanged as the error text.
                if (invokeCom.Business("1401", ref indata, ref exBuzInfo) != 0)
                {
                    ((object[])o)[0] = -1;
                    ((object[])o)[1] = exBuzInfo;
                    return;
                }
                // Parses the reply as Resp1101 and copies its card, certificate, name and
                // insurance-area fields into Global.pat.
                Resp1101 resp = JsonHelper.getOutput<Resp1101>(JObject.Parse(exBuzInfo));
                Global.pat.card.NO = resp.data.cardNo;
                Global.pat.card.SN = resp.data.cardSn;
                Global.pat.mdtrtcertType = resp.data.mdtrtCertType;
                Global.pat.mdtrtcertNO = resp.data.mdtrtCertNo;
                Global.pat.certNO = resp.data.certNo;
                Global.pat.certType = resp.data.psnCertType;
                Global.pat.name = resp.data.psnName;
                Global.pat.insuplc_admdvs = resp.data.insuplcAdmdvs;
                ((object[])o)[0] = 0;
                ((object[])o)[1] = exBuzInfo;
            }
            catch (Exception ex)
            {
                // In this path, slot 1 receives a JSON return object built by setIrisReturnValue
                // rather than plain text.
                exBuzInfo = JsonHelper.setIrisReturnValue(-1, "门诊结算异常：" + ex.Message, null).ToString();
                ((object[])o)[0] = -1;
                ((object[])o)[1] = exBuzInfo;
            }
        }

        /// <summary>
        /// Shows the given text in a message box; the form launchers below use it for their
        /// exceptions.
        /// </summary>
        public void CallBack(string errMsg)
        {
            MessageBox.Show(errMsg);
        }

        /// <summary>
        /// Opens the HandleException form maximised and blocks until it closes.
        /// </summary>
        [STAThread] //必须声明这个
        public void Exception(object o)
        {
            try
            {
                HandleException he = new HandleException();
                he.WindowState = FormWindowState.Maximized;
                he.ShowDialog();
            }
            catch (Exception exp)
            {
                CallBack(exp.Message);
            }
        }

        /// <summary>
        /// Opens the Clearing form maximised and blocks until it closes.
        /// </summary>
        [STAThread] //必须声明这个
        public void CheckAndClearing(object o)
        {
            try
            {
                Clearing he = new Clearing();
                he.WindowState = FormWindowState.Maximized;
                he.ShowDialog();
            }
            catch (Exception exp)
            {
                CallBack(exp.Message);
            }
        }

        /// <summary>
        /// Opens the BasicData form maximised and blocks until it closes.
        /// </summary>
        [STAThread] //必须声明这个
        public void BasicData(object o)
        {
            try
            {
                BasicData he = new BasicData();
                he.WindowState = FormWindowState.Maximized;
                he.ShowDialog();
            }
            catch (Exception exp)
            {
                CallBack(exp.Message);
            }
        }

        /// <summary>
        /// Opens PrescriptionCirculation with an empty string argument at its default window size,
        /// not maximised.
        /// </summary>
        [STAThread] //必须声明这个
        public void PrescribeCirculation(object o)
        {
            try
            {
                PrescriptionCirculation he = new PrescriptionCirculation("");
                he.ShowDialog();
            }
            catch (Exception exp)
            {
                CallBack(exp.Message);
            }
        }
    }
}
