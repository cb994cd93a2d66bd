// Stand-in for the bookmark site (passport.cnblogs.com/login.aspx and
// home.cnblogs.com/wz/my/N.html), for this project's tests and start script: one account taken
// from the command line, bookmarks from the data file bookmarks.tsv, 10 per page, in the markup
// the tray tool's bookmark download reads. Lines end in CRLF and tags are written with single
// spaces, since the reader strips "\r\n", double spaces and tabs before matching.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace WebStandIn
{
    sealed class BookmarkSite
    {
        const int PerPage = 10;
        const string CookieName = ".CNBlogsCookie";
        readonly List<(string Title, string Url, int Count)> items = new List<(string, string, int)>();
        readonly ConcurrentDictionary<string, bool> sessions = new ConcurrentDictionary<string, bool>();
        readonly string user, password;

        public BookmarkSite(string file, string user, string password)
        {
            this.user = user;
            this.password = password;
            foreach (string line in File.ReadAllLines(file, Encoding.UTF8))
            {
                if (line.Length == 0 || line.StartsWith("#")) continue;
                string[] f = line.Split('\t');
                items.Add((f[0], f[1], int.Parse(f[2])));
            }
        }

        public Response Login(Request req)
        {
            var args = req.QueryArgs;
            if (req.Method == "POST")
                foreach (var kv in Program.ParseForm(Encoding.UTF8.GetString(req.Body))) args[kv.Key] = kv.Value;
            if (!args.TryGetValue("tbUserName", out string name))
                return Page("用户登录", "<form method=\"post\" action=\"/login.aspx\">\r\n<input name=\"tbUserName\" /> <input name=\"tbPassword\" type=\"password\" /> <input type=\"submit\" name=\"btnLogin\" value=\"登 录\" />\r\n</form>");
            if (name != user || args.GetValueOrDefault("tbPassword") != password)
                return Page("用户登录", "<p class=\"error\">登录失败：用户名或密码错误</p>");

            string token = Convert.ToHexString(RandomNumberGenerator.GetBytes(16));
            sessions[token] = true;
            var resp = Page("登录成功", "<p>登录成功，<a href=\"" + Html(args.GetValueOrDefault("txtReturnUrl") ?? "http://home.cnblogs.com/wz/") + "\">返回</a></p>");
            resp.SetCookies.Add(CookieName + "=" + token + "; Domain=.cnblogs.com; Path=/; HttpOnly");
            return resp;
        }

        public Response Page(Request req, int page)
        {
            bool signedIn = req.Cookies.TryGetValue(CookieName, out string token) && sessions.ContainsKey(token);
            if (!signedIn)
                return Page("我的收藏", "<p>请先<a href=\"http://passport.cnblogs.com/login.aspx\">登录</a></p>");
            int pages = Math.Max(1, (items.Count + PerPage - 1) / PerPage);
            if (page > pages || items.Count == 0)
                return Page("我的收藏", "<p>没有更多收藏</p>");

            var sb = new StringBuilder("<div id=\"wz_list\">\r\n");
            for (int i = (page - 1) * PerPage; i < Math.Min(items.Count, page * PerPage); i++)
            {
                var (title, url, count) = items[i];
                sb.Append("<div class=\"wz_block\">\r\n")
                  .Append("\t<h2 class=\"wz_item_title\"><a rel=\"nofollow\" href=\"").Append(Html(url)).Append("\" target=\"_blank\">").Append(Html(title)).Append("</a></h2>\r\n")
                  .Append("\t<div class=\"wz_item_meta\"><span class=\"wz_item_count\">").Append(count).Append("</span> 人收藏</div>\r\n")
                  .Append("</div>\r\n");
            }
            sb.Append("</div>\r\n<div class=\"pager\">");
            if (page > 1) sb.Append("<a href=\"/wz/my/").Append(page - 1).Append(".html\">&lt; Prev</a> ");
            for (int p = 1; p <= pages; p++)
                sb.Append(p == page ? "<span class=\"current\">" + p + "</span> " : "<a href=\"/wz/my/" + p + ".html\">" + p + "</a> ");
            if (page < pages) sb.Append("<a href=\"/wz/my/").Append(page + 1).Append(".html\">Next &gt;</a>");
            sb.Append("</div>");
            return Page("我的收藏", sb.ToString());
        }

        static Response Page(string title, string content) => new Response
        {
            Body = "<!DOCTYPE html>\r\n<html>\r\n<head>\r\n<meta charset=\"utf-8\" />\r\n<title>" + title + " - 博客园</title>\r\n</head>\r\n<body>\r\n<div id=\"main\">\r\n"
                 + content + "\r\n</div>\r\n</body>\r\n</html>\r\n"
        };

        static string Html(string s) => s.Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("\"", "&quot;");
    }
}
