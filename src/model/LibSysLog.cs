/*
 * Records one action by a member: who acted, an integer category, a free-text detail, the ISBN and
 * title of the book involved, a creation time and three remarks. All accessors store values as
 * given. The category codes are not defined in this class.
 */
using System;

namespace model
{
    /// <summary>
    /// 公民操作记录
    /// </summary>
    public class LibSysLog
    {

        private int id;
        private int memberid;
        /// <summary>
        /// Plain int. Any value is stored, and it is 0 if never assigned.
        /// </summary>
        private int category;
        private string detail;
        /// <summary>
        /// ISBN and title are held as text with no book id, so the entry is tied to a book only by
        /// these strings.
        /// </summary>
        private string isbn;
        private string title;
        /// <summary>
        /// DateTime.MinValue if never assigned.
        /// </summary>
        private DateTime createtime;
        private string remark1;
        private string remark2;
        private string remark3;

        /// <summary>
        /// ID
        /// </summary>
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
        /// 类别
        /// </summary>
        public virtual int Category
        {
            get { return category; }
            set { category = value; }
        }
        /// <summary>
        /// 详情
        /// </summary>
        public virtual string Detail
        {
            get { return detail; }
            set { detail = value; }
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
        /// 创建时间
        /// </summary>
        public virtual DateTime Createtime
        {
            get { return createtime; }
            set { createtime = value; }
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
    }
}
