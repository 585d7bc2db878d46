using System.Collections.Generic;
using System.Net.Http;

namespace client
{
    /// <summary>
    /// 表单提交
    /// </summary>
    public class HttpPostClient
    {
        private static readonly HttpClient http = new HttpClient();

        /// <summary>
        /// Posts the fields as application/x-www-form-urlencoded UTF-8 and returns the reply's
        /// body. A failed connection returns "", which ReturnModel reads as "链接失败".
        /// </summary>
        public static string sendPost(string url, Dictionary<string, string> paramer)
        {
            try
            {
                HttpResponseMessage response = http.PostAsync(url, new FormUrlEncodedContent(paramer)).Result;
                return response.Content.ReadAsStringAsync().Result;
            }
            catch
            {
                return "";
            }
        }
    }
}
