/*
 * Defines a borrowing level with a name, a description, a creation time, a points threshold, a
 * state and three remarks. Accessors store values unchanged. Nothing here compares Integral
 * against a borrower's points.
 */
using System;

namespace model
{
    /// <summary>
    /// 借阅等级
    /// </summary>
    public class LibSysLevel
    {
        private int id;
        private string name;
        private string detail;
        /// <summary>
        /// DateTime.MinValue if never assigned.
        /// </summary>
        private DateTime createtime;
        /// <summary>
        /// Plain int threshold with no range check, so zero or negative values are accepted.
        /// </summary>
        private int integral;
        /// <summary>
        /// Accepts any int. It holds 0 when unassigned.
        /// </summary>
        private int state;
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
        /// 借阅等级
        /// </summary>
        public virtual string Name
        {
            get { return name; }
            set { name = value; }
        }
        /// <summary>
        /// 级别描述
        /// </summary>
        public virtual string Detail
        {
            get { return detail; }
            set { detail = value; }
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
        /// 积分达标数
        /// </summary>
        public virtual int Integral
        {
            get { return integral; }
            set { integral = value; }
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
