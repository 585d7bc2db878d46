/*
 * Describes a borrower account: login name and password, display name, ID card, phone, role, card
 * number, points, balance, level, state, creation time and remarks. Sysmemberid records which
 * member owns the account. All accessors store and return values unchanged, so formats such as
 * phone numbers are not checked here. StringUtil.checkPhone offers a separate phone check.
 */
using System;

namespace model
{
    /// <summary>
    /// 借阅者
    /// </summary>
    public class LibBusUser
    {
        private int id;
        private int sysmemberid;
        private string loginname;
        private string password;
        private string showname;
        private string idcard;
        /// <summary>
        /// Stored as given. If StringUtil.checkPhone is applied to it, the value must be exactly 11
        /// characters to pass.
        /// </summary>
        private string telphone;
        private string role;
        private string cardid;
        /// <summary>
        /// Integer points with no bound, so negative totals are possible.
        /// </summary>
        private int integral;
        /// <summary>
        /// Binary float, so decimal amounts such as 0.1 are stored approximately and repeated sums
        /// can drift by small fractions.
        /// </summary>
        private float balance;
        /// <summary>
        /// Level is a string, not an id. Nothing here links it to a LibSysLevel record.
        /// </summary>
        private string level;
        /// <summary>
        /// Accepts any int. It holds 0 when unassigned.
        /// </summary>
        private int state;
        /// <summary>
        /// DateTime.MinValue if never set.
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
        /// 所属用户ID
        /// </summary>
        public virtual int Sysmemberid
        {
            get { return sysmemberid; }
            set { sysmemberid = value; }
        }
        /// <summary>
        /// 登录名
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
        /// 借阅证
        /// </summary>
        public virtual string Cardid
        {
            get { return cardid; }
            set { cardid = value; }
        }
        /// <summary>
        /// 积分
        /// </summary>
        public virtual int Integral
        {
            get { return integral; }
            set { integral = value; }
        }
        /// <summary>
        /// 余额
        /// </summary>
        public virtual float Balance
        {
            get { return balance; }
            set { balance = value; }
        }
        /// <summary>
        /// 级别
        /// </summary>
        public virtual string Level
        {
            get { return level; }
            set { level = value; }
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
        /// 记录建立时间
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
