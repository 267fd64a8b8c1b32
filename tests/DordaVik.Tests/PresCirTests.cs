using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using DordaVik.Forms;
using DordaVik.Variables;
using Newtonsoft.Json.Linq;
using PTControl;
using Xunit;

namespace DordaVik.Tests
{
    /// <summary>
    /// A user at the prescription-circulation form, which AgentFun PrescribeCirculation shows on a
    /// thread of its own: this side waits for forms there and acts on them through Invoke.
    /// </summary>
    public sealed class PresCirUser
    {
        /// <summary>
        /// The main form, set on the user's thread before the steps run and used by every helper
        /// that has no form passed in.
        /// </summary>
        private Form form;

        /// <summary>Opens the form, runs the steps, closes what is left open.</summary>
        public static void Session(Action<PresCirUser> steps, Action<JObject> change = null)
        {
            // Written on the user's thread and read after Join, which makes the write visible
            // here.
            Exception failure = null;
            PresCirUser user = new PresCirUser();
            Thread thread = new Thread(() =>
            {
                try
                {
                    user.form = Wait(f => f is PrescriptionCirculation);
                    // The doctor drop-down has grid columns only once its list is loaded;
                    // PickDoctor needs that list.
                    user.Until(() => ((DBLookupCombox)user.Control("cbx_DocInfo")).DataGridView.ColumnCount > 0);
                    steps(user);
                }
                catch (Exception e)
                {
                    failure = e;
                }
                finally
                {
                    // form is null when the first Wait failed, so the form is looked up again to
                    // close the forms through it.
                    Form main = user.form ?? Wait(f => f is PrescriptionCirculation);
                    // Closing every form on the UI thread ends the form's message loop, so
                    // AgentFun returns. ToArray copies the list first, since Close changes
                    // OpenForms.
                    main.BeginInvoke((MethodInvoker)(() => { foreach (Form f in Application.OpenForms.Cast<Form>().ToArray()) f.Close(); }));
                }
            }) { IsBackground = true };
            thread.Start();
            // Cleared so that an operator signed in by an earlier call in the process does not
            // stay in use.
            Global.user.ID = "";
            Sample.Run(insu => insu.AgentFun(Sample.Input(jo =>
            {
                jo["businessType"] = "PrescribeCirculation";
                change?.Invoke(jo);
            })));
            // AgentFun has returned by now, so the forms are closed; Join waits for the user's
            // thread to end its finally.
            thread.Join();
            if (failure != null)
                throw new Exception("the user's steps failed", failure);
        }

        private static Form Wait(Func<Form, bool> which)
        {
            // 600 tries, 100 ms apart, give a form about 60 seconds to open.
            for (int i = 0; i < 600; i++)
            {
                // OpenForms is enumerated here off the UI thread and can change during the loop;
                // the InvalidOperationException that raises is swallowed and the search repeats.
                try
                {
                    Form f = Application.OpenForms.Cast<Form>().FirstOrDefault(which);
                    // A form is only returned once it has a handle, because Invoke and BeginInvoke
                    // on it need one.
                    if (f != null && f.IsHandleCreated)
                        return f;
                }
                catch (InvalidOperationException)
                {
                }
                Thread.Sleep(100);
            }
            throw new TimeoutException("no such form opened");
        }

        private void Until(Func<bool> done)
        {
            // done runs on the form's thread; 300 tries, 100 ms apart, allow about 30 seconds.
            for (int i = 0; i < 300; i++)
            {
                if ((bool)form.Invoke(done))
                    return;
                Thread.Sleep(100);
            }
            throw new TimeoutException("the form did not get there");
        }

        public Control Control(string name, Form on = null)
        {
            // With no form given, the control is looked up by name on the main form.
            return Dialogs.Get<Control>(on ?? form, name);
        }

        public void Set(string name, string text, Form on = null)
        {
            (on ?? form).Invoke((MethodInvoker)(() => Control(name, on).Text = text));
        }

