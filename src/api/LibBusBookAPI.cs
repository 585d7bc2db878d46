/*
 * Each method wraps one book operation on the server as a static call. It builds a string
 * dictionary that starts with syscode and memberid read from BaseConfig, adds the caller's fields
 * and posts it to one URLConfig endpoint through HttpPostClient.sendPost. The response string goes
 * to the LibBusBookReturn constructor for lookups or the ReturnModel constructor for writes.
 * Checks made here run before any network call: a failed check builds a local failure result with
 * -1 and posts nothing. No state is kept between calls; BaseConfig is read fresh each time.
 */
using apireturn;
using System.Collections.Generic;
using until;

namespace api
{
    /// <summary>
    /// 图书管理
    /// </summary>
    public class LibBusBookAPI
    {
        /// <summary>
        /// 获取分页
        /// </summary>
        public static LibBusBookReturn getByPage(string ISBN, string title, int page, int pagesize, string sortname, string sortorder)
        {
            // Each key is added at most once per call, which matters because Dictionary.Add throws
            // on a repeated key; every optional field has exactly one branch that can add it.
            Dictionary<string, string> paramer = new Dictionary<string, string>();

            // The two shared keys come from static BaseConfig values, not parameters, so every
            // request carries whatever those fields hold at the moment of the call.
            paramer.Add("syscode", BaseConfig.apiCode);
            paramer.Add("memberid", BaseConfig.memberid);
            // Paging values go out as decimal strings, for example page 2 and pagesize 20 become
            // "2" and "20"; nothing here checks their range, so zero or negative values reach the
            // server unchanged.
            paramer.Add("page", page.ToString());
            paramer.Add("pagesize", pagesize.ToString());

            // Filters are optional. A value that StringUtil.IsNotNull rejects is left out of the
            // request entirely rather than sent as a blank key.
            if (StringUtil.IsNotNull(ISBN))
            {
                paramer.Add("ISBN", ISBN);
            }
            if (StringUtil.IsNotNull(title))
            {
                paramer.Add("title", title);
            }

            // sendPost hands back the response body as a string, and that string is passed
            // straight to the LibBusBookReturn constructor.
            string str = client.HttpPostClient.sendPost(URLConfig.LibBusBookService_getByPage, paramer);
            return new LibBusBookReturn(str);
        }

        /// <summary>
        /// 获取库存报警
        /// </summary>
        public static LibBusBookReturn getWarnByPage(string ISBN, string title, int page, int pagesize, string sortname, string sortorder)
        {
            // The request has exactly the keys getByPage would send for the same arguments; only
            // the endpoint differs, and nothing in this method filters by stock.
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

            string str = client.HttpPostClient.sendPost(URLConfig.LibBusBookService_getWarnByPage, paramer);
            return new LibBusBookReturn(str);
        }

