/*
 * Wraps calls to the order platform. post puts any request object into a request_data envelope,
 * tags it with the first printery's user name, sends it as JSON and parses the JSON reply; upload
 * sends a file to the separate upload address. Both log non-success replies. Both turn exceptions
 * into a response with status HttpExecption instead of throwing, so callers only check status.
 */
using alvivik.erp.models;
using alvivik.erp.models.printer.Request;
using System;
using alvivik.utils;
using Newtonsoft.Json;

namespace alvivik.erp.printer_sysazo
{
    public class HttpHelper
    {
        public static response_data post(object data, string type = "")
        {
            try
            {
                request_data req = new request_data();
                req.SetData(data, type);

                // Only the first printery's UserName is sent, even when several are configured.
                // With no printeries, user_name keeps whatever request_data.SetData left in it.
                if (SysConfig.instance.printeries != null
                    && SysConfig.instance.printeries.Count > 0)
                    req.user_name = SysConfig.instance.printeries[0].UserName;

                var param = JsonConvert.SerializeObject(req);
                var resJson = alvivik.utils.HttpHelper.HttpPost(SysConfig.instance.url_sysazo, param);
                var res = JsonHelper.JSONToObject<response_data>(resJson);

                if (res.status != EResponseStatus.Success)
                    LogHelper.WriteLog("Http接口", $"{req.data_type},{res.status},{res.message}");
                return res;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("Http接口", $"{EResponseStatus.HttpExecption},接口访问异常，错误：{ex.Message}");
                // The target-typed new builds a response_data, so callers see a failure in the
                // same shape as a server reply.
                return new()
                {
                    status = EResponseStatus.HttpExecption,
                    message = "接口访问异常，错误：" + ex.Message
                };
            }
        }
        /// <summary>
        /// 上传文件
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public static response_data upload(string filePath)
        {
            try
            {
                var resJson = alvivik.utils.HttpHelper.FileUpload(SysConfig.instance.url_sysazo_upload, filePath);

                var res = JsonHelper.JSONToObject<response_data>(resJson);

                if (res.status != EResponseStatus.Success)
                    LogHelper.WriteLog("Http接口", $"文件上传,{res.status},{res.message}");
                return res;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("Http接口", $"{EResponseStatus.HttpExecption},接口访问异常，错误：{ex.Message}");
                return new()
                {
                    status = EResponseStatus.HttpExecption,
                    message = "接口访问异常，错误：" + ex.Message
                };
            }
        }
    }
}
