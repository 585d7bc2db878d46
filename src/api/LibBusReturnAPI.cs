/*
 * Records returns of borrowed books and pages through past returns. Both methods post syscode and
 * memberid from BaseConfig to a LibBusReturnService endpoint. A new return is keyed only by the
 * borrow record's id.
 */
using apireturn;
using System.Collections.Generic;
using until;

namespace api
{
    /// <summary>
    /// 归还管理
    /// </summary>
    public class LibBusReturnAPI
    {
        /// <summary>
        /// 获取分页
        /// </summary>
        public static LibBusReturnReturn getByPage(string ISBN, string title, int page, int pagesize, string sortname, string sortorder)
        {
            // Paging is always sent. ISBN and title are optional filters added only when
            // StringUtil.IsNotNull accepts them.
            Dictionary<string, string> paramer = new Dictionary<string, string>();

            paramer.Add("syscode", BaseConfig.apiCode);
            paramer.Add("memberid", BaseConfig.memberid);
            paramer.Add("page", page.ToString());
            paramer.Add("pagesize", pagesize.ToString());

            if (StringUtil.IsNotNull(ISBN))
            {
                paramer.Add("ISBN", ISBN);
            }

            if (StringUtil.IsNotNull(title))
            {
                paramer.Add("title", title);
            }

            string str = client.HttpPostClient.sendPost(URLConfig.LibBusReturnService_getByPage, paramer);
            return new LibBusReturnReturn(str);
        }

        public static ReturnModel addNew(int? borrowid)
        {
            Dictionary<string, string> paramer = new Dictionary<string, string>();

            paramer.Add("syscode", BaseConfig.apiCode);
            paramer.Add("memberid", BaseConfig.memberid);

            // HasValue is the only check, so a borrowid of 0 is posted as "0". A null borrowid
            // returns the system-error result with no request.
            if (borrowid.HasValue)
            {
                paramer.Add("borrowid", borrowid.ToString());
            }
            else
            {
                return new ReturnModel(false, "系统错误，请联系管理员！", -1);
            }

            return new ReturnModel(client.HttpPostClient.sendPost(URLConfig.LibBusReturnService_addNew, paramer));
        }
    }
}
