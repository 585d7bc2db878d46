/*
 * Each method wraps one borrowing operation on the server. It fills a dictionary with syscode and
 * memberid from BaseConfig, posts it to a LibBusBorrowService endpoint, and passes the response to
 * LibBusBorrowReturn for lookups or ReturnModel for creating a loan. Lookups take optional text
 * filters, and creating a loan needs both a user id and a book id.
 */
using apireturn;
using System.Collections.Generic;
using until;

namespace api
{
    /// <summary>
    /// 借阅管理
    /// </summary>
    public class LibBusBorrowAPI
    {
        /// <summary>
        /// 获取分页
        /// </summary>
        public static LibBusBorrowReturn getByPage(string ISBN, string title, int page, int pagesize, string sortname, string sortorder)
        {
            // Paging is always sent. ISBN and title are each added only when StringUtil.IsNotNull
            // accepts them.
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

            string str = client.HttpPostClient.sendPost(URLConfig.LibBusBorrowService_getByPage, paramer);
            return new LibBusBorrowReturn(str);
        }

        /// <summary>
        /// This lookup sends no paging keys. ISBN and userInfo are optional filters, and with
        /// neither set only the two shared keys go out.
        /// </summary>
        public static LibBusBorrowReturn getReturnPage(string ISBN, string userInfo)
        {
            Dictionary<string, string> paramer = new Dictionary<string, string>();

            paramer.Add("syscode", BaseConfig.apiCode);
            paramer.Add("memberid", BaseConfig.memberid);

            if (StringUtil.IsNotNull(ISBN))
            {
                paramer.Add("ISBN", ISBN);
            }
            if (StringUtil.IsNotNull(userInfo))
            {
                paramer.Add("userInfo", userInfo);
            }

            string str = client.HttpPostClient.sendPost(URLConfig.LibBusBorrowService_getReturnPage, paramer);
            return new LibBusBorrowReturn(str);
        }

        public static ReturnModel addNew(int? userid, int? bookid)
        {
            Dictionary<string, string> paramer = new Dictionary<string, string>();

            paramer.Add("syscode", BaseConfig.apiCode);
            paramer.Add("memberid", BaseConfig.memberid);

            // HasValue is the only test, so 0 or a negative id is still posted. A set nullable
            // prints its number, for example userid 42 becomes "42".
            if (userid.HasValue)
            {
                paramer.Add("userid", userid.ToString());
            }
            else
            {
                return new ReturnModel(false, "系统错误，请联系管理员！", -1);
            }
            // The user id is checked first, so a call missing both ids fails on the user check.
            // Either way, the same system-error message is returned.
            if (bookid.HasValue)
            {
                paramer.Add("bookid", bookid.ToString());
            }
            else
            {
                return new ReturnModel(false, "系统错误，请联系管理员！", -1);
            }

            return new ReturnModel(client.HttpPostClient.sendPost(URLConfig.LibBusBorrowService_addNew, paramer));
        }
    }
}