        /// <summary>Clicks without waiting: the click may open a modal box.</summary>
        public IAsyncResult Click(string name, Form on = null)
        {
            // BeginInvoke returns at once; if the click opens a modal box, the posted call does
            // not complete until that box closes.
            return (on ?? form).BeginInvoke((MethodInvoker)(() => ((Button)Control(name, on)).PerformClick()));
        }

        /// <summary>Clicks and waits for the click to finish; a message box it opens instead fails the step.</summary>
        public void Press(string name)
        {
            // A click still running after 30 seconds is taken as blocked by a message box, which
            // Message reads and closes to give the error text.
            if (!Click(name).AsyncWaitHandle.WaitOne(30000))
                throw new InvalidOperationException(name + " ended with: " + Message());
        }

        /// <summary>Waits for the dialog whose type has that name.</summary>
        public Form Dialog(string typeName)
        {
            return Wait(f => f.GetType().Name == typeName);
        }

        /// <summary>Waits for the message box, reads it and closes it.</summary>
        public string Message()
        {
            // Any form whose type name contains "MessageBox".
            Form box = Wait(f => f.GetType().Name.Contains("MessageBox"));
            string text = (string)box.Invoke((Func<string>)(() =>
            {
                string t = Dialogs.Text(box);
                box.Close();
                return t;
            }));
            // Waits up to 100 × 50 ms = 5 seconds for the box to leave OpenForms, so the next Wait
            // does not find the closed box.
            for (int i = 0; i < 100 && Application.OpenForms.Cast<Form>().Contains(box); i++)
                Thread.Sleep(50);
            return text;
        }

        /// <summary>Clicks and returns the message box that the click ends with.</summary>
        public string ClickForMessage(string name)
        {
            Click(name);
            return Message();
        }

        /// <summary>The rows a grid of the form shows.</summary>
        public DataTable Grid(string name)
        {
            // Null when the grid's DataSource is not a DataTable.
            return (DataTable)form.Invoke((Func<DataTable>)(() => ((DataGridView)Control(name)).DataSource as DataTable));
        }

        /// <summary>Makes a row of a grid the current one, as a click on it does.</summary>
        public void Pick(string grid, int row)
        {
            form.Invoke((MethodInvoker)(() =>
            {
                DataGridView dgv = (DataGridView)Control(grid);
                // CurrentCell must be a visible cell, so the first visible cell of the row is
                // used.
                dgv.CurrentCell = dgv.Rows[row].Cells.Cast<DataGridViewCell>().First(c => c.Visible);
            }));
        }

        /// <summary>Picks the row of that name in the cancelling doctor's drop-down (a double-click there).</summary>
        public void PickDoctor(string name)
        {
            form.Invoke((MethodInvoker)(() =>
            {
                DataGridView grid = ((DBLookupCombox)Control("cbx_DocInfo")).DataGridView;
                // The row is found by its 姓名 cell. OnCellDoubleClick is not public, so reflection
                // raises it on column 0 of that row.
                DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells["姓名"].Value == name);
                typeof(DataGridView).GetMethod("OnCellDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(grid, new object[] { new DataGridViewCellEventArgs(0, row.Index) });
            }));
        }

        public void Tab(string page)
        {
            form.Invoke((MethodInvoker)(() =>
            {
                // The page's parent is taken to be its TabControl, which selects it.
                TabPage tab = (TabPage)Control(page);
                ((TabControl)tab.Parent).SelectedTab = tab;
            }));
        }

