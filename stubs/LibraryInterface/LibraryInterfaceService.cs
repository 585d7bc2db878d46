// A stand-in for the library-management service, not the service itself: it keeps its data in
// memory and serves only the endpoints under /LibraryInterface/ that api/ calls.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Web;
using Newtonsoft.Json.Linq;

namespace stubs
{
    /// <summary>
    /// In-memory stand-in of the service: one member account, and the places, shelves, books,
    /// readers, loans and returns that it adds. Replies are {result, code, msg, data}.
    /// </summary>
    public class LibraryInterfaceService
    {
        private static readonly string[] userfields = { "showname", "idcard", "telphone", "cardid", "loginname", "password" };
        private static readonly string[] bookfields = { "isbn", "title", "chinatype", "author", "publisher", "pubdate", "image", "binding", "catalog", "pages", "isbn10", "authorIntro", "summary", "series" };

        private readonly HttpListener listener = new HttpListener();
        private readonly Dictionary<string, Func<NameValueCollection, JObject>> routes;
        private readonly JObject member;
        private string memberpass;
        private readonly List<JObject> applies = new List<JObject>(), places = new List<JObject>(), shelves = new List<JObject>(),
            books = new List<JObject>(), users = new List<JObject>(), borrows = new List<JObject>(), returns = new List<JObject>();
        private int lastid;

        /// <summary>
        /// The service on http://127.0.0.1:port/LibraryInterface/, with one member account.
        /// </summary>
        public LibraryInterfaceService(int port, string loginname, string password)
        {
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/LibraryInterface/");
            memberpass = password;
            member = new JObject
            {
                ["id"] = 1, ["loginname"] = loginname, ["showname"] = loginname, ["idcard"] = "", ["telphone"] = "",
                ["role"] = "member", ["cardid"] = "", ["integral"] = 0, ["balance"] = 0, ["level"] = "",
                ["createtime"] = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds(), ["endtime"] = null, ["state"] = 1, ["days"] = 0
            };
            routes = new Dictionary<string, Func<NameValueCollection, JObject>>
            {
                ["LibSysMemberService/getByLoginNamePass"] = f => f["loginname"] == (string)member["loginname"] && f["password"] == memberpass
                    ? page(new[] { member }, f) : fail("登录名或密码错误"),
                ["LibSysMemberService/editObj"] = editMember,
                ["LibSysMemberService/changePass"] = changePass,
                ["LibSysApplyService/addNew"] = addApply,

                ["LibBusPlaceService/getByPage"] = f => page(places, f),
                ["LibBusPlaceService/addNew"] = f => add(places, put(new JObject { ["detail"] = "" }, f, "name", "detail"), f, "name"),
                ["LibBusPlaceService/editObj"] = f => { put(find(places, f["id"]), f, "name", "detail"); return done(); },
                ["LibBusPlaceService/delByID"] = f => remove(places, f),
                ["LibBusPlaceService/getByID"] = f => page(new[] { find(places, f["id"]) }, f),
                ["LibBusPlaceService/getByMemberID"] = f => page(places, f),

                ["LibBusBookSelfService/getByPage"] = f => page(shelves, f),
                ["LibBusBookSelfService/addNew"] = f => add(shelves, putShelf(new JObject { ["detail"] = "" }, f), f, "name"),
                ["LibBusBookSelfService/editObj"] = f => { putShelf(find(shelves, f["id"]), f); return done(); },
                ["LibBusBookSelfService/delByID"] = f => remove(shelves, f),
                ["LibBusBookSelfService/getByID"] = f => page(new[] { find(shelves, f["id"]) }, f),
                ["LibBusBookSelfService/getByMemberID"] = f => page(shelves, f),

                ["LibBusBookService/getByPage"] = f => page(filter(books, f), f),
                ["LibBusBookService/getWarnByPage"] = f => page(filter(books, f).Where(b => (int)b["stock"] <= openLoans(b)), f),
                ["LibBusBookService/addNew"] = f => add(books, putBook(newBook(), f), f, "isbn", "title"),
                ["LibBusBookService/editObj"] = f => { putBook(find(books, f["id"]), f); return done(); },
                ["LibBusBookService/delByID"] = f => remove(books, f),
                ["LibBusBookService/getByID"] = f => page(new[] { find(books, f["id"]) }, f),
                ["LibBusBookService/getByISBN"] = f => page(books.Where(b => f["ISBN"] == (string)b["isbn"] || f["ISBN"] == (string)b["isbn10"]), f),
                ["LibBusBookService/getByISBNTitle"] = f => page(books.Where(b => f["ISBN"] == (string)b["isbn"]
                    && (string.IsNullOrEmpty(f["title"]) || f["title"] == (string)b["title"])), f),

                ["LibBusUserService/getByPage"] = f => page(users.Where(u => contains(u, "showname", f["showname"]) && contains(u, "cardid", f["cardid"])), f),
                ["LibBusUserService/addNew"] = f => users.Any(u => (string)u["cardid"] == f["cardid"]) ? fail("会员卡号已存在")
                    : add(users, put(new JObject { ["showname"] = "", ["idcard"] = "", ["telphone"] = "", ["integral"] = 0 }, f, userfields), f, "cardid"),
                ["LibBusUserService/editObj"] = f => { put(find(users, f["id"]), f, userfields); return done(); },
                ["LibBusUserService/delByID"] = f => remove(users, f),
                ["LibBusUserService/getByID"] = f => page(new[] { find(users, f["id"]) }, f),
                ["LibBusUserService/getByInfo"] = f => page(users.Where(u => anyEquals(u, f["info"], "cardid", "idcard", "telphone", "showname")), f),

                ["LibBusBorrowService/addNew"] = addBorrow,
                ["LibBusBorrowService/getByPage"] = f => page(filter(borrows, f), f),
                ["LibBusBorrowService/getReturnPage"] = f => page(borrows.Where(b => (int)b["state"] == 1 && contains(b, "isbn", f["ISBN"])
                    && (f["userInfo"] == null || anyEquals(b, f["userInfo"], "usercardid", "useridcard", "usertelphone", "usershowname"))), f),

                ["LibBusReturnService/addNew"] = addReturn,
                ["LibBusReturnService/getByPage"] = f => page(filter(returns, f), f),
            };
        }

