/*
 * Static helpers send HttpWebRequest calls that share a caller's CookieContainer, and they return
 * the reply as text, a stream, a bitmap, the final address or the open response. Most of them
 * flatten a Hashtable into key=value pairs joined by '&', cutting a ':replaceflag:' suffix off
 * keys. They then encode the pairs with the caller's Encoding, set headers and a timeout in
 * seconds, write the body and read the reply. Errors become null, and a finally block closes the
 * response and stream. The HTTPS variants install CheckValidationResult as the process-wide
 * certificate callback. Other helpers convert encodings, run 3DES, sign query strings and build
 * XML.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Drawing;
using System.IO;
using System.Net;
using System.Net.Cache;
using System.Net.Security;
using System.Reflection;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Comm
{
    /// <summary>
    /// 通用Http相关操作。
    /// </summary>
    public abstract class HttpUtils
    {
        /// <summary>
        /// Together with the abstract modifier, this keeps HttpUtils from being created directly;
        /// every member is static and is called through the type name.
        /// </summary>
        protected HttpUtils() { }

        /// <summary>
        /// Sends a form request and decodes the reply as an image. Returns null when the request
        /// fails, when the server answers with an error status, or when the body is not a format
        /// Bitmap can read. The caller owns the returned Bitmap and should dispose it.
        /// </summary>
        public static Bitmap PostAndGetBitmap(string targetURL, string refererUrl, CookieContainer cc, Hashtable param, string meghod, Encoding encoding, int timeOut)
        {
            HttpWebResponse response = null;
            Stream stream = null;
            try
            {
                // Flattens the Hashtable into 'key=value&' pairs in the table's enumeration order,
                // which is not insertion order. Keys and values are joined as given, so any URL
                // escaping must already be in them.
                string parastring = "";
                foreach (DictionaryEntry myDE in param)
                {
                    string key = myDE.Key.ToString();
                    // A key such as 'id:replaceflag:2' is sent as 'id', which lets one form name
                    // occur several times although Hashtable keys must be unique. The test is '>
                    // 0', so a key that starts with the marker keeps it unchanged.
                    if (key.IndexOf(":replaceflag:") > 0)
                    {
                        key = key.Substring(0, key.IndexOf(":replaceflag:"));
                    }
                    parastring += key + "=" + myDE.Value.ToString() + "&";

                }
                // Drops the trailing '&'; for {a=1, b=2} the text becomes 'a=1&b=2'. An empty
                // Hashtable leaves an empty string and a zero-length body.
                if (parastring.Length > 0)
                {
                    parastring = parastring.Substring(0, parastring.Length - 1);
                }
                byte[] btPostData = encoding.GetBytes(parastring);

                // 设置Post数据。
                HttpWebRequest myReq = (HttpWebRequest)WebRequest.Create(targetURL);
                // Uses the machine's system proxy settings; the getter is called twice, once for
                // the test and once for the assignment.
                if (WebRequest.GetSystemWebProxy() != null)
                {
                    myReq.Proxy = WebRequest.GetSystemWebProxy();
                }

                // NoCacheNoStore skips any local cache on the way out and keeps the reply out of
                // it, so each call reaches the server.
                HttpRequestCachePolicy cachePolicy = new HttpRequestCachePolicy(HttpRequestCacheLevel.NoCacheNoStore);
                myReq.CachePolicy = cachePolicy;
                // timeOut is in seconds: 30 becomes 30000 ms. The product is an int, so values
                // above 2147483 seconds do not fit.
                myReq.Timeout = timeOut * 1000;
                myReq.KeepAlive = true;
                // Upper-casing lets callers pass 'post' or 'Get'; the same upper-cased text is
                // compared against 'GET' below.
                myReq.Method = meghod.ToUpper();
                myReq.ContentType = "application/x-www-form-urlencoded";
                myReq.ContentLength = btPostData.Length;

                // A fixed browser-style User-Agent; most helpers here send this same text.
                myReq.UserAgent = "Mozilla/4.0 (compatible; MSIE 7.0; Windows NT 5.1; SV1; .NET CLR 2.0.1124)";
                myReq.Referer = refererUrl;
                // cc must not be null: the GetCookies call after the response would throw, and the
                // whole call would then return null.
                myReq.CookieContainer = cc;
                // Every method other than GET writes the encoded form. GetRequestStream opens the
                // connection, and the stream must be closed before GetResponse so that the full
                // body has been sent.
                if (meghod.ToUpper() != "GET")
                {
                    Stream newStream = myReq.GetRequestStream();
                    newStream.Write(btPostData, 0, btPostData.Length);
                    newStream.Close();
                }
                // GetResponse blocks up to the timeout and throws a WebException for error
                // statuses as well as for network faults; either way control lands in the catch
                // below.
                response = (HttpWebResponse)myReq.GetResponse();
                // Because the request was given cc, cookies set by this reply are already stored
                // there. This line replaces the response's own Cookies with everything cc holds
                // for the request URI, cookies from earlier calls included.
                response.Cookies = cc.GetCookies(myReq.RequestUri);
                stream = response.GetResponseStream();
                // 复制一份：finally 关闭流后，GDI+ 仍要用到位图背后的流
                using (Bitmap bitmap = new Bitmap(stream))
                {
                    // The caller receives a Bitmap with its own pixel data; the stream-backed one
                    // is disposed by the using block before the finally closes the stream.
                    return new Bitmap(bitmap);
                }
            }
            catch (Exception ex)
            {
                // Any failure, from name lookup to image decoding, is reported only as null; the
                // exception detail is dropped.
                return null;
            }
            finally
            {
                //一定要释放资源，否则可能会引起后面的请求出错
                try
                {
                    // Runs on success and on failure alike. Closing the response gives its
                    // connection back for reuse; here the stream is closed after it.
                    if (response != null)
                    {
                        response.Close();
                    }
                    if (stream != null)
                    {
                        stream.Close();                    
                    }
                    // A full garbage collection follows every request; any exception thrown while
                    // closing or collecting is swallowed by the empty catch.
                    System.GC.Collect();
                }
                catch
                {
                }

            }
        }

        /// <summary>
        /// Same as PostAndGetBitmap, but for HTTPS: it installs the certificate check first. Only a
        /// method that upper-cases to 'POST' gets a content type, a length and a body, so GET, PUT
        /// and others go out without a body.
        /// </summary>
        public static Bitmap HttpsPostAndGetBitmap(string targetURL, string refererUrl, CookieContainer cc, Hashtable param, string meghod, Encoding encoding, int timeOut)
        {
            HttpWebResponse response = null;
            Stream stream = null;
            try
            {
                string parastring = "";
                foreach (DictionaryEntry myDE in param)
                {
                    string key = myDE.Key.ToString();
                    if (key.IndexOf(":replaceflag:") > 0)
                    {
                        key = key.Substring(0, key.IndexOf(":replaceflag:"));
                    }
                    parastring += key + "=" + myDE.Value.ToString() + "&";

                }
                if (parastring.Length > 0)
                {
                    parastring = parastring.Substring(0, parastring.Length - 1);
                }
                byte[] btPostData = encoding.GetBytes(parastring);

                //校验服务器证书
                //专用于https协议的设置
                ServicePointManager.ServerCertificateValidationCallback = new RemoteCertificateValidationCallback(CheckValidationResult);
                // 设置Post数据。
                HttpWebRequest myReq = (HttpWebRequest)WebRequest.Create(targetURL);
                if (WebRequest.GetSystemWebProxy() != null)
                {
                    myReq.Proxy = WebRequest.GetSystemWebProxy();
                }
                HttpRequestCachePolicy cachePolicy = new HttpRequestCachePolicy(HttpRequestCacheLevel.NoCacheNoStore);
                myReq.CachePolicy = cachePolicy;
                myReq.Timeout = timeOut * 1000;
                myReq.KeepAlive = true;
                myReq.Method = meghod.ToUpper();
                // Form headers and body are tied to an exact 'POST'; the upper-cased Method makes
                // 'post' count as well.
                if (myReq.Method.ToUpper() == "POST")
                {
                    myReq.ContentType = "application/x-www-form-urlencoded";
                    myReq.ContentLength = btPostData.Length;
                }

                myReq.UserAgent = "Mozilla/4.0 (compatible; MSIE 7.0; Windows NT 5.1; SV1; .NET CLR 2.0.1124)";
                myReq.Referer = refererUrl;
                myReq.CookieContainer = cc;
                if (myReq.Method.ToUpper() == "POST")
                {
                    Stream newStream = myReq.GetRequestStream();
                    newStream.Write(btPostData, 0, btPostData.Length);
                    newStream.Close();
                }
                response = (HttpWebResponse)myReq.GetResponse();
                response.Cookies = cc.GetCookies(myReq.RequestUri);
                stream = response.GetResponseStream();
                // 复制一份：finally 关闭流后，GDI+ 仍要用到位图背后的流
                using (Bitmap bitmap = new Bitmap(stream))
                {
                    return new Bitmap(bitmap);
                }
            }
            catch (Exception ex)
            {
                return null;
            }
            finally
            {
                //一定要释放资源，否则可能会引起后面的请求出错
                try
                {                    
                    // This variant closes the stream before the response; both orders release the
                    // connection.
                    if (stream != null)
                    {
                        stream.Close();
                    }
                    if (response != null)
                    {
                        response.Close();
                    }
                    System.GC.Collect();
                }
                catch
                {
                }

            }
        }

        /// <summary>
        /// Bitmap download that presents a different browser identity. It sends Accept,
        /// Accept-Language and Accept-Encoding headers and accepts compressed replies, but it sets
        /// no content type for the form body it writes.
        /// </summary>
        public static Bitmap PostAndGetBitmapB5(string targetURL, string refererUrl, CookieContainer cc, Hashtable param, string meghod, Encoding encoding, int timeOut)
        {
            HttpWebResponse response = null;
            Stream stream = null;
            try
            {
                string parastring = "";
                foreach (DictionaryEntry myDE in param)
                {
                    string key = myDE.Key.ToString();
                    if (key.IndexOf(":replaceflag:") > 0)
                    {
                        key = key.Substring(0, key.IndexOf(":replaceflag:"));
                    }
                    parastring += key + "=" + myDE.Value.ToString() + "&";
                }
                if (parastring.Length > 0)
                {
                    parastring = parastring.Substring(0, parastring.Length - 1);
                }
                byte[] btPostData = encoding.GetBytes(parastring);

                // 设置Post数据。
                HttpWebRequest myReq = (HttpWebRequest)WebRequest.Create(targetURL);
                if (WebRequest.GetSystemWebProxy() != null)
                {
                    myReq.Proxy = WebRequest.GetSystemWebProxy();
                }

                HttpRequestCachePolicy cachePolicy = new HttpRequestCachePolicy(HttpRequestCacheLevel.NoCacheNoStore);
                myReq.CachePolicy = cachePolicy;
                myReq.Timeout = timeOut * 1000;
                myReq.KeepAlive = true;
                myReq.Method = meghod.ToUpper();
                myReq.ContentLength = btPostData.Length;
                // PostAndGetHTMLB5 sends this same longer User-Agent text.
                myReq.UserAgent = "Mozilla/4.0 (compatible; MSIE 8.0; Windows NT 5.2; Trident/4.0; QQDownload 1.7; .NET CLR 1.1.4322; .NET CLR 2.0.50727; InfoPath.2; CIBA; .NET CLR 3.0.4506.2152; .NET CLR 3.5.30729)";
                myReq.Referer = refererUrl;
                myReq.CookieContainer = cc;
                myReq.Headers.Add("Accept-Language", "zh-cn");
                myReq.Accept = "*/*";
                myReq.Headers.Add("Accept-Encoding", "gzip, deflate");
                // AutomaticDecompression makes the response stream yield inflated bytes, so the
                // Bitmap decoder sees the image data even when the server gzips or deflates it.
                myReq.AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate;
                if (meghod.ToUpper() != "GET")
                {
                    Stream newStream = myReq.GetRequestStream();
                    newStream.Write(btPostData, 0, btPostData.Length);
                    newStream.Close();
                }
                response = (HttpWebResponse)myReq.GetResponse();
                response.Cookies = cc.GetCookies(myReq.RequestUri);
                stream = response.GetResponseStream();
                // 复制一份：finally 关闭流后，GDI+ 仍要用到位图背后的流
                using (Bitmap bitmap = new Bitmap(stream))
                {
                    return new Bitmap(bitmap);
                }
            }
            catch (Exception ex)
            {
                return null;
            }
            finally
            {
                //一定要释放资源，否则可能会引起后面的请求出错
                try
                {
                    if (response != null)
                    {
                        response.Close();
                    }
                    if (stream != null)
                    {
                        stream.Close();
                    }
                    System.GC.Collect();
                }
                catch
                {
                }

            }
        }

        /// <summary>
        /// Returns the open response stream instead of reading it. On success nothing is closed
        /// here: the caller must read and close the stream, which also ends the response and frees
        /// the connection. On failure the response is closed and null is returned.
        /// </summary>
        public static Stream PostAndGetStream(string targetURL, string refererUrl, CookieContainer cc, Hashtable param, string meghod, Encoding encoding, int timeOut)
        {
            HttpWebResponse response = null;
            Stream stream = null;
            try
            {
                string parastring = "";
                foreach (DictionaryEntry myDE in param)
                {
                    string key = myDE.Key.ToString();
                    if (key.IndexOf(":replaceflag:") > 0)
                    {
                        key = key.Substring(0, key.IndexOf(":replaceflag:"));
                    }
                    parastring += key + "=" + myDE.Value.ToString() + "&";

                }
                if (parastring.Length > 0)
                {
                    parastring = parastring.Substring(0, parastring.Length - 1);
                }
                byte[] btPostData = encoding.GetBytes(parastring);

                // 设置Post数据。
                HttpWebRequest myReq = (HttpWebRequest)WebRequest.Create(targetURL);
                if (WebRequest.GetSystemWebProxy() != null)
                {
                    myReq.Proxy = WebRequest.GetSystemWebProxy();
                }
                HttpRequestCachePolicy cachePolicy = new HttpRequestCachePolicy(HttpRequestCacheLevel.NoCacheNoStore);
                myReq.CachePolicy = cachePolicy;
                myReq.Timeout = timeOut * 1000;
                myReq.KeepAlive = true;
                myReq.Method = meghod.ToUpper();
                myReq.ContentType = "application/x-www-form-urlencoded";
                myReq.ContentLength = btPostData.Length;
                myReq.UserAgent = "Mozilla/4.0 (compatible; MSIE 7.0; Windows NT 5.1; SV1; .NET CLR 2.0.1124)";
                myReq.Referer = refererUrl;
                myReq.CookieContainer = cc;

                if (meghod.ToUpper() != "GET")
                {
                    Stream newStream = myReq.GetRequestStream();
                    newStream.Write(btPostData, 0, btPostData.Length);
                    newStream.Close();
                }

                response = (HttpWebResponse)myReq.GetResponse();
                response.Cookies = cc.GetCookies(myReq.RequestUri);
                // The stream reads straight from the network under the timeout set above. Until it
                // is closed, the connection stays in use and counts against the host's connection
                // limit.
                return response.GetResponseStream();
            }
            catch (Exception ex)
            {
                //一定要释放资源，否则可能会引起后面的请求出错
                try
                {
                    // Cleanup lives only in this catch, because the success path hands the live
                    // stream to the caller; any error while closing is swallowed.
                    if (response != null)
                    {
                        response.Close();
                    }
                    if (stream != null)
                    {
                        stream.Close();
                    }
                    System.GC.Collect();
                }
                catch
                {
                }
                return null;
            }
            
        }
        /// <summary>
        /// HTTPS form of PostAndGetStream: it installs the process-wide certificate check, writes
        /// the body for any method other than GET, and returns the open response stream for the
        /// caller to read and close.
        /// </summary>
        public static Stream HttpsPostAndGetStream(string targetURL, string refererUrl, CookieContainer cc, Hashtable param, string meghod, Encoding encoding, int timeOut)
        {
            HttpWebResponse response = null;
            Stream stream = null;
            try
            {
                string parastring = "";
                foreach (DictionaryEntry myDE in param)
                {
                    string key = myDE.Key.ToString();
                    if (key.IndexOf(":replaceflag:") > 0)
                    {
                        key = key.Substring(0, key.IndexOf(":replaceflag:"));
                    }
                    parastring += key + "=" + myDE.Value.ToString() + "&";

                }
                if (parastring.Length > 0)
                {
                    parastring = parastring.Substring(0, parastring.Length - 1);
                }
                byte[] btPostData = encoding.GetBytes(parastring);

                //校验服务器证书
                //专用于https协议的设置
                ServicePointManager.ServerCertificateValidationCallback = new RemoteCertificateValidationCallback(CheckValidationResult);
                // 设置Post数据。
                HttpWebRequest myReq = (HttpWebRequest)WebRequest.Create(targetURL);
                if (WebRequest.GetSystemWebProxy() != null)
                {
                    myReq.Proxy = WebRequest.GetSystemWebProxy();
                }
                HttpRequestCachePolicy cachePolicy = new HttpRequestCachePolicy(HttpRequestCacheLevel.NoCacheNoStore);
                myReq.CachePolicy = cachePolicy;
                myReq.Timeout = timeOut * 1000;
                myReq.KeepAlive = true;
                myReq.Method = meghod.ToUpper();
                // Content type and length are set for every method here, unlike in
                // HttpsPostAndGetHTML, where only POST gets them.
                myReq.ContentType = "application/x-www-form-urlencoded";
                myReq.ContentLength = btPostData.Length;
                myReq.UserAgent = "Mozilla/4.0 (compatible; MSIE 7.0; Windows NT 5.1; SV1; .NET CLR 2.0.1124)";
                myReq.Referer = refererUrl;
                myReq.CookieContainer = cc;

                if (meghod.ToUpper() != "GET")
                {
                    Stream newStream = myReq.GetRequestStream();
                    newStream.Write(btPostData, 0, btPostData.Length);
                    newStream.Close();
                }

                response = (HttpWebResponse)myReq.GetResponse();
                response.Cookies = cc.GetCookies(myReq.RequestUri);
                return response.GetResponseStream();
            }
            catch (Exception ex)
            {
                //一定要释放资源，否则可能会引起后面的请求出错
                try
                {
                    if (stream != null)
                    {
                        stream.Close();
                    }
                    if (response != null)
                    {
                        response.Close();
                    }
                    System.GC.Collect();
                }
                catch
                {
                }
                return null;

            }

        }
        /// <summary>
        /// Sends the Hashtable as a form over HTTPS and returns the reply body as text, or null on
        /// any failure. The caller's encoding serves both to build the request bytes and to decode
        /// the reply; only POST carries a body.
        /// </summary>
        public static string HttpsPostAndGetHTML(string targetURL, string refererUrl, CookieContainer cc, Hashtable param, string meghod, Encoding encoding, int timeOut)
        {
            HttpWebResponse response = null;
            Stream stream = null;
            try
            {
                string parastring = "";
                foreach (DictionaryEntry myDE in param)
                {
                    string key = myDE.Key.ToString();
                    if (key.IndexOf(":replaceflag:") > 0)
                    {
                        key = key.Substring(0, key.IndexOf(":replaceflag:"));
                    }
                    parastring += key + "=" + myDE.Value.ToString() + "&";
        
                }
                if (parastring.Length > 0)
                {
                    parastring = parastring.Substring(0, parastring.Length - 1);
                }
                byte[] btPostData = encoding.GetBytes(parastring);

                //校验服务器证书
                //专用于https协议的设置
                ServicePointManager.ServerCertificateValidationCallback = new RemoteCertificateValidationCallback(CheckValidationResult);
                // 设置Post数据。
                HttpWebRequest myReq = (HttpWebRequest)WebRequest.Create(targetURL);
                if (WebRequest.GetSystemWebProxy() != null)
                {
                    myReq.Proxy = WebRequest.GetSystemWebProxy();
                }
                HttpRequestCachePolicy cachePolicy = new HttpRequestCachePolicy(HttpRequestCacheLevel.NoCacheNoStore);
                myReq.CachePolicy = cachePolicy;
                myReq.Timeout = timeOut * 1000;
                myReq.KeepAlive = true;
                myReq.Method = meghod.ToUpper();
                // isPostMode gates both the form headers and the body write, so the two always
                // agree.
                bool isPostMode = false;
                if (myReq.Method.ToUpper() == "POST")
                {
                    isPostMode = true;
                }
                if (isPostMode)
                {
                    myReq.ContentType = "application/x-www-form-urlencoded";
                    myReq.ContentLength = btPostData.Length;
                }

                myReq.UserAgent = "Mozilla/4.0 (compatible; MSIE 7.0; Windows NT 5.1; SV1; .NET CLR 2.0.1124)";
                myReq.Referer = refererUrl;
                myReq.CookieContainer = cc;
                if (isPostMode)
                {
                    Stream newStream = myReq.GetRequestStream();
                    newStream.Write(btPostData, 0, btPostData.Length);
                    newStream.Close();
                }
                response = (HttpWebResponse)myReq.GetResponse();
                response.Cookies = cc.GetCookies(myReq.RequestUri);
                stream = response.GetResponseStream();
                // The reply is decoded with the caller's encoding whatever charset the server
                // declares, unless the body starts with a byte-order mark, which StreamReader
                // honours. A mismatch gives garbled text, not an error.
                StreamReader sr = new StreamReader(response.GetResponseStream(), encoding);
                // ReadToEnd waits for the whole body, bounded by the timeout, before the finally
                // block closes the response and stream.
                return sr.ReadToEnd();
            }
            catch (Exception ex)
            {
                return null;
            }
            finally
            {
                //一定要释放资源，否则可能会引起后面的请求出错
                try
                {
                    if (response != null)
                    {
                        response.Close();
                    }
                    if (stream != null)
                    {
                        stream.Close();                        
                    }
                    System.GC.Collect();
                }
                catch
                {
                }
            }

        }

        /// <summary>
        /// Overload that takes the body as ready-made text, for example 'a=1&amp;b=2', and sends it
        /// unchanged over HTTPS. It uses the same certificate check, headers and null-on-failure
        /// rule as the Hashtable version.
        /// </summary>
        public static string HttpsPostAndGetHTML(string targetURL, string refererUrl, CookieContainer cc, string param, string meghod, Encoding encoding, int timeOut)
        {
            HttpWebResponse response = null;
            Stream stream = null;
            try
            {
                
                // A null param makes GetBytes throw, which ends in the catch and a null result.
                byte[] btPostData = encoding.GetBytes(param);

                //校验服务器证书
                //专用于https协议的设置
                ServicePointManager.ServerCertificateValidationCallback = new RemoteCertificateValidationCallback(CheckValidationResult);
                // 设置Post数据。
                HttpWebRequest myReq = (HttpWebRequest)WebRequest.Create(targetURL);
                if (WebRequest.GetSystemWebProxy() != null)
                {
                    myReq.Proxy = WebRequest.GetSystemWebProxy();
                }
                HttpRequestCachePolicy cachePolicy = new HttpRequestCachePolicy(HttpRequestCacheLevel.NoCacheNoStore);
                myReq.CachePolicy = cachePolicy;
                myReq.Timeout = timeOut * 1000;
                myReq.KeepAlive = true;
                myReq.Method = meghod.ToUpper();
                bool isPostMode = false;
                if (myReq.Method.ToUpper() == "POST")
                {
                    isPostMode = true;
                }
                if (isPostMode)
                {
                    myReq.ContentType = "application/x-www-form-urlencoded";
                    myReq.ContentLength = btPostData.Length;
                }

                myReq.UserAgent = "Mozilla/4.0 (compatible; MSIE 7.0; Windows NT 5.1; SV1; .NET CLR 2.0.1124)";
                myReq.Referer = refererUrl;
                myReq.CookieContainer = cc;
                if (isPostMode)
                {
                    Stream newStream = myReq.GetRequestStream();
                    newStream.Write(btPostData, 0, btPostData.Length);
                    newStream.Close();
                }
                response = (HttpWebResponse)myReq.GetResponse();
                response.Cookies = cc.GetCookies(myReq.RequestUri);
                stream = response.GetResponseStream();
                StreamReader sr = new StreamReader(response.GetResponseStream(), encoding);
                return sr.ReadToEnd();
            }
            catch (Exception ex)
            {
                return null;
            }
            finally
            {
                //一定要释放资源，否则可能会引起后面的请求出错
                try
                {
                    if (response != null)
                    {
                        response.Close();
                    }
                    if (stream != null)
                    {
                        stream.Close();
                    }
                    System.GC.Collect();
                }
                catch
                {
                }
            }

        }  

        /// <summary>
        /// 发起请求。
        /// </summary>
        /// <param name="targetURL">请求地址</param>
        /// <param name="refererUrl">来路地址</param>
        /// <param name="cc">COOKIE容器</param>
        /// <param name="param">参数</param>
        /// <param name="meghod">请求方式Post|Get</param>
        /// <param name="encoding">编码格式</param>
        /// <param name="timeOut">超时时间（单位：秒）</param>
        /// <returns>返回源码</returns>
        public static string PostAndGetHTML(string targetURL, string refererUrl, CookieContainer cc, Hashtable param, string meghod, Encoding encoding, int timeOut)
        {
            // Delegates with KeepAlive true; this path has no retry.
            return PostAndGetHTML(targetURL, refererUrl, cc, param, meghod, encoding, timeOut, true);
        }

        /// <summary>
        /// Delegates to the overload with KeepAlive and Expect100Continue both true, so a failed
        /// first attempt is retried once after half a second.
        /// </summary>
        public static string PostAndGetHTML(string targetURL, string refererUrl, CookieContainer cc, string param, string meghod, Encoding encoding, int timeOut)
        {
            return PostAndGetHTML(targetURL, refererUrl, cc, param, meghod, encoding, timeOut, true, true);
        }

        /// <summary>
        /// Hashtable form of PostAndGetHTML with a caller-chosen KeepAlive. Besides
        /// ':replaceflag:', it also cuts numbered markers such as ':replaceflag3:'. An entry that
        /// cannot be turned into text is left out instead of failing the whole request.
        /// </summary>
        public static string PostAndGetHTML(string targetURL, string refererUrl, CookieContainer cc, Hashtable param, string meghod, Encoding encoding, int timeOut, bool KeepAlive)
        {
            HttpWebResponse response = null;
            Stream stream = null;
            try
            {
                string parastring = "";
                foreach (DictionaryEntry myDE in param)
                {
                    string key = myDE.Key.ToString();
                    try
                    {
                        // GetIndexOfByRegex returns where ':replaceflag' plus up to four digits
                        // and a closing ':' begins, or -1; for 'name:replaceflag12:' it gives 4,
                        // so the key becomes 'name'. The plain marker is tried first. A key that
                        // starts with ':replaceflag:' fails that '> 0' test, but the regex returns
                        // 0, so the key becomes empty and the pair is sent as '=value'.
                        int indexOfReplace = GetIndexOfByRegex(key);
                        if (key.IndexOf(":replaceflag:") > 0)
                        {
                            key = key.Substring(0, key.IndexOf(":replaceflag:"));
                        }
                        else if (indexOfReplace > -1)
                        {
                            key = key.Substring(0, indexOfReplace);
                        }
                        // A null Value makes ToString throw; the empty catch below then skips just
                        // that entry, so the pair is silently absent from the body.
                        parastring += key + "=" + myDE.Value.ToString() + "&";
                    }
                    catch
                    {
                    } 
                }
                if (parastring.Length > 0)
                {
                    parastring = parastring.Substring(0, parastring.Length - 1);
                }
                byte[] btPostData = encoding.GetBytes(parastring);

                // 设置Post数据。
                HttpWebRequest myReq = (HttpWebRequest)WebRequest.Create(targetURL);
                // No proxy is assigned in this overload, so the request keeps HttpWebRequest's
                // default proxy.
                HttpRequestCachePolicy cachePolicy = new HttpRequestCachePolicy(HttpRequestCacheLevel.NoCacheNoStore);
                myReq.CachePolicy = cachePolicy;
                myReq.Timeout = timeOut * 1000;
                // false sends 'Connection: close', so the server ends the connection after this
                // reply.
                myReq.KeepAlive = KeepAlive;
                myReq.Method = meghod.ToUpper();
                bool isPostMode = false;
                if (myReq.Method.ToUpper() == "POST")
                {
                    isPostMode = true;
                }
                if (isPostMode)
                {
                    myReq.ContentType = "application/x-www-form-urlencoded";
                    myReq.ContentLength = btPostData.Length;
                }
                          
                myReq.UserAgent = "Mozilla/4.0 (compatible; MSIE 7.0; Windows NT 5.1; SV1; .NET CLR 2.0.1124)";
                myReq.Referer = refererUrl;
                myReq.CookieContainer = cc;
                if (isPostMode)
                {
                    Stream newStream = myReq.GetRequestStream();
                    newStream.Write(btPostData, 0, btPostData.Length);
                    newStream.Close();
                }
                response = (HttpWebResponse)myReq.GetResponse();
                response.Cookies = cc.GetCookies(myReq.RequestUri);
                stream = response.GetResponseStream();
                StreamReader sr = new StreamReader(response.GetResponseStream(), encoding);
                return sr.ReadToEnd();
            }
            catch (Exception ex)
            {
                return null;
            }
            finally
            {
                //一定要释放资源，否则可能会引起后面的请求出错
                try
                {                   
                    if (response != null)
                    {
                        response.Close();
                    }
                    if (stream != null)
                    {
                        stream.Close();
                    }
                    System.GC.Collect();
                }
                catch
                {
                }
            }

        }


        /// <summary>
        /// Sends text as given, with a caller-set KeepAlive and 100-continue handling, and returns
        /// the reply text. It makes one retry: if the first attempt fails in any way, the request
        /// is rebuilt and sent again after 500 ms.
        /// </summary>
        public static string PostAndGetHTML(string targetURL, string refererUrl, CookieContainer cc, string param, string meghod, Encoding encoding, int timeOut, bool KeepAlive, bool Expect100Continue)
        {
            HttpWebResponse response = null;
            // Declared outside the loop so that the finally of each attempt can close what that
            // attempt obtained.
            Stream stream = null;
            //首次发生请求失败后尝试重新发起请求。
            bool retryFlag = false;
            // At most two passes: pass one sets retryFlag after a failure, and pass two breaks
            // out. A successful pass returns from inside the try, and the finally still runs
            // before the value is handed back.
            do
            {
                try
                {              
                    string parastring = param;
                    byte[] btPostData = encoding.GetBytes(parastring);

                    // 设置Post数据。
                    HttpWebRequest myReq = (HttpWebRequest)WebRequest.Create(targetURL);
                    if (WebRequest.GetSystemWebProxy() != null)
                    {
                        myReq.Proxy = WebRequest.GetSystemWebProxy();
                    }
                    HttpRequestCachePolicy cachePolicy = new HttpRequestCachePolicy(HttpRequestCacheLevel.NoCacheNoStore);
                    myReq.CachePolicy = cachePolicy;
                    myReq.Timeout = timeOut * 1000;
                    myReq.KeepAlive = KeepAlive;
                    myReq.Method = meghod.ToUpper();
                    // Expect100Continue lives on the ServicePoint, which requests to the same host
                    // share, so turning it off here also affects later requests to that host.
                    // Passing true leaves whatever setting the ServicePoint already has.
                    if (!Expect100Continue)
                    {
                        myReq.ServicePoint.Expect100Continue = false;
                    }

                    bool isPostMode = false;
                    if (myReq.Method.ToUpper() == "POST")
                    {
                        isPostMode = true;
                    }
                    if (isPostMode)
                    {
                        myReq.ContentType = "application/x-www-form-urlencoded";
                        myReq.ContentLength = btPostData.Length;
                    }
                    myReq.UserAgent = "Mozilla/4.0 (compatible; MSIE 7.0; Windows NT 5.1; SV1; .NET CLR 2.0.1124)";
                    myReq.Referer = refererUrl;
                    myReq.CookieContainer = cc;
                    if (isPostMode)
                    {
                        Stream newStream = myReq.GetRequestStream();
                        newStream.Write(btPostData, 0, btPostData.Length);
                        newStream.Close();
                    }
                    response = (HttpWebResponse)myReq.GetResponse();
                    response.Cookies = cc.GetCookies(myReq.RequestUri);
                    stream = response.GetResponseStream();
                    StreamReader sr = new StreamReader(response.GetResponseStream(), encoding);
                    return sr.ReadToEnd();
                }
                catch (Exception ex)
                {
                }
                finally
                {
                    //一定要释放资源，否则可能会引起后面的请求出错
                    try
                    {
                        if (response != null)
                        {
                            response.Close();
                        }
                        if (stream != null)
                        {
                            stream.Close();
                        }
                        System.GC.Collect();
                    }
                    catch
                    {
                    }
                }
                // Trace of two failures: pass one reaches here with retryFlag false, sets it,
                // waits 500 ms and loops. Pass two finds retryFlag true and breaks, so the method
                // returns null.
                if (retryFlag)
                {
                    break;
                }
                else
                {
                    retryFlag = true;
                    // The pause blocks the calling thread; when called from a UI thread, the form
                    // stops responding for half a second.
                    System.Threading.Thread.Sleep(500);
                    continue;
                }
            } while (true);
            // Reached only after both attempts have failed.
            return null;
        }

        /// <summary>
        /// 发起请求。
        /// </summary>
        /// <param name="targetURL"></param>
        /// <param name="refererUrl"></param>
        /// <param name="cc"></param>
        /// <param name="param"></param>
        /// <param name="timeOut"></param>
        /// <returns></returns>
        public static string PostAndGetHTMLCZ(string targetURL, string refererUrl, CookieContainer cc, string param, int timeOut)
        {
            // Posts a text body as UTF-8 with 'text/xml' and KeepAlive off, then decodes the reply
            // with Encoding.Default. No Timeout is set, so HttpWebRequest's default applies, and
            // no proxy is assigned. Returns null on any failure.
            HttpWebResponse response = null;
            Stream stream = null;
            try
            {                
                string parastring = param;            
                // The body is always UTF-8, whatever encoding the reply turns out to use.
                byte[] btPostData = System.Text.Encoding.UTF8.GetBytes(parastring);

                // 设置Post数据。
                HttpWebRequest myReq = (HttpWebRequest)WebRequest.Create(targetURL);

                // 变得更地道一些
                myReq.Headers.Add("UA-CPU", "x86");
                myReq.Headers.Add("Accept-Language", "zh-cn");
                myReq.Headers.Add("Pragma", "no-cache");

                myReq.UserAgent = "Mozilla/4.0 (compatible; MSIE 7.0; Windows NT 5.2; .NET CLR 1.1.4322; .NET CLR 2.0.50727; .NET CLR 3.0.04506.648; .NET CLR 3.5.21022; CIBA)";
                // With KeepAlive false, the connection closes after this reply, so each call opens
                // a new one.
                myReq.KeepAlive = false;
                myReq.Method = "POST";
                myReq.ContentType = "text/xml";
                //HttpService的InvokeWebService()参数必须为“text/xml”，否则不执行方法。
                myReq.ContentLength = btPostData.Length;
                myReq.Referer = refererUrl;
                myReq.CookieContainer = cc;

                Stream newStream = myReq.GetRequestStream();
                newStream.Write(btPostData, 0, btPostData.Length);
                newStream.Close();
                response = (HttpWebResponse)myReq.GetResponse();
                response.Cookies = cc.GetCookies(myReq.RequestUri);
                stream = response.GetResponseStream();
                // On .NET Framework, Encoding.Default is the machine's ANSI code page. How the
                // reply is decoded therefore depends on the system locale, while the request
                // itself was sent as UTF-8.
                StreamReader sr = new StreamReader(response.GetResponseStream(), System.Text.Encoding.Default);
                string returnStr = sr.ReadToEnd();
                // Closing the reader also closes the response stream it wraps, before the finally
                // runs.
                sr.Close();
                return returnStr;
            }
            catch (Exception ex)
            {
                return null;
            }
            finally
            {
                //一定要释放资源，否则可能会引起后面的请求出错
                try
                {
                    if (response != null)
                    {
                        response.Close();
                    }
                    if (stream != null)
                    {
                        stream.Close();
                    }
                    System.GC.Collect();
                }
                catch
                {
                }
            }
        }
        
        /// <summary>
        /// UTF8转GB2312编码
        /// </summary>
        /// <param name="reqStr"></param>
        /// <returns></returns>
        public static string UTF8ToGB2312Encoding(string reqStr)
        {
            // Returns the input after a round trip through GB2312. Text that GB2312 can hold comes
            // back unchanged, and characters it lacks come back as '?', because the conversion
            // uses the encodings' replacement fallback. Plain ASCII passes through untouched.
            string strRes = string.Empty;

            Encoding utf8 = Encoding.UTF8;
            Encoding gb2312 = Encoding.GetEncoding("gb2312");

            byte[] utfBytes = utf8.GetBytes(reqStr);
            // Encoding.Convert decodes the UTF-8 bytes and re-encodes them in GB2312; this is the
            // step where unmappable characters are replaced.
            byte[] gbBytes = Encoding.Convert(utf8, gb2312, utfBytes);

            char[] gb2312Chars = new char[gb2312.GetCharCount(gbBytes, 0, gbBytes.Length)]; //根据汉字个数准备字符缓冲区
            gb2312.GetChars(gbBytes, 0, gbBytes.Length, gb2312Chars, 0);
            strRes = new string(gb2312Chars);
            return strRes;
        }

 
        /// <summary>
        /// 发送/获取请求数据。
        /// </summary>
        /// <param name="targeturl">传入的URL地址</param>
        /// <param name="refererUrl">来路</param>
        /// <param name="cc">CookieContainer</param>
        /// <param name="param">传入URL的参数数</param>
        /// <param name="meghod">传入的类型</param>
        /// <param name="encoding">编码</param>
        /// <param name="timeOut">超时值</param>
        /// <param name="KeepAlive">长连接</param>
        /// <param name="Expect100Continue">100继续，有些设备不支持</param>
        /// <returns>获取到的结果数据</returns>
        public static string PostAndGetZipHTML(string targetURL, string refererUrl, CookieContainer cc, string param, string meghod, Encoding encoding, int timeOut, bool KeepAlive, bool Expect100Continue)
        {
            // Text request that accepts gzip and deflate replies, with caller-chosen KeepAlive and
            // 100-continue handling. Unlike the other helpers, its cache policy is Default, and it
            // sends extra UA-CPU and Accept-Language headers. Returns null on any failure.
            HttpWebResponse response = null;
            Stream stream = null;
            try
            {                
                string parastring = param;
                byte[] btPostData = encoding.GetBytes(parastring);

                // 设置Post数据。
                HttpWebRequest myReq = (HttpWebRequest)WebRequest.Create(targetURL);
                if (WebRequest.GetSystemWebProxy() != null)
                {
                    myReq.Proxy = WebRequest.GetSystemWebProxy();
                }
                // Default lets the framework's cache rules apply, so a cacheable reply may be
                // served locally instead of coming from the server.
                HttpRequestCachePolicy cachePolicy = new HttpRequestCachePolicy(HttpRequestCacheLevel.Default);
                myReq.CachePolicy = cachePolicy;
                myReq.Timeout = timeOut * 1000;
                myReq.KeepAlive = KeepAlive;
                myReq.Method = meghod.ToUpper();
                if (!Expect100Continue)
                {
                    // This is the same shared ServicePoint setting as in the retrying
                    // PostAndGetHTML overload.
                    myReq.ServicePoint.Expect100Continue = false;
                }
                bool ispostMethod = false;
                if (myReq.Method.ToUpper() == "POST")
                {
                    ispostMethod = true;
                }
                if (ispostMethod)
                {
                    myReq.ContentType = "application/x-www-form-urlencoded";
                    myReq.ContentLength = btPostData.Length;
                }

                //变得更地道一些
                myReq.Headers.Add("UA-CPU", "x86");
                myReq.Headers.Add("Accept-Language", "zh-cn");
                myReq.Headers.Add("Accept-Encoding", "gzip, deflate");
                // The reader below sees decompressed bytes, so encoding is applied to the
                // uncompressed text.
                myReq.AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate;
                myReq.UserAgent = "Mozilla/4.0 (compatible; MSIE 7.0; Windows NT 5.1; SV1; .NET CLR 2.0.1124)";
                myReq.Referer = refererUrl;
                
                myReq.CookieContainer = cc;
                if (ispostMethod)
                {
                    Stream newStream = myReq.GetRequestStream();
                    newStream.Write(btPostData, 0, btPostData.Length);
                    newStream.Close();
                }
                response = (HttpWebResponse)myReq.GetResponse();
                response.Cookies = cc.GetCookies(myReq.RequestUri);
                stream = response.GetResponseStream();
                StreamReader sr = new StreamReader(response.GetResponseStream(), encoding);
                return sr.ReadToEnd();
            }
            catch (Exception ex)
            {
                return null;
            }
            finally
            {
                //一定要释放资源，否则可能会引起后面的请求出错
                try
                {
                    if (response != null)
                    {
                        response.Close();
                    }
                    if (stream != null)
                    {
                        stream.Close();                        
                    }
                    System.GC.Collect();
                }
                catch
                {
                }
            }

        }

        public static string PostAndGetHTMLB5(string targetURL, string refererUrl, CookieContainer cc, Hashtable param, string meghod, Encoding encoding, int timeOut)
        {
            HttpWebResponse response = null;
            Stream stream = null;
            try
            {
                string parastring = "";
                foreach (DictionaryEntry myDE in param)
                {
                    string key = myDE.Key.ToString();
                    if (key.IndexOf(":replaceflag:") > 0)
                    {
                        key = key.Substring(0, key.IndexOf(":replaceflag:"));
                    }
                    parastring += key + "=" + myDE.Value.ToString() + "&";
                }
                if (parastring.Length > 0)
                {
                    parastring = parastring.Substring(0, parastring.Length - 1);
                }
                byte[] btPostData = encoding.GetBytes(parastring);

                // 设置Post数据。
                HttpWebRequest myReq = (HttpWebRequest)WebRequest.Create(targetURL);
                if (WebRequest.GetSystemWebProxy() != null)
                {
                    myReq.Proxy = WebRequest.GetSystemWebProxy();
                }
                HttpRequestCachePolicy cachePolicy = new HttpRequestCachePolicy(HttpRequestCacheLevel.NoCacheNoStore);
                myReq.CachePolicy = cachePolicy;
                myReq.Headers.Set("Pragma", "no-cache");
                myReq.Timeout = timeOut * 1000;
                myReq.KeepAlive = true;
                myReq.Method = meghod.ToUpper();
                myReq.ContentType = "application/x-www-form-urlencoded";
                myReq.ContentLength = btPostData.Length;
                myReq.UserAgent = "Mozilla/4.0 (compatible; MSIE 8.0; Windows NT 5.2; Trident/4.0; QQDownload 1.7; .NET CLR 1.1.4322; .NET CLR 2.0.50727; InfoPath.2; CIBA; .NET CLR 3.0.4506.2152; .NET CLR 3.5.30729)";
                myReq.Referer = refererUrl;
                myReq.CookieContainer = cc;
                myReq.Headers.Add("Accept-Language", "zh-cn");
                // Accept is a restricted header, so it is set through the property rather than
                // through Headers.Add.
                myReq.Accept = "*/*";
                if (meghod.ToUpper() != "GET")
                {
                    Stream newStream = myReq.GetRequestStream();
                    newStream.Write(btPostData, 0, btPostData.Length);
                    newStream.Close();
                }
                response = (HttpWebResponse)myReq.GetResponse();
                response.Cookies = cc.GetCookies(myReq.RequestUri);
                stream = response.GetResponseStream();
                StreamReader sr = new StreamReader(response.GetResponseStream(), encoding);
                return sr.ReadToEnd();
            }
            catch (Exception ex)
            {
                return null;
            }
            finally
            {
                //一定要释放资源，否则可能会引起后面的请求出错
                try
                {
                    if (response != null)
                    {
                        response.Close();
                    }
                    if (stream != null)
                    {
                        stream.Close();
                    }
                    System.GC.Collect();
                }
                catch
                {
                }
            }

        }


        /// <summary>
        /// 发送/获取请求数据。
        /// </summary>
        /// <param name="targeturl">传入的URL地址</param>
        /// <param name="refererUrl">来路</param>
        /// <param name="cc">CookieContainer</param>
        /// <param name="param">传入URL的参数数</param>
        /// <param name="meghod">传入的类型</param>
        /// <param name="encoding">编码</param>
        /// <param name="timeOut">超时值</param>
        /// <returns>获取到的结果数据</returns>
        public static string PostAndGetHTMLNA517(string targetURL, string refererUrl, CookieContainer cc, Hashtable param, string meghod, Encoding encoding, int timeOut,bool KeepAlive,string CallingMethod)
        {
            // Form request that also names a remote call in custom headers. RemoteInvoke is fixed,
            // CallingMethod carries the caller's value, and TargetType is chosen from
            // CallingMethod. An entry whose value cannot become text is left out. Returns the
            // reply text or null.
            HttpWebResponse response = null;
            Stream stream = null;
            try
            {
                string parastring = "";

                foreach (DictionaryEntry myDE in param)
                {
                    string key = myDE.Key.ToString();
                    try
                    {
                        if (key.IndexOf(":replaceflag:") > 0)
                        {
                            key = key.Substring(0, key.IndexOf(":replaceflag:"));
                        }
                        parastring += key + "=" + myDE.Value.ToString() + "&";
                    }
                    catch
                    {
                    }

                }            
                if (parastring.Length > 0)
                {
                    parastring = parastring.Substring(0, parastring.Length - 1);
                }
                byte[] btPostData = encoding.GetBytes(parastring);
                // 设置Post数据。
                HttpWebRequest myReq = (HttpWebRequest)WebRequest.Create(targetURL);
                if (WebRequest.GetSystemWebProxy() != null)
                {
                    myReq.Proxy = WebRequest.GetSystemWebProxy();
                }
                HttpRequestCachePolicy cachePolicy = new HttpRequestCachePolicy(HttpRequestCacheLevel.NoCacheNoStore);
                myReq.CachePolicy = cachePolicy;
                myReq.Timeout = timeOut * 1000;
                myReq.KeepAlive = KeepAlive;
                myReq.Headers.Add("RemoteInvoke", "MethodInvoke");
                myReq.Headers.Add("CallingMethod", CallingMethod);
                // The three listed names get the first TargetType value, and any other name gets
                // the second. Equals is ordinal and case-sensitive, so 'processticket517methodend'
                // takes the else branch. A null CallingMethod throws here at the latest, and the
                // method returns null.
                if (CallingMethod.Equals("SelfmotionCheck517MethodEnd") || CallingMethod.Equals("BindTicketTb517MethodEnd") || CallingMethod.Equals("ProcessTicket517MethodEnd"))
                {
                    myReq.Headers.Add("TargetType", "Better.B2BComptPrice.TicketProcessFacade");
                }
                else
                {
                    myReq.Headers.Add("TargetType", "Better.B2BComptPrice.PolicySelectFacade");
                }                
                myReq.Method = meghod.ToUpper();
                bool isPostMethod = false;
                if (myReq.Method.ToUpper() == "POST")
                {
                    isPostMethod = true;
                }
                if (isPostMethod)
                {
                    myReq.ContentType = "application/x-www-form-urlencoded";
                    myReq.ContentLength = btPostData.Length;
                }
                myReq.UserAgent = "Mozilla/4.0 (compatible; MSIE 7.0; Windows NT 5.1; SV1; .NET CLR 2.0.1124)";
                myReq.Referer = refererUrl;
                myReq.CookieContainer = cc;
                if (isPostMethod)
                {
                    Stream newStream = myReq.GetRequestStream();
                    newStream.Write(btPostData, 0, btPostData.Length);
                    newStream.Close();
                }
                response = (HttpWebResponse)myReq.GetResponse();
                response.Cookies = cc.GetCookies(myReq.RequestUri);
                stream = response.GetResponseStream();
                StreamReader sr = new StreamReader(response.GetResponseStream(), encoding);
                return sr.ReadToEnd();
            }
            catch (Exception ex)
            {
                return null;
            }
            finally
            {
                //一定要释放资源，否则可能会引起后面的请求出错
                try
                {
                    if (response != null)
                    {
                        response.Close();
                    }
                    if (stream != null)
                    {
                        stream.Close();
                    }
                    System.GC.Collect();
                }
                catch
                {
                }
            }

        }


        /// <summary>
        /// 发送/获取请求数据。
        /// </summary>
        /// <param name="targeturl">传入的URL地址</param>
        /// <param name="refererUrl">来路</param>
        /// <param name="cc">CookieContainer</param>
        /// <param name="param">传入URL的参数数</param>
        /// <param name="meghod">传入的类型</param>
        /// <param name="encoding">编码</param>
        /// <param name="timeOut">超时值</param>
        /// <returns>获取到的结果数据</returns>
        public static string PostAndGetHTMLNA517(string targetURL, string refererUrl, CookieContainer cc, string param, string meghod, Encoding encoding, int timeOut, bool KeepAlive, string CallingMethod)
        {
            // String-body version of PostAndGetHTMLNA517: param is sent exactly as given, with the
            // same RemoteInvoke, CallingMethod and TargetType headers and the same rule for
            // choosing TargetType.
            HttpWebResponse response = null;
            Stream stream = null;
            try
            {
                string parastring = param;
                byte[] btPostData = encoding.GetBytes(parastring);
                // 设置Post数据。
                HttpWebRequest myReq = (HttpWebRequest)WebRequest.Create(targetURL);
                if (WebRequest.GetSystemWebProxy() != null)
                {
                    myReq.Proxy = WebRequest.GetSystemWebProxy();
                }
                HttpRequestCachePolicy cachePolicy = new HttpRequestCachePolicy(HttpRequestCacheLevel.NoCacheNoStore);
                myReq.CachePolicy = cachePolicy;
                myReq.Timeout = timeOut * 1000;
                myReq.KeepAlive = KeepAlive;
                myReq.Headers.Add("RemoteInvoke", "MethodInvoke");
                myReq.Headers.Add("CallingMethod", CallingMethod);
                if (CallingMethod.Equals("SelfmotionCheck517MethodEnd") || CallingMethod.Equals("BindTicketTb517MethodEnd") || CallingMethod.Equals("ProcessTicket517MethodEnd"))
                {
                    myReq.Headers.Add("TargetType", "Better.B2BComptPrice.TicketProcessFacade");
                }
                else
                {
                    myReq.Headers.Add("TargetType", "Better.B2BComptPrice.PolicySelectFacade");
                }
                myReq.Method = meghod.ToUpper();
                bool isPostMethod = false;
                if (myReq.Method.ToUpper() == "POST")
                {
                    isPostMethod = true;
                }
                if (isPostMethod)
                {
                    myReq.ContentType = "application/x-www-form-urlencoded";
                    myReq.ContentLength = btPostData.Length;
                }
                myReq.UserAgent = "Mozilla/4.0 (compatible; MSIE 7.0; Windows NT 5.1; SV1; .NET CLR 2.0.1124)";
                myReq.Referer = refererUrl;
                myReq.CookieContainer = cc;
                if (isPostMethod)
                {
                    Stream newStream = myReq.GetRequestStream();
                    newStream.Write(btPostData, 0, btPostData.Length);
                    newStream.Close();
                }
                response = (HttpWebResponse)myReq.GetResponse();
                response.Cookies = cc.GetCookies(myReq.RequestUri);
                stream = response.GetResponseStream();
                StreamReader sr = new StreamReader(response.GetResponseStream(), encoding);
                return sr.ReadToEnd();
            }
            catch (Exception ex)
            {
                return null;
            }
            finally
            {
                //一定要释放资源，否则可能会引起后面的请求出错
                try
                {
                    if (response != null)
                    {
                        response.Close();
                    }
                    if (stream != null)
                    {
                        stream.Close();
                    }
                    System.GC.Collect();
                }
                catch
                {
                }
            }

        }
        
        /// <summary>
        /// 发送/获取请求数据,返回HttpWebResponse。
        /// </summary>
        /// <param name="targeturl">传入的URL地址</param>
        /// <param name="refererUrl">来路</param>
        /// <param name="cc">CookieContainer</param>
        /// <param name="param">传入URL的参数数</param>
        /// <param name="meghod">传入的类型</param>
        /// <param name="encoding">编码</param>
        /// <param name="timeOut">超时值</param>
        /// <returns>获取到的结果数据</returns>
        public static HttpWebResponse PostAndGetHttpWebResponse(string targetURL, string refererUrl, CookieContainer cc, Hashtable param, string meghod, Encoding encoding, int timeOut)
        {
            // Sends a form, reads the whole reply, and returns the HttpWebResponse itself for its
            // status, headers and Cookies. The body is read to its end before returning, so
            // callers should rely on those parts. The response is not closed here; the caller must
            // close it to free the connection.
            try
            {
                string parastring = "";
                foreach (DictionaryEntry myDE in param)
                {
                    string key = myDE.Key.ToString();
                    if (key.IndexOf(":replaceflag:") > 0)
                    {
                        key = key.Substring(0, key.IndexOf(":replaceflag:"));
                    }
                    parastring += key + "=" + myDE.Value.ToString() + "&";

                }
                if (parastring.Length > 0)
                {
                    parastring = parastring.Substring(0, parastring.Length - 1);
                }
                byte[] btPostData = encoding.GetBytes(parastring);

                // 设置Post数据。
                HttpWebRequest myReq = (HttpWebRequest)WebRequest.Create(targetURL);
                if (WebRequest.GetSystemWebProxy() != null)
                {
                    myReq.Proxy = WebRequest.GetSystemWebProxy();
                }
                HttpRequestCachePolicy cachePolicy = new HttpRequestCachePolicy(HttpRequestCacheLevel.NoCacheNoStore);
                myReq.CachePolicy = cachePolicy;
                myReq.Timeout = timeOut * 1000;
                myReq.KeepAlive = true;
                myReq.Method = meghod.ToUpper();
                myReq.ContentType = "application/x-www-form-urlencoded";
                myReq.ContentLength = btPostData.Length;
                myReq.UserAgent = "Mozilla/4.0 (compatible; MSIE 7.0; Windows NT 5.1; SV1; .NET CLR 2.0.1124)";
                myReq.Referer = refererUrl;
                myReq.CookieContainer = cc;


                // The body is written for every method, and ContentType is always the form type.
                Stream newStream = myReq.GetRequestStream();
                newStream.Write(btPostData, 0, btPostData.Length);
                newStream.Close();

                HttpWebResponse response = (HttpWebResponse)myReq.GetResponse();
                response.Cookies = cc.GetCookies(myReq.RequestUri);
                StreamReader sr = new StreamReader(response.GetResponseStream(), encoding);
                // Reading to the end makes the whole body arrive before the response object is
                // handed back; the text plays no part in the result.
                string aaa = sr.ReadToEnd();
                return response;
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// 发送[测试专用]
        /// </summary>
        /// <param name="targetURL"></param>
        /// <param name="refererUrl"></param>
        /// <param name="cc"></param>
        /// <param name="param"></param>
        /// <param name="meghod"></param>
        /// <param name="encoding"></param>
        /// <param name="timeOut"></param>
        /// <returns></returns>
        public static HttpWebResponse PostAndGetHttpWebResponseCZ(string targetURL, string refererUrl, CookieContainer cc, Hashtable param, string meghod, Encoding encoding, int timeOut)
        {
            // Variant of PostAndGetHttpWebResponse that uses the default proxy and writes a body
            // only for POST. The returned response is likewise read to the end and left open for
            // the caller to close.
            try
            {
                string parastring = "";
                foreach (DictionaryEntry myDE in param)
                {
                    string key = myDE.Key.ToString();
                    if (key.IndexOf(":replaceflag:") > 0)
                    {
                        key = key.Substring(0, key.IndexOf(":replaceflag:"));
                    }
                    parastring += key + "=" + myDE.Value.ToString() + "&";

                }
                if (parastring.Length > 0)
                {
                    parastring = parastring.Substring(0, parastring.Length - 1);
                }
                byte[] btPostData = encoding.GetBytes(parastring);

                // 设置Post数据。
                HttpWebRequest myReq = (HttpWebRequest)WebRequest.Create(targetURL);
                HttpRequestCachePolicy cachePolicy = new HttpRequestCachePolicy(HttpRequestCacheLevel.NoCacheNoStore);
                myReq.CachePolicy = cachePolicy;
                myReq.Timeout = timeOut * 1000;
                myReq.KeepAlive = true;
                myReq.Method = meghod.ToUpper();
                bool isPostMethod = false;
                if (myReq.Method.ToUpper() == "POST")
                {
                    isPostMethod = true;
                }
                if (isPostMethod)
                {
                    myReq.ContentType = "application/x-www-form-urlencoded";
                    myReq.ContentLength = btPostData.Length;
                }
                myReq.UserAgent = "Mozilla/4.0 (compatible; MSIE 7.0; Windows NT 5.1; SV1; .NET CLR 2.0.1124)";
                myReq.Referer = refererUrl;
                myReq.CookieContainer = cc;
                if (isPostMethod)
                {
                    Stream newStream = myReq.GetRequestStream();
                    newStream.Write(btPostData, 0, btPostData.Length);
                    newStream.Close();
                }
                HttpWebResponse response = (HttpWebResponse)myReq.GetResponse();
                response.Cookies = cc.GetCookies(myReq.RequestUri);
                StreamReader sr = new StreamReader(response.GetResponseStream(), encoding);
                string aaa = sr.ReadToEnd();
                return response;
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// 发送/获取请求数据,返回HttpWebResponse。
        /// </summary>
        /// <param name="targeturl">传入的URL地址</param>
        /// <param name="refererUrl">来路</param>
        /// <param name="cc">CookieContainer</param>
        /// <param name="param">传入URL的参数数</param>
        /// <param name="meghod">传入的类型</param>
        /// <param name="encoding">编码</param>
        /// <param name="timeOut">超时值</param>
        /// <returns>获取到的结果数据</returns>
        public static HttpWebResponse PostAndGetHttpWebResponsePN(string targetURL, string refererUrl, CookieContainer cc, Hashtable param, string meghod, Encoding encoding, int timeOut)
        {
            // Another variant of PostAndGetHttpWebResponse: always POST, with a different
            // User-Agent, no Referer and the default proxy. The caller owns the returned open
            // response.
            try
            {
                string parastring = "";
                foreach (DictionaryEntry myDE in param)
                {
                    string key = myDE.Key.ToString();
                    if (key.IndexOf(":replaceflag:") > 0)
                    {
                        key = key.Substring(0, key.IndexOf(":replaceflag:"));
                    }
                    parastring += key + "=" + myDE.Value.ToString() + "&";

                }
                if (parastring.Length > 0)
                {
                    parastring = parastring.Substring(0, parastring.Length - 1);
                }
                byte[] btPostData = encoding.GetBytes(parastring);

                // 设置Post数据。
                HttpWebRequest myReq = (HttpWebRequest)WebRequest.Create(targetURL);
                HttpRequestCachePolicy cachePolicy = new HttpRequestCachePolicy(HttpRequestCacheLevel.NoCacheNoStore);
                myReq.CachePolicy = cachePolicy;
                myReq.Timeout = timeOut * 1000;
                myReq.KeepAlive = true;
                // The method is fixed here, so the POST branches below always run.
                myReq.Method = "POST";
                bool isPostMethod = false;
                if (myReq.Method.ToUpper() == "POST")
                {
                    isPostMethod = true;
                }
                if (isPostMethod)
                {
                    myReq.ContentType = "application/x-www-form-urlencoded";
                    myReq.ContentLength = btPostData.Length;
                }
                myReq.UserAgent = "Mozilla/4.0 (compatible; MSIE 8.0; Windows NT 5.1; Trident/4.0; .NET CLR 3.0.4506.2152; .NET CLR 3.5.30729; InfoPath.2; .NET CLR 2.0.50727)";
                myReq.CookieContainer = cc;
                if (isPostMethod)
                {
                    Stream newStream = myReq.GetRequestStream();
                    newStream.Write(btPostData, 0, btPostData.Length);
                    newStream.Close();
                }
                HttpWebResponse response = (HttpWebResponse)myReq.GetResponse();
                response.Cookies = cc.GetCookies(myReq.RequestUri);
                StreamReader sr = new StreamReader(response.GetResponseStream(), encoding);
                string aaa = sr.ReadToEnd();
                return response;
            }
            catch (Exception ex)
            {
                return null;
            }
        }


        /// <summary>
        /// POST请求
        /// </summary>
        /// <param name="targeturl">传入的URL地址</param>
        /// <param name="refererUrl">来路</param>
        /// <param name="cc">CookieContainer</param>
        /// <param name="param">传入URL的参数数</param>
        /// <param name="meghod">传入的类型</param>
        /// <param name="encoding">编码</param>
        /// <param name="timeOut">超时值</param>
        /// <returns></returns>              
        public static string PostAndGetLocationUrl(string targetURL, string refererUrl, CookieContainer cc, Hashtable param, string meghod, Encoding encoding, int timeOut)
        {
            // Sends a form and returns the address the request finally reached, after any
            // redirects HttpWebRequest followed, or null on failure.
            try
            {
                string parastring = "";
                foreach (DictionaryEntry myDE in param)
                {
                    string key = myDE.Key.ToString();
                    if (key.IndexOf(":replaceflag:") > 0)
                    {
                        key = key.Substring(0, key.IndexOf(":replaceflag:"));
                    }
                    parastring += key + "=" + myDE.Value.ToString() + "&";

                }
                if (parastring.Length > 0)
                {
                    parastring = parastring.Substring(0, parastring.Length - 1);
                }
                byte[] btPostData = encoding.GetBytes(parastring);

                // 设置Post数据。
                HttpWebRequest myReq = (HttpWebRequest)WebRequest.Create(targetURL);
                if (WebRequest.GetSystemWebProxy() != null)
                {
                    myReq.Proxy = WebRequest.GetSystemWebProxy();
                }
                HttpRequestCachePolicy cachePolicy = new HttpRequestCachePolicy(HttpRequestCacheLevel.NoCacheNoStore);
                myReq.CachePolicy = cachePolicy;
                myReq.Timeout = timeOut * 1000;
                myReq.KeepAlive = true;
                myReq.Method = meghod.ToUpper();
                bool isPostMethod = false;
                // Method was upper-cased on the previous line, so this exact comparison still
                // accepts 'post'.
                if (myReq.Method == "POST")
                {
                    isPostMethod = true;
                }
                if (isPostMethod)
                {
                    myReq.ContentType = "application/x-www-form-urlencoded";
                    myReq.ContentLength = btPostData.Length;
                }
                myReq.UserAgent = "Mozilla/4.0 (compatible; MSIE 7.0; Windows NT 5.1; SV1; .NET CLR 2.0.1124)";
                myReq.Referer = refererUrl;
                myReq.CookieContainer = cc;
                if (isPostMethod)
                {
                    Stream newStream = myReq.GetRequestStream();
                    newStream.Write(btPostData, 0, btPostData.Length);
                    newStream.Close();
                }
                HttpWebResponse response = (HttpWebResponse)myReq.GetResponse();
                response.Cookies = cc.GetCookies(myReq.RequestUri);
                // The body is read to its end so the exchange completes; the text plays no part in
                // the result.
                string aaa = new StreamReader(response.GetResponseStream(), encoding).ReadToEnd();
                // Address is updated when redirects are followed automatically: a request to /a
                // that is redirected to /b returns the absolute address ending in /b. The response
                // is not closed here.
                return myReq.Address.AbsoluteUri;
            }
            catch (Exception ex)
            {
                return null;
            }

        }


        public static string SendRequest(string url, string para, string coding)
        {
            return SendRequest(url, para, "GET", coding);
        }


        public static string SendRequest(string url, string para, string coding, bool byline)
        {
            return null;
        }


        public static string SendRequest(string url, string para, string method, string coding)
        {
            return null;
        }

        /// <summary>
        /// 设置http请求头中的元素
        /// </summary>
        /// <param name="header">WebHeaderCollection</param>
        /// <param name="name">元素名称</param>
        /// <param name="value">元素值</param>
        public static void SetHeaderValue(WebHeaderCollection header, string name, string value)
        {
            // Sets a header through the non-public InnerCollection of WebHeaderCollection, which
            // skips the check that makes Headers reject restricted names such as Connection. If
            // the runtime has no such property, the call changes nothing.
            var property = typeof(WebHeaderCollection).GetProperty("InnerCollection",
                            BindingFlags.Instance | BindingFlags.NonPublic);
            if (property != null)
            {
                var collection = property.GetValue(header, null) as NameValueCollection;
                collection[name] = value;
            }

        }

        #region 编码转换

        /// <summary>
        /// 编码转换
        /// </summary>
        /// <param name="srcEncodingString">转换前的编码</param>
        /// <param name="destEncodingString">转换后的编码</param>
        /// <param name="source">要转换的</param>
        /// <returns></returns>
        public static string EncodeConvert(string src, string dst, string str)
        {
            // Encodes str with src, converts the bytes to dst and decodes them with dst. The
            // result is the same text, except that whatever either code page cannot hold becomes
            // '?'. An unknown encoding name or any other error gives an empty string.
            try
            {
                Encoding srcEncoding = Encoding.GetEncoding(src);
                Encoding dstEncoding = Encoding.GetEncoding(dst);

                byte[] srcBytes = srcEncoding.GetBytes(str);

                byte[] dstBytes = Encoding.Convert(srcEncoding, dstEncoding, srcBytes);

                string result = dstEncoding.GetString(dstBytes);
                return result;

            }
            catch (Exception ex)
            {
                return "";
            }
        }
        /// <summary>
        /// 编码转换2
        /// </summary>
        /// <param name="srcEncoding"></param>
        /// <param name="dstEncoding"></param>
        /// <param name="str"></param>
        /// <returns></returns>
        public static string EncodeConvert(Encoding src, Encoding dst, string str)
        {
            // The same conversion for Encoding objects; a null argument or any other error yields
            // an empty string.
            try
            {              
                byte[] srcBytes = src.GetBytes(str);

                byte[] dstBytes = Encoding.Convert(src, dst, srcBytes);

                string result = dst.GetString(dstBytes);
                return result;

            }
            catch (Exception ex)
            {
                return "";
            }
        }
        #endregion

        #region 3DES DF加解密
        /// <summary>    
        /// 3DES解密    
        /// </summary>    
        /// <param name="strString">要解密的字符串</param>    
        /// <param name="strKey">密钥</param>    
        public static string Decrypt3DES(string strString, string strKey)
        {
            // Reverses Encrypt3DES: it decodes Base64, decrypts with TripleDES in ECB mode using
            // the MD5 hash of the ASCII key, and reads the plain bytes as ASCII. Unlike the
            // encryptor, it does not hide errors: bad Base64, a wrong key or broken padding
            // surface as an Exception whose inner exception is the original.
            TripleDESCryptoServiceProvider provider = new TripleDESCryptoServiceProvider();
            // MD5 yields 16 bytes, which TripleDES takes as a two-key key. Any key text works, and
            // the same text must be used on both sides.
            provider.Key = new MD5CryptoServiceProvider().ComputeHash(Encoding.ASCII.GetBytes(strKey));
            // ECB handles each 8-byte block on its own, so no IV is needed.
            provider.Mode = CipherMode.ECB;
            ICryptoTransform transform = provider.CreateDecryptor();

            string strResult = "";
            try
            {
                byte[] inputBuffer = Convert.FromBase64String(strString);
                // TransformFinalBlock strips the padding; bytes above 127 come out of the ASCII
                // decoder as '?'.
                strResult = Encoding.ASCII.GetString(transform.TransformFinalBlock(inputBuffer, 0, inputBuffer.Length));
            }
            catch (Exception ex)
            {
                throw new Exception("无效的密钥或源字符串不是有效的BASE64格式。", ex);
            }

            return strResult;
        }
        /// <summary>    
        /// 3DES加密    
        /// </summary>    
        /// <param name="strString">要加密的字符串</param>    
        /// <param name="strKey">密钥</param>    
        public static string Encrypt3DES(string strString, string strKey)
        {
            // Encrypts the ASCII bytes of strString with the same key derivation and ECB mode as
            // Decrypt3DES and returns Base64, or an empty string on any error. With the default
            // PKCS7 padding, 'abc' (3 bytes) becomes one 8-byte block and therefore 12 Base64
            // characters.
            try
            {
                TripleDESCryptoServiceProvider provider = new TripleDESCryptoServiceProvider();

                provider.Key = new MD5CryptoServiceProvider().ComputeHash(Encoding.ASCII.GetBytes(strKey));
                provider.Mode = CipherMode.ECB;

                ICryptoTransform transform = provider.CreateEncryptor();

                // ASCII turns every non-ASCII character into '?', so such characters do not
                // survive a round trip.
                byte[] buffer = Encoding.ASCII.GetBytes(strString);

                return Convert.ToBase64String(transform.TransformFinalBlock(buffer, 0, buffer.Length));
            }
            catch (Exception ex)
            {               
                return "";
            }

        }
        #endregion

        #region 冒泡算法
        /// <summary>
        /// 冒泡排序
        /// </summary>
        /// <param name="r"></param>
        /// <returns></returns>
        public static string[] BubbleSort(string[] r)
        {
            // Sorts the array in place by ordinal comparison and returns the same array. Each pass
            // walks from the end toward i, carrying the smallest remaining string down to position
            // i, and a pass with no swap ends the sort early. Trace for {"b","a","c"}: pass 0
            // compares c/a (kept), then a/b (swapped), giving {"a","b","c"}; pass 1 swaps nothing
            // and returns.
            for (int i = 0; i < r.Length; i++)//要遍历的次数
            {
                bool flag = false;//发生交换？
                for (int j = r.Length - 2; j >= i; j--)//水中气泡上浮
                {
                    // CompareOrdinal compares UTF-16 code units, so 'Z' sorts before 'a', and a
                    // null entry sorts before any string.
                    if (String.CompareOrdinal(r[j + 1], r[j]) < 0)//从小到大排序
                    {
                        string temp = r[j + 1];
                        r[j + 1] = r[j];
                        r[j] = temp;
                        flag = true;
                    }
                }
                if (!flag) return r;//次轮遍历，没有调整过，说明“水中没有气泡”，即已经排好序了，所以不需要再执行下一次的遍历；另外，这种情况是顺序—最佳情况：直接返回
            }
            return r;
        }
        #endregion
        /// <summary>
        /// 将入参的hashtable，获取传给ordercenterservice的url格式
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public static string GetFormParaStr(Hashtable param)
        {
            // Does the same flattening as the request helpers, built with a StringBuilder. {a=1,
            // b=2} gives 'a=1&b=2' in enumeration order, and an empty table gives an empty string.
            // Any exception, such as one from a null value, makes the whole result an empty
            // string.
            StringBuilder parastring;
            try
            {
                parastring = new StringBuilder();
                foreach (DictionaryEntry myDE in param)
                {
                    string key = myDE.Key.ToString();
                    if (key.IndexOf(":replaceflag:") > 0)
                    {
                        key = key.Substring(0, key.IndexOf(":replaceflag:"));
                    }
                    parastring.Append(key).Append("=").Append(myDE.Value.ToString()).Append("&");
                }
                if (parastring.Length > 0)
                {
                    parastring.Remove(parastring.Length - 1, 1);
                }
            }
            catch { return ""; }
            return parastring.ToString();

        }

        /// <summary>
        /// 获取URL参数列表（以&分隔）并进行校验，将参数按字母升排序，后拼接Md5验签值返回
        /// </summary>
        /// <param name="RequestURL">传入需要的URL</param>
        /// <returns></returns>
        public static string GetHmac(string RequestURL)
        {
            // Builds a signature over a URL's query. The text after the first '?', with every '?'
            // removed, is split on '&' and sorted ordinally; pairs with an empty value are dropped
            // and the rest are joined with '&'. A fixed key string is appended, and the lower-case
            // MD5 hex of the UTF-8 bytes is returned. For a query of 'c=3&a=1&b=', the hashed text
            // starts with 'a=1&c=3'.
            string temp = RequestURL;
            // A URL with no '?' makes IndexOf return -1 and Substring throw; the exception is not
            // caught here.
            string[] sArray = BubbleSort(temp.Substring(temp.IndexOf('?', 0)).Replace("?", "").Split(new[] { '&' }));
            char[] chSplit = new char[] { '=' };
            StringBuilder sbReturn = new StringBuilder();
            for (int i = 0; i < sArray.Length; i++)
            {
                // Splitting on '=' makes element 1 the text between the first and second '='. A
                // pair without '=' has no element 1 and throws IndexOutOfRangeException.
                if (sArray[i].Split(chSplit)[1] != "")
                {
                    if (i == sArray.Length - 1)
                    {
                        sbReturn.Append(sArray[i]);
                    }
                    else
                    {
                        sbReturn.Append(sArray[i] + "&");
                    }
                }
            }
            // The fixed key string follows the last kept pair directly, with no separator, before
            // hashing.
            sbReturn.Append("SIGN_KEY_PLACEHOLDER");
            return GetMD5(sbReturn.ToString(), "utf-8");
        }
        /// <summary>
        /// Hashes the text encoded with the named charset and returns 32 lower-case hex digits.
        /// PadLeft keeps two digits per byte: 0x0A prints as 'a' and is padded to '0a'. An unknown
        /// charset name throws.
        /// </summary>
        public static string GetMD5(string s, string _input_charset)

        {
            byte[] result = new MD5CryptoServiceProvider().ComputeHash(System.Text.Encoding.GetEncoding(_input_charset).GetBytes(s));
            StringBuilder builder = new StringBuilder(32);

            for (int i = 0; i < result.Length; i++)
            {
                builder.Append(result[i].ToString("x").PadLeft(2, '0'));
            }
            return builder.ToString();
        }
        /// <summary>
        /// 通过URL获取页面的内容
        /// </summary>
        /// <param name="strUrl">需获取内容的URL</param>
        /// <param name="timeout"></param>
        /// <returns></returns>
        public static string GetPageGB2312ByReadLine(string strUrl, int timeout)
        {
            // Fetches a URL, decodes it as GB2312 and returns the text, or null if the request
            // fails.
            String temp = "";
            WebResponse wp = null;
            Stream stream = null;
            StreamReader sr = null;
            try
            {
                // WebRequest.Create picks the request type from the URL scheme; no method is set,
                // so the request is a GET with the default proxy.
                WebRequest wReq = WebRequest.Create(strUrl);
                wReq.ContentType = "application/x-www-form-urlencoded";
                wReq.Timeout = timeout * 1000;
                wp = wReq.GetResponse();
                stream = wp.GetResponseStream();
                // The reply is always read as GB2312, whatever charset the server declares.
                sr = new StreamReader(stream, System.Text.Encoding.GetEncoding("GB2312"));
                String line = "";
                try
                {
                    // ReadLine treats CR, LF and CR LF as line ends and drops them.
                    while ((line = sr.ReadLine()) != null)
                    {
                        // Each line gets a trailing CR, the last one included: a body of a, CR LF,
                        // b comes back as a, CR, b, CR.
                        temp = temp + line + "\r";
                    }
                }
                catch (Exception ex)
                {
                }
                // If reading fails part way, the inner catch keeps what was read so far, and that
                // partial text is returned.
                return temp;
            }
            catch (Exception ex)
            {
                // 请求失败返回null，不把异常文字当作页面内容
                temp = null;
            }
            finally
            {
                // The reader, stream and response are closed in that order, whether the call
                // succeeded or not.
                if (sr != null)
                {
                    sr.Close();
                }
                if (stream != null)
                {
                    stream.Close();
                }
                if (wp != null)
                {
                    wp.Close();
                }
            }
            return temp;
        }

        /// <summary>
        /// Maps a ratio to a label in steps of five. From 0.125 up, it rounds to the nearest 0.05
        /// with halves going up: 0.68 gives '70', 0.675 gives '70' and 0.65 gives '65'. Anything
        /// from 0 up to 0.125 gives '10', 0.975 up to 1.125 gives '100', and negative values or
        /// values of 1.125 and above give an empty string.
        /// </summary>
        public static string GetZheKou(decimal zk1)
        {
            double zk = Convert.ToDouble(zk1);
            string strZhekou = "";
            if (zk >= 0 && zk < 0.125)
            {
                return "10";
            }
            else if (zk >= 0.125 && zk < 0.175)
            {
                return "15";
            }
            else if (zk >= 0.175 && zk < 0.225)
            {
                return "20";
            }
            else if (zk >= 0.225 && zk < 0.275)
            {
                return "25";
            }
            else if (zk >= 0.275 && zk < 0.325)
            {
                return "30";
            }
            else if (zk >= 0.325 && zk < 0.375)
            {
                return "35";
            }
            else if (zk >= 0.375 && zk < 0.425)
            {
                return "40";
            }
            else if (zk >= 0.425 && zk < 0.475)
            {
                return "45";
            }
            else if (zk >= 0.475 && zk < 0.525)
            {
                return "50";
            }
            else if (zk >= 0.525 && zk < 0.575)
            {
                return "55";
            }
            else if (zk >= 0.575 && zk < 0.625)
            {
                return "60";
            }
            else if (zk >= 0.625 && zk < 0.675)
            {
                return "65";
            }
            else if (zk >= 0.675 && zk < 0.725)
            {
                return "70";
            }
            else if (zk >= 0.725 && zk < 0.775)
            {
                return "75";
            }
            else if (zk >= 0.775 && zk < 0.825)
            {
                return "80";
            }
            else if (zk >= 0.825 && zk < 0.875)
            {
                return "85";
            }
            else if (zk >= 0.875 && zk < 0.925)
            {
                return "90";
            }
            else if (zk >= 0.925 && zk < 0.975)
            {
                return "95";
            }
            else if (zk >= 0.975 && zk < 1.125)
            {
                return strZhekou = "100";
            }
            else 
            {
                return strZhekou;
            }
        }

        //---转换xml
        /// <summary>
        /// 将哈希表转换成xml
        /// </summary>
        /// <param name="hash"></param>
        /// <returns></returns>
        public static string HashtableToXml(Hashtable hash)
        {
            // Wraps each entry as <key>value</key>, in enumeration order and with no root element.
            // Values are XML-escaped while keys are written as they are, and a null value throws
            // NullReferenceException out of the method. {name: a<b} gives '<name>a&lt;b</name>';
            // an empty table gives an empty string.
            StringBuilder sb = new StringBuilder();

            foreach (DictionaryEntry item in hash)
            {
                StringBuilder item_value = new StringBuilder(item.Value.ToString());
                // '&' is replaced first; doing it later would turn the '&' of '&lt;' and the other
                // entities into '&amp;' again.
                item_value.Replace("&", "&amp;");
                item_value.Replace("<", "&lt;");
                item_value.Replace(">", "&gt;");
                item_value.Replace("'", "&apos;");
                item_value.Replace("\"", "&quot;");
                sb.AppendFormat("<{0}>{1}</{0}>", item.Key.ToString(), item_value.ToString());
            }

            return sb.ToString();
        }
        /// <summary>
        /// 验证https请求的证书
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="certificate"></param>
        /// <param name="chain"></param>
        /// <param name="errors"></param>
        /// <returns></returns>
        public static bool CheckValidationResult(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors errors)
        {
            // Accepts a certificate only when SslPolicyErrors is None. An untrusted chain, a name
            // mismatch or a missing certificate makes the HTTPS handshake fail, and the calling
            // helper then returns null.
            return errors == SslPolicyErrors.None; //有关服务器证书验证说明请参阅MSDN
        }

        #region 910哈哈
        /// <summary>  
        /// Posts or Gets the specified Target URL.  
        /// </summary>  
        /// <param name="targetURL">The target URL.</param>  
        /// <param name="refererUrl">The referer URL.</param>  
        /// <param name="cc">CookieContainer.</param>  
        /// <param name="param">The post information,like:abc=test&amp;who=me.</param>  
        /// <param name="meghod">The meghod,Post|Get.</param>  
        /// <param name="encoding">Encoding of the request.</param>  
        /// <param name="timeOut">timeOut of the request.</param>  
        /// <returns>  
        /// The html source of the target URL if success; otherwise,null.  
        /// </returns>  
        public static string PostAndGetNewHTML(string targetURL, string refererUrl, CookieContainer cc,
          string param, string meghod, Encoding encoding, int timeOut, bool KeepAlive, bool Expect100Continue)
        {
            // Text request sent with a broad Accept list, gzip and deflate, Accept-Language, a
            // Keep-Alive Connection header and Cache-Control no-cache. It uses the default proxy
            // and cache policy and returns the reply text or null.
            HttpWebResponse response = null;
            Stream stream = null;
            try
            {
                string parastring = param;
                byte[] btPostData = encoding.GetBytes(parastring);

                // Setting parameter to post.  
                HttpWebRequest myReq = (HttpWebRequest)WebRequest.Create(targetURL);
                myReq.KeepAlive = true;
                myReq.Timeout = timeOut * 1000;
                myReq.Method = meghod.ToUpper();
                bool isPostMethod = false;
                if (myReq.Method.ToUpper() == "POST")
                {
                    isPostMethod = true;
                }
                if (isPostMethod)
                {
                    myReq.ContentType = "application/x-www-form-urlencoded";
                    myReq.ContentLength = btPostData.Length;
                }

                myReq.Accept = "image/gif, image/x-xbitmap, image/jpeg, image/pjpeg, application/vnd.ms-excel, application/vnd.ms-powerpoint, application/msword, application/x-ms-application, application/x-ms-xbap, application/vnd.ms-xpsdocument, application/xaml+xml, */*";
                // The indexer sets Accept-Encoding, and AutomaticDecompression inflates the reply,
                // so the reader below decodes plain text.
                myReq.Headers[HttpRequestHeader.AcceptEncoding] = "gzip, deflate";
                myReq.AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate;
                myReq.Headers[HttpRequestHeader.AcceptLanguage] = "zh-cn";
                myReq.UserAgent = "Mozilla/4.0 (compatible; MSIE 7.0; Windows NT 5.1; SV1; .NET CLR 2.0.1124)";
                // Connection cannot be set through the Headers indexer, so SetHeaderValue writes
                // it through the inner collection.
                SetHeaderValue(myReq.Headers, "Connection", "Keep-Alive");
                myReq.Headers[HttpRequestHeader.CacheControl] = "no-cache";
                myReq.Referer = refererUrl;
                myReq.CookieContainer = cc;
                if (isPostMethod)
                {
                    Stream newStream = myReq.GetRequestStream();
                    newStream.Write(btPostData, 0, btPostData.Length);
                    newStream.Close();
                }

                response = (HttpWebResponse)myReq.GetResponse();
                response.Cookies = cc.GetCookies(myReq.RequestUri);
                stream = response.GetResponseStream();
                StreamReader sr = new StreamReader(response.GetResponseStream(), encoding);
                return sr.ReadToEnd();
            }
            catch (Exception ex)
            {
                return null;
            }
            finally
            {
                //一定要释放资源，否则可能会引起后面的请求出错
                try
                {
                    if (response != null)
                    {
                        response.Close();
                    }
                    if (stream != null)
                    {
                        stream.Close();
                    }
                    System.GC.Collect();
                }
                catch
                {
                }
            }

        }
        #endregion

        /// <summary>
        /// 使用正则表达式匹配获取分割的对应Index:replaceflag***:
        /// </summary>
        /// <param name="Source">要解析的字符串</param>
        /// <returns></returns>
        public static int GetIndexOfByRegex(string Source)
        {
            // Finds ':replaceflag', up to four digits and ':' anywhere in Source, ignoring case,
            // and returns where the matched text first occurs, or -1. 'city:replaceflag7:' gives 4
            // and 'x:REPLACEFLAG:' gives 1. ':replaceflag12345:' gives -1, because five digits do
            // not fit. A null Source makes Match throw; the exception is caught, so the result is
            // -1.
            string s1 = Source;
            try
            {
                string pattern = @":replaceflag[0-9]{0,4}:";
                Regex reg = new Regex(pattern, RegexOptions.IgnoreCase);
                Match myMatch = reg.Match(Source);
                if (myMatch.Success)
                {
                    return Source.IndexOf(myMatch.Value);
                }
            }
            catch (Exception ex)
            {
                string s = ex.Message + ex.StackTrace;
            }
            return -1;
        }
    }
}
