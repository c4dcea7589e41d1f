/*
 * Holds process-wide settings and session state in one static instance: server addresses,
 * watch/complete/error folders, login token, current user and the company's printery accounts.
 * Init must run first; it overrides the default values from the executable's appSettings.
 * App.OnLogin then fills token, user and printeries, and LoginPrintery logs each printery into the
 * order platform through HttpHelper.post.
 */
using alvivik.erp.printer_sysazo.Page;
using TalriVo.Models.Print;
using alvivik.erp.models;
using alvivik.erp.models.printer.Request;
using System;
using System.Collections.Generic;
using System.Configuration;
using alvivik.utils;
using alvivik.erp.printer_sysazo.ViewModel;

namespace alvivik.erp.printer_sysazo
{
    public class SysConfig
    {
        public static SysConfig instance { get; private set; } = new SysConfig();

        /// <summary>
        /// 服务器接口地址
        /// </summary>
        public string url_server { get; set; } = "https://www.shopserver.example";
        /// <summary>
        /// 服务器店铺接口地址
        /// </summary>
        public string url_shop { get { return this.url_server + "/api/Shop"; } }
        /// <summary>
        /// 服务器打印服务接口地址
        /// </summary>
        public string url_print { get { return this.url_server + "/api/Print"; } }
        /// <summary>
        /// 电商平台接口地址
        /// </summary>
        public string url_sysazo { get; set; } = "http://www.printplatform.example:8080/api/client/order.aspx";
        /// <summary>
        /// Target of HttpHelper.upload; the UploadUrl setting can override it.
        /// </summary>
        public string url_sysazo_upload { get; set; } = "http://www.printplatform.example:8080/api/client/upload.aspx";

        /// <summary>
        /// Stays empty until the shop login succeeds; App.OnLogin treats empty as a failed login.
        /// </summary>
        public string token { get; set; } = string.Empty;
        /// <summary>
        /// MainWindowUtils treats an empty value as "not configured" and opens the settings page
        /// instead of starting file watching.
        /// </summary>
        public string file_path { get; set; } = string.Empty;
        public string complete_path { get; set; } = string.Empty;
        public string error_path { get; set; } = string.Empty;
        public SysUser? user { get; set; }
        public List<ComPrintery> printeries { get; set; }
        /// <summary>
        /// Yields 0 while no user is logged in; it filters printery queries and is placed into the
        /// store-binding links.
        /// </summary>
        public int com_id { get { return user == null ? 0 : user.ComId; } }

        /// <summary>
        /// Both stay 0 unless their appSettings keys hold a value.
        /// </summary>
        public int express_id { get; set; } = 0;
        public int pay_delay_time { get; set; } = 0;

        public void Init()
        {
            Configuration cfa = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            // These URL keys are optional; a missing or empty key keeps the default.
            if (cfa.AppSettings.Settings["ShopUrl"] != null && cfa.AppSettings.Settings["ShopUrl"].Value != "")
                url_server = cfa.AppSettings.Settings["ShopUrl"].Value;
            if (cfa.AppSettings.Settings["ServerUrl"] != null && cfa.AppSettings.Settings["ServerUrl"].Value != "")
                url_sysazo = cfa.AppSettings.Settings["ServerUrl"].Value;
            if(cfa.AppSettings.Settings["UploadUrl"] != null && cfa.AppSettings.Settings["UploadUrl"].Value != "")
                url_sysazo_upload = cfa.AppSettings.Settings["UploadUrl"].Value;
            // Unlike the URL keys, these three are read without a null check, so they must exist
            // in appSettings.
            this.file_path = cfa.AppSettings.Settings["FilePath"].Value;
            this.complete_path = cfa.AppSettings.Settings["CompletePath"].Value;
            this.error_path = cfa.AppSettings.Settings["ErrorPath"].Value;

            if (cfa.AppSettings.Settings["PayDelayTime"] != null && cfa.AppSettings.Settings["PayDelayTime"].Value != "")
                this.pay_delay_time = int.Parse(cfa.AppSettings.Settings["PayDelayTime"].Value);

            if (cfa.AppSettings.Settings["ExpressID"] != null && cfa.AppSettings.Settings["ExpressID"].Value != "")
                this.express_id = Convert.ToInt32(cfa.AppSettings.Settings["ExpressID"].Value);

            LogHelper.Init(Environment.CurrentDirectory, 10485760);
        }

        public void LoginPrintery()
        {
            // Without a user or a printery list there is nothing to log in, so the message goes to
            // the log file and to the home page log.
            if (user == null || printeries == null)
            {
                LogHelper.WriteLog("用户登录", "未登录或没有配置供应商信息！");
                HomeViewModel.instance.AddLog("未登录或没有配置供应商信息！");
                return;
            }
            // Each printery logs in separately. A failure is logged but does not stop the loop,
            // and nothing is returned to the caller.
            foreach (var printery in printeries)
            {
                var req = new user_login();
                req.user_name = printery.UserName;
                req.password = printery.Password;
                var res = HttpHelper.post(req);
                if (res.status != EResponseStatus.Success)
                {
                    LogHelper.WriteLog("用户登录", res.message);
                    HomeViewModel.instance.AddLog(res.message);
                }
            }
        }
    }
}
