/*
 * Turns each record in data.result into a LibBusReturn holding member and user ids, the isbn and
 * title, a state, borrow and return times, a borrorid and the user's contact fields. Unlike the
 * other reply classes in this folder, it has only the JSON constructor, so it cannot be built from
 * a bare result, message and code.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json.Linq;
using model;

namespace apireturn
{
    public class LibBusReturnReturn : ReturnModel
    {
        public IList<LibBusReturn> list;
        public LibBusReturn libbusreturn;

        /// <summary>
        /// The base constructor runs first and sets result, so the body parses records only for a
        /// successful envelope.
        /// </summary>
        public LibBusReturnReturn(string jsonstr) : base(jsonstr)
        {
            if (this.result)
            {
                JArray jsonarray = JArray.Parse(obj["data"]["result"].ToString());
                list = new List<LibBusReturn>();
                for (int i = 0; i < jsonarray.Count; i++)
                {
                    JObject jobj = (JObject)jsonarray[i];
                    LibBusReturn bean = new LibBusReturn();
                    bean.Id = (int)jobj["id"];
                    bean.Memberid = (int)jobj["memberid"];
                    bean.Userid = (int)jobj["userid"];
                    bean.Isbn = jobj["isbn"].ToString();
                    bean.Title = jobj["title"].ToString();
                    bean.State = (int)jobj["state"];
                    // borrortime may be null here, but returntime and borrorid below are cast
                    // unguarded and throw if missing or null.
                    if (jobj["borrortime"].Type != JTokenType.Null)
                    {
                        bean.Borrortime = until.StringUtil.ConvertLongToDateTime((long)jobj["borrortime"]);
                    }
                    bean.Returntime = until.StringUtil.ConvertLongToDateTime((long)jobj["returntime"]);
                    bean.Borrorid = (int)jobj["borrorid"];

                    // The user fields are copied as text, and a JSON null gives an empty string.
                    bean.Usercardid = jobj["usercardid"].ToString();
                    bean.Useridcard = jobj["useridcard"].ToString();
                    bean.Usershowname = jobj["usershowname"].ToString();
                    bean.Usertelphone = jobj["usertelphone"].ToString();

                    list.Add(bean);
                }
                // libbusreturn is set only for a single-record reply.
                if (list != null && list.Count == 1)
                {
                    libbusreturn = list[0];
                }
            }
        } 
    }
}