        /// <summary>
        /// Queries the patient and runs the pre-check, answering the card read (ID number typed)
        /// and the registration dialogs; returns the closing message.
        /// </summary>
        public string PreCheck(string certNo, string name)
        {
            Set("tb_CertNo", certNo);
            Press("btnGetInfo");
            // Click, not Press: the pre-check waits on the dialogs that follow, so its click
            // cannot finish until they close.
            Click("btnUpload_Pre");
            Form card = Dialog("ChooseCard");
            // The ID option is chosen on the card dialog, then the ID number and name are typed
            // into it.
            card.Invoke((MethodInvoker)(() => ((RadioButton)Control("rbID", card)).Checked = true));
            Set("tbID", certNo, card);
            Set("tbName", name, card);
            Click("btnOK", card);
            // Each OK is posted without waiting, because each one opens the next dialog or the
            // closing message.
            Click("btnOK", Dialog("PatientInsuInfo"));
            Click("btnOK", Dialog("OutpatientRegistration"));
            return Message();
        }

        /// <summary>The pre-check, then the signature and the upload of that patient's prescription.</summary>
        public void Upload(string certNo, string name)
        {
            // The three steps must succeed in this order: pre-check, signature, then upload.
            Assert.Equal("电子处方上传预核验成功！", PreCheck(certNo, name));
            Assert.StartsWith(" 电子处方医保电子签名成功！", ClickForMessage("btnElcSign"));
            Assert.Equal("【7103】电子处方上传成功！", ClickForMessage("btnPresUpload"));
        }

        /// <summary>The patient's pre-checks of the month (预核验查询).</summary>
        public DataTable PreChecks(string certNo)
        {
            Tab("tb_PresInfo");
            Set("tb_PresCertNo", certNo);
            Press("tb_QueryPresPreCheck");
            return Grid("dgv_PresPreChekInfo");
        }

        /// <summary>The patient's upload records of the month on the cancel tab (查询).</summary>
        public DataTable UploadsToCancel(string certNo)
        {
            Tab("tb_CancelPres");
            Set("tb_CertnoQuery", certNo);
            Press("btnQuery");
            return Grid("dgv_Master");
        }

        /// <summary>The upload records of the month on the audit tab (流转查询).</summary>
        public DataTable Uploads()
        {
            Tab("tb_PresToExaInfo");
            Press("btn_QueryUploadInfo");
            return Grid("dgv_PresUploadInfo");
        }
    }

    /// <summary>Each test has stand-ins of its own: a prescription once uploaded stays so.</summary>
    public sealed class PresCirTests : IDisposable
    {
        private const string ZhangSan = "650102199001010000", WangWu = "650104196203120011";

        /// <summary>
        /// Created for each test instance and disposed in Dispose, which xUnit calls after each
        /// test.
        /// </summary>
        private readonly StandIns hosts = new StandIns();

        public void Dispose()
        {
            hosts.Dispose();
        }

        /// <summary>A row the HIS stand-in holds for that patient's prescription (09030048).</summary>
        private static JObject HisPrescription(string certNo)
        {
            // A wide date range so the patient's prescription is found on any day; the first row
            // is returned.
            return (JObject)Sample.Post("his", "09030048", new JObject { ["patInfo"] = certNo, ["stDate"] = "2000-01-01", ["endDate"] = "2999-12-31" })["result"]["rows"][0];
        }

        [Fact]
        public void Shown_ListsTheHospitalsDoctorsForTheCancel()
        {
            PresCirUser.Session(user =>
            {
                DataTable doctors = (DataTable)((DBLookupCombox)user.Control("cbx_DocInfo")).DataSource;
                // Single also checks that exactly one doctor is named 赵医生.
                DataRow zhao = doctors.Rows.Cast<DataRow>().Single(r => (string)r["descripts"] == "赵医生");
                Assert.Equal("D650102000001", zhao["insuUserCode"]);
            });
        }

        [Fact]
        public void QueryPatient_ShowsTodaysPrescriptionAndItsLines()
        {
            PresCirUser.Session(user =>
            {
                user.Set("tb_CertNo", ZhangSan);
                user.Press("btnGetInfo");
                Assert.Equal("CF1001", user.Grid("dgv_HISRegInfo").Rows[0]["prescNo"]);
                Assert.Equal("阿莫西林胶囊", user.Grid("dgv_PrescriptionInfo").Rows[0]["medDesc"]);
            });
        }

