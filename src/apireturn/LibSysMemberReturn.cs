/*
 * Converts member records in data.result into LibSysMember objects with names, id card, phone,
 * role, card id, integral, balance, level, creation and end times, state and days. The list and
 * the single-item field are private and are reached through virtual properties. The two timestamps
 * are read leniently, while every other numeric field throws out of the constructor if it is
 * absent or null.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json.Linq;
using model;

namespace apireturn
{
    public class LibSysMemberReturn : ReturnModel
    {
        /// <summary>
        /// Both fields stay null when result is false or when the bool constructor is used.
        /// </summary>
        IList<LibSysMember> list;
        LibSysMember libsysmember;

        public LibSysMemberReturn(bool result, String msg, int code)
            : base(result, msg, code)
        {

        }

        public LibSysMemberReturn(string jsonstr)
            : base(jsonstr)
        {
            if (this.result)
            {
                JArray jsonarray = JArray.Parse(obj["data"]["result"].ToString());
                list = new List<LibSysMember>();
                for (int i = 0; i < jsonarray.Count; i++)
                {
                    JObject jobj = (JObject)jsonarray[i];
                    LibSysMember bean = new LibSysMember();
                    bean.Id = (int)jobj["id"];
                    bean.Loginname = jobj["loginname"].ToString();
                    bean.Showname = jobj["showname"].ToString();
                    bean.Idcard = jobj["idcard"].ToString();
                    bean.Telphone = jobj["telphone"].ToString();
                    bean.Role = jobj["role"].ToString();
                    bean.Cardid = jobj["cardid"].ToString();
                    bean.Integral = (int)jobj["integral"];
                    // balance is the only floating-point field; an integer value such as 50
                    // converts to 50.0f.
                    bean.Balance = (float)jobj["balance"];
                    bean.Level = jobj["level"].ToString(); 
                    // A failed conversion of createtime or endtime, such as a null, missing or
                    // non-numeric value, is swallowed and leaves that property at its default, so
                    // the record still loads.
                    try
                    {
                        bean.Createtime = until.StringUtil.ConvertLongToDateTime((long)jobj["createtime"]);
                    }
                    catch
                    {
                    }
                    try
                    {
                        bean.Endtime = until.StringUtil.ConvertLongToDateTime((long)jobj["endtime"]);
                    }
                    catch
                    {
                    }

                    bean.State = (int)jobj["state"];
                    bean.Days = (int)jobj["days"]; 
                    list.Add(bean);
                }
                // Set only when the array held exactly one member.
                if (list != null && list.Count == 1)
                {
                    libsysmember = list[0];
                }
            }
        }

        public virtual IList<LibSysMember> List
        {
            get
            {
                return list;
            }

            set
            {
                list = value;
            }
        }

        /// <summary>
        /// Exposes the single-member field, which is null unless exactly one record was parsed.
        /// </summary>
        public virtual LibSysMember Libsysmember
        {
            get
            {
                return libsysmember;
            }

            set
            {
                libsysmember = value;
            }
        }
    }
}
