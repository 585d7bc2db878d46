/*
 * Records one return. It holds the member and borrower involved, the book's ISBN and title, a
 * state code, the original borrow time, the id of the borrowing record it refers to, and the
 * return time. It also keeps string copies of the borrower's name, ID card, phone and card number.
 * It mirrors LibBusBorrow field for field, except that it has no book id. It points back with
 * Borrorid, where the borrow record points forward with Returnid.
 */
using System;

namespace model
{
    /// <summary>
    /// 还书记录
    /// </summary>
    public class LibBusReturn
    {
        private int id;
        private int memberid;
        private int userid;
        /// <summary>
        /// Only ISBN and title identify the book here, since there is no book id field.
        /// </summary>
        private string isbn;
        private string title;
        /// <summary>
        /// Any int can be stored, not just the listed codes. Unassigned, it is 0.
        /// </summary>
        private int state;
        /// <summary>
        /// A separate copy of the borrow time. It is DateTime.MinValue if unset.
        /// </summary>
        private DateTime borrortime;
        /// <summary>
        /// Counterpart of LibBusBorrow.Returnid. It is 0 while unassigned, and nothing here checks
        /// that the two ids agree.
        /// </summary>
        private int borrorid;
        private DateTime returntime;
        private string remark1;
        private string remark2;
        private string remark3;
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
        /// 公民ID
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
        /// 状态 3.归还 4.损坏（丢失）
        /// </summary>
        public virtual int State
        {
            get { return state; }
            set { state = value; }
        }
        /// <summary>
        /// 借阅时间
        /// </summary>
        public virtual DateTime Borrortime
        {
            get { return borrortime; }
            set { borrortime = value; }
        }
        /// <summary>
        /// 借阅记录ID
        /// </summary>
        public virtual int Borrorid
        {
            get { return borrorid; }
            set { borrorid = value; }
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
