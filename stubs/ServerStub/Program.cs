// Stand-in of the two outside servers that the program talks to and that can't be had here: the
// shop server (/api/Print, /api/Shop, /api/Login, /api/UserInfo) and the print platform
// (/api/client/order.aspx, upload.aspx and its payment page pay.aspx). Rows are kept in memory and
// start from seed.json beside the program.
// Start: dotnet run --project stubs/ServerStub -- http://127.0.0.1:5080
using alvivik.erp.models;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.IO;
using System.Threading.Tasks;
using TalriVo.Models;

namespace ServerStub
{
    public static class Program
    {
        private static readonly object gate = new object();

        public static void Main(string[] args)
        {
            Create(args.Length > 0 ? args[0] : "http://127.0.0.1:5080", out _).Run();
        }

        /// <summary>
        /// The stand-in listening on url (a loopback address and port); platform is its print platform.
        /// </summary>
        public static WebApplication Create(string url, out PrintPlatform platform)
        {
            var seed = JObject.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "seed.json")));
            var shop = new ShopServer(seed);
            var pf = platform = new PrintPlatform(seed, url);

            var builder = WebApplication.CreateSlimBuilder();
            builder.WebHost.UseUrls(url);
            builder.Logging.ClearProviders();
            var app = builder.Build();
            app.MapPost("/api/Print", (HttpRequest r) => Reply<RequestData>(r, shop.Model));
            app.MapPost("/api/Shop", (HttpRequest r) => Reply<RequestData>(r, shop.Model));
            app.MapPost("/api/Login", (HttpRequest r) => Reply<RequestData>(r, shop.Login));
            app.MapPost("/api/UserInfo", (HttpRequest r) => Reply<RequestData>(r, shop.UserInfo));
            app.MapPost("/api/client/order.aspx", (HttpRequest r) => Reply<request_data>(r, pf.Order));
            app.MapPost("/api/client/upload.aspx", async (HttpRequest r) =>
            {
                var form = await r.ReadFormAsync();
                lock (gate) return Json(pf.Upload(form.Files.Count > 0 ? form.Files[0] : null));
            });
            app.MapGet("/api/client/pay.aspx", (int id) => Results.Content(pf.PayPage(id), "text/html; charset=utf-8"));
            return app;
        }

        private static async Task<IResult> Reply<T>(HttpRequest request, Func<T, object> handle)
        {
            var body = await new StreamReader(request.Body).ReadToEndAsync();
            lock (gate) return Json(handle(JsonConvert.DeserializeObject<T>(body)));
        }

        private static IResult Json(object value)
        {
            return Results.Text(JsonConvert.SerializeObject(value), "application/json; charset=utf-8");
        }
    }
}
