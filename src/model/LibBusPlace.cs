/*
 * Holds one storage location owned by a member, with its name, a free-text detail, an integer
 * state, a creation time and three remark strings. Every accessor passes values straight through
 * with no checks.
 */
using System;

namespace model
{
    /// <summary>
    /// 书架
    /// </summary>
    public class LibBusPlace
    {

        private int id;
        /// <summary>
        /// Owner id. Nothing here ties it to an existing member record.
        /// </summary>
        private int memberid;
        private string name;
        private string detail;
        /// <summary>
        /// Integer state with no meanings given in this class. Any value is stored, and it holds 0
        /// when unassigned.
        /// </summary>
        private int state;
        /// <summary>
        /// Reads as DateTime.MinValue if never set.
        /// </summary>
        private DateTime createtime;
        private string remark1;
        private string remark2;
        private string remark3;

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
        /// 书架
        /// </summary>
        public virtual string Name
        {
            get { return name; }
            set { name = value; }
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
        /// 状态
        /// </summary>
        public virtual int State
        {
            get { return state; }
            set { state = value; }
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
