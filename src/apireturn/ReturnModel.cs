/*
 * Holds the common envelope of every JSON reply: the result flag, code, message, parsed root
 * object and paging counts, which the derived reply classes rely on before reading data.result.
 * One constructor parses a reply string and turns any failure into result false with code 400. The
 * other sets the flag, message and code directly, with zero paging.
 */
using System;
using System.Diagnostics;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace apireturn
{
    public class ReturnModel
    {
        public bool result;
        public JObject obj;
        public int code;
        public string msg;
        public String jsonstr;
        public int pageNum;
        public int total;
        public int pages;

        public ReturnModel(String jsonstr)
        {
            Debug.WriteLine(jsonstr);
            try
            {
                // A null or empty reply gets the same failure values as the catch below, code 400
                // and result false, without any parsing.
                if (jsonstr == null || "".Equals(jsonstr))
                {
                    this.msg = "链接失败";
                    this.code = 400;
                    this.result = false;
                } else {
                    this.jsonstr = jsonstr;
                    // The cast requires the root to be a JSON object; an array root throws and
                    // lands in the catch.
                    this.obj = (JObject)JsonConvert.DeserializeObject(jsonstr);
                    this.code = (int)obj["code"];
                    this.msg = obj["msg"].ToString();
                    this.result = (Boolean)obj["result"];
                    // A missing data key throws here and marks the reply failed. A data value with
                    // no children leaves paging at zero; otherwise data must be an object with
                    // integer pageNum, total and pages.
                    if (!obj["data"].HasValues)
                    {
                        this.pageNum = 0;
                        this.total = 0;
                        this.pages = 0;
                    }
                    else
                    {
                        JObject jobj = (JObject)obj["data"];
                        this.pageNum = (int)jobj["pageNum"];
                        this.total = (int)jobj["total"];
                        this.pages = (int)jobj["pages"];
                    }                    
                }
            }
            catch
            {
                // Only msg, code and result are reset here, so obj, jsonstr and any paging values
                // assigned before the failure keep what was set.
                this.msg = "链接失败";
                this.code = 400;
                this.result = false;
            }
        }
        /// <summary>
        ///基础方法 
        /// </summary>
        /// <param name="result">状态码</param>
        /// <param name="msg">返回说明</param>
        /// <param name="code">返回码</param>
        public ReturnModel(bool result, String msg, int code)
        {
            this.msg = msg;
            this.code = code;
            this.result = result;
            this.pageNum = 0;
            this.total = 0;
            this.pages = 0; 
        }

    }
}
