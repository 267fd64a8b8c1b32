/*
 * Calls the Business method of a COM component, found by late binding through the ProgID in
 * Global.inf.dllName. It passes the trade number and input text, copies the component's output
 * back through the ref parameters, and returns the component's integer result. Every call, whether
 * or not it succeeds, is logged with its input and output.
 */
using System;
using System.Reflection;
using DordaVik.Variables;

namespace DordaVik.Helper
{
    /// <summary>
    /// 医保COM组件调用（ProgID 为 interfaceinfo.DLLName）：Business(交易号, 入参, 出参)
    /// </summary>
    public class InvokeComCenter
    {
        public int Business(string funNO, ref string inData, ref string outData)
        {
            outData = "";
            try
            {
                Type comType = Type.GetTypeFromProgID(Global.inf.dllName);
                if (comType == null)
                {
                    outData = "医保COM组件未注册：" + Global.inf.dllName;
                    return -1;
                }
                object com = Activator.CreateInstance(comType);
                object[] args = { funNO, inData, outData };
                // Marks the second and third arguments as by-reference so the COM method can write
                // into args. Their new values are read back from the array afterwards.
                ParameterModifier byRef = new ParameterModifier(3);
                byRef[1] = true;
                byRef[2] = true;
                object ret = comType.InvokeMember("Business", BindingFlags.InvokeMethod, null, com, args, new[] { byRef }, null, null);
                inData = (string)args[1];
                outData = (string)args[2];
                return Convert.ToInt32(ret);
            }
            catch (Exception ex)
            {
                outData = "InvokeComCenter.Business 异常：" + ex.Message;
                // On an exception, outData carries the message and the result is -1, the same code
                // an unregistered component gets.
                return -1;
            }
            finally
            {
                Global.writeLog("InvokeComCenter(" + funNO + ")", inData, outData);
            }
        }
    }
}
