/*
 * Blocking POST helpers over one shared HttpClient, which reuses connections: a JSON body or a
 * multipart file upload, each returning the response body as text. Send waits on the async calls
 * with GetAwaiter().GetResult(), so exceptions arrive unwrapped. EnsureSuccessStatusCode throws
 * HttpRequestException for a non-2xx status, which BllTemplate.Request turns into etSysError.
 */
using System.IO;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;

namespace alvivik.utils
{
    /// <summary>
    /// HTTP 请求
    /// </summary>
    public static class HttpHelper
    {
        private static readonly HttpClient client = new HttpClient();

        /// <summary>
        /// POST 一段 JSON，返回应答内容
        /// </summary>
        public static string HttpPost(string url, string json)
        {
            return Send(url, new StringContent(json, Encoding.UTF8, "application/json"));
        }

        /// <summary>
        /// 以 multipart/form-data 上传一个文件，返回应答内容
        /// </summary>
        public static string FileUpload(string url, string filePath)
        {
            // The stream stays open until Send returns, because PostAsync reads it while sending.
            using (var stream = File.OpenRead(filePath))
            {
                var file = new StreamContent(stream);
                file.Headers.ContentType = new MediaTypeHeaderValue("application/octet-stream");
                var content = new MultipartFormDataContent();
                // Sent as the form field "file" under the file's own name.
                content.Add(file, "file", Path.GetFileName(filePath));
                return Send(url, content);
            }
        }

        private static string Send(string url, HttpContent content)
        {
            using (var response = client.PostAsync(url, content).GetAwaiter().GetResult())
            {
                response.EnsureSuccessStatusCode();
                return response.Content.ReadAsStringAsync().GetAwaiter().GetResult();
            }
        }
    }
}
