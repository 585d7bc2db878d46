using System;
using api;
using apireturn;
using model;
using until;
using Xunit;

namespace tests
{
    /// <summary>
    /// The rules the jobs rest on: the checks api/ makes before it sends, ReturnModel, the time
    /// formats the parsers read, and StringUtil.checkPhone.
    /// </summary>
    public class RuleTests : Service
    {
        /// <summary>
        /// Wraps a JSON array of records in the paged envelope the parsers expect, fixing pageNum,
        /// total and pages at 1, so each test only writes the records.
        /// </summary>
        private static string reply(string records)
        {
            return "{\"result\":true,\"code\":200,\"msg\":\"ok\",\"data\":{\"pageNum\":1,\"total\":1,\"pages\":1,\"result\":" + records + "}}";
        }

        [Fact]
        public void ApiReportsTheFirstMissingFieldBeforeSending()
        {
            // Every field is blank, so the ISBN check, which comes first, supplies the message,
            // and code -1 marks a reply made locally.
            ReturnModel book = LibBusBookAPI.addNew(0, 1, "", "", "", "", "", "", "", "", "", "", "", "", "", "");
            Assert.Equal("请填写ISBN！", book.msg);
            Assert.Equal(-1, book.code);
            Assert.Equal("请选择场地！", LibBusBookSelfAPI.addNew("", 0, "").msg);
            Assert.Equal("两次密码不相同，请重新输入！", LibSysApplyAPI.addNew("name", "pw", "other", "", "", "").msg);
            Assert.Equal("两次密码输入不相同，请重新输入！", LibSysMemberAPI.changePass(password, "a", "b").msg);
            // The rejected changePass must leave the login usable, so the shared credentials still
            // work for later test classes.
            Assert.True(LibSysMemberAPI.getByLoginNamePass(loginname, password).result);

            // An eight-digit ISBN gives a failed reply with a null list instead of an empty one.
            LibBusBookReturn shortIsbn = LibBusBookAPI.getByISBN("97871111");
            Assert.False(shortIsbn.result);
            Assert.Null(shortIsbn.list);
        }

        [Fact]
        public void ReturnModelReadsEmptyMalformedAndUnpagedReplies()
        {
            // Empty text, broken JSON and a reply with no data object all fall back to result
            // false, code 400 and the same message.
            foreach (string broken in new[] { "", "{not json", "{\"result\":true,\"code\":200,\"msg\":\"ok\"}" })
            {
                ReturnModel failed = new ReturnModel(broken);
                Assert.False(failed.result);
                Assert.Equal(400, failed.code);
                Assert.Equal("链接失败", failed.msg);
            }

            // A data object without paging fields keeps the reply's result and msg but leaves
            // pages at 0.
            ReturnModel unpaged = new ReturnModel("{\"result\":true,\"code\":200,\"msg\":\"ok\",\"data\":{}}");
            Assert.True(unpaged.result);
            Assert.Equal("ok", unpaged.msg);
            Assert.Equal(0, unpaged.pages);

            ReturnModel paged = new ReturnModel(reply("[]"));
            Assert.Equal(1, paged.total);
        }

        [Fact]
        public void ParsersReadTicksMillisecondsAndText()
        {
            DateTime now = new DateTime(2024, 1, 5, 9, 30, 0);
            // createtime here is DateTime.Ticks, so 2024-01-05 09:30 must round-trip exactly.
            Assert.Equal(now, new LibBusPlaceReturn(reply("[{\"id\":1,\"name\":\"n\",\"detail\":\"\",\"createtime\":" + now.Ticks + ",\"state\":1}]")).libbusplace.Createtime);

            string loan = "{\"id\":1,\"memberid\":1,\"userid\":2,\"bookid\":3,\"isbn\":\"i\",\"title\":\"t\",\"state\":1,\"borrortime\":1700000000123,"
                + "\"usercardid\":\"\",\"useridcard\":\"\",\"usershowname\":\"\",\"usertelphone\":\"\",";
            LibBusBorrow open = new LibBusBorrowReturn(reply("[" + loan + "\"returntime\":null,\"returnid\":null}]")).libbusborrow;
            // Borrow times are Unix milliseconds added to the epoch after ToLocalTime, so the
            // expected value depends on the machine's time zone.
            Assert.Equal(new DateTime(1970, 1, 1).ToLocalTime().AddMilliseconds(1700000000123), open.Borrortime);
            // A null returntime and returnid read as default(DateTime) and 0, which is how an open
            // loan looks.
            Assert.Equal(default(DateTime), open.Returntime);
            Assert.Equal(0, open.Returnid);
            // A return one millisecond after the borrow must land exactly 1 ms later.
            LibBusBorrow closed = new LibBusBorrowReturn(reply("[" + loan + "\"returntime\":1700000000124,\"returnid\":9}]")).libbusborrow;
            Assert.Equal(open.Borrortime.AddMilliseconds(1), closed.Returntime);
            Assert.Equal(9, closed.Returnid);

            // Person records carry createtime as text, "20240105 093000", read as yyyyMMdd HHmmss,
            // which gives the same 09:30 value.
            string person = "\"id\":1,\"loginname\":\"l\",\"showname\":\"s\",\"idcard\":\"\",\"telphone\":\"\",\"createtime\":\"20240105 093000\",\"state\":1";
            Assert.Equal(now, new LibSysAdminReturn(reply("[{" + person + ",\"role\":\"r\"}]")).libsysadmin.Createtime);
            Assert.Equal(now, new LibSysApplyReturn(reply("[{" + person + "}]")).libsysapply.Createtime);
            Assert.Equal(now, new LibSysLogReturn(reply("[{\"id\":1,\"detail\":\"\",\"title\":\"\",\"isbn\":\"\",\"createtime\":\"20240105 093000\"}]")).List[0].Createtime);
            // A dashed date escapes the log parser as FormatException instead of a failed reply.
            Assert.Throws<FormatException>(() => new LibSysLogReturn(reply("[{\"id\":1,\"detail\":\"\",\"title\":\"\",\"isbn\":\"\",\"createtime\":\"2024-01-05\"}]")));
        }

        [Fact]
        public void BooksReturnSetsTheBookOnlyForOneEntry()
        {
            string book = "{\"isbn\":\"9787111111111\",\"title\":\"t\",\"image\":\"\",\"chinatype\":\"\",\"author\":\"\",\"publisher\":\"\",\"pubdate\":\"\",\"pages\":\"\","
                + "\"price\":\"\",\"binding\":\"\",\"series\":\"\",\"isbn10\":\"\",\"summary\":\"\",\"authorIntro\":\"\",\"catalog\":\"\",\"imageurl\":\"\"}";
            BooksReturn one = new BooksReturn(reply("[" + book + "]"));
            Assert.Equal("9787111111111", one.books.Isbn);

            // With two matches, books stays null and only list is filled.
            BooksReturn two = new BooksReturn(reply("[" + book + "," + book + "]"));
            Assert.Equal(2, two.list.Count);
            Assert.Null(two.books);
        }

        [Fact]
        public void CheckPhoneTakesElevenDigitMobileNumbers()
        {
            Assert.True(StringUtil.checkPhone("13912345678"));
            // Ten or twelve digits fail, as does a leading 2, so only eleven digits beginning with
            // 1 pass here.
            Assert.False(StringUtil.checkPhone("1391234567"));
            Assert.False(StringUtil.checkPhone("139123456789"));
            Assert.False(StringUtil.checkPhone("23912345678"));
        }
    }
}
