/*
 * Reads records from data.result into LibSysApply objects with login and display names, id card,
 * phone, creation time and state. As in the other reply classes, records are parsed only when the
 * base class reported result as true.
 */
using model;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;

namespace apireturn
{
    public class LibSysApplyReturn : ReturnModel
    {
        public IList<LibSysApply> list;
        public LibSysApply libsysapply;

        public LibSysApplyReturn(bool result, String msg, int code)
            : base(result, msg, code)
        {

        }

        public LibSysApplyReturn(string jsonstr)
            : base(jsonstr)
        {
            if (this.result)
            {
                JArray jsonarray = JArray.Parse(obj["data"]["result"].ToString());
                list = new List<LibSysApply>();
                for (int i = 0; i < jsonarray.Count; i++)
                {
                    JObject jobj = (JObject)jsonarray[i];
                    LibSysApply bean = new LibSysApply();
                    bean.Id = (int)jobj["id"];
                    bean.Loginname = jobj["loginname"].ToString();
                    bean.Showname = jobj["showname"].ToString();
                    bean.Idcard = jobj["idcard"].ToString();
                    bean.Telphone = jobj["telphone"].ToString();
                    // createtime is parsed from text in the yyyyMMdd HHmmss pattern, so a numeric
                    // timestamp or any other layout throws here.
                    bean.Createtime = DateTime.ParseExact(jobj["createtime"].ToString(), "yyyyMMdd HHmmss", System.Globalization.CultureInfo.InvariantCulture);
                    bean.State = (int)jobj["state"];
                    list.Add(bean);
                }
                // libsysapply is filled only for a one-record reply.
                if (list != null && list.Count == 1)
                {
                    libsysapply = list[0];
                }
            }
        }
    }
}