        /// <summary>
        /// 新建
        /// </summary>
        public static ReturnModel addNew(int bookshelfid, int stock, string isbn, string title, string chinatype, string author, string publisher, string pubdate, string image, string binding, string catalog, string pages, string isbn10, string authorIntro, string summary, string series)
        {
            // ISBN and title are the only required text fields and are checked in that order, so a
            // call missing both reports the ISBN message; every other text field is optional.
            Dictionary<string, string> paramer = new Dictionary<string, string>();

            paramer.Add("syscode", BaseConfig.apiCode);
            paramer.Add("memberid", BaseConfig.memberid);

            if (StringUtil.IsNotNull(isbn))
            {
                paramer.Add("isbn", isbn);
            }
            else
            {
                // Returning here leaves the dictionary unsent; the failure result is built locally
                // with -1.
                return new ReturnModel(false, "请填写ISBN！", -1);
            }
            if (StringUtil.IsNotNull(title))
            {
                paramer.Add("title", title);
            }
            else
            {
                return new ReturnModel(false, "请填写书名！", -1);
            }
            // A shelf id of zero or less means no shelf, and the key is omitted rather than sent
            // as "0".
            if (bookshelfid > 0)
            {
                paramer.Add("bookshelfid", bookshelfid.ToString());
            }
            // Stock below one falls back to "1". For example, stock 0 or -3 sends "1" and stock 5
            // sends "5". This differs from editObj, where zero is kept.
            if (stock > 0)
            {
                paramer.Add("stock", stock.ToString());
            }
            else
            {
                paramer.Add("stock", "1");
            }
            // Descriptive fields pass through as given. pubdate and pages are plain strings here,
            // with no date or number format check.
            if (StringUtil.IsNotNull(chinatype))
            {
                paramer.Add("chinatype", chinatype);
            }
            if (StringUtil.IsNotNull(author))
            {
                paramer.Add("author", author);
            }
            if (StringUtil.IsNotNull(publisher))
            {
                paramer.Add("publisher", publisher);
            }
            if (StringUtil.IsNotNull(pubdate))
            {
                paramer.Add("pubdate", pubdate);
            }
            if (StringUtil.IsNotNull(image))
            {
                paramer.Add("image", image);
            }
            if (StringUtil.IsNotNull(binding))
            {
                paramer.Add("binding", binding);
            }
            if (StringUtil.IsNotNull(catalog))
            {
                paramer.Add("catalog", catalog);
            }
            if (StringUtil.IsNotNull(pages))
            {
                paramer.Add("pages", pages);
            }
            if (StringUtil.IsNotNull(isbn10))
            {
                paramer.Add("isbn10", isbn10);
            }
            if (StringUtil.IsNotNull(authorIntro))
            {
                paramer.Add("authorIntro", authorIntro);
            }
            if (StringUtil.IsNotNull(summary))
            {
                paramer.Add("summary", summary);
            }
            if (StringUtil.IsNotNull(series))
            {
                paramer.Add("series", series);
            }

            // The server's response string decides the write result; nothing is retried if
            // sendPost fails.
            return new ReturnModel(client.HttpPostClient.sendPost(URLConfig.LibBusBookService_addNew, paramer));
        }

        /// <summary>
        /// 修改
        /// </summary>
        public static ReturnModel editObj(int id, int bookshelfid, int stock, string isbn, string title, string chinatype, string author, string publisher, string pubdate, string image, string binding, string catalog, string pages, string isbn10, string authorIntro, string summary, string series)
        {
            Dictionary<string, string> paramer = new Dictionary<string, string>();

            paramer.Add("syscode", BaseConfig.apiCode);
            paramer.Add("memberid", BaseConfig.memberid );

            // The id check runs before the ISBN and title checks, so an id of zero or less gives
            // the system-error message even when those fields are also empty.
            if (id > 0)
            {
                paramer.Add("id", id.ToString());
            }
            else
            {
                return new ReturnModel(false, "系统错误，请联系管理员！", -1);
            }
            if (StringUtil.IsNotNull(isbn))
            {
                paramer.Add("isbn", isbn);
            }
            else
            {
                return new ReturnModel(false, "请填写ISBN！", -1);
            }
            if (StringUtil.IsNotNull(title))
            {
                paramer.Add("title", title);
            }
            else
            {
                return new ReturnModel(false, "请填写书名！", -1);
            }
            // As in addNew, a shelf id of zero or less leaves the key out, so an edit never sends
            // a zero shelf id.
            if (bookshelfid > 0)
            {
                paramer.Add("bookshelfid", bookshelfid.ToString());
            }
            // A stock of zero is kept, since every copy may be gone; below zero becomes "1".
            if (stock >= 0)
            {
                paramer.Add("stock", stock.ToString());
            }
            else
            {
                paramer.Add("stock", "1");
            }
            // Optional fields left empty are omitted from the request, not sent as empty strings.
            if (StringUtil.IsNotNull(chinatype))
            {
                paramer.Add("chinatype", chinatype);
            }
            if (StringUtil.IsNotNull(author))
            {
                paramer.Add("author", author);
            }
            if (StringUtil.IsNotNull(publisher))
            {
                paramer.Add("publisher", publisher);
            }
            if (StringUtil.IsNotNull(pubdate))
            {
                paramer.Add("pubdate", pubdate);
            }
            if (StringUtil.IsNotNull(image))
            {
                paramer.Add("image", image);
            }
            if (StringUtil.IsNotNull(binding))
            {
                paramer.Add("binding", binding);
            }
            if (StringUtil.IsNotNull(catalog))
            {
                paramer.Add("catalog", catalog);
            }
            if (StringUtil.IsNotNull(pages))
            {
                paramer.Add("pages", pages);
            }
            if (StringUtil.IsNotNull(isbn10))
            {
                paramer.Add("isbn10", isbn10);
            }
            if (StringUtil.IsNotNull(authorIntro))
            {
                paramer.Add("authorIntro", authorIntro);
            }
            if (StringUtil.IsNotNull(summary))
            {
                paramer.Add("summary", summary);
            }
            if (StringUtil.IsNotNull(series))
            {
                paramer.Add("series", series);
            }

            return new ReturnModel(client.HttpPostClient.sendPost(URLConfig.LibBusBookService_editObj, paramer));
        }

