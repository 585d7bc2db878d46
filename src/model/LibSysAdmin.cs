/*
 * Holds an administrator account with login name, password, display name, ID card, phone, role,
 * creation time, state and three remarks. Unlike the member-owned records, it has no owner id, and
 * all accessors pass values through unchanged.
 */
using System;

namespace model
{
    /// <summary>
    /// 系统管理员
    /// </summary>
    public class LibSysAdmin
    {
        private int id;
        private string loginname;
        private string password;
        private string showname;
        private string idcard;
        private string telphone;
        /// <summary>
        /// Role is free text. Nothing here limits it to known values.
        /// </summary>
        private string role;
        /// <summary>
        /// DateTime.MinValue if never assigned.
        /// </summary>
        private DateTime createtime;
        /// <summary>
        /// Any int is accepted, and it holds 0 when unassigned. This class gives the codes no
        /// meaning.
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
        /// 登录名称
        /// </summary>
        public virtual string Loginname
        {
            get { return loginname; }
            set { loginname = value; }
        }
        /// <summary>
        /// 密码
        /// </summary>
        public virtual string Password
        {
            get { return password; }
            set { password = value; }
        }
        /// <summary>
        /// 显示姓名
        /// </summary>
        public virtual string Showname
        {
            get { return showname; }
            set { showname = value; }
        }
        /// <summary>
        /// 身份证
        /// </summary>
        public virtual string Idcard
        {
            get { return idcard; }
            set { idcard = value; }
        }
        /// <summary>
        /// 电话
        /// </summary>
        public virtual string Telphone
        {
            get { return telphone; }
            set { telphone = value; }
        }
        /// <summary>
        /// 身份
        /// </summary>
        public virtual string Role
        {
            get { return role; }
            set { role = value; }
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
