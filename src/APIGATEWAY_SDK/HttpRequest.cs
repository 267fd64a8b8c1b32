/*
 * Holds an HTTP request for signing or sending: the constructor breaks a Uri into a host string,
 * an unescaped path and a query map that can hold several values per key, and keeps the headers
 * and body if given. Passing a null method leaves method null. canonicalRequest and stringToSign
 * are not set here.
 */
using System;
using System.Collections.Generic;
using System.Net;

namespace DordaVik.APIGATEWAY_SDK
{
  public class HttpRequest
  {
    public string method;
    public string host;
    public string uri = "/";
    public Dictionary<string, List<string>> query = new Dictionary<string, List<string>>();
    public WebHeaderCollection headers = new WebHeaderCollection();
    public string body = "";
    public string canonicalRequest;
    public string stringToSign;
    public HttpRequest(string method = "GET", Uri url = null, WebHeaderCollection headers = null, string body = null)
    {
      if (method != null)
      {
        this.method = method;
      }
      if (url != null)
      {
                // The port is always written out, including the scheme's default, such as 443 for
                // https.
                host = url.Scheme + "://" + url.Host + ":" + url.Port;
        uri = url.GetComponents(UriComponents.Path | UriComponents.KeepDelimiter, UriFormat.Unescaped);
        query = new Dictionary<string, List<string>>();
        if (url.Query.Length > 1)
        {
          // Drops the leading '?' and splits the pairs on '&'; for ?a=1&a=2&b, a gets [1, 2] in
          // order and b gets one empty value.
          string[] kvs = url.Query.Substring(1).Split('&');
          foreach (string kv in kvs)
          {
            // Splits only at the first '=', so a value may itself contain '='.
            string[] tmp = kv.Split(new char[] { '=' }, 2);
            string k = Uri.UnescapeDataString(tmp[0]);
            string v = "";
            if (tmp.Length > 1)
            {
              v = Uri.UnescapeDataString(tmp[1]);
            }
            if (query.ContainsKey(k))
            {
              query[k].Add(v);
            }
            else
            {
              query[k] = new List<string> { v };
            }
          }
        }
      }
      if (headers != null)
      {
        this.headers = headers;
      }
      if (body != null)
      {
        this.body = body;
      }
    }
  }

}
