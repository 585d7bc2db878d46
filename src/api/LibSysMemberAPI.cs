/*
 * Handles the member's own account through three calls to LibSysMemberService endpoints. The login
 * lookup posts syscode with a login name and password, and returns a LibSysMemberReturn. The
 * profile edit and the password change act on BaseConfig.memberid and return ReturnModel results.
 * Each method runs its checks before posting, and a failed check returns a local -1 result without
 * a request.
 */
using apireturn;
using System;
using System.Collections.Generic;
using until;

namespace api
{
    /// <summary>
    /// 会员管理
    /// </summary>
    public class LibSysMemberAPI
    {
        /// <summary>
        /// 根据登录名密码获取
        /// </summary>
        public static LibSysMemberReturn getByLoginNamePass(string loginname, string password)
        {
            Dictionary<string, string> paramer = new Dictionary<string, string>();

            // Login sends no member id, because only syscode and the two credentials are posted.
            paramer.Add("syscode", BaseConfig.apiCode);

            if (StringUtil.IsNotNull(loginname))
            {
                paramer.Add("loginname", loginname);
            }
            else
            {
                return new LibSysMemberReturn(false, "请输入用户名！", -1);
            }
            if (StringUtil.IsNotNull(password))
            {
                paramer.Add("password", password);
            }
            else
            {
                return new LibSysMemberReturn(false, "请输入密码！", -1);
            }

            return new LibSysMemberReturn(client.HttpPostClient.sendPost(URLConfig.LibSysMemberService_getByLoginNamePass, paramer));
        }

        public static ReturnModel editObj(string password, string showname, string idcard, string telphone)
        {
            Dictionary<string, string> paramer = new Dictionary<string, string>();

            paramer.Add("syscode", BaseConfig.apiCode);
            // The member's own id goes under the key "id" here, not "memberid", and no memberid
            // key is sent.
            paramer.Add("id", BaseConfig.memberid);

            // All four fields are optional, and empty ones are omitted. A call with every field
            // empty still posts syscode and id.
            if (StringUtil.IsNotNull(password))
            {
                paramer.Add("password", password);
            }

            if (StringUtil.IsNotNull(showname))
            {
                paramer.Add("showname", showname);
            }

            if (StringUtil.IsNotNull(idcard))
            {
                paramer.Add("idcard", idcard);
            }

            if (StringUtil.IsNotNull(telphone))
            {
                paramer.Add("telphone", telphone);
            }

            return new ReturnModel(client.HttpPostClient.sendPost(URLConfig.LibSysMemberService_editObj, paramer));
        }

        public static ReturnModel changePass(string oldpass, string newpass, string repass)
        {
            Dictionary<string, string> paramer = new Dictionary<string, string>();

            paramer.Add("syscode", BaseConfig.apiCode);
            paramer.Add("memberid", BaseConfig.memberid);

            // All three values must pass StringUtil.IsNotNull before the match test. The
            // dictionary is filled along the way, but it is posted only when newpass equals
            // repass.
            if (StringUtil.IsNotNull(oldpass))
            {
                paramer.Add("oldpass", oldpass);
            }
            else
            {
                return new ReturnModel(false, "请输入旧密码！", -1);
            }
            if (StringUtil.IsNotNull(newpass))
            {
                paramer.Add("newpass", newpass);
            }
            else
            {
                return new ReturnModel(false, "请输入新密码！", -1);
            }
            if (StringUtil.IsNotNull(repass))
            {
                paramer.Add("repass", repass);
            }
            else
            {
                return new ReturnModel(false, "请输入重复密码！", -1);
            }

            // newpass is non-null after the checks above, so Equals cannot throw. For example,
            // "abc" and "abd" return the mismatch result and nothing is sent.
            if (newpass.Equals(repass))
            {
                return new ReturnModel(client.HttpPostClient.sendPost(URLConfig.LibSysMemberService_changePass, paramer));
            }
            else
            {
                return new ReturnModel(false, "两次密码输入不相同，请重新输入！", -1);
            }
        }
    }
}
