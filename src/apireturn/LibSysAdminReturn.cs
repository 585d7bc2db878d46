/*
 * Builds LibSysAdmin objects from the data.result array of a parsed reply, including a role string
 * and a creation time given as formatted text instead of a number. The array is read only when
 * result is true; otherwise list and libsysadmin stay null.
 */
using model;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;

namespace apireturn
{
    public class LibSysAdminReturn : ReturnModel
    {
        public IList<LibSysAdmin> list;
        public LibSysAdmin libsysadmin;
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="result"></param>
        /// <param name="msg"></param>
        /// <param name="code"></param>
        public LibSysAdminReturn(bool result, String msg, int code)
            : base(result, msg, code)
        {

        }
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="jsonstr"></param>
        public LibSysAdminReturn(string jsonstr)
            : base(jsonstr)
        {
            if (this.result)
            {
                // Exceptions here, such as a missing data.result or a non-array value, are not
                // caught, because the base constructor's catch covers only its own parsing.
                JArray jsonarray = JArray.Parse(obj["data"]["result"].ToString());
                list = new List<LibSysAdmin>();
                for (int i = 0; i < jsonarray.Count; i++)
                {
                    JObject jobj = (JObject)jsonarray[i];
                    LibSysAdmin bean = new LibSysAdmin();
                    bean.Id = (int)jobj["id"];
                    bean.Loginname = jobj["loginname"].ToString();
                    bean.Showname = jobj["showname"].ToString();
                    bean.Idcard = jobj["idcard"].ToString();
                    bean.Telphone = jobj["telphone"].ToString();
                    bean.Role = jobj["role"].ToString();
                    // createtime must match yyyyMMdd HHmmss exactly, with eight date digits, one
                    // space and six time digits, under the invariant culture. Any other shape
                    // throws FormatException and aborts the whole reply.
                    bean.Createtime = DateTime.ParseExact(jobj["createtime"].ToString(), "yyyyMMdd HHmmss", System.Globalization.CultureInfo.InvariantCulture);
                    bean.State = (int)jobj["state"];
                    list.Add(bean);
                }
                if (list != null && list.Count == 1)
                {
                    libsysadmin = list[0];
                }
            }
        }
    }
}
