/*
 * Converts between XML and JSON text with Json.NET and builds declared XML strings, with extension
 * methods bridging XDocument and XmlDocument. ToJSON parses its input as an XDocument, converts it
 * to an XmlDocument through ToXmlDocument, and then serializes it. Failures are returned as
 * message strings rather than thrown.
 */
using Newtonsoft.Json;
using DordaVik.Variables;
using System;
using System.Xml;
using System.Xml.Linq;
using System.Xml.XPath;

namespace DordaVik.Helper
{
  class XmlHelper
    {
        public string setInput(XElement xInput)
        {
            // The element becomes the root. The declaration is only written as text by
            // ToStringWithDeclaration; no bytes are encoded here.
            XDocument doc = new XDocument();      
            doc.Add(xInput);
            doc.Declaration = new XDeclaration("1.0", "GBK", "yes");

            return doc.ToStringWithDeclaration();
        }

        public string getDestValue(string source,string destPath)
        {
            try
            {
                XDocument doc =XDocument.Parse(source);
                // Only the first match of the XPath is used. An element with child elements yields
                // all of its descendant text joined together.
                XElement xotherData = doc.XPathSelectElement(destPath);
                if (xotherData != null)
                     return xotherData.Value;
                else
                    return "节点为空！";
            }
            catch(Exception e)
            {
                return "查找XML节点异常："+e.Message;
            }
        }

        public string ToJSON(string source)
        {
            string jsonStr = "";
            try
            {
                // This tags each start tag whose name begins with "row" in any case, such as
                // "<row>" or "<Rows>", with a Json.NET array marker. A single row then still
                // serializes as a JSON array.
                source = System.Text.RegularExpressions.Regex.Replace(source, "(<row[^\\s/>]*)", "$1 xmlns:json=\"http://james.newtonking.com/projects/json\" json:Array=\"true\" ", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                XDocument doc = XDocument.Parse(source);
                jsonStr = JsonConvert.SerializeXmlNode(doc.ToXmlDocument());
                return jsonStr;
            }
            catch(Exception e)
            {
                return "转换异常：" + e.Message;
            }
            finally
            {
                // This runs on both success and failure. It logs the rewritten source, and an
                // empty result when conversion failed.
                Global.writeLog("XMLToJSON", source, jsonStr);
            }
        }

        public string ToXML(string jsonSource)
        {
            try
            {

                // JSON whose top level has more than one property cannot form a single root, so it
                // ends in the catch block.
                XmlDocument doc = JsonConvert.DeserializeXmlNode(jsonSource);
                return doc.OuterXml;
            }
            catch(Exception e)
            {
                return "转换异常：" + e.Message;
            }
            
        }

    }

    public static class MyExtensions
    {
        public static string ToStringWithDeclaration(this XDocument doc)
        {
            return doc.Declaration.ToString() + Environment.NewLine + doc.ToString();
        }

        public static string ToCompressString(this XDocument doc)
        {
            return doc.Declaration.ToString() + doc.ToString(SaveOptions.DisableFormatting);
        }

        /// <summary>
        /// XDocument 转 XmlDocument
        /// </summary>
        public static XmlDocument ToXmlDocument(this XDocument xDocument)
        {
            var xmlDocument = new XmlDocument();
            using (var xmlReader = xDocument.CreateReader())
            {
                xmlDocument.Load(xmlReader);
            }
            return xmlDocument;
        }
        /// <summary>
        /// XmlDocument 转 XDocument
        /// </summary>
        public static XDocument ToXDocument(this XmlDocument xmlDocument)
        {
            using (var nodeReader = new XmlNodeReader(xmlDocument))
            {
                // This skips any leading nodes so that the load starts at the root element.
                nodeReader.MoveToContent();
                return XDocument.Load(nodeReader);
            }
        }
    }
}
