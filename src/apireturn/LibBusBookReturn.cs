/*
 * Builds LibBusBook objects from the data.result array of a reply that ReturnModel has already
 * split into envelope fields. Each object mixes integer ids and counts, a tick-based creation time
 * and the same text fields as the plain book records. Nothing is read when result is false,
 * leaving list and libbusbook null.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json.Linq;
using model;

namespace apireturn
{
    public class LibBusBookReturn : ReturnModel
    {
        public IList<LibBusBook> list;
        public LibBusBook libbusbook;

        public LibBusBookReturn(bool result, String msg, int code)
            : base(result, msg, code)
        {

        }

        public LibBusBookReturn(string jsonstr)
            : base(jsonstr)
        {
            if (this.result)
            {
                JArray jsonarray = JArray.Parse(obj["data"]["result"].ToString());
                list = new List<LibBusBook>();
                for (int i = 0; i < jsonarray.Count; i++)
                {
                    JObject jobj = (JObject)jsonarray[i];
                    LibBusBook bean = new LibBusBook();
                    // Explicit JToken casts convert numeric values to int; a missing or null id,
                    // memberid, state or stock throws and ends construction.
                    bean.Id = (int)jobj["id"];
                    bean.Memberid = (int)jobj["memberid"];
                    // bookshelfid is optional. A missing key, a JSON null (whose ToString is
                    // empty) or an empty string leaves Bookshelfid at its default instead of
                    // casting.
                    if (jobj["bookshelfid"] != null && jobj["bookshelfid"].ToString() != String.Empty)
                    {
                        bean.Bookshelfid = (int)jobj["bookshelfid"];
                    }
                    // The long is taken as DateTime ticks, 100-nanosecond units counted from
                    // DateTime.MinValue, so 10000000 gives one second past that minimum rather
                    // than a Unix timestamp.
                    bean.Createtime = new DateTime((long)jobj["createtime"]);
                    bean.State = (int)jobj["state"];
                    bean.Stock = (int)jobj["stock"];
                    bean.Isbn = jobj["isbn"].ToString();
                    bean.Title = jobj["title"].ToString();
                    bean.Image = jobj["image"].ToString();
                    bean.Chinatype = jobj["chinatype"].ToString();
                    bean.Author = jobj["author"].ToString();
                    bean.Publisher = jobj["publisher"].ToString();
                    bean.Pubdate = jobj["pubdate"].ToString();
                    bean.Pages = jobj["pages"].ToString();
                    bean.Price = jobj["price"].ToString();
                    bean.Binding = jobj["binding"].ToString();
                    bean.Series = jobj["series"].ToString();
                    bean.Isbn10 = jobj["isbn10"].ToString();
                    bean.Summary = jobj["summary"].ToString();
                    bean.AuthorIntro = jobj["authorIntro"].ToString();
                    bean.Catalog = jobj["catalog"].ToString();
                    bean.Imageurl = jobj["imageurl"].ToString();
                    list.Add(bean);
                }
                // libbusbook is set only when the array held exactly one item.
                if (list != null && list.Count == 1)
                {
                    libbusbook = list[0];
                }
            }
        }
    }
}