        [Fact]
        public void PreCheck_RegistersTheVisitAndKeepsTheCentersPrescriptionNumber()
        {
            PresCirUser.Session(user =>
            {
                Assert.Equal("电子处方上传预核验成功！", user.PreCheck(WangWu, "王五"));
                // The last row of the month's pre-check list carries the HIS prescription number,
                // the center's number and a visit id.
                DataRow row = user.PreChecks(WangWu).Rows.Cast<DataRow>().Last();
                Assert.Equal("CF1003", row["HospRxno"]);
                Assert.StartsWith("650000", (string)row["HiRxno"]);
                Assert.NotEqual("", row["MdtrtID"]);
            });
        }

        [Fact]
        public void Signature_SignsThePrescriptionsPdf()
        {
            PresCirUser.Session(user =>
            {
                Assert.Equal("电子处方上传预核验成功！", user.PreCheck(WangWu, "王五"));
                string message = user.ClickForMessage("btnElcSign");
                Assert.StartsWith(" 电子处方医保电子签名成功！", message);
                Assert.Contains("CN=示例医院", message);
            });
        }

        [Fact]
        public void Upload_MarksTheHisPrescriptionUploaded()
        {
            PresCirUser.Session(user =>
            {
                user.Upload(ZhangSan, "张三");

                JObject his = HisPrescription(ZhangSan);
                // After the upload the HIS prescription's status is "B"; after a cancel it is "C".
                Assert.Equal("B", his["status"]);
                DataRow record = user.Uploads().Rows.Cast<DataRow>().Last();
                Assert.Equal(his["insuRxNo"].ToString(), record["HiRxno"]);
                Assert.Equal("有效", record["RxStasName"]);
            });
        }

        [Fact]
        public void Upload_IsRefusedBeforeTheSignature()
        {
            PresCirUser.Session(user =>
            {
                Assert.Equal("电子处方上传预核验成功！", user.PreCheck(WangWu, "王五"));
                Assert.EndsWith("状态为已预核验，不能办理此业务", user.ClickForMessage("btnPresUpload"));
            });
        }

        [Fact]
        public void QueryUploads_ListsTheMonthsUploads()
        {
            PresCirUser.Session(user =>
            {
                user.Upload(ZhangSan, "张三");
                Assert.Contains(user.UploadsToCancel(ZhangSan).Rows.Cast<DataRow>(), r => (string)r["HospRxno"] == "CF1001" && (string)r["Upload"] == "Y");
            });
        }

        [Fact]
        public void Cancel_UndoesTheUploadAtTheCenterThePlatformAndTheHis()
        {
            PresCirUser.Session(user =>
            {
                user.Upload(ZhangSan, "张三");
                // The last row of the cancel tab's list becomes current before the reason and
                // doctor are filled in.
                user.Pick("dgv_Master", user.UploadsToCancel(ZhangSan).Rows.Count - 1);
                user.Set("rtb_CancelReason", "患者要求");
                user.PickDoctor("赵医生");
                Assert.Equal("【7104】医保电子处方撤销成功！", user.ClickForMessage("btnCancel"));

                Assert.Equal("C", HisPrescription(ZhangSan)["status"]);
                // Queried again so the grid shows the record as the cancel left it.
                user.Press("btnQuery");
                DataRow record = user.Grid("dgv_Master").Rows.Cast<DataRow>().Last();
                Assert.Equal("N", record["Upload"]);
                Assert.Equal("患者要求", record["UndoRea"]);
                // A second cancel of the same prescription is refused, naming its HiRxno.
                Assert.Equal("【7104】电子处方撤销！医保处方" + record["HiRxno"] + "状态为已撤销，不能办理此业务", user.ClickForMessage("btnCancel"));
                Control filter = user.Control("rg_type");
                // Selects index 2 of the filter group; the audit list then holds just one record,
                // with Upload "N".
                filter.Invoke((MethodInvoker)(() => ((Sunny.UI.UIRadioButtonGroup)filter).SelectedIndex = 2));
                Assert.Equal("N", user.Uploads().Rows.Cast<DataRow>().Single()["Upload"]);
            });
        }

