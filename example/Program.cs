/*
 * Runs one full pass against the library service through the api wrappers. It sets BaseConfig's
 * address from the first argument, signs in with the other two, and keeps the member and its id in
 * BaseConfig. It then adds a place, a shelf on that place, a book on that shelf and a reader, then
 * lends the book and returns it. After each add it fetches the new record back by a listing or
 * lookup, because the next step needs that record's id. Last, it prints page 1 of books, loans and
 * returns.
 */
using System;
using api;
using apireturn;
using model;
using until;

namespace example
{
    /// <summary>
    /// Signs in, then adds a place, a shelf, a book and a reader, lends the book and returns it.
    /// Usage: Example [address] [loginname] [password]
    /// </summary>
    public class Program
    {
        public static void Main(string[] args)
        {
            BaseConfig.apiIP = args.Length > 0 ? args[0] : "http://127.0.0.1:8090/LibraryInterface";
            LibSysMemberReturn login = LibSysMemberAPI.getByLoginNamePass(args.Length > 1 ? args[1] : "admin", args.Length > 2 ? args[2] : "123456");
            print("sign-in", login);
            // Stops on a failed sign-in, because Libsysmember is read just below and the tests
            // expect it to be null after a wrong password.
            if (!login.result)
            {
                return;
            }
            BaseConfig.sysmember = login.Libsysmember;
            BaseConfig.memberid = login.Libsysmember.Id.ToString();

            print("place", LibBusPlaceAPI.addNew("Reading room", "first floor"));
            // The place list is taken to end with the newest place, whose Id the shelf needs.
            LibBusPlace place = last(LibBusPlaceAPI.getByMemberID().list);
            print("shelf", LibBusBookSelfAPI.addNew("A1", place.Id, "novels"));
            LibBusBookSelf shelf = last(LibBusBookSelfAPI.getByMemberID().list);
            print("book", LibBusBookAPI.addNew(shelf.id, 2, "9787111111111", "The Example", "", "An Author", "A Press", "2020", "", "", "", "300", "7111111111", "", "", ""));
            // The book is found again by the ISBN just sent, and its Id is what the loan needs.
            LibBusBook book = last(LibBusBookAPI.getByISBN("9787111111111").list);
            print("reader", LibBusUserAPI.addNew("Li Lei", "110101199001011234", "13912345678", "1001"));
            LibBusUser reader = LibBusUserAPI.getByInfo("1001").libbususer;
            print("lend", LibBusBorrowAPI.addNew(reader.Id, book.Id));
            // Open loans are searched by ISBN and the reader's card id, and the last match is
            // taken as the loan just made; the return is keyed by that loan's Id.
            LibBusBorrow loan = last(LibBusBorrowAPI.getReturnPage(book.Isbn, reader.Cardid).list);
            print("return", LibBusReturnAPI.addNew(loan.Id));

            // Each of the three listings asks for page 1 with ten rows per page.
            foreach (LibBusBook b in LibBusBookAPI.getByPage("", "", 1, 10, "", "").list)
            {
                Console.WriteLine("book " + b.Id + ": " + b.Isbn + " " + b.Title + ", stock " + b.Stock + ", shelf " + b.Bookshelfid);
            }
            foreach (LibBusBorrow b in LibBusBorrowAPI.getByPage("", "", 1, 10, "", "").list)
            {
                Console.WriteLine("loan " + b.Id + ": " + b.Title + " to " + b.Usershowname + " at " + b.Borrortime + ", returned at " + b.Returntime + " (return " + b.Returnid + ")");
            }
            foreach (LibBusReturn r in LibBusReturnAPI.getByPage("", "", 1, 10, "", "").list)
            {
                Console.WriteLine("return " + r.Id + ": " + r.Title + " from " + r.Usershowname + " at " + r.Returntime + " (loan " + r.Borrorid + ")");
            }
        }

        private static void print(string what, ReturnModel reply)
        {
            Console.WriteLine(what + ": " + reply.result + " " + reply.msg);
        }

        /// <summary>
        /// Gives the final element; on an empty list the index is -1, so the call throws rather
        /// than returning a default.
        /// </summary>
        private static T last<T>(System.Collections.Generic.IList<T> list)
        {
            return list[list.Count - 1];
        }
    }
}