        /// <summary>
        /// Starts listening, serving one request at a time on a background thread.
        /// </summary>
        public void start()
        {
            listener.Start();
            new Thread(serve) { IsBackground = true }.Start();
        }

        /// <summary>
        /// Stops listening.
        /// </summary>
        public void stop()
        {
            listener.Close();
        }

        private void serve()
        {
            while (true)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                string body = new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd();
                NameValueCollection f = HttpUtility.ParseQueryString(body);
                string path = context.Request.Url.AbsolutePath.Substring("/LibraryInterface/".Length);
                JObject answer;
                if (!routes.TryGetValue(path, out Func<NameValueCollection, JObject> route))
                {
                    context.Response.StatusCode = 404;
                    answer = fail("没有该接口");
                }
                else if (path.StartsWith("LibBus") && f["memberid"] != (string)member["id"])
                {
                    answer = fail("请先登录");
                }
                else
                {
                    try
                    {
                        answer = route(f);
                    }
                    catch (Exception e)
                    {
                        answer = fail(e is Refusal ? e.Message : "参数错误");
                    }
                }
                byte[] bytes = Encoding.UTF8.GetBytes(answer.ToString());
                context.Response.ContentType = "application/json; charset=utf-8";
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
        }

        private static JObject reply(bool result, string msg, JObject data)
        {
            return new JObject { ["result"] = result, ["code"] = result ? 200 : 500, ["msg"] = msg, ["data"] = data };
        }

        private static JObject fail(string msg)
        {
            return reply(false, msg, new JObject());
        }

        private static JObject done()
        {
            return reply(true, "操作成功", new JObject());
        }

        /// <summary>
        /// The records as one page, by the page (from 1) and pagesize sent; all of them when none is.
        /// </summary>
        private static JObject page(IEnumerable<JObject> rows, NameValueCollection f)
        {
            List<JObject> all = rows.ToList();
            int size = f["pagesize"] == null ? Math.Max(all.Count, 1) : int.Parse(f["pagesize"]);
            int num = f["page"] == null ? 1 : int.Parse(f["page"]);
            return reply(true, "查询成功", new JObject
            {
                ["pageNum"] = num, ["total"] = all.Count, ["pages"] = (all.Count + size - 1) / size,
                ["result"] = new JArray(all.Skip((num - 1) * size).Take(size))
            });
        }

        /// <summary>
        /// A refusal of the request, sent back as result false with its message.
        /// </summary>
        private class Refusal : Exception
        {
            public Refusal(string msg) : base(msg)
            {
            }
        }

        private static JObject put(JObject record, NameValueCollection f, params string[] names)
        {
            foreach (string name in names.Where(n => f[n] != null))
            {
                record[name] = f[name];
            }
            return record;
        }

        private static bool contains(JObject record, string name, string value)
        {
            return value == null || ((string)record[name]).Contains(value);
        }

        private static bool anyEquals(JObject record, string info, params string[] names)
        {
            return names.Any(n => (string)record[n] == info);
        }

        /// <summary>
        /// Records filtered by the ISBN and title sent.
        /// </summary>
        private static IEnumerable<JObject> filter(List<JObject> rows, NameValueCollection f)
        {
            return rows.Where(r => contains(r, "isbn", f["ISBN"]) && contains(r, "title", f["title"]));
        }

        private static JObject find(List<JObject> rows, string id)
        {
            return rows.FirstOrDefault(r => (string)r["id"] == id) ?? throw new Refusal("记录不存在");
        }

