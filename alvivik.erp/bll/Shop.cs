/*
 * Logs in and looks up users on the shop server through BllTemplate.Request, adding /api/Login or
 * /api/UserInfo to the base URL.
 */
using Newtonsoft.Json.Linq;
using TalriVo.Models;
using TalriVo.Models.Print;

namespace alvivik.erp.bll
{
    /// <summary>
    /// 服务器登录接口
    /// </summary>
    public class Shop
    {
        private readonly string url;

        public Shop(string url)
        {
            this.url = url;
        }

        /// <summary>
        /// 登录，返回 token，失败返回 "" 并在 message 中说明原因
        /// </summary>
        public string Login(string userName, string password, ref string message)
        {
            var res = BllTemplate.Request(url + "/api/Login", new RequestData() { ModelName = nameof(SysUser), Data = new SysUser() { UserName = userName, Password = password } });
            // message is set on success as well as on failure.
            message = res.ErrorMsg;
            // The token is whatever Data holds, turned into a string; a successful answer with no
            // Data also gives "".
            return res.ErrorCode == (int)ErrorType.etSuccess && res.Data != null ? res.Data.ToString() : "";
        }

        /// <summary>
        /// token 对应的用户，失败返回 null
        /// </summary>
        public SysUser UserInfo(string token)
        {
            // The token itself is sent as Data.
            var res = BllTemplate.Request(url + "/api/UserInfo", new RequestData() { ModelName = nameof(SysUser), Data = token });
            return res.ErrorCode == (int)ErrorType.etSuccess && res.Data is JToken data ? data.ToObject<SysUser>() : null;
        }
    }
}
