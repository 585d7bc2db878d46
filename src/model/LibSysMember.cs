/*
 * Holds one member account, the type that the sign-in reply carries and that Program stores in
 * BaseConfig. It keeps login and display names, an ID card, phone, role, card number, points,
 * balance, level, state, a day count and two times. Every property reads and writes its own
 * private field without checks or conversion, so nulls and default values come back exactly as
 * set. The properties are virtual, so a subclass can replace any of them.
 */
using System;

namespace model
{
    /// <summary>
    /// 会员
    /// </summary>
    public class LibSysMember
    {
        /// <summary>
        /// Program turns Id into a string for BaseConfig.memberid, and the tests compare that
        /// string with it.
        /// </summary>
        private int id;
        private string loginname;
        private string showname;
        private string idcard;
        private string telphone;
        private string role;
        private string cardid;
        private int integral;
        /// <summary>
        /// Stored as float, so only about seven significant digits are kept; a balance of 12345.67
        /// is near the largest that still keeps two exact decimal places.
        /// </summary>
        private float balance;
        private string level;
        private int state;
        private int days;
        /// <summary>
        /// A DateTime that is never set reads as DateTime.MinValue.
        /// </summary>
        private DateTime createtime;
        /// <summary>
        /// Not nullable, so a member with no end time gets DateTime.MinValue here rather than null.
        /// </summary>
        private DateTime endtime;
        /// <summary>
        /// ID
        /// </summary>
        public virtual int Id
        {
            get { return id; }
            set { id = value; }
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
        /// 会员卡号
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
        /// 天数
        /// </summary>
        public virtual int Days
        {
            get { return days; }
            set { days = value; }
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
        /// 到期时间
        /// </summary>
        public virtual DateTime Endtime
        {
            get { return endtime; }
            set { endtime = value; }
        }
    }
}
