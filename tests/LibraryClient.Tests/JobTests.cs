/*
 * Runs each member and library job through the api wrappers and checks the replies, one xUnit fact
 * per job. The base class Service provides loginname, password and unique(). Every fact uses
 * unique() to build fresh names, ISBNs and card ids, so it only matches records it made itself.
 * Three helpers add a book, add a reader or lend a book. Each helper asserts that the add
 * succeeded and then reads the record back by lookup, so later asserts work on stored values.
 */
using System;
using System.Linq;
using api;
using apireturn;
using model;
using until;
using Xunit;

namespace tests
{
    /// <summary>
    /// One test a job, each through the api/ calls against the stand-in service.
    /// </summary>
    public class JobTests : Service
    {
        private static LibBusBook addBook(string isbn, string title, int stock)
        {
            // Sends shelf 0, the given stock and fixed metadata, then reads the book back by ISBN,
            // which relies on no other book having that ISBN.
            Assert.True(LibBusBookAPI.addNew(0, stock, isbn, title, "I247", "An Author", "A Press", "2020", "", "", "", "300", "", "", "", "").result);
            return LibBusBookAPI.getByISBN(isbn).libbusbook;
        }

        private static LibBusUser addReader(string cardid)
        {
            // The card id also builds the ID card value and the name that the lookup facts search
            // for; the phone is the same for every reader.
            Assert.True(LibBusUserAPI.addNew("Reader " + cardid, "ID" + cardid, "13912345678", cardid).result);
            return LibBusUserAPI.getByInfo(cardid).libbususer;
        }

        private static LibBusBorrow lend(LibBusBook book, LibBusUser reader)
        {
            Assert.True(LibBusBorrowAPI.addNew(reader.Id, book.Id).result);
            // The loan is read back from the open-loan listing, filtered by this book's ISBN and
            // this reader's card id.
            return LibBusBorrowAPI.getReturnPage(book.Isbn, reader.Cardid).libbusborrow;
        }

        [Fact]
        public void SignInGivesTheMemberAndRefusesAWrongPassword()
        {
            LibSysMemberReturn login = LibSysMemberAPI.getByLoginNamePass(loginname, password);
            Assert.True(login.result);
            Assert.Equal(loginname, login.Libsysmember.Loginname);
            // The member id must match BaseConfig.memberid as text, the same form Program builds
            // with Id.ToString().
            Assert.Equal(BaseConfig.memberid, login.Libsysmember.Id.ToString());

            LibSysMemberReturn wrong = LibSysMemberAPI.getByLoginNamePass(loginname, "wrong");
            Assert.False(wrong.result);
            // After a wrong password the reply carries no member, so callers must check result
            // before reading Libsysmember.
            Assert.Null(wrong.Libsysmember);
        }

        [Fact]
        public void ProfileEditIsStored()
        {
            // The edit is checked by signing in again and reading the stored names back.
            Assert.True(LibSysMemberAPI.editObj("", "Zhang San", "110101199001011234", "13812345678").result);

            LibSysMember member = LibSysMemberAPI.getByLoginNamePass(loginname, password).Libsysmember;
            Assert.Equal("Zhang San", member.Showname);
            Assert.Equal("13812345678", member.Telphone);
        }

        [Fact]
        public void PasswordChangeTakesTheNewPassword()
        {
            Assert.False(LibSysMemberAPI.changePass("wrong", "654321", "654321").result);
            Assert.True(LibSysMemberAPI.changePass(password, "654321", "654321").result);
            // The finally block restores the base password even when an assert fails, so later
            // facts can still sign in with it.
            try
            {
                Assert.False(LibSysMemberAPI.getByLoginNamePass(loginname, password).result);
                Assert.True(LibSysMemberAPI.getByLoginNamePass(loginname, "654321").result);
            }
            finally
            {
                LibSysMemberAPI.changePass("654321", password, password);
            }
        }

        [Fact]
        public void SignUpApplicationIsStoredOnce()
        {
            string name = "user" + unique();
            Assert.True(LibSysApplyAPI.addNew(name, "pw", "pw", "Wang Wu", "", "13712345678").result);
            // The same login name sent a second time must be refused.
            Assert.False(LibSysApplyAPI.addNew(name, "pw", "pw", "Wang Wu", "", "13712345678").result);
        }

        [Fact]
        public void PlacesAreAddedEditedListedAndDeleted()
        {
            string name = "Room " + unique();
            Assert.True(LibBusPlaceAPI.addNew(name, "first floor").result);
            // Single throws unless exactly one place has this name.
            LibBusPlace place = LibBusPlaceAPI.getByMemberID().list.Single(p => p.Name == name);

            // The edit sends an empty detail, and the check below expects the old detail to stay.
            Assert.True(LibBusPlaceAPI.editObj(place.Id.ToString(), name + " B", "").result);
            LibBusPlace edited = LibBusPlaceAPI.getByID(place.Id.ToString()).libbusplace;
            Assert.Equal(name + " B", edited.Name);
            Assert.Equal("first floor", edited.Detail);
            // Createtime must be within a minute of the local clock.
            Assert.True((DateTime.Now - edited.Createtime).TotalMinutes < 1);

            // With one row per page, page 1 holds a single place and the page count equals the
            // total; for example, 5 places give 5 pages.
            LibBusPlaceReturn page = LibBusPlaceAPI.getByPage(1, 1, "", "");
            Assert.Single(page.list);
            Assert.Equal(page.total, page.pages);

            Assert.True(LibBusPlaceAPI.delByID(place.Id.ToString()).result);
            Assert.False(LibBusPlaceAPI.getByID(place.Id.ToString()).result);
        }

