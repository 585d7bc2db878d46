/*
 * Each method wraps one reader operation on the server. It fills a dictionary with syscode and
 * memberid from BaseConfig, posts it to a LibBusUserService endpoint, and passes the response to
 * LibBusUserReturn for lookups or ReturnModel for writes. The card number is the one required
 * field on create and edit, and it is also sent as the login name. Edit, delete, single lookup and
 * info lookup refuse an empty id or info value locally.
 */
using apireturn;
using System.Collections.Generic;
using until;

namespace api
{
    /// <summary>
    /// 读者管理
    /// </summary>
    public class LibBusUserAPI
    {
        /// <summary>
        /// 获取分页
        /// </summary>
        public static LibBusUserReturn getByPage(string showname, string cardid, int page, int pagesize, string sortname, string sortorder)
        {
            // Paging is always sent. Display name and card id are optional filters.
            Dictionary<string, string> paramer = new Dictionary<string, string>();

            paramer.Add("syscode", BaseConfig.apiCode);
            paramer.Add("memberid", BaseConfig.memberid);
            paramer.Add("page", page.ToString());
            paramer.Add("pagesize", pagesize.ToString());

            if (StringUtil.IsNotNull(showname))
            {
                paramer.Add("showname", showname);
            }
            if (StringUtil.IsNotNull(cardid))
            {
                paramer.Add("cardid", cardid);
            }

            string str = client.HttpPostClient.sendPost(URLConfig.LibBusUserService_getByPage, paramer);
            return new LibBusUserReturn(str);
        }

        /// <summary>
        /// 新建
        /// </summary>
        public static ReturnModel addNew(string showname, string idcard, string telphone, string cardid)
        {
            Dictionary<string, string> paramer = new Dictionary<string, string>();

            paramer.Add("syscode", BaseConfig.apiCode);
            paramer.Add("memberid", BaseConfig.memberid);

            // Display name and ID card number are checked first, but they are optional and never
            // fail the call; only the card number is required.
            if (StringUtil.IsNotNull(showname))
            {
                paramer.Add("showname", showname);
            }
            if (StringUtil.IsNotNull(idcard))
            {
                paramer.Add("idcard", idcard);
            }
            // When a card number is given, it is sent as the reader's card id and also as the
            // login name.
            if (StringUtil.IsNotNull(cardid))
            {
                paramer.Add("cardid", cardid);
                paramer.Add("password", cardid);
                paramer.Add("loginname", cardid);
            }
            else
            {
                return new ReturnModel(false, "请填写会员卡号！", -1);
            }
            if (StringUtil.IsNotNull(telphone))
            {
                paramer.Add("telphone", telphone);
            }

            return new ReturnModel(client.HttpPostClient.sendPost(URLConfig.LibBusUserService_addNew, paramer));
        }

        /// <summary>
        /// 修改
        /// </summary>
        public static ReturnModel editObj(string id, string showname, string idcard, string telphone, string cardid)
        {
            Dictionary<string, string> paramer = new Dictionary<string, string>();

            paramer.Add("syscode", BaseConfig.apiCode);
            paramer.Add("memberid", BaseConfig.memberid);

            // The id check comes first, so a missing id gives the system-error message even when
            // the card number is also missing.
            if (StringUtil.IsNotNull(id))
            {
                paramer.Add("id", id);
            }
            else
            {
                return new ReturnModel(false, "系统错误，请联系管理员！", -1);
            }
            if (StringUtil.IsNotNull(showname))
            {
                paramer.Add("showname", showname);
            }
            if (StringUtil.IsNotNull(idcard))
            {
                paramer.Add("idcard", idcard);
            }
            // Every edit re-sends the card number as the login name; the reader's password is
            // left as it is.
            if (StringUtil.IsNotNull(cardid))
            {
                paramer.Add("cardid", cardid);
                paramer.Add("loginname", cardid);
            }
            else
            {
                return new ReturnModel(false, "请填写会员卡号！", -1);
            }
            if (StringUtil.IsNotNull(telphone))
            {
                paramer.Add("telphone", telphone);
            }

            return new ReturnModel(client.HttpPostClient.sendPost(URLConfig.LibBusUserService_editObj, paramer));
        }

        /// <summary>
        /// 删除
        /// </summary>
        public static ReturnModel delByID(string id)
        {
            Dictionary<string, string> paramer = new Dictionary<string, string>();

            paramer.Add("syscode", BaseConfig.apiCode);
            paramer.Add("memberid", BaseConfig.memberid);

            // An empty id returns the system-error result, and nothing is posted.
            if (StringUtil.IsNotNull(id))
            {
                paramer.Add("id", id);
            }
            else
            {
                return new ReturnModel(false, "系统错误，请联系管理员！", -1);
            }

            return new ReturnModel(client.HttpPostClient.sendPost(URLConfig.LibBusUserService_delByID, paramer));
        }

        public static LibBusUserReturn getByID(string id)
        {
            Dictionary<string, string> paramer = new Dictionary<string, string>();

            paramer.Add("syscode", BaseConfig.apiCode);
            paramer.Add("memberid", BaseConfig.memberid);

            // This uses the same id rule as delByID, with the failure wrapped in LibBusUserReturn.
            if (StringUtil.IsNotNull(id))
            {
                paramer.Add("id", id);
            }
            else
            {
                return new LibBusUserReturn(false, "系统错误，请联系管理员！", -1);
            }

            return new LibBusUserReturn(client.HttpPostClient.sendPost(URLConfig.LibBusUserService_getByID, paramer));
        }

        /// <summary>
        /// 根据会员信息查询
        /// </summary>
        public static LibBusUserReturn getByInfo(string info)
        {
            Dictionary<string, string> paramer = new Dictionary<string, string>();

            paramer.Add("syscode", BaseConfig.apiCode);
            paramer.Add("memberid", BaseConfig.memberid);

            // info is one free-form search value sent under a single key. It is required, and an
            // empty value returns the system-error result without posting.
            if (StringUtil.IsNotNull(info))
            {
                paramer.Add("info", info);
            }
            else
            {
                return new LibBusUserReturn(false, "系统错误，请联系管理员！", -1);
            }

            return new LibBusUserReturn(client.HttpPostClient.sendPost(URLConfig.LibBusUserService_getByInfo, paramer));
        }
    }
}
