/*
 * Represents one borrowing record. It holds the member the record belongs to, the borrower and
 * book ids, a snapshot of the book's ISBN and title, and a state code. It also holds borrow and
 * return times and string copies of the borrower's name, ID card, phone and card number. Nothing
 * in this class keeps those copies in step with the book or borrower records. Until assigned,
 * Returnid is 0 and Returntime is DateTime.MinValue.
 */
using System;

namespace model
{
    /// <summary>
    /// 借阅
    /// </summary>
    public class LibBusBorrow
    {
        private int id;
        private int memberid;
        private int userid;
        /// <summary>
        /// The book id is held alongside Isbn and Title, and nothing here checks that they describe
        /// the same book.
        /// </summary>
        private int bookid;
        private string isbn;
        private string title;
        /// <summary>
        /// Any int is accepted. Before assignment the value is 0, which is none of the listed
        /// states.
        /// </summary>
        private int state;
        private DateTime borrortime;
        /// <summary>
        /// Link to the matching return record. It is 0 while unset.
        /// </summary>
        private int returnid;
        /// <summary>
        /// DateTime is a value type, so this field cannot be null; an unset time reads as
        /// DateTime.MinValue.
        /// </summary>
        private DateTime returntime;
        private string remark1;
        private string remark2;
        private string remark3;
        /// <summary>
        /// This and the three borrower fields below are plain string copies, stored without any
        /// format check.
        /// </summary>
        private string usershowname;
        private string useridcard;
        private string usertelphone;
        private string usercardid;

        public virtual int Id
        {
            get { return id; }
            set { id = value; }
        }
        /// <summary>
        /// 所属公民ID
        /// </summary>
        public virtual int Memberid
        {
            get { return memberid; }
            set { memberid = value; }
        }
        /// <summary>
        /// 借阅者ID
        /// </summary>
        public virtual int Userid
        {
            get { return userid; }
            set { userid = value; }
        }
        /// <summary>
        /// 图书ID
        /// </summary>
        public virtual int Bookid
        {
            get { return bookid; }
            set { bookid = value; }
        }
        /// <summary>
        /// 图书编码
        /// </summary>
        public virtual string Isbn
        {
            get { return isbn; }
            set { isbn = value; }
        }
        /// <summary>
        /// 图书名称
        /// </summary>
        public virtual string Title
        {
            get { return title; }
            set { title = value; }
        }
        /// <summary>
        /// 状态 1.正常 2.超期 3.归还 4.损坏
        /// </summary>
        public virtual int State
        {
            get { return state; }
            set { state = value; }
        }
        /// <summary>
        /// 借阅日期
        /// </summary>
        public virtual DateTime Borrortime
        {
            get { return borrortime; }
            set { borrortime = value; }
        }
        /// <summary>
        /// 归还记录ID
        /// </summary>
        public virtual int Returnid
        {
            get { return returnid; }
            set { returnid = value; }
        }
        /// <summary>
        /// 归还日期
        /// </summary>
        public virtual DateTime Returntime
        {
            get { return returntime; }
            set { returntime = value; }
        }
        /// <summary>
        /// 备注1
        /// </summary>
        public virtual string Remark1
        {
            get { return remark1; }
            set { remark1 = value; }
        }
        /// <summary>
        /// 备注2
        /// </summary>
        public virtual string Remark2
        {
            get { return remark2; }
            set { remark2 = value; }
        }
        /// <summary>
        /// 备注3
        /// </summary>
        public virtual string Remark3
        {
            get { return remark3; }
            set { remark3 = value; }
        }

        /// <summary>
        /// 借阅人姓名
        /// </summary>
        public virtual string Usershowname
        {
            get { return usershowname; }
            set { usershowname = value; }
        }

        /// <summary>
        /// 借阅人身份证
        /// </summary>
        public virtual string Useridcard
        {
            get { return useridcard; }
            set { useridcard = value; }
        }

        /// <summary>
        /// 借阅者电话
        /// </summary>
        public virtual string Usertelphone
        {
            get { return usertelphone; }
            set { usertelphone = value; }
        }
        /// <summary>
        /// 借阅者借阅证
        /// </summary>
        public virtual string Usercardid
        {
            get { return usercardid; }
            set { usercardid = value; }
        }
    }
}
