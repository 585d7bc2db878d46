/*
 * Maps each loan record in data.result to a LibBusBorrow. The record carries member, user and book
 * ids, the isbn and title, a state, borrow and return times, and the borrower's card, id card,
 * display name and phone. Borrow and return times go through
 * until.StringUtil.ConvertLongToDateTime rather than straight into the DateTime constructor.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json.Linq;
using model;

namespace apireturn
{
    public class LibBusBorrowReturn : ReturnModel
    {
        public IList<LibBusBorrow> list;
        public LibBusBorrow libbusborrow;

        public LibBusBorrowReturn(bool result, String msg, int code)
            : base(result, msg, code)
        {

        }

        public LibBusBorrowReturn(string jsonstr)
            : base(jsonstr)
        {
            if (this.result)
            {
                JArray jsonarray = JArray.Parse(obj["data"]["result"].ToString());
                list = new List<LibBusBorrow>();
                for (int i = 0; i < jsonarray.Count; i++)
                {
                    JObject jobj = (JObject)jsonarray[i];
                    LibBusBorrow bean = new LibBusBorrow();
                    bean.Id = (int)jobj["id"];
                    bean.Memberid = (int)jobj["memberid"];
                    bean.Userid = (int)jobj["userid"];
                    bean.Bookid = (int)jobj["bookid"];
                    bean.Isbn = jobj["isbn"].ToString();
                    bean.Title = jobj["title"].ToString();
                    bean.State = (int)jobj["state"];
                    // borrortime has no null check, so a record without a borrow time throws out
                    // of the constructor.
                    bean.Borrortime = until.StringUtil.ConvertLongToDateTime((long)jobj["borrortime"]);
                    // returntime and returnid are null on a loan not yet returned; the properties
                    // then keep their defaults.
                    if (jobj["returntime"].Type != JTokenType.Null) {
                        bean.Returntime = until.StringUtil.ConvertLongToDateTime((long)jobj["returntime"]);
                    }
                    if (jobj["returnid"].Type != JTokenType.Null)
                    {
                        bean.Returnid = (int)jobj["returnid"];
                    }
                    // The four user fields are copied as text; a missing key throws and a JSON
                    // null gives an empty string.
                    bean.Usercardid = jobj["usercardid"].ToString();
                    bean.Useridcard = jobj["useridcard"].ToString();
                    bean.Usershowname = jobj["usershowname"].ToString();
                    bean.Usertelphone = jobj["usertelphone"].ToString();

                    list.Add(bean);
                }
                // libbusborrow is set only when the reply held exactly one loan.
                if (list != null && list.Count == 1)
                {
                    libbusborrow = list[0];
                }
            }
        }
    }
}