        /// <summary>
        /// 删除
        /// </summary>
        public static ReturnModel delByID(string id)
        {
            Dictionary<string, string> paramer = new Dictionary<string, string>();

            paramer.Add("syscode", BaseConfig.apiCode);
            paramer.Add("memberid", BaseConfig.memberid);

            // Only null is refused here. An empty string passes and is posted as an empty id,
            // unlike the StringUtil.IsNotNull checks used for required fields elsewhere.
            if (id != null)
            {
                paramer.Add("id", id);
            }
            else
            {
                return new ReturnModel(false, "系统错误，请联系管理员！", -1);
            }

            return new ReturnModel(client.HttpPostClient.sendPost(URLConfig.LibBusBookService_delByID, paramer));
        }

        /// <summary>
        /// 根据ID查询
        /// </summary>
        public static LibBusBookReturn getByID(string id)
        {
            Dictionary<string, string> paramer = new Dictionary<string, string>();

            paramer.Add("syscode", BaseConfig.apiCode);
            paramer.Add("memberid", BaseConfig.memberid);

            // The same null-only test as delByID applies: a null id returns a local
            // LibBusBookReturn failure, and any other string is posted.
            if (id != null)
            {
                paramer.Add("id", id);
            }
            else
            {
                return new LibBusBookReturn(false, "系统错误，请联系管理员！", -1);
            }

            return new LibBusBookReturn(client.HttpPostClient.sendPost(URLConfig.LibBusBookService_getByID, paramer));
        }

        /// <summary>
        /// 根据ISBN及书名查询
        /// </summary>
        public static LibBusBookReturn getByISBNTitle(string ISBN, string title)
        {
            Dictionary<string, string> paramer = new Dictionary<string, string>();

            paramer.Add("syscode", BaseConfig.apiCode);
            paramer.Add("memberid", BaseConfig.memberid);

            // Both ISBN and title are required. The ISBN must be exactly 10 or 13 characters long,
            // the lengths of ISBN-10 and ISBN-13, and its contents are not checked. For example,
            // "1234567890" (10) passes, while "123-456-7890" (12) returns the query-failed result.
            if (ISBN != null && (ISBN.Length == 10 || ISBN.Length == 13))
            {
                paramer.Add("ISBN", ISBN);
            }
            else
            {
                return new LibBusBookReturn(false, "查询失败！", -1);
            }

            // Title is tested only for null, so an empty title is still posted under the title
            // key.
            if (title != null)
            {
                paramer.Add("title", title);
            }
            else
            {
                return new LibBusBookReturn(false, "查询失败！", -1);
            }

            return new LibBusBookReturn(client.HttpPostClient.sendPost(URLConfig.LibBusBookService_getByISBNTitle, paramer));
        }

        public static LibBusBookReturn getByISBN(string ISBN)
        {
            Dictionary<string, string> paramer = new Dictionary<string, string>();

            paramer.Add("syscode", BaseConfig.apiCode);
            paramer.Add("memberid", BaseConfig.memberid);

            // This applies the same length rule as getByISBNTitle without a title. A null or
            // wrong-length ISBN stops the call before any request.
            if (ISBN != null && (ISBN.Length == 10 || ISBN.Length == 13))
            {
                paramer.Add("ISBN", ISBN);
            }
            else
            {
                return new LibBusBookReturn(false, "查询失败！", -1);
            }

            return new LibBusBookReturn(client.HttpPostClient.sendPost(URLConfig.LibBusBookService_getByISBN, paramer));
        }
    }
}
