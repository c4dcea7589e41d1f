// Stand-in of the print platform: its accounts (from seed.json), uploaded files, quotes, orders and
// a payment service. Like every payment stand-in it answers unpaid: its payment page never pays,
// and only MarkPaid, which no route calls and only a test does, marks orders paid.
using alvivik.erp.models;
using alvivik.erp.models.printer.Request;
using alvivik.erp.models.printer.Response;
using Microsoft.AspNetCore.Http;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ServerStub
{
    public class PrintPlatform
    {
        private readonly List<user_login> accounts;
        private readonly Dictionary<string, long> uploads = new();
        private readonly List<order_info> orders = new();
        private readonly Dictionary<int, List<int>> payments = new();
        private readonly string url;

        public PrintPlatform(JObject seed, string url)
        {
            accounts = seed["accounts"].ToObject<List<user_login>>();
            this.url = url.TrimEnd('/');
        }

        public object Order(request_data req)
        {
            switch (req.data_type)
            {
                case nameof(user_login):
                    var login = JsonConvert.DeserializeObject<user_login>(req.data);
                    return accounts.Any(a => a.user_name == login.user_name && a.password == login.password) ? Ok() : Fail("供应商账号或密码错误！");
                case nameof(order_price):
                    return Ok(Quote(JsonConvert.DeserializeObject<order_price>(req.data).file_size));
                case nameof(order_add):
                    var add = JsonConvert.DeserializeObject<order_add>(req.data);
                    if (add.upload_path == null || !uploads.TryGetValue(add.upload_path, out var size)) return Fail("文件未上传！");
                    var order = Quote(size);
                    order.order_id = orders.Count + 1;
                    order.order_no = $"P{DateTime.Now:yyyyMMdd}{order.order_id:D6}";
                    order.url = add.upload_path;
                    order.express_fee = (add.express_id == 0 ? 8m : 12m) + Math.Ceiling(order.weight) * 2m;
                    order.order_amount = order.price + order.express_fee;
                    orders.Add(order);
                    return Ok(order);
                case nameof(payment):
                    var pay = JsonConvert.DeserializeObject<payment>(req.data);
                    var ids = pay.orders ?? new List<int>();
                    var toPay = orders.Where(o => ids.Contains(o.order_id)).ToList();
                    if (ids.Count == 0 || toPay.Count != ids.Distinct().Count() || toPay.Any(o => o.payment_status == 2))
                        return Fail("订单不存在或已付款！");
                    var paymentId = payments.Count + 1;
                    payments[paymentId] = ids;
                    toPay.ForEach(o => o.payment_id = paymentId);
                    return new response_data() { status = EResponseStatus.Success, value = $"{url}/api/client/pay.aspx?id={paymentId}" };
                case nameof(order_sync):
                    var sync = JsonConvert.DeserializeObject<order_sync>(req.data);
                    return Ok(orders.Where(o => sync.orders != null && sync.orders.Contains(o.order_id)).ToArray());
            }
            return Fail("未知的请求类型！");
        }

        /// <summary>
        /// One file of multipart/form-data; answer value = its upload_path.
        /// </summary>
        public response_data Upload(IFormFile file)
        {
            if (file == null) return Fail("没有上传文件！");
            var path = $"/upload/{uploads.Count + 1}/{file.FileName}";
            uploads[path] = file.Length;
            return new response_data() { status = EResponseStatus.Success, value = path };
        }

        public string PayPage(int id)
        {
            return payments.ContainsKey(id)
                ? $"<html><body><h3>付款单 {id}</h3><p>订单：{string.Join(",", payments[id])}</p><p>待付款（付款服务的替身，不会付款）</p></body></html>"
                : "<html><body><p>付款单不存在</p></body></html>";
        }

        /// <summary>
        /// For tests only: marks the orders of a payment paid (payment_status 2).
        /// </summary>
        public void MarkPaid(int paymentId)
        {
            orders.Where(o => payments[paymentId].Contains(o.order_id)).ToList().ForEach(o => o.payment_status = 2);
        }

        /// <summary>
        /// 报价：按文件大小
        /// </summary>
        private static order_info Quote(long size)
        {
            return new order_info() { price = Math.Round(2m + size / 10240m * 0.1m, 2), weight = Math.Round(0.2m + size / 1048576m, 2) };
        }

        private static response_data Ok(params order_info[] list)
        {
            return new response_data() { status = EResponseStatus.Success, order_list = new order_list() { orders = list.ToList() } };
        }

        private static response_data Fail(string message)
        {
            return new response_data() { status = EResponseStatus.Fail, message = message };
        }
    }
}
