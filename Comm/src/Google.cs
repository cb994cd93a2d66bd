/*
 * Translates text between simplified Chinese and English by sending GET requests to an online
 * translation service and cutting the reply into TranslateModel items. ZHCNToEN and ENToZHCN
 * differ only in the language pair in the query string and the code handed to FinalyWords.
 * FinalyWords cuts the raw reply text on that code and on "]]," instead of reading it as JSON, and
 * turns to JSON only when that cutting yields nothing. Every request uses the cookie container,
 * encoding and timeout held in OtherParametersModel.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using Entity;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using System.Web;
namespace Comm
{
    public class Google
    {
       
        public  void OnorOff(string targetURL, string refererUrl, System.Net.CookieContainer cc, System.Collections.Hashtable param, string meghod, Encoding encoding)
        {
           
        }
        /// <param name="tranpara">原始文字</param>
        /// <returns>返回处理过的值</returns>
        public  List<TranslateModel> ZHCNToEN(string tranpara)
        {
            string resulthtml = string.Empty;
             // This response is overwritten unread by the next assignment; both requests are sent
             // with the same shared cookie container.
             resulthtml = HttpUtils.PostAndGetHTML("http://translate.google.cn/translate_a/nc?cb=ctr._updateFeatureStickiness", "http://translate.google.cn", OtherParametersModel.CookieContainerMy, new Hashtable(), "GET", OtherParametersModel.UTF, OtherParametersModel.Timeout);
             // UrlEncode escapes the text so spaces, ampersands and Chinese characters survive
             // inside the query string.
             string url = "http://translate.google.cn/translate_a/t?client=t&text=" + HttpUtility.UrlEncode(tranpara) + "&hl=zh-CN&sl=zh-CN&tl=en&multires=1&otf=1&ssel=5&tsel=5&sc=1";
             resulthtml = HttpUtils.PostAndGetHTML(url, "http://translate.google.cn", OtherParametersModel.CookieContainerMy, new Hashtable(), "GET", OtherParametersModel.UTF, OtherParametersModel.Timeout);
             // The quoted source language code is the split marker, so only the text before it is
             // parsed.
             List<TranslateModel> list = FinalyWords(resulthtml, "zh-CN");
             return list;
        }

        /// <param name="tranpara">原始文字</param>
        /// <returns>返回处理过的值</returns>
        public List<TranslateModel> ENToZHCN(string tranpara)
        {
          
            string resulthtml = string.Empty;
            resulthtml = HttpUtils.PostAndGetHTML("http://translate.google.cn/translate_a/nc?cb=ctr._updateFeatureStickiness", "http://translate.google.cn", OtherParametersModel.CookieContainerMy, new Hashtable(), "GET", OtherParametersModel.UTF, OtherParametersModel.Timeout);
            string url = "http://translate.google.cn/translate_a/t?client=t&text=" + HttpUtility.UrlEncode(tranpara) + "&hl=zh-CN&sl=en&tl=zh-CN&multires=1&prev=btn&ssel=5&tsel=5&sc=1";
            resulthtml = HttpUtils.PostAndGetHTML(url, "translate.google.cn", OtherParametersModel.CookieContainerMy, new Hashtable(), "GET", OtherParametersModel.UTF, OtherParametersModel.Timeout);
            // The same steps as ZHCNToEN with source and target swapped, so the reply is cut at
            // the quoted "en" instead.
            List<TranslateModel> list = FinalyWords(resulthtml, "en");
            return list;
        }


        private List<TranslateModel> FinalyWords(string content,string type)
        {
            List<TranslateModel> list = new List<TranslateModel>();
            // The code stands quoted as its own item after the parsed part, so a word that only
            // holds its letters does not cut the data. The quote that opens it is kept as the
            // last "]]," piece.
            string[] array = content.Split(new string[] { "\"" + type + "\"" }, StringSplitOptions.RemoveEmptyEntries);
            // Without the marker, array[0] is the whole reply; an empty reply leaves no pieces and
            // array[0] throws.
            string data = array[0] + "\"";
            // Example: data [[["Hi","你好"]]," splits into [[["Hi","你好" and a lone quote, so count
            // is 2 and the loop below runs for i = 0 only, skipping the trailing quote piece.
            int count = data.Split(new string[] { "]]," }, StringSplitOptions.RemoveEmptyEntries).Length;
            for (int i = 0; i <= count-2; i++)
            {
                TranslateModel item = new TranslateModel();
                // The data is split again on every pass; piece i is the same piece counted above.
                string value= data.Split(new string[] { "]]," }, StringSplitOptions.RemoveEmptyEntries)[i];
                // Stripping quotes and brackets turns [[["Hi","你好" into Hi,你好; Name is the text
                // before the first comma, and Value keeps the whole flattened piece.
                string valuereplace = value.Replace("\"", string.Empty).Replace("[", string.Empty).Replace("]", string.Empty);
                string name = valuereplace.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries)[0];
                item.ID=i;
                item.Name=name;
                item.Value=valuereplace;
                list.Add(item);
            }
            if (list.Count == 0)
            {
                //有问题的词
                JArray items = (JArray)JsonConvert.DeserializeObject(content);
                var properllist = items[0].First.First;
                string properll = properllist.ToString();
                TranslateModel item = new TranslateModel();
                item.ID = 0;
                item.Name = properll;
                item.Value = properll;
                list.Add(item);
            }
            return list;
        }

    }
}
