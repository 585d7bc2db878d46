/*
 * Each method wraps one place operation on the server. It fills a dictionary with syscode and
 * memberid from BaseConfig, adds its fields, posts to a LibBusPlaceService endpoint, and passes
 * the response to LibBusPlaceReturn for reads or ReturnModel for writes. Edit, delete and single
 * lookup need a non-empty id and return a local system-error result without one. Create has no
 * required field.
 */
using apireturn;
using System.Collections.Generic;
using until;

namespace api
{
    /// <summary>
    /// 场地管理
    /// </summary>
    public class LibBusPlaceAPI
    {
        /// <summary>
        /// 获取分页
        /// </summary>
        public static LibBusPlaceReturn getByPage(int page, int pagesize, string sortname, string sortorder)
        {
            // Only the two shared keys and the paging values are posted; there are no filters.
            Dictionary<string, string> paramer = new Dictionary<string, string>();

            paramer.Add("syscode", BaseConfig.apiCode);
            paramer.Add("memberid", BaseConfig.memberid);
            paramer.Add("page", page.ToString());
            paramer.Add("pagesize", pagesize.ToString());

            string str = client.HttpPostClient.sendPost(URLConfig.LibBusPlaceService_getByPage, paramer);
            return new LibBusPlaceReturn(str);
        }

        /// <summary>
        /// 新建
        /// </summary>
        public static ReturnModel addNew(string name, string detail)
        {
            Dictionary<string, string> paramer = new Dictionary<string, string>();

            paramer.Add("syscode", BaseConfig.apiCode);
            paramer.Add("memberid", BaseConfig.memberid);

            // Name and detail are both optional, so a call with neither still posts a request
            // carrying only syscode and memberid.
            if (StringUtil.IsNotNull(name))
            {
                paramer.Add("name", name);
            }
            if (StringUtil.IsNotNull(detail))
            {
                paramer.Add("detail", detail);
            }

            return new ReturnModel(client.HttpPostClient.sendPost(URLConfig.LibBusPlaceService_addNew, paramer));
        }

        /// <summary>
        /// 修改
        /// </summary>
        public static ReturnModel editObj(string id, string name, string detail)
        {
            Dictionary<string, string> paramer = new Dictionary<string, string>();

            paramer.Add("syscode", BaseConfig.apiCode);
            paramer.Add("memberid", BaseConfig.memberid);

            // Only the id is required. Name and detail are added when given, so an edit with both
            // empty still posts just the id.
            if (StringUtil.IsNotNull(id))
            {
                paramer.Add("id", id);
            }
            else
            {
                return new ReturnModel(false, "系统错误，请联系管理员！", -1);
            }
            if (StringUtil.IsNotNull(name))
            {
                paramer.Add("name", name);
            }
            if (StringUtil.IsNotNull(detail))
            {
                paramer.Add("detail", detail);
            }

            return new ReturnModel(client.HttpPostClient.sendPost(URLConfig.LibBusPlaceService_editObj, paramer));
        }

        /// <summary>
        /// 删除
        /// </summary>
        public static ReturnModel delByID(string id)
        {
            Dictionary<string, string> paramer = new Dictionary<string, string>();

            paramer.Add("syscode", BaseConfig.apiCode);
            paramer.Add("memberid", BaseConfig.memberid);

            // An empty id returns the system-error result here, and no request is made.
            if (StringUtil.IsNotNull(id))
            {
                paramer.Add("id", id);
            }
            else
            {
                return new ReturnModel(false, "系统错误，请联系管理员！", -1);
            }

            return new ReturnModel(client.HttpPostClient.sendPost(URLConfig.LibBusPlaceService_delByID, paramer));
        }

        public static LibBusPlaceReturn getByID(string id)
        {
            Dictionary<string, string> paramer = new Dictionary<string, string>();

            paramer.Add("syscode", BaseConfig.apiCode);
            paramer.Add("memberid", BaseConfig.memberid);

            // This uses the same id rule as delByID, but the failure is wrapped in
            // LibBusPlaceReturn so callers get the lookup result type.
            if (StringUtil.IsNotNull(id))
            {
                paramer.Add("id", id);
            }
            else
            {
                return new LibBusPlaceReturn(false, "系统错误，请联系管理员！", -1);
            }

            return new LibBusPlaceReturn(client.HttpPostClient.sendPost(URLConfig.LibBusPlaceService_getByID, paramer));
        }

        /// <summary>
        /// 根据MemberId查询
        /// </summary>
        public static LibBusPlaceReturn getByMemberID()
        {
            // Only the two shared keys are sent, so the request differs between members only
            // through the memberid held in BaseConfig.
            Dictionary<string, string> paramer = new Dictionary<string, string>();

            paramer.Add("syscode", BaseConfig.apiCode);
            paramer.Add("memberid", BaseConfig.memberid);

            string str = client.HttpPostClient.sendPost(URLConfig.LibBusPlaceService_getByMemberID, paramer);
            return new LibBusPlaceReturn(str);
        }
    }
}
