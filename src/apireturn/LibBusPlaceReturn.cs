using model;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;

namespace apireturn
{
    public class LibBusPlaceReturn : ReturnModel
    {
        public IList<LibBusPlace> list;
        public LibBusPlace libbusplace;

        public LibBusPlaceReturn(bool result, String msg, int code)
            : base(result, msg, code)
        {

        }

        public LibBusPlaceReturn(string jsonstr)
            : base(jsonstr)
        {
            if (this.result)
            {
                JArray jsonarray = JArray.Parse(obj["data"]["result"].ToString());
                list = new List<LibBusPlace>();
                for (int i = 0; i < jsonarray.Count; i++)
                {
                    JObject jobj = (JObject)jsonarray[i];
                    LibBusPlace bean = new LibBusPlace();
                    bean.Id = (int)jobj["id"];
                    bean.Name = jobj["name"].ToString();
                    bean.Detail = jobj["detail"].ToString();
                    // Ticks go straight into DateTime; a missing createtime throws on the long
                    // cast.
                    bean.Createtime = new DateTime((long)jobj["createtime"]);
                    bean.State = (int)jobj["state"];
                    list.Add(bean);
                }
                if (list != null && list.Count == 1)
                {
                    // libbusplace stays null unless exactly one place is returned.
                    libbusplace = list[0];
                }
            }
        }
    }
}