        /// <summary>
        /// Stores a new record of the member's, once every required field has been sent.
        /// </summary>
        private JObject add(List<JObject> rows, JObject record, NameValueCollection f, params string[] required)
        {
            JObject refusal = need(f, required);
            if (refusal != null)
            {
                return refusal;
            }
            record["id"] = ++lastid;
            record["memberid"] = member["id"];
            record["createtime"] = DateTime.Now.Ticks;
            record["state"] = record["state"] ?? 1;
            rows.Add(record);
            return done();
        }

        /// <summary>
        /// A refusal naming the first required field not sent, or null when all are there.
        /// </summary>
        private static JObject need(NameValueCollection f, params string[] names)
        {
            string missing = names.FirstOrDefault(n => string.IsNullOrWhiteSpace(f[n]));
            return missing == null ? null : fail("缺少" + missing);
        }

        private static JObject remove(List<JObject> rows, NameValueCollection f)
        {
            rows.Remove(find(rows, f["id"]));
            return done();
        }

        /// <summary>
        /// Sets a shelf's fields, on a place of the member's.
        /// </summary>
        private JObject putShelf(JObject shelf, NameValueCollection f)
        {
            JObject place = find(places, f["placeid"]);
            put(shelf, f, "name", "detail");
            shelf["placeid"] = place["id"];
            shelf["placename"] = place["name"];
            return shelf;
        }

        private static JObject newBook()
        {
            JObject book = new JObject { ["bookshelfid"] = "", ["stock"] = 1, ["price"] = "", ["imageurl"] = "" };
            foreach (string name in bookfields)
            {
                book[name] = "";
            }
            return book;
        }

        private static JObject putBook(JObject book, NameValueCollection f)
        {
            put(book, f, bookfields);
            if (f["bookshelfid"] != null)
            {
                book["bookshelfid"] = int.Parse(f["bookshelfid"]);
            }
            if (f["stock"] != null)
            {
                book["stock"] = int.Parse(f["stock"]);
            }
            return book;
        }

        private int openLoans(JObject book)
        {
            return borrows.Count(b => (int)b["bookid"] == (int)book["id"] && (int)b["state"] == 1);
        }

        private JObject editMember(NameValueCollection f)
        {
            if (f["id"] != (string)member["id"])
            {
                return fail("会员不存在");
            }
            put(member, f, "showname", "idcard", "telphone");
            memberpass = f["password"] ?? memberpass;
            return done();
        }

        private JObject changePass(NameValueCollection f)
        {
            if (f["memberid"] != (string)member["id"] || f["oldpass"] != memberpass)
            {
                return fail("旧密码错误");
            }
            if (string.IsNullOrEmpty(f["newpass"]) || f["newpass"] != f["repass"])
            {
                return fail("两次密码不相同");
            }
            memberpass = f["newpass"];
            return done();
        }

        private JObject addApply(NameValueCollection f)
        {
            JObject missing = need(f, "loginname", "password", "showname", "telphone");
            if (missing != null)
            {
                return missing;
            }
            if (f["loginname"] == (string)member["loginname"] || applies.Any(a => (string)a["loginname"] == f["loginname"]))
            {
                return fail("登录名已存在");
            }
            applies.Add(put(new JObject { ["id"] = ++lastid, ["idcard"] = "", ["state"] = 0, ["createtime"] = DateTime.Now.ToString("yyyyMMdd HHmmss") },
                f, "loginname", "password", "showname", "idcard", "telphone"));
            return done();
        }

        private JObject addBorrow(NameValueCollection f)
        {
            JObject user = find(users, f["userid"]);
            JObject book = find(books, f["bookid"]);
            if ((int)book["stock"] <= openLoans(book))
            {
                return fail("库存不足");
            }
            JObject borrow = new JObject
            {
                ["userid"] = user["id"], ["bookid"] = book["id"], ["isbn"] = book["isbn"], ["title"] = book["title"],
                ["borrortime"] = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds(), ["returntime"] = null, ["returnid"] = null,
                ["usershowname"] = user["showname"], ["useridcard"] = user["idcard"], ["usertelphone"] = user["telphone"], ["usercardid"] = user["cardid"]
            };
            return add(borrows, borrow, f);
        }

        private JObject addReturn(NameValueCollection f)
        {
            JObject borrow = find(borrows, f["borrowid"]);
            if ((int)borrow["state"] != 1)
            {
                return fail("该图书已归还");
            }
            long now = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
            JObject back = new JObject { ["state"] = 3, ["borrorid"] = borrow["id"], ["returntime"] = now };
            foreach (string name in new[] { "userid", "isbn", "title", "borrortime", "usershowname", "useridcard", "usertelphone", "usercardid" })
            {
                back[name] = borrow[name];
            }
            add(returns, back, f);
            borrow["state"] = 3;
            borrow["returnid"] = back["id"];
            borrow["returntime"] = now;
            return done();
        }
    }
}
