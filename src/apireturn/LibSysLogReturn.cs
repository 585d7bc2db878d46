/*
 * Reads log entries from data.result into LibSysLog objects with id, detail, title, isbn and a
 * text creation time. Unlike most reply classes here, it keeps no single-item field. Its list is
 * private and is reached through the virtual List property.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json.Linq;
using model;

namespace apireturn
{
    /// <summary>
    /// 系统日志返回类
    /// </summary>
    public class LibSysLogReturn : ReturnModel
    {
        /// <summary>
        /// Stays null when result is false or when the bool constructor is used.
        /// </summary>
        IList<LibSysLog> list;

        /// <summary>
        /// 基础构造方法
        /// </summary>
        /// <param name="result">状态码</param>
        /// <param name="msg">说明</param>
        /// <param name="code">返回码</param>
        public LibSysLogReturn(bool result, String msg, int code)
            : base(result, msg, code)
        {

        }

        public LibSysLogReturn(string jsonstr)
            : base(jsonstr)
        {
            if (this.result)
            {
                JArray jsonarray = JArray.Parse(obj["data"]["result"].ToString());
                list = new List<LibSysLog>();
                for (int i = 0; i < jsonarray.Count; i++)
                {
                    JObject jobj = (JObject)jsonarray[i];
                    LibSysLog bean = new LibSysLog();
                    bean.Id = (int)jobj["id"];
                    bean.Detail = jobj["detail"].ToString();

                    bean.Title = jobj["title"].ToString();
                    bean.Isbn = jobj["isbn"].ToString();

                    // createtime must be text in yyyyMMdd HHmmss form under the invariant culture,
                    // or ParseExact throws.
                    bean.Createtime = DateTime.ParseExact(jobj["createtime"].ToString(), "yyyyMMdd HHmmss", System.Globalization.CultureInfo.InvariantCulture);
                    list.Add(bean);
                }
            }
        }

        /// <summary>
        /// Reads or replaces the backing list directly; the setter accepts null.
        /// </summary>
        public virtual IList<LibSysLog> List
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
    }
}