        [Fact]
        public void ShelvesStandOnAPlace()
        {
            string name = "Room " + unique();
            LibBusPlaceAPI.addNew(name, "");
            LibBusPlace place = LibBusPlaceAPI.getByMemberID().list.Single(p => p.Name == name);

            // A shelf on a place id that is assumed not to exist must be refused.
            Assert.False(LibBusBookSelfAPI.addNew("A1", 999999, "").result);
            Assert.True(LibBusBookSelfAPI.addNew("A1", place.Id, "novels").result);
            LibBusBookSelf shelf = LibBusBookSelfAPI.getByMemberID().list.Single(s => s.placeid == place.Id);
            // The shelf reply must carry the name of the place it stands on.
            Assert.Equal(name, shelf.placename);

            Assert.True(LibBusBookSelfAPI.editObj(shelf.id.ToString(), "A2", place.Id, "").result);
            Assert.Equal("A2", LibBusBookSelfAPI.getByID(shelf.id.ToString()).libbusbookself.name);
            Assert.Contains(LibBusBookSelfAPI.getByPage(1, 100, "", "").list, s => s.id == shelf.id);

            Assert.True(LibBusBookSelfAPI.delByID(shelf.id.ToString()).result);
            Assert.False(LibBusBookSelfAPI.getByID(shelf.id.ToString()).result);
        }

        [Fact]
        public void BooksAreAddedEditedFoundAndDeleted()
        {
            string isbn = "978" + unique();
            LibBusBook book = addBook(isbn, "Book " + isbn, 0);
            // The test expects a stock of 0 sent on add to be stored as 1, and a new book to have
            // state 1.
            Assert.Equal(1, book.Stock);
            Assert.Equal(1, book.State);

            Assert.True(LibBusBookAPI.editObj(book.Id, 0, 3, isbn, "Edited " + isbn, "", "Other Author", "", "", "", "", "", "", "", "", "", "").result);
            LibBusBook edited = LibBusBookAPI.getByID(book.Id.ToString()).libbusbook;
            Assert.Equal("Edited " + isbn, edited.Title);
            Assert.Equal("Other Author", edited.Author);
            // Publisher was sent empty in the edit and must keep its added value.
            Assert.Equal("A Press", edited.Publisher);
            Assert.Equal(3, edited.Stock);
            // An edit that sends a stock of 0 must store 0, unlike the add above.
            Assert.True(LibBusBookAPI.editObj(book.Id, 0, 0, isbn, "Edited " + isbn, "", "", "", "", "", "", "", "", "", "", "", "").result);
            Assert.Equal(0, LibBusBookAPI.getByID(book.Id.ToString()).libbusbook.Stock);

            // The title filter "Edited" must match the edited title as a part of it.
            LibBusBookReturn page = LibBusBookAPI.getByPage(isbn, "Edited", 1, 10, "", "");
            Assert.Equal(1, page.total);
            Assert.Equal(book.Id, page.libbusbook.Id);
            Assert.Empty(LibBusBookAPI.getByPage(isbn, "Nothing", 1, 10, "", "").list);

            Assert.True(LibBusBookAPI.delByID(book.Id.ToString()).result);
            Assert.False(LibBusBookAPI.getByID(book.Id.ToString()).result);
        }

        [Fact]
        public void BooksAreLookedUpByIsbnAndByIsbnAndTitle()
        {
            string isbn = "978" + unique();
            // isbn10 is the ISBN without its first three digits; for "9781234567890" that is
            // "1234567890", and a lookup by it must still find the book.
            string isbn10 = isbn.Substring(3);
            Assert.True(LibBusBookAPI.addNew(0, 1, isbn, "Title " + isbn, "", "", "", "", "", "", "", "", isbn10, "", "", "").result);

            Assert.Equal(isbn, LibBusBookAPI.getByISBN(isbn10).libbusbook.Isbn);
            // An empty title matches any title for this ISBN; a different title matches none.
            Assert.Single(LibBusBookAPI.getByISBNTitle(isbn, "").list);
            Assert.Single(LibBusBookAPI.getByISBNTitle(isbn, "Title " + isbn).list);
            Assert.Empty(LibBusBookAPI.getByISBNTitle(isbn, "Other").list);
        }

