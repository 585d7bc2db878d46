/*
 * Reads the data.result array of a parsed reply into LibBusBookSelf objects, each with an id,
 * name, place id and place name, detail text, creation time and state. Parsing happens only when
 * ReturnModel set result to true, and a missing or null numeric field throws out of the
 * constructor.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json.Linq;
using model;

namespace apireturn
{
    public class LibBusBookSelfReturn : ReturnModel
    {
        public IList<LibBusBookSelf> list;
        public LibBusBookSelf libbusbookself;

        public LibBusBookSelfReturn(bool result, String msg, int code)
            : base(result, msg, code)
        {

        }

        public LibBusBookSelfReturn(string jsonstr)
            : base(jsonstr)
        {
            if (this.result)
            {
                JArray jsonarray = JArray.Parse(obj["data"]["result"].ToString());
                list = new List<LibBusBookSelf>();
                for (int i = 0; i < jsonarray.Count; i++)
                {
                    JObject jobj = (JObject)jsonarray[i];
                    LibBusBookSelf bean = new LibBusBookSelf();
                    bean.id = (int)jobj["id"];
                    bean.name = jobj["name"].ToString();
                    bean.placeid = (int)jobj["placeid"];
                    bean.placename = jobj["placename"].ToString();
                    bean.detail = jobj["detail"].ToString();
                    // createtime is read as DateTime ticks, the same way as in LibBusBookReturn
                    // and LibBusPlaceReturn.
                    bean.createtime = new DateTime((long)jobj["createtime"]);
                    bean.state = (int)jobj["state"];

                    list.Add(bean);
                }
                // libbusbookself is filled only for a single-item array.
                if (list != null && list.Count == 1)
                {
                    libbusbookself = list[0];
                }
            }
        }
    }
}
