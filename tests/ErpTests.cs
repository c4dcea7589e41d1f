using alvivik.erp.bll;
using alvivik.erp.models;
using alvivik.erp.models.printer.Request;
using alvivik.utils;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using TalriVo.Models;
using TalriVo.Models.Print;
using TalriVo.Util;
using Xunit;

namespace tests
{
    public class ErpTests : IClassFixture<StubFixture>
    {
        private readonly StubFixture fx;

        public ErpTests(StubFixture fx)
        {
            this.fx = fx;
        }

        [Fact]
        public void RegisterThenLogin_RefusesWrongPasswordAndExpiredCompany()
        {
            var bll = new BllTemplate(fx.Url + "/api/Print");
            var byName = new List<SelectWhere>() { new SelectWhere() { Field = "ComName", Value = "测试印品店" } };
            // Exists is checked before the add, so this name must be absent from seed.json and
            // from every earlier test on the same fixture.
            Assert.False(bll.Exists<ComCompany>(byName));
            var comId = bll.Add(new ComCompany() { ComName = "测试印品店", Mobile = "13900000000", Level = 1, AddTime = DateTime.Now, ExpireTime = DateTime.Now.AddYears(1) });
            Assert.True(comId > 0);
            Assert.True(bll.Exists<ComCompany>(byName));
            Assert.True(bll.Add(new SysUser() { ComId = comId, UserName = "shop01", Password = DESEncrypt.Encrypt("secret1") }) > 0);

            var shop = new Shop(fx.Url);
            var msg = "";
            // A failed login gives an empty token and reports why through msg.
            Assert.Equal("", shop.Login("shop01", "wrong1", ref msg));
            Assert.Equal("用户名或密码错误！", msg);
            var token = shop.Login("shop01", "secret1", ref msg);
            Assert.NotEqual("", token);
            Assert.Equal(comId, shop.UserInfo(token).ComId);

            var expiredId = bll.Add(new ComCompany() { ComName = "过期店", ExpireTime = DateTime.Now.AddDays(-1) });
            bll.Add(new SysUser() { ComId = expiredId, UserName = "shop02", Password = DESEncrypt.Encrypt("secret2") });
            Assert.Equal("", shop.Login("shop02", "secret2", ref msg));
            Assert.Equal("商家授权已到期！", msg);
        }

        [Fact]
        public void Suppliers_AddListUpdateDelete()
        {
            var bll = new BllTemplate(fx.Url + "/api/Print");
            // Expects exactly the three sites held in seed.json. sites[1] is used below, and its
            // name is checked as 快印工厂.
            var sites = bll.GetList<PtsPrintery>(new List<SelectWhere>(), "", 0, 1);
            Assert.Equal(3, sites.Count);

            var id = bll.Add(new ComPrintery() { ComId = 77, PtyId = sites[1].PtyId, PtyName = sites[1].PtyName, Enable = true, UserName = "printer01", Password = "123456" });
            var byCom = new List<SelectWhere>() { new SelectWhere() { Field = "ComId", Value = 77 } };
            var row = Assert.Single(bll.GetList<ComPrintery>(byCom));
            Assert.Equal(id, row.ComPtyId);
            Assert.Equal("快印工厂", row.PtyName);

            row.Enable = false;
            // 200 is ResponseData's untouched ErrorCode, meaning no error was set.
            Assert.Equal(200, bll.Update(row));
            Assert.False(bll.GetModel<ComPrintery>(id).Enable);

            Assert.Equal(200, bll.Delete<ComPrintery>(id));
            Assert.Empty(bll.GetList<ComPrintery>(byCom));
            Assert.NotEqual(200, bll.Delete<ComPrintery>(id));
        }

        [Fact]
        public void Add_StoresTheCallersTextKey()
        {
            var bll = new BllTemplate(fx.Url + "/api/Print");
            Assert.True(bll.Add(new SysUserRole() { RoleId = "shop_admin", RoleName = "店铺管理员", RoleType = 2 }) > 0);
            var byKey = new List<SelectWhere>() { new SelectWhere() { Field = "RoleId", Value = "shop_admin" } };
            Assert.Equal("店铺管理员", Assert.Single(bll.GetList<SysUserRole>(byKey)).RoleName);
        }

