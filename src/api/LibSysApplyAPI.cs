/*
 * Sends a registration application to the LibSysApplyService endpoint and returns the server's
 * reply as a ReturnModel. Unlike the business API classes, it posts syscode only and no memberid.
 * Fields are checked in a fixed order (login name, password, password match, display name, phone),
 * and the first failure returns its own message with -1 and no request. The ID card number is
 * optional.
 */
using apireturn;
using System;
using System.Collections.Generic;
using until;

namespace api
{
    /// <summary>
    /// 注册申请
    /// </summary>
    public class LibSysApplyAPI
    {
        /// <summary>
        /// 新建申请
        /// </summary>
        public static ReturnModel addNew(string loginname, string password, string repeatpass, string showname, string idcard, string telphone)
        {
            Dictionary<string, string> paramer = new Dictionary<string, string>();

            paramer.Add("syscode", BaseConfig.apiCode);

            if (StringUtil.IsNotNull(loginname))
            {
                paramer.Add("loginname", loginname);
            }
            else
            {
                return new ReturnModel(false, "请输入登录名！", -1);
            }
            if (StringUtil.IsNotNull(password))
            {
                paramer.Add("password", password);
            }
            else
            {
                return new ReturnModel(false, "请输入密码！", -1);
            }

            // password is known to be non-null here, so Equals cannot throw. A null or different
            // repeatpass gives the mismatch message, for example "abc" against "abd". repeatpass
            // is only compared locally and is never added to the request.
            if (!password.Equals(repeatpass))
            {
                return new ReturnModel(false, "两次密码不相同，请重新输入！", -1);
            }

            if (StringUtil.IsNotNull(showname))
            {
                paramer.Add("showname", showname);
            }
            else
            {
                return new ReturnModel(false, "请输入姓名！", -1);
            }
            // The ID card number is optional. It sits between the required display name and phone
            // checks but cannot fail the call.
            if (StringUtil.IsNotNull(idcard))
            {
                paramer.Add("idcard", idcard);
            }
            if (StringUtil.IsNotNull(telphone))
            {
                paramer.Add("telphone", telphone);
            }
            else
            {
                return new ReturnModel(false, "请输入手机号！", -1);
            }

            return new ReturnModel(client.HttpPostClient.sendPost(URLConfig.LibSysApplyService_addNew, paramer));
        }
    }
}
