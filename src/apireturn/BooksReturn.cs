/*
 * Turns a JSON reply whose data.result holds an array of book records into a list of model.Books.
 * ReturnModel has already parsed the envelope and set result, code, msg and the paging counts.
 * Records are read only when result is true; otherwise list and books stay null.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json.Linq;

namespace apireturn
{
    public class BooksReturn : ReturnModel
    {
        public IList<model.Books> list;
        public model.Books books;

        public BooksReturn(bool result, String msg, int code)
            : base(result, msg, code)
        {

        }

        public BooksReturn(string jsonstr)
            : base(jsonstr)
        {
            if (this.result)
            {
                // The result token is written back to JSON text and parsed again as an array. A
                // missing data or result key, or a non-array value, throws here, and the exception
                // reaches the caller because only the base constructor catches.
                JArray jsonarray = JArray.Parse(obj["data"]["result"].ToString());
                list = new List<model.Books>();
                for (int i = 0; i < jsonarray.Count; i++)
                {
                    JObject jobj = (JObject)jsonarray[i];
                    model.Books book = new model.Books();
                    book.Isbn = jobj["isbn"].ToString();
                    book.Title = jobj["title"].ToString();
                    book.Image = jobj["image"].ToString();
                    book.Chinatype = jobj["chinatype"].ToString();
                    book.Author = jobj["author"].ToString();
                    book.Publisher = jobj["publisher"].ToString();
                    book.Pubdate = jobj["pubdate"].ToString();
                    // ToString keeps every field as text, so a numeric pages value 320 becomes
                    // "320" and a JSON null becomes an empty string, but a missing key throws.
                    book.Pages = jobj["pages"].ToString();
                    book.Price = jobj["price"].ToString();
                    book.Binding = jobj["binding"].ToString();
                    book.Series = jobj["series"].ToString();
                    book.Isbn10 = jobj["isbn10"].ToString();
                    book.Summary = jobj["summary"].ToString();
                    book.AuthorIntro = jobj["authorIntro"].ToString();
                    book.Catalog = jobj["catalog"].ToString();
                    book.Imageurl = jobj["imageurl"].ToString();
                    list.Add(book);
                }
                // books is set only when exactly one record came back; with zero or several it
                // stays null and only list is filled.
                if (list != null && list.Count == 1)
                {
                    books = list[0];
                }
            }
        }
    }
}
