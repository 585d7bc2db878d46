/*
 * Reads user records from data.result into LibBusUser objects with login and display names, id
 * card, phone, card id, integral, creation time and state. The base class parses the envelope
 * first. Records are read only when result is true, and any missing numeric field throws out of
 * this constructor.
 */
using model;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;

namespace apireturn
{
    public class LibBusUserReturn : ReturnModel
    {
        public IList<LibBusUser> list;
        public LibBusUser libbususer;

        public LibBusUserReturn(bool result, String msg, int code)
            : base(result, msg, code)
        {

        }

        public LibBusUserReturn(string jsonstr)
            : base(jsonstr)
        {
            if (this.result)
            {
                JArray jsonarray = JArray.Parse(obj["data"]["result"].ToString());
                list = new List<LibBusUser>();
                for (int i = 0; i < jsonarray.Count; i++)
                {
                    JObject jobj = (JObject)jsonarray[i];
                    LibBusUser bean = new LibBusUser();
                    bean.Id = (int)jobj["id"];
                    bean.Loginname = jobj["loginname"].ToString();
                    bean.Showname = jobj["showname"].ToString();
                    bean.Idcard = jobj["idcard"].ToString();
                    bean.Telphone = jobj["telphone"].ToString();
                    bean.Cardid = jobj["cardid"].ToString();
                    // integral must be a number; a null or missing value throws instead of
                    // defaulting to zero.
                    bean.Integral = (int)jobj["integral"];
                    // createtime is read as DateTime ticks.
                    bean.Createtime = new DateTime((long)jobj["createtime"]);
                    bean.State = (int)jobj["state"];
                    list.Add(bean);
                }
                // libbususer is set only when one user came back.
                if (list != null && list.Count == 1)
                {
                    libbususer = list[0];
                }
            }
        }
    }
}