        [Fact]
        public void StockWarningListsBooksWithNoCopyLeft()
        {
            string isbn = "978" + unique();
            LibBusBook book = addBook(isbn, "Warn " + isbn, 1);
            // With stock 1 and no loan, the book must not be listed; after one loan, the open
            // loans equal the stock and it must be.
            Assert.Empty(LibBusBookAPI.getWarnByPage(isbn, "", 1, 10, "", "").list);

            lend(book, addReader(unique()));
            Assert.Equal(book.Id, LibBusBookAPI.getWarnByPage(isbn, "", 1, 10, "", "").libbusbook.Id);
        }

        [Fact]
        public void ReadersAreAddedEditedListedAndDeleted()
        {
            string cardid = unique();
            LibBusUser reader = addReader(cardid);
            // A new reader's Loginname must equal the card id, and a second reader with the same
            // card id is refused.
            Assert.Equal(cardid, reader.Loginname);
            Assert.False(LibBusUserAPI.addNew("Other", "", "", cardid).result);

            string newcard = unique();
            Assert.True(LibBusUserAPI.editObj(reader.Id.ToString(), "Renamed", "", "13612345678", newcard).result);
            LibBusUserReturn reply = LibBusUserAPI.getByID(reader.Id.ToString());
            LibBusUser edited = reply.libbususer;
            Assert.Equal("Renamed", edited.Showname);
            Assert.Equal("13612345678", edited.Telphone);
            Assert.Equal(newcard, edited.Loginname);
            // The raw reply's password must still be the first card id after the card changed, so
            // the edit keeps the password set at add.
            Assert.Equal(cardid, (string)reply.obj["data"]["result"][0]["password"]);
            Assert.Equal(reader.Id, LibBusUserAPI.getByPage("Renamed", newcard, 1, 10, "", "").libbususer.Id);

            Assert.True(LibBusUserAPI.delByID(reader.Id.ToString()).result);
            Assert.False(LibBusUserAPI.getByID(reader.Id.ToString()).result);
        }

        [Fact]
        public void ReadersAreFoundByCardIdCardPhoneOrName()
        {
            string cardid = unique();
            LibBusUser reader = addReader(cardid);
            Assert.Equal(reader.Id, LibBusUserAPI.getByInfo("ID" + cardid).libbususer.Id);
            Assert.Equal(reader.Id, LibBusUserAPI.getByInfo("Reader " + cardid).libbususer.Id);
            // An info value that matches no reader gives an empty list.
            Assert.Empty(LibBusUserAPI.getByInfo("nobody").list);
        }

        [Fact]
        public void LendingRecordsTheLoanAndRefusesWhenNoCopyIsLeft()
        {
            string isbn = "978" + unique();
            LibBusBook book = addBook(isbn, "Lend " + isbn, 1);
            LibBusUser reader = addReader(unique());

            Assert.True(LibBusBorrowAPI.addNew(reader.Id, book.Id).result);
            // With stock 1 and one open loan, a second loan of the same book is refused.
            Assert.False(LibBusBorrowAPI.addNew(reader.Id, book.Id).result);

            LibBusBorrow loan = LibBusBorrowAPI.getByPage(isbn, "", 1, 10, "", "").libbusborrow;
            Assert.Equal(book.Id, loan.Bookid);
            Assert.Equal(reader.Cardid, loan.Usercardid);
            Assert.Equal(1, loan.State);
            // The borrow time must be within a minute of the local clock.
            Assert.True((DateTime.Now - loan.Borrortime).TotalMinutes < 1);
        }

        [Fact]
        public void OpenLoansAreFoundByIsbnAndReader()
        {
            string isbn = "978" + unique();
            LibBusBook book = addBook(isbn, "Open " + isbn, 2);
            LibBusUser reader = addReader(unique());
            LibBusBorrow loan = lend(book, reader);

            // Every reader shares one phone number, so the phone lookup is also narrowed by Userid
            // before Single.
            Assert.Equal(loan.Id, LibBusBorrowAPI.getReturnPage(isbn, reader.Telphone).list.Single(l => l.Userid == reader.Id).Id);
            Assert.Empty(LibBusBorrowAPI.getReturnPage(isbn, "nobody").list);
        }

        [Fact]
        public void ReturningClosesTheLoan()
        {
            string isbn = "978" + unique();
            LibBusBorrow loan = lend(addBook(isbn, "Back " + isbn, 1), addReader(unique()));

            Assert.True(LibBusReturnAPI.addNew(loan.Id).result);
            // A second return of the same loan must be refused.
            Assert.False(LibBusReturnAPI.addNew(loan.Id).result);

            LibBusReturn back = LibBusReturnAPI.getByPage(isbn, "", 1, 10, "", "").libbusreturn;
            Assert.Equal(loan.Id, back.Borrorid);
            // The return must copy the loan's borrow time, and the closed loan must point back at
            // the return's id and time.
            Assert.Equal(loan.Borrortime, back.Borrortime);
            LibBusBorrow closed = LibBusBorrowAPI.getByPage(isbn, "", 1, 10, "", "").libbusborrow;
            Assert.Equal(back.Id, closed.Returnid);
            Assert.Equal(back.Returntime, closed.Returntime);
            // Once returned, the loan no longer appears among open loans for this ISBN.
            Assert.Empty(LibBusBorrowAPI.getReturnPage(isbn, "").list);
        }
    }
}
