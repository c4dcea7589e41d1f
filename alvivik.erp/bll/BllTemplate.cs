/*
 * Calls the shop server's generic model API. Each method POSTs a RequestData naming the model type
 * T, an action code as it stands, and the data, plus a QueryInfo for queries, then reads the
 * ResponseData. Request, which Shop also uses, never throws: a transport, HTTP status or parse
 * failure becomes an etSysError answer carrying the exception message.
 */
using alvivik.utils;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using TalriVo.Models;

namespace alvivik.erp.bll
{
    /// <summary>
    /// 服务器模型接口：每次调用 POST 一个 RequestData，应答 ResponseData（ErrorCode 200 为成功）
    /// </summary>
    public class BllTemplate
    {
        private readonly string url;

        public BllTemplate(string url)
        {
            this.url = url;
        }

        /// <summary>
        /// 插入，返回新编号，失败返回 0
        /// </summary>
        public int Add<T>(T model)
        {
            var res = Post<T>("a1", model);
            // For example, ErrorCode 200 and Data 15 return 15; any other code returns 0, which
            // FileManager treats as a failed save.
            return res.ErrorCode == (int)ErrorType.etSuccess ? Convert.ToInt32(res.Data) : 0;
        }

        /// <summary>
        /// 更新，返回错误编号
        /// </summary>
        public int Update<T>(T model)
        {
            // 200 (etSuccess) means the update succeeded.
            return Post<T>("a3", model).ErrorCode;
        }

        /// <summary>
        /// 删除，返回错误编号
        /// </summary>
        public int Delete<T>(int id)
        {
            return Post<T>("i1", id).ErrorCode;
        }

        public T GetModel<T>(int id)
        {
            var res = Post<T>("u1", id);
            // Data is converted only when it came back as a JToken; otherwise, or on failure, the
            // result is default(T), which is null for classes.
            return res.ErrorCode == (int)ErrorType.etSuccess && res.Data is JToken data ? data.ToObject<T>() : default;
        }

        /// <summary>
        /// 查询，失败返回 null
        /// </summary>
        public List<T> GetList<T>(List<SelectWhere> where, string key = "", int pageIndex = 0, int pageSize = 0)
        {
            var res = Post<T>("u2", where, new QueryInfo() { key = key, pageIndex = pageIndex, pageSize = pageSize });
            // Null on failure, so callers can tell a failure from an empty list.
            return res.ErrorCode == (int)ErrorType.etSuccess && res.Data is JToken data ? data.ToObject<List<T>>() : null;
        }

        public bool Exists<T>(List<SelectWhere> where)
        {
            // Asks for page 1 of size 1 and looks only at TotalCount.
            return Post<T>("u2", where, new QueryInfo() { key = "", pageIndex = 1, pageSize = 1 }).TotalCount > 0;
        }

        private ResponseData Post<T>(string action, object data, QueryInfo extend = null)
        {
            // ModelName is the class name without its namespace, for example Orders for
            // FileManager's Add.
            return Request(url, new RequestData() { ModelName = typeof(T).Name, Action = action, Data = data, Extend = extend });
        }

        /// <summary>
        /// ErrorCode 只能经 SetError 设置，所以按应答里的编号设回去，并保留应答的错误信息
        /// </summary>
        internal static ResponseData Request(string url, RequestData req)
        {
            try
            {
                var json = HttpHelper.HttpPost(url, JsonConvert.SerializeObject(req));
                var res = JsonHelper.JSONToObject<ResponseData>(json);
                var msg = res.ErrorMsg;
                // ErrorCode is read again from the raw JSON and applied through SetError. The
                // ErrorMsg read before it is put back afterwards, because SetError may change it.
                res.SetError((ErrorType)JObject.Parse(json).Value<int>("ErrorCode"));
                res.ErrorMsg = msg;
                return res;
            }
            catch (Exception ex)
            {
                var res = new ResponseData();
                res.SetError(ErrorType.etSysError, ex.Message);
                return res;
            }
        }
    }
}