        [Fact]
        public void ServerUnreachable_CallsFailWithTheReason()
        {
            // Port 1 on loopback is expected to refuse the connection. The asserts pin what each
            // method gives on that failure: 0, null, false and the etSysError code.
            var bll = new BllTemplate("http://127.0.0.1:1/api/Print");
            Assert.Equal(0, bll.Add(new ComPrintery()));
            Assert.Null(bll.GetList<ComPrintery>(new List<SelectWhere>()));
            Assert.False(bll.Exists<ComCompany>(new List<SelectWhere>()));
            Assert.Equal((int)ErrorType.etSysError, bll.Delete<ComPrintery>(1));

            var msg = "";
            Assert.Equal("", new Shop("http://127.0.0.1:1").Login("shop01", "secret1", ref msg));
            // 程序异常： is the prefix that SetError puts on etSysError messages (see
            // ResponseDataTests), so the connection failure surfaces as a system error.
            Assert.StartsWith("程序异常：", msg);
        }

        private response_data Post(object data)
        {
            // Login, quote, order, payment and sync all go to order.aspx. The calls differ only by
            // the object given to SetData.
            var req = new request_data();
            req.SetData(data, "");
            return JsonHelper.JSONToObject<response_data>(HttpHelper.HttpPost(fx.Url + "/api/client/order.aspx", JsonConvert.SerializeObject(req)));
        }

        [Fact]
        public void Platform_QuoteOrderAndPayment()
        {
            Assert.Equal(EResponseStatus.Success, Post(new user_login() { user_name = "printer01", password = "123456" }).status);
            var refused = Post(new user_login() { user_name = "printer01", password = "654321" });
            Assert.Equal(EResponseStatus.Fail, refused.status);
            Assert.NotEmpty(refused.message);

            // 20480 bytes (20 KiB) against 2097152 bytes (2 MiB): the larger file must quote both
            // a higher price and a higher weight.
            var small = Post(new order_price() { file_name = "a.pdf", file_size = 20480 }).order_list.orders[0];
            var large = Post(new order_price() { file_name = "b.pdf", file_size = 2097152 }).order_list.orders[0];
            Assert.True(large.price > small.price && large.weight > small.weight);

            var file = Path.GetTempFileName();
            // The uploaded file holds 20480 zero bytes, the same size as the small quote, so the
            // order placed from it is expected to cost exactly small.price.
            System.IO.File.WriteAllBytes(file, new byte[20480]);
            var upload = JsonHelper.JSONToObject<response_data>(HttpHelper.FileUpload(fx.Url + "/api/client/upload.aspx", file));
            var order = Post(new order_add() { file_name = "a.pdf", upload_path = upload.value, express_id = 1 }).order_list.orders[0];
            Assert.Equal(small.price, order.price);
            Assert.Equal(order.price + order.express_fee, order.order_amount);
            // A path that upload never returned must make the order fail.
            Assert.Equal(EResponseStatus.Fail, Post(new order_add() { file_name = "x.pdf", upload_path = "/upload/none" }).status);

            var ids = new List<int>() { order.order_id };
            var pay = Post(new payment() { is_auto = false, orders = ids });
            Assert.Equal(EResponseStatus.Success, pay.status);
            Assert.StartsWith(fx.Url + "/api/client/pay.aspx?id=", pay.value);
            var synced = Post(new order_sync() { orders = ids }).order_list.orders.Single();
            Assert.Equal(0, synced.payment_status);

            fx.Platform.MarkPaid(synced.payment_id);
            Assert.Equal(2, Post(new order_sync() { orders = ids }).order_list.orders.Single().payment_status);
            Assert.Equal(EResponseStatus.Fail, Post(new payment() { is_auto = false, orders = ids }).status);
        }

        [Fact]
        public void LogHelper_WritesLineAndMovesOnPastMaxBytes()
        {
            var dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            // A fresh GUID folder keeps older log files out of the counts. 100 is the byte size
            // past which LogHelper moves to a new file.
            LogHelper.Init(dir, 100);
            LogHelper.WriteLog("测试", "第一行");
            var first = Directory.GetFiles(Path.Combine(dir, "log")).Single();
            Assert.Contains("[测试] 第一行", System.IO.File.ReadAllText(first));

            LogHelper.WriteLog("测试", new string('x', 120));
            // The 120-character line takes the file past 100 bytes, yet it still lands in the
            // first file, because the switch happens only on the next write.
            Assert.Single(Directory.GetFiles(Path.Combine(dir, "log")));
            LogHelper.WriteLog("测试", "第三行");
            // Exactly two files exist now, and the third line is in the new one.
            var second = Directory.GetFiles(Path.Combine(dir, "log")).Single(f => f != first);
            Assert.Contains("第三行", System.IO.File.ReadAllText(second));
        }
    }
}
