/*
 * Logs in to the cnblogs passport with a form post, then pages through the account's bookmark list
 * and scrapes the title, link and hot count of each entry with regular expressions. Every request
 * uses OtherParametersModel.CookieContainerMy, so the login cookie carries into the page fetches.
 * The button runs GetContent on a thread-pool thread through a delegate's BeginInvoke, and
 * callBack collects the count with EndInvoke. Results go to the info log as text, and only the
 * count is returned.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Remoting.Messaging;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using System.Windows.Forms;
using bxyztSkin.CControls;
using bxyztSkin.CForm;
using Comm;
using Entity;

namespace SimpleDBToolVersionUp
{
    public partial class FrmDownCnblog : EnterForm
    {
        public FrmDownCnblog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns the number of entries found across all pages. A network or parse exception
        /// propagates out, and on the button path it surfaces from EndInvoke in callBack.
        /// </summary>
        public int GetContent()
        {
            string html = string.Empty;
            //登录cnblogs
            string postData = "http://passport.cnblogs.com/login.aspx?__EVENTTARGET=&__EVENTARGUMENT=&__VIEWSTATE=%2FwEPDwULLTE1MzYzODg2NzZkGAEFHl9fQ29udHJvbHNSZXF1aXJlUG9zdEJhY2tLZXlfXxYBBQtjaGtSZW1lbWJlcm1QYDyKKI9af4b67Mzq2xFaL9Bt&__EVENTVALIDATION=%2FwEWBQLWwpqPDQLyj%2FOQAgK3jsrkBALR55GJDgKC3IeGDE1m7t2mGlasoP1Hd9hLaFoI2G05&tbUserName="
                + HttpUtility.UrlEncode("demo_user") + "&tbPassword=" + HttpUtility.UrlEncode("YOUR_PASSWORD") + "&btnLogin=" + HttpUtility.UrlEncode("登 录") + "&txtReturnUrl=" + HttpUtility.UrlEncode("http://home.cnblogs.com/wz/");
            // What this request leaves behind in the shared cookie container is what later
            // requests rely on, since html is replaced by the first page fetch.
            html = HttpUtils.PostAndGetHTML(postData, "http://home.cnblogs.com/wz/", OtherParametersModel.CookieContainerMy,
                                            new Hashtable(), "GET", OtherParametersModel.UTF, OtherParametersModel.Timeout);
            List<CNBlogs> listAll = new List<CNBlogs>();
            // index is the next page to fetch, and pageCount is the number of the last page that
            // showed a Next link. With three pages: page 1 sets pageCount to 1 and page 2 sets it
            // to 2. Page 3 has no Next link, so pageCount stays 2, index becomes 4, and 4 - 2 = 2
            // ends the loop.
            int index = 1;
            int pageCount = 0;
            while (true)
            {
                if ((index - pageCount) <= 1)
                {
                    List<CNBlogs> listPage = new List<CNBlogs>();
                    html = HttpUtils.PostAndGetHTML("http://home.cnblogs.com/wz/my/" + index + ".html", "http://home.cnblogs.com/wz/",
                                          OtherParametersModel.CookieContainerMy, new Hashtable(), "GET", OtherParametersModel.UTF,
                                          OtherParametersModel.Timeout);
                    // The patterns below use (.*?), which does not cross line breaks, so line
                    // breaks (CRLF or bare LF), runs of spaces and tabs are stripped first.
                    html = html
                        .Replace("\r\n", string.Empty)
                        .Replace("\n", string.Empty)
                        .Replace("  ", string.Empty)
                        .Replace("   ", string.Empty)
                        .Replace("\t", string.Empty);
                    Regex regPager = new Regex("<div[\\s\\S]class=\"pager\">(.*?)</div>");
                    Match matchPager = regPager.Match(html);
                    if (matchPager.Success)
                    {
                        if (matchPager.Groups[1].Value.IndexOf("Next") > -1)
                        {
                            Regex regCurrentPage = new Regex("<span[\\s\\S]class=\"current\">(.*?)</span>");
                            Match matchCurrentPage = regCurrentPage.Match(matchPager.Groups[1].Value);
                            // Throws if the current-page span is missing or is not a number, which
                            // aborts the whole scrape.
                            pageCount = Convert.ToInt32(matchCurrentPage.Groups[1].Value);
                        }
                    }
                    // The list is taken from the wz_list div up to the pager div, so a page
                    // without a pager yields no entries.
                    Regex regContain = new Regex("<div[\\s\\S]id=\"wz_list\">(.*?)<div[\\s\\S]class=\"pager\">");
                    Match matchContain = regContain.Match(html);
                    if (matchContain.Success)
                    {
                        string content = matchContain.Groups[1].Value;
                        // Each entry runs from a wz_block div to the nearest following 人收藏. The
                        // match is lazy, so neighbouring blocks don't merge.
                        Regex regContent = new Regex("<div[\\s\\S]class=\"wz_block\">(.*?)人收藏");
                        MatchCollection collectionContent = regContent.Matches(content);
                        foreach (Match matchDetail in collectionContent)
                        {
                            CNBlogs model = new CNBlogs();
                            string htmlDetail = matchDetail.Groups[1].Value;
                            Regex regContainUrl = new Regex("<a[\\s\\S]rel=\"nofollow\"(.*?)</a>");
                            MatchCollection collectionDetail = regContainUrl.Matches(htmlDetail);
                            // Only the first nofollow link is used. Its group looks like `
                            // href="u" target="_blank">T`, so the href pattern yields u once the
                            // quotes are removed, and the piece after the first '>' is the title.
                            foreach (Match matchTitleUrl in collectionDetail)
                            {
                                string titleUrl = matchTitleUrl.Groups[1].Value;
                                Regex regUrl = new Regex("href=(.*?) target=\"_blank\">");
                                Match matchUrl = regUrl.Match(titleUrl);
                                model.URL = matchUrl.Groups[1].Value.Replace("\"",string.Empty);
                                model.Title = titleUrl.Split('>')[1];
                                break;
                            }
                            Regex regHotCount = new Regex("<span[\\s\\S]class=\"wz_item_count\">(.*?)</span>");
                            Match matchHotCount = regHotCount.Match(htmlDetail);
                            // A block with no wz_item_count span gives an empty group, and the
                            // conversion throws.
                            model.HotCount = Convert.ToInt32(matchHotCount.Groups[1].Value);
                            listPage.Add(model);

                        }
                    }
                    index++;
                    listAll.AddRange(listPage);
                }
                else
                {
                    break;
                }
            }
            // Each entry becomes a title/heat line, an address line and a blank line, and all of
            // it is logged in one call.
            StringBuilder str = new StringBuilder();
            foreach (CNBlogs model in listAll)
            {
                str.Append("标题:" + model.Title + "===热度:" + model.HotCount + "\r\n" + "地址:" + model.URL + "\r\n\r\n");
            }
            Log.WriteInfoLog(new Exception(), str.ToString());
            return listAll.Count;

        }

        /// <summary>
        /// Shares GetContent's signature, so the delegate's BeginInvoke and EndInvoke can run it
        /// off the UI thread and return its int.
        /// </summary>
        public delegate int AddHandler();
        /// <summary>
        /// EndInvoke returns GetContent's count and rethrows any exception it raised. This runs on
        /// a thread-pool thread, so the count is shown and the button enabled again on the form's
        /// own thread, if the form is still open.
        /// </summary>
        public void callBack(IAsyncResult asyncResult)
        {
            // The IAsyncResult from a delegate's BeginInvoke is an AsyncResult. Its AsyncDelegate
            // is the AddHandler that started the call, so no field is needed to find it.
            AsyncResult result = (AsyncResult)asyncResult;
            AddHandler handler = (AddHandler)result.AsyncDelegate;
            int count = handler.EndInvoke(asyncResult);
            if (!IsHandleCreated)
                return;
            BeginInvoke(new MethodInvoker(delegate
            {
                MessageBox.Show("一共找到" + count + "条数据" + ",D:\\Logdemo\\Info");
                btnDown.Enabled = true;
            }));
        }

        private void btnDown_Click(object sender, System.EventArgs e)
        {
            // Disabled before starting so a second scrape can't overlap; callBack enables it
            // again.
            btnDown.Enabled = false;
            AddHandler handler = new AddHandler(GetContent);
            AsyncCallback callback = new AsyncCallback(callBack);
            // No state object is passed, because callBack recovers the delegate from the
            // AsyncResult.
            handler.BeginInvoke(callback, null);
        }
    }
    /// <summary>
    /// Holds one scraped entry: its title, its link and the count read from its wz_item_count span.
    /// </summary>
    public class CNBlogs
    {
        private string _title;
        public string Title
        {
            get { return _title; }
            set { _title = value; }
        }

        private string _url;
        public string URL
        {
            get { return _url; }
            set { _url = value; }
        }

        private int _hotCount;
        public int HotCount
        {
            get { return _hotCount; }
            set { _hotCount = value; }
        }
    }
}
