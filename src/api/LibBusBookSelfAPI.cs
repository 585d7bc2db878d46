/*
 * Each method wraps one bookshelf operation on the server. It fills a dictionary with syscode and
 * memberid from BaseConfig plus its own fields, posts it to a LibBusBookSelfService endpoint, and
 * passes the response string to LibBusBookSelfReturn for reads or ReturnModel for writes. Create
 * and edit refuse to post unless the place id is above zero and a name is given. Delete and single
 * lookup post even when the id is empty, simply leaving the id key out.
 */
using apireturn;
using System.Collections.Generic;
using until;

namespace api
{
    /// <summary>
    /// 书架管理
    /// </summary>
    public class LibBusBookSelfAPI
    {
        /// <summary>
        /// 获取分页
        /// </summary>
        public static LibBusBookSelfReturn getByPage(int page, int pagesize, string sortname, string sortorder)
        {
            // No filter fields exist here. Only the two shared keys and the paging values are
            // posted.
            Dictionary<string, string> paramer = new Dictionary<string, string>();

            paramer.Add("syscode", BaseConfig.apiCode);
            paramer.Add("memberid", BaseConfig.memberid);
            paramer.Add("page", page.ToString());
            paramer.Add("pagesize", pagesize.ToString());

            string str = client.HttpPostClient.sendPost(URLConfig.LibBusBookSelfService_getByPage, paramer);
            return new LibBusBookSelfReturn(str);
        }

        /// <summary>
        /// 新建
        /// </summary>
        public static ReturnModel addNew(string name, int placeid, string detail)
        {
            Dictionary<string, string> paramer = new Dictionary<string, string>();

            paramer.Add("syscode", BaseConfig.apiCode);
            paramer.Add("memberid", BaseConfig.memberid);

            // The place is checked before the name, so a call missing both returns the
            // choose-place message first.
            if (placeid > 0)
            {
                paramer.Add("placeid", placeid.ToString());
            }
            else
            {
                return new ReturnModel(false, "请选择场地！", -1);
            }
            if (StringUtil.IsNotNull(name))
            {
                paramer.Add("name", name);
            }
            else
            {
                return new ReturnModel(false, "请填写书架！", -1);
            }
            // Detail is optional and never blocks the call.
            if (StringUtil.IsNotNull(detail))
            {
                paramer.Add("detail", detail);
            }

            return new ReturnModel(client.HttpPostClient.sendPost(URLConfig.LibBusBookSelfService_addNew, paramer));
        }

        /// <summary>
        /// 修改
        /// </summary>
        public static ReturnModel editObj(string id, string name, int placeid, string detail)
        {
            Dictionary<string, string> paramer = new Dictionary<string, string>();

            paramer.Add("syscode", BaseConfig.apiCode);
            paramer.Add("memberid", BaseConfig.memberid);

            // Edit checks id, then place, then name. The first missing value decides the message,
            // and nothing is posted.
            if (StringUtil.IsNotNull(id))
            {
                paramer.Add("id", id);
            }
            else
            {
                return new ReturnModel(false, "系统错误，请联系管理员！", -1);
            }
            if (placeid > 0)
            {
                paramer.Add("placeid", placeid.ToString());
            }
            else
            {
                return new ReturnModel(false, "请选择场地！", -1);
            }
            if (StringUtil.IsNotNull(name))
            {
                paramer.Add("name", name);
            }
            else
            {
                return new ReturnModel(false, "请填写书架！", -1);
            }
            if (StringUtil.IsNotNull(detail))
            {
                paramer.Add("detail", detail);
            }

            return new ReturnModel(client.HttpPostClient.sendPost(URLConfig.LibBusBookSelfService_editObj, paramer));
        }

        /// <summary>
        /// 删除
        /// </summary>
        public static ReturnModel delByID(string id)
        {
            Dictionary<string, string> paramer = new Dictionary<string, string>();

            paramer.Add("syscode", BaseConfig.apiCode);
            paramer.Add("memberid", BaseConfig.memberid);

            // When id is empty the request is still posted, only without an id key; no local
            // failure result is built.
            if (StringUtil.IsNotNull(id))
            {
                paramer.Add("id", id);
            }

            return new ReturnModel(client.HttpPostClient.sendPost(URLConfig.LibBusBookSelfService_delByID, paramer));
        }

        public static LibBusBookSelfReturn getByID(string id)
        {
            Dictionary<string, string> paramer = new Dictionary<string, string>();

            paramer.Add("syscode", BaseConfig.apiCode);
            paramer.Add("memberid", BaseConfig.memberid);

            // This follows the same rule as delByID: an empty id is dropped from the request, and
            // the call still goes to the server.
            if (StringUtil.IsNotNull(id))
            {
                paramer.Add("id", id);
            }

            return new LibBusBookSelfReturn(client.HttpPostClient.sendPost(URLConfig.LibBusBookSelfService_getByID, paramer));
        }

        /// <summary>
        /// 根据MemberId查询
        /// </summary>
        public static LibBusBookSelfReturn getByMemberID()
        {
            // Only the two shared keys are sent. The sole member-specific value in the request is
            // the memberid currently held in BaseConfig.
            Dictionary<string, string> paramer = new Dictionary<string, string>();

            paramer.Add("syscode", BaseConfig.apiCode);
            paramer.Add("memberid", BaseConfig.memberid);

            string str = client.HttpPostClient.sendPost(URLConfig.LibBusBookSelfService_getByMemberID, paramer);
            return new LibBusBookSelfReturn(str);
        }
    }
}
