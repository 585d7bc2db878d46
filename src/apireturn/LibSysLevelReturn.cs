/*
 * Maps the data.result array of a parsed reply to LibSysLevel objects holding id, name, detail, an
 * integral value and state. No timestamps are read, so every field is either text or an int cast.
 */
using model;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;

namespace apireturn
{
    public class LibSysLevelReturn : ReturnModel
    {
        public IList<LibSysLevel> list;
        public LibSysLevel libsyslevel;

        public LibSysLevelReturn(bool result, String msg, int code)
            : base(result, msg, code)
        {

        }

        public LibSysLevelReturn(string jsonstr)
            : base(jsonstr)
        {
            if (this.result)
            {
                JArray jsonarray = JArray.Parse(obj["data"]["result"].ToString());
                list = new List<LibSysLevel>();
                for (int i = 0; i < jsonarray.Count; i++)
                {
                    JObject jobj = (JObject)jsonarray[i];
                    LibSysLevel bean = new LibSysLevel();
                    bean.Id = (int)jobj["id"];
                    bean.Name = jobj["name"].ToString();
                    bean.Detail = jobj["detail"].ToString();
                    // integral and state are explicit int casts and throw if the key is absent or
                    // null.
                    bean.Integral = (int)jobj["integral"];
                    bean.State = (int)jobj["state"];

                    list.Add(bean);
                }
                // libsyslevel holds the element only when exactly one came back.
                if (list != null && list.Count == 1)
                {
                    libsyslevel = list[0];
                }
            }
        }
    }
}