        [Fact]
        public void AuditResult_RejectsALineTakenOver30Days()
        {
            PresCirUser.Session(user =>
            {
                user.Upload(WangWu, "王五");
                DataTable uploads = user.Uploads();
                user.Pick("dgv_PresUploadInfo", uploads.Rows.Count - 1);
                // uiButton5 runs the audit-result query for the current upload row.
                Assert.Equal("【7106】电子处方审核结果查询成功！", user.ClickForMessage("uiButton5"));

                DataRow result = user.Grid("dgv_PresAuditResults").Rows[0];
                Assert.Equal("审核不通过", result["rxChkStasName"]);
                Assert.Contains("XC08CAN020A006010100000", (string)result["rxChkOpnn"]);
                DataRow record = user.Uploads().Rows.Cast<DataRow>().Last();
                Assert.Equal("2", record["RxChkStasCodg"]);
                // The upload record keeps the same check time as the audit result.
                Assert.Equal(result["rxChkTime"], record["RxChkTime"]);
            });
        }

        [Fact]
        public void PrescriptionQuery_ShowsTheLinesThePreCheckSent()
        {
            PresCirUser.Session(user =>
            {
                Assert.Equal("电子处方上传预核验成功！", user.PreCheck(ZhangSan, "张三"));
                user.Pick("dgv_PresPreChekInfo", user.PreChecks(ZhangSan).Rows.Count - 1);
                user.Press("btn_InsuQuery");
                Assert.Equal("阿莫西林胶囊", user.Grid("dgv_DetlList_tb").Rows[0]["drugProdname"]);
                Assert.Equal("未上传", user.Grid("dgv_Main_tb").Rows[0]["rxStasName"]);
                Assert.Equal("J06.900", user.Grid("dgv_DiseList_tb").Rows[0]["diagCode"]);
            });
        }

        [Fact]
        public void DrugList_PagesTheCatalogueByCode()
        {
            PresCirUser.Session(user =>
            {
                user.Tab("tab_InsuDrugList");
                // Code filter "X", pages of 3, page 2: exactly one row is expected on that page.
                user.Set("edt_InsuCode", "X");
                user.Set("edt_PageSize", "3");
                user.Set("edt_PageNum", "2");
                user.Press("btn_InsuDrugList");
                DataTable page = user.Grid("dgv_InsuDrugList");
                Assert.Equal("XN02BEA011E001010100003", Assert.Single(page.Rows.Cast<DataRow>())["medListCodg"]);
                // extras holds JSON text, checked here for an otcFlag of "1".
                Assert.Contains("\"otcFlag\": \"1\"", (string)page.Rows[0]["extras"]);
            });
        }

        [Fact]
        public void AnyTrade_IsRefusedWhenTheSignatureDoesNotVerify()
        {
            PresCirUser.Session(user =>
            {
                user.Tab("tab_InsuDrugList");
                Assert.Equal("【7112】电子处方药品目录查询失败 :验签失败", user.ClickForMessage("btn_InsuDrugList"));
            }, jo =>
            {
                // Another app's private key signs the requests.
                JObject keys = JObject.Parse(Encoding.UTF8.GetString(Convert.FromBase64String((string)jo["interfaceinfo"]["CenterURL2"])));
                // The decoded key JSON gets the mobile-pay key in place of the prescription key,
                // is encoded back to base64 and replaces CenterURL2.
                keys["presCirPrivateKey"] = keys["mobilePayPrivateKey"];
                jo["interfaceinfo"]["CenterURL2"] = Convert.ToBase64String(Encoding.UTF8.GetBytes(keys.ToString()));
            });
        }
    }
}
