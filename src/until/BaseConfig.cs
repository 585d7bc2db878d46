using model;

namespace until
{
    /// <summary>
    /// Process-wide settings shared by every form. The server address and code are fixed at
    /// startup. The member fields hold the current login and are written by code outside this
    /// class.
    /// </summary>
    public class BaseConfig
    {
        /// <summary>
        /// API  IP 
        /// </summary>
       public static string apiIP = "https://203.0.113.10:8090/LibraryInterface" ;

       /// <summary>
       /// API 安全码
       /// </summary>
       public static string apiCode = "YOUR_API_CODE";

       /// <summary>
       /// 当前登录用户信息
       /// </summary>
       public static LibSysMember sysmember;

       /// <summary>
       /// 当前登录用户ID
       /// </summary>
       public static string memberid= "";
    }
  
}
