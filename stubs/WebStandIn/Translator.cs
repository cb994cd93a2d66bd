// Stand-in for the translation site translate.google.cn (/translate_a/t), for this project's
// tests and start script: translates word by word with the bilingual word list words.tsv and
// answers in the nested-array shape Comm.Google.FinalyWords reads:
//   [[["<translation>","<source>","",""]],[["<class>",["alt","alt",...]],...],"<sl>"]
// The dictionary part is null when no word is known. The source language code comes only after
// the parsed part, because FinalyWords cuts the response at its first occurrence.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace WebStandIn
{
    sealed class Word
    {
        public string Zh, En, ClassZh, ClassEn;
        public string[] AltEn, AltZh;
    }

    sealed class Translator
    {
        readonly Dictionary<string, Word> byZh = new Dictionary<string, Word>(StringComparer.Ordinal);
        readonly Dictionary<string, Word> byEn = new Dictionary<string, Word>(StringComparer.OrdinalIgnoreCase);
        readonly int maxZhLength;

        public Translator(string file)
        {
            foreach (string line in File.ReadAllLines(file, Encoding.UTF8))
            {
                if (line.Length == 0 || line.StartsWith("#")) continue;
                string[] f = line.Split('\t');
                var w = new Word
                {
                    Zh = f[0], En = f[1], ClassZh = f[2], ClassEn = f[3],
                    AltEn = f.Length > 4 ? f[4].Split(';', StringSplitOptions.RemoveEmptyEntries) : new string[0],
                    AltZh = f.Length > 5 ? f[5].Split(';', StringSplitOptions.RemoveEmptyEntries) : new string[0],
                };
                byZh.TryAdd(w.Zh, w);
                byEn.TryAdd(w.En, w);
                maxZhLength = Math.Max(maxZhLength, w.Zh.Length);
            }
        }

        public string Answer(string text, string sl, string tl)
        {
            bool fromZh = sl.StartsWith("zh", StringComparison.OrdinalIgnoreCase)
                || (sl == "auto" && text.Any(c => c >= '\u3400' && c <= '\u9fff'));
            if (sl == "auto") sl = fromZh ? "zh-CN" : "en";
            bool toZh = tl.StartsWith("zh", StringComparison.OrdinalIgnoreCase);
            bool translate = fromZh != toZh;   // same language: everything passes through

            var outWords = new List<string>();
            var classes = new List<KeyValuePair<string, List<string>>>();   // word class -> alternatives, first-seen order
            foreach (var (token, word, prefix, suffix) in fromZh ? SplitChinese(text) : SplitEnglish(text))
            {
                if (word == null || !translate) { outWords.Add(token); continue; }
                outWords.Add(prefix + (toZh ? word.Zh : word.En) + suffix);
                // Class labels in Chinese, as the site gives them for hl=zh-CN (both calls send it).
                string label = word.ClassZh;
                var alts = classes.FirstOrDefault(c => c.Key == label).Value;
                if (alts == null) classes.Add(new KeyValuePair<string, List<string>>(label, alts = new List<string>()));
                foreach (string a in toZh ? word.AltZh.Prepend(word.Zh) : word.AltEn.Prepend(word.En))
                    if (!alts.Contains(a)) alts.Add(a);
            }

            var sb = new StringBuilder("[[[");
            sb.Append(Json(string.Join(" ", outWords))).Append(',').Append(Json(text)).Append(",\"\",\"\"]],");
            if (classes.Count == 0) sb.Append("null");
            else sb.Append('[').Append(string.Join(",", classes.Select(c => "[" + Json(c.Key) + ",[" + string.Join(",", c.Value.Select(Json)) + "]]"))).Append(']');
            sb.Append(',').Append(Json(sl)).Append(']');
            return sb.ToString();
        }

        // English: split on whitespace; punctuation around a word is kept around its translation.
        IEnumerable<(string, Word, string, string)> SplitEnglish(string text)
        {
            foreach (string token in text.Split((char[])null, StringSplitOptions.RemoveEmptyEntries))
            {
                int start = 0, end = token.Length;
                while (start < end && !char.IsLetterOrDigit(token[start])) start++;
                while (end > start && !char.IsLetterOrDigit(token[end - 1])) end--;
                byEn.TryGetValue(token.Substring(start, end - start), out Word w);
                yield return (token, w, token.Substring(0, start), token.Substring(end));
            }
        }

        // Chinese: greedy longest match against the list; runs of unknown characters pass through
        // as one word, whitespace separates words.
        IEnumerable<(string, Word, string, string)> SplitChinese(string text)
        {
            var unknown = new StringBuilder();
            int i = 0;
            while (i < text.Length)
            {
                Word w = null;
                int n = Math.Min(maxZhLength, text.Length - i);
                for (; n > 0 && w == null; n--) byZh.TryGetValue(text.Substring(i, n), out w);
                if (w == null && !char.IsWhiteSpace(text[i])) { unknown.Append(text[i++]); continue; }
                if (unknown.Length > 0) { yield return (unknown.ToString(), null, "", ""); unknown.Clear(); }
                if (w == null) { i++; continue; }   // whitespace
                yield return (w.Zh, w, "", "");
                i += w.Zh.Length;
            }
            if (unknown.Length > 0) yield return (unknown.ToString(), null, "", "");
        }

        // JSON string literal; non-ASCII stays as it is (the reader works on the raw text).
        static string Json(string s)
        {
            var sb = new StringBuilder("\"");
            foreach (char c in s)
            {
                if (c == '"' || c == '\\') sb.Append('\\').Append(c);
                else if (c < ' ') sb.Append("\\u").Append(((int)c).ToString("x4"));
                else sb.Append(c);
            }
            return sb.Append('"').ToString();
        }
    }
}
