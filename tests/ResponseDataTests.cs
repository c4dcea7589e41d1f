/*
 * Checks ResponseData's codes and messages. A new ResponseData is 200 with an empty message.
 * etSysError and etSqlError put a fixed prefix before the given text, each other error type
 * replaces that text with its own fixed message, and etSuccess resets only the code.
 */
using TalriVo.Models;
using Xunit;

namespace tests
{
    public class ResponseDataTests
    {
        [Fact]
        public void SetError_SetsCodeAndMessageByErrorType()
        {
            var res = new ResponseData();
            Assert.Equal(200, res.ErrorCode);
            Assert.Equal("", res.ErrorMsg);

            res.SetError(ErrorType.etSysError, "连接断开");
            Assert.Equal(-5, res.ErrorCode);
            Assert.Equal("程序异常：连接断开", res.ErrorMsg);

            res.SetError(ErrorType.etSqlError, "超时");
            Assert.Equal("数据库异常：超时", res.ErrorMsg);

            var fixedTexts = new (ErrorType, int, string)[]
            {
                (ErrorType.etApiError, -1, "未知的API接口名称！"),
                (ErrorType.etDllError, -2, "缺少相关的业务dll！"),
                (ErrorType.etDbError, -4, "获取数据库对象失败！"),
                (ErrorType.etDataNone, -6, "Data内容为空！"),
                (ErrorType.etDataError, -7, "Data内容格式错误！"),
                (ErrorType.etModelError, -3, "转换Model类型错误！")
            };
            foreach (var (error, code, text) in fixedTexts)
            {
                // The text passed here is expected to be dropped for these types.
                res.SetError(error, "不用的文字");
                Assert.Equal(code, res.ErrorCode);
                Assert.Equal(text, res.ErrorMsg);
            }

            res.SetError(ErrorType.etSuccess);
            Assert.Equal(200, res.ErrorCode);
            // The message from the last loop entry survives, since etSuccess leaves ErrorMsg as it
            // was.
            Assert.Equal("转换Model类型错误！", res.ErrorMsg);
        }
    }
}
