// Stand-in of the shop server's side: one in-memory list of rows per model, the primary key from
// the model's SugarColumn attributes (numbered on insert where it is an identity), and login against
// the DESEncrypt'd password.
using Newtonsoft.Json.Linq;
using SqlSugar;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using TalriVo.Models;
using TalriVo.Models.Print;
using TalriVo.Util;

namespace ServerStub
{
    public class ShopServer
    {
        private readonly Dictionary<string, List<JObject>> tables = new();
        private readonly Dictionary<string, int> tokens = new();

        public ShopServer(JObject seed)
        {
            foreach (var table in ((JObject)seed["tables"]).Properties())
                tables[table.Name] = table.Value.ToObject<List<JObject>>();
        }

        private List<JObject> Rows(string model)
        {
            if (!tables.TryGetValue(model, out var rows)) tables[model] = rows = new List<JObject>();
            return rows;
        }

        /// <summary>
        /// a1 插入, a3 更新, u1 选择, i1 删除, u2 查询 (Data = SelectWhere list, Extend = QueryInfo)
        /// </summary>
        public object Model(RequestData req)
        {
            var res = new ResponseData();
            var type = typeof(RequestData).Assembly.GetTypes().FirstOrDefault(t => t.Name == req.ModelName);
            var keyProperty = type?.GetProperties().FirstOrDefault(p => p.GetCustomAttribute<SugarColumn>()?.IsPrimaryKey == true);
            var key = keyProperty?.Name;
            var identity = keyProperty?.GetCustomAttribute<SugarColumn>().IsIdentity == true;
            if (key == null)
            {
                res.SetError(ErrorType.etModelError);
                return res;
            }
            var rows = Rows(req.ModelName);
            var data = req.Data == null ? null : JToken.FromObject(req.Data);
            Func<JObject, bool> byKey = r => JToken.DeepEquals(r[key], data is JObject o ? o[key] : data);
            switch (req.Action)
            {
                case "a1":
                    var row = JObject.FromObject(data.ToObject(type));
                    if (identity) row[key] = rows.Count == 0 ? 1 : rows.Max(r => (int)r[key]) + 1;
                    rows.Add(row);
                    res.Data = identity ? row[key] : 1;
                    break;
                case "a3":
                    var index = rows.FindIndex(r => byKey(r));
                    if (index < 0) res.SetError(ErrorType.etDataNone);
                    else rows[index] = JObject.FromObject(data.ToObject(type));
                    break;
                case "u1":
                    res.Data = rows.FirstOrDefault(byKey);
                    if (res.Data == null) res.SetError(ErrorType.etDataNone);
                    break;
                case "i1":
                    if (rows.RemoveAll(r => byKey(r)) == 0) res.SetError(ErrorType.etDataNone);
                    break;
                case "u2":
                    var where = data?.ToObject<List<SelectWhere>>() ?? new List<SelectWhere>();
                    var found = rows.Where(r => where.All(w => r[w.Field]?.ToString() == w.Value?.ToString())).ToList();
                    var query = (req.Extend as JToken)?.ToObject<QueryInfo>();
                    res.TotalCount = found.Count;
                    res.Data = query != null && query.pageIndex >= 1 ? found.Skip((query.pageIndex - 1) * query.pageSize).Take(query.pageSize).ToList() : found;
                    break;
                default:
                    res.SetError(ErrorType.etApiError);
                    break;
            }
            return res;
        }

        /// <summary>
        /// Data = user name and password; answer Data = token. A company whose ExpireTime has passed is refused.
        /// </summary>
        public object Login(RequestData req)
        {
            var res = new ResponseData();
            var login = (req.Data as JToken)?.ToObject<SysUser>();
            var user = Rows(nameof(SysUser)).Select(r => r.ToObject<SysUser>())
                .FirstOrDefault(u => login != null && u.UserName == login.UserName && u.Password == DESEncrypt.Encrypt(login.Password ?? ""));
            var company = Rows(nameof(ComCompany)).Select(r => r.ToObject<ComCompany>()).FirstOrDefault(c => c.ComId == user?.ComId);
            if (user == null)
            {
                res.SetError(ErrorType.etDataError);
                res.ErrorMsg = "用户名或密码错误！";
            }
            else if (company?.ExpireTime < DateTime.Now)
            {
                res.SetError(ErrorType.etDataError);
                res.ErrorMsg = "商家授权已到期！";
            }
            else
            {
                var token = Guid.NewGuid().ToString("N");
                tokens[token] = user.UserId;
                res.Data = token;
            }
            return res;
        }

        /// <summary>
        /// Data = token; answer Data = the user.
        /// </summary>
        public object UserInfo(RequestData req)
        {
            var res = new ResponseData();
            if (tokens.TryGetValue(req.Data?.ToString() ?? "", out var userId))
                res.Data = Rows(nameof(SysUser)).FirstOrDefault(r => (int)r["UserId"] == userId);
            if (res.Data == null)
            {
                res.SetError(ErrorType.etDataError);
                res.ErrorMsg = "登录已失效！";
            }
            return res;
        }
    }
}
