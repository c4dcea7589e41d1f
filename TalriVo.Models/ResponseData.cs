/*
 * Carries an API reply made of an error code, a message, an optional total count and a payload.
 * The code starts as success and changes only through SetError, which also writes a fixed message
 * for each error type; etSysError and etSqlError append the caller's text instead.
 */
namespace TalriVo.Models
{
    /// <summary>
    /// 应答数据对象
    /// </summary>
    public class ResponseData
    {
        /// <summary>
        /// 错误编号
        /// 200-成功
        /// -1-API接口名称错误
        /// -2-dll文件错误
        /// -3-Model类型错误
        /// </summary>
        public int ErrorCode
        {
            get
            {
                return _ErrorCode;
            }
        }

        /// <summary>
        /// 错误信息
        /// </summary>
        public string ErrorMsg { get; set; }

        /// <summary>
        /// 总记录数
        /// </summary>
        public int? TotalCount { get; set; }

        /// <summary>
        /// 数据体
        /// </summary>
        public object Data { get; set; }

        /// <summary>
        /// Starts at etSuccess, so a new response reports success until SetError is called.
        /// </summary>
        private int _ErrorCode = (int)ErrorType.etSuccess;

        public ResponseData()
        {
            // Empty rather than null, so a successful reply still carries a message string.
            ErrorMsg = "";
        }

        /// <summary>
        /// Only etSysError and etSqlError use errorMsg, and other cases ignore it. Passing
        /// etSuccess, or a value not listed in the switch, sets the code but leaves ErrorMsg as it
        /// was, so an earlier error message would stay.
        /// </summary>
        public void SetError(ErrorType error, string errorMsg=null)
        {
            _ErrorCode = (int)error;
            switch (error)
            {
                case ErrorType.etSuccess:
                    break;
                case ErrorType.etApiError:
                    ErrorMsg = "未知的API接口名称！";
                    break;
                case ErrorType.etDbError:
                    ErrorMsg = "获取数据库对象失败！";
                    break;
                case ErrorType.etModelError:
                    ErrorMsg = "转换Model类型错误！";
                    break;
                case ErrorType.etDllError:
                    ErrorMsg = "缺少相关的业务dll！";
                    break;
                case ErrorType.etSysError:
                    // If errorMsg is null, the message is just the prefix, because C# string
                    // concatenation treats null as empty.
                    ErrorMsg = "程序异常：" + errorMsg;
                    break;
                case ErrorType.etDataNone:
                    ErrorMsg = "Data内容为空！";
                    break;
                case ErrorType.etDataError:
                    ErrorMsg = "Data内容格式错误！";
                    break;
                case ErrorType.etSqlError:
                    ErrorMsg = "数据库异常：" + errorMsg;
                    break;
            }
        }
    }
}
